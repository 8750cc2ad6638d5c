/*
 * Provides a WinForms settings panel for a reader device. On Load it fills its fields from
 * application settings. Its buttons read and write the temperature limit, the duty settings, the
 * serial baud rate and the network configuration on the reader, and run base commands: read log,
 * reboot, factory reset, save and firmware update. Every reader action goes through the Reader
 * property, which comes from the owner form passed to SetOwner. Get handlers record failure in
 * m_bError, so GetSettings can chain them and stop at the first failure. Firmware update
 * reconnects the reader and streams the file as YModem frames through Reader.Update.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using ZRM100_Net;

namespace ZRM100
{
    /// <summary>
    /// Designer-built UserControl. The designer region at the end creates five group boxes, wires
    /// the button and radio events, and puts default text in the local IP, mask, gateway and port
    /// boxes.
    /// </summary>
    public class SettingPanel : UserControl
    {
        /// <summary>
        /// Owner form that supplies Reader, Protocol and logging. It stays null until SetOwner is
        /// called; until then Reader is null and WriteLog drops messages.
        /// </summary>
        private FrmMain m_owner;

        /// <summary>
        /// Failure flag shared by the Get handlers, which set it in their catch blocks. GetSettings
        /// clears it before chaining them; the Set handlers never touch it.
        /// </summary>
        private bool m_bError;

        /// <summary>
        /// Returns default(Protocol) instead of throwing when no owner has been set.
        /// </summary>
        public Protocol Protocol
        {
            get
            {
                return m_owner == null ? default(Protocol) : m_owner.Protocol;
            }
        }

        /// <summary>
        /// Null when no owner has been set. Every handler checks for null before using the reader.
        /// </summary>
        public Reader Reader
        {
            get
            {
                return m_owner == null ? null : m_owner.Reader;
            }
        }

        public SettingPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the fields from Properties.Settings only and never talks to the reader.
        /// GetSettings or the Get buttons later overwrite these values with the device's own.
        /// </summary>
        private void SettingPanel_Load(object sender, EventArgs e)
        {
            try
            {
                txbTempLimit.Text = Properties.Settings.Default.TempLimit.ToString();
                txbInterval.Text = Properties.Settings.Default.DutyCount.ToString();
                txbDelay.Text = Properties.Settings.Default.DutyTime.ToString();

                // When the network feature is off, the whole network group is hidden and its
                // settings are not loaded. The text boxes then keep their designer defaults.
                if (Properties.Settings.Default.IfSupportNet)
                {
                    groupBox2.Visible = true;

                    txbIPAddr.Text = Properties.Settings.Default.IPAddr;
                    txbIPMask.Text = Properties.Settings.Default.IPMask;
                    txbIPGateway.Text = Properties.Settings.Default.IPGateway;
                    txbPort.Text = Properties.Settings.Default.Port.ToString();

                    // Mode mapping used throughout the panel: 0 is server, 1 is static client, and
                    // any other value falls to DHCP client. Checking a radio button here also
                    // fires rdbMode_CheckedChanged, which shows or hides the server fields.
                    if (Properties.Settings.Default.ReaderMode == 0)
                    {
                        rdbServerMode.Checked = true;
                    }
                    else if (Properties.Settings.Default.ReaderMode == 1)
                    {
                        rdbClientStatic.Checked = true;
                    }
                    else
                    {
                        rdbClientDHCP.Checked = true;
                    }

                    tbxServerIP.Text = Properties.Settings.Default.ServerIP;
                    tbxServerPort.Text = Properties.Settings.Default.ServerPort.ToString();
                }
                else
                {
                    groupBox2.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // A bad or missing setting only shows a message. Fields after the failing one keep
                // their designer defaults.
                MessageBox.Show(this, ex.Message, Text);
            }
        }

        /// <summary>
        /// Reads the device settings into the panel by calling the Get click handlers in a fixed
        /// order: temperature, baud rate, duty, then network configuration when it is supported.
        /// Returns false at the first failure.
        /// </summary>
        internal bool GetSettings()
        {
            Reader reader = Reader;

            // A missing or closed reader returns false at once, without any message box.
            if (reader == null || reader.IsOpened == false)
            {
                return false;
            }

            // Must be cleared here because the handlers below only ever set it to true. Without
            // this, an earlier failure would make every later call fail.
            m_bError = false;

            // Each handler catches its own exception, shows a message box and sets m_bError.
            // Checking the flag after each call is the only way a failure stops the chain.
            btnGetTemp_Click(this, EventArgs.Empty);

            if (m_bError)
            {
                return false;
            }

            btnBautrateGet_Click(this, EventArgs.Empty);

            if (m_bError)
            {
                return false;
            }

            btnGetDuty_Click(this, EventArgs.Empty);

            if (m_bError)
            {
                return false;
            }

            // Network configuration is read only when the feature is enabled, which matches the
            // group's visibility set in Load.
            if (Properties.Settings.Default.IfSupportNet)
            {
                bttnGetNetConfig_Click(this, EventArgs.Empty);

                if (m_bError)
                {
                    return false;
                }
            }

            return !m_bError;
        }

        /// <summary>
        /// Runs the one base command whose radio button is checked. Any exception, including one
        /// from the firmware update, is caught by the outer block, logged and shown.
        /// </summary>
        private void btnSetBase_Click(object sender, EventArgs e)
        {
            try
            {
                Reader reader = Reader;

                if (reader == null)
                {
                    MessageBox.Show(this, "程序出现意外错误", "提示");
                    return;
                }

                if (rdbReadLog.Checked)
                {
                    // Starts the log read, then pulls the response in chunks until one comes back
                    // empty.
                    reader.Test.ReadLog();

                    StringBuilder strBuilder = new StringBuilder(1024);

                    for (; ; )
                    {
                        // nLength goes in as the largest chunk to accept (250) and comes back as
                        // the number of bytes actually returned. A returned length of 0 ends the
                        // loop.
                        byte nLength = 250;
                        byte[] arrBuffer = reader.Test.GetReadLogResp(ref nLength, 800);

                        if (nLength == 0)
                        {
                            break;
                        }

                        strBuilder.Append(Encoding.ASCII.GetString(arrBuffer, 0, nLength));
                    }

                    if (strBuilder.Length > 0)
                    {
                        // Converts bare line feeds into Windows line breaks before the text goes
                        // to the log.
                        strBuilder.Replace("\n", "\r\n");
                        WriteLog(MessageType.Info, strBuilder.ToString(), null);
                    }
                }
                else if (rdbReboot.Checked)
                {
                    reader.RebootDevice();
                    MessageBox.Show(this, "复位系统成功", Text);

                    // Restart errors get their own catch, so the reboot success message has
                    // already been shown even if reconnecting fails.
                    try
                    {
                        if (m_owner != null)
                        {
                            m_owner.RestartReader();
                        }
                    }
                    catch (Exception ex)
                    {
                        WriteLog(MessageType.Error, "重启读写器失败：", ex);
                        MessageBox.Show(this, "重启读写器失败：" + ex.Message, "提示");
                    }
                }
                else if (rdbResetToFactory.Checked)
                {
                    reader.RestoreSetting();
                    MessageBox.Show(this, "恢复出厂成功", Text);
                }
                else if (rdbSaveParam.Checked)
                {
                    reader.SaveSetting();
                    MessageBox.Show(this, "配置保存成功", Text);
                }
                else if (rdbUpdate.Checked)
                {
                    // Cancelling the file dialog returns quietly, without any command being sent.
                    if (ofd.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }

                    // The success box appears only if UpdateFrimware returns normally. Any thrown
                    // step skips it and goes to the outer catch.
                    UpdateFrimware(reader, ofd.FileName);
                    MessageBox.Show(this, "固件升级成功", Text);
                }
            }
            catch (Exception ex)
            {
                WriteLog(MessageType.Error, "基本设置命令执行失败：", ex);
                MessageBox.Show(this, "基本设置命令执行失败：" + ex.Message, "提示");
            }
        }

        /// <summary>
        /// Checks the limit text, saves it to settings, then sends it to the reader.
        /// </summary>
        private void btnSetTemp_Click(object sender, EventArgs e)
        {
            try
            {
                Reader reader = Reader;

                if (reader == null)
                {
                    throw new Exception("程序出现意外错误");
                }

                string strTempLimit = txbTempLimit.Text.Trim();

                if (strTempLimit.Length == 0)
                {
                    throw new Exception("请输入'温度阈值'");
                }

                int nTempLimit = Util.NumberFromString(strTempLimit);

                // Accepts only 50 to 90 inclusive. Because of this check, the byte casts below
                // cannot truncate.
                if (nTempLimit < 50 || nTempLimit > 90)
                {
                    throw new Exception("输入的'温度阈值'值必须是50~90（包括50和90）之间的整数");
                }

                // The setting is saved before the reader call, so a failed call still leaves the
                // new limit saved locally.
                Properties.Settings.Default.TempLimit = (byte)nTempLimit;
                Properties.Settings.Default.Save();

                WriteLog(MessageType.Info, "开始设置阅读器温度信息", null);
                reader.SetTemperature((byte)nTempLimit, 0);
                WriteLog(MessageType.Info, "阅读器温度信息设置成功", null);
            }
            catch (Exception ex)
            {
                WriteLog(MessageType.Error, "温度信息设置失败：", ex);
                MessageBox.Show(this, "温度信息设置失败：" + ex.Message, Text);
            }
        }

        /// <summary>
        /// Reads the current temperature and the limit from the reader. On failure it sets m_bError
        /// so GetSettings can stop.
        /// </summary>
        private void btnGetTemp_Click(object sender, EventArgs e)
        {
            byte btTempLimit = 0;

            try
            {
                Reader reader = Reader;

                if (reader == null)
                {
                    throw new Exception("程序出现意外错误");
                }

                WriteLog(MessageType.Info, "开始获取阅读器温度信息", null);
                // The limit comes back through the ref argument; the return value is the current
                // temperature.
                byte btCurTemp = reader.GetTemperature(ref btTempLimit);
                WriteLog(MessageType.Info, "阅读器温度信息获取成功", null);

                // The raw byte is reinterpreted as signed so that sub-zero readings show
                // correctly. For example, 0xF6 (246) displays as -10.
                txbCurTemp.Text = ((sbyte)btCurTemp).ToString();
                txbTempLimit.Text = btTempLimit.ToString();
            }
            catch (Exception ex)
            {
                m_bError = true;
                WriteLog(MessageType.Error, "温度信息获取失败：", ex);
                MessageBox.Show(this, "温度信息获取失败：" + ex.Message, Text);
            }
        }

        /// <summary>
        /// Validates the local IP, mask, gateway and port, saves them, then sends them to the
        /// reader. Every validation failure shows a message and returns before anything is saved.
        /// </summary>
        private void btnSetNetworkInfo_Click(object sender, EventArgs e)
        {
            try
            {
                Reader reader = Reader;

                if (reader == null)
                {
                    throw new Exception("程序出现意外错误");
                }

                // Refused while connected over the network; changes must be made over the serial
                // link.
                if (reader.IsOpenedAsNetwork)
                {
                    throw new Exception("网口连接下网络信息修改不被允许，请切换到串口连接修改");
                }

                string strIPAddr = txbIPAddr.Text.Trim();

                if (strIPAddr.Length == 0)
                {
                    MessageBox.Show(this, "请输入IP地址", Text);
                    return;
                }

                System.Net.IPAddress ipAddr;

                // IPAddress.TryParse also accepts IPv6 text. Reading Address on such a value
                // throws, and the outer catch reports that.
                if (!System.Net.IPAddress.TryParse(strIPAddr, out ipAddr))
                {
                    MessageBox.Show(this, "输入的IP地址格式错误，请输入IPv4格式的IP地址", Text);
                    return;
                }

                string strIPMask = txbIPMask.Text.Trim();

                if (strIPMask.Length == 0)
                {
                    MessageBox.Show(this, "请输入IP地址", Text);
                    return;
                }

                System.Net.IPAddress ipMask;

                if (!System.Net.IPAddress.TryParse(strIPMask, out ipMask))
                {
                    MessageBox.Show(this, "输入的IP地址格式错误，请输入IPv4格式的IP地址", Text);
                    return;
                }

                string strIPGateway = txbIPGateway.Text.Trim();

                if (strIPGateway.Length == 0)
                {
                    MessageBox.Show(this, "请输入IP地址", Text);
                    return;
                }

                System.Net.IPAddress ipGateway;

                if (!System.Net.IPAddress.TryParse(strIPGateway, out ipGateway))
                {
                    MessageBox.Show(this, "输入的默认网关格式错误，请输入IPv4格式的IP地址", Text);
                    return;
                }

                string strPort = txbPort.Text.Trim();

                if (strPort.Length == 0)
                {
                    MessageBox.Show(this, "请输入端口号", Text);
                    return;
                }

                ushort nPort;

                // ushort.TryParse rejects negative values and values above 65535. The extra zero
                // test narrows the range to 1 to 65535.
                if (!ushort.TryParse(strPort, out nPort) || nPort == 0)
                {
                    MessageBox.Show(this, "输入端口号必须是1~65535之间的整数（包括1和65535）", Text);
                    return;
                }

                // Settings are written before the reader call, so they change even if
                // SetNetworkInfo fails.
                Properties.Settings.Default.IPAddr = ipAddr.ToString();
                Properties.Settings.Default.IPMask = ipMask.ToString();
                Properties.Settings.Default.IPGateway = ipGateway.ToString();
                Properties.Settings.Default.Port = nPort.ToString();
                Properties.Settings.Default.Save();

                WriteLog(MessageType.Info, "开始设置阅读器网络参数", null);
                // IPAddress.Address gives the IPv4 address as a long in network byte order.
                // GetNetworkInfo values are turned back into text with the matching
                // IPAddress(long) constructor.
                reader.SetNetworkInfo(ipAddr.Address, ipMask.Address, ipGateway.Address, nPort);
                WriteLog(MessageType.Info, "阅读器网络参数设置成功", null);
            }
            catch (Exception ex)
            {
                WriteLog(MessageType.Error, "网络参数设置失败：", ex);
                MessageBox.Show(this, "网络参数设置失败：" + ex.Message, Text);
            }
        }

        /// <summary>
        /// Reads the local IP, mask, gateway and port from the reader into the text boxes. On
        /// failure it sets m_bError.
        /// </summary>
        private void btnGetNetworkInfo_Click(object sender, EventArgs e)
        {
            long ipAddr = 0, ipMask = 0, ipGateway = 0;
            ushort nPort = 0;

            try
            {
                Reader reader = Reader;

                if (reader == null)
                {
                    throw new Exception("程序出现意外错误");
                }

                WriteLog(MessageType.Info, "开始获取阅读器网络参数", null);
                reader.GetNetworkInfo(ref ipAddr, ref ipMask, ref ipGateway, ref nPort);
                WriteLog(MessageType.Info, "阅读器网络参数获取成功", null);

                // The constructor interprets each long in the same byte order that Address
                // produces when setting.
                txbIPAddr.Text = new System.Net.IPAddress(ipAddr).ToString();
                txbIPMask.Text = new System.Net.IPAddress(ipMask).ToString();
                txbIPGateway.Text = new System.Net.IPAddress(ipGateway).ToString();
                txbPort.Text = nPort.ToString();
            }
            catch (Exception ex)
            {
                m_bError = true;
                WriteLog(MessageType.Error, "网络参数获取失败：", ex);
                MessageBox.Show(this, "网络参数获取失败：" + ex.Message, Text);
            }
        }

        /// <summary>
        /// Reads the duty settings. The count is the return value and the delay comes back through
        /// the ref argument.
        /// </summary>
        private void btnGetDuty_Click(object sender, EventArgs e)
        {
            int nDelay = 0;

            try
            {
                Reader reader = Reader;

                if (reader == null)
                {
                    throw new Exception("程序出现意外错误");
                }

                WriteLog(MessageType.Info, "开始获取阅读器占空比设置", null);
                byte btCount = reader.GetDuty(ref nDelay);
                WriteLog(MessageType.Info, "阅读器占空比设置获取成功", null);

                txbInterval.Text = btCount.ToString();
                txbDelay.Text = nDelay.ToString();
            }
            catch (Exception ex)
            {
                m_bError = true;
                WriteLog(MessageType.Error, "占空比设置获取失败：", ex);
                MessageBox.Show(this, "占空比设置获取失败：" + ex.Message, Text);
            }
        }

        /// <summary>
        /// Validates the interval and the delay, saves both to settings, then sends them to the
        /// reader.
        /// </summary>
        private void btnSetDuty_Click(object sender, EventArgs e)
        {
            try
            {
                Reader reader = Reader;

                if (reader == null)
                {
                    throw new Exception("程序出现意外错误");
                }

                string strInterval = txbInterval.Text.Trim();

                if (strInterval.Length == 0)
                {
                    throw new Exception("请输入'间隔'");
                }

                int nInterval = Util.NumberFromString(strInterval);

                // Limits the interval to 1 to 255, so the (byte) cast in SetDuty keeps the value
                // unchanged.
                if (nInterval < 1 || nInterval > 255)
                {
                    throw new Exception("输入的'间隔'值必须是1~255（包括1和255）之间的整数");
                }

                string strDelay = txbDelay.Text.Trim();

                if (strDelay.Length == 0)
                {
                    throw new Exception("请输入'延时'");
                }

                int nDelay = Util.NumberFromString(strDelay);

                // The delay has no upper bound beyond int, only the non-negative check.
                if (nDelay < 0)
                {
                    throw new Exception("输入的'延时'值必须是大于等于0的整数");
                }

                Properties.Settings.Default.DutyCount = nInterval;
                Properties.Settings.Default.DutyTime = nDelay;
                Properties.Settings.Default.Save();

                WriteLog(MessageType.Info, "开始设置阅读器占空比设置", null);
                reader.SetDuty((byte)nInterval, nDelay);
                WriteLog(MessageType.Info, "阅读器占空比设置设置成功", null);
            }
            catch (Exception ex)
            {
                WriteLog(MessageType.Error, "占空比设置设置失败：", ex);
                MessageBox.Show(this, "占空比设置设置失败：" + ex.Message, Text);
            }
        }

        /// <summary>
        /// Sends the selected baud rate to the reader. The log text notes that it takes effect
        /// after a restart.
        /// </summary>
        private void btnBautrateSet_Click(object sender, EventArgs e)
        {
            try
            {
                Reader reader = Reader;

                if (reader == null)
                {
                    throw new Exception("程序出现意外错误");
                }

                string strBaudrate = cbxBautrateCfg.Text.Trim();

                // The combo is a DropDownList, so its text is empty only when nothing is selected.
                // Otherwise it is one of the four listed rates, which int.Parse always accepts.
                if (strBaudrate.Length == 0)
                {
                    MessageBox.Show(this, "请输入波特率", Text);
                    return;
                }

                int nBaudrate = int.Parse(strBaudrate);

                WriteLog(MessageType.Info, "开始设置串口波特率", null);
                reader.SetUartBautrate(nBaudrate);
                WriteLog(MessageType.Info, "阅读器串口波特率设置成功，重启生效", null);
            }
            catch (Exception ex)
            {
                WriteLog(MessageType.Error, "串口波特率设置失败：", ex);
                MessageBox.Show(this, "串口波特率设置失败：" + ex.Message, Text);
            }
        }

        /// <summary>
        /// Selects the combo entry that matches the reader's rate. On failure it sets m_bError.
        /// </summary>
        private void btnBautrateGet_Click(object sender, EventArgs e)
        {
            try
            {
                Reader reader = Reader;

                if (reader == null)
                {
                    throw new Exception("程序出现意外错误");
                }

                WriteLog(MessageType.Info, "开始获取串口波特率", null);
                int nBaudrate = reader.GetUartBautrate();

                // The indices follow the item order set in InitializeComponent, so reordering the
                // items means changing these cases too.
                switch(nBaudrate)
                {
                    case 115200:
                        cbxBautrateCfg.SelectedIndex = 0;
                        break;

                    case 230400:
                        cbxBautrateCfg.SelectedIndex = 1;
                        break;

                    case 380400:
                        cbxBautrateCfg.SelectedIndex = 2;
                        break;

                    case 460800:
                        cbxBautrateCfg.SelectedIndex = 3;
                        break;
                    // Any other rate, for example 9600, throws. The combo keeps its previous
                    // selection and m_bError is set.
                    default:
                        throw new Exception("获取串口波特率：" + nBaudrate.ToString());
                }

                WriteLog(MessageType.Info, "阅读器串口波特率获取成功", null);
            }
            catch (Exception ex)
            {
                m_bError = true;
                WriteLog(MessageType.Error, "串口波特率获取失败：", ex);
                MessageBox.Show(this, "串口波特率获取失败：" + ex.Message, Text);
            }
        }

        /// <summary>
        /// Must be called before any button is used; otherwise Reader is null and every action
        /// reports an error.
        /// </summary>
        internal void SetOwner(FrmMain owner)
        {
            m_owner = owner;
        }

        /// <summary>
        /// Forwards to the owner's log and does nothing when no owner is set.
        /// </summary>
        private void WriteLog(MessageType type, string msg, Exception ex)
        {
            if (m_owner != null)
            {
                m_owner.WriteLog(type, msg, ex);
            }
        }

        /// <summary>
        /// Puts the reader into update mode with command 0x02, reconnects, and sends 0x03. It then
        /// transfers the file as YModem frames, waits, reconnects again and sends 0x04. It runs on
        /// the UI thread and blocks it; any failed step throws to the caller.
        /// </summary>
        private void UpdateFrimware(Reader reader, string fileName)
        {
            using (FrmPrompt frmPrompt = new FrmPrompt())
            {
                // Show, Update and DoEvents let the prompt paint before the blocking calls below
                // begin.
                frmPrompt.Show(this);
                frmPrompt.Update();
                Application.DoEvents();

                reader.Update(0x02, 0x00, Util.EmptyArray, 5000, true);
                // A one-second pause after the first command, before the connection is closed and
                // reopened.
                System.Threading.Thread.Sleep(1000);

                if (reader.IsOpenedAsCom)
                {
                    // Port name and baud rate are read before Close, so the same serial link can
                    // be reopened.
                    string strPortName = reader.PortName;
                    string strBautrate = reader.Bautrate;
                    reader.Close();
                    reader.Open(strPortName, strBautrate);

                    // The elapsed time is computed in an unchecked context so it stays correct
                    // when TickCount wraps. For example, start int.MaxValue-100 and now
                    // int.MinValue+399 give 500 ms.
                    int nStartTickCount = Environment.TickCount;

                    do
                    {
                        // Polls with a 100 ms call, passing false, until one returns true. After 5
                        // s without success the loop simply ends and the transfer still goes
                        // ahead.
                        if (reader.Update(0x03, 0x00, Util.EmptyArray, 100, false))
                        {
                            break;
                        }
                    }
                    while (unchecked(Environment.TickCount - nStartTickCount) < 5000);
                }
                else if (reader.IsOpenedAsNetwork)
                {
                    string strIPAddress = reader.IPAddress;
                    ushort nNetPort = reader.NetPort;
                    reader.Close();

                    int nStartTickCount = Environment.TickCount;

                    // Keeps reopening the network connection until IsOpened is true. It throws
                    // TimeoutException once more than 5 s have passed.
                    for (; ; )
                    {
                        reader.Open(strIPAddress, nNetPort, 5000, false);

                        if (reader.IsOpened)
                        {
                            break;
                        }
                        else if (unchecked(Environment.TickCount - nStartTickCount) > 5000)
                        {
                            throw new TimeoutException("连接读写器超时");
                        }
                    }

                    reader.Update(0x03, 0x00, Util.EmptyArray, 5000, true);
                }
                else
                {
                    // Neither serial nor network is open, so the update stops before any file data
                    // is sent.
                    throw new InvalidOperationException("读写器尚未打开，请先打开读写器");
                }

                // The receive buffer holds one 1024-byte block. The transmit buffer holds the
                // largest frame, 1029 bytes: 3 header bytes, 1024 data bytes and 2 CRC bytes.
                byte[] arrRxBuf = new byte[1024];
                byte[] arrTxBuf = new byte[1040];
                // Data blocks are numbered from 1 because block 0 is the header frame with the
                // file name and size.
                byte index = 1;

                using (FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    // Each 0xC0 call comes before a header frame: once before the file-info frame,
                    // once before the first data frame, and once after EOT.
                    reader.Update(0xC0, 0x00, null, 15 * 1000, true);

                    PackYModemFirstFrame(arrTxBuf, Path.GetFileName(fileName), (int)file.Length);
                    reader.Update(0xc1, 0x85, arrTxBuf, 15 * 1000, true);

                    reader.Update(0xC0, 0x00, null, 15 * 1000, true);

                    // Example: a 2500-byte file goes out as two 1024-byte frames (blocks 1 and 2),
                    // leaving 452 bytes. Those become three 128-byte frames (blocks 3 to 5),
                    // leaving 68 bytes for a padded final frame (block 6).
                    int remaining = (int)(file.Length - file.Position);

                    while (remaining >= 1024)
                    {
                        file.Read(arrRxBuf, 0, 1024);
                        PackYModemStxFrame(arrTxBuf, arrRxBuf, index);
                        // index is a byte, so after 255 it wraps to 0. This matches YModem's
                        // modulo-256 block numbering.
                        index++;
                        reader.Update(0xc1, 0x405, arrTxBuf, 15 * 1000, true);

                        remaining = (int)(file.Length - file.Position);
                    }

                    while (remaining >= 128)
                    {
                        file.Read(arrRxBuf, 0, 128);
                        PackYModemSohFrame(arrTxBuf, arrRxBuf, index);
                        index++;
                        reader.Update(0xc1, 0x85, arrTxBuf, 15 * 1000, true);

                        remaining = (int)(file.Length - file.Position);
                    }

                    // The final partial block is padded with 0x1A from the remaining count up to
                    // 128 bytes. It always goes out as a 128-byte frame.
                    if (remaining > 0)
                    {
                        file.Read(arrRxBuf, 0, remaining);

                        for (int i = remaining; i < 128; i++)
                        {
                            arrRxBuf[i] = 0x1a;
                        }

                        PackYModemSohFrame(arrTxBuf, arrRxBuf, index);
                        reader.Update(0xc1, 0x85, arrTxBuf, 15 * 1000, true);
                    }

                    // EOT goes out as a single byte taken from slot 0 of the transmit buffer.
                    arrTxBuf[0] = MODEM_EOT;
                    reader.Update(0xc1, 0x01, arrTxBuf, 15 * 1000, true);

                    reader.Update(0xc0, 0x00, null, 15 * 1000, true);

                    // An all-zero block 0 ends the YModem batch.
                    PackYModemLastFrame(arrTxBuf);
                    reader.Update(0xC1, 0x85, arrTxBuf, 15 * 1000, true);
                }

                //标杆读写器延时3秒重启，需要做一个等待以免出现重启过程中连接导致出现文件损坏的问题
                System.Threading.Thread.Sleep(3000);

                // After the reader restarts, the link is reopened the same way as before the
                // transfer. The serial branch returns on the first successful 0x04 call.
                if (reader.IsOpenedAsCom)
                {
                    string strPortName = reader.PortName;
                    string strBautrate = reader.Bautrate;
                    reader.Close();
                    reader.Open(strPortName, strBautrate);

                    int nStartTickCount = Environment.TickCount;

                    do
                    {
                        if (reader.Update(0x04, 0, Util.EmptyArray, 100, false))
                        {
                            return;
                        }
                    }
                    while (unchecked(Environment.TickCount - nStartTickCount) < 5000);
                }
                else if (reader.IsOpenedAsNetwork)
                {
                    string strIPAddress = reader.IPAddress;
                    ushort nNetPort = reader.NetPort;
                    reader.Close();

                    int nStartTickCount = Environment.TickCount;

                    for (; ; )
                    {
                        reader.Open(strIPAddress, nNetPort, 5000, false);

                        if (reader.IsOpened)
                        {
                            break;
                        }
                        else if (unchecked(Environment.TickCount - nStartTickCount) > 5000)
                        {
                            throw new TimeoutException("连接读写器超时");
                        }
                    }

                    // Over the network, 0x04 is sent once with a 5 s wait, and the call throws if
                    // it fails.
                    reader.Update(0x04, 0x00, Util.EmptyArray, 5000, true);
                }
            }
        }

        /// <summary>
        /// Builds the YModem block-0 frame: SOH, 0x00 and 0xFF, then 128 data bytes holding the
        /// file name, a NUL and the size in decimal ASCII, zero-padded, followed by the CRC. The
        /// name, the NUL and the size must all fit in the 128 data bytes.
        /// </summary>
        private void PackYModemFirstFrame(byte[] arrTxBuf, string fileName, int size)
        {
            // Encoding.ASCII turns any non-ASCII character in the name into '?'.
            byte[] arrFileName = Encoding.ASCII.GetBytes(fileName);
            byte[] arrFileSize = Encoding.ASCII.GetBytes(size.ToString());

            arrTxBuf[0] = MODEM_SOH;
            arrTxBuf[1] = 0x00;
            arrTxBuf[2] = 255;

            Array.Copy(arrFileName, 0, arrTxBuf, 3, arrFileName.Length);

            arrTxBuf[3 + arrFileName.Length] = 0x00;
            Array.Copy(arrFileSize, 0, arrTxBuf, 4 + arrFileName.Length, arrFileSize.Length);

            // Example: for "fw.bin" (6 bytes) and size 2500 ("2500", 4 bytes), the name fills
            // buffer positions 3 to 8, the NUL position 9 and the size 10 to 13. The loop starts
            // at i = 11 and zeroes positions 14 to 130.
            for (int i = 1 + arrFileName.Length + arrFileSize.Length; i < 128; i++)
            {
                arrTxBuf[3 + i] = 0x00;
            }

            // The CRC covers only the 128 data bytes. It is stored high byte first at 131 and low
            // byte at 132.
            ushort crc = Util.CalcCrc16(arrTxBuf, 3, 128);
            arrTxBuf[131] = (byte)(crc >> 8);
            arrTxBuf[132] = (byte)crc;
        }

        /// <summary>
        /// Builds the closing block-0 frame: same header as the first frame, with all 128 data
        /// bytes zero.
        /// </summary>
        private void PackYModemLastFrame(byte[] arrTxBuf)
        {
            arrTxBuf[0] = MODEM_SOH;
            arrTxBuf[1] = 0x00;
            arrTxBuf[2] = 0xFF;

            for (int i = 0; i < 128; i++)
            {
                arrTxBuf[3 + i] = 0x00;
            }

            ushort crc = Util.CalcCrc16(arrTxBuf, 3, 128);
            arrTxBuf[131] = (byte)(crc >> 8);
            arrTxBuf[132] = (byte)crc;
        }

        /// <summary>
        /// Builds a 133-byte frame from 128 data bytes. The header carries the block number and its
        /// ones' complement; for example, index 3 gives 0xFC.
        /// </summary>
        private void PackYModemSohFrame(byte[] arrTxBuf, byte[] arrReadBuf, byte index)
        {
            arrTxBuf[0] = MODEM_SOH;
            arrTxBuf[1] = index;
            arrTxBuf[2] = (byte)~index;

            Array.Copy(arrReadBuf, 0, arrTxBuf, 3, 128);

            ushort crc = Util.CalcCrc16(arrTxBuf, 3, 128);
            arrTxBuf[131] = (byte)(crc >> 8);
            arrTxBuf[132] = (byte)crc;
        }
        /// <summary>
        /// Same layout as the SOH frame, but with STX and 1024 data bytes. The CRC lands at buffer
        /// positions 1027 and 1028.
        /// </summary>
        private void PackYModemStxFrame(byte[] arrTxBuf, byte[] arrReadBuf, byte index)
        {
            arrTxBuf[0] = MODEM_STX;
            arrTxBuf[1] = index;
            arrTxBuf[2] = (byte)~index;

            Array.Copy(arrReadBuf, 0, arrTxBuf, 3, 1024);

            ushort crc = Util.CalcCrc16(arrTxBuf, 3, 1024);
            arrTxBuf[1027] = (byte)(crc >> 8);
            arrTxBuf[1028] = (byte)crc;
        }

        /// <summary>
        /// Messages indexed by an update status byte through UpdateStatusToString. Index 0 is the
        /// success message.
        /// </summary>
        private static readonly string[] s_strUpdateResult = new string[]
        {
            "固件升级成功",
            "固件太大",
            "固件写入错误",
            "传输已取消",
            "传输数据丢失",
            "固件接收失败",
            "升级失败，系统已恢复",
        };

        //YModem协议相关
        private static readonly byte MODEM_SOH = 0x01;
        /// <summary>
        /// Standard YModem control bytes: SOH marks a 128-byte frame, STX a 1024-byte frame, and
        /// EOT the end of the file.
        /// </summary>
        private static readonly byte MODEM_STX = 0x02;
        private static readonly byte MODEM_EOT = 0x04;
        private static readonly byte MODEM_ACK = 0x06;
        private static readonly byte MODEM_NAK = 0x15;
        private static readonly byte MODEM_CAN = 0x18;
        private static readonly byte MODEM_C = 0x43;

        /// <summary>
        /// Looks up the status byte in s_strUpdateResult. Any value past the table, for example 7
        /// or more with the current seven entries, gets the fallback text.
        /// </summary>
        private string UpdateStatusToString(byte btStatus)
        {
            if (btStatus < s_strUpdateResult.Length)
            {
                return s_strUpdateResult[btStatus];
            }

            return "未定义错误";
        }

        /// <summary>
        /// Shows or hides the server IP and port boxes together with their labels.
        /// </summary>
        private void setServerInfoStatus(bool status)
        {
            this.lblIP.Visible = status;
            this.lblPort.Visible = status;
            this.tbxServerIP.Visible = status;
            this.tbxServerPort.Visible = status;
        }

        /// <summary>
        /// Shared by all three mode radio buttons. It decides from which button raised the event,
        /// not from its Checked value: the server button hides the server fields and either client
        /// button shows them.
        /// </summary>
        private void rdbMode_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                RadioButton rdbSender = sender as RadioButton;
                if (rdbSender == null)
                {
                    return;
                }

                if (rdbSender == this.rdbServerMode)
                {
                    setServerInfoStatus(false);
                }
                else
                {
                    setServerInfoStatus(true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text);
            }
        }
        /// <summary>
        /// Reads the reader mode, then the local network values, then the server address when a
        /// client mode is selected. Each stage has its own try block, and a failure in the first
        /// two returns before the later stages run.
        /// </summary>
        private void bttnGetNetConfig_Click(object sender, EventArgs e)
        {
            byte mode = 0;
            try
            {
                Reader reader = this.Reader;

                if (reader == null)
                {
                    throw new Exception("程序出现意外错误");
                }

                WriteLog(MessageType.Info, "开始获取阅读器网络模式", null);
                mode = reader.GetReaderMode();

                // Uses the same 0/1/other mapping as Load. Checking a radio button also updates
                // the server field visibility through rdbMode_CheckedChanged.
                if (mode == 0)
                {
                    this.rdbServerMode.Checked = true;
                }
                else if (mode == 1)
                {
                    this.rdbClientStatic.Checked = true;
                }
                else
                {
                    this.rdbClientDHCP.Checked = true;
                }

                WriteLog(MessageType.Info, "阅读器网络模式获取成功", null);
            }
            catch (Exception ex)
            {
                m_bError = true;
                WriteLog(MessageType.Error, "阅读器网络模式获取失败：", ex);
                MessageBox.Show(this, "阅读器网络模式获取失败：" + ex.Message, Text);
                return;
            }

            long ipAddr = 0, ipMask = 0, ipGateway = 0;
            ushort nPort = 0;

            try
            {
                Reader reader = Reader;

                if (reader == null)
                {
                    throw new Exception("程序出现意外错误");
                }

                WriteLog(MessageType.Info, "开始获取阅读器本地网络参数", null);
                reader.GetNetworkInfo(ref ipAddr, ref ipMask, ref ipGateway, ref nPort);
                WriteLog(MessageType.Info, "阅读器本地网络参数获取成功", null);

                txbIPAddr.Text = new System.Net.IPAddress(ipAddr).ToString();
                txbIPMask.Text = new System.Net.IPAddress(ipMask).ToString();
                txbIPGateway.Text = new System.Net.IPAddress(ipGateway).ToString();
                txbPort.Text = nPort.ToString();
            }
            catch (Exception ex)
            {
                m_bError = true;
                WriteLog(MessageType.Error, "阅读器本地网络参数获取失败：", ex);
                MessageBox.Show(this, "阅读器本地网络参数获取失败：" + ex.Message, Text);
                return;
            }

            // The radio state set in the first stage decides whether the server stage runs.
            if (!rdbServerMode.Checked)
            {
                try
                {
                    Reader reader = Reader;
                    if (reader == null)
                    {
                        throw new Exception("程序出现意外错误");
                    }

                    long serverIP = 0;
                    ushort serverNetPort = 0;

                    WriteLog(MessageType.Info, "开始获取服务器网络参数", null);
                    reader.GetServerNetInfo(ref serverIP, ref serverNetPort);
                    WriteLog(MessageType.Info, "服务器网络参数获取成功", null);

                    // The server address is converted from its long value with the same
                    // IPAddress(long) constructor as the local values.
                    this.tbxServerIP.Text = new System.Net.IPAddress(serverIP).ToString();
                    this.tbxServerPort.Text = serverNetPort.ToString();
                }
                catch (Exception ex)
                {
                    m_bError = true;
                    WriteLog(MessageType.Error, "服务器网络参数获取失败：", ex);
                    MessageBox.Show(this, "服务器网络参数获取失败：" + ex.Message, Text);
                }
            }

        }

        /// <summary>
        /// Sends the mode, then the local network values, then the server address for client modes.
        /// Each stage commits to the reader before the next one validates, so an invalid later
        /// field leaves the earlier stages already applied.
        /// </summary>
        private void bttnSetNetConfig_Click(object sender, EventArgs e)
        {

            try
            {
                Reader reader = Reader;

                if (reader == null)
                {
                    throw new Exception("程序出现意外错误");
                }

                // Mode changes are refused over a network connection, just as network values are.
                if (reader.IsOpenedAsNetwork)
                {
                    throw new Exception("网口连接下网络模式修改不被允许，请切换到串口连接");
                }

                byte mode = 0;

                // The mode codes match the mapping in Load and bttnGetNetConfig: 0 server, 1
                // static client, 2 DHCP client.
                if (this.rdbServerMode.Checked)
                {
                    mode = 0;
                }
                else if (this.rdbClientStatic.Checked)
                {
                    mode = 1;
                }
                else if (this.rdbClientDHCP.Checked)
                {
                    mode = 2;
                }
                else
                {
                    throw new Exception("未选择读写器网络模式，请检查！");
                }

                // The mode is saved before SetReaderMode, so a failed call still changes the
                // stored mode.
                Properties.Settings.Default.ReaderMode = mode;
                Properties.Settings.Default.Save();

                WriteLog(MessageType.Info, "开始设置阅读器网络模式", null);
                reader.SetReaderMode(mode);
                WriteLog(MessageType.Info, "阅读器网络模式设置成功", null);
            }
            catch (Exception ex)
            {
                WriteLog(MessageType.Error, "阅读器网络模式设置失败：", ex);
                MessageBox.Show(this, "阅读器网络模式设置失败：" + ex.Message, Text);
                return;
            }


            try
            {
                Reader reader = Reader;

                if (reader == null)
                {
                    throw new Exception("程序出现意外错误");
                }

                if (reader.IsOpenedAsNetwork)
                {
                    throw new Exception("网口连接下网络信息修改不被允许，请切换到串口连接修改");
                }

                //ip
                string ipAddr = txbIPAddr.Text.Trim();

                if (ipAddr.Length == 0)
                {
                    MessageBox.Show(this, "请输入读写器IP地址", Text);
                    // This early return, like the others below, happens after the mode has already
                    // been sent in the first stage.
                    return;
                }

                System.Net.IPAddress ipAddress;

                if (!System.Net.IPAddress.TryParse(ipAddr, out ipAddress))
                {
                    MessageBox.Show(this, "输入的读写器IP地址格式错误，请输入IPv4格式的IP地址", Text);
                    return;
                }

                //mask
                string ipMask = txbIPMask.Text.Trim();

                if (ipMask.Length == 0)
                {
                    MessageBox.Show(this, "请输入读写器IP掩码", Text);
                    return;
                }

                System.Net.IPAddress ipSubnetMask;

                if (!System.Net.IPAddress.TryParse(ipMask, out ipSubnetMask))
                {
                    MessageBox.Show(this, "输入的读写器IP掩码格式错误，请输入IPv4格式的IP掩码", Text);
                    return;
                }

                //gateway
                string ipGateway = txbIPGateway.Text.Trim();

                if (ipGateway.Length == 0)
                {
                    MessageBox.Show(this, "请输入默认网关地址", Text);
                    return;
                }

                System.Net.IPAddress ipDefGateway;

                if (!System.Net.IPAddress.TryParse(ipGateway, out ipDefGateway))
                {
                    MessageBox.Show(this, "输入的默认网关格式错误，请输入IPv4格式的网关地址", Text);
                    return;
                }

                //port
                string strPort = txbPort.Text.Trim();

                if (strPort.Length == 0)
                {
                    MessageBox.Show(this, "请输入端口号", Text);
                    return;
                }

                ushort nPort;

                // The same 1 to 65535 port rule as btnSetNetworkInfo_Click.
                if (!ushort.TryParse(strPort, out nPort) || nPort == 0)
                {
                    MessageBox.Show(this, "输入端口号必须是1~65535之间的整数（包括1和65535）", Text);
                    return;
                }

                Properties.Settings.Default.IPAddr = ipAddress.ToString();
                Properties.Settings.Default.IPMask = ipSubnetMask.ToString();
                Properties.Settings.Default.IPGateway = ipDefGateway.ToString();
                Properties.Settings.Default.Port = nPort.ToString();
                Properties.Settings.Default.Save();

                WriteLog(MessageType.Info, "开始设置阅读器网络参数", null);
                reader.SetNetworkInfo(ipAddress.Address, ipSubnetMask.Address, ipDefGateway.Address, nPort);
                WriteLog(MessageType.Info, "阅读器网络参数设置成功", null);
            }
            catch (Exception ex)
            {
                WriteLog(MessageType.Error, "阅读器网络参数设置失败：", ex);
                MessageBox.Show(this, "阅读器网络参数设置失败：" + ex.Message, Text);
                return;
            }

            // The server stage runs only for the client modes, where the server fields are
            // visible.
            if (!rdbServerMode.Checked)
            {
                try
                {
                    Reader reader = Reader;

                    if (reader == null)
                    {
                        throw new Exception("程序出现意外错误");
                    }

                    if (reader.IsOpenedAsNetwork)
                    {
                        throw new Exception("网口连接下服务器信息修改不被允许，请切换到串口连接修改");
                    }

                    //ip
                    string servIP = this.tbxServerIP.Text.Trim();

                    if (servIP.Length == 0)
                    {
                        MessageBox.Show(this, "请输入服务器IP地址", Text);
                        return;
                    }

                    System.Net.IPAddress ipServIP;

                    if (!System.Net.IPAddress.TryParse(servIP, out ipServIP))
                    {
                        MessageBox.Show(this, "输入的服务器IP地址格式错误，请输入IPv4格式的IP地址", Text);
                        return;
                    }

                    //port
                    string strServPort = this.tbxServerPort.Text.Trim();

                    if (strServPort.Length == 0)
                    {
                        MessageBox.Show(this, "请输入服务器端口号", Text);
                        return;
                    }

                    ushort nServPort;

                    if (!ushort.TryParse(strServPort, out nServPort) || nServPort == 0)
                    {
                        MessageBox.Show(this, "输入服务器端口号必须是1~65535之间的整数（包括1和65535）", Text);
                        return;
                    }

                    // The server values are saved before being sent, the same order as the other
                    // stages.
                    Properties.Settings.Default.ServerIP = ipServIP.ToString();
                    Properties.Settings.Default.ServerPort = nServPort.ToString();
                    Properties.Settings.Default.Save();

                    long serverIP = 0;

                    WriteLog(MessageType.Info, "开始设置服务器网络参数", null);
                    reader.SetServerNetInfo(ipServIP.Address, nServPort, serverIP);
                    WriteLog(MessageType.Info, "服务器网络参数设置成功", null);
                }
                catch (Exception ex)
                {
                    WriteLog(MessageType.Error, "服务器网络参数设置失败：", ex);
                    MessageBox.Show(this, "服务器网络参数设置失败：" + ex.Message, Text);
                }
            }
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Container for designer components; Dispose releases it together with the control.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only when called from Dispose(), then lets the base
            // class release the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSetBase = new System.Windows.Forms.Button();
            this.rdbUpdate = new System.Windows.Forms.RadioButton();
            this.rdbSaveParam = new System.Windows.Forms.RadioButton();
            this.rdbResetToFactory = new System.Windows.Forms.RadioButton();
            this.rdbReboot = new System.Windows.Forms.RadioButton();
            this.rdbReadLog = new System.Windows.Forms.RadioButton();
            this.ofd = new System.Windows.Forms.OpenFileDialog();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnGetTemp = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnSetTemp = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txbCurTemp = new System.Windows.Forms.TextBox();
            this.txbTempLimit = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdbClientDHCP = new System.Windows.Forms.RadioButton();
            this.rdbClientStatic = new System.Windows.Forms.RadioButton();
            this.rdbServerMode = new System.Windows.Forms.RadioButton();
            this.bttnGetNetConfig = new System.Windows.Forms.Button();
            this.bttnSetNetConfig = new System.Windows.Forms.Button();
            this.tbxServerPort = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.tbxServerIP = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lblIP = new System.Windows.Forms.Label();
            this.txbPort = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txbIPGateway = new System.Windows.Forms.TextBox();
            this.txbIPMask = new System.Windows.Forms.TextBox();
            this.txbIPAddr = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txbDelay = new System.Windows.Forms.TextBox();
            this.txbInterval = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.btnGetDuty = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.btnSetDuty = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbxBautrateCfg = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnBautrateGet = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.btnBautrateSet = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnSetBase);
            this.groupBox1.Controls.Add(this.rdbUpdate);
            this.groupBox1.Controls.Add(this.rdbSaveParam);
            this.groupBox1.Controls.Add(this.rdbResetToFactory);
            this.groupBox1.Controls.Add(this.rdbReboot);
            this.groupBox1.Controls.Add(this.rdbReadLog);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(673, 48);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "基本设置";
            // 
            // btnSetBase
            // 
            this.btnSetBase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetBase.Location = new System.Drawing.Point(589, 17);
            this.btnSetBase.Name = "btnSetBase";
            this.btnSetBase.Size = new System.Drawing.Size(75, 23);
            this.btnSetBase.TabIndex = 5;
            this.btnSetBase.Text = "设置";
            this.btnSetBase.UseVisualStyleBackColor = true;
            this.btnSetBase.Click += new System.EventHandler(this.btnSetBase_Click);
            // 
            // rdbUpdate
            // 
            this.rdbUpdate.AutoSize = true;
            this.rdbUpdate.Location = new System.Drawing.Point(429, 20);
            this.rdbUpdate.Name = "rdbUpdate";
            this.rdbUpdate.Size = new System.Drawing.Size(71, 16);
            this.rdbUpdate.TabIndex = 4;
            this.rdbUpdate.Text = "固件升级";
            this.rdbUpdate.UseVisualStyleBackColor = true;
            // 
            // rdbSaveParam
            // 
            this.rdbSaveParam.AutoSize = true;
            this.rdbSaveParam.Location = new System.Drawing.Point(334, 20);
            this.rdbSaveParam.Name = "rdbSaveParam";
            this.rdbSaveParam.Size = new System.Drawing.Size(71, 16);
            this.rdbSaveParam.TabIndex = 3;
            this.rdbSaveParam.Text = "保存配置";
            this.rdbSaveParam.UseVisualStyleBackColor = true;
            // 
            // rdbResetToFactory
            // 
            this.rdbResetToFactory.AutoSize = true;
            this.rdbResetToFactory.Location = new System.Drawing.Point(221, 20);
            this.rdbResetToFactory.Name = "rdbResetToFactory";
            this.rdbResetToFactory.Size = new System.Drawing.Size(71, 16);
            this.rdbResetToFactory.TabIndex = 2;
            this.rdbResetToFactory.Text = "恢复出厂";
            this.rdbResetToFactory.UseVisualStyleBackColor = true;
            // 
            // rdbReboot
            // 
            this.rdbReboot.AutoSize = true;
            this.rdbReboot.Location = new System.Drawing.Point(116, 20);
            this.rdbReboot.Name = "rdbReboot";
            this.rdbReboot.Size = new System.Drawing.Size(71, 16);
            this.rdbReboot.TabIndex = 1;
            this.rdbReboot.Text = "重启系统";
            this.rdbReboot.UseVisualStyleBackColor = true;
            // 
            // rdbReadLog
            // 
            this.rdbReadLog.AutoSize = true;
            this.rdbReadLog.Checked = true;
            this.rdbReadLog.Location = new System.Drawing.Point(14, 20);
            this.rdbReadLog.Name = "rdbReadLog";
            this.rdbReadLog.Size = new System.Drawing.Size(71, 16);
            this.rdbReadLog.TabIndex = 0;
            this.rdbReadLog.TabStop = true;
            this.rdbReadLog.Text = "获取日志";
            this.rdbReadLog.UseVisualStyleBackColor = true;
            // 
            // ofd
            // 
            this.ofd.Filter = "*.bin|*.bin|*.*|*.*";
            // 
            // groupBox7
            // 
            this.groupBox7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox7.Controls.Add(this.label3);
            this.groupBox7.Controls.Add(this.btnGetTemp);
            this.groupBox7.Controls.Add(this.label2);
            this.groupBox7.Controls.Add(this.label5);
            this.groupBox7.Controls.Add(this.btnSetTemp);
            this.groupBox7.Controls.Add(this.label4);
            this.groupBox7.Controls.Add(this.txbCurTemp);
            this.groupBox7.Controls.Add(this.txbTempLimit);
            this.groupBox7.Controls.Add(this.label7);
            this.groupBox7.Location = new System.Drawing.Point(3, 61);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(673, 82);
            this.groupBox7.TabIndex = 1;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "工作温度监控";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 54);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "当前温度：";
            // 
            // btnGetTemp
            // 
            this.btnGetTemp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGetTemp.Location = new System.Drawing.Point(589, 49);
            this.btnGetTemp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGetTemp.Name = "btnGetTemp";
            this.btnGetTemp.Size = new System.Drawing.Size(75, 23);
            this.btnGetTemp.TabIndex = 8;
            this.btnGetTemp.Text = "获取(&G)";
            this.btnGetTemp.UseVisualStyleBackColor = true;
            this.btnGetTemp.Click += new System.EventHandler(this.btnGetTemp_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "温度阈值：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(161, 54);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "℃";
            // 
            // btnSetTemp
            // 
            this.btnSetTemp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetTemp.Location = new System.Drawing.Point(589, 18);
            this.btnSetTemp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSetTemp.Name = "btnSetTemp";
            this.btnSetTemp.Size = new System.Drawing.Size(75, 23);
            this.btnSetTemp.TabIndex = 7;
            this.btnSetTemp.Text = "设置(&H)";
            this.btnSetTemp.UseVisualStyleBackColor = true;
            this.btnSetTemp.Click += new System.EventHandler(this.btnSetTemp_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(161, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "℃";
            // 
            // txbCurTemp
            // 
            this.txbCurTemp.BackColor = System.Drawing.SystemColors.Window;
            this.txbCurTemp.Location = new System.Drawing.Point(85, 51);
            this.txbCurTemp.Name = "txbCurTemp";
            this.txbCurTemp.ReadOnly = true;
            this.txbCurTemp.Size = new System.Drawing.Size(70, 21);
            this.txbCurTemp.TabIndex = 5;
            // 
            // txbTempLimit
            // 
            this.txbTempLimit.Location = new System.Drawing.Point(85, 20);
            this.txbTempLimit.Name = "txbTempLimit";
            this.txbTempLimit.Size = new System.Drawing.Size(70, 21);
            this.txbTempLimit.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(195, 23);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(281, 12);
            this.label7.TabIndex = 3;
            this.label7.Text = "工作温度到达设定值后，自动休眠冷却后继续工作。";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.rdbClientDHCP);
            this.groupBox2.Controls.Add(this.rdbClientStatic);
            this.groupBox2.Controls.Add(this.rdbServerMode);
            this.groupBox2.Controls.Add(this.bttnGetNetConfig);
            this.groupBox2.Controls.Add(this.bttnSetNetConfig);
            this.groupBox2.Controls.Add(this.tbxServerPort);
            this.groupBox2.Controls.Add(this.lblPort);
            this.groupBox2.Controls.Add(this.tbxServerIP);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.lblIP);
            this.groupBox2.Controls.Add(this.txbPort);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.txbIPGateway);
            this.groupBox2.Controls.Add(this.txbIPMask);
            this.groupBox2.Controls.Add(this.txbIPAddr);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Location = new System.Drawing.Point(3, 277);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(673, 177);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "网络参数";
            // 
            // rdbClientDHCP
            // 
            this.rdbClientDHCP.AutoSize = true;
            this.rdbClientDHCP.Location = new System.Drawing.Point(334, 24);
            this.rdbClientDHCP.Name = "rdbClientDHCP";
            this.rdbClientDHCP.Size = new System.Drawing.Size(107, 16);
            this.rdbClientDHCP.TabIndex = 23;
            this.rdbClientDHCP.TabStop = true;
            this.rdbClientDHCP.Text = "客户端DHCP模式";
            this.rdbClientDHCP.UseVisualStyleBackColor = true;
            this.rdbClientDHCP.CheckedChanged += new System.EventHandler(this.rdbMode_CheckedChanged);
            // 
            // rdbClientStatic
            // 
            this.rdbClientStatic.AutoSize = true;
            this.rdbClientStatic.Location = new System.Drawing.Point(202, 24);
            this.rdbClientStatic.Name = "rdbClientStatic";
            this.rdbClientStatic.Size = new System.Drawing.Size(107, 16);
            this.rdbClientStatic.TabIndex = 22;
            this.rdbClientStatic.TabStop = true;
            this.rdbClientStatic.Text = "客户端静态模式";
            this.rdbClientStatic.UseVisualStyleBackColor = true;
            this.rdbClientStatic.CheckedChanged += new System.EventHandler(this.rdbMode_CheckedChanged);
            // 
            // rdbServerMode
            // 
            this.rdbServerMode.AutoSize = true;
            this.rdbServerMode.Location = new System.Drawing.Point(94, 24);
            this.rdbServerMode.Name = "rdbServerMode";
            this.rdbServerMode.Size = new System.Drawing.Size(83, 16);
            this.rdbServerMode.TabIndex = 21;
            this.rdbServerMode.TabStop = true;
            this.rdbServerMode.Text = "服务器模式";
            this.rdbServerMode.UseVisualStyleBackColor = true;
            this.rdbServerMode.CheckedChanged += new System.EventHandler(this.rdbMode_CheckedChanged);
            // 
            // bttnGetNetConfig
            // 
            this.bttnGetNetConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bttnGetNetConfig.Location = new System.Drawing.Point(589, 57);
            this.bttnGetNetConfig.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bttnGetNetConfig.Name = "bttnGetNetConfig";
            this.bttnGetNetConfig.Size = new System.Drawing.Size(75, 23);
            this.bttnGetNetConfig.TabIndex = 19;
            this.bttnGetNetConfig.Text = "获取(&I)";
            this.bttnGetNetConfig.UseVisualStyleBackColor = true;
            this.bttnGetNetConfig.Click += new System.EventHandler(this.bttnGetNetConfig_Click);
            // 
            // bttnSetNetConfig
            // 
            this.bttnSetNetConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bttnSetNetConfig.Location = new System.Drawing.Point(589, 21);
            this.bttnSetNetConfig.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bttnSetNetConfig.Name = "bttnSetNetConfig";
            this.bttnSetNetConfig.Size = new System.Drawing.Size(75, 23);
            this.bttnSetNetConfig.TabIndex = 20;
            this.bttnSetNetConfig.Text = "设置(&J)";
            this.bttnSetNetConfig.UseVisualStyleBackColor = true;
            this.bttnSetNetConfig.Click += new System.EventHandler(this.bttnSetNetConfig_Click);
            // 
            // tbxServerPort
            // 
            this.tbxServerPort.Location = new System.Drawing.Point(323, 146);
            this.tbxServerPort.Name = "tbxServerPort";
            this.tbxServerPort.Size = new System.Drawing.Size(110, 21);
            this.tbxServerPort.TabIndex = 16;
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(228, 150);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(89, 12);
            this.lblPort.TabIndex = 15;
            this.lblPort.Text = "服务器端口号：";
            // 
            // tbxServerIP
            // 
            this.tbxServerIP.Location = new System.Drawing.Point(92, 146);
            this.tbxServerIP.Name = "tbxServerIP";
            this.tbxServerIP.Size = new System.Drawing.Size(110, 21);
            this.tbxServerIP.TabIndex = 14;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(16, 59);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(89, 12);
            this.label19.TabIndex = 13;
            this.label19.Text = "本地网络信息：";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(16, 26);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(77, 12);
            this.label18.TabIndex = 11;
            this.label18.Text = "读写器模式：";
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = true;
            this.lblIP.Location = new System.Drawing.Point(18, 150);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(65, 12);
            this.lblIP.TabIndex = 10;
            this.lblIP.Text = "服务器IP：";
            // 
            // txbPort
            // 
            this.txbPort.Location = new System.Drawing.Point(92, 109);
            this.txbPort.Name = "txbPort";
            this.txbPort.Size = new System.Drawing.Size(110, 21);
            this.txbPort.TabIndex = 5;
            this.txbPort.Text = "2615";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(33, 112);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 4;
            this.label9.Text = "端口号：";
            // 
            // txbIPGateway
            // 
            this.txbIPGateway.Location = new System.Drawing.Point(323, 109);
            this.txbIPGateway.Name = "txbIPGateway";
            this.txbIPGateway.Size = new System.Drawing.Size(110, 21);
            this.txbIPGateway.TabIndex = 7;
            this.txbIPGateway.Text = "192.168.200.1";
            // 
            // txbIPMask
            // 
            this.txbIPMask.Location = new System.Drawing.Point(323, 82);
            this.txbIPMask.Name = "txbIPMask";
            this.txbIPMask.Size = new System.Drawing.Size(110, 21);
            this.txbIPMask.TabIndex = 3;
            this.txbIPMask.Text = "255.255.255.0";
            // 
            // txbIPAddr
            // 
            this.txbIPAddr.Location = new System.Drawing.Point(92, 82);
            this.txbIPAddr.Name = "txbIPAddr";
            this.txbIPAddr.Size = new System.Drawing.Size(110, 21);
            this.txbIPAddr.TabIndex = 1;
            this.txbIPAddr.Text = "192.168.200.201";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(252, 112);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 12);
            this.label12.TabIndex = 6;
            this.label12.Text = "默认网关：";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(252, 85);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 12);
            this.label11.TabIndex = 2;
            this.label11.Text = "子网掩码：";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(33, 85);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 0;
            this.label10.Text = "IP地址：";
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.txbDelay);
            this.groupBox4.Controls.Add(this.txbInterval);
            this.groupBox4.Controls.Add(this.label16);
            this.groupBox4.Controls.Add(this.btnGetDuty);
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.btnSetDuty);
            this.groupBox4.Location = new System.Drawing.Point(3, 153);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(673, 53);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "占空比设置";
            // 
            // txbDelay
            // 
            this.txbDelay.Location = new System.Drawing.Point(242, 20);
            this.txbDelay.Name = "txbDelay";
            this.txbDelay.Size = new System.Drawing.Size(70, 21);
            this.txbDelay.TabIndex = 1;
            // 
            // txbInterval
            // 
            this.txbInterval.Location = new System.Drawing.Point(85, 20);
            this.txbInterval.Name = "txbInterval";
            this.txbInterval.Size = new System.Drawing.Size(70, 21);
            this.txbInterval.TabIndex = 1;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(318, 23);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(29, 12);
            this.label16.TabIndex = 2;
            this.label16.Text = "毫秒";
            // 
            // btnGetDuty
            // 
            this.btnGetDuty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGetDuty.Location = new System.Drawing.Point(508, 18);
            this.btnGetDuty.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGetDuty.Name = "btnGetDuty";
            this.btnGetDuty.Size = new System.Drawing.Size(75, 23);
            this.btnGetDuty.TabIndex = 4;
            this.btnGetDuty.Text = "获取(&I)";
            this.btnGetDuty.UseVisualStyleBackColor = true;
            this.btnGetDuty.Click += new System.EventHandler(this.btnGetDuty_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(195, 23);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(41, 12);
            this.label15.TabIndex = 0;
            this.label15.Text = "延时：";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(161, 23);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(17, 12);
            this.label13.TabIndex = 2;
            this.label13.Text = "次";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(38, 23);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(41, 12);
            this.label14.TabIndex = 0;
            this.label14.Text = "间隔：";
            // 
            // btnSetDuty
            // 
            this.btnSetDuty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetDuty.Location = new System.Drawing.Point(589, 18);
            this.btnSetDuty.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSetDuty.Name = "btnSetDuty";
            this.btnSetDuty.Size = new System.Drawing.Size(75, 23);
            this.btnSetDuty.TabIndex = 5;
            this.btnSetDuty.Text = "设置(&J)";
            this.btnSetDuty.UseVisualStyleBackColor = true;
            this.btnSetDuty.Click += new System.EventHandler(this.btnSetDuty_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.cbxBautrateCfg);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.btnBautrateGet);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.btnBautrateSet);
            this.groupBox3.Location = new System.Drawing.Point(3, 214);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(673, 53);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "串口波特率";
            // 
            // cbxBautrateCfg
            // 
            this.cbxBautrateCfg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxBautrateCfg.FormattingEnabled = true;
            this.cbxBautrateCfg.Items.AddRange(new object[] {
            "115200",
            "230400",
            "380400",
            "460800"});
            this.cbxBautrateCfg.Location = new System.Drawing.Point(85, 19);
            this.cbxBautrateCfg.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbxBautrateCfg.Name = "cbxBautrateCfg";
            this.cbxBautrateCfg.Size = new System.Drawing.Size(70, 20);
            this.cbxBautrateCfg.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(160, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "bit/s";
            // 
            // btnBautrateGet
            // 
            this.btnBautrateGet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBautrateGet.Location = new System.Drawing.Point(508, 18);
            this.btnBautrateGet.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnBautrateGet.Name = "btnBautrateGet";
            this.btnBautrateGet.Size = new System.Drawing.Size(75, 23);
            this.btnBautrateGet.TabIndex = 4;
            this.btnBautrateGet.Text = "获取(&I)";
            this.btnBautrateGet.UseVisualStyleBackColor = true;
            this.btnBautrateGet.Click += new System.EventHandler(this.btnBautrateGet_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(26, 23);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 12);
            this.label17.TabIndex = 0;
            this.label17.Text = "波特率：";
            // 
            // btnBautrateSet
            // 
            this.btnBautrateSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBautrateSet.Location = new System.Drawing.Point(589, 18);
            this.btnBautrateSet.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnBautrateSet.Name = "btnBautrateSet";
            this.btnBautrateSet.Size = new System.Drawing.Size(75, 23);
            this.btnBautrateSet.TabIndex = 5;
            this.btnBautrateSet.Text = "设置(&J)";
            this.btnBautrateSet.UseVisualStyleBackColor = true;
            this.btnBautrateSet.Click += new System.EventHandler(this.btnBautrateSet_Click);
            // 
            // SettingPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox1);
            this.Name = "SettingPanel";
            this.Size = new System.Drawing.Size(679, 460);
            this.Load += new System.EventHandler(this.SettingPanel_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnSetBase;
        private System.Windows.Forms.RadioButton rdbReadLog;
        private System.Windows.Forms.RadioButton rdbReboot;
        private System.Windows.Forms.RadioButton rdbUpdate;
        private System.Windows.Forms.RadioButton rdbSaveParam;
        private System.Windows.Forms.RadioButton rdbResetToFactory;
        /// <summary>
        /// Dialog used by the firmware update; its filter offers .bin files first, then all files.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog ofd;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txbCurTemp;
        private System.Windows.Forms.TextBox txbTempLimit;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnGetTemp;
        private System.Windows.Forms.Button btnSetTemp;
        /// <summary>
        /// Holds all the network controls. Load hides it when IfSupportNet is off.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txbPort;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txbIPMask;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txbIPAddr;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txbIPGateway;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox txbDelay;
        private System.Windows.Forms.TextBox txbInterval;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button btnGetDuty;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btnSetDuty;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox tbxServerIP;
        private System.Windows.Forms.Button bttnGetNetConfig;
        private System.Windows.Forms.Button bttnSetNetConfig;
        private System.Windows.Forms.TextBox tbxServerPort;
        private System.Windows.Forms.Label lblPort;
        /// <summary>
        /// The three mode buttons share rdbMode_CheckedChanged, which controls whether the server
        /// fields are shown.
        /// </summary>
        private System.Windows.Forms.RadioButton rdbClientStatic;
        private System.Windows.Forms.RadioButton rdbServerMode;
        private System.Windows.Forms.RadioButton rdbClientDHCP;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnBautrateGet;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button btnBautrateSet;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Its four items must stay in the order that btnBautrateGet_Click maps to indices 0 to 3.
        /// </summary>
        private System.Windows.Forms.ComboBox cbxBautrateCfg;

        #endregion
    }
}
