/*
 * Applies a fixed layout to the first band of ultraGrid1, chosen by the model stored in _Cliente.
 * Each case blanks the header captions of a run of columns picked by position, then gives fixed
 * pixel widths to twelve columns picked by key. The method reads only _Cliente.Modello and writes
 * only to the grid, so it can only work once band 0 already holds its columns. A model value that
 * matches no case leaves the grid exactly as it was.
 */
using System.Windows.Forms;
using myLib;
using FirebirdSql.Data.FirebirdClient;
using Infragistics.Win.UltraWinGrid;
using globaldef;


namespace Centrale2
{
    public partial class riepilogo_generico : System.Windows.Forms.Form
    {
        /// <summary>
        /// Necessaria dimensionare in maniera standard colonne chiavi
        /// </summary>
        private void RidimensionaColonneChiavi()
        {
            // Shared loop counter for every case; it sets nothing outside the loops.
            int i;
                    
            //Modello prodotto
            switch (_Cliente.Modello)
            {
                // Bentel, Combivox and Age share one layout: captions are cleared from index 2
                // onwards and _ABILITAZIONE is 30 wide.
                case (int)VariabiliProgetto.Modello.Bentel:
                    // Indexes 2 through 10 inclusive are cleared, which is nine headers. Band 0
                    // must therefore have at least eleven columns, and which headers go blank
                    // depends on the column order rather than on keys.
                    for (i = 2; i < 11; i++)
                        this.ultraGrid1.DisplayLayout.Bands[0].Columns[i].Header.Caption = "";

                    // Widths here are fixed, not computed. The twelve keyed columns in this case
                    // add up to 30 + 100 + 5×20 + 20 + 20 + 90 + 20 + 20 = 400.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_ABILITAZIONE"].Width = 30;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Width = 100;
                    // The five _A columns get the same narrow width as the other flag-like
                    // columns, which suits headerless columns once their captions are gone.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A1"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A2"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A3"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A4"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A5"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_RONDA"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_SERVIZIO"].Width = 20;
                    // _TIMERS is the only column besides _DESCRIZIONE that gets a wide setting, at
                    // 90.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMERS"].Width = 90;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_NO_DIS"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_VIA_RADIO"].Width = 20;
                    // Each case ends with break, so only one layout is applied per call.
                    break;

                // Same steps and values as the Bentel case; changing one of these three layouts
                // means editing each case separately to keep them in step.
                case (int)VariabiliProgetto.Modello.Combivox:
                    for (i = 2; i < 11; i++)
                        this.ultraGrid1.DisplayLayout.Bands[0].Columns[i].Header.Caption = "";

                    ultraGrid1.DisplayLayout.Bands[0].Columns["_ABILITAZIONE"].Width = 30;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Width = 100;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A1"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A2"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A3"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A4"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A5"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_RONDA"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_SERVIZIO"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMERS"].Width = 90;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_NO_DIS"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_VIA_RADIO"].Width = 20;
                    break;

                // Age uses the same caption range and widths as Bentel and Combivox.
                case (int)VariabiliProgetto.Modello.Age:
                    for (i = 2; i < 11; i++)
                        this.ultraGrid1.DisplayLayout.Bands[0].Columns[i].Header.Caption = "";

                    ultraGrid1.DisplayLayout.Bands[0].Columns["_ABILITAZIONE"].Width = 30;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Width = 100;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A1"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A2"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A3"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A4"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A5"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_RONDA"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_SERVIZIO"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMERS"].Width = 90;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_NO_DIS"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_VIA_RADIO"].Width = 20;
                    break;

                // Aritech, Lince and Polare form the second layout: captions are cleared from
                // index 3 and _ABILITAZIONE drops to 20, so the keyed widths add up to 390 instead
                // of 400.
                case (int)VariabiliProgetto.Modello.Aritech:
                    // Starting at 3 clears eight headers, indexes 3 to 10, and leaves the caption
                    // at index 2 visible, unlike the first three models.
                    for (i = 3; i < 11; i++)
                        this.ultraGrid1.DisplayLayout.Bands[0].Columns[i].Header.Caption = "";

                    // This 20 is the only width that differs from the first layout; every other
                    // keyed width matches it.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_ABILITAZIONE"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Width = 100;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A1"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A2"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A3"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A4"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A5"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_RONDA"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_SERVIZIO"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMERS"].Width = 90;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_NO_DIS"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_VIA_RADIO"].Width = 20;
                    break;

                // Lince repeats the Aritech layout exactly.
                case (int)VariabiliProgetto.Modello.Lince:
                    for (i = 3; i < 11; i++)
                        this.ultraGrid1.DisplayLayout.Bands[0].Columns[i].Header.Caption = "";

                    ultraGrid1.DisplayLayout.Bands[0].Columns["_ABILITAZIONE"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Width = 100;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A1"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A2"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A3"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A4"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A5"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_RONDA"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_SERVIZIO"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMERS"].Width = 90;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_NO_DIS"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_VIA_RADIO"].Width = 20;
                    break;

                // Polare repeats the Aritech layout exactly; a new model added to the enum gets no
                // layout until a case is added here.
                case (int)VariabiliProgetto.Modello.Polare:
                    for (i = 3; i < 11; i++)
                        this.ultraGrid1.DisplayLayout.Bands[0].Columns[i].Header.Caption = "";

                    ultraGrid1.DisplayLayout.Bands[0].Columns["_ABILITAZIONE"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Width = 100;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A1"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A2"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A3"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A4"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A5"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_RONDA"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_SERVIZIO"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMERS"].Width = 90;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_NO_DIS"].Width = 20;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_VIA_RADIO"].Width = 20;
                    // After the last case, an unmatched model simply falls out of the switch with
                    // no default branch.
                    break;
            }
        }
    }
}
