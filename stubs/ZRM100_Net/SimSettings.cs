// Stand-in for the reader library ZRM100_Net and the reader device (see README): not the maker's code.
using System.Collections.Generic;
using System.Net;

namespace ZRM100_Net
{
    /// <summary>
    /// 模拟读写器的设置。new出来的是出厂值；Set改当前值，SaveSetting保存，RebootDevice回到保存值。
    /// </summary>
    internal class SimSettings
    {
        internal byte TempLimit = 80;
        internal byte DutyCount = 1;
        internal int DutyDelay = 0;
        internal int Baudrate = 115200;
        internal long IpAddr = IPAddress.Loopback.Address;
        internal long IpMask = IPAddress.Parse("255.255.255.0").Address;
        internal long IpGateway = IPAddress.Loopback.Address;
        internal ushort NetPort = 4001;
        internal byte ReaderMode = 0;
        internal long ServerIp = IPAddress.Loopback.Address;
        internal ushort ServerPort = 4002;
        internal ushort TransFlag = 0x3f;
        internal byte WhitelistSwitch = 0;
        internal FreqInfo[] Freq = new FreqInfo[3];
        internal byte[] RfParam = new byte[3];
        internal SelectSortParam[] SelectSort = new SelectSortParam[3];
        internal QueryParam[] Query = new QueryParam[3];
        internal List<byte[]> WhitelistCodes = new List<byte[]>();
        internal List<SelectRule> WhitelistRules = new List<SelectRule>();

        internal SimSettings()
        {
            for (int i = 0; i < 3; i++)
            {
                // 地域1：起始920.125MHz，间隔250kHz，20个信道
                Freq[i].Region = 1;
                Freq[i].StartFreq = 920.125f;
                Freq[i].StepFreq = 250;
                Freq[i].Count = 20;
                SelectSort[i] = new SelectSortParam();
                SelectSort[i].MemBank = 1;
                SelectSort[i].Pointer = 32;
                Query[i] = new QueryParam();
                Query[i].Q = 4;
            }
        }

        internal SimSettings Clone()
        {
            SimSettings copy = (SimSettings)MemberwiseClone();
            copy.Freq = (FreqInfo[])Freq.Clone();
            copy.RfParam = (byte[])RfParam.Clone();
            copy.SelectSort = new SelectSortParam[3];
            copy.Query = new QueryParam[3];
            for (int i = 0; i < 3; i++)
            {
                copy.SelectSort[i] = SelectSort[i].Clone();
                copy.Query[i] = Query[i].Clone();
            }
            copy.WhitelistCodes = new List<byte[]>(WhitelistCodes);
            copy.WhitelistRules = new List<SelectRule>(WhitelistRules);
            return copy;
        }
    }
}
