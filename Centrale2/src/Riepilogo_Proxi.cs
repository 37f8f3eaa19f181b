/*
 * Shows and edits one bit of the panel options word through a checkbox, and lists in a read-only
 * grid each reader whose bit is set in DevPresenti.Proxi, with one area character per partition.
 * The constructor keeps the shared RAM image and then fills the controls from it. The read button
 * loads the parameter, the readers and their descriptions in one session, refreshes formMain's
 * reader data and redraws. The write button copies the checkbox into the options word and then
 * sends only the reader parameter.
 */
using System;
using System.Data;
using System.Windows.Forms;
using myLib;

namespace Centrale2
{
	/// <summary>
	/// Summary of the proximity readers, opened from formMain's reader node: the reader parameter common to all
	/// readers (panel option 9, COMM.3's LeggiParametriLettori / ScriviParametriLettore) and a list of the readers
	/// present with their description and areas ("2" set, "1" clear, as the reader report prints them).
	/// </summary>
	public class Riepilogo_Proxi : Form
	{
		/// <summary>
		/// Bit index in _ram.Centrale.Opzioni. StructToForm reads it and FormToStruct writes it.
		/// </summary>
		private const byte BIT_PARAMETRO_LETTORI = 9;

		private general.Tag_RAM_Globale _ram;
		private globaldef.globaldatatype _DatiGlobali;
		private globaldef.globaldatatype.DatiAnagrafici _Cliente;
		private formMain _myMainForm;

		private ToolStrip toolStrip1;
		private ToolStripProgressBar toolStripProgressBar1;
		private CheckBox chkParametro;
		private DataGridView dgvLettori;

		public Riepilogo_Proxi(ref general.Tag_RAM_Globale ram, ref globaldef.globaldatatype DatiGlobali, ref globaldef.globaldatatype.DatiAnagrafici cliente, formMain myMainForm)
		{
			_ram = ram;
			_DatiGlobali = DatiGlobali;
			_Cliente = cliente;
			_myMainForm = myMainForm;
			InitializeComponent();
			// Must run after InitializeComponent, because it writes into chkParametro and
			// dgvLettori.
			StructToForm();
		}

		private void InitializeComponent()
		{
			dgvLettori = new DataGridView();
			dgvLettori.Dock = DockStyle.Fill;
			dgvLettori.ReadOnly = true;
			dgvLettori.AllowUserToAddRows = false;
			dgvLettori.Name = "dgvLettori";
			Controls.Add(dgvLettori);
			Panel p = new Panel();
			p.Dock = DockStyle.Top;
			p.Height = 36;
			int y = 8;
			chkParametro = Living_Editor.Riga(p, StringheFunct.CercaStringa(9337, _DatiGlobali.StringheGlobali, 118, true), new CheckBox(), ref y);
			Controls.Add(p);
			toolStrip1 = Living_Editor.Toolbar(this, _DatiGlobali, toolStripButton1_Click, toolStripButton2_Click, delegate { FormToStruct(); },
				delegate { return new Living_Stampe(_ram, _DatiGlobali, 101, 0, _Cliente); }, out toolStripProgressBar1);
			Name = "Riepilogo_Proxi";
		}

		private void StructToForm()
		{
			chkParametro.Checked = myLib.general.IsBitSet32(_ram.Centrale.Opzioni, BIT_PARAMETRO_LETTORI);
			// A new table is built on each call and replaces the grid's source, so redrawing after
			// a read does not add duplicate rows.
			DataTable t = new DataTable("proxi");
			t.Columns.Add(StringheFunct.CercaStringa(9005, _DatiGlobali.StringheGlobali, 0, true));
			t.Columns.Add(StringheFunct.CercaStringa(9001, _DatiGlobali.StringheGlobali, 101, true));
			for (byte i = 0; i < general.MAX_NUM_PROXI; i++)
			{
				// Absent readers are skipped, so a grid row number is not the reader index.
				if (!myLib.general.IsBitSet64(_ram.DevPresenti.Proxi, i))
					continue;
				string aree = "";
				for (byte j = 0; j < general.MAX_NUM_PARTIZIONI; j++)
					aree += myLib.general.IsBitSet16(_ram.proxi[i].aree, j) ? "2" : "1";
				t.Rows.Add(_ram.Descrizioni.proxi[i].descrizione, aree);
			}
			dgvLettori.DataSource = t;
		}

		private void FormToStruct()
		{
			// Only bit 9 is passed to SetBit32; every other option bit is handed back as it was
			// read.
			_ram.Centrale.Opzioni = myLib.general.SetBit32(_ram.Centrale.Opzioni, BIT_PARAMETRO_LETTORI, chkParametro.Checked);
		}

		/// <summary>The common parameter, then every reader and its description (index 65535 = all).</summary>
		private void toolStripButton1_Click(object sender, EventArgs e)
		{
			// The && chain stops at the first failed read, and a failed session returns here
			// without touching the form.
			if (!Living_Editor.Sessione(this, toolStrip1, _myMainForm, _ram, _DatiGlobali, ref _Cliente, false, delegate(Comm l)
			{
				return l.LeggiParametriLettori(ref _ram, ref toolStripProgressBar1) && l.LeggiProxi(ref _ram, 0xFFFF, ref toolStripProgressBar1)
					&& l.LeggiDescrizioniProxi(ref _ram, 0xFFFF, ref toolStripProgressBar1);
			}))
				return;
			// formMain's reader data is refreshed before this form redraws from the same RAM.
			_myMainForm.CompilaDataSetProxi();
			StructToForm();
		}

		private void toolStripButton2_Click(object sender, EventArgs e)
		{
			// The checkbox goes into the RAM first, so the parameter that is sent matches the
			// screen.
			FormToStruct();
			Living_Editor.Sessione(this, toolStrip1, _myMainForm, _ram, _DatiGlobali, ref _Cliente, true, delegate(Comm l)
			{
				return l.ScriviParametriLettore(ref _ram, ref toolStripProgressBar1);
			});
		}
	}
}
