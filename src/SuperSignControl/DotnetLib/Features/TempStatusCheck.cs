/*
 * Sends a status read for command code "sv" with sub-code 07 through Helper.HandleRequest and
 * decodes the reply into three OK/NG results. SetValue requests throw NotSupportedException before
 * anything is sent. GetParameters reads no file and returns one empty list.
 */
using SuperSignControl.DotnetLib.DriverHelper;
using System;
using System.Collections.Generic;
using SuperSignControl.DotnetLib.Common;

namespace SuperSignControl.DotnetLib.Features
{
    class TempStatusCheck
    {
        #region Constants
        static string _commandCode = "sv";
        #endregion

        #region Main program
        public static string HandleRequest(MDMControlRequest request)
        {
            // Reads send "07 ff". SetValue calls the converter, which throws, so Helper is never
            // reached.
            string input = (request.Command == MDMControlCommand.SetValue) ? ConvertCandelaCheckMDMToCLI(request.Settings) : "07 ff";
            return Helper.HandleRequest(request, _commandCode, input);
        }
        #endregion

        /// <summary>
        /// After the "07" prefix, the low three bits of the second byte give three results, in
        /// order from bit 0 to bit 2. For example, "0705" is binary 101, which gives "OK, NG, OK".
        /// Any other code gives null.
        /// </summary>
        static string ConvertCandelaCheckCLIToMDM(string data)
        {
            string val = null;
            switch (data.ToUpper())
            {
                case "0700":
                    val = "NG, NG, NG"; break;
                case "0701":
                    val = "OK, NG, NG"; break;
                case "0702":
                    val = "NG, OK, NG"; break;
                case "0703":
                    val = "OK, OK, NG"; break;
                case "0704":
                    val = "NG, NG, OK"; break;
                case "0705":
                    val = "OK, NG, OK"; break;
                case "0706":
                    val = "NG, OK, OK"; break;
                case "0707":
                    val = "OK, OK, OK"; break;
            }
            return val;
        }
        static string ConvertCandelaCheckMDMToCLI(string data)
        {
            throw new NotSupportedException();
        }

        //CandelaCheck
        public static object GetParameters(SuperSignControl.DotnetLib.Common.MDMControlRequest req)
        {
            // No .cmd file is consulted, so the result is always a single empty list.
            IList<IList<string>> mainCollection = new List<IList<string>>();
            IList<string> datacollection = new List<string>();
            mainCollection.Add(datacollection);
            return mainCollection;
        }
    }
}
