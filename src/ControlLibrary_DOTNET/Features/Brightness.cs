/*
 * Translates a brightness level between a decimal string from "0" to "100" and a two-digit
 * uppercase hexadecimal code, and passes each request to DriverHelper.Helper.HandleRequest with
 * the command code "kh". HandleRequest converts request.Settings for SetValue and sends "ff" for
 * any other command. GetParameters opens a per-model file named after req.ModelName in a cmd
 * folder under the current directory. It reads a line containing "kh:" and uses
 * ConvertBrightnessELSABEXToMDM to turn its two-digit codes into a minimum and a maximum, then
 * returns the decimal values in that range. Any exception in that process is caught, and whatever
 * the list holds at that moment is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using ControlLibrary_DOTNET.Common;

namespace ControlLibrary_DOTNET.Features
{
    /// <summary>
    /// Every member is static, so the class keeps no per-instance state. The command code is the
    /// only field, and GetParameters works only from its argument and the model file.
    /// </summary>
    public class Brightness
    {

        /// <summary>
        /// Sent with every request through HandleRequest. It is a static, writable field shared by
        /// all calls, so any change to it affects every later request.
        /// </summary>
        private static string _commandCode = "kh";


        /// <summary>
        /// Request Handler
        /// </summary>
        /// <param name="request">Object with all the request parameter </param>
        /// <returns>Reply from Display</returns>
        public static string HandleRequest(MDMControlRequest request)
        {
            // For SetValue, Settings must be a plain decimal string from "0" to "100". For
            // example, "75" becomes "4B". Values such as "101", "-1", "075" or "50.0" find no case
            // and give null, which is passed on as the data. A null Settings throws
            // NullReferenceException inside the converter. Any other command sends "ff".
            string requestData = (request.Command == MDMControlCommand.SetValue) ? ConvertBrightnessMDMToELSABEX(request.Settings) : "ff";
            // The helper receives the request, the command code and the chosen data. Its reply
            // string is returned unchanged.
            return DriverHelper.Helper.HandleRequest(request, _commandCode, requestData);
        }

        /// <summary>
        /// Maps a two-character hex code to its decimal value as an unpadded string. For example,
        /// "3C" is 3*16+12 = 60, giving "60". GetParameters uses it to turn range codes from the
        /// model file into numbers. Codes above "64", codes of the wrong length or non-hex text
        /// give null.
        /// </summary>
        private static string ConvertBrightnessELSABEXToMDM(String data)
        {
            string result = null;
            // ToUpper makes "3c" and "3C" equivalent. A null argument throws
            // NullReferenceException here.
            switch (data.ToUpper())
            {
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
                // The first code with a hex letter: "0A" is 10. From here on, the code digits no
                // longer match the decimal result.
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
                // "64" is 6*16+4 = 100, the highest listed code. "65" and above match nothing, and
                // the switch has no default.
                case "64":
                    result = "100";
                    break;
            }

            // null comes back for any unlisted code. In GetParameters that null reaches
            // Int32.Parse, which throws ArgumentNullException, and the catch block then handles
            // it.
            return result;
        }

        /// <summary>
        /// The reverse table: a decimal string becomes n as two uppercase hex digits, with a
        /// leading zero for values below 16. For example, "5" becomes "05" and "60" becomes "3C".
        /// The keys carry no leading zeros or spaces, so "05" or " 5" return null.
        /// </summary>
        private static string ConvertBrightnessMDMToELSABEX(String data)
        {
            string result = null;
            // Upper-casing has no effect on digit strings, but the call still throws
            // NullReferenceException when data is null.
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
                // "10" becomes "0A", the first output that needs a hex letter. The output stays
                // two characters wide for all 101 keys.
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
                // The highest accepted level. "100" maps to "64", and any larger number gives
                // null.
                case "100":
                    result = "64";
                    break;
            }

            // Unmatched input returns null, and HandleRequest sends that null on as the request
            // data.
            return result;
        }

        /// <summary>
        /// This method reads the output characteristics configured for a particular command
        /// </summary>
        /// <param name="req"></param>
        /// /// <returns>dynamic object with the output characteristics of an given commnd</returns>
        public static dynamic GetParameters(MDMControlRequest req)
        {
            // The outer list always receives exactly one inner list at the end of the method, even
            // when reading fails.
            IList<IList<string>> parameters = new List<IList<string>>();
            // Starts as an empty list. If the file cannot be read or no range is found, this empty
            // list is what gets returned.
            IList<string> readlist = new List<string>();
		    // Every step from building the path to filling the list runs inside this try. The
		    // catch block below handles any exception and lets the method go on to return readlist
		    // as it stands.
		    try {
                // GetCurrentDirectory gives the process's working directory, so the file is looked
                // up relative to wherever the process was started. The separators are backslashes.
                string cmdFileFolder = Directory.GetCurrentDirectory() + "\\cmd";
                // The path becomes <current directory>\cmd\<ModelName>.cmd. If req is null,
                // reading ModelName throws NullReferenceException. A missing file throws from the
                // StreamReader constructor. Either way the catch handles it and the result is one
                // empty list.
                StreamReader objReader = new StreamReader(cmdFileFolder + "\\" + req.ModelName + ".cmd");
                string sLine;
			    // Counter used only by the fallback that fills "0" to "100".
			    int count = 0;
			    // Min and max start at -1. If no line contains "kh:", min stays -1 and the loop
			    // after the read adds nothing.
			    int min=-1;
			    int max=-1;
                if (req != null)
                {
                    // Every line of the file is read, so when several lines contain "kh:", later
                    // lines overwrite the min and max set by earlier ones.
                    while ((sLine = objReader.ReadLine()) != null)
                    {
                        // Contains is an ordinal, case-sensitive substring test. "kh:" matches
                        // anywhere in the line, while "KH:" does not match.
                        if (sLine.Contains("kh:")) {
                            StringBuilder brightnessParameter = new StringBuilder();
                            // Ends up holding the last odd-indexed segment after splitting on ':'.
                            // For "kh:0064" that is "0064".
                            string para = "";
                            // For "kh:0064" the parts are "kh" and "0064". For "kh:00:x:64" they
                            // are "kh", "00", "x" and "64".
                            string[] subs = sLine.Split(':');
                            for (int i = 0; i < subs.Length; i++)
                            {
                                // Each odd index overwrites para, so the last odd segment wins.
                                // "kh:00:x:64" leaves para as "64", not "00".
                                if (i % 2 != 0)
                                    para = subs[i];
                            }
                            // A value containing "NA" sets readlist to null. This makes the else
                            // branch below apply, which fills a new list with 0 to 100.
                            if (para.Contains("NA")) {
                                // Nothing sets readlist back to a list inside the loop. If any
                                // matching line contains NA, the 0 to 100 fallback is used even
                                // when a later line has codes. If an exception occurs after this
                                // assignment, readlist is still null when it is added to
                                // parameters.
                                readlist = null;
                            } else {
                                // Walks para two characters at a time. An odd length such as "006"
                                // makes Substring throw ArgumentOutOfRangeException on the last
                                // step, the catch takes over, and no values are added.
                                for(int i = 0; i < para.Length; i+=2) {
                                // The first pair sets min and every later pair sets max, so the
                                // last pair wins. For example, "0A1432" gives min 10 and max 50,
                                // because "32" overwrites the 20 from "14". An unlisted pair such
                                // as "FF" makes Parse throw, and the catch takes over.
                                if (i == 0) 
                                    min = Int32.Parse(ConvertBrightnessELSABEXToMDM(para.Substring(i, 2)));
                                else
                                    max = Int32.Parse(ConvertBrightnessELSABEXToMDM(para.Substring(i, 2)));
                                }
                            }
                        }
                    }
                    // This branch runs when no NA value was seen. It turns the min and max found
                    // in the file into the list of values.
                    if (readlist != null)
                    {
                        // min >= 0 skips the loop when no range was read. If min exceeds max,
                        // nothing is added: "6400" gives min 100 and max 0. A two-character "32"
                        // sets min to 50 but leaves max at -1, so the list stays empty. With
                        // "0A32" the list holds "10" through "50".
                        while (min >= 0 && min <= max)
                        {
                            // min + "" produces an unpadded decimal string, the same form as the
                            // keys of ConvertBrightnessMDMToELSABEX. Any listed value can
                            // therefore be sent back through SetValue.
                            readlist.Add(min + "");
                            min++;
                        }
                    }
                    else
                    {
                        // This branch is reached only when readlist is null, so a new list is
                        // made before the values are added.
                        readlist = new List<string>();
                        // Runs while count is at most 100, so the fallback list holds the 101
                        // strings "0" through "100".
                        while (count <= 100)
                        {
                            readlist.Add(count + "");
                            count++;
                        }
                    }

                }
            }
            catch
            {
            }

            // readlist is a filled list, an empty list when the file was missing, had no match or
            // gave an empty range, or null when an exception followed an NA value.
            parameters.Add(readlist);
            // A new structure is built on each call, so the file is read again every time and
            // changes to it take effect on the next call.
            return parameters;
        }
    }
}
