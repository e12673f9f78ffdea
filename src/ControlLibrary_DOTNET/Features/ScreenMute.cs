/*
 * Converts screen-mute labels TXT_ON and TXT_OFF to "kd" data codes and back, and offers those two
 * as fixed choices; set requests send the converted label, other commands send "ff", both through
 * Helper.HandleRequest.
 */
using System;
using System.Collections.Generic;
using ControlLibrary_DOTNET.Common;
using ControlLibrary_DOTNET.DriverHelper;

namespace ControlLibrary_DOTNET.Features
{
    public class ScreenMute
    {
        private static string _commandCode = "kd";

        public static string HandleRequest(MDMControlRequest request)
        {
            string _dataCode = request.Command == MDMControlCommand.SetValue ? ConvertScreenMuteMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, _dataCode);
        }

        /// <summary>
        /// Case-insensitive; any label other than on or off gives null.
        /// </summary>
        private static string ConvertScreenMuteMDMToCLI(string data)
        {
            if (data.ToUpper() == "TXT_ON") return "01";

            if (data.ToUpper() == "TXT_OFF") return "00";

            return null;
        }

        /// <summary>
        /// Reverse mapping: "01" gives TXT_ON, "00" gives TXT_OFF, and anything else gives null.
        /// </summary>
        private static string ConvertScreenMuteCLIToMDM(string data)
        {
            switch (data.ToUpper())
            {
                case "01": return "TXT_ON";

                case "00": return "TXT_OFF";
            }

            return null;
        }

        /// <summary>
        /// Returns the same two options for every model; the request is not read.
        /// </summary>
        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> settings = new List<IList<string>>();
            IList<string> screenMute = new List<string>();

            screenMute.Add("TXT_ON");
            screenMute.Add("TXT_OFF");

            settings.Add(screenMute);
            return settings;
        }
    }
}
