/*
 * Declares managed entry points into the native library psoahp for four numeric routines (calc_em,
 * ci, adjust, fill), each returning a double and exchanging double arrays with native code. It
 * also wires native-to-managed callbacks so native code can build managed strings and report
 * errors. Native error callbacks do not throw; they store an exception in a per-thread pending
 * slot, chaining any exception already stored there as the cause. Registration happens in static
 * constructors, which run when the static bridge fields below are initialized.
 */
namespace AhpInterop
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;

    internal partial class AhpNativeBindings
    {
        /// <summary>
        /// Creating this instance runs NativeExceptionBridge's static constructor, so the error
        /// callbacks are registered with the native library when AhpNativeBindings is first used.
        /// </summary>
        protected static object ExceptionBridgeInstance = new NativeExceptionBridge();
        /// <summary>
        /// Likewise forces the string callback to be registered before the bindings are used.
        /// </summary>
        protected static object StringBridgeInstance = new StringCallbackRegistrar();

        /// <summary>
        /// Marshalling follows the attributes: a is copied into native memory only, and x is copied
        /// back to the caller's array after the call, so the caller must pass x already allocated.
        /// </summary>
        [DllImport("psoahp", EntryPoint="CSharp_ahp_calc_em"), PreserveSig]
        public static extern double CSharp_ahp_calc_em(int n, [In, MarshalAs(UnmanagedType.LPArray)] double[] a, [Out, MarshalAs(UnmanagedType.LPArray)] double[] x);
        [DllImport("psoahp", EntryPoint="CSharp_ahp_ci"), PreserveSig]
        public static extern double CSharp_ahp_ci(int n, [In, MarshalAs(UnmanagedType.LPArray)] double[] a, [Out, MarshalAs(UnmanagedType.LPArray)] double[] x, int method, double theta, double epsilon);
        /// <summary>
        /// Here a is [In, Out], so any changes the native routine makes to the matrix are copied
        /// back into the caller's array as well as the results in x.
        /// </summary>
        [DllImport("psoahp", EntryPoint="CSharp_ahp_adjust"), PreserveSig]
        public static extern double CSharp_ahp_adjust(int n, [In, Out, MarshalAs(UnmanagedType.LPArray)] double[] a, double fmin, double fmax, [Out, MarshalAs(UnmanagedType.LPArray)] double[] x, int method, int maxiter, int verbose, double theta, double epsilon, double s, int prob);
        [DllImport("psoahp", EntryPoint="CSharp_ahp_fill"), PreserveSig]
        public static extern double CSharp_ahp_fill(int n, [In, Out, MarshalAs(UnmanagedType.LPArray)] double[] a, double fmin, double fmax, [Out, MarshalAs(UnmanagedType.LPArray)] double[] x, int method, double theta, double epsilon, double s, int prob);

        protected partial class StringCallbackRegistrar
        {
            /// <summary>
            /// Kept in a static field so the delegate stays reachable for the program's lifetime;
            /// if the garbage collector reclaimed it, the function pointer held by the native side
            /// would dangle.
            /// </summary>
            private static object stringCallback;

            static StringCallbackRegistrar()
            {
                stringCallback = new StringCallback(CreateString);
                // Hands the delegate to native code, which can then call CreateString to obtain
                // managed strings.
                SWIGRegisterStringCallback_psoahp((StringCallback) stringCallback);
            }

            /// <summary>
            /// Native code passes a value that is already a string, so this only casts it back to
            /// string.
            /// </summary>
            private static string CreateString(object message)
            {
                return (string) message;
            }

            [DllImport("psoahp", EntryPoint="SWIGRegisterStringCallback_psoahp"), PreserveSig]
            public static extern void SWIGRegisterStringCallback_psoahp(StringCallback callback);
        }

        protected partial class NativeExceptionBridge
        {
            /// <summary>
            /// Each field roots one delegate passed to native code, for the same lifetime reason as
            /// stringCallback.
            /// </summary>
            private static object applicationCallback;
            private static object arithmeticCallback;
            private static object divideByZeroCallback;
            private static object indexOutOfRangeCallback;
            private static object invalidCastCallback;
            private static object invalidOperationCallback;
            private static object ioCallback;
            private static object nullReferenceCallback;
            private static object outOfMemoryCallback;
            private static object overflowCallback;
            private static object systemCallback;
            private static object argumentCallback;
            private static object argumentNullCallback;
            private static object argumentOutOfRangeCallback;

            /// <summary>
            /// Builds one delegate per exception kind and registers all of them in two native
            /// calls. Plain callbacks take only a message; the argument callbacks also take a
            /// parameter name.
            /// </summary>
            static NativeExceptionBridge()
            {
                applicationCallback = new ExceptionCallback(SetPendingApplicationException);
                arithmeticCallback = new ExceptionCallback(SetPendingArithmeticException);
                divideByZeroCallback = new ExceptionCallback(SetPendingDivideByZeroException);
                indexOutOfRangeCallback = new ExceptionCallback(SetPendingIndexOutOfRangeException);
                invalidCastCallback = new ExceptionCallback(SetPendingInvalidCastException);
                invalidOperationCallback = new ExceptionCallback(SetPendingInvalidOperationException);
                ioCallback = new ExceptionCallback(SetPendingIOException);
                nullReferenceCallback = new ExceptionCallback(SetPendingNullReferenceException);
                outOfMemoryCallback = new ExceptionCallback(SetPendingOutOfMemoryException);
                overflowCallback = new ExceptionCallback(SetPendingOverflowException);
                systemCallback = new ExceptionCallback(SetPendingSystemException);
                argumentCallback = new ExceptionArgumentCallback(SetPendingArgumentException);
                argumentNullCallback = new ExceptionArgumentCallback(SetPendingArgumentNullException);
                argumentOutOfRangeCallback = new ExceptionArgumentCallback(SetPendingArgumentOutOfRangeException);

                // The argument order must match the native registration function's parameter
                // order, or errors would surface as the wrong exception type.
                SWIGRegisterExceptionCallbacks_psoahp(
                    (ExceptionCallback) applicationCallback,
                    (ExceptionCallback) arithmeticCallback,
                    (ExceptionCallback) divideByZeroCallback,
                    (ExceptionCallback) indexOutOfRangeCallback,
                    (ExceptionCallback) invalidCastCallback,
                    (ExceptionCallback) invalidOperationCallback,
                    (ExceptionCallback) ioCallback,
                    (ExceptionCallback) nullReferenceCallback,
                    (ExceptionCallback) outOfMemoryCallback,
                    (ExceptionCallback) overflowCallback,
                    (ExceptionCallback) systemCallback);
                SWIGRegisterExceptionArgumentCallbacks_psoahp(
                    (ExceptionArgumentCallback) argumentCallback,
                    (ExceptionArgumentCallback) argumentNullCallback,
                    (ExceptionArgumentCallback) argumentOutOfRangeCallback);
            }

            [DllImport("psoahp", EntryPoint="SWIGRegisterExceptionCallbacks_psoahp"), PreserveSig]
            public static extern void SWIGRegisterExceptionCallbacks_psoahp(ExceptionCallback applicationDelegate, ExceptionCallback arithmeticDelegate, ExceptionCallback divideByZeroDelegate, ExceptionCallback indexOutOfRangeDelegate, ExceptionCallback invalidCastDelegate, ExceptionCallback invalidOperationDelegate, ExceptionCallback ioDelegate, ExceptionCallback nullReferenceDelegate, ExceptionCallback outOfMemoryDelegate, ExceptionCallback overflowDelegate, ExceptionCallback systemDelegate);
            [DllImport("psoahp", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_psoahp"), PreserveSig]
            public static extern void SWIGRegisterExceptionArgumentCallbacks_psoahp(ExceptionArgumentCallback argumentDelegate, ExceptionArgumentCallback argumentNullDelegate, ExceptionArgumentCallback argumentOutOfRangeDelegate);

            /// <summary>
            /// Takes any exception already pending on this thread and wraps it as the inner
            /// exception. Because the slot is emptied first, SetPendingException does not find an
            /// existing exception and throw. The other one-argument handlers follow the same
            /// pattern.
            /// </summary>
            private static void SetPendingApplicationException(object message)
            {
                SetPendingException(new ApplicationException((string) message, TakePendingException()));
            }

            private static void SetPendingArithmeticException(object message)
            {
                SetPendingException(new ArithmeticException((string) message, TakePendingException()));
            }

            private static void SetPendingDivideByZeroException(object message)
            {
                SetPendingException(new DivideByZeroException((string) message, TakePendingException()));
            }

            private static void SetPendingIndexOutOfRangeException(object message)
            {
                SetPendingException(new IndexOutOfRangeException((string) message, TakePendingException()));
            }

            private static void SetPendingInvalidCastException(object message)
            {
                SetPendingException(new InvalidCastException((string) message, TakePendingException()));
            }

            private static void SetPendingInvalidOperationException(object message)
            {
                SetPendingException(new InvalidOperationException((string) message, TakePendingException()));
            }

            private static void SetPendingIOException(object message)
            {
                SetPendingException(new IOException((string) message, TakePendingException()));
            }

            private static void SetPendingNullReferenceException(object message)
            {
                SetPendingException(new NullReferenceException((string) message, TakePendingException()));
            }

            private static void SetPendingOutOfMemoryException(object message)
            {
                SetPendingException(new OutOfMemoryException((string) message, TakePendingException()));
            }

            private static void SetPendingOverflowException(object message)
            {
                SetPendingException(new OverflowException((string) message, TakePendingException()));
            }

            private static void SetPendingSystemException(object message)
            {
                SetPendingException(new SystemException((string) message, TakePendingException()));
            }

            private static void SetPendingArgumentException(object message, object paramName)
            {
                SetPendingException(new ArgumentException((string) message, (string) paramName, TakePendingException()));
            }

            /// <summary>
            /// ArgumentNullException has no constructor taking both a parameter name and an inner
            /// exception. Any earlier pending exception therefore survives only as text appended to
            /// the message.
            /// </summary>
            private static void SetPendingArgumentNullException(object message, object paramName)
            {
                Exception exception = TakePendingException();
                if (exception != null)
                {
                    message = (string) message + LoadMessageString(125886) + exception.Message;
                }
                // Note the argument order: parameter name first, then message.
                SetPendingException(new ArgumentNullException((string) paramName, (string) message));
            }

            /// <summary>
            /// Same message-appending approach as the ArgumentNullException handler above.
            /// </summary>
            private static void SetPendingArgumentOutOfRangeException(object message, object paramName)
            {
                Exception exception = TakePendingException();
                if (exception != null)
                {
                    message = (string) message + LoadMessageString(125886) + exception.Message;
                }
                SetPendingException(new ArgumentOutOfRangeException((string) paramName, (string) message));
            }

            internal static Exception TakePendingException()
            {
                return PendingExceptionHolder.TakePendingException();
            }

            internal static void SetPendingException(object exception)
            {
                PendingExceptionHolder.SetPendingException(exception);
            }

            internal static string LoadMessageString(int token)
            {
                return (string) CBWsqJPwkGqgUVQfw9.EnPB0JXY1QSmD95uP9.uTyMIN5H8v(token);
            }
        }

        /// <summary>
        /// Stores at most one pending exception per thread. pendingCount counts pending exceptions
        /// across all threads and lets callers skip the thread-local read when it is zero.
        /// </summary>
        public class PendingExceptionHolder
        {
            /// <summary>
            /// ThreadStatic gives each thread its own slot, so an error raised by a native call on
            /// one thread is only seen by code on that same thread.
            /// </summary>
            [ThreadStatic]
            private static Exception pendingException;
            /// <summary>
            /// Shared by all threads; it is updated under a lock but read without one in the checks
            /// below.
            /// </summary>
            private static int pendingCount;

            /// <summary>
            /// Returns true only when some thread has a pending exception and it is the calling
            /// thread.
            /// </summary>
            public static bool HasPendingException()
            {
                bool pending = false;
                if (pendingCount > 0)
                {
                    if (pendingException != null)
                    {
                        pending = true;
                    }
                }
                return pending;
            }

            public static void SetPendingException(object exception)
            {
                // A second error while one is still pending is reported immediately as an
                // ApplicationException carrying both exceptions. The new exception becomes the
                // inner exception, and the old one stays in the slot.
                if (pendingException != null)
                {
                    throw new ApplicationException(LoadMessageString(125926) + pendingException.ToString() + LoadMessageString(51392), (Exception) exception);
                }
                // The slot is set before the count is raised, so the count never runs ahead of a
                // stored exception for this thread.
                pendingException = (Exception) exception;
                // Locking on the type object serializes updates to the shared counter.
                lock (typeof(PendingExceptionHolder))
                {
                    pendingCount++;
                }
            }

            /// <summary>
            /// Returns the calling thread's pending exception and clears it, or returns null. For
            /// example, with pendingCount 1 held by another thread, this thread's slot is null, so
            /// the result is null and the count stays 1.
            /// </summary>
            public static Exception TakePendingException()
            {
                Exception exception = null;
                if (pendingCount > 0)
                {
                    if (pendingException != null)
                    {
                        exception = pendingException;
                        // The slot is cleared before the count is lowered, mirroring the order in
                        // SetPendingException.
                        pendingException = null;
                        lock (typeof(PendingExceptionHolder))
                        {
                            pendingCount--;
                        }
                    }
                }
                return exception;
            }

            /// <summary>
            /// Both message loaders pass an integer token to the same lookup and cast the result to
            /// string.
            /// </summary>
            internal static string LoadMessageString(int token)
            {
                return (string) CBWsqJPwkGqgUVQfw9.EnPB0JXY1QSmD95uP9.uTyMIN5H8v(token);
            }
        }
    }
}
