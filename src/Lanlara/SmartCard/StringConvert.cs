/*
 * Static helpers without state. They turn hex text into bytes or an integer, map characters
 * one-to-one onto bytes and back, split zero-separated byte arrays into strings, and write bytes
 * as uppercase hex.
 */
using System;
using System.Text;
using System.Collections.Specialized;

namespace Lanlara.SmartCard
{
    public class StringConvert
    {
        public static byte[] HexStringToByteArray(string HexString)
        {
            // The ends are trimmed and inner spaces removed, but not tabs. Each pair is then read
            // as one byte in either letter case, so "0A 1b" gives {0x0A, 0x1B}. An odd count
            // throws FormatException, as does a non-hex pair in Convert.ToByte.
            string tmpHexString = HexString.Trim();
            tmpHexString = tmpHexString.Replace(" ", "");

            int HexStringLen = tmpHexString.Length / 2;

            if ((tmpHexString.Length & 1) == 1) 
            {
                throw new FormatException("String has a odd length");
            }

            byte[] tmp = new byte[HexStringLen];

            for (int i = 0;i < HexStringLen;i++)
            {
                tmp[i] = Convert.ToByte(tmpHexString.Substring(i * 2, 2), 16);
            }
            return tmp;
        }

        public static int HexStringToIntBigEndian(string HexString)
        {
            // The cleaned string is read as one hex number with the first digit most significant,
            // so "01 00" gives 256. "FFFFFFFF" gives -1, and more than eight digits throw
            // OverflowException.
            string tmpHexString = HexString.Trim();
            tmpHexString = tmpHexString.Replace(" ", "");

            return Int32.Parse(tmpHexString, System.Globalization.NumberStyles.HexNumber);
        }

        public static byte[] StringToByteArray(string s)
        {
        	// Only the low 8 bits of each char are kept, so U+0416 becomes 0x16. ByteArrayToString
        	// turns bytes back into chars U+0000 to U+00FF.
        	int count = s.Length;
        	byte[] data = new byte[count];

		    for (int i = 0;i < count;i++)
		    {
		    	data[i] = (byte)s[i];
		    }
		    return data;
        }

        public static string ByteArrayToString(byte[] arr)
        {
            return ByteArrayToString(arr, 0, arr.Length);
        }


        public static string ByteArrayToString(byte[] arr, int offset, int len)
        {
            string s = "";
		
		    for (int i = 0; i < len; i++) 
		    {
		    	s += (char)arr[offset + i];
		    }
		    return s;
        }

        private byte[] String2StringC1251(string Str)
        {
            byte[] Data = new byte[Str.Length + 1];
            Encoding enc = Encoding.GetEncoding(1251);
            enc.GetBytes(Str, 0, Str.Length,  Data, 0);
            Data[Str.Length] = 0;
            return Data;
        }

        public static StringCollection ParseCMultStringUtf8(byte[] arr)
        {
            // Each run of bytes ending in a zero is read as code page 1251 text, re-encoded to
            // UTF-8 and decoded. Parsing stops at a zero that starts a run, so {'A','B',0,'C',0,0}
            // yields "AB" and "C". Bytes after the last zero are ignored.
            StringCollection stringList = new StringCollection();
            int strStartPos = 0;
            string str;
            byte[] strUtf8;
            byte[] strCp1251;
            char[] chars;
            Encoding sourceEnc = Encoding.GetEncoding(1251); // codepage 1251 - ANSI Cyrillic
            Encoding targetEnc = Encoding.UTF8;

            for(int i = 0; i < arr.Length; i++)
            {
                if(arr[i] == 0)
                {
                    if(i == strStartPos) //no valid data in input array - strings of MULT_STRING begins from 1st byte of array, not from 0th
                        break;
                    strCp1251 = new byte[i - strStartPos];
                    Util.memcpy(strCp1251, 0, arr, strStartPos, i - strStartPos);
                    strUtf8 = Encoding.Convert(sourceEnc, targetEnc, strCp1251);
                    chars = new char[targetEnc.GetCharCount(strUtf8, 0, strUtf8.Length)];
                    targetEnc.GetChars(strUtf8, 0, strUtf8.Length, chars, 0);
                    str = new String(chars);
                    if(str == "") //end of MULT_STRING array
                        break;
                    stringList.Add(str);
                    strStartPos = i + 1;
                }
            }

            return stringList;

        }

        public static string ByteArrayToHexString(byte[] hex)
        {
            return ByteArrayToHexString(hex, 0, hex == null ? 0 : hex.Length);
        }


        public static string ByteArrayToHexString(byte[] hex, int offset, int len)
        {
            StringBuilder hex_stream = new StringBuilder("");

            // A null array returns an empty string before any range check. Otherwise each byte
            // becomes two uppercase digits, so {0x0A, 0xFF} gives "0AFF".
            if (hex == null)
            {
                return hex_stream.ToString();
            }

            if ((offset < 0) || (len < 0) || (offset + len > hex.Length))
            {
                throw new ArgumentOutOfRangeException("Position is out of range");
            }

            for (int i = 0; i < len; i++)
            {
                hex_stream.AppendFormat("{0:X2}", hex[offset + i]);
            }
            return hex_stream.ToString();
        }
    }
}
