/*
 * Builds the "sb" command with the fixed data "31 03" and lists the choices for it. HandleRequest
 * sends the same data for every command, because the SetValue conversion ignores Settings.
 * GetParameters offers choices only to model names containing "LV35A".
 */
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;
using System.Collections.Generic;

namespace SuperSignControl.DotnetLib.Features
{
    public class AutoSetIDNG
    {
        private static string _commandCode = "sb";

        public static string HandleRequest(MDMControlRequest request)
        {
            string data;
            if (request.Command == MDMControlCommand.SetValue)
            {
                data = ConvertAutoSetIDMDMToCLI(request.Settings);
            }
            else
            {
                data = "31 03";
            }
            return SuperSignControl.DotnetLib.DriverHelper.Helper.HandleRequest(request, _commandCode, data);
        }
        private static string ConvertAutoSetIDCLIToMDM(string data)
        {
            return null;
        }

        private static string ConvertAutoSetIDMDMToCLI(string data)
        {
            return "31 03";
        }

        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> lstdata = new List<IList<string>>();
            IList<string> lstreq = new List<string>();
            if (req.ModelName.Contains("LV35A"))
            {
                // Produces the 1000 strings "1" to "1000" in order, with no leading zeros.
                for (int i = 1; i <= 1000; i++)
                {
                    lstreq.Add(i.ToString());
                }
            }
            else
            {
                // Other models get an outer list holding one null rather than an empty list.
                lstreq = null;
            }
            lstdata.Add(lstreq);
            return lstdata;
        }

    }
}
