/*
 * Converts contrast between decimal strings "0"–"100" and two-character hex codes "00"–"64", and
 * forwards requests to DriverHelper.Helper with the command code "kg". HandleRequest converts a
 * decimal setting to hex when setting a value, and sends "ff" otherwise. GetParameters builds the
 * allowed values by reading a per-model .cmd file under the working directory. The kg: line's hex
 * range becomes decimal bounds through ConvertContrastCLIToMDM, and every integer between them is
 * listed. A range marked "NA" yields the full 0–100 list instead.
 */
using System;
using System.Collections.Generic;

using System.Text;

namespace ControlLibrary_DOTNET.Features
{
    public class Contrast
    {
        /// <summary>
        /// Command code passed with each forwarded request; GetParameters searches the .cmd file
        /// for the same letters as a literal "kg:", so changing one without the other breaks the
        /// lookup.
        /// </summary>
        private static string _commandCode = "kg";

        /// <summary>
        /// Same flow as ColorTemperature: SetValue converts request.Settings from decimal to hex,
        /// and anything else sends the fixed "ff". Example: SetValue with "60" sends "3C". A
        /// setting outside the table, such as "101" or "5.0", converts to null, which is still
        /// forwarded; a null Settings throws in the converter.
        /// </summary>
        public static string HandleRequest(ControlLibrary_DOTNET.Common.MDMControlRequest request)
        {
            string data;

            if (request.Command == Common.MDMControlCommand.SetValue)
            {
                data = ConvertContrastMDMToCLI(request.Settings);
            }
            else
            {
                // "ff" lies outside the "00"–"64" codes the converter produces.
                data = "ff";
            }

            // The helper's reply is returned unconverted.
            return DriverHelper.Helper.HandleRequest(request, _commandCode, data);
        }

        /// <summary>
        /// Turns a two-character hex code into its decimal string, with 0x00–0x64 giving "0"–"100".
        /// It uses a table lookup rather than parsing, so only those 101 codes succeed and anything
        /// else returns null. Example: "3c" upper-cases to "3C", which gives "60". GetParameters
        /// relies on this to read the .cmd bounds, and a null result there makes Int32.Parse throw
        /// ArgumentNullException.
        /// </summary>
        private static string ConvertContrastCLIToMDM(string data)
        {
            string returnData = null;

            // Upper-casing lets lowercase hex digits match; a null code throws here.
            switch (data.ToUpper())
            {
                // The lowest code, "00", is contrast 0.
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
                // "64" is the top of the table, contrast 100; codes above it are not mapped.
                case "64":
                    returnData = "100";
                    break;
            }

            // Null when the code had no matching case.
            return returnData;
        }

        /// <summary>
        /// Inverse of ConvertContrastCLIToMDM: a decimal string "0"–"100" becomes a two-character
        /// uppercase hex code, so "9" gives "09" and "100" gives "64". Matching is on exact text,
        /// so "007", " 5" or "-1" return null even though they read as numbers.
        /// </summary>
        private static string ConvertContrastMDMToCLI(string data)
        {
            string returnData = null;

            // ToUpper leaves digits unchanged; its only effect here is that a null setting throws.
            switch (data.ToUpper())
            {
                // Single digits gain a leading zero, so every code is two characters long.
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
                // "100" is the only three-digit input accepted.
                case "100":
                    returnData = "64";
                    break;
            }

            // A null here becomes HandleRequest's data.
            return returnData;
        }

        /// <summary>
        /// Reads the contrast range for req.ModelName from its .cmd file and returns one inner list
        /// of decimal strings. min and max come from the last line containing "kg:", and the list
        /// runs from min to max inclusive. "NA" on any such line switches to the full 0–100 list
        /// instead. Example: "kg:0A5A" gives min 10 and max 90, so "10" through "90", 81 entries.
        /// Every exception is caught, and listParams is returned as it stood at that point.
        /// </summary>
        public static object GetParameters(ControlLibrary_DOTNET.Common.MDMControlRequest req)
        {

            System.Collections.Generic.IList<System.Collections.Generic.IList<string>> listOfList = new System.Collections.Generic.List<System.Collections.Generic.IList<string>>();
            // Starts empty and non-null; null is used below only to mark an "NA" range.
            System.Collections.Generic.IList<string> listParams = new System.Collections.Generic.List<string>();

            try
            {
                // Any failure is caught here and skips the range fill: a missing directory or
                // file, a code outside "00"–"64", or an odd-length value. The list returned is
                // then whatever was built before the throw: usually the empty starting list, or
                // null if an "NA" line was read first.
                try
                {
                    // The path depends on Environment.CurrentDirectory, so the same model resolves
                    // to a different file if the process's working directory changes; the
                    // separators are backslashes.
                    string path = Environment.CurrentDirectory + @"\cmd";
                    // ModelName is used directly as the file name, giving <current
                    // directory>\cmd\<ModelName>.cmd.
                    System.IO.StreamReader reader = new System.IO.StreamReader(path + @"\" + req.ModelName + ".cmd");
                    string line;

                    // Both bounds stay -1 until a kg: line with a range is parsed.
                    int min = -1;
                    int max = -1;
                    // The using block disposes the reader after the last line, whether the loop
                    // ends normally or throws.
                    using (reader)
                    while ((line = reader.ReadLine()) != null)
                    {
                        // Contains matches "kg:" anywhere in the line, not only at its start.
                        if (line.Contains("kg:"))
                        {
                            System.Text.StringBuilder data = new System.Text.StringBuilder();
                            string dataToSend = "";
                            char[] charSeparators = new char[] { ':' };
                            string[] subString = line.Split(charSeparators);
                            for (int i = 0; i < subString.Length; i++)
                            {
                                // Keeps the segment at the highest odd index: "kg:0A5A" yields
                                // "0A5A", and "kg:x:y:0A5A" splits into four parts whose index 3
                                // gives "0A5A".
                                if (i % 2 != 0)
                                    dataToSend = subString[i];
                            }

                            // "NA" anywhere in the value sets listParams to null, which later
                            // selects the full 0–100 list; nothing resets it, so a later valid kg:
                            // line does not undo it.
                            if (dataToSend.Contains("NA"))
                                listParams = null;
                            else
                            {
                                // Walks the value two characters at a time: the first pair sets
                                // min and each later pair overwrites max, so with "00325A" max
                                // ends at 90, not 50.
                                for (int i = 0; i < dataToSend.Length; i += 2)
                                {
                                    if (i == 0)
                                        min = Int32.Parse(ConvertContrastCLIToMDM(dataToSend.Substring(i, 2)));
                                    else
                                        max = Int32.Parse(ConvertContrastCLIToMDM(dataToSend.Substring(i, 2)));
                                }
                            }
                        }
                    }
                    // A non-null list means no "NA" was seen; it receives every integer from min
                    // to max inclusive, as text.
                    if (listParams != null)
                    {
                        while (min <= max)
                        {
                            listParams.Add(min.ToString());
                            min++;
                        }
                    }
                    else
                    {
                        // Replaces the null marker with a new list of all 101 values, "0" through
                        // "100".
                        listParams = new System.Collections.Generic.List<string>();
                        for (int i = 0; i <= 100; i++)
                            listParams.Add(i.ToString());
                    }
                }
                catch (Exception ex)
                {
                }
            }
            catch (Exception ex)
            {
            }
            // The single inner list can be null if an "NA" line was read and an exception then
            // skipped the fill.
            listOfList.Add(listParams);
            // Returned as object, matching the other GetParameters methods.
            return listOfList;
        }


    }

}
