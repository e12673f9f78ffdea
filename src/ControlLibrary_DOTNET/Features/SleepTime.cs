/*
 * Converts sleep-time choices between labels (TXT_OFF or the values 10 through 240) and the
 * two-digit "ff" data codes 00 to 08, and lists those nine choices. Set requests send the
 * converted code and other commands send "ff", both through Helper.HandleRequest.
 */
using System;
using System.Collections.Generic;
using ControlLibrary_DOTNET.Common;
using ControlLibrary_DOTNET.DriverHelper;

namespace ControlLibrary_DOTNET.Features
{
    public class SleepTime
    {
        private static string _commandCode = "ff";

        public static string HandleRequest(MDMControlRequest request)
        {
            string _dataCode = request.Command == MDMControlCommand.SetValue ? ConvertSleepTimeMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, _dataCode);
        }

        /// <summary>
        /// Codes 01–08 map to 10, 20, 30, 60, 90, 120, 180 and 240 in that order; unknown codes
        /// give null.
        /// </summary>
        private static string ConvertSleepTimeCLIToMDM(string data)
        {
            switch (data.ToUpper())
            {
                case "00": return "TXT_OFF";
                case "01": return "10";

                case "02": return "20";

                case "03": return "30";

                case "04": return "60";

                case "05": return "90";

                case "06": return "120";

                case "07": return "180";

                case "08": return "240";
            }

            return null;
        }

        private static string ConvertSleepTimeMDMToCLI(string data)
        {
            // Both "TXT_OFF" and a plain "OFF" in either case map to "00", through this check and
            // the "OFF" case below.
            if (data.ToUpper() == "TXT_OFF") return "00";
 
            switch (data.ToUpper())
            {
                case "OFF": return "00";

                case "10": return "01";

                case "20": return "02";

                case "30": return "03";

                case "60": return "04";

                case "90": return "05";

                case "120": return "06";

                case "180": return "07";

                // Example: "240" is the eighth choice, so its code is "08". Values between
                // choices, such as "45", give null.
                case "240": return "08";
            }

            return null;
        }

        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> settings = new List<IList<string>>();
            IList<string> sleepTime = new List<string>();

            // The list follows code order 00 to 08, so each option's position equals its data
            // code.
            sleepTime.Add("TXT_OFF");
            sleepTime.Add("10");
            sleepTime.Add("20");
            sleepTime.Add("30");
            sleepTime.Add("60");
            sleepTime.Add("90");
            sleepTime.Add("120");
            sleepTime.Add("180");
            sleepTime.Add("240");

            settings.Add(sleepTime);
            return settings;
        }

    }
}
