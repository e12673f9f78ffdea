/*
 * Reads the "sv" check through DriverHelper.Helper.HandleRequest, sending "01 ff" as the query
 * data. Setting a value is not supported, because the encoder throws NotSupportedException before
 * the driver helper is reached.
 */
using System;
using System.Collections.Generic;
using ControlLibrary_DOTNET.Common;

namespace ControlLibrary_DOTNET.Features
{
    public class LampCheck
    {
        static string _commandCode = "sv";
        public static string HandleRequest(MDMControlRequest request)
        {
            var data = request.Command == MDMControlCommand.SetValue?ConvertLampCheckMDMToCLI(request.Settings) :"01 ff";
            return DriverHelper.Helper.HandleRequest(request, _commandCode, data);
        }

        /// <summary>
        /// Maps four-character replies: 0100 to TXT_FAN_FAULT and 0101 to TXT_FAN_OK. Any other
        /// reply gives null.
        /// </summary>
        static string ConvertLampCheckCLIToMDM(string data)
        {
            string strValue =null;
            switch(data.ToUpper())
            {
                case "0100":
                    strValue = "TXT_FAN_FAULT";break;
                case "0101":
                    strValue = "TXT_FAN_OK";break;
            }
            return strValue;
        }

        static string ConvertLampCheckMDMToCLI(string data)
        {
            throw new NotSupportedException();
        }

        public static Object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> dataArray = new List<IList<string>>();
            IList<string> dataList = new List<string>();

            // No options are offered, so the inner list stays empty.
            dataArray.Add(dataList);
            return dataArray;
        }
    }
}
