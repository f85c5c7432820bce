using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Security.Cryptography;

internal sealed partial class RecordsForm : Form
{
    // Fields
    private JobSettings presenter;
    private IContainer components;
    private ToolStrip toolStrip;
    private ToolStripButton saveButton;
    private ToolStripButton refreshButton;
    private ToolStripButton closeButton;
    private TabHost tabHost;
    private TabPage overviewTabPage;
    private Label jobNameLabel;
    private BannerLabel overviewBanner;
    private TabPage recordsTabPage;
    private DataGridView recordsGrid;
    private BannerLabel recordsBanner;
    private CheckBox enabledCheckBox;
    private Label infoLabel;
    private Label countLabel;
    private Label recordsHintLabel;
    private PictureBox iconPictureBox;
    private BannerLabel optionsBanner;
    private DataGridViewTextBoxColumn payerNameColumn;
    private DataGridViewTextBoxColumn vatNumberColumn;
    private DataGridViewTextBoxColumn remarkColumn;
    private bool isFirstShow = true;

    // Methods
    public RecordsForm() {
        InitializeComponent();
    }

    [DebuggerNonUserCode]
    protected override void Dispose(bool disposing) {
        if (disposing && (this.components != null)) {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private DataTable records;

    public JobSettings GetPresenter() {
        return this.presenter;
    }

    public void SetPresenter(JobSettings value) {
        this.presenter = value;
    }

    private void RecordsForm_Load(object sender, EventArgs e) {
        if (this.isFirstShow) {
            this.isFirstShow = false;
            this.recordsGrid.AutoGenerateColumns = false;
        }
        this.LoadControls();
    }

    private void RecordsForm_Shown(object sender, EventArgs e) {
        try {
            this.jobNameTextBox.Focus();
        } catch {
        }
    }

    private void LoadControls() {
        JobSettings job = this.GetPresenter();
        this.jobNameTextBox.Text = job.GetJobName();
        this.enabledCheckBox.Checked = job.GetIsEnabled();
        this.tableRadioButton.Checked = job.GetSourceKind() == ImportMode.Table;
        this.fileRadioButton.Checked = job.GetSourceKind() == ImportMode.File;
        this.databaseRadioButton.Checked = job.GetSourceKind() == ImportMode.Database;
        this.filePathTextBox.Text = job.GetFilePath();
        this.formatComboBox.SelectedIndex = job.GetFileFormat() == FileKind.Csv ? 1 : 0;
        this.headerRowCheckBox.Checked = job.GetHasHeader();
        this.vatColumnTextBox.Text = job.GetCodeColumn();
        this.nameColumnTextBox.Text = job.GetNameColumn();
        this.accountsCheckBox.Checked = job.GetCheckAccounts();
        this.accountsColumnTextBox.Text = job.GetAccountColumn();
        this.filterCheckBox.Checked = job.GetUseFilter();
        this.filterColumnTextBox.Text = job.GetFilterColumn();
        this.filterValueTextBox.Text = job.GetFilterValue();
        this.folderTextBox.Text = string.IsNullOrEmpty(job.GetSourceFolder()) ? job.FindInstallPath() : job.GetSourceFolder();
        this.subfolderTextBox.Text = job.GetUnit();
        this.statusFilterCheckBox.Checked = job.GetFilterStatuses();
        this.statusCodesTextBox.Text = job.GetStatuses();
        this.statusModeComboBox.SelectedIndex = job.GetExcludeStatuses() ? 1 : 0;
        this.causeFilterCheckBox.Checked = job.GetFilterCauses();
        this.causesTextBox.Text = job.GetCauses();
        this.causeModeComboBox.SelectedIndex = job.GetExcludeCauses() ? 1 : 0;
        this.mailCheckBox.Checked = job.GetDeliveryChannel() == DeliveryChannel.邮件;
        this.recipientTextBox.Text = job.GetRecipient();
        this.mailAlwaysCheckBox.Checked = job.GetMailAlways();
        this.notFoundCheckBox.Checked = job.GetReportNotFound();
        this.skipInvalidCheckBox.Checked = job.GetValidateCodes();
        this.skipResultWindowCheckBox.Checked = job.GetSkipResultWindow();
        this.records = job.GetRecordTable().Copy();
        this.recordsGrid.DataSource = this.records;
        this.UpdateKind();
        this.UpdateControls();
    }

    private void StoreControls() {
        JobSettings job = this.GetPresenter();
        job.SetJobName(this.jobNameTextBox.Text.Trim());
        job.SetIsEnabled(this.enabledCheckBox.Checked);
        job.SetSourceKind(this.GetKind());
        job.SetFilePath(this.filePathTextBox.Text.Trim());
        job.SetFileFormat(this.formatComboBox.SelectedIndex == 1 ? FileKind.Csv : FileKind.Excel);
        job.SetHasHeader(this.headerRowCheckBox.Checked);
        job.SetCodeColumn(this.vatColumnTextBox.Text.Trim());
        job.SetNameColumn(this.nameColumnTextBox.Text.Trim());
        job.SetCheckAccounts(this.accountsCheckBox.Checked);
        job.SetAccountColumn(this.accountsColumnTextBox.Text.Trim());
        job.SetUseFilter(this.filterCheckBox.Checked);
        job.SetFilterColumn(this.filterColumnTextBox.Text.Trim());
        job.SetFilterValue(this.filterValueTextBox.Text.Trim());
        job.SetSourceFolder(this.folderTextBox.Text.Trim());
        job.SetUnit(this.subfolderTextBox.Text.Trim());
        job.SetFilterStatuses(this.statusFilterCheckBox.Checked);
        job.SetStatuses(this.statusCodesTextBox.Text.Trim());
        job.SetExcludeStatuses(this.statusModeComboBox.SelectedIndex == 1);
        job.SetFilterCauses(this.causeFilterCheckBox.Checked);
        job.SetCauses(this.causesTextBox.Text.Trim());
        job.SetExcludeCauses(this.causeModeComboBox.SelectedIndex == 1);
        job.SetDeliveryChannel(this.mailCheckBox.Checked ? DeliveryChannel.邮件 : DeliveryChannel.短信);
        job.SetRecipient(this.recipientTextBox.Text.Trim());
        job.SetMailAlways(this.mailAlwaysCheckBox.Checked);
        job.SetReportNotFound(this.notFoundCheckBox.Checked);
        job.SetValidateCodes(this.skipInvalidCheckBox.Checked);
        job.SetSkipResultWindow(this.skipResultWindowCheckBox.Checked);
        job.SetRecordTable(this.records);
    }

    private ImportMode GetKind() {
        if (this.fileRadioButton.Checked) {
            return ImportMode.File;
        }
        if (this.databaseRadioButton.Checked) {
            return ImportMode.Database;
        }
        return ImportMode.Table;
    }

    private void UpdateKind() {
        ImportMode kind = this.GetKind();
        this.recordsHintLabel.Visible = kind == ImportMode.Table;
        this.filePanel.Visible = kind == ImportMode.File;
        this.databasePanel.Visible = kind == ImportMode.Database;
        if (kind == ImportMode.Table && !this.tabHost.TabPages.Contains(this.recordsTabPage)) {
            this.tabHost.TabPages.Insert(1, this.recordsTabPage);
        } else if (kind != ImportMode.Table && this.tabHost.TabPages.Contains(this.recordsTabPage)) {
            this.tabHost.TabPages.Remove(this.recordsTabPage);
        }
    }

    private void UpdateControls() {
        this.accountsColumnLabel.Enabled = this.accountsCheckBox.Checked;
        this.accountsColumnTextBox.Enabled = this.accountsCheckBox.Checked;
        this.accountsColumnButton.Enabled = this.accountsCheckBox.Checked;
        this.filterColumnTextBox.Enabled = this.filterCheckBox.Checked;
        this.filterColumnButton.Enabled = this.filterCheckBox.Checked;
        this.filterValueLabel.Enabled = this.filterCheckBox.Checked;
        this.filterValueTextBox.Enabled = this.filterCheckBox.Checked;
        this.statusCodesTextBox.Enabled = this.statusFilterCheckBox.Checked;
        this.statusModeComboBox.Enabled = this.statusFilterCheckBox.Checked;
        this.causesTextBox.Enabled = this.causeFilterCheckBox.Checked;
        this.causeModeComboBox.Enabled = this.causeFilterCheckBox.Checked;
        this.recipientTextBox.Enabled = this.mailCheckBox.Checked;
        this.mailAlwaysCheckBox.Enabled = this.mailCheckBox.Checked;
        if (this.records != null) {
            this.editButton.Enabled = this.records.Rows.Count > 0;
            this.deleteButton.Enabled = this.records.Rows.Count > 0;
            this.countLabel.Text = string.Format(ResourceStrings.GetString(1973800042), this.records.Rows.Count);
        }
    }

    private void kindRadioButton_CheckedChanged(object sender, EventArgs e) {
        if (((RadioButton)sender).Checked) {
            this.UpdateKind();
        }
    }

    private void option_CheckedChanged(object sender, EventArgs e) {
        this.UpdateControls();
    }

    private void columnTextBox_KeyPress(object sender, KeyPressEventArgs e) {
        if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar)) {
            e.Handled = true;
        }
    }

