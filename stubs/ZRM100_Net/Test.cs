// Stand-in for the reader library ZRM100_Net and the reader device (see README): not the maker's code.
namespace ZRM100_Net
{
    /// <summary>
    /// 读写器日志
    /// </summary>
    public class Test
    {
        private readonly Reader m_reader;

        internal Test(Reader reader)
        {
            m_reader = reader;
        }

        public void ReadLog()
        {
            SimDevice dev = m_reader.Device;
            lock (dev)
            {
                dev.ReadLog();
            }
        }

        /// <summary>
        /// 交出日志的下一段，最多length字节；length返回0表示日志结束
        /// </summary>
        public byte[] GetReadLogResp(ref byte length, int timeout)
        {
            SimDevice dev = m_reader.Device;
            lock (dev)
            {
                return dev.GetReadLogResp(ref length);
            }
        }
    }
}
