/*
 * A WinForms panel drives a reader's whitelist feature: an on/off switch, a list of tag IDs kept
 * in a text file, and up to five match rules entered in rows of controls. Each button handler
 * takes the Reader through the owner given to SetOwner, runs a request-and-response exchange
 * inside a try block, logs through the owner and shows failures in a message box. The list moves
 * between the reader and the file at m_fileName one ID per line, and multi-frame reads are driven
 * by a status byte, where 1 ends the read and 2 means an empty list. btnGetSwitch_Click, which
 * GetSettings also runs, reads the switch and, when it is on, repeats the list and rule reads done
 * by the two get buttons that the layout hides. The five mask boxes share FormatText and the
 * m_bChangeText flag, so hex text is regrouped as it is typed.
 */
using System;
using System.Windows.Forms;
using ZRM100_Net;
using System.IO;
using System.Text.RegularExpressions;
using System.Diagnostics;

namespace ZRM100
{
    /// <summary>
    /// 白名单设置面板
    /// </summary>
    public partial class WhitelistPanel : UserControl
    {
        /// <summary>
        /// Shared by all five mask TextChanged handlers: FormatText assigns TextBox.Text, which
        /// raises TextChanged again, and the flag makes that nested call return at once instead of
        /// formatting recursively.
        /// </summary>
        bool m_bChangeText = false;     //标识当前是否正在改变文本框的状态
        /// <summary>
        /// Supplies both the Reader and the log sink; until SetOwner is called, Reader returns
        /// null, every handler stops with a generic error box, and WriteLog discards its messages.
        /// </summary>
        FrmMain m_owner = null;         //面板所在的主窗口
        /// <summary>
        /// Resolved once, from the current directory at the time the panel is constructed; a later
        /// change of the working directory does not move it. The get, set and clear handlers and
        /// the file link all use this same path.
        /// </summary>
        String m_fileName = Environment.CurrentDirectory + "/whitelist_code.txt";   //白名单列表
        /// <summary>
        /// FormatText treats these characters as breaks between hex groups; every other character
        /// counts toward the current run.
        /// </summary>
        static readonly char[] s_arrSplit = { ' ', '\t' };                          //用于排列数值时使用的分隔符数组

        /// <summary>
        /// 构造函数
        /// </summary>
        public WhitelistPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置面板的所有者窗口
        /// </summary>
        /// <param name="owner">主窗口</param>
        internal void SetOwner(FrmMain owner)
        {
            // Must run before any button is used, since each handler reads the reader through this
            // owner.
            m_owner = owner;
        }

        /// <summary>
        /// 获取读写器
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
        /// 写入指定类型的日志
        /// </summary>
        /// <param name="type">消息类型</param>
        /// <param name="msg">消息</param>
        /// <param name="ex">产生的错误，没有可以为null</param>
        private void WriteLog(MessageType type, String msg, Exception ex)
        {
            // Without an owner the message is dropped silently, so a log line is only written once
            // SetOwner has been called.
            if (m_owner != null)
            {
                m_owner.WriteLog(type, msg, ex);
            }
        }

        //清空代码文件内容
        public void ClearFile(string txtPath)
        {
            // OpenOrCreate makes a missing file exist and be empty afterwards; an exception from
            // File.Open is not caught here and reaches the calling handler's catch, which then
            // reports the whole operation as failed.
            FileStream fs = File.Open(txtPath, FileMode.OpenOrCreate, FileAccess.Write); //打开文件流

            fs.Seek(0, SeekOrigin.Begin);   //将文件内容光标移动到文件指针开始位置
            fs.SetLength(0);                //删除光标所在往后的所有字符
            fs.Close();                     //释放资源
        }

        //点击“获取白名单列表”按键
        private void btnGetWhitelist_Click(object sender, EventArgs e)
        {
            try
            {
                // The reader is read once into a local, so the request and every response go
                // through the same instance.
                Reader reader = Reader;
                if (reader == null)
                {
                    MessageBox.Show(this, "程序出现意外错误", "提示");
                    return;
                }

                // The file is emptied before the request is sent, so if the reader call below
                // throws, the file is left empty rather than still holding the earlier list.
                ClearFile(m_fileName);   //清空之前文件内容
                WriteLog(MessageType.Info, "开始获取白名单列表", null);

                using (StreamWriter sw = new StreamWriter(m_fileName))
                {
                    try
                    {
                        // The request is sent once; the answer is then pulled one frame at a time
                        // with GetWhitelistResp until a frame carries status 1.
                        reader.GetWhitelist();

                        byte dataLen = 250;
                        byte respStatus = 0;
                        do
                        {
                            // Both values are passed by ref and the previous call may have
                            // overwritten them, so each pass hands in 250 and a zero status again.
                            dataLen = 250;
                            respStatus = 0;

                            byte[] datas = reader.GetWhitelistResp(ref respStatus, ref dataLen, 800);
                            // Status 2 leaves the loop without writing a line, so the file stays
                            // empty, and the code after the loop still logs and shows the
                            // completion message.
                            if (respStatus == 2)
                            {
                                WriteLog(MessageType.Error, "白名单列表还未配置，为空列表", null);
                                break;
                            }

                            // Only the first dataLen bytes of the frame are written, one frame per
                            // line, which matches the one-ID-per-line layout the set handler
                            // reads. A frame with status 1 is written before the loop test ends
                            // the read, so statuses 0, 0, 1 give three lines.
                            sw.WriteLine(Util.HexArrayToString(datas, 0, dataLen));
                        }
                        while (respStatus != 1);
                    }
                    finally { sw.Close(); }
                }
                WriteLog(MessageType.Info, "获取白名单列表完成，请在文件whitelist.code中查看", null);
                MessageBox.Show(this, "获取白名单列表完成，请在文件whitelist.code中查看", "提示");
            }
            catch (Exception ex)
            {
                // Reader and file errors both land here; lines already written before the failure
                // stay in the file, because the writer is closed when the using block is left.
                WriteLog(MessageType.Error, "获取白名单列表失败：", ex);
                MessageBox.Show(this, "获取白名单列表失败：" + ex.Message, "提示");
            }
        }

