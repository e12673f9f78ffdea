using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;
using System.Collections.Generic;

namespace SuperSignControl.DotnetLib.Features
{
    public class OffTimerDelete
    {

        private static string _commandCode = "fe";

        public static string HandleRequest(MDMControlRequest request)
        {
            // Only the first comma field of Settings is used. It is put after "e" with two "ff"
            // bytes, so Settings "3" gives "e3 ff ff"; a null Settings throws.
            var data = string.Format("e{0} ff ff", request.Settings.Split(',')[0]);

            return Helper.HandleRequest(request, _commandCode, data);
        }

        // Sub methods
        private static string ConvertOffTimerDeleteCLIToMDM(string data)
        {
            return string.Empty;
        }

        // SIMPLAY에서 값을 요청 하였을 때, 해당 값을 리턴 (unit 별로 값이 변경 될 수 있기 때문에 기능별로 구성)
        public static object GetParameters(MDMControlRequest req)
        {
            // Returns a single empty list for the index field, so no index choices are offered.
            IList<IList<string>> lstRet = new List<IList<string>>();

            IList<string> lstValue_index = new List<string>();

            lstRet.Add(lstValue_index);

            return lstRet;
        }

    }
}
