/*
 * Holds shared constants: port numbers, timeouts and intervals whose units are given by their
 * trailing comments, connection and buffer sizes, communication-version and packet-object codes,
 * upgrade version codes, and two error messages.
 */
using System;

namespace SuperSignControl.DotnetLib.Common
{
    public static class Constants
    {
        public const int DEFAULT_PORT_NUM = 9761;

        public const int DEFAULT_TIME_OUT = 2; // seconds

        public const int SERVER_PORT_NUM = 9763;

        public const int KEEP_ALIVE_TIME = 60000; // ms

        public const int KEEP_ALIVE_INTERVAL = 3000; // ms

        public const int CONNECTION_TIMEOUT = 1000; // ms

        public const int DISCONNECTION_TIMEOUT = 3000; // ms

        public const int SHARED_DATA_ROCK_TIMEOUT = 1000; // ms

        public const int NUM_CONNECTIONS = 1000;

        public const int RECEIVE_BUFF_SIZE = 204800;

        public const int COMM_COMMON = 99;

        public const int COMM_VER_1 = 1;

        public const int COMM_VER_2 = 2;

        public const int COMM_VER_3 = 3;

        public const int PACKET_OBJECT_DEFAULT = 0;

        public const int PACKET_OBJECT_INSTANCE = 1;

        public const int PACKET_OBJECT_FILE_SEND = 2;

        public const int PACKET_OBJECT_FILE_RECV = 3;

        public const int PACKET_OBJECT_NET_PROTOCOL = 4;

        #region define: D2C data cloning Packet Object Protocol
        public const int UPGRADE_VERSION1 = 1;

        public const int UPGRADE_VERSION2 = 2;
        #endregion
        // remote error message define
        public const string ERROR_MESSAGE_COMMAND_TYPE_NOT_SUPPORTED = "Command type Not Supported";

        /// <summary>
        /// Power.HandleRequest throws an exception with this text for any SetValue setting other
        /// than "OFF", and with ERROR_MESSAGE_COMMAND_TYPE_NOT_SUPPORTED for commands other than
        /// SetValue and GetValue.
        /// </summary>
        public const string ERROR_MESSAGE_WOL_NOT_SUPPORTED = "WOL Not Supported";
    }
}
