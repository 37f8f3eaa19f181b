/*
 * Shows two bits of the panel option word and the keypad message time from the shared RAM image,
 * and moves them both ways. StructToForm copies RAM into the controls and FormToStruct copies the
 * controls back. The read button refreshes the controls only when its session succeeds. The write
 * button copies the controls into RAM before sending.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinProgressBar;
using myLib;

namespace Centrale2
{
	/// <summary>
	/// The keypad parameters common to every keypad, opened from formMain's keypad node: panel options 10 and 11
	/// (what COMM.3's LeggiParametriTastiere / ScriviParametriTastiera carry) and the time messages stay on the
	/// keypads (Centrale.t_mess_locale, LeggiMessTast / ScriviMessTast); the keypad report prints the same values.
	/// </summary>
	public class frmParametriTastiere : Form
	{
		/// <summary>
		/// Bit numbers in Centrale.Opzioni: chkOpzioni[k] mirrors BIT_OPZIONI[k], and its label
		/// text is chosen by k, so a bit added here gets its own check box.
		/// </summary>
		private static readonly byte[] BIT_OPZIONI = { 10, 11 };

		private general.Tag_RAM_Globale _ram;
		private globaldef.globaldatatype _DatiGlobali;
		private globaldef.globaldatatype.DatiAnagrafici _Cliente;
		private UltraProgressBar _pb;
		private formMain _myMainForm;

		private ToolStrip toolStrip1;
		private ToolStripProgressBar toolStripProgressBar1;
		private CheckBox[] chkOpzioni = new CheckBox[BIT_OPZIONI.Length];
		private NumericUpDown nudTempoMessaggi;

		public frmParametriTastiere(ref general.Tag_RAM_Globale ram, ref globaldef.globaldatatype DatiGlobali, ref globaldef.globaldatatype.DatiAnagrafici cliente,
			ref UltraProgressBar pb, formMain myMainForm)
		{
			_ram = ram;
			_DatiGlobali = DatiGlobali;
			_Cliente = cliente;
			_pb = pb;
			_myMainForm = myMainForm;
			InitializeComponent();
			// The controls must exist before StructToForm fills them.
			StructToForm();
		}

		private void InitializeComponent()
		{
			Panel p = new Panel();
			p.Dock = DockStyle.Fill;
			int y = 10;
			for (int k = 0; k < BIT_OPZIONI.Length; k++)
				chkOpzioni[k] = Living_Editor.Riga(p, StringheFunct.CercaStringa(9337, _DatiGlobali.StringheGlobali, 111 + k, true), new CheckBox(), ref y);
			nudTempoMessaggi = Living_Editor.Riga(p, StringheFunct.CercaStringa(9340, _DatiGlobali.StringheGlobali, 104, true), Living_Editor.Numero(0, 255), ref y);
			Controls.Add(p);
			toolStrip1 = Living_Editor.Toolbar(this, _DatiGlobali, toolStripButton1_Click, toolStripButton2_Click, delegate { FormToStruct(); },
				delegate { return new Living_Stampe(_ram, _DatiGlobali, 100, 0, _Cliente); }, out toolStripProgressBar1);
			Name = "frmParametriTastiere";
		}

		private void StructToForm()
		{
			for (int k = 0; k < BIT_OPZIONI.Length; k++)
				chkOpzioni[k].Checked = myLib.general.IsBitSet32(_ram.Centrale.Opzioni, BIT_OPZIONI[k]);
			Living_Editor.Imposta(nudTempoMessaggi, _ram.Centrale.t_mess_locale);
		}

		private void FormToStruct()
		{
			for (int k = 0; k < BIT_OPZIONI.Length; k++)
				_ram.Centrale.Opzioni = myLib.general.SetBit32(_ram.Centrale.Opzioni, BIT_OPZIONI[k], chkOpzioni[k].Checked);
			// Convert.ToByte throws if the editor value is outside 0-255.
			_ram.Centrale.t_mess_locale = Convert.ToByte(nudTempoMessaggi.Value);
		}

		private void toolStripButton1_Click(object sender, EventArgs e)
		{
			if (Living_Editor.Sessione(this, toolStrip1, _myMainForm, _ram, _DatiGlobali, ref _Cliente, false, delegate(Comm l)
			{
				// The && stops after a failed read, so the messages are not read when the
				// parameters fail, and Sessione's result decides whether the form is refreshed.
				return l.LeggiParametriTastiere(ref _ram, ref toolStripProgressBar1) && l.LeggiMessTast(ref _ram, ref toolStripProgressBar1);
			}))
				StructToForm();
		}

		private void toolStripButton2_Click(object sender, EventArgs e)
		{
			// The controls go into RAM first, so the write sends the values shown on screen.
			FormToStruct();
			Living_Editor.Sessione(this, toolStrip1, _myMainForm, _ram, _DatiGlobali, ref _Cliente, true, delegate(Comm l)
			{
				return l.ScriviParametriTastiera(ref _ram, ref toolStripProgressBar1) && l.ScriviMessTast(ref _ram, ref toolStripProgressBar1);
			});
		}
	}
}
