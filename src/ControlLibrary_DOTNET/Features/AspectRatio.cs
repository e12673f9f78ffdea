/*
 * Maps the "kc" aspect-ratio setting between device codes and display labels, builds the outgoing
 * request through Helper, and lists the labels a given model offers. Setting a value runs the
 * label through ConvertAspectRatioMDMToCLI. GetParameters reads two-character codes from the
 * model's .cmd file and turns them into labels with ConvertAspectRatioCLIToMDM, filtered by
 * request.Platform and by substrings of request.ModelName. The two converters are not exact
 * inverses: TXT_ORIGINAL and TXT_ORIGINAL_ARC both send "06", and "061" serves only as a lookup
 * key that GetParameters uses to choose the ARC label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using ControlLibrary_DOTNET.DriverHelper;
using ControlLibrary_DOTNET.Common;

namespace ControlLibrary_DOTNET.Features
{
    public class AspectRatio
    {
        /// <summary>
        /// The two-letter command code placed at the front of every frame this class builds.
        /// </summary>
        private static string _commandCode = "kc";

        public static string HandleRequest(MDMControlRequest request)
        {
            // Only SetValue converts request.Settings; any other command sends data "ff". A label
            // the converter does not know becomes null data, which makes Helper's frame builder
            // throw NullReferenceException, and a null Settings throws at ToUpper.
            string data = request.Command == MDMControlCommand.SetValue ? ConvertAspectRatioMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, data);
        }

        #region converter(MDM -> CLI, CLI -> MDM)

        /// <summary>
        /// The code is looked up after ToUpper, so "0b" and "0B" both give TXT_FULL_WIDE. Any code
        /// not listed, such as "03" or "20", returns null, and callers that add the result to a
        /// list then carry a null entry.
        /// </summary>
        private static string ConvertAspectRatioCLIToMDM(string data)
        {
            string returnString = null;

            switch (data.ToUpper())
            {
                case "01":
                    returnString = "4:3";
                    break;

                // Code 02 is listed as "16:9/TXT_FULL", while 82 gets a separate "TXT_FULL" name;
                // the reverse map sends "TXT_FULL" back to 82.
                case "02":
                    returnString = "16:9/TXT_FULL";
                    break;

                case "82":
                    returnString = "TXT_FULL";
                    break;

                case "04":
                    returnString = "TXT_ZOOM";
                    break;

                case "05":
                    returnString = "TXT_ZOOM2";
                    break;

                case "06":
                    returnString = "TXT_ORIGINAL";
                    break;

                // This key has three characters, so the two-character slices that GetParameters
                // reads never reach it. GetParameters passes "061" on purpose to get
                // TXT_ORIGINAL_ARC for code 06.
                case "061":
                    returnString = "TXT_ORIGINAL_ARC";
                    break;
                    
                case "07":
                    returnString = "14:9";
                    break;

                case "09":
                    returnString = "TXT_JUST_SCAN";
                    break;
                case "0B":
                    returnString = "TXT_FULL_WIDE";
                    break;

                case "10":
                    returnString = "TXT_CINEMA_ZOOM1";
                    break;

                case "11":
                    returnString = "TXT_CINEMA_ZOOM2";
                    break;

                case "12":
                    returnString = "TXT_CINEMA_ZOOM3";
                    break;

                case "13":
                    returnString = "TXT_CINEMA_ZOOM4";
                    break;

                case "14":
                    returnString = "TXT_CINEMA_ZOOM5";
                    break;

                case "15":
                    returnString = "TXT_CINEMA_ZOOM6";
                    break;

                case "16":
                    returnString = "TXT_CINEMA_ZOOM7";
                    break;

                case "17":
                    returnString = "TXT_CINEMA_ZOOM8";
                    break;

                case "18":
                    returnString = "TXT_CINEMA_ZOOM9";
                    break;

                case "19":
                    returnString = "TXT_CINEMA_ZOOM10";
                    break;

                case "1A":
                    returnString = "TXT_CINEMA_ZOOM11";
                    break;

                case "1B":
                    returnString = "TXT_CINEMA_ZOOM12";
                    break;

                case "1C":
                    returnString = "TXT_CINEMA_ZOOM13";
                    break;

                case "1D":
                    returnString = "TXT_CINEMA_ZOOM14";
                    break;

                case "1E":
                    returnString = "TXT_CINEMA_ZOOM15";
                    break;

                case "1F":
                    returnString = "TXT_CINEMA_ZOOM16";
                    break;

                // Codes 21, 27, 29, 30 and 31 lie outside the cinema-zoom run 10 to 1F. Apart from
                // platforms "02" and "07", which take every code, GetParameters adds 58:9 only for
                // platforms "03" and "08", and Vertical Zoom and All-Direction Zoom only for
                // platforms starting with "1".
                case "21":
                    returnString = "58:9";
                    break;

                case "27":
                    returnString = "TOP";
                    break;

                case "29":
                    returnString = "16:4";
                    break;

                case "30":
                    returnString = "Vertical Zoom";
                    break;

                case "31":
                    returnString = "All-Direction Zoom";
                    break;
            }

            return returnString;
        }

        /// <summary>
        /// Compares the uppercased label, so "vertical zoom" matches just as "Vertical Zoom" from
        /// the reverse map does. TXT_ORIGINAL and TXT_ORIGINAL_ARC both return "06", so a round
        /// trip of TXT_ORIGINAL_ARC comes back as TXT_ORIGINAL. Unknown labels return null.
        /// </summary>
        private static string ConvertAspectRatioMDMToCLI(string data)
        {
            string returnString = null;

            if (data.ToUpper() == "4:3")
                returnString = "01";

            else if (data.ToUpper() == "16:9/TXT_FULL")
                returnString = "02";

            else if (data.ToUpper() == "TXT_FULL")
                returnString = "82";

            else if (data.ToUpper() == "TXT_ZOOM")
                returnString = "04";

            else if (data.ToUpper() == "TXT_ZOOM2")
                returnString = "05";

            else if (data.ToUpper() == "TXT_ORIGINAL")
                returnString = "06";

            else if (data.ToUpper() == "TXT_ORIGINAL_ARC")
                returnString = "06";

            else if (data.ToUpper() == "14:9")
                returnString = "07";

            else if (data.ToUpper() == "TXT_JUST_SCAN")
                returnString = "09";

            else if (data.ToUpper() == "TXT_FULL_WIDE")
                returnString = "0B";

            else if (data.ToUpper() == "TXT_CINEMA_ZOOM1")
                returnString = "10";

            else if (data.ToUpper() == "TXT_CINEMA_ZOOM2")
                returnString = "11";

            else if (data.ToUpper() == "TXT_CINEMA_ZOOM3")
                returnString = "12";

            else if (data.ToUpper() == "TXT_CINEMA_ZOOM4")
                returnString = "13";

            else if (data.ToUpper() == "TXT_CINEMA_ZOOM5")
                returnString = "14";

            else if (data.ToUpper() == "TXT_CINEMA_ZOOM6")
                returnString = "15";

            else if (data.ToUpper() == "TXT_CINEMA_ZOOM7")
                returnString = "16";

            else if (data.ToUpper() == "TXT_CINEMA_ZOOM8")
                returnString = "17";

            else if (data.ToUpper() == "TXT_CINEMA_ZOOM9")
                returnString = "18";

            else if (data.ToUpper() == "TXT_CINEMA_ZOOM10")
                returnString = "19";

            else if (data.ToUpper() == "TXT_CINEMA_ZOOM11")
                returnString = "1A";

            else if (data.ToUpper() == "TXT_CINEMA_ZOOM12")
                returnString = "1B";

            else if (data.ToUpper() == "TXT_CINEMA_ZOOM13")
                returnString = "1C";

            else if (data.ToUpper() == "TXT_CINEMA_ZOOM14")
                returnString = "1D";

            else if (data.ToUpper() == "TXT_CINEMA_ZOOM15")
                returnString = "1E";

            else if (data.ToUpper() == "TXT_CINEMA_ZOOM16")
                returnString = "1F";

            else if (data.ToUpper() == "TOP")
                returnString = "27";

            else if (data.ToUpper() == "58:9")
                returnString = "21";

            else if (data.ToUpper() == "16:4")
                returnString = "29";

            else if (data.ToUpper() == "VERTICAL ZOOM")
                returnString = "30";

            else if (data.ToUpper() == "ALL-DIRECTION ZOOM")
                returnString = "31";

            return returnString;

        }

        #endregion

        /// <summary>
        /// Returns a list holding exactly one inner list: the model's aspect-ratio labels. The
        /// inner list is empty when the file is missing or has no "kc:" line, and null for platform
        /// "04". It is partly filled if an exception stops the scan, because the empty catch
        /// swallows every error and the result is still built.
        /// </summary>
        public static object GetParameters(MDMControlRequest request)
        {
            IList<IList<string>> returnValue = new List<IList<string>>();
            IList<string> tempValue = new List<string>();
            try
            {
                // The file read is "<current directory>\cmd\<ModelName>.cmd", so the result
                // depends on the process's working directory. A missing file throws here, and the
                // method then returns a list holding one empty list.
                string path = Directory.GetCurrentDirectory() + "\\cmd";
                StreamReader sr = new StreamReader(path + "\\" + request.ModelName + ".cmd");
                string line;
                // Set to "10" once code 10 is seen, and kept across lines, so a later 1F adds all
                // sixteen cinema-zoom labels. If 1F comes before 10 in the file, none are added.
                // Outside platforms "02" and "07", codes 11 to 1E never add labels on their own.
                string Command_CinemaZoom_Supported = "";
                if (request != null)
                {
                    while ((line = sr.ReadLine()) != null)
                    {


                        // Any line containing "kc:" anywhere counts, and every matching line adds
                        // to the same list, so two such lines can produce duplicate labels.
                        if (line.Contains("kc:"))
                        {
                            string mValue = "";
                            char[] sp = { ':' };
                            string[] s3 = line.Split(sp);

                            // Keeps the last odd-index segment: "kc:01020409" gives "01020409",
                            // and "a:b:c:d" gives "d". A line with nothing after the colon leaves
                            // an empty value and adds nothing.
                            for (int i = 0; i < s3.Length; i++)
                            {
                                if (i % 2 != 0)
                                    mValue = s3[i];
                            }

                            // Reads the value two characters at a time, so "010206" yields 01, 02
                            // and 06. An odd length makes the last Substring throw
                            // ArgumentOutOfRangeException, which ends the scan with the labels
                            // gathered so far.
                            for (int i = 0; i < mValue.Length; i = i + 2)
                            {
                                string strVal = mValue.Substring(i, 2);
                                // Branch order matters: platforms "00", "01"/"06", "02"/"07" and
                                // "03"/"08" are tested first, then any platform starting with "1"
                                // through iswebOS30Model, then the rest. Platforms "02" and "07"
                                // take every code, with unknown codes added as null entries. A
                                // null Platform throws NullReferenceException here.
                                if (request.Platform.Equals("00"))
                                {
                                    // Codes 01 and 02 add their own labels. Codes 09, 04, 06, 10
                                    // and 1F are handled below, and every other code is dropped
                                    // for this platform.
                                    if (strVal.Equals("01") || strVal.Equals("02"))//4:3 and 16:9
                                        tempValue.Add(ConvertAspectRatioCLIToMDM(strVal));
                                    if (strVal.Equals("09"))//Just Scan
                                        tempValue.Add(ConvertAspectRatioCLIToMDM(strVal));
                                    if (strVal.Equals("04"))//Zoom
                                        tempValue.Add(ConvertAspectRatioCLIToMDM(strVal));
                                    if (strVal.Equals("06"))//Original
                                    {
                                        // Platform is "00" here, so iswebOS30Model is false and
                                        // code 06 yields TXT_ORIGINAL. The same holds in the
                                        // "01"/"06", "03"/"08", "05" and fallback branches,
                                        // because no platform starting with "1" reaches them.
                                        if (request.iswebOS30Model(request.Platform))
                                            tempValue.Add(ConvertAspectRatioCLIToMDM("061"));
                                        else
                                            tempValue.Add(ConvertAspectRatioCLIToMDM(strVal));
                                    }

                                    if (strVal.Equals("10"))
                                        Command_CinemaZoom_Supported = strVal;

                                    if (strVal == "1F" && Command_CinemaZoom_Supported == "10")
                                    {
                                        tempValue.Add("TXT_CINEMA_ZOOM1");
                                        tempValue.Add("TXT_CINEMA_ZOOM2");
                                        tempValue.Add("TXT_CINEMA_ZOOM3");
                                        tempValue.Add("TXT_CINEMA_ZOOM4");
                                        tempValue.Add("TXT_CINEMA_ZOOM5");
                                        tempValue.Add("TXT_CINEMA_ZOOM6");
                                        tempValue.Add("TXT_CINEMA_ZOOM7");
                                        tempValue.Add("TXT_CINEMA_ZOOM8");
                                        tempValue.Add("TXT_CINEMA_ZOOM9");
                                        tempValue.Add("TXT_CINEMA_ZOOM10");
                                        tempValue.Add("TXT_CINEMA_ZOOM11");
                                        tempValue.Add("TXT_CINEMA_ZOOM12");
                                        tempValue.Add("TXT_CINEMA_ZOOM13");
                                        tempValue.Add("TXT_CINEMA_ZOOM14");
                                        tempValue.Add("TXT_CINEMA_ZOOM15");
                                        tempValue.Add("TXT_CINEMA_ZOOM16");
                                    }
                                }
                                else if (request.Platform.Equals("01") || request.Platform.Equals("06"))
                                {
                                    // Same labels as platform "00"; the only difference is the
                                    // BL1D rule below.
                                    if (strVal.Equals("01") || strVal.Equals("02"))//4:3 and 16:9
                                        tempValue.Add(ConvertAspectRatioCLIToMDM(strVal));
                                    if (strVal.Equals("04"))//Zoom
                                        tempValue.Add(ConvertAspectRatioCLIToMDM(strVal));
                                    if (strVal.Equals("06"))//Original
                                    {
                                        if (request.iswebOS30Model(request.Platform))
                                            tempValue.Add(ConvertAspectRatioCLIToMDM("061"));
                                        else
                                            tempValue.Add(ConvertAspectRatioCLIToMDM(strVal));
                                    }

                                    if (strVal.Equals("09"))//Just Scan
                                        tempValue.Add(ConvertAspectRatioCLIToMDM(strVal));

                                    if (strVal.Equals("10"))
                                        Command_CinemaZoom_Supported = strVal;

                                    if (strVal == "1F" && Command_CinemaZoom_Supported == "10")
                                    {
                                        tempValue.Add("TXT_CINEMA_ZOOM1");
                                        tempValue.Add("TXT_CINEMA_ZOOM2");
                                        tempValue.Add("TXT_CINEMA_ZOOM3");
                                        tempValue.Add("TXT_CINEMA_ZOOM4");
                                        tempValue.Add("TXT_CINEMA_ZOOM5");
                                        tempValue.Add("TXT_CINEMA_ZOOM6");
                                        tempValue.Add("TXT_CINEMA_ZOOM7");
                                        tempValue.Add("TXT_CINEMA_ZOOM8");
                                        tempValue.Add("TXT_CINEMA_ZOOM9");
                                        tempValue.Add("TXT_CINEMA_ZOOM10");
                                        tempValue.Add("TXT_CINEMA_ZOOM11");
                                        tempValue.Add("TXT_CINEMA_ZOOM12");
                                        tempValue.Add("TXT_CINEMA_ZOOM13");
                                        tempValue.Add("TXT_CINEMA_ZOOM14");
                                        tempValue.Add("TXT_CINEMA_ZOOM15");
                                        tempValue.Add("TXT_CINEMA_ZOOM16");
                                    }

                                    // A model name containing "BL1D" gets TXT_ORIGINAL_ARC in
                                    // addition to the TXT_ORIGINAL added above, so code 06 yields
                                    // both labels.
                                    if (request.ModelName.Contains("BL1D") && strVal.Equals("06"))
                                    {
                                        tempValue.Add(ConvertAspectRatioCLIToMDM("061"));
                                    }
                                }
                                else if (request.Platform.Equals("02") || request.Platform.Equals("07"))
                                    tempValue.Add(ConvertAspectRatioCLIToMDM(strVal));
                                else if (request.Platform.Equals("03") || request.Platform.Equals("08"))
                                {
                                    // Models whose names contain "86BH" take code 06 or 21 here.
                                    // This gives TXT_ORIGINAL or 58:9, because iswebOS30Model is
                                    // false for "03"/"08". The later 06 check skips 86BH, so 06 is
                                    // not added twice. Other models get 58:9 from the else-if.
                                    if (request.ModelName.Contains("86BH") && (strVal.Equals("06") || strVal.Equals("21")))
                                    {
                                        if (request.iswebOS30Model(request.Platform))
                                            tempValue.Add(ConvertAspectRatioCLIToMDM("061"));
                                        else
                                            tempValue.Add(ConvertAspectRatioCLIToMDM(strVal));
                                    }
                                    else if (strVal.Equals("21"))
                                        tempValue.Add(ConvertAspectRatioCLIToMDM(strVal));

                                    if (strVal.Equals("01") || strVal.Equals("02"))//4:3 and 16:9
                                        tempValue.Add(ConvertAspectRatioCLIToMDM(strVal));

                                    // For "88BH" or "LS95A" models, code 06 adds TXT_ORIGINAL_ARC
                                    // here and TXT_ORIGINAL again at the check below, so both
                                    // labels appear.
                                    if ((request.ModelName.Contains("88BH") || request.ModelName.Contains("LS95A")) && strVal.Equals("06"))
                                        tempValue.Add(ConvertAspectRatioCLIToMDM("061"));

                                    if (strVal.Equals("04"))//Zoom
                                        tempValue.Add(ConvertAspectRatioCLIToMDM(strVal));

                                    if (strVal.Equals("06") && !request.ModelName.Contains("86BH"))
                                    {
                                        if (request.iswebOS30Model(request.Platform))
                                            tempValue.Add(ConvertAspectRatioCLIToMDM("061"));
                                        else
                                            tempValue.Add(ConvertAspectRatioCLIToMDM(strVal));
                                    }

                                    if (strVal.Equals("09"))//Just Scan
                                        tempValue.Add(ConvertAspectRatioCLIToMDM(strVal));

                                    if (strVal.Equals("10"))
                                        Command_CinemaZoom_Supported = strVal;

                                    if (strVal == "1F" && Command_CinemaZoom_Supported == "10")
                                    {
                                        tempValue.Add("TXT_CINEMA_ZOOM1");
                                        tempValue.Add("TXT_CINEMA_ZOOM2");
                                        tempValue.Add("TXT_CINEMA_ZOOM3");
                                        tempValue.Add("TXT_CINEMA_ZOOM4");
                                        tempValue.Add("TXT_CINEMA_ZOOM5");
                                        tempValue.Add("TXT_CINEMA_ZOOM6");
                                        tempValue.Add("TXT_CINEMA_ZOOM7");
                                        tempValue.Add("TXT_CINEMA_ZOOM8");
                                        tempValue.Add("TXT_CINEMA_ZOOM9");
                                        tempValue.Add("TXT_CINEMA_ZOOM10");
                                        tempValue.Add("TXT_CINEMA_ZOOM11");
                                        tempValue.Add("TXT_CINEMA_ZOOM12");
                                        tempValue.Add("TXT_CINEMA_ZOOM13");
                                        tempValue.Add("TXT_CINEMA_ZOOM14");
                                        tempValue.Add("TXT_CINEMA_ZOOM15");
                                        tempValue.Add("TXT_CINEMA_ZOOM16");
                                    }

                                    // Code 09 was already added above for every model, so "WEC-CB"
                                    // models get TXT_JUST_SCAN twice in the list.
                                    if (request.ModelName.Contains("WEC-CB"))
                                    {
                                        if (strVal.Equals("09"))//Just Scan
                                            tempValue.Add(ConvertAspectRatioCLIToMDM(strVal));
                                    }
                                }
                                else if (request.iswebOS30Model(request.Platform))
                                {
                                    // Platforms starting with "1" accept only 01, 02, 06, 30 and
                                    // 31. Code 06 is always shown as TXT_ORIGINAL_ARC, and no
                                    // cinema-zoom labels are added.
                                    if (strVal.Equals("01") || strVal.Equals("02") || strVal.Equals("06") || strVal.Equals("30") || strVal.Equals("31"))
                                    {
                                        if (strVal.Equals("06"))
                                            tempValue.Add(ConvertAspectRatioCLIToMDM("061"));
                                        else
                                            tempValue.Add(ConvertAspectRatioCLIToMDM(strVal));
                                    }
                                }
                                else
                                {
                                    // Platform "04" sets the list to null and leaves the pair
                                    // loop, and later "kc:" lines do the same, so the result holds
                                    // one null entry. If the value is empty, the loop never runs
                                    // and the list stays empty instead.
                                    if (request.Platform.Equals("04"))
                                    {
                                        tempValue = null;
                                        break;
                                    }
                                    else if (request.Platform.Equals("05"))
                                    {
                                        // Platform "05" uses the same filter as platform "00".
                                        if (strVal.Equals("01") || strVal.Equals("02"))//4:3 and 16:9
                                            tempValue.Add(ConvertAspectRatioCLIToMDM(strVal));

                                        if (strVal.Equals("09"))//Just Scan
                                            tempValue.Add(ConvertAspectRatioCLIToMDM(strVal));

                                        if (strVal.Equals("04"))//Zoom
                                            tempValue.Add(ConvertAspectRatioCLIToMDM(strVal));

                                        if (strVal.Equals("06"))//Original
                                        {
                                            if (request.iswebOS30Model(request.Platform))
                                                tempValue.Add(ConvertAspectRatioCLIToMDM("061"));
                                            else
                                                tempValue.Add(ConvertAspectRatioCLIToMDM(strVal));
                                        }

                                        if (strVal.Equals("10"))
                                            Command_CinemaZoom_Supported = strVal;

                                        if (strVal == "1F" && Command_CinemaZoom_Supported == "10")
                                        {
                                            tempValue.Add("TXT_CINEMA_ZOOM1");
                                            tempValue.Add("TXT_CINEMA_ZOOM2");
                                            tempValue.Add("TXT_CINEMA_ZOOM3");
                                            tempValue.Add("TXT_CINEMA_ZOOM4");
                                            tempValue.Add("TXT_CINEMA_ZOOM5");
                                            tempValue.Add("TXT_CINEMA_ZOOM6");
                                            tempValue.Add("TXT_CINEMA_ZOOM7");
                                            tempValue.Add("TXT_CINEMA_ZOOM8");
                                            tempValue.Add("TXT_CINEMA_ZOOM9");
                                            tempValue.Add("TXT_CINEMA_ZOOM10");
                                            tempValue.Add("TXT_CINEMA_ZOOM11");
                                            tempValue.Add("TXT_CINEMA_ZOOM12");
                                            tempValue.Add("TXT_CINEMA_ZOOM13");
                                            tempValue.Add("TXT_CINEMA_ZOOM14");
                                            tempValue.Add("TXT_CINEMA_ZOOM15");
                                            tempValue.Add("TXT_CINEMA_ZOOM16");
                                        }
                                    }
                                    else
                                    {
                                        // Any other platform not starting with "1", for example
                                        // "09", is also filtered like platform "00".
                                        if (strVal.Equals("01") || strVal.Equals("02"))//4:3 and 16:9
                                            tempValue.Add(ConvertAspectRatioCLIToMDM(strVal));

                                        if (strVal.Equals("09"))
                                            tempValue.Add(ConvertAspectRatioCLIToMDM(strVal));

                                        if (strVal.Equals("04"))//Zoom
                                            tempValue.Add(ConvertAspectRatioCLIToMDM(strVal));

                                        if (strVal.Equals("06"))//Original
                                        {
                                            if (request.iswebOS30Model(request.Platform))
                                                tempValue.Add(ConvertAspectRatioCLIToMDM("061"));
                                            else
                                                tempValue.Add(ConvertAspectRatioCLIToMDM(strVal));
                                        }

                                        if (strVal.Equals("10"))
                                            Command_CinemaZoom_Supported = strVal;

                                        if (strVal == "1F" && Command_CinemaZoom_Supported == "10")
                                        {
                                            tempValue.Add("TXT_CINEMA_ZOOM1");
                                            tempValue.Add("TXT_CINEMA_ZOOM2");
                                            tempValue.Add("TXT_CINEMA_ZOOM3");
                                            tempValue.Add("TXT_CINEMA_ZOOM4");
                                            tempValue.Add("TXT_CINEMA_ZOOM5");
                                            tempValue.Add("TXT_CINEMA_ZOOM6");
                                            tempValue.Add("TXT_CINEMA_ZOOM7");
                                            tempValue.Add("TXT_CINEMA_ZOOM8");
                                            tempValue.Add("TXT_CINEMA_ZOOM9");
                                            tempValue.Add("TXT_CINEMA_ZOOM10");
                                            tempValue.Add("TXT_CINEMA_ZOOM11");
                                            tempValue.Add("TXT_CINEMA_ZOOM12");
                                            tempValue.Add("TXT_CINEMA_ZOOM13");
                                            tempValue.Add("TXT_CINEMA_ZOOM14");
                                            tempValue.Add("TXT_CINEMA_ZOOM15");
                                            tempValue.Add("TXT_CINEMA_ZOOM16");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            catch
            {
            }

            // This runs after the try/catch, so a list is returned even when reading failed.
            returnValue.Add(tempValue);

            return returnValue;
        }
    }
}
