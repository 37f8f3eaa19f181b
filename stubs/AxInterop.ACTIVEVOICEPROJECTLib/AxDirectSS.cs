// Stand-in for the SAPI 4 DirectSS ActiveX control (AxACTIVEVOICEPROJECTLib): a hidden control that speaks through espeak-ng.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SpeechLib;

namespace AxACTIVEVOICEPROJECTLib
{
	public partial class _DirectSSEvents_AudioStopEvent : EventArgs
	{
	}

	public delegate void _DirectSSEvents_AudioStopEventHandler(object sender, _DirectSSEvents_AudioStopEvent e);

	/// <summary>Engines are espeak-ng's voices, numbered from 1. Speak returns once the text is spoken,
	/// or written to FileName when one is set, and then raises AudioStop.</summary>
	public partial class AxDirectSS : Control, ISupportInitialize
	{
		private readonly SpVoice voice = new SpVoice();
		private int speaking;

		public AxHost.State OcxState { get; set; }

		/// <summary>The wave file that Speak writes to; empty speaks on the audio device.</summary>
		public string FileName { get; set; }

		public event _DirectSSEvents_AudioStopEventHandler AudioStop;

		public int CountEngines
		{
			get { return voice.GetVoices("", "").Count; }
		}

		/// <summary>1 while the text is being spoken, else 0.</summary>
		public int Speaking
		{
			get { return speaking; }
		}

		public string ModeName(int index)
		{
			return voice.GetVoices("", "").Item(index - 1).GetDescription(0);
		}

		public void Select(int index)
		{
			voice.Voice = voice.GetVoices("", "").Item(index - 1);
		}

		public void Speak(string text)
		{
			speaking = 1;
			try
			{
				SpFileStream file = null;
				if (!string.IsNullOrEmpty(FileName))
				{
					file = new SpFileStream();
					file.Open(FileName, SpeechStreamFileMode.SSFMCreateForWrite, false);
				}
				voice.AudioOutputStream = file;
				voice.Speak(text, SpeechVoiceSpeakFlags.SVSFDefault);
				if (file != null) file.Close();
			}
			finally { speaking = 0; }
			if (AudioStop != null) AudioStop(this, new _DirectSSEvents_AudioStopEvent());
		}

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}
	}
}
