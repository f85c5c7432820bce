/// <summary>
/// Shows the job entries held by an EntryPresenter in a one-column grid, with toolbar buttons to
/// add, edit and delete entries and a license button. SetModel must be called before the form
/// loads, because the Load handler binds the grid to the presenter's BindingSource and reads
/// license data through its AppController. Add, edit and delete each work through a JobSettings for
/// one job id. When one of them succeeds, the presenter reloads the list from disk with that id
/// selected and the button states are refreshed.
/// </summary>
internal sealed class EntryListForm : System.Windows.Forms.Form
{
	private EntryPresenter model;

	private System.ComponentModel.IContainer components;

	private System.Windows.Forms.ToolStrip toolStrip;

	private System.Windows.Forms.ToolStripButton addButton;

	private System.Windows.Forms.ToolStripButton editButton;

	private System.Windows.Forms.ToolStripButton deleteButton;

	private lcdgv.LCGrid entryGrid;

	private System.Windows.Forms.ImageList imageList;

	private TabHost tabHost;

	private System.Windows.Forms.TabPage emptyPage;

	private System.Windows.Forms.Label hintLabel;

	private System.Windows.Forms.PictureBox hintPicture;

	private System.Windows.Forms.Label hintTitleLabel;

	private System.Windows.Forms.Label descriptionLabel;

	private System.Windows.Forms.Label titleLabel;

	private System.Windows.Forms.ToolStripButton licenseButton;

	private System.Windows.Forms.Panel trialPanel;

	private System.Windows.Forms.Label footerLabel;

	private System.Windows.Forms.PictureBox trialPicture;

	private System.Windows.Forms.Label trialLabel;

	private System.Windows.Forms.Label daysLabel;

	private System.Windows.Forms.LinkLabel registerLink;

	public EntryListForm()
	{
		InitializeComponent();
	}

	public EntryPresenter GetModel()
	{
		return model;
	}

	public void SetModel(EntryPresenter value)
	{
		model = value;
	}

	private void OnFormLoad(object sender, System.EventArgs e)
	{
		InitializeGrid();
	}

	/// <summary>
	/// Runs once from Load and replaces several designer grid settings, such as search, the
	/// full-text button and the zebra colour. It hooks painting and double-click before binding the
	/// data source, then refreshes the license text and button states.
	/// </summary>
	private void InitializeGrid()
	{
		entryGrid.InterlockingSignal = ResourceStrings.GetString(1973690034);
		entryGrid.SetGridSimpleColors();
		entryGrid.AllowSearch = false;
		entryGrid.VisibleFullTextButton = false;
		entryGrid.dgwMain.ColumnHeadersVisible = false;
		entryGrid.AddColumn(ResourceStrings.GetString(1973694408), ResourceStrings.GetString(1973684859), true, 150);
		entryGrid.dgwMain.Columns[0].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
		entryGrid.dgwMain.DefaultCellStyle.Font = toolStrip.Font;
		entryGrid.dgwMain.RowTemplate.Height = 32;
		entryGrid.dgwMain.RowsDefaultCellStyle.BackColor = System.Drawing.Color.DimGray;
		entryGrid.dgwMain.RowsDefaultCellStyle.ForeColor = System.Drawing.Color.WhiteSmoke;
		entryGrid.ZebraGridColor = System.Drawing.Color.DimGray;
		entryGrid.dgwMain.DefaultCellStyle.BackColor = System.Drawing.Color.DimGray;
		entryGrid.dgwMain.BackgroundColor = System.Drawing.Color.DimGray;
		entryGrid.dgwMain.BorderStyle = System.Windows.Forms.BorderStyle.None;
		entryGrid.dgwMain.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
		// The 29 px row header is where PaintGridCell draws each row's status icon, and the 32 px
		// rows leave room for it.
		entryGrid.dgwMain.RowHeadersWidth = 29;
		entryGrid.dgwMain.RowHeadersDefaultCellStyle = entryGrid.dgwMain.DefaultCellStyle;
		entryGrid.dgwMain.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
		entryGrid.dgwMain.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
		entryGrid.dgwMain.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(OnGridCellDoubleClick);
		entryGrid.dgwMain.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(PaintGridCell);
		// The grid shares the presenter's BindingSource, so the selected row is the Current row
		// that EditEntry and DeleteEntry act on.
		entryGrid.dgwMain.DataSource = GetModel().GetBindings();
		GetModel().GetContext().SetToolbar(ToolbarMode.None);
		UpdateLicenseInfo();
		UpdateControls();
	}

