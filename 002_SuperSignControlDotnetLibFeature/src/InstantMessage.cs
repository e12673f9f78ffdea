using SuperSignControl.DotnetLib.Common;

namespace SuperSignControl.DotnetLib.Features
{
    /// <summary>
    /// Handler for instant messages with command code "cd"; every member here returns a fixed value
    /// and never contacts the device.
    /// </summary>
    public class InstantMessage
    {
        private static string _commandCode = "cd";
        private static MDMControlRequest _request = null;

        public static string HandleRequest(MDMControlRequest request)
        {
            return null;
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
