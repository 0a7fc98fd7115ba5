/*
 * Checks two bitmap helpers of UnitCommon on tiny images with known pixels: MakeBmpForBC, which
 * writes a wider, flipped, inverted 1-bit copy and deletes its source, and ToMonoCrome, which
 * packs white pixels as set bits.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using HeaderFooterEditor;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace HeaderFooterEditor.Tests
{
    [TestClass]
    public class UnitCommonTests
    {
        [TestMethod]
        public void MakeBmpForBC_WidensFlipsInvertsAndMakes1bpp()
        {
            string dir = Path.Combine(Path.GetTempPath(), "hfe-bc");
            Directory.CreateDirectory(dir);
            string from = Path.Combine(dir, "H11.bmp");
            string to = Path.Combine(dir, "H11_out.bmp");
            // 上の行は黒、残りは白
            using (Bitmap src = new Bitmap(8, 4))
            {
                using (Graphics g = Graphics.FromImage(src)) { g.Clear(Color.White); }
                for (int x = 0; x < 8; x++) { src.SetPixel(x, 0, Color.Black); }
                src.Save(from, ImageFormat.Bmp);
            }

            // With argument 2 the 8 by 4 source comes back 12 wide, the returned height is 4, and
            // the source file is gone.
            int height = new UnitCommon().MakeBmpForBC(from, to, 2, true);

            Assert.AreEqual(4, height);
            Assert.IsFalse(File.Exists(from));
            using (Bitmap result = new Bitmap(to))
            {
                Assert.AreEqual(PixelFormat.Format1bppIndexed, result.PixelFormat);
                Assert.AreEqual(12, result.Width);
                // 反転して上下が入れ替わるので、最下行が白、他は黒。余白は黒
                Assert.AreEqual(255, result.GetPixel(5, 3).R);
                Assert.AreEqual(0, result.GetPixel(5, 0).R);
                Assert.AreEqual(0, result.GetPixel(0, 3).R);
            }
        }

        [TestMethod]
        public void ToMonoCrome_WhiteSetsBitsBlackClearsThem()
        {
            using (Bitmap src = new Bitmap(16, 1))
            {
                for (int x = 0; x < 16; x++) { src.SetPixel(x, 0, x < 8 ? Color.White : Color.Black); }
                using (Bitmap mono = UnitCommon.ToMonoCrome(src))
                {
                    BitmapData data = mono.LockBits(new Rectangle(0, 0, 16, 1), ImageLockMode.ReadOnly, mono.PixelFormat);
                    byte[] row = new byte[2];
                    System.Runtime.InteropServices.Marshal.Copy(data.Scan0, row, 0, 2);
                    mono.UnlockBits(data);
                    // Each byte packs eight pixels, so the eight white pixels give 0xFF and the
                    // eight black ones 0x00.
                    CollectionAssert.AreEqual(new byte[] { 0xFF, 0x00 }, row);
                }
            }
        }
    }
}
