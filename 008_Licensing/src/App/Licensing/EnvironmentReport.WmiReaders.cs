/*
 * Looks up identifying machine values through System.Management and caches each one in a static
 * field guarded by a boolean flag, so each query runs at most once per process. Two methods walk
 * instances of the same management class. They skip entries whose name or type matches looked-up
 * texts and keep the last backslash-separated segment of the first name left. Another method takes
 * the first direct value from a searcher, or else matches the keys it remembered against a second
 * query. An exception yields an empty string, and LookupText supplies every query and property
 * name.
 */
using System;
using System.Collections;
using System.Management;
using System.Runtime.CompilerServices;

namespace App.Licensing
{
    internal sealed partial class EnvironmentReport
    {
        /// <summary>
        /// Returns the name of the first instance that survives the filters, cut to its last
        /// backslash-separated segment; an empty result is cached too.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ReadFirstManagedName()
        {
            if (nameInitialized)
                return (string)cachedName;
            // The flag is set before the query runs, so a failed lookup is never retried; later
            // calls return whatever was cached, which is "" after an exception.
            nameInitialized = true;
            try
            {
                string name = string.Empty;
                ManagementClass managementClass = new ManagementClass((string)LookupText(6652));
                foreach (ManagementObject instance in managementClass.GetInstances())
                {
                    try
                    {
                        // The loop breaks as soon as a name is kept, so this test only guards an
                        // already filled name.
                        if (name != string.Empty)
                            continue;

                        PropertyData nameProperty = instance.Properties[(string)LookupText(6686)];
                        if (nameProperty == null || nameProperty.Value == null)
                            continue;
                        name = nameProperty.Value.ToString();
                        // Each rejection test clears name instead of continuing, so one instance
                        // can fail several tests; the check at the bottom decides whether it is
                        // kept.
                        if (name.Length > 0 && name.IndexOf((string)LookupText(6712)) >= 0)
                            name = "";

                        // The property value is lowercased before the search, so the looked-up
                        // text matches whatever the case of the value, provided the text itself is
                        // lower case.
                        PropertyData vendorProperty = instance.Properties[(string)LookupText(6730)];
                        if (vendorProperty != null && vendorProperty.Value != null
                            && vendorProperty.Value.ToString().ToLower().IndexOf((string)LookupText(6752)) >= 0)
                            name = "";

                        // An instance is rejected if its type property equals either looked-up
                        // text; a missing type property does not reject it.
                        PropertyData kindProperty = instance.Properties[(string)LookupText(6774)];
                        if (kindProperty != null && kindProperty.Value != null)
                        {
                            if (kindProperty.Value.ToString() == (string)LookupText(6804))
                                name = "";
                            if (kindProperty.Value.ToString() == (string)LookupText(6814))
                                name = "";
                        }

                        // The first surviving name ends the scan; otherwise name is reset and the
                        // next instance is tried, and an exception from one instance is swallowed
                        // so the scan goes on.
                        if (name.Length != 0)
                            break;
                        name = string.Empty;
                    }
                    catch
                    {
                    }
                }
                if (name == string.Empty)
                    name = "";
                cachedName = name;
                if (((string)cachedName).Length > 0)
                {
                    // Only the last backslash-separated segment is kept: "A\B\C" becomes "C", and
                    // a name with no backslash stays whole.
                    string[] parts = ((string)cachedName).Split('\\');
                    cachedName = parts[parts.Length - 1];
                }
            }
            catch
            {
                // A failure while creating the class or enumerating its instances caches an empty
                // string.
                cachedName = "";
            }
            return (string)cachedName;
        }

        /// <summary>
        /// Runs the same scan as ReadFirstManagedName over the same class and property, but without
        /// the lowercase vendor test, so it can return an entry the first method rejects; it keeps
        /// its own flag and cache.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ReadAlternateManagedName()
        {
            if (alternateNameInitialized)
                return (string)cachedAlternateName;
            alternateNameInitialized = true;
            try
            {
                string name = string.Empty;
                ManagementClass managementClass = new ManagementClass((string)LookupText(6652));
                foreach (ManagementObject instance in managementClass.GetInstances())
                {
                    try
                    {
                        if (name != string.Empty)
                            continue;

                        PropertyData nameProperty = instance.Properties[(string)LookupText(6686)];
                        if (nameProperty == null || nameProperty.Value == null)
                            continue;
                        name = nameProperty.Value.ToString();
                        if (name.Length > 0 && name.IndexOf((string)LookupText(6712)) >= 0)
                            name = "";

                        PropertyData kindProperty = instance.Properties[(string)LookupText(6774)];
                        if (kindProperty != null && kindProperty.Value != null)
                        {
                            if (kindProperty.Value.ToString() == (string)LookupText(6804))
                                name = "";
                            if (kindProperty.Value.ToString() == (string)LookupText(6814))
                                name = "";
                        }

                        if (name.Length != 0)
                            break;
                        name = string.Empty;
                    }
                    catch
                    {
                    }
                }
                if (name == string.Empty)
                    name = "";
                cachedAlternateName = name;
                if (((string)cachedAlternateName).Length > 0)
                {
                    string[] parts = ((string)cachedAlternateName).Split('\\');
                    cachedAlternateName = parts[parts.Length - 1];
                }
            }
            catch
            {
                cachedAlternateName = "";
            }
            return (string)cachedAlternateName;
        }

