namespace FirmwareTool {
    public class AdvControl {
        /// <summary>
        /// One frame of all 512 DMX channels, as the pixel editor plays it.
        /// </summary>
        public class Scene {
            public byte[] Data = new byte[512];
        }
    }
}
