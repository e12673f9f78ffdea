using System;
using System.Collections.Generic;
using ControlLibrary_DOTNET.Common;

namespace ControlLibrary_DOTNET.Features
{
    /// <summary>
    /// Handles the luminance check command. It can only read; setting a value is not supported.
    /// </summary>
    public class CandelaCheck
    {
        /// <summary>
        /// Command code for the luminance check. Its read request carries "04 ff", two fields
        /// separated by a space, instead of the single "ff" the other settings use.
        /// </summary>
        private static string _commandCode = "sv";
        public static string HandleRequest(MDMControlRequest request)
        {
            // A SetValue request ends in NotSupportedException, thrown by
            // ConvertCandelaCheckMDMToELSABEX. Every other command sends "04 ff".
            string requestData = (request.Command == MDMControlCommand.SetValue) ? ConvertCandelaCheckMDMToELSABEX(request.Settings) : "04 ff";
            return DriverHelper.Helper.HandleRequest(request, _commandCode, requestData);
        }
        /// <summary>
        /// Maps a four-character reply code to its value: "0400" gives 450, "0401" gives 500,
        /// "0402" gives 800. Any other code returns null. No caller in this class uses it.
        /// </summary>
        private static string ConvertCandelaCheckELSABEXToMDM(String data)
        {
            string result = null;
            switch (data.ToUpper())
            {
                case "0400":
                    result = "450";
                    break;
                case "0401":
                    result = "500";
                    break;
                case "0402":
                    result = "800";
                    break;
            }
            return result;
        }
        private static string ConvertCandelaCheckMDMToELSABEX(String data)
        {
            // Setting this value is always refused.
            throw new NotSupportedException();
        }

        /// <summary>
        /// This method reads the output characteristics configured for a particular command
        /// </summary>
        /// <param name="req"></param>
        /// /// <returns>dynamic object with the output characteristics of an given commnd</returns>
        public static dynamic GetParameters(MDMControlRequest req)
        {
            // Lists the same three values as the reply mapping, in the same order, for every
            // model.
            IList<IList<string>> parameters = new List<IList<string>>();
            IList<string> readlist = new List<string>();
            readlist.Add("450");
            readlist.Add("500");
            readlist.Add("800");
            parameters.Add(readlist);
            return parameters;
        }
    }
}
