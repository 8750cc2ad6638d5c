namespace ZRM100
{
    /// <summary>
    /// 操作响应的键：操作类型（1读、2写、3擦除、5灭活）和标签编码
    /// </summary>
    public class RespKey
    {
        public RespKey(byte type, byte[] code)
        {
            Type = type;
            // The array is kept by reference, so changing the caller's array later changes this
            // key's hash.
            Code = code;
        }

        public byte Type { get; private set; }
        public byte[] Code { get; private set; }
    }
}
