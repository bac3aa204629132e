/*
 * Exact unsigned arithmetic on BigNumber values for key checks, plus a reader that turns one
 * network adapter's address bytes into a string. The Calculator members take and return object and
 * cast to BigNumber or ModulusContext inside, so callers must pass those types or get an
 * InvalidCastException. The larger routines are built on the small wrappers further down:
 * ModInverse and ModPow divide through Remainder and ExpandArray, and ModPow hands one-word moduli
 * to ModularInverseOfUInt. AdapterInfoReader calls GetAdaptersInfo through P/Invoke, reads only
 * the first record in the buffer and returns an empty string when the call fails.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Licensing
{
    internal sealed partial class ReportWriter
    {
        private sealed partial class Calculator
        {
            /// <summary>
            /// Schoolbook multiply of an n-word number by one word. The result gets n+1 words
            /// because the carry can add at most one word. The do-while assumes at least one digit.
            /// Example: the single digit 0xFFFFFFFF times 2 gives x = 0x1FFFFFFFE, so the low word
            /// is 0xFFFFFFFE and the carry 1 lands in the top word.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static BigNumber MultiplyByUInt(object a, uint e)
            {
                BigNumber value = (BigNumber)a;
                BigNumber o = new BigNumber(Sign.Positive, value.Length + 1u);
                ulong x = 0UL;
                uint w = 0u;
                do
                {
                    // x holds the pending carry plus the new product; a 32×32-bit product plus a
                    // carry below 2^32 always fits in 64 bits.
                    x += (ulong)((uint[])value.Digits)[w] * (ulong)e;
                    ((uint[])o.Digits)[w] = (uint)x;
                    x >>= 32;
                }
                while (++w < value.Length);
                ((uint[])o.Digits)[w] = (uint)x;
                // Drops the top word again when the final carry was zero.
                Normalize(o);
                return o;
            }

            /// <summary>
            /// Despite its name, this returns the greatest common divisor of a and e. Euclid runs
            /// on BigNumber values until the divisor fits in one word, and a binary GCD on uint
            /// finishes the work.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static BigNumber ModInverse(object a, object e)
            {
                BigNumber first = (BigNumber)a;
                BigNumber second = (BigNumber)e;
                BigNumber previous = second;
                // Each pass turns (second, first) into (first, second mod first); previous keeps
                // the last nonzero divisor.
                while (first.Length > 1u)
                {
                    previous = first;
                    first = (BigNumber)Remainder(second, first);
                    second = previous;
                }
                // A zero remainder means previous divided evenly, so it is the GCD; if a is zero
                // the loop never ran and e itself is returned.
                if (EqualsUInt(first, 0u))
                {
                    return previous;
                }
                uint num2 = ((uint[])first.Digits)[0];
                uint num3 = RemainderUInt(second, num2);
                int num = 0;
                // Common factors of two are stripped and counted in num, then restored by the
                // final shift. Example: 12 and 18 become 6 and 9 with num = 1; the loop below
                // reaches 3 and 3, then 0, and 3 << 1 gives 6.
                while (((num3 | num2) & 1u) == 0u)
                {
                    num3 >>= 1;
                    num2 >>= 1;
                    num++;
                }
                // If num3 starts at zero, the loop is skipped and num2 << num rebuilds the
                // one-word divisor unchanged.
                while (num3 != 0u)
                {
                    while ((num3 & 1u) == 0u)
                    {
                        num3 >>= 1;
                    }
                    while ((num2 & 1u) == 0u)
                    {
                        num2 >>= 1;
                    }
                    // Both values are odd here, so their difference is even and the shift drops no
                    // set bit; the larger value is replaced and the GCD stays the same.
                    if (num3 < num2)
                    {
                        num2 = num2 - num3 >> 1;
                    }
                    else
                    {
                        num3 = num3 - num2 >> 1;
                    }
                }
                return (BigNumber)BoxToBigUInt(num2 << num);
            }

            /// <summary>
            /// Inverse of a modulo a one-word e by extended Euclid on uints. num3 and num4 are
            /// unsigned coefficients of alternating sign, which is why one exit returns num4 and
            /// the other e − num3. Example: a = 3, e = 7 gives num3 = 2 and num = 1, so 7 − 2 = 5
            /// is returned, and 3 × 5 = 15 ≡ 1 mod 7.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static uint ModularInverseOfUInt(object a, uint e)
            {
                uint num = e;
                uint num2 = RemainderUInt(a, e);
                uint num3 = 0u;
                uint num4 = 1u;
                while (num2 != 0u)
                {
                    if (num2 == 1u)
                    {
                        return num4;
                    }
                    num3 += num / num2 * num4;
                    num %= num2;
                    if (num == 0u)
                    {
                        // A zero remainder before 1 is reached means a and e share a factor, so
                        // the loop falls through to the 0 result; a mod e being zero gives 0 the
                        // same way.
                        break;
                    }
                    if (num == 1u)
                    {
                        return e - num3;
                    }
                    num4 += num2 / num * num3;
                    num2 %= num;
                }
                return 0u;
            }

            /// <summary>
            /// Despite its name, this computes the inverse of a modulo e by extended Euclid on big
            /// numbers. array holds the coefficient sequence, array2 the last two quotients and
            /// array3 the last two remainders. Each coefficient uses the quotient from two steps
            /// back, so updates start only on the third pass and one more is made after the loop. A
            /// one-word modulus goes to ModularInverseOfUInt, which returns 0 instead of throwing.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static BigNumber ModPow(object a, object e)
            {
                BigNumber modulus = (BigNumber)e;
                if (modulus.Length == 1u)
                {
                    return (BigNumber)BoxToBigUInt(ModularInverseSmall(a, ((uint[])modulus.Digits)[0]));
                }
                BigNumber[] array = new BigNumber[2];
                array[0] = (BigNumber)BoxToBigInt(0);
                array[1] = (BigNumber)BoxToBigInt(1);
                BigNumber[] array2 = new BigNumber[2];
                BigNumber[] array3 = new BigNumber[2];
                array3[0] = (BigNumber)BoxToBigInt(0);
                array3[1] = (BigNumber)BoxToBigInt(0);
                int num = 0;
                BigNumber left = modulus;
                BigNumber right = (BigNumber)a;
                ModulusContext context = new ModulusContext(modulus);
                while (NotEqualsUInt(right, 0u))
                {
                    if (num > 1)
                    {
                        BigNumber next = (BigNumber)ModularMultiply(context, array[0], Multiply(array[1], array2[0]));
                        array[0] = array[1];
                        array[1] = next;
                    }
                    // ExpandArray yields the quotient and remainder of left / right; each pair
                    // then slides one step down its two-slot window.
                    BigNumber[] divided = (BigNumber[])ExpandArray(left, right);
                    array2[0] = array2[1];
                    array2[1] = divided[0];
                    array3[0] = array3[1];
                    array3[1] = divided[1];
                    left = right;
                    right = divided[1];
                    num++;
                }
                // array3[0] is the last nonzero remainder, the GCD of a and e, and anything but 1
                // means there is no inverse. Example: a = 3, e = 7 gives remainders 1 then 0, so
                // the check passes and the return uses Difference(0, 1 × 2). A zero a never enters
                // the loop, leaves 0 here and throws.
                if (NotEqualsUInt(array3[0], 1u))
                {
                    throw new ArithmeticException((string)GetResourceString(8024));
                }
                return (BigNumber)ModularMultiply(context, array[0], Multiply(array[1], array2[0]));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void Normalize(object a)
            {
                ((BigNumber)a).Normalize();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object BoxToBigUInt(uint a)
            {
                return (BigNumber)a;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static Sign CompareValues(object a, object e)
            {
                return Compare((BigNumber)a, (BigNumber)e);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object BoxToBigInt(int a)
            {
                return (BigNumber)a;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object AddUInt(object a, uint e)
            {
                return Add((BigNumber)a, e);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ShiftLeft(object a, int e)
            {
                return (BigNumber)a << e;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ShiftRight(object a, int e)
            {
                return (BigNumber)a >> e;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Remainder(object a, object e)
            {
                return (BigNumber)a % (BigNumber)e;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool EqualsUInt(object a, uint e)
            {
                return (BigNumber)a == e;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static uint RemainderUInt(object a, uint e)
            {
                return (BigNumber)a % e;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static uint ModularInverseSmall(object a, uint e)
            {
                return ModularInverseOfUInt(a, e);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Multiply(object a, object e)
            {
                return (BigNumber)a * (BigNumber)e;
            }

            /// <summary>
            /// Only forwards e and o to the context's Difference; the caller forms the product.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ModularMultiply(object a, object e, object o)
            {
                return ((ModulusContext)a).Difference((BigNumber)e, (BigNumber)o);
            }

            /// <summary>
            /// Returns what DivideWithRemainder yields; ModPow reads element 0 as the quotient and
            /// element 1 as the remainder.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ExpandArray(object a, object e)
            {
                return DivideWithRemainder((BigNumber)a, (BigNumber)e);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool NotEqualsUInt(object a, uint e)
            {
                return (BigNumber)a != e;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetResourceString(int a)
            {
                return Messages.MessageLookup.GetString(a);
            }
        }

        internal partial class AdapterInfoReader
        {
            /// <summary>
            /// Fills a caller buffer with adapter records; when the buffer is too small it writes
            /// the needed byte count back through p1.
            /// </summary>
            [DllImport("iphlpapi.dll", CharSet = CharSet.Ansi, EntryPoint = "GetAdaptersInfo")]
            public static extern int GetAdaptersInfo(IntPtr p0, ref long p1);

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static string GetPhysicalAddress()
            {
                string text = string.Empty;
                // Any exception is swallowed, so a failure returns whatever text was built,
                // usually empty.
                try
                {
                    // The first buffer is the size of one record, enough only for a single
                    // adapter.
                    long num = GetStructSize(TypeFromHandle(ResolveTypeHandle(33554503)));
                    IntPtr intPtr = AllocateNative(new IntPtr(num));
                    int num2 = GetAdaptersInfo(intPtr, ref num);
                    // 111 is ERROR_BUFFER_OVERFLOW; num now holds the size the API needs, so the
                    // buffer is grown and the call repeated once.
                    if (num2 == 111)
                    {
                        intPtr = ReallocateNative(intPtr, new IntPtr(num));
                        num2 = GetAdaptersInfo(intPtr, ref num);
                    }
                    if (num2 == 0)
                    {
                        // Only the record at the start of the buffer is read, so any further
                        // adapters are ignored.
                        AdapterInfo adapterInfo = (AdapterInfo)PtrToStructure(intPtr, TypeFromHandle(ResolveTypeHandle(33554503)));
                        int num3 = 0;
                        // CreationTimeLow serves as the byte count and Reserved as the bytes; each
                        // byte is formatted with the string from LoadString(6854) and appended in
                        // order.
                        while ((long)num3 < (long)((ulong)adapterInfo.CreationTimeLow))
                        {
                            text = (string)ConcatStrings(text, adapterInfo.Reserved[num3].ToString((string)LoadString(6854)));
                            num3++;
                        }
                        FreeNative(intPtr);
                    }
                    else
                    {
                        FreeNative(intPtr);
                    }
                }
                catch
                {
                }
                if (AreStringsEqual(text, string.Empty))
                {
                    text = "";
                }
                return text;
            }
        }
    }
}
