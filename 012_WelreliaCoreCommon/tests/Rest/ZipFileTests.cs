/*
 * Tests the ZipFile wrapper from start to finish on real temp folders. An archive is built from a
 * folder tree, its entries are listed and everything is extracted again. An archive whose sizes
 * follow each entry's data is read, and an extraction blocked by an existing folder must throw.
 * Each test works in its own GUID-named temp folder and removes it in finally. OneWayStream is a
 * MemoryStream that reports it cannot seek. Writing through it makes SharpZipLib put each entry's
 * sizes after its data, so that reading must handle that layout.
 */
using System;
using System.IO;
using NUnit.Framework;

namespace Welrelia.Core.Common.Tests.Rest
{
    [TestFixture]
    public class ZipFileTests
    {
        [Test]
        public void FolderRoundTripsThroughArchive()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ZipFileTest_" + Guid.NewGuid().ToString("N"));
            string source = Path.Combine(dir, "in");
            string zip = Path.Combine(dir, "a.zip");
            string target = Path.Combine(dir, "out");
            try
            {
                Directory.CreateDirectory(Path.Combine(source, "sub"));
                File.WriteAllText(Path.Combine(source, "a.txt"), "alpha");
                File.WriteAllText(Path.Combine(source, "sub", "b.txt"), "beta");

                using (ZipFile zf = new ZipFile())
                {
                    zf.Create(zip, 6);
                    // The source path plus "/" is stripped from every entry, so entries are stored
                    // relative and with forward slashes, such as "sub/b.txt".
                    zf.AddFilesRecursive(source, "*.txt", source + "/");
                    // Close finishes the archive before it is read back.
                    zf.Close();

                    zf.Open(zip);
                    CollectionAssert.AreEquivalent(new[] { "a.txt", "sub/b.txt" }, zf.Files);
                    // The archive is opened afresh before extraction, after the listing.
                    zf.Open(zip);
                    zf.ExtractFiles(target);
                    zf.Close();
                }

                Assert.AreEqual("alpha", File.ReadAllText(Path.Combine(target, "a.txt")));
                Assert.AreEqual("beta", File.ReadAllText(Path.Combine(target, "sub", "b.txt")));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Test]
        public void ListsThenExtractsEntriesWithDataDescriptor()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ZipFileTest_" + Guid.NewGuid().ToString("N"));
            try
            {
                // a stream that cannot seek makes SharpZipLib write the sizes after the data
                OneWayStream buffer = new OneWayStream();
                // Disposing the output stream writes the end of the archive into buffer. ToArray
                // still works on a MemoryStream after it is closed.
                using (ICSharpCode.SharpZipLib.Zip.ZipOutputStream zos = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(buffer))
                {
                    zos.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry("a.txt"));
                    zos.Write(new byte[] { 97, 98 }, 0, 2);
                }
                Directory.CreateDirectory(dir);
                File.WriteAllBytes(Path.Combine(dir, "a.zip"), buffer.ToArray());

                using (ZipFile zf = new ZipFile())
                {
                    zf.Open(Path.Combine(dir, "a.zip"));
                    // Entries with sizes after their data must still be listed by name.
                    CollectionAssert.AreEqual(new[] { "a.txt" }, zf.Files);
                    zf.ExtractFiles(Path.Combine(dir, "out"));
                }

                Assert.AreEqual("ab", File.ReadAllText(Path.Combine(dir, "out", "a.txt")));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Test]
        public void ExtractingAnEntryThatCannotBeWrittenFails()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ZipFileTest_" + Guid.NewGuid().ToString("N"));
            try
            {
                Directory.CreateDirectory(dir);
                File.WriteAllText(Path.Combine(dir, "a.txt"), "alpha");
                using (ZipFile zf = new ZipFile())
                {
                    zf.Create(Path.Combine(dir, "a.zip"), 6);
                    zf.AddFile(Path.Combine(dir, "a.txt"), dir + "/");
                    zf.Close();

                    // a folder already stands where the file is to go
                    Directory.CreateDirectory(Path.Combine(dir, "out", "a.txt"));
                    zf.Open(Path.Combine(dir, "a.zip"));
                    // Assert.Catch accepts any exception type.
                    Assert.Catch(delegate { zf.ExtractFiles(Path.Combine(dir, "out")); });
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        private class OneWayStream : MemoryStream
        {
            public override bool CanSeek
            {
                get { return false; }
            }
        }
    }
}
