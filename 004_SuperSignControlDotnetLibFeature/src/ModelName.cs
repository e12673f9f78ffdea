/*
 * Requests the fv value, always sending "ff" whatever the command, and holds a decoder that turns
 * a hex-encoded string into text, one character per byte. GetParameters returns one empty list.
 */
using System;
using System.Collections.Generic;
using SuperSignControl.DotnetLib.Common;
using System.Text;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    public class ModelName
    {
        #region Attributes
        private static string _commandCode = "fv";
        #endregion

        #region Methods

        public static string HandleRequest(MDMControlRequest request)
        {
            return Helper.HandleRequest(request, _commandCode, "ff");
        }
        private static string ConvertModelNameCheckCLIToMDM(string data)
        {
            return ConvertToModelName(data);
        }

        /// <summary>
        /// Each pair of hex digits becomes one character: "4142" parses to 65 and 66, giving "AB".
        /// Integer division halves the length, so a trailing odd digit is ignored. A pair that is
        /// not hex throws FormatException.
        /// </summary>
        private static string ConvertToModelName(string asciiString)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < asciiString.Length / 2; i++)
            {
                int charValue = Int32.Parse(asciiString.Substring(2 * i, 2),
                    System.Globalization.NumberStyles.AllowHexSpecifier);
                sb.Append((char)charValue);
            }
            return sb.ToString();
        }

        private static string ConvertFanFaultCheckMDMToCLI(string data)
        {
            throw new NotSupportedException();
        }

        public static Object GetParameters(MDMControlRequest req)
        {
            List<IList<string>> result = new List<IList<string>>();
            IList<string> properties = new List<string>();
            result.Add(properties);
            return result;
        }
        #endregion
    }
}
