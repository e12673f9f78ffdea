/*
 * Sets or reads a value from 0 to 127 under command code "sx". A SetValue turns the decimal
 * setting into two hex digits, and any other command sends "ff". When the platform is "06", or
 * when iswebOS20Model accepts the platform, the value is prefixed with "01 ". Two large switch
 * tables convert between decimal text "0" to "127" and uppercase hex codes "00" to "7F".
 * GetParameters reads the lower and upper limit codes from the model's "sx:" line and expands them
 * into every allowed decimal value between them.
 */
using System;
using System.Text;
using ControlLibrary_DOTNET.Common;
using ControlLibrary_DOTNET.DriverHelper;
using System.IO;
using System.Collections.Generic;

namespace ControlLibrary_DOTNET.Features
{
    public class WhiteBalanceRedOffset
    {
        /// <summary>
        /// This command code goes to Helper.HandleRequest with every value this class builds.
        /// </summary>
        private static string _commandCode = "sx";

        public static string HandleRequest(MDMControlRequest request)
        {
            // For SetValue, the first method builds the outgoing value from Settings. Every other
            // command, not only GetValue, gets the read value from the second method.
            String value = request.Command == MDMControlCommand.SetValue ? ConvertWBRedOffsetChangeModeCLIToMDM(request) : GetWBRedOffsetChangeModeCLIToMDM(request);
            return Helper.HandleRequest(request, _commandCode, value);
        }

