/*
 * Runs the shell's type-0 panel window against a panel program started for each test on its own
 * pseudo-terminal, and against the embedded database. Pannello builds that program when needed and
 * starts it on an image file. It can patch bytes of the image between a first start and a restart,
 * and lets tests read the image back to see what the shell wrote. Dialoghi answers modal windows
 * from a timer while a job runs and records their type names. Centrale1Tests opens a shell with a
 * fresh client through Shell, drives grids and buttons by reflection, and checks database rows or
 * image bytes; its tests share one static environment and a code counter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AbilityProj;
using Centrale1;
using FirebirdSql.Data.FirebirdClient;
using globaldef;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Xunit;

/// <summary>
/// The panel stand-in (stubs/Centrale1Panel) on a pseudo-terminal of its own, with its image in a new
/// folder. The test process runs with the pty shim (stubs/ptyshim) in LD_PRELOAD.
/// </summary>
public sealed class Pannello : IDisposable
{
    /// <summary>
    /// Each instance gets a folder named by a new GUID, so the image and port paths of successive
    /// panels stay apart.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "cen1panel_" + Guid.NewGuid().ToString("N"));
    Process processo;
    public string Immagine { get { return Path.Combine(dir, "panel.img"); } }
    public string Porta { get { return Path.Combine(dir, "ttyCEN1"); } }

    /// <summary>Starts with the factory image, changed at the given addresses first.</summary>
    public Pannello(params KeyValuePair<int, byte[]>[] modifiche)
    {
        // Without the shim Mono's SerialPort cannot open the pty (see stubs/ptyshim).
        Assert.Contains("libptyshim.so", Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "");
        Directory.CreateDirectory(dir);
        // This first start is what creates the factory image in the new folder; the patches below
        // are applied to that file.
        Avvia();
        // Without patches the process from the first start keeps running.
        if (modifiche.Length == 0) return;
        // The process is stopped before the image is rewritten and restarted after, so it loads
        // the patched bytes. Example: A(0x2656, "Cucina\0") copies seven ASCII bytes starting at
        // offset 0x2656.
        Ferma();
        byte[] img = File.ReadAllBytes(Immagine);
        foreach (KeyValuePair<int, byte[]> m in modifiche) Array.Copy(m.Value, 0, img, m.Key, m.Value.Length);
        File.WriteAllBytes(Immagine, img);
        Avvia();
    }

    /// <summary>
    /// A pairs an image offset with the bytes to put there. The string overload takes the text's
    /// ASCII bytes, so a terminating NUL must be part of the string when one is wanted.
    /// </summary>
    public static KeyValuePair<int, byte[]> A(int indirizzo, params byte[] valori) { return new KeyValuePair<int, byte[]>(indirizzo, valori); }
    public static KeyValuePair<int, byte[]> A(int indirizzo, string testo) { return A(indirizzo, Encoding.ASCII.GetBytes(testo)); }

    static string Eseguibile()
    {
        DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
        while (!File.Exists(Path.Combine(d.FullName, "stubs", "Centrale1Panel", "centrale1panel.c"))) d = d.Parent;
        string src = Path.Combine(d.FullName, "stubs", "Centrale1Panel");
        string exe = Path.Combine(src, "centrale1panel");
        // Compiles with cc only when the binary is missing; WaitForExit holds the start below
        // until the compile has ended.
        if (!File.Exists(exe))
            Process.Start(new ProcessStartInfo("cc", "-O2 -o \"" + exe + "\" \"" + Path.Combine(src, "centrale1panel.c") + "\"") { UseShellExecute = false }).WaitForExit();
        return exe;
    }

    void Avvia()
    {
        // The quoted image path and port path are the arguments; standard output is redirected so
        // the first line can be awaited.
        processo = Process.Start(new ProcessStartInfo(Eseguibile(), "\"" + Immagine + "\" \"" + Porta + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
        // Blocks until the program prints its first line, so a caller does not go on before the
        // program has got that far.
        processo.StandardOutput.ReadLine();
    }

    void Ferma()
    {
        // Kill, then WaitForExit, so the process no longer runs when the image is patched, read or
        // deleted; then the port path is removed before a restart or the folder's removal.
        processo.Kill();
        processo.WaitForExit();
        File.Delete(Porta);
    }

    public byte[] Leggi() { return File.ReadAllBytes(Immagine); }
    /// <summary>
    /// Code page 28591 is ISO-8859-1, one character per byte, so offsets map straight to
    /// characters. The text ends at the first NUL or 0xFF byte: the bytes 'A', 'B', 0, 'C' read as
    /// "AB".
    /// </summary>
    public string Testo(int indirizzo, int lunghezza) { return Encoding.GetEncoding(28591).GetString(Leggi(), indirizzo, lunghezza).Split('\0', '\u00FF')[0]; }

    /// <summary>
    /// Stops the process first, then deletes the folder with everything in it.
    /// </summary>
    public void Dispose() { Ferma(); Directory.Delete(dir, true); }
}

/// <summary>Closes the modal windows (choice dialog, print previews, message boxes) that a job opens, and counts them by type.</summary>
public sealed class Dialoghi : IDisposable
{
    /// <summary>
    /// A Windows Forms timer ticks on the UI thread, so it also fires inside the message loop of a
    /// modal dialog that the job under test waits on.
    /// </summary>
    readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
    /// <summary>
    /// Forms already answered and still visible, kept so that each showing is answered once.
    /// </summary>
    readonly List<Form> aperti = new List<Form>();
    /// <summary>
    /// Type names of the answered forms, in the order they were found.
    /// </summary>
    public readonly List<string> Tipi = new List<string>();

    public Dialoghi(DialogResult risposta = DialogResult.OK)
    {
        timer.Interval = 50;
        timer.Tick += delegate
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                // Only visible modal forms not yet answered are handled; the shell and other
                // non-modal windows are left alone.
                if (!f.Modal || !f.Visible || aperti.Contains(f)) continue;
                // A dialog shown again (the events' two previews) is answered again once it was hidden.
                aperti.Add(f);
                f.VisibleChanged += delegate { if (!f.Visible) aperti.Remove(f); };
                Tipi.Add(f.GetType().Name);
                // Setting DialogResult on a modal form closes it and makes ShowDialog return that
                // value. Message boxes get the answer given to the constructor, and every other
                // dialog gets OK.
                f.DialogResult = f.GetType().Name == "MessageBoxForm" ? risposta : DialogResult.OK;
                // Print previews are also closed outright.
                if (f is PrintPreviewDialog) f.Close();
            }
        };
        // Starts at once; Dispose stops it, so only dialogs shown inside the using block are
        // answered.
        timer.Start();
    }

    public void Dispose() { timer.Stop(); timer.Dispose(); }
}

/// <summary>The type-0 panel's jobs, from the shell, against the panel stand-in and the embedded database.</summary>
[Collection("AbilityProj")]
public class Centrale1Tests
{
    /// <summary>
    /// Shared by all tests of the class: the first Shell call starts the environment, and later
    /// tests reuse it, including its comm settings.
    /// </summary>
    static globaldatatype dati;
    /// <summary>
    /// Counter for client codes; each Shell call takes the next one, e.g. 000001 then 000002, so
    /// saved clients do not share a code.
    /// </summary>
    static int codici;

    static object Campo(object o, string nome)
    {
        return o.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }

    static void Clic(object o, string metodo, object sender = null, EventArgs e = null)
    {
        // sender and e default to the object itself and EventArgs.Empty; a caller may pass its
        // own.
        o.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { sender ?? o, e ?? EventArgs.Empty });
    }

    /// <summary>The shell, shown, with a new type-0 client (firmware 2.0x) open in its tab, talking to the stand-in.</summary>
    static FormMain Shell(Pannello pannello, out Cen1MainForm_p finestra, short modello = 0)
    {
        if (dati == null) dati = Ambiente.Avvia();
        // The working directory becomes the parent of the data folder. Backslashes become slashes
        // first, so Path can split the path on this platform.
        Directory.SetCurrentDirectory(Path.GetDirectoryName(dati.path_data.Replace('\\', '/').TrimEnd('/')));
        // With a panel, the first comm setting's port is pointed at that panel's pseudo-terminal.
        if (pannello != null) dati.CommSettings[0].SerialeLocale.NumPorta = pannello.Porta;
        FormMain fm = new FormMain(dati);
        fm.Show();
        // Type 0, the given model (0 unless passed) and firmware 2.
        globaldatatype.DatiAnagrafici cliente = fm.NuovoCliente(0, modello, 2);
        cliente.Nome = "Rossi";
        cliente.Codice = (++codici).ToString("000000");
        fm.ApriCliente(cliente, true);
        // Lets queued messages run, so the client's window exists before it is fetched.
        Application.DoEvents();
        finestra = fm.FinestraCentrale1();
        Assert.NotNull(finestra);
        return fm;
    }

    /// <summary>
    /// The window's Tag is cast to the RAM structure, which tests inspect after panel reads and
    /// code changes.
    /// </summary>
    static general.Tag_RAM_Globale Ram(Cen1MainForm_p f) { return (general.Tag_RAM_Globale)f.Tag; }

    /// <summary>The grid stand-in's views: 0 the top rows, 1 the active row's first child band.</summary>
    static DataGridView Vista(Control c, int n)
    {
        List<DataGridView> v = new List<DataGridView>();
        Action<Control> cerca = null;
        // Depth-first over child controls in Controls order, adding each DataGridView before
        // searching inside it.
        cerca = x => { foreach (Control y in x.Controls) { if (y is DataGridView) v.Add((DataGridView)y); cerca(y); } };
        cerca(c);
        // Throws when fewer than n + 1 views exist, e.g. before their pane has been laid out.
        return v[n];
    }

    /// <summary>Types a value into a cell of a view, as the user does, and leaves the cell.</summary>
    static void Digita(DataGridView v, int riga, string colonna, string testo)
    {
        v.CurrentCell = v.Rows[riga].Cells[colonna];
        // BeginEdit returns false when the cell cannot be edited, as in a read-only column, and
        // that fails the test here.
        Assert.True(v.BeginEdit(true));
        v.EditingControl.Text = testo;
        // EndEdit commits the editor's text to the cell, as leaving the cell would.
        v.EndEdit();
    }

    /// <summary>A mouse click on a cell's button: the edit button at the cell's right edge, or a button cell.</summary>
    static void ClicBottone(DataGridView v, int riga, string colonna)
    {
        int c = v.Columns[colonna].Index;
        Rectangle r = v.GetCellDisplayRectangle(c, riga, false);
        // The protected DataGridView handlers are called by reflection: OnCellContentClick for a
        // button column, OnCellMouseClick otherwise.
        MethodInfo m = typeof(DataGridView).GetMethod(v.Columns[c] is DataGridViewButtonColumn ? "OnCellContentClick" : "OnCellMouseClick", BindingFlags.NonPublic | BindingFlags.Instance);
        // The mouse click lands 9 pixels inside the right edge and halfway down: for a cell 80 by
        // 20 that is (71, 10), relative to the cell.
        m.Invoke(v, new object[] { v.Columns[c] is DataGridViewButtonColumn ? new DataGridViewCellEventArgs(c, riga)
            : new DataGridViewCellMouseEventArgs(c, riga, r.Width - 9, r.Height / 2, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
    }
    static UltraGrid Griglia(Cen1MainForm_p f, string nome) { return (UltraGrid)Campo(f, nome); }

    static UltraGridRow Parametro(Cen1MainForm_p f, int tag)
    {
        // Parameters are the rows of each top row's first child band, matched by Tag; the first
        // match wins, and an unknown tag throws.
        foreach (UltraGridRow p in Griglia(f, "ugParametri").Rows)
            foreach (UltraGridRow c in p.ChildBands[0].Rows)
                if (Convert.ToInt32(c.Tag) == tag) return c;
        throw new ArgumentException("tag " + tag);
    }

    static int Righe(string tabella, long seriale)
    {
        FbConnection conn = Ambiente.Apri(dati);
        // LOGGER is keyed by SERIALE and every other table by NUMEROSERIE. The serial goes in as a
        // parameter, while the table name is pasted into the text.
        string chiave = tabella == "LOGGER" ? "SERIALE" : "NUMEROSERIE";
        FbCommand cmd = new FbCommand("SELECT COUNT(*) FROM " + tabella + " WHERE " + chiave + " = @s", conn);
        cmd.Parameters.Add("@s", FbDbType.Integer).Value = seriale;
        int n = Convert.ToInt32(cmd.ExecuteScalar());
        conn.Close();
        return n;
    }

    [Fact]
    public void Finestra_ModificheDiOgniPaginaSalvateERiaperte()
    {
        Cen1MainForm_p f;
        FormMain fm = Shell(null, out f);
        // Values are set straight on cells across the window's pages; the second shell below must
        // find each of them after the save.
        Parametro(f, 16).Cells["valore"].Value = 3;
        Parametro(f, 17).Cells["valore"].Value = "0039";
        Parametro(f, 7).Cells["stato"].Value = true;
        Griglia(f, "ugUscite").Rows[0].Cells["descr"].Value = "Porta";
        Griglia(f, "ugUscite").Rows[0].Cells["tempoon"].Value = 7;
        Griglia(f, "ugNumTel").Rows[0].Cells[1].Value = "Mario";
        Griglia(f, "ugNumTel").Rows[0].Cells[2].Value = "3331234567";
        Griglia(f, "ugEventi").Rows[3].Cells["mess2"].Value = true;
        Griglia(f, "ugEventi").Rows[3].Cells["outon2"].Value = true;
        Griglia(f, "ugMessVoc").Rows[2].Cells[1].Value = "Allarme";
        Griglia(f, "ugSms").Rows[0].Cells["messaggio"].Value = "Allarme casa";
        Griglia(f, "ugSms").Rows[1].Cells["descr"].Value = "Rete";
        Griglia(f, "ugFunzNumTel").Rows[0].Cells["descr"].Value = "Mario";
        Griglia(f, "ugFunzNumTel").Rows[0].Cells["numero"].Value = "3331234567";
        Griglia(f, "ugFunzNumTel").Rows[0].Cells["out2"].Value = true;
        // The event's log box shows bit 6 of its options (set for a new client).
        Assert.Equal(true, Vista(Griglia(f, "ugEventi"), 0).Rows[0].Cells["log"].FormattedValue);
        // Typed: the delay time (parameter 22, the first parameter row's second child) and the period.
        f.ultraDockManager1.ControlPanes["parametri"].Activate();
        // Shows the parameters pane and makes its first row active, so the child view holds that
        // row's parameters; DoEvents lets the views update before the typing.
        Griglia(f, "ugParametri").ActiveRow = Griglia(f, "ugParametri").Rows[0];
        Application.DoEvents();
        Digita(Vista(Griglia(f, "ugParametri"), 1), 1, "valore", "45");
        f.ultraDockManager1.ControlPanes["evprog"].Activate();
        UltraNumericEditor periodo = (UltraNumericEditor)Campo(f, "tbPeriodo");
        Application.DoEvents();
        periodo.Focus();
        // The period is typed into the editor's inner text box, then focus moves to another editor
        // so the value is taken before the save.
        periodo.Controls.OfType<TextBox>().First().Text = "24";
        ((Control)Campo(f, "ultraDateTimeEditor2")).Focus();
        Application.DoEvents();
        ((MaskedTextBox)Campo(f, "edCodice")).Text = "ABC1";
        fm.SalvaCliente();
        // The save gives the client a serial above zero.
        long seriale = fm.Clienti[0].Seriale;
        Assert.True(seriale > 0);

        FormMain fm2 = new FormMain(dati);
        fm2.Show();
        // false reopens the saved client without creating one; every value set above is read back
        // from the reloaded window.
        fm2.ApriCliente(fm.Clienti[0], false);
        Cen1MainForm_p g = fm2.FinestraCentrale1();
        Assert.Equal(3, Convert.ToInt32(Parametro(g, 16).Cells["valore"].Value));
        Assert.Equal("0039", Convert.ToString(Parametro(g, 17).Cells["valore"].Value));
        Assert.True(Convert.ToBoolean(Parametro(g, 7).Cells["stato"].Value));
        Assert.Equal("Porta", Convert.ToString(Griglia(g, "ugUscite").Rows[0].Cells["descr"].Value));
        Assert.Equal(7, Convert.ToInt32(Griglia(g, "ugUscite").Rows[0].Cells["tempoon"].Value));
        Assert.Equal("Mario", Convert.ToString(Griglia(g, "ugNumTel").Rows[0].Cells[1].Value));
        Assert.Equal("3331234567", Convert.ToString(Griglia(g, "ugNumTel").Rows[0].Cells[2].Value));
        Assert.True(Convert.ToBoolean(Griglia(g, "ugEventi").Rows[3].Cells["mess2"].Value));
        Assert.True(Convert.ToBoolean(Griglia(g, "ugEventi").Rows[3].Cells["outon2"].Value));
        // Only the second output of that event was set, so the third must still be off.
        Assert.False(Convert.ToBoolean(Griglia(g, "ugEventi").Rows[3].Cells["outon3"].Value));
        Assert.Equal("Allarme", Convert.ToString(Griglia(g, "ugMessVoc").Rows[2].Cells[1].Value));
        Assert.Equal("Allarme casa", Convert.ToString(Griglia(g, "ugSms").Rows[0].Cells["messaggio"].Value));
        Assert.Equal("Rete", Convert.ToString(Griglia(g, "ugSms").Rows[1].Cells["descr"].Value));
        Assert.Equal("Mario", Convert.ToString(Griglia(g, "ugFunzNumTel").Rows[0].Cells["descr"].Value));
        Assert.Equal("3331234567", Convert.ToString(Griglia(g, "ugFunzNumTel").Rows[0].Cells["numero"].Value));
        Assert.True(Convert.ToBoolean(Griglia(g, "ugFunzNumTel").Rows[0].Cells["out2"].Value));
        // 45 was typed into row 1 of the child view, which holds parameter 22.
        Assert.Equal(45, Convert.ToInt32(Parametro(g, 22).Cells["valore"].Value));
        Assert.Equal(24, Convert.ToInt32(((UltraNumericEditor)Campo(g, "tbPeriodo")).Value));
        Assert.Equal("ABC1", ((MaskedTextBox)Campo(g, "edCodice")).Text);
        fm.Close();
        fm2.Close();
    }

    [Fact]
    public void Elimina_TogliePaginaEClienteDalDatabase()
    {
        Cen1MainForm_p f;
        FormMain fm = Shell(null, out f);
        fm.SalvaCliente();
        long seriale = fm.Clienti[0].Seriale;
        // A new, saved client has 46 event rows.
        Assert.Equal(46, Righe("EVENTI", seriale));
        // Deletes the programming by serial; afterwards none of the listed tables has a row for
        // it.
        new database().EliminaProgrammazione(seriale, dati.path_data + dati.stA7DBfilesoluzioni);
        foreach (string t in new[] { "CLIENTI", "MESSAGGI", "PARAMETRI", "SMS", "USCITE", "AGENDA", "NUMERITEL", "EVENTI", "EVPROG" })
            Assert.Equal(0, Righe(t, seriale));
        fm.Close();
    }

    [Fact]
    public void Centrale_LettaTuttaEScritta()
    {
        // The number carries its NUL, so the panel's field ends right after the digits.
        byte[] numero = Encoding.ASCII.GetBytes("3330001111\0");
        // Patched before the start: an output description at 0x2656, and from 0x10000 + 80 a phone
        // entry's number with its name 40 bytes on.
        using (Pannello p = new Pannello(Pannello.A(0x2656, "Cucina\0"), Pannello.A(0x10000 + 80, numero), Pannello.A(0x10000 + 80 + 40, "Mario\0")))
        {
            Cen1MainForm_p f;
            FormMain fm = Shell(p, out f);
            // 0 is the success result of both the read and the write.
            Assert.Equal(0, fm.Centrale1Leggi());
            Assert.Equal("Cucina", Convert.ToString(Griglia(f, "ugUscite").Rows[0].Cells["descr"].Value));
            Assert.Equal("3330001111", Ram(f).NumeriTel.FunzNumTel[0].numero);
            // The firmware text is taken from the panel during the read.
            Assert.Equal("2.01", fm.Clienti[0].Firmware);

            Griglia(f, "ugUscite").Rows[0].Cells["descr"].Value = "Salotto";
            Griglia(f, "ugFunzNumTel").Rows[1].Cells["numero"].Value = "3332223333";
            Assert.Equal(0, fm.Centrale1Scrivi());
            Assert.Equal("Salotto", p.Testo(0x2656, 20));
            Assert.Equal("3330001111", p.Testo(0x10000 + 80, 40));
            // Row 1's number lands 80 bytes after row 0's (0x10000 + 80 + 80 = 0x10000 + 160), and
            // the number read earlier is written back unchanged.
            Assert.Equal("3332223333", p.Testo(0x10000 + 160, 40));
            fm.Close();
        }
    }

    /// <summary>The checks before a read or write: installer code, armed panel, model; each shows the code's message.</summary>
    [Theory]
    [InlineData(0x2B88, (byte)'9', 0, 2)]
    [InlineData(0x0AB5, (byte)0xA0, 0, 1)]
    [InlineData(0x0AB5, (byte)0x20, 1, 3)]
    public void Centrale_ControlliPrimaDiScrivere(int indirizzo, byte valore, short modello, int esito)
    {
        // Each row patches one byte before the start. The first puts '9' into the first byte of
        // the installer code held at 0x2B88 (see the codes test), and the other two set the byte
        // at 0x0AB5 under model 0 and then model 1. Each must return its own nonzero result, show
        // a message box and leave the image as it was.
        using (Pannello p = new Pannello(Pannello.A(indirizzo, valore)))
        {
            Cen1MainForm_p f;
            FormMain fm = Shell(p, out f, modello);
            // A copy of the image bytes, compared afterwards to show that the refused write
            // changed nothing.
            byte[] prima = p.Leggi();
            using (Dialoghi d = new Dialoghi())
            {
                Assert.Equal(esito, fm.Centrale1Scrivi());
                Assert.Contains("MessageBoxForm", d.Tipi);
            }
            Assert.Equal(prima, p.Leggi());
            fm.Close();
        }
    }

    [Fact]
    public void Codici_InstallatoreEUtenteCambiati()
    {
        using (Pannello p = new Pannello())
        {
            Cen1MainForm_p f;
            FormMain fm = Shell(p, out f);
            // Shows and lays out the codes pane before its boxes are filled.
            f.ultraDockManager1.ControlPanes["codici"].Activate();
            Application.DoEvents();
            // The buttons are enabled by the typed codes (TextChanged); a wrong current code is refused.
            ((MaskedTextBox)Campo(f, "ednewcodinst")).Text = "1234";
            ((MaskedTextBox)Campo(f, "ednewcodinst2")).Text = "1234";
            ((MaskedTextBox)Campo(f, "edcodinst")).Text = "9999";
            // 9999 differs from the stored installer code, so the change is refused with a message
            // box and the stored 0000 stays.
            using (Dialoghi d = new Dialoghi())
            {
                ((Button)Campo(f, "btncambiacodice")).PerformClick();
                Assert.Contains("MessageBoxForm", d.Tipi);
            }
            // Six bytes are read, and the text stops at its NUL, leaving the four digits.
            Assert.Equal("0000", p.Testo(0x2B88, 6));
            // With that wrong installer code stored the panel refuses a user code change too: the stored user code stays.
            ((MaskedTextBox)Campo(f, "edcodute")).Text = "0001";
            ((MaskedTextBox)Campo(f, "edNewCodUte")).Text = "5678";
            ((MaskedTextBox)Campo(f, "edNewCodUte2")).Text = "5678";
            using (new Dialoghi()) ((Button)Campo(f, "btncambiacodiceutente")).PerformClick();
            Assert.Equal("0001", p.Testo(0x2B8E, 6));
            // The RAM copy of the user code is unchanged as well.
            Assert.Equal("0001", Ram(f).Codici.Codice[1].pin);
            ((MaskedTextBox)Campo(f, "edcodinst")).Text = "0000";
            ((Button)Campo(f, "btncambiacodice")).PerformClick();
            Assert.Equal("1234", p.Testo(0x2B88, 6));
            Assert.Equal("1234", Ram(f).Codici.Codice[0].pin);

            ((MaskedTextBox)Campo(f, "edcodute")).Text = "0001";
            ((MaskedTextBox)Campo(f, "edNewCodUte")).Text = "5678";
            ((MaskedTextBox)Campo(f, "edNewCodUte2")).Text = "5678";
            ((Button)Campo(f, "btncambiacodiceutente")).PerformClick();
            // The user code at 0x2B8E changes now, and the installer code beside it keeps its new
            // value.
            Assert.Equal("5678", p.Testo(0x2B8E, 6));
            Assert.Equal("1234", p.Testo(0x2B88, 6));
            fm.Close();
        }
    }

    [Fact]
    public void Ingresso_ResistenzaLettaECalibrato()
    {
        // Little-endian 16-bit readings two bytes apart from 0x0AA4. Input 1 gets 950, input 2
        // gets 0xD2, 0x04, which is 1234, and input 3 gets 0.
        using (Pannello p = new Pannello(Pannello.A(0x0AA4 + 4, 0xD2, 0x04), Pannello.A(0x0AA4 + 2, 950 & 0xFF, 950 >> 8), Pannello.A(0x0AA4 + 6, 0, 0)))
        {
            Cen1MainForm_p f;
            FormMain fm = Shell(p, out f);
            f.ultraDockManager1.ControlPanes["uscite"].Activate();
            Application.DoEvents();
            UltraGrid ug = Griglia(f, "ugUscite");
            // The calibration columns are unhidden, so their button cells are displayed and have a
            // rectangle to click.
            foreach (UltraGridColumn col in ug.DisplayLayout.Bands[0].Groups["grpcalibra"].Columns) col.Hidden = false;
            Application.DoEvents();
            // The buttons of rows other than the active one: each acts on its own row.
            ug.ActiveRow = ug.Rows[0];
            ClicBottone(Vista(ug, 0), 2, "btnleggires");
            // The click was on row 2 while row 0 is active, and row 2 shows 12340 for its stored
            // 1234.
            Assert.Equal("12340", Convert.ToString(ug.Rows[2].Cells["btnleggires"].Value));

            ug.ActiveRow = ug.Rows[0];
            // The question asked first is answered Yes; the resistance choice form is then left
            // open for the test to fill.
            using (new Dialoghi(DialogResult.Yes)) ClicBottone(Vista(ug, 0), 1, "btncalibra");
            sceltarescalibra c = Application.OpenForms.OfType<sceltarescalibra>().Single();
            c.cbResistenza.SelectedIndex = 0;
            ((Button)Campo(c, "btCalibra")).PerformClick();
            byte[] img = p.Leggi();
            // Input 1's corrections become 105 in both areas, while the byte at offset 0 of the
            // second area stays 100.
            Assert.Equal(105, img[0x0AB0 + 1]);
            Assert.Equal(105, img[0x2BCE + 1]);
            Assert.Equal(100, img[0x2BCE]);

            // Input 3 reads 0 (shorted): its calibration stops without an exception and leaves its corrections.
            ug.ActiveRow = ug.Rows[0];
            using (new Dialoghi(DialogResult.Yes)) ClicBottone(Vista(ug, 0), 3, "btncalibra");
            c = Application.OpenForms.OfType<sceltarescalibra>().Single();
            c.cbResistenza.SelectedIndex = 0;
            // The message box raised by the zero reading is answered Yes, and both corrections of
            // input 3 stay 100.
            using (new Dialoghi(DialogResult.Yes)) ((Button)Campo(c, "btCalibra")).PerformClick();
            Assert.Equal(100, p.Leggi()[0x0AB0 + 3]);
            Assert.Equal(100, p.Leggi()[0x2BCE + 3]);
            // The choice form is still open here, so the test closes it.
            c.Close();
            fm.Close();
        }
    }

    [Fact]
    public void EventiProgrammati_ScrittiInCentrale()
    {
        using (Pannello p = new Pannello())
        {
            Cen1MainForm_p f;
            FormMain fm = Shell(p, out f);
            // The start is three days ahead at 10:00; the other two editors get dates 30 and 365
            // days after it.
            DateTime test = DateTime.Today.AddDays(3).AddHours(10);
            ((UltraDateTimeEditor)Campo(f, "ultraDateTimeEditor1")).DateTime = test;
            ((UltraDateTimeEditor)Campo(f, "ultraDateTimeEditor2")).DateTime = test.AddDays(30);
            ((UltraDateTimeEditor)Campo(f, "ultraDateTimeEditor3")).DateTime = test.AddDays(365);
            ((UltraNumericEditor)Campo(f, "tbPeriodo")).Value = 12;
            // btInit writes the programmed events to the panel. The start goes to 0x2B9E in
            // seconds, the period to +4 as 12 × 3600 = 43200 seconds, and the last date to +12.
            Clic(f, "btInit_Click");
            byte[] img = p.Leggi();
            Assert.Equal(myLib.general.DateTimeToSeconds(0, test), BitConverter.ToUInt32(img, 0x2B9E));
            Assert.Equal(12u * 3600, BitConverter.ToUInt32(img, 0x2B9E + 4));
            Assert.Equal(myLib.general.DateTimeToSeconds(0, test.AddDays(365)), BitConverter.ToUInt32(img, 0x2B9E + 12));
            fm.Close();
        }
    }

    [Fact]
    public void Logger_LettoSalvatoCaricatoStampato()
    {
        // t1 is 08:30 on the given day, in the panel's seconds from DateTimeToSeconds(0, …), and
        // t2 is one hour later.
        uint t1 = myLib.general.DateTimeToSeconds(0, new DateTime(2024, 5, 1, 8, 30, 0));
        uint t2 = t1 + 3600;
        // Two 5-byte records, each a little-endian time followed by an event number: 5 for the
        // first, 29 for the second.
        byte[] log = BitConverter.GetBytes(t1).Concat(new byte[] { 5 }).Concat(BitConverter.GetBytes(t2)).Concat(new byte[] { 29 }).ToArray();
        // Written at 0x0A04, together with the bytes 0 and 2 at 0x0AAE.
        using (Pannello p = new Pannello(Pannello.A(0x0A04, log), Pannello.A(0x0AAE, 0, 2)))
        {
            Cen1MainForm_p f;
            FormMain fm = Shell(p, out f);
            // Saved first, so the client has a serial for the logger rows.
            fm.SalvaCliente();
            UltraGrid ug = Griglia(f, "ugLogger");
            // Reads the log into the grid: two rows, the first with event 5 and the second at
            // 09:30, which is t1 plus 3600 seconds.
            Clic(f, "toolStripButton1_Click");
            Assert.Equal(2, ug.Rows.Count);
            Assert.Equal(5, Ram(f).Logger.Log[0].numevento);
            Assert.Equal(new DateTime(2024, 5, 1, 9, 30, 0), Ram(f).Logger.Log[1].DataOra);

            // Stores the log in the database as two LOGGER rows under the client's serial.
            Clic(f, "ScriviDataLogger");
            Assert.Equal(2, Righe("LOGGER", fm.Clienti[0].Seriale));
            general.Tag_RAM_Globale ram = Ram(f);
            // The RAM log is cleared and drawn again, leaving the grid empty, so the rows after
            // LeggiDataLogger come from the database.
            new general().InizializzaLogger(ref ram.Logger);
            f.GetType().GetMethod("LoggerToForm", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null });
            Assert.Equal(0, ug.Rows.Count);
            Clic(f, "LeggiDataLogger");
            Assert.Equal(2, ug.Rows.Count);

            using (Dialoghi d = new Dialoghi())
            {
                Clic(f, "tbPrintLogger_Click");
                Assert.Contains(d.Tipi, t => t.Contains("PrintPreview"));
            }
            FbConnection conn = Ambiente.Apri(dati);
            // the column titles, the rule, one row per event
            Assert.Equal(4, Convert.ToInt32(new FbCommand("SELECT COUNT(*) FROM TEMPPRINTDATA", conn).ExecuteScalar()));
            conn.Close();
            fm.Close();
        }
    }

    [Fact]
    public void StampaMultipla_UnaAnteprimaPerPagina()
    {
        Cen1MainForm_p f;
        FormMain fm = Shell(null, out f);
        using (Dialoghi d = new Dialoghi())
        {
            // The print choice comes first and is answered OK, followed by one preview per chosen
            // page.
            Assert.True(fm.Centrale1Stampa());
            Assert.Equal("FormSceltaStampa", d.Tipi[0]);
            // client, parametri, uscite, eventi (two), sms, agenda, telefono, evprog; messvoc is closed for model 0
            Assert.Equal(9, d.Tipi.Count(t => t.Contains("PrintPreview")));
        }
        fm.Close();
    }

    [Fact]
    public void Gsm_MonitoraggioCreditoSms()
    {
        using (Pannello p = new Pannello())
        {
            Cen1MainForm_p f;
            FormMain fm = Shell(p, out f);
            general.Tag_Monitoring m = new general.Tag_Monitoring();
            // Each field of m holds what the panel process answers for the GSM module.
            Assert.True(fm.Centrale1Monitoraggio(ref m));
            Assert.Equal("I TIM", m.operatore);
            Assert.Equal("20,0", m.segnale);
            Assert.Equal("351234567890123", m.imei);
            Assert.Equal("222011234567890", m.sim_numero);
            Assert.Equal("TELIT", m.costruttore);
            Assert.Equal("GM862-GSM", m.nome_modulo);
            Assert.Equal(new[] { "07.03.402", "1.0", "Jun 10 2008", "10:00:00" }, new[] { m.sw_ver, m.fw_ver, m.bu_date, m.bu_time });
            Assert.Equal("01234567 00-01-0002-03-04-05", m.identificativo);

            string risposta = "";
            Assert.True(fm.Centrale1Credito(ref risposta));
            // The credit reply text comes back through risposta.
            Assert.Contains("Credito residuo 10,00 EUR", risposta);

            Assert.True(fm.Centrale1Sms("3334445555", "Prova"));
            // The number goes to 0x12600 and the text 40 bytes after it, read back up to 200
            // bytes.
            Assert.Equal("3334445555", p.Testo(0x12600, 40));
            Assert.Equal("Prova", p.Testo(0x12600 + 40, 200));
            fm.Close();
        }
    }
}
