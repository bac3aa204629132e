/*
 * Parses INI-style text from a TextReader one line per ReadEntry call, classifying each line as a
 * blank line, a comment, a bracketed section header, or a key with its value. The text of the
 * current entry lives in keyBuilder, valueBuilder and fieldBuilder, and its kind is kept in scope;
 * ParseKey clears all of them through CommitValue before each line, so they hold only the latest
 * entry. ReadNextPair and ReadOptionalEntry loop over ReadEntry to skip ahead to the next section
 * or key. Once lineState reaches EndOfFile or Closed, every further read returns false.
 */
namespace Licensing
{
    #region Using Directives

    using System;
    using System.Text;
    using System.IO;

    #endregion
    internal sealed partial class Adapters
    {
        internal partial class CookieReader : IDisposable
        {
            public CookieReader(TextReader textReader)
            {
                lineNumber = 1;
                columnNumber = 1;
                scope = CookieScope.Empty;

                keyBuilder = new StringBuilder();
                valueBuilder = new StringBuilder();
                fieldBuilder = new StringBuilder();

                lineState = CookieState.Initial;
                // Enables inline comments in unquoted values: ReadUnquotedText stops a value at a
                // comment character only while this flag is set.
                atEnd2 = true;

                nameDelimiters = new char[] { ';' };
                pairSeparators = new char[] { '=' };

                reader = textReader;
            }

            public bool ReadEntry()
            {
                bool result = false;
                // After end of input or CloseReader, reading stops without touching the reader.
                if (lineState != CookieState.EndOfFile && lineState != CookieState.Closed)
                {
                    lineState = CookieState.Interactive;
                    result = ParseKey();
                }

                return result;
            }

            /// <summary>
            /// Advances until a section header has been read (returns true) or input ends (returns
            /// false); keys, comments and blank lines in between are discarded.
            /// </summary>
            public bool ReadNextPair()
            {
                bool result = false;
                while (true)
                {
                    result = ReadEntry();
                    if (scope == CookieScope.Section || !result)
                    {
                        break;
                    }
                }

                return result;
            }

            /// <summary>
            /// Returns true only when a key line was read; hitting a section header returns false,
            /// so a caller looping on this stops at the end of the current section. Blank and
            /// comment lines are skipped.
            /// </summary>
            public bool ReadOptionalEntry()
            {
                bool result = false;
                while (true)
                {
                    result = ReadEntry();
                    if (scope == CookieScope.Section)
                    {
                        result = false;
                        break;
                    }
                    if (scope == CookieScope.Key || !result)
                    {
                        break;
                    }
                }

                return result;
            }

            public void CloseReader()
            {
                // Clears the builders and scope so no stale entry stays visible, and the Closed
                // state makes later ReadEntry calls return false.
                CommitValue();
                lineState = CookieState.Closed;

                if (reader != null)
                {
                    reader.Close();
                }
            }

            public void Dispose()
            {
                Dispose(true);
            }

            public char[] GetEmptyChars()
            {
                return new char[0];
            }

            public void ReleaseChars(char[] chars)
            {
            }

            public char[] GetPairSeparators()
            {
                // Hands out a copy so callers cannot change the separators in use.
                char[] result = new char[pairSeparators.Length];
                Array.Copy(pairSeparators, 0, result, 0, pairSeparators.Length);
                return result;
            }

            public void SetPairSeparators(char[] separators)
            {
                // At least one separator is needed because ReadQuotedKey's error message reads
                // pairSeparators[0]. The given array is stored as is, so later changes to it by
                // the caller affect parsing.
                if (separators.Length < 1)
                {
                    throw new ArgumentException("invalid equal characters");
                }
                pairSeparators = separators;
            }

            protected virtual void Dispose(bool disposing)
            {
                // The isDisposed flag makes repeated Dispose calls close the reader only once.
                if (!isDisposed)
                {
                    reader.Close();
                    isDisposed = true;

                    if (disposing)
                    {
                        GC.SuppressFinalize(this);
                    }
                }
            }

            private void CommitValue()
            {
                keyBuilder.Remove(0, keyBuilder.Length);
                valueBuilder.Remove(0, valueBuilder.Length);
                fieldBuilder.Remove(0, fieldBuilder.Length);
                scope = CookieScope.Empty;
                endOfLine = false;
            }

            private bool ParseKey()
            {
                bool result = true;
                int ch = PeekChar();
                // The character is peeked before the builders are cleared, so nothing is consumed
                // yet when the line kind is chosen.
                CommitValue();

                if (IsComment(ch))
                {
                    // A comment line keeps its text in fieldBuilder; the comment character is
                    // consumed before ReadComment reads the rest.
                    scope = CookieScope.Empty;
                    ReadChar();
                    ReadComment();
                    return result;
                }

                switch (ch)
                {
                    case ' ':
                    case '\t':
                    case '\r':
                        SkipWhitespace();
                        // The recursive call's result is discarded, so whitespace followed by end
                        // of input still returns true once; the EndOfFile state it sets makes the
                        // next call return false.
                        ParseKey();
                        break;
                    case '\n':
                        // A bare newline is a blank line: it returns true with scope Empty.
                        ReadChar();
                        break;
                    case '[':
                        ReadSectionHeader();
                        break;
                    case -1:
                        lineState = CookieState.EndOfFile;
                        result = false;
                        break;
                    default:
                        ReadQuotedKey();
                        break;
                }

                return result;
            }