        //点击“设置白名单列表”按键
        private void btnSetWhitelist_Click(object sender, EventArgs e)
        {
            try
            {
                Reader reader = Reader;
                if (reader == null)
                {
                    MessageBox.Show(this, "程序出现意外错误", "提示");
                    return;
                }

                // Starts with 1024 lines and doubles whenever it is full.
                String[] LineString = new String[1024];
                int Lines = 0;                  //行数计数
                // This one variable is passed by ref to FormatHexString for every line and is
                // never reset, so whatever a call leaves in it carries over to the next line.
                int length = Int32.MaxValue;    //长度无限制

                WriteLog(MessageType.Info, "开始添加白名单列表", null);
                using (StreamReader sr = new StreamReader(m_fileName))
                {
                    String strProcessedLineString = null;
                    // The slot LineString[Lines] is written before the test, which is why the
                    // array must already have room for it. Reading stops at end of file or at the
                    // first line that is blank after trimming; that blank line is stored but not
                    // counted, and lines after it are never read or sent.
                    while ((LineString[Lines] = sr.ReadLine()) != null && LineString[Lines].Trim().Length != 0)    //逐行读出数据
                    {
                        // The line is passed through FormatHexString, and both the result and the
                        // raw line are compared with all whitespace removed and case ignored. For
                        // example, a formatted "E2 80" and a raw "e280" both become "E280" and are
                        // accepted; any other difference rejects the line.
                        strProcessedLineString = Util.FormatHexString(LineString[Lines].Trim(), ref length);
                        // Both forms are logged with whitespace removed, so a rejected line can be
                        // compared character by character in the log.
                        WriteLog(MessageType.Info, "[" + Regex.Replace(strProcessedLineString, @"\s", "") + "]" +
                                                   "[" + Regex.Replace(LineString[Lines], @"\s", "") + "]", null);
                        if (Regex.Replace(strProcessedLineString, @"\s", "").ToUpper() !=       //去掉空格字符后比较，数据格式是否正确
                            Regex.Replace(LineString[Lines], @"\s", "").ToUpper())
                        {
                            // All lines are checked before the first one is sent, so one bad line
                            // anywhere in the file means the reader receives no part of the list.
                            throw new Exception("设置数据格式错误：" + LineString[Lines].Trim());
                        }

                        Lines++;    //行数加1
                        if (Lines == LineString.Length)
                        {
                            // For example, when the 1024th line is counted, Lines becomes 1024 and
                            // equals the array length, so the array grows to 2048 before the next
                            // ReadLine writes slot 1024.
                            Array.Resize(ref LineString, Lines * 2);
                        }
                    }
                }

                // Zero counted lines means the file is empty or starts with a blank line. A
                // missing file makes the StreamReader constructor throw earlier, and the catch
                // below reports that.
                if (Lines == 0)
                {
                    throw new Exception(m_fileName + "为空文件");
                }

                byte endFlag = 0;
                // One SetWhitelist call is made per counted line, in file order; with three lines
                // the flags sent are 0, 0, 1, so only the final call marks the list complete.
                for (int i = 0; i < Lines; i++)
                {
                    String setString = LineString[i].Trim();
                    if (setString.Length != 0)
                    {
                        // Bytes are parsed from the trimmed raw line, not from the formatted
                        // string, which was only used for checking.
                        byte[] data = Util.HexArrayFromString(setString);
                        if (data.Length != 0)
                        {
                            endFlag = 0;        //0-未设置完成,1-设置完成
                            if (i == Lines - 1)
                            {
                                endFlag = 1;
                            }

                            reader.SetWhitelist(endFlag, (byte)data.Length, data);
                        }
                    }
                }

                WriteLog(MessageType.Info, "添加白名单列表成功", null);
                MessageBox.Show(this, "添加白名单列表成功", "提示");
            }
            catch (Exception ex)
            {
                WriteLog(MessageType.Error, "添加白名单列表失败：", ex);
                MessageBox.Show(this, "添加白名单列表失败：" + ex.Message, "提示");
            }
        }

