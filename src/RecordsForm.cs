using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System.Security.Cryptography;

internal sealed partial class RecordsForm : Form
{
    // Fields
    private RecordsPresenter presenter;
    private IContainer components;
    private ToolStrip toolStrip;
    private ToolStripButton saveButton;
    private ToolStripButton refreshButton;
    private ToolStripButton closeButton;
    private TabHost tabHost;
    private TabPage overviewTabPage;
    private Label overviewLabel;
    private BannerLabel overviewBanner;
    private TabPage recordsTabPage;
    private DataGridView recordsGrid;
    private BannerLabel recordsBanner;
    private CheckBox optionCheckBox;
    private Label infoLabel;
    private Label countLabel;
    private Label statusLabel;
    private PictureBox iconPictureBox;
    private BannerLabel optionsBanner;
    private DataGridViewTextBoxColumn keyColumn;
    private DataGridViewTextBoxColumn labelColumn;
    private DataGridViewTextBoxColumn remarkColumn;
    private bool isFirstShow = true;

    // Methods
    public RecordsForm() {
        InitializeComponent();
    }

    [DebuggerNonUserCode]
    protected override void Dispose(bool disposing) {
        if (disposing && (this.components != null)) {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
}
