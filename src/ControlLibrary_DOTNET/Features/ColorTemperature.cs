/*
 * Translates color temperature settings between text labels and two-character hex codes, and
 * forwards requests to DriverHelper.Helper with the fixed command code "xu". The scale has 101
 * steps: TXT_WARM50 down to TXT_WARM1, then the plain label "0", then TXT_COOL1 up to TXT_COOL50.
 * These steps pair in order with the hex codes "00" through "64". HandleRequest uses
 * ConvertColorTemperatureMDMToCLI to turn a label into its code when a value is set. GetParameters
 * hands out the same 101 labels as the list of choices, built by AddParameters in code order. The
 * only field is the command code string, which nothing here reassigns.
 */
using System;

namespace ControlLibrary_DOTNET.Features
{
    public class ColorTemperature
    {
        /// <summary>
        /// Two-letter command code sent with every request this class forwards; both the set and
        /// the non-set path in HandleRequest pass it unchanged.
        /// </summary>
        private static string _commandCode = "xu";

        /// <summary>
        /// Chooses the data from the command: SetValue converts request.Settings from a label to
        /// its hex code, and anything else sends "ff". The helper's string result is returned as it
        /// is. Example: SetValue with Settings "TXT_COOL10" sends data "3C" with code "xu". With
        /// SetValue, a null Settings throws NullReferenceException inside the converter. An
        /// unrecognised label yields null data, which is still passed to the helper.
        /// </summary>
        public static string HandleRequest(ControlLibrary_DOTNET.Common.MDMControlRequest request)
        {
            string data;

            if (request.Command == Common.MDMControlCommand.SetValue)
            {
                // The label is matched case-insensitively, so "txt_cool10" and "TXT_COOL10" give
                // the same code.
                data = ConvertColorTemperatureMDMToCLI(request.Settings);
            }
            else
            {
                // Every command other than SetValue sends the fixed data "ff", which is outside
                // the "00"–"64" range that ConvertColorTemperatureMDMToCLI returns.
                data = "ff";
            }

            // The helper's reply is returned without inspection; this method never calls
            // ConvertColorTemperatureCLIToMDM, so a hex code in the reply is not turned back into
            // a label here.
            return DriverHelper.Helper.HandleRequest(request, _commandCode, data);
        }

