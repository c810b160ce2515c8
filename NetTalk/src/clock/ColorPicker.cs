/*
 * Dialog that lists ten colour names, each drawn in its own colour, and previews the
 * chosen one as the background of a label. The caller shows the dialog and reads SelectedColor
 * after it closes: OK keeps the last selection, and Cancel sets it to an empty string.
 */
using System;
using System.Drawing;
using System.Drawing.Text;

using System.Windows.Forms;

namespace NetTalk.clock {
	/// <summary>
	/// 颜色选择窗口
	/// </summary>
	public class ColorPicker : System.Windows.Forms.Form {
		private System.Windows.Forms.ListBox ColorList;

		/// <summary>
		/// Parallel to color: each name matches the Color at the same index, so both arrays must
		/// keep the same order and length.
		/// </summary>
		private string[] data = {"Red","Blue","Green","Yellow","Black","Aqua","Brown","Cyan","Gray","Pink"};

		private Color[] color = {Color.Red,Color.Blue,Color.Green,Color.Yellow,Color.Black,
									Color.Aqua,Color.Brown,Color.Cyan,Color.Gray,Color.Pink};

		public  string SelectedColor;

		private System.Windows.Forms.Button BtnOk;
		private System.Windows.Forms.Button BtnCancle;
		private System.Windows.Forms.Label label1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region  构造函数和析构函数
		public ColorPicker() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Binding the string array makes each list item the colour name itself, which
			// SelectedIndexChanged later turns back into a colour with Color.FromName.
			ColorList.DataSource = data;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.ColorList = new System.Windows.Forms.ListBox();
			this.BtnOk = new System.Windows.Forms.Button();
			this.BtnCancle = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// ColorList
			// 
			this.ColorList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.ColorList.ItemHeight = 12;
			this.ColorList.Location = new System.Drawing.Point(8, 8);
			this.ColorList.Name = "ColorList";
			this.ColorList.Size = new System.Drawing.Size(96, 172);
			this.ColorList.TabIndex = 0;
			this.ColorList.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.ColorList_MeasureItem);
			this.ColorList.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ColorList_DrawItem);
			this.ColorList.SelectedIndexChanged += new System.EventHandler(this.ColorList_SelectedIndexChanged);
			// 
			// BtnOk
			// 
			this.BtnOk.Location = new System.Drawing.Point(112, 128);
			this.BtnOk.Name = "BtnOk";
			this.BtnOk.TabIndex = 1;
			this.BtnOk.Text = "确定";
			this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
			// 
			// BtnCancle
			// 
			this.BtnCancle.Location = new System.Drawing.Point(112, 160);
			this.BtnCancle.Name = "BtnCancle";
			this.BtnCancle.TabIndex = 2;
			this.BtnCancle.Text = "取消";
			this.BtnCancle.Click += new System.EventHandler(this.BtnCancle_Click);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Black;
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label1.Location = new System.Drawing.Point(112, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(75, 48);
			this.label1.TabIndex = 3;
			// 
			// ColorPicker
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(200, 197);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.label1,
																		  this.BtnCancle,
																		  this.BtnOk,
																		  this.ColorList});
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ColorPicker";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "颜色选择";
			this.TopMost = true;
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Uses e.Index to pick both the text and the brush colour from the parallel arrays.
		/// </summary>
		private void ColorList_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e) {
			//绘制背景和焦点
			e.DrawBackground();
			e.DrawFocusRectangle();
			//用不同的颜色画出文本          
			using (Font font = new Font(FontFamily.GenericSansSerif,14,FontStyle.Bold))
			using (SolidBrush brush = new SolidBrush(color[e.Index]))
				e.Graphics.DrawString(data[e.Index], font, brush, e.Bounds);
		}


		private void ColorList_MeasureItem(object sender, System.Windows.Forms.MeasureItemEventArgs e) {
			//规定item的高度
			e. ItemHeight= 22;
		}

		private void ColorList_SelectedIndexChanged(object sender, System.EventArgs e) {
			SelectedColor = ColorList.SelectedItem.ToString();
			// FromName resolves the known colour name, so the preview matches the colour the name
			// is drawn in.
			label1.BackColor = Color.FromName(SelectedColor);
		}


		private void BtnCancle_Click(object sender, System.EventArgs e) {
			SelectedColor = "";
			Close();
		}

		private void BtnOk_Click(object sender, System.EventArgs e) {
			Close();
		}



	}
}
