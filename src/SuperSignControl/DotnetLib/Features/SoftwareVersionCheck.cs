/*
 * Passes requests for command code "fz" to Helper.HandleRequest. Reads send "ff", while SetValue
 * sends a null input because the settings converter always returns null. GetParameters reads no
 * file and always returns one empty list.
 */
using SuperSignControl.DotnetLib.DriverHelper;
using System.Collections.Generic;
using SuperSignControl.DotnetLib.Common;

namespace SuperSignControl.DotnetLib.Features
{
    public class SoftwareVersionCheck
    {
        #region Constants
        static string _commandCode = "fz";
        #endregion

        #region Main program
        public static string HandleRequest(MDMControlRequest request)
        {
            // ConvertSWVersionMDMToCLI ignores its argument, so a SetValue request reaches Helper
            // with a null input.
            string input = (request.Command == MDMControlCommand.SetValue) ? ConvertSWVersionMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, input);
        }
        #endregion

        static string ConvertSWVersionCLIToMDM(string data)
        {
            // The device reply is returned unchanged.
            return data;
        }
        static string ConvertSWVersionMDMToCLI(string data)
        {
            string val = null;
            return val;
        }

        //SoftwareVersionCheck
        public static object GetParameters(SuperSignControl.DotnetLib.Common.MDMControlRequest req)
        {
            IList<IList<string>> mainCollection = new List<IList<string>>();
            IList<string> datacollection = new List<string>();
            mainCollection.Add(datacollection);
            return mainCollection;
        }
    }
}
