/*
 * Turns a comma-separated channel setting into a space-separated string of two-digit hex fields,
 * sends it with the "ma" command through DriverHelper.Helper, and lists the channel-type names for
 * a model. HandleRequest splits the settings and calls ConvertChannelTypeMDMToCLI. That method
 * picks a DVB layout or an NTSC/ATSC layout and fills each field through the smaller converters.
 * GetParameters reads the model's .cmd file and, from the value after "ma:", returns the DVB or
 * ATSC names that those converters accept.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ControlLibrary_DOTNET.Common;

namespace ControlLibrary_DOTNET.Features
{
    public class ChannelType
    {
        /// <summary>
        /// GetParameters looks for this same code, followed by a colon, in the model file.
        /// </summary>
        private static string _commandCode = "ma";

        public static string HandleRequest(MDMControlRequest request)
        {
            // Three comma-separated fields are expected: channel major, board type and channel
            // type, such as "300,DVB,DTV".
            string[] values = request.Settings != null ? request.Settings.Split(',') : new string[3];
            // Only SetValue builds channel data; every other command sends "ff".
            string data = request.Command == MDMControlCommand.SetValue ? ConvertChannelTypeMDMToCLI(values[0], values[1], values[2]) : "ff";
            return DriverHelper.Helper.HandleRequest(request, _commandCode, data);
        }

        private static string ConvertChannelTypeMDMToCLI(string channelMajor, string boardType, string channelType)
        {
            StringBuilder response = new StringBuilder();
            string channelMinor = null;
            string channelMajorMax = null;
            // This Contains test is case-sensitive, while the name lookups below ignore case.
            if (boardType.Contains("DVB"))
            {
                // Example: "300" becomes "012C", which is sent as "01 2C", and "DTV" adds "10",
                // giving "01 2C 10". An unknown type converts to null, which Append skips.
                string channelMajorValue = ConvertChannelMajorMDMToCLI(channelMajor);
                response.Append(channelMajorValue.Substring(0, 2));
                response.Append(" ");
                response.Append(channelMajorValue.Substring(2, 2));
                response.Append(" ");
                response.Append(ConvertChannelDVBMDMToCLI(channelType));
            }
            else
            {
                // On non-DVB boards a "-" splits the value, so "7-1" gives channelMinor "7" and
                // channelMajorMax "1". Without a "-", the major part is "0".
                if (channelMajor.Contains("-"))
                {
                    string[] values = channelMajor.Split('-');
                    channelMinor = values[0];
                    channelMajorMax = values[1];
                }
                else
                {
                    channelMinor = channelMajor;
                    channelMajorMax = "0";
                }
                // NTSC sends the minor byte, four zero fields and the type code, so "7" with "NTSC
                // Air" gives "07 00 00 00 00 00". A type containing neither NTSC nor ATSC yields
                // an empty string.
                if (channelType.Contains("NTSC"))
                {
                    response.Append(ConvertChannelMinorMDMToCLI(channelMinor));
                    response.Append(" ");
                    response.Append("00");
                    response.Append(" ");
                    response.Append("00");
                    response.Append(" ");
                    response.Append("00");
                    response.Append(" ");
                    response.Append("00");
                    response.Append(" ");
                    response.Append(ConvertChannelATSCMDMToCLI(channelType));
                }
                else if (channelType.Contains("ATSC"))
                {
                    // ATSC sends two zero fields, the minor byte, the two major bytes and the type
                    // code, so "7-1" with "ATSC Cable" gives "00 00 07 00 01 25".
                    string channelMinorValue = ConvertChannelMinorMDMToCLI(channelMinor);
                    string channelMajorValue = ConvertChannelMajorMDMToCLI(channelMajorMax);
                    response.Append("00");
                    response.Append(" ");
                    response.Append("00");
                    response.Append(" ");
                    response.Append(channelMinorValue);
                    response.Append(" ");
                    response.Append(channelMajorValue.Substring(0, 2));
                    response.Append(" ");
                    response.Append(channelMajorValue.Substring(2, 2));
                    response.Append(" ");
                    response.Append(ConvertChannelATSCMDMToCLI(channelType));
                }
            }

            return response.ToString();
        }

        /// <summary>
        /// Converts decimal to uppercase hex padded to four digits, e.g. "300" to "012C".
        /// Non-numeric text makes Convert.ToInt32 throw.
        /// </summary>
        private static string ConvertChannelMajorMDMToCLI(string data)
        {
            string result = null;

            result = Convert.ToInt32(data).ToString("X4");

            return result;
        }

        /// <summary>
        /// Same conversion with two digits: "7" becomes "07".
        /// </summary>
        private static string ConvertChannelMinorMDMToCLI(string data)
        {
            string result = null;

            result = Convert.ToInt32(data).ToString("X2");

            return result;
        }

        /// <summary>
        /// Both sides are upper-cased, so "dtv" matches "DTV". Names outside the list give null.
        /// </summary>
        private static string ConvertChannelDVBMDMToCLI(string data)
        {
            string result = null;
            if (data.ToUpper() == "ATV")
                result = "00";
            else if (data.ToUpper() == "DTV")
                result = "10";
            else if (data.ToUpper() == "Radio".ToUpper())
                result = "20";
            else if (data.ToUpper() == "Sat DTV".ToUpper())
                result = "40";
            else if (data.ToUpper() == "Sat Radio".ToUpper())
                result = "50";
            else if (data.ToUpper() == "CA TV")
                result = "80";
            else if (data.ToUpper() == "CA DTV")
                result = "90";
            else if (data.ToUpper() == "CA Radio".ToUpper())
                result = "A0";
            else
                result = null;

            return result;
        }

        private static string ConvertChannelATSCMDMToCLI(string data)
        {
            string result = null;
            if (data.ToUpper() == "NTSC Air".ToUpper())
                result = "00";
            else if (data.ToUpper() == "NTSC Cable".ToUpper())
                result = "01";
            else if (data.ToUpper() == "ATSC Air".ToUpper())
                result = "22";
            else if (data.ToUpper() == "ATSC Cable".ToUpper())
                result = "25";
            else
                result = null;

            return result;
        }

        #region "Display Values"

        /// <summary>
        /// These names, together with those in GetAtscChannelType, are the ones the converters
        /// above accept.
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
        #endregion

        /// <summary>
        /// Returns a one-element list holding the names for the model, or null in that slot for
        /// "NA" or an unknown value. Any exception, such as a missing file, is swallowed, and the
        /// list built so far is returned.
        /// </summary>
        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> parameters = new List<IList<string>>();
            IList<string> values = new List<string>();

            try
            {
                // The file is cmd\<ModelName>.cmd under the current working directory.
                String currentPath = Directory.GetCurrentDirectory() + "\\cmd";
                using (StreamReader srInf = new StreamReader(currentPath + "\\" + req.ModelName + ".cmd"))
                {

                string line;
                while ((line = srInf.ReadLine()) != null)
                {
                    // Every line containing "ma:" is handled, so later lines act on whatever
                    // earlier lines left.
                    if (line.Contains("ma:"))
                    {
                        string strvalue = "";
                        char[] delimiter = new char[] { ':' };
                        // The last odd-indexed field after splitting on ':' is kept, so "ma:01"
                        // gives "01".
                        string[] characters = line.Split(delimiter);
                        for (int i = 0; i < characters.Length; i++)
                        {
                            if (i % 2 != 0)
                                strvalue = characters[i];
                        }

                        if (strvalue.Contains("NA"))
                            values = null;
                        else
                        {
                            // "00" picks the DVB names and "01" the ATSC names. The match is
                            // exact.
                            if (strvalue.Equals("00"))
                                GetDvbChannelType(ref values);
                            else if (strvalue.Equals("01"))
                                GetAtscChannelType(ref values);
                            else
                                values = null;
                        }
                    }
                }
                }
            }
            catch { }

            parameters.Add(values);

            return parameters;
        }
    }
}
