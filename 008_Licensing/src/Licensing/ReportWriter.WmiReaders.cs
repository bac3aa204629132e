/*
 * Reads hardware properties through System.Management queries and keeps each result in a static
 * slot paired with a Ready flag. Each getter checks its flag, runs its query only on the first
 * call, swallows query failures and hands back an empty string when nothing usable turned up.
 * GetHardwareId works in two passes: it collects serials from drives that pass two tag checks,
 * then looks each serial up in a second query and returns a property of the first match. The
 * joined getters concatenate other getters' results with one shared separator, so their output
 * depends on those values.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Management;

namespace Licensing
{
	internal sealed partial class ReportWriter
	{
		private static string GetHardwareId()
		{
			if (CacheSlot05Ready)
			{
				return (string)CacheSlot05;
			}
			// The flag is set before querying, so the query runs at most once even if it throws or
			// finds nothing.
			CacheSlot05Ready = true;
			try
			{
				System.Collections.ArrayList serials = new System.Collections.ArrayList();
				foreach (ManagementObject drive in new ManagementObjectSearcher((string)GetFormatString(3954)).Get())
				{
					// A drive is skipped when either property is missing or its tag equals either
					// of two excluded values; only the remaining drives add a serial.
					if (drive[(string)GetFormatString(7050)] == null)
					{
						continue;
					}
					if (drive[(string)GetFormatString(6998)] == null)
					{
						continue;
					}
					string tag = drive[(string)GetFormatString(6998)].ToString();
					if (tag == (string)GetFormatString(7028))
					{
						continue;
					}
					if (tag != (string)GetFormatString(7038))
					{
						serials.Add(drive[(string)GetFormatString(7050)].ToString());
					}
				}
				// This second query runs once, and its collection is enumerated again for every
				// collected serial.
				ManagementObjectCollection media = new ManagementObjectSearcher((string)GetFormatString(7104)).Get();
				foreach (string serial in serials)
				{
					foreach (ManagementObject medium in media)
					{
						// Entries are matched to the serial by one property, and only the first
						// matching entry is examined.
						if (medium[(string)GetFormatString(7174)] == null)
						{
							continue;
						}
						if (medium[(string)GetFormatString(7174)].ToString() != serial)
						{
							continue;
						}
						if (medium[(string)GetFormatString(4298)] == null)
						{
							continue;
						}
						object value = medium[(string)GetFormatString(4298)];
						// A match whose value is empty or starts with character 31 ends the search
						// for this serial; the next serial is tried rather than other entries.
						if (value == null || value.ToString() == string.Empty || value.ToString()[0] == (char)31)
						{
							break;
						}
						// The first usable value is trimmed and returned, so the order of the
						// collected serials decides which drive wins.
						CacheSlot05 = value.ToString().Trim();
						return (string)CacheSlot05;
					}
				}
			}
			catch
			{
				// A query failure caches an empty result; a search that finishes without a match
				// leaves the slot untouched.
				CacheSlot05 = "";
			}
			return "";
		}

		private static string GetWmiClassValue()
		{
			if (!CacheSlot06Ready)
			{
				try
				{
					string text = string.Empty;
					ManagementClass managementClass = new ManagementClass((string)GetFormatString(6786));
					ManagementObjectCollection instances = managementClass.GetInstances();
					foreach (ManagementObject item in instances)
					{
						if (text == string.Empty)
						{
							try
							{
								// A missing property or null value throws here, and the inner
								// catch skips that instance.
								text = item.Properties[(string)GetFormatString(3906)].Value.ToString();
								if (text.Length != 0)
								{
									break;
								}
								text = string.Empty;
							}
							catch
							{
							}
						}
					}
					CacheSlot06 = text;
				}
				catch
				{
				}
				// Ready is set even when the query failed, so a failure is not retried.
				CacheSlot06Ready = true;
			}
			if ((string)CacheSlot06 == string.Empty)
			{
				CacheSlot06 = "";
			}
			return (string)CacheSlot06;
		}

		private static string GetWmiPropertyValue()
		{
			if (!CacheSlot07Ready)
			{
				string text = string.Empty;
				try
				{
					if (text == string.Empty)
					{
						ManagementClass managementClass = new ManagementClass((string)GetFormatString(7218));
						foreach (ManagementObject item in managementClass.GetInstances())
						{
							if (text == string.Empty)
							{
								try
								{
									string value = item.Properties[(string)GetFormatString(4298)].Value.ToString();
									text = value;
									if (text.Length != 0)
									{
										break;
									}
									text = string.Empty;
								}
								catch
								{
								}
							}
						}
					}
				}
				catch
				{
				}
				CacheSlot07 = text;
				CacheSlot07Ready = true;
			}
			if ((string)CacheSlot07 == string.Empty)
			{
				CacheSlot07 = "";
			}
			return (string)CacheSlot07;
		}

		private static string GetWmiReplacedValue()
		{
			if (!CacheSlot08Ready)
			{
				try
				{
					string text = string.Empty;
					ManagementClass managementClass = new ManagementClass((string)GetFormatString(4154));
					foreach (ManagementObject item in managementClass.GetInstances())
					{
						if (text != string.Empty)
						{
							break;
						}
						try
						{
							if (item[(string)GetFormatString(7260)] != null)
							{
								// Only an instance whose boolean property is true and whose second
								// property is present is used; a fixed substring is then removed
								// from that value.
								if ((bool)item[(string)GetFormatString(7260)] && item[(string)GetFormatString(4106)] != null)
								{
									text = item[(string)GetFormatString(4106)].ToString();
									text = text.Replace((string)GetFormatString(7282), "");
								}
							}
						}
						catch
						{
						}
					}
					CacheSlot08 = text;
				}
				catch
				{
				}
				CacheSlot08Ready = true;
			}
			if ((string)CacheSlot08 == string.Empty)
			{
				CacheSlot08 = "";
			}
			return (string)CacheSlot08;
		}

		private static string GetWmiTrimmedValue()
		{
			if (!CacheSlot09Ready)
			{
				try
				{
					// A non-empty GetInfoItems result is used as it is; only an empty one falls
					// back to the query, which also requires a non-empty value and upper-cases it
					// before stripping.
					string text = (string)GetInfoItems();
					if (text.Length == 0)
					{
						text = string.Empty;
						ManagementClass managementClass = new ManagementClass((string)GetFormatString(4154));
						foreach (ManagementObject item in managementClass.GetInstances())
						{
							if (text != string.Empty)
							{
								break;
							}
							try
							{
								if (item[(string)GetFormatString(7260)] != null)
								{
									if ((bool)item[(string)GetFormatString(7260)]
										&& item[(string)GetFormatString(4106)] != null
										&& item[(string)GetFormatString(4106)].ToString().Length > 0)
									{
										text = item[(string)GetFormatString(4106)].ToString().ToUpper();
										text = text.Replace((string)GetFormatString(7282), "");
									}
								}
							}
							catch
							{
							}
						}
					}
					CacheSlot09 = text;
				}
				catch
				{
				}
				CacheSlot09Ready = true;
			}
			if ((string)CacheSlot09 == string.Empty)
			{
				CacheSlot09 = "";
			}
			return (string)CacheSlot09;
		}

		private static string GetLocationPath()
		{
			if (!CacheSlot10Ready)
			{
				try
				{
					// If GetValueC or GetValueD throws, the slot keeps its earlier value, yet
					// Ready is still set.
					CacheSlot10 = string.Concat(GetValueC(), GetFormatString(3758), GetValueD());
				}
				catch
				{
				}
				CacheSlot10Ready = true;
			}
			if ((string)CacheSlot10 == string.Empty)
			{
				CacheSlot10 = "";
			}
			return (string)CacheSlot10;
		}

		private static string GetJoinedKey()
		{
			if (!CacheSlot11Ready)
			{
				try
				{
					// With parts "A", "B" and "C" from the three getters, the result is A,
					// separator, B, separator, C.
					string[] array = new string[5];
					array[0] = (string)GetValueC();
					array[1] = (string)GetFormatString(3758);
					array[2] = (string)GetValueD();
					array[3] = (string)GetFormatString(3758);
					array[4] = (string)GetValueE();
					CacheSlot11 = string.Concat(array);
				}
				catch
				{
				}
				CacheSlot11Ready = true;
			}
			if ((string)CacheSlot11 == string.Empty)
			{
				CacheSlot11 = "";
			}
			return (string)CacheSlot11;
		}

		private static string GetIdentifier()
		{
			if (!CacheSlot12Ready)
			{
				// No try/catch here, so an exception from GetValueF leaves the flag unset and the
				// next call retries.
				CacheSlot12 = GetValueF();
				CacheSlot12Ready = true;
			}
			return (string)CacheSlot12;
		}
	}
}
