/*
 * Builds in code a fixed-size dialog, centred on its parent, with a drop-down list and OK and
 * Cancel buttons whose captions come from the global string table. Either button, Enter or Esc
 * closes the dialog with DialogResult.OK or Cancel for the caller to test.
 */
using System;
using System.Windows.Forms;

namespace AbilityProj
{
    /// <summary>
    /// Choose one item of a list (FormAppSettings: the source language of a translation).
    /// The caller fills comboBox1 and Text and reads comboBox1.Text after OK.
    /// </summary>
    public class FormChooseCombo : System.Windows.Forms.Form
    {
        public System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAnnulla;

        public FormChooseCombo(globaldef.globaldatatype.StringheGlobaliType StringheGlobali)
        {
            this.comboBox1 = new ComboBox();
            this.btnOK = new Button();
            this.btnAnnulla = new Button();
            // DropDownList stops typing, so after OK comboBox1.Text is one of the items the caller
            // added, or empty if nothing was selected.
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.SetBounds(12, 12, 260, 21);
            this.btnOK.SetBounds(116, 48, 75, 23);
            // CercaStringa takes the string index first: 1 for OK here, 2 for Cancel below.
            this.btnOK.Text = myLib.StringheFunct.CercaStringa(1, StringheGlobali, 0);
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnAnnulla.SetBounds(197, 48, 75, 23);
            this.btnAnnulla.Text = myLib.StringheFunct.CercaStringa(2, StringheGlobali, 0);
            this.btnAnnulla.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { this.comboBox1, this.btnOK, this.btnAnnulla });
            // Enter presses OK and Esc presses Cancel, so the keyboard gives the same DialogResult
            // as a click.
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnAnnulla;
            // The size fits the controls: the combo ends at 12 + 260 = 272 of 284, and the buttons
            // end at 48 + 23 = 71 of 83.
            this.ClientSize = new System.Drawing.Size(284, 83);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
