/*
 * Translates reset requests between caller-side setting names and two-character codes sent under
 * command "fk", and builds the list of reset options a model offers. HandleRequest converts the
 * setting only for SetValue commands and passes the result to the shared driver helper.
 * GetParameters reads the model's .cmd file and takes the code string from the first "fk:" line.
 * It maps each code back through ConvertResetCLIToMDM and keeps only TXT_FACTORY_RESET.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace SuperSignControl.DotnetLib.Features
{
    public class Reset
    {
        private static string _commandCode = "fk";
        public static string HandleRequest(Common.MDMControlRequest request)
        {
            // Only SetValue converts the setting; every other command sends "ff". A setting that
            // matches no known name gives null data, and a null setting throws
            // NullReferenceException at ToUpper.
            string data = request.Command == Common.MDMControlCommand.SetValue ? ConvertResetMDMToCLI(request.Settings) : "ff";
            return DriverHelper.Helper.HandleRequest(request, _commandCode, data);
        }

        private static string ConvertResetCLIToMDM(string data)
        {
            string res = null;
            // Codes outside "00" to "03" leave res null, and that null is returned to the caller.
            switch (data.ToUpper())
            {
                case "00":
                    res = "TXT_PICTURE_RESET";
                    break;
                case "01":
                    res = "TXT_SCREEN_RESET";
                    break;
                case "02":
                    res = "TXT_FACTORY_RESET";
                    break;
                case "03":
                    res = "TXT_AUDIO_RESET";
                    break;
                default:
                    break;
            }
            return res;
        }
        private static string ConvertResetMDMToCLI(string data)
        {
            string res = null;
            // Comparison is case-insensitive through ToUpper, so "txt_screen_reset" gives "01".
            if (data.ToUpper() == "TXT_PICTURE_RESET")
            {
                
                    res = "00";
               
            }
            else if (data.ToUpper() == "TXT_SCREEN_RESET")
            {
                
                    res = "01";
               
            }
            else if (data.ToUpper() == "TXT_FACTORY_RESET")
            {
                
                    res = "02";
               
            }
            else if (data.ToUpper() == "TXT_AUDIO_RESET")
            {
               
                    res = "03";
               
            }
            return res;
        }


        public static object GetParameters(Common.MDMControlRequest req)
        {
            IList<IList<string>> output = new List<IList<string>>();
            IList<string> output2 = new List<string>();
            try
            {
                // The path is built from the current working directory, e.g.
                // cwd\cmd\ModelName.cmd. A missing file throws here, and the empty catch leaves an
                // empty option list.
                StreamReader sr = new StreamReader(Directory.GetCurrentDirectory() + @"\cmd" + @"\" + req.ModelName + ".cmd");
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    
                        if (line.Contains("fk:"))
                        {
                            StringBuilder res = new StringBuilder();
                            string resString = "";
                            char[] spearator = { ':' };
                            // Splitting on ':' keeps the last odd-indexed piece, so "fk:000102"
                            // gives ["fk","000102"] and resString is "000102".
                            String[] strlist = line.Split(spearator);
                            for (int i = 0; i < strlist.Length; i++)
                            {
                                if ((i % 2) != 0)
                                {
                                    resString = strlist[i];
                                }
                            }
                            // A code string containing "NA" makes the inner list null instead of a
                            // list, and scanning stops.
                            if (resString.Contains("NA"))
                            {
                                output2 = null;
                                break;
                            }
                            else
                            {
                                // Walks the string two characters at a time: for "000102" the
                                // pairs are "00", "01" and "02", and only "02" passes the filter.
                                // An unmapped pair returns null, so Contains throws, and an odd
                                // length makes Substring throw. Either exception lands in the
                                // empty catch, which keeps whatever was gathered so far.
                                for (int j = 0; j < resString.Length; j = j + 2)
                                {

                                    
                                        if (ConvertResetCLIToMDM(resString.Substring(j, 2)).Contains("TXT_FACTORY_RESET"))
                                        {
                                            output2.Add(ConvertResetCLIToMDM(resString.Substring(j, 2)));
                                        }
                                    
                                }
                                break;
                            }

                        }

                    
                }
            }
            catch 
            {
            }

            // Any exception in the try is swallowed, so the result always holds exactly one inner
            // list, which may be filled, empty or null.
            output.Add(output2);

            return output;
        }
    }
}
