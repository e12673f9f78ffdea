using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    /// <summary>
    /// Handler for instant messages with command code "cd": GetValue sends "ff" and SetValue sends
    /// Settings as given. No member contacts the device.
    /// </summary>
    public class InstantMessage
    {
        private static string _commandCode = "cd";
        private static MDMControlRequest _request = null;

        public static string HandleRequest(MDMControlRequest request)
        {
            return Helper.HandleRequest(request, _commandCode, request.Command == MDMControlCommand.SetValue ? request.Settings : "ff");
        }

        private static string ConvertDistributeCLIToMDM(string data)
        {
            return string.Empty;
        }

        /// <summary>
        /// Returns one empty parameter list, so callers always get a set with exactly one entry.
        /// </summary>
        public static object GetParameters(MDMControlRequest request)
        {
            var paramSet = new System.Collections.Generic.List<System.Collections.Generic.IList<string>>();
            var param = new System.Collections.Generic.List<string>();
            paramSet.Add(param);
            return paramSet;
        }
    }
}
