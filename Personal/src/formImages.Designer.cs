namespace Personal
{
    partial class FormImages
    {        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.PictureBox pbMainPage;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImages));
            this.pbMainPage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbMainPage)).BeginInit();
            this.SuspendLayout();
            // 
            // pbMainPage
            // 
            this.pbMainPage.Image = new System.Drawing.Bitmap(16, 16);
            this.pbMainPage.Location = new System.Drawing.Point(12, 12);
            this.pbMainPage.Name = "pbMainPage";
            this.pbMainPage.Size = new System.Drawing.Size(600, 501);
            this.pbMainPage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbMainPage.TabIndex = 1;
            this.pbMainPage.TabStop = false;
            // 
            // FormImages
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(609, 510);
            this.Controls.Add(this.pbMainPage);
            this.Name = "FormImages";
            this.Text = "Form1";
            ((System.ComponentModel.ISupportInitialize)(this.pbMainPage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