        //面板载入时
        private void WhitelistPanel_Load(object sender, EventArgs e)
        {
            // Checking the radio button raises CheckedChanged, which enables the list, rule and
            // clear groups when the panel first loads.
            rbnOpen.Checked = true;

            // Index 1 is the second item, "EPC/编码区", in each area list; cleanRuleDisplay resets
            // every row to the same index.
            cbxMembank1.SelectedIndex = 1;
            cbxMembank2.SelectedIndex = 1;
            cbxMembank3.SelectedIndex = 1;
            cbxMembank4.SelectedIndex = 1;
            cbxMembank5.SelectedIndex = 1;
        }

        //点击“设置白名单select/sort规则”按键
        private void btnSetSelectRule_Click(object sender, EventArgs e)
        {
            try
            {
                Reader reader = Reader;
                if (reader == null)
                {
                    MessageBox.Show(this, "程序出现意外错误", "提示");
                    return;
                }

                int countRule = 0;      //计数规则的个数
                // Rules are packed into the array in row order, with countRule as the next free
                // slot, so unchecked rows leave no gaps. For example, with only rows 2 and 5
                // checked, slot 0 comes from row 2, slot 1 from row 5, and countRule ends at 2.
                SelectRule[] selectRule = new SelectRule[5];		//选择规则结构，用于保存选择的规则
                String strComp;  //掩码和起始地址是否为空的判断依据
                byte endFlag;

                // Each checked row is validated in order: area, then start address, then mask. The
                // first problem throws with the row's number, and since sending starts only after
                // all five rows are processed, nothing reaches the reader.
                if (cbxEnable1.Checked == true)
                {
                    if (cbxMembank1.SelectedIndex == -1)
                    {
                        throw new Exception("规则一：未选择\"区域\"");
                    }
                    // The cast picks the enum member whose numeric value equals the list index, 0
                    // for the first item (RFU) through 3 for the fourth (User), so the item order
                    // decides the area that is sent.
                    selectRule[countRule].Membank = (WhitelistMemBank)cbxMembank1.SelectedIndex;        //保存区域值

                    strComp = tbxStartAddr1.Text.Trim();
                    if (strComp.Length == 0)
                    {
                        throw new Exception("规则一：未输入\"起始地址\"");
                    }
                    else
                    {
                        // The parsed number must fall in 0 to 65535, the range of 16 bits;
                        // anything outside it throws before the row is stored.
                        int value = Util.NumberFromString(strComp);
                        if (value < 0 || value > 0xFFFF)
                        {
                            throw new Exception("规则一：输入的\"起始地址\"值必须是0~65535（包括0和65535）之间的整数");
                        }
                        // A value above 32767 does not fit Int16; in the default unchecked context
                        // 40000 is stored as -25536, and the get handlers' UInt16 cast turns it
                        // back into 40000 for display.
                        selectRule[countRule].Pointer = (Int16)value;                                   //保存起始地址值
                    }

                    strComp = tbxMask1.Text.Trim();
                    if (strComp.Length == 0)
                    {
                        throw new Exception("规则一：未输入\"比较掩码\"");
                    }
                    else
                    {
                        // Text that trims to something but yields no bytes is rejected with the
                        // same message as an empty box.
                        byte[] data = Util.HexArrayFromString(strComp);
                        if (data.Length == 0)
                        {
                            throw new Exception("规则一：未输入\"比较掩码\"");
                        }

                        // MaskLen holds the mask's byte count, taken from the parsed array, so the
                        // two fields always agree for rules built here.
                        selectRule[countRule].MaskLen = (byte)data.Length;		//保存长度值
                        selectRule[countRule].Mask = data;					//保存掩码
                    }
                    countRule++;    //规则计数器加1
                }

                // Rows 2 to 5 repeat the same three checks; each writes into whatever slot
                // countRule has reached, not into a slot tied to its row number.
                if (cbxEnable2.Checked == true)
                {
                    if (cbxMembank2.SelectedIndex == -1)
                    {
                        throw new Exception("规则二：未选择\"区域\"");
                    }
                    selectRule[countRule].Membank = (WhitelistMemBank)cbxMembank2.SelectedIndex;

                    strComp = tbxStartAddr2.Text.Trim();
                    if (strComp.Length == 0)
                    {
                        throw new Exception("规则二：未输入\"起始地址\"");
                    }
                    else
                    {
                        int value = Util.NumberFromString(strComp);
                        if (value < 0 || value > 0xFFFF)
                        {
                            throw new Exception("规则二：输入的\"起始地址\"值必须是0~65535（包括0和65535）之间的整数");
                        }
                        selectRule[countRule].Pointer = (Int16)value;
                    }

                    strComp = tbxMask2.Text.Trim();
                    if (strComp.Length == 0)
                    {
                        throw new Exception("规则二：未输入\"比较掩码\"");
                    }
                    else
                    {
                        byte[] data = Util.HexArrayFromString(strComp);
                        if (data.Length == 0)
                        {
                            throw new Exception("规则二：未输入\"比较掩码\"");
                        }

                        selectRule[countRule].MaskLen = (byte)data.Length;
                        selectRule[countRule].Mask = data;
                    }
                    countRule++;
                }

                if (cbxEnable3.Checked == true)
                {
                    if (cbxMembank3.SelectedIndex == -1)
                    {
                        throw new Exception("规则三：未选择\"区域\"");
                    }
                    selectRule[countRule].Membank = (WhitelistMemBank)cbxMembank3.SelectedIndex;

                    strComp = tbxStartAddr3.Text.Trim();
                    if (strComp.Length == 0)
                    {
                        throw new Exception("规则三：未输入\"起始地址\"");
                    }
                    else
                    {
                        int value = Util.NumberFromString(strComp);
                        if (value < 0 || value > 0xFFFF)
                        {
                            throw new Exception("规则三：输入的\"起始地址\"值必须是0~65535（包括0和65535）之间的整数");
                        }
                        selectRule[countRule].Pointer = (Int16)value;
                    }

                    strComp = tbxMask3.Text.Trim();
                    if (strComp.Length == 0)
                    {
                        throw new Exception("规则三：未输入\"比较掩码\"");
                    }
                    else
                    {
                        byte[] data = Util.HexArrayFromString(strComp);
                        if (data.Length == 0)
                        {
                            throw new Exception("规则三：未输入\"比较掩码\"");
                        }

                        selectRule[countRule].MaskLen = (byte)data.Length;
                        selectRule[countRule].Mask = data;
                    }
                    countRule++;
                }

                if (cbxEnable4.Checked == true)
                {
                    if (cbxMembank4.SelectedIndex == -1)
                    {
                        throw new Exception("规则四：未选择\"区域\"");
                    }
                    selectRule[countRule].Membank = (WhitelistMemBank)cbxMembank4.SelectedIndex;

                    strComp = tbxStartAddr4.Text.Trim();
                    if (strComp.Length == 0)
                    {
                        throw new Exception("规则四：未输入\"起始地址\"");
                    }
                    else
                    {
                        int value = Util.NumberFromString(strComp);
                        if (value < 0 || value > 0xFFFF)
                        {
                            throw new Exception("规则四：输入的\"起始地址\"值必须是0~65535（包括0和65535）之间的整数");
                        }
                        selectRule[countRule].Pointer = (Int16)value;
                    }

                    strComp = tbxMask4.Text.Trim();
                    if (strComp.Length == 0)
                    {
                        throw new Exception("规则四：未输入\"比较掩码\"");
                    }
                    else
                    {
                        byte[] data = Util.HexArrayFromString(strComp);
                        if (data.Length == 0)
                        {
                            throw new Exception("规则四：未输入\"比较掩码\"");
                        }


                        selectRule[countRule].MaskLen = (byte)data.Length;
                        selectRule[countRule].Mask = data;
                    }
                    countRule++;
                }

                // After this last row countRule is at most 5, so the five-slot array is never
                // overrun.
                if (cbxEnable5.Checked == true)
                {
                    if (cbxMembank5.SelectedIndex == -1)
                    {
                        throw new Exception("规则五：未选择\"区域\"");
                    }
                    selectRule[countRule].Membank = (WhitelistMemBank)cbxMembank5.SelectedIndex;

                    strComp = tbxStartAddr5.Text.Trim();
                    if (strComp.Length == 0)
                    {
                        throw new Exception("规则五：未输入\"起始地址\"");
                    }
                    else
                    {
                        int value = Util.NumberFromString(strComp);
                        if (value < 0 || value > 0xFFFF)
                        {
                            throw new Exception("规则五：输入的\"起始地址\"值必须是0~65535（包括0和65535）之间的整数");
                        }
                        selectRule[countRule].Pointer = (Int16)value;
                    }

                    strComp = tbxMask5.Text.Trim();
                    if (strComp.Length == 0)
                    {
                        throw new Exception("规则五：未输入\"比较掩码\"");
                    }
                    else
                    {
                        byte[] data = Util.HexArrayFromString(strComp);
                        if (data.Length == 0)
                        {
                            throw new Exception("规则五：未输入\"比较掩码\"");
                        }

                        selectRule[countRule].MaskLen = (byte)data.Length;
                        selectRule[countRule].Mask = data;
                    }
                    countRule++;
                }

                // With no row checked, this throws before any reader call, leaving the rules on
                // the reader unchanged.
                if (countRule == 0)
                {
                    throw new Exception("没有选中规则，请先选择");
                }

                WriteLog(MessageType.Info, "开始添加SELECT/SORT规则", null);

                endFlag = 0;        //0-未设置完成,1-设置完成
                // One SetWhitelistRule call is made per packed rule; with three rules the flags go
                // 0, 0, 1, and endFlag stays 1 once it is set because it is only set on the final
                // pass.
                for (int i = 0; i < countRule; i++)
                {
                    if (i == countRule - 1)
                    {
                        endFlag = 1;
                    }

                    // Each rule sent is logged with its slot index, flag, area, start address and
                    // mask length.
                    WriteLog(MessageType.Error, "i = " + i + "|endFlag = " + endFlag + "|" + selectRule[i].Membank + "|" + selectRule[i].Pointer + "||" + selectRule[i].Mask.Length + "|", null);

                    reader.SetWhitelistRule(endFlag, selectRule[i]);
                }

                WriteLog(MessageType.Info, "添加SELECT/SORT规则成功", null);
                MessageBox.Show(this, "添加SELECT/SORT规则成功", "提示");
            }
            catch (Exception ex)
            {
                WriteLog(MessageType.Error, "添加SELECT/SORT规则失败：", ex);
                MessageBox.Show(this, "添加SELECT/SORT规则失败：" + ex.Message, "提示");
            }
        }

