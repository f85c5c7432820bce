partial class MainForm3
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm3));
        this.toolStrip = new System.Windows.Forms.ToolStrip();
        this.tsbSearch = new System.Windows.Forms.ToolStripButton();
        this.tsbValidate = new System.Windows.Forms.ToolStripButton();
        this.tsbImport = new System.Windows.Forms.ToolStripButton();
        this.tsbSettings = new System.Windows.Forms.ToolStripButton();
        this.tsbHelp = new System.Windows.Forms.ToolStripButton();
        this.tsbExit = new System.Windows.Forms.ToolStripButton();
        this.pnlVersionInfo = new System.Windows.Forms.Panel();
        this.lnkUpdate = new System.Windows.Forms.LinkLabel();
        this.lblDataSource = new System.Windows.Forms.Label();
        this.lblVersionProgram = new System.Windows.Forms.Label();
        this.bwProcessAPI = new System.ComponentModel.BackgroundWorker();
        this.tbcMain = new TabHost();
        this.tbpOverview = new System.Windows.Forms.TabPage();
        this.lblDescriptionTitle = new System.Windows.Forms.Label();
        this.lnkEmail = new System.Windows.Forms.LinkLabel();
        this.lblInstructions = new System.Windows.Forms.Label();
        this.lblInstructionsTitle = new System.Windows.Forms.Label();
        this.lblDescription = new System.Windows.Forms.Label();
        this.lblWelcome = new System.Windows.Forms.Label();
        this.lblWelcomeText = new System.Windows.Forms.Label();
        this.picLogo = new System.Windows.Forms.PictureBox();
        this.tbpEntries = new System.Windows.Forms.TabPage();
        this.tbpProcessing = new System.Windows.Forms.TabPage();
        this.lblProcessingStep = new System.Windows.Forms.Label();
        this.lnkCancel = new System.Windows.Forms.LinkLabel();
        this.lblProcessingTitle = new System.Windows.Forms.Label();
        this.pgbProcessing = new System.Windows.Forms.ProgressBar();
        this.tbpSuccess = new System.Windows.Forms.TabPage();
        this.txtConsoleData = new System.Windows.Forms.TextBox();
        this.tsResults = new System.Windows.Forms.ToolStrip();
        this.tslConsoleData = new System.Windows.Forms.ToolStripLabel();
        this.tsbLog = new System.Windows.Forms.ToolStripButton();
        this.tbpError = new System.Windows.Forms.TabPage();
        this.chkHighlightPayer = new System.Windows.Forms.CheckBox();
        this.itemDetails = new ItemDetailsView();
        this.lnkBack = new System.Windows.Forms.LinkLabel();
        this.lblSearch = new System.Windows.Forms.Label();
        this.btnSearch = new System.Windows.Forms.Button();
        this.txtSearch = new System.Windows.Forms.TextBox();
        this.bvlSearch = new BevelControl();
        this.label11 = new System.Windows.Forms.Label();
        this.lblSearchInfo = new System.Windows.Forms.Label();
        this.picError = new System.Windows.Forms.PictureBox();
        this.toolStrip.SuspendLayout();
        this.pnlVersionInfo.SuspendLayout();
        this.tbcMain.SuspendLayout();
        this.tbpOverview.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
        this.tbpProcessing.SuspendLayout();
        this.tbpSuccess.SuspendLayout();
        this.tsResults.SuspendLayout();
        this.tbpError.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.picError)).BeginInit();
        this.SuspendLayout();
        // 
        // toolStrip
        // 
        this.toolStrip.BackColor = System.Drawing.Color.Gray;
        this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.tsbSearch,
        this.tsbValidate,
        this.tsbImport,
        this.tsbSettings,
        this.tsbHelp,
        this.tsbExit});
        this.toolStrip.Location = new System.Drawing.Point(0, 0);
        this.toolStrip.Name = ResourceStrings.GetString(1973705561);
        this.toolStrip.Size = new System.Drawing.Size(774, 67);
        this.toolStrip.TabIndex = 1;
        this.toolStrip.Text = ResourceStrings.GetString(1973705556);
        // 
        // tsbSearch
        // 
        this.tsbSearch.AutoSize = false;
        this.tsbSearch.BackColor = System.Drawing.Color.Gray;
        this.tsbSearch.Font = new System.Drawing.Font(ResourceStrings.GetString(1973706134), 12F);
        this.tsbSearch.ForeColor = System.Drawing.Color.White;
        this.tsbSearch.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.GetString(1973709202))));
        this.tsbSearch.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.tsbSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.tsbSearch.Name = ResourceStrings.GetString(1973709246);
        this.tsbSearch.Size = new System.Drawing.Size(95, 64);
        this.tsbSearch.Text = ResourceStrings.GetString(1973709220);
        this.tsbSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.tsbSearch.ToolTipText = ResourceStrings.GetString(1973709381);
        this.tsbSearch.Click += new System.EventHandler(this.tsbSearch_Click);
        // 
        // tsbValidate
        // 
        this.tsbValidate.AutoSize = false;
        this.tsbValidate.BackColor = System.Drawing.Color.Gray;
        this.tsbValidate.Font = new System.Drawing.Font(ResourceStrings.GetString(1973706134), 12F);
        this.tsbValidate.ForeColor = System.Drawing.Color.White;
        this.tsbValidate.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.GetString(1973709368))));
        this.tsbValidate.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.tsbValidate.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.tsbValidate.Name = ResourceStrings.GetString(1973709349);
        this.tsbValidate.Size = new System.Drawing.Size(160, 64);
        this.tsbValidate.Text = ResourceStrings.GetString(1973709512);
        this.tsbValidate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.tsbValidate.ToolTipText = ResourceStrings.GetString(1973709556);
        this.tsbValidate.Click += new System.EventHandler(this.tsbValidate_Click);
        // 
        // tsbImport
        // 
        this.tsbImport.AutoSize = false;
        this.tsbImport.BackColor = System.Drawing.Color.Gray;
        this.tsbImport.Font = new System.Drawing.Font(ResourceStrings.GetString(1973706134), 12F);
        this.tsbImport.ForeColor = System.Drawing.Color.White;
        this.tsbImport.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.GetString(1973709488))));
        this.tsbImport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.tsbImport.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.tsbImport.Name = ResourceStrings.GetString(1973709660);
        this.tsbImport.Size = new System.Drawing.Size(105, 64);
        this.tsbImport.Text = ResourceStrings.GetString(1973709634);
        this.tsbImport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.tsbImport.ToolTipText = ResourceStrings.GetString(1973709686);
        this.tsbImport.Click += new System.EventHandler(this.tsbImport_Click);
        // 
        // tsbSettings
        // 
        this.tsbSettings.AutoSize = false;
        this.tsbSettings.BackColor = System.Drawing.Color.Gray;
        this.tsbSettings.Font = new System.Drawing.Font(ResourceStrings.GetString(1973706134), 12F);
        this.tsbSettings.ForeColor = System.Drawing.Color.White;
        this.tsbSettings.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.GetString(1973709771))));
        this.tsbSettings.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.tsbSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.tsbSettings.Name = ResourceStrings.GetString(1973709811);
        this.tsbSettings.Size = new System.Drawing.Size(95, 64);
        this.tsbSettings.Text = ResourceStrings.GetString(1973709797);
        this.tsbSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.tsbSettings.ToolTipText = ResourceStrings.GetString(1973709717);
        this.tsbSettings.Click += new System.EventHandler(this.tsbSettings_Click);
        // 
        // tsbHelp
        // 
        this.tsbHelp.AutoSize = false;
        this.tsbHelp.BackColor = System.Drawing.Color.Gray;
        this.tsbHelp.Font = new System.Drawing.Font(ResourceStrings.GetString(1973706134), 12F);
        this.tsbHelp.ForeColor = System.Drawing.Color.White;
        this.tsbHelp.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.GetString(1973709748))));
        this.tsbHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.tsbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.tsbHelp.Name = ResourceStrings.GetString(1973709912);
        this.tsbHelp.Size = new System.Drawing.Size(95, 64);
        this.tsbHelp.Text = ResourceStrings.GetString(1973709910);
        this.tsbHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.tsbHelp.ToolTipText = ResourceStrings.GetString(1973709951);
        this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
        // 
        // tsbExit
        // 
        this.tsbExit.AutoSize = false;
        this.tsbExit.BackColor = System.Drawing.Color.Gray;
        this.tsbExit.Font = new System.Drawing.Font(ResourceStrings.GetString(1973706134), 12F);
        this.tsbExit.ForeColor = System.Drawing.Color.White;
        this.tsbExit.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.GetString(1973709844))));
        this.tsbExit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.tsbExit.Name = ResourceStrings.GetString(1973709880);
        this.tsbExit.Size = new System.Drawing.Size(95, 64);
        this.tsbExit.Text = ResourceStrings.GetString(1973709878);
        this.tsbExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.tsbExit.ToolTipText = ResourceStrings.GetString(1973709858);
        this.tsbExit.Click += new System.EventHandler(this.tsbExit_Click);
        // 
        // pnlVersionInfo
        // 
        this.pnlVersionInfo.BackColor = System.Drawing.Color.Gray;
        this.pnlVersionInfo.Controls.Add(this.lnkUpdate);
        this.pnlVersionInfo.Controls.Add(this.lblDataSource);
        this.pnlVersionInfo.Controls.Add(this.lblVersionProgram);
        this.pnlVersionInfo.Location = new System.Drawing.Point(666, 0);
        this.pnlVersionInfo.Name = ResourceStrings.GetString(1973710023);
        this.pnlVersionInfo.Size = new System.Drawing.Size(105, 66);
        this.pnlVersionInfo.TabIndex = 4;
        // 
        // lnkUpdate
        // 
        this.lnkUpdate.ActiveLinkColor = System.Drawing.SystemColors.ActiveCaption;
        this.lnkUpdate.AutoSize = true;
        this.lnkUpdate.Font = new System.Drawing.Font(ResourceStrings.GetString(1973706134), 9F);
        this.lnkUpdate.LinkColor = System.Drawing.Color.Gold;
        this.lnkUpdate.Location = new System.Drawing.Point(1, 46);
        this.lnkUpdate.Name = ResourceStrings.GetString(1973710058);
        this.lnkUpdate.Size = new System.Drawing.Size(93, 15);
        this.lnkUpdate.TabIndex = 2;
        this.lnkUpdate.TabStop = true;
        this.lnkUpdate.Text = ResourceStrings.GetString(1973709969);
        this.lnkUpdate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkUpdate_LinkClicked);
        // 
        // lblDataSource
        // 
        this.lblDataSource.AutoSize = true;
        this.lblDataSource.Font = new System.Drawing.Font(ResourceStrings.GetString(1973706134), 9F);
        this.lblDataSource.ForeColor = System.Drawing.Color.Gainsboro;
        this.lblDataSource.Location = new System.Drawing.Point(1, 26);
        this.lblDataSource.Name = ResourceStrings.GetString(1973709959);
        this.lblDataSource.Size = new System.Drawing.Size(91, 15);
        this.lblDataSource.TabIndex = 1;
        this.lblDataSource.Text = ResourceStrings.GetString(1973709985);
        // 
        // lblVersionProgram
        // 
        this.lblVersionProgram.AutoSize = true;
        this.lblVersionProgram.Font = new System.Drawing.Font(ResourceStrings.GetString(1973706134), 9F);
        this.lblVersionProgram.ForeColor = System.Drawing.Color.Gainsboro;
        this.lblVersionProgram.Location = new System.Drawing.Point(1, 6);
        this.lblVersionProgram.Name = ResourceStrings.GetString(1973714483);
        this.lblVersionProgram.Size = new System.Drawing.Size(13, 15);
        this.lblVersionProgram.TabIndex = 0;
        this.lblVersionProgram.Text = ResourceStrings.GetString(1973701113);
        // 
        // bwProcessAPI
        // 
        this.bwProcessAPI.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwProcessAPI_DoWork);
        this.bwProcessAPI.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwProcessAPI_RunWorkerCompleted);
        // 
        // tbcMain
        // 
        this.tbcMain.Controls.Add(this.tbpOverview);
        this.tbcMain.Controls.Add(this.tbpEntries);
        this.tbcMain.Controls.Add(this.tbpProcessing);
        this.tbcMain.Controls.Add(this.tbpSuccess);
        this.tbcMain.Controls.Add(this.tbpError);
        this.tbcMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tbcMain.ItemSize = new System.Drawing.Size(83, 1);
        this.tbcMain.Location = new System.Drawing.Point(0, 67);
        this.tbcMain.Name = ResourceStrings.GetString(1973705652);
        this.tbcMain.SetPageIndex(0);
        this.tbcMain.SetTabsVisible(false);
        this.tbcMain.Size = new System.Drawing.Size(774, 500);
        this.tbcMain.TabIndex = 3;
        // 
        // tbpOverview
        // 
        this.tbpOverview.BackColor = System.Drawing.Color.DimGray;
        this.tbpOverview.Controls.Add(this.lblDescriptionTitle);
        this.tbpOverview.Controls.Add(this.lnkEmail);
        this.tbpOverview.Controls.Add(this.lblInstructions);
        this.tbpOverview.Controls.Add(this.lblInstructionsTitle);
        this.tbpOverview.Controls.Add(this.lblDescription);
        this.tbpOverview.Controls.Add(this.lblWelcome);
        this.tbpOverview.Controls.Add(this.lblWelcomeText);
        this.tbpOverview.Controls.Add(this.picLogo);
        this.tbpOverview.Location = new System.Drawing.Point(4, 5);
        this.tbpOverview.Name = ResourceStrings.GetString(1973710167);
        this.tbpOverview.Padding = new System.Windows.Forms.Padding(3);
        this.tbpOverview.Size = new System.Drawing.Size(766, 491);
        this.tbpOverview.TabIndex = 0;
        this.tbpOverview.Text = ResourceStrings.GetString(1973710167);
        // 
        // lblDescriptionTitle
        // 
        this.lblDescriptionTitle.AutoSize = true;
        this.lblDescriptionTitle.Font = new System.Drawing.Font(ResourceStrings.GetString(1973710202), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.lblDescriptionTitle.ForeColor = System.Drawing.Color.Gainsboro;
        this.lblDescriptionTitle.Location = new System.Drawing.Point(8, 62);
        this.lblDescriptionTitle.Name = ResourceStrings.GetString(1973702044);
        this.lblDescriptionTitle.Size = new System.Drawing.Size(381, 18);
        this.lblDescriptionTitle.TabIndex = 7;
        this.lblDescriptionTitle.Text = ResourceStrings.GetString(1973710184);
        // 
        // lnkEmail
        // 
        this.lnkEmail.ActiveLinkColor = System.Drawing.Color.White;
        this.lnkEmail.AutoSize = true;
        this.lnkEmail.Font = new System.Drawing.Font(ResourceStrings.GetString(1973706134), 12F);
        this.lnkEmail.ForeColor = System.Drawing.Color.Gainsboro;
        this.lnkEmail.LinkColor = System.Drawing.Color.Gainsboro;
        this.lnkEmail.Location = new System.Drawing.Point(337, 419);
        this.lnkEmail.Name = ResourceStrings.GetString(1973710138);
        this.lnkEmail.Size = new System.Drawing.Size(412, 20);
        this.lnkEmail.TabIndex = 6;
        this.lnkEmail.TabStop = true;
        this.lnkEmail.Text = ResourceStrings.GetString(1973710117);
        this.lnkEmail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkEmail_LinkClicked);
        // 
        // lblInstructions
        // 
        this.lblInstructions.Font = new System.Drawing.Font(ResourceStrings.GetString(1973710202), 12F);
        this.lblInstructions.ForeColor = System.Drawing.Color.Gainsboro;
        this.lblInstructions.Location = new System.Drawing.Point(8, 252);
        this.lblInstructions.Name = ResourceStrings.GetString(1973702234);
        this.lblInstructions.Size = new System.Drawing.Size(745, 153);
        this.lblInstructions.TabIndex = 5;
        this.lblInstructions.Text = resources.GetString(ResourceStrings.GetString(1973710248));
        // 
        // lblInstructionsTitle
        // 
        this.lblInstructionsTitle.AutoSize = true;
        this.lblInstructionsTitle.Font = new System.Drawing.Font(ResourceStrings.GetString(1973710202), 12F, System.Drawing.FontStyle.Bold);
        this.lblInstructionsTitle.ForeColor = System.Drawing.Color.Gainsboro;
        this.lblInstructionsTitle.Location = new System.Drawing.Point(8, 230);
        this.lblInstructionsTitle.Name = ResourceStrings.GetString(1973702311);
        this.lblInstructionsTitle.Size = new System.Drawing.Size(192, 18);
        this.lblInstructionsTitle.TabIndex = 4;
        this.lblInstructionsTitle.Text = ResourceStrings.GetString(1973710426);
        // 
        // lblDescription
        // 
        this.lblDescription.Font = new System.Drawing.Font(ResourceStrings.GetString(1973710202), 12F);
        this.lblDescription.ForeColor = System.Drawing.Color.Gainsboro;
        this.lblDescription.Location = new System.Drawing.Point(8, 84);
        this.lblDescription.Name = ResourceStrings.GetString(1973702529);
        this.lblDescription.Size = new System.Drawing.Size(745, 132);
        this.lblDescription.TabIndex = 3;
        this.lblDescription.Text = resources.GetString(ResourceStrings.GetString(1973710443));
        // 
        // lblWelcome
        // 
        this.lblWelcome.AutoSize = true;
        this.lblWelcome.Font = new System.Drawing.Font(ResourceStrings.GetString(1973710202), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.lblWelcome.ForeColor = System.Drawing.Color.Gainsboro;
        this.lblWelcome.Location = new System.Drawing.Point(60, 10);
        this.lblWelcome.Name = ResourceStrings.GetString(1973702562);
        this.lblWelcome.Size = new System.Drawing.Size(191, 18);
        this.lblWelcome.TabIndex = 2;
        this.lblWelcome.Text = ResourceStrings.GetString(1973710365);
        // 
        // lblWelcomeText
        // 
        this.lblWelcomeText.Font = new System.Drawing.Font(ResourceStrings.GetString(1973710202), 12F);
        this.lblWelcomeText.ForeColor = System.Drawing.Color.Gainsboro;
        this.lblWelcomeText.Location = new System.Drawing.Point(60, 32);
        this.lblWelcomeText.Name = ResourceStrings.GetString(1973698606);
        this.lblWelcomeText.Size = new System.Drawing.Size(693, 22);
        this.lblWelcomeText.TabIndex = 1;
        this.lblWelcomeText.Text = ResourceStrings.GetString(1973710393);
        // 
        // picLogo
        // 
        this.picLogo.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.GetString(1973710502))));
        this.picLogo.Location = new System.Drawing.Point(8, 10);
        this.picLogo.Name = ResourceStrings.GetString(1973710659);
        this.picLogo.Size = new System.Drawing.Size(48, 48);
        this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.picLogo.TabIndex = 0;
        this.picLogo.TabStop = false;
        // 
        // tbpEntries
        // 
        this.tbpEntries.BackColor = System.Drawing.Color.DimGray;
        this.tbpEntries.Location = new System.Drawing.Point(4, 5);
        this.tbpEntries.Name = ResourceStrings.GetString(1973710710);
        this.tbpEntries.Padding = new System.Windows.Forms.Padding(3);
        this.tbpEntries.Size = new System.Drawing.Size(766, 491);
        this.tbpEntries.TabIndex = 1;
        this.tbpEntries.Text = ResourceStrings.GetString(1973710710);
        // 
        // tbpProcessing
        // 
        this.tbpProcessing.BackColor = System.Drawing.Color.DimGray;
        this.tbpProcessing.Controls.Add(this.lblProcessingStep);
        this.tbpProcessing.Controls.Add(this.lnkCancel);
        this.tbpProcessing.Controls.Add(this.lblProcessingTitle);
        this.tbpProcessing.Controls.Add(this.pgbProcessing);
        this.tbpProcessing.Location = new System.Drawing.Point(4, 5);
        this.tbpProcessing.Name = ResourceStrings.GetString(1973710692);
        this.tbpProcessing.Size = new System.Drawing.Size(766, 491);
        this.tbpProcessing.TabIndex = 2;
        this.tbpProcessing.Text = ResourceStrings.GetString(1973710692);
        // 
        // lblProcessingStep
        // 
        this.lblProcessingStep.Font = new System.Drawing.Font(ResourceStrings.GetString(1973710202), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.lblProcessingStep.ForeColor = System.Drawing.Color.DarkGray;
        this.lblProcessingStep.Location = new System.Drawing.Point(3, 320);
        this.lblProcessingStep.Name = ResourceStrings.GetString(1973710615);
        this.lblProcessingStep.Size = new System.Drawing.Size(760, 18);
        this.lblProcessingStep.TabIndex = 10;
        this.lblProcessingStep.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lnkCancel
        // 
        this.lnkCancel.ActiveLinkColor = System.Drawing.Color.White;
        this.lnkCancel.AutoSize = true;
        this.lnkCancel.Font = new System.Drawing.Font(ResourceStrings.GetString(1973706134), 12F);
        this.lnkCancel.ForeColor = System.Drawing.Color.Gainsboro;
        this.lnkCancel.LinkColor = System.Drawing.Color.Gainsboro;
        this.lnkCancel.Location = new System.Drawing.Point(343, 239);
        this.lnkCancel.Name = ResourceStrings.GetString(1973710650);
        this.lnkCancel.Size = new System.Drawing.Size(62, 20);
        this.lnkCancel.TabIndex = 9;
        this.lnkCancel.TabStop = true;
        this.lnkCancel.Text = ResourceStrings.GetString(1973710629);
        this.lnkCancel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkCancel_LinkClicked);
        // 
        // lblProcessingTitle
        // 
        this.lblProcessingTitle.Font = new System.Drawing.Font(ResourceStrings.GetString(1973710202), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.lblProcessingTitle.ForeColor = System.Drawing.Color.Gainsboro;
        this.lblProcessingTitle.Location = new System.Drawing.Point(3, 198);
        this.lblProcessingTitle.Name = ResourceStrings.GetString(1973710794);
        this.lblProcessingTitle.Size = new System.Drawing.Size(760, 18);
        this.lblProcessingTitle.TabIndex = 8;
        this.lblProcessingTitle.Text = ResourceStrings.GetString(1973710837);
        this.lblProcessingTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // pgbProcessing
        // 
        this.pgbProcessing.Enabled = false;
        this.pgbProcessing.Location = new System.Drawing.Point(195, 222);
        this.pgbProcessing.Name = ResourceStrings.GetString(1973710782);
        this.pgbProcessing.Size = new System.Drawing.Size(371, 10);
        this.pgbProcessing.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
        this.pgbProcessing.TabIndex = 0;
        // 
        // tbpSuccess
        // 
        this.tbpSuccess.BackColor = System.Drawing.Color.White;
        this.tbpSuccess.Controls.Add(this.txtConsoleData);
        this.tbpSuccess.Controls.Add(this.tsResults);
        this.tbpSuccess.Location = new System.Drawing.Point(4, 5);
        this.tbpSuccess.Name = ResourceStrings.GetString(1973710753);
        this.tbpSuccess.Size = new System.Drawing.Size(766, 491);
        this.tbpSuccess.TabIndex = 3;
        this.tbpSuccess.Text = ResourceStrings.GetString(1973710753);
        this.tbpSuccess.UseVisualStyleBackColor = true;
        // 
        // txtConsoleData
        // 
        this.txtConsoleData.Dock = System.Windows.Forms.DockStyle.Fill;
        this.txtConsoleData.Location = new System.Drawing.Point(0, 25);
        this.txtConsoleData.Multiline = true;
        this.txtConsoleData.Name = ResourceStrings.GetString(1973706832);
        this.txtConsoleData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.txtConsoleData.Size = new System.Drawing.Size(766, 466);
        this.txtConsoleData.TabIndex = 0;
        // 
        // tsResults
        // 
        this.tsResults.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.tslConsoleData,
        this.tsbLog});
        this.tsResults.Location = new System.Drawing.Point(0, 0);
        this.tsResults.Name = ResourceStrings.GetString(1973706819);
        this.tsResults.Size = new System.Drawing.Size(766, 25);
        this.tsResults.TabIndex = 1;
        this.tsResults.Text = ResourceStrings.GetString(1973705556);
        // 
        // tslConsoleData
        // 
        this.tslConsoleData.Font = new System.Drawing.Font(ResourceStrings.GetString(1973706866), 9F, System.Drawing.FontStyle.Bold);
        this.tslConsoleData.Name = ResourceStrings.GetString(1973706851);
        this.tslConsoleData.Size = new System.Drawing.Size(15, 22);
        this.tslConsoleData.Text = ResourceStrings.GetString(1973701113);
        // 
        // tsbLog
        // 
        this.tsbLog.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.tsbLog.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.GetString(1973706752))));
        this.tsbLog.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.tsbLog.Name = ResourceStrings.GetString(1973706790);
        this.tsbLog.Size = new System.Drawing.Size(144, 22);
        this.tsbLog.Text = ResourceStrings.GetString(1973706950);
        this.tsbLog.Click += new System.EventHandler(this.tsbLog_Click);
        // 
        // tbpError
        // 
        this.tbpError.BackColor = System.Drawing.Color.DimGray;
        this.tbpError.Controls.Add(this.chkHighlightPayer);
        this.tbpError.Controls.Add(this.itemDetails);
        this.tbpError.Controls.Add(this.lnkBack);
        this.tbpError.Controls.Add(this.lblSearch);
        this.tbpError.Controls.Add(this.btnSearch);
        this.tbpError.Controls.Add(this.txtSearch);
        this.tbpError.Controls.Add(this.bvlSearch);
        this.tbpError.Controls.Add(this.label11);
        this.tbpError.Controls.Add(this.lblSearchInfo);
        this.tbpError.Controls.Add(this.picError);
        this.tbpError.Location = new System.Drawing.Point(4, 5);
        this.tbpError.Name = ResourceStrings.GetString(1973706891);
        this.tbpError.Size = new System.Drawing.Size(766, 491);
        this.tbpError.TabIndex = 4;
        this.tbpError.Text = ResourceStrings.GetString(1973706891);
        // 
        // chkHighlightPayer
        // 
        this.chkHighlightPayer.AutoSize = true;
        this.chkHighlightPayer.Font = new System.Drawing.Font(ResourceStrings.GetString(1973710202), 12F);
        this.chkHighlightPayer.ForeColor = System.Drawing.Color.Gainsboro;
        this.chkHighlightPayer.Location = new System.Drawing.Point(195, 104);
        this.chkHighlightPayer.Name = ResourceStrings.GetString(1973706942);
        this.chkHighlightPayer.Size = new System.Drawing.Size(436, 22);
        this.chkHighlightPayer.TabIndex = 12;
        this.chkHighlightPayer.Text = ResourceStrings.GetString(1973707100);
        this.chkHighlightPayer.UseVisualStyleBackColor = true;
        // 
        // itemDetails
        // 
        this.itemDetails.BackColor = System.Drawing.Color.DimGray;
        this.itemDetails.SetContext(null);
        this.itemDetails.SetItem(null);
        this.itemDetails.Location = new System.Drawing.Point(8, 136);
        this.itemDetails.Name = ResourceStrings.GetString(1973707049);
        this.itemDetails.Size = new System.Drawing.Size(750, 293);
        this.itemDetails.TabIndex = 11;
        // 
        // lnkBack
        // 
        this.lnkBack.ActiveLinkColor = System.Drawing.Color.Gainsboro;
        this.lnkBack.AutoSize = true;
        this.lnkBack.Font = new System.Drawing.Font(ResourceStrings.GetString(1973706134), 12F);
        this.lnkBack.LinkColor = System.Drawing.Color.Gainsboro;
        this.lnkBack.Location = new System.Drawing.Point(588, 438);
        this.lnkBack.Name = ResourceStrings.GetString(1973707218);
        this.lnkBack.Size = new System.Drawing.Size(165, 20);
        this.lnkBack.TabIndex = 10;
        this.lnkBack.TabStop = true;
        this.lnkBack.Text = ResourceStrings.GetString(1973706950);
        this.lnkBack.VisitedLinkColor = System.Drawing.Color.Gainsboro;
        this.lnkBack.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkBack_LinkClicked);
        // 
        // lblSearch
        // 
        this.lblSearch.Font = new System.Drawing.Font(ResourceStrings.GetString(1973710202), 12F);
        this.lblSearch.ForeColor = System.Drawing.Color.Gainsboro;
        this.lblSearch.Location = new System.Drawing.Point(153, 72);
        this.lblSearch.Name = ResourceStrings.GetString(1973707241);
        this.lblSearch.Size = new System.Drawing.Size(38, 22);
        this.lblSearch.TabIndex = 9;
        this.lblSearch.Text = ResourceStrings.GetString(1973706659);
        // 
        // btnSearch
        // 
        this.btnSearch.Font = new System.Drawing.Font(ResourceStrings.GetString(1973710202), 12F);
        this.btnSearch.Location = new System.Drawing.Point(476, 65);
        this.btnSearch.Name = ResourceStrings.GetString(1973707239);
        this.btnSearch.Size = new System.Drawing.Size(114, 33);
        this.btnSearch.TabIndex = 8;
        this.btnSearch.Text = ResourceStrings.GetString(1973707138);
        this.btnSearch.UseVisualStyleBackColor = true;
        this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
        // 
        // txtSearch
        // 
        this.txtSearch.BackColor = System.Drawing.Color.DimGray;
        this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.txtSearch.Font = new System.Drawing.Font(ResourceStrings.GetString(1973710202), 12F);
        this.txtSearch.ForeColor = System.Drawing.Color.Gainsboro;
        this.txtSearch.Location = new System.Drawing.Point(198, 72);
        this.txtSearch.Name = ResourceStrings.GetString(1973707191);
        this.txtSearch.Size = new System.Drawing.Size(273, 20);
        this.txtSearch.TabIndex = 6;
        this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
        // 
        // bvlSearch
        // 
        this.bvlSearch.SetBevelStyle(BevelStyle.Lowered);
        this.bvlSearch.SetShape(BevelKind.Box);
        this.bvlSearch.ForeColor = System.Drawing.Color.Gainsboro;
        this.bvlSearch.SetHighlightColor(System.Drawing.Color.Gainsboro);
        this.bvlSearch.Location = new System.Drawing.Point(195, 65);
        this.bvlSearch.Name = ResourceStrings.GetString(1973700900);
        this.bvlSearch.SetShadowColor(System.Drawing.Color.Gainsboro);
        this.bvlSearch.Size = new System.Drawing.Size(279, 33);
        this.bvlSearch.TabIndex = 7;
        this.bvlSearch.Text = ResourceStrings.GetString(1973700900);
        // 
        // label11
        // 
        this.label11.AutoSize = true;
        this.label11.Font = new System.Drawing.Font(ResourceStrings.GetString(1973710202), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.label11.ForeColor = System.Drawing.Color.Gainsboro;
        this.label11.Location = new System.Drawing.Point(60, 10);
        this.label11.Name = ResourceStrings.GetString(1973701779);
        this.label11.Size = new System.Drawing.Size(218, 18);
        this.label11.TabIndex = 5;
        this.label11.Text = ResourceStrings.GetString(1973707359);
        // 
        // lblSearchInfo
        // 
        this.lblSearchInfo.Font = new System.Drawing.Font(ResourceStrings.GetString(1973710202), 12F);
        this.lblSearchInfo.ForeColor = System.Drawing.Color.Gainsboro;
        this.lblSearchInfo.Location = new System.Drawing.Point(60, 32);
        this.lblSearchInfo.Name = ResourceStrings.GetString(1973713879);
        this.lblSearchInfo.Size = new System.Drawing.Size(693, 22);
        this.lblSearchInfo.TabIndex = 4;
        this.lblSearchInfo.Text = ResourceStrings.GetString(1973707362);
        // 
        // picError
        // 
        this.picError.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.GetString(1973707399))));
        this.picError.Location = new System.Drawing.Point(8, 10);
        this.picError.Name = ResourceStrings.GetString(1973707428);
        this.picError.Size = new System.Drawing.Size(32, 32);
        this.picError.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.picError.TabIndex = 3;
        this.picError.TabStop = false;
        // 
        // MainForm3
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.DimGray;
        this.ClientSize = new System.Drawing.Size(774, 567);
        this.Controls.Add(this.pnlVersionInfo);
        this.Controls.Add(this.tbcMain);
        this.Controls.Add(this.toolStrip);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(ResourceStrings.GetString(1973704704))));
        this.MaximizeBox = false;
        this.Name = ResourceStrings.GetString(1973707599);
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = ResourceStrings.GetString(1973701113);
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm3_FormClosed);
        this.Load += new System.EventHandler(this.MainForm3_Load);
        this.toolStrip.ResumeLayout(false);
        this.toolStrip.PerformLayout();
        this.pnlVersionInfo.ResumeLayout(false);
        this.pnlVersionInfo.PerformLayout();
        this.tbcMain.ResumeLayout(false);
        this.tbpOverview.ResumeLayout(false);
        this.tbpOverview.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
        this.tbpProcessing.ResumeLayout(false);
        this.tbpProcessing.PerformLayout();
        this.tbpSuccess.ResumeLayout(false);
        this.tbpSuccess.PerformLayout();
        this.tsResults.ResumeLayout(false);
        this.tsResults.PerformLayout();
        this.tbpError.ResumeLayout(false);
        this.tbpError.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.picError)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.ToolStrip toolStrip;
    private System.Windows.Forms.ToolStripButton tsbExit;
    private System.Windows.Forms.ToolStripButton tsbSettings;
    private System.Windows.Forms.ToolStripButton tsbHelp;
    private System.Windows.Forms.ToolStripButton tsbImport;
    private System.Windows.Forms.ToolStripButton tsbValidate;
    private TabHost tbcMain;
    private System.Windows.Forms.TabPage tbpOverview;
    private System.Windows.Forms.TabPage tbpEntries;
    private System.Windows.Forms.Panel pnlVersionInfo;
    private System.Windows.Forms.Label lblDataSource;
    private System.Windows.Forms.Label lblVersionProgram;
    private System.Windows.Forms.Label lblWelcomeText;
    private System.Windows.Forms.PictureBox picLogo;
    private System.Windows.Forms.Label lblWelcome;
    private System.Windows.Forms.Label lblInstructions;
    private System.Windows.Forms.Label lblInstructionsTitle;
    private System.Windows.Forms.Label lblDescription;
    private System.Windows.Forms.LinkLabel lnkEmail;
    private System.Windows.Forms.Label lblDescriptionTitle;
    private System.ComponentModel.BackgroundWorker bwProcessAPI;
    private System.Windows.Forms.TabPage tbpProcessing;
    private System.Windows.Forms.Label lblProcessingTitle;
    private System.Windows.Forms.ProgressBar pgbProcessing;
    private System.Windows.Forms.TabPage tbpSuccess;
    private System.Windows.Forms.TextBox txtConsoleData;
    private System.Windows.Forms.ToolStrip tsResults;
    private System.Windows.Forms.ToolStripLabel tslConsoleData;
    private System.Windows.Forms.ToolStripButton tsbLog;
    private System.Windows.Forms.LinkLabel lnkCancel;
    private System.Windows.Forms.ToolStripButton tsbSearch;
    private System.Windows.Forms.TabPage tbpError;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.Label lblSearchInfo;
    private System.Windows.Forms.PictureBox picError;
    private System.Windows.Forms.TextBox txtSearch;
    private BevelControl bvlSearch;
    private System.Windows.Forms.Button btnSearch;
    private System.Windows.Forms.Label lblSearch;
    private System.Windows.Forms.LinkLabel lnkBack;
    private ItemDetailsView itemDetails;
    private System.Windows.Forms.CheckBox chkHighlightPayer;
    private System.Windows.Forms.LinkLabel lnkUpdate;
    private System.Windows.Forms.Label lblProcessingStep;
}
