/*
 * Builds the payload for command "sd" that sets the daylight-saving end rule, turning a
 * comma-separated Settings string of mode, month, week, weekday and hour into space-separated
 * two-digit codes. HandleRequest splits Settings and, for SetValue, passes the five fields to
 * ConvertDayLightSavingMDMToCLI, which calls one small converter per field and joins their
 * results. Other commands send the fixed payload "02 ff ff ff ff". A matching set of CLI-to-MDM
 * converters turns codes back into labels, and GetParameters offers the mode labels a caller may
 * send. Each converter returns null for a value it does not recognise, and StringBuilder.Append
 * adds nothing for a null string.
 */
namespace SuperSignControl.DotnetLib.Features
{
    using System;
    using System.Collections.Generic;
    using SuperSignControl.DotnetLib.Common;
    using System.Text;
    using SuperSignControl.DotnetLib.DriverHelper;

    /// <summary>
    /// Daylight Saving End Time Set
    /// </summary>
    public class DayLightSavingEndTime
    {
        /// <summary>
        /// Command String (see manual)
        /// </summary>
        private static string _commandCode = "sd";
        public static string HandleRequest(MDMControlRequest request)
        {
            // Settings is five comma-separated fields in this order: mode, month, week, weekday,
            // hour, for example "END,Jan.,2nd,Mon.,13". With null Settings the array holds five
            // nulls. That only works when the command is not SetValue, because the converters call
            // methods on each field. Missing fields, as in the offered choice "OFF", are padded as
            // empty.
            string[] DayLightSavingEndTimeString = (request.Settings != null) ? (request.Settings + ",,,,").Split(',') : new string[5];
            // Worked example: Settings "END,Jan.,2nd,Mon.,13" gives "02 01 02 01 0D". Settings
            // "OFF" gives just "00", because the empty padded fields produce no codes and the
            // converter strips the spaces left between them. Only the first five split fields are
            // read; the extra empty ones from the padding are ignored.
            string cliData = (request.Command == MDMControlCommand.SetValue) ? ConvertDayLightSavingMDMToCLI(DayLightSavingEndTimeString[0], DayLightSavingEndTimeString[1], DayLightSavingEndTimeString[2], DayLightSavingEndTimeString[3], DayLightSavingEndTimeString[4]) : "02 ff ff ff ff";

            // The start-time class sends the same command code "sd"; the default payload here
            // begins with "02" where that class's begins with "01".
            return Helper.HandleRequest(request, _commandCode, cliData);
        }

        //sd 02 01 02 01 0D
        //Daylight Saving EndTime batch Settings
        //Mode: 02
        //Month : January
        //Week : 2nd
        //Weekday : Monday
        //Hour : PM 01:00
        private static string ConvertDayLightSavingCLIToMDM(string data)
        {
            // Expects at least ten characters and reads five two-character slices at offsets 0, 2,
            // 4, 6 and 8. A shorter string makes Substring throw, and null data throws on the
            // first slice.
            StringBuilder DayLightSavingString = new StringBuilder();
            DayLightSavingString.Append(ConvertDayLightSavingOffStartEndCLIToMDM(data.Substring(0, 2)));
            DayLightSavingString.Append(",");
            DayLightSavingString.Append(ConvertDayLightSavingMonthCLIToMDM(data.Substring(2, 2)));
            DayLightSavingString.Append(",");
            DayLightSavingString.Append(ConvertDayLightSavingWeekCLIToMDM(data.Substring(4, 2)));
            DayLightSavingString.Append(",");
            DayLightSavingString.Append(ConvertDayLightSavingWeekDayCLIToMDM(data.Substring(6, 2)));
            DayLightSavingString.Append(",");
            DayLightSavingString.Append(ConvertDayLightSavingHourCLIToMDM(data.Substring(8, 2)));
            // When month, week and weekday all come back null, their four commas sit together and
            // are removed, so "00ffffffff" gives "OFF,,,," and then "OFF". If any of those three
            // fields has a value, every comma stays in place.
            DayLightSavingString.Replace(",,,,", "");
            return DayLightSavingString.ToString();
        }

