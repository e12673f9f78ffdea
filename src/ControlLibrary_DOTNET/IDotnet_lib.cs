/*
 * Asynchronous contract that takes and returns untyped objects for command and parameter queries.
 */
using System;
using System.Threading.Tasks;

namespace ControlLibrary_DOTNET
{
    interface IDotnet_lib
    {
        Task<Object> GetCommand(Object input);
        Task<Object> GetParameters(Object input);
    }
}
