using ControlLibrary_DOTNET.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ControlLibrary_DOTNET.Features
{
    /// <summary>
    /// Speaker balance feature. The management side uses TXT_LEFT50..TXT_LEFT1, "0" and
    /// TXT_RIGHT1..TXT_RIGHT50, and the device uses two-digit hex codes 00..64. The hex value n
    /// means left (50 - n) below 0x32, centre at 0x32 and right (n - 50) above it. For example 0x0A
    /// = 10 gives TXT_LEFT40, and 0x3C = 60 gives TXT_RIGHT10.
    /// </summary>
    public class Balance
    {
        /// <summary>
        /// The same two letters are searched for as "kt:" in the model's command file by
        /// GetParameters, so both must change together.
        /// </summary>
        private static string _commandCode = "kt";

        /// <summary>
        /// Builds the device request for a set or read of the balance and hands it to the shared
        /// driver helper with this feature's command code.
        /// </summary>
        public static string HandleRequest(MDMControlRequest request)
        {
            // A set sends the converted hex code. Any other command sends "ff" as the data. A
            // Settings value that is not in the table converts to null, and that null is passed on
            // as the data. A null Settings value throws in the converter before anything is sent.
            string data = request.Command == MDMControlCommand.SetValue ? ConvertBalanceMDMToCLI(request.Settings) : "ff";
            // The command code and the data string are passed separately, so this class never
            // builds the full command text itself.
            return DriverHelper.Helper.HandleRequest(request, _commandCode, data);
        }

        /// <summary>
        ///    CLI to MDM converter for Balance
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static string ConvertBalanceCLIToMDM(string data)
        {
            // Stays null for any code outside 00..64, so callers get null rather than an exception
            // for unknown replies.
            string mdmData = null;
            // Upper-casing lets device replies in lower-case hex such as "0a" or "3c" match the
            // upper-case case labels. A null reply throws here.
            switch (data.ToUpper())
            {
                //LEFT SIDE BALANCE
                case "00": mdmData = "TXT_LEFT50"; break; //Left Speaker 50
                // Each step up in hex moves one unit from left toward centre. Here 0x01 = 1 gives
                // 50 - 1 = 49.
                case "01": mdmData = "TXT_LEFT49"; break; //Left Speaker 49
                case "02": mdmData = "TXT_LEFT48"; break; //Left Speaker 48
                case "03": mdmData = "TXT_LEFT47"; break; //Left Speaker 47
                case "04": mdmData = "TXT_LEFT46"; break; //Left Speaker 46
                case "05": mdmData = "TXT_LEFT45"; break; //Left Speaker 45
                case "06": mdmData = "TXT_LEFT44"; break; //Left Speaker 44
                case "07": mdmData = "TXT_LEFT43"; break; //Left Speaker 43
                case "08": mdmData = "TXT_LEFT42"; break; //Left Speaker 42
                case "09": mdmData = "TXT_LEFT41"; break; //Left Speaker 41
                // Hex letters start here. 0x0A is 10, so this is left 50 - 10 = 40.
                case "0A": mdmData = "TXT_LEFT40"; break; //Left Speaker 40
                case "0B": mdmData = "TXT_LEFT39"; break; //Left Speaker 39
                case "0C": mdmData = "TXT_LEFT38"; break; //Left Speaker 38
                case "0D": mdmData = "TXT_LEFT37"; break; //Left Speaker 37
                case "0E": mdmData = "TXT_LEFT36"; break; //Left Speaker 36
                case "0F": mdmData = "TXT_LEFT35"; break; //Left Speaker 35
                case "10": mdmData = "TXT_LEFT34"; break; //Left Speaker 34
                case "11": mdmData = "TXT_LEFT33"; break; //Left Speaker 33
                case "12": mdmData = "TXT_LEFT32"; break; //Left Speaker 32
                case "13": mdmData = "TXT_LEFT31"; break; //Left Speaker 31
                case "14": mdmData = "TXT_LEFT30"; break; //Left Speaker 30
                case "15": mdmData = "TXT_LEFT29"; break; //Left Speaker 29
                case "16": mdmData = "TXT_LEFT28"; break; //Left Speaker 28
                case "17": mdmData = "TXT_LEFT27"; break; //Left Speaker 27
                case "18": mdmData = "TXT_LEFT26"; break; //Left Speaker 26
                case "19": mdmData = "TXT_LEFT25"; break; //Left Speaker 25
                case "1A": mdmData = "TXT_LEFT24"; break; //Left Speaker 24
                case "1B": mdmData = "TXT_LEFT23"; break; //Left Speaker 23
                case "1C": mdmData = "TXT_LEFT22"; break; //Left Speaker 22
                case "1D": mdmData = "TXT_LEFT21"; break; //Left Speaker 21
                case "1E": mdmData = "TXT_LEFT20"; break; //Left Speaker 20
                case "1F": mdmData = "TXT_LEFT19"; break; //Left Speaker 19
                case "20": mdmData = "TXT_LEFT18"; break; //Left Speaker 18
                case "21": mdmData = "TXT_LEFT17"; break; //Left Speaker 17
                case "22": mdmData = "TXT_LEFT16"; break; //Left Speaker 16
                case "23": mdmData = "TXT_LEFT15"; break; //Left Speaker 15
                case "24": mdmData = "TXT_LEFT14"; break; //Left Speaker 14
                case "25": mdmData = "TXT_LEFT13"; break; //Left Speaker 13
                case "26": mdmData = "TXT_LEFT12"; break; //Left Speaker 12
                case "27": mdmData = "TXT_LEFT11"; break; //Left Speaker 11
                case "28": mdmData = "TXT_LEFT10"; break; //Left Speaker 10
                case "29": mdmData = "TXT_LEFT9"; break; //Left Speaker 9
                case "2A": mdmData = "TXT_LEFT8"; break; //Left Speaker 8
                case "2B": mdmData = "TXT_LEFT7"; break; //Left Speaker 7
                case "2C": mdmData = "TXT_LEFT6"; break; //Left Speaker 6
                case "2D": mdmData = "TXT_LEFT5"; break; //Left Speaker 5
                case "2E": mdmData = "TXT_LEFT4"; break; //Left Speaker 4
                case "2F": mdmData = "TXT_LEFT3"; break; //Left Speaker 3
                case "30": mdmData = "TXT_LEFT2"; break; //Left Speaker 2
                // 0x31 = 49 is the last left step, left 1. The next code is the centre.
                case "31": mdmData = "TXT_LEFT1"; break; //Left Speaker 1
                //EQUAL BALANCE
                case "32": mdmData = "0"; break; //Equal Balance (neutral position)

                //RIGHT SIDE BALANCE
                case "33": mdmData = "TXT_RIGHT1"; break; //Right Speaker 1
                // Right values count up from the centre: 0x34 = 52 gives right 52 - 50 = 2.
                case "34": mdmData = "TXT_RIGHT2"; break; //Right Speaker 2
                case "35": mdmData = "TXT_RIGHT3"; break; //Right Speaker 3
                case "36": mdmData = "TXT_RIGHT4"; break; //Right Speaker 4
                case "37": mdmData = "TXT_RIGHT5"; break; //Right Speaker 5
                case "38": mdmData = "TXT_RIGHT6"; break; //Right Speaker 6
                case "39": mdmData = "TXT_RIGHT7"; break; //Right Speaker 7
                case "3A": mdmData = "TXT_RIGHT8"; break; //Right Speaker 8
                case "3B": mdmData = "TXT_RIGHT9"; break; //Right Speaker 9
                case "3C": mdmData = "TXT_RIGHT10"; break; //Right Speaker 10
                case "3D": mdmData = "TXT_RIGHT11"; break; //Right Speaker 11
                case "3E": mdmData = "TXT_RIGHT12"; break; //Right Speaker 12
                case "3F": mdmData = "TXT_RIGHT13"; break; //Right Speaker 13
                case "40": mdmData = "TXT_RIGHT14"; break; //Right Speaker 14
                case "41": mdmData = "TXT_RIGHT15"; break; //Right Speaker 15
                case "42": mdmData = "TXT_RIGHT16"; break; //Right Speaker 16
                case "43": mdmData = "TXT_RIGHT17"; break; //Right Speaker 17
                case "44": mdmData = "TXT_RIGHT18"; break; //Right Speaker 18
                case "45": mdmData = "TXT_RIGHT19"; break; //Right Speaker 19
                case "46": mdmData = "TXT_RIGHT20"; break; //Right Speaker 20
                case "47": mdmData = "TXT_RIGHT21"; break; //Right Speaker 21
                case "48": mdmData = "TXT_RIGHT22"; break; //Right Speaker 22
                case "49": mdmData = "TXT_RIGHT23"; break; //Right Speaker 23
                case "4A": mdmData = "TXT_RIGHT24"; break; //Right Speaker 24
                case "4B": mdmData = "TXT_RIGHT25"; break; //Right Speaker 25
                case "4C": mdmData = "TXT_RIGHT26"; break; //Right Speaker 26
                case "4D": mdmData = "TXT_RIGHT27"; break; //Right Speaker 27
                case "4E": mdmData = "TXT_RIGHT28"; break; //Right Speaker 28
                case "4F": mdmData = "TXT_RIGHT29"; break; //Right Speaker 29
                case "50": mdmData = "TXT_RIGHT30"; break; //Right Speaker 30
                case "51": mdmData = "TXT_RIGHT31"; break; //Right Speaker 31
                case "52": mdmData = "TXT_RIGHT32"; break; //Right Speaker 32
                case "53": mdmData = "TXT_RIGHT33"; break; //Right Speaker 33
                case "54": mdmData = "TXT_RIGHT34"; break; //Right Speaker 34
                case "55": mdmData = "TXT_RIGHT35"; break; //Right Speaker 35
                case "56": mdmData = "TXT_RIGHT36"; break; //Right Speaker 36
                case "57": mdmData = "TXT_RIGHT37"; break; //Right Speaker 37
                case "58": mdmData = "TXT_RIGHT38"; break; //Right Speaker 38
                case "59": mdmData = "TXT_RIGHT39"; break; //Right Speaker 39
                case "5A": mdmData = "TXT_RIGHT40"; break; //Right Speaker 40
                case "5B": mdmData = "TXT_RIGHT41"; break; //Right Speaker 41
                case "5C": mdmData = "TXT_RIGHT42"; break; //Right Speaker 42
                case "5D": mdmData = "TXT_RIGHT43"; break; //Right Speaker 43
                case "5E": mdmData = "TXT_RIGHT44"; break; //Right Speaker 44
                case "5F": mdmData = "TXT_RIGHT45"; break; //Right Speaker 45
                case "60": mdmData = "TXT_RIGHT46"; break; //Right Speaker 46
                case "61": mdmData = "TXT_RIGHT47"; break; //Right Speaker 47
                case "62": mdmData = "TXT_RIGHT48"; break; //Right Speaker 48
                case "63": mdmData = "TXT_RIGHT49"; break; //Right Speaker 49
                // 0x64 = 100 is the highest code, right 50. Anything above it falls through to
                // null.
                case "64": mdmData = "TXT_RIGHT50"; break; //Right Speaker 50
            }
            // Returns the management text, or null when the code had no case.
            return mdmData;
        }

        /// <summary>
        ///     MDM to CLI converter for Balance
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static string ConvertBalanceMDMToCLI(string data)
        {
            // Stays null when the text matches none of the branches, and the null is then sent as
            // the data of a set request. The input is upper-cased before every comparison, so
            // "txt_left5" and "TXT_LEFT5" both give "2D". The centre is the text "0", not a TXT_
            // name, and it maps to "32".
            string cliData = null;

            //LEFT SIDE BALANCE
            if (data.ToUpper() == "TXT_LEFT50") cliData = "00"; //Left Speaker 50
            else if (data.ToUpper() == "TXT_LEFT49") cliData = "01"; //Left Speaker 49
            else if (data.ToUpper() == "TXT_LEFT48") cliData = "02"; //Left Speaker 48
            else if (data.ToUpper() == "TXT_LEFT47") cliData = "03"; //Left Speaker 47
            else if (data.ToUpper() == "TXT_LEFT46") cliData = "04"; //Left Speaker 46
            else if (data.ToUpper() == "TXT_LEFT45") cliData = "05"; //Left Speaker 45
            else if (data.ToUpper() == "TXT_LEFT44") cliData = "06"; //Left Speaker 44
            else if (data.ToUpper() == "TXT_LEFT43") cliData = "07"; //Left Speaker 43
            else if (data.ToUpper() == "TXT_LEFT42") cliData = "08"; //Left Speaker 42
            else if (data.ToUpper() == "TXT_LEFT41") cliData = "09"; //Left Speaker 41
            else if (data.ToUpper() == "TXT_LEFT40") cliData = "0A"; //Left Speaker 40
            else if (data.ToUpper() == "TXT_LEFT39") cliData = "0B"; //Left Speaker 39
            else if (data.ToUpper() == "TXT_LEFT38") cliData = "0C"; //Left Speaker 38
            else if (data.ToUpper() == "TXT_LEFT37") cliData = "0D"; //Left Speaker 37
            else if (data.ToUpper() == "TXT_LEFT36") cliData = "0E"; //Left Speaker 36
            else if (data.ToUpper() == "TXT_LEFT35") cliData = "0F"; //Left Speaker 35
            else if (data.ToUpper() == "TXT_LEFT34") cliData = "10"; //Left Speaker 34
            else if (data.ToUpper() == "TXT_LEFT33") cliData = "11"; //Left Speaker 33
            else if (data.ToUpper() == "TXT_LEFT32") cliData = "12"; //Left Speaker 32
            else if (data.ToUpper() == "TXT_LEFT31") cliData = "13"; //Left Speaker 31
            else if (data.ToUpper() == "TXT_LEFT30") cliData = "14"; //Left Speaker 30
            else if (data.ToUpper() == "TXT_LEFT29") cliData = "15"; //Left Speaker 29
            else if (data.ToUpper() == "TXT_LEFT28") cliData = "16"; //Left Speaker 28
            else if (data.ToUpper() == "TXT_LEFT27") cliData = "17"; //Left Speaker 27
            else if (data.ToUpper() == "TXT_LEFT26") cliData = "18"; //Left Speaker 26
            else if (data.ToUpper() == "TXT_LEFT25") cliData = "19"; //Left Speaker 25
            else if (data.ToUpper() == "TXT_LEFT24") cliData = "1A"; //Left Speaker 24
            else if (data.ToUpper() == "TXT_LEFT23") cliData = "1B"; //Left Speaker 23
            else if (data.ToUpper() == "TXT_LEFT22") cliData = "1C"; //Left Speaker 22
            else if (data.ToUpper() == "TXT_LEFT21") cliData = "1D"; //Left Speaker 21
            else if (data.ToUpper() == "TXT_LEFT20") cliData = "1E"; //Left Speaker 20
            else if (data.ToUpper() == "TXT_LEFT19") cliData = "1F"; //Left Speaker 19
            else if (data.ToUpper() == "TXT_LEFT18") cliData = "20"; //Left Speaker 18
            else if (data.ToUpper() == "TXT_LEFT17") cliData = "21"; //Left Speaker 17
            else if (data.ToUpper() == "TXT_LEFT16") cliData = "22"; //Left Speaker 16
            else if (data.ToUpper() == "TXT_LEFT15") cliData = "23"; //Left Speaker 15
            else if (data.ToUpper() == "TXT_LEFT14") cliData = "24"; //Left Speaker 14
            else if (data.ToUpper() == "TXT_LEFT13") cliData = "25"; //Left Speaker 13
            else if (data.ToUpper() == "TXT_LEFT12") cliData = "26"; //Left Speaker 12
            else if (data.ToUpper() == "TXT_LEFT11") cliData = "27"; //Left Speaker 11
            else if (data.ToUpper() == "TXT_LEFT10") cliData = "28"; //Left Speaker 10
            else if (data.ToUpper() == "TXT_LEFT9") cliData = "29"; //Left Speaker 9
            else if (data.ToUpper() == "TXT_LEFT8") cliData = "2A"; //Left Speaker 8
            else if (data.ToUpper() == "TXT_LEFT7") cliData = "2B"; //Left Speaker 7
            else if (data.ToUpper() == "TXT_LEFT6") cliData = "2C"; //Left Speaker 6
            else if (data.ToUpper() == "TXT_LEFT5") cliData = "2D"; //Left Speaker 5
            else if (data.ToUpper() == "TXT_LEFT4") cliData = "2E"; //Left Speaker 4
            else if (data.ToUpper() == "TXT_LEFT3") cliData = "2F"; //Left Speaker 3
            else if (data.ToUpper() == "TXT_LEFT2") cliData = "30"; //Left Speaker 2
            else if (data.ToUpper() == "TXT_LEFT1") cliData = "31"; //Left Speaker 1
            //EQUAL BALANCE
            else if (data.ToUpper() == "0") cliData = "32"; //Equal Balance (neutral position)

            //RIGHT SIDE BALANCE
            else if (data.ToUpper() == "TXT_RIGHT1") cliData = "33"; //Right Speaker 1
            else if (data.ToUpper() == "TXT_RIGHT2") cliData = "34"; //Right Speaker 2
            else if (data.ToUpper() == "TXT_RIGHT3") cliData = "35"; //Right Speaker 3
            else if (data.ToUpper() == "TXT_RIGHT4") cliData = "36"; //Right Speaker 4
            else if (data.ToUpper() == "TXT_RIGHT5") cliData = "37"; //Right Speaker 5
            else if (data.ToUpper() == "TXT_RIGHT6") cliData = "38"; //Right Speaker 6
            else if (data.ToUpper() == "TXT_RIGHT7") cliData = "39"; //Right Speaker 7
            else if (data.ToUpper() == "TXT_RIGHT8") cliData = "3A"; //Right Speaker 8
            else if (data.ToUpper() == "TXT_RIGHT9") cliData = "3B"; //Right Speaker 9
            else if (data.ToUpper() == "TXT_RIGHT10") cliData = "3C"; //Right Speaker 10
            else if (data.ToUpper() == "TXT_RIGHT11") cliData = "3D"; //Right Speaker 11
            else if (data.ToUpper() == "TXT_RIGHT12") cliData = "3E"; //Right Speaker 12
            else if (data.ToUpper() == "TXT_RIGHT13") cliData = "3F"; //Right Speaker 13
            else if (data.ToUpper() == "TXT_RIGHT14") cliData = "40"; //Right Speaker 14
            else if (data.ToUpper() == "TXT_RIGHT15") cliData = "41"; //Right Speaker 15
            else if (data.ToUpper() == "TXT_RIGHT16") cliData = "42"; //Right Speaker 16
            else if (data.ToUpper() == "TXT_RIGHT17") cliData = "43"; //Right Speaker 17
            else if (data.ToUpper() == "TXT_RIGHT18") cliData = "44"; //Right Speaker 18
            else if (data.ToUpper() == "TXT_RIGHT19") cliData = "45"; //Right Speaker 19
            else if (data.ToUpper() == "TXT_RIGHT20") cliData = "46"; //Right Speaker 20
            else if (data.ToUpper() == "TXT_RIGHT21") cliData = "47"; //Right Speaker 21
            else if (data.ToUpper() == "TXT_RIGHT22") cliData = "48"; //Right Speaker 22
            else if (data.ToUpper() == "TXT_RIGHT23") cliData = "49"; //Right Speaker 23
            else if (data.ToUpper() == "TXT_RIGHT24") cliData = "4A"; //Right Speaker 24
            else if (data.ToUpper() == "TXT_RIGHT25") cliData = "4B"; //Right Speaker 25
            else if (data.ToUpper() == "TXT_RIGHT26") cliData = "4C"; //Right Speaker 26
            else if (data.ToUpper() == "TXT_RIGHT27") cliData = "4D"; //Right Speaker 27
            else if (data.ToUpper() == "TXT_RIGHT28") cliData = "4E"; //Right Speaker 28
            else if (data.ToUpper() == "TXT_RIGHT29") cliData = "4F"; //Right Speaker 29
            else if (data.ToUpper() == "TXT_RIGHT30") cliData = "50"; //Right Speaker 30
            else if (data.ToUpper() == "TXT_RIGHT31") cliData = "51"; //Right Speaker 31
            else if (data.ToUpper() == "TXT_RIGHT32") cliData = "52"; //Right Speaker 32
            else if (data.ToUpper() == "TXT_RIGHT33") cliData = "53"; //Right Speaker 33
            else if (data.ToUpper() == "TXT_RIGHT34") cliData = "54"; //Right Speaker 34
            else if (data.ToUpper() == "TXT_RIGHT35") cliData = "55"; //Right Speaker 35
            else if (data.ToUpper() == "TXT_RIGHT36") cliData = "56"; //Right Speaker 36
            else if (data.ToUpper() == "TXT_RIGHT37") cliData = "57"; //Right Speaker 37
            else if (data.ToUpper() == "TXT_RIGHT38") cliData = "58"; //Right Speaker 38
            else if (data.ToUpper() == "TXT_RIGHT39") cliData = "59"; //Right Speaker 39
            else if (data.ToUpper() == "TXT_RIGHT40") cliData = "5A"; //Right Speaker 40
            else if (data.ToUpper() == "TXT_RIGHT41") cliData = "5B"; //Right Speaker 41
            else if (data.ToUpper() == "TXT_RIGHT42") cliData = "5C"; //Right Speaker 42
            else if (data.ToUpper() == "TXT_RIGHT43") cliData = "5D"; //Right Speaker 43
            else if (data.ToUpper() == "TXT_RIGHT44") cliData = "5E"; //Right Speaker 44
            else if (data.ToUpper() == "TXT_RIGHT45") cliData = "5F"; //Right Speaker 45
            else if (data.ToUpper() == "TXT_RIGHT46") cliData = "60"; //Right Speaker 46
            else if (data.ToUpper() == "TXT_RIGHT47") cliData = "61"; //Right Speaker 47
            else if (data.ToUpper() == "TXT_RIGHT48") cliData = "62"; //Right Speaker 48
            else if (data.ToUpper() == "TXT_RIGHT49") cliData = "63"; //Right Speaker 49
            else if (data.ToUpper() == "TXT_RIGHT50") cliData = "64"; //Right Speaker 50

            // Returns a two-character upper-case hex code for 101 accepted texts, otherwise null.
            return cliData;
        }
        /// <summary>
        /// Reads the model's .cmd file and returns the balance options that model supports. The
        /// result is always a list holding exactly one inner list.
        /// </summary>
        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> Process_List = new List<IList<string>>();
            IList<string> Type_list = new List<string>();

            // The folder is taken from the process's current directory, not the assembly location,
            // so the result depends on where the host was started.
            string path = Directory.GetCurrentDirectory() + "\\cmd";
            // The trailing separator makes the prefix check below reject sibling folders whose
            // names only begin with "cmd", such as "cmdX".
            string basePath = Path.GetFullPath(path + @"\");
            // GetFullPath resolves ".." and similar segments in the model name before the check. A
            // model name such as "..\\x" therefore lands outside basePath and is refused.
            string filePath = Path.GetFullPath(path + @"\" + req.ModelName + ".cmd");
            // Only files inside the cmd folder may be opened. The comparison ignores case because
            // Windows paths are case-insensitive.
            if (!filePath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("Model name does not refer to a file in the command folder.");
            // A missing model file raises FileNotFoundException from here, and the caller gets no
            // option list.
            string line;
            using (StreamReader sr = new StreamReader(filePath))

            //Loop get message until No more
            // Scans the whole file. Every line that matches is processed, not just the first.
            while ((line = sr.ReadLine()) != null)
            {
                // A plain substring test, so "kt:" counts anywhere in the line, including inside a
                // longer key that ends in "kt".
                if (line.Contains("kt:"))
                {
                    // Stays empty if the line has no field at an odd position, so a line of just
                    // "kt:" is treated as supported.
                    string configID = "";
                    Char delimiter = ':';
                    string[] substringLine = line.Split(delimiter);
                    // Keeps only the last odd-position field. For "kt:01:x:02" the fields are kt,
                    // 01, x, 02, and index 3 wins, giving "02". For "kt:01" the result is "01".
                    for (int i = 0; i < substringLine.Length; i++)
                    {
                        // Odd positions are the values after each key in key:value pairs.
                        if ((i % 2) != 0) //Only odd number 1,3,5,...
                            configID = substringLine[i];
                    }

                    // Any "NA" inside the chosen field, not only an exact match, marks balance as
                    // unsupported and replaces the list with null.
                    if (configID.Contains("NA"))
                        Type_list = null;
                    else if (Type_list != null)
                    {
                        // The list order follows the hex codes 00..64, so the position of each
                        // entry equals its device code. "0" sits at index 50, which is 0x32. Keep
                        // this order in step with both converters. Each matching line appends all
                        // 101 entries again.
                        Type_list.Add("TXT_LEFT50");
                        Type_list.Add("TXT_LEFT49");
                        Type_list.Add("TXT_LEFT48");
                        Type_list.Add("TXT_LEFT47");
                        Type_list.Add("TXT_LEFT46");
                        Type_list.Add("TXT_LEFT45");
                        Type_list.Add("TXT_LEFT44");
                        Type_list.Add("TXT_LEFT43");
                        Type_list.Add("TXT_LEFT42");
                        Type_list.Add("TXT_LEFT41");
                        Type_list.Add("TXT_LEFT40");
                        Type_list.Add("TXT_LEFT39");
                        Type_list.Add("TXT_LEFT38");
                        Type_list.Add("TXT_LEFT37");
                        Type_list.Add("TXT_LEFT36");
                        Type_list.Add("TXT_LEFT35");
                        Type_list.Add("TXT_LEFT34");
                        Type_list.Add("TXT_LEFT33");
                        Type_list.Add("TXT_LEFT32");
                        Type_list.Add("TXT_LEFT31");
                        Type_list.Add("TXT_LEFT30");
                        Type_list.Add("TXT_LEFT29");
                        Type_list.Add("TXT_LEFT28");
                        Type_list.Add("TXT_LEFT27");
                        Type_list.Add("TXT_LEFT26");
                        Type_list.Add("TXT_LEFT25");
                        Type_list.Add("TXT_LEFT24");
                        Type_list.Add("TXT_LEFT23");
                        Type_list.Add("TXT_LEFT22");
                        Type_list.Add("TXT_LEFT21");
                        Type_list.Add("TXT_LEFT20");
                        Type_list.Add("TXT_LEFT19");
                        Type_list.Add("TXT_LEFT18");
                        Type_list.Add("TXT_LEFT17");
                        Type_list.Add("TXT_LEFT16");
                        Type_list.Add("TXT_LEFT15");
                        Type_list.Add("TXT_LEFT14");
                        Type_list.Add("TXT_LEFT13");
                        Type_list.Add("TXT_LEFT12");
                        Type_list.Add("TXT_LEFT11");
                        Type_list.Add("TXT_LEFT10");
                        Type_list.Add("TXT_LEFT9");
                        Type_list.Add("TXT_LEFT8");
                        Type_list.Add("TXT_LEFT7");
                        Type_list.Add("TXT_LEFT6");
                        Type_list.Add("TXT_LEFT5");
                        Type_list.Add("TXT_LEFT4");
                        Type_list.Add("TXT_LEFT3");
                        Type_list.Add("TXT_LEFT2");
                        Type_list.Add("TXT_LEFT1");
                        // The centre entry is the text "0", the same value the converters use for
                        // code 32.
                        Type_list.Add("0");
                        // Right entries begin at index 51, which is 0x33.
                        Type_list.Add("TXT_RIGHT1");
                        Type_list.Add("TXT_RIGHT2");
                        Type_list.Add("TXT_RIGHT3");
                        Type_list.Add("TXT_RIGHT4");
                        Type_list.Add("TXT_RIGHT5");
                        Type_list.Add("TXT_RIGHT6");
                        Type_list.Add("TXT_RIGHT7");
                        Type_list.Add("TXT_RIGHT8");
                        Type_list.Add("TXT_RIGHT9");
                        Type_list.Add("TXT_RIGHT10");
                        Type_list.Add("TXT_RIGHT11");
                        Type_list.Add("TXT_RIGHT12");
                        Type_list.Add("TXT_RIGHT13");
                        Type_list.Add("TXT_RIGHT14");
                        Type_list.Add("TXT_RIGHT15");
                        Type_list.Add("TXT_RIGHT16");
                        Type_list.Add("TXT_RIGHT17");
                        Type_list.Add("TXT_RIGHT18");
                        Type_list.Add("TXT_RIGHT19");
                        Type_list.Add("TXT_RIGHT20");
                        Type_list.Add("TXT_RIGHT21");
                        Type_list.Add("TXT_RIGHT22");
                        Type_list.Add("TXT_RIGHT23");
                        Type_list.Add("TXT_RIGHT24");
                        Type_list.Add("TXT_RIGHT25");
                        Type_list.Add("TXT_RIGHT26");
                        Type_list.Add("TXT_RIGHT27");
                        Type_list.Add("TXT_RIGHT28");
                        Type_list.Add("TXT_RIGHT29");
                        Type_list.Add("TXT_RIGHT30");
                        Type_list.Add("TXT_RIGHT31");
                        Type_list.Add("TXT_RIGHT32");
                        Type_list.Add("TXT_RIGHT33");
                        Type_list.Add("TXT_RIGHT34");
                        Type_list.Add("TXT_RIGHT35");
                        Type_list.Add("TXT_RIGHT36");
                        Type_list.Add("TXT_RIGHT37");
                        Type_list.Add("TXT_RIGHT38");
                        Type_list.Add("TXT_RIGHT39");
                        Type_list.Add("TXT_RIGHT40");
                        Type_list.Add("TXT_RIGHT41");
                        Type_list.Add("TXT_RIGHT42");
                        Type_list.Add("TXT_RIGHT43");
                        Type_list.Add("TXT_RIGHT44");
                        Type_list.Add("TXT_RIGHT45");
                        Type_list.Add("TXT_RIGHT46");
                        Type_list.Add("TXT_RIGHT47");
                        Type_list.Add("TXT_RIGHT48");
                        Type_list.Add("TXT_RIGHT49");
                        // Index 100 is 0x64, the last code the device accepts.
                        Type_list.Add("TXT_RIGHT50");
                    }
                }
            }
            // The single inner element is null when the model is marked NA, and empty when the
            // file has no "kt:" line at all.
            Process_List.Add(Type_list);
            // Returned as object so every feature's GetParameters can share one signature.
            return Process_List;
        }
    }
}
