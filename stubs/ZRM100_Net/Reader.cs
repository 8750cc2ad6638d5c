// Stand-in for the reader library ZRM100_Net and the reader device (see README): not the maker's code.
using System;

namespace ZRM100_Net
{
    /// <summary>
    /// 读写器。Open不打开真实的串口或网口，而是连接进程内的模拟读写器。
    /// </summary>
    public class Reader
    {
        private const int MAX_WHITELIST_RULES = 5;

        private bool m_opened;
        private bool m_asCom;
        private string m_portName;
        private string m_bautrate;
        private string m_ipAddress;
        private ushort m_netPort;
        private readonly ISO m_iso;
        private readonly GB m_gb;
        private readonly GJB m_gjb;
        private readonly MultiProto m_multiProto;
        private readonly Test m_test;

        public Reader()
        {
            m_iso = new ISO(this);
            m_gb = new GB(this, Protocol.GB);
            m_gjb = new GJB(this);
            m_multiProto = new MultiProto(this);
            m_test = new Test(this);
        }

        public bool IsOpened { get { return m_opened; } }
        public bool IsOpenedAsCom { get { return m_opened && m_asCom; } }
        public bool IsOpenedAsNetwork { get { return m_opened && !m_asCom; } }
        public string PortName { get { return m_portName; } }
        public string Bautrate { get { return m_bautrate; } }
        public string IPAddress { get { return m_ipAddress; } }
        public ushort NetPort { get { return m_netPort; } }
        public ISO ISO { get { return m_iso; } }
        public GB GB { get { return m_gb; } }
        public GJB GJB { get { return m_gjb; } }
        public MultiProto MultiProto { get { return m_multiProto; } }
        public Test Test { get { return m_test; } }

        /// <summary>
        /// 模拟读写器；读写器未打开时抛出异常
        /// </summary>
        internal SimDevice Device
        {
            get
            {
                if (!m_opened)
                {
                    throw new ReaderException(ReaderException.ERROR_NOT_OPENED, "读写器未打开");
                }
                return SimDevice.Instance;
            }
        }

        public void Open(string portName, string bautrate)
        {
            int baud;
            if (string.IsNullOrEmpty(portName) || !int.TryParse(bautrate, out baud))
            {
                throw new ReaderException(ReaderException.ERROR_INVALID_PARAM, "串口参数错误");
            }
            Attach(true);
            m_portName = portName;
            m_bautrate = bautrate;
        }

        public void Open(string ipAddress, ushort port, int timeout, bool flag)
        {
            System.Net.IPAddress ip;
            if (!System.Net.IPAddress.TryParse(ipAddress, out ip) || port == 0)
            {
                throw new ReaderException(ReaderException.ERROR_INVALID_PARAM, "网络参数错误");
            }
            Attach(false);
            m_ipAddress = ipAddress;
            m_netPort = port;
        }

        private void Attach(bool asCom)
        {
            lock (SimDevice.Instance)
            {
                SimDevice.Instance.LoadField();
            }
            m_asCom = asCom;
            m_opened = true;
        }

        public void Close()
        {
            m_opened = false;
        }

        public void InventTransFlagSet(ushort transFlag)
        {
            SimDevice dev = Device;
            lock (dev)
            {
                dev.Current.TransFlag = (ushort)(transFlag & 0x3f);
                dev.AddLog("InventTransFlagSet " + transFlag);
            }
        }

        public SelectSortParam SelectOrSortGet(byte protocol)
        {
            SimDevice dev = Device;
            lock (dev)
            {
                return dev.Current.SelectSort[CheckProtocol(protocol)].Clone();
            }
        }

        public void SelectOrSortSet(byte protocol, SelectSortParam param)
        {
            SimDevice dev = Device;
            lock (dev)
            {
                dev.Current.SelectSort[CheckProtocol(protocol)] = param.Clone();
                dev.AddLog("SelectOrSortSet " + protocol + " bank " + param.MemBank + " ptr " + param.Pointer + " len " + param.MaskLen);
            }
        }

