/*
 * Passes each request straight to the single-argument Helper.HandleRequest with no value
 * conversion, and reports a fixed choice list: one inner list containing only SET, built fresh on
 * every GetParameters call regardless of the request.
 */
using System;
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

        public static object GetParameters(MDMControlRequest request)
        {
            List<IList<string>> something = new List<IList<string>>();
            IList<string> action = new List<string>();
            action.Add("SET");
            something.Add(action);
            return something;
        }
    }
}
