/*
 * Packs files into a zip archive (used by 003's EMECommitControl to commit a survey file).
 */
using System.IO;
using System.IO.Compression;

namespace Common
{
    public class Zip
    {
        /// <summary>
        /// Writes a new zip file holding each given file under its own name.
        /// </summary>
        public static void CreateZipFile(string[] files, string zipFileName)
        {
            using (FileStream stream = new FileStream(zipFileName, FileMode.Create))
            using (ZipArchive archive = new ZipArchive(stream, ZipArchiveMode.Create))
            {
                foreach (string file in files)
                {
                    archive.CreateEntryFromFile(file, Path.GetFileName(file));
                }
            }
        }
    }
}
