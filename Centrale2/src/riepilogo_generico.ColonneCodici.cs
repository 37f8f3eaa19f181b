/*
 * Sets up the layout of the form's ultraGrid1 and builds the dropdown value lists used in its
 * cells. RidimensionaColonneCodici reads _Cliente.Modello and, for models 0 through 5, clears most
 * header captions in band 0 and gives its columns fixed widths. The Get* methods each build a new
 * Infragistics ValueList that pairs integer cell values with display text. That text comes either
 * from the shared string table, looked up through StringheFunct.CercaStringa with
 * _datiglob.StringheGlobali, or from the description arrays in _ram.Descrizioni. The resizing
 * method looks columns up both by position and by key, so it relies on band 0 already holding all
 * of these columns when it runs.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using myLib;
using Infragistics.Win;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinTabControl;
using globaldef;

namespace Centrale2
{
    public partial class riepilogo_generico : System.Windows.Forms.Form
    {
        /// <summary>
        /// Applies a fixed header-and-width layout to band 0 of ultraGrid1. Every handled model
        /// value runs the same statements, so the result does not depend on which of 0 to 5 is set.
        /// It assigns fixed values rather than adding to the current ones, so calling it again
        /// gives the same layout.
        /// </summary>
        private void RidimensionaColonneCodici()
        {
            // Only Modello values 0, 1, 2, 3, 4 and 5 have a case and there is no default. Any
            // other value leaves the grid's captions and widths exactly as they were. The case
            // labels appear in the order 0, 1, 4, 2, 3, 5, but all bodies are identical, so this
            // order has no effect.
            switch (_Cliente.Modello)
            {
                // Model 0: clears the positional captions, then sets the widths by key. The five
                // cases below repeat these same steps.
                case 0:
                    // Positions 2 to 20 inclusive are 19 columns. Skipping position 10 leaves 18
                    // captions set to the empty string. Columns 0 and 1, and any column from 21
                    // on, keep their captions.
                    for (int NumColumn = 2; NumColumn < 21;NumColumn++)
                    {
                        // Position 10 is the only column in the 2 to 20 range whose caption is
                        // kept. Because this is a positional index, adding or reordering columns
                        // in the grid's data source changes which column is spared.
                        if (NumColumn != 10)
                            this.ultraGrid1.DisplayLayout.Bands[0].Columns[NumColumn].Header.Caption = "";
                    }
                    // Widths are set by column key, so they do not depend on column order. _NUMERO
                    // gets 35, _DESCRIZIONE 90 and _TIMER 60. The 18 keys from _A1 to
                    // _RICH_STRAORD each get 20. Summed, these columns take 35 + 90 + 60 + 18 × 20
                    // = 545 units.
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_NUMERO"].Width = 35;  
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Width = 90;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMER"].Width = 60;
                    // The five _A columns and the flag and menu keys that follow all share the
                    // narrow width of 20.
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_A1"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_A2"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_A3"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_A4"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_A5"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_UTENTE_PRIMARIO"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_FILTRO_SU_AREE"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_RONDA"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_GEST_ALLARMI"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_INSERIMENTI"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_ATTIVAZIONI"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_VISUALIZZAZ"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_CONTR_USCITE"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_DATA_ORA"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_IMP_TAST"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_CAMBIO_PIN"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_RICH_TELEASS"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_RICH_STRAORD"].Width = 20;
                    // Each case ends with break, so only one layout block runs per call.
                    break;
                // Model 1 does the same as model 0: it clears the captions at positions 2 to 20
                // except 10, then sets the same widths.
                case 1:
                    for (int NumColumn = 2; NumColumn < 21;NumColumn++)
                    {
                        if (NumColumn != 10)
                            this.ultraGrid1.DisplayLayout.Bands[0].Columns[NumColumn].Header.Caption = "";
                    }
                    // Same widths as model 0: 35, 90 and 60, then 20 for every remaining key.
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_NUMERO"].Width = 35;  
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Width = 90;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMER"].Width = 60;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_A1"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_A2"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_A3"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_A4"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_A5"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_UTENTE_PRIMARIO"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_FILTRO_SU_AREE"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_RONDA"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_GEST_ALLARMI"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_INSERIMENTI"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_ATTIVAZIONI"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_VISUALIZZAZ"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_CONTR_USCITE"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_DATA_ORA"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_IMP_TAST"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_CAMBIO_PIN"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_RICH_TELEASS"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_RICH_STRAORD"].Width = 20;
                    break;
                // Model 4 repeats the model 0 steps without change.
                case 4:
                    for (int NumColumn = 2; NumColumn < 21;NumColumn++)
                    {
                        if (NumColumn != 10)
                            this.ultraGrid1.DisplayLayout.Bands[0].Columns[NumColumn].Header.Caption = "";
                    }
                    // Same keyed widths as the other models. Changing a width here does not change
                    // it for the other models.
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_NUMERO"].Width = 35;  
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Width = 90;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMER"].Width = 60;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_A1"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_A2"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_A3"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_A4"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_A5"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_UTENTE_PRIMARIO"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_FILTRO_SU_AREE"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_RONDA"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_GEST_ALLARMI"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_INSERIMENTI"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_ATTIVAZIONI"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_VISUALIZZAZ"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_CONTR_USCITE"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_DATA_ORA"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_IMP_TAST"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_CAMBIO_PIN"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_RICH_TELEASS"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_RICH_STRAORD"].Width = 20;
                    break;
                // Model 2 repeats the model 0 caption clearing and widths.
                case 2:
                    for (int NumColumn = 2; NumColumn < 21;NumColumn++)
                    {
                        if (NumColumn != 10)
                            this.ultraGrid1.DisplayLayout.Bands[0].Columns[NumColumn].Header.Caption = "";
                    }
                    // Same keyed widths: 35, 90, 60, then 20 each.
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_NUMERO"].Width = 35;  
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Width = 90;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMER"].Width = 60;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_A1"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_A2"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_A3"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_A4"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_A5"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_UTENTE_PRIMARIO"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_FILTRO_SU_AREE"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_RONDA"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_GEST_ALLARMI"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_INSERIMENTI"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_ATTIVAZIONI"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_VISUALIZZAZ"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_CONTR_USCITE"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_DATA_ORA"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_IMP_TAST"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_CAMBIO_PIN"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_RICH_TELEASS"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_RICH_STRAORD"].Width = 20;
                    break;
                // Model 3 repeats the model 0 steps.
                case 3:
                    for (int NumColumn = 2; NumColumn < 21;NumColumn++)
                    {
                        if (NumColumn != 10)
                            this.ultraGrid1.DisplayLayout.Bands[0].Columns[NumColumn].Header.Caption = "";
                    }
                    // Same keyed widths as every other handled model.
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_NUMERO"].Width = 35;  
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Width = 90;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMER"].Width = 60;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_A1"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_A2"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_A3"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_A4"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_A5"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_UTENTE_PRIMARIO"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_FILTRO_SU_AREE"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_RONDA"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_GEST_ALLARMI"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_INSERIMENTI"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_ATTIVAZIONI"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_VISUALIZZAZ"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_CONTR_USCITE"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_DATA_ORA"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_IMP_TAST"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_CAMBIO_PIN"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_RICH_TELEASS"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_RICH_STRAORD"].Width = 20;
                    break;
                // Model 5 is the last handled value and applies the same layout again.
                case 5:
                    for (int NumColumn = 2; NumColumn < 21;NumColumn++)
                    {
                        if (NumColumn != 10)
                            this.ultraGrid1.DisplayLayout.Bands[0].Columns[NumColumn].Header.Caption = "";
                    }
                    // Same keyed widths. Any value above 5 falls past this block and nothing is
                    // changed.
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_NUMERO"].Width = 35;  
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Width = 90;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMER"].Width = 60;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_A1"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_A2"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_A3"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_A4"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_A5"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_UTENTE_PRIMARIO"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_FILTRO_SU_AREE"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_RONDA"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_GEST_ALLARMI"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_INSERIMENTI"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_ATTIVAZIONI"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_VISUALIZZAZ"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_CONTR_USCITE"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_DATA_ORA"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_IMP_TAST"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_CAMBIO_PIN"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_RICH_TELEASS"].Width = 20;
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns["_RICH_STRAORD"].Width = 20;
                    // After this break control leaves the switch. No statements follow it in the
                    // method.
                    break;
            }
        }
        /// <summary>
        /// Builds a three-entry list whose data values 0, 1 and 2 map to the strings that
        /// CercaStringa returns for 9377 with indices 100, 101 and 102. The index is always the
        /// data value plus 100, so value 2 shows the text at index 102.
        /// </summary>
        private Infragistics.Win.ValueList GetMenu()
        {
            // A new ValueList is created on every call, so each caller gets its own instance.
            // Changes made to one list do not reach lists from earlier calls.
            Infragistics.Win.ValueList vl = new Infragistics.Win.ValueList();
            vl.ValueListItems.Add(0,StringheFunct.CercaStringa(9377,_datiglob.StringheGlobali,100,true));
            vl.ValueListItems.Add(1,StringheFunct.CercaStringa(9377,_datiglob.StringheGlobali,101,true));
            vl.ValueListItems.Add(2,StringheFunct.CercaStringa(9377,_datiglob.StringheGlobali,102,true));
            return vl;
        }
        /// <summary>
        /// Builds a list with one reserved entry plus one entry per macro slot. Data value 0 shows
        /// the text for 9038 at index 0. Data value k, for k from 1 up to MAX_NUM_MACRO, shows the
        /// description of macro slot k - 1. With MAX_NUM_MACRO = 4, the list holds values 0 to 4,
        /// and value 3 displays _ram.Descrizioni.macro[2].descrizione.
        /// </summary>
        private Infragistics.Win.ValueList GetMacro()
        {
            Infragistics.Win.ValueList vl = new Infragistics.Win.ValueList();
            // Value 0 is added first and is never used for a macro slot, so slot indices start at
            // data value 1.
            vl.ValueListItems.Add(0,StringheFunct.CercaStringa(9038,_datiglob.StringheGlobali,0,true));
            // The loop counter is a byte. Macro + 1 is computed as an int, so the stored data
            // value is an int.
            for (byte Macro = 0;Macro < general.MAX_NUM_MACRO;Macro++)
            {
                // The display text is read from _ram.Descrizioni each time the list is built. A
                // later change to a description only shows up in a list built after that change.
                vl.ValueListItems.Add(Macro + 1,_ram.Descrizioni.macro[Macro].descrizione);
            }
            return vl;
        }
        /// <summary>
        /// Builds a two-entry list. Data values 0 and 1 map to the strings for 9307 at indices 100
        /// and 101, since the loop passes 100 + Misura. A cell value of 1 therefore shows the text
        /// at index 101.
        /// </summary>
        private Infragistics.Win.ValueList GetUDMMISE()
        {
            Infragistics.Win.ValueList vl = new Infragistics.Win.ValueList();
            // The fixed bound of 2 sets the entry count. No other data value gets a display entry
            // from this list.
            for (byte Misura = 0;Misura < 2;Misura++)
            {
                vl.ValueListItems.Add(Misura,StringheFunct.CercaStringa(9307,_datiglob.StringheGlobali,100 + Misura,true));
            }
            return vl;
        }
        /// <summary>
        /// Follows the same scheme as GetMacro but over the timer slots. Value 0 is the 9038 index
        /// 0 string, and value k shows _ram.Descrizioni.timers[k - 1].descrizione. With
        /// MAX_NUM_TIMERS = 8 the list holds values 0 to 8.
        /// </summary>
        private Infragistics.Win.ValueList GetTimer()
        {
            Infragistics.Win.ValueList vl = new Infragistics.Win.ValueList();
            // Uses the same reserved string as GetMacro and GetModiins, so value 0 displays the
            // same text in all three lists.
            vl.ValueListItems.Add(0,StringheFunct.CercaStringa(9038,_datiglob.StringheGlobali,0,true));
            for (byte Timer = 0;Timer < general.MAX_NUM_TIMERS;Timer++)
            {
                // The slot index is shifted up by one, so timer slot 0 is stored as data value 1.
                // A cell holding 0 matches the reserved entry instead of a timer.
                vl.ValueListItems.Add(Timer + 1,_ram.Descrizioni.timers[Timer].descrizione);
            }
            return vl;
        }
        /// <summary>
        /// Follows the same scheme for the modins array. It adds MAX_NUM_MODI_INS + 1 entries,
        /// where value 0 is the reserved 9038 string and value k is the description of slot k - 1.
        /// </summary>
        private Infragistics.Win.ValueList GetModiins()
        {
            Infragistics.Win.ValueList vl = new Infragistics.Win.ValueList();
            // The reserved entry is added before the loop, which keeps value 0 distinct from every
            // slot-based value.
            vl.ValueListItems.Add(0,StringheFunct.CercaStringa(9038,_datiglob.StringheGlobali,0,true));
            for (byte Modins = 0;Modins < general.MAX_NUM_MODI_INS;Modins++)
            {
                // Each slot's description becomes the display text for data value Modins + 1. For
                // slot 0 that is value 1, and for the last slot it is MAX_NUM_MODI_INS.
                vl.ValueListItems.Add(Modins + 1,_ram.Descrizioni.modins[Modins].descrizione);
            }
            return vl;
        }
    } 
}
