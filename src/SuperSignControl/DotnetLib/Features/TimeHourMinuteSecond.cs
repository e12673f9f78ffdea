/*
 * Converts a time of day between a decimal hour, minute and second form and a two-digit uppercase
 * hexadecimal form, and passes time requests to a shared driver helper under the command code
 * "fx". HandleRequest splits the request's comma-separated Settings. For SetValue only, it joins
 * the first three tokens with spaces to form the outgoing data; every other command sends "ff"
 * instead. Six lookup switches map each field both ways, decimal to hex (the MDMToCLI methods) and
 * hex to decimal (the CLIToMDM methods), and return null for anything outside their table.
 * GetParameters builds the lists of allowed hex values for each field by running every decimal
 * value through the MDMToCLI converters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SuperSignControl.DotnetLib.Common;

namespace SuperSignControl.DotnetLib.Features
{
    /// <summary>
    /// Every member is static and the only field holds a fixed string, so calls need no instance,
    /// no setup and no particular order.
    /// </summary>
    public class TimeHourMinuteSecond
    {
        /// <summary>
        /// Passed unchanged to the driver helper on every HandleRequest call. Nothing in this class
        /// assigns it again, so every request from here carries the same code.
        /// </summary>
        static string _commandCode = "fx";
        /// <summary>
        /// The reply is whatever Helper.HandleRequest returns for the request, the command code and
        /// the data built here. For SetValue, Settings must split into at least three tokens.
        /// Otherwise indexing tokens[1] or tokens[2] throws IndexOutOfRangeException before the
        /// helper is reached. Tokens past the third are ignored.
        /// </summary>
        public static string HandleRequest(MDMControlRequest request)
        {
            // The split is on commas only and nothing is trimmed, so "12, 30, 05" yields "12", "
            // 30" and " 05", and the spaces are carried into the output. A null Settings becomes
            // three empty strings so the indexing below still succeeds. An empty but non-null
            // Settings splits into a single empty token.
            string[] tokens = request.Settings != null ? request.Settings.Split(new char[] { ','}) : new string[] { "","" ,""};
            // With SetValue and Settings "12,30,05", the data is "12 30 05". The tokens go through
            // as they stand and not through the hex converters, so "9" stays "9" rather than
            // becoming "09". A null Settings with SetValue gives two spaces. Any other command
            // gives "ff" whatever Settings holds.
            string processedData = request.Command == MDMControlCommand.SetValue ? ConvertTimeHMSMDMToCLI(tokens[0],tokens[1],tokens[2]) : "ff";

            // The original request object is handed on together with the command code and the
            // prepared data, and the helper's reply is returned without change.
            return SuperSignControl.DotnetLib.DriverHelper.Helper.HandleRequest(request, _commandCode, processedData);
        }

        /// <summary>
        /// Joins the three parts with single spaces, with no padding, range check or conversion:
        /// "7", "5", "0" gives "7 5 0". Appending a null string to a StringBuilder adds nothing, so
        /// a null part leaves an empty slot between the spaces.
        /// </summary>
        static string ConvertTimeHMSMDMToCLI(string hour,string minute,string second)
        {
            System.Text.StringBuilder output = new System.Text.StringBuilder();
            output.Append(hour);
            output.Append(" ");
            output.Append(minute);
            output.Append(" ");
            output.Append(second);
            return output.ToString();
        }

        /// <summary>
        /// Reads the first six characters as three two-character fields and joins them with commas:
        /// "0C1E3B" gives "0C,1E,3B". The fields are not converted, because none of the field
        /// converters is called here. Characters past the sixth are ignored. Input shorter than six
        /// characters makes Substring throw ArgumentOutOfRangeException, and null input throws
        /// NullReferenceException.
        /// </summary>
        static string ConvertTimeHMSCLIToMDM(string data)
        {
            System.Text.StringBuilder output = new System.Text.StringBuilder();
            output.Append(data.Substring(0,2));
            output.Append(",");
            output.Append(data.Substring(2, 2));
            output.Append(",");
            output.Append(data.Substring(4,2));
            return output.ToString();
        }

        /// <summary>
        /// Maps a two-digit hex hour "00" to "17" onto the two-digit decimal hour "00" to "23".
        /// Anything else returns null, including "18", one-digit forms such as "5", and strings
        /// with spaces. Null input throws on ToUpper.
        /// </summary>
        static string ConvertHourCLIToMDM(string data)
        {

            string convertedData = null;
            // Uppercasing lets lowercase hex letters match, so "0a" is treated like "0A" and gives
            // "10".
            switch (data.ToUpper())
            {
                // Hex and decimal agree below ten, so the cases from "00" through "09" return
                // their input unchanged.
                case "00":
                    convertedData = "00";
                    break;

                case "01":
                    convertedData = "01";
                    break;

                case "02":
                    convertedData = "02";
                    break;

                case "03":
                    convertedData = "03";
                    break;

                case "04":
                    convertedData = "04";
                    break;

                case "05":
                    convertedData = "05";
                    break;

                case "06":
                    convertedData = "06";
                    break;

                case "07":
                    convertedData = "07";
                    break;

                case "08":
                    convertedData = "08";
                    break;
                case "09":
                    convertedData = "09";
                    break;

                // From here the value is 16 times the first digit plus the second digit read as
                // hex: "0A" is 0*16+10 = 10.
                case "0A":
                    convertedData = "10";
                    break;

                case "0B":
                    convertedData = "11";
                    break;

                case "0C":
                    convertedData = "12";
                    break;

                case "0D":
                    convertedData = "13";
                    break;

                case "0E":
                    convertedData = "14";
                    break;

                case "0F":
                    convertedData = "15";
                    break;

                // The text "10" read as hex is 16. ConvertHourMDMToCLI maps the same text "10" to
                // "0A", so the direction of a call matters.
                case "10":
                    convertedData = "16";
                    break;

                case "11":
                    convertedData = "17";
                    break;

                case "12":
                    convertedData = "18";
                    break;

                case "13":
                    convertedData = "19";
                    break;

                case "14":
                    convertedData = "20";
                    break;

                case "15":
                    convertedData = "21";
                    break;

                case "16":
                    convertedData = "22";
                    break;
               // "17" is 1*16+7 = 23, the last hour in the table.
               case "17":
                    convertedData = "23";
                    break;
           }

            // Stays null when no case matched, so callers must handle null for out-of-range or
            // badly formed input.
            return convertedData;
        }

        /// <summary>
        /// Maps a decimal hour "0" to "23" onto two-digit uppercase hex. The output is always two
        /// characters: "5" gives "05" and "23" gives "17". "24", negative values, three-digit forms
        /// and padded strings return null.
        /// </summary>
        static string ConvertHourMDMToCLI(string data)
        {
            string convertedData = null;
            switch (data.ToUpper())
            {
                // One-digit and zero-padded forms share a case for 0 to 9, so both "7" and "07"
                // give "07".
                case "0":
                case "00":
                    convertedData = "00";
                break;

                case "01":
                case "1":
                    convertedData = "01";
                break;

                case "02":
                case "2":
                    convertedData = "02";
                break;

                case "03":
                case "3":
                    convertedData = "03";
                break;

                case "04":
                case "4":
                    convertedData = "04";
                break;

                case "05":
                case "5":
                    convertedData = "05";
                break;

                case "06":
                case "6":
                    convertedData = "06";
                break;

                case "07":
                case "7":
                    convertedData = "07";
                break;

                case "08":
                case "8":
                    convertedData = "08";
                break;
                case "09":
                case "9":
                    convertedData = "09";
                break;

                // From ten up only the two-digit form exists, and "10" gives "0A".
                case "10":
                    convertedData = "0A";
                break;

                case "11":
                    convertedData = "0B";
                break;

                case "12":
                    convertedData = "0C";
                break;

                case "13":
                    convertedData = "0D";
                break;

                case "14":
                    convertedData = "0E";
                break;

                case "15":
                    convertedData = "0F";
                break;

                // 16 is exactly one sixteen, so "16" gives "10".
                case "16":
                    convertedData = "10";
                break;

                case "17":
                    convertedData = "11";
                break;

                case "18":
                    convertedData = "12";
                break;

                case "19":
                    convertedData = "13";
                break;

                case "20":
                    convertedData = "14";
                break;

                case "21":
                    convertedData = "15";
                break;

                case "22":
                    convertedData = "16";
                break;

               // 23 = 1*16+7, so "23" gives "17", the last valid hour.
               case "23":
                    convertedData = "17";
                break;


           }

            // Null when no case matched. GetHourParameters passes only two-digit values from 00 to
            // 23, so every value it adds is non-null.
            return convertedData;
        }
        /// <summary>
        /// Maps a two-digit hex minute "00" to "3B" onto the decimal minute "00" to "59". Anything
        /// else returns null, including "3C" and one-digit input.
        /// </summary>
        static string ConvertMinuteCLIToMDM(string data)
        {
            string convertedData = null;
            switch (data.ToUpper())
            {
                // Below ten the hex and decimal texts are the same, so "00" through "09" return
                // their input.
                case "00":
                    convertedData = "00";
                    break;

                case "01":
                    convertedData = "01";
                    break;

                case "02":
                    convertedData = "02";
                    break;

                case "03":
                    convertedData = "03";
                    break;

                case "04":
                    convertedData = "04";
                    break;

                case "05":
                    convertedData = "05";
                    break;

                case "06":
                    convertedData = "06";
                    break;

                case "07":
                    convertedData = "07";
                    break;

                case "08":
                    convertedData = "08";
                    break;
                case "09":
                    convertedData = "09";
                    break;

                // "0A" is 10, the first case where input and output differ.
                case "0A":
                    convertedData = "10";
                    break;

                case "0B":
                    convertedData = "11";
                    break;

                case "0C":
                    convertedData = "12";
                    break;

                case "0D":
                    convertedData = "13";
                    break;

                case "0E":
                    convertedData = "14";
                    break;

                case "0F":
                    convertedData = "15";
                    break;

                // "10" read as hex is 16.
                case "10":
                    convertedData = "16";
                    break;

                case "11":
                    convertedData = "17";
                    break;

                case "12":
                    convertedData = "18";
                    break;

                case "13":
                    convertedData = "19";
                    break;

                case "14":
                    convertedData = "20";
                    break;

                case "15":
                    convertedData = "21";
                    break;

                case "16":
                    convertedData = "22";
                    break;

                case "17":
                    convertedData = "23";
                    break;

                case "18":
                    convertedData = "24";
                    break;

                case "19":
                    convertedData = "25";
                    break;

                // "1A" is 1*16+10 = 26.
                case "1A":
                    convertedData = "26";
                    break;

                case "1B":
                    convertedData = "27";
                    break;

                case "1C":
                    convertedData = "28";
                    break;

                case "1D":
                    convertedData = "29";
                    break;

                case "1E":
                    convertedData = "30";
                    break;

                case "1F":
                    convertedData = "31";
                    break;

                // "20" read as hex is 2*16 = 32.
                case "20":
                    convertedData = "32";
                    break;

                case "21":
                    convertedData = "33";
                    break;

                case "22":
                    convertedData = "34";
                    break;

                case "23":
                    convertedData = "35";
                    break;

                case "24":
                    convertedData = "36";
                    break;

                case "25":
                    convertedData = "37";
                    break;

                case "26":
                    convertedData = "38";
                    break;

                case "27":
                    convertedData = "39";
                    break;

                case "28":
                    convertedData = "40";
                    break;

                case "29":
                    convertedData = "41";
                    break;

                // "2A" is 2*16+10 = 42.
                case "2A":
                    convertedData = "42";
                    break;

                case "2B":
                    convertedData = "43";
                    break;

                case "2C":
                    convertedData = "44";
                    break;

                case "2D":
                    convertedData = "45";
                    break;

                case "2E":
                    convertedData = "46";
                    break;

                case "2F":
                    convertedData = "47";
                    break;

                // "30" read as hex is 3*16 = 48.
                case "30":
                    convertedData = "48";
                    break;

                case "31":
                    convertedData = "49";
                    break;
                    
                case "32":
                    convertedData = "50";
                    break;

                case "33":
                    convertedData = "51";
                    break;

                case "34":
                    convertedData = "52";
                    break;

                case "35":
                    convertedData = "53";
                    break;

                case "36":
                    convertedData = "54";
                    break;

                case "37":
                    convertedData = "55";
                    break;

                case "38":
                    convertedData = "56";
                    break;

                case "39":
                    convertedData = "57";
                    break;

                // "3A" is 3*16+10 = 58.
                case "3A":
                    convertedData = "58";
                    break;

                // "3B" is 3*16+11 = 59, the last entry. "3C" and above fall through to null.
                case "3B":
                    convertedData = "59";
                    break;
                   
            }
            // Null when no case matched. Uppercasing first means "3b" still gives "59".
            return convertedData;
        }

        /// <summary>
        /// Maps a decimal minute "0" to "59" onto two-digit uppercase hex. As with hours, both
        /// one-digit and two-digit forms are accepted for 0 to 9: "7" and "07" both give "07". "60"
        /// and above return null.
        /// </summary>
        static string ConvertMinuteMDMToCLI(string data)
        {
            string convertedData = null;
            switch (data.ToUpper())
            {
                // Listing the one-digit alias next to the padded form lets an unpadded minute such
                // as "0" match.
                case "00":
                case "0":
                    convertedData = "00";
                    break;

                case "01":
                case "1":
                    convertedData = "01";
                    break;

                case "02":
                case "2":
                    convertedData = "02";
                    break;

                case "03":
                case "3":
                    convertedData = "03";
                    break;

                case "04":
                case "4":
                    convertedData = "04";
                    break;

                case "05":
                case "5":
                    convertedData = "05";
                    break;

                case "06":
                case "6":
                    convertedData = "06";
                    break;

                case "07":
                case "7":
                    convertedData = "07";
                    break;

                case "08":
                case "8":
                    convertedData = "08";
                    break;
                case "09":
                case "9":
                    convertedData = "09";
                    break;

                // "10" gives "0A", the first two-digit hex value with a letter.
                case "10":
                    convertedData = "0A";
                    break;

                case "11":
                    convertedData = "0B";
                    break;

                case "12":
                    convertedData = "0C";
                    break;

                case "13":
                    convertedData = "0D";
                    break;

                case "14":
                    convertedData = "0E";
                    break;

                case "15":
                    convertedData = "0F";
                    break;

                // 16 is one sixteen, so "16" gives "10".
                case "16":
                    convertedData = "10";
                    break;

                case "17":
                    convertedData = "11";
                    break;

                case "18":
                    convertedData = "12";
                    break;

                case "19":
                    convertedData = "13";
                    break;

                case "20":
                    convertedData = "14";
                    break;

                case "21":
                    convertedData = "15";
                    break;

                case "22":
                    convertedData = "16";
                    break;

                case "23":
                    convertedData = "17";
                    break;

                case "24":
                    convertedData = "18";
                    break;

                case "25":
                    convertedData = "19";
                    break;

                // 26 = 1*16+10, so "26" gives "1A".
                case "26":
                    convertedData = "1A";
                    break;

                case "27":
                    convertedData = "1B";
                    break;

                case "28":
                    convertedData = "1C";
                    break;

                case "29":
                    convertedData = "1D";
                    break;

                case "30":
                    convertedData = "1E";
                    break;

                case "31":
                    convertedData = "1F";
                    break;

                case "32":
                    convertedData = "20";
                    break;

                case "33":
                    convertedData = "21";
                    break;

                case "34":
                    convertedData = "22";
                    break;

                case "35":
                    convertedData = "23";
                    break;

                case "36":
                    convertedData = "24";
                    break;

                case "37":
                    convertedData = "25";
                    break;

                case "38":
                    convertedData = "26";
                    break;

                case "39":
                    convertedData = "27";
                    break;

                // 40 = 2*16+8, so "40" gives "28".
                case "40":
                    convertedData = "28";
                    break;

                case "41":
                    convertedData = "29";
                    break;

                case "42":
                    convertedData = "2A";
                    break;

                case "43":
                    convertedData = "2B";
                    break;

                case "44":
                    convertedData = "2C";
                    break;

                case "45":
                    convertedData = "2D";
                    break;

                case "46":
                    convertedData = "2E";
                    break;

                case "47":
                    convertedData = "2F";
                    break;

                // 48 = 3*16, so "48" gives "30".
                case "48":
                    convertedData = "30";
                    break;

                case "49":
                    convertedData = "31";
                    break;

                case "50":
                    convertedData = "32";
                    break;

                case "51":
                    convertedData = "33";
                    break;

                case "52":
                    convertedData = "34";
                    break;

                case "53":
                    convertedData = "35";
                    break;

                case "54":
                    convertedData = "36";
                    break;

                case "55":
                    convertedData = "37";
                    break;

                case "56":
                    convertedData = "38";
                    break;

                case "57":
                    convertedData = "39";
                    break;

                case "58":
                    convertedData = "3A";
                    break;

                // 59 = 3*16+11, so "59" gives "3B", the last minute.
                case "59":
                    convertedData = "3B";
                    break;
            }
            // Null for anything outside 0 to 59, such as "60", "-1" or " 5".
            return convertedData;
        }

        /// <summary>
        /// Maps a two-digit hex second "00" to "3B" onto the decimal second "00" to "59", with the
        /// same table as minutes. Other input returns null, and null input throws on ToUpper.
        /// </summary>
        static string ConvertSecondCLIToMDM(string data)
        {

            string convertedData = null;
            switch (data.ToUpper())
            {
                // The first ten cases pass through unchanged because hex and decimal agree below
                // ten.
                case "00":
                    convertedData = "00";
                    break;

                case "01":
                    convertedData = "01";
                    break;

                case "02":
                    convertedData = "02";
                    break;

                case "03":
                    convertedData = "03";
                    break;

                case "04":
                    convertedData = "04";
                    break;

                case "05":
                    convertedData = "05";
                    break;

                case "06":
                    convertedData = "06";
                    break;

                case "07":
                    convertedData = "07";
                    break;

                case "08":
                    convertedData = "08";
                    break;
                case "09":
                    convertedData = "09";
                    break;

                // "0A" is 10.
                case "0A":
                    convertedData = "10";
                    break;

                case "0B":
                    convertedData = "11";
                    break;

                case "0C":
                    convertedData = "12";
                    break;

                case "0D":
                    convertedData = "13";
                    break;

                case "0E":
                    convertedData = "14";
                    break;

                case "0F":
                    convertedData = "15";
                    break;

                // "10" read as hex is 16.
                case "10":
                    convertedData = "16";
                    break;

                case "11":
                    convertedData = "17";
                    break;

                case "12":
                    convertedData = "18";
                    break;

                case "13":
                    convertedData = "19";
                    break;

                case "14":
                    convertedData = "20";
                    break;

                case "15":
                    convertedData = "21";
                    break;

                case "16":
                    convertedData = "22";
                    break;

                case "17":
                    convertedData = "23";
                    break;

                case "18":
                    convertedData = "24";
                    break;

                case "19":
                    convertedData = "25";
                    break;

                // "1A" is 1*16+10 = 26.
                case "1A":
                    convertedData = "26";
                    break;

                case "1B":
                    convertedData = "27";
                    break;

                case "1C":
                    convertedData = "28";
                    break;

                case "1D":
                    convertedData = "29";
                    break;

                case "1E":
                    convertedData = "30";
                    break;

                case "1F":
                    convertedData = "31";
                    break;

                case "20":
                    convertedData = "32";
                    break;

                case "21":
                    convertedData = "33";
                    break;

                case "22":
                    convertedData = "34";
                    break;

                case "23":
                    convertedData = "35";
                    break;

                case "24":
                    convertedData = "36";
                    break;

                case "25":
                    convertedData = "37";
                    break;

                case "26":
                    convertedData = "38";
                    break;

                case "27":
                    convertedData = "39";
                    break;

                case "28":
                    convertedData = "40";
                    break;

                case "29":
                    convertedData = "41";
                    break;

                // "2A" is 2*16+10 = 42.
                case "2A":
                    convertedData = "42";
                    break;

                case "2B":
                    convertedData = "43";
                    break;

                case "2C":
                    convertedData = "44";
                    break;

                case "2D":
                    convertedData = "45";
                    break;

                case "2E":
                    convertedData = "46";
                    break;

                case "2F":
                    convertedData = "47";
                    break;

                // "30" read as hex is 48.
                case "30":
                    convertedData = "48";
                    break;

                case "31":
                    convertedData = "49";
                    break;
                    
                case "32":
                    convertedData = "50";
                    break;

                case "33":
                    convertedData = "51";
                    break;

                case "34":
                    convertedData = "52";
                    break;

                case "35":
                    convertedData = "53";
                    break;

                case "36":
                    convertedData = "54";
                    break;

                case "37":
                    convertedData = "55";
                    break;

                case "38":
                    convertedData = "56";
                    break;

                case "39":
                    convertedData = "57";
                    break;

                case "3A":
                    convertedData = "58";
                    break;

                // "3B" is 3*16+11 = 59, the last second. Anything above falls through to null.
                case "3B":
                    convertedData = "59";
                    break;
                   
            }

            // Null when no case matched.
            return convertedData;
        }

        /// <summary>
        /// Maps a decimal second onto two-digit uppercase hex, such as "45" to "2D". Unlike the
        /// hour and minute versions, this table has no one-digit aliases. "5" returns null while
        /// "05" gives "05", so callers must zero-pad seconds below ten.
        /// </summary>
        static string ConvertSecondMDMToCLI(string data)
        {
            string convertedData = null;
            switch (data.ToUpper())
            {
                // Only the padded form "00" matches here, and "0" falls through to null.
                case "00":
                    convertedData = "00";
                    break;

                case "01":
                    convertedData = "01";
                    break;

                case "02":
                    convertedData = "02";
                    break;

                case "03":
                    convertedData = "03";
                    break;

                case "04":
                    convertedData = "04";
                    break;

                case "05":
                    convertedData = "05";
                    break;

                case "06":
                    convertedData = "06";
                    break;

                case "07":
                    convertedData = "07";
                    break;

                case "08":
                    convertedData = "08";
                    break;

                case "09":
                    convertedData = "09";
                    break;

                // "10" gives "0A".
                case "10":
                    convertedData = "0A";
                    break;

                case "11":
                    convertedData = "0B";
                    break;

                case "12":
                    convertedData = "0C";
                    break;

                case "13":
                    convertedData = "0D";
                    break;

                case "14":
                    convertedData = "0E";
                    break;

                case "15":
                    convertedData = "0F";
                    break;

                // 16 is one sixteen, so "16" gives "10".
                case "16":
                    convertedData = "10";
                    break;

                case "17":
                    convertedData = "11";
                    break;

                case "18":
                    convertedData = "12";
                    break;

                case "19":
                    convertedData = "13";
                    break;

                case "20":
                    convertedData = "14";
                    break;

                case "21":
                    convertedData = "15";
                    break;

                case "22":
                    convertedData = "16";
                    break;

                case "23":
                    convertedData = "17";
                    break;

                case "24":
                    convertedData = "18";
                    break;

                case "25":
                    convertedData = "19";
                    break;

                // 26 = 1*16+10, so "26" gives "1A".
                case "26":
                    convertedData = "1A";
                    break;

                case "27":
                    convertedData = "1B";
                    break;

                case "28":
                    convertedData = "1C";
                    break;

                case "29":
                    convertedData = "1D";
                    break;

                case "30":
                    convertedData = "1E";
                    break;

                case "31":
                    convertedData = "1F";
                    break;

                case "32":
                    convertedData = "20";
                    break;

                case "33":
                    convertedData = "21";
                    break;

                case "34":
                    convertedData = "22";
                    break;

                case "35":
                    convertedData = "23";
                    break;

                case "36":
                    convertedData = "24";
                    break;

                case "37":
                    convertedData = "25";
                    break;

                case "38":
                    convertedData = "26";
                    break;

                case "39":
                    convertedData = "27";
                    break;

                case "40":
                    convertedData = "28";
                    break;

                case "41":
                    convertedData = "29";
                    break;

                // 42 = 2*16+10, so "42" gives "2A".
                case "42":
                    convertedData = "2A";
                    break;

                case "43":
                    convertedData = "2B";
                    break;

                case "44":
                    convertedData = "2C";
                    break;

                case "45":
                    convertedData = "2D";
                    break;

                case "46":
                    convertedData = "2E";
                    break;

                case "47":
                    convertedData = "2F";
                    break;

                // 48 = 3*16, so "48" gives "30".
                case "48":
                    convertedData = "30";
                    break;

                case "49":
                    convertedData = "31";
                    break;

                case "50":
                    convertedData = "32";
                    break;

                case "51":
                    convertedData = "33";
                    break;

                case "52":
                    convertedData = "34";
                    break;

                case "53":
                    convertedData = "35";
                    break;

                case "54":
                    convertedData = "36";
                    break;

                case "55":
                    convertedData = "37";
                    break;

                case "56":
                    convertedData = "38";
                    break;

                case "57":
                    convertedData = "39";
                    break;

                case "58":
                    convertedData = "3A";
                    break;

                // 59 = 3*16+11, so "59" gives "3B", the last second.
                case "59":
                    convertedData = "3B";
                    break;
            }
            // Null for "60" and above, for one-digit input and for padded strings.
            return convertedData;
        }

        /// <summary>
        /// Appends the 24 hex hours "00" to "17" to the caller's list in ascending order, so the
        /// index equals the hour: values[13] is "0D". The list is not cleared first, so any
        /// existing entries stay in front and shift these indexes.
        /// </summary>
        static void GetHourParameters(ref IList<string> values)
        {
            // Each argument is a two-digit case in ConvertHourMDMToCLI, so none of the added
            // values is null.
            values.Add(ConvertHourMDMToCLI("00"));
            values.Add(ConvertHourMDMToCLI("01"));
            values.Add(ConvertHourMDMToCLI("02"));
            values.Add(ConvertHourMDMToCLI("03"));
            values.Add(ConvertHourMDMToCLI("04"));
            values.Add(ConvertHourMDMToCLI("05"));
            values.Add(ConvertHourMDMToCLI("06"));
            values.Add(ConvertHourMDMToCLI("07"));
            values.Add(ConvertHourMDMToCLI("08"));
            values.Add(ConvertHourMDMToCLI("09"));
            // Hex and decimal diverge from here on: "10" is added as "0A".
            values.Add(ConvertHourMDMToCLI("10"));
            values.Add(ConvertHourMDMToCLI("11"));
            values.Add(ConvertHourMDMToCLI("12"));
            values.Add(ConvertHourMDMToCLI("13"));
            values.Add(ConvertHourMDMToCLI("14"));
            values.Add(ConvertHourMDMToCLI("15"));
            // "16" is added as "10", so this list holds the text "10" at index 16, not index 10.
            values.Add(ConvertHourMDMToCLI("16"));
            values.Add(ConvertHourMDMToCLI("17"));
            values.Add(ConvertHourMDMToCLI("18"));
            values.Add(ConvertHourMDMToCLI("19"));
            values.Add(ConvertHourMDMToCLI("20"));
            values.Add(ConvertHourMDMToCLI("21"));
            values.Add(ConvertHourMDMToCLI("22"));
            // The 24th and last entry, "17".
            values.Add(ConvertHourMDMToCLI("23"));
        }

        /// <summary>
        /// Appends the 60 hex minutes "00" to "3B" in ascending order, so the index equals the
        /// minute: values[45] is "2D". Existing entries are kept and come first.
        /// </summary>
        static void GetMinuteParameters(ref IList<string> values)
        {
            values.Add(ConvertMinuteMDMToCLI("00"));
            values.Add(ConvertMinuteMDMToCLI("01"));
            values.Add(ConvertMinuteMDMToCLI("02"));
            values.Add(ConvertMinuteMDMToCLI("03"));
            values.Add(ConvertMinuteMDMToCLI("04"));
            values.Add(ConvertMinuteMDMToCLI("05"));
            values.Add(ConvertMinuteMDMToCLI("06"));
            values.Add(ConvertMinuteMDMToCLI("07"));
            values.Add(ConvertMinuteMDMToCLI("08"));
            values.Add(ConvertMinuteMDMToCLI("09"));
            // "10" becomes "0A".
            values.Add(ConvertMinuteMDMToCLI("10"));
            values.Add(ConvertMinuteMDMToCLI("11"));
            values.Add(ConvertMinuteMDMToCLI("12"));
            values.Add(ConvertMinuteMDMToCLI("13"));
            values.Add(ConvertMinuteMDMToCLI("14"));
            values.Add(ConvertMinuteMDMToCLI("15"));
            values.Add(ConvertMinuteMDMToCLI("16"));
            values.Add(ConvertMinuteMDMToCLI("17"));
            values.Add(ConvertMinuteMDMToCLI("18"));
            values.Add(ConvertMinuteMDMToCLI("19"));
            values.Add(ConvertMinuteMDMToCLI("20"));
            values.Add(ConvertMinuteMDMToCLI("21"));
            values.Add(ConvertMinuteMDMToCLI("22"));
            values.Add(ConvertMinuteMDMToCLI("23"));
            values.Add(ConvertMinuteMDMToCLI("24"));
            values.Add(ConvertMinuteMDMToCLI("25"));
            values.Add(ConvertMinuteMDMToCLI("26"));
            values.Add(ConvertMinuteMDMToCLI("27"));
            values.Add(ConvertMinuteMDMToCLI("28"));
            values.Add(ConvertMinuteMDMToCLI("29"));
            // "30" becomes "1E".
            values.Add(ConvertMinuteMDMToCLI("30"));
            values.Add(ConvertMinuteMDMToCLI("31"));
            values.Add(ConvertMinuteMDMToCLI("32"));
            values.Add(ConvertMinuteMDMToCLI("33"));
            values.Add(ConvertMinuteMDMToCLI("34"));
            values.Add(ConvertMinuteMDMToCLI("35"));
            values.Add(ConvertMinuteMDMToCLI("36"));
            values.Add(ConvertMinuteMDMToCLI("37"));
            values.Add(ConvertMinuteMDMToCLI("38"));
            values.Add(ConvertMinuteMDMToCLI("39"));
            values.Add(ConvertMinuteMDMToCLI("40"));
            values.Add(ConvertMinuteMDMToCLI("41"));
            values.Add(ConvertMinuteMDMToCLI("42"));
            values.Add(ConvertMinuteMDMToCLI("43"));
            values.Add(ConvertMinuteMDMToCLI("44"));
            values.Add(ConvertMinuteMDMToCLI("45"));
            values.Add(ConvertMinuteMDMToCLI("46"));
            values.Add(ConvertMinuteMDMToCLI("47"));
            values.Add(ConvertMinuteMDMToCLI("48"));
            values.Add(ConvertMinuteMDMToCLI("49"));
            // "50" becomes "32".
            values.Add(ConvertMinuteMDMToCLI("50"));
            values.Add(ConvertMinuteMDMToCLI("51"));
            values.Add(ConvertMinuteMDMToCLI("52"));
            values.Add(ConvertMinuteMDMToCLI("53"));
            values.Add(ConvertMinuteMDMToCLI("54"));
            values.Add(ConvertMinuteMDMToCLI("55"));
            values.Add(ConvertMinuteMDMToCLI("56"));
            values.Add(ConvertMinuteMDMToCLI("57"));
            values.Add(ConvertMinuteMDMToCLI("58"));
            // The 60th and last entry, "3B".
            values.Add(ConvertMinuteMDMToCLI("59"));
        }
        /// <summary>
        /// Appends the 60 hex seconds "00" to "3B" in ascending order. Every argument is
        /// zero-padded, which matters because ConvertSecondMDMToCLI has no one-digit cases and
        /// would return null for "0" to "9".
        /// </summary>
        static void GetSecondParameters(ref IList<string> values)
        {
            values.Add(ConvertSecondMDMToCLI("00"));
            values.Add(ConvertSecondMDMToCLI("01"));
            values.Add(ConvertSecondMDMToCLI("02"));
            values.Add(ConvertSecondMDMToCLI("03"));
            values.Add(ConvertSecondMDMToCLI("04"));
            values.Add(ConvertSecondMDMToCLI("05"));
            values.Add(ConvertSecondMDMToCLI("06"));
            values.Add(ConvertSecondMDMToCLI("07"));
            values.Add(ConvertSecondMDMToCLI("08"));
            values.Add(ConvertSecondMDMToCLI("09"));
            // "10" becomes "0A".
            values.Add(ConvertSecondMDMToCLI("10"));
            values.Add(ConvertSecondMDMToCLI("11"));
            values.Add(ConvertSecondMDMToCLI("12"));
            values.Add(ConvertSecondMDMToCLI("13"));
            values.Add(ConvertSecondMDMToCLI("14"));
            values.Add(ConvertSecondMDMToCLI("15"));
            values.Add(ConvertSecondMDMToCLI("16"));
            values.Add(ConvertSecondMDMToCLI("17"));
            values.Add(ConvertSecondMDMToCLI("18"));
            values.Add(ConvertSecondMDMToCLI("19"));
            values.Add(ConvertSecondMDMToCLI("20"));
            values.Add(ConvertSecondMDMToCLI("21"));
            values.Add(ConvertSecondMDMToCLI("22"));
            values.Add(ConvertSecondMDMToCLI("23"));
            values.Add(ConvertSecondMDMToCLI("24"));
            values.Add(ConvertSecondMDMToCLI("25"));
            values.Add(ConvertSecondMDMToCLI("26"));
            values.Add(ConvertSecondMDMToCLI("27"));
            values.Add(ConvertSecondMDMToCLI("28"));
            values.Add(ConvertSecondMDMToCLI("29"));
            // "30" becomes "1E".
            values.Add(ConvertSecondMDMToCLI("30"));
            values.Add(ConvertSecondMDMToCLI("31"));
            values.Add(ConvertSecondMDMToCLI("32"));
            values.Add(ConvertSecondMDMToCLI("33"));
            values.Add(ConvertSecondMDMToCLI("34"));
            values.Add(ConvertSecondMDMToCLI("35"));
            values.Add(ConvertSecondMDMToCLI("36"));
            values.Add(ConvertSecondMDMToCLI("37"));
            values.Add(ConvertSecondMDMToCLI("38"));
            values.Add(ConvertSecondMDMToCLI("39"));
            values.Add(ConvertSecondMDMToCLI("40"));
            values.Add(ConvertSecondMDMToCLI("41"));
            values.Add(ConvertSecondMDMToCLI("42"));
            values.Add(ConvertSecondMDMToCLI("43"));
            values.Add(ConvertSecondMDMToCLI("44"));
            values.Add(ConvertSecondMDMToCLI("45"));
            values.Add(ConvertSecondMDMToCLI("46"));
            values.Add(ConvertSecondMDMToCLI("47"));
            values.Add(ConvertSecondMDMToCLI("48"));
            values.Add(ConvertSecondMDMToCLI("49"));
            // "50" becomes "32".
            values.Add(ConvertSecondMDMToCLI("50"));
            values.Add(ConvertSecondMDMToCLI("51"));
            values.Add(ConvertSecondMDMToCLI("52"));
            values.Add(ConvertSecondMDMToCLI("53"));
            values.Add(ConvertSecondMDMToCLI("54"));
            values.Add(ConvertSecondMDMToCLI("55"));
            values.Add(ConvertSecondMDMToCLI("56"));
            values.Add(ConvertSecondMDMToCLI("57"));
            values.Add(ConvertSecondMDMToCLI("58"));
            // The 60th and last entry, "3B".
            values.Add(ConvertSecondMDMToCLI("59"));
        }

        /// <summary>
        /// Returns a list of three lists of allowed hex values, in the order hours, minutes,
        /// seconds. It is typed as object, so callers must cast to IList&lt;IList&lt;string&gt;&gt;
        /// or a compatible type to index it.
        /// </summary>
        public static object GetParameters(MDMControlRequest req)
        {
            // All four lists are created fresh on each call, so a caller that changes the returned
            // lists does not affect later calls.
            IList<IList<string>> result = new List<IList<string>>();       
            IList<string> hour      = new List<string>();
            IList<string> minute    = new List<string>();
            IList<string> second    = new List<string>();

            // The fill methods only call Add on the list they receive, so these locals still point
            // to the same list objects afterwards. The fill calls run before the lists are added
            // to result, but since the same objects are shared the order does not change the
            // outcome.
            GetHourParameters(ref hour);
            GetMinuteParameters(ref minute);
            GetSecondParameters(ref second);

            // The order of these Adds fixes the outer index: 0 holds 24 hours, 1 holds 60 minutes
            // and 2 holds 60 seconds. For example, result[1][30] is "1E".
            result.Add(hour);
            result.Add(minute);
            result.Add(second);

            // The result is built entirely from fixed tables, so every call returns lists with the
            // same contents.
            return result;
        }
    }
}
