/*
 * Turns the in-memory license state into a LicenseRecord held in a ConfigFile, serializes it to
 * bytes, and can write those bytes to a file, optionally wrapped in an outer record. BuildReport
 * collects the flags, date, key bytes, serialized Info and the Attributes pairs as named entries.
 * The Export methods all serialize a ConfigFile through a MemoryStream and pass that stream to
 * DeserializeFrom. The two path helpers convert report paths between relative and absolute forms
 * and fall back to the input path on any exception.
 */
using System;
using System.Collections;
using System.IO;

namespace Licensing {
    internal sealed partial class ReportWriter {
        internal sealed partial class CallSites {
            /// <summary>
            /// Creates one LicenseRecord, adds each value as a named entry with InitializeKeyStore,
            /// then registers the record into a new ConfigFile. Running it replaces the Icon field
            /// as a side effect.
            /// </summary>
            public ConfigFile BuildReport() {
                ConfigFile configFile = new ConfigFile();
                LicenseRecord element = new LicenseRecord((string) DecodeString(17692));
                string keyText = "";
                // Formats each key byte with the same decoded format string and appends it in
                // order, so the text length depends on that format and on the key length.
                for (int i = 0; i < ((Array) GetKeyMaterial(Buffer)).Length; i++)
                    keyText = (string) ConcatStrings(keyText, ((byte[]) GetKeyMaterial(Buffer))[i].ToString((string) DecodeString(7306)));

                InitializeKeyStore(element, DecodeString(14516), keyText, "");
                InitializeKeyStore(element, DecodeString(15690), HasRecord.ToString(), "");
                // The year uses one format string, while month and day share another; ConcatThree
                // joins them as year, month, day.
                int num = CreatedDate.Year;
                string text = num.ToString((string) DecodeString(7314));
                num = CreatedDate.Month;
                string text2 = num.ToString((string) DecodeString(7322));
                num = CreatedDate.Day;
                InitializeKeyStore(element, DecodeString(15732), ConcatThree(text, text2, num.ToString((string) DecodeString(7322))), "");
                InitializeKeyStore(element, DecodeString(16744), IsPrinted.ToString(), "");
                InitializeKeyStore(element, DecodeString(15534), IsEnabled2.ToString(), "");
                InitializeKeyStore(element, DecodeString(15572), IsOffline.ToString(), "");
                InitializeKeyStore(element, DecodeString(15610), IncludeTotals.ToString(), "");
                InitializeKeyStore(element, DecodeString(15652), IsStarted.ToString(), "");
                InitializeKeyStore(element, DecodeString(16794), IsPerpetual.ToString(), "");
                InitializeKeyStore(element, DecodeString(16848), Edition.ToString(), "");
                InitializeKeyStore(element, DecodeString(16898), Priority.ToString(), "");
                InitializeKeyStore(element, DecodeString(16530), IsLandscape.ToString(), "");
                // Icon is reread here on every build, so whatever was there before is overwritten
                // before being Base64-encoded into the record.
                Icon = new ChannelBuffer().Read();
                InitializeKeyStore(element, DecodeString(17728), ToBase64(Icon), "");
                InitializeKeyStore(element, DecodeString(16592), IsDraft.ToString(), "");
                InitializeKeyStore(element, DecodeString(16664), IsActivated.ToString(), "");
                InitializeKeyStore(element, DecodeString(16220), MajorVersion.ToString(), "");
                InitializeKeyStore(element, DecodeString(16268), Attempts.ToString(), "");

                MemoryStream memoryStream = new MemoryStream();
                StreamWriter streamWriter = new StreamWriter(memoryStream);
                // Info is serialized into memory, and its bytes are then turned to text with the
                // same per-byte format as the key, giving both entries one encoding.
                WriteSerialized(Info, streamWriter);
                byte[] infoBytes = (byte[]) StreamToArray(memoryStream);
                string infoText = "";
                for (int i = 0; i < infoBytes.Length; i++)
                    infoText = (string) ConcatStrings(infoText, infoBytes[i].ToString((string) DecodeString(7306)));

                // The writer and stream are closed only after StreamToArray has taken the bytes.
                CloseWriter(streamWriter);
                CloseStream(memoryStream);
                InitializeKeyStore(element, DecodeString(17776), infoText, "");
                InitializeKeyStore(element, DecodeString(17648), Extra, "");

                string empty = "";
                // Builds one string from all Attributes pairs, in the order the enumerator yields
                // them, as key, separator, value, separator.
                IDictionaryEnumerator enumerator = (IDictionaryEnumerator) GetHashtableEnumerator(Attributes);

                while (enumerator.MoveNext()) {
                    string[] array = new string[5];
                    array[0] = empty;
                    // Two replacements run on each key and value. The second rewrites any copy of
                    // the separator text, so a key or value containing it cannot add extra
                    // separators to the joined string.
                    array[1] = (string) ReplaceText(ReplaceText(enumerator.Key.ToString(), DecodeString(14680), DecodeString(14686)), DecodeString(8134), DecodeString(14702));
                    array[2] = (string) DecodeString(8134);
                    array[3] = (string) ReplaceText(ReplaceText(enumerator.Value.ToString(), DecodeString(14680), DecodeString(14686)), DecodeString(8134), DecodeString(14702));
                    array[4] = (string) DecodeString(8134);
                    empty = string.Concat(array);
                }

                // This final replacement runs once over the whole joined string, after the
                // per-pair rewriting.
                empty = (string) ReplaceText(empty, DecodeString(14718), DecodeString(14724));
                InitializeKeyStore(element, DecodeString(14730), empty, "");
                RegisterEntry(SerializeNext(configFile), element);
                return configFile;
            }

