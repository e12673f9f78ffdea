/*
 * Translates the te on/off setting between TXT_ON/TXT_OFF and the codes "01"/"00". A SetValue
 * conversion, or "ff" for other commands, is forwarded to Helper.HandleRequest. GetParameters
 * builds the allowed-value list by expanding the codes on the model's te line in its .cmd file.
 */
using System;
using System.Collections.Generic;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    public class InstallationMenu
    {
        #region Attributes
        private static Dictionary<string, string> _cachedValue = new Dictionary<string, string>();
        private static string _commandCode = "te";
        #endregion

        #region Operations
        public static string HandleRequest(MDMControlRequest request)
        {
            // A setting other than TXT_ON or TXT_OFF, compared case-insensitively, converts to
            // null and is forwarded as null.
            string convertedValue = request.Command == MDMControlCommand.SetValue ? ConvertInstallationMenuMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, convertedValue);
        }

        /// <summary>
        /// Only "00" and "01" are recognised. Any other code read from the .cmd file becomes a null
        /// entry in the list.
        /// </summary>
        private static string ConvertInstallationMenuCLIToMDM(string data)
        {
            string revertData = null;
            switch (data.ToUpper())
            {
                case "01":
                    revertData = "TXT_ON";
                    break;
                case "00":
                    revertData = "TXT_OFF";
                    break;
                default:
                    break;

            }
            return revertData;
        }


        private static string ConvertInstallationMenuMDMToCLI(string data)
        {
            string revertData = null;
            if (data.ToUpper() == "TXT_ON")
            {
                revertData = "01";
            }
            else if (data.ToUpper() == "TXT_OFF")
            {
                revertData = "00";
            }
            return revertData;
        }

        public static Object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> result = new List<IList<string>>();
            IList<string> properties = new List<string>();
            try
            {
                // Opened relative to the working directory. A missing file is absorbed by the
                // empty catch, which leaves one empty list in the result.
                System.IO.StreamReader myFile = new System.IO.StreamReader(System.IO.Directory.GetCurrentDirectory() + @"\cmd" + @"\" + req.ModelName + ".cmd");
                string myString;
                while ((myString = myFile.ReadLine()) != null)
                {
                    // There is no break after a match, so every line containing "te:" appends its
                    // names and two such lines give one combined list. A later "NA" line replaces
                    // the list with null.
                    if ((myString.Contains("te:")))
                    {
                        {
                            string item = "";
                            char[] splitter = { ':' };
                            string[] inputKinds = myString.Split(splitter);
                            for (int i = 0; i < inputKinds.Length; i++)
                            {
                                if (i % 2 != 0)
                                {
                                    item = inputKinds[i];

                                }

                            }
                            if (item.Contains("NA"))
                            {
                                properties = null;
                            }
                            else
                            {
                                // "0100" becomes TXT_ON followed by TXT_OFF.
                                for (int k = 0; k < item.Length; k += 2)
                                {
                                    properties.Add(ConvertInstallationMenuCLIToMDM(item.Substring(k, 2)));
                                }
                            }

                        }
                    }
                }
            }
            catch
            { }

            result.Add(properties);
            return result;
        }
        #endregion
    }
}
