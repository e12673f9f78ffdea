/*
 * Builds the text frames sent to a device for each feature command. Feature classes pass a
 * two-letter command code and data to HandleRequest, which picks a builder by code and
 * request.Protocol, records the readable form in request.CLI and returns the built bytes as a
 * string. MakeCLICommandFi writes the set ID as two hex digits and MakeCLICommandSe writes it as
 * three. Both write the code, a space, the set ID, a space, the data and a closing 0x0d byte.
 */
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.Features;
using System.Text;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.DriverHelper
{
    public class Helper
    {

        /// <summary>
        /// Frame length is 7 plus the data length. For "kc", set ID 1 and data "02", the nine bytes
        /// are k, c, space, 0, 1, space, 0, 2 and 0x0d. Each data character is cast to a byte,
        /// which keeps only its low eight bits.
        /// </summary>
        static byte[] MakeCLICommandFi(string command, int setID, string data)
        {
            byte[] temp = new byte[7 + data.Length];

            int i = 0;

            temp[i++] = (byte)command.ToCharArray(0, 2)[0];

            temp[i++] = (byte)command.ToCharArray(0, 2)[1];

            temp[i++] = 0x20;
            // X2 gives upper-case hex, so set ID 26 is written as 1 and A.
            temp[i++] = (byte)setID.ToString("X2").ToCharArray(0, 2)[0];
            temp[i++] = (byte)setID.ToString("X2").ToCharArray(0, 2)[1];

            temp[i++] = 0x20;

            for (int j = 0; j < data.Length; j++)
            {
                temp[i++] = (byte)data.ToCharArray(0, data.Length)[j];
            }
            temp[i++] = 0x0d;
            return temp;
        }


        /// <summary>
        /// Same layout as the string overload, but the data bytes are copied unchanged.
        /// </summary>
        static byte[] MakeCLICommandFi(string command, int setID, byte[] data)
        {
            byte[] temp = new byte[7 + data.Length];

            int i = 0;

            temp[i++] = (byte)command.ToCharArray(0, 2)[0];
            temp[i++] = (byte)command.ToCharArray(0, 2)[1];
            temp[i++] = 0x20;
            temp[i++] = (byte)setID.ToString("X2").ToCharArray(0, 2)[0];
            temp[i++] = (byte)setID.ToString("X2").ToCharArray(0, 2)[1];
            temp[i++] = 0x20;

            for (int j = 0; j < data.Length; j++)
            {
                temp[i++] = data[j];
            }
            temp[i++] = 0x0d;
            return temp;
        }

        /// <summary>
        /// Three-digit set-ID layout, one byte longer: set ID 1 becomes 0, 0, 1, so "kc", 1 and
        /// "02" give ten bytes ending in 0x0d.
        /// </summary>
        static byte[] MakeCLICommandSe(string command, int setID, string data)
        {
            byte[] temp = new byte[8 + data.Length];

            int i = 0;

            temp[i++] = (byte)command.ToCharArray(0, 2)[0];
            temp[i++] = (byte)command.ToCharArray(0, 2)[1];

            temp[i++] = 0x20;
            temp[i++] = (byte)setID.ToString("X3").ToCharArray(0, 3)[0];
            temp[i++] = (byte)setID.ToString("X3").ToCharArray(0, 3)[1];
            temp[i++] = (byte)setID.ToString("X3").ToCharArray(0, 3)[2];

            temp[i++] = 0x20;

            for (int j = 0; j < data.Length; j++)
            {
                temp[i++] = (byte)data.ToCharArray(0, data.Length)[j];
            }
            temp[i++] = 0x0d;
            return temp;
        }

        /// <summary>
        /// Byte-array counterpart of the three-digit builder; the data bytes are copied unchanged.
        /// </summary>
        static byte[] MakeCLICommandSe(string command, int setID, byte[] data)
        {
            byte[] temp = new byte[8 + data.Length];

            int i = 0;

            temp[i++] = (byte)command.ToCharArray(0, 2)[0];
            temp[i++] = (byte)command.ToCharArray(0, 2)[1];
            temp[i++] = 0x20;
            temp[i++] = (byte)setID.ToString("X3").ToCharArray(0, 3)[0];
            temp[i++] = (byte)setID.ToString("X3").ToCharArray(0, 3)[1];
            temp[i++] = (byte)setID.ToString("X3").ToCharArray(0, 3)[2];
            temp[i++] = 0x20;

            for (int j = 0; j < data.Length; j++)
            {
                temp[i++] = data[j];
            }
            temp[i++] = 0x0d;
            return temp;
        }

        /// <summary>
        /// The command code is checked before Protocol. jx always uses the two-digit builder with
        /// SetID forced to 0, and nw uses MakeCLICommandNW; neither sets CLI. Every other code uses
        /// two hex digits for Protocol 1 and three for any other Protocol value.
        /// </summary>
        public static string HandleRequest(MDMControlRequest request, string cliCommandCode, string cliData)
        {

            byte[] commandData;
            if (cliCommandCode == "jx")
            {
                // The reset is written to the caller's request object, so the caller sees SetID 0
                // afterwards.
                request.SetID = 0;
                commandData = MakeCLICommandFi(cliCommandCode, request.SetID, cliData);
            }
            else if (cliCommandCode == "nw")
            {
                commandData = MakeCLICommandNW(cliData);
            }
            else
            {

                if (request.Protocol == 1)
                {
                    request.CLI = cliCommandCode + " " + request.SetID.ToString("X2") + " " + cliData + "\r";
                    commandData = MakeCLICommandFi(cliCommandCode, request.SetID, cliData);

                }
                else if (request.Protocol == 2)
                {
                    request.CLI = cliCommandCode + " " + request.SetID.ToString("X3") + " " + cliData + "\r";
                    // For command sb with data "31 01", the set ID becomes 0 and CLI is rebuilt:
                    // with SetID 5 the text is "sb 000 31 01\r" instead of "sb 005 31 01\r".
                    if ((cliCommandCode == "sb") && (cliData == "31 01"))
                    {
                        request.SetID = 0;
                        request.CLI = cliCommandCode + " " + request.SetID.ToString("X3") + " " + cliData + "\r";
                    }
                    commandData = MakeCLICommandSe(cliCommandCode, request.SetID, cliData);
                }
                else
                {
                    // Any Protocol other than 1 or 2, including 0, gets the same three-digit
                    // handling as 2.
                    request.CLI = cliCommandCode + " " + request.SetID.ToString("X3") + " " + cliData + "\r";
                    if ((cliCommandCode == "sb") && (cliData == "31 01"))
                    {
                        request.SetID = 0;
                        request.CLI = cliCommandCode + " " + request.SetID.ToString("X3") + " " + cliData + "\r";
                    }
                    commandData = MakeCLICommandSe(cliCommandCode, request.SetID, cliData);
                }

            }
            // The frame bytes are decoded with Encoding.Default, so the caller receives the frame
            // as text rather than as bytes.
            string command = Encoding.Default.GetString(commandData);
            return command;

        }

        /// <summary>
        /// Byte-array overload with the same rules, except that it has no nw case, so nw falls
        /// through to the protocol branches. CLI and the sb check use the ASCII decoding of the
        /// data.
        /// </summary>
        public static string HandleRequest(MDMControlRequest request, string cliCommandCode, byte[] cliData)
        {

            byte[] commandData;
            if (cliCommandCode == "jx")
            {
                request.SetID = 0;
                commandData = MakeCLICommandFi(cliCommandCode, request.SetID, cliData);
            }
            else
            {

                if (request.Protocol == 1)
                {

                    request.CLI = cliCommandCode + " " + request.SetID.ToString("X2") + " " + Encoding.ASCII.GetString(cliData) + "\r";
                    commandData = MakeCLICommandFi(cliCommandCode, request.SetID, cliData);

                }
                else if (request.Protocol == 2)
                {
                    request.CLI = cliCommandCode + " " + request.SetID.ToString("X3") + " " + Encoding.ASCII.GetString(cliData) + "\r";
                    if ((cliCommandCode == "sb") && (Encoding.ASCII.GetString(cliData) == "31 01"))
                    {
                        request.SetID = 0;
                        request.CLI = cliCommandCode + " " + request.SetID.ToString("X3") + " " + Encoding.ASCII.GetString(cliData) + "\r";
                    }
                    commandData = MakeCLICommandSe(cliCommandCode, request.SetID, cliData);
                }
                else
                {
                    request.CLI = cliCommandCode + " " + request.SetID.ToString("X3") + " " + Encoding.ASCII.GetString(cliData) + "\r";
                    if ((cliCommandCode == "sb") && (Encoding.ASCII.GetString(cliData) == "31 01"))
                    {
                        request.SetID = 0;
                        request.CLI = cliCommandCode + " " + request.SetID.ToString("X3") + " " + Encoding.ASCII.GetString(cliData) + "\r";
                    }
                    commandData = MakeCLICommandSe(cliCommandCode, request.SetID, cliData);
                }


            }
            string command = Encoding.Default.GetString(commandData);
            return command;


        }

        /// <summary>
        /// Sends request.Settings as a complete command: a carriage return is appended and the text
        /// is stored in CLI. The text then goes through ASCII encoding, so any non-ASCII character
        /// comes back as '?'.
        /// </summary>
        public static string HandleRequest(MDMControlRequest request)
        {
            request.CLI = request.Settings + "\r";
            byte[] command = System.Text.Encoding.ASCII.GetBytes(request.CLI);


            return System.Text.Encoding.Default.GetString(command);
        }

      

      
        /// <summary>
        /// Frame for nw: five fixed leading bytes, the data characters cast to bytes, and a final
        /// 0x0a in place of the 0x0d the other builders use, giving 6 plus the data length. No
        /// command code or set ID is written.
        /// </summary>
        private static byte[] MakeCLICommandNW(string data)
        {
            byte[] temp = new byte[6 + data.Length];

            int i = 0;
            temp[i++] = 0x4e;
            temp[i++] = 0x57;
            temp[i++] = 0x01;
            temp[i++] = 0x03;
            temp[i++] = 0x55;

            for (int j = 0; j < data.Length; j++)
            {
                temp[i++] = (byte)data.ToCharArray(0, data.Length)[j];
            }
            temp[i++] = 0x0a;
            return temp;
        }


        #region For OSD Features

        /// <summary>
        /// Signature for turning a device response string into display text; the private CLI-to-MDM
        /// converters in the feature classes have this shape.
        /// </summary>
        public delegate string ConvertResponseDataCLIToMDM(string cli);

        #endregion


    }
}
