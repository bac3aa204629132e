/*
 * Reads a license record into the LicenseData fields. LoadLicense2 takes one record from the
 * document in a chunk stream and reads its named fields one by one. Most reads sit in their own
 * try block, so a missing or unreadable field falls back to a fixed default and the load goes on.
 * It also rebuilds a nested chunk stream from a text-encoded byte field and refills OutputSink
 * with text pairs. DecryptPayload decrypts a byte array into a chunk stream and hands it to
 * LoadLicense.
 */
using System;
using System.IO;

namespace Licensing2
{
    internal sealed partial class ColorText
    {
        internal sealed partial class LicenseData
        {
            /// <summary>
            /// Fields are read in a fixed order. The IsHorizontal read must come before the
            /// ActiveState branch that depends on it. Only the KeyHandle assignment and the
            /// ActiveState branch are outside try blocks, so only their exceptions reach the
            /// caller.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void LoadLicense2(ColorText.ChunkStream e)
            {
                ColorText.LicenseRecord o;
                string t;
                string u;
                string v;
                string w;
                byte[] x;
                int y;
                string z;
                System.IO.MemoryStream aa;
                string ab;
                string[] ac;
                int ad;

                // Every later GetField call reads from this one record.
                o = (ColorText.LicenseRecord)SelectRecord(GetDocument(e), LookupString(24772));

                try
                {
                    // IsActive changes only when the field is present and non-empty; otherwise it
                    // keeps its earlier value. A conversion failure sets it to false.
                    if (GetField(o, LookupString(22770)) != null)
                    {
                        if (LengthOf(GetField(o, LookupString(22770))) > 0)
                        {
                            IsActive = ToBool(GetField(o, LookupString(22770)));
                        }
                    }
                }
                catch
                {
                    IsActive = false;
                }

                try
                {
                    // The value is read as fixed-width text: characters 0 to 3 are the year, 4 and
                    // 5 the month, 6 and 7 the day. A value that is too short or not numeric
                    // throws, and the empty catch leaves ExpiryDate unchanged.
                    if (GetField(o, LookupString(22812)) != null)
                    {
                        t = (string)SubstringOf(GetField(o, LookupString(22812)), 0, 4);
                        u = (string)SubstringOf(GetField(o, LookupString(22812)), 4, 2);
                        v = (string)SubstringOf(GetField(o, LookupString(22812)), 6, 2);
                        ExpiryDate = new System.DateTime(ToInt(t), ToInt(u), ToInt(v));
                    }
                }
                catch
                {
                }

                // This read has no try block, so a failure here stops the rest of the load.
                AssignValue(KeyHandle, GetField(o, LookupString(21596)));

                try
                {
                    // The flags below use the same pattern: a missing field and a failed
                    // conversion give the same default. IsCentered defaults to false,
                    // AllowsOffline and IsSearchable to true.
                    if (GetField(o, LookupString(23824)) != null)
                    {
                        IsCentered = ToBool(GetField(o, LookupString(23824)));
                    }
                    else
                    {
                        IsCentered = false;
                    }
                }
                catch
                {
                    IsCentered = false;
                }

                try
                {
                    if (GetField(o, LookupString(22614)) != null)
                    {
                        IsFiltered = ToBool(GetField(o, LookupString(22614)));
                    }
                    else
                    {
                        IsFiltered = false;
                    }
                }
                catch
                {
                    IsFiltered = false;
                }

                try
                {
                    if (GetField(o, LookupString(22652)) != null)
                    {
                        AllowsOffline = ToBool(GetField(o, LookupString(22652)));
                    }
                    else
                    {
                        AllowsOffline = true;
                    }
                }
                catch
                {
                    AllowsOffline = true;
                }

                try
                {
                    if (GetField(o, LookupString(22690)) != null)
                    {
                        IsSearchable = ToBool(GetField(o, LookupString(22690)));
                    }
                    else
                    {
                        IsSearchable = true;
                    }
                }
                catch
                {
                    IsSearchable = true;
                }

                try
                {
                    if (GetField(o, LookupString(22732)) != null)
                    {
                        // A0RFmdosTZ defaults to true and IsSelected to false.
                        A0RFmdosTZ = ToBool(GetField(o, LookupString(22732)));
                    }
                    else
                    {
                        A0RFmdosTZ = true;
                    }
                }
                catch
                {
                    A0RFmdosTZ = true;
                }

                try
                {
                    if (GetField(o, LookupString(23874)) != null)
                    {
                        IsSelected = ToBool(GetField(o, LookupString(23874)));
                    }
                    else
                    {
                        IsSelected = false;
                    }
                }
                catch
                {
                    IsSelected = false;
                }

                try
                {
                    if (GetField(o, LookupString(23928)) != null)
                    {
                        // The enum type comes from a resolved type handle. The field's value is
                        // parsed against that type and cast to LicenseLimit. If the field is
                        // missing or parsing fails, Edition is Trial_Days.
                        Edition = (App.Licensing.LicenseLimit)ParseEnum(GetTypeFromHandle(ResolveTypeHandle(33554502)), GetField(o, LookupString(23928)));
                    }
                    else
                    {
                        Edition = App.Licensing.LicenseLimit.Trial_Days;
                    }
                }
                catch
                {
                    Edition = App.Licensing.LicenseLimit.Trial_Days;
                }

                try
                {
                    if (GetField(o, LookupString(23978)) != null)
                    {
                        // LicenseCount defaults to 1, and so does MaxUsers further down.
                        LicenseCount = ToInt(GetField(o, LookupString(23978)));
                    }
                    else
                    {
                        LicenseCount = 1;
                    }
                }
                catch
                {
                    LicenseCount = 1;
                }

                try
                {
                    if (GetField(o, LookupString(23610)) != null)
                    {
                        IsOpaque = ToBool(GetField(o, LookupString(23610)));
                    }
                    else
                    {
                        IsOpaque = false;
                    }
                }
                catch
                {
                    IsOpaque = false;
                }

                try
                {
                    if (GetField(o, LookupString(23672)) != null)
                    {
                        // IsHorizontal defaults to true. That default makes the next branch skip
                        // the record's state field.
                        IsHorizontal = ToBool(GetField(o, LookupString(23672)));
                    }
                    else
                    {
                        IsHorizontal = true;
                    }
                }
                catch
                {
                    IsHorizontal = true;
                }

                // When IsHorizontal is true, ActiveState is computed by a new ActivationState.
                // Otherwise it is parsed from the record. Neither path is guarded, so exceptions
                // propagate.
                if (IsHorizontal)
                {
                    ActiveState = new ColorText.ActivationState().GetState();
                }
                else
                {
                    ActiveState = ParseState(GetField(o, LookupString(24808)));
                }

                try
                {
                    if (GetField(o, LookupString(23744)) != null)
                    {
                        g1ZFUS6ykh = ToBool(GetField(o, LookupString(23744)));
                    }
                    else
                    {
                        g1ZFUS6ykh = false;
                    }
                }
                catch
                {
                    g1ZFUS6ykh = false;
                }

                try
                {
                    if (GetField(o, LookupString(23300)) != null)
                    {
                        MaxUsers = ToInt(GetField(o, LookupString(23300)));
                    }
                    else
                    {
                        MaxUsers = 1;
                    }
                }
                catch
                {
                    MaxUsers = 1;
                }

                try
                {
                    if (GetField(o, LookupString(23348)) != null)
                    {
                        GraceDays = ToInt(GetField(o, LookupString(23348)));
                    }
                    else
                    {
                        // A missing or unreadable grace-day field gives 5.
                        GraceDays = 5;
                    }
                }
                catch
                {
                    GraceDays = 5;
                }

                // If reading the field throws, RawPayload becomes an empty string rather than
                // keeping its old value.
                try { RawPayload = GetField(o, LookupString(24728)); } catch { RawPayload = ""; }

                try
                {
                    // Cleared first, so nloFtonEhI stays null when the field is missing or
                    // decoding fails partway.
                    nloFtonEhI = null;
                    if (GetField(o, LookupString(24856)) != null)
                    {
                        w = (string)GetField(o, LookupString(24856));
                        // Every three characters encode one byte, and leftover characters are
                        // dropped. A 10-character string gives 3 bytes, and the tenth character is
                        // ignored.
                        x = new byte[LengthOf(w) / 3];
                        y = 0;
                        while (y < x.Length)
                        {
                            z = (string)SubstringOf(w, y * 3, 3);
                            x[y] = ParseByte(z);
                            y++;
                        }
                        aa = new System.IO.MemoryStream();
                        WriteBytes(aa, x, 0, x.Length);
                        // The stream is rewound after writing so that the ChunkStream wrapper
                        // starts at the first decoded byte, not at the end.
                        SetPosition(aa, 0L);
                        nloFtonEhI = new ColorText.ChunkStream(aa);
                    }
                }
                catch
                {
                }

                try
                {
                    // OutputSink is cleared before the field is read. A missing or malformed field
                    // therefore leaves it empty, or holding only the pairs added before an
                    // exception.
                    ClearItems(OutputSink);
                    ab = (string)GetField(o, LookupString(21810));
                    // Parts are taken as key/value pairs, so an odd trailing part is skipped. For
                    // example, "a|b|c" splits into 3 parts and adds one pair, a and b.
                    ac = (string[])SplitText(ab, new char[] { '|' });
                    ad = 0;
                    while (ad < ac.Length / 2)
                    {
                        // Both members of each pair go through the same two text substitutions,
                        // applied in order, before they are added.
                        AddItem(OutputSink,
                            ReplaceText(ReplaceText(ac[ad * 2], LookupString(21766), LookupString(21760)), LookupString(21782), LookupString(15220)),
                            ReplaceText(ReplaceText(ac[ad * 2 + 1], LookupString(21766), LookupString(21760)), LookupString(21782), LookupString(15220)));
                        ad++;
                    }
                }
                catch
                {
                }
            }


            /// <summary>
            /// The input is copied into a memory stream for DecryptStream, which runs on a fresh
            /// ColorText with the flag true and returns the plain bytes.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void DecryptPayload(byte[] e)
            {
                ColorText t;
                System.IO.MemoryStream o;
                byte[] u;
                System.IO.MemoryStream v;
                ColorText.ChunkStream w;
                o = new System.IO.MemoryStream();
                WriteBytes(o, e, 0, e.Length);
                t = new ColorText();
                u = (byte[])DecryptStream(t, o, true);
                // The decrypted bytes go into a stream sized to fit them. The stream is rewound so
                // the ChunkStream reads from the start.
                v = new System.IO.MemoryStream(u.Length);
                SetPosition(v, 0L);
                WriteBytes(v, u, 0, u.Length);
                SetPosition(v, 0L);
                w = new ColorText.ChunkStream(v);
                // FinishStream is called on v after the ChunkStream is built and before
                // LoadLicense reads from it.
                FinishStream(v);
                LoadLicense(w);
            }
        }
    }
}
