/*
 * Computes MD5 digests of strings and files as uppercase hex text, and converts strings to and
 * from character-code forms. The three public MD5 methods differ only in where the bytes come from
 * (a named encoding, a code page, or a file's contents), all hash through ComputeMd5, and each
 * zero-pads every byte to two hex digits. GenUserMachineInfo writes a "hex codes, dot, rest"
 * string that ParseUserMachineInfo reads back, and String2Int and Int2String form a matching pair
 * over decimal codes joined by '-'.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace Common
{
    public class Crypter
    {
        public static string MD5OfStringUTF8(string str)
        {
            return MD5OfString(str,"UTF-8");
        }

        public static string MD5OfString(string str,string encodingName)
        {
            try
            {
                // An unknown encoding name makes GetEncoding throw; that exception is rethrown by
                // the catch below.
                byte[] buffer = ComputeMd5(System.Text.Encoding.GetEncoding(encodingName).GetBytes(str));
                string result = "";
                string temp = null;
                for (int i = 0; i < buffer.Length; i++)
                {
                    // "X" drops a leading zero (0x0A gives "A"), so it is padded to "0A"; the 16
                    // MD5 bytes thus yield exactly 32 characters.
                    temp = buffer[i].ToString("X");
                    if (temp.Length < 2)
                    {
                        result += "0";
                    }
                    result += temp;
                }

                return result;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public static string MD5OfFile(string filename)
        {
            byte[] md5bytes;
            using (FileStream file = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                // The whole file is held in memory before hashing.
                byte[] buffer = new byte[file.Length];
                new BinaryReader(file).Read(buffer, 0, (int)file.Length);
                md5bytes = ComputeMd5(buffer);
            }
            string md5 = "";
            string temp = null;
            for (int i = 0; i < md5bytes.Length; i++)
            {
                temp = md5bytes[i].ToString("X");
                if (temp.Length < 2)
                {
                    md5 += "0";
                }
                md5 += temp;
            }
            return md5;
        }

        /// <summary>
        /// Same as the name-based overload, but the encoding is chosen by numeric code page.
        /// </summary>
        public static string MD5OfString(string str, int encodingCodepage)
        {
            try
            {
                byte[] buffer = ComputeMd5(System.Text.Encoding.GetEncoding(encodingCodepage).GetBytes(str));
                string result = "";
                string temp = null;
                for (int i = 0; i < buffer.Length; i++)
                {
                    temp = buffer[i].ToString("X");
                    if (temp.Length < 2)
                    {
                        result += "0";
                    }
                    result += temp;
                }

                return result;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Takes object but casts to byte[], so any other argument throws InvalidCastException.
        /// </summary>
        static byte[] ComputeMd5(object o)
        {
            return new MD5CryptoServiceProvider().ComputeHash((byte[])o);
        }

        /// <summary>
        /// Each character of mb becomes its code in uppercase hex, joined by '-', then "." and the
        /// trimmed hd; for example ("AB", "X1") gives "41-42.X1".
        /// </summary>
        public static string GenUserMachineInfo(string mb, string hd)
        {
            int N;
            StringBuilder sbr = new StringBuilder();
            StringBuilder msbr = new StringBuilder();
            for (N = 0; N < mb.Trim().Length; N++)
            {
                int ascii = Convert.ToInt32(mb[N]);//字符转ascii码
                msbr.Append(ascii.ToString("X").Trim());//ascii码转16进制(大写)
                // Stops before appending a trailing '-' after the last code.
                if (N == mb.Trim().Length - 1) break;
                msbr.Append("-");
            }
            sbr.Append(msbr.ToString() + ".");
            sbr.Append(hd.Trim());
            return sbr.ToString().Trim();
        }

        /// <summary>
        /// 解析用户机器信息
        /// </summary>
        /// <param name="machineInfo"></param>
        /// <returns></returns>
        public static void ParseUserMachineInfo(string machineInfo, out string mb, out string hd)
        {
            int startIndex;
            int endIndex;
            string temp;
            int ascii;
            StringBuilder mbSbr;
            // Everything before the first '.' is the hex part; without a '.', IndexOf returns -1
            // and Substring throws.
            temp = machineInfo.Substring(0, machineInfo.IndexOf('.'));
            mbSbr = new StringBuilder();
            startIndex = 0;
            endIndex = 0;
            for (int i = 0; i < temp.Length; i++)
            {
                if (temp[i] != '-')
                {
                    endIndex++;
                }
                else//取16进制机器码
                {
                    // The span from startIndex to endIndex is one hex code; for "41-42", the '-'
                    // at index 2 decodes "41" to 'A', then both indices jump to 3.
                    ascii = Convert.ToInt32(temp.Substring(startIndex, endIndex - startIndex), 16);
                    mbSbr.Append(Convert.ToChar(ascii));
                    startIndex = endIndex = endIndex + 1;
                }
            }
            // The last code has no '-' after it, so it is decoded here; in "41-42" that is "42" at
            // 3..5, giving 'B'.
            ascii = Convert.ToInt32(temp.Substring(startIndex, endIndex - startIndex), 16);
            mbSbr.Append(Convert.ToChar(ascii));
            mb = mbSbr.ToString();
            // Everything after the first '.', including any further dots, becomes hd.
            hd = machineInfo.Substring(machineInfo.IndexOf('.') + 1);
        }

        /// <summary>
        /// Joins decimal character codes with no separator, so "AB" gives "6566"; unlike
        /// String2Int, the codes cannot be split apart again by Int2String.
        /// </summary>
        public static string String2Int4SN(string val)
        {

            char[] charArray = val.ToCharArray();
            StringBuilder resultUnitCode = new StringBuilder();
            for (int i = 0; i < val.Length; i++)
            {
                resultUnitCode.Append((int)charArray[i]);
            }
            return resultUnitCode.ToString();
        }

        /// <summary>
        /// Decimal codes joined by '-': "AB" gives "65-66", and an empty string gives "".
        /// </summary>
        public static string String2Int(string val)
        {
            StringBuilder sbIntCode = new StringBuilder();
            char[] charArray = val.ToCharArray();

            for (int i = 0; i < val.Length; i++)
            {
                sbIntCode.Append((int)charArray[i]);
                sbIntCode.Append("-");
            }
            if (sbIntCode.Length > 0)
            {
                // Removes the trailing '-'; the length check keeps empty input from failing.
                sbIntCode.Remove(sbIntCode.Length - 1, 1);
            }
            return sbIntCode.ToString();
        }

        /// <summary>
        /// Reads the String2Int form back, turning "65-66" into "AB"; an empty input reaches
        /// Convert.ToInt32("") and throws FormatException.
        /// </summary>
        public static string Int2String(string val)
        {
            StringBuilder result = new StringBuilder();
            string tmpStr;
            int tmpInt;
            int beg = 0;
            int end = 0;
            while ((end = val.IndexOf("-", beg)) != -1)
            {
                tmpStr = val.Substring(beg, end - beg);
                tmpInt = Convert.ToInt32(tmpStr);
                result.Append((char)tmpInt);
                beg = end + 1;
            }
            // The text after the last '-' (or the whole string if there is none) is the final
            // code.
            tmpStr = val.Substring(beg);
            tmpInt = Convert.ToInt32(tmpStr);
            result.Append((char)tmpInt);
            return result.ToString();
        }

    }
}
