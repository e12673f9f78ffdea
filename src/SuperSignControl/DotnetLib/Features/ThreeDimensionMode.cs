/*
 * Translates 3D display settings between two forms. One is a comma-separated list of four parts:
 * mode, type, picture correction and depth. The other is a string of two-character hex codes sent
 * under command code "xt". For a set command, HandleRequest splits the request's Settings, runs
 * each part through its own MDM-to-CLI lookup, and joins the four codes with spaces. For any other
 * command it sends "ff". Either value then goes to Helper.HandleRequest. The CLI-to-MDM lookups
 * work in reverse, slicing a packed four-field code string back into the comma form. GetParameters
 * lists the allowed values for each part, in the same order as the settings.
 */
namespace SuperSignControl.DotnetLib.Features
{
    using System.Collections.Generic;
    using System.Text;
    using SuperSignControl.DotnetLib.Common;
    using SuperSignControl.DotnetLib.DriverHelper;

    /// <summary>
    /// Every member is static, so no per-instance state exists. The command code is the only value
    /// shared between calls.
    /// </summary>
    public class ThreeDimensionMode
    {
        /// <summary>
        /// The command code for retrieving/setting this value via CLI/RS232C.
        /// </summary>
        private static string _commandCode = "xt";

        /// <summary>
        /// Handles setting or retrieving value from the monitor.
        /// </summary>
        /// <param name="request">The request that contains the information regarding the command to be executed.</param>
        /// <returns>The CLI commands to be sent to the monitor.</returns>
        public static string HandleRequest(MDMControlRequest request)
        {
            // Settings is split on commas with no trimming. "ON, TXT_FRAME_SEQ" therefore gives a
            // second part with a leading space, which matches no type name and becomes "FF". With
            // no Settings at all, a four-element array of nulls keeps indexes 0 to 3 in range.
            string[] settings = request.Settings != null ? request.Settings.Split(',') : new string[4];
            // Only SetValue converts the parts, in the order mode, type, picture correction,
            // depth. A set command needs at least four comma parts, and any beyond the fourth are
            // ignored. Every other command sends "ff" and never reads the parts.
            string cliValue = request.Command == MDMControlCommand.SetValue ? Convert3DModeMDMToCLI(settings[0], settings[1], settings[2], settings[3]) : "ff";
            // The command code and the converted value are passed on together. The returned string
            // is whatever Helper.HandleRequest builds from them.
            return Helper.HandleRequest(request, _commandCode, cliValue);
        }

        /// <summary>
        /// Converts the values from MDM to CLI.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <param name="type">The type.</param>
        /// <param name="pictureCorrection">The picture correction.</param>
        /// <param name="depth">The depth.</param>
        /// <returns>The converted value.</returns>
        private static string Convert3DModeMDMToCLI(string mode, string type, string pictureCorrection, string depth)
        {
            // Builds the value as four codes separated by single spaces. Example: "ON",
            // "TXT_SIDE_BY_SIDE", "TXT_LEFT_RIGHT_SEQ", "10" gives "00 01 01 0A".
            StringBuilder sb = new StringBuilder();
            sb.Append(ConvertModeMDMToCLI(mode));
            sb.Append(" ");
            sb.Append(ConvertTypeMDMToCLI(type));
            sb.Append(" ");
            sb.Append(ConvertPictureCorrectionMDMToCLI(pictureCorrection));
            sb.Append(" ");
            // The depth lookup returns null for anything outside 0 to 20, and StringBuilder.Append
            // with a null string adds nothing. The value then ends with the trailing space. The
            // other three lookups fall back to "FF" instead.
            sb.Append(ConvertDepthMDMToCLI(depth));

            return sb.ToString();
        }

        /// <summary>
        /// Converts the values from CLI to MDM.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns>The converted data.</returns>
        private static string Convert3DModeCLIToMDM(string data)
        {
            // The input is read as four packed two-character fields with no separators, at offsets
            // 0, 2, 4 and 6. It must be at least eight characters long, or Substring throws
            // ArgumentOutOfRangeException. Example: "00010105" gives
            // "ON,TXT_SIDE_BY_SIDE,TXT_LEFT_RIGHT_SEQ,5".
            StringBuilder sb = new StringBuilder();
            sb.Append(ConvertModeCLIToMDM(data.Substring(0, 2)));
            sb.Append(",");
            sb.Append(ConvertTypeCLIToMDM(data.Substring(2, 2)));
            sb.Append(",");
            sb.Append(ConvertPictureCorrectionCLIToMDM(data.Substring(4, 2)));
            sb.Append(",");
            // A field code that no lookup knows comes back null and leaves its slot empty between
            // the commas, so "05010105" gives ",TXT_SIDE_BY_SIDE,TXT_LEFT_RIGHT_SEQ,5".
            sb.Append(ConvertDepthCLIToMDM(data.Substring(6, 2)));

            return sb.ToString();
        }

