using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AbilityProj;
using Centrale2;
using CrystalDecisions.CrystalReports.Engine;
using FirebirdSql.Data.FirebirdClient;
using globaldef;
using Infragistics.Win.UltraWinTree;
using Xunit;

/// <summary>
/// The editors of the type-1 panel (003 editors) opened from formMain's tree as the shell opens the client, against the
/// panel stand-in (stubs/panel_com_ability) and the embedded database.
/// </summary>
[Collection("AbilityProj")]
public class Centrale2EditorsTests : EditorTest
{
	[Fact]
	public void AlberoApreOgniEditor()
	{
		string[] chiavi = f.chiavi;
		var attesi = new[]
		{
			Tuple.Create(chiavi[0], "Living_Centrale"), Tuple.Create(chiavi[1], "riepilogo_generico"), Tuple.Create(chiavi[1] + "$0", "Living_Partizioni"),
			Tuple.Create(chiavi[2], "riepilogo_generico"), Tuple.Create(chiavi[2] + "$0", "Living_ModiInserimento"), Tuple.Create(chiavi[8] + "$0", "Living_Telefono"),
			Tuple.Create(chiavi[9], "Living_Logger"),
			Tuple.Create(chiavi[15], "Riepilogo_Proxi"), Tuple.Create(chiavi[14], "frmParametriTastiere"), Tuple.Create(chiavi[11], "riepilogo_generico"),
			Tuple.Create(chiavi[12], "riepilogo_generico"),
		};
		foreach (var a in attesi)
		{
			Form editor = Apri(a.Item1);
			Assert.Equal(a.Item1 + " " + a.Item2, a.Item1 + " " + (editor == null ? "-" : editor.GetType().Name));
		}
	}

	[Fact]
	public void Area_ScrittaSulPannello_TenutaAllaChiusura()
	{
		Form p = Apri(f.chiavi[1] + "$0");
		((TextBox)Campo(p, "tbDescr")).Text = "Notte";
		((NumericUpDown)Campo(p, "nudUscita")).Value = 40;
		((CheckBox)Campo(p, "chkUscitaMin")).Checked = true;
		int mostrate = risposte.Mostrate;
		Clic(p, "toolStripButton2");
		Assert.Equal(mostrate, risposte.Mostrate);
		Assert.Equal(40 | 0x80, ram.Aree[0].tempo_uscita);
		Assert.Equal("Notte", ram.Descrizioni.aree[0].descrizione.Trim());

		((NumericUpDown)Campo(p, "nudUscita")).Value = 12;
		Apri(f.chiavi[1]);
		Assert.Equal(12 | 0x80, ram.Aree[0].tempo_uscita);
	}

	[Fact]
	public void RiepilogoAree_ModificaDellaGrigliaInRam()
	{
		Form r = Apri(f.chiavi[1]);
		Infragistics.Win.UltraWinGrid.UltraGrid g = (Infragistics.Win.UltraWinGrid.UltraGrid)Campo(r, "ultraGrid1");
		g.Rows[1].Cells[1].Value = 33;
		g.Rows[1].Cells[0].Value = "Garage";
		Apri(f.chiavi[0]);
		Assert.Equal(33, ram.Aree[1].tempo_uscita & 0x7F);
		Assert.Equal("Garage", ram.Descrizioni.aree[1].descrizione);
	}

	[Fact]
	public void Stampe_ChiaviEdEventi()
	{
		Living_Stampe s = new Living_Stampe(ram, dati, 5, 0, f._Cliente);
		s.Show();
		ReportDocument rpt = (ReportDocument)((CrystalDecisions.Windows.Forms.CrystalReportViewer)Campo(s, "CRViewer")).ReportSource;
		Assert.Equal(general.MAX_NUM_CHIAVI, rpt.DataSource.Tables[0].Rows.Count);
		Assert.NotNull(rpt.DataDefinition.ParameterFields["Par23"].Value);

		s = new Living_Stampe(ram, dati, 7, general.IDX_ALLARME_ZONA, f._Cliente);
		s.Show();
		rpt = (ReportDocument)((CrystalDecisions.Windows.Forms.CrystalReportViewer)Campo(s, "CRViewer")).ReportSource;
		Assert.Equal("eventi", rpt.DataSource.Tables[0].TableName);
		Assert.NotNull(rpt.Subreports["Centrale2_Logo"].DataDefinition.ParameterFields["ParS1"].Value);
	}

