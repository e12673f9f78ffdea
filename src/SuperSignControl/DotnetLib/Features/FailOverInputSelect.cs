/*
 * Builds the "mj" control command, which sets a three-slot input priority order, and lists the
 * codes each slot can take. HandleRequest splits the comma-separated settings into three input
 * names and maps each to a two-digit code through its slot's converter. It joins the codes with
 * spaces and passes them with the command code to Helper.HandleRequest. A command other than
 * SetValue sends "ff" instead. The three slot converters share one case-insensitive table (RGB 60,
 * DVI-D 70, HDMI 90), and GetParameters lists that table once per slot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    public class FailOverInputSelect
    {
        /// <summary>
        /// Command code passed to Helper.HandleRequest with every request this class handles.
        /// </summary>
        private static string _commandCode = "mj";

        public static string HandleRequest(MDMControlRequest request)
        {
            // A null Settings gives three null slots, which non-SetValue requests never convert.
            // With SetValue, the converter's ToUpper call on null throws NullReferenceException.
            // Fewer than three comma parts makes the indexing below throw
            // IndexOutOfRangeException.
            string[] settings = request.Settings != null ? request.Settings.Split(',') : new string[3];

            // Example: "rgb,HDMI,DVI-D" becomes "60 90 70". An unknown name converts to null,
            // which StringBuilder.Append adds as nothing, so "RGB,XX,HDMI" becomes "60  90" with
            // two spaces.
            string param = request.Command == MDMControlCommand.SetValue ? FailOverInputSelect.ConvertFailOverInputSelectMDMToCLI(settings[0], settings[1], settings[2]) : "ff";

            return Helper.HandleRequest(request, _commandCode, param);
        }

        /// <summary>
        /// Reads three two-character fields at offsets 0, 2 and 4 and joins their mapped names with
        /// commas. Data shorter than six characters makes Substring throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static string ConvertFailOverInputSelectCLIToMDM(string data)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(ConvertFailOverPriority1CLIToMDM(data.Substring(0, 2)));
            sb.Append(",");
            sb.Append(ConvertFailOverPriority2CLIToMDM(data.Substring(2, 2)));
            sb.Append(",");
            sb.Append(ConvertFailOverPriority3CLIToMDM(data.Substring(4, 2)));

            return sb.ToString();
        }

        /// <summary>
        /// The mode, hour and minute arguments fill the first, second and third priority slots in
        /// that order, separated by single spaces.
        /// </summary>
        private static string ConvertFailOverInputSelectMDMToCLI(string mode, string hour, string minute)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(ConvertFailOverPriority1MDMToCLI(mode));
            sb.Append(" ");
            sb.Append(ConvertFailOverPriority2MDMToCLI(hour));
            sb.Append(" ");
            sb.Append(ConvertFailOverPriority3MDMToCLI(minute));

            return sb.ToString();
        }

        private static string ConvertFailOverPriority1CLIToMDM(string data)
        {
            string returnValue = null;

            switch (data.ToUpper())
            {
                case "MJ.DATA1.60": returnValue = "RGB"; break;
                case "MJ.DATA1.70": returnValue = "DVI-D"; break;
                case "MJ.DATA1.90": returnValue = "HDMI"; break;
            }

            return returnValue;
        }

        /// <summary>
        /// Matching is case-insensitive because the input is upper-cased first, so "hdmi" gives
        /// "90". Any other name returns null, and a null argument throws on ToUpper.
        /// </summary>
        private static string ConvertFailOverPriority1MDMToCLI(string data)
        {
            string returnValue = null;

            switch (data.ToUpper())
            {
                case "RGB": returnValue = "60"; break;
                case "DVI-D": returnValue = "70"; break;
                case "HDMI": returnValue = "90"; break;
            }

            return returnValue;
        }

        private static string ConvertFailOverPriority2CLIToMDM(string data)
        {
            string returnValue = null;

            switch (data.ToUpper())
            {
                case "MJ.DATA1.60": returnValue = "RGB"; break;
                case "MJ.DATA1.70": returnValue = "DVI-D"; break;
                case "MJ.DATA1.90": returnValue = "HDMI"; break;
            }

            return returnValue;
        }

        private static string ConvertFailOverPriority2MDMToCLI(string data)
        {
            string returnValue = null;

            switch (data.ToUpper())
            {
                case "RGB": returnValue = "60"; break;
                case "DVI-D": returnValue = "70"; break;
                case "HDMI": returnValue = "90"; break;
            }

            return returnValue;
        }

        private static string ConvertFailOverPriority3CLIToMDM(string data)
        {
            string returnValue = null;

            switch (data.ToUpper())
            {
                case "MJ.DATA1.60": returnValue = "RGB"; break;
                case "MJ.DATA1.70": returnValue = "DVI-D"; break;
                case "MJ.DATA1.90": returnValue = "HDMI"; break;
            }

            return returnValue;
        }

        private static string ConvertFailOverPriority3MDMToCLI(string data)
        {
            string returnValue = null;

            switch (data.ToUpper())
            {
                case "RGB": returnValue = "60"; break;
                case "DVI-D": returnValue = "70"; break;
                case "HDMI": returnValue = "90"; break;
            }

            return returnValue;
        }
        #region MTools



        /// <summary>
        /// Appends the codes in the fixed order RGB, DVI-D, HDMI, giving "60", "70", "90".
        /// </summary>
        private static void GetPriority1Parameters(ref IList<string> values)
        {
            values.Add(ConvertFailOverPriority1MDMToCLI("RGB"));
            values.Add(ConvertFailOverPriority1MDMToCLI("DVI-D"));
            values.Add(ConvertFailOverPriority1MDMToCLI("HDMI"));
        }
        private static void GetPriority2Parameters(ref IList<string> values)
        {
            values.Add(ConvertFailOverPriority2MDMToCLI("RGB"));
            values.Add(ConvertFailOverPriority2MDMToCLI("DVI-D"));
            values.Add(ConvertFailOverPriority2MDMToCLI("HDMI"));
        }
        private static void GetPriority3Parameters(ref IList<string> values)
        {
            values.Add(ConvertFailOverPriority3MDMToCLI("RGB"));
            values.Add(ConvertFailOverPriority3MDMToCLI("DVI-D"));
            values.Add(ConvertFailOverPriority3MDMToCLI("HDMI"));
        }
        /// <summary>
        /// Returns an outer list of three inner lists, one per priority slot, each holding "60",
        /// "70", "90". The request argument is not read.
        /// </summary>
        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> values = new List<IList<string>>();
            IList<string> values1 = new List<string>();
            IList<string> values2 = new List<string>();
            IList<string> values3 = new List<string>();
            GetPriority1Parameters(ref values1);
            GetPriority2Parameters(ref values2);
            GetPriority3Parameters(ref values3);
            values.Add(values1);
            values.Add(values2);
            values.Add(values3);
            return values;
        }
        #endregion
    }
}
