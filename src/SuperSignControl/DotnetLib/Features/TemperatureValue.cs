/*
 * Reads values for command code "dn" through Helper.HandleRequest by sending "ff". SetValue throws
 * NotSupportedException. ConvertTemperatureValueCLIToMDM turns a reply made of hex byte pairs into
 * comma-separated decimal values, with "FF" shown as "NG". GetParameters adds the label "Enable"
 * when the model's .cmd file has a "dn:" line not marked "NA", and sets the list to null when it
 * is marked "NA".
 */
using SuperSignControl.DotnetLib.DriverHelper;
using System.Collections.Generic;
using System;
using System.Globalization;
using SuperSignControl.DotnetLib.Common;
using System.IO;
using System.Text;

namespace SuperSignControl.DotnetLib.Features
{
    public class TemperatureValue
    {
        #region Constants
        static string _commandCode = "dn";
        #endregion

        #region Main program
        public static string HandleRequest(MDMControlRequest request)
        {
            // SetValue reaches a converter that always throws, so only reads produce a command.
            string input = (request.Command == MDMControlCommand.SetValue) ? ConvertTemperatureValueMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, input);
        }
        #endregion

        /// <summary>
        /// Each two-character hex pair becomes a decimal number, and "FF" becomes "NG". For
        /// example, "1AFF20" gives "26, NG, 32". A one-character input is parsed whole, while an
        /// empty or odd-length input makes int.Parse or Substring throw.
        /// </summary>
        static string ConvertTemperatureValueCLIToMDM(string data)
        {
            if (data.Length >= 2)
            {
                string val = null;
                for (int i = 0; i < data.Length; i += 2)
                {
                    if (data.Substring(i, 2).ToUpper() == "FF")
                        val += "NG";
                    else
                        val += int.Parse(data.Substring(i, 2), System.Globalization.NumberStyles.HexNumber).ToString();
                    // The separator is added after every pair except the last. For a length of 6,
                    // it is added when i is 0 or 2 but not when i is 4.
                    if (i < (data.Length - 2))
                        val += ", ";
                }
                return val;
            }
            else
                return int.Parse(data, System.Globalization.NumberStyles.HexNumber).ToString();
        }
        static string ConvertTemperatureValueMDMToCLI(string data)
        {
            throw new NotSupportedException();
        }

        //TemperatureValue
        public static object GetParameters(SuperSignControl.DotnetLib.Common.MDMControlRequest req)
        {
            IList<IList<string>> mainCollection = new List<IList<string>>();
            IList<string> datacollection = new List<string>();

            // No try/catch wraps this method, so a missing .cmd file or a null req throws to the
            // caller instead of returning an empty list.
            string cmdpath = req.CmdPath == "" ? Directory.GetCurrentDirectory() + "\\cmd" : req.CmdPath;
            StreamReader sr = new StreamReader(cmdpath + "\\" + req.ModelName + ".cmd");
            string line;
            using (sr)
            while ((line = sr.ReadLine()) != null)
            {
                if (line.Contains("dn:"))
                {
                    string s = "";
                    char[] delimit = new char[] { ':' };
                    string[] read = line.Split(delimit);
                    for (int i = 0; i < read.Length; i++)
                    {
                        if (i % 2 != 0)
                        {
                            s = read[i];
                        }
                    }
                    // "NA" makes the inner list null. A later non-NA "dn:" line would then throw
                    // from Add, and nothing here catches it.
                    if (s.Contains("NA"))
                    {
                        datacollection = null;
                    }
                    else
                    {
                        // One "Enable" label is added for each matching non-NA line. The value's
                        // digits are not used.
                        datacollection.Add("Enable");
                    }
                }
            }
            mainCollection.Add(datacollection);
            return mainCollection;
        }
    }
}
