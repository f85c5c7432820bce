/*
 * Modal dialog that shows the model's table in a read-only grid and lets the user pick one column.
 * Load binds the grid from the model, so SetModel must be called before the form is shown.
 * Accepting stores the selected column's DataPropertyName back in the model and closes with OK.
 * The user can accept with the Yes button, Enter or a cell double-click. Escape or Cancel closes
 * with Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal sealed class ColumnPickerForm : Form
{
	private ImportModel model;

	private IContainer components;

	private ToolStrip toolStrip;

	private ToolStripButton acceptButton;

	private ToolStripButton cancelButton;

	private TabHost tabControl;

	private TabPage payersTabPage;

	private DataGridView payersGrid;

	private BannerLabel titleLabel;

	private PictureBox payersPicture;

	private Label payersCountLabel;

	private Label payersFileLabel;

	private Label hintLabel;

	private BevelControl hintBevel;

	public ColumnPickerForm()
	{
		InitializeComponent();
	}

	public ImportModel GetModel()
	{
		return model;
	}

	public void SetModel(ImportModel value)
	{
		model = value;
	}

	private void LoadGrid()
	{
		payersFileLabel.Text = "";
		payersCountLabel.Text = string.Format("{0}", GetModel().GetRowLimit());
		payersFileLabel.Text = string.Format("{0}", GetModel().GetFileName());
		payersGrid.DataSource = GetModel().GetTable();
		// Every column is made non-sortable first, because a DataGridView throws if
		// FullColumnSelect is set while any column can still be sorted.
		foreach (DataGridViewColumn item in payersGrid.Columns)
		{
			item.SortMode = DataGridViewColumnSortMode.NotSortable;
		}
		payersGrid.SelectionMode = DataGridViewSelectionMode.FullColumnSelect;
	}

	private void OnFormLoad(object sender, EventArgs e)
	{
		LoadGrid();
	}

	private void OnFormKeyDown(object sender, KeyEventArgs e)
	{
		// Keys reach the form first because KeyPreview is set, and PerformClick makes Enter and
		// Escape run the same handlers as the toolbar buttons.
		if (e.KeyValue == (int)Keys.Enter)
		{
			acceptButton.PerformClick();
		}
		if (e.KeyValue == (int)Keys.Escape)
		{
			cancelButton.PerformClick();
		}
	}

	private void OnCancelClick(object sender, EventArgs e)
	{
		CancelSelection();
	}

	private void CancelSelection()
	{
		base.DialogResult = DialogResult.Cancel;
	}

	private void OnAcceptClick(object sender, EventArgs e)
	{
		AcceptSelection();
	}

	private void AcceptSelection()
	{
		// Setting DialogResult on a modal form closes it, so an invalid selection leaves the
		// dialog open.
		if (ValidateSelection())
		{
			base.DialogResult = DialogResult.OK;
		}
	}

	private bool ValidateSelection()
	{
		bool result = false;
		// MultiSelect is off, so index 0 is the only selected column; with none, the session shows
		// a warning naming the file and false is returned.
		if (payersGrid.SelectedColumns.Count < 1)
		{
			GetModel().GetSession().ShowWarning(string.Format("There is no column selected on the file \"{0}\". Please select a column.", GetModel().GetFileName()));
			return result;
		}
		GetModel().SetSelectedColumn(payersGrid.SelectedColumns[0].DataPropertyName);
		result = true;
		return result;
	}

	private void OnGridCellDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
	{
		acceptButton.PerformClick();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(ColumnPickerForm));
		toolStrip = new ToolStrip();
		acceptButton = new ToolStripButton();
		cancelButton = new ToolStripButton();
		tabControl = new TabHost();
		payersTabPage = new TabPage();
		hintLabel = new Label();
		hintBevel = new BevelControl();
		payersCountLabel = new Label();
		payersFileLabel = new Label();
		payersPicture = new PictureBox();
		payersGrid = new DataGridView();
		titleLabel = new BannerLabel();
		toolStrip.SuspendLayout();
		tabControl.SuspendLayout();
		payersTabPage.SuspendLayout();
		((ISupportInitialize)payersPicture).BeginInit();
		((ISupportInitialize)payersGrid).BeginInit();
		SuspendLayout();
		toolStrip.Items.AddRange(new ToolStripItem[] { acceptButton, cancelButton });
		toolStrip.Location = new Point(0, 0);
		toolStrip.Name = "toolStrip";
		toolStrip.Size = new Size(669, 25);
		toolStrip.TabIndex = 3;
		toolStrip.Text = "toolStrip1";
		acceptButton.Image = (Image)resources.GetObject("accept");
		acceptButton.ImageTransparentColor = Color.Magenta;
		acceptButton.Name = "accept";
		acceptButton.Size = new Size(43, 22);
		acceptButton.Text = "&Yes";
		acceptButton.Click += OnAcceptClick;
		cancelButton.Image = (Image)resources.GetObject("cancel");
		cancelButton.ImageTransparentColor = Color.Magenta;
		cancelButton.Name = "cancel";
		cancelButton.Size = new Size(62, 22);
		cancelButton.Text = "&Cancel";
		cancelButton.Click += OnCancelClick;
		tabControl.Controls.Add(payersTabPage);
		tabControl.Dock = DockStyle.Fill;
		tabControl.ItemSize = new Size(58, 1);
		tabControl.Location = new Point(0, 25);
		tabControl.Name = "tabControl_main";
		tabControl.SetPageIndex(0);
		tabControl.SetShowToolTips(false);
		tabControl.Size = new Size(669, 305);
		tabControl.TabIndex = 4;
		payersTabPage.BackColor = SystemColors.Control;
		payersTabPage.Controls.Add(hintLabel);
		payersTabPage.Controls.Add(hintBevel);
		payersTabPage.Controls.Add(payersCountLabel);
		payersTabPage.Controls.Add(payersFileLabel);
		payersTabPage.Controls.Add(payersPicture);
		payersTabPage.Controls.Add(payersGrid);
		payersTabPage.Controls.Add(titleLabel);
		payersTabPage.Location = new Point(4, 5);
		payersTabPage.Name = "tabPage_payers";
		payersTabPage.Padding = new Padding(3);
		payersTabPage.Size = new Size(661, 296);
		payersTabPage.TabIndex = 1;
		payersTabPage.Text = "tabPage_payers";
		hintLabel.AutoSize = true;
		hintLabel.BackColor = Color.Gray;
		hintLabel.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
		hintLabel.ForeColor = Color.White;
		hintLabel.Location = new Point(18, 69);
		hintLabel.Name = "label6";
		hintLabel.Size = new Size(278, 13);
		hintLabel.TabIndex = 11;
		hintLabel.Text = "To identify the payers on this file please select column";
		hintBevel.BackColor = Color.Gray;
		hintBevel.SetBevelStyle(BevelStyle.Lowered);
		hintBevel.SetShape(BevelKind.Box);
		hintBevel.ForeColor = Color.Gray;
		hintBevel.SetHighlightColor(Color.Gray);
		hintBevel.Location = new Point(16, 66);
		hintBevel.Name = "gridDetails2";
		hintBevel.SetShadowColor(Color.Gray);
		hintBevel.Size = new Size(635, 19);
		hintBevel.TabIndex = 20;
		hintBevel.Text = "gridDetails2";
		payersCountLabel.AutoSize = true;
		payersCountLabel.Location = new Point(56, 47);
		payersCountLabel.Name = "label_payers_count";
		payersCountLabel.Size = new Size(13, 13);
		payersCountLabel.TabIndex = 10;
		payersCountLabel.Text = "0";
		payersFileLabel.AutoSize = true;
		payersFileLabel.Location = new Point(56, 28);
		payersFileLabel.Name = "label_payers_file";
		payersFileLabel.Size = new Size(13, 13);
		payersFileLabel.TabIndex = 9;
		payersFileLabel.Text = "0";
		payersPicture.Image = (Image)resources.GetObject("logo_browse_payers");
		payersPicture.Location = new Point(16, 28);
		payersPicture.Name = "pictureBox_payers";
		payersPicture.Size = new Size(32, 32);
		payersPicture.SizeMode = PictureBoxSizeMode.AutoSize;
		payersPicture.TabIndex = 8;
		payersPicture.TabStop = false;
		payersGrid.AllowUserToAddRows = false;
		payersGrid.AllowUserToDeleteRows = false;
		payersGrid.AllowUserToResizeRows = false;
		payersGrid.BackgroundColor = Color.White;
		payersGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		payersGrid.Location = new Point(16, 88);
		payersGrid.MultiSelect = false;
		payersGrid.Name = "dataGrid_payers";
		payersGrid.ReadOnly = true;
		payersGrid.RowHeadersVisible = false;
		payersGrid.SelectionMode = DataGridViewSelectionMode.CellSelect;
		payersGrid.Size = new Size(635, 197);
		payersGrid.TabIndex = 7;
		payersGrid.CellMouseDoubleClick += OnGridCellDoubleClick;
		titleLabel.BackColor = Color.Transparent;
		titleLabel.SetFocusedTextColor(Color.SteelBlue);
		titleLabel.ForeColor = Color.SteelBlue;
		titleLabel.Location = new Point(8, 8);
		titleLabel.Margin = new Padding(3, 0, 3, 0);
		titleLabel.Name = "gradientLabel51";
		titleLabel.Size = new Size(643, 16);
		titleLabel.TabIndex = 6;
		titleLabel.TabStop = false;
		titleLabel.Text = "Select payers data";
		titleLabel.SetTextFocused(false);
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(669, 330);
		Controls.Add(tabControl);
		Controls.Add(toolStrip);
		FormBorderStyle = FormBorderStyle.FixedSingle;
		Icon = (Icon)resources.GetObject("$this.Icon");
		KeyPreview = true;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "payercheck_u_payers";
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
		Text = "Select payers columns";
		Load += OnFormLoad;
		KeyDown += new KeyEventHandler(OnFormKeyDown);
		toolStrip.ResumeLayout(false);
		toolStrip.PerformLayout();
		tabControl.ResumeLayout(false);
		payersTabPage.ResumeLayout(false);
		payersTabPage.PerformLayout();
		((ISupportInitialize)payersPicture).EndInit();
		((ISupportInitialize)payersGrid).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}
}
