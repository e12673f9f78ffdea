/*
 * Builds the raw byte data for the "wc" command from a text setting and sends it through
 * Helper.HandleRequest for every request, reads included. The converter picks a format from the
 * setting. A few fixed codes become two hex-digit characters. The "20", "30" and "50" prefixes are
 * followed by a separator and a payload that is rewritten as ASCII hex digits or chosen from a
 * short set. GetParameters offers the single entry "AUTO_WHITEBALANCE" when the model's .cmd file
 * has a "wc:" line without "NA".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    public class AutoWhiteBalance
    {
        private static string _commandCode = "wc";

        public static string HandleRequest(MDMControlRequest request)
        {
            // There is no read/set branch here. Settings is converted whatever the command is, so
            // a read request passes null data unless its setting is one the converter accepts.
            return Helper.HandleRequest(request, _commandCode, ConvertAutoCalibrationMDMToCLI(request.Settings));
        }

        private static string ConvertAutoCalibrationCLIToMDM(string data)
        {
            return data;
        }

        private static byte[] ConvertAutoCalibrationMDMToCLI(string data)
        {
            // The decimal setting is rewritten as two upper-case hex digits, each stored as its
            // ASCII code. "16" gives "10" (0x31, 0x30), "255" gives "FF" (0x46, 0x46), and "00"
            // gives "00" (0x30, 0x30).
            if (data == "00" || data == "16" || data == "255") //"00"//Power on,"16"//Power on & 최초전원On,"255"//Stop Auto WhiteBalance
            {
                byte[] byteResult = new Byte[2];
                byteResult[0] = (byte)((Int32.Parse(data)).ToString("X2").ToCharArray(0, 2))[0];
                byteResult[1] = (byte)((Int32.Parse(data)).ToString("X2").ToCharArray(0, 2))[1];
                return byteResult;
            }
            else if (data.Substring(0, 2) == "20")//"20 외부신호입력에 의한 On"
            {
                // Substring(3) skips the prefix and the character at index 2, so the payload must
                // follow one separator. A setting shorter than two characters that missed the
                // first test throws at the Substring(0, 2) checks.
                string strData = data.Substring(3);
                byte[] byteData = Encoding.ASCII.GetBytes(strData);
                // The result is three prefix bytes plus two hex-digit characters per payload byte.
                // For example, payload "AB" (0x41, 0x42) becomes the seven characters "20 4142".
                byte[] byteResult = new byte[3 + strData.Length * 2];//두자리식 변환
                byteResult[0] = 0x32;//'2'
                byteResult[1] = 0x30;//0
                byteResult[2] = 0x20;//' '

                int index = 3;
                foreach (byte b in byteData)
                {
                    byteResult[index++] = (byte)((b).ToString("X2").ToCharArray(0, 2))[0];
                    byteResult[index++] = (byte)((b).ToString("X2").ToCharArray(0, 2))[1];
                }

                return byteResult;
            }
            else if (data.Substring(0, 2) == "50")//"50 IP Control for System Block"
            {
                // The result is always five bytes: the "50 " prefix followed by one two-character
                // code.
                string strData = data.Substring(3);
                byte[] byteResult = new byte[5];
                byteResult[0] = 0x35;//'5'
                byteResult[1] = 0x30;//0
                byteResult[2] = 0x20;//' '

                // Only "03" and "02" are carried through; any other payload, including an empty
                // one, sends "01".
                if (strData == "03")
                {
                    byteResult[3] = 0x30;//0
                    byteResult[4] = 0x33;//3                
                }
                else if (strData == "02")
                {
                    byteResult[3] = 0x30;//0
                    byteResult[4] = 0x32;//2
                }
                else
                {
                    byteResult[3] = 0x30;//0
                    byteResult[4] = 0x31;//1
                }

                return byteResult;
            }
            else if (data.Substring(0, 2) == "30")//"30 화이트밸런스 적용"
            {
                // Tokens are split on single spaces, each token's characters become hex pairs, and
                // one 0x20 is written between tokens. For example, "30 a b" gives "30 61 62",
                // which is 3 + 2 × 3 − 1 = 8 bytes.
                string strData = data.Substring(3);
                string[] sArray = strData.Split(' ');
                var arrayCount = sArray.Length;

                // Each character of a token takes two bytes, plus one space between tokens. For
                // example, two tokens of five characters give 3 + 20 + 1 = 24 bytes.
                byte[] byteResult = new byte[3 + 2 * Encoding.ASCII.GetByteCount(strData) - (arrayCount - 1)];
                byteResult[0] = 0x33;//'3'
                byteResult[1] = 0x30;//0
                byteResult[2] = 0x20;//' '

                int index = 3;
                for (int i = 0; i < arrayCount; i++)
                {
                    byte[] byteData = Encoding.ASCII.GetBytes(sArray[i]);
                    foreach (byte b in byteData)
                    {
                        byteResult[index++] = (byte)((b).ToString("X2").ToCharArray(0, 2))[0];
                        byteResult[index++] = (byte)((b).ToString("X2").ToCharArray(0, 2))[1];
                    }
                    if (i != (arrayCount - 1))
                        byteResult[index++] = 0x20;//' '
                }

                return byteResult;
            }
            else if (data == "60")//"60 WB+ Frame Switch"
            {
                // Only the exact setting "60" reaches this branch. "60" followed by a payload
                // matches none of the tests and gives null.
                byte[] byteResult = new byte[2];
                byteResult[0] = 0x36;//'6'
                byteResult[1] = 0x30;//0

                return byteResult;
            }

            // An unrecognised setting yields null data for Helper.HandleRequest.
            return null;
        }

        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> rets = new List<IList<string>>();
            IList<string> paramList1 = new List<string>();

            // Any error while reading, including a missing model file, is swallowed. The list is
            // left as it was at that point.
            try
            {
                string cmdPath = req.CmdPath == "" ? (Directory.GetCurrentDirectory() + "\\cmd") : req.CmdPath;
                StreamReader sr = new StreamReader(cmdPath + "\\" + req.ModelName + ".cmd");

                string line;
                using (sr)
                while ((line = sr.ReadLine()) != null)
                {
                    if (line.Contains("wc:"))
                    {
                        string value = "";
                        char[] delimiterChars = { ':' };
                        string[] words = line.Split(delimiterChars);

                        for (int i = 0; i < words.Length; i++)
                        {
                            if (i % 2 != 0) value = words[i];
                        }

                        // The value is upper-cased before the check, so "na" also counts. Each
                        // matching non-NA line adds another "AUTO_WHITEBALANCE" entry.
                        if (value.ToUpper().Contains("NA"))
                            paramList1 = null;
                        else
                            paramList1.Add("AUTO_WHITEBALANCE");
                    }
                }
            }
            catch
            {
            }

            rets.Add(paramList1);
            return rets;
        }
    }
}
