// Stand-in for SAPI 5's SpFileStream (SpeechLib interop): collects the speech and writes it as a wave file on Close.
using System;
using System.IO;

namespace SpeechLib
{
	public enum SpeechStreamFileMode { SSFMCreateForWrite }

	public enum SpeechAudioFormatType { SAFT48kHz16BitMono }

	public partial class SpAudioFormat
	{
		private SpeechAudioFormatType type;
		internal bool IsSet;

		/// <summary>Once set, the samples are converted to this format; else they stay in the engine's format.</summary>
		public SpeechAudioFormatType Type
		{
			get { return type; }
			set { type = value; IsSet = true; }
		}
	}

	public partial class SpFileStream
	{
		private readonly SpAudioFormat format = new SpAudioFormat();
		private string fileName;
		private MemoryStream data;
		private short channels = 1, bits = 16;
		private int rate;

		public SpAudioFormat Format
		{
			get { return format; }
		}

		public void Open(string FileName, SpeechStreamFileMode FileMode, bool DoEvents)
		{
			File.Create(FileName).Close();
			fileName = FileName;
			data = new MemoryStream();
			rate = 0;
		}

		/// <summary>Appends the samples of a whole wave file.</summary>
		internal void Write(byte[] wav)
		{
			if (data == null) throw new InvalidOperationException("SpFileStream is not open");
			int pos = 12, start = 0, length = 0;
			while (pos + 8 <= wav.Length)
			{
				string id = System.Text.Encoding.ASCII.GetString(wav, pos, 4);
				int size = BitConverter.ToInt32(wav, pos + 4);
				if (id == "fmt ")
				{
					channels = BitConverter.ToInt16(wav, pos + 10);
					rate = BitConverter.ToInt32(wav, pos + 12);
					bits = BitConverter.ToInt16(wav, pos + 22);
				}
				else if (id == "data")
				{
					start = pos + 8;
					length = Math.Min(size < 0 ? int.MaxValue : size, wav.Length - start);
					break;
				}
				pos += 8 + size;
			}
			if (format.IsSet && channels == 1 && bits == 16 && rate != 48000)
			{
				// Linear interpolation from the engine's rate to 48 kHz.
				int n = length / 2;
				long m = (long)n * 48000 / rate;
				byte[] outb = new byte[m * 2];
				for (long i = 0; i < m; i++)
				{
					double x = (double)i * rate / 48000;
					int k = (int)x;
					short a = BitConverter.ToInt16(wav, start + 2 * Math.Min(k, n - 1));
					short b = BitConverter.ToInt16(wav, start + 2 * Math.Min(k + 1, n - 1));
					short s = (short)Math.Round(a + (b - a) * (x - k));
					outb[2 * i] = (byte)s;
					outb[2 * i + 1] = (byte)(s >> 8);
				}
				rate = 48000;
				data.Write(outb, 0, outb.Length);
			}
			else data.Write(wav, start, length);
		}

		/// <summary>Writes the wave file (RIFF, PCM) and closes the stream.</summary>
		public void Close()
		{
			if (data == null) return;
			if (rate == 0) rate = 48000;
			using (BinaryWriter w = new BinaryWriter(File.Create(fileName)))
			{
				int len = (int)data.Length;
				w.Write(System.Text.Encoding.ASCII.GetBytes("RIFF"));
				w.Write(36 + len);
				w.Write(System.Text.Encoding.ASCII.GetBytes("WAVEfmt "));
				w.Write(16);
				w.Write((short)1);
				w.Write(channels);
				w.Write(rate);
				w.Write(rate * channels * bits / 8);
				w.Write((short)(channels * bits / 8));
				w.Write(bits);
				w.Write(System.Text.Encoding.ASCII.GetBytes("data"));
				w.Write(len);
				data.WriteTo(w.BaseStream);
			}
			data = null;
		}
	}

	public partial class SpFileStreamClass : SpFileStream
	{
	}
}
