/*
 * Handles the device context-menu commands and the start of drag-and-drop on the drawing panel of
 * Living_Terminali, and holds helpers that reset terminal, zone and event records. Each component
 * in currimpianto.componenti keeps one character per terminal position in its terminali string.
 * '0' and '1' are treated as positions without a logical terminal, while the enable commands write
 * '2' to '5', which map to InserisciTerminaleLogico states 0 to 3. A command finds the component
 * whose device and ord match SelDevice and SelOrdDevice and rewrites its characters. It then
 * removes or adds the matching logical terminal through TrovaIndiceCorrispondente,
 * EliminaTerminaleLogico and InserisciTerminaleLogico, calling Sort_Zones after each change. Most
 * commands then compare NumeroComponenti with general.MAX_NUM_TERMINALI_LOGICI to disable or
 * re-enable menu components, and repaint pnlDrawing.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using myLib;
using System.Drawing.Drawing2D;
using globaldef;



namespace Centrale2
{
    //inerisce elimin.zone e aree device
    public partial class Living_Terminali : System.Windows.Forms.Form
    {
        #region "Event handlers"
        //elimina tutti terminali logici di un device
        private void toolStripMenuItem9_Click(object sender, EventArgs e)
        {
            int indice;
            // Nothing changes unless the user confirms with OK; on Cancel only the repaint at the
            // end of the handler runs.
            if (MessageBox.Show(StringheFunct.CercaStringa(9472, _DatiGlobali.StringheGlobali), StringheFunct.CercaStringa(9473, _DatiGlobali.StringheGlobali), MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                indice = 255;
                // Every component is scanned, and a match needs both the device type and the
                // ordinal to equal the current selection.
                for (int x = 0; x < currimpianto.componenti.Length; x++)
                {
                    if (currimpianto.componenti[x].device == SelDevice & currimpianto.componenti[x].ord == SelOrdDevice)
                    {
                        // For a wireless component every position is checked before any character
                        // is rewritten. A blocked position therefore aborts before this component
                        // has been changed.
                        if (currimpianto.componenti[x].ViaRadio)
                        {
                            for (byte y = 0; y < currimpianto.componenti[x].terminali.Length; y++)
                            {
                                // TrovaIndiceCorrispondente turns device, ordinal and position
                                // into an index into VettoreTerminaliFisici. The value found there
                                // indexes wls_pgm_data, and 255 is treated as no entry, so that
                                // position is skipped.
                                indice = _ram.VettoreTerminaliFisici[TrovaIndiceCorrispondente((short)SelDevice, (short)SelOrdDevice, y)];
                                if (indice != 255)
                                {
                                    // A non-zero nibble 0 of type_amp blocks the delete. The
                                    // message is shown and the handler returns, skipping the menu
                                    // update and the repaint below.
                                    if (general.RestituisciNibble(0, _ram.wls_pgm_data[indice].type_amp) != 0)
                                    {
                                        MessageBox.Show(StringheFunct.CercaStringa(9474, _DatiGlobali.StringheGlobali));
                                        return;
                                    }
                                }
                            }
                        }
                        // States '2' to '7' fall back to '1', while '0' and '1' stay as they are.
                        // For example, "02351" becomes "01111".
                        currimpianto.componenti[x].terminali = currimpianto.componenti[x].terminali.Replace('2', '1');
                        currimpianto.componenti[x].terminali = currimpianto.componenti[x].terminali.Replace('3', '1');
                        currimpianto.componenti[x].terminali = currimpianto.componenti[x].terminali.Replace('4', '1');
                        currimpianto.componenti[x].terminali = currimpianto.componenti[x].terminali.Replace('5', '1');
                        currimpianto.componenti[x].terminali = currimpianto.componenti[x].terminali.Replace('6', '1');
                        currimpianto.componenti[x].terminali = currimpianto.componenti[x].terminali.Replace('7', '1');
                        // Every position is passed to EliminaTerminaleLogico, including those that
                        // were already '0' or '1', and zones are re-sorted once for the component.
                        for (short p = 0; p < currimpianto.componenti[x].terminali.Length; p++)
                            EliminaTerminaleLogico(TrovaIndiceCorrispondente((short)SelDevice, (short)SelOrdDevice, p));
                        Sort_Zones();
                    }
                }
                // At or above general.MAX_NUM_TERMINALI_LOGICI logical terminals, the active
                // components are disabled; below it, the inactive ones are enabled again.
                if (NumeroComponenti() >= general.MAX_NUM_TERMINALI_LOGICI)
                    DisabilitaComponentiAttivi();
                else
                    AbilitaComponentiNonAttivi();
            }
            // Runs after both OK and Cancel, but not after the early return on a blocked wireless
            // position.
            this.pnlDrawing.Refresh();
        }
        //abilita tutti terminali logici di un device
        private void toolStripMenuItem10_Click(object sender, EventArgs e)
        {
            // contatore first holds the free logical-terminal slots, MAX_NUM_TERMINALI_LOGICI
            // minus NumeroComponenti. It is recomputed for each matching component.
            int contatore = 0;
            for (int x = 0; x < currimpianto.componenti.Length; x++)
            {
                if (currimpianto.componenti[x].device == SelDevice & currimpianto.componenti[x].ord == SelOrdDevice)
                {
                    contatore = general.MAX_NUM_TERMINALI_LOGICI - NumeroComponenti();
                    // When there is room for every position, all positions are first cleared to
                    // '1' and removed. All are then set to '2' and inserted with state 0.
                    if (contatore >= currimpianto.componenti[x].terminali.Length)
                    {
                        for (short z = 0; z < currimpianto.componenti[x].terminali.Length; z++)
                        {
                            // Character z is replaced by rebuilding the string around it, since a
                            // character of a C# string cannot be assigned in place.
                            currimpianto.componenti[x].terminali = currimpianto.componenti[x].terminali.Substring(0, z) + "1" + currimpianto.componenti[x].terminali.Substring(z + 1);
                            EliminaTerminaleLogico(TrovaIndiceCorrispondente((short)SelDevice, (short)SelOrdDevice, z));
                            Sort_Zones();
                        }
                        // The insert pass starts only after the whole string has been cleared, so
                        // every position is removed before any is inserted.
                        for (short z = 0; z < currimpianto.componenti[x].terminali.Length; z++)
                        {
                            currimpianto.componenti[x].terminali = currimpianto.componenti[x].terminali.Substring(0, z) + "2" + currimpianto.componenti[x].terminali.Substring(z + 1);
                            // State 0 is the logical-terminal state paired with character '2' in
                            // this handler.
                            InserisciTerminaleLogico(TrovaIndiceCorrispondente((short)SelDevice, (short)SelOrdDevice, z), 0);
                            Sort_Zones();
                        }
                    }
                    else
                    {
                        // Without room for all positions, every position, '0' included, is cleared
                        // to '1' and removed. Each position that was not '0' or '1' adds one to
                        // contatore, because its removal frees a slot.
                        for (short z = 0; z < currimpianto.componenti[x].terminali.Length; z++)
                        {
                            if (currimpianto.componenti[x].terminali.Substring(z, 1) != "0" && currimpianto.componenti[x].terminali.Substring(z, 1) != "1")
                                contatore++;
                            currimpianto.componenti[x].terminali = currimpianto.componenti[x].terminali.Substring(0, z) + "1" + currimpianto.componenti[x].terminali.Substring(z + 1);
                            EliminaTerminaleLogico(TrovaIndiceCorrispondente((short)SelDevice, (short)SelOrdDevice, z));
                            Sort_Zones();
                        }
                        // contatore is capped at the string length, then only the first contatore
                        // positions get '2'. Example: 3 free slots and 2 active positions on an
                        // 8-position device give 3 + 2 = 5, so positions 0 to 4 become '2' and 5
                        // to 7 stay '1'.
                        if (contatore >= currimpianto.componenti[x].terminali.Length)
                            contatore = currimpianto.componenti[x].terminali.Length;
                        for (short z = 0; z < contatore; z++)
                        {
                            currimpianto.componenti[x].terminali = currimpianto.componenti[x].terminali.Substring(0, z) + "2" + currimpianto.componenti[x].terminali.Substring(z + 1);
                            InserisciTerminaleLogico(TrovaIndiceCorrispondente((short)SelDevice, (short)SelOrdDevice, z), 0);
                            Sort_Zones();
                        }
                    }
                }
            }
            // The capacity check runs once after all matching components have been reassigned.
            if (NumeroComponenti() >= general.MAX_NUM_TERMINALI_LOGICI)
                DisabilitaComponentiAttivi();
            else
                AbilitaComponentiNonAttivi();
            this.pnlDrawing.Refresh();
        }
        //abilita SM tutti terminali logici di un device
        private void toolStripMenuItem11_Click(object sender, EventArgs e)
        {
            // Follows the same flow as the '2' command but writes '3' and inserts with state 1.
            // The Centrale device is handled separately below.
            int contatore = 0;
            for (int x = 0; x < currimpianto.componenti.Length; x++)
            {
                if (currimpianto.componenti[x].device == SelDevice & currimpianto.componenti[x].ord == SelOrdDevice)
                {
                    // Any device other than the Centrale is reassigned over its whole terminali
                    // string, from position 0.
                    if (SelDevice != (int)general.eDeviceType.Centrale)
                    {
                        contatore = general.MAX_NUM_TERMINALI_LOGICI - NumeroComponenti();
                        // Room test: the free slots must cover every position of the string to
                        // take the full clear-and-fill branch.
                        if (contatore >= currimpianto.componenti[x].terminali.Length)
                        {
                            for (short z = 0; z < currimpianto.componenti[x].terminali.Length; z++)
                            {
                                currimpianto.componenti[x].terminali = currimpianto.componenti[x].terminali.Substring(0, z) + "1" + currimpianto.componenti[x].terminali.Substring(z + 1);
                                EliminaTerminaleLogico(TrovaIndiceCorrispondente((short)SelDevice, (short)SelOrdDevice, z));
                                Sort_Zones();
                            }
                            for (short z = 0; z < currimpianto.componenti[x].terminali.Length; z++)
                            {
                                currimpianto.componenti[x].terminali = currimpianto.componenti[x].terminali.Substring(0, z) + "3" + currimpianto.componenti[x].terminali.Substring(z + 1);
                                InserisciTerminaleLogico(TrovaIndiceCorrispondente((short)SelDevice, (short)SelOrdDevice, z), 1);
                                Sort_Zones();
                            }
                        }
                        else
                        {
                            // Active positions freed by the clearing pass are added to the free
                            // slots before the count of positions to fill is fixed.
                            for (short z = 0; z < currimpianto.componenti[x].terminali.Length; z++)
                            {
                                if (currimpianto.componenti[x].terminali.Substring(z, 1) != "0" && currimpianto.componenti[x].terminali.Substring(z, 1) != "1")
                                    contatore++;
                                currimpianto.componenti[x].terminali = currimpianto.componenti[x].terminali.Substring(0, z) + "1" + currimpianto.componenti[x].terminali.Substring(z + 1);
                                EliminaTerminaleLogico(TrovaIndiceCorrispondente((short)SelDevice, (short)SelOrdDevice, z));
                                Sort_Zones();
                            }
                            // Example: 4 free slots and 1 active position give 5; on a 4-position
                            // string this is cut to 4.
                            if (contatore >= currimpianto.componenti[x].terminali.Length)
                                contatore = currimpianto.componenti[x].terminali.Length;
                            for (short z = 0; z < contatore; z++)
                            {
                                currimpianto.componenti[x].terminali = currimpianto.componenti[x].terminali.Substring(0, z) + "3" + currimpianto.componenti[x].terminali.Substring(z + 1);
                                InserisciTerminaleLogico(TrovaIndiceCorrispondente((short)SelDevice, (short)SelOrdDevice, z), 1);
                                Sort_Zones();
                            }
                        }
                    }
                    else
                    {
                        // For the Centrale, positions 0 to 4 are left untouched and only positions
                        // from 5 up to N_TTX are cleared and reassigned. The room test compares
                        // the free slots with 5.
                        contatore = general.MAX_NUM_TERMINALI_LOGICI - NumeroComponenti();
                        if (contatore >= 5)
                        {
                            // Every position from 5 up to N_TTX is first cleared and removed, then
                            // all of them get '3'.
                            for (short z = 5; z < N_TTX; z++)
                            {
                                currimpianto.componenti[x].terminali = currimpianto.componenti[x].terminali.Substring(0, z) + "1" + currimpianto.componenti[x].terminali.Substring(z + 1);
                                EliminaTerminaleLogico(TrovaIndiceCorrispondente((short)SelDevice, (short)SelOrdDevice, z));
                                Sort_Zones();
                            }
                            for (short z = 5; z < N_TTX; z++)
                            {
                                currimpianto.componenti[x].terminali = currimpianto.componenti[x].terminali.Substring(0, z) + "3" + currimpianto.componenti[x].terminali.Substring(z + 1);
                                InserisciTerminaleLogico(TrovaIndiceCorrispondente((short)SelDevice, (short)SelOrdDevice, z), 1);
                                Sort_Zones();
                            }
                        }
                        else
                        {
                            // Only positions from 5 up to N_TTX count towards contatore and are
                            // cleared.
                            for (short z = 5; z < N_TTX; z++)
                            {
                                if (currimpianto.componenti[x].terminali.Substring(z, 1) != "0" && currimpianto.componenti[x].terminali.Substring(z, 1) != "1")
                                    contatore++;
                                currimpianto.componenti[x].terminali = currimpianto.componenti[x].terminali.Substring(0, z) + "1" + currimpianto.componenti[x].terminali.Substring(z + 1);
                                EliminaTerminaleLogico(TrovaIndiceCorrispondente((short)SelDevice, (short)SelOrdDevice, z));
                                Sort_Zones();
                            }
                            // contatore is capped at 5, and positions 5 up to 5 + contatore - 1
                            // get '3'. Example: 2 free slots and 1 active position in the range
                            // give 3, so positions 5, 6 and 7 get '3'.
                            if (contatore >= 5)
                                contatore = 5;
                            for (short z = 5; z < 5 + contatore; z++)
                            {
                                currimpianto.componenti[x].terminali = currimpianto.componenti[x].terminali.Substring(0, z) + "3" + currimpianto.componenti[x].terminali.Substring(z + 1);
                                InserisciTerminaleLogico(TrovaIndiceCorrispondente((short)SelDevice, (short)SelOrdDevice, z), 1);
                                Sort_Zones();
                            }
                        }
                    }
                }
            }
            // Menu state follows the new logical-terminal count, as in the other enable commands.
            if (NumeroComponenti() >= general.MAX_NUM_TERMINALI_LOGICI)
                DisabilitaComponentiAttivi();
            else
                AbilitaComponentiNonAttivi();
            this.pnlDrawing.Refresh();
        }
        //abilita SAT_TA tutti terminali logici di un device
        private void toolStripMenuItem12_Click(object sender, EventArgs e)
        {
            // Mirrors the '3' command with character '4' and state 2, including the separate
            // Centrale range from position 5.
            int contatore = 0;
            for (int x = 0; x < currimpianto.componenti.Length; x++)
            {
                if (currimpianto.componenti[x].device == SelDevice & currimpianto.componenti[x].ord == SelOrdDevice)
                {
                    if (SelDevice != (int)general.eDeviceType.Centrale)
                    {
                        contatore = general.MAX_NUM_TERMINALI_LOGICI - NumeroComponenti();
                        // A non-Centrale device takes the full branch only when the free slots
                        // cover its whole string.
                        if (contatore >= currimpianto.componenti[x].terminali.Length)
                        {
                            for (short z = 0; z < currimpianto.componenti[x].terminali.Length; z++)
                            {
                                currimpianto.componenti[x].terminali = currimpianto.componenti[x].terminali.Substring(0, z) + "1" + currimpianto.componenti[x].terminali.Substring(z + 1);
                                EliminaTerminaleLogico(TrovaIndiceCorrispondente((short)SelDevice, (short)SelOrdDevice, z));
                                Sort_Zones();
                            }
                            for (short z = 0; z < currimpianto.componenti[x].terminali.Length; z++)
                            {
                                currimpianto.componenti[x].terminali = currimpianto.componenti[x].terminali.Substring(0, z) + "4" + currimpianto.componenti[x].terminali.Substring(z + 1);
                                InserisciTerminaleLogico(TrovaIndiceCorrispondente((short)SelDevice, (short)SelOrdDevice, z), 2);
                                Sort_Zones();
                            }
                        }
                        else
                        {
                            // Positions in any state other than '0' and '1' add a slot back to
                            // contatore as they are cleared.
                            for (short z = 0; z < currimpianto.componenti[x].terminali.Length; z++)
                            {
                                if (currimpianto.componenti[x].terminali.Substring(z, 1) != "0" && currimpianto.componenti[x].terminali.Substring(z, 1) != "1")
                                    contatore++;
                                currimpianto.componenti[x].terminali = currimpianto.componenti[x].terminali.Substring(0, z) + "1" + currimpianto.componenti[x].terminali.Substring(z + 1);
                                EliminaTerminaleLogico(TrovaIndiceCorrispondente((short)SelDevice, (short)SelOrdDevice, z));
                                Sort_Zones();
                            }
                            // Example: 1 free slot and 2 active positions give contatore 3, so
                            // positions 0 to 2 get '4'.
                            if (contatore >= currimpianto.componenti[x].terminali.Length)
                                contatore = currimpianto.componenti[x].terminali.Length;
                            for (short z = 0; z < contatore; z++)
                            {
                                currimpianto.componenti[x].terminali = currimpianto.componenti[x].terminali.Substring(0, z) + "4" + currimpianto.componenti[x].terminali.Substring(z + 1);
                                InserisciTerminaleLogico(TrovaIndiceCorrispondente((short)SelDevice, (short)SelOrdDevice, z), 2);
                                Sort_Zones();
                            }
                        }
                    }
                    else
                    {
                        // As in the '3' command, the Centrale keeps positions 0 to 4, and the free
                        // slots are compared against 5.
                        contatore = general.MAX_NUM_TERMINALI_LOGICI - NumeroComponenti();
                        if (contatore >= 5)
                        {
                            for (short z = 5; z < N_TTX; z++)
                            {
                                currimpianto.componenti[x].terminali = currimpianto.componenti[x].terminali.Substring(0, z) + "1" + currimpianto.componenti[x].terminali.Substring(z + 1);
                                EliminaTerminaleLogico(TrovaIndiceCorrispondente((short)SelDevice, (short)SelOrdDevice, z));
                                Sort_Zones();
                            }
                            for (short z = 5; z < N_TTX; z++)
                            {
                                currimpianto.componenti[x].terminali = currimpianto.componenti[x].terminali.Substring(0, z) + "4" + currimpianto.componenti[x].terminali.Substring(z + 1);
                                InserisciTerminaleLogico(TrovaIndiceCorrispondente((short)SelDevice, (short)SelOrdDevice, z), 2);
                                Sort_Zones();
                            }
                        }
                        else
                        {
                            for (short z = 5; z < N_TTX; z++)
                            {
                                if (currimpianto.componenti[x].terminali.Substring(z, 1) != "0" && currimpianto.componenti[x].terminali.Substring(z, 1) != "1")
                                    contatore++;
                                currimpianto.componenti[x].terminali = currimpianto.componenti[x].terminali.Substring(0, z) + "1" + currimpianto.componenti[x].terminali.Substring(z + 1);
                                EliminaTerminaleLogico(TrovaIndiceCorrispondente((short)SelDevice, (short)SelOrdDevice, z));
                                Sort_Zones();
                            }
                            // Cap at 5 positions: 4 free slots plus 3 active positions in the
                            // range give 7, cut to 5, so positions 5 to 9 get '4'.
                            if (contatore >= 5)
                                contatore = 5;
                            for (short z = 5; z < 5 + contatore; z++)
                            {
                                currimpianto.componenti[x].terminali = currimpianto.componenti[x].terminali.Substring(0, z) + "4" + currimpianto.componenti[x].terminali.Substring(z + 1);
                                InserisciTerminaleLogico(TrovaIndiceCorrispondente((short)SelDevice, (short)SelOrdDevice, z), 2);
                                Sort_Zones();
                            }
                        }
                    }
                }
            }
            // The capacity check and repaint run even when no component matched the selection.
            if (NumeroComponenti() >= general.MAX_NUM_TERMINALI_LOGICI)
                DisabilitaComponentiAttivi();
            else
                AbilitaComponentiNonAttivi();
            this.pnlDrawing.Refresh();
        }
        //abilita tutti terminali logici di un device
        private void toolStripMenuItem13_Click(object sender, EventArgs e)
        {
            // Writes '5' with state 3 and has no separate Centrale case.
            int contatore = 0;
            for (int x = 0; x < currimpianto.componenti.Length; x++)
            {
                if (currimpianto.componenti[x].device == SelDevice & currimpianto.componenti[x].ord == SelOrdDevice)
                {
                    // A wireless component ends the handler at once, with no change, no menu
                    // update and no repaint.
                    if (currimpianto.componenti[x].ViaRadio)
                        return;
                    contatore = general.MAX_NUM_TERMINALI_LOGICI - NumeroComponenti();
                    // Same two branches as the other enable commands: fill every position when the
                    // free slots cover the string, otherwise fill only the first contatore
                    // positions.
                    if (contatore >= currimpianto.componenti[x].terminali.Length)
                    {
                        for (short z = 0; z < currimpianto.componenti[x].terminali.Length; z++)
                        {
                            currimpianto.componenti[x].terminali = currimpianto.componenti[x].terminali.Substring(0, z) + "1" + currimpianto.componenti[x].terminali.Substring(z + 1);
                            EliminaTerminaleLogico(TrovaIndiceCorrispondente((short)SelDevice, (short)SelOrdDevice, z));
                            Sort_Zones();
                        }
                        for (short z = 0; z < currimpianto.componenti[x].terminali.Length; z++)
                        {
                            currimpianto.componenti[x].terminali = currimpianto.componenti[x].terminali.Substring(0, z) + "5" + currimpianto.componenti[x].terminali.Substring(z + 1);
                            InserisciTerminaleLogico(TrovaIndiceCorrispondente((short)SelDevice, (short)SelOrdDevice, z), 3);
                            Sort_Zones();
                        }
                    }
                    else
                    {
                        // Clearing every position first gives back the slots of active positions,
                        // which are counted into contatore.
                        for (short z = 0; z < currimpianto.componenti[x].terminali.Length; z++)
                        {
                            if (currimpianto.componenti[x].terminali.Substring(z, 1) != "0" && currimpianto.componenti[x].terminali.Substring(z, 1) != "1")
                                contatore++;
                            currimpianto.componenti[x].terminali = currimpianto.componenti[x].terminali.Substring(0, z) + "1" + currimpianto.componenti[x].terminali.Substring(z + 1);
                            EliminaTerminaleLogico(TrovaIndiceCorrispondente((short)SelDevice, (short)SelOrdDevice, z));
                            Sort_Zones();
                        }
                        // contatore never exceeds the string length, so the fill loop stays inside
                        // the string.
                        if (contatore >= currimpianto.componenti[x].terminali.Length)
                            contatore = currimpianto.componenti[x].terminali.Length;
                        for (short z = 0; z < contatore; z++)
                        {
                            currimpianto.componenti[x].terminali = currimpianto.componenti[x].terminali.Substring(0, z) + "5" + currimpianto.componenti[x].terminali.Substring(z + 1);
                            InserisciTerminaleLogico(TrovaIndiceCorrispondente((short)SelDevice, (short)SelOrdDevice, z), 3);
                            Sort_Zones();
                        }
                    }
                }
            }
            if (NumeroComponenti() >= general.MAX_NUM_TERMINALI_LOGICI)
                DisabilitaComponentiAttivi();
            else
                AbilitaComponentiNonAttivi();
            this.pnlDrawing.Refresh();
        }
        //elimina tutti terminali di tutti device
        private void toolStripMenuItem14_Click(object sender, EventArgs e)
        {
            int indice = 0;
            // Uses the same confirmation texts as the single-device delete; Cancel only repaints.
            if (MessageBox.Show(StringheFunct.CercaStringa(9472, _DatiGlobali.StringheGlobali), StringheFunct.CercaStringa(9473, _DatiGlobali.StringheGlobali), MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                // Every wireless component is checked before any component is emptied, so a
                // blocked terminal aborts the whole delete with nothing changed.
                for (int x = 0; x < currimpianto.componenti.Length; x++)
                {
                    if (currimpianto.componenti[x].ViaRadio)
                    {
                        for (byte y = 0; y < currimpianto.componenti[x].terminali.Length; y++)
                        {
                            // Each component is resolved with its own device and ord, not with the
                            // current selection.
                            indice = _ram.VettoreTerminaliFisici[TrovaIndiceCorrispondente(currimpianto.componenti[x].device, currimpianto.componenti[x].ord, y)];
                            // The same rule as the single-device delete applies: an entry other
                            // than 255 whose type_amp nibble 0 is non-zero stops the command.
                            if (indice != 255 && general.RestituisciNibble(0, _ram.wls_pgm_data[indice].type_amp) != 0)
                            {
                                MessageBox.Show(StringheFunct.CercaStringa(9474, _DatiGlobali.StringheGlobali));
                                return;
                            }
                        }
                    }
                }
                for (int x = 0; x < currimpianto.componenti.Length; x++)
                {
                    // Each component is checked again and emptied in turn, after the whole
                    // array has passed the check above.
                    if (currimpianto.componenti[x].ViaRadio)
                    {
                        for (byte y = 0; y < currimpianto.componenti[x].terminali.Length; y++)
                        {
                            indice = _ram.VettoreTerminaliFisici[TrovaIndiceCorrispondente(currimpianto.componenti[x].device, currimpianto.componenti[x].ord, y)];
                            if (indice != 255)
                            {
                                if (general.RestituisciNibble(0, _ram.wls_pgm_data[indice].type_amp) != 0)
                                {
                                    MessageBox.Show(StringheFunct.CercaStringa(9474, _DatiGlobali.StringheGlobali));
                                    return;
                                }
                            }
                        }
                    }
                    // Every component, wired or wireless, has states '2' to '7' folded to '1', and
                    // all of its positions are removed.
                    currimpianto.componenti[x].terminali = currimpianto.componenti[x].terminali.Replace('2', '1');
                    currimpianto.componenti[x].terminali = currimpianto.componenti[x].terminali.Replace('3', '1');
                    currimpianto.componenti[x].terminali = currimpianto.componenti[x].terminali.Replace('4', '1');
                    currimpianto.componenti[x].terminali = currimpianto.componenti[x].terminali.Replace('5', '1');
                    currimpianto.componenti[x].terminali = currimpianto.componenti[x].terminali.Replace('6', '1');
                    currimpianto.componenti[x].terminali = currimpianto.componenti[x].terminali.Replace('7', '1');
                    for (short z = 0; z < currimpianto.componenti[x].terminali.Length; z++)
                        EliminaTerminaleLogico(TrovaIndiceCorrispondente(currimpianto.componenti[x].device, currimpianto.componenti[x].ord, z));
                    // Zones are re-sorted once per component, after all of its positions have been
                    // removed.
                    Sort_Zones();
                }
                // After a full delete the count is normally below the limit, but the same check
                // decides the menu state.
                if (NumeroComponenti() >= general.MAX_NUM_TERMINALI_LOGICI)
                    DisabilitaComponentiAttivi();
                else
                    AbilitaComponentiNonAttivi();
            }
            this.pnlDrawing.Refresh();
        }
        //abilita a radio un device e ne elimina i terminali logici
        private void toolStripMenuItem15_Click(object sender, EventArgs e)
        {
            // Turns the selected wired component into a wireless one; a component that is already
            // wireless is left as it is.
            for (int x = 0; x < currimpianto.componenti.Length; x++)
            {
                if (currimpianto.componenti[x].device == SelDevice & currimpianto.componenti[x].ord == SelOrdDevice)
                {
                    if (!currimpianto.componenti[x].ViaRadio)
                    {
                        currimpianto.componenti[x].ViaRadio = true;
                        // The entry for SelOrdDevice is set in exp_wireless.abilitati and cleared
                        // in expander.presenti. Convert.ToByte throws OverflowException if
                        // SelOrdDevice is outside 0 to 255.
                        _ram.exp_wireless.abilitati = myLib.general.SetBit64(_ram.exp_wireless.abilitati, Convert.ToByte(SelOrdDevice), true);
                        _ram.expander.presenti = myLib.general.SetBit64(_ram.expander.presenti, Convert.ToByte(SelOrdDevice), false);
                        // The terminal string is replaced by five '1' positions whatever its
                        // previous length, and the component is left disabled.
                        currimpianto.componenti[x].terminali = "11111";
                        currimpianto.componenti[x].Abilitato = false;
                        // Logical terminals are removed for positions 0 to 4 only, matching the
                        // new five-character string, with a re-sort after each one.
                        for (int z = 0; z < 5; z++)
                        {
                            EliminaTerminaleLogico(TrovaIndiceCorrispondente((short)SelDevice, (short)SelOrdDevice, Convert.ToInt16(z)));
                            Sort_Zones();
                        }
                    }
                }
            }
            // This handler repaints but does not run the capacity-based menu update.
            this.pnlDrawing.Refresh();
        }
        //disabilita tutti terminali a radio di un device 
        private void toolStripMenuItem16_Click(object sender, EventArgs e)
        {
            // Reverts a wireless component to wired and disabled. Its terminal string and logical
            // terminals are not touched.
            for (int x = 0; x < currimpianto.componenti.Length; x++)
            {
                if (currimpianto.componenti[x].device == SelDevice & currimpianto.componenti[x].ord == SelOrdDevice)
                {
                    if (currimpianto.componenti[x].ViaRadio)
                    {
                        currimpianto.componenti[x].ViaRadio = false;
                        currimpianto.componenti[x].Abilitato = false;
                        // The SelOrdDevice entry is cleared in expander.presenti,
                        // DevPresenti.Expander and exp_wireless.abilitati.
                        _ram.expander.presenti = myLib.general.SetBit64(_ram.expander.presenti, Convert.ToByte(SelOrdDevice), false);
                        _ram.DevPresenti.Expander = myLib.general.SetBit64(_ram.DevPresenti.Expander, Convert.ToByte(SelOrdDevice), false);
                        _ram.exp_wireless.abilitati = myLib.general.SetBit64(_ram.exp_wireless.abilitati, Convert.ToByte(SelOrdDevice), false);
                        // Zones are re-sorted once even though no logical terminal was removed
                        // here.
                        Sort_Zones();
                    }
                }
            }
            this.pnlDrawing.Refresh();
        }

        //gestisce le due routine successive  ROUTINE-DI-DRAG-N-DROP
        private void pnlDrawing_MouseDown(object sender, MouseEventArgs e)
        {

            // Only a single left click can start a drag; any other button or a double click clears
            // bDoDragDrop.
            int Xmouse = 0, Ymouse = 0;
            int device = -1, ord = -1, terminale = -1;
            int stato;
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                // Screen mouse position is turned into panel coordinates.
                Xmouse = this.pnlDrawing.PointToClient(System.Windows.Forms.Control.MousePosition).X;
                Ymouse = this.pnlDrawing.PointToClient(System.Windows.Forms.Control.MousePosition).Y;

                // ElaboraSelezione fills device, ord and terminale by reference from the panel
                // point. Only terminale values from 0 to 10 count as a hit; anything else,
                // including the initial -1, resets the cursor.
                ElaboraSelezione(Xmouse, Ymouse, ref device, ref ord, ref terminale);
                if (terminale > -1 & terminale < 11)
                {
                    // States 0 and 1 hold no logical terminal to move, so only other states start
                    // a drag.
                    stato = VerificaStatoterminale(device, ord, terminale);
                    if (stato != 0 && stato != 1)

                    {
                        bDoDragDrop = true;

                        // The source position is set to '1' in the matching component's string
                        // before the drag begins.
                        for (int x = 0; x < currimpianto.componenti.Length; x++)
                            if (currimpianto.componenti[x].device == device & currimpianto.componenti[x].ord == ord & terminale != -1)
                                currimpianto.componenti[x].terminali = currimpianto.componenti[x].terminali.Substring(0, terminale) + "1" + currimpianto.componenti[x].terminali.Substring(terminale + 1);
                        // The payload joins device, ord, position and state with '#'. For example,
                        // "3#1#4#2" stands for device 3, ordinal 1, position 4 in state 2.
                        estremiTrascinati = device + "#" + ord + "#" + terminale + "#" + stato;
                        // DoDragDrop runs the drag loop and returns only when the drag ends, with
                        // Move as the only allowed effect.
                        pnlDrawing.DoDragDrop(estremiTrascinati, DragDropEffects.Move);
                    }
                    else
                    { bDoDragDrop = false; }
                }
                else
                {
                    // A click away from any terminal restores the default cursor and leaves
                    // bDoDragDrop unchanged.
                    Cursor = Cursors.Default;
                }
            }
            else
                bDoDragDrop = false;
        }
        private void pnlDrawing_DragEnter(object sender, DragEventArgs e)
        {
            // Only drags started by pnlDrawing_MouseDown get Effect set to Move here; other drags
            // are given no effect by this handler.
            if (bDoDragDrop)
            {
                //nasconde il tooltip se attivato (al drop)
                toolTip1.Hide(this.pnlDrawing);

                bDoDragDrop = true;
                e.Effect = DragDropEffects.Move;
                // Repainting on entry shows the source position already set to '1'.
                this.pnlDrawing.Refresh();
            }
        }
        //END.ROUTINE-DI-DRAG-N-DROP
        #endregion "Event handlers"

        #region "Metodi Privati"

        #region "Cancella Centrale"
        private void PulisciTerminale(int indice)
        {
            // Restores the terminal record at indice to defaults. Only slots 0 to 4 of soglie are
            // written, with the same five values on every pass of the MAX_NUM_SOGLIE loop.
            for (byte y = 0; y < general.MAX_NUM_SOGLIE; y++)
            {
                _ram.Terminali[indice].soglie[0] = 16;
                _ram.Terminali[indice].soglie[1] = 56;
                _ram.Terminali[indice].soglie[2] = 91;
                _ram.Terminali[indice].soglie[3] = 125;
                _ram.Terminali[indice].soglie[4] = 180;
            }
            // The remaining fields get fixed values: bilanciamento 1, and levels, tempo_mono and
            // output options all 0.
            _ram.Terminali[indice].bilanciamento = 1;
            _ram.Terminali[indice].livelli_1 = 0;
            _ram.Terminali[indice].livelli_2 = 0;
            _ram.Terminali[indice].livelli_3 = 0;
            _ram.Terminali[indice].tempo_mono = 0;
            _ram.Terminali[indice].opt_out.opzioni = 0;
        }
        private void PulisciZona(int indice)
        {
            // Each logical terminal owns two zone records, at indice and at indice +
            // MAX_NUM_TERMINALI_LOGICI; with indice 3 these are records 3 and 3 +
            // MAX_NUM_TERMINALI_LOGICI. Both get the same values except durata.
            _ram.Zone[indice].Aree = 1;
            _ram.Zone[indice + general.MAX_NUM_TERMINALI_LOGICI].Aree = 1;
            _ram.Zone[indice].cicli = 15;
            _ram.Zone[indice + general.MAX_NUM_TERMINALI_LOGICI].cicli = 15;
            _ram.Zone[indice].durata = 20;
            // durata is the only field that differs between the pair: 20 for the first record and
            // 1 for the paired one.
            _ram.Zone[indice + general.MAX_NUM_TERMINALI_LOGICI].durata = 1;
            _ram.Zone[indice].impulsi = 1;
            _ram.Zone[indice + general.MAX_NUM_TERMINALI_LOGICI].impulsi = 1;
            _ram.Zone[indice].tipo_zona = 0;
            _ram.Zone[indice + general.MAX_NUM_TERMINALI_LOGICI].tipo_zona = 0;
            _ram.Zone[indice].opzioni = 0;
            _ram.Zone[indice + general.MAX_NUM_TERMINALI_LOGICI].opzioni = 0;
            _ram.Zone[indice].sensibilita = 30;
            _ram.Zone[indice + general.MAX_NUM_TERMINALI_LOGICI].sensibilita = 30;
        }
        private void PulisciEvento(int IDEvento, int TermFisico)
        {
            // Base values are written first, then three half-open ranges of event IDs override
            // part of them. Outside those ranges, uscita_on and numtelOff_loggable keep whatever
            // they already held.
            _ram.eventi[IDEvento].numtelOn_classCode = 511;
            _ram.eventi[IDEvento].event_code_att = 0;
            _ram.eventi[IDEvento].event_code_rip = 0;
            _ram.eventi[IDEvento].messaggio_tipo = 0;
            _ram.eventi[IDEvento].messaggio_a = 0;
            _ram.eventi[IDEvento].messaggio_b = 0;
            _ram.eventi[IDEvento].mess_att_rip_auto = 5;
            // The description is emptied for every event ID, whichever range it falls in.
            _ram.eventi[IDEvento].descrizione = "";
            // Range from ALLARME_ZONA up to but excluding SABOTAGGIO_TERMINALE. Convert.ToByte
            // throws OverflowException if MAX_NUM_TERMINALI_LOGICI + 1 exceeds 255.
            if (IDEvento >= general.ALLARME_ZONA && IDEvento < general.SABOTAGGIO_TERMINALE)
            {
                _ram.eventi[IDEvento].uscita_on = Convert.ToByte(general.MAX_NUM_TERMINALI_LOGICI + 1);
                _ram.eventi[IDEvento].numtelOn_classCode = 4111;
                _ram.eventi[IDEvento].numtelOff_loggable = 35840;
                _ram.eventi[IDEvento].event_code_att = 48;
                _ram.eventi[IDEvento].event_code_rip = 48;
                _ram.eventi[IDEvento].messaggio_tipo = 15;
            }
            // Range from SABOTAGGIO_TERMINALE up to but excluding ALLARME_PARTIZIONE_INS_TOTALE.
            // It takes the same output, class code and loggable value as the previous range, with
            // different event codes and message type.
            if (IDEvento >= general.SABOTAGGIO_TERMINALE && IDEvento < general.ALLARME_PARTIZIONE_INS_TOTALE)
            {
                _ram.eventi[IDEvento].uscita_on = Convert.ToByte(general.MAX_NUM_TERMINALI_LOGICI + 1);
                _ram.eventi[IDEvento].numtelOn_classCode = 4111;
                _ram.eventi[IDEvento].numtelOff_loggable = 35840;
                _ram.eventi[IDEvento].event_code_att = 68;
                _ram.eventi[IDEvento].event_code_rip = 68;
                _ram.eventi[IDEvento].messaggio_tipo = 16;
            }
            // Range from ESCLUSIONE_ZONA up to but excluding PARTIZIONE_NON_PRONTA_INS clears
            // uscita_on. If it overlapped an earlier range, these later writes would win.
            if (IDEvento >= general.ESCLUSIONE_ZONA && IDEvento < general.PARTIZIONE_NON_PRONTA_INS)
            {
                _ram.eventi[IDEvento].uscita_on = 0;
                _ram.eventi[IDEvento].numtelOn_classCode = 20487;
                _ram.eventi[IDEvento].numtelOff_loggable = 35840;
                _ram.eventi[IDEvento].event_code_att = 112;
                _ram.eventi[IDEvento].event_code_rip = 112;
                _ram.eventi[IDEvento].messaggio_tipo = 0;
            }
            // uscita_off is cleared for every event ID, after the range blocks.
            _ram.eventi[IDEvento].uscita_off = 0;
        }
        #endregion "Cancella Centrale"
        //versione precedente: metodo per lo scambio dei dati
        private void ScambiaTerminaliLogici_old(int Device1, int ordDevice1, int Terminale1, int Device2, int ordDevice2, int Terminale2)
        {
            int indiceTrsp1 = 0, indiceTrsp2 = 0;
            byte indice1 = 0, indice2 = 0;
            // indiceTrsp1 is the position of the second triple and indiceTrsp2 that of the first;
            // their entries in VettoreTerminaliFisici are swapped below.
            indiceTrsp1 = TrovaIndiceCorrispondente((short)Device2, (short)ordDevice2, (short)Terminale2);
            indiceTrsp2 = TrovaIndiceCorrispondente((short)Device1, (short)ordDevice1, (short)Terminale1);

            indice1 = _ram.VettoreTerminaliFisici[indiceTrsp1];
            indice2 = _ram.VettoreTerminaliFisici[indiceTrsp2];

            _ram.VettoreTerminaliFisici[indiceTrsp1] = indice2;
            _ram.VettoreTerminaliFisici[indiceTrsp2] = indice1;

            // indice1, the entry first held by the second position, now sits under the first
            // position. Its logical description takes that position's physical description, and
            // the paired record at indice1 + MAX_NUM_TERMINALI_LOGICI gets the same text with "D"
            // appended.
            _ram.Descrizioni.logici[indice1].descrizione = _ram.Descrizioni.fisici[indiceTrsp2].descrizione;
            _ram.Descrizioni.logici[indice1 + general.MAX_NUM_TERMINALI_LOGICI].descrizione = _ram.Descrizioni.fisici[indiceTrsp2].descrizione + "D";

            // Only the terminal and zone records at indice1 are reset; indice2 keeps its settings.
            PulisciTerminale(indice1);
            PulisciZona(indice1);
        }
        /// <summary>
        /// Metodo per lo scambio dei dati
        /// </summary>
        /// <param name="Device1">Device di partenza</param>
        /// <param name="ordDevice1">Ordinale device di partenza</param>
        /// <param name="Terminale1">Terminale del device di arrivo</param>
        /// <param name="Device2">Device di partenza</param>
        /// <param name="ordDevice2">Ordinale device di partenza</param>
        /// <param name="Terminale2">Terminale del device di arrivo</param>
        private void ScambiaTerminaliLogici(int Device1, int ordDevice1, int Terminale1, int Device2, int ordDevice2, int Terminale2, byte StatoTerminale)
        {
            // The triple Device2, ordDevice2, Terminale2 loses its logical terminal, and the
            // triple Device1, ordDevice1, Terminale1 receives one in state StatoTerminale - 2.
            int indiceTrsp1 = 0, indiceTrsp2 = 0;

            indiceTrsp1 = TrovaIndiceCorrispondente((short)Device2, (short)ordDevice2, (short)Terminale2);
            indiceTrsp2 = TrovaIndiceCorrispondente((short)Device1, (short)ordDevice1, (short)Terminale1);

            // The old logical terminal is removed, and zones are re-sorted, before the new one is
            // inserted.
            EliminaTerminaleLogico(TrovaIndiceCorrispondente((short)Device2, (short)ordDevice2, (short)Terminale2));
            Sort_Zones();
            
            // StatoTerminale uses the character codes '2' to '5', so 2 maps to state 0 and 3 to
            // state 1. Convert.ToByte throws OverflowException for StatoTerminale below 2, and
            // Convert.ToInt16 throws for an index above 32767.
            InserisciTerminaleLogico(Convert.ToInt16(indiceTrsp2), Convert.ToByte(StatoTerminale - 2));
            Sort_Zones();

            // The menu state is refreshed after the move, as after the menu commands.
            if (NumeroComponenti() >= general.MAX_NUM_TERMINALI_LOGICI)
                DisabilitaComponentiAttivi();
            else
                AbilitaComponentiNonAttivi();

            this.pnlDrawing.Refresh();
        }
        #endregion "Metodi Privati"
    }
}
