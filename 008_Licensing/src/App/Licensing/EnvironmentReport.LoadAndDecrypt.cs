/*
 * Reads license settings from one section of a HardwareReport into this LicenseData's properties,
 * and can first decrypt raw bytes into such a report. Load finds the section, then reads each
 * value in its own guarded step, so a missing or unparsable value gets a default and does not stop
 * the other reads. It also rebuilds a nested report from a text-encoded payload and fills
 * CustomSettings from a pipe-separated list. DecryptPayload decrypts the bytes through a new
 * EnvironmentReport, wraps the result in a HardwareReport and passes that to LoadLicense.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace App.Licensing
{
	internal sealed partial class EnvironmentReport
	{
		internal sealed partial class LicenseData
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public void Load(HardwareReport report)
            {
                ReportSection section;
                String year, month, day, payloadText;
                Byte[] payloadBytes;
                String chunk;
                MemoryStream payloadStream;
                String settingsText;
                String[] settingParts;

                // Every later read goes through this one section, so each property comes from the
                // same part of the report.
                section = (ReportSection) GetSection(GetSections(report), DecryptString(17468));

                // IsExtended is only assigned when the value is present and non-empty; otherwise
                // it keeps its previous value, and a parse failure sets it to false.
                try { if (GetSectionValue(section, DecryptString(15466)) != null && GetLength(GetSectionValue(section, DecryptString(15466))) > 0) IsExtended = ToBoolean(GetSectionValue(section, DecryptString(15466))); } catch { IsExtended = false; }
                // The value is read as fixed-width digits: characters 0–3 give the year, 4–5 the
                // month and 6–7 the day. A value that is too short or not a valid date leaves
                // ExpiryDate unchanged, because the catch is empty.
                try { if (GetSectionValue(section, DecryptString(15508)) != null) { year = (String) Substring(GetSectionValue(section, DecryptString(15508)), 0, 4); month = (String) Substring(GetSectionValue(section, DecryptString(15508)), 4, 2); day = (String) Substring(GetSectionValue(section, DecryptString(15508)), 6, 2); ExpiryDate = new DateTime(ToInt32(year), ToInt32(month), ToInt32(day)); } } catch {}
                AssignTarget(Target, GetSectionValue(section, DecryptString(14292)));

                // Each flag below follows the same rule: a missing value and a parse failure both
                // give the same default.
                try { if (GetSectionValue(section, DecryptString(16520)) != null) IsBetaAccess = ToBoolean(GetSectionValue(section, DecryptString(16520))); else IsBetaAccess = false; } catch { IsBetaAccess = false; }
                try { if (GetSectionValue(section, DecryptString(15310)) != null) IsActivated = ToBoolean(GetSectionValue(section, DecryptString(15310))); else IsActivated = false; } catch { IsActivated = false; }
                // IsTrialOver, IsOfflineAllowed and IsUnlimited default to true, unlike the other
                // flags, which default to false.
                try { if (GetSectionValue(section, DecryptString(15348)) != null) IsTrialOver = ToBoolean(GetSectionValue(section, DecryptString(15348))); else IsTrialOver = true; } catch { IsTrialOver = true; }
                try { if (GetSectionValue(section, DecryptString(15386)) != null) IsOfflineAllowed = ToBoolean(GetSectionValue(section, DecryptString(15386))); else IsOfflineAllowed = true; } catch { IsOfflineAllowed = true; }
                try { if (GetSectionValue(section, DecryptString(15428)) != null) IsUnlimited = ToBoolean(GetSectionValue(section, DecryptString(15428))); else IsUnlimited = true; } catch { IsUnlimited = true; }
                try { if (GetSectionValue(section, DecryptString(16570)) != null) IsTrialAllowed = ToBoolean(GetSectionValue(section, DecryptString(16570))); else IsTrialAllowed = false; } catch { IsTrialAllowed = false; }
                // A missing or unrecognised kind falls back to Trial_Days.
                try { if (GetSectionValue(section, DecryptString(16624)) != null) Kind = (LicenseTerms.LicenseKind) ParseEnum(typeof(LicenseTerms.LicenseKind), GetSectionValue(section, DecryptString(16624))); else Kind = LicenseTerms.LicenseKind.Trial_Days; } catch { Kind = LicenseTerms.LicenseKind.Trial_Days; }
                try { if (GetSectionValue(section, DecryptString(16674)) != null) Version = ToInt32(GetSectionValue(section, DecryptString(16674))); else Version = 1; } catch { Version = 1; }
                try { if (GetSectionValue(section, DecryptString(16306)) != null) IsSubscribed = ToBoolean(GetSectionValue(section, DecryptString(16306))); else IsSubscribed = false; } catch { IsSubscribed = false; }
                // IsLocked defaults to true and must be set before the branch below, which uses it
                // to pick the MachineId source.
                try { if (GetSectionValue(section, DecryptString(16368)) != null) IsLocked = ToBoolean(GetSectionValue(section, DecryptString(16368))); else IsLocked = true; } catch { IsLocked = true; }

                // A locked license takes the id computed on this machine; an unlocked one takes
                // whatever id is stored in the section.
                if (IsLocked)
                    MachineId = new MachineIdProvider().GetMachineId();
                else
                    MachineId = ToText(GetSectionValue(section, DecryptString(17504)));

                try { if (GetSectionValue(section, DecryptString(16440)) != null) IsSupportEnabled = ToBoolean(GetSectionValue(section, DecryptString(16440))); else IsSupportEnabled = false; } catch { IsSupportEnabled = false; }
                try { if (GetSectionValue(section, DecryptString(15996)) != null) MaxUsers = ToInt32(GetSectionValue(section, DecryptString(15996))); else MaxUsers = 1; } catch { MaxUsers = 1; }
                // The defaults are one user and five devices.
                try { if (GetSectionValue(section, DecryptString(16044)) != null) MaxDevices = ToInt32(GetSectionValue(section, DecryptString(16044))); else MaxDevices = 5; } catch { MaxDevices = 5; }
                try { ProductName = GetSectionValue(section, DecryptString(17424)); } catch { ProductName = ""; }
                // Payload is cleared first and only assigned as the last step, so a missing or bad
                // payload leaves it null. Each three-character group gives one byte: 9 characters
                // give 3 bytes, and any 1 or 2 leftover characters are ignored by the integer
                // division.
                try { Payload = null;  if (GetSectionValue(section, DecryptString(17552)) != null) { payloadText = (String) GetSectionValue(section, DecryptString(17552)); payloadBytes = new Byte[GetLength(payloadText) / 3];
                    for (int i = 0; i < payloadBytes.Length; i++ )
                                    {
                                        chunk = (String) Substring(payloadText, i * 3, 3);
                                        payloadBytes[i] = ParseByte(chunk);
                                    }
                    payloadStream = new MemoryStream();
                    WriteStream(payloadStream, payloadBytes, 0, payloadBytes.Length);
                    // The stream is rewound so HardwareReport reads the bytes from the start.
                    SetPosition(payloadStream, 0L);
                    Payload = new HardwareReport((Stream) payloadStream);} }catch {}
                // CustomSettings is cleared first, so old entries never mix with new ones. The
                // parts are read as key/value pairs: 5 parts give 2 pairs, and the last part is
                // dropped. The escape tokens turn back into line breaks and pipes. If a step fails
                // partway, the pairs already added stay in the list.
                try { ClearItems(CustomSettings); settingsText = (String) GetSectionValue(section, DecryptString(14506)); settingParts = (String[]) SplitText(settingsText, new char[] { '|' });
                    for (int i = 0; i < settingParts.Length / 2; i++ )
                                {
                                    AddItem(CustomSettings, settingParts[i * 2].Replace("[<[br]>]", "\r\n").Replace("[<[split]>]", "|"), settingParts[i * 2 + 1].Replace("[<[br]>]", "\r\n").Replace("[<[split]>]", "|"));
                                }
                                } catch {}
            }

            /// <summary>
            /// Turns an encrypted byte array into license data by decrypting it and loading the
            /// result through LoadLicense.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public void DecryptPayload(Byte[] data)
            {
                MemoryStream source;
                EnvironmentReport report;
                Byte[] decrypted;
                MemoryStream target;
                HardwareReport hardwareReport;
                source = new MemoryStream();
                WriteStream(source, data, 0, data.Length);
                report = new EnvironmentReport();
                // The decrypted bytes come from a new EnvironmentReport instance working on the
                // source stream.
                decrypted = (Byte[]) DecryptStream(report, source, true);
                target = new MemoryStream(decrypted.Length);
                SetPosition(target, 0L);
                WriteStream(target, decrypted, 0, decrypted.Length);
                // The stream is rewound after the write so the report is built from the first
                // byte.
                SetPosition(target, 0L);
                hardwareReport = new HardwareReport((Stream) target);
                // The stream is closed right after the report is built, before LoadLicense runs.
                CloseStream(target);
                LoadLicense(hardwareReport);
            }
        }
	}
}
