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
	/// The logger is read-only on the panel; print opens the logger report (Living_Stampe type 9).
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