            /// <summary>
            /// Uses the two-flag BuildReport with both flags false. ExportBytesChecked and
            /// ExportBytesPlain differ from this method only in which flag is true.
            /// </summary>
            public byte[] ExportBytes() {
                ConfigFile configFile = BuildReport(false, false);
                MemoryStream memoryStream = new MemoryStream();
                StreamWriter streamWriter = new StreamWriter(memoryStream);
                WriteSerialized(configFile, streamWriter);
                // Passes true to DeserializeFrom. WrapPayload passes false for its outer record.
                return (byte[]) DeserializeFrom(new ReportWriter(), memoryStream, true);
            }

            public byte[] ExportBytesChecked() {
                ConfigFile configFile = BuildReport(true, false);
                MemoryStream memoryStream = new MemoryStream();
                StreamWriter streamWriter = new StreamWriter(memoryStream);
                WriteSerialized(configFile, streamWriter);
                return (byte[]) DeserializeFrom(new ReportWriter(), memoryStream, true);
            }

            public byte[] ExportBytesPlain() {
                ConfigFile configFile = BuildReport(false, true);
                MemoryStream memoryStream = new MemoryStream();
                StreamWriter streamWriter = new StreamWriter(memoryStream);
                WriteSerialized(configFile, streamWriter);
                return (byte[]) DeserializeFrom(new ReportWriter(), memoryStream, true);
            }

            public byte[] ExportBuiltReport() {
                ConfigFile configFile = BuildReport();
                MemoryStream memoryStream = new MemoryStream();
                StreamWriter streamWriter = new StreamWriter(memoryStream);
                WriteSerialized(configFile, streamWriter);
                return (byte[]) DeserializeFrom(new ReportWriter(), memoryStream, true);
            }

            /// <summary>
            /// Runs the same stream pipeline as the Export methods, for any object.
            /// </summary>
            public static byte[] SerializeObject(object value) {
                MemoryStream memoryStream = new MemoryStream();
                StreamWriter writer = new StreamWriter(memoryStream);
                WriteSerialized(value, writer);
                return (byte[]) DeserializeFrom(new ReportWriter(), memoryStream, true);
            }

