/*
 * Turns power requests into "ka" command data for Helper.HandleRequest and reads from a model's
 * .cmd file which power values that model supports. A get goes out with data "ff", a set goes out
 * only when the setting is "TXT_OFF", and every other case throws. GetParameters maps the file's
 * two-character codes back to TXT_ON/TXT_OFF through ConvertPowerCLIToMDM.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    internal class Power
    {
        private static string _commandCode = "ka";
        
        
        #region HandleRequest
        
        public static string HandleRequest(MDMControlRequest request)
        {
            string dcmData = "";
            if (request.Command == MDMControlCommand.SetValue)
            {
                string data = request.Command == MDMControlCommand.SetValue ? ConvertPowerMDMToCLI(request.Settings) : "ff";

                // This comparison is case-sensitive and reads the raw setting, so "txt_off" and
                // "00" are turned away here although ConvertPowerMDMToCLI accepts them. "TXT_ON"
                // also ends in the exception.
                if (request.Settings == "TXT_OFF")
                {
                    dcmData = Helper.HandleRequest(request, _commandCode, data);
                }
                else
                {
                    //WOL will not execute as per the current specification
                    throw new Exception(Constants.ERROR_MESSAGE_WOL_NOT_SUPPORTED);
                }
            }
            else if (request.Command == MDMControlCommand.GetValue)
            {
                string data = "ff";
                dcmData = Helper.HandleRequest(request, _commandCode, data);
            }
            else
            {
                //Command type not supported
                throw new Exception(Constants.ERROR_MESSAGE_COMMAND_TYPE_NOT_SUPPORTED);
            }

            return dcmData;
        }

        /// <summary>
        /// Maps TXT_ON and TXT_OFF, in any case, to "01" and "00", and passes "01" or "00" through
        /// unchanged. Any other string gives null, and a null argument throws from ToUpper.
        /// </summary>
        private static string ConvertPowerMDMToCLI(string data)
        {
            string returnData = null;
            if (data.ToUpper() == "TXT_ON") 
            {
                returnData = "01";
            } 
            else if (data.ToUpper() == "TXT_OFF")
            { 
                returnData = "00";
            }
            else if (data == "01") 
            {
                returnData = "01";
            } 
            else if (data == "00")
            { 
                returnData = "00";
            }
            return returnData;
        }
        #endregion

        #region HandleGetRequest

        /// <summary>
        /// Maps one pair from the model file: "01" gives "TXT_ON", "00" gives "TXT_OFF", and any
        /// other pair gives null, which GetParameters still adds to its list.
        /// </summary>
        private static string ConvertPowerCLIToMDM(string data)
        {
            string returnData = null;
            switch (data.ToUpper())
            {
                case "01":
                    returnData = "TXT_ON";
                    break;
                case "00":
                    returnData = "TXT_OFF";
                    break;
            }

            return returnData;
        }
        #endregion

        #region GetParameters

        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> paraArr = new List<IList<string>>();
            IList<string> powerSettingArr = new List<string>();

            try
            {
                // For example, model "ABC" reads cmd\ABC.cmd under the working directory. A
                // missing file throws here, the empty catch swallows it, and the result is an
                // empty list.
                StreamReader cmdFile = new StreamReader(Directory.GetCurrentDirectory() + "\\cmd" + "\\" + req.ModelName + ".cmd");
                string cmdFileStr;

                while ((cmdFileStr = cmdFile.ReadLine()) != null)
                {
                    // There is no break, so every line containing "ka:" appends to the same list.
                    if (cmdFileStr.Contains("ka:"))
                    {
                        System.Text.StringBuilder cmdStr = new System.Text.StringBuilder();
                        string str = "";
                        char[] splitter = { ':' };
                        string[] cmdStrList = cmdFileStr.Split(splitter);

                        // Keeps the segment at the last odd index, so "ka:0001" gives str =
                        // "0001".
                        for (int j = 0; j < cmdStrList.Length; j++)
                        {
                            if (j % 2 != 0)
                            {
                                str = cmdStrList[j];
                            }
                        }

                        if (str.Contains("NA"))
                        {
                            powerSettingArr = null;
                        }
                        else
                        {
                            // "0001" yields "TXT_OFF" then "TXT_ON". With an odd length, Substring
                            // throws on the last step, and the entries already added are kept.
                            for (int j = 0; j < str.Length; j += 2)
                            {
                                powerSettingArr.Add(ConvertPowerCLIToMDM(str.Substring(j, 2)));
                            }
                        }
                    }
                }

            }
            catch
            {
            }

            // The caller always gets a one-entry list, and that entry is null when the matched
            // line held "NA".
            paraArr.Add(powerSettingArr);
            return paraArr;
        }
        #endregion
    }
}
