/*
 * A user control that runs tag inventories on a reader in a worker thread and shows the results a
 * page at a time. Either start button checks the chosen mode, saves it to Settings and starts
 * MultiInventoryThread. That thread starts the reader inventory, pulls tag records one at a time,
 * parses them by the field flags and merges them under lock(m_tags). ShowTag moves to the UI
 * thread to draw the current page and the counters. Stopping sets StopInventory, joins the thread
 * and then stops the reader. Other handlers page, export, pick the fields the reader sends and
 * edit the per-protocol select/sort and query settings.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.IO;

using ZRM100_Net;
using ZRM100.Properties;

namespace ZRM100
{
    public class InventoryPanel : UserControl
    {
        /// <summary>
        /// Source of Protocol, Reader, logging and the closed state. It stays null until SetOwner
        /// is called, and every use checks for null first.
        /// </summary>
        private FrmMain m_owner;

        /// <summary>
        /// 当前页索引
        /// </summary>
        private int m_iPageIndex;

        /// <summary>
        /// 当前每页显示行数
        /// </summary>
        private int m_iPageLines = 30;
        /// <summary>
        /// CreateMask() gives 1 and CreateMask(1) gives 2, so the two flags are separate bits of
        /// m_flags.
        /// </summary>
        private static readonly int FLAG_IN_INVENTORY = BitVector32.CreateMask();
        private static readonly int FLAG_STOP_INVENTORY = BitVector32.CreateMask(FLAG_IN_INVENTORY);

        /// <summary>
        /// Holds both flags, read and written through the InInventory and StopInventory properties.
        /// </summary>
        private BitVector32 m_flags;

        private Label label1;
        private Label lblInvCount;
        private Label label3;
        private Label label4;
        private Label lblInvRate;
        private Label lblInvTime;
        private Label label7;
        private Label label8;
        private Label lblInvTotalCount;
        private Label lblInvTotalTime;
        private ListView lsvTags;
        private ColumnHeader colNum;
        private ColumnHeader colCode;
        private ColumnHeader colPC;
        private ColumnHeader colCount;
        private ColumnHeader colRssi;
        private ColumnHeader colCw;
        private Button btnFirstPage;
        private Button btnPrevPage;
        private Button btnNextPage;
        private Button btnLastPage;
        private RadioButton rdbScene2;
        private RadioButton rdbScene1;
        private TextBox txbInvTime;
        private ColumnHeader colCRC;

        private TextBox txbPageLines;
        private Label label5;
        private Label label6;
        private RadioButton rdbScene3;
        private RadioButton rdbScene0;
        private RadioButton rdbScene4;
        private TextBox txbInvCount;
        private TextBox txbInvTagCount;
        private Label lblUnit1;
        private Label lblUnit2;
        private Label lblUnit3;
        private Button btnClear;
        private Button btnSave;
        private SaveFileDialog sfd;

        private Button btnInventory_filter;
        private Button bttnMultiInventory;

        private ColumnHeader colProto;
        /// <summary>
        /// Tags are stored by code through TagCodeCompare, so repeated reads of one code hit the
        /// same entry. m_tagList holds the same items in first-seen order and drives paging and
        /// export. Both are guarded by lock(m_tags).
        /// </summary>
        private Dictionary<byte[], ShowTagItem> m_tags = new Dictionary<byte[], ShowTagItem>(1024, new TagCodeCompare());
        private List<ShowTagItem> m_tagList = new List<ShowTagItem>(1024);
        /// <summary>
        /// Counts every read in the current run, repeats included, while m_tagList counts only
        /// distinct codes. Their ratio is the rate shown by ShowTag.
        /// </summary>
        private int m_iInvTagCount;
        /// <summary>
        /// Environment.TickCount taken when the read loop starts. Elapsed time is measured from it.
        /// </summary>
        private int m_iInvStartTick;
        /// <summary>
        /// Starts at 1, and the loop always adds 1 to the elapsed ticks, so the rate division in
        /// ShowTag never divides by zero.
        /// </summary>
        private int m_iInvTimeMs = 1;
        /// <summary>
        /// The timeout passed to every InventoryStop call in this class.
        /// </summary>
        private static readonly ushort s_usStopInventoryTimeout = 10000;

        /// <summary>
        /// The running inventory thread. It is replaced each time a run starts, and
        /// CloseInventoryThread joins it.
        /// </summary>
        private Thread m_thInventory;
        /// <summary>
        /// The command type for reader.MultiProto.Inventory. The filter button sets it to 0x10
        /// through 0x13, and the plain button sets it to 0 through 3, for the same five scenes.
        /// </summary>
        private byte m_btInvType;
        /// <summary>
        /// The scene's numeric argument: seconds for scene 1, rounds for scene 2, tag count for
        /// scene 3, and zero otherwise.
        /// </summary>
        private uint m_uiInvParam;
        /// <summary>
        /// Set to 1 while a ShowTag call is queued on the UI thread but has not yet run. Further
        /// calls from the worker are dropped until it is cleared.
        /// </summary>
        private int m_iShowingTag;


        private Protocol m_proto;
        private byte m_protoMask;

        Button btnISOSelect;
        Button btnGBSort;
        Button btnGJBSort;
        private GroupBox gbx_inventFileds;
        private CheckBox cbx_if_CRC;
        private CheckBox cbx_if_channel;
        private CheckBox cbx_if_ant;
        private CheckBox cbx_if_type;
        private CheckBox cbx_if_RSSI;

        private CheckBox cbx_if_PC;
        private CheckBox cbx_useFieldsSetting;

        /// <summary>
        /// These two arrays are indexed by the byte value of Protocol (ISO, GB, GJB). They hold the
        /// last parameters read from or written to the reader.
        /// </summary>
        private SelectSortParam[] m_SelectSortParam = new SelectSortParam[3];
        private QueryParam[] m_QueryParam = new QueryParam[3];
        /// <summary>
        /// Checkboxes in bit order for getTransFlag: bit 0 type, 1 RSSI, 2 antenna, 3 channel, 4
        /// CRC, 5 PC. getTagItem parses the record fields in the same order.
        /// </summary>
        private CheckBox[] m_chbTransFlag = new CheckBox[6];
        /// <summary>
        /// The antenna count from Settings, clamped to 1 through 8 in InventoryPanel_Load. It is
        /// used only in the count column header.
        /// </summary>
        private byte m_antMaxCount;

        /// <summary>
        /// Falls back to ISO when no owner has been set. Reader, by contrast, gives null in that
        /// case.
        /// </summary>
        public Protocol Protocol { get { return m_owner != null ? m_owner.Protocol : Protocol.ISO; } }
        public Reader Reader { get { return m_owner != null ? m_owner.Reader : null; } }


        protected Boolean InInventory { get { return m_flags[FLAG_IN_INVENTORY]; } set { m_flags[FLAG_IN_INVENTORY] = value; } }
        public Boolean StopInventory { get { return m_flags[FLAG_STOP_INVENTORY]; } set { m_flags[FLAG_STOP_INVENTORY] = value; } }

        /// <summary>
        /// Returns a copy taken under the lock. Callers can enumerate it while the worker keeps
        /// adding tags.
        /// </summary>
        public ShowTagItem[] TagItems
        {
            get { lock (m_tags) { return m_tagList.ToArray(); } }
        }

        /// <summary>
        /// Builds the controls and links the six field checkboxes in flag-bit order. It checks all
        /// six, which runs their width handlers and keeps the columns at full width. Field
        /// selection starts disabled.
        /// </summary>
        public InventoryPanel()
        {
            InitializeComponent();
            bttnMultiInventory.Location = new Point(597, 18);
            bttnMultiInventory.Visible = true;
            m_chbTransFlag[0] = cbx_if_type;
            m_chbTransFlag[1] = cbx_if_RSSI;
            m_chbTransFlag[2] = cbx_if_ant;
            m_chbTransFlag[3] = cbx_if_channel;
            m_chbTransFlag[4] = cbx_if_CRC;
            m_chbTransFlag[5] = cbx_if_PC;

            for (int i = 0; i < 6; i++ )
            {
                m_chbTransFlag[i].Checked = true;
            }

            this.gbx_inventFileds.Enabled = false;
            // The box already starts unchecked, so this raises no CheckedChanged and makes no
            // reader call from the constructor.
            this.cbx_useFieldsSetting.Checked = false;
        }

        private void InventoryPanel_Load(object sender, EventArgs e)
        {
            try
            {
                // Passes the current protocol to InventoryTargetItem's static Protocol before the
                // stored settings are applied.
                InventoryTargetItem.Protocol = Protocol;

                // Restores the radio button from the saved scene index, along with the matching
                // text box value. A stored 2 has no case, so the designer default rdbScene0 stays
                // checked. SetProtocalMask also handles scene 2 separately.
                switch (Settings.Default.InvTypeCfg)
                {
                    case 0:
                        rdbScene0.Checked = true;
                        break;
                    case 1:
                        rdbScene1.Checked = true;
                        txbInvTime.Text = Settings.Default.InvParam.ToString();
                        break;
                    case 3:
                        rdbScene3.Checked = true;
                        txbInvTagCount.Text = Settings.Default.InvParam.ToString();
                        break;
                    case 4:
                        rdbScene4.Checked = true;
                        break;
                }

                m_iPageLines = Settings.Default.Lines;
                txbPageLines.Text = m_iPageLines.ToString();

                // Clamps the value, so a setting of 0 becomes 1 and 12 becomes 8. With 4, the
                // header reads "次数(天线1~4)".
                m_antMaxCount = Settings.Default.AntMaxNum;
                if (m_antMaxCount < 1)
                {
                    m_antMaxCount = 1;
                }
                else if (m_antMaxCount > 8)
                {
                    m_antMaxCount = 8;
                }

                colCount.Text = "次数(天线1~" + m_antMaxCount.ToString() + ")";
            }
            catch (ConfigurationErrorsException ex)
            {
                // A configuration load error deletes the per-user config file. The message is
                // still shown, and any error during the delete is ignored.
                try
                {
                    Configuration conf = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
                    if (conf != null)
                    {
                        File.Delete(conf.FilePath);
                    }
                }
                catch { }

                MessageBox.Show(this, ex.Message, this.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text);
            }
        }

        /// <summary>
        /// Resets the labels to their placeholder zeros and empties both tag collections under the
        /// lock. Paging starts again from index 0. It does not stop a running inventory.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                lsvTags.Items.Clear();
                lblInvCount.Text = "00000";
                lblInvRate.Text = "000";
                lblInvTime.Text = "000";
                lblInvTotalCount.Text = "0000000000";
                lblInvTotalTime.Text = "0000000000";
                lock (m_tags)
                {
                    m_tags.Clear();
                    m_tagList.Clear();

                    m_iPageIndex = 0;
                    m_iInvTagCount = 0;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "提示");
            }
        }

        /// <summary>
        /// Asks the loop to end, then waits up to 4000 for the thread and aborts it if it has not
        /// finished. Errors are swallowed, including a null m_thInventory when no thread has
        /// started.
        /// </summary>
        private void CloseInventoryThread()
        {
            try
            {
                StopInventory = true;
                if (!m_thInventory.Join(4000))
                {
                    m_thInventory.Abort();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Every paging handler calls UpdatePageLines first. A bad page-size entry therefore
        /// throws, its message is shown, and the page does not change.
        /// </summary>
        private void btnFirstPage_Click(object sender, EventArgs e)
        {
            try
            {
                UpdatePageLines();
                m_iPageIndex = 0;
                ShowTag();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text);
            }
        }

        /// <summary>
        /// m_iPageIndex is the row offset of the page's first tag, not a page number. With 30
        /// lines, 60 goes to 30, while 30 or any smaller offset goes to 0.
        /// </summary>
        private void btnPrevPage_Click(object sender, EventArgs e)
        {
            try
            {
                UpdatePageLines();
                if (m_iPageIndex > m_iPageLines)
                {
                    m_iPageIndex -= m_iPageLines;
                }
                else
                {
                    m_iPageIndex = 0;
                }

                ShowTag();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text);
            }
        }

        private void btnNextPage_Click(object sender, EventArgs e)
        {
            try
            {
                UpdatePageLines();
                lock (m_tags)
                {
                    // Moves forward only while the next page would start before the last tag. With
                    // 75 tags and 30 lines the offset goes 0, 30, 60, then stays at 60.
                    if ((m_iPageIndex + m_iPageLines) < m_tags.Count)
                    {
                        m_iPageIndex += m_iPageLines;
                    }
                    else
                    {
                        // On the last page, the offset is that of the page holding the last tag.
                        // For example, 75 tags with 30 lines gives 60, and 60 tags gives 30.
                        m_iPageIndex = (m_tags.Count - 1) / m_iPageLines * m_iPageLines;
                    }
                }

                ShowTag();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text);
            }
        }

        private void btnLastPage_Click(object sender, EventArgs e)
        {
            try
            {
                UpdatePageLines();
                lock (m_tags)
                {
                    // Offset of the page that holds the last tag. With no tags, (0 - 1) / 30 is 0
                    // under C# truncation, so the offset is 0.
                    m_iPageIndex = (m_tags.Count - 1) / m_iPageLines * m_iPageLines;
                }

                ShowTag();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text);
            }
        }

        /// <summary>
        /// Errors from writing the file, such as a locked or read-only target, are shown in a
        /// message box.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (sfd.ShowDialog(this) == DialogResult.OK)
                {
                    SaveTags(sfd.FileName);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text);
            }
        }

        /// <summary>
        /// Hides all three parameter boxes and their unit labels, then shows only the pair for the
        /// sender. Scenes 0 and 4 take no parameter, so nothing is shown for them.
        /// </summary>
        private void rdbScene_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                RadioButton rdb = sender as RadioButton;
                if (rdb == null)
                {
                    return;
                }

                lblUnit1.Visible = false;
                lblUnit2.Visible = false;
                lblUnit3.Visible = false;
                txbInvTime.Visible = false;
                txbInvCount.Visible = false;
                txbInvTagCount.Visible = false;

                if (rdb == rdbScene0)
                {
                    return;
                }
                else if (rdb == rdbScene1)
                {
                    lblUnit1.Visible = true;
                    txbInvTime.Visible = true;
                }
                else if (rdb == rdbScene2)
                {
                    lblUnit2.Visible = true;
                    txbInvCount.Visible = true;
                }
                else if (rdb == rdbScene3)
                {
                    lblUnit3.Visible = true;
                    txbInvTagCount.Visible = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text);
            }
        }

        /// <summary>
        /// Enter applies the page size right away. Settings are saved only when the value actually
        /// changed.
        /// </summary>
        private void txbPageLines_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (UpdatePageLines())
                    {
                        Settings.Default.Lines = m_iPageLines;
                        Settings.Default.Save();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "提示");
            }
        }

        /// <summary>
        /// 光标移开时保存每页显示条数选项
        /// </summary>
        private void txbPageLines_Leave(object sender, EventArgs e)
        {
            try
            {
                if (UpdatePageLines())
                {
                    Settings.Default.Lines = m_iPageLines;
                    Settings.Default.Save();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text);
            }
        }

        /// <summary>
        /// 更新界面控制参数
        /// </summary>
        /// <returns>返回值表示每页显示行数设置是否已经变化</returns>
        private Boolean UpdatePageLines()
        {
            // Throws for empty, non-numeric or out-of-range text. Callers show the message, and
            // m_iPageLines keeps its old value. For example, "0" or "70000" throws, and "50" with
            // a current 30 returns true.
            String stmp;
            Int32 itmp;

            stmp = txbPageLines.Text.Trim();
            if (stmp.Length == 0)
            {
                throw new Exception("请输入每页显示行数");
            }

            if (!Int32.TryParse(stmp, out itmp))
            {
                throw new Exception("输入的每页显示行数必须是数字");
            }
            else if (itmp < 1 || itmp > 65535)
            {
                throw new Exception("输入的每页显示行数必须是 1~65535 之间的数");
            }

            if (m_iPageLines != itmp)
            {
                m_iPageLines = itmp;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Keeps the page offset inside the tag list. It must run under lock(m_tags), as ShowTag
        /// does. An offset past the end becomes the last tag's index, so that page shows one row.
        /// </summary>
        private void UpdatePageIndex()
        {
            int tagcount = m_tags.Count;
            if (tagcount == 0)
            {
                m_iPageIndex = 0;
                return;
            }

            if (m_iPageIndex < 0)
            {
                m_iPageIndex = 0;
            }
            else if (m_iPageIndex > tagcount)
            {
                m_iPageIndex = tagcount - 1;
            }
        }

        /// <summary>
        /// 把当前读取的标签保存到文本文件
        /// </summary>
        private void SaveTags(String fileName)
        {
            // The header is built from the column texts joined by commas, with the trailing comma
            // removed. The type column is left out, as the rows hold no type.
            StringBuilder sb = new StringBuilder(128);

            // Columns are walked in display order, so the header matches the field order of the
            // rows below.
            foreach (ColumnHeader ch in lsvTags.Columns)
            {
                if (ch == colProto)
                {
                    continue;
                }
                sb.Append(ch.Text);
                sb.Append(',');
            }
            if (sb.Length > 0)
            {
                sb.Length -= 1;
            }

            // Writes in the system default ANSI encoding and overwrites any existing file.
            using (TextWriter writer = new StreamWriter(fileName, false, System.Text.Encoding.Default))
            {
                writer.WriteLine(sb.ToString());

                Int32 num = 0;
                // TagItems copies the list under the lock, so an inventory run may go on adding tags.
                foreach (ShowTagItem sti in TagItems)
                {
                    sb.Length = 0;
                    // Row numbers in the file start at 0, while the list view numbers rows from 1.
                    sb.Append(num++);
                    sb.Append(',');
                    sb.Append(Util.HexArrayToString(sti.Code));
                    sb.Append(',');
                    sb.Append(Util.HexArrayToString(sti.PC));
                    sb.Append(',');
                    sb.Append(sti.CountsToString());
                    sb.Append(',');
                    // RSSI is written divided by ten, the same value the list shows.
                    sb.Append((sti.Rssi / 10).ToString());
                    sb.Append(',');
                    sb.Append(sti.Channel.ToString());
                    sb.Append(',');
                    sb.Append(Util.HexArrayToString(sti.CRC));

                    writer.WriteLine(sb.ToString());
                }

            }
        }

        internal void SetOwner(FrmMain owner)
        {
            m_owner = owner;
        }

        /// <summary>
        /// Switches the PC column caption and hides the tag-count scene.
        /// </summary>
        public void SetMultiInit()
        {
            colPC.Text = "PC/编码长度+编码头";
            rdbScene3.Visible = false;
        }

        /// <summary>
        /// 显示当前页的标签
        /// </summary>
        private void ShowTag()
        {
            try
            {
                // On a worker thread, only one queued UI update is allowed at a time. While one is
                // pending, further calls return, so a fast read loop does not flood the message
                // queue. The UI run clears the flag once it has drawn.
                if (InvokeRequired)
                {
                    if (Interlocked.Exchange(ref m_iShowingTag, 1) == 1)
                    {
                        return;
                    }

                    BeginInvoke(new ThreadStart(ShowTag));

                    return;
                }

                ListViewItem[] lvi = null;
                Int32 invTagCount, viewTagCount;
                Int32 invTimeMs;

                // Copies everything needed under the lock and builds the items there. The list
                // view and labels are then updated outside it, so the worker is not held up by
                // drawing.
                lock (m_tags)
                {
                    UpdatePageIndex();
                    if (m_iPageLines == 0)
                    {
                        Interlocked.Exchange(ref m_iShowingTag, 0);
                        return;
                    }

                    viewTagCount = m_tagList.Count;
                    invTagCount = m_iInvTagCount;
                    invTimeMs = m_iInvTimeMs;

                    Int32 iPage = m_iPageIndex;
                    Int32 icount = m_iPageLines;
                    Int32 maxLeft = viewTagCount - m_iPageIndex;
                    // The page holds the smaller of the page size and the tags left. With 75 tags,
                    // offset 60 and 30 lines, that is 15 rows, numbered 61 to 75.
                    lvi = new ListViewItem[Math.Min(icount, maxLeft)];

                    for (Int32 i = 0; (i < m_iPageLines) && (iPage < viewTagCount); i++, iPage++)
                    {
                        ShowTagItem sti = m_tagList[iPage];
                        ListViewItem item = new ListViewItem((iPage + 1).ToString());
                        item.Tag = sti;
                        // The high byte of NO carries the tag's protocol bit, using the same
                        // 0x01/0x02/0x04 values as the protocol mask. Any other value shows "--".
                        Byte btype = (Byte)(sti.NO >> 8);
                        if (btype == 0x01)
                        {
                            item.SubItems.Add(ProtocolItem.ProtocolToString(Protocol.ISO));
                        }
                        else if (btype == 0x02)
                        {
                            item.SubItems.Add(ProtocolItem.ProtocolToString(Protocol.GB));
                        }
                        else if (btype == 0x04)
                        {
                            item.SubItems.Add(ProtocolItem.ProtocolToString(Protocol.GJB));
                        }
                        else
                        {
                            item.SubItems.Add("--");
                        }
                        // Sub-items are added in the designer's column order, after the row
                        // number: type, code, PC, counts, RSSI, channel, CRC.
                        item.SubItems.Add(Util.HexArrayToString(sti.Code));

                        item.SubItems.Add(Util.HexArrayToString(sti.PC));
                        item.SubItems.Add(sti.CountsToString());
                        // RSSI is shown divided by ten. A raw -100 shows as -10 under the
                        // RSSI(dBm) heading.
                        item.SubItems.Add((sti.Rssi / 10).ToString());
                        item.SubItems.Add(sti.Channel.ToString());
                        item.SubItems.Add(Util.HexArrayToString(sti.CRC));

                        lvi[i] = item;
                    }
                }

                lsvTags.Items.Clear();
                lsvTags.Items.AddRange(lvi);

                lblInvCount.Text = viewTagCount.ToString();
                lblInvTotalCount.Text = invTagCount.ToString();
                // Elapsed milliseconds shown as seconds, for example 2500 becomes "2.500s". The
                // rate is total reads per second, so 500 reads over 2000 ms shows "250.000/s".
                lblInvTotalTime.Text = lblInvTime.Text = ((Single)invTimeMs / 1000).ToString(".000") + "s";
                lblInvRate.Text = (invTagCount * 1000.0f / invTimeMs).ToString(".000") + "/s";
                Interlocked.Exchange(ref m_iShowingTag, 0);

                lblInvCount.Update();
            }
            catch (Exception ex)
            {
                // The flag is cleared on failure too. Otherwise every later worker call would see
                // 1 and never draw again.
                try { Interlocked.Exchange(ref m_iShowingTag, 0); }
                catch { }
                WriteLog(MessageType.Error, "显示标签时发生错误：", ex);
            }
        }

        /// <summary>
        /// Logging goes through the owner and is silently skipped when no owner is set.
        /// </summary>
        private void WriteLog(MessageType type, String msg, Exception ex)
        {
            if (m_owner != null)
            {
                m_owner.WriteLog(type, msg, ex);
            }
        }

        /// <summary>
        /// Toggles a filtered inventory run. The running state is taken from InInventory, not from
        /// the button text.
        /// </summary>
        private void btnInventory_filter_Click(object sender, EventArgs e)
        {
            try
            {
                Reader reader = Reader;
                if (reader == null)
                {
                    MessageBox.Show(this, "程序出现意外错误", "提示");
                    return;
                }
                if (InInventory)
                {
                    // Order matters: the loop is asked to stop and the thread is ended before the
                    // reader is told to stop.
                    StopInventory = true;
                    CloseInventoryThread();

                    reader.MultiProto.InventoryStop(s_usStopInventoryTimeout);
                    this.bttnMultiInventory.Enabled = true;
                    btnInventory_filter.Text = "过滤盘点";
                }
                else
                {
                    Byte btmp;
					// Each scene maps to a command type from 0x10 to 0x13. Scenes 1 to 3 need a
					// positive whole number from their box, otherwise the throw goes to the catch
					// below. In that case nothing is saved and no thread starts.
					if (rdbScene0.Checked)
					{
						btmp = 0;
						this.m_btInvType = 0x10;//16;
						m_uiInvParam = 0;
					}
					else if (rdbScene1.Checked)
					{
						btmp = 1;
						this.m_btInvType = 0x10;//16;

						if (!uint.TryParse(txbInvTime.Text.Trim(), out m_uiInvParam) || m_uiInvParam == 0)
						{
							throw new Exception("请输入正确的盘点时间，盘点时间必须大于0");
						}
					}
					else if (rdbScene2.Checked)
					{
						btmp = 2;
						this.m_btInvType = 0x11;//17;
						
						if (!uint.TryParse(txbInvCount.Text.Trim(), out m_uiInvParam) || m_uiInvParam == 0)
						{
							throw new Exception("请输入正确的盘点次数，盘点次数必须大于0");
						}
					}
					else if (rdbScene3.Checked)
					{
						btmp = 3;
						this.m_btInvType = 0x12;//18;
						
						if (!uint.TryParse(txbInvTagCount.Text.Trim(), out m_uiInvParam) || m_uiInvParam == 0)
						{
							throw new Exception("请输入正确的标签个数，标签个数必须大于0");
						}
					}
					else if (rdbScene4.Checked)
					{
						btmp = 4;
						this.m_btInvType = 0x13;//19;
						m_uiInvParam = 0;
					}
					else
					{
						return;
					}

                    // Settings hold the radio index in btmp, not the command type, so that
                    // InventoryPanel_Load can reselect the radio button. They are saved before the
                    // thread starts, even if the run then fails.
                    Settings.Default.InvTypeCfg = btmp;
                    Settings.Default.InvParam = m_uiInvParam;
                    Settings.Default.Save();

                    m_proto = Protocol;

                    // The other start button is disabled for the whole run, so only one inventory
                    // thread exists at a time.
                    this.bttnMultiInventory.Enabled = false;
                    btnInventory_filter.Text = "停止盘点";

                    WriteLog(MessageType.Info, "开始执行过滤盘点", null);
                    InInventory = true;
                    StopInventory = false;

                    // Each new run increments the owner's inventory data version before the thread
                    // starts.
                    if (m_owner != null)
                    {
                        m_owner.m_iInventoryDataVersion++;
                    }

                    m_thInventory = new Thread(new ThreadStart(this.MultiInventoryThread));
                    m_thInventory.Start();
                }
            }
            catch (Exception ex)
            {
                // A failure during start leaves both buttons usable and the state marked as not
                // running.
                InInventory = false;
                StopInventory = true;
                bttnMultiInventory.Enabled = true;
                btnInventory_filter.Text = "过滤盘点";

                WriteLog(MessageType.Error, "盘点标签失败：", ex);
                MessageBox.Show(this, "盘点标签失败：" + ex.Message, "提示");
            }
        }

		/// <summary>
		/// Enables the ISO, GB and GJB setting buttons only for the bits set in the mask: 0x01 ISO,
		/// 0x02 GB, 0x04 GJB.
		/// </summary>
		public void SetProtocalMask(Byte protoMsk)
		{
			this.m_protoMask = protoMsk;
			this.btnISOSelect.Enabled = true;
			this.btnGBSort.Enabled = true;
			this.btnGJBSort.Enabled = true;
            if ((protoMsk & 0x01) == 0)
            {
                this.btnISOSelect.Enabled = false;
            }
            if ((protoMsk & 0x02) == 0)
            {
                btnGBSort.Enabled = false;
            }
            if ((protoMsk & 0x04) == 0)
            {
                btnGJBSort.Enabled = false;
            }

            // 按盘点次数 算法跟iso 有点不一样 所以如果不是工厂模式的话就设置成不可见
            rdbScene2.Visible = false;
            // Scene 2 is offered only in test mode with an ISO-only mask of exactly 0x01.
            // Otherwise a selected or saved scene 2 is switched to scene 0 and saved. The explicit
            // hides cover the case where scene 0 was already checked, so no CheckedChanged event
            // runs.
            if (Settings.Default.IsTest && protoMsk == 0x01)
            {
                rdbScene2.Visible = true;
            }
            else if (rdbScene2.Checked || Settings.Default.InvTypeCfg == 0x2)
            {
                rdbScene0.Checked = true;
                this.txbInvCount.Visible = false;
                this.lblUnit2.Visible = false;
                Settings.Default.InvTypeCfg = 0x0;
                Settings.Default.Save();
            }
		}

		/// <summary>
		/// Same flow as the filter button, but with command types 0 to 3 and the filter button
		/// disabled during the run. Both buttons start the same MultiInventoryThread.
		/// </summary>
		private void bttnMultiInventory_Click(object sender, EventArgs e)
		{
			try
			{
				Reader reader = Reader;
				if (reader == null)
				{
					MessageBox.Show(this, "程序出现意外错误", "提示");
					return;
				}

				if (InInventory)
				{
					StopInventory = true;
					CloseInventoryThread();

					reader.MultiProto.InventoryStop(s_usStopInventoryTimeout);
					this.btnInventory_filter.Enabled = true;
					this.bttnMultiInventory.Text = "盘点标签";
				}
				else
				{
					Byte btmp;
					if (rdbScene0.Checked)
					{
						btmp = 0;
						this.m_btInvType = 0;
						this.m_uiInvParam = 0;
					}
					else if (rdbScene1.Checked)
					{
						btmp = 1;
						this.m_btInvType = 0;

						if (!uint.TryParse(txbInvTime.Text.Trim(), out m_uiInvParam) || m_uiInvParam == 0)
						{
							throw new Exception("请输入正确的盘点时间，盘点时间必须大于0");
						}
					}
					else if (rdbScene2.Checked)
					{
						btmp = 2;
						this.m_btInvType = 1;

						if (!uint.TryParse(txbInvCount.Text.Trim(), out m_uiInvParam) || m_uiInvParam == 0)
						{
							throw new Exception("请输入正确的盘点次数，盘点次数必须大于0");
						}
					}
					else if (rdbScene3.Checked)
					{
						btmp = 3;
						this.m_btInvType = 2;

						if (!uint.TryParse(txbInvTagCount.Text.Trim(), out m_uiInvParam) || m_uiInvParam == 0)
						{
							throw new Exception("请输入正确的标签个数，标签个数必须大于0");
						}
					}
					else if (rdbScene4.Checked)
					{
						btmp = 4;
						this.m_btInvType = 3;
						this.m_uiInvParam = 0;
					}
					else
					{
						return;
					}

					Settings.Default.InvTypeCfg = btmp;
					Settings.Default.InvParam = m_uiInvParam;
					Settings.Default.Save();

					this.btnInventory_filter.Enabled = false;
					bttnMultiInventory.Text = "停止盘点";

					WriteLog(MessageType.Info, "开始执行盘点", null);
					InInventory = true;
					StopInventory = false;

					if (m_owner != null)
					{
						m_owner.m_iInventoryDataVersion++;
					}

					m_thInventory = new Thread(new ThreadStart(this.MultiInventoryThread));
					m_thInventory.Start();
				}
			}
			catch (Exception ex)
			{
				InInventory = false;
				StopInventory = true;
				btnInventory_filter.Enabled = true;
				bttnMultiInventory.Text = "盘点标签";

				WriteLog(MessageType.Error, "盘点标签失败：", ex);
				MessageBox.Show(this, "盘点标签失败：" + ex.Message, "提示");
			}
		}

        /// <summary>
        /// Builds the field flags from the six checkboxes, with bit i set when box i is checked.
        /// Type and RSSI alone give 0x03, and all six give 0x3f.
        /// </summary>
        private UInt16 getTransFlag()
        {
            UInt16 ret = 0;
            for (int i = 0; i < 6; i++)
            {
                if (m_chbTransFlag[i].Checked)
                {
                    ret |= (UInt16)(1 << i);
                }
            }

            return ret;
        }

        /// <summary>
        /// Parses one record. Each optional field appears only if its flag bit is set, in bit
        /// order, big-endian for the two-byte fields. A code-length byte and the code follow. With
        /// 0x3f the fields take 10 bytes, so the length sits at offset 10. With 0x22, RSSI is at 0
        /// to 1, PC at 2 to 3 and the length at 4.
        /// </summary>
        private TagItem getTagItem(UInt16 transFlag, byte[] info)
        {
            UInt16 uiNo = 0;
            Int16 sRssi = 0;
            Byte btAntId = 0;
            Byte channel = 0;
            byte[] btCRC = new byte[2];
            byte[] btPC = new byte[2];
            Byte bCodeLen = 0;
            Byte[] btCode = new byte[255];

            int pos = 0;

            if ((transFlag & 0x01) == 0x01)
            {
                uiNo = (ushort)((info[pos] << 8) + info[pos+1]);
                pos += 2;
            }
            if ((transFlag & 0x02) == 0x02)
            {
                // Two bytes read as a signed value, so 0xFF 0x9C gives -100.
                sRssi = (short)((info[pos] << 8) + info[pos + 1]);
                pos += 2;
            }
            if ((transFlag & 0x04) == 0x04)
            {
                btAntId = info[pos];
                pos += 1;
            }
            if ((transFlag & 0x08) == 0x08)
            {
                channel = info[pos];
                pos += 1;
            }
            if ((transFlag & 0x10) == 0x10)
            {
                btCRC[0] = info[pos];
                btCRC[1] = info[pos + 1];
                pos += 2;
            }
            if ((transFlag & 0x20) == 0x20)
            {
                btPC[0] = info[pos];
                btPC[1] = info[pos+1];
                pos += 2;
            }

            bCodeLen = info[pos];
            pos += 1;
            // Copies only bCodeLen bytes into a 255-byte buffer. Code length and buffer are both
            // passed to TagItem.
            System.Array.Copy(info, pos, btCode, 0, bCodeLen);
 
            return new TagItem(uiNo, btPC, bCodeLen, btCode, sRssi, btAntId, channel, btCRC);
        }

		/// <summary>
		/// Runs on the worker thread. It starts the reader inventory, then reads records until the
		/// stop flag is set or the reader returns an empty record. Every exit ends with
		/// OnMultiInventoryEnd posted to the UI thread, either directly or through
		/// DoStopMultiInventory.
		/// </summary>
		private void MultiInventoryThread()
		{
			Reader reader = Reader;
			try
			{
				if (reader == null)
				{
					DoStopMultiInventory();
					return;
				}

                // Without the custom-field option, records are parsed as if all six fields were
                // present. In that case the reader is not sent any flags here.
                UInt16 transFlag = 0x3f;
                if (cbx_useFieldsSetting.Checked)
                {
                    transFlag = getTransFlag();
                    reader.InventTransFlagSet(transFlag);
                }

				reader.MultiProto.Inventory(this.m_btInvType, m_uiInvParam);

				// The previous run's tags are cleared only after the reader has accepted the start
				// command. ShowTag then empties the list view.
				lock (m_tags)
				{
					m_tags.Clear();
					m_tagList.Clear();
				}

				ShowTag();

				m_iInvTagCount = 0;
                this.m_iInvStartTick = Environment.TickCount;
				while (!StopInventory)
				{
					TagItem tag;
					try
					{
						// Waits up to 1000 for each record, so a stop request is noticed within
						// roughly that time even when no tags answer.
						byte[] uii = reader.MultiProto.GetTagUii(1000);
						if (uii.Length == 0)
						{
							tag = null;
						}
						else
						{
                            tag = this.getTagItem(transFlag, uii);
						}
					}
					catch (ReaderException ex)
					{
						// Timeouts and malformed responses are retried, unless the owner form is
						// closed. Any other reader error is rethrown to the outer catch.
						if (ex.ErrorCode == ReaderException.ERROR_CMD_COMM_TIMEOUT || ex.ErrorCode == ReaderException.ERROR_CMD_RESP_FORMAT_ERROR)
						{
							if (m_owner != null && m_owner.IsClosed)
							{
								this.DoStopMultiInventory();
								return;
							}
							continue;
						}
						else
						{
							throw ex;
						}
					}

					if (tag == null)
					{
						// An empty record ends the loop normally, as when a timed or counted scene
						// finishes.
						break;
					}

					lock (m_tags)
					{
						ShowTagItem sti;
						// The dictionary compares codes by content through TagCodeCompare. A
						// repeat read therefore updates the existing item's counts instead of
						// adding a row.
						if (m_tags.TryGetValue(tag.Code, out sti))
						{
							sti.IncCount(tag);
						}
						else
						{
							sti = new ShowTagItem(tag);
							m_tags.Add(tag.Code, sti);
							m_tagList.Add(sti);
						}
					
                        m_iInvTagCount++;
                        m_iInvTimeMs = Environment.TickCount - m_iInvStartTick + 1;
					}

					ShowTag();
				}

				this.BeginInvoke(new ThreadStart(this.OnMultiInventoryEnd));
			}
			catch (Exception ex)
			{
				try
				{
					WriteLog(MessageType.Error, "盘点标签失败：", ex);
				}
				catch { }
				DoStopMultiInventory();
			}
		}

		/// <summary>
		/// Clears the running state, stops the reader, and then queues OnMultiInventoryEnd on the
		/// UI thread. Errors at each step are swallowed so the end handler is still queued.
		/// </summary>
		private void DoStopMultiInventory()
		{
			try
			{
				InInventory = false;
				StopInventory = true;
				btnInventory_filter.Enabled = true;
				bttnMultiInventory.Enabled = true;

				try
				{
					Reader reader = this.Reader;
					if (reader != null)
					{
						reader.MultiProto.InventoryStop(s_usStopInventoryTimeout);
					}
				}
				catch (Exception)
				{
				}
			}
			catch
			{
			}

			try
			{
				this.BeginInvoke(new ThreadStart(this.OnMultiInventoryEnd));
			}
			catch
			{ }
		}

		/// <summary>
		/// Runs on the UI thread. It resets both start buttons whichever one began the run, and
		/// logs that the run is complete.
		/// </summary>
		private void OnMultiInventoryEnd()
		{
			InInventory = false;
			StopInventory = true;
			this.btnInventory_filter.Enabled = true;
			this.bttnMultiInventory.Enabled = true;
			bttnMultiInventory.Text = "盘点标签";
			btnInventory_filter.Text = "过滤盘点";

			WriteLog(MessageType.Info, "盘点完毕", null);
		}

        /// <summary>
        /// Four steps in order: read the ISO select and query parameters, edit both in
        /// FrmIsoSelect, then write select and query back. A failure at any step shows its own
        /// message and skips the rest. Cancelling the dialog leaves the reader unchanged.
        /// </summary>
        private void btnISOSelect_Click(object sender, EventArgs e)
        {
            Byte btProtocol = (byte)Protocol.ISO;
            try
            {
                Reader reader = this.Reader;
                if (reader == null)
                {
                    throw new Exception("程序出现意外错误");
                }

                m_SelectSortParam[(byte)Protocol.ISO] = reader.SelectOrSortGet(btProtocol);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "获取ISO select参数失败：" + ex.Message, this.Text);
                return;
            }

            try
            {
                Reader reader = this.Reader;
                if (reader == null)
                {
                    throw new Exception("程序出现意外错误");
                }

                m_QueryParam[(byte)Protocol.ISO] = reader.QueryCfgGet(btProtocol);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "获取ISO query参数失败：" + ex.Message, this.Text);
                return;
            }


            try
            {
                using (var iso = new FrmIsoSelect(m_SelectSortParam[(byte)Protocol.ISO], m_QueryParam[(byte)Protocol.ISO]))
                {
                    if (iso.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    m_SelectSortParam[(byte)Protocol.ISO] = iso.IsoSelectParam;
                    // Logs the mask length and the first two mask bytes of the edited select
                    // parameters.
                    this.WriteLog(MessageType.Info, "---" + m_SelectSortParam[(byte)Protocol.ISO].MaskLen.ToString() + "[" +
                                        m_SelectSortParam[(byte)Protocol.ISO].MaskData[0].ToString() + " " +
                                        m_SelectSortParam[(byte)Protocol.ISO].MaskData[1].ToString() + "]", null);

                    m_QueryParam[(byte)Protocol.ISO] = iso.IsoQueryParam;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "提示");
                return;
            }

            try
            {
                Reader reader = this.Reader;
                if (reader == null)
                {
                    throw new Exception("程序出现意外错误");
                }
                reader.SelectOrSortSet(btProtocol, m_SelectSortParam[(byte)Protocol.ISO]);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "设置ISO select参数失败：" + ex.Message, this.Text);
                return;
            }

            try
            {
                Reader reader = this.Reader;
                if (reader == null)
                {
                    throw new Exception("程序出现意外错误");
                }

                reader.QueryCfgSet(btProtocol, m_QueryParam[(byte)Protocol.ISO]);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "设置ISO query参数失败：" + ex.Message, this.Text);
                return;
            }
        }

        /// <summary>
        /// Same read, edit and write sequence as the ISO handler, for GB through FrmGbSort, which
        /// receives the protocol byte.
        /// </summary>
        private void btnGBSort_Click(object sender, EventArgs e)
        {
            Byte btProtocol = (byte)Protocol.GB;
            try
            {
                Reader reader = this.Reader;
                if (reader == null)
                {
                    throw new Exception("程序出现意外错误");
                }

                m_SelectSortParam[(byte)Protocol.GB] = reader.SelectOrSortGet(btProtocol);
                this.WriteLog(MessageType.Info, "proto = " + btProtocol.ToString() + "|membank = "
                                               + this.m_SelectSortParam[(byte)Protocol.GB].MemBank.ToString(), null);

            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "获取GB sort参数失败：" + ex.Message, this.Text);
                return;
            }

            try
            {
                Reader reader = this.Reader;
                if (reader == null)
                {
                    throw new Exception("程序出现意外错误");
                }

                m_QueryParam[(byte)Protocol.GB] = reader.QueryCfgGet(btProtocol);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "获取GB query参数失败：" + ex.Message, this.Text);
                return;
            }

            try
            {
                using (var gb = new FrmGbSort(btProtocol, m_SelectSortParam[(byte)Protocol.GB], m_QueryParam[(byte)Protocol.GB]))
                {
                    if (gb.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    m_SelectSortParam[(byte)Protocol.GB] = gb.SortP;
                    m_QueryParam[(byte)Protocol.GB] = gb.QueryP;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "提示");
                return;
            }

            try
            {
                Reader reader = this.Reader;
                if (reader == null)
                {
                    throw new Exception("程序出现意外错误");
                }
                reader.SelectOrSortSet(btProtocol, m_SelectSortParam[(byte)Protocol.GB]);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "设置GB sort参数失败：" + ex.Message, this.Text);
                return;
            }

            try
            {
                Reader reader = this.Reader;
                if (reader == null)
                {
                    throw new Exception("程序出现意外错误");
                }

                reader.QueryCfgSet(btProtocol, m_QueryParam[(byte)Protocol.GB]);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "设置GB query参数失败：" + ex.Message, this.Text);
                return;
            }
        }

        /// <summary>
        /// GB sequence reused for GJB. FrmGbSort is told which protocol it edits through
        /// btProtocol, and the messages keep the GB wording.
        /// </summary>
        private void btnGJBSort_Click(object sender, EventArgs e)
        {
            Byte btProtocol = (byte)Protocol.GJB;
            try
            {
                Reader reader = this.Reader;
                if (reader == null)
                {
                    throw new Exception("程序出现意外错误");
                }
                m_SelectSortParam[(byte)Protocol.GJB] = reader.SelectOrSortGet(btProtocol);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "获取GB sort参数失败：" + ex.Message, this.Text);
                return;
            }

            try
            {
                Reader reader = this.Reader;
                if (reader == null)
                {
                    throw new Exception("程序出现意外错误");
                }
                m_QueryParam[(byte)Protocol.GJB] = reader.QueryCfgGet(btProtocol);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "获取GB query参数失败：" + ex.Message, this.Text);
                return;
            }

            try
            {
                using (var gb = new FrmGbSort(btProtocol, m_SelectSortParam[(byte)Protocol.GJB], m_QueryParam[(byte)Protocol.GJB]))
                {
                    if (gb.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    m_SelectSortParam[(byte)Protocol.GJB] = gb.SortP;
                    m_QueryParam[(byte)Protocol.GJB] = gb.QueryP;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "提示");
                return;
            }

            try
            {
                Reader reader = this.Reader;
                if (reader == null)
                {
                    throw new Exception("程序出现意外错误");
                }

                reader.SelectOrSortSet(btProtocol, m_SelectSortParam[(byte)Protocol.GJB]);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "设置GB sort参数失败：" + ex.Message, this.Text);
                return;
            }

            try
            {
                Reader reader = this.Reader;
                if (reader == null)
                {
                    throw new Exception("程序出现意外错误");
                }

                reader.QueryCfgSet(btProtocol, m_QueryParam[(byte)Protocol.GJB]);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "设置GB query参数失败：" + ex.Message, this.Text);
                return;
            }
        }
        
        /// <summary>
        /// Each field checkbox shows or hides a column by setting its width to zero or back to the
        /// designer width. The antenna box controls the count column.
        /// </summary>
        private void cbx_if_type_CheckedChanged(object sender, EventArgs e)
        {
            if (cbx_if_type.Checked)
            {
                colProto.Width = 90;
            }
            else
            { 
                colProto.Width = 0;
            }
        }

        private void cbx_if_PC_CheckedChanged(object sender, EventArgs e)
        {
            if (cbx_if_PC.Checked)
            {
                colPC.Width = 70;
            }
            else
            { 
                colPC.Width = 0;
            }
        }

        private void cbx_if_ant_CheckedChanged(object sender, EventArgs e)
        {
            if (cbx_if_ant.Checked)
            {
                colCount.Width = 120;
            }
            else
            { 
                colCount.Width = 0;
            }
        }

        private void cbx_if_RSSI_CheckedChanged(object sender, EventArgs e)
        {
            if (cbx_if_RSSI.Checked)
            {
                colRssi.Width = 70;
            }
            else
            { 
                colRssi.Width = 0;
            }
        }

        private void cbx_if_channel_CheckedChanged(object sender, EventArgs e)
        {
            if (cbx_if_channel.Checked)
            {
                colCw.Width = 70;
            }
            else
            {
                colCw.Width = 0;
            }
        }

        private void cbx_if_CRC_CheckedChanged(object sender, EventArgs e)
        {
            if (cbx_if_CRC.Checked)
            {
                colCRC.Width = 70;
            }
            else
            { 
                colCRC.Width = 0;
            }
        }

        /// <summary>
        /// Turning the setting off rechecks all six boxes, which restores the column widths through
        /// their handlers. It also sends the full 0x3f to the reader, and shows a message when there
        /// is no reader or the reader call fails.
        /// </summary>
        private void cbx_useFieldsSetting_CheckedChanged(object sender, EventArgs e)
        {
            // Turning the option on only enables the group box. The chosen flags reach the reader
            // when the next run starts.
            bool isSetReader = false;
            if (cbx_useFieldsSetting.Checked)
            {
                this.gbx_inventFileds.Enabled = true;
            }
            else
            {
                for (int i = 0; i < 6; i++)
                {
                    m_chbTransFlag[i].Checked = true;
                }
                this.gbx_inventFileds.Enabled = false;

                try
                {
                    Reader reader = this.Reader;
                    if (reader == null)
                    {
                        isSetReader = true;
                        throw new Exception("程序出现意外错误");
                    }

                    UInt16 transFlag = 0x3f;
                    reader.InventTransFlagSet(transFlag);
                }
                catch (Exception ex)
                {
                    if (isSetReader)
                    {
                        MessageBox.Show(this, "连接失败：" + ex.Message, this.Text);
                    }
                    else
                    {
                        MessageBox.Show(this, "设置盘点字段失败：" + ex.Message, this.Text);
                    }
                }
            }
        }



        #region 组件设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components. The inventory thread is not stopped here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Creates the controls, lays them out and wires their events. The column order added to
        /// lsvTags is the order that ShowTag's sub-items and SaveTags' fields follow.
        /// </summary>
        void InitializeComponent()
        {
            this.label1 = new Label();
            this.lblInvCount = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.lblInvRate = new Label();
            this.lblInvTime = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.lblInvTotalCount = new Label();
            this.lblInvTotalTime = new Label();
            this.lsvTags = new ListView();
            this.colNum = new ColumnHeader();
            this.colProto = new ColumnHeader();
            this.colCode = new ColumnHeader();
            this.colPC = new ColumnHeader();
            this.colCount = new ColumnHeader();
            this.colRssi = new ColumnHeader();
            this.colCw = new ColumnHeader();

            this.colCRC = new ColumnHeader();
            this.btnFirstPage = new Button();
            this.btnPrevPage = new Button();
            this.btnNextPage = new Button();
            this.btnLastPage = new Button();
            this.rdbScene2 = new RadioButton();
            this.rdbScene1 = new RadioButton();
            this.txbInvTime = new TextBox();
            this.txbPageLines = new TextBox();
            this.label5 = new Label();
            this.label6 = new Label();
            this.rdbScene3 = new RadioButton();
            this.rdbScene0 = new RadioButton();
            this.rdbScene4 = new RadioButton();
            this.txbInvCount = new TextBox();
            this.txbInvTagCount = new TextBox();
            this.lblUnit1 = new Label();
            this.lblUnit2 = new Label();
            this.lblUnit3 = new Label();
            this.btnClear = new Button();
            this.btnSave = new Button();
            this.sfd = new SaveFileDialog();
            this.btnInventory_filter = new Button();
            this.bttnMultiInventory = new System.Windows.Forms.Button();
            this.btnISOSelect = new Button();
            this.btnGBSort = new Button();
            this.btnGJBSort = new Button();
            this.gbx_inventFileds = new GroupBox();
            this.cbx_if_PC = new CheckBox();
            this.cbx_if_ant = new CheckBox();
            this.cbx_if_RSSI = new CheckBox();
            this.cbx_if_channel = new CheckBox();
            this.cbx_if_CRC = new CheckBox();
            this.cbx_if_type = new CheckBox();
            this.cbx_useFieldsSetting = new CheckBox();
            this.gbx_inventFileds.SuspendLayout();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Font = new Font("黑体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label1.ForeColor = Color.DarkViolet;
            this.label1.Location = new Point(0x3b, 0x15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x58, 0x10);
            this.label1.TabIndex = 0;
            this.label1.Text = "盘点总数：";
            this.lblInvCount.AutoSize = true;
            this.lblInvCount.Font = new Font("微软雅黑", 26.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.lblInvCount.ForeColor = Color.DarkSlateBlue;
            this.lblInvCount.Location = new Point(0x25, 0x33);
            this.lblInvCount.Name = "lblInvCount";
            this.lblInvCount.Size = new Size(130, 0x2e);
            this.lblInvCount.TabIndex = 1;
            this.lblInvCount.Text = "00000";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(240, 0x19);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x41, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "识别速度：";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(240, 0x2d);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x41, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "识别时间：";
            this.lblInvRate.AutoSize = true;
            this.lblInvRate.Location = new Point(0x134, 0x19);
            this.lblInvRate.Name = "lblInvRate";
            this.lblInvRate.Size = new Size(0x17, 12);
            this.lblInvRate.TabIndex = 3;
            this.lblInvRate.Text = "000";
            this.lblInvTime.AutoSize = true;
            this.lblInvTime.Location = new Point(0x134, 0x2d);
            this.lblInvTime.Name = "lblInvTime";
            this.lblInvTime.Size = new Size(0x17, 12);
            this.lblInvTime.TabIndex = 5;
            this.lblInvTime.Text = "000";
            this.label7.AutoSize = true;
            this.label7.Location = new Point(240, 0x41);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x41, 12);
            this.label7.TabIndex = 6;
            this.label7.Text = "累计返回：";
            this.label8.AutoSize = true;
            this.label8.Location = new Point(0xd8, 0x55);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x59, 12);
            this.label8.TabIndex = 8;
            this.label8.Text = "累计运行时间：";
            this.lblInvTotalCount.AutoSize = true;
            this.lblInvTotalCount.Location = new Point(0x134, 0x41);
            this.lblInvTotalCount.Name = "lblInvTotalCount";
            this.lblInvTotalCount.Size = new Size(0x41, 12);
            this.lblInvTotalCount.TabIndex = 7;
            this.lblInvTotalCount.Text = "0000000000";
            this.lblInvTotalTime.AutoSize = true;
            this.lblInvTotalTime.Location = new Point(0x134, 0x55);
            this.lblInvTotalTime.Name = "lblInvTotalTime";
            this.lblInvTotalTime.Size = new Size(0x41, 12);
            this.lblInvTotalTime.TabIndex = 9;
            this.lblInvTotalTime.Text = "0000000000";
            this.lsvTags.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom | AnchorStyles.Top;
            this.lsvTags.Columns.AddRange(new ColumnHeader[] { this.colNum, this.colProto, this.colCode, this.colPC, this.colCount, this.colRssi, this.colCw, this.colCRC });
            this.lsvTags.FullRowSelect = true;
            this.lsvTags.HideSelection = false;
            this.lsvTags.Location = new Point(3, 0x8b);
            this.lsvTags.Name = "lsvTags";
            this.lsvTags.Size = new Size(0x36e, 0xc1);
            this.lsvTags.TabIndex = 0x1d;
            this.lsvTags.UseCompatibleStateImageBehavior = false;
            this.lsvTags.View = System.Windows.Forms.View.Details;
            this.colNum.Text = "序号";
            this.colNum.Width = 40;
            this.colProto.Text = "类型";
            this.colProto.Width = 90;
            this.colCode.Text = "编码";
            this.colCode.Width = 300;
            this.colPC.Text = "PC";
            this.colPC.Width = 70;
            this.colCount.Text = "次数(天线1~8)";
            this.colCount.Width = 120;
            this.colRssi.Text = "RSSI(dBm)";
            this.colRssi.Width = 70;
            this.colCw.Text = "信道";
            this.colCw.Width = 70;

            this.colCRC.Text = "CRC";
            this.colCRC.Width = 70;
            this.btnFirstPage.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.btnFirstPage.Location = new Point(3, 0x152);
            this.btnFirstPage.Name = "btnFirstPage";
            this.btnFirstPage.Size = new Size(0x38, 0x17);
            this.btnFirstPage.TabIndex = 30;
            this.btnFirstPage.Text = "首页";
            this.btnFirstPage.UseVisualStyleBackColor = true;
            this.btnFirstPage.Click += new EventHandler(this.btnFirstPage_Click);
            this.btnPrevPage.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.btnPrevPage.Location = new Point(0x41, 0x152);
            this.btnPrevPage.Name = "btnPrevPage";
            this.btnPrevPage.Size = new Size(0x3d, 0x17);
            this.btnPrevPage.TabIndex = 0x1f;
            this.btnPrevPage.Text = "上一页";
            this.btnPrevPage.UseVisualStyleBackColor = true;
            this.btnPrevPage.Click += new EventHandler(this.btnPrevPage_Click);
            this.btnNextPage.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.btnNextPage.Location = new Point(0x84, 0x152);
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.Size = new Size(0x3d, 0x17);
            this.btnNextPage.TabIndex = 0x20;
            this.btnNextPage.Text = "下一页";
            this.btnNextPage.UseVisualStyleBackColor = true;
            this.btnNextPage.Click += new EventHandler(this.btnNextPage_Click);
            this.btnLastPage.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.btnLastPage.Location = new Point(0xc7, 0x152);
            this.btnLastPage.Name = "btnLastPage";
            this.btnLastPage.Size = new Size(0x38, 0x17);
            this.btnLastPage.TabIndex = 0x21;
            this.btnLastPage.Text = "尾页";
            this.btnLastPage.UseVisualStyleBackColor = true;
            this.btnLastPage.Click += new EventHandler(this.btnLastPage_Click);
            this.rdbScene2.AutoSize = true;
            this.rdbScene2.Location = new Point(0x19a, 0x36);
            this.rdbScene2.Name = "rdbScene2";
            this.rdbScene2.Size = new Size(0x53, 0x10);
            this.rdbScene2.TabIndex = 0x10;
            this.rdbScene2.TabStop = true;
            this.rdbScene2.Text = "按盘点次数";
            this.rdbScene2.UseVisualStyleBackColor = true;
            this.rdbScene2.CheckedChanged += new EventHandler(this.rdbScene_CheckedChanged);
            this.rdbScene1.AutoSize = true;
            this.rdbScene1.Location = new Point(410, 0x20);
            this.rdbScene1.Name = "rdbScene1";
            this.rdbScene1.Size = new Size(0x53, 0x10);
            this.rdbScene1.TabIndex = 15;
            this.rdbScene1.TabStop = true;
            this.rdbScene1.Text = "按盘点时间";
            this.rdbScene1.UseVisualStyleBackColor = true;
            this.rdbScene1.CheckedChanged += new EventHandler(this.rdbScene_CheckedChanged);
            this.txbInvTime.Location = new Point(0x1f2, 0x1d);
            this.txbInvTime.Name = "txbInvTime";
            this.txbInvTime.Size = new Size(0x3e, 0x15);
            this.txbInvTime.TabIndex = 20;
            this.txbInvTime.Text = "10";
            this.txbInvTime.Visible = false;
            this.txbPageLines.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.txbPageLines.Location = new Point(0x155, 340);
            this.txbPageLines.Name = "txbPageLines";
            this.txbPageLines.Size = new Size(0x2e, 0x15);
            this.txbPageLines.TabIndex = 0x23;
            this.txbPageLines.Text = "30";
            this.txbPageLines.KeyDown += new KeyEventHandler(this.txbPageLines_KeyDown);
            this.txbPageLines.Leave += new EventHandler(this.txbPageLines_Leave);
            this.label5.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(0x189, 0x157);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x11, 12);
            this.label5.TabIndex = 0x24;
            this.label5.Text = "条";
            this.label6.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(270, 0x157);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x41, 12);
            this.label6.TabIndex = 0x22;
            this.label6.Text = "每页显示：";
            this.rdbScene3.AutoSize = true;
            this.rdbScene3.Location = new Point(0x19a, 0x4c);
            this.rdbScene3.Name = "rdbScene3";
            this.rdbScene3.Size = new Size(0x53, 0x10);
            this.rdbScene3.TabIndex = 0x11;
            this.rdbScene3.TabStop = true;
            this.rdbScene3.Text = "按标签数量";
            this.rdbScene3.UseVisualStyleBackColor = true;
            this.rdbScene3.CheckedChanged += new EventHandler(this.rdbScene_CheckedChanged);
            this.rdbScene0.AutoSize = true;
            this.rdbScene0.Checked = true;
            this.rdbScene0.Location = new Point(0x19a, 10);
            this.rdbScene0.Name = "rdbScene0";
            this.rdbScene0.Size = new Size(0x47, 0x10);
            this.rdbScene0.TabIndex = 14;
            this.rdbScene0.TabStop = true;
            this.rdbScene0.Text = "循环盘点";
            this.rdbScene0.UseVisualStyleBackColor = true;
            this.rdbScene0.CheckedChanged += new EventHandler(this.rdbScene_CheckedChanged);
            this.rdbScene4.AutoSize = true;
            this.rdbScene4.Location = new Point(0x19a, 0x62);
            this.rdbScene4.Name = "rdbScene4";
            this.rdbScene4.Size = new Size(0x53, 0x10);
            this.rdbScene4.TabIndex = 0x12;
            this.rdbScene4.TabStop = true;
            this.rdbScene4.Text = "自定义标识";
            this.rdbScene4.UseVisualStyleBackColor = true;
            this.rdbScene4.CheckedChanged += new EventHandler(this.rdbScene_CheckedChanged);
            this.txbInvCount.Location = new Point(0x1f2, 0x33);
            this.txbInvCount.Name = "txbInvCount";
            this.txbInvCount.Size = new Size(0x3e, 0x15);
            this.txbInvCount.TabIndex = 20;
            this.txbInvCount.Text = "1";
            this.txbInvCount.Visible = false;
            this.txbInvTagCount.Location = new Point(0x1f2, 0x49);
            this.txbInvTagCount.Name = "txbInvTagCount";
            this.txbInvTagCount.Size = new Size(0x3e, 0x15);
            this.txbInvTagCount.TabIndex = 20;
            this.txbInvTagCount.Text = "10";
            this.txbInvTagCount.Visible = false;
            this.lblUnit1.AutoSize = true;
            this.lblUnit1.Location = new Point(0x236, 0x20);
            this.lblUnit1.Name = "lblUnit1";
            this.lblUnit1.Size = new Size(0x11, 12);
            this.lblUnit1.TabIndex = 0x25;
            this.lblUnit1.Text = "秒";
            this.lblUnit1.Visible = false;
            this.lblUnit2.AutoSize = true;
            this.lblUnit2.Location = new Point(0x236, 0x36);
            this.lblUnit2.Name = "lblUnit2";
            this.lblUnit2.Size = new Size(0x11, 12);
            this.lblUnit2.TabIndex = 0x25;
            this.lblUnit2.Text = "次";
            this.lblUnit2.Visible = false;
            this.lblUnit3.AutoSize = true;
            this.lblUnit3.Location = new Point(0x236, 0x4c);
            this.lblUnit3.Name = "lblUnit3";
            this.lblUnit3.Size = new Size(0x11, 12);
            this.lblUnit3.TabIndex = 0x25;
            this.lblUnit3.Text = "个";
            this.lblUnit3.Visible = false;
            this.btnClear.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.btnClear.Location = new Point(0x2c8, 0x152);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(0x58, 0x17);
            this.btnClear.TabIndex = 0x27;
            this.btnClear.Text = "清除数据";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            this.btnSave.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.btnSave.Location = new Point(0x326, 0x152);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(0x4b, 0x17);
            this.btnSave.TabIndex = 0x28;
            this.btnSave.Text = "导出数据";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.sfd.Filter = "*.txt|*.txt|*.*|*.*";
            this.btnInventory_filter.Font = new Font("黑体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnInventory_filter.Location = new Point(0x2c4, 0x12);
            this.btnInventory_filter.Name = "btnInventory_filter";
            this.btnInventory_filter.Size = new Size(90, 0x41);
            this.btnInventory_filter.TabIndex = 0x29;
            this.btnInventory_filter.Text = "过滤盘点";
            this.btnInventory_filter.UseVisualStyleBackColor = true;
            this.btnInventory_filter.Click += new EventHandler(this.btnInventory_filter_Click);
            this.bttnMultiInventory.Font = new Font("黑体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.bttnMultiInventory.Location = new Point(0x25a, 0x12);
            this.bttnMultiInventory.Name = "bttnMultiInventory";
            this.bttnMultiInventory.Size = new Size(90, 0x41);
            this.bttnMultiInventory.TabIndex = 0x2a;
            this.bttnMultiInventory.Text = "盘点标签";
            this.bttnMultiInventory.UseVisualStyleBackColor = true;
            this.bttnMultiInventory.Click += new EventHandler(this.bttnMultiInventory_Click);
            this.btnISOSelect.Location = new Point(0x1f1, 0x5f);
            this.btnISOSelect.Name = "btnISOSelect";
            this.btnISOSelect.Size = new Size(0x54, 0x17);
            this.btnISOSelect.TabIndex = 0x2c;
            this.btnISOSelect.Text = "ISO匹配设置";
            this.btnISOSelect.UseVisualStyleBackColor = true;
            this.btnISOSelect.Click += new EventHandler(this.btnISOSelect_Click);
            this.btnGBSort.Location = new Point(0x24b, 0x5f);
            this.btnGBSort.Name = "btnGBSort";
            this.btnGBSort.Size = new Size(0x59, 0x17);
            this.btnGBSort.TabIndex = 0x2e;
            this.btnGBSort.Text = "国标匹配设置";
            this.btnGBSort.UseVisualStyleBackColor = true;
            this.btnGBSort.Click += new EventHandler(this.btnGBSort_Click);
            this.btnGJBSort.Location = new Point(0x2aa, 0x5f);
            this.btnGJBSort.Name = "btnGJBSort";
            this.btnGJBSort.Size = new Size(0x63, 0x17);
            this.btnGJBSort.TabIndex = 0x30;
            this.btnGJBSort.Text = "国军标匹配配置";
            this.btnGJBSort.UseVisualStyleBackColor = true;
            this.btnGJBSort.Click += new EventHandler(this.btnGJBSort_Click);
            this.gbx_inventFileds.Controls.Add(this.cbx_if_CRC);
            this.gbx_inventFileds.Controls.Add(this.cbx_if_channel);
            this.gbx_inventFileds.Controls.Add(this.cbx_if_RSSI);
            this.gbx_inventFileds.Controls.Add(this.cbx_if_ant);
            this.gbx_inventFileds.Controls.Add(this.cbx_if_PC);
            this.gbx_inventFileds.Controls.Add(this.cbx_if_type);
            this.gbx_inventFileds.Location = new Point(3, 100);
            this.gbx_inventFileds.Name = "gbx_inventFileds";
            this.gbx_inventFileds.Size = new Size(370, 0x21);
            this.gbx_inventFileds.TabIndex = 0x37;
            this.gbx_inventFileds.TabStop = false;
            this.cbx_if_PC.AutoSize = true;
            this.cbx_if_PC.Location = new Point(0x147, 12);
            this.cbx_if_PC.Name = "cbx_if_PC";
            this.cbx_if_PC.Size = new Size(0x24, 0x10);
            this.cbx_if_PC.TabIndex = 0x38;
            this.cbx_if_PC.Text = "PC";
            this.cbx_if_PC.UseVisualStyleBackColor = true;
            this.cbx_if_PC.CheckedChanged += new EventHandler(this.cbx_if_PC_CheckedChanged);
            this.cbx_if_ant.AutoSize = true;
            this.cbx_if_ant.Location = new Point(0x8a, 12);
            this.cbx_if_ant.Name = "cbx_if_ant";
            this.cbx_if_ant.Size = new Size(0x30, 0x10);
            this.cbx_if_ant.TabIndex = 0x39;
            this.cbx_if_ant.Text = "天线";
            this.cbx_if_ant.UseVisualStyleBackColor = true;
            this.cbx_if_ant.CheckedChanged += new EventHandler(this.cbx_if_ant_CheckedChanged);
            this.cbx_if_RSSI.AutoSize = true;
            this.cbx_if_RSSI.Location = new Point(0x49, 12);
            this.cbx_if_RSSI.Name = "cbx_if_RSSI";
            this.cbx_if_RSSI.Size = new Size(0x30, 0x10);
            this.cbx_if_RSSI.TabIndex = 0x3a;
            this.cbx_if_RSSI.Text = "RSSI";
            this.cbx_if_RSSI.UseVisualStyleBackColor = true;
            this.cbx_if_RSSI.CheckedChanged += new EventHandler(this.cbx_if_RSSI_CheckedChanged);
            this.cbx_if_channel.AutoSize = true;
            this.cbx_if_channel.Location = new Point(0xcb, 12);
            this.cbx_if_channel.Name = "cbx_if_channel";
            this.cbx_if_channel.Size = new Size(0x30, 0x10);
            this.cbx_if_channel.TabIndex = 0x3b;
            this.cbx_if_channel.Text = "信道";
            this.cbx_if_channel.UseVisualStyleBackColor = true;
            this.cbx_if_channel.CheckedChanged += new EventHandler(this.cbx_if_channel_CheckedChanged);
            this.cbx_if_CRC.AutoSize = true;
            this.cbx_if_CRC.Location = new Point(0x10c, 12);
            this.cbx_if_CRC.Name = "cbx_if_CRC";
            this.cbx_if_CRC.Size = new Size(0x2a, 0x10);
            this.cbx_if_CRC.TabIndex = 60;
            this.cbx_if_CRC.Text = "CRC";
            this.cbx_if_CRC.UseVisualStyleBackColor = true;
            this.cbx_if_CRC.CheckedChanged += new EventHandler(this.cbx_if_CRC_CheckedChanged);
            this.cbx_if_type.AutoSize = true;
            this.cbx_if_type.Location = new Point(8, 12);
            this.cbx_if_type.Name = "cbx_if_type";
            this.cbx_if_type.Size = new Size(0x30, 0x10);
            this.cbx_if_type.TabIndex = 0x37;
            this.cbx_if_type.Text = "类型";
            this.cbx_if_type.UseVisualStyleBackColor = true;
            this.cbx_if_type.CheckedChanged += new EventHandler(this.cbx_if_type_CheckedChanged);
            this.cbx_useFieldsSetting.AutoSize = true;
            this.cbx_useFieldsSetting.Location = new Point(380, 0x70);
            this.cbx_useFieldsSetting.Name = "cbx_useFieldsSetting";
            this.cbx_useFieldsSetting.Size = new Size(15, 14);
            this.cbx_useFieldsSetting.TabIndex = 0x38;
            this.cbx_useFieldsSetting.UseVisualStyleBackColor = true;
            this.cbx_useFieldsSetting.CheckedChanged += new EventHandler(this.cbx_useFieldsSetting_CheckedChanged);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.cbx_useFieldsSetting);
            base.Controls.Add(this.gbx_inventFileds);
            base.Controls.Add(this.btnGJBSort);
            base.Controls.Add(this.btnGBSort);
            base.Controls.Add(this.btnISOSelect);
            base.Controls.Add(this.bttnMultiInventory);
            base.Controls.Add(this.btnInventory_filter);
            base.Controls.Add(this.btnSave);
            base.Controls.Add(this.btnClear);
            base.Controls.Add(this.lblUnit3);
            base.Controls.Add(this.lblUnit2);
            base.Controls.Add(this.lblUnit1);
            base.Controls.Add(this.txbPageLines);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.lblInvTotalTime);
            base.Controls.Add(this.rdbScene4);
            base.Controls.Add(this.rdbScene3);
            base.Controls.Add(this.rdbScene2);
            base.Controls.Add(this.rdbScene0);
            base.Controls.Add(this.rdbScene1);
            base.Controls.Add(this.txbInvTagCount);
            base.Controls.Add(this.txbInvCount);
            base.Controls.Add(this.txbInvTime);
            base.Controls.Add(this.btnNextPage);
            base.Controls.Add(this.btnPrevPage);
            base.Controls.Add(this.btnLastPage);
            base.Controls.Add(this.btnFirstPage);
            base.Controls.Add(this.lsvTags);
            base.Controls.Add(this.lblInvTime);
            base.Controls.Add(this.lblInvTotalCount);
            base.Controls.Add(this.lblInvRate);
            base.Controls.Add(this.lblInvCount);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label1);
            base.Name = "InventoryPanel";
            base.Size = new Size(0x374, 0x16c);
            base.Load += new EventHandler(this.InventoryPanel_Load);
            this.gbx_inventFileds.ResumeLayout(false);
            this.gbx_inventFileds.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        } 
        #endregion
        #endregion
    }
}
