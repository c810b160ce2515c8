/*
 * 定时任务: edits the one alarm of NetTalkSet.ini, [Alarm] and [MsgForm], that Task loads: its
 * date (in DateTime.ToShortDateString() form) and time, whether it repeats every day, the task
 * (闹钟, 关机 or 重启), the alarm's sound, speech and pop-up with its text, and the pop-up's style
 * (MSN or WIN2K) and auto-hide. OK writes them; Cancel leaves the file as it was.
 */
using System;
using System.Windows.Forms;
using norneto;

namespace NetTalk.clock
{
	public class SetAlarm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Reads and writes NetTalkSet.ini beside the executable, the same file SetupForm uses for
		/// its [Clock] section.
		/// </summary>
		private Ini ini = new Ini(Application.StartupPath + "\\NetTalkSet.ini");
		private System.Windows.Forms.Label labelTask;
		private System.Windows.Forms.ComboBox comboTask;
		private System.Windows.Forms.DateTimePicker pickerDate;
		private System.Windows.Forms.DateTimePicker pickerTime;
		private System.Windows.Forms.CheckBox chkEveryDay;
		private System.Windows.Forms.CheckBox chkSound;
		private System.Windows.Forms.CheckBox chkSpeak;
		private System.Windows.Forms.CheckBox chkMsgBox;
		private System.Windows.Forms.TextBox textMsg;
		private System.Windows.Forms.Label labelType;
		private System.Windows.Forms.ComboBox comboType;
		private System.Windows.Forms.CheckBox chkAutoHide;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public SetAlarm()
		{
			InitializeComponent();
			string date = ini.IniReadValue("Alarm", "AlarmDate");
			string time = ini.IniReadValue("Alarm", "AlarmTime");
			// An empty value leaves the picker on its default; stored text is parsed by
			// Convert.ToDateTime in the current culture, the form btnOK_Click writes.
			if (date != "")
				pickerDate.Value = Convert.ToDateTime(date);
			if (time != "")
				pickerTime.Value = Convert.ToDateTime(time);
			// Convert.ToBoolean takes the True/False text btnOK_Click writes; any other text, an
			// empty string included, throws FormatException.
			chkEveryDay.Checked = Convert.ToBoolean(ini.IniReadValue("Alarm", "AlarmEveryDay"));
			chkSound.Checked = Convert.ToBoolean(ini.IniReadValue("Alarm", "bSound"));
			chkSpeak.Checked = Convert.ToBoolean(ini.IniReadValue("Alarm", "bSpeak"));
			chkMsgBox.Checked = Convert.ToBoolean(ini.IniReadValue("Alarm", "bMsgBox"));
			textMsg.Text = ini.IniReadValue("Alarm", "MsgText");
			// Both combos are drop-down lists, so stored text selects an item only when it equals
			// one of the listed items.
			comboTask.Text = ini.IniReadValue("Alarm", "TaskName");
			chkAutoHide.Checked = Convert.ToBoolean(ini.IniReadValue("MsgForm", "AutoHide"));
			comboType.Text = ini.IniReadValue("MsgForm", "Type");
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			ini.IniWriteValue("Alarm", "AlarmDate", pickerDate.Value.ToShortDateString());
			// Date and time are stored separately: the date picker's time of day and the time
			// picker's date are dropped, and the time is 24-hour, e.g. 07:30:00.
			ini.IniWriteValue("Alarm", "AlarmTime", pickerTime.Value.ToString("HH:mm:ss"));
			ini.IniWriteValue("Alarm", "AlarmEveryDay", chkEveryDay.Checked.ToString());
			ini.IniWriteValue("Alarm", "bSound", chkSound.Checked.ToString());
			ini.IniWriteValue("Alarm", "bSpeak", chkSpeak.Checked.ToString());
			ini.IniWriteValue("Alarm", "bMsgBox", chkMsgBox.Checked.ToString());
			ini.IniWriteValue("Alarm", "MsgText", textMsg.Text);
			ini.IniWriteValue("Alarm", "TaskName", comboTask.Text);
			ini.IniWriteValue("MsgForm", "AutoHide", chkAutoHide.Checked.ToString());
			ini.IniWriteValue("MsgForm", "Type", comboType.Text);
			// Setting DialogResult.OK lets a caller of ShowDialog tell a save from Cancel, whose
			// button carries DialogResult.Cancel.
			DialogResult = DialogResult.OK;
			Close();
		}

