/*
 * Converts screen mute settings between TXT_ON/TXT_OFF and the codes "01"/"00" for command "kd".
 * It offers both names as a fixed option list.
 */
using System;
using System.Collections.Generic;

namespace SuperSignControl.DotnetLib.Features
{
    public class ScreenMute
    {
        private static string _commandCode = "kd";
        public static string HandleRequest(Common.MDMControlRequest request)
        {
            // Non-SetValue commands send "ff". A setting other than TXT_ON or TXT_OFF, in any
            // letter case, becomes null data.
            string data = request.Command == Common.MDMControlCommand.SetValue ? ConvertScreenMuteMDMToCLI(request.Settings) : "ff";
            return DriverHelper.Helper.HandleRequest(request, _commandCode, data);
        }
        private static string ConvertScreenMuteMDMToCLI(string data)
        {
            string res = null;
            if (data.ToUpper() == "TXT_ON")
            {
                res = "01";
            }
            else if (data.ToUpper() == "TXT_OFF")
            {
                res = "00";
            }
            return res;
        }
        private static string ConvertScreenMuteCLIToMDM(string data)
        {
            string res = null;
            // Only "00" and "01" map back; anything else returns null.
            switch (data.ToUpper())
            {
                case "01":
                    res = "TXT_ON";
                    break;
                case "00":
                    res = "TXT_OFF";
                    break;
                default:
                    break;
            }
            return res;
        }


        public static object GetParameters(Common.MDMControlRequest req)
        {
            // The options do not depend on req: there is always one inner list with TXT_ON, then
            // TXT_OFF.
            List<IList<string>> output = new List<IList<string>>();
            IList<string> output2 = new List<string>();
            output2.Add("TXT_ON");
            output2.Add("TXT_OFF");
            output.Add(output2);
            return output;
        }
    }
}
