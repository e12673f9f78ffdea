using System;
using System.Threading.Tasks;
using Xunit;

namespace DotnetLib.Tests
{
    /// <summary>
    /// Commands that the features' converters built wrong, through ModelDriver as the host calls it.
    /// </summary>
    public class CommandFaultTests
    {
        [Fact]
        public async Task ChannelTypeSendsTheSatDTVTypeByte()
        {
            Assert.Equal("ma 01 01 2C 40", await Host.Command("Feature=ChannelType", "Command=1", "Settings=300,DVB,Sat DTV"));
        }

        [Fact]
        public async Task DayLightSavingStartTimeOffEndsWithoutSpaces()
        {
            Assert.Equal("sd 01 00 ff ff ff ff", await Host.Command("Feature=DayLightSavingStartTime", "Command=1", "Settings=OFF,,,,"));
        }

        [Fact]
        public async Task DPMSelectKeepsTwoStepModelsToOffAndFiveSeconds()
        {
            var parameters = await Host.Parameters("Feature=DPMSelect", "ModelName=55WV70MD", "CmdPath=/nonexistent");
            Assert.Equal(new[] { "01", "00" }, parameters[0]);
            await Assert.ThrowsAnyAsync<Exception>(() => Host.Command("Feature=DPMSelect", "ModelName=55WV70MD", "Command=1", "Settings=10 SEC"));
            Assert.Equal("fj 01 02", await Host.Command("Feature=DPMSelect", "ModelName=TEST", "Command=1", "Settings=10 SEC"));
        }

        [Fact]
        public async Task VolumeMuteOnSendsZero()
        {
            Assert.Equal("ke 01 00", await Host.Command("Feature=VolumeMute", "Command=1", "Settings=ON"));
        }
    }
}
