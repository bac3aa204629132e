/*
 * Writes a settings-style text file line by line through a wrapped TextWriter. Each public write
 * method builds one line and passes it to WriteLine, which adds lineEnding, and then to
 * WriteBuffered, which puts the buffer contents in front. A state field moves from Start to Header
 * on blank or comment lines, to Section on a section or property header, and to Closed on Close3.
 * Key/value writes are refused unless the state is Section, and every write is refused after
 * Close3. All fixed text comes from Messages.MessageLookup by numeric id.
 */
using System;
using System.IO;
using System.Text;

namespace Licensing {
	internal sealed partial class ReportWriter {
		internal partial class CsvWriter : IDisposable {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public CsvWriter(TextWriter textWriter) {
			CsvWriter.InitializeSharedState();
			// Character written in front of comment text, both on whole comment lines (WriteField)
			// and after an entry (FormatMetadata).
			d9uL8TapiO = ';';
			keyValueSeparator = '=';
			// Looked-up line terminator that WriteLine appends to every line, including blank
			// ones.
			lineEnding = CsvWriter.GetString(
				8958);
			// Starts empty, and WriteBuffered writes its current contents ahead of every line.
			buffer = new StringBuilder();
			jv3FSus6ML93dme6Xso(this);
			writer = textWriter;
			// The underlying stream is kept only when the writer is a StreamWriter, so that
			// Dispose can close that stream as well.
			StreamWriter streamWriter = textWriter as StreamWriter;
			if (streamWriter != null) {
			baseStream = CsvWriter.GetBaseStream(streamWriter);
			}
			}

			/// <summary>
			/// Closes the writer and sets the state to Closed, so any later write method throws
			/// through ThrowIfClosed.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void Close3() {
				CsvWriter.CloseWriter(writer);
		state = WriterState.Closed;
}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void Flush2() {
				CsvWriter.FlushWriter(writer);
}

			/// <summary>
			/// Delegates to the wrapped writer; for a StringWriter this returns the text written so
			/// far.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override string ToString() {
			return writer.ToString();
			}

