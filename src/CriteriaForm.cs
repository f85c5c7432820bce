/*
 * Modal dialog that edits one SearchCriteria. On load it copies the criterion's title, hint and
 * current value into its controls, and on accept it writes the typed text back into that same
 * object. The criterion must be set through SetCriteria before the form is shown, because loading
 * and validation both read it. The form closes by setting DialogResult: OK only after a non-blank
 * value passes validation, Cancel otherwise.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

using System.Data;
using System.Drawing;
using System.Web.Configuration;
using System.ComponentModel;
using System.Windows.Forms;

using lcdgv;

internal sealed class CriteriaForm : System.Windows.Forms.Form
{
    #region Acceso primitivo que oculta el control interno e Criteria

    /// <summary>
    /// The form holds the caller's object by reference, so SetValue on accept changes the caller's
    /// criterion; that is how the entered value is returned.
    /// </summary>
    private SearchCriteria _Criteria;
    public SearchCriteria GetCriteria()
    {
        return this._Criteria;
    }
    public void SetCriteria(SearchCriteria value)
    {
        this._Criteria = value;
    }

    #endregion

    public CriteriaForm()
    {
        InitializeComponent();
    }

    private void FormLoad(object sender, EventArgs e)
    {
        CriteriaLoad();
    }

    /// <summary>
    /// Muestra el título, la indicación y el valor actual del criterio.
    /// </summary>
    private void CriteriaLoad()
    {
        this.LabelTitle.Text = this.GetCriteria().GetTitle();
        this.LabelHint.Text = this.GetCriteria().GetHint();
        this.TextValue.Text = this.GetCriteria().GetValue();
    }

    /// <summary>
    /// Valida que se haya capturado un valor y lo guarda en el criterio.
    /// </summary>
    private bool CriteriaValidate()
    {
        bool Valid = false;
        // Blank or whitespace-only text is rejected with a warning from the criterion's context,
        // and the dialog stays open; the context must therefore be set.
        if (string.IsNullOrEmpty(this.TextValue.Text.Trim())) { this.GetCriteria().GetContext().ShowWarning(ResourceStrings.GetString(1973736860)); return Valid; }

        // The untrimmed text is stored, so "  abc " keeps its spaces; trimming only decides
        // whether the input counts as empty.
        this.GetCriteria().SetValue(this.TextValue.Text);
        Valid = true;
        return Valid;
    }

    //CONEXION:

    /// <summary>
    /// Botón que realiza la anulación de la ventana actual.
    /// </summary>
    private void CloseButton_Click(object sender, EventArgs e)
    {
        CloseForm();
    }

    /// <summary>
    /// Método para anulación de la ventana actual.
    /// </summary>
    private void CloseForm()
    {
        this.DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// Botón que acepta el valor capturado.
    /// </summary>
    private void ButtonApply_Click(object sender, EventArgs e)
    {
        ApplyCriteria();
    }

    /// <summary>
    /// Cierra la ventana con aceptación si el valor es válido.
    /// </summary>
    private void ApplyCriteria()
    {
        //OWN Confirms
        if (CriteriaValidate())
        {
            // Setting DialogResult on a modal form closes it; when validation fails it stays unset
            // and the window remains open.
            this.DialogResult = DialogResult.OK;
        }
    }

    //FILTROS [AF]: 
    /// <summary>
    /// Enter acepta y Escape cancela.
    /// </summary>
    private void FormKeyDown(object sender, KeyEventArgs e)
    {
        // KeyPreview is enabled, so the form sees these keys before the text box does; Enter goes
        // through the same validation as the Apply button.
        if (e.KeyValue == (int)Keys.Enter) { ButtonApply.PerformClick(); }
        if (e.KeyValue == (int)Keys.Escape) { ButtonCancel.PerformClick(); }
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
    private IContainer components = null;


    /// <summary>
    /// Método de soporte diseñador.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(CriteriaForm));
        this.ToolStripPrincipal = new System.Windows.Forms.ToolStrip();
        this.ButtonApply = new System.Windows.Forms.ToolStripButton();
        this.ButtonCancel = new System.Windows.Forms.ToolStripButton();
        this.PanelPrincipal = new System.Windows.Forms.Panel();
        this.LabelTitle = new System.Windows.Forms.Label();
        this.Label2 = new System.Windows.Forms.Label();
        this.Label3 = new System.Windows.Forms.Label();
        this.TextValue = new System.Windows.Forms.TextBox();
        this.LabelHint = new System.Windows.Forms.Label();
        this.ToolStripPrincipal.SuspendLayout();
        this.PanelPrincipal.SuspendLayout();
        this.SuspendLayout();
        // 
        // ToolStripPrincipal
        // 
        this.ToolStripPrincipal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.ButtonApply,
        this.ButtonCancel});
        this.ToolStripPrincipal.Location = new System.Drawing.Point(0, 0);
        this.ToolStripPrincipal.Name = ResourceStrings.GetString(1973705561);
        this.ToolStripPrincipal.Size = new System.Drawing.Size(396, 25);
        this.ToolStripPrincipal.TabIndex = 3;
        this.ToolStripPrincipal.Text = ResourceStrings.GetString(1973705556);
        // 
        // ButtonApply
        // 
        this.ButtonApply.AutoToolTip = false;
        this.ButtonApply.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.GetString(1973705543))));
        this.ButtonApply.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.ButtonApply.Name = ResourceStrings.GetString(1973705577);
        this.ButtonApply.Size = new System.Drawing.Size(62, 22);
        this.ButtonApply.Text = ResourceStrings.GetString(1973736892);
        this.ButtonApply.Click += new System.EventHandler(this.ButtonApply_Click);
        // 
        // ButtonCancel
        // 
        this.ButtonCancel.AutoToolTip = false;
        this.ButtonCancel.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.GetString(1973705492))));
        this.ButtonCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.ButtonCancel.Name = ResourceStrings.GetString(1973705530);
        this.ButtonCancel.Size = new System.Drawing.Size(62, 22);
        this.ButtonCancel.Text = ResourceStrings.GetString(1973705514);
        this.ButtonCancel.Click += new System.EventHandler(this.CloseButton_Click);
        // 
        // PanelPrincipal
        // 
        this.PanelPrincipal.Controls.Add(this.LabelTitle);
        this.PanelPrincipal.Controls.Add(this.Label2);
        this.PanelPrincipal.Controls.Add(this.Label3);
        this.PanelPrincipal.Controls.Add(this.TextValue);
        this.PanelPrincipal.Controls.Add(this.LabelHint);
        this.PanelPrincipal.Dock = System.Windows.Forms.DockStyle.Fill;
        this.PanelPrincipal.Location = new System.Drawing.Point(0, 25);
        this.PanelPrincipal.Name = ResourceStrings.GetString(1973704797);
        this.PanelPrincipal.Size = new System.Drawing.Size(396, 153);
        this.PanelPrincipal.TabIndex = 4;
        // 
        // LabelTitle
        // 
        this.LabelTitle.AutoSize = true;
        this.LabelTitle.BackColor = System.Drawing.SystemColors.Control;
        this.LabelTitle.Font = new System.Drawing.Font(ResourceStrings.GetString(1973706866), 9F);
        this.LabelTitle.ForeColor = System.Drawing.SystemColors.ControlText;
        this.LabelTitle.Location = new System.Drawing.Point(12, 64);
        this.LabelTitle.Name = ResourceStrings.GetString(1973701104);
        this.LabelTitle.Size = new System.Drawing.Size(15, 15);
        this.LabelTitle.TabIndex = 6;
        this.LabelTitle.Text = ResourceStrings.GetString(1973701113);
        // 
        // Label2
        // 
        this.Label2.AutoSize = true;
        this.Label2.BackColor = System.Drawing.Color.SteelBlue;
        this.Label2.Font = new System.Drawing.Font(ResourceStrings.GetString(1973706866), 9F, System.Drawing.FontStyle.Bold);
        this.Label2.ForeColor = System.Drawing.Color.White;
        this.Label2.Location = new System.Drawing.Point(12, 11);
        this.Label2.Name = ResourceStrings.GetString(1973706163);
        this.Label2.Size = new System.Drawing.Size(106, 15);
        this.Label2.TabIndex = 5;
        this.Label2.Text = ResourceStrings.GetString(1973736875);
        // 
        // Label3
        // 
        this.Label3.BackColor = System.Drawing.Color.SteelBlue;
        this.Label3.Location = new System.Drawing.Point(12, 7);
        this.Label3.Name = ResourceStrings.GetString(1973698606);
        this.Label3.Size = new System.Drawing.Size(107, 23);
        this.Label3.TabIndex = 8;
        // 
        // TextValue
        // 
        this.TextValue.Font = new System.Drawing.Font(ResourceStrings.GetString(1973706866), 9F);
        this.TextValue.Location = new System.Drawing.Point(12, 32);
        this.TextValue.Name = ResourceStrings.GetString(1973737026);
        this.TextValue.Size = new System.Drawing.Size(362, 23);
        this.TextValue.TabIndex = 4;
        // 
        // LabelHint
        // 
        this.LabelHint.Font = new System.Drawing.Font(ResourceStrings.GetString(1973706866), 9F);
        this.LabelHint.Location = new System.Drawing.Point(12, 97);
        this.LabelHint.Name = ResourceStrings.GetString(1973701064);
        this.LabelHint.Size = new System.Drawing.Size(362, 48);
        this.LabelHint.TabIndex = 0;
        this.LabelHint.Text = ResourceStrings.GetString(1973701113);
        // 
        // CriteriaForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(396, 178);
        this.Controls.Add(this.PanelPrincipal);
        this.Controls.Add(this.ToolStripPrincipal);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(ResourceStrings.GetString(1973704704))));
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = ResourceStrings.GetString(1973737075);
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = ResourceStrings.GetString(1973736798);
        this.Load += new System.EventHandler(this.FormLoad);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormKeyDown);
        this.ToolStripPrincipal.ResumeLayout(false);
        this.ToolStripPrincipal.PerformLayout();
        this.PanelPrincipal.ResumeLayout(false);
        this.PanelPrincipal.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    //ZONE VARIABLE DECLARATION
    private ToolStrip ToolStripPrincipal;

    //ZONE VARIABLE BUTTONS TOOLSTRIP:
    private ToolStripButton ButtonApply, ButtonCancel;

    private Panel PanelPrincipal;

    //ZONE VARIABLE CAPTURA:
    private TextBox TextValue;

    //ZONE SUPPORT LABELS:
    private Label LabelTitle, Label2, Label3, LabelHint;
}
