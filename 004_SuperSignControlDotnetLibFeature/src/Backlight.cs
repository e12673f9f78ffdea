/*
 * Maps a backlight level between the decimal strings "0" to "100" and the two-digit uppercase hex
 * codes "00" to "64" sent with command code "mg". It also works out the range of levels that a
 * model offers. HandleRequest converts Settings on SetValue, sends "ff" otherwise, and passes the
 * result to Helper.HandleRequest. GetParameters chooses the range by platform. webOS models and
 * most platforms get the full range. Platforms "02" and "07" read the lower and upper bounds from
 * a file named after the model, decoding them with ConvertBacklightCLIToMDM, and fall back to 0 to
 * 100 when that read fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SuperSignControl.DotnetLib.Common;
using System.IO;
using SuperSignControl.DotnetLib.DriverHelper;
namespace SuperSignControl.DotnetLib.Features
{
    public class Backlight
    {
        private static string _commandCode = "mg";
        private static string _energySaving = string.Empty;
        private static string _smartBLUMode = string.Empty;

        /// <summary>
        /// Settings is read only for SetValue, and there it must be non-null because the conversion
        /// upper-cases it.
        /// </summary>
        public static string HandleRequest(MDMControlRequest request)
        {
            string data;
            if (request.Command == MDMControlCommand.SetValue)
            {
                // A level outside "0" to "100", or one written with a leading zero or sign such as
                // "05" or "+5", has no case. It yields null, which is passed on as it stands.
                data = ConvertBacklightMDMToCLI(request.Settings);
            }
            else
            {
                data = "ff";
            }
            return SuperSignControl.DotnetLib.DriverHelper.Helper.HandleRequest(request, _commandCode, data);
        }
        /// <summary>
        /// Reads a two-digit hex code and returns its decimal value as a string with no leading
        /// zeros, the reverse of ConvertBacklightMDMToCLI. GetParameters uses it to turn the bounds
        /// in the command file into numbers.
        /// </summary>
        private static string ConvertBacklightCLIToMDM(string data)
        {
            string result = null;
            // Upper-casing first lets lower-case codes from the file match, so "0a" gives "10" and
            // "2b" gives "43". Only codes up to "64" have a case, so "65" or "FF" gives null.
            switch (data.ToUpper())
            {
                case "00":
                    result = "0";
                    break;
                case "01":
                    result = "1";
                    break;
                case "02":
                    result = "2";
                    break;
                case "03":
                    result = "3";
                    break;
                case "04":
                    result = "4";
                    break;
                case "05":
                    result = "5";
                    break;
                case "06":
                    result = "6";
                    break;
                case "07":
                    result = "7";
                    break;
                case "08":
                    result = "8";
                    break;
                case "09":
                    result = "9";
                    break;
                // From here the codes use hex letters, and "0A" is 0 × 16 + 10 = 10.
                case "0A":
                    result = "10";
                    break;
                case "0B":
                    result = "11";
                    break;
                case "0C":
                    result = "12";
                    break;
                case "0D":
                    result = "13";
                    break;
                case "0E":
                    result = "14";
                    break;
                case "0F":
                    result = "15";
                    break;
                // "10" is read as hex, so it is 1 × 16 + 0 = 16, not ten.
                case "10":
                    result = "16";
                    break;
                case "11":
                    result = "17";
                    break;
                case "12":
                    result = "18";
                    break;
                case "13":
                    result = "19";
                    break;
                case "14":
                    result = "20";
                    break;
                case "15":
                    result = "21";
                    break;
                case "16":
                    result = "22";
                    break;
                case "17":
                    result = "23";
                    break;
                case "18":
                    result = "24";
                    break;
                case "19":
                    result = "25";
                    break;
                // "1A" is 1 × 16 + 10 = 26, so each step of one in the code is one level.
                case "1A":
                    result = "26";
                    break;
                case "1B":
                    result = "27";
                    break;
                case "1C":
                    result = "28";
                    break;
                case "1D":
                    result = "29";
                    break;
                case "1E":
                    result = "30";
                    break;
                case "1F":
                    result = "31";
                    break;
                case "20":
                    result = "32";
                    break;
                case "21":
                    result = "33";
                    break;
                case "22":
                    result = "34";
                    break;
                case "23":
                    result = "35";
                    break;
                case "24":
                    result = "36";
                    break;
                case "25":
                    result = "37";
                    break;
                case "26":
                    result = "38";
                    break;
                case "27":
                    result = "39";
                    break;
                case "28":
                    result = "40";
                    break;
                case "29":
                    result = "41";
                    break;
                case "2A":
                    result = "42";
                    break;
                case "2B":
                    result = "43";
                    break;
                case "2C":
                    result = "44";
                    break;
                case "2D":
                    result = "45";
                    break;
                case "2E":
                    result = "46";
                    break;
                case "2F":
                    result = "47";
                    break;
                // "30" is 3 × 16 = 48, which shows how far the hex and decimal strings drift apart
                // for the same digits.
                case "30":
                    result = "48";
                    break;
                case "31":
                    result = "49";
                    break;
                case "32":
                    result = "50";
                    break;
                case "33":
                    result = "51";
                    break;
                case "34":
                    result = "52";
                    break;
                case "35":
                    result = "53";
                    break;
                case "36":
                    result = "54";
                    break;
                case "37":
                    result = "55";
                    break;
                case "38":
                    result = "56";
                    break;
                case "39":
                    result = "57";
                    break;
                case "3A":
                    result = "58";
                    break;
                case "3B":
                    result = "59";
                    break;
                case "3C":
                    result = "60";
                    break;
                case "3D":
                    result = "61";
                    break;
                case "3E":
                    result = "62";
                    break;
                case "3F":
                    result = "63";
                    break;
                case "40":
                    result = "64";
                    break;
                case "41":
                    result = "65";
                    break;
                case "42":
                    result = "66";
                    break;
                case "43":
                    result = "67";
                    break;
                case "44":
                    result = "68";
                    break;
                case "45":
                    result = "69";
                    break;
                case "46":
                    result = "70";
                    break;
                case "47":
                    result = "71";
                    break;
                case "48":
                    result = "72";
                    break;
                case "49":
                    result = "73";
                    break;
                case "4A":
                    result = "74";
                    break;
                case "4B":
                    result = "75";
                    break;
                case "4C":
                    result = "76";
                    break;
                case "4D":
                    result = "77";
                    break;
                case "4E":
                    result = "78";
                    break;
                case "4F":
                    result = "79";
                    break;
                case "50":
                    result = "80";
                    break;
                case "51":
                    result = "81";
                    break;
                case "52":
                    result = "82";
                    break;
                case "53":
                    result = "83";
                    break;
                case "54":
                    result = "84";
                    break;
                case "55":
                    result = "85";
                    break;
                case "56":
                    result = "86";
                    break;
                case "57":
                    result = "87";
                    break;
                case "58":
                    result = "88";
                    break;
                case "59":
                    result = "89";
                    break;
                case "5A":
                    result = "90";
                    break;
                case "5B":
                    result = "91";
                    break;
                case "5C":
                    result = "92";
                    break;
                case "5D":
                    result = "93";
                    break;
                case "5E":
                    result = "94";
                    break;
                case "5F":
                    result = "95";
                    break;
                case "60":
                    result = "96";
                    break;
                case "61":
                    result = "97";
                    break;
                case "62":
                    result = "98";
                    break;
                case "63":
                    result = "99";
                    break;
                // The top case is "64" = 6 × 16 + 4 = 100, which fixes the upper end of every
                // range built from the file.
                case "64":
                    result = "100";
                    break;
                // Any other code leaves result null.
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// Turns a decimal level from "0" to "100" into two uppercase hex digits. Each case holds
        /// the same pair as ConvertBacklightCLIToMDM, in reverse.
        /// </summary>
        private static string ConvertBacklightMDMToCLI(string data)
        {
            string result = null;
            // ToUpper leaves digits unchanged but throws if data is null. Matching is on exact
            // text, so "007" or " 7" finds no case.
            switch (data.ToUpper())
            {
                // Single-digit levels gain a leading zero, so every result has exactly two
                // characters.
                case "0":
                    result = "00";
                    break;
                case "1":
                    result = "01";
                    break;
                case "2":
                    result = "02";
                    break;
                case "3":
                    result = "03";
                    break;
                case "4":
                    result = "04";
                    break;
                case "5":
                    result = "05";
                    break;
                case "6":
                    result = "06";
                    break;
                case "7":
                    result = "07";
                    break;
                case "8":
                    result = "08";
                    break;
                case "9":
                    result = "09";
                    break;
                // Decimal 10 is hex A, so "10" becomes "0A".
                case "10":
                    result = "0A";
                    break;
                case "11":
                    result = "0B";
                    break;
                case "12":
                    result = "0C";
                    break;
                case "13":
                    result = "0D";
                    break;
                case "14":
                    result = "0E";
                    break;
                case "15":
                    result = "0F";
                    break;
                case "16":
                    result = "10";
                    break;
                case "17":
                    result = "11";
                    break;
                case "18":
                    result = "12";
                    break;
                case "19":
                    result = "13";
                    break;
                // "20" becomes "14" because 20 = 1 × 16 + 4.
                case "20":
                    result = "14";
                    break;
                case "21":
                    result = "15";
                    break;
                case "22":
                    result = "16";
                    break;
                case "23":
                    result = "17";
                    break;
                case "24":
                    result = "18";
                    break;
                case "25":
                    result = "19";
                    break;
                case "26":
                    result = "1A";
                    break;
                case "27":
                    result = "1B";
                    break;
                case "28":
                    result = "1C";
                    break;
                case "29":
                    result = "1D";
                    break;
                case "30":
                    result = "1E";
                    break;
                case "31":
                    result = "1F";
                    break;
                case "32":
                    result = "20";
                    break;
                case "33":
                    result = "21";
                    break;
                case "34":
                    result = "22";
                    break;
                case "35":
                    result = "23";
                    break;
                case "36":
                    result = "24";
                    break;
                case "37":
                    result = "25";
                    break;
                case "38":
                    result = "26";
                    break;
                case "39":
                    result = "27";
                    break;
                case "40":
                    result = "28";
                    break;
                case "41":
                    result = "29";
                    break;
                case "42":
                    result = "2A";
                    break;
                case "43":
                    result = "2B";
                    break;
                case "44":
                    result = "2C";
                    break;
                case "45":
                    result = "2D";
                    break;
                case "46":
                    result = "2E";
                    break;
                case "47":
                    result = "2F";
                    break;
                case "48":
                    result = "30";
                    break;
                case "49":
                    result = "31";
                    break;
                case "50":
                    result = "32";
                    break;
                case "51":
                    result = "33";
                    break;
                case "52":
                    result = "34";
                    break;
                case "53":
                    result = "35";
                    break;
                case "54":
                    result = "36";
                    break;
                case "55":
                    result = "37";
                    break;
                case "56":
                    result = "38";
                    break;
                case "57":
                    result = "39";
                    break;
                case "58":
                    result = "3A";
                    break;
                case "59":
                    result = "3B";
                    break;
                case "60":
                    result = "3C";
                    break;
                case "61":
                    result = "3D";
                    break;
                case "62":
                    result = "3E";
                    break;
                case "63":
                    result = "3F";
                    break;
                // "64" as a decimal level is 4 × 16 = 64, so it becomes "40". The same text means
                // 100 when it is read the other way.
                case "64":
                    result = "40";
                    break;
                case "65":
                    result = "41";
                    break;
                case "66":
                    result = "42";
                    break;
                case "67":
                    result = "43";
                    break;
                case "68":
                    result = "44";
                    break;
                case "69":
                    result = "45";
                    break;
                case "70":
                    result = "46";
                    break;
                case "71":
                    result = "47";
                    break;
                case "72":
                    result = "48";
                    break;
                case "73":
                    result = "49";
                    break;
                case "74":
                    result = "4A";
                    break;
                case "75":
                    result = "4B";
                    break;
                case "76":
                    result = "4C";
                    break;
                case "77":
                    result = "4D";
                    break;
                case "78":
                    result = "4E";
                    break;
                case "79":
                    result = "4F";
                    break;
                case "80":
                    result = "50";
                    break;
                case "81":
                    result = "51";
                    break;
                case "82":
                    result = "52";
                    break;
                case "83":
                    result = "53";
                    break;
                case "84":
                    result = "54";
                    break;
                case "85":
                    result = "55";
                    break;
                case "86":
                    result = "56";
                    break;
                case "87":
                    result = "57";
                    break;
                case "88":
                    result = "58";
                    break;
                case "89":
                    result = "59";
                    break;
                case "90":
                    result = "5A";
                    break;
                case "91":
                    result = "5B";
                    break;
                case "92":
                    result = "5C";
                    break;
                case "93":
                    result = "5D";
                    break;
                case "94":
                    result = "5E";
                    break;
                case "95":
                    result = "5F";
                    break;
                case "96":
                    result = "60";
                    break;
                case "97":
                    result = "61";
                    break;
                case "98":
                    result = "62";
                    break;
                case "99":
                    result = "63";
                    break;
                // "100" is the only three-character input, and it maps to "64".
                case "100":
                    result = "64";
                    break;
                // Any other text, including an empty string or "101", leaves result null.
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// Returns an outer list holding one inner list of level strings as decimal text. The
        /// branches below decide whether that list covers 0 to 100 or a range read from the file.
        /// </summary>
        public static object GetParameters(MDMControlRequest request)
        {
            IList<IList<string>> lstdata = new List<IList<string>>();
            IList<string> lstreq = new List<string>();
            try
            {
                // A null request skips every branch, and the result holds one empty list.
                if (request != null)
                {
                    // The webOS check comes first, so a webOS platform gets 0 to 100 without the
                    // command file being read.
                    if (request.iswebOSModel(request.Platform))
                    {
                        // These are 101 entries, "0" through "100", the same keys
                        // ConvertBacklightMDMToCLI accepts.
                        for (int i = 0; i <= 100; i++)
                        {
                            lstreq.Add(i.ToString());
                        }
                    }
                    else
                    {
                        // Only the platform codes "02" and "07" read the file. If Platform is null
                        // when Equals is reached, the exception falls to the outer catch, which
                        // builds 0 to 100.
                        if (request.Platform.Equals("02") || request.Platform.Equals("07"))
                        {

                            try
                            {
                                // A missing file throws here, the inner catch rethrows it, and the
                                // outer catch returns 0 to 100.
                                StreamReader sr = new StreamReader(Directory.GetCurrentDirectory() + @"\cmd" + "\\" + request.ModelName + ".cmd");
                                string line;
                                // -1 marks a bound as not yet read, and the test after the loop
                                // relies on it.
                                int minValue = -1;
                                int maxValue = -1;

                                while ((line = sr.ReadLine()) != null)
                                {
                                    // Every "mg:" line is parsed, so when there is more than one,
                                    // the last line's codes set the bounds.
                                    if (line.Contains("mg:"))
                                    {
                                        StringBuilder sb = new StringBuilder();
                                        string strreuslt = "";
                                        Char delimiter = ':';
                                        String[] substrings = line.Split(delimiter);
                                        // The value is the last odd-indexed piece, so "mg:0A32"
                                        // gives "0A32".
                                        for (int i = 0; i < substrings.Length; i++)
                                        {
                                            if (i % 2 != 0)
                                            {
                                                strreuslt = substrings[i];
                                            }
                                        }
                                        // This test is case-sensitive. A null list here is
                                        // replaced by the full range after the loop, so NA gives 0
                                        // to 100 rather than null.
                                        if (strreuslt.Contains("NA"))
                                        {
                                            lstreq = null;
                                        }
                                        else
                                        {
                                            // The value is read in two-character hex pairs. The
                                            // first pair is the minimum, and each later pair
                                            // overwrites the maximum, so "0A1432" gives 10 and
                                            // then 50. An odd-length value makes Substring throw,
                                            // which also ends in the 0 to 100 fallback.
                                            for (int i = 0; i < strreuslt.Length; i += 2)
                                            {
                                                if (i == 0)
                                                {
                                                    // A code outside 00–64 converts to null, and
                                                    // int.Parse then throws. The inner catch passes
                                                    // that on, and the outer catch falls back to the
                                                    // full 0–100 range.
                                                    minValue = int.Parse(ConvertBacklightCLIToMDM(strreuslt.Substring(i, 2)));
                                                }
                                                else
                                                {
                                                    // With only one pair, maxValue stays -1, and the
                                                    // range loop below adds nothing.
                                                    maxValue = int.Parse(ConvertBacklightCLIToMDM(strreuslt.Substring(i, 2)));
                                                }
                                            }

                                        }
                                    }
                                }

                                // With no "mg:" line, both bounds stay at -1 and the full
                                // 0–100 range is used instead.
                                if (lstreq != null && minValue >= 0)
                                {
                                    // For "0A32" the loop adds "10" through "50", 41 entries.
                                    // minValue serves as the counter, so it ends one past
                                    // maxValue.
                                    for (; minValue <= maxValue; minValue++)
                                    {
                                        lstreq.Add(minValue.ToString());
                                    }
                                }
                                else
                                {
                                    // A fresh list is made because lstreq is null after an NA
                                    // line.
                                    lstreq = new List<string>();
                                    for (int i = 0; i <= 100; i++)
                                    {
                                        lstreq.Add(i.ToString());
                                    }
                                }
                            }

                            catch
                            {
                                // Rethrowing sends every failure in the file path to the outer
                                // catch, where it becomes the full range.
                                throw;
                            }
                        }
                        else
                        {
                            // Platforms other than webOS, "02" and "07" get 0 to 100 without
                            // reading a file.
                            for (int i = 0; i <= 100; i++)
                            {
                                lstreq.Add(i.ToString());
                            }
                        }
                    }
                }
            }
            catch
            {
                // Clear drops any levels added before the failure, so the list then holds just 0
                // to 100.
                lstreq.Clear();
                for (int i = 0; i <= 100; i++)
                {
                    lstreq.Add(i.ToString());
                }
            }
            // When the method returns, lstdata holds exactly one inner list.
            lstdata.Add(lstreq);
            return lstdata;
        }
    }
}
