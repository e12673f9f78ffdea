/*
 * Converts the display language between names and two-digit hex codes 00 to 0A, and passes
 * requests under command code "fi" to DriverHelper.Helper.HandleRequest. SetValue sends the code
 * converted from Settings, and other commands send "ff". The two converters are exact inverses
 * over the same eleven entries. GetParameters builds its list by running each name through the
 * name-to-code converter.
 */
using SuperSignControl.DotnetLib.Common;

namespace SuperSignControl.DotnetLib.Features
{
    public class Language
    {
        private static string _commandCode = "fi";

        public static string HandleRequest(MDMControlRequest request)
        {
            string data = request.Command == MDMControlCommand.SetValue ? ConvertLanguageMDMToCLI(request.Settings) : "ff";
            return DriverHelper.Helper.HandleRequest(request, _commandCode, data);
        }

        private static string ConvertLanguageCLIToMDM(string data)
        {
            string result = null;

            // Input is upper-cased, so "0a" matches "0A" and returns PERSIAN. An unlisted code
            // returns null, and null input throws NullReferenceException.
            switch (data.ToUpper())
            {
                case "00":
                    result = "KOREAN";
                    break;
                case "01":
                    result = "CHINESE";
                    break;
                case "02":
                    result = "JAPANESE";
                    break;
                case "03":
                    result = "ENGLISH";
                    break;
                case "04":
                    result = "FRENCH";
                    break;
                case "05":
                    result = "GERMAN";
                    break;
                case "06":
                    result = "ITALIAN";
                    break;
                case "07":
                    result = "PORTUGUESE";
                    break;
                case "08":
                    result = "SPANISH(EU)";
                    break;
                case "09":
                    result = "RUSSIAN";
                    break;
                case "0A":
                    result = "PERSIAN";
                    break;
            }

            return result;
        }

        private static string ConvertLanguageMDMToCLI(string data)
        {
            string result = null;

            // Names match in any case, so "english" gives "03". An unknown name returns null,
            // which HandleRequest then sends as the data. A null Settings throws
            // NullReferenceException at ToUpper.
            switch (data.ToUpper())
            {
                case "KOREAN":
                    result = "00";
                    break;
                case "CHINESE":
                    result = "01";
                    break;
                case "JAPANESE":
                    result = "02";
                    break;
                case "ENGLISH":
                    result = "03";
                    break;
                case "FRENCH":
                    result = "04";
                    break;
                case "GERMAN":
                    result = "05";
                    break;
                case "ITALIAN":
                    result = "06";
                    break;
                case "PORTUGUESE":
                    result = "07";
                    break;
                // The bracketed suffix is part of the name, so plain "SPANISH" returns null.
                case "SPANISH(EU)":
                    result = "08";
                    break;
                case "RUSSIAN":
                    result = "09";
                    break;
                case "PERSIAN":
                    result = "0A";
                    break;
            }

            return result;
        }
        /// <summary>
        /// Returns one list of the eleven codes in order, "00" through "0A". Each entry comes from
        /// the converter, so a name here that the converter does not list would add null to the
        /// list.
        /// </summary>
        public static object GetParameters(MDMControlRequest req)
        {
            var paramSet = new System.Collections.Generic.List<System.Collections.Generic.IList<string>>();
            var param = new System.Collections.Generic.List<string>();
            param.Add(ConvertLanguageMDMToCLI("KOREAN"));
            param.Add(ConvertLanguageMDMToCLI("CHINESE"));
            param.Add(ConvertLanguageMDMToCLI("JAPANESE"));
            param.Add(ConvertLanguageMDMToCLI("ENGLISH"));
            param.Add(ConvertLanguageMDMToCLI("FRENCH"));
            param.Add(ConvertLanguageMDMToCLI("GERMAN"));
            param.Add(ConvertLanguageMDMToCLI("ITALIAN"));
            param.Add(ConvertLanguageMDMToCLI("PORTUGUESE"));
            param.Add(ConvertLanguageMDMToCLI("SPANISH(EU)"));
            param.Add(ConvertLanguageMDMToCLI("RUSSIAN"));
            param.Add(ConvertLanguageMDMToCLI("PERSIAN"));
            paramSet.Add(param);
            return paramSet;
        }
    }
}