            /// <summary>
            /// Writes the BuildReport output wrapped by WrapPayload. FileMode.Create replaces an
            /// existing file.
            /// </summary>
            public void SaveToFile(string path) {
                byte[] array = ExportBuiltReport();
                array = WrapPayload(array);
                FileStream fileStream = new FileStream(path, FileMode.Create, FileAccess.ReadWrite);
                fileStream.Write(array, 0, array.Length);
                fileStream.Close();
            }

            /// <summary>
            /// Puts the given bytes and Context, both Base64-encoded, into a fresh outer record and
            /// serializes it.
            /// </summary>
            public byte[] WrapPayload(byte[] data) {
                ConfigFile configFile = new ConfigFile();
                LicenseRecord element = new LicenseRecord((string) DecodeString(17816));
                InitializeKeyStore(element, DecodeString(17864), ToBase64(data), "");
                InitializeKeyStore(element, DecodeString(17894), ToBase64(Context), "");
                RegisterEntry(SerializeNext(configFile), element);
                MemoryStream memoryStream = new MemoryStream();
                StreamWriter streamWriter = new StreamWriter(memoryStream);
                WriteSerialized(configFile, streamWriter);
                return (byte[]) DeserializeFrom(new ReportWriter(), memoryStream, false);
            }

            /// <summary>
            /// Writes ExportBytes output without the WrapPayload step that SaveToFile adds.
            /// </summary>
            public void WriteFile(string path) {
                byte[] array = ExportBytes();
                FileStream fileStream = new FileStream(path, FileMode.Create, FileAccess.ReadWrite);
                fileStream.Write(array, 0, array.Length);
                fileStream.Close();
            }

            /// <summary>
            /// Returns path relative to basePath's directory when the containment test passes;
            /// otherwise, or on any exception, it returns path unchanged.
            /// </summary>
            public string GetRelativePath(string basePath, string path) {
                string result;
                try {
                    // Two substrings are removed from path only for this test, and the comparison
                    // ignores case. IndexOf >= 0 accepts a match anywhere, not only at the start.
                    if (IndexOfText(ConcatStrings(ToUpperText(GetDirectory(ReplaceText(ReplaceText(path, DecodeString(17932), ""), DecodeString(17938), ""))), DecodeString(3824)),
                            ToUpperText(ConcatStrings(GetDirectory(basePath), DecodeString(3824)))) >= 0) {
                        // The cut uses the original path and the length of basePath's directory.
                        // For example, if that directory is C:\r (length 4) and path is
                        // C:\r\sub\b.rpt, the text from index 4 is \sub\b.rpt, and trimming
                        // backslashes gives sub\b.rpt.
                        result = (string) TrimChars(SubstringFrom(path, GetTextLength(GetDirectory(basePath))), new char[] { '\\' });
                        return result;
                    }

                    result = path;
                } catch {
                    result = path;
                }

                return result;
            }

            public string NormalizeReportPath(string basePath, string path) {
                string result;
                try {
                    // A path whose first character is '<' is returned as is. Null, empty or other
                    // paths go on to the rooted test.
                    if (path == null || GetTextLength(path) <= 0 || CharAt(path, 0) != '<') {
                        // The rooted test runs on path with the same two substrings removed as in
                        // GetRelativePath.
                        if (!IsPathRooted(ReplaceText(ReplaceText(path, DecodeString(17932), ""), DecodeString(17938), ""))) {
                            // Joins basePath's directory, a backslash and path. For example, C:\r
                            // with b.rpt gives C:\r\b.rpt.
                            result = (string) ConcatObjects(GetDirectory(basePath), '\\', path);
                            return result;
                        }

                        result = path;
                        return result;
                    }

                    result = path;
                } catch {
                    result = path;
                }

                return result;
            }
        }
    }
}
