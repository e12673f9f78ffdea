/*
 * Builds the argument for the "sx" command and passes it with the request to Helper.HandleRequest.
 * A SetValue request turns a decimal setting from "0" to "127" into two-character hexadecimal
 * text. Every other command sends "ff". Both forms get a "01 " prefix when Platform is "06" or
 * iswebOS20Model accepts the platform. GetParameters reads the model's .cmd file and lists the
 * allowed decimal values as strings. It takes a start and end from the "sx:" line, or uses 0 to
 * 127 when that line says "NA". These strings are in the form the SetValue conversion accepts as
 * Settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    /// <summary>
    /// WhiteBalance RedOffset Changing
    /// </summary>
    public class WhiteBalanceRedOffset
    {
        /// <summary>
        /// Passed with every argument to Helper.HandleRequest; GetParameters looks for the same
        /// text as the literal "sx:".
        /// </summary>
        private static string _commandCode = "sx";

        /// <summary>
        /// Handles MDMControlRequest using MDMFeature framework.
        /// </summary>
        /// <param name="request"></param>
        /// <returns>Modified Request string</returns>
        public static string HandleRequest(MDMControlRequest request)
        {
            // Unlike Power, no command is rejected here: SetValue takes the set path, and GetValue
            // and every other command take the query path that ends in "ff".
            string commandArg = (request.Command == MDMControlCommand.SetValue) ?
                ConvertWBRedOffsetChangeModeCLIToMDM(request) :
                GetWBRedOffsetChangeModeCLIToMDM(request);
            return Helper.HandleRequest(request, _commandCode, commandArg);
        }

        /// <summary>
        /// Get White Balance RedOffset Changing Mode.
        /// </summary>
        /// <param name="data">Data in MDM format</param>
        /// <returns>Modified request.</returns>
        private static string GetWBRedOffsetChangeModeCLIToMDM(MDMControlRequest data)
        {
            StringBuilder temp = new StringBuilder();
            // Despite its name, this builds the query argument. With Platform "06" the result is
            // "01 ff", otherwise just "ff". A null Platform throws NullReferenceException at
            // Equals.
            if (data.Platform.Equals("06") || data.iswebOS20Model(data.Platform))
            {
                // ConvertWhiteBalanceRedOffsetModeCLIToMDM("ON") returns "01", so the prefix added
                // here is always "01 ", with the space separating it from the value.
                temp.Append(ConvertWhiteBalanceRedOffsetModeCLIToMDM("ON"));
                temp.Append(" ");
            }
            // The query marker "ff" always comes last, after the optional prefix.
            temp.Append("ff");
            return temp.ToString();

        }

        /// <summary>
        /// Convert White Balance RedOffset Changing Mode In MDM to CLI format.
        /// </summary>
        /// <param name="data">Data in MDM format</param>
        /// <returns>Modified request.</returns>
        private static string ConvertWBRedOffsetChangeModeCLIToMDM(MDMControlRequest data)
        {
            StringBuilder temp = new StringBuilder();
            // Despite its name, this builds the set argument, using the same platform test and "01
            // " prefix as the query path.
            if (data.Platform.Equals("06") || data.iswebOS20Model(data.Platform))
            {
                temp.Append(ConvertWhiteBalanceRedOffsetModeCLIToMDM("ON"));
                temp.Append(" ");
            }
            // Settings "64" gives "40", so the argument becomes "01 40" or "40". A setting outside
            // "0" to "127", or one with extra characters, converts to null. StringBuilder appends
            // nothing for a null string, leaving "01 " or an empty argument.
            temp.Append(ConvertWhiteBalanceRedOffsetMDMToCLI(data.Settings));
            return temp.ToString();
        }

        /// <summary>
        /// Convert WhiteBalance RedOffset Changing Mode In CLI to  MDM format.
        /// </summary>
        /// <param name="data">Data in MDM format</param>
        /// <returns>Modified request.</returns>
        private static string ConvertWhiteBalanceRedOffsetModeCLIToMDM(string data)
        {
            String temp = null;
            // Only "ON" and "OFF", in any case, give "01" and "00"; anything else gives null.
            if (data.ToUpper() == "ON")
                temp = "01";
            else if (data.ToUpper() == "OFF")
                temp = "00";

            return temp;
        }

        private static string ConvertWBRedOffsetChangeModeMDMToCLI(string data)
        {
            StringBuilder temp = new StringBuilder();
            // A value longer than two characters uses characters 2 and 3: "0140" gives the pair
            // "40", which becomes "64". A three-character value makes Substring(2, 2) throw.
            if (data.Length > 2)
                temp.Append(ConvertWhiteBalanceRedOffsetCLIToMDM(data.Substring(2, 2)));
            else
                temp.Append(ConvertWhiteBalanceRedOffsetCLIToMDM(data));

            return temp.ToString();
        }

        /// <summary>
        /// Convert white balance 21h,21l  red offset in cli to mdm format.
        /// </summary>
        /// <param name="data">Data in cli format</param>
        /// <returns>Modified request.</returns>
        private static string ConvertWhiteBalanceRedOffsetCLIToMDM(string data)
        {
            String temp = null;

            // Converts a two-character hexadecimal code from "00" to "7F" into decimal text from
            // "0" to "127". ToUpper lets "0a" match "0A". Any other input gives null, including
            // "80" and above and "FE"; a null argument throws NullReferenceException.
            switch (data.ToUpper())
            {
                case "00":
                    temp = "0";
                    break;
                case "01":
                    temp = "1";
                    break;
                case "02":
                    temp = "2";
                    break;
                case "03":
                    temp = "3";
                    break;
                case "04":
                    temp = "4";
                    break;
                case "05":
                    temp = "5";
                    break;
                case "06":
                    temp = "6";
                    break;
                case "07":
                    temp = "7";
                    break;
                case "08":
                    temp = "8";
                    break;
                case "09":
                    temp = "9";
                    break;
                // The letters A to F stand for 10 to 15 in a hex digit: "0A" is 10, and "1A" is
                // 1×16+10 = 26.
                case "0A":
                    temp = "10";
                    break;
                case "0B":
                    temp = "11";
                    break;
                case "0C":
                    temp = "12";
                    break;
                case "0D":
                    temp = "13";
                    break;
                case "0E":
                    temp = "14";
                    break;
                case "0F":
                    temp = "15";
                    break;
                case "10":
                    temp = "16";
                    break;
                case "11":
                    temp = "17";
                    break;
                case "12":
                    temp = "18";
                    break;
                case "13":
                    temp = "19";
                    break;
                case "14":
                    temp = "20";
                    break;
                case "15":
                    temp = "21";
                    break;
                case "16":
                    temp = "22";
                    break;
                case "17":
                    temp = "23";
                    break;
                case "18":
                    temp = "24";
                    break;
                case "19":
                    temp = "25";
                    break;
                case "1A":
                    temp = "26";
                    break;
                case "1B":
                    temp = "27";
                    break;
                case "1C":
                    temp = "28";
                    break;
                case "1D":
                    temp = "29";
                    break;
                case "1E":
                    temp = "30";
                    break;
                case "1F":
                    temp = "31";
                    break;
                case "20":
                    temp = "32";
                    break;
                case "21":
                    temp = "33";
                    break;
                case "22":
                    temp = "34";
                    break;
                case "23":
                    temp = "35";
                    break;
                case "24":
                    temp = "36";
                    break;
                case "25":
                    temp = "37";
                    break;
                case "26":
                    temp = "38";
                    break;
                case "27":
                    temp = "39";
                    break;
                case "28":
                    temp = "40";
                    break;
                case "29":
                    temp = "41";
                    break;
                case "2A":
                    temp = "42";
                    break;
                case "2B":
                    temp = "43";
                    break;
                case "2C":
                    temp = "44";
                    break;
                case "2D":
                    temp = "45";
                    break;
                case "2E":
                    temp = "46";
                    break;
                case "2F":
                    temp = "47";
                    break;
                case "30":
                    temp = "48";
                    break;
                case "31":
                    temp = "49";
                    break;
                case "32":
                    temp = "50";
                    break;
                case "33":
                    temp = "51";
                    break;
                case "34":
                    temp = "52";
                    break;
                case "35":
                    temp = "53";
                    break;
                case "36":
                    temp = "54";
                    break;
                case "37":
                    temp = "55";
                    break;
                case "38":
                    temp = "56";
                    break;
                case "39":
                    temp = "57";
                    break;
                case "3A":
                    temp = "58";
                    break;
                case "3B":
                    temp = "59";
                    break;
                case "3C":
                    temp = "60";
                    break;
                case "3D":
                    temp = "61";
                    break;
                case "3E":
                    temp = "62";
                    break;
                case "3F":
                    temp = "63";
                    break;
                case "40":
                    temp = "64";
                    break;
                case "41":
                    temp = "65";
                    break;
                case "42":
                    temp = "66";
                    break;
                case "43":
                    temp = "67";
                    break;
                case "44":
                    temp = "68";
                    break;
                case "45":
                    temp = "69";
                    break;
                case "46":
                    temp = "70";
                    break;
                case "47":
                    temp = "71";
                    break;
                case "48":
                    temp = "72";
                    break;
                case "49":
                    temp = "73";
                    break;
                case "4A":
                    temp = "74";
                    break;
                case "4B":
                    temp = "75";
                    break;
                case "4C":
                    temp = "76";
                    break;
                case "4D":
                    temp = "77";
                    break;
                case "4E":
                    temp = "78";
                    break;
                case "4F":
                    temp = "79";
                    break;
                case "50":
                    temp = "80";
                    break;
                case "51":
                    temp = "81";
                    break;
                case "52":
                    temp = "82";
                    break;
                case "53":
                    temp = "83";
                    break;
                case "54":
                    temp = "84";
                    break;
                case "55":
                    temp = "85";
                    break;
                case "56":
                    temp = "86";
                    break;
                case "57":
                    temp = "87";
                    break;
                case "58":
                    temp = "88";
                    break;
                case "59":
                    temp = "89";
                    break;
                case "5A":
                    temp = "90";
                    break;
                case "5B":
                    temp = "91";
                    break;
                case "5C":
                    temp = "92";
                    break;
                case "5D":
                    temp = "93";
                    break;
                case "5E":
                    temp = "94";
                    break;
                case "5F":
                    temp = "95";
                    break;
                case "60":
                    temp = "96";
                    break;
                case "61":
                    temp = "97";
                    break;
                case "62":
                    temp = "98";
                    break;
                case "63":
                    temp = "99";
                    break;
                // From here the results have three digits: "64" is 6×16+4 = 100.
                case "64":
                    temp = "100";
                    break;
                case "65":
                    temp = "101";
                    break;
                case "66":
                    temp = "102";
                    break;
                case "67":
                    temp = "103";
                    break;
                case "68":
                    temp = "104";
                    break;
                case "69":
                    temp = "105";
                    break;
                case "6A":
                    temp = "106";
                    break;
                case "6B":
                    temp = "107";
                    break;
                case "6C":
                    temp = "108";
                    break;
                case "6D":
                    temp = "109";
                    break;
                case "6E":
                    temp = "110";
                    break;
                case "6F":
                    temp = "111";
                    break;
                case "70":
                    temp = "112";
                    break;
                case "71":
                    temp = "113";
                    break;
                case "72":
                    temp = "114";
                    break;
                case "73":
                    temp = "115";
                    break;
                case "74":
                    temp = "116";
                    break;
                case "75":
                    temp = "117";
                    break;
                case "76":
                    temp = "118";
                    break;
                case "77":
                    temp = "119";
                    break;
                case "78":
                    temp = "120";
                    break;
                case "79":
                    temp = "121";
                    break;
                case "7A":
                    temp = "122";
                    break;
                case "7B":
                    temp = "123";
                    break;
                case "7C":
                    temp = "124";
                    break;
                case "7D":
                    temp = "125";
                    break;
                case "7E":
                    temp = "126";
                    break;
                // "7F" = 7×16+15 = 127 is the highest case. Past it, nothing matches and null is
                // returned.
                case "7F":
                    temp = "127";
                    break;
            }

            // A null result here makes int.Parse in GetParameters throw, and that ends the file
            // read through its catch.
            return temp;
        }

        /// <summary>
        /// Convert white balance 21h,21l  red offset in mdm format to cli.
        /// </summary>
        /// <param name="data">Data in mdm format</param>
        /// <returns>Modified request.</returns>
        private static string ConvertWhiteBalanceRedOffsetMDMToCLI(string data)
        {
            String temp = null;

            // Matches the decimal text exactly as written, so "007", " 5" or "+5" find no case and
            // give null. ToUpper changes no digits.
            switch (data.ToUpper())
            {
                case "0":
                    temp = "00";
                    break;
                case "1":
                    temp = "01";
                    break;
                case "2":
                    temp = "02";
                    break;
                case "3":
                    temp = "03";
                    break;
                case "4":
                    temp = "04";
                    break;
                case "5":
                    temp = "05";
                    break;
                case "6":
                    temp = "06";
                    break;
                case "7":
                    temp = "07";
                    break;
                case "8":
                    temp = "08";
                    break;
                case "9":
                    temp = "09";
                    break;
                // Each result has two characters, with a leading zero below 16: "10" gives "0A",
                // and "9" gives "09".
                case "10":
                    temp = "0A";
                    break;
                case "11":
                    temp = "0B";
                    break;
                case "12":
                    temp = "0C";
                    break;
                case "13":
                    temp = "0D";
                    break;
                case "14":
                    temp = "0E";
                    break;
                case "15":
                    temp = "0F";
                    break;
                case "16":
                    temp = "10";
                    break;
                case "17":
                    temp = "11";
                    break;
                case "18":
                    temp = "12";
                    break;
                case "19":
                    temp = "13";
                    break;
                case "20":
                    temp = "14";
                    break;
                case "21":
                    temp = "15";
                    break;
                case "22":
                    temp = "16";
                    break;
                case "23":
                    temp = "17";
                    break;
                case "24":
                    temp = "18";
                    break;
                case "25":
                    temp = "19";
                    break;
                case "26":
                    temp = "1A";
                    break;
                case "27":
                    temp = "1B";
                    break;
                case "28":
                    temp = "1C";
                    break;
                case "29":
                    temp = "1D";
                    break;
                case "30":
                    temp = "1E";
                    break;
                case "31":
                    temp = "1F";
                    break;
                case "32":
                    temp = "20";
                    break;
                case "33":
                    temp = "21";
                    break;
                case "34":
                    temp = "22";
                    break;
                case "35":
                    temp = "23";
                    break;
                case "36":
                    temp = "24";
                    break;
                case "37":
                    temp = "25";
                    break;
                case "38":
                    temp = "26";
                    break;
                case "39":
                    temp = "27";
                    break;
                case "40":
                    temp = "28";
                    break;
                case "41":
                    temp = "29";
                    break;
                case "42":
                    temp = "2A";
                    break;
                case "43":
                    temp = "2B";
                    break;
                case "44":
                    temp = "2C";
                    break;
                case "45":
                    temp = "2D";
                    break;
                case "46":
                    temp = "2E";
                    break;
                case "47":
                    temp = "2F";
                    break;
                case "48":
                    temp = "30";
                    break;
                case "49":
                    temp = "31";
                    break;
                case "50":
                    temp = "32";
                    break;
                case "51":
                    temp = "33";
                    break;
                case "52":
                    temp = "34";
                    break;
                case "53":
                    temp = "35";
                    break;
                case "54":
                    temp = "36";
                    break;
                case "55":
                    temp = "37";
                    break;
                case "56":
                    temp = "38";
                    break;
                case "57":
                    temp = "39";
                    break;
                case "58":
                    temp = "3A";
                    break;
                case "59":
                    temp = "3B";
                    break;
                case "60":
                    temp = "3C";
                    break;
                case "61":
                    temp = "3D";
                    break;
                case "62":
                    temp = "3E";
                    break;
                case "63":
                    temp = "3F";
                    break;
                case "64":
                    temp = "40";
                    break;
                case "65":
                    temp = "41";
                    break;
                case "66":
                    temp = "42";
                    break;
                case "67":
                    temp = "43";
                    break;
                case "68":
                    temp = "44";
                    break;
                case "69":
                    temp = "45";
                    break;
                case "70":
                    temp = "46";
                    break;
                case "71":
                    temp = "47";
                    break;
                case "72":
                    temp = "48";
                    break;
                case "73":
                    temp = "49";
                    break;
                case "74":
                    temp = "4A";
                    break;
                case "75":
                    temp = "4B";
                    break;
                case "76":
                    temp = "4C";
                    break;
                case "77":
                    temp = "4D";
                    break;
                case "78":
                    temp = "4E";
                    break;
                case "79":
                    temp = "4F";
                    break;
                case "80":
                    temp = "50";
                    break;
                case "81":
                    temp = "51";
                    break;
                case "82":
                    temp = "52";
                    break;
                case "83":
                    temp = "53";
                    break;
                case "84":
                    temp = "54";
                    break;
                case "85":
                    temp = "55";
                    break;
                case "86":
                    temp = "56";
                    break;
                case "87":
                    temp = "57";
                    break;
                case "88":
                    temp = "58";
                    break;
                case "89":
                    temp = "59";
                    break;
                case "90":
                    temp = "5A";
                    break;
                case "91":
                    temp = "5B";
                    break;
                case "92":
                    temp = "5C";
                    break;
                case "93":
                    temp = "5D";
                    break;
                case "94":
                    temp = "5E";
                    break;
                case "95":
                    temp = "5F";
                    break;
                case "96":
                    temp = "60";
                    break;
                case "97":
                    temp = "61";
                    break;
                case "98":
                    temp = "62";
                    break;
                case "99":
                    temp = "63";
                    break;
                // "100" gives "64" because 6×16+4 = 100.
                case "100":
                    temp = "64";
                    break;
                case "101":
                    temp = "65";
                    break;
                case "102":
                    temp = "66";
                    break;
                case "103":
                    temp = "67";
                    break;
                case "104":
                    temp = "68";
                    break;
                case "105":
                    temp = "69";
                    break;
                case "106":
                    temp = "6A";
                    break;
                case "107":
                    temp = "6B";
                    break;
                case "108":
                    temp = "6C";
                    break;
                case "109":
                    temp = "6D";
                    break;
                case "110":
                    temp = "6E";
                    break;
                case "111":
                    temp = "6F";
                    break;
                case "112":
                    temp = "70";
                    break;
                case "113":
                    temp = "71";
                    break;
                case "114":
                    temp = "72";
                    break;
                case "115":
                    temp = "73";
                    break;
                case "116":
                    temp = "74";
                    break;
                case "117":
                    temp = "75";
                    break;
                case "118":
                    temp = "76";
                    break;
                case "119":
                    temp = "77";
                    break;
                case "120":
                    temp = "78";
                    break;
                case "121":
                    temp = "79";
                    break;
                case "122":
                    temp = "7A";
                    break;
                case "123":
                    temp = "7B";
                    break;
                case "124":
                    temp = "7C";
                    break;
                case "125":
                    temp = "7D";
                    break;
                case "126":
                    temp = "7E";
                    break;
                // "127" giving "7F" is the highest value; "128" and above find no case and give
                // null.
                case "127":
                    temp = "7F";
                    break;
            }

            // A null result is appended as nothing by the set path, so the argument carries no
            // value.
            return temp;
        }

        /// <summary>
        /// Get White Balance Red Offset Possible Values from cmd file
        /// </summary>
        /// <param name="req">MDMControlRequest</param>
        /// <returns>all White Balance Red Offset Possible Values</returns>
        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> commandPossibleValues = new List<IList<string>>();
            IList<string> WBRedOffsetString = new List<string>();

            try
            {
                // An empty CmdPath falls back to a "cmd" folder under the current directory.
                string cmdFilePath = req.CmdPath == "" ? System.IO.Directory.GetCurrentDirectory() + "\\cmd" : req.CmdPath;
                // The file is named after the model, e.g. "<ModelName>.cmd". The reader is
                // disposed once reading ends.
                System.IO.StreamReader cmdfile = new System.IO.StreamReader(cmdFilePath + "\\" + req.ModelName + ".cmd");
                string line;
                // Both stay at -1 until an "sx:" line gives a range; a -1 start makes the fill
                // loop below add nothing.
                int starting = -1;
                int ending = -1;

                using (cmdfile)
                while ((line = cmdfile.ReadLine()) != null)
                {
                    // "sx:" may appear anywhere in the line, and there is no break. Each later
                    // matching line overwrites starting and ending, so the last one wins. A null
                    // list set by an "NA" line stays null, because later lines only set the
                    // bounds.
                    if (line.Contains("sx:"))
                    {
                        string hexValue = "";
                        char[] delimiterChars = { ':' };
                        // Splitting on ':' and keeping the last odd-index piece turns "sx:0014"
                        // into the pieces "sx" and "0014", so hexValue is "0014".
                        string[] words = line.Split(delimiterChars);
                        for (int i = 0; i < words.Length; i++)
                        {
                            if (i % 2 != 0)
                                hexValue = words[i];
                        }

                        if (hexValue.Contains("NA"))
                            WBRedOffsetString = null;
                        else
                        {
                            // The first pair sets starting and each later pair overwrites ending.
                            // For "0014", starting is 0 and ending is 20. For "00147F", ending
                            // ends as 127, the last pair.
                            for (int i = 0; i < hexValue.Length; i += 2)
                            {
                                if (i == 0)
                                    starting = int.Parse(WhiteBalanceRedOffset.ConvertWhiteBalanceRedOffsetCLIToMDM(hexValue.Substring(i, 2)));
                                else
                                {
                                    // At i = 2, "FE" replaces the whole value with "007F", and the
                                    // next line reads the pair "7F" at that index, so ending
                                    // becomes 127. At i = 4 or later, the new four-character
                                    // string is too short, so Substring throws and the catch ends
                                    // the read.
                                    if (hexValue.Substring(i, 2).Equals("FE"))
                                        hexValue = "007F";

                                    // A pair outside "00" to "7F", other than the "FE" case,
                                    // converts to null. int.Parse then throws
                                    // ArgumentNullException, and the catch skips the fill step.
                                    ending = int.Parse(WhiteBalanceRedOffset.ConvertWhiteBalanceRedOffsetCLIToMDM(hexValue.Substring(i, 2)));
                                }
                            }
                        }
                    }
                }
                // If no "sx:" line was found, starting stays at -1, so the loop adds nothing.
                if (WBRedOffsetString != null)
                {
                    // Fills from starting to ending inclusive: 0 to 20 adds "0" through "20", 21
                    // entries. If ending is below starting, nothing is added; a single-pair value
                    // leaves ending at -1.
                    while (starting >= 0 && starting <= ending)
                    {
                        WBRedOffsetString.Add(starting.ToString());
                        starting++;
                    }
                }
                else
                {
                    // An "NA" line gives the full range instead of null: the 128 strings "0"
                    // through "127".
                    WBRedOffsetString = new List<string>();
                    for (int i = 0; i < 128; i++)
                    {
                        WBRedOffsetString.Add(i.ToString());
                    }
                }
            }
            catch
            { }
            
            // An exception before the fill step leaves the list empty, or null if an "NA" line had
            // already been read. Either way the outer list gets exactly one entry.
            commandPossibleValues.Add(WBRedOffsetString);
            return commandPossibleValues;
        }
    }
}
