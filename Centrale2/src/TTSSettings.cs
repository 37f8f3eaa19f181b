/*
 * Lets the user pick a text-to-speech voice from either the SAPI 4 ActiveX control or a SAPI 5.1
 * SpVoice, hear it, and save the choice. On load, the saved engine number in the global data
 * decides which radio button gets checked. Checking a radio button raises rbSAPI4_CheckedChanged,
 * which refills cmbEngine with that engine's voice names. getIndexVoice turns a voice name into a
 * zero-based combo index for either engine. OK stores the engine number and the combo text in the
 * global data field and in the registry.
 */
using System;
using System.Windows.Forms;
using System.Data;
using SpeechLib;
using myLib;
using FirebirdSql.Data.FirebirdClient;
using AxACTIVEVOICEPROJECTLib;

namespace Centrale2
{
#pragma warning disable 108, 114
	public partial class TTSSettings : Form
	{
		/// <summary>
		/// Holds the saved engine (1 = SAPI 4, 2 = SAPI 5.1) and the voice name; Load reads both
		/// and OK writes both.
		/// </summary>
		private globaldef.globaldatatype _DatiGlobali;
		private globaldef.globaldatatype.DatiAnagrafici _Cliente;

        private SpFileStream S = null;
		/// <summary>
		/// Used both to list the SAPI 5.1 voices and to speak the test text; its Voice is set from
		/// the combo before each test.
		/// </summary>
		private SpVoice voce = new SpVoice();

		public TTSSettings(globaldef.globaldatatype DatiGlobali, globaldef.globaldatatype.DatiAnagrafici Cliente)
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
			this._DatiGlobali = DatiGlobali;
			this._Cliente = Cliente;
		}

        private void TTSSettings_Load(object sender, EventArgs e)
        {
            this.CaricaLingua();
            // Checking a radio button first fills cmbEngine through CheckedChanged, so the later
            // SelectedIndex assignment has items to select.
            switch (this._DatiGlobali.selected_voice_sapi)
            {
                case 1:
                    this.rbSAPI4.Checked = true;
                    this.ImpostaEngineSelezionata4();
                    break;

                case 2:
                    this.rbSAPI5.Checked = true;
                    this.ImpostaEngineSelezionata51();
                    break;
                // With no saved engine SAPI 4 is checked and its list is loaded.
                default:
                    this.rbSAPI4.Checked = true;
                    this.CaricaComboVociSAPI4();
                    break;
            }
            

        }

		private void CaricaLingua()
		{
			this.Text = myLib.StringheFunct.CercaStringa(9107, this._DatiGlobali.StringheGlobali, 0, true);

			this.btnOK.Text = myLib.StringheFunct.CercaStringa(9111, this._DatiGlobali.StringheGlobali, 0, true);
			this.btnCancel.Text = myLib.StringheFunct.CercaStringa(9112, this._DatiGlobali.StringheGlobali, 0, true);
			this.btnSpeak.Text = myLib.StringheFunct.CercaStringa(9113, this._DatiGlobali.StringheGlobali, 0, true);
		}

		private void CaricaComboVociSAPI4()
		{
			this.cmbEngine.Items.Clear();

			// ModeName is 1-based, so engine t lands at combo index t-1; getIndexVoice and the
			// Select(num + 1) calls rely on this offset.
			for (int t = 1; t <= this.axDirectSS1.CountEngines; t++)
			{
                this.cmbEngine.Items.Add(this.axDirectSS1.ModeName(t));
			}

			// With no voices, OK and Speak are disabled so an empty voice name can't be saved or
			// spoken.
			if (this.cmbEngine.Items.Count > 0)
			{
				this.btnOK.Enabled = true;
				this.btnSpeak.Enabled = true;
			}
			else
			{
				this.btnOK.Enabled = false;
				this.btnSpeak.Enabled = false;
			}
		}

		private void CaricaComboVociSAPI51()
		{
            this.cmbEngine.Items.Clear();
			// Voices are added in GetVoices order, so combo index i matches the Item(i) used when
			// a voice is selected.
			foreach (ISpeechObjectToken text in this.voce.GetVoices("", ""))
			{
                this.cmbEngine.Items.Add(text.GetDescription(0));
			}

			if (this.cmbEngine.Items.Count > 0)
			{
				this.btnOK.Enabled = true;
				this.btnSpeak.Enabled = true;
			}
			else
			{
				this.btnOK.Enabled = false;
				this.btnSpeak.Enabled = false;
			}
		}

