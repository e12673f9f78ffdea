/*
 * Handles the "dj" tile setting as an ON/OFF switch, mapped to the two-character codes "01" and
 * "00". HandleRequest converts Settings only for SetValue, otherwise sends "ff", and delegates to
 * Helper.HandleRequest. GetParameters turns the value on the model file's "dj:" line into the list
 * of states offered.
 */
using SuperSignControl.DotnetLib.DriverHelper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using SuperSignControl.DotnetLib.Common;

namespace SuperSignControl.DotnetLib.Features {
    public class TileNaturalMode {
        private static string _commandCode = "dj";

        public static string HandleRequest(MDMControlRequest request) {
            string data = (request.Command == MDMControlCommand.SetValue)
                ? ConvertNaturalModeMDMToCLI(request.Settings)
                : "ff";
            return Helper.HandleRequest(request, _commandCode, data);
        }


        /// <summary>
        /// Case-insensitive. Any pair other than "00" or "01" returns null, and GetParameters adds
        /// that null to its list as it is.
        /// </summary>
        private static string ConvertNaturalModeCLIToMDM(string data)
        {
            string ret = null;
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

        /// <summary>
        /// Also case-insensitive, so "on" gives "01". Any other text returns null, and a null
        /// Settings throws NullReferenceException at ToUpper.
        /// </summary>
        private static string ConvertNaturalModeMDMToCLI(string data)
        {
            string ret = null;
            if (data.ToUpper() == "ON")
                ret = "01";
            else if (data.ToUpper() == "OFF")
                ret = "00";
            return ret;
        }

        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> output = new List<IList<string>>();
            IList<string> listValues = new List<string>();

            try
            {
                string path = (req.CmdPath == "") ? Directory.GetCurrentDirectory() + @"\cmd" : req.CmdPath;
                StreamReader file = new StreamReader(path + "\\" + req.ModelName + ".cmd");
                string ln;
                using (file)
                while ((ln = file.ReadLine()) != null)
                {
                    // Contains matches "dj:" anywhere in the line, so the first line holding that
                    // text is the one used.
                    if (ln.Contains("dj:"))
                    {
                        string value = "";
                        string[] s = ln.Split(':');

                        for (int i = 0; i < s.Length; i++)
                        {
                            if (i % 2 != 0)
                                value = s[i];
                        }

                        // On "NA" the list itself becomes null, so the output's single entry is
                        // null rather than an empty list.
                        if (value.Contains("NA"))
                        {
                            listValues = null;
                            break;
                        }

                        // Walks the value in two-character steps, so "0001" yields OFF and then
                        // ON. An odd length makes the last Substring throw. The catch below then
                        // keeps the entries already added and returns that partial list.
                        for (int i = 0; i < value.Length; i += 2)
                            listValues.Add(ConvertNaturalModeCLIToMDM(value.Substring(i, 2)));

                        break;

                    }

                }
            }
            catch { }



            output.Add(listValues);
            return output;
        }
    }
}
