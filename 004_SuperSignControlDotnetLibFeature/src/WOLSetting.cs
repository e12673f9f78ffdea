/*
 * Builds "fw" command data for Helper.HandleRequest and reads a model's supported values from its
 * .cmd file. A set sends the setting converted to "01" or "00", and any other command sends "ff".
 * GetParameters maps the pairs from the first usable matching line back to TXT_ON/TXT_OFF.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;


namespace SuperSignControl.DotnetLib.Features
{
    
    internal class WOLSetting
    {
        private static string _commandCode = "fw";
        
        #region HandleRequest
        
        public static string HandleRequest(MDMControlRequest request)
        {
            // Unlike Power, no command is rejected here: any non-set command goes out with "ff". A
            // setting other than TXT_ON or TXT_OFF converts to null, and that null is passed on as
            // the data.
            string data = request.Command == MDMControlCommand.SetValue ? ConvertWOLSettingMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, data);
        }
#endregion

        #region HandleSetRequest

        /// <summary>
        /// "00" gives "TXT_OFF", "01" gives "TXT_ON", and any other pair gives null. Only
        /// GetParameters calls it.
        /// </summary>
        private static string ConvertWOLSettingCLIToMDM(string data)
        {
            string returnData = null;
            switch (data.ToUpper())
            {
                case "00":
                    returnData = "TXT_OFF";
                    break;
                case "01":
                    returnData = "TXT_ON";
                    break;
            }

            return returnData;
        }

        /// <summary>
        /// Comparison ignores case, so "txt_on" gives "01". A null setting throws from ToUpper.
        /// </summary>
        private static string ConvertWOLSettingMDMToCLI(string data)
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
            return returnData;
        }
        #endregion

        #region GetParameters
        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> paraArr = new List<IList<string>>();
            IList<string> wolSettingArr = new List<string>();

            try
            {
                StreamReader cmdFile = new StreamReader(Directory.GetCurrentDirectory() + "\\cmd" + "\\" + req.ModelName + ".cmd");
                string cmdFileStr;

                while ((cmdFileStr = cmdFile.ReadLine()) != null)
                {
                    // The match is on "fw" anywhere in the line, with no colon as Power and the
                    // red offset use, so any line containing those two letters is parsed.
                    if (cmdFileStr.Contains("fw"))
                    {
                        System.Text.StringBuilder cmdStr = new System.Text.StringBuilder();
                        string str = "";
                        char[] splitter = { ':' };
                        string[] cmdStrList = cmdFileStr.Split(splitter);

                        for (int j = 0; j < cmdStrList.Length; j++)
                        {
                            if (j % 2 != 0)
                            {
                                str = cmdStrList[j];
                            }
                        }

                        if (str.Contains("NA"))
                        {
                            wolSettingArr = null;
                        }
                        else
                        {
                            for (int j = 0; j < str.Length; j += 2)
                            {
                                wolSettingArr.Add(ConvertWOLSettingCLIToMDM(str.Substring(j, 2)));
                            }
                            // Stops at the first matched line without "NA". An "NA" line sets the
                            // list to null and the scan goes on.
                            break;
                        }
                    }
                }
            }
            catch
            {
            }

            // The result is a one-entry list whose entry may be null.
            paraArr.Add(wolSettingArr);
            return paraArr;
        }
        #endregion

    }
}
