/*
 * Tests UnitIni's serial lookup against the fake USB tree, its start-up language choice, and a
 * write-then-read round trip of the settings file and a set's EDIT.ini through the static UnitDef
 * arrays, restoring ja and removing the set at the end.
 */
using System.Linq;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using HeaderFooterEditor.Properties;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace HeaderFooterEditor.Tests
{
    [TestClass]
    public class UnitIniTests
    {
        [TestMethod]
        public void GetSerialNo_FindsMemoryAndSerial()
        {
            Device.Plug();
            UnitIni.GetSerialNo();
            Assert.AreEqual("/H", UnitIni.DriveName);
            Assert.AreEqual(Device.Serial, UnitIni.SerialNo);
        }

        [TestMethod]
        public void GetSerialNo_DeviceMissingFromTree_ShowsMsg01()
        {
            // Product 9999 leaves no matching device in the tree, so lookup shows Msg01 and
            // SerialNo stays empty.
            Device.Plug("2248", "9999");
            using (Dialogs d = new Dialogs(Dialogs.Press("OK")))
            {
                UnitIni.GetSerialNo();
                Assert.AreEqual(Resources.Msg01, d.Shown.Single());
            }
            Assert.AreEqual("", UnitIni.SerialNo);
        }

        [TestMethod]
        public void Start_InvariantCulture_FallsBackToEnglish()
        {
            // LANG の無い Mono は名前の無いカルチャで始まる
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            // Reruns UnitIni's static constructor under the invariant culture; restoring the
            // culture in finally keeps later tests unaffected.
            try { typeof(UnitIni).TypeInitializer.Invoke(null, null); }
            finally { Thread.CurrentThread.CurrentCulture = culture; }
            Assert.AreEqual("en", UnitIni.Language);
        }

        [TestMethod]
        public void Ini_SettingsAndEditIniReadBackWhatWasWritten()
        {
            UnitIni.LanguageSet("en");
            // OS の既定の表示カルチャが残っていても、書くのは言語の二文字
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            string[] names = { "p1", "p2", "p3", "p4", "p5" };
            names.CopyTo(UnitDef.PatternName, 0);
            // Saves the language and pattern names before any UnitDef pattern array is changed.
            UnitIni.IniWrite();
            UnitDef.UpDownPttnH[1] = 2;
            UnitDef.UpDownPttnF[4] = 2;
            UnitDef.FontF[2] = new Font(Resources.TxtFontName, 20.5f, FontStyle.Bold | FontStyle.Italic);
            Directory.CreateDirectory(Path.Combine(UnitIni.PathSave, "ini"));
            // 小数点がコンマのカルチャでもフォントの大きさは一つの欄に書かれる
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            // Stores layout and fonts in the ini set folder while the culture is de-DE.
            UnitIni.EditIniWrite("ini");

            // Blanking the names and switching to ja means IniRead must restore both from the
            // file.
            new string[5].CopyTo(UnitDef.PatternName, 0);
            UnitIni.LanguageSet("ja");
            UnitIni.IniRead();
            Assert.AreEqual("en", UnitIni.Language);
            CollectionAssert.AreEqual(names, UnitDef.PatternName);

            // Resetting the arrays to 1 proves that EditIniRead, not leftover state, puts back the
            // 2 values and the names.
            new int[] { 1, 1, 1, 1, 1 }.CopyTo(UnitDef.UpDownPttnH, 0);
            new int[] { 1, 1, 1, 1, 1 }.CopyTo(UnitDef.UpDownPttnF, 0);
            new string[5].CopyTo(UnitDef.PatternName, 0);
            // A Dialogs with no answers records and closes any box EditIniRead opens, and none may
            // appear.
            using (Dialogs d = new Dialogs())
            {
                UnitIni.EditIniRead("ini");
                // The culture stays de-DE through the read, so 20.5 is parsed under the same
                // culture it was written in.
                Thread.CurrentThread.CurrentCulture = culture;
                Assert.AreEqual(0, d.Shown.Count);
            }
            CollectionAssert.AreEqual(names, UnitDef.PatternName);
            CollectionAssert.AreEqual(new[] { 1, 2, 1, 1, 1 }, UnitDef.UpDownPttnH);
            CollectionAssert.AreEqual(new[] { 1, 1, 1, 1, 2 }, UnitDef.UpDownPttnF);
            Assert.AreEqual(20.5f, UnitDef.FontF[2].Size);
            Assert.IsTrue(UnitDef.FontF[2].Bold && UnitDef.FontF[2].Italic);
            Assert.IsFalse(UnitDef.FontH[2].Bold);

            // Removes the set and returns to Japanese for later tests.
            Directory.Delete(Path.Combine(UnitIni.PathSave, "ini"), true);
            UnitIni.LanguageSet("ja");
        }
    }
}
