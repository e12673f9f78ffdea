/*
 * Turns a blue white-balance offset request into command data and passes it, with the fixed code
 * "sz", to the shared request handler, and also builds the list of values a model accepts for that
 * setting. A write request turns the decimal value in Settings into a two-digit uppercase hex
 * string, while a read request sends the fixed query "ff". On platform "06", or when the request's
 * webOS 2.0 check is true, both paths put "01 " in front of the data. Two large switch tables
 * convert between decimal text 0–127 and hex pairs "00"–"7F", each direction the reverse of the
 * other. GetParameters reads the model's .cmd file, finds the "sz:" entry, and turns its hex range
 * into a list of decimal strings, with a full 0–127 list when the entry says "NA".
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using SuperSignControl.DotnetLib.DriverHelper;
using SuperSignControl.DotnetLib.Common;

namespace SuperSignControl.DotnetLib.Features
{
     /// <summary>
     /// Every member is static and holds no changing state, so calls can arrive in any order and
     /// callers never need an instance.
     /// </summary>
     public class WhiteBalanceBlueOffset{

        /// <summary>
        /// The same code is sent with each request and is the key GetParameters looks for, as
        /// "sz:", in the model's .cmd file, so the two must match.
        /// </summary>
        private static string _commandCode = "sz";
        /// <summary>
        /// Only MDMControlCommand.SetValue builds a write payload; any other command value gets the
        /// read payload. The data string is built first and then given to Helper.HandleRequest
        /// together with the request and command code.
        /// </summary>
        public static string HandleRequest(MDMControlRequest request)
        {            
            // For example, a SetValue request with Settings "100" on platform "06" gives "01 64",
            // and a read on the same platform gives "01 ff".
            var data = (request.Command == MDMControlCommand.SetValue) ? ConvertWBBlueOffsetChangeModeCLIToMDM(request) : GetWBBlueOffsetChangeModeCLIToMDM(request);
            // This method adds nothing to the handler's return value; the string comes back as
            // Helper.HandleRequest returns it.
            return Helper.HandleRequest(request, _commandCode, data);

        }

         /// <summary>
         /// Builds the read payload, which ignores Settings: either "ff" alone or "01 ff",
         /// depending on the platform check.
         /// </summary>
         private static string GetWBBlueOffsetChangeModeCLIToMDM(MDMControlRequest data)
         {
             var dataToProcess = new StringBuilder();

             // The platform is compared as the exact text "06"; any other value falls back to the
             // iswebOS20Model result for the same platform string.
             if (data.Platform.Equals("06") || data.iswebOS20Model(data.Platform))
             {
                 // The mode converter always gets "ON" here, so the prefix is always "01", and the
                 // space after it separates the prefix from the value.
                 dataToProcess.Append(ConvertWhiteBalanceBlueOffsetModeCLIToMDM("ON"));
                 dataToProcess.Append(" ");
             }

             // The lower-case "ff" is the read marker, written straight into the payload and not
             // taken from either conversion table.
             dataToProcess.Append("ff");

             return dataToProcess.ToString();
         }

         /// <summary>
         /// Builds the write payload: the same optional "01 " prefix as the read path, then the hex
         /// form of request.Settings.
         /// </summary>
         private static string ConvertWBBlueOffsetChangeModeCLIToMDM(MDMControlRequest data)
         {
             var dataToProcess = new StringBuilder();

             // The same platform rule as the read path, so reads and writes on one device carry
             // the same prefix.
             if (data.Platform.Equals("06") || data.iswebOS20Model(data.Platform))
             {
                 dataToProcess.Append(ConvertWhiteBalanceBlueOffsetModeCLIToMDM("ON"));
                 dataToProcess.Append(" ");

             }

             // Settings must be a canonical decimal string from "0" to "127". Any other value,
             // such as "128", "-1" or "007", gives null from the table. StringBuilder.Append of a
             // null string adds nothing, so the payload then becomes just "01 " or an empty
             // string.
             dataToProcess.Append(ConvertWhiteBalanceBlueOffsetMDMToCLI(data.Settings));

             return dataToProcess.ToString();
         }

         /// <summary>
         /// Maps "ON" to "01" and "OFF" to "00", in any letter case because of ToUpper. Any other
         /// text returns null, and a null argument throws when ToUpper is called.
         /// </summary>
         private static string ConvertWhiteBalanceBlueOffsetModeCLIToMDM(string data)
         {
             string returnValue = null;
             // Upper-casing before comparing is what lets "on" or "On" match as well.
             if (data.ToUpper() == "ON")
                 returnValue = "01";
             else if (data.ToUpper() == "OFF")
                 returnValue = "00";
             else
                 returnValue = null;
             return returnValue;
         }

         /// <summary>
         /// Takes a value as it comes back from the device and converts its hex part to decimal.
         /// Input longer than two characters is read from offset 2, so "0164" uses "64" and gives
         /// "100", while a two-character input like "7F" is converted whole and gives "127".
         /// </summary>
         private static string ConvertWBBlueOffsetChangeModeMDMToCLI(string data)
         {
             var dataToProcess = new StringBuilder();
             // The length test picks between the prefixed form with its value at offset 2 and a
             // bare hex pair.
             if (data.Length > 2)
                 dataToProcess.Append(ConvertWhiteBalanceBlueOffsetCLIToMDM(data.Substring(2, 2)));
             else
                 dataToProcess.Append(ConvertWhiteBalanceBlueOffsetCLIToMDM(data));

             return dataToProcess.ToString();
         }
         /// <summary>
         /// Converts a two-digit hex pair in the range "00" to "7F" into decimal text, "0" to
         /// "127". Lower-case digits are accepted because of ToUpper, but no leading zero is kept
         /// in the output ("0A" gives "10").
         /// </summary>
         private static string ConvertWhiteBalanceBlueOffsetCLIToMDM(string data) {
             string ioData = null;
             // The table lists every pair from "00" to "7F" and nothing else. "80" to "FF", a
             // single digit such as "5", or three characters all fall through and return null.
             // GetParameters passes that null to Int32.Parse, which throws, and its catch block
             // then handles the exception.
             switch (data.ToUpper()) {
                 case "00":
                     ioData = "0";
                     break;
                 case "01":
                     ioData = "1";
                     break;
                 case "02":
                     ioData = "2";
                     break;
                 case "03":
                     ioData = "3";
                     break;
                 case "04":
                     ioData = "4";
                     break;
                 case "05":
                     ioData = "5";
                     break;
                 case "06":
                     ioData = "6";
                     break;
                 case "07":
                     ioData = "7";
                     break;
                 case "08":
                     ioData = "8";
                     break;
                 case "09":
                     ioData = "9";
                     break;
                 case "0A":
                     ioData = "10";
                     break;
                 case "0B":
                     ioData = "11";
                     break;
                 case "0C":
                     ioData = "12";
                     break;
                 case "0D":
                     ioData = "13";
                     break;
                 case "0E":
                     ioData = "14";
                     break;
                 case "0F":
                     ioData = "15";
                     break;
                 case "10":
                     ioData = "16";
                     break;
                 case "11":
                     ioData = "17";
                     break;
                 case "12":
                     ioData = "18";
                     break;
                 case "13":
                     ioData = "19";
                     break;
                 case "14":
                     ioData = "20";
                     break;
                 case "15":
                     ioData = "21";
                     break;
                 case "16":
                     ioData = "22";
                     break;
                 case "17":
                     ioData = "23";
                     break;
                 case "18":
                     ioData = "24";
                     break;
                 case "19":
                     ioData = "25";
                     break;
                 case "1A":
                     ioData = "26";
                     break;
                 case "1B":
                     ioData = "27";
                     break;
                 case "1C":
                     ioData = "28";
                     break;
                 case "1D":
                     ioData = "29";
                     break;
                 case "1E":
                     ioData = "30";
                     break;
                 case "1F":
                     ioData = "31";
                     break;
                 case "20":
                     ioData = "32";
                     break;
                 case "21":
                     ioData = "33";
                     break;
                 case "22":
                     ioData = "34";
                     break;
                 case "23":
                     ioData = "35";
                     break;
                 case "24":
                     ioData = "36";
                     break;
                 case "25":
                     ioData = "37";
                     break;
                 case "26":
                     ioData = "38";
                     break;
                 case "27":
                     ioData = "39";
                     break;
                 case "28":
                     ioData = "40";
                     break;
                 case "29":
                     ioData = "41";
                     break;
                 case "2A":
                     ioData = "42";
                     break;
                 case "2B":
                     ioData = "43";
                     break;
                 case "2C":
                     ioData = "44";
                     break;
                 case "2D":
                     ioData = "45";
                     break;
                 case "2E":
                     ioData = "46";
                     break;
                 case "2F":
                     ioData = "47";
                     break;
                 case "30":
                     ioData = "48";
                     break;
                 case "31":
                     ioData = "49";
                     break;
                 case "32":
                     ioData = "50";
                     break;
                 case "33":
                     ioData = "51";
                     break;
                 case "34":
                     ioData = "52";
                     break;
                 case "35":
                     ioData = "53";
                     break;
                 case "36":
                     ioData = "54";
                     break;
                 case "37":
                     ioData = "55";
                     break;
                 case "38":
                     ioData = "56";
                     break;
                 case "39":
                     ioData = "57";
                     break;
                 case "3A":
                     ioData = "58";
                     break;
                 case "3B":
                     ioData = "59";
                     break;
                 case "3C":
                     ioData = "60";
                     break;
                 case "3D":
                     ioData = "61";
                     break;
                 case "3E":
                     ioData = "62";
                     break;
                 case "3F":
                     ioData = "63";
                     break;
                 case "40":
                     ioData = "64";
                     break;
                 case "41":
                     ioData = "65";
                     break;
                 case "42":
                     ioData = "66";
                     break;
                 case "43":
                     ioData = "67";
                     break;
                 case "44":
                     ioData = "68";
                     break;
                 case "45":
                     ioData = "69";
                     break;
                 case "46":
                     ioData = "70";
                     break;
                 case "47":
                     ioData = "71";
                     break;
                 case "48":
                     ioData = "72";
                     break;
                 case "49":
                     ioData = "73";
                     break;
                 case "4A":
                     ioData = "74";
                     break;
                 case "4B":
                     ioData = "75";
                     break;
                 case "4C":
                     ioData = "76";
                     break;
                 case "4D":
                     ioData = "77";
                     break;
                 case "4E":
                     ioData = "78";
                     break;
                 case "4F":
                     ioData = "79";
                     break;
                 case "50":
                     ioData = "80";
                     break;
                 case "51":
                     ioData = "81";
                     break;
                 case "52":
                     ioData = "82";
                     break;
                 case "53":
                     ioData = "83";
                     break;
                 case "54":
                     ioData = "84";
                     break;
                 case "55":
                     ioData = "85";
                     break;
                 case "56":
                     ioData = "86";
                     break;
                 case "57":
                     ioData = "87";
                     break;
                 case "58":
                     ioData = "88";
                     break;
                 case "59":
                     ioData = "89";
                     break;
                 case "5A":
                     ioData = "90";
                     break;
                 case "5B":
                     ioData = "91";
                     break;
                 case "5C":
                     ioData = "92";
                     break;
                 case "5D":
                     ioData = "93";
                     break;
                 case "5E":
                     ioData = "94";
                     break;
                 case "5F":
                     ioData = "95";
                     break;
                 case "60":
                     ioData = "96";
                     break;
                 case "61":
                     ioData = "97";
                     break;
                 case "62":
                     ioData = "98";
                     break;
                 case "63":
                     ioData = "99";
                     break;
                 case "64":
                     ioData = "100";
                     break;
                 case "65":
                     ioData = "101";
                     break;
                 case "66":
                     ioData = "102";
                     break;
                 case "67":
                     ioData = "103";
                     break;
                 case "68":
                     ioData = "104";
                     break;
                 case "69":
                     ioData = "105";
                     break;
                 case "6A":
                     ioData = "106";
                     break;
                 case "6B":
                     ioData = "107";
                     break;
                 case "6C":
                     ioData = "108";
                     break;
                 case "6D":
                     ioData = "109";
                     break;
                 case "6E":
                     ioData = "110";
                     break;
                 case "6F":
                     ioData = "111";
                     break;
                 case "70":
                     ioData = "112";
                     break;
                 case "71":
                     ioData = "113";
                     break;
                 case "72":
                     ioData = "114";
                     break;
                 case "73":
                     ioData = "115";
                     break;
                 case "74":
                     ioData = "116";
                     break;
                 case "75":
                     ioData = "117";
                     break;
                 case "76":
                     ioData = "118";
                     break;
                 case "77":
                     ioData = "119";
                     break;
                 case "78":
                     ioData = "120";
                     break;
                 case "79":
                     ioData = "121";
                     break;
                 case "7A":
                     ioData = "122";
                     break;
                 case "7B":
                     ioData = "123";
                     break;
                 case "7C":
                     ioData = "124";
                     break;
                 case "7D":
                     ioData = "125";
                     break;
                 case "7E":
                     ioData = "126";
                     break;
                 case "7F":
                     ioData = "127";
                     break;
             }
             // Null here means the pair was outside the table; each caller has to expect it.
             return ioData;
         }

         /// <summary>
         /// The reverse of the table above: decimal text "0" to "127" becomes a two-digit uppercase
         /// hex pair, so "9" gives "09" and "127" gives "7F". The output is always two characters
         /// wide, which keeps the payload a fixed size.
         /// </summary>
         private static string ConvertWhiteBalanceBlueOffsetMDMToCLI(string data)
         {
             string ioData = null;
             // Matching is on exact text, so "+5", " 5" or "05" do not match and return null.
             // ToUpper has no effect on digits, but a null Settings value still throws here before
             // any case is checked.
             switch (data.ToUpper()) {
                 case "0":
                     ioData = "00";
                     break;
                 case "1":
                     ioData = "01";
                     break;
                 case "2":
                     ioData = "02";
                     break;
                 case "3":
                     ioData = "03";
                     break;
                 case "4":
                     ioData = "04";
                     break;
                 case "5":
                     ioData = "05";
                     break;
                 case "6":
                     ioData = "06";
                     break;
                 case "7":
                     ioData = "07";
                     break;
                 case "8":
                     ioData = "08";
                     break;
                 case "9":
                     ioData = "09";
                     break;
                 case "10":
                     ioData = "0A";
                     break;
                 case "11":
                     ioData = "0B";
                     break;
                 case "12":
                     ioData = "0C";
                     break;
                 case "13":
                     ioData = "0D";
                     break;
                 case "14":
                     ioData = "0E";
                     break;
                 case "15":
                     ioData = "0F";
                     break;
                 case "16":
                     ioData = "10";
                     break;
                 case "17":
                     ioData = "11";
                     break;
                 case "18":
                     ioData = "12";
                     break;
                 case "19":
                     ioData = "13";
                     break;
                 case "20":
                     ioData = "14";
                     break;
                 case "21":
                     ioData = "15";
                     break;
                 case "22":
                     ioData = "16";
                     break;
                 case "23":
                     ioData = "17";
                     break;
                 case "24":
                     ioData = "18";
                     break;
                 case "25":
                     ioData = "19";
                     break;
                 case "26":
                     ioData = "1A";
                     break;
                 case "27":
                     ioData = "1B";
                     break;
                 case "28":
                     ioData = "1C";
                     break;
                 case "29":
                     ioData = "1D";
                     break;
                 case "30":
                     ioData = "1E";
                     break;
                 case "31":
                     ioData = "1F";
                     break;
                 case "32":
                     ioData = "20";
                     break;
                 case "33":
                     ioData = "21";
                     break;
                 case "34":
                     ioData = "22";
                     break;
                 case "35":
                     ioData = "23";
                     break;
                 case "36":
                     ioData = "24";
                     break;
                 case "37":
                     ioData = "25";
                     break;
                 case "38":
                     ioData = "26";
                     break;
                 case "39":
                     ioData = "27";
                     break;
                 case "40":
                     ioData = "28";
                     break;
                 case "41":
                     ioData = "29";
                     break;
                 case "42":
                     ioData = "2A";
                     break;
                 case "43":
                     ioData = "2B";
                     break;
                 case "44":
                     ioData = "2C";
                     break;
                 case "45":
                     ioData = "2D";
                     break;
                 case "46":
                     ioData = "2E";
                     break;
                 case "47":
                     ioData = "2F";
                     break;
                 case "48":
                     ioData = "30";
                     break;
                 case "49":
                     ioData = "31";
                     break;
                 case "50":
                     ioData = "32";
                     break;
                 case "51":
                     ioData = "33";
                     break;
                 case "52":
                     ioData = "34";
                     break;
                 case "53":
                     ioData = "35";
                     break;
                 case "54":
                     ioData = "36";
                     break;
                 case "55":
                     ioData = "37";
                     break;
                 case "56":
                     ioData = "38";
                     break;
                 case "57":
                     ioData = "39";
                     break;
                 case "58":
                     ioData = "3A";
                     break;
                 case "59":
                     ioData = "3B";
                     break;
                 case "60":
                     ioData = "3C";
                     break;
                 case "61":
                     ioData = "3D";
                     break;
                 case "62":
                     ioData = "3E";
                     break;
                 case "63":
                     ioData = "3F";
                     break;
                 case "64":
                     ioData = "40";
                     break;
                 case "65":
                     ioData = "41";
                     break;
                 case "66":
                     ioData = "42";
                     break;
                 case "67":
                     ioData = "43";
                     break;
                 case "68":
                     ioData = "44";
                     break;
                 case "69":
                     ioData = "45";
                     break;
                 case "70":
                     ioData = "46";
                     break;
                 case "71":
                     ioData = "47";
                     break;
                 case "72":
                     ioData = "48";
                     break;
                 case "73":
                     ioData = "49";
                     break;
                 case "74":
                     ioData = "4A";
                     break;
                 case "75":
                     ioData = "4B";
                     break;
                 case "76":
                     ioData = "4C";
                     break;
                 case "77":
                     ioData = "4D";
                     break;
                 case "78":
                     ioData = "4E";
                     break;
                 case "79":
                     ioData = "4F";
                     break;
                 case "80":
                     ioData = "50";
                     break;
                 case "81":
                     ioData = "51";
                     break;
                 case "82":
                     ioData = "52";
                     break;
                 case "83":
                     ioData = "53";
                     break;
                 case "84":
                     ioData = "54";
                     break;
                 case "85":
                     ioData = "55";
                     break;
                 case "86":
                     ioData = "56";
                     break;
                 case "87":
                     ioData = "57";
                     break;
                 case "88":
                     ioData = "58";
                     break;
                 case "89":
                     ioData = "59";
                     break;
                 case "90":
                     ioData = "5A";
                     break;
                 case "91":
                     ioData = "5B";
                     break;
                 case "92":
                     ioData = "5C";
                     break;
                 case "93":
                     ioData = "5D";
                     break;
                 case "94":
                     ioData = "5E";
                     break;
                 case "95":
                     ioData = "5F";
                     break;
                 case "96":
                     ioData = "60";
                     break;
                 case "97":
                     ioData = "61";
                     break;
                 case "98":
                     ioData = "62";
                     break;
                 case "99":
                     ioData = "63";
                     break;
                 case "100":
                     ioData = "64";
                     break;
                 case "101":
                     ioData = "65";
                     break;
                 case "102":
                     ioData = "66";
                     break;
                 case "103":
                     ioData = "67";
                     break;
                 case "104":
                     ioData = "68";
                     break;
                 case "105":
                     ioData = "69";
                     break;
                 case "106":
                     ioData = "6A";
                     break;
                 case "107":
                     ioData = "6B";
                     break;
                 case "108":
                     ioData = "6C";
                     break;
                 case "109":
                     ioData = "6D";
                     break;
                 case "110":
                     ioData = "6E";
                     break;
                 case "111":
                     ioData = "6F";
                     break;
                 case "112":
                     ioData = "70";
                     break;
                 case "113":
                     ioData = "71";
                     break;
                 case "114":
                     ioData = "72";
                     break;
                 case "115":
                     ioData = "73";
                     break;
                 case "116":
                     ioData = "74";
                     break;
                 case "117":
                     ioData = "75";
                     break;
                 case "118":
                     ioData = "76";
                     break;
                 case "119":
                     ioData = "77";
                     break;
                 case "120":
                     ioData = "78";
                     break;
                 case "121":
                     ioData = "79";
                     break;
                 case "122":
                     ioData = "7A";
                     break;
                 case "123":
                     ioData = "7B";
                     break;
                 case "124":
                     ioData = "7C";
                     break;
                 case "125":
                     ioData = "7D";
                     break;
                 case "126":
                     ioData = "7E";
                     break;
                 case "127":
                     ioData = "7F";
                     break;
             }
             // Null means the value was outside 0–127 or not written in canonical form. The write
             // path then appends nothing for the value.
             return ioData;
         }
         /// <summary>
         /// The result is a list of lists. When the file is read without error it holds exactly one
         /// inner list of decimal strings. When any exception is thrown, the catch block leaves the
         /// outer list empty.
         /// </summary>
         public static Object GetParameters(MDMControlRequest req)
         {
             // The outer list only gets its single entry at the very end of the try block, so any
             // earlier exception leaves it empty.
             IList<IList<string>> parametersList = new List<IList<string>>();
             // This list starts empty and non-null, and null is later used as the flag for an "NA"
             // entry.
             IList<string> parametersValues = new List<string>();
             try
             {
                 // An empty CmdPath means the "cmd" folder under the process's current directory.
                 // Any other value is used as given, and the backslash separators are added here
                 // by hand.
                 var modelPath = (req.CmdPath == "") ? Directory.GetCurrentDirectory() + @"\cmd": req.CmdPath;
                 // The file name is the request's ModelName with ".cmd" added, for example
                 // "cmd\ABC.cmd" for model "ABC". A missing file makes the StreamReader
                 // constructor throw, and the catch block handles it.
                 StreamReader sr = new StreamReader(modelPath + @"\" + req.ModelName + ".cmd");
                 string line;
                 // -1 marks "no range found". If no line matches, min stays -1 and the loop below
                 // adds nothing.
                 int rangeMinVal = -1; 
                 // The maximum starts at -1 as well. An entry with just one hex pair, such as
                 // "sz:00", sets only the minimum to 0, so 0 <= -1 is false and the list stays
                 // empty.
                 int rangeMaxVal = -1;
                 // The using block disposes the reader once the loop ends or throws, so the file
                 // is not left open by the catch block.
                 using (sr)
                 while ((line = sr.ReadLine()) != null)
                 {

                     // Any line containing "sz:" anywhere counts as a match. Every matching line
                     // is processed, so a later match overwrites the range taken from an earlier
                     // one.
                     if (line.Contains("sz:"))
                     {
                       
                         var output = "";
                         char[] splitter = { ':' };
                         // For "sz:007F" the split gives ["sz", "007F"]. Only pieces at odd
                         // indexes are kept, and the last one wins, so "007F" becomes the output.
                         var resRows = line.Split(splitter);
                         for (int i = 0; i < resRows.Length; i++)
                         {
                             // With a single colon this keeps the text after it. With more colons
                             // it keeps the piece at the highest odd index, not the last piece
                             // overall.
                             if (i % 2 != 0) output = resRows[i];
                         }
                         // "NA" anywhere in the value switches to the full default range. Once set
                         // to null the list stays null even if a later matching line has a real
                         // range, and that later line's range values are then not used.
                         if(output.Contains("NA")) {
                             // Setting the list to null only marks the "NA" case. It is replaced
                             // with a fresh list after the loop, so nothing later adds to the null
                             // reference.
                             parametersValues = null;
                             
                         }
                         else
                         {
                             // The value is read two characters at a time. The first pair gives
                             // the minimum and every later pair overwrites the maximum, so in
                             // "001040" the minimum is 0 and the maximum is 0x40 = 64. An
                             // odd-length value makes Substring throw, and the catch block handles
                             // it.
                             for (int i = 0; i < output.Length; i = i + 2)
                             {
                                if (i == 0)
                                {
                                    // Each pair goes through the hex table and then Int32.Parse. A
                                    // pair outside "00"–"7F" gives null, and Int32.Parse(null)
                                    // throws, which ends the whole read inside the catch block.
                                    rangeMinVal = Int32.Parse(ConvertWhiteBalanceBlueOffsetCLIToMDM(output.Substring(i, 2)));
                                }
                                else if(output.Substring(i, 2).Equals("FE"))
                                {
                                    // "FE" as the upper bound is treated as the highest value in
                                    // the table. The output is replaced with "007F" and read again
                                    // at the same offset, so for a four-character entry like
                                    // "00FE" the offset is 2, the pair is "7F", and the maximum
                                    // becomes 127.
                                    output = "007F";
                                    rangeMaxVal = Int32.Parse(ConvertWhiteBalanceBlueOffsetCLIToMDM(output.Substring(i, 2)));
                                }
                                else
                                {
                                    // A normal upper pair is used as given. For "0A64", the
                                    // minimum is 10, the maximum is 100, and the list holds 91
                                    // values.
                                    rangeMaxVal = Int32.Parse(ConvertWhiteBalanceBlueOffsetCLIToMDM(output.Substring(i, 2)));
                                }
                                 
                             }
                         }
                     }
                 }

                 // A non-null list means no "NA" entry was seen, so the range taken from the file
                 // decides the contents.
                 if (parametersValues != null)
                 {
                     // The -1 start value stops the loop when no entry was found. The loop also
                     // adds nothing when the minimum is greater than the maximum. For a minimum of
                     // 0 and a maximum of 127 it adds "0" through "127", which is 128 strings.
                     while (rangeMinVal >= 0 && rangeMinVal <= rangeMaxVal)
                     {
                         parametersValues.Add(rangeMinVal.ToString());
                         rangeMinVal++;
                     }
                 }
                 else
                 {
                     // When the entry is "NA", the default list covers every decimal value the
                     // conversion tables accept, "0" to "127", so the two always agree.
                     parametersValues = new List<string>();
                     for (int i = 0; i < 128; i++)
                         parametersValues.Add(i.ToString());
                 }

                 // This line runs only after the file has been read without an exception, which is
                 // why a failed read returns an outer list with no inner list at all.
                 parametersList.Add(parametersValues);
             }
             catch { }
             // Errors are not reported. A missing file, a bad hex pair or an odd-length value all
             // return an empty outer list, which callers must tell apart from a one-element list
             // whose inner list is empty.
             return parametersList;
         }

    }



}
