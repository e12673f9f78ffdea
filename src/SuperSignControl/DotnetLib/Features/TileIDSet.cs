/*
 * Translates tile ID values between the decimal strings used on the MDM side and two-digit
 * hexadecimal codes used on the CLI side, and forwards each tile ID request to a shared helper
 * under the command code "di". HandleRequest turns a SetValue request's Settings into a hex code
 * through the decimal-to-hex table, or sends "ff" for any other command, then passes the request,
 * the code and that payload to Helper.HandleRequest. The two private tables mirror each other:
 * decimal 1–225 pairs with hex 01–E1, and the marker "READ TILE ID" pairs with FF, while any other
 * input yields null. GetParameters reads the model's .cmd file to decide what to offer for "di".
 * It returns a one-element list whose element is the decimal values 1–225, an empty list, or null.
 * The only shared state is the static command code, and no call order is required between the
 * methods.
 */
using System;
using SuperSignControl.DotnetLib.Common;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SuperSignControl.DotnetLib.DriverHelper;
 
namespace SuperSignControl.DotnetLib.Features
{
    /// <summary>
    /// Holds only static members, so it is never instantiated and keeps no per-request state;
    /// concurrent callers share nothing but the command code field.
    /// </summary>
    public class TileIDSet
    {
        /// <summary>
        /// Passed to Helper.HandleRequest on each HandleRequest call. GetParameters searches the
        /// .cmd file for the same letters using its own "di:" literal, so changing this value does
        /// not change which file line GetParameters looks at.
        /// </summary>
        private static string _commandCode = "di";
 
        /// <summary>
        /// Serializes the command into XML, sends it to the driver executable and parses
        /// the response to return it back to MDMServices
        /// </summary>
        /// <param name="request">Control request containing information on the required change</param>
        /// <returns>Control response containing result of the operation</returns>
        public static string HandleRequest(MDMControlRequest request)
        {
            // Only SetValue builds a payload from request.Settings. For example, Settings "12"
            // becomes "0C", and "200" becomes "C8". Any other command sends lowercase "ff", the
            // code the tables pair with READ TILE ID. Settings outside the table, such as "0",
            // "226" or "", give null, which goes to the helper unchanged. A null Settings throws
            // NullReferenceException from ToUpper inside the converter, before the helper is
            // reached.
            string data = (request.Command == MDMControlCommand.SetValue) ? ConvertTileIDSetMDMToCLI(request.Settings) : "ff";
            // The helper's string is returned as it comes. This method does not run any reply
            // through ConvertTileIDSetCLIToMDM, so decoding hex codes back to decimal has to
            // happen wherever that converter is invoked.
            return Helper.HandleRequest(request, _commandCode, data);
        }
 
