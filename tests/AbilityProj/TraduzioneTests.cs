using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AbilityProj;
using globaldef;
using Xunit;

/// <summary>
/// Translator from Settings (edit a language): a translation typed into the destination grid is in the language file
/// saved under a new name, which Settings lists.
/// </summary>
[Collection("AbilityProj")]
public class TraduzioneTests
{
    static object Campo(object o, string nome) { return o.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o); }

    [Fact]
    public void Traduzione_SalvataEdElencataNelleImpostazioni()
    {
        globaldatatype dati = Ambiente.Avvia();
        FormMain fm = new FormMain(dati);
        Translator.MainForm tr = new Translator.MainForm("ITALIANO", "ITALIANO", dati);
        tr.Show();
        // Typed as the grid takes keys: the cell's editor opens (the column is not read-only) and takes the text
        DataGridView v = (DataGridView)Campo(Campo(Campo(tr, "ugDest"), "main"), "View");
        v.CurrentCell = v.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells["stringa"].Value) == "Comunicazione").Cells["stringa"];
        Assert.True(v.BeginEdit(true));
        v.EditingControl.Text = "Communication";
        using (new Risposte(DialogResult.OK, "FormSalva", f => ((Translator.FormSalva)f).textBox1.Text = "INGLESE"))
            typeof(Translator.MainForm).GetMethod("SalvaDestinazione", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tr, null);
        tr.Dispose();
        globaldatatype.StringheGlobaliType s = new globaldatatype.StringheGlobaliType();
        myLib.StringheFunct.LoadStringheInd(dati.path_lang + "INGLESE.str", 0, 100000, ref s);
        Assert.Equal("Nuova soluzione...", myLib.StringheFunct.CercaStringa(9700, s, 101));
        Assert.Contains(File.ReadAllLines(dati.path_lang + "INGLESE.str"), l => l.StartsWith("Communication;"));

        FormAppSettings impostazioni = new FormAppSettings(dati, 0);
        impostazioni.Show(fm);
        ComboBox lingue = (ComboBox)typeof(FormAppSettings).GetField("cbLanguage", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(impostazioni);
        Assert.Contains("INGLESE", lingue.Items.Cast<object>().Select(Convert.ToString));
        impostazioni.Dispose();
    }
}
