/*
 * Builds the form's toolbar, context menu and droppable drawing panel of hidden images.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Centrale2
{
	public partial class Living_Terminali : Form
	{
		/// <summary>
		/// Layout is suspended until every control's properties are set.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Living_Terminali));
			this.pictureBox26 = new PictureBox();
			this.pictureBox27 = new PictureBox();
			this.pictureBox52 = new PictureBox();
			this.pictureBox53 = new PictureBox();
			this.pictureBox54 = new PictureBox();
			this.pictureBox55 = new PictureBox();
			this.pictureBox56 = new PictureBox();
			this.contextMenuStrip1 = new ContextMenuStrip(this.components);
			this.toolStripMenuItem2 = new ToolStripMenuItem();
			this.toolStripMenuItem1 = new ToolStripMenuItem();
			this.toolStripMenuItem3 = new ToolStripMenuItem();
			this.toolTip1 = new ToolTip(this.components);
			this.lblPlaceHolder = new Label();
			this.toolStrip1 = new ToolStrip();
			this.toolStripButton1 = new ToolStripButton();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.toolStripButton2 = new ToolStripButton();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.toolStripButton3 = new ToolStripButton();
			this.toolStripSeparator3 = new ToolStripSeparator();
			this.toolStripProgressBar1 = new ToolStripProgressBar();
			this.pnlDrawing = new Panel();
			this.pbWirelessoff = new PictureBox();
			this.PBwireless = new PictureBox();
			this.pbCopy = new PictureBox();
			this.pbTastieraD = new PictureBox();
			this.pbEspansioneD = new PictureBox();
			this.pbPaste = new PictureBox();
			this.pbCut = new PictureBox();
			this.pbDouble = new PictureBox();
			this.pbIO = new PictureBox();
			this.pbDescrizione = new PictureBox();
			this.pbElimina = new PictureBox();
			this.pbCentrale10Z = new PictureBox();
			this.pbMorsettoSELO = new PictureBox();
			this.pbMorsettoSELV = new PictureBox();
			this.pbConnessioniO = new PictureBox();
			this.pbMorsettoOFFO = new PictureBox();
			this.pbMorsettoOFFV = new PictureBox();
			this.pbConnessioniV = new PictureBox();
			this.pbBadenia = new PictureBox();
			this.pbSensore = new PictureBox();
			this.pbEspansione = new PictureBox();
			this.pbTastiera = new PictureBox();
			this.pbCentrale = new PictureBox();
			((ISupportInitialize)(this.pictureBox26)).BeginInit();
			((ISupportInitialize)(this.pictureBox27)).BeginInit();
			((ISupportInitialize)(this.pictureBox52)).BeginInit();
			((ISupportInitialize)(this.pictureBox53)).BeginInit();
			((ISupportInitialize)(this.pictureBox54)).BeginInit();
			((ISupportInitialize)(this.pictureBox55)).BeginInit();
			((ISupportInitialize)(this.pictureBox56)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.pnlDrawing.SuspendLayout();
			((ISupportInitialize)(this.pbWirelessoff)).BeginInit();
			((ISupportInitialize)(this.PBwireless)).BeginInit();
			((ISupportInitialize)(this.pbCopy)).BeginInit();
			((ISupportInitialize)(this.pbTastieraD)).BeginInit();
			((ISupportInitialize)(this.pbEspansioneD)).BeginInit();
			((ISupportInitialize)(this.pbPaste)).BeginInit();
			((ISupportInitialize)(this.pbCut)).BeginInit();
			((ISupportInitialize)(this.pbDouble)).BeginInit();
			((ISupportInitialize)(this.pbIO)).BeginInit();
			((ISupportInitialize)(this.pbDescrizione)).BeginInit();
			((ISupportInitialize)(this.pbElimina)).BeginInit();
			((ISupportInitialize)(this.pbCentrale10Z)).BeginInit();
			((ISupportInitialize)(this.pbMorsettoSELO)).BeginInit();
			((ISupportInitialize)(this.pbMorsettoSELV)).BeginInit();
			((ISupportInitialize)(this.pbConnessioniO)).BeginInit();
			((ISupportInitialize)(this.pbMorsettoOFFO)).BeginInit();
			((ISupportInitialize)(this.pbMorsettoOFFV)).BeginInit();
			((ISupportInitialize)(this.pbConnessioniV)).BeginInit();
			((ISupportInitialize)(this.pbBadenia)).BeginInit();
			((ISupportInitialize)(this.pbSensore)).BeginInit();
			((ISupportInitialize)(this.pbEspansione)).BeginInit();
			((ISupportInitialize)(this.pbTastiera)).BeginInit();
			((ISupportInitialize)(this.pbCentrale)).BeginInit();
			SuspendLayout();
			// 
			// pictureBox26
			// 
			this.pictureBox26.Image = ((Image)(resources.GetObject("pictureBox26.Image")));
			this.pictureBox26.Location = new Point(426, 739);
			this.pictureBox26.Name = "pictureBox26";
			this.pictureBox26.Size = new Size(155, 106);
			this.pictureBox26.TabIndex = 43;
			this.pictureBox26.TabStop = false;
			// 
			// pictureBox27
			// 
			this.pictureBox27.Image = ((Image)(resources.GetObject("pictureBox27.Image")));
			this.pictureBox27.Location = new Point(265, 739);
			this.pictureBox27.Name = "pictureBox27";
			this.pictureBox27.Size = new Size(155, 106);
			this.pictureBox27.TabIndex = 42;
			this.pictureBox27.TabStop = false;
			// 
			// pictureBox52
			// 
			this.pictureBox52.Image = ((Image)(resources.GetObject("pictureBox52.Image")));
			this.pictureBox52.InitialImage = null;
			this.pictureBox52.Location = new Point(865, 846);
			this.pictureBox52.Name = "pictureBox52";
			this.pictureBox52.Size = new Size(38, 37);
			this.pictureBox52.TabIndex = 74;
			this.pictureBox52.TabStop = false;
			// 
			// pictureBox53
			// 
			this.pictureBox53.Image = ((Image)(resources.GetObject("pictureBox53.Image")));
			this.pictureBox53.InitialImage = null;
			this.pictureBox53.Location = new Point(840, 880);
			this.pictureBox53.Name = "pictureBox53";
			this.pictureBox53.Size = new Size(38, 37);
			this.pictureBox53.TabIndex = 73;
			this.pictureBox53.TabStop = false;
			// 
			// pictureBox54
			// 
			this.pictureBox54.Image = ((Image)(resources.GetObject("pictureBox54.Image")));
			this.pictureBox54.InitialImage = null;
			this.pictureBox54.Location = new Point(807, 846);
			this.pictureBox54.Name = "pictureBox54";
			this.pictureBox54.Size = new Size(38, 37);
			this.pictureBox54.TabIndex = 72;
			this.pictureBox54.TabStop = false;
			// 
			// pictureBox55
			// 
			this.pictureBox55.Image = ((Image)(resources.GetObject("pictureBox55.Image")));
			this.pictureBox55.InitialImage = null;
			this.pictureBox55.Location = new Point(778, 880);
			this.pictureBox55.Name = "pictureBox55";
			this.pictureBox55.Size = new Size(38, 37);
			this.pictureBox55.TabIndex = 71;
			this.pictureBox55.TabStop = false;
			// 
			// pictureBox56
			// 
			this.pictureBox56.Image = ((Image)(resources.GetObject("pictureBox56.Image")));
			this.pictureBox56.InitialImage = null;
			this.pictureBox56.Location = new Point(746, 846);
			this.pictureBox56.Name = "pictureBox56";
			this.pictureBox56.Size = new Size(38, 37);
			this.pictureBox56.TabIndex = 70;
			this.pictureBox56.TabStop = false;
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
																								this.toolStripMenuItem2,
																								this.toolStripMenuItem1,
																								this.toolStripMenuItem3});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new Size(120, 70);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Image = ((Image)(resources.GetObject("toolStripMenuItem2.Image")));
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new Size(119, 22);
			this.toolStripMenuItem2.Text = "Input";
			this.toolStripMenuItem2.Click += new EventHandler(this.toolStripMenuItem2_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Image = ((Image)(resources.GetObject("toolStripMenuItem1.Image")));
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new Size(119, 22);
			this.toolStripMenuItem1.Text = "Output";
			this.toolStripMenuItem1.Click += new EventHandler(this.toolStripMenuItem1_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Image = ((Image)(resources.GetObject("toolStripMenuItem3.Image")));
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new Size(119, 22);
			this.toolStripMenuItem3.Text = "Elimina";
			this.toolStripMenuItem3.Click += new EventHandler(this.toolStripMenuItem3_Click);
			// 
			// toolTip1
			// 
			this.toolTip1.BackColor = Color.Yellow;
			// 
			// lblPlaceHolder
			// 
			this.lblPlaceHolder.AutoSize = true;
			this.lblPlaceHolder.Location = new Point(965, 1200);
			this.lblPlaceHolder.Name = "lblPlaceHolder";
			this.lblPlaceHolder.Size = new Size(N_TTX, 13);
			this.lblPlaceHolder.TabIndex = 75;
			this.lblPlaceHolder.Text = ".";
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new ToolStripItem[] {
																								 this.toolStripButton1,
																								 this.toolStripSeparator1,
																								 this.toolStripButton2,
																								 this.toolStripSeparator2,
																								 this.toolStripButton3,
																								 this.toolStripSeparator3,
																								 this.toolStripProgressBar1});
			this.toolStrip1.Location = new Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new Size(1011, 25);
			this.toolStrip1.TabIndex = 76;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripButton1
			// 
			this.toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripButton1.Image = ((Image)(resources.GetObject("toolStripButton1.Image")));
			this.toolStripButton1.ImageTransparentColor = Color.Magenta;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Size = new Size(23, 22);
			this.toolStripButton1.Text = "toolStripButton1";
			this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new Size(6, 25);
			// 
			// toolStripButton2
			// 
			this.toolStripButton2.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripButton2.Image = ((Image)(resources.GetObject("toolStripButton2.Image")));
			this.toolStripButton2.ImageTransparentColor = Color.Magenta;
			this.toolStripButton2.Name = "toolStripButton2";
			this.toolStripButton2.Size = new Size(23, 22);
			this.toolStripButton2.Text = "toolStripButton2";
			this.toolStripButton2.Click += new EventHandler(this.toolStripButton2_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new Size(6, 25);
			// 
			// toolStripButton3
			// 
			this.toolStripButton3.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripButton3.Image = ((Image)(resources.GetObject("toolStripButton3.Image")));
			this.toolStripButton3.ImageTransparentColor = Color.Magenta;
			this.toolStripButton3.Name = "toolStripButton3";
			this.toolStripButton3.Size = new Size(23, 22);
			this.toolStripButton3.Text = "toolStripButton3";
			this.toolStripButton3.Visible = false;
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new Size(6, 25);
			this.toolStripSeparator3.Visible = false;
			// 
			// toolStripProgressBar1
			// 
			this.toolStripProgressBar1.Name = "toolStripProgressBar1";
			this.toolStripProgressBar1.Size = new Size(200, 22);
			this.toolStripProgressBar1.Visible = false;
			// 
			// pnlDrawing
			// 
			this.pnlDrawing.AllowDrop = true;
			this.pnlDrawing.BackColor = Color.White;
			this.pnlDrawing.Controls.Add(this.pbWirelessoff);
			this.pnlDrawing.Controls.Add(this.PBwireless);
			this.pnlDrawing.Controls.Add(this.pbCopy);
			this.pnlDrawing.Controls.Add(this.pbTastieraD);
			this.pnlDrawing.Controls.Add(this.pbEspansioneD);
			this.pnlDrawing.Controls.Add(this.pbPaste);
			this.pnlDrawing.Controls.Add(this.pbCut);
			this.pnlDrawing.Controls.Add(this.pbDouble);
			this.pnlDrawing.Controls.Add(this.pbIO);
			this.pnlDrawing.Controls.Add(this.pbDescrizione);
			this.pnlDrawing.Controls.Add(this.pbElimina);
			this.pnlDrawing.Controls.Add(this.pbCentrale10Z);
			this.pnlDrawing.Controls.Add(this.pbMorsettoSELO);
			this.pnlDrawing.Controls.Add(this.pbMorsettoSELV);
			this.pnlDrawing.Controls.Add(this.pbConnessioniO);
			this.pnlDrawing.Controls.Add(this.pbMorsettoOFFO);
			this.pnlDrawing.Controls.Add(this.pbMorsettoOFFV);
			this.pnlDrawing.Controls.Add(this.pbConnessioniV);
			this.pnlDrawing.Controls.Add(this.pbBadenia);
			this.pnlDrawing.Controls.Add(this.pbSensore);
			this.pnlDrawing.Controls.Add(this.pbEspansione);
			this.pnlDrawing.Controls.Add(this.pbTastiera);
			this.pnlDrawing.Controls.Add(this.pbCentrale);
			this.pnlDrawing.Dock = DockStyle.Fill;
			this.pnlDrawing.Location = new Point(0, 25);
			this.pnlDrawing.Name = "pnlDrawing";
			this.pnlDrawing.Size = new Size(1011, 1188);
			this.pnlDrawing.TabIndex = 78;
			this.pnlDrawing.DoubleClick += new EventHandler(this.pnlDrawing_DoubleClick);
			this.pnlDrawing.Paint += new PaintEventHandler(this.pnlDrawing_Paint);
			this.pnlDrawing.MouseMove += new MouseEventHandler(this.pnlDrawing_MouseMove);
			this.pnlDrawing.Click += new EventHandler(this.pnlDrawing_Click);
			this.pnlDrawing.DragDrop += new DragEventHandler(this.pnlDrawing_DragDrop);
			this.pnlDrawing.MouseDown += new MouseEventHandler(this.pnlDrawing_MouseDown);
			this.pnlDrawing.DragEnter += new DragEventHandler(this.pnlDrawing_DragEnter);
			// 
			// pbWirelessoff
			// 
			this.pbWirelessoff.Image = ((Image)(resources.GetObject("pbWirelessoff.Image")));
			this.pbWirelessoff.Location = new Point(518, 635);
			this.pbWirelessoff.Name = "pbWirelessoff";
			this.pbWirelessoff.Size = new Size(100, 70);
			this.pbWirelessoff.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pbWirelessoff.TabIndex = 106;
			this.pbWirelessoff.TabStop = false;
			this.pbWirelessoff.Visible = false;
			// 
			// PBwireless
			// 
			this.PBwireless.Image = ((Image)(resources.GetObject("PBwireless.Image")));
			this.PBwireless.Location = new Point(412, 635);
			this.PBwireless.Name = "PBwireless";
			this.PBwireless.Size = new Size(100, 70);
			this.PBwireless.SizeMode = PictureBoxSizeMode.StretchImage;
			this.PBwireless.TabIndex = 105;
			this.PBwireless.TabStop = false;
			this.PBwireless.Visible = false;
			// 
			// pbCopy
			// 
			this.pbCopy.ErrorImage = ((Image)(resources.GetObject("pbCopy.ErrorImage")));
			this.pbCopy.Image = ((Image)(resources.GetObject("pbCopy.Image")));
			this.pbCopy.InitialImage = null;
			this.pbCopy.Location = new Point(593, 618);
			this.pbCopy.Name = "pbCopy";
			this.pbCopy.Size = new Size(16, 18);
			this.pbCopy.TabIndex = 104;
			this.pbCopy.TabStop = false;
			this.pbCopy.Visible = false;
			// 
			// pbTastieraD
			// 
			this.pbTastieraD.Image = ((Image)(resources.GetObject("pbTastieraD.Image")));
			this.pbTastieraD.Location = new Point(302, 195);
			this.pbTastieraD.Name = "pbTastieraD";
			this.pbTastieraD.Size = new Size(134, 166);
			this.pbTastieraD.TabIndex = 103;
			this.pbTastieraD.TabStop = false;
			this.pbTastieraD.Visible = false;
			// 
			// pbEspansioneD
			// 
			this.pbEspansioneD.Image = ((Image)(resources.GetObject("pbEspansioneD.Image")));
			this.pbEspansioneD.Location = new Point(302, 635);
			this.pbEspansioneD.Name = "pbEspansioneD";
			this.pbEspansioneD.Size = new Size(100, 70);
			this.pbEspansioneD.TabIndex = 102;
			this.pbEspansioneD.TabStop = false;
			this.pbEspansioneD.Visible = false;
			// 
			// pbPaste
			// 
			this.pbPaste.ErrorImage = ((Image)(resources.GetObject("pbPaste.ErrorImage")));
			this.pbPaste.Image = ((Image)(resources.GetObject("pbPaste.Image")));
			this.pbPaste.InitialImage = null;
			this.pbPaste.Location = new Point(631, 584);
			this.pbPaste.Name = "pbPaste";
			this.pbPaste.Size = new Size(16, 18);
			this.pbPaste.TabIndex = 101;
			this.pbPaste.TabStop = false;
			this.pbPaste.Visible = false;
			// 
			// pbCut
			// 
			this.pbCut.Image = ((Image)(resources.GetObject("pbCut.Image")));
			this.pbCut.InitialImage = null;
			this.pbCut.Location = new Point(630, 562);
			this.pbCut.Name = "pbCut";
			this.pbCut.Size = new Size(16, 18);
			this.pbCut.TabIndex = 100;
			this.pbCut.TabStop = false;
			this.pbCut.Visible = false;
			// 
			// pbDouble
			// 
			this.pbDouble.Image = ((Image)(resources.GetObject("pbDouble.Image")));
			this.pbDouble.InitialImage = null;
			this.pbDouble.Location = new Point(523, 584);
			this.pbDouble.Name = "pbDouble";
			this.pbDouble.Size = new Size(32, 32);
			this.pbDouble.TabIndex = 99;
			this.pbDouble.TabStop = false;
			this.pbDouble.Visible = false;
			// 
			// pbIO
			// 
			this.pbIO.Image = ((Image)(resources.GetObject("pbIO.Image")));
			this.pbIO.InitialImage = null;
			this.pbIO.Location = new Point(523, 546);
			this.pbIO.Name = "pbIO";
			this.pbIO.Size = new Size(32, 32);
			this.pbIO.TabIndex = 98;
			this.pbIO.TabStop = false;
			this.pbIO.Visible = false;
			// 
			// pbDescrizione
			// 
			this.pbDescrizione.Image = ((Image)(resources.GetObject("pbDescrizione.Image")));
			this.pbDescrizione.InitialImage = null;
			this.pbDescrizione.Location = new Point(593, 586);
			this.pbDescrizione.Name = "pbDescrizione";
			this.pbDescrizione.Size = new Size(32, 26);
			this.pbDescrizione.TabIndex = 97;
			this.pbDescrizione.TabStop = false;
			this.pbDescrizione.Visible = false;
			// 
			// pbElimina
			// 
			this.pbElimina.Image = ((Image)(resources.GetObject("pbElimina.Image")));
			this.pbElimina.InitialImage = null;
			this.pbElimina.Location = new Point(595, 562);
			this.pbElimina.Name = "pbElimina";
			this.pbElimina.Size = new Size(16, 18);
			this.pbElimina.TabIndex = 96;
			this.pbElimina.TabStop = false;
			this.pbElimina.Visible = false;
			// 
			// pbCentrale10Z
			// 
			this.pbCentrale10Z.Image = ((Image)(resources.GetObject("pbCentrale10Z.Image")));
			this.pbCentrale10Z.Location = new Point(3, 392);
			this.pbCentrale10Z.Name = "pbCentrale10Z";
			this.pbCentrale10Z.Size = new Size(278, 108);
			this.pbCentrale10Z.TabIndex = 95;
			this.pbCentrale10Z.TabStop = false;
			this.pbCentrale10Z.Visible = false;
			// 
			// pbMorsettoSELO
			// 
			this.pbMorsettoSELO.Image = ((Image)(resources.GetObject("pbMorsettoSELO.Image")));
			this.pbMorsettoSELO.InitialImage = null;
			this.pbMorsettoSELO.Location = new Point(617, 516);
			this.pbMorsettoSELO.Name = "pbMorsettoSELO";
			this.pbMorsettoSELO.Size = new Size(18, 24);
			this.pbMorsettoSELO.TabIndex = 93;
			this.pbMorsettoSELO.TabStop = false;
			this.pbMorsettoSELO.Visible = false;
			// 
			// pbMorsettoSELV
			// 
			this.pbMorsettoSELV.Image = ((Image)(resources.GetObject("pbMorsettoSELV.Image")));
			this.pbMorsettoSELV.InitialImage = null;
			this.pbMorsettoSELV.Location = new Point(614, 476);
			this.pbMorsettoSELV.Name = "pbMorsettoSELV";
			this.pbMorsettoSELV.Size = new Size(MAX_NUM_TTX, 24);
			this.pbMorsettoSELV.TabIndex = 92;
			this.pbMorsettoSELV.TabStop = false;
			this.pbMorsettoSELV.Visible = false;
			// 
			// pbConnessioniO
			// 
			this.pbConnessioniO.Image = ((Image)(resources.GetObject("pbConnessioniO.Image")));
			this.pbConnessioniO.InitialImage = null;
			this.pbConnessioniO.Location = new Point(462, 609);
			this.pbConnessioniO.Name = "pbConnessioniO";
			this.pbConnessioniO.Size = new Size(50, 8);
			this.pbConnessioniO.TabIndex = 91;
			this.pbConnessioniO.TabStop = false;
			this.pbConnessioniO.Visible = false;
			// 
			// pbMorsettoOFFO
			// 
			this.pbMorsettoOFFO.Image = ((Image)(resources.GetObject("pbMorsettoOFFO.Image")));
			this.pbMorsettoOFFO.InitialImage = null;
			this.pbMorsettoOFFO.Location = new Point(593, 516);
			this.pbMorsettoOFFO.Name = "pbMorsettoOFFO";
			this.pbMorsettoOFFO.Size = new Size(18, 24);
			this.pbMorsettoOFFO.TabIndex = 90;
			this.pbMorsettoOFFO.TabStop = false;
			this.pbMorsettoOFFO.Visible = false;
			// 
			// pbMorsettoOFFV
			// 
			this.pbMorsettoOFFV.Image = ((Image)(resources.GetObject("pbMorsettoOFFV.Image")));
			this.pbMorsettoOFFV.InitialImage = null;
			this.pbMorsettoOFFV.Location = new Point(593, 476);
			this.pbMorsettoOFFV.Name = "pbMorsettoOFFV";
			this.pbMorsettoOFFV.Size = new Size(MAX_NUM_TTX, 24);
			this.pbMorsettoOFFV.TabIndex = 89;
			this.pbMorsettoOFFV.TabStop = false;
			this.pbMorsettoOFFV.Visible = false;
			// 
			// pbConnessioniV
			// 
			this.pbConnessioniV.Image = ((Image)(resources.GetObject("pbConnessioniV.Image")));
			this.pbConnessioniV.InitialImage = null;
			this.pbConnessioniV.Location = new Point(483, 536);
			this.pbConnessioniV.Name = "pbConnessioniV";
			this.pbConnessioniV.Size = new Size(8, 50);
			this.pbConnessioniV.TabIndex = 88;
			this.pbConnessioniV.TabStop = false;
			this.pbConnessioniV.Visible = false;
			// 
			// pbBadenia
			// 
			this.pbBadenia.Image = ((Image)(resources.GetObject("pbBadenia.Image")));
			this.pbBadenia.InitialImage = null;
			this.pbBadenia.Location = new Point(522, 508);
			this.pbBadenia.Name = "pbBadenia";
			this.pbBadenia.Size = new Size(32, 32);
			this.pbBadenia.TabIndex = 87;
			this.pbBadenia.TabStop = false;
			this.pbBadenia.Visible = false;
			// 
			// pbSensore
			// 
			this.pbSensore.Image = ((Image)(resources.GetObject("pbSensore.Image")));
			this.pbSensore.InitialImage = null;
			this.pbSensore.Location = new Point(522, 468);
			this.pbSensore.Name = "pbSensore";
			this.pbSensore.Size = new Size(32, 32);
			this.pbSensore.TabIndex = 86;
			this.pbSensore.TabStop = false;
			this.pbSensore.Visible = false;
			// 
			// pbEspansione
			// 
			this.pbEspansione.Image = ((Image)(resources.GetObject("pbEspansione.Image")));
			this.pbEspansione.Location = new Point(302, 559);
			this.pbEspansione.Name = "pbEspansione";
			this.pbEspansione.Size = new Size(100, 70);
			this.pbEspansione.TabIndex = 32;
			this.pbEspansione.TabStop = false;
			this.pbEspansione.Visible = false;
			// 
			// pbTastiera
			// 
			this.pbTastiera.Image = ((Image)(resources.GetObject("pbTastiera.Image")));
			this.pbTastiera.Location = new Point(302, 367);
			this.pbTastiera.Name = "pbTastiera";
			this.pbTastiera.Size = new Size(134, 166);
			this.pbTastiera.TabIndex = 31;
			this.pbTastiera.TabStop = false;
			this.pbTastiera.Visible = false;
			// 
			// pbCentrale
			// 
			this.pbCentrale.Image = ((Image)(resources.GetObject("pbCentrale.Image")));
			this.pbCentrale.Location = new Point(3, 509);
			this.pbCentrale.Name = "pbCentrale";
			this.pbCentrale.Size = new Size(217, 108);
			this.pbCentrale.TabIndex = 30;
			this.pbCentrale.TabStop = false;
			this.pbCentrale.Visible = false;
			// 
			// Living_Terminali
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.AutoScroll = true;
			ClientSize = new Size(1028, 746);
			this.Controls.Add(this.pnlDrawing);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.lblPlaceHolder);
			this.Controls.Add(this.pictureBox52);
			this.Controls.Add(this.pictureBox53);
			this.Controls.Add(this.pictureBox54);
			this.Controls.Add(this.pictureBox55);
			this.Controls.Add(this.pictureBox56);
			this.Controls.Add(this.pictureBox26);
			this.Controls.Add(this.pictureBox27);
			Name = "Living_Terminali";
			Text = "Living_Terminali";
			WindowState = FormWindowState.Maximized;
			Load += new EventHandler(this.Living_Terminali_Load);
			FormClosing += new FormClosingEventHandler(this.Living_Terminali_FormClosing);
			((ISupportInitialize)(this.pictureBox26)).EndInit();
			((ISupportInitialize)(this.pictureBox27)).EndInit();
			((ISupportInitialize)(this.pictureBox52)).EndInit();
			((ISupportInitialize)(this.pictureBox53)).EndInit();
			((ISupportInitialize)(this.pictureBox54)).EndInit();
			((ISupportInitialize)(this.pictureBox55)).EndInit();
			((ISupportInitialize)(this.pictureBox56)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.pnlDrawing.ResumeLayout(false);
			((ISupportInitialize)(this.pbWirelessoff)).EndInit();
			((ISupportInitialize)(this.PBwireless)).EndInit();
			((ISupportInitialize)(this.pbCopy)).EndInit();
			((ISupportInitialize)(this.pbTastieraD)).EndInit();
			((ISupportInitialize)(this.pbEspansioneD)).EndInit();
			((ISupportInitialize)(this.pbPaste)).EndInit();
			((ISupportInitialize)(this.pbCut)).EndInit();
			((ISupportInitialize)(this.pbDouble)).EndInit();
			((ISupportInitialize)(this.pbIO)).EndInit();
			((ISupportInitialize)(this.pbDescrizione)).EndInit();
			((ISupportInitialize)(this.pbElimina)).EndInit();
			((ISupportInitialize)(this.pbCentrale10Z)).EndInit();
			((ISupportInitialize)(this.pbMorsettoSELO)).EndInit();
			((ISupportInitialize)(this.pbMorsettoSELV)).EndInit();
			((ISupportInitialize)(this.pbConnessioniO)).EndInit();
			((ISupportInitialize)(this.pbMorsettoOFFO)).EndInit();
			((ISupportInitialize)(this.pbMorsettoOFFV)).EndInit();
			((ISupportInitialize)(this.pbConnessioniV)).EndInit();
			((ISupportInitialize)(this.pbBadenia)).EndInit();
			((ISupportInitialize)(this.pbSensore)).EndInit();
			((ISupportInitialize)(this.pbEspansione)).EndInit();
			((ISupportInitialize)(this.pbTastiera)).EndInit();
			((ISupportInitialize)(this.pbCentrale)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
