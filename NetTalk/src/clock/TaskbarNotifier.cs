/*
 * The alarm's pop-up: a borderless window drawn from a background bitmap, with the title and the
 * content in their rectangles and a close bitmap. Show makes it rise at the bottom right of the
 * screen; clicking the close bitmap closes it, and with AutoHide it sinks away by itself once
 * the stay time is over. The transparent colour of each bitmap is not drawn.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NetTalk.clock
{
	public class TaskbarNotifier : System.Windows.Forms.Form
	{
		private enum State { Appearing, Visible, Disappearing }

		private Bitmap background;
		private Bitmap closeBitmap;
		private Point closeLocation;
		private string title = "";
		private string content = "";
		private State state;
		private int step;
		private int timeToStay;
		private int timeToHide;
		private Timer timer = new Timer();
		private const int Tick = 10;

		public Rectangle TitleRectangle;
		public Rectangle ContentRectangle;
		public bool AutoHide = true;

		public TaskbarNotifier()
		{
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			TopMost = true;
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
			timer.Tick += new EventHandler(OnTimer);
		}

		public void SetBackgroundBitmap(Image image, Color transparencyColor)
		{
			background = new Bitmap(image);
			background.MakeTransparent(transparencyColor);
			Size = background.Size;
		}

		public void SetCloseBitmap(Image image, Color transparencyColor, Point position)
		{
			closeBitmap = new Bitmap(image);
			closeBitmap.MakeTransparent(transparencyColor);
			closeLocation = position;
		}

		/// <summary>
		/// Rises over timeToShow ms, stays timeToStay ms, then, with AutoHide, sinks over timeToHide ms.
		/// </summary>
		public void Show(string strTitle, string strContent, int timeToShow, int timeToStay, int timeToHide)
		{
			title = strTitle;
			content = strContent;
			this.timeToStay = timeToStay;
			this.timeToHide = timeToHide;
			Rectangle area = Screen.PrimaryScreen.WorkingArea;
			step = Math.Max(1, Height * Tick / Math.Max(Tick, timeToShow));
			Location = new Point(area.Right - Width, area.Bottom);
			state = State.Appearing;
			timer.Interval = Tick;
			timer.Start();
			base.Show();
		}

		private void OnTimer(object sender, EventArgs e)
		{
			int bottom = Screen.PrimaryScreen.WorkingArea.Bottom;
			switch (state)
			{
				case State.Appearing:
					Top = Math.Max(bottom - Height, Top - step);
					if (Top == bottom - Height)
					{
						state = State.Visible;
						timer.Interval = Math.Max(1, timeToStay);
						timer.Enabled = AutoHide;
					}
					break;
				case State.Visible:
					state = State.Disappearing;
					step = Math.Max(1, Height * Tick / Math.Max(Tick, timeToHide));
					timer.Interval = Tick;
					break;
				case State.Disappearing:
					Top += step;
					if (Top >= bottom)
						Close();
					break;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			if (background != null)
				g.DrawImage(background, 0, 0, background.Width, background.Height);
			if (closeBitmap != null)
				g.DrawImage(closeBitmap, closeLocation.X, closeLocation.Y, closeBitmap.Width, closeBitmap.Height);
			using (Font titleFont = new Font(Font, FontStyle.Bold))
				TextRenderer.DrawText(g, title, titleFont, TitleRectangle, Color.Black, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
			TextRenderer.DrawText(g, content, Font, ContentRectangle, Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (closeBitmap != null && new Rectangle(closeLocation, closeBitmap.Size).Contains(e.Location))
				Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				timer.Dispose();
			base.Dispose(disposing);
		}
	}
}
