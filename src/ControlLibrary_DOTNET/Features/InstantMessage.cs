/*
 * Defines the "cd" feature without any device traffic. HandleRequest returns null and never calls
 * the driver helper, and GetParameters returns one empty option list.
 */
using System;
using System.Collections.Generic;
using ControlLibrary_DOTNET.Common;

namespace ControlLibrary_DOTNET.Features
{
    public class InstantMessage
    {
        static string _commandCode = "cd";
        static MDMControlRequest _request = null;

        public static string HandleRequest(MDMControlRequest request)
        {
            return null;
        }

        static string ConvertDistributeCLIToMDM(string data)
        {
            return string.Empty;
        }

        public static Object GetParameters(MDMControlRequest request)
        {
            // Uses the same shape as the other features: an outer list holding one inner list.
            IList<IList<string>> dataArray = new List<IList<string>>();
             IList<string> dataList= new List<string>();

            dataArray.Add(dataList);
            return dataArray;
        }
    }
}
