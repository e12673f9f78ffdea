/*
 * Sends the failover mode command "mi" through Helper.HandleRequest. For SetValue it maps OFF,
 * AUTO and MANUAL to "00", "01" and "02", and it sends "ff" for other commands. GetParameters
 * lists the same three names in that order.
 */
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;
using System;
using System.Collections.Generic;

namespace SuperSignControl.DotnetLib.Features
{
    public class FailOverSelect
    {
        private static string _commandCode = "mi";

        public static string HandleRequest(MDMControlRequest request)
        {
            // On SetValue, a null Settings throws at ToUpper in the converter, and an unknown name
            // becomes null data.
            string cliData = request.Command == MDMControlCommand.SetValue ? ConvertFailOverSelectMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, cliData);
        }

        /// <summary>
        /// Decodes a device code after upper-casing it; anything outside 00 to 02 gives null.
        /// </summary>
        private static string ConvertFailOverSelectCLIToMDM(string data)
        {
            string value = null;

            switch (data.ToUpper())
            {
                case "00":
                    value = "OFF";
                    break;
                case "01":
                    value = "AUTO";
                    break;
                case "02":
                    value = "MANUAL";
                    break;
            }

            return value;
        }

        /// <summary>
        /// Upper-cases the name first, so "auto" gives "01"; an unmatched name returns null.
        /// </summary>
        private static string ConvertFailOverSelectMDMToCLI(string data)
        {
            string value = null;

            switch (data.ToUpper())
            {
                case "OFF":
                    value = "00";
                    break;
                case "AUTO":
                    value = "01";
                    break;
                case "MANUAL":
                    value = "02";
                    break;
            }

            return value;
        }
        public static object GetParameters(MDMControlRequest req) {
            List<IList<string>> parameters = new List<IList<string>>();
            IList<string> values = new List<string>();
            values.Add("OFF");
            values.Add("AUTO");
            values.Add("MANUAL");
            parameters.Add(values);
            return parameters;
        }
    }
}
