/*
 * Drives the memory panel through its own controls, found by name, inside a HostWindow joined to a
 * SimulatedController. xUnit builds a new class instance, and so a new host and controller, for
 * each test, so controller memory starts all zero every time, while MatisseBasicSettings.Instance
 * is one object shared by all tests. Write and Read fill a row's address box, size box and data
 * box and press its button; Read returns what the data box shows afterwards. The asserts pin down
 * the panel's display of lowercase hex with a 0x prefix and no leading zeros, masking to the
 * chosen size, addresses given by map-file name, and the reset of text the panel cannot parse.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Branoria.RapidScope.Host;
using Branoria.RapidScope.Settings;
using Xunit;

namespace Branoria.RapidScope.Tests {
    /// <summary>The panel as the host stand-in joins it to the simulated controller.</summary>
    public class PanelTests : IDisposable {
        private readonly HostWindow _host;

        /// <summary>
        /// SettingFilePathUser builds on the ApplicationData folder, which .NET on Linux takes from
        /// this variable. Setting it in the static constructor puts it in place before the first
        /// host is created.
        /// </summary>
        static PanelTests() {
            // Keeps the host's user settings file out of the real home folder.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "rapidscope-tests"));
        }

        public PanelTests() {
            _host = new HostWindow(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample.map"));
            // Button.PerformClick does nothing unless the button can be selected, which needs it
            // visible, so the window is shown.
            _host.Show();
        }

        public void Dispose() => _host.Dispose();

        /// <summary>
        /// Searches all nested child controls; a name with no match throws from the [0].
        /// </summary>
        private T Get<T>(string name) where T : Control => (T)_host.Panel.ToControl().Controls.Find(name, true)[0];

        private string Read(int row, string address, string size) {
            Get<ComboBox>($"memoryReadAddress{row}ComboBox").Text = address;
            Get<ComboBox>($"memoryReadDataSize{row}ComboBox").SelectedItem = size;
            // Reading the box right after PerformClick relies on the click not returning until the
            // response from the pool thread is stored.
            Get<Button>($"memoryRead{row}Button").PerformClick();
            return Get<TextBox>($"memoryReadData{row}TextBox").Text;
        }

        private void Write(int row, string address, string size, string data) {
            Get<ComboBox>($"memoryWriteAddress{row}ComboBox").Text = address;
            Get<ComboBox>($"memoryWriteDataSize{row}ComboBox").SelectedItem = size;
            Get<TextBox>($"memoryWriteData{row}TextBox").Text = data;
            Get<Button>($"memoryWrite{row}Button").PerformClick();
        }

        [Fact]
        public void ReadsByHexAddressAndByNameInEachSize() {
            // Memory is little-endian, so bytes 01 02 03 04 land at 0x1F00 to 0x1F03. A read of n
            // bytes then gives the low n bytes: 0x1, 0x201, 0x30201, 0x4030201.
            Write(1, "0x1F00", "4", "0x04030201");

            Assert.Equal("0x1", Read(1, "0x1F00", "1"));
            Assert.Equal("0x201", Read(1, "1F00", "2"));
            // motorSpeed reads the same bytes, so sample.map must place it at 0x1F00.
            Assert.Equal("0x30201", Read(2, "motorSpeed", "3"));
            Assert.Equal("0x4030201", Read(2, "motorSpeed", "4"));

            // Each press stores its row in the shared settings.
            Assert.Equal("1F00", MatisseBasicSettings.Instance.ReadAddresses[0]);
            Assert.Equal(2, MatisseBasicSettings.Instance.ReadSizes[0]);
            Assert.Equal("motorSpeed", MatisseBasicSettings.Instance.ReadAddresses[1]);
            Assert.Equal(4, MatisseBasicSettings.Instance.ReadSizes[1]);
            Assert.Equal("0x1F00", MatisseBasicSettings.Instance.WriteAddresses[0]);
        }

        [Fact]
        public void WritesAreMaskedToTheirSize() {
            // Only 0xDD is stored at 0x2000; the other three bytes stay zero, so a 4-byte read
            // gives 0xdd.
            Write(1, "0x2000", "1", "0xAABBCCDD");
            Write(2, "positionCount", "2", "0x12345");
            Write(1, "0x2010", "3", "0xAABBCCDD");

            Assert.Equal("0xdd", Read(1, "0x2000", "4"));
            // This relies on positionCount being at 0x1F08 in sample.map: 0x12345 cut to 2 bytes
            // is 0x2345.
            Assert.Equal("0x2345", Read(1, "0x1F08", "4"));
            Assert.Equal("0xbbccdd", Read(1, "0x2010", "4"));
        }

        [Fact]
        public void TextThatIsNeitherHexNorANameResetsTheAddress() {
            Write(1, "0x3000", "1", "0x7");
            Write(2, "nowhere", "1", "0x9");
            Assert.Equal("0x0000", Get<ComboBox>("memoryWriteAddress2ComboBox").Text);
            // Bad data resets the data box and writes nothing, so 0x3000 still reads 0x7.
            Write(1, "0x3000", "1", "zz");
            Assert.Equal("0x0000", Get<TextBox>("memoryWriteData1TextBox").Text);
            Assert.Equal("0x7", Read(1, "0x3000", "1"));

            Get<TextBox>("memoryReadData1TextBox").Text = "unchanged";
            // A read with an unparsable address leaves the data box untouched and resets the
            // address box.
            Assert.Equal("unchanged", Read(1, "0xZZ", "1"));
            Assert.Equal("0x0000", Get<ComboBox>("memoryReadAddress1ComboBox").Text);
            // 0x0000 reads 0x0, so the write to "nowhere" sent nothing either.
            Assert.Equal("0x0", Read(1, "0x0000", "1"));
        }

        [Fact]
        public void PickingAVariableSetsItsRowSize() {
            Get<ComboBox>("memoryWriteAddress2ComboBox").SelectedItem = "phaseAngle";
            Assert.Equal("3", Get<ComboBox>("memoryWriteDataSize2ComboBox").SelectedItem);

            Get<ComboBox>("memoryReadAddress1ComboBox").SelectedItem = "elapsedTicks";
            // elapsedTicks has map size 8 (asserted in SettingsTests), yet its row ends with the
            // size box at 1.
            Assert.Equal("1", Get<ComboBox>("memoryReadDataSize1ComboBox").SelectedItem);
        }

        [Fact]
        public void ReflectingTheMapFileFillsTheAddressBoxes() {
            // Typed text is not stored in the settings; only a press stores it. The texts the
            // boxes show after reflecting are checked one by one: 1F00 becomes 0x0000, while
            // motorCurrent and 0x10 remain.
            Get<ComboBox>("memoryReadAddress1ComboBox").Text = "1F00";
            Get<ComboBox>("memoryReadAddress2ComboBox").Text = "motorCurrent";
            Get<ComboBox>("memoryWriteAddress1ComboBox").Text = "0x10";
            _host.Settings.SetMapFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample.map"));

            _host.Panel.ReflectSettingsToUi(true);

            foreach (var name in new[] { "memoryReadAddress1ComboBox", "memoryReadAddress2ComboBox", "memoryWriteAddress1ComboBox", "memoryWriteAddress2ComboBox" }) {
                // Six items, one for each variable name in sample.map.
                Assert.Equal(6, Get<ComboBox>(name).Items.Count);
            }
            Assert.Equal("0x0000", Get<ComboBox>("memoryReadAddress1ComboBox").Text);
            Assert.Equal("motorCurrent", Get<ComboBox>("memoryReadAddress2ComboBox").Text);
            Assert.Equal("0x10", Get<ComboBox>("memoryWriteAddress1ComboBox").Text);
        }

        [Fact]
        public void InitializeSetsTheMemoryAccessMode() {
            // Zero means a SetMemoryAccessMode request with mode 0 reached the controller during
            // setup; with no request the value would be null.
            Assert.Equal(0, _host.Controller.MemoryAccessMode);
        }
    }
}
