namespace Licensing {
    using App.Licensing;
    using System;
    using System.Collections;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Resources;
    using Bootstrap;
    using Cryptography2;

    internal partial class LicenseManager2 {
        private static bool isActivated;
        private static bool isValidated;
        private static bool isExpired;
        private static bool isTrialActive;
        private static bool isOffline;
        private static bool isCached;
        private static int retryCount;
        private static int lastErrorCode;
        private static object licenseKey;
        private static object machineId;
        private static int edition;
        private static int usageCount;
        private static int trialState;
        private static LicenseLimit licenseStatus;
        private static DateTime lastValidated;
        private static object licenseProperties;
        private static object licenseData;
        private static object validateCodeHandler;
        private static object keyProvider;
        private static object activationHandler;
        private static object licenseReceivedHandler;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Reset() {
            isActivated = false;
            isValidated = false;
            isExpired = false;
            isTrialActive = false;
            isOffline = false;
            isCached = false;
            retryCount = 0;
            lastErrorCode = 0;
            machineId = LoadResource(0x484c);
            edition = 1;
            usageCount = 0;
            trialState = 1;
            licenseStatus = LicenseLimit.Trial_Days;
            GetCurrentTime();
            licenseProperties = new SortedList();
            licenseData = new byte[0];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FetchLicenseKey() => (string)FetchStoredValue();
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CompareLicenseValues(object e, object o) => (bool)AreObjectsEqual(e, o);
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ProcessLicenseData(object e) {
            byte[] bufArray;
            bufArray = (byte[])e;
            if ((e == null) || (((Array) e).Length == 0)) {
                bufArray = new byte[1];
            }
            new LicenseCrypto().ImportLicense(bufArray);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckPayload(object e) => (bool)IsPayloadValid(e);
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadLicenseFile(object e) {
            System.IO.FileStream stream;
            byte[] buffer = null;

            stream = new System.IO.FileStream((string)e, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            buffer = new byte[(int) GetStreamLength((object) stream)];

            ReadStream((object) stream, buffer, 0, buffer.Length);

            CloseStream(stream);

            ProcessData(buffer);
        }

        // Properties
        public static bool IsActivated {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return isActivated; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { isActivated = value; }
        }
        public static string LicenseKey {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return (string)licenseKey; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { licenseKey = value; }
        }
        public static string MachineId {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return (string)machineId; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { machineId = value; }
        }
        public static bool IsValidated {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return isValidated; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { isValidated = value; }
        }
        public static bool IsExpired {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return isExpired; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { isExpired = value; }
        }
        public static bool IsTrialActive {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return isTrialActive; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { isTrialActive = value; }
        }
        public static bool IsOffline {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return isOffline; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { isOffline = value; }
        }
        public static bool IsCached {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return isCached; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { isCached = value; }
        }
        public static int RetryCount {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return retryCount; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { retryCount = value; }
        }
        public static int LastErrorCode {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return lastErrorCode; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { lastErrorCode = value; }
        }
        public static int TrialState {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return trialState; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { trialState = value; }
        }
        public static int Edition {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return edition; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { edition = value; }
        }
        public static int UsageCount {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return usageCount; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { usageCount = value; }
        }
        public static LicenseLimit LicenseStatus {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return licenseStatus; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { licenseStatus = value; }
        }
        public static byte[] LicenseData {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return (byte[]) licenseData; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { licenseData = value; }
        }
        public static System.DateTime LastValidated {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return lastValidated; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { lastValidated = value; }
        }
        public static System.Collections.SortedList LicenseProperties {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return (System.Collections.SortedList) licenseProperties; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { licenseProperties = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GenerateActivationCode(bool e, bool o, bool t, bool u) => (string)CreateActivationCode(o, u, e, t);

        [MethodImpl(MethodImplOptions.NoInlining)]
        private LicenseManager2() { InitializeSecurity(); InitializeInstance(this); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static LicenseManager2() {
            InitializeSecurity();
            licenseStatus = LicenseLimit.Trial_Days;
            isExpired = false;
            isValidated = false;
            isActivated = false;
            isTrialActive = false;
            edition = 1;
            usageCount = 0;
            trialState = 1;
            lastErrorCode = 0;
            retryCount = 0;
            isOffline = false;
            isCached = false;
            lastValidated = (DateTime) GetCurrentTime();
            licenseProperties = new SortedList();
            licenseData = new byte[0];
            licenseKey = LoadResource(0x484c);
            machineId = LoadResource(0x484c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadResource(int e) => MessageText.GetText(e);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetCurrentTime() => DateTime.Now;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CombineDelegates(object e, object o) => Delegate.Combine((Delegate) e, (Delegate) o);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RemoveDelegate(object e, object o) => Delegate.Remove((Delegate) e, (Delegate) o);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FetchStoredValue() => LicenseCrypto.ReadStoredValue();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreObjectsEqual(object e, object o) => LicenseCrypto.AreEqual(e, o);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsPayloadValid(object e) => LicenseCrypto.IsPayloadValid(e);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetStreamLength(object e) => ((System.IO.Stream) e).Length;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ReadStream(object e, object o, int t, int u) => ((System.IO.Stream) e).Read((byte[]) o, t, u);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseStream(object e) { ((System.IO.Stream) e).Close(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ProcessData(object e) { ProcessLicenseData(e); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateActivationCode(bool e, bool o, bool t, bool u) => Adapters.ComposeTextFromByteDigestsC(e, o, t, u);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeSecurity() { Initializer.Initialize(); }

        public delegate bool ValidateCodeHandler(string code);
        public delegate string KeyProvider();
        public delegate bool ActivationHandler(string harwareID, string confirmationCode);
        public delegate void LicenseReceivedHandler(byte[] license);
    }
}