        //点击“获取白名单select/sort规则”按键
        private void btnGetSelectRule_Click(object sender, EventArgs e)
        {
            try
            {
                Reader reader = Reader;
                if (reader == null)
                {
                    MessageBox.Show(this, "程序出现意外错误", "提示");
                    return;
                }

                int countRule = 0;                      //计数规则的个数
                SelectRule[] selectRule = new SelectRule[5];        //选择规则结构，用于保存选择的规则
                byte respStatus = 0;        //响应状态

                WriteLog(MessageType.Info, "开始获取SELECT/SORT规则", null);
                // The request is sent once, and each following response fills one rule.
                reader.GetWhitelistRule();
                do
                {
                    // The check comes before each read, so at most five responses are accepted; if
                    // five responses arrive and none has status 1, the sixth pass throws instead
                    // of writing past the array.
                    if (countRule >= 5)
                    {
                        throw new Exception("规则数目超出显示范围");
                    }

                    // The response is written straight into slot countRule through ref, so the
                    // slot's earlier contents do not matter.
                    reader.GetWhitelistRuleResp(ref respStatus, ref selectRule[countRule], 800);

                    // Status 2 clears all five rows, reports an empty list and returns without
                    // counting this response.
                    if (respStatus == 2)
                    {
                        cleanRuleDisplay();
                        WriteLog(MessageType.Info, "获取到的SELECT/SORT规则列表为空", null);
                        MessageBox.Show(this, "获取到的SELECT/SORT规则列表为空", "提示");
                        return;
                    }
                    countRule++;
                }
                while (respStatus != 1);           //响应状态不是最后一帧时再循环

                // The rows are cleared first so that rows past countRule end up empty and
                // unchecked; with two rules returned, rows 3 to 5 are blank.
                cleanRuleDisplay();
                for (int i = 0; i < countRule; i++)
                {
                    if (i == 0)
                    {
                        cbxMembank1.SelectedIndex = (int)selectRule[i].Membank;
                        // Pointer is Int16, so it is shown as unsigned to keep addresses above
                        // 32767 positive.
                        tbxStartAddr1.Text = ((UInt16)selectRule[i].Pointer).ToString();
                        // Assigning the mask text raises tbxMask1_TextChanged, so FormatText may
                        // regroup the text that is shown.
                        tbxMask1.Text = Util.HexArrayToString(selectRule[i].Mask, 0, selectRule[i].MaskLen);
                        cbxEnable1.Checked = true;
                    }
                    else if (i == 1)
                    {
                        cbxMembank2.SelectedIndex = (int)selectRule[i].Membank;
                        tbxStartAddr2.Text = ((UInt16)selectRule[i].Pointer).ToString();
                        tbxMask2.Text = Util.HexArrayToString(selectRule[i].Mask, 0, selectRule[i].MaskLen);
                        cbxEnable2.Checked = true;
                    }
                    else if (i == 2)
                    {
                        cbxMembank3.SelectedIndex = (int)selectRule[i].Membank;
                        tbxStartAddr3.Text = ((UInt16)selectRule[i].Pointer).ToString();
                        tbxMask3.Text = Util.HexArrayToString(selectRule[i].Mask, 0, selectRule[i].MaskLen);
                        cbxEnable3.Checked = true;
                    }
                    else if (i == 3)
                    {
                        cbxMembank4.SelectedIndex = (int)selectRule[i].Membank;
                        tbxStartAddr4.Text = ((UInt16)selectRule[i].Pointer).ToString();
                        tbxMask4.Text = Util.HexArrayToString(selectRule[i].Mask, 0, selectRule[i].MaskLen);
                        cbxEnable4.Checked = true;
                    }
                    else if (i == 4)
                    {
                        cbxMembank5.SelectedIndex = (int)selectRule[i].Membank;
                        tbxStartAddr5.Text = ((UInt16)selectRule[i].Pointer).ToString();
                        tbxMask5.Text = Util.HexArrayToString(selectRule[i].Mask, 0, selectRule[i].MaskLen);
                        cbxEnable5.Checked = true;
                    }
                }

                WriteLog(MessageType.Info, "获取SELECT/SORT规则成功", null);
                MessageBox.Show(this, "获取SELECT/SORT规则成功", "提示");
            }
            catch (Exception ex)
            {
                WriteLog(MessageType.Error, "获取SELECT/SORT规则失败：", ex);
                MessageBox.Show(this, "获取SELECT/SORT规则失败：" + ex.Message, "提示");
            }
        }

