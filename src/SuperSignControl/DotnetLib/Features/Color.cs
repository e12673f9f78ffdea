/*
 * Handles the "ki" colour command for a display. HandleRequest forwards either the value to write
 * or the read marker "ff" to the shared helper. GetParameters builds the list of colour values a
 * model accepts. Depending on the platform code, that list is a fixed 0 to 100 range, null, or the
 * range named on a "ki:" line of the model's .cmd file, whose two-character hex limits are turned
 * into integers by ConvertColorCLIToMDM. Every listed value is written with ToString("X"), so it
 * is uppercase hex without padding, such as "A" for 10 and "64" for 100. Errors inside each
 * branch's try block are swallowed, leaving the colour list empty or null instead of raising an
 * exception.
 */
using SuperSignControl.DotnetLib.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SuperSignControl.DotnetLib.DriverHelper;
using System.IO;
namespace SuperSignControl.DotnetLib.Features
{
    /// <summary>
    /// Defines the <see cref="Color" />
    /// </summary>
    public class Color
    {
        /// <summary>
        /// Defines the _commandCode
        /// </summary>
        private static string _commandCode = "ki";

        /// <summary>
        /// The HandleRequest
        /// </summary>
        /// <param name="request">The request<see cref="MDMControlRequest"/></param>
        /// <returns>The <see cref="string"/></returns>
        public static string HandleRequest(MDMControlRequest request)
        {
            // Only a SetValue command carries request.Settings as its value. Every other command
            // sends "ff" in its place, and Helper.HandleRequest receives that value together with
            // the "ki" command code.
            String Value = request.Command == MDMControlCommand.SetValue ? request.Settings : "ff";
            // The helper's reply string is passed back to the caller without change.
            return Helper.HandleRequest(request, _commandCode, Value);
        }

