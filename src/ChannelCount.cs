/*
 * Pairs a channel count with the end frequency it reaches; ToString shows only that frequency.
 */
namespace ZRM100
{
    /// <summary>
    /// 信道个数，显示为从地域第一个信道起这么多信道所到的结束频率（MHz）
    /// </summary>
    public class ChannelCount
    {
        public ChannelCount(int count, float endFreq)
        {
            Count = count;
            EndFreq = endFreq;
        }

        public int Count { get; private set; }
        public float EndFreq { get; private set; }

        public override string ToString()
        {
            // Three decimals, e.g. 902.75 shows as "902.750".
            return EndFreq.ToString("F3");
        }
    }
}
