/*
 * Handles the lamp check under command code "sv" through DriverHelper.Helper.HandleRequest, and
 * sends "01 ff" for any command other than SetValue. SetValue reaches ConvertLampCheckMDMToCLI,
 * which throws NotSupportedException before the helper is called.
 */
using SuperSignControl.DotnetLib.Common;

namespace SuperSignControl.DotnetLib.Features
{
    public class LampCheck
    {
        private static string _commandCode = "sv";

        public static string HandleRequest(MDMControlRequest request)
        {
            string data = request.Command == MDMControlCommand.SetValue ? ConvertLampCheckMDMToCLI(request.Settings) : "01 ff";
            return DriverHelper.Helper.HandleRequest(request, _commandCode, data);
        }

        private static string ConvertLampCheckCLIToMDM(string data)
        {
            string result = null;

            // Maps "SV.DATA1.0100" to FAULT and "SV.DATA1.0101" to OK, ignoring case. Any other
            // string returns null.
            switch (data.ToUpper())
            {
                case "SV.DATA1.0100":
                    result = "FAULT";
                    break;
                case "SV.DATA1.0101":
                    result = "OK";
                    break;
            }

            return result;
        }

        private static string ConvertLampCheckMDMToCLI(string data)
        {
            throw new System.NotSupportedException();
        }

        public static object GetParameters(MDMControlRequest req)
        {
            var paramSet = new System.Collections.Generic.List<System.Collections.Generic.IList<string>>();
            var param = new System.Collections.Generic.List<string>();
            // The returned set holds one empty list, so no values are offered.
            paramSet.Add(param);
            return paramSet;
        }
    }
}
