/*
 * Shows the first selected expander's description and radio flag, and copies them back into the
 * memory image. The radio flag is one bit of abilitati, indexed by expander number. formToStruct
 * changes only the bit of the expander it is given, and the toolbar loop and Voci run it for each
 * selected expander. The description is written only for the first expander. A read fetches
 * descriptions alone, then rebuilds formMain's expander data and reloads the screen.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinProgressBar;
using myLib;

namespace Centrale2
{
	/// <summary>
	/// Editor of the selected expanders, opened from an expander node of formMain's tree, the sibling of
	/// Living_Tastiere: the description (Descrizioni.expander) and the radio flag (bit of exp_wireless.abilitati,
	/// the same bit Living_Terminali's "make wireless" menu sets). The radio flag goes to every selected expander.
	/// </summary>
	public class Living_espansioni : Form
	{
		private general.Tag_RAM_Globale _ram;
		private globaldef.globaldatatype _DatiGlobali;
		private byte[] _ESPANSIONI;
		private UltraTree _tree;
		private byte _nDev;
		private UltraProgressBar _pb1;
		private globaldef.globaldatatype.DatiAnagrafici _Cliente;
		private formMain _myMainForm;

		private ToolStrip toolStrip1;
		private ToolStripProgressBar toolStripProgressBar1;
		private TextBox tbDescr;
		private CheckBox chkRadio;

		public Living_espansioni(ref general.Tag_RAM_Globale ram, ref globaldef.globaldatatype DatiGlobali, byte[] ESPANSIONI, UltraTree myTree, byte nDev,
			ref UltraProgressBar pb1, ref globaldef.globaldatatype.DatiAnagrafici cliente, formMain myMainForm)
		{
			_ram = ram;
			_DatiGlobali = DatiGlobali;
			_ESPANSIONI = ESPANSIONI;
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
			int y = 10;
			tbDescr = Living_Editor.Riga(p, StringheFunct.CercaStringa(9005, _DatiGlobali.StringheGlobali, 0, true), new TextBox(), ref y);
			tbDescr.MaxLength = 16;
			chkRadio = Living_Editor.Riga(p, StringheFunct.CercaStringa(9429, _DatiGlobali.StringheGlobali, 0, true), new CheckBox(), ref y);
			Controls.Add(p);
			toolStrip1 = Living_Editor.Toolbar(this, _DatiGlobali, toolStripButton1_Click, toolStripButton2_Click, delegate
			{
				for (byte x = 0; x < Math.Max((byte)1, _nDev); x++)
					formToStruct(_ESPANSIONI[x]);
			}, delegate { return new Living_Stampe(_ram, _DatiGlobali, 102, 0, _Cliente); }, out toolStripProgressBar1);
			tbDescr.TextChanged += tbDescr_TextChanged;
			Name = "Living_espansioni";
		}

		private void structToForm()
		{
			tbDescr.Text = _ram.Descrizioni.expander[_ESPANSIONI[0]].descrizione;
			// Expander n is bit n of abilitati, so expander 3 tests bit 3 (value 8).
			chkRadio.Checked = myLib.general.IsBitSet64(_ram.exp_wireless.abilitati, _ESPANSIONI[0]);
		}

		private void formToStruct(byte exp)
		{
			_ram.exp_wireless.abilitati = myLib.general.SetBit64(_ram.exp_wireless.abilitati, exp, chkRadio.Checked);
			// Every other selected expander keeps its own description.
			if (exp == _ESPANSIONI[0])
				_ram.Descrizioni.expander[exp].descrizione = tbDescr.Text;
		}

		private void tbDescr_TextChanged(object sender, EventArgs e)
		{
			if (_tree.SelectedNodes.Count == 1)
				_tree.SelectedNodes[0].Text = tbDescr.Text;
		}

		private void toolStripButton1_Click(object sender, EventArgs e)
		{
			// Only descriptions are read, so after the reload the radio box shows the bit already
			// in the image.
			if (!Living_Editor.Voci(this, toolStrip1, _myMainForm, _ram, _DatiGlobali, ref _Cliente, _ESPANSIONI, _nDev, null, delegate(Comm l, byte v)
				{ return l.LeggiDescrizioniExpander(ref _ram, v, ref toolStripProgressBar1); }))
				return;
			_myMainForm.CompilaDataSetExpander();
			structToForm();
		}

		/// <summary>The configuration (presence and radio), then the description of each selected expander.</summary>
		private void toolStripButton2_Click(object sender, EventArgs e)
		{
			Living_Editor.Voci(this, toolStrip1, _myMainForm, _ram, _DatiGlobali, ref _Cliente, _ESPANSIONI, _nDev, formToStruct, delegate(Comm l, byte v)
				{ return l.ScriviConfigurazioneExpander(ref _ram, v, ref toolStripProgressBar1) && l.ScriviDescrizioniExpander(ref _ram, v, ref toolStripProgressBar1); });
		}
	}
}
