using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using System.Net.Mail;

internal sealed class MainForm : Form
{
    // Fields
    private AppController controller;
    private IContainer components;
    private Panel headerPanel;
    private Label messageLabel;
    private LinkLabel infoLinkLabel;

    // Methods
    public MainForm(AppController controller) {
        this.controller = controller;
        this.InitializeComponent();
    }

    public void SetMessage(string text, bool showLink) {
        this.messageLabel.Text = text;
        this.infoLinkLabel.Visible = showLink;
    }

    private void infoLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
        this.controller.OpenAddress(this.controller.GetWebsite());
    }

    [DebuggerNonUserCode]
    protected override void Dispose(bool disposing) {
        if (disposing && (this.components != null)) {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        this.headerPanel = new Panel();
        this.messageLabel = new Label();
        this.infoLinkLabel = new LinkLabel();
        this.headerPanel.SuspendLayout();
        this.SuspendLayout();
        // headerPanel
        this.headerPanel.BackColor = System.Drawing.Color.DimGray;
        this.headerPanel.Controls.Add(this.infoLinkLabel);
        this.headerPanel.Controls.Add(this.messageLabel);
        this.headerPanel.Dock = DockStyle.Fill;
        this.headerPanel.Name = "headerPanel";
        this.headerPanel.Size = new System.Drawing.Size(360, 80);
        this.headerPanel.TabIndex = 0;
        // messageLabel
        this.messageLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
        this.messageLabel.ForeColor = System.Drawing.Color.WhiteSmoke;
        this.messageLabel.Location = new System.Drawing.Point(12, 16);
        this.messageLabel.Name = "messageLabel";
        this.messageLabel.Size = new System.Drawing.Size(336, 24);
        this.messageLabel.TabIndex = 0;
        this.messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // infoLinkLabel
        this.infoLinkLabel.LinkColor = System.Drawing.Color.Gainsboro;
        this.infoLinkLabel.Location = new System.Drawing.Point(12, 48);
        this.infoLinkLabel.Name = "infoLinkLabel";
        this.infoLinkLabel.Size = new System.Drawing.Size(336, 16);
        this.infoLinkLabel.TabIndex = 1;
        this.infoLinkLabel.TabStop = true;
        this.infoLinkLabel.Text = ResourceStrings.GetString(1973900004);
        this.infoLinkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.infoLinkLabel.Visible = false;
        this.infoLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.infoLinkLabel_LinkClicked);
        // MainForm
        this.ClientSize = new System.Drawing.Size(360, 80);
        this.ControlBox = false;
        this.Controls.Add(this.headerPanel);
        this.FormBorderStyle = FormBorderStyle.None;
        this.Name = "MainForm";
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.TopMost = true;
        this.headerPanel.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
