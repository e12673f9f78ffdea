/*
 * Passes command "sb" and the fixed data "01 ff" to Helper.HandleRequest for any command other
 * than SetValue. A SetValue request instead reaches ConvertFileMDMToCLI, which throws
 * NotSupportedException before anything is sent.
 */
using System;
using System.Collections.Generic;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    public class CmdFileCheck
    {
        static private string _commandCode = "sb";

        public static string HandleRequest(MDMControlRequest request)
        {
            string data = (request.Command == MDMControlCommand.SetValue) ? ConvertFileMDMToCLI(request.Settings) : "01 ff";
            return Helper.HandleRequest(request, _commandCode, data);
        }

        /// <summary>
        /// Maps a two-digit reply code to a display name, ignoring case. "00" gives "NG", and "01"
        /// to "03" give the three type names. Any other code returns null.
        /// </summary>
        private static string ConvertFileCLIToMDM(string data)
        {
            string val = null;

            switch (data.ToUpper())
            {
                case "00":
                    val = "NG";
                    break;
                case "01":
                    val = "Signage Monitor";
                    break;
                case "02":
                    val = "Hotel TV";
                    break;
                case "03":
                    val = "WebOS Monitor";
                    break;
            }

            return val;
        }

        private static string ConvertFileMDMToCLI(string data)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Returns an empty outer list, so no selectable values are offered.
        /// </summary>
        public static Object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> selectable = new List<IList<string>>();
            IList<string> values = new List<string>();
            return selectable;
        }
    }
}
