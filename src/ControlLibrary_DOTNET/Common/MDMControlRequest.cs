/*
 * Carries the fields of one control request (platform code, protocol number, model name, command,
 * set ID, settings, CLI text and connection details) and classifies two-character platform codes.
 * The three predicates read their argument, not the Platform property. Any code starting with "1"
 * passes all three, "08" also passes the first two, and "03" passes only iswebOSModel.
 */
using System;

namespace ControlLibrary_DOTNET.Common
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
        public int Option { get; set; }
        public NetworkInterface NetworkInterface;
        public string CultureInfo { get; set; }

        /// <summary>
        /// Substring(0, 1) throws on an empty string, and a null argument throws
        /// NullReferenceException, so callers must pass a non-empty code.
        /// </summary>
        public bool iswebOSModel(string platformDigit)
        {
            if (platformDigit.Substring(0, 1) == "1")
                return true;

            else if (platformDigit.Equals("03") || platformDigit.Equals("08"))
                return true;

            else
                return false;
        }

        public bool iswebOS20Model(string platformDigit)
        {
            if (platformDigit.Substring(0, 1) == "1")
                return true;

            else if (platformDigit.Equals("08"))
                return true;

            else
                return false;
        }

        public bool iswebOS30Model(string platformDigit)
        {
            if (platformDigit.Substring(0, 1) == "1")
                return true;

            else
                return false;
        }
    }
}
