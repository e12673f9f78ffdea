/*
 * Builds the "sb" command with the fixed data "31 02" and lists the choices for it. Whatever the
 * command, HandleRequest sends that same data, because the conversion ignores Settings.
 * GetParameters checks only the model name and never reads a file.
 */
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;
using System.Collections.Generic;

namespace SuperSignControl.DotnetLib.Features
{
    public class AutoSetIDOK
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
                data = "31 02";
            }
            return SuperSignControl.DotnetLib.DriverHelper.Helper.HandleRequest(request, _commandCode, data);
        }
        private static string ConvertAutoSetIDCLIToMDM(string data)
        {
            return null;
        }

        private static string ConvertAutoSetIDMDMToCLI(string data)
        {
            return "31 02";
        }

        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> lstdata = new List<IList<string>>();
            IList<string> lstreq = new List<string>();
            if (req.ModelName.Contains("LV35A"))
            {
                // Every model name containing "LV35A" gets the numbers 1 to 1000 as decimal
                // strings, 1000 entries in all.
                for (int i = 1; i <= 1000; i++)
                {
                    lstreq.Add(i.ToString());
                }
            }
            else
            {
                // Any other model gets a null inner list, so the result still has exactly one
                // entry.
                lstreq = null;
            }
            lstdata.Add(lstreq);
            return lstdata;
        }
    }
}
