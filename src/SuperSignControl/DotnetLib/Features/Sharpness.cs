/*
 * Handles sharpness under command code kk. HandleRequest records the request's platform in a
 * per-thread field and sends request.Settings unchanged for SetValue, or ff for other commands, to
 * Helper.HandleRequest. Two switch tables map the two-digit uppercase hex codes 00 to 64 to the
 * decimal strings 0 to 100 and back. GetParameters opens the model's .cmd file and, for each line
 * containing kk:, adds a range of hex strings whose length depends on the platform code, or yields
 * null for platform 04. Both public methods set _platform before reading it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;


using SuperSignControl.DotnetLib.Common;

using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features { 
    public class Sharpness
    {
        /// <summary>
        /// Command code passed to Helper.HandleRequest; GetParameters matches the literal kk: on
        /// its own.
        /// </summary>
        private static string _commandCode = "kk";
        /// <summary>
        /// Per-thread state: each thread keeps the platform of the request it is handling.
        /// </summary>
        [ThreadStatic]
        private static string _platform = string.Empty;

        public static String HandleRequest(MDMControlRequest request)
        {
            _platform = request.Platform;
            // The setting is not run through ConvertSharpnessMDMToCLI, so whatever string the
            // caller gives, such as "0A", is sent as it is.
            string data = request.Command == MDMControlCommand.SetValue ? request.Settings : "ff";


            return Helper.HandleRequest(request, _commandCode, data);
        }

        private static string ConvertSharpnessCLIToMDM(string data)
        {
            string mdmString = null;
            // Upper-cases first, so "0a" and "0A" both give "10". A key must be exactly two hex
            // digits, with a leading zero below 0x10: "A" alone, or anything above 64, returns
            // null.
            switch (data.ToUpper())
            {
                // In the first row, 00 to 09 read the same in hex and decimal, so 07 gives 7.
                case "00":
                    mdmString = "0";
                    break;
                case "01":
                    mdmString = "1";
                    break;
                case "02":
                    mdmString = "2";
                    break;
                case "03":
                    mdmString = "3";
                    break;
                case "04":
                    mdmString = "4";
                    break;
                case "05":
                    mdmString = "5";
                    break;
                case "06":
                    mdmString = "6";
                    break;
                case "07":
                    mdmString = "7";
                    break;
                case "08":
                    mdmString = "8";
                    break;
                case "09":
                    mdmString = "9";
                    break;
                // The hex letters start here: 0A is 10 and 0F is 15.
                case "0A":
                    mdmString = "10";
                    break;
                case "0B":
                    mdmString = "11";
                    break;
                case "0C":
                    mdmString = "12";
                    break;
                case "0D":
                    mdmString = "13";
                    break;
                case "0E":
                    mdmString = "14";
                    break;
                case "0F":
                    mdmString = "15";
                    break;

                // The second block of sixteen starts at 0x10 = 16, so 1F gives 16 + 15 = 31.
                case "10":
                    mdmString = "16";
                    break;
                case "11":
                    mdmString = "17";
                    break;
                case "12":
                    mdmString = "18";
                    break;
                case "13":
                    mdmString = "19";
                    break;
                case "14":
                    mdmString = "20";
                    break;
                case "15":
                    mdmString = "21";
                    break;
                case "16":
                    mdmString = "22";
                    break;
                case "17":
                    mdmString = "23";
                    break;
                case "18":
                    mdmString = "24";
                    break;
                case "19":
                    mdmString = "25";
                    break;
                // 1A is 16 + 10 = 26.
                case "1A":
                    mdmString = "26";
                    break;
                case "1B":
                    mdmString = "27";
                    break;
                case "1C":
                    mdmString = "28";
                    break;
                case "1D":
                    mdmString = "29";
                    break;
                case "1E":
                    mdmString = "30";
                    break;
                case "1F":
                    mdmString = "31";
                    break;

                // 0x20 = 32, so 2A gives 32 + 10 = 42.
                case "20":
                    mdmString = "32";
                    break;
                case "21":
                    mdmString = "33";
                    break;
                case "22":
                    mdmString = "34";
                    break;
                case "23":
                    mdmString = "35";
                    break;
                case "24":
                    mdmString = "36";
                    break;
                case "25":
                    mdmString = "37";
                    break;
                case "26":
                    mdmString = "38";
                    break;
                case "27":
                    mdmString = "39";
                    break;
                case "28":
                    mdmString = "40";
                    break;
                case "29":
                    mdmString = "41";
                    break;
                case "2A":
                    mdmString = "42";
                    break;
                case "2B":
                    mdmString = "43";
                    break;
                case "2C":
                    mdmString = "44";
                    break;
                case "2D":
                    mdmString = "45";
                    break;
                case "2E":
                    mdmString = "46";
                    break;
                case "2F":
                    mdmString = "47";
                    break;

                // 0x30 = 48, so 3C gives 48 + 12 = 60.
                case "30":
                    mdmString = "48";
                    break;
                case "31":
                    mdmString = "49";
                    break;
                case "32":
                    mdmString = "50";
                    break;
                case "33":
                    mdmString = "51";
                    break;
                case "34":
                    mdmString = "52";
                    break;
                case "35":
                    mdmString = "53";
                    break;
                case "36":
                    mdmString = "54";
                    break;
                case "37":
                    mdmString = "55";
                    break;
                case "38":
                    mdmString = "56";
                    break;
                case "39":
                    mdmString = "57";
                    break;
                // 3A is 48 + 10 = 58.
                case "3A":
                    mdmString = "58";
                    break;
                case "3B":
                    mdmString = "59";
                    break;
                case "3C":
                    mdmString = "60";
                    break;
                case "3D":
                    mdmString = "61";
                    break;
                case "3E":
                    mdmString = "62";
                    break;
                case "3F":
                    mdmString = "63";
                    break;

                // 0x40 = 64, so 4B gives 64 + 11 = 75.
                case "40":
                    mdmString = "64";
                    break;
                case "41":
                    mdmString = "65";
                    break;
                case "42":
                    mdmString = "66";
                    break;
                case "43":
                    mdmString = "67";
                    break;
                case "44":
                    mdmString = "68";
                    break;
                case "45":
                    mdmString = "69";
                    break;
                case "46":
                    mdmString = "70";
                    break;
                case "47":
                    mdmString = "71";
                    break;
                case "48":
                    mdmString = "72";
                    break;
                case "49":
                    mdmString = "73";
                    break;
                // 4A is 64 + 10 = 74.
                case "4A":
                    mdmString = "74";
                    break;
                case "4B":
                    mdmString = "75";
                    break;
                case "4C":
                    mdmString = "76";
                    break;
                case "4D":
                    mdmString = "77";
                    break;
                case "4E":
                    mdmString = "78";
                    break;
                case "4F":
                    mdmString = "79";
                    break;

                // 0x50 = 80, so 5F gives 80 + 15 = 95.
                case "50":
                    mdmString = "80";
                    break;
                case "51":
                    mdmString = "81";
                    break;
                case "52":
                    mdmString = "82";
                    break;
                case "53":
                    mdmString = "83";
                    break;
                case "54":
                    mdmString = "84";
                    break;
                case "55":
                    mdmString = "85";
                    break;
                case "56":
                    mdmString = "86";
                    break;
                case "57":
                    mdmString = "87";
                    break;
                case "58":
                    mdmString = "88";
                    break;
                case "59":
                    mdmString = "89";
                    break;
                case "5A":
                    mdmString = "90";
                    break;
                case "5B":
                    mdmString = "91";
                    break;
                case "5C":
                    mdmString = "92";
                    break;
                case "5D":
                    mdmString = "93";
                    break;
                case "5E":
                    mdmString = "94";
                    break;
                case "5F":
                    mdmString = "95";
                    break;

                // The last block starts at 0x60 = 96 and stops at 64.
                case "60":
                    mdmString = "96";
                    break;
                case "61":
                    mdmString = "97";
                    break;
                case "62":
                    mdmString = "98";
                    break;
                case "63":
                    mdmString = "99";
                    break;
                // 0x64 = 6 × 16 + 4 = 100, the top of the range; 65 and above fall through.
                case "64":
                    mdmString = "100";
                    break;
            }
            // Null for any code outside 00 to 64; a null data throws at ToUpper before this point.
            return mdmString;
        }

        private static string ConvertSharpnessMDMToCLI(string data)
        {
            string cliString = null;
            // Inverse table, from decimal text without leading zeros to two-digit uppercase hex.
            // ToUpper changes nothing for digits, and padded forms such as "010" or " 10" match no
            // case and return null.
            switch (data.ToUpper())
            {
                // Single digits gain a leading zero: 7 gives 07.
                case "0":
                    cliString = "00";
                    break;
                case "1":
                    cliString = "01";
                    break;
                case "2":
                    cliString = "02";
                    break;
                case "3":
                    cliString = "03";
                    break;
                case "4":
                    cliString = "04";
                    break;
                case "5":
                    cliString = "05";
                    break;
                case "6":
                    cliString = "06";
                    break;
                case "7":
                    cliString = "07";
                    break;
                case "8":
                    cliString = "08";
                    break;
                case "9":
                    cliString = "09";
                    break;
                // Two-digit decimals begin mapping to letters: 10 gives 0A and 15 gives 0F.
                case "10":
                    cliString = "0A";
                    break;
                case "11":
                    cliString = "0B";
                    break;
                case "12":
                    cliString = "0C";
                    break;
                case "13":
                    cliString = "0D";
                    break;
                case "14":
                    cliString = "0E";
                    break;
                case "15":
                    cliString = "0F";
                    break;

                // 16 = 0x10, so 31 = 16 + 15 gives 1F.
                case "16":
                    cliString = "10";
                    break;
                case "17":
                    cliString = "11";
                    break;
                case "18":
                    cliString = "12";
                    break;
                case "19":
                    cliString = "13";
                    break;
                case "20":
                    cliString = "14";
                    break;
                case "21":
                    cliString = "15";
                    break;
                case "22":
                    cliString = "16";
                    break;
                case "23":
                    cliString = "17";
                    break;
                case "24":
                    cliString = "18";
                    break;
                case "25":
                    cliString = "19";
                    break;
                // 26 = 16 + 10 gives 1A.
                case "26":
                    cliString = "1A";
                    break;
                case "27":
                    cliString = "1B";
                    break;
                case "28":
                    cliString = "1C";
                    break;
                case "29":
                    cliString = "1D";
                    break;
                case "30":
                    cliString = "1E";
                    break;
                case "31":
                    cliString = "1F";
                    break;

                // 32 = 0x20, so 42 = 32 + 10 gives 2A.
                case "32":
                    cliString = "20";
                    break;
                case "33":
                    cliString = "21";
                    break;
                case "34":
                    cliString = "22";
                    break;
                case "35":
                    cliString = "23";
                    break;
                case "36":
                    cliString = "24";
                    break;
                case "37":
                    cliString = "25";
                    break;
                case "38":
                    cliString = "26";
                    break;
                case "39":
                    cliString = "27";
                    break;
                case "40":
                    cliString = "28";
                    break;
                case "41":
                    cliString = "29";
                    break;
                case "42":
                    cliString = "2A";
                    break;
                case "43":
                    cliString = "2B";
                    break;
                case "44":
                    cliString = "2C";
                    break;
                case "45":
                    cliString = "2D";
                    break;
                case "46":
                    cliString = "2E";
                    break;
                case "47":
                    cliString = "2F";
                    break;

                // 48 = 0x30, so 60 = 48 + 12 gives 3C.
                case "48":
                    cliString = "30";
                    break;
                case "49":
                    cliString = "31";
                    break;
                case "50":
                    cliString = "32";
                    break;
                case "51":
                    cliString = "33";
                    break;
                case "52":
                    cliString = "34";
                    break;
                case "53":
                    cliString = "35";
                    break;
                case "54":
                    cliString = "36";
                    break;
                case "55":
                    cliString = "37";
                    break;
                case "56":
                    cliString = "38";
                    break;
                case "57":
                    cliString = "39";
                    break;
                case "58":
                    cliString = "3A";
                    break;
                case "59":
                    cliString = "3B";
                    break;
                case "60":
                    cliString = "3C";
                    break;
                case "61":
                    cliString = "3D";
                    break;
                case "62":
                    cliString = "3E";
                    break;
                case "63":
                    cliString = "3F";
                    break;

                // 64 = 0x40, so 75 = 64 + 11 gives 4B.
                case "64":
                    cliString = "40";
                    break;
                case "65":
                    cliString = "41";
                    break;
                case "66":
                    cliString = "42";
                    break;
                case "67":
                    cliString = "43";
                    break;
                case "68":
                    cliString = "44";
                    break;
                case "69":
                    cliString = "45";
                    break;
                case "70":
                    cliString = "46";
                    break;
                case "71":
                    cliString = "47";
                    break;
                case "72":
                    cliString = "48";
                    break;
                case "73":
                    cliString = "49";
                    break;
                case "74":
                    cliString = "4A";
                    break;
                case "75":
                    cliString = "4B";
                    break;
                case "76":
                    cliString = "4C";
                    break;
                case "77":
                    cliString = "4D";
                    break;
                case "78":
                    cliString = "4E";
                    break;
                case "79":
                    cliString = "4F";
                    break;

                // 80 = 0x50, so 95 = 80 + 15 gives 5F.
                case "80":
                    cliString = "50";
                    break;
                case "81":
                    cliString = "51";
                    break;
                case "82":
                    cliString = "52";
                    break;
                case "83":
                    cliString = "53";
                    break;
                case "84":
                    cliString = "54";
                    break;
                case "85":
                    cliString = "55";
                    break;
                case "86":
                    cliString = "56";
                    break;
                case "87":
                    cliString = "57";
                    break;
                case "88":
                    cliString = "58";
                    break;
                case "89":
                    cliString = "59";
                    break;
                case "90":
                    cliString = "5A";
                    break;
                case "91":
                    cliString = "5B";
                    break;
                case "92":
                    cliString = "5C";
                    break;
                case "93":
                    cliString = "5D";
                    break;
                case "94":
                    cliString = "5E";
                    break;
                case "95":
                    cliString = "5F";
                    break;

                // 96 = 0x60, and this final block runs up to 100.
                case "96":
                    cliString = "60";
                    break;
                case "97":
                    cliString = "61";
                    break;
                case "98":
                    cliString = "62";
                    break;
                case "99":
                    cliString = "63";
                    break;
                // 100 gives 64, the highest code; 101 or more matches nothing.
                case "100":
                    cliString = "64";
                    break;
            }
            // Null when no case matched; between them the two tables round-trip every value from 0
            // to 100.
            return cliString;
        }
              
        public static Object GetParameters(MDMControlRequest request)
        {
            // The outer list holds one entry: the value list, which may be empty, or null for
            // platform 04.
            IList<IList<String>> availableParameters = new List<IList<String>>();
            IList<String> parameters = new List<String>();
            // Sets the per-thread platform value used below.
            _platform = request.Platform;
            try
            {
                // An empty CmdPath means a cmd folder under the current working directory; the
                // file name is ModelName plus .cmd.
                var directory = (request.CmdPath == "") ? Directory.GetCurrentDirectory() + "\\cmd" : request.CmdPath;
                var line = "";
                // The reader is disposed when the loop ends or when anything inside it throws. A
                // missing file throws at construction and lands in the outer catch, leaving the
                // list empty.
                using (var readFile = new StreamReader(directory + "\\" + request.ModelName + ".cmd"))
                while ((line = readFile.ReadLine()) != null)
                {
                    // Each line containing kk: runs the platform check again, so a file with two
                    // such lines adds the range twice; only platform 04 leaves the loop early.
                    if (line.Contains("kk:"))
                    {
                        var value = "";
                        var seperator = new char[] { ':' };
                        var parts = line.Split(seperator);
                        for (int i = 0; i < parts.Length; i++)
                        {
                            if (i % 2 != 0)
                                value = parts[i];
                        }
                        // The platform is compared as an exact string; a null platform makes
                        // Equals throw, and the outer catch absorbs it.
                        if (_platform.Equals("00"))
                        {
                            try
                            {
                                if (request != null)
                                {
                                    // Adds 101 entries, 0 to 64 hex. ToString("X") adds no
                                    // padding: 5 gives 5, 10 gives A, 16 gives 10 and 100 gives
                                    // 64. Values below 16 are therefore one character, not the
                                    // two-character keys the tables use.
                                    for (int i = 0; i <= 100; i++)
                                        parameters.Add(i.ToString("X"));
                                }
                            }
                            catch { }
                        }                        
                        else if (_platform.Equals("01") || _platform.Equals("06"))
                        {
                            try
                            {
                                if (request != null)
                                {
                                    // Platforms 01 and 06 get 51 entries, 0 to 32 hex, since 50 =
                                    // 0x32.
                                    for (int i = 0; i <= 50; i++)
                                        parameters.Add(i.ToString("X"));
                                }
                            }
                            catch { }
                        }
                        else if (_platform.Equals("02") || _platform.Equals("07"))
                        {
                            try
                            {
                                if (request != null)
                                {
                                    // Platforms 02 and 07 get the same 0 to 32 hex range.
                                    for (int i = 0; i <= 50; i++)
                                    {
                                        parameters.Add(i.ToString("X"));
                                    }
                                }
                            }
                            catch { }
                        }
                        else if (request.iswebOSModel(_platform))
                        {
                            // iswebOSModel is asked only after 00, 01, 06, 02 and 07 are ruled
                            // out, and before 04 and 05, so a 04 or 05 that it accepts gets these
                            // 51 values instead.
                            try
                            {
                                if (request != null)
                                {
                                    for (int i = 0; i <= 50; i++)
                                    {
                                        parameters.Add(i.ToString("X"));
                                    }
                                }
                            }
                            catch { }
                        }
                        else if (_platform.Equals("04"))
                        {
                            // Null marks sharpness as unavailable, and break stops the read at
                            // this first kk: line.
                            parameters = null;
                            break;
                        }
                        else if (_platform.Equals("05"))
                        {
                            try
                            {
                                // Platform 05 gets the full 0 to 64 hex range, like 00.
                                for (int i = 0; i <= 100; i++)
                                {
                                    parameters.Add(i.ToString("X"));
                                }
                            }
                            catch { }
                        }
                    }
                }
            }
            catch { }
            // Any other platform code adds nothing, so the result is one empty list.
            availableParameters.Add(parameters);
            return availableParameters;
        }
    }
}
