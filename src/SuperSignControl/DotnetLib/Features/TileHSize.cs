/*
 * Converts a tile horizontal size between a decimal from 0 to 100 and a two-character hex code
 * sent under command code "dg". For a set command, HandleRequest converts the request's Settings
 * through the MDM-to-CLI lookup. For any other command it sends "ff", and either value goes to
 * Helper.HandleRequest. The code is simply the size written as two uppercase hex digits, so the
 * two lookups are exact inverses over 0 to 100. GetParameters reads the per-model command file,
 * finds the first line containing "dg:", and offers nothing if that line's rule contains "NA".
 * Otherwise it offers all 101 sizes.
 */
namespace SuperSignControl.DotnetLib.Features
{
    using System.Collections.Generic;
    using SuperSignControl.DotnetLib.Common;
    using SuperSignControl.DotnetLib.DriverHelper;
    using System.IO;

    /// <summary>
    /// Every member is static, so calls share nothing but the command code.
    /// </summary>
    public class TileHSize
    {
        /// <summary>
        /// The command code for retrieving/setting this value via CLI/RS232C.
        /// </summary>
        private static string _commandCode = "dg";

        /// <summary>
        /// Handles setting or retrieving value to/from the monitor..
        /// </summary>
        /// <param name="request">The request that contains the information regarding the command to be executed.</param>
        /// <returns>The CLI commands to be sent to the monitor.</returns>
        public static string HandleRequest(MDMControlRequest request)
        {
            // Only SetValue converts Settings, and it is treated as a single whole value. Every
            // other command sends "ff" without reading Settings.
            string cliValue = request.Command == MDMControlCommand.SetValue ? ConvertTileHSizeMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, cliValue);
        }

