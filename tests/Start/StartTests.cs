/*
 * Shared setup and tests for starting the program. Ambiente builds a fresh working folder with the
 * repository's SQL and language files, makes it the current directory, then loads the global
 * settings and prepares the database. Apri opens that database through myLib. Risposte polls open
 * forms on a WinForms timer, so dialogs shown during a test are answered and counted. StartTests
 * checks the version and tables of a new database, that settings written by MyRegistry are read
 * back by a later load, and string lookups in the Italian language file.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AbilityProj;
using FirebirdSql.Data.FirebirdClient;
using globaldef;
using myLib;
using Xunit;

/// <summary>Tests that change the current directory (the program's paths hang on it) run one at a time.</summary>
[CollectionDefinition("AbilityProj", DisableParallelization = true)]
public class AbilityProjCollection { }

/// <summary>
/// A folder as the program starts from: Data/ (schema) and Language/ of the repository, a new database.
/// </summary>
public static class Ambiente
{
    public static string Radice()
    {
        // This climbs from the test binary's folder until a directory holds Data/schema.sql; if no
        // folder up to the root has it, d becomes null and the next check throws a
        // NullReferenceException.
        DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
        while (!File.Exists(Path.Combine(d.FullName, "Data", "schema.sql"))) d = d.Parent;
        return d.FullName;
    }

    /// <summary>Global data of a start in a new folder, database created and brought to 204.</summary>
    public static globaldatatype Avvia()
    {
        // Each call gets a new folder, and so a new database.
        string dir = Path.Combine(Path.GetTempPath(), "abilityproj_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(dir, "Data"));
        Directory.CreateDirectory(Path.Combine(dir, "Language"));
        // Only the .sql files are copied from Data, so no database file comes along and
        // PreparaDatabase starts without one.
        foreach (string f in Directory.GetFiles(Path.Combine(Radice(), "Data"), "*.sql"))
            File.Copy(f, Path.Combine(dir, "Data", Path.GetFileName(f)));
        foreach (string f in Directory.GetFiles(Path.Combine(Radice(), "Language")))
            File.Copy(f, Path.Combine(dir, "Language", Path.GetFileName(f)));
        // This must come before CaricaDatiGlobali, because the paths it loads depend on the
        // current directory.
        Directory.SetCurrentDirectory(dir);
        globaldatatype dati = FormMain.CaricaDatiGlobali();
        FormMain.PreparaDatabase(dati);
        return dati;
    }

    public static FbConnection Apri(globaldatatype dati)
    {
        FbConnection conn = new FbConnection();
        // path_data must end with a separator, because INIMDATA.FDB is appended to it directly.
        Assert.True(general.ApriChiudiConnessione(ref conn, "SYSDBA", "masterkey", dati.path_data + "INIMDATA.FDB", true));
        return conn;
    }
}

/// <summary>
/// Answers the message boxes that a job shows while it is alive (a WinForms timer runs inside the box's modal loop).
/// </summary>
public sealed class Risposte : IDisposable
{
    readonly Timer timer = new Timer();
    /// <summary>
    /// Each form is answered once: forms already in this list are skipped on later ticks, and its
    /// size is the Mostrate count.
    /// </summary>
    readonly System.Collections.Generic.List<Form> risposte = new System.Collections.Generic.List<Form>();
    public int Mostrate { get { return risposte.Count; } }

    public Risposte(DialogResult risposta) : this(risposta, "MessageBoxForm", null) { }

    /// <summary>Answers the dialogs of class tipo, after compila has filled them in.</summary>
    public Risposte(DialogResult risposta, string tipo, Action<Form> compila)
    {
        timer.Interval = 50;
        timer.Tick += delegate
        {
            // ToArray takes a snapshot, because setting DialogResult can close a form and change
            // OpenForms during the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                if (f.GetType().Name == tipo && !risposte.Contains(f))
                {
                    risposte.Add(f);
                    if (compila != null) compila(f);
                    // Setting DialogResult on a modal form ends its ShowDialog with that result;
                    // compila runs first, so its clicks happen before the dialog closes, and a
                    // form it has already closed is skipped.
                    if (f.Visible) f.DialogResult = risposta;
                }
        };
        timer.Start();
    }

    /// <summary>
    /// Once the timer stops, dialogs shown later are no longer answered.
    /// </summary>
    public void Dispose() { timer.Stop(); timer.Dispose(); }

    /// <summary>A file dialog keeps the FileName set before it: its Save / Open button confirms it.</summary>
    public static Risposte FileDialog()
    {
        // After Conferma clicks the button, OK is also set if the form is still visible.
        return new Risposte(DialogResult.OK, "DialogForm", f => Conferma(f));
    }

    static bool Conferma(Control c)
    {
        // This searches nested controls depth first; the first button whose text contains Save or
        // Open is clicked, and true stops every level of the recursion.
        foreach (Control x in c.Controls)
            if ((x is Button && (x.Text.Contains("Save") || x.Text.Contains("Open")))) { ((Button)x).PerformClick(); return true; }
            else if (Conferma(x)) return true;
        return false;
    }
}

/// <summary>
/// This class shares the serial collection with StampaTests, because both change the current
/// directory.
/// </summary>
[Collection("AbilityProj")]
public class StartTests
{
    [Fact]
    public void NuovoDatabase_Versione204ConTabelleBase()
    {
        globaldatatype dati = Ambiente.Avvia();
        FbConnection conn = Ambiente.Apri(dati);
        // PreparaDatabase in Avvia is expected to bring a new database to version 204.
        Assert.Equal(204, new UpdateDatabase(dati).DatabaseVersion(conn));
        foreach (string t in new[] { "CLIENTI", "TEMPPRINTDATA", "MESSAGGI", "PARAMETRI", "SMS", "USCITE", "AGENDA", "NUMERITEL", "EVENTI", "EVPROG", "LOGGER",
                                     "LIVING_SMARTLAN", "LIVING_SMARTLAN_AB", "LIVING_SMARTLAN_MAIL", "LIVING_WLSPGMDATA", "LIVING_VIARADIO", "LIVING_ZONE" })
        {
            // RDB$RELATIONS lists Firebird's tables and stores their names in upper case, as
            // written in the list; a count of 1 means the table exists, and the name is the
            // failure message.
            FbCommand cmd = new FbCommand("SELECT COUNT(*) FROM RDB$RELATIONS WHERE RDB$RELATION_NAME = @t", conn);
            cmd.Parameters.Add("@t", t);
            Assert.True(Convert.ToInt32(cmd.ExecuteScalar()) == 1, t);
        }
        conn.Close();
        // A second start finds the database and leaves it at 204
        FormMain.PreparaDatabase(dati);
        conn = Ambiente.Apri(dati);
        Assert.Equal(204, new UpdateDatabase(dati).DatabaseVersion(conn));
        conn.Close();
    }

    [Fact]
    public void Impostazioni_SalvateDalDialogo_RilettAllAvvio()
    {
        // prima keeps the settings as they were before the test, so finally can write them back
        // over the test's changes.
        globaldatatype prima = FormMain.CaricaDatiGlobali();
        globaldatatype dati = FormMain.CaricaDatiGlobali();
        try
        {
            // What FormAppSettings' OK (ultraButton3_Click) writes
            dati.LinguaCorrente = "ENGLISH";
            dati.PrinterSettings.rigaint2 = "Via Roma 1";
            dati.CommSettings[1].SerialeLocale.NumPorta = "COM7";
            dati.CommSettings[1].LenFrame = 512;
            dati.CommSettings[1].TimeOut = 5000;
            dati.CommSettings[1].TipoComm = 1;
            dati.CommSettings[1].IPAddress = "127.0.0.1";
            dati.CommSettings[1].PasswordTCP = "x";
            dati.inetSettings.aggiorna = true;
            dati.inetSettings.tempo = 9;
            using (Risposte errori = new Risposte(DialogResult.OK))
            {
                MyRegistry.WriteRegistry(ref dati, "misc", -1);
                MyRegistry.WriteRegistry(ref dati, "printer", -1);
                // The communication section is given index 1, matching the CommSettings entry
                // changed above; the other sections are given -1.
                MyRegistry.WriteRegistry(ref dati, "communication", 1);
                MyRegistry.WriteRegistry(ref dati, "internet", -1);
                Assert.Equal(0, errori.Mostrate);
            }

            // Loading again shows that the values were stored, not just kept in memory.
            globaldatatype letti = FormMain.CaricaDatiGlobali();
            Assert.Equal("ENGLISH", letti.LinguaCorrente);
            Assert.Equal("Via Roma 1", letti.PrinterSettings.rigaint2);
            Assert.Equal("COM7", letti.CommSettings[1].SerialeLocale.NumPorta);
            Assert.Equal(512, letti.CommSettings[1].LenFrame);
            Assert.Equal(5000, letti.CommSettings[1].TimeOut);
            Assert.Equal(1, letti.CommSettings[1].TipoComm);
            Assert.Equal("127.0.0.1", letti.CommSettings[1].IPAddress);
            Assert.True(letti.inetSettings.aggiorna);
            Assert.Equal(9, letti.inetSettings.tempo);
            // Entry 0 was never changed, so it keeps its earlier port.
            Assert.Equal(prima.CommSettings[0].SerialeLocale.NumPorta, letti.CommSettings[0].SerialeLocale.NumPorta);
        }
        finally
        {
            // Any error box shown during the restore is answered instead of waiting for a click.
            using (new Risposte(DialogResult.OK))
            {
                MyRegistry.WriteRegistry(ref prima, "misc", -1);
                MyRegistry.WriteRegistry(ref prima, "printer", -1);
                MyRegistry.WriteRegistry(ref prima, "communication", 1);
                MyRegistry.WriteRegistry(ref prima, "internet", -1);
            }
        }
    }

    [Fact]
    public void FileLingua_CercaStringaNelleTreForme()
    {
        globaldatatype.StringheGlobaliType s = new globaldatatype.StringheGlobaliType();
        // This reads the language file shipped in the repository, not a copy made by Ambiente.
        StringheFunct.LoadStringheInd(Path.Combine(Ambiente.Radice(), "Language", "ITALIANO.str"), 0, 100000, ref s);
        Assert.Equal("OK", StringheFunct.CercaStringa(1, s));
        Assert.Equal("Nuova soluzione...", StringheFunct.CercaStringa(9700, s, 101));
        Assert.Equal("s", StringheFunct.CercaStringa(52, s, 2, false));
        // an id without a string
        Assert.Equal("99999", StringheFunct.CercaStringa(99999, s, 0));
        // With the fourth argument true, a missing id gives an empty string instead of its number.
        Assert.Equal("", StringheFunct.CercaStringa(99999, s, 0, true));
    }
}
