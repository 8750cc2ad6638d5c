/*
 * Runs a multi-protocol tag read against the reader of the owning form and lists the results.
 * Pressing the read button parses the ISO, GB and GJB input groups into m_multiReadParam, clears
 * earlier results and starts a worker thread. The worker sets or clears a select mask from the tag
 * chosen in the tag combo and issues the read command. It then loops over responses, merging them
 * by code into m_tags under a lock and posting each merged entry to the list view on the UI
 * thread. A second press while running sets the stop bit, waits for the worker and sends an
 * inventory stop. The UI and worker threads signal each other through the two bits in m_flags; the
 * password boxes regroup hex input as it is typed, and results can be exported or cleared.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Threading;

using ZRM100_Net;

namespace ZRM100
{
    public partial class MultiReadPanel : UserControl
    {
        /// <summary>
        /// Signature used to re-post ShowTagResp onto the UI thread through BeginInvoke.
        /// </summary>
        private delegate void ShowTagRespHandler(ShowTagResp item);
        /// <summary>
        /// Four-byte password substituted whenever a password box is left blank; the same static
        /// array is handed out for every such read.
        /// </summary>
        private static readonly byte[] s_arrEmptyPwd = new byte[4];
        /// <summary>
        /// BitVector32.CreateMask() yields the first bit (1); the next line chains from it, so the
        /// stop flag gets the second bit (2) and the two never overlap.
        /// </summary>
        private static readonly int FLAG_IN_OPERATION = BitVector32.CreateMask();
        private static readonly int FLAG_STOP_OPERATION = BitVector32.CreateMask(FLAG_IN_OPERATION);
        /// <summary>
        /// Timeout argument passed to every InventoryStop call, both from the stop button and from
        /// DoStopOperation.
        /// </summary>
        private static readonly ushort s_usStopInventoryTimeout = 10000;
        /// <summary>
        /// Characters FormatText treats as breaks between hex groups; anything else counts toward a
        /// group's length.
        /// </summary>
        private static readonly char[] s_arrSplit = { ' ', '\t' };
        /// <summary>
        /// Tag chosen through the checkbox; the worker reads it once at start to decide whether the
        /// read is restricted to this tag's code.
        /// </summary>
        private ShowTagItem m_tagItem = null;
        /// <summary>
        /// Re-entry guard for the ISO password box: FormatText and the key handler assign txb.Text,
        /// which raises TextChanged again, and this flag makes that nested event return at once.
        /// </summary>
        private bool m_bChangeText = false;
        /// <summary>
        /// Same re-entry guard, kept separately for the GB password box.
        /// </summary>
        private bool m_GBChangeText = false;
        /// <summary>
        /// Same re-entry guard, kept separately for the GJB password box.
        /// </summary>
        private bool m_GJBChangeText = false;
        /// <summary>
        /// Holds both operation bits; it is read and written from the UI thread and the worker
        /// thread.
        /// </summary>
        private BitVector32 m_flags;
        /// <summary>
        /// True from the moment a read is started until OnOperationEnd, DoStopOperation or a forced
        /// thread close clears it; the read button uses it to choose between starting and stopping.
        /// </summary>
        protected bool InOperation
        {
            get { return (m_flags[FLAG_IN_OPERATION]); }
            set { m_flags[FLAG_IN_OPERATION] = value; }
        }
        /// <summary>
        /// Polled by the worker before each response is fetched, so a request to stop takes effect
        /// between responses, not during one.
        /// </summary>
        public bool StopOperation
        {
            get { return (m_flags[FLAG_STOP_OPERATION]); }
            set { m_flags[FLAG_STOP_OPERATION] = value; }
        }
        /// <summary>
        /// Source of the reader, logging, the IsClosed state and the inventory tag list; it stays
        /// null until SetOwner is called.
        /// </summary>
        private FrmMain m_owner = null;
        /// <summary>
        /// Worker thread for the current read; a new one is created for each start.
        /// </summary>
        private Thread m_thOperation = null;
        /// <summary>
        /// Responses merged by RespKey under RespKeyCompare. The worker adds entries while the UI
        /// thread clears them, so every access here is wrapped in lock(m_tags).
        /// </summary>
        private Dictionary<RespKey, ShowTagResp> m_tags = new Dictionary<RespKey, ShowTagResp>(1024, new RespKeyCompare());
        /// <summary>
        /// Protocol bit mask from SetMultiReadPanel: bit 0 is ISO, bit 1 GB and bit 2 GJB. It is
        /// sent both as the read mask and as the parameter count.
        /// </summary>
        private byte m_protoMask = 0;
        /// <summary>
        /// Owner inventory version last copied into cmbTags, so the dropdown list is rebuilt only
        /// when the owner's list has changed.
        /// </summary>
        private int m_iInventoryDataVersion = 0;
        /// <summary>
        /// Filled on the UI thread by the click handler and getReadParam, then read by the worker
        /// after it starts.
        /// </summary>
        private MultiReadParam m_multiReadParam;

        public MultiReadPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null when no owner is set; otherwise this is whatever the owner holds, which may itself
        /// be null, so callers check the result.
        /// </summary>
        public Reader Reader
        {
            get
            {
                if (m_owner == null)
                {
                    return null;
                }

                return (m_owner.Reader);
            }
        }

        /// <summary>
        /// Must be called before a read; without an owner, Reader returns null and the read button
        /// fails with a generic error.
        /// </summary>
        internal void SetOwner(FrmMain owner)
        {
            m_owner = owner;
        }
        /// <summary>
        /// Forwards to the owner's log; messages are dropped when no owner is set.
        /// </summary>
        private void WriteLog(MessageType type, string msg, Exception ex)
        {
            if (m_owner != null)
            {
                m_owner.WriteLog(type, msg, ex);
            }
        }
        /// <summary>
        /// Regroups hex text only when some run of non-separator characters grows longer than two.
        /// For example, "00 11" never triggers it, but typing a third digit to give "00 112" makes
        /// the run reach 3, so Util.FormatHexString rewrites the whole text.
        /// </summary>
        private void FormatText(TextBox txb)
        {
            string szText = txb.Text;
            bool bFlag = false;
            for (int i = 0, j = 0; i < szText.Length; i++)
            {
                int k = 0;
                // Linear search of s_arrSplit: k stops at a match, or reaches the array length
                // when the character is not a separator.
                for (; k < s_arrSplit.Length && s_arrSplit[k] != szText[i]; k++)
                {
                }

                // Non-separator character: it lengthens the current run, and the scan stops as
                // soon as one run is too long.
                if (k >= s_arrSplit.Length)
                {
                    j++;
                    if (j > 2)
                    {
                        bFlag = true;
                        break;
                    }

                    continue;
                }

                // A separator ends the current run, so the count starts again at zero.
                j = 0;
            }

            if (bFlag)
            {
                // With a selection active there is no single caret to preserve, so the caret is
                // put at the end of the reformatted text.
                if (txb.SelectionLength > 0)
                {
                    int iPos = Int32.MaxValue;

                    szText = Util.FormatHexString(szText, ref iPos);
                    txb.Text = szText;
                    txb.SelectionStart = szText.Length;
                    txb.SelectionLength = 0;
                }
                else
                {
                    // The caret position is passed by ref and read back after the call, so the
                    // caret follows the same place in the regrouped text.
                    int iPos = txb.SelectionStart;
                    txb.Text = Util.FormatHexString(szText, ref iPos);
                    txb.SelectionStart = iPos;
                    txb.SelectionLength = 0;
                }
            }

            return;
        }

        /// <summary>
        /// Reformats the ISO password as it is typed; the guard stops the Text assignment inside
        /// FormatText from recursing into this handler.
        /// </summary>
        private void txbRWPwd_TextChanged(object sender, EventArgs e)
        {
            try
            {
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
            }
            catch (Exception ex)
            {
                // Resets the guard on failure; a guard left set would silently disable formatting
                // for all later edits.
                m_bChangeText = false;
                MessageBox.Show(this, ex.Message, this.Text);
            }
        }
        /// <summary>
        /// Makes Delete and Backspace next to a separator space remove the hex digit beyond the
        /// space instead of only the space. The guard is held while Text is rewritten so
        /// TextChanged does not regroup halfway through.
        /// </summary>
        private void txbRWPwd_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (m_bChangeText)
                {
                    return;
                }
                TextBox txb = sender as TextBox;
                // When text is selected, the key is left to its normal behaviour of deleting the
                // selection.
                if ((txb == null) || (txb.SelectionLength > 0))
                {
                    return;
                }

                m_bChangeText = true;
                if (e.KeyCode == Keys.Delete)
                {
                    int pos = txb.SelectionStart;
                    // Delete with the caret just before a space removes the character after that
                    // space and keeps the caret in place. For example, in "00 11" with the caret
                    // at 2, the result is "00 1". The bound check ensures the index pos+1 exists.
                    if ((pos + 1) < txb.TextLength && txb.Text[pos] == ' ')
                    {
                        e.Handled = true;
                        txb.Text = txb.Text.Remove(pos + 1, 1);
                        txb.SelectionStart = pos;
                    }
                }
                else if (e.KeyCode == Keys.Back)
                {
                    int pos = txb.SelectionStart;
                    // Backspace with the caret just after a space removes the character before
                    // that space. For example, in "00 11" with the caret at 3, index 1 goes,
                    // giving "0 11" with the caret at 2. Requiring pos > 1 keeps pos-2 a valid
                    // index.
                    if (pos > 1 && pos <= txb.TextLength && txb.Text[pos - 1] == ' ')
                    {
                        e.Handled = true;
                        txb.Text = txb.Text.Remove(pos - 2, 1);
                        txb.SelectionStart = pos - 1;
                    }
                }

                m_bChangeText = false;
            }
            catch (Exception ex)
            {
                m_bChangeText = false;
                MessageBox.Show(this, ex.Message, this.Text);
            }

            return;
        }

        /// <summary>
        /// The user-area number combo is usable only while the GB user bank is selected;
        /// getReadParam reads it only in that case.
        /// </summary>
        private void rdbGBUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                cmbGBUser.Enabled = rdbGBUser.Checked;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text);
            }

            return;
        }

        /// <summary>
        /// Same coupling for the GJB user bank and its number combo.
        /// </summary>
        private void rdbGJBUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                cmbGJBUser.Enabled = rdbGJBUser.Checked;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text);
            }

            return;
        }
        /// <summary>
        /// GB password counterpart of txbRWPwd_TextChanged, using its own guard flag.
        /// </summary>
        private void txbGBPwd_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_GBChangeText)
                {
                    return;
                }
                TextBox txb = sender as TextBox;
                if (txb == null)
                {
                    return;
                }

                m_GBChangeText = true;
                FormatText(txb);
                m_GBChangeText = false;
            }
            catch (Exception ex)
            {
                m_GBChangeText = false;
                MessageBox.Show(this, ex.Message, this.Text);
            }
        }
        /// <summary>
        /// GB password counterpart of txbRWPwd_KeyDown; the Delete and Backspace rules are the
        /// same.
        /// </summary>
        private void txbGBPwd_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (m_GBChangeText)
                {
                    return;
                }
                TextBox txb = sender as TextBox;
                if ((txb == null)
                    || (txb.SelectionLength > 0))
                {
                    return;
                }

                m_GBChangeText = true;
                if (e.KeyCode == Keys.Delete)
                {
                    int pos = txb.SelectionStart;
                    if ((pos + 1) < txb.TextLength && txb.Text[pos] == ' ')
                    {
                        e.Handled = true;
                        txb.Text = txb.Text.Remove(pos + 1, 1);
                        txb.SelectionStart = pos;
                    }
                }
                else if (e.KeyCode == Keys.Back)
                {
                    int pos = txb.SelectionStart;
                    if (pos > 1 && pos <= txb.TextLength && txb.Text[pos - 1] == ' ')
                    {
                        e.Handled = true;
                        txb.Text = txb.Text.Remove(pos - 2, 1);
                        txb.SelectionStart = pos - 1;
                    }
                }

                m_GBChangeText = false;
            }
            catch (Exception ex)
            {
                m_GBChangeText = false;
                MessageBox.Show(this, ex.Message, this.Text);
            }

            return;
        }

        /// <summary>
        /// GJB password counterpart of txbRWPwd_TextChanged, using its own guard flag.
        /// </summary>
        private void txbGJBPwd_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_GJBChangeText)
                {
                    return;
                }
                TextBox txb = sender as TextBox;
                if (txb == null)
                {
                    return;
                }

                m_GJBChangeText = true;
                FormatText(txb);
                m_GJBChangeText = false;
            }
            catch (Exception ex)
            {
                m_GJBChangeText = false;
                MessageBox.Show(this, ex.Message, this.Text);
            }
        }
        /// <summary>
        /// GJB password counterpart of txbRWPwd_KeyDown; the Delete and Backspace rules are the
        /// same.
        /// </summary>
        private void txbGJBPwd_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (m_GJBChangeText)
                {
                    return;
                }
                TextBox txb = sender as TextBox;
                if (txb == null || txb.SelectionLength > 0)
                {
                    return;
                }

                m_GJBChangeText = true;
                if (e.KeyCode == Keys.Delete)
                {
                    int pos = txb.SelectionStart;
                    if ((pos + 1) < txb.TextLength && txb.Text[pos] == ' ')
                    {
                        e.Handled = true;
                        txb.Text = txb.Text.Remove(pos + 1, 1);
                        txb.SelectionStart = pos;
                    }
                }
                else if (e.KeyCode == Keys.Back)
                {
                    int pos = txb.SelectionStart;
                    if (pos > 1 && pos <= txb.TextLength && txb.Text[pos - 1] == ' ')
                    {
                        e.Handled = true;
                        txb.Text = txb.Text.Remove(pos - 2, 1);
                        txb.SelectionStart = pos - 1;
                    }
                }

                m_GJBChangeText = false;
            }
            catch (Exception ex)
            {
                m_GJBChangeText = false;
                MessageBox.Show(this, ex.Message, this.Text);
            }
        }
        /// <summary>
        /// Writes the list only when the dialog returns OK; I/O errors from SaveTags are shown in a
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
        /// Writes a header of column titles, then one line per list row with the cell texts joined
        /// by commas. The trailing comma is cut by shortening the builder by one. The file is
        /// overwritten, not appended, and uses Encoding.Default.
        /// </summary>
        private void SaveTags(string fileName)
        {
            StringBuilder sb = new StringBuilder(128);
            foreach (ColumnHeader header in this.lsvTags.Columns)
            {
                sb.Append(header.Text);
                sb.Append(',');
            }
            if (sb.Length > 0)
            {
                sb.Length--;
            }

            // The using block closes the writer even when a write throws; the exception still
            // reaches btnSave_Click.
            using (TextWriter writer = new StreamWriter(fileName, false, Encoding.Default))
            {
                writer.WriteLine(sb.ToString());
                for (int i = 0; i < this.lsvTags.Items.Count; i++)
                {
                    sb.Length = 0;
                    foreach (ListViewItem.ListViewSubItem sub in lsvTags.Items[i].SubItems)
                    {
                        sb.Append(sub.Text);
                        sb.Append(',');
                    }
                    if (sb.Length > 0)
                    {
                        sb.Length--;
                        writer.WriteLine(sb.ToString());
                    }
                }
            }
        }
        /// <summary>
        /// Clears both the visible rows and the merged responses. Entries dropped from m_tags take
        /// their row references with them, so a tag read again afterwards gets a fresh row.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                lsvTags.Items.Clear();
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
        /// Asks the worker to stop and waits up to 4000 ms for it to leave its loop. If it has not,
        /// the flag is cleared here and the thread is aborted. Any exception, including the one
        /// raised when no thread was ever started, is swallowed.
        /// </summary>
        private void CloseOperationThread()
        {
            try
            {
                this.StopOperation = true;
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
        /// <summary>
        /// The button toggles: it stops a running read, or else validates all inputs and starts a
        /// new one.
        /// </summary>
        private void bttnMultiReadTag_Click(object sender, EventArgs e)
        {
            try
            {
                Reader reader = this.Reader;
                if (reader == null)
                {
                    throw new Exception("程序出现意外错误");
                }

                if (InOperation)
                {
                    // If the worker ends within the wait, it posts OnOperationEnd, which clears
                    // InOperation. The inventory stop is sent to the reader after the thread is
                    // closed.
                    this.StopOperation = true;
                    CloseOperationThread();
                    reader.MultiProto.InventoryStop(s_usStopInventoryTimeout);
                    bttnMultiReadTag.Text = "读取标签";
                }
                else
                {
                    // The read duration, shown in seconds by the label, must parse as an unsigned
                    // integer, so blank or negative text stops here. Per the prompt text, 0 asks
                    // for continuous reading.
                    if (!UInt32.TryParse(txbMultiReadTime.Text.Trim(), out m_multiReadParam.m_optParam))
                    {
                        throw new Exception("请输入读取时间，0为循环读取");
                    }
                    // The protocol mask is used both as the mask and as the parameter count; the
                    // operation type is fixed at 0.
                    m_multiReadParam.m_mask = m_protoMask;
                    m_multiReadParam.m_optType = 0;
                    m_multiReadParam.m_paramCount = m_protoMask;

                    // All three protocol groups are parsed even when disabled. getReadParam
                    // reports its own input errors, and the read does not start after one.
                    for (byte i = 0; i < 3; i++)
                    {
                        // getReadParam has already shown its own error, so a failed parse just
                        // returns and leaves the previous results and button state as they were.
                        if (!getReadParam(i))
                        {
                            return;
                        }
                    }

                    // Earlier results are cleared only after every parameter set has parsed, so a
                    // rejected input leaves the old list visible.
                    lsvTags.Items.Clear();
                    lock (m_tags)
                    {
                        m_tags.Clear();
                    }

                    WriteLog(MessageType.Info, "开始执行读标签", null);
                    // 启动工作线程
                    m_thOperation = new Thread(ReadTagThread);
                    // Both flags are set before Start. The worker then sees StopOperation as false
                    // on its first check, and a second click already finds InOperation true and
                    // takes the stop path.
                    bttnMultiReadTag.Enabled = true;
                    bttnMultiReadTag.Text = "停止读取";
                    InOperation = true;
                    this.StopOperation = false;
                    m_thOperation.Start();
                }
            }
            catch (Exception ex)
            {
                // Restores the idle label after any failure on either path.
                bttnMultiReadTag.Text = "读取标签";
                WriteLog(MessageType.Error, "读标签失败：", ex);
                MessageBox.Show(this, "读标签失败：" + ex.Message, "提示");
            }
            return;
        }
        /// <summary>
        /// Fills parameter set i+1 from the input group for protocol i: 0 is ISO, 1 is GB, 2 is
        /// GJB. Errors are shown here and never rethrown; the result tells the caller whether
        /// parsing succeeded.
        /// </summary>
        private bool getReadParam(byte i)
        {
            try
            {
                byte membank = 0;
                ushort wordPtr = 0;
                byte wordCount = 0;
                // Default password, replaced by the parsed box value unless the box is empty.
                byte[] arrPwd = s_arrEmptyPwd;

                if (i == 0)
                {
                    // ISO bank numbers come straight from the radio choice: reserved 0, UII 1, TID
                    // 2, user 3.
                    if (this.rdbISOTid.Checked)
                    {
                        membank = 2;
                    }
                    else if (this.rdbISOUii.Checked)
                    {
                        membank = 1;
                    }
                    else if (this.rdbISORsv.Checked)
                    {
                        membank = 0;
                    }
                    else if (this.rdbISOUser.Checked)
                    {
                        membank = 3;
                    }
                    else
                    {
                        throw new Exception("【ISO】请选择存储区");
                    }

                    string szWordPtr = this.txbISOWordPtr.Text.Trim();
                    if (szWordPtr.Length == 0)
                    {
                        throw new Exception("【ISO】请先输入\"起始地址\"参数");
                    }
                    // Util.NumberFromString may return any int; the range check keeps it within a
                    // 16-bit word address before the cast.
                    int iWordPtr = Util.NumberFromString(szWordPtr);
                    if (iWordPtr < 0 || iWordPtr > UInt16.MaxValue)
                    {
                        throw new Exception("【ISO】输入的\"起始地址\"值必须是0~65535（包括0和65535）之间的整数");
                    }
                    wordPtr = (ushort)iWordPtr;

                    string szWordCount = this.txbISOLen.Text.Trim();
                    if (szWordCount.Length == 0)
                    {
                        throw new Exception("【ISO】请先输入\"数据长度\"值");
                    }
                    int iWordCount = Util.NumberFromString(szWordCount);
                    // The word count must fit in one byte, so values 0 to 255 pass and the cast
                    // below cannot wrap.
                    if (iWordCount < 0 || iWordCount > Byte.MaxValue)
                    {
                        throw new Exception("【ISO】输入的\"数据长度\"值必须是0~255（包括0和255）之间的整数");
                    }
                    wordCount = (byte)iWordCount;

                    string szPwd = this.txbRWPwd.Text.Trim();
                    if (szPwd.Length == 0)
                    {
                        arrPwd = s_arrEmptyPwd;
                    }
                    else
                    {
                        // The password must parse to exactly four bytes, for example "00 00 00
                        // 00"; any other length is rejected.
                        arrPwd = Util.HexArrayFromString(szPwd);
                        if (arrPwd.Length != 4)
                        {
                            throw new Exception("【ISO】输入的\"访问密码\"必须是长度为16位的十六进制数");
                        }
                    }
                }
                else if (i == 1)
                {
                    MemBank mbank;
                    if (rdbGBInfo.Checked)
                    {
                        mbank = MemBank.MB_INFO;
                    }
                    else if (rdbGBCode.Checked)
                    {
                        mbank = MemBank.MB_CODE;
                    }
                    else if (rdbGBSecurity.Checked)
                    {
                        mbank = MemBank.MB_SECR;
                    }
                    else if (rdbGBUser.Checked)
                    {
                        // The user bank is MB_USER_0 offset by the user number, so user 2 gives
                        // MB_USER_0 + 2. The combo lists 0 to 3 but accepts typed text, and
                        // numbers up to 16 pass the check.
                        mbank = MemBank.MB_USER_0;
                        string szUser = this.cmbGBUser.Text.Trim();
                        if (szUser.Length == 0)
                        {
                            throw new Exception("【GB】请先输入用户区编号");
                        }
                        int iUserID = Util.NumberFromString(szUser);
                        if (iUserID < 0 || iUserID > 16)
                        {
                            throw new Exception("【GB】输入的用户区编号值必须是0~16（包括0和16）之间的整数");
                        }
                        mbank += ((byte)iUserID);
                    }
                    else
                    {
                        throw new Exception("【GB】请先选择存储区");
                    }

                    // The enum value is narrowed to the byte stored in the parameter set.
                    membank = (byte)mbank;
                    string szWordPtr = this.txbGBWordPtr.Text.Trim();
                    if (szWordPtr.Length == 0)
                    {
                        throw new Exception("【GB】请先输入\"起始位置\"");
                    }
                    int iWordPtr = Util.NumberFromString(szWordPtr);
                    if (iWordPtr < 0 || iWordPtr > UInt16.MaxValue)
                    {
                        throw new Exception("【GB】输入的\"起始位置\"值必须是0~65535（包括0和65535）之间的整数");
                    }
                    wordPtr = (ushort)iWordPtr;

                    string szWordCount = this.txbGBLen.Text.Trim();
                    if (szWordCount.Length == 0)
                    {
                        throw new Exception("【GB】请先输入\"读长度\"");
                    }
                    int iWordCount = Util.NumberFromString(szWordCount);
                    if (iWordCount < 0 || iWordCount > Byte.MaxValue)
                    {
                        throw new Exception("【GB】输入的\"读长度\"值必须是0~255（包括0和255）之间的整数");
                    }
                    wordCount = (byte)iWordCount;

                    string szPwd = this.txbGBPwd.Text.Trim();
                    if (szPwd.Length == 0)
                    {
                        arrPwd = s_arrEmptyPwd;
                    }
                    else
                    {
                        arrPwd = Util.HexArrayFromString(szPwd);
                        if (arrPwd.Length != 4)
                        {
                            throw new Exception("【GB】输入的\"读写口令\"必须是长度为16位的十六进制数");
                        }
                    }
                }
                else if (i == 2)
                {
                    // GJB uses the same bank mapping and limits as GB, but reads its own controls.
                    MemBank mbank;
                    if (rdbGJBInfo.Checked)
                    {
                        mbank = MemBank.MB_INFO;
                    }
                    else if (rdbGJBCode.Checked)
                    {
                        mbank = MemBank.MB_CODE;
                    }
                    else if (rdbGJBSecurity.Checked)
                    {
                        mbank = MemBank.MB_SECR;
                    }
                    else if (rdbGJBUser.Checked)
                    {
                        mbank = MemBank.MB_USER_0;
                        string szUser = this.cmbGJBUser.Text.Trim();
                        if (szUser.Length == 0)
                        {
                            throw new Exception("【GJB】请先输入用户区编号");
                        }
                        int iUserID = Util.NumberFromString(szUser);
                        if (iUserID < 0 || iUserID > 16)
                        {
                            throw new Exception("【GJB】输入的用户区编号值必须是0~16（包括0和16）之间的整数");
                        }
                        mbank += ((byte)iUserID);
                    }
                    else
                    {
                        throw new Exception("【GJB】请先选择存储区");
                    }

                    membank = (byte)mbank;
                    string szWordPtr = this.txbGJBWordPtr.Text.Trim();
                    if (szWordPtr.Length == 0)
                    {
                        throw new Exception("【GJB】请先输入\"起始位置\"");
                    }
                    int iWordPtr = Util.NumberFromString(szWordPtr);
                    if (iWordPtr < 0 || iWordPtr > UInt16.MaxValue)
                    {
                        throw new Exception("【GJB】输入的\"起始位置\"值必须是0~65535（包括0和65535）之间的整数");
                    }
                    wordPtr = (ushort)iWordPtr;

                    string szWordCount = this.txbGJBLen.Text.Trim();
                    if (szWordCount.Length == 0)
                    {
                        throw new Exception("【GJB】请先输入\"读长度\"");
                    }
                    int iWordCount = Util.NumberFromString(szWordCount);
                    if (iWordCount < 0 || iWordCount > Byte.MaxValue)
                    {
                        throw new Exception("【GJB】输入的\"读长度\"值必须是0~255（包括0和255）之间的整数");
                    }
                    wordCount = (byte)iWordCount;

                    string szPwd = this.txbGJBPwd.Text.Trim();
                    if (szPwd.Length == 0)
                    {
                        arrPwd = s_arrEmptyPwd;
                    }
                    else
                    {
                        arrPwd = Util.HexArrayFromString(szPwd);
                        if (arrPwd.Length != 4)
                        {
                            throw new Exception("【GJB】输入的\"读写口令\"必须是长度为16位的十六进制数");
                        }
                    }
                }
                else
                {
                    throw new Exception("配置页面选择的协议错误，请检查！");
                }


                // The parsed values go to set i+1 of m_multiReadParam. Each call overwrites only
                // its own set, so all three calls are needed for a complete parameter block.
                if (i == 0)
                {
                    m_multiReadParam.m_option1 = 0;
                    m_multiReadParam.m_membank1 = membank;
                    m_multiReadParam.m_wordPtr1 = wordPtr;
                    m_multiReadParam.m_wordCount1 = wordCount;
                    m_multiReadParam.m_arrPwd1 = arrPwd;
                }
                else if (i == 1)
                {
                    m_multiReadParam.m_option2 = 0;
                    m_multiReadParam.m_membank2 = membank;
                    m_multiReadParam.m_wordPtr2 = wordPtr;
                    m_multiReadParam.m_wordCount2 = wordCount;
                    m_multiReadParam.m_arrPwd2 = arrPwd;
                }
                else if (i == 2)
                {
                    m_multiReadParam.m_option3 = 0;
                    m_multiReadParam.m_membank3 = membank;
                    m_multiReadParam.m_wordPtr3 = wordPtr;
                    m_multiReadParam.m_wordCount3 = wordCount;
                    m_multiReadParam.m_arrPwd3 = arrPwd;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Errors are logged and shown here, and false is returned, so the click handler
                // does not report them a second time.
                bttnMultiReadTag.Text = "读取标签";
                WriteLog(MessageType.Error, "读标签失败：", ex);
                MessageBox.Show(this, "读标签失败：" + ex.Message, "提示");
            }
            return false;
        }
        /// <summary>
        /// Fills both user-number combos with 0 to 3 and selects 0, so a user bank chosen later
        /// already has a number.
        /// </summary>
        private void MultiReadPanel_Load(object sender, EventArgs e)
        {
            try
            {
                cmbGBUser.Items.Clear();
                cmbGBUser.Items.AddRange(new string[] { "0", "1", "2", "3" });
                cmbGJBUser.Items.Clear();
                cmbGJBUser.Items.AddRange(new string[] { "0", "1", "2", "3" });
                cmbGBUser.SelectedIndex = 0;
                cmbGJBUser.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text);
            }
            return;
        }
        /// <summary>
        /// Disables all three input groups, then enables one for each set bit. For example, a mask
        /// of 5 enables ISO and GJB but leaves GB disabled. The mask is stored for the next read.
        /// </summary>
        public void SetMultiReadPanel(byte protoMsk)
        {
            m_protoMask = protoMsk;

            this.gpbISOData.Enabled = false;
            this.gpbGBData.Enabled = false;
            this.gpbGJBData.Enabled = false;
            if ((protoMsk & 1) == 1)
            {
                this.gpbISOData.Enabled = true;
            }
            if ((protoMsk & 2) == 2)
            {
                this.gpbGBData.Enabled = true;
            }
            if ((protoMsk & 4) == 4)
            {
                this.gpbGJBData.Enabled = true;
            }
        }
        /// <summary>
        /// Shutdown path for the worker when no reader is present or a read fails. It clears the
        /// flags, sends an inventory stop while ignoring errors, and posts OnOperationEnd to the UI
        /// thread. The post is in its own try because BeginInvoke throws once the control has no
        /// window handle.
        /// </summary>
        private void DoStopOperation()
        {
            try
            {
                this.InOperation = false;
                this.StopOperation = true;
                try
                {
                    var reader = this.Reader;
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
                this.BeginInvoke(new ThreadStart(OnOperationEnd));
            }
            catch
            {
            }
        }
        /// <summary>
        /// Runs on the UI thread through BeginInvoke, so the button text can be set safely here; it
        /// leaves both flags in the idle state.
        /// </summary>
        private void OnOperationEnd()
        {
            this.InOperation = false;
            this.StopOperation = true;
            bttnMultiReadTag.Text = "读取标签";
            this.WriteLog(MessageType.Info, "执行完毕", null);
        }
        private void ReadTagThread()
        {
            try
            {
                Reader reader = this.Reader;
                if (reader == null)
                {
                    // 目前没有连接阅读器, 取消操作
                    this.DoStopOperation();
                    return;
                }

                // Takes one snapshot of the selected tag; the checkbox can change m_tagItem on the
                // UI thread while the read is running.
                ShowTagItem tagItem = m_tagItem;
                // Only codes shorter than 32 bytes are used as a mask, with the length given in
                // bits. For example, a 12-byte code gives 96, and 31 bytes gives 248, which still
                // fits in a byte. Any other case, including no selection, clears the mask and
                // reads all tags.
                if (tagItem != null && tagItem.Code.Length < 32)
                {
                    reader.ISO.SetSelectMask(0, (byte)(tagItem.Code.Length * 8), tagItem.Code);
                }
                else
                {
                    reader.ISO.SetSelectMask(0, 0, Util.EmptyArray);   // 取消选择
                }

                m_multiReadParam.m_option1 = 0x12;
                // Sends the mask, operation type, duration and count, then the password, bank,
                // word pointer and word count for each of the three sets.
                reader.MultiProto.MultiReadTag_test(
                                    m_multiReadParam.m_mask, m_multiReadParam.m_optType, m_multiReadParam.m_optParam, m_multiReadParam.m_paramCount,
                                    m_multiReadParam.m_arrPwd1, m_multiReadParam.m_membank1, m_multiReadParam.m_wordPtr1, m_multiReadParam.m_wordCount1,
                                    m_multiReadParam.m_arrPwd2, m_multiReadParam.m_membank2, m_multiReadParam.m_wordPtr2, m_multiReadParam.m_wordCount2,
                                    m_multiReadParam.m_arrPwd3, m_multiReadParam.m_membank3, m_multiReadParam.m_wordPtr3, m_multiReadParam.m_wordCount3);

                // Buffer and length are reused for every response; GetReadResp fills them, and
                // they go with the item into IncCount or the ShowTagResp constructor.
                byte epcLen = 0;
                byte[] epc = new byte[256];
                ShowTagResp showItem;
                
                while (!this.StopOperation)
                {
                    TagRespItem item;

                    try
                    {
                        // 获取盘存标签的一个响应
                        item = reader.MultiProto.GetReadResp(ref epcLen, epc, 2000);
                    }
                    catch (ReaderException ex)
                    {
                        // Timeouts and malformed responses are retried, so a quiet period does not
                        // end the read. The loop exits early only if the owner form has closed.
                        if (ex.ErrorCode == ReaderException.ERROR_CMD_COMM_TIMEOUT
                            || ex.ErrorCode == ReaderException.ERROR_CMD_RESP_FORMAT_ERROR)
                        {
                            if (m_owner != null && m_owner.IsClosed)
                            {
                                this.DoStopOperation();
                                return;
                            }

                            continue;
                        }
                        else
                        {
                            // Any other reader error leaves the loop and reaches the outer catch,
                            // which logs it and runs DoStopOperation.
                            throw ex;
                        }
                    }

                    // 读标签数据分析完毕, 跳出循环
                    if (item == null)
                    {
                        // A null response ends the loop normally, and OnOperationEnd is posted
                        // below.
                        break;
                    }

                    // Responses whose antenna is 0 or above 4 are dropped without being counted or
                    // shown.
                    if (item.Antenna == 0 || item.Antenna > 4)
                    {
                        continue;
                    }

                    lock (m_tags)
                    {
                        // Responses with equal codes share one key, so a repeat read only raises
                        // the count and refreshes the fields of the existing entry.
                        RespKey key = new RespKey(1, item.Code);
                        if (m_tags.TryGetValue(key, out showItem))
                        {
                            showItem.IncCount(item, epcLen, epc);
                        }
                        else
                        {
                            showItem = new ShowTagResp(1, item, epcLen, epc);
                            m_tags.Add(key, showItem);
                        }
                    }

                    // Called outside the lock. ShowTagResp marshals to the UI thread by itself.
                    this.ShowTagResp(showItem);
                }

                // Reached when the reader reports the end of the data or a stop was requested;
                // this path does not send InventoryStop itself.
                this.BeginInvoke(new ThreadStart(OnOperationEnd));
            }
            catch (Exception ex)
            {
                // Logging is guarded on its own so that a logging failure cannot skip
                // DoStopOperation.
                try
                {
                    this.WriteLog(MessageType.Error, "操作标签失败：", ex);
                }
                catch
                {
                }
                this.DoStopOperation();
            }
        }
        /// <summary>
        /// Shows or refreshes one merged response in the list. When called from the worker it
        /// re-posts itself to the UI thread and returns at once.
        /// </summary>
        private void ShowTagResp(ShowTagResp item)
        {
            try
            {
                // 显示函数必须在UI线程中调用
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new ShowTagRespHandler(ShowTagResp), new object[] { item });
                    return;
                }

                // Only status 0 and 0xFF are displayed; any other status is logged in hex and the
                // list is left unchanged.
                if (item.TagStatus != 0 && item.TagStatus != 0xFF)
                {
                    WriteLog(MessageType.Error, "标签返回错误：0x" + item.TagStatus.ToString("X2"), null);
                    return;
                }

                // The row created on first display is kept on the entry, so later responses update
                // that row instead of adding another.
                ListViewItem lsi = item.ListViewItem;
                if (lsi != null)
                {
                    // 该标签已存在
                    lsi.SubItems[1].Text = Util.HexArrayToString(item.PC);
                    lsi.SubItems[2].Text = Util.HexArrayToString(item.CRC);
                    // The data length column shows the byte count halved; for example, 8 data
                    // bytes show as 4. The code column is not refreshed because the code is what
                    // identifies the entry.
                    lsi.SubItems[4].Text = (item.Data.Length >> 1).ToString();
                    lsi.SubItems[5].Text = Util.HexArrayToString(item.Data);
                    lsi.SubItems[6].Text = item.Antenna.ToString();
                    lsi.SubItems[7].Text = item.Count.ToString();
                }
                else
                {
                    // 新标签
                    lsi = lsvTags.Items.Add(lsvTags.Items.Count.ToString());
                    item.ListViewItem = lsi;
                    lsi.SubItems.Add(Util.HexArrayToString(item.PC));
                    lsi.SubItems.Add(Util.HexArrayToString(item.CRC));
                    lsi.SubItems.Add(Util.HexArrayToString(item.Code));
                    lsi.SubItems.Add((item.Data.Length >> 1).ToString());
                    lsi.SubItems.Add(Util.HexArrayToString(item.Data));
                    lsi.SubItems.Add(item.Antenna.ToString());
                    lsi.SubItems.Add(item.Count.ToString());
                }
            }
            catch (Exception ex)
            {
                WriteLog(MessageType.Error, "显示标签数据时发生错误：", ex);
            }

            return;
        }

        /// <summary>
        /// Rebuilds the list from the owner's tags only when the owner's version number has moved
        /// since the last copy.
        /// </summary>
        private void cmbTags_DropDown(object sender, EventArgs e)
        {
            try
            {
                if (m_owner != null)
                {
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

        /// <summary>
        /// The tag is taken when the checkbox changes, so picking another tag in the combo later
        /// has no effect until the box is toggled again. With nothing selected, the box is forced
        /// off. That raises this event once more, but the same branch runs and changes nothing
        /// further.
        /// </summary>
        private void cbxSelectTag_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                ShowTagItem tagItem = cmbTags.SelectedItem as ShowTagItem;
                if (tagItem == null)
                {
                    m_tagItem = null;
                    lblSelectedTag.ForeColor = System.Drawing.SystemColors.ControlDark;
                    lblSelectedTag.Text = "提示：单标签读取需要勾选目标标签, 批量标签读取无需选择.";
                    cbxSelectTag.Checked = false;
                    return;
                }

                if (cbxSelectTag.Checked)
                {
                    m_tagItem = tagItem;
                    lblSelectedTag.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
                    lblSelectedTag.Text = "选定标签：" + Util.HexArrayToString(tagItem.Code);
                }
                else
                {
                    m_tagItem = null;
                    lblSelectedTag.ForeColor = System.Drawing.SystemColors.ControlDark;
                    lblSelectedTag.Text = "提示：单标签读取需要勾选目标标签, 批量标签读取无需选择.";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text);
            }
        }
    }
}
