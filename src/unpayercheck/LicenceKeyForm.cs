/*
 * Shows a licensing dialog that displays trial details and lets the user activate the program in
 * one of two ways: typing a licensee name and a four-part key, or downloading those values with an
 * online user ID and password. The constructor stores the controller and two expiry flags, builds
 * the controls, then InitializeView picks the starting page and fills the labels from the
 * controller. Every activation path ends in ActivateKey, which hands the fields to the controller
 * and sets the form's DialogResult from the outcome. When the evaluation key has expired, the
 * Shown event starts a timer, and its first tick downloads with the stored credentials.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Net;
using System.Text;
using System.Web;

namespace unpayercheck
{
    /// <summary>
    /// Holds no licence logic of its own: it reads state from AppController and passes entered
    /// values back to it. It switches between four pages inside a TabHost instead of letting the
    /// user click tabs.
    /// </summary>
    internal sealed class LicenceKeyForm : Form
    {
        #region fields

        /// <summary>
        /// Single source of licence state, and the only place where a key is accepted or rejected.
        /// </summary>
        private AppController licenceInfo;
        /// <summary>
        /// When true, hides OK and the page switch button, so the user can only activate or cancel.
        /// </summary>
        private bool isTrialExpired;
        /// <summary>
        /// Counts ActivateLicense results of -1 only. It is reset to 0 in InitializeView, and
        /// reaching 5 cancels the dialog.
        /// </summary>
        private int failedAttempts;
        /// <summary>
        /// Chooses the expired page, starts the auto-activation timer on Shown, and selects which
        /// download error text is shown.
        /// </summary>
        private bool isEvaluationKeyExpired;
        private IContainer components;
        private Panel buttonPanel;
        private Button okButton;
        private Button switchPageButton;
        private Button cancelButton;
        private Panel headerPanel;
        private Label titleLabel;
        private TabHost pages;
        private TabPage infoPage;
        private TabPage keyEntryPage;
        private Label daysLeftLabel;
        private Label keyEntryIntroLabel;
        private TextBox keyPart1TextBox;
        private Label keyLabel;
        private TextBox licenseeTextBox;
        private Label licenseeLabel;
        private TextBox keyPart4TextBox;
        private TextBox keyPart3TextBox;
        private TextBox keyPart2TextBox;
        private Button activateButton;
        private Label activateHintLabel;
        private LinkLabel pasteLicenseeLink;
        private LinkLabel pasteKeyLink;
        private Label descriptionLabel;
        private Label noticeLabel;
        private Label idValueLabel;
        private Label idCaptionLabel;
        private Label footerLabel;
        private Label contactLabel;
        private Label infoLabel;
        private PictureBox iconPictureBox;
        private BevelControl separatorBevel;
        private BevelControl daysLeftBevel;
        private Label keyDash1Label;
        private Label keyDash2Label;
        private Label keyDash3Label;
        private LinkLabel websiteLink;
        private LinkLabel emailLink;
        private LinkLabel pasteCodeLink;
        private TextBox codeTextBox;
        private Label codeLabel;
        private TabPage onlinePage;
        private LinkLabel pastePasswordLink;
        private TextBox passwordTextBox;
        private Label passwordLabel;
        private LinkLabel pasteUserIdLink;
        private TextBox userIdTextBox;
        private Label userIdLabel;
        private Label onlineIntroLabel;
        private Button downloadButton;
        private Label downloadHintLabel;
        private Button manualEntryButton;
        private Label manualEntryHintLabel;
        private Label onlineStatusLabel;
        private TabPage expiredPage;
        private Label expiredLabel;
        /// <summary>
        /// Interval is 2000 ms. It is enabled only from LicenceKeyForm_Shown and switches itself
        /// off on its first tick, so it fires once per showing.
        /// </summary>
        private System.Windows.Forms.Timer autoActivateTimer;
        #endregion fields

        #region constructors

        /// <summary>
        /// Order matters: both flags must be stored before InitializeView reads them, and
        /// InitializeComponent must create the controls before InitializeView touches them.
        /// </summary>
        public LicenceKeyForm(AppController licenceKeyInformation, bool IsTrialExpired, bool IsEvaluationKeyExpired)
        {
            licenceInfo = licenceKeyInformation;
            isTrialExpired = IsTrialExpired;
            isEvaluationKeyExpired = IsEvaluationKeyExpired;
            InitializeComponent();
            InitializeView();
        }

        #endregion constructors

        #region methods
        /// <summary>
        /// Page choice: trial not expired shows infoPage. Trial expired with online activation
        /// shows expiredPage if the evaluation key also expired, otherwise onlinePage. Trial
        /// expired without online activation shows keyEntryPage.
        /// </summary>
        private void InitializeView()
        {
            LicenceKeyForm licenceKeyForm = this;
            licenceKeyForm.okButton.Visible = !isTrialExpired;
            switchPageButton.Visible = !isTrialExpired;
            // Overrides the previous line, so an already licensed program never offers the page
            // switch, even during the trial.
            if (licenceInfo.IsLicensed())
            {
                switchPageButton.Visible = false;
            }
            // The activation code box, its label and its paste link appear only when the
            // controller requires a code.
            codeTextBox.Visible = licenceInfo.IsActivationCodeRequired();
            codeLabel.Visible = licenceInfo.IsActivationCodeRequired();
            pasteCodeLink.Visible = licenceInfo.IsActivationCodeRequired();
            if (isTrialExpired)
            {
                if (licenceInfo.IsOnlineActivation())
                {
                    if (isEvaluationKeyExpired)
                    {
                        pages.ShowPage(expiredPage);
                    }
                    else
                    {
                        pages.ShowPage(onlinePage);
                        userIdTextBox.Select();
                    }
                }
                else
                {
                    pages.ShowPage(keyEntryPage);
                    licenseeTextBox.Select();
                }
            }
            else
            {
                pages.ShowPage(infoPage);
            }
            failedAttempts = 0;
            titleLabel.Text = licenceInfo.GetAppTitle();
            idValueLabel.Text = licenceInfo.GetInstallationId();
            // The trial day count is turned into text first and then placed into a resource format
            // string.
            daysLeftLabel.Text = string.Format(ResourceStrings.GetString(1973699360), licenceInfo.GetTrialDaysLeft().ToString());
            websiteLink.Text = licenceInfo.GetWebsite();
            emailLink.Text = licenceInfo.GetSupportEmail();
            onlineStatusLabel.Text = licenceInfo.IsOnlineOnly() ? ResourceStrings.GetString(1973699824) : ResourceStrings.GetString(1973699465);
            // Online-only setups hide manual entry here; Shift+F3 in LicenceKeyForm_KeyDown can
            // show it again.
            manualEntryButton.Visible = !licenceInfo.IsOnlineOnly();
            manualEntryHintLabel.Visible = !licenceInfo.IsOnlineOnly();
            // Must run after the page has been chosen, because the button text depends on the
            // current page.
            UpdateSwitchPageButtonText();
        }
        /// <summary>
        /// From infoPage it goes to onlinePage or keyEntryPage, depending on IsOnlineActivation.
        /// From any other page it returns to infoPage.
        /// </summary>
        private void TogglePage()
        {
            LicenceKeyForm licenceKeyForm = this;
            if (licenceKeyForm.pages.GetCurrentPage() == infoPage)
            {
                if (licenceInfo.IsOnlineActivation())
                {
                    pages.ShowPage(onlinePage);
                }
                else
                {
                    pages.ShowPage(keyEntryPage);
                }
            }
            else
            {
                pages.ShowPage(infoPage);
            }
            UpdateSwitchPageButtonText();
        }
        private void UpdateSwitchPageButtonText()
        {
            LicenceKeyForm licenceKeyForm = this;
            // One text while infoPage is showing, another on every other page.
            licenceKeyForm.switchPageButton.Text = (licenceKeyForm.pages.GetCurrentPage() == infoPage ? ResourceStrings.GetString(1973699956) : ResourceStrings.GetString(1973699927));
        }
        #endregion methods
        #region handlers
        private void switchPageButton_Click(object sender, EventArgs e)
        {
            TogglePage();
        }
        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        private void okButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
        private void activateButton_Click(object sender, EventArgs e)
        {
            ActivateKey();
        }
        /// <summary>
        /// Field text is passed to the controller as typed, without trimming. A result of 0 means
        /// success and sets OK. A result of -1 counts as a failed attempt. Any other value shows an
        /// error and is not counted. For example, four -1 results leave the dialog open, and the
        /// fifth sets Cancel.
        /// </summary>
        private void ActivateKey()
        {
            string licensee = licenseeTextBox.Text;
            string keyPart1 = keyPart1TextBox.Text;
            string keyPart2 = keyPart2TextBox.Text;
            string keyPart3 = keyPart3TextBox.Text;
            string keyPart4 = keyPart4TextBox.Text;
            string code = codeTextBox.Text;

            int num = licenceInfo.ActivateLicense(licensee, keyPart1, keyPart2, keyPart3, keyPart4, code);

            if (num == 0)
            {
                MessageBox.Show(ResourceStrings.GetString(1973699942), ResourceStrings.GetString(1973705213), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                DialogResult = DialogResult.OK;
            }
            else if (num == -1)
            {
                failedAttempts += 1;
                MessageBox.Show(ResourceStrings.GetString(1973699879), ResourceStrings.GetString(1973705213), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Five or more rejected keys end the dialog with Cancel, so a caller sees the same
                // result as pressing Cancel.
                if (failedAttempts >= 5)
                    DialogResult = DialogResult.Cancel;
            }
            else
            {
                MessageBox.Show(ResourceStrings.GetString(1973699986), ResourceStrings.GetString(1973705197), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        private void pasteLicenseeLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PasteLicensee();
        }
        private void PasteLicensee()
        {
            LicenceKeyForm licenceKeyForm = this;
            licenceKeyForm.licenseeTextBox.Text = Clipboard.GetText();
        }
        private void pasteKeyLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PasteKey();
        }
        /// <summary>
        /// Expects trimmed clipboard text of 19 characters, such as four 4-character groups joined
        /// by three dashes (4*4+3 = 19). It splits the text on '-' into the four key boxes. Any
        /// other length shows an information message instead.
        /// </summary>
        private void PasteKey()
        {
            string text = Clipboard.GetText().Trim();
            if (text.Length == 19)
            {
                string[] array = text.Split(new char[]
                {
                    '-'
                });
                if (array.Length == 4)
                {
                    keyPart1TextBox.Text = array[0];
                    keyPart2TextBox.Text = array[1];
                    keyPart3TextBox.Text = array[2];
                    keyPart4TextBox.Text = array[3];
                    return;
                }
            }
            else
            {
                MessageBox.Show(ResourceStrings.GetString(1973700213), ResourceStrings.GetString(1973705213), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void websiteLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // UseShellExecute lets the operating system open the link text with its default
            // handler.
            ProcessStartInfo processStartInfo = new ProcessStartInfo
            {
                UseShellExecute = true,
                FileName = websiteLink.Text
            };
            Process.Start(processStartInfo);
        }
        private void emailLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The shell target is built from two resource strings placed around the support
            // address, with the program title appended at the end.
            ProcessStartInfo processStartInfo = new ProcessStartInfo
            {
                UseShellExecute = true,
                FileName = ResourceStrings.GetString(1973701410) + emailLink.Text + ResourceStrings.GetString(1973701584) + titleLabel.Text
            };
            Process.Start(processStartInfo);
        }
        private void pasteCodeLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PasteCode();
        }
        private void PasteCode()
        {
            LicenceKeyForm licenceKeyForm = this;
            licenceKeyForm.codeTextBox.Text = Clipboard.GetText();
        }
        /// <summary>
        /// KeyValue 86 is the key code for V, so Ctrl+V is intercepted. The whole clipboard key is
        /// then split across all four boxes, each of which has MaxLength 4, instead of being pasted
        /// into this box alone.
        /// </summary>
        private void keyPart1TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            KeyEventArgs keyEventArgs = e;
            if (keyEventArgs.Control && e.KeyValue == 86)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                PasteKey();
            }
        }
        /// <summary>
        /// Same Ctrl+V handling as keyPart1TextBox_KeyDown.
        /// </summary>
        private void keyPart2TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            KeyEventArgs keyEventArgs = e;
            if (keyEventArgs.Control && e.KeyValue == 86)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                PasteKey();
            }
        }
        /// <summary>
        /// Same Ctrl+V handling as keyPart1TextBox_KeyDown.
        /// </summary>
        private void keyPart3TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            KeyEventArgs keyEventArgs = e;
            if (keyEventArgs.Control && e.KeyValue == 86)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                PasteKey();
            }
        }
        /// <summary>
        /// Same Ctrl+V handling as keyPart1TextBox_KeyDown.
        /// </summary>
        private void keyPart4TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            KeyEventArgs keyEventArgs = e;
            if (keyEventArgs.Control && e.KeyValue == 86)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                PasteKey();
            }
        }
        private void pasteUserIdLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PasteUserId();
        }
        private void PasteUserId()
        {
            LicenceKeyForm licenceKeyForm = this;
            licenceKeyForm.userIdTextBox.Text = Clipboard.GetText();
        }
        private void pastePasswordLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PastePassword();
        }
        private void PastePassword()
        {
            LicenceKeyForm licenceKeyForm = this;
            licenceKeyForm.passwordTextBox.Text = Clipboard.GetText();
        }
        private void manualEntryLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowKeyEntryPage();
        }
        private void ShowKeyEntryPage()
        {
            LicenceKeyForm licenceKeyForm = this;
            licenceKeyForm.pages.ShowPage(keyEntryPage);
        }
        private void downloadButton_Click(object sender, EventArgs e)
        {
            DownloadKeyWithWaitCursor();
        }
        /// <summary>
        /// The download runs synchronously on the UI thread, so the wait cursor is the only
        /// feedback the user gets while it blocks.
        /// </summary>
        private void DownloadKeyWithWaitCursor()
        {
            LicenceKeyForm licenceKeyForm = this;
            licenceKeyForm.Cursor = Cursors.WaitCursor;
            DownloadKey();
            Cursor = Cursors.Default;
        }
        private void manualEntryButton_Click(object sender, EventArgs e)
        {
            LicenceKeyForm licenceKeyForm = this;
            licenceKeyForm.ShowKeyEntryPage();
        }

        /// <summary>
        /// Flow: clean and check the credentials, request the key, decrypt and parse the reply into
        /// the key fields, then store the credentials and run ActivateKey. Any failure along the
        /// way shows one error message and stops.
        /// </summary>
        private void DownloadKey()
        {
            // Strips a resource-defined substring from both credentials before the emptiness
            // check, so input made only of that substring counts as empty.
            string text = userIdTextBox.Text.Replace(ResourceStrings.GetString(1973703058), string.Empty);
            string text2 = passwordTextBox.Text.Replace(ResourceStrings.GetString(1973703058), string.Empty);
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(text2))
            {
                MessageBox.Show(ResourceStrings.GetString(1973700376), ResourceStrings.GetString(1973705213), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            string text3 = string.Empty;
            bool flag = false;
            // Program title and installation ID are formatted together and URL-encoded as the
            // third value placed into the download address.
            string arg = string.Format(ResourceStrings.GetString(1973700555), licenceInfo.GetAppTitle(), licenceInfo.GetInstallationId());

            try
            {
                // GetKeyDownloadAddress is used as a format string with three placeholders: the
                // scrambled user ID, the scrambled password and the encoded identifier.
                text3 = new WebClient().DownloadString(string.Format(licenceInfo.GetKeyDownloadAddress(), ScrambleForUrl(text), ScrambleForUrl(text2), HttpUtility.UrlEncode(arg)));
                // The reply is decrypted and then parsed as key/value text. The licensee, the key
                // and the code are read from three resource-named entries.
                text3 = CryptoHelper.Decrypt(text3);
                KeyValueList values = new KeyValueList();
                values.LoadText(text3);
                licenseeTextBox.Text = values.GetValue(ResourceStrings.GetString(1973699192));
                var keyText = values.GetValue(ResourceStrings.GetString(1973699178));
                // Uses the same 19-character, four-part rule as PasteKey. A key that does not fit
                // leaves the four key boxes unchanged.
                if (keyText.Length == 19)
                {
                    var keyParts = keyText.Split(new char[]
                    {
                        '-'
                    });
                    if (keyParts.Length == 4)
                    {
                        keyPart1TextBox.Text = keyParts[0];
                        keyPart2TextBox.Text = keyParts[1];
                        keyPart3TextBox.Text = keyParts[2];
                        keyPart4TextBox.Text = keyParts[3];
                    }
                }
                codeTextBox.Text = values.GetValue(ResourceStrings.GetString(1973699096));
            }
            catch
            {
                // Any exception, whether from the network, decryption or parsing, is treated as a
                // failed download.
                flag = true;
            }
            if (string.IsNullOrEmpty(text3))
            {
                // An empty reply also counts as a failure, even if nothing threw.
                flag = true;
            }
            if (flag)
            {
                string text4 = string.Empty;
                if (isEvaluationKeyExpired)
                {
                    text4 = ResourceStrings.GetString(1973712987);
                }
                else
                {
                    text4 = ResourceStrings.GetString(1973713046);
                }
                if (!licenceInfo.IsOnlineOnly())
                {
                    // Extra text is appended when manual entry is allowed, that is, when the
                    // program is not online-only.
                    text4 += ResourceStrings.GetString(1973713473);
                }
                MessageBox.Show(text4, ResourceStrings.GetString(1973705197), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Credentials are stored only after a successful download and before ActivateKey, so
            // they are kept even if the controller then rejects the key.
            licenceInfo.SetOnlinePassword(text2);
            licenceInfo.SetOnlineUserId(text);
            ActivateKey();
        }
        /// <summary>
        /// Each input character becomes three characters: two random uppercase letters (Next(65,
        /// 91) yields 65 to 90, A to Z) followed by the character code plus 20. For example, "ab"
        /// could become "QXuKDv" ('a' 97+20=117 'u', 'b' 98+20=118 'v'). The output is always three
        /// times the input length.
        /// </summary>
        private string ScrambleForUrl(string value)
        {
            string text = string.Empty;
            Random random = new Random();
            for (int i = 0; i < value.Length; i++)
            {
                text += ((char)random.Next(65, 91)).ToString();
                text += ((char)random.Next(65, 91)).ToString();
                text += ((char)(value[i] + 20)).ToString();
            }
            return text;
        }
        private void LicenceKeyForm_KeyDown(object sender, KeyEventArgs e)
        {
            KeyEventArgs keyEventArgs = e;
            // KeyPreview is set in InitializeComponent, so this form-level handler sees Shift+F3
            // even when a text box has focus.
            if (keyEventArgs.Shift && e.KeyCode == Keys.F3)
            {
                manualEntryButton.Visible = true;
                manualEntryHintLabel.Visible = true;
            }
        }
        private void autoActivateTimer_Tick(object sender, EventArgs e)
        {
            LicenceKeyForm licenceKeyForm = this;
            licenceKeyForm.ActivateAutomatically();
        }
        /// <summary>
        /// Disables the timer first, so it cannot tick again while the blocking download and its
        /// message boxes run. The credentials come from the controller. Any result other than OK is
        /// forced to Cancel, so the automatic path never leaves the dialog open.
        /// </summary>
        private void ActivateAutomatically()
        {
            LicenceKeyForm licenceKeyForm = this;
            licenceKeyForm.autoActivateTimer.Enabled = false;
            userIdTextBox.Text = licenceInfo.GetOnlineUserId();
            passwordTextBox.Text = licenceInfo.GetOnlinePassword();
            DownloadKeyWithWaitCursor();
            if (DialogResult != DialogResult.OK)
            {
                DialogResult = DialogResult.Cancel;
            }
        }
        /// <summary>
        /// Starting the timer here, not in the constructor, lets the form appear before the
        /// 2-second delay and the download begin.
        /// </summary>
        private void LicenceKeyForm_Shown(object sender, EventArgs e)
        {
            LicenceKeyForm licenceKeyForm = this;
            if (licenceKeyForm.isEvaluationKeyExpired)
            {
                licenceKeyForm.autoActivateTimer.Enabled = true;
            }
        }
        #endregion handlers

        /// <summary>
        /// The timer is the only item registered with components, so disposing components releases
        /// it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the header, the button bar and the four pages, suspending layout until every
        /// control is configured. The four key boxes have MaxLength 4. KeyPreview is turned on for
        /// the Shift+F3 shortcut, and the Shown and KeyDown handlers are attached at the end.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LicenceKeyForm));
            buttonPanel = new Panel();
            cancelButton = new Button();
            okButton = new Button();
            switchPageButton = new Button();
            headerPanel = new Panel();
            titleLabel = new Label();
            autoActivateTimer = new System.Windows.Forms.Timer(components);
            pages = new TabHost();
            infoPage = new TabPage();
            emailLink = new LinkLabel();
            websiteLink = new LinkLabel();
            daysLeftLabel = new Label();
            daysLeftBevel = new BevelControl();
            separatorBevel = new BevelControl();
            iconPictureBox = new PictureBox();
            footerLabel = new Label();
            contactLabel = new Label();
            infoLabel = new Label();
            descriptionLabel = new Label();
            noticeLabel = new Label();
            idValueLabel = new Label();
            idCaptionLabel = new Label();
            keyEntryPage = new TabPage();
            pasteCodeLink = new LinkLabel();
            codeTextBox = new TextBox();
            codeLabel = new Label();
            keyDash3Label = new Label();
            keyDash2Label = new Label();
            pasteKeyLink = new LinkLabel();
            pasteLicenseeLink = new LinkLabel();
            activateButton = new Button();
            activateHintLabel = new Label();
            keyPart4TextBox = new TextBox();
            keyPart3TextBox = new TextBox();
            keyPart2TextBox = new TextBox();
            keyPart1TextBox = new TextBox();
            keyLabel = new Label();
            licenseeTextBox = new TextBox();
            licenseeLabel = new Label();
            keyEntryIntroLabel = new Label();
            keyDash1Label = new Label();
            onlinePage = new TabPage();
            onlineStatusLabel = new Label();
            manualEntryHintLabel = new Label();
            manualEntryButton = new Button();
            downloadButton = new Button();
            downloadHintLabel = new Label();
            pastePasswordLink = new LinkLabel();
            passwordTextBox = new TextBox();
            passwordLabel = new Label();
            pasteUserIdLink = new LinkLabel();
            userIdTextBox = new TextBox();
            userIdLabel = new Label();
            onlineIntroLabel = new Label();
            expiredPage = new TabPage();
            expiredLabel = new Label();
            buttonPanel.SuspendLayout();
            headerPanel.SuspendLayout();
            pages.SuspendLayout();
            infoPage.SuspendLayout();
            ((ISupportInitialize)iconPictureBox).BeginInit();
            keyEntryPage.SuspendLayout();
            onlinePage.SuspendLayout();
            expiredPage.SuspendLayout();
            SuspendLayout();
            // buttonPanel
            buttonPanel.Controls.Add(cancelButton);
            buttonPanel.Controls.Add(okButton);
            buttonPanel.Controls.Add(switchPageButton);
            buttonPanel.Dock = DockStyle.Bottom;
            buttonPanel.Location = new Point(0, 330);
            buttonPanel.Name = ResourceStrings.GetString(1973713454);
            buttonPanel.Size = new Size(292, 43);
            buttonPanel.TabIndex = 0;
            // cancelButton
            cancelButton.Location = new Point(200, 11);
            cancelButton.Name = ResourceStrings.GetString(1973713629);
            cancelButton.Size = new Size(76, 23);
            cancelButton.TabIndex = 2;
            cancelButton.Text = ResourceStrings.GetString(1973705514);
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += new EventHandler(cancelButton_Click);
            // okButton
            okButton.Location = new Point(108, 11);
            okButton.Name = ResourceStrings.GetString(1973713613);
            okButton.Size = new Size(76, 23);
            okButton.TabIndex = 1;
            okButton.Text = ResourceStrings.GetString(1973713663);
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(okButton_Click);
            // switchPageButton
            switchPageButton.Location = new Point(16, 11);
            switchPageButton.Name = ResourceStrings.GetString(1973713560);
            switchPageButton.Size = new Size(76, 23);
            switchPageButton.TabIndex = 0;
            switchPageButton.Text = ResourceStrings.GetString(1973704726);
            switchPageButton.UseVisualStyleBackColor = true;
            switchPageButton.Click += new EventHandler(switchPageButton_Click);
            // headerPanel
            headerPanel.BackColor = SystemColors.Control;
            headerPanel.Controls.Add(titleLabel);
            headerPanel.Dock = DockStyle.Top;
            headerPanel.Location = new Point(0, 0);
            headerPanel.Name = ResourceStrings.GetString(1973713546);
            headerPanel.Size = new Size(292, 36);
            headerPanel.TabIndex = 1;
            // titleLabel
            titleLabel.Font = new Font(ResourceStrings.GetString(1973706134), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
            titleLabel.Location = new Point(12, 11);
            titleLabel.Name = ResourceStrings.GetString(1973713594);
            titleLabel.Size = new Size(268, 15);
            titleLabel.TabIndex = 0;
            titleLabel.Text = ResourceStrings.GetString(1973704726);
            titleLabel.TextAlign = ContentAlignment.TopCenter;
            // autoActivateTimer
            autoActivateTimer.Interval = 2000;
            autoActivateTimer.Tick += new EventHandler(autoActivateTimer_Tick);
            // pages
            pages.Controls.Add(infoPage);
            pages.Controls.Add(keyEntryPage);
            pages.Controls.Add(onlinePage);
            pages.Controls.Add(expiredPage);
            pages.Dock = DockStyle.Fill;
            pages.Location = new Point(0, 36);
            pages.Name = ResourceStrings.GetString(1973713569);
            pages.SetPageIndex(0);
            pages.SetTabsVisible(false);
            pages.Size = new Size(292, 294);
            pages.TabIndex = 2;
            // infoPage
            infoPage.BackColor = Color.White;
            infoPage.Controls.Add(emailLink);
            infoPage.Controls.Add(websiteLink);
            infoPage.Controls.Add(daysLeftLabel);
            infoPage.Controls.Add(daysLeftBevel);
            infoPage.Controls.Add(separatorBevel);
            infoPage.Controls.Add(iconPictureBox);
            infoPage.Controls.Add(footerLabel);
            infoPage.Controls.Add(contactLabel);
            infoPage.Controls.Add(infoLabel);
            infoPage.Controls.Add(descriptionLabel);
            infoPage.Controls.Add(noticeLabel);
            infoPage.Controls.Add(idValueLabel);
            infoPage.Controls.Add(idCaptionLabel);
            infoPage.Location = new Point(4, 22);
            infoPage.Name = ResourceStrings.GetString(1973713756);
            infoPage.Padding = new Padding(3);
            infoPage.Size = new Size(284, 268);
            infoPage.TabIndex = 0;
            // emailLink
            emailLink.AutoSize = true;
            emailLink.Location = new Point(50, 165);
            emailLink.Name = ResourceStrings.GetString(1973713738);
            emailLink.Size = new Size(22, 13);
            emailLink.TabIndex = 13;
            emailLink.TabStop = true;
            emailLink.Text = ResourceStrings.GetString(1973704726);
            emailLink.LinkClicked += new LinkLabelLinkClickedEventHandler(emailLink_LinkClicked);
            // websiteLink
            websiteLink.AutoSize = true;
            websiteLink.Location = new Point(49, 133);
            websiteLink.Name = ResourceStrings.GetString(1973713790);
            websiteLink.Size = new Size(22, 13);
            websiteLink.TabIndex = 12;
            websiteLink.TabStop = true;
            websiteLink.Text = ResourceStrings.GetString(1973704726);
            websiteLink.LinkClicked += new LinkLabelLinkClickedEventHandler(websiteLink_LinkClicked);
            // daysLeftLabel
            daysLeftLabel.BackColor = Color.White;
            daysLeftLabel.Font = new Font(ResourceStrings.GetString(1973706134), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
            daysLeftLabel.ForeColor = Color.Red;
            daysLeftLabel.Location = new Point(16, 198);
            daysLeftLabel.Name = ResourceStrings.GetString(1973713760);
            daysLeftLabel.Size = new Size(252, 13);
            daysLeftLabel.TabIndex = 0;
            daysLeftLabel.Text = ResourceStrings.GetString(1973704726);
            // daysLeftBevel
            daysLeftBevel.SetBevelStyle(BevelStyle.Lowered);
            daysLeftBevel.SetShape(BevelKind.Box);
            daysLeftBevel.SetHighlightColor(Color.Black);
            daysLeftBevel.Location = new Point(12, 195);
            daysLeftBevel.Name = ResourceStrings.GetString(1973713673);
            daysLeftBevel.SetShadowColor(Color.Black);
            daysLeftBevel.Size = new Size(260, 20);
            daysLeftBevel.TabIndex = 11;
            daysLeftBevel.Text = ResourceStrings.GetString(1973713673);
            // separatorBevel
            separatorBevel.SetBevelStyle(BevelStyle.Lowered);
            separatorBevel.SetShape(BevelKind.Box);
            separatorBevel.SetHighlightColor(Color.Black);
            separatorBevel.Location = new Point(12, 82);
            separatorBevel.Name = ResourceStrings.GetString(1973700900);
            separatorBevel.SetShadowColor(Color.Black);
            separatorBevel.Size = new Size(260, 1);
            separatorBevel.TabIndex = 9;
            separatorBevel.Text = ResourceStrings.GetString(1973700900);
            // iconPictureBox
            iconPictureBox.Image = (Image)resources.GetObject(ResourceStrings.GetString(1973713725));
            iconPictureBox.Location = new Point(12, 12);
            iconPictureBox.Name = ResourceStrings.GetString(1973713701);
            iconPictureBox.Size = new Size(32, 32);
            iconPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
            iconPictureBox.TabIndex = 8;
            iconPictureBox.TabStop = false;
            // footerLabel
            footerLabel.Location = new Point(12, 235);
            footerLabel.Name = ResourceStrings.GetString(1973713879);
            footerLabel.Size = new Size(260, 30);
            footerLabel.TabIndex = 7;
            footerLabel.Text = ResourceStrings.GetString(1973713861);
            footerLabel.TextAlign = ContentAlignment.TopCenter;
            // contactLabel
            contactLabel.Location = new Point(12, 152);
            contactLabel.Name = ResourceStrings.GetString(1973701779);
            contactLabel.Size = new Size(260, 30);
            contactLabel.TabIndex = 6;
            contactLabel.Text = ResourceStrings.GetString(1973714022);
            // infoLabel
            infoLabel.Location = new Point(12, 94);
            infoLabel.Name = ResourceStrings.GetString(1973702044);
            infoLabel.Size = new Size(260, 55);
            infoLabel.TabIndex = 5;
            infoLabel.Text = ResourceStrings.GetString(1973714145);
            // descriptionLabel
            descriptionLabel.Location = new Point(55, 44);
            descriptionLabel.Name = ResourceStrings.GetString(1973702234);
            descriptionLabel.Size = new Size(221, 33);
            descriptionLabel.TabIndex = 4;
            descriptionLabel.Text = ResourceStrings.GetString(1973714352);
            // noticeLabel
            noticeLabel.AutoSize = true;
            noticeLabel.ForeColor = Color.Maroon;
            noticeLabel.Location = new Point(55, 28);
            noticeLabel.Name = ResourceStrings.GetString(1973702311);
            noticeLabel.Size = new Size(112, 13);
            noticeLabel.TabIndex = 3;
            noticeLabel.Text = ResourceStrings.GetString(1973698743);
            // idValueLabel
            idValueLabel.AutoSize = true;
            idValueLabel.Location = new Point(93, 12);
            idValueLabel.Name = ResourceStrings.GetString(1973714483);
            idValueLabel.Size = new Size(22, 13);
            idValueLabel.TabIndex = 2;
            idValueLabel.Text = ResourceStrings.GetString(1973704726);
            // idCaptionLabel
            idCaptionLabel.AutoSize = true;
            idCaptionLabel.Location = new Point(55, 12);
            idCaptionLabel.Name = ResourceStrings.GetString(1973702529);
            idCaptionLabel.Size = new Size(37, 13);
            idCaptionLabel.TabIndex = 1;
            idCaptionLabel.Text = ResourceStrings.GetString(1973714651);
            // keyEntryPage
            keyEntryPage.BackColor = Color.White;
            keyEntryPage.Controls.Add(pasteCodeLink);
            keyEntryPage.Controls.Add(codeTextBox);
            keyEntryPage.Controls.Add(codeLabel);
            keyEntryPage.Controls.Add(keyDash3Label);
            keyEntryPage.Controls.Add(keyDash2Label);
            keyEntryPage.Controls.Add(pasteKeyLink);
            keyEntryPage.Controls.Add(pasteLicenseeLink);
            keyEntryPage.Controls.Add(activateButton);
            keyEntryPage.Controls.Add(activateHintLabel);
            keyEntryPage.Controls.Add(keyPart4TextBox);
            keyEntryPage.Controls.Add(keyPart3TextBox);
            keyEntryPage.Controls.Add(keyPart2TextBox);
            keyEntryPage.Controls.Add(keyPart1TextBox);
            keyEntryPage.Controls.Add(keyLabel);
            keyEntryPage.Controls.Add(licenseeTextBox);
            keyEntryPage.Controls.Add(licenseeLabel);
            keyEntryPage.Controls.Add(keyEntryIntroLabel);
            keyEntryPage.Controls.Add(keyDash1Label);
            keyEntryPage.Location = new Point(4, 22);
            keyEntryPage.Name = ResourceStrings.GetString(1973714646);
            keyEntryPage.Padding = new Padding(3);
            keyEntryPage.Size = new Size(284, 268);
            keyEntryPage.TabIndex = 1;
            // pasteCodeLink
            pasteCodeLink.AutoSize = true;
            pasteCodeLink.Location = new Point(178, 165);
            pasteCodeLink.Name = ResourceStrings.GetString(1973714681);
            pasteCodeLink.Size = new Size(97, 13);
            pasteCodeLink.TabIndex = 8;
            pasteCodeLink.TabStop = true;
            pasteCodeLink.Text = ResourceStrings.GetString(1973714662);
            pasteCodeLink.LinkClicked += new LinkLabelLinkClickedEventHandler(pasteCodeLink_LinkClicked);
            // codeTextBox
            codeTextBox.Location = new Point(12, 181);
            codeTextBox.Name = ResourceStrings.GetString(1973714615);
            codeTextBox.Size = new Size(259, 20);
            codeTextBox.TabIndex = 7;
            // codeLabel
            codeLabel.AutoSize = true;
            codeLabel.Location = new Point(12, 165);
            codeLabel.Name = ResourceStrings.GetString(1973714599);
            codeLabel.Size = new Size(72, 13);
            codeLabel.TabIndex = 12;
            codeLabel.Text = ResourceStrings.GetString(1973714767);
            // keyDash3Label
            keyDash3Label.Location = new Point(204, 134);
            keyDash3Label.Name = ResourceStrings.GetString(1973714796);
            keyDash3Label.Size = new Size(8, 16);
            keyDash3Label.TabIndex = 10;
            keyDash3Label.Text = ResourceStrings.GetString(1973698922);
            // keyDash2Label
            keyDash2Label.Location = new Point(137, 134);
            keyDash2Label.Name = ResourceStrings.GetString(1973714714);
            keyDash2Label.Size = new Size(8, 16);
            keyDash2Label.TabIndex = 8;
            keyDash2Label.Text = ResourceStrings.GetString(1973698922);
            // pasteKeyLink
            pasteKeyLink.AutoSize = true;
            pasteKeyLink.Location = new Point(178, 112);
            pasteKeyLink.Name = ResourceStrings.GetString(1973714696);
            pasteKeyLink.Size = new Size(97, 13);
            pasteKeyLink.TabIndex = 6;
            pasteKeyLink.TabStop = true;
            pasteKeyLink.Text = ResourceStrings.GetString(1973714662);
            pasteKeyLink.LinkClicked += new LinkLabelLinkClickedEventHandler(pasteKeyLink_LinkClicked);
            // pasteLicenseeLink
            pasteLicenseeLink.AutoSize = true;
            pasteLicenseeLink.Location = new Point(178, 65);
            pasteLicenseeLink.Name = ResourceStrings.GetString(1973714729);
            pasteLicenseeLink.Size = new Size(97, 13);
            pasteLicenseeLink.TabIndex = 1;
            pasteLicenseeLink.TabStop = true;
            pasteLicenseeLink.Text = ResourceStrings.GetString(1973714662);
            pasteLicenseeLink.LinkClicked += new LinkLabelLinkClickedEventHandler(pasteLicenseeLink_LinkClicked);
            // activateButton
            activateButton.Font = new Font(ResourceStrings.GetString(1973706134), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
            activateButton.Location = new Point(196, 224);
            activateButton.Name = ResourceStrings.GetString(1973714902);
            activateButton.Size = new Size(75, 23);
            activateButton.TabIndex = 9;
            activateButton.Text = ResourceStrings.GetString(1973703872);
            activateButton.UseVisualStyleBackColor = true;
            activateButton.Click += new EventHandler(activateButton_Click);
            // activateHintLabel
            activateHintLabel.Location = new Point(12, 230);
            activateHintLabel.Name = ResourceStrings.GetString(1973702562);
            activateHintLabel.Size = new Size(172, 15);
            activateHintLabel.TabIndex = 15;
            activateHintLabel.Text = ResourceStrings.GetString(1973714882);
            // keyPart4TextBox
            keyPart4TextBox.Location = new Point(213, 132);
            keyPart4TextBox.MaxLength = 4;
            keyPart4TextBox.Name = ResourceStrings.GetString(1973714877);
            keyPart4TextBox.Size = new Size(58, 20);
            keyPart4TextBox.TabIndex = 5;
            keyPart4TextBox.KeyDown += new KeyEventHandler(keyPart4TextBox_KeyDown);
            // keyPart3TextBox
            keyPart3TextBox.Location = new Point(146, 132);
            keyPart3TextBox.MaxLength = 4;
            keyPart3TextBox.Name = ResourceStrings.GetString(1973714860);
            keyPart3TextBox.Size = new Size(58, 20);
            keyPart3TextBox.TabIndex = 4;
            keyPart3TextBox.KeyDown += new KeyEventHandler(keyPart3TextBox_KeyDown);
            // keyPart2TextBox
            keyPart2TextBox.Location = new Point(79, 132);
            keyPart2TextBox.MaxLength = 4;
            keyPart2TextBox.Name = ResourceStrings.GetString(1973710943);
            keyPart2TextBox.Size = new Size(58, 20);
            keyPart2TextBox.TabIndex = 3;
            keyPart2TextBox.KeyDown += new KeyEventHandler(keyPart2TextBox_KeyDown);
            // keyPart1TextBox
            keyPart1TextBox.Location = new Point(12, 132);
            keyPart1TextBox.MaxLength = 4;
            keyPart1TextBox.Name = ResourceStrings.GetString(1973710926);
            keyPart1TextBox.Size = new Size(58, 20);
            keyPart1TextBox.TabIndex = 2;
            keyPart1TextBox.KeyDown += new KeyEventHandler(keyPart1TextBox_KeyDown);
            // keyLabel
            keyLabel.AutoSize = true;
            keyLabel.Location = new Point(12, 116);
            keyLabel.Name = ResourceStrings.GetString(1973698606);
            keyLabel.Size = new Size(83, 13);
            keyLabel.TabIndex = 4;
            keyLabel.Text = ResourceStrings.GetString(1973710961);
            // licenseeTextBox
            licenseeTextBox.Location = new Point(12, 81);
            licenseeTextBox.Name = ResourceStrings.GetString(1973710868);
            licenseeTextBox.Size = new Size(259, 20);
            licenseeTextBox.TabIndex = 0;
            // licenseeLabel
            licenseeLabel.AutoSize = true;
            licenseeLabel.Location = new Point(12, 65);
            licenseeLabel.Name = ResourceStrings.GetString(1973706163);
            licenseeLabel.Size = new Size(93, 13);
            licenseeLabel.TabIndex = 1;
            licenseeLabel.Text = ResourceStrings.GetString(1973710852);
            // keyEntryIntroLabel
            keyEntryIntroLabel.Location = new Point(3, 3);
            keyEntryIntroLabel.Name = ResourceStrings.GetString(1973706056);
            keyEntryIntroLabel.Size = new Size(278, 54);
            keyEntryIntroLabel.TabIndex = 0;
            keyEntryIntroLabel.Text = ResourceStrings.GetString(1973711071);
            keyEntryIntroLabel.TextAlign = ContentAlignment.TopCenter;
            // keyDash1Label
            keyDash1Label.Location = new Point(70, 134);
            keyDash1Label.Name = ResourceStrings.GetString(1973711264);
            keyDash1Label.Size = new Size(8, 16);
            keyDash1Label.TabIndex = 6;
            keyDash1Label.Text = ResourceStrings.GetString(1973698922);
            // onlinePage
            onlinePage.BackColor = Color.White;
            onlinePage.Controls.Add(onlineStatusLabel);
            onlinePage.Controls.Add(manualEntryHintLabel);
            onlinePage.Controls.Add(manualEntryButton);
            onlinePage.Controls.Add(downloadButton);
            onlinePage.Controls.Add(downloadHintLabel);
            onlinePage.Controls.Add(pastePasswordLink);
            onlinePage.Controls.Add(passwordTextBox);
            onlinePage.Controls.Add(passwordLabel);
            onlinePage.Controls.Add(pasteUserIdLink);
            onlinePage.Controls.Add(userIdTextBox);
            onlinePage.Controls.Add(userIdLabel);
            onlinePage.Controls.Add(onlineIntroLabel);
            onlinePage.Location = new Point(4, 22);
            onlinePage.Name = ResourceStrings.GetString(1973711454);
            onlinePage.Padding = new Padding(3);
            onlinePage.Size = new Size(284, 268);
            onlinePage.TabIndex = 2;
            // onlineStatusLabel
            onlineStatusLabel.Location = new Point(3, 60);
            onlineStatusLabel.Name = ResourceStrings.GetString(1973711439);
            onlineStatusLabel.Size = new Size(278, 28);
            onlineStatusLabel.TabIndex = 21;
            onlineStatusLabel.Text = ResourceStrings.GetString(1973711474);
            onlineStatusLabel.TextAlign = ContentAlignment.TopCenter;
            // manualEntryHintLabel
            manualEntryHintLabel.Location = new Point(3, 211);
            manualEntryHintLabel.Name = ResourceStrings.GetString(1973711469);
            manualEntryHintLabel.Size = new Size(186, 54);
            manualEntryHintLabel.TabIndex = 20;
            manualEntryHintLabel.Text = ResourceStrings.GetString(1973711381);
            manualEntryHintLabel.TextAlign = ContentAlignment.TopCenter;
            // manualEntryButton
            manualEntryButton.Font = new Font(ResourceStrings.GetString(1973706134), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
            manualEntryButton.Location = new Point(195, 242);
            manualEntryButton.Name = ResourceStrings.GetString(1973711634);
            manualEntryButton.Size = new Size(75, 23);
            manualEntryButton.TabIndex = 19;
            manualEntryButton.Text = ResourceStrings.GetString(1973711622);
            manualEntryButton.UseVisualStyleBackColor = true;
            manualEntryButton.Click += new EventHandler(manualEntryButton_Click);
            // downloadButton
            downloadButton.Font = new Font(ResourceStrings.GetString(1973706134), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
            downloadButton.Location = new Point(195, 180);
            downloadButton.Name = ResourceStrings.GetString(1973711653);
            downloadButton.Size = new Size(75, 23);
            downloadButton.TabIndex = 16;
            downloadButton.Text = ResourceStrings.GetString(1973711821);
            downloadButton.UseVisualStyleBackColor = true;
            downloadButton.Click += new EventHandler(downloadButton_Click);
            // downloadHintLabel
            downloadHintLabel.Location = new Point(11, 186);
            downloadHintLabel.Name = ResourceStrings.GetString(1973711869);
            downloadHintLabel.Size = new Size(181, 15);
            downloadHintLabel.TabIndex = 17;
            downloadHintLabel.Text = ResourceStrings.GetString(1973711851);
            // pastePasswordLink
            pastePasswordLink.AutoSize = true;
            pastePasswordLink.Location = new Point(177, 141);
            pastePasswordLink.Name = ResourceStrings.GetString(1973711780);
            pastePasswordLink.Size = new Size(97, 13);
            pastePasswordLink.TabIndex = 6;
            pastePasswordLink.TabStop = true;
            pastePasswordLink.Text = ResourceStrings.GetString(1973714662);
            pastePasswordLink.LinkClicked += new LinkLabelLinkClickedEventHandler(pastePasswordLink_LinkClicked);
            // passwordTextBox
            passwordTextBox.Location = new Point(11, 157);
            passwordTextBox.Name = ResourceStrings.GetString(1973711938);
            passwordTextBox.Size = new Size(259, 20);
            passwordTextBox.TabIndex = 5;
            // passwordLabel
            passwordLabel.AutoSize = true;
            passwordLabel.Location = new Point(11, 141);
            passwordLabel.Name = ResourceStrings.GetString(1973711987);
            passwordLabel.Size = new Size(83, 13);
            passwordLabel.TabIndex = 7;
            passwordLabel.Text = ResourceStrings.GetString(1973711969);
            // pasteUserIdLink
            pasteUserIdLink.AutoSize = true;
            pasteUserIdLink.Location = new Point(177, 102);
            pasteUserIdLink.Name = ResourceStrings.GetString(1973711876);
            pasteUserIdLink.Size = new Size(97, 13);
            pasteUserIdLink.TabIndex = 3;
            pasteUserIdLink.TabStop = true;
            pasteUserIdLink.Text = ResourceStrings.GetString(1973714662);
            pasteUserIdLink.LinkClicked += new LinkLabelLinkClickedEventHandler(pasteUserIdLink_LinkClicked);
            // userIdTextBox
            userIdTextBox.Location = new Point(11, 118);
            userIdTextBox.Name = ResourceStrings.GetString(1973711905);
            userIdTextBox.Size = new Size(259, 20);
            userIdTextBox.TabIndex = 2;
            // userIdLabel
            userIdLabel.AutoSize = true;
            userIdLabel.Location = new Point(11, 102);
            userIdLabel.Name = ResourceStrings.GetString(1973712093);
            userIdLabel.Size = new Size(109, 13);
            userIdLabel.TabIndex = 4;
            userIdLabel.Text = ResourceStrings.GetString(1973712075);
            // onlineIntroLabel
            onlineIntroLabel.Location = new Point(3, 3);
            onlineIntroLabel.Name = ResourceStrings.GetString(1973712026);
            onlineIntroLabel.Size = new Size(278, 57);
            onlineIntroLabel.TabIndex = 1;
            onlineIntroLabel.Text = ResourceStrings.GetString(1973712014);
            onlineIntroLabel.TextAlign = ContentAlignment.TopCenter;
            // expiredPage
            expiredPage.BackColor = Color.White;
            expiredPage.Controls.Add(expiredLabel);
            expiredPage.Location = new Point(4, 22);
            expiredPage.Name = ResourceStrings.GetString(1973712415);
            expiredPage.Size = new Size(284, 268);
            expiredPage.TabIndex = 3;
            // expiredLabel
            expiredLabel.Font = new Font(ResourceStrings.GetString(1973706134), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
            expiredLabel.ForeColor = Color.SteelBlue;
            expiredLabel.Location = new Point(3, 109);
            expiredLabel.Name = ResourceStrings.GetString(1973712390);
            expiredLabel.Size = new Size(278, 37);
            expiredLabel.TabIndex = 0;
            expiredLabel.Text = ResourceStrings.GetString(1973712420);
            expiredLabel.TextAlign = ContentAlignment.MiddleCenter;
            // LicenceKeyForm
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(292, 373);
            Controls.Add(pages);
            Controls.Add(headerPanel);
            Controls.Add(buttonPanel);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = ResourceStrings.GetString(1973712571);
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = ResourceStrings.GetString(1973712558);
            Shown += new EventHandler(LicenceKeyForm_Shown);
            KeyDown += new KeyEventHandler(LicenceKeyForm_KeyDown);
            buttonPanel.ResumeLayout(false);
            headerPanel.ResumeLayout(false);
            pages.ResumeLayout(false);
            infoPage.ResumeLayout(false);
            infoPage.PerformLayout();
            ((ISupportInitialize)iconPictureBox).EndInit();
            keyEntryPage.ResumeLayout(false);
            keyEntryPage.PerformLayout();
            onlinePage.ResumeLayout(false);
            onlinePage.PerformLayout();
            expiredPage.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
