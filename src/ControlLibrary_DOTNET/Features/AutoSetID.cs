using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ControlLibrary_DOTNET.Common;
using ControlLibrary_DOTNET.DriverHelper;

namespace ControlLibrary_DOTNET.Features
{
    /// <summary>
    /// Builds the auto set-ID command under code "sb" and reports which auto set-ID variant a model
    /// supports.
    /// </summary>
    public class AutoSetID
    {
        private static string _commandCode = "sb"; // Auto Set ID Feature's code-code.

        /// <summary>
        /// Builds the feature command for a get or set request.
        /// </summary>	
        /// <param name="request"> request information including  request command definy which indicate getvalue or setvalue action configuration.  </param>
        /// <returns> Feature command </returns>
        public static string HandleRequest(MDMControlRequest request)
        {
            // Get and set both send "31 01", because the set conversion ignores the request
            // settings and always returns that value.
            string cliValue = ((request.Command == MDMControlCommand.SetValue) ? ConvertAutoSetIDMDMToCLI(request.Settings) : "31 01");
            return Helper.HandleRequest(request, _commandCode, cliValue);
        }

        /// <summary>
        /// Converts the Output received from the CLICommand class to its appropriate string value.
        /// </summary>
        /// <param name="data">The Output parameter from the CLICommand class.</param>
        /// <returns>The appropriate string value based on the input.</returns>
        private static string ConvertAutoSetIDCLIToMDM(string data)
        {
            string mdmData = null;

            // Codes outside "00" to "02" fall through the switch and leave the result null.
            switch (data.ToUpper())
            {
                case "00":
                    mdmData = "NA";
                    break;
                case "01":
                    mdmData = "AutoSetID1";
                    break;
                case "02":
                    mdmData = "AutoSetID2";
                    break;
            }
            return mdmData;
        }

        /// <summary>
        /// Converts the Parameter received from framework to its appropriate string CLI value.
        /// </summary>
        /// <param name="data">The Parameter parameter from framework.</param>
        /// <returns>The appropriate string CLI value based on the input.</returns>
        private static string ConvertAutoSetIDMDMToCLI(string data)
        {
            // Returns a fixed value whatever the setting is, so every set request sends the same
            // command body.
            return "31 01";
        }

        /// <summary>
        /// Returns the value list for the feature that was supplied
        /// </summary>
        /// <returns>A list of valid values pertaining to the control property(feature).</returns>
        public static object GetParameters(MDMControlRequest req)
        {
            // The result is always a one-element outer list, and that element may be null when the
            // model has no values.
            IList<IList<string>> lists = new List<IList<string>>();
            IList<string> list = new List<string>();
            bool tvFlag = false;
            StreamReader reader;
            string line;
            string path = Directory.GetCurrentDirectory() + @"\cmd";

            //Read the command
            using (reader = new StreamReader(path + @"\" + req.ModelName + ".cmd"))
            {
                // Only the first line containing "tx:" is used, because the loop breaks after
                // handling it.
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.Contains("tx:"))
                    {
                        StringBuilder strBuilder = new StringBuilder();
                        string data = "";
                        char[] delete = { ':' };

                        // Splitting on ':' and keeping the last odd-index field means "tx:41"
                        // yields "41", and "a:b:c:d" yields "d".
                        string[] strArray = line.Split(delete);
                        for (int i = 0; i < strArray.Length; i++)
                        {
                            if (i % 2 != 0)
                                data = strArray[i];
                        }



                        // A value containing "NA", or exactly "0", marks the model as unsupported
                        // and discards the list.
                        if (data.ToString().Contains("NA") || data.ToString() == "0")
                        {
                            list = null;
                            tvFlag = false;
                        }
                        else
                        {
                            list.Add(data.ToString());
                            tvFlag = true;
                        }
                        // A later "tx:" line is never read, so duplicates in the command file are
                        // ignored.
                        break;
                    }
                }
            }

            // Model-name checks run after the file is read and override a null list from an "NA"
            // entry, so the list cannot be null when Add is called here.
            if (req.ModelName.Contains("LV75A") || req.ModelName.Contains("LV77A"))
            {
                // For these models the name is appended after any value read from the file, so the
                // list can hold two entries.
                (list ?? (list = new List<string>())).Add("AutoSetID1");
            }
            else if (req.ModelName.Contains("LV35A"))
            {
                (list ?? (list = new List<string>())).Add("AutoSetID2");
            }
            else if (tvFlag == false)
                list = null;

            lists.Add(list);
            return lists;
        }
    }
}
