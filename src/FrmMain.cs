using System;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;

using ZRM100_Net;
using ZRM100.Properties;

namespace ZRM100
{
    /// <summary>
    /// 主窗口：连接读写器，各功能页面和日志
    /// </summary>
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Lets a worker thread hand WriteLog to the UI thread through BeginInvoke.
        /// </summary>
        private delegate void WriteLogHandler(MessageType type, string msg, Exception ex);

        /// <summary>
        /// 盘点每开始一次加1，读、写、灭活页面据此刷新标签列表
        /// </summary>
        public int m_iInventoryDataVersion;

        /// <summary>
        /// Non-null from a successful Open until CloseReader or form closing. It can stay non-null
        /// after the link drops, while the Reader property returns null.
        /// </summary>
        private Reader m_reader;
        /// <summary>
        /// Recorded at open time so RestartReader reopens the same kind of link even if the radio
        /// buttons change later.
        /// </summary>
        private bool m_bOpenedAsCom;
        /// <summary>
        /// Set only in FormClosing. Worker loops can poll IsClosed to stop touching the UI.
        /// </summary>
        private bool m_bClosed;

        public FrmMain()
        {
            InitializeComponent();

            inventoryPanel.SetOwner(this);
            multiReadPanel.SetOwner(this);
            multiWritePanel.SetOwner(this);
            multiKillPanel.SetOwner(this);
            whitelistPanel.SetOwner(this);
            multiIsoRFPanel.SetOwner(this);
            multiGbRFPanel.SetOwner(this);
            multiGjbRFPanel.SetOwner(this);
            settingPanel.SetOwner(this);
            inventoryPanel.SetMultiInit();

            cmbComPort.Items.AddRange(SerialPort.GetPortNames());
            if (cmbComPort.Items.Count > 0)
            {
                cmbComPort.SelectedIndex = 0;
            }
            // Requires the baud list to hold at least one item; otherwise setting index 0 throws.
            cmbComBaud.SelectedIndex = 0;
            txbNetIPAddr.Text = Settings.Default.IPAddr;
            txbNetPort.Text = Settings.Default.Port;
        }

        /// <summary>
        /// 已打开的读写器，未打开时为null
        /// </summary>
        public Reader Reader
        {
            // Callers only need a null check: null covers both never opened and no longer open.
            get { return (m_reader != null && m_reader.IsOpened) ? m_reader : null; }
        }

        /// <summary>
        /// ProtoMask中的第一个协议
        /// </summary>
        public Protocol Protocol
        {
            get
            {
                byte protoMask = Settings.Default.ProtoMask;
                // Bit 0 is ISO, bit 1 GB, bit 2 GJB, and the lowest set bit wins. For example 0x06
                // gives GB, 0x04 gives GJB, 0x07 gives ISO, and 0x00 falls through to ISO.
                if ((protoMask & 0x01) == 0 && (protoMask & 0x02) != 0)
                {
                    return Protocol.GB;
                }
                if ((protoMask & 0x03) == 0 && (protoMask & 0x04) != 0)
                {
                    return Protocol.GJB;
                }
                return Protocol.ISO;
            }
        }

        public bool IsClosed
        {
            get { return m_bClosed; }
        }

        public ShowTagItem[] TagItems
        {
            get { return inventoryPanel.TagItems; }
        }

        /// <summary>
        /// 在日志中写一行：时间、消息和异常的消息。可在工作线程中调用。
        /// </summary>
        public void WriteLog(MessageType type, string msg, Exception ex)
        {
            // BeginInvoke does not block the worker thread. Its failure is ignored because the
            // window handle may already be gone while the form closes.
            if (InvokeRequired)
            {
                try
                {
                    BeginInvoke(new WriteLogHandler(WriteLog), type, msg, ex);
                }
                catch
                {
                }
                return;
            }

            StringBuilder sb = new StringBuilder(128);
            sb.Append(DateTime.Now.ToString("HH:mm:ss "));
            if (type == MessageType.Error)
            {
                sb.Append("[错误] ");
            }
            sb.Append(msg);
            if (ex != null)
            {
                // The exception message follows msg directly, so callers end msg with a colon.
                sb.Append(ex.Message);
            }
            sb.Append("\r\n");
            txbLog.AppendText(sb.ToString());
        }

