/*
 * Edits zones in the memory image only, with no toolbar. The screen is loaded from the first
 * selected zone when the form is built, and is written into the zones only when the form closes.
 * FormToStruct writes one zone. The closing handler loops it over the selection and then calls
 * formMain.ModificaEventiZone, so the changed descriptions reach the event tree only after
 * closing.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using myLib;

namespace Centrale2
{
	/// <summary>
	/// Editor of the selected zones (_ram.Zone, described by Descrizioni.logici), opened from a zone node of
	/// formMain's tree. formMain hands it no client, so it edits the memory image only (the summary page 11
	/// reads and writes the zones on the panel). The values are those of riepilogo_generico's zone page: type
	/// (strings 9064), cycles, duration and sensitivity (bit 7 their unit or flag), pulses, areas 1-5, options 0-4.
	/// </summary>
	public class Living_Zone : Form
	{
		private const byte NUM_AREE = 5;
		private const byte NUM_OPZIONI = 5;

		private general.Tag_RAM_Globale _ram;
		private globaldef.globaldatatype _DatiGlobali;
		private byte[] _ZONE;
		private UltraTree _tree;
		private byte _nDev;
		private formMain _myForm;

		private TextBox tbDescr;
		private ComboBox cmbTipo;
		private NumericUpDown nudCicli, nudDurata, nudSensibilita, nudImpulsi;
		private CheckBox chkDurataMin, chkSensibilita;
		private CheckBox[] chkAree = new CheckBox[NUM_AREE];
		private CheckBox[] chkOpzioni = new CheckBox[NUM_OPZIONI];

		public Living_Zone(ref general.Tag_RAM_Globale ram, ref globaldef.globaldatatype DatiGlobali, byte[] ZONE, UltraTree myTree, byte nDev, formMain myForm)
		{
			_ram = ram;
			_DatiGlobali = DatiGlobali;
			_ZONE = ZONE;
			_tree = myTree;
			_nDev = nDev;
			_myForm = myForm;
			InitializeComponent();
			StructToForm();
		}

		private void InitializeComponent()
		{
			Panel p = new Panel();
			p.Dock = DockStyle.Fill;
			p.AutoScroll = true;
			int y = 10;
			tbDescr = Living_Editor.Riga(p, StringheFunct.CercaStringa(9005, _DatiGlobali.StringheGlobali, 0, true), new TextBox(), ref y);
			tbDescr.MaxLength = 16;
			cmbTipo = Living_Editor.Riga(p, StringheFunct.CercaStringa(9027, _DatiGlobali.StringheGlobali, 0, true), new ComboBox(), ref y);
			cmbTipo.DropDownStyle = ComboBoxStyle.DropDownList;
			for (byte i = 0; i < general.MAX_NUM_TIPI_ZONE; i++)
				cmbTipo.Items.Add(StringheFunct.CercaStringa(9064, _DatiGlobali.StringheGlobali, 100 + i, true));
			nudCicli = Living_Editor.Riga(p, StringheFunct.CercaStringa(9066, _DatiGlobali.StringheGlobali, 0, true), Living_Editor.Numero(0, 255), ref y);
			nudDurata = Living_Editor.Riga(p, StringheFunct.CercaStringa(9334, _DatiGlobali.StringheGlobali, 100, true), Living_Editor.Numero(0, 127), ref y);
			chkDurataMin = Living_Editor.Riga(p, StringheFunct.CercaStringa(9336, _DatiGlobali.StringheGlobali, 100, true), new CheckBox(), ref y);
			nudSensibilita = Living_Editor.Riga(p, StringheFunct.CercaStringa(9334, _DatiGlobali.StringheGlobali, 101, true), Living_Editor.Numero(0, 127), ref y);
			chkSensibilita = Living_Editor.Riga(p, StringheFunct.CercaStringa(9336, _DatiGlobali.StringheGlobali, 101, true), new CheckBox(), ref y);
			nudImpulsi = Living_Editor.Riga(p, StringheFunct.CercaStringa(9334, _DatiGlobali.StringheGlobali, 102, true), Living_Editor.Numero(0, 255), ref y);
			for (byte k = 0; k < NUM_AREE; k++)
				chkAree[k] = Living_Editor.Riga(p, _ram.Descrizioni.aree[k].descrizione, new CheckBox(), ref y);
			for (byte k = 0; k < NUM_OPZIONI; k++)
				chkOpzioni[k] = Living_Editor.Riga(p, StringheFunct.CercaStringa(9065, _DatiGlobali.StringheGlobali, 100 + k, true), new CheckBox(), ref y);
			Controls.Add(p);
			tbDescr.TextChanged += tbDescr_TextChanged;
			Name = "Living_Zone";
			FormClosing += Living_Zone_FormClosing;
		}

		private void StructToForm()
		{
			general.t_prg_zones z = _ram.Zone[_ZONE[0]];
			tbDescr.Text = _ram.Descrizioni.logici[_ZONE[0]].descrizione;
			// An unknown type leaves the combo empty (-1) instead of showing a wrong one.
			// FormToStruct then skips tipo_zona, so a stored type past MAX_NUM_TIPI_ZONE - 1
			// survives a save unchanged.
			cmbTipo.SelectedIndex = z.tipo_zona < cmbTipo.Items.Count ? z.tipo_zona : -1;
			Living_Editor.Imposta(nudCicli, z.cicli);
			// Bit 7 is split off into its check box. A stored 0x8A (138) shows 10 with the box
			// checked, and saving gives 138 again.
			Living_Editor.Imposta(nudDurata, z.durata & 0x7F);
			chkDurataMin.Checked = myLib.general.IsBitSet(z.durata, 7);
			Living_Editor.Imposta(nudSensibilita, z.sensibilita & 0x7F);
			chkSensibilita.Checked = myLib.general.IsBitSet(z.sensibilita, 7);
			Living_Editor.Imposta(nudImpulsi, z.impulsi);
			for (byte k = 0; k < NUM_AREE; k++)
				chkAree[k].Checked = myLib.general.IsBitSet16(z.Aree, k);
			for (byte k = 0; k < NUM_OPZIONI; k++)
				chkOpzioni[k].Checked = myLib.general.IsBitSet(z.opzioni, k);
		}

		private void FormToStruct(byte zona)
		{
			_ram.Descrizioni.logici[zona].descrizione = tbDescr.Text;
			if (cmbTipo.SelectedIndex >= 0)
				_ram.Zone[zona].tipo_zona = (byte)cmbTipo.SelectedIndex;
			_ram.Zone[zona].cicli = Convert.ToByte(nudCicli.Value);
			_ram.Zone[zona].durata = myLib.general.SetBit(Convert.ToByte(nudDurata.Value), 7, chkDurataMin.Checked);
			_ram.Zone[zona].sensibilita = myLib.general.SetBit(Convert.ToByte(nudSensibilita.Value), 7, chkSensibilita.Checked);
			_ram.Zone[zona].impulsi = Convert.ToByte(nudImpulsi.Value);
			for (byte k = 0; k < NUM_AREE; k++)
				_ram.Zone[zona].Aree = myLib.general.SetBit16(_ram.Zone[zona].Aree, k, chkAree[k].Checked);
			for (byte k = 0; k < NUM_OPZIONI; k++)
				_ram.Zone[zona].opzioni = myLib.general.SetBit(_ram.Zone[zona].opzioni, k, chkOpzioni[k].Checked);
		}

		/// <summary>The screen goes into every selected zone; the event tree follows the new descriptions.</summary>
		private void Living_Zone_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Math.Max makes a selection count of 0 still save the first zone. A count of 3 saves
			// _ZONE[0], _ZONE[1] and _ZONE[2].
			for (byte x = 0; x < Math.Max((byte)1, _nDev); x++)
				FormToStruct(_ZONE[x]);
			_myForm.ModificaEventiZone();
		}

		private void tbDescr_TextChanged(object sender, EventArgs e)
		{
			if (_tree.SelectedNodes.Count == 1)
				_tree.SelectedNodes[0].Text = tbDescr.Text;
		}
	}
}
