using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Centrale2;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinProgressBar;
using Xunit;

/// <summary>
/// The single-item editors of the type-1 panel opened from formMain's tree (a key with "$n", and the panel, logger,
/// reader and keypad parameter pages): each written to the panel stand-in, read back and kept in the RAM at closing.
/// </summary>
[Collection("AbilityProj")]
public class EditoriSingoliTests : EditorTest
{
	// The editors fill themselves at Load, as in the program, so the shell has its window.
	public EditoriSingoliTests() { shell.Show(); Application.DoEvents(); }

	static object Valore(Form e, string campo)
	{
		object c = Campo(e, campo);
		return c is CheckBox ? (object)((CheckBox)c).Checked : c is NumericUpDown ? (object)((NumericUpDown)c).Value : ((Control)c).Text.Trim();
	}

	static void Valore(Form e, string campo, object v)
	{
		object c = Campo(e, campo);
		if (c is CheckBox) ((CheckBox)c).Checked = (bool)v;
		else if (c is NumericUpDown) ((NumericUpDown)c).Value = Convert.ToDecimal(v);
		else ((Control)c).Text = (string)v;
	}

	/// <summary>
	/// Opens the node, writes "scritto" with the write button, reads it back over "altro" with the read button, then
	/// leaves "altro" on screen and closes the editor by opening the panel node: the RAM holds it.
	/// </summary>
	void ScriviLeggiChiudi(string nodo, string campo, object scritto, object altro, Func<object> inRam, object attesoInRam)
	{
		int mostrate = risposte.Mostrate;
		Form e = Apri(nodo);
		Valore(e, campo, scritto);
		Clic(e, "toolStripButton2");
		Valore(e, campo, altro);
		Clic(e, "toolStripButton1");
		Assert.Equal(nodo + " " + scritto, nodo + " " + Valore(e, campo));
		Assert.Equal(mostrate, risposte.Mostrate);
		Valore(e, campo, altro);
		Apri(nodo == f.chiavi[0] ? f.chiavi[1] : f.chiavi[0]);
		Assert.Equal(nodo + " " + attesoInRam, nodo + " " + Convert.ToString(inRam()).Trim());
	}

	[Fact]
	public void CentraleCodiciChiaviTimer_ScrittiLettiETenutiAllaChiusura()
	{
		ScriviLeggiChiudi(f.chiavi[0], "nudRitRete", 33, 12, () => ram.Centrale.ritardo_rete_OFF, 12);
		ScriviLeggiChiudi(f.chiavi[4] + "$1", "tbDescr", "Mario", "Anna", () => ram.Descrizioni.codici[1].descrizione, "Anna");
		ScriviLeggiChiudi(f.chiavi[5] + "$2", "tbDescr", "Cancello", "Box", () => ram.Descrizioni.chiavi[2].descrizione, "Box");
		ScriviLeggiChiudi(f.chiavi[5] + "$2", "chkAbilitata", true, false, () => ram.Chiavi[2].abilitato, false);
		ScriviLeggiChiudi(f.chiavi[6] + "$1", "domOn", "07.15", "21.40", () => ram.Timers[1].week_days[0].h_on * 100 + ram.Timers[1].week_days[0].min_on, 2140);
	}

