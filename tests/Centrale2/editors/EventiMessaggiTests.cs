using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Centrale2;
using Infragistics.Win.UltraWinEditors;
using Xunit;

/// <summary>
/// Events, event functions, voice messages and message functions of the type-1 panel, opened from formMain's tree,
/// against the panel stand-in, the voice-message stand-in (messaggi_ability) and the speech stand-ins (espeak-ng).
/// </summary>
[Collection("AbilityProj")]
public class EventiMessaggiTests : EditorTest
{
	[DllImport("panel_com_ability.dll")]
	static extern byte write_d(byte[] buf, int len, int addr, int num, byte device, byte numDev, byte port, byte modem, byte packLen, byte nTent, uint limite);

	// Voice flash (device 0xFE): 10-byte header per message, and the voice board's version string that every transfer checks.
	const byte FLASH = 0xFE;
	const int VERSIONE_SCHEDA = 4325360;

	public EventiMessaggiTests()
	{
		// The panel is fitted with the voice board, version 2.0; the speech goes through the msg folder beside the program.
		Scrivi(VERSIONE_SCHEDA, System.Text.Encoding.ASCII.GetBytes("2.00"), FLASH);
		System.IO.Directory.CreateDirectory("msg");
	}

	static void Scrivi(int addr, byte[] b, byte device)
	{
		Assert.Equal(0, write_d(b, b.Length, addr, b.Length, device, 0, 1, 0, 64, 3, 100));
	}

	string ChiaveEvento(int zona)
	{
		return f.chiavi[7] + "_dett_&" + general.IDX_ALLARME_ZONA + "$" + zona;
	}

	/// <summary>The first message of the voice-message branch (fixed messages on this model).</summary>
	Form ApriMessaggio(out int n, int scheda = 1)
	{
		Form m = Apri(f.ultraTree1.Nodes[3].Nodes[7].Nodes[0].Nodes[0].Key);
		n = (short)Campo(m, "_NMsgAbs") - 1;
		((TabControl)Campo(m, "tabControl1")).SelectedIndex = scheda;
		return m;
	}

	static bool Vuoto(general.Tag_RAM_Globale ram, int n)
	{
		return BitConverter.ToInt32(ram.MessaggiVocali.buffmsg, n * 10 + 4) <= BitConverter.ToInt32(ram.MessaggiVocali.buffmsg, n * 10);
	}

	[Fact]
	public void Evento_ScrittoELettoDalPannello_TenutoAllaChiusura()
	{
		Form ev = Apri(ChiaveEvento(0));
		int n = ((int[])Campo(ev, "_EVENTO"))[0];
		UltraCheckEditor telefono2 = (UltraCheckEditor)Campo(ev, "ultraCheckEditor4");
		telefono2.Checked = false;
		((UltraTextEditor)Campo(ev, "ultraTextEditor2")).Text = "1A";
		((Control)Campo(ev, "ultraTextEditor1")).Text = "3";
		int mostrate = risposte.Mostrate;
		Clic(ev, "toolStripButton2");
		ushort classeTelefoni = ram.eventi[n].numtelOn_classCode;
		Assert.Equal(3, classeTelefoni >> 12);
		Assert.Equal(0, classeTelefoni & 4);

		ram.eventi[n].event_code_att = 0;
		ram.eventi[n].numtelOn_classCode = 0;
		Clic(ev, "toolStripButton1");
		Assert.Equal(mostrate, risposte.Mostrate);
		Assert.Equal(0x1A, ram.eventi[n].event_code_att);
		Assert.Equal(classeTelefoni, ram.eventi[n].numtelOn_classCode);
		Assert.Equal("1A", ((UltraTextEditor)Campo(ev, "ultraTextEditor2")).Text);

		telefono2.Checked = true;
		((UltraComboEditor)Campo(ev, "ultraComboEditor11")).Value = Convert.ToInt32(general.MAX_NUM_ZONE + 1);
		Apri(f.chiavi[0]);
		Assert.Equal(classeTelefoni | 4, ram.eventi[n].numtelOn_classCode);
		Assert.Equal(general.MAX_NUM_ZONE + 1, ram.eventi[n].uscita_on);
	}

	/// <summary>An output out of range shows as none, the class code is capped at 6, a key that is no hex digit types a '0'.</summary>
	[Fact]
	public void Evento_ValoriFuoriLimite()
	{
		ram.eventi[0].uscita_on = 200;
		Form ev = Apri(ChiaveEvento(0));
		Assert.Equal(0, ((int[])Campo(ev, "_EVENTO"))[0]);
		KeyPressEventArgs tasto = new KeyPressEventArgs('G');
		Chiama(ev, "ultraTextEditor2_KeyPress", Campo(ev, "ultraTextEditor2"), tasto);
		Assert.Equal('0', tasto.KeyChar);
		((Control)Campo(ev, "ultraTextEditor1")).Text = "9";
		Apri(f.chiavi[0]);
		Assert.Equal(6, ram.eventi[0].numtelOn_classCode >> 12);
		Assert.Equal(0, ram.eventi[0].uscita_on);

		// Three digits, as the field's mask takes them: capped too
		ram.eventi[0].numtelOn_classCode = 0;
		ev = Apri(ChiaveEvento(0));
		((Control)Campo(ev, "ultraTextEditor1")).Text = "999";
		Apri(f.chiavi[0]);
		Assert.Equal(6, ram.eventi[0].numtelOn_classCode >> 12);
	}

