using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using SuperSignControl.DotnetLib;

namespace DotnetLib.Tests
{
    /// <summary>
    /// Calls ModelDriver as the host program does, with the example's untyped request.
    /// </summary>
    internal static class Host
    {
        public static async Task<string> Command(params string[] args)
        {
            return (string)await new ModelDriver().GetCommand(Example.Program.MakeRequest(args));
        }

        public static async Task<IList<IList<string>>> Parameters(params string[] args)
        {
            return (IList<IList<string>>)await new ModelDriver().GetParameters(Example.Program.MakeRequest(args));
        }

        /// <summary>
        /// Writes "&lt;folder&gt;/TEST.cmd" with the given lines and returns the folder.
        /// </summary>
        public static string ModelFolder(params string[] lines)
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllLines(Path.Combine(folder, "TEST.cmd"), lines);
            return folder;
        }
    }
}
