/*
 * Sends command "dl": any command other than SetValue sends the payload "ff", while SetValue
 * reaches a converter that throws NotSupportedException, so a set request fails before
 * Helper.HandleRequest is called.
 */
namespace SuperSignControl.DotnetLib.Features
{
    using System;
    using System.Collections.Generic;
    using SuperSignControl.DotnetLib.Common;
    using SuperSignControl.DotnetLib.DriverHelper;

    /// <summary>
    /// Returns Elapsed Time.
    /// </summary>
    public class ElapsedTimeReturn
    {
        /// <summary>
        /// Command String (see manual)
        /// </summary>
        private static string _commandCode = "dl";

        public static string HandleRequest(MDMControlRequest request)
        {

            string cliData = (request.Command == MDMControlCommand.SetValue) ? ConvertElapsedTimeReturnMDMToCLI(request.Settings) : "ff";

            return Helper.HandleRequest(request, _commandCode, cliData);
        }

        private static string ConvertElapsedTimeReturnCLIToMDM(string data)
        {
            // Device text is passed through unchanged, with no mapping.
            return data;
        }



        private static string ConvertElapsedTimeReturnMDMToCLI(string data)
        {
            throw new NotSupportedException();
        }

        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> result = new List<IList<string>>();
            IList<string> parameters = new List<string>();
            
            // The result holds one empty list, so no choices are offered for this command.
            result.Add(parameters);
            return result;
        }
    }
}