        public QueryParam QueryCfgGet(byte protocol)
        {
            SimDevice dev = Device;
            lock (dev)
            {
                return dev.Current.Query[CheckProtocol(protocol)].Clone();
            }
        }

        public void QueryCfgSet(byte protocol, QueryParam param)
        {
            SimDevice dev = Device;
            lock (dev)
            {
                dev.Current.Query[CheckProtocol(protocol)] = param.Clone();
                dev.AddLog("QueryCfgSet " + protocol);
            }
        }

        internal static int CheckProtocol(byte protocol)
        {
            if (protocol > (byte)Protocol.GJB)
            {
                throw new ReaderException(ReaderException.ERROR_INVALID_PARAM, "协议错误：" + protocol);
            }
            return protocol;
        }

        public void RebootDevice()
        {
            SimDevice dev = Device;
            lock (dev)
            {
                dev.StopRun();
                dev.Current = dev.Saved.Clone();
                dev.AddLog("RebootDevice");
            }
        }

        public void RestoreSetting()
        {
            SimDevice dev = Device;
            lock (dev)
            {
                dev.Current = new SimSettings();
                dev.AddLog("RestoreSetting");
            }
        }

        public void SaveSetting()
        {
            SimDevice dev = Device;
            lock (dev)
            {
                dev.Saved = dev.Current.Clone();
                dev.AddLog("SaveSetting");
            }
        }

        public bool Update(byte cmd, ushort length, byte[] data, int timeout, bool flag)
        {
            SimDevice dev = Device;
            lock (dev)
            {
                return dev.Update(cmd, length, data, flag);
            }
        }

        public void SetTemperature(byte tempLimit, byte arg2)
        {
            SimDevice dev = Device;
            lock (dev)
            {
                dev.Current.TempLimit = tempLimit;
                dev.AddLog("SetTemperature " + tempLimit);
            }
        }

        public byte GetTemperature(ref byte tempLimit)
        {
            SimDevice dev = Device;
            lock (dev)
            {
                tempLimit = dev.Current.TempLimit;
                return dev.Temperature;
            }
        }

        public void SetDuty(byte count, int delay)
        {
            SimDevice dev = Device;
            lock (dev)
            {
                dev.Current.DutyCount = count;
                dev.Current.DutyDelay = delay;
                dev.AddLog("SetDuty " + count + " " + delay);
            }
        }

        public byte GetDuty(ref int delay)
        {
            SimDevice dev = Device;
            lock (dev)
            {
                delay = dev.Current.DutyDelay;
                return dev.Current.DutyCount;
            }
        }

        public void SetUartBautrate(int baudrate)
        {
            if (baudrate != 115200 && baudrate != 230400 && baudrate != 380400 && baudrate != 460800)
            {
                throw new ReaderException(ReaderException.ERROR_INVALID_PARAM, "不支持的波特率：" + baudrate);
            }
            SimDevice dev = Device;
            lock (dev)
            {
                dev.Current.Baudrate = baudrate;
                dev.AddLog("SetUartBautrate " + baudrate);
            }
        }

        public int GetUartBautrate()
        {
            SimDevice dev = Device;
            lock (dev)
            {
                return dev.Current.Baudrate;
            }
        }

        public void SetNetworkInfo(long ipAddr, long ipMask, long ipGateway, ushort port)
        {
            SimDevice dev = Device;
            lock (dev)
            {
                dev.Current.IpAddr = ipAddr;
                dev.Current.IpMask = ipMask;
                dev.Current.IpGateway = ipGateway;
                dev.Current.NetPort = port;
                dev.AddLog("SetNetworkInfo " + new System.Net.IPAddress(ipAddr) + ":" + port);
            }
        }

        public void GetNetworkInfo(ref long ipAddr, ref long ipMask, ref long ipGateway, ref ushort port)
        {
            SimDevice dev = Device;
            lock (dev)
            {
                ipAddr = dev.Current.IpAddr;
                ipMask = dev.Current.IpMask;
                ipGateway = dev.Current.IpGateway;
                port = dev.Current.NetPort;
            }
        }

        public byte GetReaderMode()
        {
            SimDevice dev = Device;
            lock (dev)
            {
                return dev.Current.ReaderMode;
            }
        }

