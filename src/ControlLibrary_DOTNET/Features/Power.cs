/*
 * Handles the power command under code "ka". A SetValue whose setting is "TXT_OFF" is encoded as
 * "00" and a GetValue sends the read value "ff"; both are passed to Helper.HandleRequest, and
 * every other case throws with a message from Constants. GetParameters reads the model's .cmd file
 * from a cmd folder under the working directory and turns the two-character codes on its "ka:"
 * lines into TXT_ON/TXT_OFF names. The two private converters map between those names and the
 * codes.
 */
using System;
using ControlLibrary_DOTNET.Common;
using ControlLibrary_DOTNET.DriverHelper;
using System.IO;
using System.Collections.Generic;
using System.Text;

namespace ControlLibrary_DOTNET.Features
{
    class Power
    {
        private static string _commandCode = "ka";

        public static String HandleRequest(MDMControlRequest request)
        {

            String res = "";

            if (request.Command == MDMControlCommand.SetValue)
            {
                // Inside this branch the condition is always SetValue, so the converted setting is
                // used. The conversion runs before the check below, so a null Settings throws from
                // ToUpper before the check is reached.
                String value = request.Command == MDMControlCommand.SetValue ? ConvertPowerMDMToCLI(request.Settings) : "ff";
                // The comparison is exact and case-sensitive. "TXT_OFF" is sent as "00", while
                // "TXT_ON", "txt_off" or "00" all take the throwing branch, even though the
                // converter accepts them.
                if (request.Settings == "TXT_OFF")
                {
                    res = Helper.HandleRequest(request, _commandCode, value);
                }
                else
                {
                    throw new Exception(Constants.ERROR_MESSAGE_WOL_NOT_SUPPORTED);
                }
            }
            else if (request.Command == MDMControlCommand.GetValue)
            {
                String value = "ff";
                res = Helper.HandleRequest(request, _commandCode, value);
            }
            else
            {
                throw new Exception(Constants.ERROR_MESSAGE_COMMAND_TYPE_NOT_SUPPORTED);
            }
            return res;
        }

        private static String ConvertPowerMDMToCLI(String data)
        {
            String strPower = null;

            // Names are compared in upper case, so "txt_on" gives "01". The raw codes "01" and
            // "00" pass through unchanged, and any other input returns null.
            if (data.ToUpper() == "TXT_ON")
                strPower = "01";
            else if (data.ToUpper() == "TXT_OFF")
                strPower = "00";
            else if (data == "01")
                strPower = "01";
            else if (data == "00")
                strPower = "00";

            return strPower;
        }

        private static String ConvertPowerCLIToMDM(String data)
        {
            String strPower = null;

            // "01" becomes TXT_ON and "00" becomes TXT_OFF. Any other code returns null, and that
            // null is added to the list as an entry.
            switch (data.ToUpper())
            {
                case "01":
                    strPower = "TXT_ON";
                    break;
                case "00":
                    strPower = "TXT_OFF";
                    break;
                default:
                    break;
            }

            return strPower;
        }

        public static Object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> result = new List<IList<string>>();
            IList<string> commandList = new List<string>();

            String ModelName = req.ModelName;
            
            try
            {
                // The path is the process working directory plus cmd\<ModelName>.cmd, built with
                // backslash separators.
                String CLIpath = Directory.GetCurrentDirectory() + @"\cmd";
                StreamReader sr = new StreamReader(CLIpath + "\\" + ModelName + ".cmd");
                String fullText;
                while((fullText = sr.ReadLine()) != null)
                {
                    if (fullText.Contains("ka:"))
                    {
                        StringBuilder sb = new StringBuilder();
                        String cmdParam="";
                        char[] delimiterChars = {':'};
                        String[] paramList = fullText.Split(delimiterChars);
                        // The last odd-indexed segment is kept. For "ka:0100" the split gives
                        // ["ka", "0100"], so cmdParam is "0100".
                        for(int num=0; num<paramList.Length; num++)
                        {
                            if (num % 2 != 0)
                                cmdParam = paramList[num];
                        }
                        // An "NA" parameter makes the returned inner list null instead of empty.
                        if (cmdParam.Contains("NA")) {
                            commandList = null;
                        } else {
                            // The parameter is read two characters at a time, so "0100" yields
                            // TXT_ON and then TXT_OFF. The loop has no break, so each later "ka:"
                            // line appends more entries.
                            for (int cmdParamIdx = 0; cmdParamIdx < cmdParam.Length; cmdParamIdx+=2)
                            {
                                commandList.Add(ConvertPowerCLIToMDM(cmdParam.Substring(cmdParamIdx, 2)));
                            }
                        }
                    }
                }
            }
            catch
            { 
            
            }
            // Any exception, such as a missing file, is absorbed by the empty catch. The list as
            // it stood at that point becomes the single element of result.
            result.Add(commandList);
            return result;
        }
    }
}
