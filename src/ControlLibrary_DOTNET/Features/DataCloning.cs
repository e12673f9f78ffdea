/*
 * Holds static state for the "nw" command code: a monitor event, a NetworkInterface, and file
 * path, size and received-data fields. HandleRequest, however, returns null for any request.
 */
using System;

using ControlLibrary_DOTNET.Common;


namespace ControlLibrary_DOTNET.Features
{
    /// <summary>
    /// No access modifier, so the class is internal to this assembly.
    /// </summary>
    class DataCloning
    {
        private static string _commandCode = "nw";
        public static event EventHandler OnMonitorEventOccurred;
        private static bool isHeaderPacket = false;
        private static NetworkInterface _inf = null;
        private static string _filePath = string.Empty;
        private static int _fileSize = 0;
        private static string _junkSize = string.Empty;
        private static string recvData = string.Empty;
        private static int headerSize = 9;
        private static MDMControlRequest _request = null;

        public static string HandleRequest(ControlLibrary_DOTNET.Common.MDMControlRequest request)
        {
            return null;
        }
    }
}
