using System;
using System.Collections.Generic;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;
using System.Text;

namespace SuperSignControl.DotnetLib.Features
{
    /// <summary>
    ///the WOL setting
    /// </summary>
    class WOLSetting
    {
        /// <summary>
        /// Wake-on-LAN command code. Any non-SetValue command is sent as the "ff" query.
        /// </summary>
        private static string _commandCode = "fw";

        /// <summary>
        /// Handles MDMControlRequest using MDMFeature framework.
        /// </summary>
        /// <param name="request"></param>
        /// <returns>Modified Result Cli format string</returns>
        public static string HandleRequest(MDMControlRequest request)
        {
            // An unrecognised setting maps to null and is passed on to Helper unchanged.
            string commandArg = (request.Command == MDMControlCommand.SetValue) ?
                ConvertWOLSettingMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, commandArg);
        }

        /// <summary>
        /// Convert Set WOL setting in CLI to MDM format.
        /// </summary>
        /// <param name="data">Data in MDM format</param>
        /// <returns>Modified request.</returns>
        private static string ConvertWOLSettingCLIToMDM(string data)
        {
            String temp = null;

            switch (data.ToUpper())
            {
                case "00":
                    temp = "OFF";
                    break;
                case "01":
                    temp = "ON";
                    break;
            }

            return temp;
        }

        /// <summary>
        /// Convert Set WOL setting In MDM to CLI format.
        /// </summary>
        /// <param name="data">Data in MDM format</param>
        /// <returns>Modified CLI request.</returns>
        private static string ConvertWOLSettingMDMToCLI(string data)
        {
            String temp = null;

            if (data.ToUpper() == "ON")
                temp = "01";
            else if (data.ToUpper() == "OFF")
                temp = "00";

            return temp;
        }

        /// <summary>
        /// Get WOL Setting Possible Values
        /// </summary>
        /// <param name="req">MDMControlRequest</param>
        /// <returns>all WOL Setting Possible Values</returns>
        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> commandPossibleValues = new List<IList<string>>();
            IList<string> WOLSettingString = new List<string>();

            try
            {
                string cmdFilePath = req.CmdPath == "" ? System.IO.Directory.GetCurrentDirectory() + "\\cmd" : req.CmdPath;
                System.IO.StreamReader cmdfile = new System.IO.StreamReader(cmdFilePath + "\\" + req.ModelName + ".cmd");
                string line;

                using (cmdfile)
                while ((line = cmdfile.ReadLine()) != null)
                {
                    // The match is on "fw:" anywhere in the line, and the first matching line that
                    // is not NA wins.
                    if (line.Contains("fw:"))
                    {
                        string hexValue = "";
                        char[] delimiterChars = { ':' };
                        string[] words = line.Split(delimiterChars);
                        for (int i = 0; i < words.Length; i++)
                        {
                            if (i % 2 != 0)
                                hexValue = words[i];
                        }

                        // Unlike the red offset feature, NA returns a null inner list with no
                        // default. A later matching line would then throw on Add and end in the
                        // catch.
                        if (hexValue.Contains("NA"))
                            WOLSettingString = null;
                        else
                        {
                            // Returns the raw hex pairs, e.g. "0001" gives "00" and "01", not
                            // ON/OFF.
                            for (int i = 0; i < hexValue.Length; i += 2)
                                WOLSettingString.Add(hexValue.Substring(i, 2));

                            break;
                        }
                    }
                }
            }
            catch
            { }


            commandPossibleValues.Add(WOLSettingString);
            return commandPossibleValues;
        }
    }
}
