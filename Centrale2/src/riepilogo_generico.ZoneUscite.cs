/*
 * Moves zone and output settings between the in-memory configuration `_ram` and the form's grid
 * data. formToStructZone reads every row of ultraGrid1 back into the zone and description tables,
 * packing check-box cells into bit fields. StructToFormUscite goes the other way: it rebuilds
 * ultraDataSource1 from the fixed outputs and then from the physical terminals of type 1 or 2,
 * unpacking the same kind of bit fields into boolean columns. Both methods work on the shared
 * `_ram` object, so whatever one writes is what the other, or any later save, sees.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Text.RegularExpressions; /* librerie C# */

using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace Centrale2
{
    public partial class riepilogo_generico : System.Windows.Forms.Form
    {

        /// <summary>
        /// Copies each grid row into the zone slot named by its hidden `_ID` cell. Rows are matched
        /// by `_ID`, not by position, so grid sorting does not change which zone is written. If two
        /// rows carry the same `_ID`, the later row wins. For Modello 0 to 5 every branch does the
        /// same work with the same cell columns. Any other Modello value writes nothing and shows
        /// no message.
        /// </summary>
        private void formToStructZone()
        {
            // Target slot in `_ram.Zone` and `_ram.Descrizioni.logici`, taken from the row's `_ID`
            // cell. As a byte it covers slots 0 to 255 only.
            byte _indice;

            // Row counter. It is declared as a byte, so it counts the same way as the byte slot
            // index.
            byte r = 0;
            // Any exception ends the whole copy and its message is shown to the user. Rows
            // already handled stay written, and later rows keep their old values.
            try
            {
                // The model check only chooses a branch. Each branch applies the same
                // cell-to-field layout: cell 0 description, 2 zone type, 4 cycles, 11–15 area
                // bits, 16–20 option bits.
                if (_Cliente.Modello == 0)
                {
                    r = 0x00;
                    for (r = 0x00; r < ultraGrid1.Rows.Count; r++)
                    {
                        // Convert.ToByte turns a null cell into slot 0. A value above 255 or below
                        // 0 throws OverflowException. An `_ID` past the end of either array throws
                        // when it is indexed. Each of these exceptions ends the copy through the
                        // catch below.
                        _indice = System.Convert.ToByte(ultraGrid1.Rows[r].Cells["_ID"].Value);
                        // The description goes into the logical-description table under the same
                        // slot as the zone. Convert.ToString gives an empty string for a null
                        // cell.
                        _ram.Descrizioni.logici[_indice].descrizione = System.Convert.ToString(ultraGrid1.Rows[r].Cells[0].Value);

                        // Cells 1 and 3 are skipped. Only the values in cells 2 and 4 are stored
                        // in the zone record.
                        _ram.Zone[_indice].tipo_zona = System.Convert.ToByte(ultraGrid1.Rows[r].Cells[2].Value);
                        _ram.Zone[_indice].cicli = System.Convert.ToByte(ultraGrid1.Rows[r].Cells[4].Value);
                        // The area mask is cleared before the five bits are set, so bits left over
                        // from earlier data do not carry into the result. Example: cells 11 and 13
                        // checked and the rest unchecked gives a mask of 0b00101, that is 5.
                        _ram.Zone[_indice].Aree = 0;
                        // SetBit16 returns the updated 16-bit value, so each call must be assigned
                        // back. Bit n comes from cell 11+n.
                        _ram.Zone[_indice].Aree = myLib.general.SetBit16(_ram.Zone[_indice].Aree, 0, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[11].Value));
                        _ram.Zone[_indice].Aree = myLib.general.SetBit16(_ram.Zone[_indice].Aree, 1, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[12].Value));
                        _ram.Zone[_indice].Aree = myLib.general.SetBit16(_ram.Zone[_indice].Aree, 2, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[13].Value));
                        _ram.Zone[_indice].Aree = myLib.general.SetBit16(_ram.Zone[_indice].Aree, 3, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[14].Value));
                        _ram.Zone[_indice].Aree = myLib.general.SetBit16(_ram.Zone[_indice].Aree, 4, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[15].Value));

                        // The option byte is rebuilt from zero for the same reason as the area
                        // mask. Bit n comes from cell 16+n. Example: only cell 20 checked gives
                        // 0b10000, that is 16.
                        _ram.Zone[_indice].opzioni = 0;
                        // Convert.ToBoolean returns false for a null cell. A DBNull or non-boolean
                        // text cell throws and stops the copy.
                        _ram.Zone[_indice].opzioni = myLib.general.SetBit(_ram.Zone[_indice].opzioni, 0, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[16].Value));
                        _ram.Zone[_indice].opzioni = myLib.general.SetBit(_ram.Zone[_indice].opzioni, 1, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[17].Value));
                        _ram.Zone[_indice].opzioni = myLib.general.SetBit(_ram.Zone[_indice].opzioni, 2, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[18].Value));
                        _ram.Zone[_indice].opzioni = myLib.general.SetBit(_ram.Zone[_indice].opzioni, 3, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[19].Value));
                        _ram.Zone[_indice].opzioni = myLib.general.SetBit(_ram.Zone[_indice].opzioni, 4, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[20].Value));
                    }
                }
                else if (_Cliente.Modello == 1)
                {
                    // Same layout as the Modello 0 branch; any change to the cell mapping must be
                    // repeated in all six branches.
                    r = 0x00;
                    for (r = 0x00; r < ultraGrid1.Rows.Count; r++)
                    {
                        _indice = System.Convert.ToByte(ultraGrid1.Rows[r].Cells["_ID"].Value);
                        _ram.Descrizioni.logici[_indice].descrizione = System.Convert.ToString(ultraGrid1.Rows[r].Cells[0].Value);

                        _ram.Zone[_indice].tipo_zona = System.Convert.ToByte(ultraGrid1.Rows[r].Cells[2].Value);
                        _ram.Zone[_indice].cicli = System.Convert.ToByte(ultraGrid1.Rows[r].Cells[4].Value);
                        _ram.Zone[_indice].Aree = 0;
                        _ram.Zone[_indice].Aree = myLib.general.SetBit16(_ram.Zone[_indice].Aree, 0, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[11].Value));
                        _ram.Zone[_indice].Aree = myLib.general.SetBit16(_ram.Zone[_indice].Aree, 1, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[12].Value));
                        _ram.Zone[_indice].Aree = myLib.general.SetBit16(_ram.Zone[_indice].Aree, 2, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[13].Value));
                        _ram.Zone[_indice].Aree = myLib.general.SetBit16(_ram.Zone[_indice].Aree, 3, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[14].Value));
                        _ram.Zone[_indice].Aree = myLib.general.SetBit16(_ram.Zone[_indice].Aree, 4, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[15].Value));

                        _ram.Zone[_indice].opzioni = 0;
                        _ram.Zone[_indice].opzioni = myLib.general.SetBit(_ram.Zone[_indice].opzioni, 0, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[16].Value));
                        _ram.Zone[_indice].opzioni = myLib.general.SetBit(_ram.Zone[_indice].opzioni, 1, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[17].Value));
                        _ram.Zone[_indice].opzioni = myLib.general.SetBit(_ram.Zone[_indice].opzioni, 2, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[18].Value));
                        _ram.Zone[_indice].opzioni = myLib.general.SetBit(_ram.Zone[_indice].opzioni, 3, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[19].Value));
                        _ram.Zone[_indice].opzioni = myLib.general.SetBit(_ram.Zone[_indice].opzioni, 4, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[20].Value));
                    }
                }
                else if (_Cliente.Modello == 4)
                {
                    // Modello 4 is tested before 2 and 3. The order makes no difference because
                    // the values are exclusive and the bodies are identical.
                    r = 0x00;
                    for (r = 0x00; r < ultraGrid1.Rows.Count; r++)
                    {
                        _indice = System.Convert.ToByte(ultraGrid1.Rows[r].Cells["_ID"].Value);
                        _ram.Descrizioni.logici[_indice].descrizione = System.Convert.ToString(ultraGrid1.Rows[r].Cells[0].Value);

                        _ram.Zone[_indice].tipo_zona = System.Convert.ToByte(ultraGrid1.Rows[r].Cells[2].Value);
                        _ram.Zone[_indice].cicli = System.Convert.ToByte(ultraGrid1.Rows[r].Cells[4].Value);
                        _ram.Zone[_indice].Aree = 0;
                        _ram.Zone[_indice].Aree = myLib.general.SetBit16(_ram.Zone[_indice].Aree, 0, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[11].Value));
                        _ram.Zone[_indice].Aree = myLib.general.SetBit16(_ram.Zone[_indice].Aree, 1, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[12].Value));
                        _ram.Zone[_indice].Aree = myLib.general.SetBit16(_ram.Zone[_indice].Aree, 2, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[13].Value));
                        _ram.Zone[_indice].Aree = myLib.general.SetBit16(_ram.Zone[_indice].Aree, 3, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[14].Value));
                        _ram.Zone[_indice].Aree = myLib.general.SetBit16(_ram.Zone[_indice].Aree, 4, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[15].Value));

                        _ram.Zone[_indice].opzioni = 0;
                        _ram.Zone[_indice].opzioni = myLib.general.SetBit(_ram.Zone[_indice].opzioni, 0, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[16].Value));
                        _ram.Zone[_indice].opzioni = myLib.general.SetBit(_ram.Zone[_indice].opzioni, 1, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[17].Value));
                        _ram.Zone[_indice].opzioni = myLib.general.SetBit(_ram.Zone[_indice].opzioni, 2, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[18].Value));
                        _ram.Zone[_indice].opzioni = myLib.general.SetBit(_ram.Zone[_indice].opzioni, 3, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[19].Value));
                        _ram.Zone[_indice].opzioni = myLib.general.SetBit(_ram.Zone[_indice].opzioni, 4, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[20].Value));
                    }
                }
                else if (_Cliente.Modello == 2)
                {
                    // Same row-to-slot copy as the other branches.
                    r = 0x00;
                    for (r = 0x00; r < ultraGrid1.Rows.Count; r++)
                    {
                        _indice = System.Convert.ToByte(ultraGrid1.Rows[r].Cells["_ID"].Value);
                        _ram.Descrizioni.logici[_indice].descrizione = System.Convert.ToString(ultraGrid1.Rows[r].Cells[0].Value);

                        _ram.Zone[_indice].tipo_zona = System.Convert.ToByte(ultraGrid1.Rows[r].Cells[2].Value);
                        _ram.Zone[_indice].cicli = System.Convert.ToByte(ultraGrid1.Rows[r].Cells[4].Value);
                        _ram.Zone[_indice].Aree = 0;
                        _ram.Zone[_indice].Aree = myLib.general.SetBit16(_ram.Zone[_indice].Aree, 0, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[11].Value));
                        _ram.Zone[_indice].Aree = myLib.general.SetBit16(_ram.Zone[_indice].Aree, 1, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[12].Value));
                        _ram.Zone[_indice].Aree = myLib.general.SetBit16(_ram.Zone[_indice].Aree, 2, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[13].Value));
                        _ram.Zone[_indice].Aree = myLib.general.SetBit16(_ram.Zone[_indice].Aree, 3, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[14].Value));
                        _ram.Zone[_indice].Aree = myLib.general.SetBit16(_ram.Zone[_indice].Aree, 4, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[15].Value));

                        _ram.Zone[_indice].opzioni = 0;
                        _ram.Zone[_indice].opzioni = myLib.general.SetBit(_ram.Zone[_indice].opzioni, 0, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[16].Value));
                        _ram.Zone[_indice].opzioni = myLib.general.SetBit(_ram.Zone[_indice].opzioni, 1, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[17].Value));
                        _ram.Zone[_indice].opzioni = myLib.general.SetBit(_ram.Zone[_indice].opzioni, 2, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[18].Value));
                        _ram.Zone[_indice].opzioni = myLib.general.SetBit(_ram.Zone[_indice].opzioni, 3, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[19].Value));
                        _ram.Zone[_indice].opzioni = myLib.general.SetBit(_ram.Zone[_indice].opzioni, 4, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[20].Value));
                    }
                }
                else if (_Cliente.Modello == 3)
                {
                    // Same row-to-slot copy as the other branches.
                    r = 0x00;
                    for (r = 0x00; r < ultraGrid1.Rows.Count; r++)
                    {
                        _indice = System.Convert.ToByte(ultraGrid1.Rows[r].Cells["_ID"].Value);
                        _ram.Descrizioni.logici[_indice].descrizione = System.Convert.ToString(ultraGrid1.Rows[r].Cells[0].Value);

                        _ram.Zone[_indice].tipo_zona = System.Convert.ToByte(ultraGrid1.Rows[r].Cells[2].Value);
                        _ram.Zone[_indice].cicli = System.Convert.ToByte(ultraGrid1.Rows[r].Cells[4].Value);
                        _ram.Zone[_indice].Aree = 0;
                        _ram.Zone[_indice].Aree = myLib.general.SetBit16(_ram.Zone[_indice].Aree, 0, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[11].Value));
                        _ram.Zone[_indice].Aree = myLib.general.SetBit16(_ram.Zone[_indice].Aree, 1, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[12].Value));
                        _ram.Zone[_indice].Aree = myLib.general.SetBit16(_ram.Zone[_indice].Aree, 2, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[13].Value));
                        _ram.Zone[_indice].Aree = myLib.general.SetBit16(_ram.Zone[_indice].Aree, 3, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[14].Value));
                        _ram.Zone[_indice].Aree = myLib.general.SetBit16(_ram.Zone[_indice].Aree, 4, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[15].Value));

                        _ram.Zone[_indice].opzioni = 0;
                        _ram.Zone[_indice].opzioni = myLib.general.SetBit(_ram.Zone[_indice].opzioni, 0, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[16].Value));
                        _ram.Zone[_indice].opzioni = myLib.general.SetBit(_ram.Zone[_indice].opzioni, 1, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[17].Value));
                        _ram.Zone[_indice].opzioni = myLib.general.SetBit(_ram.Zone[_indice].opzioni, 2, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[18].Value));
                        _ram.Zone[_indice].opzioni = myLib.general.SetBit(_ram.Zone[_indice].opzioni, 3, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[19].Value));
                        _ram.Zone[_indice].opzioni = myLib.general.SetBit(_ram.Zone[_indice].opzioni, 4, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[20].Value));
                    }
                }
                else if (_Cliente.Modello == 5)
                {
                    // Last accepted model value. Any Modello above 5 falls through without
                    // touching `_ram`.
                    r = 0x00;
                    for (r = 0x00; r < ultraGrid1.Rows.Count; r++)
                    {
                        _indice = System.Convert.ToByte(ultraGrid1.Rows[r].Cells["_ID"].Value);
                        _ram.Descrizioni.logici[_indice].descrizione = System.Convert.ToString(ultraGrid1.Rows[r].Cells[0].Value);

                        _ram.Zone[_indice].tipo_zona = System.Convert.ToByte(ultraGrid1.Rows[r].Cells[2].Value);
                        _ram.Zone[_indice].cicli = System.Convert.ToByte(ultraGrid1.Rows[r].Cells[4].Value);
                        _ram.Zone[_indice].Aree = 0;
                        _ram.Zone[_indice].Aree = myLib.general.SetBit16(_ram.Zone[_indice].Aree, 0, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[11].Value));
                        _ram.Zone[_indice].Aree = myLib.general.SetBit16(_ram.Zone[_indice].Aree, 1, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[12].Value));
                        _ram.Zone[_indice].Aree = myLib.general.SetBit16(_ram.Zone[_indice].Aree, 2, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[13].Value));
                        _ram.Zone[_indice].Aree = myLib.general.SetBit16(_ram.Zone[_indice].Aree, 3, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[14].Value));
                        _ram.Zone[_indice].Aree = myLib.general.SetBit16(_ram.Zone[_indice].Aree, 4, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[15].Value));

                        _ram.Zone[_indice].opzioni = 0;
                        _ram.Zone[_indice].opzioni = myLib.general.SetBit(_ram.Zone[_indice].opzioni, 0, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[16].Value));
                        _ram.Zone[_indice].opzioni = myLib.general.SetBit(_ram.Zone[_indice].opzioni, 1, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[17].Value));
                        _ram.Zone[_indice].opzioni = myLib.general.SetBit(_ram.Zone[_indice].opzioni, 2, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[18].Value));
                        _ram.Zone[_indice].opzioni = myLib.general.SetBit(_ram.Zone[_indice].opzioni, 3, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[19].Value));
                        _ram.Zone[_indice].opzioni = myLib.general.SetBit(_ram.Zone[_indice].opzioni, 4, System.Convert.ToBoolean(ultraGrid1.Rows[r].Cells[20].Value));

                    }
                }
            }
            catch (Exception ex)
            {
                // The error is shown with the form as owner and its title as caption. The method
                // then returns normally, so the caller cannot tell the copy stopped early.
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Rebuilds the output list from `_ram`: all fixed outputs first, in array order, then
        /// qualifying terminals in physical-slot order. Each row holds two descriptions, the 7-bit
        /// time, a mode flag, six option booleans, an id and two text values. Fixed outputs get ids
        /// -1, -2, … and terminals get their logical index (0 or more), so the sign of the id tells
        /// the two kinds of row apart.
        /// </summary>
        private void StructToFormUscite()
        {
            // Mode flag for the current row: 1 when bit 7 of tempo_mono is set, otherwise 0.
            byte tipo = 0;

            // Rows are cleared first so that calling this method again replaces the list instead
            // of appending duplicates.
            ultraDataSource1.Rows.Clear();
            // Logical terminal index looked up from the physical-slot table.
            byte i = 0;

            // One row is added for every fixed output slot, whatever its content.
            for (int r = 0x00; r < general.MAX_NUM_USCITE_FISSE; r++)
            {
                // The flag is reset on each pass because it is only ever raised below; without the
                // reset a 1 from one output would carry into the next.
                tipo = 0;
                // tempo_mono packs two values. Bit 7 is the mode flag and bits 0–6 are the time.
                // Example: 0x85 (133) gives flag 1 and time 5, while 0x05 gives flag 0 and time 5.
                if (myLib.general.IsBitSet(_ram.Uscite[r].tempo_mono, 7)) tipo = 0x01;

                // Both description columns take the fixed-output description, because a fixed
                // output has no separate physical name. Options bits 0–5 become six boolean
                // columns. The id is -(r+1), so r = 0 gives -1 and r = 2 gives -3. The last two
                // columns come from the same CercaStringa call with keys 100 and 101.
                ultraDataSource1.Rows.Add(new object[] {
                                   _ram.Descrizioni.uscitefisse[r].descrizione,
                                   _ram.Descrizioni.uscitefisse[r].descrizione,
                                   _ram.Uscite[r].tempo_mono & 0x7F,
                                   tipo,
                                   myLib.general.IsBitSet(_ram.Uscite[r].opt_out.opzioni, 0),
                                   myLib.general.IsBitSet(_ram.Uscite[r].opt_out.opzioni, 1),
                                   myLib.general.IsBitSet(_ram.Uscite[r].opt_out.opzioni, 2),
                                   myLib.general.IsBitSet(_ram.Uscite[r].opt_out.opzioni, 3),
                                   myLib.general.IsBitSet(_ram.Uscite[r].opt_out.opzioni, 4),
                                   myLib.general.IsBitSet(_ram.Uscite[r].opt_out.opzioni, 5)
                                   , (r + 1) * -1,
                                   myLib.StringheFunct.CercaStringa(9395, _datiglob.StringheGlobali, 100, true),
                                   myLib.StringheFunct.CercaStringa(9395, _datiglob.StringheGlobali, 101, true)
                                   });

            }


            // Walks the physical terminal slots. Each slot holds a logical terminal index, or 0xFF
            // when nothing is assigned.
            for (int r = 0x00; r < general.MAX_NUM_TERMINALI_FISICI; r++)
            {

                // Empty slots (0xFF) are skipped before indexing, because 0xFF would otherwise be
                // used as an index into Terminali.
                if (_ram.VettoreTerminaliFisici[r] != 0xFF)
                {
                    // From here on, `i` addresses the logical tables (Terminali, logici) and `r`
                    // addresses the physical description table.
                    i = _ram.VettoreTerminaliFisici[r];
                    // Only terminal types 1 and 2 are listed as outputs. Assigned terminals of any
                    // other type produce no row.
                    if (_ram.Terminali[i].tipo_term == 1 || _ram.Terminali[i].tipo_term == 2)
                    {
                        tipo = 0;
                        // Same bit-7 split as for fixed outputs, applied to the terminal's own
                        // tempo_mono.
                        if (myLib.general.IsBitSet(_ram.Terminali[i].tempo_mono, 7)) tipo = 0x01;

                        // The first column shows the logical description and the second the
                        // physical one. The id column holds the logical index `i`, which is
                        // non-negative, so these rows cannot clash with the negative fixed-output
                        // ids. The two text columns come from the same lookups as the fixed-output
                        // rows.
                        ultraDataSource1.Rows.Add(new object[] {
                               _ram.Descrizioni.logici[i].descrizione,
                               _ram.Descrizioni.fisici[r].descrizione,
                               _ram.Terminali[i].tempo_mono & 0x7F,
                               tipo,
                               myLib.general.IsBitSet(_ram.Terminali[i].opt_out.opzioni, 0),
                               myLib.general.IsBitSet(_ram.Terminali[i].opt_out.opzioni, 1),
                               myLib.general.IsBitSet(_ram.Terminali[i].opt_out.opzioni, 2),
                               myLib.general.IsBitSet(_ram.Terminali[i].opt_out.opzioni, 3),
                               myLib.general.IsBitSet(_ram.Terminali[i].opt_out.opzioni, 4),
                               myLib.general.IsBitSet(_ram.Terminali[i].opt_out.opzioni, 5),
                               (i),
                                myLib.StringheFunct.CercaStringa(9395, _datiglob.StringheGlobali, 100, true),
                                   myLib.StringheFunct.CercaStringa(9395, _datiglob.StringheGlobali, 101, true)
                               });

                    }
                }


            }

        }

    }
}
