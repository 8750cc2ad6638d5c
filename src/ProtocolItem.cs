using ZRM100_Net;

namespace ZRM100
{
    /// <summary>
    /// 协议的显示名称
    /// </summary>
    public static class ProtocolItem
    {
        public static string ProtocolToString(Protocol p)
        {
            switch (p)
            {
                case Protocol.ISO:
                    return "ISO";
                case Protocol.GB:
                    return "GB";
                case Protocol.GJB:
                    return "GJB";
                // Any other value, such as a cast from an unknown number, displays as "--" rather
                // than throwing.
                default:
                    return "--";
            }
        }
    }
}
