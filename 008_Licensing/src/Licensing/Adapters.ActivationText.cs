namespace Licensing
{
    internal sealed partial class Adapters
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ComposeTextFromFlagsA(bool includeProfile, bool includeDisk, bool includeBios, bool includeNetwork)
        {
            string text = "";
            if (includeProfile)
            {
                text = (string)LoadProfileRecord();
            }
            if (includeDisk)
            {
                if (StringLength(text) > 0)
                {
                    text = (string)ConcatStrings(text, LookupString(4170));
                }
                text = (string)ConcatStrings(text, LoadDiskRecord());
            }
            if (includeBios)
            {
                if (StringLength(text) > 0)
                {
                    text = (string)ConcatStrings(text, LookupString(4170));
                }
                text = (string)ConcatStrings(text, LoadBiosRecord());
            }
            if (includeNetwork)
            {
                if (StringLength(text) > 0)
                {
                    text = (string)ConcatStrings(text, LookupString(4170));
                }
                text = (string)ConcatStrings(text, LoadNetworkRecord());
            }
            return text;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ComposeTextFromFlagsB(bool includeProfile, bool includeDisk, bool includeBios, bool includeBoard)
        {
            string text = "";
            if (includeProfile)
            {
                text = (string)LoadProfileRecord();
            }
            if (includeDisk)
            {
                if (StringLength(text) > 0)
                {
                    text = (string)ConcatStrings(text, LookupString(4170));
                }
                text = (string)ConcatStrings(text, LoadDiskRecord());
            }
            if (includeBios)
            {
                if (StringLength(text) > 0)
                {
                    text = (string)ConcatStrings(text, LookupString(4170));
                }
                text = (string)ConcatStrings(text, LoadBiosRecord());
            }
            if (includeBoard)
            {
                if (StringLength(text) > 0)
                {
                    text = (string)ConcatStrings(text, LookupString(4170));
                }
                text = (string)ConcatStrings(text, LoadBoardRecord());
            }
            return text;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ComposeTextFromByteDigestsA(bool includeProfile, bool includeDisk, bool includeBios, bool includeOsVersion)
        {
            string text = "";
            byte[] digest;
            SetMachineKeyStore(true);
            if (includeProfile)
            {
                digest = (byte[])SerializeObject(EncodeString(GetUnicodeEncoding(), LoadProfileRecord()));
                text = (string)ConcatStrings(text, digest[3].ToString((string)LookupString(7266)));
                text = (string)ConcatThree(text, digest[11].ToString((string)LookupString(7266)), LookupString(4170));
            }
            else
            {
                text = (string)LookupString(7274);
            }
            if (includeDisk)
            {
                digest = (byte[])SerializeObject(EncodeString(GetUnicodeEncoding(), LoadDiskRecord()));
                text = (string)ConcatStrings(text, digest[3].ToString((string)LookupString(7266)));
                text = (string)ConcatThree(text, digest[11].ToString((string)LookupString(7266)), LookupString(4170));
            }
            else
            {
                digest = (byte[])SerializeObject(EncodeString(GetUnicodeEncoding(), text));
                text = (string)ConcatStrings(text, digest[15].ToString((string)LookupString(7266)));
                text = (string)ConcatThree(text, digest[7].ToString((string)LookupString(7266)), LookupString(4170));
            }
            if (includeBios)
            {
                digest = (byte[])SerializeObject(EncodeString(GetUnicodeEncoding(), LoadBiosRecord()));
                text = (string)ConcatStrings(text, digest[3].ToString((string)LookupString(7266)));
                text = (string)ConcatThree(text, digest[11].ToString((string)LookupString(7266)), LookupString(4170));
            }
            else
            {
                digest = (byte[])SerializeObject(EncodeString(GetUnicodeEncoding(), text));
                text = (string)ConcatStrings(text, digest[2].ToString((string)LookupString(7266)));
                text = (string)ConcatThree(text, digest[14].ToString((string)LookupString(7266)), LookupString(4170));
            }
            if (includeOsVersion)
            {
                digest = (byte[])SerializeObject(EncodeString(GetUnicodeEncoding(), GetOsVersion()));
                text = (string)ConcatStrings(text, digest[3].ToString((string)LookupString(7266)));
                text = (string)ConcatThree(text, digest[11].ToString((string)LookupString(7266)), LookupString(4170));
            }
            else
            {
                digest = (byte[])SerializeObject(EncodeString(GetUnicodeEncoding(), text));
                text = (string)ConcatStrings(text, digest[1].ToString((string)LookupString(7266)));
                text = (string)ConcatThree(text, digest[9].ToString((string)LookupString(7266)), LookupString(4170));
            }
            digest = (byte[])SerializeObject(EncodeString(GetUnicodeEncoding(), text));
            text = (string)ConcatStrings(text, digest[1].ToString((string)LookupString(7266)));
            text = (string)ConcatStrings(text, digest[9].ToString((string)LookupString(7266)));
            return text;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ComposeTextFromByteDigestsB(bool includeProfile, bool includeDisk, bool includeBios, bool includeCpu)
        {
            string text = "";
            byte[] digest;
            SetMachineKeyStore(true);
            if (includeProfile)
            {
                digest = (byte[])SerializeObject(EncodeString(GetUnicodeEncoding(), LoadProfileRecord()));
                text = (string)ConcatStrings(text, digest[3].ToString((string)LookupString(7266)));
                text = (string)ConcatThree(text, digest[11].ToString((string)LookupString(7266)), LookupString(4170));
            }
            else
            {
                text = (string)LookupString(7274);
            }
            if (includeDisk)
            {
                digest = (byte[])SerializeObject(EncodeString(GetUnicodeEncoding(), LoadDiskRecord()));
                text = (string)ConcatStrings(text, digest[3].ToString((string)LookupString(7266)));
                text = (string)ConcatThree(text, digest[11].ToString((string)LookupString(7266)), LookupString(4170));
            }
            else
            {
                digest = (byte[])SerializeObject(EncodeString(GetUnicodeEncoding(), text));
                text = (string)ConcatStrings(text, digest[15].ToString((string)LookupString(7266)));
                text = (string)ConcatThree(text, digest[7].ToString((string)LookupString(7266)), LookupString(4170));
            }
            if (includeBios)
            {
                digest = (byte[])SerializeObject(EncodeString(GetUnicodeEncoding(), LoadBiosRecord()));
                text = (string)ConcatStrings(text, digest[3].ToString((string)LookupString(7266)));
                text = (string)ConcatThree(text, digest[11].ToString((string)LookupString(7266)), LookupString(4170));
            }
            else
            {
                digest = (byte[])SerializeObject(EncodeString(GetUnicodeEncoding(), text));
                text = (string)ConcatStrings(text, digest[2].ToString((string)LookupString(7266)));
                text = (string)ConcatThree(text, digest[14].ToString((string)LookupString(7266)), LookupString(4170));
            }
            if (includeCpu)
            {
                digest = (byte[])SerializeObject(EncodeString(GetUnicodeEncoding(), GetCpuName()));
                text = (string)ConcatStrings(text, digest[3].ToString((string)LookupString(7266)));
                text = (string)ConcatThree(text, digest[11].ToString((string)LookupString(7266)), LookupString(4170));
            }
            else
            {
                digest = (byte[])SerializeObject(EncodeString(GetUnicodeEncoding(), text));
                text = (string)ConcatStrings(text, digest[1].ToString((string)LookupString(7266)));
                text = (string)ConcatThree(text, digest[9].ToString((string)LookupString(7266)), LookupString(4170));
            }
            digest = (byte[])SerializeObject(EncodeString(GetUnicodeEncoding(), text));
            text = (string)ConcatStrings(text, digest[1].ToString((string)LookupString(7266)));
            text = (string)ConcatStrings(text, digest[9].ToString((string)LookupString(7266)));
            return text;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ComposeTextFromByteDigestsC(bool includeProfile, bool includeDisk, bool includeBios, bool includeMachineName)
        {
            string text = "";
            byte[] digest;
            SetMachineKeyStore(true);
            if (includeProfile)
            {
                digest = (byte[])SerializeObject(EncodeString(GetUnicodeEncoding(), LoadProfileRecord()));
                text = (string)ConcatStrings(text, digest[3].ToString((string)LookupString(7266)));
                text = (string)ConcatThree(text, digest[11].ToString((string)LookupString(7266)), LookupString(4170));
            }
            else
            {
                text = (string)LookupString(7274);
            }
            if (includeDisk)
            {
                digest = (byte[])SerializeObject(EncodeString(GetUnicodeEncoding(), LoadDiskRecord()));
                text = (string)ConcatStrings(text, digest[3].ToString((string)LookupString(7266)));
                text = (string)ConcatThree(text, digest[11].ToString((string)LookupString(7266)), LookupString(4170));
            }
            else
            {
                digest = (byte[])SerializeObject(EncodeString(GetUnicodeEncoding(), text));
                text = (string)ConcatStrings(text, digest[15].ToString((string)LookupString(7266)));
                text = (string)ConcatThree(text, digest[7].ToString((string)LookupString(7266)), LookupString(4170));
            }
            if (includeBios)
            {
                digest = (byte[])SerializeObject(EncodeString(GetUnicodeEncoding(), LoadBiosRecord()));
                text = (string)ConcatStrings(text, digest[3].ToString((string)LookupString(7266)));
                text = (string)ConcatThree(text, digest[11].ToString((string)LookupString(7266)), LookupString(4170));
            }
            else
            {
                digest = (byte[])SerializeObject(EncodeString(GetUnicodeEncoding(), text));
                text = (string)ConcatStrings(text, digest[2].ToString((string)LookupString(7266)));
                text = (string)ConcatThree(text, digest[14].ToString((string)LookupString(7266)), LookupString(4170));
            }
            if (includeMachineName)
            {
                digest = (byte[])SerializeObject(EncodeString(GetUnicodeEncoding(), GetMachineName()));
                text = (string)ConcatStrings(text, digest[3].ToString((string)LookupString(7266)));
                text = (string)ConcatThree(text, digest[11].ToString((string)LookupString(7266)), LookupString(4170));
            }
            else
            {
                digest = (byte[])SerializeObject(EncodeString(GetUnicodeEncoding(), text));
                text = (string)ConcatStrings(text, digest[1].ToString((string)LookupString(7266)));
                text = (string)ConcatThree(text, digest[9].ToString((string)LookupString(7266)), LookupString(4170));
            }
            digest = (byte[])SerializeObject(EncodeString(GetUnicodeEncoding(), text));
            text = (string)ConcatStrings(text, digest[1].ToString((string)LookupString(7266)));
            text = (string)ConcatStrings(text, digest[9].ToString((string)LookupString(7266)));
            return text;
        }
    }
}
