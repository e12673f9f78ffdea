/*
 * Translates a tile-mode setting between grid text such as "3 X 12" (or "TXT_OFF") and the
 * two-character hex code sent with command code "dd", and lists the grid values a model offers.
 * HandleRequest converts the incoming setting to a code only for SetValue requests, sends "ff" for
 * any other command, and hands the result to Helper.HandleRequest. In every code the first hex
 * digit carries the second number of the text and the second digit carries the first, so "3 X 12"
 * and "C3" match in both conversion directions. GetParameters reads the model's .cmd file from a
 * cmd folder under the current directory and returns a one-entry list holding either 225 fixed
 * values, null when the model's "dd:" line contains NA, or an empty list when no line matches or
 * reading fails. The only shared state is the static command code field, which is read here but
 * never assigned.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    /// <summary>
    /// All members are static and the single field is only read, so callers use the class without
    /// an instance and may call its methods in any order.
    /// </summary>
    public class TileMode
    {
        /// <summary>
        /// Command code handed to Helper.HandleRequest with every request. GetParameters searches
        /// the .cmd file for the literal text "dd:" instead of reading this field, so the two are
        /// kept in step by hand.
        /// </summary>
        private static string _commandCode = "dd";

        /// <summary>
        /// Builds the value for a tile-mode request and leaves sending and the reply to
        /// Helper.HandleRequest. Only SetValue requests read request.Settings; for every other
        /// command the value sent is the placeholder "ff". A null request throws
        /// NullReferenceException on the first line that reads it.
        /// </summary>
        public static string HandleRequest(MDMControlRequest request)
        {
            // Placeholder value used for every command other than SetValue; it is replaced only
            // inside the branch below.
            string result = "ff";

            // Conversion runs only for SetValue. A null or unparseable setting makes
            // ConvertTileModeMDMToCLI throw, nothing here catches it, and so the exception reaches
            // the caller before Helper.HandleRequest is ever called.
            if (request.Command == MDMControlCommand.SetValue)
            {
                // The result can be null when the text parses but names no listed grid, for
                // example "1 X 1" or "16 X 2"; that null is passed on as it is, because no check
                // follows.
                result = ConvertTileModeMDMToCLI(request.Settings);
            }

            // Helper.HandleRequest receives the original request, the "dd" code and either the
            // converted code or "ff"; what it sends and what it returns are decided there.
            return Helper.HandleRequest(request, _commandCode, result);
        }

        /// <summary>
        /// Maps a two-character code back to grid text. Reading the cases, the second character
        /// gives the first number and the first character gives the second, each as one hex digit
        /// from 1 to F: "C3" becomes "3 X 12". Input is upper-cased first, so "c3" gives the same
        /// result; a null input throws NullReferenceException, and any code without a case returns
        /// null.
        /// </summary>
        private static string ConvertTileModeCLIToMDM(string data)
        {
            // Stays null for anything the switch does not list, such as "1G", a one- or
            // three-character string, or a code with a 0 digit other than 00 and 10, such as "20"
            // or "02".
            string result = null;

            // Upper-casing lets lowercase hex letters match the uppercase case labels; every grid
            // text returned uses single spaces around an uppercase X.
            switch (data.ToUpper())
            {
                // Four codes collapse into TXT_OFF: those whose two digits are each 0 or 1. In
                // particular "11" is not read as "1 X 1", so a 1 by 1 grid exists in neither
                // direction, and since ConvertTileModeMDMToCLI writes "00" for TXT_OFF, a round
                // trip turns 01, 10 or 11 into 00.
                case "00":
                case "01":
                // "10" has first digit 1 and second digit 0, so by the digit rule it would be "0 X
                // 1"; it is listed here so that it yields TXT_OFF and not null.
                case "10":
                case "11":
                    result = "TXT_OFF";
                    break;
                // Start of the codes whose second digit is 1, giving texts that begin "1 X". The
                // first digit runs from 2 to F, so this block has 14 cases and starts at 2 instead
                // of 1.
                case "21":
                    result = "1 X 2";
                    break;
                case "31":
                    result = "1 X 3";
                    break;
                case "41":
                    result = "1 X 4";
                    break;
                case "51":
                    result = "1 X 5";
                    break;
                case "61":
                    result = "1 X 6";
                    break;
                case "71":
                    result = "1 X 7";
                    break;
                case "81":
                    result = "1 X 8";
                    break;
                case "91":
                    result = "1 X 9";
                    break;
                // From here the first digit is a hex letter: A is 10, so "A1" gives "1 X 10", and
                // B through F continue up to 15.
                case "A1":
                    result = "1 X 10";
                    break;
                case "B1":
                    result = "1 X 11";
                    break;
                case "C1":
                    result = "1 X 12";
                    break;
                case "D1":
                    result = "1 X 13";
                    break;
                case "E1":
                    result = "1 X 14";
                    break;
                // F is the largest hex digit, so 15 is the largest number either side of the X can
                // take in any text returned here.
                case "F1":
                    result = "1 X 15";
                    break;
                // Second-digit-2 block. Unlike the first block it starts with first digit 1, "12"
                // giving "2 X 1", and it covers all 15 first digits. Each later block, second
                // digits 3 through F, follows the same 15-case pattern.
                case "12":
                    result = "2 X 1";
                    break;
                case "22":
                    result = "2 X 2";
                    break;
                case "32":
                    result = "2 X 3";
                    break;
                case "42":
                    result = "2 X 4";
                    break;
                case "52":
                    result = "2 X 5";
                    break;
                case "62":
                    result = "2 X 6";
                    break;
                case "72":
                    result = "2 X 7";
                    break;
                case "82":
                    result = "2 X 8";
                    break;
                case "92":
                    result = "2 X 9";
                    break;
                case "A2":
                    result = "2 X 10";
                    break;
                case "B2":
                    result = "2 X 11";
                    break;
                case "C2":
                    result = "2 X 12";
                    break;
                case "D2":
                    result = "2 X 13";
                    break;
                case "E2":
                    result = "2 X 14";
                    break;
                case "F2":
                    result = "2 X 15";
                    break;
                // Example of the ordering: "13" is "3 X 1", while "31" earlier is "1 X 3", so
                // swapping the two characters swaps the two numbers of the text.
                case "13":
                    result = "3 X 1";
                    break;
                case "23":
                    result = "3 X 2";
                    break;
                case "33":
                    result = "3 X 3";
                    break;
                case "43":
                    result = "3 X 4";
                    break;
                case "53":
                    result = "3 X 5";
                    break;
                case "63":
                    result = "3 X 6";
                    break;
                case "73":
                    result = "3 X 7";
                    break;
                case "83":
                    result = "3 X 8";
                    break;
                case "93":
                    result = "3 X 9";
                    break;
                case "A3":
                    result = "3 X 10";
                    break;
                case "B3":
                    result = "3 X 11";
                    break;
                case "C3":
                    result = "3 X 12";
                    break;
                case "D3":
                    result = "3 X 13";
                    break;
                case "E3":
                    result = "3 X 14";
                    break;
                case "F3":
                    result = "3 X 15";
                    break;
                // Block for second digit 4; for example "B4" reads as 4 and then B = 11, giving "4
                // X 11".
                case "14":
                    result = "4 X 1";
                    break;
                case "24":
                    result = "4 X 2";
                    break;
                case "34":
                    result = "4 X 3";
                    break;
                case "44":
                    result = "4 X 4";
                    break;
                case "54":
                    result = "4 X 5";
                    break;
                case "64":
                    result = "4 X 6";
                    break;
                case "74":
                    result = "4 X 7";
                    break;
                case "84":
                    result = "4 X 8";
                    break;
                case "94":
                    result = "4 X 9";
                    break;
                case "A4":
                    result = "4 X 10";
                    break;
                case "B4":
                    result = "4 X 11";
                    break;
                case "C4":
                    result = "4 X 12";
                    break;
                case "D4":
                    result = "4 X 13";
                    break;
                case "E4":
                    result = "4 X 14";
                    break;
                case "F4":
                    result = "4 X 15";
                    break;
                // Block for second digit 5; "E5" gives "5 X 14" because E is 14.
                case "15":
                    result = "5 X 1";
                    break;
                case "25":
                    result = "5 X 2";
                    break;
                case "35":
                    result = "5 X 3";
                    break;
                case "45":
                    result = "5 X 4";
                    break;
                case "55":
                    result = "5 X 5";
                    break;
                case "65":
                    result = "5 X 6";
                    break;
                case "75":
                    result = "5 X 7";
                    break;
                case "85":
                    result = "5 X 8";
                    break;
                case "95":
                    result = "5 X 9";
                    break;
                case "A5":
                    result = "5 X 10";
                    break;
                case "B5":
                    result = "5 X 11";
                    break;
                case "C5":
                    result = "5 X 12";
                    break;
                case "D5":
                    result = "5 X 13";
                    break;
                case "E5":
                    result = "5 X 14";
                    break;
                case "F5":
                    result = "5 X 15";
                    break;
                // Block for second digit 6: "96" gives "6 X 9", while "69" later gives "9 X 6".
                case "16":
                    result = "6 X 1";
                    break;
                case "26":
                    result = "6 X 2";
                    break;
                case "36":
                    result = "6 X 3";
                    break;
                case "46":
                    result = "6 X 4";
                    break;
                case "56":
                    result = "6 X 5";
                    break;
                case "66":
                    result = "6 X 6";
                    break;
                case "76":
                    result = "6 X 7";
                    break;
                case "86":
                    result = "6 X 8";
                    break;
                case "96":
                    result = "6 X 9";
                    break;
                case "A6":
                    result = "6 X 10";
                    break;
                case "B6":
                    result = "6 X 11";
                    break;
                case "C6":
                    result = "6 X 12";
                    break;
                case "D6":
                    result = "6 X 13";
                    break;
                case "E6":
                    result = "6 X 14";
                    break;
                case "F6":
                    result = "6 X 15";
                    break;
                // Block for second digit 7; "D7" gives "7 X 13".
                case "17":
                    result = "7 X 1";
                    break;
                case "27":
                    result = "7 X 2";
                    break;
                case "37":
                    result = "7 X 3";
                    break;
                case "47":
                    result = "7 X 4";
                    break;
                case "57":
                    result = "7 X 5";
                    break;
                case "67":
                    result = "7 X 6";
                    break;
                case "77":
                    result = "7 X 7";
                    break;
                case "87":
                    result = "7 X 8";
                    break;
                case "97":
                    result = "7 X 9";
                    break;
                case "A7":
                    result = "7 X 10";
                    break;
                case "B7":
                    result = "7 X 11";
                    break;
                case "C7":
                    result = "7 X 12";
                    break;
                case "D7":
                    result = "7 X 13";
                    break;
                case "E7":
                    result = "7 X 14";
                    break;
                case "F7":
                    result = "7 X 15";
                    break;
                // Block for second digit 8; "A8" gives "8 X 10", the first case in this block
                // whose second number has two decimal digits.
                case "18":
                    result = "8 X 1";
                    break;
                case "28":
                    result = "8 X 2";
                    break;
                case "38":
                    result = "8 X 3";
                    break;
                case "48":
                    result = "8 X 4";
                    break;
                case "58":
                    result = "8 X 5";
                    break;
                case "68":
                    result = "8 X 6";
                    break;
                case "78":
                    result = "8 X 7";
                    break;
                case "88":
                    result = "8 X 8";
                    break;
                case "98":
                    result = "8 X 9";
                    break;
                case "A8":
                    result = "8 X 10";
                    break;
                case "B8":
                    result = "8 X 11";
                    break;
                case "C8":
                    result = "8 X 12";
                    break;
                case "D8":
                    result = "8 X 13";
                    break;
                case "E8":
                    result = "8 X 14";
                    break;
                case "F8":
                    result = "8 X 15";
                    break;
                // The second-digit-9 block is the last whose texts begin with a single decimal
                // digit; from the next block on, the first number is 10 or more.
                case "19":
                    result = "9 X 1";
                    break;
                case "29":
                    result = "9 X 2";
                    break;
                case "39":
                    result = "9 X 3";
                    break;
                case "49":
                    result = "9 X 4";
                    break;
                case "59":
                    result = "9 X 5";
                    break;
                case "69":
                    result = "9 X 6";
                    break;
                case "79":
                    result = "9 X 7";
                    break;
                case "89":
                    result = "9 X 8";
                    break;
                case "99":
                    result = "9 X 9";
                    break;
                case "A9":
                    result = "9 X 10";
                    break;
                case "B9":
                    result = "9 X 11";
                    break;
                case "C9":
                    result = "9 X 12";
                    break;
                case "D9":
                    result = "9 X 13";
                    break;
                case "E9":
                    result = "9 X 14";
                    break;
                case "F9":
                    result = "9 X 15";
                    break;
                // Second digit A: the text's first number becomes 10, so "1A" gives "10 X 1" even
                // though the characters appear as 1 then A.
                case "1A":
                    result = "10 X 1";
                    break;
                case "2A":
                    result = "10 X 2";
                    break;
                case "3A":
                    result = "10 X 3";
                    break;
                case "4A":
                    result = "10 X 4";
                    break;
                case "5A":
                    result = "10 X 5";
                    break;
                case "6A":
                    result = "10 X 6";
                    break;
                case "7A":
                    result = "10 X 7";
                    break;
                case "8A":
                    result = "10 X 8";
                    break;
                case "9A":
                    result = "10 X 9";
                    break;
                case "AA":
                    result = "10 X 10";
                    break;
                case "BA":
                    result = "10 X 11";
                    break;
                case "CA":
                    result = "10 X 12";
                    break;
                case "DA":
                    result = "10 X 13";
                    break;
                case "EA":
                    result = "10 X 14";
                    break;
                case "FA":
                    result = "10 X 15";
                    break;
                // Block for second digit B, first number 11; for example "5B" gives "11 X 5".
                case "1B":
                    result = "11 X 1";
                    break;
                case "2B":
                    result = "11 X 2";
                    break;
                case "3B":
                    result = "11 X 3";
                    break;
                case "4B":
                    result = "11 X 4";
                    break;
                case "5B":
                    result = "11 X 5";
                    break;
                case "6B":
                    result = "11 X 6";
                    break;
                case "7B":
                    result = "11 X 7";
                    break;
                case "8B":
                    result = "11 X 8";
                    break;
                case "9B":
                    result = "11 X 9";
                    break;
                case "AB":
                    result = "11 X 10";
                    break;
                case "BB":
                    result = "11 X 11";
                    break;
                case "CB":
                    result = "11 X 12";
                    break;
                case "DB":
                    result = "11 X 13";
                    break;
                case "EB":
                    result = "11 X 14";
                    break;
                case "FB":
                    result = "11 X 15";
                    break;
                // Block for second digit C, first number 12; "CC" gives "12 X 12", where both
                // digits are the same letter.
                case "1C":
                    result = "12 X 1";
                    break;
                case "2C":
                    result = "12 X 2";
                    break;
                case "3C":
                    result = "12 X 3";
                    break;
                case "4C":
                    result = "12 X 4";
                    break;
                case "5C":
                    result = "12 X 5";
                    break;
                case "6C":
                    result = "12 X 6";
                    break;
                case "7C":
                    result = "12 X 7";
                    break;
                case "8C":
                    result = "12 X 8";
                    break;
                case "9C":
                    result = "12 X 9";
                    break;
                case "AC":
                    result = "12 X 10";
                    break;
                case "BC":
                    result = "12 X 11";
                    break;
                case "CC":
                    result = "12 X 12";
                    break;
                case "DC":
                    result = "12 X 13";
                    break;
                case "EC":
                    result = "12 X 14";
                    break;
                case "FC":
                    result = "12 X 15";
                    break;
                // Block for second digit D, first number 13; "7D" gives "13 X 7".
                case "1D":
                    result = "13 X 1";
                    break;
                case "2D":
                    result = "13 X 2";
                    break;
                case "3D":
                    result = "13 X 3";
                    break;
                case "4D":
                    result = "13 X 4";
                    break;
                case "5D":
                    result = "13 X 5";
                    break;
                case "6D":
                    result = "13 X 6";
                    break;
                case "7D":
                    result = "13 X 7";
                    break;
                case "8D":
                    result = "13 X 8";
                    break;
                case "9D":
                    result = "13 X 9";
                    break;
                case "AD":
                    result = "13 X 10";
                    break;
                case "BD":
                    result = "13 X 11";
                    break;
                case "CD":
                    result = "13 X 12";
                    break;
                case "DD":
                    result = "13 X 13";
                    break;
                case "ED":
                    result = "13 X 14";
                    break;
                case "FD":
                    result = "13 X 15";
                    break;
                // Block for second digit E, first number 14; "3E" gives "14 X 3".
                case "1E":
                    result = "14 X 1";
                    break;
                case "2E":
                    result = "14 X 2";
                    break;
                case "3E":
                    result = "14 X 3";
                    break;
                case "4E":
                    result = "14 X 4";
                    break;
                case "5E":
                    result = "14 X 5";
                    break;
                case "6E":
                    result = "14 X 6";
                    break;
                case "7E":
                    result = "14 X 7";
                    break;
                case "8E":
                    result = "14 X 8";
                    break;
                case "9E":
                    result = "14 X 9";
                    break;
                case "AE":
                    result = "14 X 10";
                    break;
                case "BE":
                    result = "14 X 11";
                    break;
                case "CE":
                    result = "14 X 12";
                    break;
                case "DE":
                    result = "14 X 13";
                    break;
                case "EE":
                    result = "14 X 14";
                    break;
                case "FE":
                    result = "14 X 15";
                    break;
                // Last block, second digit F, so every text here begins with 15.
                case "1F":
                    result = "15 X 1";
                    break;
                case "2F":
                    result = "15 X 2";
                    break;
                case "3F":
                    result = "15 X 3";
                    break;
                case "4F":
                    result = "15 X 4";
                    break;
                case "5F":
                    result = "15 X 5";
                    break;
                case "6F":
                    result = "15 X 6";
                    break;
                case "7F":
                    result = "15 X 7";
                    break;
                case "8F":
                    result = "15 X 8";
                    break;
                case "9F":
                    result = "15 X 9";
                    break;
                case "AF":
                    result = "15 X 10";
                    break;
                case "BF":
                    result = "15 X 11";
                    break;
                case "CF":
                    result = "15 X 12";
                    break;
                case "DF":
                    result = "15 X 13";
                    break;
                case "EF":
                    result = "15 X 14";
                    break;
                // "FF" is the largest code and gives "15 X 15", the top corner of the 15 by 15
                // range.
                case "FF":
                    result = "15 X 15";
                    break;
            }
            // Null is returned for any code not in the table; unlisted codes raise no exception.
            return result;
        }

        /// <summary>
        /// Turns grid text such as "3 X 12" or "TXT_OFF" into a two-character code. The text is
        /// split on X, both numbers are parsed and then rebuilt in the form the case labels use, so
        /// "3 x 12" still reaches the "3 X 12" case. The code is the second number's hex digit
        /// followed by the first number's: "3 X 12" gives "C3". A null input throws
        /// NullReferenceException.
        /// </summary>
        private static string ConvertTileModeMDMToCLI(string data)
        {
            // Null survives to the return when the parsed numbers are not a listed pair, which
            // includes 1 X 1, zero, negatives and anything above 15.
            string result = null;
            // TXT_OFF is tested before splitting because it also contains an X; split on X it
            // would give "T" and "T_OFF", and "T" is not a hex digit. The comparison is after
            // upper-casing, so "txt_off" is accepted too.
            if (data.ToUpper() == "TXT_OFF")
            {
                // Only 00 is produced for TXT_OFF, although ConvertTileModeCLIToMDM reads 00, 01,
                // 10 and 11 all as TXT_OFF.
                result = "00";
            }
            else
            {
                // Both defaults of 1 are overwritten by one of the two branches below, or an
                // exception is thrown before they are used.
                int row = 1, col = 1;

                // Splitting the upper-cased text on X accepts either case of x as the separator.
                // With no X at all the array has one element and reading index 1 below throws
                // IndexOutOfRangeException; parts after a second X are ignored.
                string[] arrTxtOffset = data.ToUpper().Split('X');
                // The base is chosen by the length of the untrimmed first part: "1 X 2" yields "1
                // " of length 2, so it is parsed as decimal, while "AX3" yields "A" of length 1,
                // so it is parsed as hex. The second part is then parsed in the same base as the
                // first.
                if (arrTxtOffset[0].Length > 1)
                {
                    // Decimal branch: "10 X 3" gives row 10. int.Parse throws FormatException for
                    // text such as "A" that is not decimal, and nothing in this method catches it.
                    row = int.Parse(arrTxtOffset[0].Trim());
                    // The column is parsed in decimal as well, so " 12" becomes 12 and "C" would
                    // throw FormatException.
                    col = int.Parse(arrTxtOffset[1].Trim());
                }
                else
                {
                    // Hex branch, reached only when the first part is one character, such as "A"
                    // from "AX3", giving row 10; a single hex character yields 0 to 15.
                    row = Convert.ToInt32(arrTxtOffset[0].Trim(), 16);
                    // The column is read in base 16 too, whatever its length, so "3X12" gives
                    // column 18, which no case lists, and the method returns null.
                    col = Convert.ToInt32(arrTxtOffset[1].Trim(), 16);
                }

                // Rebuilds the text with single spaces around an uppercase X and both numbers in
                // decimal, the only form the case labels use: "AX3" becomes "10 X 3", and "3 x 12"
                // becomes "3 X 12".
                data = row.ToString() + " X " + col.ToString();

                // After the rebuild data holds only digits, spaces and an uppercase X, so this
                // ToUpper changes nothing. Each label mirrors a case in ConvertTileModeCLIToMDM
                // with the digits in reverse order.
                switch (data.ToUpper())
                {
                    // There is no "1 X 1" case, so that pair falls through and leaves null. In row
                    // 1 the code puts the column first: "1 X 2" gives "21".
                    case "1 X 2":  //HEX 21
                        result = "21";
                        break;
                    case "1 X 3":  //HEX 31
                        result = "31";
                        break;
                    case "1 X 4":  //HEX 41
                        result = "41";
                        break;
                    case "1 X 5":  //HEX 51
                        result = "51";
                        break;
                    case "1 X 6": //HEX 61
                        result = "61";
                        break;
                    case "1 X 7": //HEX 71
                        result = "71";
                        break;
                    case "1 X 8":  //HEX 81
                        result = "81";
                        break;
                    case "1 X 9": //HEX 91
                        result = "91";
                        break;
                    case "1 X 10":  //HEX A1
                        result = "A1";
                        break;
                    case "1 X 11": //HEX B1
                        result = "B1";
                        break;
                    case "1 X 12": //HEX C1
                        result = "C1";
                        break;
                    case "1 X 13": //HEX D1
                        result = "D1";
                        break;
                    case "1 X 14": //HEX E1
                        result = "E1";
                        break;
                    case "1 X 15":  //HEX F1
                        result = "F1";
                        break;
                    // Row 2 starts at column 1: "2 X 1" gives "12". Every row from here to 15 has
                    // all 15 columns.
                    case "2 X 1":  //HEX 12
                        result = "12";
                        break;
                    case "2 X 2":  //HEX 22
                        result = "22";
                        break;
                    case "2 X 3":  //HEX 32
                        result = "32";
                        break;
                    case "2 X 4":  //HEX 42
                        result = "42";
                        break;
                    case "2 X 5":  //HEX 52
                        result = "52";
                        break;
                    case "2 X 6":  //HEX 62
                        result = "62";
                        break;
                    case "2 X 7":  //HEX 72
                        result = "72";
                        break;
                    case "2 X 8":  //HEX 82
                        result = "82";
                        break;
                    case "2 X 9":  //HEX 92
                        result = "92";
                        break;
                    case "2 X 10":  //HEX A2
                        result = "A2";
                        break;
                    case "2 X 11":  //HEX B2
                        result = "B2";
                        break;
                    case "2 X 12":  //HEX C2
                        result = "C2";
                        break;
                    case "2 X 13":  //HEX D2
                        result = "D2";
                        break;
                    case "2 X 14":  //HEX E2
                        result = "E2";
                        break;
                    case "2 X 15":  //HEX F2
                        result = "F2";
                        break;
                    // "3 X 1" gives "13", while "1 X 3" above gave "31": row and column swap
                    // places in the code.
                    case "3 X 1":  //HEX 13
                        result = "13";
                        break;
                    case "3 X 2":  //HEX 23
                        result = "23";
                        break;
                    case "3 X 3":  //HEX 33
                        result = "33";
                        break;
                    case "3 X 4":  //HEX 43
                        result = "43";
                        break;
                    case "3 X 5":  //HEX 53
                        result = "53";
                        break;
                    case "3 X 6":  //HEX 63
                        result = "63";
                        break;
                    case "3 X 7":  //HEX 73
                        result = "73";
                        break;
                    case "3 X 8":  //HEX 83
                        result = "83";
                        break;
                    case "3 X 9":  //HEX 93
                        result = "93";
                        break;
                    case "3 X 10":  //HEX A3
                        result = "A3";
                        break;
                    case "3 X 11":  //HEX B3
                        result = "B3";
                        break;
                    case "3 X 12":  //HEX C3
                        result = "C3";
                        break;
                    case "3 X 13":  //HEX D3
                        result = "D3";
                        break;
                    case "3 X 14":  //HEX E3
                        result = "E3";
                        break;
                    case "3 X 15":  //HEX F3
                        result = "F3";
                        break;
                    // Row 4 block; the row always supplies the second character, so every code
                    // here ends in 4.
                    case "4 X 1":  //HEX 14
                        result = "14";
                        break;
                    case "4 X 2":  //HEX 24
                        result = "24";
                        break;
                    case "4 X 3":  //HEX 34
                        result = "34";
                        break;
                    case "4 X 4":  //HEX 44
                        result = "44";
                        break;
                    case "4 X 5":  //HEX 54
                        result = "54";
                        break;
                    case "4 X 6":  //HEX 64
                        result = "64";
                        break;
                    case "4 X 7":  //HEX 74
                        result = "74";
                        break;
                    case "4 X 8":  //HEX 84
                        result = "84";
                        break;
                    case "4 X 9":  //HEX 94
                        result = "94";
                        break;
                    case "4 X 10":  //HEX A4
                        result = "A4";
                        break;
                    case "4 X 11":  //HEX B4
                        result = "B4";
                        break;
                    case "4 X 12":  //HEX C4
                        result = "C4";
                        break;
                    case "4 X 13":  //HEX D4
                        result = "D4";
                        break;
                    case "4 X 14":  //HEX E4
                        result = "E4";
                        break;
                    case "4 X 15":  //HEX F4
                        result = "F4";
                        break;
                    // Row 5 block; "5 X 14" gives "E5" because 14 is E in hex.
                    case "5 X 1":  //HEX 15
                        result = "15";
                        break;
                    case "5 X 2":  //HEX 25
                        result = "25";
                        break;
                    case "5 X 3":  //HEX 35
                        result = "35";
                        break;
                    case "5 X 4":  //HEX 45
                        result = "45";
                        break;
                    case "5 X 5":  //HEX 55
                        result = "55";
                        break;
                    case "5 X 6":  //HEX 65
                        result = "65";
                        break;
                    case "5 X 7":  //HEX 75
                        result = "75";
                        break;
                    case "5 X 8":  //HEX 85
                        result = "85";
                        break;
                    case "5 X 9":  //HEX 95
                        result = "95";
                        break;
                    case "5 X 10":  //HEX A5
                        result = "A5";
                        break;
                    case "5 X 11":  //HEX B5
                        result = "B5";
                        break;
                    case "5 X 12":  //HEX C5
                        result = "C5";
                        break;
                    case "5 X 13":  //HEX D5
                        result = "D5";
                        break;
                    case "5 X 14":  //HEX E5
                        result = "E5";
                        break;
                    case "5 X 15":  //HEX F5
                        result = "F5";
                        break;
                    // Row 6 block; codes run from "16" to "F6" as the column goes from 1 to 15.
                    case "6 X 1":  //HEX 16
                        result = "16";
                        break;
                    case "6 X 2":  //HEX 26
                        result = "26";
                        break;
                    case "6 X 3":  //HEX 36
                        result = "36";
                        break;
                    case "6 X 4":  //HEX 46
                        result = "46";
                        break;
                    case "6 X 5":  //HEX 56
                        result = "56";
                        break;
                    case "6 X 6":  //HEX 66
                        result = "66";
                        break;
                    case "6 X 7":  //HEX 76
                        result = "76";
                        break;
                    case "6 X 8":  //HEX 86
                        result = "86";
                        break;
                    case "6 X 9":  //HEX 96
                        result = "96";
                        break;
                    case "6 X 10":  //HEX A6
                        result = "A6";
                        break;
                    case "6 X 11":  //HEX B6
                        result = "B6";
                        break;
                    case "6 X 12":  //HEX C6
                        result = "C6";
                        break;
                    case "6 X 13":  //HEX D6
                        result = "D6";
                        break;
                    case "6 X 14":  //HEX E6
                        result = "E6";
                        break;
                    case "6 X 15":  //HEX F6
                        result = "F6";
                        break;
                    // Row 7 block; "7 X 11" gives "B7".
                    case "7 X 1":  //HEX 17
                        result = "17";
                        break;
                    case "7 X 2":  //HEX 27
                        result = "27";
                        break;
                    case "7 X 3":  //HEX 37
                        result = "37";
                        break;
                    case "7 X 4":  //HEX 47
                        result = "47";
                        break;
                    case "7 X 5":  //HEX 57
                        result = "57";
                        break;
                    case "7 X 6":  //HEX 67
                        result = "67";
                        break;
                    case "7 X 7":  //HEX 77
                        result = "77";
                        break;
                    case "7 X 8":  //HEX 87
                        result = "87";
                        break;
                    case "7 X 9":  //HEX 97
                        result = "97";
                        break;
                    case "7 X 10":  //HEX A7
                        result = "A7";
                        break;
                    case "7 X 11":  //HEX B7
                        result = "B7";
                        break;
                    case "7 X 12":  //HEX C7
                        result = "C7";
                        break;
                    case "7 X 13":  //HEX D7
                        result = "D7";
                        break;
                    case "7 X 14":  //HEX E7
                        result = "E7";
                        break;
                    case "7 X 15":  //HEX F7
                        result = "F7";
                        break;
                    // Row 8 block; "8 X 10" gives "A8", the first column that needs a hex letter.
                    case "8 X 1":  //HEX 18
                        result = "18";
                        break;
                    case "8 X 2":  //HEX 28
                        result = "28";
                        break;
                    case "8 X 3":  //HEX 38
                        result = "38";
                        break;
                    case "8 X 4":  //HEX 48
                        result = "48";
                        break;
                    case "8 X 5":  //HEX 58
                        result = "58";
                        break;
                    case "8 X 6":  //HEX 68
                        result = "68";
                        break;
                    case "8 X 7":  //HEX 78
                        result = "78";
                        break;
                    case "8 X 8":  //HEX 88
                        result = "88";
                        break;
                    case "8 X 9":  //HEX 98
                        result = "98";
                        break;
                    case "8 X 10":  //HEX A8
                        result = "A8";
                        break;
                    case "8 X 11":  //HEX B8
                        result = "B8";
                        break;
                    case "8 X 12":  //HEX C8
                        result = "C8";
                        break;
                    case "8 X 13":  //HEX D8
                        result = "D8";
                        break;
                    case "8 X 14":  //HEX E8
                        result = "E8";
                        break;
                    case "8 X 15":  //HEX F8
                        result = "F8";
                        break;
                    // Row 9 block, the last row written with a single decimal digit.
                    case "9 X 1":  //HEX 19
                        result = "19";
                        break;
                    case "9 X 2":  //HEX 29
                        result = "29";
                        break;
                    case "9 X 3":  //HEX 39
                        result = "39";
                        break;
                    case "9 X 4":  //HEX 49
                        result = "49";
                        break;
                    case "9 X 5":  //HEX 59
                        result = "59";
                        break;
                    case "9 X 6":  //HEX 69
                        result = "69";
                        break;
                    case "9 X 7":  //HEX 79
                        result = "79";
                        break;
                    case "9 X 8":  //HEX 89
                        result = "89";
                        break;
                    case "9 X 9":  //HEX 99
                        result = "99";
                        break;
                    case "9 X 10":  //HEX A9
                        result = "A9";
                        break;
                    case "9 X 11":  //HEX B9
                        result = "B9";
                        break;
                    case "9 X 12":  //HEX C9
                        result = "C9";
                        break;
                    case "9 X 13":  //HEX D9
                        result = "D9";
                        break;
                    case "9 X 14":  //HEX E9
                        result = "E9";
                        break;
                    case "9 X 15":  //HEX F9
                        result = "F9";
                        break;
                    // Row 10 appears in the code as the hex digit A in second place: "10 X 1"
                    // gives "1A".
                    case "10 X 1":  //HEX 1A
                        result = "1A";
                        break;
                    case "10 X 2":  //HEX 2A
                        result = "2A";
                        break;
                    case "10 X 3":  //HEX 3A
                        result = "3A";
                        break;
                    case "10 X 4":  //HEX 4A
                        result = "4A";
                        break;
                    case "10 X 5":  //HEX 5A
                        result = "5A";
                        break;
                    case "10 X 6":  //HEX 6A
                        result = "6A";
                        break;
                    case "10 X 7":  //HEX 7A
                        result = "7A";
                        break;
                    case "10 X 8":  //HEX 8A
                        result = "8A";
                        break;
                    case "10 X 9":  //HEX 9A
                        result = "9A";
                        break;
                    // "10 X 10" gives "AA", where both digits are the letter for ten.
                    case "10 X 10":  //HEX AA
                        result = "AA";
                        break;
                    case "10 X 11":  //HEX BA
                        result = "BA";
                        break;
                    case "10 X 12":  //HEX CA
                        result = "CA";
                        break;
                    case "10 X 13":  //HEX DA
                        result = "DA";
                        break;
                    case "10 X 14":  //HEX EA
                        result = "EA";
                        break;
                    case "10 X 15":  //HEX FA
                        result = "FA";
                        break;
                    // Row 11 block; every code ends in B, such as "5B" for "11 X 5".
                    case "11 X 1":  //HEX 1B
                        result = "1B";
                        break;
                    case "11 X 2":  //HEX 2B
                        result = "2B";
                        break;
                    case "11 X 3":  //HEX 3B
                        result = "3B";
                        break;
                    case "11 X 4":  //HEX 4B
                        result = "4B";
                        break;
                    case "11 X 5":  //HEX 5B
                        result = "5B";
                        break;
                    case "11 X 6":  //HEX 6B
                        result = "6B";
                        break;
                    case "11 X 7":  //HEX 7B
                        result = "7B";
                        break;
                    case "11 X 8":  //HEX 8B
                        result = "8B";
                        break;
                    case "11 X 9":  //HEX 9B
                        result = "9B";
                        break;
                    case "11 X 10":  //HEX AB
                        result = "AB";
                        break;
                    case "11 X 11":  //HEX BB
                        result = "BB";
                        break;
                    case "11 X 12":  //HEX CB
                        result = "CB";
                        break;
                    case "11 X 13":  //HEX DB
                        result = "DB";
                        break;
                    case "11 X 14":  //HEX EB
                        result = "EB";
                        break;
                    case "11 X 15":  //HEX FB
                        result = "FB";
                        break;
                    // Row 12 block; every code ends in C, such as "7C" for "12 X 7".
                    case "12 X 1":  //HEX 1C
                        result = "1C";
                        break;
                    case "12 X 2":  //HEX 2C
                        result = "2C";
                        break;
                    case "12 X 3":  //HEX 3C
                        result = "3C";
                        break;
                    case "12 X 4":  //HEX 4C
                        result = "4C";
                        break;
                    case "12 X 5":  //HEX 5C
                        result = "5C";
                        break;
                    case "12 X 6":  //HEX 6C
                        result = "6C";
                        break;
                    case "12 X 7":  //HEX 7C
                        result = "7C";
                        break;
                    case "12 X 8":  //HEX 8C
                        result = "8C";
                        break;
                    case "12 X 9":  //HEX 9C
                        result = "9C";
                        break;
                    case "12 X 10":  //HEX AC
                        result = "AC";
                        break;
                    case "12 X 11":  //HEX BC
                        result = "BC";
                        break;
                    case "12 X 12":  //HEX CC
                        result = "CC";
                        break;
                    case "12 X 13":  //HEX DC
                        result = "DC";
                        break;
                    case "12 X 14":  //HEX EC
                        result = "EC";
                        break;
                    case "12 X 15":  //HEX FC
                        result = "FC";
                        break;
                    // Row 13 block; every code ends in D, and "13 X 13" gives "DD".
                    case "13 X 1":  //HEX 1D
                        result = "1D";
                        break;
                    case "13 X 2":  //HEX 2D
                        result = "2D";
                        break;
                    case "13 X 3":  //HEX 3D
                        result = "3D";
                        break;
                    case "13 X 4":  //HEX 4D
                        result = "4D";
                        break;
                    case "13 X 5":  //HEX 5D
                        result = "5D";
                        break;
                    case "13 X 6":  //HEX 6D
                        result = "6D";
                        break;
                    case "13 X 7":  //HEX 7D
                        result = "7D";
                        break;
                    case "13 X 8":  //HEX 8D
                        result = "8D";
                        break;
                    case "13 X 9":  //HEX 9D
                        result = "9D";
                        break;
                    case "13 X 10":  //HEX AD
                        result = "AD";
                        break;
                    case "13 X 11":  //HEX BD
                        result = "BD";
                        break;
                    case "13 X 12":  //HEX CD
                        result = "CD";
                        break;
                    case "13 X 13":  //HEX DD
                        result = "DD";
                        break;
                    case "13 X 14":  //HEX ED
                        result = "ED";
                        break;
                    case "13 X 15":  //HEX FD
                        result = "FD";
                        break;
                    // Row 14 block; every code ends in E, such as "3E" for "14 X 3".
                    case "14 X 1":  //HEX 1E
                        result = "1E";
                        break;
                    case "14 X 2":  //HEX 2E
                        result = "2E";
                        break;
                    case "14 X 3":  //HEX 3E
                        result = "3E";
                        break;
                    case "14 X 4":  //HEX 4E
                        result = "4E";
                        break;
                    case "14 X 5":  //HEX 5E
                        result = "5E";
                        break;
                    case "14 X 6":  //HEX 6E
                        result = "6E";
                        break;
                    case "14 X 7":  //HEX 7E
                        result = "7E";
                        break;
                    case "14 X 8":  //HEX 8E
                        result = "8E";
                        break;
                    case "14 X 9":  //HEX 9E
                        result = "9E";
                        break;
                    case "14 X 10":  //HEX AE
                        result = "AE";
                        break;
                    case "14 X 11":  //HEX BE
                        result = "BE";
                        break;
                    case "14 X 12":  //HEX CE
                        result = "CE";
                        break;
                    case "14 X 13":  //HEX DE
                        result = "DE";
                        break;
                    case "14 X 14":  //HEX EE
                        result = "EE";
                        break;
                    case "14 X 15":  //HEX FE
                        result = "FE";
                        break;
                    // Row 15 block; every code ends in F.
                    case "15 X 1":  //HEX 1F
                        result = "1F";
                        break;
                    case "15 X 2":  //HEX 2F
                        result = "2F";
                        break;
                    case "15 X 3":  //HEX 3F
                        result = "3F";
                        break;
                    case "15 X 4":  //HEX 4F
                        result = "4F";
                        break;
                    case "15 X 5":  //HEX 5F
                        result = "5F";
                        break;
                    case "15 X 6":  //HEX 6F
                        result = "6F";
                        break;
                    case "15 X 7":  //HEX 7F
                        result = "7F";
                        break;
                    case "15 X 8":  //HEX 8F
                        result = "8F";
                        break;
                    case "15 X 9":  //HEX 9F
                        result = "9F";
                        break;
                    case "15 X 10":  //HEX AF
                        result = "AF";
                        break;
                    case "15 X 11":  //HEX BF
                        result = "BF";
                        break;
                    case "15 X 12":  //HEX CF
                        result = "CF";
                        break;
                    case "15 X 13":  //HEX DF
                        result = "DF";
                        break;
                    case "15 X 14":  //HEX EF
                        result = "EF";
                        break;
                    // The largest pair, 15 by 15, gives "FF"; any row or column of 16 or more has
                    // no case and leaves null.
                    case "15 X 15":  //HEX FF
                        result = "FF";
                        break;
                }
            }
            // Returns null for unmatched pairs; HandleRequest passes that null on unchanged.
            return result;
        }

        /// <summary>
        /// Reads &lt;current directory&gt;\cmd\&lt;ModelName&gt;.cmd line by line and stops at the
        /// first line containing "dd:". The result holds exactly one entry: null when the value on
        /// that line contains NA, the 225 fixed values when it does not, and an empty list when no
        /// line matches or any exception occurs. Apart from the NA check, the matched line's
        /// content does not change the list.
        /// </summary>
        public static object GetParameters(MDMControlRequest req)
        {
            // The outer list always gets exactly one entry, added after the try block whatever
            // happens inside it.
            IList<IList<string>> parameters = new List<IList<string>>();
            // Starts empty; it stays empty if the file has no matching line or reading fails,
            // becomes null on NA, or is filled with the 225 values.
            IList<string> cmdSpecificValues = new List<string>();
            try
            {
                // The path depends on the process's current directory, so the same request reads a
                // different file if the working directory changes.
                var fullPath = Directory.GetCurrentDirectory();
                // Folder and file names are joined with backslashes, the Windows path separator.
                string currentDir = fullPath + "\\cmd";
                // The file name is the request's model name plus ".cmd"; a missing file or folder
                // throws here and is swallowed by the empty catch, leaving the empty list.
                StreamReader sr = new System.IO.StreamReader(currentDir + "\\" + req.ModelName + ".cmd");
                string line;
                // Reads until end of file; the loop ends early at the first matching line,
                // whatever its value.
                while ((line = sr.ReadLine()) != null)
                {
                    // Contains matches "dd:" anywhere in the line, not only at its start, and the
                    // first such line is the one used.
                    if (line.Contains("dd:"))
                    {
                        // Because the matched line contains a colon, the split below always has at
                        // least two parts, so this empty value is always replaced.
                        string cmdParams = "";
                        // The only separator in this array is the colon.
                        char[] whitespaceChars = { ':' };
                        // Example: "dd:NA" splits into "dd" and "NA"; "x:dd:01" splits into "x",
                        // "dd" and "01".
                        String[] cmdArray = line.Split(whitespaceChars);
                        // Keeps the last part at an odd index: for "dd:01:xx:yy" the parts at 1
                        // and 3 are read in turn and cmdParams ends as "yy"; for "x:dd:01" index 1
                        // is "dd", so cmdParams is "dd".
                        for (int j = 0; j < cmdArray.Length; j++)
                        {
                            // Odd indexes are 1, 3, 5 and so on; each assignment overwrites the
                            // one before.
                            if (j % 2 != 0)
                            { cmdParams = cmdArray[j]; }
                        }
                        // NA anywhere in the value, such as "NA" or "xNAy", sets the list to null
                        // and stops the loop, so the caller gets a single null entry. The check is
                        // case-sensitive, so "na" does not match.
                        if (cmdParams.Contains("NA"))
                        { cmdSpecificValues = null; break; }
                        // TXT_OFF comes first, then the rows in ascending order with their columns
                        // ascending. Every value added here is a text ConvertTileModeMDMToCLI has
                        // a case for, so any of them can be sent back as a setting.
                        cmdSpecificValues.Add("TXT_OFF");
                        // Row 1 starts at column 2 because there is no 1 X 1 value; neither
                        // converter has a case for it.
                        cmdSpecificValues.Add("1 X 2");
                        cmdSpecificValues.Add("1 X 3");
                        cmdSpecificValues.Add("1 X 4");
                        cmdSpecificValues.Add("1 X 5");
                        cmdSpecificValues.Add("1 X 6");
                        cmdSpecificValues.Add("1 X 7");
                        cmdSpecificValues.Add("1 X 8");
                        cmdSpecificValues.Add("1 X 9");
                        cmdSpecificValues.Add("1 X 10");
                        cmdSpecificValues.Add("1 X 11");
                        cmdSpecificValues.Add("1 X 12");
                        cmdSpecificValues.Add("1 X 13");
                        cmdSpecificValues.Add("1 X 14");
                        cmdSpecificValues.Add("1 X 15");
                        // From row 2 on, each row lists columns 1 to 15, 15 values per row, so
                        // rows 2 to 15 add 210 values after the 14 of row 1 and TXT_OFF, 225 in
                        // all.
                        cmdSpecificValues.Add("2 X 1");
                        cmdSpecificValues.Add("2 X 2");
                        cmdSpecificValues.Add("2 X 3");
                        cmdSpecificValues.Add("2 X 4");
                        cmdSpecificValues.Add("2 X 5");
                        cmdSpecificValues.Add("2 X 6");
                        cmdSpecificValues.Add("2 X 7");
                        cmdSpecificValues.Add("2 X 8");
                        cmdSpecificValues.Add("2 X 9");
                        cmdSpecificValues.Add("2 X 10");
                        cmdSpecificValues.Add("2 X 11");
                        cmdSpecificValues.Add("2 X 12");
                        cmdSpecificValues.Add("2 X 13");
                        cmdSpecificValues.Add("2 X 14");
                        cmdSpecificValues.Add("2 X 15");
                        // "3 X 1" here converts to code "13", and "1 X 3" above to "31".
                        cmdSpecificValues.Add("3 X 1");
                        cmdSpecificValues.Add("3 X 2");
                        cmdSpecificValues.Add("3 X 3");
                        cmdSpecificValues.Add("3 X 4");
                        cmdSpecificValues.Add("3 X 5");
                        cmdSpecificValues.Add("3 X 6");
                        cmdSpecificValues.Add("3 X 7");
                        cmdSpecificValues.Add("3 X 8");
                        cmdSpecificValues.Add("3 X 9");
                        cmdSpecificValues.Add("3 X 10");
                        cmdSpecificValues.Add("3 X 11");
                        cmdSpecificValues.Add("3 X 12");
                        cmdSpecificValues.Add("3 X 13");
                        cmdSpecificValues.Add("3 X 14");
                        cmdSpecificValues.Add("3 X 15");
                        cmdSpecificValues.Add("4 X 1");
                        cmdSpecificValues.Add("4 X 2");
                        cmdSpecificValues.Add("4 X 3");
                        cmdSpecificValues.Add("4 X 4");
                        cmdSpecificValues.Add("4 X 5");
                        cmdSpecificValues.Add("4 X 6");
                        cmdSpecificValues.Add("4 X 7");
                        cmdSpecificValues.Add("4 X 8");
                        cmdSpecificValues.Add("4 X 9");
                        cmdSpecificValues.Add("4 X 10");
                        cmdSpecificValues.Add("4 X 11");
                        cmdSpecificValues.Add("4 X 12");
                        cmdSpecificValues.Add("4 X 13");
                        cmdSpecificValues.Add("4 X 14");
                        cmdSpecificValues.Add("4 X 15");
                        cmdSpecificValues.Add("5 X 1");
                        cmdSpecificValues.Add("5 X 2");
                        cmdSpecificValues.Add("5 X 3");
                        cmdSpecificValues.Add("5 X 4");
                        cmdSpecificValues.Add("5 X 5");
                        cmdSpecificValues.Add("5 X 6");
                        cmdSpecificValues.Add("5 X 7");
                        cmdSpecificValues.Add("5 X 8");
                        cmdSpecificValues.Add("5 X 9");
                        cmdSpecificValues.Add("5 X 10");
                        cmdSpecificValues.Add("5 X 11");
                        cmdSpecificValues.Add("5 X 12");
                        cmdSpecificValues.Add("5 X 13");
                        cmdSpecificValues.Add("5 X 14");
                        cmdSpecificValues.Add("5 X 15");
                        cmdSpecificValues.Add("6 X 1");
                        cmdSpecificValues.Add("6 X 2");
                        cmdSpecificValues.Add("6 X 3");
                        cmdSpecificValues.Add("6 X 4");
                        cmdSpecificValues.Add("6 X 5");
                        cmdSpecificValues.Add("6 X 6");
                        cmdSpecificValues.Add("6 X 7");
                        cmdSpecificValues.Add("6 X 8");
                        cmdSpecificValues.Add("6 X 9");
                        cmdSpecificValues.Add("6 X 10");
                        cmdSpecificValues.Add("6 X 11");
                        cmdSpecificValues.Add("6 X 12");
                        cmdSpecificValues.Add("6 X 13");
                        cmdSpecificValues.Add("6 X 14");
                        cmdSpecificValues.Add("6 X 15");
                        cmdSpecificValues.Add("7 X 1");
                        cmdSpecificValues.Add("7 X 2");
                        cmdSpecificValues.Add("7 X 3");
                        cmdSpecificValues.Add("7 X 4");
                        cmdSpecificValues.Add("7 X 5");
                        cmdSpecificValues.Add("7 X 6");
                        cmdSpecificValues.Add("7 X 7");
                        cmdSpecificValues.Add("7 X 8");
                        cmdSpecificValues.Add("7 X 9");
                        cmdSpecificValues.Add("7 X 10");
                        cmdSpecificValues.Add("7 X 11");
                        cmdSpecificValues.Add("7 X 12");
                        cmdSpecificValues.Add("7 X 13");
                        cmdSpecificValues.Add("7 X 14");
                        cmdSpecificValues.Add("7 X 15");
                        cmdSpecificValues.Add("8 X 1");
                        cmdSpecificValues.Add("8 X 2");
                        cmdSpecificValues.Add("8 X 3");
                        cmdSpecificValues.Add("8 X 4");
                        cmdSpecificValues.Add("8 X 5");
                        cmdSpecificValues.Add("8 X 6");
                        cmdSpecificValues.Add("8 X 7");
                        cmdSpecificValues.Add("8 X 8");
                        cmdSpecificValues.Add("8 X 9");
                        cmdSpecificValues.Add("8 X 10");
                        cmdSpecificValues.Add("8 X 11");
                        cmdSpecificValues.Add("8 X 12");
                        cmdSpecificValues.Add("8 X 13");
                        cmdSpecificValues.Add("8 X 14");
                        cmdSpecificValues.Add("8 X 15");
                        cmdSpecificValues.Add("9 X 1");
                        cmdSpecificValues.Add("9 X 2");
                        cmdSpecificValues.Add("9 X 3");
                        cmdSpecificValues.Add("9 X 4");
                        cmdSpecificValues.Add("9 X 5");
                        cmdSpecificValues.Add("9 X 6");
                        cmdSpecificValues.Add("9 X 7");
                        cmdSpecificValues.Add("9 X 8");
                        cmdSpecificValues.Add("9 X 9");
                        cmdSpecificValues.Add("9 X 10");
                        cmdSpecificValues.Add("9 X 11");
                        cmdSpecificValues.Add("9 X 12");
                        cmdSpecificValues.Add("9 X 13");
                        cmdSpecificValues.Add("9 X 14");
                        cmdSpecificValues.Add("9 X 15");
                        // Rows 10 and above are written in decimal; ConvertTileModeMDMToCLI parses
                        // "10 " as decimal because that first part is longer than one character,
                        // giving code "1A" for "10 X 1".
                        cmdSpecificValues.Add("10 X 1");
                        cmdSpecificValues.Add("10 X 2");
                        cmdSpecificValues.Add("10 X 3");
                        cmdSpecificValues.Add("10 X 4");
                        cmdSpecificValues.Add("10 X 5");
                        cmdSpecificValues.Add("10 X 6");
                        cmdSpecificValues.Add("10 X 7");
                        cmdSpecificValues.Add("10 X 8");
                        cmdSpecificValues.Add("10 X 9");
                        cmdSpecificValues.Add("10 X 10");
                        cmdSpecificValues.Add("10 X 11");
                        cmdSpecificValues.Add("10 X 12");
                        cmdSpecificValues.Add("10 X 13");
                        cmdSpecificValues.Add("10 X 14");
                        cmdSpecificValues.Add("10 X 15");
                        cmdSpecificValues.Add("11 X 1");
                        cmdSpecificValues.Add("11 X 2");
                        cmdSpecificValues.Add("11 X 3");
                        cmdSpecificValues.Add("11 X 4");
                        cmdSpecificValues.Add("11 X 5");
                        cmdSpecificValues.Add("11 X 6");
                        cmdSpecificValues.Add("11 X 7");
                        cmdSpecificValues.Add("11 X 8");
                        cmdSpecificValues.Add("11 X 9");
                        cmdSpecificValues.Add("11 X 10");
                        cmdSpecificValues.Add("11 X 11");
                        cmdSpecificValues.Add("11 X 12");
                        cmdSpecificValues.Add("11 X 13");
                        cmdSpecificValues.Add("11 X 14");
                        cmdSpecificValues.Add("11 X 15");
                        cmdSpecificValues.Add("12 X 1");
                        cmdSpecificValues.Add("12 X 2");
                        cmdSpecificValues.Add("12 X 3");
                        cmdSpecificValues.Add("12 X 4");
                        cmdSpecificValues.Add("12 X 5");
                        cmdSpecificValues.Add("12 X 6");
                        cmdSpecificValues.Add("12 X 7");
                        cmdSpecificValues.Add("12 X 8");
                        cmdSpecificValues.Add("12 X 9");
                        cmdSpecificValues.Add("12 X 10");
                        cmdSpecificValues.Add("12 X 11");
                        cmdSpecificValues.Add("12 X 12");
                        cmdSpecificValues.Add("12 X 13");
                        cmdSpecificValues.Add("12 X 14");
                        cmdSpecificValues.Add("12 X 15");
                        cmdSpecificValues.Add("13 X 1");
                        cmdSpecificValues.Add("13 X 2");
                        cmdSpecificValues.Add("13 X 3");
                        cmdSpecificValues.Add("13 X 4");
                        cmdSpecificValues.Add("13 X 5");
                        cmdSpecificValues.Add("13 X 6");
                        cmdSpecificValues.Add("13 X 7");
                        cmdSpecificValues.Add("13 X 8");
                        cmdSpecificValues.Add("13 X 9");
                        cmdSpecificValues.Add("13 X 10");
                        cmdSpecificValues.Add("13 X 11");
                        cmdSpecificValues.Add("13 X 12");
                        cmdSpecificValues.Add("13 X 13");
                        cmdSpecificValues.Add("13 X 14");
                        cmdSpecificValues.Add("13 X 15");
                        cmdSpecificValues.Add("14 X 1");
                        cmdSpecificValues.Add("14 X 2");
                        cmdSpecificValues.Add("14 X 3");
                        cmdSpecificValues.Add("14 X 4");
                        cmdSpecificValues.Add("14 X 5");
                        cmdSpecificValues.Add("14 X 6");
                        cmdSpecificValues.Add("14 X 7");
                        cmdSpecificValues.Add("14 X 8");
                        cmdSpecificValues.Add("14 X 9");
                        cmdSpecificValues.Add("14 X 10");
                        cmdSpecificValues.Add("14 X 11");
                        cmdSpecificValues.Add("14 X 12");
                        cmdSpecificValues.Add("14 X 13");
                        cmdSpecificValues.Add("14 X 14");
                        cmdSpecificValues.Add("14 X 15");
                        // Row 15 is the last; "15 X 15" is the final value and converts to "FF".
                        cmdSpecificValues.Add("15 X 1");
                        cmdSpecificValues.Add("15 X 2");
                        cmdSpecificValues.Add("15 X 3");
                        cmdSpecificValues.Add("15 X 4");
                        cmdSpecificValues.Add("15 X 5");
                        cmdSpecificValues.Add("15 X 6");
                        cmdSpecificValues.Add("15 X 7");
                        cmdSpecificValues.Add("15 X 8");
                        cmdSpecificValues.Add("15 X 9");
                        cmdSpecificValues.Add("15 X 10");
                        cmdSpecificValues.Add("15 X 11");
                        cmdSpecificValues.Add("15 X 12");
                        cmdSpecificValues.Add("15 X 13");
                        cmdSpecificValues.Add("15 X 14");
                        cmdSpecificValues.Add("15 X 15");
                        // Leaves the loop after the first matching line, so a later "dd:" line in
                        // the same file is never read.
                        break;
                    }
                }
            }
            catch { }
            // Runs after the try/catch on every path, so the outer list always holds one entry,
            // which may be null, empty or the 225-value list.
            parameters.Add(cmdSpecificValues);
            // Returned as object; the runtime type is List<IList<string>>.
            return parameters;

        }
    }
}
