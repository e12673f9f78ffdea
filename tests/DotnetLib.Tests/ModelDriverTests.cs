/*
 * Checks the text GetCommand builds from requests given as "Name=Value" arguments. It also checks
 * that GetParameters finds the model file in CmdPath, or else in a cmd folder under the current
 * directory.
 */
using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace DotnetLib.Tests
{
    public class ModelDriverTests
    {
        /// <summary>
        /// With defaults (Protocol 1, SetID 1) Power gives "ka 01 ff". Protocol 2 with SetID 10
        /// writes the ID as three hex digits, "00A". An unknown feature answers with a text naming
        /// the missing type instead of throwing.
        /// </summary>
        [Theory]
        [InlineData("ka 01 ff", "Feature=Power")]
        [InlineData("kd 01 01", "Feature=ScreenMute", "Command=1", "Settings=ON")]
        [InlineData("ka 00A ff", "Feature=Power", "Protocol=2", "SetID=10")]
        [InlineData("jx 00 ff", "Feature=SetIDCheck", "Protocol=2", "SetID=10")]
        [InlineData("sb 000 31 01", "Feature=AutoSetID", "Protocol=2", "SetID=10")]
        [InlineData("kc 01 02", "Feature=Console", "Settings=kc 01 02")]
        [InlineData("NW\u0001\u0003\u0055abc\n", "Feature=DataCloning", "Settings=abc")]
        [InlineData("cd 01 HELLO", "Feature=InstantMessage", "Command=1", "Settings=HELLO")]
        [InlineData("cd 01 ff", "Feature=InstantMessage")]
        [InlineData("SuperSignControl.DotnetLib.Features.NoSuchFeature GenerateCommand GetType Failed", "Feature=NoSuchFeature")]
        public async Task BuildsTheCommandText(string expected, params string[] request)
        {
            Assert.Equal(expected, await Host.Command(request));
        }

        [Fact]
        public async Task GetParametersReadsTheModelFileFromCmdPath()
        {
            string folder = Host.ModelFolder("ka:0001:");
            var parameters = await Host.Parameters("Feature=Power", "ModelName=TEST", "CmdPath=" + folder);
            Assert.Equal(new[] { "00", "01" }, parameters[0]);
        }

        [Fact]
        public async Task GetParametersWithoutCmdPathReadsCmdUnderTheCurrentDirectory()
        {
            // Calling ModelFolder with no lines leaves an empty TEST.cmd at the top, so a result
            // can only come from the file under cmd.
            string folder = Host.ModelFolder();
            Directory.CreateDirectory(Path.Combine(folder, "cmd"));
            File.WriteAllText(Path.Combine(folder, "cmd", "TEST.cmd"), "ka:01:\n");
            string before = Directory.GetCurrentDirectory();
            // The current directory is process-wide, so it is restored in finally even when the
            // assertion fails.
            Directory.SetCurrentDirectory(folder);
            try
            {
                var parameters = await Host.Parameters("Feature=Power", "ModelName=TEST");
                // "ka:01:" yields only "01", whereas "ka:0001:" yields "00","01".
                Assert.Equal(new[] { "01" }, parameters[0]);
            }
            finally
            {
                Directory.SetCurrentDirectory(before);
            }
        }
    }
}
