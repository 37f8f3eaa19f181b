using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace AbilityProj
{
    public partial class FormLimitiDate : System.Windows.Forms.Form
    {
        private globaldef.globaldatatype _DatiGlobali;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ultraDateTimeEditor2;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ultraDateTimeEditor1;
        private Infragistics.Win.Misc.UltraButton ultraButton2;
        private IContainer components = null;

        public FormLimitiDate(ref globaldef.globaldatatype DatiGlobali)
        {
            InitializeComponent();

            _DatiGlobali = DatiGlobali;
        }

        private void ImpostaLingua()
        {
            Text = "";
            ultraGroupBox1.Text = "";
            ultraLabel1.Text = myLib.StringheFunct.CercaStringa(153, _DatiGlobali.StringheGlobali, 0, true);
            ultraLabel2.Text = myLib.StringheFunct.CercaStringa(154, _DatiGlobali.StringheGlobali, 0, true);
            ultraButton1.Text = myLib.StringheFunct.CercaStringa(1, _DatiGlobali.StringheGlobali, 0, true);
            ultraButton2.Text = myLib.StringheFunct.CercaStringa(2, _DatiGlobali.StringheGlobali, 0, true);
        }

        private void FormLimitiDate_Load(object sender, System.EventArgs e)
        {
            ImpostaLingua();
        }

        private void ultraButton1_Click(object sender, System.EventArgs e)
        {
            if (sender == ultraButton1)
            {
                if (ultraDateTimeEditor1.Value == null || ultraDateTimeEditor2.Value == null || !(ultraDateTimeEditor2.DateTime < ultraDateTimeEditor1.DateTime))
                    Close();
                else
                {
                    DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }
            }
            Close();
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
            ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            ultraDateTimeEditor2 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            ultraDateTimeEditor1 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            ultraButton2 = new Infragistics.Win.Misc.UltraButton();

            ((System.ComponentModel.ISupportInitialize)ultraGroupBox1).BeginInit();
            ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ultraDateTimeEditor2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ultraDateTimeEditor1).BeginInit();
            SuspendLayout();

            ultraGroupBox1.Controls.Add(ultraDateTimeEditor2);
            ultraGroupBox1.Controls.Add(ultraDateTimeEditor1);
            ultraGroupBox1.Controls.Add(ultraLabel2);
            ultraGroupBox1.Controls.Add(ultraLabel1);
            ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            ultraGroupBox1.Name = "ultraGroupBox1";
            ultraGroupBox1.Size = new System.Drawing.Size(247, 93);
            ultraGroupBox1.SupportThemes = false;
            ultraGroupBox1.TabIndex = 0;
            ultraGroupBox1.Text = "ultraGroupBox1";

            ultraDateTimeEditor2.Location = new System.Drawing.Point(118, 57);
            ultraDateTimeEditor2.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            ultraDateTimeEditor2.Name = "ultraDateTimeEditor2";
            ultraDateTimeEditor2.Size = new System.Drawing.Size(110, 21);
            ultraDateTimeEditor2.TabIndex = 3;
            ultraDateTimeEditor2.Value = null;

            ultraDateTimeEditor1.Location = new System.Drawing.Point(118, 30);
            ultraDateTimeEditor1.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            ultraDateTimeEditor1.Name = "ultraDateTimeEditor1";
            ultraDateTimeEditor1.Size = new System.Drawing.Size(110, 21);
            ultraDateTimeEditor1.TabIndex = 2;
            ultraDateTimeEditor1.Value = null;

            ultraLabel2.Location = new System.Drawing.Point(12, 59);
            ultraLabel2.Name = "ultraLabel2";
            ultraLabel2.Size = new System.Drawing.Size(100, 23);
            ultraLabel2.TabIndex = 1;
            ultraLabel2.Text = "ultraLabel2";

            ultraLabel1.Location = new System.Drawing.Point(12, 30);
            ultraLabel1.Name = "ultraLabel1";
            ultraLabel1.Size = new System.Drawing.Size(100, 23);
            ultraLabel1.TabIndex = 0;
            ultraLabel1.Text = "ultraLabel1";

            ultraButton1.DialogResult = System.Windows.Forms.DialogResult.OK;
            ultraButton1.Location = new System.Drawing.Point(86, 107);
            ultraButton1.Name = "ultraButton1";
            ultraButton1.Size = new System.Drawing.Size(75, 23);
            ultraButton1.TabIndex = 1;
            ultraButton1.Text = "ultraButton1";
            ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);

            ultraButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            ultraButton2.Location = new System.Drawing.Point(170, 107);
            ultraButton2.Name = "ultraButton2";
            ultraButton2.Size = new System.Drawing.Size(75, 23);
            ultraButton2.TabIndex = 2;
            ultraButton2.Text = "ultraButton2";
            ultraButton2.Click += new System.EventHandler(this.ultraButton1_Click);

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(247, 142);
            Controls.Add(ultraButton2);
            Controls.Add(ultraButton1);
            Controls.Add(ultraGroupBox1);
            Name = "FormLimitiDate";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Form3";
            Load += new System.EventHandler(this.FormLimitiDate_Load);

            ((System.ComponentModel.ISupportInitialize)ultraGroupBox1).EndInit();
            ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)ultraDateTimeEditor2).EndInit();
            ((System.ComponentModel.ISupportInitialize)ultraDateTimeEditor1).EndInit();
            ResumeLayout(false);
        }
    }
}
