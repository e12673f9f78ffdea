/*
 * Sends the "fg" auto-off command, converting TXT_ON and TXT_OFF to codes 01 and 00, and offers
 * those two labels as the choices for every model.
 */
using System.Collections.Generic;
using ControlLibrary_DOTNET.DriverHelper;
using ControlLibrary_DOTNET.Common;

namespace ControlLibrary_DOTNET.Features
{
    public class AutoOff
    {
        private static string _commandCode = "fg";

        public static string HandleRequest(MDMControlRequest request)
        {
            // Any command but SetValue sends "ff". A label other than TXT_ON or TXT_OFF, in any
            // letter case, converts to null, and Helper then throws while building the frame.
            string data = request.Command == MDMControlCommand.SetValue ? ConvertAutoOffMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, data);
        }

        #region converter(MDM -> CLI, CLI -> MDM)

        private static string ConvertAutoOffCLIToMDM(string data)
        {
            string returnString = null;

            switch (data.ToUpper())
            {
                case "01":
                    returnString = "TXT_ON";
                    break;

                case "00":
                    returnString = "TXT_OFF";
                    break;

            }

            return returnString;
        }

        private static string ConvertAutoOffMDMToCLI(string data)
        {
            string returnString = null;

            if (data.ToUpper() == "TXT_ON")
                returnString = "01";

            else if (data.ToUpper() == "TXT_OFF")
                returnString = "00";

            return returnString;
        }

        #endregion

        /// <summary>
        /// Returns the same fixed pair for every request, without reading a .cmd file or looking at
        /// req, as a list holding one inner list.
        /// </summary>
        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> returnValue = new List<IList<string>>();
            IList<string> tempValue = new List<string>();

            tempValue.Add("TXT_ON");
            tempValue.Add("TXT_OFF");

            returnValue.Add(tempValue);

            return returnValue;

        }

    }
}
