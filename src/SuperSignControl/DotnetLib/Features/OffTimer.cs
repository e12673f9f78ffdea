/*
 * Turns an off-timer request's comma-separated Settings into a space-separated data string and
 * passes it, with the command code "fe", to Helper.HandleRequest, whose result is returned as is.
 * HandleRequest chooses between two forms. The three-field form carries mode, hour and minute. The
 * four-field form adds a day, and is used only for supported platforms whose Settings contain
 * "MANUAL". Only the mode is translated, through a table of labels to two-digit hex codes, while
 * the other fields go out as received. GetParameters builds the mode, hour and minute choice
 * lists, in that order, from the same tables, and sets the mode list to null when the model's .cmd
 * file marks an "fe:" line with NA. The other converters are lookup tables between decimal text
 * and two-digit uppercase hex, or between "FE.DATA1.xx" codes and labels, and return null for
 * anything outside their table.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    /// <summary>
    /// All members are static and the one field, _commandCode, is never reassigned in this class,
    /// so the methods need no setup and can be called in any order.
    /// </summary>
    public class OffTimer
    {

        /// <summary>
        /// Command code given to Helper.HandleRequest on every path of HandleRequest; the same two
        /// letters followed by ':' are what GetParameters looks for in the model's .cmd file.
        /// </summary>
        private static string _commandCode = "fe";

        // OFF timer 기능을 동작시키기 위해 입력된 파라미터 목록을 기반으로 ACK을 조회하여 동작 성공 유무를 판단
        public static string HandleRequest(MDMControlRequest request)
        {
            // supporting hardware List; 01 : pre2013, 05: 2013, 06 : pro:idiom
            if (request.Platform.Equals("01") || request.Platform.Equals("05") || request.Platform.Equals("06") || request.iswebOSModel(request.Platform))
            {
                // A null Settings skips the manual branch and takes the three-field path below.
                if (request.Settings != null && request.Settings.Contains("MANUAL"))
                {
                    // Settings is non-null here, so this is a plain split; it must yield at least
                    // four fields (mode, hour, minute, day), or reading parameters[3] throws
                    // IndexOutOfRangeException when the command is SetValue. The "MANUAL" test
                    // looks at the whole Settings text, not just the mode field.
                    string[] parameters = request.Settings != null ? request.Settings.Split(',') : new string[4];

                    // Example: Settings "MANUALLY,10,30,5" with SetValue gives mode "0D" from the
                    // label table and the data "0D 10 30 5"; hour, minute and day are sent exactly
                    // as typed. Any other command sends "ff" and never reads parameters.
                    var returnValue = request.Command == MDMControlCommand.SetValue ? ConvertOffTimerMDMToCLI(parameters[0], parameters[1], parameters[2], parameters[3]) : "ff";

                    // The string returned is whatever Helper.HandleRequest produces for command
                    // code "fe" and this data; this class does not inspect it.
                    return Helper.HandleRequest(request, _commandCode, returnValue);
                }
                else
                {
                    // Reached when Settings is null or lacks "MANUAL"; string.Contains is
                    // case-sensitive, so "manually,8,0,3" lands here and its fourth field is
                    // ignored. With a null Settings the array holds three nulls, read only when
                    // the command is SetValue.
                    string[] parameters = request.Settings != null ? request.Settings.Split(',') : new string[3];

                    // Example: "ONCE,7,5" becomes "01 7 5"; extra fields beyond the third are
                    // dropped by indexing only 0 to 2.
                    var returnValue = request.Command == MDMControlCommand.SetValue ? ConvertOffTimerMDMToCLI(parameters[0], parameters[1], parameters[2]) : "ff";

                    // Same hand-off as the manual branch; the two branches differ only in whether
                    // a day field is appended.
                    return Helper.HandleRequest(request, _commandCode, returnValue);
                }
            }
            else
            {
                // Platforms outside the supported list always get the three-field form, even when
                // Settings mentions MANUAL, so a day field can never be sent for them.
                string[] parameters = request.Settings != null ? request.Settings.Split(',') : new string[3];

                // Mode text is compared after upper-casing, so "every day" and "EVERY DAY" both
                // give "02"; an unknown label makes the converter return null, which
                // StringBuilder.Append adds as nothing, so "XYZ,10,30" yields " 10 30".
                string returnValue = request.Command == MDMControlCommand.SetValue ? ConvertOffTimerMDMToCLI(parameters[0], parameters[1], parameters[2]) : "ff";

                return Helper.HandleRequest(request, _commandCode, returnValue);
            }
        }

        // Sub methods
        private static string ConvertOffTimerCLIToMDM(string data)
        {
            // Reverse direction: reads a compact code string and rebuilds comma-separated text,
            // one field per two-character slice.
            var mdm = new StringBuilder();

            // Slices are taken at offsets 0, 2 and 4, so data needs at least six characters or
            // Substring throws ArgumentOutOfRangeException. A slice that matches no table entry
            // yields null, which Append writes as nothing, leaving that field empty between the
            // commas.
            mdm.Append(ConvertOnTimerModeCLIToMDM(data.Substring(0, 2)));
            mdm.Append(",");
            // Hour and minute slices are hex, so "0A" becomes "10" and, for the minute, "1E"
            // becomes "30".
            mdm.Append(ConvertOnTimerHourCLIToMDM(data.Substring(2, 2)));
            mdm.Append(",");
            mdm.Append(ConvertOnTimerMinuteCLIToMDM(data.Substring(4, 2)));

            return mdm.ToString();
        }

        /// <summary>
        /// Builds "mode hour minute" with single spaces; only the mode is translated, e.g. ("Once",
        /// "23", "59") gives "01 23 59".
        /// </summary>
        private static string ConvertOffTimerMDMToCLI(string mode, string hour, string minute)
        {
            var cli = new StringBuilder();

            // A null mode throws NullReferenceException at the converter's ToUpper call before
            // anything is appended.
            cli.Append(ConvertOnTimerModeMDMToCLI(mode));
            cli.Append(" ");
            // Hour text is copied verbatim, so "7" stays "7" and "23" stays "23" rather than
            // becoming the hex "17".
            cli.Append(hour);
            cli.Append(" ");
            cli.Append(minute);

            return cli.ToString();
        }

        /// <summary>
        /// Four-field form for the MANUAL branch: same layout as the three-field overload plus the
        /// day after one more space, so ("MANUALLY", "8", "0", "3") gives "0D 8 0 3".
        /// </summary>
        private static string ConvertOffTimerMDMToCLI(string mode, string hour, string minute, string day)
        {
            var cli = new StringBuilder();

            cli.Append(ConvertOnTimerModeMDMToCLI(mode));
            cli.Append(" ");
            cli.Append(hour);
            cli.Append(" ");
            cli.Append(minute);
            cli.Append(" ");
            // The day is appended as received, without going through ConvertOnTimerDayMDMToCLI.
            cli.Append(day);

            return cli.ToString();
        }

        /// <summary>
        /// Maps the code form "FE.DATA1.xx", with xx from 00 to 0D, to its label; input is
        /// upper-cased first, so "fe.data1.0a" gives "THU". Anything else returns null, and a null
        /// argument throws at ToUpper.
        /// </summary>
        private static string ConvertOnTimerModeCLIToMDM(string data)
        {
            string value = null;

            // A string switch is an exact match after upper-casing, with no trimming, so a code
            // with a trailing space returns null.
            switch (data.ToUpper())
            {
                // Each suffix is the same code ConvertOnTimerModeMDMToCLI gives for that label, so
                // the two tables round-trip, e.g. "FE.DATA1.05" to "EVERY WEEKEND" and back to
                // "05".
                case "FE.DATA1.00":
                    value = "OFF";
                    break;
                case "FE.DATA1.01":
                    value = "ONCE";
                    break;
                case "FE.DATA1.02":
                    value = "EVERY DAY";
                    break;
                case "FE.DATA1.03":
                    value = "EVERY WEEKDAY";
                    break;
                case "FE.DATA1.04":
                    value = "MON - SAT";
                    break;
                case "FE.DATA1.05":
                    value = "EVERY WEEKEND";
                    break;
                case "FE.DATA1.06":
                    value = "SUN";
                    break;
                case "FE.DATA1.07":
                    value = "MON";
                    break;
                case "FE.DATA1.08":
                    value = "TUE";
                    break;
                case "FE.DATA1.09":
                    value = "WED";
                    break;
                // Suffixes continue in hex after 09, so 0A to 0D are the tenth to thirteenth
                // modes.
                case "FE.DATA1.0A":
                    value = "THU";
                    break;
                case "FE.DATA1.0B":
                    value = "FRI";
                    break;
                case "FE.DATA1.0C":
                    value = "SAT";
                    break;
                case "FE.DATA1.0D":
                    value = "MANUALLY";
                    break;
            }

            return value;
        }

        /// <summary>
        /// Inverse of the table above: label to bare two-digit code without the "FE.DATA1." prefix.
        /// Labels must match exactly apart from case, including the spaces in "MON - SAT", so
        /// "MON-SAT" returns null.
        /// </summary>
        private static string ConvertOnTimerModeMDMToCLI(string data)
        {
            string value = null;

            // Branches are tried in order and the first match ends the chain; with no match value
            // stays null, and a null data throws at the first ToUpper.
            if (data.ToUpper() == "OFF")
                value = "00";
            else if (data.ToUpper() == "ONCE")
                value = "01";
            else if (data.ToUpper() == "EVERY DAY")
                value = "02";
            else if (data.ToUpper() == "EVERY WEEKDAY")
                value = "03";
            else if (data.ToUpper() == "MON - SAT")
                value = "04";
            else if (data.ToUpper() == "EVERY WEEKEND")
                value = "05";
            else if (data.ToUpper() == "SUN")
                value = "06";
            else if (data.ToUpper() == "MON")
                value = "07";
            else if (data.ToUpper() == "TUE")
                value = "08";
            else if (data.ToUpper() == "WED")
                value = "09";
            else if (data.ToUpper() == "THU")
                value = "0A";
            else if (data.ToUpper() == "FRI")
                value = "0B";
            else if (data.ToUpper() == "SAT")
                value = "0C";
            else if (data.ToUpper() == "MANUALLY")
                value = "0D";

            return value;
        }

        /// <summary>
        /// Two-digit hex hour "00" to "17" to two-digit decimal "00" to "23", e.g. "0F" gives "15"
        /// and "17" gives "23". Lower-case hex works because of ToUpper; "18" and above, single
        /// digits or longer text return null.
        /// </summary>
        private static string ConvertOnTimerHourCLIToMDM(string data)
        {
            string value = null;

            switch (data.ToUpper())
            {
                case "00":
                    value = "00";
                    break;
                case "01":
                    value = "01";
                    break;
                case "02":
                    value = "02";
                    break;
                case "03":
                    value = "03";
                    break;
                case "04":
                    value = "04";
                    break;
                case "05":
                    value = "05";
                    break;
                case "06":
                    value = "06";
                    break;
                case "07":
                    value = "07";
                    break;
                case "08":
                    value = "08";
                    break;
                case "09":
                    value = "09";
                    break;
                // First entry where hex and decimal differ: 0x0A is ten.
                case "0A":
                    value = "10";
                    break;
                case "0B":
                    value = "11";
                    break;
                case "0C":
                    value = "12";
                    break;
                case "0D":
                    value = "13";
                    break;
                case "0E":
                    value = "14";
                    break;
                case "0F":
                    value = "15";
                    break;
                case "10":
                    value = "16";
                    break;
                case "11":
                    value = "17";
                    break;
                case "12":
                    value = "18";
                    break;
                case "13":
                    value = "19";
                    break;
                case "14":
                    value = "20";
                    break;
                case "15":
                    value = "21";
                    break;
                case "16":
                    value = "22";
                    break;
                case "17":
                    value = "23";
                    break;
            }

            return value;
        }

        /// <summary>
        /// Decimal hour to two-digit uppercase hex: "7" and "07" both give "07", "10" gives "0A",
        /// "23" gives "17". Only 0 to 23 are listed, and only below ten is a form without a leading
        /// zero accepted, so "24", "007" or " 5" return null.
        /// </summary>
        private static string ConvertOnTimerHourMDMToCLI(string data)
        {
            string value = null;

            switch (data.ToUpper())
            {
                case "00":
                case "0":
                    value = "00";
                    break;
                case "01":
                case "1":
                    value = "01";
                    break;
                case "02":
                case "2":
                    value = "02";
                    break;
                case "03":
                case "3":
                    value = "03";
                    break;
                case "04":
                case "4":
                    value = "04";
                    break;
                case "05":
                case "5":
                    value = "05";
                    break;
                case "06":
                case "6":
                    value = "06";
                    break;
                case "07":
                case "7":
                    value = "07";
                    break;
                case "08":
                case "8":
                    value = "08";
                    break;
                case "09":
                case "9":
                    value = "09";
                    break;
                // From ten on, the output differs from the input: 16 becomes "10" because 16 is
                // 0x10.
                case "10":
                    value = "0A";
                    break;
                case "11":
                    value = "0B";
                    break;
                case "12":
                    value = "0C";
                    break;
                case "13":
                    value = "0D";
                    break;
                case "14":
                    value = "0E";
                    break;
                case "15":
                    value = "0F";
                    break;
                case "16":
                    value = "10";
                    break;
                case "17":
                    value = "11";
                    break;
                case "18":
                    value = "12";
                    break;
                case "19":
                    value = "13";
                    break;
                case "20":
                    value = "14";
                    break;
                case "21":
                    value = "15";
                    break;
                case "22":
                    value = "16";
                    break;
                case "23":
                    value = "17";
                    break;
            }

            return value;
        }

        /// <summary>
        /// Hex minute "00" to "3B" to decimal "00" to "59", e.g. "2D" gives "45" and "3B" gives
        /// "59"; anything past "3B" or not two characters returns null.
        /// </summary>
        private static string ConvertOnTimerMinuteCLIToMDM(string data)
        {
            string value = null;

            switch (data.ToUpper())
            {
                case "00":
                    value = "00";
                    break;
                case "01":
                    value = "01";
                    break;
                case "02":
                    value = "02";
                    break;
                case "03":
                    value = "03";
                    break;
                case "04":
                    value = "04";
                    break;
                case "05":
                    value = "05";
                    break;
                case "06":
                    value = "06";
                    break;
                case "07":
                    value = "07";
                    break;
                case "08":
                    value = "08";
                    break;
                case "09":
                    value = "09";
                    break;
                case "0A":
                    value = "10";
                    break;
                case "0B":
                    value = "11";
                    break;
                case "0C":
                    value = "12";
                    break;
                case "0D":
                    value = "13";
                    break;
                case "0E":
                    value = "14";
                    break;
                case "0F":
                    value = "15";
                    break;
                case "10":
                    value = "16";
                    break;
                case "11":
                    value = "17";
                    break;
                case "12":
                    value = "18";
                    break;
                case "13":
                    value = "19";
                    break;
                case "14":
                    value = "20";
                    break;
                case "15":
                    value = "21";
                    break;
                case "16":
                    value = "22";
                    break;
                case "17":
                    value = "23";
                    break;
                case "18":
                    value = "24";
                    break;
                case "19":
                    value = "25";
                    break;
                case "1A":
                    value = "26";
                    break;
                case "1B":
                    value = "27";
                    break;
                case "1C":
                    value = "28";
                    break;
                case "1D":
                    value = "29";
                    break;
                case "1E":
                    value = "30";
                    break;
                case "1F":
                    value = "31";
                    break;
                // Input here is read as hex, so "20" yields "32", not "20".
                case "20":
                    value = "32";
                    break;
                case "21":
                    value = "33";
                    break;
                case "22":
                    value = "34";
                    break;
                case "23":
                    value = "35";
                    break;
                case "24":
                    value = "36";
                    break;
                case "25":
                    value = "37";
                    break;
                case "26":
                    value = "38";
                    break;
                case "27":
                    value = "39";
                    break;
                case "28":
                    value = "40";
                    break;
                case "29":
                    value = "41";
                    break;
                case "2A":
                    value = "42";
                    break;
                case "2B":
                    value = "43";
                    break;
                case "2C":
                    value = "44";
                    break;
                case "2D":
                    value = "45";
                    break;
                case "2E":
                    value = "46";
                    break;
                case "2F":
                    value = "47";
                    break;
                case "30":
                    value = "48";
                    break;
                case "31":
                    value = "49";
                    break;
                case "32":
                    value = "50";
                    break;
                case "33":
                    value = "51";
                    break;
                case "34":
                    value = "52";
                    break;
                case "35":
                    value = "53";
                    break;
                case "36":
                    value = "54";
                    break;
                case "37":
                    value = "55";
                    break;
                case "38":
                    value = "56";
                    break;
                case "39":
                    value = "57";
                    break;
                case "3A":
                    value = "58";
                    break;
                case "3B":
                    value = "59";
                    break;
            }

            return value;
        }

        /// <summary>
        /// Decimal minute 0 to 59, with or without a leading zero below ten, to two-digit uppercase
        /// hex; "30" gives "1E", "59" gives "3B", and "60" or more returns null.
        /// </summary>
        private static string ConvertOnTimerMinuteMDMToCLI(string data)
        {
            string value = null;

            switch (data.ToUpper())
            {
                case "00":
                case "0":
                    value = "00";
                    break;
                case "01":
                case "1":
                    value = "01";
                    break;
                case "02":
                case "2":
                    value = "02";
                    break;
                case "03":
                case "3":
                    value = "03";
                    break;
                case "04":
                case "4":
                    value = "04";
                    break;
                case "05":
                case "5":
                    value = "05";
                    break;
                case "06":
                case "6":
                    value = "06";
                    break;
                case "07":
                case "7":
                    value = "07";
                    break;
                case "08":
                case "8":
                    value = "08";
                    break;
                case "09":
                case "9":
                    value = "09";
                    break;
                case "10":
                    value = "0A";
                    break;
                case "11":
                    value = "0B";
                    break;
                case "12":
                    value = "0C";
                    break;
                case "13":
                    value = "0D";
                    break;
                case "14":
                    value = "0E";
                    break;
                case "15":
                    value = "0F";
                    break;
                case "16":
                    value = "10";
                    break;
                case "17":
                    value = "11";
                    break;
                case "18":
                    value = "12";
                    break;
                case "19":
                    value = "13";
                    break;
                case "20":
                    value = "14";
                    break;
                case "21":
                    value = "15";
                    break;
                case "22":
                    value = "16";
                    break;
                case "23":
                    value = "17";
                    break;
                case "24":
                    value = "18";
                    break;
                case "25":
                    value = "19";
                    break;
                case "26":
                    value = "1A";
                    break;
                case "27":
                    value = "1B";
                    break;
                case "28":
                    value = "1C";
                    break;
                case "29":
                    value = "1D";
                    break;
                case "30":
                    value = "1E";
                    break;
                case "31":
                    value = "1F";
                    break;
                case "32":
                    value = "20";
                    break;
                case "33":
                    value = "21";
                    break;
                case "34":
                    value = "22";
                    break;
                case "35":
                    value = "23";
                    break;
                case "36":
                    value = "24";
                    break;
                case "37":
                    value = "25";
                    break;
                case "38":
                    value = "26";
                    break;
                case "39":
                    value = "27";
                    break;
                case "40":
                    value = "28";
                    break;
                case "41":
                    value = "29";
                    break;
                case "42":
                    value = "2A";
                    break;
                case "43":
                    value = "2B";
                    break;
                case "44":
                    value = "2C";
                    break;
                case "45":
                    value = "2D";
                    break;
                case "46":
                    value = "2E";
                    break;
                case "47":
                    value = "2F";
                    break;
                case "48":
                    value = "30";
                    break;
                case "49":
                    value = "31";
                    break;
                case "50":
                    value = "32";
                    break;
                case "51":
                    value = "33";
                    break;
                case "52":
                    value = "34";
                    break;
                case "53":
                    value = "35";
                    break;
                case "54":
                    value = "36";
                    break;
                case "55":
                    value = "37";
                    break;
                case "56":
                    value = "38";
                    break;
                case "57":
                    value = "39";
                    break;
                case "58":
                    value = "3A";
                    break;
                case "59":
                    value = "3B";
                    break;
            }

            return value;
        }

        /// <summary>
        /// Same scheme as the minute table, extended to 127 so outputs stay within two hex digits
        /// ("127" gives "7F"); "128" and above return null, and three-digit values match only
        /// without padding, so "0100" returns null.
        /// </summary>
        private static string ConvertOnTimerDayMDMToCLI(string data)
        {
            string value = null;

            switch (data.ToUpper())
            {
                case "00":
                case "0":
                    value = "00";
                    break;
                case "01":
                case "1":
                    value = "01";
                    break;
                case "02":
                case "2":
                    value = "02";
                    break;
                case "03":
                case "3":
                    value = "03";
                    break;
                case "04":
                case "4":
                    value = "04";
                    break;
                case "05":
                case "5":
                    value = "05";
                    break;
                case "06":
                case "6":
                    value = "06";
                    break;
                case "07":
                case "7":
                    value = "07";
                    break;
                case "08":
                case "8":
                    value = "08";
                    break;
                case "09":
                case "9":
                    value = "09";
                    break;
                case "10":
                    value = "0A";
                    break;
                case "11":
                    value = "0B";
                    break;
                case "12":
                    value = "0C";
                    break;
                case "13":
                    value = "0D";
                    break;
                case "14":
                    value = "0E";
                    break;
                case "15":
                    value = "0F";
                    break;
                case "16":
                    value = "10";
                    break;
                case "17":
                    value = "11";
                    break;
                case "18":
                    value = "12";
                    break;
                case "19":
                    value = "13";
                    break;
                case "20":
                    value = "14";
                    break;
                case "21":
                    value = "15";
                    break;
                case "22":
                    value = "16";
                    break;
                case "23":
                    value = "17";
                    break;
                case "24":
                    value = "18";
                    break;
                case "25":
                    value = "19";
                    break;
                case "26":
                    value = "1A";
                    break;
                case "27":
                    value = "1B";
                    break;
                case "28":
                    value = "1C";
                    break;
                case "29":
                    value = "1D";
                    break;
                case "30":
                    value = "1E";
                    break;
                case "31":
                    value = "1F";
                    break;
                case "32":
                    value = "20";
                    break;
                case "33":
                    value = "21";
                    break;
                case "34":
                    value = "22";
                    break;
                case "35":
                    value = "23";
                    break;
                case "36":
                    value = "24";
                    break;
                case "37":
                    value = "25";
                    break;
                case "38":
                    value = "26";
                    break;
                case "39":
                    value = "27";
                    break;
                case "40":
                    value = "28";
                    break;
                case "41":
                    value = "29";
                    break;
                case "42":
                    value = "2A";
                    break;
                case "43":
                    value = "2B";
                    break;
                case "44":
                    value = "2C";
                    break;
                case "45":
                    value = "2D";
                    break;
                case "46":
                    value = "2E";
                    break;
                case "47":
                    value = "2F";
                    break;
                case "48":
                    value = "30";
                    break;
                case "49":
                    value = "31";
                    break;
                case "50":
                    value = "32";
                    break;
                case "51":
                    value = "33";
                    break;
                case "52":
                    value = "34";
                    break;
                case "53":
                    value = "35";
                    break;
                case "54":
                    value = "36";
                    break;
                case "55":
                    value = "37";
                    break;
                case "56":
                    value = "38";
                    break;
                case "57":
                    value = "39";
                    break;
                case "58":
                    value = "3A";
                    break;
                case "59":
                    value = "3B";
                    break;
                case "60":
                    value = "3C";
                    break;
                case "61":
                    value = "3D";
                    break;
                case "62":
                    value = "3E";
                    break;
                case "63":
                    value = "3F";
                    break;
                case "64":
                    value = "40";
                    break;
                case "65":
                    value = "41";
                    break;
                case "66":
                    value = "42";
                    break;
                case "67":
                    value = "43";
                    break;
                case "68":
                    value = "44";
                    break;
                case "69":
                    value = "45";
                    break;
                case "70":
                    value = "46";
                    break;
                case "71":
                    value = "47";
                    break;
                case "72":
                    value = "48";
                    break;
                case "73":
                    value = "49";
                    break;
                case "74":
                    value = "4A";
                    break;
                case "75":
                    value = "4B";
                    break;
                case "76":
                    value = "4C";
                    break;
                case "77":
                    value = "4D";
                    break;
                case "78":
                    value = "4E";
                    break;
                case "79":
                    value = "4F";
                    break;
                case "80":
                    value = "50";
                    break;
                case "81":
                    value = "51";
                    break;
                case "82":
                    value = "52";
                    break;
                case "83":
                    value = "53";
                    break;
                case "84":
                    value = "54";
                    break;
                case "85":
                    value = "55";
                    break;
                case "86":
                    value = "56";
                    break;
                case "87":
                    value = "57";
                    break;
                case "88":
                    value = "58";
                    break;
                case "89":
                    value = "59";
                    break;
                case "90":
                    value = "5A";
                    break;
                case "91":
                    value = "5B";
                    break;
                case "92":
                    value = "5C";
                    break;
                case "93":
                    value = "5D";
                    break;
                case "94":
                    value = "5E";
                    break;
                case "95":
                    value = "5F";
                    break;
                case "96":
                    value = "60";
                    break;
                case "97":
                    value = "61";
                    break;
                case "98":
                    value = "62";
                    break;
                case "99":
                    value = "63";
                    break;
                // Three-digit decimal inputs start here: 100 is 0x64.
                case "100":
                    value = "64";
                    break;
                case "101":
                    value = "65";
                    break;
                case "102":
                    value = "66";
                    break;
                case "103":
                    value = "67";
                    break;
                case "104":
                    value = "68";
                    break;
                case "105":
                    value = "69";
                    break;
                case "106":
                    value = "6A";
                    break;
                case "107":
                    value = "6B";
                    break;
                case "108":
                    value = "6C";
                    break;
                case "109":
                    value = "6D";
                    break;
                case "110":
                    value = "6E";
                    break;
                case "111":
                    value = "6F";
                    break;
                case "112":
                    value = "70";
                    break;
                case "113":
                    value = "71";
                    break;
                case "114":
                    value = "72";
                    break;
                case "115":
                    value = "73";
                    break;
                case "116":
                    value = "74";
                    break;
                case "117":
                    value = "75";
                    break;
                case "118":
                    value = "76";
                    break;
                case "119":
                    value = "77";
                    break;
                case "120":
                    value = "78";
                    break;
                case "121":
                    value = "79";
                    break;
                case "122":
                    value = "7A";
                    break;
                case "123":
                    value = "7B";
                    break;
                case "124":
                    value = "7C";
                    break;
                case "125":
                    value = "7D";
                    break;
                case "126":
                    value = "7E";
                    break;
                case "127":
                    value = "7F";
                    break;
            }

            return value;
        }

        /// <summary>
        /// Appends the codes for every label except OFF and MANUALLY, in table order: twelve
        /// entries "01" through "0C". Existing entries are kept and the caller's list object is
        /// changed in place.
        /// </summary>
        private static void GetModeParameters(ref IList<string> values)
        {
            // The order of these calls is the order the caller sees in the mode list.
            values.Add(ConvertOnTimerModeMDMToCLI("ONCE"));
            values.Add(ConvertOnTimerModeMDMToCLI("EVERY DAY"));
            values.Add(ConvertOnTimerModeMDMToCLI("EVERY WEEKDAY"));
            values.Add(ConvertOnTimerModeMDMToCLI("MON - SAT"));
            values.Add(ConvertOnTimerModeMDMToCLI("EVERY WEEKEND"));
            values.Add(ConvertOnTimerModeMDMToCLI("SUN"));
            values.Add(ConvertOnTimerModeMDMToCLI("MON"));
            values.Add(ConvertOnTimerModeMDMToCLI("TUE"));
            values.Add(ConvertOnTimerModeMDMToCLI("WED"));
            values.Add(ConvertOnTimerModeMDMToCLI("THU"));
            values.Add(ConvertOnTimerModeMDMToCLI("FRI"));
            values.Add(ConvertOnTimerModeMDMToCLI("SAT"));
        }

        /// <summary>
        /// Appends the 24 hour codes "00" to "17" in ascending order, each produced by
        /// ConvertOnTimerHourMDMToCLI, so editing that table changes this list too.
        /// </summary>
        private static void GetHourParameters(ref IList<string> values)
        {
            values.Add(ConvertOnTimerHourMDMToCLI("00"));
            values.Add(ConvertOnTimerHourMDMToCLI("01"));
            values.Add(ConvertOnTimerHourMDMToCLI("02"));
            values.Add(ConvertOnTimerHourMDMToCLI("03"));
            values.Add(ConvertOnTimerHourMDMToCLI("04"));
            values.Add(ConvertOnTimerHourMDMToCLI("05"));
            values.Add(ConvertOnTimerHourMDMToCLI("06"));
            values.Add(ConvertOnTimerHourMDMToCLI("07"));
            values.Add(ConvertOnTimerHourMDMToCLI("08"));
            values.Add(ConvertOnTimerHourMDMToCLI("09"));
            // From "10" on the codes are hex, so this call adds "0A".
            values.Add(ConvertOnTimerHourMDMToCLI("10"));
            values.Add(ConvertOnTimerHourMDMToCLI("11"));
            values.Add(ConvertOnTimerHourMDMToCLI("12"));
            values.Add(ConvertOnTimerHourMDMToCLI("13"));
            values.Add(ConvertOnTimerHourMDMToCLI("14"));
            values.Add(ConvertOnTimerHourMDMToCLI("15"));
            values.Add(ConvertOnTimerHourMDMToCLI("16"));
            values.Add(ConvertOnTimerHourMDMToCLI("17"));
            values.Add(ConvertOnTimerHourMDMToCLI("18"));
            values.Add(ConvertOnTimerHourMDMToCLI("19"));
            values.Add(ConvertOnTimerHourMDMToCLI("20"));
            values.Add(ConvertOnTimerHourMDMToCLI("21"));
            values.Add(ConvertOnTimerHourMDMToCLI("22"));
            values.Add(ConvertOnTimerHourMDMToCLI("23"));
        }

        /// <summary>
        /// Appends the 60 minute codes "00" to "3B" in ascending order, each produced by
        /// ConvertOnTimerMinuteMDMToCLI; for example the entry for "30" is "1E".
        /// </summary>
        private static void GetMinuteParameters(ref IList<string> values)
        {
            values.Add(ConvertOnTimerMinuteMDMToCLI("00"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("01"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("02"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("03"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("04"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("05"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("06"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("07"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("08"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("09"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("10"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("11"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("12"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("13"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("14"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("15"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("16"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("17"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("18"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("19"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("20"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("21"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("22"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("23"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("24"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("25"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("26"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("27"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("28"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("29"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("30"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("31"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("32"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("33"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("34"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("35"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("36"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("37"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("38"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("39"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("40"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("41"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("42"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("43"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("44"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("45"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("46"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("47"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("48"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("49"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("50"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("51"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("52"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("53"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("54"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("55"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("56"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("57"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("58"));
            values.Add(ConvertOnTimerMinuteMDMToCLI("59"));
        }

        // SIMPLAY에서 값을 요청 하였을 때, 해당 값을 리턴 (unit 별로 값이 변경 될 수 있기 때문에 기능별로 구성)
        public static object GetParameters(MDMControlRequest req)
        {
            // Outer list; its three entries are added at the end in a fixed order (mode, hour,
            // minute), so callers read them by position.
            IList<IList<string>> lstRet = new List<IList<string>>();

            // Mode list; it may be set to null during the .cmd scan, which is why it is added to
            // the result only after the scan. Adding it earlier would keep the old list in the
            // result.
            IList<string> lstValue_On = new List<string>();
            // Hour and minute lists are never set to null, whatever the .cmd file contains.
            IList<string> lstValue_Hour = new List<string>();
            IList<string> lstValue_Minute = new List<string>();

            // Filled before the platform test so that "0D" lands after the twelve standard mode
            // codes.
            GetModeParameters(ref lstValue_On);
            GetHourParameters(ref lstValue_Hour);
            GetMinuteParameters(ref lstValue_Minute);

            // Platforms "01" and "06" and any model accepted by iswebOSModel also get "0D", the
            // MANUALLY code; "05", which HandleRequest accepts, does not get it here.
            if (req.Platform.Equals("01") || req.Platform.Equals("06") || req.iswebOSModel(req.Platform))
                lstValue_On.Add("0D");

            // Any exception in this block, such as a missing folder or .cmd file, is swallowed by
            // the empty catch, and the lists are returned as they stand at that point.
            try
            {
                // Only the exact empty string selects the "cmd" folder under the process's current
                // directory; pieces are joined with a backslash.
                string cmdPath = (req.CmdPath == "") ? Directory.GetCurrentDirectory() + "\\" + "cmd" : req.CmdPath;
                // The file name is the model name plus ".cmd", e.g. ModelName "X" reads "X.cmd" in
                // that folder.
                System.IO.StreamReader sr = new System.IO.StreamReader(cmdPath + "\\" + req.ModelName + ".cmd");
                string line;
                // The using statement disposes the reader when the loop ends or throws; since the
                // reader is created before it, a failing constructor leaves nothing open.
                using (sr)
                while ((line = sr.ReadLine()) != null)
                {
                    // Any line containing the text "fe:" is checked, wherever that text appears in
                    // the line.
                    if (line.Contains("fe:"))
                    {

                        // Ends up holding the last odd-indexed segment of the line split on ':',
                        // e.g. "fe:NA" splits to ["fe", "NA"] and gives "NA", while "a:fe:01:NA"
                        // has four segments and index 3, "NA", overrides index 1.
                        string extractStr = "";
                        char[] spliter = { ':' };
                        // Split keeps empty segments, so "fe::NA" gives ["fe", "", "NA"], and the
                        // only odd index, 1, holds the empty string, so the mode list is kept.
                        string[] tempArr = line.Split(spliter);
                        // Later odd segments overwrite earlier ones, so only the last counts;
                        // even-indexed segments are never looked at.
                        for (int i = 0; i < tempArr.Length; i++)
                        {
                            if (i % 2 != 0)
                                extractStr = tempArr[i];
                        }

                        // This is a substring test, so a segment containing "NA" anywhere, not
                        // only one equal to it, sets the mode list to null. Once null it stays
                        // null for later lines, and the result then has null in the mode slot.
                        if (extractStr.Contains("NA"))
                            lstValue_On = null;

                    }
                }
            }
            catch { }

            // Final layout: index 0 mode codes (possibly null), 1 hour codes, 2 minute codes.
            lstRet.Add(lstValue_On);
            lstRet.Add(lstValue_Hour);
            lstRet.Add(lstValue_Minute);

            // Returned as object; the runtime type is List<IList<string>>.
            return lstRet;
        }
    }
}
