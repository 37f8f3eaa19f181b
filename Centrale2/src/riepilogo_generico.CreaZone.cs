/*
 * Builds the zone summary grid of the riepilogo_generico form from the data held in _ram.
 * CreaRiepilogoZone first empties ultraDataSource1. It then selects a case by the panel model in
 * _Cliente.Modello, adds 22 data columns, and walks the physical terminal table to add one row per
 * terminal of type 0, 2 or 3, plus a second row for each terminal of type 3. Next it lays out
 * ultraGrid1 with three column groups, value lists, checkbox styles, captions and cell colours.
 * Rows are filled by position, so the order in which columns are created and the order of values
 * passed to Rows.Add must stay aligned. After the model-specific work it calls
 * RidimensionaColonneZone and installs a HeaderDrawZone draw filter built from the same _datiglob,
 * _ram and model values.
 */
using System.Windows.Forms;

using System.Drawing;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;

using myLib;

using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;





/////////////////////////////////////////////////////////////////////////////////
/// Report Generici
/////////////////////////////////////////////////////////////////////////////////
namespace Centrale2
{
    public partial class riepilogo_generico : System.Windows.Forms.Form
    {
        #region Tabella Zone
        /// <summary>
        /// Fills ultraDataSource1 and configures ultraGrid1 for the zone summary. Every recognised
        /// model value (0, 1, 2, 3, 4, 5) runs the same sequence: define columns, add rows, then
        /// group and style the grid. A model value outside that set matches no case label, so no
        /// columns, rows, groups or styles are added, but the column resizing and draw-filter
        /// assignment after the switch still run. The cell values are read from _ram at the moment
        /// the rows are added.
        /// </summary>
        private void CreaRiepilogoZone()
        {
            // Holds the logical terminal number read from VettoreTerminaliFisici for the current
            // physical slot. Inside the loop it is the subscript into Terminali, Zone and
            // Descrizioni.logici, and it is also written into the hidden _ID column of the row.
            int index = 0;

            // Carries the bit-7 flag of the zone sensitivity byte, as 0 or 1, into the _UDM_TEMPO
            // cell. It is set back to 0 before every row is built, so a flag from one zone cannot
            // pass into the next row.
            byte sens = 0;
            // Typed object because it receives either a number (0 or 1, taken from bit 7 of the
            // duration byte) or the placeholder string "-", depending on the TapparellaInerziale
            // result. It ends up in the _UDM_DURATA_SENS cell. It is declared once for the whole
            // method, not once per row.
            object durata = 0;



            // Removes the rows from any earlier fill before new rows are added. The band key is
            // then set to "RIGHE" before any model-specific column is defined.
            ultraDataSource1.Rows.Clear();

            /// Master
            ultraDataSource1.Band.Key = "RIGHE";


            // Chooses the grid build by panel model. Model 1 falls through to the model 4 label,
            // so those two share one body. The bodies for 0, 1/4, 2, 3 and 5 contain the same
            // statements, so any change to columns, row filling or styling has to be repeated in
            // all five bodies to keep the models consistent.
            switch (this._Cliente.Modello)
            {
                // Model 0. The order here is the one every case keeps. Columns come first, because
                // Rows.Add assigns its values by position to columns that already exist. Rows come
                // next. Grid grouping and styling come last, and they look up the grid columns by
                // the same keys defined here.
                case 0:

                    // The creation order sets the positional mapping used by Rows.Add: 22 columns,
                    // from _DESCRIZIONE at position 0 to _ID at position 21. Inserting, removing
                    // or moving a column here without the same change in both Rows.Add calls of
                    // this case shifts every later value into the wrong cell.
                    ultraDataSource1.Band.Columns.Add("_DESCRIZIONE");
                    // Eight columns are marked ReadOnly: _DESCFISICO, _BILANCIAMENTO, _TAPP_IN,
                    // _DURATA_SENS, _UDM_DURATA_SENS, _TEMPO, _UDM_TEMPO and _IMPULSI. These are
                    // exactly the eight that later get a LightSteelBlue background, so the shading
                    // marks cells the user cannot edit. Keep the two lists in step.
                    ultraDataSource1.Band.Columns.Add("_DESCFISICO").ReadOnly = DefaultableBoolean.True;
                    ultraDataSource1.Band.Columns.Add("_TIPO");
                    ultraDataSource1.Band.Columns.Add("_BILANCIAMENTO").ReadOnly = DefaultableBoolean.True;
                    // Stays editable and receives the zone's cicli value unchanged, both for the
                    // main row and for the second row of a type 3 terminal.
                    ultraDataSource1.Band.Columns.Add("_CICLI_ALL");
                    ultraDataSource1.Band.Columns.Add("_TAPP_IN").ReadOnly = DefaultableBoolean.True;
                    ultraDataSource1.Band.Columns.Add("_DURATA_SENS").ReadOnly = DefaultableBoolean.True;
                    ultraDataSource1.Band.Columns.Add("_UDM_DURATA_SENS").ReadOnly = DefaultableBoolean.True;
                    ultraDataSource1.Band.Columns.Add("_TEMPO").ReadOnly = DefaultableBoolean.True;
                    ultraDataSource1.Band.Columns.Add("_UDM_TEMPO").ReadOnly = DefaultableBoolean.True;
                    ultraDataSource1.Band.Columns.Add("_IMPULSI").ReadOnly = DefaultableBoolean.True;
                    // _AREA1 to _AREA5 receive the IsBitSet16 tests on bits 0 to 4 of the zone's
                    // Aree value, one column per bit in ascending order. Bits above 4 are not
                    // shown by this grid.
                    ultraDataSource1.Band.Columns.Add("_AREA1");
                    ultraDataSource1.Band.Columns.Add("_AREA2");
                    ultraDataSource1.Band.Columns.Add("_AREA3");
                    ultraDataSource1.Band.Columns.Add("_AREA4");
                    ultraDataSource1.Band.Columns.Add("_AREA5");
                    // _INTERNA, _AUTOESC, _NON_ESC, _CAMPANELLO and _TEST receive, in that order,
                    // the IsBitSet tests on bits 0 to 4 of the zone's opzioni value.
                    ultraDataSource1.Band.Columns.Add("_INTERNA");
                    ultraDataSource1.Band.Columns.Add("_AUTOESC");
                    ultraDataSource1.Band.Columns.Add("_NON_ESC");
                    ultraDataSource1.Band.Columns.Add("_CAMPANELLO");
                    ultraDataSource1.Band.Columns.Add("_TEST");
                    // Last column. It receives the array index of the Zone entry the row was built
                    // from. It is hidden later, so the index goes with each row without being
                    // displayed.
                    ultraDataSource1.Band.Columns.Add("_ID");

                    // Reset before the scan. Inside the loop it is overwritten from
                    // VettoreTerminaliFisici before any read, so this initial 0 is never used as a
                    // subscript.
                    index = 0;
                    // Scans physical slots 0 to MAX_NUM_TERMINALI_FISICI - 1, so rows appear in
                    // physical-slot order, not logical order. Example: for a table beginning 255,
                    // 7, 255, 2, the first row describes logical terminal 7 (slot 1) and the next
                    // describes logical terminal 2 (slot 3).
                    for (int i = 0; i < general.MAX_NUM_TERMINALI_FISICI; i++)
                    {
                        // The value 255 marks a physical slot with no logical terminal. Such slots
                        // are skipped and produce no row.
                        if (_ram.VettoreTerminaliFisici[i] != 255)
                        {
                            // The slot value is the logical terminal number. The physical index i
                            // is still used for Descrizioni.fisici, so each row pairs the logical
                            // description with the description of the physical slot that hosts it.
                            index = _ram.VettoreTerminaliFisici[i];
                            // Only terminal types 0, 2 and 3 produce rows. Any other tipo_term
                            // value, for example 1, is left out of this summary even though its
                            // slot is in use.
                            if (_ram.Terminali[index].tipo_term == 0 || _ram.Terminali[index].tipo_term == 2 || _ram.Terminali[index].tipo_term == 3)
                            {
                                // The three value cells start as the string "-" and are replaced
                                // only inside the branch chosen by TapparellaInerziale. A result
                                // other than 0, 1 or 2 leaves all three as "-". They are typed
                                // object because a cell can hold either a number or the dash.
                                object strDurataZone = "-";
                                object strSensZone = "-";
                                object strImpulsiZone = "-";
                                ////////////////////////////
                                /// imposta parametri DURATA e SENSIBILITA
                                if (TapparellaInerziale(_ram.Terminali[index].livelli_1) == 0)
                                {
                                    // Branch for TapparellaInerziale result 0. Only the low seven
                                    // bits of the duration byte go to the value cell. Example:
                                    // durata 0x85 (133) gives 133 & 0x7f = 5 here, and because bit
                                    // 7 (0x80) is set, durata below becomes 1.
                                    strDurataZone = _ram.Zone[index].durata & 0x7f;
                                    // Sensitivity gets the same 7-bit mask. Example: sensibilita
                                    // 0xB2 (178) shows as 178 & 0x7f = 50. Its bit 7 is reported
                                    // separately through sens.
                                    strSensZone = _ram.Zone[index].sensibilita & 0x7f;
                                    // The impulse count is copied without masking.
                                    strImpulsiZone = _ram.Zone[index].impulsi;
                                    // Starts at 0 and becomes 1 only when bit 7 of the duration
                                    // byte is set. Example: durata 0x1E (30) has bit 7 clear, so
                                    // the value cell shows 30 and this flag stays 0.
                                    durata = 0;
                                    if (general.IsBitSet(_ram.Zone[index].durata, 7))
                                        durata = 1;
                                }
                                // Branch for result 1. Duration is not shown: strDurataZone keeps
                                // "-" and the duration flag cell also gets "-". Sensitivity and
                                // impulses are filled exactly as in branch 0.
                                if (TapparellaInerziale(_ram.Terminali[index].livelli_1) == 1)
                                {
                                    // Same 7-bit mask as branch 0. Example: 0x64 (100) stays 100
                                    // because its bit 7 is clear.
                                    strSensZone = _ram.Zone[index].sensibilita & 0x7f;
                                    strImpulsiZone = _ram.Zone[index].impulsi;
                                    // Replaces any number an earlier row left in durata, which is
                                    // needed because the variable lives outside the loop.
                                    durata = "-";
                                }
                                // Branch for result 2. The whole duration byte is shown, bit 7
                                // included, and no flag is split off. Example: durata 0x85 shows
                                // as 133 here, where branch 0 would show 5 with flag 1.
                                if (TapparellaInerziale(_ram.Terminali[index].livelli_1) == 2)
                                {
                                    // No 0x7f mask on this line, unlike the sensitivity line after
                                    // it.
                                    strDurataZone = _ram.Zone[index].durata;
                                    strSensZone = _ram.Zone[index].sensibilita & 0x7f;
                                    strImpulsiZone = _ram.Zone[index].impulsi;
                                    durata = "-";
                                }

                                // Computed for every row, whichever branch ran. The _UDM_TEMPO
                                // cell therefore holds 0 or 1 even when the sensitivity value cell
                                // kept "-".
                                sens = 0;
                                if (general.IsBitSet(_ram.Zone[index].sensibilita, 7))
                                    sens = 1;



                                // Main row for the terminal. Values bind by position to the 22
                                // columns, which gives these pairings: strDurataZone goes to
                                // _DURATA_SENS, durata to _UDM_DURATA_SENS, strSensZone to _TEMPO,
                                // sens to _UDM_TEMPO, and strImpulsiZone to _IMPULSI.
                                // TapparellaInerziale is called again for the _TAPP_IN cell with
                                // the same argument that chose the branch.
                                ultraDataSource1.Rows.Add(_ram.Descrizioni.logici[index].descrizione,                //Terminale Logico
                                                        _ram.Descrizioni.fisici[i].descrizione,                       //Terminale Fisico
                                                        _ram.Zone[index].tipo_zona,                                 //Tipo Zona
                                                        _ram.Terminali[index].bilanciamento,                          //Bilanciamento
                                                        _ram.Zone[index].cicli,                                     //Cicli
                                                        TapparellaInerziale(_ram.Terminali[index].livelli_1),         //Tapparella
                                                        strDurataZone,                                  //Durata
                                                        durata,                                            // tempo
                                                        strSensZone,                                  //Sensibilità
                                                        sens,                                              //Sensibilità: 0-50 100-150
                                                        strImpulsiZone,                                  //Impulsi
                                                        myLib.general.IsBitSet16(_ram.Zone[index].Aree, 0),       //Area 1
                                                        myLib.general.IsBitSet16(_ram.Zone[index].Aree, 1),       //Area 2
                                                        myLib.general.IsBitSet16(_ram.Zone[index].Aree, 2),       //Area 3
                                                        myLib.general.IsBitSet16(_ram.Zone[index].Aree, 3),       //Area 4
                                                        myLib.general.IsBitSet16(_ram.Zone[index].Aree, 4),       //Area 5
                                                        myLib.general.IsBitSet(_ram.Zone[index].opzioni, 0),   //Interna
                                                        myLib.general.IsBitSet(_ram.Zone[index].opzioni, 1),   //Autoesclus.
                                                        myLib.general.IsBitSet(_ram.Zone[index].opzioni, 2),   //Non intrudente
                                                        myLib.general.IsBitSet(_ram.Zone[index].opzioni, 3),   //Campanello
                                                        myLib.general.IsBitSet(_ram.Zone[index].opzioni, 4),   //Test
                                                        index);   //ID

                                /// Se ho appena aggiunto una riga, e se è un tipoterm 3, allora mi aggiungo anche la riga delle zone domotiche
                                if (_ram.Terminali[index].tipo_term == 3)
                                {
                                    // Second row for a type 3 terminal, added right after its main
                                    // row so the two stay adjacent. It reads the zone and the
                                    // logical description at index + MAX_NUM_TERMINALI_LOGICI, so
                                    // Zone and Descrizioni.logici must have entries beyond that
                                    // offset. The physical description gets a trailing "D", so X
                                    // becomes XD. The balancing, shutter, duration, sensitivity
                                    // and impulse cells are "-". _ID stores the offset index, so
                                    // this row refers to the upper entry, not to index itself.
                                    ultraDataSource1.Rows.Add(
                                                            _ram.Descrizioni.logici[index + general.MAX_NUM_TERMINALI_LOGICI].descrizione,                //Terminale Logico
                                                            _ram.Descrizioni.fisici[i].descrizione + "D",                       //Terminale Fisico
                                                            _ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].tipo_zona,                                 //Tipo Zona
                                                            "-",                          //Bilanciamento
                                                            _ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].cicli,                                     //Cicli
                                                            "-",         //Tapparella
                                                            "-",                                  //Durata
                                                            "-",                                  // tempo
                                                            "-",                                  //Sensibilità
                                                            "-",                                  //Sensibilità: 0-50 100-150
                                                            "-",                                  //Impulsi
                                                            myLib.general.IsBitSet16(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].Aree, 0),       //Area 1
                                                            myLib.general.IsBitSet16(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].Aree, 1),       //Area 2
                                                            myLib.general.IsBitSet16(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].Aree, 2),       //Area 3
                                                            myLib.general.IsBitSet16(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].Aree, 3),       //Area 4
                                                            myLib.general.IsBitSet16(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].Aree, 4),       //Area 5
                                                            myLib.general.IsBitSet(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 0),   //Interna
                                                            myLib.general.IsBitSet(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 1),   //Autoesclus.
                                                            myLib.general.IsBitSet(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 2),   //Non intrudente
                                                            myLib.general.IsBitSet(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 3),   //Campanello
                                                            myLib.general.IsBitSet(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 4),  //Test
                                                            index + general.MAX_NUM_TERMINALI_LOGICI);   //ID
                                }
                            }
                        }
                    }



                    /// Layout Riepilogo
                    ultraGrid1.DisplayLayout.Bands[0].ColHeaderLines = 10;


                    // First band of the grid. Its columns are looked up by the keys defined in
                    // ultraDataSource1, and the three groups below are created on it. Just before
                    // this, the header height was set to ten text lines.
                    UltraGridBand band = ultraGrid1.DisplayLayout.Bands[0];

                    // Group "ini" has an empty caption and gathers the eleven columns from
                    // _DESCRIZIONE to _IMPULSI, in the order they were created.
                    UltraGridGroup groupini = band.Groups.Add("ini", "");
                    groupini.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"]);
                    groupini.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCFISICO"]);
                    groupini.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_TIPO"]);
                    groupini.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_BILANCIAMENTO"]);
                    groupini.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_CICLI_ALL"]);
                    groupini.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_TAPP_IN"]);
                    groupini.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_DURATA_SENS"]);
                    groupini.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_DURATA_SENS"]);
                    groupini.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_TEMPO"]);
                    groupini.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_TEMPO"]);
                    groupini.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_IMPULSI"]);


                    // Group "aree" holds the five area checkbox columns. Its caption comes from
                    // the global string table through CercaStringa, so it shows whatever text
                    // _datiglob.StringheGlobali holds for that entry.
                    UltraGridGroup grouparee = band.Groups.Add("aree", myLib.StringheFunct.CercaStringa(9001, _datiglob.StringheGlobali, 101));
                    grouparee.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA1"]);
                    grouparee.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA2"]);
                    grouparee.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA3"]);
                    grouparee.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA4"]);
                    grouparee.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA5"]);


                    // Group "opzioni" holds the five option checkbox columns. _ID is placed in
                    // none of the three groups and is hidden further down.
                    UltraGridGroup groupopzioni = band.Groups.Add("opzioni", myLib.StringheFunct.CercaStringa(9045, _datiglob.StringheGlobali));
                    groupopzioni.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_INTERNA"]);
                    groupopzioni.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_AUTOESC"]);
                    groupopzioni.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_NON_ESC"]);
                    groupopzioni.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_CAMPANELLO"]);
                    groupopzioni.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_TEST"]);




                    /// imposta stile della tabella

                    ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_TEMPO"].ValueList = GetUDMMISE();
                    // The flag cells _UDM_TEMPO and _UDM_DURATA_SENS are displayed through the
                    // value lists from GetUDMMISE and GetUDMDurataZonaGenerica, so the stored 0, 1
                    // or "-" appears as that list's entry where one matches.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_DURATA_SENS"].ValueList = GetUDMDurataZonaGenerica();

                    // _TIPO is editable and restricted to a drop-down list built by GetTipoZona,
                    // so the stored tipo_zona number appears as the matching list entry.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TIPO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TIPO"].ValueList = GetTipoZona();
                    // _BILANCIAMENTO also gets a drop-down style and a list from GetBilanciamento,
                    // but its data-source column is read-only, so here the list serves to show the
                    // stored bilanciamento value as text.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_BILANCIAMENTO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_BILANCIAMENTO"].ValueList = GetBilanciamento();

                    // _TAPP_IN shows the TapparellaInerziale result through the list from
                    // GetTappIn. Like _BILANCIAMENTO, it is read-only in the data source.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TAPP_IN"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TAPP_IN"].ValueList = GetTappIn();

                    // Checkbox style displays the IsBitSet16 results of the area columns as ticks.
                    // These columns were not marked read-only.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA1"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA2"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA3"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA4"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA5"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;

                    // Option columns are styled the same way, one checkbox per opzioni bit.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_INTERNA"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_AUTOESC"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_NON_ESC"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_CAMPANELLO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TEST"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;

                    /// imposta caption

                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Header.Caption = myLib.StringheFunct.CercaStringa(9086, _datiglob.StringheGlobali);
                    // Header captions are set for five columns only (_DESCRIZIONE, _DESCFISICO,
                    // _TIPO, _BILANCIAMENTO and _TAPP_IN), each from the global string table.
                    // _TIPO and _TAPP_IN both use entry 9303 and differ only in the third argument
                    // passed to CercaStringa.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCFISICO"].Header.Caption = myLib.StringheFunct.CercaStringa(9409, _datiglob.StringheGlobali);
                    // Same string entry as the _TAPP_IN caption below, with a different third
                    // argument.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TIPO"].Header.Caption = myLib.StringheFunct.CercaStringa(9303, _datiglob.StringheGlobali, 111);
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_BILANCIAMENTO"].Header.Caption = myLib.StringheFunct.CercaStringa(9072, _datiglob.StringheGlobali);
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TAPP_IN"].Header.Caption = myLib.StringheFunct.CercaStringa(9303, _datiglob.StringheGlobali, 101);


                    // Hides the index column. The value stays in every row, and only its display
                    // is suppressed.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_ID"].Hidden = true;



                    // Shades the eight read-only columns so they stand apart from the editable
                    // ones.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_BILANCIAMENTO"].CellAppearance.BackColor = Color.LightSteelBlue;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCFISICO"].CellAppearance.BackColor = Color.LightSteelBlue;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TAPP_IN"].CellAppearance.BackColor = Color.LightSteelBlue;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DURATA_SENS"].CellAppearance.BackColor = Color.LightSteelBlue;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_DURATA_SENS"].CellAppearance.BackColor = Color.LightSteelBlue;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TEMPO"].CellAppearance.BackColor = Color.LightSteelBlue;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_TEMPO"].CellAppearance.BackColor = Color.LightSteelBlue;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_IMPULSI"].CellAppearance.BackColor = Color.LightSteelBlue;



                    // Limits the length of text the user can enter as the logical description to
                    // 16 characters.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].MaxLength = 16;


                    // Ends model 0. The resizing call and the draw-filter assignment after the
                    // switch still run.
                    break;


                // Model 1 has no statements of its own and falls through to the model 4 label, so
                // both models build the same grid.
                case 1:

                // Shared body for models 1 and 4. It repeats the model 0 sequence: columns, then
                // rows, then layout.
                case 4:

                    // Same 22 columns in the same order as model 0. The Rows.Add calls of this
                    // body rely on this order, position by position.
                    ultraDataSource1.Band.Columns.Add("_DESCRIZIONE");
                    // The read-only set matches the later LightSteelBlue set, just as in model 0.
                    ultraDataSource1.Band.Columns.Add("_DESCFISICO").ReadOnly = DefaultableBoolean.True;
                    ultraDataSource1.Band.Columns.Add("_TIPO");
                    ultraDataSource1.Band.Columns.Add("_BILANCIAMENTO").ReadOnly = DefaultableBoolean.True;
                    ultraDataSource1.Band.Columns.Add("_CICLI_ALL");
                    ultraDataSource1.Band.Columns.Add("_TAPP_IN").ReadOnly = DefaultableBoolean.True;
                    ultraDataSource1.Band.Columns.Add("_DURATA_SENS").ReadOnly = DefaultableBoolean.True;
                    ultraDataSource1.Band.Columns.Add("_UDM_DURATA_SENS").ReadOnly = DefaultableBoolean.True;
                    ultraDataSource1.Band.Columns.Add("_TEMPO").ReadOnly = DefaultableBoolean.True;
                    ultraDataSource1.Band.Columns.Add("_UDM_TEMPO").ReadOnly = DefaultableBoolean.True;
                    ultraDataSource1.Band.Columns.Add("_IMPULSI").ReadOnly = DefaultableBoolean.True;
                    ultraDataSource1.Band.Columns.Add("_AREA1");
                    ultraDataSource1.Band.Columns.Add("_AREA2");
                    ultraDataSource1.Band.Columns.Add("_AREA3");
                    ultraDataSource1.Band.Columns.Add("_AREA4");
                    ultraDataSource1.Band.Columns.Add("_AREA5");
                    ultraDataSource1.Band.Columns.Add("_INTERNA");
                    ultraDataSource1.Band.Columns.Add("_AUTOESC");
                    ultraDataSource1.Band.Columns.Add("_NON_ESC");
                    ultraDataSource1.Band.Columns.Add("_CAMPANELLO");
                    ultraDataSource1.Band.Columns.Add("_TEST");
                    ultraDataSource1.Band.Columns.Add("_ID");

                    // Overwritten from VettoreTerminaliFisici before each use, so the 0 is never
                    // read as a subscript.
                    index = 0;
                    // Walks every physical slot. The number of rows can exceed the number of used
                    // slots, because each type 3 terminal adds two rows.
                    for (int i = 0; i < general.MAX_NUM_TERMINALI_FISICI; i++)
                    {
                        // Unused slots (value 255) yield no row.
                        if (_ram.VettoreTerminaliFisici[i] != 255)
                        {
                            // Logical number taken from the slot. It indexes Terminali, Zone and
                            // Descrizioni.logici, while i still indexes Descrizioni.fisici.
                            index = _ram.VettoreTerminaliFisici[i];
                            // Type filter: only 0, 2 and 3 get rows here.
                            if (_ram.Terminali[index].tipo_term == 0 || _ram.Terminali[index].tipo_term == 2 || _ram.Terminali[index].tipo_term == 3)
                            {
                                // Dash placeholders, kept when TapparellaInerziale returns none of
                                // 0, 1 or 2.
                                object strDurataZone = "-";
                                object strSensZone = "-";
                                object strImpulsiZone = "-";
                                ////////////////////////////
                                /// imposta parametri DURATA e SENSIBILITA
                                if (TapparellaInerziale(_ram.Terminali[index].livelli_1) == 0)
                                {
                                    // Branch 0 with a different example: durata 0xFF (255) gives
                                    // 255 & 0x7f = 127 in the value cell, and bit 7 set gives a
                                    // flag of 1. With durata 0x00 both the value and the flag are
                                    // 0.
                                    strDurataZone = _ram.Zone[index].durata & 0x7f;
                                    // Example: sensibilita 0x96 (150) shows as 150 & 0x7f = 22,
                                    // with the flag in sens set to 1 because bit 7 is set.
                                    strSensZone = _ram.Zone[index].sensibilita & 0x7f;
                                    strImpulsiZone = _ram.Zone[index].impulsi;
                                    // Duration flag default for this row. It is set to 1 only by
                                    // the bit-7 test that follows.
                                    durata = 0;
                                    // Bit 7 is the 0x80 position of the duration byte, the one bit
                                    // removed by the mask above.
                                    if (general.IsBitSet(_ram.Zone[index].durata, 7))
                                        durata = 1;
                                }
                                // Branch 1: the duration value and its flag are both shown as "-".
                                if (TapparellaInerziale(_ram.Terminali[index].livelli_1) == 1)
                                {
                                    // Masked sensitivity, the same as in branch 0.
                                    strSensZone = _ram.Zone[index].sensibilita & 0x7f;
                                    strImpulsiZone = _ram.Zone[index].impulsi;
                                    // Replaces the flag number a previous row may have left in
                                    // durata.
                                    durata = "-";
                                }
                                // Branch 2: full duration byte, with no flag. Example: durata 0xFF
                                // shows as 255 here, against 127 with flag 1 in branch 0.
                                if (TapparellaInerziale(_ram.Terminali[index].livelli_1) == 2)
                                {
                                    // Unmasked copy, so values from 128 upward appear as they are.
                                    strDurataZone = _ram.Zone[index].durata;
                                    // Sensitivity is still masked in this branch, unlike duration.
                                    strSensZone = _ram.Zone[index].sensibilita & 0x7f;
                                    strImpulsiZone = _ram.Zone[index].impulsi;
                                    // The flag cell shows "-" because no bit was split off the
                                    // duration.
                                    durata = "-";
                                }

                                // Sensitivity flag, reset for every row and computed whatever the
                                // branch.
                                sens = 0;
                                // Example: sensibilita 0x32 (50) has bit 7 clear, so sens stays 0
                                // while the value cell shows 50.
                                if (general.IsBitSet(_ram.Zone[index].sensibilita, 7))
                                    sens = 1;



                                // Main row. Positional pairing as in model 0: duration value,
                                // duration flag, sensitivity value, sensitivity flag, impulses,
                                // then five area bits, five option bits and the index.
                                ultraDataSource1.Rows.Add(_ram.Descrizioni.logici[index].descrizione,                //Terminale Logico
                                                        _ram.Descrizioni.fisici[i].descrizione,                       //Terminale Fisico
                                                        _ram.Zone[index].tipo_zona,                                 //Tipo Zona
                                                        _ram.Terminali[index].bilanciamento,                          //Bilanciamento
                                                        _ram.Zone[index].cicli,                                     //Cicli
                                                        TapparellaInerziale(_ram.Terminali[index].livelli_1),         //Tapparella
                                                        strDurataZone,                                  //Durata
                                                        durata,                                            // tempo
                                                        strSensZone,                                  //Sensibilità
                                                        sens,                                              //Sensibilità: 0-50 100-150
                                                        strImpulsiZone,                                  //Impulsi
                                                        myLib.general.IsBitSet16(_ram.Zone[index].Aree, 0),       //Area 1
                                                        myLib.general.IsBitSet16(_ram.Zone[index].Aree, 1),       //Area 2
                                                        myLib.general.IsBitSet16(_ram.Zone[index].Aree, 2),       //Area 3
                                                        myLib.general.IsBitSet16(_ram.Zone[index].Aree, 3),       //Area 4
                                                        myLib.general.IsBitSet16(_ram.Zone[index].Aree, 4),       //Area 5
                                                        myLib.general.IsBitSet(_ram.Zone[index].opzioni, 0),   //Interna
                                                        myLib.general.IsBitSet(_ram.Zone[index].opzioni, 1),   //Autoesclus.
                                                        myLib.general.IsBitSet(_ram.Zone[index].opzioni, 2),   //Non intrudente
                                                        myLib.general.IsBitSet(_ram.Zone[index].opzioni, 3),   //Campanello
                                                        myLib.general.IsBitSet(_ram.Zone[index].opzioni, 4),   //Test
                                                        index);   //ID

                                /// Se ho appena aggiunto una riga, e se è un tipoterm 3, allora mi aggiungo anche la riga delle zone domotiche
                                if (_ram.Terminali[index].tipo_term == 3)
                                {
                                    // Second row for a type 3 terminal. Zone data and the logical
                                    // description come from index + MAX_NUM_TERMINALI_LOGICI, the
                                    // physical description gets "D" appended, the parameter cells
                                    // are "-", and _ID holds the offset index.
                                    ultraDataSource1.Rows.Add(
                                                            _ram.Descrizioni.logici[index + general.MAX_NUM_TERMINALI_LOGICI].descrizione,                //Terminale Logico
                                                            _ram.Descrizioni.fisici[i].descrizione + "D",                       //Terminale Fisico
                                                            _ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].tipo_zona,                                 //Tipo Zona
                                                            "-",                          //Bilanciamento
                                                            _ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].cicli,                                     //Cicli
                                                            "-",         //Tapparella
                                                            "-",                                  //Durata
                                                            "-",                                  // tempo
                                                            "-",                                  //Sensibilità
                                                            "-",                                  //Sensibilità: 0-50 100-150
                                                            "-",                                  //Impulsi
                                                            myLib.general.IsBitSet16(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].Aree, 0),       //Area 1
                                                            myLib.general.IsBitSet16(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].Aree, 1),       //Area 2
                                                            myLib.general.IsBitSet16(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].Aree, 2),       //Area 3
                                                            myLib.general.IsBitSet16(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].Aree, 3),       //Area 4
                                                            myLib.general.IsBitSet16(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].Aree, 4),       //Area 5
                                                            myLib.general.IsBitSet(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 0),   //Interna
                                                            myLib.general.IsBitSet(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 1),   //Autoesclus.
                                                            myLib.general.IsBitSet(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 2),   //Non intrudente
                                                            myLib.general.IsBitSet(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 3),   //Campanello
                                                            myLib.general.IsBitSet(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 4),  //Test
                                                            index + general.MAX_NUM_TERMINALI_LOGICI);   //ID
                                }
                            }
                        }
                    }



                    /// Layout Riepilogo
                    ultraGrid1.DisplayLayout.Bands[0].ColHeaderLines = 10;


                    /// UltraGrid group
                    UltraGridBand band1 = ultraGrid1.DisplayLayout.Bands[0];
                    // Group "ini" with an empty caption, holding the same eleven columns as in
                    // model 0. The variables carry a 1 suffix only because each case declares its
                    // own.
                    UltraGridGroup groupini1 = band1.Groups.Add("ini", "");
                    groupini1.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"]);
                    groupini1.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCFISICO"]);
                    groupini1.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_TIPO"]);
                    groupini1.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_BILANCIAMENTO"]);
                    groupini1.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_CICLI_ALL"]);
                    groupini1.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_TAPP_IN"]);
                    groupini1.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_DURATA_SENS"]);
                    groupini1.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_DURATA_SENS"]);
                    groupini1.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_TEMPO"]);
                    groupini1.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_TEMPO"]);
                    groupini1.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_IMPULSI"]);
                    // Area group, captioned from the string table.
                    UltraGridGroup grouparee1 = band1.Groups.Add("aree", myLib.StringheFunct.CercaStringa(9001, _datiglob.StringheGlobali, 101));
                    grouparee1.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA1"]);
                    grouparee1.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA2"]);
                    grouparee1.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA3"]);
                    grouparee1.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA4"]);
                    grouparee1.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA5"]);
                    // Option group, captioned from entry 9045 of the string table.
                    UltraGridGroup groupopzioni1 = band1.Groups.Add("opzioni", myLib.StringheFunct.CercaStringa(9045, _datiglob.StringheGlobali));
                    groupopzioni1.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_INTERNA"]);
                    groupopzioni1.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_AUTOESC"]);
                    groupopzioni1.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_NON_ESC"]);
                    groupopzioni1.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_CAMPANELLO"]);
                    groupopzioni1.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_TEST"]);




                    /// imposta stile della tabella
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_TEMPO"].ValueList = GetUDMMISE();
                    // Value lists for the two flag columns. The _UDM_TEMPO list was assigned on
                    // the line before.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_DURATA_SENS"].ValueList = GetUDMDurataZonaGenerica();

                    // Editable zone-type column shown as a drop-down from GetTipoZona.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TIPO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TIPO"].ValueList = GetTipoZona();
                    // Drop-down on a column whose data is read-only, used to show the stored
                    // balancing value as text.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_BILANCIAMENTO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_BILANCIAMENTO"].ValueList = GetBilanciamento();

                    // Shutter column shown through GetTappIn.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TAPP_IN"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TAPP_IN"].ValueList = GetTappIn();

                    // Area checkboxes, one per Aree bit 0 to 4.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA1"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA2"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA3"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA4"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA5"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;

                    // Option checkboxes, one per opzioni bit 0 to 4.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_INTERNA"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_AUTOESC"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_NON_ESC"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_CAMPANELLO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TEST"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;


                    /// imposta caption
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Header.Caption = myLib.StringheFunct.CercaStringa(9086, _datiglob.StringheGlobali);
                    // Physical description caption. The other four captions use the string table
                    // the same way.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCFISICO"].Header.Caption = myLib.StringheFunct.CercaStringa(9409, _datiglob.StringheGlobali);
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TIPO"].Header.Caption = myLib.StringheFunct.CercaStringa(9303, _datiglob.StringheGlobali, 111);
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_BILANCIAMENTO"].Header.Caption = myLib.StringheFunct.CercaStringa(9072, _datiglob.StringheGlobali);
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TAPP_IN"].Header.Caption = myLib.StringheFunct.CercaStringa(9303, _datiglob.StringheGlobali, 101);


                    /// nascondi colonna ID
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_ID"].Hidden = true;


                    /// imposta stili
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_BILANCIAMENTO"].CellAppearance.BackColor = Color.LightSteelBlue;
                    // Same read-only shading as in model 0. It covers the eight columns marked
                    // ReadOnly when created.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCFISICO"].CellAppearance.BackColor = Color.LightSteelBlue;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TAPP_IN"].CellAppearance.BackColor = Color.LightSteelBlue;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DURATA_SENS"].CellAppearance.BackColor = Color.LightSteelBlue;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_DURATA_SENS"].CellAppearance.BackColor = Color.LightSteelBlue;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TEMPO"].CellAppearance.BackColor = Color.LightSteelBlue;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_TEMPO"].CellAppearance.BackColor = Color.LightSteelBlue;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_IMPULSI"].CellAppearance.BackColor = Color.LightSteelBlue;



                    /// impostazioni particolari
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].MaxLength = 16;


                    // End of models 1 and 4.
                    break;


                // Model 2. The body repeats the model 0 sequence: columns, then rows, then layout.
                case 2:
                    /// crea struttura
                    ultraDataSource1.Band.Columns.Add("_DESCRIZIONE");
                    // The read-only marks here decide which cells the user can change. The same
                    // eight columns are shaded later.
                    ultraDataSource1.Band.Columns.Add("_DESCFISICO").ReadOnly = DefaultableBoolean.True;
                    ultraDataSource1.Band.Columns.Add("_TIPO");
                    ultraDataSource1.Band.Columns.Add("_BILANCIAMENTO").ReadOnly = DefaultableBoolean.True;
                    ultraDataSource1.Band.Columns.Add("_CICLI_ALL");
                    ultraDataSource1.Band.Columns.Add("_TAPP_IN").ReadOnly = DefaultableBoolean.True;
                    ultraDataSource1.Band.Columns.Add("_DURATA_SENS").ReadOnly = DefaultableBoolean.True;
                    ultraDataSource1.Band.Columns.Add("_UDM_DURATA_SENS").ReadOnly = DefaultableBoolean.True;
                    ultraDataSource1.Band.Columns.Add("_TEMPO").ReadOnly = DefaultableBoolean.True;
                    ultraDataSource1.Band.Columns.Add("_UDM_TEMPO").ReadOnly = DefaultableBoolean.True;
                    ultraDataSource1.Band.Columns.Add("_IMPULSI").ReadOnly = DefaultableBoolean.True;
                    ultraDataSource1.Band.Columns.Add("_AREA1");
                    ultraDataSource1.Band.Columns.Add("_AREA2");
                    ultraDataSource1.Band.Columns.Add("_AREA3");
                    ultraDataSource1.Band.Columns.Add("_AREA4");
                    ultraDataSource1.Band.Columns.Add("_AREA5");
                    ultraDataSource1.Band.Columns.Add("_INTERNA");
                    ultraDataSource1.Band.Columns.Add("_AUTOESC");
                    ultraDataSource1.Band.Columns.Add("_NON_ESC");
                    ultraDataSource1.Band.Columns.Add("_CAMPANELLO");
                    ultraDataSource1.Band.Columns.Add("_TEST");
                    // The last column holds the Zone index and is hidden later.
                    ultraDataSource1.Band.Columns.Add("_ID");

                    /// riempi 
                    index = 0;
                    // Walks every physical slot in ascending order.
                    for (int i = 0; i < general.MAX_NUM_TERMINALI_FISICI; i++)
                    {
                        // 255 means no logical terminal is assigned, so the slot is skipped.
                        if (_ram.VettoreTerminaliFisici[i] != 255)
                        {
                            // Logical number for this slot. The physical index i picks the
                            // physical description.
                            index = _ram.VettoreTerminaliFisici[i];
                            // Types 0, 2 and 3 only. Type 3 also adds a second row further down.
                            if (_ram.Terminali[index].tipo_term == 0 || _ram.Terminali[index].tipo_term == 2 || _ram.Terminali[index].tipo_term == 3)
                            {
                                // Dash placeholders, used as they are when the TapparellaInerziale
                                // result matches no branch.
                                object strDurataZone = "-";
                                object strSensZone = "-";
                                object strImpulsiZone = "-";
                                ////////////////////////////
                                /// imposta parametri DURATA e SENSIBILITA
                                if (TapparellaInerziale(_ram.Terminali[index].livelli_1) == 0)
                                {
                                    // Branch 0. Example: durata 0x8A (138) shows 138 & 0x7f = 10
                                    // with flag 1, and durata 0x0A shows the same 10 with flag 0.
                                    // Two different bytes can therefore share a value cell, and
                                    // only the flag column tells them apart.
                                    strDurataZone = _ram.Zone[index].durata & 0x7f;
                                    // Example: sensibilita 0x80 (128) shows 0 with the sens flag
                                    // at 1.
                                    strSensZone = _ram.Zone[index].sensibilita & 0x7f;
                                    strImpulsiZone = _ram.Zone[index].impulsi;
                                    // Flag default of 0, raised to 1 only by the bit-7 test.
                                    durata = 0;
                                    if (general.IsBitSet(_ram.Zone[index].durata, 7))
                                        durata = 1;
                                }
                                // Branch 1: no duration is shown, and sensitivity and impulses are
                                // filled.
                                if (TapparellaInerziale(_ram.Terminali[index].livelli_1) == 1)
                                {
                                    // The sensitivity mask is the same as in the other branches.
                                    strSensZone = _ram.Zone[index].sensibilita & 0x7f;
                                    strImpulsiZone = _ram.Zone[index].impulsi;
                                    // Flag cell shows a dash, which clears the number a previous
                                    // row may have stored.
                                    durata = "-";
                                }
                                // Branch 2: the raw duration byte is shown. Example: 0x8A shows as
                                // 138.
                                if (TapparellaInerziale(_ram.Terminali[index].livelli_1) == 2)
                                {
                                    // No mask, so bit 7 stays in the shown number.
                                    strDurataZone = _ram.Zone[index].durata;
                                    strSensZone = _ram.Zone[index].sensibilita & 0x7f;
                                    strImpulsiZone = _ram.Zone[index].impulsi;
                                    // No flag is split off, so the flag cell gets a dash.
                                    durata = "-";
                                }

                                // Per-row reset, then the bit-7 test on the sensitivity byte.
                                sens = 0;
                                if (general.IsBitSet(_ram.Zone[index].sensibilita, 7))
                                    sens = 1;



                                // Main row, bound by position to the 22 columns of this case.
                                ultraDataSource1.Rows.Add(_ram.Descrizioni.logici[index].descrizione,                //Terminale Logico
                                                        _ram.Descrizioni.fisici[i].descrizione,                       //Terminale Fisico
                                                        _ram.Zone[index].tipo_zona,                                 //Tipo Zona
                                                        _ram.Terminali[index].bilanciamento,                          //Bilanciamento
                                                        _ram.Zone[index].cicli,                                     //Cicli
                                                        TapparellaInerziale(_ram.Terminali[index].livelli_1),         //Tapparella
                                                        strDurataZone,                                  //Durata
                                                        durata,                                            // tempo
                                                        strSensZone,                                  //Sensibilità
                                                        sens,                                              //Sensibilità: 0-50 100-150
                                                        strImpulsiZone,                                  //Impulsi
                                                        myLib.general.IsBitSet16(_ram.Zone[index].Aree, 0),       //Area 1
                                                        myLib.general.IsBitSet16(_ram.Zone[index].Aree, 1),       //Area 2
                                                        myLib.general.IsBitSet16(_ram.Zone[index].Aree, 2),       //Area 3
                                                        myLib.general.IsBitSet16(_ram.Zone[index].Aree, 3),       //Area 4
                                                        myLib.general.IsBitSet16(_ram.Zone[index].Aree, 4),       //Area 5
                                                        myLib.general.IsBitSet(_ram.Zone[index].opzioni, 0),   //Interna
                                                        myLib.general.IsBitSet(_ram.Zone[index].opzioni, 1),   //Autoesclus.
                                                        myLib.general.IsBitSet(_ram.Zone[index].opzioni, 2),   //Non intrudente
                                                        myLib.general.IsBitSet(_ram.Zone[index].opzioni, 3),   //Campanello
                                                        myLib.general.IsBitSet(_ram.Zone[index].opzioni, 4),   //Test
                                                        index);   //ID

                                /// Se ho appena aggiunto una riga, e se è un tipoterm 3, allora mi aggiungo anche la riga delle zone domotiche
                                if (_ram.Terminali[index].tipo_term == 3)
                                {
                                    // Additional row for a type 3 terminal. It reads Zone and
                                    // Descrizioni.logici at index + MAX_NUM_TERMINALI_LOGICI,
                                    // which requires those arrays to extend past the
                                    // logical-terminal range. It stores that offset index in _ID.
                                    ultraDataSource1.Rows.Add(
                                                            _ram.Descrizioni.logici[index + general.MAX_NUM_TERMINALI_LOGICI].descrizione,                //Terminale Logico
                                                            _ram.Descrizioni.fisici[i].descrizione + "D",                       //Terminale Fisico
                                                            _ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].tipo_zona,                                 //Tipo Zona
                                                            "-",                          //Bilanciamento
                                                            _ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].cicli,                                     //Cicli
                                                            "-",         //Tapparella
                                                            "-",                                  //Durata
                                                            "-",                                  // tempo
                                                            "-",                                  //Sensibilità
                                                            "-",                                  //Sensibilità: 0-50 100-150
                                                            "-",                                  //Impulsi
                                                            myLib.general.IsBitSet16(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].Aree, 0),       //Area 1
                                                            myLib.general.IsBitSet16(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].Aree, 1),       //Area 2
                                                            myLib.general.IsBitSet16(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].Aree, 2),       //Area 3
                                                            myLib.general.IsBitSet16(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].Aree, 3),       //Area 4
                                                            myLib.general.IsBitSet16(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].Aree, 4),       //Area 5
                                                            myLib.general.IsBitSet(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 0),   //Interna
                                                            myLib.general.IsBitSet(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 1),   //Autoesclus.
                                                            myLib.general.IsBitSet(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 2),   //Non intrudente
                                                            myLib.general.IsBitSet(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 3),   //Campanello
                                                            myLib.general.IsBitSet(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 4),  //Test
                                                            index + general.MAX_NUM_TERMINALI_LOGICI);   //ID
                                }
                            }
                        }
                    }
                    /// Layout Riepilogo
                    ultraGrid1.DisplayLayout.Bands[0].ColHeaderLines = 10;


                    /// UltraGrid group
                    UltraGridBand band2 = ultraGrid1.DisplayLayout.Bands[0];
                    // Group "ini" with an empty caption, holding the first eleven columns.
                    UltraGridGroup groupini2 = band2.Groups.Add("ini", "");
                    groupini2.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"]);
                    groupini2.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCFISICO"]);
                    groupini2.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_TIPO"]);
                    groupini2.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_BILANCIAMENTO"]);
                    groupini2.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_CICLI_ALL"]);
                    groupini2.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_TAPP_IN"]);
                    groupini2.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_DURATA_SENS"]);
                    groupini2.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_DURATA_SENS"]);
                    groupini2.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_TEMPO"]);
                    groupini2.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_TEMPO"]);
                    groupini2.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_IMPULSI"]);
                    // Area group over _AREA1 to _AREA5.
                    UltraGridGroup grouparee2 = band2.Groups.Add("aree", myLib.StringheFunct.CercaStringa(9001, _datiglob.StringheGlobali, 101));
                    grouparee2.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA1"]);
                    grouparee2.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA2"]);
                    grouparee2.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA3"]);
                    grouparee2.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA4"]);
                    grouparee2.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA5"]);
                    // Option group over the five option columns.
                    UltraGridGroup groupopzioni2 = band2.Groups.Add("opzioni", myLib.StringheFunct.CercaStringa(9045, _datiglob.StringheGlobali));
                    groupopzioni2.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_INTERNA"]);
                    groupopzioni2.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_AUTOESC"]);
                    groupopzioni2.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_NON_ESC"]);
                    groupopzioni2.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_CAMPANELLO"]);
                    groupopzioni2.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_TEST"]);




                    /// imposta stile della tabella
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_TEMPO"].ValueList = GetUDMMISE();
                    // Value lists map the flag values of the two unit columns to their display
                    // entries.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_DURATA_SENS"].ValueList = GetUDMDurataZonaGenerica();

                    // Zone type shown and edited through the GetTipoZona list.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TIPO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TIPO"].ValueList = GetTipoZona();
                    // Balancing shown through GetBilanciamento. The column is read-only.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_BILANCIAMENTO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_BILANCIAMENTO"].ValueList = GetBilanciamento();

                    // Shutter value shown through GetTappIn.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TAPP_IN"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TAPP_IN"].ValueList = GetTappIn();

                    // Checkbox display of the five area bits.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA1"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA2"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA3"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA4"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA5"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;

                    // Checkbox display of the five option bits.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_INTERNA"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_AUTOESC"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_NON_ESC"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_CAMPANELLO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TEST"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;


                    // Captions from the global string table for the five main descriptive columns.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Header.Caption = myLib.StringheFunct.CercaStringa(9086, _datiglob.StringheGlobali);
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCFISICO"].Header.Caption = myLib.StringheFunct.CercaStringa(9409, _datiglob.StringheGlobali);
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TIPO"].Header.Caption = myLib.StringheFunct.CercaStringa(9303, _datiglob.StringheGlobali, 111);
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_BILANCIAMENTO"].Header.Caption = myLib.StringheFunct.CercaStringa(9072, _datiglob.StringheGlobali);
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TAPP_IN"].Header.Caption = myLib.StringheFunct.CercaStringa(9303, _datiglob.StringheGlobali, 101);

                    // Index column hidden, while its value stays in the row.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_ID"].Hidden = true;

                    // Read-only columns shaded LightSteelBlue.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_BILANCIAMENTO"].CellAppearance.BackColor = Color.LightSteelBlue;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCFISICO"].CellAppearance.BackColor = Color.LightSteelBlue;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TAPP_IN"].CellAppearance.BackColor = Color.LightSteelBlue;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DURATA_SENS"].CellAppearance.BackColor = Color.LightSteelBlue;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_DURATA_SENS"].CellAppearance.BackColor = Color.LightSteelBlue;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TEMPO"].CellAppearance.BackColor = Color.LightSteelBlue;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_TEMPO"].CellAppearance.BackColor = Color.LightSteelBlue;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_IMPULSI"].CellAppearance.BackColor = Color.LightSteelBlue;


                    // At most 16 characters can be typed as the logical description.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].MaxLength = 16;


                    // End of model 2.
                    break;
                    

                // Model 3. Same sequence as the other cases: columns, then rows, then layout.
                case 3:



                    /// crea struttura
                    ultraDataSource1.Band.Columns.Add("_DESCRIZIONE");
                    // Read-only physical description. It is filled from the description of the
                    // physical slot, not the logical one.
                    ultraDataSource1.Band.Columns.Add("_DESCFISICO").ReadOnly = DefaultableBoolean.True;
                    ultraDataSource1.Band.Columns.Add("_TIPO");
                    ultraDataSource1.Band.Columns.Add("_BILANCIAMENTO").ReadOnly = DefaultableBoolean.True;
                    ultraDataSource1.Band.Columns.Add("_CICLI_ALL");
                    ultraDataSource1.Band.Columns.Add("_TAPP_IN").ReadOnly = DefaultableBoolean.True;
                    ultraDataSource1.Band.Columns.Add("_DURATA_SENS").ReadOnly = DefaultableBoolean.True;
                    ultraDataSource1.Band.Columns.Add("_UDM_DURATA_SENS").ReadOnly = DefaultableBoolean.True;
                    ultraDataSource1.Band.Columns.Add("_TEMPO").ReadOnly = DefaultableBoolean.True;
                    ultraDataSource1.Band.Columns.Add("_UDM_TEMPO").ReadOnly = DefaultableBoolean.True;
                    ultraDataSource1.Band.Columns.Add("_IMPULSI").ReadOnly = DefaultableBoolean.True;
                    // Area columns, filled with bits 0 to 4 of Aree.
                    ultraDataSource1.Band.Columns.Add("_AREA1");
                    ultraDataSource1.Band.Columns.Add("_AREA2");
                    ultraDataSource1.Band.Columns.Add("_AREA3");
                    ultraDataSource1.Band.Columns.Add("_AREA4");
                    ultraDataSource1.Band.Columns.Add("_AREA5");
                    // Option columns, filled with bits 0 to 4 of opzioni.
                    ultraDataSource1.Band.Columns.Add("_INTERNA");
                    ultraDataSource1.Band.Columns.Add("_AUTOESC");
                    ultraDataSource1.Band.Columns.Add("_NON_ESC");
                    ultraDataSource1.Band.Columns.Add("_CAMPANELLO");
                    ultraDataSource1.Band.Columns.Add("_TEST");
                    // Hidden index column, last in the positional order.
                    ultraDataSource1.Band.Columns.Add("_ID");


                    /// riempi 
                    index = 0;
                    // Physical slots scanned in order. Rows follow that order.
                    for (int i = 0; i < general.MAX_NUM_TERMINALI_FISICI; i++)
                    {
                        // Slots holding 255 add nothing.
                        if (_ram.VettoreTerminaliFisici[i] != 255)
                        {
                            // Logical terminal number used for all the logical-side arrays.
                            index = _ram.VettoreTerminaliFisici[i];
                            // Type filter, the same as in the other cases.
                            if (_ram.Terminali[index].tipo_term == 0 || _ram.Terminali[index].tipo_term == 2 || _ram.Terminali[index].tipo_term == 3)
                            {
                                // Dash placeholders for the three parameter cells.
                                object strDurataZone = "-";
                                object strSensZone = "-";
                                object strImpulsiZone = "-";
                                ////////////////////////////
                                /// imposta parametri DURATA e SENSIBILITA
                                if (TapparellaInerziale(_ram.Terminali[index].livelli_1) == 0)
                                {
                                    // Branch 0. Example: durata 0xC8 (200) gives 200 & 0x7f = 72
                                    // with flag 1.
                                    strDurataZone = _ram.Zone[index].durata & 0x7f;
                                    // Example: sensibilita 0xE4 (228) gives 228 & 0x7f = 100, with
                                    // sens 1.
                                    strSensZone = _ram.Zone[index].sensibilita & 0x7f;
                                    strImpulsiZone = _ram.Zone[index].impulsi;
                                    // Flag starts at 0 for this row.
                                    durata = 0;
                                    // Bit 7 of durata decides the flag.
                                    if (general.IsBitSet(_ram.Zone[index].durata, 7))
                                        durata = 1;
                                }
                                // Branch 1: duration hidden, with a dash in both the value cell
                                // and the flag cell.
                                if (TapparellaInerziale(_ram.Terminali[index].livelli_1) == 1)
                                {
                                    // Masked sensitivity.
                                    strSensZone = _ram.Zone[index].sensibilita & 0x7f;
                                    strImpulsiZone = _ram.Zone[index].impulsi;
                                    // Dash in the duration flag cell.
                                    durata = "-";
                                }
                                // Branch 2. Example: durata 0xC8 shows as 200, with no flag.
                                if (TapparellaInerziale(_ram.Terminali[index].livelli_1) == 2)
                                {
                                    // Whole byte shown, including bit 7.
                                    strDurataZone = _ram.Zone[index].durata;
                                    strSensZone = _ram.Zone[index].sensibilita & 0x7f;
                                    strImpulsiZone = _ram.Zone[index].impulsi;
                                    // No flag in this branch, so the cell gets a dash.
                                    durata = "-";
                                }

                                // Reset, then the bit-7 test on sensitivity, for every row.
                                sens = 0;
                                if (general.IsBitSet(_ram.Zone[index].sensibilita, 7))
                                    sens = 1;



                                // Main row. Values map by position onto the columns defined at the
                                // start of this case.
                                ultraDataSource1.Rows.Add(_ram.Descrizioni.logici[index].descrizione,                //Terminale Logico
                                                        _ram.Descrizioni.fisici[i].descrizione,                       //Terminale Fisico
                                                        _ram.Zone[index].tipo_zona,                                 //Tipo Zona
                                                        _ram.Terminali[index].bilanciamento,                          //Bilanciamento
                                                        _ram.Zone[index].cicli,                                     //Cicli
                                                        TapparellaInerziale(_ram.Terminali[index].livelli_1),         //Tapparella
                                                        strDurataZone,                                  //Durata
                                                        durata,                                            // tempo
                                                        strSensZone,                                  //Sensibilità
                                                        sens,                                              //Sensibilità: 0-50 100-150
                                                        strImpulsiZone,                                  //Impulsi
                                                        myLib.general.IsBitSet16(_ram.Zone[index].Aree, 0),       //Area 1
                                                        myLib.general.IsBitSet16(_ram.Zone[index].Aree, 1),       //Area 2
                                                        myLib.general.IsBitSet16(_ram.Zone[index].Aree, 2),       //Area 3
                                                        myLib.general.IsBitSet16(_ram.Zone[index].Aree, 3),       //Area 4
                                                        myLib.general.IsBitSet16(_ram.Zone[index].Aree, 4),       //Area 5
                                                        myLib.general.IsBitSet(_ram.Zone[index].opzioni, 0),   //Interna
                                                        myLib.general.IsBitSet(_ram.Zone[index].opzioni, 1),   //Autoesclus.
                                                        myLib.general.IsBitSet(_ram.Zone[index].opzioni, 2),   //Non intrudente
                                                        myLib.general.IsBitSet(_ram.Zone[index].opzioni, 3),   //Campanello
                                                        myLib.general.IsBitSet(_ram.Zone[index].opzioni, 4),   //Test
                                                        index);   //ID

                                /// Se ho appena aggiunto una riga, e se è un tipoterm 3, allora mi aggiungo anche la riga delle zone domotiche
                                if (_ram.Terminali[index].tipo_term == 3)
                                {
                                    // Type 3 second row, built from the entries at index +
                                    // MAX_NUM_TERMINALI_LOGICI. It gets a "D" suffix on the
                                    // physical description, dashes in the parameter cells, and the
                                    // offset index in _ID.
                                    ultraDataSource1.Rows.Add(
                                                            _ram.Descrizioni.logici[index + general.MAX_NUM_TERMINALI_LOGICI].descrizione,                //Terminale Logico
                                                            _ram.Descrizioni.fisici[i].descrizione + "D",                       //Terminale Fisico
                                                            _ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].tipo_zona,                                 //Tipo Zona
                                                            "-",                          //Bilanciamento
                                                            _ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].cicli,                                     //Cicli
                                                            "-",         //Tapparella
                                                            "-",                                  //Durata
                                                            "-",                                  // tempo
                                                            "-",                                  //Sensibilità
                                                            "-",                                  //Sensibilità: 0-50 100-150
                                                            "-",                                  //Impulsi
                                                            myLib.general.IsBitSet16(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].Aree, 0),       //Area 1
                                                            myLib.general.IsBitSet16(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].Aree, 1),       //Area 2
                                                            myLib.general.IsBitSet16(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].Aree, 2),       //Area 3
                                                            myLib.general.IsBitSet16(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].Aree, 3),       //Area 4
                                                            myLib.general.IsBitSet16(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].Aree, 4),       //Area 5
                                                            myLib.general.IsBitSet(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 0),   //Interna
                                                            myLib.general.IsBitSet(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 1),   //Autoesclus.
                                                            myLib.general.IsBitSet(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 2),   //Non intrudente
                                                            myLib.general.IsBitSet(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 3),   //Campanello
                                                            myLib.general.IsBitSet(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 4),  //Test
                                                            index + general.MAX_NUM_TERMINALI_LOGICI);   //ID
                                }
                            }
                        }
                    }
                    /// Layout Riepilogo
                    ultraGrid1.DisplayLayout.Bands[0].ColHeaderLines = 10;


                    /// UltraGrid group
                    UltraGridBand band3 = ultraGrid1.DisplayLayout.Bands[0];
                    // Empty-captioned group for the descriptive and parameter columns.
                    UltraGridGroup groupini3 = band3.Groups.Add("ini", "");
                    groupini3.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"]);
                    groupini3.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCFISICO"]);
                    groupini3.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_TIPO"]);
                    groupini3.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_BILANCIAMENTO"]);
                    groupini3.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_CICLI_ALL"]);
                    groupini3.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_TAPP_IN"]);
                    groupini3.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_DURATA_SENS"]);
                    groupini3.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_DURATA_SENS"]);
                    groupini3.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_TEMPO"]);
                    groupini3.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_TEMPO"]);
                    groupini3.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_IMPULSI"]);
                    // Area group with its caption from the string table.
                    UltraGridGroup grouparee3 = band3.Groups.Add("aree", myLib.StringheFunct.CercaStringa(9001, _datiglob.StringheGlobali, 101));
                    grouparee3.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA1"]);
                    grouparee3.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA2"]);
                    grouparee3.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA3"]);
                    grouparee3.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA4"]);
                    grouparee3.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA5"]);
                    // Option group. _ID is not added to any group.
                    UltraGridGroup groupopzioni3 = band3.Groups.Add("opzioni", myLib.StringheFunct.CercaStringa(9045, _datiglob.StringheGlobali));
                    groupopzioni3.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_INTERNA"]);
                    groupopzioni3.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_AUTOESC"]);
                    groupopzioni3.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_NON_ESC"]);
                    groupopzioni3.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_CAMPANELLO"]);
                    groupopzioni3.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_TEST"]);




                    /// imposta stile della tabella

                    ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_TEMPO"].ValueList = GetUDMMISE();
                    // Display lists for the duration and sensitivity flag columns.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_DURATA_SENS"].ValueList = GetUDMDurataZonaGenerica();

                    // Editable zone type as a drop-down list.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TIPO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TIPO"].ValueList = GetTipoZona();
                    // Read-only balancing column displayed through its list.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_BILANCIAMENTO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_BILANCIAMENTO"].ValueList = GetBilanciamento();

                    // Read-only shutter column displayed through its list.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TAPP_IN"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TAPP_IN"].ValueList = GetTappIn();

                    // Area bits shown as checkboxes.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA1"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA2"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA3"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA4"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA5"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;

                    // Option bits shown as checkboxes.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_INTERNA"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_AUTOESC"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_NON_ESC"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_CAMPANELLO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TEST"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;


                    // Captions for the five descriptive columns, from the string table.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Header.Caption = myLib.StringheFunct.CercaStringa(9086, _datiglob.StringheGlobali);
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCFISICO"].Header.Caption = myLib.StringheFunct.CercaStringa(9409, _datiglob.StringheGlobali);
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TIPO"].Header.Caption = myLib.StringheFunct.CercaStringa(9303, _datiglob.StringheGlobali, 111);
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_BILANCIAMENTO"].Header.Caption = myLib.StringheFunct.CercaStringa(9072, _datiglob.StringheGlobali);
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TAPP_IN"].Header.Caption = myLib.StringheFunct.CercaStringa(9303, _datiglob.StringheGlobali, 101);

                    // The index stays with the row but is not shown.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_ID"].Hidden = true;

                    // Shades the columns the user cannot edit.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_BILANCIAMENTO"].CellAppearance.BackColor = Color.LightSteelBlue;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCFISICO"].CellAppearance.BackColor = Color.LightSteelBlue;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TAPP_IN"].CellAppearance.BackColor = Color.LightSteelBlue;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DURATA_SENS"].CellAppearance.BackColor = Color.LightSteelBlue;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_DURATA_SENS"].CellAppearance.BackColor = Color.LightSteelBlue;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TEMPO"].CellAppearance.BackColor = Color.LightSteelBlue;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_TEMPO"].CellAppearance.BackColor = Color.LightSteelBlue;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_IMPULSI"].CellAppearance.BackColor = Color.LightSteelBlue;



                    // Maximum typed length for the logical description.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].MaxLength = 16;


                    // End of model 3.
                    break;

                // Model 5. Same sequence as the other cases.
                case 5:

                    /// crea struttura
                    ultraDataSource1.Band.Columns.Add("_DESCRIZIONE");
                    // Physical description, read-only, shaded later.
                    ultraDataSource1.Band.Columns.Add("_DESCFISICO").ReadOnly = DefaultableBoolean.True;
                    ultraDataSource1.Band.Columns.Add("_TIPO");
                    ultraDataSource1.Band.Columns.Add("_BILANCIAMENTO").ReadOnly = DefaultableBoolean.True;
                    ultraDataSource1.Band.Columns.Add("_CICLI_ALL");
                    ultraDataSource1.Band.Columns.Add("_TAPP_IN").ReadOnly = DefaultableBoolean.True;
                    ultraDataSource1.Band.Columns.Add("_DURATA_SENS").ReadOnly = DefaultableBoolean.True;
                    ultraDataSource1.Band.Columns.Add("_UDM_DURATA_SENS").ReadOnly = DefaultableBoolean.True;
                    ultraDataSource1.Band.Columns.Add("_TEMPO").ReadOnly = DefaultableBoolean.True;
                    ultraDataSource1.Band.Columns.Add("_UDM_TEMPO").ReadOnly = DefaultableBoolean.True;
                    ultraDataSource1.Band.Columns.Add("_IMPULSI").ReadOnly = DefaultableBoolean.True;
                    ultraDataSource1.Band.Columns.Add("_AREA1");
                    ultraDataSource1.Band.Columns.Add("_AREA2");
                    ultraDataSource1.Band.Columns.Add("_AREA3");
                    ultraDataSource1.Band.Columns.Add("_AREA4");
                    ultraDataSource1.Band.Columns.Add("_AREA5");
                    // The five option columns follow the five area columns, in bit order.
                    ultraDataSource1.Band.Columns.Add("_INTERNA");
                    ultraDataSource1.Band.Columns.Add("_AUTOESC");
                    ultraDataSource1.Band.Columns.Add("_NON_ESC");
                    ultraDataSource1.Band.Columns.Add("_CAMPANELLO");
                    ultraDataSource1.Band.Columns.Add("_TEST");
                    // Index column, last position, hidden later.
                    ultraDataSource1.Band.Columns.Add("_ID");


                    /// riempi 
                    index = 0;
                    // Every physical slot is visited. Empty ones are skipped on the next line.
                    for (int i = 0; i < general.MAX_NUM_TERMINALI_FISICI; i++)
                    {
                        // 255 means the slot is unused.
                        if (_ram.VettoreTerminaliFisici[i] != 255)
                        {
                            // Logical terminal number for this slot.
                            index = _ram.VettoreTerminaliFisici[i];
                            // Only types 0, 2 and 3 produce rows.
                            if (_ram.Terminali[index].tipo_term == 0 || _ram.Terminali[index].tipo_term == 2 || _ram.Terminali[index].tipo_term == 3)
                            {
                                // Dash defaults for the parameter cells.
                                object strDurataZone = "-";
                                object strSensZone = "-";
                                object strImpulsiZone = "-";
                                ////////////////////////////
                                /// imposta parametri DURATA e SENSIBILITA
                                if (TapparellaInerziale(_ram.Terminali[index].livelli_1) == 0)
                                {
                                    // Branch 0. Example: durata 0x81 (129) gives 129 & 0x7f = 1
                                    // with flag 1.
                                    strDurataZone = _ram.Zone[index].durata & 0x7f;
                                    // Sensitivity masked to its low seven bits. Example: 0x7F
                                    // (127) stays 127 with flag 0.
                                    strSensZone = _ram.Zone[index].sensibilita & 0x7f;
                                    strImpulsiZone = _ram.Zone[index].impulsi;
                                    // Duration flag default of 0.
                                    durata = 0;
                                    // Raises the flag when bit 7 of durata is set.
                                    if (general.IsBitSet(_ram.Zone[index].durata, 7))
                                        durata = 1;
                                }
                                // Branch 1: no duration value or flag is shown.
                                if (TapparellaInerziale(_ram.Terminali[index].livelli_1) == 1)
                                {
                                    // Sensitivity is still masked here.
                                    strSensZone = _ram.Zone[index].sensibilita & 0x7f;
                                    strImpulsiZone = _ram.Zone[index].impulsi;
                                    // Dash in the duration flag cell.
                                    durata = "-";
                                }
                                // Branch 2. Example: durata 0x81 shows as 129.
                                if (TapparellaInerziale(_ram.Terminali[index].livelli_1) == 2)
                                {
                                    // Raw duration byte, with no mask.
                                    strDurataZone = _ram.Zone[index].durata;
                                    strSensZone = _ram.Zone[index].sensibilita & 0x7f;
                                    strImpulsiZone = _ram.Zone[index].impulsi;
                                    // Dash, since this branch splits no flag off the duration.
                                    durata = "-";
                                }

                                // Sensitivity flag, reset and recomputed for each row.
                                sens = 0;
                                if (general.IsBitSet(_ram.Zone[index].sensibilita, 7))
                                    sens = 1;



                                // Main row, positional against the 22 columns.
                                ultraDataSource1.Rows.Add(_ram.Descrizioni.logici[index].descrizione,                //Terminale Logico
                                                        _ram.Descrizioni.fisici[i].descrizione,                       //Terminale Fisico
                                                        _ram.Zone[index].tipo_zona,                                 //Tipo Zona
                                                        _ram.Terminali[index].bilanciamento,                          //Bilanciamento
                                                        _ram.Zone[index].cicli,                                     //Cicli
                                                        TapparellaInerziale(_ram.Terminali[index].livelli_1),         //Tapparella
                                                        strDurataZone,                                  //Durata
                                                        durata,                                            // tempo
                                                        strSensZone,                                  //Sensibilità
                                                        sens,                                              //Sensibilità: 0-50 100-150
                                                        strImpulsiZone,                                  //Impulsi
                                                        myLib.general.IsBitSet16(_ram.Zone[index].Aree, 0),       //Area 1
                                                        myLib.general.IsBitSet16(_ram.Zone[index].Aree, 1),       //Area 2
                                                        myLib.general.IsBitSet16(_ram.Zone[index].Aree, 2),       //Area 3
                                                        myLib.general.IsBitSet16(_ram.Zone[index].Aree, 3),       //Area 4
                                                        myLib.general.IsBitSet16(_ram.Zone[index].Aree, 4),       //Area 5
                                                        myLib.general.IsBitSet(_ram.Zone[index].opzioni, 0),   //Interna
                                                        myLib.general.IsBitSet(_ram.Zone[index].opzioni, 1),   //Autoesclus.
                                                        myLib.general.IsBitSet(_ram.Zone[index].opzioni, 2),   //Non intrudente
                                                        myLib.general.IsBitSet(_ram.Zone[index].opzioni, 3),   //Campanello
                                                        myLib.general.IsBitSet(_ram.Zone[index].opzioni, 4),   //Test
                                                        index);   //ID

                                /// Se ho appena aggiunto una riga, e se è un tipoterm 3, allora mi aggiungo anche la riga delle zone domotiche
                                if (_ram.Terminali[index].tipo_term == 3)
                                {
                                    // Type 3 second row, taken from the entries offset by
                                    // MAX_NUM_TERMINALI_LOGICI. It carries a "D" suffix on the
                                    // physical description and the offset index in the hidden _ID.
                                    ultraDataSource1.Rows.Add(
                                                            _ram.Descrizioni.logici[index + general.MAX_NUM_TERMINALI_LOGICI].descrizione,                //Terminale Logico
                                                            _ram.Descrizioni.fisici[i].descrizione + "D",                       //Terminale Fisico
                                                            _ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].tipo_zona,                                 //Tipo Zona
                                                            "-",                          //Bilanciamento
                                                            _ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].cicli,                                     //Cicli
                                                            "-",         //Tapparella
                                                            "-",                                  //Durata
                                                            "-",                                  // tempo
                                                            "-",                                  //Sensibilità
                                                            "-",                                  //Sensibilità: 0-50 100-150
                                                            "-",                                  //Impulsi
                                                            myLib.general.IsBitSet16(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].Aree, 0),       //Area 1
                                                            myLib.general.IsBitSet16(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].Aree, 1),       //Area 2
                                                            myLib.general.IsBitSet16(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].Aree, 2),       //Area 3
                                                            myLib.general.IsBitSet16(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].Aree, 3),       //Area 4
                                                            myLib.general.IsBitSet16(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].Aree, 4),       //Area 5
                                                            myLib.general.IsBitSet(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 0),   //Interna
                                                            myLib.general.IsBitSet(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 1),   //Autoesclus.
                                                            myLib.general.IsBitSet(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 2),   //Non intrudente
                                                            myLib.general.IsBitSet(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 3),   //Campanello
                                                            myLib.general.IsBitSet(_ram.Zone[index + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 4),  //Test
                                                            index + general.MAX_NUM_TERMINALI_LOGICI);   //ID
                                }
                            }
                        }
                    }



                    /// Layout Riepilogo
                    ultraGrid1.DisplayLayout.Bands[0].ColHeaderLines = 10;


                    // First grid band. The groups below reference its columns by the data-source
                    // keys.
                    UltraGridBand band4 = ultraGrid1.DisplayLayout.Bands[0];

                    // Empty-captioned leading group.
                    UltraGridGroup groupini4 = band4.Groups.Add("ini", "");
                    groupini4.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"]);
                    groupini4.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCFISICO"]);
                    groupini4.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_TIPO"]);
                    groupini4.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_BILANCIAMENTO"]);
                    groupini4.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_CICLI_ALL"]);
                    groupini4.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_TAPP_IN"]);
                    groupini4.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_DURATA_SENS"]);
                    groupini4.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_DURATA_SENS"]);
                    groupini4.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_TEMPO"]);
                    groupini4.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_TEMPO"]);
                    groupini4.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_IMPULSI"]);


                    // Area group.
                    UltraGridGroup grouparee4 = band4.Groups.Add("aree", myLib.StringheFunct.CercaStringa(9001, _datiglob.StringheGlobali, 101));
                    grouparee4.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA1"]);
                    grouparee4.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA2"]);
                    grouparee4.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA3"]);
                    grouparee4.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA4"]);
                    grouparee4.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA5"]);


                    // Option group.
                    UltraGridGroup groupopzioni4 = band4.Groups.Add("opzioni", myLib.StringheFunct.CercaStringa(9045, _datiglob.StringheGlobali));
                    groupopzioni4.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_INTERNA"]);
                    groupopzioni4.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_AUTOESC"]);
                    groupopzioni4.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_NON_ESC"]);
                    groupopzioni4.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_CAMPANELLO"]);
                    groupopzioni4.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_TEST"]);




                    /// imposta stile della tabella

                    ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_TEMPO"].ValueList = GetUDMMISE();
                    // Flag display lists for the two unit columns.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_DURATA_SENS"].ValueList = GetUDMDurataZonaGenerica();

                    // Zone type drop-down.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TIPO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TIPO"].ValueList = GetTipoZona();
                    // Balancing drop-down on a read-only column.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_BILANCIAMENTO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_BILANCIAMENTO"].ValueList = GetBilanciamento();

                    // Shutter drop-down on a read-only column.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TAPP_IN"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TAPP_IN"].ValueList = GetTappIn();

                    // Area checkboxes.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA1"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA2"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA3"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA4"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA5"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;

                    // Option checkboxes.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_INTERNA"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_AUTOESC"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_NON_ESC"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_CAMPANELLO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TEST"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;

                    /// imposta caption

                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Header.Caption = myLib.StringheFunct.CercaStringa(9086, _datiglob.StringheGlobali);
                    // Captions for the physical description and the other main columns.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCFISICO"].Header.Caption = myLib.StringheFunct.CercaStringa(9409, _datiglob.StringheGlobali);
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TIPO"].Header.Caption = myLib.StringheFunct.CercaStringa(9303, _datiglob.StringheGlobali, 111);
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_BILANCIAMENTO"].Header.Caption = myLib.StringheFunct.CercaStringa(9072, _datiglob.StringheGlobali);
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TAPP_IN"].Header.Caption = myLib.StringheFunct.CercaStringa(9303, _datiglob.StringheGlobali, 101);


                    // Hides the index column.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_ID"].Hidden = true;

                    // Shades the eight read-only columns.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_BILANCIAMENTO"].CellAppearance.BackColor = Color.LightSteelBlue;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCFISICO"].CellAppearance.BackColor = Color.LightSteelBlue;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TAPP_IN"].CellAppearance.BackColor = Color.LightSteelBlue;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DURATA_SENS"].CellAppearance.BackColor = Color.LightSteelBlue;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_DURATA_SENS"].CellAppearance.BackColor = Color.LightSteelBlue;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TEMPO"].CellAppearance.BackColor = Color.LightSteelBlue;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_TEMPO"].CellAppearance.BackColor = Color.LightSteelBlue;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_IMPULSI"].CellAppearance.BackColor = Color.LightSteelBlue;



                    // Description input limited to 16 characters.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].MaxLength = 16;


                    // End of model 5.
                    break;


            }

            // Ridimensionamento colonne
            RidimensionaColonneZone(this._Cliente.Modello);
            


            // Installed after the columns and groups exist. It replaces any draw filter already on
            // ultraGrid1 and receives the same global data, _ram and model used to build the grid.
            // It runs even when the model matched no case.
            ultraGrid1.DrawFilter = new HeaderDrawZone(_datiglob, _ram, this._Cliente.Modello);


        }
        #endregion
    }

}
