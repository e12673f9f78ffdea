/*
 * Turns a daylight-saving mode request into a space-separated hex payload and passes it, with the
 * command code "sd", to Helper.HandleRequest. HandleRequest takes only the mode label from
 * Settings and fills the other four slots with "ff". For SetValue, ConvertDayLightSavingMDMToCLI
 * runs each slot through its own converter, joins the results with commas and strips the ",,,,"
 * left when the later slots yield nothing. Any other command sends five "ff" fields.
 * ConvertDayLightSavingCLIToMDM and its converters map the other way, from five packed two-digit
 * hex fields to comma-joined labels. GetParameters reads the model's .cmd file to decide whether
 * to offer TXT_START and TXT_OFF.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    /// <summary>
    /// All members are static, and the only stored value is the fixed command code, so calls share
    /// no changing state.
    /// </summary>
    public class DayLightSaving
    {
        /// <summary>
        /// Passed to Helper.HandleRequest by HandleRequest. It is the same text GetParameters looks
        /// for as "sd:" in the .cmd file, and the end-time and start-time classes use the same
        /// code.
        /// </summary>
        private static string _commandCode = "sd";
        /// <summary>
        /// Returns whatever Helper.HandleRequest returns for the built payload. For SetValue,
        /// Settings must not be null: otherwise all five slots stay null and the mode converter
        /// calls ToUpper on null, which throws NullReferenceException.
        /// </summary>
        public static string HandleRequest(MDMControlRequest request)
        {
            // Five null slots. They survive only when Settings is null.
            var daylight = new string[5];
            if (request.Settings != null)
            {
                // Only the mode travels in Settings here, and the other four slots get "ff"
                // placeholders. Traced through the converters, the month, week, weekday and hour
                // converters each return null for "ff", so those slots add nothing but their
                // separating commas.
                daylight = new string[] { request.Settings.ToString(), "ff", "ff", "ff", "ff" };
            }

            // Example: Settings "TXT_OFF" with SetValue builds "00 ff ff ff ff,,,," and, after the
            // replace, "00 ff ff ff ff". "TXT_START" gives "01" and "TXT_END" gives "02". An
            // unknown mode leaves only ",,,," and becomes an empty string. Any other command sends
            // "ff ff ff ff ff" whatever Settings holds.
            string matrix = request.Command == MDMControlCommand.SetValue ? ConvertDayLightSavingMDMToCLI(daylight[0], daylight[1], daylight[2], daylight[3], daylight[4]) : "ff ff ff ff ff";

            // The request, the fixed code and the built string go to the shared helper, and its
            // result is returned unchanged.
            return Helper.HandleRequest(request, _commandCode, matrix);
        }

        #region Converter

        /// <summary>
        /// Reads five two-character fields at offsets 0, 2, 4, 6 and 8: mode, month, week, weekday
        /// and hour. The data must hold at least ten characters, or Substring throws
        /// ArgumentOutOfRangeException. Example: "010A050002" becomes
        /// "TXT_START,Oct.,Last,Sun.,02".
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
            // An unmatched field appends nothing, because its converter returns null. So when
            // month, week, weekday and hour all fail, the trailing ",,,," is removed: "00FFFFFFFF"
            // gives "TXT_OFF". Gaps elsewhere keep their commas; for example, an unknown mode with
            // valid later fields leaves a leading comma.
            result.Replace(",,,,", "");
            return result.ToString();
        }

        /// <summary>
        /// Builds the payload from the five slots in a fixed order: mode, month, week, weekday,
        /// hour. Each converter returns a fragment or null, and StringBuilder.Append adds nothing
        /// for null, so an unmatched slot leaves only its separator.
        /// </summary>
        private static string ConvertDayLightSavingMDMToCLI(string mode, string month, string week, string weekday, string hour)
        {
            StringBuilder result = new StringBuilder();
            result.Append(ConvertDayLightSavingOffStartEndMDMToCLI(mode));
            result.Append(",");
            result.Append(ConvertDayLightSavingMonthMDMToCLI(month));
            result.Append(",");
            result.Append(ConvertDayLightSavingWeekMDMToCLI(week));
            result.Append(",");
            result.Append(ConvertDayLightSavingWeekDayMDMToCLI(weekday));
            result.Append(",");
            result.Append(ConvertDayLightSavingHourMDMToCLI(hour));
            // Removes every run of four consecutive commas, which appears when every slot after
            // the mode is empty. With TXT_OFF the mode fragment already holds the full five-field
            // "00 ff ff ff ff", so that string is the whole result.
            result.Replace(",,,,", "");
            return result.ToString();
        }

        /// <summary>
        /// Compares the mode label after ToUpper, so "txt_off" matches as well. TXT_OFF returns a
        /// complete five-field payload, while TXT_START and TXT_END return only their two-digit
        /// code. Any other label returns null.
        /// </summary>
        private static string ConvertDayLightSavingOffStartEndMDMToCLI(string data)
        {
            string result = null;
            if (data.ToUpper().ToString() == "TXT_OFF")
            {
                result = "00 ff ff ff ff";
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
        /// Maps one two-character mode field back to a label: "00", "01" and "02" give TXT_OFF,
        /// TXT_START and TXT_END. Anything else gives null.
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
        /// Maps a hex month from "01" to "0C" to a short label. ToUpper lets lowercase hex such as
        /// "0a" match "0A". Example: "0B" gives "Nov.", while "0D" or "00" gives null.
        /// </summary>
        private static string ConvertDayLightSavingMonthCLIToMDM(string data)
        {
            string result = null;
            switch (data.ToUpper().ToString())
            {
                case "01":
                    result = "Jan.";
                    break;
                case "02":
                    result = "Feb.";
                    break;
                case "03":
                    result = "Mar.";
                    break;
                case "04":
                    result = "Apl.";
                    break;
                case "05":
                    result = "May.";
                    break;
                case "06":
                    result = "Jun.";
                    break;
                case "07":
                    result = "Jul.";
                    break;
                case "08":
                    result = "Aug.";
                    break;
                case "09":
                    result = "Sep.";
                    break;
                case "0A":
                    result = "Oct.";
                    break;
                case "0B":
                    result = "Nov.";
                    break;
                case "0C":
                    result = "Dec.";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Week-of-month field: "01" to "04" give "1" to "4", "05" gives "Last", and anything else
        /// gives null.
        /// </summary>
        private static string ConvertDayLightSavingWeekCLIToMDM(string data)
        {
            string result = null;
            switch (data.ToUpper().ToString())
            {
                case "01":
                    result = "1";
                    break;
                case "02":
                    result = "2";
                    break;
                case "03":
                    result = "3";
                    break;
                case "04":
                    result = "4";
                    break;
                case "05":
                    result = "Last";
                    break;
            }
            return result;
        }
        /// <summary>
        /// Weekday field counted from Sunday: "00" gives "Sun." and so on through "06" for "Sat.".
        /// Other values give null.
        /// </summary>
        private static string ConvertDayLightSavingWeekDayCLIToMDM(string data)
        {
            string result = null;
            switch (data.ToUpper().ToString())
            {
                case "00":
                    result = "Sun.";
                    break;
                case "01":
                    result = "Mon.";
                    break;
                case "02":
                    result = "Tue.";
                    break;
                case "03":
                    result = "Wed.";
                    break;
                case "04":
                    result = "Thu.";
                    break;
                case "05":
                    result = "Fri.";
                    break;
                case "06":
                    result = "Sat.";
                    break;
            }
            return result;
        }


        /// <summary>
        /// Converts the hour from two-digit hex to two-digit decimal over the range "00" to "17"
        /// hex, that is 0 to 23. Example: "0F" gives "15" and "17" gives "23", while "18" and above
        /// give null. ToUpper makes "0f" match as well.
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
        /// Upper-cases the label and compares it with each literal in turn, returning that branch's
        /// hex code on the first equality and null otherwise. For the "ff" placeholder that
        /// HandleRequest supplies, the upper-cased text is "FF", which equals none of the literals.
        /// So null comes back and the month slot adds nothing.
        /// </summary>
        private static string ConvertDayLightSavingMonthMDMToCLI(string data)
        {
            string result = null;
            if (data.ToUpper().ToString() == "Jan.")
            {
                result = "01";
            }
            else if (data.ToUpper().ToString() == "Feb.")
            {
                result = "02";
            }
            else if (data.ToUpper().ToString() == "Mar.")
            {
                result = "03";
            }
            else if (data.ToUpper().ToString() == "Apl.")
            {
                result = "04";
            }
            else if (data.ToUpper().ToString() == "May.")
            {
                result = "05";
            }
            else if (data.ToUpper().ToString() == "Jun.")
            {
                result = "06";
            }
            else if (data.ToUpper().ToString() == "Jul.")
            {
                result = "07";
            }
            else if (data.ToUpper().ToString() == "Aug.")
            {
                result = "08";
            }
            else if (data.ToUpper().ToString() == "Sep.")
            {
                result = "09";
            }
            else if (data.ToUpper().ToString() == "Oct.")
            {
                result = "0A";
            }
            else if (data.ToUpper().ToString() == "Nov.")
            {
                result = "0B";
            }
            else if (data.ToUpper().ToString() == "Dec.")
            {
                result = "0C";
            }
            else if (data.ToUpper().ToString() == "ff")
            {
                result = "";
            }
            return result;
        }
        /// <summary>
        /// Week slot: "1" to "4" give "01" to "04". ToUpper leaves digits unchanged, so these
        /// compare directly. Other input, including the "ff" placeholder, gives null.
        /// </summary>
        private static string ConvertDayLightSavingWeekMDMToCLI(string data)
        {
            string result = null;
            if (data.ToUpper().ToString() == "1")
            {
                result = "01";
            }
            else if (data.ToUpper().ToString() == "2")
            {
                result = "02";
            }
            else if (data.ToUpper().ToString() == "3")
            {
                result = "03";
            }
            else if (data.ToUpper().ToString() == "4")
            {
                result = "04";
            }
            else if (data.ToUpper().ToString() == "Last")
            {
                result = "05";
            }
            return result;
        }
        /// <summary>
        /// Weekday slot: returns a code from "00" to "06" when the upper-cased text equals one of
        /// the literals, and null otherwise. The "ff" placeholder yields null.
        /// </summary>
        private static string ConvertDayLightSavingWeekDayMDMToCLI(string data)
        {
            string result = null;
            if (data.ToUpper().ToString() == "Sun.")
            {
                result = "00";
            }
            else if (data.ToUpper().ToString() == "Mon.")
            {
                result = "01";
            }
            else if (data.ToUpper().ToString() == "Tue.")
            {
                result = "02";
            }
            else if (data.ToUpper().ToString() == "Wed.")
            {
                result = "03";
            }
            else if (data.ToUpper().ToString() == "Thu.")
            {
                result = "04";
            }
            else if (data.ToUpper().ToString() == "Fri.")
            {
                result = "05";
            }
            else if (data.ToUpper().ToString() == "Sat.")
            {
                result = "06";
            }
            return result;
        }

        /// <summary>
        /// Hour slot, decimal to hex: "00" to "23" give "00" to "17". Example: "10" gives "0A" and
        /// "23" gives "17". Input needs two digits with a leading zero, so "9" gives null.
        /// </summary>
        private static string ConvertDayLightSavingHourMDMToCLI(string data)
        {
            string result = null;
            if (data.ToUpper().ToString() == "00")
            {
                result = "00";
            }
            else if (data.ToUpper().ToString() == "01")
            {
                result = "01";
            }
            else if (data.ToUpper().ToString() == "02")
            {
                result = "02";
            }
            else if (data.ToUpper().ToString() == "03")
            {
                result = "03";
            }
            else if (data.ToUpper().ToString() == "04")
            {
                result = "04";
            }
            else if (data.ToUpper().ToString() == "05")
            {
                result = "05";
            }
            else if (data.ToUpper().ToString() == "06")
            {
                result = "06";
            }
            else if (data.ToUpper().ToString() == "07")
            {
                result = "07";
            }
            else if (data.ToUpper().ToString() == "08")
            {
                result = "08";
            }
            else if (data.ToUpper().ToString() == "09")
            {
                result = "09";
            }
            else if (data.ToUpper().ToString() == "10")
            {
                result = "0A";
            }
            else if (data.ToUpper().ToString() == "11")
            {
                result = "0B";
            }
            else if (data.ToUpper().ToString() == "12")
            {
                result = "0C";
            }
            else if (data.ToUpper().ToString() == "13")
            {
                result = "0D";
            }
            else if (data.ToUpper().ToString() == "14")
            {
                result = "0E";
            }
            else if (data.ToUpper().ToString() == "15")
            {
                result = "0F";
            }
            else if (data.ToUpper().ToString() == "16")
            {
                result = "10";
            }
            else if (data.ToUpper().ToString() == "17")
            {
                result = "11";
            }
            else if (data.ToUpper().ToString() == "18")
            {
                result = "12";
            }
            else if (data.ToUpper().ToString() == "19")
            {
                result = "13";
            }
            else if (data.ToUpper().ToString() == "20")
            {
                result = "14";
            }
            else if (data.ToUpper().ToString() == "21")
            {
                result = "15";
            }
            else if (data.ToUpper().ToString() == "22")
            {
                result = "16";
            }
            else if (data.ToUpper().ToString() == "23")
            {
                result = "17";
            }
            return result;
        }
        #endregion

        //SETTINGS
        public static object GetParameters(MDMControlRequest req)
        {
            //SET DEFAULT VALUE TO LIST
            IList<IList<string>> listsList = new List<IList<string>>();
            // The list stays empty if the file cannot be read. It becomes null when the model
            // marks "sd" as NA, and otherwise collects TXT_START and TXT_OFF once per matching
            // line.
            IList<string> list = new List<string>();
            try
            {
                //GET CMD VALUE
                string dir = Directory.GetCurrentDirectory() + @"\cmd";
                // Opens cmd\ModelName.cmd under the current working directory, using backslash
                // separators. A missing file or folder throws here, and the empty catch leaves the
                // list empty.
                StreamReader sr = new StreamReader(dir + @"\" + req.ModelName + ".cmd");
                string line;
                // Reads line by line until ReadLine returns null at the end of the file.
                while ((line = sr.ReadLine()) != null)
                {
                    // Contains matches "sd:" anywhere in the line, not only at its start.
                    if (line.Contains("sd:"))
                    {
                        string s = "";
                        char[] delimiter = { ':' };
                        string[] strArr = line.Split(delimiter);
                        // Keeps the last odd-index piece after splitting on ':'. Example: "sd:NA"
                        // splits to ["sd", "NA"], so s is "NA", while "sd:1:x:2" gives s = "2".
                        // Because the line contains "sd:", index 1 always exists, and "sd:" alone
                        // leaves s as "".
                        for (int i = 0; i < strArr.Length; i++)
                        {
                            if (i % 2 != 0)
                            {
                                s = strArr[i];
                            }
                        }
                        // Any piece containing "NA" counts, so "sd:NAME" also sets the list to
                        // null. After that, a later non-NA "sd:" line throws on list.Add. The
                        // empty catch absorbs the exception and ends the read, with the list still
                        // null.
                        if (s.Contains("NA"))
                        {
                            list = null;
                        }
                        else
                        {
                            // A repeated non-NA "sd:" line adds the same pair again.
                            list.Add("TXT_START");
                            list.Add("TXT_OFF");
                        }
                    }
                }
            }
            catch
            { }
            // The outer list always holds exactly one entry, which may be empty, null or filled.
            listsList.Add(list);
            return listsList;
        }
    }
}