	/// <summary>
	/// With a full license the trial bar is hidden and the button shows the licensee and expiry
	/// date. One format string is used once today is past the expiry date, and another until then.
	/// Any other license type shows the trial bar with the days left.
	/// </summary>
	private void UpdateLicenseInfo()
	{
		if (GetModel().GetContext().GetLicenseType() == LicenseType.Full)
		{
			trialPanel.Visible = false;
			System.DateTime now = System.DateTime.Now;
			if (now.Date > GetModel().GetContext().GetLicenseExpiry())
			{
				// The format string receives a line break, the licensee name, another line break
				// and the formatted expiry date, in that order.
				licenseButton.Text = string.Format(ResourceStrings.GetString(1973694457), System.Environment.NewLine, GetModel().GetContext().GetLicenseeName(), System.Environment.NewLine, GetModel().GetContext().GetLicenseExpiry().ToString(ResourceStrings.GetString(1973701500)));
			}
			else
			{
				licenseButton.Text = string.Format(ResourceStrings.GetString(1973690484), System.Environment.NewLine, GetModel().GetContext().GetLicenseeName(), System.Environment.NewLine, GetModel().GetContext().GetLicenseExpiry().ToString(ResourceStrings.GetString(1973701500)));
			}
		}
		else
		{
			daysLabel.Text = GetModel().GetContext().GetTrialDaysLeft().ToString();
			trialPanel.Visible = true;
			licenseButton.Text = ResourceStrings.GetString(1973690527);
		}
	}

