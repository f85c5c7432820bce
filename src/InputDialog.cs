/*
 * Modal single-field editor for a ValueEditor. On load, the text box is filled from the editor's
 * value. OK or Enter writes the text back, but only after it passes validation; Cancel or Escape
 * closes without writing. SetModel must be called before the form loads, because the Load handler
 * reads the model.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal sealed class InputDialog : Form
{
    private ValueEditor model;
    private IContainer components;
    private ToolStrip toolStrip;
    private ToolStripButton okButton;
    private ToolStripButton cancelButton;
    private Panel panel;
    private TextBox valueTextBox;
    private Label valueLabel;

    public InputDialog()
    {
        this.InitializeComponent();
    }

    public ValueEditor GetModel() => this.model;

    public void SetModel(ValueEditor value)
    {
        this.model = value;
    }

    private bool LoadValue()
    {
        this.valueTextBox.Text = this.GetModel().GetValue();
        return true;
    }

    private bool ValidateValue()
    {
        bool result = false;

        // The text must contain both resource strings. If either is missing, the error is shown
        // through the model's context, focus returns to the text box and the model is left
        // unchanged.
        if (!this.valueTextBox.Text.Contains(ResourceStrings.GetString(1973738807)) ||
            !this.valueTextBox.Text.Contains(ResourceStrings.GetString(1973705312)))
        {
            this.GetModel().GetContext().ShowError(ResourceStrings.GetString(1973738799));
            this.valueTextBox.Focus();
            return result;
        }

        this.GetModel().SetValue(this.valueTextBox.Text);
        result = true;
        return result;
    }

    private void InputDialog_Load(object sender, EventArgs e)
    {
        this.LoadValue();
    }

    private void OkButton_Click(object sender, EventArgs e)
    {
        this.Accept();
    }

    private void Accept()
    {
        this.toolStrip.Select();

        // On failure DialogResult stays unset, so the dialog remains open for correction. Setting
        // it to OK closes a dialog shown modally.
        if (!this.ValidateValue())
            return;

        this.DialogResult = DialogResult.OK;
    }

    private void CancelButton_Click(object sender, EventArgs e)
    {
        this.CancelDialog();
    }

    private void CancelDialog()
    {
        this.DialogResult = DialogResult.Cancel;
    }

    private void InputDialog_KeyDown(object sender, KeyEventArgs e)
    {
        // KeyPreview is enabled in InitializeComponent, so Enter and Escape reach the form even
        // while the text box has focus.
        if (e.KeyValue == (int)Keys.Enter)
        {
            this.okButton.PerformClick();
        }

        if (e.KeyValue != (int)Keys.Escape)
            return;

        this.cancelButton.PerformClick();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof (InputDialog));
        this.toolStrip = new ToolStrip();
        this.okButton = new ToolStripButton();
        this.cancelButton = new ToolStripButton();
        this.panel = new Panel();
        this.valueTextBox = new TextBox();
        this.valueLabel = new Label();
        this.toolStrip.SuspendLayout();
        this.panel.SuspendLayout();
        this.SuspendLayout();
        this.toolStrip.Items.AddRange(new ToolStripItem[2] {
            (ToolStripItem) this.okButton,
            (ToolStripItem) this.cancelButton
        });
        this.toolStrip.Location = new Point(0, 0);
        this.toolStrip.Name = ResourceStrings.GetString(1973705561);
        this.toolStrip.Size = new Size(385, 25);
        this.toolStrip.TabIndex = 1;
        this.toolStrip.Text = ResourceStrings.GetString(1973705556);
        this.okButton.Image = (Image)resources.GetObject(ResourceStrings.GetString(1973705543));
        this.okButton.ImageTransparentColor = Color.Magenta;
        this.okButton.Name = ResourceStrings.GetString(1973705577);
        this.okButton.Size = new Size(43, 22);
        this.okButton.Text = ResourceStrings.GetString(1973703872);
        this.okButton.Click += new EventHandler(this.OkButton_Click);
        this.cancelButton.Image = (Image)resources.GetObject(ResourceStrings.GetString(1973705492));
        this.cancelButton.ImageTransparentColor = Color.Magenta;
        this.cancelButton.Name = ResourceStrings.GetString(1973705530);
        this.cancelButton.Size = new Size(62, 22);
        this.cancelButton.Text = ResourceStrings.GetString(1973705514);
        this.cancelButton.Click += new EventHandler(this.CancelButton_Click);
        this.panel.Controls.Add((Control)this.valueTextBox);
        this.panel.Controls.Add((Control)this.valueLabel);
        this.panel.Dock = DockStyle.Fill;
        this.panel.Location = new Point(0, 25);
        this.panel.Name = ResourceStrings.GetString(1973704797);
        this.panel.Size = new Size(385, 59);
        this.panel.TabIndex = 2;
        this.valueTextBox.Location = new Point(8, 24);
        this.valueTextBox.Name = ResourceStrings.GetString(1973739001);
        this.valueTextBox.Size = new Size(366, 20);
        this.valueTextBox.TabIndex = 1;
        this.valueLabel.AutoSize = true;
        this.valueLabel.Location = new Point(8, 8);
        this.valueLabel.Name = ResourceStrings.GetString(1973705884);
        this.valueLabel.Size = new Size(366, 13);
        this.valueLabel.TabIndex = 0;
        this.valueLabel.Text = ResourceStrings.GetString(1973738989);
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(385, 84);
        this.Controls.Add((Control)this.panel);
        this.Controls.Add((Control)this.toolStrip);
        this.FormBorderStyle = FormBorderStyle.FixedSingle;
        this.Icon = (Icon)resources.GetObject(ResourceStrings.GetString(1973704704));
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = ResourceStrings.GetString(1973739030);
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = ResourceStrings.GetString(1973708561);
        this.Load += new EventHandler(this.InputDialog_Load);
        this.KeyDown += new KeyEventHandler(this.InputDialog_KeyDown);
        this.toolStrip.ResumeLayout(false);
        this.toolStrip.PerformLayout();
        this.panel.ResumeLayout(false);
        this.panel.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
