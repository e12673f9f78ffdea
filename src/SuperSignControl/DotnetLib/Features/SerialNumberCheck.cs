/*
 * Sends command code fy through Helper.HandleRequest, with data ff for reads. A SetValue request
 * reaches ConvertSerialNOCheckMDMToCLI, which throws NotSupportedException, so only reads
 * complete.
 */
using System;
using System.Collections.Generic;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features { 
    public class SerialNumberCheck
    {
        private static string _commandCode = "fy";

        public static String HandleRequest(MDMControlRequest request)
        {
            string data = request.Command == MDMControlCommand.SetValue ? ConvertSerialNOCheckMDMToCLI(request.Settings) : "ff";


            return Helper.HandleRequest(request, _commandCode, data);
        }

        private static string ConvertSerialNOCheckCLIToMDM(string data)
        {
            // Replies are passed back unchanged.
            string mdmString = data;
            return mdmString;
        }

        private static string ConvertSerialNOCheckMDMToCLI(string data)
        {
            throw new System.NotSupportedException();
        }
        
        public static Object GetParameters(MDMControlRequest req)
        {
            IList<IList<String>> availableParameters = new List<IList<String>>();
            IList<String> parameters = new List<String>();
            // Returns one empty list, offering no selectable values.
            availableParameters.Add(parameters);
            return availableParameters;
        }
    }
}
