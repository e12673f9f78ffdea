/*
 * Sends the auto-configuration ("ju") command and reports from the model's .cmd file whether the
 * feature is offered. HandleRequest refuses GetValue, sends "01" for the setting SET and sends
 * "ff" for other commands. GetParameters returns the ju codes in a one-element list, or null
 * inside it when the file marks the feature NA.
 */
using System;
using System.Collections.Generic;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    public class AutoConfiguration
    {
        private static string _commandCode = "ju";

        public static string HandleRequest(MDMControlRequest request)
        {
            // GetValue throws NotSupportedException before anything is framed, so request.CLI is
            // left as it was.
            if (request.Command == MDMControlCommand.GetValue)
                throw new NotSupportedException();

            string cliCommandData = (request.Command == MDMControlCommand.SetValue) ? ConvertAutoConfigMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, cliCommandData);
        }

        private static string ConvertAutoConfigCLIToMDM(string data)
        {
            string returnValue = null;

            switch (data.ToUpper())
            {
                case "JU.DATA1.01":
                    returnValue = "SET";
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// Only "SET", in any case, maps to "01". Anything else gives null, and Helper then throws
        /// when building the frame.
        /// </summary>
        private static string ConvertAutoConfigMDMToCLI(string data)
        {
            string returnValue = null;

            if (data.ToUpper() == "SET")
                returnValue = "01";

            return returnValue;
        }

        public static object GetParameters(MDMControlRequest request)
        {
            IList<IList<string>> entireList = new List<IList<string>>();
            IList<string> subList = new List<string>();

            try
            {

                // Uses the same file lookup as the other features: the cmd folder under the
                // current directory unless CmdPath is set.
                string path = request.CmdPath == "" ? System.IO.Directory.GetCurrentDirectory() + "\\cmd" : request.CmdPath;
                System.IO.StreamReader file = new System.IO.StreamReader(path + "\\" + request.ModelName + ".cmd");
                string line;
                using (file)
                while ((line = file.ReadLine()) != null)
                {
                    if (line.Contains("ju:"))
                    {
                        string value = "";
                        char[] breaker = { ':' };
                        string[] words = line.Split(breaker);
                        for (int j = 0; j < words.Length; j++)
                        {
                            if (j % 2 != 0)
                                value = words[j];
                        }

                        // Any "NA" in the value sets the list to null. A later ju line with codes
                        // would then throw on Add, and the empty catch keeps the null.
                        if (value.Contains("NA"))
                            subList = null;
                        else
                        {
                            // For example, "01" gives the single entry "01". An odd-length value
                            // throws on the last Substring, and the pairs added before it are
                            // kept.
                            for (int i = 0; i < value.Length; i = i + 2)
                                subList.Add(value.Substring(i, 2));
                        }
                    }
                }
            }
            catch
            {
            }

            entireList.Add(subList);
            return entireList;
        }
    }
} 
