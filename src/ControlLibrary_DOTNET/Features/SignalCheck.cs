/*
 * Queries the "sv" signal status. Non-set commands send data "02 ff" through Helper.HandleRequest,
 * while a set request throws NotSupportedException in the converter before Helper is called. The
 * four-character replies "0200" and "0201" map to TXT_NO_SIGNAL and TXT_OK.
 */
using System;
using System.Collections.Generic;
using ControlLibrary_DOTNET.Common;
using ControlLibrary_DOTNET.DriverHelper;

namespace ControlLibrary_DOTNET.Features
{
    public class SignalCheck
    {
        private static string _commandCode = "sv";

        public static string HandleRequest(MDMControlRequest request)
        {
            string _dataCode = request.Command == MDMControlCommand.SetValue ? ConvertSignalCheckMDMToCLI(request.Settings) : "02 ff";
            return Helper.HandleRequest(request, _commandCode, _dataCode);
        }

        private static string ConvertSignalCheckCLIToMDM(string data)
        {
            switch (data.ToUpper())
            {
                case  "0200": return "TXT_NO_SIGNAL";

                case "0201": return "TXT_OK";
            }

            return null;
        }

        private static string ConvertSignalCheckMDMToCLI(string data)
        {
            throw new NotSupportedException();
        }

        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> settings = new List<IList<string>>();
            IList<string> signalCheck = new List<string>();

            // Platform "07" gets a null entry instead of the two status labels; any other
            // platform, null included, gets both.
            if (req.Platform != "07")
            {
                signalCheck.Add("TXT_NO_SIGNAL");
                signalCheck.Add("TXT_OK");
            }
            else
                signalCheck = null;

            settings.Add(signalCheck);
            return settings;
        }
    }
}
