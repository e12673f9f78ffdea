/*
 * Switches the fail-over mode under command "mi" between OFF, AUTO and MANUAL, coded "00", "01"
 * and "02". HandleRequest converts the label for SetValue and sends "ff" otherwise, while
 * GetParameters always offers the three labels. Unlike most features here, these labels carry no
 * TXT_ prefix.
 */
using System;
using System.Collections.Generic;
using ControlLibrary_DOTNET.Common;
using ControlLibrary_DOTNET.DriverHelper;

namespace ControlLibrary_DOTNET.Features
{
    public class FailOverSelect
    {
        private static string _commandCode = "mi";

        public static string HandleRequest(MDMControlRequest request)
        {
            string cliData = request.Command == MDMControlCommand.SetValue ? ConvertFailOverSelectMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, cliData);
        }

        /// <summary>
        /// Case-insensitive match, so "02" gives MANUAL, and any other code returns null.
        /// </summary>
        private static String ConvertFailOverSelectCLIToMDM(string data)
        {
            String retVal = null;
            switch (data.ToUpper())
            {
                case "00":
                    retVal = "OFF";
                    break;
                case "01":
                    retVal = "AUTO";
                    break;
                case "02":
                    retVal = "MANUAL";
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Upper-cases first, so "manual" gives "02", and an unmatched label returns null.
        /// </summary>
        private static String ConvertFailOverSelectMDMToCLI(string data)
        {
            String retVal = null;
            switch (data.ToUpper())
            {
                case "OFF":
                    retVal = "00";
                    break;
                case "AUTO":
                    retVal = "01";
                    break;
                case "MANUAL":
                    retVal = "02";
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// The fixed list order follows the code order "00", "01", "02".
        /// </summary>
        public static Object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> result = new List<IList<string>>();
            IList<string> values = new List<string>();
            values.Add("OFF");
            values.Add("AUTO");
            values.Add("MANUAL");

            result.Add(values);
            return result;
        }
    }
}
