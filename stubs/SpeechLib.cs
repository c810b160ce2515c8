/*
 * Stand-in for SpeechLib, the COM interop of Windows' speech engine (SAPI), which does not exist
 * here: only the members Speech and SetupForm call, handing on to espeak-ng. GetVoices lists
 * espeak-ng's voices of the language that the "Language = <hex LCID>" attribute names (MBROLA
 * voices aside, which need a program espeak-ng does not bring); a voice's description is its
 * espeak-ng name. Speak runs espeak-ng with the chosen voice, SAPI's rate -10..10 mapped onto
 * a third to three times espeak-ng's 175 words a minute and volume 0..100 onto its amplitude,
 * and returns when it is done; with AudioOutputStream set to an opened file stream, espeak-ng
 * writes its WAV (22050 Hz mono, whatever Format asks) into that file instead of speaking.
 * Built into clock.exe only where the OS is not Windows.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace SpeechLib
{
	internal enum SpeechAudioFormatType
	{
		SAFT48kHz16BitStereo = 39
	}

	internal enum SpeechStreamFileMode
	{
		SSFMCreateForWrite = 3
	}

	internal class SpAudioFormat
	{
		public SpeechAudioFormatType Type { get; set; }
	}

	internal class SpFileStreamClass
	{
		internal string Path;

		public SpFileStreamClass()
		{
			Format = new SpAudioFormat();
		}

		public SpAudioFormat Format { get; private set; }

		/// <summary>
		/// Creates the file; a Windows path's drive stands for a folder of that name here.
		/// </summary>
		public void Open(string FileName, SpeechStreamFileMode FileMode, bool DoEvents)
		{
			Path = FileName.Replace('\\', '/');
			string folder = System.IO.Path.GetDirectoryName(Path);
			if (folder.Length > 0)
				Directory.CreateDirectory(folder);
			File.Create(Path).Close();
		}

		public void Close()
		{
		}
	}

	internal class ISpeechObjectToken
	{
		internal readonly string Voice;
		private readonly string description;

		internal ISpeechObjectToken(string voice, string description)
		{
			Voice = voice;
			this.description = description;
		}

		public string GetDescription(int Locale)
		{
			return description;
		}
	}

	internal class ISpeechObjectTokens
	{
		private readonly List<ISpeechObjectToken> tokens;

		internal ISpeechObjectTokens(List<ISpeechObjectToken> tokens)
		{
			this.tokens = tokens;
		}

		public int Count
		{
			get { return tokens.Count; }
		}

		public ISpeechObjectToken Item(int Index)
		{
			return tokens[Index];
		}
	}

	internal class SpVoiceClass
	{
		private int rate;

		public SpVoiceClass()
		{
			Volume = 100;
		}

		public ISpeechObjectToken Voice { get; set; }

		public int Volume { get; set; }

		public SpFileStreamClass AudioOutputStream { get; set; }

		public void SetRate(int RateAdjust)
		{
			rate = Math.Max(-10, Math.Min(10, RateAdjust));
		}

		/// <summary>
		/// The voices whose language is the one of RequiredAttributes' "Language = 804" (hex LCID).
		/// </summary>
		public ISpeechObjectTokens GetVoices(string RequiredAttributes, string OptionalAttributes)
		{
			string language = "";
			int equals = RequiredAttributes.IndexOf('=');
			if (equals > 0)
				language = new CultureInfo(Convert.ToInt32(RequiredAttributes.Substring(equals + 1).Trim(), 16)).TwoLetterISOLanguageName;
			List<ISpeechObjectToken> tokens = new List<ISpeechObjectToken>();
			string[] lines = Run("--voices=" + language, null).Split('\n');
			// Columns: Pty, Language, Age/Gender, VoiceName, File, Other Languages.
			for (int i = 1; i < lines.Length; i++)
			{
				string[] columns = lines[i].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				if (columns.Length >= 5 && !columns[4].StartsWith("mb/"))
					tokens.Add(new ISpeechObjectToken(columns[4], columns[3]));
			}
			return new ISpeechObjectTokens(tokens);
		}

		public int Speak(string Text, int Flags)
		{
			string arguments = "-s " + (int)Math.Round(175 * Math.Pow(3, rate / 10.0)) + " -a " + Math.Max(0, Math.Min(100, Volume));
			if (Voice != null)
				arguments += " -v " + Voice.Voice;
			if (AudioOutputStream != null)
				arguments += " -w \"" + AudioOutputStream.Path + "\"";
			Run(arguments + " --stdin", Text);
			return 0;
		}

		/// <summary>
		/// Runs espeak-ng with input as its text, when given, and returns what it prints.
		/// </summary>
		private static string Run(string arguments, string input)
		{
			ProcessStartInfo start = new ProcessStartInfo("espeak-ng", arguments);
			start.UseShellExecute = false;
			start.RedirectStandardInput = true;
			start.RedirectStandardOutput = true;
			start.RedirectStandardError = true;
			using (Process process = Process.Start(start))
			{
				process.ErrorDataReceived += delegate { };
				process.BeginErrorReadLine();
				if (input != null)
				{
					byte[] text = System.Text.Encoding.UTF8.GetBytes(input);
					process.StandardInput.BaseStream.Write(text, 0, text.Length);
				}
				process.StandardInput.Close();
				string output = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				return output;
			}
		}
	}
}
