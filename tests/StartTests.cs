using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Xunit;

/// <summary>Start, exit, activity log, update check and the unattended run.</summary>
public class StartTests : Sandbox
{
    [Fact]
    public void FirstStartShowsOverviewItsLinkLeadsToEntriesSecondStartGoesThereAndExitCleansUp()
    {
        AppController app = new AppController();
        MainForm3 form = new MainForm3();
        form.SetSession(app);
        form.Show();
        Assert.True(form.Visible);
        Assert.Equal(S(1973712640, app.GetVersion()), Get<Label>(form, "lblVersionProgram").Text);
        Assert.True(Directory.Exists(app.GetJobsFolder()) && Directory.Exists(app.GetLogPath()) && File.Exists(app.GetSettingsPath()));
        TabHost tabs = Get<TabHost>(form, "tbcMain");
        Assert.Same(Get<TabPage>(form, "tbpOverview"), tabs.GetCurrentPage());

        ClickLink(Get<LinkLabel>(form, "lnkEmail"));
        TabPage entries = Get<TabPage>(form, "tbpEntries");
        Assert.Same(entries, tabs.GetCurrentPage());
        Assert.True(entries.Controls.OfType<EntryListForm>().Single().Visible);

        string temp = app.GetTempFolder() + Guid.NewGuid();
        File.WriteAllText(temp, "x");
        app.GetTemporaryFiles().Add(temp);
        Get<ToolStripButton>(form, "tsbExit").PerformClick();
        Assert.True(form.IsDisposed || !form.Visible);
        Assert.False(File.Exists(temp));

        AppController again = new AppController();
        MainForm3 second = new MainForm3();
        second.SetSession(again);
        second.Show();
        Assert.Same(Get<TabPage>(second, "tbpEntries"), Get<TabHost>(second, "tbcMain").GetCurrentPage());
        second.Close();

        // each start writes the next log file
        Assert.True(File.Exists(app.GetLogPath() + "log1.txt"), "no log file after the first start");
        Assert.True(File.Exists(app.GetLogPath() + "log2.txt"), "no log file after the second start");
    }

    [Fact]
    public void ActivityLogCountsRunsUpTo150ThenStartsAgainAndMarksErrors()
    {
        AppController app = Start();
        string folder = app.GetLogPath();
        ActivityLog log = app.GetLog();
        Assert.Equal(1, log.GetRunCounter());
        for (int run = 2; run <= 150; run++)
        {
            log = new ActivityLog(folder);
        }
        Assert.Equal(150, log.GetRunCounter());
        log.WriteEntry("checked", LogLevel.Info);
        Assert.False(log.GetHasErrors());
        log.WriteEntry("went wrong", LogLevel.Error);
        Assert.True(log.GetHasErrors());
        Assert.Equal(new[] { "checked", S(1973712709) + "went wrong" }, File.ReadAllLines(folder + "log150.txt"));

        log = new ActivityLog(folder);
        Assert.Equal(1, log.GetRunCounter());
        log.WriteEntry("again", LogLevel.Info);
        Assert.Equal(new[] { "again" }, File.ReadAllLines(folder + "log1.txt"));
    }

    [Fact]
    public void UpdateCheckComparesVersionsAndDownloadsAtMostWeekly()
    {
        AppController app = Start();
        UpdateChecker checker = new UpdateChecker(app);
        Assert.False(checker.CheckForUpdate(true));    // offline, nothing known yet
        this.VersionFile("0.9.0");
        Assert.False(checker.CheckForUpdate(false));   // downloads 0.9.0: older

        XmlSettings state = new XmlSettings(app.GetDataPath() + S(1973689914), true);
        this.VersionFile("1.0.x");
        state.WriteValue(S(1973712739), S(1973690086), XmlConvert.ToString(DateTime.Now.Date.AddDays(-8), XmlDateTimeSerializationMode.Local), true);
        Assert.False(checker.CheckForUpdate(false));   // a code that is no number is not kept
        Assert.False(checker.CheckForUpdate(true));

        this.VersionFile("9.9.9");
        Assert.False(checker.CheckForUpdate(false));   // checked today: not due
        state.WriteValue(S(1973712739), S(1973690086), XmlConvert.ToString(DateTime.Now.Date.AddDays(-8), XmlDateTimeSerializationMode.Local), true);
        Assert.True(checker.CheckForUpdate(false));    // a week over: downloads 9.9.9

        this.VersionFile("0.0.1");
        Assert.True(new UpdateChecker(app).CheckForUpdate(true));   // the newer version found is kept

        // a run whose work fails (on a code kept by an older version) shows the error on the Results page
        MainForm3 form = new MainForm3();
        form.SetSession(new AppController());
        form.Show();
        ClickLink(Get<LinkLabel>(form, "lnkEmail"));
        state.WriteValue(S(1973712739), S(1973689999), "1.0.x", true);
        Get<ToolStripButton>(form, "tsbValidate").PerformClick();
        Pump(() => Get<TabHost>(form, "tbcMain").GetCurrentPage() == Get<TabPage>(form, "tbpSuccess"), 30);
        Assert.StartsWith(S(1973712709), Lines(Get<TextBox>(form, "txtConsoleData").Text).Last());
        form.Close();
    }

    [Fact]
    public void UnattendedRunImportsEnabledJobsMailsAndExits()
    {
        using (RegisterServer register = new RegisterServer(this.WriteFile("payers.txt", Payers)))
        using (FakeSmtp smtp = new FakeSmtp())
        {
            this.Setting("REGISTER_URL", register.Url);
            AppController app = Start();
            UseServer(app, smtp.Port);
            foreach (string[] job in new[] { new[] { "First", "25596641", "first@example.com" }, new[] { "Second", "27082440", "second@example.com" } })
            {
                JobSettings settings = NewJob(app, job[0], ImportMode.Table);
                AddRecord(settings, job[0] + " payer", job[1], string.Empty);
                settings.SetDeliveryChannel(DeliveryChannel.邮件);
                settings.SetRecipient(job[2]);
                Save(settings);
            }

            ProcessStartInfo start = new ProcessStartInfo("mono", "PayerCheck.exe /auto");
            start.WorkingDirectory = OutputFolder;
            start.UseShellExecute = false;
            start.EnvironmentVariables["XDG_CONFIG_HOME"] = this.Root;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            StringBuilder output = new StringBuilder();
            using (Process run = Process.Start(start))
            {
                run.OutputDataReceived += (sender, e) => { lock (output) { output.AppendLine(e.Data); } };
                run.ErrorDataReceived += (sender, e) => { lock (output) { output.AppendLine(e.Data); } };
                run.BeginOutputReadLine();
                run.BeginErrorReadLine();
                if (!run.WaitForExit(90000))
                {
                    run.Kill();
                    Assert.True(false, "the unattended run did not end within 90 s");
                }
                run.WaitForExit();
                Assert.True(run.ExitCode == 0, "exit code " + run.ExitCode + ": " + output);
            }

            string log = string.Concat(Directory.GetFiles(app.GetLogPath(), "log*.txt").Select(File.ReadAllText));
            Assert.Contains(S(1973712843, app.GetAppTitle(), string.Empty).ToUpper().Trim(), log);
            Assert.False(log.Contains(S(1973712709)), log + output);
            Assert.Equal(new[] { "first@example.com", "second@example.com" }, smtp.Recipients.OrderBy(r => r));
        }
    }
}
