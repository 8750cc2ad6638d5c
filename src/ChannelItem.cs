/*
 * Wraps one channel frequency for display; ToString uses three decimals, so 865.7 shows as
 * "865.700".
 */
namespace ZRM100
{
    /// <summary>
    /// 一个信道的频率（MHz）
    /// </summary>
    public class ChannelItem
    {
        public ChannelItem(float freq)
        {
            Freq = freq;
        }

        public float Freq { get; private set; }

        public override string ToString()
        {
            return Freq.ToString("F3");
        }
    }
}
