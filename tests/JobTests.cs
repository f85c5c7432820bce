using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;

/// <summary>Job files, the job editor's rules, the job list and the column picker's preview.</summary>
public class JobTests : Sandbox
{
    private static string Snapshot(JobSettings job)
    {
        object[] values =
        {
            job.GetJobName(), job.GetSourceKind(), job.GetIsEnabled(), job.GetFileFormat(), job.GetFilePath(), job.GetHasHeader(),
            job.GetCodeColumn(), job.GetNameColumn(), job.GetCheckAccounts(), job.GetAccountColumn(), job.GetUseFilter(),
            job.GetFilterColumn(), job.GetFilterValue(), job.GetSourceFolder(), job.GetUnit(), job.GetFilterStatuses(),
            job.GetStatuses(), job.GetExcludeStatuses(), job.GetFilterCauses(), job.GetCauses(), job.GetExcludeCauses(),
            job.GetDeliveryChannel(), job.GetRecipient(), job.GetMailAlways(), job.GetReportNotFound(), job.GetValidateCodes(),
            job.GetSkipResultWindow(),
        };
        IEnumerable<string> records = job.GetRecordTable().Rows.Cast<DataRow>().Select(row => string.Join("|", row.ItemArray));
        return string.Join(";", values) + "\n" + string.Join("\n", records);
    }

    [Fact]
    public void JobsOfEachSourceKindSurviveSaveLoadAndTheEditorAndAreListedByName()
    {
        AppController app = Start();
        JobSettings database = NewJob(app, "C database", ImportMode.Database);
        database.SetSourceFolder(this.Database(string.Empty, string.Empty, string.Empty));
        database.SetUnit("unit1");
        database.SetFilterStatuses(true);
        database.SetStatuses("ACT;SUS");
        database.SetExcludeStatuses(true);
        database.SetFilterCauses(true);
        database.SetCauses("B");
        database.SetExcludeCauses(true);
        database.SetDeliveryChannel(DeliveryChannel.邮件);
        database.SetRecipient("boss@example.com");

        JobSettings records = NewJob(app, "A records", ImportMode.Table);
        AddRecord(records, "Zeta", "25596641", string.Empty);
        AddRecord(records, "Beta", "27082440", "555/0300;777/0300");
        AddRecord(records, "Gamma", "26168685", "19-2000145399/0800");
        records.SetValidateCodes(false);
        records.SetReportNotFound(false);
        records.SetSkipResultWindow(false);

        JobSettings file = FileJob(app, "B file", "/data/payers.csv", FileKind.Csv, false);
        file.SetIsEnabled(false);
        file.SetCheckAccounts(true);
        file.SetAccountColumn("3");
        file.SetUseFilter(true);
        file.SetFilterColumn("4");
        file.SetFilterValue("closed");
        file.SetDeliveryChannel(DeliveryChannel.邮件);
        file.SetRecipient("clerk@example.com");
        file.SetMailAlways(false);

        foreach (JobSettings job in new[] { database, records, file })
        {
            Save(job);
            JobSettings loaded = new JobSettings(app);
            Assert.True(loaded.LoadState(job.GetJobId()), loaded.GetErrorMessage());
            Assert.Equal(Snapshot(job), Snapshot(loaded));

            // the editor shows every field as saved and stores each one from its controls
            JobSettings edited = new JobSettings(app);
            edited.SetJobId(job.GetJobId());
            using (RecordsForm editor = new RecordsForm())
            {
                editor.SetPresenter(loaded);
                editor.Show();
                editor.SetPresenter(edited);
                Call(editor, "StoreControls");
            }
            Save(edited);
            edited = new JobSettings(app);
            Assert.True(edited.LoadState(job.GetJobId()), edited.GetErrorMessage());
            Assert.Equal(Snapshot(job), Snapshot(edited));
        }
        Assert.Equal(3, records.GetRecordTable().Rows.Count);

        EntryPresenter list = new EntryPresenter(app);
        Assert.True(list.LoadEntries(Guid.Empty));
        Assert.Equal(new[] { "A records:True", "B file:False", "C database:True" },
            list.GetBindings().Cast<DataRowView>().Select(row => row["name"] + ":" + row[S(1973698054)]));

        Assert.True(file.DeleteFiles());
        Assert.False(File.Exists(file.GetConfigPath()) || File.Exists(file.GetDataPath()));
        list.LoadEntries(Guid.Empty);
        Assert.Equal(2, list.GetBindings().Count);
    }

