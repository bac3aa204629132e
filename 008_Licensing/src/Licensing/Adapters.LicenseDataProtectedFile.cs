using System.Management;
using System.Security.Cryptography;

namespace Licensing
{
    internal sealed partial class Adapters
    {
        internal sealed partial class LicenseData
        {
            #region Methods

            public void WriteProtectedFile(string a, bool e)
            {
                string w = (string)TextBuffer;
                string x = (string)HeaderText;
                string y = (string)KeyText;
                string aa = (string)SaltText;
                PayloadText = PreparePayload(PayloadText);
                string ab = (string)PayloadText;
                string o = (string)FooterText;

                if (((string)FooterText).Length > 0)
                    FooterText = GetRelativePath(a, (string)FooterText);

                if (((string)TextBuffer).Length > 0)
                    TextBuffer = GetRelativePath(a, (string)TextBuffer);

                if (((string)HeaderText).Length > 0)
                    HeaderText = GetRelativePath(a, (string)HeaderText);

                if (((string)KeyText).Length > 0)
                    KeyText = GetRelativePath(a, (string)KeyText);

                if (((string)PayloadText).Length > 0)
                    PayloadText = GetRelativePath(a, (string)PayloadText);

                if (((string)SaltText).Length > 0)
                    SaltText = GetRelativePath(a, (string)SaltText);

                if (e == true)
                {
                   byte[] buffer = GetProtectedData();
                   using (System.IO.FileStream fileStream = new System.IO.FileStream(a, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite))
                    {
                        fileStream.Write(buffer, 0, buffer.Length);
                        fileStream.Close();
                    }

                }
                else
                {
                    SaveReport(BuildReport(false, false), a);
                }

                KeyText = y;
                HeaderText = x;
                TextBuffer = w;
                SaltText = aa;
                PayloadText = ab;
                FooterText = o;
            }

            #endregion
        }
    }
}
