using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;

namespace App.Collections
{
    internal sealed partial class CipherHelper
    {
        private string PrimaryText = "";
        private string BackupText = "";
        private string Payload = "";
        private string FallbackText = "";
        private static object ErrorText;
        private static bool IsInitialized;
        private static object UserName;
        private static bool IsEncrypted;
        private static object ApiToken;
        private static bool IsCompressed;
        private static object ConnectionString;
        private static bool IsRunning;
        private static object LastResult;
        private static bool IsValid;
        private static object PrefixText;
        private static bool IsEnabled;
        private static object SuffixText;
        private static bool IsBusy;
        private static object OutputBuffer;
        private static bool IsLoaded;
        private static object StatusMessage;
        private static bool IsDirty;
        private static object HeaderText;
        private static bool IsVisible;
        private static object FooterText;
        private static bool IsLocked;
        private static object InputKey;
        private static bool IsReadOnly2;
        private static object SaltValue;
        private static bool IsCancelled;
        private static object ContentType;
        private static bool IsFinished;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void InitializeKeyMaterial()
        {
            string e = (string)GetResourceString(13278);

            if (e.Length == 12)
            {
                e = (string)e + (string)GetResourceString(13330);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CipherHelper()
        {
            PrimaryText = (string)GetResourceString(13336);
            Payload = (string)GetResourceString(13404);
            BackupText = (string)GetResourceString(13440);
            FallbackText = (string)GetResourceString(13508);
        }

        // This function aims to Encrypt a file , return the ciphered file bytes.
        // [IN]e :       file path string
        // [IN]o :       True or False: 
        //               True - Encrypt the file with the Public Key
        //               False - Encrypt the file with the Private Key
        // [OUT] :       byte[] array for file bytes
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] DecryptFile(String e, bool o)
        {
            System.IO.FileStream t = new System.IO.FileStream(e, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
            byte[] u = new byte[t.Length];

            t.Read(u, 0, u.Length);

            System.IO.MemoryStream v = new System.IO.MemoryStream();
            v.Write(u, 0, u.Length);

            t.Close();

            return EncryptStream(v, o);
        }

        // This function aims to Encrypt a text to a target File 
        // The folder of the target File is created when missing.
        //      
        // [IN]e :       Text to be Encrypted
        // [IN]o :       Path of the target File
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EncryptFile(String e, String o)
        {
            byte[] t = System.Text.UnicodeEncoding.UTF8.GetBytes(e);

            MemoryStream u = new MemoryStream();
            u.Write(t, 0, t.Length);

            byte[] v = EncryptStream(u, true);

            string s = Path.GetDirectoryName(o);
            if (!String.IsNullOrEmpty(s)) Directory.CreateDirectory(s);

            FileStream w = new FileStream(o, FileMode.Create, FileAccess.ReadWrite);

            w.Write(v, 0, v.Length);
            w.Close();
        }

        // This function aims to read a file and pass its bytes with the specified bytes on.
        // [IN]e :       file path
        // [IN]o :       specified bytes
        // [OUT] :       byte[] array for resulting bytes
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] ReadFileTransformed(String e, byte[] o)
        {
            System.IO.FileStream t = new System.IO.FileStream(e, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
            byte[] u = new byte[t.Length];

            t.Read(u, 0, u.Length);

            t.Close();

            return EncryptPayload(u, o);
        }

        // This function aims to Encrypt a  bytes string.
        // [IN]e:        Source byte array to be Encrypted
        // [IN]o :       True or False: 
        //               True - Encrypt the bytes string with the Public Key
        //               False - Encrypt the bytes string with the Private Key
        // [OUT]    :    byte[] array for encrypted bytes
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] EncryptStream(System.IO.MemoryStream e, bool o)
        {
            int t = 0;
            try
            {
                string u = PrimaryText,
                       v = Payload;

                if (o == true)
                {
                    u = BackupText;
                    v = FallbackText;
                }

                byte[] w = new byte[u.Length];
                for (int x = 0; x < u.Length; x++) w[x] = (byte)u[x];

                byte[] y = new byte[v.Length];
                for (int z = 0; z < v.Length; z++) y[z] = (byte)v[z];

                SymmetricAlgorithm aa = (SymmetricAlgorithm)TripleDES.Create();
                aa.Mode = CipherMode.CBC;

                ICryptoTransform ab = aa.CreateEncryptor(w, y);

                System.IO.MemoryStream ac = new System.IO.MemoryStream();
                CryptoStream ad = new CryptoStream(ac, ab, CryptoStreamMode.Write);
                byte[] ae = e.ToArray();
                ad.Write(ae, 0, ae.Length);
                ad.FlushFinalBlock();

                byte[] af = ac.ToArray();
                ac.Close();
                ad.Close();
                return af;
            }
            catch (Exception ag)
            {
                try { System.Windows.Forms.MessageBox.Show((string)GetResourceString(13544) + t.ToString() + (string)GetResourceString(13162) + ag.ToString()); }
                catch { }
            }

            return new byte[1];
        }
        // This function aims to Encrypt Data string by a specified  Keys and IVs.
        // [IN]e :       Data string
        // [IN]o:        Specified IVs
        // [IN]t:        Specified Keys
        // [OUT] :       byte[] array for encrypted bytes string
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] EncryptBytesWithKey(byte[] e, byte[] o, byte[] t)
        {
            int u = 0;
            try
            {
                byte[] v = o;
                byte[] w = t;

                SymmetricAlgorithm x = (SymmetricAlgorithm)TripleDES.Create();
                x.Mode = CipherMode.CBC;

                ICryptoTransform y = x.CreateEncryptor(w, v);

                System.IO.MemoryStream z = new System.IO.MemoryStream();
                CryptoStream aa = new CryptoStream(z, y, CryptoStreamMode.Write);
                byte[] ab = e;
                aa.Write(ab, 0, ab.Length);
                aa.FlushFinalBlock();

                byte[] ac = z.ToArray();
                z.Close();
                aa.Close();
                return ac;
            }
            catch (Exception ad)
            {
                try { System.Windows.Forms.MessageBox.Show((string)GetResourceString(13544) + u.ToString() + (string)GetResourceString(13162) + ad.ToString()); }
                catch { }
            }

            return new byte[1];
        }

