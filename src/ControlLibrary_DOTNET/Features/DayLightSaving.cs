/*
 * Builds the hex string for a daylight-saving mode request, passes it with command code sd to
 * Helper.HandleRequest, and reports which modes a device model offers. HandleRequest takes only
 * the mode from request.Settings and fills the other four fields with ff. For SetValue it maps
 * them through ConvertDayLightSavingMDMToCLI, which joins the results of the per-field converters,
 * and any other command sends a fixed string. The CLI-to-MDM converters map the other way, from a
 * ten-character string cut into two-character fields. GetParameters reads the model's .cmd file
 * from a cmd folder under the working directory to decide whether the start and off modes are
 * offered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ControlLibrary_DOTNET.Common;
using ControlLibrary_DOTNET.DriverHelper;
using System.IO;


namespace ControlLibrary_DOTNET.Features
{
    /// <summary>
    /// Holds no instance state: every member is static, and the only field is the command code.
    /// </summary>
    public class DayLightSaving
    {
        /// <summary>
        /// Command code given to Helper.HandleRequest on each request; DayLightSavingStartTime and
        /// DayLightSavingEndTime use the same sd value.
        /// </summary>
        private static string _commandCode = "sd";

        /// <summary>
        /// Handles the DayLightSaving control request.
        /// </summary>
        public static string HandleRequest(MDMControlRequest request)
        {
            // Only the mode comes from Settings, and the month, week, weekday and hour slots are
            // filled with ff so that their converters yield nothing. With null Settings all five
            // slots are null.
            string[] parms = request.Settings != null ? new string[5] { request.Settings.ToString(), "ff", "ff", "ff", "ff" } : new string[5];

            // Example for SetValue with Settings TXT_START: the mode gives 01, the four ff fields
            // give nothing, the builder holds 01,,,, and stripping the commas leaves 01. Any other
            // command skips conversion and uses the fixed five-field ff string.
            string data = request.Command == MDMControlCommand.SetValue ?
                ConvertDayLightSavingMDMToCLI(parms[0], parms[1], parms[2], parms[3], parms[4]) :
                "ff ff ff ff ff";
            // The command code and the converted string go to Helper.HandleRequest, and its result
            // is returned unchanged.
            return Helper.HandleRequest(request, _commandCode, data);
        }

        /// <summary>
        /// Convert DayLightSaving CLI value to MDM value
        /// </summary>
        private static string ConvertDayLightSavingCLIToMDM(string data)
        {
            // Expects at least ten characters laid out as five back-to-back two-character hex
            // fields: mode, month, week, weekday, hour. A shorter string makes Substring throw
            // ArgumentOutOfRangeException.
            StringBuilder builder = new StringBuilder();

            // Example: 0103050002 gives TXT_START, Mar., Last, Sun. and 02, joined by commas as
            // TXT_START,Mar.,Last,Sun.,02.
            builder.Append(ConvertDayLightSavingOffStartEndCLIToMDM(data.Substring(0, 2)));
            builder.Append(",");
            builder.Append(ConvertDayLightSavingMonthCLIToMDM(data.Substring(2, 2)));
            builder.Append(",");
            builder.Append(ConvertDayLightSavingWeekCLIToMDM(data.Substring(4, 2)));
            builder.Append(",");
            builder.Append(ConvertDayLightSavingWeekDayCLIToMDM(data.Substring(6, 2)));
            builder.Append(",");
            builder.Append(ConvertDayLightSavingHourCLIToMDM(data.Substring(8, 2)));
            // An unmatched field converts to null and appends nothing. When month, week and
            // weekday all fail, their commas end up adjacent and are removed, so 01ffffffff reads
            // back as just TXT_START.
            builder.Replace(",,,,", "");

            return builder.ToString();
        }

        /// <summary>
        /// Convert DayLightSaving MDM value to CLI value
        /// </summary>
        private static string ConvertDayLightSavingMDMToCLI(string mode, string month, string week, string weekday, string hour)
        {
            // Joins the converted fields with commas in the order mode, month, week, weekday,
            // hour; a field that converts to null adds nothing, but its comma stays.
            StringBuilder builder = new StringBuilder();

            // For TXT_OFF the mode converter alone returns all five fields, 00 ff ff ff ff. With
            // the ff filler from HandleRequest the later converters contribute nothing, so the
            // result keeps that shape.
            builder.Append(ConvertDayLightSavingOffStartEndMDMToCLI(mode));
            builder.Append(",");
            builder.Append(ConvertDayLightSavingMonthMDMToCLI(month));
            builder.Append(",");
            builder.Append(ConvertDayLightSavingWeekMDMToCLI(week));
            builder.Append(",");
            builder.Append(ConvertDayLightSavingWeekDayMDMToCLI(weekday));
            builder.Append(",");
            builder.Append(ConvertDayLightSavingHourMDMToCLI(hour));
            // The four commas are removed only when adjacent, which needs month, week and weekday
            // all empty. Example: TXT_OFF with ff filler builds 00 ff ff ff ff,,,, and becomes 00
            // ff ff ff ff.
            builder.Replace(",,,,", "");

            return builder.ToString();
        }

        /// <summary>
        /// Convert DayLightSaving mode from MDM value to CLI value
        /// </summary>
        private static string ConvertDayLightSavingOffStartEndMDMToCLI(string data)
        {
            string CLIresult = null;
            // Matching is case-insensitive through ToUpper, so txt_start also gives 01. An unknown
            // mode returns null, which the builder treats as nothing.
            if (data.ToUpper() == "TXT_OFF")
                CLIresult = "00 ff ff ff ff";
            else if (data.ToUpper() == "TXT_START")
                CLIresult = "01";
            else if (data.ToUpper() == "TXT_END")
                CLIresult = "02";
            return CLIresult;
        }

        /// <summary>
        /// Convert DayLightSaving mode from CLI value to MDM value
        /// </summary>
        private static string ConvertDayLightSavingOffStartEndCLIToMDM(string data)
        {
            string MDMresult = null;
            // Maps the two-digit mode codes 00, 01 and 02 to TXT_OFF, TXT_START and TXT_END; any
            // other code leaves the result null.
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
        /// Reads the month as a two-digit hex code, so October to December arrive as 0A to 0C.
        /// ToUpper lets 0a match as well, and anything outside 01 to 0C returns null.
        /// </summary>
        private static string ConvertDayLightSavingMonthCLIToMDM(string data)
        {
            string result = null;
            switch (data.ToUpper())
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
        /// Week-of-month codes 01 to 04 map to 1 to 4, and 05 maps to Last; other codes return
        /// null.
        /// </summary>
        private static string ConvertDayLightSavingWeekCLIToMDM(string data)
        {
            string result = null;
            switch (data.ToUpper())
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
        /// Weekday codes run from 00 for Sun. to 06 for Sat.; other codes return null.
        /// </summary>
        private static string ConvertDayLightSavingWeekDayCLIToMDM(string data)
        {
            string result = null;
            switch (data.ToUpper())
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
        /// Converts a two-digit hex hour into a two-digit decimal string from 00 to 23. Example: 0F
        /// gives 15, 10 gives 16 and 17 gives 23. Any code outside 00 to 17 returns null.
        /// </summary>
        private static string ConvertDayLightSavingHourCLIToMDM(string data)
        {
            string result = null;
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
        /// Convert DayLightSaving Month from MDM value to CLI value
        /// </summary>
        private static string ConvertDayLightSavingMonthMDMToCLI(string data)
        {
            string CLIresult = null;

            // Month names end in a period and are compared after ToUpper, so Oct. and OCT. both
            // give 0A. The ff filler from HandleRequest gives an empty string and any other
            // unknown value gives null; in ConvertDayLightSavingMDMToCLI both append nothing.
            if (data.ToUpper() == "JAN.")
                CLIresult = "01";
            else if (data.ToUpper() == "FEB.")
                CLIresult = "02";
            else if (data.ToUpper() == "MAR.")
                CLIresult = "03";
            else if (data.ToUpper() == "APL.")
                CLIresult = "04";
            else if (data.ToUpper() == "MAY.")
                CLIresult = "05";
            else if (data.ToUpper() == "JUN.")
                CLIresult = "06";
            else if (data.ToUpper() == "JUL.")
                CLIresult = "07";
            else if (data.ToUpper() == "AUG.")
                CLIresult = "08";
            else if (data.ToUpper() == "SEP.")
                CLIresult = "09";
            else if (data.ToUpper() == "OCT.")
                CLIresult = "0A";
            else if (data.ToUpper() == "NOV.")
                CLIresult = "0B";
            else if (data.ToUpper() == "DEC.")
                CLIresult = "0C";
            else if (data.ToUpper() == "FF")
                CLIresult = "";

            return CLIresult;
        }

        /// <summary>
        /// Convert DayLightSaving Week from MDM value to CLI value
        /// </summary>
        private static string ConvertDayLightSavingWeekMDMToCLI(string data)
        {
            string CLIresult = null;

            // Accepts 1 to 4 or Last in any case and returns 01 to 05; ff and any other text
            // return null.
            if (data.ToUpper() == "1")
                CLIresult = "01";
            else if (data.ToUpper() == "2")
                CLIresult = "02";
            else if (data.ToUpper() == "3")
                CLIresult = "03";
            else if (data.ToUpper() == "4")
                CLIresult = "04";
            else if (data.ToUpper() == "LAST")
                CLIresult = "05";
            return CLIresult;
        }

        /// <summary>
        /// Convert DayLightSaving Weekday from MDM value to CLI value
        /// </summary>
        private static string ConvertDayLightSavingWeekDayMDMToCLI(string data)
        {
            string CLIresult = null;

            // Weekday names end in a period; Sun. to Sat. become 00 to 06, compared without regard
            // to case.
            if (data.ToUpper() == "SUN.")
                CLIresult = "00";
            else if (data.ToUpper() == "MON.")
                CLIresult = "01";
            else if (data.ToUpper() == "TUE.")
                CLIresult = "02";
            else if (data.ToUpper() == "WED.")
                CLIresult = "03";
            else if (data.ToUpper() == "THU.")
                CLIresult = "04";
            else if (data.ToUpper() == "FRI.")
                CLIresult = "05";
            else if (data.ToUpper() == "SAT.")
                CLIresult = "06";
            return CLIresult;
        }

        /// <summary>
        /// Convert DayLightSaving Hour from MDM value to CLI value
        /// </summary>
        private static string ConvertDayLightSavingHourMDMToCLI(string data)
        {
            string CLIresult = null;

            // Takes a two-digit decimal hour and returns its two-digit uppercase hex form.
            // Example: 10 gives 0A and 23 gives 17. A single digit such as 7 matches nothing and
            // returns null.
            if (data.ToUpper() == "00")
                CLIresult = "00";
            else if (data.ToUpper() == "01")
                CLIresult = "01";
            else if (data.ToUpper() == "02")
                CLIresult = "02";
            else if (data.ToUpper() == "03")
                CLIresult = "03";
            else if (data.ToUpper() == "04")
                CLIresult = "04";
            else if (data.ToUpper() == "05")
                CLIresult = "05";
            else if (data.ToUpper() == "06")
                CLIresult = "06";
            else if (data.ToUpper() == "07")
                CLIresult = "07";
            else if (data.ToUpper() == "08")
                CLIresult = "08";
            else if (data.ToUpper() == "09")
                CLIresult = "09";
            else if (data.ToUpper() == "10")
                CLIresult = "0A";
            else if (data.ToUpper() == "11")
                CLIresult = "0B";
            else if (data.ToUpper() == "12")
                CLIresult = "0C";
            else if (data.ToUpper() == "13")
                CLIresult = "0D";
            else if (data.ToUpper() == "14")
                CLIresult = "0E";
            else if (data.ToUpper() == "15")
                CLIresult = "0F";
            else if (data.ToUpper() == "16")
                CLIresult = "10";
            else if (data.ToUpper() == "17")
                CLIresult = "11";
            else if (data.ToUpper() == "18")
                CLIresult = "12";
            else if (data.ToUpper() == "19")
                CLIresult = "13";
            else if (data.ToUpper() == "20")
                CLIresult = "14";
            else if (data.ToUpper() == "21")
                CLIresult = "15";
            else if (data.ToUpper() == "22")
                CLIresult = "16";
            else if (data.ToUpper() == "23")
                CLIresult = "17";
            return CLIresult;
        }

        /// <summary>
        /// Returns an outer list holding exactly one element: null, an empty list, or the mode
        /// names collected from the model's command file.
        /// </summary>
        public static object GetParameters(MDMControlRequest req)
        {

            IList<IList<string>> retVal = new List<IList<string>>();
            IList<string> tempResult = new List<string>();
            try
            {
                // The file is looked up as cmd\ModelName.cmd under the process's current
                // directory, so the result depends on the working directory at call time.
                string path = Directory.GetCurrentDirectory() + @"\cmd";

                // A missing folder or file throws inside the try block. The empty catch swallows
                // it, and the method then returns one empty inner list.
                StreamReader sr = new StreamReader(path + "\\" + req.ModelName + ".cmd");
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    // Only lines containing sd: are examined, which matches the command code used
                    // by HandleRequest.
                    if (line.Contains("sd:"))
                    {
                        StringBuilder result = new StringBuilder();
                        string returnString = "";
                        char[] spearator = { ':' };
                        // The line is split on colons, and returnString keeps the last segment at
                        // an odd index. Example: sd:NA splits into sd and NA, so returnString is
                        // NA.
                        string[] strlist = line.Split(spearator);
                        for (int i = 0; i < strlist.Length; i++)
                        {
                            if (i % 2 != 0)
                                returnString = strlist[i];
                        }
                        // A value containing NA sets the inner list to null. Otherwise TXT_START
                        // and TXT_OFF are appended, once for each such line.
                        if (returnString.Contains("NA"))
                        {
                            tempResult = null;
                        }
                        else
                        {
                            tempResult.Add("TXT_START");
                            tempResult.Add("TXT_OFF");
                        }
                    }
                }
            }
            catch { }
            retVal.Add(tempResult);
            return retVal;
        }
    }
}
