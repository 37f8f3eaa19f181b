using System;
using System.Data;
using System.Windows.Forms;
using myLib;

namespace Centrale2
{
	/// <summary>
	/// The event logger of the panel (_ram.logger), opened from formMain's logger node: reads it from the panel
	/// (Comm.LeggiLogger) and lists the recorded events, skipping empty slots (logger_type 255), with their number,
	/// time, event text (strings 9190, 100 + event, the low 7 bits of logger_type) and the areas of their mask.
	/// The logger is read-only on the panel; print opens the logger report (Living_Stampe type 9). As the type-0 logger's
	/// toolbar, the log is saved in the solutions database (Database.SaveLogger, the events newer than the last saved)
	/// and loaded from it, whole or for the days chosen in FormLimitiDate; a range of days is deleted from it.
	/// </summary>
	public class Living_Logger : Form
	{
		private general.Tag_RAM_Globale _ram;
		private globaldef.globaldatatype _DatiGlobali;
		private globaldef.globaldatatype.DatiAnagrafici _Cliente;
		private formMain _myMainForm;

		private ToolStrip toolStrip1;
		private ToolStripProgressBar toolStripProgressBar1;
		private DataGridView dgvLogger;

		public Living_Logger(ref general.Tag_RAM_Globale ram, ref globaldef.globaldatatype DatiGlobali, ref globaldef.globaldatatype.DatiAnagrafici cliente, formMain myMainForm)
		{
			_ram = ram;
			_DatiGlobali = DatiGlobali;
			_Cliente = cliente;
			_myMainForm = myMainForm;
			InitializeComponent();
			StructToForm();
		}

		private void InitializeComponent()
		{
			dgvLogger = new DataGridView();
			dgvLogger.Dock = DockStyle.Fill;
			dgvLogger.ReadOnly = true;
			dgvLogger.AllowUserToAddRows = false;
			dgvLogger.Name = "dgvLogger";
			Controls.Add(dgvLogger);
			toolStrip1 = Living_Editor.Toolbar(this, _DatiGlobali, toolStripButton1_Click, null, null,
				delegate { return new Living_Stampe(_ram, _DatiGlobali, 9, 0, _Cliente); }, out toolStripProgressBar1);
			toolStrip1.Items.Insert(1, Bottone("toolStripButton4", 3155, toolStripButton4_Click));
			toolStrip1.Items.Insert(2, Bottone("toolStripButton5", 3171, toolStripButton5_Click));
			toolStrip1.Items.Insert(3, Bottone("toolStripButton6", 9201, toolStripButton6_Click));
			Name = "Living_Logger";
		}

		private void StructToForm()
		{
			DataTable t = new DataTable("logger");
			t.Columns.Add("Num");
			t.Columns.Add("Data");
			t.Columns.Add("Evento");
			t.Columns.Add("Maschera");
			for (int i = 0; _ram.logger != null && i < _ram.logger.Length; i++)
			{
				general.t_logger l = _ram.logger[i];
				if (l.logger_type.data == 255)
					continue;
				byte evento = (byte)(l.logger_type.data & 127);
				string aree = "";
				for (byte j = 0; j < general.MAX_NUM_PARTIZIONI; j++)
					if (myLib.general.IsBitSet16(l.mask, j))
						aree += _ram.Descrizioni.aree[j].descrizione.Trim() + " ";
				t.Rows.Add((i + 1).ToString(), myLib.general.SecondsToDateTime(1, l.event_time).ToString(),
					StringheFunct.CercaStringa(9190, _DatiGlobali.StringheGlobali, 100 + evento, true), aree.Trim());
			}
			dgvLogger.DataSource = t;
		}

		private ToolStripButton Bottone(string nome, ushort testo, EventHandler click)
		{
			return Living_Editor.Bottone(nome, StringheFunct.CercaStringa(testo, _DatiGlobali.StringheGlobali, 0, true), click);
		}

		/// <summary>
		/// Runs azione on the solutions database under the client's serial, as formMain holds it once the solution is
		/// saved, and shows the log again. A client not saved yet has no serial: the warning avviso is shown instead, as
		/// on the type-0 logger.
		/// </summary>
		private void Archivio(ushort avviso, Action<Database, FirebirdSql.Data.FirebirdClient.FbConnection, long> azione)
		{
			long seriale = _myMainForm._Cliente.Seriale;
			if (seriale <= 0)
			{
				MessageBox.Show(StringheFunct.CercaStringa(avviso, _DatiGlobali.StringheGlobali, 0, true));
				return;
			}
			string nomedata = _DatiGlobali.path_data + _DatiGlobali.stA7DBfilesoluzioni;
			FirebirdSql.Data.FirebirdClient.FbConnection conn = new FirebirdSql.Data.FirebirdClient.FbConnection();
			if (!myLib.general.ApriChiudiConnessione(ref conn, "SYSDBA", "masterkey", nomedata, true))
				return;
			azione(new Database(_myMainForm, _DatiGlobali.StringheGlobali), conn, seriale);
			myLib.general.ApriChiudiConnessione(ref conn, "SYSDBA", "masterkey", nomedata, false);
			StructToForm();
		}

		/// <summary>
		/// The days chosen in FormLimitiDate, from the start of the first to the end of the last; false when cancelled.
		/// A date left empty gives no range (inizio and fine null).
		/// </summary>
		private bool Limiti(out DateTime? inizio, out DateTime? fine)
		{
			inizio = fine = null;
			AbilityProj.FormLimitiDate d = new AbilityProj.FormLimitiDate(ref _DatiGlobali);
			if (d.ShowDialog(this) != DialogResult.OK)
				return false;
			if (d.ultraDateTimeEditor1.Value != null && d.ultraDateTimeEditor2.Value != null)
			{
				inizio = d.ultraDateTimeEditor1.DateTime.Date;
				fine = d.ultraDateTimeEditor2.DateTime.Date.AddDays(1).AddSeconds(-1);
			}
			return true;
		}

		// Save in the database
		private void toolStripButton4_Click(object sender, EventArgs e)
		{
			Archivio(3157, delegate(Database db, FirebirdSql.Data.FirebirdClient.FbConnection conn, long seriale) { db.SaveLogger(seriale, seriale, conn, _ram); });
		}

		// Load from the database, whole or for a range of days
		private void toolStripButton5_Click(object sender, EventArgs e)
		{
			DateTime? inizio, fine;
			if (Limiti(out inizio, out fine))
				Archivio(3156, delegate(Database db, FirebirdSql.Data.FirebirdClient.FbConnection conn, long seriale)
				{
					if (inizio == null)
						db.LoadLogger(seriale, conn, ref _ram);
					else
						db.LoadLogger(seriale, conn, ref _ram, inizio.Value, fine.Value);
				});
		}

		// Delete a range of days from the database
		private void toolStripButton6_Click(object sender, EventArgs e)
		{
			DateTime? inizio, fine;
			if (Limiti(out inizio, out fine) && inizio != null)
				Archivio(3156, delegate(Database db, FirebirdSql.Data.FirebirdClient.FbConnection conn, long seriale) { db.EliminaLogger(seriale, conn, ref _ram, inizio.Value, fine.Value); });
		}

		private void toolStripButton1_Click(object sender, EventArgs e)
		{
			if (Living_Editor.Sessione(this, toolStrip1, _myMainForm, _ram, _DatiGlobali, ref _Cliente, false, delegate(Comm l)
			{
				return l.LeggiLogger(ref _ram, ref toolStripProgressBar1);
			}))
				StructToForm();
		}
	}
}
