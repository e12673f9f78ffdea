/*
 * Builds the "sb" command for one mode and works out which choices to offer from a file named
 * after the model. HandleRequest sends "31 01" whatever the command or Settings, because the
 * SetValue conversion ignores its input. GetParameters reads cmd\<ModelName>.cmd under the current
 * directory and takes the value from the first line containing "tx:". It then adds fixed options
 * for some model names and returns one inner list, which is null when nothing applies.
 */
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SuperSignControl.DotnetLib.Features
{
    public class AutoSetID
    {
        private static string _commandCode = "sb";

        public static string HandleRequest(MDMControlRequest request)
        {
            string data;
            if (request.Command == MDMControlCommand.SetValue)
            {
                data = ConvertAutoSetIDMDMToCLI(request.Settings);
            }
            else
            {
                data = "31 01";
            }
            return SuperSignControl.DotnetLib.DriverHelper.Helper.HandleRequest(request, _commandCode, data);
        }
        /// <summary>
        /// Maps the codes "00", "01" and "02", in any case, to "NA", "AutoSetID1" and "AutoSetID2",
        /// and any other code to null.
        /// </summary>
        private static string ConvertAutoSetIDCLIToMDM(string data)
        {
            string result = null;
            switch (data.ToUpper())
            {
                case "00":
                    result = "NA";
                    break;
                case "01":
                    result = "AutoSetID1";
                    break;
                case "02":
                    result = "AutoSetID2";
                    break;
                default:
                    break;
            }
            return result;
        }

        private static string ConvertAutoSetIDMDMToCLI(string data)
        {
            // Returns the same string as the non-SetValue path, so Settings has no effect on what
            // is sent.
            return "31 01";
        }

        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> lstdata = new List<IList<string>>();
            IList<string> lstreq = new List<string>();
            bool hastoi3precsc = false;
            // A missing file makes this constructor throw, and nothing here catches it, so the
            // exception reaches the caller.
            StreamReader sr = new StreamReader(Directory.GetCurrentDirectory() + @"\cmd" + "\\" + req.ModelName + ".cmd");
            string line;
            while ((line = sr.ReadLine()) != null)
            {
                if (line.Contains("tx:"))
                {
                    StringBuilder sb = new StringBuilder();
                    string strreuslt = "";
                    Char delimiter = ':';
                    String[] substrings = line.Split(delimiter);
                    // Keeps the last odd-indexed piece. "tx:05" splits to ["tx","05"] and gives
                    // "05", while "tx:01:x:02" gives "02".
                    for (int i = 0; i < substrings.Length; i++)
                    {
                        if (i % 2 != 0)
                        {
                            strreuslt = substrings[i];
                        }
                    }
                    // "NA" or "0" means the model has no option. The list is left empty, and only the
                    // LV75A, LV77A and LV35A checks below can still add to it.
                    if (strreuslt.Contains("NA") || strreuslt.ToString() == "0")
                    {
                        lstreq.Clear();
                        hastoi3precsc = false;
                    }
                    else
                    {
                        lstreq.Add(strreuslt.ToString());
                        hastoi3precsc = true;
                    }
                    // Only the first "tx:" line is used, and later lines are not read.
                    break;
                }
            }
            // These model names add a fixed option whatever the file said. If the file had said
            // "NA" or "0", the list is still empty and holds only this option.
            if (req.ModelName.Contains("LV75A") || req.ModelName.Contains("LV77A"))
            {
                lstreq.Add("AutoSetID1");
            }
            else if (req.ModelName.Contains("LV35A"))
            {
                lstreq.Add("AutoSetID2");
            }
            else if (hastoi3precsc == false)
            {
                // Reached only for other models when the file gave NA or 0, or had no "tx:" line.
                // The caller then gets an outer list holding one null.
                lstreq = null;
            }
            // For a model name containing "LV75A" and a file line "tx:05", the inner list is
            // ["05", "AutoSetID1"].
            lstdata.Add(lstreq);
            return lstdata;
        }

    }
}