        /// <summary>
        /// 以原来的连接重新打开读写器
        /// </summary>
        public void RestartReader()
        {
            // Uses the field rather than Reader, so a dropped link can still be reopened; it
            // throws only when nothing was ever opened.
            Reader reader = m_reader;
            if (reader == null)
            {
                throw new InvalidOperationException("读写器尚未打开，请先打开读写器");
            }

            // Closes first, then reopens with the port, baud, address and port number stored on
            // the same reader object.
            reader.Close();
            if (m_bOpenedAsCom)
            {
                reader.Open(reader.PortName, reader.Bautrate);
            }
            else
            {
                reader.Open(reader.IPAddress, reader.NetPort, 5000, false);
            }
            WriteLog(MessageType.Info, "读写器重新连接成功", null);
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                // One button toggles: while a reader is held, a click closes it.
                if (m_reader != null)
                {
                    CloseReader();
                    return;
                }

                Reader reader = new Reader();
                if (rdbCom.Checked)
                {
                    string strPort = cmbComPort.Text.Trim();
                    if (strPort.Length == 0)
                    {
                        MessageBox.Show(this, "请输入串口号", Text);
                        return;
                    }

                    reader.Open(strPort, cmbComBaud.Text);
                    WriteLog(MessageType.Info, "打开串口" + strPort + "成功，波特率" + cmbComBaud.Text, null);
                }
                else
                {
                    string strIPAddr = txbNetIPAddr.Text.Trim();
                    System.Net.IPAddress ipAddr;
                    if (strIPAddr.Length == 0)
                    {
                        MessageBox.Show(this, "请输入IP地址", Text);
                        return;
                    }
                    if (!System.Net.IPAddress.TryParse(strIPAddr, out ipAddr))
                    {
                        MessageBox.Show(this, "输入的IP地址格式错误，请输入IPv4格式的IP地址", Text);
                        return;
                    }

                    ushort nPort;
                    // ushort parsing rejects negatives and values above 65535; zero is rejected
                    // separately, leaving 1 to 65535.
                    if (!ushort.TryParse(txbNetPort.Text.Trim(), out nPort) || nPort == 0)
                    {
                        MessageBox.Show(this, "输入端口号必须是1~65535之间的整数（包括1和65535）", Text);
                        return;
                    }

                    reader.Open(strIPAddr, nPort, 5000, false);
                    WriteLog(MessageType.Info, "连接网络读写器" + strIPAddr + ":" + nPort + "成功", null);
                }

                // The field is assigned only after Open succeeds, so a failed open leaves the form
                // in its closed state.
                m_reader = reader;
                m_bOpenedAsCom = rdbCom.Checked;
                grbConnect.Enabled = false;
                btnOpen.Text = "关闭";
                // Runs after m_reader is set, because the panels read the reader through the
                // Reader property.
                InitPanels();
            }
            catch (Exception ex)
            {
                WriteLog(MessageType.Error, "打开读写器失败：", ex);
                MessageBox.Show(this, "打开读写器失败：" + ex.Message, Text);
            }
        }

        /// <summary>
        /// 打开读写器后把协议掩码交给各页面，并读取读写器的设置
        /// </summary>
        private void InitPanels()
        {
            byte protoMask = Settings.Default.ProtoMask;
            inventoryPanel.SetProtocalMask(protoMask);
            multiReadPanel.SetMultiReadPanel(protoMask);
            multiWritePanel.SetMultiWritePanel(protoMask);
            multiKillPanel.SetMultiKillPanel(protoMask);
            multiIsoRFPanel.multiISOInitSetting();
            multiGbRFPanel.multiGBInitSetting();
            multiGjbRFPanel.multiGJBInitSetting();
            whitelistPanel.GetSettings();
            settingPanel.GetSettings();
        }

        private void CloseReader()
        {
            // Requires m_reader to be non-null; the only caller checks this first.
            m_reader.Close();
            m_reader = null;
            grbConnect.Enabled = true;
            btnOpen.Text = "打开";
            WriteLog(MessageType.Info, "读写器已关闭", null);
        }

        private void rdbLink_CheckedChanged(object sender, EventArgs e)
        {
            cmbComPort.Enabled = rdbCom.Checked;
            cmbComBaud.Enabled = rdbCom.Checked;
            txbNetIPAddr.Enabled = rdbNet.Checked;
            txbNetPort.Enabled = rdbNet.Checked;
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            // 各页面先显示一次，使其Load在打开读写器之前运行，打开后读取的设置不再被Load覆盖
            foreach (TabPage page in tabMain.TabPages)
            {
                tabMain.SelectedTab = page;
            }
            tabMain.SelectedIndex = 0;
        }

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The stop flags are raised before the reader is closed so running operations can end.
            // IsClosed tells worker threads to stop logging to the form.
            m_bClosed = true;
            inventoryPanel.StopInventory = true;
            multiReadPanel.StopOperation = true;
            multiWritePanel.StopOperation = true;
            multiKillPanel.StopOperation = true;
            if (m_reader != null)
            {
                m_reader.Close();
                m_reader = null;
            }
        }
    }
}
