using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Net.Mail;

internal sealed class SettingsForm : Form

{
    // Fields
    private RecordEditor editor;
    private IContainer components;
    private ToolStrip toolStrip;
    private ToolStripButton okButton;
    private ToolStripButton cancelButton;
    private TabHost tabHost;
    private TabPage mainTabPage;
    private BannerLabel headerBanner;
    private Label vatNumberLabel;
    private TextBox vatNumberTextBox;
    private Label payerNameLabel;
    private TextBox payerNameTextBox;
    private Label bankAccountsLabel;
    private TextBox bankAccountsTextBox;
    private PictureBox iconPictureBox;
    private Label remarkLabel;
    private TextBox remarkTextBox;

    // Methods
    public SettingsForm() {
        this.InitializeComponent();
    }

    public RecordEditor GetEditor() {
        return this.editor;
    }

    public void SetEditor(RecordEditor state) {
        this.editor = state;
    }

    private void SettingsForm_Load(object sender, EventArgs e) {
        this.LoadFields();
    }

    private void LoadFields() {
        this.payerNameTextBox.Text = this.GetEditor().PayerName;
        this.vatNumberTextBox.Text = this.GetEditor().VatNumber;
        this.bankAccountsTextBox.Text = this.GetEditor().BankAccounts;
        this.remarkTextBox.Text = this.GetEditor().Remark;
        this.bankAccountsLabel.Enabled = this.GetEditor().AccountsEnabled;
        this.bankAccountsTextBox.Enabled = this.GetEditor().AccountsEnabled;
    }

    private bool StoreFields() {
        this.GetEditor().PayerName = this.payerNameTextBox.Text;
        this.GetEditor().VatNumber = this.vatNumberTextBox.Text;
        this.GetEditor().BankAccounts = this.bankAccountsTextBox.Text;
        this.GetEditor().Remark = this.remarkTextBox.Text;
        return true;
    }

    private void okButton_Click(object sender, EventArgs e) {
        this.Accept();
    }

    private void Accept() {
        if (this.StoreFields()) {
            this.Cursor = Cursors.WaitCursor;
            if (this.GetEditor().SaveToRow()) {
                this.Cursor = Cursors.Default;
                DialogResult = DialogResult.OK;
            } else {
                this.Cursor = Cursors.Default;
                this.GetEditor().Context.ShowError(string.Format(ResourceStrings.GetString(1973703741), this.GetEditor().ErrorText));
            }
        }
    }

    private void cancelButton_Click(object sender, EventArgs e) {
        this.Cancel();
    }

    private void Cancel() {
        DialogResult = DialogResult.Cancel;
    }

    private void SettingsForm_KeyDown(object sender, KeyEventArgs e) {
        if (((e.KeyValue == (int)Keys.Enter) && !this.remarkTextBox.Focused)) {
            this.okButton.PerformClick();
        }
        if ((e.KeyValue == (int)Keys.Escape)) {
            this.cancelButton.PerformClick();
        }
    }

    private void SettingsForm_Shown(object sender, EventArgs e) {
        try {
            this.payerNameTextBox.Focus();
        } catch {
        }
    }

