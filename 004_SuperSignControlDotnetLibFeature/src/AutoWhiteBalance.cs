/*
 * Encodes an auto white balance request for command code "wc" as bytes, and reports from a file
 * named after the model whether that model supports it. HandleRequest converts Settings for every
 * command, with no SetValue check, and passes the bytes to Helper.HandleRequest. The conversion
 * chooses a branch by the exact value or its first two characters. It writes that prefix as ASCII,
 * then writes each payload character as two ASCII hex digits. GetParameters returns one inner list
 * holding "AUTO_WHITEBALANCE", or null when the file says NA.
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
    public class AutoWhiteBalance
    {
        private static string _commandCode = "wc";
        public static string HandleRequest(MDMControlRequest request)
        {
            byte[] data;
            // Settings must be non-null, because a null value gets past the exact comparisons and
            // then fails on Substring.
            data = ConvertAutoCalibrationMDMToCLI(request.Settings);
            return Helper.HandleRequest(request, _commandCode, data);
        }
        private static string ConvertAutoCalibrationCLIToMDM(string data)
        {
            return data;
        }
        private static byte[] ConvertAutoCalibrationMDMToCLI(string data)
        {
            // Each exact value is parsed as decimal and written as two uppercase hex digit
            // characters. "16" becomes "10", giving bytes 0x31 0x30, and "255" becomes "FF",
            // giving 0x46 0x46. Any other value needs at least two characters, or the Substring
            // checks below throw.
            if (data == "00" || data == "16" || data == "255")
            {
                return new byte[]{
                                     (byte)int.Parse(data).ToString("X2").ToCharArray(0,2)[0],
                                     (byte)int.Parse(data).ToString("X2").ToCharArray(0,2)[1],
                                 };
            }
            else if (data.Substring(0, 2) == "20")
            {
                // The payload starts at index 3, so the character after "20" is skipped and the
                // value needs at least three characters. For example, "20 AB" gives the payload
                // "AB", whose ASCII bytes 0x41 0x42 are sent as '4','1','4','2'.
                string reslut = data.Substring(3);
                byte[] values = System.Text.Encoding.ASCII.GetBytes(reslut);
                // The size is the three prefix bytes plus two per payload character, so "AB" gives
                // 3 + 2 × 2 = 7.
                byte[] lstwbtypesmal = new byte[3 + reslut.Length * 2];
                lstwbtypesmal[0] = 0x32;
                lstwbtypesmal[1] = 0x30;
                lstwbtypesmal[2] = 0x20;
                int locaindex = 3;
                foreach (byte b in values)
                {

                    lstwbtypesmal[locaindex++] = (byte)b.ToString("X2").ToCharArray(0, 2)[0];
                    lstwbtypesmal[locaindex++] = (byte)b.ToString("X2").ToCharArray(0, 2)[1];
                }
                return lstwbtypesmal;
            }
            else if (data.Substring(0, 2) == "50")
            {
                string reslut = data.Substring(3);
                byte[] lstwbtypebig = new byte[5];
                lstwbtypebig[0] = 0x35;
                lstwbtypebig[1] = 0x30;
                lstwbtypebig[2] = 0x20;
                // Only "03" and "02" are carried over, and any other payload, including an empty
                // one, is sent as "01".
                if (reslut == "03")
                {
                    lstwbtypebig[3] = 0x30;
                    lstwbtypebig[4] = 0x33;
                }
                else if (reslut == "02")
                {
                    lstwbtypebig[3] = 0x30;
                    lstwbtypebig[4] = 0x32;
                }
                else
                {
                    lstwbtypebig[3] = 0x30;
                    lstwbtypebig[4] = 0x31;
                }
                return lstwbtypebig;
            }
            else if (data.Substring(0, 2) == "30")
            {
                char[] splitchars = { ' ' };
                // 2 × the byte count also counts each space as two bytes, and subtracting fields −
                // 1 turns each into one. Splitting on single spaces keeps empty fields, so the
                // number of spaces is always fields − 1.
                string[] arraydatasplit = data.Substring(3).Split(splitchars);
                int lengthdatasplist = arraydatasplit.Length;
                int locationindex = 0;
                // Each ASCII character of a field gives 2 hex bytes, plus one space between
                // fields. Two fields of 5 characters give 3 + 20 + 1 = 24 bytes.
                byte[] result111 = new byte[3 + 2 * Encoding.ASCII.GetByteCount(data.Substring(3)) - (lengthdatasplist - 1)];
                result111[0] = 0x33;
                result111[1] = 0x30;
                result111[2] = 0x20;
                locationindex = 3;
                for (int i = 0; i < lengthdatasplist; i++)
                {
                    byte[] intvalue = System.Text.Encoding.ASCII.GetBytes(arraydatasplit[i]);
                    foreach (byte b in intvalue)
                    {
                        result111[locationindex++] = (byte)b.ToString("X2").ToCharArray(0, 2)[0];
                        result111[locationindex++] = (byte)b.ToString("X2").ToCharArray(0, 2)[1];
                    }
                    // No space follows the last field, so the writes end exactly at the computed
                    // size.
                    if (i != lengthdatasplist - 1)
                    {
                        result111[locationindex++] = 0x20;
                    }
                }
                return result111;
            }
            else if (data == "60")
            {
                // "60" carries no payload and is sent as just its two ASCII digits.
                return new byte[]{
                                     0x36,
                                     0x30,
                                 };
            }
            else
            {
                // Any other prefix yields null, which is passed on as it stands.
                return null;
            }

        }

        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> lstdata = new List<IList<string>>();
            IList<string> lstreq = new List<string>();
            try
            {
                // Any failure inside the try, such as a missing file, is swallowed, and the list
                // built so far is returned. When no file exists, that is an empty list.
                StreamReader sr = new StreamReader(Directory.GetCurrentDirectory() + @"\cmd" + "\\" + req.ModelName + ".cmd");
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    if (line.Contains("wc:"))
                    {
                        StringBuilder sb = new StringBuilder();
                        string strreuslt = "";
                        Char delimiter = ':';
                        String[] substrings = line.Split(delimiter);
                        // The value is the last odd-indexed piece, so "wc:NA" gives "NA".
                        for (int i = 0; i < substrings.Length; i++)
                        {
                            if (i % 2 != 0)
                            {
                                strreuslt = substrings[i];
                            }
                        }
                        // Upper-casing makes the NA test ignore case.
                        if (strreuslt.ToUpper().Contains("NA"))
                        {
                            lstreq = null;
                        }
                        else
                        {
                            // Each matching line that is not NA adds another "AUTO_WHITEBALANCE",
                            // so two such lines give two entries.
                            lstreq.Add("AUTO_WHITEBALANCE");
                        }
                    }
                }
            }
            catch
            {

            }
            lstdata.Add(lstreq);

            return lstdata;
        }
    }
}
