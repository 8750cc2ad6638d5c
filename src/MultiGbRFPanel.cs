/*
 * Lets the user read and write two reader settings through the owning form's Reader: a working
 * frequency plan (region, start frequency, channel step, channel count) and a link mode numbered 0
 * to 3. Each get handler pulls a value through reader.MultiProto and shows it on the radio buttons
 * and combo boxes. Each set handler reads those controls back, checks them and sends them. Picking
 * a region radio rebuilds the start and count lists from the ChannelRegionItem in its Tag, so the
 * frequency getter checks a radio before it searches those lists. SetOwner must run first; until
 * then Reader is null and every handler fails with a message box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZRM100_Net;

namespace ZRM100
{
    public class MultiGbRFPanel : UserControl
    {
        /// <summary>
        /// Supplies Reader and receives log messages. It stays null until SetOwner is called; while
        /// it is null, Reader returns null and WriteLog does nothing.
        /// </summary>
        private FrmMain m_owner;    // 主框
        /// <summary>
        /// Set to true by the two get handlers when they fail. Only multiGBInitSetting clears it,
        /// so it reflects failures since the last call to that method.
        /// </summary>
        private bool m_bError;

        private IContainer components;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Button bttnGBSetFre;
        private Button bttnGBGetFre;
        private ComboBox cmbCountChannel_GB;
        private Label lblCountChannel_GB;
        private Label lblStepChannelUnit_GB;
        private Label lblStartFreUnit_GB;
        private Label lblStepChannel_GB;
        private TextBox txbStepChannel_GB;
        private Label lblStartChannel_GB;
        private ComboBox cmbStartChannel_GB;
        private RadioButton rdbUserDef_GB;
        private RadioButton rdbETSI_GB;
        private RadioButton rdbCHN2_GB;
        private RadioButton rdbCHN1_GB;
        private RadioButton rdbFCC_GB;
        private GroupBox groupBox3;
        private Button bttnGBGetLinkMode;
        private Button bttnGBSetLinkMode;
        private RadioButton rdbGBLinkMode3;
        private RadioButton rdbGBLinkMode2;
        private RadioButton rdbGBLinkMode1;
        private RadioButton rdbGBLinkMode0;

        public MultiGbRFPanel()
        {
            InitializeComponent();

            // These Tags are the only link between a region radio and its ChannelRegionItem;
            // rdbGBFreq_CheckedChanged and bttnGBSetFre_Click both read them back. They are
            // assigned after InitializeComponent has wired CheckedChanged, so a CheckedChanged
            // raised before this point finds a null Tag and returns after clearing the lists.
            rdbFCC_GB.Tag = ChannelRegionItem.FCCRegion;
            rdbCHN1_GB.Tag = ChannelRegionItem.China1Region;
            rdbCHN2_GB.Tag = ChannelRegionItem.China2Region;
            rdbETSI_GB.Tag = ChannelRegionItem.ETSIRegion;
            rdbUserDef_GB.Tag = ChannelRegionItem.CustomRegion;
        }


        /// <summary>
        /// 设置拥有者
        /// </summary>
        /// <param name="owner">拥有者</param>
        internal void SetOwner(FrmMain owner)
        {
            m_owner = owner;
        }

        /// <summary>
        /// 显示信息使用的阅读器
        /// </summary>
        public Reader Reader
        {
            // Every handler tests this for null and throws, and each handler catches that
            // exception itself.
            get
            {
                if (m_owner != null)
                {
                    return m_owner.Reader;
                }

                return null;
            }
        }

        /// <summary>
        /// Log entries written before SetOwner are dropped without any error.
        /// </summary>
        private void WriteLog(MessageType type, string msg, Exception ex)
        {
            if (m_owner != null)
            {
                m_owner.WriteLog(type, msg, ex);
            }
        }

        /// <summary>
        /// 初始读取GB Feq的一些初始值
        /// </summary>
        internal void multiGBInitSetting()
        {
            // Unlike the Load handler, this also requires the reader to be open; with no open
            // reader the controls keep their current values.
            Reader reader = this.Reader;
            if (reader == null || !reader.IsOpened)
            {// 没有连接上阅读器
                return;
            }

            // Cleared before the reads so that a failure left over from an earlier call doesn't
            // stop this one.
            m_bError = false;

            // 获得当前频段值
            bttnGBGetFre_Click(this, EventArgs.Empty);
            // Each get handler shows its own message box on failure, so stopping here means a
            // failed frequency read produces one message rather than two.
            if (m_bError)
            {
                return;
            }
            // 获得链路配置
            bttnGBGetLinkMode_Click(this, EventArgs.Empty);
        }

        // 国标工作频率地域值改变时
        private void rdbGBFreq_CheckedChanged(object sender, EventArgs e)
        {
            // The handler doesn't test Checked, so it runs both for the radio being cleared and
            // for the one being checked. Each run clears and rebuilds both lists from its sender's
            // region, so whichever run comes last decides what the lists hold.
            try
            {
                // 清除原有数据
                cmbStartChannel_GB.Items.Clear();
                cmbCountChannel_GB.Items.Clear();

                ChannelRegionItem region = (sender as RadioButton).Tag as ChannelRegionItem;
                if (region == null)
                {
                    return;
                }
                // Custom: both combos become editable so free values can be typed, the step box
                // and its labels appear, and the lists stay empty.
                if (region.Value == ChannelRegion.Custom)
                {// 自定义
                    lblCountChannel_GB.Text = "信道个数：";
                    cmbStartChannel_GB.DropDownStyle = ComboBoxStyle.DropDown;
                    cmbCountChannel_GB.DropDownStyle = ComboBoxStyle.DropDown;
                    txbStepChannel_GB.Visible = true;
                    lblStepChannel_GB.Visible = true;
                    lblStepChannelUnit_GB.Visible = true;
                }
                else
                {
                    // Standard region: the lists become pick-only and are filled from the region,
                    // while the step is taken from region.FreqStep and kept in the hidden text
                    // box. The count combo is labelled 结束频率 here, while its items come from
                    // GetChanelCounts.
                    lblCountChannel_GB.Text = "结束频率：";
                    cmbStartChannel_GB.DropDownStyle = ComboBoxStyle.DropDownList;
                    cmbCountChannel_GB.DropDownStyle = ComboBoxStyle.DropDownList;
                    txbStepChannel_GB.Visible = false;
                    lblStepChannel_GB.Visible = false;
                    lblStepChannelUnit_GB.Visible = false;

                    // 添加对应的信道频点
                    cmbStartChannel_GB.Items.AddRange(region.GetChannelItems());
                    cmbCountChannel_GB.Items.AddRange(region.GetChanelCounts());

                    txbStepChannel_GB.Text = region.FreqStep.ToString();
                    if (cmbStartChannel_GB.Items.Count > 0)
                    {
                        // Defaults to the first start frequency and the last entry in the count
                        // list.
                        cmbStartChannel_GB.SelectedIndex = 0;
                    }
                    if (cmbCountChannel_GB.Items.Count > 0)
                    {
                        cmbCountChannel_GB.SelectedIndex = cmbCountChannel_GB.Items.Count - 1;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text);
            }
        }

        // 获得国标工作频率(地域,起始频率,Me)
        private void bttnGBGetFre_Click(object sender, EventArgs e)
        {
            try
            {
                Reader reader = this.Reader;
                if (reader == null)
                {// 不可能
                    throw new Exception("程序出现意外错误");
                }

                // GetFrequency is passed 1, as SetFrequency is in the set handler. The region byte
                // is cast to ChannelRegion and matched to an option; the second argument is true
                // unless the IsTest setting is on.
                FreqInfo freqInfo = reader.MultiProto.GetFrequency(1);

                ChannelRegionItem region = ChannelRegionItem.OptionFromValue(
                    (ChannelRegion)freqInfo.Region, !Properties.Settings.Default.IsTest);
                // An unknown region (null) and the custom region are both shown as user-defined
                // with the raw values. The radio is checked before Text is written, so the combos
                // are already in editable DropDown style; in DropDownList style, setting Text
                // could only select an existing item. Example: StartFreq 920.125 is shown as
                // "920.125" through F3.
                if (region == null || region.Value == ChannelRegion.Custom)
                {// 自定义
                    rdbUserDef_GB.Checked = true;

                    cmbStartChannel_GB.Text = freqInfo.StartFreq.ToString("F3");
                    txbStepChannel_GB.Text = freqInfo.StepFreq.ToString();
                    cmbCountChannel_GB.Text = freqInfo.Count.ToString();
                }
                else
                {// 标准值
                    // Checking a radio that wasn't checked raises CheckedChanged, which refills
                    // both lists for that region, and the searches below depend on those lists.
                    // Regions without a radio of their own fall to the default case and are shown
                    // as custom.
                    switch (region.Value)
                    {
                        case ChannelRegion.FCC:
                            rdbFCC_GB.Checked = true;
                            break;
                        case ChannelRegion.China_1:
                            rdbCHN1_GB.Checked = true;
                            break;
                        case ChannelRegion.China_2:
                            rdbCHN2_GB.Checked = true;
                            break;
                        case ChannelRegion.ETSI:
                            rdbETSI_GB.Checked = true;
                            break;
                        default:
                            rdbUserDef_GB.Checked = true;

                            cmbStartChannel_GB.Text = freqInfo.StartFreq.ToString("F3");
                            txbStepChannel_GB.Text = freqInfo.StepFreq.ToString();
                            cmbCountChannel_GB.Text = freqInfo.Count.ToString();

                            return;
                    }
                    ChannelItem start = null;
                    ChannelCount count = null;
                    // Start frequencies are floats, so the match allows a difference of up to
                    // 0.01. For example, a list entry of 920.625 matches a returned 920.6249. The
                    // count is only looked up when a start frequency matched.
                    foreach (ChannelItem item in cmbStartChannel_GB.Items)
                    {
                        if (Math.Abs(item.Freq - freqInfo.StartFreq) < 0.01)
                        {
                            start = item;
                            break;
                        }
                    }
                    if (start != null)
                    {
                        foreach (ChannelCount item in cmbCountChannel_GB.Items)
                        {
                            if (item.Count == freqInfo.Count)
                            {
                                count = item;
                                break;
                            }
                        }
                    }

                    // A null here clears the selection, so a value not found in the lists leaves
                    // the combo empty rather than showing a wrong entry.
                    cmbStartChannel_GB.SelectedItem = start;
                    cmbCountChannel_GB.SelectedItem = count;

                    txbStepChannel_GB.Text = freqInfo.StepFreq.ToString();
                }

                WriteLog(MessageType.Info, "阅读器射频工作频率获取成功", null);
            }
            catch (Exception ex)
            {
                // Records the failure for multiGBInitSetting; the set handlers don't touch this
                // flag.
                m_bError = true;
                WriteLog(MessageType.Error, "阅读器射频工作频率获取失败：", ex);
                MessageBox.Show(this, "阅读器射频工作频率获取失败：" + ex.Message, this.Text);
            }
        }

        /// <summary>
        /// 设置国标工作频率
        /// </summary>
        private void bttnGBSetFre_Click(object sender, EventArgs e)
        {
            try
            {
                Reader reader = this.Reader;
                if (reader == null)
                {// 不可能
                    throw new Exception("程序出现意外错误");
                }

                // The region comes from the Tag of whichever region radio is checked. The final
                // else covers the state where no region radio is checked.
                ChannelRegionItem region;
                if (rdbFCC_GB.Checked)
                {
                    region = rdbFCC_GB.Tag as ChannelRegionItem;
                }
                else if (rdbCHN1_GB.Checked)
                {
                    region = rdbCHN1_GB.Tag as ChannelRegionItem;
                }
                else if (rdbCHN2_GB.Checked)
                {
                    region = rdbCHN2_GB.Tag as ChannelRegionItem;
                }
                else if (rdbETSI_GB.Checked)
                {
                    region = rdbETSI_GB.Tag as ChannelRegionItem;
                }
                else if (rdbUserDef_GB.Checked)
                {
                    region = rdbUserDef_GB.Tag as ChannelRegionItem;
                }
                else
                {
                    throw new Exception("请选择地域");
                }

                float startFreq;
                int stepFreq;
                int count;
                if (region.Value == ChannelRegion.Custom)
                {// 自定义
                    // 起始频率
                    string freqTmp = cmbStartChannel_GB.Text.Trim();
                    // Empty fields are rejected first, so each one gets its own message before any
                    // parsing happens.
                    if (freqTmp.Length == 0)
                    {
                        throw new Exception("请输入起始频率");
                    }
                    // 步进频率
                    string stepTmp = txbStepChannel_GB.Text.Trim();
                    if (stepTmp.Length == 0)
                    {
                        throw new Exception("请输入信道间隔频率");
                    }
                    // 频点个数
                    string countTmp = cmbCountChannel_GB.Text.Trim();
                    if (countTmp.Length == 0)
                    {
                        throw new Exception("请输入信道个数");
                    }

                    // The start frequency must parse as a float between 840 and 960 inclusive;
                    // this TryParse overload uses the current culture's number format.
                    if (!float.TryParse(freqTmp, out startFreq)
                        || startFreq < 840 || startFreq > 960)
                    {
                        throw new Exception("输入的\"起始频率\"值必须是840~960（包括840和960）之间的数（可以是小数）");
                    }

                    stepFreq = Util.NumberFromString(stepTmp);
                    // The range 0 to 2000 keeps the later ushort cast exact.
                    if (stepFreq < 0 || stepFreq > 2000)
                    {
                        throw new Exception("输入的\"信道间隔频率\"值必须是0~2000（包括0和2000）之间的整数");
                    }

                    count = Util.NumberFromString(countTmp);
                    // The range 1 to 50 keeps the byte cast of count exact; for example, 60 is
                    // rejected here instead of being sent.
                    if (count < 1 || count > 50)
                    {
                        throw new Exception("输入的\"信道个数\"值必须是1~50（包括1和50）之间的整数");
                    }
                }
                else
                {
                    // Standard region: the start and count come from the selected list items and
                    // the step comes from the region, so the hidden step text box is ignored.
                    ChannelItem item = cmbStartChannel_GB.SelectedItem as ChannelItem;
                    if (item == null)
                    {
                        throw new Exception("请选择起始频率");
                    }
                    startFreq = item.Freq;

                    ChannelCount countTmp = cmbCountChannel_GB.SelectedItem as ChannelCount;
                    if (countTmp == null)
                    {
                        throw new Exception("请选择信道个数");
                    }
                    count = countTmp.Count;

                    stepFreq = region.FreqStep;
                }

                // Region, step and count are narrowed to byte, ushort and byte; for custom input,
                // the range checks above keep these values in range.
                FreqInfo freqInfo = new FreqInfo();
                freqInfo.Region = (byte)region.Value;
                freqInfo.StartFreq = startFreq;
                freqInfo.StepFreq = (ushort)stepFreq;
                freqInfo.Count = (byte)count;
                // Unlike the get handlers, a failure here doesn't set m_bError.
                reader.MultiProto.SetFrequency(1, freqInfo);

                WriteLog(MessageType.Info, "阅读器射频工作频率设置成功", null);
            }
            catch (Exception ex)
            {
                WriteLog(MessageType.Error, "阅读器射频工作频率设置失败：", ex);
                MessageBox.Show(this, "阅读器射频工作频率设置失败：" + ex.Message, this.Text);
            }
        }

        /// <summary>
        /// 获得GB链路模式
        /// </summary>
        private void bttnGBGetLinkMode_Click(object sender, EventArgs e)
        {
            try
            {
                Reader reader = this.Reader;
                if (reader == null)
                {// 不可能
                    throw new Exception("程序出现意外错误");
                }

                // Values 0 to 3 select the matching mode radio. Any other value unchecks all four,
                // so nothing is selected and the set handler refuses to send until the user picks
                // a mode.
                byte val = reader.MultiProto.GetRfParam(1);
                if (val == 0)
                {
                    rdbGBLinkMode0.Checked = true;
                }
                else if (val == 1)
                {
                    rdbGBLinkMode1.Checked = true;
                }
                else if (val == 2)
                {
                    rdbGBLinkMode2.Checked = true;
                }
                else if (val == 3)
                {
                    rdbGBLinkMode3.Checked = true;
                }
                else
                {
                    rdbGBLinkMode0.Checked = false;
                    rdbGBLinkMode1.Checked = false;
                    rdbGBLinkMode2.Checked = false;
                    rdbGBLinkMode3.Checked = false;
                }

                WriteLog(MessageType.Info, "阅读器GB射频参数获取成功", null);
            }
            catch (Exception ex)
            {
                m_bError = true;
                WriteLog(MessageType.Error, "获取阅读器GB射频参数失败：", ex);
                MessageBox.Show(this, "获取阅读器GB射频参数失败：" + ex.Message, this.Text);
            }
        }

        /// <summary>
        /// 设置GB链路模式
        /// </summary>
        private void bttnGBSetLinkMode_Click(object sender, EventArgs e)
        {
            try
            {
                Reader reader = this.Reader;
                if (reader == null)
                {// 不可能
                    throw new Exception("程序出现意外错误");
                }

                byte val;
                // This mapping must stay the reverse of the one in bttnGBGetLinkMode_Click so that
                // a value that was read can be written back unchanged.
                if (rdbGBLinkMode0.Checked)
                {
                    val = 0;
                }
                else if (rdbGBLinkMode1.Checked)
                {
                    val = 1;
                }
                else if (rdbGBLinkMode2.Checked)
                {
                    val = 2;
                }
                else if (rdbGBLinkMode3.Checked)
                {
                    val = 3;
                }
                else
                {
                    throw new Exception("请先选择链路模式");
                }

                reader.MultiProto.SetRfParam(1, val);
                WriteLog(MessageType.Info, "阅读器GB射频参数设置成功", null);
            }
            catch (Exception ex)
            {
                WriteLog(MessageType.Error, "设置阅读器GB射频参数失败：", ex);
                MessageBox.Show(this, "设置阅读器GB射频参数失败：" + ex.Message, this.Text);
            }
        }

        /// <summary>
        /// 加载控件
        /// </summary>
        private void MultiGbRFPanel_Load(object sender, EventArgs e)
        {
            try
            {
                // Only a null Reader is tested here, not IsOpened as in multiGBInitSetting. Both
                // handlers catch their own exceptions, so a failed frequency read doesn't stop the
                // link mode read, and two message boxes can appear; m_bError is not reset here.
                if (this.Reader != null)
                {// 已经链接到阅读器
                    this.bttnGBGetFre_Click(this, EventArgs.Empty);          // 获得工作频率
                    this.bttnGBGetLinkMode_Click(this, EventArgs.Empty);     // 获得链路配置
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called through Dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. The five region radios share groupBox2 and form one exclusive
        /// group, and the four mode radios share groupBox3 and form another. Only the region radios
        /// get a CheckedChanged handler. The step box and its labels start hidden and both combos
        /// start as DropDownList, which matches the standard-region state.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.groupBox3 = new GroupBox();
            this.bttnGBGetLinkMode = new Button();
            this.bttnGBSetLinkMode = new Button();
            this.groupBox2 = new GroupBox();
            this.bttnGBSetFre = new Button();
            this.bttnGBGetFre = new Button();
            this.cmbCountChannel_GB = new ComboBox();
            this.lblCountChannel_GB = new Label();
            this.lblStepChannelUnit_GB = new Label();
            this.lblStartFreUnit_GB = new Label();
            this.lblStepChannel_GB = new Label();
            this.txbStepChannel_GB = new TextBox();
            this.lblStartChannel_GB = new Label();
            this.cmbStartChannel_GB = new ComboBox();
            this.rdbUserDef_GB = new RadioButton();
            this.rdbETSI_GB = new RadioButton();
            this.rdbCHN2_GB = new RadioButton();
            this.rdbCHN1_GB = new RadioButton();
            this.rdbFCC_GB = new RadioButton();
            this.rdbGBLinkMode3 = new RadioButton();
            this.rdbGBLinkMode2 = new RadioButton();
            this.rdbGBLinkMode1 = new RadioButton();
            this.rdbGBLinkMode0 = new RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(667, 214);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "GB参数";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox3.Controls.Add(this.rdbGBLinkMode3);
            this.groupBox3.Controls.Add(this.rdbGBLinkMode2);
            this.groupBox3.Controls.Add(this.rdbGBLinkMode1);
            this.groupBox3.Controls.Add(this.rdbGBLinkMode0);
            this.groupBox3.Controls.Add(this.bttnGBGetLinkMode);
            this.groupBox3.Controls.Add(this.bttnGBSetLinkMode);
            this.groupBox3.Location = new Point(6, 108);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(655, 83);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "链路模式";
            // 
            // bttnGBGetLinkMode
            // 
            this.bttnGBGetLinkMode.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.bttnGBGetLinkMode.Location = new Point(568, 19);
            this.bttnGBGetLinkMode.Margin = new Padding(3, 4, 3, 4);
            this.bttnGBGetLinkMode.Name = "bttnGBGetLinkMode";
            this.bttnGBGetLinkMode.Size = new Size(75, 23);
            this.bttnGBGetLinkMode.TabIndex = 10;
            this.bttnGBGetLinkMode.Text = "获取(&G)";
            this.bttnGBGetLinkMode.UseVisualStyleBackColor = true;
            this.bttnGBGetLinkMode.Click += new EventHandler(this.bttnGBGetLinkMode_Click);
            // 
            // bttnGBSetLinkMode
            // 
            this.bttnGBSetLinkMode.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.bttnGBSetLinkMode.Location = new Point(568, 47);
            this.bttnGBSetLinkMode.Margin = new Padding(3, 4, 3, 4);
            this.bttnGBSetLinkMode.Name = "bttnGBSetLinkMode";
            this.bttnGBSetLinkMode.Size = new Size(75, 23);
            this.bttnGBSetLinkMode.TabIndex = 11;
            this.bttnGBSetLinkMode.Text = "设置(&H)";
            this.bttnGBSetLinkMode.UseVisualStyleBackColor = true;
            this.bttnGBSetLinkMode.Click += new EventHandler(this.bttnGBSetLinkMode_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox2.Controls.Add(this.bttnGBSetFre);
            this.groupBox2.Controls.Add(this.bttnGBGetFre);
            this.groupBox2.Controls.Add(this.cmbCountChannel_GB);
            this.groupBox2.Controls.Add(this.lblCountChannel_GB);
            this.groupBox2.Controls.Add(this.lblStepChannelUnit_GB);
            this.groupBox2.Controls.Add(this.lblStartFreUnit_GB);
            this.groupBox2.Controls.Add(this.lblStepChannel_GB);
            this.groupBox2.Controls.Add(this.txbStepChannel_GB);
            this.groupBox2.Controls.Add(this.lblStartChannel_GB);
            this.groupBox2.Controls.Add(this.cmbStartChannel_GB);
            this.groupBox2.Controls.Add(this.rdbUserDef_GB);
            this.groupBox2.Controls.Add(this.rdbETSI_GB);
            this.groupBox2.Controls.Add(this.rdbCHN2_GB);
            this.groupBox2.Controls.Add(this.rdbCHN1_GB);
            this.groupBox2.Controls.Add(this.rdbFCC_GB);
            this.groupBox2.Location = new Point(6, 24);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(655, 76);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "工作频率";
            // 
            // bttnGBSetFre
            // 
            this.bttnGBSetFre.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.bttnGBSetFre.Location = new Point(568, 47);
            this.bttnGBSetFre.Name = "bttnGBSetFre";
            this.bttnGBSetFre.Size = new Size(75, 23);
            this.bttnGBSetFre.TabIndex = 22;
            this.bttnGBSetFre.Text = "设置(&S)";
            this.bttnGBSetFre.UseVisualStyleBackColor = true;
            this.bttnGBSetFre.Click += new EventHandler(this.bttnGBSetFre_Click);
            // 
            // bttnGBGetFre
            // 
            this.bttnGBGetFre.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.bttnGBGetFre.Location = new Point(568, 17);
            this.bttnGBGetFre.Name = "bttnGBGetFre";
            this.bttnGBGetFre.Size = new Size(75, 23);
            this.bttnGBGetFre.TabIndex = 21;
            this.bttnGBGetFre.Text = "获取(&G)";
            this.bttnGBGetFre.UseVisualStyleBackColor = true;
            this.bttnGBGetFre.Click += new EventHandler(this.bttnGBGetFre_Click);
            // 
            // cmbCountChannel_GB
            // 
            this.cmbCountChannel_GB.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCountChannel_GB.FormattingEnabled = true;
            this.cmbCountChannel_GB.Location = new Point(449, 48);
            this.cmbCountChannel_GB.Name = "cmbCountChannel_GB";
            this.cmbCountChannel_GB.Size = new Size(74, 20);
            this.cmbCountChannel_GB.TabIndex = 20;
            // 
            // lblCountChannel_GB
            // 
            this.lblCountChannel_GB.AutoSize = true;
            this.lblCountChannel_GB.Location = new Point(378, 51);
            this.lblCountChannel_GB.Name = "lblCountChannel_GB";
            this.lblCountChannel_GB.Size = new Size(65, 12);
            this.lblCountChannel_GB.TabIndex = 19;
            this.lblCountChannel_GB.Text = "信道个数：";
            // 
            // lblStepChannelUnit_GB
            // 
            this.lblStepChannelUnit_GB.AutoSize = true;
            this.lblStepChannelUnit_GB.Location = new Point(344, 51);
            this.lblStepChannelUnit_GB.Name = "lblStepChannelUnit_GB";
            this.lblStepChannelUnit_GB.Size = new Size(23, 12);
            this.lblStepChannelUnit_GB.TabIndex = 18;
            this.lblStepChannelUnit_GB.Text = "KHz";
            this.lblStepChannelUnit_GB.Visible = false;
            // 
            // lblStartFreUnit_GB
            // 
            this.lblStartFreUnit_GB.AutoSize = true;
            this.lblStartFreUnit_GB.Location = new Point(167, 51);
            this.lblStartFreUnit_GB.Name = "lblStartFreUnit_GB";
            this.lblStartFreUnit_GB.Size = new Size(23, 12);
            this.lblStartFreUnit_GB.TabIndex = 15;
            this.lblStartFreUnit_GB.Text = "MHz";
            // 
            // lblStepChannel_GB
            // 
            this.lblStepChannel_GB.AutoSize = true;
            this.lblStepChannel_GB.Location = new Point(199, 51);
            this.lblStepChannel_GB.Name = "lblStepChannel_GB";
            this.lblStepChannel_GB.Size = new Size(65, 12);
            this.lblStepChannel_GB.TabIndex = 16;
            this.lblStepChannel_GB.Text = "信道间隔：";
            this.lblStepChannel_GB.Visible = false;
            // 
            // txbStepChannel_GB
            // 
            this.txbStepChannel_GB.BackColor = SystemColors.Window;
            this.txbStepChannel_GB.Location = new Point(270, 48);
            this.txbStepChannel_GB.Name = "txbStepChannel_GB";
            this.txbStepChannel_GB.Size = new Size(70, 21);
            this.txbStepChannel_GB.TabIndex = 17;
            this.txbStepChannel_GB.Visible = false;
            // 
            // lblStartChannel_GB
            // 
            this.lblStartChannel_GB.AutoSize = true;
            this.lblStartChannel_GB.Location = new Point(18, 51);
            this.lblStartChannel_GB.Name = "lblStartChannel_GB";
            this.lblStartChannel_GB.Size = new Size(65, 12);
            this.lblStartChannel_GB.TabIndex = 13;
            this.lblStartChannel_GB.Text = "起始频率：";
            // 
            // cmbStartChannel_GB
            // 
            this.cmbStartChannel_GB.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbStartChannel_GB.FormattingEnabled = true;
            this.cmbStartChannel_GB.Location = new Point(89, 48);
            this.cmbStartChannel_GB.Name = "cmbStartChannel_GB";
            this.cmbStartChannel_GB.Size = new Size(74, 20);
            this.cmbStartChannel_GB.TabIndex = 14;
            // 
            // rdbUserDef_GB
            // 
            this.rdbUserDef_GB.AutoSize = true;
            this.rdbUserDef_GB.Location = new Point(434, 20);
            this.rdbUserDef_GB.Name = "rdbUserDef_GB";
            this.rdbUserDef_GB.Size = new Size(83, 16);
            this.rdbUserDef_GB.TabIndex = 4;
            this.rdbUserDef_GB.TabStop = true;
            this.rdbUserDef_GB.Text = "自定义频点";
            this.rdbUserDef_GB.UseVisualStyleBackColor = true;
            this.rdbUserDef_GB.CheckedChanged += new EventHandler(this.rdbGBFreq_CheckedChanged);
            // 
            // rdbETSI_GB
            // 
            this.rdbETSI_GB.AutoSize = true;
            this.rdbETSI_GB.Location = new Point(332, 20);
            this.rdbETSI_GB.Name = "rdbETSI_GB";
            this.rdbETSI_GB.Size = new Size(47, 16);
            this.rdbETSI_GB.TabIndex = 3;
            this.rdbETSI_GB.TabStop = true;
            this.rdbETSI_GB.Text = "ETSI";
            this.rdbETSI_GB.UseVisualStyleBackColor = true;
            this.rdbETSI_GB.CheckedChanged += new EventHandler(this.rdbGBFreq_CheckedChanged);
            // 
            // rdbCHN2_GB
            // 
            this.rdbCHN2_GB.AutoSize = true;
            this.rdbCHN2_GB.Location = new Point(224, 21);
            this.rdbCHN2_GB.Name = "rdbCHN2_GB";
            this.rdbCHN2_GB.Size = new Size(53, 16);
            this.rdbCHN2_GB.TabIndex = 2;
            this.rdbCHN2_GB.TabStop = true;
            this.rdbCHN2_GB.Text = "CHN-2";
            this.rdbCHN2_GB.UseVisualStyleBackColor = true;
            this.rdbCHN2_GB.CheckedChanged += new EventHandler(this.rdbGBFreq_CheckedChanged);
            // 
            // rdbCHN1_GB
            // 
            this.rdbCHN1_GB.AutoSize = true;
            this.rdbCHN1_GB.Location = new Point(116, 21);
            this.rdbCHN1_GB.Name = "rdbCHN1_GB";
            this.rdbCHN1_GB.Size = new Size(53, 16);
            this.rdbCHN1_GB.TabIndex = 1;
            this.rdbCHN1_GB.TabStop = true;
            this.rdbCHN1_GB.Text = "CHN-1";
            this.rdbCHN1_GB.UseVisualStyleBackColor = true;
            this.rdbCHN1_GB.CheckedChanged += new EventHandler(this.rdbGBFreq_CheckedChanged);
            // 
            // rdbFCC_GB
            // 
            this.rdbFCC_GB.AutoSize = true;
            this.rdbFCC_GB.Location = new Point(20, 21);
            this.rdbFCC_GB.Name = "rdbFCC_GB";
            this.rdbFCC_GB.Size = new Size(41, 16);
            this.rdbFCC_GB.TabIndex = 0;
            this.rdbFCC_GB.TabStop = true;
            this.rdbFCC_GB.Text = "FCC";
            this.rdbFCC_GB.UseVisualStyleBackColor = true;
            this.rdbFCC_GB.CheckedChanged += new EventHandler(this.rdbGBFreq_CheckedChanged);
            // 
            // rdbGBLinkMode3
            // 
            this.rdbGBLinkMode3.AutoSize = true;
            this.rdbGBLinkMode3.Location = new Point(270, 50);
            this.rdbGBLinkMode3.Name = "rdbGBLinkMode3";
            this.rdbGBLinkMode3.Size = new Size(209, 16);
            this.rdbGBLinkMode3.TabIndex = 15;
            this.rdbGBLinkMode3.TabStop = true;
            this.rdbGBLinkMode3.Text = "模式3：320KHz Miller4 Tc 6.25us";
            this.rdbGBLinkMode3.UseVisualStyleBackColor = true;
            // 
            // rdbGBLinkMode2
            // 
            this.rdbGBLinkMode2.AutoSize = true;
            this.rdbGBLinkMode2.Location = new Point(20, 50);
            this.rdbGBLinkMode2.Name = "rdbGBLinkMode2";
            this.rdbGBLinkMode2.Size = new Size(185, 16);
            this.rdbGBLinkMode2.TabIndex = 14;
            this.rdbGBLinkMode2.TabStop = true;
            this.rdbGBLinkMode2.Text = "模式2：320KHz FM0 Tc 6.25us";
            this.rdbGBLinkMode2.UseVisualStyleBackColor = true;
            // 
            // rdbGBLinkMode1
            // 
            this.rdbGBLinkMode1.AutoSize = true;
            this.rdbGBLinkMode1.Location = new Point(270, 22);
            this.rdbGBLinkMode1.Name = "rdbGBLinkMode1";
            this.rdbGBLinkMode1.Size = new Size(209, 16);
            this.rdbGBLinkMode1.TabIndex = 13;
            this.rdbGBLinkMode1.TabStop = true;
            this.rdbGBLinkMode1.Text = "模式1：174KHz Miller8 Tc 6.25us";
            this.rdbGBLinkMode1.UseVisualStyleBackColor = true;
            // 
            // rdbGBLinkMode0
            // 
            this.rdbGBLinkMode0.AutoSize = true;
            this.rdbGBLinkMode0.Location = new Point(20, 22);
            this.rdbGBLinkMode0.Name = "rdbGBLinkMode0";
            this.rdbGBLinkMode0.Size = new Size(179, 16);
            this.rdbGBLinkMode0.TabIndex = 12;
            this.rdbGBLinkMode0.TabStop = true;
            this.rdbGBLinkMode0.Text = "模式0：64KHz FM0 Tc 6.25us";
            this.rdbGBLinkMode0.UseVisualStyleBackColor = true;
            // 
            // MultiGbRFPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "MultiGbRFPanel";
            this.Size = new Size(673, 220);
            this.Load += new EventHandler(this.MultiGbRFPanel_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
