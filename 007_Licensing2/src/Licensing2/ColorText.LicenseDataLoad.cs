namespace Licensing2 {
	internal sealed partial class ColorText {
		internal sealed partial class LicenseData {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void LoadLicense(ColorText.ChunkStream e) {
				ColorText.LicenseRecord o = default;
				string pairText = default;
				string[] pairs = default;
				string year = default, month = default, day = default;

				o = (ColorText.LicenseRecord)GetSection(ReadRoot(e), LookupString(18568));
				IsLocked = ToBool(GetValue(o, LookupString(18604)));
				try { if (GetValue(o, LookupString(18772)) != null) { IsFinal = ToBool(GetValue(o, LookupString(18772))); } else { IsFinal = false; } } catch { IsFinal = false; }
				try { if (GetValue(o, LookupString(18804)) != null) { IsLegendVisible = ToBool(GetValue(o, LookupString(18804))); } else { IsLegendVisible = false; } } catch { IsLegendVisible = false; }
				try { if (GetValue(o, LookupString(18666)) != null) { IsBorderVisible = ToBool(GetValue(o, LookupString(18666))); } else { IsBorderVisible = true; } } catch { IsBorderVisible = true; }
				try { if (GetValue(o, LookupString(18722)) != null) { IsShadowEnabled = ToBool(GetValue(o, LookupString(18722))); } else { IsShadowEnabled = false; } } catch { IsShadowEnabled = false; }
				FirstPart = "";
				try { if (GetValue(o, LookupString(18880)) != null) { noteText = GetValue(o, LookupString(18880)); } else { noteText = ""; } } catch { noteText = ""; }
				try { if (GetValue(o, LookupString(18900)) != null) { ArchivePath = GetValue(o, LookupString(18900)); } else { ArchivePath = ""; } } catch { ArchivePath = ""; }
				try { if (GetValue(o, LookupString(18920)) != null) { subtitleText = GetValue(o, LookupString(18920)); } else { subtitleText = ""; } } catch { subtitleText = ""; }
				if (GetValue(o, LookupString(19096)) != null) { IsHeaderBold = ToBool(GetValue(o, LookupString(19096))); } else { IsHeaderBold = false; }
				if (GetValue(o, LookupString(19138)) != null) { IsFooterBold = ToBool(GetValue(o, LookupString(19138))); } else { IsFooterBold = false; }

				try { if (GetValue(o, LookupString(19178)) != null) { IsAxisVisible = ToBool(GetValue(o, LookupString(19178))); } else { IsAxisVisible = true; } } catch { }
				try { if (GetValue(o, LookupString(19222)) != null) { IsAxisLabelVisible = ToBool(GetValue(o, LookupString(19222))); } else { IsAxisLabelVisible = false; } } catch { }
				try { if (GetValue(o, LookupString(19260)) != null) { IsTickVisible = ToBool(GetValue(o, LookupString(19260))); } else { IsTickVisible = false; } } catch { IsTickVisible = false; }
				try { if (GetValue(o, LookupString(19334)) != null) { IsMinorTickVisible = ToBool(GetValue(o, LookupString(19334))); } else { IsMinorTickVisible = true; } } catch { }
				try { if (GetValue(o, LookupString(19384)) != null) { IsMarginEnabled = ToBool(GetValue(o, LookupString(19384))); } else { IsMarginEnabled = false; } } catch { IsMarginEnabled = false; }
				try { if (GetValue(o, LookupString(19422)) != null) { IsPaddingEnabled = ToBool(GetValue(o, LookupString(19422))); } else { IsPaddingEnabled = true; } } catch { IsPaddingEnabled = true; }
				try { if (GetValue(o, LookupString(19468)) != null) { IsWrapEnabled = ToBool(GetValue(o, LookupString(19468))); } else { IsWrapEnabled = false; } } catch { IsWrapEnabled = false; }
				try { if (GetValue(o, LookupString(19504)) != null) { IsClipEnabled = ToBool(GetValue(o, LookupString(19504))); } else { IsClipEnabled = false; } } catch { IsClipEnabled = false; }
				try { if (GetValue(o, LookupString(19542)) != null) { IsStretched = ToBool(GetValue(o, LookupString(19542))); } else { IsStretched = false; } } catch { IsStretched = false; }
				try { if (GetValue(o, LookupString(19588)) != null) { IsSelectable = ToBool(GetValue(o, LookupString(19588))); } else { IsSelectable = false; } } catch { IsSelectable = false; }
				try { if (GetValue(o, LookupString(19626)) != null) { IsEditable = ToBool(GetValue(o, LookupString(19626))); } else { IsEditable = false; } } catch { IsEditable = false; }
				try { if (GetValue(o, LookupString(19662)) != null) { IsResizable = ToBool(GetValue(o, LookupString(19662))); } else { IsResizable = false; } } catch { IsResizable = false; }
				try { if (GetValue(o, LookupString(19704)) != null) { IsMovable = ToBool(GetValue(o, LookupString(19704))); } else { IsMovable = false; } } catch { IsMovable = false; }
				try { if (GetValue(o, LookupString(19742)) != null) { IsDockable = ToBool(GetValue(o, LookupString(19742))); } else { IsDockable = false; } } catch { IsDockable = false; }
				try { if (GetValue(o, LookupString(19786)) != null) { IsFloatable = ToBool(GetValue(o, LookupString(19786))); } else { IsFloatable = false; } } catch { IsFloatable = false; }
				try { if (GetValue(o, LookupString(19818)) != null) { IsCollapsible = ToBool(GetValue(o, LookupString(19818))); } else { IsCollapsible = true; } } catch { IsCollapsible = true; }
				try { if (GetValue(o, LookupString(19850)) != null) { IsExpandable = ToBool(GetValue(o, LookupString(19850))); } else { IsExpandable = true; } } catch { IsExpandable = true; }
				try { if (GetValue(o, LookupString(19926)) != null) { IsItalic = ToBool(GetValue(o, LookupString(19926))); } else { IsItalic = false; } } catch { IsItalic = false; }
				try { if (GetValue(o, LookupString(19990)) != null) { IsScrollable = ToBool(GetValue(o, LookupString(19990))); } else { IsScrollable = false; } } catch { IsScrollable = false; }
				try { if (GetValue(o, LookupString(20040)) != null) { IsZoomable = ToBool(GetValue(o, LookupString(20040))); } else { IsZoomable = false; } } catch { IsZoomable = false; }
				try { if (GetValue(o, LookupString(20104)) != null) { IsRotatable = ToBool(GetValue(o, LookupString(20104))); } else { IsRotatable = false; } } catch { IsRotatable = false; }
				try { if (GetValue(o, LookupString(20168)) != null) { IsMirrored = ToBool(GetValue(o, LookupString(20168))); } else { IsMirrored = false; } } catch { IsMirrored = false; }
				try { if (GetValue(o, LookupString(20238)) != null) { IsInverted = ToBool(GetValue(o, LookupString(20238))); } else { IsInverted = false; } } catch { IsInverted = false; }
				try { if (GetValue(o, LookupString(20296)) != null) { IsRounded = ToBool(GetValue(o, LookupString(20296))); } else { IsRounded = true; } } catch { IsRounded = true; }
				try { if (GetValue(o, LookupString(20342)) != null) { IsDashed = ToBool(GetValue(o, LookupString(20342))); } else { IsDashed = false; } } catch { IsDashed = false; }
				try { if (GetValue(o, LookupString(20410)) != null) { LineWidth = ToInt(GetValue(o, LookupString(20410))); } else { LineWidth = 9; } } catch { LineWidth = 9; }
				try { if (GetValue(o, LookupString(20490)) != null) { IsGlowing = ToBool(GetValue(o, LookupString(20490))); } else { IsGlowing = false; } } catch { IsGlowing = false; }
				try { if (GetValue(o, LookupString(20586)) != null) { IsStrikethrough = ToBool(GetValue(o, LookupString(20586))); } else { IsStrikethrough = false; } } catch { IsStrikethrough = false; }
				try { if (GetValue(o, LookupString(20672)) != null) { IsAntialiased = ToBool(GetValue(o, LookupString(20672))); } else { IsAntialiased = true; } } catch { IsAntialiased = true; }
				try { if (GetValue(o, LookupString(20724)) != null) { IsSmoothed = ToBool(GetValue(o, LookupString(20724))); } else { IsSmoothed = true; } } catch { }
				try { if (GetValue(o, LookupString(20776)) != null) { IsFrozen = ToBool(GetValue(o, LookupString(20776))); } else { IsFrozen = true; } } catch { }
				if (GetValue(o, LookupString(20982)) != null) { IsCached = ToBool(GetValue(o, LookupString(20982))); } else { IsCached = true; }

				labelText = GetValue(o, LookupString(21074));
				formatText = GetValue(o, LookupString(21144));
				OutputPath = GetValue(o, LookupString(21224));
				try { if (GetValue(o, LookupString(21264)) != null) { hintText = GetValue(o, LookupString(21264)); } else { hintText = ""; } } catch { hintText = ""; }
				try { emptyText = GetValue(o, LookupString(21198)); if (emptyText == null) { emptyText = ""; } } catch { emptyText = ""; }
				try { if (GetValue(o, LookupString(21660)) != null) { prefixText = GetValue(o, LookupString(21660)); } else { prefixText = ""; } } catch { prefixText = ""; }
				try { if (GetValue(o, LookupString(21688)) != null) { iconResource = GetValue(o, LookupString(21688)); } else { iconResource = LookupString(16306); } } catch { iconResource = LookupString(16306); }
				try { if (GetValue(o, LookupString(21722)) != null) { backgroundResource = GetValue(o, LookupString(21722)); } else { backgroundResource = LookupString(16410); } } catch { backgroundResource = LookupString(16410); }
				BackupPath = GetValue(o, LookupString(21304));
				try { ConfigPath = GetValue(o, LookupString(21372)); if (ConfigPath == null) { ConfigPath = ""; } } catch { ConfigPath = ""; }
				try { tooltipText = GetValue(o, LookupString(21422)); if (tooltipText == null) { tooltipText = ""; } } catch { tooltipText = ""; }
				IsUnderlined = ToBool(GetValue(o, LookupString(21496)));
				if (GetValue(o, LookupString(21556)) != null && TextLength(GetValue(o, LookupString(21556))) > 0) {
					IsBuffered = ToBool(GetValue(o, LookupString(21556)));
				}
				ApplyKey(KeyHandle, GetValue(o, LookupString(21596)));
				dataSourceName = GetValue(o, LookupString(21618));

				pairText = (string)GetValue(o, LookupString(21810));
				char[] separators = new char[1];
				separators[0] = '|';
				pairs = (string[])SplitText(pairText, separators);
				for (int index = 0; index < pairs.Length / 2; index++) {
					AddEntry(OutputSink,
						ReplaceText(ReplaceText(pairs[index * 2], LookupString(21766), LookupString(21760)), LookupString(21782), LookupString(15220)),
						ReplaceText(ReplaceText(pairs[index * 2 + 1], LookupString(21766), LookupString(21760)), LookupString(21782), LookupString(15220)));
				}
				IsReady = ToBool(GetValue(o, LookupString(21868)));

				o = (ColorText.LicenseRecord)GetSection(ReadRoot(e), LookupString(21932));
				try { if (GetValue(o, LookupString(23450)) != null) { IsSeparated = ToBool(GetValue(o, LookupString(23450))); } else { IsSeparated = true; } } catch { IsSeparated = true; }
				try { if (GetValue(o, LookupString(23524)) != null) { ownerName = GetValue(o, LookupString(23524)); } } catch { ownerName = ""; }
				IsEnabledState = ToBool(GetValue(o, LookupString(21962)));
				IsDisposed = ToBool(GetValue(o, LookupString(22166)));
				IsNullable = IsDisposed;
				IsRequired = IsDisposed;
				IsNumeric = IsDisposed;
				try { if (GetValue(o, LookupString(22296)) != null) { IsNullable = ToBool(GetValue(o, LookupString(22296))); } else { IsNullable = IsDisposed; } } catch { IsNullable = IsDisposed; }
				try { if (GetValue(o, LookupString(22012)) != null) { IsReadOnly2 = ToBool(GetValue(o, LookupString(22012))); } else { IsReadOnly2 = true; } } catch { IsReadOnly2 = true; }
				try { if (GetValue(o, LookupString(22360)) != null) { IsRequired = ToBool(GetValue(o, LookupString(22360))); } else { IsRequired = IsDisposed; } } catch { IsRequired = IsDisposed; }
				try { if (GetValue(o, LookupString(22228)) != null) { IsNumeric = ToBool(GetValue(o, LookupString(22228))); } else { IsNumeric = IsDisposed; } } catch { IsNumeric = IsDisposed; }
				try { if (GetValue(o, LookupString(22426)) != null) { IsInitialized = ToBool(GetValue(o, LookupString(22426))); } else { IsInitialized = true; } } catch { IsInitialized = true; }
				if (GetValue(o, LookupString(22062)) != null) { IsCompact = ToBool(GetValue(o, LookupString(22062))); } else { IsCompact = true; }
				try { if (GetValue(o, LookupString(22114)) != null) { IsVisible = ToBool(GetValue(o, LookupString(22114))); } else { IsVisible = true; } } catch { IsVisible = true; }
				if (GetValue(o, LookupString(22770)) != null) { IsLoaded = ToBool(GetValue(o, LookupString(22770))); } else { IsLoaded = false; }
				if (GetValue(o, LookupString(22512)) != null) { IsLoaded = ToBool(GetValue(o, LookupString(22512))); } else { IsLoaded = false; }
				IsSorted = false;
				if (GetValue(o, LookupString(23824)) != null) { IsCentered = ToBool(GetValue(o, LookupString(23824))); } else { IsCentered = false; }
				if (GetValue(o, LookupString(24028)) != null) { IsActive = ToBool(GetValue(o, LookupString(24028))); } else { IsActive = false; }
				if (GetValue(o, LookupString(23874)) != null) { IsSelected = ToBool(GetValue(o, LookupString(23874))); } else { IsSelected = false; }
				try {
					if (GetValue(o, LookupString(23928)) != null) {
						Edition = (App.Licensing.LicenseLimit)ParseEnum(TypeFromHandle(ResolveTypeHandle(33554502)), GetValue(o, LookupString(23928)));
					}
				} catch { }
				IsTransparent = ToBool(GetValue(o, LookupString(22872)));
				try { if (GetValue(o, LookupString(22614)) != null) { IsFiltered = ToBool(GetValue(o, LookupString(22614))); } else { IsFiltered = false; } } catch { IsFiltered = false; }
				try { if (GetValue(o, LookupString(22652)) != null) { AllowsOffline = ToBool(GetValue(o, LookupString(22652))); } else { AllowsOffline = true; } } catch { AllowsOffline = true; }
				try { if (GetValue(o, LookupString(22690)) != null) { IsSearchable = ToBool(GetValue(o, LookupString(22690))); } else { IsSearchable = true; } } catch { IsSearchable = true; }
				try { if (GetValue(o, LookupString(22732)) != null) { IsPrintable = ToBool(GetValue(o, LookupString(22732))); } else { IsPrintable = true; } } catch { IsPrintable = true; }
				try { if (GetValue(o, LookupString(22920)) != null) { IsExportable = ToBool(GetValue(o, LookupString(22920))); } else { IsExportable = false; } } catch { IsExportable = false; }
				try { if (GetValue(o, LookupString(22976)) != null) { IsImportable = ToBool(GetValue(o, LookupString(22976))); } else { IsImportable = false; } } catch { IsImportable = false; }
				try { if (GetValue(o, LookupString(23610)) != null) { IsOpaque = ToBool(GetValue(o, LookupString(23610))); } else { IsOpaque = false; } } catch { IsOpaque = false; }
				try { if (GetValue(o, LookupString(23672)) != null) { IsHorizontal = ToBool(GetValue(o, LookupString(23672))); } else { IsHorizontal = true; } } catch { IsHorizontal = true; }
				try { if (GetValue(o, LookupString(23744)) != null) { IsVertical = ToBool(GetValue(o, LookupString(23744))); } else { IsVertical = false; } } catch { IsVertical = false; }
				if (!TextEquals(GetValue(o, LookupString(23050)), LookupString(25030))) {
					headerFont = App.Licensing.LicenseLimit.Runtime_Minutes;
				} else {
					headerFont = App.Licensing.LicenseLimit.Trial_Days;
				}
				headerHeight = ToInt(GetValue(o, LookupString(23094)));
				try { if (GetValue(o, LookupString(23978)) != null) { LicenseCount = ToInt(GetValue(o, LookupString(23978))); } } catch { }
				try { if (GetValue(o, LookupString(23138)) != null) { footerHeight = ToInt(GetValue(o, LookupString(23138))); } } catch { }
				try { if (GetValue(o, LookupString(23180)) != null) { columnCount = ToInt(GetValue(o, LookupString(23180))); } } catch { }
				try { if (GetValue(o, LookupString(23232)) != null) { selectedIndex = ToInt(GetValue(o, LookupString(23232))); } else { selectedIndex = -1; } } catch { selectedIndex = -1; }
				try { if (GetValue(o, LookupString(23300)) != null) { MaxUsers = ToInt(GetValue(o, LookupString(23300))); } } catch { }
				try { if (GetValue(o, LookupString(23348)) != null) { GraceDays = ToInt(GetValue(o, LookupString(23348))); } } catch { }
				try {
					if (GetValue(o, LookupString(23406)) != null) {
						year = (string)SubText(GetValue(o, LookupString(23406)), 0, 4);
						month = (string)SubText(GetValue(o, LookupString(23406)), 4, 2);
						day = (string)SubText(GetValue(o, LookupString(23406)), 6, 2);
						createdAt = new System.DateTime(ToInt(year), ToInt(month), ToInt(day));
					}
				} catch { }
				try {
					if (GetValue(o, LookupString(24092)) != null) {
						year = (string)SubText(GetValue(o, LookupString(24092)), 0, 4);
						month = (string)SubText(GetValue(o, LookupString(24092)), 4, 2);
						day = (string)SubText(GetValue(o, LookupString(24092)), 6, 2);
						ExpiryDate = new System.DateTime(ToInt(year), ToInt(month), ToInt(day));
					}
				} catch { }

				o = (ColorText.LicenseRecord)GetSection(ReadRoot(e), LookupString(24142));
				defaultValue = GetValue(o, LookupString(24160));
				try { RawPayload = GetValue(o, LookupString(24728)); if (RawPayload == null) { RawPayload = LookupString(18516); } } catch { RawPayload = LookupString(18516); }
				try { fallbackText = GetValue(o, LookupString(24194)); if (fallbackText == null) { fallbackText = ""; } } catch { fallbackText = ""; }
				labelFormat = GetValue(o, LookupString(24236));
				toolTipFormat = GetValue(o, LookupString(24286));
				try { if (TextLength(GetValue(o, LookupString(24326)).ToString()) > 0) { errorText = GetValue(o, LookupString(24326)); } } catch { }
				warningText = GetValue(o, LookupString(24448));
				try { if (TextLength(GetValue(o, LookupString(24500)).ToString()) > 0) { infoText = GetValue(o, LookupString(24500)); } } catch { infoText = warningText; }
				try { if (TextLength(GetValue(o, LookupString(24548)).ToString()) > 0) { fontName = GetValue(o, LookupString(24548)); } } catch { }
				foreColor = ToColor(GetValue(o, LookupString(24612)));
				backColor = ToColor(GetValue(o, LookupString(24672)));
			}
		}
	}
}
