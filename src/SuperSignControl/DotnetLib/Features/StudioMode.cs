/*
 * Handles command code "sn" with sub-code 83. Writes send "83 01" or "83 00" for TRUE or FALSE,
 * and reads send "ff", through Helper.HandleRequest. GetParameters does not return the parsed
 * values from the model's .cmd file. It returns the single label "STUDIO_MODE" when an "sn83:"
 * line is present and not marked "NA", or null when it is marked "NA".
 */
using SuperSignControl.DotnetLib.DriverHelper;
using System.Collections.Generic;
using System;
using SuperSignControl.DotnetLib.Common;
using System.IO;
using System.Text;

namespace SuperSignControl.DotnetLib.Features
{
    public class StudioMode
    {
        #region Constants
        static string _commandCode = "sn";
        #endregion

        #region Main program
        public static string HandleRequest(MDMControlRequest request)
        {
            // A setting other than TRUE or FALSE, in any case, gives a null input for SetValue.
            string input = (request.Command == MDMControlCommand.SetValue) ? ConvertStudioModeMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, input);
        }
        #endregion

        static string ConvertStudioModeCLIToMDM(string data)
        {
            // The device reply is returned unchanged, with no mapping.
            return data;
        }
        static string ConvertStudioModeMDMToCLI(string data)
        {
            string val = null;
            // The output is the sub-code 83 followed by the value byte. For example, "true" gives
            // "83 01".
            if (data.ToUpper() == "FALSE")
                val = "83 00";
            else if (data.ToUpper() == "TRUE")
                val = "83 01";
            return val;
        }

        //StudioMode
        public static object GetParameters(SuperSignControl.DotnetLib.Common.MDMControlRequest req)
        {
            IList<IList<string>> mainCollection = new List<IList<string>>();
            IList<string> datacollection = new List<string>();
            try
            {
                string cmdpath = req.CmdPath == "" ? Directory.GetCurrentDirectory() + "\\cmd" : req.CmdPath;
                StreamReader sr = new StreamReader(cmdpath + "\\" + req.ModelName + ".cmd");
                string line;
                using (sr)
                while ((line = sr.ReadLine()) != null)
                {
                    // Only lines containing "sn83:" count. A line with just "sn:" is not matched.
                    if (line.Contains("sn83:"))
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
                        // The "NA" check is case-insensitive here, so "na" also marks the feature
                        // unsupported.
                        if (s.ToUpper().Contains("NA"))
                        {
                            datacollection = null;
                        }
                        else
                        {
                            // One "STUDIO_MODE" label is added for each matching non-NA line,
                            // regardless of the value's content.
                            datacollection.Add("STUDIO_MODE");
                        }
                    }
                }
            }
            catch (Exception e)
            {

            }
            // A missing file or a null req is swallowed, and the result is a single empty list.
            mainCollection.Add(datacollection);
            return mainCollection;
        }
    }
}
