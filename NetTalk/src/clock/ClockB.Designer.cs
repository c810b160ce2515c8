using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using NetTalk;
using System.DirectoryServices;
using norneto;

namespace NetTalk.clock
{
	public class ClockB : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer tmr;
        private ClockLib clkctrl;
        private System.Windows.Forms.ContextMenu popMenu;
        private System.Windows.Forms.MenuItem menuItemSetup;
        private System.Windows.Forms.MenuItem menuItemAlarm;
        private System.Windows.Forms.MenuItem menuItemReboot;
        private System.Windows.Forms.MenuItem menuItemShutDown;
        private System.Windows.Forms.MenuItem menuItemAbout;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItemExit;
        private System.Windows.Forms.Timer timerShow;
        private System.Windows.Forms.Timer timerAlarm;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.MenuItem menuItemShowForm;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.BackgroundWorker bgw;
        private int speakRate = 5;
        private bool SoundH;
        private bool SoundHH;
        private bool SpeakH;
        private bool SpeakHH;
        private bool MouseHave;
        private string FontColor;
        private string LabelColorOne;
        private string LabelColorTwo;
        Point LabelPoint = new Point(0, 0);
        Point m_pOffset;
        int xPos = 0;
        int yPos = 0;
        private Size winSize=new Size();
        private Point LocationMain = new Point(0, 0);
        double WinShow = 0;
        NiceMenu myMenu;
        private Thread ThreadSound;
        public string voiceType;
        public int voiceVol;
        public ClockB()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			Opacity = 0;
			clkctrl.Time =DateTime.Now;
			notifyIcon1.ContextMenu = this.ContextMenu = popMenu;
			LoadData();
			ClientSize=new Size(winSize.Width,winSize.Height);
			Location=LocationMain;
			timerShow.Start();
			CheckTask();
			myMenu = new NiceMenu();
			myMenu.UpdateMenu(this.ContextMenu, new NiceMenuClickEvent(OnMyMenu));
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClockB));
            this.tmr = new System.Windows.Forms.Timer(this.components);
            this.bgw = new System.ComponentModel.BackgroundWorker();
            this.popMenu = new System.Windows.Forms.ContextMenu();
            this.menuItemSetup = new System.Windows.Forms.MenuItem();
            this.menuItemAlarm = new System.Windows.Forms.MenuItem();
            this.menuItemReboot = new System.Windows.Forms.MenuItem();
            this.menuItemShutDown = new System.Windows.Forms.MenuItem();
            this.menuItemShowForm = new System.Windows.Forms.MenuItem();
            this.menuItemAbout = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItemExit = new System.Windows.Forms.MenuItem();
            this.timerShow = new System.Windows.Forms.Timer(this.components);
            this.timerAlarm = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.clkctrl = new ClockLib();
            this.SuspendLayout();
            // 
            // tmr
            // 
            this.tmr.Enabled = true;
            this.tmr.Interval = 1000;
            this.tmr.Tick += new System.EventHandler(this.tmr_Tick);
            // 
            // bgw
            // 
            this.bgw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgw_RunWorkerCompleted);
            // 
            // popMenu
            // 
            this.popMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemSetup,
            this.menuItemAlarm,
            this.menuItemReboot,
            this.menuItemShutDown,
            this.menuItemShowForm,
            this.menuItemAbout,
            this.menuItem1,
            this.menuItemExit});
            // 
            // menuItemSetup
            // 
            this.menuItemSetup.Index = 0;
            resources.ApplyResources(this.menuItemSetup, "menuItemSetup");
            // 
            // menuItemAlarm
            // 
            this.menuItemAlarm.Index = 1;
            resources.ApplyResources(this.menuItemAlarm, "menuItemAlarm");
            // 
            // menuItemReboot
            // 
            this.menuItemReboot.Index = 2;
            resources.ApplyResources(this.menuItemReboot, "menuItemReboot");
            // 
            // menuItemShutDown
            // 
            this.menuItemShutDown.Index = 3;
            resources.ApplyResources(this.menuItemShutDown, "menuItemShutDown");
            // 
            // menuItemShowForm
            // 
            this.menuItemShowForm.Index = 4;
            resources.ApplyResources(this.menuItemShowForm, "menuItemShowForm");
            // 
            // menuItemAbout
            // 
            this.menuItemAbout.Index = 5;
            resources.ApplyResources(this.menuItemAbout, "menuItemAbout");
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 6;
            resources.ApplyResources(this.menuItem1, "menuItem1");
            // 
            // menuItemExit
            // 
            this.menuItemExit.Index = 7;
            resources.ApplyResources(this.menuItemExit, "menuItemExit");
            // 
            // timerShow
            // 
            this.timerShow.Tick += new System.EventHandler(this.timerShow_Tick);
            // 
            // timerAlarm
            // 
            this.timerAlarm.Interval = 1000;
            this.timerAlarm.Tag = "1";
            this.timerAlarm.Tick += new System.EventHandler(this.timerAlarm_Tick);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // notifyIcon1
            // 
            resources.ApplyResources(this.notifyIcon1, "notifyIcon1");
            this.notifyIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseClick);
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // clkctrl
            // 
            this.clkctrl.BackColor = System.Drawing.Color.MediumSlateBlue;
            resources.ApplyResources(this.clkctrl, "clkctrl");
            this.clkctrl.ForeColor = System.Drawing.Color.White;
            this.clkctrl.Name = "clkctrl";
            this.clkctrl.Time = new System.DateTime(2006, 12, 4, 19, 33, 20, 236);
            this.clkctrl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ClockB_MouseMove);
            this.clkctrl.MouseHover += new System.EventHandler(this.ClockB_MouseHover);
            this.clkctrl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ClockB_MouseDown);
            // 
            // ClockB
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ContextMenu = this.popMenu;
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.clkctrl);
            this.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClockB";
            this.Opacity = 0.8D;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ClockB_FormClosed);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ClockB_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ClockB_MouseMove);
            this.MouseHover += new System.EventHandler(this.ClockB_MouseHover);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ClockB_MouseDown);
            this.Load += new System.EventHandler(this.ClockB_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
        private void tmr_Tick(object sender, System.EventArgs e)
        {
            //设置报时整点小时字符型//////
            string H, MM, SS;
            int hour, min, sec;
            hour = System.DateTime.Now.Hour;
            min = System.DateTime.Now.Minute;
            sec = System.DateTime.Now.Second;
            if (min < 10) MM = "0" + min.ToString(); else MM = min.ToString();
            if (sec < 10) SS = "0" + sec.ToString(); else SS = sec.ToString();
            if (hour < 10) H = "0" + hour.ToString(); else H = hour.ToString();
            if (MM == "00" && SS == "00" && SoundH == true)
            {
                ThreadSound = new Thread(new ThreadStart(PlaySoundH));
                ThreadSound.Start();
            }
            if (MM == "30" && SS == "00" && SoundHH == true)
            {
                ThreadSound = new Thread(new ThreadStart(PlaySoundHH));
                ThreadSound.Start();
            }
            if (MM == "00" && SS == "00" && SpeakH == true)
            {
                ThreadSound = new Thread(new ThreadStart(PlaySpeakH));
                ThreadSound.Start();
            }
            if (MM == "30" && SS == "00" && SpeakHH == true)
            {
                ThreadSound = new Thread(new ThreadStart(PlaySpeakHH));
                ThreadSound.Start();
            }
            clkctrl.Time = System.DateTime.Now;
            label1.Text = System.DateTime.Now.ToShortTimeString();
        }

        private void timerAlarm_Tick(object sender, System.EventArgs e)
        {
            timerAlarm.Stop();
            Task MyTask = new Task();
            MyTask.Alarm (); 
        }

        private void ClockB_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }
        private void ClockB_MouseHover(object sender, System.EventArgs e)
        {
            try
            {
                if (MouseHave == true)
                {
                    ThreadSound = new Thread(new ThreadStart(PlaySpeakTime));
                    ThreadSound.Start();
                }
            }
            catch
            {
            }

        }
        private void bgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Speech thisSpeech = new Speech();
            thisSpeech.speak(System.DateTime.Now.Hour.ToString() + "点," + System.DateTime.Now.Minute.ToString() + " 分," + System.DateTime.Now.Second.ToString() + " 秒", speakRate, voiceType, voiceVol);
        }
        private void LoadData()
        {
            string AppPath = System.Windows.Forms.Application.StartupPath;
            Ini myini = new Ini(AppPath + @"\NetTalkSet.ini");
            speakRate = Convert.ToInt16(myini.IniReadValue("Clock", "speakRate"));
            FontColor = myini.IniReadValue("Clock", "FontColor");
            LabelColorOne = myini.IniReadValue("Clock", "LabelColorOne");
            LabelColorTwo = myini.IniReadValue("Clock", "LabelColorTwo");
            label1.BackColor = Color.FromArgb(Convert.ToInt32(LabelColorOne));
            clkctrl.BackColor = Color.FromArgb(Convert.ToInt32(LabelColorOne));
            label1.ForeColor = Color.FromArgb(Convert.ToInt32(FontColor));
            winSize.Width=Convert.ToInt32(myini.IniReadValue("Clock","winSize.Width"));
            winSize.Height=Convert.ToInt32(myini.IniReadValue("Clock","winSize.Height"));
            LocationMain.X = Convert.ToInt32(myini.IniReadValue("Clock", "LocationX"));
            LocationMain.Y = Convert.ToInt32(myini.IniReadValue("Clock", "LocationY"));
            SoundH = Convert.ToBoolean(myini.IniReadValue("Clock", "SoundH"));
            SoundHH = Convert.ToBoolean(myini.IniReadValue("Clock", "SoundHH"));
            SpeakH = Convert.ToBoolean(myini.IniReadValue("Clock", "SpeakH"));
            SpeakHH = Convert.ToBoolean(myini.IniReadValue("Clock", "SpeakHH"));
            MouseHave = Convert.ToBoolean(myini.IniReadValue("Clock", "MouseHave"));
            voiceType = myini.IniReadValue("Clock", "voiceType");
            voiceVol = Convert.ToInt32(myini.IniReadValue("Clock", "voiceVol"));
        }
        private void CheckTask()
        {
            Task MyTask = new Task();
            int xtime =MyTask.CheckAlarm();
            if ( xtime!= 0)
            {
                timerAlarm.Interval = ( xtime )* 1000;
                timerAlarm.Start();
            }
        }
        private void OnMyMenu(object sender, EventArgs e)
        {
            NiceMenu newMenuItem = (NiceMenu)sender;
            if (newMenuItem.Text == "退出")
            {
                this.Close();
            }
            if (newMenuItem.Text == "显示时钟窗口")
            {
                this.Show();
                this.WindowState = FormWindowState.Normal;
                popMenu.MenuItems[4].Text = "隐藏时钟窗口";
                this.TopMost = true;
                myMenu.MenuItems.Remove(menuItemShowForm);
            }
            else if (newMenuItem.Text == "隐藏时钟窗口")
            {
                this.Hide();
                this.WindowState = FormWindowState.Normal;
                this.TopMost = false;
                popMenu.MenuItems[4].Text = "显示时钟窗口";
                menuItemShowForm.Enabled = false;
            }
            else
            {
                if (newMenuItem.Text == "时钟设置")
                {
                    SetupForm newForm = new SetupForm();
                    DialogResult newFrmResult = newForm.ShowDialog();
                    if (newForm.BackColor1 != "")
                    {
                        LabelColorOne = newForm.BackColor1;
                        LabelColorTwo = newForm.BackColor2;
                        FontColor = newForm.FontColor;
                        label1.BackColor = Color.FromArgb(Convert.ToInt32(LabelColorOne));
                        clkctrl.BackColor = Color.FromArgb(Convert.ToInt32(LabelColorOne));
                        label1.ForeColor = Color.FromArgb(Convert.ToInt32(FontColor));
                        SoundH = newForm.SoundH;
                        SoundHH = newForm.SoundHH;
                        SpeakH = newForm.SpeakH;
                        SpeakHH = newForm.SpeakHH;
                        MouseHave = newForm.MouseHave;
                        speakRate = newForm.SpeakRate;
                        voiceVol = newForm.voiceVol;
                        voiceType = newForm.voiceType;
                    }
                    if (newForm.SkinFile != "")
                    {
                        RePaint();
                    }
                }
                if (newMenuItem.Text == "定时任务")
                {
                    SetAlarm frmAlarm = new SetAlarm();
                    frmAlarm.ShowDialog();
                    CheckTask();
                }
                if (newMenuItem.Text == "关闭计算机")
                {
                    if (MessageBox.Show("您确定要关闭计算机吗？ ", "关闭计算机", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        Common.DoExitWin(1);
                    }
                }
                if (newMenuItem.Text == "重新启动计算机")
                {
                    if (MessageBox.Show("您确定要重新启动计算机吗？ ", "重新启动计算机", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        Common.DoExitWin(2);
                    }
                }
                if (newMenuItem.Text == "关于")
                {
                    AboutForm newFrmAbout = new AboutForm();
                    newFrmAbout.ShowDialog();
                }
            }
        }
        private void RePaint()
        {
            clkctrl.BackColor = Color.FromArgb(Convert.ToInt32(LabelColorOne));
        }

        private void timerShow_Tick(object sender, System.EventArgs e)
        {
            Opacity = WinShow;
            WinShow +=0.05;
            if (WinShow >= 0.8)
            {
                timerShow.Stop();
            }
        }
        private void ClockB_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            m_pOffset = new Point(-e.X, -e.Y);
        }
        private void ClockB_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point mouseInControl = Control.MousePosition;
                mouseInControl.Offset(m_pOffset.X, m_pOffset.Y);
                Location = mouseInControl;//使Form移动
                xPos = mouseInControl.X;//保存位置
                yPos = mouseInControl.Y;
                if (xPos < 0) xPos = 0;
                if (yPos < 0) yPos = 0;
                LocationMain.X = xPos;
                LocationMain.Y = yPos;
            }
        }
        private void PlaySoundH()
        {
            Common.PlaySound("sound//SoundH.wav", IntPtr.Zero, Common.PlaySoundFlags.SND_SYNC);
        }
        private void PlaySpeakTime()
        {
            Speech thisSpeech = new Speech();
            System.DateTime now = System.DateTime.Now.AddSeconds(1);
            thisSpeech.speak(now.Hour.ToString() + "点" + now.Minute.ToString() + " 分" + now.Second.ToString() + " 秒", speakRate, voiceType, voiceVol);
        }
        private void PlaySpeakHH()
        {
            Speech thisSpeech = new Speech();
            thisSpeech.speak(System.DateTime.Now.Hour.ToString() + "点半", speakRate, voiceType, voiceVol);
        }
        private void PlaySpeakH()
        {
            Speech thisSpeech = new Speech();
            thisSpeech.speak(System.DateTime.Now.Hour.ToString() + "点正,", speakRate, voiceType, voiceVol);
        }
        private void PlaySoundHH()
        {
            Common.PlaySound("sound//SoundHH.wav", IntPtr.Zero, Common.PlaySoundFlags.SND_SYNC);

        }
        private void notifyIcon1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {

            this.Activate();
            if (this.TopMost == false)
            {
                this.Show();
                popMenu.MenuItems[4].Text = "显示时钟窗口";
                WinShow = 5;
                this.timer1.Start();
            }
            ThreadSound = new Thread(new ThreadStart(PlaySpeakTime));
            ThreadSound.Start();
        }
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            WinShow -= 1;
            if (WinShow < 0)
            {
                this.timer1.Stop();
                this.Hide();
            }
        }
        private void ClockB_Load(object sender, System.EventArgs e)
        {
            Location = LocationMain;
        }
        private void SaveData()
        {
            string AppPath = System.Windows.Forms.Application.StartupPath;
            Ini myini = new Ini(AppPath + @"\NetTalkSet.ini");
            myini.IniWriteValue("Clock", "LabelColorOne", LabelColorOne);
            myini.IniWriteValue("Clock", "LabelColorTwo", LabelColorTwo);
            myini.IniWriteValue("Clock", "FontColor", FontColor);
            myini.IniWriteValue("Clock", "LocationX", LocationMain.X.ToString());
            myini.IniWriteValue("Clock", "LocationY", LocationMain.Y.ToString());
            myini.IniWriteValue("Clock", "winSize.Width", this.Width.ToString());
            myini.IniWriteValue("Clock", "winSize.Height", this.Height.ToString());
        }
        private void ClockB_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            SaveData();
        }

        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {

        }
    }
}
