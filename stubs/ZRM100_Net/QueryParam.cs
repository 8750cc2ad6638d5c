// Stand-in for the reader library ZRM100_Net and the reader device (see README): not the maker's code.
namespace ZRM100_Net
{
    /// <summary>
    /// 盘点的Query参数：Session、Target和Q值
    /// </summary>
    public class QueryParam
    {
        public byte Session { get; set; }
        public byte Target { get; set; }
        public byte Q { get; set; }

        internal QueryParam Clone()
        {
            return (QueryParam)MemberwiseClone();
        }
    }
}
