/*
 * The members that Adapters.ActivationText.cs (the activation-text composers, reached from
 * TrialLicensing.LicenseState.BuildOptionsString) calls. The rest of the Adapters runtime stays
 * out of the build (its readers and crypto members are defined nowhere). The hardware records it
 * read through WMI are not rebuilt: each reads as empty, as the runtime's own readers answer
 * when their query fails (there is no WMI under Mono).
 */
using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;

namespace Licensing
{
    internal sealed partial class Adapters
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupString(int id) { return Codec.ResourceLookup.GetString(id); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second) { return (string)first + (string)second; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object first, object second, object third) { return string.Concat((string)first, (string)second, (string)third); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object EncodeString(object encoding, object text) { return ((Encoding)encoding).GetBytes((string)text); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUnicodeEncoding() { return Encoding.Unicode; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int StringLength(object text) { return ((string)text).Length; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMachineKeyStore(bool useMachineStore) { RSACryptoServiceProvider.UseMachineKeyStore = useMachineStore; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SerializeObject(object value) { return Codec.ResourceLookup.muHgiEVV8Q(value); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMachineName() { return Environment.MachineName; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOsVersion() { return Environment.OSVersion.VersionString; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCpuName() { return ""; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadProfileRecord() { return ""; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadDiskRecord() { return ""; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadBiosRecord() { return ""; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadNetworkRecord() { return ""; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadBoardRecord() { return ""; }
    }
}
