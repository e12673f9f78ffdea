using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ControlLibrary_DOTNET.Common;
using ControlLibrary_DOTNET.DriverHelper;
using System.IO;

namespace ControlLibrary_DOTNET.Features
{
    /// <summary>
    /// Maps the on/off auto volume setting to command "du" and lists the states each model allows.
    /// </summary>
    public class AutoVolume
    {
        private static string _commandCode = "du"; // Auto Volume Feature's code-code.

        /// <summary>
        /// Builds the feature command for a get or set request.
        /// </summary>	
        /// <param name="request"> request information including  request command definy which indicate getvalue or setvalue action configuration.  </param>
        /// <returns> Feature command </returns>
        public static string HandleRequest(MDMControlRequest request)
        {
            // "ff" is the value sent for a get request; set requests send the converted on/off
            // code.
            string cliValue = ((request.Command == MDMControlCommand.SetValue) ? ConvertAutoVolumeMDMToCLI(request.Settings) : "ff");
            return Helper.HandleRequest(request, _commandCode, cliValue);
        }

        /// <summary>
        /// Converts the Output received from the CLICommand class to its appropriate string value.
        /// </summary>
        /// <param name="data">The Output parameter from the CLICommand class.</param>
        /// <returns>The appropriate string value based on the input.</returns>
        private static string ConvertAutoVolumeCLIToMDM(string data)
        {
            string mdmData = null;

            // Unknown codes return null, and that null is added to the list unchanged.
            switch (data.ToUpper())
            {
                case "01":
                    mdmData = "TXT_ON";
                    break;
                case "00":
                    mdmData = "TXT_OFF";
                    break;
            }
            return mdmData;
        }

        /// <summary>
        /// Converts the Parameter received from framework to its appropriate string CLI value.
        /// </summary>
        /// <param name="data">The Parameter parameter from framework.</param>
        /// <returns>The appropriate string CLI value based on the input.</returns>
        private static string ConvertAutoVolumeMDMToCLI(string data)
        {
            string cliData = null;
            // Comparison ignores case, so "txt_on" also maps to "01". Any other setting gives
            // null, and a null setting throws here.
            if (data.ToUpper() == "TXT_ON")
                cliData = "01";
            else if (data.ToUpper() == "TXT_OFF")
                cliData = "00";
            return cliData;
        }
        /// <summary>
        /// Returns the value list for the feature that was supplied
        /// </summary>
        /// <returns>A list of valid values pertaining to the control property(feature).</returns>
        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> lists = new List<IList<string>>();
            IList<string> list = new List<string>();
            StreamReader reader;
            string line;
            string path = Directory.GetCurrentDirectory() + @"\cmd";

            //Read the command
            using (reader = new StreamReader(path + @"\" + req.ModelName + ".cmd"))
            {
                while ((line = reader.ReadLine()) != null)
                {
                    // Every matching line is processed, so several "du:" lines add up in one list.
                    if (line.Contains("du:"))
                    {
                        StringBuilder strBuilder = new StringBuilder();
                        string data = "";
                        char[] delete = { ':' };

                        string[] strArray = line.Split(delete);
                        for (int i = 0; i < strArray.Length; i++)
                        {
                            if (i % 2 != 0)
                                data = strArray[i];
                        }

                        // An "NA" value anywhere nulls the list. A later "du:" line would then
                        // call Add on null and throw.
                        if (data.ToUpper().Contains("NA"))
                            list = null;
                        else if (data != null)
                        {
                            // The value is read as two-character codes, so "0100" gives TXT_ON
                            // then TXT_OFF. An odd length makes Substring throw on the last pair.
                            for (int i = 0; i < data.Length; i = i + 2)
                                list.Add(ConvertAutoVolumeCLIToMDM(data.Substring(i, 2)));
                        }
                        else
                            list = null;
                    }
                }
            }

            lists.Add(list);
            return lists;
        }
    }
}
