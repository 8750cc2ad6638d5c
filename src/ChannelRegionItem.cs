/*
 * Holds a fixed channel plan for each region and turns it into per-channel frequency lists for
 * display. The constructor is private, so the five static instances are the only ones.
 * OptionFromValue finds one by enum value in s_items. GetChannelItems and GetChanelCounts then
 * build their entries through FreqOf, so both arrays have the same length and their i-th entries
 * share one frequency.
 */
namespace ZRM100
{
    /// <summary>
    /// 地域的信道规划：起始频率（MHz）、信道间隔（kHz）和信道个数；自定义没有预设
    /// </summary>
    public class ChannelRegionItem
    {
        public static readonly ChannelRegionItem FCCRegion = new ChannelRegionItem(ChannelRegion.FCC, 902.75f, 500, 50);
        public static readonly ChannelRegionItem China1Region = new ChannelRegionItem(ChannelRegion.China_1, 920.125f, 250, 20);
        public static readonly ChannelRegionItem China2Region = new ChannelRegionItem(ChannelRegion.China_2, 840.125f, 250, 20);
        public static readonly ChannelRegionItem ETSIRegion = new ChannelRegionItem(ChannelRegion.ETSI, 865.7f, 600, 4);
        /// <summary>
        /// Its count is zero, so both list methods return empty arrays for Custom.
        /// </summary>
        public static readonly ChannelRegionItem CustomRegion = new ChannelRegionItem(ChannelRegion.Custom, 0, 0, 0);

        private static readonly ChannelRegionItem[] s_items = { FCCRegion, China1Region, China2Region, ETSIRegion, CustomRegion };

        private readonly float m_startFreq;
        private readonly int m_count;

        private ChannelRegionItem(ChannelRegion value, float startFreq, int freqStep, int count)
        {
            Value = value;
            m_startFreq = startFreq;
            FreqStep = freqStep;
            m_count = count;
        }

        public ChannelRegion Value { get; private set; }

        /// <summary>
        /// 信道间隔（kHz）
        /// </summary>
        public int FreqStep { get; private set; }

        /// <summary>
        /// 按地域值找到地域；不认识的值返回null。withCustom为false时自定义也返回null，调用方同样按自定义显示。
        /// </summary>
        public static ChannelRegionItem OptionFromValue(ChannelRegion value, bool withCustom)
        {
            foreach (ChannelRegionItem item in s_items)
            {
                if (item.Value == value && (withCustom || value != ChannelRegion.Custom))
                {
                    return item;
                }
            }
            return null;
        }

        private float FreqOf(int channel)
        {
            // FreqStep is in kHz, so dividing by 1000 gives MHz; channel * FreqStep is integer
            // math before the float division. FCC channel 2: 902.75 + 1000 / 1000.0 = 903.75.
            return m_startFreq + channel * FreqStep / 1000.0f;
        }

        /// <summary>
        /// 各信道的起始频率
        /// </summary>
        public ChannelItem[] GetChannelItems()
        {
            ChannelItem[] items = new ChannelItem[m_count];
            for (int i = 0; i < m_count; i++)
            {
                items[i] = new ChannelItem(FreqOf(i));
            }
            return items;
        }

        /// <summary>
        /// 信道个数1~N，各自显示为所到的结束频率
        /// </summary>
        public ChannelCount[] GetChanelCounts()
        {
            ChannelCount[] counts = new ChannelCount[m_count];
            for (int i = 0; i < m_count; i++)
            {
                // Entry i stands for i + 1 channels and shows channel i's frequency. For China_1
                // the last entry, 20 channels, shows 920.125 + 19 * 0.25 = 924.875.
                counts[i] = new ChannelCount(i + 1, FreqOf(i));
            }
            return counts;
        }
    }
}
