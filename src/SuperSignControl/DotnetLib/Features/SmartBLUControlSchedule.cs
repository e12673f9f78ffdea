/*
 * Translates an on/off choice for command code "sm" into the two-digit value "01" or "00" and
 * passes it with the request to Helper.HandleRequest; any command other than SetValue sends "ff"
 * instead. GetParameters reads the model's .cmd file, looks for lines containing "sm:", and splits
 * the value after the colon into two-character codes. It returns a one-element list of lists,
 * where the inner entry is null when the file marks the feature "NA".
 */
using SuperSignControl.DotnetLib.DriverHelper;
using System.Collections.Generic;
using System;
using SuperSignControl.DotnetLib.Common;
using System.IO;
using System.Text;

namespace SuperSignControl.DotnetLib.Features
{
    public class SmartBLUControlSchedule
    {
        #region Constants
        static string _commandCode = "sm";
        static Dictionary<string, string> _cachedValue = new Dictionary<string, string>();
        #endregion

        #region Main program
        public static string HandleRequest(MDMControlRequest request)
        {
            // Settings is converted only for SetValue. A setting other than ON or OFF (in any
            // case) becomes null and is still passed to Helper as the input.
            string input = (request.Command == MDMControlCommand.SetValue) ? ConvertSmartBLUControlScheduleMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, input);
        }
        #endregion

        /// <summary>
        /// Case-insensitive: "01" gives "ON" and "00" gives "OFF"; any other code gives null, and a
        /// null argument throws on ToUpper.
        /// </summary>
        static string ConvertSmartBLUControlScheduleCLIToMDM(string data)
        {
            string val = null;
            switch (data.ToUpper())
            {
                case "01":
                    val = "ON"; break;
                case "00":
                    val = "OFF"; break;
            }
            return val;
        }
        /// <summary>
        /// This is the reverse of the mapping above: "on" or "ON" gives "01", "off" gives "00", and
        /// anything else gives null.
        /// </summary>
        static string ConvertSmartBLUControlScheduleMDMToCLI(string data)
        {
            string val = null;
            if (data.ToUpper() == "ON")
                val = "01";
            else if (data.ToUpper() == "OFF")
                val = "00";
            return val;
        }

        //SmartBLUControlSchedule
        public static object GetParameters(SuperSignControl.DotnetLib.Common.MDMControlRequest req)
        {
            IList<IList<string>> mainCollection = new List<IList<string>>();
            IList<string> datacollection = new List<string>();
            try
            {
                if (req != null)
                {
                    // An empty CmdPath falls back to a "cmd" folder under the process's current
                    // directory. The file opened is "<ModelName>.cmd".
                    string cmdpath = req.CmdPath == "" ? Directory.GetCurrentDirectory() + "\\cmd" : req.CmdPath;
                    StreamReader sr = new StreamReader(cmdpath + "\\" + req.ModelName + ".cmd");
                    string line;
                    using (sr)
                    while ((line = sr.ReadLine()) != null)
                    {
                        // There is no break, so every matching line is processed and its codes are
                        // appended to the same list.
                        if (line.Contains("sm:"))
                        {
                            string s = "";
                            char[] delimit = new char[] { ':' };
                            // s ends as the last odd-indexed field. For "sm:0001", read is
                            // ["sm","0001"], s is "0001" and the codes added are "00" then "01".
                            string[] read = line.Split(delimit);
                            for (int i = 0; i < read.Length; i++)
                            {
                                if (i % 2 != 0)
                                {
                                    s = read[i];
                                }
                            }
                            // An "NA" value sets the inner list to null. If a later matching line
                            // is not "NA", Add throws, the exception is swallowed, and the result
                            // stays null.
                            if (s.Contains("NA"))
                            {
                                datacollection = null;
                            }
                            else
                            {
                                // An odd-length value makes the final Substring throw. The pairs
                                // already added remain, because the catch swallows the exception.
                                for (int i = 0; i < s.Length; i = i + 2)
                                    datacollection.Add(s.Substring(i, 2));
                            }

                        }
                    }
                }
            }
            catch (Exception e)
            {

            }
            // The result always holds exactly one entry. A missing file or a null req leaves that
            // entry as an empty list.
            mainCollection.Add(datacollection);
            return mainCollection;
        }
    }
}
