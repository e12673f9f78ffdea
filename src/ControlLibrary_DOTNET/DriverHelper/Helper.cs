/*
 * Turns a command code, set ID and data into the byte frame sent to a device, then returns that
 * frame as a string. The public HandleRequest overloads pick a framing from the command code and
 * request.Protocol, write a readable copy to request.CLI, and call one of the private builders.
 * Each builder sizes its array up front from the data length and fills it index by index.
 * HandleRequest may write request.SetID and request.CLI, so the caller's request object changes.
 */
using System.Text;
using ControlLibrary_DOTNET.Features;
using ControlLibrary_DOTNET.Common;

namespace ControlLibrary_DOTNET.DriverHelper
{
    public class Helper
    {
        public delegate string ConvertResponseDataCLIToMDM(string cli);

        /// <summary>
        /// The frame is command, space, set ID as two uppercase hex digits, space, data, then CR,
        /// in 7 + data.Length bytes. Example: "kc", 1, "02" gives the nine bytes of "kc 01 02\r".
        /// Only the first two characters of command are used, and a shorter command throws
        /// ArgumentOutOfRangeException. Set IDs above 255 print three or more hex digits, of which
        /// only the first two are kept. Each data char is cast to byte, keeping only its low eight
        /// bits.
        /// </summary>
        private static byte[] MakeCLICommandFi(string command, int setID, string data)
        {
            byte[] cliCommand = new byte[7 + data.Length];
            int index = 0;

            cliCommand[index++] = (byte)command.ToCharArray(0, 2)[0];
            cliCommand[index++] = (byte)command.ToCharArray(0, 2)[1];
            cliCommand[index++] = (byte)0x20;

            cliCommand[index++] = (byte)setID.ToString("X2").ToCharArray(0, 2)[0];
            cliCommand[index++] = (byte)setID.ToString("X2").ToCharArray(0, 2)[1];
            cliCommand[index++] = (byte)0x20;

            for (int i = 0; i < data.Length; i++)
            {
                cliCommand[index++] = (byte)data.ToCharArray(0, data.Length)[i];
            }

            cliCommand[index++] = (byte)0x0D;
            return cliCommand;
        }

        /// <summary>
        /// Same frame as the string overload, but the data bytes are copied unchanged instead of
        /// being narrowed from chars.
        /// </summary>
        private static byte[] MakeCLICommandFi(string command, int setID, byte[] data)
        {
            byte[] cliCommand = new byte[7 + data.Length];
            int index = 0;

            cliCommand[index++] = (byte)command.ToCharArray(0, 2)[0];
            cliCommand[index++] = (byte)command.ToCharArray(0, 2)[1];
            cliCommand[index++] = (byte)0x20;

            cliCommand[index++] = (byte)setID.ToString("X2").ToCharArray(0, 2)[0];
            cliCommand[index++] = (byte)setID.ToString("X2").ToCharArray(0, 2)[1];
            cliCommand[index++] = (byte)0x20;

            for (int i = 0; i < data.Length; i++)
            {
                cliCommand[index++] = data[i];
            }

            cliCommand[index++] = (byte)0x0D;
            return cliCommand;
        }

        /// <summary>
        /// Three-hex-digit variant in 8 + data.Length bytes: set ID 26 prints "01A", so "sb", 26,
        /// "31 01" gives "sb 01A 31 01\r". IDs above 4095 keep only their first three hex digits.
        /// </summary>
        private static byte[] MakeCLICommandSe(string command, int setID, string data)
        {
            byte[] cliCommand = new byte[8 + data.Length];
            int index = 0;

            cliCommand[index++] = (byte)command.ToCharArray(0, 2)[0];
            cliCommand[index++] = (byte)command.ToCharArray(0, 2)[1];
            cliCommand[index++] = (byte)0x20;

            cliCommand[index++] = (byte)setID.ToString("X3").ToCharArray(0, 3)[0];
            cliCommand[index++] = (byte)setID.ToString("X3").ToCharArray(0, 3)[1];
            cliCommand[index++] = (byte)setID.ToString("X3").ToCharArray(0, 3)[2];
            cliCommand[index++] = (byte)0x20;

            for (int i = 0; i < data.Length; i++)
            {
                cliCommand[index++] = (byte)data.ToCharArray(0, data.Length)[i];
            }

            cliCommand[index++] = (byte)0x0D;

            return cliCommand;
        }

