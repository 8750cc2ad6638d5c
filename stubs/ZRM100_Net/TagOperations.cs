// Stand-in for the reader library ZRM100_Net and the reader device (see README): not the maker's code.
using System;

namespace ZRM100_Net
{
    /// <summary>
    /// 单协议标签命令（ISO、GB、GJB共有的部分）：每个命令对本协议中与掩码匹配的标签执行一轮，响应逐个取出
    /// </summary>
    public abstract class TagOperations
    {
        private static readonly byte[] s_noData = new byte[0];

        private readonly Reader m_reader;
        private readonly Protocol m_protocol;

        internal TagOperations(Reader reader, Protocol protocol)
        {
            m_reader = reader;
            m_protocol = protocol;
        }

        internal SimDevice Device
        {
            get { return m_reader.Device; }
        }

        /// <summary>
        /// 开始对标签执行op，op返回标签的状态字节
        /// </summary>
        internal void Start(Func<SimTag, byte, byte> op)
        {
            Device.StartTagOp(m_protocol, delegate(SimTag tag, byte ok)
            {
                return new TagRespItem(tag, op(tag, ok), s_noData);
            });
        }

        internal TagRespItem NextResp(int timeout)
        {
            return (TagRespItem)Device.NextResp(timeout);
        }

        public void InventoryStop(ushort timeout)
        {
            m_reader.MultiProto.InventoryStop(timeout);
        }

        public void KillTag(byte[] killPwd)
        {
            Start(delegate(SimTag tag, byte ok) { return tag.Kill(killPwd, ok); });
        }

        public TagRespItem GetKillResp(int timeout)
        {
            return NextResp(timeout);
        }

        public TagRespItem GetWriteResp(int timeout)
        {
            return NextResp(timeout);
        }
    }
}
