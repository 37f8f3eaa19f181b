using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Centrale2;
using Infragistics.Win.UltraWinGrid;
using Xunit;

/// <summary>
/// The summary grids of the type-1 panel (riepilogo_generico, one page a tree node without "$") and the batch read/write
/// of the whole programming (Living_read_write, from formMain's toolbar), against the panel stand-in.
/// </summary>
[Collection("AbilityProj")]
public class RiepiloghiTests : EditorTest
{
	/// <summary>
	/// Used only by the fixed-messages test, to fit the voice board with version "2.00" at the
	/// address and device that the message transfers check; a return of 0 is asserted.
	/// </summary>
	[DllImport("panel_com_ability.dll")]
	static extern byte write_d(byte[] buf, int len, int addr, int num, byte device, byte numDev, byte port, byte modem, byte packLen, byte nTent, uint limite);

	UltraGrid Griglia(string chiave)
	{
		return (UltraGrid)Campo(Apri(chiave), "ultraGrid1");
	}

	/// <summary>Makes the cell the grid's active one, as a click on it does.</summary>
	static UltraGridCell Attiva(UltraGrid g, int riga, string colonna)
	{
		// The UltraGrid wraps a DataGridView reached through its "main" field's View, so the row
		// is set on the grid and the cell on the inner view before ActiveCell is read back.
		DataGridView v = (DataGridView)Campo(Campo(g, "main"), "View");
		g.ActiveRow = g.Rows[riga];
		v.CurrentCell = v.Rows[riga].Cells[colonna];
		return g.ActiveCell;
	}

	/// <summary>The page shows the RAM's value; the edited cell is in the RAM once another node is opened.</summary>
	void Mostra_Tiene(string chiave, int riga, string colonna, string mostrato, object nuovo, Func<object> inRam)
	{
		UltraGrid g = Griglia(chiave);
		// The page key is prefixed to both sides so that a failing assertion names which of the
		// many pages differed.
		Assert.Equal(chiave + " " + mostrato, chiave + " " + g.Rows[riga].Cells[colonna].Text);
		g.Rows[riga].Cells[colonna].Value = nuovo;
		// Opening another node is what moves the page's edits into the RAM, so inRam is read only
		// after this.
		Apri(f.chiavi[0]);
		Assert.Equal(chiave + " " + nuovo, chiave + " " + inRam());
	}

	[Fact]
	public void Riepiloghi_MostranoIDatiDelCliente_ModificheTenuteInRam()
	{
		ram.Descrizioni.modins[1].descrizione = "Notte";
		ram.Descrizioni.codici[1].descrizione = "Mario";
		ram.Chiavi[1].aree = 1;
		ram.NumeriTel[1].numero = "0612345";
		ram.Zone[0].cicli = 7;
		ram.Uscite[1].tempo_mono = 0x85;
		ram.eventi[0].event_code_att = 0x21;
		ram.MessaggiVocali.messaggi[12].Descrizione = "Benvenuto";

		Mostra_Tiene(f.chiavi[2], 1, "_DESCRIZIONE", "Notte", "Giorno", () => ram.Descrizioni.modins[1].descrizione);
		Mostra_Tiene(f.chiavi[4], 1, "_DESCRIZIONE", "Mario", "Luigi", () => ram.Descrizioni.codici[1].descrizione);
		// The _A1 column shows bit 0 of the key's areas: aree = 1 shows "True", and unticking it
		// must clear that bit.
		Mostra_Tiene(f.chiavi[5], 1, "_A1", "True", false, () => (ram.Chiavi[1].aree & 1) != 0);
		Mostra_Tiene(f.chiavi[8], 1, "_NUMERO", "0612345", "0699#", () => ram.NumeriTel[1].numero);
		Mostra_Tiene(f.chiavi[11], 0, "_CICLI_ALL", "7", 3, () => ram.Zone[0].cicli);
		// Only the low seven bits are the time: 0x85 shows as 5, and 20 typed must give 20 in
		// those bits while bit 0x80 is kept, which the assertion below checks.
		Mostra_Tiene(f.chiavi[12], 1, "_TEMPO_MONO", "5", 20, () => ram.Uscite[1].tempo_mono & 0x7F);
		// Event codes are hex text: 0x21 shows as "21", and "4B" typed must land as 0x4B.
		Mostra_Tiene(f.chiavi[7] + "$" + general.IDX_ALLARME_ZONA, 0, "_COD_EV_ON", "21", "4B", () => ram.eventi[0].event_code_att.ToString("X"));
		// Row 0 of the messages page "$1" is message 12 of the RAM on this model.
		Mostra_Tiene(f.chiavi[13] + "$1", 0, "_Descrizione", "Benvenuto", "Arrivederci", () => ram.MessaggiVocali.messaggi[12].Descrizione);
		Assert.Equal(0x80, ram.Uscite[1].tempo_mono & 0x80);
	}

