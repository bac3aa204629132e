using System.IO;
using System.Runtime.CompilerServices;

namespace Licensing2
{
    internal sealed partial class ColorText
    {
        internal sealed partial class LicenseData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SaveToFile(string filePath, bool asBinary)
            {
                string outputPath = (string)OutputPath;
                string firstPart = (string)FirstPart;
                string secondPart = (string)OfQ9FLfany;
                string archivePath = (string)ArchivePath;
                string backupPath = (string)BackupPath;
                ConfigPath = ConvertPath(ConfigPath);
                string configPath = (string)ConfigPath;

                if (GetLength(OutputPath) > 0)
                {
                    OutputPath = AdjustPath(filePath, (string)OutputPath);
                }
                if (GetLength(FirstPart) > 0)
                {
                    FirstPart = AdjustPath(filePath, (string)FirstPart);
                }
                if (GetLength(OfQ9FLfany) > 0)
                {
                    OfQ9FLfany = AdjustPath(filePath, (string)OfQ9FLfany);
                }
                if (GetLength(ArchivePath) > 0)
                {
                    ArchivePath = AdjustPath(filePath, (string)ArchivePath);
                }
                if (GetLength(ConfigPath) > 0)
                {
                    ConfigPath = AdjustPath(filePath, (string)ConfigPath);
                }
                if (GetLength(BackupPath) > 0)
                {
                    BackupPath = AdjustPath(filePath, (string)BackupPath);
                }

                if (asBinary)
                {
                    byte[] data = ToBytes();
                    FileStream stream = new FileStream(filePath, FileMode.Create, FileAccess.ReadWrite);
                    WriteStream(stream, data, 0, data.Length);
                    CloseStream(stream);
                }
                else
                {
                    WriteText(BuildReport(false, false), filePath);
                }

                OutputPath = outputPath;
                FirstPart = firstPart;
                BackupPath = backupPath;
                ConfigPath = configPath;
                OfQ9FLfany = secondPart;
                ArchivePath = archivePath;
            }
        }
    }
}