        /// <summary>
        /// Maps a two-character hex code, as read from a .cmd file, to its decimal text for the
        /// span 00 to 64, which is 0 to 100. The input is uppercased first, so "0a" and "0A" both
        /// give "10". Anything outside the table returns null, such as a single character "A",
        /// three characters, or "65". A null input throws at ToUpper. GetParameters passes the
        /// result straight to int.Parse, so a null result ends that branch in its catch block.
        /// </summary>
        private static string ConvertColorCLIToMDM(string data)
        {
            string newvalue = null;
            // Matching is exact after uppercasing and nothing is trimmed, so " 0A" with a leading
            // space falls through to null.
            switch (data.ToUpper())
            {
                // Each case is the hexadecimal reading of its label; for example "1E" is 1*16+14 =
                // 30.
                case "00":
                    newvalue = "0";
                    break;
                case "01":
                    newvalue = "1";
                    break;
                case "02":
                    newvalue = "2";
                    break;
                case "03":
                    newvalue = "3";
                    break;
                case "04":
                    newvalue = "4";
                    break;
                case "05":
                    newvalue = "5";
                    break;
                case "06":
                    newvalue = "6";
                    break;
                case "07":
                    newvalue = "7";
                    break;
                case "08":
                    newvalue = "8";
                    break;
                case "09":
                    newvalue = "9";
                    break;
                // Letter digits start here: 0A is 10 and 0F is 15. Further on, label "10" means
                // 16, not ten.
                case "0A":
                    newvalue = "10";
                    break;
                case "0B":
                    newvalue = "11";
                    break;
                case "0C":
                    newvalue = "12";
                    break;
                case "0D":
                    newvalue = "13";
                    break;
                case "0E":
                    newvalue = "14";
                    break;
                case "0F":
                    newvalue = "15";
                    break;
                case "10":
                    newvalue = "16";
                    break;
                case "11":
                    newvalue = "17";
                    break;
                case "12":
                    newvalue = "18";
                    break;
                case "13":
                    newvalue = "19";
                    break;
                case "14":
                    newvalue = "20";
                    break;
                case "15":
                    newvalue = "21";
                    break;
                case "16":
                    newvalue = "22";
                    break;
                case "17":
                    newvalue = "23";
                    break;
                case "18":
                    newvalue = "24";
                    break;
                case "19":
                    newvalue = "25";
                    break;
                case "1A":
                    newvalue = "26";
                    break;
                case "1B":
                    newvalue = "27";
                    break;
                case "1C":
                    newvalue = "28";
                    break;
                case "1D":
                    newvalue = "29";
                    break;
                case "1E":
                    newvalue = "30";
                    break;
                case "1F":
                    newvalue = "31";
                    break;
                case "20":
                    newvalue = "32";
                    break;
                case "21":
                    newvalue = "33";
                    break;
                case "22":
                    newvalue = "34";
                    break;
                case "23":
                    newvalue = "35";
                    break;
                case "24":
                    newvalue = "36";
                    break;
                case "25":
                    newvalue = "37";
                    break;
                case "26":
                    newvalue = "38";
                    break;
                case "27":
                    newvalue = "39";
                    break;
                case "28":
                    newvalue = "40";
                    break;
                case "29":
                    newvalue = "41";
                    break;
                case "2A":
                    newvalue = "42";
                    break;
                case "2B":
                    newvalue = "43";
                    break;
                case "2C":
                    newvalue = "44";
                    break;
                case "2D":
                    newvalue = "45";
                    break;
                case "2E":
                    newvalue = "46";
                    break;
                case "2F":
                    newvalue = "47";
                    break;
                case "30":
                    newvalue = "48";
                    break;
                case "31":
                    newvalue = "49";
                    break;
                case "32":
                    newvalue = "50";
                    break;
                case "33":
                    newvalue = "51";
                    break;
                case "34":
                    newvalue = "52";
                    break;
                case "35":
                    newvalue = "53";
                    break;
                case "36":
                    newvalue = "54";
                    break;
                case "37":
                    newvalue = "55";
                    break;
                case "38":
                    newvalue = "56";
                    break;
                case "39":
                    newvalue = "57";
                    break;
                case "3A":
                    newvalue = "58";
                    break;
                case "3B":
                    newvalue = "59";
                    break;
                case "3C":
                    newvalue = "60";
                    break;
                case "3D":
                    newvalue = "61";
                    break;
                case "3E":
                    newvalue = "62";
                    break;
                case "3F":
                    newvalue = "63";
                    break;
                case "40":
                    newvalue = "64";
                    break;
                case "41":
                    newvalue = "65";
                    break;
                case "42":
                    newvalue = "66";
                    break;
                case "43":
                    newvalue = "67";
                    break;
                case "44":
                    newvalue = "68";
                    break;
                case "45":
                    newvalue = "69";
                    break;
                case "46":
                    newvalue = "70";
                    break;
                case "47":
                    newvalue = "71";
                    break;
                case "48":
                    newvalue = "72";
                    break;
                case "49":
                    newvalue = "73";
                    break;
                case "4A":
                    newvalue = "74";
                    break;
                case "4B":
                    newvalue = "75";
                    break;
                case "4C":
                    newvalue = "76";
                    break;
                case "4D":
                    newvalue = "77";
                    break;
                case "4E":
                    newvalue = "78";
                    break;
                case "4F":
                    newvalue = "79";
                    break;
                case "50":
                    newvalue = "80";
                    break;
                case "51":
                    newvalue = "81";
                    break;
                case "52":
                    newvalue = "82";
                    break;
                case "53":
                    newvalue = "83";
                    break;
                case "54":
                    newvalue = "84";
                    break;
                case "55":
                    newvalue = "85";
                    break;
                case "56":
                    newvalue = "86";
                    break;
                case "57":
                    newvalue = "87";
                    break;
                case "58":
                    newvalue = "88";
                    break;
                case "59":
                    newvalue = "89";
                    break;
                case "5A":
                    newvalue = "90";
                    break;
                case "5B":
                    newvalue = "91";
                    break;
                case "5C":
                    newvalue = "92";
                    break;
                case "5D":
                    newvalue = "93";
                    break;
                case "5E":
                    newvalue = "94";
                    break;
                case "5F":
                    newvalue = "95";
                    break;
                case "60":
                    newvalue = "96";
                    break;
                case "61":
                    newvalue = "97";
                    break;
                case "62":
                    newvalue = "98";
                    break;
                case "63":
                    newvalue = "99";
                    break;
                // The table stops at 64 hex, which is 100. That matches the 0 to 100 default range
                // built in GetParameters.
                case "64":
                    newvalue = "100";
                    break;
            }
            // Null when no case matched.
            return newvalue;
        }

