/*
 * Starts the application: it loads the global data, shows a splash screen while the databases are
 * prepared, then closes it and runs FormMain with the same global data.
 */
using System;
using System.Windows.Forms;

namespace AbilityProj
{
    static class Program
    {
        /// <summary>
        /// Start-up: global data (defaults, saved settings, language), splash, database check, main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            globaldef.globaldatatype DatiGlobali = FormMain.CaricaDatiGlobali();
            Personal.SplashScreen splash = new Personal.SplashScreen();
            splash.Show();
            // DoEvents lets the splash paint before the blocking database preparation.
            Application.DoEvents();
            FormMain.PreparaDatabase(DatiGlobali);
            Personal.SplashScreen.fl_ChiudiSplash = true;
            splash.Close();
            Application.Run(new FormMain(DatiGlobali));
        }
    }
}
