namespace ZRM100
{
    partial class FrmGbSort
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmGbSort
            // 
            this.Name = "FrmGbSort";
            this.Text = "国标匹配设置";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
