/*
 * Converts bass settings between the text form "BASS n", with n from 0 to 100, and two-digit
 * uppercase hexadecimal codes, and passes requests to the shared helper under the command code
 * "ks". HandleRequest is the entry point: for a SetValue request it converts the Settings text to
 * hex before calling Helper.HandleRequest, and for any other command it sends the fixed data "ff".
 * GetParameters lists every hex code the setter can produce, in ascending order, as a list of
 * lists with one row. No shown code reassigns the class's one field, so the methods can be called
 * in any order.
 */
using System;
using System.Collections.Generic;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    /// <summary>
    /// Static bass feature. Its two lookup tables are mirror images: each "BASS n" has exactly one
    /// two-digit hex code, and the reverse table maps that code, prefixed with "KS.DATA1.", back to
    /// the same "BASS n".
    /// </summary>
    public class Bass
    {
        /// <summary>
        /// Command code handed to Helper.HandleRequest with every bass request. No shown code
        /// reassigns it.
        /// </summary>
        private static string _commandCode = "ks";
        /// <summary>
        /// Chooses the data string from the command type, then leaves all further handling and the
        /// returned string to Helper.HandleRequest. The request itself is passed on too, so the
        /// helper still sees the original Command and Settings.
        /// </summary>
        public static string HandleRequest(MDMControlRequest request)
        {
            // The empty start value never reaches the helper, because both branches below
            // overwrite it.
            string data = "";
            if (request.Command == MDMControlCommand.SetValue)
            {
                // Settings must be text such as "BASS 42" or "bass 42", which becomes "2A". Text
                // with no matching case, such as "BASS 101" or "BASS 07", yields null, and that
                // null is what the helper receives as data. A null Settings makes ToUpper throw
                // before the helper is reached.
                data = ConvertBassMDMToCLI(request.Settings);
            }
            else
            {
                // Every command other than SetValue, whatever its Settings, sends the literal "ff"
                // instead of a converted value.
                data = "ff";
            }

            // The helper's string is returned unchanged, so the caller gets exactly what
            // Helper.HandleRequest produces for "ks" and the chosen data.
            return Helper.HandleRequest(request, _commandCode, data);
        }

        /// <summary>
        /// Reverse of ConvertBassMDMToCLI: it maps "KS.DATA1.XX", where XX is two hex digits from
        /// 00 to 64, to "BASS n" with n written in decimal. For example, "ks.data1.1a" is
        /// upper-cased to "KS.DATA1.1A" and returns "BASS 26".
        /// </summary>
        private static string ConvertBassCLIToMDM(string data)
        {
            // Stays null unless one of the cases below assigns it, so null is how this method
            // reports an unrecognised input.
            string convData = null;

            // Upper-casing the input makes both the prefix and the hex digits case-insensitive.
            // Nothing else is normalised, so surrounding spaces or a missing leading zero
            // ("KS.DATA1.A") prevent a match. A null argument throws here.
            switch (data.ToUpper())
            {
                // The suffix is read as hexadecimal. From 00 to 09 the hex and decimal digits
                // happen to coincide, so the first ten cases look like plain copies.
                case "KS.DATA1.00":
                    convData = "BASS 0";
                    break;
                case "KS.DATA1.01":
                    convData = "BASS 1";
                    break;
                case "KS.DATA1.02":
                    convData = "BASS 2";
                    break;
                case "KS.DATA1.03":
                    convData = "BASS 3";
                    break;
                case "KS.DATA1.04":
                    convData = "BASS 4";
                    break;
                case "KS.DATA1.05":
                    convData = "BASS 5";
                    break;
                case "KS.DATA1.06":
                    convData = "BASS 6";
                    break;
                case "KS.DATA1.07":
                    convData = "BASS 7";
                    break;
                case "KS.DATA1.08":
                    convData = "BASS 8";
                    break;
                case "KS.DATA1.09":
                    convData = "BASS 9";
                    break;
                // The first case where hex and decimal differ: 0x0A is 10, so "KS.DATA1.0A" maps
                // to "BASS 10" and not to anything containing "0A".
                case "KS.DATA1.0A":
                    convData = "BASS 10";
                    break;
                case "KS.DATA1.0B":
                    convData = "BASS 11";
                    break;
                case "KS.DATA1.0C":
                    convData = "BASS 12";
                    break;
                case "KS.DATA1.0D":
                    convData = "BASS 13";
                    break;
                case "KS.DATA1.0E":
                    convData = "BASS 14";
                    break;
                case "KS.DATA1.0F":
                    convData = "BASS 15";
                    break;
                case "KS.DATA1.10":
                    convData = "BASS 16";
                    break;
                case "KS.DATA1.11":
                    convData = "BASS 17";
                    break;
                case "KS.DATA1.12":
                    convData = "BASS 18";
                    break;
                case "KS.DATA1.13":
                    convData = "BASS 19";
                    break;
                case "KS.DATA1.14":
                    convData = "BASS 20";
                    break;
                case "KS.DATA1.15":
                    convData = "BASS 21";
                    break;
                case "KS.DATA1.16":
                    convData = "BASS 22";
                    break;
                case "KS.DATA1.17":
                    convData = "BASS 23";
                    break;
                case "KS.DATA1.18":
                    convData = "BASS 24";
                    break;
                case "KS.DATA1.19":
                    convData = "BASS 25";
                    break;
                case "KS.DATA1.1A":
                    convData = "BASS 26";
                    break;
                case "KS.DATA1.1B":
                    convData = "BASS 27";
                    break;
                case "KS.DATA1.1C":
                    convData = "BASS 28";
                    break;
                case "KS.DATA1.1D":
                    convData = "BASS 29";
                    break;
                case "KS.DATA1.1E":
                    convData = "BASS 30";
                    break;
                case "KS.DATA1.1F":
                    convData = "BASS 31";
                    break;
                // Hex 20 is 2*16 + 0 = 32, so "KS.DATA1.20" maps to "BASS 32" and not to "BASS
                // 20".
                case "KS.DATA1.20":
                    convData = "BASS 32";
                    break;
                case "KS.DATA1.21":
                    convData = "BASS 33";
                    break;
                case "KS.DATA1.22":
                    convData = "BASS 34";
                    break;
                case "KS.DATA1.23":
                    convData = "BASS 35";
                    break;
                case "KS.DATA1.24":
                    convData = "BASS 36";
                    break;
                case "KS.DATA1.25":
                    convData = "BASS 37";
                    break;
                case "KS.DATA1.26":
                    convData = "BASS 38";
                    break;
                case "KS.DATA1.27":
                    convData = "BASS 39";
                    break;
                case "KS.DATA1.28":
                    convData = "BASS 40";
                    break;
                case "KS.DATA1.29":
                    convData = "BASS 41";
                    break;
                case "KS.DATA1.2A":
                    convData = "BASS 42";
                    break;
                case "KS.DATA1.2B":
                    convData = "BASS 43";
                    break;
                case "KS.DATA1.2C":
                    convData = "BASS 44";
                    break;
                case "KS.DATA1.2D":
                    convData = "BASS 45";
                    break;
                case "KS.DATA1.2E":
                    convData = "BASS 46";
                    break;
                case "KS.DATA1.2F":
                    convData = "BASS 47";
                    break;
                case "KS.DATA1.30":
                    convData = "BASS 48";
                    break;
                case "KS.DATA1.31":
                    convData = "BASS 49";
                    break;
                case "KS.DATA1.32":
                    convData = "BASS 50";
                    break;
                case "KS.DATA1.33":
                    convData = "BASS 51";
                    break;
                case "KS.DATA1.34":
                    convData = "BASS 52";
                    break;
                case "KS.DATA1.35":
                    convData = "BASS 53";
                    break;
                case "KS.DATA1.36":
                    convData = "BASS 54";
                    break;
                case "KS.DATA1.37":
                    convData = "BASS 55";
                    break;
                case "KS.DATA1.38":
                    convData = "BASS 56";
                    break;
                case "KS.DATA1.39":
                    convData = "BASS 57";
                    break;
                case "KS.DATA1.3A":
                    convData = "BASS 58";
                    break;
                case "KS.DATA1.3B":
                    convData = "BASS 59";
                    break;
                case "KS.DATA1.3C":
                    convData = "BASS 60";
                    break;
                case "KS.DATA1.3D":
                    convData = "BASS 61";
                    break;
                case "KS.DATA1.3E":
                    convData = "BASS 62";
                    break;
                case "KS.DATA1.3F":
                    convData = "BASS 63";
                    break;
                case "KS.DATA1.40":
                    convData = "BASS 64";
                    break;
                case "KS.DATA1.41":
                    convData = "BASS 65";
                    break;
                case "KS.DATA1.42":
                    convData = "BASS 66";
                    break;
                case "KS.DATA1.43":
                    convData = "BASS 67";
                    break;
                case "KS.DATA1.44":
                    convData = "BASS 68";
                    break;
                case "KS.DATA1.45":
                    convData = "BASS 69";
                    break;
                case "KS.DATA1.46":
                    convData = "BASS 70";
                    break;
                case "KS.DATA1.47":
                    convData = "BASS 71";
                    break;
                case "KS.DATA1.48":
                    convData = "BASS 72";
                    break;
                case "KS.DATA1.49":
                    convData = "BASS 73";
                    break;
                case "KS.DATA1.4A":
                    convData = "BASS 74";
                    break;
                case "KS.DATA1.4B":
                    convData = "BASS 75";
                    break;
                case "KS.DATA1.4C":
                    convData = "BASS 76";
                    break;
                case "KS.DATA1.4D":
                    convData = "BASS 77";
                    break;
                case "KS.DATA1.4E":
                    convData = "BASS 78";
                    break;
                case "KS.DATA1.4F":
                    convData = "BASS 79";
                    break;
                case "KS.DATA1.50":
                    convData = "BASS 80";
                    break;
                case "KS.DATA1.51":
                    convData = "BASS 81";
                    break;
                case "KS.DATA1.52":
                    convData = "BASS 82";
                    break;
                case "KS.DATA1.53":
                    convData = "BASS 83";
                    break;
                case "KS.DATA1.54":
                    convData = "BASS 84";
                    break;
                case "KS.DATA1.55":
                    convData = "BASS 85";
                    break;
                case "KS.DATA1.56":
                    convData = "BASS 86";
                    break;
                case "KS.DATA1.57":
                    convData = "BASS 87";
                    break;
                case "KS.DATA1.58":
                    convData = "BASS 88";
                    break;
                case "KS.DATA1.59":
                    convData = "BASS 89";
                    break;
                case "KS.DATA1.5A":
                    convData = "BASS 90";
                    break;
                case "KS.DATA1.5B":
                    convData = "BASS 91";
                    break;
                case "KS.DATA1.5C":
                    convData = "BASS 92";
                    break;
                case "KS.DATA1.5D":
                    convData = "BASS 93";
                    break;
                case "KS.DATA1.5E":
                    convData = "BASS 94";
                    break;
                case "KS.DATA1.5F":
                    convData = "BASS 95";
                    break;
                case "KS.DATA1.60":
                    convData = "BASS 96";
                    break;
                case "KS.DATA1.61":
                    convData = "BASS 97";
                    break;
                case "KS.DATA1.62":
                    convData = "BASS 98";
                    break;
                case "KS.DATA1.63":
                    convData = "BASS 99";
                    break;
                // The top of the range: 0x64 is 6*16 + 4 = 100. Any higher suffix, such as
                // "KS.DATA1.65", matches no case and gives null.
                case "KS.DATA1.64":
                    convData = "BASS 100";
                    break;
            }

            // Returns the decimal form, or null when no case matched; a non-matching input does
            // not cause an exception here.
            return convData;
        }

        /// <summary>
        /// Converts "BASS n", with n a decimal integer from 0 to 100, into a two-digit uppercase
        /// hex code with a leading zero where needed. This is the conversion HandleRequest applies
        /// to Settings, and it builds the list in GetParameters.
        /// </summary>
        private static string ConvertBassMDMToCLI(string data)
        {
            // Null is the result for every input outside the 101 cases below, and HandleRequest
            // forwards that null as data without checking it.
            string convData = null;

            // Upper-casing lets "bass 5" match "BASS 5". Exactly one space and no leading zeros
            // are required, so "BASS  5" and "BASS 05" both fall through to null.
            switch (data.ToUpper())
            {
                // Output always has two characters, for example 0 becomes "00", so every code
                // produced here has the same width.
                case "BASS 0":
                    convData = "00";
                    break;
                case "BASS 1":
                    convData = "01";
                    break;
                case "BASS 2":
                    convData = "02";
                    break;
                case "BASS 3":
                    convData = "03";
                    break;
                case "BASS 4":
                    convData = "04";
                    break;
                case "BASS 5":
                    convData = "05";
                    break;
                case "BASS 6":
                    convData = "06";
                    break;
                case "BASS 7":
                    convData = "07";
                    break;
                case "BASS 8":
                    convData = "08";
                    break;
                case "BASS 9":
                    convData = "09";
                    break;
                // From decimal 10 on, the hex code uses letters: 10 = 0x0A, so the output is "0A".
                case "BASS 10":
                    convData = "0A";
                    break;
                case "BASS 11":
                    convData = "0B";
                    break;
                case "BASS 12":
                    convData = "0C";
                    break;
                case "BASS 13":
                    convData = "0D";
                    break;
                case "BASS 14":
                    convData = "0E";
                    break;
                case "BASS 15":
                    convData = "0F";
                    break;
                case "BASS 16":
                    convData = "10";
                    break;
                case "BASS 17":
                    convData = "11";
                    break;
                case "BASS 18":
                    convData = "12";
                    break;
                case "BASS 19":
                    convData = "13";
                    break;
                case "BASS 20":
                    convData = "14";
                    break;
                case "BASS 21":
                    convData = "15";
                    break;
                case "BASS 22":
                    convData = "16";
                    break;
                case "BASS 23":
                    convData = "17";
                    break;
                case "BASS 24":
                    convData = "18";
                    break;
                case "BASS 25":
                    convData = "19";
                    break;
                case "BASS 26":
                    convData = "1A";
                    break;
                case "BASS 27":
                    convData = "1B";
                    break;
                case "BASS 28":
                    convData = "1C";
                    break;
                case "BASS 29":
                    convData = "1D";
                    break;
                case "BASS 30":
                    convData = "1E";
                    break;
                case "BASS 31":
                    convData = "1F";
                    break;
                // Decimal 32 is 2*16 + 0, so the output is "20". Hex codes that look like decimal
                // numbers stand for different values from here on.
                case "BASS 32":
                    convData = "20";
                    break;
                case "BASS 33":
                    convData = "21";
                    break;
                case "BASS 34":
                    convData = "22";
                    break;
                case "BASS 35":
                    convData = "23";
                    break;
                case "BASS 36":
                    convData = "24";
                    break;
                case "BASS 37":
                    convData = "25";
                    break;
                case "BASS 38":
                    convData = "26";
                    break;
                case "BASS 39":
                    convData = "27";
                    break;
                case "BASS 40":
                    convData = "28";
                    break;
                case "BASS 41":
                    convData = "29";
                    break;
                case "BASS 42":
                    convData = "2A";
                    break;
                case "BASS 43":
                    convData = "2B";
                    break;
                case "BASS 44":
                    convData = "2C";
                    break;
                case "BASS 45":
                    convData = "2D";
                    break;
                case "BASS 46":
                    convData = "2E";
                    break;
                case "BASS 47":
                    convData = "2F";
                    break;
                case "BASS 48":
                    convData = "30";
                    break;
                case "BASS 49":
                    convData = "31";
                    break;
                case "BASS 50":
                    convData = "32";
                    break;
                case "BASS 51":
                    convData = "33";
                    break;
                case "BASS 52":
                    convData = "34";
                    break;
                case "BASS 53":
                    convData = "35";
                    break;
                case "BASS 54":
                    convData = "36";
                    break;
                case "BASS 55":
                    convData = "37";
                    break;
                case "BASS 56":
                    convData = "38";
                    break;
                case "BASS 57":
                    convData = "39";
                    break;
                case "BASS 58":
                    convData = "3A";
                    break;
                case "BASS 59":
                    convData = "3B";
                    break;
                case "BASS 60":
                    convData = "3C";
                    break;
                case "BASS 61":
                    convData = "3D";
                    break;
                case "BASS 62":
                    convData = "3E";
                    break;
                case "BASS 63":
                    convData = "3F";
                    break;
                case "BASS 64":
                    convData = "40";
                    break;
                case "BASS 65":
                    convData = "41";
                    break;
                case "BASS 66":
                    convData = "42";
                    break;
                case "BASS 67":
                    convData = "43";
                    break;
                case "BASS 68":
                    convData = "44";
                    break;
                case "BASS 69":
                    convData = "45";
                    break;
                case "BASS 70":
                    convData = "46";
                    break;
                case "BASS 71":
                    convData = "47";
                    break;
                case "BASS 72":
                    convData = "48";
                    break;
                case "BASS 73":
                    convData = "49";
                    break;
                case "BASS 74":
                    convData = "4A";
                    break;
                case "BASS 75":
                    convData = "4B";
                    break;
                case "BASS 76":
                    convData = "4C";
                    break;
                case "BASS 77":
                    convData = "4D";
                    break;
                case "BASS 78":
                    convData = "4E";
                    break;
                case "BASS 79":
                    convData = "4F";
                    break;
                case "BASS 80":
                    convData = "50";
                    break;
                case "BASS 81":
                    convData = "51";
                    break;
                case "BASS 82":
                    convData = "52";
                    break;
                case "BASS 83":
                    convData = "53";
                    break;
                case "BASS 84":
                    convData = "54";
                    break;
                case "BASS 85":
                    convData = "55";
                    break;
                case "BASS 86":
                    convData = "56";
                    break;
                case "BASS 87":
                    convData = "57";
                    break;
                case "BASS 88":
                    convData = "58";
                    break;
                case "BASS 89":
                    convData = "59";
                    break;
                case "BASS 90":
                    convData = "5A";
                    break;
                case "BASS 91":
                    convData = "5B";
                    break;
                case "BASS 92":
                    convData = "5C";
                    break;
                case "BASS 93":
                    convData = "5D";
                    break;
                case "BASS 94":
                    convData = "5E";
                    break;
                case "BASS 95":
                    convData = "5F";
                    break;
                case "BASS 96":
                    convData = "60";
                    break;
                case "BASS 97":
                    convData = "61";
                    break;
                case "BASS 98":
                    convData = "62";
                    break;
                case "BASS 99":
                    convData = "63";
                    break;
                // The maximum: 100 = 6*16 + 4, so "BASS 100" becomes "64". "BASS 101" and above
                // have no case.
                case "BASS 100":
                    convData = "64";
                    break;
            }

            // Returns the padded hex code, or null for an unmatched input.
            return convData;
        }

        /// <summary>
        /// Lists the codes a bass setter can use. The request argument is ignored, so every model
        /// gets the same list: 101 codes, from "00" to "64", in ascending order.
        /// </summary>
        public static object GetParameters(MDMControlRequest req)
        {
            // Outer list with one row. The object return type hides this shape, so callers must
            // cast it to a list of string lists.
            IList<IList<string>> vvp = new List<IList<string>>();
            // Row that receives each code in order.
            IList<string> listp= new List<string>();
            // Each entry goes through the same conversion used for Settings, so this list holds
            // exactly the strings HandleRequest can send for SetValue, zero-padded to two
            // characters.
            listp.Add(ConvertBassMDMToCLI("BASS 0"));
            listp.Add(ConvertBassMDMToCLI("BASS 1"));
            listp.Add(ConvertBassMDMToCLI("BASS 2"));
            listp.Add(ConvertBassMDMToCLI("BASS 3"));
            listp.Add(ConvertBassMDMToCLI("BASS 4"));
            listp.Add(ConvertBassMDMToCLI("BASS 5"));
            listp.Add(ConvertBassMDMToCLI("BASS 6"));
            listp.Add(ConvertBassMDMToCLI("BASS 7"));
            listp.Add(ConvertBassMDMToCLI("BASS 8"));
            listp.Add(ConvertBassMDMToCLI("BASS 9"));
            // The first entry with a letter: "BASS 10" contributes "0A".
            listp.Add(ConvertBassMDMToCLI("BASS 10"));
            listp.Add(ConvertBassMDMToCLI("BASS 11"));
            listp.Add(ConvertBassMDMToCLI("BASS 12"));
            listp.Add(ConvertBassMDMToCLI("BASS 13"));
            listp.Add(ConvertBassMDMToCLI("BASS 14"));
            listp.Add(ConvertBassMDMToCLI("BASS 15"));
            listp.Add(ConvertBassMDMToCLI("BASS 16"));
            listp.Add(ConvertBassMDMToCLI("BASS 17"));
            listp.Add(ConvertBassMDMToCLI("BASS 18"));
            listp.Add(ConvertBassMDMToCLI("BASS 19"));
            listp.Add(ConvertBassMDMToCLI("BASS 20"));
            listp.Add(ConvertBassMDMToCLI("BASS 21"));
            listp.Add(ConvertBassMDMToCLI("BASS 22"));
            listp.Add(ConvertBassMDMToCLI("BASS 23"));
            listp.Add(ConvertBassMDMToCLI("BASS 24"));
            listp.Add(ConvertBassMDMToCLI("BASS 25"));
            listp.Add(ConvertBassMDMToCLI("BASS 26"));
            listp.Add(ConvertBassMDMToCLI("BASS 27"));
            listp.Add(ConvertBassMDMToCLI("BASS 28"));
            listp.Add(ConvertBassMDMToCLI("BASS 29"));
            listp.Add(ConvertBassMDMToCLI("BASS 30"));
            listp.Add(ConvertBassMDMToCLI("BASS 31"));
            listp.Add(ConvertBassMDMToCLI("BASS 32"));
            listp.Add(ConvertBassMDMToCLI("BASS 33"));
            listp.Add(ConvertBassMDMToCLI("BASS 34"));
            listp.Add(ConvertBassMDMToCLI("BASS 35"));
            listp.Add(ConvertBassMDMToCLI("BASS 36"));
            listp.Add(ConvertBassMDMToCLI("BASS 37"));
            listp.Add(ConvertBassMDMToCLI("BASS 38"));
            listp.Add(ConvertBassMDMToCLI("BASS 39"));
            listp.Add(ConvertBassMDMToCLI("BASS 40"));
            listp.Add(ConvertBassMDMToCLI("BASS 41"));
            listp.Add(ConvertBassMDMToCLI("BASS 42"));
            listp.Add(ConvertBassMDMToCLI("BASS 43"));
            listp.Add(ConvertBassMDMToCLI("BASS 44"));
            listp.Add(ConvertBassMDMToCLI("BASS 45"));
            listp.Add(ConvertBassMDMToCLI("BASS 46"));
            listp.Add(ConvertBassMDMToCLI("BASS 47"));
            listp.Add(ConvertBassMDMToCLI("BASS 48"));
            listp.Add(ConvertBassMDMToCLI("BASS 49"));
            listp.Add(ConvertBassMDMToCLI("BASS 50"));
            listp.Add(ConvertBassMDMToCLI("BASS 51"));
            listp.Add(ConvertBassMDMToCLI("BASS 52"));
            listp.Add(ConvertBassMDMToCLI("BASS 53"));
            listp.Add(ConvertBassMDMToCLI("BASS 54"));
            listp.Add(ConvertBassMDMToCLI("BASS 55"));
            listp.Add(ConvertBassMDMToCLI("BASS 56"));
            listp.Add(ConvertBassMDMToCLI("BASS 57"));
            listp.Add(ConvertBassMDMToCLI("BASS 58"));
            listp.Add(ConvertBassMDMToCLI("BASS 59"));
            listp.Add(ConvertBassMDMToCLI("BASS 60"));
            listp.Add(ConvertBassMDMToCLI("BASS 61"));
            listp.Add(ConvertBassMDMToCLI("BASS 62"));
            listp.Add(ConvertBassMDMToCLI("BASS 63"));
            listp.Add(ConvertBassMDMToCLI("BASS 64"));
            listp.Add(ConvertBassMDMToCLI("BASS 65"));
            listp.Add(ConvertBassMDMToCLI("BASS 66"));
            listp.Add(ConvertBassMDMToCLI("BASS 67"));
            listp.Add(ConvertBassMDMToCLI("BASS 68"));
            listp.Add(ConvertBassMDMToCLI("BASS 69"));
            listp.Add(ConvertBassMDMToCLI("BASS 70"));
            listp.Add(ConvertBassMDMToCLI("BASS 71"));
            listp.Add(ConvertBassMDMToCLI("BASS 72"));
            listp.Add(ConvertBassMDMToCLI("BASS 73"));
            listp.Add(ConvertBassMDMToCLI("BASS 74"));
            listp.Add(ConvertBassMDMToCLI("BASS 75"));
            listp.Add(ConvertBassMDMToCLI("BASS 76"));
            listp.Add(ConvertBassMDMToCLI("BASS 77"));
            listp.Add(ConvertBassMDMToCLI("BASS 78"));
            listp.Add(ConvertBassMDMToCLI("BASS 79"));
            listp.Add(ConvertBassMDMToCLI("BASS 80"));
            listp.Add(ConvertBassMDMToCLI("BASS 81"));
            listp.Add(ConvertBassMDMToCLI("BASS 82"));
            listp.Add(ConvertBassMDMToCLI("BASS 83"));
            listp.Add(ConvertBassMDMToCLI("BASS 84"));
            listp.Add(ConvertBassMDMToCLI("BASS 85"));
            listp.Add(ConvertBassMDMToCLI("BASS 86"));
            listp.Add(ConvertBassMDMToCLI("BASS 87"));
            listp.Add(ConvertBassMDMToCLI("BASS 88"));
            listp.Add(ConvertBassMDMToCLI("BASS 89"));
            listp.Add(ConvertBassMDMToCLI("BASS 90"));
            listp.Add(ConvertBassMDMToCLI("BASS 91"));
            listp.Add(ConvertBassMDMToCLI("BASS 92"));
            listp.Add(ConvertBassMDMToCLI("BASS 93"));
            listp.Add(ConvertBassMDMToCLI("BASS 94"));
            listp.Add(ConvertBassMDMToCLI("BASS 95"));
            listp.Add(ConvertBassMDMToCLI("BASS 96"));
            listp.Add(ConvertBassMDMToCLI("BASS 97"));
            listp.Add(ConvertBassMDMToCLI("BASS 98"));
            listp.Add(ConvertBassMDMToCLI("BASS 99"));
            // The last entry, "64", ends the list at 101 items. Index i in the row holds the hex
            // code for bass value i.
            listp.Add(ConvertBassMDMToCLI("BASS 100"));
            // The single row is added after it is fully built, so callers always see all 101
            // entries.
            vvp.Add(listp);
            // Returned as object, so the IList<IList<string>> shape is known only to callers that
            // cast it.
            return vvp;
        }
    }
}
