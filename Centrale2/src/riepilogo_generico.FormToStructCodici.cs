/*
 * Copies the edited rows of ultraGrid1 back into the in-memory code records held in _ram. Each
 * grid row index is also the index into _ram.Codici and _ram.Descrizioni.codici, so row order in
 * the grid must match record order. One cell supplies the description text, one cell a byte timer,
 * and groups of checkbox cells become single bits packed into the 16-bit aree and menu_abilitati
 * fields and into opzioni.byte_opzioni. Run it after the user edits the grid and before _ram is
 * used again, because only this step moves grid values into the records.
 */
using System;
using System.Windows.Forms;

using Microsoft.VisualBasic;
using myLib;
using Infragistics.Win.UltraWinGrid;

namespace Centrale2
{
    public partial class riepilogo_generico : Form
    {
        #region Private Methods

        /// <summary>
        /// Goes through the grid from row 0 upward and overwrites, for each row, the description,
        /// aree bits 0–4, byte_opzioni bits 0–2, timer and menu_abilitati bits 0–9 of the record
        /// with the same index. It reads cells 1 to 20 by position; cell 0 is never read, so
        /// reordering grid columns changes which field each value lands in. There is no try/catch,
        /// so a conversion exception stops the loop: rows before the bad one are already written
        /// and rows after it keep their old values.
        /// </summary>
        private void formToStructCodici()
        {
            // The loop counter is a byte and also serves as the record index, so row N always
            // updates Codici[N] and Descrizioni.codici[N]. With an empty grid, Rows.Count is 0 and
            // nothing is written. The counter is compared against the live Rows.Count on every
            // pass.
            for (byte codice = 0; codice < this.ultraGrid1.Rows.Count; codice++)
            {
                // The model is read again for every row. Only models 0 to 5 have a case; for any
                // other value no case matches and the loop runs without writing anything, so _ram
                // keeps its previous contents.
                switch (_Cliente.Modello)
                {
                    // Model 0 uses the standard column layout: cell 1 description, cells 2–6 area
                    // flags, cells 7–9 option flags, cell 10 timer, cells 11–20 menu flags. The
                    // other five cases repeat the same body, so a change to the layout has to be
                    // made in all six.
                    case 0:
                        {
                            // Convert.ToString on a null cell value returns an empty string, so an
                            // empty cell clears the description instead of throwing.
                            _ram.Descrizioni.codici[codice].descrizione = Convert.ToString(this.ultraGrid1.Rows[codice].Cells[1].Value);
                            // Cells 2 to 6 map to aree bits 0 to 4 in order, so the bit number is
                            // always the cell index minus 2. Each call receives the current aree
                            // value and its result is assigned back, so the five calls build on
                            // each other, and bits 5 and up are never passed to SetBit16 here.
                            // Example: a row with only cells 2 and 4 checked sets bits 0 and 2.
                            // Convert.ToBoolean treats a null cell as false and throws
                            // FormatException on text other than "True" or "False".
                            _ram.Codici[codice].aree = general.SetBit16(_ram.Codici[codice].aree, 0, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[2].Value));
                            _ram.Codici[codice].aree = general.SetBit16(_ram.Codici[codice].aree, 1, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[3].Value));
                            _ram.Codici[codice].aree = general.SetBit16(_ram.Codici[codice].aree, 2, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[4].Value));
                            _ram.Codici[codice].aree = general.SetBit16(_ram.Codici[codice].aree, 3, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[5].Value));
                            _ram.Codici[codice].aree = general.SetBit16(_ram.Codici[codice].aree, 4, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[6].Value));
                            // Cells 7 to 9 map to bits 0 to 2 of the 8-bit option byte, so this
                            // uses SetBit rather than SetBit16. As with aree, each result is
                            // written back before the next call reads the field again.
                            _ram.Codici[codice].opzioni.byte_opzioni = general.SetBit(_ram.Codici[codice].opzioni.byte_opzioni, 0, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[7].Value));
                            _ram.Codici[codice].opzioni.byte_opzioni = general.SetBit(_ram.Codici[codice].opzioni.byte_opzioni, 1, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[8].Value));
                            _ram.Codici[codice].opzioni.byte_opzioni = general.SetBit(_ram.Codici[codice].opzioni.byte_opzioni, 2, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[9].Value));
                            // Convert.ToByte accepts only values from 0 to 255. A value of 45 is
                            // stored as 45, null becomes 0, 300 throws OverflowException, and a
                            // fractional number is rounded to the nearest integer, with halves
                            // going to the even value, before it is stored.
                            _ram.Codici[codice].timer = Convert.ToByte(this.ultraGrid1.Rows[codice].Cells[10].Value);
                            // Cells 11 to 20 map to menu_abilitati bits 0 to 9, so the bit number
                            // is always the cell index minus 11. Example: a checked cell 15 sets
                            // bit 4. These ten calls chain through the field just like the aree
                            // calls, and bits 10 to 15 are never passed in.
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 0, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[11].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 1, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[12].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 2, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[13].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 3, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[14].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 4, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[15].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 5, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[16].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 6, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[17].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 7, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[18].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 8, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[19].Value));
                            // Cell 20 is the last cell read, so the grid needs at least 21 cells
                            // per row. A row with fewer cells makes the Cells indexer throw before
                            // the remaining records are processed.
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 9, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[20].Value));
                        }
                        // Once model 0 has filled every field for this row, control returns to the
                        // loop for the next row.
                        break;
                    // Model 1 uses the same column-to-field layout as model 0, line for line.
                    case 1:
                        {
                            // The Descrizioni record for this index is written first, before any
                            // of the Codici fields, in every case. If an exception is thrown later
                            // in the row, the description is already updated but the remaining
                            // fields are not.
                            _ram.Descrizioni.codici[codice].descrizione = Convert.ToString(this.ultraGrid1.Rows[codice].Cells[1].Value);
                            _ram.Codici[codice].aree = general.SetBit16(_ram.Codici[codice].aree, 0, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[2].Value));
                            _ram.Codici[codice].aree = general.SetBit16(_ram.Codici[codice].aree, 1, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[3].Value));
                            _ram.Codici[codice].aree = general.SetBit16(_ram.Codici[codice].aree, 2, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[4].Value));
                            _ram.Codici[codice].aree = general.SetBit16(_ram.Codici[codice].aree, 3, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[5].Value));
                            _ram.Codici[codice].aree = general.SetBit16(_ram.Codici[codice].aree, 4, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[6].Value));
                            _ram.Codici[codice].opzioni.byte_opzioni = general.SetBit(_ram.Codici[codice].opzioni.byte_opzioni, 0, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[7].Value));
                            _ram.Codici[codice].opzioni.byte_opzioni = general.SetBit(_ram.Codici[codice].opzioni.byte_opzioni, 1, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[8].Value));
                            _ram.Codici[codice].opzioni.byte_opzioni = general.SetBit(_ram.Codici[codice].opzioni.byte_opzioni, 2, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[9].Value));
                            // Same range rule as the other timer lines: only 0 to 255 is accepted,
                            // and null becomes 0.
                            _ram.Codici[codice].timer = Convert.ToByte(this.ultraGrid1.Rows[codice].Cells[10].Value);
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 0, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[11].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 1, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[12].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 2, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[13].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 3, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[14].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 4, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[15].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 5, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[16].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 6, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[17].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 7, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[18].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 8, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[19].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 9, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[20].Value));
                        }
                        // Ends model 1's handling for this row.
                        break;
                    // Model 4 appears before models 2 and 3 in the source. In a C# switch only the
                    // label values matter, not their order, and the body is the same as model 0's.
                    case 4:
                        {
                            _ram.Descrizioni.codici[codice].descrizione = Convert.ToString(this.ultraGrid1.Rows[codice].Cells[1].Value);
                            _ram.Codici[codice].aree = general.SetBit16(_ram.Codici[codice].aree, 0, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[2].Value));
                            _ram.Codici[codice].aree = general.SetBit16(_ram.Codici[codice].aree, 1, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[3].Value));
                            _ram.Codici[codice].aree = general.SetBit16(_ram.Codici[codice].aree, 2, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[4].Value));
                            _ram.Codici[codice].aree = general.SetBit16(_ram.Codici[codice].aree, 3, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[5].Value));
                            _ram.Codici[codice].aree = general.SetBit16(_ram.Codici[codice].aree, 4, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[6].Value));
                            _ram.Codici[codice].opzioni.byte_opzioni = general.SetBit(_ram.Codici[codice].opzioni.byte_opzioni, 0, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[7].Value));
                            _ram.Codici[codice].opzioni.byte_opzioni = general.SetBit(_ram.Codici[codice].opzioni.byte_opzioni, 1, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[8].Value));
                            _ram.Codici[codice].opzioni.byte_opzioni = general.SetBit(_ram.Codici[codice].opzioni.byte_opzioni, 2, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[9].Value));
                            // This timer conversion behaves the same as model 0's: a fractional
                            // 12.5 is stored as 12 and 13.5 as 14.
                            _ram.Codici[codice].timer = Convert.ToByte(this.ultraGrid1.Rows[codice].Cells[10].Value);
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 0, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[11].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 1, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[12].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 2, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[13].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 3, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[14].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 4, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[15].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 5, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[16].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 6, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[17].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 7, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[18].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 8, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[19].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 9, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[20].Value));
                        }
                        // Ends model 4's handling for this row.
                        break;
                    // Model 2 uses the same 21-cell layout and bit positions as every other case.
                    case 2:
                        {
                            _ram.Descrizioni.codici[codice].descrizione = Convert.ToString(this.ultraGrid1.Rows[codice].Cells[1].Value);
                            _ram.Codici[codice].aree = general.SetBit16(_ram.Codici[codice].aree, 0, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[2].Value));
                            _ram.Codici[codice].aree = general.SetBit16(_ram.Codici[codice].aree, 1, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[3].Value));
                            _ram.Codici[codice].aree = general.SetBit16(_ram.Codici[codice].aree, 2, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[4].Value));
                            _ram.Codici[codice].aree = general.SetBit16(_ram.Codici[codice].aree, 3, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[5].Value));
                            _ram.Codici[codice].aree = general.SetBit16(_ram.Codici[codice].aree, 4, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[6].Value));
                            _ram.Codici[codice].opzioni.byte_opzioni = general.SetBit(_ram.Codici[codice].opzioni.byte_opzioni, 0, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[7].Value));
                            _ram.Codici[codice].opzioni.byte_opzioni = general.SetBit(_ram.Codici[codice].opzioni.byte_opzioni, 1, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[8].Value));
                            _ram.Codici[codice].opzioni.byte_opzioni = general.SetBit(_ram.Codici[codice].opzioni.byte_opzioni, 2, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[9].Value));
                            // The timer is stored directly, not packed into bits, so it can hold
                            // any whole value from 0 to 255.
                            _ram.Codici[codice].timer = Convert.ToByte(this.ultraGrid1.Rows[codice].Cells[10].Value);
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 0, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[11].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 1, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[12].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 2, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[13].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 3, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[14].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 4, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[15].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 5, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[16].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 6, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[17].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 7, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[18].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 8, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[19].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 9, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[20].Value));
                        }
                        // Ends model 2's handling for this row.
                        break;
                    // Model 3 copies the same fields from the same cells as the other models.
                    case 3:
                        {
                            _ram.Descrizioni.codici[codice].descrizione = Convert.ToString(this.ultraGrid1.Rows[codice].Cells[1].Value);
                            _ram.Codici[codice].aree = general.SetBit16(_ram.Codici[codice].aree, 0, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[2].Value));
                            _ram.Codici[codice].aree = general.SetBit16(_ram.Codici[codice].aree, 1, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[3].Value));
                            _ram.Codici[codice].aree = general.SetBit16(_ram.Codici[codice].aree, 2, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[4].Value));
                            _ram.Codici[codice].aree = general.SetBit16(_ram.Codici[codice].aree, 3, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[5].Value));
                            _ram.Codici[codice].aree = general.SetBit16(_ram.Codici[codice].aree, 4, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[6].Value));
                            // Option bit 0 comes from cell 7. Bits 3 to 7 of byte_opzioni are
                            // never passed to SetBit by this method.
                            _ram.Codici[codice].opzioni.byte_opzioni = general.SetBit(_ram.Codici[codice].opzioni.byte_opzioni, 0, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[7].Value));
                            _ram.Codici[codice].opzioni.byte_opzioni = general.SetBit(_ram.Codici[codice].opzioni.byte_opzioni, 1, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[8].Value));
                            _ram.Codici[codice].opzioni.byte_opzioni = general.SetBit(_ram.Codici[codice].opzioni.byte_opzioni, 2, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[9].Value));
                            _ram.Codici[codice].timer = Convert.ToByte(this.ultraGrid1.Rows[codice].Cells[10].Value);
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 0, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[11].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 1, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[12].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 2, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[13].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 3, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[14].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 4, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[15].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 5, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[16].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 6, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[17].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 7, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[18].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 8, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[19].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 9, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[20].Value));
                        }
                        // Ends model 3's handling for this row.
                        break;
                    // Model 5 is the highest value with a case. Any higher value, or a negative
                    // one, falls through the switch and leaves this row's record unchanged.
                    case 5:
                        {
                            _ram.Descrizioni.codici[codice].descrizione = Convert.ToString(this.ultraGrid1.Rows[codice].Cells[1].Value);
                            _ram.Codici[codice].aree = general.SetBit16(_ram.Codici[codice].aree, 0, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[2].Value));
                            _ram.Codici[codice].aree = general.SetBit16(_ram.Codici[codice].aree, 1, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[3].Value));
                            _ram.Codici[codice].aree = general.SetBit16(_ram.Codici[codice].aree, 2, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[4].Value));
                            _ram.Codici[codice].aree = general.SetBit16(_ram.Codici[codice].aree, 3, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[5].Value));
                            _ram.Codici[codice].aree = general.SetBit16(_ram.Codici[codice].aree, 4, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[6].Value));
                            _ram.Codici[codice].opzioni.byte_opzioni = general.SetBit(_ram.Codici[codice].opzioni.byte_opzioni, 0, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[7].Value));
                            _ram.Codici[codice].opzioni.byte_opzioni = general.SetBit(_ram.Codici[codice].opzioni.byte_opzioni, 1, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[8].Value));
                            _ram.Codici[codice].opzioni.byte_opzioni = general.SetBit(_ram.Codici[codice].opzioni.byte_opzioni, 2, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[9].Value));
                            // Same byte timer conversion as the other models.
                            _ram.Codici[codice].timer = Convert.ToByte(this.ultraGrid1.Rows[codice].Cells[10].Value);
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 0, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[11].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 1, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[12].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 2, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[13].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 3, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[14].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 4, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[15].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 5, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[16].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 6, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[17].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 7, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[18].Value));
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 8, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[19].Value));
                            // The last menu flag, from cell 20 to bit 9, finishes the row. After
                            // this, the only fields changed for this index are the ones listed for
                            // model 0.
                            _ram.Codici[codice].menu_abilitati = general.SetBit16(_ram.Codici[codice].menu_abilitati, 9, Convert.ToBoolean(this.ultraGrid1.Rows[codice].Cells[20].Value));
                        }
                        // Ends model 5's handling. When every row has been handled, the loop ends,
                        // and _ram reflects the grid for every row whose model matched a case.
                        break;
                }
            }
        }
        #endregion
    }
}