        /// <summary>
        /// Byte-data form of the three-digit frame; the data bytes go in unchanged.
        /// </summary>
        private static byte[] MakeCLICommandSe(string command, int setID, byte[] data)
        {
            byte[] cliCommand = new byte[8 + data.Length];
            int index = 0;

            cliCommand[index++] = (byte)command.ToCharArray(0, 2)[0];
            cliCommand[index++] = (byte)command.ToCharArray(0, 2)[1];
            cliCommand[index++] = (byte)0x20;

            cliCommand[index++] = (byte)setID.ToString("X3").ToCharArray(0, 3)[0];
            cliCommand[index++] = (byte)setID.ToString("X3").ToCharArray(0, 3)[1];
            cliCommand[index++] = (byte)setID.ToString("X3").ToCharArray(0, 3)[2];
            cliCommand[index++] = (byte)0x20;

            for (int i = 0; i < data.Length; i++)
            {
                cliCommand[index++] = data[i];
            }

            cliCommand[index++] = (byte)0x0D;

            return cliCommand;
        }

        /// <summary>
        /// A fixed frame that ignores command code and set ID: 'N', 'W', the bytes 1, 3 and 85, the
        /// data chars narrowed to bytes, and a closing line feed (10) rather than CR, in 6 +
        /// data.Length bytes.
        /// </summary>
        private static byte[] MakeCLICommandNW(string data)
        {
            byte[] cliCommand = new byte[6 + data.Length];
            int index = 0;

            cliCommand[index++] = (byte)'N';
            cliCommand[index++] = (byte)'W';
            cliCommand[index++] = (byte)1;
            cliCommand[index++] = (byte)3;
            cliCommand[index++] = (byte)85;

            for (int i = 0; i < data.Length; i++)
            {
                cliCommand[index++] = (byte)data.ToCharArray(0, data.Length)[i];
            }

            cliCommand[index++] = (byte)10;

            return cliCommand;
        }

        /// <summary>
        /// "jx" and "nw" are checked before Protocol, so they win on every protocol, and neither
        /// branch writes request.CLI, which keeps its old value. A null cliData makes the builder
        /// throw NullReferenceException, which is how an unrecognized setting from a feature
        /// converter surfaces.
        /// </summary>
        public static string HandleRequest(MDMControlRequest request, string cliCommandCode, string cliData)
        {
            byte[] cliCommand;
            if (cliCommandCode == "jx")
            {
                // Forcing set ID 0 also changes the caller's request, and the frame uses two hex
                // digits whatever the Protocol.
                request.SetID = 0;
                cliCommand = MakeCLICommandFi(cliCommandCode, request.SetID, cliData);
            }
            else if (cliCommandCode == "nw")
            {
                cliCommand = MakeCLICommandNW(cliData);
            }
            else if (request.Protocol == 1)
            {
                // The CLI text is built from the same parts as the frame, so with ASCII data it
                // reads exactly like the bytes sent.
                request.CLI = cliCommandCode + " " + request.SetID.ToString("X2") + " " + cliData + '\r';
                cliCommand = MakeCLICommandFi(cliCommandCode, request.SetID, cliData);
            }
            else if (request.Protocol == 2)
            {
                request.CLI = cliCommandCode + " " + request.SetID.ToString("X3") + " " + cliData + '\r';

                // For "sb" with data "31 01", the set ID is forced to 0 and CLI is rebuilt,
                // because the first CLI string still holds the old ID. The frame below then
                // carries "000".
                if (cliCommandCode == "sb" && cliData == "31 01")
                {
                    request.SetID = 0;
                    request.CLI = cliCommandCode + " " + request.SetID.ToString("X3") + " " + cliData + '\r';
                }

                cliCommand = MakeCLICommandSe(cliCommandCode, request.SetID, cliData);
            }
            else
            {
                // Any Protocol other than 1 or 2, 0 included, gets the same three-digit framing
                // and the same "sb" rule as protocol 2.
                request.CLI = cliCommandCode + " " + request.SetID.ToString("X3") + " " + cliData + '\r';

                if (cliCommandCode == "sb" && cliData == "31 01")
                {
                    request.SetID = 0;
                    request.CLI = cliCommandCode + " " + request.SetID.ToString("X3") + " " + cliData + '\r';
                }

                cliCommand = MakeCLICommandSe(cliCommandCode, request.SetID, cliData);
            }

            string requestString = Encoding.Default.GetString(cliCommand);
            return requestString;
        }

