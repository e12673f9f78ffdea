/*
 * Converts a year, month and day setting between comma-separated decimal text and space-separated
 * two-digit hex codes, and builds lists of allowed values. HandleRequest splits the request's
 * settings, runs year, month and day through the decimal-to-hex lookup tables, and passes the
 * result with the command code to Helper.HandleRequest. GetParameters reads the model's .cmd file
 * for the allowed year range under the same command code, then returns year, month and day choices
 * as hex strings. Years are coded as their offset from 2010; months and days are coded as their
 * own number, each in two uppercase hex digits.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using SuperSignControl.DotnetLib.DriverHelper;
using SuperSignControl.DotnetLib.Common;

namespace SuperSignControl.DotnetLib.Features
{
    /// <summary>
    /// Stateless: every member is static, and the only shared value is the command code.
    /// </summary>
    public class TimeYearMonthDay
    {
        /// <summary>
        /// Used twice: as the command code handed to Helper.HandleRequest and as the "fa:" key
        /// searched for in the model's .cmd file. Changing it affects both.
        /// </summary>
        private static string _commandCode = "fa";

        /// <summary>
        /// Helper.HandleRequest receives the request, the command code and the converted value, or
        /// "ff" for any command other than SetValue.
        /// </summary>
        public static string HandleRequest(MDMControlRequest request)
        {
            // For SetValue, Settings must hold at least three comma-separated parts in the order
            // year, month, day, and any extra parts are ignored. When Settings is null, the array
            // holds four null entries instead.
            var settings = request.Settings != null ? request.Settings.Split(',') : new string[4];

            // Worked example: "2024,5,9" becomes "0E 05 09", since 2024 is offset 14 from 2010.
            var ret = request.Command == MDMControlCommand.SetValue ? ConvertTimeYMDMDMToCLI(settings[0], settings[1], settings[2]) : "ff";

            return Helper.HandleRequest(
                request,
                _commandCode,
                ret
            );
        }

        /// <summary>
        /// Joins the three codes with single spaces. A part with no table entry converts to null,
        /// which Append adds as nothing. So year "2009" with "5" and "9" yields " 05 09".
        /// </summary>
        private static string ConvertTimeYMDMDMToCLI(string year, string month, string day)
        {
            var time = new StringBuilder();

            time.Append(ConvertYearMDMToCLI(year));
            time.Append(" ");
            time.Append(ConvertMonthMDMToCLI(month));
            time.Append(" ");
            time.Append(ConvertDayMDMToCLI(day));

            return time.ToString();
        }

        /// <summary>
        /// Reverses the conversion for a packed six-character code with no separators: characters
        /// 0-1 are the year, 2-3 the month and 4-5 the day. For example, "0E0509" gives "2024,5,9".
        /// Input shorter than six characters makes Substring throw, and unknown codes leave their
        /// field empty.
        /// </summary>
        private static string ConvertTimeYMDCLIToMDM(string data)
        {
            var time = new StringBuilder();

            time.Append(ConvertYearCLIToMDM(data.Substring(0, 2)) + ",");
            time.Append(ConvertMonthCLIToMDM(data.Substring(2, 2)) + ",");
            time.Append(ConvertDayCLIToMDM(data.Substring(4, 2)));

            return time.ToString();
        }

        /// <summary>
        /// Maps each DayOfWeek to its uppercase English name. Any value outside the seven defined
        /// members falls back to "SUNDAY".
        /// </summary>
        private static string ConvertDayOfWeek(DayOfWeek dow)
        {
            switch (dow)
            {
                case DayOfWeek.Monday:
                    return "MONDAY";
                case DayOfWeek.Tuesday:
                    return "TUESDAY";
                case DayOfWeek.Wednesday:
                    return "WEDNESDAY";
                case DayOfWeek.Thursday:
                    return "THURSDAY";
                case DayOfWeek.Friday:
                    return "FRIDAY";
                case DayOfWeek.Saturday:
                    return "SATURDAY";
                case DayOfWeek.Sunday:
                    return "SUNDAY";
                default:
                    return "SUNDAY";
            }
        }

 
        /// <summary>
        /// Decodes a two-digit hex year code as an offset from 2010. It covers 00 to 28 (0 to 40),
        /// that is 2010 to 2050; for example "1A" is 26, giving "2036". ToUpper lets lowercase
        /// digits such as "1a" match, and any other code returns null.
        /// </summary>
        private static string ConvertYearCLIToMDM(string data)
        {
            string retVal = null;

            switch (data.ToUpper())
            {
                case "00":
                    retVal = "2010";
                    break;
                case "01":
                    retVal = "2011";
                    break;
                case "02":
                    retVal = "2012";
                    break;
                case "03":
                    retVal = "2013";
                    break;
                case "04":
                    retVal = "2014";
                    break;
                case "05":
                    retVal = "2015";
                    break;
                case "06":
                    retVal = "2016";
                    break;
                case "07":
                    retVal = "2017";
                    break;
                case "08":
                    retVal = "2018";
                    break;
                case "09":
                    retVal = "2019";
                    break;
                case "0A":
                    retVal = "2020";
                    break;
                case "0B":
                    retVal = "2021";
                    break;
                case "0C":
                    retVal = "2022";
                    break;
                case "0D":
                    retVal = "2023";
                    break;
                case "0E":
                    retVal = "2024";
                    break;
                case "0F":
                    retVal = "2025";
                    break;
                case "10":
                    retVal = "2026";
                    break;
                case "11":
                    retVal = "2027";
                    break;
                case "12":
                    retVal = "2028";
                    break;
                case "13":
                    retVal = "2029";
                    break;
                case "14":
                    retVal = "2030";
                    break;
                case "15":
                    retVal = "2031";
                    break;
                case "16":
                    retVal = "2032";
                    break;
                case "17":
                    retVal = "2033";
                    break;
                case "18":
                    retVal = "2034";
                    break;
                case "19":
                    retVal = "2035";
                    break;
                case "1A":
                    retVal = "2036";
                    break;
                case "1B":
                    retVal = "2037";
                    break;
                case "1C":
                    retVal = "2038";
                    break;
                case "1D":
                    retVal = "2039";
                    break;
                case "1E":
                    retVal = "2040";
                    break;
                case "1F":
                    retVal = "2041";
                    break;
                case "20":
                    retVal = "2042";
                    break;
                case "21":
                    retVal = "2043";
                    break;
                case "22":
                    retVal = "2044";
                    break;
                case "23":
                    retVal = "2045";
                    break;
                case "24":
                    retVal = "2046";
                    break;
                case "25":
                    retVal = "2047";
                    break;
                case "26":
                    retVal = "2048";
                    break;
                case "27":
                    retVal = "2049";
                    break;
                case "28":
                    retVal = "2050";
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Encodes a four-digit year from 2010 to 2050 as its offset from 2010 in two uppercase hex
        /// digits; for example "2036" gives "1A". Years outside that range, or text with spaces or
        /// extra characters, return null.
        /// </summary>
        private static string ConvertYearMDMToCLI(string data)
        {
            string retVal = null;

            switch (data.ToUpper())
            {
                case "2010":
                    retVal = "00";
                    break;
                case "2011":
                    retVal = "01";
                    break;
                case "2012":
                    retVal = "02";
                    break;
                case "2013":
                    retVal = "03";
                    break;
                case "2014":
                    retVal = "04";
                    break;
                case "2015":
                    retVal = "05";
                    break;
                case "2016":
                    retVal = "06";
                    break;
                case "2017":
                    retVal = "07";
                    break;
                case "2018":
                    retVal = "08";
                    break;
                case "2019":
                    retVal = "09";
                    break;
                case "2020":
                    retVal = "0A";
                    break;
                case "2021":
                    retVal = "0B";
                    break;
                case "2022":
                    retVal = "0C";
                    break;
                case "2023":
                    retVal = "0D";
                    break;
                case "2024":
                    retVal = "0E";
                    break;
                case "2025":
                    retVal = "0F";
                    break;
                case "2026":
                    retVal = "10";
                    break;
                case "2027":
                    retVal = "11";
                    break;
                case "2028":
                    retVal = "12";
                    break;
                case "2029":
                    retVal = "13";
                    break;
                case "2030":
                    retVal = "14";
                    break;
                case "2031":
                    retVal = "15";
                    break;
                case "2032":
                    retVal = "16";
                    break;
                case "2033":
                    retVal = "17";
                    break;
                case "2034":
                    retVal = "18";
                    break;
                case "2035":
                    retVal = "19";
                    break;
                case "2036":
                    retVal = "1A";
                    break;
                case "2037":
                    retVal = "1B";
                    break;
                case "2038":
                    retVal = "1C";
                    break;
                case "2039":
                    retVal = "1D";
                    break;
                case "2040":
                    retVal = "1E";
                    break;
                case "2041":
                    retVal = "1F";
                    break;
                case "2042":
                    retVal = "20";
                    break;
                case "2043":
                    retVal = "21";
                    break;
                case "2044":
                    retVal = "22";
                    break;
                case "2045":
                    retVal = "23";
                    break;
                case "2046":
                    retVal = "24";
                    break;
                case "2047":
                    retVal = "25";
                    break;
                case "2048":
                    retVal = "26";
                    break;
                case "2049":
                    retVal = "27";
                    break;
                case "2050":
                    retVal = "28";
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Decodes month codes "01" to "0C" to "1" to "12" without leading zeros, accepting
        /// lowercase input through ToUpper. Anything else returns null.
        /// </summary>
        private static string ConvertMonthCLIToMDM(string data)
        {
            string retVal = null;

            switch (data.ToUpper())
            {
                case "01":
                    retVal = "1";
                    break;
                case "02":
                    retVal = "2";
                    break;
                case "03":
                    retVal = "3";
                    break;
                case "04":
                    retVal = "4";
                    break;
                case "05":
                    retVal = "5";
                    break;
                case "06":
                    retVal = "6";
                    break;
                case "07":
                    retVal = "7";
                    break;
                case "08":
                    retVal = "8";
                    break;
                case "09":
                    retVal = "9";
                    break;
                case "0A":
                    retVal = "10";
                    break;
                case "0B":
                    retVal = "11";
                    break;
                case "0C":
                    retVal = "12";
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Accepts months 1 to 9 with or without a leading zero and returns two uppercase hex
        /// digits. For example, "7" and "07" both give "07", and "11" gives "0B". Input already in
        /// hex, such as "0A", matches no case and returns null.
        /// </summary>
        private static string ConvertMonthMDMToCLI(string data)
        {
            string retVal = null;

            switch (data.ToUpper())
            {
                case "01":
                case "1":
                    retVal = "01";
                    break;
                case "02":
                case "2":
                    retVal = "02";
                    break;
                case "03":
                case "3":
                    retVal = "03";
                    break;
                case "04":
                case "4":
                    retVal = "04";
                    break;
                case "05":
                case "5":
                    retVal = "05";
                    break;
                case "06":
                case "6":
                    retVal = "06";
                    break;
                case "07":
                case "7":
                    retVal = "07";
                    break;
                case "08":
                case "8":
                    retVal = "08";
                    break;
                case "09":
                case "9":
                    retVal = "09";
                    break;
                case "10":
                    retVal = "0A";
                    break;
                case "11":
                    retVal = "0B";
                    break;
                case "12":
                    retVal = "0C";
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Decodes day codes "01" to "1F" to "1" to "31" without leading zeros; for example "1D" is
        /// 29. The day is not checked against the month, and any other code returns null.
        /// </summary>
        private static string ConvertDayCLIToMDM(string data)
        {
            string retVal = null;

            switch (data.ToUpper())
            {
                case "01":
                    retVal = "1";
                    break;
                case "02":
                    retVal = "2";
                    break;
                case "03":
                    retVal = "3";
                    break;
                case "04":
                    retVal = "4";
                    break;
                case "05":
                    retVal = "5";
                    break;
                case "06":
                    retVal = "6";
                    break;
                case "07":
                    retVal = "7";
                    break;
                case "08":
                    retVal = "8";
                    break;
                case "09":
                    retVal = "9";
                    break;
                case "0A":
                    retVal = "10";
                    break;
                case "0B":
                    retVal = "11";
                    break;
                case "0C":
                    retVal = "12";
                    break;
                case "0D":
                    retVal = "13";
                    break;
                case "0E":
                    retVal = "14";
                    break;
                case "0F":
                    retVal = "15";
                    break;
                case "10":
                    retVal = "16";
                    break;
                case "11":
                    retVal = "17";
                    break;
                case "12":
                    retVal = "18";
                    break;
                case "13":
                    retVal = "19";
                    break;
                case "14":
                    retVal = "20";
                    break;
                case "15":
                    retVal = "21";
                    break;
                case "16":
                    retVal = "22";
                    break;
                case "17":
                    retVal = "23";
                    break;
                case "18":
                    retVal = "24";
                    break;
                case "19":
                    retVal = "25";
                    break;
                case "1A":
                    retVal = "26";
                    break;
                case "1B":
                    retVal = "27";
                    break;
                case "1C":
                    retVal = "28";
                    break;
                case "1D":
                    retVal = "29";
                    break;
                case "1E":
                    retVal = "30";
                    break;
                case "1F":
                    retVal = "31";
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Accepts days 1 to 9 with or without a leading zero, plus 10 to 31, and returns two
        /// uppercase hex digits; for example "29" gives "1D". Anything else, including hex input
        /// such as "1F", returns null.
        /// </summary>
        private static string ConvertDayMDMToCLI(string data)
        {
            string retVal = null;

            switch (data.ToUpper())
            {
                case "01":
                case "1":
                    retVal = "01";
                    break;
                case "02":
                case "2":
                    retVal = "02";
                    break;
                case "03":
                case "3":
                    retVal = "03";
                    break;
                case "04":
                case "4":
                    retVal = "04";
                    break;
                case "05":
                case "5":
                    retVal = "05";
                    break;
                case "06":
                case "6":
                    retVal = "06";
                    break;
                case "07":
                case "7":
                    retVal = "07";
                    break;
                case "08":
                case "8":
                    retVal = "08";
                    break;
                case "09":
                case "9":
                    retVal = "09";
                    break;
                case "10":
                    retVal = "0A";
                    break;
                case "11":
                    retVal = "0B";
                    break;
                case "12":
                    retVal = "0C";
                    break;
                case "13":
                    retVal = "0D";
                    break;
                case "14":
                    retVal = "0E";
                    break;
                case "15":
                    retVal = "0F";
                    break;
                case "16":
                    retVal = "10";
                    break;
                case "17":
                    retVal = "11";
                    break;
                case "18":
                    retVal = "12";
                    break;
                case "19":
                    retVal = "13";
                    break;
                case "20":
                    retVal = "14";
                    break;
                case "21":
                    retVal = "15";
                    break;
                case "22":
                    retVal = "16";
                    break;
                case "23":
                    retVal = "17";
                    break;
                case "24":
                    retVal = "18";
                    break;
                case "25":
                    retVal = "19";
                    break;
                case "26":
                    retVal = "1A";
                    break;
                case "27":
                    retVal = "1B";
                    break;
                case "28":
                    retVal = "1C";
                    break;
                case "29":
                    retVal = "1D";
                    break;
                case "30":
                    retVal = "1E";
                    break;
                case "31":
                    retVal = "1F";
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Returns three lists in order: allowed years, months and days, each as unpadded uppercase
        /// hex of the decimal value. Year 2020 therefore appears as "7E4", not as the code "0A".
        /// Any exception, such as a missing .cmd file or an unparseable range, is swallowed, and
        /// the lists are returned as filled up to that point.
        /// </summary>
        public static object GetParameters(MDMControlRequest req)
        {
            var retVal = new List<IList<string>>();
            // Going by how they are filled, these three hold years, months and days respectively.
            IList<string> adjustStartDexList = new List<string>();
            IList<string> adjustEndDexList = new List<string>();
            IList<string> adjustValueList = new List<string>();

            try
            {
                // An empty CmdPath falls back to a "cmd" folder under the working directory. The
                // file read is "<path>\<ModelName>.cmd".
                string path = req.CmdPath == "" ? Directory.GetCurrentDirectory() + "\\cmd" : req.CmdPath;
                StreamReader sr = new StreamReader(path + "\\" + req.ModelName + ".cmd");

                // Both bounds stay -1 unless a matching line supplies a range.
                int startYearValue = -1, endYearValue = -1;
                string s;
                // The reader is disposed when the loop ends, so the file is closed before the
                // lists are built.
                using (sr)
                while ((s = sr.ReadLine()) != null)
                {
                    // This is a substring match, so any line containing "fa:" anywhere counts.
                    // With several matches the last one's values win, except that a single NA line
                    // sticks (see below).
                    if(s.Contains(_commandCode + ":"))
                    {
                        string sValue = "";
                        string[] parts = s.Split(':');
                        for (int p = 0; p < parts.Length; p++)
                        {
                            // Keeps the last odd-indexed part. For example, "fa:0A14" yields
                            // "0A14", and "fa:0A14:x:0014" yields "0014".
                            if (p % 2 != 0)
                                sValue = parts[p];
                        }
                        // Null here marks that the default years 2010 to 2030 are to be used. A
                        // later non-NA line does not undo this, because the null list still takes
                        // the default branch below.
                        if(sValue.Contains("NA"))
                            adjustStartDexList = null;
                        else
                        {
                            // Reads two-character codes: the first pair sets the start year, and
                            // each later pair overwrites the end year. So "0A14" means 2020 to
                            // 2030, and "0A0F14" also ends at 2030. An odd-length value, or a code
                            // with no table entry (int.Parse then gets null), throws into the
                            // catch below.
                            for (int i = 0; i < sValue.Length; i += 2)
                            {
                                if (i < 2)
                                    startYearValue = int.Parse(ConvertYearCLIToMDM(sValue.Substring(i, 2)));
                                else
                                    endYearValue = int.Parse(ConvertYearCLIToMDM(sValue.Substring(i, 2)));
                            }
                        }
                    }
                }

                // With no matching line both bounds are -1, so the loop adds a single entry: -1 in
                // hex, "FFFFFFFF". A value with only one pair leaves the end at -1 and adds
                // nothing, as does any start after the end.
                if (adjustStartDexList != null)
                {
                    while (startYearValue <= endYearValue)
                    {
                        // Stores the full year in hex, not the offset code; for example 2020
                        // becomes "7E4" and 2030 becomes "7EE".
                        adjustStartDexList.Add(startYearValue.ToString("X"));
                        startYearValue++;
                    }
                }
                else 
                {
                    // The default range 2010 to 2030 gives 21 entries, "7DA" to "7EE".
                    adjustStartDexList = new List<string>();
                    GetYearParameters(ref adjustStartDexList);
                }

                // The month and day lists do not depend on the file and are filled only if nothing
                // above threw.
                GetMonthParameters(ref adjustEndDexList);
                GetDayParameters(ref adjustValueList);
            }
            catch { }

            // If an exception followed an NA line before the default years were added, the first
            // entry added here is null.
            retVal.Add(adjustStartDexList);
            retVal.Add(adjustEndDexList);
            retVal.Add(adjustValueList);
            return retVal;
        }

        /// <summary>
        /// Appends 2010 to 2030 inclusive to the caller's list as unpadded uppercase hex, from
        /// "7DA" to "7EE".
        /// </summary>
        private static void GetYearParameters(ref IList<string> parameters)
        {
            for (int i = 2010; i <= 2030; i++)
                parameters.Add(i.ToString("X"));
        }

        /// <summary>
        /// Appends "1" to "9" and then "A" to "C", 12 entries with no leading zeros.
        /// </summary>
        private static void GetMonthParameters(ref IList<string> values)
        {
            for (int i = 1; i <= 12; i++)
                values.Add(i.ToString("X"));
        }

        /// <summary>
        /// Appends "1" to "1F", 31 entries, the same whatever the month.
        /// </summary>
        private static void GetDayParameters(ref IList<string> values)
        {
            for (int i = 1; i <= 31; i++)
                values.Add(i.ToString("X"));
        }

    }
}