			/// <summary>
			/// Puts the state into Section from any state except Closed, which is what allows
			/// WriteKeyValue and WriteRecord. The name is written between looked-up strings 8966
			/// and 8972.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void WriteSection(string name) {
				ThrowIfClosed();
				state = WriterState.Section;
WriteLine(
				CsvWriter.ConcatThree(
					CsvWriter.GetString(
						8966), 
						name, 
						CsvWriter.GetString(
						8972)));
			}

			/// <summary>
			/// Writes the same header as WriteSection with a trailing comment added. A null comment
			/// adds nothing, so the line then matches WriteSection's output.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void WriteProperty(string name, string comment) {
				ThrowIfClosed();
				state = WriterState.Section;
				WriteLine(
					CsvWriter.ConcatFour(
						CsvWriter.GetString(
							8966), 
							name, 
							CsvWriter.GetString(
								8972), 
							FormatMetadata(comment)));
				}
				
			/// <summary>
			/// EnsureWritable throws unless a section or property header was written first. The
			/// line is the key, string 6198, the separator character, string 6198 again, and then
			/// the value after QuoteValue.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void WriteKeyValue(string key, string value) {
				EnsureWritable();
		WriteLine(
					CsvWriter.ConcatArray(
					new object[5]{ 
				key, CsvWriter.GetString(
					6198), keyValueSeparator, CsvWriter.GetString(
						6198), QuoteValue(
							value)}));
			}

			/// <summary>
			/// Same line as WriteKeyValue with FormatMetadata's trailing comment appended; a null
			/// comment makes it identical to WriteKeyValue.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void WriteRecord(string key, string value, string comment) {
				EnsureWritable();
			WriteLine(
				CsvWriter.ConcatArray(
				new object[6]{ 
				key, CsvWriter.GetString(
					6198), keyValueSeparator, CsvWriter.GetString(
						6198), QuoteValue(
							value), FormatMetadata(comment)}));
			}

			/// <summary>
			/// Moves only Start to Header, so a blank line inside a section leaves entries allowed.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void WriteEmptyLine() {
				ThrowIfClosed();
				if (state == WriterState.Start) {
				state = WriterState.Header;
				}
				WriteLine("");
			}

			/// <summary>
			/// Writes a comment line. Moving Start to Header still leaves key/value writes refused
			/// until a section is opened.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void WriteField(string text) {
				ThrowIfClosed();
				if (state == WriterState.Start) {
				state = WriterState.Header;
				}
				if (text != null) {
				WriteLine(
					CsvWriter.ConcatObjects(
						d9uL8TapiO, 
						CsvWriter.GetString(
							6198), 
							text));
				} else {
				// A null text produces a blank line instead of an empty comment.
				WriteLine("");
				}
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void Dispose() {
			CsvWriter.DisposeInstance(
				this, 
				true);
			}

			/// <summary>
			/// The disposed flag makes repeat calls do nothing, so the writer and stream are closed
			/// at most once through this path. The wrapped writer is closed first and then, if one
			/// was captured, its base stream. Finalization is suppressed only when disposing is
			/// true, which Dispose() always passes.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected virtual void Dispose(bool disposing) {
				if (disposed) {
				return;
				}
				CsvWriter.CloseWriter(writer);
				if (baseStream != null) {
				CsvWriter.CloseStream(baseStream);
				}
				disposed = true;
				if (disposing) {
				CsvWriter.SuppressFinalization(this);
				}
				}
				
			/// <summary>
			/// With quoteAll set, the value is wrapped in double quotes first, so "a" becomes
			/// "\"a\"". In both branches RemoveMarker runs last and strips string 9084 from the
			/// result, including any occurrence inside the quotes.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private string QuoteValue(string value) {
				if (!quoteAll) {
				return RemoveMarker(value);
				}
				return RemoveMarker(
					CsvWriter.ConcatObjects(
						'"', 
						value, 
						'"'));
			}

			/// <summary>
			/// Start and Header throw one message and Section returns. Entries therefore need an
			/// earlier WriteSection or WriteProperty.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private void EnsureWritable() {
				ThrowIfClosed();
				switch (state) {
				case WriterState.Start:
				case WriterState.Header:
				throw new InvalidOperationException(
					(string)CsvWriter.GetString(
						8978));
				case WriterState.Closed:
				throw new InvalidOperationException(
					(string)CsvWriter.GetString(
						9040));
				case WriterState.Section:
				return;
				}
				}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private void ThrowIfClosed() {
			if (state == WriterState.Closed) {
throw new InvalidOperationException(
					(string)CsvWriter.GetString(
						9040));
}
			}

			/// <summary>
			/// Returns an empty string for null so callers can concatenate the result without
			/// checking. Otherwise it returns string 6198, the comment character, string 6198
			/// again, and the comment.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private string FormatMetadata(string comment) {
				if (comment == null) {
				return "";
				}
				object[] parts = new object[4];
				parts[0] = CsvWriter.GetString(
					6198);
				parts[1] = d9uL8TapiO;
				parts[2] = CsvWriter.GetString(
					6198);
				parts[3] = comment;
				return CsvWriter.ConcatArray(
					parts);
			}

			/// <summary>
			/// The buffer is read here but not cleared, so its contents come before every line
			/// written.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private void WriteBuffered(string text) {
			CsvWriter.WriteToWriter(
					writer, 
					CsvWriter.ConcatStrings(
						buffer.ToString(), 
						text));
			}

			/// <summary>
			/// Every public write method ends here, so each call emits exactly one terminated line.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private void WriteLine(string text) {
			WriteBuffered(
					CsvWriter.ConcatStrings(
						text, 
						lineEnding));
			}

			/// <summary>
			/// Removes every occurrence of looked-up string 9084 through string.Replace with an
			/// empty replacement.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private string RemoveMarker(string text) {
			return CsvWriter.ReplaceText(
					text, 
					CsvWriter.GetString(
						9084), 
						"");
			}

			/// <summary>
			/// Runs RunStaticInit once, before any instance or static member of the type is used.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static CsvWriter() {
			CsvWriter.RunStaticInit();
			}

			/// <summary>
			/// Every fixed piece of output and every exception message is fetched through this
			/// lookup by id.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object GetString(int id) {
			return Messages.MessageLookup.aiwqmTQE0A(id);
			}

			/// <summary>
			/// The static helpers from here on take object parameters and cast back to the concrete
			/// type, so an argument of the wrong type fails with InvalidCastException at run time.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static int GetBufferLength(object builder) {
			return ((StringBuilder)builder).Length;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object RemoveBufferRange(object builder, int start, int length) {
			return ((StringBuilder)builder).Remove(start, length);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object AppendBufferChar(object builder, char value) {
			return ((StringBuilder)builder).Append(value);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static void InitializeSharedState() {
			Bootstrap.Initializer.WFboFajzUQiT4();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object GetBaseStream(object streamWriter) {
			return ((StreamWriter)streamWriter).BaseStream;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static void CloseWriter(object textWriter) {
			((TextWriter)textWriter).Close();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static void FlushWriter(object textWriter) {
			((TextWriter)textWriter).Flush();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static string ConcatThree(object first, object second, object third) {
			// Each argument is cast to string, so a char passed here would throw. Callers with
			// char parts use ConcatObjects or ConcatArray instead.
			return string.Concat((string)first, (string)second, (string)third);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static string ConcatFour(object first, object second, object third, object fourth) {
			return string.Concat((string)first, (string)second, (string)third, (string)fourth);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static string ConcatArray(object values) {
			return string.Concat((object[])values);
			}

			/// <summary>
			/// Uses the object overload, so char arguments are converted with ToString and null
			/// arguments become empty.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static string ConcatObjects(object first, object second, object third) {
			return string.Concat(first, second, third);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static void DisposeInstance(object instance, bool disposing) {
			((CsvWriter)instance).Dispose(disposing);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static void CloseStream(object stream) {
			((Stream)stream).Close();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static void SuppressFinalization(object instance) {
			GC.SuppressFinalize(instance);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static string ConcatStrings(object first, object second) {
			return string.Concat((string)first, (string)second);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static void WriteToWriter(object textWriter, object text) {
			((TextWriter)textWriter).Write((string)text);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static string ReplaceText(object text, object oldValue, object newValue) {
			return ((string)text).Replace((string)oldValue, (string)newValue);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static void RunStaticInit() {
			Bootstrap2.Preloader.kLjw4iIsCLsZtxc4lksN0j();
			}
			}
    }
}
