/*
 * Builds the "mi" command that selects the failover mode. A SetValue request maps OFF, AUTO or
 * MANUAL to 00, 01 or 02, any other command sends "ff", and Helper.HandleRequest receives the code
 * and parameter. GetParameters lists the three codes.
 */
using System;
using System.Collections.Generic;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    public class FailOverSelect
    {
        private static string _commandCode = "mi";
        public static string HandleRequest(MDMControlRequest request)
        {
            // Example: Settings "auto" gives "01". An unrecognized name gives a null parameter. A
            // null Settings with SetValue throws on ToUpper.
            string param = request.Command == MDMControlCommand.SetValue ? FailOverSelect.ConvertFailOverSelectMDMToCLI(request.Settings) : "ff";

            return Helper.HandleRequest(request, _commandCode, param);
        }

        private static string ConvertFailOverSelectCLIToMDM(string data)
        {
            string returnValue = null;

            switch (data.ToUpper())
            {
                case "MI.DATA1.00": returnValue = "OFF"; break;
                case "MI.DATA1.01": returnValue = "AUTO"; break;
                case "MI.DATA1.02": returnValue = "MANUAL"; break;
            }

            return returnValue;
        }

        private static string ConvertFailOverSelectMDMToCLI(string data)
        {
            string returnValue = null;

            switch (data.ToUpper())
            {
                case "OFF": returnValue = "00"; break;
                case "AUTO": returnValue = "01"; break;
                case "MANUAL": returnValue = "02"; break;
            }

            return returnValue;
        }
        #region MTools

        /// <summary>
        /// Returns one inner list holding "00", "01", "02", built from the same converter so the
        /// codes stay in step with HandleRequest.
        /// </summary>
        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> values = new List<IList<string>>();
            IList<string> values1 = new List<string>();

            values1.Add(ConvertFailOverSelectMDMToCLI("OFF"));
            values1.Add(ConvertFailOverSelectMDMToCLI("AUTO"));
            values1.Add(ConvertFailOverSelectMDMToCLI("MANUAL"));

            values.Add(values1);

            return values;
        }
        #endregion
    }
}
