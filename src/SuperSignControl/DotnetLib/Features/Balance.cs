/*
 * Maps a setting on a scale from L50 down to L1, then 0, then R1 up to R50, onto a two-character
 * code and back, and uses that mapping to build commands and option lists. HandleRequest converts
 * a SetValue request's settings into a code through ConvertBalanceMDMToCLI, or uses "ff" for any
 * other command, and passes it with the fixed command code to DriverHelper.Helper.HandleRequest.
 * GetParameters reads the model's .cmd file, finds lines holding "kt:", and returns either every
 * code in scale order or null when a matching line's value contains "NA". ConvertBalanceCLIToMDM
 * maps the other way, for strings shaped like "KT.DATA1.xx". The only state is the static command
 * code, so the methods can be called in any order.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Linq;
using SuperSignControl.DotnetLib.Common;

namespace SuperSignControl.DotnetLib.Features
{
   /// <summary>
   /// Has only static members and no instance state, so callers never need an instance.
   /// </summary>
   public class Balance
    {
        /// <summary>
        /// Command code sent with every request from HandleRequest. Its letters match the "kt:"
        /// marker that GetParameters searches for and, upper-cased, the "KT.DATA1." prefix that
        /// ConvertBalanceCLIToMDM expects. The field is static and not readonly, so an assignment
        /// anywhere in the class would change the code for every later request.
        /// </summary>
        private static String _commandCode = "kt";
       
        /// <summary>
        /// Builds the data part of a command and leaves the rest to the shared helper, returning
        /// whatever string that helper returns. Only a SetValue command reads request.Settings; any
        /// other command ignores the settings and sends "ff".
        /// </summary>
        public static String HandleRequest(MDMControlRequest request)
        {
            // Settings must be one of the 101 scale values, in any letter case; for example "r1"
            // becomes "33". Anything else, such as "L51" or "R0", converts to null, and that null
            // is passed on as the data. A null Settings on a SetValue request throws a
            // NullReferenceException inside the conversion, before the helper is reached.
            String data = (MDMControlCommand.SetValue == request.Command) ? ConvertBalanceMDMToCLI(request.Settings) : "ff";
            // The fully qualified name reaches the helper in the DriverHelper namespace; the
            // request, the fixed command code and the data string are passed through unchanged.
            return SuperSignControl.DotnetLib.DriverHelper.Helper.HandleRequest(request, _commandCode, data);
        }

       /// <summary>
       /// Reverse of ConvertBalanceMDMToCLI: takes a full string of the form KT.DATA1.xx and
       /// returns the matching scale value. Both tables pair the same codes with the same values,
       /// so ConvertBalanceCLIToMDM("KT.DATA1." + ConvertBalanceMDMToCLI(v)) gives back v,
       /// upper-cased, for each of the 101 values; "l5" goes to "2D" and back to "L5".
       /// </summary>
       private static String ConvertBalanceCLIToMDM(String data)
        {
            // Stays null when no case matches, so the caller gets null for codes past 64, for any
            // other prefix, and for strings with extra characters such as a trailing space or line
            // break.
            String ret = null;
            // Upper-casing the whole input lets "kt.data1.0a" match the "KT.DATA1.0A" case; every
            // case label is upper-case, so without this a lower-case input would fall through to
            // null. A null argument throws a NullReferenceException here.
            switch(data.ToUpper())
            {
                // The codes count up by one step per case: 00 to 09, 0A to 0F, then 10 and so on.
                // Meanwhile the value moves one position along the scale from L50 toward L1, so
                // each step in code is one step along the scale.
                case ( "KT.DATA1.00"):
                    ret = "L50";
                    break;
                case ("KT.DATA1.01"):
                    ret = "L49";
                    break;
                case ("KT.DATA1.02"):
                    ret = "L48";
                    break;
                case ("KT.DATA1.03"):
                    ret = "L47";
                    break;
                case ("KT.DATA1.04"):
                    ret = "L46";
                    break;
                case ("KT.DATA1.05"):
                    ret = "L45";
                    break;
                case ("KT.DATA1.06"):
                    ret = "L44";
                    break;
                case ("KT.DATA1.07"):
                    ret = "L43";
                    break;
                case ("KT.DATA1.08"):
                    ret = "L42";
                    break;
                case ("KT.DATA1.09"):
                    ret = "L41";
                    break;
                // Letters A to F in the codes are upper-case only; the ToUpper call above is what
                // lets a lower-case letter in the input reach these cases.
                case ( "KT.DATA1.0A"):
                    ret = "L40";
                    break;
                case ("KT.DATA1.0B"):
                    ret = "L39";
                    break;
                case ("KT.DATA1.0C"):
                    ret = "L38";
                    break;
                case ("KT.DATA1.0D"):
                    ret = "L37";
                    break;
                case ("KT.DATA1.0E"):
                    ret = "L36";
                    break;
                case ("KT.DATA1.0F"):
                    ret = "L35";
                    break;
                case ( "KT.DATA1.10"):
                    ret = "L34";
                    break;
                case ("KT.DATA1.11"):
                    ret = "L33";
                    break;
                case ("KT.DATA1.12"):
                    ret = "L32";
                    break;
                case ("KT.DATA1.13"):
                    ret = "L31";
                    break;
                case ("KT.DATA1.14"):
                    ret = "L30";
                    break;
                case ("KT.DATA1.15"):
                    ret = "L29";
                    break;
                case ("KT.DATA1.16"):
                    ret = "L28";
                    break;
                case ("KT.DATA1.17"):
                    ret = "L27";
                    break;
                case ("KT.DATA1.18"):
                    ret = "L26";
                    break;
                case ("KT.DATA1.19"):
                    ret = "L25";
                    break;
                case ( "KT.DATA1.1A"):
                    ret = "L24";
                    break;
                case ("KT.DATA1.1B"):
                    ret = "L23";
                    break;
                case ("KT.DATA1.1C"):
                    ret = "L22";
                    break;
                case ("KT.DATA1.1D"):
                    ret = "L21";
                    break;
                case ("KT.DATA1.1E"):
                    ret = "L20";
                    break;
                case ("KT.DATA1.1F"):
                    ret = "L19";
                    break;
                case ( "KT.DATA1.20"):
                    ret = "L18";
                    break;
                case ("KT.DATA1.21"):
                    ret = "L17";
                    break;
                case ("KT.DATA1.22"):
                    ret = "L16";
                    break;
                case ("KT.DATA1.23"):
                    ret = "L15";
                    break;
                case ("KT.DATA1.24"):
                    ret = "L14";
                    break;
                case ("KT.DATA1.25"):
                    ret = "L13";
                    break;
                case ("KT.DATA1.26"):
                    ret = "L12";
                    break;
                case ("KT.DATA1.27"):
                    ret = "L11";
                    break;
                case ("KT.DATA1.28"):
                    ret = "L10";
                    break;
                case ("KT.DATA1.29"):
                    ret = "L9";
                    break;
                case ( "KT.DATA1.2A"):
                    ret = "L8";
                    break;
                case ("KT.DATA1.2B"):
                    ret = "L7";
                    break;
                case ("KT.DATA1.2C"):
                    ret = "L6";
                    break;
                case ("KT.DATA1.2D"):
                    ret = "L5";
                    break;
                case ("KT.DATA1.2E"):
                    ret = "L4";
                    break;
                case ("KT.DATA1.2F"):
                    ret = "L3";
                    break;
                case ( "KT.DATA1.30"):
                    ret = "L2";
                    break;
                case ("KT.DATA1.31"):
                    ret = "L1";
                    break;
                // Code 32 sits fifty steps after 00 and maps to the centre value "0". For example,
                // 2F is three steps before 32, so it maps to L3, and 35 is three steps after, so
                // it maps to R3.
                case ("KT.DATA1.32"):
                    ret = "0";
                    break;
                // From here the values run along the right side, from R1 at 33 up to R50 at the
                // last code, 64.
                case ("KT.DATA1.33"):
                    ret = "R1";
                    break;
                case ("KT.DATA1.34"):
                    ret = "R2";
                    break;
                case ("KT.DATA1.35"):
                    ret = "R3";
                    break;
                case ("KT.DATA1.36"):
                    ret = "R4";
                    break;
                case ("KT.DATA1.37"):
                    ret = "R5";
                    break;
                case ("KT.DATA1.38"):
                    ret = "R6";
                    break;
                case ("KT.DATA1.39"):
                    ret = "R7";
                    break;
                case ("KT.DATA1.3A"):
                    ret = "R8";
                    break;
                case ("KT.DATA1.3B"):
                    ret = "R9";
                    break;
                case ("KT.DATA1.3C"):
                    ret = "R10";
                    break;
                case ("KT.DATA1.3D"):
                    ret = "R11";
                    break;
                case ("KT.DATA1.3E"):
                    ret = "R12";
                    break;
                case ("KT.DATA1.3F"):
                    ret = "R13";
                    break;
                case ("KT.DATA1.40"):
                    ret = "R14";
                    break;
                case ("KT.DATA1.41"):
                    ret = "R15";
                    break;
                case ("KT.DATA1.42"):
                    ret = "R16";
                    break;
                case ("KT.DATA1.43"):
                    ret = "R17";
                    break;
                case ("KT.DATA1.44"):
                    ret = "R18";
                    break;
                case ("KT.DATA1.45"):
                    ret = "R19";
                    break;
                case ("KT.DATA1.46"):
                    ret = "R20";
                    break;
                case ("KT.DATA1.47"):
                    ret = "R21";
                    break;
                case ("KT.DATA1.48"):
                    ret = "R22";
                    break;
                case ("KT.DATA1.49"):
                    ret = "R23";
                    break;
                case ("KT.DATA1.4A"):
                    ret = "R24";
                    break;
                case ("KT.DATA1.4B"):
                    ret = "R25";
                    break;
                case ("KT.DATA1.4C"):
                    ret = "R26";
                    break;
                case ("KT.DATA1.4D"):
                    ret = "R27";
                    break;
                case ("KT.DATA1.4E"):
                    ret = "R28";
                    break;
                case ("KT.DATA1.4F"):
                    ret = "R29";
                    break;
                case ("KT.DATA1.50"):
                    ret = "R30";
                    break;
                case ("KT.DATA1.51"):
                    ret = "R31";
                    break;
                case ("KT.DATA1.52"):
                    ret = "R32";
                    break;
                case ("KT.DATA1.53"):
                    ret = "R33";
                    break;
                case ("KT.DATA1.54"):
                    ret = "R34";
                    break;
                case ("KT.DATA1.55"):
                    ret = "R35";
                    break;
                case ("KT.DATA1.56"):
                    ret = "R36";
                    break;
                case ("KT.DATA1.57"):
                    ret = "R37";
                    break;
                case ("KT.DATA1.58"):
                    ret = "R38";
                    break;
                case ("KT.DATA1.59"):
                    ret = "R39";
                    break;
                case ("KT.DATA1.5A"):
                    ret = "R40";
                    break;
                case ("KT.DATA1.5B"):
                    ret = "R41";
                    break;
                case ("KT.DATA1.5C"):
                    ret = "R42";
                    break;
                case ("KT.DATA1.5D"):
                    ret = "R43";
                    break;
                case ("KT.DATA1.5E"):
                    ret = "R44";
                    break;
                case ("KT.DATA1.5F"):
                    ret = "R45";
                    break;
                case ("KT.DATA1.60"):
                    ret = "R46";
                    break;
                case ("KT.DATA1.61"):
                    ret = "R47";
                    break;
                case ("KT.DATA1.62"):
                    ret = "R48";
                    break;
                case ("KT.DATA1.63"):
                    ret = "R49";
                    break;
                // 64 is the last code; anything beyond it, such as KT.DATA1.65, has no case and
                // yields null.
                case ("KT.DATA1.64"):
                    ret = "R50";
                    break;
            }
            // Returns null rather than throwing for an unrecognised string, so a null result is
            // the only sign that the input did not match.
            return ret;
        }
        /// <summary>
        /// Maps a scale value (L50 through L1, 0, or R1 through R50) to the two-character code used
        /// as command data. Matching ignores letter case but nothing else: a leading zero such as
        /// "L05", surrounding spaces, or a sign in front of 0 does not match and gives null.
        /// </summary>
        private static String ConvertBalanceMDMToCLI(String data)
        {
            // Remains null when no branch matches; HandleRequest then passes that null on as the
            // command data.
            String ret = null;
            // Each branch upper-cases the input again and compares it with one value, so finding a
            // value takes as many comparisons as its position in the chain, up to 101 for R50. The
            // chain follows the scale from L50 ("00") through "0" ("32") to R50 ("64"), the same
            // pairing as the switch above.
            if (data.ToUpper().Equals("L50"))
                ret = "00";
            else if (data.ToUpper().Equals("L49"))
                ret = "01";
            else if (data.ToUpper().Equals("L48"))
                ret = "02";
            else if (data.ToUpper().Equals("L47"))
                ret = "03";
            else if (data.ToUpper().Equals("L46"))
                ret = "04";
            else if (data.ToUpper().Equals("L45"))
                ret = "05";
            else if (data.ToUpper().Equals("L44"))
                ret = "06";
            else if (data.ToUpper().Equals("L43"))
                ret = "07";
            else if (data.ToUpper().Equals("L42"))
                ret = "08";
            else if (data.ToUpper().Equals("L41"))
                ret = "09";
            else if (data.ToUpper().Equals("L40"))
                ret = "0A";
            else if (data.ToUpper().Equals("L39"))
                ret = "0B";
            else if (data.ToUpper().Equals("L38"))
                ret = "0C";
            else if (data.ToUpper().Equals("L37"))
                ret = "0D";
            else if (data.ToUpper().Equals("L36"))
                ret = "0E";
            else if (data.ToUpper().Equals("L35"))
                ret = "0F";
            else if (data.ToUpper().Equals("L34"))
                ret = "10";
            else if (data.ToUpper().Equals("L33"))
                ret = "11";
            else if (data.ToUpper().Equals("L32"))
                ret = "12";
            else if (data.ToUpper().Equals("L31"))
                ret = "13";
            else if (data.ToUpper().Equals("L30"))
                ret = "14";
            else if (data.ToUpper().Equals("L29"))
                ret = "15";
            else if (data.ToUpper().Equals("L28"))
                ret = "16";
            else if (data.ToUpper().Equals("L27"))
                ret = "17";
            else if (data.ToUpper().Equals("L26"))
                ret = "18";
            else if (data.ToUpper().Equals("L25"))
                ret = "19";
            else if (data.ToUpper().Equals("L24"))
                ret = "1A";
            else if (data.ToUpper().Equals("L23"))
                ret = "1B";
            else if (data.ToUpper().Equals("L22"))
                ret = "1C";
            else if (data.ToUpper().Equals("L21"))
                ret = "1D";
            else if (data.ToUpper().Equals("L20"))
                ret = "1E";
            else if (data.ToUpper().Equals("L19"))
                ret = "1F";
            else if (data.ToUpper().Equals("L18"))
                ret = "20";
            else if (data.ToUpper().Equals("L17"))
                ret = "21";
            else if (data.ToUpper().Equals("L16"))
                ret = "22";
            else if (data.ToUpper().Equals("L15"))
                ret = "23";
            else if (data.ToUpper().Equals("L14"))
                ret = "24";
            else if (data.ToUpper().Equals("L13"))
                ret = "25";
            else if (data.ToUpper().Equals("L12"))
                ret = "26";
            else if (data.ToUpper().Equals("L11"))
                ret = "27";
            else if (data.ToUpper().Equals("L10"))
                ret = "28";
            else if (data.ToUpper().Equals("L9"))
                ret = "29";
            else if (data.ToUpper().Equals("L8"))
                ret = "2A";
            else if (data.ToUpper().Equals("L7"))
                ret = "2B";
            else if (data.ToUpper().Equals("L6"))
                ret = "2C";
            else if (data.ToUpper().Equals("L5"))
                ret = "2D";
            else if (data.ToUpper().Equals("L4"))
                ret = "2E";
            else if (data.ToUpper().Equals("L3"))
                ret = "2F";
            else if (data.ToUpper().Equals("L2"))
                ret = "30";
            else if (data.ToUpper().Equals("L1"))
                ret = "31";
            else if (data.ToUpper().Equals("0"))
                ret = "32";
            else if (data.ToUpper().Equals("R1"))
                ret = "33";
            else if (data.ToUpper().Equals("R2"))
                ret = "34";
            else if (data.ToUpper().Equals("R3"))
                ret = "35";
            else if (data.ToUpper().Equals("R4"))
                ret = "36";
            else if (data.ToUpper().Equals("R5"))
                ret = "37";
            else if (data.ToUpper().Equals("R6"))
                ret = "38";
            else if (data.ToUpper().Equals("R7"))
                ret = "39";
            else if (data.ToUpper().Equals("R8"))
                ret = "3A";
            else if (data.ToUpper().Equals("R9"))
                ret = "3B";
            else if (data.ToUpper().Equals("R10"))
                ret = "3C";
            else if (data.ToUpper().Equals("R11"))
                ret = "3D";
            else if (data.ToUpper().Equals("R12"))
                ret = "3E";
            else if (data.ToUpper().Equals("R13"))
                ret = "3F";
            else if (data.ToUpper().Equals("R14"))
                ret = "40";
            else if (data.ToUpper().Equals("R15"))
                ret = "41";
            else if (data.ToUpper().Equals("R16"))
                ret = "42";
            else if (data.ToUpper().Equals("R17"))
                ret = "43";
            else if (data.ToUpper().Equals("R18"))
                ret = "44";
            else if (data.ToUpper().Equals("R19"))
                ret = "45";
            else if (data.ToUpper().Equals("R20"))
                ret = "46";
            else if (data.ToUpper().Equals("R21"))
                ret = "47";
            else if (data.ToUpper().Equals("R22"))
                ret = "48";
            else if (data.ToUpper().Equals("R23"))
                ret = "49";
            else if (data.ToUpper().Equals("R24"))
                ret = "4A";
            else if (data.ToUpper().Equals("R25"))
                ret = "4B";
            else if (data.ToUpper().Equals("R26"))
                ret = "4C";
            else if (data.ToUpper().Equals("R27"))
                ret = "4D";
            else if (data.ToUpper().Equals("R28"))
                ret = "4E";
            else if (data.ToUpper().Equals("R29"))
                ret = "4F";
            else if (data.ToUpper().Equals("R30"))
                ret = "50";
            else if (data.ToUpper().Equals("R31"))
                ret = "51";
            else if (data.ToUpper().Equals("R32"))
                ret = "52";
            else if (data.ToUpper().Equals("R33"))
                ret = "53";
            else if (data.ToUpper().Equals("R34"))
                ret = "54";
            else if (data.ToUpper().Equals("R35"))
                ret = "55";
            else if (data.ToUpper().Equals("R36"))
                ret = "56";
            else if (data.ToUpper().Equals("R37"))
                ret = "57";
            else if (data.ToUpper().Equals("R38"))
                ret = "58";
            else if (data.ToUpper().Equals("R39"))
                ret = "59";
            else if (data.ToUpper().Equals("R40"))
                ret = "5A";
            else if (data.ToUpper().Equals("R41"))
                ret = "5B";
            else if (data.ToUpper().Equals("R42"))
                ret = "5C";
            else if (data.ToUpper().Equals("R43"))
                ret = "5D";
            else if (data.ToUpper().Equals("R44"))
                ret = "5E";
            else if (data.ToUpper().Equals("R45"))
                ret = "5F";
            else if (data.ToUpper().Equals("R46"))
                ret = "60";
            else if (data.ToUpper().Equals("R47"))
                ret = "61";
            else if (data.ToUpper().Equals("R48"))
                ret = "62";
            else if (data.ToUpper().Equals("R49"))
                ret = "63";
            else if (data.ToUpper().Equals("R50"))
                ret = "64";
            // A null input fails at the first ToUpper call, so this line is reached only with a
            // non-null string.
            return ret;
        }

        /// <summary>
        /// Builds the list of selectable codes for one model by reading that model's command file.
        /// The result is a list with exactly one entry: the code list, an empty list when no line
        /// contains "kt:", or null when a matching line's value contains "NA".
        /// </summary>
        public static Object GetParameters(MDMControlRequest req)
        {
            // The outer list receives only the single subresults list, added after the file has
            // been read.
            IList<IList<String>> results = new List<IList<string>>();
            // Starts empty and non-null. Null is used as the marker that the setting is not
            // available, and once set to null it is never replaced within the call.
            IList<String> subresults = new List<String>();
            // An empty CmdPath falls back to a "cmd" folder under the process's current working
            // directory; any other value is used as given. The check is against the empty string
            // only, and the current directory depends on how the process was started.
            String path = (req.CmdPath == "") ? System.IO.Directory.GetCurrentDirectory() + @"\cmd" : req.CmdPath;
            // The file name is the model name plus ".cmd", joined with a backslash; for example,
            // CmdPath "cfg" and ModelName "M1" give cfg\M1.cmd. A missing file or folder makes the
            // StreamReader constructor throw an IOException-derived exception, so the method
            // returns no result in that case.
            System.IO.StreamReader file = new System.IO.StreamReader(path + "\\" + req.ModelName + ".cmd");
            string line;
            // Reads the whole file; every line is checked, so more than one matching line changes
            // the result.
            while ((line = file.ReadLine()) != null)
            {
                // The test is a case-sensitive substring search anywhere in the line, so "KT:"
                // does not match, while a line such as "akt:1" does.
                if (line.Contains("kt:"))
                {
                    string data = "";
                    char[] delimiterChars = { ':' };
                    // Splitting on every colon gives the pieces in order; for example, "kt:Y"
                    // gives ["kt", "Y"] and "kt:Y:b:NA" gives four pieces.
                    string[] words = line.Split(delimiterChars);
                    // Keeps the last odd-index piece as the value: "Y" for "kt:Y", "NA" for
                    // "kt:Y:b:NA", and the empty string for "kt:" alone. When the marker is not at
                    // the start, as in "a:kt:b", index 1 is "kt" itself.
                    for(int i = 0; i< words.Length; i++)
                    {
                        if (i % 2 != 0)
                            data = words[i];
                    }
                    // The "NA" test is also a case-sensitive substring search, so a value like
                    // "NAME" counts and "na" does not. Setting the list to null makes the else-if
                    // below skip every later matching line, so a single "NA" line discards the
                    // list even if earlier lines already filled it.
                    if (data.Contains("NA"))
                        subresults = null;
                    else if (subresults != null)
                    {
                        // Each matching line without "NA" appends the full scale as codes: 101
                        // entries in scale order, from "00" for L50 through "64" for R50. Two such
                        // lines give 202 entries, with each code appearing twice. The list holds
                        // the codes, not the L/R values.
                        subresults.Add(ConvertBalanceMDMToCLI("L50"));
                        subresults.Add(ConvertBalanceMDMToCLI("L49"));
                        subresults.Add(ConvertBalanceMDMToCLI("L48"));
                        subresults.Add(ConvertBalanceMDMToCLI("L47"));
                        subresults.Add(ConvertBalanceMDMToCLI("L46"));
                        subresults.Add(ConvertBalanceMDMToCLI("L45"));
                        subresults.Add(ConvertBalanceMDMToCLI("L44"));
                        subresults.Add(ConvertBalanceMDMToCLI("L43"));
                        subresults.Add(ConvertBalanceMDMToCLI("L42"));
                        subresults.Add(ConvertBalanceMDMToCLI("L41"));
                        subresults.Add(ConvertBalanceMDMToCLI("L40"));
                        subresults.Add(ConvertBalanceMDMToCLI("L39"));
                        subresults.Add(ConvertBalanceMDMToCLI("L38"));
                        subresults.Add(ConvertBalanceMDMToCLI("L37"));
                        subresults.Add(ConvertBalanceMDMToCLI("L36"));
                        subresults.Add(ConvertBalanceMDMToCLI("L35"));
                        subresults.Add(ConvertBalanceMDMToCLI("L34"));
                        subresults.Add(ConvertBalanceMDMToCLI("L33"));
                        subresults.Add(ConvertBalanceMDMToCLI("L32"));
                        subresults.Add(ConvertBalanceMDMToCLI("L31"));
                        subresults.Add(ConvertBalanceMDMToCLI("L30"));
                        subresults.Add(ConvertBalanceMDMToCLI("L29"));
                        subresults.Add(ConvertBalanceMDMToCLI("L28"));
                        subresults.Add(ConvertBalanceMDMToCLI("L27"));
                        subresults.Add(ConvertBalanceMDMToCLI("L26"));
                        subresults.Add(ConvertBalanceMDMToCLI("L25"));
                        subresults.Add(ConvertBalanceMDMToCLI("L24"));
                        subresults.Add(ConvertBalanceMDMToCLI("L23"));
                        subresults.Add(ConvertBalanceMDMToCLI("L22"));
                        subresults.Add(ConvertBalanceMDMToCLI("L21"));
                        subresults.Add(ConvertBalanceMDMToCLI("L20"));
                        subresults.Add(ConvertBalanceMDMToCLI("L19"));
                        subresults.Add(ConvertBalanceMDMToCLI("L18"));
                        subresults.Add(ConvertBalanceMDMToCLI("L17"));
                        subresults.Add(ConvertBalanceMDMToCLI("L16"));
                        subresults.Add(ConvertBalanceMDMToCLI("L15"));
                        subresults.Add(ConvertBalanceMDMToCLI("L14"));
                        subresults.Add(ConvertBalanceMDMToCLI("L13"));
                        subresults.Add(ConvertBalanceMDMToCLI("L12"));
                        subresults.Add(ConvertBalanceMDMToCLI("L11"));
                        subresults.Add(ConvertBalanceMDMToCLI("L10"));
                        subresults.Add(ConvertBalanceMDMToCLI("L9"));
                        subresults.Add(ConvertBalanceMDMToCLI("L8"));
                        subresults.Add(ConvertBalanceMDMToCLI("L7"));
                        subresults.Add(ConvertBalanceMDMToCLI("L6"));
                        subresults.Add(ConvertBalanceMDMToCLI("L5"));
                        subresults.Add(ConvertBalanceMDMToCLI("L4"));
                        subresults.Add(ConvertBalanceMDMToCLI("L3"));
                        subresults.Add(ConvertBalanceMDMToCLI("L2"));
                        subresults.Add(ConvertBalanceMDMToCLI("L1"));
                        // The centre value lands at index 50 of a single fill, so that entry is
                        // "32".
                        subresults.Add(ConvertBalanceMDMToCLI("0"));
                        subresults.Add(ConvertBalanceMDMToCLI("R1"));
                        subresults.Add(ConvertBalanceMDMToCLI("R2"));
                        subresults.Add(ConvertBalanceMDMToCLI("R3"));
                        subresults.Add(ConvertBalanceMDMToCLI("R4"));
                        subresults.Add(ConvertBalanceMDMToCLI("R5"));
                        subresults.Add(ConvertBalanceMDMToCLI("R6"));
                        subresults.Add(ConvertBalanceMDMToCLI("R7"));
                        subresults.Add(ConvertBalanceMDMToCLI("R8"));
                        subresults.Add(ConvertBalanceMDMToCLI("R9"));
                        subresults.Add(ConvertBalanceMDMToCLI("R10"));
                        subresults.Add(ConvertBalanceMDMToCLI("R11"));
                        subresults.Add(ConvertBalanceMDMToCLI("R12"));
                        subresults.Add(ConvertBalanceMDMToCLI("R13"));
                        subresults.Add(ConvertBalanceMDMToCLI("R14"));
                        subresults.Add(ConvertBalanceMDMToCLI("R15"));
                        subresults.Add(ConvertBalanceMDMToCLI("R16"));
                        subresults.Add(ConvertBalanceMDMToCLI("R17"));
                        subresults.Add(ConvertBalanceMDMToCLI("R18"));
                        subresults.Add(ConvertBalanceMDMToCLI("R19"));
                        subresults.Add(ConvertBalanceMDMToCLI("R20"));
                        subresults.Add(ConvertBalanceMDMToCLI("R21"));
                        subresults.Add(ConvertBalanceMDMToCLI("R22"));
                        subresults.Add(ConvertBalanceMDMToCLI("R23"));
                        subresults.Add(ConvertBalanceMDMToCLI("R24"));
                        subresults.Add(ConvertBalanceMDMToCLI("R25"));
                        subresults.Add(ConvertBalanceMDMToCLI("R26"));
                        subresults.Add(ConvertBalanceMDMToCLI("R27"));
                        subresults.Add(ConvertBalanceMDMToCLI("R28"));
                        subresults.Add(ConvertBalanceMDMToCLI("R29"));
                        subresults.Add(ConvertBalanceMDMToCLI("R30"));
                        subresults.Add(ConvertBalanceMDMToCLI("R31"));
                        subresults.Add(ConvertBalanceMDMToCLI("R32"));
                        subresults.Add(ConvertBalanceMDMToCLI("R33"));
                        subresults.Add(ConvertBalanceMDMToCLI("R34"));
                        subresults.Add(ConvertBalanceMDMToCLI("R35"));
                        subresults.Add(ConvertBalanceMDMToCLI("R36"));
                        subresults.Add(ConvertBalanceMDMToCLI("R37"));
                        subresults.Add(ConvertBalanceMDMToCLI("R38"));
                        subresults.Add(ConvertBalanceMDMToCLI("R39"));
                        subresults.Add(ConvertBalanceMDMToCLI("R40"));
                        subresults.Add(ConvertBalanceMDMToCLI("R41"));
                        subresults.Add(ConvertBalanceMDMToCLI("R42"));
                        subresults.Add(ConvertBalanceMDMToCLI("R43"));
                        subresults.Add(ConvertBalanceMDMToCLI("R44"));
                        subresults.Add(ConvertBalanceMDMToCLI("R45"));
                        subresults.Add(ConvertBalanceMDMToCLI("R46"));
                        subresults.Add(ConvertBalanceMDMToCLI("R47"));
                        subresults.Add(ConvertBalanceMDMToCLI("R48"));
                        subresults.Add(ConvertBalanceMDMToCLI("R49"));
                        // The last entry of a single fill, at index 100, is "64".
                        subresults.Add(ConvertBalanceMDMToCLI("R50"));
                    }
                }
                
            }
            // Closes the file once reading reaches the end, before the result is assembled.
            file.Close();
            // Adds the code list, the empty list or null as the single inner entry, so a returned
            // result always has a count of one.
            results.Add(subresults);
            // Returned as Object, so callers must cast it to IList<IList<String>> to read the
            // entries.
            return results;
        }
    }
}
