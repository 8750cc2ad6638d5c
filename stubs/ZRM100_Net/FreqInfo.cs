// Stand-in for the reader library ZRM100_Net and the reader device (see README): not the maker's code.
namespace ZRM100_Net
{
    /// <summary>
    /// 工作频率：地域、起始频率（MHz）、信道间隔（kHz）和信道个数
    /// </summary>
    public struct FreqInfo
    {
        public byte Region;
        public float StartFreq;
        public ushort StepFreq;
        public byte Count;
    }
}
