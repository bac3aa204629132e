using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App.Licensing;
using Common;
using Licensing;
using OblaNex;
using TrialLicensing;
using Xunit;

namespace Tests
{
    public class LicensingTests : IDisposable
    {
        private readonly string dir;

        public LicensingTests()
        {
            dir = Path.Combine(Path.GetTempPath(), "lic-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private string WriteLicenseFile(string key)
        {
            string path = Path.Combine(dir, "FuzzyEvaluation.lic");
            File.WriteAllText(path, "<config><Key>" + key + "</Key></config>");
            return path;
        }

        [Fact]
        public void NoLicenseFile_LeavesTrialState()
        {
            string path = Path.Combine(dir, "FuzzyEvaluation.lic");
            // LoadLicenseFile lets a missing file escape; the start checks FileExists first.
            Assert.Throws<FileNotFoundException>(() => LicenseManager2.LoadLicenseFile(path));
            Assert.False(LicenseManager2.IsActivated);
            Assert.Equal(LicenseLimit.Trial_Days, LicenseManager2.LicenseStatus);
        }

        [Fact]
        public void LicenseFileWithWrongKey_IsRefused()
        {
            string path = WriteLicenseFile("12345-ABCDE-67890-FEDCB-13579");

            LicenseManager2.LoadLicenseFile(path);
            Assert.False(LicenseManager2.IsActivated);
            Assert.False(LicenseManager2.IsValidated);
            Assert.Equal(LicenseLimit.Trial_Days, LicenseManager2.LicenseStatus);

            EnLicense license = new EnLicense(path);
            string sn = license.Open();
            Assert.Equal("12345-ABCDE-67890-FEDCB-13579", sn);
            Assert.False(CommonUtils.IsLicenseOk(sn));
            int expertNum, fceNum;
            Assert.False(license.VerifySN(sn, out expertNum, out fceNum));
            Assert.Equal(-1, fceNum);
        }

        [Theory]
        [InlineData("ABCDE-12345")]
        [InlineData("XYZXY-ABCDE-XYZXY-ABCDE-XYZXY")]
        public void VerifySN_RefusesMalformedSerial(string sn)
        {
            int expertNum, fceNum;
            Assert.False(new EnLicense("none").VerifySN(sn, out expertNum, out fceNum));
            Assert.Equal(-1, expertNum);
            Assert.Equal(-1, fceNum);
        }

        [Fact]
        public void VerifySN_RefusesSerialWithWrongCheckDigits()
        {
            int expertNum, fceNum;
            Assert.False(new EnLicense("none").VerifySN("00012-00000-00000-00000-00000", out expertNum, out fceNum));
            Assert.Equal(-1, expertNum);
        }

        [Fact]
        public void IsLicenseOk_RefusesWhileLicenceStateUnregistered()
        {
            string path = Path.Combine(dir, "payload.lic");
            File.WriteAllBytes(path, new byte[] { 1, 2, 3, 4 });
            LicenseState.LoadLicenseFile(path);
            Assert.False(LicenseState.Registered);
            Assert.False(CommonUtils.IsLicenseOk(LicenseState.LicenseKey));
            Assert.False(CommonUtils.IsLicenseOk("12345-ABCDE-67890-FEDCB-13579"));
        }

        [Fact]
        public void TrailEndMessageBox_ShowsLinkAndStopsCaller()
        {
            Assert.True(CommonUtils.ShowTrailEndMessageBox(null, -1, -1, -1, "Tips", "http://shop.example/", false));
            Form box = Application.OpenForms.Cast<Form>().OfType<UrlMessageBox2Button>().Single();
            Assert.Equal("Tips", box.Text);
            Assert.Contains(Descendants(box).OfType<LinkLabel>(), l => l.Text == "http://shop.example/" && l.Visible);
            box.Close();
            box.Dispose();
        }

        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in Descendants(c))
                {
                    yield return d;
                }
            }
        }
    }
}
