/*
 * Handles the daylight-saving setting with the "sd" command through the shared Helper. A set
 * request converts the caller's Settings word (OFF, START or END) into a two-digit code, with four
 * "ff" placeholders standing in for month, week, weekday and hour. The comma-joined result
 * collapses to just the mode code when those four come back empty, and a read sends the fixed
 * string "ff ff ff ff ff". Pairs of per-field converters map between word forms and two-digit
 * codes in each direction. GetParameters reads the model's .cmd file to decide which mode codes to
 * offer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using SuperSignControl.DotnetLib.DriverHelper;
using SuperSignControl.DotnetLib.Common;

namespace SuperSignControl.DotnetLib.Features
{
    public class DayLightSaving
    {
        /// <summary>
        /// Command code passed to the helper; GetParameters looks for the literal "sd:" in the .cmd
        /// file.
        /// </summary>
        private static string _commandCode = "sd";
        // Request to DotNet lib
        public static string HandleRequest(MDMControlRequest request)
        {
            // With Settings "START" the array is {"START", "ff", "ff", "ff", "ff"}; with null
            // Settings it holds five nulls. Only the first slot ever comes from the caller.
            string[] settingsValue = (request.Settings != null) ? new string[] { request.Settings, "ff", "ff", "ff", "ff" } : new string[5];
            // Trace for "START": mode gives "01", month "ff" gives "", and week, weekday and hour
            // give null, which Append adds as nothing. The builder then holds "01,,,," and the
            // Replace leaves "01"; OFF and END give "00" and "02" the same way.
            string resultValue = (request.Command == MDMControlCommand.SetValue) ? ConvertDayLightSavingMDMToCLI(settingsValue[0], settingsValue[1], settingsValue[2], settingsValue[3], settingsValue[4]) : "ff ff ff ff ff";
            return Helper.HandleRequest(request, _commandCode, resultValue);
        }

        /// <summary>
        /// Reads five two-character fields at offsets 0, 2, 4, 6 and 8, so input shorter than ten
        /// characters makes Substring throw. The results are comma-joined in the order mode, month,
        /// week, weekday, hour.
        /// </summary>
        private static string ConvertDayLightSavingCLIToMDM(string data)
        {         
            StringBuilder strConv = new StringBuilder();

            strConv.Append(ConvertDayLightSavingOffStartEndCLIToMDM(data.Substring(0, 2)));
            strConv.Append(",");
            strConv.Append(ConvertDayLightSavingMonthCLIToMDM(data.Substring(2, 2)));
            strConv.Append(",");
            strConv.Append(ConvertDayLightSavingWeekCLIToMDM(data.Substring(4, 2)));
            strConv.Append(",");
            strConv.Append(ConvertDayLightSavingWeekDayCLIToMDM(data.Substring(6, 2)));
            strConv.Append(",");
            strConv.Append(ConvertDayLightSavingHourCLIToMDM(data.Substring(8, 2)));

            // Removes exactly four commas in a row, which appear when every field after the mode
            // converts to null or empty; if only some are empty, their extra commas remain.
            strConv.Replace(",,,,", "");

            return strConv.ToString();
        }

        /// <summary>
        /// Each field converter returns null for a word it does not know, and a null adds nothing
        /// to the builder, leaving only its comma.
        /// </summary>
        private static string ConvertDayLightSavingMDMToCLI(string mode, string month, string week, string weekday, string hour)
        {
            StringBuilder strConv = new StringBuilder();

            strConv.Append(ConvertDayLightSavingOffStartEndMDMToCLI(mode));
            strConv.Append(",");
            strConv.Append(ConvertDayLightSavingMonthMDMToCLI(month));
            strConv.Append(",");
            strConv.Append(ConvertDayLightSavingWeekMDMToCLI(week));
            strConv.Append(",");
            strConv.Append(ConvertDayLightSavingWeekDayMDMToCLI(weekday));
            strConv.Append(",");
            strConv.Append(ConvertDayLightSavingHourMDMToCLI(hour));

            // With real fields nothing is removed: "START", "Mar.", "2nd", "Sun.", "02" gives
            // "01,03,02,00,02".
            strConv.Replace(",,,,", "");

            return strConv.ToString();
        }

        /// <summary>
        /// Case-insensitive, so "off", "Start" and "END" all match; any other word, including "ff",
        /// gives null.
        /// </summary>
        private static string ConvertDayLightSavingOffStartEndMDMToCLI(string data)
        {
            string convertData = null;

            if (data.ToUpper() == "OFF") convertData = "00"; else if (data.ToUpper() == "START") convertData = "01"; else if (data.ToUpper() == "END") convertData = "02";

            return convertData;
        }

        /// <summary>
        /// Reverse of the mode converter: "00", "01" and "02" give OFF, START and END; anything
        /// else gives null.
        /// </summary>
        private static string ConvertDayLightSavingOffStartEndCLIToMDM(string data)
        {
            string convertData = null;

            switch (data.ToUpper())
            {
                case "00":
                    convertData = "OFF";
                    break;
                case "01":
                    convertData = "START";
                    break;
                case "02":
                    convertData = "END";
                    break;
            }

            return convertData;
        }

        private static string ConvertDayLightSavingMonthCLIToMDM(string data)
        {
            string convertData = null;

            // The cases hold the full dotted "SD.DATA1." form, so only such strings match after
            // upper-casing; any other input returns null.
            switch (data.ToUpper())
            {
                case "SD.DATA1.01":
                    convertData = "Jan.";
                    break;
                case "SD.DATA1.02":
                    convertData = "Feb.";
                    break;
                case "SD.DATA1.03":
                    convertData = "Mar.";
                    break;
                case "SD.DATA1.04":
                    convertData = "Apl.";
                    break;
                case "SD.DATA1.05":
                    convertData = "May.";
                    break;
                case "SD.DATA1.06":
                    convertData = "Jun.";
                    break;
                case "SD.DATA1.07":
                    convertData = "Jul.";
                    break;
                case "SD.DATA1.08":
                    convertData = "Aug.";
                    break;
                case "SD.DATA1.09":
                    convertData = "Sep.";
                    break;
                // Month suffixes are hex, so "0A" is October.
                case "SD.DATA1.0A":
                    convertData = "Oct.";
                    break;
                case "SD.DATA1.0B":
                    convertData = "Nov.";
                    break;
                case "SD.DATA1.0C":
                    convertData = "Dec.";
                    break;
            }

            return convertData;
        }

        private static string ConvertDayLightSavingWeekCLIToMDM(string data)
        {
            string convertData = null;

            // Week codes "01" to "04" give the ordinal weeks and "05" gives Last; "00" and
            // anything else give null.
            switch (data.ToUpper())
            {
                case "01":
                    convertData = "1st";
                    break;
                case "02":
                    convertData = "2nd";
                    break;
                case "03":
                    convertData = "3rd";
                    break;
                case "04":
                    convertData = "4th";
                    break;
                case "05":
                    convertData = "Last";
                    break;
            }

            return convertData;
        }

        private static string ConvertDayLightSavingWeekDayCLIToMDM(string data)
        {
            string convertData = null;

            // Weekday suffixes run from "00" for Sunday to "06" for Saturday.
            switch (data.ToUpper())
            {
                case "SD.DATA3.00":
                    convertData = "Sun.";
                    break;
                case "SD.DATA3.01":
                    convertData = "Mon.";
                    break;
                case "SD.DATA3.02":
                    convertData = "Tue.";
                    break;
                case "SD.DATA3.03":
                    convertData = "Wed.";
                    break;
                case "SD.DATA3.04":
                    convertData = "Thu.";
                    break;
                case "SD.DATA3.05":
                    convertData = "Fri.";
                    break;
                case "SD.DATA3.06":
                    convertData = "Sat.";
                    break;
            }

            return convertData;
        }

        private static string ConvertDayLightSavingHourCLIToMDM(string data)
        {
            string convertData = null;

            // Hour suffixes are hex "00" to "17" and come out as decimal hours "00" to "23"; for
            // example "SD.DATA4.0D" gives "13".
            switch (data.ToUpper())
            {
                case "SD.DATA4.00":
                    convertData = "00";
                    break;
                case "SD.DATA4.01":
                    convertData = "01";
                    break;
                case "SD.DATA4.02":
                    convertData = "02";
                    break;
                case "SD.DATA4.03":
                    convertData = "03";
                    break;
                case "SD.DATA4.04":
                    convertData = "04";
                    break;
                case "SD.DATA4.05":
                    convertData = "05";
                    break;
                case "SD.DATA4.06":
                    convertData = "06";
                    break;
                case "SD.DATA4.07":
                    convertData = "07";
                    break;
                case "SD.DATA4.08":
                    convertData = "08";
                    break;
                case "SD.DATA4.09":
                    convertData = "09";
                    break;
                case "SD.DATA4.0A":
                    convertData = "10";
                    break;
                case "SD.DATA4.0B":
                    convertData = "11";
                    break;
                case "SD.DATA4.0C":
                    convertData = "12";
                    break;
                case "SD.DATA4.0D":
                    convertData = "13";
                    break;
                case "SD.DATA4.0E":
                    convertData = "14";
                    break;
                case "SD.DATA4.0F":
                    convertData = "15";
                    break;
                case "SD.DATA4.10":
                    convertData = "16";
                    break;
                case "SD.DATA4.11":
                    convertData = "17";
                    break;
                case "SD.DATA4.12":
                    convertData = "18";
                    break;
                case "SD.DATA4.13":
                    convertData = "19";
                    break;
                case "SD.DATA4.14":
                    convertData = "20";
                    break;
                case "SD.DATA4.15":
                    convertData = "21";
                    break;
                case "SD.DATA4.16":
                    convertData = "22";
                    break;
                case "SD.DATA4.17":
                    convertData = "23";
                    break;
            }

            return convertData;
        }

        /// <summary>
        /// Each case is compared with the input after upper-casing, so "Jan." and "JAN." both
        /// match.
        /// </summary>
        private static string ConvertDayLightSavingMonthMDMToCLI(string data)
        {
            string convertData = null;

            // An "ff" placeholder maps to an empty string here, where the other word-to-code
            // converters give null; both add nothing to the builder. Months ten to twelve come out
            // as hex "0A" to "0C".
            if (data.ToUpper() == "JAN.") convertData = "01"; else if (data.ToUpper() == "FEB.") convertData = "02"; else if (data.ToUpper() == "MAR.") convertData = "03"; else if (data.ToUpper() == "APL.") convertData = "04"; else if (data.ToUpper() == "MAY.") convertData = "05"; else if (data.ToUpper() == "JUN.") convertData = "06"; else if (data.ToUpper() == "JUL.") convertData = "07"; else if (data.ToUpper() == "AUG.") convertData = "08"; else if (data.ToUpper() == "SEP.") convertData = "09"; else if (data.ToUpper() == "OCT.") convertData = "0A"; else if (data.ToUpper() == "NOV.") convertData = "0B"; else if (data.ToUpper() == "DEC.") convertData = "0C"; else if (data.ToUpper() == "FF") convertData = "";

            return convertData;
        }

        private static string ConvertDayLightSavingWeekMDMToCLI(string data)
        {
            string convertData = null;

            // "1st" to "4th" give "01" to "04" and "Last" gives "05"; an "ff" placeholder gives
            // null.
            if (data.ToUpper() == "1ST") convertData = "01"; else if (data.ToUpper() == "2ND") convertData = "02"; else if (data.ToUpper() == "3RD") convertData = "03"; else if (data.ToUpper() == "4TH") convertData = "04"; else if (data.ToUpper() == "LAST") convertData = "05";

            return convertData;
        }

        private static string ConvertDayLightSavingWeekDayMDMToCLI(string data)
        {
            string convertData = null;

            // Abbreviations need their trailing dot, so "Sun" without it gives null.
            if (data.ToUpper() == "SUN.") convertData = "00"; else if (data.ToUpper() == "MON.") convertData = "01"; else if (data.ToUpper() == "TUE.") convertData = "02"; else if (data.ToUpper() == "WED.") convertData = "03"; else if (data.ToUpper() == "THU.") convertData = "04"; else if (data.ToUpper() == "FRI.") convertData = "05"; else if (data.ToUpper() == "SAT.") convertData = "06"; 

            return convertData;
        }

        private static string ConvertDayLightSavingHourMDMToCLI(string data)
        {
            string convertData = null;

            // Converts a decimal hour to two-digit hex, for example "13" to "0D" and "23" to "17".
            // Input needs two digits: "5" gives null, while "05" gives "05".
            if (data.ToUpper() == "00") convertData = "00"; else if (data.ToUpper() == "01") convertData = "01"; else if (data.ToUpper() == "02") convertData = "02"; else if (data.ToUpper() == "03") convertData = "03"; else if (data.ToUpper() == "04") convertData = "04"; else if (data.ToUpper() == "05") convertData = "05"; else if (data.ToUpper() == "06") convertData = "06"; else if (data.ToUpper() == "07") convertData = "07"; else if (data.ToUpper() == "08") convertData = "08"; else if (data.ToUpper() == "09") convertData = "09"; else if (data.ToUpper() == "10") convertData = "0A"; else if (data.ToUpper() == "11") convertData = "0B"; else if (data.ToUpper() == "12") convertData = "0C"; else if (data.ToUpper() == "13") convertData = "0D"; else if (data.ToUpper() == "14") convertData = "0E"; else if (data.ToUpper() == "15") convertData = "0F"; else if (data.ToUpper() == "16") convertData = "10"; else if (data.ToUpper() == "17") convertData = "11"; else if (data.ToUpper() == "18") convertData = "12"; else if (data.ToUpper() == "19") convertData = "13"; else if (data.ToUpper() == "20") convertData = "14"; else if (data.ToUpper() == "21") convertData = "15"; else if (data.ToUpper() == "22") convertData = "16"; else if (data.ToUpper() == "23") convertData = "17";

            return convertData;
        }

        /// <summary>
        /// Returns one inner list of mode codes wrapped in an outer list. A non-NA "sd:" entry in
        /// the model's .cmd file adds "01" and then "00", the codes for START and OFF. An NA entry
        /// makes the inner list null, and that null is returned inside the outer list, with no
        /// fallback as in the contrast feature. With no matching line, or a file that cannot be
        /// read, the inner list stays empty.
        /// </summary>
        public static Object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> parameters = new List<IList<string>>();
            IList<string> values = new List<string>();

            try
            {
                // Same path rule as the contrast feature: an empty CmdPath means a "cmd" folder
                // under the working directory.
                string path = (req.CmdPath == "") ? Directory.GetCurrentDirectory() + "\\" + "cmd" : req.CmdPath;

                StreamReader sr = new StreamReader(path + "\\" + req.ModelName + ".cmd");

                string line;

                using (sr)
                while ((line = sr.ReadLine()) != null)
                {

                    // Matches "sd:" anywhere in a line; the value is the last odd-indexed
                    // colon-separated piece.
                    if (line.Contains("sd:"))
                    {

                        string hexValue = ""; 
                        char[] delimiterChars = { ':' };
                        string[] words = line.Split(delimiterChars);

                        for (int i = 0; i < words.Length; i++)
                        {
                            if (i % 2 != 0)hexValue = words[i];
                        }

                        // Any "NA" in the value sets the whole list to null.
                        if (hexValue.Contains("NA"))
                        {
                            values = null;
                        }
                        else
                        {
                            // Codes, not words, are offered: "01" first, then "00"; END is never
                            // offered here.
                            values.Add(ConvertDayLightSavingOffStartEndMDMToCLI("START"));
                            values.Add(ConvertDayLightSavingOffStartEndMDMToCLI("OFF"));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
            // Always added, so the outer list holds exactly one entry, which may be empty or null.
            parameters.Add(values);

            return parameters;
        }
    }
}
