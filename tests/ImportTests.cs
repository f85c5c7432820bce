using System;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using Xunit;

/// <summary>Import: every enabled job read from its source, checked against the register stand-in.</summary>
public class ImportTests : Sandbox
{
    private readonly RegisterServer register;

    public ImportTests()
    {
        this.register = new RegisterServer(this.WriteFile("payers.txt", Payers));
        this.Setting("REGISTER_URL", this.register.Url);
    }

    public override void Dispose()
    {
        this.register.Dispose();
        base.Dispose();
    }

    [Fact]
    public void CsvJobReportsNotFoundUnreliableAndUnpublishedAccountsWithTheCount()
    {
        AppController app = Start();
        string csv = this.WriteFile("payers.csv", "DIC;Name;Account\nCZ25596641;Zeta Unreliable s.r.o.;\n26168685;Gamma Reliable s.r.o.;999999/0100\n45274649;Delta Reliable a.s.;\n47114983;Unknown Payer;\n");
        JobSettings job = FileJob(app, "Csv", csv, FileKind.Csv, true);
        job.SetCheckAccounts(true);
        job.SetAccountColumn("3");
        job.SetValidateCodes(false);     // a header row read as data would show up as a payer not found
        Save(job);
        JobSettings disabled = FileJob(app, "Disabled", csv, FileKind.Csv, true);
        disabled.SetIsEnabled(false);
        Save(disabled);

        SpreadsheetImporter importer = Import(app);

        Assert.Equal(new[] { "Csv" }, importer.GetEntries().Select(entry => entry.GetJobName()));
        Assert.Equal(new[]
        {
            S(1973738612, "25596641", "Zeta Unreliable s.r.o."),
            S(1973738730, "26168685", "Gamma Reliable s.r.o.", "999999/0100"),
            S(1973738375, "Unknown Payer", "47114983"),
            S(1973737925, 4),
        }, Lines(JobLog(importer, "Csv")));
        Assert.True(importer.GetEntries()[0].GetHasFindings());
        Assert.False(app.GetLog().GetHasErrors());
    }

    [Fact]
    public void ExcelJobsApplyHeaderRowFilterInvalidNumbersNotFoundAndAccountRules()
    {
        AppController app = Start();
        string xlsx = Path.Combine(this.Root, "payers.xlsx");
        using (XLWorkbook book = new XLWorkbook())
        {
            IXLWorksheet sheet = book.AddWorksheet("Payers");
            object[][] rows =
            {
                new object[] { "DIC", "Name", "Accounts", "Branch" },
                new object[] { 25596641, "Zeta", string.Empty, "main" },
                new object[] { "12345678", "Invalid Co", string.Empty, "main" },
                new object[] { 60193336, "Filtered Co", string.Empty, "SKIP" },
                new object[] { "CZ 26168685", "Gamma", "19-2000145399/0800; 123 456 789/0100 ;999999/0100", "main" },
            };
            for (int r = 0; r < rows.Length; r++)
            {
                for (int c = 0; c < 4; c++)
                {
                    sheet.Cell(r + 1, c + 1).Value = XLCellValue.FromObject(rows[r][c]);
                }
            }
            book.SaveAs(xlsx);
        }
        // header row skipped, rows whose column 4 is "skip" skipped, invalid numbers skipped, accounts compared
        JobSettings strict = FileJob(app, "Strict", xlsx, FileKind.Excel, true);
        strict.SetUseFilter(true);
        strict.SetFilterColumn("4");
        strict.SetFilterValue("skip");
        strict.SetCheckAccounts(true);
        strict.SetAccountColumn("3");
        Save(strict);
        // every row read, invalid numbers asked for, not-found payers not reported
        JobSettings loose = FileJob(app, "Loose", xlsx, FileKind.Excel, false);
        loose.SetValidateCodes(false);
        loose.SetReportNotFound(false);
        Save(loose);
        JobSettings reporting = FileJob(app, "Reporting", xlsx, FileKind.Excel, false);
        reporting.SetValidateCodes(false);
        Save(reporting);

        SpreadsheetImporter importer = Import(app);

        Assert.Equal(new[]
        {
            S(1973738612, "25596641", "Zeta"),
            S(1973738730, "26168685", "Gamma", "999999/0100"),
            S(1973737925, 2),
        }, Lines(JobLog(importer, "Strict")));
        Assert.Equal(new[] { S(1973738612, "25596641", "Zeta"), S(1973737925, 5) }, Lines(JobLog(importer, "Loose")));
        Assert.Equal(new[]
        {
            S(1973738375, "Name", "DIC"),
            S(1973738612, "25596641", "Zeta"),
            S(1973738375, "Invalid Co", "12345678"),
            S(1973738375, "Filtered Co", "60193336"),
            S(1973737925, 5),
        }, Lines(JobLog(importer, "Reporting")));
    }

