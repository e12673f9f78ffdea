/*
 * Sends the "mn" automatic-standby command, converting "OFF" and "4HOURS OFF" to codes 00 and 01,
 * and offers those two labels for every model.
 */
using System.Collections.Generic;
using ControlLibrary_DOTNET.DriverHelper;
using ControlLibrary_DOTNET.Common;

namespace ControlLibrary_DOTNET.Features
{
    public class AutomaticStandby
    {
        private static string _commandCode = "mn";

        public static string HandleRequest(MDMControlRequest request)
        {
            // Any command but SetValue sends "ff". SetValue with an unlisted label gives null
            // data, which Helper's frame builder rejects with NullReferenceException.
            string data = request.Command == MDMControlCommand.SetValue ? ConvertAutomaticStandbyMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, data);
        }

        #region converter(MDM -> CLI, CLI -> MDM)

        private static string ConvertAutomaticStandbyCLIToMDM(string data)
        {
            string returnString = null;

            switch (data.ToUpper())
            {
                case "00":
                    returnString = "OFF";
                    break;

                case "01":
                    returnString = "4HOURS OFF";
                    break;
            }

            return returnString;
        }

        /// <summary>
        /// Matches on the uppercased label, so "4hours off" works too; the labels are the exact
        /// strings that GetParameters returns.
        /// </summary>
        private static string ConvertAutomaticStandbyMDMToCLI(string data)
        {
            string returnString = null;

            switch (data.ToUpper())
            {
                case "OFF":
                    returnString = "00";
                    break;

                case "4HOURS OFF":
                    returnString = "01";
                    break;
            }

            return returnString;
        }

        #endregion

        /// <summary>
        /// A fixed list, independent of model and req, wrapped as one inner list to match the
        /// GetParameters shape of the other features.
        /// </summary>
        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> returnValue = new List<IList<string>>();
            IList<string> tempValue = new List<string>();

            tempValue.Add("OFF");
            tempValue.Add("4HOURS OFF");

            returnValue.Add(tempValue);

            return returnValue;

        }

    }
}
