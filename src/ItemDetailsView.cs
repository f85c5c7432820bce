/*
 * Read-only panel that shows one ReportInfo: its payer name, address, bank accounts and a status
 * line with a matching icon. Bind stores the controller and the item, then redraws. The
 * controller's settings choose how the name and address labels are styled. Both must be set before
 * RefreshView runs, because it dereferences both.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal sealed class ItemDetailsView : UserControl
{
    private AppController       context;
    private ReportInfo          item;

    private IContainer          components;
    private Label               statusLabel;
    private PictureBox          statusPictureBox;
    private ImageList           statusImages;
    private Panel               detailsPanel;
    private BevelControl        panelBevel;
    private Label               sourceLabel;
    private Label               sourceCaptionLabel;
    private BevelControl        sourceBevel;
    private Label               notesLabel;
    private Label               notesCaptionLabel;
    private BevelControl        notesBevel;
    private BevelControl        tagsBevel;
    private Label               tagsCaptionLabel;
    private TextBox             tagsTextBox;

    public ItemDetailsView()
    {
        this.InitializeComponent();
    }

    public AppController GetContext() => this.context;

    public void SetContext(AppController value)
    {
        this.context = value;
    }

    public ReportInfo GetItem() => this.item;

    public void SetItem(ReportInfo value)
    {
        this.item = value;
    }

    public void Bind(AppController context, ReportInfo item)
    {
        this.SetContext(context);
        this.SetItem(item);
        this.RefreshView();
    }

    private void RefreshView()
    {
        if (this.GetContext().GetSettings().GetHighlightPayer())
        {
            // A new Font is built from the current one on each refresh, turning bold on or off to
            // follow the highlight setting.
            this.sourceLabel.Font = new Font(this.sourceLabel.Font, FontStyle.Bold);
            this.sourceLabel.ForeColor = Color.Gainsboro;
            this.notesLabel.ForeColor = Color.Gainsboro;
        }
        else
        {
            this.sourceLabel.Font = new Font(this.sourceLabel.Font, FontStyle.Regular);
            this.sourceLabel.ForeColor = Color.Gray;
            this.notesLabel.ForeColor = Color.Gray;
        }

        this.sourceLabel.Text = this.GetItem().PayerName;
        // Each line feed (character 10) in the address is replaced with the same resource string
        // used as the account separator below.
        this.notesLabel.Text = this.GetItem().Address.Replace(((char)10).ToString(), ResourceStrings.GetString(1973739070));
        this.tagsTextBox.Text = string.Empty;

        foreach (string tag in this.GetItem().BankAccounts)
        {
            // The separator goes only between entries. For accounts A and B the text becomes A,
            // separator, B, with nothing before A; an empty list leaves the box empty.
            if (!string.IsNullOrEmpty(this.tagsTextBox.Text))
            {
                this.tagsTextBox.Text += ResourceStrings.GetString(1973739070);
            }

            this.tagsTextBox.Text += tag;
        }

        // Three branches pick the status text, colour and image by position 0, 1 or 2 in
        // statusImages. Any status matching neither string falls to the last branch.
        if (this.GetItem().UnreliableStatus == ResourceStrings.GetString(1973739049))
        {
            this.statusLabel.Text = ResourceStrings.GetString(1973739040);
            this.statusLabel.ForeColor = Color.LightGreen;
            this.statusPictureBox.Image = this.statusImages.Images[0];
        }
        else if (this.GetItem().UnreliableStatus == ResourceStrings.GetString(1973738381))
        {
            Label label = this.statusLabel;
            string format = ResourceStrings.GetString(1973739249);
            DateTime createdAt = this.GetItem().UnreliableSince;
            DateTime date = createdAt;
            // The date is formatted with a resource format string before it is inserted into the
            // status template.
            string text = string.Format(format, (object)date.ToString(ResourceStrings.GetString(1973701500)));
            label.Text = text;
            this.statusPictureBox.Image = this.statusImages.Images[1];
            this.statusLabel.ForeColor = Color.Orange;
        }
        else
        {
            this.statusLabel.Text = ResourceStrings.GetString(1973739197);
            this.statusPictureBox.Image = this.statusImages.Images[2];
            this.statusLabel.ForeColor = Color.Gainsboro;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout. The image list's key names are set for indices 0 to 2, the same positions
    /// RefreshView uses.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof (ItemDetailsView));
        this.statusLabel = new Label();
        this.statusPictureBox = new PictureBox();
        this.statusImages = new ImageList(this.components);
        this.detailsPanel = new Panel();
        this.tagsTextBox = new TextBox();
        this.tagsCaptionLabel = new Label();
        this.notesLabel = new Label();
        this.notesCaptionLabel = new Label();
        this.sourceLabel = new Label();
        this.sourceCaptionLabel = new Label();
        this.tagsBevel = new BevelControl();
        this.notesBevel = new BevelControl();
        this.sourceBevel = new BevelControl();
        this.panelBevel = new BevelControl();
        ((ISupportInitialize)this.statusPictureBox).BeginInit();
        this.detailsPanel.SuspendLayout();
        this.SuspendLayout();
        this.statusLabel.AutoSize = true;
        this.statusLabel.Font = new Font(ResourceStrings.GetString(1973710202), 12f, FontStyle.Bold);
        this.statusLabel.ForeColor = Color.Gainsboro;
        this.statusLabel.Location = new Point(123, 19);
        this.statusLabel.Name = ResourceStrings.GetString(1973739384);
        this.statusLabel.Size = new Size(26, 18);
        this.statusLabel.TabIndex = 6;
        this.statusLabel.Text = ResourceStrings.GetString(1973701113);
        this.statusPictureBox.Location = new Point(60, 2);
        this.statusPictureBox.Name = ResourceStrings.GetString(1973693706);
        this.statusPictureBox.Size = new Size(59, 49);
        this.statusPictureBox.TabIndex = 7;
        this.statusPictureBox.TabStop = false;
        this.statusImages.ImageStream = (ImageListStreamer)resources.GetObject(ResourceStrings.GetString(1973691076));
        this.statusImages.TransparentColor = Color.Transparent;
        this.statusImages.Images.SetKeyName(0, ResourceStrings.GetString(1973739368));
        this.statusImages.Images.SetKeyName(1, ResourceStrings.GetString(1973739367));
        this.statusImages.Images.SetKeyName(2, ResourceStrings.GetString(1973739273));
        this.detailsPanel.BackColor = Color.DimGray;
        this.detailsPanel.Controls.Add((Control)this.tagsTextBox);
        this.detailsPanel.Controls.Add((Control)this.tagsCaptionLabel);
        this.detailsPanel.Controls.Add((Control)this.tagsBevel);
        this.detailsPanel.Controls.Add((Control)this.notesLabel);
        this.detailsPanel.Controls.Add((Control)this.notesCaptionLabel);
        this.detailsPanel.Controls.Add((Control)this.notesBevel);
        this.detailsPanel.Controls.Add((Control)this.sourceLabel);
        this.detailsPanel.Controls.Add((Control)this.sourceCaptionLabel);
        this.detailsPanel.Controls.Add((Control)this.sourceBevel);
        this.detailsPanel.Controls.Add((Control)this.panelBevel);
        this.detailsPanel.Location = new Point(60, 62);
        this.detailsPanel.Name = ResourceStrings.GetString(1973739319);
        this.detailsPanel.Size = new Size(643, 228);
        this.detailsPanel.TabIndex = 9;
        this.tagsTextBox.BackColor = Color.DimGray;
        this.tagsTextBox.BorderStyle = BorderStyle.None;
        this.tagsTextBox.Font = new Font(ResourceStrings.GetString(1973710202), 12f);
        this.tagsTextBox.ForeColor = Color.Gainsboro;
        this.tagsTextBox.Location = new Point(4, 182);
        this.tagsTextBox.Multiline = true;
        this.tagsTextBox.Name = ResourceStrings.GetString(1973739482);
        this.tagsTextBox.ReadOnly = true;
        this.tagsTextBox.Size = new Size(635, 41);
        this.tagsTextBox.TabIndex = 17;
        this.tagsCaptionLabel.BackColor = Color.DarkGray;
        this.tagsCaptionLabel.Font = new Font(ResourceStrings.GetString(1973710202), 12f);
        this.tagsCaptionLabel.ForeColor = Color.Gainsboro;
        this.tagsCaptionLabel.Location = new Point(5, 156);
        this.tagsCaptionLabel.Name = ResourceStrings.GetString(1973739459);
        this.tagsCaptionLabel.Size = new Size(370, 18);
        this.tagsCaptionLabel.TabIndex = 16;
        this.tagsCaptionLabel.Text = ResourceStrings.GetString(1973739488);
        this.notesLabel.BackColor = Color.DimGray;
        this.notesLabel.Font = new Font(ResourceStrings.GetString(1973710202), 12f);
        this.notesLabel.ForeColor = Color.Gainsboro;
        this.notesLabel.Location = new Point(4, 107);
        this.notesLabel.Name = ResourceStrings.GetString(1973739433);
        this.notesLabel.Size = new Size(635, 41);
        this.notesLabel.TabIndex = 14;
        this.notesLabel.Text = ResourceStrings.GetString(1973701113);
        this.notesCaptionLabel.BackColor = Color.DarkGray;
        this.notesCaptionLabel.Font = new Font(ResourceStrings.GetString(1973710202), 12f);
        this.notesCaptionLabel.ForeColor = Color.Gainsboro;
        this.notesCaptionLabel.Location = new Point(5, 81);
        this.notesCaptionLabel.Name = ResourceStrings.GetString(1973735513);
        this.notesCaptionLabel.Size = new Size(370, 18);
        this.notesCaptionLabel.TabIndex = 13;
        this.notesCaptionLabel.Text = ResourceStrings.GetString(1973735502);
        this.sourceLabel.BackColor = Color.DimGray;
        this.sourceLabel.Font = new Font(ResourceStrings.GetString(1973710202), 12f);
        this.sourceLabel.ForeColor = Color.Gainsboro;
        this.sourceLabel.Location = new Point(5, 32);
        this.sourceLabel.Name = ResourceStrings.GetString(1973704126);
        this.sourceLabel.Size = new Size(635, 41);
        this.sourceLabel.TabIndex = 11;
        this.sourceLabel.Text = ResourceStrings.GetString(1973701113);
        this.sourceCaptionLabel.BackColor = Color.DarkGray;
        this.sourceCaptionLabel.Font = new Font(ResourceStrings.GetString(1973710202), 12f);
        this.sourceCaptionLabel.ForeColor = Color.Gainsboro;
        this.sourceCaptionLabel.Location = new Point(5, 6);
        this.sourceCaptionLabel.Name = ResourceStrings.GetString(1973735549);
        this.sourceCaptionLabel.Size = new Size(370, 18);
        this.sourceCaptionLabel.TabIndex = 10;
        this.sourceCaptionLabel.Text = ResourceStrings.GetString(1973735526);
        this.tagsBevel.BackColor = Color.DarkGray;
        this.tagsBevel.SetBevelStyle(BevelStyle.Lowered);
        this.tagsBevel.SetShape(BevelKind.Box);
        this.tagsBevel.ForeColor = Color.DarkGray;
        this.tagsBevel.SetHighlightColor(Color.Gainsboro);
        this.tagsBevel.Location = new Point(2, 152);
        this.tagsBevel.Name = ResourceStrings.GetString(1973735442);
        this.tagsBevel.SetShadowColor(Color.Gainsboro);
        this.tagsBevel.Size = new Size(638, 26);
        this.tagsBevel.TabIndex = 15;
        this.tagsBevel.Text = ResourceStrings.GetString(1973735442);
        this.notesBevel.BackColor = Color.DarkGray;
        this.notesBevel.SetBevelStyle(BevelStyle.Lowered);
        this.notesBevel.SetShape(BevelKind.Box);
        this.notesBevel.ForeColor = Color.DarkGray;
        this.notesBevel.SetHighlightColor(Color.Gainsboro);
        this.notesBevel.Location = new Point(2, 77);
        this.notesBevel.Name = ResourceStrings.GetString(1973713673);
        this.notesBevel.SetShadowColor(Color.Gainsboro);
        this.notesBevel.Size = new Size(638, 26);
        this.notesBevel.TabIndex = 12;
        this.notesBevel.Text = ResourceStrings.GetString(1973713673);
        this.sourceBevel.BackColor = Color.DarkGray;
        this.sourceBevel.SetBevelStyle(BevelStyle.Lowered);
        this.sourceBevel.SetShape(BevelKind.Box);
        this.sourceBevel.ForeColor = Color.DarkGray;
        this.sourceBevel.SetHighlightColor(Color.Gainsboro);
        this.sourceBevel.Location = new Point(2, 2);
        this.sourceBevel.Name = ResourceStrings.GetString(1973682641);
        this.sourceBevel.SetShadowColor(Color.Gainsboro);
        this.sourceBevel.Size = new Size(638, 26);
        this.sourceBevel.TabIndex = 9;
        this.sourceBevel.Text = ResourceStrings.GetString(1973682641);
        this.panelBevel.SetBevelStyle(BevelStyle.Lowered);
        this.panelBevel.SetShape(BevelKind.Box);
        this.panelBevel.Dock = DockStyle.Fill;
        this.panelBevel.ForeColor = Color.Gainsboro;
        this.panelBevel.SetHighlightColor(Color.Gainsboro);
        this.panelBevel.Location = new Point(0, 0);
        this.panelBevel.Name = ResourceStrings.GetString(1973700900);
        this.panelBevel.SetShadowColor(Color.Gainsboro);
        this.panelBevel.Size = new Size(643, 228);
        this.panelBevel.TabIndex = 8;
        this.panelBevel.Text = ResourceStrings.GetString(1973700900);
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = Color.DimGray;
        this.Controls.Add((Control)this.detailsPanel);
        this.Controls.Add((Control)this.statusPictureBox);
        this.Controls.Add((Control)this.statusLabel);
        this.Name = ResourceStrings.GetString(1973735430);
        this.Size = new Size(750, 298);
        ((ISupportInitialize)this.statusPictureBox).EndInit();
        this.detailsPanel.ResumeLayout(false);
        this.detailsPanel.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
