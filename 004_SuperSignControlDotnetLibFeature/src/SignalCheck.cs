/*
 * Reads signal status with command "sv" and turns four-character replies into TXT_NO_SIGNAL or
 * TXT_OK. Setting a value throws NotSupportedException, and platform "07" gets a null option list.
 */
using System;
using System.Collections.Generic;

namespace SuperSignControl.DotnetLib.Features
{
    public class SignalCheck
    {
        private static string _commandCode = "sv";
        public static string HandleRequest(Common.MDMControlRequest request)
        {
            // Non-SetValue requests send two space-separated tokens, "02 ff", where the other
            // features send only "ff".
            string data = request.Command == Common.MDMControlCommand.SetValue ? ConvertSignalCheckMDMToCLI(request.Settings) : "02" + " " + "ff";
            return DriverHelper.Helper.HandleRequest(request, _commandCode, data);
        }

        private static string ConvertSignalCheckCLIToMDM(string data)
        {
            string res = null;
            // The reply is matched as one four-character string, e.g. "0201" gives TXT_OK; any
            // other value gives null.
            switch (data.ToUpper())
            {
                case "0200":
                    res = "TXT_NO_SIGNAL";
                    break;
                case "0201":
                    res = "TXT_OK";
                    break;
                default:
                    break;
            }
            return res;
        }
        private static string ConvertSignalCheckMDMToCLI(string data)
        {
            throw new NotSupportedException();
        }
        public static object GetParameters(Common.MDMControlRequest req)
        {           
            List<IList<string>> output = new List<IList<string>>();
            IList<string> output2 = new List<string>();
            // A null Platform also differs from "07", so it gets both options.
            if (req.Platform != "07")
            {
                output2.Add("TXT_NO_SIGNAL");
                output2.Add("TXT_OK");
            }
            else
            {
                output2 = null;
            }
            output.Add(output2);
            return output;
        }
    }
}
