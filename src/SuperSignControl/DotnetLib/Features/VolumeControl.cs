/*
 * Sends volume-level requests to the shared helper with command code "kf", and reads a per-model
 * command file to list the volume levels that model offers. HandleRequest passes the request's
 * Settings text through unchanged for SetValue and sends "ff" for every other command.
 * GetParameters looks for "kf:" lines in the file named after the model under the request's
 * command path, and either fills a list with hexadecimal level strings or sets it to null when a
 * value contains "NA". Two private lookup tables convert between two-digit uppercase hex text
 * ("00" to "64") and decimal text ("0" to "100").
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    public class VolumeControl
    {

        /// <summary>
        /// Picks the parameter from the request and hands it to Helper.HandleRequest together with
        /// the "kf" code held in _commandCode. The helper's string is returned unchanged.
        /// </summary>
        public static string HandleRequest(MDMControlRequest request)
        {
            // For SetValue, Settings is forwarded without passing through
            // ConvertVolumeControlMDMToCLI, so text such as "50" or "32" reaches the helper
            // exactly as the caller wrote it. Any other command sends the fixed parameter "ff".
            string param = request.Command == MDMControlCommand.SetValue ? request.Settings : "ff";
            // GetParameters searches the command file for the literal "kf:" and does not read this
            // field, so changing the field does not change which file line is read.
            string commandCode = _commandCode;
            return Helper.HandleRequest(request, commandCode, param); 
        }

        /// <summary>
        /// Converts a two-digit hexadecimal level to its decimal text, from "00" to "64" (0 to
        /// 100). The input is upper-cased first, so "0a" matches "0A" and gives "10". Only
        /// two-digit forms match. "A", "064" and anything above "64", such as "65", fall through
        /// and return null. A null argument throws at ToUpper.
        /// </summary>
        private static string ConvertVolumeControlCLIToMDM(string data)
        {
            // Stays null when no case matches, so out-of-range text gives null rather than an
            // exception.
            string result = null;
            switch (data.ToUpper())
            {
                // Each case maps the hex value to its own number in decimal. For example, "1E" is
                // 1*16 + 14 = 30.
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
                // From here the two spellings clearly differ: "20" is 2*16 = 32, and "2A" is 2*16
                // + 10 = 42.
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
                // Top of the range: "64" is 6*16 + 4 = 100, the largest level either table knows.
                case "64":
                    result = "100";
                    break;
            }
            // Null here means the input was not one of the 101 listed two-digit codes.
            return result;
        }

        /// <summary>
        /// Inverse of ConvertVolumeControlCLIToMDM. Decimal text from "0" to "100" becomes
        /// two-digit uppercase hex, zero-padded for 0 to 15, so "7" gives "07" and "100" gives
        /// "64". Only plain decimal without leading zeros or spaces matches, so "07", " 7" and
        /// "101" return null. A null argument throws at ToUpper.
        /// </summary>
        private static string ConvertVolumeControlMDMToCLI(string data)
        {
            string result = null;
            // Upper-casing has no effect on the digit-only strings this table matches.
            switch (data.ToUpper())
            {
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
                // First two-digit decimal input. Values 10 to 15 keep a leading zero ("0A" to
                // "0F"), so every output is two characters.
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
                // 100 is the highest accepted level. Its hex form "64" is also the last entry of
                // the other table.
                case "100":
                    result = "64";
                    break;
            }
            // Null when the text is outside "0" to "100" or not written in the plain form the
            // cases list.
            return result;
        }

        /// <summary>
        /// Command code sent with every volume request through Helper.HandleRequest. It is static,
        /// so all callers share this one value.
        /// </summary>
        private static string _commandCode = "kf";

        /// <summary>
        /// Returns a list holding exactly one inner list of volume values for the request's model.
        /// The inner list is empty when the file cannot be opened or has no "kf:" line. It is null
        /// once any matching line's value contains "NA". Otherwise it holds 101 entries for each
        /// matching line. Every exception inside the try is swallowed, so the caller never sees a
        /// missing file or a read error.
        /// </summary>
        public static object GetParameters(MDMControlRequest req)
        {
            // Receives exactly one element after the try block, whatever happens inside it.
            IList<IList<string>> allparams = new List<IList<string>>();
            // Starts empty, so a failure before any matching line leaves an empty list rather than
            // null.
            IList<string> volumeparams = new List<string>();
            try
            {

                // An empty CmdPath falls back to a "cmd" folder under the process's current
                // directory; any other value is used as given. Parts are joined with backslashes,
                // so for model X with no CmdPath the file opened is the current directory followed
                // by "\cmd\X.cmd".
                string path = req.CmdPath == "" ? Directory.GetCurrentDirectory() + "\\cmd" : req.CmdPath;
                // Open the file to read from.
                StreamReader sr = new StreamReader(path + "\\" + req.ModelName + ".cmd");
                // If the file is missing, the StreamReader constructor has already thrown, and the
                // empty catch leaves volumeparams as an empty list.
                string s = "";
                // The using covers only the while loop that follows, so the reader is disposed
                // when the loop ends, including when an exception leaves it.
                using (sr)
                while ((s = sr.ReadLine()) != null)
                {
                    // Matches "kf:" anywhere in the line, not only at its start. Every matching
                    // line is processed, not just the first.
                    if (s.Contains("kf:"))
                    {
                        string theData = "";
                        char[] delimiter = new char[] { ':' };
                        // Splitting on ':' and keeping the last odd-indexed piece picks a value.
                        // "kf:00-64" gives ["kf", "00-64"] and theData "00-64". "kf:a:b:c" keeps
                        // index 1 "a" and then index 3 "c", so theData ends as "c".
                        string[] cmdSplit = s.Split(delimiter);
                        for (int j = 0; j < cmdSplit.Length; j++)
                        {
                            // Odd indexes are the pieces that follow a colon in name:value pairs;
                            // later pairs overwrite earlier ones.
                            if (j % 2 != 0)
                                theData = cmdSplit[j];
                        }
                        // Contains is case-sensitive, so only an uppercase "NA" anywhere in the
                        // value marks the setting as unavailable.
                        if (theData.Contains("NA"))
                        {
                            // Once null, the list stays null. A later non-"NA" matching line calls
                            // Add on null, and the catch swallows the resulting
                            // NullReferenceException.
                            volumeparams = null;
                        }
                        else
                        {
                            // The file's value is used only for the NA check; the levels
                            // themselves are always 0 to 100. ToString("X") gives uppercase hex
                            // without padding, so 5 becomes "5", 10 becomes "A" and 100 becomes
                            // "64". For 0 to 15 this is a one-character form that
                            // ConvertVolumeControlCLIToMDM does not match. Each further matching
                            // line appends another 101 entries.
                            for (int i = 0; i <= 100; i++)
                                volumeparams.Add((i.ToString("X")));
                        }
                    }
                }
            }
            catch { }
            // Added after the try, so the outer list gets its one element even when reading
            // failed.
            allparams.Add(volumeparams);
            return allparams;
        }
    }
}
