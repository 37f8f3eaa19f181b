using System;
using System.Windows.Forms;

namespace AbilityProj
{
    // Open and delete solution: frmApriSoluzione, which deletes through Centrale1.database / Centrale2.Database.
    public partial class FormMain
    {
        partial void MenuApriSoluzione()
        {
            this.mnuSoluzione.DropDownItems.Insert(1, new ToolStripMenuItem(Testo(102), null, new EventHandler(mnuApri_Click)));
            this.mnuSoluzione.DropDownItems.Insert(4, new ToolStripMenuItem(Testo(105), null, new EventHandler(mnuApri_Click)));
        }

        /// <summary>Open (and, from the same dialog, delete) a solution; an open client cannot be deleted.</summary>
        private void mnuApri_Click(object sender, EventArgs e)
        {
            frmApriSoluzione frm = new frmApriSoluzione(ref DatiGlobali, Clienti);
            if (frm.ShowDialog(this) == DialogResult.OK && frm.drSoluzione != null)
                ApriCliente(ClienteDaRiga(frm.drSoluzione), false);
            frm.Dispose();
        }
    }
}
