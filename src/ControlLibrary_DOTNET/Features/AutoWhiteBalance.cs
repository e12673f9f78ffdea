using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ControlLibrary_DOTNET.Common;
using ControlLibrary_DOTNET.DriverHelper;
using System.IO;

namespace ControlLibrary_DOTNET.Features
{
    /// <summary>
    /// Sends white-balance calibration commands under code "wc". Get and set use the same byte
    /// conversion.
    /// </summary>
    public class AutoWhiteBalance
    {
        private static string _commandCode = "wc"; // AWB Feature's code-code.

        /// <summary>
        /// Builds the feature command for a get or set request.
        /// </summary>	
        /// <param name="request"> request information including  request command definy which indicate getvalue or setvalue action configuration.  </param>
        /// <returns> Feature command </returns>
        public static string HandleRequest(MDMControlRequest request)
        {
            // The converted bytes go to the helper for every command type, so the settings string
            // also decides what a get request sends.
            return Helper.HandleRequest(request, _commandCode, ConvertAutoCalibrationMDMToCLI(request.Settings));
        }

        /// <summary>
        /// Converts the Output received from the CLICommand class to its appropriate string value.
        /// </summary>
        /// <param name="data">The Output parameter from the CLICommand class.</param>
        /// <returns>The appropriate string value based on the input.</returns>
        private static string ConvertAutoCalibrationCLIToMDM(string data)
        {
            return data;
        }

        private static byte[] ConvertAutoCalibrationMDMToCLI(string data)
        {
            // Each of these values is sent as its two hex digits in ASCII: "16" becomes "10",
            // giving 0x31 0x30, and "255" becomes "FF", giving 0x46 0x46.
            if (data == "00" || data == "16" || data == "255")
            {
                byte[] buf = new byte[2];
                buf[0] = (byte)int.Parse(data).ToString("X2").ToCharArray(0, 2)[0];
                buf[1] = (byte)int.Parse(data).ToString("X2").ToCharArray(0, 2)[1];
                return buf;
            }

            // Settings shorter than two characters match no branch.
            if (data == null || data.Length < 2)
                return null;

            if (data.Substring(0, 2) == "20")
            {
                // Skips the two-digit prefix and its separator, so "20 AB" leaves "AB".
                string dataValue = data.Substring(3);

                byte[] ansiiBytes = System.Text.Encoding.ASCII.GetBytes(dataValue);
                // The output holds three prefix bytes plus two hex-digit characters per input
                // character, so "20 AB" gives 3 + 2*2 = 7 bytes.
                byte[] cliValue = new byte[3 + dataValue.Length * 2];
                // The prefix is the ASCII characters '2', '0' and a space, matching the branch
                // selector.
                cliValue[0] = 0x32;
                cliValue[1] = 0x30;
                cliValue[2] = 0x20;
                int j = 3;
                foreach (byte x in ansiiBytes)
                {
                    cliValue[j++] = (byte)(x.ToString("X2").ToCharArray(0, 2)[0]);
                    cliValue[j++] = (byte)(x.ToString("X2").ToCharArray(0, 2)[1]);
                }

                return cliValue;
            }

            // This check is not chained to the "20" branch with else, but both cannot match the
            // same input, so only one branch runs.
            if (data.Substring(0, 2) == "50")
            {
                string dataValue = data.Substring(3);
                // The array holds the three prefix bytes and the two value bytes at indexes 3 and 4.
                byte[] cliValue = new byte[5];
                cliValue[0] = 0x35;
                cliValue[1] = 0x30;
                cliValue[2] = 0x20;
                // Only "03" and "02" are recognised; every other value is sent as "01".
                if (dataValue == "03")
                {
                    cliValue[3] = 0x30;
                    cliValue[4] = 0x33;
                }
                else if (dataValue == "02")
                {
                    cliValue[3] = 0x30;
                    cliValue[4] = 0x32;
                }
                else
                {
                    cliValue[3] = 0x30;
                    cliValue[4] = 0x31;
                }

                return cliValue;
            }
            else if (data.Substring(0, 2) == "30")
            {
                string dataValue = data.Substring(3);
                string[] dataStr = dataValue.Split(' ');
                int length = dataStr.Length;

                // Each space-separated item takes two bytes per ASCII character, plus one space
                // between items: 2 items of 5 characters give 3 + 20 + 1 = 24 bytes.
                byte[] cliValue = new byte[3 + 2 * System.Text.Encoding.ASCII.GetByteCount(dataValue) - (length - 1)];
                cliValue[0] = 0x33;
                cliValue[1] = 0x30;
                cliValue[2] = 0x20;
                int cliIndex = 3;

                for (int i = 0; i < length; i++)
                {
                    // Each item fills exactly the bytes sized for it above.
                    byte[] ansiiBytes = System.Text.Encoding.ASCII.GetBytes(dataStr[i]);
                    foreach (byte x in ansiiBytes)
                    {
                        cliValue[cliIndex++] = (byte)(x.ToString("X2").ToCharArray(0, 2)[0]);
                        cliValue[cliIndex++] = (byte)(x.ToString("X2").ToCharArray(0, 2)[1]);
                    }
                    if (i != length - 1)
                        cliValue[cliIndex++] = (byte)(Convert.ToByte(0x20));
                }

                return cliValue;
            }
            else if (data == "60")
            {
                byte[] cliValue = new byte[2];
                cliValue[0] = (byte)(Convert.ToByte(0x36));
                cliValue[1] = (byte)(Convert.ToByte(0x30));
                return cliValue;
            }
            else
                return null;
        }
        /// <summary>
        /// Returns the value list for the feature that was supplied
        /// </summary>
        /// <returns>A list of valid values pertaining to the control property(feature).</returns>
        public static object GetParameters(MDMControlRequest req)
        {
            // Any error, including a missing command file, is swallowed, and the list built up to
            // that point is returned.
            IList<IList<string>> lists = new List<IList<string>>();
            IList<string> list = new List<string>();

            try
            {
                StreamReader reader;
                string line;
                string path = Directory.GetCurrentDirectory() + @"\cmd";

                //Read the command
                using (reader = new StreamReader(path + @"\" + req.ModelName + ".cmd"))
                {
                    while ((line = reader.ReadLine()) != null)
                    {
                        // Every "wc:" line is visited. An "NA" line nulls the list, and a later
                        // line then throws and is swallowed.
                        if (line.Contains("wc:"))
                        {
                            StringBuilder strBuilder = new StringBuilder();
                            string data = "";
                            char[] delete = { ':' };

                            string[] strArray = line.Split(delete);
                            for (int i = 0; i < strArray.Length; i++)
                            {
                                if (i % 2 != 0)
                                    data = strArray[i] as string;
                            }

                            // Each supported line adds one "AUTO_WHITEBALANCE" entry, so two such
                            // lines add it twice.
                            if (data.ToUpper().Contains("NA"))
                                list = null;
                            else
                                list.Add("AUTO_WHITEBALANCE");
                        }
                    }
                }
            }
            catch { }
            lists.Add(list);
            return lists;
        }
    }
}
