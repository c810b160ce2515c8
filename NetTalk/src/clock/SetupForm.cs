/*
 * 时钟设置: opens on NetTalkSet.ini's [Clock] settings, lets the user pick the colours through
 * ColorPicker, the chimes, the spoken time with its rate, volume and voice, and a skin file. OK
 * writes the settings back and leaves them in the public fields; Cancel leaves BackColor1 and
 * SkinFile empty. Colours are ARGB integers as text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using norneto;

namespace NetTalk.clock
{
	public class SetupForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The public fields hold the results: btnOK_Click fills all of them, and btnCancel_Click
		/// empties BackColor1 and SkinFile. ToArgb text is never empty, so BackColor1 is non-empty
		/// only after OK.
		/// </summary>
		public string BackColor1 = "";
		public string BackColor2 = "";
		public string FontColor = "";
		public bool SoundH;
		public bool SoundHH;
		public bool SpeakH;
		public bool SpeakHH;
		public bool MouseHave;
		public int SpeakRate;
		public int voiceVol;
		public string voiceType = "";
		/// <summary>
		/// SkinFile is set as soon as a file is chosen and is not written to the ini file here.
		/// </summary>
		public string SkinFile = "";

		private Ini ini = new Ini(Application.StartupPath + "\\NetTalkSet.ini");
		private System.Windows.Forms.Button btnBackColor1;
		private System.Windows.Forms.Button btnBackColor2;
		private System.Windows.Forms.Button btnFontColor;
		private System.Windows.Forms.CheckBox chkSoundH;
		private System.Windows.Forms.CheckBox chkSoundHH;
		private System.Windows.Forms.CheckBox chkSpeakH;
		private System.Windows.Forms.CheckBox chkSpeakHH;
		private System.Windows.Forms.CheckBox chkMouseHave;
		private System.Windows.Forms.Label labelRate;
		private System.Windows.Forms.NumericUpDown numRate;
		private System.Windows.Forms.Label labelVolume;
		private System.Windows.Forms.NumericUpDown numVolume;
		private System.Windows.Forms.Label labelVoice;
		private System.Windows.Forms.ComboBox comboVoice;
		private System.Windows.Forms.Button btnSkin;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public SetupForm()
		{
			InitializeComponent();
			// Colours are stored as signed ARGB integers, e.g. opaque white is -1; Convert.ToInt32
			// throws on empty or non-numeric text.
			btnBackColor1.BackColor = Color.FromArgb(Convert.ToInt32(ini.IniReadValue("Clock", "LabelColorOne")));
			btnBackColor2.BackColor = Color.FromArgb(Convert.ToInt32(ini.IniReadValue("Clock", "LabelColorTwo")));
			btnFontColor.BackColor = Color.FromArgb(Convert.ToInt32(ini.IniReadValue("Clock", "FontColor")));
			chkSoundH.Checked = Convert.ToBoolean(ini.IniReadValue("Clock", "SoundH"));
			chkSoundHH.Checked = Convert.ToBoolean(ini.IniReadValue("Clock", "SoundHH"));
			chkSpeakH.Checked = Convert.ToBoolean(ini.IniReadValue("Clock", "SpeakH"));
			chkSpeakHH.Checked = Convert.ToBoolean(ini.IniReadValue("Clock", "SpeakHH"));
			chkMouseHave.Checked = Convert.ToBoolean(ini.IniReadValue("Clock", "MouseHave"));
			// numRate allows -10 to 10 and numVolume keeps NumericUpDown's default range of 0 to
			// 100; a stored value outside its range throws ArgumentOutOfRangeException.
			numRate.Value = Convert.ToInt32(ini.IniReadValue("Clock", "speakRate"));
			numVolume.Value = Convert.ToInt32(ini.IniReadValue("Clock", "voiceVol"));
			// The voice list comes from the same "Language = 804" query that Speech.speak uses, so
			// a chosen description is one that speak can find.
			SpeechLib.ISpeechObjectTokens voices = new SpeechLib.SpVoiceClass().GetVoices("Language = 804", "");
			for (int i = 0; i < voices.Count; i++)
				comboVoice.Items.Add(voices.Item(i).GetDescription(0));
			comboVoice.Text = ini.IniReadValue("Clock", "voiceType");
		}

		/// <summary>
		/// Shared by the three colour buttons: sender is the button clicked, and its BackColor
		/// holds the colour until btnOK_Click reads it. The picker returns a colour name, which
		/// Color.FromName turns into a Color; a null or empty name leaves the button unchanged.
		/// </summary>
		private void btnColor_Click(object sender, System.EventArgs e)
		{
			ColorPicker picker = new ColorPicker();
			picker.ShowDialog();
			if (picker.SelectedColor != null && picker.SelectedColor != "")
				((Button)sender).BackColor = Color.FromName(picker.SelectedColor);
		}

		private void btnSkin_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "皮肤文件 (*.bmp)|*.bmp|所有文件 (*.*)|*.*";
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				SkinFile = dialog.FileName;
				btnSkin.Text = System.IO.Path.GetFileName(SkinFile);
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// ToArgb().ToString() is the inverse of the Convert.ToInt32 and Color.FromArgb read in
			// the constructor, so the text round-trips.
			BackColor1 = btnBackColor1.BackColor.ToArgb().ToString();
			BackColor2 = btnBackColor2.BackColor.ToArgb().ToString();
			FontColor = btnFontColor.BackColor.ToArgb().ToString();
			SoundH = chkSoundH.Checked;
			SoundHH = chkSoundHH.Checked;
			SpeakH = chkSpeakH.Checked;
			SpeakHH = chkSpeakHH.Checked;
			MouseHave = chkMouseHave.Checked;
			SpeakRate = (int)numRate.Value;
			voiceVol = (int)numVolume.Value;
			voiceType = comboVoice.Text;
			// Every written value comes from a field set just above, so after OK the fields and
			// the file agree.
			ini.IniWriteValue("Clock", "LabelColorOne", BackColor1);
			ini.IniWriteValue("Clock", "LabelColorTwo", BackColor2);
			ini.IniWriteValue("Clock", "FontColor", FontColor);
			ini.IniWriteValue("Clock", "SoundH", SoundH.ToString());
			ini.IniWriteValue("Clock", "SoundHH", SoundHH.ToString());
			ini.IniWriteValue("Clock", "SpeakH", SpeakH.ToString());
			ini.IniWriteValue("Clock", "SpeakHH", SpeakHH.ToString());
			ini.IniWriteValue("Clock", "MouseHave", MouseHave.ToString());
			ini.IniWriteValue("Clock", "speakRate", SpeakRate.ToString());
			ini.IniWriteValue("Clock", "voiceVol", voiceVol.ToString());
			ini.IniWriteValue("Clock", "voiceType", voiceType);
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Also runs on Escape, since this button is the CancelButton; only BackColor1 and SkinFile
		/// are cleared, and the other public fields keep whatever they held.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			BackColor1 = "";
			SkinFile = "";
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void InitializeComponent()
		{
			this.btnBackColor1 = new System.Windows.Forms.Button();
			this.btnBackColor2 = new System.Windows.Forms.Button();
			this.btnFontColor = new System.Windows.Forms.Button();
			this.chkSoundH = new System.Windows.Forms.CheckBox();
			this.chkSoundHH = new System.Windows.Forms.CheckBox();
			this.chkSpeakH = new System.Windows.Forms.CheckBox();
			this.chkSpeakHH = new System.Windows.Forms.CheckBox();
			this.chkMouseHave = new System.Windows.Forms.CheckBox();
			this.labelRate = new System.Windows.Forms.Label();
			this.numRate = new System.Windows.Forms.NumericUpDown();
			this.labelVolume = new System.Windows.Forms.Label();
			this.numVolume = new System.Windows.Forms.NumericUpDown();
			this.labelVoice = new System.Windows.Forms.Label();
			this.comboVoice = new System.Windows.Forms.ComboBox();
			this.btnSkin = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numRate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numVolume)).BeginInit();
			this.SuspendLayout();
			// 
			// btnBackColor1
			// 
			this.btnBackColor1.Location = new System.Drawing.Point(12, 12);
			this.btnBackColor1.Name = "btnBackColor1";
			this.btnBackColor1.Size = new System.Drawing.Size(80, 25);
			this.btnBackColor1.Text = "背景色";
			this.btnBackColor1.Click += new System.EventHandler(this.btnColor_Click);
			// 
			// btnBackColor2
			// 
			this.btnBackColor2.Location = new System.Drawing.Point(100, 12);
			this.btnBackColor2.Name = "btnBackColor2";
			this.btnBackColor2.Size = new System.Drawing.Size(80, 25);
			this.btnBackColor2.Text = "背景色2";
			this.btnBackColor2.Click += new System.EventHandler(this.btnColor_Click);
			// 
			// btnFontColor
			// 
			this.btnFontColor.Location = new System.Drawing.Point(188, 12);
			this.btnFontColor.Name = "btnFontColor";
			this.btnFontColor.Size = new System.Drawing.Size(80, 25);
			this.btnFontColor.Text = "字体颜色";
			this.btnFontColor.Click += new System.EventHandler(this.btnColor_Click);
			// 
			// chkSoundH
			// 
			this.chkSoundH.Location = new System.Drawing.Point(12, 48);
			this.chkSoundH.Name = "chkSoundH";
			this.chkSoundH.Size = new System.Drawing.Size(125, 20);
			this.chkSoundH.Text = "整点响铃";
			// 
			// chkSoundHH
			// 
			this.chkSoundHH.Location = new System.Drawing.Point(143, 48);
			this.chkSoundHH.Name = "chkSoundHH";
			this.chkSoundHH.Size = new System.Drawing.Size(125, 20);
			this.chkSoundHH.Text = "半点响铃";
			// 
			// chkSpeakH
			// 
			this.chkSpeakH.Location = new System.Drawing.Point(12, 74);
			this.chkSpeakH.Name = "chkSpeakH";
			this.chkSpeakH.Size = new System.Drawing.Size(125, 20);
			this.chkSpeakH.Text = "整点报时";
			// 
			// chkSpeakHH
			// 
			this.chkSpeakHH.Location = new System.Drawing.Point(143, 74);
			this.chkSpeakHH.Name = "chkSpeakHH";
			this.chkSpeakHH.Size = new System.Drawing.Size(125, 20);
			this.chkSpeakHH.Text = "半点报时";
			// 
			// chkMouseHave
			// 
			this.chkMouseHave.Location = new System.Drawing.Point(12, 100);
			this.chkMouseHave.Name = "chkMouseHave";
			this.chkMouseHave.Size = new System.Drawing.Size(256, 20);
			this.chkMouseHave.Text = "鼠标停留时报时";
			// 
			// labelRate
			// 
			this.labelRate.Location = new System.Drawing.Point(12, 130);
			this.labelRate.Name = "labelRate";
			this.labelRate.Size = new System.Drawing.Size(40, 20);
			this.labelRate.Text = "语速";
			// 
			// numRate
			// 
			this.numRate.Location = new System.Drawing.Point(56, 128);
			this.numRate.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
			this.numRate.Minimum = new decimal(new int[] { 10, 0, 0, -2147483648 });
			this.numRate.Name = "numRate";
			this.numRate.Size = new System.Drawing.Size(60, 21);
			// 
			// labelVolume
			// 
			this.labelVolume.Location = new System.Drawing.Point(143, 130);
			this.labelVolume.Name = "labelVolume";
			this.labelVolume.Size = new System.Drawing.Size(40, 20);
			this.labelVolume.Text = "音量";
			// 
			// numVolume
			// 
			this.numVolume.Location = new System.Drawing.Point(187, 128);
			this.numVolume.Name = "numVolume";
			this.numVolume.Size = new System.Drawing.Size(60, 21);
			// 
			// labelVoice
			// 
			this.labelVoice.Location = new System.Drawing.Point(12, 160);
			this.labelVoice.Name = "labelVoice";
			this.labelVoice.Size = new System.Drawing.Size(40, 20);
			this.labelVoice.Text = "语音";
			// 
			// comboVoice
			// 
			this.comboVoice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboVoice.Location = new System.Drawing.Point(56, 157);
			this.comboVoice.Name = "comboVoice";
			this.comboVoice.Size = new System.Drawing.Size(212, 20);
			// 
			// btnSkin
			// 
			this.btnSkin.Location = new System.Drawing.Point(12, 190);
			this.btnSkin.Name = "btnSkin";
			this.btnSkin.Size = new System.Drawing.Size(256, 25);
			this.btnSkin.Text = "皮肤...";
			this.btnSkin.Click += new System.EventHandler(this.btnSkin_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(112, 228);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 25);
			this.btnOK.Text = "确定";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(193, 228);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 25);
			this.btnCancel.Text = "取消";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// SetupForm
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(280, 265);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.btnBackColor1, this.btnBackColor2, this.btnFontColor, this.chkSoundH, this.chkSoundHH, this.chkSpeakH,
				this.chkSpeakHH, this.chkMouseHave, this.labelRate, this.numRate, this.labelVolume, this.numVolume,
				this.labelVoice, this.comboVoice, this.btnSkin, this.btnOK, this.btnCancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SetupForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "时钟设置";
			((System.ComponentModel.ISupportInitialize)(this.numRate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numVolume)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
