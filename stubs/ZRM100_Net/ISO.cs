// Stand-in for the reader library ZRM100_Net and the reader device (see README): not the maker's code.
namespace ZRM100_Net
{
    /// <summary>
    /// ISO标签的写、灭活和select掩码
    /// </summary>
    public class ISO : TagOperations
    {
        public enum MemBank : byte
        {
            Rsv = 0,
            Uii = 1,
            Tid = 2,
            User = 3,
        }

        internal ISO(Reader reader)
            : base(reader, Protocol.ISO)
        {
        }

        /// <summary>
        /// 下一次读、写、灭活只对编码从第ptr位起与mask前bitLen位相同的标签执行；bitLen为0时对所有标签
        /// </summary>
        public void SetSelectMask(ushort ptr, byte bitLen, byte[] mask)
        {
            Device.SetMask(Protocol.ISO, ptr, bitLen, mask);
        }

        public void WriteTag(byte[] accessPwd, MemBank membank, ushort wordPtr, byte[] data)
        {
            Start(delegate(SimTag tag, byte ok) { return tag.Write((int)membank, wordPtr, data, accessPwd, ok); });
        }
    }
}
