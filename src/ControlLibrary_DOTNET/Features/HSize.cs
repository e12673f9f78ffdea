/*
 * Translates a signed size setting between labels running SIZE -50, …, SIZE -1, "0", SIZE +1, …,
 * SIZE +50 and two-character hex codes 00 to 64, and passes requests to Helper.HandleRequest along
 * with a fixed command code. HandleRequest passes the code from ConvertHSizeMDMToCLI for a
 * SetValue command and the literal "ff" for any other command. GetParameters returns the 101
 * accepted labels in code order, so list position and code line up. The structure matches
 * HPosition exactly; only the command code and the label wording differ.
 */
using System;
using System.Collections.Generic;
using ControlLibrary_DOTNET.Common;
using ControlLibrary_DOTNET.DriverHelper;

namespace ControlLibrary_DOTNET.Features
{
    /// <summary>
    /// Every member is static and there is no instance field, so the same tables and command code
    /// serve all callers.
    /// </summary>
    public class HSize
    {
        /// <summary>
        /// Command code handed unchanged to Helper.HandleRequest on each HandleRequest call.
        /// HPosition uses "fq" in the same position. Nothing in this class reassigns it, although
        /// it is not declared readonly.
        /// </summary>
        private static string _commandCode = "fs";

        /// <summary>
        /// Handles one request. It computes the value first, then passes the request, command code
        /// and value to Helper.HandleRequest and returns that string result untouched.
        /// </summary>
        public static string HandleRequest(MDMControlRequest request)
        {
            // Only SetValue looks at request.Settings. For example, "size -3" is upper-cased to
            // "SIZE -3" and converts to "2F" (47 = 50 − 3). A label with no case gives null, and
            // that null is passed on as the value. Examples are "SIZE 5" without a sign, "SIZE 0"
            // and "SIZE +51". A null Settings throws NullReferenceException in ToUpper before the
            // helper is called. Every other command passes "ff" and ignores Settings.
            var val = request.Command == MDMControlCommand.SetValue ? ConvertHSizeMDMToCLI(request.Settings) : "ff";
            // Same argument order as in HPosition: request, command code, value.
            return Helper.HandleRequest(request, _commandCode, val);
        }


