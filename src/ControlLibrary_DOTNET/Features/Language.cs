/*
 * Converts the on-screen language of the "fi" command between names such as ENGLISH and hex codes
 * 00 to 0A. A set request is encoded and sent through DriverHelper.Helper.HandleRequest, and other
 * commands send "ff". GetParameters returns a fixed list of eleven languages without reading any
 * .cmd file.
 */
using System;
using System.Collections.Generic;
using ControlLibrary_DOTNET.Common;

namespace ControlLibrary_DOTNET.Features
{
    public class Language 
    {
        static string _commandCode = "fi";
        public static string HandleRequest(MDMControlRequest request)
        {
            string data = request.Command == MDMControlCommand.SetValue?ConvertLanguageMDMToCLI(request.Settings) : "ff";
            return DriverHelper.Helper.HandleRequest(request, _commandCode, data);
        }

        static string ConvertLanguageCLIToMDM(string data)
        {
            string strValue = null;
           // Codes are upper-cased before matching, so "0a" and "0A" both give PERSIAN. Other
           // codes give null.
           switch(data.ToUpper())
           {
               case "00":
                   strValue = "KOREAN";break;
               case "01":
                   strValue = "CHINESE";break;
               case "02":
                   strValue = "JAPANESE";break;
               case "03":
                   strValue = "ENGLISH";break;
              case "04":
                   strValue = "FRENCH";break;
              case "05":
                   strValue = "GERMAN";break;
              case "06":
                   strValue = "ITALIAN";break;
              case "07":
                   strValue = "PORTUGUESE";break;
              case "08":
                   strValue = "SPANISH(EU)";break;
              case "09":
                   strValue = "RUSSIAN";break;
              case "0A":
                   strValue = "PERSIAN";break;
           }
           return strValue;
            
        }

        static string ConvertLanguageMDMToCLI(string data)
        {
            string strValue = null;
            // Matching ignores case, so "english" becomes "03". A name not in the list returns
            // null, and a null setting throws at ToUpper.
            switch (data.ToUpper())
            {
                case "KOREAN":
                    strValue = "00";break;
                case "CHINESE":
                    strValue = "01"; break;
                case"JAPANESE":
                    strValue = "02"; break;
                case "ENGLISH":
                    strValue = "03"; break;
                case "FRENCH":
                    strValue = "04"; break;
                case "GERMAN":
                    strValue = "05"; break;
                case "ITALIAN":
                    strValue = "06"; break;
                case"PORTUGUESE":
                    strValue = "07";break;
                case"SPANISH(EU)":
                    strValue = "08"; break;
                case"RUSSIAN":
                    strValue = "09"; break;
                case "PERSIAN":
                    strValue = "0A"; break;
            }
            return strValue;
        }

        public static Object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> dataArray = new List<IList<string>>();
            IList<string> dataList= new List<string>();
            // The list follows the order of codes 00 through 0A, so each item's position equals
            // its code's numeric value. Adding a language needs entries here and in both
            // converters.
            dataList.Add("KOREAN");
            dataList.Add("CHINESE");
            dataList.Add("JAPANESE");
            dataList.Add("ENGLISH");
            dataList.Add("FRENCH");
            dataList.Add("GERMAN");
            dataList.Add("ITALIAN");
            dataList.Add("PORTUGUESE");
            dataList.Add("SPANISH(EU)");
            dataList.Add("RUSSIAN");
            dataList.Add("PERSIAN");


            // Returned as a single inner list inside the outer list, the shape used by every
            // GetParameters in these features.
            dataArray.Add(dataList);
                return dataArray;
        }
    }
}
