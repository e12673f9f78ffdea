using System;
using System.Collections.Generic;
using System.Linq;
using ControlLibrary_DOTNET.Common;
using ControlLibrary_DOTNET.DriverHelper;

namespace ControlLibrary_DOTNET.Features
{
    /// <summary>
    /// Same command code as AutoSetID, but a different fixed value and a list of numeric IDs.
    /// </summary>
    public class AutoSetIDNG
    {
        private static string _commandCode = "sb"; // Auto Set ID Feature's code-code.

        /// <summary>
        /// Builds the feature command for a get or set request.
        /// </summary>	
        /// <param name="request"> request information including  request command definy which indicate getvalue or setvalue action configuration.  </param>
        /// <returns> Feature command </returns>
        public static string HandleRequest(MDMControlRequest request)
        {
            // Get and set both send "31 03", because the set conversion returns a constant.
            string cliValue = ((request.Command == MDMControlCommand.SetValue) ? ConvertAutoSetIDMDMToCLI(request.Settings) : "31 03");
            return Helper.HandleRequest(request, _commandCode, cliValue);
        }

        /// <summary>
        /// Converts the Output received from the CLICommand class to its appropriate string value.
        /// </summary>
        /// <param name="data">The Output parameter from the CLICommand class.</param>
        /// <returns>The appropriate string value based on the input.</returns>
        private static string ConvertAutoSetIDCLIToMDM(string data)
        {
            string mdmData = null;
            return mdmData;
        }

        /// <summary>
        /// Converts the Parameter received from framework to its appropriate string CLI value.
        /// </summary>
        /// <param name="data">The Parameter parameter from framework.</param>
        /// <returns>The appropriate string CLI value based on the input.</returns>
        private static string ConvertAutoSetIDMDMToCLI(string data)
        {
            // The setting passed in is ignored.
            return "31 03";
        }

        /// <summary>
        /// Returns the value list for the feature that was supplied
        /// </summary>
        /// <returns>A list of valid values pertaining to the control property(feature).</returns>
        public static object GetParameters(MDMControlRequest req)
        {
            // Only model names containing "LV35A" get values; all others get a single null entry.
            IList<IList<string>> lists = new List<IList<string>>();
            IList<string> list = new List<string>();

            if (req.ModelName.Contains("LV35A"))
            {
                // IDs run from 1 to 1000 inclusive, which gives 1000 strings.
                for (int num = 1; num <= 1000; num++)
                {
                    list.Add(num.ToString());
                }
            }
            else
            {
                list = null;
            }

            lists.Add(list);
            return lists;
        }
    }
}
