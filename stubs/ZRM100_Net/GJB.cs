// Stand-in for the reader library ZRM100_Net and the reader device (see README): not the maker's code.
namespace ZRM100_Net
{
    /// <summary>
    /// GJB标签的写、擦除和灭活：命令与GB相同，作用于GJB标签；存储区GJB.MemBank即GB.MemBank
    /// </summary>
    public class GJB : GB
    {
        internal GJB(Reader reader)
            : base(reader, Protocol.GJB)
        {
        }
    }
}
