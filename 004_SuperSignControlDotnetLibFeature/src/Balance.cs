/*
 * Translates a balance setting between request-side labels (TXT_LEFT50 down to TXT_LEFT1, then
 * "0", then TXT_RIGHT1 up to TXT_RIGHT50) and two-character hex codes from 00 to 64, that is, 0 to
 * 100. It also reports which labels a model accepts. HandleRequest turns a SetValue request's
 * label into its code, or uses "ff" for any other command, and passes it with the command code
 * "kt" to DriverHelper.Helper.HandleRequest. GetParameters reads a per-model .cmd file from the
 * working directory and returns the full label list, an empty list or null, depending on the kt:
 * lines it finds. The label list and both converters share one ordering, so position n, hex value
 * n and the matching label must stay aligned in all three places.
 */
using SuperSignControl.DotnetLib.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    /// <summary>
    /// All members are static and no instance state exists. The only shared value is the command
    /// code field, which is read by HandleRequest on every call.
    /// </summary>
    public class Balance
    {
        /// <summary>
        /// Entry point for a balance request. For example, SetValue with Settings "TXT_RIGHT10"
        /// sends "3C". Any other command sends "ff" without reading Settings. A label not found in
        /// the table makes the code null, and that null is handed on unchanged. A null Settings
        /// with SetValue throws NullReferenceException from ToUpper inside the converter.
        /// </summary>
        public static string HandleRequest(MDMControlRequest request)
        {
            // Only the SetValue branch consults Settings. Every other command value falls to the
            // fixed "ff", so Settings may be empty or null for those commands.
            string code = request.Command == MDMControlCommand.SetValue ? ConvertBalanceMDMToCLI(request.Settings) : "ff";

            // Passes the original request, the "kt" command code and the chosen value to the
            // shared driver helper, and returns its string result unchanged.
            return DriverHelper.Helper.HandleRequest(request, _commandCode, code);
        }

        /// <summary>
        /// Command code passed to the driver helper. GetParameters searches the .cmd file for the
        /// literal "kt:" separately, so changing this field does not change that search.
        /// </summary>
        static string _commandCode = "kt";

        /// <summary>
        /// Maps a two-digit hex code back to its label. A value v below 50 gives TXT_LEFT(50 − v),
        /// exactly 50 (hex 32) gives "0", and a value above 50 gives TXT_RIGHT(v − 50). For
        /// example, "0A" is 10 and yields TXT_LEFT40, while "3C" is 60 and yields TXT_RIGHT10.
        /// </summary>
        private static string ConvertBalanceCLIToMDM(string data)
        {
            // null doubles as the "no match" result. It is replaced only when one of the 101 cases
            // hits.
            string retval = null;
            // Upper-casing lets lower-case hex such as "3c" match "3C". A null argument throws
            // here. Codes above 64, or without the leading zero (for example "A" instead of "0A"),
            // reach the default branch.
            switch (data.ToUpper())
            {
                // Cases run in numeric order from 00 to 64, with left labels counting down toward
                // the centre.
                case "00":
                    retval = "TXT_LEFT50";
                    break;
                case "01":
                    retval = "TXT_LEFT49";
                    break;
                case "02":
                    retval = "TXT_LEFT48";
                    break;
                case "03":
                    retval = "TXT_LEFT47";
                    break;
                case "04":
                    retval = "TXT_LEFT46";
                    break;
                case "05":
                    retval = "TXT_LEFT45";
                    break;
                case "06":
                    retval = "TXT_LEFT44";
                    break;
                case "07":
                    retval = "TXT_LEFT43";
                    break;
                case "08":
                    retval = "TXT_LEFT42";
                    break;
                case "09":
                    retval = "TXT_LEFT41";
                    break;
                case "0A":
                    retval = "TXT_LEFT40";
                    break;
                case "0B":
                    retval = "TXT_LEFT39";
                    break;
                case "0C":
                    retval = "TXT_LEFT38";
                    break;
                case "0D":
                    retval = "TXT_LEFT37";
                    break;
                case "0E":
                    retval = "TXT_LEFT36";
                    break;
                case "0F":
                    retval = "TXT_LEFT35";
                    break;
                case "10":
                    retval = "TXT_LEFT34";
                    break;
                case "11":
                    retval = "TXT_LEFT33";
                    break;
                case "12":
                    retval = "TXT_LEFT32";
                    break;
                case "13":
                    retval = "TXT_LEFT31";
                    break;
                case "14":
                    retval = "TXT_LEFT30";
                    break;
                case "15":
                    retval = "TXT_LEFT29";
                    break;
                case "16":
                    retval = "TXT_LEFT28";
                    break;
                case "17":
                    retval = "TXT_LEFT27";
                    break;
                case "18":
                    retval = "TXT_LEFT26";
                    break;
                case "19":
                    retval = "TXT_LEFT25";
                    break;
                case "1A":
                    retval = "TXT_LEFT24";
                    break;
                case "1B":
                    retval = "TXT_LEFT23";
                    break;
                case "1C":
                    retval = "TXT_LEFT22";
                    break;
                case "1D":
                    retval = "TXT_LEFT21";
                    break;
                case "1E":
                    retval = "TXT_LEFT20";
                    break;
                case "1F":
                    retval = "TXT_LEFT19";
                    break;
                case "20":
                    retval = "TXT_LEFT18";
                    break;
                case "21":
                    retval = "TXT_LEFT17";
                    break;
                case "22":
                    retval = "TXT_LEFT16";
                    break;
                case "23":
                    retval = "TXT_LEFT15";
                    break;
                case "24":
                    retval = "TXT_LEFT14";
                    break;
                case "25":
                    retval = "TXT_LEFT13";
                    break;
                case "26":
                    retval = "TXT_LEFT12";
                    break;
                case "27":
                    retval = "TXT_LEFT11";
                    break;
                case "28":
                    retval = "TXT_LEFT10";
                    break;
                case "29":
                    retval = "TXT_LEFT9";
                    break;
                case "2A":
                    retval = "TXT_LEFT8";
                    break;
                case "2B":
                    retval = "TXT_LEFT7";
                    break;
                case "2C":
                    retval = "TXT_LEFT6";
                    break;
                case "2D":
                    retval = "TXT_LEFT5";
                    break;
                case "2E":
                    retval = "TXT_LEFT4";
                    break;
                case "2F":
                    retval = "TXT_LEFT3";
                    break;
                case "30":
                    retval = "TXT_LEFT2";
                    break;
                case "31":
                    retval = "TXT_LEFT1";
                    break;
                // Centre of the scale: hex 32 is 50, the midpoint of 0 to 100. It maps to the
                // plain string "0" rather than a TXT_ label, matching the converter below and the
                // list in GetParameters.
                case "32":
                    retval = "0";
                    break;
                case "33":
                    retval = "TXT_RIGHT1";
                    break;
                case "34":
                    retval = "TXT_RIGHT2";
                    break;
                case "35":
                    retval = "TXT_RIGHT3";
                    break;
                case "36":
                    retval = "TXT_RIGHT4";
                    break;
                case "37":
                    retval = "TXT_RIGHT5";
                    break;
                case "38":
                    retval = "TXT_RIGHT6";
                    break;
                case "39":
                    retval = "TXT_RIGHT7";
                    break;
                case "3A":
                    retval = "TXT_RIGHT8";
                    break;
                case "3B":
                    retval = "TXT_RIGHT9";
                    break;
                case "3C":
                    retval = "TXT_RIGHT10";
                    break;
                case "3D":
                    retval = "TXT_RIGHT11";
                    break;
                case "3E":
                    retval = "TXT_RIGHT12";
                    break;
                case "3F":
                    retval = "TXT_RIGHT13";
                    break;
                case "40":
                    retval = "TXT_RIGHT14";
                    break;
                case "41":
                    retval = "TXT_RIGHT15";
                    break;
                case "42":
                    retval = "TXT_RIGHT16";
                    break;
                case "43":
                    retval = "TXT_RIGHT17";
                    break;
                case "44":
                    retval = "TXT_RIGHT18";
                    break;
                case "45":
                    retval = "TXT_RIGHT19";
                    break;
                case "46":
                    retval = "TXT_RIGHT20";
                    break;
                case "47":
                    retval = "TXT_RIGHT21";
                    break;
                case "48":
                    retval = "TXT_RIGHT22";
                    break;
                case "49":
                    retval = "TXT_RIGHT23";
                    break;
                case "4A":
                    retval = "TXT_RIGHT24";
                    break;
                case "4B":
                    retval = "TXT_RIGHT25";
                    break;
                case "4C":
                    retval = "TXT_RIGHT26";
                    break;
                case "4D":
                    retval = "TXT_RIGHT27";
                    break;
                case "4E":
                    retval = "TXT_RIGHT28";
                    break;
                case "4F":
                    retval = "TXT_RIGHT29";
                    break;
                case "50":
                    retval = "TXT_RIGHT30";
                    break;
                case "51":
                    retval = "TXT_RIGHT31";
                    break;
                case "52":
                    retval = "TXT_RIGHT32";
                    break;
                case "53":
                    retval = "TXT_RIGHT33";
                    break;
                case "54":
                    retval = "TXT_RIGHT34";
                    break;
                case "55":
                    retval = "TXT_RIGHT35";
                    break;
                case "56":
                    retval = "TXT_RIGHT36";
                    break;
                case "57":
                    retval = "TXT_RIGHT37";
                    break;
                case "58":
                    retval = "TXT_RIGHT38";
                    break;
                case "59":
                    retval = "TXT_RIGHT39";
                    break;
                case "5A":
                    retval = "TXT_RIGHT40";
                    break;
                case "5B":
                    retval = "TXT_RIGHT41";
                    break;
                case "5C":
                    retval = "TXT_RIGHT42";
                    break;
                case "5D":
                    retval = "TXT_RIGHT43";
                    break;
                case "5E":
                    retval = "TXT_RIGHT44";
                    break;
                case "5F":
                    retval = "TXT_RIGHT45";
                    break;
                case "60":
                    retval = "TXT_RIGHT46";
                    break;
                case "61":
                    retval = "TXT_RIGHT47";
                    break;
                case "62":
                    retval = "TXT_RIGHT48";
                    break;
                case "63":
                    retval = "TXT_RIGHT49";
                    break;
                case "64":
                    retval = "TXT_RIGHT50";
                    break;
                // Unmatched codes leave retval null, so the caller gets null rather than an
                // exception.
                default:
                    break;
            }
            // The result is one of the 101 labels, or null.
            return retval;
        }

        /// <summary>
        /// Inverse of ConvertBalanceCLIToMDM. TXT_LEFTn maps to the two-digit upper-case hex of 50
        /// − n, TXT_RIGHTn maps to the hex of 50 + n, and "0" maps to 32. For example, TXT_LEFT40
        /// gives 50 − 40 = 10, which is "0A". TXT_RIGHT27 gives 77, which is "4D".
        /// </summary>
        private static string ConvertBalanceMDMToCLI(string data)
        {
            // null is the result when no branch matches. HandleRequest passes it on as the command
            // value.
            string retval = null;
            // Each branch compares the upper-cased input for exact equality. So "txt_left5"
            // matches TXT_LEFT5, and TXT_LEFT5 never matches TXT_LEFT50 by prefix. The chain is
            // tested top to bottom and stops at the first hit, after at most 101 comparisons.
            if (data.ToUpper() == "TXT_LEFT50")
            {
                // Leftmost label maps to 00, the bottom of the range.
                retval = "00";
            }
            else if (data.ToUpper() == "TXT_LEFT49")
            {
                retval = "01";
            }
            else if (data.ToUpper() == "TXT_LEFT48")
            {
                retval = "02";
            }
            else if (data.ToUpper() == "TXT_LEFT47")
            {
                retval = "03";
            }
            else if (data.ToUpper() == "TXT_LEFT46")
            {
                retval = "04";
            }
            else if (data.ToUpper() == "TXT_LEFT45")
            {
                retval = "05";
            }
            else if (data.ToUpper() == "TXT_LEFT44")
            {
                retval = "06";
            }
            else if (data.ToUpper() == "TXT_LEFT43")
            {
                retval = "07";
            }
            else if (data.ToUpper() == "TXT_LEFT42")
            {
                retval = "08";
            }
            else if (data.ToUpper() == "TXT_LEFT41")
            {
                retval = "09";
            }
            else if (data.ToUpper() == "TXT_LEFT40")
            {
                retval = "0A";
            }
            else if (data.ToUpper() == "TXT_LEFT39")
            {
                retval = "0B";
            }
            else if (data.ToUpper() == "TXT_LEFT38")
            {
                retval = "0C";
            }
            else if (data.ToUpper() == "TXT_LEFT37")
            {
                retval = "0D";
            }
            else if (data.ToUpper() == "TXT_LEFT36")
            {
                retval = "0E";
            }
            else if (data.ToUpper() == "TXT_LEFT35")
            {
                retval = "0F";
            }
            else if (data.ToUpper() == "TXT_LEFT34")
            {
                retval = "10";
            }
            else if (data.ToUpper() == "TXT_LEFT33")
            {
                retval = "11";
            }
            else if (data.ToUpper() == "TXT_LEFT32")
            {
                retval = "12";
            }
            else if (data.ToUpper() == "TXT_LEFT31")
            {
                retval = "13";
            }
            else if (data.ToUpper() == "TXT_LEFT30")
            {
                retval = "14";
            }
            else if (data.ToUpper() == "TXT_LEFT29")
            {
                retval = "15";
            }
            else if (data.ToUpper() == "TXT_LEFT28")
            {
                retval = "16";
            }
            else if (data.ToUpper() == "TXT_LEFT27")
            {
                retval = "17";
            }
            else if (data.ToUpper() == "TXT_LEFT26")
            {
                retval = "18";
            }
            else if (data.ToUpper() == "TXT_LEFT25")
            {
                retval = "19";
            }
            else if (data.ToUpper() == "TXT_LEFT24")
            {
                retval = "1A";
            }
            else if (data.ToUpper() == "TXT_LEFT23")
            {
                retval = "1B";
            }
            else if (data.ToUpper() == "TXT_LEFT22")
            {
                retval = "1C";
            }
            else if (data.ToUpper() == "TXT_LEFT21")
            {
                retval = "1D";
            }
            else if (data.ToUpper() == "TXT_LEFT20")
            {
                retval = "1E";
            }
            else if (data.ToUpper() == "TXT_LEFT19")
            {
                retval = "1F";
            }
            else if (data.ToUpper() == "TXT_LEFT18")
            {
                retval = "20";
            }
            else if (data.ToUpper() == "TXT_LEFT17")
            {
                retval = "21";
            }
            else if (data.ToUpper() == "TXT_LEFT16")
            {
                retval = "22";
            }
            else if (data.ToUpper() == "TXT_LEFT15")
            {
                retval = "23";
            }
            else if (data.ToUpper() == "TXT_LEFT14")
            {
                retval = "24";
            }
            else if (data.ToUpper() == "TXT_LEFT13")
            {
                retval = "25";
            }
            else if (data.ToUpper() == "TXT_LEFT12")
            {
                retval = "26";
            }
            else if (data.ToUpper() == "TXT_LEFT11")
            {
                retval = "27";
            }
            else if (data.ToUpper() == "TXT_LEFT10")
            {
                retval = "28";
            }
            else if (data.ToUpper() == "TXT_LEFT9")
            {
                retval = "29";
            }
            else if (data.ToUpper() == "TXT_LEFT8")
            {
                retval = "2A";
            }
            else if (data.ToUpper() == "TXT_LEFT7")
            {
                retval = "2B";
            }
            else if (data.ToUpper() == "TXT_LEFT6")
            {
                retval = "2C";
            }
            else if (data.ToUpper() == "TXT_LEFT5")
            {
                retval = "2D";
            }
            else if (data.ToUpper() == "TXT_LEFT4")
            {
                retval = "2E";
            }
            else if (data.ToUpper() == "TXT_LEFT3")
            {
                retval = "2F";
            }
            else if (data.ToUpper() == "TXT_LEFT2")
            {
                retval = "30";
            }
            else if (data.ToUpper() == "TXT_LEFT1")
            {
                retval = "31";
            }
            else if (data.ToUpper() == "0")
            {
                // The centre label "0" maps to hex 32, which is 50, the midpoint of the 00 to 64
                // range.
                retval = "32";
            }
            else if (data.ToUpper() == "TXT_RIGHT1")
            {
                retval = "33";
            }
            else if (data.ToUpper() == "TXT_RIGHT2")
            {
                retval = "34";
            }
            else if (data.ToUpper() == "TXT_RIGHT3")
            {
                retval = "35";
            }
            else if (data.ToUpper() == "TXT_RIGHT4")
            {
                retval = "36";
            }
            else if (data.ToUpper() == "TXT_RIGHT5")
            {
                retval = "37";
            }
            else if (data.ToUpper() == "TXT_RIGHT6")
            {
                retval = "38";
            }
            else if (data.ToUpper() == "TXT_RIGHT7")
            {
                retval = "39";
            }
            else if (data.ToUpper() == "TXT_RIGHT8")
            {
                retval = "3A";
            }
            else if (data.ToUpper() == "TXT_RIGHT9")
            {
                retval = "3B";
            }
            else if (data.ToUpper() == "TXT_RIGHT10")
            {
                retval = "3C";
            }
            else if (data.ToUpper() == "TXT_RIGHT11")
            {
                retval = "3D";
            }
            else if (data.ToUpper() == "TXT_RIGHT12")
            {
                retval = "3E";
            }
            else if (data.ToUpper() == "TXT_RIGHT13")
            {
                retval = "3F";
            }
            else if (data.ToUpper() == "TXT_RIGHT14")
            {
                retval = "40";
            }
            else if (data.ToUpper() == "TXT_RIGHT15")
            {
                retval = "41";
            }
            else if (data.ToUpper() == "TXT_RIGHT16")
            {
                retval = "42";
            }
            else if (data.ToUpper() == "TXT_RIGHT17")
            {
                retval = "43";
            }
            else if (data.ToUpper() == "TXT_RIGHT18")
            {
                retval = "44";
            }
            else if (data.ToUpper() == "TXT_RIGHT19")
            {
                retval = "45";
            }
            else if (data.ToUpper() == "TXT_RIGHT20")
            {
                retval = "46";
            }
            else if (data.ToUpper() == "TXT_RIGHT21")
            {
                retval = "47";
            }
            else if (data.ToUpper() == "TXT_RIGHT22")
            {
                retval = "48";
            }
            else if (data.ToUpper() == "TXT_RIGHT23")
            {
                retval = "49";
            }
            else if (data.ToUpper() == "TXT_RIGHT24")
            {
                retval = "4A";
            }
            else if (data.ToUpper() == "TXT_RIGHT25")
            {
                retval = "4B";
            }
            else if (data.ToUpper() == "TXT_RIGHT26")
            {
                retval = "4C";
            }
            else if (data.ToUpper() == "TXT_RIGHT27")
            {
                retval = "4D";
            }
            else if (data.ToUpper() == "TXT_RIGHT28")
            {
                retval = "4E";
            }
            else if (data.ToUpper() == "TXT_RIGHT29")
            {
                retval = "4F";
            }
            else if (data.ToUpper() == "TXT_RIGHT30")
            {
                retval = "50";
            }
            else if (data.ToUpper() == "TXT_RIGHT31")
            {
                retval = "51";
            }
            else if (data.ToUpper() == "TXT_RIGHT32")
            {
                retval = "52";
            }
            else if (data.ToUpper() == "TXT_RIGHT33")
            {
                retval = "53";
            }
            else if (data.ToUpper() == "TXT_RIGHT34")
            {
                retval = "54";
            }
            else if (data.ToUpper() == "TXT_RIGHT35")
            {
                retval = "55";
            }
            else if (data.ToUpper() == "TXT_RIGHT36")
            {
                retval = "56";
            }
            else if (data.ToUpper() == "TXT_RIGHT37")
            {
                retval = "57";
            }
            else if (data.ToUpper() == "TXT_RIGHT38")
            {
                retval = "58";
            }
            else if (data.ToUpper() == "TXT_RIGHT39")
            {
                retval = "59";
            }
            else if (data.ToUpper() == "TXT_RIGHT40")
            {
                retval = "5A";
            }
            else if (data.ToUpper() == "TXT_RIGHT41")
            {
                retval = "5B";
            }
            else if (data.ToUpper() == "TXT_RIGHT42")
            {
                retval = "5C";
            }
            else if (data.ToUpper() == "TXT_RIGHT43")
            {
                retval = "5D";
            }
            else if (data.ToUpper() == "TXT_RIGHT44")
            {
                retval = "5E";
            }
            else if (data.ToUpper() == "TXT_RIGHT45")
            {
                retval = "5F";
            }
            else if (data.ToUpper() == "TXT_RIGHT46")
            {
                retval = "60";
            }
            else if (data.ToUpper() == "TXT_RIGHT47")
            {
                retval = "61";
            }
            else if (data.ToUpper() == "TXT_RIGHT48")
            {
                retval = "62";
            }
            else if (data.ToUpper() == "TXT_RIGHT49")
            {
                retval = "63";
            }
            else if (data.ToUpper() == "TXT_RIGHT50")
            {
                // Rightmost label maps to 64, which is 100, the top of the range.
                retval = "64";
            }
            // Any other input, including an empty string or a label with extra spaces, returns
            // null. A null input throws at the first ToUpper.
            return retval;
        }

        /// <summary>
        /// Returns a one-element list of lists for the model named in req. The single entry is an
        /// empty list if no line contains "kt:". It is null if a matching line's value contains
        /// "NA". Otherwise it holds the 101 labels in scale order.
        /// </summary>
        public static object GetParameters(MDMControlRequest req)
        {
            // The outer list always ends with exactly one element, added after the whole file has
            // been read.
            IList<IList<string>> ls = new List<IList<string>>();
            // Starts as an empty list, not null, so a file without any kt: line yields an empty
            // entry rather than a null one.
            IList<string> l = new List<string>();

            // The path is the working directory, then \cmd\, then ModelName, then .cmd, joined
            // with backslashes. For example, ModelName "M1" gives <cwd>\cmd\M1.cmd. The working
            // directory is read at call time. If the folder or file is missing, the StreamReader
            // constructor throws and nothing is returned.
            using (StreamReader sr = new StreamReader(Directory.GetCurrentDirectory() + @"\cmd" + "\\" + req.ModelName + ".cmd"))
            {
            string line;
            // Reads every line to the end of the file. The using block closes the reader even when
            // a later step throws.
            while ((line = sr.ReadLine()) != null)
            {
                // This is a substring test, so "kt:" anywhere in a line counts, not only at its
                // start. Each matching line is processed in file order.
                if (line.Contains("kt:"))
                {
                    StringBuilder builder = new StringBuilder();
                    string response = "";

                    char[] charSeparators = new char[] { ':' };
                    // Splits on every ':' in the line. "kt:NA" gives ["kt","NA"], and "kt:A:B:C"
                    // gives four pieces.
                    string[] strArr = line.Split(charSeparators);
                    // The loop overwrites response at each odd index, so the last odd-indexed
                    // piece wins. "kt:A:B:C" keeps "C" (index 3), and "kt:" leaves response as the
                    // empty piece at index 1.
                    for (int i = 0; i < strArr.Length; i++)
                    {
                        if (i % 2 != 0)
                        {
                            response = strArr[i];
                        }
                    }

                    // Uses Contains, not equality, so any value with NA inside it, such as "xNAy",
                    // marks the setting as unavailable.
                    if (response.Contains("NA"))
                    {
                        // Once null, l stays null for the rest of the file, because the next
                        // branch requires l != null. A later non-NA kt: line cannot restore the
                        // list.
                        l = null;
                    }
                    else if (l != null)
                    {
                        // Labels are added in code order: index i holds the label that
                        // ConvertBalanceCLIToMDM returns for hex i. For example, index 10 is
                        // TXT_LEFT40, matching "0A". Each further non-NA kt: line appends all 101
                        // labels again to the same list.
                        l.Add("TXT_LEFT50");
                        l.Add("TXT_LEFT49");
                        l.Add("TXT_LEFT48");
                        l.Add("TXT_LEFT47");
                        l.Add("TXT_LEFT46");
                        l.Add("TXT_LEFT45");
                        l.Add("TXT_LEFT44");
                        l.Add("TXT_LEFT43");
                        l.Add("TXT_LEFT42");
                        l.Add("TXT_LEFT41");
                        l.Add("TXT_LEFT40");
                        l.Add("TXT_LEFT39");
                        l.Add("TXT_LEFT38");
                        l.Add("TXT_LEFT37");
                        l.Add("TXT_LEFT36");
                        l.Add("TXT_LEFT35");
                        l.Add("TXT_LEFT34");
                        l.Add("TXT_LEFT33");
                        l.Add("TXT_LEFT32");
                        l.Add("TXT_LEFT31");
                        l.Add("TXT_LEFT30");
                        l.Add("TXT_LEFT29");
                        l.Add("TXT_LEFT28");
                        l.Add("TXT_LEFT27");
                        l.Add("TXT_LEFT26");
                        l.Add("TXT_LEFT25");
                        l.Add("TXT_LEFT24");
                        l.Add("TXT_LEFT23");
                        l.Add("TXT_LEFT22");
                        l.Add("TXT_LEFT21");
                        l.Add("TXT_LEFT20");
                        l.Add("TXT_LEFT19");
                        l.Add("TXT_LEFT18");
                        l.Add("TXT_LEFT17");
                        l.Add("TXT_LEFT16");
                        l.Add("TXT_LEFT15");
                        l.Add("TXT_LEFT14");
                        l.Add("TXT_LEFT13");
                        l.Add("TXT_LEFT12");
                        l.Add("TXT_LEFT11");
                        l.Add("TXT_LEFT10");
                        l.Add("TXT_LEFT9");
                        l.Add("TXT_LEFT8");
                        l.Add("TXT_LEFT7");
                        l.Add("TXT_LEFT6");
                        l.Add("TXT_LEFT5");
                        l.Add("TXT_LEFT4");
                        l.Add("TXT_LEFT3");
                        l.Add("TXT_LEFT2");
                        l.Add("TXT_LEFT1");
                        // Index 50, the centre, uses "0", as both converters do for hex 32.
                        l.Add("0");
                        l.Add("TXT_RIGHT1");
                        l.Add("TXT_RIGHT2");
                        l.Add("TXT_RIGHT3");
                        l.Add("TXT_RIGHT4");
                        l.Add("TXT_RIGHT5");
                        l.Add("TXT_RIGHT6");
                        l.Add("TXT_RIGHT7");
                        l.Add("TXT_RIGHT8");
                        l.Add("TXT_RIGHT9");
                        l.Add("TXT_RIGHT10");
                        l.Add("TXT_RIGHT11");
                        l.Add("TXT_RIGHT12");
                        l.Add("TXT_RIGHT13");
                        l.Add("TXT_RIGHT14");
                        l.Add("TXT_RIGHT15");
                        l.Add("TXT_RIGHT16");
                        l.Add("TXT_RIGHT17");
                        l.Add("TXT_RIGHT18");
                        l.Add("TXT_RIGHT19");
                        l.Add("TXT_RIGHT20");
                        l.Add("TXT_RIGHT21");
                        l.Add("TXT_RIGHT22");
                        l.Add("TXT_RIGHT23");
                        l.Add("TXT_RIGHT24");
                        l.Add("TXT_RIGHT25");
                        l.Add("TXT_RIGHT26");
                        l.Add("TXT_RIGHT27");
                        l.Add("TXT_RIGHT28");
                        l.Add("TXT_RIGHT29");
                        l.Add("TXT_RIGHT30");
                        l.Add("TXT_RIGHT31");
                        l.Add("TXT_RIGHT32");
                        l.Add("TXT_RIGHT33");
                        l.Add("TXT_RIGHT34");
                        l.Add("TXT_RIGHT35");
                        l.Add("TXT_RIGHT36");
                        l.Add("TXT_RIGHT37");
                        l.Add("TXT_RIGHT38");
                        l.Add("TXT_RIGHT39");
                        l.Add("TXT_RIGHT40");
                        l.Add("TXT_RIGHT41");
                        l.Add("TXT_RIGHT42");
                        l.Add("TXT_RIGHT43");
                        l.Add("TXT_RIGHT44");
                        l.Add("TXT_RIGHT45");
                        l.Add("TXT_RIGHT46");
                        l.Add("TXT_RIGHT47");
                        l.Add("TXT_RIGHT48");
                        l.Add("TXT_RIGHT49");
                        // Last of the 101 entries, index 100, which corresponds to hex 64.
                        l.Add("TXT_RIGHT50");
                    }
                }
            }
            }
            // Added after the loop, so the result reflects the final state of l: still empty,
            // filled, or set to null by an NA line.
            ls.Add(l);
            // The value is an IList<IList<string>> typed as object, so a reader must cast it back
            // to reach the inner list.
            return ls;
        }
    }
}
