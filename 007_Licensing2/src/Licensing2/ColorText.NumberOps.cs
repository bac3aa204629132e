/*
 * Provides arbitrary-precision helpers for a licensing routine and reads a network adapter's
 * hardware address. NumberOps works on BigNumber values passed as object, and thin wrappers cast
 * them back before using BigNumber operators. On those wrappers sit a word multiply, a GCD, a
 * single-word modular inverse and a multi-word extended-Euclid inverse that throws when the inputs
 * share a factor. BufferProvider calls the Windows GetAdaptersInfo API and turns the first
 * adapter's address bytes into a string.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Management;

namespace Licensing2
{
    internal sealed partial class ColorText
    {
        private sealed partial class NumberOps
        {
            public NumberOps()
            {
                // The runtime initializer is called before the per-instance setup, so the instance
                // setup can rely on it.
                InitializeRuntime();
                InitializeInstance(this);
            }

            /// <summary>
            /// Multiplies every 32-bit word by factor, carrying the high half forward. For example,
            /// one word 0xFFFFFFFF times 2 gives carry 0x1FFFFFFFE, so the result words are
            /// 0xFFFFFFFE and then 1.
            /// </summary>
            public static BigNumber MultiplyByWord(object value, uint factor)
            {
                BigNumber number = (BigNumber)value;
                // One extra word holds the final carry. Trim2 then normalizes the result when no
                // carry is left.
                BigNumber result = new BigNumber(Sign.Positive, number.WordCount + 1u);
                ulong carry = 0ul;
                uint index = 0u;

                // A do-while runs its body at least once, so the input must have at least one
                // word.
                do
                {
                    carry += (ulong)number.Words[index] * factor;
                    result.Words[index] = (uint)carry;
                    carry >>= 32;
                }
                while (++index < number.WordCount);

                result.Words[index] = (uint)carry;
                Trim2(result);
                return result;
            }

            /// <summary>
            /// Returns the greatest common divisor of first and second. It uses Euclid's remainder
            /// steps until the value fits in one word, then finishes with binary GCD on 32-bit
            /// words.
            /// </summary>
            public static BigNumber ModularInverse(object first, object second)
            {
                BigNumber a = (BigNumber)first;
                BigNumber b = (BigNumber)second;
                BigNumber previous = b;

                while (a.WordCount > 1u)
                {
                    previous = a;
                    a = (BigNumber)Modulo(b, a);
                    b = previous;
                }

                // A zero remainder means the last divisor, held in previous, already is the GCD.
                if (EqualsWord(a, 0u))
                {
                    return previous;
                }

                uint y = a.Words[0];
                uint x = ModuloWord(b, y);
                int shift = 0;

                // Shared factors of two are counted here and restored by shifting the result left
                // at the end.
                while (((x | y) & 1u) == 0u)
                {
                    x >>= 1;
                    y >>= 1;
                    shift++;
                }

                while (x != 0u)
                {
                    while ((x & 1u) == 0u)
                    {
                        x >>= 1;
                    }

                    while ((y & 1u) == 0u)
                    {
                        y >>= 1;
                    }

                    // The difference of two odd numbers is even, so halving it keeps the result
                    // exact.
                    if (x < y)
                    {
                        y = (y - x) >> 1;
                    }
                    else
                    {
                        x = (x - y) >> 1;
                    }
                }

                return (BigNumber)WrapWord(y << shift);
            }

            /// <summary>
            /// Extended Euclid on 32-bit words: returns x with value*x ≡ 1 (mod modulus), or 0 when
            /// none exists. For value 3 and modulus 7: v becomes 2 and t becomes 1, so it returns
            /// 7-2=5, and 3*5=15 ≡ 1.
            /// </summary>
            public static uint ModularInverseWord(object value, uint modulus)
            {
                uint t = modulus;
                uint u = ModuloWord(value, modulus);
                uint v = 0u;
                uint w = 1u;

                while (u != 0u)
                {
                    if (u == 1u)
                    {
                        return w;
                    }

                    // v and w hold the coefficient magnitudes with alternating signs. That is why
                    // the t==1 exit returns modulus - v while the u==1 exit returns w directly.
                    v += t / u * w;
                    t %= u;

                    if (t == 0u)
                    {
                        break;
                    }

                    if (t == 1u)
                    {
                        return modulus - v;
                    }

                    w += u / t * v;
                    u %= t;
                }

                return 0u;
            }

            /// <summary>
            /// Despite its name, this runs the extended Euclidean algorithm on value and modulus.
            /// Single-word moduli go to the word routine instead.
            /// </summary>
            public static BigNumber ModularPow(object value, object modulus)
            {
                BigNumber mod = (BigNumber)modulus;

                if (mod.WordCount == 1u)
                {
                    return (BigNumber)WrapWord(ModularInverseWrapper(value, mod.Words[0]));
                }

                BigNumber[] p = new BigNumber[2];
                p[0] = (BigNumber)WrapInt(0);
                p[1] = (BigNumber)WrapInt(1);
                BigNumber[] q = new BigNumber[2];
                BigNumber[] r = new BigNumber[2];
                r[0] = (BigNumber)WrapInt(0);
                r[1] = (BigNumber)WrapInt(0);

                int step = 0;
                BigNumber a = mod;
                BigNumber b = (BigNumber)value;
                ModContext context = new ModContext(mod);

                while (NotEqualsWord(b, 0u))
                {
                    // The coefficient recurrence starts only from the third division, once two
                    // quotients are known. q[0] holds the quotient from two steps back.
                    if (step > 1)
                    {
                        BigNumber next = (BigNumber)MontgomeryMultiply(context, p[0], Multiply(p[1], q[0]));
                        p[0] = p[1];
                        p[1] = next;
                    }

                    BigNumber[] division = (BigNumber[])Divide(a, b);
                    q[0] = q[1];
                    q[1] = division[0];
                    r[0] = r[1];
                    r[1] = division[1];
                    a = b;
                    b = division[1];
                    step++;
                }

                // After the loop r[1] is zero and r[0] holds the last nonzero remainder, the GCD.
                // The code throws unless that is 1.
                if (NotEqualsWord(r[0], 1u))
                {
                    throw new ArithmeticException((string)GetResourceString(15110));
                }

                // One more recurrence step uses the final quotients to give the result coefficient
                // through the context.
                return (BigNumber)MontgomeryMultiply(context, p[0], Multiply(p[1], q[0]));
            }

            internal static void Trim2(object value)
            {
                ((BigNumber)value).Normalize();
            }

            internal static bool OpaqueTrue()
            {
                return true;
            }

            internal static bool OpaqueFalse()
            {
                return false;
            }

            /// <summary>
            /// Each wrapper casts its object argument to BigNumber, so passing any other type
            /// throws InvalidCastException.
            /// </summary>
            internal static object WrapWord(uint value)
            {
                return (BigNumber)value;
            }

            internal static Sign ToSign(object first, object second)
            {
                return GetSign(first, second);
            }

            internal static object WrapInt(int value)
            {
                return (BigNumber)value;
            }

            internal static object AddObjects(object value, uint addend)
            {
                return AddWord(value, addend);
            }

            internal static object LeftShift(object value, int count)
            {
                return (BigNumber)value << count;
            }

            internal static object RightShift(object value, int count)
            {
                return (BigNumber)value >> count;
            }

            internal static object Modulo(object value, object modulus)
            {
                return (BigNumber)value % (BigNumber)modulus;
            }

            internal static bool EqualsWord(object value, uint word)
            {
                return (BigNumber)value == word;
            }

            internal static uint ModuloWord(object value, uint modulus)
            {
                return (BigNumber)value % modulus;
            }

            internal static uint ModularInverseWrapper(object value, uint modulus)
            {
                return ModularInverseWord(value, modulus);
            }

            internal static object Multiply(object first, object second)
            {
                return (BigNumber)first * (BigNumber)second;
            }

            /// <summary>
            /// The context's Subtract is what actually combines the two values, despite this
            /// method's name.
            /// </summary>
            internal static object MontgomeryMultiply(object context, object first, object second)
            {
                return ((ModContext)context).Subtract((BigNumber)first, (BigNumber)second);
            }

            internal static object Divide(object dividend, object divisor)
            {
                return DivideWithRemainder(dividend, divisor);
            }

            internal static bool NotEqualsWord(object value, uint word)
            {
                return (BigNumber)value != word;
            }

            internal static object GetResourceString(int index)
            {
                return global::Resources.MessageText.GetString(index);
            }

            internal static void InitializeRuntime()
            {
                global::Bootstrap.Initializer.Initialize();
            }
        }

        internal partial class BufferProvider
        {
            /// <summary>
            /// On return, bufferLength holds the size the API needs. The caller uses it to grow the
            /// buffer.
            /// </summary>
            [DllImport("iphlpapi.dll", EntryPoint = "GetAdaptersInfo", CharSet = CharSet.Ansi)]
            public static extern int GetAdaptersInfo(IntPtr adapterInfo, ref long bufferLength);

            /// <summary>
            /// 获取本机物理网卡mac地址(在安装有多块网卡的情况下，和ipconfig/all的结果不一定匹配)
            /// </summary>
            /// <returns>MAC地址</returns>
            internal static string GetMacAddress()
            {
                // Starts empty, so a failure anywhere below returns an empty or partly built
                // string.
                string t = string.Empty;

                try
                {
                    long size = GetStructSize(typeof(AdapterInfoStruct));
                    IntPtr buffer = AllocateMemory(new IntPtr(size));

                    int result = GetAdaptersInfo(buffer, ref size);

                    // 111 is ERROR_BUFFER_OVERFLOW: the first buffer holds one structure only, so
                    // it is grown to the reported size and the call is repeated.
                    if (result == 111)
                    {
                        buffer = ReallocateMemory(buffer, new IntPtr(size));

                        result = GetAdaptersInfo(buffer, ref size);
                    }

                    if (result == 0)
                    {
                        // Only the first adapter structure in the returned list is read.
                        AdapterInfoStruct info = (AdapterInfoStruct)ReadStructure(buffer, typeof(AdapterInfoStruct));

                        // Only AddressLength bytes of the Address array are valid. Each byte is
                        // formatted with a format string from the resources and appended.
                        for (int X = 0; X < (long)info.AddressLength; X++)
                        {
                            t = (string)ConcatObjects(t, info.Address[X].ToString((string)GetResourceString(13772)));
                        }
                    }

                    FreeMemory(buffer);
                }
                catch { }

                return t;
            }
        }
    }
}
