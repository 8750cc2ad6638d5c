using System;
using System.Windows.Forms;

namespace ZRM100
{
    /// <summary>
    /// Page that reads and writes the GJB working frequency and link mode through MultiProto, using
    /// protocol number GJB_PROTOCOL.
    /// </summary>
    public class MultiGjbRFPanel : UserControl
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
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button bttnGJBGetLinkMode;
        private System.Windows.Forms.Button bttnGJBSetLinkMode;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button bttnGJBSetFre;
        private System.Windows.Forms.Button bttnGJBGetFre;
        private System.Windows.Forms.ComboBox cmbCountChannel_GJB;
        private System.Windows.Forms.Label lblCountChannel_GJB;
        private System.Windows.Forms.Label lblStepChannelUnit_GJB;
        private System.Windows.Forms.Label lblStartFreUnit_GJB;
        private System.Windows.Forms.Label lblStepChannel_GJB;
        private System.Windows.Forms.TextBox txbStepChannel_GJB;
        private System.Windows.Forms.Label lblStartChannel_GJB;
        private System.Windows.Forms.ComboBox cmbStartChannel_GJB;
        private System.Windows.Forms.RadioButton rdbUserDef_GJB;
        private System.Windows.Forms.RadioButton rdbETSI_GJB;
        private System.Windows.Forms.RadioButton rdbCHN2_GJB;
        private System.Windows.Forms.RadioButton rdbCHN1_GJB;
        private System.Windows.Forms.RadioButton rdbFCC_GJB;

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rdbGJBMode1 = new System.Windows.Forms.RadioButton();
            this.rdbGJBMode0 = new System.Windows.Forms.RadioButton();
            this.bttnGJBGetLinkMode = new System.Windows.Forms.Button();
            this.bttnGJBSetLinkMode = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.bttnGJBSetFre = new System.Windows.Forms.Button();
            this.bttnGJBGetFre = new System.Windows.Forms.Button();
            this.cmbCountChannel_GJB = new System.Windows.Forms.ComboBox();
            this.lblCountChannel_GJB = new System.Windows.Forms.Label();
            this.lblStepChannelUnit_GJB = new System.Windows.Forms.Label();
            this.lblStartFreUnit_GJB = new System.Windows.Forms.Label();
            this.lblStepChannel_GJB = new System.Windows.Forms.Label();
            this.txbStepChannel_GJB = new System.Windows.Forms.TextBox();
            this.lblStartChannel_GJB = new System.Windows.Forms.Label();
            this.cmbStartChannel_GJB = new System.Windows.Forms.ComboBox();
            this.rdbUserDef_GJB = new System.Windows.Forms.RadioButton();
            this.rdbETSI_GJB = new System.Windows.Forms.RadioButton();
            this.rdbCHN2_GJB = new System.Windows.Forms.RadioButton();
            this.rdbCHN1_GJB = new System.Windows.Forms.RadioButton();
            this.rdbFCC_GJB = new System.Windows.Forms.RadioButton();
            this.rdbGJBMode3 = new System.Windows.Forms.RadioButton();
            this.rdbGJBMode2 = new System.Windows.Forms.RadioButton();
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
            this.groupBox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(667, 214);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "GJB参数";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rdbGJBMode3);
            this.groupBox3.Controls.Add(this.rdbGJBMode2);
            this.groupBox3.Controls.Add(this.rdbGJBMode1);
            this.groupBox3.Controls.Add(this.rdbGJBMode0);
            this.groupBox3.Controls.Add(this.bttnGJBGetLinkMode);
            this.groupBox3.Controls.Add(this.bttnGJBSetLinkMode);
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Location = new System.Drawing.Point(6, 108);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(655, 89);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "链路模式";
            // 
            // rdbGJBMode1
            // 
            this.rdbGJBMode1.AutoSize = true;
            this.rdbGJBMode1.Location = new System.Drawing.Point(237, 25);
            this.rdbGJBMode1.Name = "rdbGJBMode1";
            this.rdbGJBMode1.Size = new System.Drawing.Size(179, 16);
            this.rdbGJBMode1.TabIndex = 13;
            this.rdbGJBMode1.TabStop = true;
            this.rdbGJBMode1.Text = "模式1：80kHz FM0 Tc 12.5us";
            this.rdbGJBMode1.UseVisualStyleBackColor = true;
            // 
            // rdbGJBMode0
            // 
            this.rdbGJBMode0.AutoSize = true;
            this.rdbGJBMode0.Location = new System.Drawing.Point(20, 25);
            this.rdbGJBMode0.Name = "rdbGJBMode0";
            this.rdbGJBMode0.Size = new System.Drawing.Size(185, 16);
            this.rdbGJBMode0.TabIndex = 12;
            this.rdbGJBMode0.TabStop = true;
            this.rdbGJBMode0.Text = "模式0：160kHz FM0 Tc 6.25us";
            this.rdbGJBMode0.UseVisualStyleBackColor = true;
            // 
            // bttnGJBGetLinkMode
            // 
            this.bttnGJBGetLinkMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bttnGJBGetLinkMode.Location = new System.Drawing.Point(568, 22);
            this.bttnGJBGetLinkMode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bttnGJBGetLinkMode.Name = "bttnGJBGetLinkMode";
            this.bttnGJBGetLinkMode.Size = new System.Drawing.Size(75, 23);
            this.bttnGJBGetLinkMode.TabIndex = 10;
            this.bttnGJBGetLinkMode.Text = "获取(&G)";
            this.bttnGJBGetLinkMode.UseVisualStyleBackColor = true;
            this.bttnGJBGetLinkMode.Click += new System.EventHandler(this.bttnGJBGetLinkMode_Click);
            // 
            // bttnGJBSetLinkMode
            // 
            this.bttnGJBSetLinkMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bttnGJBSetLinkMode.Location = new System.Drawing.Point(568, 50);
            this.bttnGJBSetLinkMode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bttnGJBSetLinkMode.Name = "bttnGJBSetLinkMode";
            this.bttnGJBSetLinkMode.Size = new System.Drawing.Size(75, 23);
            this.bttnGJBSetLinkMode.TabIndex = 11;
            this.bttnGJBSetLinkMode.Text = "设置(&H)";
            this.bttnGJBSetLinkMode.UseVisualStyleBackColor = true;
            this.bttnGJBSetLinkMode.Click += new System.EventHandler(this.bttnGJBSetLinkMode_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.bttnGJBSetFre);
            this.groupBox2.Controls.Add(this.bttnGJBGetFre);
            this.groupBox2.Controls.Add(this.cmbCountChannel_GJB);
            this.groupBox2.Controls.Add(this.lblCountChannel_GJB);
            this.groupBox2.Controls.Add(this.lblStepChannelUnit_GJB);
            this.groupBox2.Controls.Add(this.lblStartFreUnit_GJB);
            this.groupBox2.Controls.Add(this.lblStepChannel_GJB);
            this.groupBox2.Controls.Add(this.txbStepChannel_GJB);
            this.groupBox2.Controls.Add(this.lblStartChannel_GJB);
            this.groupBox2.Controls.Add(this.cmbStartChannel_GJB);
            this.groupBox2.Controls.Add(this.rdbUserDef_GJB);
            this.groupBox2.Controls.Add(this.rdbETSI_GJB);
            this.groupBox2.Controls.Add(this.rdbCHN2_GJB);
            this.groupBox2.Controls.Add(this.rdbCHN1_GJB);
            this.groupBox2.Controls.Add(this.rdbFCC_GJB);
            this.groupBox2.Location = new System.Drawing.Point(6, 24);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(655, 76);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "工作频率";
            // 
            // bttnGJBSetFre
            // 
            this.bttnGJBSetFre.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bttnGJBSetFre.Location = new System.Drawing.Point(568, 47);
            this.bttnGJBSetFre.Name = "bttnGJBSetFre";
            this.bttnGJBSetFre.Size = new System.Drawing.Size(75, 23);
            this.bttnGJBSetFre.TabIndex = 22;
            this.bttnGJBSetFre.Text = "设置(&S)";
            this.bttnGJBSetFre.UseVisualStyleBackColor = true;
            this.bttnGJBSetFre.Click += new System.EventHandler(this.bttnGJBSetFre_Click);
            // 
            // bttnGJBGetFre
            // 
            this.bttnGJBGetFre.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bttnGJBGetFre.Location = new System.Drawing.Point(568, 17);
            this.bttnGJBGetFre.Name = "bttnGJBGetFre";
            this.bttnGJBGetFre.Size = new System.Drawing.Size(75, 23);
            this.bttnGJBGetFre.TabIndex = 21;
            this.bttnGJBGetFre.Text = "获取(&G)";
            this.bttnGJBGetFre.UseVisualStyleBackColor = true;
            this.bttnGJBGetFre.Click += new System.EventHandler(this.bttnGJBGetFre_Click);
            // 
            // cmbCountChannel_GJB
            // 
            this.cmbCountChannel_GJB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCountChannel_GJB.FormattingEnabled = true;
            this.cmbCountChannel_GJB.Location = new System.Drawing.Point(449, 48);
            this.cmbCountChannel_GJB.Name = "cmbCountChannel_GJB";
            this.cmbCountChannel_GJB.Size = new System.Drawing.Size(74, 20);
            this.cmbCountChannel_GJB.TabIndex = 20;
            // 
            // lblCountChannel_GJB
            // 
            this.lblCountChannel_GJB.AutoSize = true;
            this.lblCountChannel_GJB.Location = new System.Drawing.Point(378, 51);
            this.lblCountChannel_GJB.Name = "lblCountChannel_GJB";
            this.lblCountChannel_GJB.Size = new System.Drawing.Size(65, 12);
            this.lblCountChannel_GJB.TabIndex = 19;
            this.lblCountChannel_GJB.Text = "信道个数：";
            // 
            // lblStepChannelUnit_GJB
            // 
            this.lblStepChannelUnit_GJB.AutoSize = true;
            this.lblStepChannelUnit_GJB.Location = new System.Drawing.Point(344, 51);
            this.lblStepChannelUnit_GJB.Name = "lblStepChannelUnit_GJB";
            this.lblStepChannelUnit_GJB.Size = new System.Drawing.Size(23, 12);
            this.lblStepChannelUnit_GJB.TabIndex = 18;
            this.lblStepChannelUnit_GJB.Text = "KHz";
            this.lblStepChannelUnit_GJB.Visible = false;
            // 
            // lblStartFreUnit_GJB
            // 
            this.lblStartFreUnit_GJB.AutoSize = true;
            this.lblStartFreUnit_GJB.Location = new System.Drawing.Point(167, 51);
            this.lblStartFreUnit_GJB.Name = "lblStartFreUnit_GJB";
            this.lblStartFreUnit_GJB.Size = new System.Drawing.Size(23, 12);
            this.lblStartFreUnit_GJB.TabIndex = 15;
            this.lblStartFreUnit_GJB.Text = "MHz";
            // 
            // lblStepChannel_GJB
            // 
            this.lblStepChannel_GJB.AutoSize = true;
            this.lblStepChannel_GJB.Location = new System.Drawing.Point(199, 51);
            this.lblStepChannel_GJB.Name = "lblStepChannel_GJB";
            this.lblStepChannel_GJB.Size = new System.Drawing.Size(65, 12);
            this.lblStepChannel_GJB.TabIndex = 16;
            this.lblStepChannel_GJB.Text = "信道间隔：";
            this.lblStepChannel_GJB.Visible = false;
            // 
            // txbStepChannel_GJB
            // 
            this.txbStepChannel_GJB.BackColor = System.Drawing.SystemColors.Window;
            this.txbStepChannel_GJB.Location = new System.Drawing.Point(270, 48);
            this.txbStepChannel_GJB.Name = "txbStepChannel_GJB";
            this.txbStepChannel_GJB.Size = new System.Drawing.Size(70, 21);
            this.txbStepChannel_GJB.TabIndex = 17;
            this.txbStepChannel_GJB.Visible = false;
            // 
            // lblStartChannel_GJB
            // 
            this.lblStartChannel_GJB.AutoSize = true;
            this.lblStartChannel_GJB.Location = new System.Drawing.Point(18, 51);
            this.lblStartChannel_GJB.Name = "lblStartChannel_GJB";
            this.lblStartChannel_GJB.Size = new System.Drawing.Size(65, 12);
            this.lblStartChannel_GJB.TabIndex = 13;
            this.lblStartChannel_GJB.Text = "起始频率：";
            // 
            // cmbStartChannel_GJB
            // 
            this.cmbStartChannel_GJB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStartChannel_GJB.FormattingEnabled = true;
            this.cmbStartChannel_GJB.Location = new System.Drawing.Point(89, 48);
            this.cmbStartChannel_GJB.Name = "cmbStartChannel_GJB";
            this.cmbStartChannel_GJB.Size = new System.Drawing.Size(74, 20);
            this.cmbStartChannel_GJB.TabIndex = 14;
            // 
            // rdbUserDef_GJB
            // 
            this.rdbUserDef_GJB.AutoSize = true;
            this.rdbUserDef_GJB.Location = new System.Drawing.Point(434, 20);
            this.rdbUserDef_GJB.Name = "rdbUserDef_GJB";
            this.rdbUserDef_GJB.Size = new System.Drawing.Size(83, 16);
            this.rdbUserDef_GJB.TabIndex = 4;
            this.rdbUserDef_GJB.TabStop = true;
            this.rdbUserDef_GJB.Text = "自定义频点";
            this.rdbUserDef_GJB.UseVisualStyleBackColor = true;
            this.rdbUserDef_GJB.CheckedChanged += new System.EventHandler(this.rdbGJBFreq_CheckedChanged);
            // 
            // rdbETSI_GJB
            // 
            this.rdbETSI_GJB.AutoSize = true;
            this.rdbETSI_GJB.Location = new System.Drawing.Point(332, 20);
            this.rdbETSI_GJB.Name = "rdbETSI_GJB";
            this.rdbETSI_GJB.Size = new System.Drawing.Size(47, 16);
            this.rdbETSI_GJB.TabIndex = 3;
            this.rdbETSI_GJB.TabStop = true;
            this.rdbETSI_GJB.Text = "ETSI";
            this.rdbETSI_GJB.UseVisualStyleBackColor = true;
            this.rdbETSI_GJB.CheckedChanged += new System.EventHandler(this.rdbGJBFreq_CheckedChanged);
            // 
            // rdbCHN2_GJB
            // 
            this.rdbCHN2_GJB.AutoSize = true;
            this.rdbCHN2_GJB.Location = new System.Drawing.Point(224, 21);
            this.rdbCHN2_GJB.Name = "rdbCHN2_GJB";
            this.rdbCHN2_GJB.Size = new System.Drawing.Size(53, 16);
            this.rdbCHN2_GJB.TabIndex = 2;
            this.rdbCHN2_GJB.TabStop = true;
            this.rdbCHN2_GJB.Text = "CHN-2";
            this.rdbCHN2_GJB.UseVisualStyleBackColor = true;
            this.rdbCHN2_GJB.CheckedChanged += new System.EventHandler(this.rdbGJBFreq_CheckedChanged);
            // 
            // rdbCHN1_GJB
            // 
            this.rdbCHN1_GJB.AutoSize = true;
            this.rdbCHN1_GJB.Location = new System.Drawing.Point(116, 21);
            this.rdbCHN1_GJB.Name = "rdbCHN1_GJB";
            this.rdbCHN1_GJB.Size = new System.Drawing.Size(53, 16);
            this.rdbCHN1_GJB.TabIndex = 1;
            this.rdbCHN1_GJB.TabStop = true;
            this.rdbCHN1_GJB.Text = "CHN-1";
            this.rdbCHN1_GJB.UseVisualStyleBackColor = true;
            this.rdbCHN1_GJB.CheckedChanged += new System.EventHandler(this.rdbGJBFreq_CheckedChanged);
            // 
            // rdbFCC_GJB
            // 
            this.rdbFCC_GJB.AutoSize = true;
            this.rdbFCC_GJB.Location = new System.Drawing.Point(20, 21);
            this.rdbFCC_GJB.Name = "rdbFCC_GJB";
            this.rdbFCC_GJB.Size = new System.Drawing.Size(41, 16);
            this.rdbFCC_GJB.TabIndex = 0;
            this.rdbFCC_GJB.TabStop = true;
            this.rdbFCC_GJB.Text = "FCC";
            this.rdbFCC_GJB.UseVisualStyleBackColor = true;
            this.rdbFCC_GJB.CheckedChanged += new System.EventHandler(this.rdbGJBFreq_CheckedChanged);
            // 
            // rdbGJBMode3
            // 
            this.rdbGJBMode3.AutoSize = true;
            this.rdbGJBMode3.Location = new System.Drawing.Point(237, 53);
            this.rdbGJBMode3.Name = "rdbGJBMode3";
            this.rdbGJBMode3.Size = new System.Drawing.Size(209, 16);
            this.rdbGJBMode3.TabIndex = 15;
            this.rdbGJBMode3.TabStop = true;
            this.rdbGJBMode3.Text = "模式3：160kHz Miller8 Tc 12.5us";
            this.rdbGJBMode3.UseVisualStyleBackColor = true;
            // 
            // rdbGJBMode2
            // 
            this.rdbGJBMode2.AutoSize = true;
            this.rdbGJBMode2.Location = new System.Drawing.Point(20, 53);
            this.rdbGJBMode2.Name = "rdbGJBMode2";
            this.rdbGJBMode2.Size = new System.Drawing.Size(185, 16);
            this.rdbGJBMode2.TabIndex = 14;
            this.rdbGJBMode2.TabStop = true;
            this.rdbGJBMode2.Text = "模式2：160kHz FM0 Tc 12.5us";
            this.rdbGJBMode2.UseVisualStyleBackColor = true;
            // 
            // MultiGjbRFPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "MultiGjbRFPanel";
            this.Size = new System.Drawing.Size(673, 220);
            this.Load += new System.EventHandler(this.MultiGjbRFPanel_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.RadioButton rdbGJBMode1;
        private System.Windows.Forms.RadioButton rdbGJBMode0;
        private System.Windows.Forms.RadioButton rdbGJBMode3;
        private System.Windows.Forms.RadioButton rdbGJBMode2;
        private FrmMain m_owner;
        /// <summary>
        /// Set by the two get handlers when they fail. multiGJBInitSetting clears it before reading
        /// and checks it afterwards, so it can skip the link mode read after a failed frequency
        /// read.
        /// </summary>
        private bool m_bError = false;

        /// <summary>
        /// GJB协议编号
        /// </summary>
        private const byte GJB_PROTOCOL = 2;

        /// <summary>
        /// 设置对象
        /// </summary>
        /// <param name="owner">主面板窗口</param>
        internal void SetOwner( FrmMain owner )
        {
            m_owner = owner;
        }
        #region"自定义函数"
        public MultiGjbRFPanel()
        {
            InitializeComponent();
            // Each region button carries its ChannelRegionItem in Tag. The change handler ignores
            // a button without one, and the set handler reads the region from it.
            rdbFCC_GJB.Tag = ChannelRegionItem.FCCRegion;
            rdbCHN1_GJB.Tag = ChannelRegionItem.China1Region;
            rdbCHN2_GJB.Tag = ChannelRegionItem.China2Region;
            rdbETSI_GJB.Tag = ChannelRegionItem.ETSIRegion;
            rdbUserDef_GJB.Tag = ChannelRegionItem.CustomRegion;
        }

        /// <summary>
        /// 获取阅读器实例
        /// </summary>
        public ZRM100_Net.Reader Reader
        {
            get
            {
                if ( m_owner != null )
                {
                    return m_owner.Reader;
                }

                return null;
            }
        }

        /// <summary>
        /// 写入日志
        /// </summary>
        /// <param name="type">消息类型</param>
        /// <param name="msg">具体消息描述</param>
        /// <param name="ex">导致异常的具体原因</param>
        private void WriteLog( MessageType type, string msg, Exception ex )
        {
            if ( m_owner != null )
            {
                m_owner.WriteLog( type, msg, ex );
            }
        }
        /// <summary>
        /// 初始化界面参数
        /// </summary>
        internal void multiGJBInitSetting()
        {
            ZRM100_Net.Reader reader = Reader;
            // Returns quietly rather than throwing, so InitPanels continues with the other pages.
            if ( reader == null || !reader.IsOpened )
            {
                return;
            }

            // 获取GJB工作频率
            m_bError = false;
            // The handler catches its own errors, logs them and shows a message box; failures
            // reach this method only through m_bError.
            this.bttnGJBGetFre_Click( this, EventArgs.Empty );
            if ( m_bError )
            {
                return;
            }
                        
            // 获取GJB链路模式
            this.bttnGJBGetLinkMode_Click( this, EventArgs.Empty );
        }

        #endregion
        #region 多标准相关操作
        /// <summary>
        /// Both lists are cleared first, so switching region never leaves items from the previous
        /// region.
        /// </summary>
        private void rdbGJBFreq_CheckedChanged( object sender, EventArgs e )
        {
            try
            {
                cmbStartChannel_GJB.Items.Clear();
                cmbCountChannel_GJB.Items.Clear();
                ChannelRegionItem info = ( (RadioButton)sender ).Tag as ChannelRegionItem;
                if ( info == null )
                {
                    return;
                }
                if ( info.Value == ChannelRegion.Custom )
                {
                    lblCountChannel_GJB.Text = "信道个数：";
                    // Custom regions make both combos editable so any start frequency and count
                    // can be typed, and the step box is shown.
                    cmbStartChannel_GJB.DropDownStyle = ComboBoxStyle.DropDown;
                    cmbCountChannel_GJB.DropDownStyle = ComboBoxStyle.DropDown;
                    txbStepChannel_GJB.Visible = true;
                    lblStepChannel_GJB.Visible = true;
                    lblStepChannelUnit_GJB.Visible = true; 
                }
                else
                {
                    // For fixed regions the second combo is labelled as end frequency, but its
                    // items are still ChannelCount and are read by Count.
                    lblCountChannel_GJB.Text = "结束频率：";
                    cmbStartChannel_GJB.DropDownStyle = ComboBoxStyle.DropDownList;
                    cmbCountChannel_GJB.DropDownStyle = ComboBoxStyle.DropDownList;
                    txbStepChannel_GJB.Visible = false;
                    lblStepChannel_GJB.Visible = false;
                    lblStepChannelUnit_GJB.Visible = false;

                    cmbStartChannel_GJB.Items.AddRange( info.GetChannelItems() );
                    cmbCountChannel_GJB.Items.AddRange( info.GetChanelCounts() );
                    // The region's own step is shown even though the box is hidden.
                    txbStepChannel_GJB.Text = info.FreqStep.ToString();

                    if ( cmbStartChannel_GJB.Items.Count > 0 )
                    {
                        cmbStartChannel_GJB.SelectedIndex = 0;
                    }
                    if ( cmbCountChannel_GJB.Items.Count > 0 )
                    {
                        // Defaults to the last count item.
                        cmbCountChannel_GJB.SelectedIndex = cmbCountChannel_GJB.Items.Count - 1;
                    }
                }
            }
            catch ( Exception ex )
            {
                MessageBox.Show( this, ex.Message, this.Text );
            }
        }

        /// <summary>
        /// 获取工作频率
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bttnGJBGetFre_Click( object sender, EventArgs e )
        {
            try
            {
                ZRM100_Net.Reader reader = Reader;
                if ( reader == null )
                {
                    throw new Exception( "程序出现意外错误" );
                }

                // The region byte from the reader is mapped back to a region item; the second
                // argument comes from the IsTest setting.
                ZRM100_Net.FreqInfo fre = reader.MultiProto.GetFrequency( GJB_PROTOCOL );
                ChannelRegionItem info = ChannelRegionItem.OptionFromValue( (ChannelRegion)fre.Region, !ZRM100.Properties.Settings.Default.IsTest );
                // Null and Custom are both shown as custom, with the reader's raw start, step and
                // count.
                if ( info == null || info.Value == ChannelRegion.Custom )
                {
                    rdbUserDef_GJB.Checked = true;
                    cmbStartChannel_GJB.Text = fre.StartFreq.ToString( "F3" );
                    txbStepChannel_GJB.Text = fre.StepFreq.ToString();
                    cmbCountChannel_GJB.Text = fre.Count.ToString();
                }
                else
                {
                    switch ( info.Value )
                    {
                        case ChannelRegion.FCC:
                            // Checking a region button raises rdbGJBFreq_CheckedChanged, which
                            // fills the combos before the search below. If the button was already
                            // checked, no event fires and the lists keep their current contents.
                            rdbFCC_GJB.Checked = true;
                            break;
                        case ChannelRegion.China_1:
                            rdbCHN1_GJB.Checked = true;
                            break;
                        case ChannelRegion.China_2:
                            rdbCHN2_GJB.Checked = true;
                            break;
                        case ChannelRegion.ETSI:
                            rdbETSI_GJB.Checked = true;
                            break;
                        default:
                            rdbUserDef_GJB.Checked = true;
                            cmbStartChannel_GJB.Text = fre.StartFreq.ToString( "F3" );
                            txbStepChannel_GJB.Text = fre.StepFreq.ToString();
                            cmbCountChannel_GJB.Text = fre.Count.ToString();
                            return;
                    }

                    ChannelItem startChannel = null;
                    ChannelCount countChannel = null;
                    foreach ( ChannelItem item in cmbStartChannel_GJB.Items )
                    {
                        // Start frequencies are floats, so they are matched within 0.01 MHz rather
                        // than compared exactly.
                        if ( Math.Abs( item.Freq - fre.StartFreq ) < 0.01 )
                        {
                            startChannel = item;
                            break;
                        }
                    }
                    // The count is looked up only after the start frequency matched; otherwise
                    // both selections end up null.
                    if ( startChannel != null )
                    {
                        foreach ( ChannelCount item in cmbCountChannel_GJB.Items )
                        {
                            if ( item.Count == fre.Count )
                            {
                                countChannel = item;
                                break;
                            }
                        }
                    }
                    // A null SelectedItem clears the selection when the reader's value is not in
                    // the list.
                    cmbStartChannel_GJB.SelectedItem = startChannel;
                    cmbCountChannel_GJB.SelectedItem = countChannel;
                    txbStepChannel_GJB.Text = fre.StepFreq.ToString();
                }

                this.WriteLog( MessageType.Info, "阅读器射频工作频率获取成功", null );
            }
            catch ( Exception ex )
            {
                m_bError = true;
                this.WriteLog( MessageType.Error, "阅读器射频工作频率获取失败：", ex );
                MessageBox.Show( this, "阅读器射频工作频率获取失败：" + ex.Message, this.Text );
            }
        }

        /// <summary>
        /// 设置工作频率
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bttnGJBSetFre_Click( object sender, EventArgs e )
        {
            try
            {
                ZRM100_Net.Reader reader = Reader;
                if ( reader == null )
                {
                    throw new Exception( "程序出现意外错误" );
                }
                ChannelRegionItem info;
                if ( this.rdbFCC_GJB.Checked )
                {
                    info = this.rdbFCC_GJB.Tag as ChannelRegionItem;
                }
                else if ( this.rdbCHN1_GJB.Checked )
                {
                    info = this.rdbCHN1_GJB.Tag as ChannelRegionItem;
                }
                else if ( this.rdbCHN2_GJB.Checked )
                {
                    info = this.rdbCHN2_GJB.Tag as ChannelRegionItem;
                }
                else if ( this.rdbETSI_GJB.Checked )
                {
                    info = this.rdbETSI_GJB.Tag as ChannelRegionItem;
                }
                else if ( this.rdbUserDef_GJB.Checked )
                {
                    info = this.rdbUserDef_GJB.Tag as ChannelRegionItem;
                }
                else
                {
                    throw new Exception( "请选择地域" );
                }

                float startFreq;
                int stepFreq;
                int count;
                // Custom limits: start 840–960 MHz (a decimal such as 920.125 is allowed), step
                // 0–2000 kHz, count 1–50.
                if ( info.Value == ChannelRegion.Custom )
                {
                    string fre = this.cmbStartChannel_GJB.Text.Trim();
                    if ( fre.Length == 0 )
                    {
                        throw new Exception( "请输入起始频率" );
                    }
                    string step = this.txbStepChannel_GJB.Text.Trim();
                    if ( step.Length == 0 )
                    {
                        throw new Exception( "请输入信道间隔频率" );
                    }
                    string cnt = this.cmbCountChannel_GJB.Text.Trim();
                    if ( cnt.Length == 0 )
                    {
                        throw new Exception( "请输入信道个数" );
                    }

                    // float.TryParse uses the current culture's decimal separator.
                    if ( !float.TryParse( fre, out startFreq ) ||
                        startFreq < 840 || startFreq > 960 )
                    {
                        throw new Exception( "输入的\"起始频率\"值必须是840~960（包括840和960）之间的数（可以是小数）" );
                    }
                    stepFreq = Util.NumberFromString( step );
                    if ( stepFreq < 0 || stepFreq > 2000 )
                    {
                        throw new Exception( "输入的\"信道间隔频率\"值必须是0~2000（包括0和2000）之间的整数" );
                    }
                    count = Util.NumberFromString( cnt );
                    if ( count < 1 || count > 50 )
                    {
                        throw new Exception( "输入的\"信道个数\"值必须是1~50（包括1和50）之间的整数" );
                    }
                }
                else
                {
                    ChannelItem channel = this.cmbStartChannel_GJB.SelectedItem as ChannelItem;
                    if ( channel == null )
                    {
                        throw new Exception( "请选择起始频率" );
                    }
                    startFreq = channel.Freq;

                    ChannelCount cnt = this.cmbCountChannel_GJB.SelectedItem as ChannelCount;
                    if ( cnt == null )
                    {
                        throw new Exception( "请选择信道个数" );
                    }
                    count = cnt.Count;
                    // Fixed regions always use the region's own step and ignore the text box.
                    stepFreq = info.FreqStep;
                }

                ZRM100_Net.FreqInfo fre1 = default( ZRM100_Net.FreqInfo );
                // For custom input, the checks above keep step within ushort range and count
                // within byte range before these casts.
                fre1.Region = (byte)info.Value;
                fre1.StartFreq = startFreq;
                fre1.StepFreq = (ushort)stepFreq;
                fre1.Count = (byte)count;

                reader.MultiProto.SetFrequency( GJB_PROTOCOL, fre1 );

                this.WriteLog( MessageType.Info, "阅读器射频工作频率设置成功", null );
            }
            catch ( Exception ex )
            {
                this.WriteLog( MessageType.Error, "阅读器射频工作频率设置失败：", ex );
                MessageBox.Show( this, "阅读器射频工作频率设置失败：" + ex.Message, this.Text );
            }
        }

        /// <summary>
        /// 获取GJB链路模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bttnGJBGetLinkMode_Click( object sender, EventArgs e )
        {
            try
            {
                ZRM100_Net.Reader reader = Reader;
                if ( reader == null )
                {
                    throw new Exception( "程序出现意外错误" );
                }

                // Values 0 to 3 select the matching mode button. Any other value clears all four,
                // so setting the mode then refuses until the user picks one.
                byte rfMode = reader.MultiProto.GetRfParam( GJB_PROTOCOL );
                if ( rfMode == 0 )
                {
                    this.rdbGJBMode0.Checked = true;
                }
                else if ( rfMode == 1 )
                {
                    this.rdbGJBMode1.Checked = true;
                }
                else if ( rfMode == 2 )
                {
                    this.rdbGJBMode2.Checked = true;
                }
                else if ( rfMode == 3 )
                {
                    this.rdbGJBMode3.Checked = true;
                }
                else
                {
                    this.rdbGJBMode0.Checked = false;
                    this.rdbGJBMode1.Checked = false;
                    this.rdbGJBMode2.Checked = false;
                    this.rdbGJBMode3.Checked = false;
                }

                this.WriteLog( MessageType.Info, "阅读器GJB射频参数获取成功", null );
            }
            catch ( Exception ex )
            {
                m_bError = true;
                this.WriteLog( MessageType.Error, "获取阅读器GJB射频参数失败：", ex );
                MessageBox.Show( this, "获取阅读器GJB射频参数失败：" + ex.Message, this.Text );
            }
        }        

        /// <summary>
        /// 设置GJB链路模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bttnGJBSetLinkMode_Click( object sender, EventArgs e )
        {
            try
            {
                ZRM100_Net.Reader reader = Reader;
                if ( reader == null )
                {
                    throw new Exception( "程序出现意外错误" );
                }

                // Every branch that does not throw overwrites this initial 0.
                byte rfMode = 0;
                if ( this.rdbGJBMode0.Checked )
                {
                    rfMode = 0;
                }
                else if ( this.rdbGJBMode1.Checked )
                {
                    rfMode = 1;
                }
                else if ( this.rdbGJBMode2.Checked )
                {
                    rfMode = 2;
                }
                else if ( this.rdbGJBMode3.Checked )
                {
                    rfMode = 3;
                }
                else
                {
                    throw new Exception( "请先选择链路模式" );
                }

                reader.MultiProto.SetRfParam( GJB_PROTOCOL, rfMode );

                this.WriteLog( MessageType.Info, "阅读器GJB射频参数设置成功", null );
            }
            catch ( Exception ex )
            {
                this.WriteLog( MessageType.Error, "设置阅读器GJB射频参数失败：", ex );
                MessageBox.Show( this, "设置阅读器GJB射频参数失败：" + ex.Message, this.Text );
            }
        }

        /// <summary>
        /// FrmMain_Load shows every page at startup before any reader is opened, so Reader is
        /// normally null here; values are read later in multiGJBInitSetting.
        /// </summary>
        private void MultiGjbRFPanel_Load( object sender, EventArgs e )
        {
            try
            {
                // Unlike multiGJBInitSetting, the link mode is read here even when the frequency
                // read fails.
                if ( this.Reader != null )
                {
                    // 获取GJB工作频率
                    this.bttnGJBGetFre_Click( this, EventArgs.Empty );

                    // 获取GJB链路模式
                    this.bttnGJBGetLinkMode_Click( this, EventArgs.Empty );
                }

            }
            catch ( Exception ex )
            {
                MessageBox.Show( this, ex.Message, this.Text );
            }
        }
        #endregion

    }
}
