using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

internal sealed partial class MainForm3 : Form
{
    private WorkState workState;
    private EntryPresenter entryPresenter;
    private AppController session;

    public MainForm3()
    {
        InitializeComponent();
        toolStrip.Renderer = new ToolStripProfessionalRenderer(new GrayColorTable());
        tsResults.Renderer = new ToolStripProfessionalRenderer(new GrayColorTable());
    }

    public AppController GetSession()
    {
        return session;
    }

    public void SetSession(AppController value)
    {
        session = value;
    }

    private bool StartUp()
    {
        bool result = false;
        this.Text = GetSession().GetAppTitle();
        lblVersionProgram.Text = string.Format(ResourceStrings.GetString(1973712640), GetSession().GetVersion());
        GetSession().ShowStatus(ResourceStrings.GetString(1973712688), false);
        if (!GetSession().EnsurePath(GetSession().GetDataPath()))
        {
            return result;
        }
        if (!GetSession().EnsurePath(GetSession().GetJobsFolder()))
        {
            return result;
        }
        if (!GetSession().EnsurePath(GetSession().GetLogPath()))
        {
            return result;
        }
        GetSession().SetLog(new ActivityLog(GetSession().GetLogPath()));
        if (GetSession().IsUnattended())
        {
            GetSession().GetLog().WriteEntry(string.Format(ResourceStrings.GetString(1973712843), GetSession().GetAppTitle(), DateTime.Now.ToString()).ToUpper(), LogLevel.Info);
        }
        else
        {
            GetSession().GetLog().WriteEntry(string.Format(ResourceStrings.GetString(1973900005), GetSession().GetAppTitle(), GetSession().GetVersion(), DateTime.Now.ToString()), LogLevel.Info);
        }
        GetSession().SetSettings(new ConnectionSettings(GetSession()));
        if (!GetSession().GetSettings().LoadSettings())
        {
            return result;
        }
        if (GetSession().IsUnattended())
        {
            GetSession().GetSettings().SetShowOverview(false);
        }
        UpdateChecker checker = new UpdateChecker(GetSession());
        GetSession().SetUpdateAvailable(checker.CheckForUpdate(true));
        UpdateToolbar();
        ShowPage(GetDefaultPage());
        GetSession().HideStatus();
        Application.DoEvents();
        if (GetSession().IsUnattended())
        {
            tsbImport.PerformClick();
        }
        result = true;
        return result;
    }

    private void MainForm3_Load(object sender, EventArgs e)
    {
        if (!StartUp())
        {
            Close();
        }
    }

    private void tsbExit_Click(object sender, EventArgs e)
    {
        ExitApplication();
    }

    private void ExitApplication()
    {
        CloseForm();
    }

    private void MainForm3_FormClosed(object sender, FormClosedEventArgs e)
    {
        DeleteTempFiles();
    }

    private void CloseForm()
    {
        Close();
    }

    private void DeleteTempFiles()
    {
        foreach (string file in GetSession().GetTemporaryFiles())
        {
            try
            {
                File.Delete(file);
            }
            catch
            {
            }
        }
    }

    private void UpdateToolbar()
    {
        tsbValidate.Visible = !GetSession().GetSettings().GetShowOverview();
        tsbImport.Visible = !GetSession().GetSettings().GetShowOverview();
        tsbSettings.Visible = !GetSession().GetSettings().GetShowOverview();
        lnkUpdate.Visible = GetSession().IsUpdateAvailable();
    }

    private void tsbValidate_Click(object sender, EventArgs e)
    {
        StartCheck();
    }

    private void StartCheck()
    {
        ShowPage(PageState.Processing);
        workState = new WorkState(WorkKind.Check);
        bwProcessAPI.RunWorkerAsync();
    }

    private void bwProcessAPI_DoWork(object sender, DoWorkEventArgs e)
    {
        GetSession().SetAborted(false);
        GetSession().GetLog().SetHasErrors(false);
        UpdateChecker checker = new UpdateChecker(GetSession());
        GetSession().SetUpdateAvailable(checker.CheckForUpdate(false));
        workState.SetLoadStep(new LoadStep(GetSession()));
        workState.GetLoadStep().AddStatusHandler(new EventHandler(LoadStep_StatusChanged));
        switch (workState.GetKind())
        {
            case WorkKind.Check:
                if (!workState.GetLoadStep().RunAll())
                {
                    GetSession().SetAborted(true);
                    return;
                }
                break;
            case WorkKind.Import:
                workState.SetImporter(new SpreadsheetImporter(GetSession(), entryPresenter, workState.GetLoadStep()));
                if (!workState.GetImporter().ImportAll())
                {
                    GetSession().SetAborted(true);
                    return;
                }
                break;
            case WorkKind.Lookup:
                if (!workState.GetLoadStep().Run(workState.GetReport()))
                {
                    GetSession().SetAborted(true);
                }
                break;
        }
    }

