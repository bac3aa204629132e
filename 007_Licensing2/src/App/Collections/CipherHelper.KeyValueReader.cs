using System;
using System.Collections;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

namespace App.Collections {
	internal sealed partial class CipherHelper {
		internal partial class KeyValueReader : IDisposable {
			[MethodImpl(MethodImplOptions.NoInlining)]
			private void ParseDocument() {
				CurrentState = CipherHelper.TokenKind.KeyValue;
				while (true) {
					int c = PeekChar();
					if (IsQuote(c)) {
						break;
					}
					if (IsTerminator(c)) {
						throw new CipherHelper.ParseException(this, (string)FormatString(GetResource(15810), (object)((char[])keySeparators)[0]));
					}
					AppendChar(nameBuilder, (char)ReadChar());
				}
				ReadChar();
				ReadQuotedValue();
				ReadValueTail();
				FlushToEntry((StringBuilder)nameBuilder);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private void ReadQuotedValue() {
				bool inQuotes = false;
				int count = 0;
				ReadKeyValue();
				while (true) {
					int c = PeekChar();
					if (!IsEndOfLineAfterSpaces(c)) {
						count++;
					}
					if (c == '"') {
						ReadChar();
						if (!inQuotes && count == 1) {
							inQuotes = true;
							continue;
						}
						break;
					}
					if (inQuotes && IsTerminator(c)) {
						throw new CipherHelper.ParseException(this, (string)GetResource(15882));
					}
					if (allowUnquoted && c == '\\') {
						StringBuilder pending = new StringBuilder();
						AppendChar(pending, (char)ReadChar());
						while (PeekChar() != '\n' && IsEndOfLineAfterSpaces(PeekChar())) {
							if (PeekChar() == '\r') {
								ReadChar();
							} else {
								AppendChar(pending, (char)ReadChar());
							}
						}
						if (PeekChar() == '\n') {
							ReadChar();
							continue;
						}
						AppendString(keyBuilder, pending.ToString());
					}
					if (aXinvc0c1l && IsDelimiter(c)) {
						break;
					}
					if (IsTerminator(c)) {
						break;
					}
					AppendChar(keyBuilder, (char)ReadChar());
				}
				if (!inQuotes) {
					FlushToEntry((StringBuilder)keyBuilder);
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private void ReadListItems() {
				CurrentState = CipherHelper.TokenKind.Section;
				ReadChar();
				while (true) {
					int c = PeekChar();
					if (c == ']') {
						SkipLine();
						break;
					}
					if (IsTerminator(c)) {
						throw new CipherHelper.ParseException(this, (string)GetResource(15938));
					}
					AppendChar(nameBuilder, (char)ReadChar());
				}
				FlushToEntry((StringBuilder)nameBuilder);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private void ReadValueTail() {
				int c = ReadChar();
				while (!IsTerminator(c)) {
					if (IsDelimiter(c)) {
						if (!hasPendingValue) {
							ReadValueChars();
						} else {
							SkipLine();
						}
						return;
					}
					c = ReadChar();
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private void SkipLine() {
				int c;
				do {
					c = ReadChar();
				} while (!IsTerminator(c));
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private int ReadChar() {
				int c = ReadNext(reader);
				if (c == '\n') {
					charOffset++;
					index = 1;
				} else {
					index++;
				}
				return c;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private int PeekChar() {
				return PeekNext(reader);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private bool IsDelimiter(int e) {
				return ContainsChar((char[])delimiterChars, e);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private bool IsQuote(int e) {
				return ContainsChar((char[])keySeparators, e);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private bool ContainsChar(char[] e, int o) {
				for (int i = 0; i < e.Length; i++) {
					if (o == e[i]) {
						return true;
					}
				}
				return false;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private bool IsEndOfLineAfterSpaces(int e) {
				return e == ' ' || e == '\t' || e == '\r' || e == '\n';
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private void ReadKeyValue() {
				while (IsEndOfLineAfterSpaces(PeekChar()) && !IsTerminator(PeekChar())) {
					ReadChar();
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private bool IsTerminator(int e) {
				return e == 10 || e == -1;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool AlwaysTrue() {
				return true;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool AlwaysFalse() {
				return false;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void ResetHost() {
				Bootstrap.BootstrapCore.iTFMvH4zHRsjK();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void CloseReader(object e) {
				((TextReader)e).Close();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void DisposeParser(object e, bool o) {
				((CipherHelper.KeyValueReader)e).Dispose(o);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void CopyArray(object e, int o, object t, int u, int v) {
				Array.Copy((Array)e, o, (Array)t, u, v);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetResource(int e) {
				return StringResources.Lookup.lQk6JONibi(e);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SuppressFinalize(object e) {
				GC.SuppressFinalize(e);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void FinalizeObject(object e) {
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int GetLength(object e) {
				return ((StringBuilder)e).Length;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object RemoveChars(object e, int o, int t) {
				return ((StringBuilder)e).Remove(o, t);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object AppendChar(object e, char o) {
				return ((StringBuilder)e).Append(o);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object TrimEnd2(object e, object o) {
				return ((string)e).TrimEnd((char[])o);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object AppendString(object e, object o) {
				return ((StringBuilder)e).Append((string)o);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object FormatString(object e, object o) {
				return string.Format((string)e, o);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int ReadNext(object e) {
				return ((TextReader)e).Read();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int PeekNext(object e) {
				return ((TextReader)e).Peek();
			}
		}
		internal sealed partial class LicenseRecord {
			private object entries;
			private object name;
			private object title;
			private int entryCount;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public LicenseRecord(string e, string o) {
				njV0gbGE9pLKWaYDqPv();
				entries = new CipherHelper.EntryList();
				name = e;
				title = o;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public LicenseRecord(string e) : this(e, (string)null) {
				njV0gbGE9pLKWaYDqPv();
			}
			public string Name {
				[MethodImpl(MethodImplOptions.NoInlining)]
				get {
					return (string)name;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public string GetTitle() {
				return (string)title;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public int CountEntries() {
				return IVTxfsGDGbTQsII35OK(entries);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public string FindValue(string e) {
				if (!ContainsKey(e)) {
					return null;
				}
				CipherHelper.ConfigEntry entry = (CipherHelper.ConfigEntry)AR7G39GKaegfIg7HQdZ(entries, e);
				return (string)L92Yn4G0x1dKwo9Ask6(entry);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public CipherHelper.ConfigEntry GetEntry(int e) {
				return (CipherHelper.ConfigEntry)nPFgAGGW5IOVmsdNq9P(entries, e);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public string[] GetKeys() {
				ArrayList keys = new ArrayList();
				for (int i = 0; i < IVTxfsGDGbTQsII35OK(entries); i++) {
					CipherHelper.ConfigEntry entry = (CipherHelper.ConfigEntry)nPFgAGGW5IOVmsdNq9P(entries, i);
					if (axPs1iGdTvNCC8cugVM(entry) == CipherHelper.TokenKind.KeyValue) {
						BiUQkBGPjM937DX8nCY(keys, V6oxuwGc1ByETapd9Lp(entry));
					}
				}
				string[] result = new string[hje5nMGQDJgkjWZSiBw(keys)];
				S6unG1G9ZhFax5afvXA(keys, result, 0);
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public bool ContainsKey(string e) {
				return !(AR7G39GKaegfIg7HQdZ(entries, e) == null);
			}
		}
	}
}
