/*
 * Checks FirmwareFile against fixture firmware from TestSupport: importing hex and bin files,
 * setting the product list, saving and reopening .firm files in the current and first formats, and
 * refusing a truncated file. Products and ImportedHex build the product list and imported firmware
 * most tests start from, and TestSupport.Dismissing returns the message texts raised during an
 * action so they can be compared.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace FirmwareTool.Tests {
    public class FirmwareTests {
        /// <summary>
        /// Item 0 is the first name FirmwareFormat lists, which the tests expect to be X5, so x5
        /// decides whether that product is checked.
        /// </summary>
        static CheckedListBox Products(bool x5) {
            CheckedListBox products = new CheckedListBox();
            products.Items.AddRange(FirmwareFormat.GetProductTypeList());
            products.SetItemChecked(0, x5);
            return products;
        }

        /// <summary>
        /// Imports the hex form of the fixture bytes first, then applies the product list.
        /// </summary>
        internal static FirmwareFile ImportedHex(bool x5) {
            FirmwareFile firmware = new FirmwareFile();
            firmware.ImportFromHexFile(TestSupport.FirmwareHexFile(TestSupport.FirmwareBin()));
            firmware.SetProductList(Products(x5));
            return firmware;
        }

        [Fact]
        public void HexImportReadsTheSoftInfoBlockAndCodesTheData() {
            FirmwareFile firmware = new FirmwareFile();
            bool loaded = false;
            // The flag proves FirmwareLoaded fired during the import.
            firmware.FirmwareLoaded += delegate { loaded = true; };
            firmware.ImportFromHexFile(TestSupport.FirmwareHexFile(TestSupport.FirmwareBin()));
            firmware.SetProductList(Products(true));

            Assert.True(loaded);
            FirmwareHeader head = firmware.FirmHead;
            Assert.Equal(new byte[] { 2, 5, 1 }, new[] { head.VersionH, head.VersionL, head.IsBeta });
            Assert.Equal(new DateTime(2013, 11, 20, 18, 48, 25), head.GetDate());
            Assert.Equal("Test firmware", firmware.FirmwareDescription);
            // DataSize is the fixture binary's length, and its coded form fills the last 1200
            // bytes of ToRawData.
            Assert.Equal(1200, head.DataSize);
            byte[] raw = firmware.ToRawData();
            byte[] coded = raw.Skip(raw.Length - 1200).ToArray();
            Assert.NotEqual(TestSupport.FirmwareBin(), coded);
            // The checksum is 0x64 plus the byte sum of the coded data, cut to 16 bits by the
            // cast: a sum of 65500 gives 100 + 65500 - 65536 = 64.
            Assert.Equal((ushort)(0x64 + coded.Sum(b => b)), head.DataCheckSum);
            // Coding again with the header's DataCoding key restores the plain bytes.
            Firmware.FirmEncrypt.CodeArray(coded, head.DataCoding);
            Assert.Equal(TestSupport.FirmwareBin(), coded);

            // Importing the same bytes as a .bin must give the same description, date and size.
            string bin = Path.GetTempFileName();
            File.WriteAllBytes(bin, TestSupport.FirmwareBin());
            FirmwareFile fromBin = new FirmwareFile();
            fromBin.ImportFromBinFile(bin);
            Assert.Equal(firmware.FirmwareDescription, fromBin.FirmwareDescription);
            Assert.Equal(head.GetDate(), fromBin.FirmHead.GetDate());
            Assert.Equal(1200, fromBin.FirmHead.DataSize);

            // A copy with LF line ends must parse to the same bytes, so the hex reader cannot rely
            // on CRLF.
            string lf = Path.GetTempFileName();
            File.WriteAllText(lf, File.ReadAllText(TestSupport.FirmwareHexFile(TestSupport.FirmwareBin())).Replace("\r\n", "\n"));
            Assert.Equal(TestSupport.FirmwareBin(), FirmwareFormat.LoadHexFileToBinData(lf));
        }

        [Fact]
        public void BinWithoutSoftInfoSaysSoAndStillLoads() {
            // A 100-byte binary holding no firmware info: the import warns once yet keeps all 100
            // bytes as data.
            byte[] bin = Enumerable.Range(0, 100).Select(i => (byte)i).ToArray();
            bin[99] = 0x53;
            string path = Path.GetTempFileName();
            File.WriteAllBytes(path, bin);
            using (MainForm form = new MainForm()) {
                // Read by reflection so the import updates the FirmwareFile this form displays.
                FirmwareFile firmware = (FirmwareFile)typeof(MainForm).GetField("firmware", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Assert.Equal(new[] { "Cannot find firmware info in firmware binary" }, TestSupport.Dismissing(() => firmware.ImportFromBinFile(path)));
                Assert.Equal("Products: Not defined", TestSupport.Find<TextBox>(form, "textBoxInfo").Lines[4]);
                Assert.Equal(100, firmware.FirmHead.DataSize);
            }
        }

        [Fact]
        public void ProductListSetsTypeLengthAndChecksum() {
            // Checking X5 gives list {1}, PrdType 1, length 1 and checksum 23; clearing it gives
            // length 0 and checksum 22, named Not defined.
            FirmwareFile firmware = new FirmwareFile();
            firmware.SetProductList(Products(true));
            Assert.Equal(new ushort[] { 1 }, firmware.ProductTypeList);
            Assert.Equal(new ushort[] { 1, 1, 23 }, new[] { firmware.FirmHead.PrdType, firmware.FirmHead.ProductTypeListLength, firmware.FirmHead.ProductTypeListCheckSum });
            Assert.Equal(new[] { "X5" }, firmware.GetProductList());

            firmware.SetProductList(Products(false));
            Assert.Empty(firmware.ProductTypeList);
            Assert.Equal(new ushort[] { 0, 22 }, new[] { firmware.FirmHead.ProductTypeListLength, firmware.FirmHead.ProductTypeListCheckSum });
            Assert.Equal(new[] { "Not defined" }, firmware.GetProductList());
        }

        [Theory]
        [InlineData(true, "X5")]
        [InlineData(false, "Not defined")]
        public void SavedFirmFileOpensWithTheSameValues(bool x5, string products) {
            // Loading the saved file must reproduce names, list, description and header bytes, and
            // saving it again must give the exact file bytes back.
            FirmwareFile saved = ImportedHex(x5);
            string path = Path.GetTempFileName();
            File.WriteAllBytes(path, saved.ToRawData());

            FirmwareFile opened = new FirmwareFile();
            opened.LoadFromFile(path);
            Assert.Equal(new[] { products }, opened.GetProductList());
            Assert.Equal(saved.ProductTypeList, opened.ProductTypeList);
            Assert.Equal(saved.FirmwareDescription, opened.FirmwareDescription);
            Assert.Equal(saved.FirmHead.ToRawData(), opened.FirmHead.ToRawData());
            Assert.Equal(File.ReadAllBytes(path), opened.ToRawData());
        }

        /// <summary>
        /// A .firm file of the first format, which holds no product names, with the given list.
        /// </summary>
        static FirmwareFile OpenedOldFirmFile(ushort listLength, ushort[] types) {
            FirmwareFile made = ImportedHex(true);
            byte[] raw = made.ToRawData();
            // The length is set apart from the types written, so the all-products test can pass
            // 0xffff.
            made.FirmHead.ProductTypeListLength = listLength;
            // The first format is built by hand: the UTF-16 tag, a four-byte zero, the header, one
            // two-byte entry per type, then the last 1200 bytes of the saved file, which hold the
            // coded data.
            MemoryStream file = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(file);
            writer.Write(Encoding.Unicode.GetBytes("SGMFIRMWAREFILE01"));
            writer.Write(0);
            writer.Write(made.FirmHead.ToRawData());
            foreach (ushort type in types) {
                writer.Write(type);
            }
            writer.Write(raw, raw.Length - 1200, 1200);
            string path = Path.GetTempFileName();
            File.WriteAllBytes(path, file.ToArray());
            FirmwareFile opened = new FirmwareFile();
            opened.LoadFromFile(path);
            return opened;
        }

        [Theory]
        [InlineData(0, "NONE")]
        [InlineData(9, "9")]
        public void OldFirmFileWithAnUnknownProductNamesItAndSaves(ushort type, string name) {
            // An unknown type is named by its enum name or number, NONE for 0 and 9 for 9; the two
            // calls together raise two update messages, and the saved file keeps name and type.
            FirmwareFile opened = OpenedOldFirmFile(1, new[] { type });
            string[] products = null;
            byte[] saved = null;
            Assert.Equal(new[] { "Update software recommended", "Update software recommended" },
                TestSupport.Dismissing(() => { products = opened.GetProductList(); saved = opened.ToRawData(); }));
            Assert.Equal(new[] { name }, products);
            string path = Path.GetTempFileName();
            File.WriteAllBytes(path, saved);
            FirmwareFile reopened = new FirmwareFile();
            reopened.LoadFromFile(path);
            Assert.Equal(new[] { name }, reopened.GetProductList());
            Assert.Equal(new[] { type }, reopened.ProductTypeList);
        }

        [Fact]
        public void OldFirmFileForAllProductsSavesItsData() {
            // A length of 0xffff with 0xffff entries opens as all products, and saving keeps the
            // coded data.
            FirmwareFile opened = OpenedOldFirmFile(0xffff, Enumerable.Repeat((ushort)1, 0xffff).ToArray());
            Assert.Equal(new[] { "!! All products !!" }, opened.GetProductList());
            byte[] saved = opened.ToRawData();
            byte[] data = saved.Skip(saved.Length - 1200).ToArray();
            Firmware.FirmEncrypt.CodeArray(data, opened.FirmHead.DataCoding);
            Assert.Equal(TestSupport.FirmwareBin(), data);
        }

        [Fact]
        public void TruncatedFirmFileIsRefused() {
            byte[] raw = ImportedHex(true).ToRawData();
            string path = Path.GetTempFileName();
            // Only the first half of a valid .firm file is written, so loading must fail with the
            // corrupt-or-truncated error.
            File.WriteAllBytes(path, raw.Take(raw.Length / 2).ToArray());
            InvalidDataException error = Assert.Throws<InvalidDataException>(() => new FirmwareFile().LoadFromFile(path));
            Assert.Equal("Firmware file is corrupt or truncated.", error.Message);
        }
    }
}