        //清空select/sort规则显示
        private void cleanRuleDisplay()
        {
            // Setting each mask box to null raises its TextChanged handler; FormatText finds no
            // run in empty text and leaves the box alone.
            cbxMembank1.SelectedIndex = 1;
            tbxStartAddr1.Text = null;
            tbxMask1.Text = null;
            cbxEnable1.Checked = false;

            cbxMembank2.SelectedIndex = 1;
            tbxStartAddr2.Text = null;
            tbxMask2.Text = null;
            cbxEnable2.Checked = false;

            cbxMembank3.SelectedIndex = 1;
            tbxStartAddr3.Text = null;
            tbxMask3.Text = null;
            cbxEnable3.Checked = false;

            cbxMembank4.SelectedIndex = 1;
            tbxStartAddr4.Text = null;
            tbxMask4.Text = null;
            cbxEnable4.Checked = false;

            cbxMembank5.SelectedIndex = 1;
            tbxStartAddr5.Text = null;
            tbxMask5.Text = null;
            cbxEnable5.Checked = false;
        }

        /// <summary>
        /// 格式化掩码文本
        /// </summary>
        /// <param name="txb">文本框</param>
        private void FormatText(TextBox txb)
        {
            // Text is rewritten only when it holds a run of three or more consecutive characters
            // that are neither space nor tab. For example, "E2 80" never passes a count of 2 and
            // stays as typed, while "E280" reaches 3 at its third character and is reformatted.
            string text = txb.Text;
            bool bFormat = false;
            int count = 0;
            int begin;

            for (int i = 0; i < text.Length; ++i)
            {
                begin = 0;
                for (; begin < s_arrSplit.Length; ++begin)
                {
                    if (s_arrSplit[begin] == text[i])
                    {
                        break;
                    }
                }

                // begin reaches the array length only when the character matched no separator; a
                // separator resets the run count to zero.
                if (begin >= s_arrSplit.Length)
                {
                    ++count;
                    if (count > 2)
                    {
                        bFormat = true;
                        break;
                    }
                }
                else count = 0;
            }

            if (bFormat)
            {
                // With text selected, the whole text is formatted with no length limit and the
                // caret is put at the end. Otherwise the caret position goes in through nLength,
                // and the value FormatHexString leaves there becomes the new caret position.
                if (txb.SelectionLength > 0)
                {
                    int nLength = Int32.MaxValue;
                    text = Util.FormatHexString(text, ref nLength);
                    txb.Text = text;
                    txb.SelectionStart = text.Length;
                    txb.SelectionLength = 0;
                }
                else
                {
                    int nLength = txb.SelectionStart;
                    txb.Text = Util.FormatHexString(text, ref nLength);
                    txb.SelectionStart = nLength;
                    txb.SelectionLength = 0;
                }
            }
        }