        /// <summary>
        /// Reverse of ConvertColorTemperatureMDMToCLI: maps a hex code "00"–"64" to its label,
        /// symmetric around "32". Codes below "32" give TXT_WARM(0x32 − code), and codes above give
        /// TXT_COOL(code − 0x32). Example: "3C" is 60, and 60 − 50 = 10, so TXT_COOL10; "29" is 41,
        /// and 50 − 41 = 9, so TXT_WARM9. Any code outside the table, including empty or
        /// three-character strings, returns null.
        /// </summary>
        private static string ConvertColorTemperatureCLIToMDM(string data)
        {
            // Stays null unless one of the cases below matches.
            string returnData = null;

            // Upper-casing lets lowercase hex such as "3c" hit the uppercase case labels; a null
            // argument throws here before any case is tried.
            switch (data.ToUpper())
            {
                // The warm side starts here: the lowest code is the warmest step, and the warm
                // number falls by one as the code rises.
                case "00":
                    returnData = "TXT_WARM50";
                    break;
                case "01":
                    returnData = "TXT_WARM49";
                    break;
                case "02":
                    returnData = "TXT_WARM48";
                    break;
                case "03":
                    returnData = "TXT_WARM47";
                    break;
                case "04":
                    returnData = "TXT_WARM46";
                    break;
                case "05":
                    returnData = "TXT_WARM45";
                    break;
                case "06":
                    returnData = "TXT_WARM44";
                    break;
                case "07":
                    returnData = "TXT_WARM43";
                    break;
                case "08":
                    returnData = "TXT_WARM42";
                    break;
                case "09":
                    returnData = "TXT_WARM41";
                    break;
                case "0A":
                    returnData = "TXT_WARM40";
                    break;
                case "0B":
                    returnData = "TXT_WARM39";
                    break;
                case "0C":
                    returnData = "TXT_WARM38";
                    break;
                case "0D":
                    returnData = "TXT_WARM37";
                    break;
                case "0E":
                    returnData = "TXT_WARM36";
                    break;
                case "0F":
                    returnData = "TXT_WARM35";
                    break;
                case "10":
                    returnData = "TXT_WARM34";
                    break;
                case "11":
                    returnData = "TXT_WARM33";
                    break;
                case "12":
                    returnData = "TXT_WARM32";
                    break;
                case "13":
                    returnData = "TXT_WARM31";
                    break;
                case "14":
                    returnData = "TXT_WARM30";
                    break;
                case "15":
                    returnData = "TXT_WARM29";
                    break;
                case "16":
                    returnData = "TXT_WARM28";
                    break;
                case "17":
                    returnData = "TXT_WARM27";
                    break;
                case "18":
                    returnData = "TXT_WARM26";
                    break;
                case "19":
                    returnData = "TXT_WARM25";
                    break;
                case "1A":
                    returnData = "TXT_WARM24";
                    break;
                case "1B":
                    returnData = "TXT_WARM23";
                    break;
                case "1C":
                    returnData = "TXT_WARM22";
                    break;
                case "1D":
                    returnData = "TXT_WARM21";
                    break;
                case "1E":
                    returnData = "TXT_WARM20";
                    break;
                case "1F":
                    returnData = "TXT_WARM19";
                    break;
                case "20":
                    returnData = "TXT_WARM18";
                    break;
                case "21":
                    returnData = "TXT_WARM17";
                    break;
                case "22":
                    returnData = "TXT_WARM16";
                    break;
                case "23":
                    returnData = "TXT_WARM15";
                    break;
                case "24":
                    returnData = "TXT_WARM14";
                    break;
                case "25":
                    returnData = "TXT_WARM13";
                    break;
                case "26":
                    returnData = "TXT_WARM12";
                    break;
                case "27":
                    returnData = "TXT_WARM11";
                    break;
                case "28":
                    returnData = "TXT_WARM10";
                    break;
                case "29":
                    returnData = "TXT_WARM9";
                    break;
                case "2A":
                    returnData = "TXT_WARM8";
                    break;
                case "2B":
                    returnData = "TXT_WARM7";
                    break;
                case "2C":
                    returnData = "TXT_WARM6";
                    break;
                case "2D":
                    returnData = "TXT_WARM5";
                    break;
                case "2E":
                    returnData = "TXT_WARM4";
                    break;
                case "2F":
                    returnData = "TXT_WARM3";
                    break;
                case "30":
                    returnData = "TXT_WARM2";
                    break;
                case "31":
                    returnData = "TXT_WARM1";
                    break;
                // "32" is the midpoint of the scale and maps to the bare string "0", not a TXT_
                // label; AddParameters and ConvertColorTemperatureMDMToCLI use the same "0".
                case "32":
                    returnData = "0";
                    break;
                // The cool side begins right after the midpoint, with the cool number rising along
                // with the code.
                case "33":
                    returnData = "TXT_COOL1";
                    break;
                case "34":
                    returnData = "TXT_COOL2";
                    break;
                case "35":
                    returnData = "TXT_COOL3";
                    break;
                case "36":
                    returnData = "TXT_COOL4";
                    break;
                case "37":
                    returnData = "TXT_COOL5";
                    break;
                case "38":
                    returnData = "TXT_COOL6";
                    break;
                case "39":
                    returnData = "TXT_COOL7";
                    break;
                case "3A":
                    returnData = "TXT_COOL8";
                    break;
                case "3B":
                    returnData = "TXT_COOL9";
                    break;
                case "3C":
                    returnData = "TXT_COOL10";
                    break;
                case "3D":
                    returnData = "TXT_COOL11";
                    break;
                case "3E":
                    returnData = "TXT_COOL12";
                    break;
                case "3F":
                    returnData = "TXT_COOL13";
                    break;
                case "40":
                    returnData = "TXT_COOL14";
                    break;
                case "41":
                    returnData = "TXT_COOL15";
                    break;
                case "42":
                    returnData = "TXT_COOL16";
                    break;
                case "43":
                    returnData = "TXT_COOL17";
                    break;
                case "44":
                    returnData = "TXT_COOL18";
                    break;
                case "45":
                    returnData = "TXT_COOL19";
                    break;
                case "46":
                    returnData = "TXT_COOL20";
                    break;
                case "47":
                    returnData = "TXT_COOL21";
                    break;
                case "48":
                    returnData = "TXT_COOL22";
                    break;
                case "49":
                    returnData = "TXT_COOL23";
                    break;
                case "4A":
                    returnData = "TXT_COOL24";
                    break;
                case "4B":
                    returnData = "TXT_COOL25";
                    break;
                case "4C":
                    returnData = "TXT_COOL26";
                    break;
                case "4D":
                    returnData = "TXT_COOL27";
                    break;
                case "4E":
                    returnData = "TXT_COOL28";
                    break;
                case "4F":
                    returnData = "TXT_COOL29";
                    break;
                case "50":
                    returnData = "TXT_COOL30";
                    break;
                case "51":
                    returnData = "TXT_COOL31";
                    break;
                case "52":
                    returnData = "TXT_COOL32";
                    break;
                case "53":
                    returnData = "TXT_COOL33";
                    break;
                case "54":
                    returnData = "TXT_COOL34";
                    break;
                case "55":
                    returnData = "TXT_COOL35";
                    break;
                case "56":
                    returnData = "TXT_COOL36";
                    break;
                case "57":
                    returnData = "TXT_COOL37";
                    break;
                case "58":
                    returnData = "TXT_COOL38";
                    break;
                case "59":
                    returnData = "TXT_COOL39";
                    break;
                case "5A":
                    returnData = "TXT_COOL40";
                    break;
                case "5B":
                    returnData = "TXT_COOL41";
                    break;
                case "5C":
                    returnData = "TXT_COOL42";
                    break;
                case "5D":
                    returnData = "TXT_COOL43";
                    break;
                case "5E":
                    returnData = "TXT_COOL44";
                    break;
                case "5F":
                    returnData = "TXT_COOL45";
                    break;
                case "60":
                    returnData = "TXT_COOL46";
                    break;
                case "61":
                    returnData = "TXT_COOL47";
                    break;
                case "62":
                    returnData = "TXT_COOL48";
                    break;
                case "63":
                    returnData = "TXT_COOL49";
                    break;
                // "64", decimal 100, is the last code; nothing above it is mapped.
                case "64":
                    returnData = "TXT_COOL50";
                    break;
            }

            // Null means the code was not one of the 101 table entries.
            return returnData;
        }



