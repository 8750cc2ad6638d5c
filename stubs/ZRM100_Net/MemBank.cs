// Stand-in for the reader library ZRM100_Net and the reader device (see README): not the maker's code.
namespace ZRM100_Net
{
    /// <summary>
    /// GB、GJB标签的存储区编号，用户区n为MB_USER_0 + n，与GB.MemBank的值相同
    /// </summary>
    public enum MemBank : byte
    {
        MB_INFO = 0,
        MB_CODE = 1,
        MB_SECR = 2,
        MB_USER_0 = 3,
    }
}
