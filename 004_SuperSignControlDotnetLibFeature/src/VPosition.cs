/*
 * Translates a vertical position setting between its text form ("TOP 3", "BOTTOM 12" or "0") and a
 * two-character hex code, then hands the request to Helper.HandleRequest under the command code
 * "fr". HandleRequest converts request.Settings only for SetValue commands and sends the fixed
 * data "ff" for any other command. GetParameters reports the 31 accepted text values, bottom to
 * top, in the same order as the conversion tables. The two conversion methods mirror each other,
 * so a value added to one table needs the matching entry in the other and in the GetParameters
 * list.
 */
using System;
using System.Collections.Generic;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    public class VPosition
    {
        /// <summary>
        /// Command code sent with every request from HandleRequest; the class keeps no other state,
        /// so concurrent calls share only this constant.
        /// </summary>
        private static string _commandCode = "fr";

        /// <summary>
        /// Builds the data part from the request and leaves sending and result handling to
        /// Helper.HandleRequest. For SetValue, a setting not in the table converts to null, and
        /// that null is what gets passed on.
        /// </summary>
        public static string HandleRequest(MDMControlRequest request)
        {
            string strCommand;
            // Only SetValue reads request.Settings, so a null Settings throws only on this path,
            // at the converter's ToUpper call.
            if (request.Command == MDMControlCommand.SetValue)
                strCommand = ConvertVPositionMDMToCLI(request.Settings);
            else
                strCommand = "ff";

            return Helper.HandleRequest(request, _commandCode, strCommand);


        }
        /// <summary>
        /// Maps a two-character hex code back to its text position. Codes run from 0x23 to 0x41,
        /// centred on 0x32, so the code minus 0x32 is the signed offset: "2D" is 0x2D − 0x32 = −5,
        /// giving "BOTTOM 5". Any other input, including three-character strings, returns null.
        /// </summary>
        private static string ConvertVPositionCLIToMDM(string data)
        {
            string retVal = null;
            // Upper-casing lets lower-case hex such as "2a" match the "2A" case; a null argument
            // throws here.
            switch (data.ToUpper())
            {

                case "23":
                    retVal = "BOTTOM 15";
                    break;
                case "24":
                    retVal = "BOTTOM 14";
                    break;
                case "25":
                    retVal = "BOTTOM 13";
                    break;
                case "26":
                    retVal = "BOTTOM 12";
                    break;
                case "27":
                    retVal = "BOTTOM 11";
                    break;
                case "28":
                    retVal = "BOTTOM 10";
                    break;
                case "29":
                    retVal = "BOTTOM 9";
                    break;
                case "2A":
                    retVal = "BOTTOM 8";
                    break;
                case "2B":
                    retVal = "BOTTOM 7";
                    break;
                case "2C":
                    retVal = "BOTTOM 6";
                    break;
                case "2D":
                    retVal = "BOTTOM 5";
                    break;
                case "2E":
                    retVal = "BOTTOM 4";
                    break;
                case "2F":
                    retVal = "BOTTOM 3";
                    break;
                case "30":
                    retVal = "BOTTOM 2";
                    break;
                case "31":
                    retVal = "BOTTOM 1";
                    break;
                // The centre code maps to the bare "0", not to "TOP 0" or "BOTTOM 0".
                case "32":
                    retVal = "0";
                    break;
                case "33":
                    retVal = "TOP 1";
                    break;
                case "34":
                    retVal = "TOP 2";
                    break;
                case "35":
                    retVal = "TOP 3";
                    break;
                case "36":
                    retVal = "TOP 4";
                    break;
                case "37":
                    retVal = "TOP 5";
                    break;
                case "38":
                    retVal = "TOP 6";
                    break;
                case "39":
                    retVal = "TOP 7";
                    break;
                case "3A":
                    retVal = "TOP 8";
                    break;
                case "3B":
                    retVal = "TOP 9";
                    break;
                case "3C":
                    retVal = "TOP 10";
                    break;
                case "3D":
                    retVal = "TOP 11";
                    break;
                case "3E":
                    retVal = "TOP 12";
                    break;
                case "3F":
                    retVal = "TOP 13";
                    break;
                case "40":
                    retVal = "TOP 14";
                    break;
                case "41":
                    retVal = "TOP 15";
                    break;

            }
            return retVal;

        }
        /// <summary>
        /// Inverse of the table above. TOP n becomes 0x32 + n and BOTTOM n becomes 0x32 − n,
        /// written as two upper-case hex digits: "TOP 10" is 0x32 + 10 = 0x3C, giving "3C". Unknown
        /// text, extra spaces or n above 15 give null.
        /// </summary>
        private static string ConvertVPositionMDMToCLI(string data)
        {
            string retVal = null;

            // Upper-casing makes the match case-insensitive, so "top 4" and "Top 4" both give
            // "36"; the spacing must still be exactly one space.
            switch (data.ToUpper())
            {
                case "BOTTOM 15":
                    retVal = "23";
                    break;
                case "BOTTOM 14":
                    retVal = "24";
                    break;
                case "BOTTOM 13":
                    retVal = "25";
                    break;
                case "BOTTOM 12":
                    retVal = "26";
                    break;
                case "BOTTOM 11":
                    retVal = "27";
                    break;
                case "BOTTOM 10":
                    retVal = "28";
                    break;
                case "BOTTOM 9":
                    retVal = "29";
                    break;
                case "BOTTOM 8":
                    retVal = "2A";
                    break;
                case "BOTTOM 7":
                    retVal = "2B";
                    break;
                case "BOTTOM 6":
                    retVal = "2C";
                    break;
                case "BOTTOM 5":
                    retVal = "2D";
                    break;
                case "BOTTOM 4":
                    retVal = "2E";
                    break;
                case "BOTTOM 3":
                    retVal = "2F";
                    break;
                case "BOTTOM 2":
                    retVal = "30";
                    break;
                case "BOTTOM 1":
                    retVal = "31";
                    break;
                // Only the bare "0" is accepted for the centre; "TOP 0" and "BOTTOM 0" fall
                // through to null.
                case "0":
                    retVal = "32";
                    break;
                case "TOP 1":
                    retVal = "33";
                    break;
                case "TOP 2":
                    retVal = "34";
                    break;
                case "TOP 3":
                    retVal = "35";
                    break;
                case "TOP 4":
                    retVal = "36";
                    break;
                case "TOP 5":
                    retVal = "37";
                    break;
                case "TOP 6":
                    retVal = "38";
                    break;
                case "TOP 7":
                    retVal = "39";
                    break;
                case "TOP 8":
                    retVal = "3A";
                    break;
                case "TOP 9":
                    retVal = "3B";
                    break;
                case "TOP 10":
                    retVal = "3C";
                    break;
                case "TOP 11":
                    retVal = "3D";
                    break;
                case "TOP 12":
                    retVal = "3E";
                    break;
                case "TOP 13":
                    retVal = "3F";
                    break;
                case "TOP 14":
                    retVal = "40";
                    break;
                case "TOP 15":
                    retVal = "41";
                    break;

            }
            return retVal;
        }
        /// <summary>
        /// Returns an outer list holding one inner list of the 31 accepted settings, from "BOTTOM
        /// 15" up to "TOP 15". The request argument is not read, so every model gets the same list.
        /// </summary>
        public static Object GetParameters(MDMControlRequest req)
        {
            List<IList<string>> retParameters = new List<IList<string>>();
            IList<string> vposition = new List<string>();
            vposition.Add("BOTTOM 15");
            vposition.Add("BOTTOM 14");
            vposition.Add("BOTTOM 13");
            vposition.Add("BOTTOM 12");
            vposition.Add("BOTTOM 11");
            vposition.Add("BOTTOM 10");
            vposition.Add("BOTTOM 9");
            vposition.Add("BOTTOM 8");
            vposition.Add("BOTTOM 7");
            vposition.Add("BOTTOM 6");
            vposition.Add("BOTTOM 5");
            vposition.Add("BOTTOM 4");
            vposition.Add("BOTTOM 3");
            vposition.Add("BOTTOM 2");
            vposition.Add("BOTTOM 1");
            // Centre entry, spelled exactly as ConvertVPositionMDMToCLI expects, so a value picked
            // from this list always converts.
            vposition.Add("0");
            vposition.Add("TOP 1");
            vposition.Add("TOP 2");
            vposition.Add("TOP 3");
            vposition.Add("TOP 4");
            vposition.Add("TOP 5");
            vposition.Add("TOP 6");
            vposition.Add("TOP 7");
            vposition.Add("TOP 8");
            vposition.Add("TOP 9");
            vposition.Add("TOP 10");
            vposition.Add("TOP 11");
            vposition.Add("TOP 12");
            vposition.Add("TOP 13");
            vposition.Add("TOP 14");
            vposition.Add("TOP 15");
            retParameters.Add(vposition);
            return retParameters;
        }
    }

}
