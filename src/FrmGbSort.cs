/*
 * Reuses the ISO matching dialog with GB bank names, retitles it for GJB, and exposes the edited
 * parameters under its own property names.
 */
using ZRM100_Net;

namespace ZRM100
{
    /// <summary>
    /// 国标（GB）和国军标（GJB）匹配设置：编辑读写器的sort参数和query参数
    /// </summary>
    public partial class FrmGbSort : FrmIsoSelect
    {
        private static readonly string[] s_gbBanks = { "信息区", "编码区", "安全区", "用户区0", "用户区1", "用户区2", "用户区3" };

        public FrmGbSort(byte protocol, SelectSortParam sortParam, QueryParam queryParam)
            : base(s_gbBanks, sortParam, queryParam)
        {
            // This runs after the base constructor, so its title replaces the ISO title.
            InitializeComponent();
            // Only GJB changes the title; any other protocol keeps the GB title.
            if (protocol == (byte)Protocol.GJB)
            {
                Text = "国军标匹配配置";
            }
        }

        public SelectSortParam SortP
        {
            get { return IsoSelectParam; }
        }

        public QueryParam QueryP
        {
            get { return IsoQueryParam; }
        }
    }
}