    [Fact]
    public void SaveRefusesEachMissingOrInvalidValueWithItsMessageAndWritesNothing()
    {
        AppController app = Start();
        string folder = this.Database(string.Empty, string.Empty, string.Empty);
        Func<JobSettings> valid = () =>
        {
            JobSettings job = FileJob(app, "Job", "/data/payers.csv", FileKind.Csv, true);
            job.SetDeliveryChannel(DeliveryChannel.邮件);
            job.SetRecipient("boss@example.com");
            return job;
        };
        var cases = new List<Tuple<Action<JobSettings>, int>>
        {
            Tuple.Create<Action<JobSettings>, int>(j => j.SetJobName(string.Empty), 1973695770),
            Tuple.Create<Action<JobSettings>, int>(j => j.SetFilePath(string.Empty), 1973695800),
            Tuple.Create<Action<JobSettings>, int>(j => j.SetCodeColumn(string.Empty), 1973695969),
            Tuple.Create<Action<JobSettings>, int>(j => j.SetNameColumn(string.Empty), 1973695910),
            Tuple.Create<Action<JobSettings>, int>(j => j.SetCheckAccounts(true), 1973696001),
            Tuple.Create<Action<JobSettings>, int>(j => j.SetUseFilter(true), 1973696238),
            Tuple.Create<Action<JobSettings>, int>(j => j.SetCodeColumn("A"), 1973696351),
            Tuple.Create<Action<JobSettings>, int>(j => j.SetNameColumn("B"), 1973696260),
            Tuple.Create<Action<JobSettings>, int>(j => { j.SetCheckAccounts(true); j.SetAccountColumn("C"); }, 1973696415),
            Tuple.Create<Action<JobSettings>, int>(j => { j.SetUseFilter(true); j.SetFilterColumn("D"); }, 1973692524),
            Tuple.Create<Action<JobSettings>, int>(j => j.SetSourceKind(ImportMode.Database), 1973692621),
            Tuple.Create<Action<JobSettings>, int>(j => { j.SetSourceKind(ImportMode.Database); j.SetSourceFolder(this.Root); }, 1973692580),
            Tuple.Create<Action<JobSettings>, int>(j => { j.SetSourceKind(ImportMode.Database); j.SetSourceFolder(folder); }, 1973692731),
            Tuple.Create<Action<JobSettings>, int>(j => j.SetRecipient(string.Empty), 1973692895),
            Tuple.Create<Action<JobSettings>, int>(j => j.SetRecipient("boss.example.com"), 1973692800),
            Tuple.Create<Action<JobSettings>, int>(j => j.SetRecipient("boss@example"), 1973692800),
        };
        foreach (var item in cases)
        {
            JobSettings job = valid();
            item.Item1(job);
            Assert.False(job.SaveState());
            Assert.Equal(S(item.Item2), job.GetErrorMessage());
        }
        Assert.Empty(Directory.GetFiles(app.GetJobsFolder()));

        // a payer record needs its name (key) and VAT number (label)
        RecordEditor record = new RecordEditor();
        record.Context = app;
        record.Row = valid().GetRecordTable().NewRow();
        record.ResetData();
        record.VatNumber = "25596641";
        Assert.False(record.SaveToRow());
        Assert.Equal(S(1973704328), record.ErrorText);
        record.PayerName = "Zeta";
        record.VatNumber = string.Empty;
        Assert.False(record.SaveToRow());
        Assert.Equal(S(1973704374), record.ErrorText);

        Save(valid());
    }

    [Fact]
    public void ColumnPickerPreviewsTheFirstFiveRowsOfCsvAndExcelFiles()
    {
        AppController app = Start();
        string csv = this.WriteFile("payers.csv", "DIC;Name;Accounts\n25596641;Zeta;\n27082440;Beta;555/0300\n26168685;Gamma;\n45274649;Delta;\n47114983;Omega;\n60193336;Sigma;\n");
        string xlsx = Path.Combine(this.Root, "payers.xlsx");
        using (XLWorkbook book = new XLWorkbook())
        {
            IXLWorksheet sheet = book.AddWorksheet("Payers");
            sheet.Cell(1, 1).Value = "DIC";
            sheet.Cell(1, 4).Value = "Branch";
            sheet.Cell(2, 1).Value = 25596641;
            sheet.Cell(2, 2).Value = "Zeta";
            book.SaveAs(xlsx);
        }

        ImportModel model = new ImportModel();
        model.SetSession(app);
        model.SetMode(FileKind.Csv);
        model.SetFilePath(csv);
        Assert.True((bool)Call(model, "PrepareData"), model.GetErrorMessage());
        Assert.Equal(5, model.GetTable().Rows.Count);
        Assert.Equal(3, model.GetTable().Columns.Count);
        Assert.Equal(new object[] { "DIC", "Name", "Accounts" }, model.GetTable().Rows[0].ItemArray);
        Assert.Equal(new object[] { "45274649", "Delta", string.Empty }, model.GetTable().Rows[4].ItemArray);

        model.SetMode(FileKind.Excel);
        model.SetFilePath(xlsx);
        Assert.True((bool)Call(model, "PrepareData"), model.GetErrorMessage());
        Assert.Equal(new object[] { "DIC", string.Empty, string.Empty, "Branch" }, model.GetTable().Rows[0].ItemArray);
        Assert.Equal(new object[] { "25596641", "Zeta", string.Empty, string.Empty }, model.GetTable().Rows[1].ItemArray);
        Assert.Equal(2, model.GetTable().Rows.Count);

        model.SetFilePath(Path.Combine(this.Root, "missing.xlsx"));
        Assert.False((bool)Call(model, "PrepareData"));
        Assert.Contains("missing.xlsx", model.GetErrorMessage());
    }
}
