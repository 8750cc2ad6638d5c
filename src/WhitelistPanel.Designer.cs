namespace ZRM100
{
    partial class WhitelistPanel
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnGetWhitelist = new System.Windows.Forms.Button();
            this.btnSetWhitelist = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxEnable5 = new System.Windows.Forms.CheckBox();
            this.cbxEnable4 = new System.Windows.Forms.CheckBox();
            this.cbxEnable3 = new System.Windows.Forms.CheckBox();
            this.cbxEnable2 = new System.Windows.Forms.CheckBox();
            this.cbxEnable1 = new System.Windows.Forms.CheckBox();
            this.tbxMask2 = new System.Windows.Forms.TextBox();
            this.tbxMask3 = new System.Windows.Forms.TextBox();
            this.tbxMask4 = new System.Windows.Forms.TextBox();
            this.tbxMask5 = new System.Windows.Forms.TextBox();
            this.tbxMask1 = new System.Windows.Forms.TextBox();
            this.tbxStartAddr2 = new System.Windows.Forms.TextBox();
            this.tbxStartAddr3 = new System.Windows.Forms.TextBox();
            this.tbxStartAddr4 = new System.Windows.Forms.TextBox();
            this.tbxStartAddr5 = new System.Windows.Forms.TextBox();
            this.tbxStartAddr1 = new System.Windows.Forms.TextBox();
            this.cbxMembank2 = new System.Windows.Forms.ComboBox();
            this.cbxMembank3 = new System.Windows.Forms.ComboBox();
            this.cbxMembank4 = new System.Windows.Forms.ComboBox();
            this.cbxMembank5 = new System.Windows.Forms.ComboBox();
            this.cbxMembank1 = new System.Windows.Forms.ComboBox();
            this.btnGetSelectRule = new System.Windows.Forms.Button();
            this.btnSetSelectRule = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbnClose = new System.Windows.Forms.RadioButton();
            this.rbnOpen = new System.Windows.Forms.RadioButton();
            this.btnGetSwitch = new System.Windows.Forms.Button();
            this.btnSetSwitch = new System.Windows.Forms.Button();
            this.btnDeleteRule = new System.Windows.Forms.Button();
            this.btnDeleteCode = new System.Windows.Forms.Button();
            this.btnDeleteSetting = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.btnDeleteCode);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.btnGetWhitelist);
            this.groupBox4.Controls.Add(this.btnSetWhitelist);
            this.groupBox4.Location = new System.Drawing.Point(3, 61);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(673, 82);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "白名单列表";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label9.Location = new System.Drawing.Point(327, 23);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 12);
            this.label9.TabIndex = 10;
            this.label9.Text = "文件中";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.Blue;
            this.label8.Location = new System.Drawing.Point(195, 23);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(131, 12);
            this.label8.TabIndex = 9;
            this.label8.Text = "whitelist_code.txt";
            this.label8.Click += new System.EventHandler(this.label8_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label7.Location = new System.Drawing.Point(34, 59);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(205, 12);
            this.label7.TabIndex = 8;
            this.label7.Text = "例如：E2 80 00 05 32 0A BC EF";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label6.Location = new System.Drawing.Point(34, 41);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(389, 12);
            this.label6.TabIndex = 7;
            this.label6.Text = "文件配置格式为：每行是一条标签ID，ID每字节（十六进制）以空格分隔";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label1.Location = new System.Drawing.Point(34, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(161, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "白名单列表保存在当前目录的";
            // 
            // btnGetWhitelist
            // 
            this.btnGetWhitelist.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGetWhitelist.Location = new System.Drawing.Point(589, 52);
            this.btnGetWhitelist.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGetWhitelist.Name = "btnGetWhitelist";
            this.btnGetWhitelist.Size = new System.Drawing.Size(75, 23);
            this.btnGetWhitelist.TabIndex = 4;
            this.btnGetWhitelist.Text = "获取(&G)";
            this.btnGetWhitelist.UseVisualStyleBackColor = true;
            this.btnGetWhitelist.Visible = false;
            this.btnGetWhitelist.Click += new System.EventHandler(this.btnGetWhitelist_Click);
            // 
            // btnSetWhitelist
            // 
            this.btnSetWhitelist.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetWhitelist.Location = new System.Drawing.Point(589, 24);
            this.btnSetWhitelist.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSetWhitelist.Name = "btnSetWhitelist";
            this.btnSetWhitelist.Size = new System.Drawing.Size(75, 23);
            this.btnSetWhitelist.TabIndex = 5;
            this.btnSetWhitelist.Text = "设置(&S)";
            this.btnSetWhitelist.UseVisualStyleBackColor = true;
            this.btnSetWhitelist.Click += new System.EventHandler(this.btnSetWhitelist_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnDeleteRule);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cbxEnable5);
            this.groupBox1.Controls.Add(this.cbxEnable4);
            this.groupBox1.Controls.Add(this.cbxEnable3);
            this.groupBox1.Controls.Add(this.cbxEnable2);
            this.groupBox1.Controls.Add(this.cbxEnable1);
            this.groupBox1.Controls.Add(this.tbxMask2);
            this.groupBox1.Controls.Add(this.tbxMask3);
            this.groupBox1.Controls.Add(this.tbxMask4);
            this.groupBox1.Controls.Add(this.tbxMask5);
            this.groupBox1.Controls.Add(this.tbxMask1);
            this.groupBox1.Controls.Add(this.tbxStartAddr2);
            this.groupBox1.Controls.Add(this.tbxStartAddr3);
            this.groupBox1.Controls.Add(this.tbxStartAddr4);
            this.groupBox1.Controls.Add(this.tbxStartAddr5);
            this.groupBox1.Controls.Add(this.tbxStartAddr1);
            this.groupBox1.Controls.Add(this.cbxMembank2);
            this.groupBox1.Controls.Add(this.cbxMembank3);
            this.groupBox1.Controls.Add(this.cbxMembank4);
            this.groupBox1.Controls.Add(this.cbxMembank5);
            this.groupBox1.Controls.Add(this.cbxMembank1);
            this.groupBox1.Controls.Add(this.btnGetSelectRule);
            this.groupBox1.Controls.Add(this.btnSetSelectRule);
            this.groupBox1.Location = new System.Drawing.Point(3, 151);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(673, 150);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "匹配规则（对自定义盘点不生效）";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(119, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 12);
            this.label4.TabIndex = 28;
            this.label4.Text = "起始地址(bit)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(213, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 27;
            this.label3.Text = "比较掩码";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 26;
            this.label2.Text = "区域";
            // 
            // cbxEnable5
            // 
            this.cbxEnable5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxEnable5.AutoSize = true;
            this.cbxEnable5.Location = new System.Drawing.Point(475, 117);
            this.cbxEnable5.Name = "cbxEnable5";
            this.cbxEnable5.Size = new System.Drawing.Size(15, 14);
            this.cbxEnable5.TabIndex = 25;
            this.cbxEnable5.UseVisualStyleBackColor = true;
            // 
            // cbxEnable4
            // 
            this.cbxEnable4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxEnable4.AutoSize = true;
            this.cbxEnable4.Location = new System.Drawing.Point(475, 98);
            this.cbxEnable4.Name = "cbxEnable4";
            this.cbxEnable4.Size = new System.Drawing.Size(15, 14);
            this.cbxEnable4.TabIndex = 24;
            this.cbxEnable4.UseVisualStyleBackColor = true;
            // 
            // cbxEnable3
            // 
            this.cbxEnable3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxEnable3.AutoSize = true;
            this.cbxEnable3.Location = new System.Drawing.Point(475, 78);
            this.cbxEnable3.Name = "cbxEnable3";
            this.cbxEnable3.Size = new System.Drawing.Size(15, 14);
            this.cbxEnable3.TabIndex = 23;
            this.cbxEnable3.UseVisualStyleBackColor = true;
            // 
            // cbxEnable2
            // 
            this.cbxEnable2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxEnable2.AutoSize = true;
            this.cbxEnable2.Location = new System.Drawing.Point(475, 58);
            this.cbxEnable2.Name = "cbxEnable2";
            this.cbxEnable2.Size = new System.Drawing.Size(15, 14);
            this.cbxEnable2.TabIndex = 22;
            this.cbxEnable2.UseVisualStyleBackColor = true;
            // 
            // cbxEnable1
            // 
            this.cbxEnable1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxEnable1.AutoSize = true;
            this.cbxEnable1.Location = new System.Drawing.Point(475, 38);
            this.cbxEnable1.Name = "cbxEnable1";
            this.cbxEnable1.Size = new System.Drawing.Size(15, 14);
            this.cbxEnable1.TabIndex = 21;
            this.cbxEnable1.UseVisualStyleBackColor = true;
            // 
            // tbxMask2
            // 
            this.tbxMask2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxMask2.Location = new System.Drawing.Point(168, 56);
            this.tbxMask2.Name = "tbxMask2";
            this.tbxMask2.Size = new System.Drawing.Size(300, 21);
            this.tbxMask2.TabIndex = 20;
            this.tbxMask2.TextChanged += new System.EventHandler(this.tbxMask2_TextChanged);
            // 
            // tbxMask3
            // 
            this.tbxMask3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxMask3.Location = new System.Drawing.Point(168, 76);
            this.tbxMask3.Name = "tbxMask3";
            this.tbxMask3.Size = new System.Drawing.Size(300, 21);
            this.tbxMask3.TabIndex = 19;
            this.tbxMask3.TextChanged += new System.EventHandler(this.tbxMask3_TextChanged);
            // 
            // tbxMask4
            // 
            this.tbxMask4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxMask4.Location = new System.Drawing.Point(168, 96);
            this.tbxMask4.Name = "tbxMask4";
            this.tbxMask4.Size = new System.Drawing.Size(300, 21);
            this.tbxMask4.TabIndex = 18;
            this.tbxMask4.TextChanged += new System.EventHandler(this.tbxMask4_TextChanged);
            // 
            // tbxMask5
            // 
            this.tbxMask5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxMask5.Location = new System.Drawing.Point(168, 115);
            this.tbxMask5.Name = "tbxMask5";
            this.tbxMask5.Size = new System.Drawing.Size(300, 21);
            this.tbxMask5.TabIndex = 17;
            this.tbxMask5.TextChanged += new System.EventHandler(this.tbxMask5_TextChanged);
            // 
            // tbxMask1
            // 
            this.tbxMask1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxMask1.Location = new System.Drawing.Point(168, 36);
            this.tbxMask1.Name = "tbxMask1";
            this.tbxMask1.Size = new System.Drawing.Size(300, 21);
            this.tbxMask1.TabIndex = 16;
            this.tbxMask1.TextChanged += new System.EventHandler(this.tbxMask1_TextChanged);
            // 
            // tbxStartAddr2
            // 
            this.tbxStartAddr2.Location = new System.Drawing.Point(121, 56);
            this.tbxStartAddr2.Name = "tbxStartAddr2";
            this.tbxStartAddr2.Size = new System.Drawing.Size(48, 21);
            this.tbxStartAddr2.TabIndex = 15;
            // 
            // tbxStartAddr3
            // 
            this.tbxStartAddr3.Location = new System.Drawing.Point(121, 76);
            this.tbxStartAddr3.Name = "tbxStartAddr3";
            this.tbxStartAddr3.Size = new System.Drawing.Size(48, 21);
            this.tbxStartAddr3.TabIndex = 14;
            // 
            // tbxStartAddr4
            // 
            this.tbxStartAddr4.Location = new System.Drawing.Point(121, 96);
            this.tbxStartAddr4.Name = "tbxStartAddr4";
            this.tbxStartAddr4.Size = new System.Drawing.Size(48, 21);
            this.tbxStartAddr4.TabIndex = 13;
            // 
            // tbxStartAddr5
            // 
            this.tbxStartAddr5.Location = new System.Drawing.Point(121, 115);
            this.tbxStartAddr5.Name = "tbxStartAddr5";
            this.tbxStartAddr5.Size = new System.Drawing.Size(48, 21);
            this.tbxStartAddr5.TabIndex = 12;
            // 
            // tbxStartAddr1
            // 
            this.tbxStartAddr1.Location = new System.Drawing.Point(121, 36);
            this.tbxStartAddr1.Name = "tbxStartAddr1";
            this.tbxStartAddr1.Size = new System.Drawing.Size(48, 21);
            this.tbxStartAddr1.TabIndex = 11;
            // 
            // cbxMembank2
            // 
            this.cbxMembank2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMembank2.FormattingEnabled = true;
            this.cbxMembank2.Items.AddRange(new object[] {
            "RFU/标签信息区",
            "EPC/编码区",
            "TID/安全区",
            "User/用户区"});
            this.cbxMembank2.Location = new System.Drawing.Point(17, 56);
            this.cbxMembank2.Name = "cbxMembank2";
            this.cbxMembank2.Size = new System.Drawing.Size(107, 20);
            this.cbxMembank2.TabIndex = 10;
            // 
            // cbxMembank3
            // 
            this.cbxMembank3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMembank3.FormattingEnabled = true;
            this.cbxMembank3.Items.AddRange(new object[] {
            "RFU/标签信息区",
            "EPC/编码区",
            "TID/安全区",
            "User/用户区"});
            this.cbxMembank3.Location = new System.Drawing.Point(17, 76);
            this.cbxMembank3.Name = "cbxMembank3";
            this.cbxMembank3.Size = new System.Drawing.Size(107, 20);
            this.cbxMembank3.TabIndex = 9;
            // 
            // cbxMembank4
            // 
            this.cbxMembank4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMembank4.FormattingEnabled = true;
            this.cbxMembank4.Items.AddRange(new object[] {
            "RFU/标签信息区",
            "EPC/编码区",
            "TID/安全区",
            "User/用户区"});
            this.cbxMembank4.Location = new System.Drawing.Point(17, 96);
            this.cbxMembank4.Name = "cbxMembank4";
            this.cbxMembank4.Size = new System.Drawing.Size(107, 20);
            this.cbxMembank4.TabIndex = 8;
            // 
            // cbxMembank5
            // 
            this.cbxMembank5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMembank5.FormattingEnabled = true;
            this.cbxMembank5.Items.AddRange(new object[] {
            "RFU/标签信息区",
            "EPC/编码区",
            "TID/安全区",
            "User/用户区"});
            this.cbxMembank5.Location = new System.Drawing.Point(17, 116);
            this.cbxMembank5.Name = "cbxMembank5";
            this.cbxMembank5.Size = new System.Drawing.Size(107, 20);
            this.cbxMembank5.TabIndex = 7;
            // 
            // cbxMembank1
            // 
            this.cbxMembank1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMembank1.FormattingEnabled = true;
            this.cbxMembank1.Items.AddRange(new object[] {
            "RFU/标签信息区",
            "EPC/编码区",
            "TID/安全区",
            "User/用户区"});
            this.cbxMembank1.Location = new System.Drawing.Point(17, 36);
            this.cbxMembank1.Name = "cbxMembank1";
            this.cbxMembank1.Size = new System.Drawing.Size(107, 20);
            this.cbxMembank1.TabIndex = 6;
            // 
            // btnGetSelectRule
            // 
            this.btnGetSelectRule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGetSelectRule.Location = new System.Drawing.Point(589, 53);
            this.btnGetSelectRule.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGetSelectRule.Name = "btnGetSelectRule";
            this.btnGetSelectRule.Size = new System.Drawing.Size(75, 23);
            this.btnGetSelectRule.TabIndex = 4;
            this.btnGetSelectRule.Text = "获取(&G)";
            this.btnGetSelectRule.UseVisualStyleBackColor = true;
            this.btnGetSelectRule.Visible = false;
            this.btnGetSelectRule.Click += new System.EventHandler(this.btnGetSelectRule_Click);
            // 
            // btnSetSelectRule
            // 
            this.btnSetSelectRule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetSelectRule.Location = new System.Drawing.Point(589, 24);
            this.btnSetSelectRule.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSetSelectRule.Name = "btnSetSelectRule";
            this.btnSetSelectRule.Size = new System.Drawing.Size(75, 23);
            this.btnSetSelectRule.TabIndex = 5;
            this.btnSetSelectRule.Text = "设置(&S)";
            this.btnSetSelectRule.UseVisualStyleBackColor = true;
            this.btnSetSelectRule.Click += new System.EventHandler(this.btnSetSelectRule_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.rbnClose);
            this.groupBox3.Controls.Add(this.rbnOpen);
            this.groupBox3.Controls.Add(this.btnGetSwitch);
            this.groupBox3.Controls.Add(this.btnSetSwitch);
            this.groupBox3.Location = new System.Drawing.Point(3, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(673, 50);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "白名单功能开关";
            // 
            // rbnClose
            // 
            this.rbnClose.AutoSize = true;
            this.rbnClose.Location = new System.Drawing.Point(119, 20);
            this.rbnClose.Name = "rbnClose";
            this.rbnClose.Size = new System.Drawing.Size(47, 16);
            this.rbnClose.TabIndex = 13;
            this.rbnClose.TabStop = true;
            this.rbnClose.Text = "关闭";
            this.rbnClose.UseVisualStyleBackColor = true;
            this.rbnClose.CheckedChanged += new System.EventHandler(this.WhitelistSwitch_CheckedChanged);
            // 
            // rbnOpen
            // 
            this.rbnOpen.AutoSize = true;
            this.rbnOpen.Location = new System.Drawing.Point(36, 20);
            this.rbnOpen.Name = "rbnOpen";
            this.rbnOpen.Size = new System.Drawing.Size(47, 16);
            this.rbnOpen.TabIndex = 12;
            this.rbnOpen.TabStop = true;
            this.rbnOpen.Text = "开启";
            this.rbnOpen.UseVisualStyleBackColor = true;
            this.rbnOpen.CheckedChanged += new System.EventHandler(this.WhitelistSwitch_CheckedChanged);
            // 
            // btnGetSwitch
            // 
            this.btnGetSwitch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGetSwitch.Location = new System.Drawing.Point(508, 17);
            this.btnGetSwitch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGetSwitch.Name = "btnGetSwitch";
            this.btnGetSwitch.Size = new System.Drawing.Size(75, 23);
            this.btnGetSwitch.TabIndex = 10;
            this.btnGetSwitch.Text = "获取(&G)";
            this.btnGetSwitch.UseVisualStyleBackColor = true;
            this.btnGetSwitch.Click += new System.EventHandler(this.btnGetSwitch_Click);
            // 
            // btnSetSwitch
            // 
            this.btnSetSwitch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetSwitch.Location = new System.Drawing.Point(589, 17);
            this.btnSetSwitch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSetSwitch.Name = "btnSetSwitch";
            this.btnSetSwitch.Size = new System.Drawing.Size(75, 23);
            this.btnSetSwitch.TabIndex = 11;
            this.btnSetSwitch.Text = "设置(&S)";
            this.btnSetSwitch.UseVisualStyleBackColor = true;
            this.btnSetSwitch.Click += new System.EventHandler(this.btnSetSwitch_Click);
            // 
            // btnDeleteRule
            // 
            this.btnDeleteRule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteRule.Location = new System.Drawing.Point(508, 24);
            this.btnDeleteRule.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDeleteRule.Name = "btnDeleteRule";
            this.btnDeleteRule.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteRule.TabIndex = 29;
            this.btnDeleteRule.Text = "清除(&C)";
            this.btnDeleteRule.UseVisualStyleBackColor = true;
            this.btnDeleteRule.Click += new System.EventHandler(this.btnDeleteRule_Click);
            // 
            // btnDeleteCode
            // 
            this.btnDeleteCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteCode.Location = new System.Drawing.Point(508, 24);
            this.btnDeleteCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDeleteCode.Name = "btnDeleteCode";
            this.btnDeleteCode.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteCode.TabIndex = 30;
            this.btnDeleteCode.Text = "清除(&C)";
            this.btnDeleteCode.UseVisualStyleBackColor = true;
            this.btnDeleteCode.Click += new System.EventHandler(this.btnDeleteCode_Click);
            // 
            // btnDeleteSetting
            // 
            this.btnDeleteSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteSetting.Location = new System.Drawing.Point(508, 18);
            this.btnDeleteSetting.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDeleteSetting.Name = "btnDeleteSetting";
            this.btnDeleteSetting.Size = new System.Drawing.Size(156, 23);
            this.btnDeleteSetting.TabIndex = 4;
            this.btnDeleteSetting.Text = "清除(&C)";
            this.btnDeleteSetting.UseVisualStyleBackColor = true;
            this.btnDeleteSetting.Click += new System.EventHandler(this.btnDeleteSetting_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label5.Location = new System.Drawing.Point(34, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(263, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "配置的白名单列表和select/sort规则会全部清除";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.btnDeleteSetting);
            this.groupBox2.Location = new System.Drawing.Point(3, 309);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(673, 50);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "清除白名单";
            this.groupBox2.Visible = false;
            // 
            // WhitelistPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox4);
            this.Name = "WhitelistPanel";
            this.Size = new System.Drawing.Size(679, 460);
            this.Load += new System.EventHandler(this.WhitelistPanel_Load);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button btnGetWhitelist;
        private System.Windows.Forms.Button btnSetWhitelist;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnGetSelectRule;
        private System.Windows.Forms.Button btnSetSelectRule;
        private System.Windows.Forms.TextBox tbxMask2;
        private System.Windows.Forms.TextBox tbxMask3;
        private System.Windows.Forms.TextBox tbxMask4;
        private System.Windows.Forms.TextBox tbxMask5;
        private System.Windows.Forms.TextBox tbxMask1;
        private System.Windows.Forms.TextBox tbxStartAddr2;
        private System.Windows.Forms.TextBox tbxStartAddr3;
        private System.Windows.Forms.TextBox tbxStartAddr4;
        private System.Windows.Forms.TextBox tbxStartAddr5;
        private System.Windows.Forms.TextBox tbxStartAddr1;
        private System.Windows.Forms.ComboBox cbxMembank2;
        private System.Windows.Forms.ComboBox cbxMembank3;
        private System.Windows.Forms.ComboBox cbxMembank4;
        private System.Windows.Forms.ComboBox cbxMembank5;
        private System.Windows.Forms.ComboBox cbxMembank1;
        private System.Windows.Forms.CheckBox cbxEnable5;
        private System.Windows.Forms.CheckBox cbxEnable4;
        private System.Windows.Forms.CheckBox cbxEnable3;
        private System.Windows.Forms.CheckBox cbxEnable2;
        private System.Windows.Forms.CheckBox cbxEnable1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnGetSwitch;
        private System.Windows.Forms.Button btnSetSwitch;
        private System.Windows.Forms.RadioButton rbnClose;
        private System.Windows.Forms.RadioButton rbnOpen;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnDeleteRule;
        private System.Windows.Forms.Button btnDeleteCode;
        private System.Windows.Forms.Button btnDeleteSetting;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox2;
    }
}
