/*
 * Switches the "ta" setting among off, on and auto. Set requests are encoded as 00, 01 or 02, and
 * other commands send "ff" through DriverHelper.Helper.HandleRequest. GetParameters returns one
 * empty option list.
 */
using System;
using System.Collections.Generic;
using ControlLibrary_DOTNET.Common;

namespace ControlLibrary_DOTNET.Features
{
    public class MirrorMode 
    {
        static string _commandCode = "ta";

        public static string HandleRequest(MDMControlRequest request)
        {
            string data = request.Command == MDMControlCommand.SetValue ?
                ConvertMirrorModeMDMToCLI(request.Settings) : "ff";
            return DriverHelper.Helper.HandleRequest(request, _commandCode, data);
        }

        static string ConvertMirrorModeCLIToMDM(string data)
        {
            string strValue = null;
            // Decodes the same three codes back to TXT_OFF, TXT_ON and TXT_AUTO, and any other
            // code gives null.
            switch (data.ToUpper())
            {
                case "00":
                    strValue = "TXT_OFF";
                    break;
                case "01":
                    strValue = "TXT_ON";
                    break;
                case "02":
                    strValue = "TXT_AUTO";
                    break;
            }
            return strValue;
        }
        static string ConvertMirrorModeMDMToCLI(string data)
        {
            string strValue = null;
            // Upper-casing the input makes matching ignore case, and unknown names send null as
            // the data.
            if (data.ToUpper() == "TXT_OFF"   ) strValue = "00";
            else if (data.ToUpper() == "TXT_ON") strValue = "01";
            else if (data.ToUpper() == "TXT_AUTO") strValue = "02";
            return strValue;
        }

        public static Object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> dataArray = new List<IList<string>>();
             IList<string> dataList= new List<string>();

            dataArray.Add(dataList);
            return dataArray;
        }
    }
}