	/// <summary>The headers that the pages' draw filters write (areas after the grid's own drawing, zones before it)
	/// show their text inside their own cell, running down the header.</summary>
	[Fact]
	public void Riepiloghi_IntestazioniDelFiltroVerticaliNellaCella()
	{
		foreach (var c in new[] { Tuple.Create(f.chiavi[1], "_TEMPO_RONDA"), Tuple.Create(f.chiavi[11], "_CICLI_ALL") })
		{
			DataGridView v = (DataGridView)Campo(Campo(Griglia(c.Item1), "main"), "View");
			// Lets the grid lay out and paint before it is drawn into the bitmap.
			Application.DoEvents();
			Bitmap b = new Bitmap(v.Width, v.Height);
			v.DrawToBitmap(b, new Rectangle(0, 0, v.Width, v.Height));
			// Row -1 gives the header cell of the column; shrinking it by 2 pixels keeps the grid
			// lines from counting as ink.
			Rectangle r = v.GetCellDisplayRectangle(v.Columns[c.Item2].Index, -1, false);
			r.Inflate(-2, -2);
			int alto = 0, largo = 0;
			for (int x = r.Left; x < r.Right; x++)
				for (int y = r.Top; y < r.Bottom; y++)
					if (b.GetPixel(x, y).GetBrightness() < 0.4f) { alto = Math.Max(alto, y - r.Top + 1); largo = Math.Max(largo, x - r.Left + 1); }
			// Text running down the header is tall and narrow: more than 40 pixels high and under
			// 15 wide.
			Assert.True(alto > 40 && largo < 15, c.Item2 + ": ink " + largo + " x " + alto + " in " + r);
		}
	}

	/// <summary>Writes the edited page to the panel, spoils the RAM, reads the page back.</summary>
	void Scrivi_Rileggi(string chiave, int riga, string colonna, object nuovo, Action guasta, Func<object> inRam)
	{
		Form r = Apri(chiave);
		UltraGrid g = (UltraGrid)Campo(r, "ultraGrid1");
		g.ActiveRow = g.Rows[0];
		g.Rows[riga].Cells[colonna].Value = nuovo;
		// toolStripButton2 writes the page to the panel and toolStripButton1 reads it back; guasta
		// changes the RAM in between, so the value can only come back from the panel.
		Clic(r, "toolStripButton2");
		guasta();
		Clic(r, "toolStripButton1");
		Assert.Equal(chiave + " " + nuovo, chiave + " " + inRam());
		// The grid must show the read value too, not only the RAM.
		Assert.Equal(chiave + " " + nuovo, chiave + " " + g.Rows[riga].Cells[colonna].Value);
	}

	[Fact]
	public void Riepiloghi_ScrittiERilettiDalPannello()
	{
		Scrivi_Rileggi(f.chiavi[1], 2, "_TEMPO_RONDA", 44, () => ram.Aree[2].tempo_ronda = 1, () => ram.Aree[2].tempo_ronda);
		Scrivi_Rileggi(f.chiavi[2], 3, "_DESCRIZIONE", "Vacanza", () => ram.Descrizioni.modins[3].descrizione = "", () => ram.Descrizioni.modins[3].descrizione);
		Scrivi_Rileggi(f.chiavi[4], 2, "_DESCRIZIONE", "Anna", () => ram.Descrizioni.codici[2].descrizione = "", () => ram.Descrizioni.codici[2].descrizione);
		Scrivi_Rileggi(f.chiavi[5], 3, "_DESCRIZIONE", "Badge", () => ram.Descrizioni.chiavi[3].descrizione = "", () => ram.Descrizioni.chiavi[3].descrizione);
		Scrivi_Rileggi(f.chiavi[8], 0, "_NUMERO", "0612345", () => ram.NumeriTel[0].numero = "", () => ram.NumeriTel[0].numero);
		Scrivi_Rileggi(f.chiavi[11], 1, "_CICLI_ALL", 4, () => ram.Zone[1].cicli = 0, () => ram.Zone[1].cicli);
		Scrivi_Rileggi(f.chiavi[12], 2, "_TEMPO_MONO", 33, () => ram.Uscite[2].tempo_mono = 0, () => ram.Uscite[2].tempo_mono & 0x7F);
		Scrivi_Rileggi(f.chiavi[7] + "$" + general.IDX_ALLARME_ZONA, 1, "_COD_EV_OFF", "1C", () => ram.eventi[1].event_code_rip = 0, () => ram.eventi[1].event_code_rip.ToString("X"));
		// None of the eight round trips showed a message.
		Assert.Equal(0, risposte.Mostrate);
	}

