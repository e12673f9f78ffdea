/*
 * Builds the aspect-ratio ("kc") command and works out which aspect-ratio choices a model offers.
 * HandleRequest turns a setting name into its hex data code through a name table and hands it to
 * Helper for framing. GetParameters reads the kc line of the model's .cmd file and keeps the
 * two-character codes allowed for request.Platform and ModelName. A 10…1F pair is expanded into
 * all sixteen cinema zoom codes, and the result is wrapped in a one-element list. A reverse table
 * maps response keys back to names, and the MDMControlRequest platform predicates decide where
 * ORIGINAL is reported as "061" instead of "06".
 */
using System;
using System.Collections.Generic;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    public class AspectRatio
    {
        /// <summary>
        /// Two-letter code placed at the front of every frame this class builds.
        /// </summary>
        private static string _commandCode = "kc";

        /// <summary>
        /// SetValue sends the code for request.Settings, and any other command sends "ff". With set
        /// ID 1, a non-set request becomes "kc 01 ff\r" under Protocol 1 and "kc 001 ff\r" under
        /// Protocol 2. A setting the table does not know gives null data, and Helper then throws
        /// when it reads the data's Length.
        /// </summary>
        public static string HandleRequest(MDMControlRequest request)
        {
            string cliCommandData = (request.Command == MDMControlCommand.SetValue) ? ConvertAspectRatioMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, cliCommandData);
        }

        /// <summary>
        /// Maps a response key of the form "KC.DATA1." plus a code to a display name. The key is
        /// uppercased first, so case is ignored. An unknown key, or a key in any other form,
        /// returns null, and null input throws on ToUpper.
        /// </summary>
        private static string ConvertAspectRatioCLIToMDM(string data)
        {
            string returnValue = null;

            // Because of the uppercasing, "kc.data1.0b" and "KC.DATA1.0B" both reach the FULL WIDE
            // case.
            switch (data.ToUpper())
            {
                case "KC.DATA1.01":
                    returnValue = "4:3";
                    break;

                case "KC.DATA1.02":
                    returnValue = "Full (16:9)";
                    break;

                case "KC.DATA1.82":
                    returnValue = "FULL";
                    break;

                case "KC.DATA1.04":
                    returnValue = "ZOOM";
                    break;

                case "KC.DATA1.05":
                    returnValue = "ZOOM 2";
                    break;

                case "KC.DATA1.06":
                    returnValue = "Orignal (Set by Program)";
                    break;

                // "061" is a three-character code, the form GetParameters emits for ORIGINAL on
                // some models. It is kept apart from plain "06".
                case "KC.DATA1.061":
                    returnValue = "ORIGINAL";
                    break;

                case "KC.DATA1.07":
                    returnValue = "14:9";
                    break;

                case "KC.DATA1.09":
                    returnValue = "JUST SCAN(1:1)";
                    break;

                case "KC.DATA1.0B":
                    returnValue = "FULL WIDE";
                    break;

                // Cinema Zoom 1 to 16 use the consecutive hex codes 10 to 1F, so step n has code
                // 0x0F + n; for example, step 11 gives 1A.
                case "KC.DATA1.10":
                    returnValue = "Cinema Zoom 1";
                    break;

                case "KC.DATA1.11":
                    returnValue = "Cinema Zoom 2";
                    break;

                case "KC.DATA1.12":
                    returnValue = "Cinema Zoom 3";
                    break;

                case "KC.DATA1.13":
                    returnValue = "Cinema Zoom 4";
                    break;

                case "KC.DATA1.14":
                    returnValue = "Cinema Zoom 5";
                    break;

                case "KC.DATA1.15":
                    returnValue = "Cinema Zoom 6";
                    break;

                case "KC.DATA1.16":
                    returnValue = "Cinema Zoom 7";
                    break;

                case "KC.DATA1.17":
                    returnValue = "Cinema Zoom 8";
                    break;

                case "KC.DATA1.18":
                    returnValue = "Cinema Zoom 9";
                    break;

                case "KC.DATA1.19":
                    returnValue = "Cinema Zoom 10";
                    break;

                case "KC.DATA1.1A":
                    returnValue = "Cinema Zoom 11";
                    break;

                case "KC.DATA1.1B":
                    returnValue = "Cinema Zoom 12";
                    break;

                case "KC.DATA1.1C":
                    returnValue = "Cinema Zoom 13";
                    break;

                case "KC.DATA1.1D":
                    returnValue = "Cinema Zoom 14";
                    break;

                case "KC.DATA1.1E":
                    returnValue = "Cinema Zoom 15";
                    break;

                case "KC.DATA1.1F":
                    returnValue = "Cinema Zoom 16";
                    break;

                // Codes 21, 27, 29, 30 and 31 lie outside the cinema run and are listed one by
                // one.
                case "KC.DATA1.21":
                    returnValue = "58:9";
                    break;
                case "KC.DATA1.27":
                    returnValue = "TOP";
                    break;
                case "KC.DATA1.29":
                    returnValue = "16:4";
                    break;
                case "KC.DATA1.30":
                    returnValue = "Vertical Zoom";
                    break;
                case "KC.DATA1.31":
                    returnValue = "All-Direction Zoom";
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// Reverse map from a display name to the two-character code sent as data. The comparison
        /// ignores case, unknown names give null and null input throws.
        /// </summary>
        private static string ConvertAspectRatioMDMToCLI(string data)
        {
            string returnValue = null;

            // Each branch uppercases data again, and the first equal name wins. Both "ORIGINAL
            // (SET BY PROGRAM)" and "ORIGINAL" send "06". No name yields "061", so that
            // three-character code never reaches a frame through this method; the cinema names
            // follow the 0x0F + n rule, e.g. "Cinema Zoom 16" gives "1F".
            if (data.ToUpper() == "4:3")
                returnValue = "01";
            else if (data.ToUpper() == "FULL (16:9)")
                returnValue = "02";
            else if (data.ToUpper() == "FULL")
                returnValue = "82";
            else if (data.ToUpper() == "ZOOM")
                returnValue = "04";
            else if (data.ToUpper() == "ZOOM 2")
                returnValue = "05";
            else if (data.ToUpper() == "ORIGINAL (SET BY PROGRAM)")
                returnValue = "06";
            else if (data.ToUpper() == "ORIGINAL")
                returnValue = "06";
            else if (data.ToUpper() == "14:9")
                returnValue = "07";
            else if (data.ToUpper() == "JUST SCAN(1:1)")
                returnValue = "09";
            else if (data.ToUpper() == "FULL WIDE")
                returnValue = "0B";

            else if (data.ToUpper() == "CINEMA ZOOM 1")
                returnValue = "10";
            else if (data.ToUpper() == "CINEMA ZOOM 2")
                returnValue = "11";
            else if (data.ToUpper() == "CINEMA ZOOM 3")
                returnValue = "12";
            else if (data.ToUpper() == "CINEMA ZOOM 4")
                returnValue = "13";
            else if (data.ToUpper() == "CINEMA ZOOM 5")
                returnValue = "14";
            else if (data.ToUpper() == "CINEMA ZOOM 6")
                returnValue = "15";
            else if (data.ToUpper() == "CINEMA ZOOM 7")
                returnValue = "16";
            else if (data.ToUpper() == "CINEMA ZOOM 8")
                returnValue = "17";
            else if (data.ToUpper() == "CINEMA ZOOM 9")
                returnValue = "18";
            else if (data.ToUpper() == "CINEMA ZOOM 10")
                returnValue = "19";
            else if (data.ToUpper() == "CINEMA ZOOM 11")
                returnValue = "1A";
            else if (data.ToUpper() == "CINEMA ZOOM 12")
                returnValue = "1B";
            else if (data.ToUpper() == "CINEMA ZOOM 13")
                returnValue = "1C";
            else if (data.ToUpper() == "CINEMA ZOOM 14")
                returnValue = "1D";
            else if (data.ToUpper() == "CINEMA ZOOM 15")
                returnValue = "1E";
            else if (data.ToUpper() == "CINEMA ZOOM 16")
                returnValue = "1F";
            else if (data.ToUpper() == "TOP")
                returnValue = "27";
            else if (data.ToUpper() == "58:9")
                returnValue = "21";
            else if(data.ToUpper()=="16:4")
                returnValue="29";
            else if (data.ToUpper() == "VERTICAL ZOOM")
                returnValue = "30";
            else if (data.ToUpper() == "ALL-DIRECTION ZOOM")
                returnValue = "31";

            return returnValue;
        }

        /// <summary>
        /// Reads the model's command file and returns one list of the aspect-ratio codes the model
        /// supports, filtered by request.Platform and sometimes by ModelName. The outer list always
        /// has exactly one element; its inner list may be full, empty, partial or null, depending
        /// on where reading stopped.
        /// </summary>
        public static object GetParameters(MDMControlRequest request)
        {
            IList<IList<string>> entireList = new List<IList<string>>();
            IList<string> subList = new List<string>();

            try
            {
                // An empty CmdPath means the cmd folder under the current directory. The file
                // opened is that folder, a backslash, ModelName and ".cmd", e.g. cmd\ABC.cmd for
                // model ABC; a missing file throws here and the catch returns an empty inner list.
                string path = request.CmdPath == "" ? System.IO.Directory.GetCurrentDirectory() + "\\cmd" : request.CmdPath;
                // The reader is disposed once the loop below ends.
                System.IO.StreamReader file = new System.IO.StreamReader(path + "\\" + request.ModelName + ".cmd");
                string line;
                // cinemaValue lives outside the line loop, so a "10" seen on one kc line still
                // pairs with a "1F" on a later line.
                string cinemaValue = "";

                if (request != null)
                {
                    using (file)
                    while ((line = file.ReadLine()) != null)
                    {
                        // The test uses Contains, so any line holding "kc:" anywhere is parsed,
                        // not only lines that start with it.
                        if (line.Contains("kc:"))
                        {
                            string value = "";
                            char[] breaker = { ':' };
                            string[] words = line.Split(breaker);
                            // value ends as the last odd-indexed piece. For example,
                            // "kc:0104061F:" splits into "kc", "0104061F" and "", giving
                            // "0104061F".
                            for (int j = 0; j < words.Length; j++)
                            {
                                if (j % 2 != 0)
                                    value = words[j];
                            }

                            // Walks value two characters at a time. An odd length makes the last
                            // Substring throw, and the empty catch below then returns whatever was
                            // gathered so far.
                            for (int i = 0; i < value.Length; i = i + 2)
                            {
                                string strVal = value.Substring(i, 2);

                                // Platform "00" keeps 01, 02, 04, 06 and 09 and expands the cinema
                                // range. iswebOS30Model is false for any code starting with "0",
                                // so 06 stays "06" here.
                                if (request.Platform.Equals("00"))
                                {
                                    if (strVal.Equals("01") || strVal.Equals("02"))
                                        subList.Add(strVal);

                                    if (strVal.Equals("09"))
                                        subList.Add(strVal);

                                    if (strVal.Equals("04"))
                                        subList.Add(strVal);

                                    if (strVal.Equals("06"))
                                    {
                                        if (request.iswebOS30Model(request.Platform))
                                            subList.Add("061");
                                        else
                                            subList.Add(strVal);
                                    }

                                    // A lone "10" adds nothing. It only arms the expansion below,
                                    // and codes 11 to 1E in the file are skipped.
                                    if (strVal.Equals("10"))
                                        cinemaValue = strVal;

                                    // When "1F" follows an earlier "10", all sixteen cinema codes
                                    // 10 to 1F are added in order. For example, "01101F" yields 01
                                    // and then 10, 11, …, 1F, 17 entries in all.
                                    if (strVal == "1F" && cinemaValue == "10")
                                    {
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 1"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 2"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 3"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 4"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 5"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 6"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 7"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 8"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 9"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 10"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 11"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 12"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 13"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 14"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 15"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 16"));
                                    }
                                }
                                else if (request.Platform.Equals("01") || request.Platform.Equals("06"))
                                {
                                    // Platforms "01" and "06" apply the same filter as "00", with
                                    // 06 again kept as "06".
                                    if (strVal.Equals("01") || strVal.Equals("02"))
                                        subList.Add(strVal);

                                    if (strVal.Equals("04"))
                                        subList.Add(strVal);

                                    if (strVal.Equals("06"))
                                    {
                                        if (request.iswebOS30Model(request.Platform))
                                            subList.Add("061");
                                        else
                                            subList.Add(strVal);
                                    }

                                    if (strVal.Equals("09"))
                                        subList.Add(strVal);

                                    if (strVal.Equals("10"))
                                        cinemaValue = strVal;

                                    if (strVal == "1F" && cinemaValue == "10")
                                    {
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 1"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 2"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 3"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 4"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 5"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 6"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 7"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 8"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 9"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 10"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 11"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 12"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 13"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 14"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 15"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 16"));
                                    }

                                    // BL1D models get "061" right after the "06" added above, so
                                    // both codes appear.
                                    if (request.ModelName.Contains("BL1D") && strVal.Equals("06"))
                                    {
                                        subList.Add("061");
                                    }

                                }
                                else if (request.Platform.Equals("02") || request.Platform.Equals("07"))
                                    subList.Add(strVal);
                                else if (request.Platform.Equals("03") || request.Platform.Equals("08"))
                                {
                                    // Platforms "02" and "07", in the branch just above, keep
                                    // every pair unchanged. For "03" and "08", an 86BH model keeps
                                    // 06 and 21 through this check; iswebOS30Model is false for
                                    // these codes, so strVal is added as is. Other models keep 21
                                    // through the else.
                                    if (request.ModelName.Contains("86BH") && (strVal.Equals("06") || strVal.Equals("21")))
                                    {
                                        if (request.iswebOS30Model(request.Platform))
                                            subList.Add("061");
                                        else
                                            subList.Add(strVal);
                                    }
                                    else if (strVal.Equals("21"))
                                        subList.Add(strVal);

                                    if (strVal.Equals("01") || strVal.Equals("02"))
                                        subList.Add(strVal);

                                    // 88BH and LS95A models get "061" for 06, and the 06 check
                                    // further down adds plain "06" as well. Both codes therefore
                                    // appear, "061" first.
                                    if ((request.ModelName.Contains("88BH") || request.ModelName.Contains("LS95A")) && strVal.Equals("06"))
                                        subList.Add("061");

                                    if (strVal.Equals("04"))
                                        subList.Add(strVal);

                                    // 86BH is excluded here because the first check already added
                                    // its 06.
                                    if (strVal.Equals("06")&&!(request.ModelName.Contains("86BH")))
                                    {
                                        if (request.iswebOS30Model(request.Platform))
                                            subList.Add("061");
                                        else
                                            subList.Add(strVal);
                                    }

                                    // 09 is kept for every model on platforms "03" and "08".
                                    if (strVal.Equals("09"))
                                        subList.Add(strVal);

                                    if (strVal.Equals("10"))
                                        cinemaValue = strVal;

                                    if (strVal == "1F" && cinemaValue == "10")
                                    {
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 1"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 2"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 3"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 4"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 5"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 6"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 7"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 8"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 9"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 10"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 11"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 12"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 13"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 14"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 15"));
                                        subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 16"));
                                    }

                                    if (request.ModelName.Contains("WEC-CB"))
                                    {
                                        if (strVal.Equals("09"))
                                            subList.Add(strVal);
                                    }


                                }

                                else if (request.iswebOS30Model(request.Platform))
                                {
                                    // Codes starting with "1" reach this branch and keep only 01,
                                    // 02, 06, 30 and 31, with 06 sent as "061". Cinema codes and
                                    // 04 are dropped.
                                    if (strVal.Equals("01") || strVal.Equals("02") || strVal.Equals("06") || strVal.Equals("30") || strVal.Equals("31"))
                                    {
                                        if (strVal.Equals("06"))
                                            subList.Add("061");
                                        else
                                            subList.Add(strVal);
                                    }
                                }

                                else
                                {
                                    // Platform "04" discards everything: subList becomes null and
                                    // the pair loop stops. A later kc line then throws on the null
                                    // list, which the catch swallows, so the result carries null
                                    // in place of a list.
                                    if (request.Platform.Equals("04"))
                                    {
                                        subList = null;
                                        break;
                                    }

                                    else if (request.Platform.Equals("05"))
                                    {
                                        // Platform "05" uses the same filter as "00". No code
                                        // reaching this branch starts with "1", so 06 stays "06".
                                        if (strVal.Equals("01") || strVal.Equals("02"))
                                            subList.Add(strVal);

                                        if (strVal.Equals("09"))
                                            subList.Add(strVal);

                                        if (strVal.Equals("04"))
                                            subList.Add(strVal);

                                        if (strVal.Equals("06"))
                                        {
                                            if (request.iswebOS30Model(request.Platform))
                                                subList.Add("061");
                                            else
                                                subList.Add(strVal);
                                        }

                                        if (strVal.Equals("10"))
                                            cinemaValue = strVal;

                                        if (strVal == "1F" && cinemaValue == "10")
                                        {
                                            subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 1"));
                                            subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 2"));
                                            subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 3"));
                                            subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 4"));
                                            subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 5"));
                                            subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 6"));
                                            subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 7"));
                                            subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 8"));
                                            subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 9"));
                                            subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 10"));
                                            subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 11"));
                                            subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 12"));
                                            subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 13"));
                                            subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 14"));
                                            subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 15"));
                                            subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 16"));
                                        }
                                    }

                                    else
                                    {
                                        // Any other platform code of at least one character gets
                                        // the same filter. An empty Platform makes iswebOS30Model
                                        // throw before this point, and the catch absorbs that.
                                        if (strVal.Equals("01") || strVal.Equals("02"))
                                            subList.Add(strVal);

                                        if (strVal.Equals("09"))
                                            subList.Add(strVal);

                                        if (strVal.Equals("04"))
                                            subList.Add(strVal);

                                        if (strVal.Equals("06"))
                                        {
                                            if (request.iswebOS30Model(request.Platform))
                                                subList.Add("061");
                                            else
                                                subList.Add(strVal);
                                        }

                                        if (strVal.Equals("10"))
                                            cinemaValue = strVal;

                                        if (strVal == "1F" && cinemaValue == "10")
                                        {
                                            subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 1"));
                                            subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 2"));
                                            subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 3"));
                                            subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 4"));
                                            subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 5"));
                                            subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 6"));
                                            subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 7"));
                                            subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 8"));
                                            subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 9"));
                                            subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 10"));
                                            subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 11"));
                                            subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 12"));
                                            subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 13"));
                                            subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 14"));
                                            subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 15"));
                                            subList.Add(ConvertAspectRatioMDMToCLI("CINEMA ZOOM 16"));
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
            // This line runs after success and after any exception, including a missing file, so
            // callers must handle an empty, partial or null inner list.
            entireList.Add(subList);
            return entireList;
        }
    }
}
