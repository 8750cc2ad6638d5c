/*
 * Writes and erases tags through the owner form's Reader and lists the tags that answer.
 * SetMultiWritePanel builds the protocol list from a bit mask and shows the matching input group.
 * Each start button checks its inputs, copies them into the m_ fields and starts WriteTagThread or
 * EraseTagThread. The worker narrows the command to the ticked tag, sends it, then polls for
 * responses until StopOperation is set or a null response comes back. Responses are merged into
 * m_tags under a lock and passed to the UI thread through ShowTagResp, while the InOperation and
 * StopOperation bits in m_flags let the same button either start or stop a run.
 */
using System;
using System.Text;
using System.IO.Ports;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Threading;
using System.Drawing;
using System.IO;
using ZRM100_Net;
namespace ZRM100 {
    public partial class MultiWritePanel : UserControl {
        /// <summary>
        /// Builds the designer controls only; Reader stays null until SetOwner supplies the form
        /// that owns it.
        /// </summary>
        public MultiWritePanel() {
            this.InitializeComponent();
        }

        /// <summary>
        /// Resolved through the owner on every read, so it is null before SetOwner or while the
        /// owner has no reader; the workers read it once into a local and use that copy for the
        /// whole run.
        /// </summary>
        public Reader Reader { get{return (m_owner != null ?  m_owner.Reader : null);}}
        /// <summary>
        /// The owner is the single source of the reader, the log, the tag list and its version
        /// number, and the IsClosed flag the workers check while retrying.
        /// </summary>
        internal void SetOwner(FrmMain owner) {
            m_owner = owner;
        }
        /// <summary>
        /// Forwards to the owner's log and drops the message when no owner is set; it is called
        /// from the UI thread and from the worker threads' failure paths.
        /// </summary>
        private void WriteLog(MessageType type, String msg, Exception ex) {
            if (m_owner != null) {
                m_owner.WriteLog(type, msg, ex);
            }
        }
       
        /// <summary>
        /// Bit 0 adds "ISO", bit 1 "GB" and bit 2 "GJB", in that order, so index 0 is the lowest
        /// set bit. For example, 0x06 gives GB then GJB, and the GB/GJB group is shown. A mask with
        /// none of these bits leaves the list empty and both groups hidden.
        /// </summary>
        public void SetMultiWritePanel(byte protoMsk)
        {
            m_protoMask = protoMsk;
            cbxProtoSelect.Items.Clear();

            // Both groups are hidden first, so with an empty mask neither stays visible from an
            // earlier call.
            gbxISOWrite.Visible = false;
            gbxGB_GJBWrite.Visible = false;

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
                // Moving from -1 after Clear to 0 raises SelectedIndexChanged, whose handler lays
                // out the same group; the branch below repeats that layout directly.
                cbxProtoSelect.SelectedIndex = 0;

                if (cbxProtoSelect.SelectedItem.ToString() == "ISO")
                {
                    gbxGB_GJBWrite.Visible = false;
                    // Both groups are placed at the same spot, 6 pixels from the left and 10 below
                    // the protocol combo, so only the visible one takes that space whatever their
                    // designer positions.
                    gbxISOWrite.Location = new System.Drawing.Point(6, cbxProtoSelect.Bottom + 10);
                    gbxISOWrite.Visible = true;
                }
                else
                {
                    gbxISOWrite.Visible = false;
                    gbxGB_GJBWrite.Location = new System.Drawing.Point(6, cbxProtoSelect.Bottom + 10);
                    gbxGB_GJBWrite.Visible = true;
                }
            }
        }
      
        /// <summary>
        /// Ticking the box pins the tag currently chosen in cmbTags as m_tagItem, which the worker
        /// uses to narrow the command to that tag; unticking clears it and restores the grey hint
        /// text.
        /// </summary>
        private void cbxSelectTag_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                ShowTagItem itm = cmbTags.SelectedItem as ShowTagItem;
                if (itm == null)
                {
                    m_tagItem = null;
                    lblSelectedTag.ForeColor = SystemColors.ControlDark;
                    lblSelectedTag.Text = "提示：单标签写入需要勾选目标标签, 批量标签写入无需选择.";
                    // Clearing the box here raises this handler again; it finds no item again and
                    // sets Checked to false, which is already false, so no third call follows.
                    cbxSelectTag.Checked = false;
                    return;
                }

