/*
 * Converts a signed size offset between text labels and two-character uppercase hex codes, and
 * forwards requests for that setting to Helper.HandleRequest with command code "fs". The labels
 * run "SIZE -50" to "SIZE +50", with a bare "0" in the middle, and the codes run "00" to "64".
 * HandleRequest converts the incoming label only for SetValue; every other command sends the fixed
 * value "ff". GetParameters lists every code by passing each label through the same label-to-code
 * converter, so the two stay in step. All members are static and no method writes a field, so
 * calls need no setup and can come in any order.
 */
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;
using System;
using System.Collections.Generic;

namespace SuperSignControl.DotnetLib.Features
{
    /// <summary>
    /// Only static members are declared here; no method writes to a field, so nothing is carried
    /// from one request to the next.
    /// </summary>
    public class HSize
    {
        /// <summary>
        /// Two-letter command code passed to Helper.HandleRequest with every request this class
        /// forwards, whatever the command.
        /// </summary>
        private static string _commandCode = "fs";
        /// <summary>
        /// For SetValue, request.Settings is mapped to its hex code; for example, "SIZE +8" becomes
        /// "3A". Any other command sends "ff" and never reads Settings. A label outside the table,
        /// such as "SIZE 0" or "SIZE +51", gives null as the setting value. A null Settings on
        /// SetValue throws NullReferenceException at ToUpper before Helper is reached.
        /// </summary>
        public static string HandleRequest(MDMControlRequest request)
        {
            var settingValue = string.Empty;
            //Converting MDM value to model supported CLI value
            settingValue = (request.Command == MDMControlCommand.SetValue) ? ConvertHSizeMDMToCLI(request.Settings) : "ff";



            // Helper.HandleRequest receives the original request, the command code and the
            // converted value, and its string result is returned unchanged.
            return Helper.HandleRequest(request, _commandCode, settingValue);
        }
        /// <summary>
        /// Turns a two-character hex code back into its label, the inverse of ConvertHSizeMDMToCLI.
        /// Read the code as a hexadecimal number and subtract 50 to get the signed offset. For
        /// example, "1E" is 30, and 30 - 50 gives "SIZE -20". Codes above "64", three-digit forms,
        /// and codes with spaces or prefixes fall through and return null.
        /// </summary>
        private static string ConvertHSizeCLIToMDM(string data)
        {
            // Stays null when no case matches, and that null is what the method returns for an
            // unknown code.
            string config_value = null;

            #region Switch-case

            // ToUpper lets lowercase hex such as "3a" match the "3A" case. A null argument throws
            // NullReferenceException here.
            switch (data.ToUpper())
            {
                // Lowest code and lowest offset: "00" is 0, and 0 - 50 gives -50.
                case "00":
                    config_value = "SIZE -50";
                    break;
                case "01":
                    config_value = "SIZE -49";
                    break;
                case "02":
                    config_value = "SIZE -48";
                    break;
                case "03":
                    config_value = "SIZE -47";
                    break;
                case "04":
                    config_value = "SIZE -46";
                    break;
                case "05":
                    config_value = "SIZE -45";
                    break;
                case "06":
                    config_value = "SIZE -44";
                    break;
                case "07":
                    config_value = "SIZE -43";
                    break;
                case "08":
                    config_value = "SIZE -42";
                    break;
                case "09":
                    config_value = "SIZE -41";
                    break;
                // First case with a letter digit: "0A" is hex for 10, so the label is 10 - 50 =
                // -40, one step above "09" at -41.
                case "0A":
                    config_value = "SIZE -40";
                    break;
                case "0B":
                    config_value = "SIZE -39";
                    break;
                case "0C":
                    config_value = "SIZE -38";
                    break;
                case "0D":
                    config_value = "SIZE -37";
                    break;
                case "0E":
                    config_value = "SIZE -36";
                    break;
                case "0F":
                    config_value = "SIZE -35";
                    break;
                // Hex "10" is 16, not ten, so it maps to 16 - 50 = -34, directly after "0F" (15,
                // -35).
                case "10":
                    config_value = "SIZE -34";
                    break;
                case "11":
                    config_value = "SIZE -33";
                    break;
                case "12":
                    config_value = "SIZE -32";
                    break;
                case "13":
                    config_value = "SIZE -31";
                    break;
                case "14":
                    config_value = "SIZE -30";
                    break;
                case "15":
                    config_value = "SIZE -29";
                    break;
                case "16":
                    config_value = "SIZE -28";
                    break;
                case "17":
                    config_value = "SIZE -27";
                    break;
                case "18":
                    config_value = "SIZE -26";
                    break;
                case "19":
                    config_value = "SIZE -25";
                    break;
                case "1A":
                    config_value = "SIZE -24";
                    break;
                case "1B":
                    config_value = "SIZE -23";
                    break;
                case "1C":
                    config_value = "SIZE -22";
                    break;
                case "1D":
                    config_value = "SIZE -21";
                    break;
                case "1E":
                    config_value = "SIZE -20";
                    break;
                case "1F":
                    config_value = "SIZE -19";
                    break;
                case "20":
                    config_value = "SIZE -18";
                    break;
                case "21":
                    config_value = "SIZE -17";
                    break;
                case "22":
                    config_value = "SIZE -16";
                    break;
                case "23":
                    config_value = "SIZE -15";
                    break;
                case "24":
                    config_value = "SIZE -14";
                    break;
                case "25":
                    config_value = "SIZE -13";
                    break;
                case "26":
                    config_value = "SIZE -12";
                    break;
                case "27":
                    config_value = "SIZE -11";
                    break;
                case "28":
                    config_value = "SIZE -10";
                    break;
                case "29":
                    config_value = "SIZE -9";
                    break;
                case "2A":
                    config_value = "SIZE -8";
                    break;
                case "2B":
                    config_value = "SIZE -7";
                    break;
                case "2C":
                    config_value = "SIZE -6";
                    break;
                case "2D":
                    config_value = "SIZE -5";
                    break;
                case "2E":
                    config_value = "SIZE -4";
                    break;
                case "2F":
                    config_value = "SIZE -3";
                    break;
                case "30":
                    config_value = "SIZE -2";
                    break;
                case "31":
                    config_value = "SIZE -1";
                    break;
                // The midpoint code "32" (50 decimal) maps to the bare string "0", not "SIZE 0".
                // The reverse converter keys on the same bare "0", so the two tables stay inverses
                // only while both use this spelling.
                case "32":
                    config_value = "0";
                    break;
                // Positive offsets carry an explicit plus sign: "33" is 51, giving "SIZE +1".
                case "33":
                    config_value = "SIZE +1";
                    break;
                case "34":
                    config_value = "SIZE +2";
                    break;
                case "35":
                    config_value = "SIZE +3";
                    break;
                case "36":
                    config_value = "SIZE +4";
                    break;
                case "37":
                    config_value = "SIZE +5";
                    break;
                case "38":
                    config_value = "SIZE +6";
                    break;
                case "39":
                    config_value = "SIZE +7";
                    break;
                case "3A":
                    config_value = "SIZE +8";
                    break;
                case "3B":
                    config_value = "SIZE +9";
                    break;
                case "3C":
                    config_value = "SIZE +10";
                    break;
                case "3D":
                    config_value = "SIZE +11";
                    break;
                case "3E":
                    config_value = "SIZE +12";
                    break;
                case "3F":
                    config_value = "SIZE +13";
                    break;
                case "40":
                    config_value = "SIZE +14";
                    break;
                case "41":
                    config_value = "SIZE +15";
                    break;
                case "42":
                    config_value = "SIZE +16";
                    break;
                case "43":
                    config_value = "SIZE +17";
                    break;
                case "44":
                    config_value = "SIZE +18";
                    break;
                case "45":
                    config_value = "SIZE +19";
                    break;
                case "46":
                    config_value = "SIZE +20";
                    break;
                case "47":
                    config_value = "SIZE +21";
                    break;
                case "48":
                    config_value = "SIZE +22";
                    break;
                case "49":
                    config_value = "SIZE +23";
                    break;
                case "4A":
                    config_value = "SIZE +24";
                    break;
                case "4B":
                    config_value = "SIZE +25";
                    break;
                case "4C":
                    config_value = "SIZE +26";
                    break;
                case "4D":
                    config_value = "SIZE +27";
                    break;
                case "4E":
                    config_value = "SIZE +28";
                    break;
                case "4F":
                    config_value = "SIZE +29";
                    break;
                // "50" is hex for 80, so 80 - 50 gives +30. The codes "4A" to "4F" just before it
                // give +24 to +29.
                case "50":
                    config_value = "SIZE +30";
                    break;
                case "51":
                    config_value = "SIZE +31";
                    break;
                case "52":
                    config_value = "SIZE +32";
                    break;
                case "53":
                    config_value = "SIZE +33";
                    break;
                case "54":
                    config_value = "SIZE +34";
                    break;
                case "55":
                    config_value = "SIZE +35";
                    break;
                case "56":
                    config_value = "SIZE +36";
                    break;
                case "57":
                    config_value = "SIZE +37";
                    break;
                case "58":
                    config_value = "SIZE +38";
                    break;
                case "59":
                    config_value = "SIZE +39";
                    break;
                case "5A":
                    config_value = "SIZE +40";
                    break;
                case "5B":
                    config_value = "SIZE +41";
                    break;
                case "5C":
                    config_value = "SIZE +42";
                    break;
                case "5D":
                    config_value = "SIZE +43";
                    break;
                case "5E":
                    config_value = "SIZE +44";
                    break;
                case "5F":
                    config_value = "SIZE +45";
                    break;
                case "60":
                    config_value = "SIZE +46";
                    break;
                case "61":
                    config_value = "SIZE +47";
                    break;
                case "62":
                    config_value = "SIZE +48";
                    break;
                case "63":
                    config_value = "SIZE +49";
                    break;
                // Highest accepted code: "64" is 100, giving +50. The table holds 101 codes in
                // all, "00" through "64".
                case "64":
                    config_value = "SIZE +50";
                    break;

            }
            #endregion
            // Null here means the code had no case above.
            return config_value;

        }
        /// <summary>
        /// Maps an offset label to its two-digit uppercase hex code, the exact inverse of
        /// ConvertHSizeCLIToMDM. The code is the offset plus 50, written in hex; for example, "SIZE
        /// -3" gives 47, which is "2F". HandleRequest and GetParameters both go through this
        /// method, so a label added or removed here changes both what can be set and what is
        /// listed.
        /// </summary>
        private static string ConvertHSizeMDMToCLI(string data)
        {
            // Null is the result for an unknown label, and HandleRequest passes that null on
            // unchanged.
            string config_value = null;
            #region Switch-case

            // Uppercasing lets "size +12" or "Size +12" match. Spacing must still be exact, so
            // "SIZE+12" returns null.
            switch (data.ToUpper())
            {
                // Lowest label: -50 plus 50 is 0, written "00".
                case "SIZE -50":
                    config_value = "00";
                    break;
                case "SIZE -49":
                    config_value = "01";
                    break;
                case "SIZE -48":
                    config_value = "02";
                    break;
                case "SIZE -47":
                    config_value = "03";
                    break;
                case "SIZE -46":
                    config_value = "04";
                    break;
                case "SIZE -45":
                    config_value = "05";
                    break;
                case "SIZE -44":
                    config_value = "06";
                    break;
                case "SIZE -43":
                    config_value = "07";
                    break;
                case "SIZE -42":
                    config_value = "08";
                    break;
                case "SIZE -41":
                    config_value = "09";
                    break;
                // -40 plus 50 is 10, a single hex digit A, padded with a leading zero to "0A".
                case "SIZE -40":
                    config_value = "0A";
                    break;
                case "SIZE -39":
                    config_value = "0B";
                    break;
                case "SIZE -38":
                    config_value = "0C";
                    break;
                case "SIZE -37":
                    config_value = "0D";
                    break;
                case "SIZE -36":
                    config_value = "0E";
                    break;
                case "SIZE -35":
                    config_value = "0F";
                    break;
                // -34 plus 50 is 16, written as hex "10"; every code here is hex, so this "10"
                // does not mean ten.
                case "SIZE -34":
                    config_value = "10";
                    break;
                case "SIZE -33":
                    config_value = "11";
                    break;
                case "SIZE -32":
                    config_value = "12";
                    break;
                case "SIZE -31":
                    config_value = "13";
                    break;
                case "SIZE -30":
                    config_value = "14";
                    break;
                case "SIZE -29":
                    config_value = "15";
                    break;
                case "SIZE -28":
                    config_value = "16";
                    break;
                case "SIZE -27":
                    config_value = "17";
                    break;
                case "SIZE -26":
                    config_value = "18";
                    break;
                case "SIZE -25":
                    config_value = "19";
                    break;
                case "SIZE -24":
                    config_value = "1A";
                    break;
                case "SIZE -23":
                    config_value = "1B";
                    break;
                case "SIZE -22":
                    config_value = "1C";
                    break;
                case "SIZE -21":
                    config_value = "1D";
                    break;
                // -20 plus 50 is 30, which is hex "1E".
                case "SIZE -20":
                    config_value = "1E";
                    break;
                case "SIZE -19":
                    config_value = "1F";
                    break;
                case "SIZE -18":
                    config_value = "20";
                    break;
                case "SIZE -17":
                    config_value = "21";
                    break;
                case "SIZE -16":
                    config_value = "22";
                    break;
                case "SIZE -15":
                    config_value = "23";
                    break;
                case "SIZE -14":
                    config_value = "24";
                    break;
                case "SIZE -13":
                    config_value = "25";
                    break;
                case "SIZE -12":
                    config_value = "26";
                    break;
                case "SIZE -11":
                    config_value = "27";
                    break;
                case "SIZE -10":
                    config_value = "28";
                    break;
                case "SIZE -9":
                    config_value = "29";
                    break;
                case "SIZE -8":
                    config_value = "2A";
                    break;
                case "SIZE -7":
                    config_value = "2B";
                    break;
                case "SIZE -6":
                    config_value = "2C";
                    break;
                case "SIZE -5":
                    config_value = "2D";
                    break;
                case "SIZE -4":
                    config_value = "2E";
                    break;
                case "SIZE -3":
                    config_value = "2F";
                    break;
                case "SIZE -2":
                    config_value = "30";
                    break;
                case "SIZE -1":
                    config_value = "31";
                    break;
                // The zero offset is the bare "0", matching what ConvertHSizeCLIToMDM returns for
                // "32". "SIZE 0", "SIZE +0" and "SIZE -0" are not accepted and give null.
                case "0":
                    config_value = "32";
                    break;
                case "SIZE +1":
                    config_value = "33";
                    break;
                case "SIZE +2":
                    config_value = "34";
                    break;
                case "SIZE +3":
                    config_value = "35";
                    break;
                case "SIZE +4":
                    config_value = "36";
                    break;
                case "SIZE +5":
                    config_value = "37";
                    break;
                case "SIZE +6":
                    config_value = "38";
                    break;
                case "SIZE +7":
                    config_value = "39";
                    break;
                case "SIZE +8":
                    config_value = "3A";
                    break;
                case "SIZE +9":
                    config_value = "3B";
                    break;
                case "SIZE +10":
                    config_value = "3C";
                    break;
                case "SIZE +11":
                    config_value = "3D";
                    break;
                case "SIZE +12":
                    config_value = "3E";
                    break;
                case "SIZE +13":
                    config_value = "3F";
                    break;
                case "SIZE +14":
                    config_value = "40";
                    break;
                case "SIZE +15":
                    config_value = "41";
                    break;
                case "SIZE +16":
                    config_value = "42";
                    break;
                case "SIZE +17":
                    config_value = "43";
                    break;
                case "SIZE +18":
                    config_value = "44";
                    break;
                case "SIZE +19":
                    config_value = "45";
                    break;
                case "SIZE +20":
                    config_value = "46";
                    break;
                case "SIZE +21":
                    config_value = "47";
                    break;
                case "SIZE +22":
                    config_value = "48";
                    break;
                case "SIZE +23":
                    config_value = "49";
                    break;
                case "SIZE +24":
                    config_value = "4A";
                    break;
                case "SIZE +25":
                    config_value = "4B";
                    break;
                case "SIZE +26":
                    config_value = "4C";
                    break;
                case "SIZE +27":
                    config_value = "4D";
                    break;
                case "SIZE +28":
                    config_value = "4E";
                    break;
                case "SIZE +29":
                    config_value = "4F";
                    break;
                // +30 plus 50 is 80, which is hex "50".
                case "SIZE +30":
                    config_value = "50";
                    break;
                case "SIZE +31":
                    config_value = "51";
                    break;
                case "SIZE +32":
                    config_value = "52";
                    break;
                case "SIZE +33":
                    config_value = "53";
                    break;
                case "SIZE +34":
                    config_value = "54";
                    break;
                case "SIZE +35":
                    config_value = "55";
                    break;
                case "SIZE +36":
                    config_value = "56";
                    break;
                case "SIZE +37":
                    config_value = "57";
                    break;
                case "SIZE +38":
                    config_value = "58";
                    break;
                case "SIZE +39":
                    config_value = "59";
                    break;
                case "SIZE +40":
                    config_value = "5A";
                    break;
                case "SIZE +41":
                    config_value = "5B";
                    break;
                case "SIZE +42":
                    config_value = "5C";
                    break;
                case "SIZE +43":
                    config_value = "5D";
                    break;
                case "SIZE +44":
                    config_value = "5E";
                    break;
                case "SIZE +45":
                    config_value = "5F";
                    break;
                case "SIZE +46":
                    config_value = "60";
                    break;
                case "SIZE +47":
                    config_value = "61";
                    break;
                case "SIZE +48":
                    config_value = "62";
                    break;
                case "SIZE +49":
                    config_value = "63";
                    break;
                // +50 plus 50 is 100, hex "64", the top of the range.
                case "SIZE +50":
                    config_value = "64";
                    break;

            }
            #endregion
            // Null here means the label had no case above.
            return config_value;

        }
        /// <summary>
        /// Builds the list of every settable code by converting each label from "SIZE -50" up to
        /// "SIZE +50", in ascending order, through ConvertHSizeMDMToCLI. The result is "00", "01",
        /// … "64", 101 strings in all. That inner list is wrapped as the only element of an outer
        /// list, which is returned typed as object.
        /// </summary>
        public static object GetParameters(MDMControlRequest req)
        {
            // The outer list holds option lists; this method adds exactly one.
            IList<IList<string>> parameter_collections = new List<IList<string>>();
            // Codes are appended in call order, so index 0 holds "00" and index 100 holds "64".
            IList<string> parameters = new List<string>();

