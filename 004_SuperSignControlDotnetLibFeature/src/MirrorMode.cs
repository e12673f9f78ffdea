/*
 * Translates the ta setting between TXT_OFF, TXT_ON and TXT_AUTO and the codes "00", "01" and
 * "02". A SetValue conversion, or "ff" for other commands, is forwarded to Helper.HandleRequest.
 * GetParameters returns one empty list rather than reading a .cmd file.
 */
using System;
using System.Collections.Generic;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    public class MirrorMode
    {
        #region Attributes
        private static string _commandCode = "ta";
        #endregion

        #region Operations
        public static string HandleRequest(MDMControlRequest request)
        {
            // Names match case-insensitively, so "txt_auto" gives "02". Anything else becomes null
            // and is forwarded as null.
            string convertedValue = request.Command == MDMControlCommand.SetValue ? ConvertMirrorModeMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, convertedValue);
        }

        /// <summary>
        /// Codes outside "00" to "02" return null.
        /// </summary>
        private static string ConvertMirrorModeCLIToMDM(string data)
        {
            string revertData = null;
            switch (data.ToUpper())
            {
                case "00":
                    revertData = "TXT_OFF";
                    break;
                case "01":
                    revertData = "TXT_ON";
                    break;
                case "02":
                    revertData = "TXT_AUTO";
                    break;
                default:
                    break;
            }
            return revertData;
        }

        /// <summary>
        /// Checks OFF, ON and AUTO in that order, and the first match wins. A null input throws at
        /// ToUpper.
        /// </summary>
        private static string ConvertMirrorModeMDMToCLI(string data)
        {
            string revertData = null;
            if (data.ToUpper() == "TXT_OFF")
            {
                revertData = "00";
            }
            else if (data.ToUpper() == "TXT_ON")
            {
                revertData = "01";
            }
            else if (data.ToUpper() == "TXT_AUTO")
            {
                revertData = "02";
            }
            return revertData;
        }

        public static Object GetParameters(MDMControlRequest req)
        {
            List<IList<string>> result = new List<IList<string>>();
            IList<string> properties = new List<string>();
            result.Add(properties);
            return result;
        }

        #endregion
    }
}
