using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AbilityProj;
using FirebirdSql.Data.FirebirdClient;
using globaldef;
using Infragistics.Win.UltraWinToolbars;
using myLib;
using Xunit;

/// <summary>Customers export and import (DbManager.AggiornaDB from the shell's menu), after the database utility wrote xml\StructDb.xml.</summary>
[Collection("AbilityProj")]
public class ClientiXmlTests
{
    const BindingFlags Privato = BindingFlags.NonPublic | BindingFlags.Instance;

    static object Campo(object o, string nome) { return o.GetType().GetField(nome, Privato).GetValue(o); }

    static void Esegui(object o, string metodo, params object[] argomenti) { o.GetType().GetMethod(metodo, Privato).Invoke(o, argomenti); }

    static void Spunta(DbManager.AggiornaDB frm)
    {
        Infragistics.Win.UltraWinGrid.UltraGrid griglia = (Infragistics.Win.UltraWinGrid.UltraGrid)Campo(frm, "ugClienti");
        for (int i = 0; i < griglia.Rows.Count; i++) griglia.Rows[i].Cells["sel"].Value = true;
    }

    static DbManager.AggiornaDB Apri(globaldatatype dati, byte from)
    {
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
        general.SaveCliente(c, ref seriale, dati.path_data + "INIMDATA.FDB", ref conn);
        conn.Close();
        return seriale;
    }

    [Fact]
    public void EsportaPoiImporta_CodiceOccupatoPrendeUnCodiceLibero()
    {
        globaldatatype dati = Ambiente.Avvia();
        Directory.CreateDirectory(dati.path_xml.Replace('\\', '/'));
        long seriale = Salva(dati, 0, "Rossi");
        Esegui(Apri(dati, 0), "button1_Click", null, EventArgs.Empty);

        DbManager.AggiornaDB esporta = Apri(dati, 1);
        Spunta(esporta);
        string file = Path.Combine(Directory.GetCurrentDirectory(), "esportati");
        ((SaveFileDialog)Campo(esporta, "saveFileDialog1")).FileName = file;
        using (Risposte.FileDialog())
            Esegui(esporta, "EsportaClienti");
        string[] esportati = Directory.GetFiles(Directory.GetCurrentDirectory(), "esportati*.xml");
        Assert.Single(esportati);

        // Same code, another name in the database: the import must take a free code
        Salva(dati, seriale, "Verdi");
        DbManager.AggiornaDB importa = Apri(dati, 2);
        ((OpenFileDialog)Campo(importa, "openFileDialog1")).FileName = esportati[0];
        UltraToolbarsManager barra = (UltraToolbarsManager)Campo(importa, "ultraToolbarsManager1");
        object clic = Activator.CreateInstance(typeof(ToolClickEventArgs), Privato, null, new object[] { barra.Tools["carica"] }, null);
        using (Risposte.FileDialog())
            Esegui(importa, "ultraToolbarsManager1_ToolClick", barra, clic);
        Spunta(importa);
        using (new Risposte(DialogResult.Yes))
            Esegui(importa, "ImportaClienti");

        DataSet ds = new DataSet();
        general.LoadCustomersToDataset(dati.path_data + "INIMDATA.FDB", 0, ref ds);
        Assert.Equal("Verdi", ds.Tables[0].Select("CODICE = '000001'")[0]["NOME"]);
        Assert.Equal("Rossi", ds.Tables[0].Select("CODICE = '000002'")[0]["NOME"]);
    }
}
