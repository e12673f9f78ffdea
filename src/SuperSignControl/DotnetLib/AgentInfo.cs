/*
 * Reports host readings as strings: network usage as a percentage, ACPI thermal zone temperature
 * in Celsius, and the primary screen resolution. Each public async method ignores its input, runs
 * a private worker on the thread pool through Task.Run, and returns the awaited string as an
 * object. The network and temperature workers query WMI, return "-1" when a reading fails, and
 * write diagnostics to the console. The class keeps no fields, so calls share no state.
 */
using System;
using System.Threading.Tasks;
using System.Management;
using System.Runtime.InteropServices;

namespace SuperSignControl.DotnetLib
{
    public class AgentInfo
    {
        /// <summary>
        /// Windows API call that returns a display metric for a numeric index; only
        /// getResolutionInner uses it.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int GetSystemMetrics(int nIndex);

        public async Task<object> GetNetworkUsage(object input)
        {
            object res = null;
            try
            {
                Task<string> t1 = Task.Run(() => getNetworkUsageInner());
                res = await t1;
            }
            catch (Exception e)
            {
                throw e;
            }

            return res;
        }

        public async Task<object> GetTemperature(object input)
        {
            object res = null;
            try
            {
                Task<string> t1 = Task.Run(() => getTemperatureInner());
                res = await t1;
            }
            catch (Exception e)
            {
                throw e;
            }

            return res;
        }

        public async Task<object> GetResolution(object input)
        {
            object res = null;
            try
            {
                Task<string> t1 = Task.Run(() => getResolutionInner());
                res = await t1;
            }
            catch (Exception e)
            {
                throw e;
            }

            return res;
        }

        /// <summary>
        /// Scans network interfaces whose upper-cased Name contains ETHERNET or CONTROLLER. A
        /// matching interface with zero bandwidth sets "-1", but the loop keeps going, so a later
        /// connected match can replace that value. If no interface matches, the method returns an
        /// empty string.
        /// </summary>
        private string getNetworkUsageInner()
        {
            string result = "";
            string query = @"SELECT * FROM Win32_PerfFormattedData_Tcpip_NetworkInterface";
            Console.WriteLine("getNetworkUsageInner Query : " + query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(query);
            ManagementObjectCollection collection = searcher.Get();
            foreach (ManagementObject result1 in collection)
            {
                using (ManagementObject obj = result1)
                {
                    try
                    {
                        string interfaceName = obj.Properties["Name"].Value.ToString().ToUpper();
                        if (interfaceName.Contains("ETHERNET") || interfaceName.Contains("CONTROLLER"))
                        {
                            UInt64 bw = (UInt64)obj.Properties["CurrentBandwidth"].Value;
                            if (bw != 0)
                            {
                                UInt64 curThru = (UInt64)obj.Properties["BytesTotalPersec"].Value;
                                // CurrentBandwidth is in bits per second, and dividing by 8 gives
                                // bytes per second to compare with BytesTotalPersec. For example,
                                // 1,000,000,000 bps becomes 125,000,000 B/s; a throughput of
                                // 12,500,000 B/s then gives 100*12,500,000/125,000,000 = 10.
                                // Multiplying by 100 before the integer division keeps
                                // whole-percent precision.
                                UInt64 bandWidth = bw / 8;
                                UInt64 usage = 100 * curThru / bandWidth;

                                Console.WriteLine("Current use :: " + curThru);
                                Console.WriteLine("Bandwidth   :: " + bandWidth);
                                Console.WriteLine("Use Rate    :: " + usage);
                                result = usage.ToString();
                                // Stops at the first connected match, so no later interface can
                                // overwrite its percentage.
                                break;
                            }
                            else
                            {
                                Console.WriteLine("Not Connected to Internet");
                                Console.WriteLine("-1");
                                result = "-1";
                            }
                        }
                    }
                    catch
                    {
                        Console.WriteLine("Cannot Load Win32 Class");
                        result = "-1";
                    }
                }
            }
            collection.Dispose();
            searcher.Dispose();
            return result;
        }

        /// <summary>
        /// Reads every thermal zone from the root\WMI namespace and overwrites the result each
        /// time, so the last zone read wins. A failing query returns "-1", and no zones returns an
        /// empty string.
        /// </summary>
        private string getTemperatureInner()
        {
            string result = "";

            string query = @"SELECT * FROM MSAcpi_ThermalZoneTemperature";
            Console.WriteLine("getTemperatureInner Query : " + query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(@"root\WMI", query);
            try
            {
                ManagementObjectCollection collection = searcher.Get();
                foreach (ManagementObject obj in collection)
                {
                    try
                    {
                        string tenthsOfKelvin = obj.Properties["CurrentTemperature"].Value.ToString();
                        string degreesCelsius = ConvertToCelsius(tenthsOfKelvin).ToString();
                        Console.WriteLine("Fahrenheit : " + tenthsOfKelvin);
                        Console.WriteLine("Celsius : " + degreesCelsius);
                        result = degreesCelsius;
                    }
                    catch
                    {
                        Console.WriteLine("Cannot Load Win32 Class");
                        result = "-1";
                    }
                    finally
                    {
                        obj.Dispose();
                    }
                }
                collection.Dispose();
                searcher.Dispose();
            }
            catch
            {
                Console.WriteLine("Maybe Not supported");
                result = "-1";
            }

            return result;
        }

        private string getResolutionInner()
        {
            // Index 0 is the primary screen's width in pixels and index 1 its height, giving
            // results such as "1920x1080".
            const int SM_CXSCREEN = 0;
            const int SM_CYSCREEN = 1;
            int ResolutionX = GetSystemMetrics(SM_CXSCREEN);
            int ResolutionY = GetSystemMetrics(SM_CYSCREEN);
            Console.WriteLine("getResolutionInner : {0} x {1}", ResolutionX, ResolutionY);

            return ResolutionX + "x" + ResolutionY;
        }

        /// <summary>
        /// The reading is in tenths of a kelvin: "3032" gives 303.2 - 273.15 = 30.05. Non-numeric
        /// text makes decimal.Parse throw, which the caller's per-zone catch turns into "-1".
        /// </summary>
        private static decimal ConvertToCelsius(string reading)
        {
            return decimal.Parse(reading) / 10 - (decimal)273.15;
        }
    }
}
