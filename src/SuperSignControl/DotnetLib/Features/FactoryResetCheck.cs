/*
 * Converts an ON/OFF setting to the codes "01" and "00" for command "tn" and offers those two
 * codes as choices; commands other than SetValue send "ff".
 */
namespace SuperSignControl.DotnetLib.Features
{
    using System;
    using System.Collections.Generic;
    using SuperSignControl.DotnetLib.Common;
    using SuperSignControl.DotnetLib.DriverHelper;

    /// <summary>
    /// Factory Reset iNSTALLER
    /// </summary>
    public class FactoryResetCheck
    {
        /// <summary>
        /// Command String (see manual)
        /// </summary>
        private static string _commandCode = "tn";

        public static string HandleRequest(MDMControlRequest request)
        {
            string cliData = (request.Command == MDMControlCommand.SetValue) ? ConvertResetMDMToCLI(request.Settings) : "ff";

            return Helper.HandleRequest(request, _commandCode, cliData);
        }

        private static string ConvertResetCLIToMDM(string data)
        {
            string resetString = null;
            switch (data.ToUpper())
            {
                // Only "00" and "01" match; any other code returns null.
                case "00": resetString = "OFF"; break;
                case "01": resetString = "ON"; break;
            }
            return resetString;
        }

        private static string ConvertResetMDMToCLI(string data)
        {
            string resetString = null;
            // Upper-cases the label, so "on" gives "01". Other text returns null, and null
            // Settings on SetValue throws on ToUpper.
            if (data.ToUpper() == "ON") resetString = "01";
            else if (data.ToUpper() == "OFF") resetString = "00";
            return resetString;
        }
        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> result = new List<IList<string>>();
            IList<string> parameters = new List<string>();

            // The choices are the codes "01" and "00", produced through the converter, not the
            // labels.
            parameters.Add(ConvertResetMDMToCLI("ON"));
            parameters.Add(ConvertResetMDMToCLI("OFF"));

            result.Add(parameters);
            return result;
        }
    }
}
