using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal sealed partial class RecordsForm
{
    private TextBox jobNameTextBox;
    private BannerLabel sourceBanner;
    private RadioButton tableRadioButton;
    private RadioButton fileRadioButton;
    private RadioButton databaseRadioButton;
    private Panel filePanel;
    private Label filePathLabel;
    private TextBox filePathTextBox;
    private Button filePathButton;
    private Label formatLabel;
    private ComboBox formatComboBox;
    private CheckBox headerRowCheckBox;
    private Label vatColumnLabel;
    private TextBox vatColumnTextBox;
    private Button vatColumnButton;
    private Label nameColumnLabel;
    private TextBox nameColumnTextBox;
    private Button nameColumnButton;
    private Label accountsColumnLabel;
    private TextBox accountsColumnTextBox;
    private Button accountsColumnButton;
    private CheckBox filterCheckBox;
    private TextBox filterColumnTextBox;
    private Button filterColumnButton;
    private Label filterValueLabel;
    private TextBox filterValueTextBox;
    private Panel databasePanel;
    private Label folderLabel;
    private TextBox folderTextBox;
    private Button folderButton;
    private Label subfolderLabel;
    private TextBox subfolderTextBox;
    private CheckBox statusFilterCheckBox;
    private TextBox statusCodesTextBox;
    private ComboBox statusModeComboBox;
    private CheckBox causeFilterCheckBox;
    private TextBox causesTextBox;
    private ComboBox causeModeComboBox;
    private TabPage optionsTabPage;
    private CheckBox mailCheckBox;
    private TextBox recipientTextBox;
    private CheckBox mailAlwaysCheckBox;
    private CheckBox accountsCheckBox;
    private CheckBox notFoundCheckBox;
    private CheckBox skipInvalidCheckBox;
    private CheckBox skipResultWindowCheckBox;
    private DataGridViewTextBoxColumn bankAccountsColumn;
    private Button addButton;
    private Button editButton;
    private Button deleteButton;

    private void InitializeComponent() {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(RecordsForm));
        this.toolStrip = new ToolStrip();
        this.saveButton = new ToolStripButton();
        this.refreshButton = new ToolStripButton();
        this.closeButton = new ToolStripButton();
        this.tabHost = new TabHost();
        this.overviewTabPage = new TabPage();
        this.overviewBanner = new BannerLabel();
        this.iconPictureBox = new PictureBox();
        this.jobNameLabel = new Label();
        this.jobNameTextBox = new TextBox();
        this.enabledCheckBox = new CheckBox();
        this.sourceBanner = new BannerLabel();
        this.tableRadioButton = new RadioButton();
        this.fileRadioButton = new RadioButton();
        this.databaseRadioButton = new RadioButton();
        this.recordsHintLabel = new Label();
        this.filePanel = new Panel();
        this.filePathLabel = new Label();
        this.filePathTextBox = new TextBox();
        this.filePathButton = new Button();
        this.formatLabel = new Label();
        this.formatComboBox = new ComboBox();
        this.headerRowCheckBox = new CheckBox();
        this.vatColumnLabel = new Label();
        this.vatColumnTextBox = new TextBox();
        this.vatColumnButton = new Button();
        this.nameColumnLabel = new Label();
        this.nameColumnTextBox = new TextBox();
        this.nameColumnButton = new Button();
        this.accountsColumnLabel = new Label();
        this.accountsColumnTextBox = new TextBox();
        this.accountsColumnButton = new Button();
        this.filterCheckBox = new CheckBox();
        this.filterColumnTextBox = new TextBox();
        this.filterColumnButton = new Button();
        this.filterValueLabel = new Label();
        this.filterValueTextBox = new TextBox();
        this.databasePanel = new Panel();
        this.folderLabel = new Label();
        this.folderTextBox = new TextBox();
        this.folderButton = new Button();
        this.subfolderLabel = new Label();
        this.subfolderTextBox = new TextBox();
        this.statusFilterCheckBox = new CheckBox();
        this.statusCodesTextBox = new TextBox();
        this.statusModeComboBox = new ComboBox();
        this.causeFilterCheckBox = new CheckBox();
        this.causesTextBox = new TextBox();
        this.causeModeComboBox = new ComboBox();
        this.recordsTabPage = new TabPage();
        this.recordsBanner = new BannerLabel();
        this.infoLabel = new Label();
        this.recordsGrid = new DataGridView();
        this.payerNameColumn = new DataGridViewTextBoxColumn();
        this.vatNumberColumn = new DataGridViewTextBoxColumn();
        this.bankAccountsColumn = new DataGridViewTextBoxColumn();
        this.remarkColumn = new DataGridViewTextBoxColumn();
        this.addButton = new Button();
        this.editButton = new Button();
        this.deleteButton = new Button();
        this.countLabel = new Label();
        this.optionsTabPage = new TabPage();
        this.optionsBanner = new BannerLabel();
        this.mailCheckBox = new CheckBox();
        this.recipientTextBox = new TextBox();
        this.mailAlwaysCheckBox = new CheckBox();
        this.accountsCheckBox = new CheckBox();
        this.notFoundCheckBox = new CheckBox();
        this.skipInvalidCheckBox = new CheckBox();
        this.skipResultWindowCheckBox = new CheckBox();
        this.toolStrip.SuspendLayout();
        this.tabHost.SuspendLayout();
        this.overviewTabPage.SuspendLayout();
        ((ISupportInitialize)this.iconPictureBox).BeginInit();
        this.filePanel.SuspendLayout();
        this.databasePanel.SuspendLayout();
        this.recordsTabPage.SuspendLayout();
        ((ISupportInitialize)this.recordsGrid).BeginInit();
        this.optionsTabPage.SuspendLayout();
        this.SuspendLayout();
        // toolStrip
        this.toolStrip.Items.AddRange(new ToolStripItem[] { this.saveButton, this.refreshButton, this.closeButton });
        this.toolStrip.Location = new Point(0, 0);
        this.toolStrip.Name = "toolStrip";
        this.toolStrip.Size = new Size(520, 25);
        this.toolStrip.TabIndex = 1;
        // saveButton
        this.saveButton.Image = (Image)resources.GetObject("saveButton.Image");
        this.saveButton.ImageTransparentColor = Color.Magenta;
        this.saveButton.Name = "saveButton";
        this.saveButton.Size = new Size(43, 22);
        this.saveButton.Text = ResourceStrings.GetString(1973703872);
        this.saveButton.Click += new EventHandler(this.saveButton_Click);
        // refreshButton
        this.refreshButton.Image = (Image)resources.GetObject("refreshButton.Image");
        this.refreshButton.ImageTransparentColor = Color.Magenta;
        this.refreshButton.Name = "refreshButton";
        this.refreshButton.Size = new Size(66, 22);
        this.refreshButton.Text = ResourceStrings.GetString(1973800049);
        this.refreshButton.Click += new EventHandler(this.refreshButton_Click);
        // closeButton
        this.closeButton.Image = (Image)resources.GetObject("closeButton.Image");
        this.closeButton.ImageTransparentColor = Color.Magenta;
        this.closeButton.Name = "closeButton";
        this.closeButton.Size = new Size(62, 22);
        this.closeButton.Text = ResourceStrings.GetString(1973705514);
        this.closeButton.Click += new EventHandler(this.closeButton_Click);
        // tabHost
        this.tabHost.Controls.Add(this.overviewTabPage);
        this.tabHost.Controls.Add(this.recordsTabPage);
        this.tabHost.Controls.Add(this.optionsTabPage);
        this.tabHost.Dock = DockStyle.Fill;
        this.tabHost.Location = new Point(0, 25);
        this.tabHost.Name = "tabHost";
        this.tabHost.SelectedIndex = 0;
        this.tabHost.Size = new Size(520, 445);
        this.tabHost.TabIndex = 2;
        // overviewTabPage
        this.overviewTabPage.BackColor = SystemColors.Control;
        this.overviewTabPage.Controls.Add(this.overviewBanner);
        this.overviewTabPage.Controls.Add(this.iconPictureBox);
        this.overviewTabPage.Controls.Add(this.jobNameLabel);
        this.overviewTabPage.Controls.Add(this.jobNameTextBox);
        this.overviewTabPage.Controls.Add(this.enabledCheckBox);
        this.overviewTabPage.Controls.Add(this.sourceBanner);
        this.overviewTabPage.Controls.Add(this.tableRadioButton);
        this.overviewTabPage.Controls.Add(this.fileRadioButton);
        this.overviewTabPage.Controls.Add(this.databaseRadioButton);
        this.overviewTabPage.Controls.Add(this.recordsHintLabel);
        this.overviewTabPage.Controls.Add(this.filePanel);
        this.overviewTabPage.Controls.Add(this.databasePanel);
        this.overviewTabPage.Location = new Point(4, 22);
        this.overviewTabPage.Name = "overviewTabPage";
        this.overviewTabPage.Padding = new Padding(3);
        this.overviewTabPage.Size = new Size(512, 419);
        this.overviewTabPage.TabIndex = 0;
        this.overviewTabPage.Text = ResourceStrings.GetString(1973800038);
        // overviewBanner
        this.overviewBanner.BackColor = Color.Transparent;
        this.overviewBanner.SetLineColor(Color.SteelBlue);
        this.overviewBanner.ForeColor = Color.SteelBlue;
        this.overviewBanner.Location = new Point(8, 8);
        this.overviewBanner.Name = "overviewBanner";
        this.overviewBanner.Size = new Size(496, 16);
        this.overviewBanner.TabIndex = 0;
        this.overviewBanner.Text = ResourceStrings.GetString(1973800003);
        // iconPictureBox
        this.iconPictureBox.Image = (Image)resources.GetObject("iconPictureBox.Image");
        this.iconPictureBox.Location = new Point(12, 32);
        this.iconPictureBox.Name = "iconPictureBox";
        this.iconPictureBox.Size = new Size(32, 32);
        this.iconPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
        this.iconPictureBox.TabIndex = 1;
        this.iconPictureBox.TabStop = false;
        // jobNameLabel
        this.jobNameLabel.AutoSize = true;
        this.jobNameLabel.Location = new Point(52, 32);
        this.jobNameLabel.Name = "jobNameLabel";
        this.jobNameLabel.Size = new Size(55, 13);
        this.jobNameLabel.TabIndex = 2;
        this.jobNameLabel.Text = ResourceStrings.GetString(1973800001);
        // jobNameTextBox
        this.jobNameTextBox.Location = new Point(52, 48);
        this.jobNameTextBox.Name = "jobNameTextBox";
        this.jobNameTextBox.Size = new Size(444, 20);
        this.jobNameTextBox.TabIndex = 3;
        // enabledCheckBox
        this.enabledCheckBox.AutoSize = true;
        this.enabledCheckBox.Location = new Point(52, 74);
        this.enabledCheckBox.Name = "enabledCheckBox";
        this.enabledCheckBox.Size = new Size(114, 17);
        this.enabledCheckBox.TabIndex = 4;
        this.enabledCheckBox.Text = ResourceStrings.GetString(1973800002);
        this.enabledCheckBox.UseVisualStyleBackColor = true;
        // sourceBanner
        this.sourceBanner.BackColor = Color.Transparent;
        this.sourceBanner.SetLineColor(Color.SteelBlue);
        this.sourceBanner.ForeColor = Color.SteelBlue;
        this.sourceBanner.Location = new Point(8, 104);
        this.sourceBanner.Name = "sourceBanner";
        this.sourceBanner.Size = new Size(496, 16);
        this.sourceBanner.TabIndex = 5;
        this.sourceBanner.Text = ResourceStrings.GetString(1973800004);
        // tableRadioButton
        this.tableRadioButton.AutoSize = true;
        this.tableRadioButton.Location = new Point(52, 128);
        this.tableRadioButton.Name = "tableRadioButton";
        this.tableRadioButton.Size = new Size(87, 17);
        this.tableRadioButton.TabIndex = 6;
        this.tableRadioButton.TabStop = true;
        this.tableRadioButton.Text = ResourceStrings.GetString(1973800005);
        this.tableRadioButton.UseVisualStyleBackColor = true;
        this.tableRadioButton.CheckedChanged += new EventHandler(this.kindRadioButton_CheckedChanged);
        // fileRadioButton
        this.fileRadioButton.AutoSize = true;
        this.fileRadioButton.Location = new Point(202, 128);
        this.fileRadioButton.Name = "fileRadioButton";
        this.fileRadioButton.Size = new Size(106, 17);
        this.fileRadioButton.TabIndex = 7;
        this.fileRadioButton.Text = ResourceStrings.GetString(1973800006);
        this.fileRadioButton.UseVisualStyleBackColor = true;
        this.fileRadioButton.CheckedChanged += new EventHandler(this.kindRadioButton_CheckedChanged);
        // databaseRadioButton
        this.databaseRadioButton.AutoSize = true;
        this.databaseRadioButton.Location = new Point(352, 128);
        this.databaseRadioButton.Name = "databaseRadioButton";
        this.databaseRadioButton.Size = new Size(124, 17);
        this.databaseRadioButton.TabIndex = 8;
        this.databaseRadioButton.Text = ResourceStrings.GetString(1973800007);
        this.databaseRadioButton.UseVisualStyleBackColor = true;
        this.databaseRadioButton.CheckedChanged += new EventHandler(this.kindRadioButton_CheckedChanged);
        // recordsHintLabel
        this.recordsHintLabel.AutoSize = true;
        this.recordsHintLabel.Location = new Point(52, 160);
        this.recordsHintLabel.Name = "recordsHintLabel";
        this.recordsHintLabel.Size = new Size(220, 13);
        this.recordsHintLabel.TabIndex = 9;
        this.recordsHintLabel.Text = ResourceStrings.GetString(1973800008);
        // filePanel
        this.filePanel.Controls.Add(this.filePathLabel);
        this.filePanel.Controls.Add(this.filePathTextBox);
        this.filePanel.Controls.Add(this.filePathButton);
        this.filePanel.Controls.Add(this.formatLabel);
        this.filePanel.Controls.Add(this.formatComboBox);
        this.filePanel.Controls.Add(this.headerRowCheckBox);
        this.filePanel.Controls.Add(this.vatColumnLabel);
        this.filePanel.Controls.Add(this.vatColumnTextBox);
        this.filePanel.Controls.Add(this.vatColumnButton);
        this.filePanel.Controls.Add(this.nameColumnLabel);
        this.filePanel.Controls.Add(this.nameColumnTextBox);
        this.filePanel.Controls.Add(this.nameColumnButton);
        this.filePanel.Controls.Add(this.accountsColumnLabel);
        this.filePanel.Controls.Add(this.accountsColumnTextBox);
        this.filePanel.Controls.Add(this.accountsColumnButton);
        this.filePanel.Controls.Add(this.filterCheckBox);
        this.filePanel.Controls.Add(this.filterColumnTextBox);
        this.filePanel.Controls.Add(this.filterColumnButton);
        this.filePanel.Controls.Add(this.filterValueLabel);
        this.filePanel.Controls.Add(this.filterValueTextBox);
        this.filePanel.Location = new Point(8, 156);
        this.filePanel.Name = "filePanel";
        this.filePanel.Size = new Size(496, 230);
        this.filePanel.TabIndex = 10;
        // filePathLabel
        this.filePathLabel.AutoSize = true;
        this.filePathLabel.Location = new Point(44, 0);
        this.filePathLabel.Name = "filePathLabel";
        this.filePathLabel.Size = new Size(26, 13);
        this.filePathLabel.TabIndex = 0;
        this.filePathLabel.Text = ResourceStrings.GetString(1973800009);
        // filePathTextBox
        this.filePathTextBox.Location = new Point(44, 16);
        this.filePathTextBox.Name = "filePathTextBox";
        this.filePathTextBox.Size = new Size(410, 20);
        this.filePathTextBox.TabIndex = 1;
        // filePathButton
        this.filePathButton.Location = new Point(458, 15);
        this.filePathButton.Name = "filePathButton";
        this.filePathButton.Size = new Size(30, 22);
        this.filePathButton.TabIndex = 2;
        this.filePathButton.Text = ResourceStrings.GetString(1973800019);
        this.filePathButton.UseVisualStyleBackColor = true;
        this.filePathButton.Click += new EventHandler(this.filePathButton_Click);
        // formatLabel
        this.formatLabel.AutoSize = true;
        this.formatLabel.Location = new Point(44, 47);
        this.formatLabel.Name = "formatLabel";
        this.formatLabel.Size = new Size(42, 13);
        this.formatLabel.TabIndex = 3;
        this.formatLabel.Text = ResourceStrings.GetString(1973800010);
        // formatComboBox
        this.formatComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.formatComboBox.Items.AddRange(new object[] { ResourceStrings.GetString(1973800011), ResourceStrings.GetString(1973800012) });
        this.formatComboBox.Location = new Point(190, 44);
        this.formatComboBox.Name = "formatComboBox";
        this.formatComboBox.Size = new Size(160, 21);
        this.formatComboBox.TabIndex = 4;
        // headerRowCheckBox
        this.headerRowCheckBox.AutoSize = true;
        this.headerRowCheckBox.Location = new Point(44, 72);
        this.headerRowCheckBox.Name = "headerRowCheckBox";
        this.headerRowCheckBox.Size = new Size(168, 17);
        this.headerRowCheckBox.TabIndex = 5;
        this.headerRowCheckBox.Text = ResourceStrings.GetString(1973800013);
        this.headerRowCheckBox.UseVisualStyleBackColor = true;
        // vatColumnLabel
        this.vatColumnLabel.AutoSize = true;
        this.vatColumnLabel.Location = new Point(44, 101);
        this.vatColumnLabel.Name = "vatColumnLabel";
        this.vatColumnLabel.Size = new Size(104, 13);
        this.vatColumnLabel.TabIndex = 6;
        this.vatColumnLabel.Text = ResourceStrings.GetString(1973800014);
        // vatColumnTextBox
        this.vatColumnTextBox.Location = new Point(190, 98);
        this.vatColumnTextBox.MaxLength = 3;
        this.vatColumnTextBox.Name = "vatColumnTextBox";
        this.vatColumnTextBox.Size = new Size(50, 20);
        this.vatColumnTextBox.TabIndex = 7;
        this.vatColumnTextBox.KeyPress += new KeyPressEventHandler(this.columnTextBox_KeyPress);
        // vatColumnButton
        this.vatColumnButton.Location = new Point(244, 97);
        this.vatColumnButton.Name = "vatColumnButton";
        this.vatColumnButton.Size = new Size(30, 22);
        this.vatColumnButton.TabIndex = 8;
        this.vatColumnButton.Text = ResourceStrings.GetString(1973800019);
        this.vatColumnButton.UseVisualStyleBackColor = true;
        this.vatColumnButton.Click += new EventHandler(this.vatColumnButton_Click);
        // nameColumnLabel
        this.nameColumnLabel.AutoSize = true;
        this.nameColumnLabel.Location = new Point(44, 127);
        this.nameColumnLabel.Name = "nameColumnLabel";
        this.nameColumnLabel.Size = new Size(75, 13);
        this.nameColumnLabel.TabIndex = 9;
        this.nameColumnLabel.Text = ResourceStrings.GetString(1973800015);
        // nameColumnTextBox
        this.nameColumnTextBox.Location = new Point(190, 124);
        this.nameColumnTextBox.MaxLength = 3;
        this.nameColumnTextBox.Name = "nameColumnTextBox";
        this.nameColumnTextBox.Size = new Size(50, 20);
        this.nameColumnTextBox.TabIndex = 10;
        this.nameColumnTextBox.KeyPress += new KeyPressEventHandler(this.columnTextBox_KeyPress);
        // nameColumnButton
        this.nameColumnButton.Location = new Point(244, 123);
        this.nameColumnButton.Name = "nameColumnButton";
        this.nameColumnButton.Size = new Size(30, 22);
        this.nameColumnButton.TabIndex = 11;
        this.nameColumnButton.Text = ResourceStrings.GetString(1973800019);
        this.nameColumnButton.UseVisualStyleBackColor = true;
        this.nameColumnButton.Click += new EventHandler(this.nameColumnButton_Click);
        // accountsColumnLabel
        this.accountsColumnLabel.AutoSize = true;
        this.accountsColumnLabel.Location = new Point(44, 153);
        this.accountsColumnLabel.Name = "accountsColumnLabel";
        this.accountsColumnLabel.Size = new Size(117, 13);
        this.accountsColumnLabel.TabIndex = 12;
        this.accountsColumnLabel.Text = ResourceStrings.GetString(1973800016);
        // accountsColumnTextBox
        this.accountsColumnTextBox.Location = new Point(190, 150);
        this.accountsColumnTextBox.MaxLength = 3;
        this.accountsColumnTextBox.Name = "accountsColumnTextBox";
        this.accountsColumnTextBox.Size = new Size(50, 20);
        this.accountsColumnTextBox.TabIndex = 13;
        this.accountsColumnTextBox.KeyPress += new KeyPressEventHandler(this.columnTextBox_KeyPress);
        // accountsColumnButton
        this.accountsColumnButton.Location = new Point(244, 149);
        this.accountsColumnButton.Name = "accountsColumnButton";
        this.accountsColumnButton.Size = new Size(30, 22);
        this.accountsColumnButton.TabIndex = 14;
        this.accountsColumnButton.Text = ResourceStrings.GetString(1973800019);
        this.accountsColumnButton.UseVisualStyleBackColor = true;
        this.accountsColumnButton.Click += new EventHandler(this.accountsColumnButton_Click);
        // filterCheckBox
        this.filterCheckBox.AutoSize = true;
        this.filterCheckBox.Location = new Point(44, 178);
        this.filterCheckBox.Name = "filterCheckBox";
        this.filterCheckBox.Size = new Size(138, 17);
        this.filterCheckBox.TabIndex = 15;
        this.filterCheckBox.Text = ResourceStrings.GetString(1973800017);
        this.filterCheckBox.UseVisualStyleBackColor = true;
        this.filterCheckBox.CheckedChanged += new EventHandler(this.option_CheckedChanged);
        // filterColumnTextBox
        this.filterColumnTextBox.Location = new Point(190, 176);
        this.filterColumnTextBox.MaxLength = 3;
        this.filterColumnTextBox.Name = "filterColumnTextBox";
        this.filterColumnTextBox.Size = new Size(50, 20);
        this.filterColumnTextBox.TabIndex = 16;
        this.filterColumnTextBox.KeyPress += new KeyPressEventHandler(this.columnTextBox_KeyPress);
        // filterColumnButton
        this.filterColumnButton.Location = new Point(244, 175);
        this.filterColumnButton.Name = "filterColumnButton";
        this.filterColumnButton.Size = new Size(30, 22);
        this.filterColumnButton.TabIndex = 17;
        this.filterColumnButton.Text = ResourceStrings.GetString(1973800019);
        this.filterColumnButton.UseVisualStyleBackColor = true;
        this.filterColumnButton.Click += new EventHandler(this.filterColumnButton_Click);
        // filterValueLabel
        this.filterValueLabel.AutoSize = true;
        this.filterValueLabel.Location = new Point(282, 179);
        this.filterValueLabel.Name = "filterValueLabel";
        this.filterValueLabel.Size = new Size(75, 13);
        this.filterValueLabel.TabIndex = 18;
        this.filterValueLabel.Text = ResourceStrings.GetString(1973800018);
        // filterValueTextBox
        this.filterValueTextBox.Location = new Point(370, 176);
        this.filterValueTextBox.Name = "filterValueTextBox";
        this.filterValueTextBox.Size = new Size(118, 20);
        this.filterValueTextBox.TabIndex = 19;
        // databasePanel
        this.databasePanel.Controls.Add(this.folderLabel);
        this.databasePanel.Controls.Add(this.folderTextBox);
        this.databasePanel.Controls.Add(this.folderButton);
        this.databasePanel.Controls.Add(this.subfolderLabel);
        this.databasePanel.Controls.Add(this.subfolderTextBox);
        this.databasePanel.Controls.Add(this.statusFilterCheckBox);
        this.databasePanel.Controls.Add(this.statusCodesTextBox);
        this.databasePanel.Controls.Add(this.statusModeComboBox);
        this.databasePanel.Controls.Add(this.causeFilterCheckBox);
        this.databasePanel.Controls.Add(this.causesTextBox);
        this.databasePanel.Controls.Add(this.causeModeComboBox);
        this.databasePanel.Location = new Point(8, 156);
        this.databasePanel.Name = "databasePanel";
        this.databasePanel.Size = new Size(496, 230);
        this.databasePanel.TabIndex = 11;
        // folderLabel
        this.folderLabel.AutoSize = true;
        this.folderLabel.Location = new Point(44, 0);
        this.folderLabel.Name = "folderLabel";
        this.folderLabel.Size = new Size(172, 13);
        this.folderLabel.TabIndex = 0;
        this.folderLabel.Text = ResourceStrings.GetString(1973800022);
        // folderTextBox
        this.folderTextBox.Location = new Point(44, 16);
        this.folderTextBox.Name = "folderTextBox";
        this.folderTextBox.Size = new Size(410, 20);
        this.folderTextBox.TabIndex = 1;
        // folderButton
        this.folderButton.Location = new Point(458, 15);
        this.folderButton.Name = "folderButton";
        this.folderButton.Size = new Size(30, 22);
        this.folderButton.TabIndex = 2;
        this.folderButton.Text = ResourceStrings.GetString(1973800019);
        this.folderButton.UseVisualStyleBackColor = true;
        this.folderButton.Click += new EventHandler(this.folderButton_Click);
        // subfolderLabel
        this.subfolderLabel.AutoSize = true;
        this.subfolderLabel.Location = new Point(44, 47);
        this.subfolderLabel.Name = "subfolderLabel";
        this.subfolderLabel.Size = new Size(83, 13);
        this.subfolderLabel.TabIndex = 3;
        this.subfolderLabel.Text = ResourceStrings.GetString(1973800023);
        // subfolderTextBox
        this.subfolderTextBox.Location = new Point(190, 44);
        this.subfolderTextBox.Name = "subfolderTextBox";
        this.subfolderTextBox.Size = new Size(160, 20);
        this.subfolderTextBox.TabIndex = 4;
        // statusFilterCheckBox
        this.statusFilterCheckBox.AutoSize = true;
        this.statusFilterCheckBox.Location = new Point(44, 72);
        this.statusFilterCheckBox.Name = "statusFilterCheckBox";
        this.statusFilterCheckBox.Size = new Size(210, 17);
        this.statusFilterCheckBox.TabIndex = 5;
        this.statusFilterCheckBox.Text = ResourceStrings.GetString(1973800024);
        this.statusFilterCheckBox.UseVisualStyleBackColor = true;
        this.statusFilterCheckBox.CheckedChanged += new EventHandler(this.option_CheckedChanged);
        // statusCodesTextBox
        this.statusCodesTextBox.Location = new Point(62, 96);
        this.statusCodesTextBox.Name = "statusCodesTextBox";
        this.statusCodesTextBox.Size = new Size(200, 20);
        this.statusCodesTextBox.TabIndex = 6;
        // statusModeComboBox
        this.statusModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.statusModeComboBox.Items.AddRange(new object[] { ResourceStrings.GetString(1973800025), ResourceStrings.GetString(1973800026) });
        this.statusModeComboBox.Location = new Point(268, 95);
        this.statusModeComboBox.Name = "statusModeComboBox";
        this.statusModeComboBox.Size = new Size(220, 21);
        this.statusModeComboBox.TabIndex = 7;
        // causeFilterCheckBox
        this.causeFilterCheckBox.AutoSize = true;
        this.causeFilterCheckBox.Location = new Point(44, 124);
        this.causeFilterCheckBox.Name = "causeFilterCheckBox";
        this.causeFilterCheckBox.Size = new Size(214, 17);
        this.causeFilterCheckBox.TabIndex = 8;
        this.causeFilterCheckBox.Text = ResourceStrings.GetString(1973800027);
        this.causeFilterCheckBox.UseVisualStyleBackColor = true;
        this.causeFilterCheckBox.CheckedChanged += new EventHandler(this.option_CheckedChanged);
        // causesTextBox
        this.causesTextBox.Location = new Point(62, 148);
        this.causesTextBox.Name = "causesTextBox";
        this.causesTextBox.Size = new Size(200, 20);
        this.causesTextBox.TabIndex = 9;
        // causeModeComboBox
        this.causeModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.causeModeComboBox.Items.AddRange(new object[] { ResourceStrings.GetString(1973800028), ResourceStrings.GetString(1973800029) });
        this.causeModeComboBox.Location = new Point(268, 147);
        this.causeModeComboBox.Name = "causeModeComboBox";
        this.causeModeComboBox.Size = new Size(220, 21);
        this.causeModeComboBox.TabIndex = 10;
        // recordsTabPage
        this.recordsTabPage.BackColor = SystemColors.Control;
        this.recordsTabPage.Controls.Add(this.recordsBanner);
        this.recordsTabPage.Controls.Add(this.infoLabel);
        this.recordsTabPage.Controls.Add(this.recordsGrid);
        this.recordsTabPage.Controls.Add(this.addButton);
        this.recordsTabPage.Controls.Add(this.editButton);
        this.recordsTabPage.Controls.Add(this.deleteButton);
        this.recordsTabPage.Controls.Add(this.countLabel);
        this.recordsTabPage.Location = new Point(4, 22);
        this.recordsTabPage.Name = "recordsTabPage";
        this.recordsTabPage.Padding = new Padding(3);
        this.recordsTabPage.Size = new Size(512, 419);
        this.recordsTabPage.TabIndex = 1;
        this.recordsTabPage.Text = ResourceStrings.GetString(1973800040);
        // recordsBanner
        this.recordsBanner.BackColor = Color.Transparent;
        this.recordsBanner.SetLineColor(Color.SteelBlue);
        this.recordsBanner.ForeColor = Color.SteelBlue;
        this.recordsBanner.Location = new Point(8, 8);
        this.recordsBanner.Name = "recordsBanner";
        this.recordsBanner.Size = new Size(496, 16);
        this.recordsBanner.TabIndex = 0;
        this.recordsBanner.Text = ResourceStrings.GetString(1973800005);
        // infoLabel
        this.infoLabel.AutoSize = true;
        this.infoLabel.Location = new Point(8, 30);
        this.infoLabel.Name = "infoLabel";
        this.infoLabel.Size = new Size(300, 13);
        this.infoLabel.TabIndex = 1;
        this.infoLabel.Text = ResourceStrings.GetString(1973800041);
        // recordsGrid
        this.recordsGrid.AllowUserToAddRows = false;
        this.recordsGrid.AllowUserToDeleteRows = false;
        this.recordsGrid.AllowUserToResizeRows = false;
        this.recordsGrid.BackgroundColor = SystemColors.Window;
        this.recordsGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.recordsGrid.Columns.AddRange(new DataGridViewColumn[] { this.payerNameColumn, this.vatNumberColumn, this.bankAccountsColumn, this.remarkColumn });
        this.recordsGrid.Location = new Point(8, 50);
        this.recordsGrid.MultiSelect = false;
        this.recordsGrid.Name = "recordsGrid";
        this.recordsGrid.ReadOnly = true;
        this.recordsGrid.RowHeadersVisible = false;
        this.recordsGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        this.recordsGrid.Size = new Size(496, 324);
        this.recordsGrid.TabIndex = 2;
        this.recordsGrid.CellDoubleClick += new DataGridViewCellEventHandler(this.recordsGrid_CellDoubleClick);
        // payerNameColumn
        this.payerNameColumn.DataPropertyName = ResourceStrings.GetString(1973704294);
        this.payerNameColumn.HeaderText = ResourceStrings.GetString(1973735526);
        this.payerNameColumn.Name = "payerNameColumn";
        this.payerNameColumn.ReadOnly = true;
        this.payerNameColumn.Width = 150;
        // vatNumberColumn
        this.vatNumberColumn.DataPropertyName = ResourceStrings.GetString(1973704201);
        this.vatNumberColumn.HeaderText = ResourceStrings.GetString(1973735459);
        this.vatNumberColumn.Name = "vatNumberColumn";
        this.vatNumberColumn.ReadOnly = true;
        this.vatNumberColumn.Width = 90;
        // bankAccountsColumn
        this.bankAccountsColumn.DataPropertyName = ResourceStrings.GetString(1973704195);
        this.bankAccountsColumn.HeaderText = ResourceStrings.GetString(1973800047);
        this.bankAccountsColumn.Name = "bankAccountsColumn";
        this.bankAccountsColumn.ReadOnly = true;
        this.bankAccountsColumn.Width = 140;
        // remarkColumn
        this.remarkColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        this.remarkColumn.DataPropertyName = ResourceStrings.GetString(1973704244);
        this.remarkColumn.HeaderText = ResourceStrings.GetString(1973800048);
        this.remarkColumn.Name = "remarkColumn";
        this.remarkColumn.ReadOnly = true;
        // addButton
        this.addButton.Location = new Point(8, 382);
        this.addButton.Name = "addButton";
        this.addButton.Size = new Size(75, 23);
        this.addButton.TabIndex = 3;
        this.addButton.Text = ResourceStrings.GetString(1973800043);
        this.addButton.UseVisualStyleBackColor = true;
        this.addButton.Click += new EventHandler(this.addButton_Click);
        // editButton
        this.editButton.Location = new Point(89, 382);
        this.editButton.Name = "editButton";
        this.editButton.Size = new Size(75, 23);
        this.editButton.TabIndex = 4;
        this.editButton.Text = ResourceStrings.GetString(1973800044);
        this.editButton.UseVisualStyleBackColor = true;
        this.editButton.Click += new EventHandler(this.editButton_Click);
        // deleteButton
        this.deleteButton.Location = new Point(170, 382);
        this.deleteButton.Name = "deleteButton";
        this.deleteButton.Size = new Size(75, 23);
        this.deleteButton.TabIndex = 5;
        this.deleteButton.Text = ResourceStrings.GetString(1973800045);
        this.deleteButton.UseVisualStyleBackColor = true;
        this.deleteButton.Click += new EventHandler(this.deleteButton_Click);
        // countLabel
        this.countLabel.Location = new Point(300, 387);
        this.countLabel.Name = "countLabel";
        this.countLabel.Size = new Size(204, 13);
        this.countLabel.TabIndex = 6;
        this.countLabel.TextAlign = ContentAlignment.MiddleRight;
        // optionsTabPage
        this.optionsTabPage.BackColor = SystemColors.Control;
        this.optionsTabPage.Controls.Add(this.optionsBanner);
        this.optionsTabPage.Controls.Add(this.mailCheckBox);
        this.optionsTabPage.Controls.Add(this.recipientTextBox);
        this.optionsTabPage.Controls.Add(this.mailAlwaysCheckBox);
        this.optionsTabPage.Controls.Add(this.accountsCheckBox);
        this.optionsTabPage.Controls.Add(this.notFoundCheckBox);
        this.optionsTabPage.Controls.Add(this.skipInvalidCheckBox);
        this.optionsTabPage.Controls.Add(this.skipResultWindowCheckBox);
        this.optionsTabPage.Location = new Point(4, 22);
        this.optionsTabPage.Name = "optionsTabPage";
        this.optionsTabPage.Padding = new Padding(3);
        this.optionsTabPage.Size = new Size(512, 419);
        this.optionsTabPage.TabIndex = 2;
        this.optionsTabPage.Text = ResourceStrings.GetString(1973800039);
        // optionsBanner
        this.optionsBanner.BackColor = Color.Transparent;
        this.optionsBanner.SetLineColor(Color.SteelBlue);
        this.optionsBanner.ForeColor = Color.SteelBlue;
        this.optionsBanner.Location = new Point(8, 8);
        this.optionsBanner.Name = "optionsBanner";
        this.optionsBanner.Size = new Size(496, 16);
        this.optionsBanner.TabIndex = 0;
        this.optionsBanner.Text = ResourceStrings.GetString(1973800031);
        // mailCheckBox
        this.mailCheckBox.AutoSize = true;
        this.mailCheckBox.Location = new Point(52, 34);
        this.mailCheckBox.Name = "mailCheckBox";
        this.mailCheckBox.Size = new Size(160, 17);
        this.mailCheckBox.TabIndex = 1;
        this.mailCheckBox.Text = ResourceStrings.GetString(1973800032);
        this.mailCheckBox.UseVisualStyleBackColor = true;
        this.mailCheckBox.CheckedChanged += new EventHandler(this.option_CheckedChanged);
        // recipientTextBox
        this.recipientTextBox.Location = new Point(230, 32);
        this.recipientTextBox.Name = "recipientTextBox";
        this.recipientTextBox.Size = new Size(266, 20);
        this.recipientTextBox.TabIndex = 2;
        // mailAlwaysCheckBox
        this.mailAlwaysCheckBox.AutoSize = true;
        this.mailAlwaysCheckBox.Location = new Point(70, 58);
        this.mailAlwaysCheckBox.Name = "mailAlwaysCheckBox";
        this.mailAlwaysCheckBox.Size = new Size(240, 17);
        this.mailAlwaysCheckBox.TabIndex = 3;
        this.mailAlwaysCheckBox.Text = ResourceStrings.GetString(1973800033);
        this.mailAlwaysCheckBox.UseVisualStyleBackColor = true;
        // accountsCheckBox
        this.accountsCheckBox.AutoSize = true;
        this.accountsCheckBox.Location = new Point(52, 92);
        this.accountsCheckBox.Name = "accountsCheckBox";
        this.accountsCheckBox.Size = new Size(206, 17);
        this.accountsCheckBox.TabIndex = 4;
        this.accountsCheckBox.Text = ResourceStrings.GetString(1973800034);
        this.accountsCheckBox.UseVisualStyleBackColor = true;
        this.accountsCheckBox.CheckedChanged += new EventHandler(this.option_CheckedChanged);
        // notFoundCheckBox
        this.notFoundCheckBox.AutoSize = true;
        this.notFoundCheckBox.Location = new Point(52, 116);
        this.notFoundCheckBox.Name = "notFoundCheckBox";
        this.notFoundCheckBox.Size = new Size(222, 17);
        this.notFoundCheckBox.TabIndex = 5;
        this.notFoundCheckBox.Text = ResourceStrings.GetString(1973800035);
        this.notFoundCheckBox.UseVisualStyleBackColor = true;
        // skipInvalidCheckBox
        this.skipInvalidCheckBox.AutoSize = true;
        this.skipInvalidCheckBox.Location = new Point(52, 140);
        this.skipInvalidCheckBox.Name = "skipInvalidCheckBox";
        this.skipInvalidCheckBox.Size = new Size(146, 17);
        this.skipInvalidCheckBox.TabIndex = 6;
        this.skipInvalidCheckBox.Text = ResourceStrings.GetString(1973800036);
        this.skipInvalidCheckBox.UseVisualStyleBackColor = true;
        // skipResultWindowCheckBox
        this.skipResultWindowCheckBox.AutoSize = true;
        this.skipResultWindowCheckBox.Location = new Point(52, 164);
        this.skipResultWindowCheckBox.Name = "skipResultWindowCheckBox";
        this.skipResultWindowCheckBox.Size = new Size(270, 17);
        this.skipResultWindowCheckBox.TabIndex = 7;
        this.skipResultWindowCheckBox.Text = ResourceStrings.GetString(1973800037);
        this.skipResultWindowCheckBox.UseVisualStyleBackColor = true;
        // RecordsForm
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(520, 470);
        this.Controls.Add(this.tabHost);
        this.Controls.Add(this.toolStrip);
        this.FormBorderStyle = FormBorderStyle.FixedSingle;
        this.Icon = (Icon)resources.GetObject("$this.Icon");
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "RecordsForm";
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = ResourceStrings.GetString(1973800003);
        this.Load += new EventHandler(this.RecordsForm_Load);
        this.Shown += new EventHandler(this.RecordsForm_Shown);
        this.KeyDown += new KeyEventHandler(this.RecordsForm_KeyDown);
        this.FormClosed += new FormClosedEventHandler(this.RecordsForm_FormClosed);
        this.toolStrip.ResumeLayout(false);
        this.toolStrip.PerformLayout();
        this.tabHost.ResumeLayout(false);
        this.overviewTabPage.ResumeLayout(false);
        this.overviewTabPage.PerformLayout();
        ((ISupportInitialize)this.iconPictureBox).EndInit();
        this.filePanel.ResumeLayout(false);
        this.filePanel.PerformLayout();
        this.databasePanel.ResumeLayout(false);
        this.databasePanel.PerformLayout();
        this.recordsTabPage.ResumeLayout(false);
        this.recordsTabPage.PerformLayout();
        ((ISupportInitialize)this.recordsGrid).EndInit();
        this.optionsTabPage.ResumeLayout(false);
        this.optionsTabPage.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
