using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace DotnetLib.Tests
{
    public class ModelDriverTests
    {
        [Fact]
        public async Task GetValueSendsFfWithTwoDigitSetID()
        {
            Assert.Equal("ka 01 ff", await Host.Command("Feature=Power"));
        }

        [Fact]
        public async Task SetValueConvertsTheSetting()
        {
            Assert.Equal("kd 01 01", await Host.Command("Feature=ScreenMute", "Command=1", "Settings=ON"));
        }

        [Fact]
        public async Task ProtocolTwoUsesThreeDigitSetID()
        {
            Assert.Equal("ka 00A ff", await Host.Command("Feature=Power", "Protocol=2", "SetID=10"));
        }

        [Fact]
        public async Task SetIDCheckAndAutoSetIDGoToSetIDZero()
        {
            Assert.Equal("jx 00 ff", await Host.Command("Feature=SetIDCheck", "Protocol=2", "SetID=10"));
            Assert.Equal("sb 000 31 01", await Host.Command("Feature=AutoSetID", "Protocol=2", "SetID=10"));
        }

        [Fact]
        public async Task ConsoleSendsSettingsAsTheCommand()
        {
            Assert.Equal("kc 01 02", await Host.Command("Feature=Console", "Settings=kc 01 02"));
        }

        [Fact]
        public async Task DataCloningSendsSettingsInTheNwFrame()
        {
            Assert.Equal("NW\u0001\u0003\u0055abc\n", await Host.Command("Feature=DataCloning", "Settings=abc"));
        }

        [Fact]
        public async Task InstantMessageSendsSettingsOrFf()
        {
            Assert.Equal("cd 01 HELLO", await Host.Command("Feature=InstantMessage", "Command=1", "Settings=HELLO"));
            Assert.Equal("cd 01 ff", await Host.Command("Feature=InstantMessage"));
        }

        [Fact]
        public async Task UnknownFeatureAnswersGetTypeFailed()
        {
            Assert.Equal("SuperSignControl.DotnetLib.Features.NoSuchFeature GenerateCommand GetType Failed",
                await Host.Command("Feature=NoSuchFeature"));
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
            string folder = Host.ModelFolder();
            Directory.CreateDirectory(Path.Combine(folder, "cmd"));
            File.WriteAllText(Path.Combine(folder, "cmd", "TEST.cmd"), "ka:01:\n");
            string before = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(folder);
            try
            {
                var parameters = await Host.Parameters("Feature=Power", "ModelName=TEST");
                Assert.Equal(new[] { "01" }, parameters[0]);
            }
            finally
            {
                Directory.SetCurrentDirectory(before);
            }
        }
    }
}
