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
                    zf.AddFilesRecursive(source, "*.txt", source + "/");
                    zf.Close();

                    zf.Open(zip);
                    CollectionAssert.AreEquivalent(new[] { "a.txt", "sub/b.txt" }, zf.Files);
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
    }
}
