using System.Windows.Forms;

internal sealed class ConnectionSettings
{
	private AppController hostSession;

	private bool hasHeaderRow;

	private bool skipBlankLines;

	private string textQualifier;

	private int maxRows;

	private string dateFormat;

	private string lastPath;

	private bool autoDetect;

	private string serverName;

	private string query;

	private MailSecurity format;

	private bool verified;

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

	public bool GetHasHeaderRow()
	{
		return hasHeaderRow;
	}

	public void SetHasHeaderRow(bool value)
	{
		hasHeaderRow = value;
	}

	public bool GetSkipBlankLines()
	{
		return skipBlankLines;
	}

	public void SetSkipBlankLines(bool value)
	{
		skipBlankLines = value;
	}

	public string GetTextQualifier()
	{
		return textQualifier;
	}

	public void SetTextQualifier(string value)
	{
		textQualifier = value;
	}

	public int GetMaxRows()
	{
		return maxRows;
	}

	public void SetMaxRows(int value)
	{
		maxRows = value;
	}

	public string GetDateFormat()
	{
		return dateFormat;
	}

	public void SetDateFormat(string value)
	{
		dateFormat = value;
	}

	public string GetLastPath()
	{
		return lastPath;
	}

	public void SetLastPath(string value)
	{
		lastPath = value;
	}

	public bool GetAutoDetect()
	{
		return autoDetect;
	}

	public void SetAutoDetect(bool value)
	{
		autoDetect = value;
	}

	public string GetServerName()
	{
		return serverName;
	}

	public void SetServerName(string value)
	{
		serverName = value;
	}

	public string GetQuery()
	{
		return query;
	}

	public void SetQuery(string value)
	{
		query = value;
	}

	public MailSecurity GetFormat()
	{
		return format;
	}

	public void SetFormat(MailSecurity value)
	{
		format = value;
	}

	public bool GetVerified()
	{
		return verified;
	}

	public void SetVerified(bool value)
	{
		verified = value;
	}

	public bool EditSettings()
	{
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
		SetHasHeaderRow(settings.ReadBool("PayerCheck", "NOTIFY_EMITED", true));
		SetSkipBlankLines(settings.ReadBool("PayerCheck", "NOTIFY_REJECTED", true));
		SetTextQualifier(settings.ReadString("PayerCheck", "EMAIL_FROM", string.Empty));
		SetMaxRows(settings.ReadInt("PayerCheck", "SMTP_PORT", 25));
		SetDateFormat(settings.ReadString("PayerCheck", "SMTP_PASSWORD", string.Empty));
		SetLastPath(settings.ReadString("PayerCheck", "SUBJECT", string.Empty));
		SetAutoDetect(settings.ReadBool("PayerCheck", "SMTP_TLS", false));
		SetServerName(settings.ReadString("PayerCheck", "BODY", string.Empty));
		string text = string.Empty;
		FileCrypto.Decrypt(settings.ReadString("PayerCheck", "ATTACHMENT", string.Empty), out text);
		SetQuery(text);
		SetFormat((MailSecurity)settings.ReadInt("PayerCheck", "REJECT_NOT_IN_PROC", 0));
		SetVerified(settings.ReadBool("PayerCheck", "NOTIFY_UNKNOWN", false));
		return true;
	}

	public bool SaveSettings()
	{
		bool result = false;
		XmlSettings settings = new XmlSettings(GetHostSession().GetSettingsPath(), true);
		settings.WriteBool("PayerCheck", "NOTIFY_EMITED", GetHasHeaderRow(), false);
		settings.WriteBool("PayerCheck", "NOTIFY_REJECTED", GetSkipBlankLines(), false);
		settings.WriteValue("PayerCheck", "EMAIL_FROM", GetTextQualifier(), false);
		settings.WriteInt("PayerCheck", "SMTP_PORT", GetMaxRows(), false);
		settings.WriteValue("PayerCheck", "SMTP_PASSWORD", GetDateFormat(), false);
		settings.WriteValue("PayerCheck", "SUBJECT", GetLastPath(), false);
		settings.WriteBool("PayerCheck", "SMTP_TLS", GetAutoDetect(), false);
		settings.WriteValue("PayerCheck", "BODY", GetServerName(), false);
		string value = string.Empty;
		FileCrypto.Encrypt(GetQuery(), out value);
		settings.WriteValue("PayerCheck", "ATTACHMENT", value, false);
		settings.WriteInt("PayerCheck", "REJECT_NOT_IN_PROC", (int)GetFormat(), false);
		settings.WriteBool("PayerCheck", "NOTIFY_UNKNOWN", GetVerified(), false);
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
