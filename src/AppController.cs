using System;
using System.Collections.Generic;
using System.Timers;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Xml;

internal sealed partial class AppController
{
    // Fields
    private MainForm mainForm;
    private bool isStarted;
    private ConnectionSettings connectionSettings;
    private bool isRunning;
    private ActivityLog activityLog;
    private bool isAborted;
    private List<string> temporaryFiles;
    private string statusText;
    private int processedCount;
    private int failedCount;
    private string lastError;
    DateTime lastRunTime;
    int runCount;
    private bool unattended;
    private bool updateAvailable;
    private ToolbarMode toolbar;
    private string installationId;
    private DateTime trialStart;
    private LicenseType licenseType;
    private string licenseeName;
    private string licenseKey;
    private DateTime licenseExpiry;

    private const int TrialDays = 30;
    private const string SettingsSection = "PayerCheck";

    // Methods
    public AppController() {
        this.mainForm = new MainForm(this);
        this.SetTemporaryFiles(new List<string>());
        Initialize();
    }

    private void Initialize() {
        this.unattended = Array.Exists(Environment.GetCommandLineArgs(), arg => string.Equals(arg, "/auto", StringComparison.OrdinalIgnoreCase));
        this.EnsurePath(this.GetDataPath());
        this.LoadLicense();
    }

    public string GetAppTitle() {
        return Application.ProductName;
    }

    public string GetVersion() {
        Version version = typeof(AppController).Assembly.GetName().Version;
        return string.Format("{0}.{1}.{2}", version.Major, version.Minor, version.Build);
    }

    public bool IsUnattended() {
        return this.unattended;
    }

    /// <summary>
    /// A desktop session: Windows tells it by Environment.UserInteractive, which Mono always reports as false; there an X display tells it.
    /// </summary>
    public bool IsInteractive() {
        return Environment.UserInteractive || !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY"));
    }

