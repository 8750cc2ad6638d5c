// Stand-in for the reader library ZRM100_Net and the reader device (see README): not the maker's code.
namespace ZRM100_Net
{
    /// <summary>
    /// 读写器的协议编号，同时是协议掩码的位序号（1 &lt;&lt; 编号）
    /// </summary>
    public enum Protocol : byte
    {
        ISO = 0,
        GB = 1,
        GJB = 2,
    }
}
