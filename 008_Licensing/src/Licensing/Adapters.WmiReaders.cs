/*
 * Reads identifying text from WMI instances, and each reader caches its result the first time it
 * runs. A ready flag is set before the query starts, so the first call decides the stored value
 * and later calls return it without querying again, even when that first attempt failed.
 * GetDriveName and GetDeviceName walk the same WMI class, skip instances whose properties match
 * looked-up exclusion strings, and keep the last backslash-separated segment of the first name
 * that survives. GetSearchResult takes a serial straight from a first query or, failing that,
 * matches identifiers it collected against a second query. GetFallbackValue wraps GetCachedValue
 * and substitutes a looked-up string if that call throws.
 */
namespace Licensing
{
    using System;
    using System.Collections;
    using System.Management;
    using System.Runtime.CompilerServices;

    internal sealed partial class Adapters
    {
        /// <summary>
        /// Returns the name of the first instance of the looked-up WMI class that passes every
        /// filter, cut to its last backslash segment. It returns an empty string when no instance
        /// passes or when the query throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetDriveName()
        {
            if (!cachedReady0)
            {
                // The flag is set before the query runs, so after an exception the method is still
                // marked ready and later calls return the empty value the catch stored; there is
                // no retry.
                cachedReady0 = true;
                try
                {
                    string str = string.Empty;
                    // The enumerator is disposed in the finally below, whether the loop completes,
                    // breaks or throws.
                    ManagementObjectCollection.ManagementObjectEnumerator enumerator = new ManagementClass((string)LookupString(0x1c78)).GetInstances().GetEnumerator();
                    try
                    {
                        while (enumerator.MoveNext())
                        {
                            ManagementObject current = (ManagementObject) enumerator.Current;
                            // An error while reading one instance is swallowed, so the scan moves
                            // on to the next instance instead of abandoning the whole query.
                            try
                            {
                                // Because str is reset to empty whenever an instance is rejected,
                                // this guard holds on every pass that reaches it; the loop ends
                                // through the break once a name survives.
                                if (str == string.Empty)
                                {
                                    PropertyData name = current.Properties[(string)LookupString(0x1c9a)];
                                    if (name == null || name.Value == null)
                                    {
                                        // An instance without this property, or with a null value
                                        // for it, is skipped and leaves str empty.
                                        continue;
                                    }
                                    str = name.Value.ToString();
                                    // A name containing the looked-up substring is rejected, and
                                    // this test is case-sensitive.
                                    if (str.Length > 0 && str.IndexOf((string)LookupString(0x1cb4)) >= 0)
                                    {
                                        str = "";
                                    }
                                    PropertyData type = current.Properties[(string)LookupString(0x1cc6)];
                                    // This property is upper-cased before the substring test, so
                                    // the match here ignores case, unlike the name test above.
                                    if (type != null && type.Value != null && type.Value.ToString().ToUpper().IndexOf((string)LookupString(0x1cdc)) >= 0)
                                    {
                                        str = "";
                                    }
                                    PropertyData kind = current.Properties[(string)LookupString(0x1cf2)];
                                    if (kind != null && kind.Value != null)
                                    {
                                        // Either of two exact values of this property rejects the
                                        // instance; string equality here is ordinal and
                                        // case-sensitive.
                                        if (kind.Value.ToString() == (string)LookupString(0x1d10))
                                        {
                                            str = "";
                                        }
                                        if (kind.Value.ToString() == (string)LookupString(0x1d1a))
                                        {
                                            str = "";
                                        }
                                    }
                                    // A name that no filter cleared ends the search, and later
                                    // instances are not examined.
                                    if (str.Length != 0)
                                    {
                                        break;
                                    }
                                    str = string.Empty;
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
                            enumerator.Dispose();
                        }
                    }
                    if (str == string.Empty)
                    {
                        str = "";
                    }
                    cachedDriveName = str;
                    if (str.Length > 0)
                    {
                        char[] trimChars = new char[] { '\\' };
                        // Splitting on backslash keeps only the final segment. For example, A\B\C
                        // becomes C, a name without backslashes stays whole, and a name ending in
                        // a backslash leaves an empty last segment.
                        string[] parts = str.Split(trimChars);
                        cachedDriveName = parts[parts.Length - 1];
                    }
                }
                catch
                {
                    cachedDriveName = "";
                }
            }
            return (string)cachedDriveName;
        }

        /// <summary>
        /// Runs the same scan over the same class as GetDriveName and caches its result in its own
        /// fields. It omits the upper-cased property test, so an instance that only that test
        /// rejects can be returned here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetDeviceName()
        {
            if (!cachedReady1)
            {
                // The flag is marked before querying, as in GetDriveName, so a failed first query
                // stays cached as empty.
                cachedReady1 = true;
                try
                {
                    string str = string.Empty;
                    ManagementObjectCollection.ManagementObjectEnumerator enumerator = new ManagementClass((string)LookupString(0x1c78)).GetInstances().GetEnumerator();
                    try
                    {
                        while (enumerator.MoveNext())
                        {
                            ManagementObject current = (ManagementObject) enumerator.Current;
                            try
                            {
                                if (str == string.Empty)
                                {
                                    PropertyData name = current.Properties[(string)LookupString(0x1c9a)];
                                    if (name == null || name.Value == null)
                                    {
                                        continue;
                                    }
                                    str = name.Value.ToString();
                                    if (str.Length > 0 && str.IndexOf((string)LookupString(0x1cb4)) >= 0)
                                    {
                                        str = "";
                                    }
                                    PropertyData kind = current.Properties[(string)LookupString(0x1cf2)];
                                    if (kind != null && kind.Value != null)
                                    {
                                        if (kind.Value.ToString() == (string)LookupString(0x1d10))
                                        {
                                            str = "";
                                        }
                                        if (kind.Value.ToString() == (string)LookupString(0x1d1a))
                                        {
                                            str = "";
                                        }
                                    }
                                    if (str.Length != 0)
                                    {
                                        break;
                                    }
                                    str = string.Empty;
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
                            enumerator.Dispose();
                        }
                    }
                    if (str == string.Empty)
                    {
                        str = "";
                    }
                    cachedDeviceName = str;
                    if (str.Length > 0)
                    {
                        char[] trimChars = new char[] { '\\' };
                        string[] parts = str.Split(trimChars);
                        cachedDeviceName = parts[parts.Length - 1];
                    }
                }
                catch
                {
                    cachedDeviceName = "";
                }
            }
            return (string)cachedDeviceName;
        }

        /// <summary>
        /// Looks for a serial in two stages. It first reads the serial directly from instances of
        /// one WMI query, then matches identifiers gathered from those instances against a second
        /// query, and returns the trimmed serial or an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetSearchResult()
        {
            if (cachedReady2)
            {
                return (string)cachedSearchResult;
            }
            // The flag is set before querying, so an exception in either stage is cached as an
            // empty result for later calls.
            cachedReady2 = true;
            try
            {
                ArrayList values = new ArrayList();
                ManagementObjectCollection instances = new ManagementObjectSearcher((string)LookupString(0x110e)).Get();
                ManagementObjectCollection.ManagementObjectEnumerator enumerator = instances.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        ManagementObject current = (ManagementObject) enumerator.Current;
                        // Instances are skipped when they lack the identifier or kind property, or
                        // when their kind equals either of the two excluded values the name scans
                        // also reject.
                        if (current[(string)LookupString(0x1d26)] == null)
                        {
                            continue;
                        }
                        if (current[(string)LookupString(0x1cf2)] == null)
                        {
                            continue;
                        }
                        if (current[(string)LookupString(0x1cf2)].ToString() == (string)LookupString(0x1d10))
                        {
                            continue;
                        }
                        if (current[(string)LookupString(0x1cf2)].ToString() == (string)LookupString(0x1d1a))
                        {
                            continue;
                        }
                        bool flag = true;
                        // Only an exact match on this type property excludes the instance; a
                        // missing type property does not.
                        if (current[(string)LookupString(0x1cc6)] != null && current[(string)LookupString(0x1cc6)].ToString() == (string)LookupString(0x1d3a))
                        {
                            flag = false;
                        }
                        if (!flag)
                        {
                            continue;
                        }
                        object serial = current[(string)LookupString(0x1266)];
                        // A serial counts only if it is non-null, not blank after trimming, and
                        // its first untrimmed character is not U+001F. The blank check runs first,
                        // so indexing character zero never meets an empty string, and the first
                        // serial that qualifies is cached and returned at once.
                        if (serial != null && serial.ToString().Trim() != string.Empty && serial.ToString()[0] != '\u001f')
                        {
                            cachedSearchResult = serial.ToString().Trim();
                            return (string)cachedSearchResult;
                        }
                        // An instance that passed the filters but had no usable serial adds its
                        // identifier for the second stage, in enumeration order.
                        values.Add(current[(string)LookupString(0x1d26)].ToString());
                    }
                }
                finally
                {
                    if (enumerator != null)
                    {
                        enumerator.Dispose();
                    }
                }
                // The second query runs even when no identifiers were collected; the outer loop
                // then does nothing and the method falls through to return empty.
                instances = new ManagementObjectSearcher((string)LookupString(0x1d5c)).Get();
                IEnumerator enumerator2 = values.GetEnumerator();
                try
                {
                    while (enumerator2.MoveNext())
                    {
                        string id = (string)enumerator2.Current;
                        // A new enumerator over the second query's results is taken for each
                        // collected identifier, so every identifier is compared against every
                        // instance.
                        ManagementObjectCollection.ManagementObjectEnumerator enumerator3 = instances.GetEnumerator();
                        try
                        {
                            while (enumerator3.MoveNext())
                            {
                                ManagementObject instance = (ManagementObject) enumerator3.Current;
                                if (instance[(string)LookupString(0x1da2)] == null)
                                {
                                    continue;
                                }
                                // Only instances whose linking property, as a string, equals the
                                // current identifier exactly are considered.
                                if (instance[(string)LookupString(0x1da2)].ToString() != id)
                                {
                                    continue;
                                }
                                object serial = instance[(string)LookupString(0x1266)];
                                if (serial == null)
                                {
                                    continue;
                                }
                                // A blank serial, or one starting with U+001F, on a matching
                                // instance stops the search for this identifier and moves on to
                                // the next identifier without checking any further matches.
                                if (serial.ToString().Trim() == string.Empty || serial.ToString()[0] == '\u001f')
                                {
                                    break;
                                }
                                // The accepted serial is trimmed and every occurrence of the
                                // looked-up substring is removed before it is cached.
                                cachedSearchResult = serial.ToString().Trim().Replace((string)LookupString(0x19d2), "");
                                return (string)cachedSearchResult;
                            }
                        }
                        finally
                        {
                            if (enumerator3 != null)
                            {
                                enumerator3.Dispose();
                            }
                        }
                    }
                }
                finally
                {
                    // The enumerator is disposed only when it implements IDisposable.
                    IDisposable disposable = enumerator2 as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
            catch
            {
                // Any exception in either stage caches an empty string.
                cachedSearchResult = "";
            }
            // This is reached after an exception or when no serial qualified. In the no-match case
            // the cache field is not assigned, so later calls return whatever cachedSearchResult
            // already held.
            return "";
        }

        /// <summary>
        /// Caches the result of GetCachedValue on the first call. If that call throws, the
        /// looked-up string is cached instead and returned from then on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetFallbackValue()
        {
            if (!cachedReady3)
            {
                cachedReady3 = true;
                try
                {
                    cachedFallbackValue = GetCachedValue();
                }
                catch
                {
                    cachedFallbackValue = LookupString(0x1dac);
                }
            }
            return (string)cachedFallbackValue;
        }
    }
}
