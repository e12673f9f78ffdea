/*
 * Reads the model name under command code "fv". HandleRequest sends "ff" for every command, and
 * ConvertToModelName decodes a hex-encoded reply into text. GetParameters returns a set with one
 * empty list.
 */
using SuperSignControl.DotnetLib.Common;

namespace SuperSignControl.DotnetLib.Features
{
    public class ModelName
    {
        private static string _commandCode = "fv";

        public static string HandleRequest(MDMControlRequest request)
        {
            return DriverHelper.Helper.HandleRequest(request, _commandCode, "ff");
        }

        private static string ConvertModelNameCheckCLIToMDM(string data)
        {
            return ConvertToModelName(data);
        }

        private static string ConvertToModelName(string asciiString)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Two hex digits make one character, so "4D31" becomes "M1". The loop runs Length / 2
            // times, so an odd final digit is ignored. A pair that is not hex makes int.Parse
            // throw FormatException.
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
            var paramSet = new System.Collections.Generic.List<System.Collections.Generic.IList<string>>();
            var param = new System.Collections.Generic.List<string>();
            paramSet.Add(param);
            return paramSet;
        }
    }
}