        /// <summary>
        /// Maps a label to its two-character uppercase hex code by exact, case-insensitive
        /// comparison against each of the 101 labels in turn. Example: "TXT_WARM9" gives 50 − 9 =
        /// 41 = 0x29, so "29"; "0" gives "32"; "TXT_COOL50" gives 50 + 50 = 100 = 0x64, so "64".
        /// Matching uses equality, not prefixes, so "TXT_WARM5" never takes the TXT_WARM50 branch.
        /// Unlisted text such as "TXT_COOL51" or "00" returns null.
        /// </summary>
        private static string ConvertColorTemperatureMDMToCLI(string data)
        {
            // Returned as null when no branch below matches.
            string returnData = null;

            // Each branch upper-cases data again; because every label is distinct, branch order
            // does not change the result, only how many comparisons run before a match.
            if (data.ToUpper() == "TXT_WARM50")
                returnData = "00";
            else if (data.ToUpper() == "TXT_WARM49")
                returnData = "01";
            else if (data.ToUpper() == "TXT_WARM48")
                returnData = "02";
            else if (data.ToUpper() == "TXT_WARM47")
                returnData = "03";
            else if (data.ToUpper() == "TXT_WARM46")
                returnData = "04";
            else if (data.ToUpper() == "TXT_WARM45")
                returnData = "05";
            else if (data.ToUpper() == "TXT_WARM44")
                returnData = "06";
            else if (data.ToUpper() == "TXT_WARM43")
                returnData = "07";
            else if (data.ToUpper() == "TXT_WARM42")
                returnData = "08";
            else if (data.ToUpper() == "TXT_WARM41")
                returnData = "09";
            else if (data.ToUpper() == "TXT_WARM40")
                returnData = "0A";
            else if (data.ToUpper() == "TXT_WARM39")
                returnData = "0B";
            else if (data.ToUpper() == "TXT_WARM38")
                returnData = "0C";
            else if (data.ToUpper() == "TXT_WARM37")
                returnData = "0D";
            else if (data.ToUpper() == "TXT_WARM36")
                returnData = "0E";
            else if (data.ToUpper() == "TXT_WARM35")
                returnData = "0F";
            else if (data.ToUpper() == "TXT_WARM34")
                returnData = "10";
            else if (data.ToUpper() == "TXT_WARM33")
                returnData = "11";
            else if (data.ToUpper() == "TXT_WARM32")
                returnData = "12";
            else if (data.ToUpper() == "TXT_WARM31")
                returnData = "13";
            else if (data.ToUpper() == "TXT_WARM30")
                returnData = "14";
            else if (data.ToUpper() == "TXT_WARM29")
                returnData = "15";
            else if (data.ToUpper() == "TXT_WARM28")
                returnData = "16";
            else if (data.ToUpper() == "TXT_WARM27")
                returnData = "17";
            else if (data.ToUpper() == "TXT_WARM26")
                returnData = "18";
            else if (data.ToUpper() == "TXT_WARM25")
                returnData = "19";
            else if (data.ToUpper() == "TXT_WARM24")
                returnData = "1A";
            else if (data.ToUpper() == "TXT_WARM23")
                returnData = "1B";
            else if (data.ToUpper() == "TXT_WARM22")
                returnData = "1C";
            else if (data.ToUpper() == "TXT_WARM21")
                returnData = "1D";
            else if (data.ToUpper() == "TXT_WARM20")
                returnData = "1E";
            else if (data.ToUpper() == "TXT_WARM19")
                returnData = "1F";
            else if (data.ToUpper() == "TXT_WARM18")
                returnData = "20";
            else if (data.ToUpper() == "TXT_WARM17")
                returnData = "21";
            else if (data.ToUpper() == "TXT_WARM16")
                returnData = "22";
            else if (data.ToUpper() == "TXT_WARM15")
                returnData = "23";
            else if (data.ToUpper() == "TXT_WARM14")
                returnData = "24";
            else if (data.ToUpper() == "TXT_WARM13")
                returnData = "25";
            else if (data.ToUpper() == "TXT_WARM12")
                returnData = "26";
            else if (data.ToUpper() == "TXT_WARM11")
                returnData = "27";
            else if (data.ToUpper() == "TXT_WARM10")
                returnData = "28";
            else if (data.ToUpper() == "TXT_WARM9")
                returnData = "29";
            else if (data.ToUpper() == "TXT_WARM8")
                returnData = "2A";
            else if (data.ToUpper() == "TXT_WARM7")
                returnData = "2B";
            else if (data.ToUpper() == "TXT_WARM6")
                returnData = "2C";
            else if (data.ToUpper() == "TXT_WARM5")
                returnData = "2D";
            else if (data.ToUpper() == "TXT_WARM4")
                returnData = "2E";
            else if (data.ToUpper() == "TXT_WARM3")
                returnData = "2F";
            else if (data.ToUpper() == "TXT_WARM2")
                returnData = "30";
            else if (data.ToUpper() == "TXT_WARM1")
                returnData = "31";
            else if (data.ToUpper() == "0")
                returnData = "32";
            else if (data.ToUpper() == "TXT_COOL1")
                returnData = "33";
            else if (data.ToUpper() == "TXT_COOL2")
                returnData = "34";
            else if (data.ToUpper() == "TXT_COOL3")
                returnData = "35";
            else if (data.ToUpper() == "TXT_COOL4")
                returnData = "36";
            else if (data.ToUpper() == "TXT_COOL5")
                returnData = "37";
            else if (data.ToUpper() == "TXT_COOL6")
                returnData = "38";
            else if (data.ToUpper() == "TXT_COOL7")
                returnData = "39";
            else if (data.ToUpper() == "TXT_COOL8")
                returnData = "3A";
            else if (data.ToUpper() == "TXT_COOL9")
                returnData = "3B";
            else if (data.ToUpper() == "TXT_COOL10")
                returnData = "3C";
            else if (data.ToUpper() == "TXT_COOL11")
                returnData = "3D";
            else if (data.ToUpper() == "TXT_COOL12")
                returnData = "3E";
            else if (data.ToUpper() == "TXT_COOL13")
                returnData = "3F";
            else if (data.ToUpper() == "TXT_COOL14")
                returnData = "40";
            else if (data.ToUpper() == "TXT_COOL15")
                returnData = "41";
            else if (data.ToUpper() == "TXT_COOL16")
                returnData = "42";
            else if (data.ToUpper() == "TXT_COOL17")
                returnData = "43";
            else if (data.ToUpper() == "TXT_COOL18")
                returnData = "44";
            else if (data.ToUpper() == "TXT_COOL19")
                returnData = "45";
            else if (data.ToUpper() == "TXT_COOL20")
                returnData = "46";
            else if (data.ToUpper() == "TXT_COOL21")
                returnData = "47";
            else if (data.ToUpper() == "TXT_COOL22")
                returnData = "48";
            else if (data.ToUpper() == "TXT_COOL23")
                returnData = "49";
            else if (data.ToUpper() == "TXT_COOL24")
                returnData = "4A";
            else if (data.ToUpper() == "TXT_COOL25")
                returnData = "4B";
            else if (data.ToUpper() == "TXT_COOL26")
                returnData = "4C";
            else if (data.ToUpper() == "TXT_COOL27")
                returnData = "4D";
            else if (data.ToUpper() == "TXT_COOL28")
                returnData = "4E";
            else if (data.ToUpper() == "TXT_COOL29")
                returnData = "4F";
            else if (data.ToUpper() == "TXT_COOL30")
                returnData = "50";
            else if (data.ToUpper() == "TXT_COOL31")
                returnData = "51";
            else if (data.ToUpper() == "TXT_COOL32")
                returnData = "52";
            else if (data.ToUpper() == "TXT_COOL33")
                returnData = "53";
            else if (data.ToUpper() == "TXT_COOL34")
                returnData = "54";
            else if (data.ToUpper() == "TXT_COOL35")
                returnData = "55";
            else if (data.ToUpper() == "TXT_COOL36")
                returnData = "56";
            else if (data.ToUpper() == "TXT_COOL37")
                returnData = "57";
            else if (data.ToUpper() == "TXT_COOL38")
                returnData = "58";
            else if (data.ToUpper() == "TXT_COOL39")
                returnData = "59";
            else if (data.ToUpper() == "TXT_COOL40")
                returnData = "5A";
            else if (data.ToUpper() == "TXT_COOL41")
                returnData = "5B";
            else if (data.ToUpper() == "TXT_COOL42")
                returnData = "5C";
            else if (data.ToUpper() == "TXT_COOL43")
                returnData = "5D";
            else if (data.ToUpper() == "TXT_COOL44")
                returnData = "5E";
            else if (data.ToUpper() == "TXT_COOL45")
                returnData = "5F";
            else if (data.ToUpper() == "TXT_COOL46")
                returnData = "60";
            else if (data.ToUpper() == "TXT_COOL47")
                returnData = "61";
            else if (data.ToUpper() == "TXT_COOL48")
                returnData = "62";
            else if (data.ToUpper() == "TXT_COOL49")
                returnData = "63";
            else if (data.ToUpper() == "TXT_COOL50")
                returnData = "64";

            // HandleRequest passes this value straight on as the data, null included.
            return returnData;
        }