    [DebuggerNonUserCode]
    protected override void Dispose(bool disposing) {
        if (disposing && (this.components != null)) {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(SettingsForm));
        this.toolStrip = new ToolStrip();
        this.okButton = new ToolStripButton();
        this.cancelButton = new ToolStripButton();
        this.tabHost = new TabHost();
        this.mainTabPage = new TabPage();
        this.remarkLabel = new Label();
        this.remarkTextBox = new TextBox();
        this.iconPictureBox = new PictureBox();
        this.bankAccountsLabel = new Label();
        this.bankAccountsTextBox = new TextBox();
        this.vatNumberLabel = new Label();
        this.vatNumberTextBox = new TextBox();
        this.payerNameLabel = new Label();
        this.payerNameTextBox = new TextBox();
        this.headerBanner = new BannerLabel();
        this.toolStrip.SuspendLayout();
        this.tabHost.SuspendLayout();
        this.mainTabPage.SuspendLayout();
        ((ISupportInitialize)this.iconPictureBox).BeginInit();
        this.SuspendLayout();
        // toolStrip
        this.toolStrip.Items.AddRange(new ToolStripItem[] { this.okButton, this.cancelButton });
        this.toolStrip.Location = new Point(0, 0);
        this.toolStrip.Name = ResourceStrings.GetString(1973705561);
        this.toolStrip.Size = new Size(438, 25);
        this.toolStrip.TabIndex = 1;
        this.toolStrip.Text = ResourceStrings.GetString(1973705556);
        // okButton
        this.okButton.Image = (Image)resources.GetObject(ResourceStrings.GetString(1973705543));
        this.okButton.ImageTransparentColor = Color.Magenta;
        this.okButton.Name = ResourceStrings.GetString(1973705577);
        this.okButton.Size = new Size(43, 22);
        this.okButton.Text = ResourceStrings.GetString(1973703872);
        this.okButton.Click += new EventHandler(this.okButton_Click);
        // cancelButton
        this.cancelButton.Image = (Image)resources.GetObject(ResourceStrings.GetString(1973705492));
        this.cancelButton.ImageTransparentColor = Color.Magenta;
        this.cancelButton.Name = ResourceStrings.GetString(1973705530);
        this.cancelButton.Size = new Size(62, 22);
        this.cancelButton.Text = ResourceStrings.GetString(1973705514);
        this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
        // tabHost
        this.tabHost.Controls.Add(this.mainTabPage);
        this.tabHost.Dock = DockStyle.Fill;
        this.tabHost.ItemSize = new Size(58, 1);
        this.tabHost.Location = new Point(0, 25);
        this.tabHost.Name = ResourceStrings.GetString(1973705652);
        this.tabHost.SetTabHeight(0);
        this.tabHost.SetTabsVisible(false);
        this.tabHost.Size = new Size(438, 362);
        this.tabHost.TabIndex = 2;
        // mainTabPage
        this.mainTabPage.BackColor = SystemColors.Control;
        this.mainTabPage.Controls.Add(this.remarkLabel);
        this.mainTabPage.Controls.Add(this.remarkTextBox);
        this.mainTabPage.Controls.Add(this.iconPictureBox);
        this.mainTabPage.Controls.Add(this.bankAccountsLabel);
        this.mainTabPage.Controls.Add(this.bankAccountsTextBox);
        this.mainTabPage.Controls.Add(this.vatNumberLabel);
        this.mainTabPage.Controls.Add(this.vatNumberTextBox);
        this.mainTabPage.Controls.Add(this.payerNameLabel);
        this.mainTabPage.Controls.Add(this.payerNameTextBox);
        this.mainTabPage.Controls.Add(this.headerBanner);
        this.mainTabPage.Location = new Point(4, 5);
        this.mainTabPage.Name = ResourceStrings.GetString(1973703931);
        this.mainTabPage.Padding = new Padding(3);
        this.mainTabPage.Size = new Size(430, 353);
        this.mainTabPage.TabIndex = 0;
        this.mainTabPage.Text = ResourceStrings.GetString(1973705809);
        // remarkLabel
        this.remarkLabel.AutoSize = true;
        this.remarkLabel.Location = new Point(52, 148);
        this.remarkLabel.Name = ResourceStrings.GetString(1973703915);
        this.remarkLabel.Size = new Size(57, 13);
        this.remarkLabel.TabIndex = 22;
        this.remarkLabel.Text = ResourceStrings.GetString(1973703837);
        // remarkTextBox
        this.remarkTextBox.Location = new Point(52, 164);
        this.remarkTextBox.Multiline = true;
        this.remarkTextBox.Name = ResourceStrings.GetString(1973703818);
        this.remarkTextBox.ScrollBars = ScrollBars.Vertical;
        this.remarkTextBox.Size = new Size(368, 181);
        this.remarkTextBox.TabIndex = 21;
        // iconPictureBox
        this.iconPictureBox.Image = (Image)resources.GetObject(ResourceStrings.GetString(1973703869));
        this.iconPictureBox.Location = new Point(12, 32);
        this.iconPictureBox.Name = ResourceStrings.GetString(1973703847);
        this.iconPictureBox.Size = new Size(32, 32);
        this.iconPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
        this.iconPictureBox.TabIndex = 20;
        this.iconPictureBox.TabStop = false;
        // bankAccountsLabel
        this.bankAccountsLabel.AutoSize = true;
        this.bankAccountsLabel.Location = new Point(52, 108);
        this.bankAccountsLabel.Name = ResourceStrings.GetString(1973704011);
        this.bankAccountsLabel.Size = new Size(350, 13);
        this.bankAccountsLabel.TabIndex = 12;
        this.bankAccountsLabel.Text = ResourceStrings.GetString(1973704049);
        // bankAccountsTextBox
        this.bankAccountsTextBox.Location = new Point(52, 124);
        this.bankAccountsTextBox.Name = ResourceStrings.GetString(1973704160);
        this.bankAccountsTextBox.Size = new Size(368, 20);
        this.bankAccountsTextBox.TabIndex = 11;
        // vatNumberLabel
        this.vatNumberLabel.AutoSize = true;
        this.vatNumberLabel.Location = new Point(52, 68);
        this.vatNumberLabel.Name = ResourceStrings.GetString(1973704087);
        this.vatNumberLabel.Size = new Size(25, 13);
        this.vatNumberLabel.TabIndex = 10;
        this.vatNumberLabel.Text = ResourceStrings.GetString(1973706659);
        // vatNumberTextBox
        this.vatNumberTextBox.Location = new Point(52, 84);
        this.vatNumberTextBox.Name = ResourceStrings.GetString(1973704066);
        this.vatNumberTextBox.Size = new Size(167, 20);
        this.vatNumberTextBox.TabIndex = 9;
        // payerNameLabel
        this.payerNameLabel.AutoSize = true;
        this.payerNameLabel.Location = new Point(52, 28);
        this.payerNameLabel.Name = ResourceStrings.GetString(1973704126);
        this.payerNameLabel.Size = new Size(62, 13);
        this.payerNameLabel.TabIndex = 8;
        this.payerNameLabel.Text = ResourceStrings.GetString(1973706628);
        // payerNameTextBox
        this.payerNameTextBox.Location = new Point(52, 44);
        this.payerNameTextBox.Name = ResourceStrings.GetString(1973704098);
        this.payerNameTextBox.Size = new Size(368, 20);
        this.payerNameTextBox.TabIndex = 7;
        // headerBanner
        this.headerBanner.BackColor = Color.Transparent;
        this.headerBanner.SetLineColor(Color.SteelBlue);
        this.headerBanner.ForeColor = Color.SteelBlue;
        this.headerBanner.Location = new Point(8, 8);
        this.headerBanner.Margin = new Padding(3, 0, 3, 0);
        this.headerBanner.Name = ResourceStrings.GetString(1973705919);
        this.headerBanner.Size = new Size(412, 16);
        this.headerBanner.TabIndex = 5;
        this.headerBanner.TabStop = false;
        this.headerBanner.Text = ResourceStrings.GetString(1973703641);
        this.headerBanner.SetLineVisible(false);
        // SettingsForm
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(438, 387);
        this.Controls.Add(this.tabHost);
        this.Controls.Add(this.toolStrip);
        this.FormBorderStyle = FormBorderStyle.FixedSingle;
        this.Icon = (Icon)resources.GetObject(ResourceStrings.GetString(1973704704));
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = ResourceStrings.GetString(1973704279);
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = ResourceStrings.GetString(1973704317);
        this.Load += new EventHandler(this.SettingsForm_Load);
        this.Shown += new EventHandler(this.SettingsForm_Shown);
        this.KeyDown += new KeyEventHandler(this.SettingsForm_KeyDown);
        this.toolStrip.ResumeLayout(false);
        this.toolStrip.PerformLayout();
        this.tabHost.ResumeLayout(false);
        this.mainTabPage.ResumeLayout(false);
        this.mainTabPage.PerformLayout();
        ((ISupportInitialize)this.iconPictureBox).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
