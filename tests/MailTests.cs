using System;
using System.IO;
using System.Linq;
using Xunit;

/// <summary>Mail settings and the mail sent after an import.</summary>
public class MailTests : Sandbox
{
    [Fact]
    public void ImportMailsTheResultOfEachJobWithProblemsOrMailingAnyway()
    {
        using (RegisterServer register = new RegisterServer(this.WriteFile("payers.txt", Payers)))
        using (FakeSmtp smtp = new FakeSmtp())
        {
            this.Setting("REGISTER_URL", register.Url);
            AppController app = Start();
            UseServer(app, smtp.Port);
            JobSettings warn = NewJob(app, "Warn", ImportMode.Table);
            AddRecord(warn, "Zeta", "25596641", string.Empty);
            warn.SetDeliveryChannel(DeliveryChannel.邮件);
            warn.SetRecipient("boss@example.com");
            Save(warn);
            JobSettings quiet = NewJob(app, "Quiet", ImportMode.Table);
            AddRecord(quiet, "Delta", "45274649", string.Empty);
            quiet.SetDeliveryChannel(DeliveryChannel.邮件);
            quiet.SetRecipient("quiet@example.com");
            quiet.SetMailAlways(false);
            Save(quiet);
            JobSettings anyway = NewJob(app, "Anyway", ImportMode.Table);
            AddRecord(anyway, "Delta", "45274649", string.Empty);
            anyway.SetDeliveryChannel(DeliveryChannel.邮件);
            anyway.SetRecipient("anyway@example.com");
            Save(anyway);
            JobSettings team = NewJob(app, "Team", ImportMode.Table);
            AddRecord(team, "Zeta", "25596641", string.Empty);
            team.SetDeliveryChannel(DeliveryChannel.邮件);
            team.SetRecipient("one@example.com; two@example.com");
            Save(team);
            JobSettings silent = NewJob(app, "Silent", ImportMode.Table);
            AddRecord(silent, "Zeta", "25596641", string.Empty);
            Save(silent);

            Import(app);

            Assert.False(app.GetLog().GetHasErrors(), app.GetLog().GetBuffer().ToString());
            Assert.Equal(new[] { "anyway@example.com", "boss@example.com", "one@example.com", "two@example.com" }, smtp.Recipients.OrderBy(r => r));
            MimeKit.MimeMessage mail = smtp.Messages.Single(m => m.To.Mailboxes.First().Address == "boss@example.com");
            Assert.Equal("checker@example.com", mail.From.Mailboxes.Single().Address);
            Assert.Equal("PayerCheck", mail.From.Mailboxes.Single().Name);
            Assert.Equal(S(1973694072), mail.Subject);
            Assert.Contains(S(1973738612, "25596641", "Zeta"), mail.TextBody);
            Assert.Contains("\"Warn\"", mail.TextBody);
            MimeKit.MimeMessage other = smtp.Messages.Single(m => m.To.Mailboxes.First().Address == "anyway@example.com");
            Assert.Equal(S(1973693953), other.Subject);
            Assert.StartsWith(S(1973694194), other.TextBody);
        }
    }

    [Fact]
    public void MailSettingsSurviveARestartWithThePasswordEncrypted()
    {
        AppController app = Start();
        ConnectionSettings settings = app.GetSettings();
        settings.SetHost("smtp.example.com");
        settings.SetPort(587);
        settings.SetFromAddress("checker@example.com");
        settings.SetFromName("Payer Check");
        settings.SetRequiresAuth(true);
        settings.SetUserName("mailuser");
        settings.SetPassword("S3cret-Pa55");
        settings.SetSecurityMode(MailSecurity.BSSL_STARTTLS);
        settings.SetAcceptAnyCertificate(true);
        settings.SetHighlightPayer(false);
        Assert.True(settings.SaveSettings());

        ConnectionSettings loaded = new ConnectionSettings(Start());
        Assert.True(loaded.LoadSettings());
        Assert.Equal(
            new object[] { "smtp.example.com", 587, "checker@example.com", "Payer Check", true, "mailuser", "S3cret-Pa55", MailSecurity.BSSL_STARTTLS, true, false },
            new object[] { loaded.GetHost(), loaded.GetPort(), loaded.GetFromAddress(), loaded.GetFromName(), loaded.GetRequiresAuth(), loaded.GetUserName(), loaded.GetPassword(), loaded.GetSecurityMode(), loaded.GetAcceptAnyCertificate(), loaded.GetHighlightPayer() });
        Assert.DoesNotContain("S3cret-Pa55", File.ReadAllText(app.GetSettingsPath()));
    }

    [Fact]
    public void AFailedSendIsWrittenToTheActivityLog()
    {
        AppController app = Start();
        UseServer(app, FreePort());
        JobSettings job = NewJob(app, "Warn", ImportMode.Table);
        job.SetDeliveryChannel(DeliveryChannel.邮件);
        job.SetRecipient("boss@example.com");
        job.SetHasFindings(true);

        Assert.True(new MailNotifier(app, job).SendNotification());

        Assert.True(app.GetLog().GetHasErrors());
        Assert.StartsWith(S(1973712709) + S(1973693855, string.Empty), app.GetLog().GetBuffer().ToString());
    }
}
