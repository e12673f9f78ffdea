/*
 * Maps energy-saving labels such as "MEDIUM" or "SCREEN OFF" to the codes "00" to "05" for command
 * "jq", and lists the codes that a model's ".cmd" file allows. HandleRequest converts Settings
 * only for SetValue and otherwise sends "ff". GetParameters parses the "jq:" line of the model
 * file but swallows every exception, so a missing or malformed file yields whatever list had been
 * built up to that point.
 */
namespace SuperSignControl.DotnetLib.Features
{
    using System;
    using System.Collections.Generic;
    using SuperSignControl.DotnetLib.Common;
    using System.Text;
    using System.IO;
    using SuperSignControl.DotnetLib.DriverHelper;

    /// <summary>
    /// Enable/disable the Energy Saving.
    /// </summary>
    public class EnergySaving
    {
        /// <summary>
        /// Command String (see manual)
        /// </summary>
        private static string _commandCode = "jq";
        private static Dictionary<string, string> _cachedValue = new Dictionary<string, string>();

        /// <summary>
        /// Invokes the command.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public static string HandleRequest(MDMControlRequest request)
        {
            string cliData = (request.Command == MDMControlCommand.SetValue) ? ConvertEnergySavingMDMToCLI(request.Settings) : "ff";

            return Helper.HandleRequest(request, _commandCode, cliData);
        }

        private static string ConvertEnergySavingCLIToMDM(string data)
        {
            string energysavingString = null;
            // Matches keys "JQ.DATA1.00" to "JQ.DATA1.05" after upper-casing; any other text
            // returns null.
            switch (data.ToUpper())
            {
                case "JQ.DATA1.00": energysavingString = "OFF"; break;
                case "JQ.DATA1.01": energysavingString = "MINIMUM"; break;
                case "JQ.DATA1.02": energysavingString = "MEDIUM"; break;
                case "JQ.DATA1.03": energysavingString = "MAXIMUM"; break;
                case "JQ.DATA1.04": energysavingString = "AUTO"; break;
                case "JQ.DATA1.05": energysavingString = "SCREEN OFF"; break;
            }
            return energysavingString;
        }

        private static string ConvertEnergySavingMDMToCLI(string data)
        {
            string energysavingString = null;
            // Upper-cases the label, so "screen off" gives "05". Null Settings on SetValue throws,
            // and an unknown label gives null.
            if (data.ToUpper() == "OFF") energysavingString = "00";
            else if (data.ToUpper() == "MINIMUM") energysavingString = "01";
            else if (data.ToUpper() == "MEDIUM") energysavingString = "02";
            else if (data.ToUpper() == "MAXIMUM") energysavingString = "03";
            else if (data.ToUpper() == "AUTO") energysavingString = "04";
            else if (data.ToUpper() == "SCREEN OFF") energysavingString = "05";
            return energysavingString;
        }


        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> result = new List<IList<string>>();
            IList<string> parameters = new List<string>();
            try
            {
                // An empty CmdPath falls back to a "cmd" folder under the working directory, and
                // the file read is "<folder>\<ModelName>.cmd".
                string readableCmdPath = (req.CmdPath == "") ? Directory.GetCurrentDirectory() + @"\cmd" : req.CmdPath;
                string line;

                // The using has no braces, so it covers just the while loop and closes the file
                // when the loop ends or throws.
                using (StreamReader sr = new StreamReader(readableCmdPath + @"\" + req.ModelName + ".cmd"))
                while ((line = sr.ReadLine()) != null)
                {
                    if (line.Contains("jq:"))
                    {
                        string dataVal = "";
                        char[] delimiterChars = { ':' };
                        string[] words = line.Split(delimiterChars);
                        for (int i = 0; i < words.Length; i++)
                        {
                            // Keeps the last odd-indexed piece after splitting on ':', so
                            // "jq:000102" gives "000102".
                            if (i % 2 != 0) dataVal = words[i];
                        }
                        // A value containing "NA" sets the list to null, which becomes the single
                        // entry of the result.
                        if (dataVal.Contains("NA")) parameters = null;
                        else
                        {
                            // Splits the value into two-character codes, so "000102" gives "00",
                            // "01", "02". An odd length throws, and the catch below hides that,
                            // leaving the codes already added.
                            for (int i = 0; i < dataVal.Length; i = i + 2) parameters.Add((dataVal.Substring(i, 2)));
                        }
                    }
                }
            }
            catch
            {
              
            }
            // The result holds one entry: a full list, a partial list, an empty list when the file
            // could not be read, or null.
            result.Add(parameters);
            return result;
        }
    }
}
