/*
 * Builds the "do" fan control command. A SetValue request maps AUTO, ON or MANUAL to 00, 01 or 02,
 * and any other command sends "ff". Helper.HandleRequest receives the code and parameter.
 * GetParameters offers those codes only for a fixed set of model names.
 */
using System;
using System.Collections.Generic;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    public class FanControl
    {
        private static string _commandCode = "do";

        public static string HandleRequest(MDMControlRequest request)
        {
            string param = request.Command == MDMControlCommand.SetValue ? FanControl.ConvertFANControlMDMToCLI(request.Settings) : "ff";

            return Helper.HandleRequest(request, _commandCode, param);
        }

        private static string ConvertFANControlCLIToMDM(string data)
        {
            string returnValue = null;

            switch (data.ToUpper())
            {
                case "DO.DATA1.00": returnValue = "AUTO"; break;
                case "DO.DATA1.01": returnValue = "ON"; break;
                case "DO.DATA1.02": returnValue = "MANUAL"; break;
            }

            return returnValue;
        }

        /// <summary>
        /// Comparison is case-insensitive, so "manual" gives "02". Any other value returns null,
        /// and a null argument throws on ToUpper.
        /// </summary>
        private static string ConvertFANControlMDMToCLI(string data)
        {
            string returnValue = null;
            if (data.ToUpper() == "AUTO")
                returnValue = "00";
            else if (data.ToUpper() == "ON")
                returnValue = "01";
            else if (data.ToUpper() == "MANUAL")
                returnValue = "02";

            return returnValue;
        }



        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> values = new List<IList<string>>();
            IList<string> values1 = new List<string>();
          
            // Model names must match exactly. Any other model gets an empty inner list, which is
            // still added, so the outer list holds exactly one entry either way.
            if ((req.ModelName == "55WV70MS") || (req.ModelName == "55WV70BS") || (req.ModelName == "55WV70MD") || (req.ModelName == "47WV50MS") || (req.ModelName == "55LV77A"))
            {
                values1.Add(ConvertFANControlMDMToCLI("AUTO"));
                values1.Add(ConvertFANControlMDMToCLI("ON"));
                values1.Add(ConvertFANControlMDMToCLI("MANUAL"));
            }
            values.Add(values1);

            return values;
        }
    }
}
