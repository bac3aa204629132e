using Bootstrap;
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

namespace App.Collections
{
    internal sealed partial class CipherHelper
    {
        internal partial class ConfigEntry
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal ConfigEntry(string entryKey, string entryValue, TokenKind entryKind, string entryComment)
            {
                Prepare();
                key = entryKey;
                aUsnYeDiwF = entryValue;
                kind = entryKind;
                QFwnpat7hf = entryComment;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool ConditionTrue()
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool ConditionFalse()
            {
                return false;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void Prepare()
            {
                BootstrapCore.Initialize();
            }
        }

        internal partial class KeyValueReader : IDisposable
        {
            private int charOffset;
            private int index;
            private TokenKind CurrentState;
            private object reader;
            private bool hasPendingValue;
            private object nameBuilder;
            private object keyBuilder;
            private object valueBuilder;
            private ParseState state;
            private bool hasValue;
            private bool disposed;
            private bool allowUnquoted;
            private bool trimming;
            private object delimiterChars;
            private object keySeparators;

            public string Name
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return nameBuilder.ToString();
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public string GetKeyText()
            {
                return keyBuilder.ToString();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public TokenKind GetKind()
            {
                return CurrentState;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public string GetValueText()
            {
                if (!hasValue)
                {
                    return null;
                }

                return valueBuilder.ToString();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public int GetDepth()
            {
                return charOffset;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public int GetIndex()
            {
                return index;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool IsSkipping()
            {
                return hasPendingValue;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SetSkipping(bool value)
            {
                hasPendingValue = value;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ParseState GetState()
            {
                return state;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool IsEndOfLine()
            {
                return allowUnquoted;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SetEndOfLine(bool value)
            {
                allowUnquoted = value;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool IsTrimming()
            {
                return trimming;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SetTrimming(bool value)
            {
                trimming = value;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public KeyValueReader(string path)
            {
                ResetHost();
                charOffset = 1;
                index = 1;
                CurrentState = TokenKind.Empty;
                nameBuilder = new StringBuilder();
                keyBuilder = new StringBuilder();
                valueBuilder = new StringBuilder();
                state = ParseState.Initial;
                trimming = true;
                delimiterChars = ";".ToCharArray();
                keySeparators = "=".ToCharArray();
                reader = new StreamReader(path);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public KeyValueReader(TextReader textReader)
            {
                ResetHost();
                charOffset = 1;
                index = 1;
                CurrentState = TokenKind.Empty;
                nameBuilder = new StringBuilder();
                keyBuilder = new StringBuilder();
                valueBuilder = new StringBuilder();
                state = ParseState.Initial;
                trimming = true;
                delimiterChars = ";".ToCharArray();
                keySeparators = "=".ToCharArray();
                reader = textReader;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ReadKey()
            {
                state = ParseState.Interactive;
                return ReadToken();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ReadValue()
            {
                bool returnValue;
                do
                {
                    returnValue = ReadKey();
                }
                while (returnValue && CurrentState != TokenKind.Section);

                return returnValue;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ReadLine2()
            {
                bool returnValue;
                while (true)
                {
                    returnValue = ReadKey();
                    if (CurrentState == TokenKind.Section)
                    {
                        returnValue = false;
                        break;
                    }

                    if (CurrentState == TokenKind.Key || !returnValue)
                    {
                        break;
                    }
                }

                return returnValue;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Close()
            {
                FlushBuffers();
                state = ParseState.Closed;
                if (reader != null)
                {
                    CloseReader(reader);
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Dispose()
            {
                DisposeParser(this, true);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public char[] GetValueSeparators()
            {
                return new char[0];
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SetValueSeparators(char[] separators)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public char[] GetKeySeparators()
            {
                char[] tempArray = new char[((Array)keySeparators).Length];
                CopyArray(keySeparators, 0, tempArray, 0, ((Array)keySeparators).Length);
                return tempArray;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SetKeySeparators(char[] separators)
            {
                if (separators.Length < 1)
                {
                    throw new ArgumentException((string)GetResource(15738));
                }

                keySeparators = separators;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected virtual void Dispose(bool disposing)
            {
                if (disposed)
                {
                    return;
                }

                CloseReader(reader);
                disposed = true;
                if (disposing)
                {
                    SuppressFinalize(this);
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void FlushBuffers()
            {
                RemoveChars(nameBuilder, 0, GetLength(nameBuilder));
                RemoveChars(keyBuilder, 0, GetLength(keyBuilder));
                RemoveChars(valueBuilder, 0, GetLength(valueBuilder));
                CurrentState = TokenKind.Empty;
                hasValue = false;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private bool ReadToken()
            {
                int num = PeekChar();
                FlushBuffers();
                if (IsDelimiter(num))
                {
                    CurrentState = TokenKind.Empty;
                    ReadChar();
                    ReadValueChars();
                    return true;
                }

                switch (num)
                {
                    case -1:
                        state = ParseState.EndOfFile;
                        return false;
                    case '\t':
                    case '\r':
                    case ' ':
                        ReadKeyValue();
                        ReadToken();
                        break;
                    case '\n':
                        ReadChar();
                        break;
                    case '[':
                        ReadListItems();
                        break;
                    default:
                        ParseDocument();
                        break;
                }

                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void ReadValueChars()
            {
                int ch;
                ReadKeyValue();
                hasValue = true;
                do
                {
                    ch = ReadChar();
                    AppendChar(valueBuilder, (char)ch);
                }
                while (!IsTerminator(ch));

                FlushToEntry((StringBuilder)valueBuilder);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void FlushToEntry(StringBuilder builder)
            {
                string text = builder.ToString();
                RemoveChars(builder, 0, GetLength(builder));
                AppendString(builder, TrimEnd2(text, null));
            }
        }
    }
}
