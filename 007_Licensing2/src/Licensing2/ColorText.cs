namespace Licensing2 {
    using System;
    using System.IO;
    using System.Security.Cryptography;

    internal sealed partial class ColorText {
        private object primaryKey = "";

        private object alternateText = "";

        private object inputText = "";

        private object fallbackText = "";

        private static object ResultText;

        private static bool ResultReady;

        private static object InputText;

        private static bool InputValid;

        private static object KeyText;

        private static bool KeyLoaded;

        private static object SaltText;

        private static bool SaltApplied;

        private static object IvText;

        private static bool IvApplied;

        private static object PrefixText;

        private static bool PrefixApplied;

        private static object SuffixText;

        private static bool SuffixApplied;

        private static object SeparatorText;

        private static bool SeparatorApplied;

        private static object OutputText;

        private static bool OutputReady;

        private static object MessageText;

        private static bool MessageShown;

        private static object TitleText;

        private static bool TitleShown;

        private static object HeaderText;

        private static bool HeaderShown;

        private static object FooterText;

        private static bool FooterShown;

        private static object DefaultText;

        private static bool DefaultShown;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ValidateConfiguration() {
            string text = (string)GetLocalizedString(13200);
            if (GetStringLength(text) == 12)
                text = (string)ConcatStrings(text, GetLocalizedString(13252));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ColorText() {
            ResetState();
            primaryKey = GetLocalizedString(13258);
            inputText = GetLocalizedString(13326);
            alternateText = GetLocalizedString(13362);
            fallbackText = GetLocalizedString(13430);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] ReadEncryptedFile(string path, bool useAlternate) {
            FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
            byte[] data = new byte[GetStreamLength(file)];
            ReadStream(file, data, 0, data.Length);
            MemoryStream buffer = new MemoryStream();
            WriteStream(buffer, data, 0, data.Length);
            CloseStream(file);
            return EncryptStream(buffer, useAlternate);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DecryptToFile(string text, string path) {
            byte[] data = (byte[])GetEncodingBytes(GetUnicodeEncoding(), text);
            MemoryStream buffer = new MemoryStream();
            WriteStream(buffer, data, 0, data.Length);
            byte[] encrypted = EncryptStream(buffer, true);
            CreateDirectory(GetDirectoryName(path));
            FileStream file = new FileStream(path, FileMode.Create, FileAccess.ReadWrite);
            WriteStream(file, encrypted, 0, encrypted.Length);
            CloseStream(file);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string DecryptFileToString(string path) {
            FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read);
            byte[] data = new byte[GetStreamLength(file)];
            ReadStream(file, data, 0, data.Length);
            CloseStream(file);
            MemoryStream buffer = new MemoryStream();
            WriteStream(buffer, data, 0, data.Length);
            byte[] decrypted = DecryptStream(buffer, true);
            return (string)GetEncodingString(GetUnicodeEncoding(), decrypted, 0, decrypted.Length);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] ReadFileSigned(string path, byte[] key) {
            FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
            byte[] data = new byte[GetStreamLength(file)];
            ReadStream(file, data, 0, data.Length);
            CloseStream(file);
            return TransformBytes(data, key);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] EncryptStream(MemoryStream input, bool useAlternate) {
            int step = 0;
            try {
                string key = (string)primaryKey;
                string iv = (string)inputText;
                if (useAlternate) {
                    key = (string)alternateText;
                    iv = (string)fallbackText;
                }
                byte[] keyBytes = new byte[GetStringLength(key)];
                for (int i = 0; i < GetStringLength(key); i++)
                    keyBytes[i] = ToByte(GetCharAt(key, i));
                byte[] ivBytes = new byte[GetStringLength(iv)];
                for (int i = 0; i < GetStringLength(iv); i++)
                    ivBytes[i] = ToByte(GetCharAt(iv, i));
                SymmetricAlgorithm algorithm = (SymmetricAlgorithm)GetWmiObjects();
                SetCipherMode(algorithm, CipherMode.CBC);
                ICryptoTransform transform = (ICryptoTransform)CreateEncryptor2(algorithm, keyBytes, ivBytes);
                MemoryStream output = new MemoryStream();
                CryptoStream crypto = new CryptoStream((Stream)output, transform, CryptoStreamMode.Write);
                byte[] data = (byte[])ToByteArray(input);
                WriteStream(crypto, data, 0, data.Length);
                FlushCryptoStream(crypto);
                byte[] result = (byte[])ToByteArray(output);
                CloseStream(output);
                CloseStream(crypto);
                return result;
            } catch (Exception ex) {
                try {
                    ShowMessage(ConcatFourStrings(GetLocalizedString(13466), step.ToString(), GetLocalizedString(13084), ex.ToString()));
                } catch {
                }
                return new byte[1];
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] EncryptBytesWithIv(byte[] data, byte[] iv, byte[] key) {
            int step = 0;
            try {
                SymmetricAlgorithm algorithm = (SymmetricAlgorithm)GetWmiObjects();
                SetCipherMode(algorithm, CipherMode.CBC);
                ICryptoTransform transform = (ICryptoTransform)CreateEncryptor2(algorithm, key, iv);
                MemoryStream output = new MemoryStream();
                CryptoStream crypto = new CryptoStream((Stream)output, transform, CryptoStreamMode.Write);
                WriteStream(crypto, data, 0, data.Length);
                FlushCryptoStream(crypto);
                byte[] result = (byte[])ToByteArray(output);
                CloseStream(output);
                CloseStream(crypto);
                return result;
            } catch (Exception ex) {
                try {
                    ShowMessage(ConcatFourStrings(GetLocalizedString(13466), step.ToString(), GetLocalizedString(13084), ex.ToString()));
                } catch {
                }
                return new byte[1];
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] EncryptBytes(byte[] data, bool useAlternate) {
            int step = 0;
            try {
                string key = (string)primaryKey;
                string iv = (string)inputText;
                if (useAlternate) {
                    key = (string)alternateText;
                    iv = (string)fallbackText;
                }
                byte[] keyBytes = new byte[GetStringLength(key)];
                for (int i = 0; i < GetStringLength(key); i++)
                    keyBytes[i] = ToByte(GetCharAt(key, i));
                byte[] ivBytes = new byte[GetStringLength(iv)];
                for (int i = 0; i < GetStringLength(iv); i++)
                    ivBytes[i] = ToByte(GetCharAt(iv, i));
                SymmetricAlgorithm algorithm = (SymmetricAlgorithm)GetWmiObjects();
                SetCipherMode(algorithm, CipherMode.CBC);
                ICryptoTransform transform = (ICryptoTransform)CreateEncryptor2(algorithm, keyBytes, ivBytes);
                MemoryStream output = new MemoryStream();
                CryptoStream crypto = new CryptoStream((Stream)output, transform, CryptoStreamMode.Write);
                WriteStream(crypto, data, 0, data.Length);
                FlushCryptoStream(crypto);
                byte[] result = (byte[])ToByteArray(output);
                CloseStream(output);
                CloseStream(crypto);
                return result;
            } catch (Exception ex) {
                try {
                    ShowMessage(ConcatFourStrings(GetLocalizedString(13466), step.ToString(), GetLocalizedString(13084), ex.ToString()));
                } catch {
                }
                return new byte[1];
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] EncryptStreamWithKey(MemoryStream input, byte[] key, bool useAlternate) {
            int step = 0;
            try {
                string iv = (string)inputText;
                if (useAlternate) {
                    iv = (string)fallbackText;
                }
                byte[] ivBytes = new byte[GetStringLength(iv)];
                for (int i = 0; i < GetStringLength(iv); i++)
                    ivBytes[i] = ToByte(GetCharAt(iv, i));
                SymmetricAlgorithm algorithm = (SymmetricAlgorithm)GetWmiObjects();
                SetCipherMode(algorithm, CipherMode.CBC);
                ICryptoTransform transform = (ICryptoTransform)CreateEncryptor2(algorithm, key, ivBytes);
                MemoryStream output = new MemoryStream();
                CryptoStream crypto = new CryptoStream((Stream)output, transform, CryptoStreamMode.Write);
                byte[] data = (byte[])ToByteArray(input);
                WriteStream(crypto, data, 0, data.Length);
                FlushCryptoStream(crypto);
                byte[] result = (byte[])ToByteArray(output);
                CloseStream(output);
                CloseStream(crypto);
                return result;
            } catch (Exception ex) {
                try {
                    ShowMessage(ConcatFourStrings(GetLocalizedString(13466), step.ToString(), GetLocalizedString(13084), ex.ToString()));
                } catch {
                }
                return new byte[1];
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] DecryptFile(string path, bool useAlternate) {
            FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
            byte[] data = new byte[GetStreamLength(file)];
            ReadStream(file, data, 0, data.Length);
            MemoryStream buffer = new MemoryStream();
            WriteStream(buffer, data, 0, data.Length);
            CloseStream(file);
            return DecryptStream(buffer, useAlternate);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] DecryptStream(MemoryStream input, bool useAlternate) {
            try {
                string key = (string)primaryKey;
                string iv = (string)inputText;
                if (useAlternate) {
                    key = (string)alternateText;
                    iv = (string)fallbackText;
                }
                byte[] keyBytes = new byte[GetStringLength(key)];
                for (int i = 0; i < GetStringLength(key); i++)
                    keyBytes[i] = ToByte(GetCharAt(key, i));
                byte[] ivBytes = new byte[GetStringLength(iv)];
                for (int i = 0; i < GetStringLength(iv); i++)
                    ivBytes[i] = ToByte(GetCharAt(iv, i));
                SymmetricAlgorithm algorithm = (SymmetricAlgorithm)GetWmiObjects();
                SetCipherMode(algorithm, CipherMode.CBC);
                ICryptoTransform transform = (ICryptoTransform)CreateDecryptor2(algorithm, keyBytes, ivBytes);
                MemoryStream output = new MemoryStream();
                CryptoStream crypto = new CryptoStream((Stream)output, transform, CryptoStreamMode.Write);
                byte[] data = (byte[])ToByteArray(input);
                WriteStream(crypto, data, 0, data.Length);
                FlushCryptoStream(crypto);
                byte[] result = (byte[])ToByteArray(output);
                CloseStream(output);
                CloseStream(crypto);
                return result;
            } catch {
                return new byte[1];
            }
        }
    }
}
