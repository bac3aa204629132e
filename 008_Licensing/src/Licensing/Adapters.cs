/*
 * Encrypts and decrypts bytes, memory streams and files with Rijndael in CBC mode, using the
 * library's default PKCS7 padding. Keys and IVs come either from two stored text pairs, a primary
 * and a secondary, set up by the constructor, or from the caller. The file helpers read the whole
 * file into memory, copy it into a MemoryStream and hand it to one of the cipher methods, which
 * rebuild the key and IV bytes from the stored strings on every call. EncryptToFile and
 * DecryptFileToText form a matching pair over the secondary set and UTF-16 text. Cipher errors are
 * caught, and a one-byte array is returned in place of a result.
 */
using Licensing;

namespace Licensing
{
    internal sealed partial class Adapters
    {
        /// <summary>
        /// Key and IV text is stored as object and cast to string at each use, so these fields must
        /// hold strings. A null field makes the later Length call throw, which every cipher method
        /// catches inside its try block.
        /// </summary>
        private object primaryKey;
        private object secondaryKey;
        private object primaryIv;
        private object secondaryIv;
        private static object cachedDriveName;
        private static bool cachedReady0;
        private static object cachedDeviceName;
        private static bool cachedReady1;
        private static object cachedSearchResult;
        private static bool cachedReady2;
        private static object cachedFallbackValue;
        private static bool cachedReady3;
        private static object cachedValue4;
        private static bool cachedReady4;
        private static object adapterCache;
        private static bool adapterCacheReady;
        private static object boardCache;
        private static bool boardCacheReady;
        private static object cachedValue7;
        private static bool cachedReady7;
        private static object alphabetText;
        private static bool alphabetReady;
        private static object cachedValue9;
        private static bool cachedReady9;
        private static object cachedValue10;
        private static bool cachedReady10;
        private static object cachedValue11;
        private static bool cachedReady11;
        private static object cachedValue12;
        private static bool cachedReady12;
        private static object cachedValue13;
        private static bool cachedReady13;

        internal void BuildLookupKey()
        {
            string lookupKey = (string) LookupString(6726);
            if (lookupKey.Length == 12)
            {
                lookupKey = string.Concat(lookupKey, LookupString(6778));
            }
        }

        public Adapters()
        {
            primaryKey = "Bivrw542Io";
            secondaryKey = "3F4VhJco20";
            primaryIv = "IHOL68b9sj";
            secondaryIv = "17VKvEw74H";
            primaryKey = "rJXTBPBfpv";
            // The last write to each field wins, so primaryKey keeps the literal set just above,
            // while the IVs and the secondary key come from LookupString.
            primaryIv = LookupString(6852);
            secondaryKey = LookupString(6888);
            secondaryIv = LookupString(6956);
        }

        /// <summary>
        /// Despite the name, this passes the file bytes to DecryptMemoryStream, which runs an
        /// encryptor, so the result is the file's ciphertext under the chosen key set. The whole
        /// file is loaded into one array sized from the stream length, and the read is shared with
        /// other readers.
        /// </summary>
        public byte[] ReadEncryptedFile(string path, bool useSecondaryKey)
        {
            System.IO.FileStream fileStream = default;
            byte[] fileBytes = default;
            System.IO.MemoryStream memoryStream = default;
            fileStream = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
            fileBytes = new byte[fileStream.Length];
            memoryStream = new System.IO.MemoryStream();
            fileStream.Read(fileBytes, 0, fileBytes.Length);
            fileStream.Close();
            memoryStream.Write(fileBytes, 0, fileBytes.Length);
            return DecryptMemoryStream(memoryStream, useSecondaryKey);
        }

