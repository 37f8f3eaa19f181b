// Stand-in for the SAPI 5 engine: runs Debian's espeak-ng to list its voices, to speak and to write wave files.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace SpeechLib
{
	internal static class Espeak
	{
		private static List<string[]> voices;

		/// <summary>The installed voices as { language, name }; none when espeak-ng is missing.</summary>
		internal static List<string[]> Voices()
		{
			if (voices == null)
			{
				List<string[]> list = new List<string[]>();
				try
				{
					string[] lines = Encoding.UTF8.GetString(Run("--voices", null)).Split('\n');
					for (int i = 1; i < lines.Length; i++)
					{
						string[] f = lines[i].Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
						if (f.Length >= 4) list.Add(new string[] { f[1], f[3].Replace('_', ' ') });
					}
				}
				catch (Exception) { }
				voices = list;
			}
			return voices;
		}

		/// <summary>Speaks the text with the voice of that language, or writes it to the wave file when one is named.</summary>
		internal static void Speak(string language, string text, string wavFile)
		{
			string args = "-b 1 --stdin";
			if (!string.IsNullOrEmpty(language)) args += " -v \"" + language + "\"";
			if (wavFile != null) args += " -w \"" + wavFile + "\"";
			Run(args, text ?? "");
		}

		/// <summary>The text as a whole wave file (RIFF, PCM) in espeak-ng's own format.</summary>
		internal static byte[] ToWave(string language, string text)
		{
			string tmp = Path.GetTempFileName();
			try
			{
				Speak(language, text, tmp);
				return File.ReadAllBytes(tmp);
			}
			finally { File.Delete(tmp); }
		}

		private static byte[] Run(string args, string input)
		{
			ProcessStartInfo psi = new ProcessStartInfo("espeak-ng", args);
			psi.UseShellExecute = false;
			psi.RedirectStandardInput = input != null;
			psi.RedirectStandardOutput = true;
			psi.RedirectStandardError = true;
			psi.CreateNoWindow = true;
			using (Process p = Process.Start(psi))
			{
				if (input != null)
				{
					byte[] b = Encoding.UTF8.GetBytes(input);
					p.StandardInput.BaseStream.Write(b, 0, b.Length);
					p.StandardInput.Close();
				}
				MemoryStream output = new MemoryStream();
				System.Threading.Tasks.Task<string> err = p.StandardError.ReadToEndAsync();
				p.StandardOutput.BaseStream.CopyTo(output);
				p.WaitForExit();
				if (p.ExitCode != 0) throw new InvalidOperationException("espeak-ng: " + err.Result);
				return output.ToArray();
			}
		}
	}
}
