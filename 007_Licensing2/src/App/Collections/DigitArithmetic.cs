/*
 * Exposes large-integer operations as object-typed static methods. Each method casts its arguments
 * to RsaIntegerBlob or ModularContext and returns the result of that type's operator, or of a
 * shared helper such as Compare, Add, ModularInverse or DivideWithRemainder. Because results come
 * back typed as object, callers can pass one method's output straight into the next.
 */
using System;
using System.Runtime.CompilerServices;

namespace App.Collections
{
	internal sealed partial class CipherHelper
    {
		private sealed partial class DigitArithmetic
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            public DigitArithmetic() {
                // Bootstrap initialisation runs first, so it has finished before InitializeBase
                // sets up this instance.
                EnsureInitialized();
                InitializeBase(this);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void Normalize(object e)
            {
                ((RsaIntegerBlob)e).Normalize();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool IsTrue()
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool IsFalse()
            {
                return false;
            }

            /// <summary>
            /// ToBigNumber and FromInt differ only in the explicit conversion they apply: one takes
            /// a uint, the other an int.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ToBigNumber(uint e)
            {
                return (RsaIntegerBlob)e;
            }

            /// <summary>
            /// Passes both operands to Compare and returns its Sign unchanged.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static Sign GetSign(object e, object o)
            {
                return Compare(e, o);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object FromInt(int e)
            {
                return (RsaIntegerBlob)e;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object AddUInt(object e, uint o)
            {
                return Add(e, o);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ShiftLeft(object e, int o)
            {
                // The shift count goes straight to the operator, and the operand is cast first, so
                // an argument of another type makes the cast throw.
                return (RsaIntegerBlob)e << o;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ShiftRight(object e, int o)
            {
                return (RsaIntegerBlob)e >> o;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object RemainderBig(object e, object o)
            {
                return (RsaIntegerBlob)e % (RsaIntegerBlob)o;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool IsEqualTo(object e, uint o)
            {
                return (RsaIntegerBlob)e == o;
            }

            /// <summary>
            /// Divides by a single uint and returns the remainder as a uint; for example, a value
            /// of 10 with o = 3 gives 1.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static uint RemainderSmall(object e, uint o)
            {
                return (RsaIntegerBlob)e % o;
            }

            /// <summary>
            /// Delegates to ModularInverse with the big value and the uint modulus, and returns a
            /// uint.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static uint InverseMod(object e, uint o)
            {
                return ModularInverse(e, o);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Multiply(object e, object o)
            {
                return (RsaIntegerBlob)e * (RsaIntegerBlob)o;
            }

            /// <summary>
            /// The first argument must be a ModularContext; the second and third are the two
            /// factors handed to its MultiplyMod.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ModularMultiply(object e, object o, object t)
            {
                return ((ModularContext)e).MultiplyMod((RsaIntegerBlob)o, (RsaIntegerBlob)t);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object DivRem(object e, object o)
            {
                return DivideWithRemainder(e, o);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool IsNotEqualTo(object e, uint o)
            {
                return (RsaIntegerBlob)e != o;
            }

            /// <summary>
            /// Maps an integer id to a string through StringResources.Lookup and returns it typed
            /// as object.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object LookupMessage(int e)
            {
                return StringResources.Lookup.GetString(e);
            }

            /// <summary>
            /// The constructor also calls this, so every new instance triggers
            /// Bootstrap.BootstrapCore.Initialize.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void EnsureInitialized()
            {
                Bootstrap.BootstrapCore.Initialize();
            }
        }
	}
}
