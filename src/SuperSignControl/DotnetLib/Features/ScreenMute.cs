/*
 * Converts the screen mute setting between ON/OFF and 01/00 and sends requests under command code
 * kd to Helper.HandleRequest, with ff as data for non-set commands. GetParameters reads no file;
 * it builds the fixed code list through the same converter.
 */
using System;
using System.Collections.Generic;


using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features { 
    public class ScreenMute
    {
        private static string _commandCode = "kd";

        public static String HandleRequest(MDMControlRequest request)
        {
            string data = request.Command == MDMControlCommand.SetValue ? ConvertScreenMuteMDMToCLI(request.Settings) : "ff";


            return Helper.HandleRequest(request, _commandCode, data);
        }

        private static string ConvertScreenMuteMDMToCLI(string data)
        {
            string cliString = null;
            // The comparison ignores case; any value other than ON or OFF returns null.
            if (data.ToUpper() == "ON")
                cliString = "01";
            else if (data.ToUpper() == "OFF")
                cliString = "00";
            return cliString;
        }

        private static string ConvertScreenMuteCLIToMDM(string data)
        {
            string mdmString = null;
            switch (data.ToUpper())
            {
                case "01":
                    mdmString = "ON";
                    break;
                case "00":
                    mdmString = "OFF";
                    break;
            }
            return mdmString;
        }
        
        public static Object GetParameters(MDMControlRequest req)
        {
            IList<IList<String>> availableParameters = new List<IList<String>>();
            IList<String> parameters = new List<String>();

            // The list is always 01 then 00, and because it is built through the converter it
            // follows any change to the codes.
            parameters.Add(ConvertScreenMuteMDMToCLI("ON"));
            parameters.Add(ConvertScreenMuteMDMToCLI("OFF"));
            
            availableParameters.Add(parameters);
            return availableParameters;
        }
    }
}
