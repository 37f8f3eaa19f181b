/*
 * Rebuilds the zone summary grid from the panel image held in _ram, adding one row for each used
 * physical terminal whose tipo_term is 0, 2 or 3, and an extra row for the second zone of each
 * tipo_term 3 terminal. StructToFormZone clears ultraDataSource1 and picks a branch by
 * _Cliente.Modello. It then walks the physical slots in VettoreTerminaliFisici and, for each used
 * slot, reads the Terminali, Zone and Descrizioni entries at the mapped zone index. Packed bytes
 * are split along the way: the low seven bits of durata and sensibilita become shown values, and
 * bit 7 becomes a separate flag column. The branches for Modello 0, 1, 4, 2, 3 and 5 run the same
 * steps, and any other Modello leaves the grid empty after the clear.
 */
using System.Windows.Forms;

namespace Centrale2
{
    public partial class riepilogo_generico : Form
    {
        /// <summary>
        /// Fills ultraDataSource1 by position, so the order of values in each object array must
        /// match the column order of the data source band. Moving, adding or dropping one value
        /// shifts every later value into a neighbouring column. The method reads _ram and _Cliente
        /// and writes only the grid rows.
        /// </summary>
        private void StructToFormZone()
        {
            // Flag cell taken from bit 7 of the zone's sensibilita byte: 0 when clear, 1 when set.
            // It is recomputed for each zone just before that zone's main row is added.
            byte sens_led = 0;
            // Typed as object because the same column receives an int 0 or 1 when
            // TapparellaInerziale returns 0, and the string "-" when it returns 1 or 2.
            object num_im = 0;
            // Clearing first makes each call a full rebuild, so calling the method again after
            // _ram changes replaces the rows instead of appending a second copy of every zone.
            ultraDataSource1.Rows.Clear();

            // Branch for Modello 0. Each branch declares its own id_zona, durata, sensib, imp and
            // j, while sens_led and num_im are shared at method level. The branch tests compare
            // against distinct constants, so at most one branch runs per call.
            if (_Cliente.Modello == 0)
            {
                // Index into Terminali, Zone and Descrizioni.logici for the current slot. It is
                // read from VettoreTerminaliFisici, not derived from j.
                int id_zona;
                // The three timing cells default to "-" and are overwritten only by the
                // TapparellaInerziale blocks below.
                object durata = "-";
                object sensib = "-";
                object imp = "-";

                int j;
                // Visits every physical slot in index order, so rows appear in slot order and the
                // second row of a tipo_term 3 terminal follows its main row directly.
                for (j = 0; j < general.MAX_NUM_TERMINALI_FISICI; j++)
                {
                    // 255 marks an unused physical slot, which adds no row. Any other value is
                    // used directly as a zone index into the arrays of _ram.
                    if (_ram.VettoreTerminaliFisici[j] != 255)
                    {
                        // Example: if slot 4 holds 12, the row uses Terminali[12], Zone[12] and
                        // logici[12] for its data, but fisici[4] for the physical description.
                        id_zona = _ram.VettoreTerminaliFisici[j];

                        // Only tipo_term 0, 2 and 3 get a main row. Any other value, 1 for
                        // instance, adds nothing at all, because the second-row check below also
                        // needs 3.
                        if (_ram.Terminali[id_zona].tipo_term == 0 || _ram.Terminali[id_zona].tipo_term == 2 || _ram.Terminali[id_zona].tipo_term == 3)
                        {
                            // Resetting per zone keeps the previous zone's values out of this row.
                            // When TapparellaInerziale returns something other than 0, 1 or 2,
                            // none of the three blocks below runs and durata, sensib and imp stay
                            // "-".
                            durata = "-";
                            sensib = "-";
                            imp = "-";

                            // Result 0 shows all three timing values. Both durata and sensibilita
                            // are packed bytes whose bit 7 holds a flag rather than part of the
                            // value.
                            if (TapparellaInerziale(_ram.Terminali[id_zona].livelli_1) == 0)
                            {
                                // Masking with 0x7F keeps bits 0 to 6. A durata of 0x85 (133)
                                // shows as 5, and its bit 7 goes to num_im just below.
                                durata = _ram.Zone[id_zona].durata & 0x7F;
                                // Same split for sensibilita: 0x8A (138) shows as 10, and its bit
                                // 7 goes to sens_led after the three blocks.
                                sensib = _ram.Zone[id_zona].sensibilita & 0x7F;
                                // impulsi is shown as stored, with no mask applied.
                                imp = _ram.Zone[id_zona].impulsi;

                                // num_im becomes 0 or 1 from bit 7 of the unmasked durata. With
                                // durata 0x85 it is 1; with 0x05 it stays 0.
                                num_im = 0;
                                if (myLib.general.IsBitSet(_ram.Zone[id_zona].durata, 7)) num_im = 1;
                            }

                            // Result 1 hides durata and sets num_im to "-", while sensitivity and
                            // pulses are still shown.
                            if (TapparellaInerziale(_ram.Terminali[id_zona].livelli_1) == 1)
                            {
                                durata = "-";
                                // The sensitivity mask is the same as in result 0, so bit 7 never
                                // reaches this cell and is reported only through sens_led.
                                sensib = _ram.Zone[id_zona].sensibilita & 0x7F;
                                imp = _ram.Zone[id_zona].impulsi;

                                num_im = "-";
                            }

                            // Result 2 shows durata unmasked, so bit 7 counts as part of the
                            // value. A durata of 0x85 shows as 133 here, not 5. No flag is split
                            // out, so num_im is "-".
                            if (TapparellaInerziale(_ram.Terminali[id_zona].livelli_1) == 2)
                            {
                                durata = _ram.Zone[id_zona].durata;
                                sensib = _ram.Zone[id_zona].sensibilita & 0x7F;
                                imp = _ram.Zone[id_zona].impulsi;

                                num_im = "-";
                            }

                            // sens_led is derived from bit 7 of sensibilita whatever
                            // TapparellaInerziale returns. The flag column therefore holds 0 or 1
                            // even when the sensitivity cell shows "-".
                            sens_led = 0;
                            if (myLib.general.IsBitSet(_ram.Zone[id_zona].sensibilita, 7)) sens_led = 1;

                            // Row layout by position, 22 values: the logical and physical
                            // descriptions, tipo_zona, bilanciamento from Terminali, cicli, and
                            // the TapparellaInerziale result. Then come durata, num_im, sensib,
                            // sens_led and impulsi, followed by bits 0 to 4 of the 16-bit Aree
                            // mask and bits 0 to 4 of opzioni. id_zona comes last, so each row
                            // records which Zone entry it shows.
                            ultraDataSource1.Rows.Add(new object[] {
                                _ram.Descrizioni.logici[id_zona].descrizione,
                                _ram.Descrizioni.fisici[j].descrizione,
                                _ram.Zone[id_zona].tipo_zona,
                                _ram.Terminali[id_zona].bilanciamento,
                                _ram.Zone[id_zona].cicli,
                                TapparellaInerziale(_ram.Terminali[id_zona].livelli_1),
                                durata, num_im, sensib, sens_led, imp,
                                myLib.general.IsBitSet16(_ram.Zone[id_zona].Aree, 0),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona].Aree, 1),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona].Aree, 2),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona].Aree, 3),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona].Aree, 4),
                                myLib.general.IsBitSet(_ram.Zone[id_zona].opzioni, 0),
                                myLib.general.IsBitSet(_ram.Zone[id_zona].opzioni, 1),
                                myLib.general.IsBitSet(_ram.Zone[id_zona].opzioni, 2),
                                myLib.general.IsBitSet(_ram.Zone[id_zona].opzioni, 3),
                                myLib.general.IsBitSet(_ram.Zone[id_zona].opzioni, 4),
                                id_zona });
                        }

                        // A tipo_term 3 terminal also owns a second zone stored
                        // MAX_NUM_TERMINALI_LOGICI entries further on in Zone and
                        // Descrizioni.logici. This test is separate from the one above, so such a
                        // terminal adds two rows.
                        if (_ram.Terminali[id_zona].tipo_term == 3)
                        {
                            // The second row keeps the physical description with "D" appended. It
                            // puts "-" in the balancing and TapparellaInerziale cells and in all
                            // five timing cells, reads tipo_zona, cicli, areas and options from
                            // the offset zone, and stores the offset index last. For id_zona 7
                            // every value comes from entry 7 + MAX_NUM_TERMINALI_LOGICI. It
                            // supplies the same 22 values as the main row, so the columns line up.
                            ultraDataSource1.Rows.Add(new object[] {
                                _ram.Descrizioni.logici[id_zona + general.MAX_NUM_TERMINALI_LOGICI].descrizione,
                                _ram.Descrizioni.fisici[j].descrizione + "D",
                                _ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].tipo_zona,
                                "-",
                                _ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].cicli,
                                "-",
                                "-", "-", "-", "-", "-",
                                myLib.general.IsBitSet16(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].Aree, 0),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].Aree, 1),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].Aree, 2),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].Aree, 3),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].Aree, 4),
                                myLib.general.IsBitSet(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 0),
                                myLib.general.IsBitSet(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 1),
                                myLib.general.IsBitSet(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 2),
                                myLib.general.IsBitSet(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 3),
                                myLib.general.IsBitSet(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 4),
                                id_zona + general.MAX_NUM_TERMINALI_LOGICI });
                        }
                    }
                }
            }

            // Branch for Modello 1, with the same steps and the same _ram structures as Modello 0.
            // A change to the row layout or to the byte decoding has to be repeated in all six
            // branches, or the grid will differ between models.
            if (_Cliente.Modello == 1)
            {
                int id_zona;
                object durata = "-";
                object sensib = "-";
                object imp = "-";

                int j;
                for (j = 0; j < general.MAX_NUM_TERMINALI_FISICI; j++)
                {
                    // A slot value of 255 skips the slot. Any other value is trusted as a zone
                    // index below both the Zone size and the offset used for tipo_term 3.
                    if (_ram.VettoreTerminaliFisici[j] != 255)
                    {
                        id_zona = _ram.VettoreTerminaliFisici[j];

                        // The tipo_term filter for the main row is the same as in the Modello 0
                        // branch.
                        if (_ram.Terminali[id_zona].tipo_term == 0 || _ram.Terminali[id_zona].tipo_term == 2 || _ram.Terminali[id_zona].tipo_term == 3)
                        {
                            // Per-zone reset of the three timing cells. num_im and sens_led are
                            // not reset here: sens_led is set a few lines below, and num_im only
                            // inside the result blocks.
                            durata = "-";
                            sensib = "-";
                            imp = "-";

                            if (TapparellaInerziale(_ram.Terminali[id_zona].livelli_1) == 0)
                            {
                                // For durata 0x7F (127), the cell shows 127 and num_im is 0; for
                                // 0xFF (255), it shows 127 and num_im is 1.
                                durata = _ram.Zone[id_zona].durata & 0x7F;
                                sensib = _ram.Zone[id_zona].sensibilita & 0x7F;
                                imp = _ram.Zone[id_zona].impulsi;

                                num_im = 0;
                                if (myLib.general.IsBitSet(_ram.Zone[id_zona].durata, 7)) num_im = 1;
                            }

                            // Result 1 again drops durata and its flag.
                            if (TapparellaInerziale(_ram.Terminali[id_zona].livelli_1) == 1)
                            {
                                durata = "-";
                                sensib = _ram.Zone[id_zona].sensibilita & 0x7F;
                                imp = _ram.Zone[id_zona].impulsi;

                                num_im = "-";
                            }

                            // Result 2 keeps the whole durata byte, giving a range of 0 to 255
                            // instead of 0 to 127.
                            if (TapparellaInerziale(_ram.Terminali[id_zona].livelli_1) == 2)
                            {
                                durata = _ram.Zone[id_zona].durata;
                                sensib = _ram.Zone[id_zona].sensibilita & 0x7F;
                                imp = _ram.Zone[id_zona].impulsi;

                                num_im = "-";
                            }

                            // Bit 7 of sensibilita sets the flag: 0x80 gives a shown sensitivity
                            // of 0 with sens_led 1.
                            sens_led = 0;
                            if (myLib.general.IsBitSet(_ram.Zone[id_zona].sensibilita, 7)) sens_led = 1;

                            // The values are added in the same positional order as in the Modello
                            // 0 branch. The trailing id_zona is the unshifted index for main rows.
                            ultraDataSource1.Rows.Add(new object[] {
                                _ram.Descrizioni.logici[id_zona].descrizione,
                                _ram.Descrizioni.fisici[j].descrizione,
                                _ram.Zone[id_zona].tipo_zona,
                                _ram.Terminali[id_zona].bilanciamento,
                                _ram.Zone[id_zona].cicli,
                                TapparellaInerziale(_ram.Terminali[id_zona].livelli_1),
                                durata, num_im, sensib, sens_led, imp,
                                myLib.general.IsBitSet16(_ram.Zone[id_zona].Aree, 0),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona].Aree, 1),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona].Aree, 2),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona].Aree, 3),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona].Aree, 4),
                                myLib.general.IsBitSet(_ram.Zone[id_zona].opzioni, 0),
                                myLib.general.IsBitSet(_ram.Zone[id_zona].opzioni, 1),
                                myLib.general.IsBitSet(_ram.Zone[id_zona].opzioni, 2),
                                myLib.general.IsBitSet(_ram.Zone[id_zona].opzioni, 3),
                                myLib.general.IsBitSet(_ram.Zone[id_zona].opzioni, 4),
                                id_zona });
                        }

                        // The second zone of a tipo_term 3 terminal gets its own row, placed right
                        // after the terminal's main row.
                        if (_ram.Terminali[id_zona].tipo_term == 3)
                        {
                            // The trailing value is the shifted index, which tells this row apart
                            // from the main row of the same terminal.
                            ultraDataSource1.Rows.Add(new object[] {
                                _ram.Descrizioni.logici[id_zona + general.MAX_NUM_TERMINALI_LOGICI].descrizione,
                                _ram.Descrizioni.fisici[j].descrizione + "D",
                                _ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].tipo_zona,
                                "-",
                                _ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].cicli,
                                "-",
                                "-", "-", "-", "-", "-",
                                myLib.general.IsBitSet16(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].Aree, 0),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].Aree, 1),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].Aree, 2),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].Aree, 3),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].Aree, 4),
                                myLib.general.IsBitSet(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 0),
                                myLib.general.IsBitSet(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 1),
                                myLib.general.IsBitSet(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 2),
                                myLib.general.IsBitSet(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 3),
                                myLib.general.IsBitSet(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 4),
                                id_zona + general.MAX_NUM_TERMINALI_LOGICI });
                        }
                    }
                }
            }

            // Branch for Modello 4. It comes before Modello 2 and 3 in the text, but since only
            // one branch matches a given Modello, the order of the branches does not change the
            // result.
            if (_Cliente.Modello == 4)
            {
                int id_zona;
                object durata = "-";
                object sensib = "-";
                object imp = "-";

                int j;
                for (j = 0; j < general.MAX_NUM_TERMINALI_FISICI; j++)
                {
                    // Used-slot test: 255 means empty.
                    if (_ram.VettoreTerminaliFisici[j] != 255)
                    {
                        id_zona = _ram.VettoreTerminaliFisici[j];

                        // Main-row filter on tipo_term 0, 2 or 3.
                        if (_ram.Terminali[id_zona].tipo_term == 0 || _ram.Terminali[id_zona].tipo_term == 2 || _ram.Terminali[id_zona].tipo_term == 3)
                        {
                            durata = "-";
                            sensib = "-";
                            imp = "-";

                            if (TapparellaInerziale(_ram.Terminali[id_zona].livelli_1) == 0)
                            {
                                // The low seven bits give a shown duration from 0 to 127.
                                durata = _ram.Zone[id_zona].durata & 0x7F;
                                sensib = _ram.Zone[id_zona].sensibilita & 0x7F;
                                imp = _ram.Zone[id_zona].impulsi;

                                // The duration flag for result 0 comes from bit 7 of durata.
                                num_im = 0;
                                if (myLib.general.IsBitSet(_ram.Zone[id_zona].durata, 7)) num_im = 1;
                            }

                            // Result 1 shows sensitivity and pulses only.
                            if (TapparellaInerziale(_ram.Terminali[id_zona].livelli_1) == 1)
                            {
                                durata = "-";
                                sensib = _ram.Zone[id_zona].sensibilita & 0x7F;
                                imp = _ram.Zone[id_zona].impulsi;

                                num_im = "-";
                            }

                            // Result 2 shows the raw durata.
                            if (TapparellaInerziale(_ram.Terminali[id_zona].livelli_1) == 2)
                            {
                                durata = _ram.Zone[id_zona].durata;
                                sensib = _ram.Zone[id_zona].sensibilita & 0x7F;
                                imp = _ram.Zone[id_zona].impulsi;

                                num_im = "-";
                            }

                            // The sensitivity flag is taken from bit 7 of sensibilita.
                            sens_led = 0;
                            if (myLib.general.IsBitSet(_ram.Zone[id_zona].sensibilita, 7)) sens_led = 1;

                            // The main row uses the same 22-value layout as the other branches.
                            ultraDataSource1.Rows.Add(new object[] {
                                _ram.Descrizioni.logici[id_zona].descrizione,
                                _ram.Descrizioni.fisici[j].descrizione,
                                _ram.Zone[id_zona].tipo_zona,
                                _ram.Terminali[id_zona].bilanciamento,
                                _ram.Zone[id_zona].cicli,
                                TapparellaInerziale(_ram.Terminali[id_zona].livelli_1),
                                durata, num_im, sensib, sens_led, imp,
                                myLib.general.IsBitSet16(_ram.Zone[id_zona].Aree, 0),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona].Aree, 1),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona].Aree, 2),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona].Aree, 3),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona].Aree, 4),
                                myLib.general.IsBitSet(_ram.Zone[id_zona].opzioni, 0),
                                myLib.general.IsBitSet(_ram.Zone[id_zona].opzioni, 1),
                                myLib.general.IsBitSet(_ram.Zone[id_zona].opzioni, 2),
                                myLib.general.IsBitSet(_ram.Zone[id_zona].opzioni, 3),
                                myLib.general.IsBitSet(_ram.Zone[id_zona].opzioni, 4),
                                id_zona });
                        }

                        // For tipo_term 3, a second row is built from the offset zone.
                        if (_ram.Terminali[id_zona].tipo_term == 3)
                        {
                            // The offset row shows "-" for every terminal-level and timing cell.
                            ultraDataSource1.Rows.Add(new object[] {
                                _ram.Descrizioni.logici[id_zona + general.MAX_NUM_TERMINALI_LOGICI].descrizione,
                                _ram.Descrizioni.fisici[j].descrizione + "D",
                                _ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].tipo_zona,
                                "-",
                                _ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].cicli,
                                "-",
                                "-", "-", "-", "-", "-",
                                myLib.general.IsBitSet16(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].Aree, 0),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].Aree, 1),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].Aree, 2),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].Aree, 3),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].Aree, 4),
                                myLib.general.IsBitSet(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 0),
                                myLib.general.IsBitSet(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 1),
                                myLib.general.IsBitSet(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 2),
                                myLib.general.IsBitSet(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 3),
                                myLib.general.IsBitSet(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 4),
                                id_zona + general.MAX_NUM_TERMINALI_LOGICI });
                        }
                    }
                }
            }

            // Branch for Modello 2, following the same steps.
            if (_Cliente.Modello == 2)
            {
                int id_zona;
                object durata = "-";
                object sensib = "-";
                object imp = "-";

                int j;
                for (j = 0; j < general.MAX_NUM_TERMINALI_FISICI; j++)
                {
                    // Slots holding 255 are skipped.
                    if (_ram.VettoreTerminaliFisici[j] != 255)
                    {
                        id_zona = _ram.VettoreTerminaliFisici[j];

                        if (_ram.Terminali[id_zona].tipo_term == 0 || _ram.Terminali[id_zona].tipo_term == 2 || _ram.Terminali[id_zona].tipo_term == 3)
                        {
                            durata = "-";
                            sensib = "-";
                            // The three timing cells start as "-" for each qualifying zone.
                            imp = "-";

                            if (TapparellaInerziale(_ram.Terminali[id_zona].livelli_1) == 0)
                            {
                                // In result 0, durata is masked to bits 0 to 6.
                                durata = _ram.Zone[id_zona].durata & 0x7F;
                                sensib = _ram.Zone[id_zona].sensibilita & 0x7F;
                                imp = _ram.Zone[id_zona].impulsi;

                                num_im = 0;
                                if (myLib.general.IsBitSet(_ram.Zone[id_zona].durata, 7)) num_im = 1;
                            }

                            // In result 1, durata and num_im are "-".
                            if (TapparellaInerziale(_ram.Terminali[id_zona].livelli_1) == 1)
                            {
                                durata = "-";
                                sensib = _ram.Zone[id_zona].sensibilita & 0x7F;
                                imp = _ram.Zone[id_zona].impulsi;

                                num_im = "-";
                            }

                            // In result 2, durata is shown unmasked.
                            if (TapparellaInerziale(_ram.Terminali[id_zona].livelli_1) == 2)
                            {
                                durata = _ram.Zone[id_zona].durata;
                                sensib = _ram.Zone[id_zona].sensibilita & 0x7F;
                                imp = _ram.Zone[id_zona].impulsi;

                                num_im = "-";
                            }

                            sens_led = 0;
                            // sens_led comes from bit 7 of sensibilita.
                            if (myLib.general.IsBitSet(_ram.Zone[id_zona].sensibilita, 7)) sens_led = 1;

                            // Positional main row, ending with id_zona.
                            ultraDataSource1.Rows.Add(new object[] {
                                _ram.Descrizioni.logici[id_zona].descrizione,
                                _ram.Descrizioni.fisici[j].descrizione,
                                _ram.Zone[id_zona].tipo_zona,
                                _ram.Terminali[id_zona].bilanciamento,
                                _ram.Zone[id_zona].cicli,
                                TapparellaInerziale(_ram.Terminali[id_zona].livelli_1),
                                durata, num_im, sensib, sens_led, imp,
                                myLib.general.IsBitSet16(_ram.Zone[id_zona].Aree, 0),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona].Aree, 1),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona].Aree, 2),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona].Aree, 3),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona].Aree, 4),
                                myLib.general.IsBitSet(_ram.Zone[id_zona].opzioni, 0),
                                myLib.general.IsBitSet(_ram.Zone[id_zona].opzioni, 1),
                                myLib.general.IsBitSet(_ram.Zone[id_zona].opzioni, 2),
                                myLib.general.IsBitSet(_ram.Zone[id_zona].opzioni, 3),
                                myLib.general.IsBitSet(_ram.Zone[id_zona].opzioni, 4),
                                id_zona });
                        }

                        // A tipo_term 3 terminal adds its second zone's row.
                        if (_ram.Terminali[id_zona].tipo_term == 3)
                        {
                            // The "D" suffix marks the row built from the offset zone.
                            ultraDataSource1.Rows.Add(new object[] {
                                _ram.Descrizioni.logici[id_zona + general.MAX_NUM_TERMINALI_LOGICI].descrizione,
                                _ram.Descrizioni.fisici[j].descrizione + "D",
                                _ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].tipo_zona,
                                "-",
                                _ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].cicli,
                                "-",
                                "-", "-", "-", "-", "-",
                                myLib.general.IsBitSet16(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].Aree, 0),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].Aree, 1),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].Aree, 2),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].Aree, 3),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].Aree, 4),
                                myLib.general.IsBitSet(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 0),
                                myLib.general.IsBitSet(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 1),
                                myLib.general.IsBitSet(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 2),
                                myLib.general.IsBitSet(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 3),
                                myLib.general.IsBitSet(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 4),
                                id_zona + general.MAX_NUM_TERMINALI_LOGICI });
                        }
                    }
                }
            }

            // Branch for Modello 3, following the same steps.
            if (_Cliente.Modello == 3)
            {
                int id_zona;
                object durata = "-";
                object sensib = "-";
                object imp = "-";

                int j;
                for (j = 0; j < general.MAX_NUM_TERMINALI_FISICI; j++)
                {
                    // Unused slots, marked 255, add nothing.
                    if (_ram.VettoreTerminaliFisici[j] != 255)
                    {
                        id_zona = _ram.VettoreTerminaliFisici[j];

                        // tipo_term 0, 2 or 3 qualifies for a main row.
                        if (_ram.Terminali[id_zona].tipo_term == 0 || _ram.Terminali[id_zona].tipo_term == 2 || _ram.Terminali[id_zona].tipo_term == 3)
                        {
                            durata = "-";
                            sensib = "-";
                            imp = "-";

                            if (TapparellaInerziale(_ram.Terminali[id_zona].livelli_1) == 0)
                            {
                                // Masked durata for result 0: 0x85 shows as 5.
                                durata = _ram.Zone[id_zona].durata & 0x7F;
                                sensib = _ram.Zone[id_zona].sensibilita & 0x7F;
                                imp = _ram.Zone[id_zona].impulsi;

                                // num_im gets bit 7 of the unmasked durata.
                                num_im = 0;
                                if (myLib.general.IsBitSet(_ram.Zone[id_zona].durata, 7)) num_im = 1;
                            }

                            // Result 1 hides durata.
                            if (TapparellaInerziale(_ram.Terminali[id_zona].livelli_1) == 1)
                            {
                                durata = "-";
                                sensib = _ram.Zone[id_zona].sensibilita & 0x7F;
                                imp = _ram.Zone[id_zona].impulsi;

                                num_im = "-";
                            }

                            // Result 2: 0x85 shows as 133.
                            if (TapparellaInerziale(_ram.Terminali[id_zona].livelli_1) == 2)
                            {
                                durata = _ram.Zone[id_zona].durata;
                                sensib = _ram.Zone[id_zona].sensibilita & 0x7F;
                                imp = _ram.Zone[id_zona].impulsi;

                                num_im = "-";
                            }

                            sens_led = 0;
                            // The sensitivity flag works as in the other branches.
                            if (myLib.general.IsBitSet(_ram.Zone[id_zona].sensibilita, 7)) sens_led = 1;

                            // Main row with 22 positional values.
                            ultraDataSource1.Rows.Add(new object[] {
                                _ram.Descrizioni.logici[id_zona].descrizione,
                                _ram.Descrizioni.fisici[j].descrizione,
                                _ram.Zone[id_zona].tipo_zona,
                                _ram.Terminali[id_zona].bilanciamento,
                                _ram.Zone[id_zona].cicli,
                                TapparellaInerziale(_ram.Terminali[id_zona].livelli_1),
                                durata, num_im, sensib, sens_led, imp,
                                myLib.general.IsBitSet16(_ram.Zone[id_zona].Aree, 0),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona].Aree, 1),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona].Aree, 2),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona].Aree, 3),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona].Aree, 4),
                                myLib.general.IsBitSet(_ram.Zone[id_zona].opzioni, 0),
                                myLib.general.IsBitSet(_ram.Zone[id_zona].opzioni, 1),
                                myLib.general.IsBitSet(_ram.Zone[id_zona].opzioni, 2),
                                myLib.general.IsBitSet(_ram.Zone[id_zona].opzioni, 3),
                                myLib.general.IsBitSet(_ram.Zone[id_zona].opzioni, 4),
                                id_zona });
                        }

                        // Second row for a tipo_term 3 terminal.
                        if (_ram.Terminali[id_zona].tipo_term == 3)
                        {
                            // Zone data for this row comes from id_zona +
                            // MAX_NUM_TERMINALI_LOGICI.
                            ultraDataSource1.Rows.Add(new object[] {
                                _ram.Descrizioni.logici[id_zona + general.MAX_NUM_TERMINALI_LOGICI].descrizione,
                                _ram.Descrizioni.fisici[j].descrizione + "D",
                                _ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].tipo_zona,
                                "-",
                                _ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].cicli,
                                "-",
                                "-", "-", "-", "-", "-",
                                myLib.general.IsBitSet16(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].Aree, 0),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].Aree, 1),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].Aree, 2),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].Aree, 3),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].Aree, 4),
                                myLib.general.IsBitSet(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 0),
                                myLib.general.IsBitSet(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 1),
                                myLib.general.IsBitSet(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 2),
                                myLib.general.IsBitSet(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 3),
                                myLib.general.IsBitSet(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 4),
                                id_zona + general.MAX_NUM_TERMINALI_LOGICI });
                        }
                    }
                }
            }

            // Branch for Modello 5, the last one tested. Any Modello other than 0 to 5 reaches the
            // end of the method with the grid still empty from the clear at the start.
            if (_Cliente.Modello == 5)
            {
                int id_zona;
                object durata = "-";
                object sensib = "-";
                object imp = "-";

                int j;
                for (j = 0; j < general.MAX_NUM_TERMINALI_FISICI; j++)
                {
                    // A slot of 255 adds no row.
                    if (_ram.VettoreTerminaliFisici[j] != 255)
                    {
                        id_zona = _ram.VettoreTerminaliFisici[j];

                        // The main-row filter is unchanged from the other branches.
                        if (_ram.Terminali[id_zona].tipo_term == 0 || _ram.Terminali[id_zona].tipo_term == 2 || _ram.Terminali[id_zona].tipo_term == 3)
                        {
                            durata = "-";
                            sensib = "-";
                            imp = "-";

                            if (TapparellaInerziale(_ram.Terminali[id_zona].livelli_1) == 0)
                            {
                                // In result 0, durata keeps bits 0 to 6.
                                durata = _ram.Zone[id_zona].durata & 0x7F;
                                sensib = _ram.Zone[id_zona].sensibilita & 0x7F;
                                imp = _ram.Zone[id_zona].impulsi;

                                // num_im is 1 only when bit 7 of durata is set.
                                num_im = 0;
                                if (myLib.general.IsBitSet(_ram.Zone[id_zona].durata, 7)) num_im = 1;
                            }

                            // In result 1, num_im is "-".
                            if (TapparellaInerziale(_ram.Terminali[id_zona].livelli_1) == 1)
                            {
                                durata = "-";
                                sensib = _ram.Zone[id_zona].sensibilita & 0x7F;
                                imp = _ram.Zone[id_zona].impulsi;

                                num_im = "-";
                            }

                            // In result 2, the durata byte is shown unmasked.
                            if (TapparellaInerziale(_ram.Terminali[id_zona].livelli_1) == 2)
                            {
                                durata = _ram.Zone[id_zona].durata;
                                sensib = _ram.Zone[id_zona].sensibilita & 0x7F;
                                imp = _ram.Zone[id_zona].impulsi;

                                num_im = "-";
                            }

                            sens_led = 0;
                            // sens_led is 1 when bit 7 of sensibilita is set.
                            if (myLib.general.IsBitSet(_ram.Zone[id_zona].sensibilita, 7)) sens_led = 1;

                            // The main row ends with the unshifted id_zona.
                            ultraDataSource1.Rows.Add(new object[] {
                                _ram.Descrizioni.logici[id_zona].descrizione,
                                _ram.Descrizioni.fisici[j].descrizione,
                                _ram.Zone[id_zona].tipo_zona,
                                _ram.Terminali[id_zona].bilanciamento,
                                _ram.Zone[id_zona].cicli,
                                TapparellaInerziale(_ram.Terminali[id_zona].livelli_1),
                                durata, num_im, sensib, sens_led, imp,
                                myLib.general.IsBitSet16(_ram.Zone[id_zona].Aree, 0),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona].Aree, 1),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona].Aree, 2),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona].Aree, 3),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona].Aree, 4),
                                myLib.general.IsBitSet(_ram.Zone[id_zona].opzioni, 0),
                                myLib.general.IsBitSet(_ram.Zone[id_zona].opzioni, 1),
                                myLib.general.IsBitSet(_ram.Zone[id_zona].opzioni, 2),
                                myLib.general.IsBitSet(_ram.Zone[id_zona].opzioni, 3),
                                myLib.general.IsBitSet(_ram.Zone[id_zona].opzioni, 4),
                                id_zona });
                        }

                        // Only tipo_term 3 adds the extra row.
                        if (_ram.Terminali[id_zona].tipo_term == 3)
                        {
                            // The extra row ends with the shifted zone index.
                            ultraDataSource1.Rows.Add(new object[] {
                                _ram.Descrizioni.logici[id_zona + general.MAX_NUM_TERMINALI_LOGICI].descrizione,
                                _ram.Descrizioni.fisici[j].descrizione + "D",
                                _ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].tipo_zona,
                                "-",
                                _ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].cicli,
                                "-",
                                "-", "-", "-", "-", "-",
                                myLib.general.IsBitSet16(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].Aree, 0),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].Aree, 1),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].Aree, 2),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].Aree, 3),
                                myLib.general.IsBitSet16(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].Aree, 4),
                                myLib.general.IsBitSet(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 0),
                                myLib.general.IsBitSet(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 1),
                                myLib.general.IsBitSet(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 2),
                                myLib.general.IsBitSet(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 3),
                                myLib.general.IsBitSet(_ram.Zone[id_zona + general.MAX_NUM_TERMINALI_LOGICI].opzioni, 4),
                                id_zona + general.MAX_NUM_TERMINALI_LOGICI });
                        }
                    }
                }
            }
        }
    }
}