            {
                {
                    // Each call returns the code for its label. A label the converter did not know
                    // would add a null entry rather than be skipped.
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -50"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -49"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -48"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -47"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -46"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -45"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -44"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -43"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -42"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -41"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -40"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -39"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -38"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -37"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -36"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -35"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -34"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -33"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -32"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -31"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -30"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -29"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -28"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -27"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -26"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -25"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -24"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -23"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -22"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -21"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -20"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -19"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -18"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -17"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -16"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -15"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -14"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -13"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -12"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -11"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -10"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -9"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -8"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -7"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -6"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -5"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -4"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -3"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -2"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE -1"));
                    // Middle entry, index 50: the bare "0" label yields "32".
                    parameters.Add(ConvertHSizeMDMToCLI("0"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +1"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +2"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +3"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +4"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +5"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +6"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +7"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +8"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +9"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +10"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +11"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +12"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +13"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +14"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +15"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +16"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +17"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +18"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +19"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +20"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +21"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +22"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +23"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +24"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +25"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +26"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +27"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +28"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +29"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +30"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +31"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +32"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +33"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +34"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +35"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +36"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +37"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +38"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +39"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +40"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +41"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +42"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +43"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +44"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +45"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +46"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +47"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +48"));
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +49"));
                    // Last entry, index 100: "SIZE +50" yields "64".
                    parameters.Add(ConvertHSizeMDMToCLI("SIZE +50"));

                }
            }
            // The filled list becomes the sole element of the outer list.
            parameter_collections.Add(parameters);
            // The declared return type is object, so a caller has to cast it back to a list of
            // string lists to read the codes.
            return parameter_collections;
        }

    }
}