    private void filePathButton_Click(object sender, EventArgs e) {
        using (OpenFileDialog dialog = new OpenFileDialog()) {
            dialog.Filter = ResourceStrings.GetString(1973800020);
            dialog.FileName = this.filePathTextBox.Text.Trim();
            if (dialog.ShowDialog(this) == DialogResult.OK) {
                this.filePathTextBox.Text = dialog.FileName;
                this.formatComboBox.SelectedIndex = string.Equals(Path.GetExtension(dialog.FileName), ".csv", StringComparison.OrdinalIgnoreCase) ? 1 : 0;
            }
        }
    }

    private void folderButton_Click(object sender, EventArgs e) {
        using (FolderBrowserDialog dialog = new FolderBrowserDialog()) {
            dialog.Description = ResourceStrings.GetString(1973800030);
            dialog.SelectedPath = this.folderTextBox.Text.Trim();
            if (dialog.ShowDialog(this) == DialogResult.OK) {
                this.folderTextBox.Text = dialog.SelectedPath;
            }
        }
    }

    private void vatColumnButton_Click(object sender, EventArgs e) {
        this.PickColumn(this.vatColumnTextBox);
    }

    private void nameColumnButton_Click(object sender, EventArgs e) {
        this.PickColumn(this.nameColumnTextBox);
    }

