/*
 * Bridges one display setting, sent under command code "dz", between MDM requests and the driver
 * helper, and reports the choices a given model offers. HandleRequest sends "ff" for any command
 * other than SetValue; for SetValue it converts request.Settings, and that conversion throws
 * NotSupportedException. ConvertTileModeCheckCLIToMDM turns a six-character reply into a
 * flag-and-coordinates string. GetParameters reads the model's .cmd file and returns three option
 * lists: the two flag states and two coordinate ranges of 0 to 15.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    public class TileModeCheck
    {
        private static string _commandCode = "dz";

        private static Dictionary<string, string> _cachedValue = new Dictionary<string, string>();

        public static string HandleRequest(MDMControlRequest request)
        {
            // The converter runs only when Command is SetValue, so get-style requests never reach
            // the throwing method and always carry "ff".
            string setValue = (request.Command == MDMControlCommand.SetValue) ? ConvertTileModeCheckMDMToCLI(request.Settings) : "ff";
            return DotnetLib.DriverHelper.Helper.HandleRequest(request, _commandCode, setValue);
        }

        /// <summary>
        /// Reads the reply as three two-character fields: flag, X, Y. Example: "010302" gives flag
        /// "01", X "03", Y "02", and the result "TXT_ON,02,03", with Y written before X and both
        /// kept as raw text. Any reply containing "NG" returns "TXT_OFF" with no coordinates. A
        /// reply shorter than six characters makes Substring throw ArgumentOutOfRangeException.
        /// </summary>
        private static string ConvertTileModeCheckCLIToMDM(string data)
        {
            if (data.Contains("NG"))
            {
                return "TXT_OFF";
            }
            string tileCheckModeFlag = data.Substring(0, 2);
            string tileModeDisplayX = data.Substring(2, 2);
            string tileModeDisplayY = data.Substring(4, 2);
            StringBuilder ret = new StringBuilder();
            // A flag other than "00" or "01" appends nothing, so the result starts with the comma,
            // as in ",02,03".
            switch (tileCheckModeFlag)
            {
                case "00":
                    ret.Append("TXT_OFF");
                    break;
                case "01":
                    ret.Append("TXT_ON");
                    break;
            }
            ret.Append(",");
            ret.Append(tileModeDisplayY);
            ret.Append(",");
            ret.Append(tileModeDisplayX);
            return ret.ToString();
        }

        private static string ConvertTileModeCheckMDMToCLI(string data)
        {
            throw new NotSupportedException();
        }

        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> retval = new List<IList<string>>();
            IList<string> retval1 = new List<string>();
            IList<string> retval2 = new List<string>();
            IList<string> retval3 = new List<string>();
            try
            {
                StreamReader sr = new StreamReader(Directory.GetCurrentDirectory() + "\\cmd" + "\\" + req.ModelName + ".cmd");
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    // Matches "dz" anywhere in the line, with no colon required, and only the
                    // first matching line is used.
                    if (line.Contains("dz"))
                    {
                        StringBuilder rtstring = new StringBuilder();
                        string s1 = "";
                        char[] delimiterChars = { ':' };
                        string[] words = line.Split(delimiterChars);
                        for (int i = 0; i < words.Length; i++)
                        {
                            if (i % 2 != 0)
                            {
                                s1 = words[i];
                            }
                        }
                        // With "NA", only the first list becomes null; the two coordinate lists
                        // stay empty.
                        if (s1.Contains("NA"))
                        {
                            retval1 = null;
                            break;
                        }
                        retval1.Add("TXT_OFF");
                        retval1.Add("TXT_ON");

                        // The hex literals 0x00 to 0x0F still produce decimal text "0" to "15"
                        // through ToString. The same 16 values fill both coordinate lists.
                        for (int i = 0x00; i <= 0x0F; i++)
                        {
                            retval2.Add(i.ToString());
                        }

                        for (int i = 0x00; i <= 0x0F; i++)
                        {
                            retval3.Add(i.ToString());
                        }
                        break;
                    }
                }
            }
            catch { }
            retval.Add(retval1);
            retval.Add(retval2);
            retval.Add(retval3);
            return retval;
        }
    }
}
