// The model-manager stand-in: the model file as an INI-like document in memory ([SECTION] lines, then key=value or plain lines).
using System;
using System.Collections.Generic;
using System.IO;

namespace mw_ModManX
{
	public class XModFileClass : IXModFile
	{
		string name;
		internal List<string> names = new List<string>();
		internal List<List<string>> bodies = new List<List<string>>();

		internal List<string> Section(string sect, bool create)
		{
			int i = names.FindIndex(n => string.Equals(n, sect, StringComparison.OrdinalIgnoreCase));
			if (i < 0 && create) { names.Add(sect); bodies.Add(new List<string>()); i = names.Count - 1; }
			return i < 0 ? new List<string>() : bodies[i];
		}

		static int Find(List<string> lines, string key)
		{
			return lines.FindIndex(l => l.IndexOf('=') > 0 && string.Equals(l.Substring(0, l.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase));
		}

		internal static string LocalPath(string path)
		{
			return path.Replace('\\', Path.DirectorySeparatorChar);
		}

		public void SetName(string Name) { name = Name; }

		public void ReadFile()
		{
			names.Clear(); bodies.Clear();
			List<string> body = null;
			foreach (string raw in File.ReadAllLines(LocalPath(name)))
			{
				string line = raw.Trim();
				if (line.StartsWith("[") && line.EndsWith("]")) body = Section(line.Substring(1, line.Length - 2), true);
				else if (line != "" && body != null) body.Add(line);
			}
		}

		public void WriteFile()
		{
			List<string> lines = new List<string>();
			for (int i = 0; i < names.Count; i++)
			{
				lines.Add("[" + names[i] + "]");
				lines.AddRange(bodies[i]);
				lines.Add("");
			}
			File.WriteAllLines(LocalPath(name), lines);
		}

		public string ReadString(string SectName, object KeyName, string DefValue)
		{
			List<string> lines = Section(SectName, false);
			int i = Find(lines, Convert.ToString(KeyName));
			return i < 0 ? DefValue : lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
		}

		public void WriteString(string SectName, object KeyName, string NewValue)
		{
			List<string> lines = Section(SectName, true);
			string key = Convert.ToString(KeyName);
			int i = key == "" ? -1 : Find(lines, key);
			if (i < 0) lines.Add(key == "" ? NewValue : key + "=" + NewValue);
			else lines[i] = key + "=" + NewValue;
		}

		public void ClearSection(string SectName) { Section(SectName, false).Clear(); }
	}
}
