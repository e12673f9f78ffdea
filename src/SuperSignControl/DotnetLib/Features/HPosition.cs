/*
 * Translates a horizontal position setting between a text form ("LEFT 12", "0", "RIGHT 7") and a
 * two-character hex code, and passes requests to Helper.HandleRequest with the fixed command code
 * "fq". HandleRequest is the entry point. For a SetValue command it converts request.Settings from
 * text to its code; for any other command it sends the fixed string "ff". GetParameters builds the
 * list of accepted codes by running every text position through the same text-to-code table. The
 * class keeps no state beyond the command code string, which nothing here changes, so its methods
 * can be called in any order.
 */
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;
using System.Collections.Generic;

namespace SuperSignControl.DotnetLib.Features
{
    /// <summary>
    /// All members are static. The two converters cover the same 101 pairs in opposite directions,
    /// so a change to one table has to be mirrored in the other and in the GetParameters list.
    /// </summary>
    public class HPosition
    {
        /// <summary>
        /// Sent with every request that HandleRequest builds. Reads and writes share this code and
        /// differ only in the data part.
        /// </summary>
        private static string _commandCode = "fq";

        /// <summary>
        /// Chooses the data part by command. SetValue converts request.Settings, so "right 10"
        /// becomes "3C" after upper-casing. Any other command sends "ff".
        /// </summary>
        public static string HandleRequest(MDMControlRequest request)
         {
            // Only the chosen branch of the conditional runs, so Settings is read only for
            // SetValue. It must be non-null then, because the converter calls ToUpper on it. Text
            // outside the table, such as "LEFT 51" or "LEFT 05", yields null, and that null is
            // what goes on as the data argument.
            string data = request.Command == MDMControlCommand.SetValue
                ? ConvertHPositionMDMToCLI(request.Settings)
                : "ff";

            // Whatever Helper.HandleRequest returns is passed back unchanged, so the caller sees
            // that helper's result format.
            return Helper.HandleRequest(request, _commandCode, data);
        }

