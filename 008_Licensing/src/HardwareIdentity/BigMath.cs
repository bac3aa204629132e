/*
 * Decrypts and encrypts bytes with Rijndael in CBC mode, taking the IV (and, in DecryptStream2,
 * the key) from the string members InitVector, AlternateInitVector, EncryptionKey and AlternateKey
 * declared elsewhere in the partial class. Each method turns those strings into bytes by keeping
 * the low byte of each character and builds a new RijndaelManaged transform. It writes the whole
 * input through a CryptoStream into a fresh MemoryStream and flushes the final block. No state is
 * kept between calls, and exceptions inside the try are swallowed and replaced by a sentinel
 * return value.
 */
using System.IO;
using System.Security.Cryptography;

namespace HardwareIdentity
{
    internal sealed partial class BigMath
    {
        #region Вспомогательные функции

        /// <summary>
        /// Decrypts the stream's contents with the caller's key, using AlternateInitVector as the
        /// IV when useAlternateVector is true and InitVector otherwise. The framework throws, and
        /// the result becomes {0}, in these cases: the key is not 16, 24 or 32 bytes; the IV is not
        /// 16 bytes; or the ciphertext length is not a multiple of 16 or its PKCS7 padding is bad.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] TransformStream(MemoryStream stream, byte[] key, bool useAlternateVector)
        {
            try
            {
                string ivText = (string) InitVector;
                if (useAlternateVector)
                    ivText = (string) AlternateInitVector;

                byte[] keyBytes = key;
                byte[] iv = new byte[ivText.Length];
                // The (byte) cast keeps the low 8 bits, so 'A' (65) gives 65 and U+0141 (321)
                // gives 321 - 256 = 65.
                for (int i = 0; i < ivText.Length; i++) iv[i] = (byte) ivText[i];

                SymmetricAlgorithm algorithm = new RijndaelManaged();
                algorithm.Mode = CipherMode.CBC;
                ICryptoTransform decryptor = algorithm.CreateDecryptor(keyBytes, iv);
                MemoryStream output = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream(output, decryptor, CryptoStreamMode.Write);
                // ToArray copies the whole buffer regardless of Position, so callers need not
                // rewind the stream first.
                byte[] input = stream.ToArray();
                cryptoStream.Write(input, 0, input.Length);
                // FlushFinalBlock transforms the last block and removes the padding; without it
                // the final block would never reach output.
                cryptoStream.FlushFinalBlock();

                byte[] result = output.ToArray();

                output.Close();
                cryptoStream.Close();
                return result;
            }
            catch
            {
            }
            // A single zero byte is the failure value, so callers detecting failure must test for
            // it.
            return new byte[] { 0 };
        }

        /// <summary>
        /// Encrypts with the caller's key and InitVector under default PKCS7 padding, so output
        /// length is rounded up to the next multiple of 16: 20 bytes give 32, and 16 bytes also
        /// give 32 because a full padding block is added. Failure returns {0}.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] EncryptBytes(byte[] data, byte[] key)
        {
            try
            {
                string ivText = (string) InitVector;
                byte[] iv = new byte[ivText.Length];

                for (int i = 0; i < ivText.Length; i++) iv[i] = (byte) ivText[i];

                SymmetricAlgorithm algorithm = new RijndaelManaged();
                algorithm.Mode = CipherMode.CBC;
                ICryptoTransform encryptor = algorithm.CreateEncryptor(key, iv);
                MemoryStream output = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream(output, encryptor, CryptoStreamMode.Write);

                byte[] input = data;

                cryptoStream.Write(input, 0, input.Length);
                cryptoStream.FlushFinalBlock();

                byte[] result = output.ToArray();

                output.Close();
                cryptoStream.Close();

                return result;

            }
            catch
            {
            }
            return new byte[] { 0 };
        }

        /// <summary>
        /// Builds a decryptor from key and InitVector, so the stream's contents are decrypted
        /// exactly as TransformStream does with useAlternateVector false; failure returns {0}.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] EncryptStream(MemoryStream stream, byte[] key)
        {
            try
            {
                string ivText = (string) InitVector;
                byte[] iv = new byte[ivText.Length];

                for (int i = 0; i < ivText.Length; i++)
                    iv[i] = (byte) ivText[i];

                SymmetricAlgorithm algorithm = new RijndaelManaged();
                algorithm.Mode = CipherMode.CBC;
                ICryptoTransform transform = algorithm.CreateDecryptor(key, iv);
                MemoryStream output = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream(output, transform, CryptoStreamMode.Write);
                byte[] input = stream.ToArray();
                cryptoStream.Write(input, 0, input.Length);
                cryptoStream.FlushFinalBlock();

                byte[] result = output.ToArray();

                output.Close();
                cryptoStream.Close();

                return result;
            }
            catch
            {
            }
            return new byte[] { 0 };
        }

        /// <summary>
        /// Takes both key and IV from class members, EncryptionKey with InitVector or, when
        /// useAlternateKey is true, AlternateKey with AlternateInitVector, each converted by the
        /// low-byte rule. Failure returns null instead of {0}.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MemoryStream DecryptStream2(MemoryStream stream, bool useAlternateKey)
        {
            try
            {
                string keyText = (string) EncryptionKey;
                string ivText = (string) InitVector;

                if (useAlternateKey)
                {
                    keyText = (string) AlternateKey;
                    ivText = (string) AlternateInitVector;
                }

                byte[] keyBytes = new byte[keyText.Length];

                for (int i = 0; i < keyText.Length; i++)
                    keyBytes[i] = (byte) keyText[i];

                byte[] iv = new byte[ivText.Length];

                for (int i = 0; i < ivText.Length; i++)
                    iv[i] = (byte) ivText[i];

                SymmetricAlgorithm algorithm = new RijndaelManaged();
                algorithm.Mode = CipherMode.CBC;
                ICryptoTransform decryptor = algorithm.CreateDecryptor(keyBytes, iv);
                MemoryStream output = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream(output, decryptor, CryptoStreamMode.Write);
                byte[] input = stream.ToArray();
                cryptoStream.Write(input, 0, input.Length);
                cryptoStream.FlushFinalBlock();

                // The returned stream is closed; ToArray and GetBuffer still work on a closed
                // MemoryStream, but Read, Seek or Position throw ObjectDisposedException.
                output.Close();
                cryptoStream.Close();

                return output;
            }
            catch
            {
            }
            return null;
        }

        #endregion
    }
}