        /// <summary>
        /// Does the reverse of ConvertColorCLIToMDM: it turns decimal text 0 to 100 into two-digit
        /// uppercase hex. For example "60" gives "3C", since 3*16+12 = 60. Only the exact forms
        /// listed match, so a padded "05", a signed value or "101" all return null. Uppercasing has
        /// no effect on these all-digit labels.
        /// </summary>
        private static string ConvertColorMDMToCLI(string data)
        {
            string newvalue = null;
            switch (data.ToUpper())
            {
                case "0":
                    newvalue = "00";
                    break;
                case "1":
                    newvalue = "01";
                    break;
                case "2":
                    newvalue = "02";
                    break;
                case "3":
                    newvalue = "03";
                    break;
                case "4":
                    newvalue = "04";
                    break;
                case "5":
                    newvalue = "05";
                    break;
                case "6":
                    newvalue = "06";
                    break;
                case "7":
                    newvalue = "07";
                    break;
                case "8":
                    newvalue = "08";
                    break;
                case "9":
                    newvalue = "09";
                    break;
                // From ten upward the result needs a letter digit or a second hex place: 10
                // becomes 0A and 16 becomes 10.
                case "10":
                    newvalue = "0A";
                    break;
                case "11":
                    newvalue = "0B";
                    break;
                case "12":
                    newvalue = "0C";
                    break;
                case "13":
                    newvalue = "0D";
                    break;
                case "14":
                    newvalue = "0E";
                    break;
                case "15":
                    newvalue = "0F";
                    break;
                case "16":
                    newvalue = "10";
                    break;
                case "17":
                    newvalue = "11";
                    break;
                case "18":
                    newvalue = "12";
                    break;
                case "19":
                    newvalue = "13";
                    break;
                case "20":
                    newvalue = "14";
                    break;
                case "21":
                    newvalue = "15";
                    break;
                case "22":
                    newvalue = "16";
                    break;
                case "23":
                    newvalue = "17";
                    break;
                case "24":
                    newvalue = "18";
                    break;
                case "25":
                    newvalue = "19";
                    break;
                case "26":
                    newvalue = "1A";
                    break;
                case "27":
                    newvalue = "1B";
                    break;
                case "28":
                    newvalue = "1C";
                    break;
                case "29":
                    newvalue = "1D";
                    break;
                case "30":
                    newvalue = "1E";
                    break;
                case "31":
                    newvalue = "1F";
                    break;
                case "32":
                    newvalue = "20";
                    break;
                case "33":
                    newvalue = "21";
                    break;
                case "34":
                    newvalue = "22";
                    break;
                case "35":
                    newvalue = "23";
                    break;
                case "36":
                    newvalue = "24";
                    break;
                case "37":
                    newvalue = "25";
                    break;
                case "38":
                    newvalue = "26";
                    break;
                case "39":
                    newvalue = "27";
                    break;
                case "40":
                    newvalue = "28";
                    break;
                case "41":
                    newvalue = "29";
                    break;
                case "42":
                    newvalue = "2A";
                    break;
                case "43":
                    newvalue = "2B";
                    break;
                case "44":
                    newvalue = "2C";
                    break;
                case "45":
                    newvalue = "2D";
                    break;
                case "46":
                    newvalue = "2E";
                    break;
                case "47":
                    newvalue = "2F";
                    break;
                case "48":
                    newvalue = "30";
                    break;
                case "49":
                    newvalue = "31";
                    break;
                case "50":
                    newvalue = "32";
                    break;
                case "51":
                    newvalue = "33";
                    break;
                case "52":
                    newvalue = "34";
                    break;
                case "53":
                    newvalue = "35";
                    break;
                case "54":
                    newvalue = "36";
                    break;
                case "55":
                    newvalue = "37";
                    break;
                case "56":
                    newvalue = "38";
                    break;
                case "57":
                    newvalue = "39";
                    break;
                case "58":
                    newvalue = "3A";
                    break;
                case "59":
                    newvalue = "3B";
                    break;
                case "60":
                    newvalue = "3C";
                    break;
                case "61":
                    newvalue = "3D";
                    break;
                case "62":
                    newvalue = "3E";
                    break;
                case "63":
                    newvalue = "3F";
                    break;
                case "64":
                    newvalue = "40";
                    break;
                case "65":
                    newvalue = "41";
                    break;
                case "66":
                    newvalue = "42";
                    break;
                case "67":
                    newvalue = "43";
                    break;
                case "68":
                    newvalue = "44";
                    break;
                case "69":
                    newvalue = "45";
                    break;
                case "70":
                    newvalue = "46";
                    break;
                case "71":
                    newvalue = "47";
                    break;
                case "72":
                    newvalue = "48";
                    break;
                case "73":
                    newvalue = "49";
                    break;
                case "74":
                    newvalue = "4A";
                    break;
                case "75":
                    newvalue = "4B";
                    break;
                case "76":
                    newvalue = "4C";
                    break;
                case "77":
                    newvalue = "4D";
                    break;
                case "78":
                    newvalue = "4E";
                    break;
                case "79":
                    newvalue = "4F";
                    break;
                case "80":
                    newvalue = "50";
                    break;
                case "81":
                    newvalue = "51";
                    break;
                case "82":
                    newvalue = "52";
                    break;
                case "83":
                    newvalue = "53";
                    break;
                case "84":
                    newvalue = "54";
                    break;
                case "85":
                    newvalue = "55";
                    break;
                case "86":
                    newvalue = "56";
                    break;
                case "87":
                    newvalue = "57";
                    break;
                case "88":
                    newvalue = "58";
                    break;
                case "89":
                    newvalue = "59";
                    break;
                case "90":
                    newvalue = "5A";
                    break;
                case "91":
                    newvalue = "5B";
                    break;
                case "92":
                    newvalue = "5C";
                    break;
                case "93":
                    newvalue = "5D";
                    break;
                case "94":
                    newvalue = "5E";
                    break;
                case "95":
                    newvalue = "5F";
                    break;
                case "96":
                    newvalue = "60";
                    break;
                case "97":
                    newvalue = "61";
                    break;
                case "98":
                    newvalue = "62";
                    break;
                case "99":
                    newvalue = "63";
                    break;
                // 100 is the highest entry and becomes 64.
                case "100":
                    newvalue = "64";
                    break;
            }
            // Null for any value the table does not hold.
            return newvalue;
        }

