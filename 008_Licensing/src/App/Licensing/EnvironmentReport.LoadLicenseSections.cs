/*
 * Loads license settings into this LicenseData object from three named sections of a hardware
 * report, reading them in a fixed order into its properties. Each setting is looked up by key in
 * the current section with GetValue. It is then converted with ToBoolean, ToInt32 or ParseEnum, or
 * kept as text. Most reads sit in their own try block, with a fallback for a missing value and one
 * for a failed conversion, so one bad entry does not stop the rest. Reads outside a try block let
 * an exception leave LoadLicense, and every setting after that point keeps whatever it held before
 * the call.
 */
using System;
using System.Runtime.CompilerServices;

namespace App.Licensing
{
	internal sealed partial class EnvironmentReport
	{
		internal sealed partial class LicenseData
		{
			/// <summary>
			/// Fills this object's properties from report and returns nothing; it works only
			/// through side effects. The local section is reused for three sections in turn, so
			/// each read takes its key from whichever section was fetched most recently. Some
			/// blocks have an empty catch or no else branch, and those do not reset their property.
			/// After a failed or missing read, such a property holds whatever value the object
			/// already had.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void LoadLicense(EnvironmentReport.HardwareReport report)
			{
				// First section: every setting up to Option41 is read from it.
				EnvironmentReport.ReportSection section = (EnvironmentReport.ReportSection)this.GetSection(this.GetRoot(report), this.GetString(11264));
				// This read has no null check and no try block, so if GetValue or ToBoolean throws
				// here, the method exits before any other setting is loaded.
				this.Option1 = this.ToBoolean(this.GetValue(section, this.GetString(11300)));
				// This is the usual guarded pattern. GetValue is called once to test for null and
				// again to read. A null value takes the default, and any exception from the lookup
				// or the conversion takes the same default, so Option2 ends false both when the
				// key is absent and when its text cannot be converted.
				try
				{
					if (this.GetValue(section, this.GetString(11468)) != null)
					{
						this.Option2 = this.ToBoolean(this.GetValue(section, this.GetString(11468)));
					}
					else
					{
						this.Option2 = false;
					}
				}
				catch
				{
					this.Option2 = false;
				}
				try
				{
					if (this.GetValue(section, this.GetString(11500)) != null)
					{
						this.Option3 = this.ToBoolean(this.GetValue(section, this.GetString(11500)));
					}
					else
					{
						this.Option3 = false;
					}
				}
				catch
				{
					this.Option3 = false;
				}
				// Unlike the options around it, Option4 defaults to true, both when its key is
				// absent and when the conversion throws.
				try
				{
					if (this.GetValue(section, this.GetString(11362)) != null)
					{
						this.Option4 = this.ToBoolean(this.GetValue(section, this.GetString(11362)));
					}
					else
					{
						this.Option4 = true;
					}
				}
				catch
				{
					this.Option4 = true;
				}
				try
				{
					if (this.GetValue(section, this.GetString(11418)) != null)
					{
						this.Option5 = this.ToBoolean(this.GetValue(section, this.GetString(11418)));
					}
					else
					{
						this.Option5 = false;
					}
				}
				catch
				{
					this.Option5 = false;
				}
				// FirstValue is never read from the report; it is always cleared to an empty
				// string.
				this.FirstValue = "";
				// Text values follow the same pattern as the options but are stored unconverted,
				// with an empty string for absent or unreadable entries, so after this block
				// SecondValue is not null.
				try
				{
					if (this.GetValue(section, this.GetString(11576)) != null)
					{
						this.SecondValue = this.GetValue(section, this.GetString(11576));
					}
					else
					{
						this.SecondValue = "";
					}
				}
				catch
				{
					this.SecondValue = "";
				}
				try
				{
					if (this.GetValue(section, this.GetString(11596)) != null)
					{
						this.ThirdValue = this.GetValue(section, this.GetString(11596));
					}
					else
					{
						this.ThirdValue = "";
					}
				}
				catch
				{
					this.ThirdValue = "";
				}
				try
				{
					if (this.GetValue(section, this.GetString(11616)) != null)
					{
						this.Value7 = this.GetValue(section, this.GetString(11616));
					}
					else
					{
						this.Value7 = "";
					}
				}
				catch
				{
					this.Value7 = "";
				}
				// Option6 and Option7 have no try block. A missing key gives false, but an
				// exception from the lookup or from ToBoolean leaves the method.
				if (this.GetValue(section, this.GetString(11792)) != null)
				{
					this.Option6 = this.ToBoolean(this.GetValue(section, this.GetString(11792)));
				}
				else
				{
					this.Option6 = false;
				}
				if (this.GetValue(section, this.GetString(11834)) != null)
				{
					this.Option7 = this.ToBoolean(this.GetValue(section, this.GetString(11834)));
				}
				else
				{
					this.Option7 = false;
				}
				// The catch here is empty, so if the conversion throws, Option8 keeps the value it
				// had before the call instead of taking the true default used for a missing key.
				try
				{
					if (this.GetValue(section, this.GetString(11874)) != null)
					{
						this.Option8 = this.ToBoolean(this.GetValue(section, this.GetString(11874)));
					}
					else
					{
						this.Option8 = true;
					}
				}
				catch
				{
				}
				try
				{
					if (this.GetValue(section, this.GetString(11918)) != null)
					{
						this.Option9 = this.ToBoolean(this.GetValue(section, this.GetString(11918)));
					}
					else
					{
						this.Option9 = false;
					}
				}
				catch
				{
				}
				try
				{
					if (this.GetValue(section, this.GetString(11956)) != null)
					{
						this.Option10 = this.ToBoolean(this.GetValue(section, this.GetString(11956)));
					}
					else
					{
						this.Option10 = false;
					}
				}
				catch
				{
					this.Option10 = false;
				}
				// Works like Option8: a missing key gives true, but a failed read leaves Option11
				// unchanged.
				try
				{
					if (this.GetValue(section, this.GetString(12030)) != null)
					{
						this.Option11 = this.ToBoolean(this.GetValue(section, this.GetString(12030)));
					}
					else
					{
						this.Option11 = true;
					}
				}
				catch
				{
				}
				try
				{
					if (this.GetValue(section, this.GetString(12080)) != null)
					{
						this.Option12 = this.ToBoolean(this.GetValue(section, this.GetString(12080)));
					}
					else
					{
						this.Option12 = false;
					}
				}
				catch
				{
					this.Option12 = false;
				}
				try
				{
					if (this.GetValue(section, this.GetString(12118)) != null)
					{
						this.Option13 = this.ToBoolean(this.GetValue(section, this.GetString(12118)));
					}
					else
					{
						this.Option13 = true;
					}
				}
				catch
				{
					this.Option13 = true;
				}
				try
				{
					if (this.GetValue(section, this.GetString(12164)) != null)
					{
						this.Option14 = this.ToBoolean(this.GetValue(section, this.GetString(12164)));
					}
					else
					{
						this.Option14 = false;
					}
				}
				catch
				{
					this.Option14 = false;
				}
				try
				{
					if (this.GetValue(section, this.GetString(12200)) != null)
					{
						this.Option15 = this.ToBoolean(this.GetValue(section, this.GetString(12200)));
					}
					else
					{
						this.Option15 = false;
					}
				}
				catch
				{
					this.Option15 = false;
				}
				try
				{
					if (this.GetValue(section, this.GetString(12238)) != null)
					{
						this.Option16 = this.ToBoolean(this.GetValue(section, this.GetString(12238)));
					}
					else
					{
						this.Option16 = false;
					}
				}
				catch
				{
					this.Option16 = false;
				}
				try
				{
					if (this.GetValue(section, this.GetString(12284)) != null)
					{
						this.Option17 = this.ToBoolean(this.GetValue(section, this.GetString(12284)));
					}
					else
					{
						this.Option17 = false;
					}
				}
				catch
				{
					this.Option17 = false;
				}
				try
				{
					if (this.GetValue(section, this.GetString(12322)) != null)
					{
						this.Option18 = this.ToBoolean(this.GetValue(section, this.GetString(12322)));
					}
					else
					{
						this.Option18 = false;
					}
				}
				catch
				{
					this.Option18 = false;
				}
				try
				{
					if (this.GetValue(section, this.GetString(12358)) != null)
					{
						this.Option19 = this.ToBoolean(this.GetValue(section, this.GetString(12358)));
					}
					else
					{
						this.Option19 = false;
					}
				}
				catch
				{
					this.Option19 = false;
				}
				try
				{
					if (this.GetValue(section, this.GetString(12400)) != null)
					{
						this.Option20 = this.ToBoolean(this.GetValue(section, this.GetString(12400)));
					}
					else
					{
						this.Option20 = false;
					}
				}
				catch
				{
					this.Option20 = false;
				}
				try
				{
					if (this.GetValue(section, this.GetString(12438)) != null)
					{
						this.Option21 = this.ToBoolean(this.GetValue(section, this.GetString(12438)));
					}
					else
					{
						this.Option21 = false;
					}
				}
				catch
				{
					this.Option21 = false;
				}
				try
				{
					if (this.GetValue(section, this.GetString(12482)) != null)
					{
						this.Option22 = this.ToBoolean(this.GetValue(section, this.GetString(12482)));
					}
					else
					{
						this.Option22 = false;
					}
				}
				catch
				{
					this.Option22 = false;
				}
				try
				{
					if (this.GetValue(section, this.GetString(12514)) != null)
					{
						this.Option23 = this.ToBoolean(this.GetValue(section, this.GetString(12514)));
					}
					else
					{
						this.Option23 = true;
					}
				}
				catch
				{
					this.Option23 = true;
				}
				try
				{
					if (this.GetValue(section, this.GetString(12546)) != null)
					{
						this.Option24 = this.ToBoolean(this.GetValue(section, this.GetString(12546)));
					}
					else
					{
						this.Option24 = true;
					}
				}
				catch
				{
					this.Option24 = true;
				}
				try
				{
					if (this.GetValue(section, this.GetString(12622)) != null)
					{
						this.Option25 = this.ToBoolean(this.GetValue(section, this.GetString(12622)));
					}
					else
					{
						this.Option25 = false;
					}
				}
				catch
				{
					this.Option25 = false;
				}
				try
				{
					if (this.GetValue(section, this.GetString(12686)) != null)
					{
						this.Option26 = this.ToBoolean(this.GetValue(section, this.GetString(12686)));
					}
					else
					{
						this.Option26 = false;
					}
				}
				catch
				{
					this.Option26 = false;
				}
				try
				{
					if (this.GetValue(section, this.GetString(12736)) != null)
					{
						this.Option27 = this.ToBoolean(this.GetValue(section, this.GetString(12736)));
					}
					else
					{
						this.Option27 = false;
					}
				}
				catch
				{
					this.Option27 = false;
				}
				try
				{
					if (this.GetValue(section, this.GetString(12800)) != null)
					{
						this.Option28 = this.ToBoolean(this.GetValue(section, this.GetString(12800)));
					}
					else
					{
						this.Option28 = false;
					}
				}
				catch
				{
					this.Option28 = false;
				}
				try
				{
					if (this.GetValue(section, this.GetString(12864)) != null)
					{
						this.Option29 = this.ToBoolean(this.GetValue(section, this.GetString(12864)));
					}
					else
					{
						this.Option29 = false;
					}
				}
				catch
				{
					this.Option29 = false;
				}
				try
				{
					if (this.GetValue(section, this.GetString(12934)) != null)
					{
						this.Option30 = this.ToBoolean(this.GetValue(section, this.GetString(12934)));
					}
					else
					{
						this.Option30 = false;
					}
				}
				catch
				{
					this.Option30 = false;
				}
				try
				{
					if (this.GetValue(section, this.GetString(12992)) != null)
					{
						this.Option31 = this.ToBoolean(this.GetValue(section, this.GetString(12992)));
					}
					else
					{
						this.Option31 = true;
					}
				}
				catch
				{
					this.Option31 = true;
				}
				try
				{
					if (this.GetValue(section, this.GetString(13038)) != null)
					{
						this.Option32 = this.ToBoolean(this.GetValue(section, this.GetString(13038)));
					}
					else
					{
						this.Option32 = false;
					}
				}
				catch
				{
					this.Option32 = false;
				}
				// Level is the only number in this section. A missing or non-numeric value gives
				// 9; for example, a value ToInt32 cannot parse throws, the catch runs, and Level
				// becomes 9.
				try
				{
					if (this.GetValue(section, this.GetString(13106)) != null)
					{
						this.Level = this.ToInt32(this.GetValue(section, this.GetString(13106)));
					}
					else
					{
						this.Level = 9;
					}
				}
				catch
				{
					this.Level = 9;
				}
				try
				{
					if (this.GetValue(section, this.GetString(13186)) != null)
					{
						this.Option33 = this.ToBoolean(this.GetValue(section, this.GetString(13186)));
					}
					else
					{
						this.Option33 = false;
					}
				}
				catch
				{
					this.Option33 = false;
				}
				try
				{
					if (this.GetValue(section, this.GetString(13282)) != null)
					{
						this.Option34 = this.ToBoolean(this.GetValue(section, this.GetString(13282)));
					}
					else
					{
						this.Option34 = false;
					}
				}
				catch
				{
					this.Option34 = false;
				}
				try
				{
					if (this.GetValue(section, this.GetString(13368)) != null)
					{
						this.Option35 = this.ToBoolean(this.GetValue(section, this.GetString(13368)));
					}
					else
					{
						this.Option35 = true;
					}
				}
				catch
				{
					this.Option35 = true;
				}
				// Option36 and Option37 both use an empty catch, so only an absent key sets them
				// to true; a failed conversion leaves them as they were.
				try
				{
					if (this.GetValue(section, this.GetString(13420)) != null)
					{
						this.Option36 = this.ToBoolean(this.GetValue(section, this.GetString(13420)));
					}
					else
					{
						this.Option36 = true;
					}
				}
				catch
				{
				}
				try
				{
					if (this.GetValue(section, this.GetString(13472)) != null)
					{
						this.Option37 = this.ToBoolean(this.GetValue(section, this.GetString(13472)));
					}
					else
					{
						this.Option37 = true;
					}
				}
				catch
				{
				}
				// Option38 has no try block. An absent key gives true, but a conversion failure
				// ends the method.
				if (this.GetValue(section, this.GetString(13678)) != null)
				{
					this.Option38 = this.ToBoolean(this.GetValue(section, this.GetString(13678)));
				}
				else
				{
					this.Option38 = true;
				}
				// These three values are copied as they are, with no fallback, so each may be null
				// when its key is absent.
				this.Value8 = this.GetValue(section, this.GetString(13770));
				this.Value9 = this.GetValue(section, this.GetString(13840));
				this.SixthValue = this.GetValue(section, this.GetString(13920));
				try
				{
					if (this.GetValue(section, this.GetString(13960)) != null)
					{
						this.Value10 = this.GetValue(section, this.GetString(13960));
					}
					else
					{
						this.Value10 = "";
					}
				}
				catch
				{
					this.Value10 = "";
				}
				// Reads the value once and replaces null with an empty string. This gives the same
				// result as the double-read pattern above with one lookup fewer.
				try
				{
					this.Value11 = this.GetValue(section, this.GetString(13894));
					if (this.Value11 == null)
					{
						this.Value11 = "";
					}
				}
				catch
				{
					this.Value11 = "";
				}
				try
				{
					if (this.GetValue(section, this.GetString(14356)) != null)
					{
						this.Value12 = this.GetValue(section, this.GetString(14356));
					}
					else
					{
						this.Value12 = "";
					}
				}
				catch
				{
					this.Value12 = "";
				}
				// Value13 and Value14 fall back to fixed strings from GetString rather than to an
				// empty string, both for a missing key and for a failed read.
				try
				{
					if (this.GetValue(section, this.GetString(14384)) != null)
					{
						this.Value13 = this.GetValue(section, this.GetString(14384));
					}
					else
					{
						this.Value13 = this.GetString(9002);
					}
				}
				catch
				{
					this.Value13 = this.GetString(9002);
				}
				try
				{
					if (this.GetValue(section, this.GetString(14418)) != null)
					{
						this.Value14 = this.GetValue(section, this.GetString(14418));
					}
					else
					{
						this.Value14 = this.GetString(9106);
					}
				}
				catch
				{
					this.Value14 = this.GetString(9106);
				}
				// FourthValue has no fallback and may be null, whereas FifthValue and Value15
				// below are forced to an empty string.
				this.FourthValue = this.GetValue(section, this.GetString(14000));
				try
				{
					this.FifthValue = this.GetValue(section, this.GetString(14068));
					if (this.FifthValue == null)
					{
						this.FifthValue = "";
					}
				}
				catch
				{
					this.FifthValue = "";
				}
				try
				{
					this.Value15 = this.GetValue(section, this.GetString(14118));
					if (this.Value15 == null)
					{
						this.Value15 = "";
					}
				}
				catch
				{
					this.Value15 = "";
				}
				// Option39 is read without a guard, so a failure here stops the rest of the load,
				// including the second and third sections.
				this.Option39 = this.ToBoolean(this.GetValue(section, this.GetString(14192)));
				// Option40 is set only when the value is present and ParseNumber gives a positive
				// number; otherwise it keeps its prior value. The same text is then passed to
				// ToBoolean, so a text that passes the number test must also be accepted by
				// ToBoolean, or the method exits here.
				if (this.GetValue(section, this.GetString(14252)) != null && this.ParseNumber(this.GetValue(section, this.GetString(14252))) > 0)
				{
					this.Option40 = this.ToBoolean(this.GetValue(section, this.GetString(14252)));
				}
				// Adds the raw value to the Target collection; no null check is made before
				// AddItem.
				this.AddItem(this.Target, this.GetValue(section, this.GetString(14292)));
				this.Value16 = this.GetValue(section, this.GetString(14314));
				// The value holds alternating keys and values separated by '|', and each
				// consecutive pair becomes one entry in Pairs.
				string pairText = (string)this.GetValue(section, this.GetString(14506));
				string[] parts = (string[])this.SplitText(pairText, new char[]
				{
					'|'
				});
				// Integer division drops a trailing unpaired part. For a text that splits into
				// three parts, parts.Length / 2 is 1, so only parts 0 and 1 are added and part 2
				// is ignored; an empty split array adds nothing.
				for (int i = 0; i < parts.Length / 2; i++)
				{
					// Key and value each get the same two ReplaceText passes, with the second pass
					// working on the first pass's output. Swapping the passes would change the
					// result whenever the first replacement produces text that the second one
					// matches.
					this.AddPair(this.Pairs, this.ReplaceText(this.ReplaceText(parts[i * 2], this.GetString(14462), this.GetString(14456)), this.GetString(14478), this.GetString(7910)), this.ReplaceText(this.ReplaceText(parts[i * 2 + 1], this.GetString(14462), this.GetString(14456)), this.GetString(14478), this.GetString(7910)));
				}
				// Last setting from the first section, read without a guard.
				this.Option41 = this.ToBoolean(this.GetValue(section, this.GetString(14564)));
				// Second section: the settings from Option42 through the issue and expiry dates
				// come from it.
				section = (EnvironmentReport.ReportSection)this.GetSection(this.GetRoot(report), this.GetString(14628));
				try
				{
					if (this.GetValue(section, this.GetString(16146)) != null)
					{
						this.Option42 = this.ToBoolean(this.GetValue(section, this.GetString(16146)));
					}
					else
					{
						this.Option42 = true;
					}
				}
				catch
				{
					this.Option42 = true;
				}
				// There is no else branch, so an absent key leaves Value17 as it was; only an
				// exception clears it to an empty string.
				try
				{
					if (this.GetValue(section, this.GetString(16220)) != null)
					{
						this.Value17 = this.GetValue(section, this.GetString(16220));
					}
				}
				catch
				{
					this.Value17 = "";
				}
				this.Option43 = this.ToBoolean(this.GetValue(section, this.GetString(14658)));
				// DefaultFlag must be read before the three blocks below. It seeds Option44,
				// Option45 and Option46 and is also their fallback for an absent key or a failed
				// read. For example, if DefaultFlag converts to true and the key for Option45 is
				// absent, Option45 ends true. DefaultFlag itself is read without a guard, so a bad
				// value here ends the method.
				this.DefaultFlag = this.ToBoolean(this.GetValue(section, this.GetString(14862)));
				this.Option44 = this.DefaultFlag;
				this.Option45 = this.DefaultFlag;
				this.Option46 = this.DefaultFlag;
				// Overrides the seeded Option44 when its own key is present; Option45 and Option46
				// follow the same rule further down.
				try
				{
					if (this.GetValue(section, this.GetString(14992)) != null)
					{
						this.Option44 = this.ToBoolean(this.GetValue(section, this.GetString(14992)));
					}
					else
					{
						this.Option44 = this.DefaultFlag;
					}
				}
				catch
				{
					this.Option44 = this.DefaultFlag;
				}
				try
				{
					if (this.GetValue(section, this.GetString(14708)) != null)
					{
						this.Option47 = this.ToBoolean(this.GetValue(section, this.GetString(14708)));
					}
					else
					{
						this.Option47 = true;
					}
				}
				catch
				{
					this.Option47 = true;
				}
				try
				{
					if (this.GetValue(section, this.GetString(15056)) != null)
					{
						this.Option45 = this.ToBoolean(this.GetValue(section, this.GetString(15056)));
					}
					else
					{
						this.Option45 = this.DefaultFlag;
					}
				}
				catch
				{
					this.Option45 = this.DefaultFlag;
				}
				try
				{
					if (this.GetValue(section, this.GetString(14924)) != null)
					{
						this.Option46 = this.ToBoolean(this.GetValue(section, this.GetString(14924)));
					}
					else
					{
						this.Option46 = this.DefaultFlag;
					}
				}
				catch
				{
					this.Option46 = this.DefaultFlag;
				}
				try
				{
					if (this.GetValue(section, this.GetString(15122)) != null)
					{
						this.Option48 = this.ToBoolean(this.GetValue(section, this.GetString(15122)));
					}
					else
					{
						this.Option48 = true;
					}
				}
				catch
				{
					this.Option48 = true;
				}
				// Option49 has no try block. An absent key gives true, and a conversion failure
				// leaves the method.
				if (this.GetValue(section, this.GetString(14758)) != null)
				{
					this.Option49 = this.ToBoolean(this.GetValue(section, this.GetString(14758)));
				}
				else
				{
					this.Option49 = true;
				}
				try
				{
					if (this.GetValue(section, this.GetString(14810)) != null)
					{
						this.Option50 = this.ToBoolean(this.GetValue(section, this.GetString(14810)));
					}
					else
					{
						this.Option50 = true;
					}
				}
				catch
				{
					this.Option50 = true;
				}
				if (this.GetValue(section, this.GetString(15466)) != null)
				{
					this.Option51 = this.ToBoolean(this.GetValue(section, this.GetString(15466)));
				}
				else
				{
					this.Option51 = false;
				}
				if (this.GetValue(section, this.GetString(15208)) != null)
				{
					this.Option51 = this.ToBoolean(this.GetValue(section, this.GetString(15208)));
				}
				else
				{
					this.Option51 = false;
				}
				// Option52 is always cleared and never read from the report.
				this.Option52 = false;
				// IsBetaAccess, Option53 and IsTrialAllowed are read without try blocks. Absent
				// keys give false, and a conversion failure leaves the method.
				if (this.GetValue(section, this.GetString(16520)) != null)
				{
					this.IsBetaAccess = this.ToBoolean(this.GetValue(section, this.GetString(16520)));
				}
				else
				{
					this.IsBetaAccess = false;
				}
				if (this.GetValue(section, this.GetString(16724)) != null)
				{
					this.Option53 = this.ToBoolean(this.GetValue(section, this.GetString(16724)));
				}
				else
				{
					this.Option53 = false;
				}
				if (this.GetValue(section, this.GetString(16570)) != null)
				{
					this.IsTrialAllowed = this.ToBoolean(this.GetValue(section, this.GetString(16570)));
				}
				else
				{
					this.IsTrialAllowed = false;
				}
				try
				{
					if (this.GetValue(section, this.GetString(16624)) != null)
					{
						// Converts the text to a LicenseKind member through ParseEnum, using the
						// type resolved from a metadata handle. Kind changes only when this
						// succeeds; an absent key, or a parse that throws, leaves it unchanged.
						this.Kind = (LicenseTerms.LicenseKind)this.ParseEnum(this.GetTypeFromHandle(this.ResolveTypeHandle(33554534)), this.GetValue(section, this.GetString(16624)));
					}
				}
				catch
				{
				}
				// Read without a guard, like Option43.
				this.Option54 = this.ToBoolean(this.GetValue(section, this.GetString(15568)));
				try
				{
					if (this.GetValue(section, this.GetString(15310)) != null)
					{
						this.IsActivated = this.ToBoolean(this.GetValue(section, this.GetString(15310)));
					}
					else
					{
						this.IsActivated = false;
					}
				}
				catch
				{
					this.IsActivated = false;
				}
				// IsTrialOver, IsOfflineAllowed, IsUnlimited and IsLocked default to true for
				// absent or unreadable values, unlike the false defaults of the other flags in
				// this stretch.
				try
				{
					if (this.GetValue(section, this.GetString(15348)) != null)
					{
						this.IsTrialOver = this.ToBoolean(this.GetValue(section, this.GetString(15348)));
					}
					else
					{
						this.IsTrialOver = true;
					}
				}
				catch
				{
					this.IsTrialOver = true;
				}
				try
				{
					if (this.GetValue(section, this.GetString(15386)) != null)
					{
						this.IsOfflineAllowed = this.ToBoolean(this.GetValue(section, this.GetString(15386)));
					}
					else
					{
						this.IsOfflineAllowed = true;
					}
				}
				catch
				{
					this.IsOfflineAllowed = true;
				}
				try
				{
					if (this.GetValue(section, this.GetString(15428)) != null)
					{
						this.IsUnlimited = this.ToBoolean(this.GetValue(section, this.GetString(15428)));
					}
					else
					{
						this.IsUnlimited = true;
					}
				}
				catch
				{
					this.IsUnlimited = true;
				}
				try
				{
					if (this.GetValue(section, this.GetString(15616)) != null)
					{
						this.Option55 = this.ToBoolean(this.GetValue(section, this.GetString(15616)));
					}
					else
					{
						this.Option55 = false;
					}
				}
				catch
				{
					this.Option55 = false;
				}
				try
				{
					if (this.GetValue(section, this.GetString(15672)) != null)
					{
						this.Option56 = this.ToBoolean(this.GetValue(section, this.GetString(15672)));
					}
					else
					{
						this.Option56 = false;
					}
				}
				catch
				{
					this.Option56 = false;
				}
				try
				{
					if (this.GetValue(section, this.GetString(16306)) != null)
					{
						this.IsSubscribed = this.ToBoolean(this.GetValue(section, this.GetString(16306)));
					}
					else
					{
						this.IsSubscribed = false;
					}
				}
				catch
				{
					this.IsSubscribed = false;
				}
				try
				{
					if (this.GetValue(section, this.GetString(16368)) != null)
					{
						this.IsLocked = this.ToBoolean(this.GetValue(section, this.GetString(16368)));
					}
					else
					{
						this.IsLocked = true;
					}
				}
				catch
				{
					this.IsLocked = true;
				}
				try
				{
					if (this.GetValue(section, this.GetString(16440)) != null)
					{
						this.IsSupportEnabled = this.ToBoolean(this.GetValue(section, this.GetString(16440)));
					}
					else
					{
						this.IsSupportEnabled = false;
					}
				}
				catch
				{
					this.IsSupportEnabled = false;
				}
				// RuntimeKind is Trial_Days only when TextEquals matches the value against the
				// text from GetString; any other value gives Runtime_Minutes. It is separate from
				// Kind, which is parsed above.
				if (this.TextEquals(this.GetValue(section, this.GetString(15746)), this.GetString(17720)))
				{
					this.RuntimeKind = LicenseTerms.LicenseKind.Trial_Days;
				}
				else
				{
					this.RuntimeKind = LicenseTerms.LicenseKind.Runtime_Minutes;
				}
				// Count has no guard, so a missing or non-numeric value here stops the load before
				// the limits, the dates and the third section are read.
				this.Count = this.ToInt32(this.GetValue(section, this.GetString(15790)));
				// Version, Limit1, Limit2, MaxUsers and MaxDevices change only when their value is
				// present and numeric. Each has no else branch and an empty catch, so otherwise it
				// keeps its prior value.
				try
				{
					if (this.GetValue(section, this.GetString(16674)) != null)
					{
						this.Version = this.ToInt32(this.GetValue(section, this.GetString(16674)));
					}
				}
				catch
				{
				}
				try
				{
					if (this.GetValue(section, this.GetString(15834)) != null)
					{
						this.Limit1 = this.ToInt32(this.GetValue(section, this.GetString(15834)));
					}
				}
				catch
				{
				}
				try
				{
					if (this.GetValue(section, this.GetString(15876)) != null)
					{
						this.Limit2 = this.ToInt32(this.GetValue(section, this.GetString(15876)));
					}
				}
				catch
				{
				}
				// Limit3 alone gets an explicit default, -1, both for a missing key and for a
				// failed conversion.
				try
				{
					if (this.GetValue(section, this.GetString(15928)) != null)
					{
						this.Limit3 = this.ToInt32(this.GetValue(section, this.GetString(15928)));
					}
					else
					{
						this.Limit3 = -1;
					}
				}
				catch
				{
					this.Limit3 = -1;
				}
				try
				{
					if (this.GetValue(section, this.GetString(15996)) != null)
					{
						this.MaxUsers = this.ToInt32(this.GetValue(section, this.GetString(15996)));
					}
				}
				catch
				{
				}
				try
				{
					if (this.GetValue(section, this.GetString(16044)) != null)
					{
						this.MaxDevices = this.ToInt32(this.GetValue(section, this.GetString(16044)));
					}
				}
				catch
				{
				}
				// The issue date is stored as digits in year, month, day order. Characters 0 to 3
				// are the year, 4 and 5 the month, 6 and 7 the day, and any further characters are
				// ignored.
				try
				{
					if (this.GetValue(section, this.GetString(16102)) != null)
					{
						string year = (string)this.Cut(this.GetValue(section, this.GetString(16102)), 0, 4);
						string month = (string)this.Cut(this.GetValue(section, this.GetString(16102)), 4, 2);
						string day = (string)this.Cut(this.GetValue(section, this.GetString(16102)), 6, 2);
						// A month outside 1 to 12, or a day past the end of its month, makes the
						// DateTime constructor throw ArgumentOutOfRangeException. The empty catch
						// then leaves IssueDate unchanged, as it does for an absent key.
						this.IssueDate = new DateTime(this.ToInt32(year), this.ToInt32(month), this.ToInt32(day));
					}
				}
				catch
				{
				}
				try
				{
					if (this.GetValue(section, this.GetString(16788)) != null)
					{
						string year2 = (string)this.Cut(this.GetValue(section, this.GetString(16788)), 0, 4);
						string month2 = (string)this.Cut(this.GetValue(section, this.GetString(16788)), 4, 2);
						string day2 = (string)this.Cut(this.GetValue(section, this.GetString(16788)), 6, 2);
						// Same layout and failure handling as the issue date, so ExpiryDate
						// changes only for a valid date.
						this.ExpiryDate = new DateTime(this.ToInt32(year2), this.ToInt32(month2), this.ToInt32(day2));
					}
				}
				catch
				{
				}
				// Third section: the remaining text values and ProductName come from it.
				section = (EnvironmentReport.ReportSection)this.GetSection(this.GetRoot(report), this.GetString(16838));
				this.Value18 = this.GetValue(section, this.GetString(16856));
				// ProductName falls back to a fixed string from GetString when its value is absent
				// or the read throws.
				try
				{
					this.ProductName = this.GetValue(section, this.GetString(17424));
					if (this.ProductName == null)
					{
						this.ProductName = this.GetString(11212);
					}
				}
				catch
				{
					this.ProductName = this.GetString(11212);
				}
				try
				{
					this.Value19 = this.GetValue(section, this.GetString(16890));
					if (this.Value19 == null)
					{
						this.Value19 = "";
					}
				}
				catch
				{
					this.Value19 = "";
				}
				// Value20 and Value21 are copied without a fallback and may be null.
				this.Value20 = this.GetValue(section, this.GetString(16932));
				this.Value21 = this.GetValue(section, this.GetString(16982));
				try
				{
					// The value must parse to a positive number before Value22 takes it. An absent
					// key makes ToString on a null reference throw NullReferenceException, which
					// the empty catch absorbs, so Value22 keeps its prior value. A zero or
					// negative number also leaves it unchanged.
					if (this.ParseNumber(this.GetValue(section, this.GetString(17022)).ToString()) > 0)
					{
						this.Value22 = this.GetValue(section, this.GetString(17022));
					}
				}
				catch
				{
				}
				// DefaultValue must be read here, before Value23's block, because that block's
				// catch assigns it.
				this.DefaultValue = this.GetValue(section, this.GetString(17144));
				// Value23 takes its own value when that value is a positive number. When anything
				// in the test throws, including the ToString call on an absent key, it takes
				// DefaultValue instead. When the number is zero or negative, it is left unchanged.
				try
				{
					if (this.ParseNumber(this.GetValue(section, this.GetString(17196)).ToString()) > 0)
					{
						this.Value23 = this.GetValue(section, this.GetString(17196));
					}
				}
				catch
				{
					this.Value23 = this.DefaultValue;
				}
				// Value24 follows Value22's rule: it takes only a positive number and is otherwise
				// left unchanged.
				try
				{
					if (this.ParseNumber(this.GetValue(section, this.GetString(17244)).ToString()) > 0)
					{
						this.Value24 = this.GetValue(section, this.GetString(17244));
					}
				}
				catch
				{
				}
				// The last two values pass through ToText with no guard, so a failure at the first
				// also skips the second.
				this.Value25 = this.ToText(this.GetValue(section, this.GetString(17308)));
				this.Value26 = this.ToText(this.GetValue(section, this.GetString(17368)));
			}
		}
	}
}
