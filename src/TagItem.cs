using System;

namespace ZRM100
{
    /// <summary>
    /// 从读写器的一条盘点记录解析出的标签
    /// </summary>
    public class TagItem
    {
        /// <param name="no">类型字，高字节为协议：0x01 ISO，0x02 GB，0x04 GJB</param>
        /// <param name="code">编码缓冲区，只保留前codeLen个字节</param>
        public TagItem(ushort no, byte[] pc, byte codeLen, byte[] code, short rssi, byte antId, byte channel, byte[] crc)
        {
            NO = no;
            // PC and CRC keep the caller's arrays rather than copies.
            PC = pc;
            // Only the first codeLen bytes are copied, so the reader can reuse its buffer; a
            // codeLen above code.Length throws.
            Code = new byte[codeLen];
            Array.Copy(code, Code, codeLen);
            Rssi = rssi;
            AntId = antId;
            Channel = channel;
            CRC = crc;
        }

        public ushort NO { get; private set; }
        public byte[] PC { get; private set; }
        public byte[] Code { get; private set; }
        public short Rssi { get; private set; }
        public byte AntId { get; private set; }
        public byte Channel { get; private set; }
        public byte[] CRC { get; private set; }
    }
}