	[Fact]
	public void EditoriNuovi_ScrittiLettiETenutiAllaChiusura()
	{
		// Readers and expanders are in the tree once dropped on their node, which marks them present.
		ram.DevPresenti.Proxi = 1;
		ram.DevPresenti.Expander = 1;
		Nodo(f.ultraTree1.Nodes, f.chiavi[15]).Nodes.Add(f.chiavi[15] + "$0", "");
		Nodo(f.ultraTree1.Nodes, f.chiavi[16]).Nodes.Add(f.chiavi[16] + "$0", "");

		ScriviLeggiChiudi(f.chiavi[1] + "$2", "nudRonda", 30, 45, () => ram.Aree[2].tempo_ronda, 45);
		ScriviLeggiChiudi(f.chiavi[2] + "$3", "nudUscita", 7, 9, () => ram.ModoIns[3].uscita, 9);
		ScriviLeggiChiudi(f.chiavi[8] + "$1", "tbNumero", "0612345", "999", () => ram.NumeriTel[1].numero, "999");
		ScriviLeggiChiudi(f.chiavi[15] + "$0", "tbDescr", "Ingresso", "Retro", () => ram.Descrizioni.proxi[0].descrizione, "Retro");
		ScriviLeggiChiudi(f.chiavi[16] + "$0", "tbDescr", "Garage", "Soffitta", () => ram.Descrizioni.expander[0].descrizione, "Soffitta");
		ScriviLeggiChiudi(f.chiavi[15], "chkParametro", true, false, () => myLib.general.IsBitSet32(ram.Centrale.Opzioni, 9), false);
		ScriviLeggiChiudi(f.chiavi[14], "nudTempoMessaggi", 20, 5, () => ram.Centrale.t_mess_locale, 5);
	}

	[Fact]
	public void ZonaELogger_ModificaInRamELetturaDelRegistro()
	{
		// The zone editor works on the RAM only; the new client's terminals 1-15 are zones, each with its node.
		Form z = Apri(f.chiavi[11] + "$0");
		((NumericUpDown)Campo(z, "nudCicli")).Value = 4;
		((TextBox)Campo(z, "tbDescr")).Text = "Finestra";
		Form l = Apri(f.chiavi[9]);
		Assert.Equal(4, ram.Zone[0].cicli);
		Assert.Equal("Finestra", ram.Descrizioni.logici[0].descrizione);

		int mostrate = risposte.Mostrate;
		// The stand-in panel has logged nothing yet: the event left in the RAM goes and the list empties.
		ram.logger[0].logger_type.data = 3;
		Clic(l, "toolStripButton1");
		Assert.Equal(mostrate, risposte.Mostrate);
		Assert.Equal(255, ram.logger[0].logger_type.data);
		Assert.Equal(0, ((DataTable)((DataGridView)Campo(l, "dgvLogger")).DataSource).Rows.Count);
	}

	[Fact]
	public void PiuAree_ScritteSoloDopoLaConferma()
	{
		// Several areas selected in the tree: formMain hands the editor their numbers and how many they are.
		globaldef.globaldatatype d = dati;
		globaldef.globaldatatype.DatiAnagrafici cliente = f._Cliente;
		UltraProgressBar pb = (UltraProgressBar)Campo(f, "progressBar1");
		Form p = new Living_Partizioni(ref ram, ref d, new byte[] { 1, 3 }, f.ultraTree1, 2, ref pb, ref cliente, f);
		p.Show();
		NumericUpDown ronda = (NumericUpDown)Campo(p, "nudRonda");
		int mostrate = risposte.Mostrate;
		ronda.Value = 60;
		Clic(p, "toolStripButton2");
		Assert.Equal(mostrate + 1, risposte.Mostrate);
		Assert.Equal(60, ram.Aree[3].tempo_ronda);
		Clic(p, "toolStripButton1");
		Assert.NotEqual(60, ram.Aree[3].tempo_ronda);

		risposte.Dispose();
		using (new Risposte(DialogResult.Yes))
		{
			ronda.Value = 60;
			Clic(p, "toolStripButton2");
			ronda.Value = 2;
			Clic(p, "toolStripButton1");
		}
		Assert.Equal(60, ronda.Value);
		Assert.Equal(60, ram.Aree[1].tempo_ronda);
		Assert.Equal(60, ram.Aree[3].tempo_ronda);
	}

