/*
 * Round-trip tests for the archive helpers. DataArchiving packs folders by encrypting then
 * zipping, and unpacks them by unzipping then decrypting. DataEncryption encrypts single files and
 * folders, and SharpZipHandler zips and unzips a tree. SetUp gives each test a fresh root under
 * the temp path and TearDown deletes it, so no test sees another's files. Each test writes its
 * sources, runs a pack call and its unpack call, then compares the restored text.
 */
using System.Collections.Generic;
using System.IO;
using NUnit.Framework;

namespace Butler.Core.Archive.Tests {
    [TestFixture]
    public class ArchiveTests {
        /// <summary>
        /// The same key goes to each pack call and to its matching unpack call.
        /// </summary>
        private const string KEY = "t3stK3y!";
        private string mRoot;

        [SetUp]
        public void SetUp() {
            // GetRandomFileName gives each test run a root of its own.
            mRoot = Path.Combine(Path.GetTempPath(), "archive-" + Path.GetRandomFileName());
            Directory.CreateDirectory(mRoot);
        }

        [TearDown]
        public void TearDown() {
            Directory.Delete(mRoot, true);
        }

        /// <summary>Write a file (folders included) under the test root and return its full path.</summary>
        private string Write(string relative, string text) {
            string path = Path.Combine(mRoot, relative);
            // Creates any missing parent folders, so a path like src/sub/b.bin can be written in
            // one call.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        private string At(string relative) {
            return Path.Combine(mRoot, relative);
        }

        [Test]
        public void EncryptAndZipFolder_OneFolder_UnzipAndDecryptRestoresTree() {
            Write("src/a.txt", "alpha");
            Write("src/sub/b.bin", "bravo with more than sixteen bytes");

            // The enc and unz folders are only passed through; the test checks just the files
            // restored under dest.
            DataArchiving.EncryptAndZipFolder(At("src"), At("enc"), At("out/x.zip"), KEY, null);
            DataArchiving.UnzipAndDecryptFolder(At("out/x.zip"), At("unz"), At("dest"), KEY);

            Assert.AreEqual("alpha", File.ReadAllText(At("dest/a.txt")));
            Assert.AreEqual("bravo with more than sixteen bytes", File.ReadAllText(At("dest/sub/b.bin")));
        }

        [Test]
        public void EncryptAndZipFolder_SeveralFoldersWithPattern_RestoresOnlyMatchingFiles() {
            Write("one/a.txt", "alpha");
            Write("one/skip.log", "not packed");
            Write("two/sub/c.txt", "charlie");

            // Both folders go into one archive and come back merged under dest, each relative to
            // its own folder: two/sub/c.txt becomes dest/sub/c.txt.
            DataArchiving.EncryptAndZipFolder(new List<string> { At("one"), At("two") }, At("enc"), At("x.zip"), KEY, new[] { "*.txt" });
            DataArchiving.UnzipAndDecryptFolder(At("x.zip"), At("unz"), At("dest"), KEY, new[] { "*.txt" });

            Assert.AreEqual("alpha", File.ReadAllText(At("dest/a.txt")));
            Assert.AreEqual("charlie", File.ReadAllText(At("dest/sub/c.txt")));
            Assert.IsFalse(File.Exists(At("dest/skip.log")));
        }

        [Test]
        public void EncryptFile_DecryptFile_RoundTrip() {
            string plain = Write("p.txt", "plain text");

            DataEncryption.EncryptFile(plain, At("p.enc"), KEY);
            DataEncryption.DecryptFile(At("p.enc"), At("p.dec"), KEY);

            // The encrypted bytes must differ from the plain ones, so a plain copy of the file
            // fails here.
            CollectionAssert.AreNotEqual(File.ReadAllBytes(plain), File.ReadAllBytes(At("p.enc")));
            Assert.AreEqual("plain text", File.ReadAllText(At("p.dec")));
        }

        [Test]
        public void EncryptFile_OverLongerExistingFile_ReplacesIt() {
            string plain = Write("p.txt", "short");
            // A 100-byte file already stands where the 5-byte text is encrypted to; decrypting
            // must give just "short", with nothing left of the old file's tail.
            Write("p.enc", new string('x', 100));

            DataEncryption.EncryptFile(plain, At("p.enc"), KEY);
            DataEncryption.DecryptFile(At("p.enc"), At("p.dec"), KEY);

            Assert.AreEqual("short", File.ReadAllText(At("p.dec")));
        }

        [Test]
        public void EncryptFolder_DecryptFolder_RoundTripWithPattern() {
            Write("src/a.txt", "alpha");
            Write("src/deep/er/b.txt", "bravo");
            Write("src/c.log", "charlie");

            DataEncryption.EncryptFolder(At("src"), At("enc"), KEY, new[] { "*.txt" });
            // Only the encrypt call filters, since DecryptFolder gets null, so the missing c.log
            // shows the pattern was applied while encrypting.
            DataEncryption.DecryptFolder(At("enc"), At("dest"), KEY, null);

            Assert.AreEqual("alpha", File.ReadAllText(At("dest/a.txt")));
            Assert.AreEqual("bravo", File.ReadAllText(At("dest/deep/er/b.txt")));
            Assert.IsFalse(File.Exists(At("dest/c.log")));
        }

        [Test]
        public void EncryptFolder_DecryptFolder_SourceWithTrailingSeparatorKeepsSubfolders() {
            Write("src/deep/b.txt", "bravo");

            DataEncryption.EncryptFolder(At("src") + Path.DirectorySeparatorChar, At("enc"), KEY, null);
            DataEncryption.DecryptFolder(At("enc") + Path.DirectorySeparatorChar, At("dest"), KEY, null);

            Assert.AreEqual("bravo", File.ReadAllText(At("dest/deep/b.txt")));
        }

        [TestCase(false)]
        [TestCase(true)]
        public void ZipFiles_UnZipFiles_RestoresTree(bool deleteZipFile) {
            Write("src/a.txt", "alpha");
            Write("src/sub/b.txt", "bravo");

            SharpZipHandler.ZipFiles(At("src"), At("x.zip"));
            SharpZipHandler.UnZipFiles(At("x.zip"), At("dest"), deleteZipFile);

            Assert.AreEqual("alpha", File.ReadAllText(At("dest/a.txt")));
            Assert.AreEqual("bravo", File.ReadAllText(At("dest/sub/b.txt")));
            // The archive must be gone after unzipping exactly when deleteZipFile is true.
            Assert.AreEqual(!deleteZipFile, File.Exists(At("x.zip")));
        }

        [Test]
        public void ZipFiles_UnZipFiles_RestoresEmptyFolder() {
            Write("src/a.txt", "alpha");
            Directory.CreateDirectory(At("src/empty"));

            SharpZipHandler.ZipFiles(At("src"), At("x.zip"));
            SharpZipHandler.UnZipFiles(At("x.zip"), At("dest"), false);

            // The empty folder holds no files, so this passes only if zipping and unzipping carry
            // folders as well as files.
            Assert.IsTrue(Directory.Exists(At("dest/empty")));
        }
    }
}
