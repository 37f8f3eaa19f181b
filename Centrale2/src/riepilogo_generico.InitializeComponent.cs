/*
 * Builds riepilogo_generico's controls in code: grids, toolbar, phone option groups and the hidden
 * pop-up list. It wires each event to handlers in the class's other files, and the icons are drawn
 * at run time.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace Centrale2
{
	// The layout of riepilogo_generico: the controls declared in riepilogo_generico.cs and the handlers of its other files.
	public partial class riepilogo_generico
	{
		private void InitializeComponent()
		{
			this.components = new Container();
			this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource();
			this.ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource();
			this.ultraGrid1 = new UltraGrid();
			this.GridListaOggetti = new UltraGrid();
			this.imageList1 = new ImageList(this.components);
			this.axDirectSS1 = new AxACTIVEVOICEPROJECTLib.AxDirectSS();
			this.toolStrip1 = new ToolStrip();
			this.toolStripButton1 = new ToolStripButton();
			this.toolStripButton2 = new ToolStripButton();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.toolStripButton3 = new ToolStripButton();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.toolStripButton4 = new ToolStripButton();
			this.toolStripButton5 = new ToolStripButton();
			this.toolStripButton6 = new ToolStripButton();
			this.toolStripButton7 = new ToolStripButton();
			this.toolStripButton8 = new ToolStripButton();
			this.toolStripButton9 = new ToolStripButton();
			this.toolStripButton10 = new ToolStripButton();
			this.toolStripSeparator3 = new ToolStripSeparator();
			this.toolStripProgressBar1 = new ToolStripProgressBar();
			this.panel1 = new Panel();
			this.panel2 = new Panel();
			this.panel3 = new Panel();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
			this.uceD1_1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uceD1_2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uceD1_4 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uceD1_5 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uceD1_6 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uceD1_7 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uceD1_9 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uceD1_10 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uceD1_11 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uceD1_12 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uceD1_15 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.nudNSquilliRis = new NumericUpDown();
			this.nudNRipMsg = new NumericUpDown();
			this.nudTentativi = new NumericUpDown();
			this.numericUpDown1 = new NumericUpDown();
			this.lblNSquilliRis = new Label();
			this.lblNRipMsg = new Label();
			this.lblTentativi = new Label();
			this.label1 = new Label();
			this.pnlListaOggetti = new Panel();
			this.lblIndex = new Label();
			this.pictureBox1 = new PictureBox();
			this.contextMenuStrip2 = new ContextMenuStrip(this.components);
			this.toolStripMenuItem2 = new ToolStripMenuItem();
			this.pbCopy = new PictureBox();
			this.pbPaste = new PictureBox();
			this.SuspendLayout();

			// Row 0 of the message pages shows this icon where a slot holds audio.
			this.imageList1.Images.Add(DisegnaIcona(Color.SteelBlue));
			this.pbCopy.Image = DisegnaIcona(Color.SeaGreen);
			this.pbPaste.Image = DisegnaIcona(Color.DarkOrange);
			this.pbCopy.Visible = false;
			this.pbPaste.Visible = false;

			this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripButton1, this.toolStripButton2, this.toolStripSeparator1,
				this.toolStripButton3, this.toolStripSeparator2, this.toolStripButton4, this.toolStripButton5, this.toolStripButton6,
				this.toolStripButton7, this.toolStripButton8, this.toolStripButton9, this.toolStripButton10, this.toolStripSeparator3,
				this.toolStripProgressBar1 });
			this.toolStrip1.Dock = DockStyle.Top;
			ToolStripButton[] bottoni = { this.toolStripButton1, this.toolStripButton2, this.toolStripButton3, this.toolStripButton4, this.toolStripButton5,
				this.toolStripButton6, this.toolStripButton7, this.toolStripButton8, this.toolStripButton9, this.toolStripButton10 };
			for (int i = 0; i < bottoni.Length; i++)
			{
				bottoni[i].Name = "toolStripButton" + (i + 1);
				bottoni[i].Text = (i + 1).ToString();
			}
			// Play, stop, record, clear, load, save and send are shown by the message pages only.
			for (int i = 3; i < bottoni.Length; i++)
				bottoni[i].Visible = false;
			this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
			this.toolStripButton2.Click += new EventHandler(this.toolStripButton2_Click);
			this.toolStripButton3.Click += new EventHandler(this.toolStripButton3_Click);
			this.toolStripButton4.Click += new EventHandler(this.toolStripButton4_Click);
			this.toolStripButton5.Click += new EventHandler(this.toolStripButton5_Click);
			this.toolStripButton6.Click += new EventHandler(this.toolStripButton6_Click);
			this.toolStripButton7.Click += new EventHandler(this.toolStripButton7_Click);
			this.toolStripButton8.Click += new EventHandler(this.toolStripButton8_Click);
			this.toolStripButton9.Click += new EventHandler(this.toolStripButton9_Click);
			this.toolStripButton10.Click += new EventHandler(this.toolStripButton10_Click);

			this.ultraGrid1.Name = "ultraGrid1";
			this.ultraGrid1.DataSource = this.ultraDataSource1;
			this.ultraGrid1.Dock = DockStyle.Fill;
			this.ultraGrid1.DoubleClickCell += new DoubleClickCellEventHandler(this.ultraGrid1_DoubleClickCell);
			this.ultraGrid1.CellChange += new CellEventHandler(this.ultraGrid1_CellChange);
			this.ultraGrid1.CellListSelect += new CellEventHandler(this.ultraGrid1_CellListSelect);
			this.ultraGrid1.AfterCellListCloseUp += new CellEventHandler(this.ultraGrid1_AfterCellListCloseUp);
			this.ultraGrid1.ClickCellButton += new CellEventHandler(this.ultraGrid1_ClickCellButton);
			this.ultraGrid1.AfterCellUpdate += new CellEventHandler(this.ultraGrid1_AfterCellUpdate);
			this.ultraGrid1.Click += new EventHandler(this.ultraGrid1_Click);
			this.ultraGrid1.KeyPress += new KeyPressEventHandler(this.ultraGrid1_KeyPress);

			// The phone page options: the Tag of each box is its bit in Centrale.Opzioni, in the order
			// Living_Stampe prints them (bits 0-5, 13, 15, 16, 7, 8).
			Infragistics.Win.UltraWinEditors.UltraCheckEditor[] opzioni = { this.uceD1_1, this.uceD1_2, this.uceD1_4, this.uceD1_5, this.uceD1_6,
				this.uceD1_7, this.uceD1_15, this.uceD1_11, this.uceD1_12, this.uceD1_9, this.uceD1_10 };
			string[] bit = { "0", "1", "2", "3", "4", "5", "13", "15", "16", "7", "8" };
			for (int i = 0; i < opzioni.Length; i++)
			{
				opzioni[i].Tag = bit[i];
				opzioni[i].Size = new Size(260, 20);
			}
			PosizionaOpzioni(this.ultraGroupBox1, new Control[] { this.uceD1_1, this.uceD1_2, this.uceD1_4, this.uceD1_5, this.lblNSquilliRis, this.nudNSquilliRis, this.label1, this.numericUpDown1 });
			PosizionaOpzioni(this.ultraGroupBox2, new Control[] { this.uceD1_6, this.uceD1_7, this.uceD1_11, this.uceD1_12, this.uceD1_15, this.lblNRipMsg, this.nudNRipMsg, this.lblTentativi, this.nudTentativi });
			PosizionaOpzioni(this.ultraGroupBox3, new Control[] { this.uceD1_9, this.uceD1_10 });
			foreach (NumericUpDown nud in new NumericUpDown[] { this.nudNSquilliRis, this.nudNRipMsg, this.nudTentativi, this.numericUpDown1 })
			{
				nud.Minimum = 0;
				nud.Maximum = 255;
			}
			this.ultraGroupBox1.Size = new Size(290, 200);
			this.ultraGroupBox2.Size = new Size(290, 230);
			this.ultraGroupBox3.Size = new Size(290, 70);
			this.ultraGroupBox1.Location = new Point(5, 5);
			this.ultraGroupBox2.Location = new Point(300, 5);
			this.ultraGroupBox3.Location = new Point(595, 5);
			this.panel2.Controls.AddRange(new Control[] { this.ultraGroupBox1, this.ultraGroupBox2, this.ultraGroupBox3 });
			this.panel2.Dock = DockStyle.Bottom;
			this.panel2.Height = 240;
			// The icon of the selected arming mode is drawn here (panel4_Paint, page 2).
			this.panel3.Dock = DockStyle.Bottom;
			this.panel3.Height = 6 * general.MAX_NUM_RIGHE + 2;
			this.panel3.Paint += new PaintEventHandler(this.panel4_Paint);

			// The pop-up list of the events or codes that use an output or a phone number.
			this.pictureBox1.Image = DisegnaIcona(Color.Firebrick);
			this.pictureBox1.Size = new Size(16, 16);
			this.pictureBox1.Dock = DockStyle.Top;
			this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
			this.GridListaOggetti.DataSource = this.ultraDataSource2;
			this.GridListaOggetti.Dock = DockStyle.Fill;
			this.lblIndex.Dock = DockStyle.Top;
			this.pnlListaOggetti.Controls.Add(this.GridListaOggetti);
			this.pnlListaOggetti.Controls.Add(this.lblIndex);
			this.pnlListaOggetti.Controls.Add(this.pictureBox1);
			this.pnlListaOggetti.Size = new Size(460, 300);
			this.pnlListaOggetti.BorderStyle = BorderStyle.FixedSingle;
			this.pnlListaOggetti.Visible = false;

			this.contextMenuStrip2.Items.Add(this.toolStripMenuItem2);
			this.toolStripMenuItem2.Click += new EventHandler(this.toolStripMenuItem2_Click);

			this.axDirectSS1.Visible = false;
			this.axDirectSS1.AudioStop += new AxACTIVEVOICEPROJECTLib._DirectSSEvents_AudioStopEventHandler(this.axDirectSS1_AudioStop);

			this.panel1.Dock = DockStyle.Fill;
			this.panel1.Controls.Add(this.pnlListaOggetti);
			this.panel1.Controls.Add(this.ultraGrid1);
			this.panel1.Controls.Add(this.panel3);
			this.panel1.Controls.Add(this.panel2);
			this.pnlListaOggetti.BringToFront();

			this.ClientSize = new Size(1000, 700);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.axDirectSS1);
			this.Controls.Add(this.pbCopy);
			this.Controls.Add(this.pbPaste);
			this.Name = "riepilogo_generico";
			this.FormClosing += new FormClosingEventHandler(this.riepilogo_generico_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private static void PosizionaOpzioni(Control gruppo, Control[] controlli)
		{
			for (int i = 0; i < controlli.Length; i++)
			{
				// Each control gets its own row, 24 pixels apart from y = 20, so the fourth
				// control (i = 3) sits at y = 92.
				controlli[i].Location = new Point(10, 20 + 24 * i);
				gruppo.Controls.Add(controlli[i]);
			}
		}

		/// <summary>A plain 16x16 square for the toolbar and list images, which have no resource file.</summary>
		private static Bitmap DisegnaIcona(Color colore)
		{
			Bitmap b = new Bitmap(16, 16);
			using (Graphics g = Graphics.FromImage(b))
			{
				g.Clear(Color.Transparent);
				using (SolidBrush br = new SolidBrush(colore))
					g.FillRectangle(br, 2, 2, 12, 12);
			}
			return b;
		}
	}
}
