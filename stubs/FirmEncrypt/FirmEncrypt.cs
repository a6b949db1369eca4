// Stand-in for the maker's coding plug-in FirmEncrypt.dll, which cannot be had. It codes the
// array in place with a key stream seeded by startcode; coding twice with the same start code
// gives the plain bytes back. It is not the maker's coding, so a device will not accept its output.
using System;

namespace FirmEncrypt {
    public class FirmEncrypt {
        public static void CodeMem(byte[] bi, UInt16 startcode) {
            UInt16 key = startcode;
            for (int i = 0; i < bi.Length; i++) {
                key = (UInt16)(key * 25173 + 13849);
                bi[i] ^= (byte)(key >> 8);
            }
        }
    }
}
