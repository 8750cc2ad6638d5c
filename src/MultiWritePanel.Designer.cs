namespace ZRM100 {
    partial class MultiWritePanel {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.btnSave = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.lsvTags = new System.Windows.Forms.ListView();
            this.colNum = new System.Windows.Forms.ColumnHeader();
            this.colPC = new System.Windows.Forms.ColumnHeader();
            this.colCRC = new System.Windows.Forms.ColumnHeader();
            this.colCode = new System.Windows.Forms.ColumnHeader();
            this.colDataLen = new System.Windows.Forms.ColumnHeader();
            this.colData = new System.Windows.Forms.ColumnHeader();
            this.colAnt = new System.Windows.Forms.ColumnHeader();
            this.colCount = new System.Windows.Forms.ColumnHeader();
            this.btnClear = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gbxISOWrite = new System.Windows.Forms.GroupBox();
            this.txbISOPwd = new System.Windows.Forms.TextBox();
            this.label100 = new System.Windows.Forms.Label();
            this.btnISOWrite = new System.Windows.Forms.Button();
            this.txbISOData = new System.Windows.Forms.TextBox();
            this.txbISOWordPtr = new System.Windows.Forms.TextBox();
            this.rdbISOUser = new System.Windows.Forms.RadioButton();
            this.rdbISOTid = new System.Windows.Forms.RadioButton();
            this.rdbISOUii = new System.Windows.Forms.RadioButton();
            this.rdbISORsv = new System.Windows.Forms.RadioButton();
            this.label98 = new System.Windows.Forms.Label();
            this.label103 = new System.Windows.Forms.Label();
            this.gbxGB_GJBWrite = new System.Windows.Forms.GroupBox();
            this.txtGBWriteData = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbGBUser = new System.Windows.Forms.ComboBox();
            this.rdbGBUser = new System.Windows.Forms.RadioButton();
            this.rdbGBSecurity = new System.Windows.Forms.RadioButton();
            this.rdbGBCode = new System.Windows.Forms.RadioButton();
            this.rdbGBInfo = new System.Windows.Forms.RadioButton();
            this.txtGBLesense = new System.Windows.Forms.TextBox();
            this.txtGBEraseLen = new System.Windows.Forms.TextBox();
            this.txtGBStartAdd = new System.Windows.Forms.TextBox();
            this.btnGBWrite = new System.Windows.Forms.Button();
            this.btnGBErase = new System.Windows.Forms.Button();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.cbxProtoSelect = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.sfd = new System.Windows.Forms.SaveFileDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbTags = new System.Windows.Forms.ComboBox();
            this.cbxSelectTag = new System.Windows.Forms.CheckBox();
            this.lblSelectedTag = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.gbxISOWrite.SuspendLayout();
            this.gbxGB_GJBWrite.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(642, 217);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 46;
            this.btnSave.Text = "导出数据";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(6, 222);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(365, 12);
            this.label3.TabIndex = 43;
            this.label3.Text = "注意：所有口令和数据都是十六进制格式，地址和长度是十进制格式";
            // 
            // lsvTags
            // 
            this.lsvTags.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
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
            this.lsvTags.Location = new System.Drawing.Point(2, 251);
            this.lsvTags.Name = "lsvTags";
            this.lsvTags.Size = new System.Drawing.Size(793, 157);
            this.lsvTags.TabIndex = 45;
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
            this.colCode.Text = "UII";
            this.colCode.Width = 220;
            // 
            // colDataLen
            // 
            this.colDataLen.Text = "数据长度";
            // 
            // colData
            // 
            this.colData.Text = "数据";
            this.colData.Width = 205;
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
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(726, 217);
            this.btnClear.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(63, 22);
            this.btnClear.TabIndex = 44;
            this.btnClear.Text = "清除数据";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.gbxISOWrite);
            this.groupBox1.Controls.Add(this.gbxGB_GJBWrite);
            this.groupBox1.Controls.Add(this.cbxProtoSelect);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Location = new System.Drawing.Point(4, 72);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(792, 135);
            this.groupBox1.TabIndex = 47;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "写入标签";
            // 
            // gbxISOWrite
            // 
            this.gbxISOWrite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxISOWrite.Controls.Add(this.txbISOPwd);
            this.gbxISOWrite.Controls.Add(this.label100);
            this.gbxISOWrite.Controls.Add(this.btnISOWrite);
            this.gbxISOWrite.Controls.Add(this.txbISOData);
            this.gbxISOWrite.Controls.Add(this.txbISOWordPtr);
            this.gbxISOWrite.Controls.Add(this.rdbISOUser);
            this.gbxISOWrite.Controls.Add(this.rdbISOTid);
            this.gbxISOWrite.Controls.Add(this.rdbISOUii);
            this.gbxISOWrite.Controls.Add(this.rdbISORsv);
            this.gbxISOWrite.Controls.Add(this.label98);
            this.gbxISOWrite.Controls.Add(this.label103);
            this.gbxISOWrite.Location = new System.Drawing.Point(6, 45);
            this.gbxISOWrite.Name = "gbxISOWrite";
            this.gbxISOWrite.Size = new System.Drawing.Size(779, 82);
            this.gbxISOWrite.TabIndex = 3;
            this.gbxISOWrite.TabStop = false;
            this.gbxISOWrite.Visible = false;
            // 
            // txbISOPwd
            // 
            this.txbISOPwd.Location = new System.Drawing.Point(613, 18);
            this.txbISOPwd.MaxLength = 11;
            this.txbISOPwd.Name = "txbISOPwd";
            this.txbISOPwd.Size = new System.Drawing.Size(72, 21);
            this.txbISOPwd.TabIndex = 15;
            this.txbISOPwd.Text = "00 00 00 00";
            this.txbISOPwd.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.txbISOPwd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLesense_KeyDown);
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Location = new System.Drawing.Point(510, 22);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(95, 12);
            this.label100.TabIndex = 14;
            this.label100.Text = "访问密码(HEX)：";
            // 
            // btnISOWrite
            // 
            this.btnISOWrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnISOWrite.Location = new System.Drawing.Point(708, 50);
            this.btnISOWrite.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnISOWrite.Name = "btnISOWrite";
            this.btnISOWrite.Size = new System.Drawing.Size(63, 24);
            this.btnISOWrite.TabIndex = 13;
            this.btnISOWrite.Text = "写标签";
            this.btnISOWrite.UseVisualStyleBackColor = true;
            this.btnISOWrite.Click += new System.EventHandler(this.btnISOWrite_Click);
            // 
            // txbISOData
            // 
            this.txbISOData.Location = new System.Drawing.Point(85, 52);
            this.txbISOData.Name = "txbISOData";
            this.txbISOData.Size = new System.Drawing.Size(602, 21);
            this.txbISOData.TabIndex = 11;
            this.txbISOData.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.txbISOData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLesense_KeyDown);
            // 
            // txbISOWordPtr
            // 
            this.txbISOWordPtr.Location = new System.Drawing.Point(379, 18);
            this.txbISOWordPtr.MaxLength = 4;
            this.txbISOWordPtr.Name = "txbISOWordPtr";
            this.txbISOWordPtr.Size = new System.Drawing.Size(37, 21);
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
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Location = new System.Drawing.Point(14, 55);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(65, 12);
            this.label98.TabIndex = 10;
            this.label98.Text = "写入数据：";
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(270, 22);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(101, 12);
            this.label103.TabIndex = 6;
            this.label103.Text = "起始地址(WORD)：";
            // 
            // gbxGB_GJBWrite
            // 
            this.gbxGB_GJBWrite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxGB_GJBWrite.Controls.Add(this.txtGBWriteData);
            this.gbxGB_GJBWrite.Controls.Add(this.label2);
            this.gbxGB_GJBWrite.Controls.Add(this.cmbGBUser);
            this.gbxGB_GJBWrite.Controls.Add(this.rdbGBUser);
            this.gbxGB_GJBWrite.Controls.Add(this.rdbGBSecurity);
            this.gbxGB_GJBWrite.Controls.Add(this.rdbGBCode);
            this.gbxGB_GJBWrite.Controls.Add(this.rdbGBInfo);
            this.gbxGB_GJBWrite.Controls.Add(this.txtGBLesense);
            this.gbxGB_GJBWrite.Controls.Add(this.txtGBEraseLen);
            this.gbxGB_GJBWrite.Controls.Add(this.txtGBStartAdd);
            this.gbxGB_GJBWrite.Controls.Add(this.btnGBWrite);
            this.gbxGB_GJBWrite.Controls.Add(this.btnGBErase);
            this.gbxGB_GJBWrite.Controls.Add(this.label45);
            this.gbxGB_GJBWrite.Controls.Add(this.label46);
            this.gbxGB_GJBWrite.Controls.Add(this.label48);
            this.gbxGB_GJBWrite.Location = new System.Drawing.Point(37, 43);
            this.gbxGB_GJBWrite.Name = "gbxGB_GJBWrite";
            this.gbxGB_GJBWrite.Size = new System.Drawing.Size(779, 82);
            this.gbxGB_GJBWrite.TabIndex = 4;
            this.gbxGB_GJBWrite.TabStop = false;
            this.gbxGB_GJBWrite.Visible = false;
            // 
            // txtGBWriteData
            // 
            this.txtGBWriteData.Location = new System.Drawing.Point(84, 53);
            this.txtGBWriteData.Name = "txtGBWriteData";
            this.txtGBWriteData.Size = new System.Drawing.Size(428, 21);
            this.txtGBWriteData.TabIndex = 10;
            this.txtGBWriteData.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.txtGBWriteData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLesense_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = "写入数据：";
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
            // txtGBLesense
            // 
            this.txtGBLesense.Location = new System.Drawing.Point(625, 53);
            this.txtGBLesense.MaxLength = 11;
            this.txtGBLesense.Name = "txtGBLesense";
            this.txtGBLesense.Size = new System.Drawing.Size(78, 21);
            this.txtGBLesense.TabIndex = 12;
            this.txtGBLesense.Text = "00 00 00 00";
            this.txtGBLesense.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.txtGBLesense.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLesense_KeyDown);
            // 
            // txtGBEraseLen
            // 
            this.txtGBEraseLen.Location = new System.Drawing.Point(624, 19);
            this.txtGBEraseLen.Name = "txtGBEraseLen";
            this.txtGBEraseLen.Size = new System.Drawing.Size(46, 21);
            this.txtGBEraseLen.TabIndex = 8;
            this.txtGBEraseLen.Text = "2";
            // 
            // txtGBStartAdd
            // 
            this.txtGBStartAdd.Location = new System.Drawing.Point(431, 19);
            this.txtGBStartAdd.MaxLength = 4;
            this.txtGBStartAdd.Name = "txtGBStartAdd";
            this.txtGBStartAdd.Size = new System.Drawing.Size(48, 21);
            this.txtGBStartAdd.TabIndex = 6;
            this.txtGBStartAdd.Text = "0";
            // 
            // btnGBWrite
            // 
            this.btnGBWrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGBWrite.Location = new System.Drawing.Point(709, 48);
            this.btnGBWrite.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGBWrite.Name = "btnGBWrite";
            this.btnGBWrite.Size = new System.Drawing.Size(63, 28);
            this.btnGBWrite.TabIndex = 15;
            this.btnGBWrite.Text = "写标签";
            this.btnGBWrite.UseVisualStyleBackColor = true;
            this.btnGBWrite.Click += new System.EventHandler(this.btnGBWrite_Click);
            // 
            // btnGBErase
            // 
            this.btnGBErase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGBErase.Location = new System.Drawing.Point(709, 14);
            this.btnGBErase.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGBErase.Name = "btnGBErase";
            this.btnGBErase.Size = new System.Drawing.Size(63, 28);
            this.btnGBErase.TabIndex = 14;
            this.btnGBErase.Text = "擦除标签";
            this.btnGBErase.UseVisualStyleBackColor = true;
            this.btnGBErase.Click += new System.EventHandler(this.btnGBErase_Click);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(525, 56);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(95, 12);
            this.label45.TabIndex = 11;
            this.label45.Text = "擦写口令(HEX)：";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(517, 22);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(101, 12);
            this.label46.TabIndex = 7;
            this.label46.Text = "擦除长度(WORD)：";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(324, 22);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(101, 12);
            this.label48.TabIndex = 5;
            this.label48.Text = "起始地址(WORD)：";
            // 
            // cbxProtoSelect
            // 
            this.cbxProtoSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxProtoSelect.FormattingEnabled = true;
            this.cbxProtoSelect.Location = new System.Drawing.Point(114, 17);
            this.cbxProtoSelect.Name = "cbxProtoSelect";
            this.cbxProtoSelect.Size = new System.Drawing.Size(121, 20);
            this.cbxProtoSelect.TabIndex = 6;
            this.cbxProtoSelect.SelectedIndexChanged += new System.EventHandler(this.cbxProtoSelect_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "操作协议类型：";
            // 
            // sfd
            // 
            this.sfd.Filter = "*.txt|*.txt|*.*|*.*";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "标签列表：";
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
            // lblSelectedTag
            // 
            this.lblSelectedTag.AutoSize = true;
            this.lblSelectedTag.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblSelectedTag.Location = new System.Drawing.Point(416, 21);
            this.lblSelectedTag.Name = "lblSelectedTag";
            this.lblSelectedTag.Size = new System.Drawing.Size(335, 12);
            this.lblSelectedTag.TabIndex = 5;
            this.lblSelectedTag.Text = "提示：单标签写入需要勾选目标标签, 批量标签写入无需选择.";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.lblSelectedTag);
            this.groupBox3.Controls.Add(this.cbxSelectTag);
            this.groupBox3.Controls.Add(this.cmbTags);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Location = new System.Drawing.Point(4, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(792, 49);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "选定标签操作";
            // 
            // MultiWritePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lsvTags);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Name = "MultiWritePanel";
            this.Size = new System.Drawing.Size(799, 411);
            this.Load += new System.EventHandler(this.MultiWritePanel_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbxISOWrite.ResumeLayout(false);
            this.gbxISOWrite.PerformLayout();
            this.gbxGB_GJBWrite.ResumeLayout(false);
            this.gbxGB_GJBWrite.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ListView lsvTags;
        private System.Windows.Forms.ColumnHeader colNum;
        private System.Windows.Forms.ColumnHeader colPC;
        private System.Windows.Forms.ColumnHeader colCRC;
        private System.Windows.Forms.ColumnHeader colCode;
        private System.Windows.Forms.ColumnHeader colDataLen;
        private System.Windows.Forms.ColumnHeader colData;
        private System.Windows.Forms.ColumnHeader colAnt;
        private System.Windows.Forms.ColumnHeader colCount;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox gbxISOWrite;
        private System.Windows.Forms.Button btnISOWrite;
        private System.Windows.Forms.TextBox txbISOData;
        private System.Windows.Forms.TextBox txbISOWordPtr;
        private System.Windows.Forms.RadioButton rdbISOUser;
        private System.Windows.Forms.RadioButton rdbISOTid;
        private System.Windows.Forms.RadioButton rdbISOUii;
        private System.Windows.Forms.RadioButton rdbISORsv;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.GroupBox gbxGB_GJBWrite;
        private System.Windows.Forms.TextBox txtGBWriteData;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbGBUser;
        private System.Windows.Forms.RadioButton rdbGBUser;
        private System.Windows.Forms.RadioButton rdbGBSecurity;
        private System.Windows.Forms.RadioButton rdbGBCode;
        private System.Windows.Forms.RadioButton rdbGBInfo;
        private System.Windows.Forms.TextBox txtGBLesense;
        private System.Windows.Forms.TextBox txtGBEraseLen;
        private System.Windows.Forms.TextBox txtGBStartAdd;
        private System.Windows.Forms.Button btnGBWrite;
        private System.Windows.Forms.Button btnGBErase;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.ComboBox cbxProtoSelect;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txbISOPwd;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.SaveFileDialog sfd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbTags;
        private System.Windows.Forms.CheckBox cbxSelectTag;
        private System.Windows.Forms.Label lblSelectedTag;
        private System.Windows.Forms.GroupBox groupBox3;

    }
}
