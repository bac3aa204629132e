/*
 * Implements an RSA key class whose private operation checks its input, converts it to a
 * BigNumber, runs hsZZ96VPi4 with Exponent and Modulus, and returns the result left-padded to
 * qmMwHiEMST bytes. Signature checks decrypt a signature through DecryptData and then match the
 * block against the PKCS#1 v1.5 type-1 layout, a fixed 18-byte DigestPrefix and a 16-byte hash.
 * BigNumber holds a number as uint words, least significant word first, built from big-endian
 * bytes, another BigNumber or a single uint. Dispose clears the key fields, so DecryptBlock then
 * throws on the missing Exponent.
 */
using System;
using System.Security.Cryptography;
using System.Xml;

namespace Licensing
{
    internal sealed partial class Adapters
    {
        internal partial class RandomKeyProvider : RSA
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public byte[] DecryptBlock(byte[] data)
            {
                // The input must be exactly qmMwHiEMST bytes long; KeySize reports this same count
                // times 8.
                if (data.Length != this.qmMwHiEMST)
                    throw new ArgumentException((string)Codec.ResourceLookup.vqrgv5rPJW(7968));
                if (ReferenceEquals(this.Exponent, null))
                    throw new ArgumentException((string)Codec.ResourceLookup.vqrgv5rPJW(8112));

                // A value not below Modulus is rejected before hsZZ96VPi4 runs, so only values in
                // the range 0 to Modulus minus 1 reach it.
                Adapters.BigNumber number = new Adapters.BigNumber(data);
                if (number >= (Adapters.BigNumber)this.Modulus)
                    throw new ArgumentException((string)Codec.ResourceLookup.vqrgv5rPJW(8066));

                number = number.hsZZ96VPi4((Adapters.BigNumber)this.Exponent, (Adapters.BigNumber)this.Modulus);
                byte[] numArray = number.JkoZwuG2Ca();
                // JkoZwuG2Ca can give fewer bytes than the block size when the result has leading
                // zeros, so PadLeft restores the fixed width.
                return this.PadLeft(numArray, this.qmMwHiEMST);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool VerifyPaddedHash(byte[] hash, byte[] signature)
            {
                // A wrong length returns false instead of throwing, unlike DecryptBlock.
                if (signature.Length != this.qmMwHiEMST)
                    return false;

                byte[] block = this.DecryptData(signature);
                // The block must start 00 01, then a run of FF bytes ended by a single 00; any
                // other byte in the run rejects the signature.
                if (block[0] != (byte)0)
                    return false;
                if (block[1] != (byte)1)
                    return false;

                int length = block.Length;
                int index = 2;
                while (index < length - 1)
                {
                    byte value = block[index];
                    if (value == (byte)0)
                    {
                        index++;
                        // After the 00 separator exactly 34 bytes must remain: 18 for the prefix
                        // and 16 for the hash.
                        if (length - index != 34)
                            return false;
                        // The prefix byte at offset 13 must be 5; it is zeroed in the decrypted
                        // block so the comparison with DigestPrefix treats that position as 0.
                        if (block[index + 13] != (byte)5)
                            return false;
                        block[index + 13] = (byte)0;
                        if (!this.SegmentsEqual(block, index, (byte[])DigestPrefix, 0, 18))
                            return false;
                        return this.SegmentsEqual(block, index + 18, hash, 0, 16);
                    }

                    if (value != byte.MaxValue)
                        return false;
                    index++;
                }

                // Reached when no 00 separator appears before the last byte.
                return false;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool VerifyData(byte[] data, byte[] signature)
            {
                // The hash passed on must be at least 16 bytes, because VerifyPaddedHash compares
                // its first 16 bytes.
                byte[] hash = (byte[])Codec.ResourceLookup.muHgiEVV8Q(data);
                return this.VerifyPaddedHash(hash, signature);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override byte[] EncryptValue(byte[] data)
            {
                // The public operation is routed to DecryptData, the same call VerifyPaddedHash
                // uses on signatures.
                return this.DecryptData(data);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override byte[] DecryptValue(byte[] data)
            {
                // The private operation goes through DecryptBlock, with its length, key and range
                // checks.
                return this.DecryptBlock(data);
            }

            public override string KeyExchangeAlgorithm
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return (string)Codec.ResourceLookup.vqrgv5rPJW(8154); }
            }

            public override string SignatureAlgorithm
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return (string)Codec.ResourceLookup.vqrgv5rPJW(8188); }
            }

