namespace ZRM100
{
    /// <summary>
    /// 多协议读的参数：协议掩码、执行方式、时间，以及ISO、GB、GJB三组存储区参数
    /// </summary>
    public struct MultiReadParam
    {
        /// <summary>
        /// Being a struct, copies share the three password arrays, so changing an element through
        /// one copy changes them all.
        /// </summary>
        public byte m_mask;
        public byte m_optType;
        public uint m_optParam;
        public byte m_paramCount;
        public byte m_option1;
        public byte m_option2;
        public byte m_option3;
        public byte m_membank1;
        public byte m_membank2;
        public byte m_membank3;
        public ushort m_wordPtr1;
        public ushort m_wordPtr2;
        public ushort m_wordPtr3;
        public byte m_wordCount1;
        public byte m_wordCount2;
        public byte m_wordCount3;
        public byte[] m_arrPwd1;
        public byte[] m_arrPwd2;
        public byte[] m_arrPwd3;
    }
}
