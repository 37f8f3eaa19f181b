/*
 * Dialog that edits one fixed output, chosen by number 1 to 3, in the global RAM image: its
 * description, an option bitmask and a monostable time. On Load it sets the captions, fills the
 * time-unit combo and copies the stored values into the controls. OK copies the values back with
 * FormToStruct and closes, while the close button and Escape discard the edits. Each option check
 * box carries its bit number in Tag, so both directions walk the group box and use that Tag rather
 * than fixed control names.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Centrale2
{
    public class frmConfiguraUscite : Form
    {
        /// <summary>
        /// Working RAM image: StructToForm reads its Uscite and Descrizioni entries at
        /// _IndiceUscita and FormToStruct writes them.
        /// </summary>
        private general.Tag_RAM_Globale _ram;
        private globaldef.globaldatatype _DatiGlobali;
        private globaldef.globaldatatype.DatiAnagrafici _cliente;
        private byte _Uscita;
        /// <summary>
        /// Zero-based index into Uscite and uscitefisse, derived from _Uscita.
        /// </summary>
        private byte _IndiceUscita;
        private Infragistics.Win.Misc.UltraGroupBox GrpOpzioniOut;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor3;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor16;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor17;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor18;
        private System.Windows.Forms.TextBox txtDescrizioneOut;
        private System.Windows.Forms.Label lblDescrizioneOut;
        private System.Windows.Forms.Button btnChiudi;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblMonostabileOut;
        private System.Windows.Forms.NumericUpDown nudMonostabileOut;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbUdmTempoMono;
        private System.ComponentModel.IContainer components = null;

        public frmConfiguraUscite(ref general.Tag_RAM_Globale ram, byte Uscita, globaldef.globaldatatype DatiGlobali, globaldef.globaldatatype.DatiAnagrafici cliente)
        {
            this.InitializeComponent();
            this._ram = ram;
            this._DatiGlobali = DatiGlobali;
            this._cliente = cliente;
            this._Uscita = Uscita;
            // Maps output 1, 2, 3 to index 0, 1, 2. Any other number leaves the field at its
            // default of 0, so the form then edits the first output.
            switch ((int)this._Uscita)
            {
                case 1:
                    this._IndiceUscita = (byte)0;
                    return;
                case 2:
                    this._IndiceUscita = (byte)1;
                    return;
                case 3:
                    this._IndiceUscita = (byte)2;
                    return;
                default:
                    return;
            }
        }

        private void frmConfiguraUscite_Load(object sender, EventArgs e)
        {
            // Order matters: Inizializza must fill the combo before StructToForm selects entry 0
            // or 1 in it.
            this.ImpostaLingua();
            this.Inizializza();
            this.StructToForm();
        }

        public void StructToForm()
        {
            this.txtDescrizioneOut.Text = this._ram.Descrizioni.uscitefisse[(int)this._IndiceUscita].descrizione.Trim();
            // Walks every child of the group box and skips children that are not check editors or
            // are hidden.
            byte num1 = (byte)(this.GrpOpzioniOut.Controls.Count - 1);
            byte index = 0;
            while ((int)index <= (int)num1)
            {
                // The Tag string is the bit number. For example, ultraCheckEditor17 with Tag "4"
                // shows bit 4 of opzioni. Setting ultraCheckEditor2 here also fires its
                // CheckedChanged handler, which enables or disables the time controls.
                if (this.GrpOpzioniOut.Controls[(int)index] is Infragistics.Win.UltraWinEditors.UltraCheckEditor && this.GrpOpzioniOut.Controls[(int)index].Visible)
                    ((Infragistics.Win.UltraWinEditors.UltraCheckEditor)this.GrpOpzioniOut.Controls[(int)index]).Checked = myLib.general.IsBitSet(this._ram.Uscite[(int)this._IndiceUscita].opt_out.opzioni, Convert.ToByte(((Infragistics.Win.UltraWinEditors.UltraCheckEditor)this.GrpOpzioniOut.Controls[(int)index]).Tag));
                checked { ++index; }
            }
            // Bit 7 of tempo_mono selects the unit: clear picks combo entry 0, set picks entry 1.
            this.cmbUdmTempoMono.SelectedIndex = 0;
            if (myLib.general.IsBitSet(this._ram.Uscite[(int)this._IndiceUscita].tempo_mono, (byte)7))
                this.cmbUdmTempoMono.SelectedIndex = 1;
            try
            {
                // The low seven bits hold the time. For example, 0x85 (133) gives unit entry 1 and
                // value 5.
                this.nudMonostabileOut.Value = (Decimal)checked((int)this._ram.Uscite[(int)this._IndiceUscita].tempo_mono & (int)sbyte.MaxValue);
            }
            catch
            {
                // Values 126 and 127 exceed the control's Maximum of 125, so the assignment fails
                // and the value is clamped to 125.
                this.nudMonostabileOut.Value = this.nudMonostabileOut.Maximum;
            }
        }

        /// <summary>
        /// Fills cmb with two localized entries, sub-indexes 100 and 101 of string group 9307 for
        /// "SEMI" or 9308 for "SEMI1", then selects sel. Any other mode leaves the combo unchanged.
        /// </summary>
        private void CaricaCombo(string mode, ref Infragistics.Win.UltraWinEditors.UltraComboEditor cmb, int sel)
        {
            switch (mode)
            {
                case "SEMI":
                    cmb.Items.Clear();
                    for (int index = 0; index < 2; index++)
                        cmb.Items.Add((object)myLib.StringheFunct.CercaStringa((ushort)9307, this._DatiGlobali.StringheGlobali, (ushort)(100 + index), true));
                    cmb.SelectedIndex = sel;
                    break;
                case "SEMI1":
                    cmb.Items.Clear();
                    for (int index = 0; index < 2; index++)
                        cmb.Items.Add((object)myLib.StringheFunct.CercaStringa((ushort)9308, this._DatiGlobali.StringheGlobali, (ushort)(100 + index), true));
                    cmb.SelectedIndex = sel;
                    break;
            }
        }

        private void Inizializza()
        {
            this.CaricaCombo("SEMI", ref this.cmbUdmTempoMono, 0);
        }

        public void ImpostaLingua()
        {
            this.btnOk.Text = myLib.StringheFunct.CercaStringa((ushort)9304, this._DatiGlobali.StringheGlobali, (ushort)0, true);
            this.btnChiudi.Text = myLib.StringheFunct.CercaStringa((ushort)9305, this._DatiGlobali.StringheGlobali, (ushort)0, true);
            this.lblDescrizioneOut.Text = myLib.StringheFunct.CercaStringa((ushort)9086, this._DatiGlobali.StringheGlobali, (ushort)102, true);
            this.GrpOpzioniOut.Text = myLib.StringheFunct.CercaStringa((ushort)9314, this._DatiGlobali.StringheGlobali, (ushort)0, true);
            // Relies on the group box holding the six check editors in the order they were added,
            // so caption 100+i lands on the editor whose Tag is i.
            for (int index = 0; index < 6; index++)
                this.GrpOpzioniOut.Controls[index].Text = myLib.StringheFunct.CercaStringa((ushort)9312, this._DatiGlobali.StringheGlobali, (ushort)(100 + index), true);
            this.lblMonostabileOut.Text = myLib.StringheFunct.CercaStringa((ushort)9313, this._DatiGlobali.StringheGlobali, (ushort)0, true);
        }

        private void frmConfiguraUscite_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys.Escape hashes to its underlying value 27, the Escape character. KeyPreview lets
            // the form see the key before the focused control does. Closing here skips
            // FormToStruct.
            if ((int)e.KeyChar != Keys.Escape.GetHashCode())
                return;
            this.Close();
        }

        private void btnChiudi_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public void FormToStruct()
        {
            this._ram.Descrizioni.uscitefisse[(int)this._IndiceUscita].descrizione = this.txtDescrizioneOut.Text.Trim();
            // Clearing the mask first means the bits of hidden editors end up zero after saving.
            // For example, bit 5 of the invisible ultraCheckEditor18 is always written as 0.
            this._ram.Uscite[(int)this._IndiceUscita].opt_out.opzioni = (byte)0;
            byte num1 = (byte)(this.GrpOpzioniOut.Controls.Count - 1);
            byte index = 0;
            while ((int)index <= (int)num1)
            {
                if (this.GrpOpzioniOut.Controls[(int)index] is Infragistics.Win.UltraWinEditors.UltraCheckEditor && this.GrpOpzioniOut.Controls[(int)index].Visible)
                    this._ram.Uscite[(int)this._IndiceUscita].opt_out.opzioni = myLib.general.SetBit(this._ram.Uscite[(int)this._IndiceUscita].opt_out.opzioni, Convert.ToByte(this.GrpOpzioniOut.Controls[(int)index].Tag), ((Infragistics.Win.UltraWinEditors.UltraCheckEditor)this.GrpOpzioniOut.Controls[(int)index]).Checked);
                checked { ++index; }
            }
            // The control caps the value at 125, so it fits in the low seven bits and leaves bit 7
            // free for the unit flag set below.
            this._ram.Uscite[(int)this._IndiceUscita].tempo_mono = Convert.ToByte(this.nudMonostabileOut.Value);
            if (this.cmbUdmTempoMono.SelectedIndex == 0)
                this._ram.Uscite[(int)this._IndiceUscita].tempo_mono = myLib.general.SetBit(this._ram.Uscite[(int)this._IndiceUscita].tempo_mono, (byte)7, false);
            else
                this._ram.Uscite[(int)this._IndiceUscita].tempo_mono = myLib.general.SetBit(this._ram.Uscite[(int)this._IndiceUscita].tempo_mono, (byte)7, true);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.FormToStruct();
            this.Close();
        }

        /// <summary>
        /// Checking option bit 1 enables the time value and unit and locks the option with bit 4;
        /// unchecking it does the reverse. Both time controls start disabled until this handler
        /// runs.
        /// </summary>
        private void ultraCheckEditor2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ultraCheckEditor2.Checked)
            {
                this.nudMonostabileOut.Enabled = true;
                this.cmbUdmTempoMono.Enabled = true;
                this.ultraCheckEditor17.Enabled = false;
            }
            else
            {
                this.nudMonostabileOut.Enabled = false;
                this.cmbUdmTempoMono.Enabled = false;
                this.ultraCheckEditor17.Enabled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The order in which editors are added to GrpOpzioniOut fixes the
        /// index order that ImpostaLingua depends on. The time box is read-only, so its value
        /// changes only through its spin buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.GrpOpzioniOut = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraCheckEditor1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor3 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor16 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor17 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor18 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.txtDescrizioneOut = new System.Windows.Forms.TextBox();
            this.lblDescrizioneOut = new System.Windows.Forms.Label();
            this.btnChiudi = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblMonostabileOut = new System.Windows.Forms.Label();
            this.nudMonostabileOut = new System.Windows.Forms.NumericUpDown();
            this.cmbUdmTempoMono = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this.GrpOpzioniOut)).BeginInit();
            this.GrpOpzioniOut.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMonostabileOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUdmTempoMono)).BeginInit();
            this.SuspendLayout();
            // 
            // GrpOpzioniOut
            // 
            this.GrpOpzioniOut.Controls.Add(this.ultraCheckEditor1);
            this.GrpOpzioniOut.Controls.Add(this.ultraCheckEditor2);
            this.GrpOpzioniOut.Controls.Add(this.ultraCheckEditor3);
            this.GrpOpzioniOut.Controls.Add(this.ultraCheckEditor16);
            this.GrpOpzioniOut.Controls.Add(this.ultraCheckEditor17);
            this.GrpOpzioniOut.Controls.Add(this.ultraCheckEditor18);
            this.GrpOpzioniOut.Location = new System.Drawing.Point(10, 34);
            this.GrpOpzioniOut.Name = "GrpOpzioniOut";
            this.GrpOpzioniOut.Size = new System.Drawing.Size(561, 113);
            this.GrpOpzioniOut.SupportThemes = false;
            this.GrpOpzioniOut.TabIndex = 1;
            this.GrpOpzioniOut.Text = "_opzioni";
            // 
            // ultraCheckEditor1
            // 
            this.ultraCheckEditor1.Location = new System.Drawing.Point(6, 19);
            this.ultraCheckEditor1.Name = "ultraCheckEditor1";
            this.ultraCheckEditor1.Size = new System.Drawing.Size(187, 40);
            this.ultraCheckEditor1.TabIndex = 1;
            this.ultraCheckEditor1.Tag = "0";
            this.ultraCheckEditor1.Text = "ultraCheckEditor1";
            // 
            // ultraCheckEditor2
            // 
            this.ultraCheckEditor2.Location = new System.Drawing.Point(6, 68);
            this.ultraCheckEditor2.Name = "ultraCheckEditor2";
            this.ultraCheckEditor2.Size = new System.Drawing.Size(187, 40);
            this.ultraCheckEditor2.TabIndex = 2;
            this.ultraCheckEditor2.Tag = "1";
            this.ultraCheckEditor2.Text = "ultraCheckEditor2";
            this.ultraCheckEditor2.CheckedChanged += new System.EventHandler(this.ultraCheckEditor2_CheckedChanged);
            // 
            // ultraCheckEditor3
            // 
            this.ultraCheckEditor3.Location = new System.Drawing.Point(199, 19);
            this.ultraCheckEditor3.Name = "ultraCheckEditor3";
            this.ultraCheckEditor3.Size = new System.Drawing.Size(177, 40);
            this.ultraCheckEditor3.TabIndex = 3;
            this.ultraCheckEditor3.Tag = "2";
            this.ultraCheckEditor3.Text = "ultraCheckEditor3";
            // 
            // ultraCheckEditor16
            // 
            this.ultraCheckEditor16.Location = new System.Drawing.Point(382, 19);
            this.ultraCheckEditor16.Name = "ultraCheckEditor16";
            this.ultraCheckEditor16.Size = new System.Drawing.Size(176, 40);
            this.ultraCheckEditor16.TabIndex = 5;
            this.ultraCheckEditor16.Tag = "3";
            this.ultraCheckEditor16.Text = "ultraCheckEditor16";
            // 
            // ultraCheckEditor17
            // 
            this.ultraCheckEditor17.Location = new System.Drawing.Point(200, 65);
            this.ultraCheckEditor17.Name = "ultraCheckEditor17";
            this.ultraCheckEditor17.Size = new System.Drawing.Size(355, 40);
            this.ultraCheckEditor17.TabIndex = 4;
            this.ultraCheckEditor17.Tag = "4";
            this.ultraCheckEditor17.Text = "ultraCheckEditor17";
            // 
            // ultraCheckEditor18
            // 
            this.ultraCheckEditor18.Location = new System.Drawing.Point(382, 65);
            this.ultraCheckEditor18.Name = "ultraCheckEditor18";
            this.ultraCheckEditor18.Size = new System.Drawing.Size(151, 40);
            this.ultraCheckEditor18.TabIndex = 6;
            this.ultraCheckEditor18.Tag = "5";
            this.ultraCheckEditor18.Text = "ultraCheckEditor18";
            this.ultraCheckEditor18.Visible = false;
            // 
            // txtDescrizioneOut
            // 
            this.txtDescrizioneOut.Location = new System.Drawing.Point(114, 7);
            this.txtDescrizioneOut.MaxLength = 16;
            this.txtDescrizioneOut.Name = "txtDescrizioneOut";
            this.txtDescrizioneOut.Size = new System.Drawing.Size(170, 20);
            this.txtDescrizioneOut.TabIndex = 0;
            // 
            // lblDescrizioneOut
            // 
            this.lblDescrizioneOut.Location = new System.Drawing.Point(12, 9);
            this.lblDescrizioneOut.Name = "lblDescrizioneOut";
            this.lblDescrizioneOut.Size = new System.Drawing.Size(100, 18);
            this.lblDescrizioneOut.TabIndex = 46;
            this.lblDescrizioneOut.Text = "_descrizione";
            // 
            // btnChiudi
            // 
            this.btnChiudi.Location = new System.Drawing.Point(586, 47);
            this.btnChiudi.Name = "btnChiudi";
            this.btnChiudi.Size = new System.Drawing.Size(75, 23);
            this.btnChiudi.TabIndex = 103;
            this.btnChiudi.Text = "_Chiudi";
            this.btnChiudi.UseVisualStyleBackColor = true;
            this.btnChiudi.Click += new System.EventHandler(this.btnChiudi_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(586, 15);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 102;
            this.btnOk.Text = "_OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblMonostabileOut
            // 
            this.lblMonostabileOut.Location = new System.Drawing.Point(22, 150);
            this.lblMonostabileOut.Name = "lblMonostabileOut";
            this.lblMonostabileOut.Size = new System.Drawing.Size(127, 18);
            this.lblMonostabileOut.TabIndex = 49;
            this.lblMonostabileOut.Text = "_tempo monostabile";
            // 
            // nudMonostabileOut
            // 
            this.nudMonostabileOut.BackColor = System.Drawing.Color.White;
            this.nudMonostabileOut.Enabled = false;
            this.nudMonostabileOut.Location = new System.Drawing.Point(139, 148);
            this.nudMonostabileOut.Maximum = new decimal(new int[] { 125, 0, 0, 0 });
            this.nudMonostabileOut.Name = "nudMonostabileOut";
            this.nudMonostabileOut.ReadOnly = true;
            this.nudMonostabileOut.Size = new System.Drawing.Size(52, 20);
            this.nudMonostabileOut.TabIndex = 6;
            this.nudMonostabileOut.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // cmbUdmTempoMono
            // 
            this.cmbUdmTempoMono.AutoSize = true;
            this.cmbUdmTempoMono.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbUdmTempoMono.Enabled = false;
            this.cmbUdmTempoMono.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbUdmTempoMono.Location = new System.Drawing.Point(197, 147);
            this.cmbUdmTempoMono.Name = "cmbUdmTempoMono";
            this.cmbUdmTempoMono.Size = new System.Drawing.Size(87, 21);
            this.cmbUdmTempoMono.TabIndex = 7;
            // 
            // frmConfiguraUscite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(668, 422);
            this.Controls.Add(this.cmbUdmTempoMono);
            this.Controls.Add(this.nudMonostabileOut);
            this.Controls.Add(this.btnChiudi);
            this.Controls.Add(this.lblMonostabileOut);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.GrpOpzioniOut);
            this.Controls.Add(this.txtDescrizioneOut);
            this.Controls.Add(this.lblDescrizioneOut);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmConfiguraUscite";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmConfiguraUscite_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmConfiguraUscite_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.GrpOpzioniOut)).EndInit();
            this.GrpOpzioniOut.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudMonostabileOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUdmTempoMono)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
