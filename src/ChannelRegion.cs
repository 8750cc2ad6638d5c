/*
 * Names the five regions a channel plan can use.
 */
namespace ZRM100
{
    /// <summary>
    /// 工作频率的地域，值即读写器FreqInfo.Region
    /// </summary>
    public enum ChannelRegion : byte
    {
        FCC = 0,
        China_1 = 1,
        China_2 = 2,
        ETSI = 3,
        Custom = 4,
    }
}
