/*
 * Builds an untyped request from "Name=Value" command-line arguments, hands it to ModelDriver's
 * GetCommand and GetParameters, and prints the command text and then the parameter lists. When the
 * only argument is "agent", it instead prints AgentInfo's network usage, temperature and
 * resolution. The tests' Host builds its requests through MakeRequest too, so a default changed
 * here changes what every ModelDriver test sends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using SuperSignControl.DotnetLib;

namespace Example
{
    /// <summary>
    /// Does the host program's part: builds the untyped request, creates ModelDriver or AgentInfo
    /// and prints what they return.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Arguments with these names are parsed as int. All others stay strings, so "Platform=02"
        /// keeps its leading zero.
        /// </summary>
        private static readonly string[] NumberNames = { "Protocol", "Command", "SetID", "Option" };

        public static async Task Main(string[] args)
        {
            // Agent mode applies only when "agent" is the sole argument.
            if (args.Length == 1 && args[0] == "agent")
            {
                AgentInfo agent = new AgentInfo();
                Console.WriteLine(await agent.GetNetworkUsage(null));
                Console.WriteLine(await agent.GetTemperature(null));
                Console.WriteLine(await agent.GetResolution(null));
                return;
            }

            // Declared dynamic, so the calls below bind at run time to whatever parameter types
            // ModelDriver's methods declare.
            dynamic request = MakeRequest(args);
            ModelDriver driver = new ModelDriver();
            Console.WriteLine(await driver.GetCommand(request));
            // GetParameters may answer with null, a text or a list of lists, which PrintParameters
            // handles separately.
            PrintParameters(await driver.GetParameters(request));
        }

        /// <summary>
        /// Every member that ModelDriver.MakeMDMRequest reads, with each "Name=Value" argument
        /// replacing its default.
        /// </summary>
        public static ExpandoObject MakeRequest(string[] args)
        {
            // Arguments only set top-level members, so these network defaults cannot be changed
            // from the command line.
            IDictionary<string, object> networkInterface = new ExpandoObject();
            networkInterface["IPAddress"] = "127.0.0.1";
            networkInterface["MACAddress"] = "";
            networkInterface["DataPort"] = 0;
            networkInterface["ControlPort"] = 9761;
            networkInterface["TimeOut"] = 0;
            networkInterface["JunkSize"] = 0;
            networkInterface["ISConnection"] = false;
            networkInterface["ConnectionType"] = "";
            networkInterface["InitConnection"] = false;
            networkInterface["CommunicationVersion"] = 0;
            networkInterface["IsUpdateStatus"] = false;
            networkInterface["IsSendStatus"] = "";

            IDictionary<string, object> request = new ExpandoObject();
            request["Platform"] = "01";
            request["Protocol"] = 1;
            request["ModelName"] = "SAMPLE";
            request["Command"] = 0;
            request["Feature"] = "";
            request["SetID"] = 1;
            request["Settings"] = "";
            request["CLI"] = "";
            request["FileName"] = "";
            request["Option"] = 0;
            request["CultureInfo"] = "en-US";
            request["CmdPath"] = "";
            request["NetworkInterface"] = networkInterface;

            foreach (string arg in args)
            {
                // The split is at the first '=', so "CmdPath=a=b" gives the name CmdPath and the
                // value "a=b".
                int split = arg.IndexOf('=');
                string name = arg.Substring(0, split);
                string value = arg.Substring(split + 1);
                // For example, "SetID=10" stores the int 10 and "ModelName=LV35A" the string. A
                // name not set above becomes a new member, and a non-number under one of the four
                // int names makes int.Parse throw.
                request[name] = NumberNames.Contains(name) ? (object)int.Parse(value) : value;
            }
            return (ExpandoObject)request;
        }

        /// <summary>
        /// One inner list a line, its values comma-separated; a feature that is not found answers
        /// with a text instead, and some features with null.
        /// </summary>
        private static void PrintParameters(object parameters)
        {
            // Null prints as "null", and a text prints as it is.
            if (parameters == null || parameters is string)
            {
                Console.WriteLine(parameters ?? "null");
                return;
            }
            // For example, [["00","01"],null] prints "00,01" and then "null". A null value inside
            // a list also prints "null".
            foreach (IEnumerable values in (IEnumerable)parameters)
            {
                Console.WriteLine(values == null ? "null" : string.Join(",", values.Cast<object>().Select(value => value ?? "null")));
            }
        }
    }
}
