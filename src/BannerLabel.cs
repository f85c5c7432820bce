using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A caption label drawn with a line under its text.
/// </summary>
internal sealed class BannerLabel : Label
{
    private Color lineColor = Color.SteelBlue;
    private bool lineVisible = true;
    private Color focusedTextColor = Color.SteelBlue;
    private bool textFocused;

    public void SetLineColor(Color value)
    {
        this.lineColor = value;
        this.Invalidate();
    }

    public void SetLineVisible(bool value)
    {
        this.lineVisible = value;
        this.Invalidate();
    }

    public void SetFocusedTextColor(Color value)
    {
        this.focusedTextColor = value;
        this.Invalidate();
    }

    public void SetTextFocused(bool value)
    {
        this.textFocused = value;
        this.Invalidate();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        Color foreColor = this.ForeColor;
        if (this.textFocused)
        {
            this.ForeColor = this.focusedTextColor;
        }
        base.OnPaint(e);
        this.ForeColor = foreColor;
        if (this.lineVisible)
        {
            using (Pen pen = new Pen(this.lineColor))
            {
                e.Graphics.DrawLine(pen, 0, this.Height - 1, this.Width, this.Height - 1);
            }
        }
    }
}
