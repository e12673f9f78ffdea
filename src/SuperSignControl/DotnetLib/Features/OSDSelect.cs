/*
 * Translates an on/off setting for device command code "kl" between the text ON/OFF and the
 * two-digit codes "01"/"00", and reads which codes a model supports. HandleRequest converts the
 * request's setting only for SetValue, sends "ff" for any other command, and hands the code and
 * value to Helper.HandleRequest. GetParameters separately scans the model's .cmd file.
 */
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SuperSignControl.DotnetLib.Features
{
    public class OSDSelect
    {
        private static string _commandCode = "kl";

        public static string HandleRequest(MDMControlRequest request)
        {
            // Matching is case-insensitive, and any setting other than ON or OFF converts to null,
            // which is then passed on as the value.
            string valueHex = request.Command == MDMControlCommand.SetValue ? ConvertOSDSelectMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, valueHex);
        }
        private static string ConvertOSDSelectCLIToMDM(string data)
        {
            string valueMDM = null;

            // "01" becomes "ON" and "00" becomes "OFF"; anything else returns null, and a null
            // argument throws at ToUpper.
            switch (data.ToUpper())
            {
                case "00":
                    valueMDM = "OFF";
                    break;
                case "01":
                    valueMDM = "ON";
                    break;
            }

            return valueMDM;
        }


        private static string ConvertOSDSelectMDMToCLI(string data)
        {
            string valueCLI = null;

            if (data.ToUpper() == "ON")
                valueCLI = "01";
            else if (data.ToUpper() == "OFF")
                valueCLI = "00";

            return valueCLI;
        }


        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> value = new List<IList<string>>();
            IList<string> list = new List<string>();
            try
            {
                // An empty CmdPath falls back to the cmd folder under the current directory, and
                // the file read is named after ModelName with a .cmd extension. Any failure
                // opening or reading it is swallowed by the catch, which returns the list as built
                // so far.
                string cmdPath = req.CmdPath == "" ? System.IO.Directory.GetCurrentDirectory() + "\\cmd" : req.CmdPath;
                StreamReader sr = new StreamReader(cmdPath + @"\" + req.ModelName + ".cmd");
                string str;
                using (sr)
                while ((str = sr.ReadLine()) != null)
                {
                    // Any line containing "kl:" anywhere matches, and unlike PictureMode the loop
                    // does not stop, so a later matching line can add more codes or null the list.
                    if (str.Contains("kl:"))
                    {
                        string value2 = "";
                        // The value is the last odd-indexed segment: "kl:0001" splits to
                        // ["kl","0001"], giving "0001", which the loop below cuts into "00" and
                        // "01".
                        string[] input2Arr = str.Split(':');
                        for (int i = 0; i < input2Arr.Length; i++)
                        {
                            if (i % 2 != 0)
                                value2 = input2Arr[i];
                        }

                        if (value2.Contains("NA"))
                            list = null;
                        else
                        {
                            for (int i = 0; i < value2.Length; i = i + 2)
                                list.Add(value2.Substring(i, 2));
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
