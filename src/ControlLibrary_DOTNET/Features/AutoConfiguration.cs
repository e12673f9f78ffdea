/*
 * Sends the "ju" auto-configuration command and lists its options from the model's .cmd file. A
 * set request carrying TXT_SET produces a frame with data "01", and a get request is refused
 * before any conversion.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ControlLibrary_DOTNET.DriverHelper;
using ControlLibrary_DOTNET.Common;

namespace ControlLibrary_DOTNET.Features
{
    public class AutoConfiguration
    {
        private static string _commandCode = "ju";

        public static string HandleRequest(MDMControlRequest request)
        {
            // GetValue throws NotSupportedException, so only SetValue and other commands reach
            // Helper; other commands send "ff".
            if (request.Command == MDMControlCommand.GetValue)
                throw new NotSupportedException();
            string data = request.Command == MDMControlCommand.SetValue ? ConvertAutoConfigMDMToCLI(request.Settings) : "ff";

            return Helper.HandleRequest(request, _commandCode, data);
        }

        #region converter(MDM -> CLI, CLI -> MDM)

        /// <summary>
        /// Only code "01" maps to TXT_SET. Every other code returns null and lands in the list as a
        /// null entry.
        /// </summary>
        private static string ConvertAutoConfigCLIToMDM(string data)
        {
            string returnString = null;

            switch (data.ToUpper())
            {
                case "01":
                    returnString = "TXT_SET";
                    break;
            }

            return returnString;
        }

        /// <summary>
        /// An unknown label returns null, which makes Helper throw when it builds the frame.
        /// </summary>
        private static string ConvertAutoConfigMDMToCLI(string data)
        {
            string returnString = null;

            if (data.ToUpper() == "TXT_SET")
                returnString = "01";
            return returnString;
        }

        #endregion

        /// <summary>
        /// Reads "&lt;current directory&gt;\cmd\&lt;ModelName&gt;.cmd" inside a using block, so the
        /// reader is closed even when a line throws. Returns a list with one inner list. Any error,
        /// such as a missing file or an odd-length value, is swallowed and leaves whatever was
        /// gathered.
        /// </summary>
        public static object GetParameters(MDMControlRequest request)
        {
            IList<IList<string>> returnValue = new List<IList<string>>();
            IList<string> tempValue = new List<string>();
            try
            {
                string path = Directory.GetCurrentDirectory() + "\\cmd";
                string line;
                using (StreamReader sr = new StreamReader(path + "\\" + request.ModelName + ".cmd"))
                while ((line = sr.ReadLine()) != null)
                {
                    if (line.Contains("ju:"))
                    {
                        string mValue = "";
                        char[] sp = { ':' };
                        string[] s3 = line.Split(sp);

                        for (int i = 0; i < s3.Length; i++)
                        {
                            if (i % 2 != 0)
                                mValue = s3[i];
                        }

                        // "NA" anywhere in the value makes the inner list null. A later "ju:" line
                        // without "NA" then throws on Add, and the catch keeps the result null.
                        if (mValue.Contains("NA"))
                        {
                            tempValue = null;
                        }
                        else
                        {
                            for (int i = 0; i < mValue.Length; i = i + 2)
                                tempValue.Add(ConvertAutoConfigCLIToMDM(mValue.Substring(i, 2)));
                        }
                    }
                }
            }

            catch
            {
            }

            returnValue.Add(tempValue);

            return returnValue;

        }
    }

}
