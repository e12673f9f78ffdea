/*
 * Converts a green gain setting between the decimal text a request carries and the two-digit
 * upper-case hexadecimal text sent with the command, and builds the list of allowed values from a
 * per-model command file. HandleRequest picks a set path, which turns Settings into hex, or a read
 * path, which sends a fixed "ff". Either path is prefixed with "01 " for platform "06" or a
 * platform that iswebOS20Model accepts, and the string goes to Helper.HandleRequest with the
 * command code "jn". GetParameters reads ModelName.cmd, takes the hex pairs after "jn:" as a start
 * and an end, and turns them through the hex-to-decimal table into an inclusive list of decimal
 * strings. It falls back to 0 through 254 when that entry holds "NA". The two lookup tables run
 * from 0 to 254 in opposite directions and give null for anything they do not list; the only state
 * outside the methods is the static command code.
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
    /// This class defines methods which are related 
    /// to White Balance Green Gain attribute
    /// </summary>
    public class WhiteBalanceGreenGain
    {
        /// <summary>
        /// This method handles MDM request for white balance green gain setting.
        /// </summary>
        /// <param name="request">MdmRequest object consists necessary parameters from MDM</param>
        /// <returns></returns>
        public static string HandleRequest(MDMControlRequest request)
        {
            // Only MDMControlCommand.SetValue takes the conversion path; every other command
            // value, whatever it is, falls to the read path and sends the fixed "ff" argument. So
            // a new command that needs its own argument must be handled before this point, or it
            // will silently be treated as a read.
            string request_string = request.Command == MDMControlCommand.SetValue ?
              ConvertWBGreenGainChangeModeCLIToMDM(request) : GetWBGreenGainChangeModeCLIToMDM(request);
            // The built argument string is handed over unchanged with the request and the class's
            // command code. Worked example for a set on platform "06" with Settings "100": the
            // prefix is "01 " and the table gives "64", so the string passed is "01 64". On a
            // platform that fails both checks it is just "64".
            return Helper.HandleRequest(request, _commandCode, request_string);
        }

        /// <summary>
        /// Builds the argument for reading the current value: an optional "01 " prefix followed by
        /// a constant, with nothing taken from the request's Settings.
        /// </summary>
        private static string GetWBGreenGainChangeModeCLIToMDM(MDMControlRequest data)
        {
            StringBuilder sb = new StringBuilder();
            // Equals is called on Platform itself, so Platform must not be null here or a
            // NullReferenceException is thrown before iswebOS20Model is reached. The comparison is
            // an exact, case-sensitive match against "06"; the set path below uses the same
            // condition, and the two must be kept in step for reads and writes to have the same
            // shape.
            if (data.Platform.Equals("06") || data.iswebOS20Model(data.Platform))
            {
                // The prefix comes from the mode converter, which maps "ON" (in any letter case)
                // to "01", so this appends "01".
                sb.Append(ConvertWhiteBalanceGreenGainModeCLIToMDM("ON"));
                // The space separates the prefix from the value that follows; without it the two
                // fields would run together as "01ff".
                sb.Append(" ");
            }
            // The read argument is the literal lower-case "ff", unlike the upper-case hex that the
            // set path produces. It is not passed through either lookup table, so the absence of
            // an "FF" entry in the hex table has no effect on this path.
            sb.Append("ff");       

            // The result is either "01 ff" or "ff", depending on the platform check above.
            return sb.ToString();
        }
        /// <summary>
        /// Builds the argument for writing a new value: the same optional "01 " prefix, then the
        /// request's decimal Settings converted to two hex digits.
        /// </summary>
        private static string ConvertWBGreenGainChangeModeCLIToMDM(MDMControlRequest data)
        {
            StringBuilder sb = new StringBuilder();
            // Same platform condition as the read path; Platform must be non-null for the same
            // reason.
            if (data.Platform.Equals("06") || data.iswebOS20Model(data.Platform))
            {
                sb.Append(ConvertWhiteBalanceGreenGainModeCLIToMDM("ON"));
                sb.Append(" ");
            }
            // Settings must be a canonical decimal string from "0" to "254". For "200" this
            // appends "C8", giving "01 C8" or "C8". Any other text, such as "255", "007" or " 12",
            // makes the table return null. StringBuilder.Append with a null string appends
            // nothing, so the result is then "01 " or an empty string rather than an error. A null
            // Settings throws from ToUpper inside the converter.
            sb.Append(ConvertWhiteBalanceGreenGainMDMToCLI(data.Settings));

            return sb.ToString();
        }
        /// <summary>
        /// Maps an on/off word to a two-digit code: "ON" gives "01" and "OFF" gives "00". The only
        /// call in this class passes "ON".
        /// </summary>
        private static string ConvertWhiteBalanceGreenGainModeCLIToMDM(string data)
        {
            string mdm_value = null;
            // ToUpper makes the match case-insensitive, so "on" and "On" also give "01". A null
            // argument would throw here, since ToUpper is called on it directly.
            if (data.ToUpper() == "ON")
                mdm_value = "01";

            else if (data.ToUpper() == "OFF")
                mdm_value = "00";       

            // Any text other than on or off leaves the value null, which a StringBuilder.Append
            // caller would turn into no text at all.
            return mdm_value;
        }

        /// <summary>
        /// This method converts a device white balance green gain value to its MDM value
        /// </summary>
        /// <param name="data">Device value</param>
        /// <returns></returns>

        private static string ConvertWBGreenGainChangeModeMDMToCLI(string data)
        {
            // Picks the two hex digits to decode. A string longer than two characters is read from
            // index 2, so "0164" decodes "64" to "100". A string of exactly three characters makes
            // Substring(2, 2) run past the end and throw ArgumentOutOfRangeException. A string of
            // two characters or fewer is decoded whole, so "0A" gives "10" and a lone "A" gives
            // null.
            StringBuilder sb = new StringBuilder();
            if (data.Length > 2)
                sb.Append( ConvertWhiteBalanceGreenGainCLIToMDM(data.Substring(2, 2)));
            else
                sb.Append( ConvertWhiteBalanceGreenGainCLIToMDM(data));
            // The table's null for an unlisted pair is appended as nothing, so the method returns
            // an empty string instead of null in that case.
            return sb.ToString(); ;
        }

        /// <summary>
        /// This method helps to convert MDM command to device commands
        /// </summary>
        /// <param name="data">MDM Request</param>
        /// <returns></returns>
        private static string ConvertWhiteBalanceGreenGainCLIToMDM(string data)
        {
            // Hex-to-decimal table: a two-character hex pair from "00" to "FE" gives its value
            // written in decimal without leading zeros. GetParameters uses it to turn the range
            // bounds read from the command file into integers.
            string mdm_value = null;
            // ToUpper lets lower-case digits such as "0a" or "fe" match the upper-case keys.
            // Nothing is trimmed or padded, so " 0A", "A" or "000A" match no case and give null.
            switch (data.ToUpper())
            {
                // Each key is read as a base-16 number. This first entry is zero, and the
                // single-digit keys "00" to "09" keep the same digit value in decimal.
                case "00":
                    mdm_value = "0";
                    break;

                case "01":
                    mdm_value = "1";
                    break;

                case "02":
                    mdm_value = "2";
                    break;

                case "03":
                    mdm_value = "3";
                    break;

                case "04":
                    mdm_value = "4";
                    break;

                case "05":
                    mdm_value = "5";
                    break;

                case "06":
                    mdm_value = "6";
                    break;

                case "07":
                    mdm_value = "7";
                    break;

                case "08":
                    mdm_value = "8";
                    break;

                case "09":
                    mdm_value = "9";
                    break;

                // The first letter digit: hex 0A is 0 × 16 + 10, so the decimal result is "10".
                case "0A":
                    mdm_value = "10";
                    break;

                case "0B":
                    mdm_value = "11";
                    break;


                case "0C":
                    mdm_value = "12";
                    break;

                case "0D":
                    mdm_value = "13";
                    break;

                case "0E":
                    mdm_value = "14";
                    break;

                case "0F":
                    mdm_value = "15";
                    break;

                // Keys made only of digits are still hex, not decimal: "10" here is 1 × 16 + 0, so
                // it gives "16". The reverse table below uses "10" as a decimal key mapping to
                // "0A", so the two tables must not be swapped.
                case "10":
                    mdm_value = "16";
                    break;

                case "11":
                    mdm_value = "17";
                    break;

                case "12":
                    mdm_value = "18";
                    break;

                case "13":
                    mdm_value = "19";
                    break;

                case "14":
                    mdm_value = "20";
                    break;

                case "15":
                    mdm_value = "21";
                    break;

                case "16":
                    mdm_value = "22";
                    break;

                case "17":
                    mdm_value = "23";
                    break;

                case "18":
                    mdm_value = "24";
                    break;

                case "19":
                    mdm_value = "25";
                    break;


                case "1A":
                    mdm_value = "26";
                    break;

                case "1B":
                    mdm_value = "27";
                    break;

                case "1C":
                    mdm_value = "28";
                    break;

                case "1D":
                    mdm_value = "29";
                    break;

                case "1E":
                    mdm_value = "30";
                    break;

                case "1F":
                    mdm_value = "31";
                    break;

                case "20":
                    mdm_value = "32";
                    break;

                case "21":
                    mdm_value = "33";
                    break;

                case "22":
                    mdm_value = "34";
                    break;

                case "23":
                    mdm_value = "35";
                    break;

                case "24":
                    mdm_value = "36";
                    break;

                case "25":
                    mdm_value = "37";
                    break;

                case "26":
                    mdm_value = "38";
                    break;

                case "27":
                    mdm_value = "39";
                    break;

                case "28":
                    mdm_value = "40";
                    break;

                case "29":
                    mdm_value = "41";
                    break;

                case "2A":
                    mdm_value = "42";
                    break;

                case "2B":
                    mdm_value = "43";
                    break;


                case "2C":
                    mdm_value = "44";
                    break;

                case "2D":
                    mdm_value = "45";
                    break;

                case "2E":
                    mdm_value = "46";
                    break;

                case "2F":
                    mdm_value = "47";
                    break;

                case "30":
                    mdm_value = "48";
                    break;

                case "31":
                    mdm_value = "49";
                    break;

                case "32":
                    mdm_value = "50";
                    break;

                case "33":
                    mdm_value = "51";
                    break;

                case "34":
                    mdm_value = "52";
                    break;

                case "35":
                    mdm_value = "53";
                    break;

                case "36":
                    mdm_value = "54";
                    break;

                case "37":
                    mdm_value = "55";
                    break;

                case "38":
                    mdm_value = "56";
                    break;

                case "39":
                    mdm_value = "57";
                    break;

                case "3A":
                    mdm_value = "58";
                    break;

                case "3B":
                    mdm_value = "59";
                    break;


                case "3C":
                    mdm_value = "60";
                    break;

                case "3D":
                    mdm_value = "61";
                    break;

                case "3E":
                    mdm_value = "62";
                    break;

                case "3F":
                    mdm_value = "63";
                    break;

                case "40":
                    mdm_value = "64";
                    break;

                case "41":
                    mdm_value = "65";
                    break;

                case "42":
                    mdm_value = "66";
                    break;

                case "43":
                    mdm_value = "67";
                    break;

                case "44":
                    mdm_value = "68";
                    break;

                case "45":
                    mdm_value = "69";
                    break;

                case "46":
                    mdm_value = "70";
                    break;

                case "47":
                    mdm_value = "71";
                    break;

                case "48":
                    mdm_value = "72";
                    break;

                case "49":
                    mdm_value = "73";
                    break;

                case "4A":
                    mdm_value = "74";
                    break;

                case "4B":
                    mdm_value = "75";
                    break;


                case "4C":
                    mdm_value = "76";
                    break;

                case "4D":
                    mdm_value = "77";
                    break;

                case "4E":
                    mdm_value = "78";
                    break;

                case "4F":
                    mdm_value = "79";
                    break;

                case "50":
                    mdm_value = "80";
                    break;

                case "51":
                    mdm_value = "81";
                    break;

                case "52":
                    mdm_value = "82";
                    break;

                case "53":
                    mdm_value = "83";
                    break;

                case "54":
                    mdm_value = "84";
                    break;

                case "55":
                    mdm_value = "85";
                    break;

                case "56":
                    mdm_value = "86";
                    break;

                case "57":
                    mdm_value = "87";
                    break;

                case "58":
                    mdm_value = "88";
                    break;

                case "59":
                    mdm_value = "89";
                    break;

                case "5A":
                    mdm_value = "90";
                    break;

                case "5B":
                    mdm_value = "91";
                    break;

                case "5C":
                    mdm_value = "92";
                    break;

                case "5D":
                    mdm_value = "93";
                    break;

                case "5E":
                    mdm_value = "94";
                    break;

                case "5F":
                    mdm_value = "95";
                    break;

                case "60":
                    mdm_value = "96";
                    break;

                case "61":
                    mdm_value = "97";
                    break;

                case "62":
                    mdm_value = "98";
                    break;

                case "63":
                    mdm_value = "99";
                    break;

                // Hex 64 is 6 × 16 + 4 = 100, the first three-digit decimal result; keys from here
                // up to "FE" all give three-character strings.
                case "64":
                    mdm_value = "100";
                    break;

                case "65":
                    mdm_value = "101";
                    break;

                case "66":
                    mdm_value = "102";
                    break;

                case "67":
                    mdm_value = "103";
                    break;

                case "68":
                    mdm_value = "104";
                    break;

                case "69":
                    mdm_value = "105";
                    break;

                case "6A":
                    mdm_value = "106";
                    break;

                case "6B":
                    mdm_value = "107";
                    break;

                case "6C":
                    mdm_value = "108";
                    break;

                case "6D":
                    mdm_value = "109";
                    break;

                case "6E":
                    mdm_value = "110";
                    break;

                case "6F":
                    mdm_value = "111";
                    break;

                case "70":
                    mdm_value = "112";
                    break;

                case "71":
                    mdm_value = "113";
                    break;

                case "72":
                    mdm_value = "114";
                    break;

                case "73":
                    mdm_value = "115";
                    break;

                case "74":
                    mdm_value = "116";
                    break;

                case "75":
                    mdm_value = "117";
                    break;

                case "76":
                    mdm_value = "118";
                    break;

                case "77":
                    mdm_value = "119";
                    break;

                case "78":
                    mdm_value = "120";
                    break;

                case "79":
                    mdm_value = "121";
                    break;


                case "7A":
                    mdm_value = "122";
                    break;

                case "7B":
                    mdm_value = "123";
                    break;

                case "7C":
                    mdm_value = "124";
                    break;

                case "7D":
                    mdm_value = "125";
                    break;

                case "7E":
                    mdm_value = "126";
                    break;

                case "7F":
                    mdm_value = "127";
                    break;

                case "80":
                    mdm_value = "128";
                    break;

                case "81":
                    mdm_value = "129";
                    break;

                case "82":
                    mdm_value = "130";
                    break;

                case "83":
                    mdm_value = "131";
                    break;

                case "84":
                    mdm_value = "132";
                    break;

                case "85":
                    mdm_value = "133";
                    break;

                case "86":
                    mdm_value = "134";
                    break;

                case "87":
                    mdm_value = "135";
                    break;

                case "88":
                    mdm_value = "136";
                    break;

                case "89":
                    mdm_value = "137";
                    break;

                case "8A":
                    mdm_value = "138";
                    break;

                case "8B":
                    mdm_value = "139";
                    break;


                case "8C":
                    mdm_value = "140";
                    break;

                case "8D":
                    mdm_value = "141";
                    break;

                case "8E":
                    mdm_value = "142";
                    break;

                case "8F":
                    mdm_value = "143";
                    break;

                case "90":
                    mdm_value = "144";
                    break;

                case "91":
                    mdm_value = "145";
                    break;

                case "92":
                    mdm_value = "146";
                    break;

                case "93":
                    mdm_value = "147";
                    break;

                case "94":
                    mdm_value = "148";
                    break;

                case "95":
                    mdm_value = "149";
                    break;

                case "96":
                    mdm_value = "150";
                    break;

                case "97":
                    mdm_value = "151";
                    break;

                case "98":
                    mdm_value = "152";
                    break;

                case "99":
                    mdm_value = "153";
                    break;

                case "9A":
                    mdm_value = "154";
                    break;

                case "9B":
                    mdm_value = "155";
                    break;


                case "9C":
                    mdm_value = "156";
                    break;

                case "9D":
                    mdm_value = "157";
                    break;

                case "9E":
                    mdm_value = "158";
                    break;

                case "9F":
                    mdm_value = "159";
                    break;

                case "A0":
                    mdm_value = "160";
                    break;

                case "A1":
                    mdm_value = "161";
                    break;

                case "A2":
                    mdm_value = "162";
                    break;

                case "A3":
                    mdm_value = "163";
                    break;

                case "A4":
                    mdm_value = "164";
                    break;

                case "A5":
                    mdm_value = "165";
                    break;

                case "A6":
                    mdm_value = "166";
                    break;

                case "A7":
                    mdm_value = "167";
                    break;

                case "A8":
                    mdm_value = "168";
                    break;

                case "A9":
                    mdm_value = "169";
                    break;

                case "AA":
                    mdm_value = "170";
                    break;

                case "AB":
                    mdm_value = "171";
                    break;


                case "AC":
                    mdm_value = "172";
                    break;

                case "AD":
                    mdm_value = "173";
                    break;

                case "AE":
                    mdm_value = "174";
                    break;

                case "AF":
                    mdm_value = "175";
                    break;

                case "B0":
                    mdm_value = "176";
                    break;

                case "B1":
                    mdm_value = "177";
                    break;

                case "B2":
                    mdm_value = "178";
                    break;

                case "B3":
                    mdm_value = "179";
                    break;

                case "B4":
                    mdm_value = "180";
                    break;

                case "B5":
                    mdm_value = "181";
                    break;

                case "B6":
                    mdm_value = "182";
                    break;

                case "B7":
                    mdm_value = "183";
                    break;

                case "B8":
                    mdm_value = "184";
                    break;

                case "B9":
                    mdm_value = "185";
                    break;

                case "BA":
                    mdm_value = "186";
                    break;

                case "BB":
                    mdm_value = "187";
                    break;

                case "BC":
                    mdm_value = "188";
                    break;

                case "BD":
                    mdm_value = "189";
                    break;

                case "BE":
                    mdm_value = "190";
                    break;

                case "BF":
                    mdm_value = "191";
                    break;

                case "C0":
                    mdm_value = "192";
                    break;

                case "C1":
                    mdm_value = "193";
                    break;

                case "C2":
                    mdm_value = "194";
                    break;

                case "C3":
                    mdm_value = "195";
                    break;

                case "C4":
                    mdm_value = "196";
                    break;

                case "C5":
                    mdm_value = "197";
                    break;

                case "C6":
                    mdm_value = "198";
                    break;

                case "C7":
                    mdm_value = "199";
                    break;

                case "C8":
                    mdm_value = "200";
                    break;

                case "C9":
                    mdm_value = "201";
                    break;


                case "CA":
                    mdm_value = "202";
                    break;

                case "CB":
                    mdm_value = "203";
                    break;

                case "CC":
                    mdm_value = "204";
                    break;

                case "CD":
                    mdm_value = "205";
                    break;

                case "CE":
                    mdm_value = "206";
                    break;

                case "CF":
                    mdm_value = "207";
                    break;

                case "D0":
                    mdm_value = "208";
                    break;

                case "D1":
                    mdm_value = "209";
                    break;

                case "D2":
                    mdm_value = "210";
                    break;

                case "D3":
                    mdm_value = "211";
                    break;

                case "D4":
                    mdm_value = "212";
                    break;

                case "D5":
                    mdm_value = "213";
                    break;

                case "D6":
                    mdm_value = "214";
                    break;

                case "D7":
                    mdm_value = "215";
                    break;

                case "D8":
                    mdm_value = "216";
                    break;

                case "D9":
                    mdm_value = "217";
                    break;

                case "DA":
                    mdm_value = "218";
                    break;

                case "DB":
                    mdm_value = "219";
                    break;

                case "DC":
                    mdm_value = "220";
                    break;

                case "DD":
                    mdm_value = "221";
                    break;

                case "DE":
                    mdm_value = "222";
                    break;

                case "DF":
                    mdm_value = "223";
                    break;

                case "E0":
                    mdm_value = "224";
                    break;

                case "E1":
                    mdm_value = "225";
                    break;

                case "E2":
                    mdm_value = "226";
                    break;

                case "E3":
                    mdm_value = "227";
                    break;

                case "E4":
                    mdm_value = "228";
                    break;

                case "E5":
                    mdm_value = "229";
                    break;

                case "E6":
                    mdm_value = "230";
                    break;

                case "E7":
                    mdm_value = "231";
                    break;


                case "E8":
                    mdm_value = "232";
                    break;

                case "E9":
                    mdm_value = "233";
                    break;

                case "EA":
                    mdm_value = "234";
                    break;

                case "EB":
                    mdm_value = "235";
                    break;

                case "EC":
                    mdm_value = "236";
                    break;

                case "ED":
                    mdm_value = "237";
                    break;

                case "EE":
                    mdm_value = "238";
                    break;

                case "EF":
                    mdm_value = "239";
                    break;

                case "F0":
                    mdm_value = "240";
                    break;

                case "F1":
                    mdm_value = "241";
                    break;

                case "F2":
                    mdm_value = "242";
                    break;

                case "F3":
                    mdm_value = "243";
                    break;

                case "F4":
                    mdm_value = "244";
                    break;

                case "F5":
                    mdm_value = "245";
                    break;

                case "F6":
                    mdm_value = "246";
                    break;

                case "F7":
                    mdm_value = "247";
                    break;

                case "F8":
                    mdm_value = "248";
                    break;

                case "F9":
                    mdm_value = "249";
                    break;

                case "FA":
                    mdm_value = "250";
                    break;

                case "FB":
                    mdm_value = "251";
                    break;

                case "FC":
                    mdm_value = "252";
                    break;

                case "FD":
                    mdm_value = "253";
                    break;

                // The last listed key, hex FE = 15 × 16 + 14 = 254. "FF" has no case, so it falls
                // through and the method returns null. int.Parse in GetParameters then throws
                // ArgumentNullException for a range bound of "FF", which that method's catch-all
                // block swallows.
                case "FE":
                    mdm_value = "254";
                    break;
            }
            // Null means the input matched no key; callers either append it as nothing or pass it
            // to int.Parse, which throws.
            return mdm_value;
        }


        /// <summary>
        /// This method helps to convert MDM command to device commands
        /// </summary>
        /// <param name="data">MDM Request</param>
        /// <returns></returns>
        private static string ConvertWhiteBalanceGreenGainMDMToCLI(string data)
        {
            // Decimal-to-hex table, the reverse of the one above: a decimal string from "0" to
            // "254" gives two upper-case hex digits with a leading zero where needed. The set path
            // uses it to turn Settings into the value sent with the command.
            string mdm_value = null;
            // ToUpper has no effect on decimal digits, and the match is exact. Leading zeros,
            // signs, spaces or fractions such as "007", "+7" or "7.0" match nothing and give null,
            // as do values above 254.
            switch (data.ToUpper())
            {
                // Single-digit decimal values are padded to two hex digits, so "0" gives "00" and
                // "9" gives "09".
                case "0":
                    mdm_value = "00";
                    break;

                case "1":
                    mdm_value = "01";
                    break;

                case "2":
                    mdm_value = "02";
                    break;

                case "3":
                    mdm_value = "03";
                    break;

                case "4":
                    mdm_value = "04";
                    break;

                case "5":
                    mdm_value = "05";
                    break;

                case "6":
                    mdm_value = "06";
                    break;

                case "7":
                    mdm_value = "07";
                    break;

                case "8":
                    mdm_value = "08";
                    break;

                case "9":
                    mdm_value = "09";
                    break;

                // Here "10" is a decimal key and gives hex "0A". This is the mirror of the hex
                // table, where the key "10" gives decimal "16".
                case "10":
                    mdm_value = "0A";
                    break;

                case "11":
                    mdm_value = "0B";
                    break;


                case "12":
                    mdm_value = "0C";
                    break;

                case "13":
                    mdm_value = "0D";
                    break;

                case "14":
                    mdm_value = "0E";
                    break;

                case "15":
                    mdm_value = "0F";
                    break;

                case "16":
                    mdm_value = "10";
                    break;

                case "17":
                    mdm_value = "11";
                    break;

                case "18":
                    mdm_value = "12";
                    break;

                case "19":
                    mdm_value = "13";
                    break;

                // Decimal keys jump from "19" straight to "20", while the hex output keeps
                // counting: 20 = 1 × 16 + 4, so the result is "14".
                case "20":
                    mdm_value = "14";
                    break;

                case "21":
                    mdm_value = "15";
                    break;

                case "22":
                    mdm_value = "16";
                    break;

                case "23":
                    mdm_value = "17";
                    break;

                case "24":
                    mdm_value = "18";
                    break;

                case "25":
                    mdm_value = "19";
                    break;


                case "26":
                    mdm_value = "1A";
                    break;

                case "27":
                    mdm_value = "1B";
                    break;

                case "28":
                    mdm_value = "1C";
                    break;

                case "29":
                    mdm_value = "1D";
                    break;

                case "30":
                    mdm_value = "1E";
                    break;

                case "31":
                    mdm_value = "1F";
                    break;

                case "32":
                    mdm_value = "20";
                    break;

                case "33":
                    mdm_value = "21";
                    break;

                case "34":
                    mdm_value = "22";
                    break;

                case "35":
                    mdm_value = "23";
                    break;

                case "36":
                    mdm_value = "24";
                    break;

                case "37":
                    mdm_value = "25";
                    break;

                case "38":
                    mdm_value = "26";
                    break;

                case "39":
                    mdm_value = "27";
                    break;

                case "40":
                    mdm_value = "28";
                    break;

                case "41":
                    mdm_value = "29";
                    break;

                case "42":
                    mdm_value = "2A";
                    break;

                case "43":
                    mdm_value = "2B";
                    break;


                case "44":
                    mdm_value = "2C";
                    break;

                case "45":
                    mdm_value = "2D";
                    break;

                case "46":
                    mdm_value = "2E";
                    break;

                case "47":
                    mdm_value = "2F";
                    break;

                case "48":
                    mdm_value = "30";
                    break;

                case "49":
                    mdm_value = "31";
                    break;

                case "50":
                    mdm_value = "32";
                    break;

                case "51":
                    mdm_value = "33";
                    break;

                case "52":
                    mdm_value = "34";
                    break;

                case "53":
                    mdm_value = "35";
                    break;

                case "54":
                    mdm_value = "36";
                    break;

                case "55":
                    mdm_value = "37";
                    break;

                case "56":
                    mdm_value = "38";
                    break;

                case "57":
                    mdm_value = "39";
                    break;

                case "58":
                    mdm_value = "3A";
                    break;

                case "59":
                    mdm_value = "3B";
                    break;


                case "60":
                    mdm_value = "3C";
                    break;

                case "61":
                    mdm_value = "3D";
                    break;

                case "62":
                    mdm_value = "3E";
                    break;

                case "63":
                    mdm_value = "3F";
                    break;

                case "64":
                    mdm_value = "40";
                    break;

                case "65":
                    mdm_value = "41";
                    break;

                case "66":
                    mdm_value = "42";
                    break;

                case "67":
                    mdm_value = "43";
                    break;

                case "68":
                    mdm_value = "44";
                    break;

                case "69":
                    mdm_value = "45";
                    break;

                case "70":
                    mdm_value = "46";
                    break;

                case "71":
                    mdm_value = "47";
                    break;

                case "72":
                    mdm_value = "48";
                    break;

                case "73":
                    mdm_value = "49";
                    break;

                case "74":
                    mdm_value = "4A";
                    break;

                case "75":
                    mdm_value = "4B";
                    break;


                case "76":
                    mdm_value = "4C";
                    break;

                case "77":
                    mdm_value = "4D";
                    break;

                case "78":
                    mdm_value = "4E";
                    break;

                case "79":
                    mdm_value = "4F";
                    break;

                case "80":
                    mdm_value = "50";
                    break;

                case "81":
                    mdm_value = "51";
                    break;

                case "82":
                    mdm_value = "52";
                    break;

                case "83":
                    mdm_value = "53";
                    break;

                case "84":
                    mdm_value = "54";
                    break;

                case "85":
                    mdm_value = "55";
                    break;

                case "86":
                    mdm_value = "56";
                    break;

                case "87":
                    mdm_value = "57";
                    break;

                case "88":
                    mdm_value = "58";
                    break;

                case "89":
                    mdm_value = "59";
                    break;

                case "90":
                    mdm_value = "5A";
                    break;

                case "91":
                    mdm_value = "5B";
                    break;

                case "92":
                    mdm_value = "5C";
                    break;

                case "93":
                    mdm_value = "5D";
                    break;

                case "94":
                    mdm_value = "5E";
                    break;

                case "95":
                    mdm_value = "5F";
                    break;

                case "96":
                    mdm_value = "60";
                    break;

                case "97":
                    mdm_value = "61";
                    break;

                case "98":
                    mdm_value = "62";
                    break;

                case "99":
                    mdm_value = "63";
                    break;

                // Three-character decimal keys start at 100, which is 6 × 16 + 4, so the hex
                // output is "64".
                case "100":
                    mdm_value = "64";
                    break;

                case "101":
                    mdm_value = "65";
                    break;

                case "102":
                    mdm_value = "66";
                    break;

                case "103":
                    mdm_value = "67";
                    break;

                case "104":
                    mdm_value = "68";
                    break;

                case "105":
                    mdm_value = "69";
                    break;

                case "106":
                    mdm_value = "6A";
                    break;

                case "107":
                    mdm_value = "6B";
                    break;

                case "108":
                    mdm_value = "6C";
                    break;

                case "109":
                    mdm_value = "6D";
                    break;

                case "110":
                    mdm_value = "6E";
                    break;

                case "111":
                    mdm_value = "6F";
                    break;

                case "112":
                    mdm_value = "70";
                    break;

                case "113":
                    mdm_value = "71";
                    break;

                case "114":
                    mdm_value = "72";
                    break;

                case "115":
                    mdm_value = "73";
                    break;

                case "116":
                    mdm_value = "74";
                    break;

                case "117":
                    mdm_value = "75";
                    break;

                case "118":
                    mdm_value = "76";
                    break;

                case "119":
                    mdm_value = "77";
                    break;

                case "120":
                    mdm_value = "78";
                    break;

                case "121":
                    mdm_value = "79";
                    break;


                case "122":
                    mdm_value = "7A";
                    break;

                case "123":
                    mdm_value = "7B";
                    break;

                case "124":
                    mdm_value = "7C";
                    break;

                case "125":
                    mdm_value = "7D";
                    break;

                case "126":
                    mdm_value = "7E";
                    break;

                case "127":
                    mdm_value = "7F";
                    break;

                case "128":
                    mdm_value = "80";
                    break;

                case "129":
                    mdm_value = "81";
                    break;

                case "130":
                    mdm_value = "82";
                    break;

                case "131":
                    mdm_value = "83";
                    break;

                case "132":
                    mdm_value = "84";
                    break;

                case "133":
                    mdm_value = "85";
                    break;

                case "134":
                    mdm_value = "86";
                    break;

                case "135":
                    mdm_value = "87";
                    break;

                case "136":
                    mdm_value = "88";
                    break;

                case "137":
                    mdm_value = "89";
                    break;

                case "138":
                    mdm_value = "8A";
                    break;

                case "139":
                    mdm_value = "8B";
                    break;


                case "140":
                    mdm_value = "8C";
                    break;

                case "141":
                    mdm_value = "8D";
                    break;

                case "142":
                    mdm_value = "8E";
                    break;

                case "143":
                    mdm_value = "8F";
                    break;

                case "144":
                    mdm_value = "90";
                    break;

                case "145":
                    mdm_value = "91";
                    break;

                case "146":
                    mdm_value = "92";
                    break;

                case "147":
                    mdm_value = "93";
                    break;

                case "148":
                    mdm_value = "94";
                    break;

                case "149":
                    mdm_value = "95";
                    break;

                case "150":
                    mdm_value = "96";
                    break;

                case "151":
                    mdm_value = "97";
                    break;

                case "152":
                    mdm_value = "98";
                    break;

                case "153":
                    mdm_value = "99";
                    break;

                case "154":
                    mdm_value = "9A";
                    break;

                case "155":
                    mdm_value = "9B";
                    break;


                case "156":
                    mdm_value = "9C";
                    break;

                case "157":
                    mdm_value = "9D";
                    break;

                case "158":
                    mdm_value = "9E";
                    break;

                case "159":
                    mdm_value = "9F";
                    break;

                case "160":
                    mdm_value = "A0";
                    break;

                case "161":
                    mdm_value = "A1";
                    break;

                case "162":
                    mdm_value = "A2";
                    break;

                case "163":
                    mdm_value = "A3";
                    break;

                case "164":
                    mdm_value = "A4";
                    break;

                case "165":
                    mdm_value = "A5";
                    break;

                case "166":
                    mdm_value = "A6";
                    break;

                case "167":
                    mdm_value = "A7";
                    break;

                case "168":
                    mdm_value = "A8";
                    break;

                case "169":
                    mdm_value = "A9";
                    break;

                case "170":
                    mdm_value = "AA";
                    break;

                case "171":
                    mdm_value = "AB";
                    break;


                case "172":
                    mdm_value = "AC";
                    break;

                case "173":
                    mdm_value = "AD";
                    break;

                case "174":
                    mdm_value = "AE";
                    break;

                case "175":
                    mdm_value = "AF";
                    break;

                case "176":
                    mdm_value = "B0";
                    break;

                case "177":
                    mdm_value = "B1";
                    break;

                case "178":
                    mdm_value = "B2";
                    break;

                case "179":
                    mdm_value = "B3";
                    break;

                case "180":
                    mdm_value = "B4";
                    break;

                case "181":
                    mdm_value = "B5";
                    break;

                case "182":
                    mdm_value = "B6";
                    break;

                case "183":
                    mdm_value = "B7";
                    break;

                case "184":
                    mdm_value = "B8";
                    break;

                case "185":
                    mdm_value = "B9";
                    break;

                case "186":
                    mdm_value = "BA";
                    break;

                case "187":
                    mdm_value = "BB";
                    break;


                case "188":
                    mdm_value = "BC";
                    break;

                case "189":
                    mdm_value = "BD";
                    break;

                case "190":
                    mdm_value = "BE";
                    break;

                case "191":
                    mdm_value = "BF";
                    break;

                case "192":
                    mdm_value = "C0";
                    break;

                case "193":
                    mdm_value = "C1";
                    break;

                case "194":
                    mdm_value = "C2";
                    break;

                case "195":
                    mdm_value = "C3";
                    break;

                case "196":
                    mdm_value = "C4";
                    break;

                case "197":
                    mdm_value = "C5";
                    break;

                case "198":
                    mdm_value = "C6";
                    break;

                case "199":
                    mdm_value = "C7";
                    break;

                case "200":
                    mdm_value = "C8";
                    break;

                case "201":
                    mdm_value = "C9";
                    break;

                case "202":
                    mdm_value = "CA";
                    break;

                case "203":
                    mdm_value = "CB";
                    break;


                case "204":
                    mdm_value = "CC";
                    break;

                case "205":
                    mdm_value = "CD";
                    break;

                case "206":
                    mdm_value = "CE";
                    break;

                case "207":
                    mdm_value = "CF";
                    break;

                case "208":
                    mdm_value = "D0";
                    break;

                case "209":
                    mdm_value = "D1";
                    break;

                case "210":
                    mdm_value = "D2";
                    break;

                case "211":
                    mdm_value = "D3";
                    break;

                case "212":
                    mdm_value = "D4";
                    break;

                case "213":
                    mdm_value = "D5";
                    break;

                case "214":
                    mdm_value = "D6";
                    break;

                case "215":
                    mdm_value = "D7";
                    break;

                case "216":
                    mdm_value = "D8";
                    break;

                case "217":
                    mdm_value = "D9";
                    break;

                case "218":
                    mdm_value = "DA";
                    break;

                case "219":
                    mdm_value = "DB";
                    break;

                case "220":
                    mdm_value = "DC";
                    break;

                case "221":
                    mdm_value = "DD";
                    break;

                case "222":
                    mdm_value = "DE";
                    break;

                case "223":
                    mdm_value = "DF";
                    break;

                case "224":
                    mdm_value = "E0";
                    break;

                case "225":
                    mdm_value = "E1";
                    break;

                case "226":
                    mdm_value = "E2";
                    break;

                case "227":
                    mdm_value = "E3";
                    break;

                case "228":
                    mdm_value = "E4";
                    break;

                case "229":
                    mdm_value = "E5";
                    break;

                case "230":
                    mdm_value = "E6";
                    break;

                case "231":
                    mdm_value = "E7";
                    break;


                case "232":
                    mdm_value = "E8";
                    break;

                case "233":
                    mdm_value = "E9";
                    break;

                case "234":
                    mdm_value = "EA";
                    break;

                case "235":
                    mdm_value = "EB";
                    break;

                case "236":
                    mdm_value = "EC";
                    break;

                case "237":
                    mdm_value = "ED";
                    break;

                case "238":
                    mdm_value = "EE";
                    break;

                case "239":
                    mdm_value = "EF";
                    break;

                case "240":
                    mdm_value = "F0";
                    break;

                case "241":
                    mdm_value = "F1";
                    break;

                case "242":
                    mdm_value = "F2";
                    break;

                case "243":
                    mdm_value = "F3";
                    break;

                case "244":
                    mdm_value = "F4";
                    break;

                case "245":
                    mdm_value = "F5";
                    break;

                case "246":
                    mdm_value = "F6";
                    break;

                case "247":
                    mdm_value = "F7";
                    break;

                case "248":
                    mdm_value = "F8";
                    break;

                case "249":
                    mdm_value = "F9";
                    break;

                case "250":
                    mdm_value = "FA";
                    break;

                case "251":
                    mdm_value = "FB";
                    break;

                case "252":
                    mdm_value = "FC";
                    break;

                case "253":
                    mdm_value = "FD";
                    break;


                // The highest accepted value: 254 = 15 × 16 + 14 gives "FE". "255" has no case and
                // returns null, so a set request with Settings "255" produces an argument of only
                // the prefix or nothing.
                case "254":
                    mdm_value = "FE";
                    break;
            }
            // Null means Settings was not a listed decimal string.
            return mdm_value;
        }
        /// <summary>
        /// This method helps to retrieve model specific parameters
        /// </summary>
        /// <param name="req">MDM Request</param>
        /// <returns></returns>
        public static Object GetParameters(MDMControlRequest req)
        {
            // The result is a list holding exactly one inner list, added after the try block,
            // whatever happens inside it. The inner list is the range of allowed values for this
            // setting, written as decimal strings.
            IList<IList<string>> PARAMTER_VALUES = new List<IList<string>>();
            // Starts as an empty, non-null list. It stays empty if the file cannot be opened or
            // holds no usable "jn:" entry. It is set to null to record that an "NA" value was
            // seen, which later selects the 0 to 254 fallback.
            IList<string> color_values = new List<string>();
            try
            {
                // The default folder is used only when CmdPath is exactly an empty string. It is
                // the process's current directory plus a "cmd" subfolder, joined with backslashes
                // as written rather than through Path.Combine.
                string cmd_path = req.CmdPath == "" ? Directory.GetCurrentDirectory() + "\\cmd" : req.CmdPath;
                // The file name is the request's ModelName plus ".cmd" inside that folder. If the
                // file or folder is missing, the StreamReader constructor throws before the using
                // block is entered. The catch-all then leaves color_values as the empty list, and
                // the method returns a list containing one empty list.
                StreamReader sr = new StreamReader(cmd_path + "\\" + req.ModelName + ".cmd");
                string text;
                // Both bounds start at -1. If no "jn:" line is found, start stays -1 and the range
                // loop below adds nothing.
                int start = -1, end = -1;
                // The using statement disposes the reader when the read loop ends, including when
                // a parse inside the loop throws.
                using (sr)
                while ((text = sr.ReadLine()) != null)
                {
                    // Any line containing "jn:" anywhere is processed, not only lines that start
                    // with it, and every matching line is handled in file order. A later line
                    // overwrites start and end from an earlier one. The text searched here is its
                    // own literal, separate from _commandCode, so changing one does not change the
                    // other.
                    if (text.Contains("jn:"))
                    {
                        string substring = "";

                        char[] delim = new char[] { ':' };
                        // Splitting "jn:0064" on colons gives ["jn", "0064"]. A line with several
                        // colons gives more parts, and empty parts are kept.
                        string[] strArr = text.Split(delim);

                        // Only odd positions are taken, and each overwrites the last, so the value
                        // is the last odd-indexed part. For "jn:0064" that is "0064"; for
                        // "x:jn:a:b" it is "b". If the line ends right after the colon, the part
                        // is an empty string and the pair loop below does nothing, leaving start
                        // and end as they were.
                        for (int j = 0; j < strArr.Length; j++)
                        {
                            if (j % 2 != 0)
                                substring = strArr[j];
                        }

                        // The "NA" test is an ordinal, case-sensitive substring check, so "na"
                        // does not match. Once color_values is null, no later "jn:" line sets it
                        // back, and the final step builds the full 0 to 254 list even if a later
                        // line has a valid range.
                        if (substring.Contains("NA"))
                            color_values = null;
                        else
                        {
                            // The value is read two characters at a time. The pair at index 0
                            // becomes start, and every later pair becomes end, so with more than
                            // two pairs only the last one counts as end. For "0064": "00" decodes
                            // to 0, so start is 0; "64" decodes to 100, so end is 100. An
                            // odd-length value such as "006" makes Substring(2, 2) throw, and the
                            // catch-all then ends the method.
                            for (int i = 0; i < substring.Length; i += 2)
                            {
                                // Each pair is decoded through the hex table and then parsed. A
                                // pair the table does not list, such as "FF" or "ZZ", yields null,
                                // and int.Parse throws ArgumentNullException. That exception is
                                // caught below, leaving color_values empty.
                                if (i == 0)
                                    start = int.Parse(ConvertWhiteBalanceGreenGainCLIToMDM(substring.Substring(i, 2)));
                                else
                                    end = int.Parse(ConvertWhiteBalanceGreenGainCLIToMDM(substring.Substring(i, 2)));
                            }
                        }
                    }
                }
                // A non-null list means no "NA" entry was seen, so the range read from the file is
                // used.
                if (color_values != null)
                {
                    // Adds every value from start to end inclusive as decimal text. With start 0
                    // and end 100, that is 101 strings from "0" to "100". The start >= 0 test
                    // covers a file with no "jn:" line, where start is still -1. A value with a
                    // single pair leaves end at -1, and start > end adds nothing. Both cases
                    // return an empty list. start is advanced in place, so it is not available
                    // afterwards.
                    while (start >= 0 && start <= end)
                    {
                        color_values.Add(start.ToString());
                        start++;
                    }
                }
                else
                {
                    // The "NA" fallback replaces the null with a fresh list of 0 to 254. The bound
                    // i < 255 makes the last entry "254", which matches the top of both lookup
                    // tables, for 255 entries in all.
                    color_values = new List<string>();
                    for (int i = 0; i < 255; i++)
                        color_values.Add((i).ToString());
                }
            }
            catch { }

            // Any exception inside the try block is swallowed, so the inner list added here
            // depends on how far reading got. It is empty if opening or parsing failed while
            // color_values was still a list. It is null if an "NA" line had already been seen
            // before a later line threw, because the fallback step was then skipped.
            PARAMTER_VALUES.Add(color_values);
            // The caller receives a List<IList<string>> typed as Object and has to cast it to read
            // the single inner list.
            return PARAMTER_VALUES;
        }

        /// <summary>
        /// The command code passed to Helper.HandleRequest on both the read and set paths. It is a
        /// static field that is not readonly, so any code in the class could reassign it for every
        /// later call.
        /// </summary>
        private static string _commandCode = "jn";
    }
}