      /// <summary>Converts CLI TileIDSet value to MDM value</summary>
      /// <param name="data">Value returned from CLI tool</param>
      /// <returns>Converted value according to SST spec</returns>
        private static string ConvertTileIDSetCLIToMDM(string data)
        {
            // Stays null unless a case label matches, so unknown input produces null rather than
            // an exception. That covers "00", "E2" through "FE", a one-digit string such as "1",
            // and text with surrounding spaces.
            string ret = null;
            // Upper-casing first lets lowercase hex such as "0a", "e1" or the "ff" that
            // HandleRequest sends match the uppercase labels. Digits are unaffected. A null
            // argument throws NullReferenceException here instead of returning null.
            switch (data.ToUpper())
            {
                // CLI codes need exactly two characters with a leading zero for values below 16.
                // "01" matches, but "1" falls through to null.
                case "01":
                    {
                        ret = "1";
                        break;
                    }
                // Values 01–09 mean the same in hex and decimal, so the only change is dropping
                // the leading zero: "02" becomes "2".
                case "02":
                    {
                        ret = "2";
                        break;
                    }
                case "03":
                    {
                        ret = "3";
                        break;
                    }
                case "04":
                    {
                        ret = "4";
                        break;
                    }
                case "05":
                    {
                        ret = "5";
                        break;
                    }
                case "06":
                    {
                        ret = "6";
                        break;
                    }
                case "07":
                    {
                        ret = "7";
                        break;
                    }
                case "08":
                    {
                        ret = "8";
                        break;
                    }
                case "09":
                    {
                        ret = "9";
                        break;
                    }
                // The first label with a hex letter: 0A = 0×16 + 10 = 10. A–F stand for 10–15 in
                // the low digit.
                case "0A":
                    {
                        ret = "10";
                        break;
                    }
                case "0B":
                    {
                        ret = "11";
                        break;
                    }
                case "0C":
                    {
                        ret = "12";
                        break;
                    }
                case "0D":
                    {
                        ret = "13";
                        break;
                    }
                case "0E":
                    {
                        ret = "14";
                        break;
                    }
                // 0F = 0×16 + 15 = 15, the largest single-hex-digit value. The next label rolls
                // over into the sixteens.
                case "0F":
                    {
                        ret = "15";
                        break;
                    }
                // Read as hex, not decimal: "10" = 1×16 + 0 = 16. Taking these labels as decimal
                // would shift every result from here on by six or more.
                case "10":
                    {
                        ret = "16";
                        break;
                    }
                case "11":
                    {
                        ret = "17";
                        break;
                    }
                case "12":
                    {
                        ret = "18";
                        break;
                    }
                case "13":
                    {
                        ret = "19";
                        break;
                    }
                case "14":
                    {
                        ret = "20";
                        break;
                    }
                case "15":
                    {
                        ret = "21";
                        break;
                    }
                case "16":
                    {
                        ret = "22";
                        break;
                    }
                case "17":
                    {
                        ret = "23";
                        break;
                    }
                case "18":
                    {
                        ret = "24";
                        break;
                    }
                case "19":
                    {
                        ret = "25";
                        break;
                    }
                // 1A = 1×16 + 10 = 26. Each group of sixteen labels ends at xF and adds 16 to the
                // decimal result, e.g. 1F = 31 and 20 = 32.
                case "1A":
                    {
                        ret = "26";
                        break;
                    }
                case "1B":
                    {
                        ret = "27";
                        break;
                    }
                case "1C":
                    {
                        ret = "28";
                        break;
                    }
                case "1D":
                    {
                        ret = "29";
                        break;
                    }
                case "1E":
                    {
                        ret = "30";
                        break;
                    }
                case "1F":
                    {
                        ret = "31";
                        break;
                    }
                case "20":
                    {
                        ret = "32";
                        break;
                    }
                case "21":
                    {
                        ret = "33";
                        break;
                    }
                case "22":
                    {
                        ret = "34";
                        break;
                    }
                case "23":
                    {
                        ret = "35";
                        break;
                    }
                case "24":
                    {
                        ret = "36";
                        break;
                    }
                case "25":
                    {
                        ret = "37";
                        break;
                    }
                case "26":
                    {
                        ret = "38";
                        break;
                    }
                case "27":
                    {
                        ret = "39";
                        break;
                    }
                case "28":
                    {
                        ret = "40";
                        break;
                    }
                case "29":
                    {
                        ret = "41";
                        break;
                    }
                case "2A":
                    {
                        ret = "42";
                        break;
                    }
                case "2B":
                    {
                        ret = "43";
                        break;
                    }
                case "2C":
                    {
                        ret = "44";
                        break;
                    }
                case "2D":
                    {
                        ret = "45";
                        break;
                    }
                case "2E":
                    {
                        ret = "46";
                        break;
                    }
                case "2F":
                    {
                        ret = "47";
                        break;
                    }
                // 30 = 3×16 + 0 = 48. The decimal result runs behind the label's digits by an
                // amount that grows with each group of sixteen.
                case "30":
                    {
                        ret = "48";
                        break;
                    }
                case "31":
                    {
                        ret = "49";
                        break;
                    }
                case "32":
                    {
                        ret = "50";
                        break;
                    }
                case "33":
                    {
                        ret = "51";
                        break;
                    }
                case "34":
                    {
                        ret = "52";
                        break;
                    }
                case "35":
                    {
                        ret = "53";
                        break;
                    }
                case "36":
                    {
                        ret = "54";
                        break;
                    }
                case "37":
                    {
                        ret = "55";
                        break;
                    }
                case "38":
                    {
                        ret = "56";
                        break;
                    }
                case "39":
                    {
                        ret = "57";
                        break;
                    }
                case "3A":
                    {
                        ret = "58";
                        break;
                    }
                case "3B":
                    {
                        ret = "59";
                        break;
                    }
                case "3C":
                    {
                        ret = "60";
                        break;
                    }
                case "3D":
                    {
                        ret = "61";
                        break;
                    }
                case "3E":
                    {
                        ret = "62";
                        break;
                    }
                case "3F":
                    {
                        ret = "63";
                        break;
                    }
                // 40 = 4×16 + 0 = 64. Labels and results of the same text, such as "40" here and
                // "40" as a decimal output elsewhere, stand for different numbers, so the two
                // tables must not be merged into one.
                case "40":
                    {
                        ret = "64";
                        break;
                    }
                case "41":
                    {
                        ret = "65";
                        break;
                    }
                case "42":
                    {
                        ret = "66";
                        break;
                    }
                case "43":
                    {
                        ret = "67";
                        break;
                    }
                case "44":
                    {
                        ret = "68";
                        break;
                    }
                case "45":
                    {
                        ret = "69";
                        break;
                    }
                case "46":
                    {
                        ret = "70";
                        break;
                    }
                case "47":
                    {
                        ret = "71";
                        break;
                    }
                case "48":
                    {
                        ret = "72";
                        break;
                    }
                case "49":
                    {
                        ret = "73";
                        break;
                    }
                case "4A":
                    {
                        ret = "74";
                        break;
                    }
                case "4B":
                    {
                        ret = "75";
                        break;
                    }
                case "4C":
                    {
                        ret = "76";
                        break;
                    }
                case "4D":
                    {
                        ret = "77";
                        break;
                    }
                case "4E":
                    {
                        ret = "78";
                        break;
                    }
                case "4F":
                    {
                        ret = "79";
                        break;
                    }
                case "50":
                    {
                        ret = "80";
                        break;
                    }
                case "51":
                    {
                        ret = "81";
                        break;
                    }
                case "52":
                    {
                        ret = "82";
                        break;
                    }
                case "53":
                    {
                        ret = "83";
                        break;
                    }
                case "54":
                    {
                        ret = "84";
                        break;
                    }
                case "55":
                    {
                        ret = "85";
                        break;
                    }
                case "56":
                    {
                        ret = "86";
                        break;
                    }
                case "57":
                    {
                        ret = "87";
                        break;
                    }
                case "58":
                    {
                        ret = "88";
                        break;
                    }
                case "59":
                    {
                        ret = "89";
                        break;
                    }
                case "5A":
                    {
                        ret = "90";
                        break;
                    }
                case "5B":
                    {
                        ret = "91";
                        break;
                    }
                case "5C":
                    {
                        ret = "92";
                        break;
                    }
                case "5D":
                    {
                        ret = "93";
                        break;
                    }
                case "5E":
                    {
                        ret = "94";
                        break;
                    }
                case "5F":
                    {
                        ret = "95";
                        break;
                    }
                case "60":
                    {
                        ret = "96";
                        break;
                    }
                case "61":
                    {
                        ret = "97";
                        break;
                    }
                case "62":
                    {
                        ret = "98";
                        break;
                    }
                case "63":
                    {
                        ret = "99";
                        break;
                    }
                // 64 = 6×16 + 4 = 100, the first three-digit decimal result. The MDM side has no
                // fixed width, while the CLI side stays two characters.
                case "64":
                    {
                        ret = "100";
                        break;
                    }
                case "65":
                    {
                        ret = "101";
                        break;
                    }
                case "66":
                    {
                        ret = "102";
                        break;
                    }
                case "67":
                    {
                        ret = "103";
                        break;
                    }
                case "68":
                    {
                        ret = "104";
                        break;
                    }
                case "69":
                    {
                        ret = "105";
                        break;
                    }
                case "6A":
                    {
                        ret = "106";
                        break;
                    }
                case "6B":
                    {
                        ret = "107";
                        break;
                    }
                case "6C":
                    {
                        ret = "108";
                        break;
                    }
                case "6D":
                    {
                        ret = "109";
                        break;
                    }
                case "6E":
                    {
                        ret = "110";
                        break;
                    }
                case "6F":
                    {
                        ret = "111";
                        break;
                    }
                case "70":
                    {
                        ret = "112";
                        break;
                    }
                case "71":
                    {
                        ret = "113";
                        break;
                    }
                case "72":
                    {
                        ret = "114";
                        break;
                    }
                case "73":
                    {
                        ret = "115";
                        break;
                    }
                case "74":
                    {
                        ret = "116";
                        break;
                    }
                case "75":
                    {
                        ret = "117";
                        break;
                    }
                case "76":
                    {
                        ret = "118";
                        break;
                    }
                case "77":
                    {
                        ret = "119";
                        break;
                    }
                case "78":
                    {
                        ret = "120";
                        break;
                    }
                case "79":
                    {
                        ret = "121";
                        break;
                    }
                case "7A":
                    {
                        ret = "122";
                        break;
                    }
                case "7B":
                    {
                        ret = "123";
                        break;
                    }
                case "7C":
                    {
                        ret = "124";
                        break;
                    }
                case "7D":
                    {
                        ret = "125";
                        break;
                    }
                case "7E":
                    {
                        ret = "126";
                        break;
                    }
                case "7F":
                    {
                        ret = "127";
                        break;
                    }
                // 80 = 8×16 + 0 = 128. The upper half of the byte range begins here and continues
                // to E1 with the same +1 per label.
                case "80":
                    {
                        ret = "128";
                        break;
                    }
                case "81":
                    {
                        ret = "129";
                        break;
                    }
                case "82":
                    {
                        ret = "130";
                        break;
                    }
                case "83":
                    {
                        ret = "131";
                        break;
                    }
                case "84":
                    {
                        ret = "132";
                        break;
                    }
                case "85":
                    {
                        ret = "133";
                        break;
                    }
                case "86":
                    {
                        ret = "134";
                        break;
                    }
                case "87":
                    {
                        ret = "135";
                        break;
                    }
                case "88":
                    {
                        ret = "136";
                        break;
                    }
                case "89":
                    {
                        ret = "137";
                        break;
                    }
                case "8A":
                    {
                        ret = "138";
                        break;
                    }
                case "8B":
                    {
                        ret = "139";
                        break;
                    }
                case "8C":
                    {
                        ret = "140";
                        break;
                    }
                case "8D":
                    {
                        ret = "141";
                        break;
                    }
                case "8E":
                    {
                        ret = "142";
                        break;
                    }
                case "8F":
                    {
                        ret = "143";
                        break;
                    }
                case "90":
                    {
                        ret = "144";
                        break;
                    }
                case "91":
                    {
                        ret = "145";
                        break;
                    }
                case "92":
                    {
                        ret = "146";
                        break;
                    }
                case "93":
                    {
                        ret = "147";
                        break;
                    }
                case "94":
                    {
                        ret = "148";
                        break;
                    }
                case "95":
                    {
                        ret = "149";
                        break;
                    }
                case "96":
                    {
                        ret = "150";
                        break;
                    }
                case "97":
                    {
                        ret = "151";
                        break;
                    }
                case "98":
                    {
                        ret = "152";
                        break;
                    }
                case "99":
                    {
                        ret = "153";
                        break;
                    }
                case "9A":
                    {
                        ret = "154";
                        break;
                    }
                case "9B":
                    {
                        ret = "155";
                        break;
                    }
                case "9C":
                    {
                        ret = "156";
                        break;
                    }
                case "9D":
                    {
                        ret = "157";
                        break;
                    }
                case "9E":
                    {
                        ret = "158";
                        break;
                    }
                case "9F":
                    {
                        ret = "159";
                        break;
                    }
                // The first label with a letter in the high digit: A0 = 10×16 + 0 = 160.
                case "A0":
                    {
                        ret = "160";
                        break;
                    }
                case "A1":
                    {
                        ret = "161";
                        break;
                    }
                case "A2":
                    {
                        ret = "162";
                        break;
                    }
                case "A3":
                    {
                        ret = "163";
                        break;
                    }
                case "A4":
                    {
                        ret = "164";
                        break;
                    }
                case "A5":
                    {
                        ret = "165";
                        break;
                    }
                case "A6":
                    {
                        ret = "166";
                        break;
                    }
                case "A7":
                    {
                        ret = "167";
                        break;
                    }
                case "A8":
                    {
                        ret = "168";
                        break;
                    }
                case "A9":
                    {
                        ret = "169";
                        break;
                    }
                case "AA":
                    {
                        ret = "170";
                        break;
                    }
                case "AB":
                    {
                        ret = "171";
                        break;
                    }
                case "AC":
                    {
                        ret = "172";
                        break;
                    }
                case "AD":
                    {
                        ret = "173";
                        break;
                    }
                case "AE":
                    {
                        ret = "174";
                        break;
                    }
                case "AF":
                    {
                        ret = "175";
                        break;
                    }
                case "B0":
                    {
                        ret = "176";
                        break;
                    }
                case "B1":
                    {
                        ret = "177";
                        break;
                    }
                case "B2":
                    {
                        ret = "178";
                        break;
                    }
                case "B3":
                    {
                        ret = "179";
                        break;
                    }
                case "B4":
                    {
                        ret = "180";
                        break;
                    }
                case "B5":
                    {
                        ret = "181";
                        break;
                    }
                case "B6":
                    {
                        ret = "182";
                        break;
                    }
                case "B7":
                    {
                        ret = "183";
                        break;
                    }
                case "B8":
                    {
                        ret = "184";
                        break;
                    }
                case "B9":
                    {
                        ret = "185";
                        break;
                    }
                case "BA":
                    {
                        ret = "186";
                        break;
                    }
                case "BB":
                    {
                        ret = "187";
                        break;
                    }
                case "BC":
                    {
                        ret = "188";
                        break;
                    }
                case "BD":
                    {
                        ret = "189";
                        break;
                    }
                case "BE":
                    {
                        ret = "190";
                        break;
                    }
                case "BF":
                    {
                        ret = "191";
                        break;
                    }
                // C0 = 12×16 + 0 = 192. Letter-only labels such as "CC" (204) rely on the earlier
                // ToUpper when the CLI side answers in lowercase.
                case "C0":
                    {
                        ret = "192";
                        break;
                    }
                case "C1":
                    {
                        ret = "193";
                        break;
                    }
                case "C2":
                    {
                        ret = "194";
                        break;
                    }
                case "C3":
                    {
                        ret = "195";
                        break;
                    }
                case "C4":
                    {
                        ret = "196";
                        break;
                    }
                case "C5":
                    {
                        ret = "197";
                        break;
                    }
                case "C6":
                    {
                        ret = "198";
                        break;
                    }
                case "C7":
                    {
                        ret = "199";
                        break;
                    }
                case "C8":
                    {
                        ret = "200";
                        break;
                    }
                case "C9":
                    {
                        ret = "201";
                        break;
                    }
                case "CA":
                    {
                        ret = "202";
                        break;
                    }
                case "CB":
                    {
                        ret = "203";
                        break;
                    }
                case "CC":
                    {
                        ret = "204";
                        break;
                    }
                case "CD":
                    {
                        ret = "205";
                        break;
                    }
                case "CE":
                    {
                        ret = "206";
                        break;
                    }
                case "CF":
                    {
                        ret = "207";
                        break;
                    }
                case "D0":
                    {
                        ret = "208";
                        break;
                    }
                case "D1":
                    {
                        ret = "209";
                        break;
                    }
                case "D2":
                    {
                        ret = "210";
                        break;
                    }
                case "D3":
                    {
                        ret = "211";
                        break;
                    }
                case "D4":
                    {
                        ret = "212";
                        break;
                    }
                case "D5":
                    {
                        ret = "213";
                        break;
                    }
                case "D6":
                    {
                        ret = "214";
                        break;
                    }
                case "D7":
                    {
                        ret = "215";
                        break;
                    }
                case "D8":
                    {
                        ret = "216";
                        break;
                    }
                case "D9":
                    {
                        ret = "217";
                        break;
                    }
                case "DA":
                    {
                        ret = "218";
                        break;
                    }
                case "DB":
                    {
                        ret = "219";
                        break;
                    }
                case "DC":
                    {
                        ret = "220";
                        break;
                    }
                case "DD":
                    {
                        ret = "221";
                        break;
                    }
                case "DE":
                    {
                        ret = "222";
                        break;
                    }
                case "DF":
                    {
                        ret = "223";
                        break;
                    }
                // E0 = 14×16 + 0 = 224, one below the end of the numeric range.
                case "E0":
                    {
                        ret = "224";
                        break;
                    }
                // E1 = 14×16 + 1 = 225 is the last numeric label. E2 through FE have no case and
                // return null, matching the 1–225 range GetParameters offers.
                case "E1":
                    {
                        ret = "225";
                        break;
                    }
                // FF sits outside the numeric range. It is the code HandleRequest sends for
                // non-set commands, and it is the only label whose result is not a number.
                case "FF":
                    {
                        // The only text result. ConvertTileIDSetMDMToCLI accepts this exact
                        // string, in any letter case, and turns it back into "FF", so the pair
                        // round-trips like the numeric entries.
                        ret = "READ TILE ID";
                        break;
                    }
            }
            // Results carry no leading zeros, e.g. "09" gives "9". Feeding any non-null result
            // into ConvertTileIDSetMDMToCLI returns the original code in uppercase.
            return ret;
        }
 
