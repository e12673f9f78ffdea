/*
 * Maps named sound modes to the codes "01" to "07" for command code "dy" and passes reads ("ff")
 * or writes through Helper.HandleRequest. Code "07" has several names, chosen by the request's
 * platform and webOS flag. HandleRequest and GetParameters store these in per-thread fields that
 * the CLI-to-MDM converters read. GetParameters also reads the first "dy:" line of the model's
 * .cmd file and splits its value into two-character codes.
 */
using SuperSignControl.DotnetLib.DriverHelper;
using System.Collections.Generic;
using System;
using SuperSignControl.DotnetLib.Common;
using System.IO;
using System.Text;

namespace SuperSignControl.DotnetLib.Features
{

    public class SoundMode
    {
        #region Constants
        static string _commandCode = "dy";
        /// <summary>
        /// A [ThreadStatic] initializer runs only on the thread that initializes the type. On other
        /// threads _platForm starts as null and _isWebOS as false until one of the public methods
        /// assigns them.
        /// </summary>
        [ThreadStatic]
        static string _platForm = string.Empty;
        [ThreadStatic]
        static bool _isWebOS = false;
        #endregion

        #region Main program
        /// <summary>
        /// The platform and webOS flag are kept in per-thread fields for ConvertSoundModeCLIToMDM
        /// to use, so concurrent requests each keep their own.
        /// </summary>
        public static string HandleRequest(MDMControlRequest request)
        {
            string input = String.Empty;
            // Both fields must be set before any conversion that reads them, because they keep the
            // values from this thread's previous request.
            _platForm = request.Platform;
            _isWebOS = request.iswebOSModel(_platForm);
            input = (request.Command == MDMControlCommand.SetValue) ? ConvertSoundModeMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, input);
        }
        #endregion

        static string ConvertSoundModeCLIToMDM(string data)
        {
            string val = null;
            switch (data.ToUpper())
            {
                case "01":
                    val = "STANDARD"; break;
                case "02":
                    val = "MUSIC"; break;
                case "03":
                    val = "CINEMA"; break;
                case "04":
                    val = "SPORTS"; break;
                case "05":
                    val = "GAME"; break;
                case "06":
                    val = "VIVID"; break;
                // Platform "13" names code 07 "Clear Voice III (News)". Platforms "01", "02",
                // "06", "07" or any webOS model name it "NEWS", and every other platform names it
                // "USER".
                case "07":
                    // This reads _platForm, so a null platform from this thread's last request
                    // makes Equals throw here.
                    if (_platForm.Equals("13"))
                        val = "Clear Voice III (News)"; //LH42AM
                    else if (_platForm.Equals("01") || _platForm.Equals("02") || _platForm.Equals("06") || _platForm.Equals("07") || _isWebOS)
                        val = "NEWS";
                    else
                        val = "USER";
                    break;
            }
            return val;
        }
        /// <summary>
        /// The comparison is case-insensitive. "USER", "NEWS" and "Clear Voice III (News)" all send
        /// "07", so a value set as "USER" on platform "01" reads back as "NEWS".
        /// </summary>
        static string ConvertSoundModeMDMToCLI(string data)
        {
            string val = null;
            if (data.ToUpper() == "STANDARD")
                val = "01";
            else if (data.ToUpper() == "MUSIC")
                val = "02";
            else if (data.ToUpper() == "CINEMA")
                val = "03";
            else if (data.ToUpper() == "SPORTS")
                val = "04";
            else if (data.ToUpper() == "GAME")
                val = "05";
            else if (data.ToUpper() == "VIVID")
                val = "06";
            else if (data.ToUpper() == "USER")
                val = "07";
            else if (data.ToUpper() == "NEWS")
                val = "07";
            else if (data.ToUpper() == "Clear Voice III (News)".ToUpper())
                val = "07";
            return val;
        }
        /// <summary>
        /// This produces the same mapping as the one-argument overload and also depends on the
        /// per-thread platform fields being set first.
        /// </summary>
        static string ConvertSoundModeCLIToMDM(string data, string modelName)
        {
            string val = null;
            switch (data.ToUpper())
            {
                case "01":
                    val = "STANDARD"; break;
                case "02":
                    val = "MUSIC"; break;
                case "03":
                    val = "CINEMA"; break;
                case "04":
                    val = "SPORTS"; break;
                case "05":
                    val = "GAME"; break;
                case "06":
                    val = "VIVID"; break;
                case "07":
                    if (_platForm.Equals("13"))
                        val = "Clear Voice III (News)"; //LH42AM
                    else if (_platForm.Equals("01") || _platForm.Equals("02") || _platForm.Equals("06") || _platForm.Equals("07") || _isWebOS)
                        val = "NEWS";
                    else
                        val = "USER";
                    break;
            }
            return val;
        }
        //SoundMode
        public static object GetParameters(SuperSignControl.DotnetLib.Common.MDMControlRequest req)
        {
            IList<IList<string>> mainCollection = new List<IList<string>>();
            IList<string> datacollection = new List<string>();
            // The platform is stored before the file is opened. _isWebOS is set only after the
            // open succeeds, so a failed open leaves this thread's earlier webOS flag in place.
            _platForm = req.Platform;
            try
            {
                string cmdpath = req.CmdPath == "" ? Directory.GetCurrentDirectory() + "\\cmd" : req.CmdPath;
                StreamReader sr = new StreamReader(cmdpath + "\\" + req.ModelName + ".cmd");
                _isWebOS = req.iswebOSModel(_platForm);
                string line;
                using (sr)
                while ((line = sr.ReadLine()) != null)
                {
                    // Only the first "dy:" line is used, because both branches below end the loop
                    // with break.
                    if (line.Contains("dy:"))
                    {
                        string s = "";
                        char[] delimit = new char[] { ':' };
                        // The value is the last odd-indexed field. For "dy:010203", the codes
                        // added are "01", "02" and "03".
                        string[] read = line.Split(delimit);
                        for (int i = 0; i < read.Length; i++)
                        {
                            if (i % 2 != 0)
                            {
                                s = read[i];
                            }
                        }
                        // "NA" makes the inner list null, and parsing stops at that point.
                        if (s.Contains("NA"))
                        {
                            datacollection = null;
                            break;
                        }
                        // A trailing odd character makes Substring throw, and the catch keeps the
                        // pairs added before it.
                        for (int i = 0; i < s.Length; i = i + 2)
                            datacollection.Add(s.Substring(i, 2));
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                
            }
            // The result always holds exactly one entry: the code list, null for "NA", or an empty
            // list when the file is missing.
            mainCollection.Add(datacollection);
            return mainCollection;
        }
    }
}