        public void SetReaderMode(byte mode)
        {
            SimDevice dev = Device;
            lock (dev)
            {
                dev.Current.ReaderMode = mode;
                dev.AddLog("SetReaderMode " + mode);
            }
        }

        public void GetServerNetInfo(ref long serverIp, ref ushort serverPort)
        {
            SimDevice dev = Device;
            lock (dev)
            {
                serverIp = dev.Current.ServerIp;
                serverPort = dev.Current.ServerPort;
            }
        }

        public void SetServerNetInfo(long serverIp, ushort serverPort, long arg3)
        {
            SimDevice dev = Device;
            lock (dev)
            {
                dev.Current.ServerIp = serverIp;
                dev.Current.ServerPort = serverPort;
                dev.AddLog("SetServerNetInfo " + new System.Net.IPAddress(serverIp) + ":" + serverPort);
            }
        }

        public void GetWhitelist()
        {
            SimDevice dev = Device;
            lock (dev)
            {
                dev.CodeOut = 0;
            }
        }

        /// <summary>
        /// 交出白名单的下一帧：状态0后面还有，1最后一帧，2没有列表
        /// </summary>
        public byte[] GetWhitelistResp(ref byte respStatus, ref byte dataLen, int timeout)
        {
            SimDevice dev = Device;
            lock (dev)
            {
                byte[] code = new byte[0];
                respStatus = SimDevice.NextFrame(dev.Current.WhitelistCodes, ref dev.CodeOut, ref code);
                dataLen = (byte)code.Length;
                return (byte[])code.Clone();
            }
        }

        public void SetWhitelist(byte endFlag, byte length, byte[] data)
        {
            SimDevice dev = Device;
            lock (dev)
            {
                byte[] code = new byte[length];
                Array.Copy(data, code, length);
                SimDevice.AppendFrame(dev.Current.WhitelistCodes, ref dev.CodesFinished, code, endFlag);
                dev.AddLog("SetWhitelist " + length + " bytes");
            }
        }

        public void CleanWhitelistCode()
        {
            SimDevice dev = Device;
            lock (dev)
            {
                dev.Current.WhitelistCodes.Clear();
                dev.CodesFinished = true;
                dev.AddLog("CleanWhitelistCode");
            }
        }

        public void CleanWhitelistRule()
        {
            SimDevice dev = Device;
            lock (dev)
            {
                dev.Current.WhitelistRules.Clear();
                dev.RulesFinished = true;
                dev.AddLog("CleanWhitelistRule");
            }
        }

        public void GetWhitelistRule()
        {
            SimDevice dev = Device;
            lock (dev)
            {
                dev.RuleOut = 0;
            }
        }

        public void GetWhitelistRuleResp(ref byte respStatus, ref SelectRule rule, int timeout)
        {
            SimDevice dev = Device;
            lock (dev)
            {
                respStatus = SimDevice.NextFrame(dev.Current.WhitelistRules, ref dev.RuleOut, ref rule);
            }
        }

        public void SetWhitelistRule(byte endFlag, SelectRule rule)
        {
            SimDevice dev = Device;
            lock (dev)
            {
                if (!dev.RulesFinished && dev.Current.WhitelistRules.Count >= MAX_WHITELIST_RULES)
                {
                    throw new ReaderException(ReaderException.ERROR_INVALID_PARAM, "白名单规则最多5条");
                }
                SimDevice.AppendFrame(dev.Current.WhitelistRules, ref dev.RulesFinished, rule, endFlag);
                dev.AddLog("SetWhitelistRule bank " + rule.Membank + " ptr " + rule.Pointer);
            }
        }

        public byte GetWhitelistSwitch()
        {
            SimDevice dev = Device;
            lock (dev)
            {
                return dev.Current.WhitelistSwitch;
            }
        }

        public void SetWhitelistSwitch(byte status)
        {
            SimDevice dev = Device;
            lock (dev)
            {
                dev.Current.WhitelistSwitch = status;
                dev.AddLog("SetWhitelistSwitch " + status);
            }
        }
    }
}
