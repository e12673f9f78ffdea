/*
 * Turns Backlight get and set requests into "mg" feature commands, and builds the list of
 * backlight levels the framework may offer for a model. HandleRequest sends "ff" for reads, or
 * maps a decimal level from "0" to "100" to its two-digit uppercase hex code for writes, and hands
 * the result to Helper.HandleRequest. GetParameters picks the level range by platform; for
 * platforms "02" and "07" it reads hex bounds from the model's command file. Those bounds are
 * turned back into decimal numbers by the hex-to-decimal table. The two tables mirror each other
 * over the same 101 values.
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
    /// Returns and/or edits the backlight levels of the devices.
    /// </summary>
    /// <remarks>
    /// This class provides access to the Backlight feature of the display.
    /// </remarks>

    public class Backlight
    {
        /// <summary>
        /// Passed as the feature code to Helper.HandleRequest on every request, read or write.
        /// </summary>
        private static string _commandCode = "mg";    //Backlight code


        private static string _energySaving = string.Empty; //Get Or Set the amount of energy to save on the display. 
        private static string _smartBLUMode = string.Empty; //Returns the smart backlight management mode to control the brightness of the display

        #region Public Commands
        /// <summary>
        /// Builds the feature command for a get or set request.
        /// </summary>	
        /// <param name="request"> request information including  request command definy which indicate getvalue or setvalue action configuration.  </param>
        /// <returns> Feature command </returns>
        public static string HandleRequest(MDMControlRequest request)
        {
            // Any command other than SetValue sends the fixed value "ff". For SetValue, a Settings
            // value outside the decimal table, such as "101" or "05", converts to null, and that
            // null is what Helper.HandleRequest receives. A null Settings makes ToUpper throw
            // before Helper is reached.
            string cliValue = ((request.Command == MDMControlCommand.SetValue) ? ConvertBacklightMDMToCLI(request.Settings) : "ff");
            // Helper.HandleRequest builds the command string from the request, the "mg" code and
            // the chosen value; the result is returned unchanged.
            return Helper.HandleRequest(request, _commandCode, cliValue);
        }
        #endregion Public Commands

        #region Command Conversions
        /// <summary>
        /// Converts the Output received from the CLICommand class to its appropriate string value.
        /// </summary>
        /// <param name="data">The Output parameter from the CLICommand class.</param>
        /// <returns>The appropriate string value based on the input.</returns>
        private static string ConvertBacklightCLIToMDM(string data)
        {
            // Stays null for any input the table lacks, such as "65" (101), "G0" or a one-digit
            // "A".
            string mdmData = null;

            // ToUpper lets lowercase hex such as "0a" match "0A". Only exact two-character codes
            // from "00" to "64" match; each maps to its decimal value, tens digit times 16 plus
            // units.
            switch (data.ToUpper())
            {
                // The table starts at hex "00", decimal 0, and runs without gaps to "64".
                case "00":
                    mdmData = "0";
                    break;
                case "01":
                    mdmData = "1";
                    break;
                case "02":
                    mdmData = "2";
                    break;
                case "03":
                    mdmData = "3";
                    break;
                case "04":
                    mdmData = "4";
                    break;
                case "05":
                    mdmData = "5";
                    break;
                case "06":
                    mdmData = "6";
                    break;
                case "07":
                    mdmData = "7";
                    break;
                case "08":
                    mdmData = "8";
                    break;
                case "09":
                    mdmData = "9";
                    break;
                // Letters A to F count 10 to 15: "0A" is 0 * 16 + 10 = 10.
                case "0A":
                    mdmData = "10";
                    break;
                case "0B":
                    mdmData = "11";
                    break;
                case "0C":
                    mdmData = "12";
                    break;
                case "0D":
                    mdmData = "13";
                    break;
                case "0E":
                    mdmData = "14";
                    break;
                case "0F":
                    mdmData = "15";
                    break;
                case "10":
                    mdmData = "16";
                    break;
                case "11":
                    mdmData = "17";
                    break;
                case "12":
                    mdmData = "18";
                    break;
                case "13":
                    mdmData = "19";
                    break;
                case "14":
                    mdmData = "20";
                    break;
                case "15":
                    mdmData = "21";
                    break;
                case "16":
                    mdmData = "22";
                    break;
                case "17":
                    mdmData = "23";
                    break;
                case "18":
                    mdmData = "24";
                    break;
                case "19":
                    mdmData = "25";
                    break;
                case "1A":
                    mdmData = "26";
                    break;
                case "1B":
                    mdmData = "27";
                    break;
                case "1C":
                    mdmData = "28";
                    break;
                case "1D":
                    mdmData = "29";
                    break;
                case "1E":
                    mdmData = "30";
                    break;
                case "1F":
                    mdmData = "31";
                    break;
                // Hex "20" is 2 * 16 + 0 = 32, so the hex and decimal strings differ from here on
                // even when both are all digits.
                case "20":
                    mdmData = "32";
                    break;
                case "21":
                    mdmData = "33";
                    break;
                case "22":
                    mdmData = "34";
                    break;
                case "23":
                    mdmData = "35";
                    break;
                case "24":
                    mdmData = "36";
                    break;
                case "25":
                    mdmData = "37";
                    break;
                case "26":
                    mdmData = "38";
                    break;
                case "27":
                    mdmData = "39";
                    break;
                case "28":
                    mdmData = "40";
                    break;
                case "29":
                    mdmData = "41";
                    break;
                case "2A":
                    mdmData = "42";
                    break;
                case "2B":
                    mdmData = "43";
                    break;
                case "2C":
                    mdmData = "44";
                    break;
                case "2D":
                    mdmData = "45";
                    break;
                case "2E":
                    mdmData = "46";
                    break;
                case "2F":
                    mdmData = "47";
                    break;
                case "30":
                    mdmData = "48";
                    break;
                case "31":
                    mdmData = "49";
                    break;
                case "32":
                    mdmData = "50";
                    break;
                case "33":
                    mdmData = "51";
                    break;
                case "34":
                    mdmData = "52";
                    break;
                case "35":
                    mdmData = "53";
                    break;
                case "36":
                    mdmData = "54";
                    break;
                case "37":
                    mdmData = "55";
                    break;
                case "38":
                    mdmData = "56";
                    break;
                case "39":
                    mdmData = "57";
                    break;
                case "3A":
                    mdmData = "58";
                    break;
                case "3B":
                    mdmData = "59";
                    break;
                case "3C":
                    mdmData = "60";
                    break;
                case "3D":
                    mdmData = "61";
                    break;
                case "3E":
                    mdmData = "62";
                    break;
                case "3F":
                    mdmData = "63";
                    break;
                case "40":
                    mdmData = "64";
                    break;
                case "41":
                    mdmData = "65";
                    break;
                case "42":
                    mdmData = "66";
                    break;
                case "43":
                    mdmData = "67";
                    break;
                case "44":
                    mdmData = "68";
                    break;
                case "45":
                    mdmData = "69";
                    break;
                case "46":
                    mdmData = "70";
                    break;
                case "47":
                    mdmData = "71";
                    break;
                case "48":
                    mdmData = "72";
                    break;
                case "49":
                    mdmData = "73";
                    break;
                case "4A":
                    mdmData = "74";
                    break;
                case "4B":
                    mdmData = "75";
                    break;
                case "4C":
                    mdmData = "76";
                    break;
                case "4D":
                    mdmData = "77";
                    break;
                case "4E":
                    mdmData = "78";
                    break;
                case "4F":
                    mdmData = "79";
                    break;
                case "50":
                    mdmData = "80";
                    break;
                case "51":
                    mdmData = "81";
                    break;
                case "52":
                    mdmData = "82";
                    break;
                case "53":
                    mdmData = "83";
                    break;
                case "54":
                    mdmData = "84";
                    break;
                case "55":
                    mdmData = "85";
                    break;
                case "56":
                    mdmData = "86";
                    break;
                case "57":
                    mdmData = "87";
                    break;
                case "58":
                    mdmData = "88";
                    break;
                case "59":
                    mdmData = "89";
                    break;
                case "5A":
                    mdmData = "90";
                    break;
                case "5B":
                    mdmData = "91";
                    break;
                case "5C":
                    mdmData = "92";
                    break;
                case "5D":
                    mdmData = "93";
                    break;
                case "5E":
                    mdmData = "94";
                    break;
                case "5F":
                    mdmData = "95";
                    break;
                case "60":
                    mdmData = "96";
                    break;
                case "61":
                    mdmData = "97";
                    break;
                case "62":
                    mdmData = "98";
                    break;
                case "63":
                    mdmData = "99";
                    break;
                // The last entry: "64" is 6 * 16 + 4 = 100, the top of the backlight range.
                case "64":
                    mdmData = "100";
                    break;
            }
            // Returns null when no case matched. GetParameters passes the result straight to
            // int.Parse, so a null there throws and triggers its inner fallback.
            return mdmData;
        }

        /// <summary>
        /// Converts the Parameter received from framework to its appropriate string CLI value.
        /// </summary>
        /// <param name="data">The Parameter parameter from framework.</param>
        /// <returns>The appropriate string CLI value based on the input.</returns>
        private static string ConvertBacklightMDMToCLI(string data)
        {
            // Stays null for anything but the exact decimal strings "0" to "100": a leading zero
            // ("05"), a sign, spaces or "5.0" all fall through.
            string cliData = null;

            // ToUpper changes nothing for digit strings. Matching is exact, ordinal string
            // comparison, not numeric parsing.
            switch (data.ToUpper())
            {
                // Output codes are always two characters, padded with a leading zero: "0" gives
                // "00", "9" gives "09".
                case "0":
                    cliData = "00";
                    break;
                case "1":
                    cliData = "01";
                    break;
                case "2":
                    cliData = "02";
                    break;
                case "3":
                    cliData = "03";
                    break;
                case "4":
                    cliData = "04";
                    break;
                case "5":
                    cliData = "05";
                    break;
                case "6":
                    cliData = "06";
                    break;
                case "7":
                    cliData = "07";
                    break;
                case "8":
                    cliData = "08";
                    break;
                case "9":
                    cliData = "09";
                    break;
                // From 10 up the output holds uppercase hex letters: 10 gives "0A", and 42 = 2 *
                // 16 + 10 gives "2A".
                case "10":
                    cliData = "0A";
                    break;
                case "11":
                    cliData = "0B";
                    break;
                case "12":
                    cliData = "0C";
                    break;
                case "13":
                    cliData = "0D";
                    break;
                case "14":
                    cliData = "0E";
                    break;
                case "15":
                    cliData = "0F";
                    break;
                case "16":
                    cliData = "10";
                    break;
                case "17":
                    cliData = "11";
                    break;
                case "18":
                    cliData = "12";
                    break;
                case "19":
                    cliData = "13";
                    break;
                case "20":
                    cliData = "14";
                    break;
                case "21":
                    cliData = "15";
                    break;
                case "22":
                    cliData = "16";
                    break;
                case "23":
                    cliData = "17";
                    break;
                case "24":
                    cliData = "18";
                    break;
                case "25":
                    cliData = "19";
                    break;
                case "26":
                    cliData = "1A";
                    break;
                case "27":
                    cliData = "1B";
                    break;
                case "28":
                    cliData = "1C";
                    break;
                case "29":
                    cliData = "1D";
                    break;
                case "30":
                    cliData = "1E";
                    break;
                case "31":
                    cliData = "1F";
                    break;
                // 32 is 2 * 16, so it maps to "20"; the reverse table maps "20" back to "32".
                case "32":
                    cliData = "20";
                    break;
                case "33":
                    cliData = "21";
                    break;
                case "34":
                    cliData = "22";
                    break;
                case "35":
                    cliData = "23";
                    break;
                case "36":
                    cliData = "24";
                    break;
                case "37":
                    cliData = "25";
                    break;
                case "38":
                    cliData = "26";
                    break;
                case "39":
                    cliData = "27";
                    break;
                case "40":
                    cliData = "28";
                    break;
                case "41":
                    cliData = "29";
                    break;
                case "42":
                    cliData = "2A";
                    break;
                case "43":
                    cliData = "2B";
                    break;
                case "44":
                    cliData = "2C";
                    break;
                case "45":
                    cliData = "2D";
                    break;
                case "46":
                    cliData = "2E";
                    break;
                case "47":
                    cliData = "2F";
                    break;
                case "48":
                    cliData = "30";
                    break;
                case "49":
                    cliData = "31";
                    break;
                case "50":
                    cliData = "32";
                    break;
                case "51":
                    cliData = "33";
                    break;
                case "52":
                    cliData = "34";
                    break;
                case "53":
                    cliData = "35";
                    break;
                case "54":
                    cliData = "36";
                    break;
                case "55":
                    cliData = "37";
                    break;
                case "56":
                    cliData = "38";
                    break;
                case "57":
                    cliData = "39";
                    break;
                case "58":
                    cliData = "3A";
                    break;
                case "59":
                    cliData = "3B";
                    break;
                case "60":
                    cliData = "3C";
                    break;
                case "61":
                    cliData = "3D";
                    break;
                case "62":
                    cliData = "3E";
                    break;
                case "63":
                    cliData = "3F";
                    break;
                case "64":
                    cliData = "40";
                    break;
                case "65":
                    cliData = "41";
                    break;
                case "66":
                    cliData = "42";
                    break;
                case "67":
                    cliData = "43";
                    break;
                case "68":
                    cliData = "44";
                    break;
                case "69":
                    cliData = "45";
                    break;
                case "70":
                    cliData = "46";
                    break;
                case "71":
                    cliData = "47";
                    break;
                case "72":
                    cliData = "48";
                    break;
                case "73":
                    cliData = "49";
                    break;
                case "74":
                    cliData = "4A";
                    break;
                case "75":
                    cliData = "4B";
                    break;
                case "76":
                    cliData = "4C";
                    break;
                case "77":
                    cliData = "4D";
                    break;
                case "78":
                    cliData = "4E";
                    break;
                case "79":
                    cliData = "4F";
                    break;
                case "80":
                    cliData = "50";
                    break;
                case "81":
                    cliData = "51";
                    break;
                case "82":
                    cliData = "52";
                    break;
                case "83":
                    cliData = "53";
                    break;
                case "84":
                    cliData = "54";
                    break;
                case "85":
                    cliData = "55";
                    break;
                case "86":
                    cliData = "56";
                    break;
                case "87":
                    cliData = "57";
                    break;
                case "88":
                    cliData = "58";
                    break;
                case "89":
                    cliData = "59";
                    break;
                case "90":
                    cliData = "5A";
                    break;
                case "91":
                    cliData = "5B";
                    break;
                case "92":
                    cliData = "5C";
                    break;
                case "93":
                    cliData = "5D";
                    break;
                case "94":
                    cliData = "5E";
                    break;
                case "95":
                    cliData = "5F";
                    break;
                case "96":
                    cliData = "60";
                    break;
                case "97":
                    cliData = "61";
                    break;
                case "98":
                    cliData = "62";
                    break;
                case "99":
                    cliData = "63";
                    break;
                // "100" is the only three-character input and maps to "64", the largest code the
                // reverse table accepts.
                case "100":
                    cliData = "64";
                    break;
            }
            // Returns null when no case matched.
            return cliData;
        }
        #endregion

        #region Value Lists
        /// <summary>
        /// Returns the value list for the feature that was supplied
        /// </summary>
        /// <returns>A list of valid values pertaining to the control property(feature).</returns>
        public static object GetParameters(MDMControlRequest request)
        {
            // The outer list always ends up with exactly one element, the inner list of level
            // strings.
            IList<IList<string>> lists = new List<IList<string>>();
            // Starts empty. If request is null, it is returned empty, because no branch adds to
            // it.
            IList<string> list = new List<string>();

            // This outer catch covers failures outside the file branch, such as a null Platform
            // making Equals throw.
            try
            {
                // A null request skips all branches and yields one empty inner list.
                if (request != null)
                {
                    // When the request reports a webOS model for its platform, the range is fixed
                    // at 0 to 100 and no file is read.
                    if (request.iswebOSModel(request.Platform))
                    {
                        // Adds 101 entries, "0" through "100", as decimal strings.
                        for (int i = 0; i <= 100; i++)
                            list.Add(i.ToString());
                    }
                    else if (request.Platform.Equals("02") || request.Platform.Equals("07"))
                    {
                        // Platforms "02" and "07" read their range from the command file. Errors
                        // here fall back to the 0 to 100 range.
                        try
                        {
                            // Declared outside the using statement so it can be assigned there;
                            // the using block disposes it when reading ends, or when a line
                            // throws.
                            StreamReader reader;
                            string line;
                            // The file sought is the working directory's "cmd" folder plus the
                            // model name and ".cmd", joined with backslashes. A missing folder or
                            // file throws, and the inner catch gives 0 to 100.
                            string path = Directory.GetCurrentDirectory() + @"\cmd";
                            // With no "mg:" line, min and max stay -1, so the 0 to 100 range
                            // is used.
                            int min = -1;
                            // min and max are only set from a matching line. Each later "mg:" line
                            // overwrites them, so the last such line decides the range.
                            int max = -1;

                            //Read the command
                            using (reader = new StreamReader(path + @"\" + request.ModelName + ".cmd"))
                            {
                                // Reads the whole file without stopping at the first match.
                                while ((line = reader.ReadLine()) != null)
                                {
                                    // Matches the substring "mg:" anywhere in a line, not only at
                                    // its start.
                                    if (line.Contains("mg:"))
                                    {
                                        StringBuilder strBuilder = new StringBuilder();
                                        // Starts empty. With a line like "mg:" the split gives an
                                        // empty second part, the pair loop does nothing, and min
                                        // stays -1.
                                        string data = "";
                                        char[] delete = { ':' };

                                        // Splitting "mg:0A64" on ':' gives { "mg", "0A64" }.
                                        string[] strArray = line.Split(delete);
                                        // Keeps the last element at an odd index: "mg:0A64" gives
                                        // "0A64", and "mg:a:b:c" gives "c".
                                        for (int i = 0; i < strArray.Length; i++)
                                        {
                                            if (i % 2 != 0)
                                                data = strArray[i];
                                        }

                                        // The "NA" check is case-sensitive. Setting list to null
                                        // does not reach the caller: the null check after reading
                                        // sends it to the 0 to 100 range.
                                        if (data.Contains("NA"))
                                            list = null;
                                        else
                                        {
                                            // The first pair is the minimum and every later pair
                                            // overwrites the maximum: "0A64" gives 10 to 100. A
                                            // single pair leaves max at -1, giving 0 to 100.
                                            for (int i = 0; i < data.Length; i = i + 2)
                                            {
                                                // A pair outside the table converts to null, and
                                                // int.Parse then throws, and the inner catch
                                                // uses the 0 to 100 range.
                                                if(i==0)
                                                    min = int.Parse(ConvertBacklightCLIToMDM(data.Substring(i, 2)));
                                                else
                                                    max = int.Parse(ConvertBacklightCLIToMDM(data.Substring(i, 2)));
                                            }
                                                
                                        }
                                    }
                                }
                            }

                            // Without a usable min and max, the 0 to 100 range is used.
                            if (list != null && min >= 0 && max >= min)
                            {
                                // Inclusive on both ends: min 10 and max 100 add 91 entries, "10"
                                // through "100".
                                while (min <= max)
                                {
                                    // Entries are decimal strings, matching the inputs
                                    // ConvertBacklightMDMToCLI accepts.
                                    list.Add(min.ToString());
                                    min++;
                                }
                            }
                            else
                            {
                                // A new list is needed here because list may be null after an "NA"
                                // line. Bounds with min above max, such as "640A", also land here.
                                list = new List<string>();
                                // Same 101-entry range as the other fallbacks.
                                for (int i = 0; i <= 100; i++)
                                    list.Add(i.ToString());
                            }
                        }
                        catch
                        {
                            // Catches any failure while opening, reading or parsing. These include
                            // a missing file, an odd-length value whose last Substring runs past
                            // the end, or a pair outside the table. It replaces list with the full
                            // range.
                            list = new List<string>();
                            // Gives the same 0 to 100 list as the webOS branch.
                            for (int i = 0; i <= 100; i++)
                                list.Add(i.ToString());
                        }
                    }
                    else
                    {
                        // Platforms that are neither webOS nor "02" or "07" use the fixed 0 to 100
                        // range.
                        for (int i = 0; i <= 100; i++)
                            list.Add(i.ToString());
                    }
                }
            }
            catch 
            {
                // Clear drops any entries added before the failure, so the result is exactly the
                // 101 values "0" to "100". list is not null here, because the only null assignment
                // sits inside the inner try.
                list.Clear();
                // Refills with the same 0 to 100 range used by every other fallback.
                for (int i = 0; i <= 100; i++)
                    list.Add(i.ToString());
            }

            // When a request is given, the inner list is never null, since each null path is
            // replaced by the full range.
            lists.Add(list);
            // Returned typed as object; its runtime type is List<IList<string>> holding the one
            // inner list.
            return lists;
        }
    }
    #endregion
}
