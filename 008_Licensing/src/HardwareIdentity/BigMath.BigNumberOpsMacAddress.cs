/*
 * Provides multi-word arithmetic on BigNumber values and reads a network adapter's hardware
 * address as a string. BigNumber digits are 32-bit words with index 0 the least significant, as
 * the carry handling in MultiplyByScalar shows. ExtendedEuclid computes a modular inverse: it
 * hands single-digit moduli to ComputeModInverse, and otherwise runs long division through
 * SplitDigits while a ReductionContext for the modulus combines the coefficients. ComputeBinaryGcd
 * uses big remainders until one operand fits in a single digit, then finishes on 32-bit words.
 * GetMacAddress calls GetAdaptersInfo and returns an empty string when the call fails or throws.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace HardwareIdentity
{
	internal sealed partial class BigMath
	{
		private sealed partial class BigNumberOps
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static BigMath.BigNumber MultiplyByScalar(object value, uint factor)
			{
				BigMath.BigNumber source = (BigMath.BigNumber)value;
				// The result gets one extra digit for the final carry. For example, one digit
				// 0xFFFFFFFF times 2 gives Data[0]=0xFFFFFFFE and Data[1]=1.
				BigMath.BigNumber result = new BigMath.BigNumber(BigMath.SignKind.Positive, source.Length + 1U);
				uint index = 0U;
				ulong carry = 0UL;
				do
				{
					// The sum cannot overflow a ulong, because (2^32-1)^2 plus a 32-bit carry is
					// below 2^64. The do-while runs at least once, so source.Length must be at
					// least 1.
					carry += (ulong)source.Data[(int)index] * (ulong)factor;
					result.Data[(int)index] = (uint)carry;
					carry >>= 32;
				}
				while ((index += 1U) < source.Length);
				result.Data[(int)index] = (uint)carry;
				// The top digit is zero whenever the last carry was zero, so the result is
				// normalized.
				Normalize(result);
				return result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static BigMath.BigNumber ComputeBinaryGcd(object value, object other)
			{
				BigMath.BigNumber current = (BigMath.BigNumber)value;
				BigMath.BigNumber previous = (BigMath.BigNumber)other;
				BigMath.BigNumber swap = previous;
				// Euclidean steps on full numbers continue until current has a single digit, and
				// previous keeps the old divisor.
				while (current.Length > 1U)
				{
					swap = current;
					current = (BigMath.BigNumber)Remainder(previous, current);
					previous = swap;
				}
				// A zero remainder means swap holds the last nonzero divisor, which is the GCD. If
				// the loop never ran, swap is still other.
				if (IsEqual(current, 0U))
				{
					return swap;
				}
				uint lowDigit = current.Data[0];
				// Reducing previous by the single digit leaves both operands in 32 bits.
				uint highDigit = RemainderUnsigned(previous, lowDigit);
				int shift = 0;
				// Common factors of two are stripped here, counted in shift, and restored at the
				// return.
				while (((highDigit | lowDigit) & 1U) == 0U)
				{
					highDigit >>= 1;
					lowDigit >>= 1;
					shift++;
				}
				// Binary GCD. Each value is made odd, then the larger becomes half their
				// difference. Trace 18 and 12: shift 1 gives 9 and 6, then 3 and 9, then
				// low=(9-3)>>1=3, then high becomes 0, and 3<<1 returns 6.
				while (highDigit != 0U)
				{
					while ((highDigit & 1U) == 0U)
					{
						highDigit >>= 1;
					}
					while ((lowDigit & 1U) == 0U)
					{
						lowDigit >>= 1;
					}
					if (highDigit < lowDigit)
					{
						lowDigit = lowDigit - highDigit >> 1;
					}
					else
					{
						highDigit = highDigit - lowDigit >> 1;
					}
				}
				return (BigMath.BigNumber)ToBigNumber(lowDigit << shift);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static uint ComputeModInverse(object value, uint modulus)
			{
				// Extended Euclid on 32-bit words, where p and q track the coefficients of u and
				// v. For 3 mod 7: p becomes 2, u becomes 1, and the method returns 7-2=5, since
				// 3*5=15≡1. It returns 0 when no inverse exists.
				uint u = modulus;
				uint v = RemainderUnsigned(value, modulus);
				uint p = 0U;
				uint q = 1U;
				while (v != 0U)
				{
					if (v == 1U)
					{
						return q;
					}
					p += u / v * q;
					u %= v;
					if (u == 0U)
					{
						break;
					}
					if (u == 1U)
					{
						return modulus - p;
					}
					q += v / u * p;
					v %= u;
				}
				return 0U;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static BigMath.BigNumber ExtendedEuclid(object value, object modulus)
			{
				// A single-digit modulus takes the 32-bit path.
				if (((BigMath.BigNumber)modulus).Length == 1U)
				{
					return (BigMath.BigNumber)ToBigNumber(ComputeModInverseUnsigned(value, ((BigMath.BigNumber)modulus).Data[0]));
				}
				BigMath.BigNumber[] coefficients = new BigMath.BigNumber[2];
				coefficients[0] = (BigMath.BigNumber)BoxInt(0);
				coefficients[1] = (BigMath.BigNumber)BoxInt(1);
				BigMath.BigNumber[] quotients = new BigMath.BigNumber[2];
				BigMath.BigNumber[] remainders = new BigMath.BigNumber[2];
				remainders[0] = (BigMath.BigNumber)BoxInt(0);
				remainders[1] = (BigMath.BigNumber)BoxInt(0);
				// Each coefficient update uses the quotient from the step before the last, so
				// updates start only when step exceeds 1.
				int step = 0;
				BigMath.BigNumber dividend = (BigMath.BigNumber)modulus;
				BigMath.BigNumber divisor = (BigMath.BigNumber)value;
				BigMath.ReductionContext context = new BigMath.ReductionContext((BigMath.BigNumber)modulus);
				while (IsNotEqual(divisor, 0U))
				{
					if (step > 1)
					{
						// The new coefficient is coefficients[0] combined with
						// coefficients[1]×quotient through the context's Difference for the
						// modulus.
						BigMath.BigNumber next = (BigMath.BigNumber)ReduceWith(context, coefficients[0], Multiply(coefficients[1], quotients[0]));
						coefficients[0] = coefficients[1];
						coefficients[1] = next;
					}
					BigMath.BigNumber[] division = (BigMath.BigNumber[])SplitDigits(dividend, divisor);
					quotients[0] = quotients[1];
					quotients[1] = division[0];
					remainders[0] = remainders[1];
					remainders[1] = division[1];
					dividend = divisor;
					divisor = division[1];
					step++;
				}
				// remainders[0] holds the last nonzero remainder, the GCD. Only a GCD of 1 yields
				// an inverse.
				if (IsNotEqual(remainders[0], 1U))
				{
					throw new ArithmeticException((string)LookupMessage(7830));
				}
				// Applies the one update still pending for the final quotient.
				return (BigMath.BigNumber)ReduceWith(context, coefficients[0], Multiply(coefficients[1], quotients[0]));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void Normalize(object value)
			{
				((BigMath.BigNumber)value).Normalize();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ToBigNumber(uint value)
			{
				return (BigMath.BigNumber)value;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static BigMath.SignKind CompareNumbers(object left, object right)
			{
				return Compare(left, right);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object BoxInt(int value)
			{
				return (BigMath.BigNumber)value;
			}

			/// <summary>
			/// Forwards to DivideUnsigned and returns its result unchanged.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object WrapUnsigned(object value, uint divisor)
			{
				return DivideUnsigned(value, divisor);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ShiftLeft(object value, int shift)
			{
				return (BigMath.BigNumber)value << shift;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ShiftRight(object value, int shift)
			{
				return (BigMath.BigNumber)value >> shift;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object Remainder(object left, object right)
			{
				return (BigMath.BigNumber)left % (BigMath.BigNumber)right;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool IsEqual(object value, uint other)
			{
				return (BigMath.BigNumber)value == other;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static uint RemainderUnsigned(object value, uint divisor)
			{
				return (BigMath.BigNumber)value % divisor;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static uint ComputeModInverseUnsigned(object value, uint modulus)
			{
				return ComputeModInverse(value, modulus);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object Multiply(object left, object right)
			{
				return (BigMath.BigNumber)left * (BigMath.BigNumber)right;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ReduceWith(object context, object left, object right)
			{
				return ((BigMath.ReductionContext)context).Difference((BigMath.BigNumber)left, (BigMath.BigNumber)right);
			}

			/// <summary>
			/// ExtendedEuclid reads element 0 of the returned array as the quotient and element 1
			/// as the remainder.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object SplitDigits(object dividend, object divisor)
			{
				return DivideWithRemainder(dividend, divisor);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool IsNotEqual(object value, uint other)
			{
				return (BigMath.BigNumber)value != other;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object LookupMessage(int id)
			{
				return CryptoProviderHub.IntegerBoxer.GetString(id);
			}
		}

		internal partial class NetworkAdapterReader
		{
			[DllImport("iphlpapi.dll", EntryPoint = "GetAdaptersInfo", CharSet = CharSet.Ansi)]
			public static extern int GetAdaptersInfo(IntPtr adapterInfo, ref long bufferLength);

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static string GetMacAddress()
			{
				string address = string.Empty;
				try
				{
					// The first call uses a buffer sized for one structure.
					long size = GetStructSize(GetTypeFromHandle(ResolveTypeHandle(33554501)));
					IntPtr buffer = AllocateBuffer(new IntPtr(size));
					int status = GetAdaptersInfo(buffer, ref size);
					// 111 is ERROR_BUFFER_OVERFLOW. The call writes the required size into size,
					// so the buffer is resized and the call is retried once.
					if (status == 111)
					{
						buffer = ReallocateBuffer(buffer, new IntPtr(size));
						status = GetAdaptersInfo(buffer, ref size);
					}
					if (status == 0)
					{
						// Only the first adapter record, at the start of the buffer, is read.
						BigMath.AdapterAddressInfo info = (BigMath.AdapterAddressInfo)ReadStructure(buffer, GetTypeFromHandle(ResolveTypeHandle(33554501)));
						for (int i = 0; (long)i < (long)(ulong)info.AddressLength; i++)
						{
							// Each of the first AddressLength bytes is formatted and appended with
							// no separator.
							address = (string)ConcatStrings(address, info.Address[i].ToString((string)LoadString(6660)));
						}
					}
					FreeBuffer(buffer);
				}
				catch
				{
				}
				if (AreStringsEqual(address, string.Empty))
				{
					address = "";
				}
				return address;
			}
		}
	}
}