        /// <summary>
        /// Writes text encrypted with the secondary key set. With UTF-16 encoding, "abc" becomes 6
        /// bytes, and PKCS7 pads that to one 16-byte block on disk. DecryptFileToText reverses this
        /// with the same set.
        /// </summary>
        public void EncryptToFile(string text, string path)
        {
            byte[] textBytes = default;
            System.IO.MemoryStream plainStream = default;
            byte[] encryptedBytes = default;
            System.IO.FileStream outputStream = default;
            // GetDirectoryName returns null for a bare root path, so the path needs a directory
            // part. CreateDirectory does nothing if the folder already exists.
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
            // FileMode.Create replaces any existing file, so an earlier file at this path is lost
            // even if encryption later fails.
            outputStream = new System.IO.FileStream(path, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
            plainStream = new System.IO.MemoryStream();
            textBytes =
              System.Text.Encoding.Unicode.GetBytes(text);
            plainStream.Write(textBytes, 0, textBytes.Length);
            // DecryptMemoryStream encrypts, so this line produces ciphertext. On failure it
            // returns a single zero byte, and that one byte is what gets written.
            encryptedBytes = DecryptMemoryStream(plainStream, true);
            outputStream.Write(encryptedBytes, 0, encryptedBytes.Length);
            outputStream.Close();
        }

        /// <summary>
        /// Reads the whole file, decrypts it with the secondary key set and decodes it as UTF-16.
        /// If decryption fails, the one-byte failure array is decoded instead, so the result is not
        /// the stored text.
        /// </summary>
        public string DecryptFileToText(string path)
        {
            System.IO.FileStream fileStream = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            byte[] fileBytes = new byte[fileStream.Length];
            System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
            fileStream.Read(fileBytes, 0, fileBytes.Length);
            fileStream.Close();
            memoryStream.Write(fileBytes, 0, fileBytes.Length);
            byte[] decryptedBytes = DecryptStreamWithDerivedKey(memoryStream, true);
            return System.Text.Encoding.Unicode.GetString(decryptedBytes, 0, decryptedBytes.Length);
        }

        /// <summary>
        /// Loads the whole file and passes the raw bytes and the caller's key to DecryptWithKey
        /// without wrapping them in a stream.
        /// </summary>
        public byte[] DecryptFileWithKey(string path, byte[] key)
        {
            System.IO.FileStream fileStream = default;
            byte[] fileBytes = default;
            fileStream = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
            fileBytes = new byte[fileStream.Length];
            fileStream.Read(fileBytes, 0, fileBytes.Length);
            fileStream.Close();
            return DecryptWithKey(fileBytes, key);
        }

        /// <summary>
        /// Encrypts the stream's contents with the primary pair, or the secondary pair when asked.
        /// Key and IV lengths equal their string lengths, one byte per char. Any exception is shown
        /// in a DotNetBar message box and a one-byte array is returned.
        /// </summary>
        public byte[] DecryptMemoryStream(System.IO.MemoryStream input, bool useSecondaryKey)
        {
            // step is never changed, so the error message always starts with "(0)" followed by the
            // exception text.
            int step = 0;
            string keyText = (string) primaryKey;
            string ivText = (string) primaryIv;
            try
            {
                if (useSecondaryKey)
                {
                    keyText = (string) secondaryKey;
                    ivText = (string) secondaryIv;
                }
                byte[] keyBytes = new byte[keyText.Length];
                for (int index = 0; index < keyText.Length; index++)
                {
                    // Convert.ToByte on a char throws OverflowException above 255, so key and IV
                    // strings must stay within that range. The exception lands in the catch below.
                    keyBytes[index] =
                      System.Convert.ToByte(keyText[index]);
                }
                byte[] ivBytes = new byte[ivText.Length];
                for (int index = 0; index < ivText.Length;
                        index++) {
                    ivBytes[index] =
                      System.Convert.ToByte(ivText[index]);
                }
                // Rijndael defaults to a 128-bit block, so the IV byte count must be 16. Key byte
                // counts accepted by CreateEncryptor are 16, 24 or 32.
                System.Security.Cryptography.SymmetricAlgorithm algorithm =
                  (System.Security.Cryptography.SymmetricAlgorithm) System.Security.Cryptography.Rijndael.Create();
                algorithm.Mode = System.Security.Cryptography.CipherMode.CBC;
                System.Security.Cryptography.ICryptoTransform transform =
                  algorithm.CreateEncryptor(keyBytes, ivBytes);
                System.IO.MemoryStream outputStream = new System.IO.MemoryStream();
                System.Security.Cryptography.CryptoStream cryptoStream =
                  new System.Security.Cryptography.CryptoStream(outputStream, transform,
                                                                System.Security.Cryptography.CryptoStreamMode.Write);
                // ToArray copies the whole buffer no matter where the stream is positioned, so
                // callers can pass a stream just written to without rewinding it.
                byte[] inputBytes = input.ToArray();
                cryptoStream.Write(inputBytes, 0, inputBytes.Length);
                // FlushFinalBlock writes the PKCS7-padded last block. For example, 20 input bytes
                // become 32 bytes of output, and 16 input bytes also become 32. The output must be
                // read after this call.
                cryptoStream.FlushFinalBlock();
                byte[] result = outputStream.ToArray();
                outputStream.Close();
                cryptoStream.Close();
                return result;
            }
            catch (System.Exception exception) {
                try {
                    DevComponents.DotNetBar.MessageBoxEx.Show("(" +
                                                              step.ToString() + ")" +
                                                              "\r\n" + exception.ToString());
                }
                catch {
                }
            }
            // A single zero byte signals failure. Real output here is always a whole number of
            // 16-byte blocks, so callers can tell them apart by length.
            byte[] failedResult = new byte[1];
            return failedResult;
        }

        /// <summary>
        /// Note the parameter order: iv comes before key, yet they are passed to CreateEncryptor as
        /// key then IV. Both arrays are used as given, with no conversion.
        /// </summary>
        public byte[] EncryptBytes(byte[] data, byte[] iv, byte[] key)
        {
            int step = 0;
            try
            {
                byte[] ivBytes = iv;
                byte[] keyBytes = key;
                System.Security.Cryptography.SymmetricAlgorithm algorithm =
                  (System.Security.Cryptography.SymmetricAlgorithm) System.Security.Cryptography.Rijndael.Create();
                algorithm.Mode = System.Security.Cryptography.CipherMode.CBC;
                System.Security.Cryptography.ICryptoTransform transform =
                  algorithm.CreateEncryptor(keyBytes, ivBytes);
                System.IO.MemoryStream outputStream =
                  new System.IO.MemoryStream();
                System.Security.Cryptography.CryptoStream cryptoStream =
                  new System.Security.Cryptography.CryptoStream(outputStream, transform,
                                                                System.Security.Cryptography.CryptoStreamMode.Write);
                byte[] inputBytes = data;
                cryptoStream.Write(inputBytes, 0, inputBytes.Length);
                cryptoStream.FlushFinalBlock();
                byte[] result = outputStream.ToArray();
                outputStream.Close();
                cryptoStream.Close();
                return result;
            }
            catch (System.Exception exception) {
                try {
                    DevComponents.DotNetBar.MessageBoxEx.Show("(" +
                                                              step.ToString() + ")" +
                                                              "\r\n" + exception.ToString());
                }
                catch {
                }
            }
            byte[] failedResult = new byte[1];
            return failedResult;
        }

        /// <summary>
        /// Same cipher as DecryptMemoryStream, but it takes a byte array instead of a stream.
        /// </summary>
        public byte[] EncryptWithKeySet(byte[] data, bool useSecondaryKey)
        {
            int step = 0;
            // The casts sit outside the try block. A non-string field value would throw
            // InvalidCastException to the caller rather than produce the one-byte result.
            string keyText = (string) primaryKey;
            string ivText = (string) primaryIv;
            if (useSecondaryKey)
            {
                keyText = (string) secondaryKey;
                ivText = (string) secondaryIv;
            }
            try
            {
                byte[] keyBytes = new byte[keyText.Length];
                for (int index = 0; index < keyText.Length;
                        index++) {
                    keyBytes[index] =
                      System.Convert.ToByte(keyText[index]);
                }
                byte[] ivBytes = new byte[ivText.Length];
                for (int index = 0; index < ivText.Length;
                        index++) {
                    ivBytes[index] =
                      System.Convert.ToByte(ivText[index]);
                }
                System.Security.Cryptography.SymmetricAlgorithm algorithm =
                  (System.Security.Cryptography.SymmetricAlgorithm) System.Security.Cryptography.Rijndael.Create();
                algorithm.Mode = System.Security.Cryptography.CipherMode.CBC;
                System.Security.Cryptography.ICryptoTransform transform =
                  algorithm.CreateEncryptor(keyBytes, ivBytes);
                System.IO.MemoryStream outputStream =
                  new System.IO.MemoryStream();
                System.Security.Cryptography.CryptoStream cryptoStream =
                  new System.Security.Cryptography.CryptoStream(outputStream, transform,
                                                                System.Security.Cryptography.CryptoStreamMode.Write);
                byte[] inputBytes = data;
                cryptoStream.Write(inputBytes, 0, inputBytes.Length);
                cryptoStream.FlushFinalBlock();
                byte[] result = outputStream.ToArray();
                outputStream.Close();
                cryptoStream.Close();
                return result;
            }
            catch (System.Exception exception) {
                try {
                    DevComponents.DotNetBar.MessageBoxEx.Show("(" +
                                                              step.ToString() + ")" +
                                                              "\r\n" + exception.ToString());
                }
                catch {
                }
            }
            byte[] failedResult = new byte[1];
            return failedResult;
        }

        /// <summary>
        /// Uses the caller's key bytes, while the IV comes from the primary or secondary IV string
        /// according to the flag.
        /// </summary>
        public byte[] EncryptStream(System.IO.MemoryStream input, byte[] key, bool useSecondaryIv)
        {
            int step = 0;
            // As in EncryptWithKeySet, this cast happens outside the try block, so a cast error
            // reaches the caller.
            string ivText = (string) primaryIv;
            if (useSecondaryIv)
            {
                ivText = (string) secondaryIv;
            }
            try
            {
                byte[] keyBytes = key;
                byte[] ivBytes = new byte[ivText.Length];
                for (int index = 0; index < ivText.Length;
                        index++) {
                    ivBytes[index] =
                      System.Convert.ToByte(ivText[index]);
                }
                System.Security.Cryptography.SymmetricAlgorithm algorithm =
                  (System.Security.Cryptography.SymmetricAlgorithm) System.Security.Cryptography.Rijndael.Create();
                algorithm.Mode = System.Security.Cryptography.CipherMode.CBC;
                System.Security.Cryptography.ICryptoTransform transform =
                  algorithm.CreateEncryptor(keyBytes, ivBytes);
                System.IO.MemoryStream outputStream = new System.IO.MemoryStream();
                System.Security.Cryptography.CryptoStream cryptoStream =
                  new System.Security.Cryptography.CryptoStream(outputStream, transform,
                                                                System.Security.Cryptography.CryptoStreamMode.Write);
                byte[] inputBytes = input.ToArray();
                cryptoStream.Write(inputBytes, 0, inputBytes.Length);
                cryptoStream.FlushFinalBlock();
                byte[] result = outputStream.ToArray();
                outputStream.Close();
                cryptoStream.Close();
                return result;
            }
            catch (System.Exception exception) {
                try {
                    DevComponents.DotNetBar.MessageBoxEx.Show("(" +
                                                              step.ToString() + ")" +
                                                              "\r\n" + exception.ToString());
                }
                catch {
                }
            }
            byte[] failedResult = new byte[1];
            return failedResult;
        }

        /// <summary>
        /// Reads the whole file and decrypts it with the chosen key set through
        /// DecryptStreamWithDerivedKey, which undoes the file written by EncryptToFile when the
        /// secondary set is chosen.
        /// </summary>
        public byte[] DecryptFileBytes(string path, bool useSecondaryKey)
        {
            System.IO.FileStream fileStream = default;
            byte[] fileBytes = default;
            System.IO.MemoryStream memoryStream = default;
            fileStream = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
            fileBytes = new byte[fileStream.Length];
            memoryStream = new System.IO.MemoryStream();
            fileStream.Read(fileBytes, 0, fileBytes.Length);
            fileStream.Close();
            memoryStream.Write(fileBytes, 0, fileBytes.Length);
            return DecryptStreamWithDerivedKey(memoryStream, useSecondaryKey);
        }

        /// <summary>
        /// This is the only method here that builds a decryptor. It uses the same char-to-byte key
        /// and IV rule as the encrypt methods, so data encrypted by DecryptMemoryStream or
        /// EncryptWithKeySet with the same flag comes back unchanged.
        /// </summary>
        public byte[] DecryptStreamWithDerivedKey(System.IO.MemoryStream input, bool useSecondaryKey)
        {
            try
            {
                string keyText = (string) primaryKey;
                string ivText = (string) primaryIv;
                if (useSecondaryKey)
                {
                    keyText = (string) secondaryKey;
                    ivText = (string) secondaryIv;
                }
                byte[] keyBytes = new byte[keyText.Length];
                for (int index = 0; index < keyText.Length;
                        index++) {
                    keyBytes[index] =
                      System.Convert.ToByte(keyText[index]);
                }
                byte[] ivBytes = new byte[ivText.Length];
                for (int index = 0; index < ivText.Length;
                        index++) {
                    ivBytes[index] =
                      System.Convert.ToByte(ivText[index]);
                }
                System.Security.Cryptography.SymmetricAlgorithm algorithm =
                  (System.Security.Cryptography.SymmetricAlgorithm) System.Security.Cryptography.Rijndael.Create();
                algorithm.Mode = System.Security.Cryptography.CipherMode.CBC;
                System.Security.Cryptography.ICryptoTransform transform =
                  algorithm.CreateDecryptor(keyBytes, ivBytes);
                System.IO.MemoryStream outputStream = new System.IO.MemoryStream();
                System.Security.Cryptography.CryptoStream cryptoStream =
                  new System.Security.Cryptography.CryptoStream(outputStream, transform,
                                                                System.Security.Cryptography.CryptoStreamMode.Write);
                byte[] inputBytes = input.ToArray();
                cryptoStream.Write(inputBytes, 0, inputBytes.Length);
                // A wrong key or damaged input makes the padding check fail here with a
                // CryptographicException. That exception is swallowed without any message, unlike
                // in the encrypt methods.
                cryptoStream.FlushFinalBlock();
                byte[] result = outputStream.ToArray();
                outputStream.Close();
                cryptoStream.Close();
                return result;
            }
            catch {
            }
            // Failure gives one zero byte. Real plaintext can also be one byte long, so length
            // alone does not mark a failure here.
            byte[] failedResult = new byte[1];
            return failedResult;
        }
    }
}