    [Fact]
    public void RecordsJobChecksItsOwnPayers()
    {
        AppController app = Start();
        JobSettings job = NewJob(app, "Records", ImportMode.Table);
        AddRecord(job, "Beta", "27082440", "555/0300;777/0300");
        AddRecord(job, "Delta", "45274649", string.Empty);
        AddRecord(job, "Nobody", "60193336", string.Empty);
        AddRecord(job, "Broken", "1234", string.Empty);
        job.SetCheckAccounts(true);
        Save(job);

        SpreadsheetImporter importer = Import(app);

        Assert.Equal(new[]
        {
            S(1973738612, "27082440", "Beta"),
            S(1973738730, "27082440", "Beta", "777/0300"),
            S(1973738375, "Nobody", "60193336"),
            S(1973737925, 3),
        }, Lines(JobLog(importer, "Records")));
    }

    [Fact]
    public void DatabaseJobReadsTheAccountingTablesWithStatusAndCauseFilters()
    {
        AppController app = Start();
        string folder = this.Database(
            "1|25596641|0|\n2|27082440|1|A\n3|26168685|0|B;C\n4|45274649|2|\n5|60193336|-1|\n",
            "ACT|0\nSUS|1\nBLK|2\n",
            "0|2|555/0300|\n0|2|888 / 0300|\n0|3|999/0100|\n");
        JobSettings job = NewJob(app, "Database", ImportMode.Database);
        job.SetSourceFolder(folder);
        job.SetUnit("unit1");
        job.SetFilterStatuses(true);        // only the statuses of causes ACT and SUS
        job.SetStatuses("ACT;SUS");
        job.SetFilterCauses(true);       // without the payers frozen for cause C
        job.SetCauses("C");
        job.SetExcludeCauses(true);
        job.SetCheckAccounts(true);
        Save(job);

        SpreadsheetImporter importer = Import(app);

        string[] lines = Lines(JobLog(importer, "Database"));
        Assert.Equal(new[]
        {
            S(1973738612, "25596641", "1"),
            S(1973738612, "27082440", "2"),
            S(1973738730, "27082440", "2", "888/0300"),
            S(1973737925, 2),
        }, lines);
    }

    [Fact]
    public void UnreadableSourcesAreLoggedAsErrorsAndTheirJobsSkipped()
    {
        AppController app = Start();
        string missing = Path.Combine(this.Root, "missing.csv");
        Save(FileJob(app, "Missing file", missing, FileKind.Csv, true));
        string folder = this.Database("1|25596641|0|\n", string.Empty, string.Empty);
        JobSettings database = NewJob(app, "Bad database", ImportMode.Database);
        database.SetSourceFolder(folder);
        database.SetUnit("unit1");
        Save(database);
        File.Delete(Path.Combine(folder, "mon2k.exe"));

        SpreadsheetImporter importer = Import(app);

        Assert.Empty(importer.GetEntries());
        Assert.True(app.GetLog().GetHasErrors());
        string log = app.GetLog().GetBuffer().ToString();
        Assert.Contains(S(1973712709) + S(1973737898, missing, string.Empty), log);
        Assert.Contains(S(1973712709) + S(1973738156, S(1973688220)), log);
    }
}
