/*
 * Converts colour settings between a decimal 0 to 100 scale and two-digit uppercase hex, sends
 * them with the "ki" command through DriverHelper.Helper, and lists the colour values a model can
 * take. HandleRequest runs the decimal-to-hex table for SetValue and sends "ff" for other
 * commands. GetParameters chooses by platform code. Platforms "00" and "05" get a fixed 0 to 100
 * list, and "04" gets null. The rest read the model's .cmd file, decode the hex pairs after "ki:"
 * with the reverse table into a start and an end value, and expand every whole number between
 * them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ControlLibrary_DOTNET.Common;

namespace ControlLibrary_DOTNET.Features
{
    public class Color
    {
        /// <summary>
        /// Sent with every request from this class. GetParameters finds the model's range on the
        /// file line holding this code followed by a colon.
        /// </summary>
        private static string _commandCode = "ki";
        /// <summary>
        /// Builds the data field and passes it, with the command code, to
        /// DriverHelper.Helper.HandleRequest, returning that call's result unchanged.
        /// </summary>
        public static string HandleRequest(MDMControlRequest request)
        {
            // For SetValue the decimal setting becomes hex, e.g. "60" becomes "3C"; every other
            // command sends "ff". Settings must be non-null for SetValue, since the converter
            // calls ToUpper on it. A value outside 0 to 100 converts to null, and that null is
            // passed on as the data.
            string values = request.Command == MDMControlCommand.SetValue ? ConvertColorMDMToCLI(request.Settings) : "ff";
            return DriverHelper.Helper.HandleRequest(request, _commandCode, values);
        }

        /// <summary>
        /// Reverse table used only by GetParameters. It turns a two-character hex pair from the
        /// model file into a decimal string, e.g. "3C" to "60" and "64" to "100". Only pairs 00 to
        /// 64 are listed; anything else, including a single character or a longer string, leaves
        /// the result null.
        /// </summary>
        private static string ConvertColorCLIToMDM(string data)
        {
            string value = null;

            // Upper-casing lets lowercase file content match, so "0a" is read as "0A" and gives
            // "10".
            switch (data.ToUpper())
            {
                // Each case label is hexadecimal and each result decimal. The pairs rise by one,
                // from 00/0 to 64/100, with no gaps.
                case "00":
                    value = "0";
                    break;
                case "01":
                    value = "1";
                    break;
                case "02":
                    value = "2";
                    break;
                case "03":
                    value = "3";
                    break;
                case "04":
                    value = "4";
                    break;
                case "05":
                    value = "5";
                    break;
                case "06":
                    value = "6";
                    break;
                case "07":
                    value = "7";
                    break;
                case "08":
                    value = "8";
                    break;
                case "09":
                    value = "9";
                    break;
                // Letters first appear at 0A, so the labels cannot be read as decimal numbers.
                case "0A":
                    value = "10";
                    break;
                case "0B":
                    value = "11";
                    break;
                case "0C":
                    value = "12";
                    break;
                case "0D":
                    value = "13";
                    break;
                case "0E":
                    value = "14";
                    break;
                case "0F":
                    value = "15";
                    break;
                // This "10" is hex, so it yields 16, not 10.
                case "10":
                    value = "16";
                    break;
                case "11":
                    value = "17";
                    break;
                case "12":
                    value = "18";
                    break;
                case "13":
                    value = "19";
                    break;
                case "14":
                    value = "20";
                    break;
                case "15":
                    value = "21";
                    break;
                case "16":
                    value = "22";
                    break;
                case "17":
                    value = "23";
                    break;
                case "18":
                    value = "24";
                    break;
                case "19":
                    value = "25";
                    break;
                case "1A":
                    value = "26";
                    break;
                case "1B":
                    value = "27";
                    break;
                case "1C":
                    value = "28";
                    break;
                case "1D":
                    value = "29";
                    break;
                case "1E":
                    value = "30";
                    break;
                case "1F":
                    value = "31";
                    break;
                case "20":
                    value = "32";
                    break;
                case "21":
                    value = "33";
                    break;
                case "22":
                    value = "34";
                    break;
                case "23":
                    value = "35";
                    break;
                case "24":
                    value = "36";
                    break;
                case "25":
                    value = "37";
                    break;
                case "26":
                    value = "38";
                    break;
                case "27":
                    value = "39";
                    break;
                case "28":
                    value = "40";
                    break;
                case "29":
                    value = "41";
                    break;
                case "2A":
                    value = "42";
                    break;
                case "2B":
                    value = "43";
                    break;
                case "2C":
                    value = "44";
                    break;
                case "2D":
                    value = "45";
                    break;
                case "2E":
                    value = "46";
                    break;
                case "2F":
                    value = "47";
                    break;
                case "30":
                    value = "48";
                    break;
                case "31":
                    value = "49";
                    break;
                case "32":
                    value = "50";
                    break;
                case "33":
                    value = "51";
                    break;
                case "34":
                    value = "52";
                    break;
                case "35":
                    value = "53";
                    break;
                case "36":
                    value = "54";
                    break;
                case "37":
                    value = "55";
                    break;
                case "38":
                    value = "56";
                    break;
                case "39":
                    value = "57";
                    break;
                case "3A":
                    value = "58";
                    break;
                case "3B":
                    value = "59";
                    break;
                case "3C":
                    value = "60";
                    break;
                case "3D":
                    value = "61";
                    break;
                case "3E":
                    value = "62";
                    break;
                case "3F":
                    value = "63";
                    break;
                case "40":
                    value = "64";
                    break;
                case "41":
                    value = "65";
                    break;
                case "42":
                    value = "66";
                    break;
                case "43":
                    value = "67";
                    break;
                case "44":
                    value = "68";
                    break;
                case "45":
                    value = "69";
                    break;
                case "46":
                    value = "70";
                    break;
                case "47":
                    value = "71";
                    break;
                case "48":
                    value = "72";
                    break;
                case "49":
                    value = "73";
                    break;
                case "4A":
                    value = "74";
                    break;
                case "4B":
                    value = "75";
                    break;
                case "4C":
                    value = "76";
                    break;
                case "4D":
                    value = "77";
                    break;
                case "4E":
                    value = "78";
                    break;
                case "4F":
                    value = "79";
                    break;
                case "50":
                    value = "80";
                    break;
                case "51":
                    value = "81";
                    break;
                case "52":
                    value = "82";
                    break;
                case "53":
                    value = "83";
                    break;
                case "54":
                    value = "84";
                    break;
                case "55":
                    value = "85";
                    break;
                case "56":
                    value = "86";
                    break;
                case "57":
                    value = "87";
                    break;
                case "58":
                    value = "88";
                    break;
                case "59":
                    value = "89";
                    break;
                case "5A":
                    value = "90";
                    break;
                case "5B":
                    value = "91";
                    break;
                case "5C":
                    value = "92";
                    break;
                case "5D":
                    value = "93";
                    break;
                case "5E":
                    value = "94";
                    break;
                case "5F":
                    value = "95";
                    break;
                case "60":
                    value = "96";
                    break;
                case "61":
                    value = "97";
                    break;
                case "62":
                    value = "98";
                    break;
                case "63":
                    value = "99";
                    break;
                // Top of the table: "64" is 100. "65" and above fall through and return null.
                case "64":
                    value = "100";
                    break;
            }

            // A null result makes the Int32.Parse call in GetParameters throw. The catch around
            // that call then ends the branch before any range is added.
            return value;
        }

        /// <summary>
        /// Table used by HandleRequest. Decimal strings "0" to "100" become two-digit uppercase
        /// hex. Only the plain decimal forms are listed, so "05", " 5" or "101" find no case and
        /// give null.
        /// </summary>
        private static string ConvertColorMDMToCLI(string data)
        {
            string value = null;

            // ToUpper has no effect on digit strings, but it does throw when data is null.
            switch (data.ToUpper())
            {
                // From "0" to "9" the output is only the input padded with a leading zero.
                case "0":
                    value = "00";
                    break;
                case "1":
                    value = "01";
                    break;
                case "2":
                    value = "02";
                    break;
                case "3":
                    value = "03";
                    break;
                case "4":
                    value = "04";
                    break;
                case "5":
                    value = "05";
                    break;
                case "6":
                    value = "06";
                    break;
                case "7":
                    value = "07";
                    break;
                case "8":
                    value = "08";
                    break;
                case "9":
                    value = "09";
                    break;
                // From 10 upward the hex output differs from the decimal input, e.g. "10" becomes
                // "0A".
                case "10":
                    value = "0A";
                    break;
                case "11":
                    value = "0B";
                    break;
                case "12":
                    value = "0C";
                    break;
                case "13":
                    value = "0D";
                    break;
                case "14":
                    value = "0E";
                    break;
                case "15":
                    value = "0F";
                    break;
                case "16":
                    value = "10";
                    break;
                case "17":
                    value = "11";
                    break;
                case "18":
                    value = "12";
                    break;
                case "19":
                    value = "13";
                    break;
                case "20":
                    value = "14";
                    break;
                case "21":
                    value = "15";
                    break;
                case "22":
                    value = "16";
                    break;
                case "23":
                    value = "17";
                    break;
                case "24":
                    value = "18";
                    break;
                case "25":
                    value = "19";
                    break;
                case "26":
                    value = "1A";
                    break;
                case "27":
                    value = "1B";
                    break;
                case "28":
                    value = "1C";
                    break;
                case "29":
                    value = "1D";
                    break;
                case "30":
                    value = "1E";
                    break;
                case "31":
                    value = "1F";
                    break;
                case "32":
                    value = "20";
                    break;
                case "33":
                    value = "21";
                    break;
                case "34":
                    value = "22";
                    break;
                case "35":
                    value = "23";
                    break;
                case "36":
                    value = "24";
                    break;
                case "37":
                    value = "25";
                    break;
                case "38":
                    value = "26";
                    break;
                case "39":
                    value = "27";
                    break;
                case "40":
                    value = "28";
                    break;
                case "41":
                    value = "29";
                    break;
                case "42":
                    value = "2A";
                    break;
                case "43":
                    value = "2B";
                    break;
                case "44":
                    value = "2C";
                    break;
                case "45":
                    value = "2D";
                    break;
                case "46":
                    value = "2E";
                    break;
                case "47":
                    value = "2F";
                    break;
                case "48":
                    value = "30";
                    break;
                case "49":
                    value = "31";
                    break;
                case "50":
                    value = "32";
                    break;
                case "51":
                    value = "33";
                    break;
                case "52":
                    value = "34";
                    break;
                case "53":
                    value = "35";
                    break;
                case "54":
                    value = "36";
                    break;
                case "55":
                    value = "37";
                    break;
                case "56":
                    value = "38";
                    break;
                case "57":
                    value = "39";
                    break;
                case "58":
                    value = "3A";
                    break;
                case "59":
                    value = "3B";
                    break;
                case "60":
                    value = "3C";
                    break;
                case "61":
                    value = "3D";
                    break;
                case "62":
                    value = "3E";
                    break;
                case "63":
                    value = "3F";
                    break;
                case "64":
                    value = "40";
                    break;
                case "65":
                    value = "41";
                    break;
                case "66":
                    value = "42";
                    break;
                case "67":
                    value = "43";
                    break;
                case "68":
                    value = "44";
                    break;
                case "69":
                    value = "45";
                    break;
                case "70":
                    value = "46";
                    break;
                case "71":
                    value = "47";
                    break;
                case "72":
                    value = "48";
                    break;
                case "73":
                    value = "49";
                    break;
                case "74":
                    value = "4A";
                    break;
                case "75":
                    value = "4B";
                    break;
                case "76":
                    value = "4C";
                    break;
                case "77":
                    value = "4D";
                    break;
                case "78":
                    value = "4E";
                    break;
                case "79":
                    value = "4F";
                    break;
                case "80":
                    value = "50";
                    break;
                case "81":
                    value = "51";
                    break;
                case "82":
                    value = "52";
                    break;
                case "83":
                    value = "53";
                    break;
                case "84":
                    value = "54";
                    break;
                case "85":
                    value = "55";
                    break;
                case "86":
                    value = "56";
                    break;
                case "87":
                    value = "57";
                    break;
                case "88":
                    value = "58";
                    break;
                case "89":
                    value = "59";
                    break;
                case "90":
                    value = "5A";
                    break;
                case "91":
                    value = "5B";
                    break;
                case "92":
                    value = "5C";
                    break;
                case "93":
                    value = "5D";
                    break;
                case "94":
                    value = "5E";
                    break;
                case "95":
                    value = "5F";
                    break;
                case "96":
                    value = "60";
                    break;
                case "97":
                    value = "61";
                    break;
                case "98":
                    value = "62";
                    break;
                case "99":
                    value = "63";
                    break;
                // Highest accepted value: 100 in decimal is 64 in hex.
                case "100":
                    value = "64";
                    break;
            }

            // Null means the setting was not a whole number from 0 to 100 written without padding.
            return value;
        }

        /// <summary>
        /// Returns a one-element list whose entry is the list of allowed colour values as decimal
        /// strings, or null. request.Platform is read first, so both request and its Platform must
        /// be non-null when this is called.
        /// </summary>
        public static object GetParameters(MDMControlRequest request)
        {
            // The outer list has one slot per parameter, and this feature fills exactly one.
            IList<IList<string>> parameters = new List<IList<string>>();
            // Starts empty. A file branch sets it to null when a "ki:" line carries "NA", and a
            // catch block can leave it empty or null.
            IList<string> values = new List<string>();

            // Platform codes are compared as exact strings, so "00" matches but "0" does not.
            if (request.Platform.Equals("00"))
            {
                try
                {
                    if (request != null)
                    {
                        // Fixed list for platform "00": the 101 strings "0" to "100", with no
                        // model file read.
                        for (int i = 0; i <= 100; i++)
                            values.Add(i.ToString());
                    }
                }
                catch { }
            }
            else if (request.Platform.Equals("01") || request.Platform.Equals("06"))
            {
                // Platforms "01" and "06" read the range from the model file. The branches for
                // "02"/"07", for webOS models and for unlisted platforms repeat these steps, so a
                // change to the file format has to be made in all four copies.
                try
                {
                    // The model file is cmd\<ModelName>.cmd under the process's current directory.
                    // If it cannot be opened, the catch leaves values as the empty list.
                    String currentPath = Directory.GetCurrentDirectory() + "\\cmd";
                    using (StreamReader srInf = new StreamReader(currentPath + "\\" + request.ModelName + ".cmd"))
                    {

                    string line;
                    // Both keep -1 until a "ki:" line with a decodable range is read.
                    int startVal = -1;
                    int endVal = -1;
                    // Every line is scanned, and each later "ki:" line overwrites the start and
                    // end values set by earlier ones.
                    while ((line = srInf.ReadLine()) != null)
                    {
                        // The test matches "ki:" anywhere in the line, not only at its start.
                        if (line.Contains("ki:"))
                        {
                            string strvalue = "";
                            char[] delimiter = new char[] { ':' };
                            // After splitting on ':' the last odd-indexed field is kept. "ki:0064"
                            // gives "0064", and "xx:yy:ki:0A5A" gives "0A5A".
                            string[] characters = line.Split(delimiter);
                            for (int i = 0; i < characters.Length; i++)
                            {
                                if (i % 2 != 0)
                                    strvalue = characters[i];
                            }

                            // A field containing "NA" means the model reports no colour range. The
                            // list then gets the 0 to 100 default.
                            if (strvalue.Contains("NA"))
                                values = null;
                            else
                            {
                                // The field is read two characters at a time. The first pair sets
                                // startVal and each later pair sets endVal, so "0064" gives 0 and
                                // 100, and "0A5A" gives 10 and 90. An odd-length field makes
                                // Substring throw on its last character, and the catch ends the
                                // branch.
                                for (int i = 0; i < strvalue.Length; i = i + 2)
                                {
                                    if (i == 0)
                                        startVal = Int32.Parse(ConvertColorCLIToMDM(strvalue.Substring(i, 2)));
                                    else
                                        endVal = Int32.Parse(ConvertColorCLIToMDM(strvalue.Substring(i, 2)));
                                }
                            }
                        }
                    }
                    // The range is inclusive: startVal 10 and endVal 90 add the 81 strings "10" to
                    // "90". If endVal is below startVal, nothing is added.
                    if (values != null)
                    {
                        while (startVal <= endVal)
                        {
                            values.Add(startVal.ToString());
                            startVal = startVal + 1;
                        }
                    }
                    else
                    {
                        // values was set to null, so a new list has to be created before Add.
                        // startVal and endVal play no part in this path.
                        values = new List<string>();
                        for (int i = 0; i <= 100; i++)
                            values.Add(i.ToString());
                    }
                    }
                }
                catch { }
            }
            else if (request.Platform.Equals("02") || request.Platform.Equals("07"))
            {
                // Platforms "02" and "07" use the same file parsing and range expansion as the
                // "01"/"06" branch.
                try
                {
                    String currentPath = Directory.GetCurrentDirectory() + "\\cmd";
                    using (StreamReader srInf = new StreamReader(currentPath + "\\" + request.ModelName + ".cmd"))
                    {

                    string line;
                    int startVal = -1;
                    int endVal = -1;
                    while ((line = srInf.ReadLine()) != null)
                    {
                        // Same "ki:" test as before; the match is on raw line text, with no
                        // trimming.
                        if (line.Contains("ki:"))
                        {
                            string strvalue = "";
                            char[] delimiter = new char[] { ':' };
                            string[] characters = line.Split(delimiter);
                            for (int i = 0; i < characters.Length; i++)
                            {
                                if (i % 2 != 0)
                                    strvalue = characters[i];
                            }

                            if (strvalue.Contains("NA"))
                                values = null;
                            else
                            {
                                // Pairs decode through ConvertColorCLIToMDM, so a pair above 64,
                                // such as "65", gives null, and Int32.Parse throws before any
                                // value is added.
                                for (int i = 0; i < strvalue.Length; i = i + 2)
                                {
                                    if (i == 0)
                                        startVal = Int32.Parse(ConvertColorCLIToMDM(strvalue.Substring(i, 2)));
                                    else
                                        endVal = Int32.Parse(ConvertColorCLIToMDM(strvalue.Substring(i, 2)));
                                }
                            }
                        }
                    }
                    // Expansion runs once, after the whole file is read, using the final values of
                    // startVal and endVal.
                    if (values != null)
                    {
                        while (startVal <= endVal)
                        {
                            values.Add(startVal.ToString());
                            startVal = startVal + 1;
                        }
                    }
                    else
                    {
                        // An "NA" on any "ki:" line sets values to null, and that outweighs a
                        // range read from another line, whichever comes first.
                        values = new List<string>();
                        for (int i = 0; i <= 100; i++)
                            values.Add(i.ToString());
                    }
                    }
                }
                catch { }
            }
            else if (request.iswebOSModel(request.Platform))
            {
                // iswebOSModel is tested after the "02"/"07" check and before "04" and "05". Those
                // two codes reach their own branches only when it returns false for them; a true
                // result takes this file-reading path.
                try
                {
                    String currentPath = Directory.GetCurrentDirectory() + "\\cmd";
                    using (StreamReader srInf = new StreamReader(currentPath + "\\" + request.ModelName + ".cmd"))
                    {

                    string line;
                    int startVal = -1;
                    int endVal = -1;
                    while ((line = srInf.ReadLine()) != null)
                    {
                        if (line.Contains("ki:"))
                        {
                            string strvalue = "";
                            char[] delimiter = new char[] { ':' };
                            string[] characters = line.Split(delimiter);
                            for (int i = 0; i < characters.Length; i++)
                            {
                                if (i % 2 != 0)
                                    strvalue = characters[i];
                            }

                            if (strvalue.Contains("NA"))
                                values = null;
                            else
                            {
                                // Example: a field "050A" gives startVal 5 and endVal 10, which
                                // lists the six strings "5" to "10".
                                for (int i = 0; i < strvalue.Length; i = i + 2)
                                {
                                    if (i == 0)
                                        startVal = Int32.Parse(ConvertColorCLIToMDM(strvalue.Substring(i, 2)));
                                    else
                                        endVal = Int32.Parse(ConvertColorCLIToMDM(strvalue.Substring(i, 2)));
                                }
                            }
                        }
                    }
                    // As in the other branches, the list grows only here, after parsing, so a
                    // parse failure leaves it empty.
                    if (values != null)
                    {
                        while (startVal <= endVal)
                        {
                            values.Add(startVal.ToString());
                            startVal = startVal + 1;
                        }
                    }
                    else
                    {
                        values = new List<string>();
                        for (int i = 0; i <= 100; i++)
                            values.Add(i.ToString());
                    }
                    }
                }
                catch { }
            }
            else if (request.Platform.Equals("04"))
                values = null;
            else if (request.Platform.Equals("05"))
            {
                // Platform "05" gets the fixed 0 to 100 list without reading a file. Platform
                // "04", just above, leaves a null entry instead.
                try
                {
                    for (int i = 0; i <= 100; i++)
                        values.Add(i.ToString());
                }
                catch { }
            }
            else
            {
                // Any platform not matched above falls back to reading the model file the same way
                // as "01"/"06".
                try
                {
                    String currentPath = Directory.GetCurrentDirectory() + "\\cmd";
                    using (StreamReader srInf = new StreamReader(currentPath + "\\" + request.ModelName + ".cmd"))
                    {

                    string line;
                    int startVal = -1;
                    int endVal = -1;
                    // The using block closes the reader when the file ends, and also when an
                    // exception jumps to the catch.
                    while ((line = srInf.ReadLine()) != null)
                    {
                        if (line.Contains("ki:"))
                        {
                            string strvalue = "";
                            char[] delimiter = new char[] { ':' };
                            string[] characters = line.Split(delimiter);
                            for (int i = 0; i < characters.Length; i++)
                            {
                                if (i % 2 != 0)
                                    strvalue = characters[i];
                            }

                            if (strvalue.Contains("NA"))
                                values = null;
                            else
                            {
                                // With three pairs, e.g. "003264", the middle pair is overwritten,
                                // and the range is 0 to 100.
                                for (int i = 0; i < strvalue.Length; i = i + 2)
                                {
                                    if (i == 0)
                                        startVal = Int32.Parse(ConvertColorCLIToMDM(strvalue.Substring(i, 2)));
                                    else
                                        endVal = Int32.Parse(ConvertColorCLIToMDM(strvalue.Substring(i, 2)));
                                }
                            }
                        }
                    }
                    // startVal and endVal are declared inside this try, so nothing carries over
                    // between branches or calls.
                    if (values != null)
                    {
                        while (startVal <= endVal)
                        {
                            values.Add(startVal.ToString());
                            startVal = startVal + 1;
                        }
                    }
                    else
                    {
                        values = new List<string>();
                        for (int i = 0; i <= 100; i++)
                            values.Add(i.ToString());
                    }
                    }
                }
                catch { }
            }

            // The entry added is a filled list, an empty list when the file could not be opened or
            // parsed, or null as for platform "04".
            parameters.Add(values);

            // The static type is object, but the value built here is an IList<IList<string>>.
            return parameters;
        }
    }
}
