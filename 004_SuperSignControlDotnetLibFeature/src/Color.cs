/*
 * Converts color levels between the decimal strings used on the request side and the two-digit hex
 * codes used with command code "ki", and lists the levels a model accepts. HandleRequest turns a
 * SetValue setting into hex through ConvertColorMDMToCLI, or passes "ff" for other commands, and
 * hands it to Helper.HandleRequest. GetParameters branches on request.Platform: "00" and "05" get
 * a fixed 0 to 100 list and "04" gets null. The rest read the model's .cmd file and decode its
 * "ki:" range back to decimal through ConvertColorCLIToMDM. Both converters cover only 0 to 100
 * and return null outside it.
 */
using System;
using System.Collections.Generic;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;
using System.IO;

namespace SuperSignControl.DotnetLib.Features
{
    public class Color
    {
        /// <summary>
        /// Command code passed to Helper.HandleRequest for every request this class handles.
        /// </summary>
        private static string _commandCode = "ki";

        public static string HandleRequest(MDMControlRequest request)
        {
            // Settings goes to the converter whole, so it must be a bare decimal from "0" to
            // "100". Anything else, such as "007" or " 5", converts to null.
            string newValue = request.Command == MDMControlCommand.SetValue ? ConvertColorMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, newValue);
        }

        /// <summary>
        /// Reverse lookup from two hex digits, "00" to "64", to decimal "0" to "100". GetParameters
        /// uses it to decode the ends of a model's range, and passes any null it returns straight
        /// to int.Parse.
        /// </summary>
        private static string ConvertColorCLIToMDM(string data)
        {
            string newData = null;
            // ToUpper lets lowercase digits such as "2a" match the uppercase cases; input of any
            // other length or value falls to default.
            switch (data.ToUpper())
            {
                case "00":
                    newData = "0";
                    break;
                case "01":
                    newData = "1";
                    break;
                case "02":
                    newData = "2";
                    break;
                case "03":
                    newData = "3";
                    break;
                case "04":
                    newData = "4";
                    break;
                case "05":
                    newData = "5";
                    break;
                case "06":
                    newData = "6";
                    break;
                case "07":
                    newData = "7";
                    break;
                case "08":
                    newData = "8";
                    break;
                case "09":
                    newData = "9";
                    break;
                // Hex letters start here: "0A" is 10, and each later case is one more than the one
                // before.
                case "0A":
                    newData = "10";
                    break;
                case "0B":
                    newData = "11";
                    break;
                case "0C":
                    newData = "12";
                    break;
                case "0D":
                    newData = "13";
                    break;
                case "0E":
                    newData = "14";
                    break;
                case "0F":
                    newData = "15";
                    break;
                // "10" here is hex, so it decodes to 16 and not to ten.
                case "10":
                    newData = "16";
                    break;
                case "11":
                    newData = "17";
                    break;
                case "12":
                    newData = "18";
                    break;
                case "13":
                    newData = "19";
                    break;
                case "14":
                    newData = "20";
                    break;
                case "15":
                    newData = "21";
                    break;
                case "16":
                    newData = "22";
                    break;
                case "17":
                    newData = "23";
                    break;
                case "18":
                    newData = "24";
                    break;
                case "19":
                    newData = "25";
                    break;
                case "1A":
                    newData = "26";
                    break;
                case "1B":
                    newData = "27";
                    break;
                case "1C":
                    newData = "28";
                    break;
                case "1D":
                    newData = "29";
                    break;
                case "1E":
                    newData = "30";
                    break;
                case "1F":
                    newData = "31";
                    break;
                case "20":
                    newData = "32";
                    break;
                case "21":
                    newData = "33";
                    break;
                case "22":
                    newData = "34";
                    break;
                case "23":
                    newData = "35";
                    break;
                case "24":
                    newData = "36";
                    break;
                case "25":
                    newData = "37";
                    break;
                case "26":
                    newData = "38";
                    break;
                case "27":
                    newData = "39";
                    break;
                case "28":
                    newData = "40";
                    break;
                case "29":
                    newData = "41";
                    break;
                case "2A":
                    newData = "42";
                    break;
                case "2B":
                    newData = "43";
                    break;
                case "2C":
                    newData = "44";
                    break;
                case "2D":
                    newData = "45";
                    break;
                case "2E":
                    newData = "46";
                    break;
                case "2F":
                    newData = "47";
                    break;
                case "30":
                    newData = "48";
                    break;
                case "31":
                    newData = "49";
                    break;
                case "32":
                    newData = "50";
                    break;
                case "33":
                    newData = "51";
                    break;
                case "34":
                    newData = "52";
                    break;
                case "35":
                    newData = "53";
                    break;
                case "36":
                    newData = "54";
                    break;
                case "37":
                    newData = "55";
                    break;
                case "38":
                    newData = "56";
                    break;
                case "39":
                    newData = "57";
                    break;
                case "3A":
                    newData = "58";
                    break;
                case "3B":
                    newData = "59";
                    break;
                case "3C":
                    newData = "60";
                    break;
                case "3D":
                    newData = "61";
                    break;
                case "3E":
                    newData = "62";
                    break;
                case "3F":
                    newData = "63";
                    break;
                case "40":
                    newData = "64";
                    break;
                case "41":
                    newData = "65";
                    break;
                case "42":
                    newData = "66";
                    break;
                case "43":
                    newData = "67";
                    break;
                case "44":
                    newData = "68";
                    break;
                case "45":
                    newData = "69";
                    break;
                case "46":
                    newData = "70";
                    break;
                case "47":
                    newData = "71";
                    break;
                case "48":
                    newData = "72";
                    break;
                case "49":
                    newData = "73";
                    break;
                case "4A":
                    newData = "74";
                    break;
                case "4B":
                    newData = "75";
                    break;
                case "4C":
                    newData = "76";
                    break;
                case "4D":
                    newData = "77";
                    break;
                case "4E":
                    newData = "78";
                    break;
                case "4F":
                    newData = "79";
                    break;
                case "50":
                    newData = "80";
                    break;
                case "51":
                    newData = "81";
                    break;
                case "52":
                    newData = "82";
                    break;
                case "53":
                    newData = "83";
                    break;
                case "54":
                    newData = "84";
                    break;
                case "55":
                    newData = "85";
                    break;
                case "56":
                    newData = "86";
                    break;
                case "57":
                    newData = "87";
                    break;
                case "58":
                    newData = "88";
                    break;
                case "59":
                    newData = "89";
                    break;
                case "5A":
                    newData = "90";
                    break;
                case "5B":
                    newData = "91";
                    break;
                case "5C":
                    newData = "92";
                    break;
                case "5D":
                    newData = "93";
                    break;
                case "5E":
                    newData = "94";
                    break;
                case "5F":
                    newData = "95";
                    break;
                case "60":
                    newData = "96";
                    break;
                case "61":
                    newData = "97";
                    break;
                case "62":
                    newData = "98";
                    break;
                case "63":
                    newData = "99";
                    break;
                // The table ends at "64", which is 100; "65" and above give null.
                case "64":
                    newData = "100";
                    break;
                default:
                    break;
            }
            return newData;
        }

