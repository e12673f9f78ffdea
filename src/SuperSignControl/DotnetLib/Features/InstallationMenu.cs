/*
 * Converts an on/off setting between the labels "ON"/"OFF" and the codes "01"/"00", and forwards
 * requests with command code "te" to Helper.HandleRequest. It also lists the codes a model offers
 * by reading the "te:" lines from that model's .cmd file, parsed the same way InputSelect parses
 * "xb:" lines.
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
    public class InstallationMenu
    {
        private static string _commandCode = "te";
        private static Dictionary<string, string> _cachedValue = new Dictionary<string, string>();
        /// <summary>
        /// SetValue sends the converted label and other commands send "ff". An unrecognised label
        /// goes on to Helper as null.
        /// </summary>
        public static string HandleRequest(MDMControlRequest request)
        {
            var settingValue = string.Empty;

            //Converting MDM value to model supported CLI value
            settingValue = (request.Command == MDMControlCommand.SetValue) ? ConvertInstallationMenuMDMToCLI(request.Settings) : "ff";





            return Helper.HandleRequest(request, _commandCode, settingValue);
        }
        private static string ConvertInstallationMenuCLIToMDM(string data)
        {
            string config_value = null;

            #region Switch-case

            switch (data.ToUpper())
            {
                case "01":
                    config_value = "ON";
                    break;
                case "00":
                    config_value = "OFF";
                    break;
            }
            #endregion
            return config_value;

        }
        /// <summary>
        /// The match ignores case, so "on" gives "01" and "Off" gives "00"; anything else returns
        /// null.
        /// </summary>
        private static string ConvertInstallationMenuMDMToCLI(string data)
        {
            string config_value = null;
            if (data.ToUpper() == "ON")
                config_value = "01";
            else if (data.ToUpper() == "OFF")
                config_value = "00";
            return config_value;

        }
        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> parameter_collections = new List<IList<string>>();
            IList<string> parameters = new List<string>();
            // Any exception in this block is swallowed, and the method returns the list as it
            // stood when the exception occurred. That covers a missing file, an odd-length value,
            // and a matching line that follows one marked NA, which then calls Add on null.
            try
            {
                string filePath = (req.CmdPath == "") ? Directory.GetCurrentDirectory() + "\\cmd" : req.CmdPath; ;
                using (var sr = new StreamReader(filePath + "\\" + req.ModelName + ".cmd"))
                {

                    string line;



                    while ((line = sr.ReadLine()) != null)
                    {
                        if (line.Contains("te:"))
                        {
                            var option = "";
                            char[] spearator = { ':' };
                            String[] strlist = line.Split(spearator);
                            for (int i = 0; i < strlist.Length; i++)
                            {
                                if (i % 2 != 0)
                                    option = strlist[i];
                            }
                            // "NA" sets the list to null. Unlike InputSelect, there is no null
                            // check before later lines add to the list.
                            if (option.Contains("NA"))
                            { parameters = null; }
                            else
                            {
                                for (int i = 0; i < option.Length; i += 2)
                                    parameters.Add(option.Substring(i, 2));
                            }


                        }

                    }
                }
            }
            catch
            {
            }
            parameter_collections.Add(parameters);
            return parameter_collections;
        }

    }
}