		private void CaricaVociSAPI()
		{
			switch (this._DatiGlobali.selected_voice_sapi)
			{
				case 1:
                    this.rbSAPI4.Checked = true;
					break;
				case 2:
                    this.rbSAPI5.Checked = true;
					break;
			}
		}

		private void ImpostaEngineSelezionata4()
		{
			int text = 0;
			// An unknown saved name gives 0, so the first engine is chosen: a missing name leads
			// to Select(1) and SelectedIndex 0.
			int num = this.getIndexVoice(this._DatiGlobali.selected_voice_tts, 1);
			try
            {
                this.axDirectSS1.Select(num + 1);
			}
			catch
			{
			}
            // Setting SelectedIndex to 0 on an empty combo would throw, hence the count check.
            if (axDirectSS1.CountEngines > 0) cmbEngine.SelectedIndex = num;

		}

		private void ImpostaEngineSelezionata51()
		{
			ISpeechObjectToken disposable;
			int num = this.getIndexVoice(this._DatiGlobali.selected_voice_tts, 2);
			try
			{
				this.voce.Voice = this.voce.GetVoices("", "").Item(num);
			}
			catch
			{
			}
            // Even if assigning the voice failed above, the combo still shows the matched entry.
            if (voce.GetVoices("", "").Count > 0) cmbEngine.SelectedIndex = num;
		}

		private void ImpostaVoceSelezionata4()
		{
			int tsize = 0;

			try
			{
				// The combo text is mapped back to a zero-based index, then shifted by one for the
				// control's 1-based Select.
				tsize = getIndexVoice(this.cmbEngine.Text, 1);
                this.axDirectSS1.Select(tsize + 1);
			}
			catch (System.Exception ex)
			{
			}
		}

		private void ImpostaVoceSelezionata51()
		{
			int tsize = 0;

            try
            {
                tsize = getIndexVoice(this.cmbEngine.Text, 2);
                this.voce.Voice = this.voce.GetVoices("", "").Item(tsize);
            }
            catch (System.Exception ex)
            {
            }
		}

		private void btnSpeak_Click(object sender, EventArgs e)
		{
            if (this.rbSAPI4.Checked)
			{
				ImpostaVoceSelezionata4();
				this.axDirectSS1.Speak(this.txtTest.Text);
			}
			else
			{
				ImpostaVoceSelezionata51();
                // Clearing the output stream makes Speak play on the default audio output.
                this.voce.AudioOutputStream = null;
                this.voce.Speak(this.txtTest.Text, SpeechVoiceSpeakFlags.SVSFDefault);
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (this.rbSAPI4.Checked)
			{
				this._DatiGlobali.selected_voice_sapi = 1;
			}
			else
			{
				this._DatiGlobali.selected_voice_sapi = 2;
			}
			// The name is saved rather than the index; Load maps it back through getIndexVoice.
			this._DatiGlobali.selected_voice_tts = this.cmbEngine.Text;
			MyRegistry myRegistry = new MyRegistry();
			// The key Inizializza_Global_Data reads the voice back from at start-up.
			myRegistry.SubKey = "SOFTWARE\\AbilitySoftware\\";
			myRegistry.Write("selected_voice_tts", this._DatiGlobali.selected_voice_tts.ToString());
			myRegistry.Write("selected_voice_sapi", this._DatiGlobali.selected_voice_sapi.ToString());
			this.Close();
		}

        private void cmbEngine_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Both radio buttons share this handler, so switching engines can run it twice; the Clear
        /// at the start of each loader stops the list from doubling.
        /// </summary>
        private void rbSAPI4_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbSAPI4.Checked) { CaricaComboVociSAPI4(); }
            else { CaricaComboVociSAPI51(); }
        }

        /// <summary>
        /// Returns the zero-based combo position of a voice name: for SAPI 4, the engine matched at
        /// ModeName(3) gives 2; for SAPI 5.1, the token index is returned unchanged. No match, or a
        /// sapi value other than 1 or 2, gives 0.
        /// </summary>
        private int getIndexVoice(string sVoice, int sapi)
        {
            ISpeechObjectToken objVoice;
            switch (sapi)
            {
                case 1:
                    for (int i = 1; i <= axDirectSS1.CountEngines; i++)
                    {
                        if (axDirectSS1.ModeName(i) == sVoice) return i - 1;
                    }
                    break;
                case 2:
                    for (int i = 0; i < voce.GetVoices("", "").Count; i++)
                    {
                        objVoice = voce.GetVoices("", "").Item(i);
                        if (objVoice.GetDescription(0) == sVoice) return i;
                    }
                    break;
            }
            return 0;
        }
	}
}