        /// <summary>
        /// Reverses ConvertHSizeMDMToCLI, mapping a two-character hex code back to its size label.
        /// Read as hexadecimal, the code is the signed offset plus 50. So 00 gives SIZE -50, 32
        /// (which is 50) gives "0" and 64 (which is 100) gives SIZE +50.
        /// </summary>
        private static string ConvertHSizeCLIToMDM(string data)
        {
            // Stays null for any code without a case: values above 64, strings that are not
            // exactly two characters, or input padded with spaces.
            String value = null;
            // Upper-casing means "4b" is treated like "4B" and gives SIZE +25. Passing null throws
            // NullReferenceException here.
            switch (data.ToUpper())
            {
                // Cases climb from 00 in hex order while the negative offset shrinks by one per
                // step. For example, 1E (which is 30) gives SIZE -20, because 30 − 50 = −20.
                case "00":
                    value = "SIZE -50";
                    break;
                case "01":
                    value = "SIZE -49";
                    break;
                case "02":
                    value = "SIZE -48";
                    break;
                case "03":
                    value = "SIZE -47";
                    break;
                case "04":
                    value = "SIZE -46";
                    break;
                case "05":
                    value = "SIZE -45";
                    break;
                case "06":
                    value = "SIZE -44";
                    break;
                case "07":
                    value = "SIZE -43";
                    break;
                case "08":
                    value = "SIZE -42";
                    break;
                case "09":
                    value = "SIZE -41";
                    break;
                case "0A":
                    value = "SIZE -40";
                    break;
                case "0B":
                    value = "SIZE -39";
                    break;
                case "0C":
                    value = "SIZE -38";
                    break;
                case "0D":
                    value = "SIZE -37";
                    break;
                case "0E":
                    value = "SIZE -36";
                    break;
                case "0F":
                    value = "SIZE -35";
                    break;
                case "10":
                    value = "SIZE -34";
                    break;
                case "11":
                    value = "SIZE -33";
                    break;
                case "12":
                    value = "SIZE -32";
                    break;
                case "13":
                    value = "SIZE -31";
                    break;
                case "14":
                    value = "SIZE -30";
                    break;
                case "15":
                    value = "SIZE -29";
                    break;
                case "16":
                    value = "SIZE -28";
                    break;
                case "17":
                    value = "SIZE -27";
                    break;
                case "18":
                    value = "SIZE -26";
                    break;
                case "19":
                    value = "SIZE -25";
                    break;
                case "1A":
                    value = "SIZE -24";
                    break;
                case "1B":
                    value = "SIZE -23";
                    break;
                case "1C":
                    value = "SIZE -22";
                    break;
                case "1D":
                    value = "SIZE -21";
                    break;
                case "1E":
                    value = "SIZE -20";
                    break;
                case "1F":
                    value = "SIZE -19";
                    break;
                case "20":
                    value = "SIZE -18";
                    break;
                case "21":
                    value = "SIZE -17";
                    break;
                case "22":
                    value = "SIZE -16";
                    break;
                case "23":
                    value = "SIZE -15";
                    break;
                case "24":
                    value = "SIZE -14";
                    break;
                case "25":
                    value = "SIZE -13";
                    break;
                case "26":
                    value = "SIZE -12";
                    break;
                case "27":
                    value = "SIZE -11";
                    break;
                case "28":
                    value = "SIZE -10";
                    break;
                case "29":
                    value = "SIZE -9";
                    break;
                case "2A":
                    value = "SIZE -8";
                    break;
                case "2B":
                    value = "SIZE -7";
                    break;
                case "2C":
                    value = "SIZE -6";
                    break;
                case "2D":
                    value = "SIZE -5";
                    break;
                case "2E":
                    value = "SIZE -4";
                    break;
                case "2F":
                    value = "SIZE -3";
                    break;
                case "30":
                    value = "SIZE -2";
                    break;
                // Last negative case: 31 (which is 49) gives SIZE -1.
                case "31":
                    value = "SIZE -1";
                    break;
                // Code 32 (which is 50) maps to the plain string "0", with no SIZE prefix and no
                // sign. ConvertHSizeMDMToCLI and GetParameters use the same spelling.
                case "32":
                    value = "0";
                    break;
                // Positive labels carry an explicit plus sign. 33 (51) is SIZE +1, and in general
                // code 50 + n gives SIZE +n.
                case "33":
                    value = "SIZE +1";
                    break;
                case "34":
                    value = "SIZE +2";
                    break;
                case "35":
                    value = "SIZE +3";
                    break;
                case "36":
                    value = "SIZE +4";
                    break;
                case "37":
                    value = "SIZE +5";
                    break;
                case "38":
                    value = "SIZE +6";
                    break;
                case "39":
                    value = "SIZE +7";
                    break;
                case "3A":
                    value = "SIZE +8";
                    break;
                case "3B":
                    value = "SIZE +9";
                    break;
                case "3C":
                    value = "SIZE +10";
                    break;
                case "3D":
                    value = "SIZE +11";
                    break;
                case "3E":
                    value = "SIZE +12";
                    break;
                case "3F":
                    value = "SIZE +13";
                    break;
                case "40":
                    value = "SIZE +14";
                    break;
                case "41":
                    value = "SIZE +15";
                    break;
                case "42":
                    value = "SIZE +16";
                    break;
                case "43":
                    value = "SIZE +17";
                    break;
                case "44":
                    value = "SIZE +18";
                    break;
                case "45":
                    value = "SIZE +19";
                    break;
                case "46":
                    value = "SIZE +20";
                    break;
                case "47":
                    value = "SIZE +21";
                    break;
                case "48":
                    value = "SIZE +22";
                    break;
                case "49":
                    value = "SIZE +23";
                    break;
                case "4A":
                    value = "SIZE +24";
                    break;
                case "4B":
                    value = "SIZE +25";
                    break;
                case "4C":
                    value = "SIZE +26";
                    break;
                case "4D":
                    value = "SIZE +27";
                    break;
                case "4E":
                    value = "SIZE +28";
                    break;
                case "4F":
                    value = "SIZE +29";
                    break;
                case "50":
                    value = "SIZE +30";
                    break;
                case "51":
                    value = "SIZE +31";
                    break;
                case "52":
                    value = "SIZE +32";
                    break;
                case "53":
                    value = "SIZE +33";
                    break;
                case "54":
                    value = "SIZE +34";
                    break;
                case "55":
                    value = "SIZE +35";
                    break;
                case "56":
                    value = "SIZE +36";
                    break;
                case "57":
                    value = "SIZE +37";
                    break;
                case "58":
                    value = "SIZE +38";
                    break;
                case "59":
                    value = "SIZE +39";
                    break;
                case "5A":
                    value = "SIZE +40";
                    break;
                case "5B":
                    value = "SIZE +41";
                    break;
                case "5C":
                    value = "SIZE +42";
                    break;
                case "5D":
                    value = "SIZE +43";
                    break;
                case "5E":
                    value = "SIZE +44";
                    break;
                case "5F":
                    value = "SIZE +45";
                    break;
                case "60":
                    value = "SIZE +46";
                    break;
                case "61":
                    value = "SIZE +47";
                    break;
                case "62":
                    value = "SIZE +48";
                    break;
                case "63":
                    value = "SIZE +49";
                    break;
                // Top of the range: 64 (which is 100) gives SIZE +50. Anything higher returns
                // null.
                case "64":
                    value = "SIZE +50";
                    break;
            }
            // Returns null when nothing matched, with no exception, so callers must handle the
            // null case.
            return value;
        }
        /// <summary>
        /// Turns a size label into the two-character upper-case hex code used as the SetValue
        /// value. The code is the signed offset plus 50, zero-padded to two digits. Examples: SIZE
        /// -50 gives 00, "0" gives 32, SIZE +25 gives 4B (75) and SIZE +50 gives 64. Exactly the
        /// 101 labels from GetParameters are accepted, compared after upper-casing.
        /// </summary>
        private static string ConvertHSizeMDMToCLI(string data)
        {
            // Any label without a case leaves this null, so an unrecognised setting travels to
            // HandleRequest as a null value.
            String value = null;
            // Only letter case is normalised. "size +10" matches "SIZE +10" and returns "3C" (60).
            // "SIZE 10" without the plus sign, "SIZE +010" and strings with extra spaces all
            // return null.
            switch (data.ToUpper())
            {
                // Negative labels count toward zero while the returned code counts up from 00.
                case "SIZE -50":
                    value = "00";
                    break;
                case "SIZE -49":
                    value = "01";
                    break;
                case "SIZE -48":
                    value = "02";
                    break;
                case "SIZE -47":
                    value = "03";
                    break;
                case "SIZE -46":
                    value = "04";
                    break;
                case "SIZE -45":
                    value = "05";
                    break;
                case "SIZE -44":
                    value = "06";
                    break;
                case "SIZE -43":
                    value = "07";
                    break;
                case "SIZE -42":
                    value = "08";
                    break;
                case "SIZE -41":
                    value = "09";
                    break;
                case "SIZE -40":
                    value = "0A";
                    break;
                case "SIZE -39":
                    value = "0B";
                    break;
                case "SIZE -38":
                    value = "0C";
                    break;
                case "SIZE -37":
                    value = "0D";
                    break;
                case "SIZE -36":
                    value = "0E";
                    break;
                case "SIZE -35":
                    value = "0F";
                    break;
                case "SIZE -34":
                    value = "10";
                    break;
                case "SIZE -33":
                    value = "11";
                    break;
                case "SIZE -32":
                    value = "12";
                    break;
                case "SIZE -31":
                    value = "13";
                    break;
                case "SIZE -30":
                    value = "14";
                    break;
                case "SIZE -29":
                    value = "15";
                    break;
                case "SIZE -28":
                    value = "16";
                    break;
                case "SIZE -27":
                    value = "17";
                    break;
                case "SIZE -26":
                    value = "18";
                    break;
                case "SIZE -25":
                    value = "19";
                    break;
                case "SIZE -24":
                    value = "1A";
                    break;
                case "SIZE -23":
                    value = "1B";
                    break;
                case "SIZE -22":
                    value = "1C";
                    break;
                case "SIZE -21":
                    value = "1D";
                    break;
                case "SIZE -20":
                    value = "1E";
                    break;
                case "SIZE -19":
                    value = "1F";
                    break;
                case "SIZE -18":
                    value = "20";
                    break;
                case "SIZE -17":
                    value = "21";
                    break;
                case "SIZE -16":
                    value = "22";
                    break;
                case "SIZE -15":
                    value = "23";
                    break;
                case "SIZE -14":
                    value = "24";
                    break;
                case "SIZE -13":
                    value = "25";
                    break;
                case "SIZE -12":
                    value = "26";
                    break;
                case "SIZE -11":
                    value = "27";
                    break;
                case "SIZE -10":
                    value = "28";
                    break;
                case "SIZE -9":
                    value = "29";
                    break;
                case "SIZE -8":
                    value = "2A";
                    break;
                case "SIZE -7":
                    value = "2B";
                    break;
                case "SIZE -6":
                    value = "2C";
                    break;
                case "SIZE -5":
                    value = "2D";
                    break;
                case "SIZE -4":
                    value = "2E";
                    break;
                case "SIZE -3":
                    value = "2F";
                    break;
                case "SIZE -2":
                    value = "30";
                    break;
                // Last negative label: SIZE -1 gives 31 (which is 49).
                case "SIZE -1":
                    value = "31";
                    break;
                // The centre is the bare "0". "SIZE 0", "SIZE +0" and "SIZE -0" have no case and
                // return null.
                case "0":
                    value = "32";
                    break;
                // Positive labels must include the plus sign. SIZE +1 gives 33 (51) and SIZE +10
                // gives 3C (60).
                case "SIZE +1":
                    value = "33";
                    break;
                case "SIZE +2":
                    value = "34";
                    break;
                case "SIZE +3":
                    value = "35";
                    break;
                case "SIZE +4":
                    value = "36";
                    break;
                case "SIZE +5":
                    value = "37";
                    break;
                case "SIZE +6":
                    value = "38";
                    break;
                case "SIZE +7":
                    value = "39";
                    break;
                case "SIZE +8":
                    value = "3A";
                    break;
                case "SIZE +9":
                    value = "3B";
                    break;
                case "SIZE +10":
                    value = "3C";
                    break;
                case "SIZE +11":
                    value = "3D";
                    break;
                case "SIZE +12":
                    value = "3E";
                    break;
                case "SIZE +13":
                    value = "3F";
                    break;
                case "SIZE +14":
                    value = "40";
                    break;
                case "SIZE +15":
                    value = "41";
                    break;
                case "SIZE +16":
                    value = "42";
                    break;
                case "SIZE +17":
                    value = "43";
                    break;
                case "SIZE +18":
                    value = "44";
                    break;
                case "SIZE +19":
                    value = "45";
                    break;
                case "SIZE +20":
                    value = "46";
                    break;
                case "SIZE +21":
                    value = "47";
                    break;
                case "SIZE +22":
                    value = "48";
                    break;
                case "SIZE +23":
                    value = "49";
                    break;
                case "SIZE +24":
                    value = "4A";
                    break;
                case "SIZE +25":
                    value = "4B";
                    break;
                case "SIZE +26":
                    value = "4C";
                    break;
                case "SIZE +27":
                    value = "4D";
                    break;
                case "SIZE +28":
                    value = "4E";
                    break;
                case "SIZE +29":
                    value = "4F";
                    break;
                case "SIZE +30":
                    value = "50";
                    break;
                case "SIZE +31":
                    value = "51";
                    break;
                case "SIZE +32":
                    value = "52";
                    break;
                case "SIZE +33":
                    value = "53";
                    break;
                case "SIZE +34":
                    value = "54";
                    break;
                case "SIZE +35":
                    value = "55";
                    break;
                case "SIZE +36":
                    value = "56";
                    break;
                case "SIZE +37":
                    value = "57";
                    break;
                case "SIZE +38":
                    value = "58";
                    break;
                case "SIZE +39":
                    value = "59";
                    break;
                case "SIZE +40":
                    value = "5A";
                    break;
                case "SIZE +41":
                    value = "5B";
                    break;
                case "SIZE +42":
                    value = "5C";
                    break;
                case "SIZE +43":
                    value = "5D";
                    break;
                case "SIZE +44":
                    value = "5E";
                    break;
                case "SIZE +45":
                    value = "5F";
                    break;
                case "SIZE +46":
                    value = "60";
                    break;
                case "SIZE +47":
                    value = "61";
                    break;
                case "SIZE +48":
                    value = "62";
                    break;
                case "SIZE +49":
                    value = "63";
                    break;
                // Largest label handled. SIZE +51 and above return null.
                case "SIZE +50":
                    value = "64";
                    break;
            }
            // When a case matched, the returned code is always two characters, with hex letters in
            // upper case.
            return value;
        }

