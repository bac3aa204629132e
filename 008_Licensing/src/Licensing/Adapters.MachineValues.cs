/*
 * Reads single property values from management class instances through System.Management, builds a
 * multi-record hardware report, and converts byte data and dates to and from text. The three Read
 * methods share one pattern: enumerate the instances of a class, keep the first non-empty value of
 * one property, and return an empty string when nothing is found or the query throws. The two
 * cached getters compute a value once and then reuse it, keyed on a ready flag.
 * CollectHardwareInformation fills a ReportResult from three independent queries. EncodeDate packs
 * a date into four bytes and passes them to DecompressBytes, while DecodeDate parses
 * three-character groups back into bytes, runs them through ReadProtectedBlock and rebuilds a
 * date.
 */
using System;
using System.Text;
using System.IO;

namespace Licensing
{
    internal sealed partial class Adapters
    {
        #region Portable Machine Serialization
        /// <summary>
        /// Enumerates instances of the class named by LookupString(7150) and returns the first
        /// non-null value of one property as text. An exception on a single instance only skips
        /// that instance, but a failure while building the query or enumerating returns an empty
        /// string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string ReadPrimaryValue()
        {
            try
            {
                var ethernetInterface = string.Empty;
                var mc = new System.Management.ManagementClass((string)LookupString(7150));
                var moc = mc.GetInstances();

                foreach (System.Management.ManagementObject mo in moc)
                {
                    try
                    {
                        // Instances whose property is null are passed over, so the loop keeps
                        // going until one supplies a value.
                        if (mo[(string)LookupString(7700)] != null)
                        {
                            if (ethernetInterface == string.Empty)
                            {
                                if (mo[(string)LookupString(7700)] != null)
                                {
                                    ethernetInterface = mo[(string)LookupString(7700)].ToString();
                                }
                            }

                            // A non-null property can still format to an empty string, and in that
                            // case the loop keeps looking rather than stopping.
                            if (ethernetInterface.Length != 0)
                            {
                                break;
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                if (ethernetInterface == string.Empty)
                {
                    ethernetInterface = "";
                }

                return ethernetInterface;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Computes the value from GetTempValue on the first call and returns the stored value
        /// afterwards. The ready flag decides, not the value, so an empty or null result is cached
        /// too. If GetTempValue throws, the flag stays false and the next call tries again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetCachedTempValue()
        {
            if (cachedReady12)
            {
                return (string)cachedValue12;
            }

            cachedValue12 = GetTempValue();
            cachedReady12 = true;

            return (string)cachedValue12;
        }

        /// <summary>
        /// Queries the same class as ReadPrimaryValue but reads the property named by
        /// LookupString(7066). An instance with a null or empty value is skipped, and the first
        /// non-empty one ends the loop.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string ReadSecondaryValue()
        {
            try
            {
                var cpuID = string.Empty;
                var mc = new System.Management.ManagementClass((string)LookupString(7150));
                var moc = mc.GetInstances();

                foreach (System.Management.ManagementObject mo in moc)
                {
                    try
                    {
                        if (cpuID == string.Empty)
                        {
                            if (mo[(string)LookupString(7066)] != null)
                            {
                                cpuID = mo[(string)LookupString(7066)].ToString();
                            }

                            if (cpuID.Length != 0)
                            {
                                break;
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                if (cpuID == string.Empty)
                {
                    cpuID = "";
                }

                return cpuID;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Uses the same lazy pattern as GetCachedTempValue, with its own flag and slot, backed by
        /// GetDefaultValue.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetCachedDefaultValue()
        {
            if (cachedReady13)
            {
                return (string)cachedValue13;
            }

            cachedValue13 = GetDefaultValue();
            cachedReady13 = true;

            return (string)cachedValue13;
        }

        /// <summary>
        /// Follows the ReadSecondaryValue pattern against the same class, reading the property
        /// named by LookupString(4710). It returns an empty string when no instance has a non-empty
        /// value or the query fails.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string ReadTertiaryValue()
        {
            try
            {
                var processID = string.Empty;
                var mc = new System.Management.ManagementClass((string)LookupString(7150));
                var moc = mc.GetInstances();

                foreach (System.Management.ManagementObject mo in moc)
                {
                    try
                    {
                        if (processID == string.Empty)
                        {
                            if (mo[(string)LookupString(4710)] != null)
                            {
                                processID = mo[(string)LookupString(4710)].ToString();
                            }

                            if (processID.Length != 0)
                            {
                                break;
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                if (processID == string.Empty)
                {
                    processID = "";
                }

                return processID;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Builds the report from three separate queries, each in its own try block, so one failing
        /// class does not stop the others. A block that throws before AddRecordToCollection
        /// contributes no record. Each block reads only the first instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static ReportResult CollectHardwareInformation()
        {
            var binder = new ReportResult();
            System.Management.ManagementObjectCollection moc = null;

            try
            {
                var mc = new System.Management.ManagementClass((string)LookupString(7030));
                moc = mc.GetInstances();

                foreach (System.Management.ManagementObject mo in moc)
                {
                    var node = new LicenseRecord((string)LookupString(7054));
                    // A missing property is stored as an empty string, so the record always
                    // carries all three named fields.
                    AddRecord(node, LookupString(7066), mo[(string)LookupString(7066)] != null ? mo[(string)LookupString(7066)].ToString() : "", "");
                    AddRecord(node, LookupString(7094), mo[(string)LookupString(7094)] != null ? mo[(string)LookupString(7094)].ToString() : "", "");
                    AddRecord(node, LookupString(7112), mo[(string)LookupString(7112)] != null ? mo[(string)LookupString(7112)].ToString() : "", "");
                    AddRecordToCollection(ReadRecords(binder), node);
                    // Only the first instance is used; any later ones are ignored.
                    break;
                }
            }
            catch
            { }

            try
            {
                // Queries the same class as the Read methods and stores its LookupString(7066)
                // property in a record of its own.
                var mc = new System.Management.ManagementClass((string)LookupString(7150));
                moc = mc.GetInstances();

                foreach (System.Management.ManagementObject mo in moc)
                {
                    var node = new LicenseRecord((string)LookupString(7184));

                    if (mo[(string)LookupString(7066)] != null)
                    {
                        AddRecord(node, LookupString(7066), mo[(string)LookupString(7066)].ToString(), "");
                    }
                    else
                    {
                        AddRecord(node, LookupString(7066), "", "");
                    }

                    AddRecordToCollection(ReadRecords(binder), node);
                    break;
                }
            }
            catch
            { }

            try
            {
                // The third record holds three properties, each written as an empty string when
                // null, so the record layout stays fixed.
                var mc = new System.Management.ManagementClass((string)LookupString(7198));
                moc = mc.GetInstances();

                foreach (System.Management.ManagementObject mo in moc)
                {
                    var node = new LicenseRecord((string)LookupString(7232));

                    if (mo[(string)LookupString(7066)] != null)
                    {
                        AddRecord(node, LookupString(7066), mo[(string)LookupString(7066)].ToString(), "");
                    }
                    else
                    {
                        AddRecord(node, LookupString(7066), "", "");
                    }

                    if (mo[(string)LookupString(7254)] != null)
                    {
                        AddRecord(node, LookupString(7254), mo[(string)LookupString(7254)].ToString(), "");
                    }
                    else
                    {
                        AddRecord(node, LookupString(7254), "", "");
                    }

                    if (mo[(string)LookupString(4318)] != null)
                    {
                        AddRecord(node, LookupString(4318), mo[(string)LookupString(4318)].ToString(), "");
                    }
                    else
                    {
                        AddRecord(node, LookupString(4318), "", "");
                    }

                    AddRecordToCollection(ReadRecords(binder), node);
                    break;
                }
            }
            catch
            { }

            return binder;
        }
        #endregion

        #region Encoding
        /// <summary>
        /// Formats each byte from GetKeyBytes with the format string from LookupString(7718) and
        /// concatenates the pieces in byte order. An empty key gives an empty string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetNumericKey()
        {
            var binaryCode = GetKeyBytes();
            var returnNumber = "";

            for (var i = 0; i < binaryCode.Length; ++i)
            {
                returnNumber += (binaryCode[i]).ToString((string)LookupString(7718));
            }

            return returnNumber;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string EncodeDate(DateTime date)
        {
            var dateBytes = new byte[4];
            // The year's text is split into its first two and next two characters. If the format
            // yields four digits, 2024 gives century byte 20 and year byte 24. A year text shorter
            // than four characters makes Substring throw.
            var century = ParseByte(date.Year.ToString((string)LookupString(7726)).Substring(0, 2));
            dateBytes[0] = century;
            var yearOfCentury = ParseByte(date.Year.ToString((string)LookupString(7726)).Substring(2, 2));
            dateBytes[1] = yearOfCentury;
            // Month (1–12) and day (1–31) always fit in a byte, so these casts lose nothing.
            dateBytes[2] = ((byte)date.Month);
            dateBytes[3] = ((byte)date.Day);
            return (string)DecompressBytes(dateBytes);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DateTime DecodeDate(object dateCode)
        {
            // Each byte is read from a three-character group, so a 12-character code yields 4
            // bytes. Any trailing one or two characters are dropped by the integer division.
            var dateBytes = new byte[StringLength(dateCode) / 3];
            for (var index = 0; index < StringLength(dateCode) / 3; index++) { dateBytes[index] = ParseByte(SubstringText(dateCode, index * 3, 3)); }
            var stream = new MemoryStream();
            stream.Write(dateBytes, 0, dateBytes.Length);
            // Rewinds the stream to the start so ReadProtectedBlock reads the bytes just written
            // rather than starting at the end of the stream.
            stream.Seek(0, SeekOrigin.Begin);
            dateBytes = (byte[])ReadProtectedBlock(new Adapters(), stream, true);
            // Rebuilds the year by formatting bytes 0 and 1 with the LookupString(7734) format and
            // joining the texts, so 20 and 24 give 2024 only if each byte keeps two digits. Bytes
            // 2 and 3 become month and day, and DateTime throws ArgumentOutOfRangeException if
            // they do not form a valid date. Fewer than four decoded bytes makes the indexing
            // throw.
            var date = new DateTime(ParseInt(dateBytes[0].ToString((string)LookupString(7734)) + dateBytes[1].ToString((string)LookupString(7734))), dateBytes[2], dateBytes[3]);
            return date;
        }
        #endregion
    }
}
