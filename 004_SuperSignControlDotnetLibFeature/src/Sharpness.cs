/*
 * Converts sharpness between decimal levels "0" to "100" and two-character uppercase hex codes
 * "00" to "64" for command "kk". It also builds the list of levels a model accepts. HandleRequest
 * records the request's platform in a thread-static field and converts the setting only for
 * SetValue commands before handing off to the driver helper. GetParameters reads the model's .cmd
 * file and, for each line containing "kk:", appends a range of levels chosen by the platform code.
 * Both methods set the platform field themselves, so neither relies on the other having run first
 * on the same thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace SuperSignControl.DotnetLib.Features
{
    public class Sharpness
    {
        /// <summary>
        /// Command code sent with every sharpness request, whether it reads or sets the value.
        /// </summary>
        private static string _commandCode = "kk";
        /// <summary>
        /// Per-thread state: each thread keeps the platform of the request it is handling.
        /// </summary>
        [ThreadStatic]
        private static string _platform = string.Empty;
        /// <summary>
        /// Returns whatever the driver helper returns for command "kk". The stored platform is not
        /// read by the conversion below.
        /// </summary>
        public static string HandleRequest(Common.MDMControlRequest request)
        {
            // The field is [ThreadStatic], so on any thread other than the one that ran the static
            // initializer it starts as null, not empty. That is why it is assigned before use.
            _platform = request.Platform;
            // A setting outside "0" to "100", or one with leading zeros such as "050", converts to
            // null. A null setting throws at ToUpper.
            string data = request.Command == Common.MDMControlCommand.SetValue ? ConvertSharpnessMDMToCLI(request.Settings) : "ff";
            return DriverHelper.Helper.HandleRequest(request, _commandCode, data);
        }

        /// <summary>
        /// Reverse of ConvertSharpnessMDMToCLI: each two-character hex code is read as a number and
        /// written in decimal without padding, e.g. "2A" is 2×16+10 = 42. Input is upper-cased
        /// first, so "2a" also gives "42". Codes above "64", or any other text, give null.
        /// </summary>
        private static string ConvertSharpnessCLIToMDM(string data)
        {
            string res = null;
            switch (data.ToUpper())
            {
                // Codes "00" to "09" differ from their decimal value only by the leading zero, so
                // "07" becomes "7".
                case "00":
                    res = "0";
                    break;
                case "01":
                    res = "1";
                    break;
                case "02":
                    res = "2";
                    break;
                case "03":
                    res = "3";
                    break;
                case "04":
                    res = "4";
                    break;
                case "05":
                    res = "5";
                    break;
                case "06":
                    res = "6";
                    break;
                case "07":
                    res = "7";
                    break;
                case "08":
                    res = "8";
                    break;
                case "09":
                    res = "9";
                    break;
                // First code with a hex letter: "0A" is 10, and the run continues through "0F" =
                // 15.
                case "0A":
                    res = "10";
                    break;
                case "0B":
                    res = "11";
                    break;
                case "0C":
                    res = "12";
                    break;
                case "0D":
                    res = "13";
                    break;
                case "0E":
                    res = "14";
                    break;
                case "0F":
                    res = "15";
                    break;
                // From here the code digits no longer read as the decimal value: "10" is 1×16 =
                // 16, not 10, and "20" below is 32.
                case "10":
                    res = "16";
                    break;
                case "11":
                    res = "17";
                    break;
                case "12":
                    res = "18";
                    break;
                case "13":
                    res = "19";
                    break;
                case "14":
                    res = "20";
                    break;
                case "15":
                    res = "21";
                    break;
                case "16":
                    res = "22";
                    break;
                case "17":
                    res = "23";
                    break;
                case "18":
                    res = "24";
                    break;
                case "19":
                    res = "25";
                    break;
                case "1A":
                    res = "26";
                    break;
                case "1B":
                    res = "27";
                    break;
                case "1C":
                    res = "28";
                    break;
                case "1D":
                    res = "29";
                    break;
                case "1E":
                    res = "30";
                    break;
                case "1F":
                    res = "31";
                    break;
                case "20":
                    res = "32";
                    break;
                case "21":
                    res = "33";
                    break;
                case "22":
                    res = "34";
                    break;
                case "23":
                    res = "35";
                    break;
                case "24":
                    res = "36";
                    break;
                case "25":
                    res = "37";
                    break;
                case "26":
                    res = "38";
                    break;
                case "27":
                    res = "39";
                    break;
                case "28":
                    res = "40";
                    break;
                case "29":
                    res = "41";
                    break;
                // Worked case: "2A" = 2×16+10 = 42.
                case "2A":
                    res = "42";
                    break;
                case "2B":
                    res = "43";
                    break;
                case "2C":
                    res = "44";
                    break;
                case "2D":
                    res = "45";
                    break;
                case "2E":
                    res = "46";
                    break;
                case "2F":
                    res = "47";
                    break;
                case "30":
                    res = "48";
                    break;
                case "31":
                    res = "49";
                    break;
                case "32":
                    res = "50";
                    break;
                case "33":
                    res = "51";
                    break;
                case "34":
                    res = "52";
                    break;
                case "35":
                    res = "53";
                    break;
                case "36":
                    res = "54";
                    break;
                case "37":
                    res = "55";
                    break;
                case "38":
                    res = "56";
                    break;
                case "39":
                    res = "57";
                    break;
                case "3A":
                    res = "58";
                    break;
                case "3B":
                    res = "59";
                    break;
                case "3C":
                    res = "60";
                    break;
                case "3D":
                    res = "61";
                    break;
                case "3E":
                    res = "62";
                    break;
                case "3F":
                    res = "63";
                    break;
                // "40" = 4×16 = 64; the letter run "4A" to "4F" that follows covers 74 to 79.
                case "40":
                    res = "64";
                    break;
                case "41":
                    res = "65";
                    break;
                case "42":
                    res = "66";
                    break;
                case "43":
                    res = "67";
                    break;
                case "44":
                    res = "68";
                    break;
                case "45":
                    res = "69";
                    break;
                case "46":
                    res = "70";
                    break;
                case "47":
                    res = "71";
                    break;
                case "48":
                    res = "72";
                    break;
                case "49":
                    res = "73";
                    break;
                case "4A":
                    res = "74";
                    break;
                case "4B":
                    res = "75";
                    break;
                case "4C":
                    res = "76";
                    break;
                case "4D":
                    res = "77";
                    break;
                case "4E":
                    res = "78";
                    break;
                case "4F":
                    res = "79";
                    break;
                case "50":
                    res = "80";
                    break;
                case "51":
                    res = "81";
                    break;
                case "52":
                    res = "82";
                    break;
                case "53":
                    res = "83";
                    break;
                case "54":
                    res = "84";
                    break;
                case "55":
                    res = "85";
                    break;
                case "56":
                    res = "86";
                    break;
                case "57":
                    res = "87";
                    break;
                case "58":
                    res = "88";
                    break;
                case "59":
                    res = "89";
                    break;
                case "5A":
                    res = "90";
                    break;
                case "5B":
                    res = "91";
                    break;
                case "5C":
                    res = "92";
                    break;
                case "5D":
                    res = "93";
                    break;
                case "5E":
                    res = "94";
                    break;
                case "5F":
                    res = "95";
                    break;
                case "60":
                    res = "96";
                    break;
                case "61":
                    res = "97";
                    break;
                case "62":
                    res = "98";
                    break;
                case "63":
                    res = "99";
                    break;
                // "64" = 6×16+4 = 100, the top of the table. "65" and above fall to default and
                // return null.
                case "64":
                    res = "100";
                    break;
                // Unmatched input leaves res null, and that null is returned as is.
                default:
                    break;
            }
            return res;
        }

        /// <summary>
        /// Writes a decimal level from 0 to 100 as a zero-padded, two-character uppercase hex code,
        /// e.g. "58" = 3×16+10 gives "3A". Matching is on exact text, so " 5", "05", "5.0",
        /// negative values and anything above 100 give null. ToUpper does not change digit strings.
        /// </summary>
        private static string ConvertSharpnessMDMToCLI(string data)
        {
            string res = null;
            switch (data.ToUpper())
            {
                // Single-digit levels gain a leading zero so every code has two characters: "9"
                // gives "09".
                case "0":
                    res = "00";
                    break;
                case "1":
                    res = "01";
                    break;
                case "2":
                    res = "02";
                    break;
                case "3":
                    res = "03";
                    break;
                case "4":
                    res = "04";
                    break;
                case "5":
                    res = "05";
                    break;
                case "6":
                    res = "06";
                    break;
                case "7":
                    res = "07";
                    break;
                case "8":
                    res = "08";
                    break;
                case "9":
                    res = "09";
                    break;
                // "10" is the first level that needs a hex letter: 10 gives "0A".
                case "10":
                    res = "0A";
                    break;
                case "11":
                    res = "0B";
                    break;
                case "12":
                    res = "0C";
                    break;
                case "13":
                    res = "0D";
                    break;
                case "14":
                    res = "0E";
                    break;
                case "15":
                    res = "0F";
                    break;
                // "16" gives "10" because 16 = 1×16+0.
                case "16":
                    res = "10";
                    break;
                case "17":
                    res = "11";
                    break;
                case "18":
                    res = "12";
                    break;
                case "19":
                    res = "13";
                    break;
                case "20":
                    res = "14";
                    break;
                case "21":
                    res = "15";
                    break;
                case "22":
                    res = "16";
                    break;
                case "23":
                    res = "17";
                    break;
                case "24":
                    res = "18";
                    break;
                case "25":
                    res = "19";
                    break;
                case "26":
                    res = "1A";
                    break;
                case "27":
                    res = "1B";
                    break;
                case "28":
                    res = "1C";
                    break;
                case "29":
                    res = "1D";
                    break;
                case "30":
                    res = "1E";
                    break;
                case "31":
                    res = "1F";
                    break;
                case "32":
                    res = "20";
                    break;
                case "33":
                    res = "21";
                    break;
                case "34":
                    res = "22";
                    break;
                case "35":
                    res = "23";
                    break;
                case "36":
                    res = "24";
                    break;
                case "37":
                    res = "25";
                    break;
                case "38":
                    res = "26";
                    break;
                case "39":
                    res = "27";
                    break;
                case "40":
                    res = "28";
                    break;
                case "41":
                    res = "29";
                    break;
                // Worked case: 42 = 2×16+10 gives "2A".
                case "42":
                    res = "2A";
                    break;
                case "43":
                    res = "2B";
                    break;
                case "44":
                    res = "2C";
                    break;
                case "45":
                    res = "2D";
                    break;
                case "46":
                    res = "2E";
                    break;
                case "47":
                    res = "2F";
                    break;
                case "48":
                    res = "30";
                    break;
                case "49":
                    res = "31";
                    break;
                case "50":
                    res = "32";
                    break;
                case "51":
                    res = "33";
                    break;
                case "52":
                    res = "34";
                    break;
                case "53":
                    res = "35";
                    break;
                case "54":
                    res = "36";
                    break;
                case "55":
                    res = "37";
                    break;
                case "56":
                    res = "38";
                    break;
                case "57":
                    res = "39";
                    break;
                case "58":
                    res = "3A";
                    break;
                case "59":
                    res = "3B";
                    break;
                case "60":
                    res = "3C";
                    break;
                case "61":
                    res = "3D";
                    break;
                case "62":
                    res = "3E";
                    break;
                case "63":
                    res = "3F";
                    break;
                // 64 = 4×16 gives "40".
                case "64":
                    res = "40";
                    break;
                case "65":
                    res = "41";
                    break;
                case "66":
                    res = "42";
                    break;
                case "67":
                    res = "43";
                    break;
                case "68":
                    res = "44";
                    break;
                case "69":
                    res = "45";
                    break;
                case "70":
                    res = "46";
                    break;
                case "71":
                    res = "47";
                    break;
                case "72":
                    res = "48";
                    break;
                case "73":
                    res = "49";
                    break;
                case "74":
                    res = "4A";
                    break;
                case "75":
                    res = "4B";
                    break;
                case "76":
                    res = "4C";
                    break;
                case "77":
                    res = "4D";
                    break;
                case "78":
                    res = "4E";
                    break;
                case "79":
                    res = "4F";
                    break;
                case "80":
                    res = "50";
                    break;
                case "81":
                    res = "51";
                    break;
                case "82":
                    res = "52";
                    break;
                case "83":
                    res = "53";
                    break;
                case "84":
                    res = "54";
                    break;
                case "85":
                    res = "55";
                    break;
                case "86":
                    res = "56";
                    break;
                case "87":
                    res = "57";
                    break;
                case "88":
                    res = "58";
                    break;
                case "89":
                    res = "59";
                    break;
                case "90":
                    res = "5A";
                    break;
                case "91":
                    res = "5B";
                    break;
                case "92":
                    res = "5C";
                    break;
                case "93":
                    res = "5D";
                    break;
                case "94":
                    res = "5E";
                    break;
                case "95":
                    res = "5F";
                    break;
                case "96":
                    res = "60";
                    break;
                case "97":
                    res = "61";
                    break;
                case "98":
                    res = "62";
                    break;
                case "99":
                    res = "63";
                    break;
                // 100 = 6×16+4 gives "64", the largest code, so no level needs three characters.
                case "100":
                    res = "64";
                    break;
                default:
                    break;
            }
            return res;
        }

        /// <summary>
        /// Returns one inner list of allowed levels as decimal strings, or a null inner list for
        /// platform "04". Once a "kk:" line is found, the range depends only on _platform. If the
        /// file is missing, no line contains "kk:", or the platform matches no branch, the inner
        /// list comes back empty.
        /// </summary>
        public static object GetParameters(Common.MDMControlRequest request)
        {
            IList<IList<string>> output = new List<IList<string>>();
            IList<string> output2 = new List<string>();
            // Set here as well as in HandleRequest, so the branches below use this request's
            // platform even if HandleRequest never ran on this thread. A null Platform makes the
            // first Equals call throw, and the outer catch then returns an empty list.
            _platform = request.Platform;
            try
            {
                string line;
                // The path is built from the current working directory, e.g.
                // cwd\cmd\ModelName.cmd. The using block closes the reader when the loop ends or
                // an exception leaves it.
                using (StreamReader sr = new StreamReader(Directory.GetCurrentDirectory() + @"\cmd" + @"\" + request.ModelName + ".cmd"))
                while ((line = sr.ReadLine()) != null)
                {
                    
                        // Contains matches "kk:" anywhere in the line. Except on platform "04",
                        // the loop keeps reading after a match, so each further "kk:" line appends
                        // another full range; two such lines on platform "00" give 202 entries.
                        if (line.Contains("kk:"))
                        {
                            StringBuilder res = new StringBuilder();
                            string resString = "";
                            char[] spearator = { ':' };
                            // Keeps the last odd-indexed piece: "kk:xyz" splits into "kk" and
                            // "xyz", so resString is "xyz", while "a:b:c:d" gives "d".
                            String[] strlist = line.Split(spearator);
                            for (int i = 0; i < strlist.Length; i++)
                            {
                                if ((i % 2) != 0)
                                {
                                    resString = strlist[i];
                                }
                            }
                            // Platforms "00" and "05" get 101 entries, "0" to "100". Platforms
                            // "01", "02", "06", "07" and any platform accepted by iswebOSModel get
                            // 51 entries, "0" to "50".
                            if (_platform.Equals("00"))
                            {
                                try
                                {
                                    if (request != null)
                                        for (int x = 0; x <= 100; x++)
                                        {
                                            // Levels are added as plain decimal strings, the same
                                            // form ConvertSharpnessMDMToCLI accepts, so each one
                                            // can be sent back as a setting.
                                            output2.Add(x.ToString());
                                        }
                                }
                                catch 
                                {
                                }
                            }
                            else if (_platform.Equals("01") || _platform.Equals("06"))
                            {
                                try
                                {
                                    if (request != null)
                                        for (int x = 0; x <= 50; x++)
                                        {
                                            output2.Add(x.ToString());
                                        }
                                }
                                catch 
                                {
                                }
                            }
                            else if (_platform.Equals("02") || _platform.Equals("07"))
                            {
                                try
                                {
                                    if (request != null)
                                        for (int x = 0; x <= 50; x++)
                                        {
                                            output2.Add(x.ToString());
                                        }
                                }
                                catch 
                                {
                                }
                            }
                            else if (request.iswebOSModel(_platform))
                            {
                                try
                                {
                                    if (request != null)
                                        for (int x = 0; x <= 50; x++)
                                        {
                                            output2.Add(x.ToString());
                                        }
                                }
                                catch
                                {
                                }
                            }
                            else if (_platform.Equals("04"))
                            {
                                // Platform "04" reports a null inner list instead of a range. The
                                // break leaves the read loop at once, so later "kk:" lines cannot
                                // add to it.
                                output2 = null;
                                break;
                            }
                            else if (_platform.Equals("05"))
                            {
                                try
                                {
                                    // Unlike the other branches, this one has no request check; it
                                    // builds the same 0 to 100 range as platform "00".
                                    for (int x = 0; x <= 100; x++)
                                    {
                                        output2.Add(x.ToString());
                                    }
                                }
                                catch 
                                {
                                }
                            }
                        }
                    
                    
                }
            }
            catch
            {
            }
            // Exceptions inside the try are swallowed, so from here the result holds exactly one
            // inner list, which may be filled, empty or null.
            output.Add(output2);
            return output;
        }
    }
}