        /// <summary>
        /// Builds the list of selectable size values. req is not used, so the content is identical
        /// for every request. A fresh outer list containing one fresh inner list is created on each
        /// call, so callers can modify the result safely in isolation. It is returned typed as
        /// object, while the runtime type is List&lt;IList&lt;string&gt;&gt;.
        /// </summary>
        public static object GetParameters(MDMControlRequest req)
        {
            // for keeping the values in order, we will use nested arrays

            IList<IList<string>> parameters = new List<IList<string>>();

            // Holds all 101 labels in code order. The label at index i converts through
            // ConvertHSizeMDMToCLI to i in two hex digits. For example, index 75 is "SIZE +25",
            // which converts to 4B.
            IList<string> list1 = new List<string>();
            // Entries follow the switch cases from code 00 upward. Keeping that order keeps list
            // index and code aligned.
            list1.Add("SIZE -50");
            list1.Add("SIZE -49");
            list1.Add("SIZE -48");
            list1.Add("SIZE -47");
            list1.Add("SIZE -46");
            list1.Add("SIZE -45");
            list1.Add("SIZE -44");
            list1.Add("SIZE -43");
            list1.Add("SIZE -42");
            list1.Add("SIZE -41");
            list1.Add("SIZE -40");
            list1.Add("SIZE -39");
            list1.Add("SIZE -38");
            list1.Add("SIZE -37");
            list1.Add("SIZE -36");
            list1.Add("SIZE -35");
            list1.Add("SIZE -34");
            list1.Add("SIZE -33");
            list1.Add("SIZE -32");
            list1.Add("SIZE -31");
            list1.Add("SIZE -30");
            list1.Add("SIZE -29");
            list1.Add("SIZE -28");
            list1.Add("SIZE -27");
            list1.Add("SIZE -26");
            list1.Add("SIZE -25");
            list1.Add("SIZE -24");
            list1.Add("SIZE -23");
            list1.Add("SIZE -22");
            list1.Add("SIZE -21");
            list1.Add("SIZE -20");
            list1.Add("SIZE -19");
            list1.Add("SIZE -18");
            list1.Add("SIZE -17");
            list1.Add("SIZE -16");
            list1.Add("SIZE -15");
            list1.Add("SIZE -14");
            list1.Add("SIZE -13");
            list1.Add("SIZE -12");
            list1.Add("SIZE -11");
            list1.Add("SIZE -10");
            list1.Add("SIZE -9");
            list1.Add("SIZE -8");
            list1.Add("SIZE -7");
            list1.Add("SIZE -6");
            list1.Add("SIZE -5");
            list1.Add("SIZE -4");
            list1.Add("SIZE -3");
            list1.Add("SIZE -2");
            list1.Add("SIZE -1");
            // Index 50, the centre entry, spelled "0" exactly as in both switches.
            list1.Add("0");
            list1.Add("SIZE +1");
            list1.Add("SIZE +2");
            list1.Add("SIZE +3");
            list1.Add("SIZE +4");
            list1.Add("SIZE +5");
            list1.Add("SIZE +6");
            list1.Add("SIZE +7");
            list1.Add("SIZE +8");
            list1.Add("SIZE +9");
            list1.Add("SIZE +10");
            list1.Add("SIZE +11");
            list1.Add("SIZE +12");
            list1.Add("SIZE +13");
            list1.Add("SIZE +14");
            list1.Add("SIZE +15");
            list1.Add("SIZE +16");
            list1.Add("SIZE +17");
            list1.Add("SIZE +18");
            list1.Add("SIZE +19");
            list1.Add("SIZE +20");
            list1.Add("SIZE +21");
            list1.Add("SIZE +22");
            list1.Add("SIZE +23");
            list1.Add("SIZE +24");
            list1.Add("SIZE +25");
            list1.Add("SIZE +26");
            list1.Add("SIZE +27");
            list1.Add("SIZE +28");
            list1.Add("SIZE +29");
            list1.Add("SIZE +30");
            list1.Add("SIZE +31");
            list1.Add("SIZE +32");
            list1.Add("SIZE +33");
            list1.Add("SIZE +34");
            list1.Add("SIZE +35");
            list1.Add("SIZE +36");
            list1.Add("SIZE +37");
            list1.Add("SIZE +38");
            list1.Add("SIZE +39");
            list1.Add("SIZE +40");
            list1.Add("SIZE +41");
            list1.Add("SIZE +42");
            list1.Add("SIZE +43");
            list1.Add("SIZE +44");
            list1.Add("SIZE +45");
            list1.Add("SIZE +46");
            list1.Add("SIZE +47");
            list1.Add("SIZE +48");
            list1.Add("SIZE +49");
            // Index 100, the final entry, pairing with code 64.
            list1.Add("SIZE +50");
            // The inner list is added once, so the outer list always has a single element.
            parameters.Add(list1);

            // Returned as object, so callers cannot tell from the signature that this is a nested
            // list of strings.
            return parameters;
        }


    }
}
