/*
 * Converts the energy-saving setting between the codes "00" to "05" of command "jq" and TXT_
 * labels, using one table for every model. HandleRequest converts the label for SetValue and sends
 * "ff" otherwise. GetParameters reads the model's .cmd file and maps each code pair it lists to a
 * label through ConvertEnergySavingCLIToMDM.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ControlLibrary_DOTNET.Common;
using ControlLibrary_DOTNET.DriverHelper;

namespace ControlLibrary_DOTNET.Features
{
    public class EnergySaving
    {
        private static string _commandCode = "jq";
        private static Dictionary<string, string> _cachedValue = new Dictionary<string, string>();

        public static string HandleRequest(MDMControlRequest request)
        {
            string cliData = request.Command == MDMControlCommand.SetValue ? ConvertEnergySavingMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, cliData);
        }

        /// <summary>
        /// Matching is case-insensitive, so "04" gives TXT_AUTO, and any code outside "00" to "05"
        /// returns null.
        /// </summary>
        private static string ConvertEnergySavingCLIToMDM(string data)
        {
            string retVal = null;
            switch (data.ToUpper())
            {
                case "00":
                    retVal = "TXT_OFF";
                    break;
                case "01":
                    retVal = "TXT_ENERGY_SAVING_MINIMUM";
                    break;
                case "02":
                    retVal = "TXT_ENERGY_SAVING_MEDIUM";
                    break;
                case "03":
                    retVal = "TXT_ENERGY_SAVING_MAXIMUM";
                    break;
                case "04":
                    retVal = "TXT_AUTO";
                    break;
                case "05":
                    retVal = "TXT_SCREEN_OFF";
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Compares upper-cased text, so "txt_auto" gives "04", and an unlisted label returns null.
        /// </summary>
        private static String ConvertEnergySavingMDMToCLI(string data)
        {
            string retVal = null;
            if(data.ToUpper() == "TXT_OFF")
                retVal = "00";
            else if(data.ToUpper() == "TXT_ENERGY_SAVING_MINIMUM")
                retVal = "01";
            else if(data.ToUpper() == "TXT_ENERGY_SAVING_MEDIUM")
                retVal = "02";
            else if(data.ToUpper() == "TXT_ENERGY_SAVING_MAXIMUM")
                retVal = "03";
            else if(data.ToUpper() == "TXT_AUTO")
                retVal = "04";
            else if(data.ToUpper() == "TXT_SCREEN_OFF")
                retVal = "05";
            return retVal;
        }

        public static Object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> result = new List<IList<string>>();
            IList<string> values = new List<string>();
            // Any exception inside, such as a missing .cmd file or an odd-length code string, is
            // swallowed. The list is then returned as it stood: empty, partly filled, or null.
            try
            {
               
                string folderpath = Directory.GetCurrentDirectory() + "\\cmd";
                StreamReader readcmd = new StreamReader(folderpath + "\\" + req.ModelName + ".cmd");
                string readVal = null;
                using (readcmd)
                while ((readVal = readcmd.ReadLine()) != null)
                {
                    if (readVal.Contains(_commandCode + ":"))
                    {
                        String raw = "";
                        char[] separator = { ':' };
                        // Splitting on ':' and keeping the last odd-indexed part turns "jq:000105"
                        // into "000105".
                        string[] arr = readVal.Split(separator);
                        for (int i = 0; i < arr.Length; i++)
                        {
                            if (i % 2 != 0)
                                raw = arr[i];
                        }
                        // "NA" in the code string means the model lists no values, so the list
                        // becomes null.
                        if (raw.Contains("NA"))
                        {
                            values = null;
                        }
                        else
                        {
                            // Each pair is mapped in order, so "000105" adds TXT_OFF,
                            // TXT_ENERGY_SAVING_MINIMUM and TXT_SCREEN_OFF.
                            for (int i = 0; i < raw.Length; i += 2)
                            {
                                values.Add(ConvertEnergySavingCLIToMDM(raw.Substring(i, 2)));
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            result.Add(values);
            return result;
        }
    }
}
