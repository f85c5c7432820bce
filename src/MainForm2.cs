/*
 * Shows the result of a mail notification job in a dialog. On load it reads the job from the
 * notifier, picks a success or warning icon, colour and message, and fills a read-only report box
 * with the job log. When the notifier's context is unattended, a one-second timer counts down and
 * closes the form. The close button, Enter, Escape and the timer's end all go through
 * closeButton.PerformClick, which sets DialogResult to Cancel. SetNotifier must be called before
 * the form loads, because FillForm calls through the notifier without any null check.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

/// <summary>
/// Formulário de resultado do envio eletrônico de mensagens
/// </summary>
internal sealed class MainForm2 : Form
{
    // locais
    private int secondsLeft = 30;

    /// <summary>
    /// Inicializar nova instância
    /// </summary>
    public MainForm2()
    {
        // inicializar componentes
        InitializeComponent();
    }

    /// <summary>
    /// Obter configuração de envio eletronico de mensagens
    /// </summary>
    public MailNotifier GetNotifier()
    {
        // Returns whatever SetNotifier stored, which stays null until SetNotifier is called.
        return notifier;
    }

    /// <summary>
    /// Definir configuração de envio eletronico de mensagens
    /// </summary>
    public void SetNotifier(MailNotifier value)
    {
        // cedência
        notifier = value;
    }

    /// <summary>
    /// Evento disparado ao carregar formulário
    /// </summary>
    private void OnFormLoad(object sender, EventArgs e)
    {
        // realizar rotina padrão
        FillForm();
    }

    /// <summary>
    /// Realizar validação inicial dos dados
    /// </summary>
    private void FillForm()
    {
        // inicializar controles do formulario
        FillHeader();

        // preencher relatório do envio
        reportBox.Text = GetNotifier().GetJob().GetLog().ToString();

        // verificar estado da configuração
        closeTimer.Enabled = GetNotifier().GetContext().IsUnattended();
    }

    /// <summary>
    /// Inicializar controles do formulario
    /// </summary>
    private void FillHeader()
    {
        // Formats the job name into the resource string pattern shown on the header's top label.
        counterLabel.Text = string.Format(ResourceStrings.GetString(1973693240), GetNotifier().GetJob().GetJobName());

        // A job with findings takes the warning branch. That branch returns early, so the success
        // styling below never overwrites it.
        if (GetNotifier().GetJob().GetHasFindings())
        {
            // indicar aviso
            statusPicture.Image = images.Images["warning_circle"];
            // A custom RGB colour replaces the designer default, Crimson.
            informationLabel.ForeColor = System.Drawing.Color.FromArgb(206, 83, 0);
            informationLabel.Text = ResourceStrings.GetString(1973693394);
            // The same account-check fragment is added in both branches, between each branch's
            // opening and closing text.
            if (GetNotifier().GetJob().GetCheckAccounts())
                informationLabel.Text += ResourceStrings.GetString(1973693527);
            informationLabel.Text += ResourceStrings.GetString(1973693444);
            // Stops here so the success icon and text are not applied as well.
            return;
        }

        // indicar sucesso
        statusPicture.Image = images.Images["done_circle"];
        // The success branch uses a different closing fragment from the warning branch but follows
        // the same three-part layout.
        informationLabel.ForeColor = System.Drawing.Color.Green;
        informationLabel.Text = ResourceStrings.GetString(1973693500);
        if (GetNotifier().GetJob().GetCheckAccounts())
            informationLabel.Text += ResourceStrings.GetString(1973693527);
        informationLabel.Text += ResourceStrings.GetString(1973705312);
    }

    /// <summary>
    /// Evento disparado ao exibir forma
    /// </summary>
    private void OnFormShown(object sender, EventArgs e)
    {
        // Clears any selection on the report box once the form is visible. Any exception is
        // swallowed so that showing the form goes on.
        try
        {
            // definir exibição da caixa de relatório
            reportBox.SelectionLength = 0;
        }
        catch
        {
        }
    }

    /// <summary>
    /// Evento disparado ao pressionar tecla
    /// </summary>
    private void OnFormKeyDown(object sender, KeyEventArgs e)
    {
        // KeyPreview is set in InitializeComponent, so the form sees these keys before the focused
        // control does. Both keys act exactly like a click on the close button.
        if (e.KeyValue == (int)Keys.Enter)
            // simular fechar forma
            closeButton.PerformClick();

        if (e.KeyValue == (int)Keys.Escape)
            // simular fechar forma
            closeButton.PerformClick();
    }

    /// <summary>
    /// Disparar ao clicar em fechar forma
    /// </summary>
    private void OnCloseClick(object sender, EventArgs e)
    {
        // realizar rotina padrão
        CloseForm(); // rotina padrão
    }

    /// <summary>
    /// Rotina padrão de fechamento de forma
    /// </summary>
    private void CloseForm()
    {
        // definir resultado
        DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// Evento disparado a cada ciclo do temporizador
    /// </summary>
    private void OnTimerTick(object sender, EventArgs e)
    {
        // contabilizar ciclo
        secondsLeft--;

        // indicar tempo restante
        closeButton.Text = string.Format(ResourceStrings.GetString(1973693629), secondsLeft.ToString());

        // verificar temporizador completo
        if (secondsLeft < 1)
        {
            // desativar temporizador
            closeTimer.Enabled = false;

            // fechar forma
            closeButton.PerformClick();
        }
    }

    /// <summary>
    /// Evento disparado ao destruir instancia
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // The components container owns the images list and closeTimer, so disposing it also
        // releases them.
        if (disposing && components != null)
            // destruir lista de itens
            components.Dispose();

        // executar processo base
        base.Dispose(disposing);
    }

    #region Designer generated code

    // compomentes
    private ToolStrip toolStrip;
    /// <summary>
    /// Its text is rewritten on every timer tick with the seconds left.
    /// </summary>
    private ToolStripButton closeButton;
    private Panel headerPanel;
    private Label informationLabel;
    private PictureBox statusPicture;
    private Label counterLabel;
    private Panel reportPanel;
    private TextBox reportBox;
    /// <summary>
    /// Keys are bound by index in InitializeComponent: 0 is "done_circle" and 1 is
    /// "warning_circle". FillHeader looks the images up by these keys.
    /// </summary>
    private ImageList images;
    /// <summary>
    /// The interval is 1000 ms and secondsLeft starts at 30. The first tick shows 29, and the
    /// thirtieth tick shows 0, disables the timer and closes the form. Disabling it first stops any
    /// further ticks during the close.
    /// </summary>
    private System.Windows.Forms.Timer closeTimer;
    private System.ComponentModel.IContainer components;

    // objetos
    private MailNotifier notifier;

    /// <summary>
    /// Desenhar componentes do formulário
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        // criar propriedade
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm2));

        // criar componentes
        toolStrip = new ToolStrip();
        closeButton = new ToolStripButton();
        headerPanel = new Panel();
        informationLabel = new Label();
        statusPicture = new PictureBox();
        counterLabel = new Label();
        reportPanel = new Panel();
        reportBox = new TextBox();
        images = new ImageList(components);
        closeTimer = new System.Windows.Forms.Timer(components);
        // montar componentes
        toolStrip.SuspendLayout();
        headerPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(statusPicture)).BeginInit();
        reportPanel.SuspendLayout();
        SuspendLayout();

        // toolStrip
        toolStrip.Items.AddRange(new ToolStripItem[] { closeButton });
        toolStrip.Location = new System.Drawing.Point(0, 0);
        toolStrip.Name = "agt";
        toolStrip.Size = new System.Drawing.Size(731, 25);
        toolStrip.TabIndex = 1;
        toolStrip.Text = "tool_strip_aeajg";

        // closeButton
        closeButton.Image = ((System.Drawing.Image)(resources.GetObject("cancel_close_button")));
        closeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        closeButton.Name = "button_close_dialog";
        closeButton.Size = new System.Drawing.Size(57, 22);
        closeButton.Text = ResourceStrings.GetString(1973693808); // exibir mensagem
        closeButton.Click += new EventHandler(OnCloseClick);

        // headerPanel
        headerPanel.BackColor = System.Drawing.Color.White;
        headerPanel.Controls.Add(informationLabel);
        headerPanel.Controls.Add(statusPicture);
        headerPanel.Controls.Add(counterLabel);
        headerPanel.Dock = DockStyle.Top;
        headerPanel.Location = new System.Drawing.Point(0, 25);
        headerPanel.Name = "pn";
        headerPanel.Size = new System.Drawing.Size(731, 50);
        headerPanel.TabIndex = 3;

        // informationLabel
        informationLabel.AutoSize = true;
        informationLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        informationLabel.ForeColor = System.Drawing.Color.Crimson;
        informationLabel.Location = new System.Drawing.Point(44, 24);
        informationLabel.Name = "label_information";
        informationLabel.Size = new System.Drawing.Size(15, 13);
        informationLabel.TabIndex = 3;
        informationLabel.Text = "...";

        // statusPicture
        statusPicture.Location = new System.Drawing.Point(8, 8);
        statusPicture.Name = "imageBox_image";
        statusPicture.Size = new System.Drawing.Size(32, 32);
        statusPicture.SizeMode = PictureBoxSizeMode.AutoSize;
        statusPicture.TabIndex = 2;
        statusPicture.TabStop = false;

        // counterLabel
        counterLabel.AutoSize = true;
        counterLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        counterLabel.ForeColor = System.Drawing.Color.SteelBlue;
        counterLabel.Location = new System.Drawing.Point(44, 8);
        counterLabel.Name = "label_counter";
        counterLabel.Size = new System.Drawing.Size(15, 13);
        counterLabel.TabIndex = 0;
        counterLabel.Text = "...";

        // reportPanel
        reportPanel.BackColor = System.Drawing.Color.White;
        reportPanel.Controls.Add(reportBox);
        reportPanel.Dock = DockStyle.Fill;
        reportPanel.Location = new System.Drawing.Point(0, 75);
        reportPanel.Name = "panel_report";
        reportPanel.Size = new System.Drawing.Size(731, 332);
        reportPanel.TabIndex = 4;

        // reportBox
        reportBox.Dock = DockStyle.Fill;
        reportBox.Location = new System.Drawing.Point(0, 0);
        reportBox.Multiline = true;
        reportBox.Name = "box_report";
        reportBox.ReadOnly = true;
        reportBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        reportBox.Size = new System.Drawing.Size(731, 332);
        reportBox.TabIndex = 0;

        // images
        images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList1.ImageStream")));
        images.TransparentColor = System.Drawing.Color.Transparent;
        images.Images.SetKeyName(0, "done_circle");
        images.Images.SetKeyName(1, "warning_circle");

        // closeTimer
        closeTimer.Interval = 1000;
        closeTimer.Tick += new EventHandler(OnTimerTick);

        // formulario
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(731, 407);
        Controls.Add(reportPanel);
        Controls.Add(headerPanel);
        Controls.Add(toolStrip);
        Icon = ((System.Drawing.Icon)(resources.GetObject("this.Icon")));
        KeyPreview = true;
        MinimizeBox = false;
        Name = "form_all_sending_gateway";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "form_all_sending_gateway_title";
        Load += new EventHandler(OnFormLoad);
        Shown += new EventHandler(OnFormShown);
        KeyDown += new KeyEventHandler(OnFormKeyDown);

        // finalizar
        toolStrip.ResumeLayout(false);
        toolStrip.PerformLayout();
        headerPanel.ResumeLayout(false);
        headerPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(statusPicture)).EndInit();
        reportPanel.ResumeLayout(false);
        reportPanel.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
}
