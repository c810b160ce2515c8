/*
 * Loads one alarm's settings from NetTalkSet.ini when constructed, and then lets the caller ask
 * how long to wait and fire the alarm. CheckAlarm returns the countdown in seconds, or 0 when
 * nothing is due later today. Alarm then carries out the configured action. For the alarm-clock
 * task, sound and speech each run on their own thread while the pop-up is shown on the calling
 * thread; shutdown and restart hand off to ExWin. Settings are read only once, so edits to the ini
 * file need a new Task.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using norneto;

namespace NetTalk.clock {
	/// <summary>
	/// 定时任务
	/// </summary>
	public class Task {

		public string	AlarmDate; //铃声日期
		public string	AlarmTime; //铃声时间
		public string	TaskName; //任务名称

		public string	MsgText; //消息内容
		public string	MsgFormType; //消息窗口类型，MSN或WIN2K

		public bool		AlarmEveryDay; //每天闹铃

		/// <summary>
		/// These are action switches from the [Alarm] section. Alarm tests each one on its own, so
		/// any combination can fire together.
		/// </summary>
		public bool		bSound;
		public bool		bSpeak;
		public bool		bMsgBox;

		public bool		bAutoHide; //自动隐藏 

		public string 	voiceType;
		public int 		voiceVol;

		/// <summary>
		/// Holds whichever sound or speech thread was started last; both threads are left to run by
		/// themselves.
		/// </summary>
		Thread ThreadSound;

		Speech sp = new Speech();
		/// <summary>
		/// Overwritten by LoadAlarm from the [Clock] speakRate key.
		/// </summary>
		private int speakRate = 5;

		public Task() {
			LoadAlarm();
		}

		public int CheckAlarm() {
			
			if (AlarmDate != "" && AlarmTime != "") {
				
				// One-off alarm. A time-only string converts to today's date, and AlarmDate must
				// equal today's short date in the current culture. For example, an alarm at
				// 08:00:30 checked at 08:00:00.4 gives 29.6 seconds, which truncates to 29, plus 1
				// makes 30.
				if (AlarmEveryDay == false) {
					if (Convert.ToDateTime(AlarmTime) > DateTime.Now) {
						if (AlarmDate == DateTime.Now.ToShortDateString()) { 
							TimeSpan TimeAlarm = Convert.ToDateTime(AlarmTime) - DateTime.Now;
							return (int) TimeAlarm.TotalSeconds + 1;
						}
					}
				}
				else {
					// Daily alarm: the date is ignored and only today's occurrence counts, so once
					// the time has passed this returns 0 until the next day.
					if (Convert.ToDateTime(AlarmTime) > DateTime.Now) {
						TimeSpan TimeAlarm = Convert.ToDateTime(AlarmTime) - DateTime.Now;
						return (int) TimeAlarm.TotalSeconds + 1;
					}

				}

			}
			// Reached when the date or time is empty, the time has already passed, or a one-off
			// alarm is set for another day.
			return 0;
		}

		/// <summary>
		/// 加载铃声路径
		/// </summary>
		private void LoadAlarm() {
			string AppDir = Application.StartupPath;
			Ini IniConfig = new Ini(AppDir + "\\NetTalkSet.ini");

			// Each Convert call throws on a value it cannot parse, and that exception leaves the
			// constructor.
			speakRate = Convert.ToInt16(IniConfig.IniReadValue("Clock", "speakRate"));

			AlarmDate = IniConfig.IniReadValue("Alarm", "AlarmDate");
			AlarmTime = IniConfig.IniReadValue("Alarm", "AlarmTime");
			AlarmEveryDay = Convert.ToBoolean(IniConfig.IniReadValue("Alarm", "AlarmEveryDay"));

			bSound = Convert.ToBoolean(IniConfig.IniReadValue("Alarm", "bSound"));
			bSpeak = Convert.ToBoolean(IniConfig.IniReadValue("Alarm", "bSpeak"));
			bMsgBox = Convert.ToBoolean(IniConfig.IniReadValue("Alarm", "bMsgBox"));

			MsgText = IniConfig.IniReadValue("Alarm", "MsgText");
			TaskName = IniConfig.IniReadValue("Alarm", "TaskName");

			bAutoHide = Convert.ToBoolean(IniConfig.IniReadValue("MsgForm", "AutoHide"));
			MsgFormType = IniConfig.IniReadValue("MsgForm", "Type");

			voiceType = IniConfig.IniReadValue("Clock", "voiceType");
			voiceVol = Convert.ToInt32(IniConfig.IniReadValue("Clock", "voiceVol"));
		}

		public void Alarm() {
			TaskbarNotifier tipBox;
			
			// Any task name other than these three does nothing.
			switch(TaskName) {
				case "闹钟": {
						
					if (bSound) {
						ThreadSound = new Thread(new ThreadStart(PlaySoundAlarm));
						ThreadSound.Start();
					}
					if (bSpeak) {
						ThreadSound = new Thread(new ThreadStart(PlaySpeakAlarm));
						ThreadSound.Start();
					}
				
					if (bMsgBox) {
						if (MsgFormType == "MSN") {
							tipBox = new TaskbarNotifier();
							// The skin and sound paths are relative, so they resolve against the
							// process's current working directory.
							tipBox.SetBackgroundBitmap( new Bitmap("skin/msgskin.bmp"), Color.FromArgb(255, 0, 255));
							tipBox.SetCloseBitmap(new Bitmap("skin/msgclose.bmp"), Color.FromArgb(255, 0, 255), new Point(127, 8));
							tipBox.TitleRectangle = new Rectangle(40,9,70,25);
							tipBox.ContentRectangle = new Rectangle(8,41,133,68);
							tipBox.AutoHide = bAutoHide;
							tipBox.Show("闹钟", MsgText, 500, 5000, 500);
					
						}else{
							tipBox = new TaskbarNotifier();
							tipBox.SetBackgroundBitmap( new Bitmap("skin/msgskin2.bmp"), Color.FromArgb(255, 0, 255));
							tipBox.SetCloseBitmap(new Bitmap("skin/msgclose2.bmp"), Color.FromArgb(255, 0, 255), new Point(300, 74));
							tipBox.TitleRectangle = new Rectangle(123,80,176,16);
							tipBox.ContentRectangle = new Rectangle(116,97,197,22);
							tipBox.AutoHide = bAutoHide;
							tipBox.Show("闹钟", MsgText, 500, 5000, 500);
							
						}
					}
					break;
				}
				case "关机":
					ExWin ShutDown = new ExWin("关机");
					ShutDown.Show();
					break;
				case "重启":
					ExWin Restart = new ExWin("重启");
					Restart.Show();
					break;
			}


		}

		private void PlaySoundAlarm() {
			// SND_SYNC blocks until playback ends, which is why this runs on its own thread.
			Common.PlaySound("sound//Alarm.wav", IntPtr.Zero, Common.PlaySoundFlags.SND_SYNC);
		}

		private void PlaySpeakAlarm() {
			sp.speak(MsgText, speakRate, voiceType, voiceVol);

		}


	}

}
