using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinStatusBar;

namespace Centrale1
{
	public partial class Cen1MainForm_p
	{
		// The grids of the "sms" and "telefono" panes: their handlers are in the form's files.
		private UltraGrid ugSms;
		private UltraGrid ugFunzNumTel;
		private Panel panel5;

		/// <summary>
		/// Creates the controls, the data sources and the ten dock panes (keys messvoc, sms,
		/// parametri, uscite, telefono, eventi, evprog, agenda, codici, logger), and wires the
		/// handlers. The grids' columns are built by InizializzaLayout, the texts by ImpostaLingua.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.SuspendLayout();

			// Image list: the images (a missing .resx) are blank placeholders; indexes 0-19 are used.
			this.imageList1 = new ImageList(this.components);
			this.imageList1.ImageSize = new Size(16, 16);
			for (int i = 0; i < 20; i++) this.imageList1.Images.Add(new Bitmap(16, 16));

			// Data sources
			this.udSms = new UltraDataSource();
			this.udSms.Band.Columns.Add("progr");
			this.udSms.Band.Columns.Add("descr", typeof(string));
			this.udSms.Band.Columns.Add("messaggio", typeof(string));
			this.udMessVoc = new UltraDataSource();
			this.udMessVoc.Band.Columns.Add("progr");
			this.udMessVoc.Band.Columns.Add("descr", typeof(string));
			this.udParametri = new UltraDataSource();
			this.udUscite = new UltraDataSource();
			this.udNumTel = new UltraDataSource();
			this.udFunzNumTel = new UltraDataSource();
			this.udEventi = new UltraDataSource();
			this.udEventi.Band.Key = "evento";

			// Grids
			this.ugMessVoc = new UltraGrid { Name = "ugMessVoc", Dock = DockStyle.Fill };
			this.ugSms = new UltraGrid { Name = "ugSms", Dock = DockStyle.Fill };
			this.ugParametri = new UltraGrid { Name = "ugParametri", Dock = DockStyle.Fill };
			this.ugUscite = new UltraGrid { Name = "ugUscite", Dock = DockStyle.Fill };
			this.ugFunzNumTel = new UltraGrid { Name = "ugFunzNumTel", Dock = DockStyle.Fill };
			this.ugEventi = new UltraGrid { Name = "ugEventi", Dock = DockStyle.Fill };
			this.ugNumTel = new UltraGrid { Name = "ugNumTel", Dock = DockStyle.Fill };
			this.ugLogger = new UltraGrid { Name = "ugLogger", Dock = DockStyle.Fill };
			this.ugMessVoc.DataSource = this.udMessVoc;
			this.ugSms.DataSource = this.udSms;
			this.ugParametri.DataSource = this.udParametri;
			this.ugUscite.DataSource = this.udUscite;
			this.ugFunzNumTel.DataSource = this.udFunzNumTel;
			this.ugEventi.DataSource = this.udEventi;
			this.ugNumTel.DataSource = this.udNumTel;

			// Pane containers
			this.panel1 = new Panel { Name = "panel1", Dock = DockStyle.Fill };		// uscite
			this.panel3 = new Panel { Name = "panel3", Dock = DockStyle.Fill };		// messvoc
			this.panel4 = new Panel { Name = "panel4", Dock = DockStyle.Fill };		// sms
			this.panel5 = new Panel { Name = "panel5", Dock = DockStyle.Fill };		// telefono
			this.panel6 = new Panel { Name = "panel6", Dock = DockStyle.Fill };		// agenda
			this.panel7 = new Panel { Name = "panel7", Dock = DockStyle.Fill };		// eventi
			this.panel8 = new Panel { Name = "panel8", Dock = DockStyle.Fill };		// evprog
			this.panel9 = new Panel { Name = "panel9", Dock = DockStyle.Fill };		// codici
			this.pnl_logger = new Panel { Name = "pnl_logger", Dock = DockStyle.Fill };	// logger
			this.ultraGroupBox1 = new UltraGroupBox { Dock = DockStyle.Fill };		// parametri
			this.ultraExpandableGroupBoxPanel1 = new UltraExpandableGroupBoxPanel();
			this.ultraExpandableGroupBoxPanel2 = new UltraExpandableGroupBoxPanel();
			this.ultraExpandableGroupBoxPanel3 = new UltraExpandableGroupBoxPanel();
			this.panel1.Controls.Add(this.ugUscite);
			this.panel3.Controls.Add(this.ugMessVoc);
			this.panel4.Controls.Add(this.ugSms);
			this.panel5.Controls.Add(this.ugFunzNumTel);
			this.panel6.Controls.Add(this.ugNumTel);

