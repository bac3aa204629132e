using System.Runtime.CompilerServices;

namespace Licensing
{
    internal sealed partial class Adapters
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadProfileRecord()
        {
            return ReadManagementClassValue();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadSessionRecord()
        {
            return ReadBaseboardSerial();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadAccountRecord()
        {
            return ReadRegistryValue();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadDeviceRecord()
        {
            return ReadSecondaryValue();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadNetworkRecord()
        {
            return GetFallbackValue();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadDiskRecord()
        {
            return ReadSystemUuid();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadBiosRecord()
        {
            return BuildCombinedKey();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadBoardRecord()
        {
            return GetDriveName();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMachineKeyStore(bool useMachineStore)
        {
            System.Security.Cryptography.RSACryptoServiceProvider.UseMachineKeyStore = useMachineStore;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SerializeObject(object value)
        {
            return Codec.ResourceLookup.muHgiEVV8Q(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOsVersion()
        {
            return GetDeviceName();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCpuName()
        {
            return GetMatchedSerialNumber();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMachineName()
        {
            return pH1puTene9();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object left, object right)
        {
            return (string)left == (string)right;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object text, object value)
        {
            return ((string)text).IndexOf((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToUpperText(object text)
        {
            return ((string)text).ToUpper();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitText(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RunWmiQuery(object searcher)
        {
            return ((System.Management.ManagementObjectSearcher)searcher).Get();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWmiProperty(object managementObject, object propertyName)
        {
            return ((System.Management.ManagementBaseObject)managementObject)[(string)propertyName];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringNotEquals(object left, object right)
        {
            return (string)left != (string)right;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimText(object text)
        {
            return ((string)text).Trim();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char IntToChar(int value)
        {
            return System.Convert.ToChar(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddToList(object list, object item)
        {
            return ((System.Collections.ArrayList)list).Add(item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetListEnumerator(object list)
        {
            return ((System.Collections.ArrayList)list).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorCurrent(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNextItem(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCachedValue()
        {
            return Adapters.DiskSerialReader.GetDiskSerialNumber();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RunWmiSearch(object searcher)
        {
            return ((System.Management.ManagementObjectSearcher)searcher).Get();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPooledValue()
        {
            return Adapters.SessionProvider.n2qVNBo01a();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRecordValue()
        {
            return ReadHostInfo();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStoredValue()
        {
            return IuxpcFZLmj();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLocalValue()
        {
            return pEbp6PMTp2();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object parts)
        {
            return string.Concat((string[])parts);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRemoteValue()
        {
            return pyIpiZYYua();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTempValue()
        {
            return vlEpaGt8L8();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultValue()
        {
            return OyGpv7ll52();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringText(object text, int startIndex, int length)
        {
            return ((string)text).Substring(startIndex, length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static byte ParseByte(object text)
        {
            return System.Convert.ToByte((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static byte IntToByte(int value)
        {
            return System.Convert.ToByte(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStreamPosition(object stream, long position)
        {
            ((System.IO.Stream)stream).Position = position;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadProtectedBlock(object instance, object stream, bool flag)
        {
            return ((Adapters)instance).DecryptStreamWithDerivedKey((System.IO.MemoryStream)stream, flag);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ParseInt(object text)
        {
            return System.Convert.ToInt32((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadEncryptedBlock(object instance, object stream, bool flag)
        {
            return ((Adapters)instance).DecryptMemoryStream((System.IO.MemoryStream)stream, flag);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ForwardToEncode(object value)
        {
            return BytesToHex(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object WriteEncryptedBlock(object instance, object stream, object key, bool flag)
        {
            return ((Adapters)instance).EncryptStream((System.IO.MemoryStream)stream, (byte[])key, flag);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ForwardToHelper(object value)
        {
            return tVNpr9SU7t(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FromBase64Text(object text)
        {
            return System.Convert.FromBase64String((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ProcessBlockWithMode(object instance, object stream, object key, bool flag)
        {
            return ((Adapters)instance).MwLp9lItr3((System.IO.MemoryStream)stream, (byte[])key, flag);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatObjects(object first, object second)
        {
            return string.Concat(first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char ByteToChar(byte value)
        {
            return System.Convert.ToChar(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunMaintenance()
        {
            AppHost.CleanupHelper.kLjw4iIsCLsZtxc4lksN0j();
        }

        internal partial class KeyBuilder
        {
            internal static object cachedHandle;
            internal static bool IsInitialized;
            internal static bool IsReady;
            internal static bool isPending;
            internal static bool IsEnabled;
            private static object cachedKey;
            private static object cachedSource;
            private static object cachedBuffer;
            private static object cachedState;
            private static bool isCompleted;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static string BuildHeaderText()
            {
                return (string)XCQgUlr4D8ZAbiJNEJy(7742);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static string ComposeKeyA(bool first, bool second, bool third, bool fourth)
            {
                return (string)vCgY7nrqAPA4x5iB1ir(first, second, third, fourth);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static string ComposeKeyB(bool first, bool second, bool third, bool fourth)
            {
                return (string)ArweJ1rSd2gkg0PxTCw(first, second, third, fourth);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static string ComposeKeyC(bool first, bool second, bool third, bool fourth)
            {
                return (string)AxrhOhrjrKUhnYPbY4Y(first, second, third, fourth);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private KeyBuilder()
            {
                nSrmPOrDwU0Rm6fdWBu();
                liBGDurwsaXXMFws8lV(this);
            }
        }
    }
}