	[Fact]
	public void MessaggiFissi_SenzaSchedaVoceRifiutati_ConLaSchedaScrittiERiletti()
	{
		Form r = Apri(f.chiavi[13] + "$1");
		UltraGrid g = (UltraGrid)Campo(r, "ultraGrid1");
		g.ActiveRow = g.Rows[0];
		g.Rows[0].Cells["_Selezione"].Value = true;
		// _Numero counts from 1; n indexes the 10-byte message headers.
		int n = Convert.ToInt32(g.Rows[0].Cells["_Numero"].Value) - 1;
		// Little-endian start 0x1000 = 4096 and end 0x1040 = 4160, a message of 64 samples, with
		// coding 1 in the ninth byte.
		byte[] intestazione = { 0x00, 0x10, 0, 0, 0x40, 0x10, 0, 0, 1, 0 };
		intestazione.CopyTo(ram.MessaggiVocali.buffmsg, n * 10);

		// No voice board answers: the read is refused and leaves the messages as they were.
		Clic(r, "toolStripButton1");
		// The one message shown is the refusal.
		Assert.Equal(1, risposte.Mostrate);
		Assert.Equal(BitConverter.ToString(intestazione), BitConverter.ToString(ram.MessaggiVocali.buffmsg, n * 10, 10));

		// The voice board, version 2.0: the ticked message goes to the panel and comes back.
		byte[] versione = System.Text.Encoding.ASCII.GetBytes("2.00");
		Assert.Equal(0, write_d(versione, 4, 4325360, 4, 0xFE, 0, 1, 0, 64, 3, 100));
		g.Rows[0].Cells["_Selezione"].Value = true;
		Clic(r, "toolStripButton2");
		Array.Clear(ram.MessaggiVocali.buffmsg, n * 10, 10);
		Clic(r, "toolStripButton1");
		// Still one: the write and read with the board fitted showed nothing more.
		Assert.Equal(1, risposte.Mostrate);
		Assert.Equal(BitConverter.ToString(intestazione), BitConverter.ToString(ram.MessaggiVocali.buffmsg, n * 10, 10));
		// The coding type is taken from the header's ninth byte.
		Assert.Equal(1, ram.MessaggiVocali.messaggi[n].TipoCodifica);

		// The fixed messages copied with no message file of the language: the page and the tree are usable again
		Clic(r, "toolStripButton10");
		Assert.True(((ToolStrip)Campo(r, "toolStrip1")).Enabled);
		Assert.True(f.ultraTree1.Enabled);
	}

	/// <summary>Opens Living_read_write from formMain's toolbar button, ticks the groups and runs it.</summary>
	void Generale(string bottone, params int[] gruppiEsclusi)
	{
		// The callback runs on the dialog once it opens: every group node is ticked except the
		// excluded indexes, then button1 runs the transfer.
		using (new Risposte(DialogResult.OK, "Living_read_write", d =>
		{
			Infragistics.Win.UltraWinTree.UltraTree gruppi = (Infragistics.Win.UltraWinTree.UltraTree)Campo(d, "ultraTree1");
			for (int i = 0; i < gruppi.Nodes.Count; i++)
				gruppi.Nodes[i].CheckedState = gruppiEsclusi.Contains(i) ? CheckState.Unchecked : CheckState.Checked;
			((Button)Campo(d, "button1")).PerformClick();
		}))
			((ToolStripItem)Campo(f, bottone)).PerformClick();
	}

	[Fact]
	public void ProgrammazioneIntera_ScrittaERilettaDalPannello()
	{
		ram.Descrizioni.aree[1].descrizione = "Garage";
		ram.Codici[2].timer = 1;
		ram.Timers[0].week_days[2].h_on = 7;
		ram.NumeriTel[3].numero = "0612345";
		ram.eventi[5].event_code_att = 0x2B;
		// toolStripButton6 writes the whole programming, and toolStripButton5 below reads it back
		// after the RAM is spoiled.
		Generale("toolStripButton6");

		ram.Descrizioni.aree[1].descrizione = "";
		ram.Codici[2].timer = 0;
		ram.Timers[0].week_days[2].h_on = 0;
		ram.NumeriTel[3].numero = "";
		ram.eventi[5].event_code_att = 0;
		// Codes (group 3) left out of the read keep what the RAM holds.
		Generale("toolStripButton5", 3);
		Assert.Equal("Garage", ram.Descrizioni.aree[1].descrizione);
		// The codes' timer stays 0 because group 3 was left out of the read.
		Assert.Equal(0, ram.Codici[2].timer);
		Assert.Equal(7, ram.Timers[0].week_days[2].h_on);
		Assert.Equal("0612345", ram.NumeriTel[3].numero);
		Assert.Equal(0x2B, ram.eventi[5].event_code_att);
		Assert.Equal(0, risposte.Mostrate);
	}

