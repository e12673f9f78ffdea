/*
 * Translates a power-on delay setting between two-character hex codes and decimal strings,
 * forwards get and set requests under the command code "fh", and builds the list of values a model
 * accepts. HandleRequest passes a set request's Settings through unchanged, uses "ff" for any
 * other command, and hands both to Helper.HandleRequest with _commandCode. The two converters are
 * lookup tables over 0 to 250 that run in opposite directions. GetParameters reads a per-model
 * .cmd file and finds its "fh:" line. It decodes the first and last hex pairs with
 * ConvertPowerOnDelayCLIToMDM and lists every value in that inclusive range as unpadded hex.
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
    /// <summary>
    /// Holds only static members and the static field _commandCode, so no instance is needed and
    /// nothing is kept between calls apart from that field.
    /// </summary>
    public class PowerOnDelay
    {
        /// <summary>
        /// Entry point for this feature: it picks the value to send and returns whatever string
        /// Helper.HandleRequest produces for the "fh" command code. No conversion happens here, so
        /// Settings reaches Helper exactly as the caller gave it, with no check against the 0 to
        /// 250 tables below.
        /// </summary>
        public static string HandleRequest(MDMControlRequest request)
        {
            // Any command other than SetValue sends the fixed value "ff"; a SetValue request sends
            // Settings as is, even when it is null or empty.
            string val = request.Command == MDMControlCommand.SetValue ? request.Settings : "ff";
            // The helper also receives the whole request, so it sees Command and the other request
            // fields; its result is returned unchanged.
            return Helper.HandleRequest(request, _commandCode, val);
        }

        /// <summary>
        /// Maps a two-character hex code to its decimal value as a string, for 00 through FA, with
        /// FF folded onto FA. The match ignores case because both the FF test and the switch use
        /// ToUpper. Any other input returns null, including a one-character code such as "5", a
        /// padded code such as " 05" or a code between FB and FE. A null argument throws
        /// NullReferenceException at the first ToUpper call. Example: "3c" becomes "3C" and yields
        /// "60", since 3 × 16 + 12 = 60.
        /// </summary>
        static string ConvertPowerOnDelayCLIToMDM(string data)
        {
            // Stays null unless a case below matches, so an unknown code gives the caller null
            // rather than an exception.
            string value = null;
            // FF is rewritten before the switch so that it yields "250", the same as FA. Example:
            // "ff" is uppercased to "FF", replaced by "FA", and returns "250".
            if (data.ToUpper() == "FF")
                data = "FA";
            // ToUpper runs again on the possibly rewritten data; the switch compares whole
            // strings, so only exact two-character codes match.
            switch (data.ToUpper())
            {
                // Each case is the code read as a base-16 byte: the first digit times 16 plus the
                // second. Codes 00 through 09 are below 16, so they give the same digit without
                // the leading zero.
                case "00":
                    value = "0";
                    break;
                case "01":
                    value = "1";
                    break;
                case "02":
                    value = "2";
                    break;
                case "03":
                    value = "3";
                    break;
                case "04":
                    value = "4";
                    break;
                case "05":
                    value = "5";
                    break;
                case "06":
                    value = "6";
                    break;
                case "07":
                    value = "7";
                    break;
                case "08":
                    value = "8";
                    break;
                case "09":
                    value = "9";
                    break;
                // Letters start here: A stands for ten, so 0A gives 10, and 0F, the last value
                // with a zero first digit, gives 15.
                case "0A":
                    value = "10";
                    break;
                case "0B":
                    value = "11";
                    break;
                case "0C":
                    value = "12";
                    break;
                case "0D":
                    value = "13";
                    break;
                case "0E":
                    value = "14";
                    break;
                case "0F":
                    value = "15";
                    break;
                // From here the code and the result differ as text: 10 is 1 × 16 + 0 = 16, not
                // ten. A decimal string passed here by mistake therefore comes out changed; for
                // example, "20" gives 32.
                case "10":
                    value = "16";
                    break;
                case "11":
                    value = "17";
                    break;
                case "12":
                    value = "18";
                    break;
                case "13":
                    value = "19";
                    break;
                case "14":
                    value = "20";
                    break;
                case "15":
                    value = "21";
                    break;
                case "16":
                    value = "22";
                    break;
                case "17":
                    value = "23";
                    break;
                case "18":
                    value = "24";
                    break;
                case "19":
                    value = "25";
                    break;
                case "1A":
                    value = "26";
                    break;
                case "1B":
                    value = "27";
                    break;
                case "1C":
                    value = "28";
                    break;
                case "1D":
                    value = "29";
                    break;
                case "1E":
                    value = "30";
                    break;
                case "1F":
                    value = "31";
                    break;
                // 20 is 2 × 16 = 32; each step of one in the first digit adds 16 to the result.
                case "20":
                    value = "32";
                    break;
                case "21":
                    value = "33";
                    break;
                case "22":
                    value = "34";
                    break;
                case "23":
                    value = "35";
                    break;
                case "24":
                    value = "36";
                    break;
                case "25":
                    value = "37";
                    break;
                case "26":
                    value = "38";
                    break;
                case "27":
                    value = "39";
                    break;
                case "28":
                    value = "40";
                    break;
                case "29":
                    value = "41";
                    break;
                case "2A":
                    value = "42";
                    break;
                case "2B":
                    value = "43";
                    break;
                case "2C":
                    value = "44";
                    break;
                case "2D":
                    value = "45";
                    break;
                case "2E":
                    value = "46";
                    break;
                case "2F":
                    value = "47";
                    break;
                case "30":
                    value = "48";
                    break;
                case "31":
                    value = "49";
                    break;
                case "32":
                    value = "50";
                    break;
                case "33":
                    value = "51";
                    break;
                case "34":
                    value = "52";
                    break;
                case "35":
                    value = "53";
                    break;
                case "36":
                    value = "54";
                    break;
                case "37":
                    value = "55";
                    break;
                case "38":
                    value = "56";
                    break;
                case "39":
                    value = "57";
                    break;
                case "3A":
                    value = "58";
                    break;
                case "3B":
                    value = "59";
                    break;
                case "3C":
                    value = "60";
                    break;
                case "3D":
                    value = "61";
                    break;
                case "3E":
                    value = "62";
                    break;
                case "3F":
                    value = "63";
                    break;
                case "40":
                    value = "64";
                    break;
                case "41":
                    value = "65";
                    break;
                case "42":
                    value = "66";
                    break;
                case "43":
                    value = "67";
                    break;
                case "44":
                    value = "68";
                    break;
                case "45":
                    value = "69";
                    break;
                case "46":
                    value = "70";
                    break;
                case "47":
                    value = "71";
                    break;
                case "48":
                    value = "72";
                    break;
                case "49":
                    value = "73";
                    break;
                case "4A":
                    value = "74";
                    break;
                case "4B":
                    value = "75";
                    break;
                case "4C":
                    value = "76";
                    break;
                case "4D":
                    value = "77";
                    break;
                case "4E":
                    value = "78";
                    break;
                case "4F":
                    value = "79";
                    break;
                case "50":
                    value = "80";
                    break;
                case "51":
                    value = "81";
                    break;
                case "52":
                    value = "82";
                    break;
                case "53":
                    value = "83";
                    break;
                case "54":
                    value = "84";
                    break;
                case "55":
                    value = "85";
                    break;
                case "56":
                    value = "86";
                    break;
                case "57":
                    value = "87";
                    break;
                case "58":
                    value = "88";
                    break;
                case "59":
                    value = "89";
                    break;
                case "5A":
                    value = "90";
                    break;
                case "5B":
                    value = "91";
                    break;
                case "5C":
                    value = "92";
                    break;
                case "5D":
                    value = "93";
                    break;
                case "5E":
                    value = "94";
                    break;
                case "5F":
                    value = "95";
                    break;
                case "60":
                    value = "96";
                    break;
                case "61":
                    value = "97";
                    break;
                case "62":
                    value = "98";
                    break;
                case "63":
                    value = "99";
                    break;
                // 64 is 6 × 16 + 4 = 100, the first code whose result has three digits.
                case "64":
                    value = "100";
                    break;
                case "65":
                    value = "101";
                    break;
                case "66":
                    value = "102";
                    break;
                case "67":
                    value = "103";
                    break;
                case "68":
                    value = "104";
                    break;
                case "69":
                    value = "105";
                    break;
                case "6A":
                    value = "106";
                    break;
                case "6B":
                    value = "107";
                    break;
                case "6C":
                    value = "108";
                    break;
                case "6D":
                    value = "109";
                    break;
                case "6E":
                    value = "110";
                    break;
                case "6F":
                    value = "111";
                    break;
                case "70":
                    value = "112";
                    break;
                case "71":
                    value = "113";
                    break;
                case "72":
                    value = "114";
                    break;
                case "73":
                    value = "115";
                    break;
                case "74":
                    value = "116";
                    break;
                case "75":
                    value = "117";
                    break;
                case "76":
                    value = "118";
                    break;
                case "77":
                    value = "119";
                    break;
                case "78":
                    value = "120";
                    break;
                case "79":
                    value = "121";
                    break;
                case "7A":
                    value = "122";
                    break;
                case "7B":
                    value = "123";
                    break;
                case "7C":
                    value = "124";
                    break;
                case "7D":
                    value = "125";
                    break;
                case "7E":
                    value = "126";
                    break;
                case "7F":
                    value = "127";
                    break;
                // 80 is 8 × 16 = 128, the first code whose high bit is set when read as a byte.
                case "80":
                    value = "128";
                    break;
                case "81":
                    value = "129";
                    break;
                case "82":
                    value = "130";
                    break;
                case "83":
                    value = "131";
                    break;
                case "84":
                    value = "132";
                    break;
                case "85":
                    value = "133";
                    break;
                case "86":
                    value = "134";
                    break;
                case "87":
                    value = "135";
                    break;
                case "88":
                    value = "136";
                    break;
                case "89":
                    value = "137";
                    break;
                case "8A":
                    value = "138";
                    break;
                case "8B":
                    value = "139";
                    break;
                case "8C":
                    value = "140";
                    break;
                case "8D":
                    value = "141";
                    break;
                case "8E":
                    value = "142";
                    break;
                case "8F":
                    value = "143";
                    break;
                case "90":
                    value = "144";
                    break;
                case "91":
                    value = "145";
                    break;
                case "92":
                    value = "146";
                    break;
                case "93":
                    value = "147";
                    break;
                case "94":
                    value = "148";
                    break;
                case "95":
                    value = "149";
                    break;
                case "96":
                    value = "150";
                    break;
                case "97":
                    value = "151";
                    break;
                case "98":
                    value = "152";
                    break;
                case "99":
                    value = "153";
                    break;
                case "9A":
                    value = "154";
                    break;
                case "9B":
                    value = "155";
                    break;
                case "9C":
                    value = "156";
                    break;
                case "9D":
                    value = "157";
                    break;
                case "9E":
                    value = "158";
                    break;
                case "9F":
                    value = "159";
                    break;
                case "A0":
                    value = "160";
                    break;
                case "A1":
                    value = "161";
                    break;
                case "A2":
                    value = "162";
                    break;
                case "A3":
                    value = "163";
                    break;
                case "A4":
                    value = "164";
                    break;
                case "A5":
                    value = "165";
                    break;
                case "A6":
                    value = "166";
                    break;
                case "A7":
                    value = "167";
                    break;
                case "A8":
                    value = "168";
                    break;
                case "A9":
                    value = "169";
                    break;
                case "AA":
                    value = "170";
                    break;
                case "AB":
                    value = "171";
                    break;
                case "AC":
                    value = "172";
                    break;
                case "AD":
                    value = "173";
                    break;
                case "AE":
                    value = "174";
                    break;
                case "AF":
                    value = "175";
                    break;
                case "B0":
                    value = "176";
                    break;
                case "B1":
                    value = "177";
                    break;
                case "B2":
                    value = "178";
                    break;
                case "B3":
                    value = "179";
                    break;
                case "B4":
                    value = "180";
                    break;
                case "B5":
                    value = "181";
                    break;
                case "B6":
                    value = "182";
                    break;
                case "B7":
                    value = "183";
                    break;
                case "B8":
                    value = "184";
                    break;
                case "B9":
                    value = "185";
                    break;
                case "BA":
                    value = "186";
                    break;
                case "BB":
                    value = "187";
                    break;
                case "BC":
                    value = "188";
                    break;
                case "BD":
                    value = "189";
                    break;
                case "BE":
                    value = "190";
                    break;
                case "BF":
                    value = "191";
                    break;
                case "C0":
                    value = "192";
                    break;
                case "C1":
                    value = "193";
                    break;
                case "C2":
                    value = "194";
                    break;
                case "C3":
                    value = "195";
                    break;
                case "C4":
                    value = "196";
                    break;
                case "C5":
                    value = "197";
                    break;
                case "C6":
                    value = "198";
                    break;
                case "C7":
                    value = "199";
                    break;
                case "C8":
                    value = "200";
                    break;
                case "C9":
                    value = "201";
                    break;
                case "CA":
                    value = "202";
                    break;
                case "CB":
                    value = "203";
                    break;
                case "CC":
                    value = "204";
                    break;
                case "CD":
                    value = "205";
                    break;
                case "CE":
                    value = "206";
                    break;
                case "CF":
                    value = "207";
                    break;
                case "D0":
                    value = "208";
                    break;
                case "D1":
                    value = "209";
                    break;
                case "D2":
                    value = "210";
                    break;
                case "D3":
                    value = "211";
                    break;
                case "D4":
                    value = "212";
                    break;
                case "D5":
                    value = "213";
                    break;
                case "D6":
                    value = "214";
                    break;
                case "D7":
                    value = "215";
                    break;
                case "D8":
                    value = "216";
                    break;
                case "D9":
                    value = "217";
                    break;
                case "DA":
                    value = "218";
                    break;
                case "DB":
                    value = "219";
                    break;
                case "DC":
                    value = "220";
                    break;
                case "DD":
                    value = "221";
                    break;
                case "DE":
                    value = "222";
                    break;
                case "DF":
                    value = "223";
                    break;
                case "E0":
                    value = "224";
                    break;
                case "E1":
                    value = "225";
                    break;
                case "E2":
                    value = "226";
                    break;
                case "E3":
                    value = "227";
                    break;
                case "E4":
                    value = "228";
                    break;
                case "E5":
                    value = "229";
                    break;
                case "E6":
                    value = "230";
                    break;
                case "E7":
                    value = "231";
                    break;
                case "E8":
                    value = "232";
                    break;
                case "E9":
                    value = "233";
                    break;
                case "EA":
                    value = "234";
                    break;
                case "EB":
                    value = "235";
                    break;
                case "EC":
                    value = "236";
                    break;
                case "ED":
                    value = "237";
                    break;
                case "EE":
                    value = "238";
                    break;
                case "EF":
                    value = "239";
                    break;
                case "F0":
                    value = "240";
                    break;
                case "F1":
                    value = "241";
                    break;
                case "F2":
                    value = "242";
                    break;
                case "F3":
                    value = "243";
                    break;
                case "F4":
                    value = "244";
                    break;
                case "F5":
                    value = "245";
                    break;
                case "F6":
                    value = "246";
                    break;
                case "F7":
                    value = "247";
                    break;
                case "F8":
                    value = "248";
                    break;
                case "F9":
                    value = "249";
                    break;
                // FA is 15 × 16 + 10 = 250, the highest value handled. It is also the target of
                // the FF rewrite above, so both FA and FF end here.
                case "FA":
                    value = "250";
                    break;
            }
            // Returns null when no case matched. GetParameters passes this result straight to
            // int.Parse, where null throws ArgumentNullException.
            return value;
        }

        /// <summary>
        /// Inverse of ConvertPowerOnDelayCLIToMDM for 0 to 250: a decimal string becomes a
        /// two-character uppercase hex code. Only plain decimal text matches, so "7" gives "07"
        /// while "07", "+7", " 7" or "7.0" return null, as does anything above 250. No case
        /// produces FF, so "FF" sent through both converters in turn comes back as "FA". A null
        /// argument throws NullReferenceException at ToUpper.
        /// </summary>
        static string ConvertPowerOnDelayMDMToCLI(string data)
        {
            // Left null for any string outside the table.
            string value = null;
            // ToUpper does not change digits, and every case label here is numeric, so input
            // containing letters never matches.
            switch (data.ToUpper())
            {
                // Values under 16 get a leading zero so that every result has exactly two
                // characters: 0 becomes 00 and 9 becomes 09.
                case "0":
                    value = "00";
                    break;
                case "1":
                    value = "01";
                    break;
                case "2":
                    value = "02";
                    break;
                case "3":
                    value = "03";
                    break;
                case "4":
                    value = "04";
                    break;
                case "5":
                    value = "05";
                    break;
                case "6":
                    value = "06";
                    break;
                case "7":
                    value = "07";
                    break;
                case "8":
                    value = "08";
                    break;
                case "9":
                    value = "09";
                    break;
                // Decimal 10 becomes 0A, while decimal 16 becomes 10, so the text "10" means a
                // different number on each side of the mapping.
                case "10":
                    value = "0A";
                    break;
                case "11":
                    value = "0B";
                    break;
                case "12":
                    value = "0C";
                    break;
                case "13":
                    value = "0D";
                    break;
                case "14":
                    value = "0E";
                    break;
                case "15":
                    value = "0F";
                    break;
                case "16":
                    value = "10";
                    break;
                case "17":
                    value = "11";
                    break;
                case "18":
                    value = "12";
                    break;
                case "19":
                    value = "13";
                    break;
                case "20":
                    value = "14";
                    break;
                case "21":
                    value = "15";
                    break;
                case "22":
                    value = "16";
                    break;
                case "23":
                    value = "17";
                    break;
                case "24":
                    value = "18";
                    break;
                case "25":
                    value = "19";
                    break;
                case "26":
                    value = "1A";
                    break;
                case "27":
                    value = "1B";
                    break;
                case "28":
                    value = "1C";
                    break;
                case "29":
                    value = "1D";
                    break;
                case "30":
                    value = "1E";
                    break;
                case "31":
                    value = "1F";
                    break;
                case "32":
                    value = "20";
                    break;
                case "33":
                    value = "21";
                    break;
                case "34":
                    value = "22";
                    break;
                case "35":
                    value = "23";
                    break;
                case "36":
                    value = "24";
                    break;
                case "37":
                    value = "25";
                    break;
                case "38":
                    value = "26";
                    break;
                case "39":
                    value = "27";
                    break;
                case "40":
                    value = "28";
                    break;
                case "41":
                    value = "29";
                    break;
                case "42":
                    value = "2A";
                    break;
                case "43":
                    value = "2B";
                    break;
                case "44":
                    value = "2C";
                    break;
                case "45":
                    value = "2D";
                    break;
                case "46":
                    value = "2E";
                    break;
                case "47":
                    value = "2F";
                    break;
                case "48":
                    value = "30";
                    break;
                case "49":
                    value = "31";
                    break;
                case "50":
                    value = "32";
                    break;
                case "51":
                    value = "33";
                    break;
                case "52":
                    value = "34";
                    break;
                case "53":
                    value = "35";
                    break;
                case "54":
                    value = "36";
                    break;
                case "55":
                    value = "37";
                    break;
                case "56":
                    value = "38";
                    break;
                case "57":
                    value = "39";
                    break;
                case "58":
                    value = "3A";
                    break;
                case "59":
                    value = "3B";
                    break;
                case "60":
                    value = "3C";
                    break;
                case "61":
                    value = "3D";
                    break;
                case "62":
                    value = "3E";
                    break;
                case "63":
                    value = "3F";
                    break;
                case "64":
                    value = "40";
                    break;
                case "65":
                    value = "41";
                    break;
                case "66":
                    value = "42";
                    break;
                case "67":
                    value = "43";
                    break;
                case "68":
                    value = "44";
                    break;
                case "69":
                    value = "45";
                    break;
                case "70":
                    value = "46";
                    break;
                case "71":
                    value = "47";
                    break;
                case "72":
                    value = "48";
                    break;
                case "73":
                    value = "49";
                    break;
                case "74":
                    value = "4A";
                    break;
                case "75":
                    value = "4B";
                    break;
                case "76":
                    value = "4C";
                    break;
                case "77":
                    value = "4D";
                    break;
                case "78":
                    value = "4E";
                    break;
                case "79":
                    value = "4F";
                    break;
                // Decimal 80 is 5 × 16 + 0, so it becomes 50.
                case "80":
                    value = "50";
                    break;
                case "81":
                    value = "51";
                    break;
                case "82":
                    value = "52";
                    break;
                case "83":
                    value = "53";
                    break;
                case "84":
                    value = "54";
                    break;
                case "85":
                    value = "55";
                    break;
                case "86":
                    value = "56";
                    break;
                case "87":
                    value = "57";
                    break;
                case "88":
                    value = "58";
                    break;
                case "89":
                    value = "59";
                    break;
                case "90":
                    value = "5A";
                    break;
                case "91":
                    value = "5B";
                    break;
                case "92":
                    value = "5C";
                    break;
                case "93":
                    value = "5D";
                    break;
                case "94":
                    value = "5E";
                    break;
                case "95":
                    value = "5F";
                    break;
                case "96":
                    value = "60";
                    break;
                case "97":
                    value = "61";
                    break;
                case "98":
                    value = "62";
                    break;
                case "99":
                    value = "63";
                    break;
                // 100 is 6 × 16 + 4, so it becomes 64; three-digit inputs begin here.
                case "100":
                    value = "64";
                    break;
                case "101":
                    value = "65";
                    break;
                case "102":
                    value = "66";
                    break;
                case "103":
                    value = "67";
                    break;
                case "104":
                    value = "68";
                    break;
                case "105":
                    value = "69";
                    break;
                case "106":
                    value = "6A";
                    break;
                case "107":
                    value = "6B";
                    break;
                case "108":
                    value = "6C";
                    break;
                case "109":
                    value = "6D";
                    break;
                case "110":
                    value = "6E";
                    break;
                case "111":
                    value = "6F";
                    break;
                case "112":
                    value = "70";
                    break;
                case "113":
                    value = "71";
                    break;
                case "114":
                    value = "72";
                    break;
                case "115":
                    value = "73";
                    break;
                case "116":
                    value = "74";
                    break;
                case "117":
                    value = "75";
                    break;
                case "118":
                    value = "76";
                    break;
                case "119":
                    value = "77";
                    break;
                case "120":
                    value = "78";
                    break;
                case "121":
                    value = "79";
                    break;
                case "122":
                    value = "7A";
                    break;
                case "123":
                    value = "7B";
                    break;
                case "124":
                    value = "7C";
                    break;
                case "125":
                    value = "7D";
                    break;
                case "126":
                    value = "7E";
                    break;
                case "127":
                    value = "7F";
                    break;
                case "128":
                    value = "80";
                    break;
                case "129":
                    value = "81";
                    break;
                case "130":
                    value = "82";
                    break;
                case "131":
                    value = "83";
                    break;
                case "132":
                    value = "84";
                    break;
                case "133":
                    value = "85";
                    break;
                case "134":
                    value = "86";
                    break;
                case "135":
                    value = "87";
                    break;
                case "136":
                    value = "88";
                    break;
                case "137":
                    value = "89";
                    break;
                case "138":
                    value = "8A";
                    break;
                case "139":
                    value = "8B";
                    break;
                case "140":
                    value = "8C";
                    break;
                case "141":
                    value = "8D";
                    break;
                case "142":
                    value = "8E";
                    break;
                case "143":
                    value = "8F";
                    break;
                case "144":
                    value = "90";
                    break;
                case "145":
                    value = "91";
                    break;
                case "146":
                    value = "92";
                    break;
                case "147":
                    value = "93";
                    break;
                case "148":
                    value = "94";
                    break;
                case "149":
                    value = "95";
                    break;
                case "150":
                    value = "96";
                    break;
                case "151":
                    value = "97";
                    break;
                case "152":
                    value = "98";
                    break;
                case "153":
                    value = "99";
                    break;
                case "154":
                    value = "9A";
                    break;
                case "155":
                    value = "9B";
                    break;
                case "156":
                    value = "9C";
                    break;
                case "157":
                    value = "9D";
                    break;
                case "158":
                    value = "9E";
                    break;
                case "159":
                    value = "9F";
                    break;
                case "160":
                    value = "A0";
                    break;
                case "161":
                    value = "A1";
                    break;
                case "162":
                    value = "A2";
                    break;
                case "163":
                    value = "A3";
                    break;
                case "164":
                    value = "A4";
                    break;
                case "165":
                    value = "A5";
                    break;
                case "166":
                    value = "A6";
                    break;
                case "167":
                    value = "A7";
                    break;
                case "168":
                    value = "A8";
                    break;
                case "169":
                    value = "A9";
                    break;
                case "170":
                    value = "AA";
                    break;
                case "171":
                    value = "AB";
                    break;
                case "172":
                    value = "AC";
                    break;
                case "173":
                    value = "AD";
                    break;
                case "174":
                    value = "AE";
                    break;
                case "175":
                    value = "AF";
                    break;
                case "176":
                    value = "B0";
                    break;
                case "177":
                    value = "B1";
                    break;
                case "178":
                    value = "B2";
                    break;
                case "179":
                    value = "B3";
                    break;
                case "180":
                    value = "B4";
                    break;
                case "181":
                    value = "B5";
                    break;
                case "182":
                    value = "B6";
                    break;
                case "183":
                    value = "B7";
                    break;
                case "184":
                    value = "B8";
                    break;
                case "185":
                    value = "B9";
                    break;
                case "186":
                    value = "BA";
                    break;
                case "187":
                    value = "BB";
                    break;
                case "188":
                    value = "BC";
                    break;
                case "189":
                    value = "BD";
                    break;
                case "190":
                    value = "BE";
                    break;
                case "191":
                    value = "BF";
                    break;
                case "192":
                    value = "C0";
                    break;
                case "193":
                    value = "C1";
                    break;
                case "194":
                    value = "C2";
                    break;
                case "195":
                    value = "C3";
                    break;
                case "196":
                    value = "C4";
                    break;
                case "197":
                    value = "C5";
                    break;
                case "198":
                    value = "C6";
                    break;
                case "199":
                    value = "C7";
                    break;
                case "200":
                    value = "C8";
                    break;
                case "201":
                    value = "C9";
                    break;
                case "202":
                    value = "CA";
                    break;
                case "203":
                    value = "CB";
                    break;
                case "204":
                    value = "CC";
                    break;
                case "205":
                    value = "CD";
                    break;
                case "206":
                    value = "CE";
                    break;
                case "207":
                    value = "CF";
                    break;
                case "208":
                    value = "D0";
                    break;
                case "209":
                    value = "D1";
                    break;
                case "210":
                    value = "D2";
                    break;
                case "211":
                    value = "D3";
                    break;
                case "212":
                    value = "D4";
                    break;
                case "213":
                    value = "D5";
                    break;
                case "214":
                    value = "D6";
                    break;
                case "215":
                    value = "D7";
                    break;
                case "216":
                    value = "D8";
                    break;
                case "217":
                    value = "D9";
                    break;
                case "218":
                    value = "DA";
                    break;
                case "219":
                    value = "DB";
                    break;
                case "220":
                    value = "DC";
                    break;
                case "221":
                    value = "DD";
                    break;
                case "222":
                    value = "DE";
                    break;
                case "223":
                    value = "DF";
                    break;
                case "224":
                    value = "E0";
                    break;
                case "225":
                    value = "E1";
                    break;
                case "226":
                    value = "E2";
                    break;
                case "227":
                    value = "E3";
                    break;
                case "228":
                    value = "E4";
                    break;
                case "229":
                    value = "E5";
                    break;
                case "230":
                    value = "E6";
                    break;
                case "231":
                    value = "E7";
                    break;
                case "232":
                    value = "E8";
                    break;
                case "233":
                    value = "E9";
                    break;
                case "234":
                    value = "EA";
                    break;
                case "235":
                    value = "EB";
                    break;
                case "236":
                    value = "EC";
                    break;
                case "237":
                    value = "ED";
                    break;
                case "238":
                    value = "EE";
                    break;
                case "239":
                    value = "EF";
                    break;
                case "240":
                    value = "F0";
                    break;
                case "241":
                    value = "F1";
                    break;
                case "242":
                    value = "F2";
                    break;
                case "243":
                    value = "F3";
                    break;
                case "244":
                    value = "F4";
                    break;
                case "245":
                    value = "F5";
                    break;
                case "246":
                    value = "F6";
                    break;
                case "247":
                    value = "F7";
                    break;
                case "248":
                    value = "F8";
                    break;
                case "249":
                    value = "F9";
                    break;
                // 250 is the largest input accepted and gives FA; 251 and higher return null.
                case "250":
                    value = "FA";
                    break;
            }
            // Null when nothing matched, otherwise a two-character uppercase code.
            return value;
        }

        /// <summary>
        /// Returns a list holding one inner list. That inner list holds the power-on delay values
        /// for req.ModelName as unpadded uppercase hex strings, or is null when the model's line is
        /// marked NA. The range comes from the model's .cmd file, not from the full 0 to 250 span
        /// of the tables. Example: a line "fh:000A" gives begin 0 and end 10, so the inner list is
        /// "0", "1", … "9", "A".
        /// </summary>
        public static object GetParameters(MDMControlRequest req)
        {
            // The outer list gives the result the same shape that RemoconKey.GetParameters
            // returns: one entry wrapping a list of strings.
            IList<IList<string>> returns = new List<IList<string>>();
            // Three outcomes reach the caller through this variable: a filled list, an empty list,
            // or null after an NA line.
            IList<string> parameters = new List<string>();
            try
            {
                // An empty CmdPath falls back to a cmd folder under the process's current working
                // directory; any other value, including whitespace, is used as given. Parts are
                // joined with backslashes, so with an empty CmdPath and a model "M1" the file is
                // "<current dir>\cmd\M1.cmd".
                string cmdPath = (req.CmdPath == "") ? Directory.GetCurrentDirectory() + "\\cmd" : req.CmdPath;
                // A missing file, bad path or unreadable file throws here. The empty catch
                // swallows it, so the caller gets one empty list, not an error. The reader is
                // disposed once the loop below ends.
                StreamReader sr = new StreamReader(cmdPath + "\\" + req.ModelName + ".cmd");
                string line;
                // Both limits start at -1. If no "fh:" line is found, begin stays -1 and the loop
                // that follows adds nothing.
                int begin = -1;
                // end is set only by the second or a later hex pair. A value with a single pair
                // leaves it at -1 unless an earlier line set it, so begin is above end and nothing
                // is listed.
                int end = -1;
                // The using statement wraps the whole while loop, so the reader stays open for
                // every line. It is also disposed when a parse inside the loop throws, before
                // control reaches the catch.
                using (sr)
                while ((line = sr.ReadLine()) != null)
                {
                    // Contains is an ordinal, case-sensitive search anywhere in the line, so "FH:"
                    // does not match but a line with "fh:" in the middle does. Every matching line
                    // is processed, and a later one overwrites begin and end from an earlier one.
                    // A null set by an NA line is never undone by later lines.
                    if (line.Contains("fh:"))
                    {
                        // The initial empty string is always replaced, because a line containing
                        // "fh:" splits into at least two parts.
                        string value = "";
                        char[] delimiters = new char[] { ':' };
                        // Splitting on ':' with no count keeps empty segments; "fh:0005" gives
                        // "fh" and "0005".
                        string[] parts = line.Split(delimiters);
                        // Keeps the last segment at an odd index (1, 3, 5 …). For "fh:0005" that
                        // is "0005". For "fh:0005:x:000A" it is "000A", because index 3 overwrites
                        // index 1.
                        for (int j = 0; j < parts.Length; j++)
                            if (j % 2 != 0)
                                value = parts[j];
                        // NA anywhere in the chosen segment, matched case-sensitively, sets
                        // parameters to null, and no range is read from this line.
                        if (value.Contains("NA"))
                            parameters = null;
                        else
                            for (int i = 0; i < (value.Length); i += 2)
                            {
                                // The value is read two characters at a time: the first pair sets
                                // begin and every later pair overwrites end, so only the first and
                                // last pairs count. Example: "00050A" gives begin 0 from 00, end 5
                                // from 05, then end 10 from 0A. An odd-length value makes
                                // Substring throw on the last pair. An unknown pair makes the
                                // converter return null, and int.Parse then throws. Either way the
                                // catch ends processing while parameters is still empty or null,
                                // since items are added only after the loop.
                                if (i == 0)
                                    begin = int.Parse(ConvertPowerOnDelayCLIToMDM(value.Substring(i, 2)));
                                else
                                    end = int.Parse(ConvertPowerOnDelayCLIToMDM(value.Substring(i, 2)));
                            }
                    }
                }
                // Skipped after an NA line, so the caller receives null instead of a list.
                if (parameters != null)
                {
                    // begin >= 0 covers the case where no "fh:" line set it. begin <= end makes
                    // the range inclusive, so begin 3 and end 5 add three items; if end is below
                    // begin, the list stays empty.
                    while (begin >= 0 && begin <= end)
                    {
                        // Formats as uppercase hex with no padding: 5 gives "5", 10 gives "A" and
                        // 16 gives "10". This differs from the two-character codes of
                        // ConvertPowerOnDelayMDMToCLI, where the same value 5 is "05".
                        parameters.Add(begin.ToString("X"));
                        begin++;
                    }
                }
            }
            catch
            {
            }
            // Runs after the catch, so the outer list holds exactly one entry whatever happened in
            // the try block.
            returns.Add(parameters);
            return returns;
        }

        /// <summary>
        /// Two-letter code passed to Helper.HandleRequest with every request. GetParameters
        /// searches the .cmd file for the same letters followed by a colon, written there as a
        /// separate literal.
        /// </summary>
        private static string _commandCode = "fh";
    }
}
