/*
 * Handles the "df" tile position. The device side writes it as two-digit uppercase hexadecimal,
 * and the MDM side as decimal text from 0 to 50. HandleRequest converts Settings to hex only for
 * SetValue, otherwise sends "ff", and passes the code and data to Helper.HandleRequest. The two
 * private converters are inverse lookup tables over the same 51 values. GetParameters offers those
 * decimal values unless the model's .cmd file marks "df:" as "NA".
 */
using SuperSignControl.DotnetLib.DriverHelper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using SuperSignControl.DotnetLib.Common;

namespace SuperSignControl.DotnetLib.Features {
    public class TileVPosition {
        private static string _commandCode = "df";

        /// <summary>
        /// A Settings value the converter does not list, such as "51" or "05", reaches
        /// Helper.HandleRequest as null data.
        /// </summary>
        public static string HandleRequest(MDMControlRequest request) {
            string data = (request.Command == MDMControlCommand.SetValue)
                ? ConvertTileVPositionMDMToCLI(request.Settings)
                : "ff";
            return Helper.HandleRequest(request, _commandCode, data);
        }


        /// <summary>
        /// Maps a two-character hex code to its decimal text: the result is 16 times the first
        /// digit plus the second. ToUpper lets lowercase hex match, so "2a" gives "42". Codes past
        /// "32", single characters and any other text return null.
        /// </summary>
        private static string ConvertTileVPositionCLIToMDM(string data)
        {
            string ret = null;
            switch (data.ToUpper())
            {
                case "00":
                    ret = "0";
                    break;
                case "01":
                    ret = "1";
                    break;
                case "02":
                    ret = "2";
                    break;
                case "03":
                    ret = "3";
                    break;
                case "04":
                    ret = "4";
                    break;
                case "05":
                    ret = "5";
                    break;
                case "06":
                    ret = "6";
                    break;
                case "07":
                    ret = "7";
                    break;
                case "08":
                    ret = "8";
                    break;
                case "09":
                    ret = "9";
                    break;
                // Hex letters start here: 0x0A is 10. The table runs through 0x0F, which is 15,
                // before the high digit rolls over.
                case "0A":
                    ret = "10";
                    break;
                case "0B":
                    ret = "11";
                    break;
                case "0C":
                    ret = "12";
                    break;
                case "0D":
                    ret = "13";
                    break;
                case "0E":
                    ret = "14";
                    break;
                case "0F":
                    ret = "15";
                    break;
                // 0x10 is 1×16+0 = 16. From here on, the key and its result no longer read alike:
                // "10" means sixteen, not ten.
                case "10":
                    ret = "16";
                    break;
                case "11":
                    ret = "17";
                    break;
                case "12":
                    ret = "18";
                    break;
                case "13":
                    ret = "19";
                    break;
                case "14":
                    ret = "20";
                    break;
                case "15":
                    ret = "21";
                    break;
                case "16":
                    ret = "22";
                    break;
                case "17":
                    ret = "23";
                    break;
                case "18":
                    ret = "24";
                    break;
                case "19":
                    ret = "25";
                    break;
                case "1A":
                    ret = "26";
                    break;
                case "1B":
                    ret = "27";
                    break;
                case "1C":
                    ret = "28";
                    break;
                case "1D":
                    ret = "29";
                    break;
                case "1E":
                    ret = "30";
                    break;
                case "1F":
                    ret = "31";
                    break;
                // 0x20 is 2×16 = 32. Each key in this block adds one to that.
                case "20":
                    ret = "32";
                    break;
                case "21":
                    ret = "33";
                    break;
                case "22":
                    ret = "34";
                    break;
                case "23":
                    ret = "35";
                    break;
                case "24":
                    ret = "36";
                    break;
                case "25":
                    ret = "37";
                    break;
                case "26":
                    ret = "38";
                    break;
                case "27":
                    ret = "39";
                    break;
                case "28":
                    ret = "40";
                    break;
                case "29":
                    ret = "41";
                    break;
                // 0x2A is 32+10 = 42.
                case "2A":
                    ret = "42";
                    break;
                case "2B":
                    ret = "43";
                    break;
                case "2C":
                    ret = "44";
                    break;
                case "2D":
                    ret = "45";
                    break;
                case "2E":
                    ret = "46";
                    break;
                case "2F":
                    ret = "47";
                    break;
                case "30":
                    ret = "48";
                    break;
                case "31":
                    ret = "49";
                    break;
                // 0x32 is 3×16+2 = 50, the top of the range. "33" or higher falls through the
                // switch and returns null.
                case "32":
                    ret = "50";
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Inverse of the table above: exact decimal text from "0" to "50" becomes a two-digit
        /// uppercase hex code. There is no numeric parsing, so "5" matches but "05", " 5" or "5.0"
        /// return null. ToUpper changes nothing for digit strings, and a null Settings throws
        /// NullReferenceException there.
        /// </summary>
        private static string ConvertTileVPositionMDMToCLI(string data)
        {
            string ret = null;
            switch (data.ToUpper())
            {
                // Single-digit values gain a leading zero, so every result is exactly two
                // characters, matching the width the other converter reads.
                case "0":
                    ret = "00";
                    break;
                case "1":
                    ret = "01";
                    break;
                case "2":
                    ret = "02";
                    break;
                case "3":
                    ret = "03";
                    break;
                case "4":
                    ret = "04";
                    break;
                case "5":
                    ret = "05";
                    break;
                case "6":
                    ret = "06";
                    break;
                case "7":
                    ret = "07";
                    break;
                case "8":
                    ret = "08";
                    break;
                case "9":
                    ret = "09";
                    break;
                // Decimal 10 is hex 0A. Keys "10" to "15" map to "0A" through "0F".
                case "10":
                    ret = "0A";
                    break;
                case "11":
                    ret = "0B";
                    break;
                case "12":
                    ret = "0C";
                    break;
                case "13":
                    ret = "0D";
                    break;
                case "14":
                    ret = "0E";
                    break;
                case "15":
                    ret = "0F";
                    break;
                // Decimal 16 = 1×16+0 becomes "10". The same text "10" therefore stands for
                // different numbers on the two sides of this mapping.
                case "16":
                    ret = "10";
                    break;
                case "17":
                    ret = "11";
                    break;
                case "18":
                    ret = "12";
                    break;
                case "19":
                    ret = "13";
                    break;
                case "20":
                    ret = "14";
                    break;
                case "21":
                    ret = "15";
                    break;
                case "22":
                    ret = "16";
                    break;
                case "23":
                    ret = "17";
                    break;
                case "24":
                    ret = "18";
                    break;
                case "25":
                    ret = "19";
                    break;
                case "26":
                    ret = "1A";
                    break;
                case "27":
                    ret = "1B";
                    break;
                case "28":
                    ret = "1C";
                    break;
                case "29":
                    ret = "1D";
                    break;
                case "30":
                    ret = "1E";
                    break;
                case "31":
                    ret = "1F";
                    break;
                // 32 = 2×16, hence "20".
                case "32":
                    ret = "20";
                    break;
                case "33":
                    ret = "21";
                    break;
                case "34":
                    ret = "22";
                    break;
                case "35":
                    ret = "23";
                    break;
                case "36":
                    ret = "24";
                    break;
                case "37":
                    ret = "25";
                    break;
                case "38":
                    ret = "26";
                    break;
                case "39":
                    ret = "27";
                    break;
                case "40":
                    ret = "28";
                    break;
                case "41":
                    ret = "29";
                    break;
                case "42":
                    ret = "2A";
                    break;
                case "43":
                    ret = "2B";
                    break;
                case "44":
                    ret = "2C";
                    break;
                case "45":
                    ret = "2D";
                    break;
                case "46":
                    ret = "2E";
                    break;
                case "47":
                    ret = "2F";
                    break;
                case "48":
                    ret = "30";
                    break;
                case "49":
                    ret = "31";
                    break;
                // 50 = 3×16+2 gives "32", the last entry. "51" and above return null.
                case "50":
                    ret = "32";
                    break;
            }
            
            return ret;
        }

        /// <summary>
        /// Opens "&lt;CmdPath&gt;\&lt;ModelName&gt;.cmd", or a "cmd" folder under the current
        /// directory when CmdPath is empty. Any exception, a missing file included, is swallowed
        /// and leaves the list empty. The result wraps one list, whose entries match the decimal
        /// keys ConvertTileVPositionMDMToCLI accepts.
        /// </summary>
        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> output = new List<IList<string>>();
            IList<string> listValues = new List<string>();

            try
            {
                string path = (req.CmdPath == "") ? Directory.GetCurrentDirectory() + @"\cmd" : req.CmdPath;
                StreamReader file = new StreamReader(path + "\\" + req.ModelName + ".cmd");
                string ln;
                using (file)
                while ((ln = file.ReadLine()) != null)
                {
                    // Contains matches "df:" anywhere in the line, and the loop stops at the first
                    // such line.
                    if (ln.Contains("df:"))
                    {
                        string value = "";
                        string[] s = ln.Split(':');

                        for (int i = 0; i < s.Length; i++)
                        {
                            // Keeps the last odd-indexed piece after splitting on colons. "df:NA"
                            // leaves "NA", and "a:b:df:0032" leaves "0032".
                            if (i % 2 != 0)
                                value = s[i];
                        }

                        if (value.Contains("NA"))
                        {
                            // Null replaces the list and the loop stops, so the output holds a
                            // single null entry rather than an empty list.
                            listValues = null;
                            break;
                        }

                        // The value's digits are not read. Whenever the value lacks "NA", the list
                        // is "0" through "50", which is 51 entries.
                        for (int i = 0; !(i > 50); i++)
                        {
                            listValues.Add(i.ToString());
                        }

                        break;

                    }

                }
            }
            catch { }



            output.Add(listValues);
            return output;
        }
    }
}
