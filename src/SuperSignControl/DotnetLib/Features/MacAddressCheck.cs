/*
 * Reads the MAC address under command code "ft". HandleRequest sends "ff" whatever the command,
 * and ConvertToMacAddress turns a hex-encoded reply into text.
 */
using SuperSignControl.DotnetLib.Common;

namespace SuperSignControl.DotnetLib.Features
{
    public class MacAddressCheck
    {
        private static string _commandCode = "ft";

        public static string HandleRequest(MDMControlRequest request)
        {
            return DriverHelper.Helper.HandleRequest(request, _commandCode, "ff");
        }

        private static string ConvertMacAddressCheckCLIToMDM(string data)
        {
            return ConvertToMacAddress(data);
        }

        private static string ConvertToMacAddress(string asciiString)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Each pair of hex digits becomes one character, so "3041" gives "0A". The Length / 2
            // bound drops a trailing odd digit, and a pair that is not hex throws FormatException.
            for (int i = 0; i < asciiString.Length / 2; i++)
            {
                string substr = asciiString.Substring(2 * i, 2);
                int ascii = int.Parse(substr, System.Globalization.NumberStyles.AllowHexSpecifier);
                sb.Append((char)ascii);
            }

            return sb.ToString();
        }

        private static string ConvertFanFaultCheckMDMToCLI(string data)
        {
            throw new System.NotSupportedException();
        }

        public static object GetParameters(MDMControlRequest req)
        {
            // Returns null, not a set holding an empty list.
            return null;
        }
    }
}
