/*
 * Drives the type-1 panel programming window (formMain) through the shell (FormMain) with xUnit,
 * checking both the RAM the window holds and the bytes that reach panel memory. Each test gets a
 * fresh instance. The constructor starts a new environment with Ambiente.Avvia, copies the default
 * SQL script and, once the first Apri has made one, the cached DEFAULT.FDB into the data folder.
 * It then points ABILITY_PANEL_IMAGE at a new temporary file and shows the shell. Tests open a
 * client with Apri, reach private fields and handlers by reflection (Campo, Imposta, Chiama), and
 * read or preset panel memory with Leggi and Scrivi through read_d and write_d. Risposte answers
 * the dialogs that come up, and Dispose closes the shell and deletes that test's image file.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AbilityProj;
using Centrale2;
using FirebirdSql.Data.FirebirdClient;
using globaldef;
using Infragistics.Win.UltraWinTree;
using Xunit;

/// <summary>
/// The jobs of the type-1 panel's programming window (003 core) as the shell opens it, against the panel stand-in
/// (stubs/panel_com_ability, one image file a test) and the embedded database.
/// </summary>
[Collection("AbilityProj")]
public class Centrale2CoreTests : IDisposable
{
    // The panel as the stand-in keeps it: the tests read and set it as the device's own memory.
    [DllImport("panel_com_ability.dll")]
    static extern byte read_d(byte[] buf, int len, int addr, int num, byte device, byte numDev, byte port, byte modem, byte packLen, byte nTent, uint limite);
    [DllImport("panel_com_ability.dll")]
    static extern byte write_d(byte[] buf, int len, int addr, int num, byte device, byte numDev, byte port, byte modem, byte packLen, byte nTent, uint limite);

    /// <summary>
    /// Reads n bytes at addr with port 1, packet length 64, 3 tries and limit 100. The device and
    /// modem arguments are left as callers pass them: device 0 for the label and revision areas,
    /// modem 2 or 1 for the modem tests.
    /// </summary>
    static byte[] Leggi(int addr, int n, byte device = 0xFF, byte modem = 0)
    {
        byte[] b = new byte[n];
        // Any nonzero return fails the test here, so callers only ever get back a buffer that
        // read_d filled with result 0.
        Assert.Equal(0, read_d(b, n, addr, n, device, 0, 1, modem, 64, 3, 100));
        return b;
    }

    static void Scrivi(int addr, byte[] b, byte device = 0xFF, byte modem = 0)
    {
        // The whole array is written, with its length passed both as the buffer size and as the
        // byte count.
        Assert.Equal(0, write_d(b, b.Length, addr, b.Length, device, 0, 1, modem, 64, 3, 100));
    }

    // Non-PRO layout (model 0): keypad presence mask, installer PIN, label pointer of the keypads.
    const int EEP_TAST_PRESENTI = 10, PIN_INSTALLATORE = 3518 + 6 * 10, K_SW_STR_TASTIERE = 16412;

    readonly globaldatatype dati;
    readonly FormMain shell;
    /// <summary>
    /// The panel image path for this test, made unique by a GUID so that no two tests share panel
    /// memory.
    /// </summary>
    readonly string immagine;

    public Centrale2CoreTests()
    {
        dati = Ambiente.Avvia();
        // The data path is built with backslashes; turning them into slashes lets Path.Combine and
        // File.Copy find the folder where '/' is the separator.
        File.Copy(Path.Combine(Ambiente.Radice(), "Data", "default_centrale2.sql"), Path.Combine(dati.path_data.Replace('\\', '/'), "default_centrale2.sql"), true);
        // DEFAULT.FDB is made once (ApriCentrale2, the first time) and then given to each new start folder.
        if (defaultFdb != null) File.Copy(defaultFdb, Path.Combine(dati.path_data.Replace('\\', '/'), "DEFAULT.FDB"));
        immagine = Path.Combine(Path.GetTempPath(), "pannello_" + Guid.NewGuid().ToString("N") + ".img");
        // Set before the shell is created and before this test makes any read_d or write_d call.
        Environment.SetEnvironmentVariable("ABILITY_PANEL_IMAGE", immagine);
        shell = new FormMain(dati);
        shell.Show();
    }

    /// <summary>
    /// xUnit calls this after each test, because the class is IDisposable and each test has its own
    /// instance. File.Delete does not throw when the image was never created.
    /// </summary>
    public void Dispose()
    {
        shell.Dispose();
        File.Delete(immagine);
    }

    static object Campo(object o, string nome)
    {
        // Public is included as well as NonPublic, so designer fields of either kind are found. A
        // wrong name makes GetField return null, and GetValue then throws NullReferenceException.
        return o.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
    }

    static void Imposta(object o, string nome, object valore)
    {
        o.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(o, valore);
    }

    static void Chiama(object o, string metodo, params object[] argomenti)
    {
        // The method is found by name only, and the params array becomes the handler's arguments,
        // e.g. (sender, EventArgs.Empty). An exception inside the handler surfaces as a
        // TargetInvocationException.
        o.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, argomenti);
    }

    /// <summary>
    /// Items is indexed by the item's Name; PerformClick runs that button's Click handlers as a
    /// user click would.
    /// </summary>
    static void Clic(formMain f, string bottone)
    {
        ((ToolStrip)Campo(f, "toolStrip1")).Items[bottone].PerformClick();
    }

    /// <summary>A new type-1 client (model 0, firmware 1.0x) opened in the shell's tab, as New solution does.</summary>
    static string defaultFdb;

    /// <summary>
    /// Creates a client of type TALMENEX_ABILITY with the given model, as New solution does, and
    /// returns the formMain inside the tab that ApriCliente opens.
    /// </summary>
    formMain Apri(short modello = 0)
    {
        globaldatatype.DatiAnagrafici cliente = shell.NuovoCliente(globaldatatype.TALMENEX_ABILITY, modello, 0);
        cliente.Nome = "Rossi";
        cliente.Codice = "000001";
        formMain f = Finestra(shell.ApriCliente(cliente, true));
        // DEFAULT.FDB exists in the data folder only after the first client has been opened. It is
        // copied aside once into the static defaultFdb, and from then on each new test's
        // constructor copies it in.
        if (defaultFdb == null)
        {
            defaultFdb = Path.Combine(Path.GetTempPath(), "default_" + Guid.NewGuid().ToString("N") + ".fdb");
            File.Copy(Path.Combine(dati.path_data.Replace('\\', '/'), "DEFAULT.FDB"), defaultFdb);
        }
        return f;
    }

    static formMain Finestra(Infragistics.Win.UltraWinTabControl.UltraTab tab)
    {
        // Single throws unless the tab page holds exactly one formMain, which catches a tab that
        // opened the wrong window.
        return tab.TabPage.Controls.OfType<formMain>().Single();
    }

    static general.Tag_RAM_Globale Ram(formMain f) { return (general.Tag_RAM_Globale)Campo(f, "_RAM_Globale"); }

    static UltraTreeNode Nodo(UltraTree albero, string chiave)
    {
        // Depth-first in pre-order: a root node is checked, then its whole subtree, before the
        // next root. The first match wins, and null means no node has that key.
        for (int i = 0; i < albero.Nodes.Count; i++)
        {
            UltraTreeNode n = albero.Nodes[i];
            if (n.Key == chiave) return n;
            UltraTreeNode trovato = Nodo(n, chiave);
            if (trovato != null) return trovato;
        }
        return null;
    }

    static UltraTreeNode Nodo(UltraTreeNode padre, string chiave)
    {
        for (int i = 0; i < padre.Nodes.Count; i++)
        {
            if (padre.Nodes[i].Key == chiave) return padre.Nodes[i];
            UltraTreeNode trovato = Nodo(padre.Nodes[i], chiave);
            if (trovato != null) return trovato;
        }
        return null;
    }

    [Fact]
    public void NuovoCliente_AlberoConDefaultEPagine()
    {
        formMain f = Apri();
        general.Tag_RAM_Globale ram = Ram(f);
        Assert.True(File.Exists(dati.path_data.Replace('\\', '/') + "DEFAULT.FDB"));
        // The RAM holds one area entry for each possible partition, whether or not it is in use.
        Assert.Equal(general.MAX_NUM_PARTIZIONI, ram.Aree.Length);
        // keypads, readers, expanders, the panel with its sections
        Assert.Equal(4, f.ultraTree1.Nodes.Count);
        // Roots are keypads, readers, expanders, then the panel at index 3, whose key is
        // chiavi[0].
        Assert.Equal(f.chiavi[0], f.ultraTree1.Nodes[3].Key);
        Assert.Equal(general.MAX_NUM_PARTIZIONI, Nodo(f.ultraTree1, f.chiavi[1]).Nodes.Count);
        Assert.Equal(general.MAX_NUM_TIMERS, Nodo(f.ultraTree1, f.chiavi[6]).Nodes.Count);
        Assert.Equal(general.MAX_NUM_TASTIERE, ((Infragistics.Win.UltraWinDataSource.UltraDataSource)Campo(f, "udTast")).Rows.Count);

        // Walking the tree opens each section's page in program mode (Tabs[1])
        Panel main = (Panel)Campo(f, "mainPanel");
        // A bare key selects a section node; a "$n" suffix selects item n within it, e.g.
        // chiavi[1] + "$0" is the first area.
        foreach (string chiave in new[] { f.chiavi[0], f.chiavi[1], f.chiavi[1] + "$0", f.chiavi[4] })
        {
            Nodo(f.ultraTree1, chiave).Selected = true;
            Assert.Equal(general.PROGRAM_MODE, f.tabControl1.SelectedTab.Index);
            // Each selection replaces the page in mainPanel instead of adding to it.
            Assert.Single(main.Controls);
        }

        // The model's defaults as DEFAULT.FDB keeps them (key model + 1) reach the next new client whole
        ram.Aree[0].opzioni.autoreset = 1;
        ram.Aree[0].opzioni.reset_tel = 1;
        ram.Chiavi[0].macro_chiave2.tipo = 5;
        ram.Chiavi[0].macro_chiave2.parametro = 2;
        FbConnection conn = new FbConnection();
        // Opens DEFAULT.FDB directly so the modified areas and keys are saved as model 0's
        // defaults under key 1.
        Assert.True(myLib.general.ApriChiudiConnessione(ref conn, "SYSDBA", "masterkey", dati.path_data + "DEFAULT.FDB", true));
        new Load_default().SaveAree(1, 1, conn, ram);
        new Load_default().SaveChiavi(1, 1, conn, ram);
        conn.Close();
        // A second new client loads these defaults. Expected values are autoreset 1, reset_tel 1
        // and self_arm still 0, because it was never set.
        general.Tag_RAM_Globale nuovo = Ram(Apri());
        Assert.Equal(new byte[] { 1, 0, 1 }, new[] { nuovo.Aree[0].opzioni.autoreset, nuovo.Aree[0].opzioni.self_arm, nuovo.Aree[0].opzioni.reset_tel });
        Assert.Equal(new byte[] { 5, 2 }, new[] { nuovo.Chiavi[0].macro_chiave2.tipo, nuovo.Chiavi[0].macro_chiave2.parametro });
    }

    static byte[] Etichetta(string testo)
    {
        // Pads to 16 ASCII characters with spaces, so "Cucina" becomes 6 letters and 10 spaces. A
        // longer text is not cut and would give more than 16 bytes.
        return System.Text.Encoding.ASCII.GetBytes(testo.PadRight(16));
    }

    static int Puntatore(int kSwStr)
    {
        // Reads the two-byte pointer from device 0 as low byte first. For example, bytes 0x10,
        // 0x40 give 0x4010 = 16400.
        byte[] p = Leggi(kSwStr, 2, 0);
        return p[0] + (p[1] << 8);
    }

    [Fact]
    public void LeggiDispositiviDalPannello_PoiRiscriviti()
    {
        // The port as the settings dialog lists it under Mono.
        dati.CommSettings[1].SerialeLocale.NumPorta = "/dev/ttyS0";
        formMain f = Apri();
        int etichette = Puntatore(K_SW_STR_TASTIERE);
        // Presence mask 0x05 sets bits 0 and 2, so keypads 0 and 2 are present.
        Scrivi(EEP_TAST_PRESENTI, new byte[] { 0x05, 0x00 });
        // Labels are 16-byte slots from the pointer, so slot 2 at etichette + 32 belongs to keypad
        // 2.
        Scrivi(etichette + 16 * 2, Etichetta("Ingresso"));
        using (Risposte r = new Risposte(DialogResult.OK))
        {
            Clic(f, "toolStripButton1");
            // Mostrate 0 means the read finished without any dialog being shown.
            Assert.Equal(0, r.Mostrate);
        }
        UltraTreeNode tastiere = f.ultraTree1.Nodes[0];
        // The tree lists exactly the keypads set in the mask, keyed by their index.
        Assert.Equal(new[] { f.chiavi[14] + "$0", f.chiavi[14] + "$2" }, Enumerable.Range(0, tastiere.Nodes.Count).Select(i => tastiere.Nodes[i].Key));
        Assert.Equal("Ingresso", tastiere.Nodes[1].Text);
        // The grid offers only the keypads not yet present: two are present, so two fewer rows.
        Assert.Equal(general.MAX_NUM_TASTIERE - 2, ((Infragistics.Win.UltraWinDataSource.UltraDataSource)Campo(f, "udTast")).Rows.Count);

        general.Tag_RAM_Globale ram = Ram(f);
        ram.Descrizioni.tastiere[0].descrizione = "Cucina";
        // 0x0003 makes keypads 0 and 1 present, so the write must clear bit 2 that the panel had.
        ram.DevPresenti.Tastiere = 0x0003;
        using (Risposte r = new Risposte(DialogResult.OK))
        {
            Clic(f, "toolStripButton2");
            Assert.Equal(0, r.Mostrate);
        }
        Assert.Equal(new byte[] { 0x03, 0x00 }, Leggi(EEP_TAST_PRESENTI, 2));
        // Keypad 0's label is the first slot of the label area.
        Assert.Equal(Etichetta("Cucina"), Leggi(etichette, 16));
    }

    [Fact]
    public void TrascinaDispositivoSulNodo_PoiCancellaConDelete()
    {
        formMain f = Apri();
        general.Tag_RAM_Globale ram = Ram(f);
        Infragistics.Win.UltraWinGrid.UltraGrid griglia = (Infragistics.Win.UltraWinGrid.UltraGrid)Campo(f, "ugTast");
        int righe = griglia.Rows.Count;
        // The keypad numbered 3 dragged from its grid onto the keypads' node
        griglia.ActiveRow = griglia.Rows[2];
        Imposta(f, "Quale", (byte)3);
        Imposta(f, "Compo_Sel", (byte)0);
        f.fromDoubleClick = true;
        f.nodoSelezionato = f.ultraTree1.Nodes[0];
        // The tree takes the grid's image as DoDragDrop hands it on
        DragEventArgs entra = new DragEventArgs(new DataObject(((ImageList)Campo(f, "imageList1")).Images[1]), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
        Chiama(f, "ultraTree1_DragEnter", f.ultraTree1, entra);
        Assert.Equal(DragDropEffects.Copy, entra.Effect);
        // The drop reads the selection fields set above, not the event data, so null data is
        // enough here.
        f.ultraTree1_DragDrop(f.ultraTree1, new DragEventArgs(null, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        Assert.True(myLib.general.IsBitSet16(ram.DevPresenti.Tastiere, 2));
        Assert.Equal(f.chiavi[14] + "$2", f.ultraTree1.Nodes[0].Nodes[0].Key);
        Assert.Equal(righe - 1, griglia.Rows.Count);
        // After the drop Compo_Sel is back to 255, so a later drop does not repeat this one.
        Assert.Equal((byte)255, Campo(f, "Compo_Sel"));

        f.ultraTree1.Nodes[0].Nodes[0].Selected = true;
        Chiama(f, "ultraTree1_KeyDown", f.ultraTree1, new KeyEventArgs(Keys.Delete));
        Assert.False(myLib.general.IsBitSet16(ram.DevPresenti.Tastiere, 2));
        Assert.Equal(0, f.ultraTree1.Nodes[0].Nodes.Count);
        // Deleting the keypad puts its row back in the grid.
        Assert.Equal(righe, griglia.Rows.Count);

        // A zone's node taken out with Delete frees that terminal, and no other
        ram.Terminali[2].presente = true;
        // The node for zone 2 is under section chiavi[11]. Terminal 0 is checked too, to show that
        // only the deleted one is freed.
        Nodo(f.ultraTree1, f.chiavi[11] + "$2").Selected = true;
        Chiama(f, "ultraTree1_KeyDown", f.ultraTree1, new KeyEventArgs(Keys.Delete));
        Assert.Null(Nodo(f.ultraTree1, f.chiavi[11] + "$2"));
        Assert.False(ram.Terminali[2].presente);
        Assert.False(ram.Terminali[0].presente);
    }

    [Fact]
    public void CopiaIncollaAnnullaDalMenu()
    {
        formMain f = Apri();
        general.Tag_RAM_Globale ram = Ram(f);
        ram.Aree[0].tempo_uscita = 77;
        ram.Timers[0].week_days[1].h_on = 6;
        // Copy and paste go through the menu keys sKeyCopy and sKeyPaste, for areas (chiavi[1])
        // and timers (chiavi[6]) alike. Item 0's values must land in item 1.
        foreach (string sezione in new[] { f.chiavi[1], f.chiavi[6] })
        {
            // Copy on item 0, then a right click on item 1 (the keys the menu keeps)
            Imposta(f, "sKeyCopy", sezione + "$0");
            Imposta(f, "sKeyPaste", sezione + "$1");
            Chiama(f, "toolStripMenuItem2_Click", f, EventArgs.Empty);
        }
        Assert.Equal(77, ram.Aree[1].tempo_uscita);
        Assert.Equal(6, ram.Timers[1].week_days[1].h_on);

        // Undo on a keypad node takes the keypad out again
        f.ultraTree1.Nodes[0].Nodes.Add(f.chiavi[14] + "$4", "Tastiera 5");
        ram.DevPresenti.Tastiere = myLib.general.SetBit16(ram.DevPresenti.Tastiere, 4, true);
        f.ultraTree1.Nodes[0].Nodes[0].Selected = true;
        Imposta(f, "sKeyPaste", f.chiavi[14] + "$4");
        Chiama(f, "toolStripMenuItem3_Click", f, EventArgs.Empty);
        Assert.False(myLib.general.IsBitSet16(ram.DevPresenti.Tastiere, 4));
        Assert.Equal(0, f.ultraTree1.Nodes[0].Nodes.Count);
    }

    static int Righe(globaldatatype dati, string tabella, long seriale)
    {
        // Counts the rows for one serial number with a parameter, and closes the connection before
        // returning.
        FbConnection conn = Ambiente.Apri(dati);
        FbCommand cmd = new FbCommand("SELECT COUNT(*) FROM " + tabella + " WHERE NUMEROSERIE = @s", conn);
        cmd.Parameters.Add("@s", seriale);
        int n = Convert.ToInt32(cmd.ExecuteScalar());
        conn.Close();
        return n;
    }

    [Fact]
    public void SalvaRiapriElimina()
    {
        formMain f = Apri();
        Ram(f).Aree[0].tempo_uscita = 55;
        Ram(f).Descrizioni.aree[0].descrizione = "Piano terra";
        // Phone 1 pasted onto phone 2 shown in its editor, then phone 3 typed and left in its open editor
        Ram(f).NumeriTel[0].numero = "0612345";
        // Phone 2's editor is open while phone 1 is pasted onto it, so the paste must reach both
        // the RAM and the open page.
        Nodo(f.ultraTree1, f.chiavi[8] + "$1").Selected = true;
        Imposta(f, "sKeyCopy", f.chiavi[8] + "$0");
        Imposta(f, "sKeyPaste", f.chiavi[8] + "$1");
        Chiama(f, "toolStripMenuItem2_Click", f, EventArgs.Empty);
        Nodo(f.ultraTree1, f.chiavi[8] + "$2").Selected = true;
        ((TextBox)Campo(((Panel)Campo(f, "mainPanel")).Controls[0], "tbNumero")).Text = "0561234567";
        // Phone 3's text is still in its open editor. Saving must pick it up from there.
        shell.SalvaCliente();
        long seriale = shell.Clienti[0].Seriale;
        Assert.True(seriale > 0);
        Assert.True(Righe(dati, "LIVING_AREE", seriale) > 0);

        DataSet ds = new DataSet();
        myLib.general.LoadCustomersToDataset(dati.path_data + dati.stA7DBfilesoluzioni, 0, ref ds);
        // Single fails unless the saved client appears exactly once in the customer list.
        DataRow riga = ds.Tables[0].Select("NUMEROSERIE = " + seriale).Single();
        using (FormMain altra = new FormMain(dati))
        {
            // Reopens the client in a second shell, with false instead of true as for a new
            // client, so the values come back from the database.
            formMain f2 = Finestra(altra.ApriCliente(altra.ClienteDaRiga(riga), false));
            Assert.Equal(55, Ram(f2).Aree[0].tempo_uscita);
            Assert.Equal("Piano terra", Ram(f2).Descrizioni.aree[0].descrizione);
            Assert.Equal("Piano terra", Nodo(f2.ultraTree1, f2.chiavi[1] + "$0").Text);
            // Numbers are compared after Trim, so padding in the stored numbers does not matter.
            Assert.Equal(new[] { "0612345", "0561234567" }, new[] { Ram(f2).NumeriTel[1].numero.Trim(), Ram(f2).NumeriTel[2].numero.Trim() });
        }

        // Deleting the programming must remove both the client row and its area rows.
        new Centrale2.Database(null, dati.StringheGlobali).EliminaProgrammazione(seriale, dati.path_data + dati.stA7DBfilesoluzioni);
        Assert.Equal(0, Righe(dati, "CLIENTI", seriale));
        Assert.Equal(0, Righe(dati, "LIVING_AREE", seriale));
    }

    [Fact]
    public void ModemOpzioniEChiamataAlPannello()
    {
        formMain f = Apri();
        general.Tag_RAM_Globale ram = Ram(f);
        globaldatatype.DatiAnagrafici cliente = f._Cliente;
        frmConnessioneModem m = new frmConnessioneModem(ref ram, dati, cliente, ref shell.ActiveTab);
        using (Risposte r = new Risposte(DialogResult.OK))
        {
            m.Show();
            ((ComboBox)Campo(m, "cmbSerialPort")).Text = "COM2";
            ((Infragistics.Win.UltraWinEditors.UltraCheckEditor)Campo(m, "uceD1_1")).Checked = true;
            ((TextBox)Campo(m, "txtSquilli")).Text = "4";
            Chiama(m, "btnScrivi_Click", m, EventArgs.Empty);
            // Device 0 with modem argument 2 reaches the modem settings: byte 2658 holds the
            // rings, 4.
            Assert.Equal(4, Leggi(2658, 1, 0, 2)[0]);
            // The checked box uceD1_1 is bit 0 of the first byte at 2654.
            Assert.Equal(1, Leggi(2654, 4, 0, 2)[0] & 1);

            Scrivi(2658, new byte[] { 7 }, 0, 2);
            // After the panel's value is changed to 7, a read must show it in the rings box.
            Chiama(m, "btnLeggi_Click", m, EventArgs.Empty);
            Assert.Equal("7", ((TextBox)Campo(m, "txtSquilli")).Text);
            // Rings that are not a number keep the rings held when the tab changes
            ((TextBox)Campo(m, "txtSquilli")).Text = "x";
            ((TabControl)Campo(m, "tabModem")).SelectedIndex = 1;
            // Switching tab with "x" in the box keeps the rings read before, 7, instead of failing
            // or storing 0.
            Assert.Equal(7, ram.Modem.n_squilli);

            ((TextBox)Campo(m, "txtNumero")).Text = "0212345";
            Chiama(m, "btnConnetti_Click", m, EventArgs.Empty);
            // One timer tick is run by hand after Connetti to carry on the call.
            Chiama(m, "timer1_Tick", m, EventArgs.Empty);
            Assert.Equal(0, r.Mostrate);
        }
        // The installer code went through the call, the checks passed and the dialog closed
        Assert.Equal(new byte[] { 9, 9, 9, 9, 255, 255 }, Leggi(16386, 6, 0, 1));
        // The dialog is either disposed or hidden, and the test accepts both.
        Assert.True(m.IsDisposed || !m.Visible);
        // A new Comm built on the same RAM sees the open modem link and can close it.
        Comm c = new Comm(ram, dati, ref cliente, 0, true);
        Assert.True(c.IsConnected());
        Assert.True(c.DisconnettiModem());
        Assert.False(c.IsConnected());
    }

    [Fact]
    public void UscitaFissaConfigurata()
    {
        formMain f = Apri();
        general.Tag_RAM_Globale ram = Ram(f);
        frmConfiguraUscite u = new frmConfiguraUscite(ref ram, 2, dati, f._Cliente);
        u.Show();
        ((TextBox)Campo(u, "txtDescrizioneOut")).Text = "Sirena";
        ((NumericUpDown)Campo(u, "nudMonostabileOut")).Value = 30;
        ((Infragistics.Win.UltraWinEditors.UltraComboEditor)Campo(u, "cmbUdmTempoMono")).SelectedIndex = 1;
        Control.ControlCollection opzioni = ((Control)Campo(u, "GrpOpzioniOut")).Controls;
        // The option boxes shown depend on the output, so the first visible one is taken. Its Tag
        // holds its bit number in opzioni.
        Infragistics.Win.UltraWinEditors.UltraCheckEditor prima = opzioni.OfType<Infragistics.Win.UltraWinEditors.UltraCheckEditor>().First(c => c.Visible);
        prima.Checked = true;
        Chiama(u, "btnOk_Click", u, EventArgs.Empty);
        // Output 2 in the dialog is index 1 in the RAM arrays.
        Assert.Equal("Sirena", ram.Descrizioni.uscitefisse[1].descrizione);
        // With unit index 1 chosen, 30 is stored with bit 7 set: 30 | 0x80 = 158.
        Assert.Equal(30 | 0x80, ram.Uscite[1].tempo_mono);
        Assert.True(myLib.general.IsBitSet(ram.Uscite[1].opt_out.opzioni, Convert.ToByte(prima.Tag)));
    }

    [Fact]
    public void SintesiVocale_SceltaProvataESalvata()
    {
        formMain f = Apri();
        TTSSettings t = new TTSSettings(dati, f._Cliente);
        t.Show();
        ((RadioButton)Campo(t, "rbSAPI5")).Checked = true;
        ComboBox voci = (ComboBox)Campo(t, "cmbEngine");
        // The voice list comes from the speech engine; an empty list fails here, before any voice
        // is chosen.
        Assert.True(voci.Items.Count > 0);
        voci.SelectedIndex = voci.Items.Count - 1;
        string voce = voci.Text;
        ((TextBox)Campo(t, "txtTest")).Text = "prova";
        Chiama(t, "btnSpeak_Click", t, EventArgs.Empty);
        Chiama(t, "btnOK_Click", t, EventArgs.Empty);
        // Reloads the saved global settings, so the check covers what OK wrote and not what the
        // dialog holds.
        globaldatatype riletti = FormMain.CaricaDatiGlobali();
        // SAPI 5 is stored as 2 in selected_voice_sapi, and the chosen voice by its text in
        // selected_voice_tts.
        Assert.Equal(2, riletti.selected_voice_sapi);
        Assert.Equal(voce, riletti.selected_voice_tts);
    }

    /// <summary>The checks every panel transfer starts with, and the link type that skips the panel.</summary>
    [Theory]
    [InlineData("revisione")]
    [InlineData("pin")]
    [InlineData("modello")]
    [InlineData("installatore")]
    public void ControlliDelPannello_Rifiutano(string guasto)
    {
        formMain f = Apri();
        general.Tag_RAM_Globale ram = Ram(f);
        globaldatatype.DatiAnagrafici cliente = f._Cliente;
        // Each case spoils one value that Comm checks before a transfer: the firmware text at
        // 0x4000, the installer PIN, or the word at 3346.
        switch (guasto)
        {
            case "revisione": Scrivi(0x4000, System.Text.Encoding.ASCII.GetBytes("2.00 0510B  "), 0); break;
            case "pin": Scrivi(PIN_INSTALLATORE, new byte[] { 1, 2, 3, 4, 255, 255 }); break;
            case "modello": Scrivi(0x4000, System.Text.Encoding.ASCII.GetBytes("1.05 0510V  "), 0); break;
            case "installatore": Scrivi(3346, new byte[] { 0, 0x48 }, 0); break;
        }
        Comm c = new Comm(ram, dati, ref cliente, 0, true);
        using (Risposte r = new Risposte(DialogResult.OK))
            Assert.False(c.LeggiRevisioneFirmware(cliente.Firmware, ref cliente, ram.Centrale.CodiceInstallatore, ref shell.ActiveTab));
    }

    [Fact]
    public void CollegamentoNonDiretto_SaltaIlPannello()
    {
        formMain f = Apri();
        general.Tag_RAM_Globale ram = Ram(f);
        globaldatatype.DatiAnagrafici cliente = f._Cliente;
        // With byte 1053 set to 0x04, IsEnableTeleassistenza reports true while the link is a
        // direct cable.
        Scrivi(1053, new byte[] { 0x04 }, 0);
        Assert.True(new Comm(ram, dati, ref cliente, 0, true).IsEnableTeleassistenza());
        // A TCP link type on the local settings makes the same panel byte no longer enough.
        dati.CommSettings[(int)CommSettings_Index.Locale].TipoComm = (int)general.TipoCommunicazione.TCP;
        // Not a direct cable and no modem call: nothing reaches the panel
        Assert.False(new Comm(ram, dati, ref cliente, 0, true).IsEnableTeleassistenza());
        // A read skipped this way fails: the keys in the RAM are not replaced by an empty buffer.
        ram.Chiavi[1].aree = 5;
        ToolStripProgressBar pb = new ToolStripProgressBar();
        using (new Risposte(DialogResult.OK))
            Assert.False(new Comm(ram, dati, ref cliente, 0, true).LeggiChiavi(ref ram, 0xFFFF, ref pb));
        // The failed read leaves the keys already in the RAM as they were.
        Assert.Equal(5, ram.Chiavi[1].aree);
    }
}
