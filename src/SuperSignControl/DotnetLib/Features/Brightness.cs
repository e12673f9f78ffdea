/*
 * Handles brightness requests under the command code "kh" and works out which brightness values a
 * given model accepts. HandleRequest passes the Settings text unchanged for SetValue, and "ff" for
 * other commands, to Helper.HandleRequest. GetParameters reads the model's .cmd file and finds the
 * line containing "kh:". It converts the two-digit hex minimum and maximum on that line to numbers
 * with ConvertBrightnessCLIToMDM, then lists every value in between as unpadded uppercase hex. A
 * value containing "NA" produces the full range from 0 to 100 instead. The two conversion methods
 * map between decimal text from 0 to 100 and two-digit hex from 00 to 64.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;
using System.Linq;
using System.Text;

namespace SuperSignControl.DotnetLib.Features
{
    /// <summary>
    /// Static brightness feature. It has no per-instance state, and its only field is the command
    /// code.
    /// </summary>
    public class Brightness
    {
        /// <summary>
        /// Command code passed to Helper.HandleRequest and also the marker, followed by a colon,
        /// that GetParameters searches for in the model's .cmd file.
        /// </summary>
        private static string _commandCode = "kh";
        public static string HandleRequest(MDMControlRequest request)
        {
            // Unlike the bass feature, Settings is forwarded exactly as received, with no
            // conversion. A SetValue caller must therefore already supply the form the helper
            // expects. Every other command sends "ff".
            string data = request.Command == MDMControlCommand.SetValue ? request.Settings : "ff";
            // Returns whatever string the helper produces for this request, the code "kh" and the
            // chosen data.
            return Helper.HandleRequest(request, _commandCode, data);
        }

        /// <summary>
        /// Converts a two-digit hex code from "00" to "64" into its decimal text from "0" to "100".
        /// GetParameters uses it to read the minimum and maximum from the .cmd file. For example,
        /// "1e" becomes "1E" and returns "30".
        /// </summary>
        private static string ConvertBrightnessCLIToMDM(string data)
        {
            // Stays null for any input without a case, so an unrecognised code gives null rather
            // than an exception here.
            string convData = null;
            // Upper-casing accepts lowercase hex digits. Inputs must be exactly two characters,
            // and a null input throws here.
            switch (data.ToUpper())
            {
                // Output carries no padding, so "00" becomes "0" and "09" becomes "9".
                case "00":
                    convData = "0";
                    break;
                case "01":
                    convData = "1";
                    break;
                case "02":
                    convData = "2";
                    break;
                case "03":
                    convData = "3";
                    break;
                case "04":
                    convData = "4";
                    break;
                case "05":
                    convData = "5";
                    break;
                case "06":
                    convData = "6";
                    break;
                case "07":
                    convData = "7";
                    break;
                case "08":
                    convData = "8";
                    break;
                case "09":
                    convData = "9";
                    break;
                // Hex A is 10, so "0A" becomes "10". Codes with letters only appear from this case
                // on.
                case "0A":
                    convData = "10";
                    break;
                case "0B":
                    convData = "11";
                    break;
                case "0C":
                    convData = "12";
                    break;
                case "0D":
                    convData = "13";
                    break;
                case "0E":
                    convData = "14";
                    break;
                case "0F":
                    convData = "15";
                    break;
                case "10":
                    convData = "16";
                    break;
                case "11":
                    convData = "17";
                    break;
                case "12":
                    convData = "18";
                    break;
                case "13":
                    convData = "19";
                    break;
                case "14":
                    convData = "20";
                    break;
                case "15":
                    convData = "21";
                    break;
                case "16":
                    convData = "22";
                    break;
                case "17":
                    convData = "23";
                    break;
                case "18":
                    convData = "24";
                    break;
                case "19":
                    convData = "25";
                    break;
                case "1A":
                    convData = "26";
                    break;
                case "1B":
                    convData = "27";
                    break;
                case "1C":
                    convData = "28";
                    break;
                case "1D":
                    convData = "29";
                    break;
                case "1E":
                    convData = "30";
                    break;
                case "1F":
                    convData = "31";
                    break;
                // Hex 20 is 2*16 = 32. Two-digit codes here stand for hex values, not decimal
                // ones.
                case "20":
                    convData = "32";
                    break;
                case "21":
                    convData = "33";
                    break;
                case "22":
                    convData = "34";
                    break;
                case "23":
                    convData = "35";
                    break;
                case "24":
                    convData = "36";
                    break;
                case "25":
                    convData = "37";
                    break;
                case "26":
                    convData = "38";
                    break;
                case "27":
                    convData = "39";
                    break;
                case "28":
                    convData = "40";
                    break;
                case "29":
                    convData = "41";
                    break;
                case "2A":
                    convData = "42";
                    break;
                case "2B":
                    convData = "43";
                    break;
                case "2C":
                    convData = "44";
                    break;
                case "2D":
                    convData = "45";
                    break;
                case "2E":
                    convData = "46";
                    break;
                case "2F":
                    convData = "47";
                    break;
                case "30":
                    convData = "48";
                    break;
                case "31":
                    convData = "49";
                    break;
                case "32":
                    convData = "50";
                    break;
                case "33":
                    convData = "51";
                    break;
                case "34":
                    convData = "52";
                    break;
                case "35":
                    convData = "53";
                    break;
                case "36":
                    convData = "54";
                    break;
                case "37":
                    convData = "55";
                    break;
                case "38":
                    convData = "56";
                    break;
                case "39":
                    convData = "57";
                    break;
                case "3A":
                    convData = "58";
                    break;
                case "3B":
                    convData = "59";
                    break;
                case "3C":
                    convData = "60";
                    break;
                case "3D":
                    convData = "61";
                    break;
                case "3E":
                    convData = "62";
                    break;
                case "3F":
                    convData = "63";
                    break;
                case "40":
                    convData = "64";
                    break;
                case "41":
                    convData = "65";
                    break;
                case "42":
                    convData = "66";
                    break;
                case "43":
                    convData = "67";
                    break;
                case "44":
                    convData = "68";
                    break;
                case "45":
                    convData = "69";
                    break;
                case "46":
                    convData = "70";
                    break;
                case "47":
                    convData = "71";
                    break;
                case "48":
                    convData = "72";
                    break;
                case "49":
                    convData = "73";
                    break;
                case "4A":
                    convData = "74";
                    break;
                case "4B":
                    convData = "75";
                    break;
                case "4C":
                    convData = "76";
                    break;
                case "4D":
                    convData = "77";
                    break;
                case "4E":
                    convData = "78";
                    break;
                case "4F":
                    convData = "79";
                    break;
                case "50":
                    convData = "80";
                    break;
                case "51":
                    convData = "81";
                    break;
                case "52":
                    convData = "82";
                    break;
                case "53":
                    convData = "83";
                    break;
                case "54":
                    convData = "84";
                    break;
                case "55":
                    convData = "85";
                    break;
                case "56":
                    convData = "86";
                    break;
                case "57":
                    convData = "87";
                    break;
                case "58":
                    convData = "88";
                    break;
                case "59":
                    convData = "89";
                    break;
                case "5A":
                    convData = "90";
                    break;
                case "5B":
                    convData = "91";
                    break;
                case "5C":
                    convData = "92";
                    break;
                case "5D":
                    convData = "93";
                    break;
                case "5E":
                    convData = "94";
                    break;
                case "5F":
                    convData = "95";
                    break;
                case "60":
                    convData = "96";
                    break;
                case "61":
                    convData = "97";
                    break;
                case "62":
                    convData = "98";
                    break;
                case "63":
                    convData = "99";
                    break;
                // Upper bound 0x64 = 100. A code such as "65" or "FF" matches nothing and returns
                // null, which makes int.Parse in GetParameters throw.
                case "64":
                    convData = "100";
                    break;
            }
            // Returns the decimal text or null.
            return convData;
        }
        /// <summary>
        /// Inverse of ConvertBrightnessCLIToMDM: decimal text from "0" to "100" becomes a two-digit
        /// uppercase hex code, for example "42" gives "2A".
        /// </summary>
        private static string ConvertBrightnessMDMToCLI(string data)
        {
            string convData = null;
            // Decimal input has no letters, so upper-casing only matters for the lookup's form. A
            // null argument throws here.
            switch (data.ToUpper())
            {
                // Inputs must be written without leading zeros: "05" has no case and gives null,
                // while "5" gives "05".
                case "0":
                    convData = "00";
                    break;
                case "1":
                    convData = "01";
                    break;
                case "2":
                    convData = "02";
                    break;
                case "3":
                    convData = "03";
                    break;
                case "4":
                    convData = "04";
                    break;
                case "5":
                    convData = "05";
                    break;
                case "6":
                    convData = "06";
                    break;
                case "7":
                    convData = "07";
                    break;
                case "8":
                    convData = "08";
                    break;
                case "9":
                    convData = "09";
                    break;
                // Decimal 10 becomes the first lettered code, "0A".
                case "10":
                    convData = "0A";
                    break;
                case "11":
                    convData = "0B";
                    break;
                case "12":
                    convData = "0C";
                    break;
                case "13":
                    convData = "0D";
                    break;
                case "14":
                    convData = "0E";
                    break;
                case "15":
                    convData = "0F";
                    break;
                case "16":
                    convData = "10";
                    break;
                case "17":
                    convData = "11";
                    break;
                case "18":
                    convData = "12";
                    break;
                case "19":
                    convData = "13";
                    break;
                case "20":
                    convData = "14";
                    break;
                case "21":
                    convData = "15";
                    break;
                case "22":
                    convData = "16";
                    break;
                case "23":
                    convData = "17";
                    break;
                case "24":
                    convData = "18";
                    break;
                case "25":
                    convData = "19";
                    break;
                case "26":
                    convData = "1A";
                    break;
                case "27":
                    convData = "1B";
                    break;
                case "28":
                    convData = "1C";
                    break;
                case "29":
                    convData = "1D";
                    break;
                case "30":
                    convData = "1E";
                    break;
                case "31":
                    convData = "1F";
                    break;
                case "32":
                    convData = "20";
                    break;
                case "33":
                    convData = "21";
                    break;
                case "34":
                    convData = "22";
                    break;
                case "35":
                    convData = "23";
                    break;
                case "36":
                    convData = "24";
                    break;
                case "37":
                    convData = "25";
                    break;
                case "38":
                    convData = "26";
                    break;
                case "39":
                    convData = "27";
                    break;
                case "40":
                    convData = "28";
                    break;
                case "41":
                    convData = "29";
                    break;
                case "42":
                    convData = "2A";
                    break;
                case "43":
                    convData = "2B";
                    break;
                case "44":
                    convData = "2C";
                    break;
                case "45":
                    convData = "2D";
                    break;
                case "46":
                    convData = "2E";
                    break;
                case "47":
                    convData = "2F";
                    break;
                case "48":
                    convData = "30";
                    break;
                case "49":
                    convData = "31";
                    break;
                case "50":
                    convData = "32";
                    break;
                case "51":
                    convData = "33";
                    break;
                case "52":
                    convData = "34";
                    break;
                case "53":
                    convData = "35";
                    break;
                case "54":
                    convData = "36";
                    break;
                case "55":
                    convData = "37";
                    break;
                case "56":
                    convData = "38";
                    break;
                case "57":
                    convData = "39";
                    break;
                case "58":
                    convData = "3A";
                    break;
                case "59":
                    convData = "3B";
                    break;
                case "60":
                    convData = "3C";
                    break;
                case "61":
                    convData = "3D";
                    break;
                case "62":
                    convData = "3E";
                    break;
                case "63":
                    convData = "3F";
                    break;
                case "64":
                    convData = "40";
                    break;
                case "65":
                    convData = "41";
                    break;
                case "66":
                    convData = "42";
                    break;
                case "67":
                    convData = "43";
                    break;
                case "68":
                    convData = "44";
                    break;
                case "69":
                    convData = "45";
                    break;
                case "70":
                    convData = "46";
                    break;
                case "71":
                    convData = "47";
                    break;
                case "72":
                    convData = "48";
                    break;
                case "73":
                    convData = "49";
                    break;
                case "74":
                    convData = "4A";
                    break;
                case "75":
                    convData = "4B";
                    break;
                case "76":
                    convData = "4C";
                    break;
                case "77":
                    convData = "4D";
                    break;
                case "78":
                    convData = "4E";
                    break;
                case "79":
                    convData = "4F";
                    break;
                case "80":
                    convData = "50";
                    break;
                case "81":
                    convData = "51";
                    break;
                case "82":
                    convData = "52";
                    break;
                case "83":
                    convData = "53";
                    break;
                case "84":
                    convData = "54";
                    break;
                case "85":
                    convData = "55";
                    break;
                case "86":
                    convData = "56";
                    break;
                case "87":
                    convData = "57";
                    break;
                case "88":
                    convData = "58";
                    break;
                case "89":
                    convData = "59";
                    break;
                case "90":
                    convData = "5A";
                    break;
                case "91":
                    convData = "5B";
                    break;
                case "92":
                    convData = "5C";
                    break;
                case "93":
                    convData = "5D";
                    break;
                case "94":
                    convData = "5E";
                    break;
                case "95":
                    convData = "5F";
                    break;
                case "96":
                    convData = "60";
                    break;
                case "97":
                    convData = "61";
                    break;
                case "98":
                    convData = "62";
                    break;
                case "99":
                    convData = "63";
                    break;
                // The largest accepted value: 100 = 6*16 + 4, so the output is "64".
                case "100":
                    convData = "64";
                    break;
            }

            // Returns the padded hex code, or null for anything outside "0" to "100".
            return convData;
        }
        /// <summary>
        /// Builds the list of brightness values one model supports, read from the file
        /// "&lt;ModelName&gt;.cmd" in the command directory. Every failure inside the try is
        /// swallowed, so the method always returns a one-row list of lists, but the row's content
        /// depends on how far reading got.
        /// </summary>
        public static object GetParameters(MDMControlRequest req)
        {
            // Outer list with one row, returned as object.
            IList<IList<string>> vvp = new List<IList<string>>();
            // This empty row survives to the result when the file has no line containing "kh:" or
            // when an exception occurs before any such line is handled. In those cases the caller
            // receives one empty row.
            IList<string> listp = new List<string>();
            // The empty catch below covers every step here, including a missing file, a malformed
            // value or a conversion that returns null.
            try
            {
                // An empty CmdPath selects the "cmd" folder under the current working directory. A
                // null CmdPath is not equal to "" and is used as is, and string concatenation then
                // treats it as empty. The separator is a backslash.
                string path = req.CmdPath == "" ? Directory.GetCurrentDirectory() + @"\cmd" : req.CmdPath;
                // The file name is the model name plus ".cmd". If the file cannot be opened, the
                // constructor throws, and the catch leaves the empty row in place.
                var fileReader = new StreamReader(path + @"\" + req.ModelName + ".cmd");
                string line;
                // Lowest supported value. -1 means no "kh:" line has been parsed yet.
                int t = -1;
                // Highest supported value. With both bounds left at -1, the range loop below adds
                // nothing.
                int tmax = -1;
                if (req != null)
                {
                    // The reader is disposed when the loop ends, including when a parse inside the
                    // loop throws.
                    using (fileReader)
                    while ((line = fileReader.ReadLine()) != null)
                    {
                        // Contains matches "kh:" anywhere in the line, not only at its start.
                        // Every matching line is processed in file order, so a later one
                        // overwrites t and tmax from an earlier one.
                        if (line.Contains("kh:"))
                        {
                            string response = "";
                            // The value is the part at the highest odd index after splitting on
                            // ':'. For "kh:0064" the parts are ["kh", "0064"], so the value is
                            // "0064". For "kh:0064:x:y" the value would be "y".
                            var parts = line.Split(':');
                            for (int k = 0; k < parts.Length; k++)
                            {
                                if (k % 2 != 0)
                                    response = parts[k];
                            }
                            // An "NA" anywhere in the value clears the row. Any later line cannot
                            // bring it back, because only the range loop below adds to it, and
                            // that loop runs only when the row is not null. One "NA" line
                            // therefore forces the full 0 to 100 fallback.
                            if (response.Contains("NA"))
                                listp = null;
                            else
                            {

                                // The value is read as two-character hex chunks. The first chunk
                                // is the minimum, and each later chunk overwrites the maximum, so
                                // only the last chunk counts. For "000A64", t = 0 and tmax = 100.
                                // An odd-length value makes Substring throw, which ends in the
                                // catch.
                                for (int k = 0; k < response.Length; k += 2)
                                {
                                    // A chunk outside "00" to "64" converts to null, and int.Parse
                                    // then throws. After the catch the row is either the empty
                                    // start list or null, if an earlier line set it to null.
                                    if (k == 0)
                                        t = int.Parse(ConvertBrightnessCLIToMDM(response.Substring(k, 2)));
                                    else
                                        tmax = int.Parse(ConvertBrightnessCLIToMDM(response.Substring(k, 2)));
                                }
                            }

                        }
                    }
                    // A non-null row means no line had "NA", so the parsed range decides the
                    // content.
                    if (listp != null)
                    {
                        // Adds every value from t to tmax inclusive. If t is greater than tmax, or
                        // no "kh:" line was found (t = -1), nothing is added.
                        while (t >= 0 && t <= tmax)
                        {
                            // The hex has no padding, unlike the codes in the .cmd file. For t = 0
                            // and tmax = 100 the row is "0", "1", ..., "9", "A", ..., "64" (101
                            // entries), with 10 shown as "A" and not "0A".
                            listp.Add((t).ToString("X"));
                            t++;
                        }
                    }
                    else
                    {
                        // The "NA" case replaces the null with a fresh list, so the result never
                        // carries the null from the file scan when this branch runs.
                        listp = new List<string>();
                        // The fallback covers 0 to 100 inclusive: 101 entries in the same unpadded
                        // hex as the range loop.
                        for (int k = 0; k <= 100; k++)
                            listp.Add((k).ToString("X"));
                    }
                }
            }
            catch
            {
            }

            // Runs after the catch as well. If an exception struck after an "NA" line had cleared
            // the row, the added row is null. Otherwise it is the empty start list or whatever
            // values were added before the failure.
            vvp.Add(listp);
            // Returns the one-row list as object. Callers must cast it and handle an empty or null
            // row.
            return vvp;
        }
    }
}