			// Parametri: the grid and the speaker volume
			this.pnlVolume = new Panel { Dock = DockStyle.Bottom, Height = 110 };
			this.gbVolume = new UltraGroupBox { Dock = DockStyle.Fill };
			this.ultraLabel1 = new UltraLabel { Location = new Point(10, 22), Size = new Size(120, 20) };
			this.ultraLabel2 = new UltraLabel { Location = new Point(10, 62), Size = new Size(120, 20) };
			this.trackBar1 = new TrackBar { Location = new Point(140, 15), Size = new Size(200, 40), Minimum = 1, Maximum = 9 };
			this.trackBar2 = new TrackBar { Location = new Point(140, 55), Size = new Size(200, 40), Minimum = 1, Maximum = 9 };
			this.ultraButton1 = new UltraButton { Location = new Point(360, 40), Size = new Size(100, 26) };
			this.label1 = new Label(); this.label3 = new Label(); this.label4 = new Label();
			this.label5 = new Label(); this.label6 = new Label(); this.label7 = new Label();
			this.gbVolume.Controls.AddRange(new Control[] { this.ultraLabel1, this.ultraLabel2, this.trackBar1, this.trackBar2, this.ultraButton1 });
			this.pnlVolume.Controls.Add(this.gbVolume);
			this.ultraGroupBox1.Controls.Add(this.ugParametri);
			this.ultraGroupBox1.Controls.Add(this.pnlVolume);