        /// <summary>
        /// Converts the mode from CLI to MDM.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns>The converted mode.</returns>
        private static string ConvertModeCLIToMDM(string data)
        {
            // Starts null, so a code outside 00 to 03 returns null rather than a name.
            string mode = null;
            // Upper-casing makes the match case-insensitive. It matters only for codes with
            // letters, which this switch does not use.
            switch (data.ToUpper())
            {
                case "00":
                     mode = "ON";
                     break;
                case "01":
                     mode = "OFF";
                     break;
                case "02":
                     mode = "TXT_3D_TO_2D";
                     break;
                case "03":
                     mode = "TXT_2D_TO_3D";
                
                    break;
            }

            return mode;
        }

        /// <summary>
        /// Converts the mode from MDM to CLI.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns>The converted mode.</returns>
        private static string ConvertModeMDMToCLI(string data)
        {
            // The input is upper-cased before each check, so "on", "On" and "ON" all give "00".
            // This pairing must stay in step with ConvertModeCLIToMDM, which maps "00" back to
            // "ON" and "01" to "OFF".
            if (data.ToUpper() == "ON")
            {
                return "00";
            }

            if (data.ToUpper() == "OFF")
            {
                return "01";
            }

            if (data.ToUpper() == "TXT_3D_TO_2D")
            {
                return "02";
            }

            if (data.ToUpper() == "TXT_2D_TO_3D")
            {
                return "03";
            }

            // An unrecognised mode name gives "FF", not null.
            return "FF";
        }

        /// <summary>
        /// convert type from CLI to MDM.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns>The converted type.</returns>
        private static string ConvertTypeCLIToMDM(string data)
        {
            // Three types with codes 00 to 02. Any other code leaves the result null.
            string type = null;
            switch (data.ToUpper())
            {
                case "00":
                    type = "TXT_TOP_BOTTOM";
                    break;
                case "01":
                    type = "TXT_SIDE_BY_SIDE";
                    break;
                case "02":
                    type = "TXT_FRAME_SEQ";
                    break;
            }

            return type;
        }

        /// <summary>
        /// convert type from MDM to CLI.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns>The converted type.</returns>
        private static string ConvertTypeMDMToCLI(string data)
        {
            // Must mirror ConvertTypeCLIToMDM: top-bottom is 00, side-by-side 01, frame sequence
            // 02.
            if (data.ToUpper() == "TXT_TOP_BOTTOM")
            {
                return "00";
            }

            if (data.ToUpper() == "TXT_SIDE_BY_SIDE")
            {
                return "01";
            }

            if (data.ToUpper() == "TXT_FRAME_SEQ")
            {
                return "02";
            }

            // Unknown type names give "FF", the same fallback the mode and picture-correction
            // lookups use.
            return "FF";
        }

        /// <summary>
        /// This will convert the picture correction from CLI to MDM.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns>The converted picture correction.</returns>
        private static string ConvertPictureCorrectionCLIToMDM(string data)
        {
            // Only two codes exist here, 00 and 01. Anything else returns null.
            string picCorrection = null;
            switch (data.ToUpper())
            {
                case "00":
                    picCorrection = "TXT_RIGHT_LEFT_SEQ";
                    break;
                case "01":
                    picCorrection = "TXT_LEFT_RIGHT_SEQ";
                    break;
            }

            return picCorrection;
        }

        /// <summary>
        /// Converts the picture correction from MDM to CLI.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns>The converted picture correction.</returns>
        private static string ConvertPictureCorrectionMDMToCLI(string data)
        {
            // Right-left is 00 and left-right is 01, the same pairing
            // ConvertPictureCorrectionCLIToMDM uses.
            if (data.ToUpper() == "TXT_RIGHT_LEFT_SEQ")
            {
                return "00";
            }

            if (data.ToUpper() == "TXT_LEFT_RIGHT_SEQ")
            {
                return "01";
            }

            return "FF";
        }

