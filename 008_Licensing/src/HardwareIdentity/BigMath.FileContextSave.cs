/*
 * Saves the context to filePath either as zip bytes or as a text report. For the duration of the
 * write, its six text properties are temporarily passed through GetRelativePath against the target
 * path. Afterwards the values captured beforehand are written back, so the caller's object ends up
 * as it was, apart from the normalized extension.
 */
namespace HardwareIdentity
{
    internal sealed partial class BigMath
    {
        internal sealed partial class FileContext
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void SaveToFile(string filePath, bool asZip)
            {
                // These snapshots are taken before any rewriting so the originals can be restored.
                // ExtensionText is read after normalization, so the normalized form is what gets
                // restored.
                string directoryPath = (string)DirectoryPath;
                string namePrefix = (string)NamePrefix;
                string description = (string)Description;
                string footer = (string)Footer;
                string pathSeparator = (string)PathSeparator;
                ExtensionText = NormalizeExtension(ExtensionText);
                string extensionText = (string)ExtensionText;

                // Empty values are left as they are; only non-empty ones are passed through
                // GetRelativePath.
                if (GetTextLength(DirectoryPath) > 0)
                {
                    DirectoryPath = GetRelativePath(filePath, (string)DirectoryPath);
                }
                if (GetTextLength(NamePrefix) > 0)
                {
                    NamePrefix = GetRelativePath(filePath, (string)NamePrefix);
                }
                if (GetTextLength(Description) > 0)
                {
                    Description = GetRelativePath(filePath, (string)Description);
                }
                if (GetTextLength(Footer) > 0)
                {
                    Footer = GetRelativePath(filePath, (string)Footer);
                }
                if (GetTextLength(ExtensionText) > 0)
                {
                    ExtensionText = GetRelativePath(filePath, (string)ExtensionText);
                }
                if (GetTextLength(PathSeparator) > 0)
                {
                    PathSeparator = GetRelativePath(filePath, (string)PathSeparator);
                }

                if (asZip)
                {
                    byte[] data = ToPlainZipBytes();
                    // FileMode.Create truncates an existing file at filePath or creates a new one.
                    System.IO.FileStream stream = new System.IO.FileStream(filePath, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
                    WriteToStream(stream, data, 0, data.Length);
                    CloseStream(stream);
                }
                else
                {
                    WriteTextFile(BuildReport(false, false), filePath);
                }

                // There is no try/finally, so this restore runs only if the write above returns
                // without throwing.
                DirectoryPath = directoryPath;
                NamePrefix = namePrefix;
                PathSeparator = pathSeparator;
                ExtensionText = extensionText;
                Description = description;
                Footer = footer;
            }
        }
    }
}
