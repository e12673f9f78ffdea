/*
 * Translates the fi language setting between uppercase language names and the codes "00" to "0A".
 * HandleRequest converts a SetValue setting, or uses "ff" for other commands, and forwards it to
 * Helper.HandleRequest. GetParameters returns a fixed list instead of reading a .cmd file, so
 * every model is offered the same eleven languages.
 */
using System;
using System.Collections.Generic;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    public class Language
    {
        #region Attributes

        private static string _commandCode = "fi";
        #endregion

        #region Operations
        public static string HandleRequest(MDMControlRequest request)
        {
            // The conversion is case-insensitive: "english" uppercases to "ENGLISH" and gives
            // "03". An unlisted name gives null, which is forwarded as null.
            string convertedValue = request.Command == MDMControlCommand.SetValue ? ConvertLanguageMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, convertedValue);
        }

        /// <summary>
        /// Codes are uppercased before matching, so "0a" and "0A" both map to PERSIAN. Unlisted
        /// codes return null.
        /// </summary>
        private static string ConvertLanguageCLIToMDM(string data)
        {
            string revertData = null;
            switch (data.ToUpper())
            {
                case "00":
                    revertData = "KOREAN";
                    break;
                case "01":
                    revertData = "CHINESE";
                    break;
                case "02":
                    revertData = "JAPANESE";
                    break;
                case "03":
                    revertData = "ENGLISH";
                    break;
                case "04":
                    revertData = "FRENCH";
                    break;
                case "05":
                    revertData = "GERMAN";
                    break;
                case "06":
                    revertData = "ITALIAN";
                    break;
                case "07":
                    revertData = "PORTUGUESE";
                    break;
                case "08":
                    revertData = "SPANISH(EU)";
                    break;
                case "09":
                    revertData = "RUSSIAN";
                    break;
                case "0A":
                    revertData = "PERSIAN";
                    break;
                default:
                    break;
            }
            return revertData;
        }

        /// <summary>
        /// Must stay the exact inverse of ConvertLanguageCLIToMDM. Adding a language means a case
        /// in both switches and an entry in GetParameters, and a null input throws at ToUpper.
        /// </summary>
        private static string ConvertLanguageMDMToCLI(string data)
        {
            string revertData = null;
            switch (data.ToUpper())
            {
                case "KOREAN":
                    revertData = "00";
                    break;
                case "CHINESE":
                    revertData = "01";
                    break;
                case "JAPANESE":
                    revertData = "02";
                    break;
                case "ENGLISH":
                    revertData = "03";
                    break;
                case "FRENCH":
                    revertData = "04";
                    break;
                case "GERMAN":
                    revertData = "05";
                    break;
                case "ITALIAN":
                    revertData = "06";
                    break;
                case "PORTUGUESE":
                    revertData = "07";
                    break;
                case "SPANISH(EU)":
                    revertData = "08";
                    break;
                case "RUSSIAN":
                    revertData = "09";
                    break;
                case "PERSIAN":
                    revertData = "0A";
                    break;
                default:
                    break;
            }
            return revertData;
        }

        /// <summary>
        /// Entries follow code order, KOREAN for "00" through PERSIAN for "0A". Each is an exact
        /// string that ConvertLanguageMDMToCLI accepts, so any choice from this list converts to a
        /// code.
        /// </summary>
        public static Object GetParameters(MDMControlRequest req)
        {
            List<IList<string>> result = new List<IList<string>>();
            IList<string> properties = new List<string>();
            properties.Add("KOREAN");
            properties.Add("CHINESE");
            properties.Add("JAPANESE");
            properties.Add("ENGLISH");
            properties.Add("FRENCH");
            properties.Add("GERMAN");
            properties.Add("ITALIAN");
            properties.Add("PORTUGUESE");
            properties.Add("SPANISH(EU)");
            properties.Add("RUSSIAN");
            properties.Add("PERSIAN");
            result.Add(properties);
            return result;
        }
        #endregion
    }
}
