/*
 * Translates a bass level between a text form "BASS n", with n from 0 to 100, and a two-digit
 * uppercase hexadecimal code, and hands each request to DriverHelper.Helper.HandleRequest together
 * with the command code "ks". HandleRequest chooses the data to send. For SetValue it converts
 * request.Settings through ConvertBassMDMToELSABEX, and for any other command it sends the literal
 * "ff". ConvertBassELSABEXToMDM holds the same pairs in the other direction, mapping a code back
 * to its "BASS n" text. GetParameters returns the same 101 "BASS n" strings that the
 * set-conversion has as case labels, wrapped in an outer list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ControlLibrary_DOTNET.Common;

namespace ControlLibrary_DOTNET.Features
{
    /// <summary>
    /// Every member of the class is static and the only field is the command code, so no instance
    /// state exists and both public methods can be called without creating a Bass object.
    /// </summary>
    public class Bass
    {

        /// <summary>
        /// Passed with every request made through HandleRequest. It is static and not readonly, so
        /// one value serves all calls, and any assignment to it would change the code sent with
        /// every later request.
        /// </summary>
        private static string _commandCode = "ks";


        /// <summary>
        /// Request Handler
        /// </summary>
        /// <param name="request">Object with all the request parameter </param>
        /// <returns>Reply from Display</returns>
        public static string HandleRequest(MDMControlRequest request)
        {
            // For SetValue, Settings must be a "BASS n" string. For example, "BASS 26" becomes
            // "1A", and "bass 26" gives the same result because the converter upper-cases its
            // input first. A value outside the table, such as "BASS 101", yields null, and that
            // null becomes the request data. A null Settings throws NullReferenceException inside
            // the converter before the helper is called. Any other command value sends "ff"
            // without looking at Settings.
            string requestData = (request.Command == MDMControlCommand.SetValue) ? ConvertBassMDMToELSABEX(request.Settings) : "ff";
            
            // The helper receives the original request object, the command code and the data
            // chosen above. Its return string is passed back to the caller unchanged as the reply.
            return DriverHelper.Helper.HandleRequest(request, _commandCode, requestData);
        }


        /// <summary>
        /// Maps a two-character hexadecimal code to "BASS n", where n is the code read in base 16.
        /// For example, "2A" is 2*16+10 = 42, giving "BASS 42". Only "00" through "64" (0 to 100)
        /// are listed. Anything else, such as "65", a one-character "A" or a padded " 0A", matches
        /// no case and returns null rather than throwing.
        /// </summary>
        private static string ConvertBassELSABEXToMDM(String data)
        {
            string result = null;
            // ToUpper lets lowercase hex digits match the uppercase labels, so "0a" and "0A" both
            // give "BASS 10". A null argument throws NullReferenceException here, because ToUpper
            // is called on it.
            switch (data.ToUpper())
            {
                // The table relies on the code being exactly two characters: zero is "00", not
                // "0", so a code sent without its leading zero finds no case.
                case "00":
                    result = "BASS 0";
                    break;
                case "01":
                    result = "BASS 1";
                    break;
                case "02":
                    result = "BASS 2";
                    break;
                case "03":
                    result = "BASS 3";
                    break;
                case "04":
                    result = "BASS 4";
                    break;
                case "05":
                    result = "BASS 5";
                    break;
                case "06":
                    result = "BASS 6";
                    break;
                case "07":
                    result = "BASS 7";
                    break;
                case "08":
                    result = "BASS 8";
                    break;
                case "09":
                    result = "BASS 9";
                    break;
                // The hex letters start here: "0A" to "0F" stand for 10 to 15. From this point,
                // the digits of the code no longer match the number in the result text.
                case "0A":
                    result = "BASS 10";
                    break;
                case "0B":
                    result = "BASS 11";
                    break;
                case "0C":
                    result = "BASS 12";
                    break;
                case "0D":
                    result = "BASS 13";
                    break;
                case "0E":
                    result = "BASS 14";
                    break;
                case "0F":
                    result = "BASS 15";
                    break;
                // Hex "10" is 16, not 10. Reading a code as decimal would give the wrong level for
                // every entry from here on.
                case "10":
                    result = "BASS 16";
                    break;
                case "11":
                    result = "BASS 17";
                    break;
                case "12":
                    result = "BASS 18";
                    break;
                case "13":
                    result = "BASS 19";
                    break;
                case "14":
                    result = "BASS 20";
                    break;
                case "15":
                    result = "BASS 21";
                    break;
                case "16":
                    result = "BASS 22";
                    break;
                case "17":
                    result = "BASS 23";
                    break;
                case "18":
                    result = "BASS 24";
                    break;
                case "19":
                    result = "BASS 25";
                    break;
                case "1A":
                    result = "BASS 26";
                    break;
                case "1B":
                    result = "BASS 27";
                    break;
                case "1C":
                    result = "BASS 28";
                    break;
                case "1D":
                    result = "BASS 29";
                    break;
                case "1E":
                    result = "BASS 30";
                    break;
                case "1F":
                    result = "BASS 31";
                    break;
                // "20" is 2*16 = 32, which shows the pattern each entry follows: first digit times
                // 16 plus second digit.
                case "20":
                    result = "BASS 32";
                    break;
                case "21":
                    result = "BASS 33";
                    break;
                case "22":
                    result = "BASS 34";
                    break;
                case "23":
                    result = "BASS 35";
                    break;
                case "24":
                    result = "BASS 36";
                    break;
                case "25":
                    result = "BASS 37";
                    break;
                case "26":
                    result = "BASS 38";
                    break;
                case "27":
                    result = "BASS 39";
                    break;
                case "28":
                    result = "BASS 40";
                    break;
                case "29":
                    result = "BASS 41";
                    break;
                case "2A":
                    result = "BASS 42";
                    break;
                case "2B":
                    result = "BASS 43";
                    break;
                case "2C":
                    result = "BASS 44";
                    break;
                case "2D":
                    result = "BASS 45";
                    break;
                case "2E":
                    result = "BASS 46";
                    break;
                case "2F":
                    result = "BASS 47";
                    break;
                case "30":
                    result = "BASS 48";
                    break;
                case "31":
                    result = "BASS 49";
                    break;
                case "32":
                    result = "BASS 50";
                    break;
                case "33":
                    result = "BASS 51";
                    break;
                case "34":
                    result = "BASS 52";
                    break;
                case "35":
                    result = "BASS 53";
                    break;
                case "36":
                    result = "BASS 54";
                    break;
                case "37":
                    result = "BASS 55";
                    break;
                case "38":
                    result = "BASS 56";
                    break;
                case "39":
                    result = "BASS 57";
                    break;
                case "3A":
                    result = "BASS 58";
                    break;
                case "3B":
                    result = "BASS 59";
                    break;
                case "3C":
                    result = "BASS 60";
                    break;
                case "3D":
                    result = "BASS 61";
                    break;
                case "3E":
                    result = "BASS 62";
                    break;
                case "3F":
                    result = "BASS 63";
                    break;
                // "40" is 4*16 = 64, the value that appears as the final code "64" only for 100.
                case "40":
                    result = "BASS 64";
                    break;
                case "41":
                    result = "BASS 65";
                    break;
                case "42":
                    result = "BASS 66";
                    break;
                case "43":
                    result = "BASS 67";
                    break;
                case "44":
                    result = "BASS 68";
                    break;
                case "45":
                    result = "BASS 69";
                    break;
                case "46":
                    result = "BASS 70";
                    break;
                case "47":
                    result = "BASS 71";
                    break;
                case "48":
                    result = "BASS 72";
                    break;
                case "49":
                    result = "BASS 73";
                    break;
                case "4A":
                    result = "BASS 74";
                    break;
                case "4B":
                    result = "BASS 75";
                    break;
                case "4C":
                    result = "BASS 76";
                    break;
                case "4D":
                    result = "BASS 77";
                    break;
                case "4E":
                    result = "BASS 78";
                    break;
                case "4F":
                    result = "BASS 79";
                    break;
                case "50":
                    result = "BASS 80";
                    break;
                case "51":
                    result = "BASS 81";
                    break;
                case "52":
                    result = "BASS 82";
                    break;
                case "53":
                    result = "BASS 83";
                    break;
                case "54":
                    result = "BASS 84";
                    break;
                case "55":
                    result = "BASS 85";
                    break;
                case "56":
                    result = "BASS 86";
                    break;
                case "57":
                    result = "BASS 87";
                    break;
                case "58":
                    result = "BASS 88";
                    break;
                case "59":
                    result = "BASS 89";
                    break;
                case "5A":
                    result = "BASS 90";
                    break;
                case "5B":
                    result = "BASS 91";
                    break;
                case "5C":
                    result = "BASS 92";
                    break;
                case "5D":
                    result = "BASS 93";
                    break;
                case "5E":
                    result = "BASS 94";
                    break;
                case "5F":
                    result = "BASS 95";
                    break;
                case "60":
                    result = "BASS 96";
                    break;
                case "61":
                    result = "BASS 97";
                    break;
                case "62":
                    result = "BASS 98";
                    break;
                case "63":
                    result = "BASS 99";
                    break;
                // The last entry: "64" is 6*16+4 = 100, the top of the range. The switch has no
                // default, so "65" and above fall through.
                case "64":
                    result = "BASS 100";
                    break;
            }

            // result keeps its initial null when no case matched. Callers therefore receive null
            // for an unknown code instead of an exception.
            return result;
        }

        /// <summary>
        /// The reverse table, used by HandleRequest for SetValue. It maps "BASS n" to n written as
        /// two uppercase hex digits. For example, "BASS 75" is 4*16+11, giving "4B". The whole
        /// string must match, so "BASS75", "BASS  75" with two spaces, " BASS 75" or a bare "75"
        /// all return null.
        /// </summary>
        private static string ConvertBassMDMToELSABEX(String data)
        {
            string result = null;
            // Upper-casing lets "bass 75" or "Bass 75" match the uppercase labels, but trailing or
            // inner whitespace is not removed. A null data argument throws NullReferenceException
            // at this call.
            switch (data.ToUpper())
            {
                // This table must stay the exact inverse of ConvertBassELSABEXToMDM. If one
                // direction gets a new entry and the other does not, a value can be set but is
                // read back as null.
                case "BASS 0":
                    result = "00";
                    break;
                case "BASS 1":
                    result = "01";
                    break;
                case "BASS 2":
                    result = "02";
                    break;
                case "BASS 3":
                    result = "03";
                    break;
                case "BASS 4":
                    result = "04";
                    break;
                case "BASS 5":
                    result = "05";
                    break;
                case "BASS 6":
                    result = "06";
                    break;
                case "BASS 7":
                    result = "07";
                    break;
                case "BASS 8":
                    result = "08";
                    break;
                case "BASS 9":
                    result = "09";
                    break;
                // "BASS 10" is the first value that needs a hex letter. Results for n below 16 are
                // zero-padded to two characters, as in "0A", so every output is exactly two
                // characters long.
                case "BASS 10":
                    result = "0A";
                    break;
                case "BASS 11":
                    result = "0B";
                    break;
                case "BASS 12":
                    result = "0C";
                    break;
                case "BASS 13":
                    result = "0D";
                    break;
                case "BASS 14":
                    result = "0E";
                    break;
                case "BASS 15":
                    result = "0F";
                    break;
                case "BASS 16":
                    result = "10";
                    break;
                case "BASS 17":
                    result = "11";
                    break;
                case "BASS 18":
                    result = "12";
                    break;
                case "BASS 19":
                    result = "13";
                    break;
                case "BASS 20":
                    result = "14";
                    break;
                case "BASS 21":
                    result = "15";
                    break;
                case "BASS 22":
                    result = "16";
                    break;
                case "BASS 23":
                    result = "17";
                    break;
                case "BASS 24":
                    result = "18";
                    break;
                case "BASS 25":
                    result = "19";
                    break;
                case "BASS 26":
                    result = "1A";
                    break;
                case "BASS 27":
                    result = "1B";
                    break;
                case "BASS 28":
                    result = "1C";
                    break;
                case "BASS 29":
                    result = "1D";
                    break;
                case "BASS 30":
                    result = "1E";
                    break;
                case "BASS 31":
                    result = "1F";
                    break;
                case "BASS 32":
                    result = "20";
                    break;
                case "BASS 33":
                    result = "21";
                    break;
                case "BASS 34":
                    result = "22";
                    break;
                case "BASS 35":
                    result = "23";
                    break;
                case "BASS 36":
                    result = "24";
                    break;
                case "BASS 37":
                    result = "25";
                    break;
                case "BASS 38":
                    result = "26";
                    break;
                case "BASS 39":
                    result = "27";
                    break;
                case "BASS 40":
                    result = "28";
                    break;
                case "BASS 41":
                    result = "29";
                    break;
                case "BASS 42":
                    result = "2A";
                    break;
                case "BASS 43":
                    result = "2B";
                    break;
                case "BASS 44":
                    result = "2C";
                    break;
                case "BASS 45":
                    result = "2D";
                    break;
                case "BASS 46":
                    result = "2E";
                    break;
                case "BASS 47":
                    result = "2F";
                    break;
                case "BASS 48":
                    result = "30";
                    break;
                case "BASS 49":
                    result = "31";
                    break;
                case "BASS 50":
                    result = "32";
                    break;
                case "BASS 51":
                    result = "33";
                    break;
                case "BASS 52":
                    result = "34";
                    break;
                case "BASS 53":
                    result = "35";
                    break;
                case "BASS 54":
                    result = "36";
                    break;
                case "BASS 55":
                    result = "37";
                    break;
                case "BASS 56":
                    result = "38";
                    break;
                case "BASS 57":
                    result = "39";
                    break;
                case "BASS 58":
                    result = "3A";
                    break;
                case "BASS 59":
                    result = "3B";
                    break;
                case "BASS 60":
                    result = "3C";
                    break;
                case "BASS 61":
                    result = "3D";
                    break;
                case "BASS 62":
                    result = "3E";
                    break;
                case "BASS 63":
                    result = "3F";
                    break;
                case "BASS 64":
                    result = "40";
                    break;
                case "BASS 65":
                    result = "41";
                    break;
                case "BASS 66":
                    result = "42";
                    break;
                case "BASS 67":
                    result = "43";
                    break;
                case "BASS 68":
                    result = "44";
                    break;
                case "BASS 69":
                    result = "45";
                    break;
                case "BASS 70":
                    result = "46";
                    break;
                case "BASS 71":
                    result = "47";
                    break;
                case "BASS 72":
                    result = "48";
                    break;
                case "BASS 73":
                    result = "49";
                    break;
                case "BASS 74":
                    result = "4A";
                    break;
                case "BASS 75":
                    result = "4B";
                    break;
                case "BASS 76":
                    result = "4C";
                    break;
                case "BASS 77":
                    result = "4D";
                    break;
                case "BASS 78":
                    result = "4E";
                    break;
                case "BASS 79":
                    result = "4F";
                    break;
                case "BASS 80":
                    result = "50";
                    break;
                case "BASS 81":
                    result = "51";
                    break;
                case "BASS 82":
                    result = "52";
                    break;
                case "BASS 83":
                    result = "53";
                    break;
                case "BASS 84":
                    result = "54";
                    break;
                case "BASS 85":
                    result = "55";
                    break;
                case "BASS 86":
                    result = "56";
                    break;
                case "BASS 87":
                    result = "57";
                    break;
                case "BASS 88":
                    result = "58";
                    break;
                case "BASS 89":
                    result = "59";
                    break;
                case "BASS 90":
                    result = "5A";
                    break;
                case "BASS 91":
                    result = "5B";
                    break;
                case "BASS 92":
                    result = "5C";
                    break;
                case "BASS 93":
                    result = "5D";
                    break;
                case "BASS 94":
                    result = "5E";
                    break;
                case "BASS 95":
                    result = "5F";
                    break;
                case "BASS 96":
                    result = "60";
                    break;
                case "BASS 97":
                    result = "61";
                    break;
                case "BASS 98":
                    result = "62";
                    break;
                case "BASS 99":
                    result = "63";
                    break;
                // The largest accepted value. "BASS 100" becomes "64", and any higher number has
                // no case and gives null.
                case "BASS 100":
                    result = "64";
                    break;
            }

            // Unmatched input leaves result null, and HandleRequest passes that null on unchanged
            // as the request data for the helper.
            return result;
        }

        /// <summary>
        /// This method reads the output characteristics configured for a particular command
        /// </summary>
        /// <param name="req"></param>
        /// /// <returns>dynamic object with the output characteristics of an given commnd</returns>
        public static dynamic GetParameters(MDMControlRequest req)
        {
            // The outer list holds the value lists. For Bass it always gets exactly one inner
            // list. The declared return type is dynamic, so callers see the runtime object, a
            // List<IList<string>>.
            IList<IList<string>> parameters = new List<IList<string>>();
            // The inner list of offered values, filled in ascending order from "BASS 0" to "BASS
            // 100". This order is the order in which callers find the values.
            IList<string> readlist = new List<string>();
            // These strings must match the case labels in ConvertBassMDMToELSABEX exactly. A value
            // listed here but missing from the switch would be offered to users and then sent as
            // null.
            readlist.Add("BASS 0");
            readlist.Add("BASS 1");
            readlist.Add("BASS 2");
            readlist.Add("BASS 3");
            readlist.Add("BASS 4");
            readlist.Add("BASS 5");
            readlist.Add("BASS 6");
            readlist.Add("BASS 7");
            readlist.Add("BASS 8");
            readlist.Add("BASS 9");
            readlist.Add("BASS 10");
            readlist.Add("BASS 11");
            readlist.Add("BASS 12");
            readlist.Add("BASS 13");
            readlist.Add("BASS 14");
            readlist.Add("BASS 15");
            readlist.Add("BASS 16");
            readlist.Add("BASS 17");
            readlist.Add("BASS 18");
            readlist.Add("BASS 19");
            readlist.Add("BASS 20");
            readlist.Add("BASS 21");
            readlist.Add("BASS 22");
            readlist.Add("BASS 23");
            readlist.Add("BASS 24");
            readlist.Add("BASS 25");
            readlist.Add("BASS 26");
            readlist.Add("BASS 27");
            readlist.Add("BASS 28");
            readlist.Add("BASS 29");
            readlist.Add("BASS 30");
            readlist.Add("BASS 31");
            readlist.Add("BASS 32");
            readlist.Add("BASS 33");
            readlist.Add("BASS 34");
            readlist.Add("BASS 35");
            readlist.Add("BASS 36");
            readlist.Add("BASS 37");
            readlist.Add("BASS 38");
            readlist.Add("BASS 39");
            readlist.Add("BASS 40");
            readlist.Add("BASS 41");
            readlist.Add("BASS 42");
            readlist.Add("BASS 43");
            readlist.Add("BASS 44");
            readlist.Add("BASS 45");
            readlist.Add("BASS 46");
            readlist.Add("BASS 47");
            readlist.Add("BASS 48");
            readlist.Add("BASS 49");
            readlist.Add("BASS 50");
            readlist.Add("BASS 51");
            readlist.Add("BASS 52");
            readlist.Add("BASS 53");
            readlist.Add("BASS 54");
            readlist.Add("BASS 55");
            readlist.Add("BASS 56");
            readlist.Add("BASS 57");
            readlist.Add("BASS 58");
            readlist.Add("BASS 59");
            readlist.Add("BASS 60");
            readlist.Add("BASS 61");
            readlist.Add("BASS 62");
            readlist.Add("BASS 63");
            readlist.Add("BASS 64");
            readlist.Add("BASS 65");
            readlist.Add("BASS 66");
            readlist.Add("BASS 67");
            readlist.Add("BASS 68");
            readlist.Add("BASS 69");
            readlist.Add("BASS 70");
            readlist.Add("BASS 71");
            readlist.Add("BASS 72");
            readlist.Add("BASS 73");
            readlist.Add("BASS 74");
            readlist.Add("BASS 75");
            readlist.Add("BASS 76");
            readlist.Add("BASS 77");
            readlist.Add("BASS 78");
            readlist.Add("BASS 79");
            readlist.Add("BASS 80");
            readlist.Add("BASS 81");
            readlist.Add("BASS 82");
            readlist.Add("BASS 83");
            readlist.Add("BASS 84");
            readlist.Add("BASS 85");
            readlist.Add("BASS 86");
            readlist.Add("BASS 87");
            readlist.Add("BASS 88");
            readlist.Add("BASS 89");
            readlist.Add("BASS 90");
            readlist.Add("BASS 91");
            readlist.Add("BASS 92");
            readlist.Add("BASS 93");
            readlist.Add("BASS 94");
            readlist.Add("BASS 95");
            readlist.Add("BASS 96");
            readlist.Add("BASS 97");
            readlist.Add("BASS 98");
            readlist.Add("BASS 99");
            // The last of the 101 entries. The list does not depend on req, so every call builds a
            // new list with the same 101 entries in the same order.
            readlist.Add("BASS 100");
            // The inner list is added only after it is complete, so the returned structure always
            // has exactly one element.
            parameters.Add(readlist);
            // A fresh pair of lists is built on each call, so a caller may change the returned
            // lists without affecting what later calls return.
            return parameters;
        }

    }
}