        /// <summary>
        /// Maps a two-character hex code back to its text position. For a code with value n, values
        /// below 0x32 give LEFT (50 - n), 0x32 gives "0", and values above give RIGHT (n - 50). For
        /// example, "2A" is 42 and gives "LEFT 8"; "3C" is 60 and gives "RIGHT 10". Only codes 00
        /// to 64 match; anything else, including padded or three-character input, returns null. A
        /// null argument throws at ToUpper.
        /// </summary>
        private static string ConvertHPositionCLIToMDM(string data)
        {
            // Stays null when no case matches, because the switch has no default branch. Callers
            // must be ready for a null result.
            string result = null;

            // Upper-casing lets lower-case hex such as "0a" or "3c" match the upper-case labels.
            // Digits are unaffected, and surrounding spaces are not trimmed, so " 32" matches
            // nothing.
            switch (data.ToUpper())
            {
                // Lowest code, value 0, for the furthest left position of 50 steps. Each code one
                // higher is one step less to the left.
                case "00":
                    result = "LEFT 50";
                    break;
                case "01":
                    result = "LEFT 49";
                    break;
                case "02":
                    result = "LEFT 48";
                    break;
                case "03":
                    result = "LEFT 47";
                    break;
                case "04":
                    result = "LEFT 46";
                    break;
                case "05":
                    result = "LEFT 45";
                    break;
                case "06":
                    result = "LEFT 44";
                    break;
                case "07":
                    result = "LEFT 43";
                    break;
                case "08":
                    result = "LEFT 42";
                    break;
                case "09":
                    result = "LEFT 41";
                    break;
                case "0A":
                    result = "LEFT 40";
                    break;
                case "0B":
                    result = "LEFT 39";
                    break;
                case "0C":
                    result = "LEFT 38";
                    break;
                case "0D":
                    result = "LEFT 37";
                    break;
                case "0E":
                    result = "LEFT 36";
                    break;
                // "0F" is 15, so it gives LEFT 35. Letters A to F appear inside each run of
                // sixteen codes.
                case "0F":
                    result = "LEFT 35";
                    break;
                // The labels count in hex, not decimal. "10" comes right after "0F" and is 16,
                // giving LEFT 34.
                case "10":
                    result = "LEFT 34";
                    break;
                case "11":
                    result = "LEFT 33";
                    break;
                case "12":
                    result = "LEFT 32";
                    break;
                case "13":
                    result = "LEFT 31";
                    break;
                case "14":
                    result = "LEFT 30";
                    break;
                case "15":
                    result = "LEFT 29";
                    break;
                case "16":
                    result = "LEFT 28";
                    break;
                case "17":
                    result = "LEFT 27";
                    break;
                case "18":
                    result = "LEFT 26";
                    break;
                case "19":
                    result = "LEFT 25";
                    break;
                case "1A":
                    result = "LEFT 24";
                    break;
                case "1B":
                    result = "LEFT 23";
                    break;
                case "1C":
                    result = "LEFT 22";
                    break;
                case "1D":
                    result = "LEFT 21";
                    break;
                case "1E":
                    result = "LEFT 20";
                    break;
                case "1F":
                    result = "LEFT 19";
                    break;
                case "20":
                    result = "LEFT 18";
                    break;
                case "21":
                    result = "LEFT 17";
                    break;
                case "22":
                    result = "LEFT 16";
                    break;
                case "23":
                    result = "LEFT 15";
                    break;
                case "24":
                    result = "LEFT 14";
                    break;
                case "25":
                    result = "LEFT 13";
                    break;
                case "26":
                    result = "LEFT 12";
                    break;
                case "27":
                    result = "LEFT 11";
                    break;
                case "28":
                    result = "LEFT 10";
                    break;
                // "29" is hex 41, giving LEFT 9, not decimal 29.
                case "29":
                    result = "LEFT 9";
                    break;
                case "2A":
                    result = "LEFT 8";
                    break;
                case "2B":
                    result = "LEFT 7";
                    break;
                case "2C":
                    result = "LEFT 6";
                    break;
                case "2D":
                    result = "LEFT 5";
                    break;
                case "2E":
                    result = "LEFT 4";
                    break;
                case "2F":
                    result = "LEFT 3";
                    break;
                // "30" is 48, so only two left steps remain before the centre.
                case "30":
                    result = "LEFT 2";
                    break;
                case "31":
                    result = "LEFT 1";
                    break;
                // Code 32 (value 50) is the only one that maps to the bare "0", with no LEFT or
                // RIGHT prefix.
                case "32":
                    result = "0";
                    break;
                // From here each higher code is one step further right: 33 is RIGHT 1, 34 is RIGHT
                // 2.
                case "33":
                    result = "RIGHT 1";
                    break;
                case "34":
                    result = "RIGHT 2";
                    break;
                case "35":
                    result = "RIGHT 3";
                    break;
                case "36":
                    result = "RIGHT 4";
                    break;
                case "37":
                    result = "RIGHT 5";
                    break;
                case "38":
                    result = "RIGHT 6";
                    break;
                case "39":
                    result = "RIGHT 7";
                    break;
                case "3A":
                    result = "RIGHT 8";
                    break;
                case "3B":
                    result = "RIGHT 9";
                    break;
                case "3C":
                    result = "RIGHT 10";
                    break;
                case "3D":
                    result = "RIGHT 11";
                    break;
                case "3E":
                    result = "RIGHT 12";
                    break;
                case "3F":
                    result = "RIGHT 13";
                    break;
                case "40":
                    result = "RIGHT 14";
                    break;
                case "41":
                    result = "RIGHT 15";
                    break;
                case "42":
                    result = "RIGHT 16";
                    break;
                case "43":
                    result = "RIGHT 17";
                    break;
                case "44":
                    result = "RIGHT 18";
                    break;
                case "45":
                    result = "RIGHT 19";
                    break;
                case "46":
                    result = "RIGHT 20";
                    break;
                case "47":
                    result = "RIGHT 21";
                    break;
                case "48":
                    result = "RIGHT 22";
                    break;
                case "49":
                    result = "RIGHT 23";
                    break;
                case "4A":
                    result = "RIGHT 24";
                    break;
                case "4B":
                    result = "RIGHT 25";
                    break;
                case "4C":
                    result = "RIGHT 26";
                    break;
                case "4D":
                    result = "RIGHT 27";
                    break;
                case "4E":
                    result = "RIGHT 28";
                    break;
                case "4F":
                    result = "RIGHT 29";
                    break;
                // "50" follows "4F" and is 80, giving RIGHT 30.
                case "50":
                    result = "RIGHT 30";
                    break;
                case "51":
                    result = "RIGHT 31";
                    break;
                case "52":
                    result = "RIGHT 32";
                    break;
                case "53":
                    result = "RIGHT 33";
                    break;
                case "54":
                    result = "RIGHT 34";
                    break;
                case "55":
                    result = "RIGHT 35";
                    break;
                case "56":
                    result = "RIGHT 36";
                    break;
                case "57":
                    result = "RIGHT 37";
                    break;
                case "58":
                    result = "RIGHT 38";
                    break;
                case "59":
                    result = "RIGHT 39";
                    break;
                case "5A":
                    result = "RIGHT 40";
                    break;
                case "5B":
                    result = "RIGHT 41";
                    break;
                case "5C":
                    result = "RIGHT 42";
                    break;
                case "5D":
                    result = "RIGHT 43";
                    break;
                case "5E":
                    result = "RIGHT 44";
                    break;
                case "5F":
                    result = "RIGHT 45";
                    break;
                case "60":
                    result = "RIGHT 46";
                    break;
                case "61":
                    result = "RIGHT 47";
                    break;
                case "62":
                    result = "RIGHT 48";
                    break;
                case "63":
                    result = "RIGHT 49";
                    break;
                // Last matched code, value 100. Higher codes such as "65" fall through and return
                // null.
                case "64":
                    result = "RIGHT 50";
                    break;
            }

            return result;
        }

