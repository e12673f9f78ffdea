/*
 * Handles the sv setting. Any command other than SetValue sends "01 ff" through
 * Helper.HandleRequest. For SetValue, the converter throws NotSupportedException before Helper is
 * reached. GetParameters returns one empty list, so no selectable values are offered.
 */
using System;
using System.Collections.Generic;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    public class LampCheck
    {
        #region Attributes
        private static string _commandCode = "sv";
        #endregion

        #region Operations
        public static string HandleRequest(MDMControlRequest request)
        {
            // For non-set commands the value is the string "01 ff", not the single "ff" the other
            // features send.
            string convertedValue = request.Command == MDMControlCommand.SetValue ? ConvertLampCheckMDMToCLI(request.Settings) : "01 ff";
            return Helper.HandleRequest(request, _commandCode, convertedValue);
        }

        /// <summary>
        /// Recognises only the four-character values "0100" and "0101", after uppercasing. Anything
        /// else returns null.
        /// </summary>
        private static string ConvertLampCheckCLIToMDM(string data)
        {
            string revertData = null;
            switch (data.ToUpper())
            {
                case "0100":
                    revertData = "TXT_FAN_FAULT";
                    break;
                case "0101":
                    revertData = "TXT_FAN_OK";
                    break;
                default:
                    break;
            }
            return revertData;
        }


        private static string ConvertLampCheckMDMToCLI(string data)
        {
            throw new NotSupportedException();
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
