/*
 * Checks LogFile, Log.LogDebug and GError by writing real files into a temporary folder that SetUp
 * creates fresh for each test and TearDown deletes with everything in it. Lines reads files back
 * with shared access, so a LogFile that still holds its stream does not block the read. According
 * to the asserts, a file opened with the header flag starts with three header lines, and a size
 * limit makes a later writer start the file again. GError lines are expected to be tab-separated
 * and to carry a tick count. One test compiles a small program, runs it under mono ten times and
 * requires a clean exit while log files are still open.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using Microsoft.CSharp;
using NUnit.Framework;

namespace Welrelia.Core.Common.Tests
{
    [TestFixture]
    public class LogFileTests
    {
        /// <summary>
        /// Per-test folder; the GUID in its name keeps runs from sharing or reusing one another's
        /// files.
        /// </summary>
        private string mDir;

        [SetUp]
        public void MakeFolder()
        {
            mDir = Path.Combine(Path.GetTempPath(), "LogFileTest_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(mDir);
        }

        [TearDown]
        public void RemoveFolder()
        {
            // The delete is recursive because the tests leave nested folders and several log files
            // behind.
            Directory.Delete(mDir, true);
        }

        private static string[] Lines(string path)
        {
            // FileShare.ReadWrite lets the file be opened while a LogFile may still have it open
            // for writing.
            using (StreamReader r = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                // Trimming trailing newlines before the split avoids an empty last entry: "a\nb\n"
                // gives ["a", "b"], not ["a", "b", ""].
                return r.ReadToEnd().TrimEnd('\n').Split('\n');
            }
        }

        [Test]
        public void LogFileWritesAHeaderAndLinesAndStartsAgainBeyondMaxSize()
        {
            // The name uses a backslash, yet the file is read back through the folder "sub" below,
            // so the test expects LogFile to turn it into a separator and to create the folder.
            string path = Path.Combine(mDir, "sub\\plain.log");
            // Unlike the false flag in the GError test, this flag adds the three header lines, so
            // "first" is expected as the fourth line.
            LogFile log = new LogFile(path, true);
            log.WriteLine("first");
            log.Close();
            // A write after Close must not throw, and the line count of 4 shows it is not written
            // either.
            log.WriteLine("after close");
            string[] lines = Lines(Path.Combine(mDir, "sub", "plain.log"));
            Assert.AreEqual(4, lines.Length);
            Assert.AreEqual("###############################################", lines[0]);
            Assert.AreEqual("first", lines[3]);

            // Size limit 20 and no header: the file already holds more than 20 bytes, so only the
            // new lines are expected. "second\n" (7 bytes) plus "third\n" (6) gives 13, under 20,
            // so both remain.
            LogFile small = new LogFile(path, 20, false);
            small.WriteLine("second");
            small.WriteLine("third");
            small.Close();
            CollectionAssert.AreEqual(new[] { "second", "third" }, Lines(Path.Combine(mDir, "sub", "plain.log")));
        }

        [Test]
        public void AProgramThatLeavesLogFilesOpenEndsCleanly()
        {
            // The program is built against the assembly at this location, and MONO_PATH below
            // points mono at the same folder so that assembly loads at run time.
            string library = typeof(LogFile).Assembly.Location;
            CompilerParameters options = new CompilerParameters(new[] { library }, Path.Combine(mDir, "leave.exe"));
            options.GenerateExecutable = true;
            // Neither LogFile is closed, so both streams are still open when Main returns.
            CompilerResults built = new CSharpCodeProvider().CompileAssemblyFromSource(options,
                "class P { static void Main() { new Welrelia.Core.Common.LogFile(\"one.log\", false).WriteLine(\"one\");"
                + " new Welrelia.Core.Common.LogFile(\"two.log\", false).WriteLine(\"two\"); } }");
            Assert.IsFalse(built.Errors.HasErrors);
            // the finalizer order at exit varies, so one run alone would not show a crash
            for (int run = 0; run < 10; run++)
            {
                // Old output is removed so each run's content check sees only that run's lines;
                // File.Delete does nothing when the file is absent.
                File.Delete(Path.Combine(mDir, "one.log"));
                File.Delete(Path.Combine(mDir, "two.log"));
                ProcessStartInfo start = new ProcessStartInfo("mono", "leave.exe");
                start.WorkingDirectory = mDir;
                start.UseShellExecute = false;
                start.RedirectStandardError = true;
                start.EnvironmentVariables["MONO_PATH"] = Path.GetDirectoryName(library);
                using (Process program = Process.Start(start))
                {
                    // Standard error is read to the end before WaitForExit so a full pipe cannot
                    // stall the child, and its text becomes the assert message if the exit code is
                    // not 0.
                    string errors = program.StandardError.ReadToEnd();
                    program.WaitForExit();
                    Assert.AreEqual(0, program.ExitCode, errors);
                }
                // Each file must hold exactly its one line, so the data reached disk without a
                // Close.
                CollectionAssert.AreEqual(new[] { "one" }, Lines(Path.Combine(mDir, "one.log")));
                CollectionAssert.AreEqual(new[] { "two" }, Lines(Path.Combine(mDir, "two.log")));
            }
        }

        [Test]
        public void LogDebugWritesBesideTheProgramFolders()
        {
            // LogDebug runs with the current directory three levels below mDir, and the asserts
            // expect its output in mDir/MiniOla/Log, three levels up.
            string start = Path.Combine(mDir, "a", "b", "c");
            Directory.CreateDirectory(start);
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = start;
            try
            {
                Log.LogDebug("debug text");
            }
            finally
            {
                // The old directory is restored in finally, so later tests and TearDown do not
                // keep working inside a folder about to be deleted.
                Environment.CurrentDirectory = cwd;
            }
            string[] lines = Lines(Path.Combine(mDir, "MiniOla", "Log", "debug.log"));
            Assert.AreEqual(4, lines.Length);
            StringAssert.EndsWith("\tdebug text", lines[3]);
            // Main.log is expected as well, holding only three lines, the same count as the header
            // seen in the first test.
            Assert.AreEqual(3, Lines(Path.Combine(mDir, "MiniOla", "Log", "Main.log")).Length);
        }

        [Test]
        public void GErrorWritesTimestampedAndCountedLines()
        {
            string path = Path.Combine(mDir, "error.log");
            LogFile log = new LogFile(path, false);
            GError error = new GError();
            error.SetErrorLogFile(log);
            // Expected line shapes: LogA gives three tab fields with ticks in the middle. LogB(n)
            // ends in "\tn\t" and LogB(n, text) ends in "\tn\ttext". LogB(0, "next") after
            // LogB(10, ...) yields 11, so a zero continues the count from the last number.
            error.LogA("plain");
            error.LogB(5);
            error.LogB(10, "ten");
            error.LogB(0, "next");
            log.Close();

            string[] lines = Lines(path);
            Assert.AreEqual(4, lines.Length);
            string[] first = lines[0].Split('\t');
            Assert.AreEqual(3, first.Length);
            // The tick field only has to be within one minute of now, which leaves room for the
            // time the test takes.
            Assert.AreEqual(DateTime.Now.Ticks, long.Parse(first[1]), TimeSpan.TicksPerMinute);
            Assert.AreEqual("plain", first[2]);
            StringAssert.EndsWith("\t5\t", lines[1]);
            StringAssert.EndsWith("\t10\tten", lines[2]);
            StringAssert.EndsWith("\t11\tnext", lines[3]);
        }
    }
}