      /// <summary>Converts MDM TileIDSet value to CLI value</summary>
      /// <param name="data">Value set by MDM Functions. As per SST Spec</param>
      /// <returns>Converted value that will be passed to the CLI tool</returns>
        private static string ConvertTileIDSetMDMToCLI(string data)
        {
            // Stays null for anything outside "1"–"225" and "READ TILE ID". HandleRequest passes
            // that null on as the payload without checking it.
            string ret = null;
            // Upper-casing matters only for the text entry: "read tile id" or "Read Tile Id" reach
            // the READ TILE ID label. Numeric strings are unchanged. A null argument throws
            // NullReferenceException here.
            switch (data.ToUpper())
            {
                // MDM values are plain decimals without padding: "1" matches, but "01", "+1" or "
                // 1" fall through to null.
                case "1":
                    {
                        ret = "01";
                        break;
                    }
                // Below 10, the output is the input with a leading zero added, since single digits
                // mean the same in decimal and hex: "2" becomes "02".
                case "2":
                    {
                        ret = "02";
                        break;
                    }
                case "3":
                    {
                        ret = "03";
                        break;
                    }
                case "4":
                    {
                        ret = "04";
                        break;
                    }
                case "5":
                    {
                        ret = "05";
                        break;
                    }
                case "6":
                    {
                        ret = "06";
                        break;
                    }
                case "7":
                    {
                        ret = "07";
                        break;
                    }
                case "8":
                    {
                        ret = "08";
                        break;
                    }
                case "9":
                    {
                        ret = "09";
                        break;
                    }
                // 10 = 0×16 + 10, so the output is "0A". The output stays two characters wide,
                // with a zero in front for every value below 16.
                case "10":
                    {
                        ret = "0A";
                        break;
                    }
                case "11":
                    {
                        ret = "0B";
                        break;
                    }
                case "12":
                    {
                        ret = "0C";
                        break;
                    }
                case "13":
                    {
                        ret = "0D";
                        break;
                    }
                case "14":
                    {
                        ret = "0E";
                        break;
                    }
                // 15 = 0×16 + 15 gives "0F", the last output starting with zero.
                case "15":
                    {
                        ret = "0F";
                        break;
                    }
                // 16 = 1×16 + 0 gives "10". This label and the CLI-to-MDM label "10" look alike
                // but convert in opposite directions to different numbers.
                case "16":
                    {
                        ret = "10";
                        break;
                    }
                case "17":
                    {
                        ret = "11";
                        break;
                    }
                case "18":
                    {
                        ret = "12";
                        break;
                    }
                case "19":
                    {
                        ret = "13";
                        break;
                    }
                case "20":
                    {
                        ret = "14";
                        break;
                    }
                case "21":
                    {
                        ret = "15";
                        break;
                    }
                case "22":
                    {
                        ret = "16";
                        break;
                    }
                case "23":
                    {
                        ret = "17";
                        break;
                    }
                case "24":
                    {
                        ret = "18";
                        break;
                    }
                case "25":
                    {
                        ret = "19";
                        break;
                    }
                case "26":
                    {
                        ret = "1A";
                        break;
                    }
                case "27":
                    {
                        ret = "1B";
                        break;
                    }
                case "28":
                    {
                        ret = "1C";
                        break;
                    }
                case "29":
                    {
                        ret = "1D";
                        break;
                    }
                // 30 = 1×16 + 14 gives "1E". Splitting the decimal value by 16 gives the two hex
                // digits: quotient 1, remainder 14 (E).
                case "30":
                    {
                        ret = "1E";
                        break;
                    }
                case "31":
                    {
                        ret = "1F";
                        break;
                    }
                case "32":
                    {
                        ret = "20";
                        break;
                    }
                case "33":
                    {
                        ret = "21";
                        break;
                    }
                case "34":
                    {
                        ret = "22";
                        break;
                    }
                case "35":
                    {
                        ret = "23";
                        break;
                    }
                case "36":
                    {
                        ret = "24";
                        break;
                    }
                case "37":
                    {
                        ret = "25";
                        break;
                    }
                case "38":
                    {
                        ret = "26";
                        break;
                    }
                case "39":
                    {
                        ret = "27";
                        break;
                    }
                case "40":
                    {
                        ret = "28";
                        break;
                    }
                case "41":
                    {
                        ret = "29";
                        break;
                    }
                case "42":
                    {
                        ret = "2A";
                        break;
                    }
                case "43":
                    {
                        ret = "2B";
                        break;
                    }
                case "44":
                    {
                        ret = "2C";
                        break;
                    }
                case "45":
                    {
                        ret = "2D";
                        break;
                    }
                case "46":
                    {
                        ret = "2E";
                        break;
                    }
                case "47":
                    {
                        ret = "2F";
                        break;
                    }
                // 48 = 3×16 + 0 gives "30".
                case "48":
                    {
                        ret = "30";
                        break;
                    }
                case "49":
                    {
                        ret = "31";
                        break;
                    }
                case "50":
                    {
                        ret = "32";
                        break;
                    }
                case "51":
                    {
                        ret = "33";
                        break;
                    }
                case "52":
                    {
                        ret = "34";
                        break;
                    }
                case "53":
                    {
                        ret = "35";
                        break;
                    }
                case "54":
                    {
                        ret = "36";
                        break;
                    }
                case "55":
                    {
                        ret = "37";
                        break;
                    }
                case "56":
                    {
                        ret = "38";
                        break;
                    }
                case "57":
                    {
                        ret = "39";
                        break;
                    }
                case "58":
                    {
                        ret = "3A";
                        break;
                    }
                case "59":
                    {
                        ret = "3B";
                        break;
                    }
                case "60":
                    {
                        ret = "3C";
                        break;
                    }
                case "61":
                    {
                        ret = "3D";
                        break;
                    }
                case "62":
                    {
                        ret = "3E";
                        break;
                    }
                case "63":
                    {
                        ret = "3F";
                        break;
                    }
                case "64":
                    {
                        ret = "40";
                        break;
                    }
                // 65 = 4×16 + 1 gives "41". Outputs use uppercase letters only, which the
                // CLI-to-MDM table also expects after its own ToUpper.
                case "65":
                    {
                        ret = "41";
                        break;
                    }
                case "66":
                    {
                        ret = "42";
                        break;
                    }
                case "67":
                    {
                        ret = "43";
                        break;
                    }
                case "68":
                    {
                        ret = "44";
                        break;
                    }
                case "69":
                    {
                        ret = "45";
                        break;
                    }
                case "70":
                    {
                        ret = "46";
                        break;
                    }
                case "71":
                    {
                        ret = "47";
                        break;
                    }
                case "72":
                    {
                        ret = "48";
                        break;
                    }
                case "73":
                    {
                        ret = "49";
                        break;
                    }
                case "74":
                    {
                        ret = "4A";
                        break;
                    }
                case "75":
                    {
                        ret = "4B";
                        break;
                    }
                case "76":
                    {
                        ret = "4C";
                        break;
                    }
                case "77":
                    {
                        ret = "4D";
                        break;
                    }
                case "78":
                    {
                        ret = "4E";
                        break;
                    }
                case "79":
                    {
                        ret = "4F";
                        break;
                    }
                case "80":
                    {
                        ret = "50";
                        break;
                    }
                case "81":
                    {
                        ret = "51";
                        break;
                    }
                case "82":
                    {
                        ret = "52";
                        break;
                    }
                case "83":
                    {
                        ret = "53";
                        break;
                    }
                case "84":
                    {
                        ret = "54";
                        break;
                    }
                case "85":
                    {
                        ret = "55";
                        break;
                    }
                case "86":
                    {
                        ret = "56";
                        break;
                    }
                case "87":
                    {
                        ret = "57";
                        break;
                    }
                case "88":
                    {
                        ret = "58";
                        break;
                    }
                case "89":
                    {
                        ret = "59";
                        break;
                    }
                case "90":
                    {
                        ret = "5A";
                        break;
                    }
                case "91":
                    {
                        ret = "5B";
                        break;
                    }
                case "92":
                    {
                        ret = "5C";
                        break;
                    }
                case "93":
                    {
                        ret = "5D";
                        break;
                    }
                case "94":
                    {
                        ret = "5E";
                        break;
                    }
                case "95":
                    {
                        ret = "5F";
                        break;
                    }
                case "96":
                    {
                        ret = "60";
                        break;
                    }
                case "97":
                    {
                        ret = "61";
                        break;
                    }
                case "98":
                    {
                        ret = "62";
                        break;
                    }
                case "99":
                    {
                        ret = "63";
                        break;
                    }
                // 100 = 6×16 + 4 gives "64". This is the first three-character input, and the
                // output keeps its two-character width.
                case "100":
                    {
                        ret = "64";
                        break;
                    }
                case "101":
                    {
                        ret = "65";
                        break;
                    }
                case "102":
                    {
                        ret = "66";
                        break;
                    }
                case "103":
                    {
                        ret = "67";
                        break;
                    }
                case "104":
                    {
                        ret = "68";
                        break;
                    }
                case "105":
                    {
                        ret = "69";
                        break;
                    }
                case "106":
                    {
                        ret = "6A";
                        break;
                    }
                case "107":
                    {
                        ret = "6B";
                        break;
                    }
                case "108":
                    {
                        ret = "6C";
                        break;
                    }
                case "109":
                    {
                        ret = "6D";
                        break;
                    }
                case "110":
                    {
                        ret = "6E";
                        break;
                    }
                case "111":
                    {
                        ret = "6F";
                        break;
                    }
                case "112":
                    {
                        ret = "70";
                        break;
                    }
                case "113":
                    {
                        ret = "71";
                        break;
                    }
                case "114":
                    {
                        ret = "72";
                        break;
                    }
                case "115":
                    {
                        ret = "73";
                        break;
                    }
                case "116":
                    {
                        ret = "74";
                        break;
                    }
                case "117":
                    {
                        ret = "75";
                        break;
                    }
                case "118":
                    {
                        ret = "76";
                        break;
                    }
                case "119":
                    {
                        ret = "77";
                        break;
                    }
                case "120":
                    {
                        ret = "78";
                        break;
                    }
                case "121":
                    {
                        ret = "79";
                        break;
                    }
                case "122":
                    {
                        ret = "7A";
                        break;
                    }
                case "123":
                    {
                        ret = "7B";
                        break;
                    }
                case "124":
                    {
                        ret = "7C";
                        break;
                    }
                case "125":
                    {
                        ret = "7D";
                        break;
                    }
                case "126":
                    {
                        ret = "7E";
                        break;
                    }
                case "127":
                    {
                        ret = "7F";
                        break;
                    }
                // 128 = 8×16 + 0 gives "80".
                case "128":
                    {
                        ret = "80";
                        break;
                    }
                case "129":
                    {
                        ret = "81";
                        break;
                    }
                case "130":
                    {
                        ret = "82";
                        break;
                    }
                case "131":
                    {
                        ret = "83";
                        break;
                    }
                case "132":
                    {
                        ret = "84";
                        break;
                    }
                case "133":
                    {
                        ret = "85";
                        break;
                    }
                case "134":
                    {
                        ret = "86";
                        break;
                    }
                case "135":
                    {
                        ret = "87";
                        break;
                    }
                case "136":
                    {
                        ret = "88";
                        break;
                    }
                case "137":
                    {
                        ret = "89";
                        break;
                    }
                case "138":
                    {
                        ret = "8A";
                        break;
                    }
                case "139":
                    {
                        ret = "8B";
                        break;
                    }
                case "140":
                    {
                        ret = "8C";
                        break;
                    }
                case "141":
                    {
                        ret = "8D";
                        break;
                    }
                case "142":
                    {
                        ret = "8E";
                        break;
                    }
                case "143":
                    {
                        ret = "8F";
                        break;
                    }
                case "144":
                    {
                        ret = "90";
                        break;
                    }
                case "145":
                    {
                        ret = "91";
                        break;
                    }
                case "146":
                    {
                        ret = "92";
                        break;
                    }
                case "147":
                    {
                        ret = "93";
                        break;
                    }
                case "148":
                    {
                        ret = "94";
                        break;
                    }
                case "149":
                    {
                        ret = "95";
                        break;
                    }
                case "150":
                    {
                        ret = "96";
                        break;
                    }
                case "151":
                    {
                        ret = "97";
                        break;
                    }
                case "152":
                    {
                        ret = "98";
                        break;
                    }
                case "153":
                    {
                        ret = "99";
                        break;
                    }
                case "154":
                    {
                        ret = "9A";
                        break;
                    }
                case "155":
                    {
                        ret = "9B";
                        break;
                    }
                case "156":
                    {
                        ret = "9C";
                        break;
                    }
                case "157":
                    {
                        ret = "9D";
                        break;
                    }
                case "158":
                    {
                        ret = "9E";
                        break;
                    }
                case "159":
                    {
                        ret = "9F";
                        break;
                    }
                // 160 = 10×16 + 0 gives "A0", the first output with a letter in the high digit.
                case "160":
                    {
                        ret = "A0";
                        break;
                    }
                case "161":
                    {
                        ret = "A1";
                        break;
                    }
                case "162":
                    {
                        ret = "A2";
                        break;
                    }
                case "163":
                    {
                        ret = "A3";
                        break;
                    }
                case "164":
                    {
                        ret = "A4";
                        break;
                    }
                case "165":
                    {
                        ret = "A5";
                        break;
                    }
                case "166":
                    {
                        ret = "A6";
                        break;
                    }
                case "167":
                    {
                        ret = "A7";
                        break;
                    }
                case "168":
                    {
                        ret = "A8";
                        break;
                    }
                case "169":
                    {
                        ret = "A9";
                        break;
                    }
                case "170":
                    {
                        ret = "AA";
                        break;
                    }
                case "171":
                    {
                        ret = "AB";
                        break;
                    }
                case "172":
                    {
                        ret = "AC";
                        break;
                    }
                case "173":
                    {
                        ret = "AD";
                        break;
                    }
                case "174":
                    {
                        ret = "AE";
                        break;
                    }
                case "175":
                    {
                        ret = "AF";
                        break;
                    }
                case "176":
                    {
                        ret = "B0";
                        break;
                    }
                case "177":
                    {
                        ret = "B1";
                        break;
                    }
                case "178":
                    {
                        ret = "B2";
                        break;
                    }
                case "179":
                    {
                        ret = "B3";
                        break;
                    }
                case "180":
                    {
                        ret = "B4";
                        break;
                    }
                case "181":
                    {
                        ret = "B5";
                        break;
                    }
                case "182":
                    {
                        ret = "B6";
                        break;
                    }
                case "183":
                    {
                        ret = "B7";
                        break;
                    }
                case "184":
                    {
                        ret = "B8";
                        break;
                    }
                case "185":
                    {
                        ret = "B9";
                        break;
                    }
                case "186":
                    {
                        ret = "BA";
                        break;
                    }
                case "187":
                    {
                        ret = "BB";
                        break;
                    }
                case "188":
                    {
                        ret = "BC";
                        break;
                    }
                case "189":
                    {
                        ret = "BD";
                        break;
                    }
                case "190":
                    {
                        ret = "BE";
                        break;
                    }
                case "191":
                    {
                        ret = "BF";
                        break;
                    }
                // 192 = 12×16 + 0 gives "C0".
                case "192":
                    {
                        ret = "C0";
                        break;
                    }
                case "193":
                    {
                        ret = "C1";
                        break;
                    }
                case "194":
                    {
                        ret = "C2";
                        break;
                    }
                case "195":
                    {
                        ret = "C3";
                        break;
                    }
                case "196":
                    {
                        ret = "C4";
                        break;
                    }
                case "197":
                    {
                        ret = "C5";
                        break;
                    }
                case "198":
                    {
                        ret = "C6";
                        break;
                    }
                case "199":
                    {
                        ret = "C7";
                        break;
                    }
                case "200":
                    {
                        ret = "C8";
                        break;
                    }
                case "201":
                    {
                        ret = "C9";
                        break;
                    }
                case "202":
                    {
                        ret = "CA";
                        break;
                    }
                case "203":
                    {
                        ret = "CB";
                        break;
                    }
                case "204":
                    {
                        ret = "CC";
                        break;
                    }
                case "205":
                    {
                        ret = "CD";
                        break;
                    }
                case "206":
                    {
                        ret = "CE";
                        break;
                    }
                case "207":
                    {
                        ret = "CF";
                        break;
                    }
                case "208":
                    {
                        ret = "D0";
                        break;
                    }
                case "209":
                    {
                        ret = "D1";
                        break;
                    }
                case "210":
                    {
                        ret = "D2";
                        break;
                    }
                case "211":
                    {
                        ret = "D3";
                        break;
                    }
                case "212":
                    {
                        ret = "D4";
                        break;
                    }
                case "213":
                    {
                        ret = "D5";
                        break;
                    }
                case "214":
                    {
                        ret = "D6";
                        break;
                    }
                case "215":
                    {
                        ret = "D7";
                        break;
                    }
                case "216":
                    {
                        ret = "D8";
                        break;
                    }
                case "217":
                    {
                        ret = "D9";
                        break;
                    }
                case "218":
                    {
                        ret = "DA";
                        break;
                    }
                case "219":
                    {
                        ret = "DB";
                        break;
                    }
                case "220":
                    {
                        ret = "DC";
                        break;
                    }
                case "221":
                    {
                        ret = "DD";
                        break;
                    }
                case "222":
                    {
                        ret = "DE";
                        break;
                    }
                case "223":
                    {
                        ret = "DF";
                        break;
                    }
                // 224 = 14×16 + 0 gives "E0".
                case "224":
                    {
                        ret = "E0";
                        break;
                    }
                // 225 = 14×16 + 1 gives "E1", the last numeric entry. "226" and above return null,
                // matching the loop bound in GetParameters that offers "1" through "225".
                case "225":
                    {
                        ret = "E1";
                        break;
                    }
                // Matched after upper-casing, so only letter case is forgiven. Extra, missing or
                // different spacing still returns null. The output "FF" is the uppercase form of
                // the "ff" HandleRequest sends for non-set commands.
                case "READ TILE ID":
                    {
                        ret = "FF";
                        break;
                    }
 
            }
            // Unmatched input reaches here as null. The caller, HandleRequest, forwards it as the
            // data argument without substituting a default.
            return ret;
 
        }
 
