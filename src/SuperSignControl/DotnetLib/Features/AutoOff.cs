/*
 * Turns an on/off setting into the two-digit "fg" command data and hands it, with the request, to
 * Helper.HandleRequest. Reads send "ff" instead of a converted value. GetParameters builds its
 * single parameter list by passing "ON" and "OFF" through the same converter, so that list is
 * always "01" followed by "00".
 */
using System;
using System.Collections.Generic;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    public class AutoOff
    {
        private static string _commandCode = "fg";

        public static string HandleRequest(MDMControlRequest request)
        {
            // A setting other than "ON" or "OFF", in any letter case, converts to null, and that
            // null is passed on as the data.
            string data = request.Command == MDMControlCommand.SetValue ? ConvertAutoOffMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, data);
        }

        private static string ConvertAutoOffCLIToMDM(string data)
        {
            string ret = null;

            // Works the opposite way to ConvertAutoOffMDMToCLI. The code is upper-cased before
            // matching, and any code other than "00" or "01" gives null.
            switch (data.ToUpper())
            {
                case "01":
                    ret = "ON";
                    break;

                case "00":
                    ret = "OFF";
                    break;
            }

            return ret;
        }

        private static string ConvertAutoOffMDMToCLI(string data)
        {
            string ret = null;

            if (data.ToUpper() == "ON")
                ret = "01";
            else if (data.ToUpper() == "OFF")
                ret = "00";

            return ret;
        }

        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> rets = new List<IList<string>>();
            IList<string> paramList1 = new List<string>();

            paramList1.Add(ConvertAutoOffMDMToCLI("ON"));
            paramList1.Add(ConvertAutoOffMDMToCLI("OFF"));

            rets.Add(paramList1);

            return rets;
        }
    }
}
