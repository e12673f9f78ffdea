/*
 * Checks that feature requests, given to Host as key=value strings, produce the expected command
 * text. It also checks that the DPMSelect feature treats the same setting differently depending on
 * the model name.
 */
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
        /// <summary>
        /// Each row gives the expected output first, and the remaining values become the request
        /// through params. The two DayLightSavingStartTime rows check that trailing empty settings
        /// fields and a bare OFF give the same output.
        /// </summary>
        [Theory]
        [InlineData("ma 01 01 2C 40", "Feature=ChannelType", "Command=1", "Settings=300,DVB,Sat DTV")]
        [InlineData("sd 01 00 ff ff ff ff", "Feature=DayLightSavingStartTime", "Command=1", "Settings=OFF,,,,")]
        [InlineData("sd 01 00 ff ff ff ff", "Feature=DayLightSavingStartTime", "Command=1", "Settings=OFF")]
        [InlineData("sd 01 00", "Feature=DayLightSavingEndTime", "Command=1", "Settings=OFF")]
        [InlineData("ke 01 00", "Feature=VolumeMute", "Command=1", "Settings=ON")]
        [InlineData("kc 01 82", "Feature=AspectRatio", "Command=1", "Settings=FULL")]
        [InlineData("wc 01 50 03", "Feature=AutoWhiteBalance", "Command=1", "Settings=50 03")]
        [InlineData("wc 01 30 4142 4344", "Feature=AutoWhiteBalance", "Command=1", "Settings=30 AB CD")]
        public async Task SendsTheRightData(string expected, params string[] request)
        {
            Assert.Equal(expected, await Host.Command(request));
        }

        [Fact]
        public async Task DPMSelectKeepsTwoStepModelsToOffAndFiveSeconds()
        {
            // For model 55WV70MD, the first parameter entry is expected to hold only 01 and 00.
            var parameters = await Host.Parameters("Feature=DPMSelect", "ModelName=55WV70MD", "CmdPath=/nonexistent");
            Assert.Equal(new[] { "01", "00" }, parameters[0]);
            // A 10 SEC setting must therefore fail for that model, while the next call shows that
            // the same setting succeeds under another model name.
            await Assert.ThrowsAnyAsync<Exception>(() => Host.Command("Feature=DPMSelect", "ModelName=55WV70MD", "Command=1", "Settings=10 SEC"));
            Assert.Equal("fj 01 02", await Host.Command("Feature=DPMSelect", "ModelName=TEST", "Command=1", "Settings=10 SEC"));
        }
    }
}
