using System.Windows.Forms;

namespace FirmwareTool {
    /// <summary>
    /// The picture boxes that draw a fader's strip and its frame.
    /// </summary>
    public class MyPicture : PictureBox {
    }
}
