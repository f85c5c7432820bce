using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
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
        this.Setting("INSTALLATION_ID", "KNOWN");
        AppController fresh = Start();
        Assert.Equal(2, fresh.GetLicenseMode());
        Assert.Equal(30, fresh.GetTrialDaysLeft());
        Assert.Equal(XmlConvert.ToString(DateTime.Now.Date, "yyyy-MM-dd"), new XmlSettings(fresh.GetSettingsPath(), true).ReadString("PayerCheck", "TRIAL_START", string.Empty));

        // the start during the trial: the key dialog's info page with the days left; OK opens the main window
        Assert.True(StartProgram(dialog =>
        {
            Assert.Same(Get<TabPage>(dialog, "infoPage"), Get<TabHost>(dialog, "pages").GetCurrentPage());
            Assert.Equal(S(1973699360, "30"), Get<Label>(dialog, "daysLeftLabel").Text);
            Get<Button>(dialog, "okButton").PerformClick();
        }));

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
        // after the trial: the online key download without OK; Cancel ends the program
        Assert.False(StartProgram(dialog =>
        {
            Assert.Same(Get<TabPage>(dialog, "onlinePage"), Get<TabHost>(dialog, "pages").GetCurrentPage());
            Assert.False(Get<Button>(dialog, "okButton").Visible);
            Get<Button>(dialog, "cancelButton").PerformClick();
        }));
        expired.SetLicenseType(LicenseType.Full);
        AppController restarted = Start();
        Assert.Equal(LicenseType.Full, restarted.GetLicenseType());
        Assert.Equal(1, restarted.GetLicenseMode());
        Assert.Empty(Import(restarted, false).GetEntries());
        Assert.Equal(S(1973712709) + S(1973692090), restarted.GetLog().GetBuffer().ToString().Trim());
    }

    /// <summary>Runs Program.Main, answers the key dialog with <paramref name="answer"/> and tells whether the main window opened.</summary>
    private static bool StartProgram(Action<Form> answer)
    {
        bool answered = false;
        bool mainShown = false;
        Exception failure = null;
        EventHandler idle = (sender, e) =>
        {
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(open => open.Visible);
            try
            {
                if (form is unpayercheck.LicenceKeyForm && !answered)
                {
                    answered = true;
                    answer(form);
                }
                else if (form is MainForm3)
                {
                    mainShown = true;
                    form.Close();
                }
            }
            catch (Exception error)
            {
                failure = error;
                form.Close();
            }
        };
        Application.Idle += idle;
        try
        {
            Assert.Equal(0, typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));
        }
        finally
        {
            Application.Idle -= idle;
        }
        Assert.Null(failure);
        Assert.True(answered, "the key dialog was not shown");
        return mainShown;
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
