/*
 * Builds the argument for the "ka" command and passes it with the request to Helper.HandleRequest.
 * A SetValue request goes through only when Settings is exactly "OFF", which converts to "00";
 * other settings throw. A GetValue request sends "ff", and any other command throws. GetParameters
 * reads the model's .cmd file and lists the two-character values given on its "ka:" line, wrapped
 * in a one-entry outer list.
 */
using System;
using System.Collections.Generic;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;
using System.Text;

namespace SuperSignControl.DotnetLib.Features
{
    /// <summary>
    ///the Power changing
    /// </summary>
    class Power
    {
        /// <summary>
        /// Passed with every argument to Helper.HandleRequest; GetParameters looks for the same
        /// text as the literal "ka:".
        /// </summary>
        private static string _commandCode = "ka";

        /// <summary>
        /// Handles MDMControlRequest using MDMFeature framework.
        /// </summary>
        /// <param name="request"></param>
        /// <returns>Modified Request string</returns>
        public static string HandleRequest(MDMControlRequest request)
        {
            string commandArg = "";

            if (request.Command == MDMControlCommand.SetValue)
            {
                // For "ON" or "OFF" in any case, or exactly "01" or "00", this gives "01" or "00";
                // any other setting gives null.
                commandArg = (request.Command == MDMControlCommand.SetValue) ?
                    Power.ConvertPowerMDMToCLI(request.Settings) : "ff";
                // The test is case-sensitive and runs after conversion, so "ON", "01", "00" and
                // lower-case "off" all reach the WOL exception even though they convert.
                if (request.Settings == "OFF")
                {
                    return Helper.HandleRequest(request, _commandCode, commandArg);
                }
                else
                {
                    throw new System.Exception(SuperSignControl.DotnetLib.Common.Constants.ERROR_MESSAGE_WOL_NOT_SUPPORTED);
                }
            }
            else if (request.Command == MDMControlCommand.GetValue)
            {
                // A query always sends "ff" as its argument.
                commandArg = "ff";
                return Helper.HandleRequest(request, _commandCode, commandArg);
            }
            else
            {
                throw new System.Exception(SuperSignControl.DotnetLib.Common.Constants.ERROR_MESSAGE_COMMAND_TYPE_NOT_SUPPORTED);
            }
        }

        /// <summary>
        /// Convert Power MDM to CLI format.
        /// </summary>
        /// <param name="data">Data in MDM format</param>
        /// <returns>Modified request.</returns>
        private static string ConvertPowerMDMToCLI(string data)
        {
            String temp = null;

            // ToUpper makes "on" and "On" match, so a null Settings throws NullReferenceException
            // here.
            if (data.ToUpper() == "ON")
                temp = "01";
            else if (data.ToUpper() == "OFF")
                temp = "00";
            else if (data == "01")
                temp = "01";
            else if (data == "00")
                temp = "00";

            return temp;
        }

        /// <summary>
        /// Convert Power  format.
        /// </summary>
        /// <param name="data">Data in MDM format</param>
        /// <returns>Modified request.</returns>
        private static string ConvertPowerCLIToMDM(string data)
        {
            String temp = null;

            // Reverses the mapping above: "01" gives "ON", "00" gives "OFF", and anything else
            // gives null.
            switch (data.ToUpper())
            {
                case "01":
                    temp = "ON";
                    break;
                case "00":
                    temp = "OFF";
                    break;
            }

            return temp;
        }

        /// <summary>
        /// Get Power Possible Values
        /// </summary>
        /// <param name="req">MDMControlRequest</param>
        /// <returns>all Power Possible Values</returns>
        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> commandPossibleValues = new List<IList<string>>();
            IList<string> powerString = new List<string>();

            try
            {
                // An empty CmdPath falls back to a "cmd" folder under the current directory; the
                // file read is "<folder>\<ModelName>.cmd".
                string cmdFilePath = req.CmdPath == "" ? System.IO.Directory.GetCurrentDirectory() + "\\cmd" : req.CmdPath;
                System.IO.StreamReader cmdfile = new System.IO.StreamReader(cmdFilePath + "\\" + req.ModelName + ".cmd");
                string line;

                using (cmdfile)
                while ((line = cmdfile.ReadLine()) != null)
                {
                    if (line.Contains("ka:"))
                    {
                        string hexValue = "";
                        char[] delimiterChars = { ':' };
                        // Splitting on ':' and keeping the last odd-index piece turns "ka:0001"
                        // into the pieces "ka" and "0001", so hexValue is "0001".
                        string[] words = line.Split(delimiterChars);
                        for (int i = 0; i < words.Length; i++)
                        {
                            if (i % 2 != 0)
                                hexValue = words[i];
                        }

                        // "NA" sets the list to null, so the outer list then carries null instead
                        // of values.
                        if (hexValue.Contains("NA"))
                        {
                            powerString = null;
                        }
                        else
                        {
                            // The value is cut into two-character pairs: "0001" adds "00" and
                            // "01". An odd length makes Substring throw, and the catch keeps the
                            // pairs added so far.
                            for (int i = 0; i < hexValue.Length; i += 2)
                            {
                                powerString.Add(hexValue.Substring(i, 2));
                            }
                        }
                    }
                }
            }
            catch
            { }

            // Any exception, such as a missing file, is swallowed above, so the outer list still
            // gets exactly one entry: a list, possibly empty, or null.
            commandPossibleValues.Add(powerString);
            return commandPossibleValues;
        }
    }
}