                if (cbxSelectTag.Checked)
                {
                    m_tagItem = itm;
                    lblSelectedTag.ForeColor = SystemColors.ActiveCaptionText;
                    // The label shows the pinned tag's code as hex so the user can see what the
                    // next run targets.
                    lblSelectedTag.Text = "选定标签：" + Util.HexArrayToString(itm.Code);
                }
                else
                {
                    m_tagItem = null;
                    lblSelectedTag.ForeColor = SystemColors.ControlDark;
                    lblSelectedTag.Text = "提示：单标签写入需要勾选目标标签, 批量标签写入无需选择.";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text);
            }
        }
        /// <summary>
        /// The tag list is refilled only when the owner's inventory version differs from the one
        /// copied last time. Because the stored copy starts at 0, an owner still at version 0
        /// leaves the list empty.
        /// </summary>
        private void cmbTags_DropDown(object sender, EventArgs e)
        {
            try
            {
                if ((m_owner != null) && (m_owner.m_iInventoryDataVersion != m_iInventoryDataVersion))
                {
                    cmbTags.Items.Clear();
                    cmbTags.Items.AddRange(m_owner.TagItems);
                    // Saving the owner's version means later drop-downs skip the refill until a
                    // new inventory changes it.
                    m_iInventoryDataVersion = m_owner.m_iInventoryDataVersion;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text);
            }
        }

        /// <summary>
        /// Fills the user-area number list with 0 to 3 and selects 0; the start handlers read its
        /// Text, so a typed value up to 16 is also accepted.
        /// </summary>
        private void MultiWritePanel_Load(object sender, EventArgs e)
        {
            try
            {
                cmbGBUser.Items.Clear();
                cmbGBUser.Items.AddRange(new string[] { "0", "1", "2", "3" });
                cmbGBUser.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text);
            }
        }

        /// <summary>
        /// Anything other than "ISO", that is GB or GJB, shows the shared GB/GJB group; its rdbGB*
        /// radio buttons and text boxes serve both protocols.
        /// </summary>
        private void cbxProtoSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            gbxISOWrite.Visible = false;
            gbxGB_GJBWrite.Visible = false;

            if (cbxProtoSelect.SelectedItem.ToString() == "ISO")
            {
                gbxGB_GJBWrite.Visible = false;
                gbxISOWrite.Location = new System.Drawing.Point(6, cbxProtoSelect.Bottom + 10);
                gbxISOWrite.Visible = true;
            }
            else
            {
                gbxISOWrite.Visible = false;
                gbxGB_GJBWrite.Location = new System.Drawing.Point(6, cbxProtoSelect.Bottom + 10);
                gbxGB_GJBWrite.Visible = true;
            }
        }

        /// <summary>
        /// The user-area number box is usable only while the user-area radio button is checked; the
        /// event fires on both check and uncheck, so this keeps the two in step.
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
        }
        /// <summary>
        /// Scans for runs of characters that are not a space or tab and reformats the whole text
        /// through Util.FormatHexString once a run reaches three. For example, "00 11" has runs of
        /// two and is left alone, while "0011" triggers at its third character.
        /// </summary>
        private void FormatText(TextBox txb)
        {
            String hex = txb.Text;
            bool bBadText = false;
            int spaceLen = 0;
            for (int i = 0; i < hex.Length; i++)
            {
                int j;
                // If the inner loop runs to the end, j equals the array length, which means hex[i]
                // is not a separator and extends the current run.
                for (j = 0; j < s_arrSplit.Length; j++)
                {
                    if (s_arrSplit[j] == hex[i])
                    {
                        break;
                    }
                }
                if (j >= s_arrSplit.Length)
                {
                    spaceLen++;
                    // A run of three is enough to stop scanning, because one bad run means the
                    // whole string is rewritten.
                    if (spaceLen > 2)
                    {
                        bBadText = true;
                        break;
                    }
                }
                else
                {
                    spaceLen = 0;
                }
            }
            if (bBadText)
            {
                int p;
                // With a selection active, the caret is sent to the end of the reformatted text.
                // Otherwise the current caret index goes in by reference, and the value
                // FormatHexString leaves in p becomes the new caret position.
                if (txb.SelectionLength > 0)
                {
                    p = Int32.MaxValue;
                    hex = Util.FormatHexString(hex, ref p);
                    txb.Text = hex;
                    txb.SelectionStart = hex.Length;
                    txb.SelectionLength = 0;
                }
                else
                {
                    p = txb.SelectionStart;
                    txb.Text = Util.FormatHexString(hex, ref p);
                    txb.SelectionStart = p;
                    txb.SelectionLength = 0;
                }
            }
        }
        /// <summary>
        /// Raises the stop flag and waits up to 4000 for the worker to leave its loop. Each poll
        /// waits at most 1000, so a normal stop is seen well inside that window; otherwise the
        /// thread is aborted. Because the worker only posts to the UI thread with BeginInvoke, this
        /// Join on the UI thread does not block it. Any exception, including one from a null
        /// m_thOperation before any run, is ignored.
        /// </summary>
        private void CloseOperationThread()
        {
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
        /// <summary>
        /// Disables or re-enables every control that could start another run or change the
        /// protocol; each start handler then re-enables its own button so it can act as the stop
        /// button.
        /// </summary>
        private void EnabledButton(bool enable)
        {
            try
            {
                cbxSelectTag.Enabled = enable;
                cbxProtoSelect.Enabled = enable;
                btnGBWrite.Enabled = enable;
                btnGBErase.Enabled = enable;
                btnISOWrite.Enabled = enable;
            }
            catch 
            {   
            }
        }
        /// <summary>
        /// Runs on the UI thread after a worker ends. It clears both flags and restores all three
        /// button captions, since it does not track which operation ran.
        /// </summary>
        private void OnOperationEnd()
        {
            InOperation = false;
            StopOperation = true;

            EnabledButton(true);
            btnGBErase.Text = "擦除标签";
            btnGBWrite.Text = "写标签";
            btnISOWrite.Text = "写标签";
            WriteLog(MessageType.Info, "执行完毕", null);
        }
        /// <summary>
        /// The workers' abort path clears the flags and sends an inventory stop through the ISO
        /// interface whatever the protocol, ignoring any reader error. It then posts OnOperationEnd
        /// to the UI thread.
        /// </summary>
        private void DoStopOperation()
        {
            try
            {
                InOperation = false;
                StopOperation = true;
                try
                {
                    Reader reader = Reader;
                    if (reader != null)
                    {
                        reader.ISO.InventoryStop(s_usStopInventoryTimeout);
                    }
                }
                catch  (Exception){
                }
            }
            catch
            {
            }
            try
            {
                // This runs on the worker thread, so the UI update is posted rather than called;
                // an exception, for example when the control no longer has a window handle, is
                // ignored.
                this.BeginInvoke(new ThreadStart(OnOperationEnd));
            }
            catch
            {
            }   
        }
        /// <summary>
        /// Worker for GB and GJB erase. It sets the sort mask, sends one erase command and collects
        /// responses until a stop is asked for or a null response arrives. Communication timeouts
        /// and format errors only mean "try again". Any other failure is logged and ends the run
        /// through DoStopOperation.
        /// </summary>
        private void EraseTagThread()
        {
            try
            {
                Reader reader = Reader;
                if (reader == null)
                {
                    DoStopOperation();
                    return;
                }
               
                // A local copy is taken because the UI thread can change m_tagItem through the
                // checkbox. The mask length is the code length in bits: a 31-byte code gives 248,
                // which fits a byte, while 32 bytes would give 256. Longer codes and no selection
                // get a zero-length empty mask instead. For both GB and GJB the mask is set
                // through reader.GB.
                ShowTagItem tagitem = m_tagItem;
                if (tagitem != null && tagitem.Code.Length < 32)
                {
                    reader.GB.SetSortMask(0, (byte)(tagitem.Code.Length * 8), tagitem.Code);
                }
                else
                {
                    reader.GB.SetSortMask(0, 0, Util.EmptyArray);
                }

                // The parameters come from fields copied before the thread started, not from the
                // controls. A protocol other than GB or GJB sends nothing, and the first poll
                // below returns null, which ends the run.
                if (m_strProto == "GB")
                {
                    reader.GB.EraseTag(m_arrPwd, m_gb_membank, m_usWordPtr, m_btWordCount);
                }
                else if (m_strProto == "GJB")
                {
                    reader.GJB.EraseTag(m_arrPwd, m_gjb_membank, m_usWordPtr, m_btWordCount);
                }
                // StopOperation is checked once per poll, so a stop is noticed after the current
                // GetEraseResp returns, within about its 1000 wait.
                while (!StopOperation)
                {
                    TagRespItem item;
                    try
                    {
                        if (m_strProto == "GB")
                        {
                             item = reader.GB.GetEraseResp(1000);
                        }
                        else if (m_strProto == "GJB")
                        {
                             item = reader.GJB.GetEraseResp(1000);
                        }
                        else
                        {
                            item = null;
                        }
                    }
                    catch (ReaderException ex)
                    {
                        // Timeouts and format errors are treated as "no response yet", and polling
                        // goes on unless the owner has closed. Every other ReaderException is
                        // rethrown to the outer catch, which logs it and stops.
                        if (ex.ErrorCode == ReaderException.ERROR_CMD_COMM_TIMEOUT || ex.ErrorCode == ReaderException.ERROR_CMD_RESP_FORMAT_ERROR)
                        {
                            if (m_owner != null && m_owner.IsClosed)
                            {
                                DoStopOperation();
                                return;
                            }
                            continue;
                        }
                        throw ex;
                    }
                    // A null response ends the loop normally, and the run finishes through
                    // OnOperationEnd below.
                    if (item == null)
                    {
                        break;
                    }
                    // Only antennas 1 to 4 are counted; responses with antenna 0 or above 4 are
                    // dropped.
                    if (item.Antenna != 0 && item.Antenna <= 4)
                    {
                        ShowTagResp resp;
                        lock (m_tags)
                        {
                            // Kind 3 marks erase results (writes use 2). The lock is needed
                            // because the UI thread clears m_tags from the start and clear
                            // handlers. A tag seen again increments its existing entry instead of
                            // adding a second one.
                            RespKey respKey = new RespKey(3, item.Code);
                            if (m_tags.TryGetValue(respKey, out resp))
                            {
                                resp.IncCount(item);
                            }
                            else
                            {
                                resp = new ShowTagResp(3, item);
                                m_tags.Add(respKey, resp);
                            }
                        }
                        // Called outside the lock; ShowTagResp posts itself to the UI thread when
                        // it is called from this worker.
                        ShowTagResp(resp);
                    }
                }
                // Normal end: the UI reset is posted to the UI thread, because this thread must
                // not touch the controls.
                this.BeginInvoke(new ThreadStart(OnOperationEnd));
            }
            catch (Exception ex)
            {
                try
                {
                    WriteLog(MessageType.Error, "操作标签失败：", ex);
                }
                catch
                {
                }
                // The failure path also resets the flags and posts OnOperationEnd, so the buttons
                // come back either way.
                DoStopOperation();
            }
        }

        /// <summary>
        /// Delegate type used to post ShowTagResp back onto the UI thread.
        /// </summary>
        private delegate void ShowTagRespHandler(ShowTagResp item);
        /// <summary>
        /// When called off the UI thread, the method posts itself and returns. On the UI thread it
        /// accepts only the success status of the protocol selected in the combo, which is 255 for
        /// ISO and 0 for GB/GJB. Any other status is logged as two hex digits, for example "0x03",
        /// and no row is shown.
        /// </summary>
        private void ShowTagResp(ShowTagResp item)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new ShowTagRespHandler(ShowTagResp), new object[] { item });
                    return;
                }
                byte success ;
                if (cbxProtoSelect.SelectedItem.ToString() == "ISO")
                {
                    success = 255;
                }
                else
                {
                    success = 0;
                }
               
                if (item.TagStatus != success)
                {
                    WriteLog(MessageType.Error, "标签返回错误：0x" + item.TagStatus.ToString("X2"), null);
                    return;               
                }
                // The row is kept on the response object, so repeat responses from the same tag
                // update PC, CRC, antenna and count in place, while the code column stays as first
                // written.
                ListViewItem itm = item.ListViewItem as ListViewItem;
                if (itm != null)
                {
                    itm.SubItems[1].Text = Util.HexArrayToString(item.PC);
                    itm.SubItems[2].Text = Util.HexArrayToString(item.CRC);
                    itm.SubItems[6].Text = item.Antenna.ToString();
                    itm.SubItems[7].Text = item.Count.ToString();
                }
                else
                {
                    // The number column is the row count before adding, so the first row reads
                    // "0", the second "1", and so on. The data-length and data columns are left
                    // empty.
                    itm = lsvTags.Items.Add(lsvTags.Items.Count.ToString());
                    item.ListViewItem = itm;
                    itm.SubItems.Add(Util.HexArrayToString(item.PC));
                    itm.SubItems.Add(Util.HexArrayToString(item.CRC));
                    itm.SubItems.Add(Util.HexArrayToString(item.Code));
                    itm.SubItems.Add(String.Empty);
                    itm.SubItems.Add(String.Empty);
                    itm.SubItems.Add(item.Antenna.ToString());
                    itm.SubItems.Add(item.Count.ToString());
                }
            }
            catch (Exception ex)
            {
                WriteLog(MessageType.Error, "显示标签数据时发生错误：", ex);
            }
        }


        /// <summary>
        /// The button both starts and stops. While a run is active, a click waits for the worker,
        /// sends a GJB inventory stop and restores the button. Otherwise it checks the bank, start
        /// word, erase length and password, copies them into fields and starts EraseTagThread. Any
        /// check failure goes to the catch, which logs the detail and shows a box.
        /// </summary>
        private void btnGBErase_Click(object sender, EventArgs e)
        {
            try
            {
                Reader reader = Reader;
                if (reader == null)
                {
                    throw new Exception("程序出现意外错误");
                }
                if (InOperation)
                {
                    StopOperation = true;
                    CloseOperationThread();
                    reader.GJB.InventoryStop(s_usStopInventoryTimeout);
                    btnGBErase.Text = "擦除标签";
                    EnabledButton(true);
                    return;
                }
                GB.MemBank gb_membank = GB.MemBank.CodingField;
                GJB.MemBank gjb_membank = GJB.MemBank.CodingField;
                if (cbxProtoSelect.SelectedItem.ToString() == "GB")
                {
                    if (rdbGBInfo.Checked)
                    {
                        gb_membank = GB.MemBank.InfoField;
                    }
                    else if (rdbGBCode.Checked)
                    {
                        gb_membank = GB.MemBank.CodingField;
                    }
                    else if (rdbGBSecurity.Checked)
                    {
                        gb_membank = GB.MemBank.SecurityField;
                    }
                    else if (rdbGBUser.Checked)
                    {
                        gb_membank = GB.MemBank.UserField;

                        String user = cmbGBUser.Text.Trim();
                        if (user.Length == 0)
                        {
                            throw new Exception("请先输入用户区编号");
                        }
                        int id = Util.NumberFromString(user);
                        // The range here is 0 to 16, wider than the 0 to 3 the list offers, so
                        // typed numbers up to 16 pass.
                        if (id < 0 || id > 16)
                        {
                            throw new Exception("输入的用户区编号值必须是0~16（包括0和16）之间的整数");
                        }
                        // The user area is the UserField value plus the area number, for example
                        // UserField + 2 for area 2; the 0 to 16 check comes first.
                        gb_membank = (GB.MemBank)(((byte)gb_membank) + id);
                    }
                    else
                    {
                        throw new Exception("请先选择存储区");
                    }
                }
                else if (cbxProtoSelect.SelectedItem.ToString() == "GJB")
                {
                    if (rdbGBInfo.Checked)
                    {
                        gjb_membank = GJB.MemBank.InfoField;
                    }
                    else if (rdbGBCode.Checked)
                    {
                        gjb_membank = GJB.MemBank.CodingField;
                    }
                    else if (rdbGBSecurity.Checked)
                    {
                        gjb_membank = GJB.MemBank.SecurityField;
                    }
                    else if (rdbGBUser.Checked)
                    {
                        gjb_membank = GJB.MemBank.UserField;

                        String user = cmbGBUser.Text.Trim();
                        if (user.Length == 0)
                        {
                            throw new Exception("请先输入用户区编号");
                        }
                        int id = Util.NumberFromString(user);
                        if (id < 0 || id > 16)
                        {
                            throw new Exception("输入的用户区编号值必须是0~16（包括0和16）之间的整数");
                        }
                        // Same offset rule as the GB branch, applied to the GJB enum.
                        gjb_membank = (GJB.MemBank)(((byte)gjb_membank) + id);
                    }
                    else
                    {
                        throw new Exception("请先选择存储区");
                    }
                }
                else
                {
                    throw new Exception("选择的协议错误");
                }

                String start = txtGBStartAdd.Text.Trim();
                if (start.Length == 0)
                {
                    throw new Exception("请先输入\"起始位置\"");
                }
                // The 0 to 65535 check guarantees the later (ushort) cast keeps the value
                // unchanged.
                int wordPtr = Util.NumberFromString(start);
                if (wordPtr < 0 || wordPtr > ushort.MaxValue)
                {
                    throw new Exception("输入的\"起始位置\"值必须是0~65535（包括0和65535）之间的整数");
                }
                String len = txtGBEraseLen.Text.Trim();
                if (len.Length == 0)
                {
                    throw new Exception("请先输入\"擦除长度\"");
                }
                // The 0 to 255 check matches the byte field that carries the erase word count to
                // the worker.
                int eraseLen = Util.NumberFromString(len);
                if (eraseLen < 0 || eraseLen > 255)
                {
                    throw new Exception("输入的\"擦除长度\"值必须是0~255（包括0和255）之间的整数");

                }
                String pwd = txtGBLesense.Text.Trim();
                if (pwd.Length == 0)
                {
                    throw new Exception("请先输入\"读写口令\"");
                }
                // The password must parse to exactly four bytes, such as "00 00 00 00" as written
                // in the designer default.
                byte[] arrPwd = Util.HexArrayFromString(pwd);
                if (arrPwd.Length != 4)
                {
                    throw new Exception("输入的\"读写口令\"必须是长度为16位的十六进制数");
                }
                // Old results are cleared before the run, with the dictionary cleared under the
                // same lock the worker uses.
                lsvTags.Items.Clear();
                lock (m_tags)
                {
                    m_tags.Clear();
                }
                // Everything the worker needs is copied into fields before the thread starts, so
                // editing the controls during a run does not change it.
                m_arrPwd = arrPwd;
                m_strProto = cbxProtoSelect.SelectedItem.ToString();
                if (cbxProtoSelect.SelectedItem.ToString() == "GB")
                {
                    m_gb_membank = gb_membank;
                }
                else if (cbxProtoSelect.SelectedItem.ToString() == "GJB")
                {
                    m_gjb_membank = gjb_membank;
                }
                else
                {
                    throw new Exception("选择的协议错误");
                }
                m_usWordPtr = (ushort)wordPtr;
                m_btWordCount = (byte)eraseLen;
                WriteLog(MessageType.Info, "开始执行擦除标签", null);

                // StopOperation must be cleared before Start; it is still true from the last
                // OnOperationEnd, and the worker's loop would otherwise exit at once.
                m_thOperation = new Thread(new ThreadStart(EraseTagThread));
                EnabledButton(false);
                // EnabledButton(false) has just disabled this button too; re-enabling it and
                // changing its caption lets the next click take the InOperation branch and stop
                // the run.
                btnGBErase.Enabled = true;
                btnGBErase.Text = "停止擦除";
                InOperation = true;
                StopOperation = false;

                m_thOperation.Start();
            }
            catch (Exception ex)
            {  
                btnGBErase.Text = "擦除标签";
                EnabledButton(true);
                WriteLog(MessageType.Error, "擦除标签失败：", ex);
                MessageBox.Show(this, "擦除标签失败：", "提示");
            }
        }

        /// <summary>
        /// Same start/stop pattern as the erase button, without an erase length but with write data
        /// that must parse to at least one hex byte. The stop path sends the inventory stop through
        /// the GB interface, and the run uses WriteTagThread.
        /// </summary>
        private void btnGBWrite_Click(object sender, EventArgs e)
        {
            try
            {
                Reader reader = Reader;
                if (reader == null)
                {
                    throw new Exception("程序出现意外错误");
                }
                if (InOperation)
                {
                    StopOperation = true;
                    CloseOperationThread();
                    reader.GB.InventoryStop(s_usStopInventoryTimeout);
                    btnGBWrite.Text = "写标签";
                    EnabledButton(true);
                    return;
                }
                GB.MemBank gb_membank = GB.MemBank.CodingField;
                GJB.MemBank gjb_membank = GJB.MemBank.CodingField;
                if (cbxProtoSelect.SelectedItem.ToString() == "GB")
                {
                    if (rdbGBInfo.Checked)
                    {
                        gb_membank = GB.MemBank.InfoField;
                    }
                    else if (rdbGBCode.Checked)
                    {
                        gb_membank = GB.MemBank.CodingField;
                    }
                    else if (rdbGBSecurity.Checked)
                    {
                        gb_membank = GB.MemBank.SecurityField;
                    }
                    else if (rdbGBUser.Checked)
                    {
                        gb_membank = GB.MemBank.UserField;

                        String user = cmbGBUser.Text.Trim();
                        if (user.Length == 0)
                        {
                            throw new Exception("请先输入用户区编号");
                        }
                        int id = Util.NumberFromString(user);
                        if (id < 0 || id > 16)
                        {
                            throw new Exception("输入的用户区编号值必须是0~16（包括0和16）之间的整数");
                        }
                        gb_membank = (GB.MemBank)(((byte)gb_membank) + id);
                    }
                    else
                    {
                        throw new Exception("请先选择存储区");
                    }
                }
                else if (cbxProtoSelect.SelectedItem.ToString() == "GJB")
                {
                    if (rdbGBInfo.Checked)
                    {
                        gjb_membank = GJB.MemBank.InfoField;
                    }
                    else if (rdbGBCode.Checked)
                    {
                        gjb_membank = GJB.MemBank.CodingField;
                    }
                    else if (rdbGBSecurity.Checked)
                    {
                        gjb_membank = GJB.MemBank.SecurityField;
                    }
                    else if (rdbGBUser.Checked)
                    {
                        gjb_membank = GJB.MemBank.UserField;

                        String user = cmbGBUser.Text.Trim();
                        if (user.Length == 0)
                        {
                            throw new Exception("请先输入用户区编号");
                        }
                        int id = Util.NumberFromString(user);
                        if (id < 0 || id > 16)
                        {
                            throw new Exception("输入的用户区编号值必须是0~16（包括0和16）之间的整数");
                        }
                        gjb_membank = (GJB.MemBank)(((byte)gjb_membank) + id);
                    }
                    else
                    {
                        throw new Exception("请先选择存储区");
                    }
                }
                else
                {
                    throw new Exception("选择的协议错误");
                }

                String start = txtGBStartAdd.Text.Trim();
                if (start.Length == 0)
                {
                    throw new Exception("请先输入\"起始位置\"");
                }
                int wordPtr = Util.NumberFromString(start);
                if (wordPtr < 0 || wordPtr > ushort.MaxValue)
                {
                    throw new Exception("输入的\"起始位置\"值必须是0~65535（包括0和65535）之间的整数");
                }
                String pwd = txtGBLesense.Text.Trim();
                if (pwd.Length == 0)
                {
                    throw new Exception("请先输入\"读写口令\"");
                }
                byte[] arrPwd = Util.HexArrayFromString(pwd);
                if (arrPwd.Length != 4)
                {
                    throw new Exception("输入的\"读写口令\"必须是长度为16位的十六进制数");
                }

                String wrdata = txtGBWriteData.Text.Trim();
                if (wrdata.Length == 0)
                {
                    throw new Exception("请先输入需要写入的数据");
                }
                // A string that is not empty can still parse to zero bytes, so the parsed length
                // is checked as well.
                byte[] arrWrData = Util.HexArrayFromString(wrdata);
                if (arrWrData.Length == 0)
                {
                    throw new Exception("请先输入需要写入的数据");
                }

                lsvTags.Items.Clear();
                lock (m_tags)
                {
                    m_tags.Clear();
                }
                m_arrPwd = arrPwd;
                m_strProto = cbxProtoSelect.SelectedItem.ToString();
                if (cbxProtoSelect.SelectedItem.ToString() == "GB")
                {
                    m_gb_membank = gb_membank;
                }
                else if (cbxProtoSelect.SelectedItem.ToString() == "GJB")
                {
                    m_gjb_membank = gjb_membank;
                }
                else
                {
                    throw new Exception("选择的协议错误");
                }
                m_usWordPtr = (ushort)wordPtr;
                // m_arrWrittenData is shared with the ISO path; each start sets it before the
                // worker reads it.
                m_arrWrittenData = arrWrData;
                WriteLog(MessageType.Info, "开始执行写标签", null);

                m_thOperation = new Thread(new ThreadStart(WriteTagThread));
                EnabledButton(false);
                btnGBWrite.Enabled = true;
                btnGBWrite.Text = "停止写入";
                InOperation = true;
                StopOperation = false;

                m_thOperation.Start();
            }
            catch (Exception ex)
            { 
                btnGBWrite.Text = "写标签";
                EnabledButton(true);
                WriteLog(MessageType.Error, "写标签失败：", ex);
                MessageBox.Show(this, "写标签失败：", "提示");
            }
        }
        /// <summary>
        /// Shared worker for ISO, GB and GJB writes, chosen by m_strProto. ISO uses SetSelectMask
        /// and the other two use reader.GB.SetSortMask, with the same 32-byte limit on the tag code
        /// as the erase worker. For the write command, any protocol that is not ISO or GB goes to
        /// GJB. The response loop, retry rules and antenna filter match EraseTagThread.
        /// </summary>
        private void WriteTagThread()
        {
            try
            {
                Reader reader = Reader;
                if (reader == null)
                {
                    DoStopOperation();
                    return;
                }
                ShowTagItem tagitem = m_tagItem;
                if (tagitem != null && tagitem.Code.Length < 32)
                {
                    if (m_strProto == "ISO")
                    {
                        reader.ISO.SetSelectMask(0, (byte)(tagitem.Code.Length * 8), tagitem.Code);
                    }
                    else
                    {
                        reader.GB.SetSortMask(0, (byte)(tagitem.Code.Length * 8), tagitem.Code);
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

                if (m_strProto == "ISO")
                {
                    reader.ISO.WriteTag(m_arrPwd, m_iso_membank, m_usWordPtr, m_arrWrittenData);
                }
                else if (m_strProto == "GB")
                {
                    reader.GB.WriteTag(m_arrPwd, m_gb_membank, m_usWordPtr, m_arrWrittenData);
                }
                else
                {
                    reader.GJB.WriteTag(m_arrPwd, m_gjb_membank, m_usWordPtr, m_arrWrittenData);
                }
                // Polls with a 1000 wait so a stop request is noticed within about one wait.
                while (!StopOperation)
                {
                    TagRespItem item;
                    try
                    {
                        if (m_strProto == "ISO")
                        {
                            item = reader.ISO.GetWriteResp(1000);
                        }
                        else if (m_strProto == "GB")
                        {
                            item = reader.GB.GetWriteResp(1000);
                        }
                        else if (m_strProto == "GJB")
                        {
                            item = reader.GJB.GetWriteResp(1000);
                        }
                        else
                        {
                            item = null;
                        }
                    }
                    catch (ReaderException ex)
                    {
                        if (ex.ErrorCode == ReaderException.ERROR_CMD_COMM_TIMEOUT || ex.ErrorCode == ReaderException.ERROR_CMD_RESP_FORMAT_ERROR)
                        {
                            if (m_owner != null && m_owner.IsClosed)
                            {
                                DoStopOperation();
                                return;
                            }
                            continue;
                        }
                        throw ex;
                    }
                    if (item == null)
                    {
                        break;
                    }
                    if (item.Antenna != 0 && item.Antenna <= 4)
                    {
                        ShowTagResp resp;
                        lock (m_tags)
                        {
                            // Kind 2 marks write results, so a tag's write and erase entries stay
                            // separate in the shared dictionary.
                            RespKey respKey = new RespKey(2, item.Code);
                            if (m_tags.TryGetValue(respKey, out resp))
                            {
                                resp.IncCount(item);
                            }
                            else
                            {
                                resp = new ShowTagResp(2, item);
                                m_tags.Add(respKey, resp);
                            }
                        }
                        ShowTagResp(resp);
                    }
                }
                this.BeginInvoke(new ThreadStart(OnOperationEnd));
            }
            catch (Exception ex)
            {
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

        /// <summary>
        /// Makes Delete and Backspace jump over a separator space. With "00 11" and the caret at 2,
        /// Delete removes index 3 and gives "00 1" with the caret still at 2. With the caret at 3,
        /// Backspace removes index 1 and gives "0 11" with the caret at 2. The key is marked
        /// handled in both cases. Nothing happens while a selection is active or while another text
        /// change is in progress.
        /// </summary>
        private void txtLesense_KeyDown(object sender, KeyEventArgs e)
        {            
            try
            {
                if (m_bChangeText)
                {
                    return;
                }

                TextBox txb = sender as TextBox;
                if (txb == null || txb.SelectionLength > 0)
                {
                    return;
                }
                // The guard stops the Text assignment below from running FormatText through
                // textBox_TextChanged.
                m_bChangeText = true;
                if (e.KeyCode == Keys.Delete)
                {
                    int pos = txb.SelectionStart;
                    if (pos + 1 < txb.TextLength && txb.Text[pos] == ' ')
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
                m_bChangeText = false;                
            }
            catch (Exception ex)
            {
                // The guard is cleared on failure too; otherwise every later key and text change
                // in these boxes would be skipped.
                m_bChangeText = false;
                MessageBox.Show(this, ex.Message, this.Text);
            }
        }

        /// <summary>
        /// Reformats the hex boxes after each change. The m_bChangeText guard is needed because
        /// FormatText assigns Text, which raises this event again and would otherwise recurse.
        /// </summary>
        private void textBox_TextChanged(object sender, EventArgs e)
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
                m_bChangeText = false;
                MessageBox.Show(this, ex.Message, this.Text);
            }
        }

        /// <summary>
        /// ISO counterpart of the GB write button. It reads the memory bank from the four radio
        /// buttons, then checks the start word (0 to 65535), a four-byte access password and at
        /// least one data byte. It stores them, clears old results and starts WriteTagThread.
        /// Unlike the GB handlers, its error box includes the exception message.
        /// </summary>
        private void btnISOWrite_Click(object sender, EventArgs e)
        {
            try
            {
                Reader reader = Reader;
                if (reader == null)
                {
                    throw new Exception("程序出现意外错误");
                }
                if (InOperation)
                {
                    StopOperation = true;
                    CloseOperationThread();
                    // After the worker has been waited for, an ISO inventory stop is sent to the
                    // reader with the shared timeout.
                    reader.ISO.InventoryStop(s_usStopInventoryTimeout);
                    btnISOWrite.Text = "写标签";
                    EnabledButton(true);
                    return;
                }

                ISO.MemBank iso_membank;
                if (rdbISORsv.Checked)
                {
                    iso_membank = ISO.MemBank.Rsv;
                }
                else if (rdbISOUii.Checked)
                {
                    iso_membank = ISO.MemBank.Uii;
                }
                else if (rdbISOTid.Checked)
                {
                    iso_membank = ISO.MemBank.Tid;
                }
                else if (rdbISOUser.Checked)
                {
                    iso_membank = ISO.MemBank.User;
                }
                else
                {
                    throw new Exception("请先选择存储区");
                }

                String wordPtr = txbISOWordPtr.Text.Trim();
                if (wordPtr.Length == 0)
                {
                    throw new Exception("请先输入\"起始地址\"参数");
                }
                int iStartWordPtr = Util.NumberFromString(wordPtr);
                if (iStartWordPtr < 0 || iStartWordPtr > ushort.MaxValue)
                {
                    throw new Exception("输入的\"起始地址\"值必须是0~65535（包括0和65535）之间的整数");
                }
                String pwd = txbISOPwd.Text.Trim();
                if (pwd.Length == 0)
                {
                    throw new Exception("请先输入\"访问密码\"");
                }

                byte[] arrPwd = Util.HexArrayFromString(pwd);
                if (arrPwd.Length != 4)
                {
                    throw new Exception("输入的\"访问密码\"必须是长度为16位的十六进制数");
                }
                String wrdata = txbISOData.Text.Trim();
                if (wrdata.Length == 0)
                {
                    throw new Exception("请先输入需要写入的数据");
                }
                byte[] arrWrData = Util.HexArrayFromString(wrdata);
                if (arrWrData.Length == 0)
                {
                    throw new Exception("请先输入需要写入的数据");
                }

                lsvTags.Items.Clear();
                lock (m_tags)
                {
                    m_tags.Clear();
                }
                m_arrPwd = arrPwd;
                m_strProto = cbxProtoSelect.SelectedItem.ToString();
                m_iso_membank = iso_membank;
                m_usWordPtr = (ushort)iStartWordPtr;
                m_arrWrittenData = arrWrData;
                WriteLog(MessageType.Info, "开始执行写标签", null);

                // ISO writes share WriteTagThread with GB and GJB, which tells them apart by
                // m_strProto.
                m_thOperation = new Thread(new ThreadStart(WriteTagThread));
                EnabledButton(false);
                btnISOWrite.Enabled = true;
                btnISOWrite.Text = "停止写入";
                InOperation = true;
                StopOperation = false;

                m_thOperation.Start();
            }
            catch (Exception ex)
            { 
                btnISOWrite.Text = "写标签";
                EnabledButton(true);
                WriteLog(MessageType.Error, "写标签失败：", ex);
                MessageBox.Show(this, "写标签失败：" + ex.Message, "提示");
            }
        }

        /// <summary>
        /// Clears the list and the dictionary together, so later responses create fresh rows
        /// numbered from 0 instead of updating rows that no longer exist.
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
        /// Asks for a file name with the text-file filter and saves only when the dialog returns
        /// OK; errors from writing are shown in a message box.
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
        /// Writes one comma-joined header line of column titles, then one line per row of sub-item
        /// texts, overwriting the file in the system default encoding. The last comma is trimmed
        /// each time, so cells "0", "A" and "B" become "0,A,B".
        /// </summary>
        private void SaveTags(String fileName)
        {
            StringBuilder sb = new StringBuilder(128);
            foreach (ColumnHeader ch in lsvTags.Columns)
            {
                sb.Append(ch.Text);
                sb.Append(',');
            }
            if (sb.Length > 0)
            {
                sb.Length -= 1;
            }
            using (TextWriter writer = new StreamWriter(fileName, false, Encoding.Default))
            {
                writer.WriteLine(sb.ToString());
                for (int i = 0; i < lsvTags.Items.Count; i++)
                {
                    sb.Length = 0;
                    foreach (ListViewItem.ListViewSubItem lvsi in lsvTags.Items[i].SubItems)
                    {
                        sb.Append(lvsi.Text);
                        sb.Append(',');
                    }
                    if (sb.Length > 0)
                    {
                        sb.Length -= 1;
                        writer.WriteLine(sb.ToString());
                    }
                }
            }
        }
        
        /// <summary>
        /// The tag pinned by the checkbox; set on the UI thread and copied once by the worker at
        /// start.
        /// </summary>
        private ShowTagItem m_tagItem;
        /// <summary>
        /// Results of the current run keyed by kind and tag code, with room for 1024 entries before
        /// growing; every access in this class is inside lock(m_tags), because the worker and the
        /// UI thread both use it.
        /// </summary>
        private Dictionary<RespKey, ShowTagResp> m_tags = new Dictionary<RespKey, ShowTagResp>(1024, new RespKeyCompare());
        private FrmMain m_owner;
        /// <summary>
        /// The owner's inventory version last loaded into cmbTags; it starts at 0.
        /// </summary>
        private int m_iInventoryDataVersion;
        private byte m_protoMask;
        private GB.MemBank m_gb_membank = GB.MemBank.CodingField;
        private GJB.MemBank m_gjb_membank = GJB.MemBank.CodingField;
        private ISO.MemBank m_iso_membank = ISO.MemBank.Uii;
        private static readonly byte[] s_arrEmptyPwd = new byte[4];
        /// <summary>
        /// Uses the four-byte default until a start handler stores a checked password.
        /// </summary>
        private byte[] m_arrPwd = MultiWritePanel.s_arrEmptyPwd;
        /// <summary>
        /// The protocol chosen when the operation started; the worker reads it instead of the
        /// combo box.
        /// </summary>
        private string m_strProto;
        private byte[] m_arrWrittenData = Util.EmptyArray;
        /// <summary>
        /// The characters FormatText counts as breaks between hex groups.
        /// </summary>
        private static readonly char[] s_arrSplit = new char[] { ' ', '\t' };

        /// <summary>
        /// Re-entrancy guard shared by the key and text-change handlers of the hex boxes.
        /// </summary>
        private bool m_bChangeText;
        /// <summary>
        /// Holds the in-operation and stop bits, written by the UI thread and by the worker.
        /// </summary>
        private BitVector32 m_flags;
        private Thread m_thOperation;
        private ushort m_usWordPtr;
        /// <summary>
        /// Word count used only by erase runs; write runs take their length from m_arrWrittenData.
        /// </summary>
        private byte m_btWordCount;

        /// <summary>
        /// The first mask is 1 and the next is 2, so the two flags use separate bits of m_flags.
        /// </summary>
        private static readonly int FLAG_IN_OPERATION = BitVector32.CreateMask();
        private static readonly int FLAG_STOP_OPERATION = BitVector32.CreateMask(FLAG_IN_OPERATION);
        /// <summary>
        /// Timeout passed to every InventoryStop call on a stop.
        /// </summary>
        private static readonly ushort s_usStopInventoryTimeout = 10000;
        /// <summary>
        /// True from a successful start until OnOperationEnd, DoStopOperation or an abort in
        /// CloseOperationThread; the start buttons read it to choose between stopping and starting.
        /// </summary>
        protected bool InOperation {
            get {
                return m_flags[FLAG_IN_OPERATION];
            }
            set {
                m_flags[FLAG_IN_OPERATION] = value;
            }
        }
        /// <summary>
        /// The worker checks this before each response poll; setting it ends the loop after the
        /// current poll returns.
        /// </summary>
        public bool StopOperation {
            get {
                return m_flags[FLAG_STOP_OPERATION];
            }
            set {
                m_flags[FLAG_STOP_OPERATION] = value;
            }
        }
    }
}
