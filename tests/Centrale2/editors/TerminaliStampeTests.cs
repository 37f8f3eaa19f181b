using System;
using System.Drawing;
using System.Windows.Forms;
using Centrale2;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Xunit;

/// <summary>
/// Keypads, the terminal drawing with its fixed outputs, and the reports of the print buttons, opened from formMain's
/// tree.
/// </summary>
[Collection("AbilityProj")]
public class TerminaliStampeTests : EditorTest
{
	/// <summary>State character of a terminal of the drawn device (device, ord), as the drawing keeps it.</summary>
	static int Stato(Form t, int device, int ord, int terminale)
	{
		return (int)Chiama(t, "VerificaStatoterminale", device, ord, terminale);
	}

	/// <summary>
	/// Drags with the left button from (x1, y1) of the drawing to (x2, y2): pnlDrawing_MouseDown starts DoDragDrop, whose
	/// loop ends at the button's release. No mouse is at hand, so a second thread moves the pointer once the drag has
	/// started and posts the release to the drawing.
	/// </summary>
	static void Trascina(Form t, int x1, int y1, int x2, int y2)
	{
		Control disegno = (Control)Campo(t, "pnlDrawing");
		// The handlers read the mouse on the screen, turned into the drawing's coordinates
		Size scarto = (Size)disegno.PointToScreen(Point.Empty);
		Type xplat = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI"), msg = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
		System.Reflection.MethodInfo posta = xplat.GetMethod("PostMessage", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic,
			null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null);
		IntPtr finestra = disegno.Handle;
		System.Threading.Thread mano = new System.Threading.Thread(() =>
		{
			for (int i = 0; i < 500 && !(bool)Campo(t, "bDoDragDrop"); i++) System.Threading.Thread.Sleep(10);
			System.Threading.Thread.Sleep(300);
			Cursor.Position = new Point(x2, y2) + scarto;
			System.Threading.Thread.Sleep(300);
			posta.Invoke(null, new object[] { finestra, Enum.ToObject(msg, 0x202), IntPtr.Zero, IntPtr.Zero });
		});
		Cursor.Position = new Point(x1, y1) + scarto;
		mano.Start();
		Chiama(t, "pnlDrawing_MouseDown", disegno, new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0));
		mano.Join();
		// The drop comes back through the X server after the loop
		for (int i = 0; i < 300 && (bool)Campo(t, "bDoDragDrop"); i++)
		{
			Application.DoEvents();
			System.Threading.Thread.Sleep(10);
		}
	}

	/// <summary>Right click at x, y of the drawing, then the entry of its menu drawn with the image of the picture box immagine.</summary>
	static void Menu(Form t, int x, int y, string immagine)
	{
		Chiama(t, "pnlDrawing_Click", Campo(t, "pnlDrawing"), new MouseEventArgs(MouseButtons.Right, 1, x, y, 0));
		ContextMenuStrip menu = (ContextMenuStrip)Campo(t, "contextMenuStrip1");
		Image voce = ((PictureBox)Campo(t, immagine)).Image;
		foreach (ToolStripItem v in menu.Items)
			if (v.Image == voce) v.PerformClick();
		menu.Hide();
	}

	/// <summary>Keypad n dropped from formMain's grid of keypads on the keypads node, as the user adds one.</summary>
	void AggiungiTastiera(int n)
	{
		Infragistics.Win.UltraWinGrid.UltraGrid griglia = (Infragistics.Win.UltraWinGrid.UltraGrid)Campo(f, "ugTast");
		griglia.ActiveRow = griglia.Rows[n];
		// What the grid's SelectionDrag keeps before its DoDragDrop
		Imposta(f, "Quale", (byte)(n + 1));
		Imposta(f, "Compo_Sel", (byte)0);
		Rectangle nodo = f.ultraTree1.Nodes[0].Bounds;
		Point punto = f.ultraTree1.PointToScreen(new Point(nodo.X + 2, nodo.Y + nodo.Height / 2));
		f.ultraTree1_DragDrop(f.ultraTree1, new DragEventArgs(null, 0, punto.X, punto.Y, DragDropEffects.All, DragDropEffects.Move));
	}

	[Fact]
	public void Tastiera_ScrittaELettaDalPannello_TenutaAllaChiusura()
	{
		AggiungiTastiera(1);
		Form k = Apri(f.chiavi[14] + "$1");
		((UltraTextEditor)Campo(k, "tbDescr")).Text = "Ingresso";
		((UltraCheckEditor)Campo(k, "ultraCheckEditor5")).Checked = true;
		((UltraComboEditor)Campo(k, "ucaut1")).Value = 2;
		int mostrate = risposte.Mostrate;
		Clic(k, "toolStripButton2");
		Assert.Equal(mostrate, risposte.Mostrate);

		ram.Descrizioni.tastiere[1].descrizione = "";
		ram.tastiere[1].aree = 0;
		Clic(k, "toolStripButton1");
		Assert.Equal("Ingresso", ((UltraTextEditor)Campo(k, "tbDescr")).Text.Trim());
		Assert.True(((UltraCheckEditor)Campo(k, "ultraCheckEditor5")).Checked);

		Apri(f.chiavi[0]);
		Assert.Equal("Ingresso", ram.Descrizioni.tastiere[1].descrizione.Trim());
		Assert.True(myLib.general.IsBitSet16(ram.tastiere[1].aree, 1));
		Assert.Equal(3, ram.tastiere[1].tasti_funzione[0].opzioni.opzioni & 7);
	}

	[Fact]
	public void Terminali_EliminatoDalMenu_ScrittoERiletto()
	{
		Form t = Apri(f.chiavi[10]);
		Assert.Equal("Living_Terminali", t.GetType().Name);
		byte logico = ram.VettoreTerminaliFisici[4];
		Assert.Equal(2, Stato(t, 0, 0, 4));
		int zone = Nodo(f.ultraTree1.Nodes, f.chiavi[11]).Nodes.Count;

		// "Delete" in the menu of the panel's fifth terminal
		Menu(t, 180, 100, "pbElimina");
		Assert.Equal(1, Stato(t, 0, 0, 4));
		Assert.Equal(255, ram.VettoreTerminaliFisici[4]);
		// The tree follows: its zone goes; the first expansion's first terminal made input/output gets an output node
		Assert.Equal(zone - 1, Nodo(f.ultraTree1.Nodes, f.chiavi[11]).Nodes.Count);
		Menu(t, 380, 60, "pbIO");
		Assert.Equal(f.chiavi[12] + "$" + ram.VettoreTerminaliFisici[10], Nodo(f.ultraTree1.Nodes, f.chiavi[12]).Nodes[0].Key);

		int mostrate = risposte.Mostrate;
		Clic(t, "toolStripButton2");
		ram.VettoreTerminaliFisici[4] = logico;
		Clic(t, "toolStripButton1");
		Assert.Equal(mostrate, risposte.Mostrate);
		Assert.Equal(255, ram.VettoreTerminaliFisici[4]);
		Assert.Equal(1, Stato(t, 0, 0, 4));

		Apri(f.chiavi[0]);
		Assert.Equal(255, ram.VettoreTerminaliFisici[4]);
		Assert.Equal((byte)general.CodiceTerminal.T_NONUSATO, ram.Terminali[logico].tipo_term);
	}

	[Fact]
	public void Terminali_EliminaRadio_RifiutataSeAbbinato()
	{
		// The first expansion by radio, its first terminal paired with a radio device
		ram.exp_wireless.abilitati = 1;
		byte logico = ram.VettoreTerminaliFisici[10];
		ram.wls_pgm_data[logico].type_amp = 1;
		Form t = Apri(f.chiavi[10]);
		int mostrate = risposte.Mostrate;
		Menu(t, 380, 60, "pbElimina");
		Assert.Equal(mostrate + 1, risposte.Mostrate);
		Assert.Equal(logico, ram.VettoreTerminaliFisici[10]);
		Assert.Equal(2, Stato(t, 2, 0, 0));

		// "Delete all" (the last entry of the menu of the panel's body): refused, the panel's terminals are kept too
		byte pannello = ram.VettoreTerminaliFisici[4];
		Chiama(t, "pnlDrawing_Click", Campo(t, "pnlDrawing"), new MouseEventArgs(MouseButtons.Right, 1, 100, 40, 0));
		ContextMenuStrip menu = (ContextMenuStrip)Campo(t, "contextMenuStrip1");
		menu.Items[menu.Items.Count - 1].PerformClick();
		menu.Hide();
		Assert.Equal(mostrate + 3, risposte.Mostrate);
		Assert.Equal(pannello, ram.VettoreTerminaliFisici[4]);
		Assert.Equal(2, Stato(t, 0, 0, 4));
		Assert.Equal(logico, ram.VettoreTerminaliFisici[10]);
	}

	[System.Runtime.InteropServices.DllImport("panel_com_ability.dll")]
	static extern byte write_d(byte[] buf, int len, int addr, int num, byte device, byte numDev, byte port, byte modem, byte packLen, byte nTent, uint limite);

	[Fact]
	public void Terminali_LettiDalPannello_LasciatiConLaTastiera()
	{
		// The panel's map (eep_prg_term_cent): as a new panel holds it, but for the second terminal of keypad 2
		byte[] mappa = new byte[70];
		for (int i = 0; i < mappa.Length; i++) mappa[i] = 255;
		mappa[60 + 2 * 1 + 1] = 0;
		Assert.Equal(0, write_d(mappa, 70, 4458, 70, 0xFF, 0, 1, 0, 64, 3, 100));
		Form t = Apri(f.chiavi[10]);
		Clic(t, "toolStripButton1");
		Assert.Equal(1, Stato(t, 0, 0, 4));
		Apri(f.chiavi[0]);
		Assert.Equal(0, ram.VettoreTerminaliFisici[63]);
		Assert.Equal(255, ram.VettoreTerminaliFisici[4]);
	}

	[Fact]
	public void Terminali_Trascinamento_SoloSuTerminaleLibero()
	{
		Form t = Apri(f.chiavi[10]);
		byte[] prima = (byte[])ram.VettoreTerminaliFisici.Clone();

		// The panel's fifth terminal on a terminal in use (first of the first expansion): refused, it keeps its sensor
		Trascina(t, 180, 100, 380, 60);
		Assert.Equal(2, Stato(t, 0, 0, 4));
		Assert.Equal(prima, ram.VettoreTerminaliFisici);

		// On the free first terminal of the second expansion: the logical terminal moves there
		Trascina(t, 180, 100, 495, 60);
		Assert.Equal(2, Stato(t, 2, 1, 0));
		Assert.Equal(255, ram.VettoreTerminaliFisici[4]);
		const int fisico = 15; // N_TTX + 5: the first terminal of the second expansion
		byte logico = ram.VettoreTerminaliFisici[fisico];
		Assert.NotEqual(255, logico);
		Assert.Equal((byte)general.CodiceTerminal.T_ANTINTR, ram.Terminali[logico].tipo_term);

		Apri(f.chiavi[0]);
		Assert.Equal(logico, ram.VettoreTerminaliFisici[fisico]);
	}

	[Fact]
	public void Terminali_DoppioClic_ConfiguraTerminaleOUscitaFissa()
	{
		Form t = Apri(f.chiavi[10]);
		Control disegno = (Control)Campo(t, "pnlDrawing");
		// A sensor of the first expansion (physical terminal N_TTX + 2) opens its logical terminal
		using (new Risposte(DialogResult.OK, "frmConfiguraTerminali", d =>
		{
			((TextBox)Campo(d, "txtDescrizione")).Text = "Finestra";
			((Button)Campo(d, "btnOk")).PerformClick();
		}))
			Chiama(t, "pnlDrawing_DoubleClick", disegno, new MouseEventArgs(MouseButtons.Left, 2, 425, 60, 0));
		Assert.Equal("Finestra", ram.Descrizioni.logici[ram.VettoreTerminaliFisici[12]].descrizione);

		string prima = ram.Descrizioni.uscitefisse[0].descrizione;
		// Closed without OK: nothing is kept
		using (new Risposte(DialogResult.Cancel, "frmConfiguraUscite", d => ((TextBox)Campo(d, "txtDescrizioneOut")).Text = "Sirena"))
			Chiama(t, "pnlDrawing_DoubleClick", disegno, new MouseEventArgs(MouseButtons.Left, 2, 30, 100, 0));
		Assert.Equal(prima, ram.Descrizioni.uscitefisse[0].descrizione);

		// The panel's first output box (terminal 11) opens output 1
		using (new Risposte(DialogResult.OK, "frmConfiguraUscite", d =>
		{
			((TextBox)Campo(d, "txtDescrizioneOut")).Text = "Sirena";
			((UltraCheckEditor)Campo(d, "ultraCheckEditor2")).Checked = true;
			((NumericUpDown)Campo(d, "nudMonostabileOut")).Value = 30;
			((UltraComboEditor)Campo(d, "cmbUdmTempoMono")).SelectedIndex = 1;
			((Button)Campo(d, "btnOk")).PerformClick();
		}))
			Chiama(t, "pnlDrawing_DoubleClick", disegno, new MouseEventArgs(MouseButtons.Left, 2, 30, 100, 0));
		Assert.Equal("Sirena", ram.Descrizioni.uscitefisse[0].descrizione);
		Assert.Equal(30 | 0x80, ram.Uscite[0].tempo_mono);
		Assert.True(myLib.general.IsBitSet(ram.Uscite[0].opt_out.opzioni, 1));
	}

	[Fact]
	public void Stampe_TastiereEUscite_DaiBottoniDiStampa()
	{
		ReportDocument rpt = null;
		Action<Form> prendi = s => rpt = (ReportDocument)((CrystalReportViewer)Campo(s, "CRViewer")).ReportSource;

		AggiungiTastiera(0);
		Form k = Apri(f.chiavi[14] + "$0");
		((UltraTextEditor)Campo(k, "tbDescr")).Text = "Cucina";
		using (new Risposte(DialogResult.OK, "Living_Stampe", prendi))
			Clic(k, "toolStripButton3");
		Assert.Equal("Centrale2_Tastiere", rpt.Name);
		Assert.Equal("Cucina", rpt.DataSource.Tables[0].Rows[0]["Descrizione"].ToString().Trim());
		Assert.NotNull(rpt.DataDefinition.ParameterFields["Par15"].Value);

		// The summary pages print their own page: outputs
		Form r = Apri(f.chiavi[12]);
		using (new Risposte(DialogResult.OK, "Living_Stampe", prendi))
			Clic(r, "toolStripButton3");
		Assert.Equal("Centrale2_Uscite", rpt.Name);
		Assert.Equal(general.MAX_NUM_USCITE_FISSE, rpt.DataSource.Tables[0].Rows.Count);
		Assert.NotNull(rpt.DataDefinition.ParameterFields["Par7"].Value);
	}

	[Fact]
	public void Stampe_SenzaDati_AvvisaEChiude()
	{
		// A new client's logger is empty
		Form l = Apri(f.chiavi[9]);
		bool mostrata = false;
		int mostrate = risposte.Mostrate;
		// The report form is open while its Load shows the warning: no report is put in its viewer
		using (new Risposte(DialogResult.OK, "Living_Stampe", s => mostrata = ((CrystalReportViewer)Campo(s, "CRViewer")).ReportSource != null))
			Clic(l, "toolStripButton3");
		Assert.Equal(mostrate + 1, risposte.Mostrate);
		Assert.False(mostrata);
	}
}
