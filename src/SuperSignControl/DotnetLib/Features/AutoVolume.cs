/*
 * Turns an on/off setting into the "du" data "01" or "00" for sets, sends "ff" for reads, and
 * passes the result through Helper.HandleRequest. GetParameters reads the model's .cmd file and
 * splits the value after "du:" into two-character codes. A value containing "NA" gives a null
 * list, which the outer list still holds as its single entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    public class AutoVolume
    {
        private static string _commandCode = "du";

        public static string HandleRequest(MDMControlRequest request)
        {
            string data = request.Command == MDMControlCommand.SetValue ? ConvertAutoVolumeMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, data);
        }

        private static string ConvertAutoVolumeCLIToMDM(string data)
        {
            string ret = null;

            // Upper-cases the code before matching. Codes other than "00" and "01" give null.
            switch (data.ToUpper())
            {
                case "01":
                    ret = "ON";
                    break;

                case "00":
                    ret = "OFF";
                    break;
            }

            return ret;
        }

        private static string ConvertAutoVolumeMDMToCLI(string data)
        {
            string ret = null;

            // The comparison ignores letter case, so "on" and "On" both give "01". Any other
            // setting gives null.
            if (data.ToUpper() == "ON")
                ret = "01";
            else if (data.ToUpper() == "OFF")
                ret = "00";

            return ret;
        }

        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> rets = new List<IList<string>>();
            IList<string> paramList1 = new List<string>();

            // An empty CmdPath falls back to a "cmd" folder under the current directory. A missing
            // model file throws here, uncaught.
            string cmdPath = req.CmdPath == "" ? (Directory.GetCurrentDirectory() + "\\cmd") : req.CmdPath;
            StreamReader sr = new StreamReader(cmdPath + "\\" + req.ModelName + ".cmd");

            string line;
            // Every line containing "du:" is processed, with no early exit, so later matching
            // lines add further codes after those from earlier lines.
            using (sr)
            while ((line = sr.ReadLine()) != null)
            {
                if (line.Contains("du:"))
                {
                    string value = "";
                    char[] delimiterChars = { ':' };
                    string[] words = line.Split(delimiterChars);

                    for (int i = 0; i < words.Length; i++)
                    {
                        if (i % 2 != 0) value = words[i];
                    }

                    // The value is upper-cased before the check, so a lower-case "na" also nulls
                    // the list.
                    if (value.ToUpper().Contains("NA"))
                        paramList1 = null;
                    else if (value != null)
                    {
                        // Splits the value into pairs, so "0001" gives "00" and then "01". An
                        // odd-length value makes the last Substring throw
                        // ArgumentOutOfRangeException.
                        for (int i = 0; i < value.Length; i += 2)
                            paramList1.Add(value.Substring(i, 2));
                    }
                    else
                        paramList1 = null;
                }
            }

            rets.Add(paramList1);

            return rets;
        }
    }
}
