/*
 * Decides whether a newer program version exists and caches the answer in a settings file.
 * CheckForUpdate loads the cached date and version and reports an update from the cache alone when
 * it names a newer version. Otherwise, when online and the last check is over seven days old, it
 * downloads an INI file, reads the remote version and saves the date and version back.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Cache;
using System.Xml;

internal sealed class UpdateChecker
{
	private AppController context;
	private DateTime lastCheckDate;
	private string latestVersion;
	private string settingsPath = string.Empty;

	public UpdateChecker(AppController context)
	{
		this.Context = context;
		this.settingsPath = this.Context.GetDataPath() + ResourceStrings.GetString(1973689914);
	}

	public AppController Context { get { return this.context; } set { this.context = value; } }
	public DateTime LastCheckDate { get { return this.lastCheckDate; } set { this.lastCheckDate = value; } }
	public string LatestVersion { get { return this.latestVersion; } set { this.latestVersion = value; } }

	public bool CheckForUpdate(bool offline)
	{
		bool available = false;
		// This runs on every call, so values set through the properties between calls are replaced
		// by the stored ones.
		this.LoadState();

		if(this.IsNewerVersion(this.LatestVersion))
		{
			available = true;
			return available;
		}

		if(offline) return available;
		if(!this.IsCheckDue()) return available;

		string tempFolder = this.Context.GetTempFolder();
		Guid id = Guid.NewGuid();
		string tempFile = tempFolder + id.ToString(); string code = string.Empty;

		try
		{
			WebClient client = new System.Net.WebClient();
			// The Reload level makes the request skip cached copies and fetch from the server.
			RequestCachePolicy policy = new RequestCachePolicy(RequestCacheLevel.Reload);
			client.CachePolicy = policy; client.DownloadFile(this.Context.GetUpdateAddress(), tempFile);
			code = new IniFile(tempFile).ReadString(ResourceStrings.GetString(1973690099), ResourceStrings.GetString(1973690092), string.Empty);
			available = this.IsNewerVersion(code); this.LatestVersion = code;
		}
		catch{ }
		finally { if(File.Exists(tempFile)) { try { File.Delete(tempFile);} catch { } } }
		
		// This also runs when the download or parse failed, so a failed check still postpones the
		// next one by the full interval.
		this.LastCheckDate = DateTime.Now.Date; this.SaveState(); return available;
	}

	private bool IsCheckDue()
	{
		bool due = false; DateTime date = DateTime.Now; date = date.Date; int today = (int)date.ToOADate();
		// A check on day N becomes due on day N+8, because a gap of exactly 7 is not greater than
		// 7.
		date = this.LastCheckDate; if((today - (int)date.ToOADate()) > 7) { due = true; }
		return due;
	}

	private bool IsNewerVersion(string code)
	{
		if(string.IsNullOrEmpty(code)) return false;

		// Both strings lose the same separator and are compared as integers. If that leaves 124
		// remote and 123 local, the result is true, and equal values give false.
		int current; bool newer = false; int remote = Convert.ToInt32(code.Replace(ResourceStrings.GetString(1973705312), string.Empty));
		int version = Convert.ToInt32(this.Context.GetVersion().Replace(ResourceStrings.GetString(1973705312), string.Empty)); current = version;
		if(remote <= current) return newer; newer = true;
		return newer;
	}

	private void LoadState()
	{
		// Reset first, so a missing or unreadable settings file leaves MinValue, which makes a
		// check due.
		this.LastCheckDate = DateTime.MinValue;
		this.LatestVersion = string.Empty;

		try
		{
			XmlSettings settings = new XmlSettings(this.settingsPath, true);
			this.LastCheckDate = XmlConvert.ToDateTime(settings.ReadString(ResourceStrings.GetString(1973712739), ResourceStrings.GetString(1973690086),
				XmlConvert.ToString(DateTime.MinValue, XmlDateTimeSerializationMode.Local)), XmlDateTimeSerializationMode.Local);
			this.LatestVersion = settings.ReadString(ResourceStrings.GetString(1973712739), ResourceStrings.GetString(1973689999), string.Empty);
		}
		catch { }
	}

	private void SaveState()
	{
		try
		{
			XmlSettings settings = new XmlSettings(this.settingsPath, true);
			settings.WriteValue(ResourceStrings.GetString(1973712739), ResourceStrings.GetString(1973690086), XmlConvert.ToString(this.LastCheckDate, XmlDateTimeSerializationMode.Local), false);
			settings.WriteValue(ResourceStrings.GetString(1973712739), ResourceStrings.GetString(1973689999), this.LatestVersion, false);
			settings.Save();
		}
		catch { }
	}
}
