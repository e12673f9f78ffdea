/*
 * Sends the "sb" command with the fixed data "31 02" for both reads and sets, because the
 * converter ignores the setting. GetParameters offers the strings "1" through "1000" only when the
 * model name contains "LV35A". For any other model, the single inner list is null.
 */
using System;
using System.Collections.Generic;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    public class AutoSetIDOK
    {
        private static string _commandCode = "sb";

        public static string HandleRequest(MDMControlRequest request)
        {
            string data = request.Command == MDMControlCommand.SetValue ? ConvertAutoSetIDMDMToCLI(request.Settings) : "31 02";
            return Helper.HandleRequest(request, _commandCode, data);
        }

        private static string ConvertAutoSetIDCLIToMDM(string data)
        {
            string ret = null;

            return ret;
        }

        private static string ConvertAutoSetIDMDMToCLI(string data)
        {
            return "31 02";
        }

        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> rets = new List<IList<string>>();
            IList<string> paramList1 = new List<string>();

            if (req.ModelName.Contains("LV35A") )
            {
                int i = 0;
                // Runs from 1 to 1000 inclusive, giving 1000 entries written as plain decimal
                // text.
                for(i = 1; i < 1001; i++)
                {
                    paramList1.Add(i.ToString() );
                }
            }
            else
            {
                paramList1 = null;
            }

            rets.Add(paramList1);
            return rets;
        }
    }
}
