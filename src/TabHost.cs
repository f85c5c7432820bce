using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A tab control whose tabs can be hidden; its pages are then shown by code.
/// </summary>
internal sealed class TabHost : TabControl
{
    private bool tabsVisible = true;

    public void SetTabsVisible(bool value)
    {
        this.tabsVisible = value;
        if (!value)
        {
            this.Appearance = TabAppearance.FlatButtons;
            this.SizeMode = TabSizeMode.Fixed;
            this.SetTabHeight(1);
        }
        this.PerformLayout();
    }

    public void SetTabHeight(int value)
    {
        this.ItemSize = new Size(this.ItemSize.Width, value < 1 ? 1 : value);
    }

    public void SetShowToolTips(bool value)
    {
        this.ShowToolTips = value;
    }

    public void SetPageIndex(int value)
    {
        if (value < this.TabPages.Count)
        {
            this.SelectedIndex = value;
        }
    }

    public void ShowPage(TabPage page)
    {
        this.SelectedTab = page;
    }

    public TabPage GetCurrentPage() => this.SelectedTab;

    public override Rectangle DisplayRectangle => this.tabsVisible ? base.DisplayRectangle : this.ClientRectangle;
}
