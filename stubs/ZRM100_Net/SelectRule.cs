// Stand-in for the reader library ZRM100_Net and the reader device (see README): not the maker's code.
namespace ZRM100_Net
{
    /// <summary>
    /// 白名单匹配规则：存储区、起始地址、掩码长度（字节）和掩码
    /// </summary>
    public struct SelectRule
    {
        public WhitelistMemBank Membank;
        public short Pointer;
        public byte MaskLen;
        public byte[] Mask;
    }
}
