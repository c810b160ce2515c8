/*
 * The analog clock face: twelve hour marks and the hour, minute and second hands of Time, drawn in
 * ForeColor on BackColor. Setting Time redraws it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NetTalk.clock
{
	public class ClockLib : System.Windows.Forms.UserControl
	{
		private DateTime time = DateTime.Now;

		public ClockLib()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
		}

		public DateTime Time
		{
			get { return time; }
			set { time = value; Invalidate(); }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			float radius = Math.Min(ClientSize.Width, ClientSize.Height) / 2f - 3;
			if (radius < 5)
				return;
			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			PointF centre = new PointF(ClientSize.Width / 2f, ClientSize.Height / 2f);
			using (Pen pen = new Pen(ForeColor, 2))
			{
				g.DrawEllipse(pen, centre.X - radius, centre.Y - radius, 2 * radius, 2 * radius);
				for (int hour = 0; hour < 12; hour++)
					g.DrawLine(pen, Point(centre, hour * 30, radius * (hour % 3 == 0 ? 0.8f : 0.88f)), Point(centre, hour * 30, radius * 0.95f));
				pen.Width = Math.Max(2, radius / 12);
				pen.EndCap = LineCap.Round;
				g.DrawLine(pen, centre, Point(centre, (time.Hour % 12 + time.Minute / 60f) * 30, radius * 0.5f));
				pen.Width = Math.Max(2, radius / 20);
				g.DrawLine(pen, centre, Point(centre, (time.Minute + time.Second / 60f) * 6, radius * 0.75f));
				pen.Width = 1;
				g.DrawLine(pen, centre, Point(centre, time.Second * 6, radius * 0.85f));
			}
		}

		/// <summary>
		/// The point at length from centre, degrees clockwise from twelve o'clock.
		/// </summary>
		private static PointF Point(PointF centre, float degrees, float length)
		{
			double radians = degrees * Math.PI / 180;
			return new PointF(centre.X + (float)(length * Math.Sin(radians)), centre.Y - (float)(length * Math.Cos(radians)));
		}
	}
}
