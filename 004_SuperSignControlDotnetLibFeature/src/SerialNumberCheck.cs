/*
 * Sends command "fy" through the driver helper. Only non-SetValue requests get there, because a
 * SetValue request reaches ConvertSerialNOCheckMDMToCLI and throws NotSupportedException before
 * the helper is called.
 */
using System;
using System.Collections.Generic;

namespace SuperSignControl.DotnetLib.Features
{
    public class SerialNumberCheck
    {
        private static string _commandCode = "fy";
        public static string HandleRequest(Common.MDMControlRequest request)
        {
            string data = request.Command == Common.MDMControlCommand.SetValue ? ConvertSerialNOCheckMDMToCLI(request.Settings) : "ff";
            return DriverHelper.Helper.HandleRequest(request, _commandCode, data);
        }

        private static string ConvertSerialNOCheckCLIToMDM(string data)
        {
            // Passes the given string through unchanged.
            return data;
        }
        private static string ConvertSerialNOCheckMDMToCLI(string data)
        {
            throw new NotSupportedException();
        }

        public static object GetParameters(Common.MDMControlRequest req)
        {
            // No settable options exist, so the single inner list is empty rather than null.
            List<IList<string>> output = new List<IList<string>>();
            IList<string> output2 = new List<string>();
            output.Add(output2);
            return output;
        }
    }
}
