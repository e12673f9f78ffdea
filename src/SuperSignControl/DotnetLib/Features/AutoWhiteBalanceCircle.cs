/*
 * Sends the "tc" command with data converted from the setting for every request, reads included.
 * GetParameters offers "AUTO_WHITEBALANCE" when the model's .cmd file has a "tc:" line without
 * "NA". Only the settings "01" and "255" convert, to the ASCII hex digits "01" and "FF". Every
 * other setting passes null data to Helper.HandleRequest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    public class AutoWhiteBalanceCircle
    {
        private static string _commandCode = "tc";

        public static string HandleRequest(MDMControlRequest request)
        {
            return Helper.HandleRequest(request, _commandCode, ConvertAutoCalibrationCircleMDMToCLI(request.Settings));
        }

        private static string ConvertAutoCalibrationCircleCLIToMDM(string data)
        {
            return data;
        }

        private static byte[] ConvertAutoCalibrationCircleMDMToCLI(string data)
        {
            // "01" parses to 1 and is formatted as "01" (0x30, 0x31). "255" is formatted as "FF"
            // (0x46, 0x46). Other settings such as "1" or "FF" fall through to null.
            if (data == "01" || data == "255")
            {
                byte[] byteResult = new Byte[2];
                byteResult[0] = (byte)((Int32.Parse(data)).ToString("X2").ToCharArray(0, 2))[0];
                byteResult[1] = (byte)((Int32.Parse(data)).ToString("X2").ToCharArray(0, 2))[1];
                return byteResult;
            }

            return null;
        }

        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> rets = new List<IList<string>>();
            IList<string> paramList1 = new List<string>();

            // An empty CmdPath falls back to a "cmd" folder under the current directory. There is
            // no try/catch, so a missing model file throws out of GetParameters.
            string cmdPath = req.CmdPath == "" ? (Directory.GetCurrentDirectory() + "\\cmd") : req.CmdPath;
            StreamReader sr = new StreamReader(cmdPath + "\\" + req.ModelName + ".cmd");

            string line;
            using (sr)
            while ((line = sr.ReadLine()) != null)
            {
                // The match is on "tc" with its colon, so only lines naming this command count.
                if (line.Contains("tc:"))
                {
                    string value = "";
                    char[] delimiterChars = { ':' };
                    string[] words = line.Split(delimiterChars);

                    for (int i = 0; i < words.Length; i++)
                    {
                        if (i % 2 != 0) value = words[i];
                    }

                    // This check is case-sensitive, unlike the "wc" scan in AutoWhiteBalance. Once
                    // an "NA" line nulls the list, the null check keeps later "tc:" lines from
                    // adding to it, so the list stays null.
                    if (value.Contains("NA"))
                        paramList1 = null;
                    else if (paramList1 != null)
                    {
                        paramList1.Add("AUTO_WHITEBALANCE");
                    }
                }
            }

            rets.Add(paramList1);
            return rets;
        }
    }
}
