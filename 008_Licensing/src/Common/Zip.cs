/*
 * Common.Zip: packs files into one zip archive (System.IO.Compression). Its caller (003 EMECommitControl) zips the
 * expert's saved model before sending or saving it.
 */
using System.IO;
using System.IO.Compression;

namespace Common
{
    public class Zip
    {
        /// <summary>
        /// 将若干文件压缩为一个 zip 文件(已存在则覆盖)，文件在压缩包中只保留其文件名
        /// </summary>
        public static void CreateZipFile(string[] filePathNames, string zipFilePathName)
        {
            using (FileStream fs = new FileStream(zipFilePathName, FileMode.Create))
            using (ZipArchive archive = new ZipArchive(fs, ZipArchiveMode.Create))
            {
                foreach (string filePathName in filePathNames)
                {
                    ZipArchiveEntry entry = archive.CreateEntry(Path.GetFileName(filePathName), CompressionLevel.Optimal);
                    using (Stream target = entry.Open())
                    using (FileStream source = File.OpenRead(filePathName))
                    {
                        source.CopyTo(target);
                    }
                }
            }
        }
    }
}
