// Stand-in for the reader library ZRM100_Net and the reader device (see README): not the maker's code.
namespace ZRM100_Net
{
    /// <summary>
    /// Select（ISO）或Sort（GB、GJB）参数：存储区、起始位（bit）、掩码长度（bit）和掩码
    /// </summary>
    public class SelectSortParam
    {
        /// <summary>
        /// 掩码缓冲区的固定长度
        /// </summary>
        public const int MASK_BUFFER_SIZE = 32;

        private byte[] m_maskData = new byte[MASK_BUFFER_SIZE];

        public byte MemBank { get; set; }
        public ushort Pointer { get; set; }
        public byte MaskLen { get; set; }

        public byte[] MaskData
        {
            get { return m_maskData; }
        }

        internal SelectSortParam Clone()
        {
            SelectSortParam param = (SelectSortParam)MemberwiseClone();
            param.m_maskData = (byte[])m_maskData.Clone();
            return param;
        }
    }
}
