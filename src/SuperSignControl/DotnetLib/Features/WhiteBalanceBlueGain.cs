/*
 * Turns one white-balance blue-gain request into the data string sent with the command code "jo",
 * and lists the values the setting accepts for a given model. HandleRequest chooses a read or a
 * write encoding based on the request's command. The write encoding converts a decimal setting to
 * two uppercase hex digits through a lookup table, and both encodings add an "01 " prefix when
 * Platform is "06" or iswebOS20Model accepts it. The result goes to Helper.HandleRequest.
 * GetParameters reads the model's .cmd file, takes a two-digit hex minimum and maximum from its
 * "jo:" line, decodes them through the reverse table and expands them into every decimal value in
 * between. The two tables are inverses of each other over 0 to 254, and no state is kept between
 * calls.
 */
namespace SuperSignControl.DotnetLib.Features
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using SuperSignControl.DotnetLib.Common;
    using SuperSignControl.DotnetLib.DriverHelper;

    /// <summary>
    /// All members are static and the only field is the command code, so each call works on its
    /// arguments alone and the methods can be called in any order.
    /// </summary>
    public class WhiteBalanceBlueGain
    {
        /// <summary>
        /// Handles the request
        /// </summary>
        /// <param name="request">Represents the MDMControl data for a command</param>
        /// <returns>string representig the response</returns>
        public static string HandleRequest(MDMControlRequest request)
        {
            // Any command other than MDMControlCommand.SetValue takes the read branch. For
            // example, on platform "06" a SetValue request with Settings "100" yields "01 64", and
            // any other command yields "01 ff". On a platform that is not "06" and that
            // iswebOS20Model rejects, the results are "64" and "ff".
            string convData = request.Command == MDMControlCommand.SetValue ? ConvertWBBlueGainChangeModeCLIToMDM(request) : GetWBBlueGainChangeModeCLIToMDM(request);

            // The request, the code "jo" from the _commandCode field and the converted string are
            // passed on together. How they are framed or sent is up to Helper.HandleRequest, and
            // whatever it returns is returned unchanged. GetParameters searches the .cmd file for
            // the literal "jo:" instead of reading _commandCode, so a change to one must be made
            // to the other by hand.
            return Helper.HandleRequest(request, _commandCode, convData);
        }

        /// <summary>
        /// Converts CLI To MDM - GET
        /// </summary>
        /// <param name="data">represents the data</param>
        /// <returns>converted data</returns>
        private static string GetWBBlueGainChangeModeCLIToMDM(MDMControlRequest data)
        {
            // Builds the read payload: an optional mode prefix followed by a fixed "ff" data
            // field.
            StringBuilder outData = new StringBuilder();

            // Platform is compared with Equals against the literal "06", so a null Platform throws
            // NullReferenceException before iswebOS20Model is called. Any other string falls
            // through to iswebOS20Model, which receives the same Platform value.
            // ConvertWBBlueGainChangeModeCLIToMDM repeats this test, so the read and write
            // payloads for one request either both carry the prefix or both omit it.
            if (data.Platform.Equals("06") || data.iswebOS20Model(data.Platform))
            {
                // ConvertWhiteBalanceBlueGainModeCLIToMDM maps "ON" to "01", so the prefix here is
                // always "01".
                outData.Append(ConvertWhiteBalanceBlueGainModeCLIToMDM("ON"));
                // The single space separates the mode field from the data field, giving "01 ff" on
                // these platforms.
                outData.Append(" ");
            }

            // The lowercase "ff" is appended as literal text and does not pass through either hex
            // table; the decode table has no FF entry in any case. On platforms that fail the test
            // above, this is the whole payload.
            outData.Append("ff");

            return outData.ToString();
        }

        /// <summary>
        /// Converts CLI to MDM
        /// </summary>
        /// <param name="data">represents the data</param>
        /// <returns>converted data</returns>
        private static string ConvertWBBlueGainChangeModeCLIToMDM(MDMControlRequest data)
        {
            // Builds the write payload from request.Settings, with the same optional "01 " prefix
            // as the read path.
            StringBuilder outData = new StringBuilder();

            // This is the same platform test as in GetWBBlueGainChangeModeCLIToMDM; if the two
            // drift apart, reads and writes for one platform get different field layouts.
            if (data.Platform.Equals("06") || data.iswebOS20Model(data.Platform))
            {
                // The prefix is fixed at "01" for writes as well; Settings has no influence on it.
                outData.Append(ConvertWhiteBalanceBlueGainModeCLIToMDM("ON"));
                outData.Append(" ");
            }

            // Settings must be plain decimal text from "0" to "254", with no sign, spaces or
            // leading zeros; for example, "200" becomes "C8". Anything else maps to null, and
            // StringBuilder.Append with a null string adds nothing, so the payload becomes just
            // "01 " or the empty string. A null Settings throws NullReferenceException when the
            // table method calls ToUpper on it.
            outData.Append(ConvertWhiteBalanceBlueGainMDMToCLI(data.Settings));

            return outData.ToString();
        }

        /// <summary>
        /// Converts CLI to MDM
        /// </summary>
        /// <param name="data">represents the data</param>
        /// <returns>converted data</returns>
        private static string ConvertWhiteBalanceBlueGainModeCLIToMDM(string data)
        {
            // Stays null for any input that is neither ON nor OFF after upper-casing, and that
            // null is returned to the caller unchanged.
            string convData = null;

            // Check for ON
            if (data.ToUpper() == "ON")
            {
                // ON maps to the two-digit field "01", which both payload builders place before
                // the space.
                convData = "01";
            }
            else if (data.ToUpper() == "OFF")
            {
                // OFF maps to "00". Because both tests upper-case the input first, "on", "Off" and
                // similar spellings match as well.
                convData = "00";
            }

            // A null argument never gets this far, because calling ToUpper on null throws first.
            return convData;
        }

        /// <summary>
        /// Converts MDM To CLI
        /// </summary>
        /// <param name="data">represents the data</param>
        /// <returns>converted data</returns>
        private static string ConvertWBBlueGainChangeModeMDMToCLI(string data)
        {
            // Decodes a hex field back to decimal text. It accepts either a bare two-digit value
            // or a longer string whose third and fourth characters hold the value.
            StringBuilder outData = new StringBuilder();

            // The length decides which form applies. With more than two characters the first two
            // are skipped, so "0164" gives "64" and then "100". A three-character string such as
            // "01A" has only one character left after the skip, so Substring throws
            // ArgumentOutOfRangeException.
            if (data.Length > 2)
            {
                // Characters after the fourth are ignored, so "0164ff" still decodes to "100".
                outData.Append(ConvertWhiteBalanceBlueGainCLIToMDM(data.Substring(2, 2)));
            }
            else
            {
                // Strings of two characters or fewer are looked up whole. One-character input such
                // as "A" matches no case; Append then adds nothing and the method returns the
                // empty string.
                outData.Append(ConvertWhiteBalanceBlueGainCLIToMDM((data)));
            }

            return outData.ToString();
        }

        /// <summary>
        /// Converts CLI to MDM
        /// </summary>
        /// <param name="data">represents the data</param>
        /// <returns>converted data</returns>
        private static string ConvertWhiteBalanceBlueGainCLIToMDM(string data)
        {
            // Decodes exactly two hex digits into decimal text, mapping 00 through FE to 0 through
            // 254; the switch is the entire conversion, with no arithmetic. The result stays null
            // for FF, for any input that is not exactly two characters long and for non-hex text.
            string convData = null;
            // Upper-casing lets lowercase letters match, so "0a" and "0A" both give "10". Decimal
            // output has no leading zeros, so "05" gives "5", which is the form int.Parse in
            // GetParameters and the write table both accept.
            switch (data.ToUpper())
            {
                // The cases run in hex order, one per value. Adding a value needs its own case
                // here and a matching entry in ConvertWhiteBalanceBlueGainMDMToCLI, or a round
                // trip through the two tables breaks.
                case "00":
                    convData = "0";
                    break;
                case "01":
                    convData = "1";
                    break;
                case "02":
                    convData = "2";
                    break;
                case "03":
                    convData = "3";
                    break;
                case "04":
                    convData = "4";
                    break;
                case "05":
                    convData = "5";
                    break;
                case "06":
                    convData = "6";
                    break;
                case "07":
                    convData = "7";
                    break;
                case "08":
                    convData = "8";
                    break;
                case "09":
                    convData = "9";
                    break;
                // This is the first case with a letter digit: "0A" is 0×16+10 = 10.
                case "0A":
                    convData = "10";
                    break;
                case "0B":
                    convData = "11";
                    break;
                case "0C":
                    convData = "12";
                    break;
                case "0D":
                    convData = "13";
                    break;
                case "0E":
                    convData = "14";
                    break;
                case "0F":
                    convData = "15";
                    break;
                // From this case on, the high digit counts sixteens: "10" is 1×16+0 = 16, not ten.
                // When reading a trace, check which side of the table a two-digit value comes
                // from.
                case "10":
                    convData = "16";
                    break;
                case "11":
                    convData = "17";
                    break;
                case "12":
                    convData = "18";
                    break;
                case "13":
                    convData = "19";
                    break;
                case "14":
                    convData = "20";
                    break;
                case "15":
                    convData = "21";
                    break;
                case "16":
                    convData = "22";
                    break;
                case "17":
                    convData = "23";
                    break;
                case "18":
                    convData = "24";
                    break;
                case "19":
                    convData = "25";
                    break;
                case "1A":
                    convData = "26";
                    break;
                case "1B":
                    convData = "27";
                    break;
                case "1C":
                    convData = "28";
                    break;
                case "1D":
                    convData = "29";
                    break;
                case "1E":
                    convData = "30";
                    break;
                case "1F":
                    convData = "31";
                    break;
                case "20":
                    convData = "32";
                    break;
                case "21":
                    convData = "33";
                    break;
                case "22":
                    convData = "34";
                    break;
                case "23":
                    convData = "35";
                    break;
                case "24":
                    convData = "36";
                    break;
                case "25":
                    convData = "37";
                    break;
                case "26":
                    convData = "38";
                    break;
                case "27":
                    convData = "39";
                    break;
                case "28":
                    convData = "40";
                    break;
                case "29":
                    convData = "41";
                    break;
                case "2A":
                    convData = "42";
                    break;
                case "2B":
                    convData = "43";
                    break;
                case "2C":
                    convData = "44";
                    break;
                case "2D":
                    convData = "45";
                    break;
                case "2E":
                    convData = "46";
                    break;
                case "2F":
                    convData = "47";
                    break;
                case "30":
                    convData = "48";
                    break;
                case "31":
                    convData = "49";
                    break;
                case "32":
                    convData = "50";
                    break;
                case "33":
                    convData = "51";
                    break;
                case "34":
                    convData = "52";
                    break;
                case "35":
                    convData = "53";
                    break;
                case "36":
                    convData = "54";
                    break;
                case "37":
                    convData = "55";
                    break;
                case "38":
                    convData = "56";
                    break;
                case "39":
                    convData = "57";
                    break;
                case "3A":
                    convData = "58";
                    break;
                case "3B":
                    convData = "59";
                    break;
                case "3C":
                    convData = "60";
                    break;
                case "3D":
                    convData = "61";
                    break;
                case "3E":
                    convData = "62";
                    break;
                case "3F":
                    convData = "63";
                    break;
                case "40":
                    convData = "64";
                    break;
                case "41":
                    convData = "65";
                    break;
                case "42":
                    convData = "66";
                    break;
                case "43":
                    convData = "67";
                    break;
                case "44":
                    convData = "68";
                    break;
                case "45":
                    convData = "69";
                    break;
                case "46":
                    convData = "70";
                    break;
                case "47":
                    convData = "71";
                    break;
                case "48":
                    convData = "72";
                    break;
                case "49":
                    convData = "73";
                    break;
                case "4A":
                    convData = "74";
                    break;
                case "4B":
                    convData = "75";
                    break;
                case "4C":
                    convData = "76";
                    break;
                case "4D":
                    convData = "77";
                    break;
                case "4E":
                    convData = "78";
                    break;
                case "4F":
                    convData = "79";
                    break;
                case "50":
                    convData = "80";
                    break;
                case "51":
                    convData = "81";
                    break;
                case "52":
                    convData = "82";
                    break;
                case "53":
                    convData = "83";
                    break;
                case "54":
                    convData = "84";
                    break;
                case "55":
                    convData = "85";
                    break;
                case "56":
                    convData = "86";
                    break;
                case "57":
                    convData = "87";
                    break;
                case "58":
                    convData = "88";
                    break;
                case "59":
                    convData = "89";
                    break;
                case "5A":
                    convData = "90";
                    break;
                case "5B":
                    convData = "91";
                    break;
                case "5C":
                    convData = "92";
                    break;
                case "5D":
                    convData = "93";
                    break;
                case "5E":
                    convData = "94";
                    break;
                case "5F":
                    convData = "95";
                    break;
                case "60":
                    convData = "96";
                    break;
                case "61":
                    convData = "97";
                    break;
                case "62":
                    convData = "98";
                    break;
                case "63":
                    convData = "99";
                    break;
                // Output reaches three decimal digits at "64", which is 6×16+4 = 100.
                case "64":
                    convData = "100";
                    break;
                case "65":
                    convData = "101";
                    break;
                case "66":
                    convData = "102";
                    break;
                case "67":
                    convData = "103";
                    break;
                case "68":
                    convData = "104";
                    break;
                case "69":
                    convData = "105";
                    break;
                case "6A":
                    convData = "106";
                    break;
                case "6B":
                    convData = "107";
                    break;
                case "6C":
                    convData = "108";
                    break;
                case "6D":
                    convData = "109";
                    break;
                case "6E":
                    convData = "110";
                    break;
                case "6F":
                    convData = "111";
                    break;
                case "70":
                    convData = "112";
                    break;
                case "71":
                    convData = "113";
                    break;
                case "72":
                    convData = "114";
                    break;
                case "73":
                    convData = "115";
                    break;
                case "74":
                    convData = "116";
                    break;
                case "75":
                    convData = "117";
                    break;
                case "76":
                    convData = "118";
                    break;
                case "77":
                    convData = "119";
                    break;
                case "78":
                    convData = "120";
                    break;
                case "79":
                    convData = "121";
                    break;
                case "7A":
                    convData = "122";
                    break;
                case "7B":
                    convData = "123";
                    break;
                case "7C":
                    convData = "124";
                    break;
                case "7D":
                    convData = "125";
                    break;
                case "7E":
                    convData = "126";
                    break;
                case "7F":
                    convData = "127";
                    break;
                case "80":
                    convData = "128";
                    break;
                case "81":
                    convData = "129";
                    break;
                case "82":
                    convData = "130";
                    break;
                case "83":
                    convData = "131";
                    break;
                case "84":
                    convData = "132";
                    break;
                case "85":
                    convData = "133";
                    break;
                case "86":
                    convData = "134";
                    break;
                case "87":
                    convData = "135";
                    break;
                case "88":
                    convData = "136";
                    break;
                case "89":
                    convData = "137";
                    break;
                case "8A":
                    convData = "138";
                    break;
                case "8B":
                    convData = "139";
                    break;
                case "8C":
                    convData = "140";
                    break;
                case "8D":
                    convData = "141";
                    break;
                case "8E":
                    convData = "142";
                    break;
                case "8F":
                    convData = "143";
                    break;
                case "90":
                    convData = "144";
                    break;
                case "91":
                    convData = "145";
                    break;
                case "92":
                    convData = "146";
                    break;
                case "93":
                    convData = "147";
                    break;
                case "94":
                    convData = "148";
                    break;
                case "95":
                    convData = "149";
                    break;
                case "96":
                    convData = "150";
                    break;
                case "97":
                    convData = "151";
                    break;
                case "98":
                    convData = "152";
                    break;
                case "99":
                    convData = "153";
                    break;
                case "9A":
                    convData = "154";
                    break;
                case "9B":
                    convData = "155";
                    break;
                case "9C":
                    convData = "156";
                    break;
                case "9D":
                    convData = "157";
                    break;
                case "9E":
                    convData = "158";
                    break;
                case "9F":
                    convData = "159";
                    break;
                case "A0":
                    convData = "160";
                    break;
                case "A1":
                    convData = "161";
                    break;
                case "A2":
                    convData = "162";
                    break;
                case "A3":
                    convData = "163";
                    break;
                case "A4":
                    convData = "164";
                    break;
                case "A5":
                    convData = "165";
                    break;
                case "A6":
                    convData = "166";
                    break;
                case "A7":
                    convData = "167";
                    break;
                case "A8":
                    convData = "168";
                    break;
                case "A9":
                    convData = "169";
                    break;
                case "AA":
                    convData = "170";
                    break;
                case "AB":
                    convData = "171";
                    break;
                case "AC":
                    convData = "172";
                    break;
                case "AD":
                    convData = "173";
                    break;
                case "AE":
                    convData = "174";
                    break;
                case "AF":
                    convData = "175";
                    break;
                case "B0":
                    convData = "176";
                    break;
                case "B1":
                    convData = "177";
                    break;
                case "B2":
                    convData = "178";
                    break;
                case "B3":
                    convData = "179";
                    break;
                case "B4":
                    convData = "180";
                    break;
                case "B5":
                    convData = "181";
                    break;
                case "B6":
                    convData = "182";
                    break;
                case "B7":
                    convData = "183";
                    break;
                case "B8":
                    convData = "184";
                    break;
                case "B9":
                    convData = "185";
                    break;
                case "BA":
                    convData = "186";
                    break;
                case "BB":
                    convData = "187";
                    break;
                case "BC":
                    convData = "188";
                    break;
                case "BD":
                    convData = "189";
                    break;
                case "BE":
                    convData = "190";
                    break;
                case "BF":
                    convData = "191";
                    break;
                case "C0":
                    convData = "192";
                    break;
                case "C1":
                    convData = "193";
                    break;
                case "C2":
                    convData = "194";
                    break;
                case "C3":
                    convData = "195";
                    break;
                case "C4":
                    convData = "196";
                    break;
                case "C5":
                    convData = "197";
                    break;
                case "C6":
                    convData = "198";
                    break;
                case "C7":
                    convData = "199";
                    break;
                // For example, "C8" is 12×16+8 = 200.
                case "C8":
                    convData = "200";
                    break;
                case "C9":
                    convData = "201";
                    break;
                case "CA":
                    convData = "202";
                    break;
                case "CB":
                    convData = "203";
                    break;
                case "CC":
                    convData = "204";
                    break;
                case "CD":
                    convData = "205";
                    break;
                case "CE":
                    convData = "206";
                    break;
                case "CF":
                    convData = "207";
                    break;
                case "D0":
                    convData = "208";
                    break;
                case "D1":
                    convData = "209";
                    break;
                case "D2":
                    convData = "210";
                    break;
                case "D3":
                    convData = "211";
                    break;
                case "D4":
                    convData = "212";
                    break;
                case "D5":
                    convData = "213";
                    break;
                case "D6":
                    convData = "214";
                    break;
                case "D7":
                    convData = "215";
                    break;
                case "D8":
                    convData = "216";
                    break;
                case "D9":
                    convData = "217";
                    break;
                case "DA":
                    convData = "218";
                    break;
                case "DB":
                    convData = "219";
                    break;
                case "DC":
                    convData = "220";
                    break;
                case "DD":
                    convData = "221";
                    break;
                case "DE":
                    convData = "222";
                    break;
                case "DF":
                    convData = "223";
                    break;
                case "E0":
                    convData = "224";
                    break;
                case "E1":
                    convData = "225";
                    break;
                case "E2":
                    convData = "226";
                    break;
                case "E3":
                    convData = "227";
                    break;
                case "E4":
                    convData = "228";
                    break;
                case "E5":
                    convData = "229";
                    break;
                case "E6":
                    convData = "230";
                    break;
                case "E7":
                    convData = "231";
                    break;
                case "E8":
                    convData = "232";
                    break;
                case "E9":
                    convData = "233";
                    break;
                case "EA":
                    convData = "234";
                    break;
                case "EB":
                    convData = "235";
                    break;
                case "EC":
                    convData = "236";
                    break;
                case "ED":
                    convData = "237";
                    break;
                case "EE":
                    convData = "238";
                    break;
                case "EF":
                    convData = "239";
                    break;
                case "F0":
                    convData = "240";
                    break;
                case "F1":
                    convData = "241";
                    break;
                case "F2":
                    convData = "242";
                    break;
                case "F3":
                    convData = "243";
                    break;
                case "F4":
                    convData = "244";
                    break;
                case "F5":
                    convData = "245";
                    break;
                case "F6":
                    convData = "246";
                    break;
                case "F7":
                    convData = "247";
                    break;
                case "F8":
                    convData = "248";
                    break;
                case "F9":
                    convData = "249";
                    break;
                case "FA":
                    convData = "250";
                    break;
                case "FB":
                    convData = "251";
                    break;
                case "FC":
                    convData = "252";
                    break;
                case "FD":
                    convData = "253";
                    break;
                // FE, decoding to 254, is the last case. FF has no entry and returns null, so a
                // .cmd range pair of "FF" makes int.Parse in GetParameters throw, and the catch
                // there stops parsing.
                case "FE":
                    convData = "254";
                    break;
            }

            // Null is returned when no case matched. Callers that Append the result add nothing,
            // and int.Parse in GetParameters throws ArgumentNullException.
            return convData;
        }

        /// <summary>
        /// Converts MDM to CLI.
        /// </summary>
        /// <param name="data">represents the data</param>
        /// <returns>converted data</returns>
        private static string ConvertWhiteBalanceBlueGainMDMToCLI(string data)
        {
            // Encodes decimal text from 0 to 254 as two uppercase hex digits, again purely by
            // table lookup. The input must match a case character for character, so "007", "+7", "
            // 7" and "255" all give null.
            string convData = null;
            // ToUpper changes nothing in digit strings, so matching here is effectively exact.
            switch (data.ToUpper())
            {
                // Single-digit values are padded to two characters, so "0" becomes "00"; every
                // result is therefore two characters wide, matching the field after the "01 "
                // prefix.
                case "0":
                    convData = "00";
                    break;
                case "1":
                    convData = "01";
                    break;
                case "2":
                    convData = "02";
                    break;
                case "3":
                    convData = "03";
                    break;
                case "4":
                    convData = "04";
                    break;
                case "5":
                    convData = "05";
                    break;
                case "6":
                    convData = "06";
                    break;
                case "7":
                    convData = "07";
                    break;
                case "8":
                    convData = "08";
                    break;
                case "9":
                    convData = "09";
                    break;
                // Ten is the first value whose hex form uses a letter: 10 = 0×16+10, so the output
                // is "0A".
                case "10":
                    convData = "0A";
                    break;
                case "11":
                    convData = "0B";
                    break;
                case "12":
                    convData = "0C";
                    break;
                case "13":
                    convData = "0D";
                    break;
                case "14":
                    convData = "0E";
                    break;
                case "15":
                    convData = "0F";
                    break;
                case "16":
                    convData = "10";
                    break;
                case "17":
                    convData = "11";
                    break;
                case "18":
                    convData = "12";
                    break;
                case "19":
                    convData = "13";
                    break;
                // The decimal key "20" encodes to "14" (1×16+4), not "20", so a payload showing
                // "20" means decimal 32.
                case "20":
                    convData = "14";
                    break;
                case "21":
                    convData = "15";
                    break;
                case "22":
                    convData = "16";
                    break;
                case "23":
                    convData = "17";
                    break;
                case "24":
                    convData = "18";
                    break;
                case "25":
                    convData = "19";
                    break;
                case "26":
                    convData = "1A";
                    break;
                case "27":
                    convData = "1B";
                    break;
                case "28":
                    convData = "1C";
                    break;
                case "29":
                    convData = "1D";
                    break;
                case "30":
                    convData = "1E";
                    break;
                case "31":
                    convData = "1F";
                    break;
                case "32":
                    convData = "20";
                    break;
                case "33":
                    convData = "21";
                    break;
                case "34":
                    convData = "22";
                    break;
                case "35":
                    convData = "23";
                    break;
                case "36":
                    convData = "24";
                    break;
                case "37":
                    convData = "25";
                    break;
                case "38":
                    convData = "26";
                    break;
                case "39":
                    convData = "27";
                    break;
                case "40":
                    convData = "28";
                    break;
                case "41":
                    convData = "29";
                    break;
                case "42":
                    convData = "2A";
                    break;
                case "43":
                    convData = "2B";
                    break;
                case "44":
                    convData = "2C";
                    break;
                case "45":
                    convData = "2D";
                    break;
                case "46":
                    convData = "2E";
                    break;
                case "47":
                    convData = "2F";
                    break;
                case "48":
                    convData = "30";
                    break;
                case "49":
                    convData = "31";
                    break;
                case "50":
                    convData = "32";
                    break;
                case "51":
                    convData = "33";
                    break;
                case "52":
                    convData = "34";
                    break;
                case "53":
                    convData = "35";
                    break;
                case "54":
                    convData = "36";
                    break;
                case "55":
                    convData = "37";
                    break;
                case "56":
                    convData = "38";
                    break;
                case "57":
                    convData = "39";
                    break;
                case "58":
                    convData = "3A";
                    break;
                case "59":
                    convData = "3B";
                    break;
                case "60":
                    convData = "3C";
                    break;
                case "61":
                    convData = "3D";
                    break;
                case "62":
                    convData = "3E";
                    break;
                case "63":
                    convData = "3F";
                    break;
                case "64":
                    convData = "40";
                    break;
                case "65":
                    convData = "41";
                    break;
                case "66":
                    convData = "42";
                    break;
                case "67":
                    convData = "43";
                    break;
                case "68":
                    convData = "44";
                    break;
                case "69":
                    convData = "45";
                    break;
                case "70":
                    convData = "46";
                    break;
                case "71":
                    convData = "47";
                    break;
                case "72":
                    convData = "48";
                    break;
                case "73":
                    convData = "49";
                    break;
                case "74":
                    convData = "4A";
                    break;
                case "75":
                    convData = "4B";
                    break;
                case "76":
                    convData = "4C";
                    break;
                case "77":
                    convData = "4D";
                    break;
                case "78":
                    convData = "4E";
                    break;
                case "79":
                    convData = "4F";
                    break;
                case "80":
                    convData = "50";
                    break;
                case "81":
                    convData = "51";
                    break;
                case "82":
                    convData = "52";
                    break;
                case "83":
                    convData = "53";
                    break;
                case "84":
                    convData = "54";
                    break;
                case "85":
                    convData = "55";
                    break;
                case "86":
                    convData = "56";
                    break;
                case "87":
                    convData = "57";
                    break;
                case "88":
                    convData = "58";
                    break;
                case "89":
                    convData = "59";
                    break;
                case "90":
                    convData = "5A";
                    break;
                case "91":
                    convData = "5B";
                    break;
                case "92":
                    convData = "5C";
                    break;
                case "93":
                    convData = "5D";
                    break;
                case "94":
                    convData = "5E";
                    break;
                case "95":
                    convData = "5F";
                    break;
                case "96":
                    convData = "60";
                    break;
                case "97":
                    convData = "61";
                    break;
                case "98":
                    convData = "62";
                    break;
                case "99":
                    convData = "63";
                    break;
                // Three-digit decimal keys start at 100 = 6×16+4, encoded as "64".
                case "100":
                    convData = "64";
                    break;
                case "101":
                    convData = "65";
                    break;
                case "102":
                    convData = "66";
                    break;
                case "103":
                    convData = "67";
                    break;
                case "104":
                    convData = "68";
                    break;
                case "105":
                    convData = "69";
                    break;
                case "106":
                    convData = "6A";
                    break;
                case "107":
                    convData = "6B";
                    break;
                case "108":
                    convData = "6C";
                    break;
                case "109":
                    convData = "6D";
                    break;
                case "110":
                    convData = "6E";
                    break;
                case "111":
                    convData = "6F";
                    break;
                case "112":
                    convData = "70";
                    break;
                case "113":
                    convData = "71";
                    break;
                case "114":
                    convData = "72";
                    break;
                case "115":
                    convData = "73";
                    break;
                case "116":
                    convData = "74";
                    break;
                case "117":
                    convData = "75";
                    break;
                case "118":
                    convData = "76";
                    break;
                case "119":
                    convData = "77";
                    break;
                case "120":
                    convData = "78";
                    break;
                case "121":
                    convData = "79";
                    break;
                case "122":
                    convData = "7A";
                    break;
                case "123":
                    convData = "7B";
                    break;
                case "124":
                    convData = "7C";
                    break;
                case "125":
                    convData = "7D";
                    break;
                case "126":
                    convData = "7E";
                    break;
                case "127":
                    convData = "7F";
                    break;
                case "128":
                    convData = "80";
                    break;
                case "129":
                    convData = "81";
                    break;
                case "130":
                    convData = "82";
                    break;
                case "131":
                    convData = "83";
                    break;
                case "132":
                    convData = "84";
                    break;
                case "133":
                    convData = "85";
                    break;
                case "134":
                    convData = "86";
                    break;
                case "135":
                    convData = "87";
                    break;
                case "136":
                    convData = "88";
                    break;
                case "137":
                    convData = "89";
                    break;
                case "138":
                    convData = "8A";
                    break;
                case "139":
                    convData = "8B";
                    break;
                case "140":
                    convData = "8C";
                    break;
                case "141":
                    convData = "8D";
                    break;
                case "142":
                    convData = "8E";
                    break;
                case "143":
                    convData = "8F";
                    break;
                case "144":
                    convData = "90";
                    break;
                case "145":
                    convData = "91";
                    break;
                case "146":
                    convData = "92";
                    break;
                case "147":
                    convData = "93";
                    break;
                case "148":
                    convData = "94";
                    break;
                case "149":
                    convData = "95";
                    break;
                case "150":
                    convData = "96";
                    break;
                case "151":
                    convData = "97";
                    break;
                case "152":
                    convData = "98";
                    break;
                case "153":
                    convData = "99";
                    break;
                case "154":
                    convData = "9A";
                    break;
                case "155":
                    convData = "9B";
                    break;
                case "156":
                    convData = "9C";
                    break;
                case "157":
                    convData = "9D";
                    break;
                case "158":
                    convData = "9E";
                    break;
                case "159":
                    convData = "9F";
                    break;
                case "160":
                    convData = "A0";
                    break;
                case "161":
                    convData = "A1";
                    break;
                case "162":
                    convData = "A2";
                    break;
                case "163":
                    convData = "A3";
                    break;
                case "164":
                    convData = "A4";
                    break;
                case "165":
                    convData = "A5";
                    break;
                case "166":
                    convData = "A6";
                    break;
                case "167":
                    convData = "A7";
                    break;
                case "168":
                    convData = "A8";
                    break;
                case "169":
                    convData = "A9";
                    break;
                case "170":
                    convData = "AA";
                    break;
                case "171":
                    convData = "AB";
                    break;
                case "172":
                    convData = "AC";
                    break;
                case "173":
                    convData = "AD";
                    break;
                case "174":
                    convData = "AE";
                    break;
                case "175":
                    convData = "AF";
                    break;
                case "176":
                    convData = "B0";
                    break;
                case "177":
                    convData = "B1";
                    break;
                case "178":
                    convData = "B2";
                    break;
                case "179":
                    convData = "B3";
                    break;
                case "180":
                    convData = "B4";
                    break;
                case "181":
                    convData = "B5";
                    break;
                case "182":
                    convData = "B6";
                    break;
                case "183":
                    convData = "B7";
                    break;
                case "184":
                    convData = "B8";
                    break;
                case "185":
                    convData = "B9";
                    break;
                case "186":
                    convData = "BA";
                    break;
                case "187":
                    convData = "BB";
                    break;
                case "188":
                    convData = "BC";
                    break;
                case "189":
                    convData = "BD";
                    break;
                case "190":
                    convData = "BE";
                    break;
                case "191":
                    convData = "BF";
                    break;
                case "192":
                    convData = "C0";
                    break;
                case "193":
                    convData = "C1";
                    break;
                case "194":
                    convData = "C2";
                    break;
                case "195":
                    convData = "C3";
                    break;
                case "196":
                    convData = "C4";
                    break;
                case "197":
                    convData = "C5";
                    break;
                case "198":
                    convData = "C6";
                    break;
                case "199":
                    convData = "C7";
                    break;
                case "200":
                    convData = "C8";
                    break;
                case "201":
                    convData = "C9";
                    break;
                case "202":
                    convData = "CA";
                    break;
                case "203":
                    convData = "CB";
                    break;
                case "204":
                    convData = "CC";
                    break;
                case "205":
                    convData = "CD";
                    break;
                case "206":
                    convData = "CE";
                    break;
                case "207":
                    convData = "CF";
                    break;
                case "208":
                    convData = "D0";
                    break;
                case "209":
                    convData = "D1";
                    break;
                case "210":
                    convData = "D2";
                    break;
                case "211":
                    convData = "D3";
                    break;
                case "212":
                    convData = "D4";
                    break;
                case "213":
                    convData = "D5";
                    break;
                case "214":
                    convData = "D6";
                    break;
                case "215":
                    convData = "D7";
                    break;
                case "216":
                    convData = "D8";
                    break;
                case "217":
                    convData = "D9";
                    break;
                case "218":
                    convData = "DA";
                    break;
                case "219":
                    convData = "DB";
                    break;
                case "220":
                    convData = "DC";
                    break;
                case "221":
                    convData = "DD";
                    break;
                case "222":
                    convData = "DE";
                    break;
                case "223":
                    convData = "DF";
                    break;
                case "224":
                    convData = "E0";
                    break;
                case "225":
                    convData = "E1";
                    break;
                case "226":
                    convData = "E2";
                    break;
                case "227":
                    convData = "E3";
                    break;
                case "228":
                    convData = "E4";
                    break;
                case "229":
                    convData = "E5";
                    break;
                case "230":
                    convData = "E6";
                    break;
                case "231":
                    convData = "E7";
                    break;
                case "232":
                    convData = "E8";
                    break;
                case "233":
                    convData = "E9";
                    break;
                case "234":
                    convData = "EA";
                    break;
                case "235":
                    convData = "EB";
                    break;
                case "236":
                    convData = "EC";
                    break;
                case "237":
                    convData = "ED";
                    break;
                case "238":
                    convData = "EE";
                    break;
                case "239":
                    convData = "EF";
                    break;
                case "240":
                    convData = "F0";
                    break;
                case "241":
                    convData = "F1";
                    break;
                case "242":
                    convData = "F2";
                    break;
                case "243":
                    convData = "F3";
                    break;
                case "244":
                    convData = "F4";
                    break;
                case "245":
                    convData = "F5";
                    break;
                case "246":
                    convData = "F6";
                    break;
                case "247":
                    convData = "F7";
                    break;
                case "248":
                    convData = "F8";
                    break;
                case "249":
                    convData = "F9";
                    break;
                case "250":
                    convData = "FA";
                    break;
                case "251":
                    convData = "FB";
                    break;
                case "252":
                    convData = "FC";
                    break;
                case "253":
                    convData = "FD";
                    break;
                // 254 → "FE" is the last case. 255 and above return null, so a write with Settings
                // "255" sends only "01 " on prefixed platforms and an empty string elsewhere.
                case "254":
                    convData = "FE";
                    break;
            }

            return convData;
        }

        /// <summary>
        /// Gets the Parameters from cmd file
        /// </summary>
        /// <param name="req">req</param>
        /// <returns>list of parameters</returns>
        public static object GetParameters(MDMControlRequest req)
        {
            // The result is an outer list holding one inner list: the allowed values as decimal
            // strings in ascending order. The outer list is built even when reading fails, so
            // callers always get exactly one entry, though that entry can be empty or null.
            IList<IList<string>> listTuple = new List<IList<string>>();
            // Starts as an empty list. Setting it to null later marks that the file gave the range
            // as "NA"; the code after the loop checks for that marker.
            IList<string> list = new List<string>();

            // Everything that touches the file or parses its text sits inside this try block. A
            // missing file, an odd-length range or a pair the table cannot decode therefore ends
            // parsing without an exception reaching the caller.
            try
            {
                // An empty CmdPath falls back to a "cmd" folder under the current working
                // directory. Any other value, including null, is used exactly as given.
                string cmdPath = req.CmdPath == string.Empty ? Directory.GetCurrentDirectory() + "\\cmd" : req.CmdPath;
                // The file name is ModelName followed by ".cmd", joined to the folder with a
                // backslash; for example, folder "cmd" and model "M1" give "cmd\M1.cmd". If the
                // file cannot be opened the constructor throws, and the catch leaves the list
                // empty.
                StreamReader sr = new StreamReader(cmdPath + "\\" + req.ModelName + ".cmd");

                string line;
                // -1 means "not read yet". Both values carry over from one line to the next, so
                // with several matching lines the later lines overwrite earlier values, and a
                // maximum from one line can pair with a minimum from another.
                int minimum = -1, maximum = -1;
                // The using statement covers only the while loop, so the reader is disposed when
                // the loop finishes or throws.
                using (sr)
                while ((line = sr.ReadLine()) != null)
                {
                    // Contains matches "jo:" anywhere in the line, not only at its start.
                    if (line.Contains("jo:"))
                    {
                        // Reset for each matching line. If nothing follows the colon, the NA test
                        // fails and the pair loop does nothing, so the bounds from earlier lines
                        // stand.
                        string value = string.Empty;
                        char[] delimiters = new[] { ':' };
                        // Splits on every colon; for "jo:0A64" the parts are "jo" and "0A64".
                        var parameters = line.Split(delimiters);
                        for (var i = 0; i < parameters.Length; i++)
                        {
                            // Only odd indexes are kept, and each one overwrites the last. With
                            // "jo:0A64:x:1E", value ends up as "1E", not "0A64".
                            if (i % 2 != 0)
                            {
                                value = parameters[i];
                            }
                        }

                        // Any value containing NA, such as "NA", marks the range as unknown;
                        // minimum and maximum are left as they were.
                        if (value.Contains("NA"))
                        {
                            // Once the list is null, nothing sets it back, so the full 0 to 254
                            // list is produced after the loop even if a later matching line
                            // supplies a range.
                            list = null;
                        }
                        else
                        {
                            // Walks the value two characters at a time. The first pair sets the
                            // minimum and every later pair overwrites the maximum, so "0A64" gives
                            // minimum 10 and maximum 100, and "0A1464" also ends with maximum 100.
                            // With an odd length, the last Substring throws.
                            for (var i = 0; i < value.Length; i += 2)
                            {
                                if (i == 0)
                                {
                                    // Each pair is decoded through the hex table and then parsed.
                                    // A pair with no table entry, such as "FF" or "GZ", gives
                                    // null, and int.Parse then throws ArgumentNullException.
                                    minimum = int.Parse(ConvertWhiteBalanceBlueGainCLIToMDM(value.Substring(i, 2)));
                                }
                                else
                                {
                                    // With a single pair such as "0A", this branch never runs and
                                    // maximum keeps its earlier value. If no earlier line set it,
                                    // that value is -1 and the list stays empty.
                                    maximum = int.Parse(ConvertWhiteBalanceBlueGainCLIToMDM(value.Substring(i, 2)));
                                }
                            }
                        }
                    }
                }

                // A non-null list means no NA was seen, so the bounds are expanded here. An
                // exception inside the loop jumps to the catch and skips this block, so the list
                // stays empty, or null if NA had already been read.
                if (list != null)
                    {
                    // Expands the range inclusively; for example, minimum 10 and maximum 12 give
                    // "10", "11" and "12". When no line matched, minimum is still -1; a minimum
                    // above the maximum also adds nothing. Both cases produce an empty list.
                    while (minimum >= 0 && minimum <= maximum)
                    {
                        // Values are stored as decimal strings without leading zeros, the same
                        // form the write table accepts for Settings.
                        list.Add(minimum.ToString());
                        minimum++;
                    }
                }
                else
                {
                    // In the NA case the null marker is replaced with a fresh list of every value
                    // the write table can encode.
                    list = new List<string>();
                    // The condition i < 255 stops at 254, the highest key in
                    // ConvertWhiteBalanceBlueGainMDMToCLI, giving 255 values in all.
                    for (var i = 0; i < 255; i++)
                    {
                        list.Add(i.ToString());
                    }
                }
            }
            catch
            {
                // No IN parameters
            }

            // This Add sits outside the try block, so the outer list always has exactly one
            // element, whatever happened while reading.
            listTuple.Add(list);
            // The return type is object, so callers must cast the result to a list type before
            // they can read its single inner list.
            return listTuple;
        }

        /// <summary>
        /// The command code
        /// </summary>        
        private static string _commandCode = "jo";
    }
}
