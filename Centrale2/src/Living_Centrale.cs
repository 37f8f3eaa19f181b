/*
 * Edits the control-unit settings held in the shared _ram.Centrale structure and moves them to and
 * from the device through Comm. On construction the form sets its captions from the global string
 * table, copies _ram.Centrale into the controls with StructToForm, then applies any
 * LIVING_CENTRALE section found in param.ini. Edits stay only in the controls until FormToStruct
 * copies them back. Every write action, the print button and closing the form call FormToStruct
 * first. Each device action locks this toolstrip and the main form's tree and tabs, runs the
 * firmware check with the installer code, reads or writes, then unlocks and closes the connection,
 * also after an exception.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using myLib;
using globaldef;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinProgressBar;

namespace Centrale2
{
    public class Living_Centrale : Form
    {
        #region Controlli

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraGroupBox GrpPin;
        private System.Windows.Forms.TextBox txtPinInstallatore;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.Misc.UltraGroupBox GrpOpzioniTel;
        private Infragistics.Win.Misc.UltraGroupBox GrpOpzioni1;
        private System.Windows.Forms.Label lblUDMRitardoRete;
        private System.Windows.Forms.Label lblUDMTEventoPeriodico;
        private System.Windows.Forms.NumericUpDown nudRitRete;
        private System.Windows.Forms.NumericUpDown nudTEvPer;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor evento;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dataora;
        private System.Windows.Forms.Label lblRitardoRete;
        private System.Windows.Forms.Label lblTEventoPeriodico;
        private System.Windows.Forms.Label lblEventoPeriodico;
        private System.Windows.Forms.Label lblDataOra;
        private System.Windows.Forms.Label lblBusRate;
        private System.Windows.Forms.RadioButton rbBusRate3;
        private System.Windows.Forms.RadioButton rbBusRate2;
        private System.Windows.Forms.RadioButton rbBusRate1;
        private Infragistics.Win.Misc.UltraGroupBox GrpOpzioni;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceD1_8;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceD1_14;
        private Infragistics.Win.Misc.UltraGroupBox GrpDataOra;
        private Infragistics.Win.Misc.UltraGroupBox GrpEventoPeriodico;
        private System.Windows.Forms.Button btnScriviEvento;
        private System.Windows.Forms.Button btnImpostaOraLocale;
        private System.Windows.Forms.Button btnScriviOra;
        private System.Windows.Forms.Label lblVolume;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.Label lblVolumeTelefono;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceD1_16;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor1;
        private System.Windows.Forms.Label lblVolumeINTelefono;
        private System.Windows.Forms.TrackBar trackBar2;
        private System.Windows.Forms.Label lblVolumeIN;
        private System.Windows.Forms.Button btnAcquisisciPIN;
        private System.Windows.Forms.Label lblUDMTSupervisioneViaRadio;
        private System.Windows.Forms.Label lblTSupervisioneViaRadio;
        private System.Windows.Forms.NumericUpDown nudTSupervisioneViaRadio;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor immwlssign;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbnoteleass;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cblockinstaller;

        #endregion
        #region Variabili Private

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Structure shared with the caller; its Centrale member is both the source for
        /// StructToForm and the target of FormToStruct, and Comm reads and writes it directly.
        /// </summary>
        private general.Tag_RAM_Globale _ram;
        private globaldatatype.DatiAnagrafici _Cliente;
        private globaldef.globaldatatype _DatiGlobali;
        private UltraProgressBar _pb;
        /// <summary>
        /// Main form whose ultraTree1 and tabControl1 are disabled while the device is being
        /// accessed, and whose _ActiveTab is passed by reference to every firmware check.
        /// </summary>
        private formMain _myForm;

        #endregion
        #region Costruttori

        /// <summary>
        /// InitializeComponent must run first because every later step touches the controls.
        /// StructToForm follows ImpostaLingua so loaded values land on labelled controls.
        /// inizializzaParametri runs last and so acts on a form that is already filled.
        /// </summary>
        public Living_Centrale(ref general.Tag_RAM_Globale ram,
                                ref globaldatatype DatiGlobali,
                                ref globaldatatype.DatiAnagrafici cliente,
                                ref UltraProgressBar pb,
                                formMain myForm)
        {
            InitializeComponent();

            _ram = ram;
            _DatiGlobali = DatiGlobali;
            _Cliente = cliente;
            _pb = pb;
            _myForm = myForm;
            ImpostaLingua();
            StructToForm();
            inizializzaParametri();

        } 

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// The Tag of each check editor in GrpOpzioni is the bit position passed to IsBitSet32 and
        /// SetBit32, so changing a Tag moves which bit of Opzioni that box controls. A Tag that is
        /// not numeric makes Convert.ToByte throw.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Living_Centrale));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.GrpEventoPeriodico = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnScriviEvento = new System.Windows.Forms.Button();
            this.evento = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblEventoPeriodico = new System.Windows.Forms.Label();
            this.lblUDMTEventoPeriodico = new System.Windows.Forms.Label();
            this.lblTEventoPeriodico = new System.Windows.Forms.Label();
            this.nudTEvPer = new System.Windows.Forms.NumericUpDown();
            this.GrpDataOra = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnImpostaOraLocale = new System.Windows.Forms.Button();
            this.btnScriviOra = new System.Windows.Forms.Button();
            this.dataora = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblDataOra = new System.Windows.Forms.Label();
            this.GrpPin = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnAcquisisciPIN = new System.Windows.Forms.Button();
            this.txtPinInstallatore = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.GrpOpzioniTel = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblVolumeIN = new System.Windows.Forms.Label();
            this.trackBar2 = new System.Windows.Forms.TrackBar();
            this.lblVolumeINTelefono = new System.Windows.Forms.Label();
            this.lblVolume = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.lblVolumeTelefono = new System.Windows.Forms.Label();
            this.GrpOpzioni1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblUDMRitardoRete = new System.Windows.Forms.Label();
            this.nudRitRete = new System.Windows.Forms.NumericUpDown();
            this.lblRitardoRete = new System.Windows.Forms.Label();
            this.lblBusRate = new System.Windows.Forms.Label();
            this.rbBusRate3 = new System.Windows.Forms.RadioButton();
            this.rbBusRate2 = new System.Windows.Forms.RadioButton();
            this.rbBusRate1 = new System.Windows.Forms.RadioButton();
            this.GrpOpzioni = new Infragistics.Win.Misc.UltraGroupBox();
            this.cblockinstaller = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbnoteleass = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.immwlssign = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblUDMTSupervisioneViaRadio = new System.Windows.Forms.Label();
            this.lblTSupervisioneViaRadio = new System.Windows.Forms.Label();
            this.nudTSupervisioneViaRadio = new System.Windows.Forms.NumericUpDown();
            this.ultraCheckEditor1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceD1_16 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceD1_14 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceD1_8 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrpEventoPeriodico)).BeginInit();
            this.GrpEventoPeriodico.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.evento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTEvPer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrpDataOra)).BeginInit();
            this.GrpDataOra.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataora)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrpPin)).BeginInit();
            this.GrpPin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrpOpzioniTel)).BeginInit();
            this.GrpOpzioniTel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrpOpzioni1)).BeginInit();
            this.GrpOpzioni1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRitRete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrpOpzioni)).BeginInit();
            this.GrpOpzioni.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTSupervisioneViaRadio)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripSeparator1,
            this.toolStripButton2,
            this.toolStripSeparator2,
            this.toolStripButton3,
            this.toolStripSeparator3,
            this.toolStripProgressBar1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(628, 25);
            this.toolStrip1.TabIndex = 40;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Text = "toolStripButton2";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton3.Text = "toolStripButton3";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(200, 22);
            this.toolStripProgressBar1.Visible = false;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.GrpEventoPeriodico);
            this.panel1.Controls.Add(this.GrpDataOra);
            this.panel1.Controls.Add(this.GrpPin);
            this.panel1.Controls.Add(this.GrpOpzioniTel);
            this.panel1.Controls.Add(this.GrpOpzioni1);
            this.panel1.Controls.Add(this.GrpOpzioni);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(628, 666);
            this.panel1.TabIndex = 41;
            // 
            // GrpEventoPeriodico
            // 
            this.GrpEventoPeriodico.BackColor = System.Drawing.SystemColors.Control;
            this.GrpEventoPeriodico.Controls.Add(this.btnScriviEvento);
            this.GrpEventoPeriodico.Controls.Add(this.evento);
            this.GrpEventoPeriodico.Controls.Add(this.lblEventoPeriodico);
            this.GrpEventoPeriodico.Controls.Add(this.lblUDMTEventoPeriodico);
            this.GrpEventoPeriodico.Controls.Add(this.lblTEventoPeriodico);
            this.GrpEventoPeriodico.Controls.Add(this.nudTEvPer);
            this.GrpEventoPeriodico.Location = new System.Drawing.Point(3, 92);
            this.GrpEventoPeriodico.Name = "GrpEventoPeriodico";
            this.GrpEventoPeriodico.Size = new System.Drawing.Size(614, 86);
            this.GrpEventoPeriodico.SupportThemes = false;
            this.GrpEventoPeriodico.TabIndex = 50;
            this.GrpEventoPeriodico.Text = "_Evento Periodico";
            // 
            // btnScriviEvento
            // 
            this.btnScriviEvento.Location = new System.Drawing.Point(403, 17);
            this.btnScriviEvento.Name = "btnScriviEvento";
            this.btnScriviEvento.Size = new System.Drawing.Size(121, 23);
            this.btnScriviEvento.TabIndex = 88;
            this.btnScriviEvento.Text = "_Scrivi su centrale";
            this.btnScriviEvento.UseVisualStyleBackColor = true;
            this.btnScriviEvento.Click += new System.EventHandler(this.btnScriviEvento_Click);
            // 
            // evento
            // 
            this.evento.DateTime = new System.DateTime(2009, 6, 8, 0, 0, 0, 0);
            this.evento.Location = new System.Drawing.Point(111, 19);
            this.evento.MaskInput = "{date}    {time}";
            this.evento.Name = "evento";
            this.evento.Size = new System.Drawing.Size(145, 21);
            this.evento.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.evento.TabIndex = 83;
            this.evento.Value = new System.DateTime(2009, 6, 8, 0, 0, 0, 0);
            // 
            // lblEventoPeriodico
            // 
            this.lblEventoPeriodico.AutoSize = true;
            this.lblEventoPeriodico.Location = new System.Drawing.Point(11, 25);
            this.lblEventoPeriodico.Name = "lblEventoPeriodico";
            this.lblEventoPeriodico.Size = new System.Drawing.Size(94, 13);
            this.lblEventoPeriodico.TabIndex = 5;
            this.lblEventoPeriodico.Text = "_Evento Periodico";
            // 
            // lblUDMTEventoPeriodico
            // 
            this.lblUDMTEventoPeriodico.AutoSize = true;
            this.lblUDMTEventoPeriodico.Location = new System.Drawing.Point(191, 52);
            this.lblUDMTEventoPeriodico.Name = "lblUDMTEventoPeriodico";
            this.lblUDMTEventoPeriodico.Size = new System.Drawing.Size(72, 13);
            this.lblUDMTEventoPeriodico.TabIndex = 87;
            this.lblUDMTEventoPeriodico.Text = "_Velocità Bus";
            // 
            // lblTEventoPeriodico
            // 
            this.lblTEventoPeriodico.AutoSize = true;
            this.lblTEventoPeriodico.Location = new System.Drawing.Point(11, 50);
            this.lblTEventoPeriodico.Name = "lblTEventoPeriodico";
            this.lblTEventoPeriodico.Size = new System.Drawing.Size(112, 13);
            this.lblTEventoPeriodico.TabIndex = 6;
            this.lblTEventoPeriodico.Text = "_Tempo Ev. Periodico";
            // 
            // nudTEvPer
            // 
            this.nudTEvPer.BackColor = System.Drawing.Color.White;
            this.nudTEvPer.Location = new System.Drawing.Point(129, 50);
            this.nudTEvPer.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nudTEvPer.Name = "nudTEvPer";
            this.nudTEvPer.Size = new System.Drawing.Size(56, 20);
            this.nudTEvPer.TabIndex = 84;
            this.nudTEvPer.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // GrpDataOra
            // 
            this.GrpDataOra.BackColor = System.Drawing.SystemColors.Control;
            this.GrpDataOra.Controls.Add(this.btnImpostaOraLocale);
            this.GrpDataOra.Controls.Add(this.btnScriviOra);
            this.GrpDataOra.Controls.Add(this.dataora);
            this.GrpDataOra.Controls.Add(this.lblDataOra);
            this.GrpDataOra.Location = new System.Drawing.Point(3, 5);
            this.GrpDataOra.Name = "GrpDataOra";
            this.GrpDataOra.Size = new System.Drawing.Size(614, 86);
            this.GrpDataOra.SupportThemes = false;
            this.GrpDataOra.TabIndex = 49;
            this.GrpDataOra.Text = "_Data/ora";
            // 
            // btnImpostaOraLocale
            // 
            this.btnImpostaOraLocale.Location = new System.Drawing.Point(403, 19);
            this.btnImpostaOraLocale.Name = "btnImpostaOraLocale";
            this.btnImpostaOraLocale.Size = new System.Drawing.Size(121, 23);
            this.btnImpostaOraLocale.TabIndex = 84;
            this.btnImpostaOraLocale.Text = "_Imposta ora locale";
            this.btnImpostaOraLocale.UseVisualStyleBackColor = true;
            this.btnImpostaOraLocale.Click += new System.EventHandler(this.button2_Click);
            // 
            // btnScriviOra
            // 
            this.btnScriviOra.Location = new System.Drawing.Point(403, 47);
            this.btnScriviOra.Name = "btnScriviOra";
            this.btnScriviOra.Size = new System.Drawing.Size(121, 23);
            this.btnScriviOra.TabIndex = 83;
            this.btnScriviOra.Text = "_Scrivi su centrale";
            this.btnScriviOra.UseVisualStyleBackColor = true;
            this.btnScriviOra.Click += new System.EventHandler(this.btnScriviOra_Click);
            // 
            // dataora
            // 
            this.dataora.DateTime = new System.DateTime(2009, 6, 8, 0, 0, 0, 0);
            this.dataora.Location = new System.Drawing.Point(82, 21);
            this.dataora.MaskInput = "{date}    {time}";
            this.dataora.Name = "dataora";
            this.dataora.Size = new System.Drawing.Size(159, 21);
            this.dataora.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.dataora.TabIndex = 82;
            this.dataora.Value = new System.DateTime(2009, 6, 8, 0, 0, 0, 0);
            // 
            // lblDataOra
            // 
            this.lblDataOra.AutoSize = true;
            this.lblDataOra.Location = new System.Drawing.Point(3, 25);
            this.lblDataOra.Name = "lblDataOra";
            this.lblDataOra.Size = new System.Drawing.Size(58, 13);
            this.lblDataOra.TabIndex = 4;
            this.lblDataOra.Text = "_Data/Ora";
            // 
            // GrpPin
            // 
            this.GrpPin.BackColor = System.Drawing.SystemColors.Control;
            this.GrpPin.Controls.Add(this.btnAcquisisciPIN);
            this.GrpPin.Controls.Add(this.txtPinInstallatore);
            this.GrpPin.Controls.Add(this.label3);
            this.GrpPin.Location = new System.Drawing.Point(3, 565);
            this.GrpPin.Name = "GrpPin";
            this.GrpPin.Size = new System.Drawing.Size(614, 89);
            this.GrpPin.SupportThemes = false;
            this.GrpPin.TabIndex = 48;
            this.GrpPin.Text = "_Codice Installatore";
            // 
            // btnAcquisisciPIN
            // 
            this.btnAcquisisciPIN.Location = new System.Drawing.Point(129, 50);
            this.btnAcquisisciPIN.Name = "btnAcquisisciPIN";
            this.btnAcquisisciPIN.Size = new System.Drawing.Size(75, 23);
            this.btnAcquisisciPIN.TabIndex = 9;
            this.btnAcquisisciPIN.Text = "_Acquisisci";
            this.btnAcquisisciPIN.UseVisualStyleBackColor = true;
            this.btnAcquisisciPIN.Click += new System.EventHandler(this.btnAcquisisciPIN_Click);
            // 
            // txtPinInstallatore
            // 
            this.txtPinInstallatore.Location = new System.Drawing.Point(24, 52);
            this.txtPinInstallatore.MaxLength = 6;
            this.txtPinInstallatore.Name = "txtPinInstallatore";
            this.txtPinInstallatore.PasswordChar = '*';
            this.txtPinInstallatore.Size = new System.Drawing.Size(100, 20);
            this.txtPinInstallatore.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(3, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(509, 33);
            this.label3.TabIndex = 7;
            this.label3.Text = "_Inserire nella casella il Codice Installatore. Tale codice è necessario per poter comunicare con la centrale.";
            // 
            // GrpOpzioniTel
            // 
            this.GrpOpzioniTel.BackColor = System.Drawing.SystemColors.Control;
            this.GrpOpzioniTel.Controls.Add(this.lblVolumeIN);
            this.GrpOpzioniTel.Controls.Add(this.trackBar2);
            this.GrpOpzioniTel.Controls.Add(this.lblVolumeINTelefono);
            this.GrpOpzioniTel.Controls.Add(this.lblVolume);
            this.GrpOpzioniTel.Controls.Add(this.trackBar1);
            this.GrpOpzioniTel.Controls.Add(this.lblVolumeTelefono);
            this.GrpOpzioniTel.Location = new System.Drawing.Point(3, 466);
            this.GrpOpzioniTel.Name = "GrpOpzioniTel";
            this.GrpOpzioniTel.Size = new System.Drawing.Size(614, 98);
            this.GrpOpzioniTel.SupportThemes = false;
            this.GrpOpzioniTel.TabIndex = 47;
            this.GrpOpzioniTel.Text = "_Opzioni";
            // 
            // lblVolumeIN
            // 
            this.lblVolumeIN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVolumeIN.Location = new System.Drawing.Point(523, 57);
            this.lblVolumeIN.Name = "lblVolumeIN";
            this.lblVolumeIN.Size = new System.Drawing.Size(40, 20);
            this.lblVolumeIN.TabIndex = 93;
            this.lblVolumeIN.Text = "_Volume telefono";
            this.lblVolumeIN.Visible = false;
            // 
            // trackBar2
            // 
            this.trackBar2.Location = new System.Drawing.Point(297, 51);
            this.trackBar2.Maximum = 80;
            this.trackBar2.Minimum = 1;
            this.trackBar2.Name = "trackBar2";
            this.trackBar2.Size = new System.Drawing.Size(230, 42);
            this.trackBar2.TabIndex = 92;
            this.trackBar2.Value = 10;
            this.trackBar2.Visible = false;
            this.trackBar2.Scroll += new System.EventHandler(this.trackBar2_Scroll);
            // 
            // lblVolumeINTelefono
            // 
            this.lblVolumeINTelefono.AutoSize = true;
            this.lblVolumeINTelefono.Location = new System.Drawing.Point(3, 57);
            this.lblVolumeINTelefono.Name = "lblVolumeINTelefono";
            this.lblVolumeINTelefono.Size = new System.Drawing.Size(131, 13);
            this.lblVolumeINTelefono.TabIndex = 91;
            this.lblVolumeINTelefono.Text = "_Volume ingresso telefono";
            this.lblVolumeINTelefono.Visible = false;
            // 
            // lblVolume
            // 
            this.lblVolume.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVolume.Location = new System.Drawing.Point(523, 17);
            this.lblVolume.Name = "lblVolume";
            this.lblVolume.Size = new System.Drawing.Size(40, 20);
            this.lblVolume.TabIndex = 90;
            this.lblVolume.Text = "_Volume telefono";
            // 
            // trackBar1
            // 
            this.trackBar1.Location = new System.Drawing.Point(297, 14);
            this.trackBar1.Maximum = 100;
            this.trackBar1.Minimum = 10;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(230, 42);
            this.trackBar1.TabIndex = 89;
            this.trackBar1.Value = 10;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // lblVolumeTelefono
            // 
            this.lblVolumeTelefono.AutoSize = true;
            this.lblVolumeTelefono.Location = new System.Drawing.Point(5, 21);
            this.lblVolumeTelefono.Name = "lblVolumeTelefono";
            this.lblVolumeTelefono.Size = new System.Drawing.Size(89, 13);
            this.lblVolumeTelefono.TabIndex = 88;
            this.lblVolumeTelefono.Text = "_Volume telefono";
            // 
            // GrpOpzioni1
            // 
            this.GrpOpzioni1.BackColor = System.Drawing.SystemColors.Control;
            this.GrpOpzioni1.Controls.Add(this.lblUDMRitardoRete);
            this.GrpOpzioni1.Controls.Add(this.nudRitRete);
            this.GrpOpzioni1.Controls.Add(this.lblRitardoRete);
            this.GrpOpzioni1.Controls.Add(this.lblBusRate);
            this.GrpOpzioni1.Controls.Add(this.rbBusRate3);
            this.GrpOpzioni1.Controls.Add(this.rbBusRate2);
            this.GrpOpzioni1.Controls.Add(this.rbBusRate1);
            this.GrpOpzioni1.Location = new System.Drawing.Point(3, 373);
            this.GrpOpzioni1.Name = "GrpOpzioni1";
            this.GrpOpzioni1.Size = new System.Drawing.Size(614, 92);
            this.GrpOpzioni1.SupportThemes = false;
            this.GrpOpzioni1.TabIndex = 46;
            this.GrpOpzioni1.Text = "_Opzioni";
            // 
            // lblUDMRitardoRete
            // 
            this.lblUDMRitardoRete.AutoSize = true;
            this.lblUDMRitardoRete.Location = new System.Drawing.Point(526, 25);
            this.lblUDMRitardoRete.Name = "lblUDMRitardoRete";
            this.lblUDMRitardoRete.Size = new System.Drawing.Size(72, 13);
            this.lblUDMRitardoRete.TabIndex = 88;
            this.lblUDMRitardoRete.Text = "_Velocità Bus";
            // 
            // nudRitRete
            // 
            this.nudRitRete.BackColor = System.Drawing.Color.White;
            this.nudRitRete.Location = new System.Drawing.Point(464, 22);
            this.nudRitRete.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.nudRitRete.Name = "nudRitRete";
            this.nudRitRete.Size = new System.Drawing.Size(56, 20);
            this.nudRitRete.TabIndex = 85;
            this.nudRitRete.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblRitardoRete
            // 
            this.lblRitardoRete.AutoSize = true;
            this.lblRitardoRete.Location = new System.Drawing.Point(247, 26);
            this.lblRitardoRete.Name = "lblRitardoRete";
            this.lblRitardoRete.Size = new System.Drawing.Size(96, 13);
            this.lblRitardoRete.TabIndex = 7;
            this.lblRitardoRete.Text = "_Ritardo Rete OFF";
            // 
            // lblBusRate
            // 
            this.lblBusRate.AutoSize = true;
            this.lblBusRate.Location = new System.Drawing.Point(7, 23);
            this.lblBusRate.Name = "lblBusRate";
            this.lblBusRate.Size = new System.Drawing.Size(72, 13);
            this.lblBusRate.TabIndex = 3;
            this.lblBusRate.Text = "_Velocità Bus";
            // 
            // rbBusRate3
            // 
            this.rbBusRate3.Location = new System.Drawing.Point(160, 69);
            this.rbBusRate3.Name = "rbBusRate3";
            this.rbBusRate3.Size = new System.Drawing.Size(81, 16);
            this.rbBusRate3.TabIndex = 2;
            this.rbBusRate3.TabStop = true;
            this.rbBusRate3.Text = "_250 kbps";
            this.rbBusRate3.UseVisualStyleBackColor = true;
            // 
            // rbBusRate2
            // 
            this.rbBusRate2.Location = new System.Drawing.Point(160, 46);
            this.rbBusRate2.Name = "rbBusRate2";
            this.rbBusRate2.Size = new System.Drawing.Size(81, 17);
            this.rbBusRate2.TabIndex = 1;
            this.rbBusRate2.TabStop = true;
            this.rbBusRate2.Text = "_125 kbps";
            this.rbBusRate2.UseVisualStyleBackColor = true;
            // 
            // rbBusRate1
            // 
            this.rbBusRate1.Location = new System.Drawing.Point(160, 23);
            this.rbBusRate1.Name = "rbBusRate1";
            this.rbBusRate1.Size = new System.Drawing.Size(81, 16);
            this.rbBusRate1.TabIndex = 0;
            this.rbBusRate1.TabStop = true;
            this.rbBusRate1.Text = "_38.4 Kbps";
            this.rbBusRate1.UseVisualStyleBackColor = true;
            // 
            // GrpOpzioni
            // 
            this.GrpOpzioni.BackColor = System.Drawing.SystemColors.Control;
            this.GrpOpzioni.Controls.Add(this.cblockinstaller);
            this.GrpOpzioni.Controls.Add(this.cbnoteleass);
            this.GrpOpzioni.Controls.Add(this.immwlssign);
            this.GrpOpzioni.Controls.Add(this.lblUDMTSupervisioneViaRadio);
            this.GrpOpzioni.Controls.Add(this.lblTSupervisioneViaRadio);
            this.GrpOpzioni.Controls.Add(this.nudTSupervisioneViaRadio);
            this.GrpOpzioni.Controls.Add(this.ultraCheckEditor1);
            this.GrpOpzioni.Controls.Add(this.uceD1_16);
            this.GrpOpzioni.Controls.Add(this.uceD1_14);
            this.GrpOpzioni.Controls.Add(this.uceD1_8);
            this.GrpOpzioni.Location = new System.Drawing.Point(3, 178);
            this.GrpOpzioni.Name = "GrpOpzioni";
            this.GrpOpzioni.Size = new System.Drawing.Size(613, 193);
            this.GrpOpzioni.SupportThemes = false;
            this.GrpOpzioni.TabIndex = 45;
            this.GrpOpzioni.Text = "_Opzioni";
            // 
            // cblockinstaller
            // 
            this.cblockinstaller.Location = new System.Drawing.Point(9, 139);
            this.cblockinstaller.Name = "cblockinstaller";
            this.cblockinstaller.Size = new System.Drawing.Size(514, 20);
            this.cblockinstaller.TabIndex = 94;
            this.cblockinstaller.Tag = "20";
            this.cblockinstaller.Text = "cblockinstaller";
            this.cblockinstaller.Visible = false;
            // 
            // cbnoteleass
            // 
            this.cbnoteleass.Location = new System.Drawing.Point(9, 119);
            this.cbnoteleass.Name = "cbnoteleass";
            this.cbnoteleass.Size = new System.Drawing.Size(514, 20);
            this.cbnoteleass.TabIndex = 93;
            this.cbnoteleass.Tag = "19";
            this.cbnoteleass.Text = "cbnoteleass";
            // 
            // immwlssign
            // 
            this.immwlssign.Location = new System.Drawing.Point(9, 99);
            this.immwlssign.Name = "immwlssign";
            this.immwlssign.Size = new System.Drawing.Size(514, 20);
            this.immwlssign.TabIndex = 91;
            this.immwlssign.Tag = "18";
            this.immwlssign.Text = "ultraCheckEditor2";
            // 
            // lblUDMTSupervisioneViaRadio
            // 
            this.lblUDMTSupervisioneViaRadio.AutoSize = true;
            this.lblUDMTSupervisioneViaRadio.Location = new System.Drawing.Point(373, 171);
            this.lblUDMTSupervisioneViaRadio.Name = "lblUDMTSupervisioneViaRadio";
            this.lblUDMTSupervisioneViaRadio.Size = new System.Drawing.Size(40, 13);
            this.lblUDMTSupervisioneViaRadio.TabIndex = 90;
            this.lblUDMTSupervisioneViaRadio.Text = "_minuti";
            // 
            // lblTSupervisioneViaRadio
            // 
            this.lblTSupervisioneViaRadio.AutoSize = true;
            this.lblTSupervisioneViaRadio.Location = new System.Drawing.Point(11, 171);
            this.lblTSupervisioneViaRadio.Name = "lblTSupervisioneViaRadio";
            this.lblTSupervisioneViaRadio.Size = new System.Drawing.Size(153, 13);
            this.lblTSupervisioneViaRadio.TabIndex = 88;
            this.lblTSupervisioneViaRadio.Text = "_Tempo Supervisione via radio";
            // 
            // nudTSupervisioneViaRadio
            // 
            this.nudTSupervisioneViaRadio.BackColor = System.Drawing.Color.White;
            this.nudTSupervisioneViaRadio.Location = new System.Drawing.Point(311, 168);
            this.nudTSupervisioneViaRadio.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.nudTSupervisioneViaRadio.Minimum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.nudTSupervisioneViaRadio.Name = "nudTSupervisioneViaRadio";
            this.nudTSupervisioneViaRadio.Size = new System.Drawing.Size(56, 20);
            this.nudTSupervisioneViaRadio.TabIndex = 89;
            this.nudTSupervisioneViaRadio.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            // 
            // ultraCheckEditor1
            // 
            this.ultraCheckEditor1.Location = new System.Drawing.Point(9, 79);
            this.ultraCheckEditor1.Name = "ultraCheckEditor1";
            this.ultraCheckEditor1.Size = new System.Drawing.Size(514, 20);
            this.ultraCheckEditor1.TabIndex = 17;
            this.ultraCheckEditor1.Tag = "17";
            this.ultraCheckEditor1.Text = "ultraCheckEditor1";
            // 
            // uceD1_16
            // 
            this.uceD1_16.Location = new System.Drawing.Point(9, 59);
            this.uceD1_16.Name = "uceD1_16";
            this.uceD1_16.Size = new System.Drawing.Size(485, 20);
            this.uceD1_16.TabIndex = 15;
            this.uceD1_16.Tag = "14";
            this.uceD1_16.Text = "uceD1_16";
            // 
            // uceD1_14
            // 
            this.uceD1_14.Location = new System.Drawing.Point(9, 39);
            this.uceD1_14.Name = "uceD1_14";
            this.uceD1_14.Size = new System.Drawing.Size(485, 20);
            this.uceD1_14.TabIndex = 13;
            this.uceD1_14.Tag = "12";
            this.uceD1_14.Text = "uceD1_14";
            // 
            // uceD1_8
            // 
            this.uceD1_8.Location = new System.Drawing.Point(9, 19);
            this.uceD1_8.Name = "uceD1_8";
            this.uceD1_8.Size = new System.Drawing.Size(485, 20);
            this.uceD1_8.TabIndex = 8;
            this.uceD1_8.Tag = "6";
            this.uceD1_8.Text = "uceD1_8";
            // 
            // Living_Centrale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(628, 691);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "Living_Centrale";
            this.Text = "Living_Centrale";
            this.Load += new System.EventHandler(this.Living_Centrale_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Living_Centrale_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GrpEventoPeriodico)).EndInit();
            this.GrpEventoPeriodico.ResumeLayout(false);
            this.GrpEventoPeriodico.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.evento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTEvPer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrpDataOra)).EndInit();
            this.GrpDataOra.ResumeLayout(false);
            this.GrpDataOra.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataora)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrpPin)).EndInit();
            this.GrpPin.ResumeLayout(false);
            this.GrpPin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrpOpzioniTel)).EndInit();
            this.GrpOpzioniTel.ResumeLayout(false);
            this.GrpOpzioniTel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrpOpzioni1)).EndInit();
            this.GrpOpzioni1.ResumeLayout(false);
            this.GrpOpzioni1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRitRete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrpOpzioni)).EndInit();
            this.GrpOpzioni.ResumeLayout(false);
            this.GrpOpzioni.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTSupervisioneViaRadio)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Metodi Privati

        private void ImpostaLingua()
        {
            // Each caption is looked up by string id and sub-index in
            // _DatiGlobali.StringheGlobali. The same pair can serve several controls: 9093/0 feeds
            // this tooltip and both "write" buttons.
            toolStripButton1.ToolTipText = StringheFunct.CercaStringa(9092, _DatiGlobali.StringheGlobali, 0, true);
            toolStripButton2.ToolTipText = StringheFunct.CercaStringa(9093, _DatiGlobali.StringheGlobali, 0, true);
            toolStripButton3.ToolTipText = StringheFunct.CercaStringa(9100, _DatiGlobali.StringheGlobali, 0, true);

            GrpDataOra.Text = StringheFunct.CercaStringa(9340, _DatiGlobali.StringheGlobali, 100, true);
            lblDataOra.Text = StringheFunct.CercaStringa(9340, _DatiGlobali.StringheGlobali, 100, true);
            btnScriviOra.Text = StringheFunct.CercaStringa(9093, _DatiGlobali.StringheGlobali, 0, true);
            btnImpostaOraLocale.Text = StringheFunct.CercaStringa(9355, _DatiGlobali.StringheGlobali, 0, true);

            GrpEventoPeriodico.Text = StringheFunct.CercaStringa(9340, _DatiGlobali.StringheGlobali, 101, true);
            lblEventoPeriodico.Text = StringheFunct.CercaStringa(9340, _DatiGlobali.StringheGlobali, 101, true);
            lblTEventoPeriodico.Text = StringheFunct.CercaStringa(9340, _DatiGlobali.StringheGlobali, 102, true);
            lblUDMTEventoPeriodico.Text = StringheFunct.CercaStringa(9340, _DatiGlobali.StringheGlobali, 105, true);
            btnScriviEvento.Text = StringheFunct.CercaStringa(9093, _DatiGlobali.StringheGlobali, 0, true);

            GrpOpzioni.Text = StringheFunct.CercaStringa(9346, _DatiGlobali.StringheGlobali, 0, true);
            uceD1_8.Text = StringheFunct.CercaStringa(9337, _DatiGlobali.StringheGlobali, 107, true);
            uceD1_14.Text = StringheFunct.CercaStringa(9337, _DatiGlobali.StringheGlobali, 113, true);
            uceD1_16.Text = StringheFunct.CercaStringa(9337, _DatiGlobali.StringheGlobali, 115, true);

            lblBusRate.Text = StringheFunct.CercaStringa(9347, _DatiGlobali.StringheGlobali, 100, true);
            rbBusRate1.Text = StringheFunct.CercaStringa(9347, _DatiGlobali.StringheGlobali, 101, true);
            rbBusRate2.Text = StringheFunct.CercaStringa(9347, _DatiGlobali.StringheGlobali, 102, true);
            rbBusRate3.Text = StringheFunct.CercaStringa(9347, _DatiGlobali.StringheGlobali, 103, true);
            GrpOpzioni1.Text = StringheFunct.CercaStringa(9347, _DatiGlobali.StringheGlobali, 104, true);
            lblRitardoRete.Text = StringheFunct.CercaStringa(9340, _DatiGlobali.StringheGlobali, 103, true);
            lblUDMRitardoRete.Text = StringheFunct.CercaStringa(9340, _DatiGlobali.StringheGlobali, 106, true);

            GrpOpzioniTel.Text = StringheFunct.CercaStringa(9341, _DatiGlobali.StringheGlobali, 0, true);
            lblVolumeTelefono.Text = StringheFunct.CercaStringa(9363, _DatiGlobali.StringheGlobali, 0, true);

            GrpPin.Text = StringheFunct.CercaStringa(9342, _DatiGlobali.StringheGlobali, 100, true);
            label3.Text = StringheFunct.CercaStringa(9342, _DatiGlobali.StringheGlobali, 101, true);
            btnAcquisisciPIN.Text = StringheFunct.CercaStringa(9342, _DatiGlobali.StringheGlobali, 103, true);

            lblVolumeINTelefono.Text = StringheFunct.CercaStringa(9464, _DatiGlobali.StringheGlobali, 0, true);
            ultraCheckEditor1.Visible = true;
            ultraCheckEditor1.Text = StringheFunct.CercaStringa(9455, _DatiGlobali.StringheGlobali, 0, true);
            lblTSupervisioneViaRadio.Text = StringheFunct.CercaStringa(9470, _DatiGlobali.StringheGlobali, 100, true);
            lblUDMTSupervisioneViaRadio.Text = StringheFunct.CercaStringa(9470, _DatiGlobali.StringheGlobali, 101, true);
            immwlssign.Text = StringheFunct.CercaStringa(9485, _DatiGlobali.StringheGlobali, 0, true);
            cbnoteleass.Text = StringheFunct.CercaStringa(9486, _DatiGlobali.StringheGlobali, 0, true);
            cblockinstaller.Text = StringheFunct.CercaStringa(9489, _DatiGlobali.StringheGlobali, 0, true);

            // Models 4 and 5 hide the whole phone group, but its trackbar values are still loaded
            // by StructToForm and written back by FormToStruct.
            if (_Cliente.Modello == 5 || _Cliente.Modello == 4)
            {
                GrpOpzioniTel.Visible = false;
            }
        }

        private void inizializzaParametri()
        {
            // The path is built from the process's current working directory. When no param.ini is
            // there, the form keeps its designer and language settings.
            string cartella = System.IO.Directory.GetCurrentDirectory();
            if (!System.IO.File.Exists(cartella + "\\param.ini"))
                return;

            aejw.cIni ini = new aejw.cIni(cartella + "\\param.ini");
            Array sezioni = new Array[0];
            ini.ReadSections(ref sezioni);
            // The form settings are applied once for every section name that equals
            // LIVING_CENTRALE. A file without that section changes nothing.
            for (int i = 0; i < sezioni.Length; i++)
            {
                if (sezioni.GetValue(i).ToString() == "LIVING_CENTRALE")
                {
                    general.ImpostaParametriForm(this, ini, "LIVING_CENTRALE");
                }
            }
        }

        private void StructToForm()
        {
            // The loop walks every control in GrpOpzioni, and the "as" cast skips labels and the
            // numeric box. Hidden editors such as cblockinstaller are still included, so their bit
            // round-trips.
            for (byte i = 0; i < GrpOpzioni.Controls.Count; i++)
            {
                UltraCheckEditor opzione = GrpOpzioni.Controls[i] as UltraCheckEditor;
                if (opzione != null)
                {
                    // For example, when bit 6 of Opzioni is set, uceD1_8 (Tag "6") comes up
                    // checked; bit 20 drives cblockinstaller even while it is hidden.
                    opzione.Checked = myLib.general.IsBitSet32(_ram.Centrale.Opzioni, Convert.ToByte(opzione.Tag));
                }
            }

            // Values 0, 1 and 2 select the 250, 125 and 38.4 kbps buttons in that reversed order.
            // Any other value leaves every radio button as it was.
            switch (_ram.Centrale.ibus_baudrate)
            {
                case 0:
                    rbBusRate3.Checked = true;
                    break;
                case 1:
                    rbBusRate2.Checked = true;
                    break;
                case 2:
                    rbBusRate1.Checked = true;
                    break;
            }

            // This assignment has no fallback, so a stored value above the 250 maximum throws out
            // of StructToForm and out of the constructor.
            nudRitRete.Value = _ram.Centrale.ritardo_rete_OFF;
            dataora.DateTime = _ram.Centrale.DataOra;
            evento.DateTime = _ram.Centrale.DataOraEP;

            // Setting a NumericUpDown or TrackBar Value outside its Minimum–Maximum range throws
            // ArgumentOutOfRangeException. Each block below therefore falls back to the control's
            // Minimum: 0 here, 12 for supervision, 10 and 1 for the volumes.
            try
            {
                nudTEvPer.Value = _ram.Centrale.t_ev_periodico;
            }
            catch
            {
                nudTEvPer.Value = nudTEvPer.Minimum;
            }

            try
            {
                nudTSupervisioneViaRadio.Value = _ram.Centrale.t_superv_viaradio;
            }
            catch
            {
                nudTSupervisioneViaRadio.Value = nudTSupervisioneViaRadio.Minimum;
            }

            try
            {
                trackBar1.Value = _ram.Centrale.VolumeTelefono;
            }
            catch
            {
                trackBar1.Value = trackBar1.Minimum;
            }

            try
            {
                trackBar2.Value = _ram.Centrale.VolumeINTelefono;
            }
            catch
            {
                trackBar2.Value = trackBar2.Minimum;
            }

            // TrackBar.Scroll fires only on user moves, so the number labels are synced here after
            // the values are set in code.
            lblVolume.Text = trackBar1.Value.ToString();
            lblVolumeIN.Text = trackBar2.Value.ToString();
            txtPinInstallatore.Text = _ram.Centrale.CodiceInstallatore;
        }

        private void FormToStruct()
        {
            // Each pass hands SetBit32 the current Opzioni, the Tag bit position and the box
            // state, and stores the result. Bit positions with no check editor are never passed.
            for (byte i = 0; i < GrpOpzioni.Controls.Count; i++)
            {
                UltraCheckEditor opzione = GrpOpzioni.Controls[i] as UltraCheckEditor;
                if (opzione != null)
                {
                    _ram.Centrale.Opzioni = myLib.general.SetBit32(_ram.Centrale.Opzioni, Convert.ToByte(opzione.Tag), opzione.Checked);
                }
            }

            // If no button is checked, for example after an unknown baud value was loaded,
            // ibus_baudrate keeps its previous value.
            if (rbBusRate3.Checked)
                _ram.Centrale.ibus_baudrate = 0;
            else if (rbBusRate2.Checked)
                _ram.Centrale.ibus_baudrate = 1;
            else if (rbBusRate1.Checked)
                _ram.Centrale.ibus_baudrate = 2;

            // Convert.ToByte rounds the decimal value. The control ranges (at most 250) keep it
            // within a byte, and nudTEvPer goes to Int16 because its range reaches 999.
            _ram.Centrale.ritardo_rete_OFF = Convert.ToByte(nudRitRete.Value);
            _ram.Centrale.DataOra = dataora.DateTime;
            _ram.Centrale.DataOraEP = evento.DateTime;
            _ram.Centrale.t_ev_periodico = Convert.ToInt16(nudTEvPer.Value);
            _ram.Centrale.t_superv_viaradio = Convert.ToByte(nudTSupervisioneViaRadio.Value);
            _ram.Centrale.CodiceInstallatore = txtPinInstallatore.Text;
            _ram.Centrale.VolumeTelefono = Convert.ToByte(trackBar1.Value);
            _ram.Centrale.VolumeINTelefono = Convert.ToByte(trackBar2.Value);
        }

        /// <summary>
        /// 1 disables this toolstrip and the main form's tree and tabs, 0 enables them again. Any
        /// other value does nothing.
        /// </summary>
        private void AbilitaDisabilitaOperazioni(byte Op)
        {
            switch (Op)
            {
                case 0:
                    toolStrip1.Enabled = true;
                    _myForm.ultraTree1.Enabled = true;
                    _myForm.tabControl1.Enabled = true;
                    break;
                case 1:
                    toolStrip1.Enabled = false;
                    _myForm.ultraTree1.Enabled = false;
                    _myForm.tabControl1.Enabled = false;
                    break;
            }
        }

        #endregion

        #region Eventi

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // The read path copies only the PIN into the struct, not the other edits. StructToForm
            // then overwrites any unsaved changes with the values read from the device.
            Comm comm = new Comm(_ram, _DatiGlobali, ref _Cliente, 0, true);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The firmware check takes the installer code from the struct, so the typed PIN
                // has to be stored first.
                _ram.Centrale.CodiceInstallatore = txtPinInstallatore.Text;
                AbilitaDisabilitaOperazioni(1);
                // On a false result the connection is closed here, because the return skips the
                // ChiudiConnessione call after the try block.
                if (!comm.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente, _ram.Centrale.CodiceInstallatore, ref _myForm._ActiveTab))
                {
                    comm.ChiudiConnessione();
                    AbilitaDisabilitaOperazioni(0);
                    this.Cursor = Cursors.Default;
                    return;
                }
                // An exception during the read skips StructToForm, so the form keeps its old
                // values while _ram may hold part of the new data.
                comm.LeggiParametriCentrale(ref _ram, ref toolStripProgressBar1);
                AbilitaDisabilitaOperazioni(0);
                StructToForm();
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                AbilitaDisabilitaOperazioni(0);
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message);
            }
            // Reached after success or after the catch, so the connection is closed on both paths.
            comm.ChiudiConnessione();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            Comm comm = new Comm(_ram, _DatiGlobali, ref _Cliente, 0, true);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                AbilitaDisabilitaOperazioni(1);
                // FormToStruct comes before the check so that both the PIN and every edited value
                // are in _ram when ScriviParametriCentrale sends it.
                FormToStruct();
                if (!comm.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente, _ram.Centrale.CodiceInstallatore, ref _myForm._ActiveTab))
                {
                    comm.ChiudiConnessione();
                    AbilitaDisabilitaOperazioni(0);
                    this.Cursor = Cursors.Default;
                    return;
                }
                comm.ScriviParametriCentrale(ref _ram, ref toolStripProgressBar1);
                comm.ResetBus();
                AbilitaDisabilitaOperazioni(0);
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                toolStripProgressBar1.Visible = false;
                AbilitaDisabilitaOperazioni(0);
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message);
            }
            comm.ChiudiConnessione();
        }

        private void Living_Centrale_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing copies the edits into the shared struct without writing them to the device,
            // so they survive in _ram after the form is gone.
            FormToStruct();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // This only fills the editor from the PC clock; nothing reaches the device until
            // btnScriviOra is pressed.
            dataora.DateTime = DateTime.Now;
        }

        private void btnScriviOra_Click(object sender, EventArgs e)
        {
            Comm comm = new Comm(_ram, _DatiGlobali, ref _Cliente, 0, true);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                AbilitaDisabilitaOperazioni(1);
                // FormToStruct copies every field, so the struct also receives the other pending
                // edits, not just DataOra.
                FormToStruct();
                if (!comm.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente, _ram.Centrale.CodiceInstallatore, ref _myForm._ActiveTab))
                {
                    comm.ChiudiConnessione();
                    AbilitaDisabilitaOperazioni(0);
                    this.Cursor = Cursors.Default;
                    return;
                }
                comm.ScriviDataOra(ref _ram, ref toolStripProgressBar1);
                comm.ResetBus();
                AbilitaDisabilitaOperazioni(0);
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                AbilitaDisabilitaOperazioni(0);
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message);
            }
            comm.ChiudiConnessione();
        }

        private void btnScriviEvento_Click(object sender, EventArgs e)
        {
            DateTime dataOraCentrale;
            Comm comm = new Comm(_ram, _DatiGlobali, ref _Cliente, 0, true);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                AbilitaDisabilitaOperazioni(1);
                FormToStruct();
                if (!comm.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente, _ram.Centrale.CodiceInstallatore, ref _myForm._ActiveTab))
                {
                    comm.ChiudiConnessione();
                    AbilitaDisabilitaOperazioni(0);
                    this.Cursor = Cursors.Default;
                    return;
                }
                // The device clock is read after the check. For example, a device time of 10:00
                // with an event at 09:30 shows message 9356 and writes nothing; an equal time is
                // allowed.
                dataOraCentrale = comm.LeggiDataOra(ref _ram);
                if (dataOraCentrale > evento.DateTime)
                {
                    comm.ChiudiConnessione();
                    MessageBox.Show(StringheFunct.CercaStringa(9356, _DatiGlobali.StringheGlobali, 0, true));
                    AbilitaDisabilitaOperazioni(0);
                    this.Cursor = Cursors.Default;
                    return;
                }
                comm.ScriviEP(ref _ram, ref toolStripProgressBar1);
                AbilitaDisabilitaOperazioni(0);
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                AbilitaDisabilitaOperazioni(0);
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message);
            }
            comm.ChiudiConnessione();
        }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            lblVolume.Text = trackBar1.Value.ToString();
        }

        private void trackBar2_Scroll(object sender, EventArgs e)
        {
            lblVolumeIN.Text = trackBar2.Value.ToString();
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // The struct is refreshed first so the print dialog sees the values currently on
            // screen, even when they have not been written to the device.
            FormToStruct();
            Living_Stampe stampa = new Living_Stampe(_ram, _DatiGlobali, 103, 0, _Cliente);
            stampa.ShowDialog();
        }

        private void Living_Centrale_Load(object sender, EventArgs e)
        {
            // These controls are hidden in the designer and are made visible here on every load,
            // so they are always shown.
            lblVolumeINTelefono.Visible = true;
            trackBar2.Visible = true;
            lblVolumeIN.Visible = true;
            lblTSupervisioneViaRadio.Visible = true;
            nudTSupervisioneViaRadio.Visible = true;
            lblUDMTSupervisioneViaRadio.Visible = true;
        }

        private void btnAcquisisciPIN_Click(object sender, EventArgs e)
        {
            // Only the struct is updated; the code reaches the device with the next firmware check
            // or write. The text box allows at most six masked characters.
            _ram.Centrale.CodiceInstallatore = txtPinInstallatore.Text;
        }

        #endregion
    }
}
