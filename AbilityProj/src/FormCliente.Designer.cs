using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AbilityProj
{
    public partial class FormCliente : System.Windows.Forms.Form
    {
        private globaldef.globaldatatype _DatiGlobali;
        private globaldef.globaldatatype.DatiAnagrafici _Cliente;

        // Control declarations (Designer)
        private Label lbNome;
        private Label lbIndirizzo;
        private Label lbTelefono;
        private Label lbCitta;
        private Label lbNote;
        private Label lbTipoCentrale;
        private Label lbCreazione;
        private Label lbUltmodifica;
        private TextBox edNome;
        private TextBox edCitta;
        private TextBox edTelefono1;
        private TextBox edTelefono2;
        private TextBox edIndirizzo;
        private TextBox edDataCreazione;
        private TextBox edNote;
        private TextBox edDataUltModifica;
        private TextBox edTipoCentrale;
        private TextBox edFirmware;
        private Infragistics.Win.Misc.UltraButton ubOk;
        private Infragistics.Win.Misc.UltraButton ubCancel;
        private TextBox edCodice;
        private Label lbCodice;
        private Infragistics.Win.Misc.UltraButton ubFind;
        private Label lbNtel;
        private TextBox edModello;

        private IContainer components = null;

        public FormCliente(ref globaldef.globaldatatype DatiGlobali, ref globaldef.globaldatatype.DatiAnagrafici Cliente)
        {
            InitializeComponent();

            _DatiGlobali = DatiGlobali;
            DatiCliente = Cliente;
        }

        public globaldef.globaldatatype.DatiAnagrafici DatiCliente
        {
            get { return _Cliente; }
            set { _Cliente = value; }
        }

        private void ImpostaLingua()
        {
            Text = myLib.StringheFunct.CercaStringa(30, _DatiGlobali.StringheGlobali, 0, true);
            lbNome.Text = myLib.StringheFunct.CercaStringa(23, _DatiGlobali.StringheGlobali, 0, true);
            lbIndirizzo.Text = myLib.StringheFunct.CercaStringa(27, _DatiGlobali.StringheGlobali, 0, true);
            lbCitta.Text = myLib.StringheFunct.CercaStringa(24, _DatiGlobali.StringheGlobali, 0, true);
            lbCodice.Text = myLib.StringheFunct.CercaStringa(31, _DatiGlobali.StringheGlobali, 0, true);
            lbNote.Text = myLib.StringheFunct.CercaStringa(29, _DatiGlobali.StringheGlobali, 0, true);
            lbUltmodifica.Text = myLib.StringheFunct.CercaStringa(45, _DatiGlobali.StringheGlobali, 0, true);
            lbCreazione.Text = myLib.StringheFunct.CercaStringa(44, _DatiGlobali.StringheGlobali, 0, true);
            lbTelefono.Text = myLib.StringheFunct.CercaStringa(28, _DatiGlobali.StringheGlobali, 0, true);
            lbNtel.Text = myLib.StringheFunct.CercaStringa(79, _DatiGlobali.StringheGlobali, 0, true);
            lbNtel.Visible = _Cliente.TipoCentrale == 0;
            lbTipoCentrale.Text = myLib.StringheFunct.CercaStringa(25, _DatiGlobali.StringheGlobali, 0, true);

            ubOk.Text = myLib.StringheFunct.CercaStringa(1, _DatiGlobali.StringheGlobali, 0, true);
            ubCancel.Text = myLib.StringheFunct.CercaStringa(2, _DatiGlobali.StringheGlobali, 0, true);
            ubFind.Text = myLib.StringheFunct.CercaStringa(67, _DatiGlobali.StringheGlobali, 0, true);
        }

        private void DatiToForm()
        {
            edNome.Text = _Cliente.Nome;
            edIndirizzo.Text = _Cliente.Indirizzo;
            edCitta.Text = _Cliente.Citta;
            edCodice.Text = _Cliente.Codice;
            edTelefono1.Text = _Cliente.Tel1;
            edTelefono2.Text = _Cliente.Tel2;
            edTipoCentrale.Text = _DatiGlobali.TipiCentrale[_Cliente.TipoCentrale].nome;

            if (_Cliente.Firmware.Length == 1)
            {
                _Cliente.Firmware = _Cliente.Firmware + ".";
                _Cliente.Firmware = _Cliente.Firmware.PadRight(4, '0');
            }
            if (_Cliente.Firmware.Length == 3)
            {
                _Cliente.Firmware = _Cliente.Firmware.PadRight(4, '0');
            }
            edFirmware.Text = _Cliente.Firmware;

            edDataCreazione.Text = _Cliente.Datacreazione.ToShortDateString();
            edDataUltModifica.Text = _Cliente.Datamodifica.ToShortDateString();
            edNote.Text = _Cliente.Note;

            if (_Cliente.TipoCentrale == 0)
                edModello.Text = _DatiGlobali.TipiCentrale[_Cliente.TipoCentrale].modello[_Cliente.Modello];
            else
                edModello.Text = "";
        }

        private void FormCliente_Load(object sender, System.EventArgs e)
        {
            ImpostaLingua();
            DatiToForm();
        }

        private void lbCodice_Click(object sender, System.EventArgs e)
        {
        }

        private void FormToDati(ref globaldef.globaldatatype.DatiAnagrafici AppCliente)
        {
            AppCliente.Nome = edNome.Text;
            AppCliente.Indirizzo = edIndirizzo.Text;
            AppCliente.Citta = edCitta.Text;
            AppCliente.Codice = edCodice.Text;
            AppCliente.Tel1 = edTelefono1.Text;
            AppCliente.Tel2 = edTelefono2.Text;
            AppCliente.Nazione = "";
            AppCliente.Note = edNote.Text;
        }

        private void ubOk_Click(object sender, System.EventArgs e)
        {
            if (edNome.Text == "" || edCodice.Text == "")
            {
                ubOk.DialogResult = System.Windows.Forms.DialogResult.None;
            }
            else
            {
                globaldef.globaldatatype.DatiAnagrafici d = new globaldef.globaldatatype.DatiAnagrafici();
                _DatiGlobali.InizializzaCliente(ref d, _Cliente.TipoCentrale, _Cliente.Modello, _Cliente.Firmware);
                d.IndiceInTabControl = _Cliente.IndiceInTabControl;
                d.IndiceInStruttura = _Cliente.IndiceInStruttura;
                d.TipoCentrale = _Cliente.TipoCentrale;
                d.Modello = _Cliente.Modello;

                FormToDati(ref d);

                int nCliente = myLib.general.VerificaDatiCliente(ref d, _DatiGlobali.StringheGlobali, _DatiGlobali.path_data + "INIMDATA.FDB", _Cliente);
                if (!(nCliente < -1))
                {
                    _Cliente = d;
                    _Cliente.Seriale = nCliente;
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    Close();
                }
            }
        }

        private void ubFind_Click(object sender, System.EventArgs e)
        {
            edCodice.Text = myLib.general.SearchCodiceLibero(edCodice.Text, _DatiGlobali.path_data + "\\INIMDATA.FDB");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCliente));

            lbNome = new System.Windows.Forms.Label();
            lbIndirizzo = new System.Windows.Forms.Label();
            lbTelefono = new System.Windows.Forms.Label();
            lbCitta = new System.Windows.Forms.Label();
            lbNote = new System.Windows.Forms.Label();
            lbTipoCentrale = new System.Windows.Forms.Label();
            lbCreazione = new System.Windows.Forms.Label();
            lbUltmodifica = new System.Windows.Forms.Label();

            edNome = new System.Windows.Forms.TextBox();
            edCitta = new System.Windows.Forms.TextBox();
            edTelefono1 = new System.Windows.Forms.TextBox();
            edTelefono2 = new System.Windows.Forms.TextBox();
            edIndirizzo = new System.Windows.Forms.TextBox();
            edDataCreazione = new System.Windows.Forms.TextBox();
            edNote = new System.Windows.Forms.TextBox();
            edDataUltModifica = new System.Windows.Forms.TextBox();
            edTipoCentrale = new System.Windows.Forms.TextBox();
            edFirmware = new System.Windows.Forms.TextBox();

            ubOk = new Infragistics.Win.Misc.UltraButton();
            ubCancel = new Infragistics.Win.Misc.UltraButton();

            edCodice = new System.Windows.Forms.TextBox();
            lbCodice = new System.Windows.Forms.Label();
            ubFind = new Infragistics.Win.Misc.UltraButton();
            lbNtel = new System.Windows.Forms.Label();
            edModello = new System.Windows.Forms.TextBox();

            SuspendLayout();

            lbNome.AutoSize = true; lbNome.Location = new System.Drawing.Point(22, 33); lbNome.Name = "lbNome"; lbNome.Size = new System.Drawing.Size(39, 13); lbNome.TabIndex = 7; lbNome.Text = "_nome";
            lbIndirizzo.AutoSize = true; lbIndirizzo.Location = new System.Drawing.Point(22, 60); lbIndirizzo.Name = "lbIndirizzo"; lbIndirizzo.Size = new System.Drawing.Size(35, 13); lbIndirizzo.TabIndex = 8; lbIndirizzo.Text = "label2";
            lbTelefono.AutoSize = true; lbTelefono.Location = new System.Drawing.Point(22, 181); lbTelefono.Name = "lbTelefono"; lbTelefono.Size = new System.Drawing.Size(35, 13); lbTelefono.TabIndex = 10; lbTelefono.Text = "label4";
            lbCitta.AutoSize = true; lbCitta.Location = new System.Drawing.Point(22, 86); lbCitta.Name = "lbCitta"; lbCitta.Size = new System.Drawing.Size(35, 13); lbCitta.TabIndex = 11; lbCitta.Text = "label5";
            lbNote.AutoSize = true; lbNote.Location = new System.Drawing.Point(22, 257); lbNote.Name = "lbNote"; lbNote.Size = new System.Drawing.Size(35, 13); lbNote.TabIndex = 12; lbNote.Text = "label6";
            lbTipoCentrale.AutoSize = true; lbTipoCentrale.Location = new System.Drawing.Point(22, 418); lbTipoCentrale.Name = "lbTipoCentrale"; lbTipoCentrale.Size = new System.Drawing.Size(35, 13); lbTipoCentrale.TabIndex = 13; lbTipoCentrale.Text = "label6";
            lbCreazione.AutoSize = true; lbCreazione.Location = new System.Drawing.Point(22, 366); lbCreazione.Name = "lbCreazione"; lbCreazione.Size = new System.Drawing.Size(35, 13); lbCreazione.TabIndex = 15; lbCreazione.Text = "label6";
            lbUltmodifica.AutoSize = true; lbUltmodifica.Location = new System.Drawing.Point(22, 392); lbUltmodifica.Name = "lbUltmodifica"; lbUltmodifica.Size = new System.Drawing.Size(35, 13); lbUltmodifica.TabIndex = 16; lbUltmodifica.Text = "label6";

            edNome.AcceptsReturn = true; edNome.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; edNome.Location = new System.Drawing.Point(147, 27); edNome.MaxLength = 40; edNome.Name = "edNome"; edNome.Size = new System.Drawing.Size(221, 20); edNome.TabIndex = 17;
            edCitta.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; edCitta.Location = new System.Drawing.Point(147, 80); edCitta.MaxLength = 40; edCitta.Name = "edCitta"; edCitta.Size = new System.Drawing.Size(221, 20); edCitta.TabIndex = 19;
            edTelefono1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; edTelefono1.Location = new System.Drawing.Point(147, 175); edTelefono1.MaxLength = 20; edTelefono1.Name = "edTelefono1"; edTelefono1.Size = new System.Drawing.Size(221, 20); edTelefono1.TabIndex = 20;
            edTelefono2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; edTelefono2.Location = new System.Drawing.Point(147, 202); edTelefono2.MaxLength = 20; edTelefono2.Name = "edTelefono2"; edTelefono2.Size = new System.Drawing.Size(221, 20); edTelefono2.TabIndex = 21;
            edIndirizzo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; edIndirizzo.Location = new System.Drawing.Point(147, 54); edIndirizzo.MaxLength = 40; edIndirizzo.Name = "edIndirizzo"; edIndirizzo.Size = new System.Drawing.Size(221, 20); edIndirizzo.TabIndex = 18;
            edDataCreazione.BackColor = System.Drawing.SystemColors.Window; edDataCreazione.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; edDataCreazione.Enabled = false; edDataCreazione.Location = new System.Drawing.Point(147, 359); edDataCreazione.Name = "edDataCreazione"; edDataCreazione.ReadOnly = true; edDataCreazione.Size = new System.Drawing.Size(100, 20); edDataCreazione.TabIndex = 24;
            edNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; edNote.Location = new System.Drawing.Point(147, 255); edNote.MaxLength = 80; edNote.Multiline = true; edNote.Name = "edNote"; edNote.Size = new System.Drawing.Size(221, 62); edNote.TabIndex = 25;
            edDataUltModifica.BackColor = System.Drawing.SystemColors.Window; edDataUltModifica.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; edDataUltModifica.Enabled = false; edDataUltModifica.Location = new System.Drawing.Point(147, 385); edDataUltModifica.Name = "edDataUltModifica"; edDataUltModifica.ReadOnly = true; edDataUltModifica.Size = new System.Drawing.Size(100, 20); edDataUltModifica.TabIndex = 26;
            edTipoCentrale.BackColor = System.Drawing.SystemColors.Window; edTipoCentrale.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; edTipoCentrale.Enabled = false; edTipoCentrale.Location = new System.Drawing.Point(147, 411); edTipoCentrale.Name = "edTipoCentrale"; edTipoCentrale.ReadOnly = true; edTipoCentrale.Size = new System.Drawing.Size(100, 20); edTipoCentrale.TabIndex = 27;
            edFirmware.BackColor = System.Drawing.SystemColors.Window; edFirmware.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; edFirmware.Enabled = false; edFirmware.Location = new System.Drawing.Point(319, 411); edFirmware.Name = "edFirmware"; edFirmware.ReadOnly = true; edFirmware.Size = new System.Drawing.Size(49, 20); edFirmware.TabIndex = 28;

            ubOk.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
            ubOk.FlatMode = true;
            ubOk.Location = new System.Drawing.Point(174, 450);
            ubOk.Name = "ubOk";
            ubOk.Size = new System.Drawing.Size(94, 28);
            ubOk.TabIndex = 32;
            ubOk.Text = "ultraButton3";
            ubOk.Click += new System.EventHandler(this.ubOk_Click);

            ubCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
            ubCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            ubCancel.FlatMode = true;
            ubCancel.Location = new System.Drawing.Point(274, 450);
            ubCancel.Name = "ubCancel";
            ubCancel.Size = new System.Drawing.Size(94, 28);
            ubCancel.TabIndex = 33;
            ubCancel.Text = "ultraButton1";

            edCodice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            edCodice.Location = new System.Drawing.Point(147, 108);
            edCodice.MaxLength = 6;
            edCodice.Name = "edCodice";
            edCodice.Size = new System.Drawing.Size(80, 20);
            edCodice.TabIndex = 34;

            lbCodice.AutoSize = true; lbCodice.Location = new System.Drawing.Point(22, 114); lbCodice.Name = "lbCodice"; lbCodice.Size = new System.Drawing.Size(35, 13); lbCodice.TabIndex = 35; lbCodice.Text = "label5";
            lbCodice.Click += new System.EventHandler(this.lbCodice_Click);

            appearance2.Image = new System.Drawing.Bitmap(16, 16);
            ubFind.Appearance = appearance2;
            ubFind.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
            ubFind.FlatMode = true;
            ubFind.Location = new System.Drawing.Point(274, 106);
            ubFind.Name = "ubFind";
            ubFind.Size = new System.Drawing.Size(94, 28);
            ubFind.TabIndex = 36;
            ubFind.Text = "ultraButton1";
            ubFind.Click += new System.EventHandler(this.ubFind_Click);

            lbNtel.AutoSize = true; lbNtel.Location = new System.Drawing.Point(22, 203); lbNtel.Name = "lbNtel"; lbNtel.Size = new System.Drawing.Size(35, 13); lbNtel.TabIndex = 37; lbNtel.Text = "label4";

            edModello.BackColor = System.Drawing.SystemColors.Window; edModello.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; edModello.Enabled = false; edModello.Location = new System.Drawing.Point(253, 411); edModello.Name = "edModello"; edModello.ReadOnly = true; edModello.Size = new System.Drawing.Size(55, 20); edModello.TabIndex = 38;

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(393, 538);
            Controls.Add(edModello);
            Controls.Add(lbNtel);
            Controls.Add(ubFind);
            Controls.Add(lbCodice);
            Controls.Add(edCodice);
            Controls.Add(ubCancel);
            Controls.Add(ubOk);
            Controls.Add(edFirmware);
            Controls.Add(edTipoCentrale);
            Controls.Add(edDataUltModifica);
            Controls.Add(edNote);
            Controls.Add(edDataCreazione);
            Controls.Add(edTelefono2);
            Controls.Add(edTelefono1);
            Controls.Add(edCitta);
            Controls.Add(edIndirizzo);
            Controls.Add(edNome);
            Controls.Add(lbUltmodifica);
            Controls.Add(lbCreazione);
            Controls.Add(lbTipoCentrale);
            Controls.Add(lbNote);
            Controls.Add(lbTelefono);
            Controls.Add(lbCitta);
            Controls.Add(lbIndirizzo);
            Controls.Add(lbNome);
            Name = "FormCliente";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "FormCliente";
            Load += new System.EventHandler(this.FormCliente_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
