/*
 * Translates the reset choices Picture, Screen, Initial Setting and Audio to the codes 00 to 03
 * and sends them under command code fk through Helper.HandleRequest, while non-set commands send
 * ff. GetParameters reads the model's .cmd file, stops at the first line containing fk:, and
 * returns its value cut into two-character codes, or null when that value contains NA.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using SuperSignControl.DotnetLib.Common;

using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features { 
   
    public class Reset
    {
        private static string _commandCode = "fk";

        public static String HandleRequest(MDMControlRequest request)
        {
            string data = request.Command == MDMControlCommand.SetValue ? ConvertResetMDMToCLI(request.Settings) : "ff";


            return Helper.HandleRequest(request, _commandCode, data);
        }

        private static string ConvertResetCLIToMDM(string data)
        {
            string mdmString = null;
            // Matches the whole upper-cased reply string of the form FK.DATA1.nn, so fk.data1.02
            // gives Initial Setting; a bare code such as 02 returns null.
            switch (data.ToUpper())
            {
                case "FK.DATA1.00":
                    mdmString = "Picture";
                    break;
                case "FK.DATA1.01":
                    mdmString = "Screen";
                    break;
                case "FK.DATA1.02":
                    mdmString = "Initial Setting";
                    break;
                case "FK.DATA1.03":
                    mdmString = "Audio";
                    break;
            }
            return mdmString;
        }

        private static string ConvertResetMDMToCLI(string data)
        {
            string cliString = null;
            // Both sides are upper-cased, so "initial setting" gives 02; an unknown name returns
            // null, which then becomes the data HandleRequest sends.
            if (data.ToUpper() == "Picture".ToUpper())
                cliString = "00";
            else if (data.ToUpper() == "Screen".ToUpper())
                cliString = "01";
            else if (data.ToUpper() == "Initial Setting".ToUpper())
                cliString = "02";
            else if (data.ToUpper() == "Audio".ToUpper())
                cliString = "03";
            return cliString;
        }
        
        public static Object GetParameters(MDMControlRequest req)
        {
            IList<IList<String>> availableParameters = new List<IList<String>>();
            IList<String> parameters = new List<String>();
            
            try
            {
                // An empty CmdPath means a cmd folder under the current working directory; the
                // file name is ModelName plus .cmd.
                var directory = (req.CmdPath == "") ? Directory.GetCurrentDirectory() + "\\cmd" : req.CmdPath;
                var readFile = new StreamReader(directory + "\\" + req.ModelName + ".cmd");
                var line = "";
                using (readFile)
                while ((line = readFile.ReadLine()) != null)
                {
                    // Only the first line containing fk: is used, because the break at the end of
                    // this block ends the read whether or not the value was NA.
                    if (line.Contains("fk:"))
                    {
                        var value = "";
                        var seperator = new char[] { ':' };
                        // The value is the last odd-indexed piece after splitting on colons, so
                        // fk:00010203 gives 00010203.
                        var parts = line.Split(seperator);
                        for (int i = 0; i < parts.Length; i++)
                        {
                            if (i % 2 != 0)
                                value = parts[i];
                        }
                        if (value.Contains("NA"))
                        {
                            parameters = null;
                            break;
                        }
                        else
                        {
                            // For that example this adds 00, 01, 02 and 03; an odd-length value
                            // throws inside the try, leaving the codes added so far.
                            for (int i = 0; i < value.Length; i += 2)
                            {
                                parameters.Add(value.Substring(i, 2));
                            }
                        }
                        break;
                    }
                }
            }
            catch { }
            // A missing file is swallowed by the empty catch, so the caller gets one empty list
            // inside the outer list rather than an exception.
            availableParameters.Add(parameters);
            return availableParameters;
        }

    }
}