			// Eventi: toolbar and matrix
			this.toolStrip1 = new ToolStrip();
			this.tbpulisci = new ToolStripButton();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.tbcid = new ToolStripButton();
			this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tbpulisci, this.toolStripSeparator1, this.tbcid });
			this.panel7.Controls.Add(this.ugEventi);
			this.panel7.Controls.Add(this.toolStrip1);

			// Evprog: test event, period, maintenance, SIM expiry
			this.grpEvPer = new UltraGroupBox { Location = new Point(10, 10), Size = new Size(420, 90) };
			this.lbEvTest = new Label { Location = new Point(10, 25), Size = new Size(150, 20) };
			this.ultraDateTimeEditor1 = new UltraDateTimeEditor { Location = new Point(170, 22), Size = new Size(200, 22) };
			this.lbPeriodo = new Label { Location = new Point(10, 55), Size = new Size(150, 20) };
			this.tbPeriodo = new UltraNumericEditor { Location = new Point(170, 52), Size = new Size(80, 22), MinValue = 1, MaxValue = 9999 };
			this.grpEvPer.Controls.AddRange(new Control[] { this.lbEvTest, this.ultraDateTimeEditor1, this.lbPeriodo, this.tbPeriodo });
			this.grpEvMan = new UltraGroupBox { Location = new Point(10, 110), Size = new Size(420, 60) };
			this.lbDataOraEvMan = new Label { Location = new Point(10, 25), Size = new Size(150, 20) };
			this.ultraDateTimeEditor2 = new UltraDateTimeEditor { Location = new Point(170, 22), Size = new Size(200, 22) };
			this.grpEvMan.Controls.AddRange(new Control[] { this.lbDataOraEvMan, this.ultraDateTimeEditor2 });
			this.grpEvScaSim = new UltraGroupBox { Location = new Point(10, 180), Size = new Size(420, 60) };
			this.lbDataOraEvScaSim = new Label { Location = new Point(10, 25), Size = new Size(150, 20) };
			this.ultraDateTimeEditor3 = new UltraDateTimeEditor { Location = new Point(170, 22), Size = new Size(200, 22) };
			this.grpEvScaSim.Controls.AddRange(new Control[] { this.lbDataOraEvScaSim, this.ultraDateTimeEditor3 });
			this.btInit = new Button { Location = new Point(10, 250), Size = new Size(200, 28) };
			this.panel8.Controls.AddRange(new Control[] { this.grpEvPer, this.grpEvMan, this.grpEvScaSim, this.btInit });

			// Codici: access codes, installer code change, user code change, Contact ID user code
			this.grpcodiciacc = new UltraGroupBox { Location = new Point(10, 10), Size = new Size(440, 80) };
			this.ugCodeaccesso = new UltraGroupBox { Dock = DockStyle.Fill };
			this.lbCodinst = new Label { Location = new Point(10, 20), Size = new Size(150, 20) };
			this.edcodinst = new MaskedTextBox { Location = new Point(170, 18), Size = new Size(80, 22), Mask = "999999", PromptChar = ' ' };
			this.lbCodute = new Label { Location = new Point(10, 48), Size = new Size(150, 20) };
			this.edcodute = new MaskedTextBox { Location = new Point(170, 46), Size = new Size(80, 22), Mask = "999999", PromptChar = ' ' };
			this.ugCodeaccesso.Controls.AddRange(new Control[] { this.lbCodinst, this.edcodinst, this.lbCodute, this.edcodute });
			this.grpcodiciacc.Controls.Add(this.ugCodeaccesso);
			this.grpCodinst = new UltraGroupBox { Location = new Point(10, 100), Size = new Size(440, 150) };
			this.lbNew1 = new Label { Location = new Point(10, 20), Size = new Size(150, 20) };
			// No PasswordChar: with one, Mono's MaskedTextBox gives its TextChanged handlers the starred text.
			this.ednewcodinst = new MaskedTextBox { Location = new Point(170, 18), Size = new Size(80, 22), Mask = "999999", PromptChar = ' ' };
			this.lbNew2 = new Label { Location = new Point(10, 46), Size = new Size(150, 20) };
			this.ednewcodinst2 = new MaskedTextBox { Location = new Point(170, 44), Size = new Size(80, 22), Mask = "999999", PromptChar = ' ' };
			this.btncambiacodice = new Button { Location = new Point(270, 30), Size = new Size(150, 26), Enabled = false };
			this.lbNewUte1 = new Label { Location = new Point(10, 86), Size = new Size(150, 20) };
			this.edNewCodUte = new MaskedTextBox { Location = new Point(170, 84), Size = new Size(80, 22), Mask = "999999", PromptChar = ' ' };
			this.lbNewUte2 = new Label { Location = new Point(10, 112), Size = new Size(150, 20) };
			this.edNewCodUte2 = new MaskedTextBox { Location = new Point(170, 110), Size = new Size(80, 22), Mask = "999999", PromptChar = ' ' };
			this.btncambiacodiceutente = new Button { Location = new Point(270, 96), Size = new Size(150, 26), Enabled = false };
			this.grpCodinst.Controls.AddRange(new Control[] { this.lbNew1, this.ednewcodinst, this.lbNew2, this.ednewcodinst2, this.btncambiacodice,
				this.lbNewUte1, this.edNewCodUte, this.lbNewUte2, this.edNewCodUte2, this.btncambiacodiceutente });
			this.ugContactID = new UltraGroupBox { Location = new Point(10, 260), Size = new Size(440, 55) };
			this.lbCIDUte = new Label { Location = new Point(10, 22), Size = new Size(150, 20) };
			this.edCodice = new MaskedTextBox { Location = new Point(170, 20), Size = new Size(80, 22), Mask = "AAAA", PromptChar = ' ' };
			this.ugContactID.Controls.AddRange(new Control[] { this.lbCIDUte, this.edCodice });
			this.panel9.Controls.AddRange(new Control[] { this.grpcodiciacc, this.grpCodinst, this.ugContactID });

			// Logger: toolbar and list
			this.toolStrip2 = new ToolStrip();
			this.toolStripButton1 = new ToolStripButton();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.tbLeggiLogger = new ToolStripButton();
			this.tbSaveLogger = new ToolStripButton();
			this.toolStripSeparator3 = new ToolStripSeparator();
			this.tbPrintLogger = new ToolStripButton();
			this.toolStrip2.Items.AddRange(new ToolStripItem[] { this.toolStripButton1, this.toolStripSeparator2, this.tbLeggiLogger, this.tbSaveLogger, this.toolStripSeparator3, this.tbPrintLogger });
			this.pnl_logger.Controls.Add(this.ugLogger);
			this.pnl_logger.Controls.Add(this.toolStrip2);

			// Status bar: panel 1 is the progress bar of the serial operations
			this.ultraStatusBar1 = new UltraStatusBar { Dock = DockStyle.Bottom };
			this.ultraStatusBar1.Items.AddRange(new ToolStripItem[] { new UltraStatusPanel(), new UltraStatusPanel() });

			// Dock panes
			this.ultraDockManager1 = new UltraDockManager(this.components);
			this.ultraDockManager1.ControlPanes.Add(new DockableControlPane("messvoc", this.panel3));
			this.ultraDockManager1.ControlPanes.Add(new DockableControlPane("sms", this.panel4));
			this.ultraDockManager1.ControlPanes.Add(new DockableControlPane("parametri", this.ultraGroupBox1));
			this.ultraDockManager1.ControlPanes.Add(new DockableControlPane("uscite", this.panel1));
			this.ultraDockManager1.ControlPanes.Add(new DockableControlPane("telefono", this.panel5));
			this.ultraDockManager1.ControlPanes.Add(new DockableControlPane("eventi", this.panel7));
			this.ultraDockManager1.ControlPanes.Add(new DockableControlPane("evprog", this.panel8));
			this.ultraDockManager1.ControlPanes.Add(new DockableControlPane("agenda", this.panel6));
			this.ultraDockManager1.ControlPanes.Add(new DockableControlPane("codici", this.panel9));
			this.ultraDockManager1.ControlPanes.Add(new DockableControlPane("logger", this.pnl_logger));
			this.ultraDockManager1.HostControl = this;

			// Handlers
			this.Load += new EventHandler(this.Cen1MainForm_Load);
			this.Shown += new EventHandler(this.Cen1MainForm_Shown);
			this.Layout += new LayoutEventHandler(this.Cen1MainForm_Layout);
			this.SizeChanged += new EventHandler(this.Cen1MainForm_SizeChanged);
			this.ultraDockManager1.BeforeToggleDockState += new CancelablePaneEventHandler(this.ultraDockManager1_BeforeToggleDockState);
			this.panel1.Leave += new EventHandler(this.panel1_Leave);
			this.panel5.Leave += new EventHandler(this.panel5_Leave);
			this.panel7.Leave += new EventHandler(this.panel7_Leave);
			this.panel8.Leave += new EventHandler(this.panel8_Leave);
			this.panel9.Leave += new EventHandler(this.panel9_Leave);
			this.ugMessVoc.Leave += new EventHandler(this.ugMessVoc_Leave);
			this.ugParametri.Leave += new EventHandler(this.ugParametri_Leave);
			this.ugParametri.KeyPress += new KeyPressEventHandler(this.ugParametri_KeyPress);
			this.ugNumTel.Leave += new EventHandler(this.ugNumTel_Leave);
			this.ugNumTel.CellChange += new CellEventHandler(this.ugNumTel_CellChange);
			this.ugNumTel.KeyPress += new KeyPressEventHandler(this.ugNumTel_KeyPress);
			this.ugSms.Leave += new EventHandler(this.ugSms_Leave);
			this.ugSms.BeforeCellActivate += new CancelableCellEventHandler(this.ugSms_BeforeCellActivate);
			this.ugSms.CellChange += new CellEventHandler(this.ugSms_CellChange);
			this.ugSms.InitializeRow += new InitializeRowEventHandler(this.ugSms_InitializeRow);
			this.ugSms.KeyPress += new KeyPressEventHandler(this.ugSms_KeyPress);
			this.ugSms.MouseClick += new MouseEventHandler(this.ugSms_MouseClick);
			this.ugFunzNumTel.CellChange += new CellEventHandler(this.ugFunzNumTel_CellChange);
			this.ugFunzNumTel.Click += new EventHandler(this.ugFunzNumTel_Click);
			this.ugFunzNumTel.InitializeLayout += new InitializeLayoutEventHandler(this.ugFunzNumTel_InitializeLayout);
			this.ugFunzNumTel.KeyPress += new KeyPressEventHandler(this.ugFunzNumTel_KeyPress);
			this.ugUscite.BeforeCellListDropDown += new CancelableCellEventHandler(this.ugUscite_BeforeCellListDropDown);
			this.ugUscite.CellChange += new CellEventHandler(this.ugUscite_CellChange);
			this.ugUscite.CellDataError += new CellDataErrorEventHandler(this.ugUscite_CellDataError);
			this.ugUscite.CellListSelect += new CellEventHandler(this.ugUscite_CellListSelect);
			this.ugUscite.ClickCellButton += new CellEventHandler(this.ugUscite_ClickCellButton);
			this.ugUscite.DoubleClickCell += new DoubleClickCellEventHandler(this.ugUscite_DoubleClickCell);
			this.ugUscite.DoubleClickHeader += new DoubleClickHeaderEventHandler(this.ugUscite_DoubleClickHeader);
			this.ugUscite.KeyPress += new KeyPressEventHandler(this.ugUscite_KeyPress);
			this.ugEventi.BeforeCellListDropDown += new CancelableCellEventHandler(this.ugEventi_BeforeCellListDropDown);
			this.ugEventi.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.ugEventi_BeforeEnterEditMode);
			this.ugEventi.BeforePerformAction += new BeforeUltraGridPerformActionEventHandler(this.ugEventi_BeforePerformAction);
			this.ugEventi.CellChange += new CellEventHandler(this.ugEventi_CellChange);
			this.ugEventi.DoubleClickCell += new DoubleClickCellEventHandler(this.ugEventi_DoubleClickCell);
			this.ugEventi.DoubleClickHeader += new DoubleClickHeaderEventHandler(this.ugEventi_DoubleClickHeader);
			this.ugEventi.KeyPress += new KeyPressEventHandler(this.ugEventi_KeyPress);
			this.ugLogger.KeyPress += new KeyPressEventHandler(this.ugLogger_KeyPress);
			this.tbpulisci.Click += new EventHandler(this.tbpulisci_Click);
			this.tbcid.Click += new EventHandler(this.tbcid_Click);
			this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
			this.tbLeggiLogger.Click += new EventHandler(this.LeggiDataLogger);
			this.tbSaveLogger.Click += new EventHandler(this.ScriviDataLogger);
			this.tbPrintLogger.Click += new EventHandler(this.tbPrintLogger_Click);
			this.btInit.Click += new EventHandler(this.btInit_Click);
			this.btncambiacodice.Click += new EventHandler(this.btncambiacodice_Click);
			this.btncambiacodiceutente.Click += new EventHandler(this.btncambiacodiceutente_Click);
			this.ednewcodinst.TextChanged += new EventHandler(this.ednewcodinst2_TextChanged);
			this.ednewcodinst2.TextChanged += new EventHandler(this.ednewcodinst2_TextChanged);
			this.edNewCodUte.TextChanged += new EventHandler(this.edNewCodUte2_TextChanged);
			this.edNewCodUte2.TextChanged += new EventHandler(this.edNewCodUte2_TextChanged);
			this.edCodice.KeyPress += new KeyPressEventHandler(this.edCodice_KeyPress);
			this.ultraButton1.Click += new EventHandler(this.ultraButton1_Click);

			this.ClientSize = new Size(1000, 700);
			this.Controls.Add(this.ultraStatusBar1);
			this.Name = "Cen1MainForm_p";
			this.ResumeLayout(false);
		}
	}
}
