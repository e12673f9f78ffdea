/*
 * Builds the data for command "sv" and passes it with the request to Helper.HandleRequest. Any
 * command other than SetValue sends the fixed query "04 ff". A SetValue request goes through
 * ConvertCandelaCheckMDMToCLI, which throws NotSupportedException before anything is sent.
 */
using System;
using System.Collections.Generic;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    public class CandelaCheck
    {
        static private string _commandCode = "sv";

        public static string HandleRequest(MDMControlRequest request)
        {
            string data = (request.Command == MDMControlCommand.SetValue) ? ConvertCandelaCheckMDMToCLI(request.Settings) : "04 ff";
            return Helper.HandleRequest(request, _commandCode, data);
        }

        /// <summary>
        /// Maps a reply code to a level string, ignoring case: "0401" gives "500". Any code other
        /// than the three listed returns null.
        /// </summary>
        private static string ConvertCandelaCheckCLIToMDM(string data)
        {
            string val = null;

            switch (data.ToUpper())
            {
                case "0400":
                    val = "450";
                    break;
                case "0401":
                    val = "500";
                    break;
                case "0402":
                    val = "800";
                    break;
            }

            return val;
        }

        private static string ConvertCandelaCheckMDMToCLI(string data)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns one inner list that stays empty, so no selectable values are offered for this
        /// feature.
        /// </summary>
        public static Object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> selectable = new List<IList<string>>();
            IList<string> values = new List<string>();

            selectable.Add(values);
            return selectable;
        }
    }
}
