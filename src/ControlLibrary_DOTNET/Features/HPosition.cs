/*
 * Translates a left/right offset setting between labels running LEFT 50, …, LEFT 1, "0", RIGHT 1,
 * …, RIGHT 50 and two-character hex codes 00 to 64, and passes requests to Helper.HandleRequest
 * along with a fixed command code. HandleRequest decides which value to pass on. For a SetValue
 * command it converts the request's Settings label through ConvertHPositionMDMToCLI. For any other
 * command it passes the literal "ff". GetParameters lists the 101 accepted labels in code order,
 * so position i in that list pairs with code i written in hex. The class keeps no state apart from
 * its command code, so its methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using ControlLibrary_DOTNET.Common;
using ControlLibrary_DOTNET.DriverHelper;

namespace ControlLibrary_DOTNET.Features
{
    /// <summary>
    /// Every member is static and there is no instance field. The same tables and command code
    /// therefore serve all callers, and no instance ever needs to be created.
    /// </summary>
    public class HPosition
    {
        /// <summary>
        /// Command code passed unchanged to Helper.HandleRequest on every HandleRequest call. HSize
        /// passes "fs" in the same position, so this string and the converted value are the only
        /// per-feature inputs the helper receives from here. Nothing in this class reassigns it,
        /// although it is not declared readonly.
        /// </summary>
        private static string _commandCode = "fq";

        /// <summary>
        /// Handles one request. It first works out the value, then hands the request, command code
        /// and value to Helper.HandleRequest. The helper's string result is returned as is, with
        /// nothing here inspecting or changing it.
        /// </summary>
        public static string HandleRequest(MDMControlRequest request)
        {
            // Only SetValue reads request.Settings. For example, Settings "Right 10" is
            // upper-cased to "RIGHT 10" and converts to "3C". Settings that match no label, such
            // as "RIGHT 51", "LEFT 0" or "RIGHT 10 " with a trailing space, convert to null, and
            // that null is what gets passed on as the value. A null Settings makes ToUpper throw
            // NullReferenceException before the helper is reached. For every other command,
            // Settings is ignored and "ff" is passed.
            var val = request.Command == MDMControlCommand.SetValue ? ConvertHPositionMDMToCLI(request.Settings) : "ff";
            // Arguments go in the order request, command code, value, the same call shape HSize
            // uses.
            return Helper.HandleRequest(request, _commandCode, val);
        }


        /// <summary>
        /// Reverses ConvertHPositionMDMToCLI, turning a two-character code from 00 to 64 back into
        /// its label. Read as hexadecimal, the code equals the offset plus 50. So 00 gives LEFT 50,
        /// 32 (which is 50) gives the centre label "0", and 64 (which is 100) gives RIGHT 50.
        /// </summary>
        private static string ConvertHPositionCLIToMDM(string data)
        {
            // Stays null when no case matches. That is the result for any code outside 00 to 64,
            // for input that is not exactly two characters, and for input with surrounding spaces.
            String value = null;
            // Upper-casing lets lower-case hex digits match, so "3c" gives "RIGHT 10" just as "3C"
            // does. A null argument throws NullReferenceException here rather than returning null.
            switch (data.ToUpper())
            {
                // Cases run upward from 00 in hex order, and the LEFT number drops by one at each
                // step. For example, 0A (which is 10) gives LEFT 40, because 50 − 10 = 40.
                case "00":
                    value = "LEFT 50";
                    break;
                case "01":
                    value = "LEFT 49";
                    break;
                case "02":
                    value = "LEFT 48";
                    break;
                case "03":
                    value = "LEFT 47";
                    break;
                case "04":
                    value = "LEFT 46";
                    break;
                case "05":
                    value = "LEFT 45";
                    break;
                case "06":
                    value = "LEFT 44";
                    break;
                case "07":
                    value = "LEFT 43";
                    break;
                case "08":
                    value = "LEFT 42";
                    break;
                case "09":
                    value = "LEFT 41";
                    break;
                case "0A":
                    value = "LEFT 40";
                    break;
                case "0B":
                    value = "LEFT 39";
                    break;
                case "0C":
                    value = "LEFT 38";
                    break;
                case "0D":
                    value = "LEFT 37";
                    break;
                case "0E":
                    value = "LEFT 36";
                    break;
                case "0F":
                    value = "LEFT 35";
                    break;
                case "10":
                    value = "LEFT 34";
                    break;
                case "11":
                    value = "LEFT 33";
                    break;
                case "12":
                    value = "LEFT 32";
                    break;
                case "13":
                    value = "LEFT 31";
                    break;
                case "14":
                    value = "LEFT 30";
                    break;
                case "15":
                    value = "LEFT 29";
                    break;
                case "16":
                    value = "LEFT 28";
                    break;
                case "17":
                    value = "LEFT 27";
                    break;
                case "18":
                    value = "LEFT 26";
                    break;
                case "19":
                    value = "LEFT 25";
                    break;
                case "1A":
                    value = "LEFT 24";
                    break;
                case "1B":
                    value = "LEFT 23";
                    break;
                case "1C":
                    value = "LEFT 22";
                    break;
                case "1D":
                    value = "LEFT 21";
                    break;
                case "1E":
                    value = "LEFT 20";
                    break;
                case "1F":
                    value = "LEFT 19";
                    break;
                case "20":
                    value = "LEFT 18";
                    break;
                case "21":
                    value = "LEFT 17";
                    break;
                case "22":
                    value = "LEFT 16";
                    break;
                case "23":
                    value = "LEFT 15";
                    break;
                case "24":
                    value = "LEFT 14";
                    break;
                case "25":
                    value = "LEFT 13";
                    break;
                case "26":
                    value = "LEFT 12";
                    break;
                case "27":
                    value = "LEFT 11";
                    break;
                case "28":
                    value = "LEFT 10";
                    break;
                case "29":
                    value = "LEFT 9";
                    break;
                case "2A":
                    value = "LEFT 8";
                    break;
                case "2B":
                    value = "LEFT 7";
                    break;
                case "2C":
                    value = "LEFT 6";
                    break;
                case "2D":
                    value = "LEFT 5";
                    break;
                case "2E":
                    value = "LEFT 4";
                    break;
                case "2F":
                    value = "LEFT 3";
                    break;
                case "30":
                    value = "LEFT 2";
                    break;
                // Last LEFT case: 31 is 49, one step below the centre.
                case "31":
                    value = "LEFT 1";
                    break;
                // The centre code 32 (which is 50) maps to the bare string "0", not to "LEFT 0" or
                // "RIGHT 0". ConvertHPositionMDMToCLI and GetParameters use the same "0" spelling,
                // which keeps all three tables in step.
                case "32":
                    value = "0";
                    break;
                // From here on, RIGHT n is the code for 50 + n. For example, 33 (51) is RIGHT 1
                // and 4B (75) is RIGHT 25.
                case "33":
                    value = "RIGHT 1";
                    break;
                case "34":
                    value = "RIGHT 2";
                    break;
                case "35":
                    value = "RIGHT 3";
                    break;
                case "36":
                    value = "RIGHT 4";
                    break;
                case "37":
                    value = "RIGHT 5";
                    break;
                case "38":
                    value = "RIGHT 6";
                    break;
                case "39":
                    value = "RIGHT 7";
                    break;
                case "3A":
                    value = "RIGHT 8";
                    break;
                case "3B":
                    value = "RIGHT 9";
                    break;
                case "3C":
                    value = "RIGHT 10";
                    break;
                case "3D":
                    value = "RIGHT 11";
                    break;
                case "3E":
                    value = "RIGHT 12";
                    break;
                case "3F":
                    value = "RIGHT 13";
                    break;
                case "40":
                    value = "RIGHT 14";
                    break;
                case "41":
                    value = "RIGHT 15";
                    break;
                case "42":
                    value = "RIGHT 16";
                    break;
                case "43":
                    value = "RIGHT 17";
                    break;
                case "44":
                    value = "RIGHT 18";
                    break;
                case "45":
                    value = "RIGHT 19";
                    break;
                case "46":
                    value = "RIGHT 20";
                    break;
                case "47":
                    value = "RIGHT 21";
                    break;
                case "48":
                    value = "RIGHT 22";
                    break;
                case "49":
                    value = "RIGHT 23";
                    break;
                case "4A":
                    value = "RIGHT 24";
                    break;
                case "4B":
                    value = "RIGHT 25";
                    break;
                case "4C":
                    value = "RIGHT 26";
                    break;
                case "4D":
                    value = "RIGHT 27";
                    break;
                case "4E":
                    value = "RIGHT 28";
                    break;
                case "4F":
                    value = "RIGHT 29";
                    break;
                case "50":
                    value = "RIGHT 30";
                    break;
                case "51":
                    value = "RIGHT 31";
                    break;
                case "52":
                    value = "RIGHT 32";
                    break;
                case "53":
                    value = "RIGHT 33";
                    break;
                case "54":
                    value = "RIGHT 34";
                    break;
                case "55":
                    value = "RIGHT 35";
                    break;
                case "56":
                    value = "RIGHT 36";
                    break;
                case "57":
                    value = "RIGHT 37";
                    break;
                case "58":
                    value = "RIGHT 38";
                    break;
                case "59":
                    value = "RIGHT 39";
                    break;
                case "5A":
                    value = "RIGHT 40";
                    break;
                case "5B":
                    value = "RIGHT 41";
                    break;
                case "5C":
                    value = "RIGHT 42";
                    break;
                case "5D":
                    value = "RIGHT 43";
                    break;
                case "5E":
                    value = "RIGHT 44";
                    break;
                case "5F":
                    value = "RIGHT 45";
                    break;
                case "60":
                    value = "RIGHT 46";
                    break;
                case "61":
                    value = "RIGHT 47";
                    break;
                case "62":
                    value = "RIGHT 48";
                    break;
                case "63":
                    value = "RIGHT 49";
                    break;
                // Highest code handled: 64 (which is 100) gives RIGHT 50. Code 65 and anything
                // above falls through to null.
                case "64":
                    value = "RIGHT 50";
                    break;
            }
            // Unmatched input returns null rather than throwing or returning an error string, so
            // callers have to test for null themselves.
            return value;
        }
        /// <summary>
        /// Turns an offset label into the two-character upper-case code that HandleRequest passes
        /// as the SetValue value. The code is the label's offset plus 50, written as two hex digits
        /// with a leading zero: LEFT 50 gives 00, "0" gives 32 and RIGHT 50 gives 64. After
        /// upper-casing, exactly the 101 strings returned by GetParameters are accepted.
        /// </summary>
        private static string ConvertHPositionMDMToCLI(string data)
        {
            // Remains null for any label without a case, so a mistyped setting reaches
            // HandleRequest as a null value instead of causing an exception.
            String value = null;
            // Only letter case is normalised. "left 7" matches "LEFT 7" and returns "2B" (43 = 50
            // − 7). Extra spaces, a plus sign, or a padded number such as "LEFT 07" do not match.
            switch (data.ToUpper())
            {
                // LEFT labels count down from 50 while the returned code counts up from 00, one
                // hex step per label.
                case "LEFT 50":
                    value = "00";
                    break;
                case "LEFT 49":
                    value = "01";
                    break;
                case "LEFT 48":
                    value = "02";
                    break;
                case "LEFT 47":
                    value = "03";
                    break;
                case "LEFT 46":
                    value = "04";
                    break;
                case "LEFT 45":
                    value = "05";
                    break;
                case "LEFT 44":
                    value = "06";
                    break;
                case "LEFT 43":
                    value = "07";
                    break;
                case "LEFT 42":
                    value = "08";
                    break;
                case "LEFT 41":
                    value = "09";
                    break;
                case "LEFT 40":
                    value = "0A";
                    break;
                case "LEFT 39":
                    value = "0B";
                    break;
                case "LEFT 38":
                    value = "0C";
                    break;
                case "LEFT 37":
                    value = "0D";
                    break;
                case "LEFT 36":
                    value = "0E";
                    break;
                case "LEFT 35":
                    value = "0F";
                    break;
                case "LEFT 34":
                    value = "10";
                    break;
                case "LEFT 33":
                    value = "11";
                    break;
                case "LEFT 32":
                    value = "12";
                    break;
                case "LEFT 31":
                    value = "13";
                    break;
                case "LEFT 30":
                    value = "14";
                    break;
                case "LEFT 29":
                    value = "15";
                    break;
                case "LEFT 28":
                    value = "16";
                    break;
                case "LEFT 27":
                    value = "17";
                    break;
                case "LEFT 26":
                    value = "18";
                    break;
                case "LEFT 25":
                    value = "19";
                    break;
                case "LEFT 24":
                    value = "1A";
                    break;
                case "LEFT 23":
                    value = "1B";
                    break;
                case "LEFT 22":
                    value = "1C";
                    break;
                case "LEFT 21":
                    value = "1D";
                    break;
                case "LEFT 20":
                    value = "1E";
                    break;
                case "LEFT 19":
                    value = "1F";
                    break;
                case "LEFT 18":
                    value = "20";
                    break;
                case "LEFT 17":
                    value = "21";
                    break;
                case "LEFT 16":
                    value = "22";
                    break;
                case "LEFT 15":
                    value = "23";
                    break;
                case "LEFT 14":
                    value = "24";
                    break;
                case "LEFT 13":
                    value = "25";
                    break;
                case "LEFT 12":
                    value = "26";
                    break;
                case "LEFT 11":
                    value = "27";
                    break;
                case "LEFT 10":
                    value = "28";
                    break;
                case "LEFT 9":
                    value = "29";
                    break;
                case "LEFT 8":
                    value = "2A";
                    break;
                case "LEFT 7":
                    value = "2B";
                    break;
                case "LEFT 6":
                    value = "2C";
                    break;
                case "LEFT 5":
                    value = "2D";
                    break;
                case "LEFT 4":
                    value = "2E";
                    break;
                case "LEFT 3":
                    value = "2F";
                    break;
                case "LEFT 2":
                    value = "30";
                    break;
                case "LEFT 1":
                    value = "31";
                    break;
                // The centre label is the bare "0". Neither "LEFT 0" nor "RIGHT 0" has a case, so
                // both return null.
                case "0":
                    value = "32";
                    break;
                // RIGHT n returns 50 + n in hex. For example, RIGHT 1 is 33 (51) and RIGHT 10 is
                // 3C (60).
                case "RIGHT 1":
                    value = "33";
                    break;
                case "RIGHT 2":
                    value = "34";
                    break;
                case "RIGHT 3":
                    value = "35";
                    break;
                case "RIGHT 4":
                    value = "36";
                    break;
                case "RIGHT 5":
                    value = "37";
                    break;
                case "RIGHT 6":
                    value = "38";
                    break;
                case "RIGHT 7":
                    value = "39";
                    break;
                case "RIGHT 8":
                    value = "3A";
                    break;
                case "RIGHT 9":
                    value = "3B";
                    break;
                case "RIGHT 10":
                    value = "3C";
                    break;
                case "RIGHT 11":
                    value = "3D";
                    break;
                case "RIGHT 12":
                    value = "3E";
                    break;
                case "RIGHT 13":
                    value = "3F";
                    break;
                case "RIGHT 14":
                    value = "40";
                    break;
                case "RIGHT 15":
                    value = "41";
                    break;
                case "RIGHT 16":
                    value = "42";
                    break;
                case "RIGHT 17":
                    value = "43";
                    break;
                case "RIGHT 18":
                    value = "44";
                    break;
                case "RIGHT 19":
                    value = "45";
                    break;
                case "RIGHT 20":
                    value = "46";
                    break;
                case "RIGHT 21":
                    value = "47";
                    break;
                case "RIGHT 22":
                    value = "48";
                    break;
                case "RIGHT 23":
                    value = "49";
                    break;
                case "RIGHT 24":
                    value = "4A";
                    break;
                case "RIGHT 25":
                    value = "4B";
                    break;
                case "RIGHT 26":
                    value = "4C";
                    break;
                case "RIGHT 27":
                    value = "4D";
                    break;
                case "RIGHT 28":
                    value = "4E";
                    break;
                case "RIGHT 29":
                    value = "4F";
                    break;
                case "RIGHT 30":
                    value = "50";
                    break;
                case "RIGHT 31":
                    value = "51";
                    break;
                case "RIGHT 32":
                    value = "52";
                    break;
                case "RIGHT 33":
                    value = "53";
                    break;
                case "RIGHT 34":
                    value = "54";
                    break;
                case "RIGHT 35":
                    value = "55";
                    break;
                case "RIGHT 36":
                    value = "56";
                    break;
                case "RIGHT 37":
                    value = "57";
                    break;
                case "RIGHT 38":
                    value = "58";
                    break;
                case "RIGHT 39":
                    value = "59";
                    break;
                case "RIGHT 40":
                    value = "5A";
                    break;
                case "RIGHT 41":
                    value = "5B";
                    break;
                case "RIGHT 42":
                    value = "5C";
                    break;
                case "RIGHT 43":
                    value = "5D";
                    break;
                case "RIGHT 44":
                    value = "5E";
                    break;
                case "RIGHT 45":
                    value = "5F";
                    break;
                case "RIGHT 46":
                    value = "60";
                    break;
                case "RIGHT 47":
                    value = "61";
                    break;
                case "RIGHT 48":
                    value = "62";
                    break;
                case "RIGHT 49":
                    value = "63";
                    break;
                // Largest offset accepted. "RIGHT 51" or any higher label returns null.
                case "RIGHT 50":
                    value = "64";
                    break;
            }
            // When a case matched, the result is always exactly two characters, with any hex
            // letters A to F in upper case.
            return value;
        }

        /// <summary>
        /// Builds the list of selectable values for this setting. req is never read, so every
        /// request gets the same content. Each call creates a new outer list holding one new inner
        /// list, so a caller can change the result without affecting later calls. The declared
        /// return type is object, but the runtime type is List&lt;IList&lt;string&gt;&gt;.
        /// </summary>
        public static object GetParameters(MDMControlRequest req)
        {
            // for keeping the values in order, we will use nested arrays

            IList<IList<string>> parameters = new List<IList<string>>();

            // The single inner list holds all 101 labels in code order. The label at index i is
            // the one ConvertHPositionMDMToCLI turns into i as two hex digits. For example, index
            // 60 holds "RIGHT 10", which converts to 3C.
            IList<string> list1 = new List<string>();
            // Entries follow the switch cases from code 00 upward. Keeping this sequence keeps
            // each label's list position equal to its code.
            list1.Add("LEFT 50");
            list1.Add("LEFT 49");
            list1.Add("LEFT 48");
            list1.Add("LEFT 47");
            list1.Add("LEFT 46");
            list1.Add("LEFT 45");
            list1.Add("LEFT 44");
            list1.Add("LEFT 43");
            list1.Add("LEFT 42");
            list1.Add("LEFT 41");
            list1.Add("LEFT 40");
            list1.Add("LEFT 39");
            list1.Add("LEFT 38");
            list1.Add("LEFT 37");
            list1.Add("LEFT 36");
            list1.Add("LEFT 35");
            list1.Add("LEFT 34");
            list1.Add("LEFT 33");
            list1.Add("LEFT 32");
            list1.Add("LEFT 31");
            list1.Add("LEFT 30");
            list1.Add("LEFT 29");
            list1.Add("LEFT 28");
            list1.Add("LEFT 27");
            list1.Add("LEFT 26");
            list1.Add("LEFT 25");
            list1.Add("LEFT 24");
            list1.Add("LEFT 23");
            list1.Add("LEFT 22");
            list1.Add("LEFT 21");
            list1.Add("LEFT 20");
            list1.Add("LEFT 19");
            list1.Add("LEFT 18");
            list1.Add("LEFT 17");
            list1.Add("LEFT 16");
            list1.Add("LEFT 15");
            list1.Add("LEFT 14");
            list1.Add("LEFT 13");
            list1.Add("LEFT 12");
            list1.Add("LEFT 11");
            list1.Add("LEFT 10");
            list1.Add("LEFT 9");
            list1.Add("LEFT 8");
            list1.Add("LEFT 7");
            list1.Add("LEFT 6");
            list1.Add("LEFT 5");
            list1.Add("LEFT 4");
            list1.Add("LEFT 3");
            list1.Add("LEFT 2");
            list1.Add("LEFT 1");
            // Index 50, the centre entry, spelled "0" to match the switch cases.
            list1.Add("0");
            list1.Add("RIGHT 1");
            list1.Add("RIGHT 2");
            list1.Add("RIGHT 3");
            list1.Add("RIGHT 4");
            list1.Add("RIGHT 5");
            list1.Add("RIGHT 6");
            list1.Add("RIGHT 7");
            list1.Add("RIGHT 8");
            list1.Add("RIGHT 9");
            list1.Add("RIGHT 10");
            list1.Add("RIGHT 11");
            list1.Add("RIGHT 12");
            list1.Add("RIGHT 13");
            list1.Add("RIGHT 14");
            list1.Add("RIGHT 15");
            list1.Add("RIGHT 16");
            list1.Add("RIGHT 17");
            list1.Add("RIGHT 18");
            list1.Add("RIGHT 19");
            list1.Add("RIGHT 20");
            list1.Add("RIGHT 21");
            list1.Add("RIGHT 22");
            list1.Add("RIGHT 23");
            list1.Add("RIGHT 24");
            list1.Add("RIGHT 25");
            list1.Add("RIGHT 26");
            list1.Add("RIGHT 27");
            list1.Add("RIGHT 28");
            list1.Add("RIGHT 29");
            list1.Add("RIGHT 30");
            list1.Add("RIGHT 31");
            list1.Add("RIGHT 32");
            list1.Add("RIGHT 33");
            list1.Add("RIGHT 34");
            list1.Add("RIGHT 35");
            list1.Add("RIGHT 36");
            list1.Add("RIGHT 37");
            list1.Add("RIGHT 38");
            list1.Add("RIGHT 39");
            list1.Add("RIGHT 40");
            list1.Add("RIGHT 41");
            list1.Add("RIGHT 42");
            list1.Add("RIGHT 43");
            list1.Add("RIGHT 44");
            list1.Add("RIGHT 45");
            list1.Add("RIGHT 46");
            list1.Add("RIGHT 47");
            list1.Add("RIGHT 48");
            list1.Add("RIGHT 49");
            // Index 100, the last entry, matching code 64.
            list1.Add("RIGHT 50");
            // The inner list is added only once, so the outer list always holds exactly one
            // element.
            parameters.Add(list1);

            // The nested list is returned typed as object, so the signature does not tell callers
            // the concrete type they get back.
            return parameters;
        }


    }
}
