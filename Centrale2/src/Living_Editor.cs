using System;
using System.Drawing;
using System.Windows.Forms;
using myLib;

namespace Centrale2
{
	/// <summary>
	/// The pieces that the single-item editors written for formMain's tree (Living_Partizioni, Living_Telefono,
	/// Living_ModiInserimento, Living_Zone, Living_Proxi, Living_espansioni, Living_Logger, Riepilogo_Proxi,
	/// frmParametriTastiere) share with their siblings: the read/write/print toolbar, the label-and-editor rows,
	/// the lock of formMain while the panel is busy, and the panel session every read or write button opens.
	/// </summary>
	internal static class Living_Editor
	{
		/// <summary>
		/// Toolbar of the siblings: read (9092), write (9093), print, and the progress bar. salva keeps the screen in the
		/// RAM when the form closes and before the report that stampa opens.
		/// </summary>
		public static ToolStrip Toolbar(Form form, globaldef.globaldatatype dati, EventHandler leggi, EventHandler scrivi, Action salva, Func<Form> stampa, out ToolStripProgressBar pb)
		{
			if (salva != null)
				form.FormClosing += delegate { salva(); };
			ToolStrip ts = new ToolStrip();
			ts.Name = "toolStrip1";
			ts.Items.Add(Bottone("toolStripButton1", StringheFunct.CercaStringa(9092, dati.StringheGlobali, 0, true), leggi));
			if (scrivi != null)
				ts.Items.Add(Bottone("toolStripButton2", StringheFunct.CercaStringa(9093, dati.StringheGlobali, 0, true), scrivi));
			if (stampa != null)
			{
				ts.Items.Add(new ToolStripSeparator());
				ts.Items.Add(Bottone("toolStripButton3", StringheFunct.CercaStringa(9100, dati.StringheGlobali, 0, true), delegate
				{
					if (salva != null)
						salva();
					stampa().ShowDialog();
				}));
			}
			ts.Items.Add(new ToolStripSeparator());
			pb = new ToolStripProgressBar();
			pb.Name = "toolStripProgressBar1";
			ts.Items.Add(pb);
			ts.Dock = DockStyle.Top;
			form.Controls.Add(ts);
			return ts;
		}

		/// <summary>Selects the combo item whose data value is valore, or the first item when none has it.</summary>
		internal static void SelezionaValore(Infragistics.Win.UltraWinEditors.UltraComboEditor combo, int valore)
		{
			int indice = 0;
			for (int k = 0; k < combo.Items.Count; k++)
				if (Convert.ToInt32(combo.Items[k].DataValue) == valore) { indice = k; break; }
			combo.SelectedIndex = indice;
		}

		internal static ToolStripButton Bottone(string nome, string testo, EventHandler click)
		{
			ToolStripButton b = new ToolStripButton(nome.Substring(nome.Length - 1));
			b.Name = nome;
			b.ToolTipText = testo;
			b.Click += click;
			return b;
		}

		/// <summary>Adds a caption and its editor as one row of the form and moves y to the next row.</summary>
		public static T Riga<T>(Control padre, string testo, T editor, ref int y) where T : Control
		{
			Label l = new Label();
			l.Text = testo;
			l.AutoSize = false;
			l.Location = new Point(10, y + 3);
			l.Size = new Size(220, 20);
			editor.Location = new Point(240, y);
			if (!(editor is CheckBox))
				editor.Width = 200;
			padre.Controls.Add(l);
			padre.Controls.Add(editor);
			y += 26;
			return editor;
		}

		public static NumericUpDown Numero(decimal min, decimal max)
		{
			NumericUpDown n = new NumericUpDown();
			n.Minimum = min;
			n.Maximum = max;
			return n;
		}

		/// <summary>A value outside the spinner's range shows its minimum, as the siblings do.</summary>
		public static void Imposta(NumericUpDown n, decimal valore)
		{
			n.Value = (valore < n.Minimum || valore > n.Maximum) ? n.Minimum : valore;
		}

		/// <summary>Op 1 locks this toolbar and formMain's tree and tabs while the panel is busy; op 0 unlocks them.</summary>
		public static void AbilitaDisabilitaOperazioni(ToolStrip ts, formMain fm, byte Op)
		{
			bool attivo = Op == 0;
			ts.Enabled = attivo;
			fm.ultraTree1.Enabled = attivo;
			fm.tabControl1.Enabled = attivo;
		}

		/// <summary>
		/// Reads (copia null) or writes the selected items voci[0..nDev-1] in one panel session, each through trasferimento.
		/// A write first copies the screen into every selected item and asks the confirmation 9198 before writing several.
		/// False when refused or failed.
		/// </summary>
		public static bool Voci(Form form, ToolStrip ts, formMain fm, general.Tag_RAM_Globale ram, globaldef.globaldatatype dati,
			ref globaldef.globaldatatype.DatiAnagrafici cliente, byte[] voci, byte nDev, Action<byte> copia, Func<Comm, byte, bool> trasferimento)
		{
			for (byte x = 0; copia != null && x < nDev; x++)
				copia(voci[x]);
			if (copia != null && nDev > 1 && MessageBox.Show(StringheFunct.CercaStringa(9198, dati.StringheGlobali, 0, true), "", MessageBoxButtons.YesNo) != DialogResult.Yes)
				return false;
			return Sessione(form, ts, fm, ram, dati, ref cliente, copia != null, delegate(Comm l)
			{
				bool ok = true;
				for (byte x = 0; x < nDev; x++)
					ok &= trasferimento(l, voci[x]);
				return ok;
			});
		}

		/// <summary>
		/// Opens the panel link, checks the firmware revision and the installer PIN, runs the transfer and, after a
		/// write, resets the bus; the link is closed in every case. False when the revision check or the transfer fails.
		/// </summary>
		public static bool Sessione(Form form, ToolStrip ts, formMain fm, general.Tag_RAM_Globale ram, globaldef.globaldatatype dati,
			ref globaldef.globaldatatype.DatiAnagrafici cliente, bool scrittura, Func<Comm, bool> trasferimento)
		{
			form.Cursor = Cursors.WaitCursor;
			AbilitaDisabilitaOperazioni(ts, fm, 1);
			Comm comm = new Comm(ram, dati, ref cliente, 0, true);
			bool ok = false;
			try
			{
				if (comm.LeggiRevisioneFirmware(cliente.Firmware, ref cliente, ram.Centrale.CodiceInstallatore, ref fm._ActiveTab))
				{
					ok = trasferimento(comm);
					if (scrittura)
						comm.ResetBus();
				}
			}
			catch (Exception)
			{
				ok = false;
			}
			comm.ChiudiConnessione();
			AbilitaDisabilitaOperazioni(ts, fm, 0);
			form.Cursor = Cursors.Default;
			return ok;
		}
	}
}
