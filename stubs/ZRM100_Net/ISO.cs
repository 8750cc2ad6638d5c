// Stand-in for the reader library ZRM100_Net and the reader device (see README): not the maker's code.
namespace ZRM100_Net
{
    /// <summary>
    /// ISO标签的写、灭活和select掩码
    /// </summary>
    public class ISO
    {
        public enum MemBank : byte
        {
            Rsv = 0,
            Uii = 1,
            Tid = 2,
            User = 3,
        }

        private readonly Reader m_reader;

        internal ISO(Reader reader)
        {
            m_reader = reader;
        }

        public void InventoryStop(ushort timeout)
        {
            m_reader.MultiProto.InventoryStop(timeout);
        }

        /// <summary>
        /// 下一次读、写、灭活只对编码从第ptr位起与mask前bitLen位相同的标签执行；bitLen为0时对所有标签
        /// </summary>
        public void SetSelectMask(ushort ptr, byte bitLen, byte[] mask)
        {
            SimDevice dev = m_reader.Device;
            lock (dev)
            {
                dev.IsoMaskPtr = ptr;
                dev.IsoMaskLen = bitLen;
                dev.IsoMask = (byte[])mask.Clone();
            }
        }

        public void KillTag(byte[] killPwd)
        {
            m_reader.Device.StartTagOp(Protocol.ISO, delegate(SimTag tag, byte ok)
            {
                return new TagRespItem(tag, tag.Kill(killPwd, ok), new byte[0]);
            });
        }

        public TagRespItem GetKillResp(int timeout)
        {
            return (TagRespItem)m_reader.Device.NextResp(timeout);
        }

        public void WriteTag(byte[] accessPwd, MemBank membank, ushort wordPtr, byte[] data)
        {
            m_reader.Device.StartTagOp(Protocol.ISO, delegate(SimTag tag, byte ok)
            {
                return new TagRespItem(tag, tag.Write((int)membank, wordPtr, data, accessPwd, ok), new byte[0]);
            });
        }

        public TagRespItem GetWriteResp(int timeout)
        {
            return (TagRespItem)m_reader.Device.NextResp(timeout);
        }
    }
}
