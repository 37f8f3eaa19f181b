/*
 * Shows the first selected arming mode on a panel with a description box, one combo per area and
 * an output spinner. StructToForm fills the panel from _MODI[0], and FormToStruct writes it back
 * into any mode it is given. The toolbar's save callback keeps the screen in _MODI[0] when the
 * form closes and before a print. Read and write both go through Living_Editor.Voci for all _nDev
 * selected modes. A read refreshes the panel only when it succeeds.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinProgressBar;
using myLib;

namespace Centrale2
{
	/// <summary>
	/// Editor of the selected arming modes (_ram.ModoIns, Descrizioni.modins), opened from an arming-mode node of
	/// formMain's tree. As on riepilogo_generico's page 2, the mode of area k is nibble k % 2 of modo[k / 2]
	/// (strings 9038, 100 + mode) and uscita is the output the mode drives. It shows the first selected mode.
	/// </summary>
	public class Living_ModiInserimento : Form
	{
		/// <summary>
		/// Areas pack two per byte, so areas 0..4 use modo[0..2]. For example, area 3 is nibble 1
		/// of modo[1], and area 4 is nibble 0 of modo[2].
		/// </summary>
		private const byte NUM_AREE = 5;

		private general.Tag_RAM_Globale _ram;
		private globaldef.globaldatatype _DatiGlobali;
		private byte[] _MODI;
		private UltraTree _tree;
		private byte _nDev;
		private UltraProgressBar _pb;
		private globaldef.globaldatatype.DatiAnagrafici _Cliente;
		private formMain _myForm;

		private ToolStrip toolStrip1;
		private ToolStripProgressBar toolStripProgressBar1;
		private TextBox tbDescr;
		private ComboBox[] cmbAree = new ComboBox[NUM_AREE];
		private NumericUpDown nudUscita;

		public Living_ModiInserimento(ref general.Tag_RAM_Globale ram, ref globaldef.globaldatatype DatiGlobali, byte[] MODI, UltraTree myTree,
			byte nDev, globaldef.globaldatatype.DatiAnagrafici cliente, UltraProgressBar pb, formMain myForm)
		{
			_ram = ram;
			_DatiGlobali = DatiGlobali;
			_MODI = MODI;
			_tree = myTree;
			_nDev = nDev;
			_Cliente = cliente;
			_pb = pb;
			_myForm = myForm;
			InitializeComponent();
			StructToForm();
		}

		private void InitializeComponent()
		{
			Panel p = new Panel();
			p.Dock = DockStyle.Fill;
			int y = 10;
			tbDescr = Living_Editor.Riga(p, StringheFunct.CercaStringa(9005, _DatiGlobali.StringheGlobali, 0, true), new TextBox(), ref y);
			tbDescr.MaxLength = 16;
			for (byte k = 0; k < NUM_AREE; k++)
			{
				cmbAree[k] = Living_Editor.Riga(p, _ram.Descrizioni.aree[k].descrizione, new ComboBox(), ref y);
				cmbAree[k].DropDownStyle = ComboBoxStyle.DropDownList;
				for (byte i = 0; i < general.MAX_NUM_TIPI_INSERIMENTO; i++)
					cmbAree[k].Items.Add(StringheFunct.CercaStringa(9038, _DatiGlobali.StringheGlobali, 100 + i, true));
			}
			nudUscita = Living_Editor.Riga(p, StringheFunct.CercaStringa(9001, _DatiGlobali.StringheGlobali, 112, true), Living_Editor.Numero(0, general.MAX_NUM_ZONE + 3), ref y);
			Controls.Add(p);
			toolStrip1 = Living_Editor.Toolbar(this, _DatiGlobali, toolStripButton1_Click, toolStripButton2_Click, delegate { FormToStruct(_MODI[0]); },
				delegate { return new Living_Stampe(_ram, _DatiGlobali, general.IDX_MODI_INSERIMENTO, 0, _Cliente); }, out toolStripProgressBar1);
			tbDescr.TextChanged += tbDescr_TextChanged;
			Name = "Living_ModiInserimento";
		}

		private void StructToForm()
		{
			general.t_prg_mod_ins m = _ram.ModoIns[_MODI[0]];
			tbDescr.Text = _ram.Descrizioni.modins[_MODI[0]].descrizione;
			for (byte k = 0; k < NUM_AREE; k++)
			{
				byte modo = general.RestituisciNibble((byte)(k % 2), m.modo[k / 2]);
				// A stored mode beyond the combo's MAX_NUM_TIPI_INSERIMENTO items shows item 0.
				cmbAree[k].SelectedIndex = modo < cmbAree[k].Items.Count ? modo : 0;
			}
			Living_Editor.Imposta(nudUscita, m.uscita);
		}

		private void FormToStruct(byte modo)
		{
			_ram.Descrizioni.modins[modo].descrizione = tbDescr.Text;
			for (byte k = 0; k < NUM_AREE; k++)
				general.ImpostaNibble((byte)(k % 2), ref _ram.ModoIns[modo].modo[k / 2], (byte)Math.Max(0, cmbAree[k].SelectedIndex));
			_ram.ModoIns[modo].uscita = Convert.ToByte(nudUscita.Value);
		}

		private void tbDescr_TextChanged(object sender, EventArgs e)
		{
			// The node's text follows the box only when a single node is selected.
			if (_tree.SelectedNodes.Count == 1)
				_tree.SelectedNodes[0].Text = tbDescr.Text;
		}

		private void toolStripButton1_Click(object sender, EventArgs e)
		{
			// For each mode, the data is read before its description, and a failure of either one
			// ends the transfer of that mode.
			if (!Living_Editor.Voci(this, toolStrip1, _myForm, _ram, _DatiGlobali, ref _Cliente, _MODI, _nDev, null, delegate(Comm l, byte v)
				{ return l.LeggiModiInserimento(ref _ram, v, ref toolStripProgressBar1) && l.LeggiDescrizioniModins(ref _ram, v, ref toolStripProgressBar1); }))
				return;
			_myForm.aggiungiModoInserimento(general.MAX_NUM_MODI_INS, true);
			StructToForm();
		}

		private void toolStripButton2_Click(object sender, EventArgs e)
		{
			// Passing FormToStruct as copia makes Voci write the screen into every selected mode
			// and ask for confirmation when there is more than one.
			Living_Editor.Voci(this, toolStrip1, _myForm, _ram, _DatiGlobali, ref _Cliente, _MODI, _nDev, FormToStruct, delegate(Comm l, byte v)
				{ return l.ScriviModiInserimento(ref _ram, v, ref toolStripProgressBar1) && l.ScriviDescrizioniModins(ref _ram, v, ref toolStripProgressBar1); });
		}
	}
}
