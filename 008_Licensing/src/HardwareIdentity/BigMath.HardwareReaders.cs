/*
 * Reads machine values through WMI queries and classes, plus one registry call, and caches each in
 * its own CachedFlagNN and CachedValueNN pair so later calls skip the work once the flag is set.
 * Every query string and property name comes from ResolveValue by number. Two readers share a
 * two-stage lookup: they filter instances of one query and collect a key property, then search a
 * second query's instances for those keys. Three readers take the first non-empty property value
 * from a class's instances. Exceptions are swallowed and become an empty result or a fallback
 * value.
 */
using System.Collections;
using System.Management;

namespace HardwareIdentity
{
    internal sealed partial class BigMath
    {
        #region Private methods

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string ReadDeviceSerialNumber()
        {
            if (CachedFlag03)
            {
                return (string)CachedValue03;
            }
            // The flag is raised before any WMI work, so a failed or fruitless lookup is not
            // repeated; later calls just return whatever CachedValue03 then holds.
            CachedFlag03 = true;
            try
            {
                ArrayList arrayList = new ArrayList();
                ManagementObjectCollection instances = new ManagementObjectSearcher((string)ResolveValue(3768)).Get();
                foreach (ManagementObject moProcessor in instances)
                {
                    // Instances without the ResolveValue(6856) property are skipped, because that
                    // value is the key gathered for the second stage.
                    if (GetWmiProperty(moProcessor, ResolveValue(6856)) == null)
                    {
                        continue;
                    }
                    object kind = GetWmiProperty(moProcessor, ResolveValue(6804));
                    // An instance stays only if property 6804 exists and AreNotEqual holds against
                    // both ResolveValue(6834) and ResolveValue(6844); failing either comparison
                    // skips it.
                    if (kind == null || !AreNotEqual(kind.ToString(), ResolveValue(6834)) || !AreNotEqual(kind.ToString(), ResolveValue(6844)))
                    {
                        continue;
                    }
                    object manufacturer = GetWmiProperty(moProcessor, ResolveValue(6760));
                    // A null 6760 value does not exclude the instance; only a value matching
                    // ResolveValue(6876) does.
                    if (manufacturer != null && AreEqual(manufacturer.ToString(), ResolveValue(6876)))
                    {
                        continue;
                    }
                    object serialNumber = GetWmiProperty(moProcessor, ResolveValue(4112));
                    // Emptiness is tested on the trimmed text but the first character on the raw
                    // text, so a raw value of "  X" passes and is returned as "X".
                    if (serialNumber != null && !AreEqual(TrimText(serialNumber.ToString()), string.Empty) && GetCharAt(serialNumber.ToString(), 0) != CharFromInt(31))
                    {
                        CachedValue03 = TrimText(serialNumber.ToString());
                        return (string)CachedValue03;
                    }
                    // Reached only when the instance had no usable 4112 value, so its 6856 key is
                    // kept for the second query.
                    arrayList.Add(GetWmiProperty(moProcessor, ResolveValue(6856)).ToString());
                }
                // Second stage: for each collected key, in collection order, the first matching
                // instance of the ResolveValue(6910) query with a usable 4112 value supplies the
                // result.
                instances = new ManagementObjectSearcher((string)ResolveValue(6910)).Get();
                IEnumerator enumerator2 = arrayList.GetEnumerator();
                while (enumerator2.MoveNext())
                {
                    string localProcessorID = (string)enumerator2.Current;
                    // Scanning for a key continues past instances whose 6980 property differs or
                    // whose 4112 value is null.
                    foreach (ManagementObject mo in instances)
                    {
                        object deviceId = GetWmiProperty(mo, ResolveValue(6980));
                        if (deviceId == null || !AreEqual(deviceId.ToString(), localProcessorID))
                        {
                            continue;
                        }
                        object biosIdentificationCode = GetWmiProperty(mo, ResolveValue(4112));
                        if (biosIdentificationCode == null)
                        {
                            continue;
                        }
                        // An empty value or one starting with CharFromInt(31) abandons this key
                        // and moves to the next one. The check is on untrimmed text, so a value of
                        // " " gets past it and yields "".
                        if (AreEqual(biosIdentificationCode.ToString(), string.Empty) || GetCharAt(biosIdentificationCode.ToString(), 0) == CharFromInt(31))
                        {
                            break;
                        }
                        // Only this reader passes the trimmed value through ReplaceText, with
                        // ResolveValue(6004) and ResolveValue(3688).
                        CachedValue03 = ReplaceText(TrimText(biosIdentificationCode.ToString()), ResolveValue(6004), ResolveValue(3688));
                        return (string)CachedValue03;
                    }
                }
            }
            catch
            {
                // Any exception in either stage caches an empty string.
                CachedValue03 = "";
            }
            // Reached after an exception or when no instance in either stage gives a value.
            return "";
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetCachedResultB()
        {
            if (!CachedFlag04)
            {
                // Set before the call, so GetRegistryKey runs at most once, even if it throws.
                CachedFlag04 = true;
                try
                {
                    CachedValue04 = GetRegistryKey();
                }
                catch
                {
                    // On an exception the ResolveValue(6990) value is cached instead. The cast on
                    // return expects either result to be a string.
                    CachedValue04 = ResolveValue(6990);
                }
            }
            return (string)CachedValue04;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string ReadNetworkAdapterId()
        {
            if (CachedFlag05)
            {
                return (string)CachedValue05;
            }
            CachedFlag05 = true;
            try
            {
                // Unlike ReadDeviceSerialNumber, the first stage has no 6760 filter and never
                // returns early. It collects the key of every instance that passes the 6804
                // checks.
                ArrayList arrayList = new ArrayList();
                ManagementObjectCollection instances = new ManagementObjectSearcher((string)ResolveValue(3768)).Get();
                foreach (ManagementObject moProcessor in instances)
                {
                    if (GetWmiProperty(moProcessor, ResolveValue(6856)) == null)
                    {
                        continue;
                    }
                    object kind = GetWmiProperty(moProcessor, ResolveValue(6804));
                    if (kind == null || !AreNotEqual(kind.ToString(), ResolveValue(6834)) || !AreNotEqual(kind.ToString(), ResolveValue(6844)))
                    {
                        continue;
                    }
                    arrayList.Add(GetWmiProperty(moProcessor, ResolveValue(6856)).ToString());
                }
                instances = new ManagementObjectSearcher((string)ResolveValue(6910)).Get();
                IEnumerator enumerator2 = arrayList.GetEnumerator();
                while (enumerator2.MoveNext())
                {
                    string localProcessorID = (string)enumerator2.Current;
                    foreach (ManagementObject mo in instances)
                    {
                        object deviceId = GetWmiProperty(mo, ResolveValue(6980));
                        if (deviceId == null || !AreEqual(deviceId.ToString(), localProcessorID))
                        {
                            continue;
                        }
                        object biosIdentificationCode = GetWmiProperty(mo, ResolveValue(4112));
                        if (biosIdentificationCode == null)
                        {
                            continue;
                        }
                        if (AreEqual(biosIdentificationCode.ToString(), string.Empty) || GetCharAt(biosIdentificationCode.ToString(), 0) == CharFromInt(31))
                        {
                            break;
                        }
                        // The trimmed value is returned without the ReplaceText step that
                        // ReadDeviceSerialNumber applies.
                        CachedValue05 = TrimText(biosIdentificationCode.ToString());
                        return (string)CachedValue05;
                    }
                }
            }
            catch
            {
                CachedValue05 = "";
            }
            return "";
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string ReadProcessorId()
        {
            // The loop body runs at most once, because the flag is set unconditionally at the end
            // of the pass.
            while (!CachedFlag06)
            {
                try
                {
                    string mac = string.Empty;
                    ManagementObjectCollection instances = new ManagementClass((string)ResolveValue(6592)).GetInstances();
                    foreach (ManagementObject mo in instances)
                    {
                        if (!AreEqual(mac, string.Empty))
                        {
                            break;
                        }
                        try
                        {
                            // Reads property 3720 of each ResolveValue(6592) instance in turn. An
                            // exception while reading one instance is swallowed, so that instance
                            // is skipped.
                            mac = GetPropertyValue(GetPropertyByName(GetObjectProperties(mo), ResolveValue(3720))).ToString();
                            // The first non-empty value ends the search. An empty one is reset so
                            // the next instance is tried.
                            if (GetStringLength(mac) != 0)
                            {
                                break;
                            }
                            mac = string.Empty;
                        }
                        catch
                        {
                        }
                    }
                    // This assignment sits inside the outer try, so an exception from creating or
                    // enumerating the class leaves CachedValue06 unchanged.
                    CachedValue06 = mac;
                }
                catch
                {
                }
                CachedFlag06 = true;
            }
            // Normalises any empty cached value to "" before the cast and return.
            if (AreEqual(CachedValue06, string.Empty))
            {
                CachedValue06 = "";
            }
            return (string)CachedValue06;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string ReadComponentSerialNumber()
        {
            string text;
            if (!CachedFlag07)
            {
                // Flag and text are set before the try, so a later call returns the cached value
                // rather than searching again.
                CachedFlag07 = true;
                text = string.Empty;
                try
                {
                    if (AreEqual(text, string.Empty))
                    {
                        ManagementObjectCollection instances = new ManagementClass((string)ResolveValue(7024)).GetInstances();
                        foreach (ManagementObject mo in instances)
                        {
                            if (!AreEqual(text, string.Empty))
                            {
                                break;
                            }
                            try
                            {
                                // Same first-non-empty search as ReadProcessorId, over
                                // ResolveValue(7024) instances and property 4112, with each
                                // instance's exceptions swallowed.
                                string text2 = GetPropertyValue(GetPropertyByName(GetObjectProperties(mo), ResolveValue(4112))).ToString();
                                text = text2;
                                if (GetStringLength(text) != 0)
                                {
                                    break;
                                }
                                text = string.Empty;
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                catch
                {
                }
                // Unlike ReadProcessorId, this assignment is outside the try. CachedValue07 is
                // therefore set on every first call, to empty if enumeration throws before a value
                // is found.
                CachedValue07 = text;
            }
            if (AreEqual(CachedValue07, string.Empty))
            {
                CachedValue07 = "";
            }
            string result = (string)CachedValue07;
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string ReadBiosVersion()
        {
            while (!CachedFlag08)
            {
                try
                {
                    string text = string.Empty;
                    ManagementObjectCollection instances = new ManagementClass((string)ResolveValue(3968)).GetInstances();
                    foreach (ManagementObject mo in instances)
                    {
                        if (!AreEqual(text, string.Empty))
                        {
                            break;
                        }
                        try
                        {
                            // Only instances whose 7066 property is true are used. The bool cast
                            // throws for a non-bool value, and the inner catch turns that into a
                            // skip.
                            if (GetWmiProperty(mo, ResolveValue(7066)) != null && (bool)GetWmiProperty(mo, ResolveValue(7066)))
                            {
                                if (GetWmiProperty(mo, ResolveValue(3920)) != null)
                                {
                                    text = GetWmiProperty(mo, ResolveValue(3920)).ToString();
                                    // The 3920 value passes through ReplaceText with
                                    // ResolveValue(7088) and ResolveValue(2136). If the result is
                                    // empty, the loop goes on to the next instance.
                                    text = (string)ReplaceText(text, ResolveValue(7088), ResolveValue(2136));
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    // Assigned inside the outer try, so a class-level exception leaves
                    // CachedValue08 unchanged while the flag is still set below.
                    CachedValue08 = text;
                }
                catch
                {
                }
                CachedFlag08 = true;
            }
            // Any empty cached result is normalised to "" before it is returned.
            if (AreEqual(CachedValue08, string.Empty))
            {
                CachedValue08 = "";
            }
            return (string)CachedValue08;
        }
        #endregion
    }
}
