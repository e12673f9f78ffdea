/*
 * Maps the remote key lock setting between ON/OFF and the codes 01/00, and sends requests under
 * command code km to Helper.HandleRequest. A set request converts the caller's word to its code,
 * and any other command sends ff. GetParameters reads the model's .cmd file and lists the
 * two-character codes found on lines containing km:, or null when such a line holds NA.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features { 
   
    public class RemoteKeyLock
    {
        private static string _commandCode = "km";

        public static String HandleRequest(MDMControlRequest request)
        {
            // Only SetValue converts request.Settings, so "on" becomes "01"; every other command
            // sends ff. An unrecognised setting gives null data, and a null Settings makes ToUpper
            // throw before the helper is reached.
            string data = request.Command == MDMControlCommand.SetValue ? ConvertRemoteKeyLockMDMToCLI(request.Settings) : "ff";


            return Helper.HandleRequest(request, _commandCode, data);
        }

        private static string ConvertRemoteKeyLockCLIToMDM(string data)
        {
            string mdmString = null;
            // Upper-cases first: "01" gives ON, "00" gives OFF, and any other code returns null.
            switch (data.ToUpper())
            {
                case "01":
                    mdmString = "ON";
                    break;
                case "00":
                    mdmString = "OFF";
                    break;
            }
            return mdmString;
        }

        private static string ConvertRemoteKeyLockMDMToCLI(string data)
        {
            string cliString = null;
            // The comparison ignores case, so "Off" gives "00"; anything besides ON or OFF leaves
            // the result null.
            if (data.ToUpper() == "ON")
                cliString = "01";
            else if (data.ToUpper() == "OFF")
                cliString = "00";
            return cliString;
        }
        
        public static Object GetParameters(MDMControlRequest req)
        {
            IList<IList<String>> availableParameters = new List<IList<String>>();
            IList<String> parameters = new List<String>();
            
            try
            {
                // An empty CmdPath falls back to a cmd folder under the working directory, and the
                // file is named after ModelName, so model X reads cmd\X.cmd.
                var directory = (req.CmdPath == "") ? Directory.GetCurrentDirectory() + "\\cmd" : req.CmdPath;
                var readFile = new StreamReader(directory + "\\" + req.ModelName + ".cmd");
                var line = "";
                using (readFile)
                while ((line = readFile.ReadLine()) != null)
                {
                    // Every line containing km: is handled, not just the first, so codes from
                    // several such lines accumulate in file order.
                    if (line.Contains("km:"))
                    {
                        var value = "";
                        var seperator = new char[] { ':' };
                        // The value is the last odd-indexed piece after splitting on colons:
                        // km:0001 splits into km and 0001, so value is 0001.
                        var parts = line.Split(seperator);
                        for (int i = 0; i < parts.Length; i++)
                        {
                            if (i % 2 != 0)
                                value = parts[i];
                        }
                        if (value.Contains("NA"))
                        {
                            parameters = null;
                        }
                        else
                        {
                            // Cuts the value into two-character codes, so 0001 gives 00 and 01; an
                            // odd-length value makes Substring throw into the empty catch, keeping
                            // the codes added so far.
                            for (int i = 0; i < value.Length; i += 2)
                                parameters.Add(value.Substring(i, 2));
                        }
                    }
                }
            }
            catch { }
            // The outer list always holds one entry: the code list, an empty list if the file
            // could not be read, or null for NA.
            availableParameters.Add(parameters);
            return availableParameters;
        }
    }
}
