/*
 * Supplies a pale gray palette for tool strips and menu strips: each overridden gradient color
 * builds an opaque gray from one of three shade fields, read on every getter call.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DaldaLia
{
	public class CustomProfessionalColors : ProfessionalColorTable
	{
		public override Color ToolStripGradientBegin { get { return Color.FromArgb(toolStripGradientBeginGrayValue, toolStripGradientBeginGrayValue, toolStripGradientBeginGrayValue); } }
		public override Color ToolStripGradientMiddle { get { return Color.FromArgb(toolStripGradientMiddleGrayValue, toolStripGradientMiddleGrayValue, toolStripGradientMiddleGrayValue); } }
		public override Color ToolStripGradientEnd { get { return Color.FromArgb(toolStripGradientEndGrayValue, toolStripGradientEndGrayValue, toolStripGradientEndGrayValue); } }
		/// <summary>
		/// The menu strip reuses the tool strip's begin and end shades and has no middle shade.
		/// </summary>
		public override Color MenuStripGradientBegin { get { return Color.FromArgb(toolStripGradientBeginGrayValue, toolStripGradientBeginGrayValue, toolStripGradientBeginGrayValue); } }
		public override Color MenuStripGradientEnd { get { return Color.FromArgb(toolStripGradientEndGrayValue, toolStripGradientEndGrayValue, toolStripGradientEndGrayValue); } }

		/// <summary>
		/// Each shade sets red, green and blue alike, so 245 gives (245, 245, 245); a value outside
		/// 0 to 255 makes FromArgb throw.
		/// </summary>
		private int toolStripGradientBeginGrayValue = 245;
		private int toolStripGradientMiddleGrayValue = 235;
		private int toolStripGradientEndGrayValue = 210;
	}
}