        /// <summary>
        /// Table from decimal "0" to "100" to two uppercase hex digits, e.g. "42" gives "2A". Only
        /// exact strings match, so leading zeros, spaces or values above 100 return null.
        /// </summary>
        private static string ConvertColorMDMToCLI(string data)
        {
           
           string newData=null;
           // Decimal digits have no case, so ToUpper changes nothing here; a null setting throws
           // at this call.
           switch (data.ToUpper())
           {
               case "0":
                   newData = "00";
                   break;
               case "1":
                   newData = "01"; 
                   break;
               case "2":
                   newData="02"; 
                   break;
               case "3":
                   newData="03"; 
                   break;
               case "4":
                   newData="04"; 
                   break;
               case "5":
                   newData="05"; 
                   break;
               case "6":
                   newData="06"; 
                   break;
               case "7":
                   newData="07"; 
                   break;
               case "8":
                   newData="08"; 
                   break;
               case "9":
                   newData="09"; 
                   break;
               // From 10 on the output uses hex letters: "10" gives "0A", not "10".
               case "10":
                   newData="0A"; 
                   break;
               case "11":
                   newData="0B"; 
                   break;
               case "12":
                   newData="0C"; 
                   break;
               case "13":
                   newData="0D"; 
                   break;
               case "14":
                   newData="0E"; 
                   break;
               case "15":
                   newData="0F"; 
                   break;
               // Output wraps into the next hex digit here: decimal "16" gives "10".
               case "16":
                   newData="10"; 
                   break;
               case "17":
                   newData="11"; 
                   break;
               case "18":
                   newData="12"; 
                   break;
               case "19":
                   newData="13"; 
                   break;
               case "20":
                   newData="14"; 
                   break;
               case "21":
                   newData="15"; 
                   break;
               case "22":
                   newData="16"; 
                   break;
               case "23":
                   newData="17"; 
                   break;
               case "24":
                   newData="18"; 
                   break;
               case "25":
                   newData="19"; 
                   break;
               case "26":
                   newData="1A"; 
                   break;
               case "27":
                   newData="1B"; 
                   break;
               case "28":
                   newData="1C"; 
                   break;
               case "29":
                   newData="1D"; 
                   break;
               case "30":
                   newData="1E"; 
                   break;
               case "31":
                   newData="1F"; 
                   break;
               case "32":
                   newData="20"; 
                   break;
               case "33":
                   newData="21"; 
                   break;
               case "34":
                   newData="22"; 
                   break;
               case "35":
                   newData="23"; 
                   break;
               case "36":
                   newData="24"; 
                   break;
               case "37":
                   newData="25"; 
                   break;
               case "38":
                   newData="26"; 
                   break;
               case "39":
                   newData="27"; 
                   break;
               case "40":
                   newData="28"; 
                   break;
               case "41":
                   newData="29"; 
                   break;
               case "42":
                   newData="2A"; 
                   break;
               case "43":
                   newData="2B"; 
                   break;
               case "44":
                   newData="2C"; 
                   break;
               case "45":
                   newData="2D"; 
                   break;
               case "46":
                   newData="2E"; 
                   break;
               case "47":
                   newData="2F"; 
                   break;
               case "48":
                   newData="30"; 
                   break;
               case "49":
                   newData="31"; 
                   break;
               case "50":
                   newData="32"; 
                   break;
               case "51":
                   newData="33"; 
                   break;
               case "52":
                   newData="34"; 
                   break;
               case "53":
                   newData="35"; 
                   break;
               case "54":
                   newData="36"; 
                   break;
               case "55":
                   newData="37"; 
                   break;
               case "56":
                   newData="38"; 
                   break;
               case "57":
                   newData="39"; 
                   break;
               case "58":
                   newData="3A"; 
                   break;
               case "59":
                   newData="3B"; 
                   break;
               case "60":
                   newData="3C"; 
                   break;
               case "61":
                   newData="3D"; 
                   break;
               case "62":
                   newData="3E"; 
                   break;
               case "63":
                   newData="3F"; 
                   break;
               case "64":
                   newData="40"; 
                   break;
               case "65":
                   newData="41"; 
                   break;
               case "66":
                   newData="42"; 
                   break;
               case "67":
                   newData="43"; 
                   break;
               case "68":
                   newData="44"; 
                   break;
               case "69":
                   newData="45"; 
                   break;
               case "70":
                   newData="46"; 
                   break;
               case "71":
                   newData="47"; 
                   break;
               case "72":
                   newData="48"; 
                   break;
               case "73":
                   newData="49"; 
                   break;
               case "74":
                   newData="4A"; 
                   break;
               case "75":
                   newData="4B"; 
                   break;
               case "76":
                   newData="4C"; 
                   break;
               case "77":
                   newData="4D"; 
                   break;
               case "78":
                   newData="4E"; 
                   break;
               case "79":
                   newData="4F"; 
                   break;
               case "80":
                   newData="50"; 
                   break;
               case "81":
                   newData="51"; 
                   break;
               case "82":
                   newData="52"; 
                   break;
               case "83":
                   newData="53"; 
                   break;
               case "84":
                   newData="54"; 
                   break;
               case "85":
                   newData="55"; 
                   break;
               case "86":
                   newData="56"; 
                   break;
               case "87":
                   newData="57"; 
                   break;
               case "88":
                   newData="58"; 
                   break;
               case "89":
                   newData="59"; 
                   break;
               case "90":
                   newData="5A"; 
                   break;
               case "91":
                   newData="5B"; 
                   break;
               case "92":
                   newData="5C"; 
                   break;
               case "93":
                   newData="5D"; 
                   break;
               case "94":
                   newData="5E"; 
                   break;
               case "95":
                   newData="5F"; 
                   break;
               case "96":
                   newData="60"; 
                   break;
               case "97":
                   newData="61"; 
                   break;
               case "98":
                   newData="62"; 
                   break;
               case "99":
                   newData="63"; 
                   break;
               // 100 is the top entry; "101" and above return null.
               case "100":
                   newData="64"; 
                   break;
               default:
                   break;
           }
           return newData; 
        }

