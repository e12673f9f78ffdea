/*
 * Translates vertical position settings between a named form ("BOTTOM 15" through "0" to "TOP 15")
 * and two-character hex codes "23" through "41", and hands requests to Helper.HandleRequest under
 * the command code "fr". HandleRequest converts the request's Settings into a code only for
 * SetValue commands and sends the fixed "ff" for any other command. GetParameters builds the full
 * list of codes in order from bottom to top by running each name through the same converter, so
 * both stay in step with one table. The constant command code is the only shared state.
 */
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;
using System.Collections.Generic;

namespace SuperSignControl.DotnetLib.Features
{
    public class VPosition
    {
        /// <summary>
        /// Passed to Helper.HandleRequest on every request this class handles, whatever the
        /// command.
        /// </summary>
        private static string _commandCode = "fr";

        public static string HandleRequest(MDMControlRequest request)
        {
            string data;

            // Only SetValue carries a position to convert; every other command sends "ff" as its
            // data instead.
            if (request.Command == MDMControlCommand.SetValue)
                data = ConvertVPositionMDMToCLI(request.Settings);
            else
                data = "ff";

            return Helper.HandleRequest(request, _commandCode, data);
        }

        /// <summary>
        /// converts from CLI VPosition data to MDM format
        /// </summary>
        /// <param name="data">the CLI VPosition data</param>
        /// <returns>the converted VPosition data in MDM format</returns>
        private static string ConvertVPositionCLIToMDM(string data)
        {
            // Stays null when the input matches no case, so callers get null rather than an
            // exception for unknown codes.
            string result = null;

            // Uppercasing lets lowercase hex such as "2a" match "2A". The codes step by one per
            // position around "32" for 0: "35" is three above it, so TOP 3, and "2D" is five below
            // it, so BOTTOM 5.
            switch (data.ToUpper())
            {
                case "23": result = "BOTTOM 15"; break;
                case "24": result = "BOTTOM 14"; break;
                case "25": result = "BOTTOM 13"; break;
                case "26": result = "BOTTOM 12"; break;
                case "27": result = "BOTTOM 11"; break;
                case "28": result = "BOTTOM 10"; break;
                case "29": result = "BOTTOM 9"; break;
                case "2A": result = "BOTTOM 8"; break;
                case "2B": result = "BOTTOM 7"; break;
                case "2C": result = "BOTTOM 6"; break;
                case "2D": result = "BOTTOM 5"; break;
                case "2E": result = "BOTTOM 4"; break;
                case "2F": result = "BOTTOM 3"; break;
                case "30": result = "BOTTOM 2"; break;
                case "31": result = "BOTTOM 1"; break;
                case "32": result = "0"; break;
                case "33": result = "TOP 1"; break;
                case "34": result = "TOP 2"; break;
                case "35": result = "TOP 3"; break;
                case "36": result = "TOP 4"; break;
                case "37": result = "TOP 5"; break;
                case "38": result = "TOP 6"; break;
                case "39": result = "TOP 7"; break;
                case "3A": result = "TOP 8"; break;
                case "3B": result = "TOP 9"; break;
                case "3C": result = "TOP 10"; break;
                case "3D": result = "TOP 11"; break;
                case "3E": result = "TOP 12"; break;
                case "3F": result = "TOP 13"; break;
                case "40": result = "TOP 14"; break;
                case "41": result = "TOP 15"; break;
            }

            // Null for anything outside "23" to "41", including codes with extra characters or
            // leading zeros such as "023".
            return result;
        }

        /// <summary>
        /// converts from MDM VPosition to CLI data
        /// </summary>
        /// <param name="data">the VPosition data in MDM</param>
        /// <returns>the VPosition data in CLI</returns>
        private static string ConvertVPositionMDMToCLI(string data)
        {
            string result = null;
            // Uppercasing makes the match case-insensitive, so "top 3" becomes "TOP 3" and returns
            // "35"; spacing is not normalized, so " TOP 3" or "TOP  3" fall through and return
            // null.
            switch (data.ToUpper())
            {
                case "BOTTOM 15": result = "23"; break;
                case "BOTTOM 14": result = "24"; break;
                case "BOTTOM 13": result = "25"; break;
                case "BOTTOM 12": result = "26"; break;
                case "BOTTOM 11": result = "27"; break;
                case "BOTTOM 10": result = "28"; break;
                case "BOTTOM 9": result = "29"; break;
                case "BOTTOM 8": result = "2A"; break;
                case "BOTTOM 7": result = "2B"; break;
                case "BOTTOM 6": result = "2C"; break;
                case "BOTTOM 5": result = "2D"; break;
                case "BOTTOM 4": result = "2E"; break;
                case "BOTTOM 3": result = "2F"; break;
                case "BOTTOM 2": result = "30"; break;
                case "BOTTOM 1": result = "31"; break;
                case "0": result = "32"; break;
                case "TOP 1": result = "33"; break;
                case "TOP 2": result = "34"; break;
                case "TOP 3": result = "35"; break;
                case "TOP 4": result = "36"; break;
                case "TOP 5": result = "37"; break;
                case "TOP 6": result = "38"; break;
                case "TOP 7": result = "39"; break;
                case "TOP 8": result = "3A"; break;
                case "TOP 9": result = "3B"; break;
                case "TOP 10": result = "3C"; break;
                case "TOP 11": result = "3D"; break;
                case "TOP 12": result = "3E"; break;
                case "TOP 13": result = "3F"; break;
                case "TOP 14": result = "40"; break;
                case "TOP 15": result = "41"; break;
            }

            return result;
        }


