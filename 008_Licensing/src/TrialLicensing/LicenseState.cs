/*
 * Holds process-wide licensing state in static properties and routes license text, string checks
 * and payload bytes to LicensedComponent.PayloadProcessor. The static constructor runs two helpers
 * and then sets defaults before any member is first used. InitializeState later restores most of
 * those defaults but leaves LicenseKey and InstallDate unchanged. LoadLicenseFile reads a whole
 * file and passes its bytes through ProcessPayload.
 */
using System;
using System.Collections;
using System.IO;

namespace TrialLicensing
{
	internal partial class LicenseState
	{
		public static bool Registered { get; set; }

		public static string LicenseKey { get; set; }

		public static string SerialNumber { get; set; }

		public static bool Expired { get; set; }

		public static bool TrialStarted { get; set; }

		public static bool NetworkChecked { get; set; }

		public static bool OfflineMode { get; set; }

		public static bool DebugMode { get; set; }

		public static int RetryCount { get; set; }

		public static int GraceDays { get; set; }

		public static int SessionCount { get; set; }

		public static int LaunchCount { get; set; }

		public static int ErrorCode { get; set; }

		public static Layout.TrialLimits LicenseKind { get; set; }

		public static byte[] Payload { get; set; }

		public static DateTime InstallDate { get; set; }

		public static SortedList SettingsTable { get; set; }

		/// <summary>
		/// Runs once, before the first access to any static member; LaunchCount and SessionCount
		/// start at 1, not 0.
		/// </summary>
		static LicenseState()
		{
			AppHost.CleanupHelper.Run();
			Diagnostics.InitializationHelper.Run();
			Registered = false;
			Expired = false;
			TrialStarted = false;
			NetworkChecked = false;
			OfflineMode = false;
			DebugMode = false;
			RetryCount = 0;
			GraceDays = 0;
			LicenseKey = string.Empty;
			SerialNumber = string.Empty;
			LaunchCount = 1;
			ErrorCode = 0;
			SessionCount = 1;
			LicenseKind = Layout.TrialLimits.Trial_Days;
			InstallDate = DateTime.Now;
			SettingsTable = new SortedList();
			Payload = new byte[0];
		}

		private LicenseState()
		{
			Diagnostics.InitializationHelper.Run();
			AttachInstance(this);
		}

		internal static void InitializeState()
		{
			Registered = false;
			Expired = false;
			TrialStarted = false;
			NetworkChecked = false;
			OfflineMode = false;
			DebugMode = false;
			RetryCount = 0;
			GraceDays = 0;
			SerialNumber = string.Empty;
			LaunchCount = 1;
			ErrorCode = 0;
			SessionCount = 1;
			LicenseKind = Layout.TrialLimits.Trial_Days;
			// New objects replace SettingsTable and Payload, so callers holding the old table or
			// array no longer see the current state.
			SettingsTable = new SortedList();
			Payload = new byte[0];
		}

		public static string ReadLicenseText()
		{
			return LicensedComponent.PayloadProcessor.GetLicenseText();
		}

		public static bool CompareValues(object first, object second)
		{
			// Both arguments are cast to string, so a non-string throws InvalidCastException while
			// null passes through the cast.
			return LicensedComponent.PayloadProcessor.AreEqual((string)first, (string)second);
		}

		public static void ProcessPayload(object data)
		{
			byte[] buffer = (byte[])data;
			// An empty or null buffer becomes one zero byte, so Process always gets at least one
			// byte; for example, byte[0] becomes {0}.
			if (buffer == null || buffer.Length == 0)
			{
				buffer = new byte[1];
			}
			new LicensedComponent.PayloadProcessor().Process(buffer);
		}

		public static bool ValidateValue(object value)
		{
			return LicensedComponent.PayloadProcessor.IsEmpty((string)value);
		}

		public static void LoadLicenseFile(object path)
		{
			FileStream stream = new FileStream((string)path, FileMode.Open, FileAccess.Read);
			// The buffer is sized from the file length at open time, so an empty file yields
			// byte[0] and then one zero byte.
			byte[] buffer = new byte[stream.Length];
			stream.Read(buffer, 0, buffer.Length);
			stream.Close();
			ProcessPayload(buffer);
		}

		public static string BuildOptionsString(bool first, bool second, bool third, bool fourth)
		{
			// The flags are passed in a different order: second, fourth, first, third.
			return Licensing.Adapters.ComposeTextFromByteDigestsC(second, fourth, first, third);
		}
	}
}
