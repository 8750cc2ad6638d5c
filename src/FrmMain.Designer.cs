namespace ZRM100
{
    partial class FrmMain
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
            this.grbConnect = new System.Windows.Forms.GroupBox();
            this.rdbCom = new System.Windows.Forms.RadioButton();
            this.rdbNet = new System.Windows.Forms.RadioButton();
            this.lblComPort = new System.Windows.Forms.Label();
            this.cmbComPort = new System.Windows.Forms.ComboBox();
            this.lblComBaud = new System.Windows.Forms.Label();
            this.cmbComBaud = new System.Windows.Forms.ComboBox();
            this.lblNetIPAddr = new System.Windows.Forms.Label();
            this.txbNetIPAddr = new System.Windows.Forms.TextBox();
            this.lblNetPort = new System.Windows.Forms.Label();
            this.txbNetPort = new System.Windows.Forms.TextBox();
            this.btnOpen = new System.Windows.Forms.Button();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabInventory = new System.Windows.Forms.TabPage();
            this.inventoryPanel = new ZRM100.InventoryPanel();
            this.tabRead = new System.Windows.Forms.TabPage();
            this.multiReadPanel = new ZRM100.MultiReadPanel();
            this.tabWrite = new System.Windows.Forms.TabPage();
            this.multiWritePanel = new ZRM100.MultiWritePanel();
            this.tabKill = new System.Windows.Forms.TabPage();
            this.multiKillPanel = new ZRM100.MultiKillPanel();
            this.tabWhitelist = new System.Windows.Forms.TabPage();
            this.whitelistPanel = new ZRM100.WhitelistPanel();
            this.tabIsoRF = new System.Windows.Forms.TabPage();
            this.multiIsoRFPanel = new ZRM100.MultiIsoRFPanel();
            this.tabGbRF = new System.Windows.Forms.TabPage();
            this.multiGbRFPanel = new ZRM100.MultiGbRFPanel();
            this.tabGjbRF = new System.Windows.Forms.TabPage();
            this.multiGjbRFPanel = new ZRM100.MultiGjbRFPanel();
            this.tabSetting = new System.Windows.Forms.TabPage();
            this.settingPanel = new ZRM100.SettingPanel();
            this.txbLog = new System.Windows.Forms.TextBox();
            this.grbConnect.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbConnect
            // 
            this.grbConnect.Controls.Add(this.rdbCom);
            this.grbConnect.Controls.Add(this.rdbNet);
            this.grbConnect.Controls.Add(this.lblComPort);
            this.grbConnect.Controls.Add(this.cmbComPort);
            this.grbConnect.Controls.Add(this.lblComBaud);
            this.grbConnect.Controls.Add(this.cmbComBaud);
            this.grbConnect.Controls.Add(this.lblNetIPAddr);
            this.grbConnect.Controls.Add(this.txbNetIPAddr);
            this.grbConnect.Controls.Add(this.lblNetPort);
            this.grbConnect.Controls.Add(this.txbNetPort);
            this.grbConnect.Dock = System.Windows.Forms.DockStyle.Top;
            this.grbConnect.Name = "grbConnect";
            this.grbConnect.Size = new System.Drawing.Size(900, 72);
            this.grbConnect.TabIndex = 0;
            this.grbConnect.TabStop = false;
            this.grbConnect.Text = "连接读写器";
            // 
            // rdbCom
            // 
            this.rdbCom.AutoSize = true;
            this.rdbCom.Checked = true;
            this.rdbCom.Location = new System.Drawing.Point(12, 20);
            this.rdbCom.Name = "rdbCom";
            this.rdbCom.Size = new System.Drawing.Size(47, 16);
            this.rdbCom.TabIndex = 0;
            this.rdbCom.TabStop = true;
            this.rdbCom.Text = "串口";
            this.rdbCom.CheckedChanged += new System.EventHandler(this.rdbLink_CheckedChanged);
            // 
            // rdbNet
            // 
            this.rdbNet.AutoSize = true;
            this.rdbNet.Location = new System.Drawing.Point(12, 44);
            this.rdbNet.Name = "rdbNet";
            this.rdbNet.Size = new System.Drawing.Size(47, 16);
            this.rdbNet.TabIndex = 1;
            this.rdbNet.Text = "网口";
            this.rdbNet.CheckedChanged += new System.EventHandler(this.rdbLink_CheckedChanged);
            // 
            // lblComPort
            // 
            this.lblComPort.AutoSize = true;
            this.lblComPort.Location = new System.Drawing.Point(80, 22);
            this.lblComPort.Name = "lblComPort";
            this.lblComPort.Size = new System.Drawing.Size(41, 12);
            this.lblComPort.Text = "串口：";
            // 
            // cmbComPort
            // 
            this.cmbComPort.Location = new System.Drawing.Point(130, 18);
            this.cmbComPort.Name = "cmbComPort";
            this.cmbComPort.Size = new System.Drawing.Size(120, 20);
            this.cmbComPort.TabIndex = 2;
            // 
            // lblComBaud
            // 
            this.lblComBaud.AutoSize = true;
            this.lblComBaud.Location = new System.Drawing.Point(270, 22);
            this.lblComBaud.Name = "lblComBaud";
            this.lblComBaud.Size = new System.Drawing.Size(53, 12);
            this.lblComBaud.Text = "波特率：";
            // 
            // cmbComBaud
            // 
            this.cmbComBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbComBaud.Items.AddRange(new object[] {
            "115200",
            "230400",
            "380400",
            "460800"});
            this.cmbComBaud.Location = new System.Drawing.Point(330, 18);
            this.cmbComBaud.Name = "cmbComBaud";
            this.cmbComBaud.Size = new System.Drawing.Size(90, 20);
            this.cmbComBaud.TabIndex = 3;
            // 
            // lblNetIPAddr
            // 
            this.lblNetIPAddr.AutoSize = true;
            this.lblNetIPAddr.Location = new System.Drawing.Point(80, 47);
            this.lblNetIPAddr.Name = "lblNetIPAddr";
            this.lblNetIPAddr.Size = new System.Drawing.Size(53, 12);
            this.lblNetIPAddr.Text = "IP地址：";
            // 
            // txbNetIPAddr
            // 
            this.txbNetIPAddr.Enabled = false;
            this.txbNetIPAddr.Location = new System.Drawing.Point(130, 43);
            this.txbNetIPAddr.Name = "txbNetIPAddr";
            this.txbNetIPAddr.Size = new System.Drawing.Size(120, 21);
            this.txbNetIPAddr.TabIndex = 4;
            // 
            // lblNetPort
            // 
            this.lblNetPort.AutoSize = true;
            this.lblNetPort.Location = new System.Drawing.Point(270, 47);
            this.lblNetPort.Name = "lblNetPort";
            this.lblNetPort.Size = new System.Drawing.Size(41, 12);
            this.lblNetPort.Text = "端口：";
            // 
            // txbNetPort
            // 
            this.txbNetPort.Enabled = false;
            this.txbNetPort.Location = new System.Drawing.Point(330, 43);
            this.txbNetPort.Name = "txbNetPort";
            this.txbNetPort.Size = new System.Drawing.Size(90, 21);
            this.txbNetPort.TabIndex = 5;
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(450, 28);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(75, 23);
            this.btnOpen.TabIndex = 1;
            this.btnOpen.Text = "打开";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabInventory);
            this.tabMain.Controls.Add(this.tabRead);
            this.tabMain.Controls.Add(this.tabWrite);
            this.tabMain.Controls.Add(this.tabKill);
            this.tabMain.Controls.Add(this.tabWhitelist);
            this.tabMain.Controls.Add(this.tabIsoRF);
            this.tabMain.Controls.Add(this.tabGbRF);
            this.tabMain.Controls.Add(this.tabGjbRF);
            this.tabMain.Controls.Add(this.tabSetting);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(900, 528);
            this.tabMain.TabIndex = 2;
            // 
            // tabInventory
            // 
            this.tabInventory.Controls.Add(this.inventoryPanel);
            this.tabInventory.Name = "tabInventory";
            this.tabInventory.TabIndex = 0;
            this.tabInventory.Text = "盘点";
            this.tabInventory.UseVisualStyleBackColor = true;
            // 
            // inventoryPanel
            // 
            this.inventoryPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inventoryPanel.Name = "inventoryPanel";
            this.inventoryPanel.TabIndex = 0;
            // 
            // tabRead
            // 
            this.tabRead.Controls.Add(this.multiReadPanel);
            this.tabRead.Name = "tabRead";
            this.tabRead.TabIndex = 1;
            this.tabRead.Text = "读标签";
            this.tabRead.UseVisualStyleBackColor = true;
            // 
            // multiReadPanel
            // 
            this.multiReadPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiReadPanel.Name = "multiReadPanel";
            this.multiReadPanel.TabIndex = 0;
            // 
            // tabWrite
            // 
            this.tabWrite.Controls.Add(this.multiWritePanel);
            this.tabWrite.Name = "tabWrite";
            this.tabWrite.TabIndex = 2;
            this.tabWrite.Text = "写标签";
            this.tabWrite.UseVisualStyleBackColor = true;
            // 
            // multiWritePanel
            // 
            this.multiWritePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiWritePanel.Name = "multiWritePanel";
            this.multiWritePanel.TabIndex = 0;
            // 
            // tabKill
            // 
            this.tabKill.Controls.Add(this.multiKillPanel);
            this.tabKill.Name = "tabKill";
            this.tabKill.TabIndex = 3;
            this.tabKill.Text = "灭活";
            this.tabKill.UseVisualStyleBackColor = true;
            // 
            // multiKillPanel
            // 
            this.multiKillPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiKillPanel.Name = "multiKillPanel";
            this.multiKillPanel.TabIndex = 0;
            // 
            // tabWhitelist
            // 
            this.tabWhitelist.Controls.Add(this.whitelistPanel);
            this.tabWhitelist.Name = "tabWhitelist";
            this.tabWhitelist.TabIndex = 4;
            this.tabWhitelist.Text = "白名单";
            this.tabWhitelist.UseVisualStyleBackColor = true;
            // 
            // whitelistPanel
            // 
            this.whitelistPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.whitelistPanel.Name = "whitelistPanel";
            this.whitelistPanel.TabIndex = 0;
            // 
            // tabIsoRF
            // 
            this.tabIsoRF.Controls.Add(this.multiIsoRFPanel);
            this.tabIsoRF.Name = "tabIsoRF";
            this.tabIsoRF.TabIndex = 5;
            this.tabIsoRF.Text = "ISO射频";
            this.tabIsoRF.UseVisualStyleBackColor = true;
            // 
            // multiIsoRFPanel
            // 
            this.multiIsoRFPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiIsoRFPanel.Name = "multiIsoRFPanel";
            this.multiIsoRFPanel.TabIndex = 0;
            // 
            // tabGbRF
            // 
            this.tabGbRF.Controls.Add(this.multiGbRFPanel);
            this.tabGbRF.Name = "tabGbRF";
            this.tabGbRF.TabIndex = 6;
            this.tabGbRF.Text = "GB射频";
            this.tabGbRF.UseVisualStyleBackColor = true;
            // 
            // multiGbRFPanel
            // 
            this.multiGbRFPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiGbRFPanel.Name = "multiGbRFPanel";
            this.multiGbRFPanel.TabIndex = 0;
            // 
            // tabGjbRF
            // 
            this.tabGjbRF.Controls.Add(this.multiGjbRFPanel);
            this.tabGjbRF.Name = "tabGjbRF";
            this.tabGjbRF.TabIndex = 7;
            this.tabGjbRF.Text = "GJB射频";
            this.tabGjbRF.UseVisualStyleBackColor = true;
            // 
            // multiGjbRFPanel
            // 
            this.multiGjbRFPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiGjbRFPanel.Name = "multiGjbRFPanel";
            this.multiGjbRFPanel.TabIndex = 0;
            // 
            // tabSetting
            // 
            this.tabSetting.Controls.Add(this.settingPanel);
            this.tabSetting.Name = "tabSetting";
            this.tabSetting.TabIndex = 8;
            this.tabSetting.Text = "系统设置";
            this.tabSetting.UseVisualStyleBackColor = true;
            // 
            // settingPanel
            // 
            this.settingPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.settingPanel.Name = "settingPanel";
            this.settingPanel.TabIndex = 0;
            // 
            // txbLog
            // 
            this.txbLog.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txbLog.Multiline = true;
            this.txbLog.Name = "txbLog";
            this.txbLog.ReadOnly = true;
            this.txbLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txbLog.Size = new System.Drawing.Size(900, 120);
            this.txbLog.TabIndex = 3;
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 720);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.txbLog);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.grbConnect);
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "UHF RFID读写器";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.grbConnect.ResumeLayout(false);
            this.grbConnect.PerformLayout();
            this.tabMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grbConnect;
        private System.Windows.Forms.RadioButton rdbCom;
        private System.Windows.Forms.RadioButton rdbNet;
        private System.Windows.Forms.Label lblComPort;
        private System.Windows.Forms.ComboBox cmbComPort;
        private System.Windows.Forms.Label lblComBaud;
        private System.Windows.Forms.ComboBox cmbComBaud;
        private System.Windows.Forms.Label lblNetIPAddr;
        private System.Windows.Forms.TextBox txbNetIPAddr;
        private System.Windows.Forms.Label lblNetPort;
        private System.Windows.Forms.TextBox txbNetPort;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabInventory;
        private ZRM100.InventoryPanel inventoryPanel;
        private System.Windows.Forms.TabPage tabRead;
        private ZRM100.MultiReadPanel multiReadPanel;
        private System.Windows.Forms.TabPage tabWrite;
        private ZRM100.MultiWritePanel multiWritePanel;
        private System.Windows.Forms.TabPage tabKill;
        private ZRM100.MultiKillPanel multiKillPanel;
        private System.Windows.Forms.TabPage tabWhitelist;
        private ZRM100.WhitelistPanel whitelistPanel;
        private System.Windows.Forms.TabPage tabIsoRF;
        private ZRM100.MultiIsoRFPanel multiIsoRFPanel;
        private System.Windows.Forms.TabPage tabGbRF;
        private ZRM100.MultiGbRFPanel multiGbRFPanel;
        private System.Windows.Forms.TabPage tabGjbRF;
        private ZRM100.MultiGjbRFPanel multiGjbRFPanel;
        private System.Windows.Forms.TabPage tabSetting;
        private ZRM100.SettingPanel settingPanel;
        private System.Windows.Forms.TextBox txbLog;
    }
}
