/*
 * Saves a ReportWriter to a file. Six text fields are captured, and each one for which
 * H25WkDKObLpAfCgLId8 returns above zero is rewritten through ResolveRelativePath against the
 * target path. The writer is then saved either as SerializeToBytes output or as BuildReport text,
 * and the captured values are put back afterwards.
 */
namespace App.Collections
{
    internal sealed partial class CipherHelper
    {
        internal sealed partial class ReportWriter
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Save(string path, bool binary) {
                // Snapshots are taken before any rewriting, so the finally block can put the
                // fields back even if writing throws.
                string comment = (string)CommentText;
                string header = (string)Header;
                string footer = (string)Footer;
                string third = (string)GPagnLLP8D;
                string fourth = (string)eTegdg5ugD;
                // Body gets the PrCcMrKgQmbDhco5pYa result before its snapshot is taken, so this
                // change stays on the object after Save returns.
                Body = PrCcMrKgQmbDhco5pYa(Body);
                string body = (string)Body;

                if (H25WkDKObLpAfCgLId8(CommentText) > 0)
                    CommentText = ResolveRelativePath(path, (string)CommentText);
                if (H25WkDKObLpAfCgLId8(Header) > 0)
                    Header = ResolveRelativePath(path, (string)Header);
                if (H25WkDKObLpAfCgLId8(Footer) > 0)
                    Footer = ResolveRelativePath(path, (string)Footer);
                if (H25WkDKObLpAfCgLId8(GPagnLLP8D) > 0)
                    GPagnLLP8D = ResolveRelativePath(path, (string)GPagnLLP8D);
                if (H25WkDKObLpAfCgLId8(Body) > 0)
                    Body = ResolveRelativePath(path, (string)Body);
                if (H25WkDKObLpAfCgLId8(eTegdg5ugD) > 0)
                    eTegdg5ugD = ResolveRelativePath(path, (string)eTegdg5ugD);

                try {
                    if (binary) {
                        byte[] data = SerializeToBytes();
                        // FileMode.Create makes a new file or truncates an existing one, so
                        // earlier content at path is lost.
                        System.IO.FileStream stream = new System.IO.FileStream(path, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
                        try {
                            WVw5J4Kj9lBN5AWKwBe(stream, data, 0, data.Length);
                        } finally {
                            IfEd4eKXvXNVuVP8iWb(stream);
                        }
                    } else {
                        bbuOafKECFHUef2BJ2r(BuildReport(false, false), path);
                    }
                } finally {
                    CommentText = comment;
                    Header = header;
                    eTegdg5ugD = fourth;
                    Body = body;
                    Footer = footer;
                    GPagnLLP8D = third;
                }
            }
        }
    }
}
