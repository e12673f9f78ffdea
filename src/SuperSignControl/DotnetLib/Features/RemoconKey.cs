/*
 * Translates remote-control key names to two-character hex codes and back, and sends key presses
 * under the command code "mc". HandleRequest converts a set request's key name with
 * ConvertRemoconKeyMDMToCLI, sends "ff" for any other command, and passes the result to
 * Helper.HandleRequest. GetParameters lists the codes of the keys offered for a model. It builds
 * them through the same converter, so the list and the send path share one table.
 */
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;
using System;
using System.Collections.Generic;

namespace SuperSignControl.DotnetLib.Features
{
    public class RemoconKey
    {
        public static string HandleRequest(MDMControlRequest request)
        {
            // Key names are matched regardless of case, so "power" and "POWER" both send "08". A
            // name not in the table, or an empty Settings, becomes null and is passed on as the
            // value. A null Settings throws NullReferenceException inside the converter before
            // Helper is called.
            string val = request.Command == MDMControlCommand.SetValue ? ConvertRemoconKeyMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, val);
        }

        /// <summary>
        /// Reverse lookup from code to key name, matched regardless of case. It covers the codes of
        /// every name in ConvertRemoconKeyMDMToCLI except INPUT and MUTE, so "0B" and "09" return
        /// null here, as does any other unlisted code. Example: "dc" is uppercased to "DC" and
        /// gives "3D".
        /// </summary>
        static string ConvertRemoconKeyCLIToMDM(string data)
        {
            string value = null;
            switch (data.ToUpper())
            {
                case "08":
                    value = "POWER";
                    break;
                case "C4":
                    value = "MONITORON";
                    break;
                case "C5":
                    value = "MONITOROFF";
                    break;
                case "95":
                    value = "ENERGYSAVING";
                    break;
                case "10":
                    value = "NUMBER0";
                    break;
                case "11":
                    value = "NUMBER1";
                    break;
                case "12":
                    value = "NUMBER2";
                    break;
                case "13":
                    value = "NUMBER3";
                    break;
                case "14":
                    value = "NUMBER4";
                    break;
                case "15":
                    value = "NUMBER5";
                    break;
                case "16":
                    value = "NUMBER6";
                    break;
                case "17":
                    value = "NUMBER7";
                    break;
                case "18":
                    value = "NUMBER8";
                    break;
                case "19":
                    value = "NUMBER9";
                    break;
                case "02":
                    value = "VOLUMEUP";
                    break;
                case "03":
                    value = "VOLUMEDOWN";
                    break;
                case "E0":
                    value = "BRIGHTNESSUP";
                    break;
                case "E1":
                    value = "BRIGHTNESSDOWN";
                    break;
                case "43":
                    value = "MENU";
                    break;
                case "40":
                    value = "ARROWUP";
                    break;
                case "41":
                    value = "ARROWDOWN";
                    break;
                case "06":
                    value = "ARROWRIGHT";
                    break;
                case "07":
                    value = "ARROWLEFT";
                    break;
                case "44":
                    value = "ARROWOK";
                    break;
                case "28":
                    value = "BACK";
                    break;
                case "7B":
                    value = "TILE";
                    break;
                case "5B":
                    value = "EXIT";
                    break;
                case "DC":
                    value = "3D";
                    break;
            }
            return value;
        }

        /// <summary>
        /// Turns a key name into a two-character uppercase hex code, keeping leading zeros such as
        /// "02" for VOLUMEUP. Returns null for unknown names; a null input throws
        /// NullReferenceException at ToUpper.
        /// </summary>
        static string ConvertRemoconKeyMDMToCLI(string data)
        {
            string value = null;
            switch (data.ToUpper())
            {
                case "POWER":
                    value = "08";
                    break;
                case "MONITORON":
                    value = "C4";
                    break;
                case "MONITOROFF":
                    value = "C5";
                    break;
                case "ENERGYSAVING":
                    value = "95";
                    break;
                case "INPUT":
                    value = "0B";
                    break;
                case "NUMBER0":
                    value = "10";
                    break;
                case "NUMBER1":
                    value = "11";
                    break;
                case "NUMBER2":
                    value = "12";
                    break;
                case "NUMBER3":
                    value = "13";
                    break;
                case "NUMBER4":
                    value = "14";
                    break;
                case "NUMBER5":
                    value = "15";
                    break;
                case "NUMBER6":
                    value = "16";
                    break;
                case "NUMBER7":
                    value = "17";
                    break;
                case "NUMBER8":
                    value = "18";
                    break;
                case "NUMBER9":
                    value = "19";
                    break;
                case "VOLUMEUP":
                    value = "02";
                    break;
                case "VOLUMEDOWN":
                    value = "03";
                    break;
                case "BRIGHTNESSUP":
                    value = "E0";
                    break;
                case "BRIGHTNESSDOWN":
                    value = "E1";
                    break;
                case "MUTE":
                    value = "09";
                    break;
                case "MENU":
                    value = "43";
                    break;
                case "ARROWUP":
                    value = "40";
                    break;
                case "ARROWDOWN":
                    value = "41";
                    break;
                case "ARROWRIGHT":
                    value = "06";
                    break;
                case "ARROWLEFT":
                    value = "07";
                    break;
                case "ARROWOK":
                    value = "44";
                    break;
                case "BACK":
                    value = "28";
                    break;
                case "TILE":
                    value = "7B";
                    break;
                case "EXIT":
                    value = "5B";
                    break;
                // The key name "3D" is plain text, not a hex code, and maps to DC; since it holds
                // a digit and an uppercase letter, "3d" also matches after ToUpper.
                case "3D":
                    value = "DC";
                    break;
            }
            return value;
        }

