/*
 * Builds CLI command frames for a display and returns them as text. Each feature passes a
 * two-letter command code and its data. HandleRequest picks a frame by that code and by
 * request.Protocol, writes the readable CLI line back into request.CLI and in some cases resets
 * request.SetID to 0. It then turns the built byte array back into a string. The string and byte[]
 * overloads build the same frames and differ only in how the data is copied, while a third
 * overload sends request.Settings as it stands.
 */
using System.Text;
using SuperSignControl.DotnetLib.Common;

namespace SuperSignControl.DotnetLib.DriverHelper
{
    public class Helper
    {
        public delegate string ConvertResponseDataCLIToMDM(string cli);

        /// <summary>
        /// Short frame: two command letters, a space, the set ID as two uppercase hex digits, a
        /// space, the data and a carriage return. For "kc", set ID 1 and data "ff" the result is
        /// "kc 01 ff\r".
        /// </summary>
        private static byte[] MakeCLICommandFi(string command, int setID, string data)
        {
            // The fixed parts take 7 bytes: 2 letters, 2 spaces, 2 digits and the CR. A command
            // shorter than two characters makes ToCharArray throw.
            byte[] buffer = new byte[7 + data.Length];
            int offset = 0;

            buffer[offset++] = (byte)command.ToCharArray(0, 2)[0];
            buffer[offset++] = (byte)command.ToCharArray(0, 2)[1];
            buffer[offset++] = 0x20;
            buffer[offset++] = (byte)((setID).ToString("X2").ToCharArray(0, 2))[0];
            buffer[offset++] = (byte)((setID).ToString("X2").ToCharArray(0, 2))[1];
            buffer[offset++] = 0x20;

            for (int i = 0; i < data.Length; i++)
            {
                // Each char is cast to a byte, so only its low 8 bits are kept.
                buffer[offset++] = (byte)(data.ToCharArray(0, data.Length)[i]);
            }

            buffer[offset++] = 0x0D;

            return buffer;
        }

        /// <summary>
        /// Builds the same short frame, but copies the data bytes as given, with no character
        /// conversion.
        /// </summary>
        private static byte[] MakeCLICommandFi(string command, int setID, byte[] dataArray)
        {
            byte[] buffer = new byte[7 + dataArray.Length];
            int offset = 0;

            buffer[offset++] = (byte)command.ToCharArray(0, 2)[0];
            buffer[offset++] = (byte)command.ToCharArray(0, 2)[1];
            buffer[offset++] = 0x20;
            buffer[offset++] = (byte)((setID).ToString("X2").ToCharArray(0, 2))[0];
            buffer[offset++] = (byte)((setID).ToString("X2").ToCharArray(0, 2))[1];
            buffer[offset++] = 0x20;

            for (int i = 0; i < dataArray.Length; i++)
            {
                buffer[offset++] = dataArray[i];
            }

            buffer[offset++] = 0x0D;

            return buffer;
        }

        /// <summary>
        /// Long frame: like the short one but with a three-digit hex set ID. Set ID 26 becomes
        /// "01A", so data "ff" gives "kc 01A ff\r"; the third digit is why the fixed parts take 8
        /// bytes.
        /// </summary>
        private static byte[] MakeCLICommandSe(string command, int setID, string data)
        {
            byte[] buffer = new byte[8 + data.Length];
            int offset = 0;

            buffer[offset++] = (byte)command.ToCharArray(0, 2)[0];
            buffer[offset++] = (byte)command.ToCharArray(0, 2)[1];
            buffer[offset++] = 0x20;
            buffer[offset++] = (byte)((setID).ToString("X3").ToCharArray(0, 3))[0];
            buffer[offset++] = (byte)((setID).ToString("X3").ToCharArray(0, 3))[1];
            buffer[offset++] = (byte)((setID).ToString("X3").ToCharArray(0, 3))[2];
            buffer[offset++] = 0x20;

            for (int i = 0; i < data.Length; i++)
            {
                buffer[offset++] = (byte)(data.ToCharArray(0, data.Length)[i]);
            }

            buffer[offset++] = 0x0D;

            return buffer;
        }

        private static byte[] MakeCLICommandSe(string command, int setID, byte[] dataArray)
        {
            byte[] buffer = new byte[8 + dataArray.Length];
            int offset = 0;

            buffer[offset++] = (byte)command.ToCharArray(0, 2)[0];
            buffer[offset++] = (byte)command.ToCharArray(0, 2)[1];
            buffer[offset++] = 0x20;
            buffer[offset++] = (byte)((setID).ToString("X3").ToCharArray(0, 3))[0];
            buffer[offset++] = (byte)((setID).ToString("X3").ToCharArray(0, 3))[1];
            buffer[offset++] = (byte)((setID).ToString("X3").ToCharArray(0, 3))[2];
            buffer[offset++] = 0x20;

            for (int i = 0; i < dataArray.Length; i++)
            {
                buffer[offset++] = dataArray[i];
            }

            buffer[offset++] = 0x0D;

            return buffer;
        }
        /// <summary>
        /// This frame has no command letters and no set ID: five fixed header bytes, the data, then
        /// a line feed instead of the carriage return that ends the other frames.
        /// </summary>
        private static byte[] MakeCLICommandNW(string data)
        {
            byte[] buffer = new byte[6 + data.Length];
            int offset = 0;

            buffer[offset++] = 0x4e;
            buffer[offset++] = 0x57;
            buffer[offset++] = 0x01;
            buffer[offset++] = 0x03;
            buffer[offset++] = 0x55;
            for (int i = 0; i < data.Length; i++)
            {
                buffer[offset++] = (byte)(data.ToCharArray(0, data.Length)[i]);
            }
            buffer[offset++] = 0x0A;

            return buffer;
        }

