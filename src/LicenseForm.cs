/*
 * Modal license dialog with two pages whose tabs are hidden. On load it shows either the trial
 * page, filled with the licensee name and expiry, or the full page, depending on the license type
 * read through Owner.License. The toolbar mode buttons change that type and then close the dialog
 * with OK. The link labels open the purchase page or a website address built from resources plus
 * the product code.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

internal sealed class LicenseForm : Form
{
	private LicenseManager owner;
	private IContainer components;
	private ToolStrip toolStrip;
	private ToolStripButton okButton;
	private TabHost tabHost;
	private TabPage trialPage;
	private Label expiryCaptionLabel;
	private Label nameCaptionLabel;
	private TabPage fullPage;
	private LinkLabel buyLinkFull;
	private Label buyCaptionFull;
	private LinkLabel websiteLinkFull;
	private Label websiteCaptionFull;
	private Label titleLabel;
	private Label noteLabelFull;
	private LinkLabel buyLinkTrial;
	private Label buyCaptionTrial;
	private LinkLabel websiteLinkTrial;
	private Label websiteCaptionTrial;
	private Label noteLabelTrial;
	private PictureBox fullPicture;
	private PictureBox trialPicture;
	private Label nameLabel;
	private Label expiryLabel;
	private ToolStripButton fullModeButton;
	private ToolStripButton trialModeButton;

	/// <summary>
	/// Owner must be assigned before the form loads, because the Load handler dereferences
	/// Owner.License.
	/// </summary>
	public LicenseForm() { this.InitializeComponent(); }

	/// <summary>
	/// Hides Form.Owner with a LicenseManager reference; ShowLicenseDialog assigns it.
	/// </summary>
	public new LicenseManager Owner { get { return this.owner; } set { this.owner = value; } }

	private bool ShowLicenseInfo()
	{
		if(this.Owner.License.GetLicenseType() == LicenseType.Trial)
		{
			this.nameLabel.Text = this.Owner.License.GetLicenseeName();
			this.expiryLabel.Text = this.Owner.License.GetTrialExpiry().ToString(ResourceStrings.GetString(1973701500));

			// Compares only the date part of local time, so on the expiry day itself nothing is
			// appended; from the next day on, the suffix follows the formatted date.
			if(DateTime.Now.Date > this.Owner.License.GetTrialExpiry()) this.expiryLabel.Text += ResourceStrings.GetString(1973701485);

			this.tabHost.ShowPage(this.trialPage);
		}
		else this.tabHost.ShowPage(this.fullPage);

		return true;
	}

	private void LicenseForm_Load(object sender, EventArgs e) { this.ShowLicenseInfo(); }
	private void OkButton_Click(object sender, EventArgs e) { this.CloseWithOk(); }
	/// <summary>
	/// On a modal form, setting DialogResult closes it, and ShowDialog returns OK.
	/// </summary>
	private void CloseWithOk() { this.DialogResult = DialogResult.OK; }
	/// <summary>
	/// Key code 13 is Enter. KeyPreview is set, so the form sees it before the focused control
	/// does.
	/// </summary>
	private void LicenseForm_KeyDown(object sender, KeyEventArgs e) { if(e.KeyValue == 13) this.okButton.PerformClick(); }
	/// <summary>
	/// The type is changed before the dialog closes, so the caller sees the new type as soon as
	/// ShowDialog returns.
	/// </summary>
	private void SelectTrial() { this.Owner.License.SetLicenseType(LicenseType.Trial); this.okButton.PerformClick(); }
	private void BuyLinkTrial_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) { this.OpenPurchase(); }
	private void OpenPurchase() { this.Owner.License.OpenPurchasePage(); }
	private void BuyLinkFull_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) { this.OpenPurchase(); }
	private void WebsiteLinkFull_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) { this.OpenWebsite(); }

	private void OpenWebsite()
	{
		// The address is built from a resource prefix, the visible link text, a resource separator
		// and the product code. UseShellExecute hands it to the system's default handler.
		ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo()
		{
			FileName = ResourceStrings.GetString(1973701410) + this.websiteLinkFull.Text + ResourceStrings.GetString(1973701584) + this.Owner.License.GetProductCode(), UseShellExecute = true
		};

		Process.Start(psi);
	}

	private void WebsiteLinkTrial_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) { this.OpenWebsite(); }
	private void TrialModeButton_Click(object sender, EventArgs e) { this.SelectTrial(); }
	private void FullModeButton_Click(object sender, EventArgs e) { this.SelectFull(); }
	private void SelectFull() { this.Owner.License.SetLicenseType(LicenseType.Full); this.okButton.PerformClick(); }

	protected override void Dispose(bool disposing)
	{
		if(disposing)
		{
			if(this.components != null) this.components.Dispose();
		}
		
		base.Dispose(disposing);
	}

	/// <summary>
	/// The tab strip is hidden and its ItemSize height is 1, so pages change only through ShowPage.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(LicenseForm));
		this.toolStrip = new ToolStrip();
		this.okButton = new ToolStripButton();
		this.fullModeButton = new ToolStripButton();
		this.trialModeButton = new ToolStripButton();
		this.tabHost = new TabHost();
		this.trialPage = new TabPage();
		this.expiryLabel = new Label();
		this.nameLabel = new Label();
		this.trialPicture = new PictureBox();
		this.noteLabelTrial = new Label();
		this.buyLinkTrial = new LinkLabel();
		this.buyCaptionTrial = new Label();
		this.websiteLinkTrial = new LinkLabel();
		this.websiteCaptionTrial = new Label();
		this.expiryCaptionLabel = new Label();
		this.nameCaptionLabel = new Label();
		this.fullPage = new TabPage();
		this.fullPicture = new PictureBox();
		this.noteLabelFull = new Label();
		this.buyLinkFull = new LinkLabel();
		this.buyCaptionFull = new Label();
		this.websiteLinkFull = new LinkLabel();
		this.websiteCaptionFull = new Label();
		this.titleLabel = new Label();
		this.toolStrip.SuspendLayout();
		this.tabHost.SuspendLayout();
		this.trialPage.SuspendLayout();
		((ISupportInitialize)this.trialPicture).BeginInit();
		this.fullPage.SuspendLayout();
		((ISupportInitialize)this.fullPicture).BeginInit();
		this.SuspendLayout();

		this.toolStrip.Items.AddRange(new ToolStripItem[] { this.okButton, this.fullModeButton, this.trialModeButton });
		this.toolStrip.Location = new Point(0, 0);
		this.toolStrip.Name = ResourceStrings.GetString(1973705561);
		this.toolStrip.Size = new Size(480, 25);
		this.toolStrip.TabIndex = 2;
		this.toolStrip.Text = ResourceStrings.GetString(1973705556);

		this.okButton.Image = (Image)resources.GetObject(ResourceStrings.GetString(1973705543));
		this.okButton.ImageTransparentColor = Color.Magenta;
		this.okButton.Name = ResourceStrings.GetString(1973705577);
		this.okButton.Size = new Size(87, 22);
		this.okButton.Text = ResourceStrings.GetString(1973701568);
		this.okButton.Click += new EventHandler(this.OkButton_Click);

		this.fullModeButton.Image = (Image)resources.GetObject(ResourceStrings.GetString(1973701615));
		this.fullModeButton.ImageTransparentColor = Color.Magenta;
		this.fullModeButton.Name = ResourceStrings.GetString(1973701514);
		this.fullModeButton.Size = new Size(129, 22);
		this.fullModeButton.Text = ResourceStrings.GetString(1973701555);
		this.fullModeButton.Click += new EventHandler(this.FullModeButton_Click);

		this.trialModeButton.Image = (Image)resources.GetObject(ResourceStrings.GetString(1973701724));
		this.trialModeButton.ImageTransparentColor = Color.Magenta;
		this.trialModeButton.Name = ResourceStrings.GetString(1973701755);
		this.trialModeButton.Size = new Size(131, 22);
		this.trialModeButton.Text = ResourceStrings.GetString(1973701728);
		this.trialModeButton.Click += new EventHandler(this.TrialModeButton_Click);

		this.tabHost.Controls.Add(this.trialPage);
		this.tabHost.Controls.Add(this.fullPage);
		this.tabHost.Dock = DockStyle.Fill;
		this.tabHost.ItemSize = new Size(72, 1);
		this.tabHost.Location = new Point(0, 25);
		this.tabHost.Name = ResourceStrings.GetString(1973705652);
		this.tabHost.SetPageIndex(0);
		this.tabHost.SetTabsVisible(false);
		this.tabHost.Size = new Size(480, 175);
		this.tabHost.TabIndex = 3;

		this.trialPage.BackColor = Color.DimGray;
		this.trialPage.Controls.Add(this.expiryLabel);
		this.trialPage.Controls.Add(this.nameLabel);
		this.trialPage.Controls.Add(this.trialPicture);
		this.trialPage.Controls.Add(this.noteLabelTrial);
		this.trialPage.Controls.Add(this.buyLinkTrial);
		this.trialPage.Controls.Add(this.buyCaptionTrial);
		this.trialPage.Controls.Add(this.websiteLinkTrial);
		this.trialPage.Controls.Add(this.websiteCaptionTrial);
		this.trialPage.Controls.Add(this.expiryCaptionLabel);
		this.trialPage.Controls.Add(this.nameCaptionLabel);
		this.trialPage.Location = new Point(4, 5);
		this.trialPage.Name = ResourceStrings.GetString(1973701642);
		this.trialPage.Padding = new Padding(3);
		this.trialPage.Size = new Size(472, 166);
		this.trialPage.TabIndex = 0;
		this.trialPage.Text = ResourceStrings.GetString(1973701642);

		this.expiryLabel.AutoSize = true;
		this.expiryLabel.ForeColor = Color.Gainsboro;
		this.expiryLabel.Location = new Point(162, 44);
		this.expiryLabel.Name = ResourceStrings.GetString(1973701694);
		this.expiryLabel.Size = new Size(13, 13);
		this.expiryLabel.TabIndex = 12;
		this.expiryLabel.Text = ResourceStrings.GetString(1973701113);

		this.nameLabel.AutoSize = true;
		this.nameLabel.ForeColor = Color.Gainsboro;
		this.nameLabel.Location = new Point(162, 25);
		this.nameLabel.Name = ResourceStrings.GetString(1973701855);
		this.nameLabel.Size = new Size(13, 13);
		this.nameLabel.TabIndex = 11;
		this.nameLabel.Text = ResourceStrings.GetString(1973701113);

		this.trialPicture.Image = (Image)resources.GetObject(ResourceStrings.GetString(1973701873));
		this.trialPicture.Location = new Point(8, 16);
		this.trialPicture.Name = ResourceStrings.GetString(1973701861);
		this.trialPicture.Size = new Size(48, 48);
		this.trialPicture.SizeMode = PictureBoxSizeMode.AutoSize;
		this.trialPicture.TabIndex = 10;
		this.trialPicture.TabStop = false;

		this.noteLabelTrial.AutoSize = true;
		this.noteLabelTrial.ForeColor = Color.Gainsboro;
		this.noteLabelTrial.Location = new Point(8, 133);
		this.noteLabelTrial.Name = ResourceStrings.GetString(1973701779);
		this.noteLabelTrial.Size = new Size(370, 13);
		this.noteLabelTrial.TabIndex = 8;
		this.noteLabelTrial.Text = ResourceStrings.GetString(1973701774);

		this.buyLinkTrial.AutoSize = true;
		this.buyLinkTrial.ForeColor = Color.Gainsboro;
		this.buyLinkTrial.LinkColor = Color.Gainsboro;
		this.buyLinkTrial.Location = new Point(113, 103);
		this.buyLinkTrial.Name = ResourceStrings.GetString(1973702111);
		this.buyLinkTrial.Size = new Size(87, 13);
		this.buyLinkTrial.TabIndex = 7;
		this.buyLinkTrial.TabStop = true;
		this.buyLinkTrial.Text = ResourceStrings.GetString(1973702087);
		this.buyLinkTrial.LinkClicked += new LinkLabelLinkClickedEventHandler(this.BuyLinkTrial_LinkClicked);

		this.buyCaptionTrial.AutoSize = true;
		this.buyCaptionTrial.ForeColor = Color.Gainsboro;
		this.buyCaptionTrial.Location = new Point(8, 103);
		this.buyCaptionTrial.Name = ResourceStrings.GetString(1973702044);
		this.buyCaptionTrial.Size = new Size(108, 13);
		this.buyCaptionTrial.TabIndex = 6;
		this.buyCaptionTrial.Text = ResourceStrings.GetString(1973702027);

		this.websiteLinkTrial.AutoSize = true;
		this.websiteLinkTrial.ForeColor = Color.Gainsboro;
		this.websiteLinkTrial.LinkColor = Color.Gainsboro;
		this.websiteLinkTrial.Location = new Point(271, 73);
		this.websiteLinkTrial.Name = ResourceStrings.GetString(1973702068);
		this.websiteLinkTrial.Size = new Size(97, 13);
		this.websiteLinkTrial.TabIndex = 4;
		this.websiteLinkTrial.TabStop = true;
		this.websiteLinkTrial.Text = ResourceStrings.GetString(1973705240);
		this.websiteLinkTrial.LinkClicked += new LinkLabelLinkClickedEventHandler(this.WebsiteLinkTrial_LinkClicked);

		this.websiteCaptionTrial.AutoSize = true;
		this.websiteCaptionTrial.ForeColor = Color.Gainsboro;
		this.websiteCaptionTrial.Location = new Point(8, 73);
		this.websiteCaptionTrial.Name = ResourceStrings.GetString(1973702234);
		this.websiteCaptionTrial.Size = new Size(265, 13);
		this.websiteCaptionTrial.TabIndex = 3;
		this.websiteCaptionTrial.Text = ResourceStrings.GetString(1973702217);

		this.expiryCaptionLabel.AutoSize = true;
		this.expiryCaptionLabel.ForeColor = Color.Gainsboro;
		this.expiryCaptionLabel.Location = new Point(60, 44);
		this.expiryCaptionLabel.Name = ResourceStrings.GetString(1973706056);
		this.expiryCaptionLabel.Size = new Size(100, 13);
		this.expiryCaptionLabel.TabIndex = 1;
		this.expiryCaptionLabel.Text = ResourceStrings.GetString(1973702182);

		this.nameCaptionLabel.AutoSize = true;
		this.nameCaptionLabel.ForeColor = Color.Gainsboro;
		this.nameCaptionLabel.Location = new Point(60, 25);
		this.nameCaptionLabel.Name = ResourceStrings.GetString(1973706163);
		this.nameCaptionLabel.Size = new Size(101, 13);
		this.nameCaptionLabel.TabIndex = 0;
		this.nameCaptionLabel.Text = ResourceStrings.GetString(1973702339);

		this.fullPage.BackColor = Color.DimGray;
		this.fullPage.Controls.Add(this.fullPicture);
		this.fullPage.Controls.Add(this.noteLabelFull);
		this.fullPage.Controls.Add(this.buyLinkFull);
		this.fullPage.Controls.Add(this.buyCaptionFull);
		this.fullPage.Controls.Add(this.websiteLinkFull);
		this.fullPage.Controls.Add(this.websiteCaptionFull);
		this.fullPage.Controls.Add(this.titleLabel);
		this.fullPage.Location = new Point(4, 5);
		this.fullPage.Name = ResourceStrings.GetString(1973702302);
		this.fullPage.Size = new Size(472, 166);
		this.fullPage.TabIndex = 1;
		this.fullPage.Text = ResourceStrings.GetString(1973702302);

		this.fullPicture.Image = (Image)resources.GetObject(ResourceStrings.GetString(1973702277));
		this.fullPicture.Location = new Point(8, 16);
		this.fullPicture.Name = ResourceStrings.GetString(1973702313);
		this.fullPicture.Size = new Size(48, 48);
		this.fullPicture.SizeMode = PictureBoxSizeMode.AutoSize;
		this.fullPicture.TabIndex = 8;
		this.fullPicture.TabStop = false;

		this.noteLabelFull.AutoSize = true;
		this.noteLabelFull.ForeColor = Color.Gainsboro;
		this.noteLabelFull.Location = new Point(60, 130);
		this.noteLabelFull.Name = ResourceStrings.GetString(1973702311);
		this.noteLabelFull.Size = new Size(402, 13);
		this.noteLabelFull.TabIndex = 6;
		this.noteLabelFull.Text = ResourceStrings.GetString(1973702482);

		this.buyLinkFull.AutoSize = true;
		this.buyLinkFull.ForeColor = Color.Gainsboro;
		this.buyLinkFull.LinkColor = Color.Gainsboro;
		this.buyLinkFull.Location = new Point(165, 100);
		this.buyLinkFull.Name = ResourceStrings.GetString(1973702553);
		this.buyLinkFull.Size = new Size(87, 13);
		this.buyLinkFull.TabIndex = 5;
		this.buyLinkFull.TabStop = true;
		this.buyLinkFull.Text = ResourceStrings.GetString(1973702087);
		this.buyLinkFull.LinkClicked += new LinkLabelLinkClickedEventHandler(this.BuyLinkFull_LinkClicked);

		this.buyCaptionFull.AutoSize = true;
		this.buyCaptionFull.ForeColor = Color.Gainsboro;
		this.buyCaptionFull.Location = new Point(60, 100);
		this.buyCaptionFull.Name = ResourceStrings.GetString(1973702529);
		this.buyCaptionFull.Size = new Size(108, 13);
		this.buyCaptionFull.TabIndex = 4;
		this.buyCaptionFull.Text = ResourceStrings.GetString(1973702027);

		this.websiteLinkFull.AutoSize = true;
		this.websiteLinkFull.ForeColor = Color.Gainsboro;
		this.websiteLinkFull.LinkColor = Color.Gainsboro;
		this.websiteLinkFull.Location = new Point(315, 70);
		this.websiteLinkFull.Name = ResourceStrings.GetString(1973702588);
		this.websiteLinkFull.Size = new Size(97, 13);
		this.websiteLinkFull.TabIndex = 3;
		this.websiteLinkFull.TabStop = true;
		this.websiteLinkFull.Text = ResourceStrings.GetString(1973705240);
		this.websiteLinkFull.LinkClicked += new LinkLabelLinkClickedEventHandler(this.WebsiteLinkFull_LinkClicked);

		this.websiteCaptionFull.AutoSize = true;
		this.websiteCaptionFull.ForeColor = Color.Gainsboro;
		this.websiteCaptionFull.Location = new Point(60, 70);
		this.websiteCaptionFull.Name = ResourceStrings.GetString(1973702562);
		this.websiteCaptionFull.Size = new Size(256, 13);
		this.websiteCaptionFull.TabIndex = 2;
		this.websiteCaptionFull.Text = ResourceStrings.GetString(1973698641);

		this.titleLabel.AutoSize = true;
		this.titleLabel.Font = new Font(ResourceStrings.GetString(1973706134), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
		this.titleLabel.ForeColor = Color.Gainsboro;
		this.titleLabel.Location = new Point(60, 31);
		this.titleLabel.Name = ResourceStrings.GetString(1973698606);
		this.titleLabel.Size = new Size(208, 13);
		this.titleLabel.TabIndex = 1;
		this.titleLabel.Text = ResourceStrings.GetString(1973698781);

		this.AutoScaleDimensions = new SizeF(6f, 13f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.BackColor = Color.DimGray;
		this.ClientSize = new Size(480, 200);
		this.Controls.Add(this.tabHost);
		this.Controls.Add(this.toolStrip);
		this.FormBorderStyle = FormBorderStyle.FixedSingle;
		this.Icon = (Icon)resources.GetObject(ResourceStrings.GetString(1973704704));
		this.KeyPreview = true;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = ResourceStrings.GetString(1973698708);
		this.ShowInTaskbar = false;
		this.StartPosition = FormStartPosition.CenterParent;
		this.Text = ResourceStrings.GetString(1973698746);
		this.Load += new EventHandler(this.LicenseForm_Load);
		this.KeyDown += new KeyEventHandler(this.LicenseForm_KeyDown);

		this.toolStrip.ResumeLayout(false);
		this.toolStrip.PerformLayout();
		this.tabHost.ResumeLayout(false);
		this.trialPage.ResumeLayout(false);
		this.trialPage.PerformLayout();
		((ISupportInitialize)this.trialPicture).EndInit();
		this.fullPage.ResumeLayout(false);
		this.fullPage.PerformLayout();
		((ISupportInitialize)this.fullPicture).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
