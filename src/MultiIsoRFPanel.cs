/*
 * A user control that reads and writes a reader's RF settings through reader.MultiProto: the
 * working frequency plan (region, start frequency, channel step, channel count) and a single link
 * mode byte. The owner form, set through SetOwner, provides both the Reader and the log sink;
 * until it is set, Reader is null and every button handler ends in its error path. Region radio
 * buttons carry ChannelRegionItem tags, and checking one refills the start and count combos that
 * the get and set frequency handlers then select from or read. multiISOInitSetting reads the
 * frequency first and the link mode second, using the shared m_bError flag to stop after a failed
 * frequency read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ZRM100_Net;

namespace ZRM100
{
    public partial class MultiIsoRFPanel : UserControl
    {
        /// <summary>
        /// Source of Reader and of logging; stays null until SetOwner is called.
        /// </summary>
        private FrmMain m_owner = null;
        /// <summary>
        /// Set to true by the two get handlers when they fail; multiISOInitSetting clears it before
        /// reading and checks it between the two reads. The set handlers never touch it.
        /// </summary>
        private bool m_bError;

        internal void SetOwner(FrmMain owner)
        {
            m_owner = owner;
        }

        public MultiIsoRFPanel()
        {
            InitializeComponent();
            // Tags are assigned after InitializeComponent because the radio buttons only exist
            // from then on; rdbISOFreq_CheckedChanged and bttnISOSetFre_Click both read these tags
            // back.
            rdbFCC.Tag = ChannelRegionItem.FCCRegion;
            rdbCHN1.Tag = ChannelRegionItem.China1Region;
            rdbCHN2.Tag = ChannelRegionItem.China2Region;
            rdbETSI.Tag = ChannelRegionItem.ETSIRegion;
            rdbUserDef.Tag = ChannelRegionItem.CustomRegion;

            // Each link mode combo starts on its first item (FM0), so a row the user checks
            // without touching its combo encodes as that row's base value.
            cbxISOLinkMode0.SelectedIndex = 0;
            cbxISOLinkMode1.SelectedIndex = 0;
            cbxISOLinkMode2.SelectedIndex = 0;
            cbxISOLinkMode3.SelectedIndex = 0;
            cbxISOLinkMode4.SelectedIndex = 0;
        }
        /// <summary>
        /// Passes through the owner's Reader, or null when no owner has been set.
        /// </summary>
        public Reader Reader
        {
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
        /// Decodes the link mode byte in blocks of four: linkMode / 4 picks the row (0 to 4) and
        /// linkMode % 4 picks the combo item. For example, 9 checks row 2 and selects index 1
        /// (Miller2). Values of 20 or more uncheck every row. cbxISOLinkMode3 has only two items,
        /// so only 12 and 13 display in that row; 14 or 15 make the SelectedIndex assignment throw,
        /// and that exception lands in the catch.
        /// </summary>
        internal void bttnISOGetLinkMode_Click(object sender, EventArgs e)
        {
            try
            {
                Reader reader = Reader;
                if (reader == null)
                {
                    throw new Exception("程序出现意外错误");
                }

                byte linkMode = reader.MultiProto.GetRfParam(0);

                if (linkMode >= 0 && linkMode < 4)
                {
                    rdbISOLinkMode0.Checked = true;
                    cbxISOLinkMode0.SelectedIndex = linkMode;
                }
                else if (linkMode >= 4 && linkMode < 8)
                {
                    rdbISOLinkMode1.Checked = true;
                    cbxISOLinkMode1.SelectedIndex = linkMode - 4;
                }
                else if (linkMode >= 8 && linkMode < 12)
                {
                    rdbISOLinkMode2.Checked = true;
                    cbxISOLinkMode2.SelectedIndex = linkMode - 8;
                }
                else if (linkMode >= 12 && linkMode < 16)
                {
                    rdbISOLinkMode3.Checked = true;
                    cbxISOLinkMode3.SelectedIndex = linkMode - 12;
                }
                else if (linkMode >= 16 && linkMode < 20)
                {
                    rdbISOLinkMode4.Checked = true;
                    cbxISOLinkMode4.SelectedIndex = linkMode - 16;
                }
                else
                {
                    // Only the radio buttons are cleared; the combos keep whatever index they had.
                    ClearLinkMode();
                }
                WriteLog(MessageType.Info, "阅读器射频链路参数获取成功", null);
            }
            catch (Exception ex)
            {
                // Marks the failure for multiISOInitSetting, which resets the flag before each
                // run.
                m_bError = true;
                WriteLog(MessageType.Error, "获取阅读器射频链路参数失败：", ex);
                MessageBox.Show(this, "获取阅读器射频链路参数失败：" + ex.Message, this.Text);
            }
        }

        /// <summary>
        /// With no row checked, bttnISOSetLinkMode_Click refuses to send until the user picks a
        /// row.
        /// </summary>
        private void ClearLinkMode()
        {
            rdbISOLinkMode0.Checked = false;
            rdbISOLinkMode1.Checked = false;
            rdbISOLinkMode2.Checked = false;
            rdbISOLinkMode3.Checked = false;
            rdbISOLinkMode4.Checked = false;
        }
        /// <summary>
        /// Messages are dropped when no owner is set.
        /// </summary>
        private void WriteLog(MessageType type, string msg, Exception ex)
        {
            if (m_owner != null)
                m_owner.WriteLog(type, msg, ex);
        }

        /// <summary>
        /// Inverse of bttnISOGetLinkMode_Click: the byte is 4 × row + combo index. For example, row
        /// 3 with Miller2 (index 1) gives 12 + 1 = 13. The radio buttons share one group box, so at
        /// most one of them is checked.
        /// </summary>
        private void bttnISOSetLinkMode_Click(object sender, EventArgs e)
        {
            try
            {
                Reader reader = Reader;
                if (reader == null)
                {
                    throw new Exception("程序出现意外错误");
                }
                byte linkMode = 0x00;

                if (rdbISOLinkMode0.Checked)
                {
                    linkMode = (byte)cbxISOLinkMode0.SelectedIndex;
                }
                else if (rdbISOLinkMode1.Checked)
                {
                    linkMode = (byte)(4 + cbxISOLinkMode1.SelectedIndex);
                }
                else if (rdbISOLinkMode2.Checked)
                {
                    linkMode = (byte)(8 + cbxISOLinkMode2.SelectedIndex);
                }
                else if (rdbISOLinkMode3.Checked)
                {
                    linkMode = (byte)(12 + cbxISOLinkMode3.SelectedIndex);
                }
                else if (rdbISOLinkMode4.Checked)
                {
                    linkMode = (byte)(16 + cbxISOLinkMode4.SelectedIndex);
                }
                else
                {
                    // Reached when no row is checked, for example after ClearLinkMode.
                    throw new Exception("请先选择链路模式");
                }
                // Uses the same parameter index 0 that the get handler reads.
                reader.MultiProto.SetRfParam(0, linkMode);
                WriteLog(MessageType.Info, "阅读器射频链路参数设置成功", null);
            }
            catch (Exception ex)
            {
                WriteLog(MessageType.Error, "设置阅读器射频链路参数失败：", ex);
                MessageBox.Show(this, "设置阅读器射频链路参数失败：" + ex.Message, this.Text);
            }
        }

        /// <summary>
        /// Shared by all five region buttons. It does not look at Checked, so it runs both for the
        /// button losing its check and for the one gaining it. Each run first empties both combos.
        /// </summary>
        private void rdbISOFreq_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                cmbStartChannel.Items.Clear();
                cmbCountChannel.Items.Clear();

                ChannelRegionItem item = ((RadioButton)sender).Tag as ChannelRegionItem;
                if (item == null)
                {
                    return;
                }
                // Custom region: the combos become editable and get no items, so the user types
                // the start frequency and channel count, and the step box is shown.
                if (item.Value == ChannelRegion.Custom)
                {
                    lblCountChannel.Text = "信道个数：";
                    cmbStartChannel.DropDownStyle = ComboBoxStyle.DropDown;
                    cmbCountChannel.DropDownStyle = ComboBoxStyle.DropDown;
                    txbStepChannel.Visible = true;
                    lblStepChannel.Visible = true;
                    lblStepChannelUnit.Visible = true;
                }
                else
                {
                    // Preset region: the combos become pick-only lists filled from the tagged
                    // item, and the step box is hidden.
                    lblCountChannel.Text = "结束频率：";
                    cmbStartChannel.DropDownStyle = ComboBoxStyle.DropDownList;
                    cmbCountChannel.DropDownStyle = ComboBoxStyle.DropDownList;
                    txbStepChannel.Visible = false;
                    lblStepChannel.Visible = false;
                    lblStepChannelUnit.Visible = false;

                    cmbStartChannel.Items.AddRange(item.GetChannelItems());
                    cmbCountChannel.Items.AddRange(item.GetChanelCounts());
                    // This only displays the step; for preset regions bttnISOSetFre_Click takes
                    // the step from item.FreqStep, not from this box.
                    txbStepChannel.Text = item.FreqStep.ToString();

                    if (cmbStartChannel.Items.Count > 0)
                    {
                        cmbStartChannel.SelectedIndex = 0;
                    }
                    if (cmbCountChannel.Items.Count > 0)
                    {
                        // Defaults to the last count entry in the list.
                        cmbCountChannel.SelectedIndex = cmbCountChannel.Items.Count - 1;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text);
            }
        }

        /// <summary>
        /// Does nothing without an opened reader. Clearing m_bError first keeps an earlier failure
        /// from blocking this run, and the link mode is read only if the frequency read succeeded.
        /// </summary>
        internal void multiISOInitSetting()
        {
            Reader reader = Reader;
            if (reader == null || false == reader.IsOpened)
            {
                return;
            }
            m_bError = false;
            bttnISOGetFre_Click(this, EventArgs.Empty);
            if (m_bError )
            {
                return;
            }
            bttnISOGetLinkMode_Click(this, EventArgs.Empty);
        }

        internal void bttnISOGetFre_Click(object sender, EventArgs e)
        {
            try
            {
                Reader reader = Reader;
                if (reader == null)
                {
                    throw new Exception("程序出现意外错误");
                }
                FreqInfo fi = reader.MultiProto.GetFrequency(0);
                // A null result is handled the same way as the Custom region below.
                ChannelRegionItem item = ChannelRegionItem.OptionFromValue((ChannelRegion)fi.Region, !Properties.Settings.Default.IsTest);
                if (item == null || item.Value == ChannelRegion.Custom)
                {
                    // The custom button is checked before any Text is written, so when the check
                    // changes, the handler has already made the combos editable and cleared their
                    // lists. The typed values set here then stay as entered.
                    rdbUserDef.Checked = true;
                    // Three decimals, e.g. 920.125f becomes "920.125".
                    cmbStartChannel.Text = fi.StartFreq.ToString("F3");
                    txbStepChannel.Text = fi.StepFreq.ToString();
                    cmbCountChannel.Text = fi.Count.ToString();
                }
                else
                {
                    // Checking a preset button fills the combos through rdbISOFreq_CheckedChanged.
                    // If that button was already checked, no event fires and the lists from the
                    // earlier fill are searched.
                    switch (item.Value)
                    {
                        case ChannelRegion.FCC:
                            rdbFCC.Checked = true;
                            break;
                        case ChannelRegion.China_1:
                            rdbCHN1.Checked = true;
                            break;
                        case ChannelRegion.China_2:
                            rdbCHN2.Checked = true;
                            break;
                        case ChannelRegion.ETSI:
                            rdbETSI.Checked = true;
                            break;
                        // Any other region value falls back to the custom display and returns
                        // early, so the final success log line is not written.
                        default:
                            rdbUserDef.Checked = true;
                            cmbStartChannel.Text = fi.StartFreq.ToString("F3");
                            txbStepChannel.Text = fi.StepFreq.ToString();
                            cmbCountChannel.Text = fi.Count.ToString();
                            return;
                    }

                    ChannelItem startChannelItem = null;
                    foreach (ChannelItem ci in cmbStartChannel.Items)
                    {
                        // Matches within 0.01 MHz so that float rounding in the device value still
                        // finds the list entry.
                        if (Math.Abs(ci.Freq - fi.StartFreq) < 0.01)
                        {
                            startChannelItem = ci;
                            break;
                        }
                    }

                    ChannelCount countChannel = null;
                    // The count is looked up only when the start frequency matched; otherwise both
                    // selections end up null.
                    if (startChannelItem != null)
                    {
                        foreach (ChannelCount cc in cmbCountChannel.Items)
                        {
                            if (cc.Count == fi.Count)
                            {
                                countChannel = cc;
                                break;
                            }
                        }
                    }
                    // A null SelectedItem clears the selection. bttnISOSetFre_Click then rejects
                    // the preset until the user picks values.
                    cmbStartChannel.SelectedItem = startChannelItem;
                    cmbCountChannel.SelectedItem = countChannel;
                    txbStepChannel.Text = fi.StepFreq.ToString();
                }
                WriteLog(MessageType.Info, "阅读器射频工作频率获取成功", null);
            }
            catch (Exception ex)
            {
                m_bError = true;
                WriteLog(MessageType.Error, "阅读器射频工作频率获取失败：", ex);
                MessageBox.Show(this, "阅读器射频工作频率获取失败：" + ex.Message, this.Text);
            }
        }

        /// <summary>
        /// Builds a FreqInfo either from typed values (Custom) or from the selected list items
        /// (presets) and sends it with SetFrequency. For example, in Custom mode the inputs
        /// "902.75", "500" and "20" give StartFreq 902.75, StepFreq 500 and Count 20.
        /// </summary>
        private void bttnISOSetFre_Click(object sender, EventArgs e)
        {
            try
            {
                Reader reader = Reader;
                if (reader == null)
                {
                    throw new Exception("程序出现意外错误");
                }
                ChannelRegionItem item;
                if (rdbFCC.Checked)
                {
                    item = rdbFCC.Tag as ChannelRegionItem;
                }
                else if (rdbCHN1.Checked)
                {
                    item = rdbCHN1.Tag as ChannelRegionItem;
                }
                else if (rdbCHN2.Checked)
                {
                    item = rdbCHN2.Tag as ChannelRegionItem;
                }
                else if (rdbETSI.Checked)
                {
                    item = rdbETSI.Tag as ChannelRegionItem;
                }
                else if (rdbUserDef.Checked)
                {
                    item = rdbUserDef.Tag as ChannelRegionItem;
                }
                else
                {
                    // No region is checked, as in the initial state before any frequency read.
                    throw new Exception("请选择地域");
                }

                float startFreq;
                int channelStep;
                int channelCount;

                if (item.Value == ChannelRegion.Custom)
                {
                    string text = cmbStartChannel.Text.Trim();
                    if (text.Length == 0)
                    {
                        throw new Exception("请输入起始频率");
                    }
                    string channelStepStr = txbStepChannel.Text.Trim();
                    if (channelStepStr.Length == 0)
                    {
                        throw new Exception("请输入信道间隔频率");
                    }
                    string channelCountStr = cmbCountChannel.Text.Trim();
                    if (channelCountStr.Length == 0)
                    {
                        throw new Exception("请输入信道个数");
                    }
                    // The start frequency must parse as a float between 840 and 960 inclusive.
                    if (false == float.TryParse(text, out startFreq) || startFreq < 840.0f || startFreq > 960.0f)
                    {
                        throw new Exception("输入的\"起始频率\"值必须是840~960（包括840和960）之间的数（可以是小数）");
                    }
                    channelStep = Util.NumberFromString(channelStepStr);
                    // The range checks keep the step within 0 to 2000 and the count within 1 to
                    // 50, so the ushort and byte casts below keep their values.
                    if (channelStep < 0 || channelStep > 2000)
                    {
                        throw new Exception("输入的\"信道间隔频率\"值必须是0~2000（包括0和2000）之间的整数");
                    }
                    channelCount = Util.NumberFromString(channelCountStr);
                    if (channelCount < 1 || channelCount > 50)
                    {
                        throw new Exception("输入的\"信道间隔频率\"值必须是1~50（包括1和50）之间的整数");
                    }
                }
                else
                {
                    ChannelItem startChannelItem = cmbStartChannel.SelectedItem as ChannelItem;
                    if (startChannelItem == null)
                    {
                        throw new Exception("请选择起始频率");
                    }
                    startFreq = startChannelItem.Freq;
                    ChannelCount channelCountItem = cmbCountChannel.SelectedItem as ChannelCount;
                    if (channelCountItem == null)
                    {
                        throw new Exception("请选择信道个数");
                    }
                    channelCount = channelCountItem.Count;
                    // For preset regions the step comes from the region item, not from the hidden
                    // text box.
                    channelStep = item.FreqStep;
                }

                FreqInfo fi = new FreqInfo();
                // The region is sent as the byte value of the ChannelRegion enum member.
                fi.Region = (byte)item.Value;
                fi.StartFreq = startFreq;
                fi.StepFreq = (ushort)channelStep;
                fi.Count = (byte)channelCount;
                reader.MultiProto.SetFrequency(0, fi);
                WriteLog(MessageType.Info, "阅读器射频工作频率设置成功", null);
            }
            catch (Exception ex)
            {
                WriteLog(MessageType.Error, "阅读器射频工作频率设置失败：", ex);
                MessageBox.Show(this, "阅读器射频工作频率设置失败：" + ex.Message, this.Text);
            }
        }
    }
}
