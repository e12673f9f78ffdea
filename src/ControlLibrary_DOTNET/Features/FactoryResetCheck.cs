/*
 * Handles the factory-reset flag under command "tn", mapping "00" and "01" to TXT_OFF and TXT_ON
 * in both directions. GetParameters always offers those two labels without consulting the model or
 * any file.
 */
using System;
using System.Collections.Generic;
using ControlLibrary_DOTNET.Common;
using ControlLibrary_DOTNET.DriverHelper;

namespace ControlLibrary_DOTNET.Features
{
    public class FactoryResetCheck
    {
        private static string _commandCode = "tn";

        public static string HandleRequest(MDMControlRequest request)
        {
            // SetValue sends the converted label, and every other command sends "ff".
            string cliData = request.Command == MDMControlCommand.SetValue ? ConvertResetMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, cliData);
        }

        private static string ConvertResetCLIToMDM(string data)
        {
            String retVal = null;
            switch (data.ToUpper())
            {
                case "00":
                    retVal = "TXT_OFF";
                    break;
                case "01":
                    retVal = "TXT_ON";
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Case-insensitive, so "txt_on" gives "01", and any other label returns null.
        /// </summary>
        private static string ConvertResetMDMToCLI(string data)
        {
            String retVal = null;
            if (data.ToUpper() == "TXT_ON")
                retVal = "01";
            else if (data.ToUpper() == "TXT_OFF")
                retVal = "00";
            return retVal;
        }

        public static Object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> result = new List<IList<string>>();
            IList<string> values = new List<string>();
            values.Add("TXT_ON");
            values.Add("TXT_OFF");

            result.Add(values);
            return result;
        }
    }
}
