/*
 * Sets or reads the setting sent under command code "fw". A SetValue turns "TXT_ON" or "TXT_OFF"
 * into "01" or "00", and any other command sends "ff"; the value then goes to
 * Helper.HandleRequest. GetParameters scans the model's .cmd file for the first usable line that
 * mentions "fw" and maps its two-character codes back to TXT_ON/TXT_OFF names.
 */
using System;
using System.Text;
using System.Collections.Generic;
using ControlLibrary_DOTNET.Common;
using ControlLibrary_DOTNET.DriverHelper;
using System.IO;

namespace ControlLibrary_DOTNET.Features
{
    class WOLSetting
    {
        private static string _commandCode = "fw";

        public static String HandleRequest(MDMControlRequest request)
        {
            // No command is rejected here: GetValue, StartSession and every other non-SetValue
            // kind send "ff". A SetValue with a null Settings throws from ToUpper.
            String value = request.Command == MDMControlCommand.SetValue ? ConvertWOLSettingMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, value);
        }

        private static String ConvertWOLSettingCLIToMDM(String data)
        {
            String strMode = null;

            // "00" becomes TXT_OFF and "01" becomes TXT_ON. Other codes return null, and that null
            // is added to the list.
            switch (data.ToUpper())
            {
                case "00":
                    strMode = "TXT_OFF";
                    break;
                case "01":
                    strMode = "TXT_ON";
                    break;
                default:
                    break;
            }

            return strMode;
        }

        private static String ConvertWOLSettingMDMToCLI(String data)
        {
            String strMode = null;

            // Only the names are accepted, in any letter case. Unlike Power's converter, the raw
            // codes "01" and "00" return null here.
            if (data.ToUpper() == "TXT_ON")
                strMode = "01";
            else if (data.ToUpper() == "TXT_OFF")
                strMode = "00";

            return strMode;
        }

        public static Object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> result = new List<IList<string>>();
            IList<string> commandList = new List<string>();

            String ModelName = req.ModelName;

            try
            {
                String CLIpath = Directory.GetCurrentDirectory() + @"\cmd";
                StreamReader sr = new StreamReader(CLIpath + "\\" + ModelName + ".cmd");
                String fullText;
                while ((fullText = sr.ReadLine()) != null)
                {
                    // The match is on "fw" anywhere in the line, not only on a "fw:" prefix.
                    if (fullText.Contains("fw"))
                    {
                        StringBuilder sb = new StringBuilder();
                        String cmdParam = "";
                        char[] delimiterChars = { ':' };
                        String[] paramList = fullText.Split(delimiterChars);
                        for (int num = 0; num < paramList.Length; num++)
                        {
                            if (num % 2 != 0)
                                cmdParam = paramList[num];
                        }
                        if (cmdParam.Contains("NA"))
                            commandList = null;
                        else
                        {
                            for (int cmdParamIdx = 0; cmdParamIdx < cmdParam.Length; cmdParamIdx += 2)
                                commandList.Add(ConvertWOLSettingCLIToMDM(cmdParam.Substring(cmdParamIdx, 2)));
                            // Scanning stops after the first line that is not NA, so later "fw"
                            // lines are ignored. An NA line does not stop the loop.
                            break;
                        }
                    }
                }
            }
            catch
            {

            }
            // Exceptions such as a missing file are absorbed by the catch, and the list in its
            // current state is returned as the single element of result.
            result.Add(commandList);
            return result;
        }
    }
}
