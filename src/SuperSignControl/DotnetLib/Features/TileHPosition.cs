/*
 * Converts a tile horizontal position between a decimal from -50 to 0 and a two-character hex code
 * sent under command code "de". For a set command, HandleRequest converts the request's Settings.
 * For any other command it sends "ff", and either value goes to Helper.HandleRequest. The code is
 * the value plus 50 in uppercase hex, and the reverse lookup undoes this. GetParameters takes the
 * offered values from a per-model command file. It finds the first line containing "de:", gives a
 * null list when that line's rule contains "NA", and otherwise gives all 51 values.
 */
namespace SuperSignControl.DotnetLib.Features
{
    using System.Collections.Generic;
    using SuperSignControl.DotnetLib.Common;
    using SuperSignControl.DotnetLib.DriverHelper;
    using System.IO;

    /// <summary>
    /// Static-only class. Its only shared state is the command code.
    /// </summary>
    public class TileHPosition
    {
        /// <summary>
        /// The command code for retrieving/setting this value via CLI/RS232C.
        /// </summary>
        private static string _commandCode = "de";

        /// <summary>
        /// Handles setting or retrieving value to/from the monitor..
        /// </summary>
        /// <param name="request">The request that contains the information regarding the command to be executed.</param>
        /// <returns>The CLI commands to be sent to the monitor.</returns>
        public static string HandleRequest(MDMControlRequest request)
        {
            // Settings is used whole, as one value. Only SetValue converts it.
            string cliValue = request.Command == MDMControlCommand.SetValue ? ConvertTileHPositionMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, cliValue);
        }

        /// <summary>
        /// Converts the Tile H Position values from CLI to MDM.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns>The converted data.</returns>
        private static string ConvertTileHPositionCLIToMDM(string data)
        {
            // The whole input is the code, with no prefix skipped. Any extra characters make it
            // match nothing and return null.
            string vp = data.ToUpper();
            string tileHPosition = null;
            // The code is the value plus 50 in hex. "00" is -50, "1E" (decimal 30) is -20, and
            // "32" (decimal 50) is 0. No code maps to a positive position.
            switch (vp)
            {
                case "00":
                    tileHPosition = "-50";
                    break;
                case "01":
                    tileHPosition = "-49";
                    break;
                case "02":
                    tileHPosition = "-48";
                    break;
                case "03":
                    tileHPosition = "-47";
                    break;
                case "04":
                    tileHPosition = "-46";
                    break;
                case "05":
                    tileHPosition = "-45";
                    break;
                case "06":
                    tileHPosition = "-44";
                    break;
                case "07":
                    tileHPosition = "-43";
                    break;
                case "08":
                    tileHPosition = "-42";
                    break;
                case "09":
                    tileHPosition = "-41";
                    break;
                // Hex letters begin here. Upper-casing the input above lets "0a" match too.
                case "0A":
                    tileHPosition = "-40";
                    break;
                case "0B":
                    tileHPosition = "-39";
                    break;
                case "0C":
                    tileHPosition = "-38";
                    break;
                case "0D":
                    tileHPosition = "-37";
                    break;
                case "0E":
                    tileHPosition = "-36";
                    break;
                case "0F":
                    tileHPosition = "-35";
                    break;
                // Hex 10 is decimal 16, so the value is 16 - 50 = -34.
                case "10":
                    tileHPosition = "-34";
                    break;
                case "11":
                    tileHPosition = "-33";
                    break;
                case "12":
                    tileHPosition = "-32";
                    break;
                case "13":
                    tileHPosition = "-31";
                    break;
                case "14":
                    tileHPosition = "-30";
                    break;
                case "15":
                    tileHPosition = "-29";
                    break;
                case "16":
                    tileHPosition = "-28";
                    break;
                case "17":
                    tileHPosition = "-27";
                    break;
                case "18":
                    tileHPosition = "-26";
                    break;
                case "19":
                    tileHPosition = "-25";
                    break;
                case "1A":
                    tileHPosition = "-24";
                    break;
                case "1B":
                    tileHPosition = "-23";
                    break;
                case "1C":
                    tileHPosition = "-22";
                    break;
                case "1D":
                    tileHPosition = "-21";
                    break;
                case "1E":
                    tileHPosition = "-20";
                    break;
                case "1F":
                    tileHPosition = "-19";
                    break;
                case "20":
                    tileHPosition = "-18";
                    break;
                case "21":
                    tileHPosition = "-17";
                    break;
                case "22":
                    tileHPosition = "-16";
                    break;
                case "23":
                    tileHPosition = "-15";
                    break;
                case "24":
                    tileHPosition = "-14";
                    break;
                case "25":
                    tileHPosition = "-13";
                    break;
                case "26":
                    tileHPosition = "-12";
                    break;
                case "27":
                    tileHPosition = "-11";
                    break;
                case "28":
                    tileHPosition = "-10";
                    break;
                case "29":
                    tileHPosition = "-9";
                    break;
                case "2A":
                    tileHPosition = "-8";
                    break;
                case "2B":
                    tileHPosition = "-7";
                    break;
                case "2C":
                    tileHPosition = "-6";
                    break;
                case "2D":
                    tileHPosition = "-5";
                    break;
                case "2E":
                    tileHPosition = "-4";
                    break;
                case "2F":
                    tileHPosition = "-3";
                    break;
                case "30":
                    tileHPosition = "-2";
                    break;
                case "31":
                    tileHPosition = "-1";
                    break;
                // The highest code handled. "33" and above return null.
                case "32":
                    tileHPosition = "0";
                    break;
            }

            return tileHPosition;
        }

