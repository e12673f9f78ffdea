/*
 * Translates the "jp" feature between display names such as TXT_NORMAL and two-digit hex codes,
 * and forwards requests to DriverHelper.Helper.HandleRequest. A set request converts the name to
 * its code, and any other command sends "ff". GetParameters builds the option list from the
 * model's .cmd file in the cmd folder under the working directory. It decodes each two-character
 * pair of the jp entry through the code-to-name table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ControlLibrary_DOTNET.Common;
using System.IO;

namespace ControlLibrary_DOTNET.Features
{
    public class ISMMode 
    {
        /// <summary>
        /// Command code passed to the driver helper. GetParameters also searches the .cmd file for
        /// this code followed by a colon.
        /// </summary>
        static string _commandCode = "jp";
        public static string HandleRequest(MDMControlRequest request)
        {
            // A setting outside the nine known names converts to null, and that null is passed on
            // as the data.
            var data = request.Command == MDMControlCommand.SetValue ? ConvertISMMethodMDMToCLI(request.Settings) : "ff";
            return DriverHelper.Helper.HandleRequest(request, _commandCode, data);
        }

        static string ConvertISMMethodCLIToMDM(string data)
        {
            string strValue = null;
            // Codes not in the table leave the result null, so GetParameters adds a null entry for
            // them.
            switch (data.ToUpper())
            {
                case "01":
                    strValue = "TXT_INVERSION"; break;
                case "02":
                    strValue = "TXT_ORBITER"; break;
                case "04":
                    strValue = "TXT_WHITE_WASH"; break;
                case "08":
                    strValue = "TXT_NORMAL"; break;
                case "10":
                    strValue = "TXT_DOT_WASH"; break;
                case "20":
                    strValue = "TXT_COLOR_WASH"; break;
                case "80":
                    strValue = "TXT_WASHING_BAR"; break;
                case "90":
                    strValue = "TXT_USER_IMAGE"; break;
                case "91":
                    strValue = "TXT_USER_VIDEO"; break;
            }
            return strValue;
        }

        static string ConvertISMMethodMDMToCLI(string data)
        {
            string strValue = null;
            if (data.ToUpper() == "TXT_INVERSION") strValue = "01";
            else if (data.ToUpper() == "TXT_ORBITER") strValue = "02";
            else if (data.ToUpper() == "TXT_WHITE_WASH") strValue = "04";
            else if (data.ToUpper() == "TXT_NORMAL") strValue = "08";
            else if (data.ToUpper() == "TXT_DOT_WASH") strValue = "10";
            else if (data.ToUpper() == "TXT_COLOR_WASH") strValue = "20";
            else if (data.ToUpper() == "TXT_WASHING_BAR") strValue = "80";
            else if (data.ToUpper() == "TXT_USER_IMAGE") strValue = "90";
            else if (data.ToUpper() == "TXT_USER_VIDEO") strValue = "91";
            return strValue;
        }

        public static Object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> dataArray = new List<IList<string>>();
            IList<string> dataList = new List<string>();

            try
            {
             
                string startupPath = Directory.GetCurrentDirectory();
                string cmd_Path = startupPath + "\\" + "cmd";
                // The file is named after the model, as cmd\<model>.cmd. If it is missing, the
                // exception is swallowed by the catch below and an empty option list is returned.
                StreamReader sr = new StreamReader(cmd_Path + "\\" + req.ModelName + ".cmd");
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    if (line.Contains("jp:"))
                    {
                        
                        StringBuilder sb = new StringBuilder();

                        string DataValue = "";

                        
                        char[] cSplitter = { ':' };
                        string[] strSplit1 = line.Split(cSplitter);
                        // Keeps the last odd-indexed field. For "jp:0108" the fields are "jp" and
                        // "0108", so DataValue is "0108".
                        for (int i = 0; i < strSplit1.Length; i++)
                        {
                            if (i % 2 != 0)
                                DataValue = strSplit1[i];
                        }

                        // NA marks the feature as unavailable for this model, and the result then
                        // holds a single null list instead of names.
                        if (DataValue.Contains("NA"))
                        {
                            dataList = null;
                        }
                        else
                        {
                            // Reads two characters at a time, so "0108" gives "01" and "08", which
                            // decode to TXT_INVERSION and TXT_NORMAL. An odd-length value makes
                            // Substring throw, and the catch then returns the entries decoded so
                            // far.
                            for (int j = 0; j < DataValue.Length; j = j + 2)
                            {
                                dataList.Add(ConvertISMMethodCLIToMDM(DataValue.Substring(j, 2)));
                            }
                            // Stops at the first matching line, so any later jp entries are
                            // ignored.
                            break;
                        }
                    }
                }
            }
            catch { }
            dataArray.Add(dataList);
            return dataArray;
        }

    }
}
