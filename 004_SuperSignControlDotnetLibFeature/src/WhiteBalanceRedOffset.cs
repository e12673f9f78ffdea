/*
 * Converts white balance red offset requests into "sx" command data for Helper.HandleRequest and
 * reports the range of offsets a model supports. HandleRequest picks the set or the get builder.
 * Both builders put "01 " in front when the request's platform is "06" or its iswebOS20Model check
 * passes, then append either the hex form of the setting or "ff". Two large tables translate
 * between hex codes "00" to "7F" and decimal strings "0" to "127", one in each direction.
 * GetParameters reads the model's .cmd file, turns the first and last hex pairs of its "sx:" line
 * into a minimum and a maximum, and lists every decimal value between them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;


namespace SuperSignControl.DotnetLib.Features
{
    
    public class WhiteBalanceRedOffset
    {
        /// <summary>
        /// Passed to Helper.HandleRequest on every call. GetParameters searches for the literal
        /// "sx:" rather than reading this field.
        /// </summary>
        private static string _commandCode = "sx";
        
        #region HandleRequest
        
        public static string HandleRequest(MDMControlRequest request)
        {
            // Only SetValue takes the set builder. Every other command takes the get builder and
            // sends "ff" data.
            string data = request.Command == MDMControlCommand.SetValue ? ConvertWBRedOffsetChangeModeCLIToMDM(request) : GetWBRedOffsetChangeModeCLIToMDM(request);
            return Helper.HandleRequest(request, _commandCode, data);
        }
        #endregion

        #region HandleSetRequest

        /// <summary>
        /// Builds read data: "01 ff" when the platform check passes, otherwise "ff". The "01" comes
        /// from passing "TXT_ON" through ConvertWhiteBalanceRedOffsetModeCLIToMDM, and the space
        /// separates it from the value. A null Platform throws from Equals before anything is
        /// appended.
        /// </summary>
        private static string GetWBRedOffsetChangeModeCLIToMDM(MDMControlRequest data)
        {
            var mdmData = new System.Text.StringBuilder();
            // "06" is an exact, case-sensitive string match. The second test is left to the
            // request's own iswebOS20Model method.
            if (data.Platform.Equals("06") || data.iswebOS20Model(data.Platform)) 
            {
                mdmData.Append(ConvertWhiteBalanceRedOffsetModeCLIToMDM("TXT_ON"));
                    mdmData.Append(" ");
            }            
            
            mdmData.Append("ff");


            return mdmData.ToString();
        }

        /// <summary>
        /// Builds write data. Settings "50" becomes "01 32" when the platform check passes,
        /// otherwise just "32". A setting outside "0" to "127" converts to null, StringBuilder
        /// appends nothing for a null string, and the data is then "01 " or empty.
        /// </summary>
        private static string ConvertWBRedOffsetChangeModeCLIToMDM(MDMControlRequest data)
        {
            var mdmData = new System.Text.StringBuilder();
            if (data.Platform.Equals("06") || data.iswebOS20Model(data.Platform))
            {
                mdmData.Append(ConvertWhiteBalanceRedOffsetModeCLIToMDM("TXT_ON"));
                mdmData.Append(" ");
            }


            // Settings must be an unpadded decimal string: "5" maps to "05", but "05" or "+5" find
            // no case and give null.
            mdmData.Append(ConvertWhiteBalanceRedOffsetMDMToCLI(data.Settings));

            return mdmData.ToString();
        }

        /// <summary>
        /// Both callers pass the constant "TXT_ON", so it returns "01" on every shown path.
        /// "TXT_OFF" would give "00", and anything else null.
        /// </summary>
        private static string ConvertWhiteBalanceRedOffsetModeCLIToMDM(string data)
        {
            string returnData = null;
            if (data.ToUpper() == "TXT_ON") 
            {
                returnData = "01";
            } 
            else if (data.ToUpper() == "TXT_OFF")
            { 
                returnData = "00";
            }
            return returnData;
        }

        /// <summary>
        /// Input longer than two characters is read at positions 2 and 3, so "0132" gives "32" and
        /// then "50". A three-character input makes Substring(2, 2) throw
        /// ArgumentOutOfRangeException. Input of two characters or fewer is converted whole.
        /// </summary>
        private static string ConvertWBRedOffsetChangeModeMDMToCLI(string data)
        {
            var cliData = new System.Text.StringBuilder();

            if (data.Length > 2)
            {
                cliData.Append(ConvertWhiteBalanceRedOffsetCLIToMDM(data.Substring(2, 2)));
            }
            else
            {
                cliData.Append(ConvertWhiteBalanceRedOffsetCLIToMDM(data));
            }
            return cliData.ToString();
        }


        /// <summary>
        /// Maps one two-digit hex code to its decimal string: "1E" gives "30". The input is
        /// upper-cased first, so "1e" works too. Codes above "7F", single digits such as "5", and
        /// longer strings give null. GetParameters hands the result to int.Parse, which throws on
        /// null.
        /// </summary>
        private static string ConvertWhiteBalanceRedOffsetCLIToMDM(string data)
        {
            string returnData = null;
            switch (data.ToUpper())
            {
                case "00":
                    returnData = "0";
                    break;
                case "01":
                    returnData = "1";
                    break;
                case "02":
                    returnData = "2";
                    break;
                case "03":
                    returnData = "3";
                    break;
                case "04":
                    returnData = "4";
                    break;
                case "05":
                    returnData = "5";
                    break;
                case "06":
                    returnData = "6";
                    break;
                case "07":
                    returnData = "7";
                    break;
                case "08":
                    returnData = "8";
                    break;
                case "09":
                    returnData = "9";
                    break;
                // First case with a letter digit: hex 0A is 10.
                case "0A":
                    returnData = "10";
                    break;
                case "0B":
                    returnData = "11";
                    break;
                case "0C":
                    returnData = "12";
                    break;
                case "0D":
                    returnData = "13";
                    break;
                case "0E":
                    returnData = "14";
                    break;
                case "0F":
                    returnData = "15";
                    break;
                case "10":
                    returnData = "16";
                    break;
                case "11":
                    returnData = "17";
                    break;
                case "12":
                    returnData = "18";
                    break;
                case "13":
                    returnData = "19";
                    break;
                case "14":
                    returnData = "20";
                    break;
                case "15":
                    returnData = "21";
                    break;
                case "16":
                    returnData = "22";
                    break;
                case "17":
                    returnData = "23";
                    break;
                case "18":
                    returnData = "24";
                    break;
                case "19":
                    returnData = "25";
                    break;
                case "1A":
                    returnData = "26";
                    break;
                case "1B":
                    returnData = "27";
                    break;
                case "1C":
                    returnData = "28";
                    break;
                case "1D":
                    returnData = "29";
                    break;
                case "1E":
                    returnData = "30";
                    break;
                case "1F":
                    returnData = "31";
                    break;
                // Each case follows high digit × 16 + low digit, so "20" gives 32.
                case "20":
                    returnData = "32";
                    break;
                case "21":
                    returnData = "33";
                    break;
                case "22":
                    returnData = "34";
                    break;
                case "23":
                    returnData = "35";
                    break;
                case "24":
                    returnData = "36";
                    break;
                case "25":
                    returnData = "37";
                    break;
                case "26":
                    returnData = "38";
                    break;
                case "27":
                    returnData = "39";
                    break;
                case "28":
                    returnData = "40";
                    break;
                case "29":
                    returnData = "41";
                    break;
                case "2A":
                    returnData = "42";
                    break;
                case "2B":
                    returnData = "43";
                    break;
                case "2C":
                    returnData = "44";
                    break;
                case "2D":
                    returnData = "45";
                    break;
                case "2E":
                    returnData = "46";
                    break;
                case "2F":
                    returnData = "47";
                    break;
                case "30":
                    returnData = "48";
                    break;
                case "31":
                    returnData = "49";
                    break;
                case "32":
                    returnData = "50";
                    break;
                case "33":
                    returnData = "51";
                    break;
                case "34":
                    returnData = "52";
                    break;
                case "35":
                    returnData = "53";
                    break;
                case "36":
                    returnData = "54";
                    break;
                case "37":
                    returnData = "55";
                    break;
                case "38":
                    returnData = "56";
                    break;
                case "39":
                    returnData = "57";
                    break;
                case "3A":
                    returnData = "58";
                    break;
                case "3B":
                    returnData = "59";
                    break;
                case "3C":
                    returnData = "60";
                    break;
                case "3D":
                    returnData = "61";
                    break;
                case "3E":
                    returnData = "62";
                    break;
                case "3F":
                    returnData = "63";
                    break;
                case "40":
                    returnData = "64";
                    break;
                case "41":
                    returnData = "65";
                    break;
                // "42" gives 4 × 16 + 2 = 66. "42" as input to the reverse table means forty-two
                // instead.
                case "42":
                    returnData = "66";
                    break;
                case "43":
                    returnData = "67";
                    break;
                case "44":
                    returnData = "68";
                    break;
                case "45":
                    returnData = "69";
                    break;
                case "46":
                    returnData = "70";
                    break;
                case "47":
                    returnData = "71";
                    break;
                case "48":
                    returnData = "72";
                    break;
                case "49":
                    returnData = "73";
                    break;
                case "4A":
                    returnData = "74";
                    break;
                case "4B":
                    returnData = "75";
                    break;
                case "4C":
                    returnData = "76";
                    break;
                case "4D":
                    returnData = "77";
                    break;
                case "4E":
                    returnData = "78";
                    break;
                case "4F":
                    returnData = "79";
                    break;
                case "50":
                    returnData = "80";
                    break;
                case "51":
                    returnData = "81";
                    break;
                case "52":
                    returnData = "82";
                    break;
                case "53":
                    returnData = "83";
                    break;
                case "54":
                    returnData = "84";
                    break;
                case "55":
                    returnData = "85";
                    break;
                case "56":
                    returnData = "86";
                    break;
                case "57":
                    returnData = "87";
                    break;
                case "58":
                    returnData = "88";
                    break;
                case "59":
                    returnData = "89";
                    break;
                case "5A":
                    returnData = "90";
                    break;
                case "5B":
                    returnData = "91";
                    break;
                case "5C":
                    returnData = "92";
                    break;
                case "5D":
                    returnData = "93";
                    break;
                case "5E":
                    returnData = "94";
                    break;
                case "5F":
                    returnData = "95";
                    break;
                case "60":
                    returnData = "96";
                    break;
                case "61":
                    returnData = "97";
                    break;
                case "62":
                    returnData = "98";
                    break;
                case "63":
                    returnData = "99";
                    break;
                // "64" gives 6 × 16 + 4 = 100, the first three-character result.
                case "64":
                    returnData = "100";
                    break;
                case "65":
                    returnData = "101";
                    break;
                case "66":
                    returnData = "102";
                    break;
                case "67":
                    returnData = "103";
                    break;
                case "68":
                    returnData = "104";
                    break;
                case "69":
                    returnData = "105";
                    break;
                case "6A":
                    returnData = "106";
                    break;
                case "6B":
                    returnData = "107";
                    break;
                case "6C":
                    returnData = "108";
                    break;
                case "6D":
                    returnData = "109";
                    break;
                case "6E":
                    returnData = "110";
                    break;
                case "6F":
                    returnData = "111";
                    break;
                case "70":
                    returnData = "112";
                    break;
                case "71":
                    returnData = "113";
                    break;
                case "72":
                    returnData = "114";
                    break;
                case "73":
                    returnData = "115";
                    break;
                case "74":
                    returnData = "116";
                    break;
                case "75":
                    returnData = "117";
                    break;
                case "76":
                    returnData = "118";
                    break;
                case "77":
                    returnData = "119";
                    break;
                case "78":
                    returnData = "120";
                    break;
                case "79":
                    returnData = "121";
                    break;
                case "7A":
                    returnData = "122";
                    break;
                case "7B":
                    returnData = "123";
                    break;
                case "7C":
                    returnData = "124";
                    break;
                case "7D":
                    returnData = "125";
                    break;
                case "7E":
                    returnData = "126";
                    break;
                // Last case: "7F" gives 7 × 16 + 15 = 127. GetParameters also lands here when a
                // model file gives "FE" as the maximum.
                case "7F":
                    returnData = "127";
                    break;
                
            }

            return returnData;
        }

        /// <summary>
        /// Inverse of the table above: a decimal string "0" to "127" becomes a two-character
        /// upper-case hex code, so "42" gives "2A". Keys carry no leading zeros or signs, so "042",
        /// "-1" and "128" all give null. ToUpper changes nothing for these digit-only keys, and
        /// null input throws from it.
        /// </summary>
        private static string ConvertWhiteBalanceRedOffsetMDMToCLI(string data)
        {
            string returnData = null;
            switch (data.ToUpper())
            {
                case "0":
                    returnData = "00";
                    break;
                case "1":
                    returnData = "01";
                    break;
                case "2":
                    returnData = "02";
                    break;
                case "3":
                    returnData = "03";
                    break;
                case "4":
                    returnData = "04";
                    break;
                case "5":
                    returnData = "05";
                    break;
                case "6":
                    returnData = "06";
                    break;
                case "7":
                    returnData = "07";
                    break;
                case "8":
                    returnData = "08";
                    break;
                case "9":
                    returnData = "09";
                    break;
                // Decimal "10" becomes hex "0A". The same two characters fed to the reverse table
                // mean sixteen.
                case "10":
                    returnData = "0A";
                    break;
                case "11":
                    returnData = "0B";
                    break;
                case "12":
                    returnData = "0C";
                    break;
                case "13":
                    returnData = "0D";
                    break;
                case "14":
                    returnData = "0E";
                    break;
                case "15":
                    returnData = "0F";
                    break;
                case "16":
                    returnData = "10";
                    break;
                case "17":
                    returnData = "11";
                    break;
                case "18":
                    returnData = "12";
                    break;
                case "19":
                    returnData = "13";
                    break;
                case "20":
                    returnData = "14";
                    break;
                case "21":
                    returnData = "15";
                    break;
                case "22":
                    returnData = "16";
                    break;
                case "23":
                    returnData = "17";
                    break;
                case "24":
                    returnData = "18";
                    break;
                case "25":
                    returnData = "19";
                    break;
                case "26":
                    returnData = "1A";
                    break;
                case "27":
                    returnData = "1B";
                    break;
                case "28":
                    returnData = "1C";
                    break;
                case "29":
                    returnData = "1D";
                    break;
                case "30":
                    returnData = "1E";
                    break;
                case "31":
                    returnData = "1F";
                    break;
                case "32":
                    returnData = "20";
                    break;
                case "33":
                    returnData = "21";
                    break;
                case "34":
                    returnData = "22";
                    break;
                case "35":
                    returnData = "23";
                    break;
                case "36":
                    returnData = "24";
                    break;
                case "37":
                    returnData = "25";
                    break;
                case "38":
                    returnData = "26";
                    break;
                case "39":
                    returnData = "27";
                    break;
                case "40":
                    returnData = "28";
                    break;
                case "41":
                    returnData = "29";
                    break;
                case "42":
                    returnData = "2A";
                    break;
                case "43":
                    returnData = "2B";
                    break;
                case "44":
                    returnData = "2C";
                    break;
                case "45":
                    returnData = "2D";
                    break;
                case "46":
                    returnData = "2E";
                    break;
                case "47":
                    returnData = "2F";
                    break;
                case "48":
                    returnData = "30";
                    break;
                case "49":
                    returnData = "31";
                    break;
                case "50":
                    returnData = "32";
                    break;
                case "51":
                    returnData = "33";
                    break;
                case "52":
                    returnData = "34";
                    break;
                case "53":
                    returnData = "35";
                    break;
                case "54":
                    returnData = "36";
                    break;
                case "55":
                    returnData = "37";
                    break;
                case "56":
                    returnData = "38";
                    break;
                case "57":
                    returnData = "39";
                    break;
                case "58":
                    returnData = "3A";
                    break;
                case "59":
                    returnData = "3B";
                    break;
                case "60":
                    returnData = "3C";
                    break;
                case "61":
                    returnData = "3D";
                    break;
                case "62":
                    returnData = "3E";
                    break;
                case "63":
                    returnData = "3F";
                    break;
                case "64":
                    returnData = "40";
                    break;
                case "65":
                    returnData = "41";
                    break;
                case "66":
                    returnData = "42";
                    break;
                case "67":
                    returnData = "43";
                    break;
                case "68":
                    returnData = "44";
                    break;
                case "69":
                    returnData = "45";
                    break;
                // "70" gives 4 × 16 + 6, written "46".
                case "70":
                    returnData = "46";
                    break;
                case "71":
                    returnData = "47";
                    break;
                case "72":
                    returnData = "48";
                    break;
                case "73":
                    returnData = "49";
                    break;
                case "74":
                    returnData = "4A";
                    break;
                case "75":
                    returnData = "4B";
                    break;
                case "76":
                    returnData = "4C";
                    break;
                case "77":
                    returnData = "4D";
                    break;
                case "78":
                    returnData = "4E";
                    break;
                case "79":
                    returnData = "4F";
                    break;
                case "80":
                    returnData = "50";
                    break;
                case "81":
                    returnData = "51";
                    break;
                case "82":
                    returnData = "52";
                    break;
                case "83":
                    returnData = "53";
                    break;
                case "84":
                    returnData = "54";
                    break;
                case "85":
                    returnData = "55";
                    break;
                case "86":
                    returnData = "56";
                    break;
                case "87":
                    returnData = "57";
                    break;
                case "88":
                    returnData = "58";
                    break;
                case "89":
                    returnData = "59";
                    break;
                case "90":
                    returnData = "5A";
                    break;
                case "91":
                    returnData = "5B";
                    break;
                case "92":
                    returnData = "5C";
                    break;
                case "93":
                    returnData = "5D";
                    break;
                case "94":
                    returnData = "5E";
                    break;
                case "95":
                    returnData = "5F";
                    break;
                case "96":
                    returnData = "60";
                    break;
                case "97":
                    returnData = "61";
                    break;
                case "98":
                    returnData = "62";
                    break;
                case "99":
                    returnData = "63";
                    break;
                // "100" gives 6 × 16 + 4, written "64". It is the first three-character key.
                case "100":
                    returnData = "64";
                    break;
                case "101":
                    returnData = "65";
                    break;
                case "102":
                    returnData = "66";
                    break;
                case "103":
                    returnData = "67";
                    break;
                case "104":
                    returnData = "68";
                    break;
                case "105":
                    returnData = "69";
                    break;
                case "106":
                    returnData = "6A";
                    break;
                case "107":
                    returnData = "6B";
                    break;
                case "108":
                    returnData = "6C";
                    break;
                case "109":
                    returnData = "6D";
                    break;
                case "110":
                    returnData = "6E";
                    break;
                case "111":
                    returnData = "6F";
                    break;
                case "112":
                    returnData = "70";
                    break;
                case "113":
                    returnData = "71";
                    break;
                case "114":
                    returnData = "72";
                    break;
                case "115":
                    returnData = "73";
                    break;
                case "116":
                    returnData = "74";
                    break;
                case "117":
                    returnData = "75";
                    break;
                case "118":
                    returnData = "76";
                    break;
                case "119":
                    returnData = "77";
                    break;
                case "120":
                    returnData = "78";
                    break;
                case "121":
                    returnData = "79";
                    break;
                case "122":
                    returnData = "7A";
                    break;
                case "123":
                    returnData = "7B";
                    break;
                case "124":
                    returnData = "7C";
                    break;
                case "125":
                    returnData = "7D";
                    break;
                case "126":
                    returnData = "7E";
                    break;
                // Upper bound: "127" gives "7F", the top of the range GetParameters lists.
                case "127":
                    returnData = "7F";
                    break;
            }

            return returnData;
        }
        
        #endregion

        #region GetParameters

        /// <summary>
        /// Returns a one-entry list holding the allowed offsets as decimal strings. Every failure
        /// inside the try is swallowed, such as a missing file, an odd-length pair string, or an
        /// unknown pair that makes int.Parse see null. The list is filled only after the scan, so
        /// such a failure leaves it empty, or null if an "NA" line was already seen, never partly
        /// filled.
        /// </summary>
        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> paraArr = new List<IList<string>>();
            IList<string> redOffsetArr = new List<string>();
            // -1 marks "not yet read". If no "sx:" line exists both stay -1, and the fill loop
            // below adds the single entry "-1".
            int minValue = -1;
            int maxValue = -1;

            try
            {
                // For example, model "ABC" reads cmd\ABC.cmd under the current working directory.
                StreamReader cmdFile = new StreamReader(Directory.GetCurrentDirectory() + "\\cmd" + "\\" + req.ModelName + ".cmd");
                string cmdFileStr;

                while ((cmdFileStr = cmdFile.ReadLine()) != null)
                {
                    // Every "sx:" line is processed with no break, so a later line overwrites
                    // minValue and maxValue from an earlier one.
                    if (cmdFileStr.Contains("sx:"))
                    {
                        System.Text.StringBuilder cmdStr = new System.Text.StringBuilder();
                        string str = "";
                        char[] splitter = { ':' };
                        string[] cmdStrList = cmdFileStr.Split(splitter);

                        // Keeps the segment at the last odd index: "sx:0A14" gives "0A14", and in
                        // "sx:0A14:x:0010" the segment at index 3, "0010", wins.
                        for (int j = 0; j < cmdStrList.Length; j++)
                        {
                            if (j % 2 != 0)
                            {
                                str = cmdStrList[j];
                            }
                        }

                        if (str.Contains("NA"))
                        {
                            // Once any matched line holds "NA", the list stays null for the rest
                            // of the scan. The 0 to 127 fill below is then used whatever later
                            // lines give.
                            redOffsetArr = null;
                        }
                        else
                        {
                            // The first pair sets minValue and every later pair overwrites
                            // maxValue, so only the first and last pairs count: "000A14" gives min
                            // 0 and max 20.
                            for (int k = 0; k < str.Length; k += 2)
                            {
                                if (k == 0)
                                {
                                    // "0A" becomes "10" in the table and then the integer 10.
                                    minValue = int.Parse(ConvertWhiteBalanceRedOffsetCLIToMDM(str.Substring(k, 2)));
                                }
                                else
                                {
                                    // An "FE" pair is read as a maximum of 127. str is replaced
                                    // with "007F", so at k = 2 the next Substring reads "7F" and
                                    // the loop ends because str now has length 4. If "FE" sits at
                                    // k = 4 or later, Substring on the four-character replacement
                                    // throws, and the list stays empty.
                                    if (str.Substring(k, 2).Equals("FE"))
                                    {
                                        str = "007F";
                                    }
                                    maxValue = int.Parse(ConvertWhiteBalanceRedOffsetCLIToMDM(str.Substring(k, 2)));
                                }
                            }
                        }
                    }
                }

                // If no line held "NA", the list is still the empty one created at the start, so
                // the fill below starts from nothing.
                if (redOffsetArr != null)
                {
                    // The range is inclusive: min 10 and max 20 add the eleven strings "10" to
                    // "20". If min is greater than max, nothing is added and the list stays empty.
                    while (minValue <= maxValue)
                    {
                        // Values are stored as decimal strings, the same form
                        // ConvertWhiteBalanceRedOffsetMDMToCLI accepts on a later set.
                        redOffsetArr.Add(minValue.ToString());
                        minValue++;
                    }
                }
                else
                {
                    // This is the "NA" branch, where redOffsetArr is null, so a new list is
                    // created and filled with every value from 0 to 127.
                    redOffsetArr = new List<string>();
                    // Gives "0" to "127", the same range both conversion tables cover.
                    for (int j = 0; j < 128; j++)
                    {
                        redOffsetArr.Add(j.ToString());
                    }
                }
            }
            catch
            {
            }

            // The entry is null only when an exception fired after an "NA" line had cleared the
            // list.
            paraArr.Add(redOffsetArr);
            return paraArr;
        }
        #endregion

    }
}