        // This function aims to Encrypt a  Data bytes string.
        // [IN]e:        Data bytes
        // [IN]o :       True or False: 
        //               True - Encrypt the bytes string with the Public Key
        //               False - Encrypt the bytes string with the Private Key
        // [OUT]    :    byte[] array for encrypted bytes
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] EncryptBytes(byte[] e, bool o)
        {
            int t = 0;
            try
            {
                string keyText = PrimaryText,
                       ivText = Payload;

                if (o == true)
                {
                    keyText = BackupText;
                    ivText = FallbackText;
                }

                byte[] key = new byte[keyText.Length];
                for (int i = 0; i < keyText.Length; i++) key[i] = (byte)keyText[i];

                byte[] iv = new byte[ivText.Length];
                for (int j = 0; j < ivText.Length; j++) iv[j] = (byte)ivText[j];

                SymmetricAlgorithm algorithm = (SymmetricAlgorithm)TripleDES.Create();
                algorithm.Mode = CipherMode.CBC;

                ICryptoTransform encryptor = algorithm.CreateEncryptor(key, iv);

                System.IO.MemoryStream output = new System.IO.MemoryStream();
                CryptoStream cryptoStream = new CryptoStream(output, encryptor, CryptoStreamMode.Write);
                cryptoStream.Write(e, 0, e.Length);
                cryptoStream.FlushFinalBlock();

                byte[] result = output.ToArray();
                output.Close();
                cryptoStream.Close();
                return result;
            }
            catch (Exception ex)
            {
                try { System.Windows.Forms.MessageBox.Show((string)GetResourceString(13544) + t.ToString() + (string)GetResourceString(13162) + ex.ToString()); }
                catch { }
            }

            return new byte[1];
        }