    private void accountsColumnButton_Click(object sender, EventArgs e) {
        this.PickColumn(this.accountsColumnTextBox);
    }

    private void filterColumnButton_Click(object sender, EventArgs e) {
        this.PickColumn(this.filterColumnTextBox);
    }

    private void PickColumn(TextBox box) {
        string path = this.filePathTextBox.Text.Trim();
        if (path.Length == 0) {
            this.GetPresenter().GetContext().ShowWarning(ResourceStrings.GetString(1973800021));
            this.filePathTextBox.Focus();
            return;
        }
        ImportModel model = new ImportModel();
        model.SetSession(this.GetPresenter().GetContext());
        model.SetMode(this.formatComboBox.SelectedIndex == 1 ? FileKind.Csv : FileKind.Excel);
        model.SetFilePath(path);
        model.SetFileName(Path.GetFileName(path));
        if (model.ShowImportDialog()) {
            box.Text = model.GetSelectedColumn();
        }
    }

    private DataRow GetCurrentRecord() {
        if (this.recordsGrid.CurrentRow == null) {
            return null;
        }
        DataRowView view = this.recordsGrid.CurrentRow.DataBoundItem as DataRowView;
        return view == null ? null : view.Row;
    }

    private RecordEditor CreateEditor(DataRow row) {
        RecordEditor editor = new RecordEditor();
        editor.Context = this.GetPresenter().GetContext();
        editor.AccountsEnabled = true;
        editor.Row = row;
        return editor;
    }

    private void AddRecord() {
        RecordEditor editor = this.CreateEditor(this.records.NewRow());
        editor.ResetData();
        if (editor.EditRecord()) {
            this.records.Rows.Add(editor.Row);
            this.UpdateControls();
        }
    }

    private void EditRecord() {
        DataRow row = this.GetCurrentRecord();
        if (row == null) {
            return;
        }
        if (this.CreateEditor(row).LoadAndEdit()) {
            this.recordsGrid.Refresh();
        }
    }

    private void DeleteRecord() {
        DataRow row = this.GetCurrentRecord();
        if (row == null) {
            return;
        }
        if (this.GetPresenter().GetContext().ShowMessage(string.Format(ResourceStrings.GetString(1973800046), row[ResourceStrings.GetString(1973704294)]), ResourceStrings.GetString(1973709286), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
            this.records.Rows.Remove(row);
            this.UpdateControls();
        }
    }

    private void addButton_Click(object sender, EventArgs e) {
        this.AddRecord();
    }

    private void editButton_Click(object sender, EventArgs e) {
        this.EditRecord();
    }

    private void deleteButton_Click(object sender, EventArgs e) {
        this.DeleteRecord();
    }

    private void recordsGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
        if (e.RowIndex >= 0) {
            this.EditRecord();
        }
    }

    private void saveButton_Click(object sender, EventArgs e) {
        this.Save();
    }

    private void Save() {
        this.StoreControls();
        this.Cursor = Cursors.WaitCursor;
        if (this.GetPresenter().SaveState()) {
            this.Cursor = Cursors.Default;
            DialogResult = DialogResult.OK;
        } else {
            this.Cursor = Cursors.Default;
            this.GetPresenter().GetContext().ShowError(this.GetPresenter().GetErrorMessage());
        }
    }

    private void refreshButton_Click(object sender, EventArgs e) {
        this.LoadControls();
    }

    private void closeButton_Click(object sender, EventArgs e) {
        this.Cancel();
    }

    private void Cancel() {
        DialogResult = DialogResult.Cancel;
    }

    private void RecordsForm_KeyDown(object sender, KeyEventArgs e) {
        if ((e.KeyValue == (int)Keys.Enter) && this.recordsGrid.Focused) {
            e.Handled = true;
            this.editButton.PerformClick();
        } else if ((e.KeyValue == (int)Keys.Enter) && !(this.ActiveControl is Button)) {
            this.saveButton.PerformClick();
        }
        if ((e.KeyValue == (int)Keys.Escape)) {
            this.closeButton.PerformClick();
        }
    }

    private void RecordsForm_FormClosed(object sender, FormClosedEventArgs e) {
        if (!this.tabHost.TabPages.Contains(this.recordsTabPage)) {
            this.recordsTabPage.Dispose();
        }
    }
}