		private void InitializeComponent()
		{
			this.labelTask = new System.Windows.Forms.Label();
			this.comboTask = new System.Windows.Forms.ComboBox();
			this.pickerDate = new System.Windows.Forms.DateTimePicker();
			this.pickerTime = new System.Windows.Forms.DateTimePicker();
			this.chkEveryDay = new System.Windows.Forms.CheckBox();
			this.chkSound = new System.Windows.Forms.CheckBox();
			this.chkSpeak = new System.Windows.Forms.CheckBox();
			this.chkMsgBox = new System.Windows.Forms.CheckBox();
			this.textMsg = new System.Windows.Forms.TextBox();
			this.labelType = new System.Windows.Forms.Label();
			this.comboType = new System.Windows.Forms.ComboBox();
			this.chkAutoHide = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelTask
			// 
			this.labelTask.Location = new System.Drawing.Point(12, 15);
			this.labelTask.Name = "labelTask";
			this.labelTask.Size = new System.Drawing.Size(60, 20);
			this.labelTask.Text = "任务";
			// 
			// comboTask
			// 
			this.comboTask.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboTask.Items.AddRange(new object[] { "闹钟", "关机", "重启" });
			this.comboTask.Location = new System.Drawing.Point(78, 12);
			this.comboTask.Name = "comboTask";
			this.comboTask.Size = new System.Drawing.Size(100, 20);
			// 
			// pickerDate
			// 
			this.pickerDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.pickerDate.Location = new System.Drawing.Point(12, 44);
			this.pickerDate.Name = "pickerDate";
			this.pickerDate.Size = new System.Drawing.Size(120, 21);
			// 
			// pickerTime
			// 
			this.pickerTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.pickerTime.Location = new System.Drawing.Point(140, 44);
			this.pickerTime.Name = "pickerTime";
			this.pickerTime.ShowUpDown = true;
			this.pickerTime.Size = new System.Drawing.Size(100, 21);
			// 
			// chkEveryDay
			// 
			this.chkEveryDay.Location = new System.Drawing.Point(12, 74);
			this.chkEveryDay.Name = "chkEveryDay";
			this.chkEveryDay.Size = new System.Drawing.Size(228, 20);
			this.chkEveryDay.Text = "每天";
			// 
			// chkSound
			// 
			this.chkSound.Location = new System.Drawing.Point(12, 100);
			this.chkSound.Name = "chkSound";
			this.chkSound.Size = new System.Drawing.Size(70, 20);
			this.chkSound.Text = "铃声";
			// 
			// chkSpeak
			// 
			this.chkSpeak.Location = new System.Drawing.Point(88, 100);
			this.chkSpeak.Name = "chkSpeak";
			this.chkSpeak.Size = new System.Drawing.Size(70, 20);
			this.chkSpeak.Text = "语音";
			// 
			// chkMsgBox
			// 
			this.chkMsgBox.Location = new System.Drawing.Point(164, 100);
			this.chkMsgBox.Name = "chkMsgBox";
			this.chkMsgBox.Size = new System.Drawing.Size(76, 20);
			this.chkMsgBox.Text = "提示窗口";
			// 
			// textMsg
			// 
			this.textMsg.Location = new System.Drawing.Point(12, 126);
			this.textMsg.Multiline = true;
			this.textMsg.Name = "textMsg";
			this.textMsg.Size = new System.Drawing.Size(228, 50);
			// 
			// labelType
			// 
			this.labelType.Location = new System.Drawing.Point(12, 187);
			this.labelType.Name = "labelType";
			this.labelType.Size = new System.Drawing.Size(60, 20);
			this.labelType.Text = "窗口样式";
			// 
			// comboType
			// 
			this.comboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboType.Items.AddRange(new object[] { "MSN", "WIN2K" });
			this.comboType.Location = new System.Drawing.Point(78, 184);
			this.comboType.Name = "comboType";
			this.comboType.Size = new System.Drawing.Size(80, 20);
			// 
			// chkAutoHide
			// 
			this.chkAutoHide.Location = new System.Drawing.Point(164, 186);
			this.chkAutoHide.Name = "chkAutoHide";
			this.chkAutoHide.Size = new System.Drawing.Size(76, 20);
			this.chkAutoHide.Text = "自动隐藏";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(84, 218);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 25);
			this.btnOK.Text = "确定";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(165, 218);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 25);
			this.btnCancel.Text = "取消";
			// 
			// SetAlarm
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(252, 255);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.labelTask, this.comboTask, this.pickerDate, this.pickerTime, this.chkEveryDay, this.chkSound, this.chkSpeak,
				this.chkMsgBox, this.textMsg, this.labelType, this.comboType, this.chkAutoHide, this.btnOK, this.btnCancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SetAlarm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "定时任务";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
