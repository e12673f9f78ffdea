/*
 * Handles the mute setting the same way volume is handled, but with command code "ke".
 * HandleRequest converts ON or OFF to "00" or "01" for SetValue and sends "ff" otherwise.
 * GetParameters lists the mute codes a model supports. WV70 models get fixed codes; other models
 * have them read in two-character pieces from the model's command file.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    public class VolumeMute
    {
        public static string HandleRequest(MDMControlRequest request)
        {
            // A SetValue request maps "ON" to "00" and "OFF" to "01", ignoring case. Any other
            // text becomes a null parameter.
            string param = request.Command == MDMControlCommand.SetValue ? ConvertVolumeMuteMDMToCLI(request.Settings) : "ff";

            string commandCode = _commandCode;
            return Helper.HandleRequest(request, commandCode, param);
        }

        /// <summary>
        /// Inverse of ConvertVolumeMuteMDMToCLI. "00" gives "ON" and "01" gives "OFF", ignoring
        /// case. Other text gives null, and a null argument throws.
        /// </summary>
        private static string ConvertVolumeMuteCLIToMDM(string data)
        {
            string result = null;
            switch (data.ToUpper())
            {
                case "00":
                    result = "ON";
                    break;
                case "01":
                    result = "OFF";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Maps "ON" to "00" and "OFF" to "01", ignoring case. Every other value gives null, and a
        /// null argument throws.
        /// </summary>
        private static string ConvertVolumeMuteMDMToCLI(string data)
        {
            string result = null;
            if (data.ToUpper() == "ON")
                result = "00";
            else if (data.ToUpper() == "OFF")
                result = "01";
            return result;
        }

        /// <summary>
        /// GetParameters searches for the literal "ke:" and does not read this field.
        /// </summary>
        private static string _commandCode = "ke";

        /// <summary>
        /// Returns the same one-element outer list as VolumeControl.GetParameters. Here the inner
        /// list holds the codes written in the file rather than a fixed range. It is null if any
        /// matching line contains "NA", and empty if the file is missing.
        /// </summary>
        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> allparams = new List<IList<string>>();
            IList<string> volumeparams = new List<string>();
            try
            {
                // Models whose name contains "WV70" skip the command file entirely and always get
                // "00" (ON) and "01" (OFF).
                if (req.ModelName.Contains("WV70"))
                {
                    volumeparams.Add(ConvertVolumeMuteMDMToCLI("ON"));
                    volumeparams.Add(ConvertVolumeMuteMDMToCLI("OFF"));
                }
                else
                {
                    string path = req.CmdPath == "" ? Directory.GetCurrentDirectory() + "\\cmd" : req.CmdPath;
                    // Open the file to read from.
                    StreamReader sr = new StreamReader(path + "\\" + req.ModelName + ".cmd");
                    string s = "";
                    using (sr)
                    while ((s = sr.ReadLine()) != null)
                    {
                        if (s.Contains("ke:"))
                        {
                            string theData = "";
                            char[] delimiter = new char[] { ':' };
                            string[] cmdSplit = s.Split(delimiter);
                            for (int j = 0; j < cmdSplit.Length; j++)
                            {
                                if (j % 2 != 0)
                                    theData = cmdSplit[j];
                            }
                            if (theData.Contains("NA"))
                            {
                                volumeparams = null;
                            }
                            else
                            {
                                // Splits the value into two-character codes: "0001" gives "00" and
                                // "01". An odd length such as "000" adds "00", then Substring(2,
                                // 2) throws, and the catch keeps the codes added so far.
                                for (int i = 0; i < theData.Length; i += 2)
                                    volumeparams.Add(theData.Substring(i, 2));
                            }
                        }
                    }
                }
            }
            catch { }
            // Always reached, so the caller receives an empty inner list when the file cannot be
            // opened.
            allparams.Add(volumeparams);
            return allparams;
        }
    }
}
