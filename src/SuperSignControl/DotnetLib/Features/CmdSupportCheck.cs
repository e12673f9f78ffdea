/*
 * Sends command "sb" with the query "08 ff" through Helper.HandleRequest for any non-SetValue
 * command. A SetValue request reaches ConvertSupportMDMToCLI, which throws NotSupportedException,
 * so nothing is sent.
 */
using System;
using System.Collections.Generic;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    public class CmdSupportCheck
    {
        static private string _commandCode = "sb";

        public static string HandleRequest(MDMControlRequest request)
        {
            string data = (request.Command == MDMControlCommand.SetValue) ? ConvertSupportMDMToCLI(request.Settings) : "08 ff";
            return Helper.HandleRequest(request, _commandCode, data);
        }

        private static string ConvertSupportMDMToCLI(string data)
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
