/*
 * Handles the sleep time setting under command code ff, the same letters that non-set requests
 * send as data, so a read goes out as command ff with data ff. The choices OFF, 10, 20, 30, 60,
 * 90, 120, 180 and 240 map, in that order, to the codes 00 to 08. GetParameters builds the code
 * list by passing each choice through the converter, without reading any file.
 */
using System;
using System.Collections.Generic;


using SuperSignControl.DotnetLib.Common;

using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features { 
    public class SleepTime
    {
        private static string _commandCode = "ff";

        public static String HandleRequest(MDMControlRequest request)
        {
            // A setting of "90" sends 05; a value not on the list, such as "45", sends null.
            string data = request.Command == MDMControlCommand.SetValue ? ConvertSleepTimeMDMToCLI(request.Settings) : "ff";


            return Helper.HandleRequest(request, _commandCode, data);
        }

        private static string ConvertSleepTimeCLIToMDM(string data)
        {
            string mdmString = null;
            // Expects the full upper-cased reply string, so ff.data1.06 gives 120; a bare code
            // such as 06 returns null.
            switch (data.ToUpper())
            {
                case "FF.DATA1.00":
                    mdmString = "OFF";
                    break;
                case "FF.DATA1.01":
                    mdmString = "10";
                    break;
                case "FF.DATA1.02":
                    mdmString = "20";
                    break;
                case "FF.DATA1.03":
                    mdmString = "30";
                    break;
                case "FF.DATA1.04":
                    mdmString = "60";
                    break;
                case "FF.DATA1.05":
                    mdmString = "90";
                    break;
                case "FF.DATA1.06":
                    mdmString = "120";
                    break;
                case "FF.DATA1.07":
                    mdmString = "180";
                    break;
                case "FF.DATA1.08":
                    mdmString = "240";
                    break;
            }
            return mdmString;
        }

        private static string ConvertSleepTimeMDMToCLI(string data)
        {
            string cliString=null;
            // OFF is checked before the switch, so "off" gives 00 without entering it.
            if (data.ToUpper() == "OFF")
                cliString = "00";
            else
            {
                // Only the exact listed strings match, so a padded form such as "060" returns
                // null.
                switch (data.ToUpper())
                {
                    case "OFF":
                        cliString = "00";
                        break;
                    case "10":
                        cliString = "01";
                        break;
                    case "20":
                        cliString = "02";
                        break;
                    case "30":
                        cliString = "03";
                        break;
                    case "60":
                        cliString = "04";
                        break;
                    case "90":
                        cliString = "05";
                        break;
                    case "120":
                        cliString = "06";
                        break;
                    case "180":
                        cliString = "07";
                        break;
                    case "240":
                        cliString = "08";
                        break;
                }
            }
            return cliString;
        }
        
        public static Object GetParameters(MDMControlRequest req)
        {
            IList<IList<String>> availableParameters = new List<IList<String>>();
            IList<String> parameters = new List<String>();

            // The calls run in code order, so the list is 00, 01 and so on up to 08; adding a
            // choice needs a new case above and a new call here.
            parameters.Add(ConvertSleepTimeMDMToCLI("OFF"));
            parameters.Add(ConvertSleepTimeMDMToCLI("10"));
            parameters.Add(ConvertSleepTimeMDMToCLI("20"));
            parameters.Add(ConvertSleepTimeMDMToCLI("30"));
            parameters.Add(ConvertSleepTimeMDMToCLI("60"));
            parameters.Add(ConvertSleepTimeMDMToCLI("90"));
            parameters.Add(ConvertSleepTimeMDMToCLI("120"));
            parameters.Add(ConvertSleepTimeMDMToCLI("180"));
            parameters.Add(ConvertSleepTimeMDMToCLI("240"));
            
            // The outer list holds a single list of nine codes.
            availableParameters.Add(parameters);
            return availableParameters;
        }
    }
}