        /// <summary>
        /// Inverse of the table above: turns text into a two-character upper-case hex code.
        /// Converting a code to text and back therefore yields the upper-case form, so "0a" gives
        /// "LEFT 40", which gives "0A". LEFT k gives the hex of 50 - k and RIGHT k the hex of 50 +
        /// k; for example, "LEFT 8" gives "2A" and "RIGHT 10" gives "3C". Matching is exact after
        /// upper-casing: one space, no leading zeros, no sign. So "LEFT 08", "LEFT  8", "-8" and
        /// any step beyond 50 return null.
        /// </summary>
        private static string ConvertHPositionMDMToCLI(string data)
        {
            // Returned as null when the text matches no case, since the switch has no default
            // branch.
            string result = null;

            // Upper-casing lets "left 5" and "Right 5" match. "0" is unaffected. Surrounding
            // spaces are not trimmed, so " 0" or "RIGHT 5 " does not match. A null argument throws
            // here.
            switch (data.ToUpper())
            {
                // Largest left step, giving the lowest code. The returned codes rise by one for
                // each step toward the right.
                case "LEFT 50":
                    result = "00";
                    break;
                case "LEFT 49":
                    result = "01";
                    break;
                case "LEFT 48":
                    result = "02";
                    break;
                case "LEFT 47":
                    result = "03";
                    break;
                case "LEFT 46":
                    result = "04";
                    break;
                case "LEFT 45":
                    result = "05";
                    break;
                case "LEFT 44":
                    result = "06";
                    break;
                case "LEFT 43":
                    result = "07";
                    break;
                case "LEFT 42":
                    result = "08";
                    break;
                case "LEFT 41":
                    result = "09";
                    break;
                case "LEFT 40":
                    result = "0A";
                    break;
                case "LEFT 39":
                    result = "0B";
                    break;
                case "LEFT 38":
                    result = "0C";
                    break;
                case "LEFT 37":
                    result = "0D";
                    break;
                case "LEFT 36":
                    result = "0E";
                    break;
                // Returned codes always use upper-case hex letters, as here, whatever the case of
                // the input text.
                case "LEFT 35":
                    result = "0F";
                    break;
                case "LEFT 34":
                    result = "10";
                    break;
                case "LEFT 33":
                    result = "11";
                    break;
                case "LEFT 32":
                    result = "12";
                    break;
                case "LEFT 31":
                    result = "13";
                    break;
                case "LEFT 30":
                    result = "14";
                    break;
                case "LEFT 29":
                    result = "15";
                    break;
                case "LEFT 28":
                    result = "16";
                    break;
                case "LEFT 27":
                    result = "17";
                    break;
                case "LEFT 26":
                    result = "18";
                    break;
                case "LEFT 25":
                    result = "19";
                    break;
                case "LEFT 24":
                    result = "1A";
                    break;
                case "LEFT 23":
                    result = "1B";
                    break;
                case "LEFT 22":
                    result = "1C";
                    break;
                case "LEFT 21":
                    result = "1D";
                    break;
                case "LEFT 20":
                    result = "1E";
                    break;
                case "LEFT 19":
                    result = "1F";
                    break;
                case "LEFT 18":
                    result = "20";
                    break;
                case "LEFT 17":
                    result = "21";
                    break;
                case "LEFT 16":
                    result = "22";
                    break;
                case "LEFT 15":
                    result = "23";
                    break;
                case "LEFT 14":
                    result = "24";
                    break;
                case "LEFT 13":
                    result = "25";
                    break;
                case "LEFT 12":
                    result = "26";
                    break;
                case "LEFT 11":
                    result = "27";
                    break;
                // LEFT 10 is 50 - 10 = 40, which is "28" in hex.
                case "LEFT 10":
                    result = "28";
                    break;
                case "LEFT 9":
                    result = "29";
                    break;
                case "LEFT 8":
                    result = "2A";
                    break;
                case "LEFT 7":
                    result = "2B";
                    break;
                case "LEFT 6":
                    result = "2C";
                    break;
                case "LEFT 5":
                    result = "2D";
                    break;
                case "LEFT 4":
                    result = "2E";
                    break;
                case "LEFT 3":
                    result = "2F";
                    break;
                case "LEFT 2":
                    result = "30";
                    break;
                case "LEFT 1":
                    result = "31";
                    break;
                // Centre position. Only the bare "0" matches; "LEFT 0" and "RIGHT 0" have no case
                // and return null.
                case "0":
                    result = "32";
                    break;
                // Right steps continue the count past 32, so RIGHT k is 50 + k written in hex, and
                // RIGHT 1 is "33".
                case "RIGHT 1":
                    result = "33";
                    break;
                case "RIGHT 2":
                    result = "34";
                    break;
                case "RIGHT 3":
                    result = "35";
                    break;
                case "RIGHT 4":
                    result = "36";
                    break;
                case "RIGHT 5":
                    result = "37";
                    break;
                case "RIGHT 6":
                    result = "38";
                    break;
                case "RIGHT 7":
                    result = "39";
                    break;
                case "RIGHT 8":
                    result = "3A";
                    break;
                case "RIGHT 9":
                    result = "3B";
                    break;
                case "RIGHT 10":
                    result = "3C";
                    break;
                case "RIGHT 11":
                    result = "3D";
                    break;
                case "RIGHT 12":
                    result = "3E";
                    break;
                case "RIGHT 13":
                    result = "3F";
                    break;
                case "RIGHT 14":
                    result = "40";
                    break;
                case "RIGHT 15":
                    result = "41";
                    break;
                case "RIGHT 16":
                    result = "42";
                    break;
                case "RIGHT 17":
                    result = "43";
                    break;
                case "RIGHT 18":
                    result = "44";
                    break;
                case "RIGHT 19":
                    result = "45";
                    break;
                case "RIGHT 20":
                    result = "46";
                    break;
                case "RIGHT 21":
                    result = "47";
                    break;
                case "RIGHT 22":
                    result = "48";
                    break;
                case "RIGHT 23":
                    result = "49";
                    break;
                case "RIGHT 24":
                    result = "4A";
                    break;
                case "RIGHT 25":
                    result = "4B";
                    break;
                case "RIGHT 26":
                    result = "4C";
                    break;
                case "RIGHT 27":
                    result = "4D";
                    break;
                case "RIGHT 28":
                    result = "4E";
                    break;
                case "RIGHT 29":
                    result = "4F";
                    break;
                case "RIGHT 30":
                    result = "50";
                    break;
                case "RIGHT 31":
                    result = "51";
                    break;
                case "RIGHT 32":
                    result = "52";
                    break;
                case "RIGHT 33":
                    result = "53";
                    break;
                case "RIGHT 34":
                    result = "54";
                    break;
                case "RIGHT 35":
                    result = "55";
                    break;
                case "RIGHT 36":
                    result = "56";
                    break;
                case "RIGHT 37":
                    result = "57";
                    break;
                case "RIGHT 38":
                    result = "58";
                    break;
                case "RIGHT 39":
                    result = "59";
                    break;
                case "RIGHT 40":
                    result = "5A";
                    break;
                case "RIGHT 41":
                    result = "5B";
                    break;
                case "RIGHT 42":
                    result = "5C";
                    break;
                case "RIGHT 43":
                    result = "5D";
                    break;
                case "RIGHT 44":
                    result = "5E";
                    break;
                case "RIGHT 45":
                    result = "5F";
                    break;
                case "RIGHT 46":
                    result = "60";
                    break;
                case "RIGHT 47":
                    result = "61";
                    break;
                case "RIGHT 48":
                    result = "62";
                    break;
                case "RIGHT 49":
                    result = "63";
                    break;
                // Largest right step, giving "64" (value 100). "RIGHT 51" and above return null.
                case "RIGHT 50":
                    result = "64";
                    break;
            }

            // Null here means the text was not one of the 101 recognised positions.
            return result;
        }

