/*
 * Shared integer and message constants for the library: port numbers, timeouts, connection and
 * buffer limits, communication version ids, packet object kinds and upgrade versions. The two
 * message strings at the end are the exception texts that Power.HandleRequest throws.
 */
using System;

namespace ControlLibrary_DOTNET.Common
{
    public static class Constants
    {
        public const int DEFAULT_PORT_NUM = 9761;
        public const int DEFAULT_TIME_OUT = 2;
        public const int SERVER_PORT_NUM = 9763;
        public const int KEEP_ALIVE_TIME = 60000;
        public const int KEEP_ALIVE_INTERVAL = 3000;
        public const int CONNECTION_TIMEOUT = 1000;
        public const int DISCONNECTION_TIMEOUT = 3000;
        public const int SHARED_DATA_ROCK_TIMEOUT = 1000;
        public const int NUM_CONNECTIONS = 1000;
        public const int RECEIVE_BUFF_SIZE = 204800;

        public const int COMM_COMMON = 99;
        public const int COMM_VER_1 = 1;
        public const int COMM_VER_2 = 2;
        public const int COMM_VER_3 = 3;

        public const int PACKET_OBJECT_DEFAULT = 0x00000000; 
        public const int PACKET_OBJECT_INSTANCE = 0x00000001; 
        public const int PACKET_OBJECT_FILE_SEND = 0x00000002;
        public const int PACKET_OBJECT_FILE_RECV = 0x00000003;
        public const int PACKET_OBJECT_NET_PROTOCOL = 0x00000004;

        public const int UPGRADE_VERSION1 = 1;
        public const int UPGRADE_VERSION2 = 2;

        /// <summary>
        /// Power.HandleRequest throws this text for any command other than SetValue and GetValue.
        /// </summary>
        public const String ERROR_MESSAGE_COMMAND_TYPE_NOT_SUPPORTED = "Command type Not Supported";
        /// <summary>
        /// Power.HandleRequest throws this text when a SetValue asks for anything other than the
        /// exact setting "TXT_OFF".
        /// </summary>
        public const String ERROR_MESSAGE_WOL_NOT_SUPPORTED = "WOL Not Supported";
    }
}
