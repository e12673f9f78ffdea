/*
 * Turns a comma-separated channel setting into the space-separated hex string sent with command
 * code "ma", and lists the channel type names a model accepts. HandleRequest splits the settings
 * and, for SetValue, builds the value through ConvertChannelTypeMDMToCLI before passing it to
 * Helper.HandleRequest. That builder picks a DVB layout or an NTSC/ATSC layout by the board and
 * channel type, and calls the small hex formatters and name lookups for each field. GetParameters
 * reads the model's .cmd file and returns the DVB or the ATSC name list, whose entries are the
 * names the lookups accept.
 */
using System;
using System.Text;
using System.Collections.Generic;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;
using System.IO;


namespace SuperSignControl.DotnetLib.Features
{
    public class ChannelType
    {
        /// <summary>
        /// Command code passed to Helper.HandleRequest for every request this class handles.
        /// </summary>
        private static string _commandCode = "ma";

        public static string HandleRequest(MDMControlRequest request)
        {
            // Settings is read by position after splitting on commas: channel number, board type,
            // then channel type.
            string[] settings = null;
            if (request.Settings != null)
            {

                 settings = request.Settings.Split(',');
            }
            else
            {
                // With no settings, a three-element array of nulls is used, so indexes 0 to 2
                // exist for the call below.
                settings=new string[3];
            }
            // Only SetValue builds a value; any other command passes "ff" instead.
            string newValue = request.Command == MDMControlCommand.SetValue ? ConvertChannelTypeMDMToCLI(settings[0], settings[1], settings[2]) : "ff";
            return Helper.HandleRequest(request, _commandCode, newValue);
        }

        private static string ConvertChannelTypeCLIToMDM(string data)
        {
            return null;
        }

        /// <summary>
        /// Builds two-digit hex fields joined by single spaces. A board type containing "DVB" gives
        /// the number's high byte, low byte and DVB type code. Otherwise a type containing "NTSC"
        /// gives the minor, four "00" fields and the type code, and one containing "ATSC" gives "00
        /// 00", the minor, the major's two bytes and the type code. Any other combination returns
        /// an empty string.
        /// </summary>
        private static string ConvertChannelTypeMDMToCLI(string channelMajor,string boardType, string channelType)
        {
           StringBuilder newCliChannelType = new StringBuilder();


            string newMdmChannelminor = null;
            string newMdmChannelMajor = null;

            // This check is case-sensitive, unlike the type-name lookups. Example: number "12" and
            // type "DTV" give "000C", so the value is "00 0C 10".
            if (boardType.Contains("DVB"))
            {
                string cliMajor = ConvertChannelMajorMDMToCLI(channelMajor);

                newCliChannelType.Append(cliMajor.Substring(0, 2));
                newCliChannelType.Append(" ");
                newCliChannelType.Append(cliMajor.Substring(2, 2));
                newCliChannelType.Append(" ");

                newCliChannelType.Append(ConvertChannelDVBMDMToCLI(channelType));
            }
            else
            {

                // A non-DVB number may be written "a-b": the part before the dash goes to
                // newMdmChannelminor and the part after it to newMdmChannelMajor. Without a dash
                // the whole number is the minor and the major is "0".
                if (channelMajor.Contains("-"))
                {
                    string[] all = channelMajor.Split('-');
                    newMdmChannelminor = all[0];
                    newMdmChannelMajor = all[1];
                }
                else
                {
                    newMdmChannelminor = channelMajor;
                    newMdmChannelMajor = "0";
                }

                // NTSC is tested before ATSC. Example: "7" with "NTSC Air" gives "07 00 00 00 00
                // 00".
                if (channelType.Contains("NTSC"))
                {
                    newCliChannelType.Append(ConvertChannelMinorMDMToCLI(newMdmChannelminor));
                    newCliChannelType.Append(" ");
                    newCliChannelType.Append("00");
                    newCliChannelType.Append(" ");
                    newCliChannelType.Append("00");
                    newCliChannelType.Append(" ");
                    newCliChannelType.Append("00");
                    newCliChannelType.Append(" ");
                    newCliChannelType.Append("00");
                    newCliChannelType.Append(" ");
                    // An unknown type name makes the lookup return null, and appending a null
                    // string adds nothing, so the value then ends in a space.
                    newCliChannelType.Append(ConvertChannelATSCMDMToCLI(channelType));

                }
                else if (channelType.Contains("ATSC"))
                {
                    // Example: "7-2" with "ATSC Cable" gives minor "07" and major "0002", so the
                    // value is "00 00 07 00 02 25".
                    string cliMinor = ConvertChannelMinorMDMToCLI(newMdmChannelminor);
                    string cliMajor = ConvertChannelMajorMDMToCLI(newMdmChannelMajor);

                    newCliChannelType.Append("00");
                    newCliChannelType.Append(" ");
                    newCliChannelType.Append("00");
                    newCliChannelType.Append(" ");
                    newCliChannelType.Append(cliMinor);
                    newCliChannelType.Append(" ");
                    newCliChannelType.Append(cliMajor.Substring(0,2));
                    newCliChannelType.Append(" ");
                    newCliChannelType.Append(cliMajor.Substring(2,2));
                    newCliChannelType.Append(" ");
                    newCliChannelType.Append(ConvertChannelATSCMDMToCLI(channelType));
                }
            }
            return newCliChannelType.ToString();

        }