	[Fact]
	public void ConfiguraTerminale_OkScriveInRam_SenzaLogicoNonModifica()
	{
		formMain fm = f;
		byte logico = ram.VettoreTerminaliFisici[0];
		Assert.NotEqual(255, logico);
		frmConfiguraTerminali d = new frmConfiguraTerminali(ref ram, 0, dati, f._Cliente, 0, 0, 0, ref fm, false);
		d.Show();
		((TextBox)Campo(d, "txtDescrizione")).Text = "Porta";
		((NumericUpDown)Campo(d, "nudCicli")).Value = 3;
		Chiama(d, "btnOk_Click", d, EventArgs.Empty);
		Assert.Equal("Porta", ram.Descrizioni.logici[logico].descrizione);
		Assert.Equal(3, ram.Zone[logico].cicli);

		ram.VettoreTerminaliFisici[1] = 255;
		d = new frmConfiguraTerminali(ref ram, 1, dati, f._Cliente, 0, 0, 1, ref fm, false);
		d.Show();
		Assert.False(((Button)Campo(d, "btnOk")).Enabled);
	}

	[Fact]
	public void Timer_OreEDateTenuteAllaChiusura()
	{
		Form t = Apri(f.chiavi[6] + "$0");
		// The hour and minute places take only a valid time: 2, 5 refused, 3, 9 refused, 5, 9 give 23.59.
		Control domOn = (Control)Campo(t, "domOn");
		domOn.Text = "";
		foreach (char c in "253959") Chiama(domOn, "OnKeyPress", new KeyPressEventArgs(c));
		Assert.Equal("23.59", domOn.Text);
		// A time not typed to its end is no time: the field is kept blank
		Control domOff = (Control)Campo(t, "domOff");
		domOff.Text = "";
		Chiama(domOff, "OnKeyPress", new KeyPressEventArgs('2'));
		((Control)Campo(t, "exc1attDATA")).Text = "25/12";
		Apri(f.chiavi[0]);
		Assert.Equal(23, ram.Timers[0].week_days[0].h_on);
		Assert.Equal(59, ram.Timers[0].week_days[0].min_on);
		Assert.Equal(255, ram.Timers[0].week_days[0].h_off);
		Assert.Equal(25, ram.Timers[0].exceptions[0].giorno_start);
		Assert.Equal(11, ram.Timers[0].exceptions[0].mese_start);
	}

	/// <summary>The rows of the client's log in the solutions database.</summary>
	int RigheLogger()
	{
		FbConnection conn = Ambiente.Apri(dati);
		FbCommand cmd = new FbCommand("SELECT COUNT(*) FROM LIVING_LOGGER WHERE NUMEROSERIE = @s", conn);
		cmd.Parameters.Add("@s", shell.Clienti[0].Seriale);
		int n = Convert.ToInt32(cmd.ExecuteScalar());
		conn.Close();
		return n;
	}

	/// <summary>FormLimitiDate answered with the days from the 10th + da to the 10th + a of December 2026.</summary>
	Risposte Giorni(int da, int a)
	{
		return new Risposte(DialogResult.OK, "FormLimitiDate", d =>
		{
			((AbilityProj.FormLimitiDate)d).ultraDateTimeEditor1.Value = new DateTime(2026, 12, 10 + da, 9, 0, 0);
			((AbilityProj.FormLimitiDate)d).ultraDateTimeEditor2.Value = new DateTime(2026, 12, 10 + a, 9, 0, 0);
		});
	}

	[Fact]
	public void Logger_SalvatoCaricatoPerGiorniEdEliminato()
	{
		// Three events read from the panel, on the 10th, 11th and 12th at 18:00; the client saved with the log open
		for (int i = 0; i < 3; i++)
		{
			ram.logger[i].event_time = myLib.general.DateTimeToSeconds(1, new DateTime(2026, 12, 10 + i, 18, 0, 0));
			ram.logger[i].logger_type.data = (byte)(1 + i);
		}
		Apri(f.chiavi[9]);
		shell.SalvaCliente();
		// Salva keeps the editor's screen by opening it again
		Form l = (Form)((Panel)Campo(f, "mainPanel")).Controls[0];
		DataGridView lista = (DataGridView)Campo(l, "dgvLogger");
		Clic(l, "toolStripButton4");
		Assert.Equal(3, RigheLogger());

		// Loaded for the 11th and 12th
		using (Giorni(1, 2))
			Clic(l, "toolStripButton5");
		Assert.Equal(2, lista.Rows.Count);
		Assert.Equal(2, ram.logger[0].logger_type.data);

		// The 10th and 11th deleted: the 12th is left
		using (Giorni(0, 1))
			Clic(l, "toolStripButton6");
		Assert.Equal(1, RigheLogger());
		Assert.Equal(1, lista.Rows.Count);
		Assert.Equal(0, risposte.Mostrate);

		// Loaded for the 10th and 11th, which have no events left: nothing is listed
		using (Giorni(0, 1))
			Clic(l, "toolStripButton5");
		Assert.Equal(0, lista.Rows.Count);
	}
}