        /// <summary>
        /// Converts the TileHSize from CLI to MDM values.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns>The converted data.</returns>
        private static string ConvertTileHSizeCLIToMDM(string data)
        {
            // The whole upper-cased input is the code, with no offset or prefix skipped. Anything
            // longer than two hex digits matches no case.
            string vp = data.ToUpper();
            string tileHSize = null;
            // Each code is the size in two-digit hex. "00" is 0, "4B" (decimal 75) is 75, and "64"
            // is 100. Codes above "64", or not hex, leave the result null.
            switch (vp)
            {
                case "00":
                    tileHSize = "0";
                    break;
                case "01":
                    tileHSize = "1";
                    break;
                case "02":
                    tileHSize = "2";
                    break;
                case "03":
                    tileHSize = "3";
                    break;
                case "04":
                    tileHSize = "4";
                    break;
                case "05":
                    tileHSize = "5";
                    break;
                case "06":
                    tileHSize = "6";
                    break;
                case "07":
                    tileHSize = "7";
                    break;
                case "08":
                    tileHSize = "8";
                    break;
                case "09":
                    tileHSize = "9";
                    break;
                // The first hex-letter code. Because the input was upper-cased, "0a" gives "10" as
                // well.
                case "0A":
                    tileHSize = "10";
                    break;
                case "0B":
                    tileHSize = "11";
                    break;
                case "0C":
                    tileHSize = "12";
                    break;
                case "0D":
                    tileHSize = "13";
                    break;
                case "0E":
                    tileHSize = "14";
                    break;
                case "0F":
                    tileHSize = "15";
                    break;
                // Hex 10 is decimal 16, so the code "10" means a size of 16, not 10.
                case "10":
                    tileHSize = "16";
                    break;
                case "11":
                    tileHSize = "17";
                    break;
                case "12":
                    tileHSize = "18";
                    break;
                case "13":
                    tileHSize = "19";
                    break;
                case "14":
                    tileHSize = "20";
                    break;
                case "15":
                    tileHSize = "21";
                    break;
                case "16":
                    tileHSize = "22";
                    break;
                case "17":
                    tileHSize = "23";
                    break;
                case "18":
                    tileHSize = "24";
                    break;
                case "19":
                    tileHSize = "25";
                    break;
                case "1A":
                    tileHSize = "26";
                    break;
                case "1B":
                    tileHSize = "27";
                    break;
                case "1C":
                    tileHSize = "28";
                    break;
                case "1D":
                    tileHSize = "29";
                    break;
                case "1E":
                    tileHSize = "30";
                    break;
                case "1F":
                    tileHSize = "31";
                    break;
                case "20":
                    tileHSize = "32";
                    break;
                case "21":
                    tileHSize = "33";
                    break;
                case "22":
                    tileHSize = "34";
                    break;
                case "23":
                    tileHSize = "35";
                    break;
                case "24":
                    tileHSize = "36";
                    break;
                case "25":
                    tileHSize = "37";
                    break;
                case "26":
                    tileHSize = "38";
                    break;
                case "27":
                    tileHSize = "39";
                    break;
                case "28":
                    tileHSize = "40";
                    break;
                case "29":
                    tileHSize = "41";
                    break;
                case "2A":
                    tileHSize = "42";
                    break;
                case "2B":
                    tileHSize = "43";
                    break;
                case "2C":
                    tileHSize = "44";
                    break;
                case "2D":
                    tileHSize = "45";
                    break;
                case "2E":
                    tileHSize = "46";
                    break;
                case "2F":
                    tileHSize = "47";
                    break;
                case "30":
                    tileHSize = "48";
                    break;
                case "31":
                    tileHSize = "49";
                    break;
                // Hex 32 is decimal 50, the midpoint of the range.
                case "32":
                    tileHSize = "50";
                    break;
                case "33":
                    tileHSize = "51";
                    break;
                case "34":
                    tileHSize = "52";
                    break;
                case "35":
                    tileHSize = "53";
                    break;
                case "36":
                    tileHSize = "54";
                    break;
                case "37":
                    tileHSize = "55";
                    break;
                case "38":
                    tileHSize = "56";
                    break;
                case "39":
                    tileHSize = "57";
                    break;
                case "3A":
                    tileHSize = "58";
                    break;
                case "3B":
                    tileHSize = "59";
                    break;
                case "3C":
                    tileHSize = "60";
                    break;
                case "3D":
                    tileHSize = "61";
                    break;
                case "3E":
                    tileHSize = "62";
                    break;
                case "3F":
                    tileHSize = "63";
                    break;
                // Hex 40 is decimal 64. Here the code and size share digits only by chance, so a
                // size never equals its code text.
                case "40":
                    tileHSize = "64";
                    break;
                case "41":
                    tileHSize = "65";
                    break;
                case "42":
                    tileHSize = "66";
                    break;
                case "43":
                    tileHSize = "67";
                    break;
                case "44":
                    tileHSize = "68";
                    break;
                case "45":
                    tileHSize = "69";
                    break;
                case "46":
                    tileHSize = "70";
                    break;
                case "47":
                    tileHSize = "71";
                    break;
                case "48":
                    tileHSize = "72";
                    break;
                case "49":
                    tileHSize = "73";
                    break;
                case "4A":
                    tileHSize = "74";
                    break;
                case "4B":
                    tileHSize = "75";
                    break;
                case "4C":
                    tileHSize = "76";
                    break;
                case "4D":
                    tileHSize = "77";
                    break;
                case "4E":
                    tileHSize = "78";
                    break;
                case "4F":
                    tileHSize = "79";
                    break;
                case "50":
                    tileHSize = "80";
                    break;
                case "51":
                    tileHSize = "81";
                    break;
                case "52":
                    tileHSize = "82";
                    break;
                case "53":
                    tileHSize = "83";
                    break;
                case "54":
                    tileHSize = "84";
                    break;
                case "55":
                    tileHSize = "85";
                    break;
                case "56":
                    tileHSize = "86";
                    break;
                case "57":
                    tileHSize = "87";
                    break;
                case "58":
                    tileHSize = "88";
                    break;
                case "59":
                    tileHSize = "89";
                    break;
                case "5A":
                    tileHSize = "90";
                    break;
                case "5B":
                    tileHSize = "91";
                    break;
                case "5C":
                    tileHSize = "92";
                    break;
                case "5D":
                    tileHSize = "93";
                    break;
                case "5E":
                    tileHSize = "94";
                    break;
                case "5F":
                    tileHSize = "95";
                    break;
                case "60":
                    tileHSize = "96";
                    break;
                case "61":
                    tileHSize = "97";
                    break;
                case "62":
                    tileHSize = "98";
                    break;
                case "63":
                    tileHSize = "99";
                    break;
                // The last code handled: hex 64 is decimal 100, the top of the range.
                case "64":
                    tileHSize = "100";
                    break;
            }

            return tileHSize;
        }

