/*
 * Checks how Effects.GenerateScenes fills a list of 512-channel scenes with static, chase, reverse
 * and bounce patterns in modes 0, 1 and 3. It also checks how DMXControl loads a raw pixel file as
 * scenes, and that selecting a scene copies it into the shared DmxData buffer. Generate fixes
 * three pixels of the colour 255, 0, 0. LitPixels turns each generated scene into the number of
 * its one lit pixel, so most effect tests compare a short list of pixel numbers.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FirmwareTool.Tests {
    public class PixelTests {
        static List<AdvControl.Scene> Generate(List<AdvControl.Scene> scenes, int mode, int effect, int offset) {
            Effects.GenerateScenes(scenes, mode, effect, 3, new byte[] { 255, 0, 0 }, offset);
            return scenes;
        }

        /// <summary>
        /// For each scene, the one pixel of three bytes from offset that holds 255; every other
        /// channel of the scene must be 0.
        /// </summary>
        static IEnumerable<int> LitPixels(IEnumerable<AdvControl.Scene> scenes, int offset) {
            return scenes.Select(s => {
                Assert.Equal(255, s.Data.Sum(b => b));
                // Worked example: with offset 1, a 255 at byte 7 gives (7 - 1) / 3 = pixel 2.
                return (System.Array.IndexOf(s.Data, (byte)255) - offset) / 3;
            });
        }

        [Fact]
        public void PixelFileLoadsAsScenesAndASelectedSceneGoesOut() {
            // Values run from 1 to 251 and are never 0, so the zero padding of the last scene
            // stands out; the 1100 bytes split into scenes of 512, 512 and 76.
            byte[] bytes = Enumerable.Range(0, 1100).Select(i => (byte)(i % 251 + 1)).ToArray();
            string path = Path.GetTempFileName();
            File.WriteAllBytes(path, bytes);
            DMXControl dmx = new DMXControl(new ToolStripLabel("Idle"));
            dmx.LoadFile(new FileInfo(path));
            Assert.True(dmx.buttonPixelControl.Visible);
            ListBox list = TestSupport.Find<ListBox>(dmx.pc, "listBoxScenes");
            Assert.Equal(new object[] { "Scene 1", "Scene 2", "Scene 3" }, list.Items.Cast<object>());

            list.SelectedIndex = 1;
            Assert.Equal(bytes.Skip(512).Take(512), DMXControl.DmxData);
            // The faders catch up with DmxData only later, so messages are pumped until fader 0
            // shows channel 1 of the second scene.
            TestSupport.Pump(() => dmx.trackbars[0].Value == bytes[512]);
            Assert.Equal(bytes[512], dmx.trackbars[0].Value);
            list.SelectedIndex = 2;
            // The third scene holds the last 76 file bytes followed by 512 - 76 = 436 zeros.
            Assert.Equal(bytes.Skip(1024).Concat(new byte[512 - 76]), DMXControl.DmxData);

            // Mode 1 appends and effect 1 is the chase, so three pixels add three scenes to the
            // three loaded ones.
            TestSupport.Find<ComboBox>(dmx.pc, "comboBoxMode").SelectedIndex = 1;
            TestSupport.Find<ComboBox>(dmx.pc, "comboBoxEffect").SelectedIndex = 1;
            TestSupport.Find<NumericUpDown>(dmx.pc, "numericUpDownPixels").Value = 3;
            TestSupport.Find<Button>(dmx.pc, "buttonGenerate").PerformClick();
            Assert.Equal(6, list.Items.Count);
            list.SelectedIndex = 4;
            // The fifth scene is the second chase step, so pixel 1 (bytes 3 to 5) is lit; the test
            // expects the colour 255, 0, 0 from offset 0.
            Assert.Equal(new byte[] { 0, 0, 0, 255, 0, 0, 0 }, DMXControl.DmxData.Take(7));
            dmx.pc.Close();
        }

        [Fact]
        public void StaticFillsEveryPixelOfEveryScene() {
            List<AdvControl.Scene> scenes = new List<AdvControl.Scene>();
            // Two pixels of two bytes from offset 510 would reach past channel 512. Only the first
            // pixel fits, and the sum of 3 shows that nothing of the second is written anywhere.
            Effects.GenerateScenes(scenes, 0, 0, 2, new byte[] { 1, 2 }, 510);
            Assert.Equal(2, scenes.Count);
            Assert.All(scenes, s => Assert.Equal(new byte[] { 1, 2 }, s.Data.Skip(510)));
            Assert.All(scenes, s => Assert.Equal(3, s.Data.Sum(b => b)));

            // Mode 0 grows the list to one scene per pixel but writes in place, so with an empty
            // colour the first two scenes keep their data and the two new ones stay black.
            Effects.GenerateScenes(scenes, 0, 0, 4, new byte[0], 0);
            Assert.Equal(4, scenes.Count);
            Assert.All(scenes, s => Assert.Equal(s == scenes[0] || s == scenes[1] ? 3 : 0, s.Data.Sum(b => b)));

            // Mode 1 adds its single scene after the four, leaving them as they were.
            Effects.GenerateScenes(scenes, 1, 0, 1, new byte[] { 5 }, 0);
            Assert.Equal(5, scenes.Count);
            Assert.Equal(new[] { 3, 3, 0, 0, 5 }, scenes.Select(s => s.Data.Sum(b => b)));
        }

        [Fact]
        public void ChaseLightsOnePixelAfterAnother() {
            Assert.Equal(new[] { 0, 1, 2 }, LitPixels(Generate(new List<AdvControl.Scene>(), 0, 1, 1), 1));
        }

        [Fact]
        public void ReverseWithAnOffsetLightsThePixelsBackwards() {
            List<AdvControl.Scene> scenes = Generate(new List<AdvControl.Scene>(), 0, 2, 1);
            Assert.Equal(new[] { 2, 1, 0 }, LitPixels(scenes, 1));
            // Reverse starts at the last pixel, which begins at byte 1 + 2 * 3 = 7.
            Assert.Equal(255, scenes[0].Data[7]);
        }

        [Fact]
        public void BounceWithAnOffsetRunsThereAndBack() {
            // Bounce over 3 pixels makes 2 * 3 - 1 = 5 scenes.
            Assert.Equal(new[] { 0, 1, 2, 1, 0 }, LitPixels(Generate(new List<AdvControl.Scene>(), 0, 3, 1), 1));
        }

        [Fact]
        public void AppendAddsScenesAfterTheExistingOnes() {
            List<AdvControl.Scene> scenes = new List<AdvControl.Scene> { new AdvControl.Scene(), new AdvControl.Scene() };
            scenes[0].Data[0] = 9;
            Generate(scenes, 1, 3, 0);
            // The 2 existing scenes plus the 5 bounce scenes.
            Assert.Equal(7, scenes.Count);
            Assert.Equal(9, scenes[0].Data.Sum(b => b));
            Assert.Equal(0, scenes[1].Data.Sum(b => b));
            Assert.Equal(new[] { 0, 1, 2, 1, 0 }, LitPixels(scenes.Skip(2), 0));
        }

        [Fact]
        public void HighestKeepsTheLargerValue() {
            List<AdvControl.Scene> scenes = Enumerable.Range(0, 5).Select(i => new AdvControl.Scene()).ToList();
            scenes[0].Data[1] = 100;
            scenes[4].Data[1] = 200;
            // Mode 3 writes into the five existing scenes and keeps the larger of the old and new
            // value per channel. Scene 0 lights pixel 0, giving max(100, 150) = 150, and scene 4
            // lights pixel 0 again, giving max(200, 150) = 200.
            Effects.GenerateScenes(scenes, 3, 3, 3, new byte[] { 150, 0, 0 }, 1);
            Assert.Equal(5, scenes.Count);
            Assert.Equal(150, scenes[0].Data[1]);
            Assert.Equal(200, scenes[4].Data[1]);
            Assert.Equal(150, scenes[3].Data[4]);
            Assert.Equal(150, scenes[2].Data[7]);
        }
    }
}
