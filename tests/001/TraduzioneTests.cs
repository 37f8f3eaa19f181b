using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AbilityProj;
using globaldef;
using Xunit;

/// <summary>Translator from Settings (edit a language): a translation saved as a new language file is listed by Settings.</summary>
[Collection("AbilityProj")]
public class TraduzioneTests
{
    [Fact]
    public void Traduzione_SalvataEdElencataNelleImpostazioni()
    {
        globaldatatype dati = Ambiente.Avvia();
        FormMain fm = new FormMain(dati);
        Translator.MainForm tr = new Translator.MainForm("ITALIANO", "ITALIANO", dati);
        tr.Show();
        using (new Risposte(DialogResult.OK, "FormSalva", f => ((Translator.FormSalva)f).textBox1.Text = "INGLESE"))
            typeof(Translator.MainForm).GetMethod("SalvaDestinazione", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tr, null);
        tr.Dispose();
        globaldatatype.StringheGlobaliType s = new globaldatatype.StringheGlobaliType();
        myLib.StringheFunct.LoadStringheInd(dati.path_lang + "INGLESE.str", 0, 100000, ref s);
        Assert.Equal("Nuova soluzione...", myLib.StringheFunct.CercaStringa(9700, s, 101));

        FormAppSettings impostazioni = new FormAppSettings(dati, 0);
        impostazioni.Show(fm);
        ComboBox lingue = (ComboBox)typeof(FormAppSettings).GetField("cbLanguage", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(impostazioni);
        Assert.Contains("INGLESE", lingue.Items.Cast<object>().Select(Convert.ToString));
        impostazioni.Dispose();
    }
}
