using System;
using System.IO;
using System.Reflection;
using System.Text;

namespace Licensing2
{
    internal sealed partial class ColorText
    {
        internal partial class ConfigWriter : IDisposable
        {
            public void WriteEmptyLine() { ThrowIfClosed(); if ((State == WriterState.Initial)) { State = WriterState.Started; } WriteWithSuffix(""); }
            public void WriteLine(string e) { ThrowIfClosed(); if ((State == WriterState.Initial)) { State = WriterState.Started; } if ((e == null)) { WriteWithSuffix(""); return; } WriteWithSuffix((string)ConcatObjects((object)Prefix, LookupString(13084), e)); }
            public void Dispose() { DisposeInstance(this, true); }
            protected virtual void Dispose(bool e) { if ((Disposed)) { return; } CloseWriter(Writer); CloseStream(Stream); Disposed = true; if (e) { SuppressFinalization(this); } }
            private string FormatValue(string e) { if ((QuoteValues)) { return StripToken((string)ConcatObjects((object)'"', e, (object)'"')); } return StripToken(e); }
            private string Format(string e) { if ((e == null)) { return ""; } return (string)ConcatAll(new object[] { LookupString(13084), Prefix, LookupString(13084), e }); }
            private void WriteRaw(string e) { WriteToTextWriter(Writer, ConcatStrings(Buffer.ToString(), e)); }
            private void WriteWithSuffix(string e) { WriteRaw((string)ConcatStrings(e, Suffix)); }
            private string StripToken(string e) { return (string)ReplaceText(e, LookupString(8566), ""); }
            private void ValidateState() { ThrowIfClosed(); switch (State) { default: return; case WriterState.Initial: case WriterState.Started: throw new InvalidOperationException((string)LookupString(16064)); case WriterState.Closed: throw new InvalidOperationException((string)LookupString(16126)); case WriterState.Completed: return; } }
            private void ThrowIfClosed() { if ((State == WriterState.Closed)) { throw new InvalidOperationException((string)LookupString(16126)); } }
            internal static object LookupString(int e) { return Resources.MessageText.FIyaqvwmsm(e); }
            internal static int GetBufferLength(object e) { return ((StringBuilder)e).Length; }
            internal static object RemoveFromBuffer(object e, int o, int t) { return ((StringBuilder)e).Remove(o, t); }
            internal static object AppendChar(object e, char o) { return ((StringBuilder)e).Append(o); }
            internal static bool AlwaysTrue() { return true; }
            internal static bool AlwaysFalse() { return false; }
            internal static void ResetSharedState() { Bootstrap.Initializer.Sy3EMVBzD8AjR(); }
            internal static object GetBaseStream(object e) { return ((StreamWriter)e).BaseStream; }
            internal static void CloseWriter(object e) { ((TextWriter)e).Close(); }
            internal static void FlushWriter(object e) { ((TextWriter)e).Flush(); }
            internal static object ConcatThree(object e, object o, object t) { return String.Concat((string)e, (string)o, (string)t); }
            internal static object ConcatFour(object e, object o, object t, object u) { return String.Concat((string)e, (string)o, (string)t, (string)u); }
            internal static object ConcatAll(object e) { return String.Concat((object[])e); }
            internal static object ConcatObjects(object e, object o, object t) { return String.Concat(e, o, t); }
            internal static void DisposeInstance(object e, bool o) { ((ConfigWriter)e).Dispose(o); }
            internal static void CloseStream(object e) { ((Stream)e).Close(); }
            internal static void SuppressFinalization(object e) { GC.SuppressFinalize(e); }
            internal static void RunFinalizer(object e) { typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(e, null); }
            internal static object ConcatStrings(object e, object o) { return String.Concat((string)e, (string)o); }
            internal static void WriteToTextWriter(object e, object o) { ((TextWriter)e).Write((string)o); }
            internal static object ReplaceText(object e, object o, object t) { return ((string)e).Replace((string)o, (string)t); }
        }
    }
}
