using System;
using System.Text;

using ZRM100.Properties;

namespace ZRM100
{
    /// <summary>
    /// 盘点列表中的一个标签：最近一次读到的字段和每个天线读到的次数
    /// </summary>
    public class ShowTagItem
    {
        private readonly int[] m_counts;

        public ShowTagItem(TagItem tag)
        {
            // Clamping to 1..8 gives a usable counter array even for zero or oversized settings;
            // for example, 0 gives one slot.
            int antMaxNum = Math.Max(1, Math.Min(8, (int)Settings.Default.AntMaxNum));
            m_counts = new int[antMaxNum];
            // Code is set only here, so later reads of the same tag keep this first array.
            Code = tag.Code;
            IncCount(tag);
        }

        public ushort NO { get; private set; }
        public byte[] Code { get; private set; }
        public byte[] PC { get; private set; }
        public byte[] CRC { get; private set; }
        public short Rssi { get; private set; }
        public byte Channel { get; private set; }

        /// <summary>
        /// 记一次读取：天线1~AntMaxNum的次数加1，其他字段取这次的值
        /// </summary>
        public void IncCount(TagItem tag)
        {
            // AntId is 1-based; ids of 0 or past the array are not counted, but they still update
            // the other fields.
            if (tag.AntId >= 1 && tag.AntId <= m_counts.Length)
            {
                m_counts[tag.AntId - 1]++;
            }
            NO = tag.NO;
            PC = tag.PC;
            CRC = tag.CRC;
            Rssi = tag.Rssi;
            Channel = tag.Channel;
        }

        /// <summary>
        /// 各天线的次数，以'/'分开，例如"3/0/1/0"
        /// </summary>
        public string CountsToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (int count in m_counts)
            {
                if (sb.Length > 0)
                {
                    sb.Append('/');
                }
                sb.Append(count);
            }
            return sb.ToString();
        }

        public override string ToString()
        {
            return Util.HexArrayToString(Code);
        }
    }
}