    private void LoadStep_StatusChanged(object sender, EventArgs e)
    {
        if (InvokeRequired)
        {
            BeginInvoke(new EventHandler(LoadStep_StatusChanged), sender, e);
            return;
        }
        lblProcessingStep.Text = workState.GetLoadStep().GetStatusText();
    }

    private void bwProcessAPI_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        if (e.Error != null)
        {
            GetSession().GetLog().WriteEntry(e.Error.Message, LogLevel.Error);
            GetSession().SetAborted(true);
        }
        UpdateToolbar();
        if (GetSession().GetLog().GetHasErrors())
        {
            txtConsoleData.Text = GetSession().GetLog().GetBuffer().ToString();
            tslConsoleData.Text = ResourceStrings.GetString(1973712873);
            tslConsoleData.ForeColor = Color.Red;
            ShowPage(PageState.Results);
            txtConsoleData.SelectionStart = txtConsoleData.Text.Length - 1;
            txtConsoleData.ScrollToCaret();
        }
        if (GetCurrentPage() != PageState.Results)
        {
            ShowPage(GetDefaultPage());
        }
        if (GetSession().IsAborted())
        {
            if (GetSession().IsUnattended())
            {
                CloseForm();
                return;
            }
            else
            {
                return;
            }
        }
        switch (workState.GetKind())
        {
            case WorkKind.Check:
                ResultViewer viewer = new ResultViewer(GetSession(), workState.GetLoadStep().GetResults());
                viewer.ShowResults();
                break;
            case WorkKind.Import:
                foreach (JobSettings job in workState.GetImporter().GetEntries())
                {
                    if (!GetSession().IsUnattended() || !job.GetSkipResultWindow())
                    {
                        if (GetSession().IsInteractive())
                        {
                            MailNotifier notifier = new MailNotifier(GetSession(), job);
                            notifier.ShowResult();
                        }
                    }
                }
                break;
            case WorkKind.Lookup:
                ShowPage(PageState.SearchResult);
                break;
        }
        if (GetSession().IsUnattended())
        {
            CloseForm();
        }
    }

    private void ShowPage(PageState state)
    {
        pgbProcessing.Style = ProgressBarStyle.Continuous;
        SetToolbarEnabled(true);
        switch (state)
        {
            case PageState.Overview:
                tbcMain.ShowPage(tbpOverview);
                return;
            case PageState.Entries:
                tbcMain.ShowPage(tbpEntries);
                if (entryPresenter == null)
                {
                    entryPresenter = new EntryPresenter(GetSession());
                    entryPresenter.AddChangedHandler(new EventHandler(EntryPresenter_Changed));
                    entryPresenter.ShowInParent(tbpEntries);
                }
                return;
            case PageState.Processing:
                SetToolbarEnabled(false);
                pgbProcessing.Style = ProgressBarStyle.Marquee;
                lblProcessingStep.Text = string.Empty;
                tbcMain.ShowPage(tbpProcessing);
                return;
            case PageState.Results:
                tsResults.Visible = true;
                tbcMain.ShowPage(tbpSuccess);
                return;
            case PageState.Search:
            case PageState.SearchResult:
                if (state == PageState.SearchResult)
                {
                    itemDetails.Bind(GetSession(), workState.GetReport());
                    itemDetails.Visible = true;
                }
                else
                {
                    txtSearch.Text = string.Empty;
                    chkHighlightPayer.Checked = GetSession().GetSettings().GetHighlightPayer();
                    itemDetails.Visible = false;
                }
                tbcMain.ShowPage(tbpError);
                return;
        }
    }

    private void SetToolbarEnabled(bool enabled)
    {
        foreach (ToolStripItem item in toolStrip.Items)
        {
            if (item is ToolStripButton)
            {
                item.Enabled = enabled;
            }
        }
    }

    private void EntryPresenter_Changed(object sender, EventArgs e)
    {
        UpdateToolbar();
        ShowPage(GetDefaultPage());
    }

    private void tsbLog_Click(object sender, EventArgs e)
    {
        ShowDefaultPage();
    }

    private void ShowDefaultPage()
    {
        ShowPage(GetDefaultPage());
    }

    private PageState GetDefaultPage()
    {
        if (!GetSession().GetSettings().GetShowOverview())
        {
            return PageState.Entries;
        }
        return PageState.Overview;
    }

    private PageState GetCurrentPage()
    {
        if (tbcMain.GetCurrentPage() == tbpOverview)
        {
            return PageState.Overview;
        }
        if (tbcMain.GetCurrentPage() == tbpProcessing)
        {
            return PageState.Processing;
        }
        if (tbcMain.GetCurrentPage() == tbpSuccess)
        {
            return PageState.Results;
        }
        return PageState.Entries;
    }

    private void lnkCancel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        GetSession().SetAborted(true);
    }

    private void lnkEmail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        ContinueFromOverview();
    }

    private void ContinueFromOverview()
    {
        GetSession().GetSettings().SetShowOverview(false);
        GetSession().GetSettings().SaveSettings();
        UpdateToolbar();
        ShowPage(GetDefaultPage());
    }

    private void tsbImport_Click(object sender, EventArgs e)
    {
        StartImport();
    }

    private void StartImport()
    {
        if (entryPresenter.GetBindings().Count < 1)
        {
            if (GetSession().IsUnattended())
            {
                CloseForm();
            }
            GetSession().ShowError(ResourceStrings.GetString(1973712800));
            return;
        }
        ShowPage(PageState.Processing);
        workState = new WorkState(WorkKind.Import);
        bwProcessAPI.RunWorkerAsync();
    }

    private void tsbSettings_Click(object sender, EventArgs e)
    {
        EditSettings();
    }

    private void EditSettings()
    {
        GetSession().GetSettings().EditSettings();
    }

    private void tsbSearch_Click(object sender, EventArgs e)
    {
        ShowSearchPage();
    }

    private void ShowSearchPage()
    {
        ShowPage(PageState.Search);
    }

    private void lnkBack_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        GoBack();
    }

    private void GoBack()
    {
        ShowPage(GetDefaultPage());
    }

    private void btnSearch_Click(object sender, EventArgs e)
    {
        StartLookup();
    }

    private void StartLookup()
    {
        if (string.IsNullOrEmpty(txtSearch.Text))
        {
            GetSession().ShowError(ResourceStrings.GetString(1973709011));
            txtSearch.Select();
            return;
        }
        ShowPage(PageState.Processing);
        GetSession().GetSettings().SetHighlightPayer(chkHighlightPayer.Checked);
        GetSession().GetSettings().SaveSettings();
        workState = new WorkState(WorkKind.Lookup);
        workState.SetReport(new ReportInfo());
        workState.GetReport().VatNumber = txtSearch.Text;
        bwProcessAPI.RunWorkerAsync();
    }

    private void txtSearch_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            e.SuppressKeyPress = true;
            btnSearch.PerformClick();
        }
    }

    private void tsbHelp_Click(object sender, EventArgs e)
    {
        ShowHelp();
    }

    private void ShowHelp()
    {
        Help.ShowHelp(this, GetSession().GetHelpFile(), ResourceStrings.GetString(1973709040));
    }

    private void lnkUpdate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        InstallUpdate();
    }

    private void InstallUpdate()
    {
        if (GetSession().ShowMessage(ResourceStrings.GetString(1973709027), ResourceStrings.GetString(1973709286), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
        {
            return;
        }
        GetSession().StartUpdate();
        CloseForm();
    }

    internal sealed partial class WorkState
    {
        private LoadStep loadStep;
        private SpreadsheetImporter importer;
        private WorkKind kind;
        private ReportInfo report;

        public WorkState(WorkKind kind)
        {
            this.kind = kind;
        }

        public WorkKind GetKind()
        {
            return kind;
        }

        public LoadStep GetLoadStep()
        {
            return loadStep;
        }

        public void SetLoadStep(LoadStep value)
        {
            loadStep = value;
        }

        public SpreadsheetImporter GetImporter()
        {
            return importer;
        }

        public void SetImporter(SpreadsheetImporter value)
        {
            importer = value;
        }

        public ReportInfo GetReport()
        {
            return report;
        }

        public void SetReport(ReportInfo value)
        {
            report = value;
        }
    }
}
