using System.Collections.Generic;

namespace ZRM100
{
    /// <summary>
    /// 类型相同且编码内容相同的两个RespKey相等
    /// </summary>
    public class RespKeyCompare : IEqualityComparer<RespKey>
    {
        private static readonly TagCodeCompare s_codeCompare = new TagCodeCompare();

        public bool Equals(RespKey x, RespKey y)
        {
            return x.Type == y.Type && s_codeCompare.Equals(x.Code, y.Code);
        }

        public int GetHashCode(RespKey obj)
        {
            // Type changes only the low eight bits of the code hash, and equal keys still get
            // equal hashes.
            return obj.Type ^ s_codeCompare.GetHashCode(obj.Code);
        }
    }
}
