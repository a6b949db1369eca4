/*
 * Builds chase-style scene lists from one pixel pattern: data is one pixel's byte block, repeated
 * over pixels consecutive blocks from channel offset, and channels at 512 or above are skipped.
 * Mode 1 appends fresh scenes after the existing ones. Other modes pad the list as needed and
 * write from scene 0. Mode 3 keeps a channel's old value when it is higher. Effect 0 fills every
 * scene with all pixels, effect 2 lights one pixel per scene from last to first, effect 3 goes
 * forward then back, and any other effect lights one pixel per scene from first to last.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;

namespace FirmwareTool {
    class Effects {
        
         public static void GenerateScenes(List<AdvControl.Scene> scens, int mode, int effect, int pixels, byte[] data, int offset) {
            int added = 0;
            if (effect == 0) {
                if (mode == 1) {
                    // In mode 1 the new scenes follow the existing ones, so added becomes the old
                    // count and every write is shifted by it; in other modes added stays 0.
                    added +=  scens.Count;
                    for (int x = 0; x < pixels; x++) {
                        scens.Add(new AdvControl.Scene());
                    }
                } else {
                    // Other modes reuse existing scenes and only pad the list up to pixels
                    // entries.
                    while (scens.Count < pixels) {
                        scens.Add(new AdvControl.Scene());
                    }
                }

                // Effect 0 writes every pixel into every scene from added on, giving a static fill.
                foreach (AdvControl.Scene scen in scens.GetRange(added, scens.Count - added)) {
                    for (int x = 0; x < pixels; x++) {
                        for (int y = 0; y < data.Length; y++) {
                            // Channel of byte y of pixel x: with 4-byte pixels and offset 10,
                            // pixel 2 byte 1 is 1 + 8 + 10 = 19.
                            int d = y + (x * data.Length) + offset;
                            if (d < 512) {
                                // Mode 3 merges by taking the higher of the old and new level on
                                // each channel.
                                if (mode == 3) {
                                    if (data[y] > scen.Data[d]) {
                                        scen.Data[d] = data[y];
                                    }
                                } else {
                                    scen.Data[d] = data[y];
                                }
                            }
                        }
                    }
                }
            } else if (effect == 3) {
                if (mode == 1) {
                    added +=  scens.Count;
                    // The forward pass uses pixels scenes and the return pass pixels - 1 more,
                    // since the last pixel is not repeated, so 4 pixels give 7 scenes.
                    for (int x = 0; x < (pixels * 2) - 1; x++) {
                        scens.Add(new AdvControl.Scene());
                    }
                } else {
                    while (scens.Count < (pixels * 2) - 1) {
                        scens.Add(new AdvControl.Scene());
                    }
                }
                for (int x = 0; x < pixels; x++) {
                    for (int y = 0; y < data.Length; y++) {
                        int d = y + (x * data.Length) + offset;
                        if (d < 512) {
                            if (mode == 3) {
                                if (data[y] > scens[x].Data[d]) {
                                    scens[x + added].Data[d] = data[y];
                                }
                            } else {
                                scens[x + added].Data[d] = data[y];
                            }
                        }
                    }
                }
                // Last channel of the block; p - (d - offset) mirrors a position, so with 3 pixels of
                // 4 bytes and offset 0, channel 5 maps to 6. The mirrored pass fills the scenes
                // after the forward pass.
                int p = offset + (pixels * data.Length);

                p--;
                // Starts at 1 so the return trip begins with the second-to-last pixel, which lands
                // in scene pixels + added.
                for (int x = 1; x < pixels; x++) {
                    for (int y = 0; y < data.Length; y++) {
                        int d = y + (x * data.Length) + offset;
                        if (p - (d - offset) < 512) {
                            if (mode == 3) {
                                if (data[data.Length - 1 - y] > scens[x + added + pixels - 1].Data[p - (d - offset)]) {
                                    scens[x + added + pixels - 1].Data[p - (d - offset)] = data[data.Length - 1 - y];
                                }
                            } else {
                                scens[x + added + pixels - 1].Data[p - (d - offset)] = data[data.Length - 1 - y];
                            }
                        }
                    }
                }

            } else if (effect == 2) {
                // Mirror base: p - (d - offset) sends pixel x to pixel pixels - 1 - x and byte y
                // to the reversed position, read from data[data.Length - 1 - y], so each pixel
                // keeps its byte order. With 3 pixels of 4 bytes and offset 0, scene 0 gets
                // data[0..3] on channels 8 to 11.
                int p = offset + (pixels * data.Length);
                p--;
                if (mode == 1) {
                    added +=  scens.Count;
                    for (int x = 0; x < pixels; x++) {
                        scens.Add(new AdvControl.Scene());
                    }
                } else {
                    while (scens.Count < pixels) {
                        scens.Add(new AdvControl.Scene());
                    }
                }
                for (int x = 0; x < pixels; x++) {
                    for (int y = 0; y < data.Length; y++) {
                        int d = y + (x * data.Length) + offset;
                        if (p - (d - offset) < 512) {
                            if (mode == 3) {
                                if (data[data.Length - 1 - y] > scens[x].Data[p - (d - offset)]) {
                                    scens[x + added].Data[p - (d - offset)] = data[data.Length - 1 - y];
                                }
                            } else {
                                scens[x + added].Data[p - (d - offset)] = data[data.Length - 1 - y];
                            }
                        }
                    }
                }
            } else {
                // Default effect: scene x + added carries only pixel x's block, giving a forward
                // chase.
                if (mode == 1) {
                    added +=  scens.Count;
                    for (int x = 0; x < pixels; x++) {
                        scens.Add(new AdvControl.Scene());
                    }
                } else {
                    while (scens.Count < pixels) {
                        scens.Add(new AdvControl.Scene());
                    }
                }
                for (int x = 0; x < pixels; x++) {
                    for (int y = 0; y < data.Length; y++) {
                        int d = y + (x * data.Length) + offset;
                        if (d < 512) {
                            if (mode == 3) {
                                if (data[y] > scens[x].Data[d]) {
                                    scens[x + added].Data[d] = data[y];
                                }
                            } else {
                                scens[x + added].Data[d] = data[y];
                            }
                        }
                    }
                }
            }
        }
    }
}
