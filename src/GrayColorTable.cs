/*
 * Supplies a flat gray palette for tool strips. Hover and selected buttons use one mid gray (159),
 * pressed buttons a lighter gray (189), and the strip background that same mid gray. Each gradient
 * has equal begin and end colors, so it draws as a solid fill.
 */
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Colors not overridden here keep the ProfessionalColorTable defaults. The table takes effect when
/// a ToolStripProfessionalRenderer is built from it.
/// </summary>
internal sealed class GrayColorTable : ProfessionalColorTable
{
	public override Color ButtonSelectedGradientBegin { get { return Color.FromArgb(159, 159, 159); } }
	public override Color ButtonSelectedGradientMiddle { get { return Color.FromArgb(159, 159, 159); } }
	public override Color ButtonSelectedGradientEnd { get { return Color.FromArgb(159, 159, 159); } }
	public override Color ButtonSelectedBorder { get { return Color.FromArgb(159, 159, 159); } }
	public override Color ButtonPressedGradientBegin { get { return Color.FromArgb(189, 189, 189); } }
	public override Color ButtonPressedGradientEnd { get { return Color.FromArgb(189, 189, 189); } }
	public override Color ToolStripGradientBegin { get { return Color.FromArgb(159, 159, 159); } }
	public override Color ToolStripGradientMiddle { get { return Color.FromArgb(159, 159, 159); } }
	public override Color ToolStripGradientEnd { get { return Color.FromArgb(159, 159, 159); } }
}