        /// <summary>
        /// Returns the list of parameters available for the function in both the SST and CLI terms
        /// </summary>
        /// <param name="req">
        /// Request contains several parameters that can be used to determine which parameters can be supported
        /// For example ModelName can be used to look up the df file and determine the screen size dictated by the size of the LCD panel
        /// </param>
        /// <returns>
        /// The list is of the form item_descriptor, item_in_sst, item_in_CLI.
        /// e.g. "Display", "ON", "01"
        /// The first element "Display" is an alphanumeric description of the item(display) being specified in the second(SST item) and third(CLI item) elements
        /// If the displayName is not required do not include the first element in the list.
        /// e.g. "ON", "01"
        /// Both display and non display always should be of same size
        /// e.g. {"Display", "Temperature"}, { "ON", "OFF"}, { "01", "00" }
        /// </returns>
        public static object GetParameters(MDMControlRequest req)
        {
            // Only one inner list is ever added to this outer list, at the end. Callers therefore
            // receive a list of exactly one element, and that element may itself be null.
            IList<IList<string>> parameterNamePairs = new List<IList<string>>();
            // Starts empty, so an unreadable file, a thrown exception or a file with no "di:" line
            // yields an empty inner list. Only an NA marker replaces it with null, and only a
            // matching line without NA fills it.
            IList<string> exceptionList = new List<string>();
            try
            {
                // An empty CmdPath falls back to a "cmd" folder under the process's current
                // working directory. Any non-empty value is used verbatim. A null CmdPath is not
                // equal to "" and is taken as-is, and null joins as empty text, leaving the path
                // as just "\" plus the model file name.
                string dir = req.CmdPath == "" ? System.IO.Directory.GetCurrentDirectory() + @"\cmd" : req.CmdPath;
                // Opens "<dir>\<ModelName>.cmd" with hard-coded backslash separators. For example,
                // ModelName "X1" with the default directory opens "<current
                // directory>\cmd\X1.cmd". A missing file or folder throws here, lands in the empty
                // catch, and yields the empty inner list.
                StreamReader sr = new StreamReader(dir + "\\" + req.ModelName + ".cmd");
                // Declared outside the using so the while condition can assign it; it holds each
                // line in turn until ReadLine returns null at end of file.
                string line;
                // The using statement covers the whole while loop, so the reader is disposed when
                // the file runs out, when either break below leaves the loop, or when a read
                // throws. Constructing the reader above sits outside this protection.
                using (sr)
                while ((line = sr.ReadLine()) != null)
                {
                    // A substring test, not a prefix test: any line containing "di:" anywhere
                    // matches, including one where those letters end a longer key. Both branches
                    // below break, so only the first such line is examined.
                    if (line.Contains("di:"))
                    {
                        // Because the matched line contains a colon, Split yields at least two
                        // parts and the loop always reaches index 1. This initial value is
                        // replaced in every case, and it exists to satisfy C#'s
                        // definite-assignment rule.
                        string codedata = "";
                        // Splitting on every colon. For example, "di:01:FF" gives ["di", "01",
                        // "FF"], and "di:NA" gives ["di", "NA"].
                        string[] text = line.Split(':');
                        // Walks all parts but keeps only odd indices, so the last odd-indexed part
                        // wins and the others are overwritten.
                        for (int i = 0; i < (text.Length); i++)
                        {
                            // With ["di", "01", "x", "NA"], index 1 sets "01" and index 3 replaces
                            // it with "NA". With ["di", "01", "FF"], only index 1 qualifies and
                            // codedata ends as "01".
                            if (i % 2 != 0)
                                codedata = text[i];
                        }
                        // A case-sensitive substring check: "NA" or "xNAy" triggers it, "na" does
                        // not. An empty codedata, from a line like "di:", does not contain NA and
                        // falls through to the full range below.
                        if (codedata.Contains("NA"))
                        {
                            // Null, not empty, signals that the model does not offer this command.
                            // The null is still added to the outer list below, so callers see a
                            // one-element list whose element is null, distinct from the empty list
                            // produced when no line matched.
                            exceptionList = null;
                            // Leaves the loop and, through the using, closes the file; later
                            // lines, even another "di:" line, are not read.
                            break;
                        }
                        // Fills the strings "1" through "225", 225 entries, which are the decimal
                        // keys ConvertTileIDSetMDMToCLI accepts apart from READ TILE ID. Raising
                        // 226 without extending both tables would offer values that convert to
                        // null.
                        for (int i = 1; i < 226; i++)
                            exceptionList.Add(i.ToString());
                        // Stops after the first matching line, so a later "di:" line in the same
                        // file has no effect on the result.
                        break;
                    }
                }
            }
            catch
            {
            }
            // Reached after success or after any exception swallowed by the empty catch. When the
            // file cannot be opened, or a read fails before a match, exceptionList is still the
            // initial empty list.
            parameterNamePairs.Add(exceptionList);
            // Returned as object, so callers must cast it to use it as a list. It holds only the
            // MDM-side decimal values, with no CLI-side or descriptor list beside them; the hex
            // codes come from ConvertTileIDSetMDMToCLI at request time.
            return parameterNamePairs;
        }
    }
}
