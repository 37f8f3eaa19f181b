using System;

namespace Centrale2
{
	/// <summary>
	/// Converts the panel's fixed-length labels to text and back: one byte per character
	/// (Latin-1, as Comm.byteToStr reads the revision), padded with blanks that are dropped again
	/// on reading; a character the panel cannot hold becomes '?'.
	/// </summary>
	class Char_set
	{
		public string MyGetString(byte[] buffer)
		{
			return MyGetString(buffer, 0, buffer.Length);
		}

		public string MyGetString(byte[] buffer, int index, int count)
		{
			char[] testo = new char[count];
			for (int i = 0; i < count; i++)
				testo[i] = (char)buffer[index + i];
			return new string(testo).TrimEnd(' ', '\0', (char)0xFF);
		}

		public byte[] MyGetBytes(string desc)
		{
			return MyGetBytes(desc, (byte)(desc == null ? 0 : desc.Length));
		}

		public byte[] MyGetBytes(string desc, byte MAX_CARATTERI)
		{
			byte[] dati = new byte[MAX_CARATTERI];
			for (int i = 0; i < MAX_CARATTERI; i++)
			{
				char c = (desc != null && i < desc.Length) ? desc[i] : ' ';
				dati[i] = c > 0xFF ? (byte)'?' : (byte)c;
			}
			return dati;
		}
	}
}
