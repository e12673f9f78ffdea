/*
 * Handles fan control under command "do", where "00", "01" and "02" map to TXT_AUTO, TXT_ON and
 * TXT_MANUAL. HandleRequest converts and sends for any model. GetParameters offers the three
 * labels only for five listed model names, and an empty list for every other model.
 */
using System;
using System.Collections.Generic;
using ControlLibrary_DOTNET.Common;
using ControlLibrary_DOTNET.DriverHelper;

namespace ControlLibrary_DOTNET.Features
{
    public class FanControl
    {
        private static string _commandCode = "do";

        public static string HandleRequest(MDMControlRequest request)
        {
            string cliData = request.Command == MDMControlCommand.SetValue ? ConvertFANControlMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, cliData);
        }

        private static String ConvertFANControlCLIToMDM(string data)
        {
            String retVal = null;
            switch (data.ToUpper())
            {
                case "00":
                    retVal = "TXT_AUTO";
                    break;
                case "01":
                    retVal = "TXT_ON";
                    break;
                case "02":
                    retVal = "TXT_MANUAL";
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Compares upper-cased text, so "txt_manual" gives "02", and other labels return null.
        /// </summary>
        private static String ConvertFANControlMDMToCLI(string data)
        {
            String retVal = null;
            if (data.ToUpper() == "TXT_AUTO")
                retVal = "00";
            else if (data.ToUpper() == "TXT_ON")
                retVal = "01";
            else if (data.ToUpper() == "TXT_MANUAL")
                retVal = "02";
            return retVal;
        }

        public static Object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> result = new List<IList<string>>();
            IList<string> values = new List<string>();

            // These are exact, case-sensitive comparisons, so a model name with any other spelling
            // or suffix gets an empty list.
            if (req.ModelName == "55WV70MS" || req.ModelName == "55WV70BS" || req.ModelName == "55WV70MD" ||
                    req.ModelName == "47WV50MS" || req.ModelName == "55LV77A")
            {
                values.Add("TXT_AUTO");
                values.Add("TXT_ON");
                values.Add("TXT_MANUAL");
            }

            result.Add(values);
            return result;
        }
    }
}