    // Folders and files
    public string GetDataPath() {
        return Utilities.DataHelper.AppendSeparator(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), this.GetAppTitle()));
    }

    public string GetJobsFolder() {
        return this.GetDataPath() + "Jobs" + System.IO.Path.DirectorySeparatorChar;
    }

    public string GetLogPath() {
        return this.GetDataPath() + "Logs" + System.IO.Path.DirectorySeparatorChar;
    }

    public string GetSettingsPath() {
        return this.GetDataPath() + "settings.xml";
    }

    public string GetTempFolder() {
        return Utilities.DataHelper.AppendSeparator(System.IO.Path.GetTempPath());
    }

    public string GetResourceFolder() {
        return Utilities.DataHelper.AppendSeparator(System.IO.Path.Combine(Application.StartupPath, "Resources"));
    }

    public string GetHelpFile() {
        return this.GetResourceFolder() + "PayerCheck.html";
    }

    public List<string> GetTemporaryFiles() {
        return this.temporaryFiles;
    }

    public void SetTemporaryFiles(List<string> value) {
        this.temporaryFiles = value;
    }

    public bool EnsurePath(string path) {
        try {
            System.IO.Directory.CreateDirectory(path);
            return true;
        } catch (Exception ex) {
            this.ShowError(string.Format(ResourceStrings.GetString(1973900002), path, ex.Message));
            return false;
        }
    }

    // Settings, log and state of a run
    public ConnectionSettings GetSettings() {
        return this.connectionSettings;
    }

    public void SetSettings(ConnectionSettings value) {
        this.connectionSettings = value;
    }

    public ActivityLog GetLog() {
        return this.activityLog;
    }

    public void SetLog(ActivityLog value) {
        this.activityLog = value;
    }

    public bool IsAborted() {
        return this.isAborted;
    }

    public void SetAborted(bool value) {
        this.isAborted = value;
    }

    public bool IsUpdateAvailable() {
        return this.updateAvailable;
    }

    public void SetUpdateAvailable(bool value) {
        this.updateAvailable = value;
    }

    public void SetToolbar(ToolbarMode value) {
        this.toolbar = value;
    }

    public string GetRegisterAddress() {
        return this.ReadSetting("REGISTER_URL", "https://adisrws.mfcr.cz/adistc/axis2/services/rozhraniCRPDPH.rozhraniCRPDPHSOAP");
    }

    public string GetUpdateAddress() {
        return this.ReadSetting("UPDATE_URL", ResourceStrings.GetString(1973689894));
    }

    public string GetKeyDownloadAddress() {
        return this.ReadSetting("LICENSE_URL", ResourceStrings.GetString(1973700603));
    }

    public void StartUpdate() {
        this.OpenAddress(this.GetWebsite() + "/download");
    }

    /// <summary>
    /// Opens a web page with the desktop's program for it; where there is none, says which page to open.
    /// </summary>
    public void OpenAddress(string address) {
        try {
            System.Diagnostics.Process.Start(address);
        } catch (System.ComponentModel.Win32Exception ex) {
            this.ShowError(string.Format(ResourceStrings.GetString(1973900001), address, ex.Message));
        }
    }

    private string ReadSetting(string key, string defaultValue) {
        return new XmlSettings(this.GetSettingsPath(), true).ReadString(SettingsSection, key, defaultValue);
    }

    // Messages
    public void ShowError(string text) {
        this.ShowMessage(text, this.GetAppTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    public void ShowWarning(string text) {
        this.ShowMessage(text, this.GetAppTitle(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    }

    public void ShowMessage(string text) {
        this.ShowMessage(text, this.GetAppTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    public DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
        if (this.IsUnattended()) {
            if (this.GetLog() != null) {
                this.GetLog().WriteEntry(text, icon == MessageBoxIcon.Error ? LogLevel.Error : LogLevel.Info);
            }
            return DialogResult.None;
        }
        return MessageBox.Show(text, caption, buttons, icon);
    }

    public void ShowStatus(string text, bool showLink) {
        if (this.IsUnattended()) {
            return;
        }
        this.mainForm.SetMessage(text, showLink);
        this.mainForm.Show();
        Application.DoEvents();
    }

    public void HideStatus() {
        this.mainForm.Hide();
    }

    // Licence
    private void LoadLicense() {
        XmlSettings settings = new XmlSettings(this.GetSettingsPath(), true);
        this.installationId = settings.ReadString(SettingsSection, "INSTALLATION_ID", string.Empty);
        string trialStartText = settings.ReadString(SettingsSection, "TRIAL_START", string.Empty);
        this.trialStart = trialStartText.Length == 0 ? DateTime.Now.Date : XmlConvert.ToDateTime(trialStartText, "yyyy-MM-dd");
        this.licenseType = (LicenseType)settings.ReadInt(SettingsSection, "LICENSE_TYPE", (int)LicenseType.Trial);
        this.licenseeName = settings.ReadString(SettingsSection, "LICENSEE", string.Empty);
        this.licenseKey = settings.ReadString(SettingsSection, "LICENSE_KEY", string.Empty);
        this.licenseExpiry = XmlConvert.ToDateTime(settings.ReadString(SettingsSection, "LICENSE_EXPIRY", XmlConvert.ToString(DateTime.MinValue, "yyyy-MM-dd")), "yyyy-MM-dd");
        if (string.IsNullOrEmpty(this.installationId)) {
            this.installationId = Guid.NewGuid().ToString().ToUpper();
            this.SaveLicense();
        } else if (trialStartText.Length == 0) {
            this.SaveLicense();
        }
    }

    private bool SaveLicense() {
        XmlSettings settings = new XmlSettings(this.GetSettingsPath(), true);
        settings.WriteValue(SettingsSection, "INSTALLATION_ID", this.installationId, false);
        settings.WriteValue(SettingsSection, "TRIAL_START", XmlConvert.ToString(this.trialStart, "yyyy-MM-dd"), false);
        settings.WriteInt(SettingsSection, "LICENSE_TYPE", (int)this.licenseType, false);
        settings.WriteValue(SettingsSection, "LICENSEE", this.licenseeName, false);
        settings.WriteValue(SettingsSection, "LICENSE_KEY", this.licenseKey, false);
        settings.WriteValue(SettingsSection, "LICENSE_EXPIRY", XmlConvert.ToString(this.licenseExpiry, "yyyy-MM-dd"), false);
        try {
            settings.Save();
            return true;
        } catch {
            return false;
        }
    }

    public string GetInstallationId() {
        return this.installationId;
    }

    public LicenseType GetLicenseType() {
        return this.licenseType;
    }

    public void SetLicenseType(LicenseType value) {
        this.licenseType = value;
        this.SaveLicense();
    }

    public string GetLicenseeName() {
        return this.licenseeName;
    }

    public DateTime GetLicenseExpiry() {
        return this.licenseExpiry;
    }

    public DateTime GetTrialExpiry() {
        return this.trialStart.AddDays(TrialDays);
    }

    public int GetTrialDaysLeft() {
        return Math.Max(0, (this.GetTrialExpiry() - DateTime.Now.Date).Days);
    }

    public bool IsLicensed() {
        return this.licenseType == LicenseType.Full && TrialLimiter.ValidateKey(this.licenseKey) && DateTime.Now.Date <= this.licenseExpiry;
    }

    /// <summary>
    /// 0 = full licence, 1 = expired (trial over and no valid licence), 2 = trial.
    /// </summary>
    public int GetLicenseMode() {
        if (this.IsLicensed()) {
            return 0;
        }
        return DateTime.Now.Date > this.GetTrialExpiry() ? 1 : 2;
    }

    /// <summary>
    /// Checks the typed licence: 0 = activated, -1 = the key is not valid, 1 = the licence could not be saved.
    /// </summary>
    public int ActivateLicense(string licensee, string keyPart1, string keyPart2, string keyPart3, string keyPart4, string code) {
        string key = licensee.Trim() + "/" + (keyPart1 + keyPart2 + keyPart3 + keyPart4).Trim().TrimStart('0');
        if (!TrialLimiter.ValidateKey(key)) {
            return -1;
        }
        this.licenseType = LicenseType.Full;
        this.licenseeName = licensee.Trim();
        this.licenseKey = key;
        this.licenseExpiry = DateTime.Now.Date.AddYears(1);
        return this.SaveLicense() ? 0 : 1;
    }

    public bool IsActivationCodeRequired() {
        return new XmlSettings(this.GetSettingsPath(), true).ReadBool(SettingsSection, "ACTIVATION_CODE", false);
    }

    public bool IsOnlineActivation() {
        return !string.IsNullOrEmpty(this.GetKeyDownloadAddress());
    }

    public bool IsOnlineOnly() {
        return new XmlSettings(this.GetSettingsPath(), true).ReadBool(SettingsSection, "ONLINE_ONLY", false);
    }

    public string GetOnlineUserId() {
        return this.ReadSetting("ONLINE_USER", string.Empty);
    }

    public void SetOnlineUserId(string value) {
        this.WriteSetting("ONLINE_USER", value);
    }

    public string GetOnlinePassword() {
        string text;
        FileCrypto.Decrypt(this.ReadSetting("ONLINE_PASSWORD", string.Empty), out text);
        return text ?? string.Empty;
    }

    public void SetOnlinePassword(string value) {
        string text;
        FileCrypto.Encrypt(value, out text);
        this.WriteSetting("ONLINE_PASSWORD", text);
    }

    private void WriteSetting(string key, string value) {
        XmlSettings settings = new XmlSettings(this.GetSettingsPath(), true);
        settings.WriteValue(SettingsSection, key, value, true);
    }

    public string GetProductCode() {
        return this.GetAppTitle() + " " + this.GetVersion();
    }

    public string GetWebsite() {
        return "https://www.payercheck.cz";
    }

    public string GetSupportEmail() {
        return ResourceStrings.GetString(1973705240);
    }

    public void OpenPurchasePage() {
        this.OpenAddress(this.GetWebsite() + "/purchase?id=" + this.GetInstallationId());
    }
}
