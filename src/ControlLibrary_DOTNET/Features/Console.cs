/*
 * Forwards a request to DriverHelper.Helper.HandleRequest with no command code or data of its own,
 * and offers "SET" as the only parameter.
 */
using System;

namespace ControlLibrary_DOTNET.Features
{
    public class Console
    {
        public static string HandleRequest(ControlLibrary_DOTNET.Common.MDMControlRequest request)
        {
            return DriverHelper.Helper.HandleRequest(request);
        }

        public static object GetParameters(ControlLibrary_DOTNET.Common.MDMControlRequest request)
        {
            System.Collections.Generic.IList<System.Collections.Generic.IList<string>> listOfList = new System.Collections.Generic.List<System.Collections.Generic.IList<string>>();
            System.Collections.Generic.IList<string> listParams = new System.Collections.Generic.List<string>();
            // The single entry is wrapped in an outer list, the same shape the other GetParameters
            // methods return.
            listParams.Add("SET");
            listOfList.Add(listParams);
            return listOfList;
        }
    }
}
