/*
 * Translates a 3D view point between a signed decimal from -10 to 10 and a two-character hex code
 * sent under command code "xv". For a set command, HandleRequest converts the request's Settings
 * and prefixes the code with "02 ". For any other command it sends "ff". Either value goes to
 * Helper.HandleRequest. The code is the value plus ten, written in uppercase hex, and the reverse
 * lookup reads it from the third and fourth characters of its input. GetParameters offers the 21
 * allowed values for one model.
 */
namespace SuperSignControl.DotnetLib.Features
{
    using System.Collections.Generic;
    using SuperSignControl.DotnetLib.Common;
    using SuperSignControl.DotnetLib.DriverHelper;

    /// <summary>
    /// Static-only class. The command code is its only shared value.
    /// </summary>
    public class ThreeDimensionOption
    {
        /// <summary>
        /// The command code for retrieving/setting this value via CLI/RS232C.
        /// </summary>
        private static string _commandCode = "xv";

        /// <summary>
        /// Handles the request.
        /// </summary>
        /// <param name="request">The request that contains the information regarding the command to be executed.</param>
        /// <returns>The CLI commands to be sent to the monitor.</returns>
        public static string HandleRequest(MDMControlRequest request)
        {
            // Settings is used whole, with no splitting, because this setting has a single part.
            string cliValue = request.Command == MDMControlCommand.SetValue ? Convert3DViewPointMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, cliValue);
        }

        /// <summary>
        /// Converts the 3d view point values from CLI to MDM.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns>The converted data.</returns>
        private static string Convert3DViewPointCLIToMDM(string data)
        {
            // The first two characters are skipped, and only characters 2 and 3 are looked up. The
            // input needs at least four characters, or Substring throws. Example: "020D" takes
            // "0D", which gives "3".
            string vp = data.Substring(2, 2);
            string viewPoint = null;
            // The code is the value plus 10 in hex. "00" is -10, "0A" is 0, and "14" (decimal 20)
            // is 10. Any other pair returns null.
            switch (vp.ToUpper())
            {
                case "00":
                    viewPoint = "-10";
                    break;
                case "01":
                    viewPoint = "-9";
                    break;
                case "02":
                    viewPoint = "-8";
                    break;
                case "03":
                    viewPoint = "-7";
                    break;
                case "04":
                    viewPoint = "-6";
                    break;
                case "05":
                    viewPoint = "-5";
                    break;
                case "06":
                    viewPoint = "-4";
                    break;
                case "07":
                    viewPoint = "-3";
                    break;
                case "08":
                    viewPoint = "-2";
                    break;
                case "09":
                viewPoint = "-1";
                break;
                // The midpoint: code "0A" (decimal 10) is a view point of 0.
                case "0A":
                viewPoint = "0";
                break;
                case "0B":
                viewPoint = "1";
                break;
                case "0C":
                viewPoint = "2";
                break;
                case "0D":
                viewPoint = "3";
                break;
                case "0E":
                viewPoint = "4";
                break;
                case "0F":
                viewPoint = "5";
                break;
                case "10":
                viewPoint = "6";
                break;
                case "11":
                viewPoint = "7";
                break;
                case "12":
                viewPoint = "8";
                break;
                case "13":
                viewPoint = "9";
                break;
                case "14":
                viewPoint = "10";
                break;
            }

            return viewPoint;
        }

        /// <summary>
        /// Converts the 3d view point values from MDM to CLI.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns>The converted data.</returns>
        private static string Convert3DViewPointMDMToCLI(string data)
        {
            // The input must match one of "-10" to "10" exactly as written. "+3", "03" or "-0"
            // fall through and leave the code null.
            string viewPoint = null;
            switch (data.ToUpper())
            {
                case "-10":
                    viewPoint = "00";
                    break;
                case "-9":
                    viewPoint = "01";
                    break;
                case "-8":
                    viewPoint = "02";
                    break;
                case "-7":
                    viewPoint = "03";
                    break;
                case "-6":
                    viewPoint = "04";
                    break;
                case "-5":
                    viewPoint = "05";
                    break;
                case "-4":
                    viewPoint = "06";
                    break;
                case "-3":
                    viewPoint = "07";
                    break;
                case "-2":
                    viewPoint = "08";
                    break;
                case "-1":
                    viewPoint = "09";
                    break;
                // Zero maps to "0A", ten steps above the lowest code "00".
                case "0":
                    viewPoint = "0A";
                    break;
                case "1":
                    viewPoint = "0B";
                    break;
                case "2":
                    viewPoint = "0C";
                    break;
                case "3":
                    viewPoint = "0D";
                    break;
                case "4":
                    viewPoint = "0E";
                    break;
                case "5":
                    viewPoint = "0F";
                    break;
                case "6":
                    viewPoint = "10";
                    break;
                case "7":
                    viewPoint = "11";
                    break;
                case "8":
                    viewPoint = "12";
                    break;
                case "9":
                    viewPoint = "13";
                    break;
                // The top of the range: 10 plus 10 is 20, which is "14" in hex.
                case "10":
                    viewPoint = "14";
                    break;
            }

            // Every result carries the fixed "02 " prefix. So "-10" gives "02 00", and an
            // unmatched input gives just "02 ", because concatenating a null string adds nothing.
            return "02 " + viewPoint;
        }

        /// <summary>
        /// Returns all available parameters for specified MDM command and model.
        /// </summary>
        /// <param name="req">The request.</param>
        /// <returns>A list of all the available parameters.</returns>
        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> parameters = new List<IList<string>>();
            // One list, since this setting has one part. The entries run from "-10" up to "10",
            // the same strings Convert3DViewPointMDMToCLI accepts.
            IList<string> p = new List<string>();

            // Any other model gets a single empty list instead of a null or missing entry.
            if (req.ModelName.ToUpper() == "55WV70MD")
            {
                p.Add("-10");
                p.Add("-9");
                p.Add("-8");
                p.Add("-7");
                p.Add("-6");
                p.Add("-5");
                p.Add("-4");
                p.Add("-3");
                p.Add("-2");
                p.Add("-1");
                p.Add("0");
                p.Add("1");
                p.Add("2");
                p.Add("3");
                p.Add("4");
                p.Add("5");
                p.Add("6");
                p.Add("7");
                p.Add("8");
                p.Add("9");
                p.Add("10");
            }

            // The outer list always has exactly one element.
            parameters.Add(p);

            return parameters;
        }
    }
}
