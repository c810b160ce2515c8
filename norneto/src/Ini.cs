/*
 * An INI file read and written in managed code: [section] headers, key=value lines, names
 * compared without regard to case and surrounding blanks. The display program and the clock both
 * keep their settings through it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace norneto
{
	public class Ini
	{
		private string path;

		public Ini(string INIPath)
		{
			path = INIPath;
		}

		/// <summary>
		/// Sets key to value in section, adding the file, the section or the key when missing.
		/// </summary>
		public void IniWriteValue(string Section, string Key, string Value)
		{
			List<string> lines = new List<string>();
			if (File.Exists(path))
				lines.AddRange(File.ReadAllLines(path, Encoding.UTF8));
			int end = -1;
			int found = -1;
			bool inSection = false;
			for (int i = 0; i < lines.Count && found < 0; i++)
			{
				string line = lines[i].Trim();
				if (line.StartsWith("["))
				{
					if (inSection)
						break;
					inSection = IsSection(line, Section);
					if (inSection)
						end = i + 1;
				}
				else if (inSection)
				{
					if (IsKey(line, Key))
						found = i;
					else if (line.Length > 0)
						end = i + 1;
				}
			}
			if (found >= 0)
				lines[found] = lines[found].Substring(0, lines[found].IndexOf('=') + 1) + Value;
			else
			{
				if (end < 0)
				{
					lines.Add("[" + Section + "]");
					end = lines.Count;
				}
				lines.Insert(end, Key + "=" + Value);
			}
			File.WriteAllLines(path, lines.ToArray(), new UTF8Encoding(false));
		}

		/// <summary>
		/// The value of key in section, or "" when the file, the section or the key is missing.
		/// </summary>
		public string IniReadValue(string Section, string Key)
		{
			if (!File.Exists(path))
				return "";
			bool inSection = false;
			foreach (string raw in File.ReadAllLines(path, Encoding.UTF8))
			{
				string line = raw.Trim();
				if (line.StartsWith("["))
					inSection = IsSection(line, Section);
				else if (inSection && IsKey(line, Key))
					return line.Substring(line.IndexOf('=') + 1).Trim();
			}
			return "";
		}

		private static bool IsSection(string line, string section)
		{
			int close = line.IndexOf(']');
			return close > 0 && string.Compare(line.Substring(1, close - 1).Trim(), section.Trim(), true) == 0;
		}

		private static bool IsKey(string line, string key)
		{
			int equals = line.IndexOf('=');
			return equals > 0 && string.Compare(line.Substring(0, equals).Trim(), key.Trim(), true) == 0;
		}
	}
}
