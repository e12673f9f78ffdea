/*
 * Handles the on/off "te" setting. Set requests encode TXT_ON or TXT_OFF as 01 or 00, and other
 * commands send "ff" through DriverHelper.Helper.HandleRequest. GetParameters lists the allowed
 * values by decoding the te entry of the model's .cmd file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ControlLibrary_DOTNET.Common;
using System.IO;

namespace ControlLibrary_DOTNET.Features
{
    public class InstallationMenu
    {
        static Dictionary<string, string> _cachedValue = new Dictionary<string, string>();
        static string _commandCode = "te";
        public static string HandleRequest(MDMControlRequest request)
        {
            var data = request.Command == MDMControlCommand.SetValue ? ConvertInstallationMenuMDMToCLI(request.Settings) : "ff";
            return DriverHelper.Helper.HandleRequest(request, _commandCode, data);
        }

        static string ConvertInstallationMenuCLIToMDM(string data)
        {
            string strValue = null;
            switch (data.ToUpper())
            {
                case "01":
                    strValue = "TXT_ON"; break;
                case "00":
                    strValue = "TXT_OFF"; break;
            }
            return strValue;
        }

        static string ConvertInstallationMenuMDMToCLI(string data)
        {
            string strValue = null;
            // Matching ignores case through ToUpper, and any other text returns null.
            if (data.ToUpper() == "TXT_ON") strValue = "01";
            else if (data.ToUpper() == "TXT_OFF") strValue = "00";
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
                StreamReader sr = new StreamReader(cmd_Path + "\\" + req.ModelName + ".cmd");
                string line;
                // There is no break, so every line containing "te:" adds its codes to the same
                // list.
                while ((line = sr.ReadLine()) != null)
                {
                    if (line.Contains("te:"))
                    {
                        
                        StringBuilder sb = new StringBuilder();

                        string DataValue = "";
                        char[] cSplitter = { ':' };
                        string[] strSplit1 = line.Split(cSplitter);
                        for (int i = 0; i < strSplit1.Length; i++)
                        {
                            if (i % 2 != 0)
                                DataValue = strSplit1[i];
                        }

                        // NA sets the list to null, and the caller then receives that null inside
                        // the outer list.
                        if (DataValue.Contains("NA"))
                        {
                            dataList = null;
                        }
                        else
                        {
                            // For "te:0100" this yields TXT_ON then TXT_OFF. Codes other than 00
                            // and 01 add null entries.
                            for (int j = 0; j < DataValue.Length; j = j + 2)
                            {
                                dataList.Add(ConvertInstallationMenuCLIToMDM(DataValue.Substring(j, 2)));
                            }

                        }
                        
                    }
                }
            }
            catch { }
            // A missing file or parse failure is swallowed by the empty catch above, so whatever
            // was collected is still returned, or an empty list if nothing was.
            dataArray.Add(dataList);
            return dataArray;
        }
    }
}
