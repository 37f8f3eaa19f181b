/*
 * Edits application settings held in one shared globaldatatype instance: the printout logo and
 * four header lines, the connection settings of each panel type, the interface language and the
 * internet update options. On Load the owner is taken as FormMain, and ImpostaLingua fills
 * captions, images and the port and language lists. The panel-type combo is then filled and
 * selected, which makes DatiSerialeSuForm copy that type's CommSettings into the connection page.
 * Picking another panel type refills the page the same way. ultraButton3_Click copies every page
 * back, using FormToDatiSeriale for the selected panel type, and closes, while ultraButton4_Click
 * only closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Microsoft.Win32;
using System.IO.Ports;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;

namespace AbilityProj
{
	/// <summary>
	/// This dialog edits the shared global data in place. Values reach the registry only through
	/// ultraButton3_Click.
	/// </summary>
	public class FormAppSettings :  System.Windows.Forms.Form
	{
		#region DICHIARAZIONI
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
		/// <summary>
		/// The settings object every method reads and writes. It comes from the constructor and is
		/// passed by ref to WriteRegistry on save.
		/// </summary>
		protected globaldef.globaldatatype	_DatiGlobali;
        /// <summary>
        /// Null until FormAppSettings_Load casts Owner into it. ImpostaLingua and Load then read
        /// imgCommon, imageList3 and CommonImages from it.
        /// </summary>
        private FormMain FormMain;
        private Label lbMaxByte;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        private Label lbTent;
        private TextBox edTent;
        private ComboBox cbPorte;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private TextBox textBox1;
        private Label label5;
        private TextBox textBox2;
        private Label label6;
        private TextBox textBox3;
        private Label label7;
        private TextBox textBox4;
        private Label label8;
        private Infragistics.Win.Misc.UltraButton ultraButton2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor1;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox2;
        private TextBox edRigaInt4;
        private Label label4;
        private TextBox edRigaInt3;
        private Label label3;
        private TextBox edRigaInt2;
        private Label label2;
        private TextBox edRigaInt1;
        private Label label1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edprintimage;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3;
        private Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2;
        private Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.Misc.UltraButton ultraButton3;
        private Infragistics.Win.Misc.UltraButton ultraButton4;
        private ComboBox cbLanguage;
        private CheckBox cbAggiorna;
        private ComboBox cbTipoCentrale;
        private RadioButton rbUsb;
        private RadioButton rbCom;
        private Label lbTipoCentrale;
        private MaskedTextBox edMaxByte;
        private TextBox tbUrl;
        private Label label10;
        private NumericUpDown seTemp;
        private Infragistics.Win.Misc.UltraButton ubChangeLanguage;
        private Infragistics.Win.Misc.UltraButton ubNewLanguage;
        private GroupBox ultraGroupBox1;
        private GroupBox gbLanguage;
        private GroupBox ultraGroupBox2;
        private GroupBox gbPortaSeriale;
        private GroupBox gbTipoComunicazione;
        private GroupBox groupBox1;
        private Label lbTimeOut;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor edTimeOut;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbIndirizzo;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox1;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private RadioButton radioButton4;
        private RadioButton radioButton3;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private CheckBox checkBox1;
        private Label label9;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPassword;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNomeUtente;
        private Label lblPassword;
        private Label lblUserName;
        private RadioButton rbSmartLanS;
        private Button btnConfiguraSLAN_SI;
        private CheckBox chkSecureSI;
        /// <summary>
        /// Index of the panel type to select when the dialog loads. It is read only in
        /// FormAppSettings_Load.
        /// </summary>
        private int _tipocentrale;
        #endregion

        #region COSTRUTTORI E DISPOSE
        /// <summary>
        /// A negative tipocentrale selects panel type 0 on load.
        /// </summary>
        public FormAppSettings(globaldef.globaldatatype DatiGlobali, int tipocentrale)
		{
			InitializeComponent();
			// Only the references are stored here. The controls are filled from this data in the
			// Load handler, not in the constructor.
			this._DatiGlobali = DatiGlobali;
			this._tipocentrale = tipocentrale;
		}

        /// <summary>
        /// Libérer les ressources utilisées.
        /// </summary>
		protected override void Dispose( bool disposing )
		{
			// components holds ultraToolTipManager1, the only component built with that container.
			// The child controls are disposed by base.Dispose through the form's control tree.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        #endregion

        #region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAppSettings));
            this.ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraExpandableGroupBox1 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.label9 = new System.Windows.Forms.Label();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtPassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtNomeUtente = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.tbIndirizzo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.gbPortaSeriale = new System.Windows.Forms.GroupBox();
            this.cbPorte = new System.Windows.Forms.ComboBox();
            this.gbTipoComunicazione = new System.Windows.Forms.GroupBox();
            this.chkSecureSI = new System.Windows.Forms.CheckBox();
            this.btnConfiguraSLAN_SI = new System.Windows.Forms.Button();
            this.rbSmartLanS = new System.Windows.Forms.RadioButton();
            this.rbUsb = new System.Windows.Forms.RadioButton();
            this.rbCom = new System.Windows.Forms.RadioButton();
            this.ultraGroupBox2 = new System.Windows.Forms.GroupBox();
            this.edTimeOut = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lbTimeOut = new System.Windows.Forms.Label();
            this.edMaxByte = new System.Windows.Forms.MaskedTextBox();
            this.lbTent = new System.Windows.Forms.Label();
            this.lbMaxByte = new System.Windows.Forms.Label();
            this.edTent = new System.Windows.Forms.TextBox();
            this.lbTipoCentrale = new System.Windows.Forms.Label();
            this.cbTipoCentrale = new System.Windows.Forms.ComboBox();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.edRigaInt4 = new System.Windows.Forms.TextBox();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.edRigaInt3 = new System.Windows.Forms.TextBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.edprintimage = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.edRigaInt2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.edRigaInt1 = new System.Windows.Forms.TextBox();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gbLanguage = new System.Windows.Forms.GroupBox();
            this.ubNewLanguage = new Infragistics.Win.Misc.UltraButton();
            this.ubChangeLanguage = new Infragistics.Win.Misc.UltraButton();
            this.cbLanguage = new System.Windows.Forms.ComboBox();
            this.ultraGroupBox1 = new System.Windows.Forms.GroupBox();
            this.seTemp = new System.Windows.Forms.NumericUpDown();
            this.tbUrl = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cbAggiorna = new System.Windows.Forms.CheckBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraButton3 = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton4 = new Infragistics.Win.Misc.UltraButton();
            this.ultraPictureBox2 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).BeginInit();
            this.ultraExpandableGroupBox1.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNomeUtente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbIndirizzo)).BeginInit();
            this.gbPortaSeriale.SuspendLayout();
            this.gbTipoComunicazione.SuspendLayout();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edTimeOut)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edprintimage)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            this.gbLanguage.SuspendLayout();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTab1
            // 
            this.ultraTab1.Key = "tab2";
            this.ultraTab1.TabPage = this.ultraTabPageControl2;
            this.ultraTab1.Text = "tab2";
            // 
            // ultraTab2
            // 
            this.ultraTab2.Key = "tab1";
            this.ultraTab2.TabPage = this.ultraTabPageControl1;
            this.ultraTab2.Text = "tab1";
            // 
            // ultraTab3
            // 
            this.ultraTab3.Key = "tab3";
            this.ultraTab3.TabPage = this.ultraTabPageControl3;
            this.ultraTab3.Text = "tab3";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.ultraExpandableGroupBox1);
            this.ultraTabPageControl2.Controls.Add(this.groupBox1);
            this.ultraTabPageControl2.Controls.Add(this.gbPortaSeriale);
            this.ultraTabPageControl2.Controls.Add(this.gbTipoComunicazione);
            this.ultraTabPageControl2.Controls.Add(this.ultraGroupBox2);
            this.ultraTabPageControl2.Controls.Add(this.lbTipoCentrale);
            this.ultraTabPageControl2.Controls.Add(this.cbTipoCentrale);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(523, 415);
            // 
            // ultraExpandableGroupBox1
            // 
            this.ultraExpandableGroupBox1.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.ultraExpandableGroupBox1.ExpandedSize = new System.Drawing.Size(517, 146);
            this.ultraExpandableGroupBox1.Location = new System.Drawing.Point(3, 265);
            this.ultraExpandableGroupBox1.Name = "ultraExpandableGroupBox1";
            this.ultraExpandableGroupBox1.Size = new System.Drawing.Size(517, 146);
            this.ultraExpandableGroupBox1.SupportThemes = false;
            this.ultraExpandableGroupBox1.TabIndex = 13;
            this.ultraExpandableGroupBox1.Text = "_dati_avanzati_converitore_usb_seriale";
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.label9);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.radioButton4);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.radioButton3);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.radioButton2);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.radioButton1);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.checkBox1);
            this.ultraExpandableGroupBoxPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(511, 124);
            this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(3, 105);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(503, 16);
            this.label9.TabIndex = 17;
            this.label9.Text = "_attenzione!_ad un maggiore livello di correzione corrisponde una minore velocita" +
    " di lettura / scrittura";
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(24, 79);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(85, 17);
            this.radioButton4.TabIndex = 16;
            this.radioButton4.TabStop = true;
            this.radioButton4.Text = "radioButton4";
            this.radioButton4.UseVisualStyleBackColor = true;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(24, 60);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(85, 17);
            this.radioButton3.TabIndex = 15;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "radioButton3";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(24, 41);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(85, 17);
            this.radioButton2.TabIndex = 14;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "radioButton2";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(24, 22);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(85, 17);
            this.radioButton1.TabIndex = 14;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "radioButton1";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(4, 3);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(80, 17);
            this.checkBox1.TabIndex = 14;
            this.checkBox1.Text = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Click += new System.EventHandler(this.checkBox1_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtPassword);
            this.groupBox1.Controls.Add(this.txtNomeUtente);
            this.groupBox1.Controls.Add(this.lblPassword);
            this.groupBox1.Controls.Add(this.lblUserName);
            this.groupBox1.Controls.Add(this.tbIndirizzo);
            this.groupBox1.Location = new System.Drawing.Point(278, 137);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(234, 122);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            this.groupBox1.Visible = false;
            // 
            // txtPassword
            // 
            this.txtPassword.AutoSize = true;
            this.txtPassword.Location = new System.Drawing.Point(79, 74);
            this.txtPassword.MaxLength = 16;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(149, 21);
            this.txtPassword.TabIndex = 15;
            // 
            // txtNomeUtente
            // 
            this.txtNomeUtente.AutoSize = true;
            this.txtNomeUtente.Location = new System.Drawing.Point(79, 47);
            this.txtNomeUtente.MaxLength = 16;
            this.txtNomeUtente.Name = "txtNomeUtente";
            this.txtNomeUtente.Size = new System.Drawing.Size(149, 21);
            this.txtNomeUtente.TabIndex = 14;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(0, 78);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(76, 13);
            this.lblPassword.TabIndex = 13;
            this.lblPassword.Text = "_Password";
            this.lblPassword.Visible = false;
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(0, 51);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(79, 13);
            this.lblUserName.TabIndex = 12;
            this.lblUserName.Text = "_Nome utente";
            this.lblUserName.Visible = false;
            // 
            // tbIndirizzo
            // 
            this.tbIndirizzo.AutoSize = true;
            this.tbIndirizzo.Location = new System.Drawing.Point(8, 20);
            this.tbIndirizzo.Name = "tbIndirizzo";
            this.tbIndirizzo.Size = new System.Drawing.Size(220, 21);
            this.tbIndirizzo.TabIndex = 0;
            // 
            // gbPortaSeriale
            // 
            this.gbPortaSeriale.Controls.Add(this.cbPorte);
            this.gbPortaSeriale.Location = new System.Drawing.Point(286, 33);
            this.gbPortaSeriale.Name = "gbPortaSeriale";
            this.gbPortaSeriale.Size = new System.Drawing.Size(172, 74);
            this.gbPortaSeriale.TabIndex = 10;
            this.gbPortaSeriale.TabStop = false;
            this.gbPortaSeriale.Text = "groupBox1";
            // 
            // cbPorte
            // 
            this.cbPorte.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbPorte.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbPorte.FormattingEnabled = true;
            this.cbPorte.Location = new System.Drawing.Point(6, 19);
            this.cbPorte.Name = "cbPorte";
            this.cbPorte.Size = new System.Drawing.Size(155, 21);
            this.cbPorte.TabIndex = 0;
            this.cbPorte.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPorte_KeyPress);
            // 
            // gbTipoComunicazione
            // 
            this.gbTipoComunicazione.Controls.Add(this.chkSecureSI);
            this.gbTipoComunicazione.Controls.Add(this.btnConfiguraSLAN_SI);
            this.gbTipoComunicazione.Controls.Add(this.rbSmartLanS);
            this.gbTipoComunicazione.Controls.Add(this.rbUsb);
            this.gbTipoComunicazione.Controls.Add(this.rbCom);
            this.gbTipoComunicazione.Location = new System.Drawing.Point(3, 137);
            this.gbTipoComunicazione.Name = "gbTipoComunicazione";
            this.gbTipoComunicazione.Size = new System.Drawing.Size(269, 122);
            this.gbTipoComunicazione.TabIndex = 9;
            this.gbTipoComunicazione.TabStop = false;
            this.gbTipoComunicazione.Text = "groupBox1";
            // 
            // chkSecureSI
            // 
            this.chkSecureSI.AutoSize = true;
            this.chkSecureSI.Location = new System.Drawing.Point(50, 93);
            this.chkSecureSI.Name = "chkSecureSI";
            this.chkSecureSI.Size = new System.Drawing.Size(104, 17);
            this.chkSecureSI.TabIndex = 12;
            this.chkSecureSI.Text = "_Criptazione dati";
            this.chkSecureSI.UseVisualStyleBackColor = true;
            this.chkSecureSI.Visible = false;
            // 
            // btnConfiguraSLAN_SI
            // 
            this.btnConfiguraSLAN_SI.Location = new System.Drawing.Point(155, 67);
            this.btnConfiguraSLAN_SI.Name = "btnConfiguraSLAN_SI";
            this.btnConfiguraSLAN_SI.Size = new System.Drawing.Size(70, 23);
            this.btnConfiguraSLAN_SI.TabIndex = 11;
            this.btnConfiguraSLAN_SI.Text = "_Configura";
            this.btnConfiguraSLAN_SI.UseVisualStyleBackColor = true;
            this.btnConfiguraSLAN_SI.Visible = false;
            // 
            // rbSmartLanS
            // 
            this.rbSmartLanS.AutoSize = true;
            this.rbSmartLanS.Location = new System.Drawing.Point(11, 70);
            this.rbSmartLanS.Name = "rbSmartLanS";
            this.rbSmartLanS.Size = new System.Drawing.Size(91, 17);
            this.rbSmartLanS.TabIndex = 10;
            this.rbSmartLanS.TabStop = true;
            this.rbSmartLanS.Text = "_SmartLan/SI";
            this.rbSmartLanS.UseVisualStyleBackColor = true;
            this.rbSmartLanS.Visible = false;
            this.rbSmartLanS.CheckedChanged += new System.EventHandler(this.rbCom_CheckedChanged);
            // 
            // rbUsb
            // 
            this.rbUsb.AutoSize = true;
            this.rbUsb.Location = new System.Drawing.Point(11, 47);
            this.rbUsb.Name = "rbUsb";
            this.rbUsb.Size = new System.Drawing.Size(85, 17);
            this.rbUsb.TabIndex = 9;
            this.rbUsb.TabStop = true;
            this.rbUsb.Text = "radioButton2";
            this.rbUsb.UseVisualStyleBackColor = true;
            this.rbUsb.Visible = false;
            this.rbUsb.CheckedChanged += new System.EventHandler(this.rbCom_CheckedChanged);
            // 
            // rbCom
            // 
            this.rbCom.AutoSize = true;
            this.rbCom.Location = new System.Drawing.Point(11, 24);
            this.rbCom.Name = "rbCom";
            this.rbCom.Size = new System.Drawing.Size(85, 17);
            this.rbCom.TabIndex = 8;
            this.rbCom.TabStop = true;
            this.rbCom.Text = "radioButton1";
            this.rbCom.UseVisualStyleBackColor = true;
            this.rbCom.CheckedChanged += new System.EventHandler(this.rbCom_CheckedChanged);
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.edTimeOut);
            this.ultraGroupBox2.Controls.Add(this.lbTimeOut);
            this.ultraGroupBox2.Controls.Add(this.edMaxByte);
            this.ultraGroupBox2.Controls.Add(this.lbTent);
            this.ultraGroupBox2.Controls.Add(this.lbMaxByte);
            this.ultraGroupBox2.Controls.Add(this.edTent);
            this.ultraGroupBox2.Location = new System.Drawing.Point(3, 33);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(269, 102);
            this.ultraGroupBox2.TabIndex = 8;
            this.ultraGroupBox2.TabStop = false;
            // 
            // edTimeOut
            // 
            this.edTimeOut.Location = new System.Drawing.Point(192, 69);
            this.edTimeOut.MaxValue = 60;
            this.edTimeOut.MinValue = 5;
            this.edTimeOut.Name = "edTimeOut";
            this.edTimeOut.Nullable = true;
            this.edTimeOut.Size = new System.Drawing.Size(62, 21);
            this.edTimeOut.TabIndex = 12;
            // 
            // lbTimeOut
            // 
            this.lbTimeOut.AutoSize = true;
            this.lbTimeOut.Location = new System.Drawing.Point(7, 77);
            this.lbTimeOut.Name = "lbTimeOut";
            this.lbTimeOut.Size = new System.Drawing.Size(35, 13);
            this.lbTimeOut.TabIndex = 11;
            this.lbTimeOut.Text = "label6";
            // 
            // edMaxByte
            // 
            this.edMaxByte.Location = new System.Drawing.Point(192, 19);
            this.edMaxByte.Name = "edMaxByte";
            this.edMaxByte.Size = new System.Drawing.Size(62, 20);
            this.edMaxByte.TabIndex = 9;
            this.edMaxByte.TextChanged += new System.EventHandler(this.edMaxByte_TextChanged);
            // 
            // lbTent
            // 
            this.lbTent.AutoSize = true;
            this.lbTent.Location = new System.Drawing.Point(7, 51);
            this.lbTent.Name = "lbTent";
            this.lbTent.Size = new System.Drawing.Size(35, 13);
            this.lbTent.TabIndex = 5;
            this.lbTent.Text = "label6";
            // 
            // lbMaxByte
            // 
            this.lbMaxByte.AutoSize = true;
            this.lbMaxByte.Location = new System.Drawing.Point(8, 22);
            this.lbMaxByte.Name = "lbMaxByte";
            this.lbMaxByte.Size = new System.Drawing.Size(35, 13);
            this.lbMaxByte.TabIndex = 3;
            this.lbMaxByte.Text = "label6";
            // 
            // edTent
            // 
            this.edTent.Location = new System.Drawing.Point(192, 44);
            this.edTent.MaxLength = 2;
            this.edTent.Name = "edTent";
            this.edTent.Size = new System.Drawing.Size(62, 20);
            this.edTent.TabIndex = 4;
            this.edTent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edMaxByte_KeyPress);
            // 
            // lbTipoCentrale
            // 
            this.lbTipoCentrale.AutoSize = true;
            this.lbTipoCentrale.Location = new System.Drawing.Point(10, 13);
            this.lbTipoCentrale.Name = "lbTipoCentrale";
            this.lbTipoCentrale.Size = new System.Drawing.Size(35, 13);
            this.lbTipoCentrale.TabIndex = 7;
            this.lbTipoCentrale.Text = "label6";
            // 
            // cbTipoCentrale
            // 
            this.cbTipoCentrale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoCentrale.FormattingEnabled = true;
            this.cbTipoCentrale.Location = new System.Drawing.Point(117, 10);
            this.cbTipoCentrale.Name = "cbTipoCentrale";
            this.cbTipoCentrale.Size = new System.Drawing.Size(155, 21);
            this.cbTipoCentrale.TabIndex = 6;
            this.cbTipoCentrale.SelectedIndexChanged += new System.EventHandler(this.cbTipoCentrale_SelectedIndexChanged);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.edRigaInt4);
            this.ultraTabPageControl1.Controls.Add(this.ultraPictureBox1);
            this.ultraTabPageControl1.Controls.Add(this.label4);
            this.ultraTabPageControl1.Controls.Add(this.ultraButton1);
            this.ultraTabPageControl1.Controls.Add(this.edRigaInt3);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel1);
            this.ultraTabPageControl1.Controls.Add(this.label3);
            this.ultraTabPageControl1.Controls.Add(this.edprintimage);
            this.ultraTabPageControl1.Controls.Add(this.edRigaInt2);
            this.ultraTabPageControl1.Controls.Add(this.label1);
            this.ultraTabPageControl1.Controls.Add(this.label2);
            this.ultraTabPageControl1.Controls.Add(this.edRigaInt1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(523, 415);
            // 
            // edRigaInt4
            // 
            this.edRigaInt4.Location = new System.Drawing.Point(3, 209);
            this.edRigaInt4.Name = "edRigaInt4";
            this.edRigaInt4.Size = new System.Drawing.Size(248, 20);
            this.edRigaInt4.TabIndex = 28;
            this.edRigaInt4.Text = "textBox3";
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.DefaultImage = new System.Drawing.Bitmap(16, 16);
            this.ultraPictureBox1.DrawBorderShadow = true;
            this.ultraPictureBox1.Location = new System.Drawing.Point(418, 17);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.Size = new System.Drawing.Size(104, 72);
            this.ultraPictureBox1.TabIndex = 17;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(3, 193);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(232, 16);
            this.label4.TabIndex = 27;
            this.label4.Text = "label4";
            // 
            // ultraButton1
            // 
            this.ultraButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.ultraButton1.FlatMode = true;
            this.ultraButton1.Location = new System.Drawing.Point(274, 38);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(120, 24);
            this.ultraButton1.TabIndex = 20;
            this.ultraButton1.Text = "ultraButton1";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // edRigaInt3
            // 
            this.edRigaInt3.Location = new System.Drawing.Point(3, 169);
            this.edRigaInt3.Name = "edRigaInt3";
            this.edRigaInt3.Size = new System.Drawing.Size(248, 20);
            this.edRigaInt3.TabIndex = 26;
            this.edRigaInt3.Text = "textBox3";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(3, 25);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(240, 16);
            this.ultraLabel1.TabIndex = 19;
            this.ultraLabel1.Text = "ultraLabel1";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(3, 153);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(232, 16);
            this.label3.TabIndex = 25;
            this.label3.Text = "label3";
            // 
            // edprintimage
            // 
            this.edprintimage.AutoSize = true;
            this.edprintimage.Location = new System.Drawing.Point(3, 41);
            this.edprintimage.Name = "edprintimage";
            this.edprintimage.Size = new System.Drawing.Size(248, 21);
            this.edprintimage.TabIndex = 18;
            // 
            // edRigaInt2
            // 
            this.edRigaInt2.Location = new System.Drawing.Point(3, 129);
            this.edRigaInt2.Name = "edRigaInt2";
            this.edRigaInt2.Size = new System.Drawing.Size(248, 20);
            this.edRigaInt2.TabIndex = 24;
            this.edRigaInt2.Text = "textBox2";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 73);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(232, 16);
            this.label1.TabIndex = 21;
            this.label1.Text = "label1";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 113);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(232, 16);
            this.label2.TabIndex = 23;
            this.label2.Text = "label2";
            // 
            // edRigaInt1
            // 
            this.edRigaInt1.Location = new System.Drawing.Point(3, 89);
            this.edRigaInt1.Name = "edRigaInt1";
            this.edRigaInt1.Size = new System.Drawing.Size(248, 20);
            this.edRigaInt1.TabIndex = 22;
            this.edRigaInt1.Text = "textBox1";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.gbLanguage);
            this.ultraTabPageControl3.Controls.Add(this.ultraGroupBox1);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(523, 415);
            // 
            // gbLanguage
            // 
            this.gbLanguage.Controls.Add(this.ubNewLanguage);
            this.gbLanguage.Controls.Add(this.ubChangeLanguage);
            this.gbLanguage.Controls.Add(this.cbLanguage);
            this.gbLanguage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gbLanguage.Location = new System.Drawing.Point(10, 13);
            this.gbLanguage.Name = "gbLanguage";
            this.gbLanguage.Size = new System.Drawing.Size(300, 68);
            this.gbLanguage.TabIndex = 4;
            this.gbLanguage.TabStop = false;
            this.gbLanguage.Text = "groupBox1";
            // 
            // ubNewLanguage
            // 
            this.ubNewLanguage.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.ubNewLanguage.FlatMode = true;
            this.ubNewLanguage.Location = new System.Drawing.Point(183, 37);
            this.ubNewLanguage.Name = "ubNewLanguage";
            this.ubNewLanguage.Size = new System.Drawing.Size(98, 25);
            this.ubNewLanguage.TabIndex = 33;
            this.ubNewLanguage.Text = "ultraButton5";
            this.ubNewLanguage.Click += new System.EventHandler(this.ubChangeLanguage_Click);
            // 
            // ubChangeLanguage
            // 
            this.ubChangeLanguage.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.ubChangeLanguage.FlatMode = true;
            this.ubChangeLanguage.Location = new System.Drawing.Point(183, 12);
            this.ubChangeLanguage.Name = "ubChangeLanguage";
            this.ubChangeLanguage.Size = new System.Drawing.Size(98, 25);
            this.ubChangeLanguage.TabIndex = 32;
            this.ubChangeLanguage.Text = "ultraButton5";
            this.ubChangeLanguage.Click += new System.EventHandler(this.ubChangeLanguage_Click);
            // 
            // cbLanguage
            // 
            this.cbLanguage.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbLanguage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbLanguage.FormattingEnabled = true;
            this.cbLanguage.Location = new System.Drawing.Point(11, 41);
            this.cbLanguage.Name = "cbLanguage";
            this.cbLanguage.Size = new System.Drawing.Size(155, 21);
            this.cbLanguage.TabIndex = 0;
            this.cbLanguage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbLanguage_KeyPress);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.seTemp);
            this.ultraGroupBox1.Controls.Add(this.tbUrl);
            this.ultraGroupBox1.Controls.Add(this.label10);
            this.ultraGroupBox1.Controls.Add(this.cbAggiorna);
            this.ultraGroupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ultraGroupBox1.Location = new System.Drawing.Point(10, 88);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(300, 131);
            this.ultraGroupBox1.TabIndex = 3;
            this.ultraGroupBox1.TabStop = false;
            this.ultraGroupBox1.Text = "groupBox1";
            this.ultraGroupBox1.Visible = false;
            // 
            // seTemp
            // 
            this.seTemp.Location = new System.Drawing.Point(6, 84);
            this.seTemp.Name = "seTemp";
            this.seTemp.Size = new System.Drawing.Size(51, 20);
            this.seTemp.TabIndex = 4;
            // 
            // tbUrl
            // 
            this.tbUrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbUrl.Location = new System.Drawing.Point(6, 19);
            this.tbUrl.Name = "tbUrl";
            this.tbUrl.Size = new System.Drawing.Size(242, 20);
            this.tbUrl.TabIndex = 6;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(63, 86);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 13);
            this.label10.TabIndex = 8;
            this.label10.Text = "label10";
            // 
            // cbAggiorna
            // 
            this.cbAggiorna.AutoSize = true;
            this.cbAggiorna.Location = new System.Drawing.Point(6, 45);
            this.cbAggiorna.Name = "cbAggiorna";
            this.cbAggiorna.Size = new System.Drawing.Size(80, 17);
            this.cbAggiorna.TabIndex = 0;
            this.cbAggiorna.Text = "checkBox1";
            this.cbAggiorna.UseVisualStyleBackColor = true;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(8, 205);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(248, 20);
            this.textBox1.TabIndex = 28;
            this.textBox1.Text = "textBox3";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 189);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(232, 16);
            this.label5.TabIndex = 27;
            this.label5.Text = "label4";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(8, 165);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(248, 20);
            this.textBox2.TabIndex = 26;
            this.textBox2.Text = "textBox3";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 149);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(232, 16);
            this.label6.TabIndex = 25;
            this.label6.Text = "label3";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(8, 125);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(248, 20);
            this.textBox3.TabIndex = 24;
            this.textBox3.Text = "textBox2";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 109);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(232, 16);
            this.label7.TabIndex = 23;
            this.label7.Text = "label2";
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(8, 85);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(248, 20);
            this.textBox4.TabIndex = 22;
            this.textBox4.Text = "textBox1";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 69);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(232, 16);
            this.label8.TabIndex = 21;
            this.label8.Text = "label1";
            // 
            // ultraButton2
            // 
            this.ultraButton2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.ultraButton2.Location = new System.Drawing.Point(264, 37);
            this.ultraButton2.Name = "ultraButton2";
            this.ultraButton2.Size = new System.Drawing.Size(120, 24);
            this.ultraButton2.TabIndex = 20;
            this.ultraButton2.Text = "ultraButton1";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(8, 21);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(240, 16);
            this.ultraLabel2.TabIndex = 19;
            this.ultraLabel2.Text = "ultraLabel1";
            // 
            // ultraTextEditor1
            // 
            this.ultraTextEditor1.AutoSize = true;
            this.ultraTextEditor1.Location = new System.Drawing.Point(8, 37);
            this.ultraTextEditor1.Name = "ultraTextEditor1";
            this.ultraTextEditor1.Size = new System.Drawing.Size(248, 21);
            this.ultraTextEditor1.TabIndex = 18;
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage2);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new System.Drawing.Size(527, 441);
            this.ultraTabControl1.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
            this.ultraTabControl1.SupportThemes = false;
            this.ultraTabControl1.TabButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003ButtonRoundedLeft;
            this.ultraTabControl1.TabIndex = 30;
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            this.ultraTab1,
            this.ultraTab2,
            this.ultraTab3});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(523, 415);
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(225, 190);
            // 
            // ultraButton3
            // 
            this.ultraButton3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.ultraButton3.FlatMode = true;
            this.ultraButton3.Location = new System.Drawing.Point(288, 447);
            this.ultraButton3.Name = "ultraButton3";
            this.ultraButton3.Size = new System.Drawing.Size(115, 28);
            this.ultraButton3.TabIndex = 31;
            this.ultraButton3.Text = "ultraButton3";
            this.ultraButton3.Click += new System.EventHandler(this.ultraButton3_Click);
            // 
            // ultraButton4
            // 
            this.ultraButton4.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.ultraButton4.FlatMode = true;
            this.ultraButton4.Location = new System.Drawing.Point(409, 447);
            this.ultraButton4.Name = "ultraButton4";
            this.ultraButton4.Size = new System.Drawing.Size(110, 28);
            this.ultraButton4.TabIndex = 32;
            this.ultraButton4.Text = "ultraButton4";
            this.ultraButton4.Click += new System.EventHandler(this.ultraButton4_Click);
            // 
            // ultraPictureBox2
            // 
            this.ultraPictureBox2.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox2.DefaultImage = new System.Drawing.Bitmap(16, 16);
            this.ultraPictureBox2.DrawBorderShadow = true;
            this.ultraPictureBox2.Location = new System.Drawing.Point(416, 21);
            this.ultraPictureBox2.Name = "ultraPictureBox2";
            this.ultraPictureBox2.Size = new System.Drawing.Size(104, 72);
            this.ultraPictureBox2.TabIndex = 17;
            // 
            // FormAppSettings
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(527, 482);
            this.Controls.Add(this.ultraButton4);
            this.Controls.Add(this.ultraButton3);
            this.Controls.Add(this.ultraTabControl1);
            this.Name = "FormAppSettings";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "WinForm1";
            this.Load += new System.EventHandler(this.FormAppSettings_Load);
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).EndInit();
            this.ultraExpandableGroupBox1.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNomeUtente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbIndirizzo)).EndInit();
            this.gbPortaSeriale.ResumeLayout(false);
            this.gbTipoComunicazione.ResumeLayout(false);
            this.gbTipoComunicazione.PerformLayout();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edTimeOut)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edprintimage)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.gbLanguage.ResumeLayout(false);
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        #region FUNZIONI
        /// <summary>
        /// Sets every caption, tab title, tab icon and tooltip from the string table in
        /// _DatiGlobali, and rebuilds the port and language lists. It reads FormMain's image lists,
        /// so it only works once FormMain is set. Both lists are cleared before filling, so a
        /// second call would not duplicate entries.
        /// </summary>
        void ImpostaLingua()
		{

            // The print form is created only to take its default picture and is disposed right
            // after.
            Personal.FormStampa frm = new Personal.FormStampa(_DatiGlobali);
            // Used only to read lngExt, the extension searched for in path_lang below.
            Personal.personalSettings cfgm = new Personal.personalSettings();
            this.ultraPictureBox1.Image = frm.pictureBox1.DefaultImage;
            frm.Dispose();
            lbTipoCentrale.Text = myLib.StringheFunct.CercaStringa(25, this._DatiGlobali.StringheGlobali, 0, true);
            ultraButton3.Text = myLib.StringheFunct.CercaStringa(1, this._DatiGlobali.StringheGlobali, 0);
            ultraButton4.Text = myLib.StringheFunct.CercaStringa(2, this._DatiGlobali.StringheGlobali, 0);

            // The save and cancel buttons take images 0 and 1 of FormMain.imgCommon, and tab3
            // takes image 2 further down, so that list must hold at least three images.
            ultraButton3.Appearance.Image = FormMain.imgCommon.Images[0];
            ultraButton4.Appearance.Image = FormMain.imgCommon.Images[1];

            // Tabs are found by Key, and the keys do not follow the field names. Key "tab1" is
            // ultraTab2, which shows the printout page, and "tab2" is ultraTab1, which shows the
            // connection page.
            ultraTabControl1.Tabs["tab1"].Text = myLib.StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 0);
            // Tab icons come from FormMain.imageList3 at indexes 3 and 4. Load later also assigns
            // the same list as the tab control's ImageList.
            ultraTabControl1.Tabs["tab1"].Appearance.Image = FormMain.imageList3.Images[3];


            ultraLabel1.Text = myLib.StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 0);
            ultraButton1.Text = myLib.StringheFunct.CercaStringa(502, _DatiGlobali.StringheGlobali, 0);
            gbPortaSeriale.Text = myLib.StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 0);
            label1.Text = myLib.StringheFunct.CercaStringa(504, _DatiGlobali.StringheGlobali, 0);
            label2.Text = myLib.StringheFunct.CercaStringa(505, _DatiGlobali.StringheGlobali, 0);
            label3.Text = myLib.StringheFunct.CercaStringa(506, _DatiGlobali.StringheGlobali, 0);
            label4.Text = myLib.StringheFunct.CercaStringa(507, _DatiGlobali.StringheGlobali, 0);

            ultraTabControl1.Tabs["tab2"].Text = myLib.StringheFunct.CercaStringa(14, _DatiGlobali.StringheGlobali, 0);
            ultraTabControl1.Tabs["tab2"].Appearance.Image = FormMain.imageList3.Images[4];

            myLib.StringheFunct.LoadCaptionAndToolTip(gbTipoComunicazione, null, 508, ref _DatiGlobali.StringheGlobali, ref ultraToolTipManager1);
            myLib.StringheFunct.LoadCaptionAndToolTip(gbPortaSeriale, cbPorte, 511, ref _DatiGlobali.StringheGlobali, ref ultraToolTipManager1);

            myLib.StringheFunct.LoadCaptionAndToolTip(gbTipoComunicazione, null, 508, ref _DatiGlobali.StringheGlobali, ref ultraToolTipManager1);
            myLib.StringheFunct.LoadCaptionAndToolTip(lbMaxByte, edMaxByte, 512, ref _DatiGlobali.StringheGlobali, ref ultraToolTipManager1);
            myLib.StringheFunct.LoadCaptionAndToolTip(lbTent, edTent, 513, ref _DatiGlobali.StringheGlobali, ref ultraToolTipManager1);
            myLib.StringheFunct.LoadCaptionAndToolTip(lbTimeOut, edTimeOut, 515, ref _DatiGlobali.StringheGlobali, ref ultraToolTipManager1);
            lblUserName.Text = myLib.StringheFunct.CercaStringa(9404, _DatiGlobali.StringheGlobali, 100);
            lblPassword.Text = myLib.StringheFunct.CercaStringa(9404, _DatiGlobali.StringheGlobali, 101);

            // The editor takes up to three digits, and its range of 5–60 is set in the designer.
            // The display appends the unit string.
            edTimeOut.MaskInput = "nnn";
            edTimeOut.FormatString = "### " + myLib.StringheFunct.CercaStringa(52, _DatiGlobali.StringheGlobali, 2);

            rbCom.Text = myLib.StringheFunct.CercaStringa(509, _DatiGlobali.StringheGlobali, 0);
            rbUsb.Text = myLib.StringheFunct.CercaStringa(510, _DatiGlobali.StringheGlobali, 0);
            groupBox1.Text = myLib.StringheFunct.CercaStringa(514, _DatiGlobali.StringheGlobali, 0);

            // The port list is rebuilt from the ports present on each call.
            cbPorte.Items.Clear();
            // With no serial ports present the array is empty, the list stays empty, and
            // DatiSerialeSuForm has nothing to select. Names are added in the order returned,
            // without sorting.
            string[] ports = SerialPort.GetPortNames();
            foreach(string port in ports)
            {
                this.cbPorte.Items.Add(port);
            }
            



        
            ultraTabControl1.Tabs["tab3"].Text = myLib.StringheFunct.CercaStringa(36, _DatiGlobali.StringheGlobali, 0);
            ultraTabControl1.Tabs["tab3"].Appearance.Image = FormMain.imgCommon.Images[2];
            ultraGroupBox1.Text = myLib.StringheFunct.CercaStringa(56, _DatiGlobali.StringheGlobali, 0);
            cbAggiorna.Text = myLib.StringheFunct.CercaStringa(65, _DatiGlobali.StringheGlobali, 0);
            label10.Text = myLib.StringheFunct.CercaStringa(3145, _DatiGlobali.StringheGlobali, 0);
            gbLanguage.Text = myLib.StringheFunct.CercaStringa(15, _DatiGlobali.StringheGlobali, 0);

            this.cbLanguage.Items.Clear();
            // Languages are the files with lngExt in path_lang, named without their last
            // extension. A file ENGLISH plus extension is listed as ENGLISH. A name whose only dot
            // is at the start is kept whole. A missing folder throws DirectoryNotFoundException.
            DirectoryInfo lng = new DirectoryInfo(_DatiGlobali.path_lang);
            // GetFiles returns files in no guaranteed order, and the language list keeps that
            // order.
            FileInfo[] files = lng.GetFiles("*" + cfgm.lngExt);
            foreach (FileInfo file in files)
            {
                int i = file.Name.LastIndexOf(".");

                if (i > 0)
                    cbLanguage.Items.Add(file.Name.Substring(0, i));
                else
                    cbLanguage.Items.Add(file.Name);
            }

            ubChangeLanguage.Text = myLib.StringheFunct.CercaStringa(92, _DatiGlobali.StringheGlobali, 0);
            ubNewLanguage.Text = myLib.StringheFunct.CercaStringa(96, _DatiGlobali.StringheGlobali, 0);

            ultraExpandableGroupBox1.Text = myLib.StringheFunct.CercaStringa(237, _DatiGlobali.StringheGlobali, 0);
            checkBox1.Text = myLib.StringheFunct.CercaStringa(238, _DatiGlobali.StringheGlobali, 0);
            // The four levels share one caption with suffixes 1 to 4. They map to Livello 200,
            // 400, 600 and 800 when loading and saving.
            radioButton1.Text = myLib.StringheFunct.CercaStringa(239, _DatiGlobali.StringheGlobali, 0) + " 1";
            radioButton2.Text = myLib.StringheFunct.CercaStringa(239, _DatiGlobali.StringheGlobali, 0) + " 2";
            radioButton3.Text = myLib.StringheFunct.CercaStringa(239, _DatiGlobali.StringheGlobali, 0) + " 3";
            radioButton4.Text = myLib.StringheFunct.CercaStringa(239, _DatiGlobali.StringheGlobali, 0) + " 4";

            label9.Text = myLib.StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 0);
                
		}

        /// <summary>
        /// Copies the stored settings of one panel type into the connection page. It runs from
        /// cbTipoCentrale_SelectedIndexChanged, so every change of panel type overwrites whatever
        /// was typed on the page for the type shown before.
        /// </summary>
        private void DatiSerialeSuForm(int TipoCentrale)
        {
            // TipoComm 0 checks rbCom and 1 checks rbUsb. Any other value leaves the radio buttons
            // as they were and only changes which fields are enabled. Checking a radio button also
            // raises rbCom_CheckedChanged, which sets the enabling again.
            if (_DatiGlobali.CommSettings[TipoCentrale].TipoComm == 0)
            {
                rbCom.Checked = true;
                tbIndirizzo.Enabled = false;
                txtNomeUtente.Enabled = false;
                txtPassword.Enabled = false;
                cbPorte.Enabled = true;

            }
            else if (_DatiGlobali.CommSettings[TipoCentrale].TipoComm == 1)
            {
                rbUsb.Checked = true;
                txtNomeUtente.Enabled = true;
                txtPassword.Enabled = true;
                cbPorte.Enabled = false;
            }
            else
            {
                tbIndirizzo.Enabled = true;
                txtNomeUtente.Enabled = false;
                txtPassword.Enabled = true;
                cbPorte.Enabled = false;
                tbIndirizzo.Enabled = true;
                cbPorte.Enabled = false;
            }
            // The port is matched by its name string, so a saved port that is not among the ports
            // present now stays unselected.
            cbPorte.SelectedItem = _DatiGlobali.CommSettings[TipoCentrale].SerialeLocale.NumPorta;
            // Setting Checked from code does not raise Click, so the automatic choice of level 1
            // in checkBox1_Click does not happen here. The level comes only from Livello.
            checkBox1.Checked = _DatiGlobali.CommSettings[TipoCentrale].Convertitore;
            if (checkBox1.Checked)
            {
                // Each level value maps to one radio button. A Livello other than 200, 400, 600 or
                // 800 leaves none checked.
                if (_DatiGlobali.CommSettings[TipoCentrale].Livello == 200) radioButton1.Checked = true;
                if (_DatiGlobali.CommSettings[TipoCentrale].Livello == 400) radioButton2.Checked = true;
                if (_DatiGlobali.CommSettings[TipoCentrale].Livello == 600) radioButton3.Checked = true;
                if (_DatiGlobali.CommSettings[TipoCentrale].Livello == 800) radioButton4.Checked = true;
            }

            // Panel type 0 is limited to a two-digit frame, capped at 64, and has no editable
            // timeout.
            if (TipoCentrale == 0)             // attiva comunicazione seriale
            {
                // rbUsb is disabled for panel type 0 and enabled again only in the block for the
                // other types.
                rbUsb.Enabled = false;
                edMaxByte.MaxLength = 2;
                edMaxByte.Mask =  "99";
                // Setting Text raises edMaxByte_TextChanged, which caps the value for panel type
                // 0. A stored LenFrame of 80 becomes "64" there, and the test below then finds 64,
                // which is not above 64, and leaves it. The mask is set first so the new text is
                // taken against the two-digit mask.
                edMaxByte.Text = System.Convert.ToString(_DatiGlobali.CommSettings[TipoCentrale].LenFrame);
                edTent.Text = System.Convert.ToString(_DatiGlobali.CommSettings[TipoCentrale].MaxTent);
                if (System.Convert.ToInt16(edMaxByte.Text) > 64) edMaxByte.Text = "64";
                this.edTimeOut.Enabled = false;
                // edTimeOut is marked Nullable in the designer, which lets it hold null here.
                this.edTimeOut.Value = null;
            }

            // This tests the combo's index rather than the parameter, and the two agree when
            // called from the selection handler. Every panel type other than 0 gets the block
            // below.
            if(cbTipoCentrale.SelectedIndex >= 1)
            {
                rbUsb.Enabled = true;
                // tbIndirizzo, txtNomeUtente and txtPassword are loaded only for these types. On
                // panel type 0 they keep the values of the type shown before, and saving type 0
                // writes those values into its slot.
                this.tbIndirizzo.Value = _DatiGlobali.CommSettings[TipoCentrale].IPAddress;
                this.txtNomeUtente.Text = _DatiGlobali.CommSettings[TipoCentrale].UserNameTCP;
                this.txtPassword.Text = _DatiGlobali.CommSettings[TipoCentrale].PasswordTCP;
                lblUserName.Visible = true;
                lblPassword.Visible = true;
                txtNomeUtente.Visible = true;
                txtPassword.Visible = true;
                this.edTimeOut.Enabled = true;
                // The timeout is kept in milliseconds with a floor of 5000, and the floor is
                // written into the shared data even if the dialog is later cancelled. The editor
                // shows whole seconds: 7500 ms shows as 7.
                if (_DatiGlobali.CommSettings[TipoCentrale].TimeOut < 5000) _DatiGlobali.CommSettings[TipoCentrale].TimeOut = 5000;
                this.edTimeOut.Value =  (_DatiGlobali.CommSettings[TipoCentrale].TimeOut / 1000);
                // Other panel types allow a three-digit frame. The stored value is bounded again
                // on save.
                this.edMaxByte.MaxLength = 3;
                this.edMaxByte.Mask = "999";
                edMaxByte.Text = System.Convert.ToString(_DatiGlobali.CommSettings[TipoCentrale].LenFrame);
                edTent.Text = System.Convert.ToString(_DatiGlobali.CommSettings[TipoCentrale].MaxTent);

            }
            


        }
        #endregion

        #region PROCEDURE
        /// <summary>
        /// Fills the dialog from the shared data in a fixed order. FormMain comes first, then
        /// ImpostaLingua, then the panel-type list and its selection, then the printout, language
        /// and internet fields.
        /// </summary>
        private void FormAppSettings_Load(object sender, System.EventArgs e)
		{
            // The dialog must be shown with a FormMain as Owner. ImpostaLingua and the lines below
            // read image lists from it, so this assignment has to stay before them.
            this.FormMain = (FormMain)this.Owner;
            ImpostaLingua();
            this.cbTipoCentrale.Items.Clear();
            // One entry is added per slot, with "---" standing in for an unnamed one. This keeps
            // each combo index equal to the CommSettings and TipiCentrale index that the other
            // methods take from SelectedIndex.
            for (byte i = 0; i < _DatiGlobali.MAX_NUM_TIPI_CENTRALE; i++) 
            {
                if(_DatiGlobali.TipiCentrale[i].nome != "") 
                    this.cbTipoCentrale.Items.Add(_DatiGlobali.TipiCentrale[i].nome);
                else
                    this.cbTipoCentrale.Items.Add("---");

            }
            // Setting SelectedIndex raises SelectedIndexChanged, which runs DatiSerialeSuForm. It
            // must come after ImpostaLingua has filled cbPorte, or the saved port cannot be
            // selected. A stored index must be below the item count, or the setter throws
            // ArgumentOutOfRangeException.
            if(_tipocentrale >= 0)
                this.cbTipoCentrale.SelectedIndex = _tipocentrale;
            else
                this.cbTipoCentrale.SelectedIndex = 0;

            ultraTabControl1.ImageList = this.FormMain.imageList3;
            // This button takes its image from FormMain.CommonImages, a different list from the
            // imgCommon used for the save and cancel buttons.
            ultraButton1.Appearance.Image = this.FormMain.CommonImages.Images[0];

            // The stored path is shown even when the file no longer exists. It is saved back
            // unchanged unless the user picks another file.
            edprintimage.Text = this._DatiGlobali.PrinterSettings.printimage;

            string nome_file = this._DatiGlobali.PrinterSettings.printimage;
            // The logo is loaded only when a path is set and the file exists. Load errors are
            // swallowed, leaving the default picture set in ImpostaLingua.
            if (this._DatiGlobali.PrinterSettings.printimage != "" && System.IO.File.Exists(nome_file))
            {
                try
                {
                    // As with the picture chosen in ultraButton1_Click, this Bitmap keeps the logo
                    // file open while it is displayed.
                    Image logo = new Bitmap(nome_file);

                    ultraPictureBox1.Image = logo;
                    // Update repaints the picture box at once rather than waiting for the next
                    // paint message.
                    ultraPictureBox1.Update();

                }
                catch { };
            }

            edRigaInt1.Text = _DatiGlobali.PrinterSettings.rigaint1;
            edRigaInt2.Text = _DatiGlobali.PrinterSettings.rigaint2;
            edRigaInt3.Text = _DatiGlobali.PrinterSettings.rigaint3;
            edRigaInt4.Text = _DatiGlobali.PrinterSettings.rigaint4;

            // This matches the file-derived names built in ImpostaLingua.
            this.cbLanguage.SelectedItem = this._DatiGlobali.LinguaCorrente;
            this.tbUrl.Text = this._DatiGlobali.inetSettings.url;
            this.cbAggiorna.Checked = this._DatiGlobali.inetSettings.aggiorna;
            // Setting Value outside the control's Minimum and Maximum, which are 0 and 100 by
            // default, throws ArgumentOutOfRangeException.
            this.seTemp.Value = this._DatiGlobali.inetSettings.tempo;
		}

        private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
        }

        /// <summary>
        /// Only edTent subscribes to this handler. It lets through character codes 48–57 and 96–105
        /// and backspace (8), and swallows every other key.
        /// </summary>
        private void edMaxByte_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Codes 48 to 57 are the characters '0' to '9'. Setting e.Handled to true stops a
            // character from reaching the text box.
            if ((e.KeyChar < 48) || (e.KeyChar > 57)) 
            {
                if ((e.KeyChar < 96) || (e.KeyChar > 105)) 
                {
                    if (e.KeyChar != 8) 
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the connection page back into CommSettings[TipoCentrale]. ultraButton3_Click
        /// passes the current combo index, so only the panel type on screen is updated and the
        /// other slots keep what they held.
        /// </summary>
        private void FormToDatiSeriale(int TipoCentrale)
        {
            // Convert.ToString turns a null selection into an empty string, so no selected port is
            // stored as "".
            this._DatiGlobali.CommSettings[TipoCentrale].SerialeLocale.NumPorta = System.Convert.ToString(this.cbPorte.SelectedItem); ;
            // Value is null when the editor was never given one, and that case stores an empty
            // address.
            if (this.tbIndirizzo.Value != null)
                this._DatiGlobali.CommSettings[TipoCentrale].IPAddress = this.tbIndirizzo.Value.ToString();
            else
                _DatiGlobali.CommSettings[TipoCentrale].IPAddress = "";

            // A name made only of spaces is stored as "". Any other name is stored as typed, so "
            // abc " keeps its spaces.
            if (this.txtNomeUtente.Text.Trim() != "")
                _DatiGlobali.CommSettings[TipoCentrale].UserNameTCP = this.txtNomeUtente.Text;
            else
                _DatiGlobali.CommSettings[TipoCentrale].UserNameTCP = "";

            if (this.txtPassword.Text.Trim() != null)
                _DatiGlobali.CommSettings[TipoCentrale].PasswordTCP = this.txtPassword.Text;
            else
                _DatiGlobali.CommSettings[TipoCentrale].PasswordTCP = "";

            // Frame size is bounded to 1–64 for panel type 0 and to 255–1024 for the others. The
            // upper bound is also passed as the last argument.
            int maxbyte = 1024;
            int minbyte = 255;
            if (TipoCentrale == 0)
            {
                maxbyte = 64;
                minbyte = 1;
            }
            _DatiGlobali.CommSettings[TipoCentrale].LenFrame = myLib.general.ConvertiTextToInt(edMaxByte.Text, minbyte, maxbyte, maxbyte);
            // edTent takes at most two characters (MaxLength 2). The bounds passed here are 1 and
            // 10, with 3 as the last argument.
            _DatiGlobali.CommSettings[TipoCentrale].MaxTent = myLib.general.ConvertiTextToInt(edTent.Text, 1, 10, 3);

            // The editor's seconds go back to milliseconds: 12 becomes 12000. Convert.ToByte turns
            // a null value into 0, so panel type 0, whose editor is nulled, stores 0. Values above
            // 255 would throw OverflowException.
            _DatiGlobali.CommSettings[TipoCentrale].TimeOut = (System.Convert.ToByte(this.edTimeOut.Value)) * 1000;

            // When neither rbCom nor rbUsb is checked, TipoComm becomes 2 and SecureSI keeps its
            // previous value.
            if (rbCom.Checked) 
            {
                _DatiGlobali.CommSettings[TipoCentrale].TipoComm = 0;
                _DatiGlobali.CommSettings[TipoCentrale].SecureSI = 0;
            }
            else if (rbUsb.Checked) 
            {
                _DatiGlobali.CommSettings[TipoCentrale].TipoComm = 1;
                _DatiGlobali.CommSettings[TipoCentrale].SecureSI = 0;
            }
            else
            {
                _DatiGlobali.CommSettings[TipoCentrale].TipoComm = 2;
            }
            // Livello is only overwritten while the converter is on and a level is checked.
            // Otherwise the previous level stays stored.
            if(this.checkBox1.Checked)
            {
                _DatiGlobali.CommSettings[TipoCentrale].Convertitore = true;
                if (radioButton1.Checked) _DatiGlobali.CommSettings[TipoCentrale].Livello = 200;
                if (radioButton2.Checked) _DatiGlobali.CommSettings[TipoCentrale].Livello = 400;
                if (radioButton3.Checked) _DatiGlobali.CommSettings[TipoCentrale].Livello = 600;
                if (radioButton4.Checked) _DatiGlobali.CommSettings[TipoCentrale].Livello = 800;
            }
            else
            {
                _DatiGlobali.CommSettings[TipoCentrale].Convertitore = false;
            }
        }
        /// <summary>
        /// All page values are copied into the shared data first, then the four registry sections
        /// are written. Only the communication settings of the panel type selected now are
        /// collected and written.
        /// </summary>
        private void ultraButton3_Click(object sender, System.EventArgs e)
        {
            _DatiGlobali.PrinterSettings.printimage = this.edprintimage.Text;
            _DatiGlobali.PrinterSettings.rigaint1 = edRigaInt1.Text;
            _DatiGlobali.PrinterSettings.rigaint2 = edRigaInt2.Text;
            _DatiGlobali.PrinterSettings.rigaint3 = edRigaInt3.Text;
            _DatiGlobali.PrinterSettings.rigaint4 = edRigaInt4.Text;

            // Only the page of the panel type selected at this moment is collected. Edits typed
            // for a type shown earlier were already replaced when the selection changed.
            FormToDatiSeriale(this.cbTipoCentrale.SelectedIndex);

            string linguaoriginale = this._DatiGlobali.LinguaCorrente;
            // With nothing selected in cbLanguage, Convert.ToString gives "". The current language
            // then becomes "", and if a language was set before, the restart message appears.
            this._DatiGlobali.LinguaCorrente = System.Convert.ToString(this.cbLanguage.SelectedItem);
            // A new language only takes effect after a restart. This method does not reload the
            // strings.
            if (this._DatiGlobali.LinguaCorrente != linguaoriginale)
                MessageBox.Show("Exit the program then restart to activate the selected language / La modifica avrà effetto al prossimo riavvio del programma");


            this._DatiGlobali.inetSettings.url = this.tbUrl.Text;
            this._DatiGlobali.inetSettings.aggiorna = this.cbAggiorna.Checked;
            // The cast to byte truncates the decimal value. A value above 255 would throw
            // OverflowException.
            this._DatiGlobali.inetSettings.tempo = (byte)this.seTemp.Value;

            // Every field is updated in _DatiGlobali before the first write. Only the
            // communication section receives a panel index; the other three pass -1.
            myLib.MyRegistry.WriteRegistry(ref this._DatiGlobali, "misc", -1);
            myLib.MyRegistry.WriteRegistry(ref this._DatiGlobali, "printer", -1);
            myLib.MyRegistry.WriteRegistry(ref this._DatiGlobali, "communication", this.cbTipoCentrale.SelectedIndex);
            myLib.MyRegistry.WriteRegistry(ref this._DatiGlobali, "internet", -1);
            // Neither this button nor ultraButton4 sets DialogResult, so a caller showing the
            // dialog modally gets the same result from both.
            this.Close();
        }

        /// <summary>
        /// Nothing is written to the registry here, but values changed while loading, such as the
        /// raised timeout floor, stay in the shared data.
        /// </summary>
        private void ultraButton4_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Typed keys are swallowed so the text only changes by picking from the list.
        /// </summary>
        private void cbPorte_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// As with cbPorte, typed keys are swallowed, so the language can only be picked from the
        /// list.
        /// </summary>
        private void cbLanguage_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Also raised when Load sets SelectedIndex, which is how the connection page is first
        /// filled.
        /// </summary>
        private void cbTipoCentrale_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            DatiSerialeSuForm(cbTipoCentrale.SelectedIndex);
        }

        /// <summary>
        /// The cap applies only to panel type 0. Empty text is skipped because Convert.ToInt16
        /// throws FormatException on "".
        /// </summary>
        private void edMaxByte_TextChanged(object sender, System.EventArgs e)
        {
            // Example: typing 7 then 0 gives "70", which is at least 64 and is replaced by "64",
            // while "63" is kept. A value of exactly 64 is also rewritten, to the same text.
            if (this.cbTipoCentrale.SelectedIndex == 0)
            {
                // Under Mono the text still holds the prompt characters while the mask is being set.
                if (this.edMaxByte.Text.Trim(this.edMaxByte.PromptChar) != "")
                {
                    if (System.Convert.ToInt16(this.edMaxByte.Text.Trim(this.edMaxByte.PromptChar)) >= 64)
                        this.edMaxByte.Text = "64";
                }
            }
        }

        /// <summary>
        /// Both language buttons share this handler and are told apart by sender's Name.
        /// ubChangeLanguage passes the current language as the second argument, and ubNewLanguage
        /// passes "". ENGLISH is preselected when it is listed.
        /// </summary>
        private void ubChangeLanguage_Click(object sender, System.EventArgs e)
        {
            FormChooseCombo frm = new FormChooseCombo(_DatiGlobali.StringheGlobali);
            frm.comboBox1.Items.Clear();
            // The title is string 3182 followed by the language now shown in cbLanguage, in
            // parentheses, for example " (ENGLISH)".
            frm.Text = myLib.StringheFunct.CercaStringa(3182, this._DatiGlobali.StringheGlobali, 0) + " (" + this.cbLanguage.Text + ")";
            for (int ii = 0; ii < this.cbLanguage.Items.Count; ii++)
            {
                frm.comboBox1.Items.Add(this.cbLanguage.Items[ii]);
                // The cast works because ImpostaLingua adds only strings to cbLanguage.
                if((string)cbLanguage.Items[ii] == "ENGLISH")
                    frm.comboBox1.SelectedIndex = ii;
            }
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Pending window messages are processed here, after the chooser has closed and
                // before the translator window is built.
                Application.DoEvents();
                Translator.MainForm showFrm;
                // The sender is cast to UltraButton, which both subscribed buttons are. The name
                // is compared in upper case, so only ubChangeLanguage takes the first branch and
                // passes its current language.
                if (((Infragistics.Win.Misc.UltraButton)sender).Name.ToUpper() == "UBCHANGELANGUAGE")
                    showFrm = new Translator.MainForm(frm.comboBox1.Text, this.cbLanguage.Text, _DatiGlobali);
                else
                    showFrm = new Translator.MainForm(frm.comboBox1.Text, "", _DatiGlobali);

               showFrm.ShowDialog();
             }
             // The chooser is disposed whether or not OK was chosen, after its selected text has
             // been read.
             frm.Dispose();
        }
       
        /// <summary>
        /// The path is stored before the image loads, so a file that fails to load is still saved
        /// as the logo path and keeps the previous picture.
        /// </summary>
        private void ultraButton1_Click(object sender, System.EventArgs e)
		{
            // The filter lists six image extensions in one entry. A file that Bitmap cannot read
            // is caught below.
            openFileDialog1.Filter = "Image files (*.bmp, *.jpg, *.jpeg, *.gif, *.png, *.ico)|*.bmp; *.jpg; *.jpeg; *.gif; *.png; *.ico";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (openFileDialog1.FileName != "")
                {
                    try
                    {
                        edprintimage.Text = openFileDialog1.FileName;
                        // A Bitmap built from a file keeps that file open until the Bitmap is
                        // disposed.
                        Image logo = new Bitmap(openFileDialog1.FileName);
                        this.ultraPictureBox1.Image = logo;
                        this.ultraPictureBox1.Update();
                    }
                    catch { };
                }
            }
		}

        /// <summary>
        /// This handler is shared by rbCom, rbUsb and rbSmartLanS and fires on both check and
        /// uncheck. It works from the current Checked flags, and the last branch covers rbSmartLanS
        /// or no choice.
        /// </summary>
        private void rbCom_CheckedChanged(object sender, System.EventArgs e)
        {
            // Switching from one button to another raises this twice, once for each button. Both
            // calls read the flags as they stand, so the last call leaves the enabling that
            // matches the final choice.
            if (rbCom.Checked)
            {
                tbIndirizzo.Enabled = false;
                txtNomeUtente.Enabled = false;
                txtPassword.Enabled = false;
                cbPorte.Enabled = true;
            }
            else if (rbUsb.Checked)
            {
                tbIndirizzo.Enabled = true;
                txtNomeUtente.Enabled = true;
                txtPassword.Enabled = true;
                cbPorte.Enabled = false;
            }
            else
            {
                tbIndirizzo.Enabled = true;
                txtNomeUtente.Enabled = false;
                txtPassword.Enabled = true;
                cbPorte.Enabled = false;
            }
            
        }

        private void textBox5_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void textBox5_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = false;
        }

        /// <summary>
        /// Click fires after Checked has toggled. Turning the converter on selects the first level
        /// (200), and turning it off clears all four.
        /// </summary>
        private void checkBox1_Click(object sender, System.EventArgs e)
        {
            if (this.checkBox1.Checked)
                this.radioButton1.Checked = true;
            else
            {
                // Clicking cannot uncheck every radio button in one container, so all four are
                // cleared here. With the converter off, FormToDatiSeriale then leaves Livello
                // unchanged.
                this.radioButton1.Checked = false;
                this.radioButton2.Checked = false;
                this.radioButton3.Checked = false;
                this.radioButton4.Checked = false;
            }
        }
        #endregion
    }

    
}
