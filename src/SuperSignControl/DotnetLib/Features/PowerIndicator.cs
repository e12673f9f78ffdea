/*
 * Converts a power-indicator setting for device command code "fp" between ON/OFF and "01"/"00".
 * The converted value, or "ff" for commands other than SetValue, is passed to
 * Helper.HandleRequest.
 */
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;
using System.Collections.Generic;

namespace SuperSignControl.DotnetLib.Features
{
    public class PowerIndicator
    {
        private static string _commandCode = "fp";

        public static string HandleRequest(MDMControlRequest request)
        {
            string valueHex = request.Command == MDMControlCommand.SetValue ? ConvertPowerIndicatorMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, valueHex);
        }
        private static string ConvertPowerIndicatorCLIToMDM(string data)
        {
            string valueMDM = null;

            // Only "00" and "01" map; any other input returns null.
            switch (data.ToUpper())
            {
                case "01":
                    valueMDM = "ON";
                    break;
                case "00":
                    valueMDM = "OFF";
                    break;
            }

            return valueMDM;
        }


        private static string ConvertPowerIndicatorMDMToCLI(string data)
        {
            string valueCLI = null;

            // Matching is case-insensitive, so "on" gives "01"; anything besides ON or OFF yields
            // null.
            if (data.ToUpper() == "ON")
                valueCLI = "01";
            else if (data.ToUpper() == "OFF")
                valueCLI = "00";

            return valueCLI;
        }


        public static object GetParameters(MDMControlRequest req)
        {
            // Unlike the other features, no .cmd file is read, and the result is always one empty
            // inner list.
            IList<IList<string>> value = new List<IList<string>>();
            IList<string> list = new List<string>();
            value.Add(list);
            return value;
        }
    }
}
