/*
 * Shows the first selected reader's description, five area boxes and four key macros, and copies
 * them back into the memory image. structToForm reads the keys through Macro, which gathers the
 * four codes in red, yellow, green, blue order so the combo arrays can be indexed by key.
 * formToStruct writes the codes back field by field in the same order. Committing a new macro in a
 * combo reloads that key's parameter list through Living_Tastiere.caricaComboParametriMacro. Reads
 * and writes go through Living_Editor.Voci: a write passes formToStruct and a read passes null.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinProgressBar;
using myLib;

namespace Centrale2
{
	/// <summary>
	/// Editor of the selected proximity readers (_ram.proxi, Descrizioni.proxi), opened from a reader node of
	/// formMain's tree, the sibling of Living_Tastiere: description, areas, and the macro of the red, yellow, green
	/// and blue keys (type 0 none, i + 1 macro i; the parameter list of Living_Tastiere.caricaComboParametriMacro).
	/// The areas go to every selected reader, the rest to the first.
	/// </summary>
	public class Living_Proxi : Form
	{
		private const byte NUM_AREE = 5;
		private const byte NUM_MACRO = 4;

		private general.Tag_RAM_Globale _ram;
		private globaldef.globaldatatype _DatiGlobali;
		private byte[] _PROXI;
		private UltraTree _tree;
		private byte _nDev;
		private UltraProgressBar _pb1;
		private globaldef.globaldatatype.DatiAnagrafici _Cliente;
		private formMain _myMainForm;

		private ToolStrip toolStrip1;
		private ToolStripProgressBar toolStripProgressBar1;
		private TextBox tbDescr;
		/// <summary>
		/// One box per area bit 0..4. Each box is labelled with the area description current when
		/// the form is built.
		/// </summary>
		private CheckBox[] chkAree = new CheckBox[NUM_AREE];
		private ComboBox[] cmbMacro = new ComboBox[NUM_MACRO];
		private Infragistics.Win.UltraWinEditors.UltraComboEditor[] cmbParametro = new Infragistics.Win.UltraWinEditors.UltraComboEditor[NUM_MACRO];

		public Living_Proxi(ref general.Tag_RAM_Globale ram, ref globaldef.globaldatatype DatiGlobali, byte[] PROXI, UltraTree myTree, byte nDev,
			ref UltraProgressBar pb1, ref globaldef.globaldatatype.DatiAnagrafici cliente, formMain myMainForm)
		{
			_ram = ram;
			_DatiGlobali = DatiGlobali;
			_PROXI = PROXI;
			_tree = myTree;
			_nDev = nDev;
			_pb1 = pb1;
			_Cliente = cliente;
			_myMainForm = myMainForm;
			InitializeComponent();
			structToForm();
		}

		private void InitializeComponent()
		{
			Panel p = new Panel();
			p.Dock = DockStyle.Fill;
			p.AutoScroll = true;
			int y = 10;
			tbDescr = Living_Editor.Riga(p, StringheFunct.CercaStringa(9005, _DatiGlobali.StringheGlobali, 0, true), new TextBox(), ref y);
			tbDescr.MaxLength = 16;
			for (byte k = 0; k < NUM_AREE; k++)
				chkAree[k] = Living_Editor.Riga(p, _ram.Descrizioni.aree[k].descrizione, new CheckBox(), ref y);
			for (byte k = 0; k < NUM_MACRO; k++)
			{
				cmbMacro[k] = Living_Editor.Riga(p, StringheFunct.CercaStringa(new ushort[] { 9173, 9176, 9175, 9174 }[k], _DatiGlobali.StringheGlobali, 0, true), new ComboBox(), ref y);
				cmbMacro[k].DropDownStyle = ComboBoxStyle.DropDownList;
				cmbMacro[k].Items.Add(StringheFunct.CercaStringa(9038, _DatiGlobali.StringheGlobali, 0, true));
				for (byte i = 0; i < general.MAX_NUM_MACRO; i++)
					cmbMacro[k].Items.Add(_ram.Descrizioni.macro[i].descrizione);
				cmbParametro[k] = Living_Editor.Riga(p, "", new Infragistics.Win.UltraWinEditors.UltraComboEditor(), ref y);
				cmbParametro[k].DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
				cmbMacro[k].SelectionChangeCommitted += cmbMacro_SelectionChangeCommitted;
			}
			Controls.Add(p);
			toolStrip1 = Living_Editor.Toolbar(this, _DatiGlobali, toolStripButton1_Click, toolStripButton2_Click, delegate
			{
				for (byte x = 0; x < Math.Max((byte)1, _nDev); x++)
					formToStruct(_PROXI[x]);
			}, delegate { return new Living_Stampe(_ram, _DatiGlobali, 101, 0, _Cliente); }, out toolStripProgressBar1);
			tbDescr.TextChanged += tbDescr_TextChanged;
			Name = "Living_Proxi";
		}

		private general.t_macro_code[] Macro(byte proxi)
		{
			general.t_prg_proxi p = _ram.proxi[proxi];
			return new general.t_macro_code[] { p.mod_ins_rosso, p.mod_ins_giallo, p.mod_ins_verde, p.mod_ins_blu };
		}

		private void structToForm()
		{
			tbDescr.Text = _ram.Descrizioni.proxi[_PROXI[0]].descrizione;
			for (byte k = 0; k < NUM_AREE; k++)
				chkAree[k].Checked = myLib.general.IsBitSet16(_ram.proxi[_PROXI[0]].aree, k);
			general.t_macro_code[] m = Macro(_PROXI[0]);
			for (byte k = 0; k < NUM_MACRO; k++)
			{
				// Item 0 is the none entry and item i + 1 is macro i, so tipo maps straight to the
				// index. A tipo past the end of the list is shown as none.
				cmbMacro[k].SelectedIndex = m[k].tipo < cmbMacro[k].Items.Count ? m[k].tipo : 0;
				Living_Tastiere.caricaComboParametriMacro(ref cmbParametro[k], cmbMacro[k].SelectedIndex, m[k].parametro, _ram, _Cliente);
			}
		}

		private void formToStruct(byte proxi)
		{
			// Only bits 0..4 are changed, and higher bits of aree keep their stored value. This
			// loop runs for every reader handed to formToStruct, including each one in the toolbar
			// loop.
			for (byte k = 0; k < NUM_AREE; k++)
				_ram.proxi[proxi].aree = myLib.general.SetBit16(_ram.proxi[proxi].aree, k, chkAree[k].Checked);
			// The description and macros belong to the first reader only; every other selected
			// reader keeps its own.
			if (proxi != _PROXI[0])
				return;
			_ram.Descrizioni.proxi[proxi].descrizione = tbDescr.Text;
			general.t_macro_code[] m = new general.t_macro_code[NUM_MACRO];
			for (byte k = 0; k < NUM_MACRO; k++)
			{
				// A combo with no selection (-1) is stored as type 0, none.
				m[k].tipo = (byte)Math.Max(0, cmbMacro[k].SelectedIndex);
				m[k].parametro = Convert.ToByte(cmbParametro[k].SelectedItem.DataValue);
			}
			_ram.proxi[proxi].mod_ins_rosso = m[0];
			_ram.proxi[proxi].mod_ins_giallo = m[1];
			_ram.proxi[proxi].mod_ins_verde = m[2];
			_ram.proxi[proxi].mod_ins_blu = m[3];
		}

		private void cmbMacro_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// Finds which key's combo fired. That key's parameter list is then rebuilt for the new
			// macro, with parameter 0 selected.
			int k = Array.IndexOf(cmbMacro, sender);
			Living_Tastiere.caricaComboParametriMacro(ref cmbParametro[k], cmbMacro[k].SelectedIndex, 0, _ram, _Cliente);
		}

		private void tbDescr_TextChanged(object sender, EventArgs e)
		{
			if (_tree.SelectedNodes.Count == 1)
				_tree.SelectedNodes[0].Text = tbDescr.Text;
		}

		private void toolStripButton1_Click(object sender, EventArgs e)
		{
			if (!Living_Editor.Voci(this, toolStrip1, _myMainForm, _ram, _DatiGlobali, ref _Cliente, _PROXI, _nDev, null, delegate(Comm l, byte v)
				{ return l.LeggiProxi(ref _ram, v, ref toolStripProgressBar1) && l.LeggiDescrizioniProxi(ref _ram, v, ref toolStripProgressBar1); }))
				return;
			// Rebuilds formMain's reader data from the image before the screen is reloaded from
			// it.
			_myMainForm.CompilaDataSetProxi();
			structToForm();
		}

		/// <summary>Reader data, then its configuration, then its description, each only if the step before succeeded.</summary>
		private void toolStripButton2_Click(object sender, EventArgs e)
		{
			Living_Editor.Voci(this, toolStrip1, _myMainForm, _ram, _DatiGlobali, ref _Cliente, _PROXI, _nDev, formToStruct, delegate(Comm l, byte v)
			{
				return l.ScriviProxi(ref _ram, v, ref toolStripProgressBar1) && l.ScriviConfigurazioneProxi(ref _ram, v, ref toolStripProgressBar1)
					&& l.ScriviDescrizioniProxi(ref _ram, v, ref toolStripProgressBar1);
			});
		}
	}
}