	[Fact]
	public void FunzioniEventi_DefaultContactId_ScrittiELettiDalPannello()
	{
		// Opened with a param.ini whose section of the editor has no key for its button's Tag
		string ini = System.IO.Directory.GetCurrentDirectory() + "\\param.ini";
		System.IO.File.WriteAllText(ini, "[LIVING_FUNZIONIEVENTI]\nAltro=1\n");
		Form fe;
		try { fe = Apri(f.chiavi[7]); }
		finally { System.IO.File.Delete(ini); }
		ram.eventi[0].uscita_on = 3;
		((Button)Campo(fe, "btnEliminaUsciteAttivazione")).PerformClick();
		((Button)Campo(fe, "btnRigenera")).PerformClick();
		Assert.Equal(0, ram.eventi[0].uscita_on);
		Assert.Equal(0x30, ram.eventi[general.ALLARME_ZONA].event_code_att);
		Assert.Equal(0x70, ram.eventi[general.ESCLUSIONE_ZONA].event_code_rip);
		Assert.Equal(5, ram.eventi[general.ESCLUSIONE_ZONA].numtelOn_classCode >> 12);
		Clic(fe, "toolStripButton2");

		foreach (int i in new[] { general.ALLARME_ZONA, general.ESCLUSIONE_ZONA })
			ram.eventi[i].event_code_att = ram.eventi[i].event_code_rip = 0;
		Clic(fe, "toolStripButton1");
		Apri(f.chiavi[0]);
		Assert.Equal(0x30, ram.eventi[general.ALLARME_ZONA].event_code_att);
		Assert.Equal(0x70, ram.eventi[general.ESCLUSIONE_ZONA].event_code_rip);
	}

	[Fact]
	public void Messaggio_SintetizzatoScrittoELettoDalPannello()
	{
		f._DatiGlobali.selected_voice_sapi = 2;
		int n;
		Form m = ApriMessaggio(out n);
		((TextBox)Campo(m, "txtTTS")).Text = "Allarme in corso";
		((Button)Campo(m, "btnRecTTS")).PerformClick();
		Assert.False(Vuoto(ram, n));
		int inizio = BitConverter.ToInt32(ram.MessaggiVocali.buffmsg, n * 10), fine = BitConverter.ToInt32(ram.MessaggiVocali.buffmsg, n * 10 + 4);
		byte[] voce = ram.MessaggiVocali.buffmsg.Skip(inizio).Take(fine - inizio).ToArray();
		Assert.True(voce.Distinct().Count() > 10);

		int mostrate = risposte.Mostrate;
		Clic(m, "toolStripButton2");
		Array.Clear(ram.MessaggiVocali.buffmsg, 0, ram.MessaggiVocali.buffmsg.Length);
		Clic(m, "toolStripButton1");
		Assert.Equal(mostrate, risposte.Mostrate);
		Assert.Equal(voce, ram.MessaggiVocali.buffmsg.Skip(inizio).Take(fine - inizio).ToArray());

		((TextBox)Campo(m, "txtDescrizioneMessaggio")).Text = "Allarme";
		Apri(f.chiavi[0]);
		Assert.Equal("Allarme", ram.MessaggiVocali.messaggi[n].Descrizione);
		Assert.Equal("Allarme in corso", ram.MessaggiVocali.messaggi[n].TTS);
	}

	/// <summary>The engine chosen in TTSSettings, opened from the message editor, is the one that speaks the message.</summary>
	[Fact]
	public void Messaggio_MotoreSceltoInTTSSettings()
	{
		int n;
		Form m = ApriMessaggio(out n);
		string voce = null;
		using (new Risposte(DialogResult.OK, "TTSSettings", t =>
		{
			((RadioButton)Campo(t, "rbSAPI4")).Checked = true;
			ComboBox voci = (ComboBox)Campo(t, "cmbEngine");
			voci.SelectedIndex = voci.Items.Count - 1;
			voce = voci.Text;
			((Button)Campo(t, "btnOK")).PerformClick();
		}))
			((Button)Campo(m, "btnSettingsTTS")).PerformClick();
		Assert.Equal(1, f._DatiGlobali.selected_voice_sapi);
		Assert.Equal(voce, f._DatiGlobali.selected_voice_tts);

		((TextBox)Campo(m, "txtTTS")).Text = "Porta aperta";
		((Button)Campo(m, "btnRecTTS")).PerformClick();
		Assert.False(Vuoto(ram, n));
	}

