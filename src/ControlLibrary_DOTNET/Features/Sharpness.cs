/*
 * Translates sharpness levels between decimal strings 0–100 and two-digit hexadecimal "kk" data
 * codes, and lists the levels a model allows. HandleRequest records the request's platform,
 * converts a set request's level to its code or uses "ff" for other commands, and hands both codes
 * to Helper.HandleRequest. GetParameters reads the model's .cmd file. For each line mentioning
 * "kk:", it appends a range of levels chosen by the platform code. The platform lives in a
 * per-thread static field, so each public method assigns it before reading it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ControlLibrary_DOTNET.Common;
using ControlLibrary_DOTNET.DriverHelper;

namespace ControlLibrary_DOTNET.Features
{
    public class Sharpness
    {
        /// <summary>
        /// Command code that prefixes every sharpness request.
        /// </summary>
        private static string _commandCode = "kk";
        /// <summary>
        /// Per-thread state: each thread keeps the platform of the request it is handling.
        /// </summary>
        [ThreadStatic]
        private static string _platform = string.Empty;

        public static string HandleRequest(MDMControlRequest request)
        {
            // Because the field is thread-static, this assignment is seen only by code running on
            // the same thread.
            _platform = request.Platform;
            // A set request's level goes through ConvertSharpnessMDMToCLI, so "25" becomes "19". A
            // level outside 0–100 or one written with a leading zero, such as "025", yields null.
            // Any other command sends "ff".
            string _dataCode = request.Command == MDMControlCommand.SetValue ? ConvertSharpnessMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, _dataCode);
        }

        /// <summary>
        /// Turns a two-character hex code into its decimal level, covering 00 to 64, which is 0 to
        /// 100. Input is upper-cased first, so "0a" matches "0A" and returns "10". Anything else,
        /// including three-character input, returns null.
        /// </summary>
        private static string ConvertSharpnessCLIToMDM(string data)
        {
            switch (data.ToUpper())
            {
                case "00": return "0";

                case "01": return "1";

                case "02": return "2";

                case "03": return "3";

                case "04": return "4";

                case "05": return "5";

                case "06": return "6";

                case "07": return "7";

                case "08": return "8";

                case "09": return "9";

                // Hex letters start here: 0x0A is 10.
                case "0A": return "10";

                case "0B": return "11";

                case "0C": return "12";

                case "0D": return "13";

                case "0E": return "14";

                case "0F": return "15";

                // "10" is read as hex, so 1×16 + 0 = 16.
                case "10": return "16";

                case "11": return "17";

                case "12": return "18";

                case "13": return "19";

                case "14": return "20";

                case "15": return "21";

                case "16": return "22";

                case "17": return "23";

                case "18": return "24";

                case "19": return "25";

                case "1A": return "26";

                case "1B": return "27";

                case "1C": return "28";

                case "1D": return "29";

                // 0x1E = 1×16 + 14 = 30.
                case "1E": return "30";

                case "1F": return "31";

                case "20": return "32";

                case "21": return "33";

                case "22": return "34";

                case "23": return "35";

                case "24": return "36";

                case "25": return "37";

                case "26": return "38";

                case "27": return "39";

                case "28": return "40";

                case "29": return "41";

                case "2A": return "42";

                case "2B": return "43";

                case "2C": return "44";

                case "2D": return "45";

                case "2E": return "46";

                case "2F": return "47";

                case "30": return "48";

                case "31": return "49";

                // 0x32 = 3×16 + 2 = 50, the top of the narrower range GetParameters offers on
                // several platforms.
                case "32": return "50";

                case "33": return "51";

                case "34": return "52";

                case "35": return "53";

                case "36": return "54";

                case "37": return "55";

                case "38": return "56";

                case "39": return "57";

                case "3A": return "58";

                case "3B": return "59";

                case "3C": return "60";

                case "3D": return "61";

                case "3E": return "62";

                case "3F": return "63";

                case "40": return "64";

                case "41": return "65";

                case "42": return "66";

                case "43": return "67";

                case "44": return "68";

                case "45": return "69";

                case "46": return "70";

                case "47": return "71";

                case "48": return "72";

                case "49": return "73";

                case "4A": return "74";

                case "4B": return "75";

                case "4C": return "76";

                case "4D": return "77";

                case "4E": return "78";

                case "4F": return "79";

                case "50": return "80";

                case "51": return "81";

                case "52": return "82";

                case "53": return "83";

                case "54": return "84";

                case "55": return "85";

                case "56": return "86";

                case "57": return "87";

                case "58": return "88";

                case "59": return "89";

                case "5A": return "90";

                case "5B": return "91";

                case "5C": return "92";

                case "5D": return "93";

                case "5E": return "94";

                case "5F": return "95";

                case "60": return "96";

                case "61": return "97";

                case "62": return "98";

                case "63": return "99";

                // 0x64 = 6×16 + 4 = 100, the highest level in the table.
                case "64": return "100";

            }

            // Null signals a code outside the table.
            return null;
        }

        /// <summary>
        /// Inverse table from decimal level text to a two-digit upper-case hex code. Only the exact
        /// forms "0" to "100" match; "05", "+5" or "5.0" give null.
        /// </summary>
        private static string ConvertSharpnessMDMToCLI(string data)
        {
            switch (data.ToUpper())
            {
                case "0": return "00";

                case "1": return "01";

                case "2": return "02";

                case "3": return "03";

                case "4": return "04";

                case "5": return "05";

                case "6": return "06";

                case "7": return "07";

                case "8": return "08";

                case "9": return "09";

                // Decimal 10 becomes "0A", the first code that uses a hex letter.
                case "10": return "0A";

                case "11": return "0B";

                case "12": return "0C";

                case "13": return "0D";

                case "14": return "0E";

                case "15": return "0F";

                case "16": return "10";

                case "17": return "11";

                case "18": return "12";

                case "19": return "13";

                case "20": return "14";

                case "21": return "15";

                case "22": return "16";

                case "23": return "17";

                case "24": return "18";

                case "25": return "19";

                case "26": return "1A";

                case "27": return "1B";

                case "28": return "1C";

                case "29": return "1D";

                // 30 = 1×16 + 14, so the code is "1E".
                case "30": return "1E";

                case "31": return "1F";

                case "32": return "20";

                case "33": return "21";

                case "34": return "22";

                case "35": return "23";

                case "36": return "24";

                case "37": return "25";

                case "38": return "26";

                case "39": return "27";

                case "40": return "28";

                case "41": return "29";

                case "42": return "2A";

                case "43": return "2B";

                case "44": return "2C";

                case "45": return "2D";

                case "46": return "2E";

                case "47": return "2F";

                case "48": return "30";

                case "49": return "31";

                // 50 = 3×16 + 2, so the code is "32".
                case "50": return "32";

                case "51": return "33";

                case "52": return "34";

                case "53": return "35";

                case "54": return "36";

                case "55": return "37";

                case "56": return "38";

                case "57": return "39";

                case "58": return "3A";

                case "59": return "3B";

                case "60": return "3C";

                case "61": return "3D";

                case "62": return "3E";

                case "63": return "3F";

                case "64": return "40";

                case "65": return "41";

                case "66": return "42";

                case "67": return "43";

                case "68": return "44";

                case "69": return "45";

                case "70": return "46";

                case "71": return "47";

                case "72": return "48";

                case "73": return "49";

                case "74": return "4A";

                case "75": return "4B";

                case "76": return "4C";

                case "77": return "4D";

                case "78": return "4E";

                case "79": return "4F";

                case "80": return "50";

                case "81": return "51";

                case "82": return "52";

                case "83": return "53";

                case "84": return "54";

                case "85": return "55";

                case "86": return "56";

                case "87": return "57";

                case "88": return "58";

                case "89": return "59";

                case "90": return "5A";

                case "91": return "5B";

                case "92": return "5C";

                case "93": return "5D";

                case "94": return "5E";

                case "95": return "5F";

                case "96": return "60";

                case "97": return "61";

                case "98": return "62";

                case "99": return "63";

                // 100 = 6×16 + 4, so the code is "64".
                case "100": return "64";
            }

            // Null for any other text; ToUpper has no effect on digits, so matching here is exact.
            return null;
        }

        /// <summary>
        /// The request's platform decides the offered range. A missing .cmd file or any other
        /// exception is swallowed, and the method then returns whatever list has been built, often
        /// empty.
        /// </summary>
        public static object GetParameters(MDMControlRequest request)
        {
            IList<IList<string>> settings = new List<IList<string>>();
            IList<string> sharpness = new List<string>();

            // Must be set before the platform checks below. On this thread the field may still
            // hold an earlier request's value, and on a thread that never assigned it, it is null,
            // because a thread-static initializer runs only once.
            _platform = request.Platform;

            try
            {
                // For model name M this opens cmd\M.cmd beneath the current working directory.
                string ModelIDFilePath = Environment.CurrentDirectory + "\\cmd";
                using (StreamReader file = new StreamReader(ModelIDFilePath + "\\" + request.ModelName + ".cmd"))
                {
                string line;
                while ((line = file.ReadLine()) != null)
                {
                    // No break follows the branches below except for platform "04", so every line
                    // containing "kk:" appends its range again.
                    if (line.Contains("kk:"))
                    {
                        StringBuilder sb = new StringBuilder();
                        string[] split;
                        string SplitStr = "";

                        char[] splitVal = { ':' };
                        // Example: "kk:0064" splits into "kk" and "0064", and the last odd-indexed
                        // piece, "0064", is kept.
                        split = line.Split(splitVal);
                        for (int i = 0; i < split.Length; i++)
                        {
                            if (i % 2 != 0)
                                SplitStr = split[i];
                        }

                        // Platform "00" offers all 101 levels, "0" through "100". If _platform is
                        // null, Equals throws and the outer catch returns what has been collected.
                        if (_platform.Equals("00"))
                        {
                            try
                            {
                                if ((request) != null)
                                {
                                    for (int i =0; i <= 100; i++)
                                    { 
                                       sharpness.Add(i.ToString());
                                    }
                                }
                            }
                            catch
                            { }
                        }
                        else if (_platform.Equals("02") || _platform.Equals("07"))
                        {
                            // Platforms "02" and "07" offer 51 levels, 0 through 50.
                            try
                            {
                                if ((request) != null)
                                {
                                    for (int i = 0; i <= 50; i++)
                                    {
                                        sharpness.Add(i.ToString());
                                    }
                                }
                            }
                            catch
                            { }
                        }
                        else if(_platform.Equals("01") || _platform.Equals("06"))
                        {
                            // Platforms "01" and "06" get the same 0–50 range.
                            try
                            {
                                if ((request) != null)
                                {
                                    for (int i = 0; i <= 50; i++)
                                    {
                                         sharpness.Add(i.ToString());                                        
                                    }
                                }
                            }
                            catch
                            { }
                        }
                        else if(request.iswebOSModel(_platform))
                        {
                            // Any platform for which request.iswebOSModel returns true gets 0–50.
                            // This test comes before the "04" and "05" checks, so it decides those
                            // codes whenever it returns true for them.
                            try
                            {
                                if ((request) != null)
                                {
                                    for (int i = 0; i <= 50; i++)
                                    {
                                        sharpness.Add(i.ToString());
                                    }
                                }
                            }
                            catch
                            { }
                        }
                        else if(_platform.Equals("04"))
                        {
                            // Platform "04" replaces the list with null and stops reading, so
                            // settings holds a single null entry even if an earlier line had added
                            // levels.
                            sharpness = null;
                            break;
                        }
                        else if (_platform.Equals("05"))
                        {
                            // Platform "05" offers 0–100 like "00"; a platform matched by none of
                            // the branches adds nothing.
                            try
                            {
                                    for (int i = 0; i <= 100; i++)
                                    {
                                        sharpness.Add(i.ToString());
                                    }
                            }
                            catch
                            { }
                        }
                    }
                }
                }
            }
            catch
            { }
            // Settings always holds exactly one entry: the collected list, an empty list, or null.
            settings.Add(sharpness);
            return settings;
        }
    }
}
