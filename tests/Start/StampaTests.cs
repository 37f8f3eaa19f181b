using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using globaldef;
using Personal;
using Xunit;

/// <summary>
/// The print job: what a part writes to TEMPPRINTDATA comes out as pages of FormStampa's print document
/// and the preview's print button prints them (Mono's printing needs an installed printer: .ci/run sets up the CUPS PDF printer).
/// </summary>
[Collection("AbilityProj")]
public class StampaTests
{
    [Fact]
    public void RigheTempPrintData_StampateSuPiuPagine()
    {
        globaldatatype dati = Ambiente.Avvia();
        FbConnection conn = Ambiente.Apri(dati);
        // Row 0: title and the column headings with their widths; then 100 detail rows, more than a page holds
        Inserisci(conn, 0, "Registro", "Progr.", 60);
        for (int i = 1; i <= 100; i++) Inserisci(conn, 1, null, Convert.ToString(i), null);
        conn.Close();

        // In the first column each page has the header rule, the heading, its rows, the footer rule and the date:
        // every row is drawn once, none is lost at the page break.
        Assert.Equal(100, RigheStampate(dati, 4));

        // With column groups (row 0 "GRUPPO", its title over column 1; row 1 the headings, the second one only a size
        // prefix) each page also has the group title, and again every row is drawn once.
        dati = Ambiente.Avvia();
        conn = Ambiente.Apri(dati);
        new FbCommand("INSERT INTO TEMPPRINTDATA (TIPOREC, TITOLO, PROPERTY, COLCOUNT, TITOLOCOL1, SIZECOL1, TITOLOCOL2, SIZECOL2, TITOLOCOL3) VALUES (0, 'Registro', 1, 2, 'GRUPPO', 1, 'Gruppo', -16777216, '01-01')", conn).ExecuteNonQuery();
        new FbCommand("INSERT INTO TEMPPRINTDATA (TIPOREC, PROPERTY, TITOLOCOL1, SIZECOL1, TITOLOCOL2, SIZECOL2) VALUES (0, 1, 'Progr.', 60, '$12', 60)", conn).ExecuteNonQuery();
        for (int i = 1; i <= 100; i++) Inserisci(conn, 1, null, Convert.ToString(i), null);
        conn.Close();
        Assert.Equal(100, RigheStampate(dati, 5));
    }

    /// <summary>Previews TEMPPRINTDATA, which must take more than a page, and counts the lines of text in the first
    /// column of each page less the altre lines that are not detail rows.</summary>
    static int RigheStampate(globaldatatype dati, int altre)
    {
        PreviewPageInfo[] pagine;
        using (FormStampa frm = new FormStampa(dati))
        {
            PreviewPrintController anteprima = new PreviewPrintController();
            frm.ultraPrintDocument1.PrintController = anteprima;
            frm.ultraPrintDocument1.Print();
            pagine = anteprima.GetPreviewPageInfo();
        }
        Assert.True(pagine.Length > 1, "pages: " + pagine.Length);
        int righe = 0;
        foreach (PreviewPageInfo p in pagine) righe += RigheDiTesto((Bitmap)p.Image, p.Image.Width * 100 / p.PhysicalSize.Width) - altre;
        return righe;
    }

    /// <summary>The preview's print button prints the document to the default printer: CUPS's PDF printer writes a file.</summary>
    [Fact]
    public void AnteprimaTastoStampa_ScrivePdf()
    {
        globaldatatype dati = Ambiente.Avvia();
        FbConnection conn = Ambiente.Apri(dati);
        Inserisci(conn, 0, "Registro", "Progr.", 60);
        Inserisci(conn, 1, null, "1", null);
        conn.Close();
        string cartella = CartellaPdf();
        string[] prima = Directory.Exists(cartella) ? Directory.GetFiles(cartella) : new string[0];

        using (FormStampa frm = new FormStampa(dati))
        using (new Risposte(DialogResult.Cancel, "UltraPrintPreviewDialog", f =>
        {
            ToolBar bar = f.Controls.OfType<ToolBar>().First();
            typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bar, new object[] { new ToolBarButtonClickEventArgs(bar.Buttons[0]) });
        }))
        {
            frm.ultraPrintPreviewDialog1.Document = frm.ultraPrintDocument1;
            frm.ultraPrintPreviewDialog1.ShowDialog();
        }

        string[] nuovi = new string[0];
        for (int i = 0; i < 300 && nuovi.Length == 0; i++)
        {
            Thread.Sleep(100);
            if (Directory.Exists(cartella)) nuovi = Directory.GetFiles(cartella, "*.pdf").Except(prima).ToArray();
        }
        Assert.Single(nuovi);
    }

    /// <summary>The shell's Anteprima di stampa with nothing in TEMPPRINTDATA: no preview window, no error box.</summary>
    [Fact]
    public void AnteprimaDallaShell_TabellaVuota_NessunaFinestra()
    {
        globaldatatype dati = Ambiente.Avvia();
        AbilityProj.FormMain fm = new AbilityProj.FormMain(dati);
        ToolStripMenuItem soluzione = (ToolStripMenuItem)fm.MainMenuStrip.Items[0];
        using (Risposte anteprima = new Risposte(DialogResult.Cancel, "UltraPrintPreviewDialog", null))
        using (Risposte errori = new Risposte(DialogResult.OK))
        {
            soluzione.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == fm.Testo(107)).PerformClick();
            Assert.Equal(0, anteprima.Mostrate + errori.Mostrate);
        }
    }

    /// <summary>cups-pdf's output folder (its Out setting) for this user.</summary>
    static string CartellaPdf()
    {
        string cartella = File.ReadAllLines("/etc/cups/cups-pdf.conf").Select(l => l.Trim()).Last(l => l.StartsWith("Out ")).Substring(4).Trim();
        string home = File.ReadAllLines("/etc/passwd").Select(l => l.Split(':')).First(c => c[0] == Environment.UserName)[5];
        return cartella.Replace("${HOME}", home).Replace("${USER}", Environment.UserName);
    }

    static void Inserisci(FbConnection conn, int tipo, string titolo, string col1, object size1)
    {
        FbCommand cmd = new FbCommand("INSERT INTO TEMPPRINTDATA (TIPOREC, TITOLO, PROPERTY, COLCOUNT, TITOLOCOL1, SIZECOL1) VALUES (@t, @ti, 0, 1, @c, @s)", conn);
        cmd.Parameters.Add("@t", tipo);
        cmd.Parameters.Add("@ti", (object)titolo ?? DBNull.Value);
        cmd.Parameters.Add("@c", col1);
        cmd.Parameters.Add("@s", size1 ?? DBNull.Value);
        cmd.ExecuteNonQuery();
    }

    /// <summary>Bands of dark pixels down the first column (from the left margin, 60 hundredths of an inch wide).</summary>
    static int RigheDiTesto(Bitmap pagina, int dpi)
    {
        int bande = 0;
        bool prima = false;
        for (int y = 0; y < pagina.Height; y++)
        {
            bool scuro = false;
            for (int x = dpi; x < dpi + dpi * 60 / 100 && !scuro; x++) scuro = pagina.GetPixel(x, y).GetBrightness() < 0.5f;
            if (scuro && !prima) bande++;
            prima = scuro;
        }
        return bande;
    }
}
