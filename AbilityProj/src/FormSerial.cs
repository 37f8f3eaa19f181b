using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace AbilityProj
{
	/// <summary>
	/// Summary description for FormSerial.
	/// </summary>
	public class FormSerial : System.Windows.Forms.Form
	{
		/// <summary>
		/// Designer form with only its size and caption; it holds no logic of its own.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FormSerial()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Releases the designer components only when disposing explicitly, not from the
			// finalizer.
			if( disposing && components != null)
			{
				components.Dispose();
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
			this.SuspendLayout();
			// 
			// FormSerial
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(438, 313);
			this.Name = "FormSerial";
			this.Text = "FormSerial";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