        /// <summary>
        /// This builds the allowed color levels as decimal strings. It returns one list inside
        /// data, and that list is null on platform "04".
        /// </summary>
        public static object GetParameters(MDMControlRequest request)
        {
            IList<IList<string>> data = new List<IList<string>>();
            IList<string> values = new List<string>();

            
            
            // Platforms "00" and "05" get a fixed list of "0" to "100" without reading any file.
            if (request.Platform.Equals("00"))
            {
                try
                {
                    if (request != null)
                    {
                        // Adds 101 entries, "0" through "100", as decimal strings.
                        for (int i = 0; i <= 100; i++)
                        {
                            values.Add(i.ToString());
                        }
                    }
                }
                catch
                {
                    
                }
                
            }
            else if (request.Platform.Equals("01") || request.Platform.Equals("06")) 
            {
                // Reads cmd\<ModelName>.cmd under the current directory. If the file cannot be
                // opened or any step throws, the empty catch keeps values as it stood then. Here
                // that is the empty list, because entries are added only after the whole file has
                // been read.
                try
                {
                    using (StreamReader file =
                        new StreamReader(Directory.GetCurrentDirectory() + @"\cmd" + @"\" + request.ModelName + ".cmd"))
                    {
                    string line;
                    // iFrom and iTo receive the decoded low and high ends of the range; both start
                    // at -1.
                    int iFrom = -1;
                    int iTo = -1;
                    // The whole file is scanned, so the last "ki:" line sets the range. Once an
                    // "NA" line has set values to null, a later range line does not bring the list
                    // back.
                    while ((line = file.ReadLine()) != null)
                    {
                        if (line.Contains("ki:"))
                        {
                            string strLine = "";
                            // strLine ends as the last odd-indexed piece of a ':' split, so
                            // "ki:0064" gives "0064".
                            string[] strList = line.Split(new char[] {':'});
                            for (int k = 0; k < strList.Length; k++)
                            {
                                if (k%2 != 0)
                                    strLine = strList[k];
                            }
                            // "NA" marks the range as unreported on this model, and the list
                            // then gets the 0 to 100 default.
                            if (strLine.Contains("NA"))
                            {
                                values = null;
                            }
                            else
                            {
                                // Reads two hex digits at a time. The first pair sets the low end
                                // and every later pair overwrites the high end, so "0064" gives 0
                                // to 100 and "000A32" gives 0 to 50. A pair outside "00" to "64"
                                // converts to null, int.Parse then throws, and the catch leaves
                                // values empty.
                                for (int i = 0; i < strLine.Length; i += 2)
                                {
                                    if (i == 0)
                                    {
                                        iFrom = int.Parse(ConvertColorCLIToMDM(strLine.Substring(i, 2)));
                                    }
                                    else
                                    {
                                        iTo = int.Parse(ConvertColorCLIToMDM(strLine.Substring(i, 2)));
                                    }
                                }

                            }
                        }
                    }
                    // Adds iFrom to iTo inclusive; a low end above the high end adds nothing.
                    if (values != null)
                    {
                        for (; iFrom <= iTo; iFrom++)
                        {
                            values.Add(iFrom.ToString());
                        }
                    }
                    else
                    {
                        // values is null here, so a new list is needed before the default entries
                        // can be added.
                        values = new List<string>();
                        for (int i = 0; i <= 100; i++)
                        {
                            values.Add(i.ToString());
                        }
                    }
                    }
                }
                catch
                {

                }
            }
            else if (request.Platform.Equals("02")|| request.Platform.Equals("07"))
            {
                // Platforms "02" and "07" use the same file parsing and fallback as "01" and "06".
                try
                {
                    using (StreamReader file =
                        new StreamReader(Directory.GetCurrentDirectory() + @"\cmd" + @"\" + request.ModelName + ".cmd"))
                    {
                    string line;
                    int iFrom = -1;
                    int iTo = -1;
                    while ((line = file.ReadLine()) != null)
                    {
                        // As above, a line containing "ki:" anywhere counts as the color entry.
                        if (line.Contains("ki:"))
                        {
                            string strLine = "";
                            string[] strList = line.Split(new char[] { ':' });
                            for (int k = 0; k < strList.Length; k++)
                            {
                                if (k % 2 != 0)
                                    strLine = strList[k];
                            }
                            if (strLine.Contains("NA"))
                            {
                                values = null;
                            }
                            else
                            {
                                // Example: "0A50" gives iFrom 10 and iTo 80, so values gets "10"
                                // through "80".
                                for (int i = 0; i < strLine.Length; i += 2)
                                {
                                    if (i == 0)
                                    {
                                        iFrom = int.Parse(ConvertColorCLIToMDM(strLine.Substring(i, 2)));
                                    }
                                    else
                                    {
                                        iTo = int.Parse(ConvertColorCLIToMDM(strLine.Substring(i, 2)));
                                    }
                                }
                            }
                        }
                    }
                    // Inclusive fill from the decoded low end to the decoded high end.
                    if (values != null)
                    {
                        for (; iFrom <= iTo; iFrom++)
                        {
                            values.Add(iFrom.ToString());
                        }
                    }
                    else
                    {
                        // Rebuilds the list after an "NA" value left it null, then fills 0 to 100.
                        values = new List<string>();
                        for (int i = 0; i <= 100; i++)
                        {
                            values.Add(i.ToString());
                        }
                    }
                    }
                }
                catch
                {

                }
            }
            else if (request.iswebOSModel(request.Platform))
            {
                // Platforms for which request.iswebOSModel returns true, and which are not matched
                // above, parse the file in the same way.
                try
                {
                    using (StreamReader file =
                        new StreamReader(Directory.GetCurrentDirectory() + @"\cmd" + @"\" + request.ModelName + ".cmd"))
                    {
                    string line;
                    int iFrom = -1;
                    int iTo = -1;
                    while ((line = file.ReadLine()) != null)
                    {
                        if (line.Contains("ki:"))
                        {
                            string strLine = "";
                            string[] strList = line.Split(new char[] { ':' });
                            for (int k = 0; k < strList.Length; k++)
                            {
                                if (k % 2 != 0)
                                    strLine = strList[k];
                            }
                            // An "NA" anywhere in the value, not just the exact string, selects
                            // the default list.
                            if (strLine.Contains("NA"))
                            {
                                values = null;
                            }
                            else
                            {
                                for (int i = 0; i < strLine.Length; i += 2)
                                {
                                    if (i == 0)
                                    {
                                        // With a single pair such as "14", iFrom becomes 20 while
                                        // iTo stays -1, so the fill below adds nothing and the
                                        // list stays empty.
                                        iFrom = int.Parse(ConvertColorCLIToMDM(strLine.Substring(i, 2)));
                                    }
                                    else
                                    {
                                        iTo = int.Parse(ConvertColorCLIToMDM(strLine.Substring(i, 2)));
                                    }
                                }
                            }
                        }
                    }
                    // Fill runs only when no "NA" was seen; iFrom is consumed as the loop counter.
                    if (values != null)
                    {
                        for (; iFrom <= iTo; iFrom++)
                        {
                            values.Add(iFrom.ToString());
                        }
                    }
                    else
                    {
                        values = new List<string>();
                        for (int i = 0; i <= 100; i++)
                        {
                            values.Add(i.ToString());
                        }
                    }
                    }
                }
                catch
                {

                }
            }
            else if (request.Platform.Equals("04"))
            {
                // For platform "04" the result then holds a single null entry instead of a list.
                values = null;
            }
            else if (request.Platform.Equals("05"))
            {
                try
                {
                    // Same fixed 0 to 100 list as platform "00".
                    for (int i = 0; i <= 100; i++)
                    {
                        values.Add(i.ToString());
                    }
                }
                catch
                {

                }
            }
            else
            {
                // Any platform not matched above reads the .cmd file and decodes its range in the
                // same way.
                try
                {
                    using (StreamReader file =
                        new StreamReader(Directory.GetCurrentDirectory() + @"\cmd" + @"\" + request.ModelName + ".cmd"))
                    {
                    string line;
                    int iFrom = -1;
                    int iTo = -1;
                    while ((line = file.ReadLine()) != null)
                    {
                        if (line.Contains("ki:"))
                        {
                            string strLine = "";
                            string[] strList = line.Split(new char[] { ':' });
                            for (int k = 0; k < strList.Length; k++)
                            {
                                if (k % 2 != 0)
                                    strLine = strList[k];
                            }
                            // As in the other branches, "NA" leaves values null until after the
                            // read loop.
                            if (strLine.Contains("NA"))
                            {
                                values = null;
                            }
                            else
                            {
                                for (int i = 0; i < strLine.Length; i += 2)
                                {
                                    if (i == 0)
                                    {
                                        // The first two hex digits always set the low end of the
                                        // range.
                                        iFrom = int.Parse(ConvertColorCLIToMDM(strLine.Substring(i, 2)));
                                    }
                                    else
                                    {
                                        iTo = int.Parse(ConvertColorCLIToMDM(strLine.Substring(i, 2)));
                                    }
                                }
                            }
                        }
                    }
                    // Inclusive range fill, matching the other file branches.
                    if (values != null)
                    {
                        
                            for (; iFrom <= iTo; iFrom++)
                            {
                                values.Add(iFrom.ToString());
                            }
                        
                    }
                    else
                    {
                        // Default of 101 entries, "0" to "100", used when the model reports "NA".
                        values = new List<string>();
                        for (int i = 0; i <= 100; i++)
                        {
                            values.Add(i.ToString());
                        }
                    }
                    }
                }
                catch
                {

                }
            }
            // values is added whether it is a list or null, so the result holds exactly one entry.
            data.Add(values);
            
            
            return data;
        }
        
    }
}
