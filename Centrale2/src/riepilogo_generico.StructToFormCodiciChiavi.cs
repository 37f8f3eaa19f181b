/*
 * Fills the form's grid source, ultraDataSource1, from the in-memory image _ram: one row per user
 * code or one row per key, depending on which method runs. Each fill method follows the same
 * order. It clears the source, walks every slot up to the general limit and builds a row from _ram
 * for the model in _Cliente.Modello. It then calls the main form with the slot count and true.
 * Both methods share the same data source, so whichever runs last decides what the grid shows.
 * CodificaTimerValue turns a byte into a two-digit text, with 0xff handled as a special case.
 */
using System;
using System.Windows.Forms;

using myLib;
using globaldef;

namespace Centrale2
{
    public partial class riepilogo_generico : System.Windows.Forms.Form
    {

        /// <summary>
        /// Builds 21 positional values per code: the 1-based slot number as text and the
        /// description. Then come area bits 0–4 of aree, option bits 0–2 of byte_opzioni, the raw
        /// timer, menu bits 0–3, and six menu bits at OFFSET_TABLE_ABIL_MENU offsets. Every listed
        /// model produces this same row, so a column change has to be made in every case alike.
        /// </summary>
        private void StructToFormCodici()
        {
            // The counter is a byte, so general.MAX_NUM_CODICI has to stay at or below 255. At 256
            // or more, i would wrap from 255 to 0 and the loop would never end.
            byte i;

            // Clearing first makes repeated calls replace the rows instead of appending a second
            // copy. It also drops any key rows left by StructToFormChiavi.
            ultraDataSource1.Rows.Clear();
            // Every slot gets a row, whether or not the code is in use. Descrizioni.codici and
            // Codici are indexed by the same i, so both need at least MAX_NUM_CODICI entries.
            for (i = 0; i < general.MAX_NUM_CODICI; i++)
            {
                // Modello is compared against byte casts of StrutturaDB. A model value not listed
                // below falls to default and adds nothing for that slot.
                switch (_Cliente.Modello)
                {
                    // Rows.Add takes the values by position, so element k fills column k of the
                    // data source. Reordering the array shifts every later column.
                    case (byte)StrutturaDB.T1_F:
                        // The slot label is i + 1 as text, so i = 0 shows "1". For aree = 0x0005
                        // the five area cells read true, false, true, false, false (bits 0 and 2
                        // set). Options use IsBitSet, not the 16-bit helper used for areas and
                        // menus. The timer is passed as stored, without going through
                        // CodificaTimerValue.
                        ultraDataSource1.Rows.Add(new object[] { Convert.ToString(i + 1),
                            _ram.Descrizioni.codici[i].descrizione,
                            general.IsBitSet16(_ram.Codici[i].aree, 0),
                            general.IsBitSet16(_ram.Codici[i].aree, 1),
                            general.IsBitSet16(_ram.Codici[i].aree, 2),
                            general.IsBitSet16(_ram.Codici[i].aree, 3),
                            general.IsBitSet16(_ram.Codici[i].aree, 4),
                            general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni,0),
                            general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni,1),
                            general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni,2),
                            _ram.Codici[i].timer,
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, 0),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, 1),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, 2),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, 3),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, (byte)OFFSET_TABLE_ABIL_MENU.MANUTENTORE),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, (byte)OFFSET_TABLE_ABIL_MENU.MOVIMENTI_CENTRALE),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, (byte)OFFSET_TABLE_ABIL_MENU.THERMO),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, (byte)OFFSET_TABLE_ABIL_MENU.ACCESSI),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, (byte)OFFSET_TABLE_ABIL_MENU.RIEPILOGO),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, (byte)OFFSET_TABLE_ABIL_MENU.INVIO_SMS) });
                        // Without this break the compiler rejects the fall-through into the next
                        // case.
                        break;

                    // Same column sequence and bit sources as the T1_F case. Keep the two in step.
                    case (byte)StrutturaDB.ULISSE:
                        ultraDataSource1.Rows.Add(new object[] { Convert.ToString(i + 1),
                            _ram.Descrizioni.codici[i].descrizione,
                            general.IsBitSet16(_ram.Codici[i].aree,0),
                            general.IsBitSet16(_ram.Codici[i].aree,1),
                            general.IsBitSet16(_ram.Codici[i].aree,2),
                            general.IsBitSet16(_ram.Codici[i].aree,3),
                            general.IsBitSet16(_ram.Codici[i].aree,4),
                            general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni,0),
                            general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni,1),
                            general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni,2),
                            _ram.Codici[i].timer,
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, 0),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, 1),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, 2),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, 3),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, (byte)OFFSET_TABLE_ABIL_MENU.MANUTENTORE),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, (byte)OFFSET_TABLE_ABIL_MENU.MOVIMENTI_CENTRALE),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, (byte)OFFSET_TABLE_ABIL_MENU.THERMO),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, (byte)OFFSET_TABLE_ABIL_MENU.ACCESSI),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, (byte)OFFSET_TABLE_ABIL_MENU.RIEPILOGO),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, (byte)OFFSET_TABLE_ABIL_MENU.INVIO_SMS) });
                        // Ends the case so only one row is added per slot.
                        break;

                    // Same row layout again. A model added to the switch needs a full copy of this
                    // array, or its grid stays empty.
                    case (byte)StrutturaDB.SmartLiving:
                        ultraDataSource1.Rows.Add(new object[] { Convert.ToString(i + 1),
                            _ram.Descrizioni.codici[i].descrizione,
                            general.IsBitSet16(_ram.Codici[i].aree,0),
                            general.IsBitSet16(_ram.Codici[i].aree,1),
                            general.IsBitSet16(_ram.Codici[i].aree,2),
                            general.IsBitSet16(_ram.Codici[i].aree,3),
                            general.IsBitSet16(_ram.Codici[i].aree,4),
                            general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni,0),
                            general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni,1),
                            general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni,2),
                            _ram.Codici[i].timer,
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, 0),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, 1),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, 2),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, 3),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, (byte)OFFSET_TABLE_ABIL_MENU.MANUTENTORE),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, (byte)OFFSET_TABLE_ABIL_MENU.MOVIMENTI_CENTRALE),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, (byte)OFFSET_TABLE_ABIL_MENU.THERMO),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, (byte)OFFSET_TABLE_ABIL_MENU.ACCESSI),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, (byte)OFFSET_TABLE_ABIL_MENU.RIEPILOGO),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, (byte)OFFSET_TABLE_ABIL_MENU.INVIO_SMS)});
                        // Leaves the switch after one row for this slot.
                        break;

                    // Identical to the cases above. Menu cells 12–15 read fixed bits 0–3, while
                    // the last six read positions taken from OFFSET_TABLE_ABIL_MENU.
                    case (byte)StrutturaDB.TIANO:
                        ultraDataSource1.Rows.Add(new object[] { Convert.ToString(i + 1),
                            _ram.Descrizioni.codici[i].descrizione,
                            general.IsBitSet16(_ram.Codici[i].aree,0),
                            general.IsBitSet16(_ram.Codici[i].aree,1),
                            general.IsBitSet16(_ram.Codici[i].aree,2),
                            general.IsBitSet16(_ram.Codici[i].aree,3),
                            general.IsBitSet16(_ram.Codici[i].aree,4),
                            general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni,0),
                            general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni,1),
                            general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni,2),
                            _ram.Codici[i].timer,
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, 0),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, 1),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, 2),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, 3),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, (byte)OFFSET_TABLE_ABIL_MENU.MANUTENTORE),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, (byte)OFFSET_TABLE_ABIL_MENU.MOVIMENTI_CENTRALE),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, (byte)OFFSET_TABLE_ABIL_MENU.THERMO),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, (byte)OFFSET_TABLE_ABIL_MENU.ACCESSI),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, (byte)OFFSET_TABLE_ABIL_MENU.RIEPILOGO),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, (byte)OFFSET_TABLE_ABIL_MENU.INVIO_SMS)});
                        // Stops after adding this slot's single row.
                        break;

                    // Same 21-value row. Areas stop at bit 4 even though aree is read through
                    // IsBitSet16, so higher area bits are never shown here.
                    case (byte)StrutturaDB.EVOLUTION:
                        ultraDataSource1.Rows.Add(new object[] { Convert.ToString(i + 1),
                            _ram.Descrizioni.codici[i].descrizione,
                            general.IsBitSet16(_ram.Codici[i].aree,0),
                            general.IsBitSet16(_ram.Codici[i].aree,1),
                            general.IsBitSet16(_ram.Codici[i].aree,2),
                            general.IsBitSet16(_ram.Codici[i].aree,3),
                            general.IsBitSet16(_ram.Codici[i].aree,4),
                            general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni,0),
                            general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni,1),
                            general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni,2),
                            _ram.Codici[i].timer,
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, 0),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, 1),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, 2),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, 3),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, (byte)OFFSET_TABLE_ABIL_MENU.MANUTENTORE),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, (byte)OFFSET_TABLE_ABIL_MENU.MOVIMENTI_CENTRALE),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, (byte)OFFSET_TABLE_ABIL_MENU.THERMO),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, (byte)OFFSET_TABLE_ABIL_MENU.ACCESSI),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, (byte)OFFSET_TABLE_ABIL_MENU.RIEPILOGO),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, (byte)OFFSET_TABLE_ABIL_MENU.INVIO_SMS)});
                        // Ends the case before the next model label.
                        break;

                    // Last listed model for codes. It has the same positional layout, so the
                    // column count stays at 21 here too.
                    case (byte)StrutturaDB.EVO192:
                        ultraDataSource1.Rows.Add(new object[] { Convert.ToString(i + 1),
                            _ram.Descrizioni.codici[i].descrizione,
                            general.IsBitSet16(_ram.Codici[i].aree,0),
                            general.IsBitSet16(_ram.Codici[i].aree,1),
                            general.IsBitSet16(_ram.Codici[i].aree,2),
                            general.IsBitSet16(_ram.Codici[i].aree,3),
                            general.IsBitSet16(_ram.Codici[i].aree,4),
                            general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni,0),
                            general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni,1),
                            general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni,2),
                            _ram.Codici[i].timer,
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, 0),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, 1),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, 2),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, 3),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, (byte)OFFSET_TABLE_ABIL_MENU.MANUTENTORE),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, (byte)OFFSET_TABLE_ABIL_MENU.MOVIMENTI_CENTRALE),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, (byte)OFFSET_TABLE_ABIL_MENU.THERMO),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, (byte)OFFSET_TABLE_ABIL_MENU.ACCESSI),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, (byte)OFFSET_TABLE_ABIL_MENU.RIEPILOGO),
                            general.IsBitSet16(_ram.Codici[i].menu_abilitati, (byte)OFFSET_TABLE_ABIL_MENU.INVIO_SMS)});
                        // Breaks out so the loop moves on to the next slot.
                        break;

                    // An unknown model adds no rows, so after the Clear above the grid ends up
                    // empty. The loop still runs through every slot, and the main-form call below
                    // still happens.
                    default:
                        // Nothing to add for an unlisted model.
                        break;
                }
            }

            // Runs after the loop for every model, including unlisted ones. It passes the full
            // slot count and true, not the number of rows actually added.
            _myMainForm.aggiungiCodici(general.MAX_NUM_CODICI, true); 
        }

        /// <summary>
        /// Builds 12 positional values per key. First comes the abilitato value, which takes the
        /// place of a slot number, then the description and area bits 0–4. Four option bits follow,
        /// at OFFSET_BIT_CHIAVI positions and read with IsBitSet16, and the raw timer comes last.
        /// The column set differs from the code rows, so the two methods must not share a grid
        /// layout.
        /// </summary>
        private void StructToFormChiavi()
        {
            // Byte counter again: general.MAX_NUM_CHIAVI must not exceed 255, or the wrapping
            // counter keeps the loop running forever.
            byte i;

            // Replaces whatever is currently in the shared source, including code rows from
            // StructToFormCodici.
            ultraDataSource1.Rows.Clear();
            // One row per key slot. Chiavi and Descrizioni.chiavi are both indexed by i up to
            // MAX_NUM_CHIAVI.
            for (i = 0; i < general.MAX_NUM_CHIAVI; i++)
            {
                // Dispatches on the same model byte as the code grid, with the same list of
                // models.
                switch (_Cliente.Modello)
                {
                    // The area arguments are cast to byte explicitly, while the option positions
                    // come from the key-option offsets.
                    case (byte)StrutturaDB.T1_F:
                        // Unlike the code rows, there is no generated slot number; abilitato sits
                        // in the first cell. The order of the four option cells is silent, timed,
                        // maintenance, non-reactivating, as named by the enum members.
                        ultraDataSource1.Rows.Add(new object[] { _ram.Chiavi[i].abilitato,
                                      _ram.Descrizioni.chiavi[i].descrizione,
                                      general.IsBitSet16(_ram.Chiavi[i].aree,(byte)0),
                                      general.IsBitSet16(_ram.Chiavi[i].aree,(byte)1),
                                      general.IsBitSet16(_ram.Chiavi[i].aree,(byte)2),
                                      general.IsBitSet16(_ram.Chiavi[i].aree,(byte)3),
                                      general.IsBitSet16(_ram.Chiavi[i].aree,(byte)4),
                                      general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni,(byte)OFFSET_BIT_CHIAVI.SILENZIOSA), 
                                      general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni,(byte)OFFSET_BIT_CHIAVI.TEMPORIZZATA), 
                                      general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni,(byte)OFFSET_BIT_CHIAVI.MANUTENZIONE),
                                      general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni,(byte)OFFSET_BIT_CHIAVI.NON_RIATTIVANTE), 
                                      _ram.Chiavi[i].timer });
                        // Ends the T1_F key case.
                        break;

                    // Same 12-value layout as above. Changes must be repeated in each model case.
                    case (byte)StrutturaDB.ULISSE:
                        ultraDataSource1.Rows.Add(new object[] { _ram.Chiavi[i].abilitato,
                                      _ram.Descrizioni.chiavi[i].descrizione,
                                      general.IsBitSet16(_ram.Chiavi[i].aree,(byte)0),
                                      general.IsBitSet16(_ram.Chiavi[i].aree,(byte)1),
                                      general.IsBitSet16(_ram.Chiavi[i].aree,(byte)2),
                                      general.IsBitSet16(_ram.Chiavi[i].aree,(byte)3),
                                      general.IsBitSet16(_ram.Chiavi[i].aree,(byte)4),
                                      general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni,(byte)OFFSET_BIT_CHIAVI.SILENZIOSA), 
                                      general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni,(byte)OFFSET_BIT_CHIAVI.TEMPORIZZATA), 
                                      general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni,(byte)OFFSET_BIT_CHIAVI.MANUTENZIONE),
                                      general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni,(byte)OFFSET_BIT_CHIAVI.NON_RIATTIVANTE), 
                                      _ram.Chiavi[i].timer });
                        // One row per key slot for this model.
                        break;

                    // Identical row construction. Option bits here go through IsBitSet16, where
                    // StructToFormCodici used IsBitSet.
                    case (byte)StrutturaDB.SmartLiving:
                        ultraDataSource1.Rows.Add(new object[] { _ram.Chiavi[i].abilitato,
                                      _ram.Descrizioni.chiavi[i].descrizione,
                                      general.IsBitSet16(_ram.Chiavi[i].aree,(byte)0),
                                      general.IsBitSet16(_ram.Chiavi[i].aree,(byte)1),
                                      general.IsBitSet16(_ram.Chiavi[i].aree,(byte)2),
                                      general.IsBitSet16(_ram.Chiavi[i].aree,(byte)3),
                                      general.IsBitSet16(_ram.Chiavi[i].aree,(byte)4),
                                      general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni,(byte)OFFSET_BIT_CHIAVI.SILENZIOSA), 
                                      general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni,(byte)OFFSET_BIT_CHIAVI.TEMPORIZZATA), 
                                      general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni,(byte)OFFSET_BIT_CHIAVI.MANUTENZIONE),
                                      general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni,(byte)OFFSET_BIT_CHIAVI.NON_RIATTIVANTE), 
                                      _ram.Chiavi[i].timer });
                        // Leaves the switch.
                        break;

                    // Same positional array. The timer is again placed unformatted in the last
                    // cell.
                    case (byte)StrutturaDB.TIANO:
                        ultraDataSource1.Rows.Add(new object[] { _ram.Chiavi[i].abilitato,
                                      _ram.Descrizioni.chiavi[i].descrizione,
                                      general.IsBitSet16(_ram.Chiavi[i].aree,(byte)0),
                                      general.IsBitSet16(_ram.Chiavi[i].aree,(byte)1),
                                      general.IsBitSet16(_ram.Chiavi[i].aree,(byte)2),
                                      general.IsBitSet16(_ram.Chiavi[i].aree,(byte)3),
                                      general.IsBitSet16(_ram.Chiavi[i].aree,(byte)4),
                                      general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni,(byte)OFFSET_BIT_CHIAVI.SILENZIOSA), 
                                      general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni,(byte)OFFSET_BIT_CHIAVI.TEMPORIZZATA), 
                                      general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni,(byte)OFFSET_BIT_CHIAVI.MANUTENZIONE),
                                      general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni,(byte)OFFSET_BIT_CHIAVI.NON_RIATTIVANTE), 
                                      _ram.Chiavi[i].timer });
                        // Stops after this model's row.
                        break;

                    // Same layout. Only area bits 0–4 are shown, even though more bit positions
                    // could be read.
                    case (byte)StrutturaDB.EVOLUTION:
                        ultraDataSource1.Rows.Add(new object[] { _ram.Chiavi[i].abilitato,
                                      _ram.Descrizioni.chiavi[i].descrizione,
                                      general.IsBitSet16(_ram.Chiavi[i].aree,(byte)0),
                                      general.IsBitSet16(_ram.Chiavi[i].aree,(byte)1),
                                      general.IsBitSet16(_ram.Chiavi[i].aree,(byte)2),
                                      general.IsBitSet16(_ram.Chiavi[i].aree,(byte)3),
                                      general.IsBitSet16(_ram.Chiavi[i].aree,(byte)4),
                                      general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni,(byte)OFFSET_BIT_CHIAVI.SILENZIOSA), 
                                      general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni,(byte)OFFSET_BIT_CHIAVI.TEMPORIZZATA), 
                                      general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni,(byte)OFFSET_BIT_CHIAVI.MANUTENZIONE),
                                      general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni,(byte)OFFSET_BIT_CHIAVI.NON_RIATTIVANTE), 
                                      _ram.Chiavi[i].timer });
                        // Ends the case.
                        break;

                    // Last listed model for keys, with the same 12 columns.
                    case (byte)StrutturaDB.EVO192:
                        ultraDataSource1.Rows.Add(new object[] { _ram.Chiavi[i].abilitato,
                                      _ram.Descrizioni.chiavi[i].descrizione,
                                      general.IsBitSet16(_ram.Chiavi[i].aree,(byte)0),
                                      general.IsBitSet16(_ram.Chiavi[i].aree,(byte)1),
                                      general.IsBitSet16(_ram.Chiavi[i].aree,(byte)2),
                                      general.IsBitSet16(_ram.Chiavi[i].aree,(byte)3),
                                      general.IsBitSet16(_ram.Chiavi[i].aree,(byte)4),
                                      general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni,(byte)OFFSET_BIT_CHIAVI.SILENZIOSA), 
                                      general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni,(byte)OFFSET_BIT_CHIAVI.TEMPORIZZATA), 
                                      general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni,(byte)OFFSET_BIT_CHIAVI.MANUTENZIONE),
                                      general.IsBitSet16(_ram.Chiavi[i].opzioni.byte_opzioni,(byte)OFFSET_BIT_CHIAVI.NON_RIATTIVANTE), 
                                      _ram.Chiavi[i].timer });
                        // Breaks to the next slot.
                        break;

                    // An unlisted model yields an empty key grid, yet the loop still visits every
                    // slot.
                    default:
                        // No row for unknown models.
                        break;
               }
            }

            // Called once after the loop with the full key capacity and true, whatever the model
            // and however many rows were added.
            _myMainForm.aggiungiChiavi(general.MAX_NUM_CHIAVI, true);
        }

        /// <summary>
        /// Formats a timer byte with the "00" pattern, which pads to at least two digits but never
        /// truncates: 5 gives "05", 0 gives "00" and 120 gives "120". The single exception is 0xff.
        /// </summary>
        private string CodificaTimerValue(byte MyVal)
        {
           // Checked before formatting, because 0xff would otherwise become "255". It returns "01"
           // instead.
           if (MyVal == 0xff) return "01";  
           else return MyVal.ToString("00");
        }
    }
}
