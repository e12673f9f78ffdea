/*
 * Translates the DPM option for command "fj" between readable labels such as "OFF" or "5 SEC" and
 * two-digit device codes, and lists the codes a given model accepts. HandleRequest first stores
 * the request's model in a per-thread field, because the label converters read that field to
 * choose between a two-option table for four named models and an eight-option table for all other
 * models. GetParameters sets the same field first. It then either returns a fixed pair of codes or
 * reads the model's ".cmd" file and collects the codes on its "fj:" line.
 */
namespace SuperSignControl.DotnetLib.Features
{
    using System;
    using System.Collections.Generic;
    using SuperSignControl.DotnetLib.Common;
    using System.Text;
    using System.IO;
    using SuperSignControl.DotnetLib.DriverHelper;

    /// <summary>
    /// Set the DPM option.
    /// </summary>
    public class DPMSelect
    {
        /// <summary>
        /// Command String (see manual)
        /// </summary>
        private static string _commandCode = "fj";
        /// <summary>
        /// Per-thread field: each thread keeps the model of the request it is handling.
        /// </summary>
        [ThreadStatic]
        static string _modelName = string.Empty;
        /// <summary>
        /// Per-thread field, so concurrent requests keep their own payload.
        /// </summary>
        [ThreadStatic]
        static string cliData = string.Empty;
        public static string HandleRequest(MDMControlRequest request)
        {
            _modelName = request.ModelName;
            // Only SetValue converts Settings; every other command sends the fixed payload "ff".
            // For a SetValue, null Settings makes ToUpper throw, and an unrecognised label yields
            // null, which is handed to Helper.HandleRequest as it is.
            cliData = (request.Command == MDMControlCommand.SetValue) ? ConvertDPMSelectMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, cliData);
        }

        /// <summary>
        /// Matches keys of the form "FJ.DATA1.xx" after upper-casing and returns null for anything
        /// else. For the four named models only suffixes 00 and 01 are recognised, so "FJ.DATA1.02"
        /// gives null there but "10 SEC" for any other model.
        /// </summary>
        private static string ConvertDPMSelectCLIToMDM(string data)
        {
            string selectString = null;

            if (_modelName == "55WV70MD" || _modelName == "84WS70MS" || _modelName == "84WT70PS-UL" || _modelName == "84WT70PS")
            {
                switch (data.ToUpper())
                {
                    case "FJ.DATA1.01": selectString = "5 SEC"; break;
                    case "FJ.DATA1.00": selectString = "OFF"; break;
                }
            }
            else
            {
                switch (data.ToUpper())
                {
                    case "FJ.DATA1.00": selectString = "OFF"; break;
                    case "FJ.DATA1.01": selectString = "5 SEC"; break;
                    case "FJ.DATA1.02": selectString = "10 SEC"; break;
                    case "FJ.DATA1.03": selectString = "15 SEC"; break;
                    case "FJ.DATA1.04": selectString = "1 MIN"; break;
                    case "FJ.DATA1.05": selectString = "3 MIN"; break;
                    case "FJ.DATA1.06": selectString = "5 MIN"; break;
                    case "FJ.DATA1.07": selectString = "10 MIN"; break;
                }
            }
            return selectString;
        }

        /// <summary>
        /// Inverse of the table above, and it upper-cases its input, so "5 sec" and "5 SEC" both
        /// give "01". For the four named models "10 SEC" finds no match and the result is null.
        /// </summary>
        private static string ConvertDPMSelectMDMToCLI(string data)
        {
            string selectString = null;

            if (_modelName == "55WV70MD" || _modelName == "84WS70MS" || _modelName == "84WT70PS-UL" || _modelName == "84WT70PS")
            {
                if (data.ToUpper() == "5 SEC") selectString = "01"; 
                else if (data.ToUpper() == "OFF") selectString = "00";
            }
            else
            {
                if (data.ToUpper() == "OFF") selectString = "00";
                else if (data.ToUpper() == "5 SEC") selectString = "01";
                else if (data.ToUpper() == "10 SEC") selectString = "02";
                else if (data.ToUpper() == "15 SEC") selectString = "03";
                else if (data.ToUpper() == "1 MIN") selectString = "04";
                else if (data.ToUpper() == "3 MIN") selectString = "05";
                else if (data.ToUpper() == "5 MIN") selectString = "06";
                else if (data.ToUpper() == "10 MIN") selectString = "07";
            }
            return selectString;
        }

        public static object GetParameters(MDMControlRequest req)
        {
            _modelName = req.ModelName;
            IList<IList<string>> result = new List<IList<string>>();
            IList<string> parameters = new List<string>();

            // These models get a fixed pair built through the converter, so the list holds the
            // codes "01" and "00", not labels. This relies on _modelName having just been set from
            // the request above.
            if (_modelName == "55WV70MD" || _modelName == "84WS70MS" || _modelName == "84WT70PS-UL" || _modelName == "84WT70" )
            {
                parameters.Add(ConvertDPMSelectMDMToCLI("5 SEC"));
                parameters.Add(ConvertDPMSelectMDMToCLI("OFF"));
            }
            else
            {
                // An empty CmdPath falls back to a "cmd" folder under the working directory. The
                // file read is "<folder>\<ModelName>.cmd", and there is no catch here, so a
                // missing file lets the StreamReader exception reach the caller.
                string readableCmdPath = (req.CmdPath == "") ? Directory.GetCurrentDirectory() + @"\cmd" : req.CmdPath;
                using (StreamReader sr = new StreamReader(readableCmdPath + @"\" + req.ModelName + ".cmd"))
                {
                string line;

                while ((line = sr.ReadLine()) != null)
                {
                    if (line.Contains("fj:"))
                    {
                        string dataVal = "";
                        char[] delimiterChars = { ':' };
                        string[] words = line.Split(delimiterChars);
                        for (int i = 0; i < words.Length; i++)
                        {
                            // Keeps the last odd-indexed piece after splitting on ':', so
                            // "fj:00010203" gives "00010203" and "a:b:c:d" gives "d".
                            if (i % 2 != 0) dataVal = words[i];
                        }
                        // A value containing "NA" replaces the list with null, so the returned
                        // result then holds a single null entry instead of codes.
                        if (dataVal.Contains("NA")) parameters = null;
                        else
                        {
                            // Cuts the value into two-character codes, so "00010203" gives "00",
                            // "01", "02", "03". An odd-length value makes the last Substring
                            // throw, and several matching lines all append to the same list.
                            for (int i = 0; i < dataVal.Length; i = i + 2) parameters.Add((dataVal.Substring(i, 2)));
                        }
                    }
                }
                }
            }
            // Every path that returns gives a list with exactly one entry: the parameter list, or
            // null.
            result.Add(parameters);
            return result;
        }
    }
}
