/*
 * Builds the default settings object for the licence runtime. The CallSites constructor runs a
 * startup step, assigns a fixed default to every setting, from flags and counters to colours,
 * empty arrays and a fresh Hashtable, and then hands the finished instance to NCCwTQ1vbHifCfo66tr.
 * ReleaseBuffer later clears what GetAlgorithm returns for the Buffer created here.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;

namespace Licensing
{
    internal sealed partial class ReportWriter
    {
        internal sealed partial class CallSites
        {
            /// <summary>
            /// RunStartup runs before any assignment, and NCCwTQ1vbHifCfo66tr(this) runs last, so
            /// it receives the instance with every default already set.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public CallSites()
            {
                RunStartup();
                IsReady = true;
                ForceReload = true;
                HeaderText = "";
                BodyText = "";
                uGkLTOD2hl = "";
                Suffix = "";
                IsHidden = true;
                Tooltip = "";
                IsEnabled = true;
                IsVisible = true;
                IsLocked = true;
                IsSelected = true;
                IsExpanded = true;
                IsChecked = true;
                RetryCount = 9;
                IsDirty = true;
                Header = "";
                GuxtrTl4T2 = "";
                // Several text settings come from bJTavn1LFcEogaYGboN, each called with a fixed
                // integer, rather than from literals.
                Message2 = bJTavn1LFcEogaYGboN(9104);
                IsPinned = true;
                IsOpen = true;
                IsFocused = true;
                Buffer = new ChannelBuffer();
                Subtitle = "";
                Description = "";
                WDdte0h30O = "";
                Alias = "";
                Note = "";
                Keyword = "";
                Options = bJTavn1LFcEogaYGboN(9226);
                Tag = bJTavn1LFcEogaYGboN(9330);
                IsRecorded = true;
                IsMuted = true;
                IsCollapsed = true;
                IsArchived = true;
                IsPublished = true;
                CreatedAt = GetCurrentTime();
                Location = "";
                IsOffline = true;
                IncludeTotals = true;
                IsStarted = true;
                Level = 5;
                Index = -1;
                Width = 14;
                Height = 10;
                MajorVersion = 10;
                Attempts = 5;
                IsConnected = true;
                Token = bJTavn1LFcEogaYGboN(9400);
                Key2 = "";
                IsSaved = true;
                IsValid = true;
                IsComplete = true;
                Value2 = bJTavn1LFcEogaYGboN(9426);
                Data = bJTavn1LFcEogaYGboN(9610);
                Content = bJTavn1LFcEogaYGboN(10254);
                Source = bJTavn1LFcEogaYGboN(10524);
                Target = bJTavn1LFcEogaYGboN(10868);
                Result = bJTavn1LFcEogaYGboN(11262);
                BackColor = GetWhiteColor();
                ForeColor = MakeColor(157, 211, 252);
                IsDraft = true;
                // Icon and Context start as empty arrays rather than null, so readers can take
                // their length without a null check.
                Icon = new byte[0];
                Info = new ConfigFile();
                Extra = bJTavn1LFcEogaYGboN(11436);
                CreatedDate = GetCurrentTime();
                Priority = 1;
                Attributes = new Hashtable();
                Context = new byte[0];
                NCCwTQ1vbHifCfo66tr(this);
            }

            /// <summary>
            /// Does nothing when Buffer is null or GetAlgorithm returns null for it; otherwise it
            /// passes that result to ClearAlgorithm. GetAlgorithm is called twice, once for the
            /// check and once for the call.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void ReleaseBuffer()
            {
                if (Buffer != null && GetAlgorithm(Buffer) != null)
                {
                    ClearAlgorithm(GetAlgorithm(Buffer));
                }
            }
        }
    }
}
