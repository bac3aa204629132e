/*
 * Declares the Windows GetAdaptersInfo call, which fills an unmanaged buffer with adapter records
 * and reports the needed size by reference.
 */
using System;
using System.Runtime.InteropServices;

namespace App.Collections
{
	internal sealed partial class CipherHelper
    {
        internal partial class AdapterMacReader
        {
            [DllImport("iphlpapi.dll", EntryPoint = "GetAdaptersInfo", CharSet = CharSet.Ansi)]
            public static extern int GetAdaptersInfo(IntPtr buffer, ref long size);
		}
	}
}