        /// <summary>
        /// Converts the Tile H Position values from MDM to CLI.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns>The converted data.</returns>
        private static string ConvertTileHPositionMDMToCLI(string data)
        {
            // Inverse lookup: only the exact strings "-50" to "0" match. A positive number, a
            // leading "+" or a padded form such as "-05" leaves the code null.
            string tileHPosition = null;
            switch (data.ToUpper())
            {
                case "-50":
                    tileHPosition = "00";
                    break;
                case "-49":
                    tileHPosition = "01";
                    break;
                case "-48":
                    tileHPosition = "02";
                    break;
                case "-47":
                    tileHPosition = "03";
                    break;
                case "-46":
                    tileHPosition = "04";
                    break;
                case "-45":
                    tileHPosition = "05";
                    break;
                case "-44":
                    tileHPosition = "06";
                    break;
                case "-43":
                    tileHPosition = "07";
                    break;
                case "-42":
                    tileHPosition = "08";
                    break;
                case "-41":
                    tileHPosition = "09";
                    break;
                // -40 plus 50 is 10, which is "0A".
                case "-40":
                    tileHPosition = "0A";
                    break;
                case "-39":
                    tileHPosition = "0B";
                    break;
                case "-38":
                    tileHPosition = "0C";
                    break;
                case "-37":
                    tileHPosition = "0D";
                    break;
                case "-36":
                    tileHPosition = "0E";
                    break;
                case "-35":
                    tileHPosition = "0F";
                    break;
                case "-34":
                    tileHPosition = "10";
                    break;
                case "-33":
                    tileHPosition = "11";
                    break;
                case "-32":
                    tileHPosition = "12";
                    break;
                case "-31":
                    tileHPosition = "13";
                    break;
                case "-30":
                    tileHPosition = "14";
                    break;
                case "-29":
                    tileHPosition = "15";
                    break;
                case "-28":
                    tileHPosition = "16";
                    break;
                case "-27":
                    tileHPosition = "17";
                    break;
                case "-26":
                    tileHPosition = "18";
                    break;
                case "-25":
                    tileHPosition = "19";
                    break;
                case "-24":
                    tileHPosition = "1A";
                    break;
                case "-23":
                    tileHPosition = "1B";
                    break;
                case "-22":
                    tileHPosition = "1C";
                    break;
                case "-21":
                    tileHPosition = "1D";
                    break;
                // -20 plus 50 is 30, which is "1E".
                case "-20":
                    tileHPosition = "1E";
                    break;
                case "-19":
                    tileHPosition = "1F";
                    break;
                case "-18":
                    tileHPosition = "20";
                    break;
                case "-17":
                    tileHPosition = "21";
                    break;
                case "-16":
                    tileHPosition = "22";
                    break;
                case "-15":
                    tileHPosition = "23";
                    break;
                case "-14":
                    tileHPosition = "24";
                    break;
                case "-13":
                    tileHPosition = "25";
                    break;
                case "-12":
                    tileHPosition = "26";
                    break;
                case "-11":
                    tileHPosition = "27";
                    break;
                case "-10":
                    tileHPosition = "28";
                    break;
                case "-9":
                    tileHPosition = "29";
                    break;
                case "-8":
                    tileHPosition = "2A";
                    break;
                case "-7":
                    tileHPosition = "2B";
                    break;
                case "-6":
                    tileHPosition = "2C";
                    break;
                case "-5":
                    tileHPosition = "2D";
                    break;
                case "-4":
                    tileHPosition = "2E";
                    break;
                case "-3":
                    tileHPosition = "2F";
                    break;
                case "-2":
                    tileHPosition = "30";
                    break;
                case "-1":
                    tileHPosition = "31";
                    break;
                // The top of the range: 0 plus 50 is 50, which is "32".
                case "0":
                    tileHPosition = "32";
                    break;
            }

            return tileHPosition;
        }

