/*
 * Checks MatisseBasicSettings.Instance on its own, without the panel. The tests cover saving to
 * and restoring from an INI file, resetting out-of-range sizes and a vanished map file, reading
 * the map file's names, addresses and sizes, and the plug-in loader handing back that same
 * instance. Each test sets the fields it asserts on, because the instance carries values over from
 * earlier tests.
 */
using System.IO;
using Branoria.RapidScope.Plugin;
using Branoria.RapidScope.Settings;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Branoria.RapidScope.Tests {
    /// <summary>
    /// Every test here and in PanelTests works on the one shared instance, so all of them depend on
    /// the assembly attribute above running tests one at a time.
    /// </summary>
    public class SettingsTests {
        private static readonly MatisseBasicSettings Settings = MatisseBasicSettings.Instance;
        private static string SampleMap => Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "sample.map");

        [Fact]
        public void SavedSettingsComeBack() {
            // GetTempFileName creates an empty file, which SaveSettings then writes over.
            var ini = Path.GetTempFileName();
            Settings.ReadAddresses = new[] { "0x1F00", "motorSpeed" };
            Settings.ReadSizes = new[] { 2, 4 };
            Settings.WriteAddresses = new[] { "0x10", "phaseAngle" };
            Settings.WriteSizes = new[] { 3, 1 };
            Settings.SetMapFile(SampleMap);
            Settings.SaveSettings(ini);

            // Overwrites every saved value, so the asserts below can only pass through
            // RestoreSettings.
            Settings.ReadAddresses = new[] { "", "" };
            Settings.ReadSizes = new[] { 1, 1 };
            Settings.WriteAddresses = new[] { "", "" };
            Settings.WriteSizes = new[] { 1, 1 };
            Settings.MapFile = "";
            Settings.RestoreSettings(ini);

            Assert.Equal(new[] { "0x1F00", "motorSpeed" }, Settings.ReadAddresses);
            Assert.Equal(new[] { 2, 4 }, Settings.ReadSizes);
            Assert.Equal(new[] { "0x10", "phaseAngle" }, Settings.WriteAddresses);
            Assert.Equal(new[] { 3, 1 }, Settings.WriteSizes);
            Assert.Equal(SampleMap, Settings.MapFile);
        }

        [Fact]
        public void BadSizesAndAGoneMapFileAreReset() {
            var ini = Path.GetTempFileName();
            // A copy is used so that it can be deleted after saving while sample.map stays in
            // place.
            var map = Path.GetTempFileName();
            File.Copy(SampleMap, map, true);
            // The kept sizes seen in these tests are 1 to 4. Sizes 0, 8, 5 and -1 all come back as
            // 1.
            Settings.ReadSizes = new[] { 0, 8 };
            Settings.WriteSizes = new[] { 5, -1 };
            Settings.SetMapFile(map);
            Settings.SaveSettings(ini);
            File.Delete(map);

            Settings.RestoreSettings(ini);

            Assert.Equal(new[] { 1, 1 }, Settings.ReadSizes);
            Assert.Equal(new[] { 1, 1 }, Settings.WriteSizes);
            Assert.Equal("", Settings.MapFile);

            // A settings file that does not exist yet gives empty addresses and size 1.
            Settings.ReadSizes = new[] { 3, 3 };
            Settings.RestoreSettings(Path.Combine(Path.GetTempPath(), "missing-dir", "none.ini"));
            Assert.Equal(new[] { "", "" }, Settings.ReadAddresses);
            Assert.Equal(new[] { 1, 1 }, Settings.ReadSizes);
        }

        [Fact]
        public void MapFileGivesNamesHexAddressesAndDecimalSizes() {
            Settings.SetMapFile(SampleMap);

            Assert.Equal(new[] { "motorSpeed", "motorCurrent", "controlMode", "positionCount", "phaseAngle", "elapsedTicks" }, Settings.GetVariableNames());
            // Addresses are read as hex and sizes as decimal: 0x1F0C for phaseAngle and 8 for
            // elapsedTicks. An unknown name gives 0 for both.
            Assert.Equal(0x1F0Cu, Settings.GetVariableAddress("phaseAngle"));
            Assert.Equal(8u, Settings.GetVariableSize("elapsedTicks"));
            Assert.Equal(0u, Settings.GetVariableAddress("unknown"));
            Assert.Equal(0u, Settings.GetVariableSize("unknown"));

            // Blank lines and lines that are not three fields are skipped.
            var map = Path.GetTempFileName();
            // Splitting on any white space, tabs included, gives 0, 2, 3, 4 and 3 fields for these
            // lines, so only "a" and "c" are kept.
            File.WriteAllLines(map, new[] { "", "onlyName 0x10", "a 0x20 2", "b 0x30 4 extra", "  c\t30\t1  " });
            Settings.SetMapFile(map);
            // The earlier map's six names are gone, so SetMapFile replaces the table rather than
            // adding to it.
            Assert.Equal(new[] { "a", "c" }, Settings.GetVariableNames());
            // "30" has no 0x prefix and still reads as hex 0x30.
            Assert.Equal(0x30u, Settings.GetVariableAddress("c"));
        }

        [Fact]
        public void PluginLoaderGivesTheSharedInstance() {
            // Assert.Same checks identity: the plug-in's provider hands out the shared instance,
            // not a new object.
            Assert.Same(Settings, PluginLoader.LoadLsiSettings(PluginPathSettings.Instance.SettingsPlugin));
        }
    }
}
