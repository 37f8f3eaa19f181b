using System.Windows.Forms;
using globaldef;
using myLib;

namespace Centrale1
{
	/// <summary>
	/// Asks which groups of the event programming to clear: voice, SMS, Contact ID, outputs,
	/// options (the order tbpulisci_Click reads the items in).
	/// </summary>
	public class FormPulisciEventi : Form
	{
		public CheckedListBox checkedListBox1;
		private Button btOk;
		private Button btAnnulla;

		public FormPulisciEventi(globaldatatype.StringheGlobaliType Stringhe)
		{
			Text = StringheFunct.CercaStringa(3027, Stringhe, 0, true);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = false;
			ClientSize = new System.Drawing.Size(300, 170);
			checkedListBox1 = new CheckedListBox { Dock = DockStyle.Top, Height = 120, CheckOnClick = true };
			for (int i = 0; i < 5; i++)
				checkedListBox1.Items.Add(StringheFunct.CercaStringa(3070 + i, Stringhe, 0, true));
			btOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 120, Top = 135 };
			btAnnulla = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 210, Top = 135, Width = 80 };
			Controls.AddRange(new Control[] { checkedListBox1, btOk, btAnnulla });
			AcceptButton = btOk;
			CancelButton = btAnnulla;
		}
	}
}
