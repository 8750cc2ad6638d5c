// Stand-in for the reader library ZRM100_Net and the reader device (see README): not the maker's code.
namespace ZRM100_Net
{
    /// <summary>
    /// GB标签的写、擦除、灭活和sort掩码（GB和GJB共用）
    /// </summary>
    public class GB
    {
        public enum MemBank : byte
        {
            InfoField = 0,
            CodingField = 1,
            SecurityField = 2,
            UserField = 3,
        }

        private readonly Reader m_reader;
        private readonly Protocol m_protocol;

        internal GB(Reader reader, Protocol protocol)
        {
            m_reader = reader;
            m_protocol = protocol;
        }

        public void InventoryStop(ushort timeout)
        {
            m_reader.MultiProto.InventoryStop(timeout);
        }

        /// <summary>
        /// 下一次GB、GJB写、擦除、灭活只对编码从第ptr位起与mask前bitLen位相同的标签执行；bitLen为0时对所有标签
        /// </summary>
        public void SetSortMask(ushort ptr, byte bitLen, byte[] mask)
        {
            SimDevice dev = m_reader.Device;
            lock (dev)
            {
                dev.GbMaskPtr = ptr;
                dev.GbMaskLen = bitLen;
                dev.GbMask = (byte[])mask.Clone();
            }
        }

        public void KillTag(byte[] killPwd)
        {
            m_reader.Device.StartTagOp(m_protocol, delegate(SimTag tag, byte ok)
            {
                return new TagRespItem(tag, tag.Kill(killPwd, ok), new byte[0]);
            });
        }

        public TagRespItem GetKillResp(int timeout)
        {
            return (TagRespItem)m_reader.Device.NextResp(timeout);
        }

        public void EraseTag(byte[] pwd, MemBank membank, ushort wordPtr, byte wordCount)
        {
            m_reader.Device.StartTagOp(m_protocol, delegate(SimTag tag, byte ok)
            {
                return new TagRespItem(tag, tag.Erase((int)membank, wordPtr, wordCount, pwd, ok), new byte[0]);
            });
        }

        public TagRespItem GetEraseResp(int timeout)
        {
            return (TagRespItem)m_reader.Device.NextResp(timeout);
        }

        public void WriteTag(byte[] pwd, MemBank membank, ushort wordPtr, byte[] data)
        {
            m_reader.Device.StartTagOp(m_protocol, delegate(SimTag tag, byte ok)
            {
                return new TagRespItem(tag, tag.Write((int)membank, wordPtr, data, pwd, ok), new byte[0]);
            });
        }

        public TagRespItem GetWriteResp(int timeout)
        {
            return (TagRespItem)m_reader.Device.NextResp(timeout);
        }
    }
}
