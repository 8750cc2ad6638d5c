using System.Collections.Generic;

namespace ZRM100
{
    /// <summary>
    /// 按内容比较标签编码
    /// </summary>
    public class TagCodeCompare : IEqualityComparer<byte[]>
    {
        public bool Equals(byte[] x, byte[] y)
        {
            if (x == null || y == null)
            {
                // Two nulls are equal, and null never equals an array, not even an empty one.
                return x == y;
            }
            if (x.Length != y.Length)
            {
                return false;
            }
            for (int i = 0; i < x.Length; i++)
            {
                if (x[i] != y[i])
                {
                    return false;
                }
            }
            return true;
        }

        public int GetHashCode(byte[] obj)
        {
            // In the default unchecked context overflow wraps. For example, {1,2} gives
            // (17*31+1)*31+2 = 16370.
            int hash = 17;
            foreach (byte b in obj)
            {
                hash = hash * 31 + b;
            }
            return hash;
        }
    }
}
