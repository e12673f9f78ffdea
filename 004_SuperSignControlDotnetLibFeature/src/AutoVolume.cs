/*
 * Converts an on/off setting for command code "du" between TXT_ON/TXT_OFF and "01"/"00". It also
 * reads a file named after the model to learn which values that model supports. HandleRequest
 * sends the converted Settings for SetValue and "ff" otherwise. GetParameters decodes the value on
 * each line containing "du:" two characters at a time through ConvertAutoVolumeCLIToMDM.
 */
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SuperSignControl.DotnetLib.Features
{
    public class AutoVolume
    {
        private static string _commandCode = "du";
        public static string HandleRequest(MDMControlRequest request)
        {
            string data;
            if (request.Command == MDMControlCommand.SetValue)
            {
                // Settings must be non-null here, and text other than the two names gives null
                // data.
                data = ConvertAutoVolumeMDMToCLI(request.Settings);
            }
            else
            {
                data = "ff";
            }
            return SuperSignControl.DotnetLib.DriverHelper.Helper.HandleRequest(request, _commandCode, data);
        }
        private static string ConvertAutoVolumeCLIToMDM(string data)
        {
            string result = null;
            // Upper-casing lets "01" and "00" match in any case, and any other pair yields null.
            switch (data.ToUpper())
            {
                case "01":
                    result = "TXT_ON";
                    break;
                case "00":
                    result = "TXT_OFF";
                    break;
                default:
                    break;
            }
            return result;
        }

        private static string ConvertAutoVolumeMDMToCLI(string data)
        {
            string result = null;
            if (data.ToUpper() == "TXT_ON")
            {
                result = "01";
            }
            else if (data.ToUpper() == "TXT_OFF")
            {
                result = "00";
            }
            return result;
        }

        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> lstdata = new List<IList<string>>();
            IList<string> lstreq = new List<string>();
            // A missing file throws here and reaches the caller, because there is no catch.
            StreamReader sr = new StreamReader(Directory.GetCurrentDirectory() + @"\cmd" + "\\" + req.ModelName + ".cmd");
            string line;
            while ((line = sr.ReadLine()) != null)
            {
                // There is no break, so every matching line is processed and a later "du:" line
                // adds to or replaces what earlier ones produced.
                if (line.Contains("du:"))
                {
                    StringBuilder sb = new StringBuilder();
                    string strreuslt = "";
                    char delimiter = ':';
                    string[] substrings = line.Split(delimiter);
                    for (int i = 0; i < substrings.Length; i++)
                    {
                        if (i % 2 != 0)
                        {
                            strreuslt = substrings[i];
                        }
                    }
                    // The test upper-cases first, so "na" also counts, and the inner list becomes
                    // null.
                    if (strreuslt.ToUpper().Contains("NA"))
                    {
                        lstreq = null;
                    }
                    else if (strreuslt != null)
                    {
                        // The value needs an even length, or Substring throws on the last pair.
                        // For example, "0100" gives "01" then "00", so the list becomes
                        // ["TXT_ON","TXT_OFF"], and any other pair adds a null entry.
                        for (int i = 0; i < strreuslt.Length; i += 2)
                        {
                            lstreq.Add(ConvertAutoVolumeCLIToMDM(strreuslt.Substring(i, 2)));
                        }
                    }
                    else
                    {
                        lstreq = null;
                    }
                }
            }
            // With no "du:" line the inner list stays empty, not null.
            lstdata.Add(lstreq);
            return lstdata;
        }

    }
}
