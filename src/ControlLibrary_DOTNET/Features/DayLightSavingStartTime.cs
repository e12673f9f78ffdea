/*
 * Converts a daylight-saving start-time request into space-separated two-character hex fields and
 * passes it with command code sd to Helper.HandleRequest. Settings are split on commas into mode,
 * month, week, weekday and hour. ConvertDayLightSavingStartTimeMDMToCLI maps each field through
 * its converter and joins the results with spaces, dropping the separators when month, week and
 * weekday give nothing. Non-SetValue requests send a fixed string whose first field is 01, the
 * code given for TXT_START. The reverse converters decode a ten-character field string into TXT_
 * resource names, and GetParameters offers a fixed start and off pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ControlLibrary_DOTNET.Common;
using ControlLibrary_DOTNET.DriverHelper;


namespace ControlLibrary_DOTNET.Features
{
    /// <summary>
    /// Every member is static, and the command code is its only field.
    /// </summary>
    public class DayLightSavingStartTime
    {
        /// <summary>
        /// The same sd code that DayLightSaving and DayLightSavingEndTime pass to
        /// Helper.HandleRequest.
        /// </summary>
        private static string _commandCode = "sd";

        /// <summary>
        /// Handles the DayLightSavingStartTime control request.
        /// </summary>
        public static string HandleRequest(MDMControlRequest request)
        {
            // Settings is comma-separated, padded to five items, as in the offered TXT_OFF alone.
            // Any extra items are ignored.
            string[] parms = request.Settings != null ? (request.Settings + ",,,,").Split(',') : new string[5];

            // Example: TXT_START,TXT_MONTH_SHORT_3,TXT_SECOND,TXT_SUNDAY_SHORT,02 converts to 01
            // 03 02 00 02. Any other command sends 01 ff ff ff ff without reading Settings.
            string data = request.Command == MDMControlCommand.SetValue ?
                ConvertDayLightSavingStartTimeMDMToCLI(parms[0], parms[1], parms[2], parms[3], parms[4]) :
                "01 ff ff ff ff";
            // The result of Helper.HandleRequest is returned unchanged.
            return Helper.HandleRequest(request, _commandCode, data);
        }

        /// <summary>
        /// Convert DayLightSaving CLI value to MDM value
        /// </summary>
        private static string ConvertDayLightSavingStartTimeCLIToMDM(string data)
        {
            // Expects at least ten characters holding five back-to-back two-character fields:
            // mode, month, week, weekday, hour. A shorter string makes Substring throw
            // ArgumentOutOfRangeException.
            StringBuilder builder = new StringBuilder();

            // Example: 0103020002 gives
            // TXT_START,TXT_MONTH_SHORT_3,TXT_SECOND,TXT_SUNDAY_SHORT,02.
            builder.Append(ConvertDayLightSavingOffStartEndCLIToMDM(data.Substring(0, 2)));
            builder.Append(",");
            builder.Append(ConvertDayLightSavingMonthCLIToMDM(data.Substring(2, 2)));
            builder.Append(",");
            builder.Append(ConvertDayLightSavingWeekCLIToMDM(data.Substring(4, 2)));
            builder.Append(",");
            builder.Append(ConvertDayLightSavingWeekDayCLIToMDM(data.Substring(6, 2)));
            builder.Append(",");
            builder.Append(ConvertDayLightSavingHourCLIToMDM(data.Substring(8, 2)));
            // Fields that fail to match append nothing. When month, week and weekday all fail, the
            // four commas meet and are removed, so 01ffffffff reads back as TXT_START.
            builder.Replace(",,,,", "");

            return builder.ToString();
        }

        /// <summary>
        /// Convert DayLightSaving MDM value to CLI value
        /// </summary>
        private static string ConvertDayLightSavingStartTimeMDMToCLI(string mode, string month, string week, string weekday, string hour)
        {
            // Joins the converted fields with single spaces. A field that converts to null adds
            // nothing, but its separator stays.
            StringBuilder builder = new StringBuilder();

            builder.Append(ConvertDayLightSavingOffStartEndMDMToCLI(mode));
            builder.Append(" ");
            builder.Append(ConvertDayLightSavingMonthMDMToCLI(month));
            builder.Append(" ");
            builder.Append(ConvertDayLightSavingWeekMDMToCLI(week));
            builder.Append(" ");
            builder.Append(ConvertDayLightSavingWeekDayMDMToCLI(weekday));
            builder.Append(" ");
            builder.Append(ConvertDayLightSavingHourMDMToCLI(hour));
            // Four spaces meet only when month, week and weekday all add nothing, and that run is
            // removed. Example: TXT_START with empty padding builds 01 plus four spaces, which
            // becomes 01.
            builder.Replace("    ", "");

            return builder.ToString();
        }

        /// <summary>
        /// Convert DayLightSaving mode from CLI value to MDM value
        /// </summary>
        private static string ConvertDayLightSavingOffStartEndCLIToMDM(string data)
        {
            string MDMresult = null;
            // Uses ToString rather than ToUpper, but the codes are digits only, so case does not
            // change which of 00, 01 and 02 match. Any other code gives null.
            switch (data.ToString())
            {
                case "00":
                    MDMresult = "TXT_OFF";
                    break;
                case "01":
                    MDMresult = "TXT_START";
                    break;
                case "02":
                    MDMresult = "TXT_END";
                    break;
            }
            return MDMresult;
        }

        /// <summary>
        /// Convert DayLightSaving Month from CLI value to MDM value
        /// </summary>
        private static string ConvertDayLightSavingMonthCLIToMDM(string data)
        {
            string result = null;
            // A hex month from 01 to 0C becomes TXT_MONTH_SHORT_1 to TXT_MONTH_SHORT_12. Example:
            // 0A gives TXT_MONTH_SHORT_10, and other codes give null.
            switch (data.ToUpper())
            {
                case "01":
                    result = "TXT_MONTH_SHORT_1";
                    break;
                case "02":
                    result = "TXT_MONTH_SHORT_2";
                    break;
                case "03":
                    result = "TXT_MONTH_SHORT_3";
                    break;
                case "04":
                    result = "TXT_MONTH_SHORT_4";
                    break;
                case "05":
                    result = "TXT_MONTH_SHORT_5";
                    break;
                case "06":
                    result = "TXT_MONTH_SHORT_6";
                    break;
                case "07":
                    result = "TXT_MONTH_SHORT_7";
                    break;
                case "08":
                    result = "TXT_MONTH_SHORT_8";
                    break;
                case "09":
                    result = "TXT_MONTH_SHORT_9";
                    break;
                case "0A":
                    result = "TXT_MONTH_SHORT_10";
                    break;
                case "0B":
                    result = "TXT_MONTH_SHORT_11";
                    break;
                case "0C":
                    result = "TXT_MONTH_SHORT_12";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Maps week codes 01 to 04 to TXT_FIRST through TXT_FOURTH and 05 to TXT_LAST; other codes
        /// give null.
        /// </summary>
        private static string ConvertDayLightSavingWeekCLIToMDM(string data)
        {
            string result = null;
            switch (data.ToUpper())
            {
                case "01":
                    result = "TXT_FIRST";
                    break;
                case "02":
                    result = "TXT_SECOND";
                    break;
                case "03":
                    result = "TXT_THIRD";
                    break;
                case "04":
                    result = "TXT_FOURTH";
                    break;
                case "05":
                    result = "TXT_LAST";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Maps weekday codes 00 to 06 to the short names from Sunday to Saturday; other codes give
        /// null.
        /// </summary>
        private static string ConvertDayLightSavingWeekDayCLIToMDM(string data)
        {
            string result = null;
            switch (data.ToUpper())
            {
                case "00":
                    result = "TXT_SUNDAY_SHORT";
                    break;
                case "01":
                    result = "TXT_MONDAY_SHORT";
                    break;
                case "02":
                    result = "TXT_TUESDAY_SHORT";
                    break;
                case "03":
                    result = "TXT_WEDNESDAY_SHORT";
                    break;
                case "04":
                    result = "TXT_THURSDAY_SHORT";
                    break;
                case "05":
                    result = "TXT_FRIDAY_SHORT";
                    break;
                case "06":
                    result = "TXT_SATURDAY_SHORT";
                    break;
            }
            return result;
        }
        private static string ConvertDayLightSavingHourCLIToMDM(string data)
        {
            string result = null;
            // A hex hour from 00 to 17 becomes a decimal hour from 00 to 23. Example: 0A gives 10
            // and 17 gives 23; other codes give null.
            switch (data.ToUpper())
            {
                case "00":
                    result = "00";
                    break;
                case "01":
                    result = "01";
                    break;
                case "02":
                    result = "02";
                    break;
                case "03":
                    result = "03";
                    break;
                case "04":
                    result = "04";
                    break;
                case "05":
                    result = "05";
                    break;
                case "06":
                    result = "06";
                    break;
                case "07":
                    result = "07";
                    break;
                case "08":
                    result = "08";
                    break;
                case "09":
                    result = "09";
                    break;
                case "0A":
                    result = "10";
                    break;
                case "0B":
                    result = "11";
                    break;
                case "0C":
                    result = "12";
                    break;
                case "0D":
                    result = "13";
                    break;
                case "0E":
                    result = "14";
                    break;
                case "0F":
                    result = "15";
                    break;
                case "10":
                    result = "16";
                    break;
                case "11":
                    result = "17";
                    break;
                case "12":
                    result = "18";
                    break;
                case "13":
                    result = "19";
                    break;
                case "14":
                    result = "20";
                    break;
                case "15":
                    result = "21";
                    break;
                case "16":
                    result = "22";
                    break;
                case "17":
                    result = "23";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Convert DayLightSaving StartTime from MDM to CLI value
        /// </summary>
        private static string ConvertDayLightSavingOffStartEndMDMToCLI(string data)
        {
            string CLIresult = null;

            // Compared after ToUpper, so the mode name is case-insensitive, unlike the exact
            // matches in the month, week, weekday and hour converters.
            if (data.ToUpper() == "TXT_OFF")
                CLIresult = "00";
            else if (data.ToUpper() == "TXT_START")
                CLIresult = "01";
            else if (data.ToUpper() == "TXT_END")
                CLIresult = "02";
            return CLIresult;
        }

        /// <summary>
        /// Convert DayLightSaving Month from MDM value to CLI value
        /// </summary>
        private static string ConvertDayLightSavingMonthMDMToCLI(string data)
        {
            string CLIresult = null;

            // An exact, case-sensitive match; empty padding items and unknown names return null
            // and add nothing. Example: TXT_MONTH_SHORT_3 gives 03.
            if (data.ToString() == "TXT_MONTH_SHORT_1")
                CLIresult = "01";
            else if (data.ToString() == "TXT_MONTH_SHORT_2")
                CLIresult = "02";
            else if (data.ToString() == "TXT_MONTH_SHORT_3")
                CLIresult = "03";
            else if (data.ToString() == "TXT_MONTH_SHORT_4")
                CLIresult = "04";
            else if (data.ToString() == "TXT_MONTH_SHORT_5")
                CLIresult = "05";
            else if (data.ToString() == "TXT_MONTH_SHORT_6")
                CLIresult = "06";
            else if (data.ToString() == "TXT_MONTH_SHORT_7")
                CLIresult = "07";
            else if (data.ToString() == "TXT_MONTH_SHORT_8")
                CLIresult = "08";
            else if (data.ToString() == "TXT_MONTH_SHORT_9")
                CLIresult = "09";
            else if (data.ToString() == "TXT_MONTH_SHORT_10")
                CLIresult = "0A";
            else if (data.ToString() == "TXT_MONTH_SHORT_11")
                CLIresult = "0B";
            else if (data.ToString() == "TXT_MONTH_SHORT_12")
                CLIresult = "0C";
            return CLIresult;
        }

        /// <summary>
        /// TXT_FIRST to TXT_FOURTH give 01 to 04 and TXT_LAST gives 05, matched exactly.
        /// </summary>
        private static string ConvertDayLightSavingWeekMDMToCLI(string data)
        {
            string CLIresult = null;

            if (data.ToString() == "TXT_FIRST")
                CLIresult = "01";
            else if (data.ToString() == "TXT_SECOND")
                CLIresult = "02";
            else if (data.ToString() == "TXT_THIRD")
                CLIresult = "03";
            else if (data.ToString() == "TXT_FOURTH")
                CLIresult = "04";
            else if (data.ToString() == "TXT_LAST")
                CLIresult = "05";
            return CLIresult;
        }

        /// <summary>
        /// Short weekday names map to 00 for Sunday through 06 for Saturday, matched exactly.
        /// </summary>
        private static string ConvertDayLightSavingWeekDayMDMToCLI(string data)
        {
            string CLIresult = null;

            if (data.ToString() == "TXT_SUNDAY_SHORT")
                CLIresult = "00";
            else if (data.ToString() == "TXT_MONDAY_SHORT")
                CLIresult = "01";
            else if (data.ToString() == "TXT_TUESDAY_SHORT")
                CLIresult = "02";
            else if (data.ToString() == "TXT_WEDNESDAY_SHORT")
                CLIresult = "03";
            else if (data.ToString() == "TXT_THURSDAY_SHORT")
                CLIresult = "04";
            else if (data.ToString() == "TXT_FRIDAY_SHORT")
                CLIresult = "05";
            else if (data.ToString() == "TXT_SATURDAY_SHORT")
                CLIresult = "06";
            return CLIresult;
        }

        private static string ConvertDayLightSavingHourMDMToCLI(string data)
        {
            string CLIresult = null;

            // Takes a two-digit decimal hour and returns its two-digit hex form. Example: 10 gives
            // 0A and 22 gives 16. A single digit such as 5 returns null.
            if (data.ToString() == "00")
                CLIresult = "00";
            else if (data.ToString() == "01")
                CLIresult = "01";
            else if (data.ToString() == "02")
                CLIresult = "02";
            else if (data.ToString() == "03")
                CLIresult = "03";
            else if (data.ToString() == "04")
                CLIresult = "04";
            else if (data.ToString() == "05")
                CLIresult = "05";
            else if (data.ToString() == "06")
                CLIresult = "06";
            else if (data.ToString() == "07")
                CLIresult = "07";
            else if (data.ToString() == "08")
                CLIresult = "08";
            else if (data.ToString() == "09")
                CLIresult = "09";
            else if (data.ToString() == "10")
                CLIresult = "0A";
            else if (data.ToString() == "11")
                CLIresult = "0B";
            else if (data.ToString() == "12")
                CLIresult = "0C";
            else if (data.ToString() == "13")
                CLIresult = "0D";
            else if (data.ToString() == "14")
                CLIresult = "0E";
            else if (data.ToString() == "15")
                CLIresult = "0F";
            else if (data.ToString() == "16")
                CLIresult = "10";
            else if (data.ToString() == "17")
                CLIresult = "11";
            else if (data.ToString() == "18")
                CLIresult = "12";
            else if (data.ToString() == "19")
                CLIresult = "13";
            else if (data.ToString() == "20")
                CLIresult = "14";
            else if (data.ToString() == "21")
                CLIresult = "15";
            else if (data.ToString() == "22")
                CLIresult = "16";
            else if (data.ToString() == "23")
                CLIresult = "17";
            return CLIresult;
        }


        /// <summary>
        /// Ignores req and returns one inner list holding TXT_START then TXT_OFF, without reading
        /// any model command file as DayLightSaving.GetParameters does.
        /// </summary>
        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> retVal = new List<IList<string>>();
            IList<string> tempResult = new List<string>();
            tempResult.Add("TXT_START");
            tempResult.Add("TXT_OFF");
            retVal.Add(tempResult);
            return retVal;
        }
    }
}
