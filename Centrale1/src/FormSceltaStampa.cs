/*
 * Lists the reports that can be printed as checked rows of a grid: the client's data first, then
 * one row for each key of Stampabili whose pane exists in the dock manager and is not closed. Rows
 * are added to the data source in one pass and tagged on the bound grid in a second pass. Both
 * passes must skip exactly the same keys in the same order, or a row's Tag names a different pane.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using globaldef;
using myLib;

namespace Centrale1
{
	/// <summary>
	/// Picks the reports of the multi-report print (PrintManager.SceltaStampa): the client's
	/// data and one row for each printable pane of the dock manager. Each row's Tag is the pane
	/// key, or "cliente".
	/// </summary>
	public class FormSceltaStampa : Form
	{
		public UltraGrid ugScelta;
		private UltraDataSource udScelta;
		private Button btOk;
		private Button btAnnulla;
		/// <summary>
		/// The order of these keys is the order of the report rows.
		/// </summary>
		private static readonly string[] Stampabili = { "parametri", "uscite", "eventi", "sms", "messvoc", "agenda", "telefono", "evprog" };

		public FormSceltaStampa(ref UltraDockManager Dock, ref globaldatatype.StringheGlobaliType Stringhe)
		{
			Text = StringheFunct.CercaStringa(11, Stringhe, 0, true);
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(360, 330);
			udScelta = new UltraDataSource();
			udScelta.Band.Columns.Add("check", typeof(bool));
			udScelta.Band.Columns.Add("image", typeof(Image));
			udScelta.Band.Columns.Add("descr", typeof(string));
			udScelta.Band.Columns["descr"].ReadOnly = Infragistics.Win.DefaultableBoolean.True;
			// Row 0 is the client's data: checked, with no image.
			udScelta.Rows.Add(new object[] { true, null, StringheFunct.CercaStringa(30, Stringhe, 0, true) });
			foreach (string chiave in Stampabili)
			{
				// A key that is absent (IndexOf gives -1) or belongs to a closed pane gets no row.
				// The pane's tab image and its title, with any "*" removed, fill the row.
				if (Dock.ControlPanes.IndexOf(chiave) == -1 || Dock.ControlPanes[chiave].Closed) continue;
				udScelta.Rows.Add(new object[] { true, Dock.ControlPanes[chiave].Settings.TabAppearance.Image, Dock.ControlPanes[chiave].Text.Replace("*", "") });
			}
			ugScelta = new UltraGrid { Dock = DockStyle.Top, Height = 290 };
			Controls.Add(ugScelta);
			ugScelta.DataSource = udScelta;
			// Tags go on the grid's rows, so they are set only after DataSource is assigned.
			ugScelta.Rows[0].Tag = "cliente";
			int r = 1;
			// This repeats the first loop's filter so that r follows the added rows. For example,
			// with "uscite" closed, row 1 is "parametri" and row 2 is "eventi".
			foreach (string chiave in Stampabili)
				if (Dock.ControlPanes.IndexOf(chiave) != -1 && !Dock.ControlPanes[chiave].Closed) ugScelta.Rows[r++].Tag = chiave;
			btOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 180, Top = 298 };
			btAnnulla = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 270, Top = 298, Width = 80 };
			Controls.AddRange(new Control[] { btOk, btAnnulla });
			AcceptButton = btOk;
			CancelButton = btAnnulla;
		}
	}
}
