/*
 * Builds a machine fingerprint string from up to four sources, and reads a single cached value
 * from WMI in two variants. ComputeFingerprint runs four sections in a fixed order: the current
 * user, the processor id, the BIOS version and the user name. Each section turns its source into
 * Unicode bytes, passes them to GetDeviceKey, and appends two bytes of the result formatted with
 * ResolveValue(6660). When a source is switched off, that section keys the fingerprint built so
 * far, so each later segment depends on every earlier one. The two WMI readers share one scan of
 * the class from ResolveValue(6682) and store their result in the CachedFlag/CachedValue pairs.
 */
using System.Management;

namespace HardwareIdentity
{
    internal sealed partial class BigMath
    {
        /// <summary>
        /// Each section reads bytes at index 3 and 11, and the fallback sections read as high as
        /// index 15, so GetDeviceKey must return at least 16 bytes. Every section but the last
        /// appends ResolveValue(3564) after its second byte, and the closing pair is appended with
        /// no separator. The result is a pure function of the four flags and the four source
        /// values. For example, with useProcessorId false, the second segment comes from bytes 15
        /// and 7 of the key of the first segment's text. Reordering the sections would therefore
        /// change every later segment.
        /// </summary>
        internal static string ComputeFingerprint(bool useCurrentUser, bool useProcessorId, bool useBiosVersion, bool useUserName)
        {
            string fingerprint = "";
            // This is set once, before the first GetDeviceKey call, so every key below is derived
            // under the same setting.
            SetMachineKeyStore(true);
            if (useCurrentUser)
            {
                byte[] userKey = (byte[])GetDeviceKey(GetEncodingBytes(GetUnicodeEncoding(), GetCurrentUser()));
                fingerprint = (string)ConcatStrings(fingerprint, userKey[3].ToString((string)ResolveValue(6660)));
                fingerprint = (string)ConcatThreeStrings(fingerprint, userKey[11].ToString((string)ResolveValue(6660)), ResolveValue(3564));
            }
            else
            {
                // When the user is not used, the text starts from this fixed value rather than
                // from empty. Any later fallback section that keys the running text then has a
                // non-empty input.
                fingerprint = (string)ResolveValue(6668);
            }

            if (useProcessorId)
            {
                byte[] processorKey = (byte[])GetDeviceKey(GetEncodingBytes(GetUnicodeEncoding(), GetProcessorId()));
                fingerprint = (string)ConcatStrings(fingerprint, processorKey[3].ToString((string)ResolveValue(6660)));
                fingerprint = (string)ConcatThreeStrings(fingerprint, processorKey[11].ToString((string)ResolveValue(6660)), ResolveValue(3564));
            }
            else
            {
                // When the processor id is off, the key comes from the text built so far. It takes
                // bytes 15 and 7, not 3 and 11, so this segment differs from one made by keying a
                // real source.
                byte[] textKey = (byte[])GetDeviceKey(GetEncodingBytes(GetUnicodeEncoding(), fingerprint));
                fingerprint = (string)ConcatStrings(fingerprint, textKey[15].ToString((string)ResolveValue(6660)));
                fingerprint = (string)ConcatThreeStrings(fingerprint, textKey[7].ToString((string)ResolveValue(6660)), ResolveValue(3564));
            }

            if (useBiosVersion)
            {
                byte[] biosKey = (byte[])GetDeviceKey(GetEncodingBytes(GetUnicodeEncoding(), GetBiosVersion()));
                fingerprint = (string)ConcatStrings(fingerprint, biosKey[3].ToString((string)ResolveValue(6660)));
                fingerprint = (string)ConcatThreeStrings(fingerprint, biosKey[11].ToString((string)ResolveValue(6660)), ResolveValue(3564));
            }
            else
            {
                // This fallback keys the running text, which now holds the first two segments, and
                // takes bytes 2 and 14.
                byte[] mixedKey = (byte[])GetDeviceKey(GetEncodingBytes(GetUnicodeEncoding(), fingerprint));
                fingerprint = (string)ConcatStrings(fingerprint, mixedKey[2].ToString((string)ResolveValue(6660)));
                fingerprint = (string)ConcatThreeStrings(fingerprint, mixedKey[14].ToString((string)ResolveValue(6660)), ResolveValue(3564));
            }

            if (useUserName)
            {
                byte[] userNameKey = (byte[])GetDeviceKey(GetEncodingBytes(GetUnicodeEncoding(), GetUserName()));
                fingerprint = (string)ConcatStrings(fingerprint, userNameKey[3].ToString((string)ResolveValue(6660)));
                fingerprint = (string)ConcatThreeStrings(fingerprint, userNameKey[11].ToString((string)ResolveValue(6660)), ResolveValue(3564));
            }
            else
            {
                // This fallback keys the first three segments and takes bytes 1 and 9.
                byte[] partialKey = (byte[])GetDeviceKey(GetEncodingBytes(GetUnicodeEncoding(), fingerprint));
                fingerprint = (string)ConcatStrings(fingerprint, partialKey[1].ToString((string)ResolveValue(6660)));
                fingerprint = (string)ConcatThreeStrings(fingerprint, partialKey[9].ToString((string)ResolveValue(6660)), ResolveValue(3564));
            }

            // The closing pair is keyed over the whole four-segment text. A change in any single
            // input therefore also changes these last two bytes.
            byte[] finalKey = (byte[])GetDeviceKey(GetEncodingBytes(GetUnicodeEncoding(), fingerprint));
            fingerprint = (string)ConcatStrings(fingerprint, finalKey[1].ToString((string)ResolveValue(6660)));
            fingerprint = (string)ConcatStrings(fingerprint, finalKey[9].ToString((string)ResolveValue(6660)));
            return fingerprint;
        }