        /// <summary>
        /// Builds a new list of the 101 labels in scale order, so an entry's index equals the
        /// numeric value of its hex code. Index 0 is TXT_WARM50 ("00"), index 50 is "0" ("32") and
        /// index 100 is TXT_COOL50 ("64"). The labels are exactly those
        /// ConvertColorTemperatureMDMToCLI accepts, so any entry can be sent back as a SetValue
        /// setting. A fresh list is built on every call, so a caller may change its copy without
        /// affecting later calls.
        /// </summary>
        public static System.Collections.Generic.List<string> AddParameters()
        {
            System.Collections.Generic.List<string> listParam = new System.Collections.Generic.List<string>();
            // Warmest step first, matching code "00".
            listParam.Add("TXT_WARM50");
            listParam.Add("TXT_WARM49");
            listParam.Add("TXT_WARM48");
            listParam.Add("TXT_WARM47");
            listParam.Add("TXT_WARM46");
            listParam.Add("TXT_WARM45");
            listParam.Add("TXT_WARM44");
            listParam.Add("TXT_WARM43");
            listParam.Add("TXT_WARM42");
            listParam.Add("TXT_WARM41");
            listParam.Add("TXT_WARM40");
            listParam.Add("TXT_WARM39");
            listParam.Add("TXT_WARM38");
            listParam.Add("TXT_WARM37");
            listParam.Add("TXT_WARM36");
            listParam.Add("TXT_WARM35");
            listParam.Add("TXT_WARM34");
            listParam.Add("TXT_WARM33");
            listParam.Add("TXT_WARM32");
            listParam.Add("TXT_WARM31");
            listParam.Add("TXT_WARM30");
            listParam.Add("TXT_WARM29");
            listParam.Add("TXT_WARM28");
            listParam.Add("TXT_WARM27");
            listParam.Add("TXT_WARM26");
            listParam.Add("TXT_WARM25");
            listParam.Add("TXT_WARM24");
            listParam.Add("TXT_WARM23");
            listParam.Add("TXT_WARM22");
            listParam.Add("TXT_WARM21");
            listParam.Add("TXT_WARM20");
            listParam.Add("TXT_WARM19");
            listParam.Add("TXT_WARM18");
            listParam.Add("TXT_WARM17");
            listParam.Add("TXT_WARM16");
            listParam.Add("TXT_WARM15");
            listParam.Add("TXT_WARM14");
            listParam.Add("TXT_WARM13");
            listParam.Add("TXT_WARM12");
            listParam.Add("TXT_WARM11");
            listParam.Add("TXT_WARM10");
            listParam.Add("TXT_WARM9");
            listParam.Add("TXT_WARM8");
            listParam.Add("TXT_WARM7");
            listParam.Add("TXT_WARM6");
            listParam.Add("TXT_WARM5");
            listParam.Add("TXT_WARM4");
            listParam.Add("TXT_WARM3");
            listParam.Add("TXT_WARM2");
            listParam.Add("TXT_WARM1");
            // Midpoint entry at index 50; its text is the bare "0", the same string the converters
            // use for code "32".
            listParam.Add("0");
            // Cool steps follow in rising order.
            listParam.Add("TXT_COOL1");
            listParam.Add("TXT_COOL2");
            listParam.Add("TXT_COOL3");
            listParam.Add("TXT_COOL4");
            listParam.Add("TXT_COOL5");
            listParam.Add("TXT_COOL6");
            listParam.Add("TXT_COOL7");
            listParam.Add("TXT_COOL8");
            listParam.Add("TXT_COOL9");
            listParam.Add("TXT_COOL10");
            listParam.Add("TXT_COOL11");
            listParam.Add("TXT_COOL12");
            listParam.Add("TXT_COOL13");
            listParam.Add("TXT_COOL14");
            listParam.Add("TXT_COOL15");
            listParam.Add("TXT_COOL16");
            listParam.Add("TXT_COOL17");
            listParam.Add("TXT_COOL18");
            listParam.Add("TXT_COOL19");
            listParam.Add("TXT_COOL20");
            listParam.Add("TXT_COOL21");
            listParam.Add("TXT_COOL22");
            listParam.Add("TXT_COOL23");
            listParam.Add("TXT_COOL24");
            listParam.Add("TXT_COOL25");
            listParam.Add("TXT_COOL26");
            listParam.Add("TXT_COOL27");
            listParam.Add("TXT_COOL28");
            listParam.Add("TXT_COOL29");
            listParam.Add("TXT_COOL30");
            listParam.Add("TXT_COOL31");
            listParam.Add("TXT_COOL32");
            listParam.Add("TXT_COOL33");
            listParam.Add("TXT_COOL34");
            listParam.Add("TXT_COOL35");
            listParam.Add("TXT_COOL36");
            listParam.Add("TXT_COOL37");
            listParam.Add("TXT_COOL38");
            listParam.Add("TXT_COOL39");
            listParam.Add("TXT_COOL40");
            listParam.Add("TXT_COOL41");
            listParam.Add("TXT_COOL42");
            listParam.Add("TXT_COOL43");
            listParam.Add("TXT_COOL44");
            listParam.Add("TXT_COOL45");
            listParam.Add("TXT_COOL46");
            listParam.Add("TXT_COOL47");
            listParam.Add("TXT_COOL48");
            listParam.Add("TXT_COOL49");
            // Last entry, index 100, pairs with code "64".
            listParam.Add("TXT_COOL50");

            return listParam;
        }

