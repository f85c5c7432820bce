using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using System.Net.Mail;
using FlexCel.Render;

internal sealed class MainForm : Form
{
    // Fields
    private AppController controller;
    private IContainer components;
    private Panel headerPanel;
    private Label messageLabel;
    private LinkLabel infoLinkLabel;

    // Methods
    [DebuggerNonUserCode]
    protected override void Dispose(bool disposing) {
        if (disposing && (this.components != null)) {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
}
