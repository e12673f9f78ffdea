/*
 * Turns a dynamic input into an MDMControlRequest and passes it to a feature class that is picked
 * by name at runtime. GetCommand and GetParameters both build the request with MakeMDMRequest,
 * then await a thread-pool task that does the reflection lookup. The task calls the named feature
 * type's public static HandleRequest or GetParameters method with the request. If the type is not
 * found, a message string is returned in place of a result.
 */
using ControlLibrary_DOTNET.Common;
using System;
using System.Threading.Tasks;


namespace ControlLibrary_DOTNET
{
    public class ModelDriver : IDotnet_lib
    {
        public async Task<dynamic> GetCommand(dynamic input)
        {
            dynamic res;
            try
            {
                // The request is built on the caller's thread before the task starts, so a missing
                // or mistyped input member fails here and not inside the task.
                dynamic request = MakeMDMRequest(input);
                Task<dynamic> task = Task.Run(() =>
                    GenerateCommand(request)
                );
                res = await task;

                // Carriage returns are removed, so "a\r\nb" becomes "a\nb".
                res = ((string)res).Replace("\r", "");
            }
            catch (Exception e)
            {
                throw e;
            }
            return res;
        }
        public async Task<dynamic> GetParameters(dynamic input)
        {
            dynamic res;
            try
            {
                MDMControlRequest request = MakeMDMRequest(input);
                Task<dynamic> task = Task.Run(() =>
                     GetParametersOfFeature(request)
                );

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
            dynamic res = null;
            // With no assembly name, Type.GetType looks in the calling assembly and the core
            // library; for Feature "X" it looks up "ControlLibrary_DOTNET.Features.X".
            Type _type = Type.GetType("ControlLibrary_DOTNET.Features." + req.Feature);

            if (_type != null)
            {
                // FlattenHierarchy also finds a public static HandleRequest that is declared on a
                // base class. The result is cast to string on return, so the method must return a
                // string or null.
                var mi = _type.GetMethod("HandleRequest", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.FlattenHierarchy);
                res = mi.Invoke(_type, new object[] { req });
            }
            else
            {
                res = "ControlLibrary_DOTNET.Features." + req.Feature + " GenerateCommand GetType Failed";
            }
            return (string)res;
        }

        private dynamic GetParametersOfFeature(MDMControlRequest req)
        {
            dynamic res = null;
            Type _type = Type.GetType("ControlLibrary_DOTNET.Features." + req.Feature);

            if (_type != null)
            {
                var mi = _type.GetMethod("GetParameters", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.FlattenHierarchy);
                // This result is not cast, so whatever the feature returns is passed back as
                // dynamic.
                res = mi.Invoke(_type, new object[] { req });
            }
            else
            {
                res = "ControlLibrary_DOTNET.Features." + req.Feature + " GetParametersOfFeature GetType Failed";
            }
            return res;
        }

		private MDMControlRequest MakeMDMRequest(dynamic data)
        {
            // Each value is read from the dynamic input and cast explicitly, so a missing member
            // or an incompatible value throws here.
            MDMControlRequest res = new MDMControlRequest()
            {
                NetworkInterface = (NetworkInterface)(data.NetworkInterface),
                Platform = (string)(data.Platform),
                Protocol = (int)(data.Protocol),
                ModelName = (string)(data.ModelName),
                Command = (MDMControlCommand)(data.Command),
                Feature = (string)(data.Feature),
                SetID = (int)(data.SetID),
                Settings = (string)(data.Settings),
                CLI = (string)(data.CLI),
                FileName = (string)(data.FileName),
                Option = (int)(data.Option),
                CultureInfo = (string)(data.CultureInfo)
            };
            return res;
        }

	}
}