        /// <summary>
        /// Returns the accepted codes as a list holding one inner list, typed as object, so callers
        /// must cast it to read it. The req argument is not read, so the content is the same for
        /// every request. A new list is built on each call, so a caller that changes it does not
        /// affect later calls.
        /// </summary>
        public static object GetParameters(MDMControlRequest req)
        {
            // Outer list of parameters, each an inner list of allowed values. Here it holds a
            // single parameter, the position.
            IList<IList<string>> mParameters = new List<IList<string>>();
            // Filled in position order from LEFT 50 to RIGHT 50, so the 101 codes come out
            // ascending from "00" to "64". Entry i is the hex form of i: entry 0 is "00", entry 50
            // is "32" and entry 100 is "64".
            IList<string> values = new List<string>();
            // Each entry is produced by converting text rather than written as a code, so the list
            // follows the table. Text added here without a matching case in the converter would
            // add a null entry.
            values.Add(ConvertHPositionMDMToCLI("LEFT 50"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 49"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 48"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 47"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 46"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 45"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 44"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 43"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 42"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 41"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 40"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 39"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 38"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 37"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 36"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 35"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 34"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 33"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 32"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 31"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 30"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 29"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 28"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 27"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 26"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 25"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 24"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 23"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 22"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 21"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 20"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 19"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 18"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 17"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 16"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 15"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 14"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 13"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 12"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 11"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 10"));
            // Index 41: LEFT 9 converts to "29".
            values.Add(ConvertHPositionMDMToCLI("LEFT 9"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 8"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 7"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 6"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 5"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 4"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 3"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 2"));
            values.Add(ConvertHPositionMDMToCLI("LEFT 1"));
            // Index 50: the centre converts to "32".
            values.Add(ConvertHPositionMDMToCLI("0"));
            // Right steps fill indexes 51 to 100.
            values.Add(ConvertHPositionMDMToCLI("RIGHT 1"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 2"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 3"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 4"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 5"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 6"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 7"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 8"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 9"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 10"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 11"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 12"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 13"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 14"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 15"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 16"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 17"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 18"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 19"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 20"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 21"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 22"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 23"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 24"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 25"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 26"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 27"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 28"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 29"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 30"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 31"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 32"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 33"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 34"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 35"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 36"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 37"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 38"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 39"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 40"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 41"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 42"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 43"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 44"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 45"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 46"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 47"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 48"));
            values.Add(ConvertHPositionMDMToCLI("RIGHT 49"));
            // Last entry, index 100, converting to "64".
            values.Add(ConvertHPositionMDMToCLI("RIGHT 50"));
            // The inner list is added only after it is complete, so the outer list holds exactly
            // one element.
            mParameters.Add(values);
            return mParameters;
        }
    }
}
