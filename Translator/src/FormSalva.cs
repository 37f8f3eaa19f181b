/*
 * Modal dialog for the save name: the caller reads the public textBox1 after ShowDialog, and Enter
 * and Escape give OK and Cancel through AcceptButton and CancelButton.
 */
using System;
using System.Windows.Forms;

namespace Translator
{
	/// <summary>
	/// MainForm's save-as dialog: the name of the language file (without folder or extension) in
	/// textBox1; OK saves, Cancel does not.
	/// </summary>
	public class FormSalva : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;

		public FormSalva()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.AutoSize = true;
			this.label1.Text = "Language:";
			this.textBox1.Location = new System.Drawing.Point(88, 12);
			this.textBox1.Size = new System.Drawing.Size(192, 20);
			this.button1.Location = new System.Drawing.Point(124, 44);
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.Text = "OK";
			this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button2.Location = new System.Drawing.Point(205, 44);
			this.button2.Size = new System.Drawing.Size(75, 23);
			this.button2.Text = "Cancel";
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.AcceptButton = this.button1;
			this.CancelButton = this.button2;
			this.ClientSize = new System.Drawing.Size(292, 79);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.button2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Save as";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
