/*
 * Unlike the contrast and daylight-saving features, this class applies no placeholder or
 * conversion to Settings, and GetParameters reads no file.
 */
using System;
using System.Collections.Generic;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    /// <summary>
    /// Data cloning feature with command code "nw": Settings goes out in the "nw" frame. No
    /// parameters are offered.
    /// </summary>
    class DataCloning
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

        public static string HandleRequest(MDMControlRequest request)
        {
            // A null Settings is passed on as null, because no default replaces it here.
            return Helper.HandleRequest(request, _commandCode, request.Settings);
        }

        public static Object GetParameters(MDMControlRequest req)
        {

            IList<IList<string>> parameters = new List<IList<string>>();
            IList<string> values = new List<string>();


            // Returned with zero entries, whereas the other features return exactly one inner
            // list.
            return parameters;
        }

        public static event EventHandler OnMonitorEventOccurred;
    }
}
