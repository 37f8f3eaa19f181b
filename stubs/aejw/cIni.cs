// Stand-in for aejw's cIni: reads an INI file ([section] lines, key=value lines, ';' or '#' comments).
using System;
using System.Collections.Generic;
using System.IO;

namespace aejw
{
	public partial class cIni
	{
		private readonly string path;

		public cIni(string IniPath)
		{
			path = IniPath;
		}

		/// <summary>The value of the key in the section (names compared without case), or Default when either is missing.</summary>
		public string ReadValue(string Section, string Key, string Default)
		{
			string section = null;
			foreach (string raw in Lines())
			{
				string line = raw.Trim();
				if (line.StartsWith("[") && line.EndsWith("]")) section = line.Substring(1, line.Length - 2).Trim();
				else if (section != null && string.Equals(section, Section, StringComparison.OrdinalIgnoreCase))
				{
					int eq = line.IndexOf('=');
					if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), Key, StringComparison.OrdinalIgnoreCase))
						return line.Substring(eq + 1).Trim();
				}
			}
			return Default;
		}

		/// <summary>Fills Sections with the names of the file's sections, in file order.</summary>
		public void ReadSections(ref Array Sections)
		{
			List<string> names = new List<string>();
			foreach (string raw in Lines())
			{
				string line = raw.Trim();
				if (line.StartsWith("[") && line.EndsWith("]")) names.Add(line.Substring(1, line.Length - 2).Trim());
			}
			Sections = names.ToArray();
		}

		private IEnumerable<string> Lines()
		{
			if (!File.Exists(path)) yield break;
			foreach (string line in File.ReadAllLines(path, System.Text.Encoding.Default))
				if (!line.TrimStart().StartsWith(";") && !line.TrimStart().StartsWith("#")) yield return line;
		}
	}
}