        /// <summary>
        /// Parses a decimal string and formats it as at least four uppercase hex digits, e.g. "300"
        /// becomes "012C"; callers take two two-digit slices of it. Non-numeric text throws
        /// FormatException.
        /// </summary>
        private static string ConvertChannelMajorMDMToCLI(string data)
        {
            string newData = Convert.ToInt32(data).ToString("X4");
            return newData;
        }
        /// <summary>
        /// Same parse, formatted as at least two hex digits, e.g. "10" becomes "0A".
        /// </summary>
        private static string ConvertChannelMinorMDMToCLI(string data)
        {
            string newData = Convert.ToInt32(data).ToString("X2");
            return newData;
        }

        /// <summary>
        /// Maps a DVB type name to its code, comparing case-insensitively; an unknown name returns
        /// null. The accepted names are the ones GetDvbChannelType lists.
        /// </summary>
        private static string ConvertChannelDVBMDMToCLI(string data)
        {
            string newData = null;
            if (data.ToUpper() == "ATV") //DVB-ATV
            {
                newData = "00";
            }
            else if (data.ToUpper() == "DTV") //DVB-DTV
            {
                newData = "10";
            }
            else if (data.ToUpper() == "Radio".ToUpper()) //DVB-Radio
            {
                newData = "20";
            }
            else if (data.ToUpper() == "Sat DTV".ToUpper()) //DVB-SAT-DTV
            {
                newData = "40";
            }
            else if (data.ToUpper() == "Sat Radio".ToUpper()) //DVB-SAT-RADIO
            {
                newData = "50";
            }
            else if (data.ToUpper() == "CA TV".ToUpper()) //DVB-CA-TV
            {
                newData = "80";
            }
            else if (data.ToUpper() == "CA DTV".ToUpper()) //DVB-CA-DTV
            {
                newData = "90";
            }
            else if (data.ToUpper() == "CA Radio".ToUpper()) //DVB-CA-RADIO
            {
                newData = "A0";
            }
            else
            {
                newData = null;
            }
            return newData;
        }

        /// <summary>
        /// Maps an NTSC or ATSC type name to its code the same way; the full name must match, so
        /// "ATSC" alone returns null.
        /// </summary>
        private static string ConvertChannelATSCMDMToCLI(string data)
        {
            string newData = null;
            if (data.ToUpper() == "NTSC Air".ToUpper()) //NTSC-AIR
            {
                newData = "00"; 
            }
            else if (data.ToUpper() == "NTSC Cable".ToUpper()) //NTSC-CABLE
            {
                newData = "01"; 
            }
            else if (data.ToUpper() == "ATSC Air".ToUpper()) //ATSC-AIR
            {
                newData = "22"; 
            }
            else if (data.ToUpper() == "ATSC Cable".ToUpper()) //ATSC-CABLE
            {
                newData = "25"; 
            }
            else
            {
                newData = null;
            }
            return newData;
        }

        /// <summary>
        /// Appends the DVB names in the order GetParameters returns them; each is a name
        /// ConvertChannelDVBMDMToCLI accepts.
        /// </summary>
        private static void GetDvbChannelType(ref IList<string> values)
        {
            values.Add("ATV"); //DVB-ATV
            values.Add("DTV"); //DVB-DTV
            values.Add("Radio"); //DVB-Radio
            values.Add("Sat DTV"); //DVB-SAT-DTV
            values.Add("Sat Radio"); //DVB-SAT-RADIO
            values.Add("CA TV"); //DVB-CA-TV
            values.Add("CA DTV"); //DVB-CA-DTV
            values.Add("CA Radio"); //DVB-CA-RADIO
        }

        /// <summary>
        /// Appends the four names ConvertChannelATSCMDMToCLI accepts.
        /// </summary>
        private static void GetAtscChannelType(ref IList<string> values)
        {
            values.Add("NTSC Air"); //NTSC-AIR
            values.Add("NTSC Cable"); //NTSC-CABLE
            values.Add("ATSC Air"); //ATSC-AIR
            values.Add("ATSC Cable"); //ATSC-CABLE
        }


        /// <summary>
        /// Returns a list with one entry: the DVB names when the model's "ma:" value is "00", the
        /// ATSC names for "01", null for "NA" or any other value, or an empty list when no matching
        /// line is read.
        /// </summary>
        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> data = new List<IList<string>>();
            IList<string> values = new List<string>();
             

            try
            {
                // The file is cmd\<ModelName>.cmd under the process's current directory. If it
                // cannot be opened, the empty catch lets the method return the still-empty list.
                StreamReader file =
                    new StreamReader(Directory.GetCurrentDirectory() + @"\cmd" + @"\" + req.ModelName + ".cmd");
                string line;
                using (file)
                while ((line = file.ReadLine()) != null)
                {
                    // Contains matches "ma:" anywhere in the line, not only at its start.
                    if (line.Contains("ma:"))
                    {
                        string strLine=""; 
                        // The value is the last odd-indexed piece of a ':' split, so "ma:01"
                        // yields "01".
                        string[] strList = line.Split(new char[] { ':' });
                        for (int k = 0; k < strList.Length; k++)
                        {
                            if (k % 2 != 0)
                                strLine = strList[k];
                        }
                        if (strLine.Contains("NA"))
                        {
                            values = null;
                        }
                        else if (strLine.Equals("00"))
                        {
                            GetDvbChannelType(ref values);
                        }
                        else if (strLine.Equals("01"))
                        {
                            GetAtscChannelType(ref values);
                        }
                        else
                        {
                            values = null;
                        }
                        
                    } 
                }
                
            }
            catch
            {
                
            }
            
            

            // values is added even when null, so the result holds exactly one entry.
            data.Add(values);
            
            return data;
        }
    }
}