            private void ReadComment()
            {
                int ch = -1;
                SkipWhitespace();
                // The loop appends the line-end character too; StoreEntry's trim then removes it
                // along with trailing spaces.
                endOfLine = true;

                do
                {
                    ch = ReadChar();
                    fieldBuilder.Append((char) ch);
                }
                while (!IsLineEnd(ch));

                StoreEntry(fieldBuilder);
            }

            private void StoreEntry(StringBuilder builder)
            {
                string text = builder.ToString();
                builder.Remove(0, builder.Length);
                // TrimEnd(null) trims trailing whitespace, so "abc \r\n" becomes "abc"; leading
                // whitespace is kept.
                builder.Append(text.TrimEnd(null));
            }

            private void ReadQuotedKey()
            {
                int ch = -1;
                // Despite the name, the key is read unquoted: every character up to the first pair
                // separator belongs to the key.
                scope = CookieScope.Key;

                while (true)
                {
                    ch = PeekChar();
                    if (IsPairSeparator(ch))
                    {
                        ReadChar();
                        break;
                    }

                    if (IsLineEnd(ch))
                    {
                        // A line ending before any separator means the line is neither comment,
                        // section nor pair, so parsing fails.
                        throw new CookieParseException(this, "Comment has not been properly terminated" + " after " + pairSeparators[0] + " character.");
                    }

                    keyBuilder.Append((char) ReadChar());
                }

                ReadUnquotedText();
                SkipToLineEnd();
                // The key is trimmed only after the value, so for "name = value" keyBuilder holds
                // "name" and the spaces after the separator are skipped by ReadUnquotedText.
                StoreEntry(keyBuilder);
            }

            private void ReadUnquotedText()
            {
                int ch = -1;
                bool quoted = false;
                // Counts non-whitespace characters seen, so a quote opens a quoted value only when
                // it is the first one, as in key = "a b ".
                int count = 0;

                SkipWhitespace();
                while (true)
                {
                    ch = PeekChar();

                    if (!IsWhitespace(ch))
                    {
                        count++;
                    }

                    if (ch == '"')
                    {
                        ReadChar();
                        if (!quoted && count == 1)
                        {
                            quoted = true;
                            continue;
                        }
                        // A closing quote ends the value, as does a quote later in an unquoted
                        // value: for ab"c the value is ab, and the rest is left to SkipToLineEnd.
                        break;
                    }

                    if (quoted && IsLineEnd(ch))
                    {
                        throw new CookieParseException(this, "Missing quote character");
                    }

                    // A backslash followed only by spaces, tabs or carriage returns up to a
                    // newline continues the value on the next line; the backslash and those
                    // characters are dropped. Otherwise they are kept as value text.
                    if (atEnd && ch == '\\')
                    {
                        StringBuilder pending = new StringBuilder();
                        pending.Append((char) ReadChar());

                        while (PeekChar() != '\n' && IsWhitespace(PeekChar()))
                        {
                            if (PeekChar() == '\r')
                            {
                                ReadChar();
                            }
                            else
                            {
                                pending.Append((char) ReadChar());
                            }
                        }

                        if (PeekChar() == '\n')
                        {
                            ReadChar();
                            continue;
                        }

                        valueBuilder.Append(pending.ToString());
                    }

                    // In unquoted values a comment character ends the value and is left unread, so
                    // SkipToLineEnd can read the comment; inside quotes it is literal text.
                    if (atEnd2 && !quoted && IsComment(ch))
                    {
                        break;
                    }

                    if (IsLineEnd(ch))
                    {
                        break;
                    }

                    valueBuilder.Append((char) ReadChar());
                }

                // Quoted values are not trimmed, so trailing spaces inside the quotes survive.
                if (!quoted)
                {
                    StoreEntry(valueBuilder);
                }
            }

            private void ReadSectionHeader()
            {
                int ch = -1;
                scope = CookieScope.Section;
                // Consumes the opening bracket; the closing bracket is only peeked and is left for
                // ConsumeLine.
                ch = ReadChar();

                while (true)
                {
                    ch = PeekChar();
                    if (ch == ']')
                    {
                        break;
                    }

                    if (IsLineEnd(ch))
                    {
                        // A missing closing bracket on the line is a parse error.
                        throw new CookieParseException(this, "Unexpected end of file");
                    }

                    keyBuilder.Append((char) ReadChar());
                }

                ConsumeLine();
                StoreEntry(keyBuilder);
            }

            private void SkipToLineEnd()
            {
                // When the value stopped at a line end, this read consumes it and the loop ends at
                // once.
                int ch = ReadChar();

                while (!IsLineEnd(ch))
                {
                    if (IsComment(ch))
                    {
                        // A trailing comment after a value is either discarded with the rest of
                        // the line or, through ReadComment, kept in fieldBuilder next to the key
                        // and value.
                        if (leaveOpen)
                        {
                            ConsumeLine();
                        }
                        else
                        {
                            ReadComment();
                        }
                        break;
                    }

                    ch = ReadChar();
                }
            }
        }
    }
}
