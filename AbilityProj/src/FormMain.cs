/*
 * Hosts every open client as one tab of ActiveTab and keeps the Clienti array in step with it, so
 * that tab index i and Clienti[i] always refer to the same client. ApriCliente, SalvaCliente and
 * ChiudiCliente keep that pairing, and pass the panel-family work to partial methods implemented
 * per family. The static start-up helpers run before the window exists: CaricaDatiGlobali builds
 * the global data from defaults, the registry and the language file, and PreparaDatabase creates
 * or upgrades the embedded Firebird file. The menu handlers open dialogs that share DatiGlobali by
 * reference.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Infragistics.Win.UltraWinTabControl;
using globaldef;
using myLib;

namespace AbilityProj
{
    /// <summary>
    /// The suite's main window: the menu of the shell's jobs and one tab per open solution (client),
    /// holding the programming window of the client's panel family.
    /// </summary>
    public partial class FormMain : Form
    {
        // Family windows (002 Centrale1, 003 Centrale2) are added by FormMain.Centrale1.cs / FormMain.Centrale2.cs
        partial void ApriCentrale1(ref globaldef.globaldatatype.DatiAnagrafici cliente, bool nuovo, Infragistics.Win.UltraWinTabControl.UltraTab tab);
        /// <summary>
        /// A partial method with no implementing declaration is removed together with its calls, so
        /// a family without one gets an empty tab and a save that changes nothing.
        /// </summary>
        partial void SalvaCentrale1(ref globaldef.globaldatatype.DatiAnagrafici cliente, Infragistics.Win.UltraWinTabControl.UltraTab tab);
        partial void ApriCentrale2(ref globaldef.globaldatatype.DatiAnagrafici cliente, bool nuovo, Infragistics.Win.UltraWinTabControl.UltraTab tab);
        partial void SalvaCentrale2(ref globaldef.globaldatatype.DatiAnagrafici cliente, Infragistics.Win.UltraWinTabControl.UltraTab tab);
        partial void MenuCentrali();
        // Open / delete solution (FormMain.Apri.cs, with frmApriSoluzione)
        partial void MenuApriSoluzione();

        /// <summary>Firmware codes of frmNuovaSoluzione (0/1/2) as the dialog shows them.</summary>
        public static readonly string[] FirmwareCodici = { "1.0x", "1.1x", "2.0x" };

        /// <summary>
        /// Passed by ref to several dialogs, so any of them may replace the instance this field
        /// holds.
        /// </summary>
        public globaldatatype DatiGlobali;
        /// <summary>The open clients; Clienti[i] is shown in ActiveTab.Tabs[i].</summary>
        public globaldatatype.DatiAnagrafici[] Clienti = new globaldatatype.DatiAnagrafici[0];
        public UltraTabControl ActiveTab;
        public ImageList imgCommon;
        public ImageList imageList3;
        public ImageList CommonImages;
        public MenuStrip menuStrip1;
        public ToolStripMenuItem mnuSoluzione;
        public ToolStripMenuItem mnuStrumenti;

        public FormMain(globaldatatype _DatiGlobali)
        {
            // Has to be assigned before InitializeComponent, because every menu caption comes from
            // Testo, which reads DatiGlobali.StringheGlobali.
            DatiGlobali = _DatiGlobali;
            InitializeComponent();
            // Runs after InitializeComponent because it inserts into mnuSoluzione by index: Open
            // lands at 1 after New, and the second item lands at 4, after Close and before the
            // first separator.
            MenuApriSoluzione();
            MenuCentrali();
        }

        #region start-up
        /// <summary>
        /// Global data as the program starts with it: defaults, the settings saved by FormAppSettings, the language file.
        /// </summary>
        public static globaldatatype CaricaDatiGlobali()
        {
            globaldatatype DatiGlobali = new globaldatatype();
            DatiGlobali.Inizializza_Global_Data(ref DatiGlobali);
            // The registry is read before the strings are loaded, because the language file path
            // is built from LinguaCorrente.
            LeggiRegistro(ref DatiGlobali);
            // Loads string ids 0 through 100000 from path_lang + language + extension into
            // StringheGlobali.
            StringheFunct.LoadStringheInd(DatiGlobali.path_lang + DatiGlobali.LinguaCorrente + new Personal.personalSettings().lngExt, 0, 100000, ref DatiGlobali.StringheGlobali);
            return DatiGlobali;
        }

        /// <summary>
        /// Reads back what MyRegistry.WriteRegistry writes ("misc", "printer", "communication", "internet");
        /// a missing value keeps the default. PasswordTCP is stored encrypted and is not read back.
        /// </summary>
        public static void LeggiRegistro(ref globaldatatype DatiGlobali)
        {
            MyRegistry MyReg = new MyRegistry();
            MyReg.SubKey = @"SOFTWARE\abilitysoftware";
            DatiGlobali.LinguaCorrente = MyReg.Read("Lingua", DatiGlobali.LinguaCorrente);
            DatiGlobali.PrinterSettings.printimage = MyReg.Read("PrintImage", DatiGlobali.PrinterSettings.printimage);
            DatiGlobali.PrinterSettings.rigaint1 = MyReg.Read("Intestazione_1", DatiGlobali.PrinterSettings.rigaint1);
            DatiGlobali.PrinterSettings.rigaint2 = MyReg.Read("Intestazione_2", DatiGlobali.PrinterSettings.rigaint2);
            DatiGlobali.PrinterSettings.rigaint3 = MyReg.Read("Intestazione_3", DatiGlobali.PrinterSettings.rigaint3);
            DatiGlobali.PrinterSettings.rigaint4 = MyReg.Read("Intestazione_4", DatiGlobali.PrinterSettings.rigaint4);
            DatiGlobali.inetSettings.url = MyReg.Read("url", DatiGlobali.inetSettings.url);
            // The stored value goes through Convert.ToBoolean, so it has to be a text or number
            // that converts to a boolean.
            DatiGlobali.inetSettings.aggiorna = Convert.ToBoolean(MyReg.Read("aggiorna", DatiGlobali.inetSettings.aggiorna));
            DatiGlobali.inetSettings.tempo = (byte)MyReg.ReadInt32("tempo", DatiGlobali.inetSettings.tempo);
            // Every communication channel has its own subkey whose name ends in the index, so
            // CommSettings[2] reads SOFTWARE\abilitysoftware\TALMENEX_2.
            for (int i = 0; i < DatiGlobali.CommSettings.Length; i++)
            {
                MyReg.SubKey = @"SOFTWARE\abilitysoftware\TALMENEX_" + Convert.ToString(i);
                DatiGlobali.CommSettings[i].SerialeLocale.NumPorta = MyReg.Read("LocalPort", DatiGlobali.CommSettings[i].SerialeLocale.NumPorta);
                DatiGlobali.CommSettings[i].LenFrame = MyReg.ReadInt32("FrameLength", DatiGlobali.CommSettings[i].LenFrame);
                DatiGlobali.CommSettings[i].MaxTent = MyReg.ReadInt32("Retry", DatiGlobali.CommSettings[i].MaxTent);
                DatiGlobali.CommSettings[i].TimeOut = MyReg.ReadInt32("TimeOut", DatiGlobali.CommSettings[i].TimeOut);
                DatiGlobali.CommSettings[i].TipoComm = MyReg.ReadInt32("CommuncationType", DatiGlobali.CommSettings[i].TipoComm);
                DatiGlobali.CommSettings[i].IPAddress = MyReg.Read("IPAddress", DatiGlobali.CommSettings[i].IPAddress);
                DatiGlobali.CommSettings[i].UserNameTCP = MyReg.Read("UserNameTCP", DatiGlobali.CommSettings[i].UserNameTCP);
                DatiGlobali.CommSettings[i].SecureSI = (byte)MyReg.ReadInt32("SecureSI", DatiGlobali.CommSettings[i].SecureSI);
            }
        }

        /// <summary>
        /// Creates path_data + INIMDATA.FDB with the base tables of Data/schema.sql when it is missing,
        /// then brings it to version 204 with UpdateDatabase.
        /// </summary>
        public static void PreparaDatabase(globaldatatype DatiGlobali)
        {
            string file = DatiGlobali.path_data + "INIMDATA.FDB";
            // Checked before anything is created, so the two scripts run only for a file made
            // during this call; an existing file goes only through VerificaDatabase.
            bool nuovo = !File.Exists(file);
            if (nuovo)
            {
                FbConnection.CreateDatabase(StringaConnessione(file), 4096, true, false);
                EseguiScript(file, DatiGlobali.path_data + "schema.sql");
            }
            new UpdateDatabase(DatiGlobali).VerificaDatabase(204);
            // On a new file schema_204.sql runs after VerificaDatabase(204), not before.
            if (nuovo) EseguiScript(file, DatiGlobali.path_data + "schema_204.sql");
        }

        static void EseguiScript(string file, string sql)
        {
            // Every script gets its own connection, opened here and closed once the batch has run.
            FbConnection conn = new FbConnection(StringaConnessione(file));
            conn.Open();
            FirebirdSql.Data.Isql.FbScript script = new FirebirdSql.Data.Isql.FbScript(File.ReadAllText(sql));
            script.Parse();
            FirebirdSql.Data.Isql.FbBatchExecution batch = new FirebirdSql.Data.Isql.FbBatchExecution(conn);
            batch.AppendSqlStatements(script);
            // The true argument makes the batch commit as it runs, so statements that already
            // succeeded stay committed if a later one fails.
            batch.Execute(true);
            conn.Close();
        }

        /// <summary>Embedded Firebird, SYSDBA/masterkey, as the program's other connections.</summary>
        static string StringaConnessione(string file)
        {
            FbConnectionStringBuilder cs = new FbConnectionStringBuilder();
            cs.UserID = "SYSDBA";
            cs.Password = "masterkey";
            cs.ServerType = FbServerType.Embedded;
            cs.Charset = "NONE";
            // On a system whose path separator is '/', Windows-style separators are converted. For
            // example, "/opt/ab/data/\DEFAULT.FDB" becomes "/opt/ab/data//DEFAULT.FDB" and then
            // "/opt/ab/data/DEFAULT.FDB". The client library is named here as well.
            if (Path.DirectorySeparatorChar == '/')
            {
                cs.Database = file.Replace('\\', '/').Replace("//", "/");
                cs.ClientLibrary = "libfbclient.so.2";
            }
            else
                cs.Database = file;
            return cs.ToString();
        }
        #endregion

        #region window
        /// <summary>
        /// ActiveTab is added before menuStrip1, which lets WinForms dock the menu to the top first
        /// while the Fill tab takes the space left over.
        /// </summary>
        private void InitializeComponent()
        {
            this.imgCommon = new ImageList();
            this.imageList3 = new ImageList();
            this.CommonImages = new ImageList();
            // No .resx: blank placeholders (imgCommon 0 OK, 1 Cancel, 2 language; imageList3 3 and 4 tabs; CommonImages 0 browse)
            for (int i = 0; i < 3; i++) this.imgCommon.Images.Add(new Bitmap(16, 16));
            for (int i = 0; i < 5; i++) this.imageList3.Images.Add(new Bitmap(16, 16));
            this.CommonImages.Images.Add(new Bitmap(16, 16));

            this.ActiveTab = new UltraTabControl();
            this.ActiveTab.Dock = DockStyle.Fill;
            this.ActiveTab.Name = "ActiveTab";

            this.menuStrip1 = new MenuStrip();
            this.mnuSoluzione = new ToolStripMenuItem(Testo(100));
            this.mnuSoluzione.DropDownItems.Add(Testo(101), null, new EventHandler(mnuNuova_Click));
            this.mnuSoluzione.DropDownItems.Add(Testo(103), null, new EventHandler(mnuSalva_Click));
            this.mnuSoluzione.DropDownItems.Add(Testo(104), null, new EventHandler(mnuChiudi_Click));
            this.mnuSoluzione.DropDownItems.Add(new ToolStripSeparator());
            this.mnuSoluzione.DropDownItems.Add(Testo(106), null, new EventHandler(mnuCliente_Click));
            this.mnuSoluzione.DropDownItems.Add(Testo(107), null, new EventHandler(mnuStampa_Click));
            this.mnuSoluzione.DropDownItems.Add(new ToolStripSeparator());
            this.mnuSoluzione.DropDownItems.Add(Testo(108), null, new EventHandler(mnuEsci_Click));
            this.mnuStrumenti = new ToolStripMenuItem(Testo(109));
            this.mnuStrumenti.DropDownItems.Add(Testo(110), null, new EventHandler(mnuImpostazioni_Click));
            this.mnuStrumenti.DropDownItems.Add(new ToolStripSeparator());
            this.mnuStrumenti.DropDownItems.Add(Testo(111), null, delegate { AggiornaDB(1); });
            this.mnuStrumenti.DropDownItems.Add(Testo(112), null, delegate { AggiornaDB(2); });
            this.mnuStrumenti.DropDownItems.Add(Testo(113), null, delegate { AggiornaDB(0); });
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.mnuSoluzione, this.mnuStrumenti });

            this.Controls.Add(this.ActiveTab);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.ClientSize = new Size(1000, 700);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Testo(114);
        }

        /// <summary>The shell's strings: id 9700, argomento 100 + n.</summary>
        public string Testo(int n)
        {
            return StringheFunct.CercaStringa(9700, DatiGlobali.StringheGlobali, n);
        }
        #endregion

        #region clients and tabs
        /// <summary>A new client of the family, model and firmware code picked in frmNuovaSoluzione.</summary>
        public globaldatatype.DatiAnagrafici NuovoCliente(short tipo, short modello, short firmware)
        {
            globaldatatype.DatiAnagrafici cliente = new globaldatatype.DatiAnagrafici();
            // firmware indexes FirmwareCodici, so any value outside 0 to 2 throws
            // IndexOutOfRangeException.
            DatiGlobali.InizializzaCliente(ref cliente, tipo, modello, FirmwareCodici[firmware]);
            return cliente;
        }

        /// <summary>A client from its CLIENTI row (frmApriSoluzione.drSoluzione).</summary>
        public globaldatatype.DatiAnagrafici ClienteDaRiga(DataRow dr)
        {
            globaldatatype.DatiAnagrafici cliente = NuovoCliente(Convert.ToInt16(dr["TIPOCENTRALE"]), Convert.ToInt16(dr["MODELLO"]), 0);
            cliente.Seriale = Convert.ToInt64(dr["NUMEROSERIE"]);
            cliente.Codice = Convert.ToString(dr["CODICE"]);
            cliente.Nome = Convert.ToString(dr["NOME"]);
            cliente.Indirizzo = Convert.ToString(dr["INDIRIZZO"]);
            cliente.Citta = Convert.ToString(dr["CITTA"]);
            cliente.Tel1 = Convert.ToString(dr["TELEFONO1"]);
            cliente.Note = Convert.ToString(dr["NOTE"]);
            cliente.Firmware = Convert.ToString(dr["FIRMWARE"]);
            // A null date leaves the value that InizializzaCliente set.
            if (dr["DATACREAZIONE"] != DBNull.Value) cliente.Datacreazione = Convert.ToDateTime(dr["DATACREAZIONE"]);
            if (dr["DATAULTMODIFICA"] != DBNull.Value) cliente.Datamodifica = Convert.ToDateTime(dr["DATAULTMODIFICA"]);
            return cliente;
        }

        /// <summary>
        /// Opens the client in a new tab with its family's window (loaded from the database unless nuovo).
        /// A client already open (same serial) is only brought to front.
        /// </summary>
        public UltraTab ApriCliente(globaldatatype.DatiAnagrafici cliente, bool nuovo)
        {
            // Only an existing client is matched by serial, so a new one always gets its own tab
            // even when its Seriale equals that of an open client.
            for (int i = 0; i < Clienti.Length; i++)
                if (!nuovo && Clienti[i].Seriale == cliente.Seriale)
                {
                    ActiveTab.Tabs[i].Selected = true;
                    return ActiveTab.Tabs[i];
                }
            UltraTab tab = new UltraTab();
            // The current count keeps keys apart when codes repeat; code "A1" with two clients
            // already open gives "CA1_2".
            tab.Key = "C" + cliente.Codice + "_" + Clienti.Length;
            tab.Text = TitoloTab(cliente);
            ActiveTab.Tabs.AddRange(new UltraTab[] { tab });
            cliente.IndiceInStruttura = Clienti.Length;
            cliente.IndiceInTabControl = tab.Index;
            Array.Resize(ref Clienti, Clienti.Length + 1);
            tab.Selected = true;
            // A TipoCentrale matching neither family still gets a tab and a Clienti entry, but the
            // tab stays empty.
            if (cliente.TipoCentrale == globaldatatype.TALMENEX_GSM)
                ApriCentrale1(ref cliente, nuovo, tab);
            else if (cliente.TipoCentrale == globaldatatype.TALMENEX_ABILITY)
                ApriCentrale2(ref cliente, nuovo, tab);
            Clienti[Clienti.Length - 1] = cliente;
            return tab;
        }

        string TitoloTab(globaldatatype.DatiAnagrafici cliente)
        {
            // Indexes TipiCentrale by family and its modello array by model, giving titles of the
            // form "<family> <model> 1.0x - <customer name>".
            return DatiGlobali.TipiCentrale[cliente.TipoCentrale].nome + " " + DatiGlobali.TipiCentrale[cliente.TipoCentrale].modello[cliente.Modello]
                + " " + cliente.Firmware + " - " + cliente.Nome;
        }

        /// <summary>Index in Clienti of the selected tab, -1 when none is open.</summary>
        public int ClienteAttivo()
        {
            if (ActiveTab.SelectedTab == null) return -1;
            // The tab index also serves as the Clienti index, which relies on the pairing that
            // ApriCliente and ChiudiCliente maintain.
            return ActiveTab.SelectedTab.Index;
        }

        /// <summary>Saves the active client through its family's SaveProgrammazione (CLIENTI through SaveCliente).</summary>
        public void SalvaCliente()
        {
            int i = ClienteAttivo();
            if (i < 0) return;
            UltraTab tab = ActiveTab.Tabs[i];
            globaldatatype.DatiAnagrafici cliente = Clienti[i];
            if (cliente.TipoCentrale == globaldatatype.TALMENEX_GSM)
                SalvaCentrale1(ref cliente, tab);
            else if (cliente.TipoCentrale == globaldatatype.TALMENEX_ABILITY)
                SalvaCentrale2(ref cliente, tab);
            // Written back because the family save can change the client; a type-1 save assigns
            // the serial of a new client. The title is rebuilt from the result.
            Clienti[i] = cliente;
            tab.Text = TitoloTab(cliente);
        }

        /// <summary>Closes the active client's tab (without saving).</summary>
        public void ChiudiCliente()
        {
            int i = ClienteAttivo();
            if (i < 0) return;
            UltraTab tab = ActiveTab.Tabs[i];
            // The tab's controls are disposed before the tab is removed.
            foreach (Control c in tab.TabPage.Controls) c.Dispose();
            ActiveTab.Tabs.Remove(tab);
            // Moves later entries down one place and renumbers them. Closing index 1 of three
            // leaves two entries, the old third one now at index 1 with both indices set to 1,
            // matching the tab that moved into that place.
            for (int j = i; j < Clienti.Length - 1; j++)
            {
                Clienti[j] = Clienti[j + 1];
                Clienti[j].IndiceInStruttura = j;
                Clienti[j].IndiceInTabControl = j;
            }
            Array.Resize(ref Clienti, Clienti.Length - 1);
        }
        #endregion

        #region menu
        private void mnuNuova_Click(object sender, EventArgs e)
        {
            frmNuovaSoluzione frm = new frmNuovaSoluzione(ref DatiGlobali);
            if (frm.ShowDialog(this) != DialogResult.OK) return;
            // The new client is built from the first dialog's choices before that dialog is
            // disposed.
            globaldatatype.DatiAnagrafici cliente = NuovoCliente(frm._TipoCentrale, frm._Modello, frm._Firmware);
            frm.Dispose();
            FormCliente frmCliente = new FormCliente(ref DatiGlobali, ref cliente);
            // A tab opens only when the customer dialog also ends with OK, and it opens as new, so
            // nothing is loaded from the database.
            if (frmCliente.ShowDialog(this) == DialogResult.OK)
                ApriCliente(frmCliente.DatiCliente, true);
            frmCliente.Dispose();
        }

        private void mnuSalva_Click(object sender, EventArgs e)
        {
            SalvaCliente();
        }

        private void mnuChiudi_Click(object sender, EventArgs e)
        {
            ChiudiCliente();
        }

        /// <summary>Customer data of the active client; saved with the client.</summary>
        private void mnuCliente_Click(object sender, EventArgs e)
        {
            int i = ClienteAttivo();
            if (i < 0) return;
            // Only the edited DatiCliente is copied back, and only on OK; the database is
            // unchanged until the client is saved.
            FormCliente frmCliente = new FormCliente(ref DatiGlobali, ref Clienti[i]);
            if (frmCliente.ShowDialog(this) == DialogResult.OK)
            {
                Clienti[i] = frmCliente.DatiCliente;
                ActiveTab.Tabs[i].Text = TitoloTab(Clienti[i]);
            }
            frmCliente.Dispose();
        }

        /// <summary>Print preview of what a part wrote to TEMPPRINTDATA; nothing opens while no part has written to it
        /// (FormStampa, as its callers in the parts, takes a filled table).</summary>
        private void mnuStampa_Click(object sender, EventArgs e)
        {
            FbConnection conn = null;
            if (!myLib.general.ApriChiudiConnessione(ref conn, "SYSDBA", "masterkey", DatiGlobali.path_data + "INIMDATA.FDB", true)) return;
            // ExecuteScalar gives null when TEMPPRINTDATA has no rows, and in that case the
            // preview is not opened.
            object riga = new FbCommand("SELECT FIRST 1 TIPOREC FROM TEMPPRINTDATA", conn).ExecuteScalar();
            conn.Close();
            if (riga == null) return;
            Personal.FormStampa frm = new Personal.FormStampa(DatiGlobali);
            // The print document is attached only for the dialog and detached again before the
            // form is disposed.
            frm.ultraPrintPreviewDialog1.Document = frm.ultraPrintDocument1;
            frm.ultraPrintPreviewDialog1.ShowDialog();
            frm.ultraPrintPreviewDialog1.Document = null;
            frm.Dispose();
        }

        private void mnuImpostazioni_Click(object sender, EventArgs e)
        {
            // -1 means no client is open; otherwise the settings form receives the active client's
            // TipoCentrale.
            int tipo = -1;
            if (ClienteAttivo() >= 0) tipo = Clienti[ClienteAttivo()].TipoCentrale;
            FormAppSettings frm = new FormAppSettings(DatiGlobali, tipo);
            frm.ShowDialog(this);
            frm.Dispose();
        }

        /// <summary>from: 0 database utility, 1 export customers, 2 import customers.</summary>
        private void AggiornaDB(byte from)
        {
            // The Tools items pass 1 for item 111, 2 for item 112 and 0 for item 113.
            DbManager.AggiornaDB frm = new DbManager.AggiornaDB(ref DatiGlobali, from);
            frm.ShowDialog(this);
            frm.Dispose();
        }

        private void mnuEsci_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
