/*
 * Gathers the search choices into Option, which is filled only in the Find button's Click handler,
 * so after Cancel it keeps its earlier values. The column choice is not copied and stays in the
 * public radio buttons.
 */
using System;
using System.Windows.Forms;

namespace Translator
{
	/// <summary>
	/// MainForm's find dialog: the text to look for, the grid (origin or destination), the column
	/// (string, tooltip or short string), match case and whole word. On OK the choices are copied
	/// into Option, which MainForm.CercaStringa reads; the column radio buttons are read directly.
	/// </summary>
	public class FormFind : System.Windows.Forms.Form
	{
		public class Opzioni
		{
			/// <summary>
			/// True searches the origin grid, since it copies radioButton1, the button checked at
			/// start.
			/// </summary>
			public bool Origine = true;
			public bool Matchcase = false;
			public bool Wholeword = false;
			public string Text = "";
		}

		public Opzioni Option = new Opzioni();

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.GroupBox groupBox1;
		public System.Windows.Forms.RadioButton radioButton1;
		public System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.GroupBox groupBox2;
		public System.Windows.Forms.RadioButton rbstringa;
		public System.Windows.Forms.RadioButton rbtooltip;
		public System.Windows.Forms.RadioButton rbbreve;
		private System.Windows.Forms.CheckBox cbMatchcase;
		private System.Windows.Forms.CheckBox cbWholeword;
		public System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;

		public FormFind()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.rbstringa = new System.Windows.Forms.RadioButton();
			this.rbtooltip = new System.Windows.Forms.RadioButton();
			this.rbbreve = new System.Windows.Forms.RadioButton();
			this.cbMatchcase = new System.Windows.Forms.CheckBox();
			this.cbWholeword = new System.Windows.Forms.CheckBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.AutoSize = true;
			this.label1.Text = "Find what:";
			this.textBox1.Location = new System.Drawing.Point(88, 12);
			this.textBox1.Size = new System.Drawing.Size(272, 20);
			this.radioButton1.Location = new System.Drawing.Point(10, 18);
			this.radioButton1.Size = new System.Drawing.Size(150, 20);
			this.radioButton1.Checked = true;
			this.radioButton2.Location = new System.Drawing.Point(10, 42);
			this.radioButton2.Size = new System.Drawing.Size(150, 20);
			this.groupBox1.Controls.Add(this.radioButton1);
			this.groupBox1.Controls.Add(this.radioButton2);
			this.groupBox1.Location = new System.Drawing.Point(12, 40);
			this.groupBox1.Size = new System.Drawing.Size(170, 95);
			this.rbstringa.Location = new System.Drawing.Point(10, 18);
			this.rbstringa.Size = new System.Drawing.Size(150, 20);
			this.rbstringa.Checked = true;
			this.rbtooltip.Location = new System.Drawing.Point(10, 42);
			this.rbtooltip.Size = new System.Drawing.Size(150, 20);
			this.rbbreve.Location = new System.Drawing.Point(10, 66);
			this.rbbreve.Size = new System.Drawing.Size(150, 20);
			this.groupBox2.Controls.Add(this.rbstringa);
			this.groupBox2.Controls.Add(this.rbtooltip);
			this.groupBox2.Controls.Add(this.rbbreve);
			this.groupBox2.Location = new System.Drawing.Point(190, 40);
			this.groupBox2.Size = new System.Drawing.Size(170, 95);
			this.cbMatchcase.Location = new System.Drawing.Point(12, 142);
			this.cbMatchcase.Size = new System.Drawing.Size(170, 20);
			this.cbMatchcase.Text = "Match case";
			this.cbWholeword.Location = new System.Drawing.Point(190, 142);
			this.cbWholeword.Size = new System.Drawing.Size(170, 20);
			this.cbWholeword.Text = "Whole word";
			this.button1.Location = new System.Drawing.Point(204, 172);
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.Text = "Find";
			this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.button2.Location = new System.Drawing.Point(285, 172);
			this.button2.Size = new System.Drawing.Size(75, 23);
			this.button2.Text = "Cancel";
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.AcceptButton = this.button1;
			this.CancelButton = this.button2;
			this.ClientSize = new System.Drawing.Size(372, 207);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.cbMatchcase);
			this.Controls.Add(this.cbWholeword);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.button2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Find";
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Enter also reaches this handler through AcceptButton, and Option is filled before
		/// ShowDialog returns OK.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			Option.Origine = radioButton1.Checked;
			Option.Matchcase = cbMatchcase.Checked;
			Option.Wholeword = cbWholeword.Checked;
			Option.Text = textBox1.Text;
		}
	}
}
