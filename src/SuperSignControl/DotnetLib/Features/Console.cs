/*
 * Forwards console requests to Helper.HandleRequest unchanged, without a command code or data, and
 * reports no selectable values.
 */
using System.Collections.Generic;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    public class Console
    {
        public static string HandleRequest(MDMControlRequest request)
        {
            return Helper.HandleRequest(request);
        }

        public static dynamic GetParameters(MDMControlRequest request)
        {
            IList<IList<string>> ListOfValues = new List<IList<string>>();
            IList<string> List_value = new List<string>();
            // The outer list always holds one inner list, and that list is always empty.
            ListOfValues.Add(List_value);
            return ListOfValues;
        }
    }
}
