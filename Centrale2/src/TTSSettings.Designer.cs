namespace Centrale2
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class TTSSettings : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtTest;
        private System.Windows.Forms.Button btnSpeak;
        private System.Windows.Forms.ComboBox cmbEngine;
        private AxACTIVEVOICEPROJECTLib.AxDirectSS axDirectSS1;
        private System.Windows.Forms.RadioButton rbSAPI5;
        private System.Windows.Forms.RadioButton rbSAPI4;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing == true )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose( disposing );
        }
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TTSSettings));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtTest = new System.Windows.Forms.TextBox();
            this.btnSpeak = new System.Windows.Forms.Button();
            this.cmbEngine = new System.Windows.Forms.ComboBox();
            this.axDirectSS1 = new AxACTIVEVOICEPROJECTLib.AxDirectSS();
            this.rbSAPI5 = new System.Windows.Forms.RadioButton();
            this.rbSAPI4 = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.axDirectSS1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(215, 32);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "_Applica";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(215, 60);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "_Annulla";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // txtTest
            // 
            this.txtTest.Location = new System.Drawing.Point(12, 105);
            this.txtTest.Multiline = true;
            this.txtTest.Name = "txtTest";
            this.txtTest.Size = new System.Drawing.Size(197, 67);
            this.txtTest.TabIndex = 9;
            // 
            // btnSpeak
            // 
            this.btnSpeak.Location = new System.Drawing.Point(215, 105);
            this.btnSpeak.Name = "btnSpeak";
            this.btnSpeak.Size = new System.Drawing.Size(75, 23);
            this.btnSpeak.TabIndex = 10;
            this.btnSpeak.Text = "_Speak";
            this.btnSpeak.UseVisualStyleBackColor = true;
            this.btnSpeak.Click += new System.EventHandler(this.btnSpeak_Click);
            // 
            // cmbEngine
            // 
            this.cmbEngine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEngine.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbEngine.FormattingEnabled = true;
            this.cmbEngine.Location = new System.Drawing.Point(12, 34);
            this.cmbEngine.Name = "cmbEngine";
            this.cmbEngine.Size = new System.Drawing.Size(197, 21);
            this.cmbEngine.TabIndex = 11;
            this.cmbEngine.SelectedIndexChanged += new System.EventHandler(this.cmbEngine_SelectedIndexChanged);
            // 
            // axDirectSS1
            // 
            this.axDirectSS1.Enabled = true;
            this.axDirectSS1.Location = new System.Drawing.Point(17, 234);
            this.axDirectSS1.Name = "axDirectSS1";
            // no .resx: the control keeps its default OcxState
            this.axDirectSS1.Size = new System.Drawing.Size(192, 192);
            this.axDirectSS1.TabIndex = 13;
            this.axDirectSS1.Visible = false;
            // 
            // rbSAPI5
            // 
            this.rbSAPI5.AutoSize = true;
            this.rbSAPI5.Location = new System.Drawing.Point(123, 10);
            this.rbSAPI5.Name = "rbSAPI5";
            this.rbSAPI5.Size = new System.Drawing.Size(67, 17);
            this.rbSAPI5.TabIndex = 19;
            this.rbSAPI5.TabStop = true;
            this.rbSAPI5.Text = "SAPI 5.1";
            this.rbSAPI5.UseVisualStyleBackColor = true;
            this.rbSAPI5.CheckedChanged += new System.EventHandler(this.rbSAPI4_CheckedChanged);
            // 
            // rbSAPI4
            // 
            this.rbSAPI4.AutoSize = true;
            this.rbSAPI4.Location = new System.Drawing.Point(12, 11);
            this.rbSAPI4.Name = "rbSAPI4";
            this.rbSAPI4.Size = new System.Drawing.Size(58, 17);
            this.rbSAPI4.TabIndex = 18;
            this.rbSAPI4.TabStop = true;
            this.rbSAPI4.Text = "SAPI 4";
            this.rbSAPI4.UseVisualStyleBackColor = true;
            this.rbSAPI4.CheckedChanged += new System.EventHandler(this.rbSAPI4_CheckedChanged);
            // 
            // TTSSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(302, 190);
            this.ControlBox = false;
            this.Controls.Add(this.rbSAPI5);
            this.Controls.Add(this.rbSAPI4);
            this.Controls.Add(this.axDirectSS1);
            this.Controls.Add(this.cmbEngine);
            this.Controls.Add(this.btnSpeak);
            this.Controls.Add(this.txtTest);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "TTSSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TextToSpeech settings";
            this.Load += new System.EventHandler(this.TTSSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.axDirectSS1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
    }
}