        // This function aims to Encrypt Data string by a specified  Keys.
        // [IN]e :       Data string
        // [IN]o:        Specified Keys
        // [IN]t:        True or False: 
        //               True - Encrypt the file with the Public Key
        //               False - Encrypt the file with the Private Key 
        // [OUT] :       byte[] array for encrypted bytes string
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] EncryptStreamWithIv(System.IO.MemoryStream e, byte[] o, bool t)
        {
            int u = 0;
            try
            {
                string v = Payload;

                if (t == true)
                {
                    v = FallbackText;
                }

                byte[] w = o;

                byte[] x = new byte[v.Length];
                for (int y = 0; y < v.Length; y++) x[y] = (byte)v[y];

                SymmetricAlgorithm z = (SymmetricAlgorithm)TripleDES.Create();
                z.Mode = CipherMode.CBC;

                ICryptoTransform aa = z.CreateEncryptor(w, x);

                System.IO.MemoryStream ab = new System.IO.MemoryStream();
                CryptoStream ac = new CryptoStream(ab, aa, CryptoStreamMode.Write);

                byte[] ad = e.ToArray();
                ac.Write(ad, 0, ad.Length);
                ac.FlushFinalBlock();

                byte[] ae = ab.ToArray();
                ab.Close();
                ac.Close();
                return ae;
            }
            catch (Exception af)
            {
                try { System.Windows.Forms.MessageBox.Show((string)GetResourceString(13544) + u.ToString() + (string)GetResourceString(13162) + af.ToString()); }
                catch { }
            }

            return new byte[1];
        }

        // This function aims to Decrypt a file bytes  string.
        // [IN]e :       path of the file
        // [IN]o :       True or False: 
        //               True - Decrypt the bytes string with the Public Key
        //               False - Decrypt the bytes string with the Private Key
        // [OUT]    :    byte[] array for decrypted bytes
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] EncryptFileBytes(String e, bool o)
        {
            System.IO.FileStream t = new System.IO.FileStream(e, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
            byte[] u = new byte[t.Length];

            t.Read(u, 0, u.Length);

            System.IO.MemoryStream v = new System.IO.MemoryStream();
            v.Write(u, 0, u.Length);

            t.Close();

            return DecryptStream(v, o);
        }

        // This function aims to Decrypt a  bytes file .
        //         
        // [IN]e:        Source byte array to be Derypted
        // [IN]o :       True or False: 
        //               True - Decrypt the bytes string with the Public Key
        //               False - Decrypt the bytes string with the Private Key
        // [OUT]    :    byte[] array for Decrypted bytes
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] DecryptStream(System.IO.MemoryStream e, bool o) 
        {
            try
            {
                string u = PrimaryText;

                string t = Payload;

                if (o == true)
                {
                    u = BackupText;
                    t = FallbackText;
                }

                byte[] w = new byte[u.Length];
                for (int x = 0; x < u.Length; x++) w[x] = (byte)u[x];

                byte[] x1 = new byte[t.Length];
                for (int y1 = 0; y1 < t.Length; y1++) x1[y1] = (byte)t[y1];

                SymmetricAlgorithm z = (SymmetricAlgorithm)TripleDES.Create();
                z.Mode = CipherMode.CBC;

                ICryptoTransform aa = z.CreateDecryptor(w, x1);

                System.IO.MemoryStream ab = new System.IO.MemoryStream();
                CryptoStream ac = new CryptoStream(ab, aa, CryptoStreamMode.Write);

                byte[] ad = e.ToArray();
                ac.Write(ad, 0, ad.Length);
                ac.FlushFinalBlock();

                byte[] ae = ab.ToArray();
                ab.Close();
                ac.Close();

                return ae;
            }
            catch 
            {}

            return new byte[1];
        }

        // This function aims to read and decrypt a text file.
        // [IN]e :       file path
        // [OUT] :       string
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ReadDecryptedText(String e)
        {
            FileStream o = new FileStream(e, FileMode.Open, FileAccess.Read);
            byte[] t = new byte[o.Length];

            o.Read(t, 0, t.Length);

            MemoryStream u = new MemoryStream();
            u.Write(t, 0, t.Length);

            o.Close();

            byte[] v = DecryptStream(u, true);

            return (string)System.Text.UnicodeEncoding.UTF8.GetString((byte[])v, (Int32)0, (Int32)v.Length);
        }
    }
}
