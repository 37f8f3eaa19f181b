/*
 * Maps one physical terminal index through VettoreTerminaliFisici to a logical index. At Load it
 * fills the controls from the Terminali, Zone, Descrizioni and, for radio terminals, wls_pgm_data
 * entries at that index, and FormToStruct writes them back. The zone panel and the output panel
 * sit at the same position below the description, and tipo_term decides which one is shown. Escape
 * and the close button leave the RAM untouched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using myLib;

namespace Centrale2
{
	/// <summary>
	/// Dialog that edits the logical terminal behind one physical terminal in the shared RAM image, the sibling of
	/// frmConfiguraUscite: description, zone type, balancing, cycles, duration, sensitivity, pulses, areas and zone
	/// options, as the zone page of riepilogo_generico shows them; an output terminal (T_CONTOUT) shows its pulse
	/// time and output options instead, and a radio terminal its radio sensitivity. Changes are written back only
	/// when OK is pressed. A physical terminal with no logical one (255) opens with everything disabled.
	/// </summary>
	public class frmConfiguraTerminali : Form
	{
		/// <summary>
		/// Counts of the area bits, zone option bits and output option bits that the form reads and
		/// writes, from bit 0 up.
		/// </summary>
		private const byte NUM_AREE = 5;
		private const byte NUM_OPZIONI = 5;
		private const byte NUM_OPZIONI_USCITA = 6;

		private general.Tag_RAM_Globale _ram;
		private globaldef.globaldatatype _DatiGlobali;
		private globaldef.globaldatatype.DatiAnagrafici _cliente;
		private short _IndiceFisico;
		private byte _Logico;
		private int _device, _ordDevice, _terminale;
		private formMain _myForm;
		private bool _ViaRadio;

		private TextBox txtDescrizione;
		private ComboBox cmbTipoZona, cmbBilanciamento;
		private NumericUpDown nudCicli, nudDurata, nudSensibilita, nudImpulsi, nudMonostabile, nudSensRadio;
		private CheckBox[] chkAree = new CheckBox[NUM_AREE];
		private CheckBox[] chkOpzioni = new CheckBox[NUM_OPZIONI];
		private CheckBox[] chkOpzioniUscita = new CheckBox[NUM_OPZIONI_USCITA];
		private Button btnOk, btnChiudi;
		private Panel pnlZona, pnlUscita;

		public frmConfiguraTerminali(ref general.Tag_RAM_Globale ram, short IndiceFisico, globaldef.globaldatatype DatiGlobali, globaldef.globaldatatype.DatiAnagrafici cliente,
			int device, int ordDevice, int terminale, ref formMain myForm, bool ViaRadio)
		{
			_ram = ram;
			_IndiceFisico = IndiceFisico;
			_DatiGlobali = DatiGlobali;
			_cliente = cliente;
			_device = device;
			_ordDevice = ordDevice;
			_terminale = terminale;
			_myForm = myForm;
			_ViaRadio = ViaRadio;
			// An index out of range also yields 255, so a bad index opens the disabled form
			// instead of throwing.
			_Logico = (IndiceFisico >= 0 && IndiceFisico < _ram.VettoreTerminaliFisici.Length) ? _ram.VettoreTerminaliFisici[IndiceFisico] : (byte)255;
			InitializeComponent();
		}

		/// <summary>
		/// Indexes Terminali with _Logico, so it is read only after the 255 check.
		/// </summary>
		private bool IsUscita
		{
			get { return _ram.Terminali[_Logico].tipo_term == (byte)general.CodiceTerminal.T_CONTOUT; }
		}

		/// <summary>
		/// The buttons and the form height are computed from the zone panel height yz, whichever
		/// panel ends up visible.
		/// </summary>
		private void InitializeComponent()
		{
			int y = 10;
			txtDescrizione = Living_Editor.Riga(this, StringheFunct.CercaStringa(9005, _DatiGlobali.StringheGlobali, 0, true), new TextBox(), ref y);
			txtDescrizione.MaxLength = 16;

			pnlZona = new Panel();
			pnlZona.Location = new Point(0, y);
			int yz = 0;
			cmbTipoZona = Living_Editor.Riga(pnlZona, StringheFunct.CercaStringa(9027, _DatiGlobali.StringheGlobali, 0, true), new ComboBox(), ref yz);
			for (byte i = 0; i < general.MAX_NUM_TIPI_ZONE; i++)
				cmbTipoZona.Items.Add(StringheFunct.CercaStringa(9064, _DatiGlobali.StringheGlobali, 100 + i, true));
			cmbBilanciamento = Living_Editor.Riga(pnlZona, StringheFunct.CercaStringa(9073, _DatiGlobali.StringheGlobali, 0, true), new ComboBox(), ref yz);
			for (byte i = 0; i < 7; i++)
				cmbBilanciamento.Items.Add(StringheFunct.CercaStringa(9073, _DatiGlobali.StringheGlobali, 100 + i, true));
			cmbTipoZona.DropDownStyle = cmbBilanciamento.DropDownStyle = ComboBoxStyle.DropDownList;
			nudCicli = Living_Editor.Riga(pnlZona, StringheFunct.CercaStringa(9066, _DatiGlobali.StringheGlobali, 0, true), Living_Editor.Numero(0, 255), ref yz);
			nudDurata = Living_Editor.Riga(pnlZona, StringheFunct.CercaStringa(9334, _DatiGlobali.StringheGlobali, 100, true), Living_Editor.Numero(0, 255), ref yz);
			nudSensibilita = Living_Editor.Riga(pnlZona, StringheFunct.CercaStringa(9334, _DatiGlobali.StringheGlobali, 101, true), Living_Editor.Numero(0, 255), ref yz);
			nudImpulsi = Living_Editor.Riga(pnlZona, StringheFunct.CercaStringa(9334, _DatiGlobali.StringheGlobali, 102, true), Living_Editor.Numero(0, 255), ref yz);
			for (byte k = 0; k < NUM_AREE; k++)
				chkAree[k] = Living_Editor.Riga(pnlZona, _ram.Descrizioni.aree[k].descrizione, new CheckBox(), ref yz);
			for (byte k = 0; k < NUM_OPZIONI; k++)
				chkOpzioni[k] = Living_Editor.Riga(pnlZona, StringheFunct.CercaStringa(9065, _DatiGlobali.StringheGlobali, 100 + k, true), new CheckBox(), ref yz);
			nudSensRadio = Living_Editor.Riga(pnlZona, StringheFunct.CercaStringa(9334, _DatiGlobali.StringheGlobali, 101, true), Living_Editor.Numero(0, 255), ref yz);
			pnlZona.Size = new Size(460, yz);

			pnlUscita = new Panel();
			pnlUscita.Location = new Point(0, y);
			int yu = 0;
			nudMonostabile = Living_Editor.Riga(pnlUscita, StringheFunct.CercaStringa(9313, _DatiGlobali.StringheGlobali, 0, true), Living_Editor.Numero(0, 255), ref yu);
			for (byte k = 0; k < NUM_OPZIONI_USCITA; k++)
				chkOpzioniUscita[k] = Living_Editor.Riga(pnlUscita, StringheFunct.CercaStringa(9312, _DatiGlobali.StringheGlobali, 100 + k, true), new CheckBox(), ref yu);
			pnlUscita.Size = new Size(460, yu);

			btnOk = new Button();
			btnOk.Text = StringheFunct.CercaStringa(9304, _DatiGlobali.StringheGlobali, 0, true);
			btnOk.Location = new Point(240, y + yz + 10);
			btnOk.Click += btnOk_Click;
			btnChiudi = new Button();
			btnChiudi.Text = StringheFunct.CercaStringa(9305, _DatiGlobali.StringheGlobali, 0, true);
			btnChiudi.Location = new Point(340, y + yz + 10);
			btnChiudi.Click += btnChiudi_Click;
			Controls.AddRange(new Control[] { pnlZona, pnlUscita, btnOk, btnChiudi });
			ClientSize = new Size(470, y + yz + 50);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			KeyPreview = true;
			KeyPress += frmConfiguraTerminali_KeyPress;
			Name = "frmConfiguraTerminali";
			Text = StringheFunct.CercaStringa(9302, _DatiGlobali.StringheGlobali, 103, true);
			Load += frmConfiguraTerminali_Load;
		}

		private void frmConfiguraTerminali_Load(object sender, EventArgs e)
		{
			StructToForm();
		}

		public void StructToForm()
		{
			// OK is disabled here, so FormToStruct cannot run through it. The zone panel stays
			// visible but disabled.
			if (_Logico == 255)
			{
				pnlZona.Enabled = pnlUscita.Enabled = txtDescrizione.Enabled = btnOk.Enabled = false;
				pnlUscita.Visible = false;
				return;
			}
			// Both lines read the same property, so exactly one panel is visible.
			pnlUscita.Visible = IsUscita;
			pnlZona.Visible = !IsUscita;
			nudSensRadio.Enabled = _ViaRadio;
			txtDescrizione.Text = _ram.Descrizioni.logici[_Logico].descrizione.Trim();

			// Output fields and zone fields are all loaded whatever the terminal kind; only the
			// visibility of the panels differs.
			general.t_prg_terminals t = _ram.Terminali[_Logico];
			Living_Editor.Imposta(nudMonostabile, t.tempo_mono);
			for (byte k = 0; k < NUM_OPZIONI_USCITA; k++)
				chkOpzioniUscita[k].Checked = myLib.general.IsBitSet(t.opt_out.opzioni, k);
			// A stored value beyond the list leaves no selection (-1). FormToStruct then keeps it:
			// for example, balancing 9 with 7 items stays 9.
			cmbBilanciamento.SelectedIndex = t.bilanciamento < cmbBilanciamento.Items.Count ? t.bilanciamento : -1;

			general.t_prg_zones z = _ram.Zone[_Logico];
			cmbTipoZona.SelectedIndex = z.tipo_zona < cmbTipoZona.Items.Count ? z.tipo_zona : -1;
			Living_Editor.Imposta(nudCicli, z.cicli);
			Living_Editor.Imposta(nudDurata, z.durata);
			Living_Editor.Imposta(nudSensibilita, z.sensibilita);
			Living_Editor.Imposta(nudImpulsi, z.impulsi);
			for (byte k = 0; k < NUM_AREE; k++)
				chkAree[k].Checked = myLib.general.IsBitSet16(z.Aree, k);
			for (byte k = 0; k < NUM_OPZIONI; k++)
				chkOpzioni[k].Checked = myLib.general.IsBitSet(z.opzioni, k);
			if (_ViaRadio)
				Living_Editor.Imposta(nudSensRadio, _ram.wls_pgm_data[_Logico].sensitivity);
		}

		public void FormToStruct()
		{
			if (_Logico == 255)
				return;
			_ram.Descrizioni.logici[_Logico].descrizione = txtDescrizione.Text.Trim();
			// An output terminal stores only its pulse time and output options and returns, so its
			// zone fields stay as they were.
			if (IsUscita)
			{
				_ram.Terminali[_Logico].tempo_mono = Convert.ToByte(nudMonostabile.Value);
				// Only bits 0 to 5 go through SetBit, so any higher bit keeps its stored value.
				for (byte k = 0; k < NUM_OPZIONI_USCITA; k++)
					_ram.Terminali[_Logico].opt_out.opzioni = myLib.general.SetBit(_ram.Terminali[_Logico].opt_out.opzioni, k, chkOpzioniUscita[k].Checked);
				return;
			}
			if (cmbBilanciamento.SelectedIndex >= 0)
				_ram.Terminali[_Logico].bilanciamento = (byte)cmbBilanciamento.SelectedIndex;
			if (cmbTipoZona.SelectedIndex >= 0)
				_ram.Zone[_Logico].tipo_zona = (byte)cmbTipoZona.SelectedIndex;
			_ram.Zone[_Logico].cicli = Convert.ToByte(nudCicli.Value);
			_ram.Zone[_Logico].durata = Convert.ToByte(nudDurata.Value);
			_ram.Zone[_Logico].sensibilita = Convert.ToByte(nudSensibilita.Value);
			_ram.Zone[_Logico].impulsi = Convert.ToByte(nudImpulsi.Value);
			for (byte k = 0; k < NUM_AREE; k++)
				_ram.Zone[_Logico].Aree = myLib.general.SetBit16(_ram.Zone[_Logico].Aree, k, chkAree[k].Checked);
			for (byte k = 0; k < NUM_OPZIONI; k++)
				_ram.Zone[_Logico].opzioni = myLib.general.SetBit(_ram.Zone[_Logico].opzioni, k, chkOpzioni[k].Checked);
			if (_ViaRadio)
				_ram.wls_pgm_data[_Logico].sensitivity = Convert.ToByte(nudSensRadio.Value);
		}

		/// <summary>
		/// KeyPreview lets the form see Escape before the focused control does, and it closes
		/// without saving.
		/// </summary>
		private void frmConfiguraTerminali_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Escape)
				Close();
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			// Only OK stores the fields; the other ways of closing discard them.
			FormToStruct();
			Close();
		}

		private void btnChiudi_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
