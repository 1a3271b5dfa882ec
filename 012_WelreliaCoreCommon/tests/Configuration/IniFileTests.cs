/*
 * Checks the hierarchical ini classes against real files in a per-test temp folder. It covers
 * loading headers, parameters and comments, finding sections and parameters by backslash path, and
 * saving with comments and reading the result back. It also covers building a file list from an
 * ini section with a search path, a pattern, recursion and exclude filters.
 */
using System.IO;
using NUnit.Framework;

namespace Welrelia.Core.Common.Tests.Configuration
{
    [TestFixture]
    public class IniFileTests
    {
        private CfgTestFolder mFolder;

        [SetUp]
        public void SetUp()
        {
            mFolder = new CfgTestFolder();
        }

        [TearDown]
        public void TearDown()
        {
            mFolder.Dispose();
        }

        [Test]
        public void LoadFindAndSaveByPath()
        {
            // top=1 stands before any header, so it belongs to the root. The comment line above
            // Length keeps its leading space because only the ';' is stripped, and the spaces
            // around '=' are trimmed, giving "25".
            string file = mFolder.Write("a.ini", "top=1\r\n[Machine]\r\nName=M1\r\n[Machine\\Axis]\r\n; Größe in mm\r\nLength = 25\r\n");
            ewIniFile ini = new ewIniFile();
            ini.Load(file);

            Assert.AreEqual("\\Machine\\Axis", ini.FindSectionByPath("Machine\\Axis").Path());
            Assert.AreEqual("25", ini.FindParameterByPath("Machine\\Axis\\Length").Value);
            // The lower-case path must find the same parameter as the mixed-case one.
            Assert.AreEqual(" Größe in mm", ini.FindParameterByPath("machine\\axis\\length").Comment);
            Assert.IsInstanceOf<ewIniSection>(ini.FindObjectByPath("Machine\\Axis"));
            // A section that was never in the file gives null.
            Assert.IsNull(ini.FindSectionByPath("Machine\\Spindle"));

            ini.FindParameterByPath("Machine\\Axis\\Length").Value = "30";
            // Reading Parameters["Speed"] on the new Spindle section adds that parameter, so its
            // value can be set in a single chain.
            ini.Sections["Machine"].Sections.Add("Spindle").Parameters["Speed"].Value = "900";
            ini.SaveComments(mFolder.Path + "b.ini", true);

            ewIniFile again = new ewIniFile();
            again.Load(mFolder.Path + "b.ini");
            // The saved file must bring back the root parameter, the edited value, the comment and
            // the added section.
            Assert.AreEqual("1", again.Parameters["top"].Value);
            Assert.AreEqual("30", again.FindParameterByPath("Machine\\Axis\\Length").Value);
            Assert.AreEqual(" Größe in mm", again.FindParameterByPath("Machine\\Axis\\Length").Comment);
            Assert.AreEqual("900", again.FindParameterByPath("Machine\\Spindle\\Speed").Value);
        }

        [Test]
        public void SaveCommentsKeepsCommentsByDefaultAndFindsTopLevelObjects()
        {
            string file = mFolder.Write("c.ini", "; note\r\ntop=1\r\n[Machine]\r\n");
            ewIniFile ini = new ewIniFile();
            ini.Load(file);
            Assert.IsInstanceOf<ewIniSection>(ini.FindObjectByPath("Machine"));
            // SaveComments without arguments is expected to write back to the loaded file with its
            // comments, because the test reloads that same file.
            ini.SaveComments();

            ewIniFile again = new ewIniFile();
            again.Load(file);
            Assert.AreEqual(" note", ((ewIniParameter)again.FindObjectByPath("top")).Comment);
        }

        [Test]
        public void FilelistSelectsBySearchPathPatternAndFilters()
        {
            Directory.CreateDirectory(mFolder.Path + "sub");
            mFolder.Write("a.txt", "");
            mFolder.Write("b.log", "");
            mFolder.Write("skip.txt", "");
            mFolder.Write(Path.Combine("sub", "c.txt"), "");
            // The search covers *.txt recursively, so b.log is left out and sub\c.txt is included.
            // skip.txt matches ExcludeFilter1 and is expected under Errors rather than Files.
            string file = mFolder.Write("list.ini", "[Files]\r\nSearchPath=" + mFolder.Path + "\r\nSearchPattern=*.txt\r\nRecursive=1\r\nExcludeFilter1=skip\r\n");
            ewIniFile ini = new ewIniFile();
            ini.Load(file);

            ewIniFilelist list = new ewIniFilelist(ini, "Files");
            list.Read();

            CollectionAssert.AreEquivalent(new[] { mFolder.Path + "a.txt", Path.Combine(mFolder.Path + "sub", "c.txt") }, list.Files);
            CollectionAssert.AreEqual(new[] { mFolder.Path + "skip.txt" }, list.Errors);
        }

        [Test]
        public void FilelistReportsASearchPathItCannotList()
        {
            string missing = mFolder.Path + "missing";
            string file = mFolder.Write("list.ini", "[Files]\r\nSearchPath=" + missing + "\r\nSearchPattern=*.txt\r\n");
            ewIniFile ini = new ewIniFile();
            ini.Load(file);

            ewIniFilelist list = new ewIniFilelist(ini, "Files");
            list.Read();

            // A search path that does not exist is expected to yield one error entry naming that
            // path, not an exception.
            Assert.AreEqual(1, list.Errors.Count);
            StringAssert.Contains(missing, list.Errors[0]);
        }
    }
}
