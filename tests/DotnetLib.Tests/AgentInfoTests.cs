using System;
using System.IO;
using System.Threading.Tasks;
using SuperSignControl.DotnetLib;
using Xunit;

namespace DotnetLib.Tests
{
    /// <summary>
    /// AgentInfo as the host calls it, over WMI data that each test writes for the
    /// System.Management stand-in. These tests share WMI_DATA, so they stay in one class.
    /// </summary>
    public class AgentInfoTests
    {
        /// <summary>
        /// Host.ModelFolder gives a new temp folder each call. WMI_DATA is process-wide, so the
        /// latest call decides where every later query reads.
        /// </summary>
        private static void UseWmiData(string className, string instances)
        {
            string folder = Host.ModelFolder();
            File.WriteAllText(Path.Combine(folder, className + ".txt"), instances);
            Environment.SetEnvironmentVariable("WMI_DATA", folder);
        }

        [Fact]
        public async Task NetworkUsageMeasuresTheEthernetAdapter()
        {
            // These are two instances split by a blank line. "20" matches Ethernet: 25,000,000
            // bytes/s × 8 over 1,000,000,000 bits/s is 20%, while Loopback would give 80%.
            UseWmiData("Win32_PerfFormattedData_Tcpip_NetworkInterface",
                "Name=Loopback\nCurrentBandwidth=10000000\nBytesTotalPersec=1000000\n\n" +
                "Name=Intel Ethernet\nCurrentBandwidth=1000000000\nBytesTotalPersec=25000000\n");
            Assert.Equal("20", await new AgentInfo().GetNetworkUsage(null));
        }

        [Fact]
        public async Task NetworkUsageOfAZeroBandwidthIsMinusOne()
        {
            UseWmiData("Win32_PerfFormattedData_Tcpip_NetworkInterface",
                "Name=Ethernet\nCurrentBandwidth=0\nBytesTotalPersec=0\n");
            Assert.Equal("-1", await new AgentInfo().GetNetworkUsage(null));
        }

        [Fact]
        public async Task TemperatureIsCelsiusFromTenthsOfKelvin()
        {
            UseWmiData("MSAcpi_ThermalZoneTemperature", "CurrentTemperature=3032\n");
            // 3032 tenths of a kelvin is 303.2 K, and 303.2 − 273.15 = 30.05 °C.
            Assert.Equal("30.05", await new AgentInfo().GetTemperature(null));
        }

        [Fact]
        public async Task NoInstancesGiveAnEmptyAnswer()
        {
            UseWmiData("Unrelated", "");
            Assert.Equal("", await new AgentInfo().GetNetworkUsage(null));
            Assert.Equal("", await new AgentInfo().GetTemperature(null));
        }

        [Fact]
        public async Task ResolutionIsTheScreenOfTheReadmeXvfb()
        {
            Assert.Equal("1280x1024", await new AgentInfo().GetResolution(null));
        }
    }
}
