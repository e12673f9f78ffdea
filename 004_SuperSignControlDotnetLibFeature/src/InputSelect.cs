/*
 * Translates the xb input-source setting between the names used in requests and two-hex-digit
 * codes. It holds a general pair of tables and a smaller pair used only when the model name is
 * exactly "55WV70MD". HandleRequest picks the table from request.ModelName, converts a SetValue
 * setting (or uses "ff" for other commands) and forwards it to Helper.HandleRequest. GetParameters
 * expands the codes on the model's xb line in its .cmd file into names. Both public methods store
 * the request's model and platform in static fields shared by every caller, and GetParameters
 * picks its table from that field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    public class InputSelect
    {
        #region Attributes
        private static Dictionary<string, string> _cachedValue = new Dictionary<string, string>();
        private static string _commandCode = "xb";
        /// <summary>
        /// Overwritten by each HandleRequest and GetParameters call. Because it is static, it holds
        /// only the latest request's model for all callers.
        /// </summary>
        private static string _modelName = String.Empty;
        private static string _platForm = String.Empty;
        #endregion

        #region Operations
        public static string HandleRequest(MDMControlRequest request)
        {
            string convertedValue = String.Empty;
            _modelName = request.ModelName;
            _platForm = request.Platform;

            // The comparison is exact and case-sensitive. Only this literal selects the smaller
            // table; every other value, including a differently cased one, uses the general table.
            if (request.ModelName == "55WV70MD")
            {
                // For this model, a general-table name such as "HDMI1(DTV)" has no entry and
                // converts to null, which is forwarded as null.
                convertedValue = request.Command == MDMControlCommand.SetValue ? ConvertInputSelectMDMToCLI3D(request.Settings) : "ff";
                return Helper.HandleRequest(request, _commandCode, convertedValue);
            }
            else
            {
                convertedValue = request.Command == MDMControlCommand.SetValue ? ConvertInputSelectMDMToCLI(request.Settings) : "ff";
                return Helper.HandleRequest(request, _commandCode, convertedValue);
            }
        }

        /// <summary>
        /// Some names come back in mixed case, such as "webOS Player" and "Display Port(PC)".
        /// ConvertInputSelectMDMToCLI uppercases before comparing, so these names convert back to
        /// the same codes. Unlisted codes give null.
        /// </summary>
        private static string ConvertInputSelectCLIToMDM(string data)
        {
            string revertData = null;
            switch (data.ToUpper())
            {
                case "00":
                    revertData = "DTV";
                    break;
                case "01":
                    revertData = "CA DTV";
                    break;
                case "02":
                    // ConvertInputSelectMDMToCLI compares against this exact spelling after
                    // uppercasing it. Changing the spelling in one place requires the same change
                    // in the other.
                    revertData = "Sattlelite DTV(DVB)";
                    break;
                case "10":
                    revertData = "ATV";
                    break;
                case "11":
                    revertData = "CA ATV";
                    break;
                case "20":
                    revertData = "TXT_AV";
                    break;
                case "21":
                    revertData = "TXT_AV1";
                    break;
                case "40":
                    revertData = "TXT_COMPONENT";
                    break;
                case "41":
                    revertData = "TXT_COMPONENT2";
                    break;
                case "60":
                    revertData = "RGB(PC)";
                    break;
                case "70":
                    revertData = "DVI-D(PC)";
                    break;
                case "80":
                    revertData = "DVI-D(DTV)";
                    break;
                case "90":
                    revertData = "HDMI1(DTV)";
                    break;
                case "91":
                    revertData = "HDMI2/SDI/OPS(DTV)";
                    break;
                case "92":
                    revertData = "OPS/HDMI3/DVI(DTV)";
                    break;
                case "95":
                    revertData = "OPS/DVI(DTV)";
                    break;
                case "96":
                    revertData = "HDMI3/DVI(DTV)";
                    break;
                case "98":
                    revertData = "OPS(DTV)";
                    break;
                case "A0":
                    revertData = "HDMI1(PC)";
                    break;
                case "A1":
                    revertData = "HDMI2/SDI/OPS(PC)";
                    break;
                case "A2":
                    revertData = "OPS/HDMI3/DVI(PC)";
                    break;
                case "A5":
                    revertData = "OPS/DVI(PC)";
                    break;
                case "A6":
                    revertData = "HDMI3/DVI(PC)";
                    break;
                case "A8":
                    revertData = "OPS(PC)";
                    break;
                case "B0":
                    revertData = "SuperSign(PC)";
                    break;
                case "B1":
                    revertData = "SuperSign(DTV)";
                    break;
                case "C0":
                    // In this table C0 is the DTV Display Port and D0 the PC one. The 55WV70MD
                    // table assigns them the other way round, so the same code names a different
                    // input depending on the model.
                    revertData = "Display Port(DTV)";
                    break;
                case "D0":
                    revertData = "Display Port(PC)";
                    break;
                case "E0":
                    revertData = "webOS Player";
                    break;
                case "E1":
                    revertData = "Others";
                    break;
                case "E2":
                    revertData = "Multi-Screen";
                    break;
                default:
                    break;
            }
            return revertData;
        }

        /// <summary>
        /// Reduced table for 55WV70MD. "HDMI(DTV)" and "HDMI(PC)" replace the numbered HDMI
        /// entries, and codes outside these nine return null.
        /// </summary>
        private static string ConvertInputSelectCLIToMDM3D(string data)
        {
            string revertData = null;
            switch (data.ToUpper())
            {
                case "20":
                    revertData = "TXT_AV";
                    break;
                case "40":
                    revertData = "TXT_COMPONENT";
                    break;
                case "60":
                    revertData = "RGB(PC)";
                    break;
                case "70":
                    revertData = "DVI-D(PC)";
                    break;
                case "80":
                    revertData = "DVI-D(DTV)";
                    break;
                case "90":
                    revertData = "HDMI(DTV)";
                    break;
                case "A0":
                    revertData = "HDMI(PC)";
                    break;
                case "C0":
                    revertData = "Display Port(PC)";
                    break;
                case "D0":
                    revertData = "Display Port(DTV)";
                    break;
                default:
                    break;
            }
            return revertData;
        }


        /// <summary>
        /// Uppercases the input and compares it with uppercase literals, so "webos player" and
        /// "webOS Player" both give "E0". An unmatched name returns null, and a null input throws
        /// at ToUpper.
        /// </summary>
        private static string ConvertInputSelectMDMToCLI(string data)
        {
            string revertData = null;
            if (data.ToUpper() == "DTV")
            {
                revertData = "00";
            }
            else if (data.ToUpper() == "CA DTV")
            {
                revertData = "01";
            }
            else if (data.ToUpper() == "Sattlelite DTV(DVB)".ToUpper())
            {
                revertData = "02";
            }
            else if (data.ToUpper() == "ATV")
            {
                revertData = "10";
            }
            else if (data.ToUpper() == "CA ATV")
            {
                revertData = "11";
            }
            else if (data.ToUpper() == "TXT_AV")
            {
                revertData = "20";
            }
            else if (data.ToUpper() == "TXT_AV1")
            {
                revertData = "21";
            }
            else if (data.ToUpper() == "TXT_COMPONENT")
            {
                revertData = "40";
            }
            else if (data.ToUpper() == "TXT_COMPONENT2")
            {
                revertData = "41";
            }
            else if (data.ToUpper() == "RGB(PC)")
            {
                revertData = "60";
            }
            else if (data.ToUpper() == "DVI-D(PC)")
            {
                revertData = "70";
            }
            else if (data.ToUpper() == "DVI-D(DTV)")
            {
                revertData = "80";
            }
            else if (data.ToUpper() == "HDMI1(DTV)")
            {
                revertData = "90";
            }
            else if (data.ToUpper() == "HDMI2/SDI/OPS(DTV)")
            {
                revertData = "91";
            }
            else if (data.ToUpper() == "OPS/HDMI3/DVI(DTV)")
            {
                revertData = "92";
            }
            else if (data.ToUpper() == "OPS/DVI(DTV)")
            {
                revertData = "95";
            }
            else if (data.ToUpper() == "HDMI3/DVI(DTV)")
            {
                revertData = "96";
            }
            else if (data.ToUpper() == "OPS(DTV)")
            {
                revertData = "98";
            }
            else if (data.ToUpper() == "HDMI1(PC)")
            {
                revertData = "A0";
            }
            else if (data.ToUpper() == "HDMI2/SDI/OPS(PC)")
            {
                revertData = "A1";
            }
            else if (data.ToUpper() == "OPS/HDMI3/DVI(PC)")
            {
                revertData = "A2";
            }
            else if (data.ToUpper() == "OPS/DVI(PC)")
            {
                revertData = "A5";
            }
            else if (data.ToUpper() == "HDMI3/DVI(PC)")
            {
                revertData = "A6";
            }
            else if (data.ToUpper() == "OPS(PC)")
            {
                revertData = "A8";
            }
            else if (data.ToUpper() == "SUPERSIGN(PC)")
            {
                revertData = "B0";
            }
            else if (data.ToUpper() == "SUPERSIGN(DTV)")
            {
                revertData = "B1";
            }
            else if (data.ToUpper() == "DISPLAY PORT(DTV)")
            {
                revertData = "C0";
            }
            else if (data.ToUpper() == "DISPLAY PORT(PC)")
            {
                revertData = "D0";
            }
            else if (data.ToUpper() == "WEBOS PLAYER")
            {
                revertData = "E0";
            }
            else if (data.ToUpper() == "OTHERS")
            {
                revertData = "E1";
            }
            else if (data.ToUpper() == "MULTI-SCREEN")
            {
                revertData = "E2";
            }
            else
            {
                revertData = null;
            }
            return revertData;

        }


        /// <summary>
        /// Mirrors ConvertInputSelectCLIToMDM3D, including C0 for the PC Display Port and D0 for
        /// the DTV one. An unmatched name returns null.
        /// </summary>
        private static string ConvertInputSelectMDMToCLI3D(string data)
        {
            string revertData = null;
            if (data.ToUpper() == "TXT_AV")
            {
                revertData = "20";
            }
            else if (data.ToUpper() == "TXT_COMPONENT")
            {
                revertData = "40";
            }
            else if (data.ToUpper() == "RGB(PC)")
            {
                revertData = "60";
            }
            else if (data.ToUpper() == "DVI-D(PC)")
            {
                revertData = "70";
            }
            else if (data.ToUpper() == "DVI-D(DTV)")
            {
                revertData = "80";
            }
            else if (data.ToUpper() == "HDMI(DTV)")
            {
                revertData = "90";
            }
            else if (data.ToUpper() == "HDMI(PC)")
            {
                revertData = "A0";
            }
            else if (data.ToUpper() == "DISPLAY PORT(PC)")
            {
                revertData = "C0";
            }
            else if (data.ToUpper() == "DISPLAY PORT(DTV)")
            {
                revertData = "D0";
            }
            return revertData;

        }


        /// <summary>
        /// Reads "cmd\&lt;model&gt;.cmd" under the current working directory and returns one list
        /// holding the selectable input names. The file is not wrapped in try/catch, so a missing
        /// file throws, unlike the other features. The reader is disposed once reading ends.
        /// </summary>
        public static Object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> result = new List<IList<string>>();
            IList<string> properties = new List<string>();
            // Stored before reading because the branch below tests the static field, not
            // req.ModelName.
            _modelName = req.ModelName;
            _platForm = req.Platform;
            string myString;
            using (System.IO.StreamReader myFile = new System.IO.StreamReader(System.IO.Directory.GetCurrentDirectory() + @"\cmd" + @"\" + req.ModelName + ".cmd"))
            while ((myString = myFile.ReadLine()) != null)
            {
                // Matches "xb:" anywhere in a line, not only at its start. The loop has no break,
                // so every matching line is processed and appends to the same list.
                if ((myString.Contains("xb:")))
                {
                    string item = "";
                    char[] splitter = { ':' };
                    // Only the last odd-indexed piece is kept. "xb:9091A0" gives "9091A0", while
                    // "a:b:c:d" gives "d" from index 3.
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
                        // When the xb entry contains "NA", the result carries a null inner list
                        // instead of names.
                        properties = null;
                    }
                    else if (_modelName == "55WV70MD")
                    {
                        for (int k = 0; k < item.Length; k += 2)
                        {
                            // Uses the 55WV70MD table, so "90A0C0" becomes HDMI(DTV), HDMI(PC) and
                            // Display Port(PC).
                            properties.Add(ConvertInputSelectCLIToMDM3D(item.Substring(k, 2)));
                        }
                    }
                    else
                    {
                        for (int k = 0; k < item.Length; k += 2)
                        {
                            // With the general table the same "90A0C0" becomes HDMI1(DTV),
                            // HDMI1(PC) and Display Port(DTV). An odd-length item makes the final
                            // Substring throw, and nothing in this method catches it.
                            properties.Add(ConvertInputSelectCLIToMDM(item.Substring(k, 2)));
                        }
                    }

                }
            }
            result.Add(properties);
            return result;
        }

        #endregion
    }
}
