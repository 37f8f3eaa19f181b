/*
 * Shows the first selected area of the memory image in a column of labelled controls, and copies
 * the controls back into one area at a time. StructToForm fills the controls from _AREE[0].
 * FormToStruct does the reverse for whichever area it is given. A write hands FormToStruct to
 * Living_Editor.Voci together with ScriviPartizioni and ScriviDescrizioniAree. A read passes null
 * in its place, and if the read succeeds it rebuilds formMain's area nodes and reloads the screen.
 * InitializeComponent must run before StructToForm, because StructToForm writes into the controls
 * that InitializeComponent creates.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinProgressBar;
using myLib;

namespace Centrale2
{
	/// <summary>
	/// Editor of the selected areas (_ram.Aree, Descrizioni.aree), opened from an area node of formMain's tree.
	/// It shows the first area; a write copies the screen into every selected one. The values are those of
	/// riepilogo_generico's area page: exit and entry times (bit 7 the unit), warning, patrol time, timer and
	/// the auto-reset, phone-reset and self-arming options.
	/// </summary>
	public class Living_Partizioni : Form
	{
		private general.Tag_RAM_Globale _ram;
		private globaldef.globaldatatype _DatiGlobali;
		/// <summary>
		/// Area indexes taken from the tree selection. Element 0 is the area shown, and it is the
		/// only one the toolbar's copy delegate fills.
		/// </summary>
		private byte[] _AREE;
		private UltraTree _tree;
		private byte _nDev;
		private UltraProgressBar _pb;
		private globaldef.globaldatatype.DatiAnagrafici _Cliente;
		private formMain _myForm;

		private ToolStrip toolStrip1;
		private ToolStripProgressBar toolStripProgressBar1;
		private TextBox tbDescr;
		private NumericUpDown nudUscita, nudIngresso, nudPreavviso, nudRonda, nudTimer;
		private CheckBox chkUscitaMin, chkIngressoMin, chkAutoreset, chkResetTel, chkAutoins;

		public Living_Partizioni(ref general.Tag_RAM_Globale ram, ref globaldef.globaldatatype DatiGlobali, byte[] AREE, UltraTree myTree,
			byte nDev, ref UltraProgressBar pb, ref globaldef.globaldatatype.DatiAnagrafici cliente, formMain myForm)
		{
			_ram = ram;
			_DatiGlobali = DatiGlobali;
			_AREE = AREE;
			_tree = myTree;
			_nDev = nDev;
			_pb = pb;
			_Cliente = cliente;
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
			nudUscita = Living_Editor.Riga(p, StringheFunct.CercaStringa(9006, _DatiGlobali.StringheGlobali, 0, true), Living_Editor.Numero(0, 125), ref y);
			chkUscitaMin = Living_Editor.Riga(p, StringheFunct.CercaStringa(9340, _DatiGlobali.StringheGlobali, 105, true), new CheckBox(), ref y);
			nudIngresso = Living_Editor.Riga(p, StringheFunct.CercaStringa(9007, _DatiGlobali.StringheGlobali, 0, true), Living_Editor.Numero(0, 125), ref y);
			chkIngressoMin = Living_Editor.Riga(p, StringheFunct.CercaStringa(9340, _DatiGlobali.StringheGlobali, 105, true), new CheckBox(), ref y);
			nudPreavviso = Living_Editor.Riga(p, StringheFunct.CercaStringa(9008, _DatiGlobali.StringheGlobali, 0, true), Living_Editor.Numero(0, 250), ref y);
			nudRonda = Living_Editor.Riga(p, StringheFunct.CercaStringa(9010, _DatiGlobali.StringheGlobali, 0, true), Living_Editor.Numero(1, 250), ref y);
			nudTimer = Living_Editor.Riga(p, StringheFunct.CercaStringa(9003, _DatiGlobali.StringheGlobali, 0, true), Living_Editor.Numero(0, general.MAX_NUM_TIMERS), ref y);
			chkAutoreset = Living_Editor.Riga(p, StringheFunct.CercaStringa(9011, _DatiGlobali.StringheGlobali, 0, true), new CheckBox(), ref y);
			chkResetTel = Living_Editor.Riga(p, StringheFunct.CercaStringa(9467, _DatiGlobali.StringheGlobali, 0, true), new CheckBox(), ref y);
			chkAutoins = Living_Editor.Riga(p, StringheFunct.CercaStringa(9012, _DatiGlobali.StringheGlobali, 0, true), new CheckBox(), ref y);
			Controls.Add(p);
			toolStrip1 = Living_Editor.Toolbar(this, _DatiGlobali, toolStripButton1_Click, toolStripButton2_Click, delegate { FormToStruct(_AREE[0]); },
				delegate { return new Living_Stampe(_ram, _DatiGlobali, general.IDX_ZONE_ALLARME, 0, _Cliente); }, out toolStripProgressBar1);
			tbDescr.TextChanged += tbDescr_TextChanged;
			Name = "Living_Partizioni";
		}

		private void StructToForm()
		{
			general.T_prg_aree a = _ram.Aree[_AREE[0]];
			tbDescr.Text = _ram.Descrizioni.aree[_AREE[0]].descrizione;
			// The low seven bits hold the time and bit 7 holds its unit. A stored 0x85 (133) shows
			// 5 with the unit box checked.
			Living_Editor.Imposta(nudUscita, a.tempo_uscita & 0x7F);
			chkUscitaMin.Checked = myLib.general.IsBitSet(a.tempo_uscita, 7);
			Living_Editor.Imposta(nudIngresso, a.tempo_ingresso & 0x7F);
			chkIngressoMin.Checked = myLib.general.IsBitSet(a.tempo_ingresso, 7);
			Living_Editor.Imposta(nudPreavviso, a.tempo_preavviso);
			Living_Editor.Imposta(nudRonda, a.tempo_ronda);
			Living_Editor.Imposta(nudTimer, a.opzioni.timer);
			chkAutoreset.Checked = a.opzioni.autoreset != 0;
			chkResetTel.Checked = a.opzioni.reset_tel != 0;
			chkAutoins.Checked = a.opzioni.self_arm != 0;
		}

		private void FormToStruct(byte area)
		{
			_ram.Descrizioni.aree[area].descrizione = tbDescr.Text;
			// This reverses StructToForm. 5 with the box checked gives SetBit(5, 7, true) = 133.
			// The control's 0..125 range keeps the number itself below bit 7.
			_ram.Aree[area].tempo_uscita = myLib.general.SetBit(Convert.ToByte(nudUscita.Value), 7, chkUscitaMin.Checked);
			_ram.Aree[area].tempo_ingresso = myLib.general.SetBit(Convert.ToByte(nudIngresso.Value), 7, chkIngressoMin.Checked);
			_ram.Aree[area].tempo_preavviso = Convert.ToByte(nudPreavviso.Value);
			_ram.Aree[area].tempo_ronda = Convert.ToByte(nudRonda.Value);
			// Each check box is stored as 1 or 0, so any other nonzero option value read by
			// StructToForm is written back as 1.
			_ram.Aree[area].opzioni.timer = Convert.ToByte(nudTimer.Value);
			_ram.Aree[area].opzioni.autoreset = (byte)(chkAutoreset.Checked ? 1 : 0);
			_ram.Aree[area].opzioni.reset_tel = (byte)(chkResetTel.Checked ? 1 : 0);
			_ram.Aree[area].opzioni.self_arm = (byte)(chkAutoins.Checked ? 1 : 0);
		}

		private void tbDescr_TextChanged(object sender, EventArgs e)
		{
			// When several areas are selected, no node is renamed, because one text would
			// otherwise label them all.
			if (_tree.SelectedNodes.Count == 1)
				_tree.SelectedNodes[0].Text = tbDescr.Text;
		}

		/// <summary>Reads the selected areas and their descriptions, refreshes the tree and shows the first one.</summary>
		private void toolStripButton1_Click(object sender, EventArgs e)
		{
			if (!Living_Editor.Voci(this, toolStrip1, _myForm, _ram, _DatiGlobali, ref _Cliente, _AREE, _nDev, null, delegate(Comm l, byte v)
				{ return l.LeggiPartizioni(ref _ram, v, ref toolStripProgressBar1) && l.LeggiDescrizioniAree(ref _ram, v, ref toolStripProgressBar1); }))
				return;
			// This runs only after Voci reports success, so the nodes and the screen show the
			// areas just read.
			_myForm.aggiungiPartizioni(general.MAX_NUM_PARTIZIONI, true);
			StructToForm();
		}

		/// <summary>Copies the screen into every selected area and writes them; several need the confirmation 9198.</summary>
		private void toolStripButton2_Click(object sender, EventArgs e)
		{
			Living_Editor.Voci(this, toolStrip1, _myForm, _ram, _DatiGlobali, ref _Cliente, _AREE, _nDev, FormToStruct, delegate(Comm l, byte v)
				{ return l.ScriviPartizioni(ref _ram, v, ref toolStripProgressBar1) && l.ScriviDescrizioniAree(ref _ram, v, ref toolStripProgressBar1); });
		}
	}
}
