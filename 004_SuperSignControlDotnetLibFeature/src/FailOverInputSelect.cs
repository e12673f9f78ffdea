/*
 * Handles command "mj", whose setting is an ordered list of three input sources, each being RGB,
 * DVI-D or HDMI. For SetValue, HandleRequest splits the comma-separated Settings and converts each
 * name to its code. It joins the codes with spaces before passing them to Helper.HandleRequest,
 * and other commands send "ff". The reverse direction reads three two-character codes from one
 * unbroken string and joins the names with commas. The three per-slot converters and parameter
 * builders hold the same table.
 */
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;
using System;
using System.Collections.Generic;
using System.Text;

namespace SuperSignControl.DotnetLib.Features
{
    public class FailOverInputSelect
    {
        private static string _commandCode = "mj";

        public static string HandleRequest(MDMControlRequest request)
        {
            // A null Settings gives three null entries so the indexing on the next line does not
            // fail on length; those nulls reach ToUpper only for SetValue.
            string[] timeDuration = (request.Settings != null) ? request.Settings.Split(',') : new string[3];
            // The converter and its indexing run only for SetValue, so Settings with fewer than
            // three comma parts throws IndexOutOfRangeException only then. Example:
            // "HDMI,RGB,DVI-D" becomes "90 60 70".
            string cliData = request.Command == MDMControlCommand.SetValue ? ConvertFailOverInputSelectMDMToCLI(timeDuration[0], timeDuration[1], timeDuration[2]) : "ff";
            return Helper.HandleRequest(request, _commandCode, cliData);
        }

        /// <summary>
        /// Expects at least six characters, read as three pairs: "906070" becomes "HDMI,RGB,DVI-D".
        /// Fewer characters throw ArgumentOutOfRangeException, and an unknown pair leaves that slot
        /// empty between its commas.
        /// </summary>
        private static string ConvertFailOverInputSelectCLIToMDM(string data)
        {
            StringBuilder value = new StringBuilder();

            value.Append(ConvertFailOverPriority1CLIToMDM(data.Substring(0, 2)));
            value.Append(",");
            value.Append(ConvertFailOverPriority2CLIToMDM(data.Substring(2, 2)));
            value.Append(",");
            value.Append(ConvertFailOverPriority3CLIToMDM(data.Substring(4, 2)));

            return value.ToString();
        }

        /// <summary>
        /// The parameters carry the first, second and third slot names in order. StringBuilder
        /// appends nothing for null, so an unknown name, as in "HDMI,VGA,RGB", gives "90  60" with
        /// two spaces. Split does not trim, so a space after a comma also leaves a name unmatched.
        /// </summary>
        private static string ConvertFailOverInputSelectMDMToCLI(string mode, string hour, string minute)
        {
            StringBuilder value = new StringBuilder();

            value.Append(ConvertFailOverPriority1MDMToCLI(mode));
            value.Append(" ");
            value.Append(ConvertFailOverPriority2MDMToCLI(hour));
            value.Append(" ");
            value.Append(ConvertFailOverPriority3MDMToCLI(minute));

            return value.ToString();
        }

        /// <summary>
        /// Code table shared by all three slots: 60 is RGB, 70 is DVI-D and 90 is HDMI, matched
        /// after upper-casing.
        /// </summary>
        private static string ConvertFailOverPriority1CLIToMDM(string data)
        {
            string value = null;

            switch (data.ToUpper())
            {
                case "60":
                    value = "RGB";
                    break;
                case "70":
                    value = "DVI-D";
                    break;
                case "90":
                    value = "HDMI";
                    break;
            }

            return value;
        }

        /// <summary>
        /// Reverse of the table, ignoring case, so "hdmi" gives "90".
        /// </summary>
        private static string ConvertFailOverPriority1MDMToCLI(string data)
        {
            string value = null;

            switch (data.ToUpper())
            {
                case "RGB":
                    value = "60";
                    break;
                case "DVI-D":
                    value = "70";
                    break;
                case "HDMI":
                    value = "90";
                    break;
            }

            return value;
        }

        private static string ConvertFailOverPriority2CLIToMDM(string data)
        {
            string value = null;

            switch (data.ToUpper())
            {
                case "60":
                    value = "RGB";
                    break;
                case "70":
                    value = "DVI-D";
                    break;
                case "90":
                    value = "HDMI";
                    break;
            }

            return value;
        }

        private static string ConvertFailOverPriority2MDMToCLI(string data)
        {
            string value = null;

            switch (data.ToUpper())
            {
                case "RGB":
                    value = "60";
                    break;
                case "DVI-D":
                    value = "70";
                    break;
                case "HDMI":
                    value = "90";
                    break;
            }

            return value;
        }

        private static string ConvertFailOverPriority3CLIToMDM(string data)
        {
            string value = null;

            switch (data.ToUpper())
            {
                case "60":
                    value = "RGB";
                    break;
                case "70":
                    value = "DVI-D";
                    break;
                case "90":
                    value = "HDMI";
                    break;
            }

            return value;
        }

        private static string ConvertFailOverPriority3MDMToCLI(string data)
        {
            string value = null;

            switch (data.ToUpper())
            {
                case "RGB":
                    value = "60";
                    break;
                case "DVI-D":
                    value = "70";
                    break;
                case "HDMI":
                    value = "90";
                    break;
            }

            return value;
        }

        /// <summary>
        /// Appends the three names in table order to the list the caller created.
        /// </summary>
        private static void GetPriority1Parameters(ref IList<string> values)
        {
            values.Add("RGB");
            values.Add("DVI-D");
            values.Add("HDMI");
        }

        private static void GetPriority2Parameters(ref IList<string> values)
        {
            values.Add("RGB");
            values.Add("DVI-D");
            values.Add("HDMI");
        }

        private static void GetPriority3Parameters(ref IList<string> values)
        {
            values.Add("RGB");
            values.Add("DVI-D");
            values.Add("HDMI");
        }

        /// <summary>
        /// Returns three lists, one per slot, each holding the same three names, so the choices for
        /// each position are reported separately.
        /// </summary>
        public static object GetParameters(MDMControlRequest req)
        {
            List<IList<string>> parameters = new List<IList<string>>();
            IList<string> priority1Values = new List<string>();
            IList<string> priority2Values = new List<string>();
            IList<string> priority3Values = new List<string>();

            GetPriority1Parameters(ref priority1Values);
            GetPriority2Parameters(ref priority2Values);
            GetPriority3Parameters(ref priority3Values);

            parameters.Add(priority1Values);
            parameters.Add(priority2Values);
            parameters.Add(priority3Values);
            return parameters;
        }
    }
}
