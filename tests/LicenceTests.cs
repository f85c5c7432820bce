using System;
using System.IO;
using System.Xml;
using Xunit;

/// <summary>Licence state, key check and the trial's run counter; no valid key is ever made here.</summary>
public class LicenceTests : Sandbox
{
    private void TrialStartedDaysAgo(int days)
    {
        this.Setting("TRIAL_START", XmlConvert.ToString(DateTime.Now.Date.AddDays(-days), "yyyy-MM-dd"));
    }

    [Fact]
    public void TrialRunsThirtyDaysWarnsNearItsEndThenRefusesImportsEvenWhenSetToFullWithoutKey()
    {
        AppController fresh = Start();
        Assert.Equal(2, fresh.GetLicenseMode());
        Assert.Equal(30, fresh.GetTrialDaysLeft());

        using (RegisterServer register = new RegisterServer(this.WriteFile("payers.txt", Payers)))
        {
            this.Setting("REGISTER_URL", register.Url);
            JobSettings job = NewJob(fresh, "Records", ImportMode.Table);
            AddRecord(job, "Delta", "45274649", string.Empty);
            Save(job);
            this.TrialStartedDaysAgo(27);
            AppController ending = Start();
            Assert.Equal(2, ending.GetLicenseMode());
            Assert.Equal(3, ending.GetTrialDaysLeft());
            Assert.Contains(S(1973737691, "3", S(1973737505)).ToUpper(), JobLog(Import(ending), "Records"));
        }

        this.TrialStartedDaysAgo(31);
        AppController expired = Start();
        Assert.Equal(1, expired.GetLicenseMode());
        Assert.Equal(0, expired.GetTrialDaysLeft());
        expired.SetLicenseType(LicenseType.Full);
        AppController restarted = Start();
        Assert.Equal(LicenseType.Full, restarted.GetLicenseType());
        Assert.Equal(1, restarted.GetLicenseMode());
        Assert.Empty(Import(restarted, false).GetEntries());
        Assert.Equal(S(1973712709) + S(1973692090), restarted.GetLog().GetBuffer().ToString().Trim());
    }

    [Fact]
    public void MadeUpKeysAreRefused()
    {
        foreach (string key in new[] { null, string.Empty, "12345", "Some Firm/", "/12345", "Some Firm/12345" })
        {
            Assert.False(TrialLimiter.ValidateKey(key), key);
        }
        AppController app = Start();
        Assert.Equal(-1, app.ActivateLicense("Some Firm", "1234", "5678", "9012", "3456", string.Empty));
        Assert.Equal(LicenseType.Trial, Start().GetLicenseType());
        Assert.Equal(2, app.GetLicenseMode());
    }

    [Fact]
    public void TrialCounterRefusesRunsOverItsLimit()
    {
        string counter = Path.Combine(this.Root, "runs.cnt");
        string message;
        for (int run = 1; run <= 3; run++)
        {
            Assert.True(TrialLimiter.IncrementCounter(string.Empty, counter, 3, out message));
            Assert.Equal(string.Empty, message);
        }
        Assert.False(TrialLimiter.IncrementCounter("Some Firm/12345", counter, 3, out message));
        Assert.Equal(S(1973701284), message);
        Assert.Equal("3", File.ReadAllText(counter));
    }
}
