/*
 * A label drawn on a gradient from BackColor down to GradientColorTwo, framed by a 3-D border
 * whose style is BorderStyle.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace norneto
{
	public class ClockLabel : System.Windows.Forms.Label
	{
		private Border3DStyle borderStyle = Border3DStyle.Flat;
		private Color gradientColorTwo = Color.White;

		/// <summary>
		/// Hides Label.BorderStyle with a Border3DStyle. Setting it repaints the label, and OnPaint
		/// draws that border.
		/// </summary>
		public new Border3DStyle BorderStyle
		{
			get { return borderStyle; }
			set { borderStyle = value; Invalidate(); }
		}

		public Color GradientColorTwo
		{
			get { return gradientColorTwo; }
			set { gradientColorTwo = value; Invalidate(); }
		}

		/// <summary>
		/// Replaces the flat background with a top-to-bottom gradient from BackColor to
		/// GradientColorTwo. A zero width or height is skipped because LinearGradientBrush cannot
		/// be built on an empty rectangle.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			if (Width < 1 || Height < 1)
				return;
			using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, BackColor, gradientColorTwo, LinearGradientMode.Vertical))
			{
				e.Graphics.FillRectangle(brush, ClientRectangle);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// The border is drawn after base.OnPaint, so it lies over the text.
			ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, borderStyle);
		}
	}
}
