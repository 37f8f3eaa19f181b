using System;
using System.Drawing;
using System.Windows.Forms;

namespace Personal
{
    /// <summary>
    /// Splash window shown while the program starts. It stays on top, so whoever is about to show
    /// a message box sets fl_ChiudiSplash first: a timer sees the flag and closes the window.
    /// </summary>
    public class SplashScreen : Form
    {
        public static bool fl_ChiudiSplash = false;

        private Label lbNome;
        private Timer timer1;

        public SplashScreen()
        {
            fl_ChiudiSplash = false;
            personalSettings persSett = new personalSettings();

            lbNome = new Label();
            lbNome.Dock = DockStyle.Fill;
            lbNome.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold);
            lbNome.TextAlign = ContentAlignment.MiddleCenter;
            lbNome.Text = persSett.nomeapplicazione;

            timer1 = new Timer();
            timer1.Interval = 100;
            timer1.Tick += new EventHandler(timer1_Tick);

            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            BackColor = Color.White;
            ClientSize = new Size(400, 200);
            Controls.Add(lbNome);
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (fl_ChiudiSplash)
            {
                timer1.Stop();
                Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer1.Dispose();
            base.Dispose(disposing);
        }
    }
}
