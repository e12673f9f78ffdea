/*
 * Handles a three-level input priority under command "mj", where each level is RGB, DVI-D or HDMI,
 * coded "60", "70" and "90". HandleRequest splits the comma-separated Settings into three labels
 * and joins their codes with spaces. ConvertFailOverInputSelectCLIToMDM does the reverse: it reads
 * three adjacent code pairs and joins the labels with commas. The three priority regions hold
 * identical tables, and GetParameters returns the same three-label list once for each level.
 */
using System;
using System.Collections.Generic;
using ControlLibrary_DOTNET.Common;
using ControlLibrary_DOTNET.DriverHelper;
using System.Text;

namespace ControlLibrary_DOTNET.Features
{
    public class FailOverInputSelect
    {
        private static string _commandCode = "mj";

        public static string HandleRequest(MDMControlRequest request)
        {
            // Settings "HDMI,RGB,DVI-D" yields three filters, and entries past the third are
            // ignored. A SetValue request needs at least three comma-separated items, or
            // filters[2] is out of range. A null Settings gives a three-slot array of nulls, which
            // keeps the indexing in range.
            string[] filters = request.Settings != null ? request.Settings.Split(',') : new string[3];

            // "HDMI,RGB,DVI-D" becomes "90 60 70", with the first filter as priority 1.
            string cliData = request.Command == MDMControlCommand.SetValue ? ConvertFailOverInputSelectMDMToCLI(filters[0], filters[1], filters[2]) : "ff";
            return Helper.HandleRequest(request, _commandCode, cliData);
        }

        /// <summary>
        /// Needs at least six characters, so "906070" gives "HDMI,RGB,DVI-D". An unknown pair
        /// converts to null, which StringBuilder.Append adds as nothing, leaving an empty slot
        /// between commas.
        /// </summary>
        private static string ConvertFailOverInputSelectCLIToMDM(string data)
        {
            StringBuilder retVal = new StringBuilder();
            retVal.Append(ConvertFailOverPriority1CLIToMDM(data.Substring(0, 2)));
            retVal.Append(",");
            retVal.Append(ConvertFailOverPriority2CLIToMDM(data.Substring(2, 2)));
            retVal.Append(",");
            retVal.Append(ConvertFailOverPriority3CLIToMDM(data.Substring(4, 2)));

            return retVal.ToString();
        }

        /// <summary>
        /// The mode, hour and minute arguments carry the first, second and third priority labels.
        /// An unmatched label converts to null and adds nothing, leaving only the surrounding
        /// spaces.
        /// </summary>
        private static string ConvertFailOverInputSelectMDMToCLI(string mode, string hour, string minute)
        {
            StringBuilder retVal = new StringBuilder();
            retVal.Append(ConvertFailOverPriority1MDMToCLI(mode));
            retVal.Append(" ");
            retVal.Append(ConvertFailOverPriority2MDMToCLI(hour));
            retVal.Append(" ");
            retVal.Append(ConvertFailOverPriority3MDMToCLI(minute));

            return retVal.ToString();
        }

        #region Priority1

        /// <summary>
        /// Case-insensitive, so "90" gives HDMI, and any other code returns null.
        /// </summary>
        private static String ConvertFailOverPriority1CLIToMDM(string data)
        {
            String retVal = null;
            switch (data.ToUpper())
            {
                case "60":
                    retVal = "RGB";
                    break;
                case "70":
                    retVal = "DVI-D";
                    break;
                case "90":
                    retVal = "HDMI";
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Upper-cases the label, so "hdmi" gives "90", and any other label returns null.
        /// </summary>
        private static String ConvertFailOverPriority1MDMToCLI(string data)
        {
            String retVal = null;
            switch (data.ToUpper())
            {
                case "RGB":
                    retVal = "60";
                    break;
                case "DVI-D":
                    retVal = "70";
                    break;
                case "HDMI":
                    retVal = "90";
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Appends the three labels to the list passed in, in the same order as the code table.
        /// </summary>
        private static void GetPriority1Parameters(ref IList<string> values)
        {
            values.Add("RGB");
            values.Add("DVI-D");
            values.Add("HDMI");
        }
        #endregion

        #region Priority2
        private static String ConvertFailOverPriority2CLIToMDM(string data)
        {
            String retVal = null;
            switch (data.ToUpper())
            {
                case "60":
                    retVal = "RGB";
                    break;
                case "70":
                    retVal = "DVI-D";
                    break;
                case "90":
                    retVal = "HDMI";
                    break;
            }
            return retVal;
        }

        private static String ConvertFailOverPriority2MDMToCLI(string data)
        {
            String retVal = null;
            switch (data.ToUpper())
            {
                case "RGB":
                    retVal = "60";
                    break;
                case "DVI-D":
                    retVal = "70";
                    break;
                case "HDMI":
                    retVal = "90";
                    break;
            }
            return retVal;
        }

        private static void GetPriority2Parameters(ref IList<string> values)
        {
            values.Add("RGB");
            values.Add("DVI-D");
            values.Add("HDMI");
        }
        #endregion

        #region Priority3
        private static String ConvertFailOverPriority3CLIToMDM(string data)
        {
            String retVal = null;
            switch (data.ToUpper())
            {
                case "60":
                    retVal = "RGB";
                    break;
                case "70":
                    retVal = "DVI-D";
                    break;
                case "90":
                    retVal = "HDMI";
                    break;
            }
            return retVal;
        }

        private static String ConvertFailOverPriority3MDMToCLI(string data)
        {
            String retVal = null;
            switch (data.ToUpper())
            {
                case "RGB":
                    retVal = "60";
                    break;
                case "DVI-D":
                    retVal = "70";
                    break;
                case "HDMI":
                    retVal = "90";
                    break;

            }
            return retVal;
        }

        private static void GetPriority3Parameters(ref IList<string> values)
        {
            values.Add("RGB");
            values.Add("DVI-D");
            values.Add("HDMI");
        }
        #endregion

        /// <summary>
        /// Holds three inner lists in priority order 1, 2, 3, matching the order of the items in
        /// Settings.
        /// </summary>
        public static Object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> result = new List<IList<string>>();
            IList<string> valuesPriority1 = new List<string>();
            IList<string> valuesPriority2 = new List<string>();
            IList<string> valuesPriority3 = new List<string>();

            GetPriority1Parameters(ref valuesPriority1);
            GetPriority2Parameters(ref valuesPriority2);
            GetPriority3Parameters(ref valuesPriority3);

            result.Add(valuesPriority1);
            result.Add(valuesPriority2);
            result.Add(valuesPriority3);
            return result;
        }
    }
}
