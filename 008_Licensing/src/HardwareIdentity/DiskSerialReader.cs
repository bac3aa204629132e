/*
 * Returns a storage serial number by probing up to 16 device paths and sending each an
 * IOCTL_STORAGE_QUERY_PROPERTY request. The first non-empty serial found is returned. A fixed
 * fallback string is returned when no device yields one or an exception occurs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Management;

namespace HardwareIdentity
{
    internal sealed partial class BigMath
    {

        internal class DiskSerialReader
        {

            [DllImport("kernel32.dll")]
            private static extern IntPtr CreateFile(string fileName, uint desiredAccess, int shareMode, IntPtr securityAttributes, int creationDisposition, int flagsAndAttributes, IntPtr templateFile);

            [DllImport("kernel32.dll")]
            private static extern bool CloseHandle(IntPtr handle);

            [DllImport("kernel32.dll", SetLastError = true)]
            internal static extern bool DeviceIoControl(IntPtr device, uint ioControlCode, IntPtr inBuffer, uint inBufferSize, [Out()] IntPtr outBuffer, uint outBufferSize, ref uint bytesReturned, IntPtr overlapped);

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static string ReadDiskSerial()
            {
                // The constant is passed to DeviceIoControl as the control code.
                const uint IOCTL_STORAGE_QUERY_PROPERTY = 0x002D1400;
                string devicePath = string.Empty;
                IntPtr handle = default;
                StorageQuery query = default;
                uint querySize = 0;
                IntPtr queryBuffer = default;
                IntPtr outBuffer = default;
                uint bytesReturned = 0;
                StorageDescriptor descriptor = default;
                long outAddress = default;
                string serial = string.Empty;
                try
                {
                    // Indices 0 to 15 are tried in order, and the loop stops at the first device
                    // that reports a non-empty serial.
                    for (int driveIndex = 0; driveIndex < 16; driveIndex++)
                    {
                        devicePath = (string)LoadString(7856) + driveIndex.ToString();
                        if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                        {
                            // On platforms other than Win32NT, the same fixed path is opened on
                            // every pass with share mode 0 and creation disposition 1.
                            handle = CreateFile((string)LoadString(7894), 0, 0, IntPtr.Zero, 1, 0, IntPtr.Zero);
                        }
                        else
                        {
                            // Access is 0, share mode is 3 and disposition is 3; the handle is
                            // used only to send the query.
                            handle = CreateFile(devicePath, 0, 3, IntPtr.Zero, 3, 0, IntPtr.Zero);
                        }
                        // -1 is the invalid-handle value, so devices that fail to open are
                        // skipped.
                        if (handle.ToInt32() == -1)
                        {
                            CloseHandle(handle);
                            continue;
                        }
                        query = default(StorageQuery);
                        // Both query fields are left at their zero enum values before the struct
                        // is copied into unmanaged memory.
                        query.jyHFz2Zj8t = default(StorageAccessMode);
                        query.We3cEABlyy = default(StorageQueryType);
                        querySize = (uint)Marshal.SizeOf(typeof(StorageQuery));
                        queryBuffer = Marshal.AllocHGlobal((int)querySize);
                        Marshal.StructureToPtr(query, queryBuffer, true);
                        outBuffer = Marshal.AllocHGlobal(1024);
                        bytesReturned = 0;
                        if (DeviceIoControl(handle, IOCTL_STORAGE_QUERY_PROPERTY, queryBuffer, querySize, outBuffer, 1024, ref bytesReturned, IntPtr.Zero))
                        {
                            descriptor = (StorageDescriptor)Marshal.PtrToStructure(outBuffer, typeof(StorageDescriptor));
                            outAddress = outBuffer.ToInt64();
                            serial = string.Empty;
                            // IOqFLO9tBk holds a byte offset from the start of outBuffer. For
                            // example, an offset of 64 reads an ANSI string starting at
                            // outBuffer+64, and 0 means no serial is present.
                            if (descriptor.IOqFLO9tBk != 0)
                            {
                                serial = Marshal.PtrToStringAnsi(new IntPtr(outAddress + descriptor.IOqFLO9tBk));
                            }
                            // The buffers and handle are freed here as well, because the early
                            // return skips the cleanup at the end of the loop body.
                            if (serial != null && serial.Length > 0)
                            {
                                Marshal.FreeHGlobal(outBuffer);
                                Marshal.FreeHGlobal(queryBuffer);
                                CloseHandle(handle);
                                return serial;
                            }
                        }
                        Marshal.FreeHGlobal(outBuffer);
                        Marshal.FreeHGlobal(queryBuffer);
                        CloseHandle(handle);
                    }
                }
                catch
                {
                }
                // Reached when all 16 attempts fail or anything throws; the catch leaves no error
                // visible to the caller.
                return (string)LoadString(7922);
            }

            /// <summary>
            /// Returns an object from a shared id lookup, and callers cast it to string.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object LoadString(int id)
            {
                return global::CryptoProviderHub.IntegerBoxer.TySo1g4HKa(id);
            }
        }
    }
}