        /// <summary>
        /// Joins the five field codes with single spaces in a fixed order. A field that converts to
        /// null adds nothing, but the spaces around it are still written.
        /// </summary>
        private static string ConvertDayLightSavingMDMToCLI(string mode, string month, string week, string weekday, string hour)
        {
            StringBuilder DayLightSavingString = new StringBuilder();
            DayLightSavingString.Append(ConvertDayLightSavingOffStartEndMDMToCLI(mode));
            DayLightSavingString.Append(" ");
            DayLightSavingString.Append(ConvertDayLightSavingMonthMDMToCLI(month));
            DayLightSavingString.Append(" ");
            DayLightSavingString.Append(ConvertDayLightSavingWeekMDMToCLI(week));
            DayLightSavingString.Append(" ");
            DayLightSavingString.Append(ConvertDayLightSavingWeekDayMDMToCLI(weekday));
            DayLightSavingString.Append(" ");
            DayLightSavingString.Append(ConvertDayLightSavingHourMDMToCLI(hour));
            // Removes a run of four spaces, which is left when month, week and weekday are all
            // null. For example, mode "OFF" with empty fields gives "00" followed by four spaces,
            // and then "00". A single unmatched field leaves a double space, which stays in the
            // payload.
            DayLightSavingString.Replace("    ", "");
            return DayLightSavingString.ToString();
        }

        //Mode
        //"00" : OFF
        //"01" : START
        //"02" : END
        private static string ConvertDayLightSavingOffStartEndCLIToMDM(string data)
        {
            string OffStartEnd = null;
            // Upper-casing has no effect on the digit codes; "ff" or any code other than 00, 01
            // and 02 falls through the switch and leaves null.
            switch (data.ToUpper())
            {
                case "00": OffStartEnd = "OFF"; break;
                case "01": OffStartEnd = "START"; break;
                case "02": OffStartEnd = "END"; break;
            }
            return OffStartEnd;
        }

        //Month
        //"01" : 1("January")
        //"02" : 2("February")
        //"03" : 3("March")
        //"04" : 4("April")
        //"05" : 5("May")
        //"06" : 6("June")
        //"07" : 7("July")
        //"08" : 8("August")
        //"09" : 9("September")
        //"0A" : 10("October")
        //"0B" : 11("November")
        //"0C" : 12("December")
        private static string ConvertDayLightSavingMonthCLIToMDM(string data)
        {
            string Month = null;
            // Matches only whole keys "SD.DATA1.01" to "SD.DATA1.0C" after upper-casing, so
            // "sd.data1.0a" gives "Oct.". Anything else, including a bare two-character code,
            // returns null.
            switch (data.ToUpper())
            {
                case "SD.DATA1.01": Month = "Jan."; break;
                case "SD.DATA1.02": Month = "Feb."; break;
                case "SD.DATA1.03": Month = "Mar."; break;
                case "SD.DATA1.04": Month = "Apl."; break;
                case "SD.DATA1.05": Month = "May."; break;
                case "SD.DATA1.06": Month = "Jun."; break;
                case "SD.DATA1.07": Month = "Jul."; break;
                case "SD.DATA1.08": Month = "Aug."; break;
                case "SD.DATA1.09": Month = "Sep."; break;
                case "SD.DATA1.0A": Month = "Oct."; break;
                case "SD.DATA1.0B": Month = "Nov."; break;
                case "SD.DATA1.0C": Month = "Dec."; break;
            }
            return Month;
        }

        //Week
        //"01" : 1st
        //"02" : 2nd
        //"03" : 3rd 
        //"04" : 4th 
        //"05" : Last
        private static string ConvertDayLightSavingWeekCLIToMDM(string data)
        {
            string Week = null;
            // Codes "01" to "05" map to ordinal labels, with "05" meaning the last week. "ff" and
            // any other value return null.
            switch (data.ToUpper())
            {
                case "01": Week = "1st"; break;
                case "02": Week = "2nd"; break;
                case "03": Week = "3rd"; break;
                case "04": Week = "4th"; break;
                case "05": Week = "Last"; break;
            }
            return Week;
        }

