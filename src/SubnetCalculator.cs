/*
 * Parses IPv4 text in dotted or "address/prefix" form into int arrays of octets, with the prefix
 * in a fifth slot, and into 32-element bit arrays, then derives network and broadcast addresses,
 * host ranges, address class, and binary and hex renderings. Most calculations follow one path:
 * parse the text, expand each octet into eight bits with the most significant bit first, set or
 * clear every bit from the prefix onward, and regroup the bits eight at a time into octets. The
 * input normalizers check text and convert between "address/prefix" and "address mask" forms, and
 * they return "error" or "false" as text rather than throwing. Subnet splitting keeps state:
 * SplitIntoSubnets picks a block size and seeds the mask and subDec5 fields, and NextSubnetAddress
 * then advances that cursor by one block per call.
 */
using System;
using System.Net;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace BrimeDex
{
    /// <summary>
    /// Only the two cursor fields are shared between calls, and only the subnet-splitting pair
    /// reads or writes them, so every other method is independent of call order.
    /// </summary>
    public class SubnetCalculator
    {
        /// <summary>
        /// Prefix length chosen by the last SplitIntoSubnets call; NextSubnetAddress writes it into
        /// the fifth slot of each address it returns.
        /// </summary>
        private int mask;
        /// <summary>
        /// Subnet cursor of four octets plus a prefix. SplitIntoSubnets replaces it with the parsed
        /// input and each NextSubnetAddress call advances it in place, so one instance can drive
        /// only one split at a time.
        /// </summary>
        private int[] subDec5 = new int[5];
        public SubnetCalculator()
        {
        }

        #region Dec
        /// <summary>
        /// 将十进制IP地址转换成掩码格式的IP地址
        /// </summary>
        /// <param name="octets"></param>
        /// <returns></returns>
        public string FormatAddressWithPrefix(int[] octets)
        {
            string ip = null;
            for (int i = 0; i < 3; i++)
            {
                ip += octets[i] + ".";
            }
            ip += octets[3] + "/" + octets[4];

            return ip;
        }

        /// <summary>
        /// 由IP地址和掩码格式计算掩码格式的网络地址
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public string GetNetworkCidr(string address)
        {
            int[] octets = this.ParseAddressWithPrefix(address);
            int[] bits = this.ParseAddressBits(address);

            for (int i = octets[4]; i < 32; i++)
            {
                bits[i] = 0;
            }
            return (this.BitsToDottedAddress(bits) + "/" + octets[4]);
        }

        /// <summary>
        /// 由IP地址和掩码格式计算十进制的网络地址
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public int[] GetNetworkOctets(string address)
        {
            int[] octets = ParseAddressWithPrefix(address);
            int[] bits = ParseAddressBits(address);

            for (int i = octets[4]; i < 32; i++)
            {
                bits[i] = 0;
            }
            // Returns five slots from BitsToOctets, and the fifth is 0, not the prefix.
            return BitsToOctets(bits);
        }

        /// <summary>
        /// 十进制掩码格式转换成平常的IP格式
        /// </summary>
        /// <param name="octets"></param>
        /// <returns></returns>
        public string FormatDottedAddress(int[] octets)
        {
            // Reads only the first four slots, so a five-slot array from the helpers above prints
            // without its prefix.
            string ip = null;
            for (int i = 0; i < 3; i++)
            {
                ip += octets[i] + ".";
            }
            ip += octets[3];
            return ip;
        }
        #endregion Dec

        #region Bin

        /// <summary>
        /// 将十进制IP地址转换成二进制
        /// </summary>
        /// <param name="octets"></param>
        /// <returns></returns>
        public string ToBitString(int[] octets)
        {
            int[] bits = new int[8];
            int[] tempIP = new int[4];
            int[] tempBits = new int[32];
            int nCount = 0;
            // Copies the octets so that the repeated halving below does not change the caller's
            // array.
            for (int int0 = 0; int0 < 4; int0++)
            {
                tempIP[int0] = octets[int0];
            }
            for (int int1 = 0; int1 < 4; int1++)
            {
                int int2;

                // The eight-slot buffer is reused for every octet, so it is zeroed first;
                // otherwise the high bits of a longer earlier octet would remain.
                for (int int3 = 0; int3 < 8; int3++)
                {
                    bits[int3] = 0;
                }
                int2 = 7;
                // Writes remainders from position 7 backward, so the most significant bit ends up
                // first: 5 gives 00000101. The do-while still writes one 0 bit when the octet is
                // 0.
                do
                {
                    bits[int2--] = tempIP[int1] % 2;
                    tempIP[int1] /= 2;
                } while (tempIP[int1] != 0);
                for (int int4 = 0; int4 < 8; int4++)
                {
                    tempBits[nCount++] = bits[int4];
                }
            }
            return this.JoinDigits(tempBits);
        }

        /// <summary>
        /// 将十进制IP地址转换成二进制位数组
        /// </summary>
        /// <param name="octets"></param>
        /// <returns></returns>
        public int[] ToBitArray(int[] octets)
        {
            int[] tempBits = new int[8];
            int[] tmpIP = new int[4];
            int[] outBits = new int[32];
            int tmpCount = 0;
            for (int int0 = 0; int0 < 4; int0++)
            {
                tmpIP[int0] = octets[int0];
            }
            for (int int1 = 0; int1 < 4; int1++)
            {
                int int2;
                for (int int3 = 0; int3 < 8; int3++)
                {
                    tempBits[int3] = 0;
                }
                int2 = 7;
                do
                {
                    tempBits[int2--] = tmpIP[int1] % 2;
                    tmpIP[int1] /= 2;
                } while (tmpIP[int1] != 0);
                for (int int4 = 0; int4 < 8; int4++)
                {
                    outBits[tmpCount++] = tempBits[int4];
                }
            }
            // Same expansion as ToBitString, but the bits come back as integers, with index 0
            // holding the high bit of the first octet.
            return outBits;
        }

        /// <summary>
        /// 二进制转换成十进制的掩码格式
        /// </summary>
        /// <param name="bits"></param>
        /// <returns></returns>
        public string BitsToDottedAddress(int[] bits)
        {
            int j, value;
            int m = 0, n = 0;
            int i = 0;
            int[] octets = new int[5];
            // Runs for n = 0, 8, 16 and 24, giving four octets. The fifth slot of octets stays 0 and
            // is not printed.
            do
            {
                j = value = 0;
                // Walks each group of eight from its last index down, so the weights rise 1, 2, 4
                // up to 128 and bits[n] is the most significant; 01000000 gives 64.
                for (i = n + 7; i >= n; i--)
                {
                    value += bits[i] * (int)Math.Pow(2, j++);
                }
                octets[m++] = value;
                n = n + 8;
            }
            while (n <= 24);
            return FormatDottedAddress(octets);
        }

        /// <summary>
        /// 二进制转换成十进制的原始格式
        /// </summary>
        /// <param name="bits"></param>
        /// <returns></returns>
        public int[] BitsToOctets(int[] bits)
        {
            int j, value;
            int m = 0, n = 0;
            int i = 0;
            // Has five slots so callers can store a prefix in the last one; this loop fills only
            // the first four.
            int[] octets = new int[5];
            do
            {
                j = value = 0;
                for (i = n + 7; i >= n; i--)
                {
                    value += bits[i] * (int)Math.Pow(2, j++);
                }
                octets[m++] = value;
                n = n + 8;
            }
            while (n <= 24);
            return octets;
        }


        /// <summary>
        /// 将存放二进制的整数数组连接成字符串返回
        /// </summary>
        /// <param name="digits"></param>
        /// <returns></returns>
        public string JoinDigits(int[] digits)
        {
            string strBits = "";
            foreach (int i in digits)
            {
                strBits += i.ToString();
            }
            return strBits;
        }
        #endregion 

        #region Bin&Dec
        /// <summary>
        /// 把十进制转化成二进制
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public string AddressToBinaryString(string address)
        {
            // Works on the fresh array from ParseAddressOctets, so halving it in place touches
            // nothing the caller holds; parts that failed to parse stay 0 and print as 00000000.
            int[] normalIP = ParseAddressOctets(address);

            int[] bits = new int[8];
            string strBits = "";
            for (int int0 = 0; int0 < 4; int0++)
            {
                int int1;
                for (int int2 = 0; int2 < 8; int2++)
                {
                    bits[int2] = 0;
                }
                int1 = 7;
                do
                {
                    bits[int1--] = normalIP[int0] % 2;
                    normalIP[int0] /= 2;
                }
                while (normalIP[int0] != 0);
                for (int int3 = 0; int3 < 8; int3++)
                {
                    strBits += bits[int3].ToString();
                }
            }
            return strBits;
        }

        /// <summary>
        /// 将掩码格式IP转换成二进制
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public string ToSpacedBits(string address)
        {
            int[] bits = this.ParseAddressBits(address);

            string OutString = null;
            for (int i = 0; i < 32; i++)
            {
                if (i % 8 == 0)
                {
                    OutString += " ";
                }
                OutString = OutString + bits[i];
            }
            return OutString;
        }

        #endregion


        /// <summary>
        /// 将点分格式转换成整型
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public int[] ParseAddressWithPrefix(string address)
        {
            int[] octets = new int[5];
            try
            {
                octets[0] = Convert.ToInt16(address.Split(new char[] { '.' })[0]);
                octets[1] = Convert.ToInt16(address.Split(new char[] { '.' })[1]);
                octets[2] = Convert.ToInt16(address.Split(new char[] { '.' })[2]);
                string lastPart = address.Split(new char[] { '.' })[3];
                octets[3] = Convert.ToInt16(lastPart.Split(new char[] { '/' })[0]);
                octets[4] = Convert.ToInt16(lastPart.Split(new char[] { '/' })[1]);
            }
            catch (Exception)
            {
            }
            return octets;
        }

        /// <summary>
        /// 把掩码格式IP转换成二进制类型
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public int[] ParseAddressBits(string address)
        {
            // Only the four address slots are expanded; the prefix stays in octets[4], and callers
            // parse the text again to read it.
            int[] octets = this.ParseAddressWithPrefix(address);//十进制的掩码格式

            int nCount = 0;
            int[] bits = new int[8];
            int[] OutBits = new int[32];
            int[] TempIP = new int[4];
            for (int int0 = 0; int0 < 4; int0++)
            {
                TempIP[int0] = octets[int0];
            }
            for (int int1 = 0; int1 < 4; int1++)
            {
                int int2;//八个二进制位的数组
                for (int int3 = 0; int3 < 8; int3++)
                {
                    bits[int3] = 0;
                }
                int2 = 7;
                do
                {
                    bits[int2--] = TempIP[int1] % 2;
                    TempIP[int1] /= 2;
                } while (TempIP[int1] != 0);
                for (int int4 = 0; int4 < 8; int4++)
                {
                    OutBits[nCount++] = bits[int4];
                }
            }
            return OutBits;
        }


        /// <summary>
        /// 将点分格式IP转换成十六进制字符串
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public string ToHexString(string address)
        {
            string strNormalIP = "";
            int[] normalIP = this.ParseAddressOctets(address);
            for (int int0 = 0; int0 < 4; int0++)
            {
                strNormalIP = strNormalIP + normalIP[int0].ToString("x2") + " ";
            }
            return strNormalIP;
        }

        /// <summary>
        /// 将二进制字符串转换成点分格式
        /// </summary>
        /// <param name="bits"></param>
        /// <returns></returns>
        public string BinaryToDottedAddress(string bits)
        {
            // Reads four 8-character fields at offsets 0, 9, 17 and 25 and skips only the character
            // at 8, so the input must be at least 33 characters long.
            string strOne = bits.Substring(0, 8);
            string strTwo = bits.Substring(9, 8);
            string strThree = bits.Substring(17, 8);
            string strFour = bits.Substring(25, 8);
            // Convert.ToInt32 with base 2 throws on any character other than 0 or 1; a field of
            // eight 1s gives 255.
            int IpOne = Convert.ToInt32(strOne, 2);
            int IpTwo = Convert.ToInt32(strTwo, 2);
            int IpThree = Convert.ToInt32(strThree, 2);
            int IpFour = Convert.ToInt32(strFour, 2);

            return IpOne.ToString() + "." + IpTwo.ToString() + "." + IpThree.ToString() + "." + IpFour.ToString();

        }

        /// <summary>
        /// 将点分格式IP转换成整型
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public int[] ParseAddressOctets(string address)
        {
            int[] octets = new int[4];
            try
            {
                octets[0] = Convert.ToInt16(address.Split(new char[] { '.' })[0]);
                octets[1] = Convert.ToInt16(address.Split(new char[] { '.' })[1]);
                octets[2] = Convert.ToInt16(address.Split(new char[] { '.' })[2]);
                octets[3] = Convert.ToInt16(address.Split(new char[] { '.' })[3]);
            }
            catch (Exception)
            {
            }
            return octets;
        }

        #region 判断输入的IP地址是否合法
        /// <summary>
        /// 判断输入的IP地址是否合法，并转换成斜杠格式
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public string NormalizeAddressInput(string input)
        {
            string[] slashParts;
            string outStr;
            try
            {
                int prefix;
                //判断为斜杠的情况
                if (input.Contains("/"))
                {
                    input = input.Trim();
                    slashParts = input.Split(new char[] { '/' });
                    if (IsValidIpAddress(slashParts[0]) == false)
                    {
                        return "error";
                    }
                    try
                    {
                        prefix = Convert.ToInt16(slashParts[1]);
                        if ((prefix < 0) || (prefix >= 33))
                        {
                            return "error";
                        }
                    }
                    catch (Exception)
                    {
                        return "error";
                    }
                    return input;
                }

                //判断为空格的情况
                input = new Regex("[\\s]+").Replace(input, " ");
                string[] spaceParts = input.Split(new char[] { ' ' });

                if (this.IsValidIpAddress(spaceParts[0]) == false)
                {
                    return "error";
                }
                if (this.IsValidIpAddress(spaceParts[1]) == false)
                {
                    return "error";
                }
                string maskBits = this.AddressToBinaryString(spaceParts[1]);
                string maskLength = this.CountOccurrences(maskBits, "1").ToString();
                outStr = spaceParts[0] + "/" + maskLength;
            }
            catch (Exception)
            {
                // Any other exception, such as a null input, gives "false" rather than "error".
                outStr = "false";
            }
            return outStr;
        }

        /// <summary>
        /// 如果是斜杠格式，则转换成空格；如果是空格格式，则判断是不是合格
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public string NormalizeMaskInput(string input)
        {
            string[] slashParts;
            string betweenString, outString;
            try
            {
                int prefix;
                if (input.Contains("/"))
                {
                    input = input.Trim();
                    slashParts = input.Split(new char[] { '/' });
                    if (IsValidIpAddress(slashParts[0]) == false)
                    {
                        return "error";
                    }
                    try
                    {
                        prefix = Convert.ToInt16(slashParts[1]);
                        if ((prefix < 0) || (prefix >= 33))
                        {
                            return "error";
                        }
                    }
                    catch (Exception)
                    {
                        return "error";
                    }
                    betweenString = "";
                    for (int i = 0; i < 33; i++)
                    {
                        // Index 8 is the character BinaryToDottedAddress skips.
                        if (i < 8 ? i < prefix : i <= prefix)
                        {
                            betweenString = betweenString + "1";
                        }
                        else
                        {
                            betweenString = betweenString + "0";
                        }
                    }
                    return slashParts[0] + " " + this.BinaryToDottedAddress(betweenString);
                }
                // Space form only checks that both parts pass IsValidIpAddress, then returns the
                // input with whitespace runs collapsed and the mask as typed.
                input = new Regex("[\\s]+").Replace(input, " ");
                string[] spaceParts = input.Split(new char[] { ' ' });

                if (this.IsValidIpAddress(spaceParts[0]) == false)
                {
                    return "error";
                }
                if (this.IsValidIpAddress(spaceParts[1]) == false)
                {
                    return "error";
                }
                outString = input;
            }
            catch (Exception)
            {
                outString = "false";
            }
            return outString;
        }
        #endregion

        /// <summary>
        /// 排查字符串text包含字符串value的个数
        /// </summary>
        /// <param name="text"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public int CountOccurrences(string text, string value)
        {
            // Counts non-overlapping matches from the length lost when all of them are removed:
            // "11000" with "1" loses 2 characters, giving 2.
            if (text.Contains(value))
            {
                string strAfterReplace = text.Replace(value, "");
                return (text.Length - strAfterReplace.Length) / value.Length;
            }
            return 0;
        }

        /// <summary>
        /// 判断输入的字符串是否是合格的点分格式的IP段
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public bool IsValidCidr(string address)
        {
            // Slots left 0 by a failed parse make the prefix check fail, so text without a "/n"
            // part is rejected. Accepted values are 0-255 for each octet and 1-32 for the prefix.
            int[] octets = ParseAddressWithPrefix(address);
            for (int i = 0; i < 4; i++)
            {
                if ((octets[i] < 0) || (octets[i] > 255))
                {
                    return false;
                }
            }
            if ((octets[4] <= 0) || (octets[4] > 32))
            {
                return false;
            }

            return true;
        }
        #region 判断输入的一般IP地址是否合法
        /// <summary>
        /// 判断输入的一般IP地址是否合法
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        public bool IsValidIpAddress(string ip)
        {
            // Trims before parsing. IPAddress.TryParse accepts any form it recognises, including
            // IPv6 text, so passing here does not by itself mean four dotted octets. A null
            // argument throws at Trim.
            ip = ip.Trim();
            IPAddress tempAddress;
            if (IPAddress.TryParse(ip, out tempAddress))
            {
                return true;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// 判断输入的IP属于哪类地址
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public string GetAddressClass(string address)
        {
            int[] octets = ParseAddressWithPrefix(address);
            if (octets[0] < 128) return "A类";
            else if ((octets[0] < 192) && (octets[0] > 127)) return "B类";
            else if ((octets[0] < 224) && (octets[0] > 191)) return "C类";
            else if ((octets[0] < 240) && (octets[0] > 223)) return "D类";
            else return "E类地址";
        }

        /// <summary>
        /// 由掩码格式IP计算广播地址的二进制位
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public int[] GetBroadcastBits(string address)
        {
            int[] octets = this.ParseAddressWithPrefix(address);
            int[] bits = this.ParseAddressBits(address);
            for (int i = octets[4]; i < 32; i++)
            {
                bits[i] = 1;
            }
            return bits;
        }

        /// <summary>
        /// 由掩码格式IP计算十进制的广播地址及掩码位数
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public int[] GetBroadcastOctets(string address)
        {
            int[] bits = this.GetBroadcastBits(address);
            int[] octets = this.BitsToOctets(bits);
            octets[4] = Convert.ToInt32(address.Split(new char[] { '/' })[1]);
            return octets;
        }

        /// <summary>
        /// 由IP地址和掩码格式计算可用的IP地址段
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public string[] GetUsableHostRange(string address)
        {
            string[] usable = new string[2];
            int[] broadcast = this.GetBroadcastOctets(address);
            // Parses the same text again; the prefix is read from broadcast[4], because the fifth
            // slot of network is 0.
            int[] network = this.GetNetworkOctets(address);

            // At /31 and /32 there is no network or broadcast address to leave out.
            int edge = broadcast[4] < 31 ? 1 : 0;
            string TMP = "";
            for (int i = 0; i < 3; i++)
            {
                TMP = TMP + network[i] + ".";
            }
            TMP = TMP + (network[3] + edge) + " - ";
            for (int i = 0; i < 3; i++)
            {
                TMP = TMP + broadcast[i] + ".";
            }
            TMP = TMP + (broadcast[3] - edge);

            usable[0] = TMP;
            // Usable count is 2^(32 - prefix) - 2, for example 62 at /26, and 2^(32 - prefix) at
            // /31 and /32.
            usable[1] = " (" + ((int)Math.Pow(2, 32 - broadcast[4]) - 2 * edge) + ")";

            return usable;

        }

        /// <summary>
        /// 由IP地址和掩码格式计算网络地址范围
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public string[] GetNetworkRange(string address)
        {
            string[] NetLimit = new string[1];
            int[] broadcast = this.GetBroadcastOctets(address);
            int[] network = this.GetNetworkOctets(address);
            string TMP = "";
            for (int i = 0; i < 3; i++)
            {
                TMP = TMP + network[i] + ".";
            }
            TMP = TMP + network[3] + " - ";
            for (int i = 0; i < 3; i++)
            {
                TMP = TMP + broadcast[i] + ".";
            }
            TMP = TMP + broadcast[3];
            NetLimit[0] = TMP;
            return NetLimit;
        }

        /// <summary>
        /// 根据主机数计算子网掩码位数、子网大小和子网个数
        /// </summary>
        /// <param name="prefix"></param>
        /// <param name="blockSize"></param>
        /// <param name="hostCount"></param>
        /// <returns></returns>
        public int CalculateSubnetSize(ref int prefix, ref int blockSize, int hostCount)
        {
            int hosts = 0;
            // Tries host-bit counts from 2 upward and stops at the first whose 2^hostBits - 2
            // usable hosts cover hostCount, so host counts of 0 to 2 all give /30 blocks of 4.
            for (int hostBits = 2; hostBits < 33; hostBits++)
            {
                hosts = (int)Math.Pow(2, hostBits) - 2;
                if (hosts >= hostCount)
                {
                    blockSize = hosts + 2;
                    int oldPrefix = prefix;
                    prefix = 32 - hostBits;
                    // prefix is both input and output. With prefix 24 and hostCount 50, hostBits 6
                    // gives 62 hosts, blockSize 64, prefix 26 and 2^(26-24) = 4 subnets. When the
                    // new prefix is shorter than the old one, the exponent is negative and the int
                    // cast drops the fraction, giving 0.
                    return (int)Math.Pow(2, prefix - oldPrefix);
                }
            }
            // Reached only if no host-bit count up to 32 covers hostCount.
            return -1;
        }

        /// <summary>
        /// 获取某IP地址段下，按主机数 hostCount 划分的所有子网信息
        /// </summary>
        /// <param name="address"></param>
        /// <param name="hostCount"></param>
        /// <returns></returns>
        public List<string> SplitIntoSubnets(string address, int hostCount)
        {
            List<string> subnets = new List<string>();
            // Replaces the subnet cursor with the parsed address; its fifth slot is the starting
            // prefix, which CalculateSubnetSize reads and overwrites through the mask field.
            subDec5 = this.ParseAddressWithPrefix(address);
            int blockSize = 0;
            this.mask = this.subDec5[4];
            int subnetCount = this.CalculateSubnetSize(ref this.mask, ref blockSize, hostCount);
            this.subDec5[4] = this.mask;
            subnets.Add(this.FormatAddressWithPrefix(this.subDec5));
            // Each further entry comes from advancing the shared cursor, so .64/26, .128/26 and
            // .192/26 follow the first. A count of 1, 0 or -1 leaves only the first entry.
            for (int i = 2; i <= subnetCount; i++)
            {
                subnets.Add(this.NextSubnetAddress(blockSize));
            }

            return subnets;
        }

        /// <summary>
        /// 按子网大小计算下一个子网的地址。
        /// 如：当IP地址为192.168.1.1/24，如果把子网掩码改为26,前后两个IP地址有以下情况：
        ///     192.168.1.1 - 192.168.1.65
        ///     192.168.1.65 - 192.168.1.129
        ///     192.168.1.129 - 192.168.1.193
        ///     该函数可以依次计算出这4个不同范围的IP地址。
        /// </summary>
        /// <param name="blockSize"></param>
        /// <returns></returns>
        public string NextSubnetAddress(int blockSize)
        {
            // Picks the octet whose unit matches the block size. Blocks under 256 add to the last
            // octet, and blocks up to 65535 add blockSize/256 to the third, so a /22 block of 1024
            // adds 4; larger blocks work the same way up to the first octet.
            if (blockSize < 256)
            {
                subDec5[3] += blockSize;
                // When an octet passes 255 it is set to 0 and the octet above gains 1, with at
                // most one carry per level.
                if (subDec5[3] > 255)
                {
                    subDec5[3] = 0;
                    subDec5[2]++;
                    if (subDec5[2] > 255)
                    {
                        subDec5[2] = 0;
                        subDec5[1] += 1;
                        if (subDec5[1] > 255)
                        {
                            subDec5[1] = 0;
                            subDec5[0] += 1;
                        }
                    }
                }
            }
            else if (blockSize < 65536)
            {
                subDec5[2] += blockSize / 256;
                if (subDec5[2] > 255)
                {
                    subDec5[2] = 0;
                    subDec5[1] += 1;
                    if (subDec5[1] > 255)
                    {
                        subDec5[1] = 0;
                        subDec5[0] += 1;
                    }
                }
            }
            else if (blockSize < 16777216)
            {
                subDec5[1] += blockSize / 65536;
                if (subDec5[1] > 255)
                {
                    subDec5[1] = 0;
                    subDec5[0] += 1;
                }
            }
            else
            {
                subDec5[0] += blockSize / 16777216;
            }
            // Rewrites the prefix slot on every call so each returned address carries the prefix
            // chosen for the split.
            subDec5[4] = this.mask;
            return this.FormatAddressWithPrefix(subDec5);
        }
    }

}