	[Fact]
	public void Centrale_EventoPeriodicoGiaPassatoRifiutato()
	{
		Form c = Apri(f.chiavi[0]);
		((UltraDateTimeEditor)Campo(c, "dataora")).DateTime = new DateTime(2030, 6, 1, 10, 0, 0);
		((Button)Campo(c, "btnScriviOra")).PerformClick();
		int mostrate = risposte.Mostrate;
		((UltraDateTimeEditor)Campo(c, "evento")).DateTime = new DateTime(2030, 5, 31, 10, 0, 0);
		((Button)Campo(c, "btnScriviEvento")).PerformClick();
		Assert.Equal(mostrate + 1, risposte.Mostrate);
		((UltraDateTimeEditor)Campo(c, "evento")).DateTime = new DateTime(2030, 6, 2, 8, 0, 0);
		((Button)Campo(c, "btnScriviEvento")).PerformClick();
		Assert.Equal(mostrate + 1, risposte.Mostrate);

		((UltraDateTimeEditor)Campo(c, "evento")).DateTime = new DateTime(2031, 1, 1);
		Clic(c, "toolStripButton1");
		Assert.Equal(new DateTime(2030, 6, 2, 8, 0, 0), ((UltraDateTimeEditor)Campo(c, "evento")).DateTime);
		Assert.Equal(new DateTime(2030, 6, 1, 10, 0, 0), ((UltraDateTimeEditor)Campo(c, "dataora")).DateTime);
	}

	[Fact]
	public void OpzioniLegate_CodiciChiaviENumeroDiTelefono()
	{
		// Codes: a first function key stored on an output keeps a parameter past the insertion modes.
		ram.Codici[0].tasti_funzione[0].tipo = 5;
		ram.Codici[0].tasti_funzione[0].parametro = (byte)general.MAX_NUM_ZONE;
		Form c = Apri(f.chiavi[4] + "$0");
		// Turned to an insertion mode, the key takes the first mode.
		((UltraComboEditor)Campo(c, "ucmacro1")).SelectedIndex = 1;
		Assert.Equal(0, ((UltraComboEditor)Campo(c, "ucpar1")).SelectedIndex);
		// Without anti-passback its "set" option goes off too.
		((UltraCheckEditor)Campo(c, "ultraCheckEditor2")).Checked = true;
		((UltraCheckEditor)Campo(c, "ultraCheckEditor14")).Checked = true;
		((UltraCheckEditor)Campo(c, "ultraCheckEditor2")).Checked = false;
		// Keys: option 7 forces option 2 on.
		Form k = Apri(f.chiavi[5] + "$0");
		Assert.False(myLib.general.IsBitSet(ram.Codici[0].opzioni.byte_opzioni, 1));
		((UltraCheckEditor)Campo(k, "ultraCheckEditor19")).Checked = false;
		((UltraCheckEditor)Campo(k, "ultraCheckEditor3")).Checked = true;
		// Phone numbers take digits , # * only.
		Form t = Apri(f.chiavi[8] + "$0");
		Assert.True(myLib.general.IsBitSet(ram.Chiavi[0].opzioni.byte_opzioni, 2));
		TextBox numero = (TextBox)Campo(t, "tbNumero");
		KeyPressEventArgs lettera = new KeyPressEventArgs('a'), cifra = new KeyPressEventArgs('5');
		Chiama(t, "tbNumero_KeyPress", numero, lettera);
		Chiama(t, "tbNumero_KeyPress", numero, cifra);
		Assert.True(lettera.Handled);
		Assert.False(cifra.Handled);
	}

	[Fact]
	public void Stampa_TieneLoSchermoInRamEApreIlReport()
	{
		Form t = Apri(f.chiavi[8] + "$2");
		((TextBox)Campo(t, "tbNumero")).Text = "0498765";
		using (Risposte report = new Risposte(DialogResult.OK, "Living_Stampe", null))
		{
			Clic(t, "toolStripButton3");
			Assert.Equal(1, report.Mostrate);
		}
		Assert.Equal("0498765", ram.NumeriTel[2].numero);
	}
}