        /// <summary>
        /// Builds the colour choices for the request's model as an outer list holding one inner
        /// list of hex strings. The declared type is object, but whenever the method returns
        /// normally the value is that outer list. The branch depends on request.Platform, and it is
        /// read before any try block, so a null Platform throws to the caller. Inner values are
        /// unpadded, unlike the two-character codes in the .cmd file: ten appears as "A", not "0A".
        /// </summary>
        public static object GetParameters(MDMControlRequest request)
        {
            // The outer container receives exactly one element, just before the return.
            IList<IList<string>> parametersResponse = new List<IList<string>>();

            // This starts as an empty list, so a file branch that fails early still yields an
            // empty list. It yields null only if an "NA" line set it to null before the failure.
            IList<string> colorParameters = new List<string>();

            // Platform "00" uses the fixed 0 to 100 range and looks up no file.
            if (request.Platform.Equals("00"))
            {
                try
                {
                    if (request != null)
                    {
                        // Adds 101 entries, 0 through 100 inclusive: "0" to "9", then "A" to "F",
                        // then "10" and onward up to "64".
                        for (int Index = 0; Index <= 100; Index++)
                        {
                            colorParameters.Add(Index.ToString("X"));
                        }
                    }
                }
                catch (Exception e)
                {
                }
            }
            else if (request.Platform.Equals("01") || request.Platform.Equals("06"))
            {
                try
                {
                    // Only an exact empty CmdPath selects the "cmd" folder under the current
                    // working directory. The folder and file name are joined with backslashes.
                    string cmdFilePath = request.CmdPath == "" ? Directory.GetCurrentDirectory() + "\\cmd" : request.CmdPath;
                    // The file is ModelName plus ".cmd". If it cannot be opened, StreamReader
                    // throws, the catch below swallows the error, and the colour list stays empty.
                    using (var hdModelConfiguration = new StreamReader(cmdFilePath + "\\" + request.ModelName + ".cmd"))
                    {
                        string line;
                        // -1 means no limit has been read yet. If no "ki:" line exists, lowerlimit
                        // stays negative and the fill loop below adds nothing.
                        int lowerlimit = -1;
                        int upperlimit = -1;
                        // Every line is scanned. When several lines contain "ki:", each later one
                        // overwrites the limits from earlier ones.
                        while ((line = hdModelConfiguration.ReadLine()) != null)
                        {
                            // This is a substring test, so "ki:" may appear anywhere in the line,
                            // not only at its start.
                            if (line.Contains("ki:"))
                            {
                                string dataValue = "";
                                // The last piece at an odd index is kept. "ki:0064" splits into
                                // "ki" and "0064", so dataValue is "0064". "ki:00:64" gives "00",
                                // because "64" sits at even index 2.
                                string[] data = line.Split(':');
                                for (int i = 0; i < data.Length; i++)
                                {
                                    if (i % 2 != 0)
                                        dataValue = data[i];
                                }

                                // An "NA" value drops the list to null, and the else branch after
                                // the loop then fills in the full 0 to 100 range. Once the list is
                                // null, later non-NA lines still set the limits but no longer
                                // affect the result.
                                if (dataValue.Contains("NA"))
                                    colorParameters = null;
                                else
                                {
                                    // Reads two characters at a time. The first pair sets the
                                    // lower limit, and each later pair overwrites the upper limit,
                                    // so only the last pair counts: "0A32" gives 10 to 50. An odd
                                    // length makes Substring run past the end and throw. A pair
                                    // outside 00 to 64 makes int.Parse receive null and throw.
                                    // Both cases end in the catch below.
                                    for (int i = 0; i < dataValue.Length; i = i + 2)
                                    {
                                        if(i == 0)
                                            lowerlimit = int.Parse(ConvertColorCLIToMDM(dataValue.Substring(i, 2)));
                                        else
                                            upperlimit = int.Parse(ConvertColorCLIToMDM(dataValue.Substring(i, 2)));
                                    }
                                }
                            }
                        }
                        // A list that is still present means no "NA" line was seen, so the limits
                        // read from the file decide its contents.
                        if (colorParameters != null)
                        {
                            // Adds each value from lower to upper inclusive; 0 and 10 give 11
                            // entries, "0" through "A". If no upper limit was read it is -1, and
                            // nothing is added. The same happens when the lower limit exceeds the
                            // upper one.
                            while (lowerlimit >= 0 && lowerlimit <= upperlimit)
                            {
                                colorParameters.Add(lowerlimit.ToString("X"));
                                lowerlimit++;
                            }
                        }
                        else
                        {
                            // A fresh list replaces the null, so the result carries the full
                            // default range instead of no list.
                            colorParameters = new List<string>();
                            for (int Index = 0; Index <= 100; Index++)
                            {
                                colorParameters.Add(Index.ToString("X"));
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                }
            }
            else if(request.Platform.Equals("02") || request.Platform.Equals("07"))
            {
                // Platforms "02" and "07" read the model file exactly as "01" and "06" do, so any
                // change to the file format must be repeated in each copy of this logic.
                try
                {
                    // The same rule applies: an empty CmdPath falls back to the working
                    // directory's cmd folder.
                    string cmdFilePath = request.CmdPath == "" ? Directory.GetCurrentDirectory() + "\\cmd" : request.CmdPath;
                    // A missing model file ends in the catch below with the colour list still
                    // empty.
                    using (var hdModelConfiguration = new StreamReader(cmdFilePath + "\\" + request.ModelName + ".cmd"))
                    {
                        string line;
                        // Both limits start at -1 so that a file without a usable "ki:" line
                        // produces no entries.
                        int lowerlimit = -1;
                        int upperlimit = -1;
                        while ((line = hdModelConfiguration.ReadLine()) != null)
                        {
                            if (line.Contains("ki:"))
                            {
                                string dataValue = "";
                                string[] data = line.Split(':');
                                // For "ki:0064" the kept piece is "0064", which converts to limits
                                // 0 and 100.
                                for (int i = 0; i < data.Length; i++)
                                {
                                    if (i % 2 != 0)
                                        dataValue = data[i];
                                }

                                // "NA" here also leads to the full default range after the loop.
                                if (dataValue.Contains("NA"))
                                    colorParameters = null;
                                else
                                {
                                    // A value of "05" alone sets only the lower limit to 5. The
                                    // upper limit stays at -1, so the list stays empty.
                                    for (int i = 0; i < dataValue.Length; i = i + 2)
                                    {
                                        if (i == 0)
                                            lowerlimit = int.Parse(ConvertColorCLIToMDM(dataValue.Substring(i, 2)));
                                        else
                                            upperlimit = int.Parse(ConvertColorCLIToMDM(dataValue.Substring(i, 2)));
                                    }
                                }
                            }
                        }
                        if (colorParameters != null)
                        {
                            // The fill is inclusive: limits 5 and 7 add "5", "6" and "7".
                            while (lowerlimit >= 0 && lowerlimit <= upperlimit)
                            {
                                colorParameters.Add(lowerlimit.ToString("X"));
                                lowerlimit++;
                            }
                        }
                        else
                        {
                            // This default is built only when an "NA" line was seen.
                            colorParameters = new List<string>();
                            for (int Index = 0; Index <= 100; Index++)
                            {
                                colorParameters.Add(Index.ToString("X"));
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                }
            }
            else if (request.iswebOSModel(request.Platform))
            {
                // This branch is chosen when iswebOSModel accepts the platform code. The test runs
                // before the "04" and "05" checks, so if it accepts either of those codes, this
                // branch takes effect instead.
                try
                {
                    // The folder rule matches the other file branches: an empty CmdPath means the
                    // cmd folder under the working directory.
                    string cmdFilePath = request.CmdPath == "" ? Directory.GetCurrentDirectory() + "\\cmd" : request.CmdPath;
                    // A file that cannot be opened leaves colorParameters as the empty list it
                    // started as.
                    using (var hdModelConfiguration = new StreamReader(cmdFilePath + "\\" + request.ModelName + ".cmd"))
                    {
                        string line;
                        int lowerlimit = -1;
                        int upperlimit = -1;
                        while ((line = hdModelConfiguration.ReadLine()) != null)
                        {
                            // Any line containing "ki:" is treated as the colour range line. A
                            // later matching line overrides an earlier one.
                            if (line.Contains("ki:"))
                            {
                                string dataValue = "";
                                string[] data = line.Split(':');
                                // Keeps the last odd-indexed piece after splitting on ':', which
                                // for a plain "ki:" line is the text after the colon.
                                for (int i = 0; i < data.Length; i++)
                                {
                                    if (i % 2 != 0)
                                        dataValue = data[i];
                                }

                                // "NA" discards the limits in favour of the full 0 to 100 list
                                // built after the loop.
                                if (dataValue.Contains("NA"))
                                    colorParameters = null;
                                else
                                {
                                    // The first pair is the lower limit and the last pair is the
                                    // upper limit. Pairs outside 00 to 64 cause a null parse and a
                                    // swallowed exception.
                                    for (int i = 0; i < dataValue.Length; i = i + 2)
                                    {
                                        if (i == 0)
                                            lowerlimit = int.Parse(ConvertColorCLIToMDM(dataValue.Substring(i, 2)));
                                        else
                                            upperlimit = int.Parse(ConvertColorCLIToMDM(dataValue.Substring(i, 2)));
                                    }
                                }
                            }
                        }
                        // Reaching here with a non-null list means no "NA" was seen.
                        if (colorParameters != null)
                        {
                            while (lowerlimit >= 0 && lowerlimit <= upperlimit)
                            {
                                // Each step adds the unpadded hex form; 10 adds "A".
                                colorParameters.Add(lowerlimit.ToString("X"));
                                lowerlimit++;
                            }
                        }
                        else
                        {
                            // This replacement for the null list holds all 101 values.
                            colorParameters = new List<string>();
                            for (int Index = 0; Index <= 100; Index++)
                            {
                                colorParameters.Add(Index.ToString("X"));
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                }
            }
            else if (request.Platform.Equals("04"))
                colorParameters = null;
            else if (request.Platform.Equals("05"))
            {
                // Platform "05" gets the fixed 0 to 100 list, like "00", without reading any file.
                try
                {
                    // Adds 101 values, from "0" up to "64".
                    for (int Index = 0; Index <= 100; Index++)
                    {
                        colorParameters.Add(Index.ToString("X"));
                    }
                }
                catch (Exception e)
                {
                }
            }
            else
            {
                // Any platform code not matched above, including an unrecognised one, falls back
                // to the model-file lookup.
                try
                {
                    // An empty CmdPath selects the cmd folder under the current working directory.
                    string cmdFilePath = request.CmdPath == "" ? Directory.GetCurrentDirectory() + "\\cmd" : request.CmdPath;
                    // If the model file is absent, the exception is swallowed and the colour list
                    // is returned empty.
                    using (var hdModelConfiguration = new StreamReader(cmdFilePath + "\\" + request.ModelName + ".cmd"))
                    {
                        string line;
                        int lowerlimit = -1;
                        int upperlimit = -1;
                        // Every line is read to the end, so the last "ki:" line decides the
                        // limits.
                        while ((line = hdModelConfiguration.ReadLine()) != null)
                        {
                            if (line.Contains("ki:"))
                            {
                                string dataValue = "";
                                // For "ki:0A64" the kept piece is "0A64", which gives limits 10
                                // and 100.
                                string[] data = line.Split(':');
                                for (int i = 0; i < data.Length; i++)
                                {
                                    if (i % 2 != 0)
                                        dataValue = data[i];
                                }

                                // Once an "NA" line is seen, the result becomes the full default
                                // range no matter what later lines hold.
                                if (dataValue.Contains("NA"))
                                    colorParameters = null;
                                else
                                {
                                    // Pairs are converted through the hex table. An odd-length
                                    // value or an unknown pair throws and ends the branch with an
                                    // empty list, or with null if an "NA" line came earlier.
                                    for (int i = 0; i < dataValue.Length; i = i + 2)
                                    {
                                        if (i == 0)
                                            lowerlimit = int.Parse(ConvertColorCLIToMDM(dataValue.Substring(i, 2)));
                                        else
                                            upperlimit = int.Parse(ConvertColorCLIToMDM(dataValue.Substring(i, 2)));
                                    }
                                }
                            }
                        }
                        // A list that is still present is filled only from the limits read.
                        if (colorParameters != null)
                        {
                            while (lowerlimit >= 0 && lowerlimit <= upperlimit)
                            {
                                // The value is written in unpadded uppercase hex, matching every
                                // other branch.
                                colorParameters.Add(lowerlimit.ToString("X"));
                                lowerlimit++;
                            }
                        }
                        else
                        {
                            // The full 0 to 100 range stands in for the null set by an "NA" value.
                            colorParameters = new List<string>();
                            for (int Index = 0; Index <= 100; Index++)
                            {
                                colorParameters.Add(Index.ToString("X"));
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                }
            }
            // The color list is always wrapped as one element of the outer list. After "04",
            // that element can be null.
            parametersResponse.Add(colorParameters);
            // The caller receives an IList<IList<string>> typed as object. Its single element is
            // the filled colour list, an empty list, or null.
            return parametersResponse;
        }
    }
}