        /// <summary>
        /// Converts the TileH size from MDM to CLI.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns>The converted data.</returns>
        private static string ConvertTileHSizeMDMToCLI(string data)
        {
            // Inverse lookup from a decimal size to two hex digits. Only the exact strings "0" to
            // "100" match. Inputs such as "007", "+5", "50.0" or "101" leave the code null.
            string tileHSize = null;
            switch (data.ToUpper())
            {
                // Zero is padded to two digits, like every code below 16, so the code is always
                // two characters.
                case "0":
                    tileHSize = "00";
                    break;
                case "1":
                    tileHSize = "01";
                    break;
                case "2":
                    tileHSize = "02";
                    break;
                case "3":
                    tileHSize = "03";
                    break;
                case "4":
                    tileHSize = "04";
                    break;
                case "5":
                    tileHSize = "05";
                    break;
                case "6":
                    tileHSize = "06";
                    break;
                case "7":
                    tileHSize = "07";
                    break;
                case "8":
                    tileHSize = "08";
                    break;
                case "9":
                    tileHSize = "09";
                    break;
                // Sizes from 10 up need hex letters in the low digit, starting with "0A".
                case "10":
                    tileHSize = "0A";
                    break;
                case "11":
                    tileHSize = "0B";
                    break;
                case "12":
                    tileHSize = "0C";
                    break;
                case "13":
                    tileHSize = "0D";
                    break;
                case "14":
                    tileHSize = "0E";
                    break;
                case "15":
                    tileHSize = "0F";
                    break;
                // Sixteen gives "10" in hex. Here a two-character decimal input maps to a
                // different two-character code.
                case "16":
                    tileHSize = "10";
                    break;
                case "17":
                    tileHSize = "11";
                    break;
                case "18":
                    tileHSize = "12";
                    break;
                case "19":
                    tileHSize = "13";
                    break;
                case "20":
                    tileHSize = "14";
                    break;
                case "21":
                    tileHSize = "15";
                    break;
                case "22":
                    tileHSize = "16";
                    break;
                case "23":
                    tileHSize = "17";
                    break;
                case "24":
                    tileHSize = "18";
                    break;
                case "25":
                    tileHSize = "19";
                    break;
                case "26":
                    tileHSize = "1A";
                    break;
                case "27":
                    tileHSize = "1B";
                    break;
                case "28":
                    tileHSize = "1C";
                    break;
                case "29":
                    tileHSize = "1D";
                    break;
                case "30":
                    tileHSize = "1E";
                    break;
                case "31":
                    tileHSize = "1F";
                    break;
                case "32":
                    tileHSize = "20";
                    break;
                case "33":
                    tileHSize = "21";
                    break;
                case "34":
                    tileHSize = "22";
                    break;
                case "35":
                    tileHSize = "23";
                    break;
                case "36":
                    tileHSize = "24";
                    break;
                case "37":
                    tileHSize = "25";
                    break;
                case "38":
                    tileHSize = "26";
                    break;
                case "39":
                    tileHSize = "27";
                    break;
                // Decimal 40 is hex 28. A size typed as "40" would be misread as a code, so the
                // direction of conversion matters.
                case "40":
                    tileHSize = "28";
                    break;
                case "41":
                    tileHSize = "29";
                    break;
                case "42":
                    tileHSize = "2A";
                    break;
                case "43":
                    tileHSize = "2B";
                    break;
                case "44":
                    tileHSize = "2C";
                    break;
                case "45":
                    tileHSize = "2D";
                    break;
                case "46":
                    tileHSize = "2E";
                    break;
                case "47":
                    tileHSize = "2F";
                    break;
                case "48":
                    tileHSize = "30";
                    break;
                case "49":
                    tileHSize = "31";
                    break;
                case "50":
                    tileHSize = "32";
                    break;
                case "51":
                    tileHSize = "33";
                    break;
                case "52":
                    tileHSize = "34";
                    break;
                case "53":
                    tileHSize = "35";
                    break;
                case "54":
                    tileHSize = "36";
                    break;
                case "55":
                    tileHSize = "37";
                    break;
                case "56":
                    tileHSize = "38";
                    break;
                case "57":
                    tileHSize = "39";
                    break;
                case "58":
                    tileHSize = "3A";
                    break;
                case "59":
                    tileHSize = "3B";
                    break;
                case "60":
                    tileHSize = "3C";
                    break;
                case "61":
                    tileHSize = "3D";
                    break;
                case "62":
                    tileHSize = "3E";
                    break;
                case "63":
                    tileHSize = "3F";
                    break;
                // Decimal 64 is hex 40, the reverse of the case at code "40" in
                // ConvertTileHSizeCLIToMDM.
                case "64":
                    tileHSize = "40";
                    break;
                case "65":
                    tileHSize = "41";
                    break;
                case "66":
                    tileHSize = "42";
                    break;
                case "67":
                    tileHSize = "43";
                    break;
                case "68":
                    tileHSize = "44";
                    break;
                case "69":
                    tileHSize = "45";
                    break;
                case "70":
                    tileHSize = "46";
                    break;
                case "71":
                    tileHSize = "47";
                    break;
                case "72":
                    tileHSize = "48";
                    break;
                case "73":
                    tileHSize = "49";
                    break;
                case "74":
                    tileHSize = "4A";
                    break;
                case "75":
                    tileHSize = "4B";
                    break;
                case "76":
                    tileHSize = "4C";
                    break;
                case "77":
                    tileHSize = "4D";
                    break;
                case "78":
                    tileHSize = "4E";
                    break;
                case "79":
                    tileHSize = "4F";
                    break;
                case "80":
                    tileHSize = "50";
                    break;
                case "81":
                    tileHSize = "51";
                    break;
                case "82":
                    tileHSize = "52";
                    break;
                case "83":
                    tileHSize = "53";
                    break;
                case "84":
                    tileHSize = "54";
                    break;
                case "85":
                    tileHSize = "55";
                    break;
                case "86":
                    tileHSize = "56";
                    break;
                case "87":
                    tileHSize = "57";
                    break;
                case "88":
                    tileHSize = "58";
                    break;
                case "89":
                    tileHSize = "59";
                    break;
                case "90":
                    tileHSize = "5A";
                    break;
                case "91":
                    tileHSize = "5B";
                    break;
                case "92":
                    tileHSize = "5C";
                    break;
                case "93":
                    tileHSize = "5D";
                    break;
                case "94":
                    tileHSize = "5E";
                    break;
                case "95":
                    tileHSize = "5F";
                    break;
                case "96":
                    tileHSize = "60";
                    break;
                case "97":
                    tileHSize = "61";
                    break;
                case "98":
                    tileHSize = "62";
                    break;
                case "99":
                    tileHSize = "63";
                    break;
                // The only three-digit input accepted. It gives "64", the largest code.
                case "100":
                    tileHSize = "64";
                    break;
            }

            return tileHSize;
        }

