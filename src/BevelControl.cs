/*
 * Draws a beveled border or edge line over a Windows Forms control. f_Shape picks what is drawn
 * and f_BevelStyle decides which of the two colours goes on which side. OnPaint switches on the
 * shape and calls small helpers, and each helper gets its pens from CreateSidePen: argument 0
 * gives the colour for the first side (left, top or outer line) and any other value gives the
 * colour for the opposite side. Each setter stores its value and calls Refresh, so the control
 * repaints with the new setting at once.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

public sealed class BevelControl : System.Windows.Forms.Control
{
    #region Variable Definition

    private BevelStyle	f_BevelStyle;
    private BevelKind	f_Shape;
    private Color	f_ShadowColor	= System.Drawing.SystemColors.ButtonShadow;
    private Color	f_HighlightColor = System.Drawing.SystemColors.ButtonHighlight;
    #endregion

    public BevelControl() : base() {}

    // This function returns a pen for normal border drawing.
    protected Pen  CreateSidePen(int border) {
        // Black is only a starting value, because both branches below overwrite it.
        Color c = Color.Black;

        if (border.Equals(0))
            c = (BevelStyle.Lowered.Equals(f_BevelStyle)) ? f_ShadowColor : f_HighlightColor;
        else
            c = (BevelStyle.Lowered.Equals(f_BevelStyle)) ? f_HighlightColor : f_ShadowColor;

        return new Pen(c);
    }

    /// <summary>
    /// Right and Bottom are treated as pixels that get drawn, so OnPaint passes Width-1 and
    /// Height-1. For a width of 100 this gives 99, the last visible column.
    /// </summary>
    protected void DrawBorderLines(Graphics g, Rectangle r) {
        using (Pen pen = CreateSidePen(0))
        {
            g.DrawLine(pen, r.Left, r.Bottom, r.Left, r.Top);
            g.DrawLine(pen, r.Left, r.Top, r.Right, r.Top);
        }
        using (Pen pen = CreateSidePen(1))
        {
            g.DrawLine(pen, r.Right, r.Top, r.Right, r.Bottom);
            g.DrawLine(pen, r.Right, r.Bottom, r.Left, r.Bottom);
        }
    }

    /// <summary>
    /// This draws the side-1 rectangle, then the same size again shifted one pixel up and left in
    /// the side-0 colour. The result is a two-tone frame. With the (1,1,W-2,H-2) rectangle and a
    /// width of 100, the two outlines span x 1–99 and 0–98.
    /// </summary>
    protected void DrawDoubleBorder(Graphics g, Rectangle r) {
        using (Pen pen = CreateSidePen(1))
        {
            g.DrawRectangle(pen, r);
        }
        // Rectangle is a struct, so this only changes the local copy.
        r = new Rectangle(r.Left - 1, r.Top - 1, r.Width, r.Height);
        using (Pen pen = CreateSidePen(0))
        {
            g.DrawRectangle(pen, r);
        }
    }

    protected void DrawPenLine(Pen pen, Graphics p,int l,int t,int r,int b) {
        p.DrawLine(pen, l, t, r, b);
    }

    protected void DrawDesignerOutline(Graphics g, Rectangle r) {
        using (Pen pen = new Pen(System.Drawing.Color.Black))
        {
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            g.DrawRectangle(pen, r);
        }
    }

    protected override void OnPaint(PaintEventArgs pe) {
        // The base call raises the Paint event before the bevel is drawn on top.
        base.OnPaint(pe);
        // A shape value with no matching case draws nothing.
        switch(f_Shape) {
        case BevelKind.Box:
        	DrawBorderLines(pe.Graphics, new Rectangle(0, 0, Width-1, Height-1));
        	break;
        case BevelKind.Frame:
        	DrawDoubleBorder(pe.Graphics, new Rectangle(1, 1, Width - 2, Height - 2));
        	break;
        case BevelKind.TopLine:
        	using(Pen pen = CreateSidePen(0))
        	{
                DrawPenLine(pen, pe.Graphics, 0, 0, Width, 0);
        	}
            using (Pen pen = CreateSidePen(1))
            {
                DrawPenLine(pen, pe.Graphics, 0, 1, Width, 1);
            }
        	break;
        // The edge is two pixels thick, with the side-0 line on the inner row. For a height of 10
        // the lines land on rows 8 and 9.
        case BevelKind.BottomLine:
        	using(Pen pen = CreateSidePen(0))
        	{
                DrawPenLine(pen, pe.Graphics, 0, Height-2, Width, Height-2);
        	}
            using (Pen pen = CreateSidePen(1))
        	{
                DrawPenLine(pen, pe.Graphics, 0, Height-1, Width, Height-1);
        	}
            break;
        case BevelKind.LeftLine:
            using (Pen pen = CreateSidePen(0))
            {
                DrawPenLine(pen, pe.Graphics, 0, 0, 0, Height);
            }
            using (Pen pen = CreateSidePen(1))
            {
                DrawPenLine(pen, pe.Graphics, 1, 0, 1, Height);
            }
        	break;
        case BevelKind.RightLine:
            using (Pen pen = CreateSidePen(0))
            {
                DrawPenLine(pen, pe.Graphics, Width-2, 0, Width-2, Height);
            }
            using (Pen pen = CreateSidePen(1))
        	{
                DrawPenLine(pen, pe.Graphics, Width-1, 0, Width-1, Height);
        	}
            break;
        case BevelKind.Spacer:
        	// A spacer is invisible at run time. The dotted outline lets it be seen only in the
        	// designer.
        	if (DesignMode)
        		DrawDesignerOutline(pe.Graphics, new Rectangle(0, 0, Width-1, Height-1));
        	break;
        }
    }

    #region Accessors
    public BevelStyle GetBevelStyle() {
        return f_BevelStyle;
    }

    public void SetBevelStyle(BevelStyle value) {
        // Refresh repaints synchronously, so the new style shows immediately.
        f_BevelStyle = value; Refresh();
    }

    public BevelKind GetShape() {
        return f_Shape;
    }

    public void SetShape(BevelKind value) {
        f_Shape = value; Refresh();
    }

    public System.Drawing.Color GetHighlightColor() {
        return f_HighlightColor;
    }

    public void SetHighlightColor(System.Drawing.Color value) {
        f_HighlightColor = value; Refresh();
    }

    public System.Drawing.Color GetShadowColor() {
        return f_ShadowColor;
    }

    public void SetShadowColor(System.Drawing.Color value) {
        f_ShadowColor = value; Refresh();
    }
    #endregion
} //class BevelControl
