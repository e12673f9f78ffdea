/*
 * Maps sleep timer settings to and from the codes "00" through "08" under command "ff", and lists
 * the nine choices. HandleRequest converts only SetValue settings. GetParameters returns a fixed
 * list whose order matches the codes, so the option at index n is the one sent as code n.
 */
using System;
using System.Collections.Generic;

namespace SuperSignControl.DotnetLib.Features
{
    public class SleepTime
    {
        /// <summary>
        /// The command code and the query data sent by HandleRequest are both "ff".
        /// </summary>
        private static string _commandCode = "ff";

        public static string HandleRequest(Common.MDMControlRequest request)
        {
            string data = request.Command == Common.MDMControlCommand.SetValue ? ConvertSleepTimeMDMToCLI(request.Settings) : "ff";
            return DriverHelper.Helper.HandleRequest(request, _commandCode, data);
        }

        private static string ConvertSleepTimeCLIToMDM(string data)
        {
            string res = null;
            // The values are not evenly spaced: "03" gives "30" but "04" gives "60", then 90, 120,
            // 180 and 240. Unknown codes give null.
            switch (data.ToUpper())
            {
                case "00":
                    res = "TXT_OFF";
                    break;
                case "01":
                    res = "10";
                    break;
                case "02":
                    res = "20";
                    break;
                case "03":
                    res = "30";
                    break;
                case "04":
                    res = "60";
                    break;
                case "05":
                    res = "90";
                    break;
                case "06":
                    res = "120";
                    break;
                case "07":
                    res = "180";
                    break;
                case "08":
                    res = "240";
                    break;
                default:
                    break;
            }
            return res;
        }
        private static string ConvertSleepTimeMDMToCLI(string data)
        {
            string res = null;
            // Both "TXT_OFF" and plain "OFF", in any letter case, map to "00".
            if (data.ToUpper() == "TXT_OFF")
            {               
                    res = "00";               
            }
            else 
            {
                // Only the listed values are accepted; "40" or "15" return null rather than the
                // nearest code.
                switch (data.ToUpper())
                {
                    case "OFF":
                        res = "00";
                        break;
                    case "10":
                        res = "01";
                        break;
                    case "20":
                        res = "02";
                        break;
                    case "30":
                        res = "03";
                        break;
                    case "60":
                        res = "04";
                        break;
                    case "90":
                        res = "05";
                        break;
                    case "120":
                        res = "06";
                        break;
                    case "180":
                        res = "07";
                        break;
                    case "240":
                        res = "08";
                        break;
                    default:
                        break;
                }
            }            
            return res;
        }

        public static object GetParameters(Common.MDMControlRequest req)
        {
            List<IList<string>> output = new List<IList<string>>();
            IList<string> output2 = new List<string>();
            // Entries use the caller-side names, so each one converts back through
            // ConvertSleepTimeMDMToCLI. TXT_OFF is listed rather than the plain OFF that method
            // also accepts.
            output2.Add("TXT_OFF");
            output2.Add("10");
            output2.Add("20");
            output2.Add("30");
            output2.Add("60");
            output2.Add("90");
            output2.Add("120");
            output2.Add("180");
            output2.Add("240");
            output.Add(output2);
            return output;
        }
    }
}
