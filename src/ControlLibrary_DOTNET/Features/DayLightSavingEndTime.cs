/*
 * Converts a daylight-saving end-time request into space-separated two-character hex fields and
 * passes it with command code sd to Helper.HandleRequest. HandleRequest splits request.Settings on
 * commas into mode, month, week, weekday and hour. ConvertDayLightSavingMDMToCLI then runs each of
 * these through its own MDM-to-CLI converter and joins the results with spaces. Requests other
 * than SetValue send a fixed string whose first field is 02, the code the mode converter gives for
 * TXT_END. The CLI-to-MDM converters hold the reverse mapping onto TXT_ resource names, and
 * GetParameters returns a fixed pair of modes.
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
    /// Every member is static, and the class keeps no state beyond its command code.
    /// </summary>
    public class DayLightSavingEndTime
    {
        /// <summary>
        /// The same sd code that DayLightSaving and DayLightSavingStartTime pass to
        /// Helper.HandleRequest.
        /// </summary>
        private static string _commandCode = "sd";

        /// <summary>
        /// Handles the DayLightSavingEndTime control request.
        /// </summary>
        public static string HandleRequest(MDMControlRequest request)
        {
            // Settings is a comma-separated list in the order mode, month, week, weekday, hour,
            // padded to five items, as in the offered TXT_OFF alone.
            string[] parms = request.Settings != null ? (request.Settings + ",,,,").Split(',') : new string[5];

            // Example: Settings TXT_END,TXT_MONTH_SHORT_10,TXT_LAST,TXT_SUNDAY_SHORT,03 gives 02
            // 0A 05 00 03. Any command other than SetValue sends 02 ff ff ff ff without looking at
            // Settings.
            string data = request.Command == MDMControlCommand.SetValue ?
                ConvertDayLightSavingMDMToCLI(parms[0], parms[1], parms[2], parms[3], parms[4]) :
                "02 ff ff ff ff";
            // The result of Helper.HandleRequest is returned unchanged.
            return Helper.HandleRequest(request, _commandCode, data);
        }

        /// <summary>
        /// Convert DayLightSaving CLI value to MDM value
        /// </summary>
        private static string ConvertDayLightSavingCLIToMDM(string data)
        {
            // Expects at least ten characters as five back-to-back two-character fields with no
            // separators between them. Fewer than ten characters make Substring throw
            // ArgumentOutOfRangeException.
            StringBuilder builder = new StringBuilder();

            // Example: 020A050003 gives TXT_END,TXT_MONTH_SHORT_10,TXT_LAST,TXT_SUNDAY_SHORT,03.
            builder.Append(ConvertDayLightSavingOffStartEndCLIToMDM(data.Substring(0, 2)));
            builder.Append(",");
            builder.Append(ConvertDayLightSavingMonthCLIToMDM(data.Substring(2, 2)));
            builder.Append(",");
            builder.Append(ConvertDayLightSavingWeekCLIToMDM(data.Substring(4, 2)));
            builder.Append(",");
            builder.Append(ConvertDayLightSavingWeekDayCLIToMDM(data.Substring(6, 2)));
            builder.Append(",");
            builder.Append(ConvertDayLightSavingHourCLIToMDM(data.Substring(8, 2)));
            // Unmatched fields append nothing, so four adjacent commas mean month, week and
            // weekday all failed; they are removed, turning 00ffffffff into TXT_OFF.
            builder.Replace(",,,,", "");

            return builder.ToString();
        }

        /// <summary>
        /// Convert DayLightSaving MDM value to CLI value
        /// </summary>
        private static string ConvertDayLightSavingMDMToCLI(string mode, string month, string week, string weekday, string hour)
        {
            // Fields are joined with single spaces in the order mode, month, week, weekday, hour.
            // A field that fails to convert returns null and adds nothing, though its separating
            // space stays.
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
            // A run of four spaces appears only when month, week and weekday all add nothing, and
            // it is removed. Example: TXT_OFF with empty padding builds 00 followed by four
            // spaces, which becomes just 00.
            builder.Replace("    ", "");

            return builder.ToString();
        }

        /// <summary>
        /// Convert DayLightSaving mode from CLI value to MDM value
        /// </summary>
        private static string ConvertDayLightSavingOffStartEndCLIToMDM(string data)
        {
            string MDMresult = null;
            // Maps mode codes 00, 01 and 02 to TXT_OFF, TXT_START and TXT_END; other codes give
            // null.
            switch (data.ToUpper())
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
            // The month arrives as a two-digit hex code from 01 to 0C and becomes
            // TXT_MONTH_SHORT_1 to TXT_MONTH_SHORT_12. Example: 0B gives TXT_MONTH_SHORT_11, and
            // other codes give null.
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
        /// Convert DayLightSaving Week from CLI value to MDM value
        /// </summary>
        private static string ConvertDayLightSavingWeekCLIToMDM(string data)
        {
            string result = null;
            // Codes 01 to 04 become TXT_FIRST through TXT_FOURTH and 05 becomes TXT_LAST; other
            // codes give null.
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
        /// Convert DayLightSaving WeekDay from CLI value to MDM value
        /// </summary>
        private static string ConvertDayLightSavingWeekDayCLIToMDM(string data)
        {
            string result = null;
            // Codes 00 to 06 become the short weekday names from Sunday to Saturday; other codes
            // give null.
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

        /// <summary>
        /// Convert DayLightSaving Hour from CLI value to MDM value
        /// </summary>
        private static string ConvertDayLightSavingHourCLIToMDM(string data)
        {
            string result = null;
            // A hex hour from 00 to 17 becomes a decimal hour from 00 to 23. Example: 0C gives 12
            // and 12 gives 18; codes outside that range give null.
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
        /// Convert DayLightSaving endtime from MDM to CLI value
        /// </summary>
        private static string ConvertDayLightSavingOffStartEndMDMToCLI(string data)
        {
            string CLIresult = null;

            // Compared after ToUpper, so the mode name is case-insensitive here, unlike the month,
            // week, weekday and hour converters below, which need an exact match. Unlike
            // DayLightSaving, TXT_OFF yields just 00 here.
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

            // An exact, case-sensitive comparison. An empty padding item or an unknown name
            // returns null and adds nothing to the joined string. Example: TXT_MONTH_SHORT_10
            // gives 0A.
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
        /// Convert DayLightSaving Week from MDM value to CLI value
        /// </summary>
        private static string ConvertDayLightSavingWeekMDMToCLI(string data)
        {
            string CLIresult = null;

            // TXT_FIRST to TXT_FOURTH give 01 to 04 and TXT_LAST gives 05, matched exactly;
            // anything else gives null.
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
        /// Convert DayLightSaving Weekday from MDM value to CLI value
        /// </summary>
        private static string ConvertDayLightSavingWeekDayMDMToCLI(string data)
        {
            string CLIresult = null;

            // Short weekday names map to 00 for Sunday up to 06 for Saturday, matched exactly;
            // anything else gives null.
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

        /// <summary>
        /// Convert DayLightSaving Hour from MDM value to CLI value
        /// </summary>
        private static string ConvertDayLightSavingHourMDMToCLI(string data)
        {
            string CLIresult = null;

            // Takes a two-digit decimal hour and returns its two-digit hex form. Example: 16 gives
            // 10 and 23 gives 17. A single-digit hour such as 9 returns null.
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
        /// The list is fixed and does not depend on req or the model. It has one element holding
        /// end and off, in that order.
        /// </summary>
        public static object GetParameters(MDMControlRequest req)
        {
            // 0 -- end  1 --- off
            IList<IList<string>> retVal = new List<IList<string>>();
            IList<string> tempResult = new List<string>();
            tempResult.Add("TXT_END");
            tempResult.Add("TXT_OFF");
            // The pair is wrapped in an outer list of one element, the same shape that
            // DayLightSaving.GetParameters returns.
            retVal.Add(tempResult);
            return retVal;
        }

    }
}
