/*
 * Runs the shell's new-solution, open, save, close, customer-data and delete jobs through its
 * forms and private handlers, then checks the rows in the solutions database. Campo reads private
 * fields, and Clic calls private event handlers with the object itself as sender. Conferma fills
 * and confirms the customer form, NuovaSalvata turns that into an opened and saved client, and
 * Elenco lists the stored rows for a code. Each test starts from its own Ambiente.Avvia.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using AbilityProj;
using FirebirdSql.Data.FirebirdClient;
using globaldef;
using myLib;
using Xunit;

/// <summary>The shell's jobs through its own classes on the embedded database.</summary>
[Collection("AbilityProj")]
public class SoluzioniTests
{
    static object Campo(object o, string nome)
    {
        return o.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }

    static void Clic(object o, string metodo)
    {
        // The handler gets the object as sender and EventArgs.Empty, so a handler that reads its
        // sender sees the form itself.
        o.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { o, EventArgs.Empty });
    }

    /// <summary>FormCliente filled in and confirmed as the user does.</summary>
    static FormCliente Conferma(globaldatatype dati, globaldatatype.DatiAnagrafici cliente, string nome, string codice)
    {
        FormCliente f = new FormCliente(ref dati, ref cliente);
        f.Show();
        ((TextBox)Campo(f, "edNome")).Text = nome;
        ((TextBox)Campo(f, "edCodice")).Text = codice;
        // Afterwards the form's DialogResult shows whether the values were accepted; callers
        // assert on it.
        Clic(f, "ubOk_Click");
        return f;
    }

    static DataRow[] Elenco(globaldatatype dati, string codice)
    {
        DataSet ds = new DataSet();
        general.LoadCustomersToDataset(dati.path_data + dati.stA7DBfilesoluzioni, 0, ref ds);
        // The code is pasted into the filter expression, so it must be plain digits with no quote;
        // only rows with that exact code come back.
        return ds.Tables[0].Select("CODICE = '" + codice + "'");
    }

    /// <summary>New solution of a family saved from its tab, listed, then opened in another session.</summary>
    static long NuovaSalvata(globaldatatype dati, FormMain fm, short tipo, short modello, short firmware, string codice)
    {
        FormCliente f = Conferma(dati, fm.NuovoCliente(tipo, modello, firmware), "Rossi", codice);
        Assert.Equal(DialogResult.OK, f.DialogResult);
        // true opens the client in a new tab. This must come before SalvaCliente, which saves the
        // active client, whose serial is then returned.
        fm.ApriCliente(f.DatiCliente, true);
        fm.SalvaCliente();
        return fm.Clienti[fm.ClienteAttivo()].Seriale;
    }

    /// <summary>
    /// Both families are covered: type 0 with firmware 2 and type 1 with firmware 0. The first
    /// three characters of the last argument, e.g. "2.0", must begin the stored FIRMWARE text.
    /// </summary>
    [Theory]
    [InlineData(0, 1, 2, "2.0x")]
    [InlineData(1, 1, 0, "1.0x")]
    public void NuovaSoluzione_SalvataElencataRiaperta(short tipo, short modello, short firmware, string testoFirmware)
    {
        globaldatatype dati = Ambiente.Avvia();
        FormMain fm = new FormMain(dati);
        long seriale = NuovaSalvata(dati, fm, tipo, modello, firmware, "000001");
        Assert.True(seriale > 0);
        DataRow[] righe = Elenco(dati, "000001");
        Assert.Single(righe);
        Assert.Equal("Rossi", righe[0]["NOME"]);
        Assert.Equal(tipo, Convert.ToInt16(righe[0]["TIPOCENTRALE"]));
        Assert.StartsWith(testoFirmware.Substring(0, 3), Convert.ToString(righe[0]["FIRMWARE"]));

        FormMain fm2 = new FormMain(dati);
        // Opening the same row twice must not add a second client: one client remains, with the
        // saved serial, and its tab title ends with the name.
        fm2.ApriCliente(fm2.ClienteDaRiga(righe[0]), false);
        fm2.ApriCliente(fm2.ClienteDaRiga(righe[0]), false);
        Assert.Single(fm2.Clienti);
        Assert.Equal(seriale, fm2.Clienti[0].Seriale);
        Assert.EndsWith("- Rossi", fm2.ActiveTab.Tabs[0].Text);
    }

    /// <summary>A second solution opened beside the first: each saves from its own tab; closing one shows the other.</summary>
    [Fact]
    public void DueSoluzioniAffiancate_SalvateEChiusa()
    {
        globaldatatype dati = Ambiente.Avvia();
        FormMain fm = new FormMain(dati);
        fm.Show();
        long primo = NuovaSalvata(dati, fm, 0, 1, 2, "000001");
        // Moves focus inside the first client's page before the second client is created beside
        // it.
        fm.ActiveTab.SelectedTab.TabPage.SelectNextControl(null, true, true, true, true);
        long secondo = NuovaSalvata(dati, fm, 1, 1, 0, "000002");
        Assert.Equal(2, fm.ActiveTab.TabPages.Count);
        Assert.NotEqual(primo, secondo);
        // Selecting the first tab makes its client the active one, so SalvaCliente rewrites it:
        // its serial stays, and each code still has one row.
        fm.ActiveTab.Tabs[0].Selected = true;
        fm.SalvaCliente();
        Assert.Equal(primo, fm.Clienti[0].Seriale);
        Assert.Single(Elenco(dati, "000001"));
        Assert.Single(Elenco(dati, "000002"));

        // Closes the active first client; the second becomes active and its page is shown.
        fm.ChiudiCliente();
        Assert.Equal(secondo, fm.Clienti[fm.ClienteAttivo()].Seriale);
        Assert.True(fm.ActiveTab.SelectedTab.TabPage.Visible);
    }

    /// <summary>Customer data of the open client, from the menu: shown on its tab and saved with the client.</summary>
    [Fact]
    public void DatiCliente_ModificatiESalvatiConLaSoluzione()
    {
        globaldatatype dati = Ambiente.Avvia();
        FormMain fm = new FormMain(dati);
        long seriale = NuovaSalvata(dati, fm, 0, 1, 2, "000001");
        // Risposte's callback changes the name in the customer form that the menu handler opens
        // and confirms it, so the tab title changes before any save.
        using (new Risposte(DialogResult.OK, "FormCliente", f => { ((TextBox)Campo(f, "edNome")).Text = "Bianchi"; Clic(f, "ubOk_Click"); }))
            Clic(fm, "mnuCliente_Click");
        Assert.EndsWith("- Bianchi", fm.ActiveTab.Tabs[0].Text);
        fm.SalvaCliente();
        Assert.Equal(seriale, fm.Clienti[0].Seriale);
        Assert.Equal("Bianchi", Elenco(dati, "000001")[0]["NOME"]);
    }

    [Fact]
    public void DatiCliente_NomeOCodiceVuotiRifiutati()
    {
        globaldatatype dati = Ambiente.Avvia();
        FormMain fm = new FormMain(dati);
        // An empty name, then an empty code: neither confirms the form.
        Assert.NotEqual(DialogResult.OK, Conferma(dati, fm.NuovoCliente(1, 1, 0), "", "000001").DialogResult);
        Assert.NotEqual(DialogResult.OK, Conferma(dati, fm.NuovoCliente(1, 1, 0), "Rossi", "").DialogResult);
    }

    [Fact]
    public void DatiCliente_CodiceOccupato_ProponeCodiceLibero()
    {
        globaldatatype dati = Ambiente.Avvia();
        FormMain fm = new FormMain(dati);
        globaldatatype.DatiAnagrafici esistente = fm.NuovoCliente(1, 1, 0);
        esistente.Codice = "000001";
        esistente.Nome = "Bianchi";
        long seriale = 0;
        FbConnection conn = null;
        // The clashing customer is written straight to INIMDATA.FDB with a new serial, not through
        // the shell's forms.
        general.SaveCliente(esistente, ref seriale, dati.path_data + "INIMDATA.FDB", ref conn);
        conn.Close();

        globaldatatype.DatiAnagrafici nuovo = fm.NuovoCliente(1, 1, 0);
        FormCliente f = new FormCliente(ref dati, ref nuovo);
        f.Show();
        ((TextBox)Campo(f, "edCodice")).Text = "000001";
        // The find handler replaces a taken code with a free one: 000001 is held, so 000002 is
        // proposed.
        Clic(f, "ubFind_Click");
        Assert.Equal("000002", ((TextBox)Campo(f, "edCodice")).Text);
    }

    /// <summary>Delete from frmApriSoluzione (built with both families): refused while the client is open.</summary>
    [Fact]
    public void EliminaSoluzione_RifiutataSeAperta()
    {
        globaldatatype dati = Ambiente.Avvia();
        FormMain fm = new FormMain(dati);
        NuovaSalvata(dati, fm, 0, 1, 2, "000001");
        Type apri = typeof(FormMain).Assembly.GetType("AbilityProj.frmApriSoluzione");

        // frmApriSoluzione is looked up by name in the shell's assembly and built with the data
        // and the list of open clients.
        Form frm = (Form)Activator.CreateInstance(apri, dati, fm.Clienti);
        frm.Show();
        ((ListView)Campo(frm, "lstRight")).Items[0].Selected = true;
        using (Risposte r = new Risposte(DialogResult.Yes))
        {
            Clic(frm, "btnElimina_Click");
            // Two message boxes were shown and each was answered Yes, yet the row stays because
            // its client is still open.
            Assert.Equal(2, r.Mostrate);
        }
        Assert.Single(Elenco(dati, "000001"));

        // Once the client is closed, the same delete goes through and the code has no rows.
        fm.ChiudiCliente();
        frm = (Form)Activator.CreateInstance(apri, dati, fm.Clienti);
        frm.Show();
        ((ListView)Campo(frm, "lstRight")).Items[0].Selected = true;
        using (new Risposte(DialogResult.Yes))
            Clic(frm, "btnElimina_Click");
        Assert.Empty(Elenco(dati, "000001"));

        // The search box takes * % [ ] as plain text: "i*1" finds the client Rossi*1.
        fm.ApriCliente(Conferma(dati, fm.NuovoCliente(0, 1, 2), "Rossi*1", "000002").DatiCliente, true);
        fm.SalvaCliente();
        frm = (Form)Activator.CreateInstance(apri, dati, fm.Clienti);
        frm.Show();
        ((TextBox)Campo(frm, "txtRicerca")).Text = "i*1";
        ((Button)Campo(frm, "btnCercaSoluzione")).PerformClick();
        ListView lista = (ListView)Campo(frm, "lstRight");
        Assert.Single(lista.Items);
        // Exactly one match, so the asterisk in the search text matched itself and not any run of
        // characters.
        Assert.Equal("Rossi*1", lista.Items[0].Text);
    }
}
