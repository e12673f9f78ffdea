/*
 * Sends the "mg" command with the caller's setting unchanged for sets, and "ff" for reads. The two
 * hex/decimal tables are therefore used only when GetParameters reads a range from the model's
 * .cmd file. GetParameters chooses the parameter list by platform. webOS models, and platforms
 * other than "02" and "07", get the hex strings "0" to "64" (0 to 100). "02" and "07" take a start
 * and end code from the file's "mg:" value and list that range in hex. Errors during the file read
 * either fall back to the full range or leave the list as it stood, and the outer list always
 * receives exactly one entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    public class Backlight
    {
        private static string _commandCode = "mg";
        private static string _energySaving = string.Empty;
        private static string _smartBLUMode = string.Empty;

        public static string HandleRequest(MDMControlRequest request)
        {
            // The setting is passed through unconverted. Neither table below is applied on this
            // path, so the device receives exactly the text the caller supplied.
            string data = request.Command == MDMControlCommand.SetValue ? request.Settings : "ff";
            return Helper.HandleRequest(request, _commandCode, data);
        }

        /// <summary>
        /// Maps a two-digit hex code from "00" to "64" to its decimal text, "0" to "100".
        /// GetParameters uses this to read the range bounds from the .cmd file.
        /// </summary>
        private static string ConvertBacklightCLIToMDM(string data)
        {
            string ret = null;

            // The code is upper-cased first, so "0a" and "0A" both give "10". Single-digit codes
            // like "5", and any code above "64", give null.
            switch (data.ToUpper())
            {
                case "00":
                    ret = "0";
                    break;
                case "01":
                    ret = "1";
                    break;
                case "02":
                    ret = "2";
                    break;
                case "03":
                    ret = "3";
                    break;
                case "04":
                    ret = "4";
                    break;
                case "05":
                    ret = "5";
                    break;
                case "06":
                    ret = "6";
                    break;
                case "07":
                    ret = "7";
                    break;
                case "08":
                    ret = "8";
                    break;
                case "09":
                    ret = "9";
                    break;
                // Letters start here: "0A" is 10, and each case after it is one step higher. So
                // "1F" is 31, "20" is 32, and "3C" is 60.
                case "0A":
                    ret = "10";
                    break;
                case "0B":
                    ret = "11";
                    break;
                case "0C":
                    ret = "12";
                    break;
                case "0D":
                    ret = "13";
                    break;
                case "0E":
                    ret = "14";
                    break;
                case "0F":
                    ret = "15";
                    break;
                case "10":
                    ret = "16";
                    break;
                case "11":
                    ret = "17";
                    break;
                case "12":
                    ret = "18";
                    break;
                case "13":
                    ret = "19";
                    break;
                case "14":
                    ret = "20";
                    break;
                case "15":
                    ret = "21";
                    break;
                case "16":
                    ret = "22";
                    break;
                case "17":
                    ret = "23";
                    break;
                case "18":
                    ret = "24";
                    break;
                case "19":
                    ret = "25";
                    break;
                case "1A":
                    ret = "26";
                    break;
                case "1B":
                    ret = "27";
                    break;
                case "1C":
                    ret = "28";
                    break;
                case "1D":
                    ret = "29";
                    break;
                case "1E":
                    ret = "30";
                    break;
                case "1F":
                    ret = "31";
                    break;
                case "20":
                    ret = "32";
                    break;
                case "21":
                    ret = "33";
                    break;
                case "22":
                    ret = "34";
                    break;
                case "23":
                    ret = "35";
                    break;
                case "24":
                    ret = "36";
                    break;
                case "25":
                    ret = "37";
                    break;
                case "26":
                    ret = "38";
                    break;
                case "27":
                    ret = "39";
                    break;
                case "28":
                    ret = "40";
                    break;
                case "29":
                    ret = "41";
                    break;
                case "2A":
                    ret = "42";
                    break;
                case "2B":
                    ret = "43";
                    break;
                case "2C":
                    ret = "44";
                    break;
                case "2D":
                    ret = "45";
                    break;
                case "2E":
                    ret = "46";
                    break;
                case "2F":
                    ret = "47";
                    break;
                case "30":
                    ret = "48";
                    break;
                case "31":
                    ret = "49";
                    break;
                case "32":
                    ret = "50";
                    break;
                case "33":
                    ret = "51";
                    break;
                case "34":
                    ret = "52";
                    break;
                case "35":
                    ret = "53";
                    break;
                case "36":
                    ret = "54";
                    break;
                case "37":
                    ret = "55";
                    break;
                case "38":
                    ret = "56";
                    break;
                case "39":
                    ret = "57";
                    break;
                case "3A":
                    ret = "58";
                    break;
                case "3B":
                    ret = "59";
                    break;
                case "3C":
                    ret = "60";
                    break;
                case "3D":
                    ret = "61";
                    break;
                case "3E":
                    ret = "62";
                    break;
                case "3F":
                    ret = "63";
                    break;
                case "40":
                    ret = "64";
                    break;
                case "41":
                    ret = "65";
                    break;
                case "42":
                    ret = "66";
                    break;
                case "43":
                    ret = "67";
                    break;
                case "44":
                    ret = "68";
                    break;
                case "45":
                    ret = "69";
                    break;
                case "46":
                    ret = "70";
                    break;
                case "47":
                    ret = "71";
                    break;
                case "48":
                    ret = "72";
                    break;
                case "49":
                    ret = "73";
                    break;
                case "4A":
                    ret = "74";
                    break;
                case "4B":
                    ret = "75";
                    break;
                case "4C":
                    ret = "76";
                    break;
                case "4D":
                    ret = "77";
                    break;
                case "4E":
                    ret = "78";
                    break;
                case "4F":
                    ret = "79";
                    break;
                case "50":
                    ret = "80";
                    break;
                case "51":
                    ret = "81";
                    break;
                case "52":
                    ret = "82";
                    break;
                case "53":
                    ret = "83";
                    break;
                case "54":
                    ret = "84";
                    break;
                case "55":
                    ret = "85";
                    break;
                case "56":
                    ret = "86";
                    break;
                case "57":
                    ret = "87";
                    break;
                case "58":
                    ret = "88";
                    break;
                case "59":
                    ret = "89";
                    break;
                case "5A":
                    ret = "90";
                    break;
                case "5B":
                    ret = "91";
                    break;
                case "5C":
                    ret = "92";
                    break;
                case "5D":
                    ret = "93";
                    break;
                case "5E":
                    ret = "94";
                    break;
                case "5F":
                    ret = "95";
                    break;
                case "60":
                    ret = "96";
                    break;
                case "61":
                    ret = "97";
                    break;
                case "62":
                    ret = "98";
                    break;
                case "63":
                    ret = "99";
                    break;
                // "64" is the last entry, decimal 100. "65" or anything higher gives null, and
                // Int32.Parse in GetParameters then throws ArgumentNullException.
                case "64":
                    ret = "100";
                    break;
            }

            return ret;
        }

        /// <summary>
        /// The reverse table turns decimal "0" to "100" into two upper-case hex digits,
        /// zero-padded: "5" gives "05" and "100" gives "64". Leading zeros are not accepted, so
        /// "05" gives null.
        /// </summary>
        private static string ConvertBacklightMDMToCLI(string data)
        {
            string ret = null;

            switch (data.ToUpper())
            {
                case "0":
                    ret = "00";
                    break;
                case "1":
                    ret = "01";
                    break;
                case "2":
                    ret = "02";
                    break;
                case "3":
                    ret = "03";
                    break;
                case "4":
                    ret = "04";
                    break;
                case "5":
                    ret = "05";
                    break;
                case "6":
                    ret = "06";
                    break;
                case "7":
                    ret = "07";
                    break;
                case "8":
                    ret = "08";
                    break;
                case "9":
                    ret = "09";
                    break;
                // The same text means different numbers in the two tables. Here decimal "10"
                // becomes "0A", while the other table reads hex "10" as "16".
                case "10":
                    ret = "0A";
                    break;
                case "11":
                    ret = "0B";
                    break;
                case "12":
                    ret = "0C";
                    break;
                case "13":
                    ret = "0D";
                    break;
                case "14":
                    ret = "0E";
                    break;
                case "15":
                    ret = "0F";
                    break;
                case "16":
                    ret = "10";
                    break;
                case "17":
                    ret = "11";
                    break;
                case "18":
                    ret = "12";
                    break;
                case "19":
                    ret = "13";
                    break;
                case "20":
                    ret = "14";
                    break;
                case "21":
                    ret = "15";
                    break;
                case "22":
                    ret = "16";
                    break;
                case "23":
                    ret = "17";
                    break;
                case "24":
                    ret = "18";
                    break;
                case "25":
                    ret = "19";
                    break;
                case "26":
                    ret = "1A";
                    break;
                case "27":
                    ret = "1B";
                    break;
                case "28":
                    ret = "1C";
                    break;
                case "29":
                    ret = "1D";
                    break;
                case "30":
                    ret = "1E";
                    break;
                case "31":
                    ret = "1F";
                    break;
                case "32":
                    ret = "20";
                    break;
                case "33":
                    ret = "21";
                    break;
                case "34":
                    ret = "22";
                    break;
                case "35":
                    ret = "23";
                    break;
                case "36":
                    ret = "24";
                    break;
                case "37":
                    ret = "25";
                    break;
                case "38":
                    ret = "26";
                    break;
                case "39":
                    ret = "27";
                    break;
                case "40":
                    ret = "28";
                    break;
                case "41":
                    ret = "29";
                    break;
                case "42":
                    ret = "2A";
                    break;
                case "43":
                    ret = "2B";
                    break;
                case "44":
                    ret = "2C";
                    break;
                case "45":
                    ret = "2D";
                    break;
                case "46":
                    ret = "2E";
                    break;
                case "47":
                    ret = "2F";
                    break;
                case "48":
                    ret = "30";
                    break;
                case "49":
                    ret = "31";
                    break;
                case "50":
                    ret = "32";
                    break;
                case "51":
                    ret = "33";
                    break;
                case "52":
                    ret = "34";
                    break;
                case "53":
                    ret = "35";
                    break;
                case "54":
                    ret = "36";
                    break;
                case "55":
                    ret = "37";
                    break;
                case "56":
                    ret = "38";
                    break;
                case "57":
                    ret = "39";
                    break;
                case "58":
                    ret = "3A";
                    break;
                case "59":
                    ret = "3B";
                    break;
                case "60":
                    ret = "3C";
                    break;
                case "61":
                    ret = "3D";
                    break;
                case "62":
                    ret = "3E";
                    break;
                case "63":
                    ret = "3F";
                    break;
                case "64":
                    ret = "40";
                    break;
                case "65":
                    ret = "41";
                    break;
                case "66":
                    ret = "42";
                    break;
                case "67":
                    ret = "43";
                    break;
                case "68":
                    ret = "44";
                    break;
                case "69":
                    ret = "45";
                    break;
                case "70":
                    ret = "46";
                    break;
                case "71":
                    ret = "47";
                    break;
                case "72":
                    ret = "48";
                    break;
                case "73":
                    ret = "49";
                    break;
                case "74":
                    ret = "4A";
                    break;
                case "75":
                    ret = "4B";
                    break;
                case "76":
                    ret = "4C";
                    break;
                case "77":
                    ret = "4D";
                    break;
                case "78":
                    ret = "4E";
                    break;
                case "79":
                    ret = "4F";
                    break;
                case "80":
                    ret = "50";
                    break;
                case "81":
                    ret = "51";
                    break;
                case "82":
                    ret = "52";
                    break;
                case "83":
                    ret = "53";
                    break;
                case "84":
                    ret = "54";
                    break;
                case "85":
                    ret = "55";
                    break;
                case "86":
                    ret = "56";
                    break;
                case "87":
                    ret = "57";
                    break;
                case "88":
                    ret = "58";
                    break;
                case "89":
                    ret = "59";
                    break;
                case "90":
                    ret = "5A";
                    break;
                case "91":
                    ret = "5B";
                    break;
                case "92":
                    ret = "5C";
                    break;
                case "93":
                    ret = "5D";
                    break;
                case "94":
                    ret = "5E";
                    break;
                case "95":
                    ret = "5F";
                    break;
                case "96":
                    ret = "60";
                    break;
                case "97":
                    ret = "61";
                    break;
                case "98":
                    ret = "62";
                    break;
                case "99":
                    ret = "63";
                    break;
                // "100" is the highest accepted value. "101", negative numbers, and any other text
                // give null.
                case "100":
                    ret = "64";
                    break;
            }

            return ret;
        }

        public static object GetParameters(MDMControlRequest request)
        {
            IList<IList<string>> rets = new List<IList<string>>();
            IList<string> paramList1 = new List<string>();

            try
            {
                // A null request skips every branch, so the result is an outer list holding one
                // empty inner list.
                if (request != null)
                {
                    // These models get the full range straight away, without reading any file.
                    if (request.iswebOSModel(request.Platform))
                    {
                        // ToString("X") gives unpadded upper-case hex: 0 gives "0", 10 gives "A",
                        // and 100 gives "64", for 101 entries in all. The list format therefore
                        // differs from the two-digit codes in the tables above.
                        for (int i = 0; i <= 100; i++)
                            paramList1.Add(i.ToString("X"));
                    }
                    else if (request.Platform.Equals("02") || request.Platform.Equals("07"))
                    {
                        // Reached for Platform "02" or "07". If Platform is null, Equals throws
                        // before this point and the outer catch supplies the full range. Any error
                        // inside this block, such as a missing file or a code above "64", is
                        // swallowed, leaving the list as it was when the error occurred, with no
                        // fallback.
                        try
                        {
                            // An empty CmdPath falls back to a "cmd" folder under the current
                            // directory. The model file is named after ModelName.
                            string cmdPath = request.CmdPath == "" ? (Directory.GetCurrentDirectory() + "\\cmd") : request.CmdPath;
                            StreamReader sr = new StreamReader(cmdPath + "\\" + request.ModelName + ".cmd");

                            string line;

                            // -1 marks a bound not yet found. If no "mg:" line sets both bounds,
                            // the range loop below adds nothing and the list stays empty.
                            int start = -1;
                            int end = -1;

                            using (sr)
                            while ((line = sr.ReadLine()) != null)
                            {
                                if (line.Contains("mg:"))
                                {
                                    string value = "";
                                    char[] delimiterChars = { ':' };
                                    string[] words = line.Split(delimiterChars);

                                    for (int i = 0; i < words.Length; i++)
                                    {
                                        // Keeps the last odd-indexed piece of the colon split. For
                                        // "mg:000A" that is "000A".
                                        if (i % 2 != 0) value = words[i];
                                    }

                                    // This check is case-sensitive. An "NA" line nulls the list,
                                    // and later lines then change only start and end, never the
                                    // list.
                                    if (value.Contains("NA"))
                                        paramList1 = null;
                                    else
                                    {
                                        // The value is read in two-character steps, each parsed as
                                        // hex through the table. Note that scanning continues past
                                        // the first match, so a later "mg:" line overwrites start
                                        // and end from an earlier one.
                                        for (int i = 0; i < value.Length; i += 2)
                                        {
                                            // The first pair becomes start, and every later pair
                                            // overwrites end. For "000A64", start is 0 and end
                                            // ends at 100, because the middle "0A" is replaced.
                                            if (i == 0)
                                                start = Int32.Parse(ConvertBacklightCLIToMDM(value.Substring(i, 2)));
                                            else
                                                end = Int32.Parse(ConvertBacklightCLIToMDM(value.Substring(i, 2))); ;
                                        }
                                    }
                                }
                            }

                            // A null list here means some "mg:" line said "NA". The model then
                            // gets the same full 0 to 100 list as other platforms.
                            if (paramList1 != null)
                            {
                                // For example, value "0A14" gives start 10 and end 20, which lists
                                // "A" through "14", 11 entries. If start is greater than end, or
                                // only one pair was present so end stayed -1, nothing is added.
                                while (start >= 0 && start <= end)
                                {
                                    paramList1.Add(start.ToString("X"));
                                    start++;
                                }
                            }
                            else
                            {
                                // A fresh list is needed because the old reference is null. It is
                                // filled exactly like the webOS branch.
                                paramList1 = new List<string>();
                                for (int i = 0; i <= 100; i++)
                                    paramList1.Add(i.ToString("X"));
                            }
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        // Platforms other than webOS, "02" and "07" get the full range without
                        // reading any file.
                        for (int i = 0; i <= 100; i++)
                            paramList1.Add(i.ToString("X"));
                    }
                }
            }
            catch
            {
                // Reached only by errors outside the inner try, such as a null Platform. Clearing
                // first means the fallback never adds to entries already present.
                paramList1.Clear();
                for (int i = 0; i <= 100; i++)
                    paramList1.Add(i.ToString("X"));
            }

            // The outer list always gets exactly one entry. The "02"/"07" path can leave that
            // entry null if an exception followed an "NA" line.
            rets.Add(paramList1);

            return rets;
        }
    }
}
