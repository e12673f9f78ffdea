/*
 * Handles the tile setting sent under command code "dz". HandleRequest passes the request, that
 * code and a data string to Helper.HandleRequest, and sends "ff" as the data for any command other
 * than SetValue. GetParameters scans the model's .cmd file for a "dz:" line. Unless that line's
 * value holds "NA", it returns fixed choice lists: OFF and ON, then 0 to 15 twice. A private
 * converter turns a six-character status string into an "ON/OFF,enable,size" text.
 */
using SuperSignControl.DotnetLib.DriverHelper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using SuperSignControl.DotnetLib.Common;

namespace SuperSignControl.DotnetLib.Features {
    public class TileModeCheck {
        private static string _commandCode = "dz";
        private static Dictionary<string, string> _cachedValue = new Dictionary<string, string>();

        public static string HandleRequest(MDMControlRequest request) {
            string data = (request.Command == MDMControlCommand.SetValue)
                ? ConvertTileModeCheckMDMToCLI(request.Settings)
                : "ff";
            return Helper.HandleRequest(request, _commandCode, data);
        }

        /// <summary>
        /// Reads three two-character fields: mode at offset 0, size at 2 and enable at 4. It emits
        /// them as mode, enable, size, so "010F01" gives "ON,01,0F". Any input containing "NG"
        /// yields just "OFF". A mode other than "00" or "01" appends nothing, so the result starts
        /// with a comma. Input shorter than six characters makes Substring throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static string ConvertTileModeCheckCLIToMDM(string data)
        {
            if (data.Contains("NG")) return "OFF";

            string mode = data.Substring(0, 2);
            string size = data.Substring(2, 2);
            string enable = data.Substring(4, 2);

            StringBuilder sb = new StringBuilder();
            switch(mode)
            {
                case "00":
                    sb.Append("OFF");
                    break;
                case "01":
                    sb.Append("ON");
                    break;
            }
            sb.Append(",");
            sb.Append(enable);
            sb.Append(",");
            sb.Append(size);


            return sb.ToString();
        }

        private static string ConvertTileModeCheckMDMToCLI(string data)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Reads "&lt;CmdPath&gt;\&lt;ModelName&gt;.cmd", or "cmd" under the current directory when
        /// CmdPath is empty, and stops at the first matching line. Any exception is swallowed, and
        /// the switch, H size and size lists are returned as they stand.
        /// </summary>
        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> output = new List<IList<string>>();
            IList<string> listSwitch = new List<string>();
            IList<string> listHSize = new List<string>();
            IList<string> listSize = new List<string>();

            try
            {
                string path = (req.CmdPath == "") ? Directory.GetCurrentDirectory() + @"\cmd" : req.CmdPath;
                StreamReader file = new StreamReader(path + "\\" + req.ModelName + ".cmd");
                string ln;
                using (file)
                while ((ln = file.ReadLine()) != null)
                {
                    // Matches "dz:" anywhere in the line, like the other tile settings.
                    if (ln.Contains("dz:"))
                    {
                        string value = "";
                        // The value is the last odd-indexed piece of the split line. For
                        // "ab:11:dz:22" the pieces are ab, 11, dz, 22, and the value ends as "22".
                        string[] s = ln.Split(':');

                        for (int i = 0; i < s.Length; i++)
                        {
                            if (i % 2 != 0)
                                value = s[i];
                        }

                        if (value.Contains("NA"))
                        {
                            // Only the switch list becomes null here. The H size and size lists
                            // stay empty but are still added below, so the output always has three
                            // entries.
                            listSwitch = null;
                            break;
                        }

                        listSwitch.Add("OFF");
                        listSwitch.Add("ON");

                        // Apart from the NA test, the value's contents are not read. Each size
                        // list is the fixed range "0" to "15", which is 16 entries.
                        for (int i = 0; i <= 15; i++)
                            listHSize.Add(i.ToString());

                        for (int i = 0; i <= 15; i++)
                            listSize.Add(i.ToString());

                        break;

                    }

                }
            }
            catch { }



            output.Add(listSwitch);
            output.Add(listHSize);
            output.Add(listSize);
            return output;
        }
    }
}
