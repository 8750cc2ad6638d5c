/*
 * Lets a user send a kill command with a 4-byte hex password to tags through the owner form's
 * reader, then collects and lists the tag responses. SetOwner and SetMultiKillPanel must run
 * first: the owner supplies the reader, tag list and log, and the protocol mask fills the protocol
 * list and reveals the kill controls. The kill button parses the password, stores it and the
 * protocol in fields, and starts KillTagThread. That worker sets a selection mask, issues the kill
 * and polls for responses until told to stop or the reader reports the end. Each response is
 * merged into m_tags under a lock and shown through ShowTagResp, which passes the work to the UI
 * thread. Two flags in m_flags, InOperation and StopOperation, coordinate the UI thread and the
 * worker, and OnOperationEnd restores the buttons.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Text;
using System.IO;

using ZRM100_Net;

namespace ZRM100
{
    // 标签灭活页面
    public class MultiKillPanel : UserControl
    {
        public MultiKillPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Until this is called, Reader returns null and WriteLog drops messages, so a kill attempt
        /// ends in the error branch of btnKillTag_Click.
        /// </summary>
        internal void SetOwner(FrmMain owner)
        {
            m_owner = owner;
        }

        #region 事件处理代码

        private void cmbTags_DropDown(object sender, EventArgs e)
        {
            try
            {
                if (m_owner != null)
                {
                    // The list is rebuilt only when the owner's data version differs from the
                    // cached one. The cache starts at 0, so while the owner's version is also 0
                    // the list stays empty.
                    if (m_owner.m_iInventoryDataVersion != m_iInventoryDataVersion)
                    {
                        cmbTags.Items.Clear();
                        cmbTags.Items.AddRange(m_owner.TagItems);
                        m_iInventoryDataVersion = m_owner.m_iInventoryDataVersion;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text);
            }
        }

        private void cbxSelectTag_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Unticking with no tag chosen also lands here: the chosen tag is dropped and the
                // tick is forced off, so that a single-tag run always has a chosen tag.
                ShowTagItem item = cmbTags.SelectedItem as ShowTagItem;
                if (item != null)
                {
                    if (cbxSelectTag.Checked)
                    {
                        // KillTagThread reads this field once, at the start of a run. The checkbox
                        // is disabled during a run, so the target cannot change mid-run.
                        m_tagItem = item;
                        lblSelectedTag.ForeColor = SystemColors.ActiveCaptionText;
                        lblSelectedTag.Text = "选定标签：" + Util.HexArrayToString(item.Code);
                    }
                    else
                    {
                        m_tagItem = null;
                        lblSelectedTag.ForeColor = SystemColors.ControlDark;
                        lblSelectedTag.Text = "提示：单标签灭活需要勾选目标标签, 批量标签灭活无需选择.";
                    }
                }
                else
                {
                    m_tagItem = null;
                    lblSelectedTag.ForeColor = SystemColors.ControlDark;
                    lblSelectedTag.Text = "提示：单标签灭活需要勾选目标标签, 批量标签灭活无需选择.";
                    // If the box was ticked, this assignment raises CheckedChanged again. The
                    // second pass takes this same branch, finds the box already unticked, and does
                    // not raise the event again, so the recursion ends.
                    cbxSelectTag.Checked = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text);
            }
        }

        /// <summary>
        /// Bit 0x01 adds ISO, 0x02 adds GB and 0x04 adds GJB, in that order. For example, mask 0x05
        /// lists ISO then GJB and selects ISO. With no known bit set, the list stays empty.
        /// </summary>
        public void SetMultiKillPanel(byte protoMsk)
        {
            m_protoMask = protoMsk;

            cbxProtoSelect.Items.Clear();
            if ((protoMsk & 0x01) == 0x01)
            {
                cbxProtoSelect.Items.Add("ISO");
            }

            if ((protoMsk & 0x02) == 0x02)
            {
                cbxProtoSelect.Items.Add("GB");
            }

            if ((protoMsk & 0x04) == 0x04)
            {
                cbxProtoSelect.Items.Add("GJB");
            }

            if (cbxProtoSelect.Items.Count > 0)
            {
                cbxProtoSelect.SelectedIndex = 0;
                // Showing the kill group only when a protocol exists means btnKillTag_Click always
                // finds a selected protocol when it reads SelectedItem.
                gbxKillTag.Visible = true;
            }
        }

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
        /// Writes a header line of the column titles and then one line per list row, with texts
        /// joined by commas in the system's default ANSI encoding. An existing file is overwritten.
        /// An empty list yields only the header.
        /// </summary>
        private void SaveTags(string fileName)
        {
            StringBuilder sb = new StringBuilder(128);
            foreach (ColumnHeader columnHeader in lsvTags.Columns)
            {
                sb.Append(columnHeader.Text);
                sb.Append(',');
            }

            if (sb.Length > 0)
            {
                // Removes the trailing comma left by the loop, e.g. "序号,PC," becomes "序号,PC".
                sb.Length--;
            }

            using (TextWriter tw = new StreamWriter(fileName, false, Encoding.Default))
            {
                tw.WriteLine(sb.ToString());

                for (int iItem = 0; iItem < lsvTags.Items.Count; iItem++)
                {
                    // The builder is reused for each row, so it is emptied before collecting that
                    // row's sub-item texts.
                    sb.Length = 0;
                    foreach (ListViewItem.ListViewSubItem subItem in lsvTags.Items[iItem].SubItems)
                    {
                        sb.Append(subItem.Text);
                        sb.Append(',');
                    }

                    if (sb.Length > 0)
                    {
                        sb.Length--;
                        tw.WriteLine(sb.ToString());
                    }
                }
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                lsvTags.Items.Clear();
                // The worker adds to m_tags under this same lock. Clearing both the rows and the
                // dictionary keeps them in step, so the next response for a cleared tag creates a
                // new row.
                lock (m_tags)
                {
                    m_tags.Clear();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "提示");
            }
        }

        /// <summary>
        /// Makes Delete and Backspace step over the separating spaces. For example, in "00 11" with
        /// the caret at 2, Delete removes the '1' at index 3. With the caret at 3, Backspace
        /// removes the '0' at index 1 and leaves the caret at 2.
        /// </summary>
        private void txbKillPwd_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                #region 跳过空格

                // m_bChangeText is set while this panel edits Text itself, so the events raised by
                // its own edits are ignored.
                if (m_bChangeText)
                {
                    return;
                }

                TextBox txb = sender as TextBox;
                // With a selection, the normal deletion of the selected text is left to the text
                // box.
                if (txb == null || txb.SelectionLength > 0)
                {
                    return;
                }

                m_bChangeText = true;
                if (e.KeyCode == Keys.Delete)
                {
                    int iPos = txb.SelectionStart;
                    if (iPos + 1 < txb.TextLength
                        && txb.Text[iPos] == ' ')
                    {
                        e.Handled = true;
                        // Assigning Text raises TextChanged. Because m_bChangeText is already
                        // true, that event skips FormatText.
                        txb.Text = txb.Text.Remove(iPos + 1, 1);
                        txb.SelectionStart = iPos;
                    }
                }
                else if (e.KeyCode == Keys.Back)
                {
                    int iPos = txb.SelectionStart;
                    if (iPos > 1
                        && iPos <= txb.TextLength
                        && txb.Text[iPos - 1] == ' ')
                    {
                        e.Handled = true;
                        txb.Text = txb.Text.Remove(iPos - 2, 1);
                        txb.SelectionStart = iPos - 1;
                    }
                }
                m_bChangeText = false;

                #endregion
            }
            catch (Exception ex)
            {
                m_bChangeText = false;
                MessageBox.Show(this, ex.Message, this.Text);
            }
        }

        /// <summary>
        /// Reformats typed text. The guard stops the Text assignment inside FormatText from
        /// re-entering this handler.
        /// </summary>
        private void txbKillPwd_TextChanged(object sender, EventArgs e)
        {
            try
            {
                #region 自动添加空格

                if (m_bChangeText)
                {
                    return;
                }

                TextBox txb = sender as TextBox;
                if (txb == null)
                {
                    return;
                }

                m_bChangeText = true;
                FormatText(txb);
                m_bChangeText = false;

                #endregion
            }
            catch (Exception ex)
            {
                m_bChangeText = false;
                MessageBox.Show(this, ex.Message, this.Text);
            }
        }

        /// <summary>
        /// Reformats only when a run of more than two characters without a space or tab appears.
        /// For example, "00 11" is left alone, while "00 112" reaches the "112" run and is
        /// reformatted.
        /// </summary>
        private void FormatText(TextBox txb)
        {
            string strText = txb.Text;
            bool bFormat = false;
            int i = 0;
            int iCount = 0;
            for (; i < strText.Length; i++)
            {
                int j = 0;
                for (; j < s_arrSplit.Length && s_arrSplit[j] != strText[i]; j++)
                {
                }
                if (j >= s_arrSplit.Length)
                {
                    iCount++;
                    if (iCount > 2)
                    {
                        bFormat = true;
                        break;
                    }
                    continue;
                }
                iCount = 0;
            }
            if (bFormat)
            {
                // With a selection, the whole text is formatted with no caret limit and the caret
                // goes to the end. Otherwise the caret position is passed by reference, and the
                // value that comes back becomes the new caret.
                if (txb.SelectionLength > 0)
                {
                    int iMax = int.MaxValue;
                    strText = Util.FormatHexString(strText, ref iMax);
                    txb.Text = strText;
                    txb.SelectionStart = strText.Length;
                    txb.SelectionLength = 0;
                }
                else
                {
                    int iMax = txb.SelectionStart;
                    txb.Text = Util.FormatHexString(strText, ref iMax);
                    txb.SelectionStart = iMax;
                    txb.SelectionLength = 0;
                }
            }
        }

        #endregion

        #region 灭活标签

        private void btnKillTag_Click(object sender, EventArgs e)
        {
            try
            {
                Reader reader = Reader;
                if (reader == null)
                {
                    throw new Exception("程序出现意外错误");
                }

                #region 取消单次盘点

                // The same button acts as the stop button while a run is active. It asks the
                // worker to stop, waits for it, then stops the running protocol on the reader
                // before restoring the buttons.
                if (InOperation)
                {
                    StopOperation = true;
                    CloseOperationThread();
                    // Uses the protocol stored at the start of the run. Any value other than ISO
                    // or GB stops through the GJB interface.
                    if (m_strProto == "ISO")
                    {
                        reader.ISO.InventoryStop(s_usStopInventoryTimeout);
                    }
                    else if (m_strProto == "GB")
                    {
                        reader.GB.InventoryStop(s_usStopInventoryTimeout);
                    }
                    else
                    {
                        reader.GJB.InventoryStop(s_usStopInventoryTimeout);
                    }
                    btnKillTag.Text = "灭活标签";
                    EnabledButton(true);
                    return;
                }

                #endregion

                #region 检查输入参数三

                string strNewPwd = txbKillPwd.Text.Trim();
                if (strNewPwd.Length == 0)
                {
                    throw new Exception("请先输入\"灭活口令\"");
                }

                // The password must decode to exactly 4 bytes; the default text "00 00 00 00" is
                // one such value.
                byte[] arrNewPwd = Util.HexArrayFromString(strNewPwd);
                if (arrNewPwd.Length != 4)
                {
                    throw new Exception("输入的\"灭活口令\"必须是长度为16位的十六进制数");
                }

                if (MessageBox.Show(this, "标签灭活后将彻底毁坏，是否继续灭活标签？", "灭活标签", MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return;
                }

                #endregion

                #region 更新界面

                // Each run starts from an empty result list and an empty dictionary, so response
                // counts cover this run only.
                lsvTags.Items.Clear();
                lock (m_tags)
                {
                    m_tags.Clear();
                }

                // The password and the protocol are stored in fields before the thread starts, so
                // the worker never reads the text box or the combo box.
                m_arrPwd = arrNewPwd;
                m_strProto = cbxProtoSelect.SelectedItem.ToString();

                WriteLog(MessageType.Info, "开始执行灭活标签", null);
                m_thOperation = new Thread(KillTagThread);

                // Disables the protocol and target controls but re-enables the kill button, which
                // now acts as the stop button.
                EnabledButton(false);
                btnKillTag.Enabled = true;
                btnKillTag.Text = "停止灭活";

                // The flags are set before Start, so the worker's loop does not see a
                // StopOperation value left over from an earlier run.
                InOperation = true;
                StopOperation = false;
                m_thOperation.Start(); 
                #endregion
            }
            catch (Exception ex)
            {
                // Restores the idle button state whenever setup fails, whether the input is
                // invalid or the reader is missing.
                btnKillTag.Text = "灭活标签";
                EnabledButton(true);
                WriteLog(MessageType.Error, "灭活标签失败：", ex);
                MessageBox.Show(this, "灭活标签失败：" + ex.Message, "提示");
            }
        }

        /// <summary>
        /// 停止操作
        /// </summary>
        private void DoStopOperation()
        {
            // Runs on the worker thread when a run ends early. It clears the flags and stops the
            // reader's running protocol, ignoring any failure there. It then posts OnOperationEnd
            // to the UI thread.
            try
            {
                InOperation = false;
                StopOperation = true;

                try
                {
                    Reader reader = Reader;
                    if (reader != null)
                    {
                        if (m_strProto == "ISO")
                        {
                            reader.ISO.InventoryStop(s_usStopInventoryTimeout);
                        }
                        else if (m_strProto == "GB")
                        {

                            reader.GB.InventoryStop(s_usStopInventoryTimeout);
                        }
                        else
                        {
                            reader.GJB.InventoryStop(s_usStopInventoryTimeout);
                        }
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
                // BeginInvoke fails if the control's handle is gone, as when the panel is
                // disposed. That failure is swallowed so the worker can exit.
                this.BeginInvoke(new ThreadStart(OnOperationEnd));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs on the UI thread, through BeginInvoke, after a worker run ends normally or through
        /// DoStopOperation.
        /// </summary>
        private void OnOperationEnd()
        {
            InOperation = false;
            StopOperation = true;
            EnabledButton(true);
            btnKillTag.Text = "灭活标签";
            WriteLog(MessageType.Info, "执行完毕", null);
        }

        /// <summary>
        /// 在m_thOperation中使用阻塞的API执行操作
        /// </summary>
        private void KillTagThread()
        {
            try
            {
                Reader reader = Reader;
                if (reader == null)
                {
                    DoStopOperation();
                    return;
                }

                #region 选定目标标签

                // 注意，设置Mask会在标签区域0起始位置匹配
                ShowTagItem item = m_tagItem;

                // The mask length is given in bits as a byte, so codes shorter than 32 bytes fit:
                // 31 × 8 = 248. A 12-byte code gives a 96-bit mask. With no target, or a longer
                // code, the mask is emptied so the kill is not limited to one tag.
                if (item != null && item.Code.Length < 32)
                {
                    if (m_strProto == "ISO")
                    {
                        reader.ISO.SetSelectMask(0, (byte)(item.Code.Length * 8), item.Code);
                    }
                    else
                    {
                        // Every protocol other than ISO, GJB included, sets its mask through the
                        // GB interface.
                        reader.GB.SetSortMask(0, (byte)(item.Code.Length * 8), item.Code);
                    }
                }
                else
                {
                    if (m_strProto == "ISO")
                    {
                        reader.ISO.SetSelectMask(0, 0, Util.EmptyArray);
                    }
                    else
                    {
                        reader.GB.SetSortMask(0, 0, Util.EmptyArray);
                    }
                }

                #endregion

                #region 灭活标签

                if (m_strProto == "ISO")
                {
                    reader.ISO.KillTag(m_arrPwd);
                }
                else if (m_strProto == "GB")
                {
                    reader.GB.KillTag(m_arrPwd);
                }
                else if (m_strProto == "GJB")
                {
                    reader.GJB.KillTag(m_arrPwd);
                }

                // Polls for kill responses, waiting 1000 per call, until the button sets
                // StopOperation or the reader returns null.
                while (!StopOperation)
                {
                    TagRespItem resp;
                    try
                    {
                        if (m_strProto == "ISO")
                        {
                            resp = reader.ISO.GetKillResp(1000);
                        }
                        else if (m_strProto == "GB")
                        {
                            resp = reader.GB.GetKillResp(1000);
                        }
                        else if (m_strProto == "GJB")
                        {
                            resp = reader.GJB.GetKillResp(1000);
                        }
                        else
                        {
                            resp = null;
                        }


                    }
                    catch (ReaderException rdex)
                    {
                        // A timeout or a malformed response does not end the run. The loop only
                        // checks whether the owner form has closed, and otherwise polls again.
                        if (rdex.ErrorCode == ReaderException.ERROR_CMD_COMM_TIMEOUT
                            || rdex.ErrorCode == ReaderException.ERROR_CMD_RESP_FORMAT_ERROR)
                        {
                            // 超时，检测是否需要退出操作
                            if (m_owner != null && m_owner.IsClosed)
                            {
                                // 退出操作线程
                                DoStopOperation();
                                return;
                            }

                            continue;
                        }
                        else
                        {
                            // ALL other exception are thrown out
                            throw rdex;
                        }
                    }

                    if (resp == null) // 操作结束
                    {
                        break;
                    }

                    // Responses from an antenna outside 1 to 4 are dropped.
                    if (resp.Antenna == 0 || resp.Antenna > 4)
                    {
                        continue;
                    }

                    ShowTagResp showTagResp;

                    lock (m_tags)
                    {
                        // Responses are keyed on the tag code, so a repeated tag increments the
                        // count on its existing ShowTagResp instead of adding a new one.
                        RespKey key = new RespKey(5, resp.Code);
                        if (m_tags.TryGetValue(key, out showTagResp))
                        {
                            showTagResp.IncCount(resp);
                        }
                        else
                        {
                            showTagResp = new ShowTagResp(5, resp);
                            m_tags.Add(key, showTagResp);
                        }
                    }

                    // Called outside the lock. The method passes the update to the UI thread.
                    ShowTagResp(showTagResp);
                }

                // After a null response the loop ends without calling InventoryStop; only the UI
                // is reset.
                this.BeginInvoke(new ThreadStart(OnOperationEnd));
                #endregion
            }
            catch (Exception ex)
            {
                // An abort from CloseOperationThread also lands here, so aborted runs still reset
                // the UI through DoStopOperation.
                try
                {
                    WriteLog(MessageType.Error, "操作标签失败：", ex);
                }
                catch
                {
                }

                DoStopOperation();
            }
        }

        private delegate void ShowTagRespHandler(ShowTagResp item);
        /// <summary>
        /// When called from the worker, it re-posts itself to the UI thread and returns at once.
        /// The expected status byte is 0xFF for ISO and 0 for the other protocols. A mismatch is
        /// logged and no row is added.
        /// </summary>
        private void ShowTagResp(ShowTagResp item)
        {
            try
            {
                if (InvokeRequired)
                {
                    BeginInvoke(new ShowTagRespHandler(ShowTagResp), new object[] { item });
                    return;
                }

                // 输出的状态字节
                byte outStatus = 0;

                if (cbxProtoSelect.SelectedItem.ToString() == "ISO")
                {
                    outStatus = 0xFF;
                }

                if (item.TagStatus != outStatus)
                {
                    WriteLog(MessageType.Error, "标签返回错误：0x" + item.TagStatus.ToString("X2"), null);
                    return;
                }

                ListViewItem tmpItem = item.ListViewItem;
                if (tmpItem != null)
                {
                    // Indices follow the column order: 1 is PC, 2 is CRC, 6 is antenna and 7 is
                    // count. The code column is not updated because the code is the dictionary
                    // key.
                    tmpItem.SubItems[1].Text = Util.HexArrayToString(item.PC);
                    tmpItem.SubItems[2].Text = Util.HexArrayToString(item.CRC);
                    tmpItem.SubItems[6].Text = item.Antenna.ToString();
                    tmpItem.SubItems[7].Text = item.Count.ToString();
                }
                else
                {
                    //序号
                    tmpItem = lsvTags.Items.Add((lsvTags.Items.Count + 1).ToString());

                    item.ListViewItem = tmpItem;

                    //PC
                    tmpItem.SubItems.Add(Util.HexArrayToString(item.PC));

                    //CRC
                    tmpItem.SubItems.Add(Util.HexArrayToString(item.CRC));

                    //Code
                    tmpItem.SubItems.Add(Util.HexArrayToString(item.Code));

                    //数据长度
                    tmpItem.SubItems.Add("");

                    //数据
                    tmpItem.SubItems.Add("");

                    // 天线
                    tmpItem.SubItems.Add(item.Antenna.ToString());

                    // 操作次数
                    tmpItem.SubItems.Add(item.Count.ToString());
                }
            }
            catch (Exception ex)
            {
                WriteLog(MessageType.Error, "显示标签数据时发生错误：", ex);
            }
        }
        #endregion

        #region 私有函数

        private void WriteLog(MessageType type, string msg, Exception ex)
        {
            if (m_owner != null)
            {
                m_owner.WriteLog(type, msg, ex);
            }
        }

        /// <summary>
        /// The password box, the tag list and the save and clear buttons stay enabled during a run.
        /// </summary>
        private void EnabledButton(bool enable)
        {
            try
            {
                cbxSelectTag.Enabled = enable;
                cbxProtoSelect.Enabled = enable;
                btnKillTag.Enabled = enable;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 突然停止操作
        /// </summary>
        private void CloseOperationThread()
        {
            // Blocks the UI thread for up to 4000 ms while the worker sees StopOperation and
            // exits. If it has not exited by then, InOperation is cleared and the thread is
            // aborted.
            try
            {
                StopOperation = true;
                if (!m_thOperation.Join(4000))
                {
                    InOperation = false;
                    m_thOperation.Abort();
                }
            }
            catch
            {
            }
        }
        #endregion

        #region 属性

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
        #endregion

        #region 可能会放到属性页中

        /// <summary>
        /// 是否正在执行操作
        /// </summary>
        protected bool InOperation
        {
            // Both flags share one BitVector32. The worker reads StopOperation on each loop pass,
            // and the UI thread writes it.
            get { return m_flags[FLAG_IN_OPERATION]; }
            set { m_flags[FLAG_IN_OPERATION] = value; }
        }

        /// <summary>
        /// 是否正在等待停止操作
        /// </summary>
        public bool StopOperation
        {
            get { return m_flags[FLAG_STOP_OPERATION]; }
            set { m_flags[FLAG_STOP_OPERATION] = value; }
        }

        #endregion

        #region 字段

        /// <summary>
        /// CreateMask() yields 1 and CreateMask(1) yields 2, so the two flags occupy separate bits.
        /// </summary>
        private static readonly int FLAG_IN_OPERATION = BitVector32.CreateMask();
        private static readonly int FLAG_STOP_OPERATION = BitVector32.CreateMask(FLAG_IN_OPERATION);

        private ShowTagItem m_tagItem;
        private FrmMain m_owner;
        /// <summary>
        /// The owner's inventory data version last copied into cmbTags, compared on each drop-down.
        /// </summary>
        private int m_iInventoryDataVersion;

        private BitVector32 m_flags;

        private byte m_protoMask;

        private static readonly byte[] s_arrEmptyPwd = new byte[4];
        /// <summary>
        /// The characters FormatText treats as separators between hex groups.
        /// </summary>
        private static readonly char[] s_arrSplit = new char[] { ' ', '\t' };

        private static readonly ushort s_usStopInventoryTimeout = 10000;

        private Thread m_thOperation;

        /// <summary>
        /// Shared by the worker, which adds entries, and the UI thread, which clears them. Every
        /// access locks the dictionary itself. RespKeyCompare supplies the key equality.
        /// </summary>
        private Dictionary<RespKey, ShowTagResp> m_tags = new Dictionary<RespKey, ShowTagResp>(1024, new RespKeyCompare());

        private bool m_bChangeText;

        //操作的密码
        private byte[] m_arrPwd = s_arrEmptyPwd;
        //操作的协议
        private string m_strProto;
        #endregion

        #region 组件设计器生成的代码

        private IContainer components = null;

        private GroupBox groupBox3;
        private Label lblSelectedTag;
        private CheckBox cbxSelectTag;
        private ComboBox cmbTags;
        private Label label1;
        private GroupBox groupBox1;
        private ComboBox cbxProtoSelect;
        private Label label4;
        private GroupBox gbxKillTag;
        private TextBox txbKillPwd;
        private Label label93;
        private Button btnKillTag;
        private Button btnSave;
        private Label label3;
        private ListView lsvTags;
        private ColumnHeader colNum;
        private ColumnHeader colPC;
        private ColumnHeader colCRC;
        private ColumnHeader colCode;
        private ColumnHeader colDataLen;
        private ColumnHeader colData;
        private ColumnHeader colAnt;
        private ColumnHeader colCount;
        private Button btnClear;
        private SaveFileDialog sfd;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// gbxKillTag starts hidden until SetMultiKillPanel finds a protocol. txbKillPwd holds at
        /// most 11 characters, enough for four hex pairs and three spaces. The eight list columns
        /// supply the header that SaveTags writes.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox3 = new GroupBox();
            this.lblSelectedTag = new Label();
            this.cbxSelectTag = new CheckBox();
            this.cmbTags = new ComboBox();
            this.label1 = new Label();
            this.groupBox1 = new GroupBox();
            this.gbxKillTag = new GroupBox();
            this.txbKillPwd = new TextBox();
            this.label93 = new Label();
            this.btnKillTag = new Button();
            this.cbxProtoSelect = new ComboBox();
            this.label4 = new Label();
            this.btnSave = new Button();
            this.label3 = new Label();
            this.lsvTags = new ListView();
            this.colNum = new ColumnHeader();
            this.colPC = new ColumnHeader();
            this.colCRC = new ColumnHeader();
            this.colCode = new ColumnHeader();
            this.colDataLen = new ColumnHeader();
            this.colData = new ColumnHeader();
            this.colAnt = new ColumnHeader();
            this.colCount = new ColumnHeader();
            this.btnClear = new Button();
            this.sfd = new SaveFileDialog();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbxKillTag.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox3.Controls.Add(this.lblSelectedTag);
            this.groupBox3.Controls.Add(this.cbxSelectTag);
            this.groupBox3.Controls.Add(this.cmbTags);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Location = new Point(3, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(792, 49);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "选定标签";
            // 
            // lblSelectedTag
            // 
            this.lblSelectedTag.AutoSize = true;
            this.lblSelectedTag.ForeColor = SystemColors.ControlDark;
            this.lblSelectedTag.Location = new Point(416, 21);
            this.lblSelectedTag.Name = "lblSelectedTag";
            this.lblSelectedTag.Size = new Size(335, 12);
            this.lblSelectedTag.TabIndex = 5;
            this.lblSelectedTag.Text = "提示：单标签灭活需要勾选目标标签, 批量标签灭活无需选择.";
            // 
            // cbxSelectTag
            // 
            this.cbxSelectTag.AutoSize = true;
            this.cbxSelectTag.Location = new Point(371, 20);
            this.cbxSelectTag.Name = "cbxSelectTag";
            this.cbxSelectTag.Size = new Size(15, 14);
            this.cbxSelectTag.TabIndex = 4;
            this.cbxSelectTag.UseVisualStyleBackColor = true;
            this.cbxSelectTag.CheckedChanged += new EventHandler(this.cbxSelectTag_CheckedChanged);
            // 
            // cmbTags
            // 
            this.cmbTags.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTags.FormattingEnabled = true;
            this.cmbTags.Location = new Point(90, 17);
            this.cmbTags.Name = "cmbTags";
            this.cmbTags.Size = new Size(272, 20);
            this.cmbTags.TabIndex = 3;
            this.cmbTags.DropDown += new EventHandler(this.cmbTags_DropDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(19, 21);
            this.label1.Name = "label1";
            this.label1.Size = new Size(65, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "标签列表：";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.gbxKillTag);
            this.groupBox1.Controls.Add(this.cbxProtoSelect);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Location = new Point(3, 64);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(792, 121);
            this.groupBox1.TabIndex = 48;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "写入标签";
            // 
            // gbxKillTag
            // 
            this.gbxKillTag.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gbxKillTag.Controls.Add(this.txbKillPwd);
            this.gbxKillTag.Controls.Add(this.label93);
            this.gbxKillTag.Controls.Add(this.btnKillTag);
            this.gbxKillTag.Location = new Point(6, 45);
            this.gbxKillTag.Name = "gbxKillTag";
            this.gbxKillTag.Size = new Size(780, 64);
            this.gbxKillTag.TabIndex = 7;
            this.gbxKillTag.TabStop = false;
            this.gbxKillTag.Visible = false;
            // 
            // txbKillPwd
            // 
            this.txbKillPwd.Location = new Point(118, 25);
            this.txbKillPwd.MaxLength = 11;
            this.txbKillPwd.Name = "txbKillPwd";
            this.txbKillPwd.Size = new Size(77, 21);
            this.txbKillPwd.TabIndex = 1;
            this.txbKillPwd.Text = "00 00 00 00";
            this.txbKillPwd.TextChanged += new EventHandler(this.txbKillPwd_TextChanged);
            this.txbKillPwd.KeyDown += new KeyEventHandler(this.txbKillPwd_KeyDown);
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Location = new Point(17, 29);
            this.label93.Name = "label93";
            this.label93.Size = new Size(95, 12);
            this.label93.TabIndex = 0;
            this.label93.Text = "灭活口令(HEX)：";
            // 
            // btnKillTag
            // 
            this.btnKillTag.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnKillTag.Location = new Point(706, 20);
            this.btnKillTag.Margin = new Padding(3, 4, 3, 4);
            this.btnKillTag.Name = "btnKillTag";
            this.btnKillTag.Size = new Size(63, 28);
            this.btnKillTag.TabIndex = 2;
            this.btnKillTag.Text = "灭活标签";
            this.btnKillTag.UseVisualStyleBackColor = true;
            this.btnKillTag.Click += new EventHandler(this.btnKillTag_Click);
            // 
            // cbxProtoSelect
            // 
            this.cbxProtoSelect.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxProtoSelect.FormattingEnabled = true;
            this.cbxProtoSelect.Location = new Point(114, 17);
            this.cbxProtoSelect.Name = "cbxProtoSelect";
            this.cbxProtoSelect.Size = new Size(121, 20);
            this.cbxProtoSelect.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(19, 21);
            this.label4.Name = "label4";
            this.label4.Size = new Size(89, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "操作协议类型：";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSave.Location = new Point(643, 192);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.TabIndex = 52;
            this.btnSave.Text = "导出数据";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.Red;
            this.label3.Location = new Point(7, 197);
            this.label3.Name = "label3";
            this.label3.Size = new Size(365, 12);
            this.label3.TabIndex = 49;
            this.label3.Text = "注意：所有口令和数据都是十六进制格式，地址和长度是十进制格式";
            // 
            // lsvTags
            // 
            this.lsvTags.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lsvTags.Columns.AddRange(new ColumnHeader[] {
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
            this.lsvTags.Location = new Point(3, 226);
            this.lsvTags.Name = "lsvTags";
            this.lsvTags.Size = new Size(793, 182);
            this.lsvTags.TabIndex = 51;
            this.lsvTags.UseCompatibleStateImageBehavior = false;
            this.lsvTags.View = View.Details;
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
            this.btnClear.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClear.Location = new Point(727, 192);
            this.btnClear.Margin = new Padding(3, 4, 3, 4);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(63, 22);
            this.btnClear.TabIndex = 50;
            this.btnClear.Text = "清除数据";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // sfd
            // 
            this.sfd.Filter = "*.txt|*.txt|*.*|*.*";
            // 
            // MultiKillPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lsvTags);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Name = "MultiKillPanel";
            this.Size = new Size(799, 411);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbxKillTag.ResumeLayout(false);
            this.gbxKillTag.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
