namespace ZRM100
{
    partial class MultiIsoRFPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbxISOLinkMode1 = new System.Windows.Forms.ComboBox();
            this.cbxISOLinkMode3 = new System.Windows.Forms.ComboBox();
            this.cbxISOLinkMode2 = new System.Windows.Forms.ComboBox();
            this.cbxISOLinkMode0 = new System.Windows.Forms.ComboBox();
            this.cbxISOLinkMode4 = new System.Windows.Forms.ComboBox();
            this.rdbISOLinkMode4 = new System.Windows.Forms.RadioButton();
            this.bttnISOSetLinkMode = new System.Windows.Forms.Button();
            this.bttnISOGetLinkMode = new System.Windows.Forms.Button();
            this.rdbISOLinkMode3 = new System.Windows.Forms.RadioButton();
            this.rdbISOLinkMode2 = new System.Windows.Forms.RadioButton();
            this.rdbISOLinkMode1 = new System.Windows.Forms.RadioButton();
            this.rdbISOLinkMode0 = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.bttnISOSetFre = new System.Windows.Forms.Button();
            this.bttnISOGetFre = new System.Windows.Forms.Button();
            this.cmbCountChannel = new System.Windows.Forms.ComboBox();
            this.lblCountChannel = new System.Windows.Forms.Label();
            this.lblStepChannelUnit = new System.Windows.Forms.Label();
            this.lblStartFreUnit = new System.Windows.Forms.Label();
            this.lblStepChannel = new System.Windows.Forms.Label();
            this.txbStepChannel = new System.Windows.Forms.TextBox();
            this.lblStartChannel = new System.Windows.Forms.Label();
            this.cmbStartChannel = new System.Windows.Forms.ComboBox();
            this.rdbUserDef = new System.Windows.Forms.RadioButton();
            this.rdbETSI = new System.Windows.Forms.RadioButton();
            this.rdbCHN2 = new System.Windows.Forms.RadioButton();
            this.rdbCHN1 = new System.Windows.Forms.RadioButton();
            this.rdbFCC = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(667, 234);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ISO参数";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.cbxISOLinkMode1);
            this.groupBox3.Controls.Add(this.cbxISOLinkMode3);
            this.groupBox3.Controls.Add(this.cbxISOLinkMode2);
            this.groupBox3.Controls.Add(this.cbxISOLinkMode0);
            this.groupBox3.Controls.Add(this.cbxISOLinkMode4);
            this.groupBox3.Controls.Add(this.rdbISOLinkMode4);
            this.groupBox3.Controls.Add(this.bttnISOSetLinkMode);
            this.groupBox3.Controls.Add(this.bttnISOGetLinkMode);
            this.groupBox3.Controls.Add(this.rdbISOLinkMode3);
            this.groupBox3.Controls.Add(this.rdbISOLinkMode2);
            this.groupBox3.Controls.Add(this.rdbISOLinkMode1);
            this.groupBox3.Controls.Add(this.rdbISOLinkMode0);
            this.groupBox3.Location = new System.Drawing.Point(6, 119);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(655, 109);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "链路模式";
            // 
            // cbxISOLinkMode1
            // 
            this.cbxISOLinkMode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxISOLinkMode1.FormattingEnabled = true;
            this.cbxISOLinkMode1.Items.AddRange(new object[] {
            "FM0",
            "Miller2",
            "Miller4",
            "Miller8"});
            this.cbxISOLinkMode1.Location = new System.Drawing.Point(400, 18);
            this.cbxISOLinkMode1.Name = "cbxISOLinkMode1";
            this.cbxISOLinkMode1.Size = new System.Drawing.Size(74, 20);
            this.cbxISOLinkMode1.TabIndex = 27;
            // 
            // cbxISOLinkMode3
            // 
            this.cbxISOLinkMode3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxISOLinkMode3.FormattingEnabled = true;
            this.cbxISOLinkMode3.Items.AddRange(new object[] {
            "FM0",
            "Miller2"});
            this.cbxISOLinkMode3.Location = new System.Drawing.Point(400, 46);
            this.cbxISOLinkMode3.Name = "cbxISOLinkMode3";
            this.cbxISOLinkMode3.Size = new System.Drawing.Size(74, 20);
            this.cbxISOLinkMode3.TabIndex = 26;
            // 
            // cbxISOLinkMode2
            // 
            this.cbxISOLinkMode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxISOLinkMode2.FormattingEnabled = true;
            this.cbxISOLinkMode2.Items.AddRange(new object[] {
            "FM0",
            "Miller2",
            "Miller4",
            "Miller8"});
            this.cbxISOLinkMode2.Location = new System.Drawing.Point(149, 46);
            this.cbxISOLinkMode2.Name = "cbxISOLinkMode2";
            this.cbxISOLinkMode2.Size = new System.Drawing.Size(74, 20);
            this.cbxISOLinkMode2.TabIndex = 25;
            // 
            // cbxISOLinkMode0
            // 
            this.cbxISOLinkMode0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxISOLinkMode0.FormattingEnabled = true;
            this.cbxISOLinkMode0.Items.AddRange(new object[] {
            "FM0",
            "Miller2",
            "Miller4",
            "Miller8"});
            this.cbxISOLinkMode0.Location = new System.Drawing.Point(149, 18);
            this.cbxISOLinkMode0.Name = "cbxISOLinkMode0";
            this.cbxISOLinkMode0.Size = new System.Drawing.Size(74, 20);
            this.cbxISOLinkMode0.TabIndex = 24;
            // 
            // cbxISOLinkMode4
            // 
            this.cbxISOLinkMode4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxISOLinkMode4.FormattingEnabled = true;
            this.cbxISOLinkMode4.Items.AddRange(new object[] {
            "FM0",
            "Miller2",
            "Miller4",
            "Miller8"});
            this.cbxISOLinkMode4.Location = new System.Drawing.Point(149, 75);
            this.cbxISOLinkMode4.Name = "cbxISOLinkMode4";
            this.cbxISOLinkMode4.Size = new System.Drawing.Size(74, 20);
            this.cbxISOLinkMode4.TabIndex = 23;
            // 
            // rdbISOLinkMode4
            // 
            this.rdbISOLinkMode4.AutoSize = true;
            this.rdbISOLinkMode4.Location = new System.Drawing.Point(20, 77);
            this.rdbISOLinkMode4.Name = "rdbISOLinkMode4";
            this.rdbISOLinkMode4.Size = new System.Drawing.Size(113, 16);
            this.rdbISOLinkMode4.TabIndex = 22;
            this.rdbISOLinkMode4.TabStop = true;
            this.rdbISOLinkMode4.Text = "模式4：160K 3Tc";
            this.rdbISOLinkMode4.UseVisualStyleBackColor = true;
            // 
            // bttnISOSetLinkMode
            // 
            this.bttnISOSetLinkMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bttnISOSetLinkMode.Location = new System.Drawing.Point(568, 44);
            this.bttnISOSetLinkMode.Name = "bttnISOSetLinkMode";
            this.bttnISOSetLinkMode.Size = new System.Drawing.Size(75, 23);
            this.bttnISOSetLinkMode.TabIndex = 5;
            this.bttnISOSetLinkMode.Text = "设置(&S)";
            this.bttnISOSetLinkMode.UseVisualStyleBackColor = true;
            this.bttnISOSetLinkMode.Click += new System.EventHandler(this.bttnISOSetLinkMode_Click);
            // 
            // bttnISOGetLinkMode
            // 
            this.bttnISOGetLinkMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bttnISOGetLinkMode.Location = new System.Drawing.Point(568, 14);
            this.bttnISOGetLinkMode.Name = "bttnISOGetLinkMode";
            this.bttnISOGetLinkMode.Size = new System.Drawing.Size(75, 23);
            this.bttnISOGetLinkMode.TabIndex = 4;
            this.bttnISOGetLinkMode.Text = "获取(&G)";
            this.bttnISOGetLinkMode.UseVisualStyleBackColor = true;
            this.bttnISOGetLinkMode.Click += new System.EventHandler(this.bttnISOGetLinkMode_Click);
            // 
            // rdbISOLinkMode3
            // 
            this.rdbISOLinkMode3.AutoSize = true;
            this.rdbISOLinkMode3.Location = new System.Drawing.Point(270, 48);
            this.rdbISOLinkMode3.Name = "rdbISOLinkMode3";
            this.rdbISOLinkMode3.Size = new System.Drawing.Size(107, 16);
            this.rdbISOLinkMode3.TabIndex = 3;
            this.rdbISOLinkMode3.TabStop = true;
            this.rdbISOLinkMode3.Text = "模式3：64K 3Tc";
            this.rdbISOLinkMode3.UseVisualStyleBackColor = true;
            // 
            // rdbISOLinkMode2
            // 
            this.rdbISOLinkMode2.AutoSize = true;
            this.rdbISOLinkMode2.Location = new System.Drawing.Point(20, 48);
            this.rdbISOLinkMode2.Name = "rdbISOLinkMode2";
            this.rdbISOLinkMode2.Size = new System.Drawing.Size(125, 16);
            this.rdbISOLinkMode2.TabIndex = 2;
            this.rdbISOLinkMode2.TabStop = true;
            this.rdbISOLinkMode2.Text = "模式2：320K 2.5Tc";
            this.rdbISOLinkMode2.UseVisualStyleBackColor = true;
            // 
            // rdbISOLinkMode1
            // 
            this.rdbISOLinkMode1.AutoSize = true;
            this.rdbISOLinkMode1.Location = new System.Drawing.Point(270, 20);
            this.rdbISOLinkMode1.Name = "rdbISOLinkMode1";
            this.rdbISOLinkMode1.Size = new System.Drawing.Size(125, 16);
            this.rdbISOLinkMode1.TabIndex = 1;
            this.rdbISOLinkMode1.TabStop = true;
            this.rdbISOLinkMode1.Text = "模式1：250K 2.5Tc";
            this.rdbISOLinkMode1.UseVisualStyleBackColor = true;
            // 
            // rdbISOLinkMode0
            // 
            this.rdbISOLinkMode0.AutoSize = true;
            this.rdbISOLinkMode0.Location = new System.Drawing.Point(20, 20);
            this.rdbISOLinkMode0.Name = "rdbISOLinkMode0";
            this.rdbISOLinkMode0.Size = new System.Drawing.Size(125, 16);
            this.rdbISOLinkMode0.TabIndex = 0;
            this.rdbISOLinkMode0.TabStop = true;
            this.rdbISOLinkMode0.Text = "模式0：160K 2.5Tc";
            this.rdbISOLinkMode0.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.bttnISOSetFre);
            this.groupBox2.Controls.Add(this.bttnISOGetFre);
            this.groupBox2.Controls.Add(this.cmbCountChannel);
            this.groupBox2.Controls.Add(this.lblCountChannel);
            this.groupBox2.Controls.Add(this.lblStepChannelUnit);
            this.groupBox2.Controls.Add(this.lblStartFreUnit);
            this.groupBox2.Controls.Add(this.lblStepChannel);
            this.groupBox2.Controls.Add(this.txbStepChannel);
            this.groupBox2.Controls.Add(this.lblStartChannel);
            this.groupBox2.Controls.Add(this.cmbStartChannel);
            this.groupBox2.Controls.Add(this.rdbUserDef);
            this.groupBox2.Controls.Add(this.rdbETSI);
            this.groupBox2.Controls.Add(this.rdbCHN2);
            this.groupBox2.Controls.Add(this.rdbCHN1);
            this.groupBox2.Controls.Add(this.rdbFCC);
            this.groupBox2.Location = new System.Drawing.Point(6, 26);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(655, 76);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "工作频率";
            // 
            // bttnISOSetFre
            // 
            this.bttnISOSetFre.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bttnISOSetFre.Location = new System.Drawing.Point(568, 47);
            this.bttnISOSetFre.Name = "bttnISOSetFre";
            this.bttnISOSetFre.Size = new System.Drawing.Size(75, 23);
            this.bttnISOSetFre.TabIndex = 22;
            this.bttnISOSetFre.Text = "设置(&S)";
            this.bttnISOSetFre.UseVisualStyleBackColor = true;
            this.bttnISOSetFre.Click += new System.EventHandler(this.bttnISOSetFre_Click);
            // 
            // bttnISOGetFre
            // 
            this.bttnISOGetFre.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bttnISOGetFre.Location = new System.Drawing.Point(568, 17);
            this.bttnISOGetFre.Name = "bttnISOGetFre";
            this.bttnISOGetFre.Size = new System.Drawing.Size(75, 23);
            this.bttnISOGetFre.TabIndex = 21;
            this.bttnISOGetFre.Text = "获取(&G)";
            this.bttnISOGetFre.UseVisualStyleBackColor = true;
            this.bttnISOGetFre.Click += new System.EventHandler(this.bttnISOGetFre_Click);
            // 
            // cmbCountChannel
            // 
            this.cmbCountChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCountChannel.FormattingEnabled = true;
            this.cmbCountChannel.Location = new System.Drawing.Point(449, 48);
            this.cmbCountChannel.Name = "cmbCountChannel";
            this.cmbCountChannel.Size = new System.Drawing.Size(74, 20);
            this.cmbCountChannel.TabIndex = 20;
            // 
            // lblCountChannel
            // 
            this.lblCountChannel.AutoSize = true;
            this.lblCountChannel.Location = new System.Drawing.Point(378, 51);
            this.lblCountChannel.Name = "lblCountChannel";
            this.lblCountChannel.Size = new System.Drawing.Size(65, 12);
            this.lblCountChannel.TabIndex = 19;
            this.lblCountChannel.Text = "信道个数：";
            // 
            // lblStepChannelUnit
            // 
            this.lblStepChannelUnit.AutoSize = true;
            this.lblStepChannelUnit.Location = new System.Drawing.Point(344, 51);
            this.lblStepChannelUnit.Name = "lblStepChannelUnit";
            this.lblStepChannelUnit.Size = new System.Drawing.Size(23, 12);
            this.lblStepChannelUnit.TabIndex = 18;
            this.lblStepChannelUnit.Text = "KHz";
            this.lblStepChannelUnit.Visible = false;
            // 
            // lblStartFreUnit
            // 
            this.lblStartFreUnit.AutoSize = true;
            this.lblStartFreUnit.Location = new System.Drawing.Point(167, 51);
            this.lblStartFreUnit.Name = "lblStartFreUnit";
            this.lblStartFreUnit.Size = new System.Drawing.Size(23, 12);
            this.lblStartFreUnit.TabIndex = 15;
            this.lblStartFreUnit.Text = "MHz";
            // 
            // lblStepChannel
            // 
            this.lblStepChannel.AutoSize = true;
            this.lblStepChannel.Location = new System.Drawing.Point(199, 51);
            this.lblStepChannel.Name = "lblStepChannel";
            this.lblStepChannel.Size = new System.Drawing.Size(65, 12);
            this.lblStepChannel.TabIndex = 16;
            this.lblStepChannel.Text = "信道间隔：";
            this.lblStepChannel.Visible = false;
            // 
            // txbStepChannel
            // 
            this.txbStepChannel.BackColor = System.Drawing.SystemColors.Window;
            this.txbStepChannel.Location = new System.Drawing.Point(270, 48);
            this.txbStepChannel.Name = "txbStepChannel";
            this.txbStepChannel.Size = new System.Drawing.Size(70, 21);
            this.txbStepChannel.TabIndex = 17;
            this.txbStepChannel.Visible = false;
            // 
            // lblStartChannel
            // 
            this.lblStartChannel.AutoSize = true;
            this.lblStartChannel.Location = new System.Drawing.Point(18, 51);
            this.lblStartChannel.Name = "lblStartChannel";
            this.lblStartChannel.Size = new System.Drawing.Size(65, 12);
            this.lblStartChannel.TabIndex = 13;
            this.lblStartChannel.Text = "起始频率：";
            // 
            // cmbStartChannel
            // 
            this.cmbStartChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStartChannel.FormattingEnabled = true;
            this.cmbStartChannel.Location = new System.Drawing.Point(89, 48);
            this.cmbStartChannel.Name = "cmbStartChannel";
            this.cmbStartChannel.Size = new System.Drawing.Size(74, 20);
            this.cmbStartChannel.TabIndex = 14;
            // 
            // rdbUserDef
            // 
            this.rdbUserDef.AutoSize = true;
            this.rdbUserDef.Location = new System.Drawing.Point(434, 20);
            this.rdbUserDef.Name = "rdbUserDef";
            this.rdbUserDef.Size = new System.Drawing.Size(83, 16);
            this.rdbUserDef.TabIndex = 4;
            this.rdbUserDef.TabStop = true;
            this.rdbUserDef.Text = "自定义频点";
            this.rdbUserDef.UseVisualStyleBackColor = true;
            this.rdbUserDef.CheckedChanged += new System.EventHandler(this.rdbISOFreq_CheckedChanged);
            // 
            // rdbETSI
            // 
            this.rdbETSI.AutoSize = true;
            this.rdbETSI.Location = new System.Drawing.Point(332, 20);
            this.rdbETSI.Name = "rdbETSI";
            this.rdbETSI.Size = new System.Drawing.Size(47, 16);
            this.rdbETSI.TabIndex = 3;
            this.rdbETSI.TabStop = true;
            this.rdbETSI.Text = "ETSI";
            this.rdbETSI.UseVisualStyleBackColor = true;
            this.rdbETSI.CheckedChanged += new System.EventHandler(this.rdbISOFreq_CheckedChanged);
            // 
            // rdbCHN2
            // 
            this.rdbCHN2.AutoSize = true;
            this.rdbCHN2.Location = new System.Drawing.Point(224, 21);
            this.rdbCHN2.Name = "rdbCHN2";
            this.rdbCHN2.Size = new System.Drawing.Size(53, 16);
            this.rdbCHN2.TabIndex = 2;
            this.rdbCHN2.TabStop = true;
            this.rdbCHN2.Text = "CHN-2";
            this.rdbCHN2.UseVisualStyleBackColor = true;
            this.rdbCHN2.CheckedChanged += new System.EventHandler(this.rdbISOFreq_CheckedChanged);
            // 
            // rdbCHN1
            // 
            this.rdbCHN1.AutoSize = true;
            this.rdbCHN1.Location = new System.Drawing.Point(116, 21);
            this.rdbCHN1.Name = "rdbCHN1";
            this.rdbCHN1.Size = new System.Drawing.Size(53, 16);
            this.rdbCHN1.TabIndex = 1;
            this.rdbCHN1.TabStop = true;
            this.rdbCHN1.Text = "CHN-1";
            this.rdbCHN1.UseVisualStyleBackColor = true;
            this.rdbCHN1.CheckedChanged += new System.EventHandler(this.rdbISOFreq_CheckedChanged);
            // 
            // rdbFCC
            // 
            this.rdbFCC.AutoSize = true;
            this.rdbFCC.Location = new System.Drawing.Point(20, 21);
            this.rdbFCC.Name = "rdbFCC";
            this.rdbFCC.Size = new System.Drawing.Size(41, 16);
            this.rdbFCC.TabIndex = 0;
            this.rdbFCC.TabStop = true;
            this.rdbFCC.Text = "FCC";
            this.rdbFCC.UseVisualStyleBackColor = true;
            this.rdbFCC.CheckedChanged += new System.EventHandler(this.rdbISOFreq_CheckedChanged);
            // 
            // MultiIsoRFPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "MultiIsoRFPanel";
            this.Size = new System.Drawing.Size(673, 240);
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rdbFCC;
        private System.Windows.Forms.RadioButton rdbETSI;
        private System.Windows.Forms.RadioButton rdbCHN2;
        private System.Windows.Forms.RadioButton rdbCHN1;
        private System.Windows.Forms.RadioButton rdbUserDef;
        private System.Windows.Forms.ComboBox cmbCountChannel;
        private System.Windows.Forms.Label lblCountChannel;
        private System.Windows.Forms.Label lblStepChannelUnit;
        private System.Windows.Forms.Label lblStartFreUnit;
        private System.Windows.Forms.Label lblStepChannel;
        private System.Windows.Forms.TextBox txbStepChannel;
        private System.Windows.Forms.Label lblStartChannel;
        private System.Windows.Forms.ComboBox cmbStartChannel;
        private System.Windows.Forms.Button bttnISOSetFre;
        private System.Windows.Forms.Button bttnISOGetFre;
        private System.Windows.Forms.Button bttnISOSetLinkMode;
        private System.Windows.Forms.Button bttnISOGetLinkMode;
        private System.Windows.Forms.RadioButton rdbISOLinkMode3;
        private System.Windows.Forms.RadioButton rdbISOLinkMode2;
        private System.Windows.Forms.RadioButton rdbISOLinkMode1;
        private System.Windows.Forms.RadioButton rdbISOLinkMode0;
        private System.Windows.Forms.ComboBox cbxISOLinkMode4;
        private System.Windows.Forms.RadioButton rdbISOLinkMode4;
        private System.Windows.Forms.ComboBox cbxISOLinkMode1;
        private System.Windows.Forms.ComboBox cbxISOLinkMode3;
        private System.Windows.Forms.ComboBox cbxISOLinkMode2;
        private System.Windows.Forms.ComboBox cbxISOLinkMode0;
    }
}
