/*
 * Imports the selected jobs and checks each job's codes against a lookup. A collect pass reads
 * codes into the shared codes list from a spreadsheet, a stored table or a table built by
 * TableBuilder. LoadStep.Load then fetches results for those codes. A check pass re-reads the same
 * source and compares each row with those results, writing findings to the job's log. Each job
 * that completes is added to the entries list and triggers a mail notification.
 */
using System;
using System.Collections.Generic;
using System.Data;

internal sealed partial class SpreadsheetImporter
{
    private AppController       host;
    private EntryPresenter      presenter;
    private LoadStep            loadStep;
    private List<JobSettings>   entries;
    /// <summary>
    /// Holds the codes gathered by the collect pass and handed to LoadStep.Load. ImportJob replaces
    /// the list for each job, so codes never carry over from one job to the next.
    /// </summary>
    private List<string>        codes = new List<string>();

    public SpreadsheetImporter(AppController host, EntryPresenter presenter, LoadStep loadStep)
    {
        this.SetHost(host);
        this.SetPresenter(presenter);
        this.SetLoadStep(loadStep);
        this.SetEntries(new List<JobSettings>());
    }

    public AppController GetHost() => this.host;

    public void SetHost(AppController value)
    {
        this.host = value;
    }

    public EntryPresenter GetPresenter() => this.presenter;

    public void SetPresenter(EntryPresenter value)
    {
        this.presenter = value;
    }

    public LoadStep GetLoadStep() => this.loadStep;

    public void SetLoadStep(LoadStep value)
    {
        this.loadStep = value;
    }

    public List<JobSettings> GetEntries() => this.entries;

    public void SetEntries(List<JobSettings> value)
    {
        this.entries = value;
    }

    public bool ImportAll()
    {
        DataRow row = default;
        bool result = false;
        // License mode 1 stops the whole import with a logged error and a false result before any
        // row is read.
        if (this.GetHost().GetLicenseMode() == 1)
        {
            this.GetHost().GetLog().WriteEntry(ResourceStrings.GetString(1973692090), LogLevel.Error);
            return result;
        }
        // Only rows of the presenter's bound table whose boolean column is true are imported, each
        // by its Guid column. A failing job is logged inside ImportJob; it does not stop the loop
        // or change the true result.
        foreach (DataRow current in (this.GetPresenter().GetBindings().DataSource as DataTable).Rows)
        {
            row = current;
            if ((bool)row[ResourceStrings.GetString(1973698054)])
            {
                this.ImportJob((Guid)row[ResourceStrings.GetString(1973704303)]);
            }
        }
        result = true;
        return result;
    }

    private bool ImportJob(Guid jobId)
    {
        bool result = false;
        this.codes = new List<string>();
        JobSettings job = new JobSettings(this.GetHost());

        // If the job's saved state cannot be loaded, the id and the job's error message are logged
        // and nothing else runs.
        if (!job.LoadState(jobId))
        {
            this.GetHost().GetLog().WriteEntry(string.Format(ResourceStrings.GetString(1973692327), (object)jobId.ToString(), (object)job.GetErrorMessage()), LogLevel.Error);
            return result;
        }

        if (this.GetHost().GetLicenseMode() == 2)
        {
            DateTime expiry = this.GetHost().GetTrialExpiry();
            // Both dates become whole day numbers by truncating their OA date values, so the time
            // of day is dropped. For example, an expiry of 110.6 truncates to 110, and with today
            // at 100, daysLeft is 10.
            int expiryDay = (int)expiry.ToOADate();
            DateTime today = DateTime.Now.Date;
            int daysLeft = expiryDay - (int)today.ToOADate();
            if (daysLeft < 30)
            {
                // The notice is added only when fewer than 30 days are left. Below 5, one word is
                // used for exactly 1 and another for every other value, including zero and
                // negatives. Values from 5 to 29 keep the default word.
                string dayWord = ResourceStrings.GetString(1973737528);
                if (daysLeft < 5)
                {
                    dayWord = daysLeft == 1 ? ResourceStrings.GetString(1973737527) : ResourceStrings.GetString(1973737505);
                }
                job.GetLog().AppendLine();
                job.GetLog().AppendLine(string.Format(ResourceStrings.GetString(1973737691), (object)daysLeft.ToString(), (object)dayWord).ToUpper());
                job.GetLog().AppendLine();
            }
        }

        if (this.GetHost().GetLicenseMode() == 2)
        {
            string error = string.Empty;
            // In license mode 2, each job passes through TrialLimiter with the installation id and
            // a file under the common application data folder. If the call returns false, its
            // error is logged and the job is dropped before any reading.
            if (!TrialLimiter.IncrementCounter(this.GetHost().GetInstallationId(), Utilities.DataHelper.AppendSeparator(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)) + ResourceStrings.GetString(1973737786), 100, out error))
            {
                this.GetHost().GetLog().WriteEntry(string.Format(ResourceStrings.GetString(1973692327), (object)jobId.ToString(), (object)error), LogLevel.Error);
                return result;
            }
        }
        // The count starts at zero, and CheckEntry adds one for each code it examines; the total
        // is logged after the switch.
        job.SetCheckedCount(0);
        switch (job.GetSourceKind())
        {
        case ImportMode.File:
            // The check pass must follow Load, because CheckEntry looks up each code in LoadStep's
            // results. Any step returning false abandons the job without adding it to the entries
            // or sending mail.
            if (!this.ReadSpreadsheet(job, ImportPass.Collect))
                return result;
            if (!this.GetLoadStep().Load(this.codes, true))
                return result;
            if (!this.ReadSpreadsheet(job, ImportPass.Check))
                return result;
            break;
        case ImportMode.Table:
            if (!this.ReadTable(job, job.GetRecordTable(), ImportPass.Collect))
                return result;
            if (!this.GetLoadStep().Load(this.codes, true))
                return result;
            if (!this.ReadTable(job, job.GetRecordTable(), ImportPass.Check))
                return result;
            break;
        case ImportMode.Database:
            DataTable table = (DataTable)null;
            if (!this.BuildTable(job, ref table))
                return result;
            if (!this.ReadTable(job, table, ImportPass.Collect))
                return result;
            if (!this.GetLoadStep().Load(this.codes, true))
                return result;
            if (!this.ReadTable(job, table, ImportPass.Check))
                return result;
            break;
        }

