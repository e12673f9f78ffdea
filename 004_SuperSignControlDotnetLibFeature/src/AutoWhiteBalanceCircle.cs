/*
 * Encodes an auto white balance circle request for command code "tc" and reports support from a
 * file named after the model. HandleRequest converts Settings for every command and passes the
 * bytes to Helper.HandleRequest, and only "01" and "255" produce bytes. GetParameters reads the
 * same line format as AutoWhiteBalance, but a missing file throws out of it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SuperSignControl.DotnetLib.Common;
using System.IO;
using SuperSignControl.DotnetLib.DriverHelper;
namespace SuperSignControl.DotnetLib.Features
{
    public class AutoWhiteBalanceCircle
    {
        private static string _commandCode = "tc";
        public static string HandleRequest(MDMControlRequest request)
        {
            byte[] data;
            data = ConvertAutoCalibrationCircleMDMToCLI(request.Settings);
            return Helper.HandleRequest(request, _commandCode, data);
        }
        private static string ConvertAutoCalibrationCircleCLIToMDM(string data)
        {
            return data;
        }
        private static byte[] ConvertAutoCalibrationCircleMDMToCLI(string data)
        {
            // "01" becomes "01", sent as 0x30 0x31, and "255" becomes "FF", sent as 0x46 0x46. The
            // match is exact, so "1" or null gives null.
            if (data == "01" || data == "255")
            {
                return new byte[]{
                                     (byte)int.Parse(data).ToString("X2").ToCharArray(0,2)[0],
                                     (byte)int.Parse(data).ToString("X2").ToCharArray(0,2)[1],
                                 };
            }
            else
            {
                return null;
            }

        }

        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> lstdata = new List<IList<string>>();
            IList<string> lstreq = new List<string>();
            // Nothing catches a missing or unreadable file, so the exception reaches the caller.
            StreamReader sr = new StreamReader(Directory.GetCurrentDirectory() + @"\cmd" + "\\" + req.ModelName + ".cmd");
            string line;
            while ((line = sr.ReadLine()) != null)
            {
                // The match is on "tc" with its colon, so only lines naming this command
                // count.
                if (line.Contains("tc:"))
                {
                    StringBuilder sb = new StringBuilder();
                    string strreuslt = "";
                    Char delimiter = ':';
                    String[] substrings = line.Split(delimiter);
                    for (int i = 0; i < substrings.Length; i++)
                    {
                        if (i % 2 != 0)
                        {
                            strreuslt = substrings[i];
                        }
                    }
                    // This NA test is case-sensitive, so only upper-case "NA" clears support.
                    if (strreuslt.Contains("NA"))
                    {
                        lstreq = null;
                    }
                    else if (lstreq != null)
                    {
                        // Once an NA line has set the list to null, the guard stops later "tc:"
                        // lines from adding to it.
                        lstreq.Add("AUTO_WHITEBALANCE");
                    }
                }
            }
            // With no "tc:" line the inner list is empty rather than null.
            lstdata.Add(lstreq);
            return lstdata;
        }
    }
}
