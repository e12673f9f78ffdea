/*
 * Maps an on/off setting, sent under command code "dj", between the MDM values "TXT_ON"/"TXT_OFF"
 * and the two-digit codes "01"/"00". HandleRequest sends "ff" unless the command is SetValue; for
 * SetValue it sends the converted Settings, which is null for any other text. GetParameters finds
 * the "dj:" line in the model's .cmd file and turns the hex pairs on it into the list of allowed
 * MDM values.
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
    public class TileNaturalMode
    {
        private static string _commandCode = "dj";

        public static string HandleRequest(MDMControlRequest request)
        {
            string setValue = (request.Command == MDMControlCommand.SetValue) ? ConvertNaturalModeMDMToCLI(request.Settings) : "ff";
            return DotnetLib.DriverHelper.Helper.HandleRequest(request, _commandCode, setValue);
        }

        /// <summary>
        /// ToUpper makes the comparison case-insensitive. Any pair other than "00" or "01" yields
        /// null, and a null argument throws NullReferenceException.
        /// </summary>
        private static string ConvertNaturalModeCLIToMDM(string data)
        {
            string retval = null;
            switch (data.ToUpper())
            {
                case "01":
                    retval = "TXT_ON";
                    break;
                case "00":
                    retval = "TXT_OFF";
                    break;
                default:
                    break;
            }
            return retval;
        }

        private static string ConvertNaturalModeMDMToCLI(string data)
        {
            string retval = null;
            if (data.ToUpper() == "TXT_ON")
            {
                retval = "01";
            }
            else if (data.ToUpper() == "TXT_OFF")
            {
                retval = "00";
            }
            return retval;
        }

        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> retval = new List<IList<string>>();
            IList<string> retval1 = new List<string>();
            try
            {
                // The file is resolved as cmd\<ModelName>.cmd under the process's current
                // directory. If it cannot be opened, the empty catch below swallows the exception,
                // and an empty list is returned rather than null.
                StreamReader sr = new StreamReader(Directory.GetCurrentDirectory() + "\\cmd" + "\\" + req.ModelName + ".cmd");
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    if (line.Contains("dj:"))
                    {
                        StringBuilder rtstring = new StringBuilder();
                        string s1 = "";
                        char[] delimiterChars = { ':' };
                        string[] words = line.Split(delimiterChars);
                        // After splitting on ':', s1 holds the last odd-indexed piece. For
                        // example, "dj:0100" gives ["dj","0100"] and s1 = "0100".
                        for (int i = 0; i < words.Length; i++)
                        {
                            if (i % 2 != 0)
                            {
                                s1 = words[i];
                            }
                        }
                        if (s1.Contains("NA"))
                        {
                            retval1 = null;
                            break;
                        }
                        // Walks s1 two characters at a time, so "0100" yields
                        // ["TXT_ON","TXT_OFF"], and unrecognised pairs add null entries. With an
                        // odd-length s1, the last Substring throws; the catch absorbs it and keeps
                        // the pairs already added.
                        for (int i = 0; i < s1.Length; i += 2)
                        {
                            retval1.Add(ConvertNaturalModeCLIToMDM(s1.Substring(i, 2)));
                        }
                        break;
                    }
                }
            }
            catch { }
            retval.Add(retval1);
            return retval;
        }
    }
}
