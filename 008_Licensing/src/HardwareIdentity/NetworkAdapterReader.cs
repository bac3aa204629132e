/*
 * Lists the hardware address of each network adapter reported by GetAdaptersInfo. The adapter
 * records are copied into an unmanaged buffer, and each record's address bytes are formatted and
 * joined into one string per adapter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace HardwareIdentity
{
    internal sealed partial class BigMath
    {

        internal partial class NetworkAdapterReader
        {

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static string[] ReadMacAddresses()
            {
                List<string> addresses = new List<string>();
                string address = string.Empty;
                IntPtr ptrA = default;
                int result = default(int);
                IntPtr current = default;
                AdapterAddressInfo info = default;
                int index = 0;
                try
                {
                    // The first call uses a buffer the size of a single record. A result of 111
                    // makes the code grow the buffer to the length written back into pOutBufLen
                    // and call once more.
                    long pOutBufLen = Marshal.SizeOf(typeof(AdapterAddressInfo));
                    ptrA = Marshal.AllocHGlobal((IntPtr)pOutBufLen);
                    result = GetAdaptersInfo(ptrA, ref pOutBufLen);
                    if (result == 111)
                    {
                        ptrA = Marshal.ReAllocHGlobal((IntPtr)ptrA, new IntPtr(pOutBufLen));
                        result = GetAdaptersInfo(ptrA, ref pOutBufLen);
                    }
                    // Any other non-zero result returns an empty array.
                    if (result != 0)
                    {
                        Marshal.FreeHGlobal(ptrA);
                        return addresses.ToArray();
                    }
                    current = ptrA;
                    // The records form a chain: eXLF3UeWa8 points to the next one, and the walk
                    // ends at a zero pointer.
                    while (current != IntPtr.Zero)
                    {
                        info = (AdapterAddressInfo)Marshal.PtrToStructure(current, typeof(AdapterAddressInfo));
                        address = string.Empty;
                        // Only the first CeDF1WkEYr bytes are used. For example, a length of 6
                        // joins six formatted bytes, and a length of 0 adds an empty string.
                        for (index = 0; index < info.CeDF1WkEYr; index++)
                        {
                            address += info.z9XFIlPR0G[index].ToString((string)LoadString(6660));
                        }
                        addresses.Add(address);
                        current = info.eXLF3UeWa8;
                    }
                    Marshal.FreeHGlobal(ptrA);
                }
                catch
                {
                }

                // After an exception, the caller gets the addresses collected before the failure.
                return addresses.ToArray();
            }

            /// <summary>
            /// Works the same way as the lookup helper in DiskSerialReader, with callers casting
            /// the result to string.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object LoadString(int id)
            {
                return global::CryptoProviderHub.IntegerBoxer.TySo1g4HKa(id);
            }

        }
    }
}
