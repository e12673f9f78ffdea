/*
 * Reads fan fault status under command "dw" and lists the status labels a model can report.
 * Setting is not supported, so SetValue throws NotSupportedException before Helper is called. The
 * general table treats "00" as a fault and "01" as OK. A second table covers models whose name
 * contains "72WX70", "LX77B" or "XF", or for which iswebOS30Model returns true: there "00" is OK
 * and "01" to "0A" are numbered failures. GetParameters picks between the tables for each code
 * pair it reads from the model's .cmd file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ControlLibrary_DOTNET.Common;
using ControlLibrary_DOTNET.DriverHelper;

namespace ControlLibrary_DOTNET.Features
{
    public class FanFaultCheck
    {
        private static string _commandCode = "dw";

        public static string HandleRequest(MDMControlRequest request)
        {
            // The converter always throws, and it runs before the model check below, so a SetValue
            // request never reaches Helper.
            string cliData = request.Command == MDMControlCommand.SetValue ? ConvertFanFaultCheckMDMToCLI(request.Settings) : "ff";

            if (request.ModelName.Contains("72WX70") ||
                request.ModelName.Contains("LX77B") ||
                request.ModelName.Contains("XF") ||
                request.iswebOS30Model(request.Platform))
                return Helper.HandleRequest(request, _commandCode, cliData);
            else
            {
                return Helper.HandleRequest(request, _commandCode, cliData);
            }
        }

        /// <summary>
        /// General table, where "00" means TXT_FAN_FAULT, the reverse of the second table, in which
        /// "00" is TXT_FAN_OK. Any other code returns null.
        /// </summary>
        private static String ConvertFanFaultCheckCLIToMDM(string data)
        {
            String retVal = null;
            switch (data.ToUpper())
            {
                case "00":
                    retVal = "TXT_FAN_FAULT";
                    break;
                case "01":
                    retVal = "TXT_FAN_OK";
                    break;
                case "02":
                    retVal = "TXT_NOT_AVAILABLE";
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Uses only characters 2 and 3, so data must be at least four characters long; for
        /// example, "0103" becomes "03", which gives TXT_FAIL_3. Upper-casing lets "0a" match "0A",
        /// giving TXT_FAIL_10.
        /// </summary>
        private static String ConvertFanFaultCheckCLIToMDMOutdoor(string data)
        {
            data = data.Substring(2, 2);
            String retVal = null;
            switch (data.ToUpper())
            {
                case "00":
                    retVal = "TXT_FAN_OK";
                    break;
                case "01":
                    retVal = "TXT_FAIL_1";
                    break;
                case "02":
                    retVal = "TXT_FAIL_2";
                    break;
                case "03":
                    retVal = "TXT_FAIL_3";
                    break;
                case "04":
                    retVal = "TXT_FAIL_4";
                    break;
                case "05":
                    retVal = "TXT_FAIL_5";
                    break;
                case "06":
                    retVal = "TXT_FAIL_6";
                    break;
                case "07":
                    retVal = "TXT_FAIL_7";
                    break;
                case "08":
                    retVal = "TXT_FAIL_8";
                    break;
                case "09":
                    retVal = "TXT_FAIL_9";
                    break;
                case "0A":
                    retVal = "TXT_FAIL_10";
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Same table as the converter above, but applied to the two-character pair exactly as
        /// given, with no offset.
        /// </summary>
        private static String ConvertFanFaultCheckParamCLIToMDMOutdoor(string data)
        {
            String retVal = null;
            switch (data.ToUpper())
            {
                case "00":
                    retVal = "TXT_FAN_OK";
                    break;
                case "01":
                    retVal = "TXT_FAIL_1";
                    break;
                case "02":
                    retVal = "TXT_FAIL_2";
                    break;
                case "03":
                    retVal = "TXT_FAIL_3";
                    break;
                case "04":
                    retVal = "TXT_FAIL_4";
                    break;
                case "05":
                    retVal = "TXT_FAIL_5";
                    break;
                case "06":
                    retVal = "TXT_FAIL_6";
                    break;
                case "07":
                    retVal = "TXT_FAIL_7";
                    break;
                case "08":
                    retVal = "TXT_FAIL_8";
                    break;
                case "09":
                    retVal = "TXT_FAIL_9";
                    break;
                case "0A":
                    retVal = "TXT_FAIL_10";
                    break;
            }
            return retVal;
        }

        private static String ConvertFanFaultCheckMDMToCLI(string data)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// No exception is caught here, so a missing .cmd file makes this method throw to its
        /// caller.
        /// </summary>
        public static Object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> result = new List<IList<string>>();
            IList<string> values = new List<string>();
            string folderpath = Directory.GetCurrentDirectory() + "\\cmd";
            StreamReader readcmd = new StreamReader(folderpath + "\\" + req.ModelName + ".cmd");
            string readVal = null;
            // Every line containing "dw:" is processed, in file order.
            while ((readVal = readcmd.ReadLine()) != null)
            {
                if (readVal.Contains(_commandCode + ":"))
                {
                    String raw = "";
                    char[] separator = { ':' };
                    string[] arr = readVal.Split(separator);
                    // Keeps the last odd-indexed part after splitting on ':', for example
                    // "dw:000A" gives "000A".
                    for (int i = 0; i < arr.Length; i++)
                    {
                        if (i % 2 != 0)
                            raw = arr[i];
                    }
                    // "NA" in the code string turns the list into null, and the result still gets
                    // that null as its single entry.
                    if (raw.Contains("NA"))
                    {
                        values = null;
                    }
                    else
                    {
                        // The string is read two characters at a time, so its length must be even.
                        // For a matched model, "000A" adds TXT_FAN_OK and TXT_FAIL_10. For any
                        // other model, "0001" adds TXT_FAN_FAULT and TXT_FAN_OK.
                        for (int i = 0; i < raw.Length; i += 2)
                        {
                            if (req.ModelName.Contains("72WX70") ||
                            req.ModelName.Contains("LX77B") ||
                            req.ModelName.Contains("XF") ||
                            req.iswebOS30Model(req.Platform))
                                values.Add(ConvertFanFaultCheckParamCLIToMDMOutdoor(raw.Substring(i, 2)));
                            else
                                values.Add(ConvertFanFaultCheckCLIToMDM(raw.Substring(i, 2)));

                        }
                    }
                }
            }
            // Returns a single inner list, or a single null when the entry was "NA".
            result.Add(values);
            return result;
        }
    }
}
