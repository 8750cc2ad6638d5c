namespace ZRM100
{
    partial class FrmIsoSelect
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMemBank = new System.Windows.Forms.Label();
            this.cmbMemBank = new System.Windows.Forms.ComboBox();
            this.lblPointer = new System.Windows.Forms.Label();
            this.txbPointer = new System.Windows.Forms.TextBox();
            this.lblMask = new System.Windows.Forms.Label();
            this.txbMask = new System.Windows.Forms.TextBox();
            this.lblSession = new System.Windows.Forms.Label();
            this.cmbSession = new System.Windows.Forms.ComboBox();
            this.lblTarget = new System.Windows.Forms.Label();
            this.cmbTarget = new System.Windows.Forms.ComboBox();
            this.lblQ = new System.Windows.Forms.Label();
            this.txbQ = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMemBank
            // 
            this.lblMemBank.AutoSize = true;
            this.lblMemBank.Location = new System.Drawing.Point(12, 15);
            this.lblMemBank.Name = "lblMemBank";
            this.lblMemBank.Size = new System.Drawing.Size(53, 12);
            this.lblMemBank.Text = "存储区：";
            // 
            // cmbMemBank
            // 
            this.cmbMemBank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMemBank.Location = new System.Drawing.Point(100, 12);
            this.cmbMemBank.Name = "cmbMemBank";
            this.cmbMemBank.Size = new System.Drawing.Size(180, 20);
            this.cmbMemBank.TabIndex = 0;
            // 
            // lblPointer
            // 
            this.lblPointer.AutoSize = true;
            this.lblPointer.Location = new System.Drawing.Point(12, 42);
            this.lblPointer.Name = "lblPointer";
            this.lblPointer.Size = new System.Drawing.Size(77, 12);
            this.lblPointer.Text = "起始位(bit)：";
            // 
            // txbPointer
            // 
            this.txbPointer.Location = new System.Drawing.Point(100, 39);
            this.txbPointer.Name = "txbPointer";
            this.txbPointer.Size = new System.Drawing.Size(180, 21);
            this.txbPointer.TabIndex = 1;
            // 
            // lblMask
            // 
            this.lblMask.AutoSize = true;
            this.lblMask.Location = new System.Drawing.Point(12, 69);
            this.lblMask.Name = "lblMask";
            this.lblMask.Size = new System.Drawing.Size(77, 12);
            this.lblMask.Text = "掩码(HEX)：";
            // 
            // txbMask
            // 
            this.txbMask.Location = new System.Drawing.Point(100, 66);
            this.txbMask.Name = "txbMask";
            this.txbMask.Size = new System.Drawing.Size(180, 21);
            this.txbMask.TabIndex = 2;
            // 
            // lblSession
            // 
            this.lblSession.AutoSize = true;
            this.lblSession.Location = new System.Drawing.Point(12, 96);
            this.lblSession.Name = "lblSession";
            this.lblSession.Size = new System.Drawing.Size(59, 12);
            this.lblSession.Text = "Session：";
            // 
            // cmbSession
            // 
            this.cmbSession.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSession.Items.AddRange(new object[] {
            "S0",
            "S1",
            "S2",
            "S3"});
            this.cmbSession.Location = new System.Drawing.Point(100, 93);
            this.cmbSession.Name = "cmbSession";
            this.cmbSession.Size = new System.Drawing.Size(180, 20);
            this.cmbSession.TabIndex = 3;
            // 
            // lblTarget
            // 
            this.lblTarget.AutoSize = true;
            this.lblTarget.Location = new System.Drawing.Point(12, 123);
            this.lblTarget.Name = "lblTarget";
            this.lblTarget.Size = new System.Drawing.Size(53, 12);
            this.lblTarget.Text = "Target：";
            // 
            // cmbTarget
            // 
            this.cmbTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTarget.Items.AddRange(new object[] {
            "A",
            "B"});
            this.cmbTarget.Location = new System.Drawing.Point(100, 120);
            this.cmbTarget.Name = "cmbTarget";
            this.cmbTarget.Size = new System.Drawing.Size(180, 20);
            this.cmbTarget.TabIndex = 4;
            // 
            // lblQ
            // 
            this.lblQ.AutoSize = true;
            this.lblQ.Location = new System.Drawing.Point(12, 150);
            this.lblQ.Name = "lblQ";
            this.lblQ.Size = new System.Drawing.Size(35, 12);
            this.lblQ.Text = "Q值：";
            // 
            // txbQ
            // 
            this.txbQ.Location = new System.Drawing.Point(100, 147);
            this.txbQ.Name = "txbQ";
            this.txbQ.Size = new System.Drawing.Size(180, 21);
            this.txbQ.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(124, 180);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(205, 180);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmIsoSelect
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(294, 215);
            this.Controls.Add(this.lblMemBank);
            this.Controls.Add(this.cmbMemBank);
            this.Controls.Add(this.lblPointer);
            this.Controls.Add(this.txbPointer);
            this.Controls.Add(this.lblMask);
            this.Controls.Add(this.txbMask);
            this.Controls.Add(this.lblSession);
            this.Controls.Add(this.cmbSession);
            this.Controls.Add(this.lblTarget);
            this.Controls.Add(this.cmbTarget);
            this.Controls.Add(this.lblQ);
            this.Controls.Add(this.txbQ);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmIsoSelect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ISO匹配设置";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblMemBank;
        private System.Windows.Forms.ComboBox cmbMemBank;
        private System.Windows.Forms.Label lblPointer;
        private System.Windows.Forms.TextBox txbPointer;
        private System.Windows.Forms.Label lblMask;
        private System.Windows.Forms.TextBox txbMask;
        private System.Windows.Forms.Label lblSession;
        private System.Windows.Forms.ComboBox cmbSession;
        private System.Windows.Forms.Label lblTarget;
        private System.Windows.Forms.ComboBox cmbTarget;
        private System.Windows.Forms.Label lblQ;
        private System.Windows.Forms.TextBox txbQ;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
