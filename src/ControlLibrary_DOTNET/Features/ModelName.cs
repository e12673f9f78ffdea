/*
 * Queries the "fv" value through DriverHelper.Helper.HandleRequest, sending "ff" whatever the
 * command. Its reply decoder turns a hex string into text, one character per two hex digits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ControlLibrary_DOTNET.Common;

namespace ControlLibrary_DOTNET.Features
{
    public class ModelName 
    {
         static string _commandCode = "fv";
        
        public static string HandleRequest(MDMControlRequest request)
        {
            return DriverHelper.Helper.HandleRequest(request, _commandCode, "ff");
        }

        static string ConvertModelNameCheckCLIToMDM(string data)
        {
            return ConvertToModelName(data);
        }

        /// <summary>
        /// Each pair of hex digits becomes one character, so "3535" gives "55". An odd trailing
        /// digit is dropped because the loop runs Length / 2 times, and a non-hex pair makes
        /// Int32.Parse throw FormatException.
        /// </summary>
        static string ConvertToModelName(string asciiString)
        {
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            for (int i = 0; i < asciiString.Length / 2; i++)
            {
                string portion = asciiString.Substring(2 * i, 2);
                int code = Int32.Parse(portion, System.Globalization.NumberStyles.AllowHexSpecifier);
                text.Append((char)code);
            }
            return text.ToString();
        }

        static string ConvertFanFaultCheckMDMToCLI(string data)
        {
            throw new NotSupportedException();
        }

        public static Object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> dataArray = new List<IList<string>>();
             IList<string> dataList= new List<string>();

            // The inner list is left empty, so no options are listed.
            dataArray.Add(dataList);
                return dataArray;
        }
    }
}
