/*
 * Maps mirror mode OFF, ON and AUTO to codes 00, 01 and 02 in both directions. Requests go under
 * command code "ta" to DriverHelper.Helper.HandleRequest, with the converted Settings on SetValue
 * and "ff" for any other command.
 */
using SuperSignControl.DotnetLib.Common;

namespace SuperSignControl.DotnetLib.Features
{
    public class MirrorMode
    {
        private static string _commandCode = "ta";

        public static string HandleRequest(MDMControlRequest request)
        {
            string data = request.Command == MDMControlCommand.SetValue ? ConvertMirrorModeMDMToCLI(request.Settings) : "ff";
            return DriverHelper.Helper.HandleRequest(request, _commandCode, data);
        }

        private static string ConvertMirrorModeCLIToMDM(string data)
        {
            string result = null;

            // Code input is upper-cased first. Any value other than 00, 01 or 02 returns null.
            switch (data.ToUpper())
            {
                case "00":
                    result = "OFF";
                    break;
                case "01":
                    result = "ON";
                    break;
                case "02":
                    result = "AUTO";
                    break;
            }

            return result;
        }

        private static string ConvertMirrorModeMDMToCLI(string data)
        {
            string result = null;

            // Names match in any case, so "auto" gives "02". An unknown name leaves null as the
            // data sent, and a null Settings throws at ToUpper.
            if (data.ToUpper() == "OFF")
                result = "00";
            else if (data.ToUpper() == "ON")
                result = "01";
            else if (data.ToUpper() == "AUTO")
                result = "02";
            
            return result;
        }

        public static object GetParameters(MDMControlRequest req)
        {
            var paramSet = new System.Collections.Generic.List<System.Collections.Generic.IList<string>>();
            var param = new System.Collections.Generic.List<string>();
            paramSet.Add(param);
            return paramSet;
        }
    }
}
