using System;
using System.IO;
using System.IO.Compression;
using Common;
using Xunit;

namespace Tests
{
    public class CommonTests
    {
        [Fact]
        public void CreateZipFile_PacksFileUnderItsName()
        {
            string dir = Path.Combine(Path.GetTempPath(), "zip-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string file = Path.Combine(dir, "survey.es");
                File.WriteAllText(file, "expert data");
                string zip = Path.Combine(dir, "ES_a.es");
                Zip.CreateZipFile(new string[] { file }, zip);
                using (ZipArchive archive = ZipFile.OpenRead(zip))
                {
                    ZipArchiveEntry entry = Assert.Single(archive.Entries);
                    Assert.Equal("survey.es", entry.Name);
                    using (StreamReader reader = new StreamReader(entry.Open()))
                    {
                        Assert.Equal("expert data", reader.ReadToEnd());
                    }
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
