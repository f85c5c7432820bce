/*
 * Edits mail server settings in a modal dialog and can send a test message. On load, values from
 * the ConnectionSettings object fill the controls. Save validates three text fields, writes every
 * control value back and closes with OK. Cancel closes without writing. The test path builds its
 * own SMTP sender from the current control values, so unsaved edits can be tried without changing
 * Settings. Settings must be assigned before the form loads, because loading, validation and every
 * message go through it. The _loading flag keeps the authentication checkbox handler quiet while
 * LoadSettings fills the controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal sealed class MailSettingsForm : Form
{
    /// <summary>
    /// Backing field for Settings; it is null until a caller assigns it, and LoadSettings
    /// dereferences it as soon as the Load event fires.
    /// </summary>
    private ConnectionSettings _settings;
    private IContainer components;
    private ToolStrip toolStrip;
    private ToolStripButton btnSave;
    private ToolStripButton btnCancel;
    private Panel pnlMain;
    private TabHost tabHost;
    private TabPage tabSettings;
    private BannerLabel lblHeader;
    private PictureBox picIcon;
    private Label lblHost;
    private TextBox txtHost;
    private Label lblPort;
    private PortNumericUpDown numPort;
    private CheckBox chkAuthentication;
    private Label lblFromAddress;
    private TextBox txtFromAddress;
    private Label lblFromName;
    private TextBox txtFromName;
    private Label lblUserName;
    private TextBox txtUserName;
    private Label lblPassword;
    private TextBox txtPassword;
    private Button btnTest;
    private Label lblIntro;
    private BannerLabel lblServerBanner;
    private Label lblSending;
    private Label lblTestInfo;
    private BannerLabel lblTestBanner;
    private Label lblSecurity;
    private ComboBox cboSecurity;
    private CheckBox chkAcceptAnyCertificate;
    /// <summary>
    /// Stays true until LoadSettings finishes, so setting chkAuthentication.Checked during loading
    /// does not run the CheckedChanged handler.
    /// </summary>
    private bool _loading = true;
    /// <summary>
    /// Recipient typed in the previous test, used to pre-fill the next prompt while this form
    /// instance lives; empty on the first test.
    /// </summary>
    private string _lastRecipient = string.Empty;

    public MailSettingsForm()
    {
        InitializeComponent();
    }

    public ConnectionSettings Settings
    {
        get { return _settings; }
        set { _settings = value; }
    }

    /// <summary>
    /// The security combo index is cast straight from the MailSecurity enum, so the enum's numeric
    /// values must match the order of the three items added in InitializeComponent; a mode with
    /// value 2 selects the third item, and SaveSettings casts the index back the same way.
    /// </summary>
    private bool LoadSettings()
    {
        _loading = true;
        txtHost.Text = Settings.GetHost();
        numPort.Value = (decimal)Settings.GetPort();
        txtFromAddress.Text = Settings.GetFromAddress();
        txtFromName.Text = Settings.GetFromName();
        chkAuthentication.Checked = Settings.GetRequiresAuth();
        txtUserName.Text = Settings.GetUserName();
        txtPassword.Text = Settings.GetPassword();
        cboSecurity.SelectedIndex = (int)Settings.GetSecurityMode();
        chkAcceptAnyCertificate.Checked = Settings.GetAcceptAnyCertificate();
        // The CheckedChanged handler was skipped while loading, so the user name and password
        // fields get their enabled state here, once.
        UpdateAuthenticationFields();
        _loading = false;
        return true;
    }

    /// <summary>
    /// Nothing is written unless validation passes; after that every field is copied, including
    /// user name and password even when authentication is unchecked.
    /// </summary>
    private bool SaveSettings()
    {
        bool RetValue = false;
        if (!ValidateEntries())
        {
            return RetValue;
        }
        Settings.SetHost(txtHost.Text);
        Settings.SetPort((int)numPort.Value);
        Settings.SetFromAddress(txtFromAddress.Text);
        Settings.SetFromName(txtFromName.Text);
        Settings.SetRequiresAuth(chkAuthentication.Checked);
        Settings.SetUserName(txtUserName.Text);
        Settings.SetPassword(txtPassword.Text);
        Settings.SetSecurityMode((MailSecurity)cboSecurity.SelectedIndex);
        Settings.SetAcceptAnyCertificate(chkAcceptAnyCertificate.Checked);
        RetValue = true;
        return RetValue;
    }

    /// <summary>
    /// Checks host, sender name and sender address in that order and reports only the first empty
    /// one. Only emptiness is tested, so text made of spaces passes, and the port is not checked.
    /// </summary>
    private bool ValidateEntries()
    {
        bool RetValue = false;

        if (string.IsNullOrEmpty(txtHost.Text))
        {
            Settings.GetHostSession().ShowMessage(ResourceStrings.GetString(1973707644));
            return RetValue;
        }

        if (string.IsNullOrEmpty(txtFromName.Text))
        {
            Settings.GetHostSession().ShowMessage(ResourceStrings.GetString(1973707575));
            return RetValue;
        }
        if (string.IsNullOrEmpty(txtFromAddress.Text))
        {
            Settings.GetHostSession().ShowMessage(ResourceStrings.GetString(1973707734));
            return RetValue;
        }

        RetValue = true;

        return RetValue;
    }

    private void MailSettingsForm_Load(object sender, EventArgs e)
    {
        LoadSettings();
    }

    private void btnSave_Click(object sender, EventArgs e)
    {
        Save();
    }

    /// <summary>
    /// Selecting the tool strip takes focus from the active control, so its Leave and validation
    /// handling runs before the values are read. If saving fails, DialogResult stays unset and the
    /// dialog remains open.
    /// </summary>
    private void Save()
    {
        toolStrip.Select();
        if (!SaveSettings())
        {
            return;
        }
        DialogResult = DialogResult.OK;
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
        Cancel();
    }

    private void Cancel()
    {
        DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// KeyPreview is on, so the form sees these keys before the focused control; Enter saves even
    /// while typing in a text box. PerformClick routes both keys through the button handlers.
    /// </summary>
    private void MailSettingsForm_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyValue == (int)Keys.Enter)
        {
            btnSave.PerformClick();
        }
        if (e.KeyValue == (int)Keys.Escape)
        {
            btnCancel.PerformClick();
        }
    }

    /// <summary>
    /// Disabling the fields keeps their text, which is still saved and still given to the test
    /// sender.
    /// </summary>
    private void UpdateAuthenticationFields()
    {
        txtUserName.Enabled = chkAuthentication.Checked;
        txtPassword.Enabled = chkAuthentication.Checked;
    }

    private void chkAuthentication_CheckedChanged(object sender, EventArgs e)
    {
        if (!_loading)
        {
            UpdateAuthenticationFields();
        }
    }

    private void btnTest_Click(object sender, EventArgs e)
    {
        SendTest();
    }

    /// <summary>
    /// Application.DoEvents lets the "sending" label and wait cursor paint before the synchronous
    /// send blocks the UI thread. Cancelling the recipient prompt ends the test before any mail is
    /// sent.
    /// </summary>
    private void SendTest()
    {
        if (!ValidateEntries())
        {
            return;
        }
        ValueEditor editor = new ValueEditor(Settings.GetHostSession());
        editor.SetValue(_lastRecipient);
        if (!editor.PromptForValue())
        {
            return;
        }
        _lastRecipient = editor.GetValue();
        this.Cursor = Cursors.WaitCursor;
        lblSending.Visible = true;
        Application.DoEvents();
        SendTestMail(editor.GetValue());
        lblSending.Visible = false;
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// All values come from the controls, not from Settings. The body is the resource template
    /// formatted with the current local time, and a failure report includes the sender's own status
    /// message.
    /// </summary>
    private void SendTestMail(string recipient)
    {
        Mailer.SMTPSender sender = new Mailer.SMTPSender();
        sender.SetHost(txtHost.Text);
        sender.SetPort((int)numPort.Value);
        sender.SetFromAddress(txtFromAddress.Text);
        sender.SetFromName(txtFromName.Text);
        sender.SetRequiresAuth(chkAuthentication.Checked);
        sender.SetUserName(txtUserName.Text);
        sender.SetPassword(txtPassword.Text);
        sender.SetSecurityMode((MailSecurity)cboSecurity.SelectedIndex);
        sender.SetAcceptAnyCertificate(chkAcceptAnyCertificate.Checked);
        sender.SetToAddresses(recipient);
        sender.SetSubject(ResourceStrings.GetString(1973707752));
        string body_template = ResourceStrings.GetString(1973707665);
        DateTime now = DateTime.Now;
        sender.SetBody(string.Format(body_template, now.ToString(ResourceStrings.GetString(1973707681))));
        if (sender.Send())
        {
            Settings.GetHostSession().ShowMessage(string.Format(ResourceStrings.GetString(1973707849), recipient));
            return;
        }
        Settings.GetHostSession().ShowError(string.Format(ResourceStrings.GetString(1973707926), sender.GetStatusMessage()));
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The tab host hides its tabs and has zero tab height, so its single page looks like a plain
    /// panel.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(MailSettingsForm));
        toolStrip = new ToolStrip();
        btnSave = new ToolStripButton();
        btnCancel = new ToolStripButton();
        pnlMain = new Panel();
        tabHost = new TabHost();
        tabSettings = new TabPage();
        chkAcceptAnyCertificate = new CheckBox();
        lblSecurity = new Label();
        cboSecurity = new ComboBox();
        lblTestInfo = new Label();
        lblTestBanner = new BannerLabel();
        lblSending = new Label();
        lblServerBanner = new BannerLabel();
        lblIntro = new Label();
        btnTest = new Button();
        lblPassword = new Label();
        txtPassword = new TextBox();
        lblUserName = new Label();
        txtUserName = new TextBox();
        lblFromAddress = new Label();
        txtFromAddress = new TextBox();
        lblFromName = new Label();
        txtFromName = new TextBox();
        chkAuthentication = new CheckBox();
        numPort = new PortNumericUpDown();
        lblPort = new Label();
        lblHost = new Label();
        txtHost = new TextBox();
        picIcon = new PictureBox();
        lblHeader = new BannerLabel();
        toolStrip.SuspendLayout();
        pnlMain.SuspendLayout();
        tabHost.SuspendLayout();
        tabSettings.SuspendLayout();
        ((ISupportInitialize)picIcon).BeginInit();
        this.SuspendLayout();
        // toolStrip
        toolStrip.Items.AddRange(new ToolStripItem[] { btnSave, btnCancel });
        toolStrip.Location = new Point(0, 0);
        toolStrip.Name = ResourceStrings.GetString(1973705561);
        toolStrip.Size = new Size(416, 25);
        toolStrip.TabIndex = 0;
        toolStrip.Text = ResourceStrings.GetString(1973705556);
        // btnSave
        btnSave.Image = (Image)resources.GetObject(ResourceStrings.GetString(1973705543));
        btnSave.ImageTransparentColor = Color.Magenta;
        btnSave.Name = ResourceStrings.GetString(1973705577);
        btnSave.Size = new Size(43, 22);
        btnSave.Text = ResourceStrings.GetString(1973703872);
        btnSave.Click += new EventHandler(btnSave_Click);
        // btnCancel
        btnCancel.Image = (Image)resources.GetObject(ResourceStrings.GetString(1973705492));
        btnCancel.ImageTransparentColor = Color.Magenta;
        btnCancel.Name = ResourceStrings.GetString(1973705530);
        btnCancel.Size = new Size(62, 22);
        btnCancel.Text = ResourceStrings.GetString(1973705514);
        btnCancel.Click += new EventHandler(btnCancel_Click);
        // pnlMain
        pnlMain.Controls.Add(tabHost);
        pnlMain.Dock = DockStyle.Fill;
        pnlMain.Location = new Point(0, 25);
        pnlMain.Name = ResourceStrings.GetString(1973704797);
        pnlMain.Size = new Size(416, 379);
        pnlMain.TabIndex = 1;
        // tabHost
        tabHost.Controls.Add(tabSettings);
        tabHost.Dock = DockStyle.Fill;
        tabHost.ItemSize = new Size(46, 1);
        tabHost.Location = new Point(0, 0);
        tabHost.Name = ResourceStrings.GetString(1973705652);
        tabHost.SetTabHeight(0);
        tabHost.SetTabsVisible(false);
        tabHost.Size = new Size(416, 379);
        tabHost.TabIndex = 0;
        // tabSettings
        tabSettings.BackColor = SystemColors.Control;
        tabSettings.Controls.Add(chkAcceptAnyCertificate);
        tabSettings.Controls.Add(lblSecurity);
        tabSettings.Controls.Add(cboSecurity);
        tabSettings.Controls.Add(lblTestInfo);
        tabSettings.Controls.Add(lblTestBanner);
        tabSettings.Controls.Add(lblSending);
        tabSettings.Controls.Add(lblServerBanner);
        tabSettings.Controls.Add(lblIntro);
        tabSettings.Controls.Add(btnTest);
        tabSettings.Controls.Add(lblPassword);
        tabSettings.Controls.Add(txtPassword);
        tabSettings.Controls.Add(lblUserName);
        tabSettings.Controls.Add(txtUserName);
        tabSettings.Controls.Add(lblFromAddress);
        tabSettings.Controls.Add(txtFromAddress);
        tabSettings.Controls.Add(lblFromName);
        tabSettings.Controls.Add(txtFromName);
        tabSettings.Controls.Add(chkAuthentication);
        tabSettings.Controls.Add(numPort);
        tabSettings.Controls.Add(lblPort);
        tabSettings.Controls.Add(lblHost);
        tabSettings.Controls.Add(txtHost);
        tabSettings.Controls.Add(picIcon);
        tabSettings.Controls.Add(lblHeader);
        tabSettings.Location = new Point(4, 5);
        tabSettings.Name = ResourceStrings.GetString(1973708087);
        tabSettings.Padding = new Padding(3);
        tabSettings.Size = new Size(408, 370);
        tabSettings.TabIndex = 0;
        tabSettings.Text = ResourceStrings.GetString(1973708087);
        // chkAcceptAnyCertificate
        chkAcceptAnyCertificate.AutoSize = true;
        chkAcceptAnyCertificate.Location = new Point(224, 245);
        chkAcceptAnyCertificate.Name = ResourceStrings.GetString(1973708069);
        chkAcceptAnyCertificate.Size = new Size(150, 17);
        chkAcceptAnyCertificate.TabIndex = 30;
        chkAcceptAnyCertificate.Text = ResourceStrings.GetString(1973708282);
        chkAcceptAnyCertificate.UseVisualStyleBackColor = true;
        // lblSecurity
        lblSecurity.AutoSize = true;
        lblSecurity.Location = new Point(52, 226);
        lblSecurity.Name = ResourceStrings.GetString(1973706056);
        lblSecurity.Size = new Size(90, 13);
        lblSecurity.TabIndex = 29;
        lblSecurity.Text = ResourceStrings.GetString(1973708188);
        // cboSecurity
        cboSecurity.DropDownStyle = ComboBoxStyle.DropDownList;
        cboSecurity.FormattingEnabled = true;
        cboSecurity.Items.AddRange(new object[] { ResourceStrings.GetString(1973708211), ResourceStrings.GetString(1973708194), ResourceStrings.GetString(1973708380) });
        cboSecurity.Location = new Point(52, 242);
        cboSecurity.Name = ResourceStrings.GetString(1973708374);
        cboSecurity.Size = new Size(166, 21);
        cboSecurity.TabIndex = 28;
        // lblTestInfo
        lblTestInfo.Location = new Point(52, 298);
        lblTestInfo.Name = ResourceStrings.GetString(1973706163);
        lblTestInfo.Size = new Size(348, 41);
        lblTestInfo.TabIndex = 27;
        lblTestInfo.Text = ResourceStrings.GetString(1973708403);
        // lblTestBanner
        lblTestBanner.BackColor = Color.Transparent;
        lblTestBanner.SetLineColor(Color.SteelBlue);
        lblTestBanner.ForeColor = Color.SteelBlue;
        lblTestBanner.Location = new Point(52, 274);
        lblTestBanner.Margin = new Padding(3, 0, 3, 0);
        lblTestBanner.Name = ResourceStrings.GetString(1973705750);
        lblTestBanner.Size = new Size(348, 16);
        lblTestBanner.TabIndex = 26;
        lblTestBanner.TabStop = false;
        lblTestBanner.Text = ResourceStrings.GetString(1973708561);
        lblTestBanner.SetLineVisible(false);
        // lblSending
        lblSending.AutoSize = true;
        lblSending.ForeColor = Color.Blue;
        lblSending.Location = new Point(52, 347);
        lblSending.Name = ResourceStrings.GetString(1973708554);
        lblSending.Size = new Size(150, 13);
        lblSending.TabIndex = 25;
        lblSending.Text = ResourceStrings.GetString(1973708597);
        lblSending.Visible = false;
        // lblServerBanner
        lblServerBanner.BackColor = Color.Transparent;
        lblServerBanner.SetLineColor(Color.SteelBlue);
        lblServerBanner.ForeColor = Color.SteelBlue;
        lblServerBanner.Location = new Point(52, 82);
        lblServerBanner.Margin = new Padding(3, 0, 3, 0);
        lblServerBanner.Name = ResourceStrings.GetString(1973702762);
        lblServerBanner.Size = new Size(348, 16);
        lblServerBanner.TabIndex = 23;
        lblServerBanner.TabStop = false;
        lblServerBanner.Text = ResourceStrings.GetString(1973708776);
        lblServerBanner.SetLineVisible(false);
        // lblIntro
        lblIntro.Location = new Point(52, 32);
        lblIntro.Name = ResourceStrings.GetString(1973708696);
        lblIntro.Size = new Size(348, 41);
        lblIntro.TabIndex = 22;
        lblIntro.Text = ResourceStrings.GetString(1973708685);
        // btnTest
        btnTest.Location = new Point(311, 342);
        btnTest.Name = ResourceStrings.GetString(1973688650);
        btnTest.Size = new Size(89, 23);
        btnTest.TabIndex = 21;
        btnTest.Text = ResourceStrings.GetString(1973688703);
        btnTest.UseVisualStyleBackColor = true;
        btnTest.Click += new EventHandler(btnTest_Click);
        // lblPassword
        lblPassword.AutoSize = true;
        lblPassword.Location = new Point(224, 186);
        lblPassword.Name = ResourceStrings.GetString(1973688672);
        lblPassword.Size = new Size(34, 13);
        lblPassword.TabIndex = 20;
        lblPassword.Text = ResourceStrings.GetString(1973688598);
        // txtPassword
        txtPassword.Location = new Point(224, 202);
        txtPassword.Name = ResourceStrings.GetString(1973688578);
        txtPassword.Size = new Size(176, 20);
        txtPassword.TabIndex = 19;
        txtPassword.UseSystemPasswordChar = true;
        // lblUserName
        lblUserName.AutoSize = true;
        lblUserName.Location = new Point(224, 146);
        lblUserName.Name = ResourceStrings.GetString(1973688617);
        lblUserName.Size = new Size(93, 13);
        lblUserName.TabIndex = 18;
        lblUserName.Text = ResourceStrings.GetString(1973688798);
        // txtUserName
        txtUserName.Location = new Point(224, 162);
        txtUserName.Name = ResourceStrings.GetString(1973688809);
        txtUserName.Size = new Size(176, 20);
        txtUserName.TabIndex = 17;
        // lblFromAddress
        lblFromAddress.AutoSize = true;
        lblFromAddress.Location = new Point(52, 186);
        lblFromAddress.Name = ResourceStrings.GetString(1973688735);
        lblFromAddress.Size = new Size(90, 13);
        lblFromAddress.TabIndex = 16;
        lblFromAddress.Text = ResourceStrings.GetString(1973688711);
        // txtFromAddress
        txtFromAddress.Location = new Point(52, 202);
        txtFromAddress.Name = ResourceStrings.GetString(1973688750);
        txtFromAddress.Size = new Size(166, 20);
        txtFromAddress.TabIndex = 15;
        // lblFromName
        lblFromName.AutoSize = true;
        lblFromName.Location = new Point(52, 146);
        lblFromName.Name = ResourceStrings.GetString(1973688919);
        lblFromName.Size = new Size(93, 13);
        lblFromName.TabIndex = 14;
        lblFromName.Text = ResourceStrings.GetString(1973688956);
        // txtFromName
        txtFromName.Location = new Point(52, 162);
        txtFromName.Name = ResourceStrings.GetString(1973688932);
        txtFromName.Size = new Size(166, 20);
        txtFromName.TabIndex = 13;
        // chkAuthentication
        chkAuthentication.AutoSize = true;
        chkAuthentication.Location = new Point(290, 124);
        chkAuthentication.Name = ResourceStrings.GetString(1973688842);
        chkAuthentication.Size = new Size(110, 17);
        chkAuthentication.TabIndex = 12;
        chkAuthentication.Text = ResourceStrings.GetString(1973688883);
        chkAuthentication.UseVisualStyleBackColor = true;
        chkAuthentication.CheckedChanged += new EventHandler(chkAuthentication_CheckedChanged);
        // numPort
        numPort.AllowBlank = true;
        numPort.Digits = 0;
        numPort.Mask = ResourceStrings.GetString(1973689032);
        numPort.Prefix = ResourceStrings.GetString(1973703058);
        numPort.Value = 0m;
        numPort.Location = new Point(224, 122);
        numPort.Suffix = ResourceStrings.GetString(1973689024);
        numPort.DefaultText = ResourceStrings.GetString(1973703195);
        numPort.Name = ResourceStrings.GetString(1973689084);
        numPort.MinValue = 0m;
        numPort.Size = new Size(58, 20);
        numPort.TabIndex = 11;
        numPort.Text = ResourceStrings.GetString(1973703195);
        numPort.TextAlign = HorizontalAlignment.Right;
        // lblPort
        lblPort.AutoSize = true;
        lblPort.Location = new Point(224, 106);
        lblPort.Name = ResourceStrings.GetString(1973689057);
        lblPort.Size = new Size(58, 13);
        lblPort.TabIndex = 10;
        lblPort.Text = ResourceStrings.GetString(1973688978);
        // lblHost
        lblHost.AutoSize = true;
        lblHost.Location = new Point(52, 106);
        lblHost.Name = ResourceStrings.GetString(1973689009);
        lblHost.Size = new Size(166, 13);
        lblHost.TabIndex = 8;
        lblHost.Text = ResourceStrings.GetString(1973688994);
        // txtHost
        txtHost.Location = new Point(52, 122);
        txtHost.Name = ResourceStrings.GetString(1973689113);
        txtHost.Size = new Size(166, 20);
        txtHost.TabIndex = 7;
        // picIcon
        picIcon.Image = (Image)resources.GetObject(ResourceStrings.GetString(1973689099));
        picIcon.Location = new Point(12, 32);
        picIcon.Name = ResourceStrings.GetString(1973689139);
        picIcon.Size = new Size(32, 32);
        picIcon.SizeMode = PictureBoxSizeMode.AutoSize;
        picIcon.TabIndex = 6;
        picIcon.TabStop = false;
        // lblHeader
        lblHeader.BackColor = Color.Transparent;
        lblHeader.SetLineColor(Color.SteelBlue);
        lblHeader.ForeColor = Color.SteelBlue;
        lblHeader.Location = new Point(8, 8);
        lblHeader.Margin = new Padding(3, 0, 3, 0);
        lblHeader.Name = ResourceStrings.GetString(1973705919);
        lblHeader.Size = new Size(392, 16);
        lblHeader.TabIndex = 5;
        lblHeader.TabStop = false;
        lblHeader.Text = ResourceStrings.GetString(1973689125);
        lblHeader.SetLineVisible(false);
        // MailSettingsForm
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(416, 404);
        this.Controls.Add(pnlMain);
        this.Controls.Add(toolStrip);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        Icon = (Icon)resources.GetObject(ResourceStrings.GetString(1973704704));
        KeyPreview = true;
        MaximizeBox = false;
        MinimizeBox = false;
        this.Name = ResourceStrings.GetString(1973689336);
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        this.Text = ResourceStrings.GetString(1973709797);
        Load += new EventHandler(MailSettingsForm_Load);
        this.KeyDown += new KeyEventHandler(MailSettingsForm_KeyDown);
        toolStrip.ResumeLayout(false);
        toolStrip.PerformLayout();
        pnlMain.ResumeLayout(false);
        tabHost.ResumeLayout(false);
        tabSettings.ResumeLayout(false);
        tabSettings.PerformLayout();
        ((ISupportInitialize)picIcon).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
