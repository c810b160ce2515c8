/*
 * Fills a read-only box with this machine's code: the processor id and the hard disk serial,
 * joined by a space. The 注册 button saves the trimmed code the user entered as 大屏显示程序注册码 under
 * LocalMachine\Software\大屏显示程序, creating the key when needed, and closes the dialog with
 * DialogResult.OK. 取消 closes it with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace norneto
{
	/// <summary>
	/// 注册：shows this machine's code and stores the registration code the user enters.
	/// </summary>
	public class Frm注册 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label机器码;
		private System.Windows.Forms.TextBox textBox机器码;
		private System.Windows.Forms.Label label注册码;
		private System.Windows.Forms.TextBox textBox注册码;
		private System.Windows.Forms.Button button确定;
		private System.Windows.Forms.Button button取消;

		public Frm注册()
		{
			InitializeComponent();
			HardwareInfo hwInfo = new HardwareInfo();
			// HardwareInfo returns "" when WMI has no value, so either half can be empty around
			// the space.
			textBox机器码.Text = hwInfo.GetCpuID() + " " + hwInfo.GetHardDiskID();
		}

		private void button确定_Click(object sender, System.EventArgs e)
		{
			Microsoft.Win32.RegistryKey RegKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software", true);
			Microsoft.Win32.RegistryKey NewKey = RegKey.CreateSubKey("大屏显示程序");
			NewKey.SetValue("大屏显示程序注册码", textBox注册码.Text.Trim());
			NewKey.Close();
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void InitializeComponent()
		{
			this.label机器码 = new System.Windows.Forms.Label();
			this.textBox机器码 = new System.Windows.Forms.TextBox();
			this.label注册码 = new System.Windows.Forms.Label();
			this.textBox注册码 = new System.Windows.Forms.TextBox();
			this.button确定 = new System.Windows.Forms.Button();
			this.button取消 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label机器码
			// 
			this.label机器码.Location = new System.Drawing.Point(12, 15);
			this.label机器码.Name = "label机器码";
			this.label机器码.Size = new System.Drawing.Size(70, 20);
			this.label机器码.Text = "机器码";
			// 
			// textBox机器码
			// 
			this.textBox机器码.Location = new System.Drawing.Point(88, 12);
			this.textBox机器码.Name = "textBox机器码";
			this.textBox机器码.ReadOnly = true;
			this.textBox机器码.Size = new System.Drawing.Size(300, 21);
			// 
			// label注册码
			// 
			this.label注册码.Location = new System.Drawing.Point(12, 48);
			this.label注册码.Name = "label注册码";
			this.label注册码.Size = new System.Drawing.Size(70, 20);
			this.label注册码.Text = "注册码";
			// 
			// textBox注册码
			// 
			this.textBox注册码.Location = new System.Drawing.Point(88, 45);
			this.textBox注册码.Name = "textBox注册码";
			this.textBox注册码.Size = new System.Drawing.Size(300, 21);
			// 
			// button确定
			// 
			this.button确定.Location = new System.Drawing.Point(226, 80);
			this.button确定.Name = "button确定";
			this.button确定.Size = new System.Drawing.Size(75, 25);
			this.button确定.Text = "注册";
			this.button确定.Click += new System.EventHandler(this.button确定_Click);
			// 
			// button取消
			// 
			this.button取消.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button取消.Location = new System.Drawing.Point(313, 80);
			this.button取消.Name = "button取消";
			this.button取消.Size = new System.Drawing.Size(75, 25);
			this.button取消.Text = "取消";
			// 
			// Frm注册
			// 
			this.AcceptButton = this.button确定;
			this.CancelButton = this.button取消;
			this.ClientSize = new System.Drawing.Size(400, 117);
			this.Controls.Add(this.label机器码);
			this.Controls.Add(this.textBox机器码);
			this.Controls.Add(this.label注册码);
			this.Controls.Add(this.textBox注册码);
			this.Controls.Add(this.button确定);
			this.Controls.Add(this.button取消);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Frm注册";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "注册";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
