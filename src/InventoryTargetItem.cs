using ZRM100_Net;

namespace ZRM100
{
    /// <summary>
    /// 盘点面板载入时记下的目标协议
    /// </summary>
    public static class InventoryTargetItem
    {
        /// <summary>
        /// Static, so a single value is shared by every panel and form.
        /// </summary>
        public static Protocol Protocol { get; set; }
    }
}
