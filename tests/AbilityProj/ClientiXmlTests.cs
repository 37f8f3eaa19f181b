/*
 * Exports a saved customer to an XML file through the database-manager form, then imports it after
 * its code has been given a different name. It then checks that the import took the next free
 * code. The form is driven through its private fields. Campo reads a field by name, Strumento
 * clicks a toolbar button, Spunta ticks the grid's selection column, Apri builds and shows the
 * form in one mode, and Salva writes a customer row directly.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AbilityProj;
using FirebirdSql.Data.FirebirdClient;
using globaldef;
using myLib;
using Xunit;

/// <summary>Customers export and import (DbManager.AggiornaDB from the shell's menu) on a new installation: xml\StructDb.xml as the build ships it.</summary>
[Collection("AbilityProj")]
public class ClientiXmlTests
{
    const BindingFlags Privato = BindingFlags.NonPublic | BindingFlags.Instance;

    /// <summary>
    /// Finds non-public instance fields only; for any other name GetField returns null and the
    /// GetValue call throws.
    /// </summary>
    static object Campo(object o, string nome) { return o.GetType().GetField(nome, Privato).GetValue(o); }

    /// <summary>Clicks the toolbar button of the tool, as the user does.</summary>
    static void Strumento(DbManager.AggiornaDB frm, string chiave)
    {
        // The first child of the bottom dock area is taken as the toolbar, and Items[chiave] looks
        // its button up by Name.
        ToolStrip barra = (ToolStrip)((Control)Campo(frm, "_AggiornaDB_Toolbars_Dock_Area_Bottom")).Controls[0];
        barra.Items[chiave].PerformClick();
    }

    /// <summary>Ticks every customer in the grid's view, as the user's clicks do.</summary>
    static void Spunta(DbManager.AggiornaDB frm)
    {
        DataGridView vista = ((Control)Campo(frm, "ugClienti")).Controls.OfType<DataGridView>().First();
        foreach (DataGridViewRow r in vista.Rows) r.Cells["sel"].Value = true;
    }

    static DbManager.AggiornaDB Apri(globaldatatype dati, byte from)
    {
        // from picks the form's mode: 1 here to export, 2 to import.
        DbManager.AggiornaDB frm = new DbManager.AggiornaDB(ref dati, from);
        frm.Show();
        return frm;
    }

    static long Salva(globaldatatype dati, long seriale, string nome)
    {
        globaldatatype.DatiAnagrafici c = new FormMain(dati).NuovoCliente(0, 1, 2);
        c.Codice = "000001";
        c.Nome = nome;
        FbConnection conn = null;
        // With seriale 0 a new row is written and seriale receives its number. Passing that number
        // again rewrites the same row, which is how the second call puts a new name on code
        // 000001. SaveCliente must set conn, since it is closed here.
        general.SaveCliente(c, ref seriale, dati.path_data + "INIMDATA.FDB", ref conn);
        conn.Close();
        return seriale;
    }

    [Fact]
    public void EsportaPoiImporta_CodiceOccupatoPrendeUnCodiceLibero()
    {
        globaldatatype dati = Ambiente.Avvia();
        string xml = dati.path_xml.Replace('\\', '/');
        Directory.CreateDirectory(xml);
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "xml", "StructDb.xml"), xml + "StructDb.xml");
        long seriale = Salva(dati, 0, "Rossi");

        DbManager.AggiornaDB esporta = Apri(dati, 1);
        Spunta(esporta);
        string file = Path.Combine(Directory.GetCurrentDirectory(), "esportati");
        ((SaveFileDialog)Campo(esporta, "saveFileDialog1")).FileName = file;
        using (Risposte.FileDialog())
            Strumento(esporta, "esporta");
        // The export appends to the dialog's name, so the search takes any suffix and requires
        // exactly one file.
        string[] esportati = Directory.GetFiles(Directory.GetCurrentDirectory(), "esportati*.xml");
        Assert.Single(esportati);

        // Same code, another name in the database: the import must take a free code
        Salva(dati, seriale, "Verdi");
        DbManager.AggiornaDB importa = Apri(dati, 2);
        ((OpenFileDialog)Campo(importa, "openFileDialog1")).FileName = esportati[0];
        using (Risposte.FileDialog())
            Strumento(importa, "carica");
        Spunta(importa);
        Strumento(importa, "importa");

        DataSet ds = new DataSet();
        general.LoadCustomersToDataset(dati.path_data + "INIMDATA.FDB", 0, ref ds);
        // Worked case: the database holds 000001 under the second name, so the customer exported
        // as 000001 is imported as 000002.
        Assert.Equal("Verdi", ds.Tables[0].Select("CODICE = '000001'")[0]["NOME"]);
        Assert.Equal("Rossi", ds.Tables[0].Select("CODICE = '000002'")[0]["NOME"]);
    }
}
