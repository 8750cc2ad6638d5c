using System;
using System.Windows.Forms;

using ZRM100_Net;

namespace ZRM100
{
    /// <summary>
    /// 读、写、擦除或灭活列表中的一个标签：最近一次响应和响应次数。
    /// 操作类型（1读、2写、3擦除、5灭活）由调用方放在RespKey里，这里不再保存。
    /// </summary>
    public class ShowTagResp
    {
        public ShowTagResp(byte type, TagRespItem item)
        {
            IncCount(item);
        }

        /// <summary>
        /// 读响应：编码取读写器复制到epc中的前epcLen个字节
        /// </summary>
        public ShowTagResp(byte type, TagRespItem item, byte epcLen, byte[] epc)
        {
            IncCount(item, epcLen, epc);
        }

        public byte TagStatus { get; private set; }
        public ListViewItem ListViewItem { get; set; }
        public byte[] PC { get; private set; }
        public byte[] CRC { get; private set; }
        public byte[] Code { get; private set; }
        public byte[] Data { get; private set; }
        public byte Antenna { get; private set; }
        public int Count { get; private set; }

        public void IncCount(TagRespItem item)
        {
            // Count starts at 0, so the constructor's call makes the first response count as 1.
            Count++;
            TagStatus = item.TagStatus;
            PC = item.PC;
            CRC = item.CRC;
            Code = item.Code;
            // Null Data is replaced here, so Data is never null after a response.
            Data = item.Data ?? Util.EmptyArray;
            Antenna = item.Antenna;
        }

        public void IncCount(TagRespItem item, byte epcLen, byte[] epc)
        {
            IncCount(item);
            // This runs after the other overload, so the trimmed copy replaces item.Code; an
            // epcLen past epc's length throws ArgumentException.
            Code = new byte[epcLen];
            Array.Copy(epc, Code, epcLen);
        }
    }
}
