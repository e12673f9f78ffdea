/*
 * Holds shared numeric settings, the error texts that feature handlers throw, and the
 * MDMControlCommand enum that Power and WOLSetting compare request commands against.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using SuperSignControl.DotnetLib.DriverHelper;


namespace SuperSignControl.DotnetLib.Common
{
    public static class Constants
    {
        public const Int32 DEFAULT_PORT_NUM = 9761;
        public const Int32 DEFAULT_TIME_OUT = 2;

        public const int SERVER_PORT_NUM = 9763;
        
        public const int KEEP_ALIVE_TIME = 60000;
        public const int KEEP_ALIVE_INTERVAL = 3000;

        // wait for accept or disconnect
        public const int CONNECTION_TIMEOUT = 1 * 1000;
        /// <summary>
        /// Both timeouts here are written as seconds times 1000, so this value is 3000.
        /// </summary>
        public const int DISCONNECTION_TIMEOUT = 3 * 1000;
        public const int SHARED_DATA_ROCK_TIMEOUT = 1 * 1000;

        public const int NUM_CONNECTIONS = 1000;
        /// <summary>
        /// 200 * 1024 = 204800.
        /// </summary>
        public const int RECEIVE_BUFF_SIZE = 200 * 1024;

        public const int COMM_COMMON = 99;    // 99 for common code
        public const int COMM_VER_1 = 1;
        public const int COMM_VER_2 = 2;
        public const int COMM_VER_3 = 3;

        public const int PACKET_OBJECT_DEFAULT = 0;
        public const int PACKET_OBJECT_INSTANCE = 1;
        public const int PACKET_OBJECT_FILE_SEND = 2;
        public const int PACKET_OBJECT_FILE_RECV = 3;
        public const int PACKET_OBJECT_NET_PROTOCOL = 4;

        public const int UPGRADE_VERSION1 = 1;
        public const int UPGRADE_VERSION2 = 2;


        // Error Message
        public const string ERROR_MESSAGE_COMMAND_TYPE_NOT_SUPPORTED = "Command type Not Supported";
        /// <summary>
        /// Power.HandleRequest throws this for any set whose setting is not exactly "TXT_OFF".
        /// </summary>
        public const string ERROR_MESSAGE_WOL_NOT_SUPPORTED = "WOL Not Supported";
        
    }

    /// <summary>
    /// Members take implicit values from 0, so GetValue is 0, SetValue is 1 and DataCloning is 13.
    /// Inserting or reordering members shifts every later value.
    /// </summary>
    public enum MDMControlCommand : int
    {
        GetValue,
        SetValue,
        StartDistribution,
        StopDistribution,
        StartUpdate,
        SendFile,
        StartSend,
        UpdateStatus,
        StartSession,
        StopSession,
        RegMACAddress,
        CheckDuplicateMNT,
        UpdateRecoveryList,
        DataCloning,
    }
}