        /// <summary>
        /// This byte-data overload has no "nw" branch, so "nw" falls through to the Protocol
        /// branches. request.CLI shows the data decoded as ASCII, so bytes above 0x7F appear there
        /// as '?' while the frame keeps them.
        /// </summary>
        public static string HandleRequest(MDMControlRequest request, string cliCommandCode, byte[] cliData)
        {
            byte[] cliCommand;
            if (cliCommandCode == "jx")
            {
                request.SetID = 0;
                cliCommand = MakeCLICommandFi(cliCommandCode, request.SetID, cliData);
            }
            else if (request.Protocol == 1)
            {
                request.CLI = cliCommandCode + " " + request.SetID.ToString("X2") + " " + Encoding.ASCII.GetString(cliData) + '\r';
                cliCommand = MakeCLICommandFi(cliCommandCode, request.SetID, cliData);
            }
            else if (request.Protocol == 2)
            {
                request.CLI = cliCommandCode + " " + request.SetID.ToString("X3") + " " + Encoding.ASCII.GetString(cliData) + '\r';

                // The "sb" match compares the ASCII text of the data, so it fires only when the
                // bytes spell exactly "31 01".
                if (cliCommandCode == "sb" && Encoding.ASCII.GetString(cliData) == "31 01")
                {
                    request.SetID = 0;
                    request.CLI = cliCommandCode + " " + request.SetID.ToString("X3") + " " + Encoding.ASCII.GetString(cliData) + '\r';
                }

                cliCommand = MakeCLICommandSe(cliCommandCode, request.SetID, cliData);
            }
            else
            {
                request.CLI = cliCommandCode + " " + request.SetID.ToString("X3") + " " + Encoding.ASCII.GetString(cliData) + '\r';

                if (cliCommandCode == "sb" && Encoding.ASCII.GetString(cliData) == "31 01")
                {
                    request.SetID = 0;
                    request.CLI = cliCommandCode + " " + request.SetID.ToString("X3") + " " + Encoding.ASCII.GetString(cliData) + '\r';
                }

                cliCommand = MakeCLICommandSe(cliCommandCode, request.SetID, cliData);
            }

            string requestString = Encoding.Default.GetString(cliCommand);
            return requestString;
        }

        /// <summary>
        /// Sends request.Settings verbatim with a trailing CR and no command code or set ID
        /// framing. ASCII.GetBytes turns non-ASCII characters into '?', and a null Settings yields
        /// just "\r".
        /// </summary>
        public static string HandleRequest(MDMControlRequest request)
        {
            request.CLI = request.Settings + '\r';
            byte[] cliCommand = System.Text.Encoding.ASCII.GetBytes(request.CLI);
            string requestString = Encoding.Default.GetString(cliCommand);
            return requestString;
        }
    }
}
