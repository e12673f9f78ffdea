/*
 * Handles the "fy" serial-number query. A non-set command sends "ff" through Helper.HandleRequest,
 * while a set request throws NotSupportedException from the converter before any call is made.
 */
using System;
using System.Collections.Generic;
using ControlLibrary_DOTNET.Common;
using ControlLibrary_DOTNET.DriverHelper;


namespace ControlLibrary_DOTNET.Features
{
    public class SerialNumberCheck
    {
        private static string _commandCode = "fy";

        public static string HandleRequest(MDMControlRequest request)
        {
            string _dataCode = request.Command == MDMControlCommand.SetValue ? ConvertSerialNOCheckMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, _dataCode);
        }

        /// <summary>
        /// Returns the device's reply unchanged.
        /// </summary>
        private static string ConvertSerialNOCheckCLIToMDM(string data)
        {
            return data;                        
        }

        private static string ConvertSerialNOCheckMDMToCLI(string data)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns one empty list, since the serial number has no fixed choices.
        /// </summary>
        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> settings = new List<IList<string>>();
            IList<string> serialNo = new List<string>();
            
            settings.Add(serialNo);
            return settings;
        }

    }
}
