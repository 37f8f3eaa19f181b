/*
 * Shows one phone-book entry of the memory image and copies the screen back into an entry.
 * StructToForm loads _TELEFONI[0], and FormToStruct writes the entry it is given. A write passes
 * FormToStruct to Living_Editor.Voci alongside ScriviTelefono and ScriviDescrizioniNumtel. The
 * toolbar's copy delegate fills only the first entry. After a successful read, formMain's phone
 * nodes are rebuilt and the screen is reloaded.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinProgressBar;
using myLib;

namespace Centrale2
{
	/// <summary>
	/// Editor of the selected phone-book entries (_ram.NumeriTel, Descrizioni.telefono), opened from a phone node of
	/// formMain's tree: description, number, type (strings 9036), customer code, listen-in and its time, as on
	/// riepilogo_generico's page 8. It shows the first selected entry.
	/// </summary>
	public class Living_Telefono : Form
	{
		private general.Tag_RAM_Globale _ram;
		private globaldef.globaldatatype _DatiGlobali;
		private byte[] _TELEFONI;
		private UltraTree _tree;
		private byte _nDev;
		private UltraProgressBar _pb;
		private globaldef.globaldatatype.DatiAnagrafici _Cliente;
		private formMain _myForm;

		private ToolStrip toolStrip1;
		private ToolStripProgressBar toolStripProgressBar1;
		private TextBox tbDescr, tbNumero, tbCodiceCliente;
		private ComboBox cmbTipo;
		private CheckBox chkAscolto, chkVivavoce;
		private NumericUpDown nudTempoVivavoce;

		public Living_Telefono(ref general.Tag_RAM_Globale ram, ref globaldef.globaldatatype DatiGlobali, byte[] TELEFONI, UltraTree myTree,
			byte nDev, UltraProgressBar pb, ref globaldef.globaldatatype.DatiAnagrafici cliente, formMain myForm)
		{
			_ram = ram;
			_DatiGlobali = DatiGlobali;
			_TELEFONI = TELEFONI;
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
			tbNumero = Living_Editor.Riga(p, StringheFunct.CercaStringa(9004, _DatiGlobali.StringheGlobali, 0, true), new TextBox(), ref y);
			tbNumero.MaxLength = general.MAX_NUM_CIFRE_TELEFONO;
			tbNumero.KeyPress += tbNumero_KeyPress;
			cmbTipo = Living_Editor.Riga(p, StringheFunct.CercaStringa(9027, _DatiGlobali.StringheGlobali, 0, true), new ComboBox(), ref y);
			cmbTipo.DropDownStyle = ComboBoxStyle.DropDownList;
			for (byte i = 0; i < general.MAX_NUM_TIPI_TELEFONICI; i++)
				cmbTipo.Items.Add(StringheFunct.CercaStringa(9036, _DatiGlobali.StringheGlobali, 100 + i, true));
			tbCodiceCliente = Living_Editor.Riga(p, StringheFunct.CercaStringa(9031, _DatiGlobali.StringheGlobali, 0, true), new TextBox(), ref y);
			tbCodiceCliente.MaxLength = 4;
			chkAscolto = Living_Editor.Riga(p, StringheFunct.CercaStringa(9028, _DatiGlobali.StringheGlobali, 0, true), new CheckBox(), ref y);
			chkVivavoce = Living_Editor.Riga(p, StringheFunct.CercaStringa(9030, _DatiGlobali.StringheGlobali, 0, true), new CheckBox(), ref y);
			nudTempoVivavoce = Living_Editor.Riga(p, StringheFunct.CercaStringa(9029, _DatiGlobali.StringheGlobali, 0, true), Living_Editor.Numero(1, 250), ref y);
			Controls.Add(p);
			toolStrip1 = Living_Editor.Toolbar(this, _DatiGlobali, toolStripButton1_Click, toolStripButton2_Click, delegate { FormToStruct(_TELEFONI[0]); },
				delegate { return new Living_Stampe(_ram, _DatiGlobali, general.IDX_TELEFONO, 0, _Cliente); }, out toolStripProgressBar1);
			tbDescr.TextChanged += tbDescr_TextChanged;
			Name = "Living_Telefono";
		}

		private void StructToForm()
		{
			general.t_numtel t = _ram.NumeriTel[_TELEFONI[0]];
			tbDescr.Text = _ram.Descrizioni.telefono[_TELEFONI[0]].descrizione;
			// The stored number is padded with NULs, shown trimmed as on the summary page.
			tbNumero.Text = (t.numero ?? "").Replace('\0', ' ').Trim();
			// A type past the MAX_NUM_TIPI_TELEFONICI list entries is shown as the first type, so
			// a later write stores 0 for it.
			cmbTipo.SelectedIndex = t.data.tipo < cmbTipo.Items.Count ? t.data.tipo : 0;
			tbCodiceCliente.Text = t.data.codice_cliente;
			chkAscolto.Checked = t.data.opzioni.ascolto != 0;
			chkVivavoce.Checked = t.data.opzioni.listening != 0;
			Living_Editor.Imposta(nudTempoVivavoce, t.data.listen_time);
		}

		private void FormToStruct(byte tel)
		{
			_ram.Descrizioni.telefono[tel].descrizione = tbDescr.Text;
			// The text is stored exactly as typed, without the NUL padding it was read with.
			// MaxLength caps it at MAX_NUM_CIFRE_TELEFONO characters.
			_ram.NumeriTel[tel].numero = tbNumero.Text;
			// Math.Max turns an empty selection (-1) into type 0.
			_ram.NumeriTel[tel].data.tipo = (byte)Math.Max(0, cmbTipo.SelectedIndex);
			_ram.NumeriTel[tel].data.codice_cliente = tbCodiceCliente.Text;
			_ram.NumeriTel[tel].data.opzioni.ascolto = (byte)(chkAscolto.Checked ? 1 : 0);
			_ram.NumeriTel[tel].data.opzioni.listening = (byte)(chkVivavoce.Checked ? 1 : 0);
			// The control's 1..250 range keeps the listen time within a byte.
			_ram.NumeriTel[tel].data.listen_time = Convert.ToByte(nudTempoVivavoce.Value);
		}

		/// <summary>The number takes digits, comma, # and * only, as the summary grid's phone column.</summary>
		private void tbNumero_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Setting Handled to true drops the key. The result of ControlloKeyPress, given the
			// length limit and the allowed characters, decides whether the key is dropped.
			e.Handled = general.ControlloKeyPress(general.MAX_NUM_CIFRE_TELEFONO, e, new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', ',', '#', '*' });
		}

		private void tbDescr_TextChanged(object sender, EventArgs e)
		{
			// The tree node is renamed only when exactly one entry is selected.
			if (_tree.SelectedNodes.Count == 1)
				_tree.SelectedNodes[0].Text = tbDescr.Text;
		}

		private void toolStripButton1_Click(object sender, EventArgs e)
		{
			if (!Living_Editor.Voci(this, toolStrip1, _myForm, _ram, _DatiGlobali, ref _Cliente, _TELEFONI, _nDev, null, delegate(Comm l, byte v)
				{ return l.LeggiTelefono(ref _ram, v, ref toolStripProgressBar1) && l.LeggiDescrizioniNumtel(ref _ram, v, ref toolStripProgressBar1); }))
				return;
			// This runs only after a successful read, so the phone nodes are rebuilt from the
			// entries just received.
			_myForm.aggiungiTelefono(general.MAX_NUM_TELEFONO, true);
			StructToForm();
		}

		private void toolStripButton2_Click(object sender, EventArgs e)
		{
			Living_Editor.Voci(this, toolStrip1, _myForm, _ram, _DatiGlobali, ref _Cliente, _TELEFONI, _nDev, FormToStruct, delegate(Comm l, byte v)
				{ return l.ScriviTelefono(ref _ram, v, ref toolStripProgressBar1) && l.ScriviDescrizioniNumtel(ref _ram, v, ref toolStripProgressBar1); });
		}
	}
}
