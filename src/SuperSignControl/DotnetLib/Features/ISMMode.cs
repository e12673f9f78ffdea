/*
 * Maps the ISM method setting between its names and two-digit hex codes, and passes requests under
 * command code "jp" to DriverHelper.Helper.HandleRequest. A SetValue request sends the code
 * converted from Settings, and any other command sends "ff". GetParameters reads the allowed codes
 * for the request's model from a .cmd file, taking them from a line that contains "jp:".
 */
using SuperSignControl.DotnetLib.Common;
using System.Linq;

namespace SuperSignControl.DotnetLib.Features
{
    public class ISMMode
    {
        /// <summary>
        /// Sent unchanged to the helper on every request; GetParameters searches its own literal
        /// "jp:" rather than reading this field.
        /// </summary>
        private static string _commandCode = "jp";

        public static string HandleRequest(MDMControlRequest request)
        {
            string data = request.Command == MDMControlCommand.SetValue ? ConvertISMMethodMDMToCLI(request.Settings) : "ff";
            return DriverHelper.Helper.HandleRequest(request, _commandCode, data);
        }

        private static string ConvertISMMethodCLIToMDM(string data)
        {
            string result = null;

            // Upper-casing lets lower-case hex digits match. An unlisted code leaves the result
            // null, and null input throws NullReferenceException.
            switch (data.ToUpper())
            {
                case "01":
                    result = "INVERSION";
                    break;
                case "02":
                    result = "ORBITER";
                    break;
                case "04":
                    result = "WHITE WASH";
                    break;
                case "08":
                    result = "Normal/Off";
                    break;
                case "10":
                    result = "DOT WASH";
                    break;
                case "20":
                    result = "COLOR WASH";
                    break;
                case "80":
                    result = "WASHING BAR";
                    break;
                case "90":
                    result = "USER IMAGE";
                    break;
                case "91":
                    result = "USER VIDEO";
                    break;
            }

            return result;
        }

        private static string ConvertISMMethodMDMToCLI(string data)
        {
            string result = null;

            // Each branch upper-cases the input, so "orbiter" and "Orbiter" both give "02". The
            // Normal/Off literal is upper-cased too, so that it can match. No match returns null,
            // which HandleRequest passes on as the data.
            if (data.ToUpper() == "INVERSION")
                result = "01";
            else if (data.ToUpper() == "ORBITER")
                result = "02";
            else if (data.ToUpper() == "WHITE WASH")
                result = "04";
            else if (data.ToUpper() == "Normal/Off".ToUpper())
                result = "08";
            else if (data.ToUpper() == "DOT WASH")
                result = "10";
            else if (data.ToUpper() == "COLOR WASH")
                result = "20";
            else if (data.ToUpper() == "WASHING BAR")
                result = "80";
            else if (data.ToUpper() == "USER IMAGE")
                result = "90";
            else if (data.ToUpper() == "USER VIDEO")
                result = "91";

            return result;
        }

        public static object GetParameters(MDMControlRequest req)
        {
            var paramSet = new System.Collections.Generic.List<System.Collections.Generic.IList<string>>();
            var param = new System.Collections.Generic.List<string>();

            try
            {
                // An empty CmdPath falls back to a "cmd" folder under the current working
                // directory, and the file read is <path>\<ModelName>.cmd. A missing file throws,
                // and the empty catch returns the set holding an empty list.
                string cmdPath = req.CmdPath == "" ? System.IO.Directory.GetCurrentDirectory() + @"\cmd" : req.CmdPath;
                System.IO.StreamReader sr = new System.IO.StreamReader(cmdPath + @"\" + req.ModelName + ".cmd");

                string readStr = string.Empty;
                using (sr)
                while ((readStr = sr.ReadLine()) != null)
                {
                    if (readStr.Contains("jp:"))
                    {
                        string subParam = "";
                        string[] spString = readStr.Split(new char[] { ':' });
                        // Keeps the last odd-indexed piece, so "jp:01020408" yields "01020408".
                        for (int i = 0; i < spString.Length; i++)
                        {
                            if (i % 2 != 0)
                                subParam = spString[i];
                        }

                        if (subParam.Contains("NA"))
                            param = null;
                        else
                        {
                            // Cuts the value into two-character codes, so "01020408" gives 01, 02,
                            // 04 and 08. With an odd length, Substring throws on the last
                            // character, and the catch keeps the pairs already added.
                            for (int i = 0; i < subParam.Length; i += 2)
                            {
                                param.Add(subParam.Substring(i, 2));
                            }
                            // Scanning stops at the first jp line without NA; a line that has NA
                            // does not stop it.
                            break;
                        }
                    }
                }
            }
            catch
            {
            }

            paramSet.Add(param);
            return paramSet;
        }
    }
}
