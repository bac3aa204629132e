/*
 * Encrypts and decrypts byte data, text and whole files with a symmetric cipher in CBC mode. Key
 * and IV bytes come from one of two key sets held in instance fields, which the constructor loads
 * from format strings. The file helpers read a file into memory and hand it to
 * TransformStreamBytes (encrypt) or DecryptStreamBytes (decrypt). ExtractResourceToFile and
 * DecryptFileToText form a round trip for Unicode text through the second key set. Cipher failures
 * do not throw: the encrypt paths try to show a message and all of them return a one-byte array
 * instead of a result.
 */
using System;
using System.IO;
using System.Security.Cryptography;
namespace Licensing
{
    internal sealed partial class ReportWriter
    {
        /// <summary>
        /// Key material is stored as text. Each character becomes one byte of a key or IV. The
        /// fields are typed object and cast to string where used. A false flag pairs
        /// TertiaryKeyText (key) with PrimaryKeyText (IV); a true flag pairs SecondaryKeyText with
        /// QuaternaryKeyText.
        /// </summary>
        private object TertiaryKeyText = "";
        private object SecondaryKeyText = "";
        private object PrimaryKeyText = "";
        private object QuaternaryKeyText = "";
        /// <summary>
        /// Fourteen static slots, each with a matching Ready flag, shared by every instance of the
        /// class.
        /// </summary>
        private static object CacheSlot01;
        private static bool CacheSlot01Ready;
        private static object CacheSlot02;
        private static bool CacheSlot02Ready;
        private static object CacheSlot03;
        private static bool CacheSlot03Ready;
        private static object CacheSlot04;
        private static bool CacheSlot04Ready;
        private static object CacheSlot05;
        private static bool CacheSlot05Ready;
        private static object CacheSlot06;
        private static bool CacheSlot06Ready;
        private static object CacheSlot07;
        private static bool CacheSlot07Ready;
        private static object CacheSlot08;
        private static bool CacheSlot08Ready;
        private static object CacheSlot09;
        private static bool CacheSlot09Ready;
        private static object CacheSlot10;
        private static bool CacheSlot10Ready;
        private static object CacheSlot11;
        private static bool CacheSlot11Ready;
        private static object CacheSlot12;
        private static bool CacheSlot12Ready;
        private static object CacheSlot13;
        private static bool CacheSlot13Ready;
        private static object CacheSlot14;
        private static bool CacheSlot14Ready;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void PrepareSecret()
        {
            string secret = (string) GetFormatString(6314);
            if (GetStringLength(secret) == 12)
            {
                secret = (string) ConcatStrings(secret, GetFormatString(6366));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ReportWriter()
        {
            // Overwrites the empty defaults, so any key-set method called on a constructed
            // instance uses these texts and never the empty strings.
            TertiaryKeyText = GetFormatString(6372);
            PrimaryKeyText = GetFormatString(6440);
            SecondaryKeyText = GetFormatString(6476);
            QuaternaryKeyText = GetFormatString(6544);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] TransformFileBytes(string path, bool useSecondaryKey)
        {
            // FileShare.Read lets other readers keep the file open while it is loaded. The whole
            // file goes into one buffer sized from the stream length.
            FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
            byte[] buffer = new byte[GetStreamLength(fileStream)];
            ReadStream(fileStream, buffer, 0, buffer.Length);
            // Copies the bytes into a MemoryStream because TransformStreamBytes takes its input as
            // a stream.
            MemoryStream memoryStream = new MemoryStream();
            WriteStream(memoryStream, buffer, 0, buffer.Length);
            CloseStream(fileStream);
            // Encrypts with the key set chosen by useSecondaryKey; the reverse is DecryptFileBytes
            // with the same flag.
            return TransformStreamBytes(memoryStream, useSecondaryKey);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ExtractResourceToFile(string text, string path)
        {
            // The text is turned into bytes with the Unicode encoding helper. DecryptFileToText
            // decodes with the same helper, which keeps the round trip symmetric.
            byte[] textBytes = (byte[]) GetEncodedBytes(GetUnicodeEncoding(), text);
            MemoryStream memoryStream = new MemoryStream();
            WriteStream(memoryStream, textBytes, 0, textBytes.Length);
            // Always uses the second key set, so only a caller that decrypts with useSecondaryKey
            // set to true, as DecryptFileToText does, gets the text back.
            byte[] encrypted = TransformStreamBytes(memoryStream, true);
            // Creates the target's directory first so that opening the file with FileMode.Create
            // does not fail on a missing folder. FileMode.Create replaces any existing file.
            EnsureDirectory(GetDirectoryPath(path));
            FileStream fileStream = new FileStream(path, FileMode.Create, FileAccess.ReadWrite);
            WriteStream(fileStream, encrypted, 0, encrypted.Length);
            CloseStream(fileStream);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string DecryptFileToText(string path)
        {
            FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
            byte[] buffer = new byte[GetStreamLength(fileStream)];
            ReadStream(fileStream, buffer, 0, buffer.Length);
            CloseStream(fileStream);
            MemoryStream memoryStream = new MemoryStream();
            WriteStream(memoryStream, buffer, 0, buffer.Length);
            // Decrypts with the second key set to match ExtractResourceToFile. If decryption
            // fails, the one-byte fallback array is decoded instead of real text.
            byte[] decrypted = DecryptStreamBytes(memoryStream, true);
            return (string) GetDecodedString(GetUnicodeEncoding(), decrypted, 0, decrypted.Length);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] ReadVerifiedFileBytes(string path, byte[] key)
        {
            FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
            byte[] buffer = new byte[GetStreamLength(fileStream)];
            ReadStream(fileStream, buffer, 0, buffer.Length);
            CloseStream(fileStream);
            // The whole file is passed to DecryptBytes together with the caller's key; no key set
            // from the fields is involved.
            return DecryptBytes(buffer, key);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] TransformStreamBytes(MemoryStream source, bool useSecondaryKey)
        {
            int step = 0;
            try
            {
                // Defaults to the first key set and switches both key and IV together, so a key
                // from one set is never paired with an IV from the other.
                string keyText = (string) TertiaryKeyText;
                string ivText = (string) PrimaryKeyText;
                if (useSecondaryKey)
                {
                    keyText = (string) SecondaryKeyText;
                    ivText = (string) QuaternaryKeyText;
                }
                // The key length equals the text's character count. For example, a 16-character
                // text gives a 16-byte key. A length the algorithm rejects surfaces as an
                // exception handled below.
                byte[] key = new byte[GetStringLength(keyText)];
                for (int i = 0; i < GetStringLength(keyText); i++)
                {
                    key[i] = CharToByte(GetCharAt(keyText, i));
                }
                // The IV is built the same way, one byte per character, from the IV text of the
                // chosen set.
                byte[] iv = new byte[GetStringLength(ivText)];
                for (int i = 0; i < GetStringLength(ivText); i++)
                {
                    iv[i] = CharToByte(GetCharAt(ivText, i));
                }
                SymmetricAlgorithm algorithm = (SymmetricAlgorithm) CreateAlgorithm();
                // CBC needs the same key and IV on both sides, which is why DecryptStreamBytes
                // rebuilds them from the same fields with the same flag.
                SetCipherMode(algorithm, CipherMode.CBC);
                ICryptoTransform transform = (ICryptoTransform) CreateEncryptor2(algorithm, key, iv);
                MemoryStream output = new MemoryStream();
                // In write mode, bytes written to the CryptoStream come out transformed in output.
                CryptoStream cryptoStream = new CryptoStream((Stream) output, transform, CryptoStreamMode.Write);
                byte[] input = (byte[]) ToByteArray(source);
                WriteStream(cryptoStream, input, 0, input.Length);
                // This must run before output is read. A CryptoStream in write mode holds back the
                // final padded block until it is finished, so reading earlier would lose the tail.
                FinishCryptoStream(cryptoStream);
                // The result is copied out before either stream is closed, so the order of the two
                // closes does not affect what is returned.
                byte[] result = (byte[]) ToByteArray(output);
                CloseStream(output);
                CloseStream(cryptoStream);
                return result;
            }
            catch (Exception ex)
            {
                try
                {
                    // The four pieces are joined into one message that ends with the full
                    // exception text. The surrounding empty catch stops a failure to show the
                    // message from escaping the method.
                    ShowMessage(ConcatFourStrings(GetFormatString(6580), step.ToString(), GetFormatString(6198), ex.ToString()));
                }
                catch
                {
                }
            }
            // Reached only after an exception. The caller gets a one-element array holding zero,
            // not null, so a length of 1 is the only sign of failure.
            return new byte[1];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] EncryptBytes(byte[] data, byte[] iv, byte[] key)
        {
            int step = 0;
            try
            {
                SymmetricAlgorithm algorithm = (SymmetricAlgorithm) CreateAlgorithm();
                SetCipherMode(algorithm, CipherMode.CBC);
                ICryptoTransform transform = (ICryptoTransform) CreateEncryptor2(algorithm, key, iv);
                MemoryStream output = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream((Stream) output, transform, CryptoStreamMode.Write);
                // Unlike the stream variants, the caller's byte array is encrypted directly, with
                // no intermediate MemoryStream.
                WriteStream(cryptoStream, data, 0, data.Length);
                FinishCryptoStream(cryptoStream);
                byte[] result = (byte[]) ToByteArray(output);
                CloseStream(output);
                CloseStream(cryptoStream);
                return result;
            }
            catch (Exception ex)
            {
                try
                {
                    ShowMessage(ConcatFourStrings(GetFormatString(6580), step.ToString(), GetFormatString(6198), ex.ToString()));
                }
                catch
                {
                }
            }
            return new byte[1];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] EncryptBytesWithKeySet(byte[] data, bool useSecondaryKey)
        {
            int step = 0;
            try
            {
                // Builds the same key and IV pairing as TransformStreamBytes, so output from this
                // method matches what that method produces for the same bytes and flag.
                string keyText = (string) TertiaryKeyText;
                string ivText = (string) PrimaryKeyText;
                if (useSecondaryKey)
                {
                    keyText = (string) SecondaryKeyText;
                    ivText = (string) QuaternaryKeyText;
                }
                byte[] key = new byte[GetStringLength(keyText)];
                for (int i = 0; i < GetStringLength(keyText); i++)
                {
                    key[i] = CharToByte(GetCharAt(keyText, i));
                }
                byte[] iv = new byte[GetStringLength(ivText)];
                for (int i = 0; i < GetStringLength(ivText); i++)
                {
                    iv[i] = CharToByte(GetCharAt(ivText, i));
                }
                SymmetricAlgorithm algorithm = (SymmetricAlgorithm) CreateAlgorithm();
                SetCipherMode(algorithm, CipherMode.CBC);
                ICryptoTransform transform = (ICryptoTransform) CreateEncryptor2(algorithm, key, iv);
                MemoryStream output = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream((Stream) output, transform, CryptoStreamMode.Write);
                WriteStream(cryptoStream, data, 0, data.Length);
                FinishCryptoStream(cryptoStream);
                byte[] result = (byte[]) ToByteArray(output);
                CloseStream(output);
                CloseStream(cryptoStream);
                return result;
            }
            catch (Exception ex)
            {
                try
                {
                    ShowMessage(ConcatFourStrings(GetFormatString(6580), step.ToString(), GetFormatString(6198), ex.ToString()));
                }
                catch
                {
                }
            }
            return new byte[1];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] EncryptStreamWithKey(MemoryStream source, byte[] key, bool useSecondaryKey)
        {
            int step = 0;
            try
            {
                // Only the IV comes from the fields. The key is the caller's, and the flag picks
                // PrimaryKeyText or QuaternaryKeyText as the IV text.
                string ivText = (string) PrimaryKeyText;
                if (useSecondaryKey)
                {
                    ivText = (string) QuaternaryKeyText;
                }
                byte[] iv = new byte[GetStringLength(ivText)];
                for (int i = 0; i < GetStringLength(ivText); i++)
                {
                    iv[i] = CharToByte(GetCharAt(ivText, i));
                }
                SymmetricAlgorithm algorithm = (SymmetricAlgorithm) CreateAlgorithm();
                SetCipherMode(algorithm, CipherMode.CBC);
                // Pairs the caller's key with the set's IV, so decrypting the output needs that
                // same key, not the set's key text.
                ICryptoTransform transform = (ICryptoTransform) CreateEncryptor2(algorithm, key, iv);
                MemoryStream output = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream((Stream) output, transform, CryptoStreamMode.Write);
                byte[] input = (byte[]) ToByteArray(source);
                WriteStream(cryptoStream, input, 0, input.Length);
                FinishCryptoStream(cryptoStream);
                byte[] result = (byte[]) ToByteArray(output);
                CloseStream(output);
                CloseStream(cryptoStream);
                return result;
            }
            catch (Exception ex)
            {
                try
                {
                    ShowMessage(ConcatFourStrings(GetFormatString(6580), step.ToString(), GetFormatString(6198), ex.ToString()));
                }
                catch
                {
                }
            }
            return new byte[1];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] DecryptFileBytes(string path, bool useSecondaryKey)
        {
            // Loads the file the same way as TransformFileBytes, but the bytes are decrypted
            // rather than encrypted.
            FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
            byte[] buffer = new byte[GetStreamLength(fileStream)];
            ReadStream(fileStream, buffer, 0, buffer.Length);
            MemoryStream memoryStream = new MemoryStream();
            WriteStream(memoryStream, buffer, 0, buffer.Length);
            CloseStream(fileStream);
            return DecryptStreamBytes(memoryStream, useSecondaryKey);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] DecryptStreamBytes(MemoryStream source, bool useSecondaryKey)
        {
            try
            {
                // Must make the same flag-to-field choice as the encrypt methods; data encrypted
                // with one flag value decrypts only with the same value.
                string keyText = (string) TertiaryKeyText;
                string ivText = (string) PrimaryKeyText;
                if (useSecondaryKey)
                {
                    keyText = (string) SecondaryKeyText;
                    ivText = (string) QuaternaryKeyText;
                }
                byte[] key = new byte[GetStringLength(keyText)];
                for (int i = 0; i < GetStringLength(keyText); i++)
                {
                    key[i] = CharToByte(GetCharAt(keyText, i));
                }
                byte[] iv = new byte[GetStringLength(ivText)];
                for (int i = 0; i < GetStringLength(ivText); i++)
                {
                    iv[i] = CharToByte(GetCharAt(ivText, i));
                }
                SymmetricAlgorithm algorithm = (SymmetricAlgorithm) CreateAlgorithm();
                SetCipherMode(algorithm, CipherMode.CBC);
                // This is the only decrypt path in the class. The algorithm setup and stream
                // handling mirror the encrypt methods except for the decryptor.
                ICryptoTransform transform = (ICryptoTransform) CreateDecryptor2(algorithm, key, iv);
                MemoryStream output = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream((Stream) output, transform, CryptoStreamMode.Write);
                byte[] input = (byte[]) ToByteArray(source);
                WriteStream(cryptoStream, input, 0, input.Length);
                // Finishing the stream is where padding is checked and removed. Wrong key material
                // or corrupted input usually fails here and lands in the silent catch.
                FinishCryptoStream(cryptoStream);
                byte[] result = (byte[]) ToByteArray(output);
                CloseStream(output);
                CloseStream(cryptoStream);
                return result;
            }
            catch
            {
            }
            // Any failure, including bad padding, ends here without a message, and the caller
            // receives a one-byte zero array.
            return new byte[1];
        }
    }
}
