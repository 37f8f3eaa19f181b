/*
 * Builds formMain's controls in code: a device tree docked on the left, a two-tab control whose
 * first page stacks three device grids and whose second page holds mainPanel, a bottom progress
 * strip and a top toolbar. The handlers wired here that live in this part share one pattern.
 * SalvaEditor and the paste item call ultraTree1_AfterSelect again to close and reopen the
 * selected node's editor. The toolbar buttons open modal dialogs on the shared _RAM_Globale and
 * then dispose them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Centrale2
{
	/// <summary>
	/// The designer part of formMain that the other files use: the tree (root node 0, then the nodes
	/// aggiungiDatiDefault adds), the tab control whose Tabs[1] (PROGRAM_MODE) hosts the editors in
	/// mainPanel, the device grids, the toolbar and the context menus, with their handlers; and the
	/// handlers the context menu and the toolbar name and no file held.
	/// </summary>
	public partial class formMain
	{
		/// <summary>Grid the current drag started from: 0 keypads, 1 readers, 2 expanders, 255 none.</summary>
		byte Compo_Sel = 255;

		/// <summary>
		/// Their Text is passed to Living_read_write as the dialog caption.
		/// </summary>
		private ToolStripButton toolStripButton5;
		private ToolStripButton toolStripButton6;

		/// <summary>
		/// Docking follows the reverse of the order in which controls are added. toolStrip1 is
		/// added last, so it takes the top first, then progressPanel the bottom and the tree box
		/// the left, and tabControl1 fills what remains. In the same way ultraGroupBox1 is added
		/// last and sits above ultraGroupBox2.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolStrip1 = new ToolStrip();
			this.toolStrip2 = new ToolStrip();
			this.toolStripButton1 = new ToolStripButton();
			this.toolStripButton2 = new ToolStripButton();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.toolStripButton3 = new ToolStripButton();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.toolStripButton4 = new ToolStripButton();
			this.toolStripButton5 = new ToolStripButton();
			this.toolStripButton6 = new ToolStripButton();
			this.toolStripSeparator4 = new ToolStripSeparator();
			this.toolStripProgressBar1 = new ToolStripProgressBar();
			this.ultraExpandableGroupBox1 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.ultraTree1 = new Infragistics.Win.UltraWinTree.UltraTree();
			this.tabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
			this.udTast = new Infragistics.Win.UltraWinDataSource.UltraDataSource();
			this.udProxi = new Infragistics.Win.UltraWinDataSource.UltraDataSource();
			this.udEspa = new Infragistics.Win.UltraWinDataSource.UltraDataSource();
			this.ugTast = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ugProxi = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ugEspa = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.mainPanel = new Panel();
			this.progressPanel = new Panel();
			this.ProgressBar0 = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
			this.progressBar1 = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
			this.imageList1 = new ImageList(this.components);
			this.imageList2 = new ImageList(this.components);
			this.contextMenuStrip1 = new ContextMenuStrip(this.components);
			this.toolStripMenuItem1 = new ToolStripMenuItem();
			this.toolStripTextBox1 = new ToolStripTextBox();
			this.contextMenuStrip2 = new ContextMenuStrip(this.components);
			this.toolStripMenuItem2 = new ToolStripMenuItem();
			this.pbCopy = new PictureBox();
			this.pbPaste = new PictureBox();
			this.pbAnnulla = new PictureBox();
			this.ultraTextEditor1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			((ISupportInitialize)(this.ultraExpandableGroupBox1)).BeginInit();
			((ISupportInitialize)(this.ultraTree1)).BeginInit();
			((ISupportInitialize)(this.tabControl1)).BeginInit();
			((ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			((ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
			((ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
			((ISupportInitialize)(this.udTast)).BeginInit();
			((ISupportInitialize)(this.udProxi)).BeginInit();
			((ISupportInitialize)(this.udEspa)).BeginInit();
			((ISupportInitialize)(this.ugTast)).BeginInit();
			((ISupportInitialize)(this.ugProxi)).BeginInit();
			((ISupportInitialize)(this.ugEspa)).BeginInit();
			this.SuspendLayout();

			// imageList1 / imageList2: index 1 keypad, 2 reader, 3 expander (blank placeholders)
			this.imageList1.ImageSize = new Size(16, 16);
			this.imageList2.ImageSize = new Size(16, 16);
			for (int i = 0; i < 4; i++)
			{
				this.imageList1.Images.Add(new Bitmap(16, 16));
				this.imageList2.Images.Add(new Bitmap(16, 16));
			}
			this.pbCopy.Image = new Bitmap(16, 16);
			this.pbPaste.Image = new Bitmap(16, 16);
			this.pbAnnulla.Image = new Bitmap(16, 16);
			this.pbCopy.Visible = false;
			this.pbPaste.Visible = false;
			this.pbAnnulla.Visible = false;
			this.ultraTextEditor1.Visible = false;

			// toolStrip1: read and write the devices, logger, modem call, read and write the whole programming
			this.toolStrip1.Items.AddRange(new ToolStripItem[] {
				this.toolStripButton1, this.toolStripButton2, this.toolStripSeparator1, this.toolStripButton3,
				this.toolStripSeparator2, this.toolStripButton4, this.toolStripButton5, this.toolStripButton6,
				this.toolStripSeparator4, this.toolStripProgressBar1});
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Dock = DockStyle.Top;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Text = "R";
			this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
			this.toolStripButton2.Name = "toolStripButton2";
			this.toolStripButton2.Text = "W";
			this.toolStripButton2.Click += new EventHandler(this.toolStripButton2_Click);
			this.toolStripButton3.Name = "toolStripButton3";
			this.toolStripButton3.Text = "Logger";
			this.toolStripButton3.Click += new EventHandler(this.toolStripButton3_Click);
			this.toolStripButton4.Name = "toolStripButton4";
			this.toolStripButton4.Click += new EventHandler(this.toolStripButton4_Click);
			this.toolStripButton5.Name = "toolStripButton5";
			this.toolStripButton5.Click += new EventHandler(this.toolStripButton5_Click);
			this.toolStripButton6.Name = "toolStripButton6";
			this.toolStripButton6.Click += new EventHandler(this.toolStripButton6_Click);
			this.toolStripProgressBar1.Name = "toolStripProgressBar1";
			this.toolStripProgressBar1.Visible = false;
			this.toolStrip2.Name = "toolStrip2";
			this.toolStrip2.Visible = false;

			// ultraTree1: root node 0 (keypads); aggiungiDatiDefault adds the others
			this.ultraTree1.Name = "ultraTree1";
			this.ultraTree1.Dock = DockStyle.Fill;
			this.ultraTree1.AllowDrop = true;
			this.ultraTree1.Nodes.Add(new Infragistics.Win.UltraWinTree.UltraTreeNode());
			this.ultraTree1.AfterSelect += this.ultraTree1_AfterSelect;
			this.ultraTree1.BeforeSelect += this.ultraTree1_BeforeSelect;
			this.ultraTree1.DragDrop += new DragEventHandler(this.ultraTree1_DragDrop);
			this.ultraTree1.DragEnter += new DragEventHandler(this.ultraTree1_DragEnter);
			this.ultraTree1.DragOver += new DragEventHandler(this.ultraTree1_DragOver);
			this.ultraTree1.KeyDown += new KeyEventHandler(this.ultraTree1_KeyDown);
			this.ultraTree1.MouseClick += this.ultraTree1_Click;
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraTree1);
			this.ultraExpandableGroupBoxPanel1.Dock = DockStyle.Fill;
			this.ultraExpandableGroupBox1.Controls.Add(this.ultraExpandableGroupBoxPanel1);
			this.ultraExpandableGroupBox1.Dock = DockStyle.Left;
			this.ultraExpandableGroupBox1.Expanded = true;
			this.ultraExpandableGroupBox1.ExpandedSize = new Size(280, 600);
			this.ultraExpandableGroupBox1.Size = new Size(280, 600);
			this.ultraExpandableGroupBox1.Name = "ultraExpandableGroupBox1";

			// the device grids: image, description, 1-based number (column 2, hidden)
			SetupGriglia(this.udTast, this.ugTast, this.ultraGroupBox1, "ugTast");
			SetupGriglia(this.udProxi, this.ugProxi, this.ultraGroupBox2, "ugProxi");
			SetupGriglia(this.udEspa, this.ugEspa, this.ultraGroupBox3, "ugEspa");
			this.ugTast.SelectionDrag += new CancelEventHandler(this.ugTast_SelectionDrag);
			this.ugProxi.SelectionDrag += new CancelEventHandler(this.ugProxi_SelectionDrag);
			this.ugEspa.SelectionDrag += new CancelEventHandler(this.ugEspa_SelectionDrag);
			this.ultraGroupBox3.Dock = DockStyle.Fill;
			this.ultraGroupBox2.Dock = DockStyle.Top;
			this.ultraGroupBox2.Height = 200;
			this.ultraGroupBox1.Dock = DockStyle.Top;
			this.ultraGroupBox1.Height = 200;
			this.ultraTabPageControl1.Controls.Add(this.ultraGroupBox3);
			this.ultraTabPageControl1.Controls.Add(this.ultraGroupBox2);
			this.ultraTabPageControl1.Controls.Add(this.ultraGroupBox1);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";

			// Tabs[1]: program mode, the editors open in mainPanel
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.Dock = DockStyle.Fill;
			this.mainPanel.AutoScroll = true;
			this.ultraTabPageControl2.Controls.Add(this.mainPanel);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";

			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab2.TabPage = this.ultraTabPageControl2;
			this.tabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
			this.tabControl1.Controls.Add(this.ultraTabPageControl1);
			this.tabControl1.Controls.Add(this.ultraTabPageControl2);
			this.tabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.tabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] { ultraTab1, ultraTab2 });
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.Dock = DockStyle.Fill;
			this.tabControl1.SelectedTabChanging += this.tabControl1_SelectedTabChanging;
			this.tabControl1.SelectedTabChanged += this.tabControl1_SelectedTabChanged;

			// progress bars
			this.ProgressBar0.Name = "ProgressBar0";
			this.ProgressBar0.Dock = DockStyle.Fill;
			this.ProgressBar0.Visible = false;
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Dock = DockStyle.Right;
			this.progressBar1.Width = 200;
			this.progressBar1.Visible = false;
			this.progressPanel.Controls.Add(this.ProgressBar0);
			this.progressPanel.Controls.Add(this.progressBar1);
			this.progressPanel.Dock = DockStyle.Bottom;
			this.progressPanel.Height = 20;
			this.progressPanel.Name = "progressPanel";

			// context menus: contextMenuStrip1 never opens (contextMenuStrip1_Opening), contextMenuStrip2 is
			// built by ConfiguraContextMenu on a right click of the tree
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Click += new EventHandler(this.toolStripMenuItem1_Click);
			this.toolStripTextBox1.Name = "toolStripTextBox1";
			this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItem1, this.toolStripTextBox1 });
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Opening += new CancelEventHandler(this.contextMenuStrip1_Opening);
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Click += new EventHandler(this.toolStripMenuItem2_Click);
			this.contextMenuStrip2.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItem2 });
			this.contextMenuStrip2.Name = "contextMenuStrip2";

			// formMain
			this.ClientSize = new Size(1000, 680);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.ultraExpandableGroupBox1);
			this.Controls.Add(this.progressPanel);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.pbCopy);
			this.Controls.Add(this.pbPaste);
			this.Controls.Add(this.pbAnnulla);
			this.Controls.Add(this.ultraTextEditor1);
			this.Name = "formMain";
			this.Text = "formMain";
			this.Load += new EventHandler(this.formMain_Load);
			((ISupportInitialize)(this.ultraExpandableGroupBox1)).EndInit();
			((ISupportInitialize)(this.ultraTree1)).EndInit();
			((ISupportInitialize)(this.tabControl1)).EndInit();
			((ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			((ISupportInitialize)(this.ultraGroupBox2)).EndInit();
			((ISupportInitialize)(this.ultraGroupBox3)).EndInit();
			((ISupportInitialize)(this.udTast)).EndInit();
			((ISupportInitialize)(this.udProxi)).EndInit();
			((ISupportInitialize)(this.udEspa)).EndInit();
			((ISupportInitialize)(this.ugTast)).EndInit();
			((ISupportInitialize)(this.ugProxi)).EndInit();
			((ISupportInitialize)(this.ugEspa)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// The column order fixes the indexes: 0 image, 1 description, 2 number.
		/// </summary>
		private void SetupGriglia(Infragistics.Win.UltraWinDataSource.UltraDataSource dati, Infragistics.Win.UltraWinGrid.UltraGrid griglia,
			Infragistics.Win.Misc.UltraGroupBox gruppo, string nome)
		{
			dati.Band.Columns.Add("immagine", typeof(Image));
			dati.Band.Columns.Add("descrizione", typeof(string));
			dati.Band.Columns.Add("numero", typeof(int));
			griglia.DataSource = dati;
			griglia.Name = nome;
			griglia.Dock = DockStyle.Fill;
			gruppo.Controls.Add(griglia);
		}

		/// <summary>
		/// Keeps the screen of the editor shown in mainPanel in the RAM, as the editor does when it
		/// closes (Soluzione > Salva): AfterSelect closes it and opens the selected node's editor again.
		/// </summary>
		public void SalvaEditor()
		{
			// Does nothing when no editor is open or no node is selected.
			if (mainPanel.Controls.Count > 0 && ultraTree1.SelectedNodes.Count > 0)
				ultraTree1_AfterSelect(ultraTree1, new Infragistics.Win.UltraWinTree.SelectEventArgs(ultraTree1.SelectedNodes));
		}

		/// <summary>
		/// Paste: copies the item of the copy key onto the item of the paste key, both of one kind
		/// (IsCompatibile offers the item only then), with the Copia* helpers. The editor shown
		/// closes first, keeping its screen in the RAM, so that its old fields don't overwrite the
		/// pasted values; it is then opened again with them.
		/// </summary>
		private void toolStripMenuItem2_Click(object sender, EventArgs e)
		{
			// IsCompatibile is checked again here, before any RAM array is written.
			if (!IsCompatibile())
				return;
			// The editor is closed while it is still a child of mainPanel, so its closing code
			// stores its fields before the panel is cleared.
			if (mainPanel.Controls.Count > 0)
				((Form)mainPanel.Controls[0]).Close();
			mainPanel.Controls.Clear();
			int da = trovaDispositivo1(sKeyCopy);
			int a = trovaDispositivo1(sKeyPaste);
			// The first chiavi entry contained in sKeyPaste picks the array. A key that matches
			// none leaves the RAM unchanged, but the editor is still reopened.
			if (sKeyPaste.Contains(chiavi[1]))
				CopiaArea(_RAM_Globale.Aree[da], ref _RAM_Globale.Aree[a]);
			else if (sKeyPaste.Contains(chiavi[2]))
				CopiaModIns(_RAM_Globale.ModoIns[da], ref _RAM_Globale.ModoIns[a]);
			else if (sKeyPaste.Contains(chiavi[4]))
				CopiaCodici(_RAM_Globale.Codici[da], ref _RAM_Globale.Codici[a]);
			else if (sKeyPaste.Contains(chiavi[5]))
				CopiaChiavi(_RAM_Globale.Chiavi[da], ref _RAM_Globale.Chiavi[a]);
			else if (sKeyPaste.Contains(chiavi[6]))
				CopiaTimer(_RAM_Globale.Timers[da], ref _RAM_Globale.Timers[a]);
			else if (sKeyPaste.Contains(chiavi[7]))
			{
				// Events are indexed as group lower bound plus position, and the upper bound u is
				// discarded. For example, lower bound 10 and da 2 copy from eventi[12].
				short lDa = 0, lA = 0, u = 0;
				DeterminaLUBound(trovaDettagli(sKeyCopy), ref lDa, ref u);
				DeterminaLUBound(trovaDettagli(sKeyPaste), ref lA, ref u);
				CopiaEvento(_RAM_Globale.eventi[lDa + da], ref _RAM_Globale.eventi[lA + a]);
			}
			else if (sKeyPaste.Contains(chiavi[8]))
				CopiaTelefono(_RAM_Globale.NumeriTel[da], ref _RAM_Globale.NumeriTel[a]);
			else if (sKeyPaste.Contains(chiavi[14]))
				CopiaTastiera(_RAM_Globale.tastiere[da], ref _RAM_Globale.tastiere[a]);
			else if (sKeyPaste.Contains(chiavi[15]))
				CopiaProxi(_RAM_Globale.proxi[da], ref _RAM_Globale.proxi[a]);
			if (ultraTree1.SelectedNodes.Count > 0)
				ultraTree1_AfterSelect(ultraTree1, new Infragistics.Win.UltraWinTree.SelectEventArgs(ultraTree1.SelectedNodes));
		}

		/// <summary>
		/// Undo of a device node (keypad, reader, expander): takes the device out of the
		/// configuration, as the Delete key does, and puts it back in its grid.
		/// </summary>
		private void toolStripMenuItem3_Click(object sender, EventArgs e)
		{
			// Acts only when the selected node is the one that was just pasted.
			if (ultraTree1.SelectedNodes.Count > 0 && ultraTree1.SelectedNodes[0].Key == sKeyPaste)
				ultraTree1_KeyDown(ultraTree1, new KeyEventArgs(Keys.Delete));
		}

		/// <summary>Logger: opens the logger editor through its tree node.</summary>
		private void toolStripButton3_Click(object sender, EventArgs e)
		{
			// Looks through the children of root node 3 for the chiavi[9] key. Selecting that node
			// raises AfterSelect, which opens the editor; if the node is not found, nothing
			// happens.
			for (int i = 0; i < ultraTree1.Nodes[3].Nodes.Count; i++)
				if (ultraTree1.Nodes[3].Nodes[i].Key == chiavi[9])
					ultraTree1.Nodes[3].Nodes[i].Selected = true;
		}

		/// <summary>Modem call to the panel (frmConnessioneModem).</summary>
		private void toolStripButton4_Click(object sender, EventArgs e)
		{
			frmConnessioneModem modem = new frmConnessioneModem(ref _RAM_Globale, _DatiGlobali, _Cliente, ref _ActiveTab);
			modem.ShowDialog(this);
			// A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
			modem.Dispose();
		}

		/// <summary>Reads the whole programming from the panel (Living_read_write).</summary>
		private void toolStripButton5_Click(object sender, EventArgs e)
		{
			// The read and write buttons differ only in their caption and in the last argument,
			// "_carica" or "_scrivi".
			Living_read_write lettura = new Living_read_write(ref _DatiGlobali, ref _RAM_Globale, this, toolStripButton5.Text, _Cliente, "_carica");
			lettura.ShowDialog(this);
			lettura.Dispose();
		}

		/// <summary>Writes the whole programming to the panel (Living_read_write).</summary>
		private void toolStripButton6_Click(object sender, EventArgs e)
		{
			Living_read_write scrittura = new Living_read_write(ref _DatiGlobali, ref _RAM_Globale, this, toolStripButton6.Text, _Cliente, "_scrivi");
			scrittura.ShowDialog(this);
			scrittura.Dispose();
		}
	}
}