        //规则1的掩码字符串改变时
        private void tbxMask1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // True only while FormatText is running for one of the mask boxes, which means
                // this event came from its own Text assignment.
                if (m_bChangeText)
                {
                    return;
                }
                TextBox txb = sender as TextBox;
                if (txb == null)
                {
                    return;
                }
                // The catch also clears the flag; because all five boxes share it, a flag left set
                // by an exception would stop formatting in every box.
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

        //规则2的掩码字符串改变时
        private void tbxMask2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_bChangeText)
                {
                    return;
                }
                // As in the other mask handlers, the box is taken from sender, so the same code
                // serves whichever box raised the event.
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

        //规则3的掩码字符串改变时
        private void tbxMask3_TextChanged(object sender, EventArgs e)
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

        //规则4的掩码字符串改变时
        private void tbxMask4_TextChanged(object sender, EventArgs e)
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

        //规则5的掩码字符串改变时
        private void tbxMask5_TextChanged(object sender, EventArgs e)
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

        //点击“清空白名单配置”按键
        private void btnDeleteSetting_Click(object sender, EventArgs e)
        {
            try
            {
                Reader reader = Reader;
                if (reader == null)
                {
                    MessageBox.Show(this, "程序出现意外错误", "提示");
                    return;
                }

                WriteLog(MessageType.Info, "开始清除白名单配置", null);

                // This calls the same reader method as btnDeleteCode_Click but leaves the local
                // file and the rule rows untouched; its group box is hidden in the layout.
                reader.CleanWhitelistCode();

                WriteLog(MessageType.Info, "清除白名单配置成功", null);
                MessageBox.Show(this, "清除白名单配置成功", "提示");
            }
            catch (Exception ex)
            {
                WriteLog(MessageType.Error, "清除白名单配置失败：", ex);
                MessageBox.Show(this, "清除白名单配置失败：" + ex.Message, "提示");
            }
        }