        /// <summary>
        /// Converts the depth from CLI to MDM.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns>The converted depth.</returns>
        private static string ConvertDepthCLIToMDM(string data)
        {
            // The depth code is the depth 0 to 20 written as two uppercase hex digits. So "09"
            // gives "9", "0A" gives "10", and "14" gives "20". Any other code leaves null.
            string depth = null;
            switch (data.ToUpper())
            {
                case "00":
                    depth = "0";
                    break;
                case "01":
                    depth = "1";
                    break;
                case "02":
                    depth = "2";
                    break;
                case "03":
                    depth = "3";
                    break;
                case "04":
                    depth = "4";
                    break;
                case "05":
                    depth = "5";
                    break;
                case "06":
                    depth = "6";
                    break;
                case "07":
                    depth = "7";
                    break;
                case "08":
                    depth = "8";
                    break;
                case "09":
                    depth = "9";
                    break;
                // Hex letters start here. Because the input is upper-cased, "0a" matches this case
                // as well.
                case "0A":
                    depth = "10";
                    break;
                case "0B":
                    depth = "11";
                    break;
                case "0C":
                    depth = "12";
                    break;
                case "0D":
                    depth = "13";
                    break;
                case "0E":
                    depth = "14";
                    break;
                case "0F":
                    depth = "15";
                    break;
                // Hex 10 is decimal 16, so this case returns "16", not "10".
                case "10":
                    depth = "16";
                    break;
                case "11":
                    depth = "17";
                    break;
                case "12":
                    depth = "18";
                    break;
                case "13":
                    depth = "19";
                    break;
                case "14":
                    depth = "20";
                    break;
            }

            return depth;
        }

        /// <summary>
        /// Converts the depth from MDM to CLI.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns>The converted depth.</returns>
        private static string ConvertDepthMDMToCLI(string data)
        {
            // Inverse of ConvertDepthCLIToMDM: a decimal 0 to 20 becomes two hex digits. The input
            // must be written plainly, with no leading zero or sign. "05" or "+5" matches nothing
            // and returns null.
            string depth = null;
            switch (data.ToUpper())
            {
                case "0":
                    depth = "00";
                    break;
                case "1":
                    depth = "01";
                    break;
                case "2":
                    depth = "02";
                    break;
                case "3":
                    depth = "03";
                    break;
                case "4":
                    depth = "04";
                    break;
                case "5":
                    depth = "05";
                    break;
                case "6":
                    depth = "06";
                    break;
                case "7":
                    depth = "07";
                    break;
                case "8":
                    depth = "08";
                    break;
                case "9":
                    depth = "09";
                    break;
                // The first decimal input that needs a hex letter: 10 becomes "0A".
                case "10":
                    depth = "0A";
                    break;
                case "11":
                    depth = "0B";
                    break;
                case "12":
                    depth = "0C";
                    break;
                case "13":
                    depth = "0D";
                    break;
                case "14":
                    depth = "0E";
                    break;
                case "15":
                    depth = "0F";
                    break;
                case "16":
                    depth = "10";
                    break;
                case "17":
                    depth = "11";
                    break;
                case "18":
                    depth = "12";
                    break;
                case "19":
                    depth = "13";
                    break;
                case "20":
                    depth = "14";
                    break;
            }

            return depth;
        }

        /// <summary>
        /// Returns all available parameters for specified MDM command and model.
        /// </summary>
        /// <param name="req">The request.</param>
        /// <returns>A list of all the available parameters.</returns>
        public static object GetParameters(MDMControlRequest req)
        {
            // The outer list holds one inner list per settings part. The order is mode, type,
            // picture correction, depth, matching the comma positions HandleRequest reads.
            IList<IList<string>> parameters = new List<IList<string>>();
            IList<string> mode = new List<string>();
            IList<string> type = new List<string>();
            IList<string> picCorrect = new List<string>();
            IList<string> depth = new List<string>();

            // Only this model name, compared upper-cased, gets values. Any other model still gets
            // four lists, all empty.
            if (req.ModelName.ToUpper() == "55WV70MD")
            {
                // The list offers OFF before ON. Its order is separate from the code order, where
                // ON is 00.
                mode.Add("OFF");
                mode.Add("ON");
                mode.Add("TXT_3D_TO_2D");
                mode.Add("TXT_2D_TO_3D");
                type.Add("TXT_TOP_BOTTOM");
                type.Add("TXT_SIDE_BY_SIDE");
                type.Add("TXT_FRAME_SEQ");
                picCorrect.Add("TXT_RIGHT_LEFT_SEQ");
                picCorrect.Add("TXT_LEFT_RIGHT_SEQ");
                // The inclusive bound gives 21 entries, "0" to "20", exactly the inputs
                // ConvertDepthMDMToCLI accepts.
                for (int ii = 0; ii <= 20; ii++)
                {
                    depth.Add(ii.ToString());
                }
            }

            // All four lists are added even when empty, so callers always get four entries in the
            // fixed order.
            parameters.Add(mode);
            parameters.Add(type);
            parameters.Add(picCorrect);
            parameters.Add(depth);

            return parameters;
        }
    }
}
