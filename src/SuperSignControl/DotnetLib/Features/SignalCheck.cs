/*
 * Checks the signal state under command code sv through Helper.HandleRequest. A read sends the
 * data "02 ff", while a SetValue request throws NotSupportedException from
 * ConvertSignalCheckMDMToCLI before anything is sent. Replies SV.DATA1.0200 and SV.DATA1.0201 map
 * to FAULT and OK.
 */
using System;
using System.Collections.Generic;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features { 
    public class SignalCheck
    {
        private static string _commandCode = "sv";

        public static String HandleRequest(MDMControlRequest request)
        {
            // Build request
            string data = request.Command == MDMControlCommand.SetValue ? ConvertSignalCheckMDMToCLI(request.Settings) : "02 ff";//CLI Sefault send present value;


            return Helper.HandleRequest(request, _commandCode, data);
        }

        private static string ConvertSignalCheckCLIToMDM(string data)
        {
            string mdmString = null;
            // Matches the whole reply string, ignoring case; any other string returns null.
            switch (data.ToUpper())
            {
                case "SV.DATA1.0200":
                    mdmString = "FAULT";
                    break;
                case "SV.DATA1.0201":
                    mdmString = "OK";
                    break;
            }
            return mdmString;
        }

        private static string ConvertSignalCheckMDMToCLI(string data)
        {
            throw new System.NotSupportedException();

        }
        
        public static Object GetParameters(MDMControlRequest req)
        {
            IList<IList<String>> availableParameters = new List<IList<String>>();
            IList<String> parameters = new List<String>();
            // Platform 07 gets null. Every other platform, a null one included, gets the words
            // FAULT and OK rather than codes.
            if (req.Platform != "07")
            {
                parameters.Add("FAULT");
                parameters.Add("OK");
            }
            else
                parameters = null;
            availableParameters.Add(parameters);
            return availableParameters;
        }
    }
}
