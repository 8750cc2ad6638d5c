// Stand-in for the reader library ZRM100_Net and the reader device (see README): not the maker's code.
namespace ZRM100_Net
{
    /// <summary>
    /// 一个标签对读、写、擦除或灭活命令的响应
    /// </summary>
    public class TagRespItem
    {
        internal TagRespItem(SimTag tag, byte status, byte[] data)
        {
            Antenna = tag.Antenna;
            Code = tag.Code;
            PC = tag.PC;
            CRC = tag.CRC;
            Data = data;
            TagStatus = status;
        }

        public byte Antenna { get; private set; }
        public byte[] Code { get; private set; }
        public byte[] PC { get; private set; }
        public byte[] CRC { get; private set; }
        public byte[] Data { get; private set; }
        public byte TagStatus { get; private set; }
    }
}
