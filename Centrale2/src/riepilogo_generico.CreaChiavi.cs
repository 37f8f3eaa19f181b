/*
 * Builds the key summary grid from the per-key data in _ram. It first clears the rows of
 * ultraDataSource1. It then defines twelve columns and adds one row per key index up to
 * general.MAX_NUM_CHIAVI. Finally it arranges ultraGrid1 into four header groups with check boxes,
 * a timer drop-down and captions looked up by numeric code in _datiglob.StringheGlobali. The
 * layout is chosen by _Cliente.Modello, but each of the six handled models runs the same steps.
 * Column keys tie the data-source columns, the positional row values and the grid band lookups
 * together, so all three must change in step.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Ports;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinChart.AxisLayout;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinToolbars;

namespace Centrale2
{
    public partial class riepilogo_generico : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills and lays out the grid for the keys. Inside each case the order is fixed: columns
        /// are added to the data source first, then rows, then the grid band columns with the same
        /// keys are grouped, styled and captioned. The grid lookups by key come last because they
        /// use the keys just added. The method reads _ram, _datiglob and _Cliente and assigns
        /// nothing in them; its own writes go to ultraDataSource1 and ultraGrid1, plus the draw
        /// filter set at the end.
        /// </summary>
        private void CreaRiepilogoChiavi()
        {
            // One header group per visual block of band 0: description, areas, options and the
            // timer column. Every case assigns all four, and they are used only inside the switch.
            UltraGridGroup gruppo_Desc, gruppo_Aree, gruppo_Opzioni, gruppo_Altro;

            // cancella eventuale configurazione precedente
            ultraDataSource1.Rows.Clear();

            // aggingo le colonne
            this.ultraDataSource1.Band.Key = "RIGHE";

            // Picks the layout from the model code of the client. Each label compares against a
            // general.model_id member cast to byte, so _Cliente.Modello must hold one of those six
            // values. A code not listed adds no columns and no rows. The lines after the switch
            // still look up _ABILITAZIONE, which only these cases create, so a listed model is a
            // precondition of this method.
            switch (_Cliente.Modello)
            {
                // Case for CLIENTE_REMOTE. Its body is the pattern that the other five cases
                // repeat step for step. A column added, renamed or reordered here has to be
                // mirrored in each of them, or the models stop matching.
                case (byte)general.model_id.CLIENTE_REMOTE:
                    // Twelve columns are added in this order: _ABILITAZIONE, _DESCRIZIONE, _A1 to
                    // _A5, _RONDA, _SERVIZIO, _NO_DIS, _VIA_RADIO and _TIMERS. The order matters
                    // because Rows.Add below passes its values by position. The nth value lands in
                    // the nth column added here, so moving one column without moving its value
                    // shifts every later cell.
                    this.ultraDataSource1.Band.Columns.Add("_ABILITAZIONE");
                    this.ultraDataSource1.Band.Columns.Add("_DESCRIZIONE");
                    this.ultraDataSource1.Band.Columns.Add("_A1");
                    this.ultraDataSource1.Band.Columns.Add("_A2");
                    this.ultraDataSource1.Band.Columns.Add("_A3");
                    this.ultraDataSource1.Band.Columns.Add("_A4");
                    this.ultraDataSource1.Band.Columns.Add("_A5");
                    this.ultraDataSource1.Band.Columns.Add("_RONDA");
                    this.ultraDataSource1.Band.Columns.Add("_SERVIZIO");
                    this.ultraDataSource1.Band.Columns.Add("_NO_DIS");
                    // _VIA_RADIO is marked read-only on the data-source column itself. Its value,
                    // taken from option bit index 7, is shown but cannot be edited through the
                    // grid. The check box style and tinted background set further down change only
                    // how it looks.
                    this.ultraDataSource1.Band.Columns.Add("_VIA_RADIO").ReadOnly = Infragistics.Win.DefaultableBoolean.True;
                    // Holds the raw timer field of each key unchanged. The grid later shows it
                    // through the value list returned by GetTimer, so the stored value and the
                    // list entries must share the same representation.
                    this.ultraDataSource1.Band.Columns.Add("_TIMERS");
                    // Adds one row per key index, from 0 to general.MAX_NUM_CHIAVI minus 1.
                    // Disabled keys are not skipped: with the constant at, say, 32 the grid gets
                    // 32 rows whatever each key's abilitato holds. _ram.Chiavi and
                    // _ram.Descrizioni.chiavi are read at the same i, so both must have at least
                    // that many entries and stay aligned key by key.
                    for (int i = 0; i < general.MAX_NUM_CHIAVI; i++)
                    {
                        // Builds the twelve cell values for key i, in column order. The aree field
                        // is queried with IsBitSet16 at indexes 0 to 4, feeding _A1 to _A5. The
                        // byte_opzioni field is queried at indexes 0, 1, 3 and 7, feeding _RONDA,
                        // _SERVIZIO, _NO_DIS and _VIA_RADIO; indexes 2, 4, 5 and 6 feed no column.
                        // Example: for i = 5 the row pairs Chiavi[5] with Descrizioni.chiavi[5],
                        // and the index-3 result on Chiavi[5].aree goes to _A4.
                        ultraDataSource1.Rows.Add(_ram.Chiavi[i].abilitato,
                                                    _ram.Descrizioni.chiavi[i].descrizione,
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].aree, 0),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].aree, 1),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].aree, 2),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].aree, 3),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].aree, 4),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni, 0),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni, 1),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni, 3),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni, 7),
                                                    _ram.Chiavi[i].timer);
                    }

                    // configura coolonne grid
                    ultraGrid1.DisplayLayout.Bands[0].ColHeaderLines = 7;

                    // The first group has an empty caption and carries the enable and description
                    // columns. The enable column is hidden after the switch, so only the
                    // description shows under this group. The ColHeaderLines value of 7 set just
                    // above sizes each column header of band 0 for seven text lines, beneath the
                    // group headers.
                    gruppo_Desc = ultraGrid1.DisplayLayout.Bands[0].Groups.Add("desc", "");
                    gruppo_Desc.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_ABILITAZIONE"]);
                    gruppo_Desc.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"]);

                    // The areas caption comes from CercaStringa with code 9001 and a third
                    // argument of 101. It is the only lookup in this method that passes a non-zero
                    // value there; every other caption passes 0.
                    gruppo_Aree = ultraGrid1.DisplayLayout.Bands[0].Groups.Add("aree", myLib.StringheFunct.CercaStringa(9001, _datiglob.StringheGlobali, 101, true));
                    gruppo_Aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A1"]);
                    gruppo_Aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A2"]);
                    gruppo_Aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A3"]);
                    gruppo_Aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A4"]);
                    gruppo_Aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A5"]);

                    // The options group is captioned through code 9045. It gathers the four flags
                    // taken from option indexes 0, 1, 3 and 7, in the same order their values take
                    // in each row.
                    gruppo_Opzioni = ultraGrid1.DisplayLayout.Bands[0].Groups.Add("opzioni", myLib.StringheFunct.CercaStringa(9045, _datiglob.StringheGlobali, 0, true));
                    gruppo_Opzioni.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_RONDA"]);
                    gruppo_Opzioni.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_SERVIZIO"]);
                    gruppo_Opzioni.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_NO_DIS"]);
                    gruppo_Opzioni.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_VIA_RADIO"]);

                    // The last group also has an empty caption and holds only _TIMERS, so the
                    // timer column sits in a block of its own at the right of the layout.
                    gruppo_Altro = ultraGrid1.DisplayLayout.Bands[0].Groups.Add("altro", "");
                    gruppo_Altro.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMERS"]);

                    // sistema stile colonne
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A1"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    // Area and option cells hold the boolean results of IsBitSet16 computed when
                    // the rows were added. The check box style shows those booleans directly; it
                    // does not read the fields in _ram again.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A2"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A3"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A4"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A5"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_RONDA"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_SERVIZIO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_NO_DIS"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_VIA_RADIO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    // DropDownList style limits timer editing to choosing an entry from the value
                    // list. The user cannot type a free value into the cell.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMERS"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    // GetTimer is called again in every case, so this grid receives its value list
                    // from that call on each rebuild. The raw timer value in the cell is matched
                    // against the list entries to decide which text the drop-down shows.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMERS"].ValueList = GetTimer();

                    // nomi colonne
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_ABILITAZIONE"].Header.Caption = myLib.StringheFunct.CercaStringa(9328, _datiglob.StringheGlobali, 0, true);
                    // The enable column gets a caption (code 9328) and a check box style even
                    // though it is hidden right after the switch. Hiding it leaves these settings
                    // in place, so showing the column again needs no further setup.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_ABILITAZIONE"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Header.Caption = myLib.StringheFunct.CercaStringa(9005, _datiglob.StringheGlobali, 0, true);
                    // Text typed into a description cell is capped at 16 characters.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].MaxLength = 16;
                    // The blue-grey background marks _VIA_RADIO, the one column that the data
                    // source makes read-only, apart from the editable check boxes around it.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_VIA_RADIO"].CellAppearance.BackColor = Color.LightSteelBlue;
                    // The timer caption comes from code 9003. This method sets no caption for the
                    // nine area and option columns; the captions it does set are those of
                    // _ABILITAZIONE, _DESCRIZIONE and _TIMERS plus the two named groups.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMERS"].Header.Caption = myLib.StringheFunct.CercaStringa(9003, _datiglob.StringheGlobali, 0, true);
                    // Leaving the case here skips the other model labels. The steps after the
                    // switch then run once for whichever model matched.
                    break;

                // Case for CLIENTE_ESCLUSIVO. The same twelve columns, rows, groups, styles and
                // captions as the remote case, with no step that differs.
                case (byte)general.model_id.CLIENTE_ESCLUSIVO:
                    this.ultraDataSource1.Band.Columns.Add("_ABILITAZIONE");
                    this.ultraDataSource1.Band.Columns.Add("_DESCRIZIONE");
                    this.ultraDataSource1.Band.Columns.Add("_A1");
                    this.ultraDataSource1.Band.Columns.Add("_A2");
                    this.ultraDataSource1.Band.Columns.Add("_A3");
                    this.ultraDataSource1.Band.Columns.Add("_A4");
                    this.ultraDataSource1.Band.Columns.Add("_A5");
                    this.ultraDataSource1.Band.Columns.Add("_RONDA");
                    this.ultraDataSource1.Band.Columns.Add("_SERVIZIO");
                    this.ultraDataSource1.Band.Columns.Add("_NO_DIS");
                    this.ultraDataSource1.Band.Columns.Add("_VIA_RADIO").ReadOnly = Infragistics.Win.DefaultableBoolean.True;
                    this.ultraDataSource1.Band.Columns.Add("_TIMERS");
                    // Rows.Clear at the top of the method runs before this loop. On a second call
                    // the rows added here replace the earlier ones instead of piling up under
                    // them.
                    for (int i = 0; i < general.MAX_NUM_CHIAVI; i++)
                    {
                        // abilitato comes first and fills _ABILITAZIONE. The value is kept in
                        // every row even though the column is hidden, so it stays part of the row
                        // data.
                        ultraDataSource1.Rows.Add(_ram.Chiavi[i].abilitato,
                                                    _ram.Descrizioni.chiavi[i].descrizione,
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].aree, 0),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].aree, 1),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].aree, 2),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].aree, 3),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].aree, 4),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni, 0),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni, 1),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni, 3),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni, 7),
                                                    _ram.Chiavi[i].timer);
                    }

                    // configura coolonne grid
                    ultraGrid1.DisplayLayout.Bands[0].ColHeaderLines = 7;

                    // Group keys desc, aree, opzioni and altro are the same strings in every case.
                    // Code that looks a group up by key finds it whichever model built the grid.
                    gruppo_Desc = ultraGrid1.DisplayLayout.Bands[0].Groups.Add("desc", "");
                    gruppo_Desc.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_ABILITAZIONE"]);
                    gruppo_Desc.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"]);

                    // The areas caption is fetched through CercaStringa from
                    // _datiglob.StringheGlobali on each call. A change to that table appears the
                    // next time this method rebuilds the grid.
                    gruppo_Aree = ultraGrid1.DisplayLayout.Bands[0].Groups.Add("aree", myLib.StringheFunct.CercaStringa(9001, _datiglob.StringheGlobali, 101, true));
                    gruppo_Aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A1"]);
                    gruppo_Aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A2"]);
                    gruppo_Aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A3"]);
                    gruppo_Aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A4"]);
                    gruppo_Aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A5"]);

                    gruppo_Opzioni = ultraGrid1.DisplayLayout.Bands[0].Groups.Add("opzioni", myLib.StringheFunct.CercaStringa(9045, _datiglob.StringheGlobali, 0, true));
                    gruppo_Opzioni.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_RONDA"]);
                    gruppo_Opzioni.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_SERVIZIO"]);
                    gruppo_Opzioni.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_NO_DIS"]);
                    gruppo_Opzioni.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_VIA_RADIO"]);

                    gruppo_Altro = ultraGrid1.DisplayLayout.Bands[0].Groups.Add("altro", "");
                    gruppo_Altro.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMERS"]);

                    // sistema stile colonne
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A1"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A2"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A3"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A4"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A5"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_RONDA"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_SERVIZIO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_NO_DIS"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_VIA_RADIO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMERS"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    // As in every case, the value list is attached after the DropDownList style.
                    // Both are set before the caption lines that follow.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMERS"].ValueList = GetTimer();

                    // nomi colonne
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_ABILITAZIONE"].Header.Caption = myLib.StringheFunct.CercaStringa(9328, _datiglob.StringheGlobali, 0, true);
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_ABILITAZIONE"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Header.Caption = myLib.StringheFunct.CercaStringa(9005, _datiglob.StringheGlobali, 0, true);
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].MaxLength = 16;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_VIA_RADIO"].CellAppearance.BackColor = Color.LightSteelBlue;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMERS"].Header.Caption = myLib.StringheFunct.CercaStringa(9003, _datiglob.StringheGlobali, 0, true);
                    break;

                // Case for CLIENTE_EVOLUTO. Again identical to the remote case: no column is added
                // or left out, and the bit indexes read from aree and byte_opzioni are the same.
                case (byte)general.model_id.CLIENTE_EVOLUTO:
                    this.ultraDataSource1.Band.Columns.Add("_ABILITAZIONE");
                    this.ultraDataSource1.Band.Columns.Add("_DESCRIZIONE");
                    this.ultraDataSource1.Band.Columns.Add("_A1");
                    this.ultraDataSource1.Band.Columns.Add("_A2");
                    this.ultraDataSource1.Band.Columns.Add("_A3");
                    this.ultraDataSource1.Band.Columns.Add("_A4");
                    this.ultraDataSource1.Band.Columns.Add("_A5");
                    this.ultraDataSource1.Band.Columns.Add("_RONDA");
                    this.ultraDataSource1.Band.Columns.Add("_SERVIZIO");
                    this.ultraDataSource1.Band.Columns.Add("_NO_DIS");
                    this.ultraDataSource1.Band.Columns.Add("_VIA_RADIO").ReadOnly = Infragistics.Win.DefaultableBoolean.True;
                    this.ultraDataSource1.Band.Columns.Add("_TIMERS");
                    // If general.MAX_NUM_CHIAVI were 0, this loop would add no rows and the grid
                    // would show only its headers and groups.
                    for (int i = 0; i < general.MAX_NUM_CHIAVI; i++)
                    {
                        // Values go in as objects. Booleans from IsBitSet16 fill the check box
                        // columns, while abilitato, descrizione and timer are passed as read, with
                        // no conversion in this method.
                        ultraDataSource1.Rows.Add(_ram.Chiavi[i].abilitato,
                                                    _ram.Descrizioni.chiavi[i].descrizione,
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].aree, 0),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].aree, 1),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].aree, 2),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].aree, 3),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].aree, 4),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni, 0),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni, 1),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni, 3),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni, 7),
                                                    _ram.Chiavi[i].timer);
                    }

                    // configura coolonne grid
                    ultraGrid1.DisplayLayout.Bands[0].ColHeaderLines = 7;

                    gruppo_Desc = ultraGrid1.DisplayLayout.Bands[0].Groups.Add("desc", "");
                    gruppo_Desc.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_ABILITAZIONE"]);
                    gruppo_Desc.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"]);

                    gruppo_Aree = ultraGrid1.DisplayLayout.Bands[0].Groups.Add("aree", myLib.StringheFunct.CercaStringa(9001, _datiglob.StringheGlobali, 101, true));
                    gruppo_Aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A1"]);
                    gruppo_Aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A2"]);
                    gruppo_Aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A3"]);
                    gruppo_Aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A4"]);
                    gruppo_Aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A5"]);

                    gruppo_Opzioni = ultraGrid1.DisplayLayout.Bands[0].Groups.Add("opzioni", myLib.StringheFunct.CercaStringa(9045, _datiglob.StringheGlobali, 0, true));
                    gruppo_Opzioni.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_RONDA"]);
                    gruppo_Opzioni.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_SERVIZIO"]);
                    gruppo_Opzioni.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_NO_DIS"]);
                    gruppo_Opzioni.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_VIA_RADIO"]);

                    gruppo_Altro = ultraGrid1.DisplayLayout.Bands[0].Groups.Add("altro", "");
                    gruppo_Altro.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMERS"]);

                    // sistema stile colonne
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A1"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A2"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A3"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A4"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A5"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_RONDA"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_SERVIZIO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_NO_DIS"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_VIA_RADIO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMERS"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMERS"].ValueList = GetTimer();

                    // nomi colonne
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_ABILITAZIONE"].Header.Caption = myLib.StringheFunct.CercaStringa(9328, _datiglob.StringheGlobali, 0, true);
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_ABILITAZIONE"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Header.Caption = myLib.StringheFunct.CercaStringa(9005, _datiglob.StringheGlobali, 0, true);
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].MaxLength = 16;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_VIA_RADIO"].CellAppearance.BackColor = Color.LightSteelBlue;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMERS"].Header.Caption = myLib.StringheFunct.CercaStringa(9003, _datiglob.StringheGlobali, 0, true);
                    break;

                // Case for CLIENTE_COMBINATORE. Same layout and data as the cases above; only the
                // label it matches differs.
                case (byte)general.model_id.CLIENTE_COMBINATORE:
                    this.ultraDataSource1.Band.Columns.Add("_ABILITAZIONE");
                    this.ultraDataSource1.Band.Columns.Add("_DESCRIZIONE");
                    this.ultraDataSource1.Band.Columns.Add("_A1");
                    this.ultraDataSource1.Band.Columns.Add("_A2");
                    this.ultraDataSource1.Band.Columns.Add("_A3");
                    this.ultraDataSource1.Band.Columns.Add("_A4");
                    this.ultraDataSource1.Band.Columns.Add("_A5");
                    this.ultraDataSource1.Band.Columns.Add("_RONDA");
                    this.ultraDataSource1.Band.Columns.Add("_SERVIZIO");
                    this.ultraDataSource1.Band.Columns.Add("_NO_DIS");
                    this.ultraDataSource1.Band.Columns.Add("_VIA_RADIO").ReadOnly = Infragistics.Win.DefaultableBoolean.True;
                    this.ultraDataSource1.Band.Columns.Add("_TIMERS");
                    // Each key index yields exactly one row, so row n of the grid corresponds to
                    // _ram.Chiavi[n].
                    for (int i = 0; i < general.MAX_NUM_CHIAVI; i++)
                    {
                        ultraDataSource1.Rows.Add(_ram.Chiavi[i].abilitato,
                                                    _ram.Descrizioni.chiavi[i].descrizione,
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].aree, 0),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].aree, 1),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].aree, 2),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].aree, 3),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].aree, 4),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni, 0),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni, 1),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni, 3),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni, 7),
                                                    _ram.Chiavi[i].timer);
                    }

                    // configura coolonne grid
                    ultraGrid1.DisplayLayout.Bands[0].ColHeaderLines = 7;

                    gruppo_Desc = ultraGrid1.DisplayLayout.Bands[0].Groups.Add("desc", "");
                    gruppo_Desc.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_ABILITAZIONE"]);
                    gruppo_Desc.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"]);

                    gruppo_Aree = ultraGrid1.DisplayLayout.Bands[0].Groups.Add("aree", myLib.StringheFunct.CercaStringa(9001, _datiglob.StringheGlobali, 101, true));
                    gruppo_Aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A1"]);
                    gruppo_Aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A2"]);
                    gruppo_Aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A3"]);
                    gruppo_Aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A4"]);
                    gruppo_Aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A5"]);

                    gruppo_Opzioni = ultraGrid1.DisplayLayout.Bands[0].Groups.Add("opzioni", myLib.StringheFunct.CercaStringa(9045, _datiglob.StringheGlobali, 0, true));
                    gruppo_Opzioni.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_RONDA"]);
                    gruppo_Opzioni.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_SERVIZIO"]);
                    gruppo_Opzioni.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_NO_DIS"]);
                    gruppo_Opzioni.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_VIA_RADIO"]);

                    gruppo_Altro = ultraGrid1.DisplayLayout.Bands[0].Groups.Add("altro", "");
                    gruppo_Altro.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMERS"]);

                    // sistema stile colonne
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A1"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A2"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A3"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A4"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A5"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_RONDA"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_SERVIZIO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_NO_DIS"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_VIA_RADIO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMERS"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMERS"].ValueList = GetTimer();

                    // nomi colonne
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_ABILITAZIONE"].Header.Caption = myLib.StringheFunct.CercaStringa(9328, _datiglob.StringheGlobali, 0, true);
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_ABILITAZIONE"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Header.Caption = myLib.StringheFunct.CercaStringa(9005, _datiglob.StringheGlobali, 0, true);
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].MaxLength = 16;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_VIA_RADIO"].CellAppearance.BackColor = Color.LightSteelBlue;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMERS"].Header.Caption = myLib.StringheFunct.CercaStringa(9003, _datiglob.StringheGlobali, 0, true);
                    break;

                // Case for CLIENTE_COMBINATORE_ESCLUSIVO. The steps and column keys are identical
                // to the remote case.
                case (byte)general.model_id.CLIENTE_COMBINATORE_ESCLUSIVO:
                    this.ultraDataSource1.Band.Columns.Add("_ABILITAZIONE");
                    this.ultraDataSource1.Band.Columns.Add("_DESCRIZIONE");
                    this.ultraDataSource1.Band.Columns.Add("_A1");
                    this.ultraDataSource1.Band.Columns.Add("_A2");
                    this.ultraDataSource1.Band.Columns.Add("_A3");
                    this.ultraDataSource1.Band.Columns.Add("_A4");
                    this.ultraDataSource1.Band.Columns.Add("_A5");
                    this.ultraDataSource1.Band.Columns.Add("_RONDA");
                    this.ultraDataSource1.Band.Columns.Add("_SERVIZIO");
                    this.ultraDataSource1.Band.Columns.Add("_NO_DIS");
                    this.ultraDataSource1.Band.Columns.Add("_VIA_RADIO").ReadOnly = Infragistics.Win.DefaultableBoolean.True;
                    this.ultraDataSource1.Band.Columns.Add("_TIMERS");
                    for (int i = 0; i < general.MAX_NUM_CHIAVI; i++)
                    {
                        ultraDataSource1.Rows.Add(_ram.Chiavi[i].abilitato,
                                                    _ram.Descrizioni.chiavi[i].descrizione,
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].aree, 0),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].aree, 1),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].aree, 2),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].aree, 3),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].aree, 4),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni, 0),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni, 1),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni, 3),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni, 7),
                                                    _ram.Chiavi[i].timer);
                    }

                    // configura coolonne grid
                    ultraGrid1.DisplayLayout.Bands[0].ColHeaderLines = 7;

                    gruppo_Desc = ultraGrid1.DisplayLayout.Bands[0].Groups.Add("desc", "");
                    gruppo_Desc.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_ABILITAZIONE"]);
                    gruppo_Desc.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"]);

                    gruppo_Aree = ultraGrid1.DisplayLayout.Bands[0].Groups.Add("aree", myLib.StringheFunct.CercaStringa(9001, _datiglob.StringheGlobali, 101, true));
                    gruppo_Aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A1"]);
                    gruppo_Aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A2"]);
                    gruppo_Aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A3"]);
                    gruppo_Aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A4"]);
                    gruppo_Aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A5"]);

                    gruppo_Opzioni = ultraGrid1.DisplayLayout.Bands[0].Groups.Add("opzioni", myLib.StringheFunct.CercaStringa(9045, _datiglob.StringheGlobali, 0, true));
                    gruppo_Opzioni.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_RONDA"]);
                    gruppo_Opzioni.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_SERVIZIO"]);
                    gruppo_Opzioni.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_NO_DIS"]);
                    gruppo_Opzioni.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_VIA_RADIO"]);

                    gruppo_Altro = ultraGrid1.DisplayLayout.Bands[0].Groups.Add("altro", "");
                    gruppo_Altro.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMERS"]);

                    // sistema stile colonne
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A1"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A2"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A3"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A4"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A5"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_RONDA"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_SERVIZIO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_NO_DIS"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_VIA_RADIO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMERS"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMERS"].ValueList = GetTimer();

                    // nomi colonne
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_ABILITAZIONE"].Header.Caption = myLib.StringheFunct.CercaStringa(9328, _datiglob.StringheGlobali, 0, true);
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_ABILITAZIONE"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Header.Caption = myLib.StringheFunct.CercaStringa(9005, _datiglob.StringheGlobali, 0, true);
                    // The description cap of 16 characters is applied here too, like every other
                    // setting, case by case.
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].MaxLength = 16;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_VIA_RADIO"].CellAppearance.BackColor = Color.LightSteelBlue;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMERS"].Header.Caption = myLib.StringheFunct.CercaStringa(9003, _datiglob.StringheGlobali, 0, true);
                    break;

                // Case for CLIENTE_COMBINATORE_EVOLUTO, the sixth and last label. Its body matches
                // the others, so all six models end up with the same grid.
                case (byte)general.model_id.CLIENTE_COMBINATORE_EVOLUTO:
                    this.ultraDataSource1.Band.Columns.Add("_ABILITAZIONE");
                    this.ultraDataSource1.Band.Columns.Add("_DESCRIZIONE");
                    this.ultraDataSource1.Band.Columns.Add("_A1");
                    this.ultraDataSource1.Band.Columns.Add("_A2");
                    this.ultraDataSource1.Band.Columns.Add("_A3");
                    this.ultraDataSource1.Band.Columns.Add("_A4");
                    this.ultraDataSource1.Band.Columns.Add("_A5");
                    this.ultraDataSource1.Band.Columns.Add("_RONDA");
                    this.ultraDataSource1.Band.Columns.Add("_SERVIZIO");
                    this.ultraDataSource1.Band.Columns.Add("_NO_DIS");
                    this.ultraDataSource1.Band.Columns.Add("_VIA_RADIO").ReadOnly = Infragistics.Win.DefaultableBoolean.True;
                    this.ultraDataSource1.Band.Columns.Add("_TIMERS");
                    for (int i = 0; i < general.MAX_NUM_CHIAVI; i++)
                    {
                        ultraDataSource1.Rows.Add(_ram.Chiavi[i].abilitato,
                                                    _ram.Descrizioni.chiavi[i].descrizione,
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].aree, 0),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].aree, 1),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].aree, 2),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].aree, 3),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].aree, 4),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni, 0),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni, 1),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni, 3),
                                                    myLib.general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni, 7),
                                                    _ram.Chiavi[i].timer);
                    }

                    // configura coolonne grid
                    ultraGrid1.DisplayLayout.Bands[0].ColHeaderLines = 7;

                    gruppo_Desc = ultraGrid1.DisplayLayout.Bands[0].Groups.Add("desc", "");
                    gruppo_Desc.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_ABILITAZIONE"]);
                    gruppo_Desc.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"]);

                    gruppo_Aree = ultraGrid1.DisplayLayout.Bands[0].Groups.Add("aree", myLib.StringheFunct.CercaStringa(9001, _datiglob.StringheGlobali, 101, true));
                    gruppo_Aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A1"]);
                    gruppo_Aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A2"]);
                    gruppo_Aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A3"]);
                    gruppo_Aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A4"]);
                    gruppo_Aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A5"]);

                    gruppo_Opzioni = ultraGrid1.DisplayLayout.Bands[0].Groups.Add("opzioni", myLib.StringheFunct.CercaStringa(9045, _datiglob.StringheGlobali, 0, true));
                    gruppo_Opzioni.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_RONDA"]);
                    gruppo_Opzioni.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_SERVIZIO"]);
                    gruppo_Opzioni.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_NO_DIS"]);
                    gruppo_Opzioni.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_VIA_RADIO"]);

                    gruppo_Altro = ultraGrid1.DisplayLayout.Bands[0].Groups.Add("altro", "");
                    gruppo_Altro.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMERS"]);

                    // sistema stile colonne
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A1"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A2"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A3"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A4"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_A5"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_RONDA"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_SERVIZIO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_NO_DIS"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_VIA_RADIO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMERS"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMERS"].ValueList = GetTimer();

                    // nomi colonne
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_ABILITAZIONE"].Header.Caption = myLib.StringheFunct.CercaStringa(9328, _datiglob.StringheGlobali, 0, true);
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_ABILITAZIONE"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Header.Caption = myLib.StringheFunct.CercaStringa(9005, _datiglob.StringheGlobali, 0, true);
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].MaxLength = 16;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_VIA_RADIO"].CellAppearance.BackColor = Color.LightSteelBlue;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMERS"].Header.Caption = myLib.StringheFunct.CercaStringa(9003, _datiglob.StringheGlobali, 0, true);
                    break;
            }

            // Runs after whichever case matched. The enable column stays in the data source and in
            // each row but is hidden from view, so the first visible column is the description.
            ultraGrid1.DisplayLayout.Bands[0].Columns["_ABILITAZIONE"].Hidden = true;
            // Column sizing runs only after the column set, groups and hidden flag are final.
            // Next, the grid gets a new HeaderDrawChiavi draw filter built from _datiglob, _ram
            // and the model code, which replaces any filter assigned by an earlier call.
            RidimensionaColonneChiavi();
            // draw filter riga extended header
            this.ultraGrid1.DrawFilter = new HeaderDrawChiavi(_datiglob, _ram, _Cliente.Modello);
        }
    }
}
