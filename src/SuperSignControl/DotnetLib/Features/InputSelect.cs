/*
 * Maps input-source labels to two-character source codes and back, and reads the codes a model
 * offers from that model's .cmd file. HandleRequest picks one of two label tables by model name: a
 * nine-label table for one specific model, and the full table for all others. It then forwards the
 * converted value to Helper.HandleRequest with command code "xb". GetParameters reads
 * <CmdPath>\<ModelName>.cmd and splits the value after "xb:" into two-character codes. Both entry
 * points copy the request's model name and platform into thread-static fields first.
 */
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace SuperSignControl.DotnetLib.Features
{
    public class InputSelect
    {
        /// <summary>
        /// Passed to Helper.HandleRequest as the command code. GetParameters searches the .cmd file
        /// for the same two letters followed by a colon.
        /// </summary>
        private static string _commandCode = "xb";
        private static Dictionary<string, string> _cachedValue = new Dictionary<string, string>();
        /// <summary>
        /// Per-thread fields, so concurrent requests for different models each keep their own.
        /// </summary>
        [ThreadStatic]
        private static string _modelName=string.Empty;
        /// <summary>
        /// Thread-static like _modelName, and written from request.Platform by both entry points.
        /// </summary>
        [ThreadStatic]
        private static string _platForm = string.Empty;
        /// <summary>
        /// For SetValue, request.Settings is converted by one of two tables. One specific model
        /// name uses the nine-label table and every other model uses the full table. For example,
        /// "HDMI1 (PC)" becomes "A0" under either table, but "DTV" becomes "00" only under the full
        /// table and null under the short one. Other commands send "ff" and ignore Settings.
        /// </summary>
        public static string HandleRequest(MDMControlRequest request)
        {
            var settingValue = string.Empty;
            _modelName = request.ModelName;
            _platForm = request.Platform;
            //Converting MDM value to model supported CLI value
            if(request.ModelName== "55WV70MD")
            {
                settingValue = (request.Command == MDMControlCommand.SetValue) ? ConvertInputSelectMDMToCLI3D(request.Settings) : "ff";
                return Helper.HandleRequest(request, _commandCode, settingValue);
            }
            else
            {
                settingValue = (request.Command == MDMControlCommand.SetValue) ? ConvertInputSelectMDMToCLI(request.Settings) : "ff";
                return Helper.HandleRequest(request, _commandCode, settingValue);
            }
            
        }
        /// <summary>
        /// Turns a reply of the form "XB.DATA1.&lt;code&gt;" into a label, matching on the whole
        /// uppercased string, so "xb.data1.a0" gives "HDMI1 (PC)". Labels come back in mixed case,
        /// such as "webOS Player". ConvertInputSelectMDMToCLI uppercases both sides of each
        /// comparison, so those labels map back to the same code. Anything else returns null.
        /// </summary>
        private static string ConvertInputSelectCLIToMDM(string data)
        {
            string config_value = null;

            #region Switch-case

            switch (data.ToUpper())
            {
                case "XB.DATA1.00":
                    config_value = "DTV";
                    break;
                case "XB.DATA1.01":
                    config_value = "CA DTV";
                    break;
                case "XB.DATA1.02":
                    config_value = "Sattlelite DTV(DVB)";
                    break;
                case "XB.DATA1.10":
                    config_value = "ATV";
                    break;
                case "XB.DATA1.11":
                    config_value = "CA ATV";
                    break;
                case "XB.DATA1.20":
                    config_value = "AV";
                    break;
                case "XB.DATA1.21":
                    config_value = "AV1";
                    break;
                case "XB.DATA1.40":
                    config_value = "COMPONENT";
                    break;
                case "XB.DATA1.41":
                    config_value = "COMPONENT2";
                    break;
                case "XB.DATA1.60":
                    config_value = "RGB (PC)";
                    break;
                case "XB.DATA1.70":
                    config_value = "DVI-D (PC)";
                    break;
                case "XB.DATA1.80":
                    config_value = "DVI-D (DTV)";
                    break;
                case "XB.DATA1.90":
                    config_value = "HDMI1 (DTV)";
                    break;
                case "XB.DATA1.91":
                    config_value = "HDMI2/OPS (DTV)";
                    break;
                case "XB.DATA1.92":
                    config_value = "OPS/HDMI3/DVI-D (DTV)";
                    break;
                case "XB.DATA1.95":
                    config_value = "OPS/DVI-D (DTV)";
                    break;
                case "XB.DATA1.96":
                    config_value = "HDMI3/DVI-D (DTV)";
                    break;
                case "XB.DATA1.98":
                    config_value = "OPS (DTV)";
                    break;
                case "XB.DATA1.A0":
                    config_value = "HDMI1 (PC)";
                    break;
                case "XB.DATA1.A1":
                    config_value = "HDMI2/OPS (PC)";
                    break;
                case "XB.DATA1.A2":
                    config_value = "OPS/HDMI3/DVI-D (PC)";
                    break;
                case "XB.DATA1.A5":
                    config_value = "OPS/DVI-D (PC)";
                    break;
                case "XB.DATA1.A6":
                    config_value = "HDMI3/DVI-D (PC)";
                    break;
                case "XB.DATA1.A8":
                    config_value = "OPS (PC)";
                    break;
                case "XB.DATA1.B0":
                    config_value = "SuperSign (PC)";
                    break;
                case "XB.DATA1.B1":
                    config_value = "SuperSign (DTV)";
                    break;
                case "XB.DATA1.C0":
                    config_value = "DISPLAYPORT (DTV)";
                    break;
                case "XB.DATA1.D0":
                    config_value = "DISPLAYPORT (PC)";
                    break;
                case "XB.DATA1.E0":
                    config_value = "webOS Player";
                    break;
                case "XB.DATA1.E1":
                    config_value = "Others";
                    break;
                case "XB.DATA1.E2":
                    config_value = "Multi Screen";
                    break;
            }
            #endregion
            return config_value;

        }
        /// <summary>
        /// Uses the same reply format as ConvertInputSelectCLIToMDM but knows only the nine codes
        /// of the short table. A reply such as "XB.DATA1.00" returns null here, even though the
        /// full table knows it.
        /// </summary>
        private static string ConvertInputSelectCLIToMDM3D(string data)
        {
            string config_value = null;

            #region Switch-case

            switch (data.ToUpper())
            {
               
                case "XB.DATA1.20":
                    config_value = "AV";
                    break;
               
                case "XB.DATA1.40":
                    config_value = "COMPONENT";
                    break;
                
                case "XB.DATA1.60":
                    config_value = "RGB (PC)";
                    break;
                case "XB.DATA1.70":
                    config_value = "DVI-D (PC)";
                    break;
                case "XB.DATA1.80":
                    config_value = "DVI-D (DTV)";
                    break;
                case "XB.DATA1.90":
                    config_value = "HDMI1 (DTV)";
                    break;
               
                case "XB.DATA1.A0":
                    config_value = "HDMI1 (PC)";
                    break;
              
                case "XB.DATA1.C0":
                    config_value = "DISPLAYPORT (DTV)";
                    break;
                case "XB.DATA1.D0":
                    config_value = "DISPLAYPORT (PC)";
                    break;
                
            }
            #endregion
            return config_value;

        }
        /// <summary>
        /// Compares the uppercased label with each uppercased literal in turn and returns the first
        /// match's code; for example, "ops (dtv)" becomes "OPS (DTV)" and then "98". Literals
        /// written in mixed case are passed through ToUpper so they still compare equal. An unknown
        /// label returns null, and a null label throws NullReferenceException at the first ToUpper.
        /// </summary>
        private static string ConvertInputSelectMDMToCLI(string data)
        {
            string config_value = null;
            if (data.ToUpper() == "DTV")
                config_value = "00";
            else if (data.ToUpper() == "CA DTV")
                config_value = "01";
            else if (data.ToUpper() == "Sattlelite DTV(DVB)".ToUpper())
                config_value = "02";
            else if (data.ToUpper() == "ATV")
                config_value = "10";
            else if (data.ToUpper() == "CA ATV")
                config_value = "11";
            else if (data.ToUpper() == "AV")
                config_value = "20";
            else if (data.ToUpper() == "AV1")
                config_value = "21";
            else if (data.ToUpper() == "COMPONENT")
                config_value = "40";
            else if (data.ToUpper() == "COMPONENT2")
                config_value = "41";
            else if (data.ToUpper() == "RGB (PC)")
                config_value = "60";
            else if (data.ToUpper() == "DVI-D (PC)")
                config_value = "70";
            else if (data.ToUpper() == "DVI-D (DTV)")
                config_value = "80";
            else if (data.ToUpper() == "HDMI1 (DTV)")
                config_value = "90";
            else if (data.ToUpper() == "HDMI2/OPS (DTV)")
                config_value = "91";
            else if (data.ToUpper() == "OPS/HDMI3/DVI-D (DTV)")
                config_value = "92";
            else if (data.ToUpper() == "OPS/DVI-D (DTV)")
                config_value = "95";
            else if (data.ToUpper() == "HDMI3/DVI-D (DTV)")
                config_value = "96";
            else if (data.ToUpper() == "OPS (DTV)")
                config_value = "98";
            else if (data.ToUpper() == "HDMI1 (PC)")
                config_value = "A0";
            else if (data.ToUpper() == "HDMI2/OPS (PC)")
                config_value = "A1";
            else if (data.ToUpper() == "OPS/HDMI3/DVI-D (PC)")
                config_value = "A2";
            else if (data.ToUpper() == "OPS/DVI-D (PC)")
                config_value = "A5";
            else if (data.ToUpper() == "HDMI3/DVI-D (PC)")
                config_value = "A6";
            else if (data.ToUpper() == "OPS (PC)")
                config_value = "A8";
            else if (data.ToUpper() == "SUPERSIGN (PC)")
                config_value = "B0";
            else if (data.ToUpper() == "SUPERSIGN (DTV)")
                config_value = "B1";
            else if (data.ToUpper() == "DISPLAYPORT (DTV)")
                config_value = "C0";
            else if (data.ToUpper() == "DISPLAYPORT (PC)")
                config_value = "D0";
            else if (data.ToUpper() == "WEBOS PLAYER")
                config_value = "E0";
            else if (data.ToUpper() == "OTHERS")
                config_value = "E1";
            else if (data.ToUpper() == "Multi Screen".ToUpper())
                config_value = "E2";
            else
                config_value = null;
            return config_value;
        }
        /// <summary>
        /// Short table for the one model checked in HandleRequest. It accepts nine labels and gives
        /// each the same code as the full table. Any other label, including ones the full table
        /// accepts, returns null.
        /// </summary>
        private static string ConvertInputSelectMDMToCLI3D(string data)
        {
            string config_value = null;
            if (data.ToUpper() == "AV")
                config_value = "20";
            else if (data.ToUpper() == "COMPONENT")
                config_value = "40";
            else if (data.ToUpper() == "RGB (PC)")
                config_value = "60";
            else if (data.ToUpper() == "DVI-D (PC)")
                config_value = "70";
            else if (data.ToUpper() == "DVI-D (DTV)")
                config_value = "80";
            else if (data.ToUpper() == "HDMI1 (DTV)")
                config_value = "90";
            else if (data.ToUpper() == "HDMI1 (PC)")
                config_value = "A0";
            else if (data.ToUpper() == "DISPLAYPORT (DTV)")
                config_value = "C0";
            else if (data.ToUpper() == "DISPLAYPORT (PC)")
                config_value = "D0";
            
            return config_value;
        }
        /// <summary>
        /// Opens the model's command file, finds each line containing "xb:", and collects the codes
        /// listed there as two-character strings in file order. The result is returned as the
        /// single element of an outer list. A missing file or directory makes StreamReader throw,
        /// and nothing in this method catches that.
        /// </summary>
        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> parameter_collections = new List<IList<string>>();
            IList<string> parameters = new List<string>();
            _modelName = req.ModelName;
            _platForm = req.Platform;


            // An empty CmdPath falls back to a "cmd" folder under the current working directory;
            // otherwise CmdPath is used as given. The file name is ModelName plus ".cmd".
            string filePath = (req.CmdPath=="") ? Directory.GetCurrentDirectory()+"\\cmd": req.CmdPath ; ;
            using (var sr = new StreamReader(filePath + "\\" + req.ModelName + ".cmd"))
            {

                string line;



                while ((line = sr.ReadLine()) != null)
                {
                    // This is a substring test, so a line with other text before "xb:" also
                    // matches.
                    if (line.Contains("xb:"))
                    {
                        var option = "";
                        char[] spearator = { ':' };
                        String[] strlist = line.Split(spearator);
                        // Keeps the last odd-indexed piece after splitting on ':'. For example,
                        // "xb:2090A0" splits into ["xb", "2090A0"], so option is "2090A0"; with
                        // "a:xb:c:d" option ends up as "d".
                        for (int i = 0; i < strlist.Length; i++)
                        {
                            if (i % 2 != 0)
                                option = strlist[i];
                        }
                        // A value that contains "NA" makes the list null. A later matching line
                        // leaves it null.
                        if (option.Contains("NA"))
                        { parameters = null; }
                        else if (parameters != null)
                        {
                            // Both branches read option two characters at a time, so "2090A0" adds
                            // "20", "90" and "A0". option must have an even length, because an odd
                            // trailing character makes Substring throw
                            // ArgumentOutOfRangeException. Codes from several matching lines
                            // accumulate in the same list.
                            if (_modelName== "55WV70MD")
                            {
                                for (int i = 0; i < option.Length; i += 2)
                                    parameters.Add(option.Substring(i, 2));
                            }
                            else
                            {
                                for (int i = 0; i < option.Length; i += 2)
                                    parameters.Add(option.Substring(i,2));
                            }
                        }

                    }

                }
            }
            // The single element is null when a matching line was marked NA.
            parameter_collections.Add(parameters);
            return parameter_collections;
        }

    }
}
