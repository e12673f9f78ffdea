/*
 * Maps picture-mode names for device command code "dx" to and from two-digit codes, and reads the
 * modes a model supports. HandleRequest converts the request's mode name to its code only for
 * SetValue, sends "ff" for other commands, and passes both to Helper.HandleRequest. A reverse
 * converter turns "DX.DATA1.NN" strings back into the same names. GetParameters reads the first
 * line in the model's .cmd file that holds "dx:" and returns its codes, or null when that line is
 * marked NA, wrapped as the single element of an outer list.
 */
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SuperSignControl.DotnetLib.Features
{
    public class PictureMode
    {
        private static string _commandCode = "dx";
        private static Dictionary<string, string> _cachedValue = new Dictionary<string, string>();

        public static string HandleRequest(MDMControlRequest request)
        {
            string valueHex = request.Command == MDMControlCommand.SetValue ? ConvertPictureModeMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, valueHex);
        }
        private static string ConvertPictureModeCLIToMDM(string data)
        {
            string valueMDM = null;

            // Input is upper-cased, so "dx.data1.03" matches "DX.DATA1.03" and yields
            // "Transportation (Sports)"; a string outside 00 to 11 returns null.
            switch (data.ToUpper())
            {
                case "DX.DATA1.00":
                    valueMDM = "Mall/QSR (Vivid)";
                    break;
                case "DX.DATA1.01":
                    valueMDM = "General (Standard)";
                    break;
                case "DX.DATA1.02":
                    valueMDM = "Gov./Corp. (Cinema)";
                    break;
                case "DX.DATA1.03":
                    valueMDM = "Transportation (Sports)";
                    break;
                case "DX.DATA1.04":
                    valueMDM = "Education (Game)";
                    break;
                case "DX.DATA1.05":
                    valueMDM = "Expert";
                    break;
                case "DX.DATA1.06":
                    valueMDM = "Expert2";
                    break;
                case "DX.DATA1.07":
                    valueMDM = "INTELLIGENT SENSOR";
                    break;
                case "DX.DATA1.08":
                    valueMDM = "APS";
                    break;
                case "DX.DATA1.09":
                    valueMDM = "Photo";
                    break;
                case "DX.DATA1.10":
                    valueMDM = "TOUCH";
                    break;
                case "DX.DATA1.11":
                    valueMDM = "CALIBRATION";
                    break;
            }

            return valueMDM;
        }


        private static string ConvertPictureModeMDMToCLI(string data)
        {
            string valueCLI = null;

            // Both sides are upper-cased, so "general (standard)" still gives "01"; the last five
            // checks compare against literals that are already upper case, which works the same
            // way. Text matching no name returns null.
            if (data.ToUpper() == "Mall/QSR (Vivid)".ToUpper())
                valueCLI = "00";
            else if (data.ToUpper() == "General (Standard)".ToUpper())
                valueCLI = "01";
            else if (data.ToUpper() == "Gov./Corp. (Cinema)".ToUpper())
                valueCLI = "02";
            else if (data.ToUpper() == "Transportation (Sports)".ToUpper())
                valueCLI = "03";
            else if (data.ToUpper() == "Education (Game)".ToUpper())
                valueCLI = "04";
            else if (data.ToUpper() == "Expert".ToUpper())
                valueCLI = "05";
            else if (data.ToUpper() == "Expert2".ToUpper())
                valueCLI = "06";
            else if (data.ToUpper() == "INTELLIGENT SENSOR")
                valueCLI = "07";
            else if (data.ToUpper() == "APS")
                valueCLI = "08";
            else if (data.ToUpper() == "PHOTO")
                valueCLI = "09";
            else if (data.ToUpper() == "TOUCH")
                valueCLI = "10";
            else if (data.ToUpper() == "CALIBRATION")
                valueCLI = "11";

            return valueCLI;
        }

        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> value = new List<IList<string>>();
            IList<string> list = new List<string>();
            try
            {
                // With an empty CmdPath the file is read from the cmd folder under the current
                // directory, named after ModelName with a .cmd extension.
                string cmdPath = req.CmdPath == "" ? System.IO.Directory.GetCurrentDirectory() + "\\cmd" : req.CmdPath;
                StreamReader sr = new StreamReader(cmdPath + @"\" + req.ModelName + ".cmd");
                string str;
                using (sr)
                while ((str = sr.ReadLine()) != null)
                {
                    if (str.Contains("dx:"))
                    {
                        string value2 = "";
                        // Only odd-indexed segments are kept, and each one overwrites the last. So
                        // "dx:000102" yields "000102", while a line such as "dx:00:x:05" splits to
                        // ["dx","00","x","05"] and yields "05".
                        string[] input2Arr = str.Split(':');
                        for (int i = 0; i < input2Arr.Length; i++)
                        {
                            if (i % 2 != 0)
                                value2 = input2Arr[i];
                        }
                        // NA anywhere in the value nulls the list, so the caller receives an outer
                        // list holding one null element. Both branches break, so only the first
                        // "dx:" line counts.
                        if (value2.Contains("NA"))
                        {
                            list = null;
                            break;
                        }
                        else
                        {
                            // Codes are cut into two-character pairs, so "000109" becomes "00",
                            // "01" and "09". An odd-length value throws on the last pair, and the
                            // empty catch keeps the pairs already added.
                            for (int i = 0; i < value2.Length; i = i + 2)
                                list.Add(value2.Substring(i, 2));
                            break;
                        }
                    }
                }
            }
            catch { }
            value.Add(list);
            return value;
        }
    }
}
