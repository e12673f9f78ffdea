/*
 * Builds the daylight-saving end-time payload for the "sd" command and passes it to
 * Helper.HandleRequest. HandleRequest splits Settings into five label fields. For SetValue,
 * ConvertDayLightSavingMDMToCLI runs each field through its converter, joins the codes with spaces
 * and drops the four spaces left when every field after the mode is empty. Other commands send "02
 * ff ff ff ff". ConvertDayLightSavingCLIToMDM and its converters map packed two-digit hex fields
 * back to the same TXT_ labels, joined by commas. GetParameters always offers TXT_END and TXT_OFF.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    /// <summary>
    /// Holds no state beyond the fixed command code. Unlike DayLightSaving, it takes all five
    /// fields from Settings and uses TXT_ labels for month, week and weekday.
    /// </summary>
    public class DayLightSavingEndTime
    {
        /// <summary>
        /// The same code is used by DayLightSaving and DayLightSavingStartTime. Among these
        /// classes, the non-SetValue payloads differ only in their leading mode code: "02" here and
        /// "01" for start time.
        /// </summary>
        private static string _commandCode = "sd";
        /// <summary>
        /// Returns Helper.HandleRequest's result for the built payload. With SetValue and null
        /// Settings, the five slots stay null and the mode converter's ToUpper throws
        /// NullReferenceException.
        /// </summary>
        public static string HandleRequest(MDMControlRequest request)
        {
            // Five null slots, kept only when Settings is null.
            var daylight = new string[5];

            if (request.Settings != null)
            {
                // Settings holds comma-separated fields: mode, month, week, weekday and hour,
                // padded to five, as in the offered TXT_OFF alone.
                daylight = (request.Settings + ",,,,").Split(',');
            }

            // Worked example: Settings "TXT_END,TXT_MONTH_SHORT_10,TXT_LAST,TXT_SUNDAY_SHORT,02"
            // with SetValue gives "02 0A 05 00 02". Settings "TXT_OFF" gives "00". Any other
            // command ignores Settings and sends "02 ff ff ff ff".
            string s = request.Command == MDMControlCommand.SetValue ? ConvertDayLightSavingMDMToCLI(daylight[0], daylight[1], daylight[2], daylight[3], daylight[4]) : "02 ff ff ff ff";

            // The command code and payload go to the shared helper, and its return value is passed
            // straight back.
            return Helper.HandleRequest(request, _commandCode, s);

        }

        #region Converter

        /// <summary>
        /// Expects ten packed hex characters and reads fields at offsets 0, 2, 4, 6 and 8. Shorter
        /// input makes Substring throw. Example: "020A050002" gives
        /// "TXT_END,TXT_MONTH_SHORT_10,TXT_LAST,TXT_SUNDAY_SHORT,02".
        /// </summary>
        private static string ConvertDayLightSavingCLIToMDM(string data)
        {
            StringBuilder result = new StringBuilder();
            result.Append(ConvertDayLightSavingOffStartEndCLIToMDM(data.Substring(0, 2)));
            result.Append(",");
            result.Append(ConvertDayLightSavingMonthCLIToMDM(data.Substring(2, 2)));
            result.Append(",");
            result.Append(ConvertDayLightSavingWeekCLIToMDM(data.Substring(4, 2)));
            result.Append(",");
            result.Append(ConvertDayLightSavingWeekDayCLIToMDM(data.Substring(6, 2)));
            result.Append(",");
            result.Append(ConvertDayLightSavingHourCLIToMDM(data.Substring(8, 2)));
            // Strips the four commas left when only the mode field converts, so "00FFFFFFFF" gives
            // "TXT_OFF". An unknown mode with valid later fields keeps a leading comma.
            result.Replace(",,,,", "");
            return result.ToString();
        }

        /// <summary>
        /// Joins the five field codes with single spaces in a fixed order: mode, month, week,
        /// weekday, hour. A field with no match appends nothing but keeps its separator.
        /// </summary>
        private static string ConvertDayLightSavingMDMToCLI(string mode, string month, string week, string weekday, string hour)
        {
            StringBuilder result = new StringBuilder();
            result.Append(ConvertDayLightSavingOffStartEndMDMToCLI(mode));
            result.Append(" ");
            result.Append(ConvertDayLightSavingMonthMDMToCLI(month));
            result.Append(" ");
            result.Append(ConvertDayLightSavingWeekMDMToCLI(week));
            result.Append(" ");
            result.Append(ConvertDayLightSavingWeekDayMDMToCLI(weekday));
            result.Append(" ");
            result.Append(ConvertDayLightSavingHourMDMToCLI(hour));
            // When the mode is the only match, the string is the code plus four spaces, and this
            // step removes them. Example: "TXT_OFF" padded to "TXT_OFF","","","","" builds "00"
            // followed by four spaces and returns "00". Partial gaps leave shorter runs: an
            // unmatched month gives "02  05 00 02" with two spaces.
            result.Replace("    ", "");
            return result.ToString();
        }

        /// <summary>
        /// Mode field back to a label: "00", "01" and "02" give TXT_OFF, TXT_START and TXT_END.
        /// Anything else gives null.
        /// </summary>
        private static string ConvertDayLightSavingOffStartEndCLIToMDM(string data)
        {
            string result = null;
            switch (data.ToUpper().ToString())
            {
                case "00":
                    result = "TXT_OFF";
                    break;
                case "01":
                    result = "TXT_START";
                    break;
                case "02":
                    result = "TXT_END";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Hex months "01" to "0C" map to TXT_MONTH_SHORT_1 through TXT_MONTH_SHORT_12. ToUpper
        /// makes the match case-insensitive, so "0a" gives TXT_MONTH_SHORT_10.
        /// </summary>
        private static string ConvertDayLightSavingMonthCLIToMDM(string data)
        {
            string result = null;
            switch (data.ToUpper().ToString())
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
        /// Week codes "01" to "05" map to TXT_FIRST through TXT_LAST. Anything outside that range
        /// gives null.
        /// </summary>
        private static string ConvertDayLightSavingWeekCLIToMDM(string data)
        {
            string result = null;
            switch (data.ToUpper().ToString())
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
        /// Weekday code counted from Sunday at "00" to Saturday at "06". Other codes give null.
        /// </summary>
        private static string ConvertDayLightSavingWeekDayCLIToMDM(string data)
        {
            string result = null;
            switch (data.ToUpper().ToString())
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
        /// Converts a hex hour from "00" to "17" back to decimal "00" to "23"; for example, "0D"
        /// gives "13". Values above "17" give null.
        /// </summary>
        private static string ConvertDayLightSavingHourCLIToMDM(string data)
        {
            string result = null;
            switch (data.ToUpper().ToString())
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
        /// Compares after ToUpper, so "txt_end" also gives "02". Unlike DayLightSaving, TXT_OFF
        /// here yields just "00", and the other fields are converted from their own Settings slots.
        /// </summary>
        private static string ConvertDayLightSavingOffStartEndMDMToCLI(string data)
        {
            string result = null;
            if (data.ToUpper().ToString() == "TXT_OFF")
            {
                result = "00";
            }
            else if (data.ToUpper().ToString() == "TXT_START")
            {
                result = "01";
            }
            else if (data.ToUpper().ToString() == "TXT_END")
            {
                result = "02";
            }
            return result;
        }
        /// <summary>
        /// Exact, case-sensitive match from TXT_MONTH_SHORT_1 through TXT_MONTH_SHORT_12 to hex
        /// "01" to "0C"; for example, TXT_MONTH_SHORT_10 gives "0A". An empty or unknown field
        /// gives null, which drops out of the joined string.
        /// </summary>
        private static string ConvertDayLightSavingMonthMDMToCLI(string data)
        {
            string result = null;
            if (data.ToString() == "TXT_MONTH_SHORT_1")
            {
                result = "01";
            }
            else if (data.ToString() == "TXT_MONTH_SHORT_2")
            {
                result = "02";
            }
            else if (data.ToString() == "TXT_MONTH_SHORT_3")
            {
                result = "03";
            }
            else if (data.ToString() == "TXT_MONTH_SHORT_4")
            {
                result = "04";
            }
            else if (data.ToString() == "TXT_MONTH_SHORT_5")
            {
                result = "05";
            }
            else if (data.ToString() == "TXT_MONTH_SHORT_6")
            {
                result = "06";
            }
            else if (data.ToString() == "TXT_MONTH_SHORT_7")
            {
                result = "07";
            }
            else if (data.ToString() == "TXT_MONTH_SHORT_8")
            {
                result = "08";
            }
            else if (data.ToString() == "TXT_MONTH_SHORT_9")
            {
                result = "09";
            }
            else if (data.ToString() == "TXT_MONTH_SHORT_10")
            {
                result = "0A";
            }
            else if (data.ToString() == "TXT_MONTH_SHORT_11")
            {
                result = "0B";
            }
            else if (data.ToString() == "TXT_MONTH_SHORT_12")
            {
                result = "0C";
            }
            return result;
        }
        /// <summary>
        /// Exact match: TXT_FIRST through TXT_FOURTH give "01" to "04", and TXT_LAST gives "05". An
        /// empty padding field gives null.
        /// </summary>
        private static string ConvertDayLightSavingWeekMDMToCLI(string data)
        {
            string result = null;
            if (data.ToString() == "TXT_FIRST")
            {
                result = "01";
            }
            else if (data.ToString() == "TXT_SECOND")
            {
                result = "02";
            }
            else if (data.ToString() == "TXT_THIRD")
            {
                result = "03";
            }
            else if (data.ToString() == "TXT_FOURTH")
            {
                result = "04";
            }
            else if (data.ToString() == "TXT_LAST")
            {
                result = "05";
            }
            return result;
        }
        /// <summary>
        /// Exact match from the seven weekday labels to "00" for Sunday through "06" for Saturday.
        /// Case matters, because no ToUpper is applied.
        /// </summary>
        private static string ConvertDayLightSavingWeekDayMDMToCLI(string data)
        {
            string result = null;
            if (data.ToString() == "TXT_SUNDAY_SHORT")
            {
                result = "00";
            }
            else if (data.ToString() == "TXT_MONDAY_SHORT")
            {
                result = "01";
            }
            else if (data.ToString() == "TXT_TUESDAY_SHORT")
            {
                result = "02";
            }
            else if (data.ToString() == "TXT_WEDNESDAY_SHORT")
            {
                result = "03";
            }
            else if (data.ToString() == "TXT_THURSDAY_SHORT")
            {
                result = "04";
            }
            else if (data.ToString() == "TXT_FRIDAY_SHORT")
            {
                result = "05";
            }
            else if (data.ToString() == "TXT_SATURDAY_SHORT")
            {
                result = "06";
            }
            return result;
        }
        /// <summary>
        /// Converts decimal hour text to two-digit hex: "00" to "23" give "00" to "17"; for
        /// example, "20" gives "14". The leading zero is required, so "7" gives null.
        /// </summary>
        private static string ConvertDayLightSavingHourMDMToCLI(string data)
        {
            string result = null;
            if (data.ToString() == "00")
            {
                result = "00";
            }
            else if (data.ToString() == "01")
            {
                result = "01";
            }
            else if (data.ToString() == "02")
            {
                result = "02";
            }
            else if (data.ToString() == "03")
            {
                result = "03";
            }
            else if (data.ToString() == "04")
            {
                result = "04";
            }
            else if (data.ToString() == "05")
            {
                result = "05";
            }
            else if (data.ToString() == "06")
            {
                result = "06";
            }
            else if (data.ToString() == "07")
            {
                result = "07";
            }
            else if (data.ToString() == "08")
            {
                result = "08";
            }
            else if (data.ToString() == "09")
            {
                result = "09";
            }
            else if (data.ToString() == "10")
            {
                result = "0A";
            }
            else if (data.ToString() == "11")
            {
                result = "0B";
            }
            else if (data.ToString() == "12")
            {
                result = "0C";
            }
            else if (data.ToString() == "13")
            {
                result = "0D";
            }
            else if (data.ToString() == "14")
            {
                result = "0E";
            }
            else if (data.ToString() == "15")
            {
                result = "0F";
            }
            else if (data.ToString() == "16")
            {
                result = "10";
            }
            else if (data.ToString() == "17")
            {
                result = "11";
            }
            else if (data.ToString() == "18")
            {
                result = "12";
            }
            else if (data.ToString() == "19")
            {
                result = "13";
            }
            else if (data.ToString() == "20")
            {
                result = "14";
            }
            else if (data.ToString() == "21")
            {
                result = "15";
            }
            else if (data.ToString() == "22")
            {
                result = "16";
            }
            else if (data.ToString() == "23")
            {
                result = "17";
            }
            return result;
        }
        #endregion

        /// <summary>
        /// Ignores req and returns a single inner list holding TXT_END and TXT_OFF, in that order.
        /// </summary>
        public static object GetParameters(MDMControlRequest req)
        {
            //DEFAULT SETTINGS MODE AT DAYLIGHT END TIME
            List<IList<String>> listsList = new List<IList<string>>();
            IList<string> list = new List<string>();
            list.Add("TXT_END");
            list.Add("TXT_OFF");
            listsList.Add(list);
            return listsList;
        }
    }
}
