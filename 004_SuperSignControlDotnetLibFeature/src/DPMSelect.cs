/*
 * Translates the DPM select setting between the display's two-character codes and text labels,
 * then passes command code "fj" and the converted data to Helper.HandleRequest. Four named models
 * use an on/off pair, and every other model uses a timing list. For those other models,
 * GetParameters reads the supported codes from a per-model .cmd file in the working directory. The
 * static _modelName links the methods: HandleRequest and GetParameters set it from the request
 * before the converters read it. Because it is static, calls running at the same time for
 * different models can see each other's value.
 */
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;
using System;
using System.Collections.Generic;
using System.IO;

namespace SuperSignControl.DotnetLib.Features
{
    public class DPMSelect
    {

        /// <summary>
        /// Command code passed to Helper.HandleRequest; GetParameters searches the .cmd file for
        /// the same letters as the literal "fj:".
        /// </summary>
        private static string _commandCode = "fj";
        /// <summary>
        /// This is set from the request's model name, so the four-model branches below match only
        /// when it equals one of those names; otherwise the timing list is the path used.
        /// </summary>
        private static string _modelName = string.Empty;
        /// <summary>
        /// Static, so it is shared across calls and overwritten by every HandleRequest.
        /// </summary>
        private static string cliData = string.Empty;

        public static string HandleRequest(MDMControlRequest request)
        {
            // Must be set before the conversion on the next line, which branches on _modelName.
            _modelName = request.ModelName;
            // Only SetValue converts Settings; for example "TXT_5SEC" on a model outside the four
            // names becomes "01". Other commands send "ff". A label that matches no branch yields
            // null, and a null Settings throws at ToUpper.
            cliData = (request.Command == MDMControlCommand.SetValue) ? ConvertDPMSelectMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, cliData);
        }

        /// <summary>
        /// Upper-cases the code before matching; any code outside the chosen branch's table returns
        /// null, which GetParameters adds to the list as is.
        /// </summary>
        private static string ConvertDPMSelectCLIToMDM(string data)
        {
            string value = null;

            if ((_modelName == "55WV70MD") || (_modelName == "84WS70MS") || (_modelName == "84WT70PS-UL") || (_modelName == "84WT70PS"))
            {
                switch (data.ToUpper())
                {
                    case "01":
                        value = "TXT_ON";
                        break;
                    case "00":
                        value = "TXT_OFF";
                        break;
                }
            }
            else
            {
                switch (data.ToUpper())
                {
                    case "00":
                        value = "TXT_OFF";
                        break;
                    case "01":
                        value = "TXT_5SEC";
                        break;
                    case "02":
                        value = "TXT_10SEC";
                        break;
                    case "03":
                        value = "TXT_15SEC";
                        break;
                    case "04":
                        value = "TXT_1MIN";
                        break;
                    case "05":
                        value = "TXT_3MIN";
                        break;
                    case "06":
                        value = "TXT_5MIN";
                        break;
                    case "07":
                        value = "TXT_TEN_MIN";
                        break;
                }
            }

            return value;
        }

        /// <summary>
        /// Inverse of the lookup above with the same model split; labels are upper-cased before
        /// comparing, so "txt_off" gives "00".
        /// </summary>
        private static string ConvertDPMSelectMDMToCLI(string data)
        {
            string value = null;

            if ((_modelName == "55WV70MD") || (_modelName == "84WS70MS") || (_modelName == "84WT70PS-UL") || (_modelName == "84WT70PS"))
            {
                if (data.ToUpper() == "TXT_ON")
                    value = "01";
                else if (data.ToUpper() == "TXT_OFF")
                    value = "00";
            }
            else
            {
                if (data.ToUpper() == "TXT_OFF")
                    value = "00";
                else if (data.ToUpper() == "TXT_5SEC")
                    value = "01";
                else if (data.ToUpper() == "TXT_10SEC")
                    value = "02";
                else if (data.ToUpper() == "TXT_15SEC")
                    value = "03";
                else if (data.ToUpper() == "TXT_1MIN")
                    value = "04";
                else if (data.ToUpper() == "TXT_3MIN")
                    value = "05";
                else if (data.ToUpper() == "TXT_5MIN")
                    value = "06";
                else if (data.ToUpper() == "TXT_TEN_MIN")
                    value = "07";
            }

            return value;
        }

        /// <summary>
        /// Builds a list holding one list of allowed labels. It also sets _modelName, which
        /// ConvertDPMSelectCLIToMDM reads for each code it converts.
        /// </summary>
        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> parameters = new List<IList<string>>();
            IList<string> values = new List<string>();
            _modelName = req.ModelName;

            // Models matching these names get the fixed pair without any file being read.
            if ((_modelName == "55WV70MD") || (_modelName == "84WS70MS") || (_modelName == "84WT70PS-UL") || (_modelName == "84WT70"))
            {
                values.Add("TXT_ON");
                values.Add("TXT_OFF");
            }
            else
            {
                // The path is the working directory plus \cmd\<model>.cmd; a missing file makes
                // the StreamReader constructor throw, and nothing here catches it.
                var fileLocation = Directory.GetCurrentDirectory() + @"\" + "cmd" + @"\" + req.ModelName + ".cmd";
                using (StreamReader sr = new StreamReader(fileLocation))
                {
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        // Any line containing "fj:" anywhere matches, and each match appends to
                        // the same list.
                        if (line.Contains("fj:"))
                        {
                            string range = "";

                            char[] delimiter = new char[] { ':' };
                            var output = line.Split(delimiter);
                            // Keeps the segment at the last odd index: "fj:00010203" splits to
                            // ["fj","00010203"] and range becomes "00010203"; with four segments,
                            // index 3 wins.
                            for (int i = 0; i < output.Length; i++)
                            {
                                if (i % 2 != 0)
                                {
                                    range = output[i];
                                }
                            }
                            // A range containing "NA" replaces the list with null, so the result
                            // holds a null entry; a later matching line would then throw on
                            // values.Add.
                            if (range.Contains("NA"))
                            {
                                values = null;
                            }
                            else
                            {
                                // Reads the range two characters at a time: on the timing path,
                                // "00010203" gives TXT_OFF, TXT_5SEC, TXT_10SEC, TXT_15SEC. An odd
                                // length throws on the last Substring.
                                for (int i = 0; i < range.Length; i += 2)
                                {
                                    values.Add(ConvertDPMSelectCLIToMDM(range.Substring(i, 2)));
                                }
                            }
                        }
                    }
                }
            }


            parameters.Add(values);
            return parameters;

        }
    }
}