        //Weekday
        //"00" : Sunday
        //"01" : Monday 
        //"02" : Tuesday 
        //"03" : Wednesday 
        //"04" : Thursday 
        //"05" : Friday 
        //"06" : Saturday
        private static string ConvertDayLightSavingWeekDayCLIToMDM(string data)
        {
            string WeekDay = null;
            // Keys carry the "SD.DATA3." prefix, with day codes from "00" for Sunday to "06" for
            // Saturday; other input returns null.
            switch (data.ToUpper())
            {
                case "SD.DATA3.00": WeekDay = "Sun."; break;
                case "SD.DATA3.01": WeekDay = "Mon."; break;
                case "SD.DATA3.02": WeekDay = "Tue."; break;
                case "SD.DATA3.03": WeekDay = "Wed."; break;
                case "SD.DATA3.04": WeekDay = "Thu."; break;
                case "SD.DATA3.05": WeekDay = "Fri."; break;
                case "SD.DATA3.06": WeekDay = "Sat."; break;
            }
            return WeekDay;
        }
        //Hour
        //"00": 00:00 AM Mode
        //"01": 01:00 AM Mode
        //"02": 02:00 AM Mode
        //"03": 03:00 AM Mode
        //"04": 04:00 AM Mode
        //"05": 05:00 AM Mode
        //"06": 06:00 AM Mode
        //"07": 07:00 AM Mode
        //"08": 08:00 AM Mode
        //"09": 09:00 AM Mode
        //"10": 10:00 AM Mode
        //"11": 11:00 AM Mode
        //"12": 12:00 PM Mode
        //"13": 1:00 PM Mode
        //"14": 2:00 PM Mode 
        //"15": 3:00 PM Mode
        //"16": 4:00 PM Mode 
        //"17": 5:00 PM Mode
        //"18": 6:00 PM Mode 
        //"19": 7:00 PM Mode
        //"20": 8:00 PM Mode
        //"21": 9:00 PM Mode
        //"22": 10:00 PM Mode
        //"23": 11:00 PM Mode
        private static string ConvertDayLightSavingHourCLIToMDM(string data)
        {
            string Hour = null;
            // The key suffix is the hour as two hex digits and the label is the decimal hour, so
            // "SD.DATA4.0D" gives "13" and "SD.DATA4.17" gives "23". A suffix above 17 returns
            // null.
            switch (data.ToUpper())
            {
                case "SD.DATA4.00": Hour = "00"; break;
                case "SD.DATA4.01": Hour = "01"; break;
                case "SD.DATA4.02": Hour = "02"; break;
                case "SD.DATA4.03": Hour = "03"; break;
                case "SD.DATA4.04": Hour = "04"; break;
                case "SD.DATA4.05": Hour = "05"; break;
                case "SD.DATA4.06": Hour = "06"; break;
                case "SD.DATA4.07": Hour = "07"; break;
                case "SD.DATA4.08": Hour = "08"; break;
                case "SD.DATA4.09": Hour = "09"; break;
                case "SD.DATA4.0A": Hour = "10"; break;
                case "SD.DATA4.0B": Hour = "11"; break;
                case "SD.DATA4.0C": Hour = "12"; break;
                case "SD.DATA4.0D": Hour = "13"; break;
                case "SD.DATA4.0E": Hour = "14"; break;
                case "SD.DATA4.0F": Hour = "15"; break;
                case "SD.DATA4.10": Hour = "16"; break;
                case "SD.DATA4.11": Hour = "17"; break;
                case "SD.DATA4.12": Hour = "18"; break;
                case "SD.DATA4.13": Hour = "19"; break;
                case "SD.DATA4.14": Hour = "20"; break;
                case "SD.DATA4.15": Hour = "21"; break;
                case "SD.DATA4.16": Hour = "22"; break;
                case "SD.DATA4.17": Hour = "23"; break;
            }
            return Hour;
        }
        /// <summary>
        /// Upper-cases the mode, so "end", "End" and "END" all give "02". Null input throws on
        /// ToUpper, and any other text gives null.
        /// </summary>
        private static string ConvertDayLightSavingOffStartEndMDMToCLI(string data)
        {
            string OffStartEnd = null;
            if (data.ToUpper() == "OFF") OffStartEnd = "00";
            else if (data.ToUpper() == "START") OffStartEnd = "01";
            else if (data.ToUpper() == "END") OffStartEnd = "02";
            return OffStartEnd;
        }
        private static string ConvertDayLightSavingMonthMDMToCLI(string data)
        {
            string Month = null;
            // Month labels must carry the trailing dot, as in "Jan." or "jan.", and April is
            // written "Apl."; "JAN" without the dot returns null. Months 10 to 12 become the hex
            // codes "0A" to "0C".
            if (data.ToUpper() == "JAN.") Month = "01";
            else if (data.ToUpper() == "FEB.") Month = "02";
            else if (data.ToUpper() == "MAR.") Month = "03";
            else if (data.ToUpper() == "APL.") Month = "04";
            else if (data.ToUpper() == "MAY.") Month = "05";
            else if (data.ToUpper() == "JUN.") Month = "06";
            else if (data.ToUpper() == "JUL.") Month = "07";
            else if (data.ToUpper() == "AUG.") Month = "08";
            else if (data.ToUpper() == "SEP.") Month = "09";
            else if (data.ToUpper() == "OCT.") Month = "0A";
            else if (data.ToUpper() == "NOV.") Month = "0B";
            else if (data.ToUpper() == "DEC.") Month = "0C";
            return Month;
        }
        private static string ConvertDayLightSavingWeekMDMToCLI(string data)
        {
            string Week = null;
            // Unlike the other converters here, this compares without upper-casing, so "2nd" gives
            // "02" but "2ND" gives null. ToString on a string returns the same text, and a null
            // week throws.
            if (data.ToString() == "1st") Week = "01";
            else if (data.ToString() == "2nd") Week = "02";
            else if (data.ToString() == "3rd") Week = "03";
            else if (data.ToString() == "4th") Week = "04";
            else if (data.ToString() == "Last") Week = "05";
            return Week;
        }
        private static string ConvertDayLightSavingWeekDayMDMToCLI(string data)
        {
            string WeekDay = null;
            // Weekday labels need the trailing dot, so "Mon." or "mon." gives "01", while "Mon"
            // gives null.
            if (data.ToUpper() == "SUN.") WeekDay = "00";
            else if (data.ToUpper() == "MON.") WeekDay = "01";
            else if (data.ToUpper() == "TUE.") WeekDay = "02";
            else if (data.ToUpper() == "WED.") WeekDay = "03";
            else if (data.ToUpper() == "THU.") WeekDay = "04";
            else if (data.ToUpper() == "FRI.") WeekDay = "05";
            else if (data.ToUpper() == "SAT.") WeekDay = "06";
            return WeekDay;
        }
        private static string ConvertDayLightSavingHourMDMToCLI(string data)
        {
            string Hour = null;
            // Accepts decimal hours "00" to "23" written with two digits and returns them as two
            // hex digits: "13" becomes "0D" and "16" becomes "10". An hour written as "9" or "24"
            // returns null.
            if (data.ToString() == "00") Hour = "00";
            else if (data.ToString() == "01") Hour = "01";
            else if (data.ToString() == "02") Hour = "02";
            else if (data.ToString() == "03") Hour = "03";
            else if (data.ToString() == "04") Hour = "04";
            else if (data.ToString() == "05") Hour = "05";
            else if (data.ToString() == "06") Hour = "06";
            else if (data.ToString() == "07") Hour = "07";
            else if (data.ToString() == "08") Hour = "08";
            else if (data.ToString() == "09") Hour = "09";
            else if (data.ToString() == "10") Hour = "0A";
            else if (data.ToString() == "11") Hour = "0B";
            else if (data.ToString() == "12") Hour = "0C";
            else if (data.ToString() == "13") Hour = "0D";
            else if (data.ToString() == "14") Hour = "0E";
            else if (data.ToString() == "15") Hour = "0F";
            else if (data.ToString() == "16") Hour = "10";
            else if (data.ToString() == "17") Hour = "11";
            else if (data.ToString() == "18") Hour = "12";
            else if (data.ToString() == "19") Hour = "13";
            else if (data.ToString() == "20") Hour = "14";
            else if (data.ToString() == "21") Hour = "15";
            else if (data.ToString() == "22") Hour = "16";
            else if (data.ToString() == "23") Hour = "17";
            return Hour;
        }
        /// <summary>
        /// Only END and OFF are offered as choices. START is not listed.
        /// </summary>
        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> result = new List<IList<string>>();
            IList<string> parameters = new List<string>();

            // These are labels, not codes; a caller choosing "OFF" sends Settings "OFF", which
            // HandleRequest pads and converts to the payload "00".
            parameters.Add("END");
            parameters.Add("OFF");

            result.Add(parameters);


            return result;
        }
    }
}