	[Fact]
	public void Eventi_ClasseFuoriIntervalloCancellata_CodiceNonEsadecimaleScartato()
	{
		UltraGrid g = Griglia(f.chiavi[7] + "$" + general.IDX_ALLARME_ZONA);
		Form r = (Form)g.FindForm();
		// "7" is above the highest class, 6, and "x" is no digit: both must be cleared when
		// CellChange runs.
		foreach (string errata in new[] { "7", "x" })
		{
			UltraGridCell classe = Attiva(g, 0, "_CODICE_CLASSE");
			classe.Value = errata;
			Chiama(r, "ultraGrid1_CellChange", g, new CellEventArgs(classe));
			Assert.Equal("", classe.Text);
		}
		g.Rows[1].Cells["_CODICE_CLASSE"].Value = "6";
		// "ZZ" is no hex code, so on leaving the page the event code keeps its earlier value.
		g.Rows[0].Cells["_COD_EV_ON"].Value = "ZZ";
		byte prima = ram.eventi[0].event_code_att;
		Apri(f.chiavi[0]);
		Assert.Equal(prima, ram.eventi[0].event_code_att);
		Assert.Equal(6, ram.eventi[1].numtelOn_classCode >> 12);
	}

	[Fact]
	public void Griglie_TastiNonAmmessiRifiutati()
	{
		// Each case holds a page, a column, a key the column refuses and a key it takes: digits
		// and '#' for numbers, hex digits for the customer code and event codes.
		var casi = new[]
		{
			Tuple.Create(f.chiavi[8], "_NUMERO", 'A', '#'),
			Tuple.Create(f.chiavi[8], "_CODICE_CLIENTE", 'G', 'f'),
			Tuple.Create(f.chiavi[7] + "$" + general.IDX_ALLARME_ZONA, "_COD_EV_OFF", '#', 'C'),
		};
		foreach (var c in casi)
		{
			UltraGrid g = Griglia(c.Item1);
			Attiva(g, 0, c.Item2);
			KeyPressEventArgs rifiutato = new KeyPressEventArgs(c.Item3), ammesso = new KeyPressEventArgs(c.Item4);
			Chiama(g.FindForm(), "ultraGrid1_KeyPress", g, rifiutato);
			Chiama(g.FindForm(), "ultraGrid1_KeyPress", g, ammesso);
			// Handled true means the grid swallowed the key; the column name is added to show
			// which case failed.
			Assert.Equal(c.Item2 + " True False", c.Item2 + " " + rifiutato.Handled + " " + ammesso.Handled);
		}
	}

	[Fact]
	public void Zone_TipoTapparella_SenzaDurata()
	{
		ram.Zone[0].sensibilita = 0x8C;
		UltraGrid g = Griglia(f.chiavi[11]);
		UltraGridCell tipo = Attiva(g, 0, "_TAPP_IN");
		tipo.Value = 1;
		// CellChange is called directly with the edited cell, as the grid raises it after a user
		// edit.
		Chiama(g.FindForm(), "ultraGrid1_CellChange", g, new CellEventArgs(tipo));
		Assert.Equal("-", g.Rows[0].Cells["_DURATA_SENS"].Text);
		Assert.Equal("12", g.Rows[0].Cells["_TEMPO"].Text);
	}

	[Fact]
	public void ModiInserimento_AnteprimaDellIconaDellaRigaAttiva()
	{
		// 0x04 sets bit 2 of byte 5 and 0x01 sets bit 0 of the byte MAX_NUM_COLONNE further on, so
		// column 3 of icon 2 is full at rows 2 and 8 and empty at row 1, while column 4 stays
		// empty.
		ram.Icona[2].DatiIco.dati[3 + 2] = 0x04;
		ram.Icona[2].DatiIco.dati[3 + 2 + general.MAX_NUM_COLONNE] = 0x01;
		UltraGrid g = Griglia(f.chiavi[2]);
		// The page shows its icon with no row active yet.
		using (System.Drawing.Bitmap b = new System.Drawing.Bitmap(300, 100))
			((Panel)Campo(g.FindForm(), "panel3")).DrawToBitmap(b, new System.Drawing.Rectangle(0, 0, 300, 100));
		// Row 1 is given icon 2 and made active, so verificaCella then reads that icon's cells.
		g.Rows[1].Cells[6].Value = 2;
		g.ActiveRow = g.Rows[1];
		Func<int, int, bool> pieno = (riga, colonna) => (bool)Chiama(g.FindForm(), "verificaCella", (byte)riga, (byte)colonna, (byte)0, (byte)0);
		Assert.True(pieno(2, 3));
		Assert.True(pieno(8, 3));
		Assert.False(pieno(1, 3));
		Assert.False(pieno(2, 4));
	}
}
