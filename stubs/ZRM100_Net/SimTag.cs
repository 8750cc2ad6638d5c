// Stand-in for the reader library ZRM100_Net and the reader device (see README): not the maker's code.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace ZRM100_Net
{
    /// <summary>
    /// 模拟读写器天线前的一个标签。存储区按面板的编号：ISO为0保留区、1 UII区、2 TID区、3用户区；
    /// GB、GJB为0信息区、1编码区、2安全区、3+n用户区n。保留区和安全区为灭活口令（4字节）加访问口令（4字节），
    /// UII区和编码区为CRC（2字节）加PC（2字节）加编码。
    /// </summary>
    internal class SimTag
    {
        internal const byte STATUS_ERROR_RANGE = 0x03;
        internal const byte STATUS_ERROR_PASSWORD = 0x04;

        private const int USER_SIZE = 64;
        private const int MAX_CODE_BANK_SIZE = 4 + 62;

        internal Protocol Proto;
        internal byte Antenna = 1;
        internal short Rssi = -600;
        internal bool Killed;
        internal readonly List<byte[]> Banks = new List<byte[]>();

        /// <summary>
        /// 解析标签文件的一行：PROTO CODEHEX [ant=N] [rssi=N] [kill=HEX8] [access=HEX8] [tid=HEX] [user=HEX]
        /// </summary>
        internal static SimTag Parse(string line)
        {
            string[] parts = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length < 2)
            {
                throw new FormatException("标签行格式错误：" + line);
            }

            SimTag tag = new SimTag();
            tag.Proto = (Protocol)Enum.Parse(typeof(Protocol), parts[0], true);
            byte[] code = HexToBytes(parts[1]);
            byte[] pwd = new byte[8];
            byte[] tid = new byte[0];
            byte[] user = new byte[USER_SIZE];

            for (int i = 2; i < parts.Length; i++)
            {
                int eq = parts[i].IndexOf('=');
                string key = eq < 0 ? parts[i] : parts[i].Substring(0, eq).ToLowerInvariant();
                string value = eq < 0 ? "" : parts[i].Substring(eq + 1);
                switch (key)
                {
                    case "ant":
                        tag.Antenna = byte.Parse(value, CultureInfo.InvariantCulture);
                        break;
                    case "rssi":
                        tag.Rssi = short.Parse(value, CultureInfo.InvariantCulture);
                        break;
                    case "kill":
                        Array.Copy(HexToBytes(value), 0, pwd, 0, 4);
                        break;
                    case "access":
                        Array.Copy(HexToBytes(value), 0, pwd, 4, 4);
                        break;
                    case "tid":
                        tid = HexToBytes(value);
                        break;
                    case "user":
                        user = HexToBytes(value);
                        break;
                    default:
                        throw new FormatException("标签行格式错误：" + line);
                }
            }

            // 编码按字对齐，奇数字节补0
            byte[] codeBank = new byte[4 + (code.Length + 1) / 2 * 2];
            Array.Copy(code, 0, codeBank, 4, code.Length);
            codeBank[2] = (byte)(((codeBank.Length - 4) / 2) << 3);

            if (tag.Proto == Protocol.ISO)
            {
                tag.Banks.Add(pwd);
                tag.Banks.Add(codeBank);
                tag.Banks.Add(tid);
                tag.Banks.Add(user);
            }
            else
            {
                tag.Banks.Add(tid);
                tag.Banks.Add(codeBank);
                tag.Banks.Add(pwd);
                tag.Banks.Add(user);
                for (int i = 1; i < 4; i++)
                {
                    tag.Banks.Add(new byte[USER_SIZE]);
                }
            }
            tag.UpdateCodeBank(true);
            return tag;
        }

        internal static byte[] HexToBytes(string hex)
        {
            if (hex.Length % 2 != 0)
            {
                throw new FormatException("十六进制数长度必须是偶数：" + hex);
            }
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = byte.Parse(hex.Substring(i * 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            return bytes;
        }

        private byte[] PasswordBank
        {
            get { return Banks[Proto == Protocol.ISO ? 0 : 2]; }
        }

        internal byte[] CRC
        {
            get { return Slice(Banks[1], 0, 2); }
        }

        internal byte[] PC
        {
            get { return Slice(Banks[1], 2, 2); }
        }

        internal byte[] Code
        {
            get { return Slice(Banks[1], 4, Banks[1].Length - 4); }
        }

        private static byte[] Slice(byte[] src, int offset, int length)
        {
            byte[] dst = new byte[length];
            Array.Copy(src, offset, dst, 0, length);
            return dst;
        }

        /// <summary>
        /// 比较src从第srcBit位起的bitLen位与mask的前bitLen位
        /// </summary>
        internal static bool BitsMatch(byte[] src, int srcBit, byte[] mask, int bitLen)
        {
            if (srcBit + bitLen > src.Length * 8 || bitLen > mask.Length * 8)
            {
                return false;
            }
            for (int i = 0; i < bitLen; i++)
            {
                int s = srcBit + i;
                int a = (src[s >> 3] >> (7 - (s & 7))) & 1;
                int b = (mask[i >> 3] >> (7 - (i & 7))) & 1;
                if (a != b)
                {
                    return false;
                }
            }
            return true;
        }

        internal bool MatchesCode(ushort bitPtr, byte bitLen, byte[] mask)
        {
            return bitLen == 0 || BitsMatch(Code, bitPtr, mask, bitLen);
        }

        internal bool MatchesBank(SelectSortParam param)
        {
            return param.MaskLen == 0
                || (param.MemBank < Banks.Count && BitsMatch(Banks[param.MemBank], param.Pointer, param.MaskData, param.MaskLen));
        }

        private bool PasswordOk(byte[] pwd)
        {
            bool zero = true;
            for (int i = 0; i < 4; i++)
            {
                zero &= pwd[i] == 0;
            }
            return zero || BitsMatch(PasswordBank, 32, pwd, 32);
        }

        private bool InRange(int bank, int wordPtr, int byteCount, int capacity)
        {
            return bank < Banks.Count && wordPtr * 2 + byteCount <= capacity;
        }

        private int Capacity(int bank)
        {
            return bank == 1 ? MAX_CODE_BANK_SIZE : Banks[bank].Length;
        }

        /// <summary>
        /// 读存储区；wordCount为0时读到存储区末尾
        /// </summary>
        internal byte Read(int bank, int wordPtr, int wordCount, byte[] pwd, byte ok, out byte[] data)
        {
            data = new byte[0];
            if (!PasswordOk(pwd))
            {
                return STATUS_ERROR_PASSWORD;
            }
            if (bank >= Banks.Count || wordPtr * 2 > Banks[bank].Length)
            {
                return STATUS_ERROR_RANGE;
            }
            int count = wordCount == 0 ? Banks[bank].Length - wordPtr * 2 : wordCount * 2;
            if (!InRange(bank, wordPtr, count, Banks[bank].Length))
            {
                return STATUS_ERROR_RANGE;
            }
            data = Slice(Banks[bank], wordPtr * 2, count);
            return ok;
        }

        /// <summary>
        /// 写存储区；写UII区或编码区后按区内新内容更新编码、PC和CRC
        /// </summary>
        internal byte Write(int bank, int wordPtr, byte[] data, byte[] pwd, byte ok)
        {
            if (!PasswordOk(pwd))
            {
                return STATUS_ERROR_PASSWORD;
            }
            if (!InRange(bank, wordPtr, data.Length, Capacity(bank)))
            {
                return STATUS_ERROR_RANGE;
            }
            byte[] target = Banks[bank];
            int end = wordPtr * 2 + (data.Length + 1) / 2 * 2;
            if (end > target.Length)
            {
                Array.Resize(ref target, end);
                Banks[bank] = target;
            }
            Array.Copy(data, 0, target, wordPtr * 2, data.Length);
            if (bank == 1)
            {
                UpdateCodeBank(wordPtr <= 1 && end > 2);
            }
            return ok;
        }

        internal byte Erase(int bank, int wordPtr, int wordCount, byte[] pwd, byte ok)
        {
            return Write(bank, wordPtr, new byte[wordCount * 2], pwd, ok);
        }

        /// <summary>
        /// 只有标签自己的非0灭活口令才能灭活标签
        /// </summary>
        internal byte Kill(byte[] killPwd, byte ok)
        {
            byte[] own = Slice(PasswordBank, 0, 4);
            if (BitConverter.ToInt32(own, 0) == 0 || !BitsMatch(own, 0, killPwd, 32))
            {
                return STATUS_ERROR_PASSWORD;
            }
            Killed = true;
            return ok;
        }

        /// <summary>
        /// 编码长度取自写入的PC，否则取区内PC之后的全部字节（PC随之更新），最后重算CRC
        /// </summary>
        private void UpdateCodeBank(bool pcWritten)
        {
            byte[] bank = Banks[1];
            int pc = (bank[2] << 8) | bank[3];
            int words = pcWritten ? pc >> 11 : (bank.Length - 4) / 2;
            Array.Resize(ref bank, 4 + words * 2);
            pc = (words << 11) | (pc & 0x7FF);
            bank[2] = (byte)(pc >> 8);
            bank[3] = (byte)pc;
            ushort crc = SimDevice.Crc16(bank, 2, bank.Length - 2, 0xFFFF, 0xFFFF);
            bank[0] = (byte)(crc >> 8);
            bank[1] = (byte)crc;
            Banks[1] = bank;
        }
    }
}
