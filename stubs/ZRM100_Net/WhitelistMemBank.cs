// Stand-in for the reader library ZRM100_Net and the reader device (see README): not the maker's code.
namespace ZRM100_Net
{
    /// <summary>
    /// 白名单规则的存储区，顺序与白名单面板的区域列表一致
    /// </summary>
    public enum WhitelistMemBank : byte
    {
        Rfu = 0,
        Epc = 1,
        Tid = 2,
        User = 3,
    }
}
