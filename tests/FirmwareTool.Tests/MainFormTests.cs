/*
 * Opens the main window and checks its two tabs, the ten-fader DMX console on the second tab, the
 * product list and the enabled hex import button, then checks the number dialog's answers.
 * Parallel runs are switched off for the whole assembly because the tests share the static DmxData
 * buffer and the process-wide capture variable.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FirmwareTool.Tests {
    public class MainFormTests {
        [Fact]
        public void MainWindowHoldsTheDmxConsoleAndListsTheProducts() {
            using (MainForm form = new MainForm()) {
                form.Show();
                TabControl tabs = TestSupport.Find<TabControl>(form, "tabControl1");
                Assert.Equal(new[] { "Firmware", "DMX" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
                DMXControl dmx = tabs.TabPages[1].Controls.OfType<DMXControl>().Single();
                Assert.Equal(10, dmx.trackbars.Length);
                CheckedListBox products = TestSupport.Find<CheckedListBox>(form, "checkedListBoxProducts");
                Assert.Equal(new object[] { "X5" }, products.Items.Cast<object>());
                Assert.True(TestSupport.Find<Button>(form, "buttonImportHex").Enabled);
                form.Close();
            }
        }

        /// <summary>
        /// ShowDialogReturnAnswer blocks until the dialog closes, so the Shown handler types the
        /// number and clicks the button from inside the modal loop.
        /// </summary>
        static int Answer(string button, int typed) {
            NumberInput input = new NumberInput(7, 255);
            input.Shown += delegate {
                TestSupport.Find<NumericUpDown>(input, "numericUpDown1").Value = typed;
                TestSupport.Find<Button>(input, button).PerformClick();
            };
            return input.ShowDialogReturnAnswer();
        }

        [Fact]
        public void NumberInputReturnsTheNumberOnOkAndTheStartingValueOnCancel() {
            Assert.Equal(127, Answer("buttonOK", 127));
            // Cancel gives back the starting value 7 even though 127 was typed.
            Assert.Equal(7, Answer("buttonCancel", 127));
        }
    }
}
