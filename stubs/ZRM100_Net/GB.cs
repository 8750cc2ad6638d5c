// Stand-in for the reader library ZRM100_Net and the reader device (see README): not the maker's code.
namespace ZRM100_Net
{
    /// <summary>
    /// GB标签的写、擦除、灭活和sort掩码（GB和GJB共用）
    /// </summary>
    public class GB : TagOperations
    {
        public enum MemBank : byte
        {
            InfoField = 0,
            CodingField = 1,
            SecurityField = 2,
            UserField = 3,
        }

        internal GB(Reader reader, Protocol protocol)
            : base(reader, protocol)
        {
        }

        /// <summary>
        /// 下一次GB、GJB写、擦除、灭活只对编码从第ptr位起与mask前bitLen位相同的标签执行；bitLen为0时对所有标签
        /// </summary>
        public void SetSortMask(ushort ptr, byte bitLen, byte[] mask)
        {
            Device.SetMask(Protocol.GB, ptr, bitLen, mask);
        }

        public void EraseTag(byte[] pwd, MemBank membank, ushort wordPtr, byte wordCount)
        {
            Start(delegate(SimTag tag, byte ok) { return tag.Erase((int)membank, wordPtr, wordCount, pwd, ok); });
        }

        public TagRespItem GetEraseResp(int timeout)
        {
            return NextResp(timeout);
        }

        public void WriteTag(byte[] pwd, MemBank membank, ushort wordPtr, byte[] data)
        {
            Start(delegate(SimTag tag, byte ok) { return tag.Write((int)membank, wordPtr, data, pwd, ok); });
        }
    }
}
