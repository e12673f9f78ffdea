/*
 * Handles the "sc" command. Non-set requests send "ff" through Helper.HandleRequest, while a set
 * request throws NotSupportedException from ConvertFileMDMToCLI before Helper runs.
 * ConvertFileCLIToMDM maps three names to "1" or "2", two of them to "1", and GetParameters
 * returns null.
 */
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;
using System;

namespace SuperSignControl.DotnetLib.Features
{
    public class ProtocolCheck
    {
        public static string HandleRequest(MDMControlRequest request)
        {
            string val = request.Command == MDMControlCommand.SetValue ? ConvertFileMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, val);
        }

        static string ConvertFileCLIToMDM(string data)
        {
            string value = null;
            switch (data.ToUpper())
            {
                case "SC.DATA1.FF":
                    value = "1";
                    break;
                case "SC.DATA1.A5":
                    value = "2";
                    break;
                case "SC.DATA1.5B":
                    value = "1";
                    break;
            }
            return value;
        }

        static string ConvertFileMDMToCLI(string data)
        {
            // Throws for every input, including null.
            throw new NotSupportedException();
        }

        public static object GetParameters(MDMControlRequest req)
        {
            return null;
        }

        private static string _commandCode = "sc";
    }
}
