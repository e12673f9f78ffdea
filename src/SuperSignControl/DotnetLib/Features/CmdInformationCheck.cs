/*
 * Sends command "sb" with the query "02 ff" through Helper.HandleRequest whenever the command is
 * not SetValue. For SetValue, ConvertInformationMDMToCLI throws NotSupportedException, so the
 * helper is never reached.
 */
using System;
using System.Collections.Generic;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    public class CmdInformationCheck
    {
        static private string _commandCode = "sb";

        public static string HandleRequest(MDMControlRequest request)
        {
            string data = (request.Command == MDMControlCommand.SetValue) ? ConvertInformationMDMToCLI(request.Settings) : "02 ff";
            return Helper.HandleRequest(request, _commandCode, data);
        }

        private static string ConvertInformationMDMToCLI(string data)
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
