/*
 * Handles the automatic-standby command mn, which switches between OFF (code 00) and 4HOURS OFF
 * (code 01). HandleRequest converts a SetValue's Settings, or sends "ff" for any other command,
 * and lets Helper.HandleRequest frame it. GetParameters returns the two names as a fixed list
 * without reading any file.
 */
using System;
using System.Collections.Generic;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;
using System.Net.Sockets;

namespace SuperSignControl.DotnetLib.Features
{
    public class AutomaticStandby
    {
        private static string _commandCode = "mn";

        #region For the Development Function.

        public static string HandleRequest(MDMControlRequest request)
        {
            string cliData;

            if (request.Command == MDMControlCommand.SetValue)
                cliData = ConvertAutomaticStandbyMDMToCLI(request.Settings);
            else
                cliData = "ff";

            return Helper.HandleRequest(request, _commandCode, cliData); ;

        }
        /// <summary>
        /// Converts a code to a name ignoring letter case; only 00 and 01 are mapped, and anything
        /// else gives null.
        /// </summary>
        private static string ConvertAutomaticStandbyCLIToMDM(string data)
        {
            string str = null;

            switch (data.ToUpper())
            {
                case "00":
                    str = "OFF";
                    break;

                case "01":
                    str = "4HOURS OFF";
                    break;

            }

            return str;
        }

        /// <summary>
        /// The name is upper-cased first, so "off" also gives 00; an unmatched name returns null.
        /// </summary>
        private static string ConvertAutomaticStandbyMDMToCLI(string data)
        {
            string str = null;
            switch (data.ToUpper())
            {
                case "OFF":
                    str = "00";
                    break;

                case "4HOURS OFF":
                    str = "01";
                    break;
            }


            return str;
        }
        #endregion

        #region For the OSD Function

        /// <summary>
        /// The request is not read; the result is always one inner list holding OFF and then 4HOURS
        /// OFF.
        /// </summary>
        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> listOfLists = new List<IList<string>>();
            IList<string> listItems = new List<string>();
            listItems.Add("OFF");
            listItems.Add("4HOURS OFF");
            listOfLists.Add(listItems);
            return listOfLists;
        }

        #endregion

    }



}
