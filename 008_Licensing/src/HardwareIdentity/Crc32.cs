/*
 * Computes CRC-32 checksums from a shared static 256-entry lookup table. Initialize builds the
 * table once from a given polynomial, and Compute then processes each byte through it. Compute
 * throws until Initialize has run. The result comes back as four bytes in platform byte order. The
 * Reset overloads reduce their argument to 32 bits and pass it on.
 */
using System;
namespace HardwareIdentity
{
	internal sealed partial class BigMath
	{
		internal sealed partial class Crc32
		{
			private static UInt32[] table;
			private static UInt32 polynomial;
			private static Boolean initialized;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private Crc32()
			{
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static Crc32()
			{
				table = new UInt32[256];
				// This is the standard reflected CRC-32 polynomial; with it, Compute of the ASCII
				// bytes "123456789" gives 0xCBF43926.
				polynomial = 0xedb88320;
			}
			public static Boolean IsInitialized
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get { return initialized; }
			}
			[CLSCompliant(false)]
			public static UInt32 Polynomial
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get { return polynomial; }
			}
			[CLSCompliant(false), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static void Initialize(UInt32 seed)
			{
				// Only the first call takes effect; a later call with a different seed leaves the
				// existing table in place.
				if (initialized) { return; }
				polynomial = seed;
				UInt32 index, rem, entry;
				for (index = 0; index < 256; index++)
				{
					entry = index;
					// Eight shift-and-XOR steps per index give the reflected table; index 0 has no
					// set bits, so table[0] is 0.
					for (rem = 8; rem > 0; rem--)
					{
						if ((entry & 1) == 1) { entry = (entry >> 1) ^ polynomial; }
						else { entry = (entry >> 1); }
					}
					table[index] = entry;
				}
				initialized = true;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static void Reset(Int32 value)
			{
				// Reinterprets the bits as unsigned, so -1 becomes 0xFFFFFFFF.
				byte[] buffer = (byte[])BitConverter.GetBytes(value);
				UInt32 endianVal = BitConverter.ToUInt32(buffer, 0);
				eiMjBmAg0lXGD3jx61o(endianVal);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static void Reset(Int64 value)
			{
				// Keeps the low 32 bits, so 0x100000005 becomes 5.
				UInt32 endianVal = (UInt32)(value & 0xffffffff);
				eiMjBmAg0lXGD3jx61o(endianVal);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static void Reset()
			{
				eiMjBmAg0lXGD3jx61o(0xedb88320);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static Byte[] Compute(Object buffer)
			{
				// Guarded because the table holds only zeros until Initialize fills it.
				if (initialized == false) { throw new InvalidOperationException("You have to initialize Crc32 class first"); }
				UInt32 size = 0;
				UInt32 index = 0;
				// Starts from all ones and inverts at the end; an empty buffer therefore yields 0
				// and four zero bytes.
				UInt32 entry = uint.MaxValue;
				size = (UInt32)((Array)buffer).Length;
				for (index = 0; index < size; index++)
				{
					entry = (entry >> 8) ^ table[((byte[])buffer)[index] ^ (entry & 0xff)];
				}
				UInt32 result = entry ^ uint.MaxValue;
				// BitConverter uses the machine's byte order, so the byte layout depends on the
				// platform.
				byte[] temp = BitConverter.GetBytes(result);
				return temp;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static Byte[] GetChecksum(Object buffer)
			{
				// The buffer is passed on together with the value from phAX5AAZhWAs5UwY3PF(), and
				// the result is cast to a byte array.
				return (byte[])bVvr7PAwRyTNTMqyHW4(buffer, phAX5AAZhWAs5UwY3PF());
			}
		}
	}
}