        /// <summary>
        /// Returns all available parameters for specified MDM command and model.
        /// </summary>
        /// <param name="req">The request.</param>
        /// <returns>A list of all the available parameters.</returns>
        public static object GetParameters(MDMControlRequest req)
        {
            // The outer list always ends up with exactly one element. That element is the position
            // list, an empty list or null.
            IList<IList<string>> parameters = new List<IList<string>>();
            // Starts empty. It stays empty when no line matches or reading fails before a match.
            // It is filled when a matching line has no "NA". It is replaced with null when the
            // rule contains "NA".
            IList<string> tileHPositions = new List<string>();
            // Any exception in this block, such as a missing file or directory, is caught and
            // dropped. The list is returned as it stood at that moment.
            try
            {
                // Only an empty CmdPath selects the "cmd" folder under the current working
                // directory. Any other value, relative or absolute, is used as given.
                string cmdPath = req.CmdPath == "" ? Directory.GetCurrentDirectory() + "\\cmd" : req.CmdPath;

                // The file name is the model name plus ".cmd", joined to the folder with a
                // backslash. For example, CmdPath "cfg" and model "55WV70MD" open
                // "cfg\55WV70MD.cmd".
                using (StreamReader sr = new StreamReader(cmdPath + "\\" + req.ModelName + ".cmd"))
                {
                    string line;

                    // Lines are read in order, and only the first line that matches is used.
                    while ((line = sr.ReadLine()) != null)
                    {
                        // This is a substring test, so "de:" anywhere in a line counts, not only
                        // at its start.
                        if (line.Contains("de:"))
                        {
                            string rule = "";
                            char[] delimiterChar = { ':' };
                            // The line is split on every colon, and each part is kept as written,
                            // with no trimming.
                            string[] words = line.Split(delimiterChar);
                            for (int ii = 0; ii < words.Length; ii++)
                            {
                                // The rule becomes the last part at an odd index. "de:NA" splits
                                // to ["de","NA"], giving "NA". "de:OK:x" has only index 1 odd,
                                // giving "OK". "a:de:b:c" has odd indexes 1 and 3, giving "c".
                                if (ii % 2 != 0)
                                    rule = words[ii];
                            }

                            // Another substring test: any rule containing "NA", in that case,
                            // marks the command as unavailable.
                            if (rule.Contains("NA"))
                            {
                                // A null list marks the setting as unavailable for this model. The
                                // outer list still receives it as its single element.
                                tileHPositions = null;
                                break;
                            }

                            // 51 entries from "-50" to "0", the same strings
                            // ConvertTileHPositionMDMToCLI accepts.
                            tileHPositions.Add("-50");
                            tileHPositions.Add("-49");
                            tileHPositions.Add("-48");
                            tileHPositions.Add("-47");
                            tileHPositions.Add("-46");
                            tileHPositions.Add("-45");
                            tileHPositions.Add("-44");
                            tileHPositions.Add("-43");
                            tileHPositions.Add("-42");
                            tileHPositions.Add("-41");
                            tileHPositions.Add("-40");
                            tileHPositions.Add("-39");
                            tileHPositions.Add("-38");
                            tileHPositions.Add("-37");
                            tileHPositions.Add("-36");
                            tileHPositions.Add("-35");
                            tileHPositions.Add("-34");
                            tileHPositions.Add("-33");
                            tileHPositions.Add("-32");
                            tileHPositions.Add("-31");
                            tileHPositions.Add("-30");
                            tileHPositions.Add("-29");
                            tileHPositions.Add("-28");
                            tileHPositions.Add("-27");
                            tileHPositions.Add("-26");
                            tileHPositions.Add("-25");
                            tileHPositions.Add("-24");
                            tileHPositions.Add("-23");
                            tileHPositions.Add("-22");
                            tileHPositions.Add("-21");
                            tileHPositions.Add("-20");
                            tileHPositions.Add("-19");
                            tileHPositions.Add("-18");
                            tileHPositions.Add("-17");
                            tileHPositions.Add("-16");
                            tileHPositions.Add("-15");
                            tileHPositions.Add("-14");
                            tileHPositions.Add("-13");
                            tileHPositions.Add("-12");
                            tileHPositions.Add("-11");
                            tileHPositions.Add("-10");
                            tileHPositions.Add("-9");
                            tileHPositions.Add("-8");
                            tileHPositions.Add("-7");
                            tileHPositions.Add("-6");
                            tileHPositions.Add("-5");
                            tileHPositions.Add("-4");
                            tileHPositions.Add("-3");
                            tileHPositions.Add("-2");
                            tileHPositions.Add("-1");
                            tileHPositions.Add("0");
                            // Stops after the first matching line, so later "de:" lines in the
                            // file are never read.
                            break;
                        }
                    }
                }
            }
            catch { }

            // Added whatever state the list is in, whether filled, empty or null.
            parameters.Add(tileHPositions);
            return parameters;
        }
    }
}
