/*
 * Tests the fixture tools: the Fixture Control window opened from DMXControl, ChannelView editing
 * a Mode's channels, and Macro output patterns. Every macro writes into the static
 * DMXControl.DmxData shared by all tests, which Run reads after stepping the macro. Channel n of a
 * fixture at address a lands at index a + n - 2, so Controls at address 1 put channel n at index n
 * - 1.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FirmwareTool.FixtureControls;
using Xunit;

namespace FirmwareTool.Tests {
    public class FixtureTests {
        /// <summary>
        /// Channels 1..count of a fixture at DMX address 1.
        /// </summary>
        static List<ChannelControl> Controls(int count) {
            return Enumerable.Range(1, count).Select(pos => new ChannelControl(new Channel { Pos = pos }, 1)).ToList();
        }

        /// <summary>
        /// Each call steps the macro on from where the last call left it, then copies the first
        /// channels bytes.
        /// </summary>
        static byte[] Run(Macro macro, int updates, int channels) {
            for (int i = 0; i < updates; i++) {
                macro.Update();
            }
            return DMXControl.DmxData.Take(channels).ToArray();
        }

        [Fact]
        public void FixtureWindowRunsAMacroAtItsAddress() {
            using (Form host = new Form()) {
                DMXControl dmx = new DMXControl(new ToolStripLabel("Idle"));
                host.Controls.Add(dmx);
                host.Show();
                // The Fixture Control button stays hidden, so its handler is called directly.
                typeof(DMXControl).GetMethod("button1_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dmx, new object[] { null, null });
                // Exactly one FixtureControl window is expected among the open forms.
                FixtureControl window = Application.OpenForms.OfType<FixtureControl>().Single();

                TestSupport.Find<TextBox>(window, "textBoxName").Text = "Par";
                TestSupport.Find<TextBox>(window, "textBoxMode").Text = "3ch";
                TestSupport.Find<Button>(window, "buttonAddMode").PerformClick();
                foreach (string name in new[] { "R", "G", "B" }) {
                    TestSupport.Find<Button>(window, "buttonAddChannel").PerformClick();
                    TestSupport.Find<FlowLayoutPanel>(window, "flowLayoutPanelChannels").Controls.OfType<ChannelView>().Last()
                        .Controls["textBox1"].Text = name;
                }
                TestSupport.Find<NumericUpDown>(window, "numericUpDownAddress").Value = 10;
                TestSupport.Find<ComboBox>(window, "comboBoxMacro").SelectedItem = MacroType.STATICMAX;
                TestSupport.Find<Button>(window, "buttonStart").PerformClick();
                // Waits until the third channel at address 10, index 11, is full; indexes 8 and 12
                // around the three channels must stay 0.
                TestSupport.Pump(() => DMXControl.DmxData[11] == 255);
                Assert.Equal(new byte[] { 0, 255, 255, 255, 0 }, DMXControl.DmxData.Skip(8).Take(5));
                window.Close();
            }
        }

        [Fact]
        public void ChannelViewAddsANamedNormalChannelToItsMode() {
            Mode mode = new Mode();
            // Building a ChannelView adds its channel to the mode at once; text and number edits
            // then change that channel's name and position.
            ChannelView first = new ChannelView(mode, 1);
            new ChannelView(mode, 101);
            first.Controls["textBox1"].Text = "Dimmer";
            Assert.Equal(2, mode.Channels.Count);
            Assert.Equal(new object[] { 1, "Dimmer", Modes.NORMAL }, new object[] { mode.Channels[0].Pos, mode.Channels[0].Name, mode.Channels[0].Mode });
            Assert.Equal(101, mode.Channels[1].Pos);
            ((NumericUpDown)first.Controls["numericUpDown"]).Value = 3;
            Assert.Equal(3, mode.Channels[0].Pos);
        }

        [Fact]
        public void FadeToFromFadesOneChannelAfterAnother() {
            Macro macro = new Macro(Controls(2), MacroType.FADETOFROM);
            // Each update moves one step: after 256 the first channel is at 255, after 256 more it
            // is back to 0, and only then does the second rise, reaching 87 after 88.
            Assert.Equal(new byte[] { 255, 0 }, Run(macro, 256, 2));
            Assert.Equal(new byte[] { 0, 0 }, Run(macro, 256, 2));
            Assert.Equal(new byte[] { 0, 87 }, Run(macro, 88, 2));
        }

        [Fact]
        public void SineSpreadsAMovingWaveOverTheChannels() {
            Macro macro = new Macro(Controls(4), MacroType.SINE);
            // The four channels start a quarter wave apart with a peak of 254, and ten updates
            // later the wave has moved one channel toward channel 1.
            Assert.Equal(new byte[] { 127, 254, 127, 0 }, Run(macro, 1, 4));
            List<byte[]> steps = Enumerable.Range(0, 40).Select(i => Run(macro, 1, 4)).ToList();
            Assert.All(steps.SelectMany(s => s), b => Assert.InRange(b, 0, 254));
            Assert.Equal(new byte[] { 254, 127, 0, 127 }, steps[9]);
        }

        [Fact]
        public void GroupMacroDrivesEveryControlOfAGroupAlike() {
            List<ChannelControl> controls = Controls(3);
            // Groups {1,2} and {3} act as units: after 11 fade updates the first group reads 10
            // while the second waits at 0; STATICMAX fills all, and FADETOFROMALL fades every
            // group together to 5.
            Macro macro = new Macro(new List<List<ChannelControl>> { controls.Take(2).ToList(), controls.Skip(2).ToList() }, MacroType.FADETOFROM);
            Assert.Equal(new byte[] { 10, 10, 0 }, Run(macro, 11, 3));
            macro = new Macro(new List<List<ChannelControl>> { controls.Take(2).ToList(), controls.Skip(2).ToList() }, MacroType.STATICMAX);
            Assert.Equal(new byte[] { 255, 255, 255 }, Run(macro, 1, 3));
            macro = new Macro(new List<List<ChannelControl>> { controls.Take(2).ToList(), controls.Skip(2).ToList() }, MacroType.FADETOFROMALL);
            Assert.Equal(new byte[] { 5, 5, 5 }, Run(macro, 5, 3));
        }
    }
}