        /// <summary>
        /// gets the parameters of the VPosition function
        /// </summary>
        /// <param name="req">the MDM control request</param>
        /// <returns>the list of VPosition feature settings</returns>
        public static object GetParameters(MDMControlRequest req)
        {
            // Outer list holds one inner list per parameter; this feature has a single parameter,
            // so it gets one entry.
            IList<IList<string>> values = new List<IList<string>>();
            
            IList<string> vpositions = new List<string>();

            // Each name goes through ConvertVPositionMDMToCLI rather than being written as a code,
            // so the list always mirrors that table; the result is the 31 codes "23" through "41"
            // in ascending order, BOTTOM 15 first and TOP 15 last.
            vpositions.Add(ConvertVPositionMDMToCLI("BOTTOM 15"));
            vpositions.Add(ConvertVPositionMDMToCLI("BOTTOM 14"));
            vpositions.Add(ConvertVPositionMDMToCLI("BOTTOM 13"));
            vpositions.Add(ConvertVPositionMDMToCLI("BOTTOM 12"));
            vpositions.Add(ConvertVPositionMDMToCLI("BOTTOM 11"));
            vpositions.Add(ConvertVPositionMDMToCLI("BOTTOM 10"));
            vpositions.Add(ConvertVPositionMDMToCLI("BOTTOM 9"));
            vpositions.Add(ConvertVPositionMDMToCLI("BOTTOM 8"));
            vpositions.Add(ConvertVPositionMDMToCLI("BOTTOM 7"));
            vpositions.Add(ConvertVPositionMDMToCLI("BOTTOM 6"));
            vpositions.Add(ConvertVPositionMDMToCLI("BOTTOM 5"));
            vpositions.Add(ConvertVPositionMDMToCLI("BOTTOM 4"));
            vpositions.Add(ConvertVPositionMDMToCLI("BOTTOM 3"));
            vpositions.Add(ConvertVPositionMDMToCLI("BOTTOM 2"));
            vpositions.Add(ConvertVPositionMDMToCLI("BOTTOM 1"));
            // The centre position is the name "0", which maps to "32" and sits at index 15 of the
            // list.
            vpositions.Add(ConvertVPositionMDMToCLI("0"));
            vpositions.Add(ConvertVPositionMDMToCLI("TOP 1"));
            vpositions.Add(ConvertVPositionMDMToCLI("TOP 2"));
            vpositions.Add(ConvertVPositionMDMToCLI("TOP 3"));
            vpositions.Add(ConvertVPositionMDMToCLI("TOP 4"));
            vpositions.Add(ConvertVPositionMDMToCLI("TOP 5"));
            vpositions.Add(ConvertVPositionMDMToCLI("TOP 6"));
            vpositions.Add(ConvertVPositionMDMToCLI("TOP 7"));
            vpositions.Add(ConvertVPositionMDMToCLI("TOP 8"));
            vpositions.Add(ConvertVPositionMDMToCLI("TOP 9"));
            vpositions.Add(ConvertVPositionMDMToCLI("TOP 10"));
            vpositions.Add(ConvertVPositionMDMToCLI("TOP 11"));
            vpositions.Add(ConvertVPositionMDMToCLI("TOP 12"));
            vpositions.Add(ConvertVPositionMDMToCLI("TOP 13"));
            vpositions.Add(ConvertVPositionMDMToCLI("TOP 14"));
            vpositions.Add(ConvertVPositionMDMToCLI("TOP 15"));

            // Wrapping the single list keeps the list-of-lists shape the return value uses for
            // features with several parameters.
            values.Add(vpositions);

            // Returned as object, so callers must cast it back to the list-of-lists shape to read
            // the codes.
            return values;
        }
    }
}