            public override int KeySize
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return this.qmMwHiEMST * 8; }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { throw new ArgumentException(); }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected override void Dispose(bool disposing)
            {
                // Only the references are cleared here; the base Dispose is not called.
                this.Exponent = null;
                this.ScratchNumber1 = this.ScratchNumber2 = this.ScratchNumber3 = this.ScratchNumber4 =
                    this.ScratchNumber5 = this.ScratchNumber6 = this.Modulus = null;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private bool SegmentsEqual(byte[] source, int sourceOffset, byte[] target, int targetOffset, int count)
            {
                // Compares count bytes from each offset; an index past either array throws
                // IndexOutOfRangeException.
                for (int index = 0; index < count; index++)
                {
                    if (source[index + sourceOffset] != target[index + targetOffset])
                        return false;
                }

                return true;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private byte[] PadLeft(byte[] data, int size)
            {
                int length = data.Length;
                // Input already as long as size, or longer, is returned as the same array and is
                // not cut down.
                if (length >= size)
                    return data;

                // Example: 3 bytes with size 5 gives offset 2, so the result is two zero bytes
                // followed by the 3 input bytes.
                byte[] result = new byte[size];
                int offset = size - length;
                for (int index = 0; index < offset; index++)
                    result[index] = (byte)0;

                Array.Copy(data, 0, result, offset, length);
                return result;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private bool ReadXmlNumber(XmlReader reader, string name, string expectedName,
                ref Adapters.BigNumber value)
            {
                // Names are compared ignoring case; on a mismatch nothing is read and value is
                // left unchanged.
                if (string.Compare(name, expectedName, true) != 0)
                    return false;

                string text = reader.ReadString();
                // Text that is not valid Base64 makes Convert.FromBase64String throw a
                // FormatException.
                byte[] data = Convert.FromBase64String(text);
                value = new Adapters.BigNumber(data);
                return true;
            }
        }

        internal partial class BigNumber
        {
            /// <summary>
            /// Count of used words in Words, which can be smaller than the array, as in the
            /// constructor that takes a size.
            /// </summary>
            internal uint Length;
            internal object Words;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public BigNumber(Adapters.Q4QE3BlpToPc4ojMJ0 kind, uint size)
            {
                this.HFwTHoIJvcdR76qH2p7();
                this.Length = 1U;
                this.WfB73CItSRH2oj2oFsw(this);
                this.Words = new uint[size];
                this.Length = size;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public BigNumber(Adapters.BigNumber other)
            {
                this.HFwTHoIJvcdR76qH2p7();
                this.Length = 1U;
                this.WfB73CItSRH2oj2oFsw(this);
                this.Words = NJeijCIqaXsEiNQCsTc(other.Words);
                this.Length = other.Length;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public BigNumber(Adapters.BigNumber other, uint size)
            {
                this.HFwTHoIJvcdR76qH2p7();
                this.Length = 1U;
                this.WfB73CItSRH2oj2oFsw(this);
                this.Words = new uint[size];

                // size must be at least other.Length, or the copy runs past the new array and
                // throws.
                for (uint index = 0U; index < other.Length; index++)
                    ((uint[])this.Words)[index] = ((uint[])other.Words)[index];

                this.Length = other.Length;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public BigNumber(byte[] data)
            {
                this.HFwTHoIJvcdR76qH2p7();
                this.Length = 1U;
                this.WfB73CItSRH2oj2oFsw(this);

                // One word for each full group of 4 bytes, plus one for any leftover bytes; empty
                // input gives 0 words.
                this.Length = (uint)(data.Length >> 2);
                int remainder = data.Length & 3;
                if (remainder != 0)
                    this.Length++;

                this.Words = new uint[this.Length];
                uint[] words = (uint[])this.Words;

                int index = 0;
                // Bytes are read from the end, so words[0] holds the last four bytes. Example: 01
                // 02 03 04 05 06 gives Length 2, words[0] = 0x03040506, and the leftover case
                // below sets words[1] = 0x0102.
                for (int position = data.Length - 1; position >= 3; position -= 4)
                {
                    words[index] = (uint)(data[position - 3] << 24 | data[position - 2] << 16 |
                                          data[position - 1] << 8 | data[position]);
                    index++;
                }

                // The 1 to 3 leading bytes that did not fill a whole word go into the top word.
                switch (remainder)
                {
                    case 1:
                        words[this.Length - 1U] = data[0];
                        break;
                    case 2:
                        words[this.Length - 1U] = (uint)(data[0] << 8 | data[1]);
                        break;
                    case 3:
                        words[this.Length - 1U] = (uint)(data[0] << 16 | data[1] << 8 | data[2]);
                        break;
                }

                this.QOGZ5omB4w();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public BigNumber(uint value)
            {
                this.HFwTHoIJvcdR76qH2p7();
                this.Length = 1U;
                this.WfB73CItSRH2oj2oFsw(this);
                // Length stays at the 1 set above, matching the single word.
                this.Words = new uint[1] { value };
            }
        }
    }
}
