/*
 * Answers the cd feature without going through Helper. HandleRequest returns null for every
 * request, and GetParameters returns a result holding a single empty list. Neither method reads
 * the request it is given.
 */
using System;
using System.Collections.Generic;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    public class InstantMessage
    {
        #region Attributes
        private static MDMControlRequest _request = null;
        private static string _commandCode = "cd";
        #endregion

        #region Methods

        public static string HandleRequest(MDMControlRequest request)
        {
            return null;
        }

        private static string ConvertDistributeCLIToMDM(string data)
        {
            return string.Empty;
        }

        public static Object GetParameters(MDMControlRequest request)
        {
            List<IList<string>> result = new List<IList<string>>();
            IList<string> properties = new List<string>();
            result.Add(properties);
            return result;
        }
        #endregion
    }
}
