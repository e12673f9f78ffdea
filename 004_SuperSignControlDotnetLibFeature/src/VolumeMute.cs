/*
 * Handles the mute setting with the command code "ke". For SetValue, HandleRequest maps "TXT_ON"
 * to "00" and "TXT_OFF" to "01"; any other command sends the fixed data "ff", and the result goes
 * to Helper.HandleRequest. GetParameters lists the mute choices a model offers: hard-coded for
 * model names containing "WV70", and otherwise read from the "ke:" line of the model's command
 * file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;
using System.IO;

namespace SuperSignControl.DotnetLib.Features
{
    public class VolumeMute
    {
        private static string _commandCode = "ke";

        public static string HandleRequest(MDMControlRequest request)
        {
            string strCommand;
            if (request.Command == MDMControlCommand.SetValue)
                strCommand = ConvertVolumeMuteMDMToCLI(request.Settings);
            else
                strCommand = "ff";

            return Helper.HandleRequest(request, _commandCode, strCommand);


        }
        private static string ConvertVolumeMuteCLIToMDM(string data)
        {
            string retVal = null;
            switch (data.ToUpper())
            {
                case "00":
                    retVal = "TXT_ON";
                    break;
                case "01":
                    retVal = "TXT_OFF";
                    break;
            }
            return retVal;

        }
        private static string ConvertVolumeMuteMDMToCLI(string data)
        {
            string retVal = null;
            // The comparison is case-insensitive through upper-casing; any other text yields null.
            if (data.ToUpper() == "TXT_OFF")
            {
                retVal = "01";
            }
            else if (data.ToUpper() == "TXT_ON")
            {
                retVal = "00";
            }
            else
            {
                retVal = null;
            }
            return retVal;
        }
        public static Object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> retParameters = new List<IList<string>>();
            IList<string> Expected = new List<string>();
            try
            {
                // Model names containing "WV70" skip the file and always get both choices.
                if (req.ModelName.Contains("WV70"))
                {
                    Expected.Add("TXT_ON");
                    Expected.Add("TXT_OFF");
                }
                else
                {
                    StreamReader sr = new StreamReader(Directory.GetCurrentDirectory() + "\\cmd" + "\\" + req.ModelName + ".cmd");
                    String line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (line.Contains("ke:"))
                        {
                            StringBuilder sb = new StringBuilder();
                            string parsedvalue = "";
                            char[] delimiterChars = { ':' };
                            string[] words = line.Split(delimiterChars);
                            for (int i = 0; i < words.Length; i++)
                            {
                                if (i % 2 != 0)
                                {
                                    parsedvalue = words[i];

                                }
                            }
                            // A value holding "NA" marks mute as unsupported, and the list becomes
                            // null.
                            if (parsedvalue.Contains("NA"))
                            {
                                Expected = null;
                            }
                            else
                            {
                                // Reads the value as consecutive two-character codes, so "0001"
                                // gives "TXT_ON" then "TXT_OFF". An unknown pair adds a null
                                // entry. An odd length makes Substring throw on the last pair; the
                                // catch swallows that and keeps the entries added so far.
                                for (int i = 0; i < parsedvalue.Length; i = i + 2)
                                {

                                    Expected.Add(ConvertVolumeMuteCLIToMDM(parsedvalue.Substring(i, 2)));

                                }
                            }
                        }
                    }
                }
            }
            catch { }
            // Exceptions such as a missing command file are swallowed above, so an empty, partly
            // filled or null list is still added as the single element.
            retParameters.Add(Expected);
            return retParameters;
        }
    }

}
