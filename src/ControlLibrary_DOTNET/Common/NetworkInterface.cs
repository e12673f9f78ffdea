/*
 * Holds the socket, address, ports, timeout and status flags for one connection to a device, and
 * prints itself as address and control port.
 */
using System.Net.Sockets;
using System.Net;

namespace ControlLibrary_DOTNET.Common
{
    public class NetworkInterface
    {
        public Socket ClientSock { get; set; }
        public string IPAddress { get; set; }
        public string MACAddress { get; set; }
        public int DataPort { get; set; }
        public int ControlPort { get; set; }
        public int TimeOut { get; set; }
        public int JunkSize { get; set; }
        public bool ISConnection { get; set; }
        public string ConnectionType { get; set; }
        public bool InitConnection { get; set; }
        public int CommunicationVersion { get; set; }
        public bool IsUpdateStatus { get; set; }
        public string IsSendStatus { get; set; }

        /// <summary>
        /// DataPort is left out: IPAddress "tv" with ControlPort 5000 prints "tv:5000", and a null
        /// IPAddress prints ":5000".
        /// </summary>
        public override string ToString()
        {
            return IPAddress + ":" + ControlPort.ToString();
        }
    }
}
