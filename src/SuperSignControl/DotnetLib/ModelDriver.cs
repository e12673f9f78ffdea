/*
 * Turns a dynamic API protocol request into a typed MDMControlRequest and hands it, by reflection,
 * to a static method on the Features class whose name equals the request's Feature value.
 * GetCommand calls that class's HandleRequest and strips carriage returns from the string it
 * returns. GetParameters calls its GetParameters and returns the result as is. Both convert the
 * input first, then run the reflective call as a thread-pool task and await it.
 */
namespace SuperSignControl.DotnetLib
{
    using System;
    using SuperSignControl.DotnetLib.Common;
    using SuperSignControl.DotnetLib;
    using SuperSignControl.DotnetLib.Features;
    using System.Threading.Tasks;

    public class ModelDriver : ControlLibrary_DOTNET.IDotnet_lib
    { 
        /// <param name="input">API Protocol request. </param>
        /// <returns>device control command </returns>
        public async Task<dynamic> GetCommand(dynamic input)
        {
            dynamic res;
            try
            {
                // Conversion happens before the task starts, so a field that cannot be cast fails
                // here, inside the try.
                dynamic request = MakeMDMRequest(input);
                var task = Task.Run(() => { return GenerateCommand(request); });
                res = await task;
                // The result is cast to string, so HandleRequest is expected to return text; for
                // example "A\r\nB" becomes "A\nB".
                res = ((string)res).Replace("\r","");
            }
            catch (Exception e)
            {
                throw e;
            }
            return res;
        }

        /// <param name="input">API Protocol request. </param>
        /// <returns>parameters of the requested feature</returns>
        public async Task<dynamic> GetParameters(dynamic input)
        {
            dynamic res;
            try
            {
                dynamic request = MakeMDMRequest(input);
                var task = Task.Run(() => { return GetParametersOfFeature(request); });
                res = await task;
            }
            catch (Exception e)
            {
                throw e;
            }
            return res;
        }

        private string GenerateCommand(MDMControlRequest req)
        {
            dynamic ret = null;
            // The name has no assembly part, so the lookup covers only the calling assembly and
            // mscorlib. For example, Feature "Power" resolves to
            // SuperSignControl.DotnetLib.Features.Power, matched case-sensitively.
            Type featureType = Type.GetType("SuperSignControl.DotnetLib.Features." + req.Feature);
            if (featureType != null)
            {
                // FlattenHierarchy lets a public static HandleRequest inherited from a base class
                // be found as well.
                var method = featureType.GetMethod("HandleRequest", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.FlattenHierarchy);
                // For a static method the target argument is ignored, and the request is the
                // single parameter.
                ret = method.Invoke(featureType, new Object[] { req });
            }
            else
            {
                // An unknown feature is not an exception: this message string is returned as the
                // command text.
                ret = "SuperSignControl.DotnetLib.Features." + req.Feature + " GenerateCommand GetType Failed";
            }
            return ret;
        }

        private dynamic GetParametersOfFeature(MDMControlRequest req)
        {
            dynamic ret = null;
            Type featureType = Type.GetType("SuperSignControl.DotnetLib.Features." + req.Feature);
            if (featureType != null)
            {
                var method = featureType.GetMethod("GetParameters", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.FlattenHierarchy);
                // This is the same reflective dispatch as GenerateCommand, but it targets the
                // feature's static GetParameters.
                ret = method.Invoke(featureType, new Object[] { req });
            }
            else
            {
                ret = "SuperSignControl.DotnetLib.Features." + req.Feature + " GetParametersOfFeature GetType Failed";
            }
            return ret;
        }

        /// <summary>
        /// Every field is copied with an explicit cast, so a value that does not convert to its
        /// target type throws.
        /// </summary>
        private MDMControlRequest MakeMDMRequest(dynamic data)
        {
            NetworkInterface newIfc = new NetworkInterface();
            dynamic src = data.NetworkInterface;
            // No socket is carried over from the input; the interface starts without a client
            // socket.
            newIfc.ClientSock = null;
            newIfc.IPAddress = (string)src.IPAddress;
            newIfc.MACAddress = (string)src.MACAddress;
            newIfc.DataPort = (int)src.DataPort;
            newIfc.ControlPort = (int)src.ControlPort;
            newIfc.TimeOut = (int)src.TimeOut;
            newIfc.JunkSize = (int)src.JunkSize;
            newIfc.ISConnection = (bool)src.ISConnection;
            newIfc.ConnectionType = (string)src.ConnectionType;
            newIfc.InitConnection = (bool)src.InitConnection;
            newIfc.CommunicationVersion = (int)src.CommunicationVersion;
            newIfc.IsUpdateStatus = (bool)src.IsUpdateStatus;
            newIfc.IsSendStatus = (string)src.IsSendStatus;

            MDMControlRequest dst= new MDMControlRequest();
            dst.NetworkInterface = newIfc;
            dst.Platform = (string)data.Platform;
            dst.Protocol = (int)data.Protocol;
            dst.ModelName = (string)data.ModelName;
            // The incoming value is converted with a cast to the MDMControlCommand enum.
            dst.Command = (MDMControlCommand)data.Command;
            dst.Feature = (string)data.Feature;
            dst.SetID = (int)data.SetID;
            dst.Settings = (string)data.Settings;
            dst.CLI = (string)data.CLI;
            dst.FileName = (string)data.FileName;
            dst.Option = (int)data.Option;
            dst.CultureInfo = (string)data.CultureInfo;
            dst.CmdPath = (string)data.CmdPath;
            return dst;
        }
    }
}