        private static String GetWBRedOffsetChangeModeCLIToMDM(MDMControlRequest data)
        {
            // For example, Platform "06" gives "01 ff", and a platform for which iswebOS20Model
            // returns false gives just "ff".
            StringBuilder sb = new StringBuilder();

            // Platform is tested with Equals on the instance, so a null Platform throws
            // NullReferenceException before iswebOS20Model is called.
            if (data.Platform.Equals("06") || data.iswebOS20Model(data.Platform))
            {
                // ConvertWhiteBalanceRedOffsetModeCLIToMDM("TXT_ON") returns "01", so the prefix
                // is always "01" followed by a separating space.
                sb.Append(ConvertWhiteBalanceRedOffsetModeCLIToMDM("TXT_ON"));
                sb.Append(" ");
            }

            sb.Append("ff");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the set value in the same shape as the read value, with the encoded setting in
        /// place of "ff". For example, Platform "06" with Settings "20" gives "01 14", and Settings
        /// "127" on another platform gives "7F".
        /// </summary>
        private static String ConvertWBRedOffsetChangeModeCLIToMDM(MDMControlRequest data)
        {
            StringBuilder sb = new StringBuilder();

            if (data.Platform.Equals("06") || data.iswebOS20Model(data.Platform))
            {
                sb.Append(ConvertWhiteBalanceRedOffsetModeCLIToMDM("TXT_ON"));
                sb.Append(" ");
            }

            // An unmapped setting such as "128", "05" or "-1" converts to null.
            // StringBuilder.Append with a null string adds nothing, so the value becomes "01 " or
            // the empty string and no exception is thrown. A null Settings throws from ToUpper.
            sb.Append(ConvertWhiteBalanceRedOffsetMDMToCLI(data.Settings));
            return sb.ToString();
        }

        /// <summary>
        /// Maps the names "TXT_ON" and "TXT_OFF", in any letter case, to "01" and "00". Any other
        /// input returns null.
        /// </summary>
        private static String ConvertWhiteBalanceRedOffsetModeCLIToMDM(String data)
        {
            String strWhiteBalanceRedOffsetMode = null;

            if (data.ToUpper() == "TXT_ON")
                strWhiteBalanceRedOffsetMode = "01";
            else if (data.ToUpper() == "TXT_OFF")
                strWhiteBalanceRedOffsetMode = "00";

            return strWhiteBalanceRedOffsetMode;
        }

        /// <summary>
        /// Turns a device code back into decimal text, first dropping a leading two-character
        /// prefix when one is present.
        /// </summary>
        private static String ConvertWBRedOffsetChangeModeMDMToCLI(String data)
        {
            StringBuilder sb = new StringBuilder();

            // Data longer than two characters is read from index 2, so "0114" gives "14" and then
            // "20". A three-character string makes Substring(2, 2) throw
            // ArgumentOutOfRangeException. An empty string reaches the table, converts to null,
            // and gives an empty result.
            if (data.Length > 2)
                sb.Append(ConvertWhiteBalanceRedOffsetCLIToMDM(data.Substring(2, 2)));
            else
                sb.Append(ConvertWhiteBalanceRedOffsetCLIToMDM(data));

            return sb.ToString();
        }

        /// <summary>
        /// Maps a two-character hex code from "00" to "7F" to its decimal text from "0" to "127".
        /// Codes outside the table return null, including single digits such as "5", "80" and "FE",
        /// and int.Parse in GetParameters then rejects that null.
        /// </summary>
        private static String ConvertWhiteBalanceRedOffsetCLIToMDM(String data)
        {
            String strWhiteBalanceRedOffset = null;

            // The input is upper-cased first, so "0a" matches the "0A" case. A null input throws
            // NullReferenceException here.
            switch (data.ToUpper())
            {
                // Entries run in ascending hex order, and each result is the decimal value of its
                // code: "00" is 0 and "09" is 9.
                case "00":
                    strWhiteBalanceRedOffset = "0";
                    break;
                case "01":
                    strWhiteBalanceRedOffset = "1";
                    break;
                case "02":
                    strWhiteBalanceRedOffset = "2";
                    break;
                case "03":
                    strWhiteBalanceRedOffset = "3";
                    break;
                case "04":
                    strWhiteBalanceRedOffset = "4";
                    break;
                case "05":
                    strWhiteBalanceRedOffset = "5";
                    break;
                case "06":
                    strWhiteBalanceRedOffset = "6";
                    break;
                case "07":
                    strWhiteBalanceRedOffset = "7";
                    break;
                case "08":
                    strWhiteBalanceRedOffset = "8";
                    break;
                case "09":
                    strWhiteBalanceRedOffset = "9";
                    break;
                // "0A" is the first code with a hex letter, and it becomes "10" because A stands
                // for ten in base 16.
                case "0A":
                    strWhiteBalanceRedOffset = "10";
                    break;
                case "0B":
                    strWhiteBalanceRedOffset = "11";
                    break;
                case "0C":
                    strWhiteBalanceRedOffset = "12";
                    break;
                case "0D":
                    strWhiteBalanceRedOffset = "13";
                    break;
                case "0E":
                    strWhiteBalanceRedOffset = "14";
                    break;
                case "0F":
                    strWhiteBalanceRedOffset = "15";
                    break;
                // "10" is read as hex here and gives sixteen. The reverse table turns "16" back
                // into "10", so the same text means a different value depending on the direction
                // of conversion.
                case "10":
                    strWhiteBalanceRedOffset = "16";
                    break;
                case "11":
                    strWhiteBalanceRedOffset = "17";
                    break;
                case "12":
                    strWhiteBalanceRedOffset = "18";
                    break;
                case "13":
                    strWhiteBalanceRedOffset = "19";
                    break;
                case "14":
                    strWhiteBalanceRedOffset = "20";
                    break;
                case "15":
                    strWhiteBalanceRedOffset = "21";
                    break;
                case "16":
                    strWhiteBalanceRedOffset = "22";
                    break;
                case "17":
                    strWhiteBalanceRedOffset = "23";
                    break;
                case "18":
                    strWhiteBalanceRedOffset = "24";
                    break;
                case "19":
                    strWhiteBalanceRedOffset = "25";
                    break;
                // Letter codes fall between the decimal runs: "19" is 25 and "1A" is 26.
                case "1A":
                    strWhiteBalanceRedOffset = "26";
                    break;
                case "1B":
                    strWhiteBalanceRedOffset = "27";
                    break;
                case "1C":
                    strWhiteBalanceRedOffset = "28";
                    break;
                case "1D":
                    strWhiteBalanceRedOffset = "29";
                    break;
                case "1E":
                    strWhiteBalanceRedOffset = "30";
                    break;
                case "1F":
                    strWhiteBalanceRedOffset = "31";
                    break;
                // "20" is 2 × 16 = 32. Every code in this table equals its first digit times 16
                // plus its second digit.
                case "20":
                    strWhiteBalanceRedOffset = "32";
                    break;
                case "21":
                    strWhiteBalanceRedOffset = "33";
                    break;
                case "22":
                    strWhiteBalanceRedOffset = "34";
                    break;
                case "23":
                    strWhiteBalanceRedOffset = "35";
                    break;
                case "24":
                    strWhiteBalanceRedOffset = "36";
                    break;
                case "25":
                    strWhiteBalanceRedOffset = "37";
                    break;
                case "26":
                    strWhiteBalanceRedOffset = "38";
                    break;
                case "27":
                    strWhiteBalanceRedOffset = "39";
                    break;
                case "28":
                    strWhiteBalanceRedOffset = "40";
                    break;
                case "29":
                    strWhiteBalanceRedOffset = "41";
                    break;
                case "2A":
                    strWhiteBalanceRedOffset = "42";
                    break;
                case "2B":
                    strWhiteBalanceRedOffset = "43";
                    break;
                case "2C":
                    strWhiteBalanceRedOffset = "44";
                    break;
                case "2D":
                    strWhiteBalanceRedOffset = "45";
                    break;
                case "2E":
                    strWhiteBalanceRedOffset = "46";
                    break;
                case "2F":
                    strWhiteBalanceRedOffset = "47";
                    break;
                // "30" is 3 × 16 = 48, and "3F" further down is 48 + 15 = 63.
                case "30":
                    strWhiteBalanceRedOffset = "48";
                    break;
                case "31":
                    strWhiteBalanceRedOffset = "49";
                    break;
                case "32":
                    strWhiteBalanceRedOffset = "50";
                    break;
                case "33":
                    strWhiteBalanceRedOffset = "51";
                    break;
                case "34":
                    strWhiteBalanceRedOffset = "52";
                    break;
                case "35":
                    strWhiteBalanceRedOffset = "53";
                    break;
                case "36":
                    strWhiteBalanceRedOffset = "54";
                    break;
                case "37":
                    strWhiteBalanceRedOffset = "55";
                    break;
                case "38":
                    strWhiteBalanceRedOffset = "56";
                    break;
                case "39":
                    strWhiteBalanceRedOffset = "57";
                    break;
                case "3A":
                    strWhiteBalanceRedOffset = "58";
                    break;
                case "3B":
                    strWhiteBalanceRedOffset = "59";
                    break;
                case "3C":
                    strWhiteBalanceRedOffset = "60";
                    break;
                case "3D":
                    strWhiteBalanceRedOffset = "61";
                    break;
                case "3E":
                    strWhiteBalanceRedOffset = "62";
                    break;
                case "3F":
                    strWhiteBalanceRedOffset = "63";
                    break;
                // "40" is 4 × 16 = 64, the midpoint of the 0 to 127 range.
                case "40":
                    strWhiteBalanceRedOffset = "64";
                    break;
                case "41":
                    strWhiteBalanceRedOffset = "65";
                    break;
                case "42":
                    strWhiteBalanceRedOffset = "66";
                    break;
                case "43":
                    strWhiteBalanceRedOffset = "67";
                    break;
                case "44":
                    strWhiteBalanceRedOffset = "68";
                    break;
                case "45":
                    strWhiteBalanceRedOffset = "69";
                    break;
                case "46":
                    strWhiteBalanceRedOffset = "70";
                    break;
                case "47":
                    strWhiteBalanceRedOffset = "71";
                    break;
                case "48":
                    strWhiteBalanceRedOffset = "72";
                    break;
                case "49":
                    strWhiteBalanceRedOffset = "73";
                    break;
                case "4A":
                    strWhiteBalanceRedOffset = "74";
                    break;
                case "4B":
                    strWhiteBalanceRedOffset = "75";
                    break;
                case "4C":
                    strWhiteBalanceRedOffset = "76";
                    break;
                case "4D":
                    strWhiteBalanceRedOffset = "77";
                    break;
                case "4E":
                    strWhiteBalanceRedOffset = "78";
                    break;
                case "4F":
                    strWhiteBalanceRedOffset = "79";
                    break;
                // "50" is 5 × 16 = 80.
                case "50":
                    strWhiteBalanceRedOffset = "80";
                    break;
                case "51":
                    strWhiteBalanceRedOffset = "81";
                    break;
                case "52":
                    strWhiteBalanceRedOffset = "82";
                    break;
                case "53":
                    strWhiteBalanceRedOffset = "83";
                    break;
                case "54":
                    strWhiteBalanceRedOffset = "84";
                    break;
                case "55":
                    strWhiteBalanceRedOffset = "85";
                    break;
                case "56":
                    strWhiteBalanceRedOffset = "86";
                    break;
                case "57":
                    strWhiteBalanceRedOffset = "87";
                    break;
                case "58":
                    strWhiteBalanceRedOffset = "88";
                    break;
                case "59":
                    strWhiteBalanceRedOffset = "89";
                    break;
                case "5A":
                    strWhiteBalanceRedOffset = "90";
                    break;
                case "5B":
                    strWhiteBalanceRedOffset = "91";
                    break;
                case "5C":
                    strWhiteBalanceRedOffset = "92";
                    break;
                case "5D":
                    strWhiteBalanceRedOffset = "93";
                    break;
                case "5E":
                    strWhiteBalanceRedOffset = "94";
                    break;
                case "5F":
                    strWhiteBalanceRedOffset = "95";
                    break;
                case "60":
                    strWhiteBalanceRedOffset = "96";
                    break;
                case "61":
                    strWhiteBalanceRedOffset = "97";
                    break;
                case "62":
                    strWhiteBalanceRedOffset = "98";
                    break;
                case "63":
                    strWhiteBalanceRedOffset = "99";
                    break;
                // "64" is the first code whose decimal text has three characters, "100". Callers
                // should not assume the result is two characters long.
                case "64":
                    strWhiteBalanceRedOffset = "100";
                    break;
                case "65":
                    strWhiteBalanceRedOffset = "101";
                    break;
                case "66":
                    strWhiteBalanceRedOffset = "102";
                    break;
                case "67":
                    strWhiteBalanceRedOffset = "103";
                    break;
                case "68":
                    strWhiteBalanceRedOffset = "104";
                    break;
                case "69":
                    strWhiteBalanceRedOffset = "105";
                    break;
                case "6A":
                    strWhiteBalanceRedOffset = "106";
                    break;
                case "6B":
                    strWhiteBalanceRedOffset = "107";
                    break;
                case "6C":
                    strWhiteBalanceRedOffset = "108";
                    break;
                case "6D":
                    strWhiteBalanceRedOffset = "109";
                    break;
                case "6E":
                    strWhiteBalanceRedOffset = "110";
                    break;
                case "6F":
                    strWhiteBalanceRedOffset = "111";
                    break;
                // "70" is 7 × 16 = 112, the start of the last row of sixteen codes.
                case "70":
                    strWhiteBalanceRedOffset = "112";
                    break;
                case "71":
                    strWhiteBalanceRedOffset = "113";
                    break;
                case "72":
                    strWhiteBalanceRedOffset = "114";
                    break;
                case "73":
                    strWhiteBalanceRedOffset = "115";
                    break;
                case "74":
                    strWhiteBalanceRedOffset = "116";
                    break;
                case "75":
                    strWhiteBalanceRedOffset = "117";
                    break;
                case "76":
                    strWhiteBalanceRedOffset = "118";
                    break;
                case "77":
                    strWhiteBalanceRedOffset = "119";
                    break;
                case "78":
                    strWhiteBalanceRedOffset = "120";
                    break;
                case "79":
                    strWhiteBalanceRedOffset = "121";
                    break;
                case "7A":
                    strWhiteBalanceRedOffset = "122";
                    break;
                case "7B":
                    strWhiteBalanceRedOffset = "123";
                    break;
                case "7C":
                    strWhiteBalanceRedOffset = "124";
                    break;
                case "7D":
                    strWhiteBalanceRedOffset = "125";
                    break;
                case "7E":
                    strWhiteBalanceRedOffset = "126";
                    break;
                // "7F" is the top entry, 127. "FE", which GetParameters handles separately, and
                // every code from "80" upward fall through to the default.
                case "7F":
                    strWhiteBalanceRedOffset = "127";
                    break;
                // Unmatched codes leave the result null.
                default:
                    break;
                    
            }

            // The result is either decimal text from "0" to "127" or null.
            return strWhiteBalanceRedOffset;
        }

        /// <summary>
        /// Reverse table from decimal text "0" to "127" to two-character uppercase hex. Only the
        /// plain decimal form matches, so "05", "+5", " 5" and "128" all return null.
        /// </summary>
        private static String ConvertWhiteBalanceRedOffsetMDMToCLI(String data)
        {
            String strWhiteBalanceRedOffset = null;

            // Upper-casing does not change digit strings, but a null input throws
            // NullReferenceException here.
            switch (data.ToUpper())
            {
                // Zero must be written as "0". The padded form "00" is not in the table and
                // returns null.
                case "0":
                    strWhiteBalanceRedOffset = "00";
                    break;
                case "1":
                    strWhiteBalanceRedOffset = "01";
                    break;
                case "2":
                    strWhiteBalanceRedOffset = "02";
                    break;
                case "3":
                    strWhiteBalanceRedOffset = "03";
                    break;
                case "4":
                    strWhiteBalanceRedOffset = "04";
                    break;
                case "5":
                    strWhiteBalanceRedOffset = "05";
                    break;
                case "6":
                    strWhiteBalanceRedOffset = "06";
                    break;
                case "7":
                    strWhiteBalanceRedOffset = "07";
                    break;
                case "8":
                    strWhiteBalanceRedOffset = "08";
                    break;
                case "9":
                    strWhiteBalanceRedOffset = "09";
                    break;
                // "10" becomes "0A", the first output with a letter. Outputs below sixteen always
                // carry a leading zero so that every result has two characters.
                case "10":
                    strWhiteBalanceRedOffset = "0A";
                    break;
                case "11":
                    strWhiteBalanceRedOffset = "0B";
                    break;
                case "12":
                    strWhiteBalanceRedOffset = "0C";
                    break;
                case "13":
                    strWhiteBalanceRedOffset = "0D";
                    break;
                case "14":
                    strWhiteBalanceRedOffset = "0E";
                    break;
                case "15":
                    strWhiteBalanceRedOffset = "0F";
                    break;
                // "16" gives "10". Passing "10" back through ConvertWhiteBalanceRedOffsetCLIToMDM
                // returns "16", so a value that is sent and then read back returns the same text.
                case "16":
                    strWhiteBalanceRedOffset = "10";
                    break;
                case "17":
                    strWhiteBalanceRedOffset = "11";
                    break;
                case "18":
                    strWhiteBalanceRedOffset = "12";
                    break;
                case "19":
                    strWhiteBalanceRedOffset = "13";
                    break;
                case "20":
                    strWhiteBalanceRedOffset = "14";
                    break;
                case "21":
                    strWhiteBalanceRedOffset = "15";
                    break;
                case "22":
                    strWhiteBalanceRedOffset = "16";
                    break;
                case "23":
                    strWhiteBalanceRedOffset = "17";
                    break;
                case "24":
                    strWhiteBalanceRedOffset = "18";
                    break;
                case "25":
                    strWhiteBalanceRedOffset = "19";
                    break;
                case "26":
                    strWhiteBalanceRedOffset = "1A";
                    break;
                case "27":
                    strWhiteBalanceRedOffset = "1B";
                    break;
                case "28":
                    strWhiteBalanceRedOffset = "1C";
                    break;
                case "29":
                    strWhiteBalanceRedOffset = "1D";
                    break;
                // "30" is 16 + 14, so it becomes "1E".
                case "30":
                    strWhiteBalanceRedOffset = "1E";
                    break;
                case "31":
                    strWhiteBalanceRedOffset = "1F";
                    break;
                case "32":
                    strWhiteBalanceRedOffset = "20";
                    break;
                case "33":
                    strWhiteBalanceRedOffset = "21";
                    break;
                case "34":
                    strWhiteBalanceRedOffset = "22";
                    break;
                case "35":
                    strWhiteBalanceRedOffset = "23";
                    break;
                case "36":
                    strWhiteBalanceRedOffset = "24";
                    break;
                case "37":
                    strWhiteBalanceRedOffset = "25";
                    break;
                case "38":
                    strWhiteBalanceRedOffset = "26";
                    break;
                case "39":
                    strWhiteBalanceRedOffset = "27";
                    break;
                // "40" is 2 × 16 + 8, so it becomes "28".
                case "40":
                    strWhiteBalanceRedOffset = "28";
                    break;
                case "41":
                    strWhiteBalanceRedOffset = "29";
                    break;
                case "42":
                    strWhiteBalanceRedOffset = "2A";
                    break;
                case "43":
                    strWhiteBalanceRedOffset = "2B";
                    break;
                case "44":
                    strWhiteBalanceRedOffset = "2C";
                    break;
                case "45":
                    strWhiteBalanceRedOffset = "2D";
                    break;
                case "46":
                    strWhiteBalanceRedOffset = "2E";
                    break;
                case "47":
                    strWhiteBalanceRedOffset = "2F";
                    break;
                case "48":
                    strWhiteBalanceRedOffset = "30";
                    break;
                case "49":
                    strWhiteBalanceRedOffset = "31";
                    break;
                case "50":
                    strWhiteBalanceRedOffset = "32";
                    break;
                case "51":
                    strWhiteBalanceRedOffset = "33";
                    break;
                case "52":
                    strWhiteBalanceRedOffset = "34";
                    break;
                case "53":
                    strWhiteBalanceRedOffset = "35";
                    break;
                case "54":
                    strWhiteBalanceRedOffset = "36";
                    break;
                case "55":
                    strWhiteBalanceRedOffset = "37";
                    break;
                case "56":
                    strWhiteBalanceRedOffset = "38";
                    break;
                case "57":
                    strWhiteBalanceRedOffset = "39";
                    break;
                case "58":
                    strWhiteBalanceRedOffset = "3A";
                    break;
                case "59":
                    strWhiteBalanceRedOffset = "3B";
                    break;
                case "60":
                    strWhiteBalanceRedOffset = "3C";
                    break;
                case "61":
                    strWhiteBalanceRedOffset = "3D";
                    break;
                case "62":
                    strWhiteBalanceRedOffset = "3E";
                    break;
                case "63":
                    strWhiteBalanceRedOffset = "3F";
                    break;
                case "64":
                    strWhiteBalanceRedOffset = "40";
                    break;
                case "65":
                    strWhiteBalanceRedOffset = "41";
                    break;
                case "66":
                    strWhiteBalanceRedOffset = "42";
                    break;
                case "67":
                    strWhiteBalanceRedOffset = "43";
                    break;
                case "68":
                    strWhiteBalanceRedOffset = "44";
                    break;
                case "69":
                    strWhiteBalanceRedOffset = "45";
                    break;
                case "70":
                    strWhiteBalanceRedOffset = "46";
                    break;
                case "71":
                    strWhiteBalanceRedOffset = "47";
                    break;
                case "72":
                    strWhiteBalanceRedOffset = "48";
                    break;
                case "73":
                    strWhiteBalanceRedOffset = "49";
                    break;
                case "74":
                    strWhiteBalanceRedOffset = "4A";
                    break;
                case "75":
                    strWhiteBalanceRedOffset = "4B";
                    break;
                case "76":
                    strWhiteBalanceRedOffset = "4C";
                    break;
                case "77":
                    strWhiteBalanceRedOffset = "4D";
                    break;
                case "78":
                    strWhiteBalanceRedOffset = "4E";
                    break;
                case "79":
                    strWhiteBalanceRedOffset = "4F";
                    break;
                // "80" is 5 × 16, so it becomes "50".
                case "80":
                    strWhiteBalanceRedOffset = "50";
                    break;
                case "81":
                    strWhiteBalanceRedOffset = "51";
                    break;
                case "82":
                    strWhiteBalanceRedOffset = "52";
                    break;
                case "83":
                    strWhiteBalanceRedOffset = "53";
                    break;
                case "84":
                    strWhiteBalanceRedOffset = "54";
                    break;
                case "85":
                    strWhiteBalanceRedOffset = "55";
                    break;
                case "86":
                    strWhiteBalanceRedOffset = "56";
                    break;
                case "87":
                    strWhiteBalanceRedOffset = "57";
                    break;
                case "88":
                    strWhiteBalanceRedOffset = "58";
                    break;
                case "89":
                    strWhiteBalanceRedOffset = "59";
                    break;
                case "90":
                    strWhiteBalanceRedOffset = "5A";
                    break;
                case "91":
                    strWhiteBalanceRedOffset = "5B";
                    break;
                case "92":
                    strWhiteBalanceRedOffset = "5C";
                    break;
                case "93":
                    strWhiteBalanceRedOffset = "5D";
                    break;
                case "94":
                    strWhiteBalanceRedOffset = "5E";
                    break;
                case "95":
                    strWhiteBalanceRedOffset = "5F";
                    break;
                case "96":
                    strWhiteBalanceRedOffset = "60";
                    break;
                case "97":
                    strWhiteBalanceRedOffset = "61";
                    break;
                case "98":
                    strWhiteBalanceRedOffset = "62";
                    break;
                case "99":
                    strWhiteBalanceRedOffset = "63";
                    break;
                // "100" is the first three-digit input, and it becomes "64" because 6 × 16 + 4 =
                // 100.
                case "100":
                    strWhiteBalanceRedOffset = "64";
                    break;
                case "101":
                    strWhiteBalanceRedOffset = "65";
                    break;
                case "102":
                    strWhiteBalanceRedOffset = "66";
                    break;
                case "103":
                    strWhiteBalanceRedOffset = "67";
                    break;
                case "104":
                    strWhiteBalanceRedOffset = "68";
                    break;
                case "105":
                    strWhiteBalanceRedOffset = "69";
                    break;
                case "106":
                    strWhiteBalanceRedOffset = "6A";
                    break;
                case "107":
                    strWhiteBalanceRedOffset = "6B";
                    break;
                case "108":
                    strWhiteBalanceRedOffset = "6C";
                    break;
                case "109":
                    strWhiteBalanceRedOffset = "6D";
                    break;
                case "110":
                    strWhiteBalanceRedOffset = "6E";
                    break;
                case "111":
                    strWhiteBalanceRedOffset = "6F";
                    break;
                case "112":
                    strWhiteBalanceRedOffset = "70";
                    break;
                case "113":
                    strWhiteBalanceRedOffset = "71";
                    break;
                case "114":
                    strWhiteBalanceRedOffset = "72";
                    break;
                case "115":
                    strWhiteBalanceRedOffset = "73";
                    break;
                case "116":
                    strWhiteBalanceRedOffset = "74";
                    break;
                case "117":
                    strWhiteBalanceRedOffset = "75";
                    break;
                case "118":
                    strWhiteBalanceRedOffset = "76";
                    break;
                case "119":
                    strWhiteBalanceRedOffset = "77";
                    break;
                case "120":
                    strWhiteBalanceRedOffset = "78";
                    break;
                case "121":
                    strWhiteBalanceRedOffset = "79";
                    break;
                case "122":
                    strWhiteBalanceRedOffset = "7A";
                    break;
                case "123":
                    strWhiteBalanceRedOffset = "7B";
                    break;
                case "124":
                    strWhiteBalanceRedOffset = "7C";
                    break;
                case "125":
                    strWhiteBalanceRedOffset = "7D";
                    break;
                case "126":
                    strWhiteBalanceRedOffset = "7E";
                    break;
                // "127" becomes "7F", the highest value in the table. Larger numbers fall through
                // to the default.
                case "127":
                    strWhiteBalanceRedOffset = "7F";
                    break;
                // An unmatched setting returns null, and the set value then holds only the "01 "
                // prefix or nothing.
                default:
                    break;

            }

            return strWhiteBalanceRedOffset;
        }

        public static Object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> result = new List<IList<string>>();
            IList<string> commandList = new List<string>();

            String ModelName = req.ModelName;

            try
            {
                // The path is the working directory plus cmd\<ModelName>.cmd, built with
                // backslashes. A null ModelName joins as empty text and gives cmd\.cmd.
                String CLIpath = Directory.GetCurrentDirectory() + @"\cmd";
                StreamReader sr = new StreamReader(CLIpath + "\\" + ModelName + ".cmd");
                String fullText;
                // The value -1 marks a limit that has not been read yet. Both limits stay -1 when
                // no line contains "sx:".
                int lowerLimit=-1, upperLimit=-1;
                while((fullText = sr.ReadLine()) != null)
                {
                    // Every matching line is processed, and later lines overwrite the limits, so
                    // the last "sx:" line determines the range.
                    if (fullText.Contains("sx:"))
                    {
                        StringBuilder sb = new StringBuilder();
                        String cmdParam="";
                        char[] delimiterChars = {':'};
                        String[] paramList = fullText.Split(delimiterChars);
                        // The last odd-indexed segment after splitting on ':' is the parameter, so
                        // "sx:007F" gives "007F".
                        for(int num=0; num<paramList.Length; num++)
                        {
                            if (num % 2 != 0)
                                cmdParam = paramList[num];
                        }
                        // NA sets the list to null, which the range step below treats specially.
                        if (cmdParam.Contains("NA"))
                            commandList = null;
                        else
                        {
                            // The parameter is read two characters at a time. The first pair
                            // becomes the lower limit, and each later pair overwrites the upper
                            // limit. So "007F" gives 0 and 127, and "00107F" also ends at 0 and
                            // 127, with the middle pair overwritten.
                            for (int cmdParamIdx = 0; cmdParamIdx < cmdParam.Length; cmdParamIdx=cmdParamIdx+2)
                            {
                                if (cmdParamIdx == 0)
                                {
                                    // An unmapped code converts to null and int.Parse throws,
                                    // which jumps to the catch and skips the range filling below.
                                    lowerLimit = int.Parse(ConvertWhiteBalanceRedOffsetCLIToMDM(cmdParam.Substring(cmdParamIdx, 2)));
                                }
                                else
                                {
                                    // When the upper code is "FE", cmdParam is replaced by the
                                    // whole string "007F" and read again at the same index. For
                                    // "00FE", index 2 now gives "7F", so the upper limit is 127.
                                    // If "FE" appears at index 4 or later, the four-character
                                    // replacement is too short, and Substring throws into the
                                    // catch.
                                    if (cmdParam.Substring(cmdParamIdx, 2).Equals("FE"))
                                        cmdParam = "007F";
                                    upperLimit = int.Parse(ConvertWhiteBalanceRedOffsetCLIToMDM(cmdParam.Substring(cmdParamIdx, 2)));
                                }
                            }
                        }
                    }
                }

                // The limits expand inclusively, so "0064" gives the 101 strings "0" to "100". A
                // single pair leaves the upper limit at -1 and adds nothing. A file with no "sx:"
                // line leaves both limits at -1, so the single entry "-1" is added.
                if (commandList != null)
                {
                    while (lowerLimit <= upperLimit)
                    {
                        commandList.Add(lowerLimit.ToString());
                        lowerLimit++;
                    }
                }
                else
                {
                    // A new list replaces the null, and the full 0 to 127 range is added to it.
                    commandList = new List<string>();
                    for (int num = 0; num < 128; num++)
                        commandList.Add(num.ToString());
                }
            }
            catch
            { 
            
            }
            // A missing file, an unmapped code or an odd-length parameter all end in the empty
            // catch. The range is never filled in those cases, and result still holds exactly one
            // element.
            result.Add(commandList);
            return result;
        }
    }
}