        /// <summary>
        /// Returns one inner list of 27 codes in this fixed order, or 28 when req.ModelName equals
        /// the model string compared below. POWER and MONITORON are not offered, although the
        /// converter knows them. No file is read, so unlike PowerOnDelay.GetParameters this never
        /// returns an empty or null inner list.
        /// </summary>
        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> returns = new List<IList<string>>();
            IList<string> parameters = new List<string>();
            // Each name passes through the converter, so the list holds codes such as "C5" and
            // "95", not names. A misspelt name here would add a null entry rather than throw.
            parameters.Add(ConvertRemoconKeyMDMToCLI("MONITOROFF"));
            parameters.Add(ConvertRemoconKeyMDMToCLI("ENERGYSAVING"));
            parameters.Add(ConvertRemoconKeyMDMToCLI("INPUT"));
            parameters.Add(ConvertRemoconKeyMDMToCLI("NUMBER0"));
            parameters.Add(ConvertRemoconKeyMDMToCLI("NUMBER1"));
            parameters.Add(ConvertRemoconKeyMDMToCLI("NUMBER2"));
            parameters.Add(ConvertRemoconKeyMDMToCLI("NUMBER3"));
            parameters.Add(ConvertRemoconKeyMDMToCLI("NUMBER4"));
            parameters.Add(ConvertRemoconKeyMDMToCLI("NUMBER5"));
            parameters.Add(ConvertRemoconKeyMDMToCLI("NUMBER6"));
            parameters.Add(ConvertRemoconKeyMDMToCLI("NUMBER7"));
            parameters.Add(ConvertRemoconKeyMDMToCLI("NUMBER8"));
            parameters.Add(ConvertRemoconKeyMDMToCLI("NUMBER9"));
            parameters.Add(ConvertRemoconKeyMDMToCLI("VOLUMEUP"));
            parameters.Add(ConvertRemoconKeyMDMToCLI("VOLUMEDOWN"));
            parameters.Add(ConvertRemoconKeyMDMToCLI("BRIGHTNESSUP"));
            parameters.Add(ConvertRemoconKeyMDMToCLI("BRIGHTNESSDOWN"));
            parameters.Add(ConvertRemoconKeyMDMToCLI("MUTE"));
            parameters.Add(ConvertRemoconKeyMDMToCLI("MENU"));
            parameters.Add(ConvertRemoconKeyMDMToCLI("ARROWUP"));
            parameters.Add(ConvertRemoconKeyMDMToCLI("ARROWDOWN"));
            parameters.Add(ConvertRemoconKeyMDMToCLI("ARROWRIGHT"));
            parameters.Add(ConvertRemoconKeyMDMToCLI("ARROWLEFT"));
            parameters.Add(ConvertRemoconKeyMDMToCLI("ARROWOK"));
            parameters.Add(ConvertRemoconKeyMDMToCLI("BACK"));
            parameters.Add(ConvertRemoconKeyMDMToCLI("TILE"));
            parameters.Add(ConvertRemoconKeyMDMToCLI("EXIT"));
            // Exact, case-sensitive string comparison; only that model gets the DC code for the 3D
            // key, added as the last entry.
            if(req.ModelName == "55WV70MD")
                parameters.Add(ConvertRemoconKeyMDMToCLI("3D"));
            // Wrapped in a one-entry outer list, the same shape that PowerOnDelay.GetParameters
            // returns.
            returns.Add(parameters);
            return returns;
        }

        /// <summary>
        /// Passed to Helper.HandleRequest with every request from this class.
        /// </summary>
        private static string _commandCode = "mc";
    }
}
