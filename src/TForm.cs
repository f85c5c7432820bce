/*
 * Maximized result window that shows the ResultViewer's table in an LCGrid, lets the user narrow
 * it with a text filter, and exports the grid to Excel. The viewer must be set through SetResult
 * before loading, since the load binds its table and every message goes through its AppController.
 * The table reaches the grid through one BindingSource, so a search changes only that source's
 * Filter and leaves the table's rows in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Web.Configuration;
using lcdgv;

using System.IO;
using System.Diagnostics;

internal sealed class TForm : System.Windows.Forms.Form
{
    #region Acceso primitivo que oculta el control interno e Utileria

    private ResultViewer _viewer;
    public ResultViewer GetResult()
    {
        return this._viewer;
    }
    public void SetResult(ResultViewer value)
    {
        this._viewer = value;
    }

    #endregion

    /// <summary>
    /// Enlace de los registros mostrados en la rejilla.
    /// </summary>
    private BindingSource FSource;

    public TForm()
    {
        InitializeComponent();
    }

    private void FormLoad(object sender, EventArgs e)
    {
        DataLoad();
    }

    //DATA:

    /// <summary>
    /// Prepara la rejilla, enlaza la tabla de resultados y muestra el encabezado.
    /// </summary>
    private void DataLoad()
    {
        //INICIANDO

        this.filterLabel.Visible = false;
        this.DataGridMainGrid.InterlockingSignal = ResourceStrings.GetString(1973690034);
        this.DataGridMainGrid.FullText = true;
        this.DataGridMainGrid.VisibleFullTextButton = false;

        this.DataGridMainGrid.SetGridSimpleColors();
        this.DataGridMainGrid.UseSimpleBackColor = true;
        this.DataGridMainGrid.UseClasicDataGridViewMouseWheel = true;

        this.DataGridMainGrid.AddColumn(ResourceStrings.GetString(1973704201), ResourceStrings.GetString(1973735459), true, 100);
        this.DataGridMainGrid.AddColumn(ResourceStrings.GetString(1973735636), ResourceStrings.GetString(1973735526), true, 300);
        this.DataGridMainGrid.AddColumn(ResourceStrings.GetString(1973735502), ResourceStrings.GetString(1973735502), true, 400);
        this.DataGridMainGrid.AddColumn(ResourceStrings.GetString(1973735616), ResourceStrings.GetString(1973735655), new DataGridViewTextBoxCell() { }, DataGridViewContentAlignment.TopRight, ResourceStrings.GetString(1973735567), true, 120);
        // The third added column (index 2) takes up the remaining width of the grid.
        this.DataGridMainGrid.dgwMain.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

        //CONJUNTO DE DATOS
        FSource = new BindingSource();
        // The source wraps the viewer's table itself, so the Filter set in RecordFind hides rows
        // without removing them from the table.
        FSource.DataSource = this.GetResult().GetTable();
        this.DataGridMainGrid.dgwMain.DataSource = FSource;

        //ORDEN DE LOS REGISTROS
        this.DataGridMainGrid.SortColumn(ResourceStrings.GetString(1973735636), ListSortDirection.Ascending);
        // After the ascending sort, the current position moves back to the first row.
        FSource.MoveFirst();

        //ENCABEZADO: FECHA Y TOTAL DE REGISTROS
        DateTime today = DateTime.Now.Date;
        this.LBLNM.Text = String.Format(ResourceStrings.GetString(1973735559), today.ToString(ResourceStrings.GetString(1973701500)));
        // Counts every row of the table; at load no filter is set yet, so this matches what the
        // grid shows.
        int rowCount = this.GetResult().GetTable().Rows.Count;
        this.LBLIM.Text = String.Format(ResourceStrings.GetString(1973735778), rowCount.ToString());
    }

    //CONEXION:  
    /// <summary>
    /// Botón que cierra la ventana con cancelación.
    /// </summary>
    private void CloseButton_Click(object sender, EventArgs e)
    {
        CloseForm();
    }

    /// <summary>
    /// Cierra la ventana con cancelación.
    /// </summary>
    private void CloseForm()
    {
        this.DialogResult = DialogResult.Cancel;
    }

    //FILTROS [AF]: 
    /// <summary>
    /// Enter y Escape cierran la ventana.
    /// </summary>
    private void FormKeyDown(object sender, KeyEventArgs e)
    {
        // KeyPreview is on, so both Enter and Escape close the window as Cancel through
        // ButtonClose.
        if (e.KeyValue == (int)Keys.Enter) { ButtonClose.PerformClick(); }
        if (e.KeyValue == (int)Keys.Escape) { ButtonClose.PerformClick(); }
    }

    //BUSQUEDA

    private void ButtonSearch_Click(object sender, EventArgs e)
    {
        RecordFind();
    }

    /// <summary>
    /// Solicita un valor y filtra los registros de la rejilla con él.
    /// </summary>
    private void RecordFind()
    {
        // A new criterion is built on each search, so the dialog opens empty rather than showing
        // the previous value.
        SearchCriteria criteria = new SearchCriteria(this.GetResult().GetContext());
        criteria.SetTitle(ResourceStrings.GetString(1973735727)); criteria.SetHint(ResourceStrings.GetString(1973735822));

        if (criteria.ShowPrompt())
        {
            // Null becomes empty and each single quote is doubled, e.g. O'Neil becomes O''Neil,
            // before the value is placed into the filter format.
            string FilterValue = (criteria.GetValue() ?? string.Empty).Replace("'", "''");
            FSource.Filter = String.Format(ResourceStrings.GetString(1973736281), FilterValue);
            // When nothing matches, the code warns and then clears the filter, so the full table
            // shows again instead of an empty grid.
            if (FSource.Count < 1)
            {
                this.GetResult().GetContext().ShowWarning(String.Format(ResourceStrings.GetString(1973736201), criteria.GetValue()));
                FSource.Filter = String.Empty;
                this.filterLabel.Visible = false;
                return;
            }
            // The label shows the value as typed, not the escaped form used in the filter.
            this.filterLabel.Text = String.Format(ResourceStrings.GetString(1973736336), criteria.GetValue());
            this.filterLabel.Visible = true;
            FSource.MoveFirst();
        }
        else
        {
            // Cancelling the prompt also removes any active filter.
            FSource.Filter = String.Empty;
            this.filterLabel.Visible = false;
        }
    }

    //EXPORTAR EXCEL
    private void ButtonExport_Click(object sender, EventArgs e)
    {
        CellsExportExcel();
    }

    /// <summary>
    /// Exporta la rejilla a una copia de la plantilla de Excel, la guarda y la abre.
    /// </summary>
    private void CellsExportExcel()
    {
        // A new GUID names the working copy, so repeated exports do not collide in the temp
        // folder.
        var tempId = Guid.NewGuid();

        //File Control Dialog
        SaveFileDialog saveDialog = new SaveFileDialog();
        saveDialog.Filter = ResourceStrings.GetString(1973736525);
        saveDialog.DefaultExt = ResourceStrings.GetString(1973736546);
        // Nothing is created or changed if the save dialog is cancelled.
        if (DialogResult.OK != saveDialog.ShowDialog()) { return; }

        //Mouse Pointer Set
        this.Cursor = Cursors.WaitCursor;

        //OWN Process

        string tempFile = this.GetResult().GetContext().GetTempFolder() + tempId.ToString();
        // The path is added to the context's temporary-file list before the file exists.
        this.GetResult().GetContext().GetTemporaryFiles().Add(tempFile);
        // The Excel template from the resource folder is copied over the working file; the export
        // fills this copy, never the template.
        File.Copy(this.GetResult().GetContext().GetResourceFolder() + ResourceStrings.GetString(1973736479), tempFile, true);

        DataGridViewExporter Exporter = new DataGridViewExporter();
        // On failure the exporter's own message is shown, and the chosen destination is not
        // written because the copy below is never reached.
        if (!Exporter.ExportToExcel(this.DataGridMainGrid.dgwMain, tempFile, 1, 1, 1, true, ResourceStrings.GetString(1973736463), ResourceStrings.GetString(1973736454)))
        {
            this.GetResult().GetContext().ShowError(Exporter.GetErrorMessage());
            this.Cursor = Cursors.Default;
            return;
        }

        //Copies the file to the chosen destination
        try { File.Copy(tempFile, saveDialog.FileName, true); }
        catch (Exception ex)
        {
            // A failed copy to the destination is reported with the exception's message and ends
            // the export before the file would be opened.
            this.GetResult().GetContext().ShowError(String.Format(ResourceStrings.GetString(1973736498), ex.Message));
            this.Cursor = Cursors.Default;
            return;
        }

        //Opens the saved file
        try { Process.Start(saveDialog.FileName); }
        catch (Exception ex) { this.GetResult().GetContext().ShowError(ex.Message); }

        //Mouse Pointer Set Default
        this.Cursor = Cursors.Default;
    }

    //ZONE PRINCIPAL
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null)) { components.Dispose(); }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Variable que contiene un conjunto de componentes
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Método de soporte diseñador.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TForm));
        this.ToolStripPrincipal = new System.Windows.Forms.ToolStrip();
        this.ButtonClose = new System.Windows.Forms.ToolStripButton();
        this.ButtonSearch = new System.Windows.Forms.ToolStripButton();
        this.PanelPrincipal01 = new System.Windows.Forms.Panel();
        this.DataGridMainGrid = new lcdgv.LCGrid();
        this.PanelPrincipal02 = new System.Windows.Forms.Panel();
        this.LBLIM = new System.Windows.Forms.Label();
        this.LBLNM = new System.Windows.Forms.Label();
        this.ButtonExport = new System.Windows.Forms.ToolStripButton();
        this.filterLabel = new System.Windows.Forms.Label();
        this.ToolStripPrincipal.SuspendLayout();
        this.PanelPrincipal01.SuspendLayout();
        this.PanelPrincipal02.SuspendLayout();
        this.SuspendLayout();
        // 
        // ToolStripPrincipal
        // 
        this.ToolStripPrincipal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.ButtonClose,
        this.ButtonSearch,
        this.ButtonExport});
        this.ToolStripPrincipal.Location = new System.Drawing.Point(0, 0);
        this.ToolStripPrincipal.Name = ResourceStrings.GetString(1973705561);
        this.ToolStripPrincipal.Size = new System.Drawing.Size(780, 25);
        this.ToolStripPrincipal.TabIndex = 0;
        this.ToolStripPrincipal.Text = ResourceStrings.GetString(1973705556);
        // 
        // ButtonClose
        // 
        this.ButtonClose.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.GetString(1973693788))));
        this.ButtonClose.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.ButtonClose.Name = ResourceStrings.GetString(1973693763);
        this.ButtonClose.Size = new System.Drawing.Size(100, 22);
        this.ButtonClose.Text = ResourceStrings.GetString(1973736605);
        this.ButtonClose.Click += new System.EventHandler(this.CloseButton_Click);
        // 
        // ButtonSearch
        // 
        this.ButtonSearch.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.GetString(1973736636))));
        this.ButtonSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.ButtonSearch.Name = ResourceStrings.GetString(1973736608);
        this.ButtonSearch.Size = new System.Drawing.Size(95, 22);
        this.ButtonSearch.Text = ResourceStrings.GetString(1973736798);
        this.ButtonSearch.Click += new System.EventHandler(this.ButtonSearch_Click);
        // 
        // PanelPrincipal01
        // 
        this.PanelPrincipal01.Controls.Add(this.DataGridMainGrid);
        this.PanelPrincipal01.Dock = System.Windows.Forms.DockStyle.Fill;
        this.PanelPrincipal01.Location = new System.Drawing.Point(0, 83);
        this.PanelPrincipal01.Name = ResourceStrings.GetString(1973704797);
        this.PanelPrincipal01.Size = new System.Drawing.Size(780, 318);
        this.PanelPrincipal01.TabIndex = 1;
        // 
        // DataGridMainGrid
        // 
        this.DataGridMainGrid.AllowInsertKeyForSelectRows = false;
        this.DataGridMainGrid.AllowRowHeaderClickForSelectRows = true;
        this.DataGridMainGrid.AllowSearch = true;
        this.DataGridMainGrid.AllowSelectColumns = true;
        this.DataGridMainGrid.AllowSelectRows = false;
        this.DataGridMainGrid.AllowSortColumns = true;
        this.DataGridMainGrid.AllowSpaceBarKeyForSelectRows = false;
        this.DataGridMainGrid.AllowUserEditCells = false;
        this.DataGridMainGrid.AlwaysVisibleColNames = ((System.Collections.Generic.List<string>)(resources.GetObject(ResourceStrings.GetString(1973690932))));
        this.DataGridMainGrid.CustomBackColorSelection = System.Drawing.SystemColors.AppWorkspace;
        this.DataGridMainGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.DataGridMainGrid.FirstVisibleDisplayIndexForMoveCursor = 0;
        this.DataGridMainGrid.FullRowGridColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(196)))), ((int)(((byte)(222)))));
        this.DataGridMainGrid.FullText = false;
        this.DataGridMainGrid.InterlockingSignal = null;
        this.DataGridMainGrid.Location = new System.Drawing.Point(0, 0);
        this.DataGridMainGrid.Name = ResourceStrings.GetString(1973691081);
        this.DataGridMainGrid.PrimaryGUIDKeyName = ResourceStrings.GetString(1973704303);
        this.DataGridMainGrid.SelectionGridColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(96)))));
        this.DataGridMainGrid.Size = new System.Drawing.Size(780, 318);
        this.DataGridMainGrid.TabIndex = 0;
        this.DataGridMainGrid.UseClasicDataGridViewMouseWheel = false;
        this.DataGridMainGrid.UseMoveCursorRightAfterEnterKeyPress = false;
        this.DataGridMainGrid.UseSimpleBackColor = false;
        this.DataGridMainGrid.VisibleFullTextButton = true;
        this.DataGridMainGrid.VisibleSearchColumnCaption = true;
        this.DataGridMainGrid.ZebraGridColor = System.Drawing.Color.WhiteSmoke;
        // 
        // PanelPrincipal02
        // 
        this.PanelPrincipal02.BackColor = System.Drawing.Color.White;
        this.PanelPrincipal02.Controls.Add(this.filterLabel);
        this.PanelPrincipal02.Controls.Add(this.LBLIM);
        this.PanelPrincipal02.Controls.Add(this.LBLNM);
        this.PanelPrincipal02.Dock = System.Windows.Forms.DockStyle.Top;
        this.PanelPrincipal02.Location = new System.Drawing.Point(0, 25);
        this.PanelPrincipal02.Name = ResourceStrings.GetString(1973690135);
        this.PanelPrincipal02.Size = new System.Drawing.Size(780, 58);
        this.PanelPrincipal02.TabIndex = 2;
        // 
        // LBLIM
        // 
        this.LBLIM.AutoSize = true;
        this.LBLIM.Font = new System.Drawing.Font(ResourceStrings.GetString(1973710202), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.LBLIM.ForeColor = System.Drawing.Color.DimGray;
        this.LBLIM.Location = new System.Drawing.Point(4, 32);
        this.LBLIM.Name = ResourceStrings.GetString(1973736771);
        this.LBLIM.Size = new System.Drawing.Size(20, 16);
        this.LBLIM.TabIndex = 3;
        this.LBLIM.Text = ResourceStrings.GetString(1973701113);
        // 
        // LBLNM
        // 
        this.LBLNM.AutoSize = true;
        this.LBLNM.Font = new System.Drawing.Font(ResourceStrings.GetString(1973710202), 12F);
        this.LBLNM.ForeColor = System.Drawing.Color.SteelBlue;
        this.LBLNM.Location = new System.Drawing.Point(4, 8);
        this.LBLNM.Name = ResourceStrings.GetString(1973736814);
        this.LBLNM.Size = new System.Drawing.Size(22, 18);
        this.LBLNM.TabIndex = 0;
        this.LBLNM.Text = ResourceStrings.GetString(1973701113);
        // 
        // ButtonExport
        // 
        this.ButtonExport.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.GetString(1973736725))));
        this.ButtonExport.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.ButtonExport.Name = ResourceStrings.GetString(1973736763);
        this.ButtonExport.Size = new System.Drawing.Size(136, 22);
        this.ButtonExport.Text = ResourceStrings.GetString(1973736747);
        this.ButtonExport.Click += new System.EventHandler(this.ButtonExport_Click);
        // 
        // filterLabel
        // 
        this.filterLabel.AutoSize = true;
        this.filterLabel.Font = new System.Drawing.Font(ResourceStrings.GetString(1973710202), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.filterLabel.ForeColor = System.Drawing.Color.DimGray;
        this.filterLabel.Location = new System.Drawing.Point(330, 32);
        this.filterLabel.Name = ResourceStrings.GetString(1973736916);
        this.filterLabel.Size = new System.Drawing.Size(20, 16);
        this.filterLabel.TabIndex = 4;
        this.filterLabel.Text = ResourceStrings.GetString(1973701113);
        // 
        // TForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(780, 401);
        this.Controls.Add(this.PanelPrincipal01);
        this.Controls.Add(this.PanelPrincipal02);
        this.Controls.Add(this.ToolStripPrincipal);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(ResourceStrings.GetString(1973704704))));
        this.KeyPreview = true;
        this.MinimizeBox = false;
        this.Name = ResourceStrings.GetString(1973736955);
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = ResourceStrings.GetString(1973736929);
        this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        this.Load += new System.EventHandler(this.FormLoad);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormKeyDown);
        this.ToolStripPrincipal.ResumeLayout(false);
        this.ToolStripPrincipal.PerformLayout();
        this.PanelPrincipal01.ResumeLayout(false);
        this.PanelPrincipal02.ResumeLayout(false);
        this.PanelPrincipal02.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    //ZONE VARIABLE DECLARATION 
    private System.Windows.Forms.ToolStrip ToolStripPrincipal;

    //ZONE VARIABLE TOOLS & GRID
    private System.Windows.Forms.ToolStripButton ButtonClose, ButtonSearch;


    private System.Windows.Forms.Panel PanelPrincipal01, PanelPrincipal02;

    /// <summary>
    /// The grid's inner DataGridView, dgwMain, is what gets bound to the BindingSource and handed
    /// to the exporter.
    /// </summary>
    private LCGrid DataGridMainGrid;

    private System.Windows.Forms.Label LBLNM, LBLIM;
    private System.Windows.Forms.ToolStripButton ButtonExport;
    private System.Windows.Forms.Label filterLabel;
}
