/*
 * Reads the elapsed-time value under command code "dl". Setting is not supported, so a SetValue
 * request throws NotSupportedException from the converter before Helper is reached, and
 * GetParameters offers an empty option list.
 */
using System;
using System.Collections.Generic;
using ControlLibrary_DOTNET.Common;
using ControlLibrary_DOTNET.DriverHelper;

namespace ControlLibrary_DOTNET.Features
{
    public class ElapsedTimeReturn
    {
        private static string _commandCode = "dl";

        public static string HandleRequest(MDMControlRequest request)
        {
            string cliData = request.Command == MDMControlCommand.SetValue ? ConvertElapsedTimeReturnMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, cliData);
        }

        /// <summary>
        /// Returns the device data unchanged, with no code table involved.
        /// </summary>
        private static String ConvertElapsedTimeReturnCLIToMDM(string data)
        {
            return data;
        }

        private static String ConvertElapsedTimeReturnMDMToCLI(string data)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The single inner list stays empty because this value has no selectable options.
        /// </summary>
        public static Object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> result = new List<IList<string>>();
            IList<string> values = new List<string>();
            result.Add(values);
            return result;
        }
    }
}
