/*
 * Saves the report to the given path with its six path fields temporarily rewritten relative to
 * that path, then puts the saved values back. In binary mode the exported bytes go into a new or
 * truncated file. Otherwise the built report and the path are passed to AddSerializedKey.
 */
using System;
using System.IO;

namespace Licensing
{
    internal sealed partial class ReportWriter
    {
        internal sealed partial class CallSites
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void WriteReport(String path, Boolean binary)
            {
                // Snapshots are taken before any rewrite so the caller's values can be restored
                // once the save finishes.
                String savedAlias = (String)Alias;

                String savedHeaderText = (String)HeaderText;

                String savedBodyText = (String)BodyText;

                String savedFooter = (String)Footer;

                String savedHeader = (String)Header;

                // Message2 is trimmed before its snapshot, so the value restored at the end is the
                // trimmed text.
                Message2 = TrimText(Message2);

                String savedMessage2 = (String)Message2;

                // Fields with zero length are left unchanged; only non-empty ones are made
                // relative to path.
                if (GetTextLength(Alias) > 0)
                {
                    Alias = GetRelativePath(path, (String)Alias);
                }

                if (GetTextLength(HeaderText) > 0)
                {
                    HeaderText = GetRelativePath(path, (String)HeaderText);
                }

                if (GetTextLength(BodyText) > 0)
                {
                    BodyText = GetRelativePath(path, (String)BodyText);
                }

                if (GetTextLength(Footer) > 0)
                {
                    Footer = GetRelativePath(path, (String)Footer);
                }

                if (GetTextLength(Message2) > 0)
                {
                    Message2 = GetRelativePath(path, (String)Message2);
                }

                if (GetTextLength(Header) > 0)
                {
                    Header = GetRelativePath(path, (String)Header);
                }

                try
                {
                if (binary)
                {
                    Byte[] data = ExportBytes();

                    // FileMode.Create truncates an existing file, so no old bytes remain beyond
                    // data.Length.
                    FileStream stream = new FileStream(path, FileMode.Create, FileAccess.ReadWrite);

                    try
                    {
                        WriteBytes(stream, data, 0, data.Length);
                    }
                    finally
                    {
                        CloseStream(stream);
                    }
                }
                else
                {
                    AddSerializedKey(BuildReport(false, false), path);
                }
                }
                finally
                {

                // Each field gets back its own snapshot, so the order of these assignments does
                // not matter.
                Alias           = savedAlias;
                HeaderText      = savedHeaderText;
                Header          = savedHeader;
                Message2        = savedMessage2;
                BodyText        = savedBodyText;
                Footer          = savedFooter;
                }
            }
        }
    }
}
