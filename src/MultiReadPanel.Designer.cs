namespace ZRM100
{
    partial class MultiReadPanel
    {
        /// <summary>
        /// 设计器需要的变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何正使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.gpbISOData = new System.Windows.Forms.GroupBox();
            this.txbRWPwd = new System.Windows.Forms.TextBox();
            this.txbISOLen = new System.Windows.Forms.TextBox();
            this.txbISOWordPtr = new System.Windows.Forms.TextBox();
            this.rdbISOUser = new System.Windows.Forms.RadioButton();
            this.rdbISOTid = new System.Windows.Forms.RadioButton();
            this.rdbISOUii = new System.Windows.Forms.RadioButton();
            this.rdbISORsv = new System.Windows.Forms.RadioButton();
            this.label100 = new System.Windows.Forms.Label();
            this.label101 = new System.Windows.Forms.Label();
            this.label103 = new System.Windows.Forms.Label();
            this.gpbGBData = new System.Windows.Forms.GroupBox();
            this.cmbGBUser = new System.Windows.Forms.ComboBox();
            this.rdbGBUser = new System.Windows.Forms.RadioButton();
            this.rdbGBSecurity = new System.Windows.Forms.RadioButton();
            this.rdbGBCode = new System.Windows.Forms.RadioButton();
            this.rdbGBInfo = new System.Windows.Forms.RadioButton();
            this.txbGBPwd = new System.Windows.Forms.TextBox();
            this.txbGBLen = new System.Windows.Forms.TextBox();
            this.txbGBWordPtr = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.gpbGJBData = new System.Windows.Forms.GroupBox();
            this.cmbGJBUser = new System.Windows.Forms.ComboBox();
            this.rdbGJBUser = new System.Windows.Forms.RadioButton();
            this.rdbGJBSecurity = new System.Windows.Forms.RadioButton();
            this.rdbGJBCode = new System.Windows.Forms.RadioButton();
            this.rdbGJBInfo = new System.Windows.Forms.RadioButton();
            this.txbGJBPwd = new System.Windows.Forms.TextBox();
            this.txbGJBLen = new System.Windows.Forms.TextBox();
            this.txbGJBWordPtr = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lsvTags = new System.Windows.Forms.ListView();
            this.colNum = new System.Windows.Forms.ColumnHeader();
            this.colPC = new System.Windows.Forms.ColumnHeader();
            this.colCRC = new System.Windows.Forms.ColumnHeader();
            this.colCode = new System.Windows.Forms.ColumnHeader();
            this.colDataLen = new System.Windows.Forms.ColumnHeader();
            this.colData = new System.Windows.Forms.ColumnHeader();
            this.colAnt = new System.Windows.Forms.ColumnHeader();
            this.colCount = new System.Windows.Forms.ColumnHeader();
            this.bttnMultiReadTag = new System.Windows.Forms.Button();
            this.sfd = new System.Windows.Forms.SaveFileDialog();
            this.txbMultiReadTime = new System.Windows.Forms.TextBox();
            this.lblUnit1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblSelectedTag = new System.Windows.Forms.Label();
            this.cbxSelectTag = new System.Windows.Forms.CheckBox();
            this.cmbTags = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.gpbISOData.SuspendLayout();
            this.gpbGBData.SuspendLayout();
            this.gpbGJBData.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpbISOData
            // 
            this.gpbISOData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gpbISOData.Controls.Add(this.txbRWPwd);
            this.gpbISOData.Controls.Add(this.txbISOLen);
            this.gpbISOData.Controls.Add(this.txbISOWordPtr);
            this.gpbISOData.Controls.Add(this.rdbISOUser);
            this.gpbISOData.Controls.Add(this.rdbISOTid);
            this.gpbISOData.Controls.Add(this.rdbISOUii);
            this.gpbISOData.Controls.Add(this.rdbISORsv);
            this.gpbISOData.Controls.Add(this.label100);
            this.gpbISOData.Controls.Add(this.label101);
            this.gpbISOData.Controls.Add(this.label103);
            this.gpbISOData.Location = new System.Drawing.Point(2, 58);
            this.gpbISOData.Name = "gpbISOData";
            this.gpbISOData.Size = new System.Drawing.Size(792, 50);
            this.gpbISOData.TabIndex = 2;
            this.gpbISOData.TabStop = false;
            this.gpbISOData.Text = "ISO读标签数据";
            // 
            // txbRWPwd
            // 
            this.txbRWPwd.Location = new System.Drawing.Point(701, 19);
            this.txbRWPwd.MaxLength = 11;
            this.txbRWPwd.Name = "txbRWPwd";
            this.txbRWPwd.Size = new System.Drawing.Size(78, 21);
            this.txbRWPwd.TabIndex = 5;
            this.txbRWPwd.Text = "00 00 00 00";
            this.txbRWPwd.TextChanged += new System.EventHandler(this.txbRWPwd_TextChanged);
            this.txbRWPwd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbRWPwd_KeyDown);
            // 
            // txbISOLen
            // 
            this.txbISOLen.Location = new System.Drawing.Point(557, 19);
            this.txbISOLen.Name = "txbISOLen";
            this.txbISOLen.Size = new System.Drawing.Size(46, 21);
            this.txbISOLen.TabIndex = 9;
            this.txbISOLen.Text = "2";
            // 
            // txbISOWordPtr
            // 
            this.txbISOWordPtr.Location = new System.Drawing.Point(415, 19);
            this.txbISOWordPtr.MaxLength = 4;
            this.txbISOWordPtr.Name = "txbISOWordPtr";
            this.txbISOWordPtr.Size = new System.Drawing.Size(48, 21);
            this.txbISOWordPtr.TabIndex = 7;
            this.txbISOWordPtr.Text = "0";
            // 
            // rdbISOUser
            // 
            this.rdbISOUser.AutoSize = true;
            this.rdbISOUser.Location = new System.Drawing.Point(191, 20);
            this.rdbISOUser.Name = "rdbISOUser";
            this.rdbISOUser.Size = new System.Drawing.Size(59, 16);
            this.rdbISOUser.TabIndex = 3;
            this.rdbISOUser.Text = "User区";
            this.rdbISOUser.UseVisualStyleBackColor = true;
            // 
            // rdbISOTid
            // 
            this.rdbISOTid.AutoSize = true;
            this.rdbISOTid.Location = new System.Drawing.Point(134, 20);
            this.rdbISOTid.Name = "rdbISOTid";
            this.rdbISOTid.Size = new System.Drawing.Size(53, 16);
            this.rdbISOTid.TabIndex = 2;
            this.rdbISOTid.Text = "TID区";
            this.rdbISOTid.UseVisualStyleBackColor = true;
            // 
            // rdbISOUii
            // 
            this.rdbISOUii.AutoSize = true;
            this.rdbISOUii.Checked = true;
            this.rdbISOUii.Location = new System.Drawing.Point(77, 20);
            this.rdbISOUii.Name = "rdbISOUii";
            this.rdbISOUii.Size = new System.Drawing.Size(53, 16);
            this.rdbISOUii.TabIndex = 1;
            this.rdbISOUii.TabStop = true;
            this.rdbISOUii.Text = "UII区";
            this.rdbISOUii.UseVisualStyleBackColor = true;
            // 
            // rdbISORsv
            // 
            this.rdbISORsv.AutoSize = true;
            this.rdbISORsv.Location = new System.Drawing.Point(14, 20);
            this.rdbISORsv.Name = "rdbISORsv";
            this.rdbISORsv.Size = new System.Drawing.Size(59, 16);
            this.rdbISORsv.TabIndex = 0;
            this.rdbISORsv.Text = "密码区";
            this.rdbISORsv.UseVisualStyleBackColor = true;
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Location = new System.Drawing.Point(620, 22);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(71, 12);
            this.label100.TabIndex = 4;
            this.label100.Text = "口令(HEX)：";
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(469, 22);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(77, 12);
            this.label101.TabIndex = 8;
            this.label101.Text = "长度(WORD)：";
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(308, 22);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(101, 12);
            this.label103.TabIndex = 6;
            this.label103.Text = "起始地址(WORD)：";
            // 
            // gpbGBData
            // 
            this.gpbGBData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gpbGBData.Controls.Add(this.cmbGBUser);
            this.gpbGBData.Controls.Add(this.rdbGBUser);
            this.gpbGBData.Controls.Add(this.rdbGBSecurity);
            this.gpbGBData.Controls.Add(this.rdbGBCode);
            this.gpbGBData.Controls.Add(this.rdbGBInfo);
            this.gpbGBData.Controls.Add(this.txbGBPwd);
            this.gpbGBData.Controls.Add(this.txbGBLen);
            this.gpbGBData.Controls.Add(this.txbGBWordPtr);
            this.gpbGBData.Controls.Add(this.label45);
            this.gpbGBData.Controls.Add(this.label46);
            this.gpbGBData.Controls.Add(this.label48);
            this.gpbGBData.Location = new System.Drawing.Point(2, 116);
            this.gpbGBData.Name = "gpbGBData";
            this.gpbGBData.Size = new System.Drawing.Size(792, 50);
            this.gpbGBData.TabIndex = 3;
            this.gpbGBData.TabStop = false;
            this.gpbGBData.Text = "GB读标签数据";
            // 
            // cmbGBUser
            // 
            this.cmbGBUser.Enabled = false;
            this.cmbGBUser.FormattingEnabled = true;
            this.cmbGBUser.Location = new System.Drawing.Point(265, 19);
            this.cmbGBUser.Name = "cmbGBUser";
            this.cmbGBUser.Size = new System.Drawing.Size(37, 20);
            this.cmbGBUser.TabIndex = 4;
            // 
            // rdbGBUser
            // 
            this.rdbGBUser.AutoSize = true;
            this.rdbGBUser.Location = new System.Drawing.Point(203, 20);
            this.rdbGBUser.Name = "rdbGBUser";
            this.rdbGBUser.Size = new System.Drawing.Size(59, 16);
            this.rdbGBUser.TabIndex = 3;
            this.rdbGBUser.Text = "用户区";
            this.rdbGBUser.UseVisualStyleBackColor = true;
            this.rdbGBUser.CheckedChanged += new System.EventHandler(this.rdbGBUser_CheckedChanged);
            // 
            // rdbGBSecurity
            // 
            this.rdbGBSecurity.AutoSize = true;
            this.rdbGBSecurity.Location = new System.Drawing.Point(140, 20);
            this.rdbGBSecurity.Name = "rdbGBSecurity";
            this.rdbGBSecurity.Size = new System.Drawing.Size(59, 16);
            this.rdbGBSecurity.TabIndex = 2;
            this.rdbGBSecurity.Text = "安全区";
            this.rdbGBSecurity.UseVisualStyleBackColor = true;
            // 
            // rdbGBCode
            // 
            this.rdbGBCode.AutoSize = true;
            this.rdbGBCode.Checked = true;
            this.rdbGBCode.Location = new System.Drawing.Point(77, 20);
            this.rdbGBCode.Name = "rdbGBCode";
            this.rdbGBCode.Size = new System.Drawing.Size(59, 16);
            this.rdbGBCode.TabIndex = 1;
            this.rdbGBCode.TabStop = true;
            this.rdbGBCode.Text = "编码区";
            this.rdbGBCode.UseVisualStyleBackColor = true;
            // 
            // rdbGBInfo
            // 
            this.rdbGBInfo.AutoSize = true;
            this.rdbGBInfo.Location = new System.Drawing.Point(14, 20);
            this.rdbGBInfo.Name = "rdbGBInfo";
            this.rdbGBInfo.Size = new System.Drawing.Size(59, 16);
            this.rdbGBInfo.TabIndex = 0;
            this.rdbGBInfo.Text = "信息区";
            this.rdbGBInfo.UseVisualStyleBackColor = true;
            // 
            // txbGBPwd
            // 
            this.txbGBPwd.Location = new System.Drawing.Point(701, 20);
            this.txbGBPwd.MaxLength = 11;
            this.txbGBPwd.Name = "txbGBPwd";
            this.txbGBPwd.Size = new System.Drawing.Size(78, 21);
            this.txbGBPwd.TabIndex = 12;
            this.txbGBPwd.Text = "00 00 00 00";
            this.txbGBPwd.TextChanged += new System.EventHandler(this.txbGBPwd_TextChanged);
            this.txbGBPwd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbGBPwd_KeyDown);
            // 
            // txbGBLen
            // 
            this.txbGBLen.Location = new System.Drawing.Point(557, 19);
            this.txbGBLen.Name = "txbGBLen";
            this.txbGBLen.Size = new System.Drawing.Size(46, 21);
            this.txbGBLen.TabIndex = 8;
            this.txbGBLen.Text = "2";
            // 
            // txbGBWordPtr
            // 
            this.txbGBWordPtr.Location = new System.Drawing.Point(415, 19);
            this.txbGBWordPtr.MaxLength = 4;
            this.txbGBWordPtr.Name = "txbGBWordPtr";
            this.txbGBWordPtr.Size = new System.Drawing.Size(48, 21);
            this.txbGBWordPtr.TabIndex = 6;
            this.txbGBWordPtr.Text = "0";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(620, 23);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(71, 12);
            this.label45.TabIndex = 11;
            this.label45.Text = "口令(HEX)：";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(469, 22);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(77, 12);
            this.label46.TabIndex = 7;
            this.label46.Text = "长度(WORD)：";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(308, 22);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(101, 12);
            this.label48.TabIndex = 5;
            this.label48.Text = "起始地址(WORD)：";
            // 
            // gpbGJBData
            // 
            this.gpbGJBData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gpbGJBData.Controls.Add(this.cmbGJBUser);
            this.gpbGJBData.Controls.Add(this.rdbGJBUser);
            this.gpbGJBData.Controls.Add(this.rdbGJBSecurity);
            this.gpbGJBData.Controls.Add(this.rdbGJBCode);
            this.gpbGJBData.Controls.Add(this.rdbGJBInfo);
            this.gpbGJBData.Controls.Add(this.txbGJBPwd);
            this.gpbGJBData.Controls.Add(this.txbGJBLen);
            this.gpbGJBData.Controls.Add(this.txbGJBWordPtr);
            this.gpbGJBData.Controls.Add(this.label3);
            this.gpbGJBData.Controls.Add(this.label4);
            this.gpbGJBData.Controls.Add(this.label5);
            this.gpbGJBData.Location = new System.Drawing.Point(2, 174);
            this.gpbGJBData.Name = "gpbGJBData";
            this.gpbGJBData.Size = new System.Drawing.Size(792, 50);
            this.gpbGJBData.TabIndex = 4;
            this.gpbGJBData.TabStop = false;
            this.gpbGJBData.Text = "GJB读标签数据";
            // 
            // cmbGJBUser
            // 
            this.cmbGJBUser.Enabled = false;
            this.cmbGJBUser.FormattingEnabled = true;
            this.cmbGJBUser.Location = new System.Drawing.Point(265, 19);
            this.cmbGJBUser.Name = "cmbGJBUser";
            this.cmbGJBUser.Size = new System.Drawing.Size(37, 20);
            this.cmbGJBUser.TabIndex = 4;
            // 
            // rdbGJBUser
            // 
            this.rdbGJBUser.AutoSize = true;
            this.rdbGJBUser.Location = new System.Drawing.Point(203, 20);
            this.rdbGJBUser.Name = "rdbGJBUser";
            this.rdbGJBUser.Size = new System.Drawing.Size(59, 16);
            this.rdbGJBUser.TabIndex = 3;
            this.rdbGJBUser.Text = "用户区";
            this.rdbGJBUser.UseVisualStyleBackColor = true;
            this.rdbGJBUser.CheckedChanged += new System.EventHandler(this.rdbGJBUser_CheckedChanged);
            // 
            // rdbGJBSecurity
            // 
            this.rdbGJBSecurity.AutoSize = true;
            this.rdbGJBSecurity.Location = new System.Drawing.Point(140, 20);
            this.rdbGJBSecurity.Name = "rdbGJBSecurity";
            this.rdbGJBSecurity.Size = new System.Drawing.Size(59, 16);
            this.rdbGJBSecurity.TabIndex = 2;
            this.rdbGJBSecurity.Text = "安全区";
            this.rdbGJBSecurity.UseVisualStyleBackColor = true;
            // 
            // rdbGJBCode
            // 
            this.rdbGJBCode.AutoSize = true;
            this.rdbGJBCode.Checked = true;
            this.rdbGJBCode.Location = new System.Drawing.Point(77, 20);
            this.rdbGJBCode.Name = "rdbGJBCode";
            this.rdbGJBCode.Size = new System.Drawing.Size(59, 16);
            this.rdbGJBCode.TabIndex = 1;
            this.rdbGJBCode.TabStop = true;
            this.rdbGJBCode.Text = "编码区";
            this.rdbGJBCode.UseVisualStyleBackColor = true;
            // 
            // rdbGJBInfo
            // 
            this.rdbGJBInfo.AutoSize = true;
            this.rdbGJBInfo.Location = new System.Drawing.Point(14, 20);
            this.rdbGJBInfo.Name = "rdbGJBInfo";
            this.rdbGJBInfo.Size = new System.Drawing.Size(59, 16);
            this.rdbGJBInfo.TabIndex = 0;
            this.rdbGJBInfo.Text = "信息区";
            this.rdbGJBInfo.UseVisualStyleBackColor = true;
            // 
            // txbGJBPwd
            // 
            this.txbGJBPwd.Location = new System.Drawing.Point(701, 19);
            this.txbGJBPwd.MaxLength = 11;
            this.txbGJBPwd.Name = "txbGJBPwd";
            this.txbGJBPwd.Size = new System.Drawing.Size(78, 21);
            this.txbGJBPwd.TabIndex = 12;
            this.txbGJBPwd.Text = "00 00 00 00";
            this.txbGJBPwd.TextChanged += new System.EventHandler(this.txbGJBPwd_TextChanged);
            this.txbGJBPwd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbGJBPwd_KeyDown);
            // 
            // txbGJBLen
            // 
            this.txbGJBLen.Location = new System.Drawing.Point(558, 19);
            this.txbGJBLen.Name = "txbGJBLen";
            this.txbGJBLen.Size = new System.Drawing.Size(46, 21);
            this.txbGJBLen.TabIndex = 8;
            this.txbGJBLen.Text = "2";
            // 
            // txbGJBWordPtr
            // 
            this.txbGJBWordPtr.Location = new System.Drawing.Point(415, 19);
            this.txbGJBWordPtr.MaxLength = 4;
            this.txbGJBWordPtr.Name = "txbGJBWordPtr";
            this.txbGJBWordPtr.Size = new System.Drawing.Size(48, 21);
            this.txbGJBWordPtr.TabIndex = 6;
            this.txbGJBWordPtr.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(616, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 12);
            this.label3.TabIndex = 11;
            this.label3.Text = "口令(HEX)：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(469, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "长度(WORD)：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(308, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(101, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "起始地址(WORD)：";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(246, 249);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 45;
            this.btnSave.Text = "导出数据";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(337, 249);
            this.btnClear.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 43;
            this.btnClear.Text = "清除数据";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(3, 244);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(221, 12);
            this.label2.TabIndex = 42;
            this.label2.Text = "注意：所有口令和数据都是十六进制格式";
            // 
            // lsvTags
            // 
            this.lsvTags.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lsvTags.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNum,
            this.colPC,
            this.colCRC,
            this.colCode,
            this.colDataLen,
            this.colData,
            this.colAnt,
            this.colCount});
            this.lsvTags.FullRowSelect = true;
            this.lsvTags.HideSelection = false;
            this.lsvTags.Location = new System.Drawing.Point(2, 284);
            this.lsvTags.Name = "lsvTags";
            this.lsvTags.Size = new System.Drawing.Size(792, 190);
            this.lsvTags.TabIndex = 44;
            this.lsvTags.UseCompatibleStateImageBehavior = false;
            this.lsvTags.View = System.Windows.Forms.View.Details;
            // 
            // colNum
            // 
            this.colNum.Text = "序号";
            this.colNum.Width = 65;
            // 
            // colPC
            // 
            this.colPC.Text = "PC";
            this.colPC.Width = 49;
            // 
            // colCRC
            // 
            this.colCRC.Text = "CRC";
            this.colCRC.Width = 42;
            // 
            // colCode
            // 
            this.colCode.Text = "编码";
            this.colCode.Width = 226;
            // 
            // colDataLen
            // 
            this.colDataLen.Text = "数据长度";
            // 
            // colData
            // 
            this.colData.Text = "数据";
            this.colData.Width = 184;
            // 
            // colAnt
            // 
            this.colAnt.Text = "天线";
            this.colAnt.Width = 40;
            // 
            // colCount
            // 
            this.colCount.Text = "操作次数";
            this.colCount.Width = 65;
            // 
            // bttnMultiReadTag
            // 
            this.bttnMultiReadTag.Location = new System.Drawing.Point(662, 241);
            this.bttnMultiReadTag.Name = "bttnMultiReadTag";
            this.bttnMultiReadTag.Size = new System.Drawing.Size(120, 37);
            this.bttnMultiReadTag.TabIndex = 46;
            this.bttnMultiReadTag.Text = "读取标签";
            this.bttnMultiReadTag.UseVisualStyleBackColor = true;
            this.bttnMultiReadTag.Click += new System.EventHandler(this.bttnMultiReadTag_Click);
            // 
            // sfd
            // 
            this.sfd.Filter = "*.txt|*.txt|*.*|*.*";
            // 
            // txbMultiReadTime
            // 
            this.txbMultiReadTime.Location = new System.Drawing.Point(539, 249);
            this.txbMultiReadTime.Name = "txbMultiReadTime";
            this.txbMultiReadTime.Size = new System.Drawing.Size(62, 21);
            this.txbMultiReadTime.TabIndex = 47;
            this.txbMultiReadTime.Text = "10";
            // 
            // lblUnit1
            // 
            this.lblUnit1.AutoSize = true;
            this.lblUnit1.Location = new System.Drawing.Point(607, 253);
            this.lblUnit1.Name = "lblUnit1";
            this.lblUnit1.Size = new System.Drawing.Size(17, 12);
            this.lblUnit1.TabIndex = 48;
            this.lblUnit1.Text = "秒";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(468, 253);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 49;
            this.label1.Text = "读取时长：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(38, 264);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(137, 12);
            this.label6.TabIndex = 50;
            this.label6.Text = "地址和长度是十进制格式";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.lblSelectedTag);
            this.groupBox3.Controls.Add(this.cbxSelectTag);
            this.groupBox3.Controls.Add(this.cmbTags);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Location = new System.Drawing.Point(2, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(792, 49);
            this.groupBox3.TabIndex = 51;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "选定标签";
            // 
            // lblSelectedTag
            // 
            this.lblSelectedTag.AutoSize = true;
            this.lblSelectedTag.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblSelectedTag.Location = new System.Drawing.Point(416, 21);
            this.lblSelectedTag.Name = "lblSelectedTag";
            this.lblSelectedTag.Size = new System.Drawing.Size(335, 12);
            this.lblSelectedTag.TabIndex = 5;
            this.lblSelectedTag.Text = "提示：单标签读取需要勾选目标标签, 批量标签读取无需选择.";
            // 
            // cbxSelectTag
            // 
            this.cbxSelectTag.AutoSize = true;
            this.cbxSelectTag.Location = new System.Drawing.Point(371, 20);
            this.cbxSelectTag.Name = "cbxSelectTag";
            this.cbxSelectTag.Size = new System.Drawing.Size(15, 14);
            this.cbxSelectTag.TabIndex = 4;
            this.cbxSelectTag.UseVisualStyleBackColor = true;
            this.cbxSelectTag.CheckedChanged += new System.EventHandler(this.cbxSelectTag_CheckedChanged);
            // 
            // cmbTags
            // 
            this.cmbTags.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTags.FormattingEnabled = true;
            this.cmbTags.Location = new System.Drawing.Point(90, 17);
            this.cmbTags.Name = "cmbTags";
            this.cmbTags.Size = new System.Drawing.Size(272, 20);
            this.cmbTags.TabIndex = 3;
            this.cmbTags.DropDown += new System.EventHandler(this.cmbTags_DropDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(19, 21);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 2;
            this.label7.Text = "标签列表：";
            // 
            // MultiReadPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblUnit1);
            this.Controls.Add(this.txbMultiReadTime);
            this.Controls.Add(this.bttnMultiReadTag);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lsvTags);
            this.Controls.Add(this.gpbGJBData);
            this.Controls.Add(this.gpbGBData);
            this.Controls.Add(this.gpbISOData);
            this.Name = "MultiReadPanel";
            this.Size = new System.Drawing.Size(799, 479);
            this.Load += new System.EventHandler(this.MultiReadPanel_Load);
            this.gpbISOData.ResumeLayout(false);
            this.gpbISOData.PerformLayout();
            this.gpbGBData.ResumeLayout(false);
            this.gpbGBData.PerformLayout();
            this.gpbGJBData.ResumeLayout(false);
            this.gpbGJBData.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gpbISOData;
        private System.Windows.Forms.TextBox txbRWPwd;
        private System.Windows.Forms.TextBox txbISOLen;
        private System.Windows.Forms.TextBox txbISOWordPtr;
        private System.Windows.Forms.RadioButton rdbISOUser;
        private System.Windows.Forms.RadioButton rdbISOTid;
        private System.Windows.Forms.RadioButton rdbISOUii;
        private System.Windows.Forms.RadioButton rdbISORsv;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.GroupBox gpbGBData;
        private System.Windows.Forms.ComboBox cmbGBUser;
        private System.Windows.Forms.RadioButton rdbGBUser;
        private System.Windows.Forms.RadioButton rdbGBSecurity;
        private System.Windows.Forms.RadioButton rdbGBCode;
        private System.Windows.Forms.RadioButton rdbGBInfo;
        private System.Windows.Forms.TextBox txbGBPwd;
        private System.Windows.Forms.TextBox txbGBLen;
        private System.Windows.Forms.TextBox txbGBWordPtr;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.GroupBox gpbGJBData;
        private System.Windows.Forms.ComboBox cmbGJBUser;
        private System.Windows.Forms.RadioButton rdbGJBUser;
        private System.Windows.Forms.RadioButton rdbGJBSecurity;
        private System.Windows.Forms.RadioButton rdbGJBCode;
        private System.Windows.Forms.RadioButton rdbGJBInfo;
        private System.Windows.Forms.TextBox txbGJBPwd;
        private System.Windows.Forms.TextBox txbGJBLen;
        private System.Windows.Forms.TextBox txbGJBWordPtr;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListView lsvTags;
        private System.Windows.Forms.ColumnHeader colNum;
        private System.Windows.Forms.ColumnHeader colPC;
        private System.Windows.Forms.ColumnHeader colCRC;
        private System.Windows.Forms.ColumnHeader colCode;
        private System.Windows.Forms.ColumnHeader colDataLen;
        private System.Windows.Forms.ColumnHeader colData;
        private System.Windows.Forms.ColumnHeader colAnt;
        private System.Windows.Forms.ColumnHeader colCount;
        private System.Windows.Forms.Button bttnMultiReadTag;
        private System.Windows.Forms.SaveFileDialog sfd;
        private System.Windows.Forms.TextBox txbMultiReadTime;
        private System.Windows.Forms.Label lblUnit1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lblSelectedTag;
        private System.Windows.Forms.CheckBox cbxSelectTag;
        private System.Windows.Forms.ComboBox cmbTags;
        private System.Windows.Forms.Label label7;
    }
}
