/*
 * Maps input sources between display names and two-digit hex codes for the "xb" command, with a
 * smaller table used only for model 55WV70MD. HandleRequest and GetParameters first record the
 * request's model and platform in static fields, then pick the table by comparing the model name.
 * A set request is encoded into a code and sent through DriverHelper.Helper.HandleRequest, and
 * other commands send "ff". GetParameters reads the model's .cmd file and decodes every xb entry
 * into a list of source names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ControlLibrary_DOTNET.Common;
using System.IO;

namespace ControlLibrary_DOTNET.Features
{
    public class InputSelect
    {

        static Dictionary<string, string> _cachedValue = new Dictionary<string, string>();
        static string _commandCode = "xb";
        /// <summary>
        /// Overwritten by each HandleRequest or GetParameters call and read by GetParameters to
        /// choose the decoding table. Being static, it is shared by all requests in the process.
        /// </summary>
        static string _modelName = string.Empty;
        static string _platForm = string.Empty;

        public static string HandleRequest(MDMControlRequest request)
        {
            string data = string.Empty;
            _modelName = request.ModelName;
            _platForm = request.Platform;
            
            // This is an exact, case-sensitive match. 55WV70MD uses the reduced table, whose HDMI
            // entries are HDMI(DTV) and HDMI(PC) rather than the HDMI1 variants.
            if (request.ModelName == "55WV70MD")
            {
                data = request.Command == MDMControlCommand.SetValue ?
               ConvertInputSelectMDMToCLI3D(request.Settings) : "ff";
                return DriverHelper.Helper.HandleRequest(request, _commandCode, data);
            }
            else
            {
                // Names missing from the full table convert to null, including the HDMI(DTV)
                // spelling used by the reduced table.
                data = request.Command == MDMControlCommand.SetValue ?
               ConvertInputSelectMDMToCLI(request.Settings) : "ff";
                return DriverHelper.Helper.HandleRequest(request, _commandCode, data);
            }
        }

        /// <summary>
        /// Decodes one two-digit code for every model except 55WV70MD. The input is upper-cased
        /// first, so "a0" and "A0" both give HDMI1(PC), and unknown codes give null.
        /// </summary>
        static string ConvertInputSelectCLIToMDM(string data)
        {
            string strValue = null;
            switch (data.ToUpper())
            {

                case "00":
                    strValue = "DTV"; break;
                case "01":
                    strValue = "CA DTV"; break;
                case "02":
                    strValue = "Sattlelite DTV(DVB)"; break;
                case "10":
                    strValue = "ATV"; break;
                case "11":
                    strValue = "CA ATV"; break;
                case "20":
                    strValue = "TXT_AV"; break;
                case "21":
                    strValue = "TXT_AV1"; break;
                case "40":
                    strValue = "TXT_COMPONENT"; break;
                case "41":
                    strValue = "TXT_COMPONENT2"; break;
                case "60":
                    strValue = "RGB(PC)"; break;
                case "70":
                    strValue = "DVI-D(PC)"; break;
                case "80":
                    strValue = "DVI-D(DTV)"; break;
                case "90":
                    strValue = "HDMI1(DTV)"; break;
                case "91":
                    strValue = "HDMI2/SDI/OPS(DTV)"; break;
                case "92":
                    strValue = "OPS/HDMI3/DVI(DTV)"; break;
                case "95":
                    strValue = "OPS/DVI(DTV)"; break;
                case "96":
                    strValue = "HDMI3/DVI(DTV)"; break;
                case "98":
                    strValue = "OPS(DTV)"; break;
                case "A0":
                    strValue = "HDMI1(PC)"; break;
                case "A1":
                    strValue = "HDMI2/SDI/OPS(PC)"; break;
                case "A2":
                    strValue = "OPS/HDMI3/DVI(PC)"; break;
                case "A5":
                    strValue = "OPS/DVI(PC)"; break;
                case "A6":
                    strValue = "HDMI3/DVI(PC)"; break;
                case "A8":
                    strValue = "OPS(PC)"; break;
                case "B0":
                    strValue = "SuperSign(PC)"; break;
                case "B1":
                    strValue = "SuperSign(DTV)"; break;
                case "C0":
                    strValue = "Display Port(DTV)"; break;
                case "D0":
                    strValue = "Display Port(PC)"; break;
                case "E0":
                    strValue = "webOS Player"; break;
                case "E1":
                    strValue = "Others"; break;
                case "E2":
                    strValue = "Multi-Screen"; break;
            }
            return strValue;
        }

        /// <summary>
        /// Reduced decoder for 55WV70MD with nine codes. C0 and D0 are swapped relative to the full
        /// table: here C0 is Display Port(PC), while the full table maps C0 to Display Port(DTV).
        /// </summary>
        static string ConvertInputSelectCLIToMDM3D(string data)
        {
            string strValue = null;
            switch (data.ToUpper())
            {

                case "20":
                    strValue = "TXT_AV"; break;
                case "40":
                    strValue = "TXT_COMPONENT"; break;
                case "60":
                    strValue = "RGB(PC)"; break;
                case "70":
                    strValue = "DVI-D(PC)"; break;
                case "80":
                    strValue = "DVI-D(DTV)"; break;
                case "90":
                    strValue = "HDMI(DTV)"; break;
                case "A0":
                    strValue = "HDMI(PC)"; break;
                case "C0":
                    strValue = "Display Port(PC)"; break;
                case "D0":
                    strValue = "Display Port(DTV)"; break;
                
            }
            return strValue;
        }

        /// <summary>
        /// Encodes a name using the full table. Each comparison upper-cases the input and checks it
        /// against an upper-case literal, so case is ignored: "hdmi1(pc)" gives "A0". A null
        /// setting throws at the first ToUpper call.
        /// </summary>
        static string ConvertInputSelectMDMToCLI(string data)
        {
            string strValue = null;
            if (data.ToUpper() == "DTV") strValue = "00";
            else if (data.ToUpper() == "CA DTV") strValue = "01";
            else if (data.ToUpper() == "Sattlelite DTV(DVB)".ToUpper()) strValue = "02";
            else if (data.ToUpper() == "ATV") strValue = "10";
            else if (data.ToUpper() == "CA ATV") strValue = "11";
            else if (data.ToUpper() == "TXT_AV") strValue = "20";
            else if (data.ToUpper() == "TXT_AV1") strValue = "21";
            else if (data.ToUpper() == "TXT_COMPONENT") strValue = "40";
            else if (data.ToUpper() == "TXT_COMPONENT2") strValue = "41";
            else if (data.ToUpper() == "RGB(PC)") strValue = "60";
            else if (data.ToUpper() == "DVI-D(PC)") strValue = "70";
            else if (data.ToUpper() == "DVI-D(DTV)") strValue = "80";
            else if (data.ToUpper() == "HDMI1(DTV)") strValue = "90";
            else if (data.ToUpper() == "HDMI2/SDI/OPS(DTV)") strValue = "91";
            else if (data.ToUpper() == "OPS/HDMI3/DVI(DTV)") strValue = "92";
            else if (data.ToUpper() == "OPS/DVI(DTV)") strValue = "95";
            else if (data.ToUpper() == "HDMI3/DVI(DTV)") strValue = "96";
            else if (data.ToUpper() == "OPS(DTV)") strValue = "98";
            else if (data.ToUpper() == "HDMI1(PC)") strValue = "A0";
            else if (data.ToUpper() == "HDMI2/SDI/OPS(PC)") strValue = "A1";
            else if (data.ToUpper() == "OPS/HDMI3/DVI(PC)") strValue = "A2";
            else if (data.ToUpper() == "OPS/DVI(PC)") strValue = "A5";
            else if (data.ToUpper() == "HDMI3/DVI(PC)") strValue = "A6";
            else if (data.ToUpper() == "OPS(PC)") strValue = "A8";
            else if (data.ToUpper() == "SUPERSIGN(PC)") strValue = "B0";
            else if (data.ToUpper() == "SUPERSIGN(DTV)") strValue = "B1";
            else if (data.ToUpper() == "DISPLAY PORT(DTV)") strValue = "C0";
            else if (data.ToUpper() == "DISPLAY PORT(PC)") strValue = "D0";
            else if (data.ToUpper() == "WEBOS PLAYER") strValue = "E0";
            else if (data.ToUpper() == "OTHERS") strValue = "E1";
            else if (data.ToUpper() == "MULTI-SCREEN") strValue = "E2";
            else strValue = null;

            return strValue;
        }

        /// <summary>
        /// Encoder for 55WV70MD and the inverse of the reduced decoder. Any other name, such as
        /// HDMI1(DTV), returns null.
        /// </summary>
        static string ConvertInputSelectMDMToCLI3D(string data)
        {
            string strValue = null;
            if (data.ToUpper() == "TXT_AV") strValue = "20";
            else if (data.ToUpper() == "TXT_COMPONENT") strValue = "40";
            else if (data.ToUpper() == "RGB(PC)") strValue = "60";
            else if (data.ToUpper() == "DVI-D(PC)") strValue = "70";
            else if (data.ToUpper() == "DVI-D(DTV)") strValue = "80";
            else if (data.ToUpper() == "HDMI(DTV)") strValue = "90";
            else if (data.ToUpper() == "HDMI(PC)") strValue = "A0";
            else if (data.ToUpper() == "DISPLAY PORT(PC)") strValue = "C0";
            else if (data.ToUpper() == "DISPLAY PORT(DTV)") strValue = "D0";
            
            return strValue;
        }

        /// <summary>
        /// Unlike the ISMMode and InstallationMenu versions, this has no try/catch, so a missing
        /// .cmd file or a malformed entry throws to the caller.
        /// </summary>
        public static Object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> dataArray = new List<IList<string>>();
             IList<string> dataList= new List<string>();
            // Stored so that the decoding branch below can read it through the static field.
            _modelName = req.ModelName;
            _platForm = req.Platform;

            string startupPath = Directory.GetCurrentDirectory();
            string cmd_Path = startupPath + "\\" + "cmd";
            StreamReader sr = new StreamReader(cmd_Path + "\\" + req.ModelName + ".cmd");
            string line;
            // The using block closes the reader when the loop ends or when an exception leaves it.
            using (sr)
            while ((line = sr.ReadLine()) != null)
            {
                // There is no break, so every line containing "xb:" is processed and its codes are
                // appended to the same list.
                if (line.Contains("xb:"))
                {
                   
                    StringBuilder sb = new StringBuilder();

                    string DataValue = "";
                    char[] cSplitter = { ':' };
                    string[] strSplit1 = line.Split(cSplitter);
                    // Takes the last odd-indexed field: "xb:90A0" splits into "xb" and "90A0",
                    // leaving "90A0".
                    for (int i = 0; i < strSplit1.Length; i++)
                    {
                        if (i % 2 != 0)
                            DataValue = strSplit1[i];
                    }

                    // An NA value replaces the list with null, and the returned outer list then
                    // holds that null.
                    if (DataValue.Contains("NA"))
                    {
                        dataList = null;
                    }
                    else
                    {
                        if (_modelName == "55WV70MD")
                        {
                            // Each pair of characters is one code, so "90A0" becomes HDMI(DTV) and
                            // HDMI(PC) for this model. An odd-length value makes Substring throw.
                            for (int j = 0; j < DataValue.Length; j = j + 2)
                            {
                                dataList.Add(ConvertInputSelectCLIToMDM3D(DataValue.Substring(j, 2)));
                            }
                        }
                        else
                        {
                            for (int j = 0; j < DataValue.Length; j = j + 2)
                            {
                                // Same pairing with the full table, so "90A0" becomes HDMI1(DTV)
                                // and HDMI1(PC). Unknown codes add null entries.
                                dataList.Add(ConvertInputSelectCLIToMDM(DataValue.Substring(j, 2)));
                            }
                        }

                    }

                    
                }
            }

            // Callers get a one-element outer list whose only element is the option list, which
            // may be empty or null.
            dataArray.Add(dataList);
                return dataArray;
        }
    }
}
