// Stand-in for SAPI 5's SpVoice and its voice tokens (SpeechLib interop): the voices and the speech are espeak-ng's.
using System.Collections;
using System.Collections.Generic;

namespace SpeechLib
{
	public enum SpeechVoiceSpeakFlags { SVSFDefault }

	public partial interface ISpeechObjectToken
	{
		string GetDescription(int Locale);
	}

	/// <summary>One espeak-ng voice: its description is the voice's name.</summary>
	public partial class SpObjectToken : ISpeechObjectToken
	{
		internal readonly string Language;
		private readonly string name;

		internal SpObjectToken(string language, string name)
		{
			Language = language;
			this.name = name;
		}

		public string GetDescription(int Locale)
		{
			return name;
		}
	}

	/// <summary>The voices that GetVoices returns.</summary>
	public partial class SpObjectTokens : IEnumerable
	{
		private readonly List<SpObjectToken> tokens = new List<SpObjectToken>();

		internal SpObjectTokens()
		{
			foreach (string[] v in Espeak.Voices()) tokens.Add(new SpObjectToken(v[0], v[1]));
		}

		public int Count
		{
			get { return tokens.Count; }
		}

		public SpObjectToken Item(int Index)
		{
			return tokens[Index];
		}

		public IEnumerator GetEnumerator()
		{
			return tokens.GetEnumerator();
		}
	}

	public partial class SpVoice
	{
		/// <summary>The voice that speaks; null is espeak-ng's default voice.</summary>
		public SpObjectToken Voice { get; set; }

		/// <summary>The stream that Speak writes to; null speaks on the audio device.</summary>
		public SpFileStream AudioOutputStream { get; set; }

		public SpObjectTokens GetVoices(string RequiredAttributes, string OptionalAttributes)
		{
			return new SpObjectTokens();
		}

		/// <summary>Speaks the text and returns when it has been spoken or written.</summary>
		public void Speak(string Text, SpeechVoiceSpeakFlags Flags)
		{
			string language = Voice == null ? null : Voice.Language;
			if (AudioOutputStream == null) Espeak.Speak(language, Text, null);
			else AudioOutputStream.Write(Espeak.ToWave(language, Text));
		}
	}

	public partial class SpVoiceClass : SpVoice
	{
	}
}
