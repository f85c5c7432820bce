using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using ClosedXML.Excel;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>Check (list of unreliable payers), Search (one payer) and the register client's failures.</summary>
public class RegisterTests : Sandbox
{
    [Fact]
    public void CheckListsTheUnreliablePayersSortedByNameWithDateAndCount()
    {
        using (RegisterServer register = new RegisterServer(this.WriteFile("payers.txt", Payers)))
        {
            this.Setting("REGISTER_URL", register.Url);
            AppController app = Start();
            LoadStep step = new LoadStep(app);
            Assert.True(step.RunAll());

            using (TForm form = new TForm())
            {
                form.SetResult(new ResultViewer(app, step.GetResults()));
                form.Show();
                DataGridView grid = Get<lcdgv.LCGrid>(form, "DataGridMainGrid").dgwMain;
                IEnumerable<string> rows = grid.Rows.Cast<DataGridViewRow>().Where(row => !row.IsNewRow).Select(row =>
                {
                    DataRowView item = (DataRowView)row.DataBoundItem;
                    return string.Join(" | ", item[S(1973704201)], item[S(1973735636)], item[S(1973735502)], ((DateTime)item[S(1973735616)]).ToString("yyyy-MM-dd"));
                });
                Assert.Equal(new[]
                {
                    "27082440 | Beta Unreliable a.s. | Side 2, 60200 Brno | 2016-02-02",
                    "25596641 | Zeta Unreliable s.r.o. | Main 1, 11000 Praha | 2015-06-01",
                }, rows);
                Assert.Equal(S(1973735559, DateTime.Now.ToString("dd.MM.yyyy")), Get<Label>(form, "LBLNM").Text);
                Assert.Equal(S(1973735778, 2), Get<Label>(form, "LBLIM").Text);

                // Export: the grid into a copy of the shipped template, as TForm.CellsExportExcel does
                string copy = this.WriteFile("export.xlsx", string.Empty);
                File.Copy(Path.Combine(OutputFolder, "Resources", S(1973736479)), copy, true);
                DataGridViewExporter exporter = new DataGridViewExporter();
                Assert.True(exporter.ExportToExcel(grid, copy, 1, 1, 1, true, S(1973736463), S(1973736454)), exporter.GetErrorMessage());
                using (XLWorkbook book = new XLWorkbook(copy))
                {
                    IXLWorksheet sheet = book.Worksheet(1);
                    Assert.Equal(S(1973736454), sheet.Name);
                    Assert.Equal(new[] { S(1973735459), S(1973735526), S(1973735502), S(1973735655) }, Enumerable.Range(1, 4).Select(col => sheet.Cell(1, col).GetString()));
                    Assert.Equal(new[] { "27082440", "Beta Unreliable a.s." }, new[] { sheet.Cell(2, 1).GetString(), sheet.Cell(2, 2).GetString() });
                    Assert.Equal("25596641", sheet.Cell(3, 1).GetString());
                    Assert.Equal(new DateTime(2016, 2, 2), sheet.Cell(2, 4).GetDateTime());
                    Assert.Equal(XLDataType.DateTime, sheet.Cell(3, 4).DataType);
                }

                // a summed column: its total under the rows, a number, counted afresh by each export
                DataGridView counts = new DataGridView { AllowUserToAddRows = false };
                counts.Columns.Add("Count", "Count");
                counts.Rows.Add((object)2);
                counts.Rows.Add((object)3);
                exporter.AddSummedColumn("Count");
                Assert.True(exporter.ExportToExcel(counts, copy, 1, 1, 1, false, null, null), exporter.GetErrorMessage());
                Assert.True(exporter.ExportToExcel(counts, copy, 1, 1, 1, false, null, null), exporter.GetErrorMessage());
                using (XLWorkbook book = new XLWorkbook(copy))
                {
                    Assert.Equal(XLDataType.Number, book.Worksheet(1).Cell(4, 1).DataType);
                    Assert.Equal(5, book.Worksheet(1).Cell(4, 1).GetDouble());
                }
            }
        }
    }

