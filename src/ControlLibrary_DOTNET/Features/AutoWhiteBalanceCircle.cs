using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ControlLibrary_DOTNET.Common;
using ControlLibrary_DOTNET.DriverHelper;
using System.IO;

namespace ControlLibrary_DOTNET.Features
{
    /// <summary>
    /// The circle variant of white-balance calibration, sent under code "tc".
    /// </summary>
    public class AutoWhiteBalanceCircle
    {
        private static string _commandCode = "tc"; // AWB Circle Feature's code-code.

        /// <summary>
        /// Builds the feature command for a get or set request.
        /// </summary>	
        /// <param name="request"> request information including  request command definy which indicate getvalue or setvalue action configuration.  </param>
        /// <returns> Feature command </returns>
        public static string HandleRequest(MDMControlRequest request)
        {
            return Helper.HandleRequest(request, _commandCode, ConvertAutoCalibrationCircleMDMToCLI(request.Settings));
        }

        /// <summary>
        /// Converts the Output received from the CLICommand class to its appropriate string value.
        /// </summary>
        /// <param name="data">The Output parameter from the CLICommand class.</param>
        /// <returns>The appropriate string value based on the input.</returns>
        private static string ConvertAutoCalibrationCircleCLIToMDM(string data)
        {
            return data;
        }

        private static byte[] ConvertAutoCalibrationCircleMDMToCLI(string data)
        {
            // Only "01" and "255" are accepted, sent as ASCII hex "01" and "FF". Anything else
            // returns null.
            if (data == "01" || data == "255")
            {
                byte[] buf = new byte[2];
                buf[0] = (byte)int.Parse(data).ToString("X2").ToCharArray(0, 2)[0];
                buf[1] = (byte)int.Parse(data).ToString("X2").ToCharArray(0, 2)[1];
                return buf;
            }
            else
                return null;
        }
        /// <summary>
        /// Returns the value list for the feature that was supplied
        /// </summary>
        /// <returns>A list of valid values pertaining to the control property(feature).</returns>
        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> lists = new List<IList<string>>();
            IList<string> list = new List<string>();
            StreamReader reader;
            string line;
            string path = Directory.GetCurrentDirectory() + @"\cmd";

            //Read the command
            using (reader = new StreamReader(path + @"\" + req.ModelName + ".cmd"))
            {
                while ((line = reader.ReadLine()) != null)
                {
                    // The match is on "tc" with its colon, like the other features.
                    if (line.Contains("tc:"))
                    {
                        StringBuilder strBuilder = new StringBuilder();
                        string data = "";
                        char[] delete = { ':' };

                        string[] strArray = line.Split(delete);
                        for (int i = 0; i < strArray.Length; i++)
                        {
                            if (i % 2 != 0)
                                data = strArray[i];
                        }

                        // This check is case-sensitive, unlike the "wc" check, which uppercases
                        // first.
                        if (data.Contains("NA"))
                            list = null;
                        else if (list != null)
                        {
                            list.Add("AUTO_WHITEBALANCE");
                        }
                    }
                }
            }
            // Without a try block, a missing command file throws to the caller.
            lists.Add(list);
            return lists;
        }
    }
}
