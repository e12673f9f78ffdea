/*
 * Translates the jp setting between the TXT_ names used in requests and the two-hex-digit codes
 * used on the command side. HandleRequest converts a SetValue setting to its code, or uses "ff"
 * for any other command, and forwards it with the command code to Helper.HandleRequest.
 * GetParameters reads the model's .cmd file and expands the codes on its jp line into names
 * through the reverse table. The two tables must therefore stay in step.
 */
using System;
using System.Collections.Generic;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    public class ISMMode
    {
        #region Attributes
        /// <summary>
        /// Sent to Helper with every request. GetParameters searches the file for the literal "jp:"
        /// instead of this field, so a change here needs a matching change there.
        /// </summary>
        private static string _commandCode = "jp";
        #endregion

        #region Operations
        public static string HandleRequest(MDMControlRequest request)
        {
            // Names match case-insensitively, so "txt_normal" gives "08". A name outside the table
            // converts to null, which is forwarded to Helper unchanged.
            string convertedValue = request.Command == MDMControlCommand.SetValue ? ConvertISMMethodMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, convertedValue);
        }

        /// <summary>
        /// Uppercases the code before matching, so "0a" and "0A" are treated alike. Any unlisted
        /// code returns null, and GetParameters adds that null to its list as an entry.
        /// </summary>
        private static string ConvertISMMethodCLIToMDM(string data)
        {
            string revertData = null;
            switch (data.ToUpper())
            {
                case "01":
                    revertData = "TXT_INVERSION";
                    break;
                case "02":
                    revertData = "TXT_ORBITER";
                    break;
                case "04":
                    revertData = "TXT_WHITE_WASH";
                    break;
                case "08":
                    revertData = "TXT_NORMAL";
                    break;
                case "10":
                    revertData = "TXT_DOT_WASH";
                    break;
                case "20":
                    revertData = "TXT_COLOR_WASH";
                    break;
                case "80":
                    revertData = "TXT_WASHING_BAR";
                    break;
                case "90":
                    revertData = "TXT_USER_IMAGE";
                    break;
                case "91":
                    revertData = "TXT_USER_VIDEO";
                    break;
                default:
                    break;
            }
            return revertData;
        }

        private static string ConvertISMMethodMDMToCLI(string data)
        {
            string revertData = null;
            if (data.ToUpper() == "TXT_INVERSION")
            {
                revertData = "01";
            }
            else if (data.ToUpper() == "TXT_ORBITER")
            {
                revertData = "02";
            }
            else if (data.ToUpper() == "TXT_WHITE_WASH")
            {
                revertData = "04";
            }
            else if (data.ToUpper() == "TXT_NORMAL")
            {
                revertData = "08";
            }
            else if (data.ToUpper() == "TXT_DOT_WASH")
            {
                revertData = "10";
            }
            else if (data.ToUpper() == "TXT_COLOR_WASH")
            {
                revertData = "20";
            }
            else if (data.ToUpper() == "TXT_WASHING_BAR")
            {
                revertData = "80";
            }
            else if (data.ToUpper() == "TXT_USER_IMAGE")
            {
                revertData = "90";
            }
            else if (data.ToUpper() == "TXT_USER_VIDEO")
            {
                revertData = "91";
            }
            return revertData;
        }

        public static Object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> result = new List<IList<string>>();
            IList<string> properties = new List<string>();
            try
            {
                // The path is built from the process's working directory, so "cmd\<model>.cmd"
                // must sit under the directory the process runs in. If opening or reading fails,
                // the empty catch keeps whatever was added to properties.
                System.IO.StreamReader myFile = new System.IO.StreamReader(System.IO.Directory.GetCurrentDirectory() + @"\cmd" + @"\" + req.ModelName + ".cmd");
                string myString;
                while ((myString = myFile.ReadLine()) != null)
                {
                    if ((myString.Contains("jp:")))
                    {
                        {
                            string item = "";
                            char[] splitter = { ':' };
                            // Only the last odd-indexed piece is kept. "jp:010208" gives "010208",
                            // while "xx:yy:jp:0104" has pieces at indexes 1 and 3 and ends with
                            // "0104".
                            string[] inputKinds = myString.Split(splitter);
                            for (int i = 0; i < inputKinds.Length; i++)
                            {
                                if (i % 2 != 0)
                                {
                                    item = inputKinds[i];

                                }

                            }
                            if (item.Contains("NA"))
                            {
                                properties = null;
                            }
                            else
                            {
                                for (int k = 0; k < item.Length; k += 2)
                                {
                                    // Walks the item two characters at a time, so "010208" yields
                                    // TXT_INVERSION, TXT_ORBITER and TXT_NORMAL. With an odd
                                    // length the last Substring throws, and the catch keeps the
                                    // names already added.
                                    properties.Add(ConvertISMMethodCLIToMDM(item.Substring(k, 2)));
                                }
                                // Reading stops at the first matching line that carries codes.
                                break;
                            }

                        }
                    }
                }
            }
            catch
            { }
            result.Add(properties);
            return result;
        }
        #endregion
    }
}
