/*
 * Describes one control request for a display: platform code, protocol, model, command, set ID,
 * settings and network details, plus the CLI text that Helper fills in while it builds the frame.
 * Three predicates sort a platform code string into nested groups.
 */
using System;

namespace SuperSignControl.DotnetLib.Common
{
    public class MDMControlRequest
    {
        public string Platform { get; set; }

        public int Protocol { get; set; }

        public string ModelName { get; set; }

        public MDMControlCommand Command { get; set; }

        public string Feature { get; set; }

        public int SetID { get; set; }

        public string Settings { get; set; }

        public string CLI { get; set; }

        public string FileName { get; set; }

        public NetworkInterface NetworkInterface;

        public int Option { get; set; }

        public string CultureInfo { get; set; }

        public string CmdPath { get; set; }

        /// <summary>
        /// True when the code starts with "1" or equals "03" or "08". A null or empty code throws
        /// before any comparison is made.
        /// </summary>
        public bool iswebOSModel(string platformDigit)
        {
            if (platformDigit.Substring(0, 1) == "1")
                return true;
            else if (platformDigit.Equals("03") || platformDigit.Equals("08"))
                return true;
            return false;
        }

        public bool iswebOS20Model(string platformDigit)
        {
            if (platformDigit.Substring(0, 1) == "1")
                return true;
            else if (platformDigit.Equals("08"))
                return true;
            return false;
        }

        /// <summary>
        /// This is the narrowest of the three checks. It accepts only codes that start with "1", so
        /// the other two predicates also accept every code it accepts.
        /// </summary>
        public bool iswebOS30Model(string platformDigit)
        {
            if (platformDigit.Substring(0, 1) == "1")
                return true;
            return false;
        }
    }
}
