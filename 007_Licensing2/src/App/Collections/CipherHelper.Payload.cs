/*
 * Runs byte data through a CBC encryptor or decryptor built from the symmetric algorithm that
 * GetDefaultProvider returns, with key and IV bytes taken one character per byte from the string
 * members Payload, FallbackText, PrimaryText and BackupText. EncryptPayload and DecryptPayload
 * form a matching pair: both take their IV from Payload, so data encrypted with a key decrypts
 * with that same key. ProcessCipherStream decrypts with a key from the caller and an IV chosen by
 * flag. ProcessToStream takes both key and IV from the string members. Every method catches all
 * exceptions and returns a failure value instead of throwing.
 */
using App.Collections;
using System;
using System.IO;
using System.Security.Cryptography;

namespace App.Collections
{
    /// <summary>
    /// 字符加密类
    /// </summary>
    internal sealed partial class CipherHelper
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] EncryptPayload(byte[] b, byte[] key)
        {
            try
            {
                // Each character becomes one IV byte through Convert.ToByte, which throws for a
                // character above 255; that error, or an IV length that CreateEncryptor rejects,
                // ends in the catch below.
                string key_md = (string)Payload;
                byte[] iv = new byte[key_md.Length];
                int i = 0;
                while (i < key_md.Length)
                {

                    iv[i] = Convert.ToByte(key_md[i]);
                    i = i + 1;
                }
                byte[] md = b;

                SymmetricAlgorithm mCSP = (SymmetricAlgorithm)GetDefaultProvider();

                // The provider's mode is overwritten here, so CBC applies whatever mode it came
                // with, while its padding setting is left as the provider set it.
                mCSP.Mode = CipherMode.CBC;
                ICryptoTransform ct = mCSP.CreateEncryptor(key, iv);

                MemoryStream m = new MemoryStream();
                CryptoStream c = new CryptoStream(m, ct, CryptoStreamMode.Write);
                c.Write(md,0,md.Length);
                // FlushFinalBlock writes the last padded block into m, so reading m before this
                // call would lose that block.
                c.FlushFinalBlock();
                byte[] result = m.ToArray();
                m.Close();
                c.Close();
                return result;
            }
            catch
            {
                // On any failure the result is a one-element zero array rather than an exception,
                // so callers must check for it.
                return new byte[1];
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] DecryptPayload(MemoryStream m, byte[] key)
        {
            try
            {
                // Uses the same Payload IV as EncryptPayload, so its output decrypts here given
                // the same key.
                string key_md = (string)Payload;
                byte[] iv = new byte[key_md.Length];
                int i = 0;
                while (i < key_md.Length) {

                    iv[i] = Convert.ToByte(key_md[i]);
                    i = i + 1;
                }
                SymmetricAlgorithm mCSP = (SymmetricAlgorithm)GetDefaultProvider();

                mCSP.Mode = CipherMode.CBC;
                ICryptoTransform ct = mCSP.CreateDecryptor(key, iv);
                MemoryStream m1 = new MemoryStream();
                CryptoStream c = new CryptoStream(m1, ct, CryptoStreamMode.Write);
                // ToArray copies the whole buffer of the input stream, whatever its current
                // Position is.
                byte[] md = m.ToArray();
                c.Write(md,0,md.Length);
                // A wrong key or corrupted input can fail here when the padding is removed, and
                // then falls to the catch.
                c.FlushFinalBlock();
                byte[] result = m1.ToArray();
                m1.Close();
                c.Close();
                return result;
            }
            catch
            {
                return new byte[1];
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] ProcessCipherStream(MemoryStream m, byte[] key, bool flag)
        {
            try
            {
                string key_md = (string)Payload;
                // With flag set, the IV comes from FallbackText instead of Payload; the key is
                // always the one the caller passes.
                if (flag)
                {
                    key_md = (string)FallbackText;
                }
                byte[] md = key;
                byte[] iv = new byte[key_md.Length];
                int i = 0;
                while (i < key_md.Length) {

                    iv[i] = Convert.ToByte(key_md[i]);
                    i = i + 1;
                }
                SymmetricAlgorithm mCSP = (SymmetricAlgorithm)GetDefaultProvider();

                mCSP.Mode = CipherMode.CBC;
                ICryptoTransform ct = mCSP.CreateDecryptor(md, iv);
                MemoryStream m1 = new MemoryStream();
                CryptoStream c = new CryptoStream(m1, ct, CryptoStreamMode.Write);
                byte[] b = m.ToArray();
                c.Write(b, 0, b.Length);
                c.FlushFinalBlock();
                byte[] result = m1.ToArray();
                m1.Close();
                c.Close();
                return result;
            }
            catch
            {
                return new byte[1];
            }
        }
        /// <summary>
        /// 二进制文件解密
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MemoryStream ProcessToStream(MemoryStream m, bool flag)
        {
            try
            {
                // flag switches key and IV together, so it selects either PrimaryText with Payload
                // or BackupText with FallbackText.
                string key_md = (string)PrimaryText;
                string iv_key = (string)Payload;
                if (flag)
                {
                    key_md = (string)BackupText;
                    iv_key = (string)FallbackText;
                }
                // Key bytes come from characters the same way as IV bytes, so the string's length
                // must be a key size the algorithm accepts.
                byte[] key = new byte[key_md.Length];
                int i = 0;

                while (i < key_md.Length) {

                    key[i] = Convert.ToByte(key_md[i]);
                    i = i + 1;
                }
                byte[] iv = new byte[iv_key.Length];
                int i1 = 0;

                while (i1 < iv_key.Length) {

                    iv[i1] = Convert.ToByte(iv_key[i1]);
                    i1 = i1 + 1;
                }
                SymmetricAlgorithm mCSP = (SymmetricAlgorithm)GetDefaultProvider();
                mCSP.Mode = CipherMode.CBC;
                ICryptoTransform ct = mCSP.CreateDecryptor(key, iv);

                MemoryStream m1 = new MemoryStream();
                CryptoStream c = new CryptoStream(m1, ct, CryptoStreamMode.Write);
                byte[] b = m.ToArray();
                c.Write(b, 0, b.Length);
                c.FlushFinalBlock();
                // m1 is returned after Close; a closed MemoryStream still gives its bytes through
                // ToArray, but reading or seeking it throws.
                m1.Close();
                c.Close();

                return m1;
            }
            catch
            {
                // Failure returns null here, unlike the byte-array methods above.
                return null;
            }
        }
    }
}
