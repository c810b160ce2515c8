/*
 * Asks before the alarm's 关机 or 重启 task: it says what will happen and counts down; the user
 * may cancel, or go ahead at once, and when the count ends the computer is shut down (关机) or
 * restarted (重启) through Common.DoExitWin.
 */
using System;
using System.Windows.Forms;

namespace NetTalk.clock
{
	public class ExWin : System.Windows.Forms.Form
	{
		private string action;
		/// <summary>
		/// Counts down from 30; each 1000 ms tick of timerCount takes one off and rewrites the
		/// message.
		/// </summary>
		private int secondsLeft = 30;
		private System.Windows.Forms.Label labelMessage;
		private System.Windows.Forms.Button btnNow;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Timer timerCount;

		/// <summary>
		/// action is 关机 or 重启.
		/// </summary>
		public ExWin(string action)
		{
			this.action = action;
			InitializeComponent();
			ShowMessage();
			timerCount.Start();
		}

		private void ShowMessage()
		{
			labelMessage.Text = "定时任务：计算机将在 " + secondsLeft + " 秒后" + (action == "关机" ? "关机" : "重新启动") + "。";
		}

		/// <summary>
		/// After the thirtieth tick secondsLeft is 0, the label shows 0 seconds, and the action
		/// runs as if 立即执行 were pressed.
		/// </summary>
		private void timerCount_Tick(object sender, System.EventArgs e)
		{
			secondsLeft--;
			ShowMessage();
			if (secondsLeft <= 0)
				btnNow_Click(sender, e);
		}

		private void btnNow_Click(object sender, System.EventArgs e)
		{
			// The timer stops first so no tick fires again while the form closes and Windows
			// exits.
			timerCount.Stop();
			Close();
			// Any action other than 关机 is treated as restart, flag 2.
			Common.DoExitWin(action == "关机" ? 1 : 2);
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			timerCount.Stop();
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			// timerCount was created without a components container, so it is disposed here.
			if (disposing)
				timerCount.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.labelMessage = new System.Windows.Forms.Label();
			this.btnNow = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.timerCount = new System.Windows.Forms.Timer();
			this.SuspendLayout();
			// 
			// labelMessage
			// 
			this.labelMessage.Location = new System.Drawing.Point(12, 12);
			this.labelMessage.Name = "labelMessage";
			this.labelMessage.Size = new System.Drawing.Size(296, 40);
			this.labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnNow
			// 
			this.btnNow.Location = new System.Drawing.Point(72, 62);
			this.btnNow.Name = "btnNow";
			this.btnNow.Size = new System.Drawing.Size(85, 25);
			this.btnNow.Text = "立即执行";
			this.btnNow.Click += new System.EventHandler(this.btnNow_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(163, 62);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(85, 25);
			this.btnCancel.Text = "取消";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// timerCount
			// 
			this.timerCount.Interval = 1000;
			this.timerCount.Tick += new System.EventHandler(this.timerCount_Tick);
			// 
			// ExWin
			// 
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(320, 99);
			this.Controls.Add(this.labelMessage);
			this.Controls.Add(this.btnNow);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExWin";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = action == "关机" ? "关机" : "重新启动";
			this.TopMost = true;
			this.ResumeLayout(false);
		}
	}
}
