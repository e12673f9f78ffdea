/*
 * Reads the set ID under command code jx, and HandleRequest sends ff as data for every command,
 * SetValue included. ConvertToSetID turns a hex reply into text, and GetParameters returns null
 * rather than a list.
 */
using System;
using System.Text;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features { 
    public class SetIDCheck
    {
        private static string _commandCode = "jx";

        public static String HandleRequest(MDMControlRequest request)
        {
            // Build request
            string data = "ff";


            return Helper.HandleRequest(request, _commandCode, data);
        }

        private static string ConvertSetIDCheckCLIToMDM(string data)
        {
            string mdmString = ConvertToSetID(data);
            return mdmString;
        }

        private static string ConvertToSetID(string asciiString)
        {
            StringBuilder strBuider = new StringBuilder();
            // Each pair of hex digits becomes one character, so 3031 gives "01"; Length / 2
            // truncates, so a trailing odd digit is ignored, and a non-hex pair throws
            // FormatException.
            for (int i = 0; i < asciiString.Length / 2; i++)
            {
                string hs = asciiString.Substring(2 * i, 2);
                int n = Int32.Parse(hs, System.Globalization.NumberStyles.AllowHexSpecifier);
                strBuider.Append((char)n);
            }
            return strBuider.ToString();
        }

        private static string ConvertFanFaultCheckMDMToCLI(string data)
        {
            // Always throws NotSupportedException.
            throw new System.NotSupportedException();
        }
            
        public static Object GetParameters(MDMControlRequest req)
        {
            return null;
        }
    }
}
