/*
 * Translates the DPM setting between the two-character hex codes used with the device under
 * command code "fj" and the TXT_ labels used by callers, and lists the labels a model offers.
 * HandleRequest and GetParameters each store the request's model name in the static _modelName
 * before converting, because both converters choose their code table from that field. Four listed
 * models use an ON/OFF table, and every other model uses an eight-step table from "00" to "07".
 * GetParameters returns a fixed ON/OFF list for the models it matches and otherwise builds the
 * list from the model's .cmd file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ControlLibrary_DOTNET.Common;
using ControlLibrary_DOTNET.DriverHelper;

namespace ControlLibrary_DOTNET.Features
{
    public class DPMSelect
    {
        /// <summary>
        /// The code passed to Helper, and also the prefix searched for as "fj:" in the model's .cmd
        /// file.
        /// </summary>
        private static string _commandCode = "fj";
        /// <summary>
        /// Static, so it holds whatever the latest HandleRequest computed; each call overwrites it
        /// before it is used.
        /// </summary>
        private static string cliData = string.Empty;
        /// <summary>
        /// Read by both converters to pick a code table, so it must be assigned from the current
        /// request before any conversion runs.
        /// </summary>
        private static string _modelName = string.Empty;

        public static string HandleRequest(MDMControlRequest request)
        {
            _modelName = request.ModelName;
            // For SetValue, the Settings label is converted, and a label the table lacks becomes
            // null. Any other command sends "ff" instead.
            cliData = request.Command == MDMControlCommand.SetValue ? ConvertDPMSelectMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, cliData);
        }

        /// <summary>
        /// Upper-cases the code before matching, so "0a" and "0A" match alike. With the eight-step
        /// table "07" gives TXT_TEN_MIN, and a code outside the table, such as "08", returns null.
        /// </summary>
        private static string ConvertDPMSelectCLIToMDM(string data)
        {
            String retVal = null;

            if ((_modelName == "55WV70MD" ||
                  _modelName == "84WS70MS" ||
                  _modelName == "84WT70PS-UL") ||
                 _modelName == "84WT70PS")
            {
                switch (data.ToUpper())
                {
                    case "01":
                        retVal = "TXT_ON";
                        break;
                    case "00":
                        retVal = "TXT_OFF";
                        break;
                }
            }
            else
            {
                switch (data.ToUpper())
                {
                    case "00":
                        retVal = "TXT_OFF";
                        break;
                    case "01":
                        retVal = "TXT_5SEC";
                        break;
                    case "02":
                        retVal = "TXT_10SEC";
                        break;
                    case "03":
                        retVal = "TXT_15SEC";
                        break;
                    case "04":
                        retVal = "TXT_1MIN";
                        break;
                    case "05":
                        retVal = "TXT_3MIN";
                        break;
                    case "06":
                        retVal = "TXT_5MIN";
                        break;
                    case "07":
                        retVal = "TXT_TEN_MIN";
                        break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Compares the upper-cased label, so "txt_5sec" gives "01" for an eight-step model. Any
        /// label not in the chosen table returns null, and data must not be null.
        /// </summary>
        private static String ConvertDPMSelectMDMToCLI(string data)
        {
            String retVal = null;
            if ((_modelName == "55WV70MD" ||
                  _modelName == "84WS70MS" ||
                  _modelName == "84WT70PS-UL") ||
                 _modelName == "84WT70PS")
            {
                if (data.ToUpper() == "TXT_ON")
                    retVal = "01";
                else if (data.ToUpper() == "TXT_OFF")
                    retVal = "00";
            }
            else
            {
                if (data.ToUpper() == "TXT_OFF")
                    retVal = "00";
                else if (data.ToUpper() == "TXT_5SEC")
                    retVal = "01";
                else if (data.ToUpper() == "TXT_10SEC")
                    retVal = "02";
                else if (data.ToUpper() == "TXT_15SEC")
                    retVal = "03";
                else if (data.ToUpper() == "TXT_1MIN")
                    retVal = "04";
                else if (data.ToUpper() == "TXT_3MIN")
                    retVal = "05";
                else if (data.ToUpper() == "TXT_5MIN")
                    retVal = "06";
                else if (data.ToUpper() == "TXT_TEN_MIN")
                    retVal = "07";
            }
            return retVal;
        }

        /// <summary>
        /// Returns a list holding exactly one inner list, which is the labels the model offers, or
        /// null when its .cmd entry contains "NA".
        /// </summary>
        public static Object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> result = new List<IList<string>>();
            IList<string> values = new List<string>();
            _modelName = req.ModelName;
            // Models matched here get the two fixed labels without any file being read.
            if ((_modelName == "55WV70MD" ||
                   _modelName == "84WS70MS" ||
                   _modelName == "84WT70PS-UL") ||
                  _modelName == "84WT70")
            {
                values.Add("TXT_ON");
                values.Add("TXT_OFF");
            }
            else
            {
                // The path is the current directory's cmd folder plus "<ModelName>.cmd". The
                // StreamReader constructor throws if that file is absent, and nothing here catches
                // it.
                string folderpath = Directory.GetCurrentDirectory() + "\\cmd";
                StreamReader readcmd = new StreamReader(folderpath + "\\" + req.ModelName + ".cmd");
                string readVal = null;
                using (readcmd)
                while ((readVal = readcmd.ReadLine()) != null)
                {
                    // Any line containing "fj:" anywhere counts as this feature's entry, and each
                    // such line is processed in turn.
                    if (readVal.Contains(_commandCode + ":"))
                    {
                        String raw = "";
                        char[] separator = { ':' };
                        string[] arr = readVal.Split(separator);
                        // Keeps the last odd-indexed part after splitting on ':'. For example,
                        // "fj:000104" yields "000104".
                        for (int i = 0; i < arr.Length; i++)
                        {
                            if (i % 2 != 0)
                                raw = arr[i];
                        }
                        // "NA" anywhere in the code string replaces the list with null, so the
                        // result's single entry is null.
                        if (raw.Contains("NA"))
                        {
                            values = null;
                        }
                        else
                        {
                            // Reads the string two characters at a time, so its length must be
                            // even or Substring throws. "0004" adds TXT_OFF and TXT_1MIN, and
                            // unmatched pairs add null entries.
                            for (int i = 0; i < raw.Length; i += 2)
                            {
                                values.Add(ConvertDPMSelectCLIToMDM(raw.Substring(i, 2)));
                            }
                        }
                    }
                }
            }
            result.Add(values);
            return result;
        }
    }
}
