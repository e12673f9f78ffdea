/*
 * Handles the contrast setting. HandleRequest sends the "kg" command through the shared Helper,
 * passing the request's Settings on a set and the placeholder "ff" otherwise. GetParameters reads
 * the model's .cmd file and takes a range of two-digit hex pairs from a "kg:" line. It turns each
 * end into a decimal number with ConvertContrastCLIToMDM, then lists every value in that range as
 * unpadded upper-case hex. Two lookup tables translate between the hex strings "00" to "64" and
 * the decimal strings "0" to "100", one for each direction.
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
    /// <summary>
    /// Holds only static members, and the one shared value is the fixed command code, so no call
    /// depends on an earlier one.
    /// </summary>
    public class Contrast
    {
        /// <summary>
        /// Command code handed to Helper.HandleRequest on every request; GetParameters searches the
        /// .cmd file for the same code followed by a colon, "kg:", as a literal.
        /// </summary>
        private static string _commandCode = "kg";
        // Request to DotNet lib
        public static string HandleRequest(MDMControlRequest request)
        {
            // Placeholder sent for any command other than SetValue, so a read still carries a
            // value field; only SetValue replaces it with the caller's value.
            string settingsValue = "ff";

            if (request.Command == MDMControlCommand.SetValue)
            {
                // Settings is passed through exactly as given: no lookup table or range check in
                // this class is applied to it.
                settingsValue = request.Settings;
            }

            // The helper's string result is returned as is; this method adds no parsing of the
            // reply.
            return Helper.HandleRequest(request, _commandCode, settingsValue);

        }


        /// <summary>
        /// Turns a two-digit hex string into its decimal form, for example "1F" to "31" and "64" to
        /// "100". Input is upper-cased first, so "0a" matches the "0A" case and gives "10". Any
        /// string outside "00" to "64", including a one-digit "A" or a three-digit string, falls
        /// through and returns null; a null argument throws at ToUpper.
        /// </summary>
        private static string ConvertContrastCLIToMDM(string data)
        {
            string convertData = null;

            // Upper-casing makes the lookup case-insensitive for the letter digits A to F; the
            // table holds one case per value, 101 in all.
            switch (data.ToUpper())
            {
                case "00":
                    convertData = "0";
                    break;
                case "01":
                    convertData = "1";
                    break;
                case "02":
                    convertData = "2";
                    break;
                case "03":
                    convertData = "3";
                    break;
                case "04":
                    convertData = "4";
                    break;
                case "05":
                    convertData = "5";
                    break;
                case "06":
                    convertData = "6";
                    break;
                case "07":
                    convertData = "7";
                    break;
                case "08":
                    convertData = "8";
                    break;
                case "09":
                    convertData = "9";
                    break;
                // First case with a letter digit; from here on, lower-case input matches only
                // because of the ToUpper above.
                case "0A":
                    convertData = "10";
                    break;
                case "0B":
                    convertData = "11";
                    break;
                case "0C":
                    convertData = "12";
                    break;
                case "0D":
                    convertData = "13";
                    break;
                case "0E":
                    convertData = "14";
                    break;
                case "0F":
                    convertData = "15";
                    break;
                // Hex "10" is sixteen, not ten: the same digits mean different numbers in the two
                // tables, so the direction of a call matters.
                case "10":
                    convertData = "16";
                    break;
                case "11":
                    convertData = "17";
                    break;
                case "12":
                    convertData = "18";
                    break;
                case "13":
                    convertData = "19";
                    break;
                case "14":
                    convertData = "20";
                    break;
                case "15":
                    convertData = "21";
                    break;
                case "16":
                    convertData = "22";
                    break;
                case "17":
                    convertData = "23";
                    break;
                case "18":
                    convertData = "24";
                    break;
                case "19":
                    convertData = "25";
                    break;
                case "1A":
                    convertData = "26";
                    break;
                case "1B":
                    convertData = "27";
                    break;
                case "1C":
                    convertData = "28";
                    break;
                case "1D":
                    convertData = "29";
                    break;
                case "1E":
                    convertData = "30";
                    break;
                case "1F":
                    convertData = "31";
                    break;
                case "20":
                    convertData = "32";
                    break;
                case "21":
                    convertData = "33";
                    break;
                case "22":
                    convertData = "34";
                    break;
                case "23":
                    convertData = "35";
                    break;
                case "24":
                    convertData = "36";
                    break;
                case "25":
                    convertData = "37";
                    break;
                case "26":
                    convertData = "38";
                    break;
                case "27":
                    convertData = "39";
                    break;
                case "28":
                    convertData = "40";
                    break;
                case "29":
                    convertData = "41";
                    break;
                case "2A":
                    convertData = "42";
                    break;
                case "2B":
                    convertData = "43";
                    break;
                case "2C":
                    convertData = "44";
                    break;
                case "2D":
                    convertData = "45";
                    break;
                case "2E":
                    convertData = "46";
                    break;
                case "2F":
                    convertData = "47";
                    break;
                case "30":
                    convertData = "48";
                    break;
                case "31":
                    convertData = "49";
                    break;
                case "32":
                    convertData = "50";
                    break;
                case "33":
                    convertData = "51";
                    break;
                case "34":
                    convertData = "52";
                    break;
                case "35":
                    convertData = "53";
                    break;
                case "36":
                    convertData = "54";
                    break;
                case "37":
                    convertData = "55";
                    break;
                case "38":
                    convertData = "56";
                    break;
                case "39":
                    convertData = "57";
                    break;
                case "3A":
                    convertData = "58";
                    break;
                case "3B":
                    convertData = "59";
                    break;
                case "3C":
                    convertData = "60";
                    break;
                case "3D":
                    convertData = "61";
                    break;
                case "3E":
                    convertData = "62";
                    break;
                case "3F":
                    convertData = "63";
                    break;
                case "40":
                    convertData = "64";
                    break;
                case "41":
                    convertData = "65";
                    break;
                case "42":
                    convertData = "66";
                    break;
                case "43":
                    convertData = "67";
                    break;
                case "44":
                    convertData = "68";
                    break;
                case "45":
                    convertData = "69";
                    break;
                case "46":
                    convertData = "70";
                    break;
                case "47":
                    convertData = "71";
                    break;
                case "48":
                    convertData = "72";
                    break;
                case "49":
                    convertData = "73";
                    break;
                case "4A":
                    convertData = "74";
                    break;
                case "4B":
                    convertData = "75";
                    break;
                case "4C":
                    convertData = "76";
                    break;
                case "4D":
                    convertData = "77";
                    break;
                case "4E":
                    convertData = "78";
                    break;
                case "4F":
                    convertData = "79";
                    break;
                case "50":
                    convertData = "80";
                    break;
                case "51":
                    convertData = "81";
                    break;
                case "52":
                    convertData = "82";
                    break;
                case "53":
                    convertData = "83";
                    break;
                case "54":
                    convertData = "84";
                    break;
                case "55":
                    convertData = "85";
                    break;
                case "56":
                    convertData = "86";
                    break;
                case "57":
                    convertData = "87";
                    break;
                case "58":
                    convertData = "88";
                    break;
                case "59":
                    convertData = "89";
                    break;
                case "5A":
                    convertData = "90";
                    break;
                case "5B":
                    convertData = "91";
                    break;
                case "5C":
                    convertData = "92";
                    break;
                case "5D":
                    convertData = "93";
                    break;
                case "5E":
                    convertData = "94";
                    break;
                case "5F":
                    convertData = "95";
                    break;
                case "60":
                    convertData = "96";
                    break;
                case "61":
                    convertData = "97";
                    break;
                case "62":
                    convertData = "98";
                    break;
                case "63":
                    convertData = "99";
                    break;
                // Last case: hex "64" is decimal 100, the top of the range both tables cover.
                case "64":
                    convertData = "100";
                    break;
            }

            // Null means no case matched; Int32.Parse in GetParameters throws on it, and the catch
            // there absorbs that exception.
            return convertData;
        }

        /// <summary>
        /// Reverse of ConvertContrastCLIToMDM: decimal "0" to "100" become two-digit upper-case
        /// hex, for example "31" to "1F" and "100" to "64". Decimal input must have no leading
        /// zero, so "05" matches no case and returns null, while "5" gives "05". Every matched
        /// output is two characters, zero-padded, unlike the unpadded values GetParameters builds
        /// with ToString("X").
        /// </summary>
        private static string ConvertContrastMDMToCLI(string data)
        {
            string convertData = null;

            // ToUpper changes nothing for these all-digit cases; any string containing a letter
            // fails to match.
            switch (data.ToUpper())
            {
                case "0":
                    convertData = "00";
                    break;
                case "1":
                    convertData = "01";
                    break;
                case "2":
                    convertData = "02";
                    break;
                case "3":
                    convertData = "03";
                    break;
                case "4":
                    convertData = "04";
                    break;
                case "5":
                    convertData = "05";
                    break;
                case "6":
                    convertData = "06";
                    break;
                case "7":
                    convertData = "07";
                    break;
                case "8":
                    convertData = "08";
                    break;
                case "9":
                    convertData = "09";
                    break;
                // Decimal "10" is the first value that needs a letter digit, giving "0A".
                case "10":
                    convertData = "0A";
                    break;
                case "11":
                    convertData = "0B";
                    break;
                case "12":
                    convertData = "0C";
                    break;
                case "13":
                    convertData = "0D";
                    break;
                case "14":
                    convertData = "0E";
                    break;
                case "15":
                    convertData = "0F";
                    break;
                case "16":
                    convertData = "10";
                    break;
                case "17":
                    convertData = "11";
                    break;
                case "18":
                    convertData = "12";
                    break;
                case "19":
                    convertData = "13";
                    break;
                case "20":
                    convertData = "14";
                    break;
                case "21":
                    convertData = "15";
                    break;
                case "22":
                    convertData = "16";
                    break;
                case "23":
                    convertData = "17";
                    break;
                case "24":
                    convertData = "18";
                    break;
                case "25":
                    convertData = "19";
                    break;
                case "26":
                    convertData = "1A";
                    break;
                case "27":
                    convertData = "1B";
                    break;
                case "28":
                    convertData = "1C";
                    break;
                case "29":
                    convertData = "1D";
                    break;
                case "30":
                    convertData = "1E";
                    break;
                case "31":
                    convertData = "1F";
                    break;
                case "32":
                    convertData = "20";
                    break;
                case "33":
                    convertData = "21";
                    break;
                case "34":
                    convertData = "22";
                    break;
                case "35":
                    convertData = "23";
                    break;
                case "36":
                    convertData = "24";
                    break;
                case "37":
                    convertData = "25";
                    break;
                case "38":
                    convertData = "26";
                    break;
                case "39":
                    convertData = "27";
                    break;
                case "40":
                    convertData = "28";
                    break;
                case "41":
                    convertData = "29";
                    break;
                case "42":
                    convertData = "2A";
                    break;
                case "43":
                    convertData = "2B";
                    break;
                case "44":
                    convertData = "2C";
                    break;
                case "45":
                    convertData = "2D";
                    break;
                case "46":
                    convertData = "2E";
                    break;
                case "47":
                    convertData = "2F";
                    break;
                case "48":
                    convertData = "30";
                    break;
                case "49":
                    convertData = "31";
                    break;
                case "50":
                    convertData = "32";
                    break;
                case "51":
                    convertData = "33";
                    break;
                case "52":
                    convertData = "34";
                    break;
                case "53":
                    convertData = "35";
                    break;
                case "54":
                    convertData = "36";
                    break;
                case "55":
                    convertData = "37";
                    break;
                case "56":
                    convertData = "38";
                    break;
                case "57":
                    convertData = "39";
                    break;
                case "58":
                    convertData = "3A";
                    break;
                case "59":
                    convertData = "3B";
                    break;
                case "60":
                    convertData = "3C";
                    break;
                case "61":
                    convertData = "3D";
                    break;
                case "62":
                    convertData = "3E";
                    break;
                case "63":
                    convertData = "3F";
                    break;
                case "64":
                    convertData = "40";
                    break;
                case "65":
                    convertData = "41";
                    break;
                case "66":
                    convertData = "42";
                    break;
                case "67":
                    convertData = "43";
                    break;
                case "68":
                    convertData = "44";
                    break;
                case "69":
                    convertData = "45";
                    break;
                case "70":
                    convertData = "46";
                    break;
                case "71":
                    convertData = "47";
                    break;
                case "72":
                    convertData = "48";
                    break;
                case "73":
                    convertData = "49";
                    break;
                case "74":
                    convertData = "4A";
                    break;
                case "75":
                    convertData = "4B";
                    break;
                case "76":
                    convertData = "4C";
                    break;
                case "77":
                    convertData = "4D";
                    break;
                case "78":
                    convertData = "4E";
                    break;
                case "79":
                    convertData = "4F";
                    break;
                case "80":
                    convertData = "50";
                    break;
                case "81":
                    convertData = "51";
                    break;
                case "82":
                    convertData = "52";
                    break;
                case "83":
                    convertData = "53";
                    break;
                case "84":
                    convertData = "54";
                    break;
                case "85":
                    convertData = "55";
                    break;
                case "86":
                    convertData = "56";
                    break;
                case "87":
                    convertData = "57";
                    break;
                case "88":
                    convertData = "58";
                    break;
                case "89":
                    convertData = "59";
                    break;
                case "90":
                    convertData = "5A";
                    break;
                case "91":
                    convertData = "5B";
                    break;
                case "92":
                    convertData = "5C";
                    break;
                case "93":
                    convertData = "5D";
                    break;
                case "94":
                    convertData = "5E";
                    break;
                case "95":
                    convertData = "5F";
                    break;
                case "96":
                    convertData = "60";
                    break;
                case "97":
                    convertData = "61";
                    break;
                case "98":
                    convertData = "62";
                    break;
                case "99":
                    convertData = "63";
                    break;
                // Only three-digit case; anything above 100 returns null.
                case "100":
                    convertData = "64";
                    break;
            }

            // Null for any input outside "0" to "100".
            return convertData;
        }

        /// <summary>
        /// Builds the list of contrast values offered for the model: one inner list wrapped in an
        /// outer list. The first two-digit pair of the "kg:" entry in the model's .cmd file sets
        /// the start of the range and the last pair sets the end. An "NA" entry gives the full 0 to
        /// 100 instead. Any exception, such as a missing file, is swallowed, and values is returned
        /// as it stood at that point.
        /// </summary>
        public static Object GetParameters(MDMControlRequest req)
        {
            // The outer list always receives exactly one entry, values, after the try, even when
            // an exception was caught.
            IList<IList<string>> parameters = new List<IList<string>>();
            IList<string> values = new List<string>();

            try
            {
                // An empty CmdPath falls back to a "cmd" folder under the current working
                // directory; any other value is used as given and joined to the file name with a
                // backslash.
                string path = (req.CmdPath == "") ? Directory.GetCurrentDirectory() + "\\" + "cmd" : req.CmdPath;

                // The file name is the model name plus ".cmd"; if the file cannot be opened the
                // constructor throws, the catch below absorbs it, and values stays an empty list.
                StreamReader sr = new StreamReader(path + "\\" + req.ModelName + ".cmd");

                string line;
                // Minus one on both means no range has been read. With no "kg:" line, min stays
                // -1 and the loop below adds nothing.
                int min = -1;
                // Set only by pairs after the first, so it stays -1 when the value holds a single
                // pair.
                int max = -1;

                // Disposes the reader when the loop ends, whether at end of file or through an
                // exception thrown by the parsing inside it.
                using (sr)
                while ((line = sr.ReadLine()) != null)
                {
                    // Matches "kg:" anywhere in the line, not just at its start. When several
                    // lines match, each one overwrites min and max, so the last matching line
                    // decides the range; an "NA" line sets values to null, and no later line
                    // undoes that.
                    if (line.Contains("kg:"))
                    {

                        string hexValue = "";

                        char[] delimiterChars = { ':' };
                        // Splitting "kg:0A14" on colons gives {"kg", "0A14"}.
                        string[] words = line.Split(delimiterChars);

                        for (int i = 0; i < words.Length; i++)
                        {
                            // Keeps the odd-indexed pieces, so with more than one colon the last
                            // odd index wins: "kg:0014:x:0A14" gives "0A14".
                            if (i % 2 != 0)hexValue = words[i];
                        }

                        // Contains, so "NA" anywhere in the value counts; the fallback after the
                        // loop later replaces the null with a full list.
                        if (hexValue.Contains("NA"))
                        {
                            values = null;
                        }
                        else
                        {

                            // Walks the value two characters at a time: the pair at index 0 sets
                            // min and every later pair overwrites max. For "0A14", "0A" gives min
                            // 10 and "14" gives max 20. An odd length makes the final Substring
                            // throw, and a pair outside "00" to "64" makes Int32.Parse throw on
                            // the null lookup result; both end in the catch.
                            for (int i = 0; i < hexValue.Length; i += 2)
                            {
                                if (i == 0)
                                    min = Int32.Parse(ConvertContrastCLIToMDM(hexValue.Substring(i, 2)));
                               
                                else
                                    max = Int32.Parse(ConvertContrastCLIToMDM(hexValue.Substring(i, 2)));

                            }
                        }
                    }
                }


                // A non-null list means no "NA" entry was seen.
                if (values != null)
                {
                    // Adds every integer from min to max inclusive. A min of -1 means no range was
                    // read; a value with only one pair leaves max at -1 and adds nothing, as does
                    // a max below min. With min 10 and max 20 the list runs "A", "B", ... "F",
                    // "10" ... "14": eleven entries.
                    while (min >= 0 && !(min > max))
                    {
                        // ToString("X") gives upper-case hex with no padding, so 5 becomes "5",
                        // not the two-digit "05" form that the lookup tables use.
                        values.Add(min.ToString("X"));
                        min++;
                    }
                }
                else
                {
                    // NA fallback: a fresh list of all 101 values, "0" to "64" in hex, the same
                    // span the lookup tables cover.
                    values = new List<string>();
                    for (int i = 0; i <= 100; i++)
                        values.Add(i.ToString("X"));
                }


            }
            catch (Exception ex)
            {
            }
            // Added outside the try so that an empty or partly built list is still returned when
            // reading fails.
            parameters.Add(values);

            // The static type is Object, but the value is always the IList<IList<string>> built
            // above.
            return parameters;
        }
    }
}
