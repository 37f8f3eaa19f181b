using System;
using System.Data;
using System.IO;
using FirebirdSql.Data.FirebirdClient;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using globaldef;

namespace AbilityProj
{
    // Type-1 clients (Centrale2): the programming window formMain in the client's tab.
    public partial class FormMain
    {
        /// <summary>
        /// Builds the client if it is not built yet, then its RAM image and the formMain that fills it with the
        /// defaults of DEFAULT.FDB; an existing client is then loaded from the solutions database.
        /// </summary>
        partial void ApriCentrale2(ref globaldatatype.DatiAnagrafici cliente, bool nuovo, UltraTab tab)
        {
            PreparaDefaultCentrale2(DatiGlobali);
            if (nuovo && string.IsNullOrEmpty(cliente.Firmware))
                DatiGlobali.InizializzaCliente(ref cliente, globaldatatype.TALMENEX_ABILITY, cliente.Modello, "1.0x");
            Centrale2.general.Tag_RAM_Globale ram = new Centrale2.general.Tag_RAM_Globale((byte)cliente.TipoCentrale, DatiGlobali, cliente.Firmware);
            Centrale2.formMain finestra = new Centrale2.formMain(ref cliente, ref DatiGlobali, ref ram, ref ActiveTab);
            finestra.TopLevel = false;
            finestra.FormBorderStyle = FormBorderStyle.None;
            finestra.Dock = DockStyle.Fill;
            finestra.Tag = ram;
            tab.TabPage.Controls.Add(finestra);
            finestra.Show();
            if (!nuovo)
            {
                DataTable riga = new DataTable();
                riga.Columns.Add("NUMEROSERIE", typeof(long));
                riga.Rows.Add(cliente.Seriale);
                new Centrale2.Database(finestra, DatiGlobali.StringheGlobali).LoadProgrammazione(ref cliente, DatiGlobali,
                    DatiGlobali.path_data + DatiGlobali.stA7DBfilesoluzioni, ref ram, riga.Rows[0]);
            }
        }

        /// <summary>
        /// Creates path_data + DEFAULT.FDB, the defaults general.Inizializza loads, when missing: the tables of
        /// Data/default_centrale2.sql, one set of rows a model.
        /// </summary>
        public static void PreparaDefaultCentrale2(globaldatatype DatiGlobali)
        {
            string file = DatiGlobali.path_data + "DEFAULT.FDB", tabelle = DatiGlobali.path_data + "default_centrale2.sql";
            if (File.Exists(file) || !File.Exists(tabelle)) return;
            FbConnection.CreateDatabase(StringaConnessione(file), 4096, true, false);
            EseguiScript(file, tabelle);
            FbConnection conn = new FbConnection(StringaConnessione(file));
            conn.Open();
            // The rows of model m (key m + 1) are the program's own defaults (general.InizializzaRam), written by Load_default's Save methods.
            Centrale2.Load_default tabelle2 = new Centrale2.Load_default();
            for (short modello = 0; modello < 6; modello++)
            {
                globaldatatype.DatiAnagrafici c = new globaldatatype.DatiAnagrafici();
                DatiGlobali.InizializzaCliente(ref c, globaldatatype.TALMENEX_ABILITY, modello, "1.0x");
                Centrale2.general g = new Centrale2.general((byte)c.TipoCentrale, DatiGlobali, c.Firmware);
                Centrale2.general.Tag_RAM_Globale ram = new Centrale2.general.Tag_RAM_Globale((byte)c.TipoCentrale, DatiGlobali, c.Firmware);
                g.InizializzaRam(ref ram, DatiGlobali, c);
                long chiave = modello + 1;
                tabelle2.SaveAree(-1, chiave, conn, ram);
                tabelle2.SaveModiInserimento(-1, chiave, conn, ram);
                tabelle2.SaveTelefono(-1, chiave, conn, ram);
                tabelle2.SaveMacro(-1, chiave, conn, ram);
                tabelle2.SaveChiavi(-1, chiave, conn, ram);
                tabelle2.SaveCodici(-1, chiave, conn, ram);
                tabelle2.SaveCodiciTasti(-1, chiave, conn, ram);
                tabelle2.SaveEvento(-1, chiave, conn, ram);
                tabelle2.SaveTastiere(-1, chiave, conn, ram);
                tabelle2.SaveIcona(-1, chiave, conn, ram);
                tabelle2.SaveProxi(-1, chiave, conn, ram);
                tabelle2.SaveExpander(-1, chiave, conn, ram);
                tabelle2.SaveTimerEXCEPTION(-1, chiave, conn, ram);
                tabelle2.SaveTimerWOD(-1, chiave, conn, ram);
                tabelle2.SaveTerminali(-1, chiave, conn, ram);
                tabelle2.SaveUscite(-1, chiave, conn, ram);
                tabelle2.SaveZone(-1, chiave, conn, ram);
                tabelle2.SaveVettoreTerm(-1, chiave, conn, ram);
                tabelle2.SaveDispositivi(-1, chiave, conn, ram);
                tabelle2.SaveCentrale(-1, chiave, conn, ram);
            }
            conn.Close();
        }

        /// <summary>Saves the client and its RAM image, with the screen of the editor open in it; a new client gets its serial number here.</summary>
        partial void SalvaCentrale2(ref globaldatatype.DatiAnagrafici cliente, UltraTab tab)
        {
            foreach (Control c in tab.TabPage.Controls)
            {
                Centrale2.formMain finestra = c as Centrale2.formMain;
                if (finestra == null) continue;
                // The open editor's screen goes into the RAM first, as when the editor closes.
                finestra.SalvaEditor();
                long seriale = cliente.Seriale;
                new Centrale2.Database(finestra, DatiGlobali.StringheGlobali).SaveProgrammazione(cliente, ref seriale,
                    DatiGlobali.path_data + DatiGlobali.stA7DBfilesoluzioni, (Centrale2.general.Tag_RAM_Globale)finestra.Tag);
                cliente.Seriale = seriale;
                finestra.AggiornaCliente(cliente);
            }
        }
    }
}
