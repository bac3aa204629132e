/*
 * Holds a 32-byte salt, a text field VwacTEZ8im and a BigMath.ActivationState, and converts them
 * to and from one string. ToString and SaveToFile write the Base64 salt, then the separator from
 * CryptoProviderHub.IntegerBoxer.TySo1g4HKa(7940), then VwacTEZ8im. FromString reads that form
 * back, and also accepts an empty string, 32 raw characters or 96 decimal digits. Almost every
 * member catches its own exceptions, so bad input falls back to defaults or a fresh random salt
 * instead of reaching the caller.
 */
using System;
using System.IO;
using System.Security.Cryptography;
namespace HardwareIdentity
{
    internal sealed partial class BigMath
    {
        internal sealed partial class ActivationStore
        {
            /// <summary>
            /// The getter creates an ActivationState on first read when none is set, so callers
            /// receive an instance even if the constructor's assignment was skipped.
            /// </summary>
            public BigMath.ActivationState Rsa
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    try
                    {
                        if (activationState == null)
                        {
                            activationState = new BigMath.ActivationState();
                        }
                    }
                    catch { }
                    return (BigMath.ActivationState)activationState;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { activationState = value; }
            }
            public byte[] Salt
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return (byte[])randomSalt; }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { randomSalt = value; }
            }
            public bool IsLoaded
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return isLoaded; }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { isLoaded = value; }
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ActivationStore(BigMath.ActivationState rsa)
            {
                // Defaults are set before the try block, so a failed constructor still leaves an
                // empty salt and an empty VwacTEZ8im rather than nulls.
                randomSalt = new byte[0];
                VwacTEZ8im = "";
                try
                {
                    // A null rsa throws here, and the catch below absorbs it, so Rsa stays
                    // unassigned until the lazy getter fills it.
                    if (rsa == null) { throw new ArgumentNullException("RSACryptoServiceProvider rsa"); }
                    Rsa = rsa;
                    IsLoaded = false;
                }
                catch { }
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void SaveToFile(string filePath)
            {
                try
                {
                    StreamWriter streamWriter = new StreamWriter(filePath);
                    try
                    {
                        // Writes the same text that ToString returns, replacing any existing file;
                        // I/O errors are swallowed by the outer catch.
                        streamWriter.Write(Convert.ToBase64String((byte[])randomSalt) + (string)global::CryptoProviderHub.IntegerBoxer.TySo1g4HKa(7940) + (string)VwacTEZ8im);
                    }
                    finally
                    {
                        ((IDisposable)streamWriter).Dispose();
                    }
                }
                catch { }
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                // With the constructor's defaults this yields an empty Base64 salt, the separator
                // and an empty VwacTEZ8im.
                return Convert.ToBase64String((byte[])randomSalt) + (string)global::CryptoProviderHub.IntegerBoxer.TySo1g4HKa(7940) + (string)VwacTEZ8im;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public string ToPublicString()
            {
                try
                {
                    // Rsa.ToXmlString(false) exports only public parameters, so this string
                    // carries no private key material.
                    return Convert.ToBase64String((byte[])randomSalt) + (string)global::CryptoProviderHub.IntegerBoxer.TySo1g4HKa(7940) + Rsa.ToXmlString(false);
                }
                catch
                {
                    // If the XML export throws, only the Base64 salt is returned, with no
                    // separator.
                    return Convert.ToBase64String((byte[])randomSalt);
                }
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void FromString(string value)
            {
                try
                {
                    // A null value throws here and the outermost catch leaves every field
                    // unchanged.
                    value = value.Trim();
                    try
                    {
                        // An empty input creates a new random 32-byte salt and a new state, and
                        // marks the store as not loaded.
                        if (value.Length == 0)
                        {
                            RNGCryptoServiceProvider rngCsp = new RNGCryptoServiceProvider();
                            randomSalt = new byte[32];
                            rngCsp.GetBytes((byte[])randomSalt);
                            activationState = new BigMath.ActivationState();
                            isLoaded = false;
                        }
                        else if (value.Length == 32)
                        {
                            // Each character is cast to a byte, keeping only its low 8 bits; Rsa
                            // and isLoaded are left unchanged.
                            randomSalt = new byte[32];
                            Int32 u;
                            for (u = 0; u < 32; u++)
                            {
                                ((byte[])randomSalt)[u] = (byte)value[u];
                            }
                        }
                        else if (value.Length == 96)
                        {
                            // The input is read as 32 groups of three decimal digits; for example
                            // "007255..." gives bytes 7 and 255. A group such as "256" makes
                            // Convert.ToByte throw, which moves control to the catch block.
                            randomSalt = new byte[32];
                            for (Int32 u = 0; u < 32; u++)
                            {
                                ((byte[])randomSalt)[u] = Convert.ToByte(value.Substring(u * 3, 3));
                            }
                            isLoaded = true;
                        }
                        else
                        {
                            // Any other length is parsed as salt, separator, key XML; with no '|'
                            // present, array[1] throws and the catch block takes over.
                            isLoaded = false;
                            String[] array = value.Split(new char[] { '|' });
                            randomSalt = Convert.FromBase64String(array[0]);
                            VwacTEZ8im = array[1];
                            activationState = new BigMath.ActivationState();
                            Rsa.FromXmlString((string)VwacTEZ8im);
                            // If the stored text's length differs from the public-only export,
                            // VwacTEZ8im is replaced with the full export that includes private
                            // parameters.
                            if (((string)VwacTEZ8im).Length != Rsa.ToXmlString(false).Length)
                            {
                                VwacTEZ8im = Rsa.ToXmlString(true);
                            }
                        }
                    }
                    catch
                    {
                        // Fallback: a fresh random salt and a new state, then VwacTEZ8im is
                        // reloaded; if that reload throws, the outer catch keeps the new salt.
                        RNGCryptoServiceProvider rngCsp = new RNGCryptoServiceProvider();
                        randomSalt = new byte[32];
                        rngCsp.GetBytes((byte[])randomSalt);
                        activationState = new BigMath.ActivationState();
                        Rsa.FromXmlString((string)VwacTEZ8im);
                        isLoaded = false;
                    }
                }
                catch { }
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool Verify(object state, object data, object signature)
            {
                try
                {
                    // Any failure, such as a wrong argument type or a throwing check, is reported
                    // as false.
                    return ((BigMath.ActivationState)state).hUSZrVwmqZ((byte[])data, (byte[])signature);
                }
                catch
                {
                    return false;
                }
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static byte[] ReadFileBytes(object filePath)
            {
                try
                {
                    byte[] data = null;
                    // The file is opened read-only with FileShare.Read, so other readers can keep
                    // it open at the same time.
                    FileStream fs = (FileStream)File.Open((string)filePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                    try
                    {
                        data = new byte[fs.Length];
                        fs.Read(data, 0, (int)data.Length);
                    }
                    finally
                    {
                        fs.Close();
                    }
                    return data;
                }
                catch
                {
                    // A missing or unreadable file yields an empty array, never null.
                    return new byte[0];
                }
            }
        }
    }
}