        /// <summary>
        /// Returns a list holding a single inner list of the allowed labels for the request's
        /// platform. Every platform code gets the 101-label list from AddParameters except "04",
        /// which gets a null inner list, so readers of the result must allow for a null entry. When
        /// the method returns, the outer list holds exactly one element. req and req.Platform are
        /// dereferenced at the first comparison, outside any try block, so a null there throws out
        /// of this method.
        /// </summary>
        public static object GetParameters(ControlLibrary_DOTNET.Common.MDMControlRequest req)
        {

            // The outer list is created first so it exists on every path, including the "04" path
            // where the inner list becomes null.
            System.Collections.Generic.IList<System.Collections.Generic.IList<string>> listOfList = new System.Collections.Generic.List<System.Collections.Generic.IList<string>>();
            // Starts as an empty list that each branch below replaces; if AddParameters threw
            // inside one of the try blocks, this empty list would be what is returned.
            System.Collections.Generic.IList<string> listParams = new System.Collections.Generic.List<string>();


            //Platform Conversion 
            if (req.Platform.Equals("00"))
            {
                // "00" takes the list with no exception handling, unlike the branches below.
                listParams = AddParameters();

            }
            else if (req.Platform.Equals("02") || req.Platform.Equals("01") || req.Platform.Equals("06") || req.Platform.Equals("07") || req.iswebOSModel(req.Platform))
            {
                // iswebOSModel runs only when Platform is none of "02", "01", "06" or "07",
                // because || stops at the first true comparison. Any platform it reports true for
                // is handled here, even "04" or "05", since those checks come later.
                try
                {
                    if (req != null)
                    {

                        listParams = AddParameters();
                    }
                }
                catch (Exception ex)
                {

                }
            }
            else if (req.Platform.Equals("04"))
                listParams = null;
            else if (req.Platform.Equals("05"))
            {
                // "05" gets the same list as the other non-"04" platforms; an exception here is
                // swallowed and leaves the empty starting list.
                try
                {

                    listParams = AddParameters();
                }
                catch (Exception ex)
                {

                }
            }
            else
            {
                // Platform codes not named above fall through to here and still receive the full
                // label list.
                try
                {
                    listParams = AddParameters();
                }
                catch (Exception ex)
                {

                }
            }

            // For "04" this adds a null element rather than an empty list.
            listOfList.Add(listParams);
            // Declared as object, so a caller needs a cast to IList<IList<string>> or a compatible
            // type to read the labels.
            return listOfList;
        }
    }
}
