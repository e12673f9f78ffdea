/*
 * Converts a volume level between its decimal text form, "0" to "100", and a two-digit upper-case
 * hex code, and sends it through Helper.HandleRequest with the command code "kf". HandleRequest
 * converts request.Settings only for SetValue commands and sends the fixed data "ff" for any other
 * command. GetParameters uses a per-model command file to decide whether volume is offered. It
 * looks for a "kf:" line, returns null as the element when that line's value holds "NA", and
 * otherwise returns the 101 levels as text. The two conversion tables are exact inverses, so a
 * range change must touch both tables and the loop in GetParameters together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;
using System.IO;

namespace SuperSignControl.DotnetLib.Features
{
    public class VolumeControl
    {
        /// <summary>
        /// Command code sent with every volume request; GetParameters searches for the same letters
        /// in the model file, but as its own literal "kf:" rather than through this field.
        /// </summary>
        private static string _commandCode = "kf";

        /// <summary>
        /// Chooses the data part of the command and leaves transport and result handling to
        /// Helper.HandleRequest. A level outside 0..100, or a non-numeric setting, converts to
        /// null, and that null is what is passed on.
        /// </summary>
        public static string HandleRequest(MDMControlRequest request)
        {
            string strCommand;
            // Only SetValue reads request.Settings, so a null Settings throws only on this path,
            // at the converter's ToUpper call.
            if (request.Command == MDMControlCommand.SetValue)
                strCommand = ConvertVolumeControlMDMToCLI(request.Settings);
            else
                strCommand = "ff";

            return Helper.HandleRequest(request, _commandCode, strCommand);

        }
        /// <summary>
        /// Maps a two-digit hex code to the decimal level as text, using a fixed table from 00 to
        /// 64, that is 0 to 100. Each code is read in base 16: "1E" is 1 × 16 + 14 = 30. Inputs
        /// outside the table return null, including "65" and above or a single digit such as "5".
        /// </summary>
        private static string ConvertVolumeControlCLIToMDM(string data)
        {
            string retVal = null;
            // Upper-casing lets lower-case codes like "0a" or "3f" hit the upper-case cases;
            // digits are unchanged by it.
            switch (data.ToUpper())
            {


                case "00":
                    retVal = "0";
                    break;
                case "01":
                    retVal = "1";
                    break;
                case "02":
                    retVal = "2";
                    break;
                case "03":
                    retVal = "3";
                    break;
                case "04":
                    retVal = "4";
                    break;
                case "05":
                    retVal = "5";
                    break;
                case "06":
                    retVal = "6";
                    break;
                case "07":
                    retVal = "7";
                    break;
                case "08":
                    retVal = "8";
                    break;
                case "09":
                    retVal = "9";
                    break;
                // First code that needs a letter: 0A is 10, and the codes continue through 0F
                // before rolling over to 10.
                case "0A":
                    retVal = "10";
                    break;
                case "0B":
                    retVal = "11";
                    break;
                case "0C":
                    retVal = "12";
                    break;
                case "0D":
                    retVal = "13";
                    break;
                case "0E":
                    retVal = "14";
                    break;
                case "0F":
                    retVal = "15";
                    break;
                // From here on, the same two-digit strings mean different things in the two
                // tables. CLI "10" is level 16, while MDM "10" becomes CLI "0A", so a value must
                // never be fed through the wrong direction.
                case "10":
                    retVal = "16";
                    break;
                case "11":
                    retVal = "17";
                    break;
                case "12":
                    retVal = "18";
                    break;
                case "13":
                    retVal = "19";
                    break;
                case "14":
                    retVal = "20";
                    break;
                case "15":
                    retVal = "21";
                    break;
                case "16":
                    retVal = "22";
                    break;
                case "17":
                    retVal = "23";
                    break;
                case "18":
                    retVal = "24";
                    break;
                case "19":
                    retVal = "25";
                    break;
                case "1A":
                    retVal = "26";
                    break;
                case "1B":
                    retVal = "27";
                    break;
                case "1C":
                    retVal = "28";
                    break;
                case "1D":
                    retVal = "29";
                    break;
                case "1E":
                    retVal = "30";
                    break;
                case "1F":
                    retVal = "31";
                    break;
                case "20":
                    retVal = "32";
                    break;
                case "21":
                    retVal = "33";
                    break;
                case "22":
                    retVal = "34";
                    break;
                case "23":
                    retVal = "35";
                    break;
                case "24":
                    retVal = "36";
                    break;
                case "25":
                    retVal = "37";
                    break;
                case "26":
                    retVal = "38";
                    break;
                case "27":
                    retVal = "39";
                    break;
                case "28":
                    retVal = "40";
                    break;
                case "29":
                    retVal = "41";
                    break;
                case "2A":
                    retVal = "42";
                    break;
                case "2B":
                    retVal = "43";
                    break;
                case "2C":
                    retVal = "44";
                    break;
                case "2D":
                    retVal = "45";
                    break;
                case "2E":
                    retVal = "46";
                    break;
                case "2F":
                    retVal = "47";
                    break;
                case "30":
                    retVal = "48";
                    break;
                case "31":
                    retVal = "49";
                    break;
                // Midpoint of the range: 0x32 = 3 × 16 + 2 = 50.
                case "32":
                    retVal = "50";
                    break;
                case "33":
                    retVal = "51";
                    break;
                case "34":
                    retVal = "52";
                    break;
                case "35":
                    retVal = "53";
                    break;
                case "36":
                    retVal = "54";
                    break;
                case "37":
                    retVal = "55";
                    break;
                case "38":
                    retVal = "56";
                    break;
                case "39":
                    retVal = "57";
                    break;
                case "3A":
                    retVal = "58";
                    break;
                case "3B":
                    retVal = "59";
                    break;
                case "3C":
                    retVal = "60";
                    break;
                case "3D":
                    retVal = "61";
                    break;
                case "3E":
                    retVal = "62";
                    break;
                case "3F":
                    retVal = "63";
                    break;
                case "40":
                    retVal = "64";
                    break;
                case "41":
                    retVal = "65";
                    break;
                case "42":
                    retVal = "66";
                    break;
                case "43":
                    retVal = "67";
                    break;
                case "44":
                    retVal = "68";
                    break;
                case "45":
                    retVal = "69";
                    break;
                case "46":
                    retVal = "70";
                    break;
                case "47":
                    retVal = "71";
                    break;
                case "48":
                    retVal = "72";
                    break;
                case "49":
                    retVal = "73";
                    break;
                case "4A":
                    retVal = "74";
                    break;
                case "4B":
                    retVal = "75";
                    break;
                case "4C":
                    retVal = "76";
                    break;
                case "4D":
                    retVal = "77";
                    break;
                case "4E":
                    retVal = "78";
                    break;
                case "4F":
                    retVal = "79";
                    break;
                case "50":
                    retVal = "80";
                    break;
                case "51":
                    retVal = "81";
                    break;
                case "52":
                    retVal = "82";
                    break;
                case "53":
                    retVal = "83";
                    break;
                case "54":
                    retVal = "84";
                    break;
                case "55":
                    retVal = "85";
                    break;
                case "56":
                    retVal = "86";
                    break;
                case "57":
                    retVal = "87";
                    break;
                case "58":
                    retVal = "88";
                    break;
                case "59":
                    retVal = "89";
                    break;
                case "5A":
                    retVal = "90";
                    break;
                case "5B":
                    retVal = "91";
                    break;
                case "5C":
                    retVal = "92";
                    break;
                case "5D":
                    retVal = "93";
                    break;
                case "5E":
                    retVal = "94";
                    break;
                case "5F":
                    retVal = "95";
                    break;
                case "60":
                    retVal = "96";
                    break;
                case "61":
                    retVal = "97";
                    break;
                case "62":
                    retVal = "98";
                    break;
                case "63":
                    retVal = "99";
                    break;
                // Last entry: 0x64 = 6 × 16 + 4 = 100, the top of the range; there is no case for
                // anything higher.
                case "64":
                    retVal = "100";
                    break;
            }
            return retVal;

        }
        /// <summary>
        /// Inverse of the table above: turns a decimal level from "0" to "100" into its two-digit
        /// upper-case hex code, so "75" is 4 × 16 + 11, giving "4B". Input must be the plain
        /// decimal form, so "05", " 5", "5.0" and "101" all return null.
        /// </summary>
        private static string ConvertVolumeControlMDMToCLI(string data)
        {
            string retVal = null;

            // The cases are digits only, so upper-casing changes nothing that can match; a null
            // setting throws NullReferenceException at this call.
            switch (data.ToUpper())
            {

                // Levels below 16 get a leading zero so every code is two characters: "9" becomes
                // "09".
                case "0":
                    retVal = "00";
                    break;
                case "1":
                    retVal = "01";
                    break;
                case "2":
                    retVal = "02";
                    break;
                case "3":
                    retVal = "03";
                    break;
                case "4":
                    retVal = "04";
                    break;
                case "5":
                    retVal = "05";
                    break;
                case "6":
                    retVal = "06";
                    break;
                case "7":
                    retVal = "07";
                    break;
                case "8":
                    retVal = "08";
                    break;
                case "9":
                    retVal = "09";
                    break;
                // Level 10 is the first that needs a hex letter.
                case "10":
                    retVal = "0A";
                    break;
                case "11":
                    retVal = "0B";
                    break;
                case "12":
                    retVal = "0C";
                    break;
                case "13":
                    retVal = "0D";
                    break;
                case "14":
                    retVal = "0E";
                    break;
                case "15":
                    retVal = "0F";
                    break;
                case "16":
                    retVal = "10";
                    break;
                case "17":
                    retVal = "11";
                    break;
                case "18":
                    retVal = "12";
                    break;
                case "19":
                    retVal = "13";
                    break;
                case "20":
                    retVal = "14";
                    break;
                case "21":
                    retVal = "15";
                    break;
                case "22":
                    retVal = "16";
                    break;
                case "23":
                    retVal = "17";
                    break;
                case "24":
                    retVal = "18";
                    break;
                case "25":
                    retVal = "19";
                    break;
                case "26":
                    retVal = "1A";
                    break;
                case "27":
                    retVal = "1B";
                    break;
                case "28":
                    retVal = "1C";
                    break;
                case "29":
                    retVal = "1D";
                    break;
                case "30":
                    retVal = "1E";
                    break;
                case "31":
                    retVal = "1F";
                    break;
                case "32":
                    retVal = "20";
                    break;
                case "33":
                    retVal = "21";
                    break;
                case "34":
                    retVal = "22";
                    break;
                case "35":
                    retVal = "23";
                    break;
                case "36":
                    retVal = "24";
                    break;
                case "37":
                    retVal = "25";
                    break;
                case "38":
                    retVal = "26";
                    break;
                case "39":
                    retVal = "27";
                    break;
                case "40":
                    retVal = "28";
                    break;
                case "41":
                    retVal = "29";
                    break;
                case "42":
                    retVal = "2A";
                    break;
                case "43":
                    retVal = "2B";
                    break;
                case "44":
                    retVal = "2C";
                    break;
                case "45":
                    retVal = "2D";
                    break;
                case "46":
                    retVal = "2E";
                    break;
                case "47":
                    retVal = "2F";
                    break;
                case "48":
                    retVal = "30";
                    break;
                case "49":
                    retVal = "31";
                    break;
                case "50":
                    retVal = "32";
                    break;
                case "51":
                    retVal = "33";
                    break;
                case "52":
                    retVal = "34";
                    break;
                case "53":
                    retVal = "35";
                    break;
                case "54":
                    retVal = "36";
                    break;
                case "55":
                    retVal = "37";
                    break;
                case "56":
                    retVal = "38";
                    break;
                case "57":
                    retVal = "39";
                    break;
                case "58":
                    retVal = "3A";
                    break;
                case "59":
                    retVal = "3B";
                    break;
                case "60":
                    retVal = "3C";
                    break;
                case "61":
                    retVal = "3D";
                    break;
                case "62":
                    retVal = "3E";
                    break;
                case "63":
                    retVal = "3F";
                    break;
                case "64":
                    retVal = "40";
                    break;
                case "65":
                    retVal = "41";
                    break;
                case "66":
                    retVal = "42";
                    break;
                case "67":
                    retVal = "43";
                    break;
                case "68":
                    retVal = "44";
                    break;
                case "69":
                    retVal = "45";
                    break;
                case "70":
                    retVal = "46";
                    break;
                case "71":
                    retVal = "47";
                    break;
                case "72":
                    retVal = "48";
                    break;
                case "73":
                    retVal = "49";
                    break;
                case "74":
                    retVal = "4A";
                    break;
                case "75":
                    retVal = "4B";
                    break;
                case "76":
                    retVal = "4C";
                    break;
                case "77":
                    retVal = "4D";
                    break;
                case "78":
                    retVal = "4E";
                    break;
                case "79":
                    retVal = "4F";
                    break;
                case "80":
                    retVal = "50";
                    break;
                case "81":
                    retVal = "51";
                    break;
                case "82":
                    retVal = "52";
                    break;
                case "83":
                    retVal = "53";
                    break;
                case "84":
                    retVal = "54";
                    break;
                case "85":
                    retVal = "55";
                    break;
                case "86":
                    retVal = "56";
                    break;
                case "87":
                    retVal = "57";
                    break;
                case "88":
                    retVal = "58";
                    break;
                case "89":
                    retVal = "59";
                    break;
                case "90":
                    retVal = "5A";
                    break;
                case "91":
                    retVal = "5B";
                    break;
                case "92":
                    retVal = "5C";
                    break;
                case "93":
                    retVal = "5D";
                    break;
                case "94":
                    retVal = "5E";
                    break;
                case "95":
                    retVal = "5F";
                    break;
                case "96":
                    retVal = "60";
                    break;
                case "97":
                    retVal = "61";
                    break;
                case "98":
                    retVal = "62";
                    break;
                case "99":
                    retVal = "63";
                    break;
                // The only three-character input accepted; it yields "64", the highest code in
                // either table.
                case "100":
                    retVal = "64";
                    break;
            }
            return retVal;
        }
        /// <summary>
        /// Builds the list of selectable volume levels for req.ModelName from the file &lt;current
        /// directory&gt;\cmd\&lt;ModelName&gt;.cmd, with the parts joined by backslashes. The
        /// result is always a one-element outer list whose element is the level list, an empty
        /// list, or null.
        /// </summary>
        public static Object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> retParameters = new List<IList<string>>();
            IList<string> Volume = new List<string>();
            // Any exception, such as a missing file or directory, is swallowed by the empty catch,
            // and whatever Volume holds at that point is returned. A missing file therefore gives
            // an empty list, not null.
            try
            {
                // The path is built from the process's current directory, so the result depends on
                // where the host was started.
                StreamReader sr = new StreamReader(Directory.GetCurrentDirectory() + "\\cmd" + "\\" + req.ModelName + ".cmd");
                String line;
                // Every line is scanned, and reading continues to the end of the file even after a
                // match.
                while ((line = sr.ReadLine()) != null)
                {
                    // Contains matches "kf:" anywhere in the line, not only at its start, so a
                    // line with that text in the middle also counts.
                    if (line.Contains("kf:"))
                    {
                        StringBuilder sb = new StringBuilder();
                        string parsedvalue = "";
                        char[] delimiterChars = { ':' };
                        // Splits on every colon: "kf:64" gives ["kf", "64"], and "kf:" gives
                        // ["kf", ""].
                        string[] words = line.Split(delimiterChars);
                        // Keeps the last odd-indexed piece, which is the text after the 1st, 3rd,
                        // and later odd-numbered colons: "64" for "kf:64", and "d" for "a:b:c:d".
                        for (int i = 0; i < words.Length; i++)
                        {
                            if (i % 2 != 0)
                            {
                                parsedvalue = words[i];

                            }
                        }
                        // An "NA" substring anywhere in the value marks volume as unsupported and
                        // replaces the list with null. Nothing else about the value is checked, so
                        // "kf:" with nothing after it still yields the full range.
                        if (parsedvalue.Contains("NA"))
                        {
                            Volume = null;
                        }
                        else
                        {
                            // Adds "0" through "100" inclusive, 101 entries, which are exactly the
                            // keys of ConvertVolumeControlMDMToCLI. A second matching line appends
                            // another 101 entries. If the list was already set to null, this Add
                            // throws, the catch swallows it, and null becomes the returned
                            // element.
                            for (int i = 0; i <= 100; i++)
                            {
                                Volume.Add(i.ToString());
                            }
                        }
                    }
                }
            }
            catch
            {

            }
            // Added even when empty or null, so callers always find exactly one element in the
            // outer list.
            retParameters.Add(Volume);
            return retParameters;
        }

       
    }

}
