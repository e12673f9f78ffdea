/*
 * Handles the "dw" fan fault status command and reads a per-model list of its status codes from a
 * command file. HandleRequest passes "ff" to Helper.HandleRequest for non-SetValue commands, while
 * a SetValue request throws NotSupportedException from the converter before anything is sent. The
 * converters map reply codes to fault text in two forms: a single status (FAULT, OK, NOW
 * AVAILABLE) and an outdoor fan failure count from OK up to "10 FAILURE", written as hex 0A.
 * GetParameters scans "<ModelName>.cmd" for "dw:" lines and splits their value into two-character
 * codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;
using System.IO;

namespace SuperSignControl.DotnetLib.Features
{
    public class FanFaultCheck
    {
        private static string _commandCode = "dw";

        public static string HandleRequest(MDMControlRequest request)
        {
            // With SetValue the converter throws NotSupportedException here, so the model check
            // below is reached only for other commands.
            string param = request.Command == MDMControlCommand.SetValue ? FanFaultCheck.ConvertFanFaultCheckMDMToCLI(request.Settings) : "ff";
            
            // Contains matches substrings, so any model name with "XF" anywhere in it takes this
            // branch. ModelName must not be null here.
            if (request.ModelName.Contains("72WX70") || request.ModelName.Contains("LX77B") || request.ModelName.Contains("XF") || request.iswebOS30Model(request.Platform))
            {
                return Helper.HandleRequest(request, _commandCode, param);
            }
            else
            {
                return Helper.HandleRequest(request, _commandCode, param);
            }
            
        }

        private static string ConvertFanFaultCheckCLIToMDM(string data)
        {
            string returnValue = null;

            switch (data.ToUpper())
            {
                case "DW.DATA1.00": returnValue = "FAULT"; break;
                case "DW.DATA1.01": returnValue = "OK"; break;
                case "DW.DATA1.02": returnValue = "NOW AVAILABLE"; break;
            }

            return returnValue;
        }

        /// <summary>
        /// Keeps only characters 2 and 3, the second data field of the reply. Input shorter than
        /// four characters throws ArgumentOutOfRangeException.
        /// </summary>
        private static string ConvertFanFaultCheckCLIToMDMOutdoor(string data)
        {
            data = data.Substring(2, 2);
            string returnValue = null;

            switch (data.ToUpper())
            {
                case "DW.DATA2.00": returnValue = "OK"; break;
                case "DW.DATA2.01": returnValue = "1 FAILURE"; break;
                case "DW.DATA2.02": returnValue = "2 FAILURE"; break;
                case "DW.DATA2.03": returnValue = "3 FAILURE"; break;
                case "DW.DATA2.04": returnValue = "4 FAILURE"; break;
                case "DW.DATA2.05": returnValue = "5 FAILURE"; break;
                case "DW.DATA2.06": returnValue = "6 FAILURE"; break;
                case "DW.DATA2.07": returnValue = "7 FAILURE"; break;
                case "DW.DATA2.08": returnValue = "8 FAILURE"; break;
                case "DW.DATA2.09": returnValue = "9 FAILURE"; break;
                case "DW.DATA2.0A": returnValue = "10 FAILURE"; break;
            } 

            return returnValue;
        }

        /// <summary>
        /// Maps a bare two-character hex count to text, case-insensitively, so "0a" gives "10
        /// FAILURE". Codes above 0A return null.
        /// </summary>
        private static string ConvertFanFaultCheckParamCLIToMDMOutdoor(string data)
        {
           
            string returnValue = null;

            switch (data.ToUpper())
            {
                case "00": returnValue = "OK"; break;
                case "01": returnValue = "1 FAILURE"; break;
                case "02": returnValue = "2 FAILURE"; break;
                case "03": returnValue = "3 FAILURE"; break;
                case "04": returnValue = "4 FAILURE"; break;
                case "05": returnValue = "5 FAILURE"; break;
                case "06": returnValue = "6 FAILURE"; break;
                case "07": returnValue = "7 FAILURE"; break;
                case "08": returnValue = "8 FAILURE"; break;
                case "09": returnValue = "9 FAILURE"; break;
                case "0A": returnValue = "10 FAILURE"; break;
            }

            return returnValue;
        }
        /// <summary>
        /// Every call throws, so this command accepts no value to set.
        /// </summary>
        private static string ConvertFanFaultCheckMDMToCLI(string data)
        {
            throw new NotSupportedException();
        }

        
        #region MTools
        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> values = new List<IList<string>>();
            IList<string> values1 = new List<string>();
            // An empty CmdPath falls back to a "cmd" folder under the working directory. A missing
            // "<ModelName>.cmd" file throws. The reader is disposed once reading ends.
            string cmdPath = req.CmdPath == "" ? Directory.GetCurrentDirectory() + @"\cmd" : req.CmdPath;
            StreamReader srr = new StreamReader(cmdPath + @"\" + req.ModelName + ".cmd");
            string SettingCmdValue;
            using (srr)
            while ((SettingCmdValue = srr.ReadLine()) != null)
            {
                // Any line containing "dw:" is taken, and each matching line appends more codes to
                // the same list.
                if (SettingCmdValue.Contains("dw:"))
                {

                    string tempDW = "";
                    char[] split = new char[] { ':' };
                    string[] results = SettingCmdValue.Split(split);
                    // Keeps the last odd-indexed part after splitting on colons. For example,
                    // "dw:000102" splits into "dw" and "000102", so tempDW becomes "000102".
                    for (int i = 0; i < results.Length; i++)
                    {
                        if (i % 2 != 0)
                            tempDW = results[i];
                    }
                    // "NA" makes the list null, so the outer list holds a null entry, and a later
                    // "dw:" line leaves it null.
                    if (tempDW.Contains("NA"))
                        values1 = null;
                    else if (values1 != null)
                    {
                        // Steps two characters at a time, so "000102" yields "00", "01", "02". An
                        // odd-length value makes the final Substring throw
                        // ArgumentOutOfRangeException.
                        for (int i = 0; i < tempDW.Length; i=i+2)
                        {
                            if (req.ModelName.Contains("72WX70") || req.ModelName.Contains("LX77B") || req.ModelName.Contains("XF") || req.iswebOS30Model(req.Platform))
                                values1.Add(tempDW.Substring(i,2));
                            else
                                values1.Add(tempDW.Substring(i, 2));
                        }
                    }

                }
            }
            // The outer list holds exactly one entry: the code list, which is empty if no "dw:"
            // line was found or null if "NA" was seen.
            values.Add(values1);
            return values;
        }
        #endregion

    }
}
