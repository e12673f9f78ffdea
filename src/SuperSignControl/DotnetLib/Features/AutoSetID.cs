/*
 * Sends the "sb" command with the fixed data "31 01" for both reads and sets, because the
 * converter ignores the setting it is given. GetParameters builds one parameter list from the
 * model's .cmd file, using the value on the first line that contains "tx:". Some model names then
 * add "AutoSetID1" or "AutoSetID2" to that list. The list is wrapped in an outer list whose single
 * entry may be null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    public class AutoSetID
    {
        private static string _commandCode = "sb";

        public static string HandleRequest(MDMControlRequest request)
        {
            string data = request.Command == MDMControlCommand.SetValue ? ConvertAutoSetIDMDMToCLI(request.Settings) : "31 01";
            return Helper.HandleRequest(request, _commandCode, data);
        }

        private static string ConvertAutoSetIDCLIToMDM(string data)
        {
            string ret = null;

            switch (data.ToUpper())
            {
                case "SB.DATA1.00":
                    ret = "NA";
                    break;

                case "SB.DATA1.01":
                    ret = "AutoSetID1";
                    break;

                case "SB.DATA1.02":
                    ret = "AutoSetID2";
                    break;
            }

            return ret;
        }

        private static string ConvertAutoSetIDMDMToCLI(string data)
        {
            return "31 01";
        }

        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> rets = new List<IList<string>>();
            IList<string> paramList1 = new List<string>();
            bool checkIsValid = false;

            // An empty CmdPath falls back to a "cmd" folder under the current working directory,
            // and the file is named after the model plus ".cmd".
            string cmdPath = req.CmdPath == "" ? (Directory.GetCurrentDirectory() + "\\cmd") : req.CmdPath;
            
            // If the file is missing, this constructor throws, and nothing in this method catches
            // it.
            StreamReader sr = new StreamReader(cmdPath + "\\" + req.ModelName + ".cmd");

            string line;
            using (sr)
            while ((line = sr.ReadLine()) != null)
            {
                if (line.Contains("tx:"))
                {
                    string value = "";
                    char[] delimiterChars = { ':' };
                    string[] words = line.Split(delimiterChars);

                    for (int i = 0; i < words.Length; i++)
                    {
                        // Keeps the last odd-indexed piece of the split. For "tx:01" that is "01",
                        // and for "a:b:c:d" it is "d".
                        if (i % 2 != 0) value = words[i];
                    }

                    // Reading stops at the first "tx:" line either way. A value containing "NA",
                    // or exactly "0", leaves the list empty and marks it not valid.
                    if (value.Contains("NA") || value == "0")
                    {
                        checkIsValid = false;
                        break;
                    }

                    paramList1.Add(value);
                    checkIsValid = true;
                    break;
                }
            }

            // These model checks run after the file scan and override its result: a matching model
            // gets an entry even when the file marked it not valid. LV75A and LV77A are tested
            // before LV35A, so a name containing both gets "AutoSetID1".
            if( req.ModelName.Contains("LV75A") || req.ModelName.Contains("LV77A"))
            {
                paramList1.Add("AutoSetID1");
            }
            else if(req.ModelName.Contains("LV35A"))
            {
                paramList1.Add("AutoSetID2");
            }
            else if(!checkIsValid)
            {
                paramList1 = null;
            }

            rets.Add(paramList1);
            return rets;
        }
    }
}
