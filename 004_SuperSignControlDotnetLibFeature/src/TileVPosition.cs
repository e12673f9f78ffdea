/*
 * Carries a numeric setting with range 0 to 50 under command code "df". On the MDM side the value
 * is decimal text; on the CLI side it is a two-digit uppercase hex code. HandleRequest converts
 * request.Settings for SetValue, or sends the fixed "ff" for any other command, and passes the
 * result to the helper with "df". The two literal tables are exact inverses of each other over
 * "00"-"32" and "0"-"50". GetParameters offers that same decimal range when the model's .cmd file
 * lists the command and does not mark it "NA".
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    public class TileVPosition
    {
        private static string _commandCode = "df";

        public static string HandleRequest(MDMControlRequest request)
        {
            // For SetValue, decimal text such as "42" becomes the hex code "2A". A Settings value
            // outside 0-50 maps to null, which is handed on unchanged.
            string setValue = (request.Command == MDMControlCommand.SetValue) ? ConvertTileVPositionMDMToCLI(request.Settings) : "ff";
            return DotnetLib.DriverHelper.Helper.HandleRequest(request, _commandCode, setValue);
        }

        /// <summary>
        /// Looks up a two-digit hex code and returns its decimal value, covering "00" through "32"
        /// (0 to 50). ToUpper lets "2a" match the "2A" case, so both give "42". Codes above "32",
        /// single-character input such as "5", and any other text fall to default and return null.
        /// </summary>
        private static string ConvertTileVPositionCLIToMDM(string data)
        {
            string retval = null;
            switch (data.ToUpper())
            {
                // The first ten codes read the same in hex and decimal apart from the leading
                // zero: "07" becomes "7".
                case "00":
                    retval = "0";
                    break;
                case "01":
                    retval = "1";
                    break;
                case "02":
                    retval = "2";
                    break;
                case "03":
                    retval = "3";
                    break;
                case "04":
                    retval = "4";
                    break;
                case "05":
                    retval = "5";
                    break;
                case "06":
                    retval = "6";
                    break;
                case "07":
                    retval = "7";
                    break;
                case "08":
                    retval = "8";
                    break;
                case "09":
                    retval = "9";
                    break;
                // The letter digits start here: "0A" is 0*16+10 = 10, and "0F" is 15.
                case "0A":
                    retval = "10";
                    break;
                case "0B":
                    retval = "11";
                    break;
                case "0C":
                    retval = "12";
                    break;
                case "0D":
                    retval = "13";
                    break;
                case "0E":
                    retval = "14";
                    break;
                case "0F":
                    retval = "15";
                    break;
                // The high digit rolls over: "10" is 1*16+0 = 16, not ten. The same text "10"
                // therefore means different numbers depending on the direction of conversion.
                case "10":
                    retval = "16";
                    break;
                case "11":
                    retval = "17";
                    break;
                case "12":
                    retval = "18";
                    break;
                case "13":
                    retval = "19";
                    break;
                case "14":
                    retval = "20";
                    break;
                case "15":
                    retval = "21";
                    break;
                case "16":
                    retval = "22";
                    break;
                case "17":
                    retval = "23";
                    break;
                case "18":
                    retval = "24";
                    break;
                case "19":
                    retval = "25";
                    break;
                case "1A":
                    retval = "26";
                    break;
                case "1B":
                    retval = "27";
                    break;
                case "1C":
                    retval = "28";
                    break;
                case "1D":
                    retval = "29";
                    break;
                case "1E":
                    retval = "30";
                    break;
                case "1F":
                    retval = "31";
                    break;
                // The last case reaches "32" = 3*16+2 = 50, the top of the range GetParameters
                // offers.
                case "20":
                    retval = "32";
                    break;
                case "21":
                    retval = "33";
                    break;
                case "22":
                    retval = "34";
                    break;
                case "23":
                    retval = "35";
                    break;
                case "24":
                    retval = "36";
                    break;
                case "25":
                    retval = "37";
                    break;
                case "26":
                    retval = "38";
                    break;
                case "27":
                    retval = "39";
                    break;
                case "28":
                    retval = "40";
                    break;
                case "29":
                    retval = "41";
                    break;
                case "2A":
                    retval = "42";
                    break;
                case "2B":
                    retval = "43";
                    break;
                case "2C":
                    retval = "44";
                    break;
                case "2D":
                    retval = "45";
                    break;
                case "2E":
                    retval = "46";
                    break;
                case "2F":
                    retval = "47";
                    break;
                case "30":
                    retval = "48";
                    break;
                case "31":
                    retval = "49";
                    break;
                case "32":
                    retval = "50";
                    break;
                // Anything unlisted, including "33" (51), leaves retval null.
                default:
                    break;
            }
            return retval;
        }

        /// <summary>
        /// Inverse of the table above: decimal text "0" to "50" becomes a two-character uppercase
        /// hex code, with a leading zero where needed. Input must be plain unpadded decimal, so
        /// "05" or " 5" return null. Example: "42" = 2*16+10 gives "2A".
        /// </summary>
        private static string ConvertTileVPositionMDMToCLI(string data)
        {
            string retval = null;
            // ToUpper does not change digit strings. Its only effect here is that a null Settings
            // throws NullReferenceException.
            switch (data.ToUpper())
            {
                case "0":
                    retval = "00";
                    break;
                case "1":
                    retval = "01";
                    break;
                case "2":
                    retval = "02";
                    break;
                case "3":
                    retval = "03";
                    break;
                case "4":
                    retval = "04";
                    break;
                case "5":
                    retval = "05";
                    break;
                case "6":
                    retval = "06";
                    break;
                case "7":
                    retval = "07";
                    break;
                case "8":
                    retval = "08";
                    break;
                case "9":
                    retval = "09";
                    break;
                // Decimal "10" maps to hex "0A", the mirror of the other table's "0A" to "10"
                // case.
                case "10":
                    retval = "0A";
                    break;
                case "11":
                    retval = "0B";
                    break;
                case "12":
                    retval = "0C";
                    break;
                case "13":
                    retval = "0D";
                    break;
                case "14":
                    retval = "0E";
                    break;
                case "15":
                    retval = "0F";
                    break;
                // "16" = 1*16+0 gives "10", the first code with a nonzero high digit.
                case "16":
                    retval = "10";
                    break;
                case "17":
                    retval = "11";
                    break;
                case "18":
                    retval = "12";
                    break;
                case "19":
                    retval = "13";
                    break;
                case "20":
                    retval = "14";
                    break;
                case "21":
                    retval = "15";
                    break;
                case "22":
                    retval = "16";
                    break;
                case "23":
                    retval = "17";
                    break;
                case "24":
                    retval = "18";
                    break;
                case "25":
                    retval = "19";
                    break;
                case "26":
                    retval = "1A";
                    break;
                case "27":
                    retval = "1B";
                    break;
                case "28":
                    retval = "1C";
                    break;
                case "29":
                    retval = "1D";
                    break;
                case "30":
                    retval = "1E";
                    break;
                case "31":
                    retval = "1F";
                    break;
                case "32":
                    retval = "20";
                    break;
                case "33":
                    retval = "21";
                    break;
                case "34":
                    retval = "22";
                    break;
                case "35":
                    retval = "23";
                    break;
                case "36":
                    retval = "24";
                    break;
                case "37":
                    retval = "25";
                    break;
                case "38":
                    retval = "26";
                    break;
                case "39":
                    retval = "27";
                    break;
                case "40":
                    retval = "28";
                    break;
                case "41":
                    retval = "29";
                    break;
                case "42":
                    retval = "2A";
                    break;
                case "43":
                    retval = "2B";
                    break;
                case "44":
                    retval = "2C";
                    break;
                case "45":
                    retval = "2D";
                    break;
                case "46":
                    retval = "2E";
                    break;
                case "47":
                    retval = "2F";
                    break;
                case "48":
                    retval = "30";
                    break;
                case "49":
                    retval = "31";
                    break;
                // "50" is the last entry; "51" and above fall to default and return null.
                case "50":
                    retval = "32";
                    break;
                default:
                    break;
            }
            return retval;
        }

        /// <summary>
        /// Returns a one-element list of lists. The inner list is "0" to "50" when the model's .cmd
        /// file has a "df:" line. It is null when that line's value contains "NA". It stays empty
        /// when there is no such line or the file cannot be read.
        /// </summary>
        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> retval = new List<IList<string>>();
            IList<string> retval1 = new List<string>();
            try
            {
                // The path is built from the current working directory with backslash separators:
                // <cwd>\cmd\<ModelName>.cmd.
                StreamReader sr = new StreamReader(Directory.GetCurrentDirectory() + "\\cmd" + "\\" + req.ModelName + ".cmd");
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    // Only the first line containing "df:" is examined, because every branch below
                    // ends in break.
                    if (line.Contains("df:"))
                    {
                        StringBuilder rtstring = new StringBuilder();
                        string s1 = "";
                        char[] delimiterChars = { ':' };
                        string[] words = line.Split(delimiterChars);
                        // Keeps the last odd-indexed piece after splitting on ':'. For "df:NA"
                        // that is "NA", and for "a:b:c:d" it is "d".
                        for (int i = 0; i < words.Length; i++)
                        {
                            if (i % 2 != 0)
                            {
                                s1 = words[i];
                            }
                        }
                        // "NA" anywhere in that piece marks the setting as unavailable for the
                        // model. Setting retval1 to null makes the returned outer list hold a
                        // single null entry.
                        if (s1.Contains("NA"))
                        {
                            retval1 = null;
                            break;
                        }
                        // The list is fixed at 51 decimal strings matching the conversion tables.
                        // The value on the line is only checked for "NA".
                        for (int i = 0; i <= 50; i++)
                        {
                            retval1.Add(i.ToString());
                        }
                        break;
                    }
                }
            }
            catch { }
            // This runs both after normal completion and after the empty catch has swallowed an
            // error. Whatever retval1 holds at that point, whether full, empty or null, becomes
            // the single entry.
            retval.Add(retval1);
            return retval;
        }
    }
}