        job.GetLog().AppendLine();
        job.GetLog().AppendLine(string.Format(ResourceStrings.GetString(1973737925), (object)job.GetCheckedCount().ToString()));
        this.GetEntries().Add(job);
        MailNotifier notifier = new MailNotifier(this.GetHost(), job);
        notifier.SendNotification();
        result = true;
        return result;
    }

    private bool ReadSpreadsheet(JobSettings job, ImportPass pass)
    {
        bool result = false;
        FlexCel.XlsAdapter.XlsFile workbook = new FlexCel.XlsAdapter.XlsFile();

        if (job.GetFileFormat() == FileKind.Csv)
        {
            try
            {
                // Text files are opened with a semicolon separator and the system default
                // encoding; other formats are opened by path alone. An open failure logs the path
                // and the message, then ends the pass.
                workbook.Open(job.GetFilePath(), FlexCel.Core.TFileFormats.Text, ';', 1, 1, (FlexCel.Core.ColumnImportType[])null, System.Text.Encoding.Default, true);
            }
            catch (Exception ex)
            {
                this.GetHost().GetLog().WriteEntry(string.Format(ResourceStrings.GetString(1973737898), (object)job.GetFilePath(), (object)ex.Message), LogLevel.Error);
                return result;
            }
        }
        else
        {
            try
            {
                workbook.Open(job.GetFilePath());
            }
            catch (Exception ex)
            {
                this.GetHost().GetLog().WriteEntry(string.Format(ResourceStrings.GetString(1973737898), (object)job.GetFilePath(), (object)ex.Message), LogLevel.Error);
                return result;
            }
        }

        int firstRow = job.GetHasHeader() ? 2 : 1;
        int row = firstRow;
        int rowCount = workbook.RowCount;
        int codeColumn = Convert.ToInt32(job.GetCodeColumn());
        int nameColumn = Convert.ToInt32(job.GetNameColumn());
        int archiveColumn = 0;

        // The account column is read only when accounts are checked in the check pass. In the
        // collect pass, archive stays empty.
        if (pass == ImportPass.Check && job.GetCheckAccounts())
        {
            archiveColumn = Convert.ToInt32(job.GetAccountColumn());
        }

        int filterColumn = 0;

        if (job.GetUseFilter())
        {
            filterColumn = Convert.ToInt32(job.GetFilterColumn());
        }

        string code = string.Empty;
        string name = string.Empty;
        string archive = string.Empty;

        do
        {
            try
            {
                code = CellReader.ReadCellText(workbook, row, codeColumn);
                name = CellReader.ReadCellText(workbook, row, nameColumn);

                if (pass == ImportPass.Check && job.GetCheckAccounts())
                {
                    archive = CellReader.ReadCellText(workbook, row, archiveColumn);
                }

                // Rows whose filter cell equals the filter value are skipped, with case ignored
                // through ToUpper. In a do-while loop, continue jumps to the row <= rowCount test,
                // so the loop still stops after the last row.
                if (job.GetUseFilter() && CellReader.ReadCellText(workbook, row, filterColumn).ToUpper() == job.GetFilterValue().ToUpper())
                {
                    ++row;
                    continue;
                }
            }
            catch (Exception ex)
            {
                // Any read error logs the file, the row number and the message, then ends the pass
                // with false.
                this.GetHost().GetLog().WriteEntry(string.Format(ResourceStrings.GetString(1973738035), (object)job.GetFilePath(), (object)row.ToString(), (object)ex.Message), LogLevel.Error);
                workbook = (FlexCel.XlsAdapter.XlsFile)null;
                return result;
            }

            code = Utilities.DataHelper.Normalize(code);

            // A code that is empty after Normalize is skipped without being counted. So is a code
            // that fails IsValid when validation is on.
            if (string.IsNullOrEmpty(code))
            {
                ++row;
            }
            else if (job.GetValidateCodes() && !Utilities.DataHelper.IsValid(code))
            {
                ++row;
            }
            else
            {
                if (pass == ImportPass.Collect)
                {
                    this.codes.Add(code);
                }
                else if (!this.CheckEntry(job, code, name, archive))
                {
                    workbook = (FlexCel.XlsAdapter.XlsFile)null;
                    return result;
                }

                ++row;
            }
        } while (row <= rowCount);

        workbook = (FlexCel.XlsAdapter.XlsFile)null;
        result = true;
        return result;
    }

    private bool BuildTable(JobSettings job, ref DataTable table)
    {
        bool result = false;
        // Adds four columns: a Guid, then three strings whose names match the columns ReadTable
        // reads for code, name and accounts.
        table = new DataTable();
        table.Columns.Add(ResourceStrings.GetString(1973704303), typeof (Guid));
        table.Columns.Add(ResourceStrings.GetString(1973704201), typeof (string));
        table.Columns.Add(ResourceStrings.GetString(1973704294), typeof (string));
        table.Columns.Add(ResourceStrings.GetString(1973704195), typeof (string));
        TableBuilder builder = new TableBuilder(this.GetHost(), job, table);

        if (!builder.RunBuild())
        {
            this.GetHost().GetLog().WriteEntry(string.Format(ResourceStrings.GetString(1973738156), (object)builder.GetErrorMessage()), LogLevel.Error);
            return result;
        }

        result = true;
        return result;
    }

    private bool ReadTable(JobSettings job, DataTable table, ImportPass pass)
    {
        bool result = false;
        string code = string.Empty;
        string name = string.Empty;
        string archive = string.Empty;

        foreach (DataRow row in table.Rows)
        {
            code = row[ResourceStrings.GetString(1973704201)].ToString();
            name = row[ResourceStrings.GetString(1973704294)].ToString();
            archive = row[ResourceStrings.GetString(1973704195)].ToString();
            // Only the code is normalized; the name and account text go to CheckEntry as stored. A
            // DBNull cell becomes an empty string through ToString.
            code = Utilities.DataHelper.Normalize(code);

            if (!string.IsNullOrEmpty(code) && (!job.GetValidateCodes() || Utilities.DataHelper.IsValid(code)))
            {
                if (pass == ImportPass.Collect)
                {
                    this.codes.Add(code);
                }
                else if (!this.CheckEntry(job, code, name, archive))
                {
                    return result;
                }
            }
        }

        result = true;
        return result;
    }

    private bool CheckEntry(JobSettings job, string code, string name, string archiveList)
    {
        string key = Utilities.DataHelper.Normalize(code);
        job.SetCheckedCount(job.GetCheckedCount() + 1);

        if (!this.GetLoadStep().GetResults().ContainsKey(key))
        {
            job.GetLog().AppendLine(string.Format(ResourceStrings.GetString(1973738245), (object)key));
            return true;
        }

        string record = this.GetLoadStep().GetResults()[key];
        string status = LoadStep.GetField(ResourceStrings.GetString(1973738466), record);

        // This status ends the check for the code. It is logged only when the job asks for
        // not-found reports, and it does not set findings.
        if (status == ResourceStrings.GetString(1973738397))
        {
            if (job.GetReportNotFound())
            {
                job.GetLog().AppendLine(string.Format(ResourceStrings.GetString(1973738375), (object)name, (object)code));
            }
            return true;
        }

        // This status uses the same resource id that ItemDetailsView tests for its orange status.
        // It logs the code and marks the job as having findings, and the account checks still run
        // afterwards.
        if (status == ResourceStrings.GetString(1973738381))
        {
            job.GetLog().AppendLine(string.Format(ResourceStrings.GetString(1973738612), (object)code, (object)name));
            job.SetHasFindings(true);
        }

        if (job.GetCheckAccounts())
        {
            string archive = LoadStep.GetField(ResourceStrings.GetString(1973738739), record);
            string item = string.Empty;
            // The row's account list is split on a resource separator, with empty pieces dropped.
            // Each piece missing from the record's archive field is logged and marks the job as
            // having findings.
            string[] items = archiveList.Split(new string[1] { ResourceStrings.GetString(1973689685) }, StringSplitOptions.RemoveEmptyEntries);

            for (int index = 0; index < items.Length; ++index)
            {
                item = items[index];
                if (!this.IsListed(ref item, archive))
                {
                    job.GetLog().AppendLine(string.Format(ResourceStrings.GetString(1973738730), (object)code, (object)name, (object)item));
                    job.SetHasFindings(true);
                }
            }
        }

        return true;
    }

    /// <summary>
    /// item is passed by ref, so the stripped, upper-cased form is what CheckEntry logs for a
    /// missing account. The test is a substring search for the item placed into a resource format
    /// string.
    /// </summary>
    private bool IsListed(ref string item, string archive)
    {
        bool result = false;
        item = item.Replace(ResourceStrings.GetString(1973703058), string.Empty);
        item = item.ToUpper();

        if (archive.Contains(string.Format(ResourceStrings.GetString(1973738811), (object)item)))
        {
            result = true;
        }

        return result;
    }
}