        //点击“获取白名单开关”按键
        private void btnGetSwitch_Click(object sender, EventArgs e)
        {
            try
            {
                Reader reader = Reader;
                if (reader == null)
                {
                    MessageBox.Show(this, "程序出现意外错误", "提示");
                    return;
                }

                WriteLog(MessageType.Info, "开始获取白名单功能开关状态", null);
                byte whitelistStatus = 1;
                // The starting value is overwritten by the reader's answer; only 1 and 0 are
                // accepted, and any other value throws.
                whitelistStatus = reader.GetWhitelistSwitch();
                if (whitelistStatus == 1)
                {
                    // Checking a radio button raises CheckedChanged, which enables or disables the
                    // list, rule and clear groups to match the reader's state.
                    rbnOpen.Checked = true;
                }
                else if (whitelistStatus == 0)
                {
                    rbnClose.Checked = true;
                }
                else
                {
                    throw new Exception("返回的功能开关值错误");
                }
                WriteLog(MessageType.Info, "获取白名单功能开关状态成功", null);
            }
            catch (Exception ex)
            {
                WriteLog(MessageType.Error, "获取白名单功能开关状态失败：", ex);
                MessageBox.Show(this, "获取白名单功能开关状态失败：" + ex.Message, "提示");
                // Returning here means a failed switch read also skips the list and rule reads
                // below.
                return;
            }

            if (!rbnOpen.Checked)
            {
                // Only an open switch leads on to reading the list and rules.
                return;	//若功能开关为关闭状态，则不查询规则
            }

            try
            {
                // This second stage repeats btnGetWhitelist_Click's read, including emptying the
                // file first, but shows no success box.
                Reader reader = Reader;
                if (reader == null)
                {
                    MessageBox.Show(this, "程序出现意外错误", "提示");
                    return;
                }

                ClearFile(m_fileName);   //清空之前文件内容
                WriteLog(MessageType.Info, "开始获取白名单列表", null);

                using (StreamWriter sw = new StreamWriter(m_fileName))
                {
                    try
                    {
                        reader.GetWhitelist();

                        byte dataLen = 250;
                        byte respStatus = 0;
                        do
                        {
                            dataLen = 250;
                            respStatus = 0;

                            byte[] datas = reader.GetWhitelistResp(ref respStatus, ref dataLen, 800);
                            if (respStatus == 2)
                            {
                                WriteLog(MessageType.Error, "白名单列表还未配置，为空列表", null);
                                break;
                            }
                            sw.WriteLine(Util.HexArrayToString(datas, 0, dataLen));
                        }
                        while (respStatus != 1);
                    }
                    finally { sw.Close(); }
                }
                WriteLog(MessageType.Info, "获取白名单列表完成，请在文件whitelist.code中查看", null);
            }
            catch (Exception ex)
            {
                WriteLog(MessageType.Error, "获取白名单列表失败：", ex);
                MessageBox.Show(this, "获取白名单列表失败：" + ex.Message, "提示");
                // A failed list read ends the handler, so the rule rows are not refreshed.
                return;
            }

            try
            {
                // This third stage repeats btnGetSelectRule_Click's read; errors still show a box,
                // but success and an empty rule list are only logged.
                Reader reader = Reader;
                if (reader == null)
                {
                    MessageBox.Show(this, "程序出现意外错误", "提示");
                    return;
                }

                int countRule = 0;      //计数规则的个数
                SelectRule[] selectRule = new SelectRule[5];        //选择规则结构，用于保存选择的规则
                byte respStatus = 0;        //响应状态

                WriteLog(MessageType.Info, "开始获取匹配规则", null);
                reader.GetWhitelistRule();
                do
                {
                    if (countRule >= 5)
                    {
                        throw new Exception("规则数目超出显示范围");
                    }

                    reader.GetWhitelistRuleResp(ref respStatus, ref selectRule[countRule], 800);

                    if (respStatus == 2)
                    {
                        cleanRuleDisplay();
                        WriteLog(MessageType.Info, "获取到的匹配规则列表为空", null);
                        return;
                    }
                    countRule++;
                }
                while (respStatus != 1);           //响应状态不是最后一帧时再循环

                // As in the standalone rule read, the rows are cleared before the returned rules
                // are filled into rows 1 onward.
                cleanRuleDisplay();
                for (int i = 0; i < countRule; i++)
                {
                    if (i == 0)
                    {
                        cbxMembank1.SelectedIndex = (int)selectRule[i].Membank;
                        tbxStartAddr1.Text = ((UInt16)selectRule[i].Pointer).ToString();
                        tbxMask1.Text = Util.HexArrayToString(selectRule[i].Mask, 0, selectRule[i].MaskLen);
                        cbxEnable1.Checked = true;
                    }
                    else if (i == 1)
                    {
                        cbxMembank2.SelectedIndex = (int)selectRule[i].Membank;
                        tbxStartAddr2.Text = ((UInt16)selectRule[i].Pointer).ToString();
                        tbxMask2.Text = Util.HexArrayToString(selectRule[i].Mask, 0, selectRule[i].MaskLen);
                        cbxEnable2.Checked = true;
                    }
                    else if (i == 2)
                    {
                        cbxMembank3.SelectedIndex = (int)selectRule[i].Membank;
                        tbxStartAddr3.Text = ((UInt16)selectRule[i].Pointer).ToString();
                        tbxMask3.Text = Util.HexArrayToString(selectRule[i].Mask, 0, selectRule[i].MaskLen);
                        cbxEnable3.Checked = true;
                    }
                    else if (i == 3)
                    {
                        cbxMembank4.SelectedIndex = (int)selectRule[i].Membank;
                        tbxStartAddr4.Text = ((UInt16)selectRule[i].Pointer).ToString();
                        tbxMask4.Text = Util.HexArrayToString(selectRule[i].Mask, 0, selectRule[i].MaskLen);
                        cbxEnable4.Checked = true;
                    }
                    else if (i == 4)
                    {
                        cbxMembank5.SelectedIndex = (int)selectRule[i].Membank;
                        tbxStartAddr5.Text = ((UInt16)selectRule[i].Pointer).ToString();
                        tbxMask5.Text = Util.HexArrayToString(selectRule[i].Mask, 0, selectRule[i].MaskLen);
                        cbxEnable5.Checked = true;
                    }
                }

                WriteLog(MessageType.Info, "获取匹配规则成功", null);
            }
            catch (Exception ex)
            {
                WriteLog(MessageType.Error, "获取匹配规则失败：", ex);
                MessageBox.Show(this, "获取匹配规则失败：" + ex.Message, "提示");
            }
        }