	/// <summary>
	/// Paints only the row-header cells of data rows, where ColumnIndex is -1. Data cells return at
	/// once, and column headers fall through to default painting. Image 0 is drawn when the row's
	/// bool column is true and image 1 when it is false, 3 px right and 4 px down from the cell
	/// corner. Setting Handled stops the default header painting.
	/// </summary>
	protected void PaintGridCell(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
	{
		int index;
		if (e.RowIndex > -1)
		{
			if (e.ColumnIndex >= 0)
			{
				return;
			}
			System.Data.DataRowView dataRowView = entryGrid.MainGrid.Rows[e.RowIndex].DataBoundItem as System.Data.DataRowView;
			if (dataRowView != null)
			{
				index = ((!(bool)dataRowView[ResourceStrings.GetString(1973698054)]) ? 1 : 0);
				e.PaintBackground(e.ClipBounds, false);
				System.Drawing.Point location = e.CellBounds.Location;
				location.X += 3;
				location.Y += 4;
				imageList.Draw(e.Graphics, location, index);
				e.Handled = true;
			}
		}
	}

	/// <summary>
	/// Double-clicking a data row goes through the Edit button, so it does nothing while that
	/// button is disabled.
	/// </summary>
	private void OnGridCellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
	{
		if (e.RowIndex != -1)
		{
			editButton.PerformClick();
		}
	}

	private void OnAddClick(object sender, System.EventArgs e)
	{
		AddEntry();
	}

	/// <summary>
	/// A new job reloads the list, with its id selected, only when EditSettings reports a confirmed
	/// edit.
	/// </summary>
	private void AddEntry()
	{
		base.Cursor = System.Windows.Forms.Cursors.WaitCursor;
		JobSettings job = new JobSettings(GetModel().GetContext());
		if (job.EditSettings())
		{
			GetModel().LoadEntries(job.GetJobId());
			UpdateControls();
		}
		base.Cursor = System.Windows.Forms.Cursors.Default;
	}

	/// <summary>
	/// An empty list shows the hint page over the grid and disables Edit and Delete, which keeps
	/// EditEntry and DeleteEntry from reading a missing Current row.
	/// </summary>
	private void UpdateControls()
	{
		bool flag = GetModel().GetBindings().Count > 0;
		tabHost.Visible = !flag;
		if (tabHost.Visible)
		{
			tabHost.ShowPage(emptyPage);
		}
		deleteButton.Enabled = flag;
		editButton.Enabled = flag;
	}

	private void OnEditClick(object sender, System.EventArgs e)
	{
		EditEntry();
	}

	private void EditEntry()
	{
		base.Cursor = System.Windows.Forms.Cursors.WaitCursor;
		System.Data.DataRow row = ((System.Data.DataRowView)GetModel().GetBindings().Current).Row;
		JobSettings job = new JobSettings(GetModel().GetContext());
		if (job.LoadAndEdit((System.Guid)row[ResourceStrings.GetString(1973704303)]))
		{
			GetModel().LoadEntries(job.GetJobId());
			UpdateControls();
		}
		base.Cursor = System.Windows.Forms.Cursors.Default;
	}

	private void OnDeleteClick(object sender, System.EventArgs e)
	{
		DeleteEntry();
	}

	/// <summary>
	/// Asks for confirmation naming the entry, then loads the job state and deletes its files. If
	/// either step fails, the cursor is reset, the JobSettings error is shown and the list is left
	/// unchanged.
	/// </summary>
	private void DeleteEntry()
	{
		System.Data.DataRow row = ((System.Data.DataRowView)GetModel().GetBindings().Current).Row;
		if (GetModel().GetContext().ShowMessage(string.Format(ResourceStrings.GetString(1973690543), row[ResourceStrings.GetString(1973694408)].ToString()), ResourceStrings.GetString(1973709286), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation) != System.Windows.Forms.DialogResult.Yes)
		{
			return;
		}
		base.Cursor = System.Windows.Forms.Cursors.WaitCursor;
		JobSettings job = new JobSettings(GetModel().GetContext());
		if (!job.LoadState((System.Guid)row[ResourceStrings.GetString(1973704303)]))
		{
			base.Cursor = System.Windows.Forms.Cursors.Default;
			GetModel().GetContext().ShowError(string.Format(ResourceStrings.GetString(1973695200), job.GetErrorMessage()));
			return;
		}
		if (!job.DeleteFiles())
		{
			base.Cursor = System.Windows.Forms.Cursors.Default;
			GetModel().GetContext().ShowError(string.Format(ResourceStrings.GetString(1973690747), job.GetErrorMessage()));
			return;
		}
		// Removing the row first moves Current to a neighbour, and that row's id is kept selected
		// through the reload. When nothing is left, Guid.Empty makes LoadEntries move to the first
		// row.
		GetModel().GetBindings().RemoveCurrent();
		System.Guid id = default(System.Guid);
		if (GetModel().GetBindings().Count > 0)
		{
			row = ((System.Data.DataRowView)GetModel().GetBindings().Current).Row;
			id = (System.Guid)row[ResourceStrings.GetString(1973704303)];
		}
		GetModel().LoadEntries(id);
		UpdateControls();
		base.Cursor = System.Windows.Forms.Cursors.Default;
	}

	private void OnLicenseClick(object sender, System.EventArgs e)
	{
		ShowLicense();
	}

	private void ShowLicense()
	{
		new LicenseManager(GetModel().GetContext()).ShowLicenseDialog();
		// Refreshed after the dialog closes so any license change shows at once.
		UpdateLicenseInfo();
	}

	private void OnRegisterLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
	{
		RequestRegistration();
	}

	/// <summary>
	/// Turns the overview setting on, saves it, and raises the presenter's Changed event for its
	/// subscribers.
	/// </summary>
	private void RequestRegistration()
	{
		GetModel().GetContext().GetSettings().SetShowOverview(true);
		GetModel().GetContext().GetSettings().SaveSettings();
		GetModel().RaiseChanged();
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
		components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(EntryListForm));
		toolStrip = new System.Windows.Forms.ToolStrip();
		addButton = new System.Windows.Forms.ToolStripButton();
		editButton = new System.Windows.Forms.ToolStripButton();
		deleteButton = new System.Windows.Forms.ToolStripButton();
		licenseButton = new System.Windows.Forms.ToolStripButton();
		entryGrid = new lcdgv.LCGrid();
		imageList = new System.Windows.Forms.ImageList(components);
		trialPanel = new System.Windows.Forms.Panel();
		registerLink = new System.Windows.Forms.LinkLabel();
		daysLabel = new System.Windows.Forms.Label();
		trialLabel = new System.Windows.Forms.Label();
		trialPicture = new System.Windows.Forms.PictureBox();
		tabHost = new TabHost();
		emptyPage = new System.Windows.Forms.TabPage();
		footerLabel = new System.Windows.Forms.Label();
		hintLabel = new System.Windows.Forms.Label();
		hintPicture = new System.Windows.Forms.PictureBox();
		hintTitleLabel = new System.Windows.Forms.Label();
		descriptionLabel = new System.Windows.Forms.Label();
		titleLabel = new System.Windows.Forms.Label();
		toolStrip.SuspendLayout();
		trialPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)trialPicture).BeginInit();
		tabHost.SuspendLayout();
		emptyPage.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)hintPicture).BeginInit();
		SuspendLayout();
		toolStrip.BackColor = System.Drawing.Color.Gray;
		toolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
		toolStrip.Font = new System.Drawing.Font(ResourceStrings.GetString(1973706134), 12f);
		toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
		toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[4] { addButton, editButton, deleteButton, licenseButton });
		toolStrip.Location = new System.Drawing.Point(0, 429);
		toolStrip.Name = ResourceStrings.GetString(1973705561);
		toolStrip.ShowItemToolTips = false;
		toolStrip.Size = new System.Drawing.Size(767, 59);
		toolStrip.TabIndex = 4;
		toolStrip.Text = ResourceStrings.GetString(1973705556);
		addButton.BackColor = System.Drawing.Color.Gray;
		addButton.Font = new System.Drawing.Font(ResourceStrings.GetString(1973706134), 12f);
		addButton.ForeColor = System.Drawing.Color.White;
		addButton.Image = (System.Drawing.Image)componentResourceManager.GetObject(ResourceStrings.GetString(1973690670));
		addButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		addButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		addButton.Name = ResourceStrings.GetString(1973690836);
		addButton.Size = new System.Drawing.Size(144, 56);
		addButton.Text = ResourceStrings.GetString(1973690820);
		addButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		addButton.Click += new System.EventHandler(OnAddClick);
		editButton.BackColor = System.Drawing.Color.Gray;
		editButton.Font = new System.Drawing.Font(ResourceStrings.GetString(1973706134), 12f);
		editButton.ForeColor = System.Drawing.Color.White;
		editButton.Image = (System.Drawing.Image)componentResourceManager.GetObject(ResourceStrings.GetString(1973690769));
		editButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		editButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		editButton.Name = ResourceStrings.GetString(1973690757);
		editButton.Size = new System.Drawing.Size(124, 56);
		editButton.Text = ResourceStrings.GetString(1973690803);
		editButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		editButton.Click += new System.EventHandler(OnEditClick);
		deleteButton.BackColor = System.Drawing.Color.Gray;
		deleteButton.Font = new System.Drawing.Font(ResourceStrings.GetString(1973706134), 12f);
		deleteButton.ForeColor = System.Drawing.Color.White;
		deleteButton.Image = (System.Drawing.Image)componentResourceManager.GetObject(ResourceStrings.GetString(1973690968));
		deleteButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		deleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		deleteButton.Name = ResourceStrings.GetString(1973690958);
		deleteButton.Size = new System.Drawing.Size(121, 56);
		deleteButton.Text = ResourceStrings.GetString(1973691006);
		deleteButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		deleteButton.Click += new System.EventHandler(OnDeleteClick);
		licenseButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
		licenseButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
		licenseButton.Font = new System.Drawing.Font(ResourceStrings.GetString(1973706134), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
		licenseButton.ForeColor = System.Drawing.Color.Gainsboro;
		licenseButton.Image = (System.Drawing.Image)componentResourceManager.GetObject(ResourceStrings.GetString(1973690980));
		licenseButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		licenseButton.Name = ResourceStrings.GetString(1973690881);
		licenseButton.Size = new System.Drawing.Size(23, 56);
		licenseButton.Text = ResourceStrings.GetString(1973701113);
		licenseButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		licenseButton.Click += new System.EventHandler(OnLicenseClick);
		entryGrid.AllowInsertKeyForSelectRows = false;
		entryGrid.AllowRowHeaderClickForSelectRows = true;
		entryGrid.AllowSearch = true;
		entryGrid.AllowSelectColumns = true;
		entryGrid.AllowSelectRows = false;
		entryGrid.AllowSortColumns = true;
		entryGrid.AllowSpaceBarKeyForSelectRows = false;
		entryGrid.AllowUserEditCells = false;
		entryGrid.AlwaysVisibleColNames = (System.Collections.Generic.List<string>)componentResourceManager.GetObject(ResourceStrings.GetString(1973690932));
		entryGrid.CustomBackColorSelection = System.Drawing.SystemColors.AppWorkspace;
		entryGrid.Dock = System.Windows.Forms.DockStyle.Fill;
		entryGrid.FirstVisibleDisplayIndexForMoveCursor = 0;
		entryGrid.FullRowGridColor = System.Drawing.Color.FromArgb(176, 196, 222);
		entryGrid.FullText = false;
		entryGrid.InterlockingSignal = null;
		entryGrid.Location = new System.Drawing.Point(0, 0);
		entryGrid.Name = ResourceStrings.GetString(1973691081);
		entryGrid.PrimaryGUIDKeyName = ResourceStrings.GetString(1973704303);
		entryGrid.SelectionGridColor = System.Drawing.Color.FromArgb(0, 32, 96);
		entryGrid.Size = new System.Drawing.Size(767, 397);
		entryGrid.TabIndex = 5;
		entryGrid.UseClasicDataGridViewMouseWheel = false;
		entryGrid.UseMoveCursorRightAfterEnterKeyPress = false;
		entryGrid.UseSimpleBackColor = false;
		entryGrid.VisibleFullTextButton = true;
		entryGrid.VisibleSearchColumnCaption = true;
		entryGrid.ZebraGridColor = System.Drawing.Color.WhiteSmoke;
		imageList.ImageStream = (System.Windows.Forms.ImageListStreamer)componentResourceManager.GetObject(ResourceStrings.GetString(1973691076));
		imageList.TransparentColor = System.Drawing.Color.Transparent;
		imageList.Images.SetKeyName(0, ResourceStrings.GetString(1973691118));
		imageList.Images.SetKeyName(1, ResourceStrings.GetString(1973691039));
		trialPanel.BackColor = System.Drawing.Color.DimGray;
		trialPanel.Controls.Add(registerLink);
		trialPanel.Controls.Add(daysLabel);
		trialPanel.Controls.Add(trialLabel);
		trialPanel.Controls.Add(trialPicture);
		trialPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
		trialPanel.Location = new System.Drawing.Point(0, 397);
		trialPanel.Name = ResourceStrings.GetString(1973691013);
		trialPanel.Size = new System.Drawing.Size(767, 32);
		trialPanel.TabIndex = 8;
		registerLink.ActiveLinkColor = System.Drawing.Color.White;
		registerLink.AutoSize = true;
		registerLink.Font = new System.Drawing.Font(ResourceStrings.GetString(1973706134), 12f);
		registerLink.ForeColor = System.Drawing.Color.Gainsboro;
		registerLink.LinkColor = System.Drawing.Color.Gainsboro;
		registerLink.Location = new System.Drawing.Point(513, 5);
		registerLink.Name = ResourceStrings.GetString(1973691062);
		registerLink.Size = new System.Drawing.Size(250, 20);
		registerLink.TabIndex = 7;
		registerLink.TabStop = true;
		registerLink.Text = ResourceStrings.GetString(1973691221);
		registerLink.VisitedLinkColor = System.Drawing.Color.Gainsboro;
		registerLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(OnRegisterLinkClicked);
		daysLabel.AutoSize = true;
		daysLabel.Font = new System.Drawing.Font(ResourceStrings.GetString(1973710202), 12f);
		daysLabel.ForeColor = System.Drawing.Color.Gainsboro;
		daysLabel.Location = new System.Drawing.Point(369, 5);
		daysLabel.Name = ResourceStrings.GetString(1973691148);
		daysLabel.Size = new System.Drawing.Size(22, 18);
		daysLabel.TabIndex = 2;
		daysLabel.Text = ResourceStrings.GetString(1973701113);
		trialLabel.AutoSize = true;
		trialLabel.Font = new System.Drawing.Font(ResourceStrings.GetString(1973710202), 12f);
		trialLabel.ForeColor = System.Drawing.Color.Gainsboro;
		trialLabel.Location = new System.Drawing.Point(37, 5);
		trialLabel.Name = ResourceStrings.GetString(1973691189);
		trialLabel.Size = new System.Drawing.Size(327, 18);
		trialLabel.TabIndex = 1;
		trialLabel.Text = ResourceStrings.GetString(1973691347);
		trialPicture.Image = (System.Drawing.Image)componentResourceManager.GetObject(ResourceStrings.GetString(1973691266));
		trialPicture.Location = new System.Drawing.Point(15, 6);
		trialPicture.Name = ResourceStrings.GetString(1973691310);
		trialPicture.Size = new System.Drawing.Size(16, 16);
		trialPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
		trialPicture.TabIndex = 0;
		trialPicture.TabStop = false;
		tabHost.Controls.Add(emptyPage);
		tabHost.Dock = System.Windows.Forms.DockStyle.Fill;
		tabHost.ItemSize = new System.Drawing.Size(99, 1);
		tabHost.Location = new System.Drawing.Point(0, 0);
		tabHost.Name = ResourceStrings.GetString(1973691476);
		tabHost.SetPageIndex(0);
		tabHost.SetTabsVisible(false);
		tabHost.Size = new System.Drawing.Size(767, 397);
		tabHost.TabIndex = 7;
		emptyPage.BackColor = System.Drawing.Color.DimGray;
		emptyPage.Controls.Add(footerLabel);
		emptyPage.Controls.Add(hintLabel);
		emptyPage.Controls.Add(hintPicture);
		emptyPage.Controls.Add(hintTitleLabel);
		emptyPage.Controls.Add(descriptionLabel);
		emptyPage.Controls.Add(titleLabel);
		emptyPage.Location = new System.Drawing.Point(4, 5);
		emptyPage.Name = ResourceStrings.GetString(1973691458);
		emptyPage.Padding = new System.Windows.Forms.Padding(3);
		emptyPage.Size = new System.Drawing.Size(759, 388);
		emptyPage.TabIndex = 0;
		emptyPage.Text = ResourceStrings.GetString(1973691458);
		footerLabel.AutoSize = true;
		footerLabel.Font = new System.Drawing.Font(ResourceStrings.GetString(1973710202), 12f);
		footerLabel.ForeColor = System.Drawing.Color.Gainsboro;
		footerLabel.Location = new System.Drawing.Point(10, 351);
		footerLabel.Name = ResourceStrings.GetString(1973698606);
		footerLabel.Size = new System.Drawing.Size(434, 18);
		footerLabel.TabIndex = 12;
		footerLabel.Text = ResourceStrings.GetString(1973691498);
		hintLabel.Font = new System.Drawing.Font(ResourceStrings.GetString(1973710202), 12f);
		hintLabel.ForeColor = System.Drawing.Color.Gainsboro;
		hintLabel.Location = new System.Drawing.Point(64, 269);
		hintLabel.Name = ResourceStrings.GetString(1973706056);
		hintLabel.Size = new System.Drawing.Size(691, 75);
		hintLabel.TabIndex = 11;
		hintLabel.Text = ResourceStrings.GetString(1973691641);
		hintPicture.Image = (System.Drawing.Image)componentResourceManager.GetObject(ResourceStrings.GetString(1973691789));
		hintPicture.Location = new System.Drawing.Point(10, 274);
		hintPicture.Name = ResourceStrings.GetString(1973691819);
		hintPicture.Size = new System.Drawing.Size(48, 48);
		hintPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
		hintPicture.TabIndex = 10;
		hintPicture.TabStop = false;
		hintTitleLabel.AutoSize = true;
		hintTitleLabel.Font = new System.Drawing.Font(ResourceStrings.GetString(1973710202), 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		hintTitleLabel.ForeColor = System.Drawing.Color.Gainsboro;
		hintTitleLabel.Location = new System.Drawing.Point(10, 247);
		hintTitleLabel.Name = ResourceStrings.GetString(1973706163);
		hintTitleLabel.Size = new System.Drawing.Size(257, 18);
		hintTitleLabel.TabIndex = 9;
		hintTitleLabel.Text = ResourceStrings.GetString(1973691987);
		descriptionLabel.Font = new System.Drawing.Font(ResourceStrings.GetString(1973710202), 12f);
		descriptionLabel.ForeColor = System.Drawing.Color.Gainsboro;
		descriptionLabel.Location = new System.Drawing.Point(10, 30);
		descriptionLabel.Name = ResourceStrings.GetString(1973702529);
		descriptionLabel.Size = new System.Drawing.Size(745, 206);
		descriptionLabel.TabIndex = 8;
		descriptionLabel.Text = componentResourceManager.GetString(ResourceStrings.GetString(1973710443));
		titleLabel.AutoSize = true;
		titleLabel.Font = new System.Drawing.Font(ResourceStrings.GetString(1973710202), 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		titleLabel.ForeColor = System.Drawing.Color.Gainsboro;
		titleLabel.Location = new System.Drawing.Point(10, 8);
		titleLabel.Name = ResourceStrings.GetString(1973702562);
		titleLabel.Size = new System.Drawing.Size(327, 18);
		titleLabel.TabIndex = 7;
		titleLabel.Text = ResourceStrings.GetString(1973691934);
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		BackColor = System.Drawing.Color.DimGray;
		base.ClientSize = new System.Drawing.Size(767, 488);
		Controls.Add(tabHost);
		Controls.Add(entryGrid);
		Controls.Add(trialPanel);
		Controls.Add(toolStrip);
		base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject(ResourceStrings.GetString(1973704704));
		base.Name = ResourceStrings.GetString(1973692097);
		base.ShowInTaskbar = false;
		base.Text = ResourceStrings.GetString(1973692097);
		base.Load += new System.EventHandler(OnFormLoad);
		toolStrip.ResumeLayout(false);
		toolStrip.PerformLayout();
		trialPanel.ResumeLayout(false);
		trialPanel.PerformLayout();
		((System.ComponentModel.ISupportInitialize)trialPicture).EndInit();
		tabHost.ResumeLayout(false);
		emptyPage.ResumeLayout(false);
		emptyPage.PerformLayout();
		((System.ComponentModel.ISupportInitialize)hintPicture).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}
}
