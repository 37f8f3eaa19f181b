/*
 * Tests myLib helpers against a temporary folder. A small language file is loaded into the string
 * table and looked up by id. An embedded Firebird database is created in the folder, opened from a
 * Windows-style path, and used to save, list and number customers. Each test instance gets its own
 * folder from the constructor, and Dispose removes it with everything inside. Tests that touch the
 * database call CreaDatabase first, because the helpers are only given a path. The culture test
 * changes the thread culture and restores it in finally.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

// The rules of 005 myLib that the parts rest on: language strings, the embedded database and the customers.
public class MyLibTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own folder; the GUID in N
    /// format (32 hex digits, no hyphens) keeps the names apart.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "mylibtest" + Guid.NewGuid().ToString("N"));

    /// <summary>
    /// CreaDatabase puts INIMDATA.FDB inside Data and does not create the folder itself.
    /// </summary>
    public MyLibTests() { Directory.CreateDirectory(Path.Combine(dir, "Data")); }

    /// <summary>
    /// The recursive delete removes the database file and language file a test wrote.
    /// </summary>
    public void Dispose() { Directory.Delete(dir, true); }

    // A new INIMDATA.FDB in <dir>/Data with CLIENTI as Data/schema.sql makes it.
    string CreaDatabase()
    {
        string db = Path.Combine(dir, "Data", "INIMDATA.FDB");
        // ServerType=1 selects FirebirdClient's embedded server, so no database service runs; with
        // Pooling=false, no pooled connection keeps the file open after Close.
        string cs = "User=SYSDBA;Password=masterkey;Database=" + db + ";ServerType=1;ClientLibrary=libfbclient.so.2;Charset=NONE;Pooling=false";
        // The arguments are a page size of 4096 bytes, forced writes on and overwrite off; a fresh
        // folder never has a file to overwrite.
        FbConnection.CreateDatabase(cs, 4096, true, false);
        using (FbConnection c = new FbConnection(cs))
        {
            c.Open();
            // The table is built inline with the columns the customer test reads back, such as
            // NOME and FIRMWARE in the DataSet filter.
            new FbCommand("CREATE TABLE CLIENTI (NUMEROSERIE INTEGER NOT NULL PRIMARY KEY, CODICE VARCHAR(20), NOME VARCHAR(100), INDIRIZZO VARCHAR(100), CITTA VARCHAR(60), NAZIONE VARCHAR(60), TELEFONO1 VARCHAR(30), TELEFONO2 VARCHAR(30), TELEFONO3 VARCHAR(30), DATACREAZIONE TIMESTAMP, DATAULTMODIFICA TIMESTAMP, NOTE VARCHAR(1000), TIPOCENTRALE SMALLINT, MODELLO SMALLINT, FIRMWARE VARCHAR(10))", c).ExecuteNonQuery();
            new FbCommand("CREATE GENERATOR GEN_CLIENTI", c).ExecuteNonQuery();
            // Together with the generator, this fills NUMEROSERIE when an insert leaves it NULL,
            // giving 1 and then 2 on a new database.
            new FbCommand("CREATE TRIGGER CLIENTI_BI FOR CLIENTI ACTIVE BEFORE INSERT POSITION 0 AS BEGIN IF (NEW.NUMEROSERIE IS NULL) THEN NEW.NUMEROSERIE = GEN_ID(GEN_CLIENTI, 1); END", c).ExecuteNonQuery();
        }
        return db;
    }

    [Fact]
    public void CercaStringa_FindsALoadedStringInAllThreeForms()
    {
        string file = Path.Combine(dir, "PROVA.str");
        // Two lines share id 182, so the form argument must choose between them: form 1 gives the
        // first line's second field, and form 113 gives the second line's first field.
        File.WriteAllLines(file, new[] { "Apri;Apri una soluzione;Apri;182;;;;;", "Titolo;;;182;;;13;;", "Salva;;;20;;;;;", "Esci;;;9800;;;" });
        globaldef.globaldatatype.StringheGlobaliType sg = new globaldef.globaldatatype.StringheGlobaliType();
        // Every id in the file, from 20 to 9800, lies between the 0 and 100000 passed here.
        myLib.StringheFunct.LoadStringheInd(file, 0, 100000, ref sg);

        // With no form given, the first field of the matching line is returned.
        Assert.Equal("Salva", myLib.StringheFunct.CercaStringa(20, sg));
        Assert.Equal("Apri una soluzione", myLib.StringheFunct.CercaStringa(182, sg, 1));
        Assert.Equal("Titolo", myLib.StringheFunct.CercaStringa(182, sg, 113));
        Assert.Equal("Salva", myLib.StringheFunct.CercaStringa(20, sg, 0, true));
        // An id missing from the table comes back as its own number in text.
        Assert.Equal("4903", myLib.StringheFunct.CercaStringa(4903, sg));
        // A line with fewer fields: the missing image index is -1, not the line's first field
        Assert.Equal("-1", myLib.StringheFunct.CercaStringa(9800, sg, 7));
    }

    [Fact]
    public void ApriChiudiConnessione_OpensTheEmbeddedDatabaseFromAWindowsPath()
    {
        CreaDatabase();
        FbConnection conn = new FbConnection();
        // The path uses backslashes and lower case, while the file is INIMDATA.FDB on a
        // case-sensitive file system, so the helper must resolve both before connecting.
        Assert.True(myLib.general.ApriChiudiConnessione(ref conn, "SYSDBA", "masterkey", dir + @"\Data\inimdata.fdb", true));
        Assert.Equal(ConnectionState.Open, conn.State);
        // Passing false closes the same connection through ref, and the call also reports true.
        Assert.True(myLib.general.ApriChiudiConnessione(ref conn, "SYSDBA", "masterkey", dir + @"\Data\inimdata.fdb", false));
        Assert.Equal(ConnectionState.Closed, conn.State);
        // A missing file gives false rather than an exception reaching the test.
        Assert.False(myLib.general.ApriChiudiConnessione(ref conn, "SYSDBA", "masterkey", dir + @"\Data\MANCA.FDB", true));
    }

    [Fact]
    public void Customers_SavedWithASerial_AndATakenCodeGetsAFreeOne()
    {
        string db = CreaDatabase();
        string path = dir + @"\Data\";
        globaldef.globaldatatype dati = new globaldef.globaldatatype();
        globaldef.globaldatatype.DatiAnagrafici c = new globaldef.globaldatatype.DatiAnagrafici();
        // The last argument becomes the FIRMWARE value checked in the DataSet below.
        dati.InizializzaCliente(ref c, 0, 1, "1.0x");
        c.Codice = "000001"; c.Nome = "Rossi";
        // A serial of -1 makes SaveCliente add a row; afterwards it holds the new NUMEROSERIE.
        long seriale = -1;
        FbConnection conn = new FbConnection();
        Assert.True(myLib.general.ApriChiudiConnessione(ref conn, "SYSDBA", "masterkey", path + "INIMDATA.FDB", true));
        myLib.general.SaveCliente(c, ref seriale, path + "INIMDATA.FDB", ref conn);
        Assert.True(seriale > 0);
        long primo = seriale;
        c.Nome = "Rossi Mario";
        // Saving with the returned serial updates that row, so the serial is unchanged and the row
        // count later stays at 2.
        myLib.general.SaveCliente(c, ref seriale, path + "INIMDATA.FDB", ref conn);
        Assert.Equal(primo, seriale);
        // The serial is reset to -1 so this save adds a second row.
        c.Codice = "000002"; c.Nome = "Bianchi"; seriale = -1;
        myLib.general.SaveCliente(c, ref seriale, path + "INIMDATA.FDB", ref conn);
        Assert.NotEqual(primo, seriale);
        conn.Close();

        DataSet ds = new DataSet();
        myLib.general.LoadCustomersToDataset(path + "INIMDATA.FDB", 0, ref ds);
        Assert.Equal(2, ds.Tables[0].Rows.Count);
        // Select confirms that the update replaced the name rather than adding a row, and that
        // FIRMWARE came from InizializzaCliente.
        Assert.Single(ds.Tables[0].Select("NOME = 'Rossi Mario' AND FIRMWARE = '1.0x'"));

        // Codes 000001 and 000002 are taken, so asking for 000001 gives the next free code,
        // 000003, at the same zero-padded width; a free code such as 000007 comes back unchanged.
        Assert.Equal("000003", myLib.general.SearchCodiceLibero("000001", path + "\\INIMDATA.FDB"));
        Assert.Equal("000007", myLib.general.SearchCodiceLibero("000007", path + "\\INIMDATA.FDB"));
        FbConnection conn2 = new FbConnection();
        myLib.general.ApriChiudiConnessione(ref conn2, "SYSDBA", "masterkey", path + "inimdata.fdb", true);
        // The overload that takes an open connection with an empty code also gives 000003.
        Assert.Equal("000003", myLib.general.SearchCodiceLibero("", conn2));
        conn2.Close();
    }

    [Fact]
    public void ConvertiToDouble_ComparesFirmwareTextsInAnyCulture()
    {
        CultureInfo prima = Thread.CurrentThread.CurrentCulture;
        // it-IT uses a comma as the decimal separator, so the dotted firmware texts must still
        // compare correctly under it.
        Thread.CurrentThread.CurrentCulture = new CultureInfo("it-IT");
        try
        {
            // The expected results: 1.0x ranks below 1.10, and 2.0x ranks at least equal to 2.00.
            Assert.True(myLib.general.ConvertiToDouble("1.0x") < myLib.general.ConvertiToDouble("1.10"));
            Assert.True(myLib.general.ConvertiToDouble("2.0x") >= myLib.general.ConvertiToDouble("2.00"));
            // DBNull converts to 0 instead of throwing.
            Assert.Equal(0, myLib.general.ConvertiToInt32(DBNull.Value));
        }
        finally { Thread.CurrentThread.CurrentCulture = prima; }
    }
}
