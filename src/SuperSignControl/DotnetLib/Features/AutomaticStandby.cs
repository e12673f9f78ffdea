/*
 * Sends the automatic standby ("mn") command. SetValue maps OFF to "00" and 4HOURS OFF to "01",
 * and any other command, GetValue included, sends "ff". GetParameters reports both codes without
 * reading a file.
 */
using System;
using System.Collections.Generic;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    public class AutomaticStandby
    {
        private static string _commandCode = "mn";

        public static string HandleRequest(MDMControlRequest request)
        {

            string cliCommandData = (request.Command == MDMControlCommand.SetValue) ? ConvertAutomaticStandbyMDMToCLI(request.Settings) : "ff";
 
            return Helper.HandleRequest(request, _commandCode, cliCommandData);
        }

        /// <summary>
        /// The response keys "MN.DATA1.00" and "MN.DATA1.01" map back to the same names, and any
        /// other key gives null.
        /// </summary>
        private static string ConvertAutomaticStandbyCLIToMDM(string data)
        {
            string returnValue = null;

            switch (data.ToUpper())
            {
                case "MN.DATA1.00":
                    returnValue = "OFF";
                    break;

                case "MN.DATA1.01":
                    returnValue = "4HOURS OFF";
                    break;

            }

            return returnValue;

        }

        /// <summary>
        /// Matching ignores case. An unknown name returns null, which makes Helper throw when it
        /// frames the data.
        /// </summary>
        private static string ConvertAutomaticStandbyMDMToCLI(string data)
        {
            string returnValue = null;

            switch (data.ToUpper())
            {
                case "OFF":
                    returnValue = "00";
                    break;

                case "4HOURS OFF":
                    returnValue = "01";
                    break;                

            }

            return returnValue;
        }

        /// <summary>
        /// req is not read, and the list is always "00" then "01". It is built through the
        /// converter, so it follows the name table.
        /// </summary>
        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> entireList = new List<IList<string>>();
            IList<string> subList = new List<string>();
            subList.Add(ConvertAutomaticStandbyMDMToCLI("OFF"));
            subList.Add(ConvertAutomaticStandbyMDMToCLI("4HOURS OFF"));
            entireList.Add(subList);
            return entireList;
        }
    }
}