        //点击“设置白名单开关”按键
        private void btnSetSwitch_Click(object sender, EventArgs e)
        {
            try
            {
                Reader reader = Reader;
                if (reader == null)
                {
                    MessageBox.Show(this, "程序出现意外错误", "提示");
                    return;
                }

                WriteLog(MessageType.Info, "开始设置白名单功能开关状态", null);
                byte whitelistStatus = 1;
                // The else branch is reached only when neither radio button is checked.
                if (rbnOpen.Checked)
                {
                    whitelistStatus = 1;
                }
                else if (rbnClose.Checked)
                {
                    whitelistStatus = 0;
                }
                else
                {
                    throw new Exception("未选择开关状态");
                }
                // 1 is sent for open and 0 for closed, the same encoding btnGetSwitch_Click
                // decodes.
                reader.SetWhitelistSwitch(whitelistStatus);
                WriteLog(MessageType.Info, "设置白名单功能开关状态成功", null);
            }
            catch (Exception ex)
            {
                WriteLog(MessageType.Error, "设置白名单功能开关状态失败：", ex);
                MessageBox.Show(this, "设置白名单功能开关状态失败：" + ex.Message, "提示");
            }
        }

        //白名单功能开关的文本被改变时
        private void WhitelistSwitch_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler, so it runs for the button being unchecked and
            // for the one being checked. If neither is checked, the groups keep their current
            // state. Disabling a group box disables the controls inside it, while the switch group
            // itself stays usable.
            if (rbnOpen.Checked)
            {
                groupBox4.Enabled = true;
                groupBox1.Enabled = true;
                groupBox2.Enabled = true;
            }
            else if(rbnClose.Checked)
            {
                groupBox4.Enabled = false;
                groupBox1.Enabled = false;
                groupBox2.Enabled = false;
            }
        }

        /// <summary>
        /// 读取设置
        /// </summary>
        internal bool GetSettings()
        {
            // Returns false without touching the reader when there is none or it is not open.
            Reader reader = Reader;
            if (reader == null ||
                !reader.IsOpened)
            {
                return false;
            }
            // Runs the full switch query, plus the list and rule reads when the switch is on; true
            // is returned even if that query failed, since the handler shows its own errors in
            // message boxes.
            btnGetSwitch_Click(this, EventArgs.Empty);

            return true;
        }

        //点击“.txt文件”链接
        private void label8_Click(object sender, EventArgs e)
        {
            // Opens the shared list file, the same path that btnSetWhitelist_Click reads and the
            // get handlers write.
            Process.Start(m_fileName);
        }

        //点击“清空白名单规则”按键
        private void btnDeleteRule_Click(object sender, EventArgs e)
        {
            try
            {
                Reader reader = Reader;
                if (reader == null)
                {
                    MessageBox.Show(this, "程序出现意外错误", "提示");
                    return;
                }

                WriteLog(MessageType.Info, "开始清除白名单匹配规则", null);

                // The reader is cleared first; the rows are cleared only after the call returns,
                // so on failure they keep their old values.
                reader.CleanWhitelistRule();
                cleanRuleDisplay();

                WriteLog(MessageType.Info, "清除白名单匹配规则成功", null);
            }
            catch (Exception ex)
            {
                WriteLog(MessageType.Error, "清除白名单匹配规则失败：", ex);
                MessageBox.Show(this, "清除白名单匹配规则失败：" + ex.Message, "提示");
            }
        }

        //点击“清空白名单列表”按键
        private void btnDeleteCode_Click(object sender, EventArgs e)
        {
            try
            {
                Reader reader = Reader;
                if (reader == null)
                {
                    MessageBox.Show(this, "程序出现意外错误", "提示");
                    return;
                }
                WriteLog(MessageType.Info, "开始清除白名单列表", null);

                // The reader's list is cleared before the local file, so an exception from the
                // reader leaves the file as it was.
                reader.CleanWhitelistCode();
                ClearFile(m_fileName);

                WriteLog(MessageType.Info, "清除白名单列表成功", null);
            }
            catch (Exception ex)
            {
                WriteLog(MessageType.Error, "清除白名单列表失败：", ex);
                MessageBox.Show(this, "清除白名单列表失败：" + ex.Message, "提示");
            }
        }
    }
}
