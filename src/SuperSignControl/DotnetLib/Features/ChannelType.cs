/*
 * Turns a comma-separated channel setting into the space-separated hex bytes sent under command
 * "ma", and lists the channel types a model allows. HandleRequest splits Settings into major
 * channel, board type and channel type. ConvertChannelTypeMDMToCLI then picks either a DVB layout
 * or an ATSC/NTSC layout, and small helpers format numbers as hex and map type names to codes.
 * Requests other than SetValue send "ff" instead. GetParameters reads the model's .cmd file and
 * chooses the DVB or ATSC name list from its "ma:" line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    public class ChannelType
    {
        static private string _commandCode = "ma";

        public static string HandleRequest(MDMControlRequest request)
        {
            // The three positions are major channel, board type and channel type, in that order,
            // e.g. "300,DVB,DTV".
            string[] options = (request.Settings != null) ? request.Settings.Split(',') : new string[3];

            string data = (request.Command == MDMControlCommand.SetValue) ? ConvertChannelTypeMDMToCLI(options[0], options[1], options[2]) : "ff";
            return Helper.HandleRequest(request, _commandCode, data);
        }

        private static string ConvertChannelTypeCLIToMDM(string data)
        {
            string val = null;
            return val;
        }

        private static string ConvertChannelTypeMDMToCLI(string channelMajor, string boardType, string channelType)
        {
            StringBuilder tmp = new StringBuilder();

            string minorChannel = null;
            string majorChannel = null;

            // DVB layout is the major channel as two hex bytes followed by the type code. For
            // example, "300" with "DTV" becomes "012C" and then "01 2C 10".
            if (boardType.Contains("DVB"))
            {
                string inputData = ConvertChannelMajorMDMToCLI(channelMajor);

                tmp.Append(inputData.Substring(0, 2));
                tmp.Append(" ");
                tmp.Append(inputData.Substring(2, 2));
                tmp.Append(" ");
                tmp.Append(ConvertChannelDVBMDMToCLI(channelType));
            }
            else
            {
                // The part before the dash goes to minorChannel and the part after it to
                // majorChannel, so "5-12" gives minor "5" and major "12". With no dash, the whole
                // value is minorChannel and majorChannel is "0".
                if (channelMajor.Contains("-"))
                {
                    string[] Channels = channelMajor.Split('-');
                    minorChannel = Channels[0];
                    majorChannel = Channels[1];
                }
                else
                {
                    minorChannel = channelMajor;
                    majorChannel = "0";
                }

                // NTSC is tested first, so a type containing both words takes this branch. Only
                // the minor channel is sent, followed by four zero bytes: "5" with "NTSC Air"
                // gives "05 00 00 00 00 00".
                if (channelType.Contains("NTSC"))
                {
                    tmp.Append(ConvertChannelMinorMDMToCLI(minorChannel));
                    tmp.Append(" ");
                    tmp.Append("00");
                    tmp.Append(" ");
                    tmp.Append("00");
                    tmp.Append(" ");
                    tmp.Append("00");
                    tmp.Append(" ");
                    tmp.Append("00");
                    tmp.Append(" ");
                    tmp.Append(ConvertChannelATSCMDMToCLI(channelType));
                }
                else if (channelType.Contains("ATSC"))
                {
                    // ATSC layout is two zero bytes, the minor channel as one byte, the major
                    // channel as two bytes, then the type code. For example, "5-12" with "ATSC
                    // Air" gives "00 00 05 00 0C 22".
                    string inputSubData = ConvertChannelMinorMDMToCLI(minorChannel);
                    string inputData = ConvertChannelMajorMDMToCLI(majorChannel);

                    tmp.Append("00");
                    tmp.Append(" ");
                    tmp.Append("00");
                    tmp.Append(" ");
                    tmp.Append(inputSubData);
                    tmp.Append(" ");
                    tmp.Append(inputData.Substring(0, 2));
                    tmp.Append(" ");
                    tmp.Append(inputData.Substring(2, 2));
                    tmp.Append(" ");
                    tmp.Append(ConvertChannelATSCMDMToCLI(channelType));
                }
            }

            // When a non-DVB type contains neither NTSC nor ATSC, no branch appends anything and
            // an empty string is returned.
            return tmp.ToString();
        }

        private static string ConvertChannelMajorMDMToCLI(string data)
        {
            string val = null;
            // Formats as four upper-case hex digits, zero-padded, so 12 gives "000C". Callers
            // split this into two byte pairs.
            val = Convert.ToInt32(data).ToString("X4");
            return val;
        }

        private static string ConvertChannelMinorMDMToCLI(string data)
        {
            string val = null;
            // Formats as two upper-case hex digits, so 5 gives "05".
            val = Convert.ToInt32(data).ToString("X2");
            return val;
        }

        private static string ConvertChannelDVBMDMToCLI(string data)
        {
            string val = null;
            // The input is upper-cased before each comparison, so the match ignores case. An
            // unrecognised name returns null.
            if (data.ToUpper() == "ATV")
                val = "00";
            else if (data.ToUpper() == "DTV")
                val = "10";
            else if (data.ToUpper() == "Radio".ToUpper())
                val = "20";
            else if (data.ToUpper() == "Sat DTV".ToUpper())
                val = "40";
            else if (data.ToUpper() == "Sat Radio".ToUpper())
                val = "50";
            else if (data.ToUpper() == "CA TV")
                val = "80";
            else if (data.ToUpper() == "CA DTV")
                val = "90";
            else if (data.ToUpper() == "CA Radio".ToUpper())
                val = "A0";
            else
                val = null;

            return val;
        }

        private static string ConvertChannelATSCMDMToCLI(string data)
        {
            string val = null;
            // Uses the same case-insensitive match. These four names are the ones
            // GetAtscChannelType offers, and any other name returns null.
            if (data.ToUpper() == "NTSC Air".ToUpper())
                val = "00";
            else if (data.ToUpper() == "NTSC Cable".ToUpper())
                val = "01";
            else if (data.ToUpper() == "ATSC Air".ToUpper())
                val = "22";
            else if (data.ToUpper() == "ATSC Cable".ToUpper())
                val = "25";
            else
                val = null;

            return val;
        }

        /// <summary>
        /// Fills values with the eight names that ConvertChannelDVBMDMToCLI recognises, in the same
        /// order.
        /// </summary>
        private static void GetDvbChannelType(ref IList<string> values)
        {
            values.Add("ATV");
            values.Add("DTV");
            values.Add("Radio");
            values.Add("Sat DTV");
            values.Add("Sat Radio");
            values.Add("CA TV");
            values.Add("CA DTV");
            values.Add("CA Radio");
        }

        private static void GetAtscChannelType(ref IList<string> values)
        {
            values.Add("NTSC Air");
            values.Add("NTSC Cable");
            values.Add("ATSC Air");
            values.Add("ATSC Cable");
        }

        /// <summary>
        /// Reads the "&lt;ModelName&gt;.cmd" file from CmdPath, or from a "cmd" folder under the
        /// current directory when CmdPath is empty. Any exception is swallowed, and the values
        /// gathered so far are returned as the one inner list.
        /// </summary>
        public static Object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> selectable = new List<IList<string>>();
            IList<string> values = new List<string>();
            try
            {
                string path = (req.CmdPath == "") ? Directory.GetCurrentDirectory() + "\\cmd" : req.CmdPath;
                StreamReader sr = new StreamReader(path + "\\" + req.ModelName + ".cmd");
                string line;
                using (sr)
                while ((line = sr.ReadLine()) != null)
                {
                    // Every line containing "ma:" is handled, so a later matching line can add
                    // more names to the same list or set it to null.
                    if (line.Contains("ma:"))
                    {
                        String initial = "";
                        char[] charSeparator = { ':' };
                        string[] array = line.Split(charSeparator);
                        for (int i = 0; i < array.Length; i++)
                        {
                            // After the loop, initial holds the element at the last odd index. For
                            // example, "ma:01" splits into "ma" and "01", giving "01".
                            if (i % 2 != 0) //sub 코드
                                initial = array[i];
                        }

                        // "NA", or any code other than "00" and "01", leaves a null inside the
                        // returned outer list rather than an empty list.
                        if (initial.Contains("NA"))
                            values = null;
                        else
                        {
                            // "00" selects the DVB names and "01" selects the ATSC/NTSC names.
                            if (initial.Equals("00"))
                                GetDvbChannelType(ref values);
                            else if (initial.Equals("01"))
                                GetAtscChannelType(ref values);
                            else
                                values = null;
                        }
                    }
                }
            }
            catch { }

            selectable.Add(values);
            return selectable;

        }
    }
}