        /// <summary>
        /// Returns the first direct value from an eligible searcher result; failing that, it looks
        /// up the collected keys of those results in a second query.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string QuerySearchValue()
        {
            if (searchValueInitialized)
                return (string)cachedSearchValue;
            searchValueInitialized = true;
            try
            {
                ArrayList candidateKeys = new ArrayList();
                ManagementObjectSearcher searcher = new ManagementObjectSearcher((string)LookupText(3738));
                foreach (ManagementObject item in searcher.Get())
                {
                    // A result needs both a key and a type property, and its type must not equal
                    // either text that the name scans also reject.
                    if (item[(string)LookupText(6826)] == null)
                        continue;
                    if (item[(string)LookupText(6774)] == null)
                        continue;
                    if (item[(string)LookupText(6774)].ToString() == (string)LookupText(6804))
                        continue;
                    if (item[(string)LookupText(6774)].ToString() == (string)LookupText(6814))
                        continue;

                    bool eligible = true;
                    if (item[(string)LookupText(6730)] != null
                        && item[(string)LookupText(6730)].ToString() == (string)LookupText(6846))
                        eligible = false;
                    if (!eligible)
                        continue;

                    object value = item[(string)LookupText(4082)];
                    // A value counts only when it is not blank and does not start with character
                    // code 31; it is then cached trimmed and returned at once.
                    if (value != null
                        && value.ToString().Trim() != string.Empty
                        && value.ToString()[0] != Convert.ToChar(31))
                    {
                        cachedSearchValue = value.ToString().Trim();
                        return (string)cachedSearchValue;
                    }
                    // Eligible results without a usable value keep their key for the fallback
                    // lookup, in result order.
                    candidateKeys.Add(item[(string)LookupText(6826)].ToString());
                }

                searcher = new ManagementObjectSearcher((string)LookupText(6880));
                ManagementObjectCollection configurations = searcher.Get();
                // Keys are tried in the order they were collected, and for each key the same
                // configuration collection is scanned again for an entry whose key property equals
                // it.
                foreach (string key in candidateKeys)
                {
                    foreach (ManagementObject configuration in configurations)
                    {
                        if (configuration[(string)LookupText(6950)] == null)
                            continue;
                        string configurationKey = configuration[(string)LookupText(6950)].ToString();
                        if (configurationKey != key)
                            continue;
                        if (configuration[(string)LookupText(4082)] == null)
                            continue;
                        object value = configuration[(string)LookupText(4082)];
                        // For a matching configuration, a missing value, an empty value or one
                        // starting with character code 31 ends the search for this key and moves
                        // on to the next key.
                        if (value == null)
                            break;
                        if (value.ToString() == string.Empty)
                            break;
                        if (value.ToString()[0] == Convert.ToChar(31))
                            break;
                        // The matched value is trimmed and every occurrence of a looked-up text is
                        // removed before it is cached.
                        cachedSearchValue = value.ToString().Trim().Replace((string)LookupText(5974), "");
                        return (string)cachedSearchValue;
                    }
                }
            }
            catch
            {
                cachedSearchValue = "";
            }
            // Reached when no key yields a value or after an exception; the caller then gets an
            // empty string.
            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetCachedSystemInfo()
        {
            // ReadSystemInfo is called at most once; if it throws, the value from LookupText(6960)
            // is cached instead and returned on every later call.
            if (systemInfoInitialized)
                return (string)cachedSystemInfo;
            systemInfoInitialized = true;
            try
            {
                cachedSystemInfo = ReadSystemInfo();
            }
            catch
            {
                cachedSystemInfo = LookupText(6960);
            }
            return (string)cachedSystemInfo;
        }
    }
}