	/// <summary>A recording chosen as a wave file becomes the message at the rate of its coding; another file is refused.</summary>
	[Fact]
	public void Messaggio_DaFileWav()
	{
		int n;
		Form m = ApriMessaggio(out n, 0);
		OpenFileDialog scelta = (OpenFileDialog)Campo(m, "openFileDialog1");
		scelta.FileName = System.IO.Path.GetFullPath("registrato.txt");
		System.IO.File.WriteAllText(scelta.FileName, "");
		int mostrate = risposte.Mostrate;
		using (Risposte.FileDialog())
			((Button)Campo(m, "btnLoad")).PerformClick();
		Assert.Equal(mostrate + 1, risposte.Mostrate);
		Assert.True(Vuoto(ram, n));

		// One second of a 440 Hz tone, 16 bits at 8 kHz; coding 2 keeps 5512 samples a second.
		System.IO.MemoryStream wav = new System.IO.MemoryStream();
		System.IO.BinaryWriter w = new System.IO.BinaryWriter(wav);
		w.Write(System.Text.Encoding.ASCII.GetBytes("RIFF")); w.Write(36 + 16000); w.Write(System.Text.Encoding.ASCII.GetBytes("WAVEfmt "));
		w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(16000); w.Write((short)2); w.Write((short)16);
		w.Write(System.Text.Encoding.ASCII.GetBytes("data")); w.Write(16000);
		for (int i = 0; i < 8000; i++) w.Write((short)(10000 * Math.Sin(2 * Math.PI * 440 * i / 8000)));
		scelta.FileName = System.IO.Path.GetFullPath("registrato.wav");
		System.IO.File.WriteAllBytes(scelta.FileName, wav.ToArray());
		using (Risposte.FileDialog())
			((Button)Campo(m, "btnLoad")).PerformClick();
		Assert.Equal(5512, BitConverter.ToInt32(ram.MessaggiVocali.buffmsg, n * 10 + 4) - BitConverter.ToInt32(ram.MessaggiVocali.buffmsg, n * 10));
		Assert.Equal(2, ram.MessaggiVocali.messaggi[n].TipoCodifica);
	}

	[Fact]
	public void Messaggio_SenzaTesto_Avvisa()
	{
		int n;
		Form m = ApriMessaggio(out n);
		int mostrate = risposte.Mostrate;
		((TextBox)Campo(m, "txtTTS")).Text = " ";
		((Button)Campo(m, "btnRecTTS")).PerformClick();
		Assert.Equal(mostrate + 1, risposte.Mostrate);
		Assert.True(Vuoto(ram, n));
		Assert.True(((Button)Campo(m, "btnRecTTS")).Enabled);
	}

	[Fact]
	public void FunzioniMessaggi_ScrittiELettiDalPannello()
	{
		byte[] buf = ram.MessaggiVocali.buffmsg;
		// Two messages of 300 samples, coding 2, after the headers.
		for (int i = 0; i < 2; i++)
		{
			BitConverter.GetBytes(1000 + 300 * i).CopyTo(buf, i * 10);
			BitConverter.GetBytes(1300 + 300 * i).CopyTo(buf, i * 10 + 4);
			buf[i * 10 + 8] = 2;
			for (int j = 0; j < 300; j++) buf[1000 + 300 * i + j] = (byte)(j * 7 + i);
		}
		byte[] scritti = (byte[])buf.Clone();
		Form fm = Apri(f.chiavi[13]);
		int mostrate = risposte.Mostrate;
		((Button)Campo(fm, "btnScrivi")).PerformClick();
		Array.Clear(buf, 0, buf.Length);
		((Button)Campo(fm, "btnLeggi")).PerformClick();
		Assert.Equal(mostrate, risposte.Mostrate);
		Assert.Equal(scritti.Take(1600), buf.Take(1600));
		Assert.Equal(2, ram.MessaggiVocali.messaggi[1].TipoCodifica);
		Assert.True(f.ultraTree1.Enabled);
	}

	/// <summary>A message header out of the flash stops the reading, and the RAM image gets back the messages it had.</summary>
	[Fact]
	public void FunzioniMessaggi_LetturaErrata_RipristinaLaRam()
	{
		byte[] intestazioni = new byte[20];
		BitConverter.GetBytes(1000).CopyTo(intestazioni, 0);
		BitConverter.GetBytes(1100).CopyTo(intestazioni, 4);
		BitConverter.GetBytes(1100).CopyTo(intestazioni, 10);
		BitConverter.GetBytes(general.SIZE_DATA_FLASH + 1000).CopyTo(intestazioni, 14);
		Scrivi(0, intestazioni, FLASH);
		ram.MessaggiVocali.buffmsg[1050] = 77;
		Form fm = Apri(f.chiavi[13]);
		((Button)Campo(fm, "btnLeggi")).PerformClick();
		Assert.Equal(77, ram.MessaggiVocali.buffmsg[1050]);
		Assert.Equal(0, ram.MessaggiVocali.buffmsg[4]);
		Assert.True(f.ultraTree1.Enabled);
	}
}
