/*
 * Runs a feature class, chosen by name at run time, against a dynamic request. GetCommand and
 * GetParameters each turn the dynamic input into an MDMControlRequest. Then, on a thread-pool
 * task, they look up the type named by the request's Feature in the
 * SuperSignControl.DotnetLib.Features namespace and call its public static HandleRequest or
 * GetParameters with the request. If no such type is found, a message string naming it is returned
 * instead of an exception. GetCommand also removes carriage returns from its string result.
 */
using SuperSignControl.DotnetLib.Common;
using System;
using System.Threading.Tasks;

namespace SuperSignControl.DotnetLib
{
    public class ModelDriver
    { 
        public async Task<dynamic> GetCommand(dynamic input)
        {
            object res;
            try
            {
                var request = MakeMDMRequest(input);
                
                res = await Task.Run(()=> {
                    return GenerateCommand(request);
                });

                // The cast requires HandleRequest to return a string. Removing "\r" turns line
                // endings like "A\r\nB" into "A\nB".
                res = ((string)res).Replace("\r", "");
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return res;
        }

        public async Task<dynamic> GetParameters(dynamic input)
        {
            dynamic res;
            try
            {
                var request = MakeMDMRequest(input);
                res = await Task.Run(() =>
                {
                    return GetParametersOfFeature(request);
                });
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return res;
        }

        private string GenerateCommand(MDMControlRequest req)
        {
            object res = null;

            //创建Type对象
            Type type = Type.GetType("SuperSignControl.DotnetLib.Features." + req.Feature);

            // Type.GetType with a name that has no assembly part searches only the calling
            // assembly and the core library. For example, Feature "Power" resolves to the Power
            // class in the Features namespace here.
            if (type != null)
            {
                // FlattenHierarchy also finds a public static method inherited from a base class.
                // If no method matches, GetMethod returns null and Invoke throws. Exceptions
                // thrown inside the feature arrive wrapped in TargetInvocationException.
                res = type.GetMethod("HandleRequest", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.FlattenHierarchy)
                    .Invoke(type, new object[] { req });
            }
            else
            {
                res = "SuperSignControl.DotnetLib.Features." + req.Feature + " GenerateCommand GetType Failed";
            }

            return (string)res;
        }

        private object GetParametersOfFeature(MDMControlRequest req)
        {
            object res = null;

            //创建Type对象
            Type type = Type.GetType("SuperSignControl.DotnetLib.Features." + req.Feature);
            if (type != null)
            {
                res = type.GetMethod("GetParameters", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.FlattenHierarchy)
                    .Invoke(type, new object[] { req });
            }
            else
            {
                res = "SuperSignControl.DotnetLib.Features." + req.Feature + " GetParametersOfFeature GetType Failed";
            }

            // This is either the feature's own return value, passed on unchanged, or the failure
            // string.
            return res;
        }

        /// <summary>
        /// Each member of data is read by name and cast explicitly. A missing member or an
        /// uncastable value throws here, before any task starts.
        /// </summary>
        private MDMControlRequest MakeMDMRequest(dynamic data)
        {
            return new MDMControlRequest
            {
                NetworkInterface = (NetworkInterface)data.NetworkInterface,
                Platform = (string)data.Platform,
                Protocol = (int)data.Protocol,
                ModelName = (string)data.ModelName,
                Command = (MDMControlCommand)data.Command,
                Feature = (string)data.Feature,
                SetID = (int)data.SetID,
                Settings = (string)data.Settings,
                CLI = (string)data.CLI,
                FileName = (string)data.FileName,
                Option = (int)data.Option,
                CultureInfo = (string)data.CultureInfo
            };
        }
    }
}
