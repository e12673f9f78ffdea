/*
 * Carries one control request: target model and platform, protocol, command, set ID, settings
 * value and the connection to use. Feature classes read it to choose codes and options.
 * Helper.HandleRequest writes back to it, storing the built command text in CLI and in some cases
 * resetting SetID to 0. The three platform checks test a two-character code and form nested
 * groups.
 */
using System;
using SuperSignControl.DotnetLib.Features;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Common
{
    public class MDMControlRequest
    {



        #region Common Properties

        /// <summary>
        /// Two-character platform code; the checks below read its first character, so an empty
        /// string throws from Substring.
        /// </summary>
        public string Platform { get; set; }
        /// <summary>
        /// Helper writes a two-hex-digit set ID when this is 1, and three digits for any other
        /// value.
        /// </summary>
        public int Protocol { get; set; }
        public string ModelName { get; set; }

        public MDMControlCommand Command { get; set; }

        public string Feature { get; set; }

        /// <summary>
        /// Written as upper-case hex in the command: 26 becomes "1A" with Protocol 1 and "01A"
        /// otherwise.
        /// </summary>
        public int SetID { get; set; }

        public string Settings { get; set; }

        /// <summary>
        /// Filled by Helper.HandleRequest with the command text it builds, ending in a carriage
        /// return.
        /// </summary>
        public string CLI { get; set; }
        public string FileName { get; set; }
        #endregion
        public int Option { get; set; }


        public NetworkInterface NetworkInterface;


        public string CultureInfo { get; set; }


        #region Common Methods

        /// <summary>
        /// True when the code starts with 1 or is exactly 03 or 08: "12" and "08" pass, "00" does
        /// not.
        /// </summary>
        public bool iswebOSModel(string platformDigit)
        {
            if (platformDigit.Substring(0,1) == "1")
                return true;
            else
            {
                if (platformDigit.Equals("03") || platformDigit.Equals("08"))
                    return true;
            }
            return false;
        }
        /// <summary>
        /// True for codes starting with 1 or equal to 08, a subset of iswebOSModel: "03" passes
        /// that check but not this one.
        /// </summary>
        public bool iswebOS20Model(string platformDigit)
        {
            if (platformDigit.Substring(0, 1) == "1")
                return true;
            else
            {
                if (platformDigit.Equals("08"))
                    return true;
            }
            return false;
        }
        /// <summary>
        /// True only when the first character is 1, the narrowest of the three checks: "08" fails
        /// here but passes the other two.
        /// </summary>
        public bool iswebOS30Model(string platformDigit)
        {
            if (platformDigit.Substring(0, 1) == "1")
                return true;
            return false;
        }
        #endregion

    }
}
