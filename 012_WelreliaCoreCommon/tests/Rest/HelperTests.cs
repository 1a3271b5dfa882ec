/*
 * Tests the VB-style conversion helpers, string, number, wildcard and file-name helpers, the
 * MachineData folder lookup, and text lookup with no term database loaded. The conversion test
 * fixes which inputs fall back to defaults and which throw. The folder test creates MachineData
 * next to the test binaries and removes it only if the test made it. The text test attaches a
 * memory appender to the common logger to count warnings, and detaches it in finally so later
 * tests see no extra appender.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using log4net;
using log4net.Appender;
using log4net.Repository.Hierarchy;
using NUnit.Framework;
using Welrelia.Core.Localization;

namespace Welrelia.Core.Common.Tests.Rest
{
    /// <summary>
    /// VB-style conversions and helpers, folder lookups, texts without a term database.
    /// </summary>
    [TestFixture]
    public class HelperTests
    {
        [Test]
        public void CastsGiveDefaultsForNullDbNullAndBadTextButCDateAndCByteThrow()
        {
            Assert.AreEqual(string.Empty, Casts.CStr(null));
            // An enum gives its numeric value, not its name.
            Assert.AreEqual("1", Casts.CStr(DayOfWeek.Monday));
            Assert.AreEqual(0, Casts.CInt(DBNull.Value));
            Assert.AreEqual(0, Casts.CInt("abc"));
            // 40000 is out of range for a short, and the result is 0 instead of an overflow.
            Assert.AreEqual(0, Casts.CShort("40000"));
            Assert.AreEqual(12L, Casts.CLng(" 12 "));
            Assert.IsTrue(Casts.CBool("TRUE"));
            // "1" is not read as true; "TRUE" is, regardless of case.
            Assert.IsFalse(Casts.CBool("1"));
            // Text longer than one character gives '\0'.
            Assert.AreEqual('\0', Casts.CChar("ab"));
            Assert.AreEqual(0m, Casts.CDec(null));
            // Unlike the other casts, CDate throws on null and CByte throws on overflow.
            Assert.Throws<NullReferenceException>(delegate { Casts.CDate(null); });
            Assert.Throws<OverflowException>(delegate { Casts.CByte("256"); });

            Assert.AreEqual(string.Empty, VBCasts.CStr(DBNull.Value));
            Assert.AreEqual(0, VBCasts.CInt("x"));
            // VBCasts.CByte throws a FormatException on text that is not a number, where CInt
            // falls back to 0.
            Assert.Throws<FormatException>(delegate { VBCasts.CByte("x"); });
        }

        [Test]
        public void StringAndNumberHelpers()
        {
            Assert.AreEqual("a b", ewCommon.ewTrim("\t a b \t"));
            Assert.AreEqual("x,Y,x", ewCommon.ewReplace("a,Y,a", "a", "x"));
            // A 1-based search from position 4 that ignores case: "B" matches the b at position 5.
            Assert.AreEqual(5, ewCommon.ewInStr(4, "a b bc", "B"));
            ewCollection numbers = new ewCollection();
            // Two numbers, 12 and 3 or −3, are found in "x12y-3".
            Assert.AreEqual(2, new ewCommon().GetNumbersFromStringCol("x12y-3", numbers));

            // Text from ';' onwards is cut off, along with the trailing space.
            Assert.AreEqual("abc", GUtils.CutComment("abc ;x"));
            // The comma is accepted as the decimal separator.
            Assert.AreEqual(1.5, GUtils.ToDbl("1,5"));
            // The test expects "nein" to count as true and "Falsch" as false.
            Assert.IsTrue(GUtils.ToBool("nein"));
            Assert.IsFalse(GUtils.ToBool("Falsch"));
            Assert.AreEqual(GUtils.enmTriBool.TB_MISSING, GUtils.Instance.CTBool(null));
            string joined = "a;";
            GUtils.AddStr("b", ref joined, ";");
            Assert.AreEqual("a;b;", joined);

            // The default tolerance treats a difference of 1e-7 as equal.
            Assert.IsTrue(Compare.Equals(1.0, 1.0000001));
            Assert.IsFalse(Compare.Equals(1.0, 1.1, 0.1));
            Assert.IsTrue(Regex.IsMatch("a1.txt", Wildcard.ToRegexPattern("a?.t*")));
            // '.' is literal, '?' matches one character and '*' matches any run, so "a1xtxt" fails
            // on the dot.
            Assert.IsFalse(Regex.IsMatch("a1xtxt", Wildcard.ToRegexPattern("a?.t*")));

            // Dots in folder names are ignored; only the file name's extension counts.
            Assert.AreEqual("txt", ewFile.GetExtension("dir.d\\a.txt"));
            Assert.AreEqual("dir.d\\a", ewFile.RemoveExtension("dir.d\\a.txt"));
            Assert.AreEqual("a 1,2", Constants.CreateMessage(" a ", 1.4, "2"));
        }

        [Test]
        public void DirectoryProviderFindsMachineDataAboveTheProgram()
        {
            DirectoryInfo machineData = new DirectoryInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MachineData"));
            // Remembered so that finally deletes MachineData only if this test created it.
            bool created = !machineData.Exists;
            try
            {
                Directory.CreateDirectory(Path.Combine(machineData.FullName, "System"));

                Assert.AreEqual(machineData.FullName, DirectoryProvider.MachineDataDirectory().FullName);
                Assert.IsTrue(DirectoryProvider.SystemDirectory().Exists);
                // Only System is created below MachineData, and CommonDirectory is expected to
                // throw.
                Assert.Throws<DirectoryNotFoundException>(delegate { DirectoryProvider.CommonDirectory(); });
                StringAssert.EndsWith("LogFiles", DirectoryProvider.LogDirectory().FullName.Replace('\\', '/').TrimEnd('/'));
            }
            finally
            {
                if (created)
                    machineData.Delete(true);
            }
        }

        [Test]
        public void WithoutTermDatabaseSearchAnswersNullAndInitializeNeedsEveryPath()
        {
            // A GUID key that no table can hold.
            string key = "Welrelia.Test." + Guid.NewGuid().ToString("N");
            MemoryAppender log = LoggingTests.Capture("Logger.Common");
            try
            {
                Assert.IsNull(Res.Search(key));
                Assert.IsNull(Res.Search(key));
                // The same missing key, looked up twice, must produce only one log event.
                Assert.AreEqual(1, log.GetEvents().Length, "a missing key is logged once");
            }
            finally
            {
                ((Logger)LogManager.GetLogger("Logger.Common").Logger).RemoveAppender(log);
            }
            Assert.AreEqual("Welrelia.Test.NoSuchKey: missing", new LocalizedString("Welrelia.Test.NoSuchKey").Value);
            // Without a database, an error code reads back as its full enum name followed by its
            // arguments.
            Assert.AreEqual("Welrelia.Core.Common.CoreError.ZipFileNotOpen, a", Res.Search(CoreError.ZipFileNotOpen, "a"));

            TermsPaths paths = new TermsPaths();
            // An empty Core path makes Initialize throw a WelreliaException. That exception
            // carries InitializeCoreResources and wraps the reason as its inner exception.
            paths.Items[TermsType.Core] = "";
            WelreliaException e = Assert.Throws<WelreliaException>(delegate { Res.Initialize(paths, "English"); });
            Assert.AreEqual(CoreError.InitializeCoreResources, e.ErrorCode);
            StringAssert.Contains("TermsPathsNotInitialized", e.InnerException.Message);
        }
    }
}
