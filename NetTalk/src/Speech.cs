/*
 * A UserControl with no visual content of its own that speaks text through SAPI's SpeechLib
 * voices. Both speak overloads list the voices matching the attribute filter "Language = 804" and
 * pick the one whose description equals voiceType, then apply the given rate and volume. One
 * overload plays to the default audio output; the other records into a 48 kHz 16-bit stereo WAV
 * file under c:\.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using NetTalk;
using System.DirectoryServices;

namespace NetTalk
{
	public class Speech : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Speech()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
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
		/// <summary>
		/// If no voice description matches voiceType, nothing is spoken; if several match, the text
		/// is spoken once per match, since the loop does not stop at the first.
		/// </summary>
		public void speak(string txt,int speakRate,string voiceType,int voiceVol)
        {
            SpeechLib.SpVoiceClass voice = new SpeechLib.SpVoiceClass();
            SpeechLib.ISpeechObjectTokens voices = voice.GetVoices("Language = 804", "");
            for (int i = 0; i < voices.Count; i++)
            {
                if (voices.Item(i).GetDescription(0) == voiceType)
                {
                    voice.SetRate(speakRate);
                    voice.Voice = voices.Item(i);
                    voice.Volume = voiceVol;
                    voice.Speak(txt, 0);
                }
            }
        }
        public void speak(string txt,string fileName,   int speakRate, string voiceType, int voiceVol)
        {
            SpeechLib.SpVoiceClass voice = new SpeechLib.SpVoiceClass();
            SpeechLib.SpFileStreamClass  stream = new SpeechLib.SpFileStreamClass ();
            // The format is set before Open so the file is created in it; a fileName of alarm
            // gives c:\alarm.wav, created or overwritten.
            stream.Format .Type =SpeechLib.SpeechAudioFormatType.SAFT48kHz16BitStereo;
            stream.Open("c:\\" + fileName + ".wav",SpeechLib.SpeechStreamFileMode.SSFMCreateForWrite,false );
            
            try
            {
                // Output goes only to the file stream, so nothing is heard; Speak with flags 0
                // returns only after speaking, so the finally block closes the stream after the
                // last word.
                voice.AudioOutputStream = stream;
                SpeechLib.ISpeechObjectTokens voices = voice.GetVoices("Language = 804", "");
                for (int i = 0; i < voices.Count; i++)
                {
                    if (voices.Item(i).GetDescription(0) == voiceType)
                    {
                        voice.SetRate(speakRate);
                        voice.Voice = voices.Item(i);
                        voice.Volume =voiceVol;
                        voice.Speak(txt, 0);
                    }
                }
            }
            finally
            {
                stream.Close ();
            }
        }
		#region 组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			// 
			// Speech
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
        #endregion
    }
}
