/*
 * Converts a tile-mode setting between a text form, either "OFF" or "N X M" with N and M from 1 to
 * 15, and a two-character hexadecimal code, and builds the list of values that may be offered.
 * HandleRequest is the entry point. For a set command it turns the request's Settings text into a
 * code through ConvertTileModeMDMToCLI, then passes that code and the fixed command code to the
 * shared driver helper; for any other command it sends "ff". In every code the first character is
 * the hex digit of the number after the X and the second is the hex digit of the number before it,
 * so "2 X 1" becomes "12". ConvertTileModeCLIToMDM does the reverse lookup, and GetParameters
 * reads the model's .cmd file to decide whether to offer the full value list or none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using SuperSignControl.DotnetLib.Common;

namespace SuperSignControl.DotnetLib.Features
{
    /// <summary>
    /// Every member is static, so callers use the class without creating an instance. Besides the
    /// constant command code it keeps no state between calls. The two private converters are lookup
    /// tables that share the same digit order, so a change to one table needs the matching change
    /// in the other.
    /// </summary>
    public class TileMode
    {
        /// <summary>
        /// Sent to the driver helper on every request. GetParameters does not read this field; it
        /// matches the literal "dd:" in the .cmd file itself, so a change here is not picked up
        /// there.
        /// </summary>
        private static string _commandCode = "dd";

        /// <summary>
        /// Only MDMControlCommand.SetValue reads request.Settings. Every other command sends "ff"
        /// as data without touching Settings, so Settings may be null in that case. For SetValue,
        /// text that the converter parses but cannot find in its table gives null data (for example
        /// "1 X 1" or "16 X 2"). Text it cannot parse throws from inside the converter before the
        /// helper is ever called.
        /// </summary>
        public static string HandleRequest(MDMControlRequest request)
        {
            // Worked example: Settings "3 X 4" is parsed to 3 and 4 and rebuilt as "3 X 4", then
            // looked up as "43", which is the hex digit of 4 followed by that of 3. Settings "off"
            // gives "00".
            string data = request.Command == MDMControlCommand.SetValue ? ConvertTileModeMDMToCLI(request.Settings) : "ff";
            // The helper receives the request unchanged, together with the command code and the
            // data string. This method returns the helper's string result directly, with nothing
            // added.
            return DotnetLib.DriverHelper.Helper.HandleRequest(request, _commandCode, data);
        }

        /// <summary>
        /// Maps a two-character code to its text form. The second character gives the number before
        /// the X and the first gives the number after it, each read as a single hex digit from 1 to
        /// F. The four codes whose two digits are each 0 or 1 all mean OFF. Any other code that
        /// contains a 0, any code of a different length and any non-hex text match no case and
        /// return null. A null argument throws on ToUpper.
        /// </summary>
        private static string ConvertTileModeCLIToMDM(string data)
        {
            // Stays null unless a case assigns it. The switch has no default branch, so null is
            // the result for any code the table does not list.
            string tileModeMDM = null;
            // Upper-casing lets lowercase codes such as "a1" match the "A1" label. Matching is on
            // the whole string, so a code with spaces around it, such as " 21", finds no case.
            switch (data.ToUpper())
            {
                // These four codes all collapse to OFF. A code read back as "11" therefore turns
                // into "OFF", and ConvertTileModeMDMToCLI turns that into "00", not "11". The text
                // form never shows "1 X 1".
                case "00":
                case "01":
                case "10":
                case "11":
                    tileModeMDM = "OFF";
                    break;
                // Worked example: in "21" the first digit is 2 and the second is 1, so the number
                // before the X is 1 and the number after it is 2, giving "1 X 2". This group of
                // cases runs up to "F1", which is "1 X 15".
                case "21":
                    tileModeMDM = "1 X 2";
                    break;
                case "31":
                    tileModeMDM = "1 X 3";
                    break;
                case "41":
                    tileModeMDM = "1 X 4";
                    break;
                case "51":
                    tileModeMDM = "1 X 5";
                    break;
                case "61":
                    tileModeMDM = "1 X 6";
                    break;
                case "71":
                    tileModeMDM = "1 X 7";
                    break;
                case "81":
                    tileModeMDM = "1 X 8";
                    break;
                case "91":
                    tileModeMDM = "1 X 9";
                    break;
                // A hex letter in first place stands for 10 to 15 after the X. "A1" has A, which
                // is 10, after the X and 1 before it, giving "1 X 10".
                case "A1":
                    tileModeMDM = "1 X 10";
                    break;
                case "B1":
                    tileModeMDM = "1 X 11";
                    break;
                case "C1":
                    tileModeMDM = "1 X 12";
                    break;
                case "D1":
                    tileModeMDM = "1 X 13";
                    break;
                case "E1":
                    tileModeMDM = "1 X 14";
                    break;
                case "F1":
                    tileModeMDM = "1 X 15";
                    break;
                // A second digit of 2 starts the group with 2 before the X. So "12" reads "2 X 1",
                // the mirror of "21", which reads "1 X 2"; the order of the two digits matters.
                case "12":
                    tileModeMDM = "2 X 1";
                    break;
                // Layouts with the same number on both sides have two identical digits, "22" being
                // "2 X 2". The same holds through the table up to "FF", which is "15 X 15".
                case "22":
                    tileModeMDM = "2 X 2";
                    break;
                case "32":
                    tileModeMDM = "2 X 3";
                    break;
                case "42":
                    tileModeMDM = "2 X 4";
                    break;
                case "52":
                    tileModeMDM = "2 X 5";
                    break;
                case "62":
                    tileModeMDM = "2 X 6";
                    break;
                case "72":
                    tileModeMDM = "2 X 7";
                    break;
                case "82":
                    tileModeMDM = "2 X 8";
                    break;
                case "92":
                    tileModeMDM = "2 X 9";
                    break;
                case "A2":
                    tileModeMDM = "2 X 10";
                    break;
                case "B2":
                    tileModeMDM = "2 X 11";
                    break;
                case "C2":
                    tileModeMDM = "2 X 12";
                    break;
                case "D2":
                    tileModeMDM = "2 X 13";
                    break;
                case "E2":
                    tileModeMDM = "2 X 14";
                    break;
                case "F2":
                    tileModeMDM = "2 X 15";
                    break;
                case "13":
                    tileModeMDM = "3 X 1";
                    break;
                case "23":
                    tileModeMDM = "3 X 2";
                    break;
                case "33":
                    tileModeMDM = "3 X 3";
                    break;
                case "43":
                    tileModeMDM = "3 X 4";
                    break;
                case "53":
                    tileModeMDM = "3 X 5";
                    break;
                case "63":
                    tileModeMDM = "3 X 6";
                    break;
                case "73":
                    tileModeMDM = "3 X 7";
                    break;
                case "83":
                    tileModeMDM = "3 X 8";
                    break;
                case "93":
                    tileModeMDM = "3 X 9";
                    break;
                case "A3":
                    tileModeMDM = "3 X 10";
                    break;
                case "B3":
                    tileModeMDM = "3 X 11";
                    break;
                case "C3":
                    tileModeMDM = "3 X 12";
                    break;
                case "D3":
                    tileModeMDM = "3 X 13";
                    break;
                case "E3":
                    tileModeMDM = "3 X 14";
                    break;
                case "F3":
                    tileModeMDM = "3 X 15";
                    break;
                // "14" has 4 as its second digit, so it reads 4 before the X and 1 after it,
                // giving "4 X 1". The group for 4 follows the same order as the groups above,
                // first digit 1 to F.
                case "14":
                    tileModeMDM = "4 X 1";
                    break;
                case "24":
                    tileModeMDM = "4 X 2";
                    break;
                case "34":
                    tileModeMDM = "4 X 3";
                    break;
                case "44":
                    tileModeMDM = "4 X 4";
                    break;
                case "54":
                    tileModeMDM = "4 X 5";
                    break;
                case "64":
                    tileModeMDM = "4 X 6";
                    break;
                case "74":
                    tileModeMDM = "4 X 7";
                    break;
                case "84":
                    tileModeMDM = "4 X 8";
                    break;
                case "94":
                    tileModeMDM = "4 X 9";
                    break;
                case "A4":
                    tileModeMDM = "4 X 10";
                    break;
                case "B4":
                    tileModeMDM = "4 X 11";
                    break;
                case "C4":
                    tileModeMDM = "4 X 12";
                    break;
                case "D4":
                    tileModeMDM = "4 X 13";
                    break;
                case "E4":
                    tileModeMDM = "4 X 14";
                    break;
                case "F4":
                    tileModeMDM = "4 X 15";
                    break;
                case "15":
                    tileModeMDM = "5 X 1";
                    break;
                case "25":
                    tileModeMDM = "5 X 2";
                    break;
                case "35":
                    tileModeMDM = "5 X 3";
                    break;
                case "45":
                    tileModeMDM = "5 X 4";
                    break;
                case "55":
                    tileModeMDM = "5 X 5";
                    break;
                case "65":
                    tileModeMDM = "5 X 6";
                    break;
                case "75":
                    tileModeMDM = "5 X 7";
                    break;
                case "85":
                    tileModeMDM = "5 X 8";
                    break;
                case "95":
                    tileModeMDM = "5 X 9";
                    break;
                case "A5":
                    tileModeMDM = "5 X 10";
                    break;
                case "B5":
                    tileModeMDM = "5 X 11";
                    break;
                case "C5":
                    tileModeMDM = "5 X 12";
                    break;
                case "D5":
                    tileModeMDM = "5 X 13";
                    break;
                case "E5":
                    tileModeMDM = "5 X 14";
                    break;
                case "F5":
                    tileModeMDM = "5 X 15";
                    break;
                case "16":
                    tileModeMDM = "6 X 1";
                    break;
                case "26":
                    tileModeMDM = "6 X 2";
                    break;
                case "36":
                    tileModeMDM = "6 X 3";
                    break;
                case "46":
                    tileModeMDM = "6 X 4";
                    break;
                case "56":
                    tileModeMDM = "6 X 5";
                    break;
                case "66":
                    tileModeMDM = "6 X 6";
                    break;
                case "76":
                    tileModeMDM = "6 X 7";
                    break;
                case "86":
                    tileModeMDM = "6 X 8";
                    break;
                case "96":
                    tileModeMDM = "6 X 9";
                    break;
                case "A6":
                    tileModeMDM = "6 X 10";
                    break;
                case "B6":
                    tileModeMDM = "6 X 11";
                    break;
                case "C6":
                    tileModeMDM = "6 X 12";
                    break;
                case "D6":
                    tileModeMDM = "6 X 13";
                    break;
                case "E6":
                    tileModeMDM = "6 X 14";
                    break;
                case "F6":
                    tileModeMDM = "6 X 15";
                    break;
                case "17":
                    tileModeMDM = "7 X 1";
                    break;
                case "27":
                    tileModeMDM = "7 X 2";
                    break;
                case "37":
                    tileModeMDM = "7 X 3";
                    break;
                case "47":
                    tileModeMDM = "7 X 4";
                    break;
                case "57":
                    tileModeMDM = "7 X 5";
                    break;
                case "67":
                    tileModeMDM = "7 X 6";
                    break;
                case "77":
                    tileModeMDM = "7 X 7";
                    break;
                case "87":
                    tileModeMDM = "7 X 8";
                    break;
                case "97":
                    tileModeMDM = "7 X 9";
                    break;
                case "A7":
                    tileModeMDM = "7 X 10";
                    break;
                case "B7":
                    tileModeMDM = "7 X 11";
                    break;
                case "C7":
                    tileModeMDM = "7 X 12";
                    break;
                case "D7":
                    tileModeMDM = "7 X 13";
                    break;
                case "E7":
                    tileModeMDM = "7 X 14";
                    break;
                case "F7":
                    tileModeMDM = "7 X 15";
                    break;
                // "18" gives "8 X 1", and "F8", with F being 15, gives "8 X 15". Each group
                // therefore holds 15 codes, one for each first digit from 1 to F.
                case "18":
                    tileModeMDM = "8 X 1";
                    break;
                case "28":
                    tileModeMDM = "8 X 2";
                    break;
                case "38":
                    tileModeMDM = "8 X 3";
                    break;
                case "48":
                    tileModeMDM = "8 X 4";
                    break;
                case "58":
                    tileModeMDM = "8 X 5";
                    break;
                case "68":
                    tileModeMDM = "8 X 6";
                    break;
                case "78":
                    tileModeMDM = "8 X 7";
                    break;
                case "88":
                    tileModeMDM = "8 X 8";
                    break;
                case "98":
                    tileModeMDM = "8 X 9";
                    break;
                case "A8":
                    tileModeMDM = "8 X 10";
                    break;
                case "B8":
                    tileModeMDM = "8 X 11";
                    break;
                case "C8":
                    tileModeMDM = "8 X 12";
                    break;
                case "D8":
                    tileModeMDM = "8 X 13";
                    break;
                case "E8":
                    tileModeMDM = "8 X 14";
                    break;
                case "F8":
                    tileModeMDM = "8 X 15";
                    break;
                case "19":
                    tileModeMDM = "9 X 1";
                    break;
                case "29":
                    tileModeMDM = "9 X 2";
                    break;
                case "39":
                    tileModeMDM = "9 X 3";
                    break;
                case "49":
                    tileModeMDM = "9 X 4";
                    break;
                case "59":
                    tileModeMDM = "9 X 5";
                    break;
                case "69":
                    tileModeMDM = "9 X 6";
                    break;
                case "79":
                    tileModeMDM = "9 X 7";
                    break;
                case "89":
                    tileModeMDM = "9 X 8";
                    break;
                case "99":
                    tileModeMDM = "9 X 9";
                    break;
                case "A9":
                    tileModeMDM = "9 X 10";
                    break;
                case "B9":
                    tileModeMDM = "9 X 11";
                    break;
                case "C9":
                    tileModeMDM = "9 X 12";
                    break;
                case "D9":
                    tileModeMDM = "9 X 13";
                    break;
                case "E9":
                    tileModeMDM = "9 X 14";
                    break;
                case "F9":
                    tileModeMDM = "9 X 15";
                    break;
                // From here on the second digit is a letter. "1A" has A, which is 10, before the X
                // and 1 after it, giving "10 X 1". The number before the X can have two decimal
                // digits while the code stays two characters long.
                case "1A":
                    tileModeMDM = "10 X 1";
                    break;
                case "2A":
                    tileModeMDM = "10 X 2";
                    break;
                case "3A":
                    tileModeMDM = "10 X 3";
                    break;
                case "4A":
                    tileModeMDM = "10 X 4";
                    break;
                case "5A":
                    tileModeMDM = "10 X 5";
                    break;
                case "6A":
                    tileModeMDM = "10 X 6";
                    break;
                case "7A":
                    tileModeMDM = "10 X 7";
                    break;
                case "8A":
                    tileModeMDM = "10 X 8";
                    break;
                case "9A":
                    tileModeMDM = "10 X 9";
                    break;
                // "AA" is 10 on both sides, giving "10 X 10". Both letters map to the same value
                // because each position uses the same hex digit scale.
                case "AA":
                    tileModeMDM = "10 X 10";
                    break;
                case "BA":
                    tileModeMDM = "10 X 11";
                    break;
                case "CA":
                    tileModeMDM = "10 X 12";
                    break;
                case "DA":
                    tileModeMDM = "10 X 13";
                    break;
                case "EA":
                    tileModeMDM = "10 X 14";
                    break;
                case "FA":
                    tileModeMDM = "10 X 15";
                    break;
                case "1B":
                    tileModeMDM = "11 X 1";
                    break;
                case "2B":
                    tileModeMDM = "11 X 2";
                    break;
                case "3B":
                    tileModeMDM = "11 X 3";
                    break;
                case "4B":
                    tileModeMDM = "11 X 4";
                    break;
                case "5B":
                    tileModeMDM = "11 X 5";
                    break;
                case "6B":
                    tileModeMDM = "11 X 6";
                    break;
                case "7B":
                    tileModeMDM = "11 X 7";
                    break;
                case "8B":
                    tileModeMDM = "11 X 8";
                    break;
                case "9B":
                    tileModeMDM = "11 X 9";
                    break;
                case "AB":
                    tileModeMDM = "11 X 10";
                    break;
                case "BB":
                    tileModeMDM = "11 X 11";
                    break;
                case "CB":
                    tileModeMDM = "11 X 12";
                    break;
                case "DB":
                    tileModeMDM = "11 X 13";
                    break;
                case "EB":
                    tileModeMDM = "11 X 14";
                    break;
                case "FB":
                    tileModeMDM = "11 X 15";
                    break;
                case "1C":
                    tileModeMDM = "12 X 1";
                    break;
                case "2C":
                    tileModeMDM = "12 X 2";
                    break;
                case "3C":
                    tileModeMDM = "12 X 3";
                    break;
                case "4C":
                    tileModeMDM = "12 X 4";
                    break;
                case "5C":
                    tileModeMDM = "12 X 5";
                    break;
                case "6C":
                    tileModeMDM = "12 X 6";
                    break;
                case "7C":
                    tileModeMDM = "12 X 7";
                    break;
                case "8C":
                    tileModeMDM = "12 X 8";
                    break;
                case "9C":
                    tileModeMDM = "12 X 9";
                    break;
                case "AC":
                    tileModeMDM = "12 X 10";
                    break;
                case "BC":
                    tileModeMDM = "12 X 11";
                    break;
                case "CC":
                    tileModeMDM = "12 X 12";
                    break;
                case "DC":
                    tileModeMDM = "12 X 13";
                    break;
                case "EC":
                    tileModeMDM = "12 X 14";
                    break;
                case "FC":
                    tileModeMDM = "12 X 15";
                    break;
                case "1D":
                    tileModeMDM = "13 X 1";
                    break;
                case "2D":
                    tileModeMDM = "13 X 2";
                    break;
                case "3D":
                    tileModeMDM = "13 X 3";
                    break;
                case "4D":
                    tileModeMDM = "13 X 4";
                    break;
                case "5D":
                    tileModeMDM = "13 X 5";
                    break;
                case "6D":
                    tileModeMDM = "13 X 6";
                    break;
                case "7D":
                    tileModeMDM = "13 X 7";
                    break;
                case "8D":
                    tileModeMDM = "13 X 8";
                    break;
                case "9D":
                    tileModeMDM = "13 X 9";
                    break;
                case "AD":
                    tileModeMDM = "13 X 10";
                    break;
                case "BD":
                    tileModeMDM = "13 X 11";
                    break;
                case "CD":
                    tileModeMDM = "13 X 12";
                    break;
                case "DD":
                    tileModeMDM = "13 X 13";
                    break;
                case "ED":
                    tileModeMDM = "13 X 14";
                    break;
                case "FD":
                    tileModeMDM = "13 X 15";
                    break;
                case "1E":
                    tileModeMDM = "14 X 1";
                    break;
                case "2E":
                    tileModeMDM = "14 X 2";
                    break;
                case "3E":
                    tileModeMDM = "14 X 3";
                    break;
                case "4E":
                    tileModeMDM = "14 X 4";
                    break;
                case "5E":
                    tileModeMDM = "14 X 5";
                    break;
                case "6E":
                    tileModeMDM = "14 X 6";
                    break;
                case "7E":
                    tileModeMDM = "14 X 7";
                    break;
                case "8E":
                    tileModeMDM = "14 X 8";
                    break;
                case "9E":
                    tileModeMDM = "14 X 9";
                    break;
                case "AE":
                    tileModeMDM = "14 X 10";
                    break;
                case "BE":
                    tileModeMDM = "14 X 11";
                    break;
                case "CE":
                    tileModeMDM = "14 X 12";
                    break;
                case "DE":
                    tileModeMDM = "14 X 13";
                    break;
                case "EE":
                    tileModeMDM = "14 X 14";
                    break;
                case "FE":
                    tileModeMDM = "14 X 15";
                    break;
                // The last group has F, which is 15, as its second digit. Codes "1F" through "FF"
                // cover "15 X 1" through "15 X 15".
                case "1F":
                    tileModeMDM = "15 X 1";
                    break;
                case "2F":
                    tileModeMDM = "15 X 2";
                    break;
                case "3F":
                    tileModeMDM = "15 X 3";
                    break;
                case "4F":
                    tileModeMDM = "15 X 4";
                    break;
                case "5F":
                    tileModeMDM = "15 X 5";
                    break;
                case "6F":
                    tileModeMDM = "15 X 6";
                    break;
                case "7F":
                    tileModeMDM = "15 X 7";
                    break;
                case "8F":
                    tileModeMDM = "15 X 8";
                    break;
                case "9F":
                    tileModeMDM = "15 X 9";
                    break;
                case "AF":
                    tileModeMDM = "15 X 10";
                    break;
                case "BF":
                    tileModeMDM = "15 X 11";
                    break;
                case "CF":
                    tileModeMDM = "15 X 12";
                    break;
                case "DF":
                    tileModeMDM = "15 X 13";
                    break;
                case "EF":
                    tileModeMDM = "15 X 14";
                    break;
                // "FF" is the largest two-digit hex code and gives "15 X 15", the largest layout
                // in the table.
                case "FF":
                    tileModeMDM = "15 X 15";
                    break;
            }
            // Null for every code that has no case, including codes of any length other than two.
            return tileModeMDM;
        }

        /// <summary>
        /// Turns the text form into a code with upper-case letters. "OFF" in any letter case gives
        /// "00". Any other text is split at the letter X, and both sides are read as numbers and
        /// rebuilt as "N X M" before the lookup. The code is the hex digit of M followed by that of
        /// N. Numbers outside 1 to 15, or the pair "1 X 1", match no case and return null. Text
        /// with no X, a side that is not a number, or a null argument throws.
        /// </summary>
        private static string ConvertTileModeMDMToCLI(string data)
        {
            // Remains null for any parsed layout that is not a case label, and is returned as it
            // stands.
            string tileModeCLI = null;
            // Compared after upper-casing, so "off" and "Off" also give "00". Only the exact word
            // counts. " OFF " with spaces goes on to the split, and its single piece, "OFF", then
            // fails the decimal parse and throws.
            if (data.ToUpper() == "OFF")
                tileModeCLI = "00";
            else
            {
                // Both starting values of 1 are always overwritten by one of the two parse
                // branches below, unless a parse throws first.
                int X = 1;
                int Y = 1;
                // Upper-casing first makes a lowercase x a separator as well, so "2x3" splits like
                // "2X3". Split keeps every piece: "2 X 3 X 4" gives three pieces, and only the
                // first two are read, giving 2 and 3.
                string[] lines = data.ToUpper().Split('X');

                // The branch depends on the raw length of the left piece, spaces included, not on
                // its digits. In "1 X 2" the left piece is "1 ", of length 2, so the decimal
                // branch runs; "10X2" also goes decimal. Only a lone character with nothing around
                // it, as in "1X2" or "AX2", takes the hex branch. "A X 2" throws, because its left
                // piece "A " is two characters long and Int32.Parse rejects "A".
                if (lines[0].Length > 1)
                {
                    // Decimal parse after trimming. Leading zeros are accepted, so "02 X 03"
                    // becomes "2 X 3". Int32.Parse throws FormatException on non-digit text and
                    // OverflowException beyond the int range.
                    X = Int32.Parse(lines[0].Trim());
                    // lines[1] exists only if the text contained an X; without one, this index
                    // throws IndexOutOfRangeException. In this branch the right side is read in
                    // decimal even when it is a single character, so "12X5" gives 12 and 5,
                    // rebuilt as "12 X 5" and coded "5C".
                    Y = Int32.Parse(lines[1].Trim());
                }
                else
                {
                    // Hex branch. "BX3" gives X = 11 and Y = 3, rebuilt as "11 X 3" and coded
                    // "3B". A lowercase "bx3" gives the same result, because the text was
                    // upper-cased before the split.
                    X = Convert.ToInt32(lines[0].Trim(), 16);
                    // Both sides are read in base 16 in this branch. So "1X12" reads the 12 as
                    // hex, which is 18, rebuilds "1 X 18" and returns null, while "1 X 12" with
                    // spaces gives "C1". Convert.ToInt32 with base 16 throws FormatException on
                    // characters that are not hex digits.
                    Y = Convert.ToInt32(lines[1].Trim(), 16);
                }

                // Rebuilding from the parsed ints puts the text in the exact shape of the case
                // labels: one space on each side of an upper-case X and no leading zeros, whatever
                // spacing or letter case the caller used. A zero or negative number produces text
                // such as "0 X 3" or "-1 X 2", which matches no label.
                data = X.ToString() + " X " + Y.ToString();

                // The labels cover every pair from 1 to 15 on each side except "1 X 1", 224 cases
                // in all. Anything else leaves the result at null.
                switch (data.ToUpper())
                {
                    // The code is the hex digit of the number after the X followed by that of the
                    // number before it. "1 X 2" gives 2 then 1, so "21". No "1 X 1" label exists;
                    // the only way to reach a code whose digits are both 1 or less is "OFF", which
                    // gives "00".
                    case "1 X 2":
                        tileModeCLI = "21";
                        break;
                    case "1 X 3":
                        tileModeCLI = "31";
                        break;
                    case "1 X 4":
                        tileModeCLI = "41";
                        break;
                    case "1 X 5":
                        tileModeCLI = "51";
                        break;
                    case "1 X 6":
                        tileModeCLI = "61";
                        break;
                    case "1 X 7":
                        tileModeCLI = "71";
                        break;
                    case "1 X 8":
                        tileModeCLI = "81";
                        break;
                    case "1 X 9":
                        tileModeCLI = "91";
                        break;
                    // Numbers from 10 to 15 become a single hex letter. "1 X 10" gives A then 1,
                    // so "A1", which ConvertTileModeCLIToMDM turns back into "1 X 10".
                    case "1 X 10":
                        tileModeCLI = "A1";
                        break;
                    case "1 X 11":
                        tileModeCLI = "B1";
                        break;
                    case "1 X 12":
                        tileModeCLI = "C1";
                        break;
                    case "1 X 13":
                        tileModeCLI = "D1";
                        break;
                    case "1 X 14":
                        tileModeCLI = "E1";
                        break;
                    case "1 X 15":
                        tileModeCLI = "F1";
                        break;
                    // "2 X 1" gives "12", the mirror of "21" for "1 X 2". Both directions keep the
                    // same digit order, so every text value here survives a round trip through the
                    // two converters unchanged.
                    case "2 X 1":
                        tileModeCLI = "12";
                        break;
                    case "2 X 2":
                        tileModeCLI = "22";
                        break;
                    case "2 X 3":
                        tileModeCLI = "32";
                        break;
                    case "2 X 4":
                        tileModeCLI = "42";
                        break;
                    case "2 X 5":
                        tileModeCLI = "52";
                        break;
                    case "2 X 6":
                        tileModeCLI = "62";
                        break;
                    case "2 X 7":
                        tileModeCLI = "72";
                        break;
                    case "2 X 8":
                        tileModeCLI = "82";
                        break;
                    case "2 X 9":
                        tileModeCLI = "92";
                        break;
                    case "2 X 10":
                        tileModeCLI = "A2";
                        break;
                    case "2 X 11":
                        tileModeCLI = "B2";
                        break;
                    case "2 X 12":
                        tileModeCLI = "C2";
                        break;
                    case "2 X 13":
                        tileModeCLI = "D2";
                        break;
                    case "2 X 14":
                        tileModeCLI = "E2";
                        break;
                    case "2 X 15":
                        tileModeCLI = "F2";
                        break;
                    case "3 X 1":
                        tileModeCLI = "13";
                        break;
                    case "3 X 2":
                        tileModeCLI = "23";
                        break;
                    case "3 X 3":
                        tileModeCLI = "33";
                        break;
                    case "3 X 4":
                        tileModeCLI = "43";
                        break;
                    case "3 X 5":
                        tileModeCLI = "53";
                        break;
                    case "3 X 6":
                        tileModeCLI = "63";
                        break;
                    case "3 X 7":
                        tileModeCLI = "73";
                        break;
                    case "3 X 8":
                        tileModeCLI = "83";
                        break;
                    case "3 X 9":
                        tileModeCLI = "93";
                        break;
                    case "3 X 10":
                        tileModeCLI = "A3";
                        break;
                    case "3 X 11":
                        tileModeCLI = "B3";
                        break;
                    case "3 X 12":
                        tileModeCLI = "C3";
                        break;
                    case "3 X 13":
                        tileModeCLI = "D3";
                        break;
                    case "3 X 14":
                        tileModeCLI = "E3";
                        break;
                    case "3 X 15":
                        tileModeCLI = "F3";
                        break;
                    case "4 X 1":
                        tileModeCLI = "14";
                        break;
                    case "4 X 2":
                        tileModeCLI = "24";
                        break;
                    case "4 X 3":
                        tileModeCLI = "34";
                        break;
                    case "4 X 4":
                        tileModeCLI = "44";
                        break;
                    case "4 X 5":
                        tileModeCLI = "54";
                        break;
                    case "4 X 6":
                        tileModeCLI = "64";
                        break;
                    case "4 X 7":
                        tileModeCLI = "74";
                        break;
                    case "4 X 8":
                        tileModeCLI = "84";
                        break;
                    case "4 X 9":
                        tileModeCLI = "94";
                        break;
                    case "4 X 10":
                        tileModeCLI = "A4";
                        break;
                    case "4 X 11":
                        tileModeCLI = "B4";
                        break;
                    case "4 X 12":
                        tileModeCLI = "C4";
                        break;
                    case "4 X 13":
                        tileModeCLI = "D4";
                        break;
                    case "4 X 14":
                        tileModeCLI = "E4";
                        break;
                    case "4 X 15":
                        tileModeCLI = "F4";
                        break;
                    case "5 X 1":
                        tileModeCLI = "15";
                        break;
                    case "5 X 2":
                        tileModeCLI = "25";
                        break;
                    case "5 X 3":
                        tileModeCLI = "35";
                        break;
                    case "5 X 4":
                        tileModeCLI = "45";
                        break;
                    case "5 X 5":
                        tileModeCLI = "55";
                        break;
                    case "5 X 6":
                        tileModeCLI = "65";
                        break;
                    case "5 X 7":
                        tileModeCLI = "75";
                        break;
                    case "5 X 8":
                        tileModeCLI = "85";
                        break;
                    case "5 X 9":
                        tileModeCLI = "95";
                        break;
                    case "5 X 10":
                        tileModeCLI = "A5";
                        break;
                    case "5 X 11":
                        tileModeCLI = "B5";
                        break;
                    case "5 X 12":
                        tileModeCLI = "C5";
                        break;
                    case "5 X 13":
                        tileModeCLI = "D5";
                        break;
                    case "5 X 14":
                        tileModeCLI = "E5";
                        break;
                    case "5 X 15":
                        tileModeCLI = "F5";
                        break;
                    case "6 X 1":
                        tileModeCLI = "16";
                        break;
                    case "6 X 2":
                        tileModeCLI = "26";
                        break;
                    case "6 X 3":
                        tileModeCLI = "36";
                        break;
                    case "6 X 4":
                        tileModeCLI = "46";
                        break;
                    case "6 X 5":
                        tileModeCLI = "56";
                        break;
                    case "6 X 6":
                        tileModeCLI = "66";
                        break;
                    case "6 X 7":
                        tileModeCLI = "76";
                        break;
                    case "6 X 8":
                        tileModeCLI = "86";
                        break;
                    case "6 X 9":
                        tileModeCLI = "96";
                        break;
                    case "6 X 10":
                        tileModeCLI = "A6";
                        break;
                    case "6 X 11":
                        tileModeCLI = "B6";
                        break;
                    case "6 X 12":
                        tileModeCLI = "C6";
                        break;
                    case "6 X 13":
                        tileModeCLI = "D6";
                        break;
                    case "6 X 14":
                        tileModeCLI = "E6";
                        break;
                    case "6 X 15":
                        tileModeCLI = "F6";
                        break;
                    case "7 X 1":
                        tileModeCLI = "17";
                        break;
                    case "7 X 2":
                        tileModeCLI = "27";
                        break;
                    case "7 X 3":
                        tileModeCLI = "37";
                        break;
                    case "7 X 4":
                        tileModeCLI = "47";
                        break;
                    case "7 X 5":
                        tileModeCLI = "57";
                        break;
                    case "7 X 6":
                        tileModeCLI = "67";
                        break;
                    case "7 X 7":
                        tileModeCLI = "77";
                        break;
                    case "7 X 8":
                        tileModeCLI = "87";
                        break;
                    case "7 X 9":
                        tileModeCLI = "97";
                        break;
                    case "7 X 10":
                        tileModeCLI = "A7";
                        break;
                    case "7 X 11":
                        tileModeCLI = "B7";
                        break;
                    case "7 X 12":
                        tileModeCLI = "C7";
                        break;
                    case "7 X 13":
                        tileModeCLI = "D7";
                        break;
                    case "7 X 14":
                        tileModeCLI = "E7";
                        break;
                    case "7 X 15":
                        tileModeCLI = "F7";
                        break;
                    case "8 X 1":
                        tileModeCLI = "18";
                        break;
                    case "8 X 2":
                        tileModeCLI = "28";
                        break;
                    case "8 X 3":
                        tileModeCLI = "38";
                        break;
                    case "8 X 4":
                        tileModeCLI = "48";
                        break;
                    case "8 X 5":
                        tileModeCLI = "58";
                        break;
                    case "8 X 6":
                        tileModeCLI = "68";
                        break;
                    case "8 X 7":
                        tileModeCLI = "78";
                        break;
                    case "8 X 8":
                        tileModeCLI = "88";
                        break;
                    case "8 X 9":
                        tileModeCLI = "98";
                        break;
                    case "8 X 10":
                        tileModeCLI = "A8";
                        break;
                    case "8 X 11":
                        tileModeCLI = "B8";
                        break;
                    case "8 X 12":
                        tileModeCLI = "C8";
                        break;
                    case "8 X 13":
                        tileModeCLI = "D8";
                        break;
                    case "8 X 14":
                        tileModeCLI = "E8";
                        break;
                    case "8 X 15":
                        tileModeCLI = "F8";
                        break;
                    case "9 X 1":
                        tileModeCLI = "19";
                        break;
                    case "9 X 2":
                        tileModeCLI = "29";
                        break;
                    case "9 X 3":
                        tileModeCLI = "39";
                        break;
                    case "9 X 4":
                        tileModeCLI = "49";
                        break;
                    case "9 X 5":
                        tileModeCLI = "59";
                        break;
                    case "9 X 6":
                        tileModeCLI = "69";
                        break;
                    case "9 X 7":
                        tileModeCLI = "79";
                        break;
                    case "9 X 8":
                        tileModeCLI = "89";
                        break;
                    case "9 X 9":
                        tileModeCLI = "99";
                        break;
                    case "9 X 10":
                        tileModeCLI = "A9";
                        break;
                    case "9 X 11":
                        tileModeCLI = "B9";
                        break;
                    case "9 X 12":
                        tileModeCLI = "C9";
                        break;
                    case "9 X 13":
                        tileModeCLI = "D9";
                        break;
                    case "9 X 14":
                        tileModeCLI = "E9";
                        break;
                    case "9 X 15":
                        tileModeCLI = "F9";
                        break;
                    // "10 X 1" gives 1 then A, so "1A". A number before the X with two decimal
                    // digits still takes only one character of the code.
                    case "10 X 1":
                        tileModeCLI = "1A";
                        break;
                    case "10 X 2":
                        tileModeCLI = "2A";
                        break;
                    case "10 X 3":
                        tileModeCLI = "3A";
                        break;
                    case "10 X 4":
                        tileModeCLI = "4A";
                        break;
                    case "10 X 5":
                        tileModeCLI = "5A";
                        break;
                    case "10 X 6":
                        tileModeCLI = "6A";
                        break;
                    case "10 X 7":
                        tileModeCLI = "7A";
                        break;
                    case "10 X 8":
                        tileModeCLI = "8A";
                        break;
                    case "10 X 9":
                        tileModeCLI = "9A";
                        break;
                    // "10 X 10" gives "AA". The same decimal number on both sides always produces
                    // two identical hex digits.
                    case "10 X 10":
                        tileModeCLI = "AA";
                        break;
                    case "10 X 11":
                        tileModeCLI = "BA";
                        break;
                    case "10 X 12":
                        tileModeCLI = "CA";
                        break;
                    case "10 X 13":
                        tileModeCLI = "DA";
                        break;
                    case "10 X 14":
                        tileModeCLI = "EA";
                        break;
                    case "10 X 15":
                        tileModeCLI = "FA";
                        break;
                    case "11 X 1":
                        tileModeCLI = "1B";
                        break;
                    case "11 X 2":
                        tileModeCLI = "2B";
                        break;
                    case "11 X 3":
                        tileModeCLI = "3B";
                        break;
                    case "11 X 4":
                        tileModeCLI = "4B";
                        break;
                    case "11 X 5":
                        tileModeCLI = "5B";
                        break;
                    case "11 X 6":
                        tileModeCLI = "6B";
                        break;
                    case "11 X 7":
                        tileModeCLI = "7B";
                        break;
                    case "11 X 8":
                        tileModeCLI = "8B";
                        break;
                    case "11 X 9":
                        tileModeCLI = "9B";
                        break;
                    case "11 X 10":
                        tileModeCLI = "AB";
                        break;
                    case "11 X 11":
                        tileModeCLI = "BB";
                        break;
                    case "11 X 12":
                        tileModeCLI = "CB";
                        break;
                    case "11 X 13":
                        tileModeCLI = "DB";
                        break;
                    case "11 X 14":
                        tileModeCLI = "EB";
                        break;
                    case "11 X 15":
                        tileModeCLI = "FB";
                        break;
                    case "12 X 1":
                        tileModeCLI = "1C";
                        break;
                    case "12 X 2":
                        tileModeCLI = "2C";
                        break;
                    case "12 X 3":
                        tileModeCLI = "3C";
                        break;
                    case "12 X 4":
                        tileModeCLI = "4C";
                        break;
                    case "12 X 5":
                        tileModeCLI = "5C";
                        break;
                    case "12 X 6":
                        tileModeCLI = "6C";
                        break;
                    case "12 X 7":
                        tileModeCLI = "7C";
                        break;
                    case "12 X 8":
                        tileModeCLI = "8C";
                        break;
                    case "12 X 9":
                        tileModeCLI = "9C";
                        break;
                    case "12 X 10":
                        tileModeCLI = "AC";
                        break;
                    case "12 X 11":
                        tileModeCLI = "BC";
                        break;
                    case "12 X 12":
                        tileModeCLI = "CC";
                        break;
                    case "12 X 13":
                        tileModeCLI = "DC";
                        break;
                    case "12 X 14":
                        tileModeCLI = "EC";
                        break;
                    case "12 X 15":
                        tileModeCLI = "FC";
                        break;
                    case "13 X 1":
                        tileModeCLI = "1D";
                        break;
                    case "13 X 2":
                        tileModeCLI = "2D";
                        break;
                    case "13 X 3":
                        tileModeCLI = "3D";
                        break;
                    case "13 X 4":
                        tileModeCLI = "4D";
                        break;
                    case "13 X 5":
                        tileModeCLI = "5D";
                        break;
                    case "13 X 6":
                        tileModeCLI = "6D";
                        break;
                    case "13 X 7":
                        tileModeCLI = "7D";
                        break;
                    case "13 X 8":
                        tileModeCLI = "8D";
                        break;
                    case "13 X 9":
                        tileModeCLI = "9D";
                        break;
                    case "13 X 10":
                        tileModeCLI = "AD";
                        break;
                    case "13 X 11":
                        tileModeCLI = "BD";
                        break;
                    case "13 X 12":
                        tileModeCLI = "CD";
                        break;
                    case "13 X 13":
                        tileModeCLI = "DD";
                        break;
                    case "13 X 14":
                        tileModeCLI = "ED";
                        break;
                    case "13 X 15":
                        tileModeCLI = "FD";
                        break;
                    case "14 X 1":
                        tileModeCLI = "1E";
                        break;
                    case "14 X 2":
                        tileModeCLI = "2E";
                        break;
                    case "14 X 3":
                        tileModeCLI = "3E";
                        break;
                    case "14 X 4":
                        tileModeCLI = "4E";
                        break;
                    case "14 X 5":
                        tileModeCLI = "5E";
                        break;
                    case "14 X 6":
                        tileModeCLI = "6E";
                        break;
                    case "14 X 7":
                        tileModeCLI = "7E";
                        break;
                    case "14 X 8":
                        tileModeCLI = "8E";
                        break;
                    case "14 X 9":
                        tileModeCLI = "9E";
                        break;
                    case "14 X 10":
                        tileModeCLI = "AE";
                        break;
                    case "14 X 11":
                        tileModeCLI = "BE";
                        break;
                    case "14 X 12":
                        tileModeCLI = "CE";
                        break;
                    case "14 X 13":
                        tileModeCLI = "DE";
                        break;
                    case "14 X 14":
                        tileModeCLI = "EE";
                        break;
                    case "14 X 15":
                        tileModeCLI = "FE";
                        break;
                    case "15 X 1":
                        tileModeCLI = "1F";
                        break;
                    case "15 X 2":
                        tileModeCLI = "2F";
                        break;
                    case "15 X 3":
                        tileModeCLI = "3F";
                        break;
                    case "15 X 4":
                        tileModeCLI = "4F";
                        break;
                    case "15 X 5":
                        tileModeCLI = "5F";
                        break;
                    case "15 X 6":
                        tileModeCLI = "6F";
                        break;
                    case "15 X 7":
                        tileModeCLI = "7F";
                        break;
                    case "15 X 8":
                        tileModeCLI = "8F";
                        break;
                    case "15 X 9":
                        tileModeCLI = "9F";
                        break;
                    case "15 X 10":
                        tileModeCLI = "AF";
                        break;
                    case "15 X 11":
                        tileModeCLI = "BF";
                        break;
                    case "15 X 12":
                        tileModeCLI = "CF";
                        break;
                    case "15 X 13":
                        tileModeCLI = "DF";
                        break;
                    case "15 X 14":
                        tileModeCLI = "EF";
                        break;
                    // "15 X 15" gives "FF", the largest code and the last label in the table.
                    case "15 X 15":
                        tileModeCLI = "FF";
                        break;
                }
            }
            // Returns "00", a two-character code from the table, or null.
            return tileModeCLI;
        }

        /// <summary>
        /// Builds the option list for this setting from the model's .cmd file. The file sits in
        /// CmdPath, or in a cmd folder under the current working directory when CmdPath is the
        /// empty string, and is named after ModelName. The first line containing "dd:" decides the
        /// result. If the text taken from that line contains "NA", the list becomes null; otherwise
        /// it is filled with "OFF" and 224 layouts. The return value is a list holding one inner
        /// list, which is null, empty or filled with those 225 values.
        /// </summary>
        public static Object GetParameters(MDMControlRequest req)
        {
            // Outer list returned to the caller. It always receives exactly one element, added
            // after the try block.
            IList<IList<string>> parms = new List<IList<string>>();
            // Starts as an empty list, not null. A file with no matching line, or a file that
            // cannot be opened, therefore gives an empty option list. Only the "NA" branch sets it
            // to null.
            IList<string> vals = new List<string>();

            // All file access is inside this try, and the empty catch discards any exception. A
            // missing folder, missing file or bad path never reaches the caller, and the result
            // falls back to whatever vals held at that point.
            try
            {
                // Only an exact empty string selects the default folder. A null CmdPath is not
                // equal to "" and is used as it is; string concatenation then treats it as empty,
                // so the file name starts with a bare backslash. The separators here and in the
                // file name are backslashes, so the path follows Windows form.
                var _cmdPath = req.CmdPath == "" ? Directory.GetCurrentDirectory() + @"\cmd" : req.CmdPath;
                // Example: with CmdPath "" and ModelName "M1", the file opened is the current
                // directory followed by \cmd\M1.cmd. The reader is created before the using
                // statement takes it over. If the constructor throws, there is nothing to dispose,
                // and the catch below handles the exception.
                System.IO.StreamReader file = new System.IO.StreamReader(_cmdPath + "\\" + req.ModelName + ".cmd");
                string line;
                // The using covers the whole loop. The reader is closed when the loop reaches the
                // end of the file, when a break leaves it early, or when ReadLine throws.
                using (file)
                while ((line = file.ReadLine()) != null)
                {
                    // Contains finds "dd:" anywhere in the line and is case-sensitive. "DD:" does
                    // not match, while a line with "dd:" inside a longer word does. Only the first
                    // matching line is used, because both branches below break out of the loop.
                    if (line.Contains("dd:"))
                    {
                        // Stays empty if no piece sits at an odd index, which cannot happen once
                        // the line contains a colon. An empty string does not contain "NA", so a
                        // line of just "dd:" still yields the full list.
                        string data = "";
                        char[] delimiterChars = { ':' };

                        // Split keeps empty pieces. "dd:" gives two pieces, "dd" and an empty
                        // string, so index 1 always exists for a matching line.
                        string[] words = line.Split(delimiterChars);
                        // Keeps the last piece at an odd index. "dd:NA" gives "dd" at 0 and "NA"
                        // at 1, so data is "NA". "dd:X:Y:Z" has odd indexes 1 and 3, so data ends
                        // as "Z". If "dd:" is not at the start, as in "ab:dd:NA", the odd index 1
                        // holds "dd", so data is "dd" and the full list is offered.
                        for (int i = 0; i < words.Length; i++)
                        {
                            if ((i % 2) != 0)
                                data = words[i];
                        }

                        // A substring test: "NA", "NAME" or "xNAy" all switch the option off,
                        // while lowercase "na" does not.
                        if (data.Contains("NA"))
                        {
                            // Setting null here, instead of leaving an empty list, keeps this case
                            // apart in the result from a file with no matching line. The break
                            // stops reading, and the using closes the file.
                            vals = null;
                            break;
                        }
                        else
                        {
                            // "OFF" comes first. Every layout follows in the same order as the
                            // case labels of ConvertTileModeMDMToCLI, grouped by the number before
                            // the X. Each string matches one of those labels exactly, so any value
                            // taken from this list converts to a code; there are 225 entries in
                            // all.
                            vals.Add("OFF");
                            // The group for 1 starts at "1 X 2". There is no "1 X 1" entry, just
                            // as the converter has no label for it.
                            vals.Add("1 X 2");
                            vals.Add("1 X 3");
                            vals.Add("1 X 4");
                            vals.Add("1 X 5");
                            vals.Add("1 X 6");
                            vals.Add("1 X 7");
                            vals.Add("1 X 8");
                            vals.Add("1 X 9");
                            vals.Add("1 X 10");
                            vals.Add("1 X 11");
                            vals.Add("1 X 12");
                            vals.Add("1 X 13");
                            vals.Add("1 X 14");
                            vals.Add("1 X 15");
                            // From "2 X 1" on, each group holds all 15 values. Every entry has a
                            // space before the X, so its left piece is at least two characters
                            // long and the converter always reads it in decimal.
                            vals.Add("2 X 1");
                            vals.Add("2 X 2");
                            vals.Add("2 X 3");
                            vals.Add("2 X 4");
                            vals.Add("2 X 5");
                            vals.Add("2 X 6");
                            vals.Add("2 X 7");
                            vals.Add("2 X 8");
                            vals.Add("2 X 9");
                            vals.Add("2 X 10");
                            vals.Add("2 X 11");
                            vals.Add("2 X 12");
                            vals.Add("2 X 13");
                            vals.Add("2 X 14");
                            vals.Add("2 X 15");
                            vals.Add("3 X 1");
                            vals.Add("3 X 2");
                            vals.Add("3 X 3");
                            vals.Add("3 X 4");
                            vals.Add("3 X 5");
                            vals.Add("3 X 6");
                            vals.Add("3 X 7");
                            vals.Add("3 X 8");
                            vals.Add("3 X 9");
                            vals.Add("3 X 10");
                            vals.Add("3 X 11");
                            vals.Add("3 X 12");
                            vals.Add("3 X 13");
                            vals.Add("3 X 14");
                            vals.Add("3 X 15");
                            vals.Add("4 X 1");
                            vals.Add("4 X 2");
                            vals.Add("4 X 3");
                            vals.Add("4 X 4");
                            vals.Add("4 X 5");
                            vals.Add("4 X 6");
                            vals.Add("4 X 7");
                            vals.Add("4 X 8");
                            vals.Add("4 X 9");
                            vals.Add("4 X 10");
                            vals.Add("4 X 11");
                            vals.Add("4 X 12");
                            vals.Add("4 X 13");
                            vals.Add("4 X 14");
                            vals.Add("4 X 15");
                            vals.Add("5 X 1");
                            vals.Add("5 X 2");
                            vals.Add("5 X 3");
                            vals.Add("5 X 4");
                            vals.Add("5 X 5");
                            vals.Add("5 X 6");
                            vals.Add("5 X 7");
                            vals.Add("5 X 8");
                            vals.Add("5 X 9");
                            vals.Add("5 X 10");
                            vals.Add("5 X 11");
                            vals.Add("5 X 12");
                            vals.Add("5 X 13");
                            vals.Add("5 X 14");
                            vals.Add("5 X 15");
                            vals.Add("6 X 1");
                            vals.Add("6 X 2");
                            vals.Add("6 X 3");
                            vals.Add("6 X 4");
                            vals.Add("6 X 5");
                            vals.Add("6 X 6");
                            vals.Add("6 X 7");
                            vals.Add("6 X 8");
                            vals.Add("6 X 9");
                            vals.Add("6 X 10");
                            vals.Add("6 X 11");
                            vals.Add("6 X 12");
                            vals.Add("6 X 13");
                            vals.Add("6 X 14");
                            vals.Add("6 X 15");
                            vals.Add("7 X 1");
                            vals.Add("7 X 2");
                            vals.Add("7 X 3");
                            vals.Add("7 X 4");
                            vals.Add("7 X 5");
                            vals.Add("7 X 6");
                            vals.Add("7 X 7");
                            vals.Add("7 X 8");
                            vals.Add("7 X 9");
                            vals.Add("7 X 10");
                            vals.Add("7 X 11");
                            vals.Add("7 X 12");
                            vals.Add("7 X 13");
                            vals.Add("7 X 14");
                            vals.Add("7 X 15");
                            vals.Add("8 X 1");
                            vals.Add("8 X 2");
                            vals.Add("8 X 3");
                            vals.Add("8 X 4");
                            vals.Add("8 X 5");
                            vals.Add("8 X 6");
                            vals.Add("8 X 7");
                            vals.Add("8 X 8");
                            vals.Add("8 X 9");
                            vals.Add("8 X 10");
                            vals.Add("8 X 11");
                            vals.Add("8 X 12");
                            vals.Add("8 X 13");
                            vals.Add("8 X 14");
                            vals.Add("8 X 15");
                            vals.Add("9 X 1");
                            vals.Add("9 X 2");
                            vals.Add("9 X 3");
                            vals.Add("9 X 4");
                            vals.Add("9 X 5");
                            vals.Add("9 X 6");
                            vals.Add("9 X 7");
                            vals.Add("9 X 8");
                            vals.Add("9 X 9");
                            vals.Add("9 X 10");
                            vals.Add("9 X 11");
                            vals.Add("9 X 12");
                            vals.Add("9 X 13");
                            vals.Add("9 X 14");
                            vals.Add("9 X 15");
                            // Numbers of 10 and above are written in decimal here. Their left
                            // piece, for example "10 ", takes the converter's decimal branch, so
                            // "10 X 1" is read as 10 and 1 and coded "1A".
                            vals.Add("10 X 1");
                            vals.Add("10 X 2");
                            vals.Add("10 X 3");
                            vals.Add("10 X 4");
                            vals.Add("10 X 5");
                            vals.Add("10 X 6");
                            vals.Add("10 X 7");
                            vals.Add("10 X 8");
                            vals.Add("10 X 9");
                            vals.Add("10 X 10");
                            vals.Add("10 X 11");
                            vals.Add("10 X 12");
                            vals.Add("10 X 13");
                            vals.Add("10 X 14");
                            vals.Add("10 X 15");
                            vals.Add("11 X 1");
                            vals.Add("11 X 2");
                            vals.Add("11 X 3");
                            vals.Add("11 X 4");
                            vals.Add("11 X 5");
                            vals.Add("11 X 6");
                            vals.Add("11 X 7");
                            vals.Add("11 X 8");
                            vals.Add("11 X 9");
                            vals.Add("11 X 10");
                            vals.Add("11 X 11");
                            vals.Add("11 X 12");
                            vals.Add("11 X 13");
                            vals.Add("11 X 14");
                            vals.Add("11 X 15");
                            vals.Add("12 X 1");
                            vals.Add("12 X 2");
                            vals.Add("12 X 3");
                            vals.Add("12 X 4");
                            vals.Add("12 X 5");
                            vals.Add("12 X 6");
                            vals.Add("12 X 7");
                            vals.Add("12 X 8");
                            vals.Add("12 X 9");
                            vals.Add("12 X 10");
                            vals.Add("12 X 11");
                            vals.Add("12 X 12");
                            vals.Add("12 X 13");
                            vals.Add("12 X 14");
                            vals.Add("12 X 15");
                            vals.Add("13 X 1");
                            vals.Add("13 X 2");
                            vals.Add("13 X 3");
                            vals.Add("13 X 4");
                            vals.Add("13 X 5");
                            vals.Add("13 X 6");
                            vals.Add("13 X 7");
                            vals.Add("13 X 8");
                            vals.Add("13 X 9");
                            vals.Add("13 X 10");
                            vals.Add("13 X 11");
                            vals.Add("13 X 12");
                            vals.Add("13 X 13");
                            vals.Add("13 X 14");
                            vals.Add("13 X 15");
                            vals.Add("14 X 1");
                            vals.Add("14 X 2");
                            vals.Add("14 X 3");
                            vals.Add("14 X 4");
                            vals.Add("14 X 5");
                            vals.Add("14 X 6");
                            vals.Add("14 X 7");
                            vals.Add("14 X 8");
                            vals.Add("14 X 9");
                            vals.Add("14 X 10");
                            vals.Add("14 X 11");
                            vals.Add("14 X 12");
                            vals.Add("14 X 13");
                            vals.Add("14 X 14");
                            vals.Add("14 X 15");
                            vals.Add("15 X 1");
                            vals.Add("15 X 2");
                            vals.Add("15 X 3");
                            vals.Add("15 X 4");
                            vals.Add("15 X 5");
                            vals.Add("15 X 6");
                            vals.Add("15 X 7");
                            vals.Add("15 X 8");
                            vals.Add("15 X 9");
                            vals.Add("15 X 10");
                            vals.Add("15 X 11");
                            vals.Add("15 X 12");
                            vals.Add("15 X 13");
                            vals.Add("15 X 14");
                            // The last entry, "15 X 15", converts to "FF".
                            vals.Add("15 X 15");
                            // Leaves the loop after the first matching line. Later lines
                            // containing "dd:", even ones holding "NA", are never read.
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
            // vals is added whether or not the file was found, since any exception was swallowed
            // above, so parms always holds one entry.
            parms.Add(vals);
            // Declared as Object, but the value returned at run time is the list of lists built
            // above, always with exactly one element.
            return parms;
        }
    }
}
