/*
 * Reads hardware properties through System.Management and turns them into identifying strings and
 * records. Three readers each query the same management class and return the first non-empty value
 * of one property, or an empty string when the query fails or no instance supplies a value. Two
 * lazy getters store values fetched from other members behind flags. CollectHardwareSnapshot takes
 * the first instance of three management classes, copies selected properties into LicenseRecord
 * objects and hands each one to the snapshot, with each class guarded separately so one failing
 * query does not stop the others. ToHexString and EncodeDateStamp format bytes into strings.
 */
using System;
using System.Management;
using System.Runtime.CompilerServices;

namespace Licensing2
{
    internal sealed partial class ColorText
    {
        /// <summary>
        /// Walks the instances of the class named by GetLocalizedString(13624) and returns the
        /// property named by entry 14374 from the first instance where it is present and not empty.
        /// An instance whose property read throws is skipped by the inner catch. A failure creating
        /// the class or listing its instances falls to the outer catch, so callers get an empty
        /// string instead of an exception.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private static string ReadPropertyOne()
        {
            try
            {
                string value = string.Empty;

                ManagementClass managementClass = new ManagementClass((string)GetLocalizedString(13624));
                ManagementObjectCollection managementObjectCollection = (ManagementObjectCollection)managementClass.GetInstances();

                foreach (ManagementObject serverInfo in managementObjectCollection)
                {
                    try
                    {
                        if (serverInfo[(string)GetLocalizedString(14374)] != null)
                        {
                            // A value that is present but empty does not stop the loop, so a later
                            // instance can still supply one; instances giving "" and then "A"
                            // return "A".
                            value = serverInfo[(string)GetLocalizedString(14374)].ToString();

                            if (value != string.Empty && value != null)
                                break;

                        }
                    }
                    catch { }
                }

                if (value == string.Empty)
                    return "";
                else
                    return value;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Calls FetchDelegateValueE only until one call returns. FooterShown is set only after the
        /// fetch completes, so if the fetch throws, the flag stays false and the next call tries
        /// again. Later calls return the stored FooterText cast to string.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private static string GetCachedFirstId()
        {
            if (FooterShown == false)
                FooterText = FetchDelegateValueE();

            FooterShown = true;
            return (string)FooterText;
        }

        /// <summary>
        /// Runs the same scan as ReadPropertyOne over the same class, but for the property named by
        /// entry 13540. CollectHardwareSnapshot copies that same property into its second record,
        /// but that record uses the first instance even when its value is empty, while this scan
        /// moves on to the next instance.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private static string ReadPropertyTwo()
        {
            try
            {
                string value = string.Empty;

                ManagementClass managementClass = new ManagementClass((string)GetLocalizedString(13624));
                ManagementObjectCollection managementObjectCollection = (ManagementObjectCollection)managementClass.GetInstances();

                foreach (ManagementObject serverInfo in managementObjectCollection)
                {
                    try
                    {
                        if (value == string.Empty)
                        {
                            if (serverInfo[(string)GetLocalizedString(13540)] != null)
                            {
                                value = serverInfo[(string)GetLocalizedString(13540)].ToString();

                                if (value != string.Empty && value != null)
                                    break;
                            }
                        }
                    }
                    catch { }
                }

                if (value == string.Empty)
                    return "";
                else
                    return value;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Mirrors GetCachedFirstId using DefaultShown and DefaultText, and fetches through
        /// FetchDelegateValueF.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private static string GetCachedSecondId()
        {
            if (DefaultShown == false)
                DefaultText = FetchDelegateValueF();

            DefaultShown = true;
            return (string)DefaultText;
        }

        /// <summary>
        /// Runs the same scan over the same class for the property named by entry 14084, and
        /// returns an empty string on any failure.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private static string ReadPropertyThree()
        {
            try
            {
                string value = string.Empty;

                ManagementClass managementClass = new ManagementClass((string)GetLocalizedString(13624));
                ManagementObjectCollection managementObjectCollection = (ManagementObjectCollection)managementClass.GetInstances();

                foreach (ManagementObject serverInfo in managementObjectCollection)
                {
                    try
                    {
                        if (value == string.Empty)
                        {
                            if (serverInfo[(string)GetLocalizedString(14084)] != null)
                            {
                                value = serverInfo[(string)GetLocalizedString(14084)].ToString();

                                if (value != string.Empty && value != null)
                                    break;
                            }
                        }
                    }
                    catch { }
                }

                if (value == string.Empty)
                    return "";
                else
                    return value;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Builds a snapshot of three records, one per management class, each taken from the first
        /// instance only because every loop breaks after one pass. Each class has its own try
        /// block. A failure in the second query, for example, keeps the first record and still
        /// attempts the third. A class with no instances adds no record.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static ChunkStream CollectHardwareSnapshot()
        {
            ChunkStream snapshot = new ChunkStream();

            LicenseRecord processorRecord = null;
            LicenseRecord adapterRecord = null;
            LicenseRecord driveRecord = null;
            ManagementObjectCollection collection = null;
            ManagementClass managementClass = null;

            try
            {
                managementClass = new ManagementClass((string)GetLocalizedString(13504));
                collection = (ManagementObjectCollection)managementClass.GetInstances();

                foreach (ManagementObject item in collection)
                {
                    processorRecord = new LicenseRecord((string)GetLocalizedString(13528));

                    // A missing property is still passed, with an empty value, rather than
                    // skipped, so each record gets the same sequence of calls whatever the machine
                    // reports.
                    if (item[(string)GetLocalizedString(13540)] != null)
                    { InvokeMethodWithArgs(processorRecord, GetLocalizedString(13540), item[(string)GetLocalizedString(13540)].ToString(), ""); }
                    else
                    { InvokeMethodWithArgs(processorRecord, GetLocalizedString(13540), "", ""); }

                    if (item[(string)GetLocalizedString(13568)] != null)
                    { InvokeMethodWithArgs(processorRecord, GetLocalizedString(13568), item[(string)GetLocalizedString(13568)].ToString(), ""); }
                    else
                    { InvokeMethodWithArgs(processorRecord, GetLocalizedString(13568), "", ""); }

                    if (item[(string)GetLocalizedString(13586)] != null)
                    { InvokeMethodWithArgs(processorRecord, GetLocalizedString(13586), item[(string)GetLocalizedString(13586)].ToString(), ""); }
                    else
                    { InvokeMethodWithArgs(processorRecord, GetLocalizedString(13586), "", ""); }

                    // A throw in any earlier line of this block skips this call, so that class
                    // contributes nothing to the snapshot.
                    HandleEvent(ReadNodeValue(snapshot), processorRecord);

                    break;
                }

            }
            catch { }

            try
            {
                // Queries the same class as the three ReadProperty methods; its record carries
                // only the property from entry 13540.
                managementClass = new ManagementClass((string)GetLocalizedString(13624));
                collection = (ManagementObjectCollection)managementClass.GetInstances();

                foreach (ManagementObject item in collection)
                {
                    adapterRecord = new LicenseRecord((string)GetLocalizedString(13658));

                    if (item[(string)GetLocalizedString(13540)] != null)
                        InvokeMethodWithArgs(adapterRecord, GetLocalizedString(13540), item[(string)GetLocalizedString(13540)].ToString(), "");
                    else
                        InvokeMethodWithArgs(adapterRecord, GetLocalizedString(13540), "", "");

                    HandleEvent(ReadNodeValue(snapshot), adapterRecord);

                    break;
                }
            }
            catch { }

            try
            {
                // The third record copies three properties, and, as above, absent ones are passed
                // as empty strings.
                managementClass = new ManagementClass((string)GetLocalizedString(13672));
                collection = (ManagementObjectCollection)managementClass.GetInstances();

                foreach (ManagementObject item in collection)
                {
                    driveRecord = new LicenseRecord((string)GetLocalizedString(13706));

                    if (item[(string)GetLocalizedString(13540)] != null)
                        InvokeMethodWithArgs(driveRecord, GetLocalizedString(13540), item[(string)GetLocalizedString(13540)].ToString(), "");
                    else
                        InvokeMethodWithArgs(driveRecord, GetLocalizedString(13540), "", "");

                    if (item[(string)GetLocalizedString(13728)] != null)
                        InvokeMethodWithArgs(driveRecord, GetLocalizedString(13728), item[(string)GetLocalizedString(13728)].ToString(), "");
                    else
                        InvokeMethodWithArgs(driveRecord, GetLocalizedString(13728), "", "");

                    if (item[(string)GetLocalizedString(13740)] != null)
                        InvokeMethodWithArgs(driveRecord, GetLocalizedString(13740), item[(string)GetLocalizedString(13740)].ToString(), "");
                    else
                        InvokeMethodWithArgs(driveRecord, GetLocalizedString(13740), "", "");

                    HandleEvent(ReadNodeValue(snapshot), driveRecord);

                    break;
                }
            }
            catch { }

            return snapshot;
        }


        /// <summary>
        /// Formats each byte returned by GenerateReport with the format string from entry 14392 and
        /// joins the pieces in order. An empty array gives an empty string.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public string ToHexString()
        {
            byte[] bytes = GenerateReport();
            string result = "";

            for (int i = 0; i < bytes.Length; i++)
            {
                result = result + bytes[i].ToString((string)GetLocalizedString(14392));
            } return result;
        }

        /// <summary>
        /// Packs a date into four bytes: the first two and the next two characters of the formatted
        /// year, each parsed as a decimal number, then the month and the day. If the year formats
        /// as 2024, the bytes are 20, 24, month and day. Substring(2, 2) throws when the formatted
        /// year is shorter than four characters. Convert.ToByte throws if a piece is not a number
        /// from 0 to 255. The bytes go to ForwardValue, and its result is returned as a string.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static string EncodeDateStamp(DateTime date)
        {
            byte[] stamp = new byte[4];
            stamp[0] = Convert.ToByte(date.Year.ToString((string)GetLocalizedString(14400)).Substring(0, 2)); stamp[1] = Convert.ToByte(date.Year.ToString((string)GetLocalizedString(14400)).Substring(2, 2)); stamp[2] = Convert.ToByte(date.Month);
            stamp[3] = Convert.ToByte(date.Day);
            return (string)ForwardValue(stamp);
        }
    }
}
