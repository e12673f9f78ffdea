/*
 * Translates aspect-ratio choices between display names and the two-character hex codes sent under
 * command code kc, and builds the list of ratios a device model offers. HandleRequest turns a
 * SetValue request's Settings name into its code, or uses "ff" for any other command, and hands it
 * to Helper.HandleRequest, which frames it. GetParameters reads the model's .cmd file, takes the
 * code string from the kc line and maps each two-character code back to a name through
 * ConvertAspectRatioCLIToMDM. Which codes are kept depends on request.Platform and ModelName. The
 * two converters are near inverses but not exact ones.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;
using System.Net.Sockets;
using System.IO;


namespace SuperSignControl.DotnetLib.Features
{
    public class AspectRatio
    {
        /// <summary>
        /// Command code passed to Helper for every frame built here; GetParameters matches the same
        /// text through its own "kc:" literal, so the two must change together.
        /// </summary>
        private static string _commandCode = "kc";

        #region For the Development Function.

        /// <summary>
        /// With Command SetValue and Settings "TXT_ZOOM", cliData is "04"; with Protocol 1 and
        /// SetID 1, Helper sets request.CLI to "kc 01 04\r" and returns the same characters as the
        /// frame. Any other command, including GetValue, sends "ff".
        /// </summary>
        public static string HandleRequest(MDMControlRequest request)
        {
            string cliData;

            if (request.Command == MDMControlCommand.SetValue)
                cliData = ConvertAspectRatioMDMToCLI(request.Settings);
            else
                cliData = "ff";

            return Helper.HandleRequest(request, _commandCode, cliData); ;

        }
        /// <summary>
        /// Maps a code to its display name, ignoring letter case, so "0b" and "0B" both give
        /// TXT_FULL_WIDE. Codes without a case return null, and a null argument throws from
        /// ToUpper. "061" is not a two-character code: GetParameters passes it literally to get
        /// TXT_ORIGINAL_ARC, which shares code 06 with TXT_ORIGINAL.
        /// </summary>
        private static string ConvertAspectRatioCLIToMDM(string data)
        {
            string str = null;
            switch (data.ToUpper())
            {
                case "01":
                    str = "4:3";
                    break;

                case "02":
                    str = "16:9/TXT_FULL";
                    break;

                case "82":
                    str = "TXT_FULL";
                    break;

                case "04":
                    str = "TXT_ZOOM";
                    break;

                case "05":
                    str = "TXT_ZOOM2";
                    break;

                case "06":
                    str = "TXT_ORIGINAL";
                    break;

                case "061":
                    str = "TXT_ORIGINAL_ARC";
                    break;
                case "07":
                    str = "14:9";
                    break;

                case "09":
                    str = "TXT_JUST_SCAN";
                    break;

                case "0B":
                    str = "TXT_FULL_WIDE";
                    break;

                case "10":
                    str = "TXT_CINEMA_ZOOM1";
                    break;

                case "11":
                    str = "TXT_CINEMA_ZOOM2";
                    break;

                case "12":
                    str = "TXT_CINEMA_ZOOM3";
                    break;

                case "13":
                    str = "TXT_CINEMA_ZOOM4";
                    break;

                case "14":
                    str = "TXT_CINEMA_ZOOM5";
                    break;

                case "15":
                    str = "TXT_CINEMA_ZOOM6";
                    break;

                case "16":
                    str = "TXT_CINEMA_ZOOM7";
                    break;

                case "17":
                    str = "TXT_CINEMA_ZOOM8";
                    break;

                case "18":
                    str = "TXT_CINEMA_ZOOM9";
                    break;

                case "19":
                    str = "TXT_CINEMA_ZOOM10";
                    break;

                case "1A":
                    str = "TXT_CINEMA_ZOOM11";
                    break;

                case "1B":
                    str = "TXT_CINEMA_ZOOM12";
                    break;

                case "1C":
                    str = "TXT_CINEMA_ZOOM13";
                    break;

                case "1D":
                    str = "TXT_CINEMA_ZOOM14";
                    break;

                case "1E":
                    str = "TXT_CINEMA_ZOOM15";
                    break;

                case "1F":
                    str = "TXT_CINEMA_ZOOM16";
                    break;

                case "21":
                    str = "58:9";
                    break;

                case "27":
                    str = "TOP";
                    break;
                case "29":
                    str = "16:4";
                    break;
                case "30":
                    str = "Vertical Zoom";
                    break;

                case "31":
                    str = "All-Direction Zoom";
                    break;

            }
            // A null result is added to the list as is where GetParameters converts every pair, as
            // on platforms 02 and 07.
            return str;
        }

        /// <summary>
        /// Reverse of ConvertAspectRatioCLIToMDM, case-insensitive. Both TXT_ORIGINAL and
        /// TXT_ORIGINAL_ARC map to 06; "16:9/TXT_FULL" maps to 02 and the bare TXT_FULL maps to
        /// 82. Unknown names return null, which makes Helper throw on data.Length.
        /// </summary>
        private static string ConvertAspectRatioMDMToCLI(string data)
        {
            // Each comparison upper-cases data again. Because TXT_ORIGINAL_ARC also yields 06, a
            // name sent through here reads back through ConvertAspectRatioCLIToMDM as
            // TXT_ORIGINAL.
            string str = null;
            if (data.ToUpper() == "4:3") { str = "01"; }

            else if (data.ToUpper() == "16:9/TXT_FULL") { str = "02"; }
            else if (data.ToUpper() == "TXT_FULL") { str = "82"; }
            else if (data.ToUpper() == "TXT_ZOOM") { str = "04"; }
            else if (data.ToUpper() == "TXT_ZOOM2") { str = "05"; }
            else if (data.ToUpper() == "TXT_ORIGINAL") { str = "06"; }
            else if (data.ToUpper() == "TXT_ORIGINAL_ARC") { str = "06"; }
            else if (data.ToUpper() == "14:9") { str = "07"; }
            else if (data.ToUpper() == "TXT_JUST_SCAN") { str = "09"; }
            else if (data.ToUpper() == "TXT_FULL_WIDE") { str = "0B"; }
            else if (data.ToUpper() == "TXT_CINEMA_ZOOM1") { str = "10"; }
            else if (data.ToUpper() == "TXT_CINEMA_ZOOM2") { str = "11"; }
            else if (data.ToUpper() == "TXT_CINEMA_ZOOM3") { str = "12"; }
            else if (data.ToUpper() == "TXT_CINEMA_ZOOM4") { str = "13"; }
            else if (data.ToUpper() == "TXT_CINEMA_ZOOM5") { str = "14"; }
            else if (data.ToUpper() == "TXT_CINEMA_ZOOM6") { str = "15"; }
            else if (data.ToUpper() == "TXT_CINEMA_ZOOM7") { str = "16"; }
            else if (data.ToUpper() == "TXT_CINEMA_ZOOM8") { str = "17"; }
            else if (data.ToUpper() == "TXT_CINEMA_ZOOM9") { str = "18"; }
            else if (data.ToUpper() == "TXT_CINEMA_ZOOM10") { str = "19"; }
            else if (data.ToUpper() == "TXT_CINEMA_ZOOM11") { str = "1A"; }
            else if (data.ToUpper() == "TXT_CINEMA_ZOOM12") { str = "1B"; }
            else if (data.ToUpper() == "TXT_CINEMA_ZOOM13") { str = "1C"; }
            else if (data.ToUpper() == "TXT_CINEMA_ZOOM14") { str = "1D"; }
            else if (data.ToUpper() == "TXT_CINEMA_ZOOM15") { str = "1E"; }
            else if (data.ToUpper() == "TXT_CINEMA_ZOOM16") { str = "1F"; }
            else if (data.ToUpper() == "TOP") { str = "27"; }
            else if (data.ToUpper() == "58:9") { str = "21"; }
            else if (data.ToUpper() == "16:4") { str = "29"; }
            else if (data.ToUpper() == "VERTICAL ZOOM") { str = "30"; }
            else if (data.ToUpper() == "ALL-DIRECTION ZOOM") { str = "31"; }
            return str;
        }
        #endregion

        #region For the OSD Function.

        /// <summary>
        /// Returns a list holding exactly one inner list: the names the model supports, in the
        /// order their codes appear in its .cmd file, or null for platform 04. Any exception is
        /// caught, such as a missing file, an odd-length code string or a null Platform, and
        /// whatever items held at that moment is returned.
        /// </summary>
        public static object GetParameters(MDMControlRequest request)
        {
            IList<IList<string>> listOfLists = new List<IList<string>>();
            IList<string> items = new List<string>();

            try
            {
                // The path is the current working directory, a cmd folder and ModelName plus
                // ".cmd", joined with backslashes, so it depends on where the process was started.
                StreamReader strmrdr = new StreamReader((System.IO.Directory.GetCurrentDirectory() + "\\cmd") + "\\" + request.ModelName + ".cmd");
                string linestr;

                // Declared outside the line loop, so a 10 seen on an earlier kc line still enables
                // the 1F expansion on a later one.
                string supInfoNo = "";

                if (request != null)
                {
                    while ((linestr = strmrdr.ReadLine()) != null)
                    {
                        // Any line containing "kc:" is used, wherever that text sits in the line,
                        // and every such line adds to the same list.
                        if (linestr.Contains("kc:"))
                        {
                            string data = "";

                            var splitstr = new[] { ':' };
                            char[] delimiters = splitstr;
                            // Splits on ':' and keeps the last piece at an odd index: "kc:010204"
                            // gives "010204", and "ab:cd:kc:0102" gives ab, cd, kc, 0102, where
                            // 0102 at index 3 overwrites cd at index 1.
                            string[] split = linestr.Split(delimiters);
                            for (int i = 0; i < split.Length; ++i)
                                if ((i % 2) != 0)
                                    data = split[i];

                            // Codes are read two characters at a time, and an odd-length string
                            // makes the last Substring throw into the outer catch. Example for
                            // Platform "00": "01020410061F" gives 4:3, 16:9/TXT_FULL, TXT_ZOOM,
                            // TXT_ORIGINAL, then TXT_CINEMA_ZOOM1 to TXT_CINEMA_ZOOM16.
                            for (int j = 0; j < data.Length; j += 2)
                            {
                                string str = data.Substring(j, 2);


                                // Platform 00 keeps only 01, 02, 09, 04, 06 and the 10 to 1F
                                // cinema-zoom group; codes such as 07 or 21 are skipped.
                                if (request.Platform.Equals("00"))
                                {

                                    if (str.Equals("01") || str.Equals("02"))
                                        items.Add(ConvertAspectRatioCLIToMDM(str));

                                    if (str.Equals("09"))
                                        items.Add(ConvertAspectRatioCLIToMDM(str));

                                    if (str.Equals("04"))
                                        items.Add(ConvertAspectRatioCLIToMDM(str));
                                    if (str.Equals("06"))
                                    {
                                        if (request.iswebOS30Model(request.Platform))
                                            items.Add(ConvertAspectRatioCLIToMDM("061"));
                                        else
                                            items.Add(ConvertAspectRatioCLIToMDM(str));

                                    }
                                    // Codes 11 to 1E are never matched one by one in the filtering
                                    // branches; the sixteen cinema-zoom names are added together
                                    // only when 10 appears before 1F, and 1F without an earlier 10
                                    // adds nothing.
                                    if (str.Equals("10"))
                                        supInfoNo = str;
                                    if (str == "1F" && supInfoNo == "10")
                                    {
                                        items.Add("TXT_CINEMA_ZOOM1");
                                        items.Add("TXT_CINEMA_ZOOM2");
                                        items.Add("TXT_CINEMA_ZOOM3");
                                        items.Add("TXT_CINEMA_ZOOM4");
                                        items.Add("TXT_CINEMA_ZOOM5");
                                        items.Add("TXT_CINEMA_ZOOM6");
                                        items.Add("TXT_CINEMA_ZOOM7");
                                        items.Add("TXT_CINEMA_ZOOM8");
                                        items.Add("TXT_CINEMA_ZOOM9");
                                        items.Add("TXT_CINEMA_ZOOM10");
                                        items.Add("TXT_CINEMA_ZOOM11");
                                        items.Add("TXT_CINEMA_ZOOM12");
                                        items.Add("TXT_CINEMA_ZOOM13");
                                        items.Add("TXT_CINEMA_ZOOM14");
                                        items.Add("TXT_CINEMA_ZOOM15");
                                        items.Add("TXT_CINEMA_ZOOM16");
                                    }
                                }
                                else if (request.Platform.Equals("01") || request.Platform.Equals("06"))
                                {
                                    if (str.Equals("01") || str.Equals("02"))
                                        items.Add(ConvertAspectRatioCLIToMDM(str));

                                    if (str.Equals("04"))
                                        items.Add(ConvertAspectRatioCLIToMDM(str));

                                    if (str.Equals("06"))
                                    {
                                        if (request.iswebOS30Model(request.Platform))
                                            items.Add(ConvertAspectRatioCLIToMDM("061"));
                                        else
                                            items.Add(ConvertAspectRatioCLIToMDM(str));

                                    }
                                    if (str.Equals("09"))
                                        items.Add(ConvertAspectRatioCLIToMDM(str));

                                    if (str.Equals("10"))
                                        supInfoNo = str;
                                    if (str == "1F" && supInfoNo == "10")
                                    {
                                        items.Add("TXT_CINEMA_ZOOM1");
                                        items.Add("TXT_CINEMA_ZOOM2");
                                        items.Add("TXT_CINEMA_ZOOM3");
                                        items.Add("TXT_CINEMA_ZOOM4");
                                        items.Add("TXT_CINEMA_ZOOM5");
                                        items.Add("TXT_CINEMA_ZOOM6");
                                        items.Add("TXT_CINEMA_ZOOM7");
                                        items.Add("TXT_CINEMA_ZOOM8");
                                        items.Add("TXT_CINEMA_ZOOM9");
                                        items.Add("TXT_CINEMA_ZOOM10");
                                        items.Add("TXT_CINEMA_ZOOM11");
                                        items.Add("TXT_CINEMA_ZOOM12");
                                        items.Add("TXT_CINEMA_ZOOM13");
                                        items.Add("TXT_CINEMA_ZOOM14");
                                        items.Add("TXT_CINEMA_ZOOM15");
                                        items.Add("TXT_CINEMA_ZOOM16");
                                    }
                                    if (request.ModelName.Contains("BL1D") && str.Equals("06"))
                                    {
                                        items.Add(ConvertAspectRatioCLIToMDM("061"));
                                    }
                                }
                                else if ((request.Platform.Equals("02")) || request.Platform.Equals("07"))
                                {
                                    items.Add(ConvertAspectRatioCLIToMDM(str));

                                }
                                else if ((request.Platform.Equals("03")) || request.Platform.Equals("08"))
                                {
                                     if (request.ModelName.Contains("86BH") && (str.Equals("06") || str.Equals("21")))
                                     {
                                         if (request.iswebOS30Model(request.Platform))
                                             items.Add(ConvertAspectRatioCLIToMDM("061"));
                                         else
                                             items.Add(ConvertAspectRatioCLIToMDM(str));
                                     }
                                     else if (str.Equals("21"))
                                     {
                                         items.Add(ConvertAspectRatioCLIToMDM(str));
                                     }

                                     if (str.Equals("01") || str.Equals("02"))
                                         items.Add(ConvertAspectRatioCLIToMDM(str));

                                     // Models containing 88BH or LS95A get TXT_ORIGINAL_ARC here
                                     // for 06, and then TXT_ORIGINAL from the block below, in that
                                     // order.
                                     if (request.ModelName.Contains("88BH") || request.ModelName.Contains("LS95A"))
                                     {
                                         if (str.Equals("06"))
                                         {
                                             items.Add(ConvertAspectRatioCLIToMDM("061"));
                                         }
                                     }
                                     if (str.Equals("04"))
                                         items.Add(ConvertAspectRatioCLIToMDM(str));

                                     if (str.Equals("06") && !(request.ModelName.Contains("86BH")))
                                     {
                                         if (request.iswebOS30Model(request.Platform))
                                             items.Add(ConvertAspectRatioCLIToMDM("061"));
                                         else
                                             items.Add(ConvertAspectRatioCLIToMDM(str));
                                     }

                                     if (str.Equals("09"))
                                         items.Add(ConvertAspectRatioCLIToMDM(str));

                                     if (str.Equals("10"))
                                         supInfoNo = str;
                                     if (str == "1F" && supInfoNo == "10")
                                     {
                                         items.Add("TXT_CINEMA_ZOOM1");
                                         items.Add("TXT_CINEMA_ZOOM2");
                                         items.Add("TXT_CINEMA_ZOOM3");
                                         items.Add("TXT_CINEMA_ZOOM4");
                                         items.Add("TXT_CINEMA_ZOOM5");
                                         items.Add("TXT_CINEMA_ZOOM6");
                                         items.Add("TXT_CINEMA_ZOOM7");
                                         items.Add("TXT_CINEMA_ZOOM8");
                                         items.Add("TXT_CINEMA_ZOOM9");
                                         items.Add("TXT_CINEMA_ZOOM10");
                                         items.Add("TXT_CINEMA_ZOOM11");
                                         items.Add("TXT_CINEMA_ZOOM12");
                                         items.Add("TXT_CINEMA_ZOOM13");
                                         items.Add("TXT_CINEMA_ZOOM14");
                                         items.Add("TXT_CINEMA_ZOOM15");
                                         items.Add("TXT_CINEMA_ZOOM16");
                                     }
                                     // A ModelName containing WEC-CB adds TXT_JUST_SCAN again for
                                     // 09, after the entry added just above.
                                     if (request.ModelName.Contains("WEC-CB") && str.Equals("09"))
                                     {
                                         items.Add(ConvertAspectRatioCLIToMDM(str));
                                     }

                                }
                                else if (request.iswebOS30Model(request.Platform))
                                {
                                    if ((str.Equals("01") || str.Equals("02") || str.Equals("06") || str.Equals("30") || str.Equals("31")))
                                        if (str.Equals("06"))
                                        {
                                            items.Add(ConvertAspectRatioCLIToMDM("061"));
                                        }
                                        else
                                        {
                                            items.Add(ConvertAspectRatioCLIToMDM(str));
                                        }
                                }
                                else
                                {
                                    // For platform 04, each kc line sets items to null and leaves
                                    // its pair loop at once, so the result holds a single null
                                    // entry.
                                    if (request.Platform.Equals("04"))
                                    {
                                        items = null;
                                        break;
                                    }
                                    else if (request.Platform.Equals("05"))
                                    {
                                        if (str.Equals("01") || str.Equals("02"))
                                            items.Add(ConvertAspectRatioCLIToMDM(str));

                                        if (str.Equals("09"))
                                            items.Add(ConvertAspectRatioCLIToMDM(str));

                                        if (str.Equals("04"))
                                            items.Add(ConvertAspectRatioCLIToMDM(str));

                                        if (str.Equals("06"))
                                        {
                                            if (request.iswebOS30Model(request.Platform))
                                                items.Add(ConvertAspectRatioCLIToMDM("061"));
                                            else
                                                items.Add(ConvertAspectRatioCLIToMDM(str));

                                        }

                                        if (str.Equals("10"))
                                            supInfoNo = str;
                                        if (str == "1F" && supInfoNo == "10")
                                        {
                                            items.Add("TXT_CINEMA_ZOOM1");
                                            items.Add("TXT_CINEMA_ZOOM2");
                                            items.Add("TXT_CINEMA_ZOOM3");
                                            items.Add("TXT_CINEMA_ZOOM4");
                                            items.Add("TXT_CINEMA_ZOOM5");
                                            items.Add("TXT_CINEMA_ZOOM6");
                                            items.Add("TXT_CINEMA_ZOOM7");
                                            items.Add("TXT_CINEMA_ZOOM8");
                                            items.Add("TXT_CINEMA_ZOOM9");
                                            items.Add("TXT_CINEMA_ZOOM10");
                                            items.Add("TXT_CINEMA_ZOOM11");
                                            items.Add("TXT_CINEMA_ZOOM12");
                                            items.Add("TXT_CINEMA_ZOOM13");
                                            items.Add("TXT_CINEMA_ZOOM14");
                                            items.Add("TXT_CINEMA_ZOOM15");
                                            items.Add("TXT_CINEMA_ZOOM16");
                                        }
                                    }
                                    else
                                    {
                                        if (str.Equals("01") || str.Equals("02"))
                                            items.Add(ConvertAspectRatioCLIToMDM(str));

                                        if (str.Equals("09"))
                                            items.Add(ConvertAspectRatioCLIToMDM(str));

                                        if (str.Equals("04"))
                                            items.Add(ConvertAspectRatioCLIToMDM(str));

                                        if (str.Equals("06"))
                                        {
                                            if (request.iswebOS30Model(request.Platform))
                                                items.Add(ConvertAspectRatioCLIToMDM("061"));
                                            else
                                                items.Add(ConvertAspectRatioCLIToMDM(str));

                                        }

                                        if (str.Equals("10"))
                                            supInfoNo = str;
                                        if (str == "1F" && supInfoNo == "10")
                                        {
                                            items.Add("TXT_CINEMA_ZOOM1");
                                            items.Add("TXT_CINEMA_ZOOM2");
                                            items.Add("TXT_CINEMA_ZOOM3");
                                            items.Add("TXT_CINEMA_ZOOM4");
                                            items.Add("TXT_CINEMA_ZOOM5");
                                            items.Add("TXT_CINEMA_ZOOM6");
                                            items.Add("TXT_CINEMA_ZOOM7");
                                            items.Add("TXT_CINEMA_ZOOM8");
                                            items.Add("TXT_CINEMA_ZOOM9");
                                            items.Add("TXT_CINEMA_ZOOM10");
                                            items.Add("TXT_CINEMA_ZOOM11");
                                            items.Add("TXT_CINEMA_ZOOM12");
                                            items.Add("TXT_CINEMA_ZOOM13");
                                            items.Add("TXT_CINEMA_ZOOM14");
                                            items.Add("TXT_CINEMA_ZOOM15");
                                            items.Add("TXT_CINEMA_ZOOM16");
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
            // Exactly one entry is added: a full list, a partial one after an exception, an empty
            // one when no kc line exists, or null.
            listOfLists.Add(items);
            return listOfLists;
        }
        #endregion

    }
}
