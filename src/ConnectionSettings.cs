/*
 * Holds mail server and sender settings plus two notification flags, all kept under the PayerCheck
 * section of the XML settings file whose path the host session supplies. EditSettings is the usual
 * entry point. It reloads the stored values and hands this same object to MailSettingsForm for
 * editing. It writes back only when the dialog returns OK. The password goes through FileCrypto in
 * both directions, so the file holds only its encrypted form.
 */
using System.Windows.Forms;

internal sealed class ConnectionSettings
{
	private AppController hostSession;

	private bool showOverview;

	private bool highlightPayer;

	private string host;

	/// <summary>
	/// Defaults to 25 when the settings file has no value.
	/// </summary>
	private int port;

	private string fromAddress;

	private string fromName;

	private bool requiresAuth;

	private string userName;

	private string password;

	/// <summary>
	/// Stored as an integer and cast back on load; an absent value gives the enum member whose
	/// value is 0.
	/// </summary>
	private MailSecurity securityMode;

	private bool acceptAnyCertificate;

	public ConnectionSettings(AppController hostSession)
	{
		SetHostSession(hostSession);
	}

	public AppController GetHostSession()
	{
		return hostSession;
	}

	public void SetHostSession(AppController value)
	{
		hostSession = value;
	}

	public bool GetShowOverview()
	{
		return showOverview;
	}

	public void SetShowOverview(bool value)
	{
		showOverview = value;
	}

	public bool GetHighlightPayer()
	{
		return highlightPayer;
	}

	public void SetHighlightPayer(bool value)
	{
		highlightPayer = value;
	}

	public string GetHost()
	{
		return host;
	}

	public void SetHost(string value)
	{
		host = value;
	}

	public int GetPort()
	{
		return port;
	}

	public void SetPort(int value)
	{
		port = value;
	}

	public string GetFromAddress()
	{
		return fromAddress;
	}

	public void SetFromAddress(string value)
	{
		fromAddress = value;
	}

	public string GetFromName()
	{
		return fromName;
	}

	public void SetFromName(string value)
	{
		fromName = value;
	}

	public bool GetRequiresAuth()
	{
		return requiresAuth;
	}

	public void SetRequiresAuth(bool value)
	{
		requiresAuth = value;
	}

	public string GetUserName()
	{
		return userName;
	}

	public void SetUserName(string value)
	{
		userName = value;
	}

	public string GetPassword()
	{
		return password;
	}

	public void SetPassword(string value)
	{
		password = value;
	}

	public MailSecurity GetSecurityMode()
	{
		return securityMode;
	}

	public void SetSecurityMode(MailSecurity value)
	{
		securityMode = value;
	}

	public bool GetAcceptAnyCertificate()
	{
		return acceptAnyCertificate;
	}

	public void SetAcceptAnyCertificate(bool value)
	{
		acceptAnyCertificate = value;
	}

	public bool EditSettings()
	{
		// Loading first makes the form show what is on disk rather than earlier in-memory changes;
		// a cancelled dialog returns false and nothing is written.
		bool result = false;
		if (!LoadSettings())
		{
			return result;
		}
		using (MailSettingsForm settingsForm = new MailSettingsForm())
		{
			settingsForm.Settings = this;
			if (settingsForm.ShowDialog() == DialogResult.OK)
			{
				result = SaveSettings();
			}
		}
		return result;
	}

	public bool LoadSettings()
	{
		XmlSettings settings = new XmlSettings(GetHostSession().GetSettingsPath(), true);
		SetShowOverview(settings.ReadBool("PayerCheck", "NOTIFY_EMITED", true));
		SetHighlightPayer(settings.ReadBool("PayerCheck", "NOTIFY_REJECTED", true));
		// Each field is read from the same key that SaveSettings writes it to, for example the
		// host under EMAIL_FROM and the sender address under SMTP_PASSWORD, so a key change has to
		// be made in both methods.
		SetHost(settings.ReadString("PayerCheck", "EMAIL_FROM", string.Empty));
		SetPort(settings.ReadInt("PayerCheck", "SMTP_PORT", 25));
		SetFromAddress(settings.ReadString("PayerCheck", "SMTP_PASSWORD", string.Empty));
		SetFromName(settings.ReadString("PayerCheck", "SUBJECT", string.Empty));
		SetRequiresAuth(settings.ReadBool("PayerCheck", "SMTP_TLS", false));
		SetUserName(settings.ReadString("PayerCheck", "BODY", string.Empty));
		string text = string.Empty;
		// An empty stored value is still passed to Decrypt, and whatever it puts in text becomes
		// the password.
		FileCrypto.Decrypt(settings.ReadString("PayerCheck", "ATTACHMENT", string.Empty), out text);
		SetPassword(text);
		SetSecurityMode((MailSecurity)settings.ReadInt("PayerCheck", "REJECT_NOT_IN_PROC", 0));
		SetAcceptAnyCertificate(settings.ReadBool("PayerCheck", "NOTIFY_UNKNOWN", false));
		return true;
	}

	public bool SaveSettings()
	{
		bool result = false;
		XmlSettings settings = new XmlSettings(GetHostSession().GetSettingsPath(), true);
		settings.WriteBool("PayerCheck", "NOTIFY_EMITED", GetShowOverview(), false);
		settings.WriteBool("PayerCheck", "NOTIFY_REJECTED", GetHighlightPayer(), false);
		settings.WriteValue("PayerCheck", "EMAIL_FROM", GetHost(), false);
		settings.WriteInt("PayerCheck", "SMTP_PORT", GetPort(), false);
		settings.WriteValue("PayerCheck", "SMTP_PASSWORD", GetFromAddress(), false);
		settings.WriteValue("PayerCheck", "SUBJECT", GetFromName(), false);
		settings.WriteBool("PayerCheck", "SMTP_TLS", GetRequiresAuth(), false);
		settings.WriteValue("PayerCheck", "BODY", GetUserName(), false);
		string value = string.Empty;
		FileCrypto.Encrypt(GetPassword(), out value);
		settings.WriteValue("PayerCheck", "ATTACHMENT", value, false);
		settings.WriteInt("PayerCheck", "REJECT_NOT_IN_PROC", (int)GetSecurityMode(), false);
		settings.WriteBool("PayerCheck", "NOTIFY_UNKNOWN", GetAcceptAnyCertificate(), false);
		// Only Save is guarded: an exception from it is swallowed and reported as false, while
		// exceptions from the earlier write calls propagate to the caller.
		try
		{
			settings.Save();
			result = true;
		}
		catch
		{
		}
		return result;
	}
}
