/*
 * Turns a license object's state into report records and encoded byte arrays, saves them to files,
 * and converts paths between absolute and base-relative forms. BuildReport gathers fields into one
 * named record of name/value pairs. Each export or serialize method writes a report through a
 * StreamWriter over a MemoryStream with WriteTo, then hands the stream to EncodeStream on a new
 * Adapters instance. SaveFile wraps the serialized report in a second record together with Tag
 * before writing it, while SaveReportFile writes its export directly. Each call to the
 * parameterless BuildReport also replaces the Payload2 field.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.CompilerServices;

namespace Licensing
{
    internal sealed partial class Adapters
    {
        internal sealed partial class LicenseData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Adapters.ReportResult BuildReport()
            {
                // The result holds exactly one record, added at the end once every value has been
                // set.
                Adapters.ReportResult result = new Adapters.ReportResult();
                Adapters.LicenseRecord record = new Adapters.LicenseRecord((string)GetString(18104));

                string payloadHex = "";
                // Each payload byte is formatted with the same format string and appended in
                // order, so the text grows by one formatted piece per byte; an empty payload
                // leaves the value as an empty string.
                for (int index = 0; index < ((Array)GetPayloadBytes(Payload)).Length; index++)
                {
                    payloadHex = (string)ConcatText(payloadHex, ((byte[])GetPayloadBytes(Payload))[index].ToString((string)GetString(7718)));
                }
                AddValue(record, GetString(14928), payloadHex, "");
                AddValue(record, GetString(16102), HasExpiry.ToString(), "");

                // Month and day share one format string and year uses another; the three pieces
                // are joined by ConcatParts in year, month, day order.
                string year = CreatedDate.Year.ToString((string)GetString(7726));
                string month = CreatedDate.Month.ToString((string)GetString(7734));
                AddValue(record, GetString(16144), ConcatParts(year, month, CreatedDate.Day.ToString((string)GetString(7734))), "");

                AddValue(record, GetString(17156), IsDirty.ToString(), "");
                AddValue(record, GetString(15946), IsEnabled.ToString(), "");
                AddValue(record, GetString(15984), IsActive.ToString(), "");
                AddValue(record, GetString(16022), IsExpired.ToString(), "");
                AddValue(record, GetString(16064), IsReadOnly2.ToString(), "");
                AddValue(record, GetString(17206), IsActivated.ToString(), "");
                AddValue(record, GetString(17260), Edition.ToString(), "");
                AddValue(record, GetString(17310), Height.ToString(), "");
                AddValue(record, GetString(16942), IsEnabled2.ToString(), "");

                // This assignment changes the object's state, so every report build overwrites
                // Payload2 with a freshly built Formatter value before it is recorded.
                Payload2 = new Adapters.Formatter().Build();
                AddValue(record, GetString(18140), FormatValue(Payload2), "");
                AddValue(record, GetString(17004), IsLocked.ToString(), "");
                AddValue(record, GetString(17076), IsSubscription.ToString(), "");
                AddValue(record, GetString(16632), LicenseCount.ToString(), "");
                AddValue(record, GetString(16680), GracePeriod.ToString(), "");

                // The key is written through its own writer and stream, and the resulting bytes
                // are formatted one by one in the same way as the payload bytes.
                MemoryStream keyStream = new MemoryStream();
                StreamWriter keyWriter = new StreamWriter(keyStream);
                WriteTo(Key2, keyWriter);
                byte[] keyBytes = (byte[])StreamToArray(keyStream);
                string keyHex = "";
                for (int index = 0; index < keyBytes.Length; index++)
                {
                    keyHex = (string)ConcatText(keyHex, keyBytes[index].ToString((string)GetString(7718)));
                }
                FlushWriter(keyWriter);
                CloseStream(keyStream);
                AddValue(record, GetString(18188), keyHex, "");
                AddValue(record, GetString(18060), Description, "");

                // For n entries the text grows to key, separator, value, separator for each entry
                // in enumeration order; two entries give key1 sep value1 sep key2 sep value2 sep,
                // and an empty dictionary adds nothing.
                string entriesText = "";
                IDictionaryEnumerator enumerator = (IDictionaryEnumerator)GetDictionaryEnumerator(Entries);
                while (MoveNextEntry(enumerator))
                {
                    string[] parts = new string[5];
                    parts[0] = entriesText;
                    // Inside keys and values, occurrences of the separator string are replaced
                    // before joining, so in the joined text the separator appears only between
                    // fields; the other replacement runs first.
                    parts[1] = (string)ReplaceText(ReplaceText(GetEntryKey(enumerator).ToString(), GetString(15092), GetString(15098)), GetString(8546), GetString(15114));
                    parts[2] = (string)GetString(8546);
                    parts[3] = (string)ReplaceText(ReplaceText(GetEntryValue(enumerator).ToString(), GetString(15092), GetString(15098)), GetString(8546), GetString(15114));
                    parts[4] = (string)GetString(8546);
                    entriesText = (string)ConcatAll(parts);
                }
                // This replacement runs once over the whole joined text, after all entries have
                // been added.
                entriesText = (string)ReplaceText(entriesText, GetString(15130), GetString(15136));
                AddValue(record, GetString(15142), entriesText, "");

                AddRecord(GetRecords(result), record);
                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public byte[] ExportReportBytes()
            {
                // The three Export methods differ only in the pair of flags passed to BuildReport:
                // false/false here, true/false in ExportBytes and false/true in
                // ExportDetailedBytes.
                Adapters.ReportResult report = BuildReport(false, false);
                MemoryStream stream = new MemoryStream();
                StreamWriter writer = new StreamWriter(stream);
                WriteTo(report, writer);
                Adapters adapters = new Adapters();
                return (byte[])EncodeStream(adapters, stream, true);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public byte[] ExportBytes()
            {
                Adapters.ReportResult report = BuildReport(true, false);
                MemoryStream stream = new MemoryStream();
                StreamWriter writer = new StreamWriter(stream);
                WriteTo(report, writer);
                Adapters adapters = new Adapters();
                return (byte[])EncodeStream(adapters, stream, true);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public byte[] ExportDetailedBytes()
            {
                Adapters.ReportResult report = BuildReport(false, true);
                MemoryStream stream = new MemoryStream();
                StreamWriter writer = new StreamWriter(stream);
                WriteTo(report, writer);
                Adapters adapters = new Adapters();
                return (byte[])EncodeStream(adapters, stream, true);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public byte[] SerializeReport()
            {
                // Unlike the Export methods, this calls the parameterless BuildReport, so it also
                // resets Payload2 as a side effect.
                Adapters.ReportResult report = BuildReport();
                MemoryStream stream = new MemoryStream();
                StreamWriter writer = new StreamWriter(stream);
                WriteTo(report, writer);
                Adapters adapters = new Adapters();
                return (byte[])EncodeStream(adapters, stream, true);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static byte[] SerializeObject(object value)
            {
                // This applies the same write-then-encode pipeline to any object and reads no
                // instance state.
                MemoryStream stream = new MemoryStream();
                StreamWriter writer = new StreamWriter(stream);
                WriteTo(value, writer);
                Adapters adapters = new Adapters();
                return (byte[])EncodeStream(adapters, stream, true);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SaveFile(string path)
            {
                // The file receives the wrapped form, an outer record that carries the serialized
                // report and Tag, rather than the raw report bytes.
                byte[] data = SerializeReport();
                data = WrapBytes(data);
                // FileMode.Create replaces any existing file at path, so earlier contents are
                // lost.
                FileStream file = new FileStream(path, FileMode.Create, FileAccess.ReadWrite);
                WriteBytes(file, data, 0, data.Length);
                CloseStream(file);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public byte[] WrapBytes(byte[] data)
            {
                Adapters.ReportResult report = new Adapters.ReportResult();
                Adapters.LicenseRecord record = new Adapters.LicenseRecord((string)GetString(18228));
                // The inner bytes and Tag are stored as formatted values under two names in one
                // record.
                AddValue(record, GetString(18276), FormatValue(data), "");
                AddValue(record, GetString(18306), FormatValue(Tag), "");
                AddRecord(GetRecords(report), record);
                MemoryStream stream = new MemoryStream();
                StreamWriter writer = new StreamWriter(stream);
                WriteTo(report, writer);
                Adapters adapters = new Adapters();
                // This is the only call here that passes false to EncodeStream; every other export
                // passes true.
                return (byte[])EncodeStream(adapters, stream, false);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SaveReportFile(string path)
            {
                // Unlike SaveFile, this writes the export bytes without wrapping them or adding
                // Tag.
                byte[] data = ExportReportBytes();
                FileStream file = new FileStream(path, FileMode.Create, FileAccess.ReadWrite);
                WriteBytes(file, data, 0, data.Length);
                CloseStream(file);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public string GetRelativePath(string basePath, string path)
            {
                string result;
                try
                {
                    // Both directories are lowercased and given the same suffix, so the match
                    // ignores case. Two strings are stripped from path, but not from basePath,
                    // before its directory is taken. The test passes when the base text occurs at
                    // any position in the path text.
                    if (IndexOfText(ConcatText(ToLowerText(GetDirectory(ReplaceText(ReplaceText(path, GetString(18344), ""), GetString(18350), ""))), GetString(4236)), ToLowerText(ConcatText(GetDirectory(basePath), GetString(4236)))) >= 0)
                    {
                        // The cut uses the original path, starting at the length of basePath's
                        // directory text; if that directory is 7 characters long, the remainder
                        // begins at index 7. Leading backslashes are then trimmed.
                        object remainder = SubstringFrom(path, TextLength(GetDirectory(basePath)));
                        char[] separators = new char[1];
                        separators[0] = '\\';
                        result = (string)TrimStartText(remainder, separators);
                    }
                    else
                    {
                        result = path;
                    }
                }
                catch
                {
                    // Any exception in the comparison or the cut returns the path as given.
                    result = path;
                }
                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public string ResolvePath(string basePath, string path)
            {
                string result;
                try
                {
                    // A path starting with '<' is returned unchanged without any path handling; a
                    // null or empty path skips this test and goes on to the rooted check.
                    if (path != null && TextLength(path) > 0 && CharAt(path, 0) == '<')
                    {
                        result = path;
                    }
                    else if (IsRootedPath(ReplaceText(ReplaceText(path, GetString(18344), ""), GetString(18350), "")))
                    {
                        result = path;
                    }
                    else
                    {
                        // A relative path is joined to basePath's directory with one backslash
                        // between them.
                        result = (string)ConcatObjects(GetDirectory(basePath), (object)'\\', path);
                    }
                }
                catch
                {
                    // As in GetRelativePath, any exception falls back to returning path as given.
                    result = path;
                }
                return result;
            }
        }
    }
}