        /// <summary>
        /// Builds the frame for string data and returns it decoded with Encoding.Default. The
        /// request is changed in place, so callers see the new CLI and, in some cases, SetID reset
        /// to 0.
        /// </summary>
        public static string HandleRequest(MDMControlRequest request, string cliCommandCode, string cliData)
        {
            byte[] reqPkt;
            // "jx" always uses the short frame with set ID 0, whatever Protocol says, and leaves
            // request.CLI as it was.
            if(cliCommandCode == "jx")
            {
                request.SetID = 0;
                reqPkt = MakeCLICommandFi(cliCommandCode, request.SetID, cliData);
            }
            else if (cliCommandCode == "nw")
            {
                // "nw" ignores SetID and Protocol and also leaves request.CLI unchanged.
                reqPkt = MakeCLICommandNW(cliData);
            }
            else if (request.Protocol == 1)
            {
                // Protocol 1 stores the same text the short frame carries, so CLI and the returned
                // string match, e.g. "kc 01 ff" plus a CR.
                request.CLI = cliCommandCode + " " + request.SetID.ToString("X2") + " " + cliData + (char)13;
                reqPkt = MakeCLICommandFi(cliCommandCode, request.SetID, cliData);
            }
            else if (request.Protocol == 2)
            {
                request.CLI = cliCommandCode + " " + request.SetID.ToString("X3") + " " + cliData + (char)13;
                // For "sb" with data "31 01" the set ID is forced to 0 and CLI is rebuilt, giving
                // "sb 000 31 01\r" whatever set ID the caller gave.
                if (cliCommandCode == "sb" && cliData == "31 01")
                {
                    request.SetID = 0;
                    request.CLI = cliCommandCode + " " + request.SetID.ToString("X3") + " " + cliData + (char)13;
                }
                reqPkt = MakeCLICommandSe(cliCommandCode, request.SetID, cliData);
            }
            else
            {
                // Any Protocol other than 1 or 2, including 0, takes the same three-digit path as
                // 2.
                request.CLI = cliCommandCode + " " + request.SetID.ToString("X3") + " " + cliData + (char)13;

                if (cliCommandCode == "sb" && cliData == "31 01")
                {
                    request.SetID = 0;
                    request.CLI = cliCommandCode + " " + request.SetID.ToString("X3") + " " + cliData + (char)13;
                }

                reqPkt = MakeCLICommandSe(cliCommandCode, request.SetID, cliData);
            }

            // Encoding.Default decides how bytes above 0x7F are decoded; frames made only of ASCII
            // come back unchanged.
            string reqString = Encoding.Default.GetString(reqPkt);
            return reqString;

        }

        /// <summary>
        /// Byte-array twin of the overload above. It has no "nw" case, so "nw" is framed by
        /// Protocol like any other code. The data is read as ASCII both to build CLI and to test
        /// for "31 01".
        /// </summary>
        public static string HandleRequest(MDMControlRequest request, string cliCommandCode, byte[] cliData)
        {
            byte[] reqPkt;
            if(cliCommandCode == "jx")
            {
                request.SetID = 0;
                reqPkt = MakeCLICommandFi(cliCommandCode, request.SetID, cliData);
            }
            else if (request.Protocol == 1)
            {
                request.CLI = cliCommandCode + " " + request.SetID.ToString("X2") + " " + System.Text.Encoding.ASCII.GetString(cliData) + (char)13;
                reqPkt = MakeCLICommandFi(cliCommandCode, request.SetID, cliData);
            }
            else if (request.Protocol == 2)
            {
                request.CLI = cliCommandCode + " " + request.SetID.ToString("X3") + " " + System.Text.Encoding.ASCII.GetString(cliData) + (char)13;

                if (cliCommandCode == "sb" && System.Text.Encoding.ASCII.GetString(cliData) == "31 01")
                {
                    request.SetID = 0;
                    request.CLI = cliCommandCode + " " + request.SetID.ToString("X3") + " " + System.Text.Encoding.ASCII.GetString(cliData) + (char)13;
                }

                reqPkt = MakeCLICommandSe(cliCommandCode, request.SetID, cliData);
            }
            else
            {
                request.CLI = cliCommandCode + " " + request.SetID.ToString("X3") + " " + System.Text.Encoding.ASCII.GetString(cliData) + (char)13;

                if (cliCommandCode == "sb" && System.Text.Encoding.ASCII.GetString(cliData) == "31 01")
                {
                    request.SetID = 0;
                    request.CLI = cliCommandCode + " " + request.SetID.ToString("X3") + " " + System.Text.Encoding.ASCII.GetString(cliData) + (char)13;
                }
                reqPkt = MakeCLICommandSe(cliCommandCode, request.SetID, cliData);
            }

            string reqString = Encoding.Default.GetString(reqPkt);
            return reqString;
        }

        /// <summary>
        /// Sends a raw CLI line. request.Settings plus a CR becomes both request.CLI and the
        /// result, with no command code or set ID added.
        /// </summary>
        public static string HandleRequest(MDMControlRequest request)
        {
            request.CLI = request.Settings + (char)13;

            // ASCII encoding replaces every non-ASCII character with '?' before the bytes are
            // decoded again.
            var responsePacket = System.Text.Encoding.ASCII.GetBytes(request.CLI);

            string reqString = Encoding.Default.GetString(responsePacket);

            return reqString;
        }
    }
}
