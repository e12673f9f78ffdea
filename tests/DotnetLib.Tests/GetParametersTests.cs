/*
 * Checks the value lists GetParameters returns per feature. Each case writes a one-line TEST.cmd
 * into a fresh folder and passes that folder as CmdPath. Describe renders each inner list
 * compactly and joins them with " | ", so a whole answer fits in one InlineData string.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace DotnetLib.Tests
{
    /// <summary>
    /// GetParameters through ModelDriver with a model file that each case writes, one line given
    /// through CmdPath. Each inner list is told as its values, or "first..last (count)" when long.
    /// </summary>
    public class GetParametersTests
    {
        /// <summary>
        /// The model defaults to TEST to match the TEST.cmd that ModelFolder writes. The LV35A
        /// cases pass an empty line instead.
        /// </summary>
        private static async Task<string> Describe(string feature, string modelLine, string platform = "01", string model = "TEST")
        {
            var parameters = await Host.Parameters("Feature=" + feature, "Platform=" + platform, "ModelName=" + model,
                "CmdPath=" + Host.ModelFolder(modelLine));
            return string.Join(" | ", parameters.Select(Describe));
        }

        /// <summary>
        /// For example, 101 values from 0 to 100 become "0..100 (101)". A null inner list becomes
        /// "null".
        /// </summary>
        private static string Describe(IList<string> values)
        {
            if (values == null)
                return "null";
            // Up to eight values are listed in full, like the eight ChannelType names.
            if (values.Count <= 8)
                return string.Join(",", values);
            return values.First() + ".." + values.Last() + " (" + values.Count + ")";
        }

        /// <summary>
        /// In the gain rows the hex digits match the listed bounds: "jo:0A64:" gives 0x0A=10 to
        /// 0x64=100, which is 91 values, and "jn:00FE:" gives 0 to 0xFE=254, which is 255 values.
        /// </summary>
        [Theory]
        [InlineData("AutoSetID", "tx:01:", "01")]
        [InlineData("AutoWhiteBalance", "wc:01:", "AUTO_WHITEBALANCE")]
        [InlineData("AutoWhiteBalanceCircle", "tc:01:", "AUTO_WHITEBALANCE")]
        [InlineData("ChannelType", "ma:00:", "ATV,DTV,Radio,Sat DTV,Sat Radio,CA TV,CA DTV,CA Radio")]
        [InlineData("DayLightSavingEndTime", "sd:01:", "END,OFF")]
        [InlineData("TileHPosition", "de:01:", "-50..0 (51)")]
        [InlineData("TileHSize", "dg:01:", "0..100 (101)")]
        [InlineData("TileIDSet", "di:01:", "1..225 (225)")]
        [InlineData("TileMode", "dd:01:", "OFF..15 X 15 (225)")]
        [InlineData("TileModeCheck", "dz:01:", "OFF,ON | 0..15 (16) | 0..15 (16)")]
        [InlineData("TileNaturalMode", "dj:0001:", "OFF,ON")]
        [InlineData("TileVPosition", "df:01:", "0..50 (51)")]
        [InlineData("TileVSize", "dh:01:", "0..100 (101)")]
        [InlineData("WhiteBalanceBlueGain", "jo:0A64:", "10..100 (91)")]
        [InlineData("WhiteBalanceGreenGain", "jn:00FE:", "0..254 (255)")]
        [InlineData("WhiteBalanceRedGain", "jm:0064:", "0..100 (101)")]
        public async Task ListsTheValuesTheModelLineAllows(string feature, string modelLine, string expected)
        {
            Assert.Equal(expected, await Describe(feature, modelLine));
        }

        /// <summary>
        /// LV35A with an empty model line still lists set IDs 1 to 1000 for both result features.
        /// </summary>
        [Theory]
        [InlineData("AutoSetIDNG")]
        [InlineData("AutoSetIDOK")]
        public async Task AutoSetIDResultsListTheSetIDsOfLV35AModels(string feature)
        {
            Assert.Equal("1..1000 (1000)", await Describe(feature, "", model: "LV35A"));
        }

        /// <summary>
        /// The default range depends on the feature and platform, and the values are hex. For
        /// example, "0..64 (101)" runs to 0x64=100. Year, month and day run 0x7DA to 0x7EE (21
        /// values), 1 to 0xC (12) and 1 to 0x1F (31).
        /// </summary>
        [Theory]
        [InlineData("Backlight", "mg:NA:", "02", "0..64 (101)")]
        [InlineData("Color", "ki:NA:", "01", "0..64 (101)")]
        [InlineData("WhiteBalanceBlueGain", "jo:NA:", "01", "0..254 (255)")]
        [InlineData("WhiteBalanceGreenGain", "jn:NA:", "01", "0..254 (255)")]
        [InlineData("WhiteBalanceRedGain", "jm:NA:", "01", "0..254 (255)")]
        [InlineData("TimeYearMonthDay", "fa:NA:", "01", "7DA..7EE (21) | 1..C (12) | 1..1F (31)")]
        public async Task AnNALineGivesTheDefaultRange(string feature, string modelLine, string platform, string expected)
        {
            Assert.Equal(expected, await Describe(feature, modelLine, platform));
        }

        /// <summary>
        /// The file holds only the "ka" line. An empty result means either no inner list or a
        /// single empty one, since both join to "".
        /// </summary>
        [Theory]
        [InlineData("Brightness", "01")]
        [InlineData("Backlight", "02")]
        [InlineData("Contrast", "01")]
        [InlineData("PowerOnDelay", "01")]
        [InlineData("WhiteBalanceRedOffset", "01")]
        public async Task AModelWithoutTheFeaturesLineListsNoValue(string feature, string platform)
        {
            Assert.Equal("", await Describe(feature, "ka:0001:", platform));
        }
    }
}
