/*
 * Declares static fields for a command code, a network interface, a file path and size, received
 * data and a header size of 9, plus a static event. HandleRequest returns null for every request
 * without reading it.
 */
using System;
using SuperSignControl.DotnetLib.Common;

namespace SuperSignControl.DotnetLib.Features
{
    internal class DataCloning
    {
        private static string _commandCode = "nw";
        private static bool isHeaderPacket = false;
        private static NetworkInterface _inf = null;
        private static string _filePath = string.Empty;
        private static int _fileSize = 0;
        private static string _junkSize = string.Empty;
        private static string recvData = string.Empty;
        private static int headerSize = 9;
        private static MDMControlRequest _request = null;

        public static event EventHandler OnMonitorEventOccurred;
        public static string HandleRequest(MDMControlRequest request)
        {
            return null;
        }

    }
}
