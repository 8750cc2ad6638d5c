namespace ZRM100
{
    /// <summary>
    /// 日志消息的类型
    /// </summary>
    public enum MessageType
    {
        Info,
        Error,
    }
}
