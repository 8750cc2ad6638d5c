// Stand-in for the reader library ZRM100_Net and the reader device (see README): not the maker's code.
using System.Collections.Generic;

namespace ZRM100_Net
{
    /// <summary>
    /// 多协议命令：盘点、多协议读、工作频率和射频链路参数
    /// </summary>
    public class MultiProto
    {
        private readonly Reader m_reader;

        internal MultiProto(Reader reader)
        {
            m_reader = reader;
        }

        /// <summary>
        /// 盘点。类型0循环（参数0直到停止，N为N秒），1按轮数，2按标签个数，3同0；
        /// 0x10~0x13同上，只报告与本协议select/sort参数匹配的标签。
        /// </summary>
        public void Inventory(byte invType, uint invParam)
        {
            SimDevice dev = m_reader.Device;
            int mode = invType & 0x0F;
            bool filtered = (invType & 0x10) != 0;
            HashSet<SimTag> seen = new HashSet<SimTag>();
            SimRun run = null;
            lock (dev)
            {
                dev.AddLog("Inventory " + invType + " " + invParam);
                run = dev.StartRun(delegate(int round)
                {
                    if ((mode == 1 && round >= invParam)
                        || ((mode == 0 || mode == 3) && invParam > 0 && run.ElapsedMs >= invParam * 1000)
                        || (mode == 2 && seen.Count >= invParam))
                    {
                        return null;
                    }
                    List<object> records = new List<object>();
                    foreach (SimTag tag in dev.LiveTags())
                    {
                        if (filtered && !tag.MatchesBank(dev.Current.SelectSort[(int)tag.Proto]))
                        {
                            continue;
                        }
                        if (mode == 2)
                        {
                            if (seen.Count >= invParam)
                            {
                                break;
                            }
                            seen.Add(tag);
                        }
                        records.Add(Record(dev.Current, tag, round));
                    }
                    return records;
                });
            }
        }

        /// <summary>
        /// 一条盘点记录，按标志依次为：类型字、RSSI、天线、信道、CRC、PC，然后是编码长度和编码
        /// </summary>
        private static byte[] Record(SimSettings settings, SimTag tag, int round)
        {
            ushort flag = settings.TransFlag;
            List<byte> record = new List<byte>();
            if ((flag & 0x01) != 0)
            {
                record.Add((byte)(1 << (int)tag.Proto));
                record.Add(0);
            }
            if ((flag & 0x02) != 0)
            {
                record.Add((byte)(tag.Rssi >> 8));
                record.Add((byte)tag.Rssi);
            }
            if ((flag & 0x04) != 0)
            {
                record.Add(tag.Antenna);
            }
            if ((flag & 0x08) != 0)
            {
                int count = settings.Freq[(int)tag.Proto].Count;
                record.Add((byte)(count == 0 ? 0 : round % count));
            }
            if ((flag & 0x10) != 0)
            {
                record.AddRange(tag.CRC);
            }
            if ((flag & 0x20) != 0)
            {
                record.AddRange(tag.PC);
            }
            byte[] code = tag.Code;
            record.Add((byte)code.Length);
            record.AddRange(code);
            return record.ToArray();
        }

        public void InventoryStop(ushort timeout)
        {
            SimDevice dev = m_reader.Device;
            lock (dev)
            {
                dev.StopRun();
            }
        }

        /// <summary>
        /// 下一条盘点记录；盘点结束返回空数组
        /// </summary>
        public byte[] GetTagUii(ushort timeout)
        {
            byte[] record = m_reader.Device.NextResp(timeout) as byte[];
            return record ?? new byte[0];
        }

        public FreqInfo GetFrequency(byte protocol)
        {
            SimDevice dev = m_reader.Device;
            lock (dev)
            {
                return dev.Current.Freq[Reader.CheckProtocol(protocol)];
            }
        }

        public void SetFrequency(byte protocol, FreqInfo info)
        {
            SimDevice dev = m_reader.Device;
            lock (dev)
            {
                dev.Current.Freq[Reader.CheckProtocol(protocol)] = info;
                dev.AddLog("SetFrequency " + protocol + " region " + info.Region + " count " + info.Count);
            }
        }

        public byte GetRfParam(byte protocol)
        {
            SimDevice dev = m_reader.Device;
            lock (dev)
            {
                return dev.Current.RfParam[Reader.CheckProtocol(protocol)];
            }
        }

        public void SetRfParam(byte protocol, byte value)
        {
            SimDevice dev = m_reader.Device;
            lock (dev)
            {
                dev.Current.RfParam[Reader.CheckProtocol(protocol)] = value;
                dev.AddLog("SetRfParam " + protocol + " " + value);
            }
        }

        /// <summary>
        /// 多协议读：mask中每个协议的标签按本协议的参数组（1 ISO、2 GB、3 GJB）读取，ISO标签还须与select掩码匹配。
        /// optParam为秒数，0为一直读到停止。
        /// </summary>
        public void MultiReadTag_test(byte mask, byte optType, uint optParam, byte paramCount,
            byte[] pwd1, byte membank1, ushort wordPtr1, byte wordCount1,
            byte[] pwd2, byte membank2, ushort wordPtr2, byte wordCount2,
            byte[] pwd3, byte membank3, ushort wordPtr3, byte wordCount3)
        {
            SimDevice dev = m_reader.Device;
            byte[][] pwd = { pwd1, pwd2, pwd3 };
            byte[] membank = { membank1, membank2, membank3 };
            ushort[] wordPtr = { wordPtr1, wordPtr2, wordPtr3 };
            byte[] wordCount = { wordCount1, wordCount2, wordCount3 };
            SimRun run = null;
            lock (dev)
            {
                run = dev.StartRun(delegate(int round)
                {
                    if (round > 0 && optParam > 0 && run.ElapsedMs >= optParam * 1000)
                    {
                        return null;
                    }
                    List<object> resp = new List<object>();
                    foreach (SimTag tag in dev.LiveTags())
                    {
                        int p = (int)tag.Proto;
                        if ((mask & (1 << p)) == 0
                            || (tag.Proto == Protocol.ISO && !dev.MatchesMask(tag, Protocol.ISO)))
                        {
                            continue;
                        }
                        byte[] data;
                        byte status = tag.Read(membank[p], wordPtr[p], wordCount[p], pwd[p],
                            tag.Proto == Protocol.ISO ? (byte)0xFF : (byte)0x00, out data);
                        resp.Add(new TagRespItem(tag, status, data));
                    }
                    return resp;
                });
            }
        }

        /// <summary>
        /// 下一个读响应，编码同时复制到epc；读结束返回null
        /// </summary>
        public TagRespItem GetReadResp(ref byte epcLen, byte[] epc, int timeout)
        {
            TagRespItem item = (TagRespItem)m_reader.Device.NextResp(timeout);
            if (item != null)
            {
                epcLen = (byte)item.Code.Length;
                System.Array.Copy(item.Code, epc, item.Code.Length);
            }
            return item;
        }
    }
}
