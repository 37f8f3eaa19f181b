/*
 * Reads a unit's hardware configuration, terminals, events and radio data through a Comm
 * connection into the shared _ram image, and lists the keypads, proxi and expanders it finds in
 * the tree. It also lets the user drag a terminal onto another slot of pnlDrawing, which rewrites
 * the one-character-per-terminal type strings in currimpianto.componenti and swaps the logical
 * terminals. Sort_Zones then reorders the physical-to-logical mapping so that each logical
 * number's description, programming, radio data and events move with it, and outputs are remapped.
 * The drop handler relies on bDoDragDrop and estremiTrascinati being set before the drop.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using myLib;
using globaldef;
using Infragistics.Win.UltraWinTree;
using FirebirdSql.Data.FirebirdClient;

namespace Centrale2
{
    public partial class Living_Terminali : Form
    {
        #region Gestione_Finestre

        /// <summary>
        /// Swaps one ';'-separated zone entry between two components, found by device and ord.
        /// Example: zone "A;B;C" with Terminale1 = 1 and "X" taken from the other component becomes
        /// "A;X;C".
        /// </summary>
        private void ScambiaDescrizioni(int Device1, int ordDevice1, int Terminale1, int Device2, int ordDevice2, int Terminale2)
        {
            string sAppoggio1 = "";
            string sAppoggio2 = "";
            int k = 0;
            int t = 0;
            string[] sKeyParts1 = new string[N_TTX];
            string[] sKeyParts2 = new string[N_TTX];
            int i = 0;
            // Scans every component, so when several match, the last match wins for k and t. With
            // no match, k or t stays 0, so component 0 is rewritten. Each Terminale index must be
            // below its part count, or indexing throws.
            for (; i < currimpianto.componenti.Length; i++)
            {
                if (currimpianto.componenti[i].device == Device1 & currimpianto.componenti[i].ord == ordDevice1)
                {
                    k = i;
                    sKeyParts1 = currimpianto.componenti[i].zone.Split(new char[] { ';' });
                    sAppoggio1 = sKeyParts1[Terminale1];
                }
                if (currimpianto.componenti[i].device == Device2 & currimpianto.componenti[i].ord == ordDevice2)
                {
                    t = i;
                    sKeyParts2 = currimpianto.componenti[i].zone.Split(new char[] { ';' });
                    sAppoggio2 = sKeyParts2[Terminale2];
                }
            }

            // Both values were read before either string is rebuilt, so the second rebuild inserts
            // the first component's original entry, not an already swapped one.
            sKeyParts1 = currimpianto.componenti[k].zone.Split(new char[] { ';' });
            currimpianto.componenti[k].zone = "";
            for (i = 0; i < sKeyParts1.Length; i++)
            {
                if (i == Terminale1) currimpianto.componenti[k].zone = currimpianto.componenti[k].zone + sAppoggio2 + ";";
                else currimpianto.componenti[k].zone = currimpianto.componenti[k].zone + sKeyParts1[i] + ";";
            }
            // Drops the trailing ';' added by the loop so the part count stays the same as before
            // the rebuild.
            currimpianto.componenti[k].zone = currimpianto.componenti[k].zone.Substring(0, currimpianto.componenti[k].zone.Length - 1);

            sKeyParts2 = currimpianto.componenti[t].zone.Split(new char[] { ';' });
            currimpianto.componenti[t].zone = "";
            for (i = 0; i < sKeyParts2.Length; i++)
            {
                if (i == Terminale2) currimpianto.componenti[t].zone = currimpianto.componenti[t].zone + sAppoggio1 + ";";
                else currimpianto.componenti[t].zone = currimpianto.componenti[t].zone + sKeyParts2[i] + ";";
            }
            currimpianto.componenti[t].zone = currimpianto.componenti[t].zone.Substring(0, currimpianto.componenti[t].zone.Length - 1);
        }

        /// <summary>
        /// Completes a drag on pnlDrawing by reading the dragged terminal's identity from
        /// estremiTrascinati and finding the slot under the mouse. It then either moves the dragged
        /// type into that slot or only rewrites the source slot with its own type. Each outcome
        /// clears bDoDragDrop and repaints.
        /// </summary>
        private void pnlDrawing_DragDrop(object sender, DragEventArgs e)
        {
            int X, Y, App;
            int ordyacquisito, newterminale, xacquisito, yacquisito, terminaleacquisito;
            int yPos = -1, ordyPos = -1, terminalePos = -1;
            // Ignores drops when no drag was started by this form's own logic, so stray drops
            // change nothing.
            if (bDoDragDrop)
            {
                X = pnlDrawing.PointToClient(System.Windows.Forms.Control.MousePosition).X;
                Y = pnlDrawing.PointToClient(System.Windows.Forms.Control.MousePosition).Y;

                // The payload is "device#ord#terminal#type". All four parts must be integers, or
                // Convert.ToInt32 throws. It is taken as MouseDown kept it: for a drop made without
                // motion Mono hands no data, or that of an earlier drag.
                string[] sKeyParts = estremiTrascinati.Split(new char[] { '#' });

                yacquisito = Convert.ToInt32(sKeyParts[0]);         //Device trascinato
                ordyacquisito = Convert.ToInt32(sKeyParts[1]);      //Ord trascinato
                xacquisito = Convert.ToInt32(sKeyParts[2]);         //terminale trascinato
                terminaleacquisito = Convert.ToInt32(sKeyParts[3]); //tipo del terminale trascinato

                // ElaboraSelezione fills yPos, ordyPos and terminalePos through ref from the
                // client coordinates. Their -1 defaults reach the range test below when it leaves
                // terminalePos unset.
                ElaboraSelezione(X, Y, ref yPos, ref ordyPos, ref terminalePos);
                
                // Only slots 0 to 10 count as targets. Any other value falls to the last branch,
                // which rewrites the source type in place and restores the default cursor.
                if (terminalePos > -1 & terminalePos < 11)
                {
                    // Only results 0 and 1 let the move go ahead. The value is later written into
                    // the source slot, so the source takes the target's former state.
                    newterminale = VerificaStatoterminale(yPos, ordyPos, terminalePos);       //Vedo se il nuovo terminale è libero
                    if(newterminale == 0 | newterminale == 1)
                    {
                        // Refuses a drop on device 0 for models 0, 1 and 4, and on terminals 0 to
                        // 4 of device 3 for models 2, 3 and 5. In both cases the dragged type 2 or
                        // 5 is exempt. A refused drop only rewrites the source with its own type.
                        if (!(yPos == 0 & (_cliente.Modello == 0 | _cliente.Modello == 1 | _cliente.Modello == 4) & terminaleacquisito != 2 & terminaleacquisito != 5) & !(yPos == 3 & (_cliente.Modello == 2 | _cliente.Modello == 3 | _cliente.Modello == 5) & terminaleacquisito != 2 & terminaleacquisito != 5 & terminalePos < 5))
                        {
                            // A drop back onto the same device, ord and terminal is not a move.
                            // The else branch only rewrites the type character there.
                            if (!(yPos == yacquisito & ordyPos == ordyacquisito & terminalePos == xacquisito))
                            {
                                for (App = 0; App < currimpianto.componenti.Length; App++)
                                {
                                    if (currimpianto.componenti[App].device == yPos && currimpianto.componenti[App].ord == ordyPos && terminalePos != -1)
                                    {
                                        // terminali holds one character per terminal, so replacing
                                        // the character at terminalePos keeps the length. Example:
                                        // "0120" with type 5 at position 2 becomes "0150". A type
                                        // of two or more digits would lengthen the string.
                                        currimpianto.componenti[App].terminali = currimpianto.componenti[App].terminali.Substring(0, terminalePos) + terminaleacquisito.ToString() + currimpianto.componenti[App].terminali.Substring(terminalePos + 1);
                                        // The logical swap and the re-sort run right after the
                                        // target character changes, inside the loop. The source
                                        // component is updated later in the same or another
                                        // iteration.
                                        ScambiaTerminaliLogici(yPos, ordyPos, terminalePos, yacquisito, ordyacquisito, xacquisito, System.Convert.ToByte(terminaleacquisito));
                                        Sort_Zones();
                                    }
                                    if (currimpianto.componenti[App].device == yacquisito && currimpianto.componenti[App].ord == ordyacquisito && xacquisito != -1)
                                    {
                                        // Writes into the source slot the state that
                                        // VerificaStatoterminale reported for the target (0 or 1).
                                        // Because both ifs are checked on each component, a move
                                        // within one component updates target and source in that
                                        // order.
                                        currimpianto.componenti[App].terminali = currimpianto.componenti[App].terminali.Substring(0, xacquisito) + newterminale.ToString() + currimpianto.componenti[App].terminali.Substring(xacquisito + 1);
                                    }
                                }
                            }
                            else    //Devo solo cambiare il tipo ma non immetto avvisi
                            {
                                // A same-slot drop only writes the dragged type back into its own
                                // position, with no swap or sort.
                                for (App = 0; App < currimpianto.componenti.Length; App++)
                                {
                                    if (currimpianto.componenti[App].device == yacquisito && currimpianto.componenti[App].ord == ordyacquisito && xacquisito != -1)
                                        currimpianto.componenti[App].terminali = currimpianto.componenti[App].terminali.Substring(0, xacquisito) + terminaleacquisito.ToString() + currimpianto.componenti[App].terminali.Substring(xacquisito + 1);
                                }

                            }
                        }
                        else
                        {
                            // The model rule refused the drop, so the source keeps its slot and
                            // its own type is written back.
                            for (App = 0; App < currimpianto.componenti.Length; App++)
                                if (currimpianto.componenti[App].device == yacquisito && currimpianto.componenti[App].ord == ordyacquisito && xacquisito != -1)
                                    currimpianto.componenti[App].terminali = currimpianto.componenti[App].terminali.Substring(0, xacquisito) + terminaleacquisito.ToString() + currimpianto.componenti[App].terminali.Substring(xacquisito + 1);
                        }
                    }
                    else
                    {
                        for (App = 0; App < currimpianto.componenti.Length; App++)
                            if (currimpianto.componenti[App].device == yacquisito && currimpianto.componenti[App].ord == ordyacquisito && xacquisito != -1)
                                currimpianto.componenti[App].terminali = currimpianto.componenti[App].terminali.Substring(0, xacquisito) + terminaleacquisito.ToString() + currimpianto.componenti[App].terminali.Substring(xacquisito + 1);
                    }
                }
                else
                {
                    for (App = 0; App < currimpianto.componenti.Length; App++)
                        if (currimpianto.componenti[App].device == yacquisito && currimpianto.componenti[App].ord == ordyacquisito && xacquisito != -1)
                            currimpianto.componenti[App].terminali = currimpianto.componenti[App].terminali.Substring(0, xacquisito) + terminaleacquisito.ToString() + currimpianto.componenti[App].terminali.Substring(xacquisito + 1);
                    // This is the only branch that resets the cursor.
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
                // Clearing the flag and repainting run for every outcome, so the next drop needs a
                // fresh drag.
                bDoDragDrop = false;
                pnlDrawing.Refresh();
            }
        }

        /// <summary>
        /// Reads keypads, proxi and expanders in that order. A failed keypad or proxi read returns
        /// at once, skipping the later groups, and the caller is not told.
        /// </summary>
        private void LeggiConfigurazioneHW(Comm myComm)
        {
            _tree.Nodes[0].Nodes.Clear();
            byte i;
            // Each group's children are cleared before the read and again after it succeeds. A
            // failed read therefore leaves that group empty.
            if (myComm.LeggiTastiereConfigurate(ref _ram, ref toolStripProgressBar1))
            {
                _tree.Nodes[0].Nodes.Clear();
                // Adds one child per bit set in the 16-bit keypad presence mask, keyed as
                // _chiavi[14] + "$" + index, with the description as its text.
                for (i = 0; i < general.MAX_NUM_TASTIERE; i++)
                {
                    if (myLib.general.IsBitSet16(_ram.DevPresenti.Tastiere, i))
                    {
                        _tree.Nodes[0].Nodes.Add(_chiavi[14] + "$" + i.ToString(), _ram.Descrizioni.tastiere[i].descrizione);
                        // The caption with the count is set only inside the loop, so a group with
                        // no present devices keeps its previous caption.
                        _tree.Nodes[0].Text = myLib.StringheFunct.CercaStringa(9001, _DatiGlobali.StringheGlobali, 114, true) + " (" + _tree.Nodes[0].Nodes.Count.ToString() + ")";
                        _myForm.CancellaRiga(Centrale, i);
                    }
                }
            }
            else return;
            // Proxi and expander presence use 64-bit masks, read with IsBitSet64.
            _tree.Nodes[1].Nodes.Clear();
            if (myComm.LeggiProxiConfigurati(ref _ram, ref toolStripProgressBar1))
            {
                _tree.Nodes[1].Nodes.Clear();
                for (i = 0; i < general.MAX_NUM_PROXI; i++)
                {
                    if (myLib.general.IsBitSet64(_ram.DevPresenti.Proxi, i))
                    {
                        _tree.Nodes[1].Nodes.Add(_chiavi[15] + "$" + i.ToString(), _ram.Descrizioni.proxi[i].descrizione);
                        _tree.Nodes[1].Text = myLib.StringheFunct.CercaStringa(9001, _DatiGlobali.StringheGlobali, 115, true) + " (" + _tree.Nodes[1].Nodes.Count.ToString() + ")";
                        _myForm.CancellaRiga(1, i);
                    }
                }
            }
            else return;
            _tree.Nodes[2].Nodes.Clear();
            // Unlike the other two reads, the expander read gets no progress bar.
            if (myComm.LeggiExpanderConfigurati(ref _ram))
            {
                _tree.Nodes[2].Nodes.Clear();
                // Runs once before the expander loop, whatever the number of present expanders.
                _myForm.CompilaDataSetExpander();
                for (i = 0; i < general.MAX_NUM_EXPANDER; i++)
                {
                    if (myLib.general.IsBitSet64(_ram.DevPresenti.Expander, i))
                    {
                        _tree.Nodes[2].Nodes.Add(_chiavi[16] + "$" + i.ToString(), _ram.Descrizioni.expander[i].descrizione);
                        _tree.Nodes[2].Text = myLib.StringheFunct.CercaStringa(9001, _DatiGlobali.StringheGlobali, 116, true) + " (" + _tree.Nodes[2].Nodes.Count.ToString() + ")";
                        _myForm.CancellaRiga(2, i);
                    }
                }
            }            
        }

        /// <summary>
        /// Enables (0) or disables (1) the toolbar, the form's tree and its tab control together.
        /// Any other value changes nothing.
        /// </summary>
        private void AbilitaDisabilitaOperazioni(byte Op)
        {
            switch (Op)
            {
                case 0: //abilita
                    toolStrip1.Enabled = true;
                    _myForm.ultraTree1.Enabled = true;
                    _myForm.tabControl1.Enabled = true;
                    break;
                case 1: //disabilita
                    toolStrip1.Enabled = false;
                    _myForm.ultraTree1.Enabled = false;
                    _myForm.tabControl1.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Runs the full read from the unit while the UI is locked. The steps are firmware check,
        /// hardware configuration, terminals and events, then radio data, and finally StructToForm.
        /// The connection is closed on every path.
        /// </summary>
        private void toolStripButton1_Click(object sender, System.EventArgs e)
        {
            Comm myComm = new Comm(_ram, _DatiGlobali, ref _cliente, Centrale, true);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            try
            {
                AbilitaDisabilitaOperazioni(1);
                // A failed firmware check closes the connection and unlocks the UI before
                // returning, so the close at the end of the method is not reached on this path.
                if (myComm.LeggiRevisioneFirmware(_cliente.Firmware, ref _cliente, _ram.Centrale.CodiceInstallatore, ref _myForm._ActiveTab) == false)
                {
                    myComm.ChiudiConnessione();
                    AbilitaDisabilitaOperazioni(0);
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    return;
                }
                // Its early returns do not stop this method, so terminals and events are still
                // read after a failed hardware read.
                LeggiConfigurazioneHW(myComm);
                // Events are read only after the terminals are read successfully. On success,
                // aggiungiEventi gets the full MAX_NUM_EVENTI count.
                if (myComm.LeggiTerminali(ref _ram, ref toolStripProgressBar1))
                {
                    if (myComm.LeggiEventi(ref _ram, 65535, ref toolStripProgressBar1)) _myForm.aggiungiEventi(general.MAX_NUM_EVENTI);
                }
                // Radio programming data is read only when both the interface and the expander are
                // found. Otherwise it is skipped without notice.
                if (myComm.FindRadioInterface(ref _ram, ref toolStripProgressBar1))
                {
                    if (myComm.FindRadioExpander(ref _ram, ref toolStripProgressBar1))
                    {
                        // A failed radio read unlocks the UI early but still continues to
                        // StructToForm.
                        if (myComm.ReadWlsPgmData(ref _ram, 65535, ref toolStripProgressBar1) == false)
                        {
                            AbilitaDisabilitaOperazioni(0);
                            this.Cursor = System.Windows.Forms.Cursors.Default;
                        }
                    }
                }
                // Copies _ram into the form controls even when some reads above were skipped or
                // failed.
                StructToForm();                
                this.Cursor = System.Windows.Forms.Cursors.Default;
                AbilitaDisabilitaOperazioni(0);
            }
            catch (Exception)
            {
                // Any exception during the reads is swallowed after unlocking the UI. The
                // connection is still closed below.
                AbilitaDisabilitaOperazioni(0);
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            myComm.ChiudiConnessione();
        }

        #endregion

        /// <summary>
        /// Gives the start index in _ram.eventi of an event block. Zone alarms start at 0. Terminal
        /// tamper starts after MAX_NUM_ZONE + MAX_NUM_ZONE_DOUBLING. Zone exclusion starts after
        /// those plus MAX_NUM_ZONE and three MAX_NUM_PARTIZIONI. Other kinds return 0.
        /// Convert.ToInt16 throws if a sum exceeds the short range.
        /// </summary>
        private short DeterminaLBoundEventi(int dettaglio)
        {
            if (dettaglio == general.IDX_ALLARME_ZONA) return 0;
            else if (dettaglio == general.IDX_SABOTAGGIO_TERMINALE) return Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING);
            else if (dettaglio == general.IDX_ESCLUSIONE_ZONA) return Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
            else return 0;
        }

        /// <summary>
        /// Copies only inviato, sensitivity and type_amp. The destination's other fields keep their
        /// values.
        /// </summary>
        private void CopiaStrutturaWLS(general.t_wls_pgm_data sorgente, ref general.t_wls_pgm_data destinazione)
        {
            destinazione.inviato = sorgente.inviato;
            destinazione.sensitivity = sorgente.sensitivity;
            destinazione.type_amp = sorgente.type_amp;
        }

        /// <summary>
        /// Field-by-field copy used by Sort_Zones as the assignment step of three-way swaps. Fields
        /// not listed here are not moved.
        /// </summary>
        private void CopiaStrutturaZona(general.t_prg_zones sorgente, ref general.t_prg_zones destinazione)
        {
            destinazione.Aree = sorgente.Aree;
            destinazione.cicli = sorgente.cicli;
            destinazione.durata = sorgente.durata;
            destinazione.impulsi = sorgente.impulsi;
            destinazione.opzioni = sorgente.opzioni;
            destinazione.sensibilita = sorgente.sensibilita;
            destinazione.tipo_zona = sorgente.tipo_zona;
        }

        /// <summary>
        /// Copies the listed terminal programming fields into the destination passed by ref, which
        /// may be an array element of _ram.Terminali.
        /// </summary>
        private void CopiaStrutturaTerminale(general.t_prg_terminals sorgente, ref general.t_prg_terminals destinazione)
        {
            destinazione.bilanciamento = sorgente.bilanciamento;
            destinazione.livelli_1 = sorgente.livelli_1;
            destinazione.livelli_2 = sorgente.livelli_2;
            destinazione.livelli_3 = sorgente.livelli_3;
            destinazione.opt_out = sorgente.opt_out;
            destinazione.presente = sorgente.presente;
            destinazione.soglie = sorgente.soglie;
            destinazione.tempo_mono = sorgente.tempo_mono;
            destinazione.tipo_term = sorgente.tipo_term;
        }

        /// <summary>
        /// Copies the listed event fields, including descriptions, codes, messages and outputs,
        /// into the destination passed by ref.
        /// </summary>
        private void CopiaStrutturaEvento(general.t_evento sorgente, ref general.t_evento destinazione)
        {
            destinazione.descrizione = sorgente.descrizione;
            destinazione.event_code_att = sorgente.event_code_att;
            destinazione.event_code_rip = sorgente.event_code_rip;
            destinazione.mess_att_rip_auto = sorgente.mess_att_rip_auto;
            destinazione.messaggio_a = sorgente.messaggio_a;
            destinazione.messaggio_b = sorgente.messaggio_b;
            destinazione.messaggio_tipo = sorgente.messaggio_tipo;
            destinazione.numtelOff_loggable = sorgente.numtelOff_loggable;
            destinazione.numtelOn_classCode = sorgente.numtelOn_classCode;
            destinazione.uscita_off = sorgente.uscita_off;
            destinazione.uscita_on = sorgente.uscita_on;
        }

        /// <summary>
        /// Reorders _ram.VettoreTerminaliFisici so that assigned physical slots hold ascending
        /// logical numbers, skipping slots whose value is MAX_NUM_TERMINALI_FISICI or more. Each
        /// swap moves all data keyed by the two logical numbers with them.
        /// </summary>
        private void Sort_Zones()
        {
            byte i, j, i1, j1, ii, jj;
            string s1, s2;
            general.t_prg_terminals vprg1 = new general.t_prg_terminals();
            general.t_prg_terminals vprg2 = new general.t_prg_terminals();
            general.t_prg_zones zprg1 = new general.t_prg_zones();
            general.t_prg_zones zprg2 = new general.t_prg_zones();
            general.t_evento evento1 = new general.t_evento();
            general.t_evento evento2 = new general.t_evento();
            general.t_wls_pgm_data wls_pgm1 = new general.t_wls_pgm_data();
            // X bounds the outer index like a bubble sort. The pass count shrinks while the inner
            // search still scans to the array's end.
            byte X = general.MAX_NUM_TERMINALI_FISICI;

            // Saves the mapping as it was before sorting, so RicollocaUscite can compare it with
            // the result.
            byte[] oldpa = new byte[_ram.VettoreTerminaliFisici.Length];
            byte[] newpa = new byte[_ram.VettoreTerminaliFisici.Length];

            _ram.VettoreTerminaliFisici.CopyTo(oldpa, 0);  //Cambino solo i fisici

            while (X > 0)
            {
                for (i = 0; i < X - 1; i++)
                {
                    // Example: mapping [3, unassigned, 1]. At i = 0 the search skips index 1 and
                    // stops at j = 2, and 3 > 1 swaps them to [1, unassigned, 3]. Unassigned
                    // entries never move.
                    if (_ram.VettoreTerminaliFisici[i] >= general.MAX_NUM_TERMINALI_FISICI) continue;    //Se il terminale fisico non ha associato nessun logico, passo avanti
                    // Looks for the next assigned slot after i. When there is none, j ends at the
                    // limit and the check below skips this i.
                    for (j = (byte)(i + 1); j < general.MAX_NUM_TERMINALI_FISICI; j++)  //Prendo il primo logico disponibile
                    {
                        if (_ram.VettoreTerminaliFisici[j] < general.MAX_NUM_TERMINALI_FISICI) break;
                    }
                    if (j >= general.MAX_NUM_TERMINALI_FISICI) continue;
                    if (_ram.VettoreTerminaliFisici[i] > _ram.VettoreTerminaliFisici[j])
                    {
                        ii = _ram.VettoreTerminaliFisici[i];
                        jj = _ram.VettoreTerminaliFisici[j];
                        // The second block of logical entries sits MAX_NUM_TERMINALI_LOGICI
                        // higher. j1 is ii's partner and i1 is jj's partner, so both blocks swap
                        // the same pair.
                        j1 = (byte)(_ram.VettoreTerminaliFisici[i] + general.MAX_NUM_TERMINALI_LOGICI);
                        i1 = (byte)(_ram.VettoreTerminaliFisici[j] + general.MAX_NUM_TERMINALI_LOGICI);

                        // The values of ii and j1 are saved first because they are overwritten
                        // before being written to jj and i1.
                        s1 = _ram.Descrizioni.logici[ii].descrizione;
                        s2 = _ram.Descrizioni.logici[j1].descrizione;

                        CopiaStrutturaTerminale(_ram.Terminali[ii], ref vprg1);
                        CopiaStrutturaTerminale(_ram.Terminali[j1], ref vprg2);
                        CopiaStrutturaZona(_ram.Zone[ii], ref zprg1);
                        CopiaStrutturaZona(_ram.Zone[j1], ref zprg2);
                        CopiaStrutturaWLS(_ram.wls_pgm_data[ii], ref wls_pgm1);

                        // The mapping entries swap before the data. ii and jj hold the old values,
                        // so the data swap below still uses the original logical numbers.
                        _ram.VettoreTerminaliFisici[i] = jj;    //In questo caso fisico e logico hanno numerazione diversa
                        _ram.VettoreTerminaliFisici[j] = ii;    //In questo caso fisico e logico hanno numerazione diversa

                        // Three-step swap: jj's data goes to ii, i1's goes to j1, then the saved
                        // copies go to jj and i1. Radio data swaps only for the first block.
                        _ram.Descrizioni.logici[ii].descrizione = _ram.Descrizioni.logici[jj].descrizione;
                        _ram.Descrizioni.logici[j1].descrizione = _ram.Descrizioni.logici[i1].descrizione;
                        CopiaStrutturaTerminale(_ram.Terminali[jj], ref _ram.Terminali[ii]);
                        CopiaStrutturaTerminale(_ram.Terminali[i1], ref _ram.Terminali[j1]);
                        CopiaStrutturaZona(_ram.Zone[jj], ref _ram.Zone[ii]);
                        CopiaStrutturaZona(_ram.Zone[i1], ref _ram.Zone[j1]);
                        CopiaStrutturaWLS(_ram.wls_pgm_data[jj], ref _ram.wls_pgm_data[ii]);

                        _ram.Descrizioni.logici[jj].descrizione = s1;
                        _ram.Descrizioni.logici[i1].descrizione = s2;
                        CopiaStrutturaTerminale(vprg1, ref _ram.Terminali[jj]);
                        CopiaStrutturaTerminale(vprg2, ref _ram.Terminali[i1]);
                        CopiaStrutturaZona(zprg1, ref _ram.Zone[jj]);
                        CopiaStrutturaZona(zprg2, ref _ram.Zone[i1]);
                        CopiaStrutturaWLS(wls_pgm1, ref _ram.wls_pgm_data[jj]);

                        // Zone alarm events swap for both the ii/jj and the j1/i1 pairs.
                        CopiaStrutturaEvento(_ram.eventi[DeterminaLBoundEventi(general.IDX_ALLARME_ZONA) + ii], ref evento1);
                        CopiaStrutturaEvento(_ram.eventi[DeterminaLBoundEventi(general.IDX_ALLARME_ZONA) + j1], ref evento2);
                        CopiaStrutturaEvento(_ram.eventi[DeterminaLBoundEventi(general.IDX_ALLARME_ZONA) + jj], ref _ram.eventi[DeterminaLBoundEventi(general.IDX_ALLARME_ZONA) + ii]);   //Copio evento jj -> evento ii
                        CopiaStrutturaEvento(_ram.eventi[DeterminaLBoundEventi(general.IDX_ALLARME_ZONA) + i1], ref _ram.eventi[DeterminaLBoundEventi(general.IDX_ALLARME_ZONA) + j1]);   //Copio evento i1 -> evento j1
                        CopiaStrutturaEvento(evento1, ref _ram.eventi[DeterminaLBoundEventi(general.IDX_ALLARME_ZONA) + jj]);  //Evento1 -> jj
                        CopiaStrutturaEvento(evento2, ref _ram.eventi[DeterminaLBoundEventi(general.IDX_ALLARME_ZONA) + i1]); //Evento2 -> i1

                        // Tamper events swap only for ii/jj, with no second-block partner.
                        CopiaStrutturaEvento(_ram.eventi[DeterminaLBoundEventi(general.IDX_SABOTAGGIO_TERMINALE) + ii], ref evento1);
                        CopiaStrutturaEvento(_ram.eventi[DeterminaLBoundEventi(general.IDX_SABOTAGGIO_TERMINALE) + jj], ref _ram.eventi[DeterminaLBoundEventi(general.IDX_SABOTAGGIO_TERMINALE) + ii]);   //Copio evento jj -> evento ii
                        CopiaStrutturaEvento(evento1, ref _ram.eventi[DeterminaLBoundEventi(general.IDX_SABOTAGGIO_TERMINALE) + jj]);  //Evento1 -> jj

                        // Zone exclusion events swap for both pairs, like zone alarms.
                        CopiaStrutturaEvento(_ram.eventi[DeterminaLBoundEventi(general.IDX_ESCLUSIONE_ZONA) + ii], ref evento1);
                        CopiaStrutturaEvento(_ram.eventi[DeterminaLBoundEventi(general.IDX_ESCLUSIONE_ZONA) + j1], ref evento2);
                        CopiaStrutturaEvento(_ram.eventi[DeterminaLBoundEventi(general.IDX_ESCLUSIONE_ZONA) + jj], ref _ram.eventi[DeterminaLBoundEventi(general.IDX_ESCLUSIONE_ZONA) + ii]);   //Copio evento jj -> evento ii
                        CopiaStrutturaEvento(_ram.eventi[DeterminaLBoundEventi(general.IDX_ESCLUSIONE_ZONA) + i1], ref _ram.eventi[DeterminaLBoundEventi(general.IDX_ESCLUSIONE_ZONA) + j1]);   //Copio evento i1 -> evento j1
                        CopiaStrutturaEvento(evento1, ref _ram.eventi[DeterminaLBoundEventi(general.IDX_ESCLUSIONE_ZONA) + jj]);  //Evento1 -> jj
                        CopiaStrutturaEvento(evento2, ref _ram.eventi[DeterminaLBoundEventi(general.IDX_ESCLUSIONE_ZONA) + i1]); //Evento2 -> i1
                    }
                }
                X--;
            }

            // newpa holds the final mapping. Together with oldpa it tells RicollocaUscite where
            // each physical slot's logical number went.
            _ram.VettoreTerminaliFisici.CopyTo(newpa, 0);  //Cambino solo i fisici

            // Outputs are remapped before the form refreshes its zone events, so the refresh sees
            // the relocated outputs.
            RicollocaUscite(oldpa, newpa);
            _myForm.ModificaEventiZone();
        }

        /// <summary>
        /// Translates an event output number through a mapping pair. The first P entry equal to
        /// uscitaEvento gives D at the same index plus 1, and no match returns 0. Example: P = [4,
        /// 2], D = [2, 4], output 2 gives 4 + 1 = 5. D must be at least as long as P.
        /// </summary>
        private byte RicollocaUscitaEvento(byte uscitaEvento, byte[] VettAppTermFisiciP, byte[] VettAppTermFisiciD)
        {
            byte k = 0;
            bool bDato = false;
            for(int i=0; i < VettAppTermFisiciP.Length; i++)
            {
                if(uscitaEvento == VettAppTermFisiciP[i])
                {
                    k = VettAppTermFisiciD[i];
                    bDato = true;
                    break;
                }
            }
            // The +1 keeps 0 free for "not found". Convert.ToByte throws when k is 255.
            if(bDato) return Convert.ToByte(k + 1);
            else return 0x00;
        }

        /// <summary>
        /// Same lookup as RicollocaUscitaEvento, but it returns the D entry unchanged. With the
        /// earlier example, output 2 gives 4.
        /// </summary>
        private byte RicollocaUscitaMacro(byte uscitaMacro, byte[] VettAppTermFisiciP, byte[] VettAppTermFisiciD)
        {
            byte k = 0;
            bool bDato = false;
            for (int i = 0; i < VettAppTermFisiciP.Length; i++)
            {
                if (uscitaMacro == VettAppTermFisiciP[i])
                {
                    k = VettAppTermFisiciD[i];
                    bDato = true;
                    break;
                }
            }
            // With no +1 offset, a miss is signalled by MAX_NUM_ZONE instead of 0.
            if (bDato) return Convert.ToByte(k);
            else return general.MAX_NUM_ZONE;
        }
    }

}
