/*
 * Converts color temperature settings between labels (W50 down to W1, then "0", then C1 up to C50)
 * and two-digit uppercase hex codes "00" to "64", and sends color temperature requests to
 * Helper.HandleRequest under the command code "xu". HandleRequest converts a SetValue request's
 * Settings through ConvertColorTemperatureMDMToCLI before forwarding it, and sends the fixed data
 * "ff" for other commands. AddParameters builds the list of all 101 codes by passing every label
 * through that same converter. GetParameters returns that list, or null for platform "04", as the
 * only entry of an outer list. ConvertColorTemperatureCLIToMDM holds the reverse table for strings
 * of the form XU.DATA1.xx.
 */
using System.Collections.Generic;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    /// <summary>
    /// Has only static members and keeps no per-request state. The switch, the if chain and the
    /// AddParameters list each cover the same 101 steps, so a step added to one and not the others
    /// makes lookups in that direction return null.
    /// </summary>
    public class ColorTemperature
    {
        /// <summary>
        /// Command code sent to Helper.HandleRequest with every color temperature request; the same
        /// letters, uppercased, form the XU prefix of the strings that
        /// ConvertColorTemperatureCLIToMDM recognises.
        /// </summary>
        private static string _commandCode = "xu";

        /// <summary>
        /// Builds the data part of the command, then hands the request, the command code and that
        /// data to Helper.HandleRequest.
        /// </summary>
        public static string HandleRequest(MDMControlRequest request)
        {
            // Only a SetValue command carries a value: its Settings label is turned into a hex
            // code, e.g. "W40" becomes "0A", while every other command sends "ff". A label outside
            // the table converts to null and that null is forwarded as the data; a null Settings
            // throws NullReferenceException from ToUpper inside the converter.
            var commandData = request.Command == MDMControlCommand.SetValue
                ? ConvertColorTemperatureMDMToCLI(request.Settings)
                : "ff";
            // The string produced by Helper.HandleRequest is returned to the caller unchanged.
            return Helper.HandleRequest(request, _commandCode, commandData);
        }

        /// <summary>
        /// Turns a string such as "XU.DATA1.0A" into its label. The last two characters are a hex
        /// step n from 00 to 64, and the label is W(50-n) below 50, "0" at exactly 50 and C(n-50)
        /// above it; e.g. 0A is 10, giving W40, and 3C is 60, giving C10. Any other text, including
        /// a different prefix or extra spaces, leaves the result null, and null input throws from
        /// ToUpper.
        /// </summary>
        private static string ConvertColorTemperatureCLIToMDM(string data) //COLOR TEMPERATURE
        {
            // Stays null unless a case below matches, since the switch has no default branch.
            string ConvertedColorTemperature = null;

            // The input is uppercased before matching and every case key is uppercase, so the
            // comparison ignores case; ToUpper uses the current culture.
            switch (data.ToUpper())
            {
                // Hex 00, the lowest code, maps to the highest W step, W50; each code above it
                // lowers the W number by one.
                case "XU.DATA1.00":
                    ConvertedColorTemperature = "W50";
                    break;
                case "XU.DATA1.01":
                    ConvertedColorTemperature = "W49";
                    break;
                case "XU.DATA1.02":
                    ConvertedColorTemperature = "W48";
                    break;
                case "XU.DATA1.03":
                    ConvertedColorTemperature = "W47";
                    break;
                case "XU.DATA1.04":
                    ConvertedColorTemperature = "W46";
                    break;
                case "XU.DATA1.05":
                    ConvertedColorTemperature = "W45";
                    break;
                case "XU.DATA1.06":
                    ConvertedColorTemperature = "W44";
                    break;
                case "XU.DATA1.07":
                    ConvertedColorTemperature = "W43";
                    break;
                case "XU.DATA1.08":
                    ConvertedColorTemperature = "W42";
                    break;
                case "XU.DATA1.09":
                    ConvertedColorTemperature = "W41";
                    break;
                // Hex digits A to F are uppercase in the keys, so a lowercase reply such as
                // "xu.data1.0a" matches here only through the ToUpper call above.
                case "XU.DATA1.0A":
                    ConvertedColorTemperature = "W40";
                    break;
                case "XU.DATA1.0B":
                    ConvertedColorTemperature = "W39";
                    break;
                case "XU.DATA1.0C":
                    ConvertedColorTemperature = "W38";
                    break;
                case "XU.DATA1.0D":
                    ConvertedColorTemperature = "W37";
                    break;
                case "XU.DATA1.0E":
                    ConvertedColorTemperature = "W36";
                    break;
                case "XU.DATA1.0F":
                    ConvertedColorTemperature = "W35";
                    break;
                case "XU.DATA1.10":
                    ConvertedColorTemperature = "W34";
                    break;
                case "XU.DATA1.11":
                    ConvertedColorTemperature = "W33";
                    break;
                case "XU.DATA1.12":
                    ConvertedColorTemperature = "W32";
                    break;
                case "XU.DATA1.13":
                    ConvertedColorTemperature = "W31";
                    break;
                case "XU.DATA1.14":
                    ConvertedColorTemperature = "W30";
                    break;
                case "XU.DATA1.15":
                    ConvertedColorTemperature = "W29";
                    break;
                case "XU.DATA1.16":
                    ConvertedColorTemperature = "W28";
                    break;
                case "XU.DATA1.17":
                    ConvertedColorTemperature = "W27";
                    break;
                case "XU.DATA1.18":
                    ConvertedColorTemperature = "W26";
                    break;
                case "XU.DATA1.19":
                    ConvertedColorTemperature = "W25";
                    break;
                case "XU.DATA1.1A":
                    ConvertedColorTemperature = "W24";
                    break;
                case "XU.DATA1.1B":
                    ConvertedColorTemperature = "W23";
                    break;
                case "XU.DATA1.1C":
                    ConvertedColorTemperature = "W22";
                    break;
                case "XU.DATA1.1D":
                    ConvertedColorTemperature = "W21";
                    break;
                case "XU.DATA1.1E":
                    ConvertedColorTemperature = "W20";
                    break;
                case "XU.DATA1.1F":
                    ConvertedColorTemperature = "W19";
                    break;
                // Hex 20 is decimal 32, so this step is W(50-32), i.e. W18; the hex value, not the
                // decimal-looking digits, sets the number.
                case "XU.DATA1.20":
                    ConvertedColorTemperature = "W18";
                    break;
                case "XU.DATA1.21":
                    ConvertedColorTemperature = "W17";
                    break;
                case "XU.DATA1.22":
                    ConvertedColorTemperature = "W16";
                    break;
                case "XU.DATA1.23":
                    ConvertedColorTemperature = "W15";
                    break;
                case "XU.DATA1.24":
                    ConvertedColorTemperature = "W14";
                    break;
                case "XU.DATA1.25":
                    ConvertedColorTemperature = "W13";
                    break;
                case "XU.DATA1.26":
                    ConvertedColorTemperature = "W12";
                    break;
                case "XU.DATA1.27":
                    ConvertedColorTemperature = "W11";
                    break;
                case "XU.DATA1.28":
                    ConvertedColorTemperature = "W10";
                    break;
                case "XU.DATA1.29":
                    ConvertedColorTemperature = "W9";
                    break;
                case "XU.DATA1.2A":
                    ConvertedColorTemperature = "W8";
                    break;
                case "XU.DATA1.2B":
                    ConvertedColorTemperature = "W7";
                    break;
                case "XU.DATA1.2C":
                    ConvertedColorTemperature = "W6";
                    break;
                case "XU.DATA1.2D":
                    ConvertedColorTemperature = "W5";
                    break;
                case "XU.DATA1.2E":
                    ConvertedColorTemperature = "W4";
                    break;
                case "XU.DATA1.2F":
                    ConvertedColorTemperature = "W3";
                    break;
                case "XU.DATA1.30":
                    ConvertedColorTemperature = "W2";
                    break;
                case "XU.DATA1.31":
                    ConvertedColorTemperature = "W1";
                    break;
                // Hex 32, decimal 50, is the middle of the range and maps to the bare label "0"
                // with no W or C prefix.
                case "XU.DATA1.32":
                    ConvertedColorTemperature = "0";
                    break;
                // From hex 33 upward the labels switch to the C series counting up from C1, so
                // code n gives C(n-50), e.g. 33 is 51, giving C1.
                case "XU.DATA1.33":
                    ConvertedColorTemperature = "C1";
                    break;
                case "XU.DATA1.34":
                    ConvertedColorTemperature = "C2";
                    break;
                case "XU.DATA1.35":
                    ConvertedColorTemperature = "C3";
                    break;
                case "XU.DATA1.36":
                    ConvertedColorTemperature = "C4";
                    break;
                case "XU.DATA1.37":
                    ConvertedColorTemperature = "C5";
                    break;
                case "XU.DATA1.38":
                    ConvertedColorTemperature = "C6";
                    break;
                case "XU.DATA1.39":
                    ConvertedColorTemperature = "C7";
                    break;
                case "XU.DATA1.3A":
                    ConvertedColorTemperature = "C8";
                    break;
                case "XU.DATA1.3B":
                    ConvertedColorTemperature = "C9";
                    break;
                case "XU.DATA1.3C":
                    ConvertedColorTemperature = "C10";
                    break;
                case "XU.DATA1.3D":
                    ConvertedColorTemperature = "C11";
                    break;
                case "XU.DATA1.3E":
                    ConvertedColorTemperature = "C12";
                    break;
                case "XU.DATA1.3F":
                    ConvertedColorTemperature = "C13";
                    break;
                case "XU.DATA1.40":
                    ConvertedColorTemperature = "C14";
                    break;
                case "XU.DATA1.41":
                    ConvertedColorTemperature = "C15";
                    break;
                case "XU.DATA1.42":
                    ConvertedColorTemperature = "C16";
                    break;
                case "XU.DATA1.43":
                    ConvertedColorTemperature = "C17";
                    break;
                case "XU.DATA1.44":
                    ConvertedColorTemperature = "C18";
                    break;
                case "XU.DATA1.45":
                    ConvertedColorTemperature = "C19";
                    break;
                case "XU.DATA1.46":
                    ConvertedColorTemperature = "C20";
                    break;
                case "XU.DATA1.47":
                    ConvertedColorTemperature = "C21";
                    break;
                case "XU.DATA1.48":
                    ConvertedColorTemperature = "C22";
                    break;
                case "XU.DATA1.49":
                    ConvertedColorTemperature = "C23";
                    break;
                case "XU.DATA1.4A":
                    ConvertedColorTemperature = "C24";
                    break;
                case "XU.DATA1.4B":
                    ConvertedColorTemperature = "C25";
                    break;
                case "XU.DATA1.4C":
                    ConvertedColorTemperature = "C26";
                    break;
                case "XU.DATA1.4D":
                    ConvertedColorTemperature = "C27";
                    break;
                case "XU.DATA1.4E":
                    ConvertedColorTemperature = "C28";
                    break;
                case "XU.DATA1.4F":
                    ConvertedColorTemperature = "C29";
                    break;
                case "XU.DATA1.50":
                    ConvertedColorTemperature = "C30";
                    break;
                case "XU.DATA1.51":
                    ConvertedColorTemperature = "C31";
                    break;
                case "XU.DATA1.52":
                    ConvertedColorTemperature = "C32";
                    break;
                case "XU.DATA1.53":
                    ConvertedColorTemperature = "C33";
                    break;
                case "XU.DATA1.54":
                    ConvertedColorTemperature = "C34";
                    break;
                case "XU.DATA1.55":
                    ConvertedColorTemperature = "C35";
                    break;
                case "XU.DATA1.56":
                    ConvertedColorTemperature = "C36";
                    break;
                case "XU.DATA1.57":
                    ConvertedColorTemperature = "C37";
                    break;
                case "XU.DATA1.58":
                    ConvertedColorTemperature = "C38";
                    break;
                case "XU.DATA1.59":
                    ConvertedColorTemperature = "C39";
                    break;
                case "XU.DATA1.5A":
                    ConvertedColorTemperature = "C40";
                    break;
                case "XU.DATA1.5B":
                    ConvertedColorTemperature = "C41";
                    break;
                case "XU.DATA1.5C":
                    ConvertedColorTemperature = "C42";
                    break;
                case "XU.DATA1.5D":
                    ConvertedColorTemperature = "C43";
                    break;
                case "XU.DATA1.5E":
                    ConvertedColorTemperature = "C44";
                    break;
                case "XU.DATA1.5F":
                    ConvertedColorTemperature = "C45";
                    break;
                case "XU.DATA1.60":
                    ConvertedColorTemperature = "C46";
                    break;
                case "XU.DATA1.61":
                    ConvertedColorTemperature = "C47";
                    break;
                case "XU.DATA1.62":
                    ConvertedColorTemperature = "C48";
                    break;
                case "XU.DATA1.63":
                    ConvertedColorTemperature = "C49";
                    break;
                // Hex 64, decimal 100, is the highest code handled; anything past it falls through
                // and returns null.
                case "XU.DATA1.64":
                    ConvertedColorTemperature = "C50";
                    break;

            }
            // Returns the matched label, or null when no case matched.
            return ConvertedColorTemperature;
        }

        //Function for Mdm to Cli conversion

        private static string ConvertColorTemperatureMDMToCLI(string data) //MDM_DATA_TO_CLI_DATA COLOR TEMPERATURE
        {
            // Inverse of the switch above: W(k) gives 50-k, "0" gives 50 and C(k) gives 50+k, each
            // written as two uppercase hex digits; e.g. "C10" gives 60, which is "3C". It stays
            // null when nothing matches, for example "W0", "C51" or a label with spaces, and
            // HandleRequest then forwards that null as the command data.
            string ConvertedColorTemperature = null;

            // The label is uppercased before each comparison, so "w50" and "W50" both give "00"; a
            // null label throws NullReferenceException at this first ToUpper call. Each code
            // produced here, read back as XU.DATA1 followed by that code, converts in
            // ConvertColorTemperatureCLIToMDM to the same label again.
            if (data.ToUpper() == "W50")
                ConvertedColorTemperature = "00";
            else if (data.ToUpper() == "W49")
                ConvertedColorTemperature = "01";
            else if (data.ToUpper() == "W48")
                ConvertedColorTemperature = "02";
            else if (data.ToUpper() == "W47")
                ConvertedColorTemperature = "03";
            else if (data.ToUpper() == "W46")
                ConvertedColorTemperature = "04";
            else if (data.ToUpper() == "W45")
                ConvertedColorTemperature = "05";
            else if (data.ToUpper() == "W44")
                ConvertedColorTemperature = "06";
            else if (data.ToUpper() == "W43")
                ConvertedColorTemperature = "07";
            else if (data.ToUpper() == "W42")
                ConvertedColorTemperature = "08";
            else if (data.ToUpper() == "W41")
                ConvertedColorTemperature = "09";
            else if (data.ToUpper() == "W40")
                ConvertedColorTemperature = "0A";
            else if (data.ToUpper() == "W39")
                ConvertedColorTemperature = "0B";
            else if (data.ToUpper() == "W38")
                ConvertedColorTemperature = "0C";
            else if (data.ToUpper() == "W37")
                ConvertedColorTemperature = "0D";
            else if (data.ToUpper() == "W36")
                ConvertedColorTemperature = "0E";
            else if (data.ToUpper() == "W35")
                ConvertedColorTemperature = "0F";
            else if (data.ToUpper() == "W34")
                ConvertedColorTemperature = "10";
            else if (data.ToUpper() == "W33")
                ConvertedColorTemperature = "11";
            else if (data.ToUpper() == "W32")
                ConvertedColorTemperature = "12";
            else if (data.ToUpper() == "W31")
                ConvertedColorTemperature = "13";
            else if (data.ToUpper() == "W30")
                ConvertedColorTemperature = "14";
            else if (data.ToUpper() == "W29")
                ConvertedColorTemperature = "15";
            else if (data.ToUpper() == "W28")
                ConvertedColorTemperature = "16";
            else if (data.ToUpper() == "W27")
                ConvertedColorTemperature = "17";
            else if (data.ToUpper() == "W26")
                ConvertedColorTemperature = "18";
            else if (data.ToUpper() == "W25")
                ConvertedColorTemperature = "19";
            else if (data.ToUpper() == "W24")
                ConvertedColorTemperature = "1A";
            else if (data.ToUpper() == "W23")
                ConvertedColorTemperature = "1B";
            else if (data.ToUpper() == "W22")
                ConvertedColorTemperature = "1C";
            else if (data.ToUpper() == "W21")
                ConvertedColorTemperature = "1D";
            else if (data.ToUpper() == "W20")
                ConvertedColorTemperature = "1E";
            else if (data.ToUpper() == "W19")
                ConvertedColorTemperature = "1F";
            else if (data.ToUpper() == "W18")
                ConvertedColorTemperature = "20";
            else if (data.ToUpper() == "W17")
                ConvertedColorTemperature = "21";
            else if (data.ToUpper() == "W16")
                ConvertedColorTemperature = "22";
            else if (data.ToUpper() == "W15")
                ConvertedColorTemperature = "23";
            else if (data.ToUpper() == "W14")
                ConvertedColorTemperature = "24";
            else if (data.ToUpper() == "W13")
                ConvertedColorTemperature = "25";
            else if (data.ToUpper() == "W12")
                ConvertedColorTemperature = "26";
            else if (data.ToUpper() == "W11")
                ConvertedColorTemperature = "27";
            else if (data.ToUpper() == "W10")
                ConvertedColorTemperature = "28";
            else if (data.ToUpper() == "W9")
                ConvertedColorTemperature = "29";
            else if (data.ToUpper() == "W8")
                ConvertedColorTemperature = "2A";
            else if (data.ToUpper() == "W7")
                ConvertedColorTemperature = "2B";
            else if (data.ToUpper() == "W6")
                ConvertedColorTemperature = "2C";
            else if (data.ToUpper() == "W5")
                ConvertedColorTemperature = "2D";
            else if (data.ToUpper() == "W4")
                ConvertedColorTemperature = "2E";
            else if (data.ToUpper() == "W3")
                ConvertedColorTemperature = "2F";
            else if (data.ToUpper() == "W2")
                ConvertedColorTemperature = "30";
            else if (data.ToUpper() == "W1")
                ConvertedColorTemperature = "31";
            else if (data.ToUpper() == "0")
                ConvertedColorTemperature = "32";
            else if (data.ToUpper() == "C1")
                ConvertedColorTemperature = "33";
            else if (data.ToUpper() == "C2")
                ConvertedColorTemperature = "34";
            else if (data.ToUpper() == "C3")
                ConvertedColorTemperature = "35";
            else if (data.ToUpper() == "C4")
                ConvertedColorTemperature = "36";
            else if (data.ToUpper() == "C5")
                ConvertedColorTemperature = "37";
            else if (data.ToUpper() == "C6")
                ConvertedColorTemperature = "38";
            else if (data.ToUpper() == "C7")
                ConvertedColorTemperature = "39";
            else if (data.ToUpper() == "C8")
                ConvertedColorTemperature = "3A";
            else if (data.ToUpper() == "C9")
                ConvertedColorTemperature = "3B";
            else if (data.ToUpper() == "C10")
                ConvertedColorTemperature = "3C";
            else if (data.ToUpper() == "C11")
                ConvertedColorTemperature = "3D";
            else if (data.ToUpper() == "C12")
                ConvertedColorTemperature = "3E";
            else if (data.ToUpper() == "C13")
                ConvertedColorTemperature = "3F";
            else if (data.ToUpper() == "C14")
                ConvertedColorTemperature = "40";
            else if (data.ToUpper() == "C15")
                ConvertedColorTemperature = "41";
            else if (data.ToUpper() == "C16")
                ConvertedColorTemperature = "42";
            else if (data.ToUpper() == "C17")
                ConvertedColorTemperature = "43";
            else if (data.ToUpper() == "C18")
                ConvertedColorTemperature = "44";
            else if (data.ToUpper() == "C19")
                ConvertedColorTemperature = "45";
            else if (data.ToUpper() == "C20")
                ConvertedColorTemperature = "46";
            else if (data.ToUpper() == "C21")
                ConvertedColorTemperature = "47";
            else if (data.ToUpper() == "C22")
                ConvertedColorTemperature = "48";
            else if (data.ToUpper() == "C23")
                ConvertedColorTemperature = "49";
            else if (data.ToUpper() == "C24")
                ConvertedColorTemperature = "4A";
            else if (data.ToUpper() == "C25")
                ConvertedColorTemperature = "4B";
            else if (data.ToUpper() == "C26")
                ConvertedColorTemperature = "4C";
            else if (data.ToUpper() == "C27")
                ConvertedColorTemperature = "4D";
            else if (data.ToUpper() == "C28")
                ConvertedColorTemperature = "4E";
            else if (data.ToUpper() == "C29")
                ConvertedColorTemperature = "4F";
            else if (data.ToUpper() == "C30")
                ConvertedColorTemperature = "50";
            else if (data.ToUpper() == "C31")
                ConvertedColorTemperature = "51";
            else if (data.ToUpper() == "C32")
                ConvertedColorTemperature = "52";
            else if (data.ToUpper() == "C33")
                ConvertedColorTemperature = "53";
            else if (data.ToUpper() == "C34")
                ConvertedColorTemperature = "54";
            else if (data.ToUpper() == "C35")
                ConvertedColorTemperature = "55";
            else if (data.ToUpper() == "C36")
                ConvertedColorTemperature = "56";
            else if (data.ToUpper() == "C37")
                ConvertedColorTemperature = "57";
            else if (data.ToUpper() == "C38")
                ConvertedColorTemperature = "58";
            else if (data.ToUpper() == "C39")
                ConvertedColorTemperature = "59";
            else if (data.ToUpper() == "C40")
                ConvertedColorTemperature = "5A";
            else if (data.ToUpper() == "C41")
                ConvertedColorTemperature = "5B";
            else if (data.ToUpper() == "C42")
                ConvertedColorTemperature = "5C";
            else if (data.ToUpper() == "C43")
                ConvertedColorTemperature = "5D";
            else if (data.ToUpper() == "C44")
                ConvertedColorTemperature = "5E";
            else if (data.ToUpper() == "C45")
                ConvertedColorTemperature = "5F";
            else if (data.ToUpper() == "C46")
                ConvertedColorTemperature = "60";
            else if (data.ToUpper() == "C47")
                ConvertedColorTemperature = "61";
            else if (data.ToUpper() == "C48")
                ConvertedColorTemperature = "62";
            else if (data.ToUpper() == "C49")
                ConvertedColorTemperature = "63";
            else if (data.ToUpper() == "C50")
                ConvertedColorTemperature = "64";

            // Returns the two-digit code, or null for an unmatched label.
            return ConvertedColorTemperature;
        }

        /// <summary>
        /// Converts every label in order, W50 to W1, then "0", then C1 to C50, so the result is the
        /// 101 strings "00", "01" up to "64" in ascending order, with index i holding i in hex.
        /// Building the codes through the converter keeps the list identical to what HandleRequest
        /// sends for each label. A new list is created on each call, so changing it does not affect
        /// later calls.
        /// </summary>
        public static List<string> AddParameters() // List of values
        {
            List<string> myvalue2 = new List<string>();

            // W50 is converted first, putting "00" at index 0.
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W50"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W49"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W48"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W47"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W46"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W45"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W44"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W43"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W42"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W41"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W40"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W39"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W38"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W37"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W36"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W35"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W34"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W33"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W32"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W31"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W30"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W29"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W28"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W27"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W26"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W25"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W24"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W23"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W22"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W21"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W20"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W19"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W18"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W17"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W16"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W15"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W14"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W13"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W12"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W11"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W10"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W9"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W8"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W7"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W6"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W5"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W4"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W3"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W2"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("W1"));
            // The middle label "0" lands at index 50 as "32".
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("0"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C1"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C2"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C3"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C4"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C5"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C6"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C7"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C8"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C9"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C10"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C11"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C12"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C13"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C14"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C15"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C16"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C17"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C18"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C19"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C20"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C21"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C22"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C23"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C24"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C25"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C26"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C27"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C28"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C29"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C30"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C31"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C32"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C33"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C34"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C35"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C36"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C37"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C38"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C39"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C40"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C41"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C42"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C43"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C44"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C45"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C46"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C47"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C48"));
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C49"));
            // C50 is added last as "64", giving 101 entries in all.
            myvalue2.Add(ConvertColorTemperatureMDMToCLI("C50"));
            return myvalue2;
        }

        /// <summary>
        /// Returns a list holding exactly one inner list, typed dynamic: the 101 codes from
        /// AddParameters for every platform except "04", which gets null. Platform is compared with
        /// string Equals, so a null req or null Platform throws NullReferenceException at the first
        /// comparison, before any try block is reached.
        /// </summary>
        public static dynamic GetParameters(MDMControlRequest req)
        {
            // The outer list receives exactly one entry, added after the platform branches.
            IList<IList<string>> Parameter = new List<IList<string>>();
            // Starts as an empty list, which is what ends up in the outer list if AddParameters
            // throws inside one of the guarded branches below.
            IList<string> List_value = new List<string>();
            // Platform "00" calls AddParameters outside any try, so an exception there reaches the
            // caller.
            if (req.Platform.Equals("00"))
                List_value = AddParameters();
            else if (req.Platform.Equals("01")
                || req.Platform.Equals("02")
                || req.Platform.Equals("06")
                || req.Platform.Equals("07")
                || req.iswebOSModel(req.Platform))
                {
                    // Platforms "01", "02", "06", "07" and any platform for which req.iswebOSModel
                    // returns true share this branch; the empty catch swallows any exception and
                    // leaves List_value as the empty list.
                    try
                    {
                        if (req != null)
                        {
                            List_value = AddParameters();
                        }
                    }
                    catch
                    {

                    }
                }

            else if (req.Platform.Equals("04"))
                List_value = null;
            else if (req.Platform.Equals("05"))
            {
                // Platform "05" gets the full list with exceptions swallowed, while platform "04",
                // just above, gets a null inner list instead of codes.
                try
                {
                    List_value = AddParameters();
                }
                catch
                {
                }
            }
            else
            {
                // Any other platform value, including unrecognised ones, also receives the full
                // list, again falling back to the empty list if AddParameters throws.
                try
                {
                    List_value = AddParameters();
                }
                catch
                {

                }
            }
            // For platform "04" the null is added as it is, so callers receive a null inner list
            // rather than an empty one.
            Parameter.Add(List_value);
            // The object returned behind the dynamic type is a List of IList<string>.
            return Parameter;
        }
    }
}
