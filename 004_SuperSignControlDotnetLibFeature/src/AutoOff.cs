/*
 * Translates an on/off setting between the text values TXT_ON and TXT_OFF and the two-digit codes
 * sent with command code "fg", and lists the allowed values. HandleRequest picks the data string
 * and hands it, with the code, to Helper.HandleRequest. GetParameters returns a fixed choice list,
 * and the only state is the constant command code.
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
            string data;
            // Only SetValue converts Settings, and every other command sends "ff". On this path
            // Settings must be non-null, because the conversion calls ToUpper on it.
            if (request.Command == MDMControlCommand.SetValue)
            {
                data = ConvertAutoOffMDMToCLI(request.Settings);
            }
            else
            {
                data = "ff";
            }
            return SuperSignControl.DotnetLib.DriverHelper.Helper.HandleRequest(request, _commandCode, data);
        }
        /// <summary>
        /// Maps "01" and "00" back to the text values, ignoring case, and any other code gives
        /// null.
        /// </summary>
        private static string ConvertAutoOffCLIToMDM(string data)
        {
            string result = null;
            switch (data.ToUpper())
            {
                case "01":
                    result = "TXT_ON";
                    break;
                case "00":
                    result = "TXT_OFF";
                    break;
                default:
                    break;
            }
            return result;
        }

        private static string ConvertAutoOffMDMToCLI(string data)
        {
            string result = null;
            // The match ignores case, so "txt_on" gives "01". Any other text gives null, which is
            // passed to Helper.HandleRequest as it stands.
            if (data.ToUpper() == "TXT_ON")
            {
                result = "01";
            }
            else if (data.ToUpper() == "TXT_OFF")
            {
                result = "00";
            }
            return result;
        }

        public static object GetParameters(MDMControlRequest req)
        {
            // The outer list holds one inner list of choices. req is not read, so every model gets
            // the same two values.
            List<IList<string>> lstdata = new List<IList<string>>();
            IList<string> lstreq = new List<string>();
            lstreq.Add("TXT_ON");
            lstreq.Add("TXT_OFF");
            lstdata.Add(lstreq);
            return lstdata;
        }

    }
}