    [Fact]
    public void SearchPageShowsReliableUnreliableAndUnknownPayersAndSavesItsCheckBox()
    {
        using (RegisterServer register = new RegisterServer(this.WriteFile("payers.txt", Payers)))
        {
            this.Setting("REGISTER_URL", register.Url);
            AppController app = new AppController();
            MainForm3 form = new MainForm3();
            form.SetSession(app);
            form.Show();
            Get<ToolStripButton>(form, "tsbSearch").PerformClick();
            TabHost tabs = Get<TabHost>(form, "tbcMain");
            TabPage page = Get<TabPage>(form, "tbpError");
            Assert.Same(page, tabs.GetCurrentPage());
            CheckBox highlight = Get<CheckBox>(form, "chkHighlightPayer");
            Assert.True(highlight.Checked);
            highlight.Checked = false;

            ItemDetailsView details = Get<ItemDetailsView>(form, "itemDetails");
            Func<string, string[]> lookup = text =>
            {
                Get<TextBox>(form, "txtSearch").Text = text;
                Get<Button>(form, "btnSearch").PerformClick();
                Assert.Same(Get<TabPage>(form, "tbpProcessing"), tabs.GetCurrentPage());
                Pump(() => tabs.GetCurrentPage() == page && details.Visible, 30);
                return new[] { "statusLabel", "sourceLabel", "notesLabel" }.Select(name => Get<Label>(details, name).Text)
                    .Concat(new[] { Get<TextBox>(details, "tagsTextBox").Text }).ToArray();
            };
            Assert.Equal(new[] { S(1973739040), "Gamma Reliable s.r.o.", "Long 3\r\n11000 Praha", "19-2000145399/0800\r\n123456789/0100" }, lookup("26168685"));
            Assert.Equal(new[] { S(1973739249, "02.02.2016"), "Beta Unreliable a.s.", "Side 2\r\n60200 Brno", "555/0300" }, lookup("CZ 27082440"));
            Assert.Equal(new[] { S(1973739197), string.Empty, string.Empty, string.Empty }, lookup("47114983"));
            form.Close();

            ConnectionSettings saved = new ConnectionSettings(app);
            Assert.True(saved.LoadSettings());
            Assert.False(saved.GetHighlightPayer());
        }
    }

    [Fact]
    public void RegisterFailuresAreLoggedAndEndTheRunAsFailed()
    {
        AppController app = Start();
        JobSettings job = NewJob(app, "Records", ImportMode.Table);
        AddRecord(job, "Zeta", "25596641", string.Empty);
        Save(job);

        // no server
        this.Setting("REGISTER_URL", "http://127.0.0.1:" + FreePort() + "/");
        Assert.False(new LoadStep(app).RunAll());
        Assert.True(app.GetLog().GetHasErrors());
        Assert.StartsWith(S(1973712709), app.GetLog().GetBuffer().ToString());
        Assert.Empty(Import(app).GetEntries());

        // a fault answer
        using (RegisterServer register = new RegisterServer(this.WriteFile("fault.txt", Payers + "!fault;Register closed for maintenance\n")))
        {
            this.Setting("REGISTER_URL", register.Url);
            int before = Lines(app.GetLog().GetBuffer().ToString()).Length;
            Assert.False(new LoadStep(app).Load(new List<string> { "25596641" }, true));
            Assert.False(new LoadStep(app).Run(new ReportInfo { VatNumber = "25596641" }));
            string[] added = Lines(app.GetLog().GetBuffer().ToString()).Skip(before).ToArray();
            Assert.Equal(2, added.Length);
            Assert.All(added, line => Assert.Contains("Register closed for maintenance", line));
        }

        // an empty list, an empty search text, a cancelled run
        using (RegisterServer register = new RegisterServer(this.WriteFile("reliable.txt", "45274649;NE;;Delta Reliable a.s.;Short 4|30100|Plzen;\n")))
        {
            this.Setting("REGISTER_URL", register.Url);
            LoadStep step = new LoadStep(app);
            Assert.True(step.RunAll());
            Assert.Empty(step.GetResults());
            Assert.Equal(0, new ResultViewer(app, step.GetResults()).GetTable().Rows.Count);

            app.GetLog().SetHasErrors(false);
            Assert.False(step.Run(new ReportInfo { VatNumber = " " }));
            Assert.True(app.GetLog().GetHasErrors());

            app.SetAborted(true);
            Assert.False(step.Load(new List<string> { "45274649" }, true));
            Assert.Empty(step.GetResults());
        }
    }

    [Fact]
    public void LoadAsksTheRegisterInBatchesOfAtMost100()
    {
        using (RegisterServer register = new RegisterServer(this.WriteFile("payers.txt", Payers)))
        {
            this.Setting("REGISTER_URL", register.Url);
            AppController app = Start();
            List<string> codes = Enumerable.Range(0, 250).Select(i => (10000000 + i).ToString()).ToList();
            codes.Add("25596641");
            LoadStep step = new LoadStep(app);
            Assert.True(step.Load(codes, true));
            Assert.Equal(251, step.GetResults().Count);
            Assert.Equal(S(1973738381), LoadStep.GetField(S(1973738466), step.GetResults()["25596641"]));
            Assert.Equal(S(1973738397), LoadStep.GetField(S(1973738466), step.GetResults()["10000249"]));
        }
    }
}
