/*
 * Builds and restores an activation record made of a random salt, an activation code and an
 * ActivationState object. The constructor creates a fresh 32-byte salt buffer and an empty state,
 * and LoadFromFile then overwrites these from a file. LoadFromFile first tries a binary layout
 * whose first value must be 32. If that fails, it reads the file as one '|'-separated text line.
 * Every exception in both methods is swallowed, so on failure the fields keep whatever values they
 * held at that moment.
 */
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace HardwareIdentity
{
    internal sealed partial class BigMath
    {

        internal sealed partial class ActivationStore
        {

            private object activationState;
            private object randomSalt = new byte[0];
            private object activationCode = "";
            private bool isLoaded;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ActivationStore()
            {
                try
                {
                    // The provider and the new 32-byte buffer go to a helper together. If anything
                    // here throws, randomSalt stays empty and activationState stays null.
                    RNGCryptoServiceProvider RNGCryptoServiceProvider1 = new RNGCryptoServiceProvider();
                    randomSalt = new byte[32];
                    VY82NjjSvgaWHdMNuTC(RNGCryptoServiceProvider1, randomSalt);
                    activationState = new ActivationState();
                    isLoaded = false;
                }
                catch
                {
                }
            }


            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void LoadFromFile(string path)
            {
                bool loaded = false;
                string[] parts = null;
                try
                {
                    Stream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
                    BinaryReader reader = new BinaryReader(stream);
                    // Only a first value equal to 32 selects the binary layout; each further
                    // helper call reads from the same reader again.
                    if (jnM6dSjhbHOBflJnh9h(QS0W2gjIBV0oOm4YYdD(reader)) == 32L)
                    {
                        LgxpW1XyvH(new byte[jnM6dSjhbHOBflJnh9h(QS0W2gjIBV0oOm4YYdD(reader))]);
                        LgxpW1XyvH((byte[])flJDsRjvV5HLqXRIOD0(reader, (int)jnM6dSjhbHOBflJnh9h(QS0W2gjIBV0oOm4YYdD(reader))));
                        loaded = true;
                        isLoaded = true;
                    }
                    // The reader and stream are closed before the text fallback, because that
                    // fallback opens the same path a second time.
                    u3dBcZjywPcb2s18gPf(reader);
                    PpA2loj5aKx5kKXefv5(stream);
                    if (!(loaded))
                    {
                        // The text path never sets isLoaded back to true, even when it succeeds.
                        isLoaded = false;
                        StreamReader textReader = new StreamReader(path);
                        try
                        {
                            string line = (string)GjCHMjjGnZic55mmCE1(textReader);
                            // A line without '|' throws at parts[1] after randomSalt has already
                            // been replaced; the outer catch leaves the object in that partial
                            // state.
                            parts = (string[])BQlgE1jixgRGPxR7EsC(line, new char[] { '|' });
                            randomSalt = uF9S8Hj1O8giy7r01bp(parts[0]);
                            activationCode = parts[1];
                            activationState = new ActivationState();
                            S1wLSMj9omJS8mZQmNU(tNKpSNevYR(), activationCode);
                            // The stored code is compared with one derived from the state; if they
                            // differ, it is replaced by a version derived with the flag set to
                            // true.
                            if (oZLAxoj4i0R6bhC5gDU(activationCode) != oZLAxoj4i0R6bhC5gDU(NtvdhOjCkNj7muN4HUp(tNKpSNevYR(), false)))
                            {
                                activationCode = NtvdhOjCkNj7muN4HUp(tNKpSNevYR(), true);
                            }
                        }
                        finally
                        {
                            if (textReader != null)
                            {
                                QNVwwVj86UAWRay7eG7(textReader);
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }
    }
}
