/*
 * Converts an on/off choice for command code "dv" into "01" or "00" and passes it to
 * Helper.HandleRequest; non-SetValue commands send "ff". GetParameters scans the model's .cmd file
 * for lines containing "dv:" and splits their values into two-character codes. It returns those
 * codes as the only entry of an outer list.
 */
using SuperSignControl.DotnetLib.DriverHelper;
using System.Collections.Generic;
using System;
using SuperSignControl.DotnetLib.Common;
using System.IO;
using System.Text;

namespace SuperSignControl.DotnetLib.Features
{
    public class Speaker
    {
        #region Constants
        static string _commandCode = "dv";
        #endregion

        #region Main program
        public static string HandleRequest(MDMControlRequest request)
        {
            // For SetValue, a setting other than ON or OFF, in any case, becomes a null input.
            string input = (request.Command == MDMControlCommand.SetValue) ? ConvertSpeakerMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, input);
        }
        #endregion

        /// <summary>
        /// "01" gives "ON" and "00" gives "OFF"; any other code gives null.
        /// </summary>
        static string ConvertSpeakerCLIToMDM(string data)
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
        /// The comparison is case-insensitive and returns null for anything other than ON or OFF.
        /// </summary>
        static string ConvertSpeakerMDMToCLI(string data)
        {
            string val = null;
            if (data.ToUpper() == "ON")
                val = "01";
            else if (data.ToUpper() == "OFF")
                val = "00";
            return val;
        }

        //Speaker
        public static object GetParameters(SuperSignControl.DotnetLib.Common.MDMControlRequest req)
        {
            IList<IList<string>> mainCollection = new List<IList<string>>();
            IList<string> datacollection = new List<string>();
            try
            {
                // There is no null check on req, so a null request throws inside the try and
                // produces an empty inner list.
                string cmdpath = req.CmdPath == "" ? Directory.GetCurrentDirectory() + "\\cmd" : req.CmdPath;
                StreamReader sr = new StreamReader(cmdpath + "\\" + req.ModelName + ".cmd");
                string line;
                using (sr)
                while ((line = sr.ReadLine()) != null)
                {
                    // Every matching line is parsed and its codes are appended to the same list.
                    if (line.Contains("dv:"))
                    {
                        string s = "";
                        char[] delimit = new char[] { ':' };
                        // The last odd-indexed field is taken, so "dv:0001" yields "00" and "01".
                        string[] read = line.Split(delimit);
                        for (int i = 0; i < read.Length; i++)
                        {
                            if (i % 2 != 0)
                            {
                                s = read[i];
                            }
                        }
                        // After "NA", the list is null. A later non-NA match would call Add on
                        // null, and the swallowed exception keeps the null.
                        if (s.Contains("NA"))
                        {
                            datacollection = null;
                        }
                        else
                        {
                            // With an odd-length value, the last Substring throws, and only the
                            // earlier pairs are kept.
                            for (int i = 0; i < s.Length; i = i + 2)
                                datacollection.Add(s.Substring(i, 2));
                        }

                    }
                }
            }
            catch (Exception e)
            {

            }
            // The result always has one entry: the codes, null, or empty when the file could not
            // be read.
            mainCollection.Add(datacollection);
            return mainCollection;
        }
    }
}
