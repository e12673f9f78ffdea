/*
 * Converts a contrast level between decimal strings 0 to 100 and the two-digit uppercase hex codes
 * 00 to 64 sent with command code kg, and works out the allowed range for a model. HandleRequest
 * converts a set request's decimal value to hex, or sends ff for other commands, and hands it to
 * Helper.HandleRequest. GetParameters reads a per-model .cmd file, finds a kg: line, turns its hex
 * minimum and maximum back into decimals through ConvertContrastCLIToMDM, and lists every integer
 * between them. A range piece containing NA makes it fall back to the full 0 to 100 list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    public class Contrast
    {
        /// <summary>
        /// Command code sent with every request; GetParameters searches the model file for these
        /// same two letters followed by a colon.
        /// </summary>
        private static string _commandCode = "kg";
        /// <summary>
        /// Only SetValue converts Settings; every other command sends ff. A value that is not an
        /// unpadded decimal from 0 to 100, such as 05, 101 or 50.0, converts to null and that null
        /// is passed on. Example: Settings 75 becomes 4B, since 4 × 16 + 11 = 75.
        /// </summary>
        public static string HandleRequest(MDMControlRequest request)
        {
            // A null Settings on a SetValue request throws NullReferenceException at ToUpper
            // inside the conversion.
            string value = request.Command == MDMControlCommand.SetValue ? ConvertContrastMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, value);
        }

        /// <summary>
        /// Reads a two-digit hex code as its decimal value written without leading zeros: 0A gives
        /// 10, 64 gives 100. ToUpper lets lowercase hex such as 3c match, giving 60. Codes above
        /// 64, or not exactly two characters, give null; GetParameters passes the result straight
        /// to Int32.Parse, where null throws ArgumentNullException.
        /// </summary>
        private static string ConvertContrastCLIToMDM(string data)
        {
            // No default case, so this stays null for any code without a case.
            string returningValue = null;
            switch (data.ToUpper())
            {
                // 00 is both the lowest code and the lowest value, 0.
                case "00":
                    returningValue = "0";
                    break;
                case "01":
                    returningValue = "1";
                    break;
                case "02":
                    returningValue = "2";
                    break;
                case "03":
                    returningValue = "3";
                    break;
                case "04":
                    returningValue = "4";
                    break;
                case "05":
                    returningValue = "5";
                    break;
                case "06":
                    returningValue = "6";
                    break;
                case "07":
                    returningValue = "7";
                    break;
                case "08":
                    returningValue = "8";
                    break;
                case "09":
                    returningValue = "9";
                    break;
                // 0A is the first code using a hex letter: 0 × 16 + 10 = 10.
                case "0A":
                    returningValue = "10";
                    break;
                case "0B":
                    returningValue = "11";
                    break;
                case "0C":
                    returningValue = "12";
                    break;
                case "0D":
                    returningValue = "13";
                    break;
                case "0E":
                    returningValue = "14";
                    break;
                case "0F":
                    returningValue = "15";
                    break;
                // Code 10 is hex, so it means 16; from here on, a code that looks decimal still
                // differs from its value.
                case "10":
                    returningValue = "16";
                    break;
                case "11":
                    returningValue = "17";
                    break;
                case "12":
                    returningValue = "18";
                    break;
                case "13":
                    returningValue = "19";
                    break;
                case "14":
                    returningValue = "20";
                    break;
                case "15":
                    returningValue = "21";
                    break;
                case "16":
                    returningValue = "22";
                    break;
                case "17":
                    returningValue = "23";
                    break;
                case "18":
                    returningValue = "24";
                    break;
                case "19":
                    returningValue = "25";
                    break;
                case "1A":
                    returningValue = "26";
                    break;
                case "1B":
                    returningValue = "27";
                    break;
                case "1C":
                    returningValue = "28";
                    break;
                case "1D":
                    returningValue = "29";
                    break;
                case "1E":
                    returningValue = "30";
                    break;
                // 1F is 1 × 16 + 15 = 31.
                case "1F":
                    returningValue = "31";
                    break;
                case "20":
                    returningValue = "32";
                    break;
                case "21":
                    returningValue = "33";
                    break;
                case "22":
                    returningValue = "34";
                    break;
                case "23":
                    returningValue = "35";
                    break;
                case "24":
                    returningValue = "36";
                    break;
                case "25":
                    returningValue = "37";
                    break;
                case "26":
                    returningValue = "38";
                    break;
                case "27":
                    returningValue = "39";
                    break;
                case "28":
                    returningValue = "40";
                    break;
                case "29":
                    returningValue = "41";
                    break;
                case "2A":
                    returningValue = "42";
                    break;
                case "2B":
                    returningValue = "43";
                    break;
                case "2C":
                    returningValue = "44";
                    break;
                case "2D":
                    returningValue = "45";
                    break;
                case "2E":
                    returningValue = "46";
                    break;
                case "2F":
                    returningValue = "47";
                    break;
                case "30":
                    returningValue = "48";
                    break;
                case "31":
                    returningValue = "49";
                    break;
                // 32 hex is 3 × 16 + 2 = 50, the middle of the 0 to 100 range.
                case "32":
                    returningValue = "50";
                    break;
                case "33":
                    returningValue = "51";
                    break;
                case "34":
                    returningValue = "52";
                    break;
                case "35":
                    returningValue = "53";
                    break;
                case "36":
                    returningValue = "54";
                    break;
                case "37":
                    returningValue = "55";
                    break;
                case "38":
                    returningValue = "56";
                    break;
                case "39":
                    returningValue = "57";
                    break;
                case "3A":
                    returningValue = "58";
                    break;
                case "3B":
                    returningValue = "59";
                    break;
                case "3C":
                    returningValue = "60";
                    break;
                case "3D":
                    returningValue = "61";
                    break;
                case "3E":
                    returningValue = "62";
                    break;
                case "3F":
                    returningValue = "63";
                    break;
                case "40":
                    returningValue = "64";
                    break;
                case "41":
                    returningValue = "65";
                    break;
                case "42":
                    returningValue = "66";
                    break;
                case "43":
                    returningValue = "67";
                    break;
                case "44":
                    returningValue = "68";
                    break;
                case "45":
                    returningValue = "69";
                    break;
                case "46":
                    returningValue = "70";
                    break;
                case "47":
                    returningValue = "71";
                    break;
                case "48":
                    returningValue = "72";
                    break;
                case "49":
                    returningValue = "73";
                    break;
                case "4A":
                    returningValue = "74";
                    break;
                case "4B":
                    returningValue = "75";
                    break;
                case "4C":
                    returningValue = "76";
                    break;
                case "4D":
                    returningValue = "77";
                    break;
                case "4E":
                    returningValue = "78";
                    break;
                case "4F":
                    returningValue = "79";
                    break;
                // 50 hex is 5 × 16 + 0 = 80.
                case "50":
                    returningValue = "80";
                    break;
                case "51":
                    returningValue = "81";
                    break;
                case "52":
                    returningValue = "82";
                    break;
                case "53":
                    returningValue = "83";
                    break;
                case "54":
                    returningValue = "84";
                    break;
                case "55":
                    returningValue = "85";
                    break;
                case "56":
                    returningValue = "86";
                    break;
                case "57":
                    returningValue = "87";
                    break;
                case "58":
                    returningValue = "88";
                    break;
                case "59":
                    returningValue = "89";
                    break;
                case "5A":
                    returningValue = "90";
                    break;
                case "5B":
                    returningValue = "91";
                    break;
                case "5C":
                    returningValue = "92";
                    break;
                case "5D":
                    returningValue = "93";
                    break;
                case "5E":
                    returningValue = "94";
                    break;
                case "5F":
                    returningValue = "95";
                    break;
                case "60":
                    returningValue = "96";
                    break;
                case "61":
                    returningValue = "97";
                    break;
                case "62":
                    returningValue = "98";
                    break;
                case "63":
                    returningValue = "99";
                    break;
                // 64 hex is 6 × 16 + 4 = 100, the top of the range; 65 and above have no case.
                case "64":
                    returningValue = "100";
                    break;

            }
            // A null here makes Int32.Parse in GetParameters throw, and that method's catch
            // absorbs it.
            return returningValue;
        }

        /// <summary>
        /// Inverse of ConvertContrastCLIToMDM: a decimal 0 to 100 with no leading zeros becomes two
        /// uppercase hex digits, always two even for values under 16 (9 gives 09). Anything else,
        /// including 007, -1, 101 or a value with surrounding spaces, gives null.
        /// </summary>
        private static string ConvertContrastMDMToCLI(string data)
        {
            // Stays null unless a case matches; the switch has no default.
            string returningValue = null;
            // ToUpper leaves digit strings unchanged; it throws NullReferenceException only when
            // data is null.
            switch (data.ToUpper())
            {
                // Zero is written with a leading zero so every code has the two-character width
                // the reverse mapping expects.
                case "0":
                    returningValue = "00";
                    break;
                case "1":
                    returningValue = "01";
                    break;
                case "2":
                    returningValue = "02";
                    break;
                case "3":
                    returningValue = "03";
                    break;
                case "4":
                    returningValue = "04";
                    break;
                case "5":
                    returningValue = "05";
                    break;
                case "6":
                    returningValue = "06";
                    break;
                case "7":
                    returningValue = "07";
                    break;
                case "8":
                    returningValue = "08";
                    break;
                case "9":
                    returningValue = "09";
                    break;
                // 10 is below 16, so the high digit is 0 and the low digit is the letter A.
                case "10":
                    returningValue = "0A";
                    break;
                case "11":
                    returningValue = "0B";
                    break;
                case "12":
                    returningValue = "0C";
                    break;
                case "13":
                    returningValue = "0D";
                    break;
                case "14":
                    returningValue = "0E";
                    break;
                case "15":
                    returningValue = "0F";
                    break;
                case "16":
                    returningValue = "10";
                    break;
                case "17":
                    returningValue = "11";
                    break;
                case "18":
                    returningValue = "12";
                    break;
                case "19":
                    returningValue = "13";
                    break;
                case "20":
                    returningValue = "14";
                    break;
                case "21":
                    returningValue = "15";
                    break;
                case "22":
                    returningValue = "16";
                    break;
                case "23":
                    returningValue = "17";
                    break;
                case "24":
                    returningValue = "18";
                    break;
                case "25":
                    returningValue = "19";
                    break;
                case "26":
                    returningValue = "1A";
                    break;
                case "27":
                    returningValue = "1B";
                    break;
                case "28":
                    returningValue = "1C";
                    break;
                case "29":
                    returningValue = "1D";
                    break;
                // 30 is 1 × 16 + 14, giving 1E.
                case "30":
                    returningValue = "1E";
                    break;
                case "31":
                    returningValue = "1F";
                    break;
                case "32":
                    returningValue = "20";
                    break;
                case "33":
                    returningValue = "21";
                    break;
                case "34":
                    returningValue = "22";
                    break;
                case "35":
                    returningValue = "23";
                    break;
                case "36":
                    returningValue = "24";
                    break;
                case "37":
                    returningValue = "25";
                    break;
                case "38":
                    returningValue = "26";
                    break;
                case "39":
                    returningValue = "27";
                    break;
                case "40":
                    returningValue = "28";
                    break;
                case "41":
                    returningValue = "29";
                    break;
                case "42":
                    returningValue = "2A";
                    break;
                case "43":
                    returningValue = "2B";
                    break;
                case "44":
                    returningValue = "2C";
                    break;
                case "45":
                    returningValue = "2D";
                    break;
                case "46":
                    returningValue = "2E";
                    break;
                case "47":
                    returningValue = "2F";
                    break;
                case "48":
                    returningValue = "30";
                    break;
                case "49":
                    returningValue = "31";
                    break;
                // 50 is 3 × 16 + 2, giving 32.
                case "50":
                    returningValue = "32";
                    break;
                case "51":
                    returningValue = "33";
                    break;
                case "52":
                    returningValue = "34";
                    break;
                case "53":
                    returningValue = "35";
                    break;
                case "54":
                    returningValue = "36";
                    break;
                case "55":
                    returningValue = "37";
                    break;
                case "56":
                    returningValue = "38";
                    break;
                case "57":
                    returningValue = "39";
                    break;
                case "58":
                    returningValue = "3A";
                    break;
                case "59":
                    returningValue = "3B";
                    break;
                case "60":
                    returningValue = "3C";
                    break;
                case "61":
                    returningValue = "3D";
                    break;
                case "62":
                    returningValue = "3E";
                    break;
                case "63":
                    returningValue = "3F";
                    break;
                case "64":
                    returningValue = "40";
                    break;
                case "65":
                    returningValue = "41";
                    break;
                case "66":
                    returningValue = "42";
                    break;
                case "67":
                    returningValue = "43";
                    break;
                case "68":
                    returningValue = "44";
                    break;
                case "69":
                    returningValue = "45";
                    break;
                case "70":
                    returningValue = "46";
                    break;
                case "71":
                    returningValue = "47";
                    break;
                case "72":
                    returningValue = "48";
                    break;
                case "73":
                    returningValue = "49";
                    break;
                case "74":
                    returningValue = "4A";
                    break;
                case "75":
                    returningValue = "4B";
                    break;
                case "76":
                    returningValue = "4C";
                    break;
                case "77":
                    returningValue = "4D";
                    break;
                case "78":
                    returningValue = "4E";
                    break;
                case "79":
                    returningValue = "4F";
                    break;
                // 80 is exactly 5 × 16, giving 50.
                case "80":
                    returningValue = "50";
                    break;
                case "81":
                    returningValue = "51";
                    break;
                case "82":
                    returningValue = "52";
                    break;
                case "83":
                    returningValue = "53";
                    break;
                case "84":
                    returningValue = "54";
                    break;
                case "85":
                    returningValue = "55";
                    break;
                case "86":
                    returningValue = "56";
                    break;
                case "87":
                    returningValue = "57";
                    break;
                case "88":
                    returningValue = "58";
                    break;
                case "89":
                    returningValue = "59";
                    break;
                case "90":
                    returningValue = "5A";
                    break;
                case "91":
                    returningValue = "5B";
                    break;
                case "92":
                    returningValue = "5C";
                    break;
                case "93":
                    returningValue = "5D";
                    break;
                case "94":
                    returningValue = "5E";
                    break;
                case "95":
                    returningValue = "5F";
                    break;
                case "96":
                    returningValue = "60";
                    break;
                case "97":
                    returningValue = "61";
                    break;
                case "98":
                    returningValue = "62";
                    break;
                case "99":
                    returningValue = "63";
                    break;
                // 100 is 6 × 16 + 4, giving 64, the highest code produced.
                case "100":
                    returningValue = "64";
                    break;
            }
            // Returns the hex code, or null when no case matched.
            return returningValue;
        }

        /// <summary>
        /// Returns one inner list of decimal strings: the contrast choices for req.ModelName. The
        /// model file, named after ModelName with a .cmd extension inside a cmd folder under the
        /// process's current directory, is read line by line. Each line containing kg: may set the
        /// range, and a later matching line overrides an earlier one. Example: kg:0064 gives min 0
        /// and max 100 and the list 0, 1, …, 100; kg:0A32 gives 10 through 50. Any exception, such
        /// as an absent file or a bad hex pair, is caught, and the inner list is returned as it
        /// stood at that moment.
        /// </summary>
        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> parameters = new List<IList<string>>();
            // Starts empty; an exception before any range is added leaves it empty, so an absent
            // file returns one empty inner list.
            IList<string> listParameters = new List<string>();
           

            try
            {
                // Everything from opening the file to filling the list sits inside this try; on
                // any exception, control passes to the catch below and then to parameters.Add,
                // with listParameters as it was when the exception was thrown.
                try
                {
                    // The path joins the current working directory, a cmd folder and the model
                    // name with backslash separators, so which file is read depends on the
                    // directory the process was started in.
                    StreamReader read = new StreamReader(Directory.GetCurrentDirectory() + "\\cmd" + "\\" + req.ModelName + ".cmd");
                    string ar;
                    // Both bounds start at -1 and change only when a kg: line with a range that
                    // has no NA is parsed.
                    int gmin = -1;
                    int gmax = -1;
                    // The using disposes the reader when the loop ends or throws; the list is
                    // filled after the reader is closed.
                    using (read)
                    while ((ar = read.ReadLine()) != null)
                    {
                        // Contains matches kg: anywhere in the line, not only at its start.
                        if (ar.Contains("kg:"))
                        {
                            StringBuilder strb1 = new StringBuilder();
                            string contrastMinMax = "";
                            char[] splitchar = { ':' };
                            // Splitting on colon: kg:0064 gives the pieces kg and 0064.
                            string[] strlist = ar.Split(splitchar);
                            // Keeps the last odd-indexed piece, so for a:b:c:d the range is d, and
                            // for a line with one colon it is the text after that colon.
                            for (int i = 0; i < strlist.Length; i++)
                            {
                                if (i % 2 != 0)
                                {
                                    contrastMinMax = strlist[i];
                                }
                            }

                            // NA anywhere in the range piece sets the list to null, which after
                            // the loop selects the fallback branch. A later kg: line cannot undo
                            // it, because only the range bounds are reassigned there.
                            if (contrastMinMax.Contains("NA"))
                            {
                                listParameters = null;
                            }
                            else
                            {
                                // Walks the range two characters at a time: the first pair sets
                                // the minimum and each later pair overwrites the maximum, so
                                // 000A64 ends with min 0 and max 100. An odd length makes
                                // Substring run past the end and throw
                                // ArgumentOutOfRangeException, which ends parsing through the
                                // catch.
                                for (int k = 0; k < contrastMinMax.Length; k += 2)
                                {
                                    if (k == 0)
                                    {
                                        // The hex pair is converted to a decimal string through
                                        // the lookup, then parsed; 0A becomes 10.
                                        gmin = Int32.Parse(ConvertContrastCLIToMDM(contrastMinMax.Substring(k, 2)));
                                    }
                                    else
                                    {
                                        // A pair above 64 converts to null, and Int32.Parse then
                                        // throws ArgumentNullException.
                                        gmax = Int32.Parse(ConvertContrastCLIToMDM(contrastMinMax.Substring(k, 2)));
                                    }
                                }
                            }
                        }
                    }
                    // Non-null means no NA was seen; the list gets every integer from gmin to gmax
                    // inclusive, e.g. 10 to 50 gives 41 entries. If gmin exceeds gmax, as when the
                    // range held only one pair and gmax stayed -1, nothing is added.
                    if (listParameters != null)
                    {
                        for (int c = gmin; c <= gmax; c++)
                        {
                            listParameters.Add(c.ToString());
                        }
                    }
                    else
                    {
                        // This branch runs only when listParameters is null, so a new list is
                        // created and filled with the full range "0".."100".
                        listParameters = new List<string>();
                        for (int c = 0; c <= 100; c++)
                        {
                            listParameters.Add(c.ToString());

                        }
                    }
                }
                catch (Exception) { }
            }
            catch (Exception) { }

           

            // Exactly one inner list is added. It may be empty or partly filled after an
            // exception, or null if an exception was thrown after an NA line and before the
            // fallback ran.
            parameters.Add(listParameters);
            // Returned as object; callers cast it back to the nested list shape.
            return parameters;
        }
    }
}
