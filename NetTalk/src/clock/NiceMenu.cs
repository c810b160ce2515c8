/*
 * Owner-drawn menu items. UpdateMenu puts a NiceMenu in place of each item of a menu, at the same
 * index and with the same text, whose click calls the given handler with the NiceMenu as sender;
 * the items it replaced are kept in the MenuItems of the NiceMenu that did the update.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NetTalk.clock
{
	public delegate void NiceMenuClickEvent(object sender, EventArgs e);

	public class NiceMenu : System.Windows.Forms.MenuItem
	{
		private NiceMenuClickEvent clickEvent;

		public NiceMenu()
		{
		}

		private NiceMenu(string text, NiceMenuClickEvent clickEvent) : base(text)
		{
			this.clickEvent = clickEvent;
			OwnerDraw = true;
		}

		public void UpdateMenu(Menu menu, NiceMenuClickEvent clickEvent)
		{
			for (int i = 0; i < menu.MenuItems.Count; i++)
			{
				MenuItem item = menu.MenuItems[i];
				menu.MenuItems.RemoveAt(i);
				menu.MenuItems.Add(i, new NiceMenu(item.Text, clickEvent));
				MenuItems.Add(item);
			}
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			if (clickEvent != null)
				clickEvent(this, e);
		}

		protected override void OnMeasureItem(MeasureItemEventArgs e)
		{
			base.OnMeasureItem(e);
			if (Text == "-")
			{
				e.ItemHeight = 5;
				return;
			}
			Size size = TextRenderer.MeasureText(Text, SystemInformation.MenuFont);
			e.ItemWidth = size.Width + 40;
			e.ItemHeight = size.Height + 8;
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			base.OnDrawItem(e);
			Rectangle bounds = e.Bounds;
			bool selected = (e.State & DrawItemState.Selected) != 0;
			using (Brush back = new SolidBrush(selected ? SystemColors.Highlight : SystemColors.Menu))
				e.Graphics.FillRectangle(back, bounds);
			e.Graphics.FillRectangle(SystemBrushes.ControlDark, bounds.Left, bounds.Top, 20, bounds.Height);
			if (Text == "-")
			{
				e.Graphics.DrawLine(SystemPens.ControlDark, bounds.Left + 24, bounds.Top + 2, bounds.Right, bounds.Top + 2);
				return;
			}
			TextRenderer.DrawText(e.Graphics, Text, SystemInformation.MenuFont, new Rectangle(bounds.Left + 26, bounds.Top, bounds.Width - 26, bounds.Height),
				selected ? SystemColors.HighlightText : SystemColors.MenuText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
		}
	}
}