        /// <summary>
        /// Returns all available parameters for specified MDM command and model.
        /// </summary>
        /// <param name="req">The request.</param>
        /// <returns>A list of all the available parameters.</returns>
        public static object GetParameters(MDMControlRequest req)
        {
            // The outer list always receives exactly one element, which is the size list, an empty
            // list or null.
            IList<IList<string>> parameters = new List<IList<string>>();
            // Starts empty. It is filled with 101 sizes, set to null for an "NA" rule, or left
            // empty when no line matches or reading fails first.
            IList<string> tileHSizes = new List<string>();
            // Any exception in this block is caught and ignored, for example a missing command
            // file or folder. The list is then returned in whatever state it had reached.
            try
            {
                // Only an empty CmdPath selects the "cmd" folder under the current working
                // directory. Any other value is used as given.
                string cmdPath = req.CmdPath == "" ? Directory.GetCurrentDirectory() + "\\cmd" : req.CmdPath;

                // The path is the folder, a backslash, the model name and ".cmd". For example,
                // "cfg" and "55WV70MD" open "cfg\55WV70MD.cmd".
                using (StreamReader sr = new StreamReader(cmdPath + "\\" + req.ModelName + ".cmd"))
                {
                    string line;

                    // Lines are read in order until the first line containing "dg:".
                    while ((line = sr.ReadLine()) != null)
                    {
                        // A substring test, so "dg:" anywhere in the line counts as a match.
                        if (line.Contains("dg:"))
                        {
                            string rule = "";
                            char[] delimiterChar = { ':' };
                            // Splits on every colon, keeping empty parts and spaces. For example,
                            // "dg: NA" gives a second part " NA".
                            string[] words = line.Split(delimiterChar);
                            for (int ii = 0; ii < words.Length; ii++)
                            {
                                // The rule ends up as the last part at an odd index. "dg:NA"
                                // splits to ["dg","NA"], giving "NA". "dg:OK:x" has only index 1
                                // odd, giving "OK". "x:dg:y:z" has odd indexes 1 and 3, giving
                                // "z".
                                if (ii % 2 != 0)
                                    rule = words[ii];
                            }

                            // A case-sensitive substring test, so " NA" or "NA_ALL" also count,
                            // but "na" does not.
                            if (rule.Contains("NA"))
                            {
                                // Null marks the setting as unsupported for this model. It still
                                // becomes the single element of the outer list.
                                tileHSizes = null;
                                break;
                            }

                            // The inclusive bound gives 101 entries, "0" to "100", matching the
                            // inputs ConvertTileHSizeMDMToCLI accepts.
                            for (int ii = 0; ii <= 100; ii++)
                            {
                                tileHSizes.Add(ii.ToString());
                            }

                            // Only the first matching line is used, and any later "dg:" lines are
                            // ignored.
                            break;
                        }
                    }
                }
            }
            catch { }


            // Added in whatever state it is in, whether filled, empty or null, so the outer count
            // is always one.
            parameters.Add(tileHSizes);
            return parameters;
        }
    }
}