        /// <summary>
        /// CachedFlag01 is set before the scan runs, so the WMI query happens at most once per
        /// process, even if it throws. A failed or empty scan is cached as "" and never retried.
        /// </summary>
        private static string ReadWmiPrimaryValue()
        {
            if (!CachedFlag01)
            {
                CachedFlag01 = true;
                try
                {
                    string address = string.Empty;
                    // Every instance of the class named by ResolveValue(6682) is enumerated. The
                    // first instance whose ResolveValue(6716) property survives all the rejection
                    // checks below supplies the value.
                    ManagementClass managementClass = new ManagementClass((string)ResolveValue(6682));
                    ManagementObjectCollection instances = (ManagementObjectCollection)GetManagementInstances(managementClass);
                    ManagementObjectCollection.ManagementObjectEnumerator enumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetCollectionEnumerator(instances);
                    try
                    {
                        while (MoveNextObject(enumerator))
                        {
                            ManagementObject item = (ManagementObject)GetCurrentObject(enumerator);
                            // Errors on a single instance are swallowed, so one unreadable item
                            // does not stop the search over the rest.
                            try
                            {
                                // A value is only taken from an instance whose ResolveValue(6716)
                                // property exists and is not null.
                                if (AreEqual(address, string.Empty)
                                    && GetPropertyByName(GetObjectProperties(item), ResolveValue(6716)) != null
                                    && GetPropertyValue(GetPropertyByName(GetObjectProperties(item), ResolveValue(6716))) != null)
                                {
                                    address = GetPropertyValue(GetPropertyByName(GetObjectProperties(item), ResolveValue(6716))).ToString();
                                    // A candidate is cleared if it contains ResolveValue(6742).
                                    if (GetStringLength(address) > 0 && IndexOfText(address, ResolveValue(6742)) >= 0)
                                    {
                                        address = "";
                                    }
                                    // A candidate is also cleared when the upper-cased
                                    // ResolveValue(6760) property contains ResolveValue(6782).
                                    // Only this primary reader applies that check.
                                    if (GetPropertyByName(GetObjectProperties(item), ResolveValue(6760)) != null
                                        && GetPropertyValue(GetPropertyByName(GetObjectProperties(item), ResolveValue(6760))) != null
                                        && IndexOfText(ToUpperText(GetPropertyValue(GetPropertyByName(GetObjectProperties(item), ResolveValue(6760))).ToString()), ResolveValue(6782)) >= 0)
                                    {
                                        address = "";
                                    }
                                    // A candidate is rejected if the ResolveValue(6804) property
                                    // equals either ResolveValue(6834) or ResolveValue(6844).
                                    if (GetPropertyByName(GetObjectProperties(item), ResolveValue(6804)) != null
                                        && GetPropertyValue(GetPropertyByName(GetObjectProperties(item), ResolveValue(6804))) != null)
                                    {
                                        if (AreEqual(GetPropertyValue(GetPropertyByName(GetObjectProperties(item), ResolveValue(6804))).ToString(), ResolveValue(6834)))
                                        {
                                            address = "";
                                        }
                                        if (AreEqual(GetPropertyValue(GetPropertyByName(GetObjectProperties(item), ResolveValue(6804))).ToString(), ResolveValue(6844)))
                                        {
                                            address = "";
                                        }
                                    }
                                    // The loop stops at the first candidate that is still
                                    // non-empty after all the checks. Otherwise the value is reset
                                    // to empty and the next instance is tried.
                                    if (GetStringLength(address) != 0)
                                    {
                                        break;
                                    }
                                    address = string.Empty;
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    finally
                    {
                        if (enumerator != null)
                        {
                            // The enumerator is disposed on every path out of the loop, including
                            // a break or an exception.
                            DisposeObject(enumerator);
                        }
                    }
                    if (AreEqual(address, string.Empty))
                    {
                        address = "";
                    }
                    CachedValue01 = address;
                    if (GetStringLength(CachedValue01) > 0)
                    {
                        // Only the text after the last backslash is kept. For example, "a\b\c"
                        // becomes "c", and a value with no backslash is kept whole.
                        string[] parts = (string[])SplitText(CachedValue01, new char[1] { '\\' });
                        CachedValue01 = parts[parts.Length - 1];
                    }
                }
                catch
                {
                    // A failure anywhere in the query leaves the cache as "", and the flag is
                    // already set, so "" is returned from then on.
                    CachedValue01 = "";
                }
            }
            return (string)CachedValue01;
        }

        /// <summary>
        /// This variant has its own flag and cache, CachedFlag02 and CachedValue02, so the two
        /// readers never share a result. It follows the same scan, reset and trimming rules as
        /// ReadWmiPrimaryValue.
        /// </summary>
        private static string ReadWmiSecondaryValue()
        {
            if (!CachedFlag02)
            {
                CachedFlag02 = true;
                try
                {
                    string address = string.Empty;
                    ManagementClass managementClass = new ManagementClass((string)ResolveValue(6682));
                    ManagementObjectCollection instances = (ManagementObjectCollection)GetManagementInstances(managementClass);
                    ManagementObjectCollection.ManagementObjectEnumerator enumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetCollectionEnumerator(instances);
                    try
                    {
                        while (MoveNextObject(enumerator))
                        {
                            ManagementObject item = (ManagementObject)GetCurrentObject(enumerator);
                            try
                            {
                                // The ResolveValue(6760)/ResolveValue(6782) rejection is absent
                                // here. An instance the primary reader skips for that reason can
                                // still supply this value, so the two results can differ on the
                                // same machine.
                                if (AreEqual(address, string.Empty)
                                    && GetPropertyByName(GetObjectProperties(item), ResolveValue(6716)) != null
                                    && GetPropertyValue(GetPropertyByName(GetObjectProperties(item), ResolveValue(6716))) != null)
                                {
                                    address = GetPropertyValue(GetPropertyByName(GetObjectProperties(item), ResolveValue(6716))).ToString();
                                    if (GetStringLength(address) > 0 && IndexOfText(address, ResolveValue(6742)) >= 0)
                                    {
                                        address = "";
                                    }
                                    if (GetPropertyByName(GetObjectProperties(item), ResolveValue(6804)) != null
                                        && GetPropertyValue(GetPropertyByName(GetObjectProperties(item), ResolveValue(6804))) != null)
                                    {
                                        if (AreEqual(GetPropertyValue(GetPropertyByName(GetObjectProperties(item), ResolveValue(6804))).ToString(), ResolveValue(6834)))
                                        {
                                            address = "";
                                        }
                                        if (AreEqual(GetPropertyValue(GetPropertyByName(GetObjectProperties(item), ResolveValue(6804))).ToString(), ResolveValue(6844)))
                                        {
                                            address = "";
                                        }
                                    }
                                    // The first instance that passes the ResolveValue(6742) and
                                    // ResolveValue(6804) checks ends the search. A rejected
                                    // instance resets the value to empty and the loop continues.
                                    if (GetStringLength(address) != 0)
                                    {
                                        break;
                                    }
                                    address = string.Empty;
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    finally
                    {
                        if (enumerator != null)
                        {
                            // The enumerator is always disposed, even when the loop exits early by
                            // break or by exception.
                            DisposeObject(enumerator);
                        }
                    }
                    if (AreEqual(address, string.Empty))
                    {
                        address = "";
                    }
                    CachedValue02 = address;
                    if (GetStringLength(CachedValue02) > 0)
                    {
                        // The value is trimmed to its last backslash-separated segment, as in the
                        // primary reader. An empty value skips this step and stays "".
                        string[] parts = (string[])SplitText(CachedValue02, new char[1] { '\\' });
                        CachedValue02 = parts[parts.Length - 1];
                    }
                }
                catch
                {
                    // Any exception in the query caches "", and because the flag is already set,
                    // this reader returns "" from then on.
                    CachedValue02 = "";
                }
            }
            return (string)CachedValue02;
        }
    }
}
