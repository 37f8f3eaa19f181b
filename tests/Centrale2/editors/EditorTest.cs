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
/// panel stand-in (stubs/panel_com_ability) and the embedded database. Each test class of this folder derives from it.
/// </summary>
public abstract class EditorTest : IDisposable
{
	protected readonly globaldatatype dati;
	protected readonly FormMain shell;
	protected readonly string immagine;
	protected readonly formMain f;
	// Answers every message box the jobs show (the panel transfers are checked to show none).
	protected readonly Risposte risposte = new Risposte(DialogResult.OK);
	protected general.Tag_RAM_Globale ram;

	protected EditorTest()
	{
		// The runner may load the program from a shadow copy: its native stand-ins go beside it, where Mono looks for them.
		string programma = Path.GetDirectoryName(typeof(formMain).Assembly.Location);
		foreach (string so in new[] { "libmessaggi_ability.so", "libpanel_com_ability.so" })
			if (!File.Exists(Path.Combine(programma, so)))
				File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, so), Path.Combine(programma, so));
		dati = Ambiente.Avvia();
		File.Copy(Path.Combine(Ambiente.Radice(), "Data", "default_centrale2.sql"), Path.Combine(dati.path_data.Replace('\\', '/'), "default_centrale2.sql"), true);
		// The report layouts go where the program finds them, in the rpt folder of the current one.
		Directory.CreateDirectory("rpt");
		foreach (string rpt in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "rpt")))
			File.Copy(rpt, Path.Combine("rpt", Path.GetFileName(rpt)));
		immagine = Path.Combine(Path.GetTempPath(), "pannello_" + Guid.NewGuid().ToString("N") + ".img");
		Environment.SetEnvironmentVariable("ABILITY_PANEL_IMAGE", immagine);
		shell = new FormMain(dati);
		// The editors fill their fields in Load, which runs once the shell has a window.
		shell.Show();
		Application.DoEvents();
		globaldatatype.DatiAnagrafici cliente = shell.NuovoCliente(globaldatatype.TALMENEX_ABILITY, 0, 0);
		cliente.Nome = "Rossi";
		cliente.Codice = "000001";
		f = shell.ApriCliente(cliente, true).TabPage.Controls.OfType<formMain>().Single();
		ram = (general.Tag_RAM_Globale)Campo(f, "_RAM_Globale");
	}

	public void Dispose()
	{
		risposte.Dispose();
		shell.Dispose();
		File.Delete(immagine);
	}

	protected static object Campo(object o, string nome)
	{
		for (Type t = o.GetType(); t != null; t = t.BaseType)
		{
			FieldInfo fi = t.GetField(nome, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
			if (fi != null) return fi.GetValue(o);
		}
		throw new ArgumentException(nome);
	}

	protected static void Imposta(object o, string nome, object valore)
	{
		o.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(o, valore);
	}

	protected static object Chiama(object o, string metodo, params object[] argomenti)
	{
		try
		{
			return o.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, argomenti);
		}
		catch (TargetInvocationException e) { throw e.InnerException; }
	}

	protected static UltraTreeNode Nodo(UltraTreeNodesCollection nodi, string chiave)
	{
		for (int i = 0; i < nodi.Count; i++)
		{
			if (nodi[i].Key == chiave) return nodi[i];
			UltraTreeNode trovato = Nodo(nodi[i].Nodes, chiave);
			if (trovato != null) return trovato;
		}
		return null;
	}

	/// <summary>Selects the node as the user does and returns the editor formMain put in its panel.</summary>
	protected Form Apri(string chiave)
	{
		Panel main = (Panel)Campo(f, "mainPanel");
		Control prima = main.Controls.Count > 0 ? main.Controls[0] : null;
		Nodo(f.ultraTree1.Nodes, chiave).Selected = true;
		// Without a window the tree raises no AfterSelect: the handler runs as the tree would run it.
		if (main.Controls.Count == 0 || main.Controls[0] == prima)
			Chiama(f, "ultraTree1_AfterSelect", f.ultraTree1, null);
		return main.Controls.Count > 0 ? (Form)main.Controls[0] : null;
	}

	protected static void Clic(Form editor, string bottone)
	{
		ToolStrip ts = (ToolStrip)Campo(editor, "toolStrip1");
		ts.Items[bottone].PerformClick();
	}
}
