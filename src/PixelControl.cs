using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace FirmwareTool {
    /// <summary>
    /// The pixel editor: a list of scenes of all 512 channels, loaded from a file or generated as
    /// effects, put on the DMX output one at a time or played in a loop.
    /// </summary>
    public partial class PixelControl : Form {
        List<AdvControl.Scene> scenes = new List<AdvControl.Scene>();
        byte[] _dmxData;
        DMXControl _dmxControl;
        /// <summary>
        /// The mode numbers that Effects.GenerateScenes takes for Replace, Append and Highest.
        /// </summary>
        static readonly int[] modes = { 0, 1, 3 };

        public PixelControl(byte[] dmxData, DMXControl dmxControl) {
            InitializeComponent();
            _dmxData = dmxData;
            _dmxControl = dmxControl;
            comboBoxEffect.SelectedIndex = 0;
            comboBoxMode.SelectedIndex = 0;
        }

        /// <summary>
        /// Replaces the scenes with the file's bytes, 512 a scene; a short last scene is padded
        /// with zeros.
        /// </summary>
        public void LoadFile(FileInfo file) {
            byte[] bytes = File.ReadAllBytes(file.FullName);
            scenes.Clear();
            for (int offset = 0; offset < bytes.Length; offset += 512) {
                AdvControl.Scene scene = new AdvControl.Scene();
                Array.Copy(bytes, offset, scene.Data, 0, Math.Min(512, bytes.Length - offset));
                scenes.Add(scene);
            }
            ShowScenes();
            Text = "Pixel Control - " + file.Name;
        }

        void ShowScenes() {
            listBoxScenes.Items.Clear();
            for (int i = 0; i < scenes.Count; i++) {
                listBoxScenes.Items.Add("Scene " + (i + 1));
            }
        }

        private void buttonGenerate_Click(object sender, EventArgs e) {
            string[] parts = textBoxPattern.Text.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            byte[] pattern = new byte[parts.Length];
            for (int i = 0; i < parts.Length; i++) {
                pattern[i] = byte.Parse(parts[i].Trim());
            }
            Effects.GenerateScenes(scenes, modes[comboBoxMode.SelectedIndex], comboBoxEffect.SelectedIndex,
                (int)numericUpDownPixels.Value, pattern, (int)numericUpDownOffset.Value);
            ShowScenes();
        }

        private void listBoxScenes_SelectedIndexChanged(object sender, EventArgs e) {
            if (listBoxScenes.SelectedIndex >= 0) {
                Array.Copy(scenes[listBoxScenes.SelectedIndex].Data, _dmxData, _dmxData.Length);
                _dmxControl.numericUpDown1_ValueChanged(null, null);
            }
        }

        private void buttonPlay_Click(object sender, EventArgs e) {
            if (timerPlay.Enabled) {
                timerPlay.Stop();
                buttonPlay.Text = "Play";
            } else if (scenes.Count > 0) {
                timerPlay.Interval = (int)numericUpDownStep.Value;
                timerPlay.Start();
                buttonPlay.Text = "Stop";
            }
        }

        private void timerPlay_Tick(object sender, EventArgs e) {
            listBoxScenes.SelectedIndex = (listBoxScenes.SelectedIndex + 1) % scenes.Count;
        }
    }
}
