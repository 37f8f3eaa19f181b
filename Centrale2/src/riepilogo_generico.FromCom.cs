/*
 * Reads one section of the panel's configuration into the shared `_ram` structure over a
 * `Centrale2.Comm` connection, and copies parts of `_ram` into the grid's data source. `FromCom`
 * chooses a read sequence from `_pagina`. Each sequence opens a connection, checks the firmware
 * revision, runs reads in which a later read starts only if the one before it returned true, and
 * then closes the connection. The toolbar click handlers move the grid's active row, call
 * `AbilitaDisabilitaOperazioniCom(1)`, run `FromCom` followed by `StructToForm` (or run `ToCom`),
 * and then restore the cursor and call `AbilitaDisabilitaOperazioniCom(0)`. The `StructToForm*`
 * methods clear `ultraDataSource1` and add one row for each entry of the matching `_ram` array.
 */
#region

using System;
using System.Windows.Forms;
using AxACTIVEVOICEPROJECTLib;
using CrystalDecisions.Shared;
using FirebirdSql.Data.FirebirdClient;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using myLib;
using SpeechLib;

#endregion

namespace Centrale2
{
    public partial class riepilogo_generico : Form
    {
        /// <summary>
        /// Fills `_ram` from the panel for the page held in `_pagina`. The early `return`
        /// statements skip the cursor reset at the end of this method. The click handlers reset the
        /// cursor themselves after this method returns, so the wait cursor does not stay on.
        /// </summary>
        private void FromCom()
        {
            this.Cursor = Cursors.WaitCursor;
            switch (_pagina)
            {
                case general.LIVING_PARTIZIONI:
                    // The fourth constructor argument is 0 in every named page and 1 only in the
                    // default (voice message) branch. Each branch creates its own connection
                    // object and closes it before leaving.
                    var pro = new Centrale2.Comm(_ram, _datiglob, ref _Cliente, 0, true);

                    // If the firmware revision cannot be read, the connection is closed and
                    // nothing else is read, so `_ram` keeps the values it had before.
                    if (pro.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente,
                        _ram.Centrale.CodiceInstallatore, ref _myMainForm._ActiveTab) == false)
                    {
                        pro.ChiudiConnessione();
                        return;
                    }
                    try
                    {
                        // Descriptions are read only when the partition read returns true. The
                        // same 65535 argument is passed to every read of this kind in the branches
                        // below.
                        if (pro.LeggiPartizioni(ref _ram, 65535, ref toolStripProgressBar1)) pro.LeggiDescrizioniAree(ref _ram, 65535, ref toolStripProgressBar1);
                    }
                    catch (Exception e)
                    {
                        // The exception is swallowed. Execution then falls through to
                        // `ChiudiConnessione`, so the connection is closed whether or not a read
                        // threw.
                        this.Cursor = Cursors.Default;
                    }
                    pro.ChiudiConnessione();
                    break;
                case general.LIVING_MODI_INSERIMENTO:
                    pro = new Centrale2.Comm(_ram, _datiglob, ref _Cliente, 0, true);
                    if (pro.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente,
                        _ram.Centrale.CodiceInstallatore, ref _myMainForm._ActiveTab) == false)
                    {
                        pro.ChiudiConnessione();
                        return;
                    }
                    try
                    {
                        // The insertion-mode descriptions are read only if reading the modes
                        // themselves succeeded.
                        if (pro.LeggiModiInserimento(ref _ram, 65535, ref toolStripProgressBar1)) pro.LeggiDescrizioniModins(ref _ram, 65535, ref toolStripProgressBar1);
                    }
                    catch (Exception e)
                    {
                        this.Cursor = Cursors.Default;
                    }
                    pro.ChiudiConnessione();
                    break;
                case general.LIVING_CODICI:
                    pro = new Centrale2.Comm(_ram, _datiglob, ref _Cliente, 0, true);
                    if (pro.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente,
                        _ram.Centrale.CodiceInstallatore, ref _myMainForm._ActiveTab) == false)
                    {
                        pro.ChiudiConnessione();
                        return;
                    }
                    try
                    {
                        // The code descriptions depend on a successful code read.
                        if (pro.LeggiCodici(ref _ram, 65535, ref toolStripProgressBar1)) pro.LeggiDescrizioniCodici(ref _ram, 65535, ref toolStripProgressBar1);
                    }
                    catch (Exception e)
                    {
                        this.Cursor = Cursors.Default;
                    }
                    pro.ChiudiConnessione();
                    break;
                case general.LIVING_CHIAVI:
                    pro = new Centrale2.Comm(_ram, _datiglob, ref _Cliente, 0, true);
                    if (pro.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente,
                        _ram.Centrale.CodiceInstallatore, ref _myMainForm._ActiveTab) == false)
                    {
                        pro.ChiudiConnessione();
                        return;
                    }
                    try
                    {
                        // The key descriptions are read only after the keys have been read
                        // successfully.
                        if (pro.LeggiChiavi(ref _ram, 65535, ref toolStripProgressBar1)) pro.LeggiDescrizioniChiavi(ref _ram, 65535, ref toolStripProgressBar1);
                    }
                    catch (Exception e)
                    {
                        this.Cursor = Cursors.Default;
                    }
                    pro.ChiudiConnessione();
                    break;
                case general.LIVING_TIMER:
                    pro = new Centrale2.Comm(_ram, _datiglob, ref _Cliente, 0, true);
                    if (pro.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente,
                        _ram.Centrale.CodiceInstallatore, ref _myMainForm._ActiveTab) == false)
                    {
                        pro.ChiudiConnessione();
                        return;
                    }
                    try
                    {
                        // The timer descriptions follow only a successful timer read.
                        if (pro.LeggiTimer(ref _ram, 65535, ref toolStripProgressBar1)) pro.LeggiDescrizioniTimers(ref _ram, 65535, ref toolStripProgressBar1);
                    }
                    catch (Exception e)
                    {
                        this.Cursor = Cursors.Default;
                    }
                    pro.ChiudiConnessione();
                    break;
                case general.LIVING_EVENTI:
                    pro = new Centrale2.Comm(_ram, _datiglob, ref _Cliente, 0, true);
                    if (pro.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente,
                        _ram.Centrale.CodiceInstallatore, ref _myMainForm._ActiveTab) == false)
                    {
                        pro.ChiudiConnessione();
                        return;
                    }
                    try
                    {
                        // Reads a single event group, chosen by `_dettaglio`. `Convert.ToInt16`
                        // throws if `_dettaglio` is not a number or falls outside the Int16 range,
                        // and that exception is caught just below.
                        pro.LeggiGruppoEventi(ref _ram, Convert.ToInt16(_dettaglio), ref toolStripProgressBar1);
                    }
                    catch (Exception e)
                    {
                        this.Cursor = Cursors.Default;
                    }
                    pro.ChiudiConnessione();
                    break;
                case general.LIVING_TELEFONO:
                    pro = new Centrale2.Comm(_ram, _datiglob, ref _Cliente, 0, true);
                    if (pro.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente,
                        _ram.Centrale.CodiceInstallatore, ref _myMainForm._ActiveTab) == false)
                    {
                        pro.ChiudiConnessione();
                        return;
                    }
                    try
                    {
                        // Four dependent reads: numbers, then their descriptions, then telephone
                        // info, then telephone parameters. The first read that returns false stops
                        // the chain, so the later sections are left unread.
                        if (pro.LeggiTelefono(ref _ram, 65535, ref toolStripProgressBar1))
                        {
                            if (pro.LeggiDescrizioniNumtel(ref _ram, 65535, ref toolStripProgressBar1))
                            {
                                if (pro.LeggiInfoTelefono(ref _ram)) pro.LeggiParametriTelefono(ref _ram, ref toolStripProgressBar1);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        this.Cursor = Cursors.Default;
                    }
                    pro.ChiudiConnessione();
                    break;
                case general.LIVING_ZONE:
                    pro = new Centrale2.Comm(_ram, _datiglob, ref _Cliente, 0, true);
                    if (pro.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente,
                        _ram.Centrale.CodiceInstallatore, ref _myMainForm._ActiveTab) == false)
                    {
                        pro.ChiudiConnessione();
                        return;
                    }
                    try
                    {
                        // The zone and output pages run the same sequence. The hardware
                        // configuration is read first, then the terminals, and the events only
                        // when the terminal read succeeds. After that the main form is asked to
                        // add `MAX_NUM_EVENTI` events.
                        LeggiConfigurazioneHW(pro);
                        if (pro.LeggiTerminali(ref _ram, ref toolStripProgressBar1))
                        {
                            pro.LeggiEventi(ref _ram, 65535, ref toolStripProgressBar1);
                            _myMainForm.aggiungiEventi(general.MAX_NUM_EVENTI);
                        }
                    }
                    catch (Exception e)
                    {
                        this.Cursor = Cursors.Default;
                    }
                    pro.ChiudiConnessione();
                    break;
                case general.LIVING_USCITE:
                    pro = new Centrale2.Comm(_ram, _datiglob, ref _Cliente, 0, true);
                    if (pro.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente,
                        _ram.Centrale.CodiceInstallatore, ref _myMainForm._ActiveTab) == false)
                    {
                        pro.ChiudiConnessione();
                        return;
                    }
                    try
                    {
                        // Same sequence as the zone page: hardware configuration, terminals, then
                        // events and the main form update only if the terminal read returned true.
                        LeggiConfigurazioneHW(pro);
                        if (pro.LeggiTerminali(ref _ram, ref toolStripProgressBar1))
                        {
                            pro.LeggiEventi(ref _ram, 65535, ref toolStripProgressBar1);
                            _myMainForm.aggiungiEventi(general.MAX_NUM_EVENTI);
                        }
                    }
                    catch (Exception e)
                    {
                        this.Cursor = Cursors.Default;
                    }
                    pro.ChiudiConnessione();
                    break;
                default:
                    // Any other page reads voice messages, one for each checked grid row.
                    pro = new Centrale2.Comm(_ram, _datiglob, ref _Cliente, 1, true);
                    if (pro.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente,
                        _ram.Centrale.CodiceInstallatore, ref _myMainForm._ActiveTab) == false)
                    {
                        pro.ChiudiConnessione();
                        return;
                    }
                    // If `VerificaPresenzaVox` returns false, this path also calls
                    // `AbilitaDisabilitaOperazioniCom(0)` and resets the cursor itself before
                    // returning.
                    if (pro.VerificaPresenzaVox() == false)
                    {
                        pro.ChiudiConnessione();
                        this.Cursor = Cursors.Default;
                        this.AbilitaDisabilitaOperazioniCom(0);
                        return;
                    }
                    // A snapshot of the message buffer is taken so that a failed read can roll it
                    // back. `CopyTo` throws if `buffmsg` is longer than `SIZE_DATA_FLASH` bytes.
                    var saveMsg = new byte[general.SIZE_DATA_FLASH];

                    _ram.MessaggiVocali.buffmsg.CopyTo(saveMsg, 0);
                    toolStripProgressBar1.Visible = true;
                    toolStripProgressBar1.Minimum = 0;
                    // The maximum is the total row count, not the number of checked rows. The
                    // value is incremented once for every row, checked or not, so it reaches the
                    // maximum when the loop ends.
                    toolStripProgressBar1.Maximum = ultraGrid1.Rows.Count;
                    toolStripProgressBar1.Value = 0;

                    foreach (var row in ultraGrid1.Rows)
                    {
                        // Column 1 holds the selection flag and column 0 holds a 1-based message
                        // number. For example, a row numbered 1 reads message index 0.
                        if (Convert.ToBoolean(row.Cells[1].Value) == true)
                        {
                            var esito = pro.LeggiMessaggi(ref _ram,
                                (Convert.ToInt32(row.Cells[0].Value) - 1), ref toolStripProgressBar1);
                            if (esito == false)
                            {
                                // A failed read restores the snapshot, which also discards
                                // messages read earlier in this loop. The buffer is therefore
                                // either fully updated or left unchanged.
                                saveMsg.CopyTo(_ram.MessaggiVocali.buffmsg, 0);
                                pro.ChiudiConnessione();
                                this.Cursor = Cursors.Default;
                                toolStripProgressBar1.Visible = false;
                                return;
                            }
                        }
                        toolStripProgressBar1.Value = toolStripProgressBar1.Value + 1;
                        // Lets the window repaint the progress bar and process pending messages
                        // between reads.
                        Application.DoEvents();
                    }
                    toolStripProgressBar1.Visible = false;

                    // Each message has a 10-byte record in `buffmsg`, and bytes 8 and 9 form a
                    // little-endian 16-bit value. For example, bytes 3 and 0 give 3, which fits.
                    // Bytes 4 and 1 give 260, which makes `Convert.ToByte` throw, so
                    // `TipoCodifica` becomes 0. A buffer too short for index k also falls into the
                    // catch.
                    for (var k = 0; k < general.MAX_NUM_MESSAGGI; k++)
                    {
                        try
                        {
                            _ram.MessaggiVocali.messaggi[k].TipoCodifica =
                                Convert.ToByte(_ram.MessaggiVocali.buffmsg[k*10 + 8] + (_ram.MessaggiVocali.buffmsg[k*10 + 9]*256));
                        }
                        catch
                        {
                            _ram.MessaggiVocali.messaggi[k].TipoCodifica = 0;
                        }
                    }
                    pro.ChiudiConnessione();
                    break;
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Reads from the panel and refreshes the grid, but only when a row is active. With more
        /// than one row, the active row is moved to row 0, or to row 1 if row 0 was already active.
        /// A grid with a single row is left as it is.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (ultraGrid1.ActiveRow != null)
            {
                if (ultraGrid1.Rows.Count > 1)
                {
                    if (ultraGrid1.ActiveRow.Index != 0)
                        ultraGrid1.ActiveRow = ultraGrid1.Rows[0];
                    else
                        ultraGrid1.ActiveRow = ultraGrid1.Rows[1];
                }
                
                AbilitaDisabilitaOperazioniCom(1);
                FromCom();
                // `StructToForm` runs even when `FromCom` returned early, so the grid is rebuilt
                // from whatever `_ram` holds at that point. After a failed voice-message read,
                // that is the restored snapshot.
                StructToForm();

                this.Cursor = Cursors.Default;
                // Re-enables the communication operations on every path, including the early
                // returns inside `FromCom` that did not do it themselves.
                AbilitaDisabilitaOperazioniCom(0);
            }
        }

        /// <summary>
        /// Writes the current data to the panel with the same row switch and enable/disable
        /// bracketing as the read button. It does not refresh the grid afterwards.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            if (ultraGrid1.ActiveRow != null)
            {
                if (ultraGrid1.Rows.Count > 1)
                {
                    if (ultraGrid1.ActiveRow.Index != 0)
                        ultraGrid1.ActiveRow = ultraGrid1.Rows[0];
                    else
                        ultraGrid1.ActiveRow = ultraGrid1.Rows[1];
                }
                AbilitaDisabilitaOperazioniCom(1);
                // Sends the data to the panel; no grid refresh follows in this handler.
                ToCom();

                this.Cursor = Cursors.Default;
                AbilitaDisabilitaOperazioniCom(0);
            }
        }

        /// <summary>
        /// Rebuilds the partition grid. The exit and entry time bytes each carry a flag in bit 7
        /// and a time in bits 0–6, which are shown as separate columns. For example, 0x85 becomes
        /// time 5 with flag 1.
        /// </summary>
        private void StructToFormPartizioni()
        {
            ultraDataSource1.Rows.Clear();
            byte passaggio = 0;
            byte passaggio2 = 0;
            for (byte k = 0; k < general.MAX_NUM_PARTIZIONI; k++)
            {
                // Both flags are reset on every iteration because the variables are shared across
                // the loop.
                passaggio2 = 0;
                if (myLib.general.IsBitSet(_ram.Aree[k].tempo_uscita, 7))
                    passaggio2 = 1;

                passaggio = 0;
                if (myLib.general.IsBitSet(_ram.Aree[k].tempo_ingresso, 7))
                    passaggio = 1;

                // Column order: description, exit time, exit flag, entry time, entry flag, patrol
                // time, autoreset, telephone reset, warning time, timer, self-arm. The option bits
                // are converted to booleans for the check-box columns.
                ultraDataSource1.Rows.Add(_ram.Descrizioni.aree[k].descrizione, _ram.Aree[k].tempo_uscita & 0x7f,
                    passaggio2,
                    _ram.Aree[k].tempo_ingresso & 0x7f, passaggio, _ram.Aree[k].tempo_ronda,
                    Convert.ToBoolean(_ram.Aree[k].opzioni.autoreset), Convert.ToBoolean(_ram.Aree[k].opzioni.reset_tel),
                    _ram.Aree[k].tempo_preavviso, _ram.Aree[k].opzioni.timer, Convert.ToBoolean(_ram.Aree[k].opzioni.self_arm));
            }
            // Tells the main form about all `MAX_NUM_PARTIZIONI` partitions once the grid has been
            // filled.
            _myMainForm.aggiungiPartizioni(general.MAX_NUM_PARTIZIONI, true);
        }

        /// <summary>
        /// Rebuilds the insertion-mode grid with one row for each mode. Each row holds the
        /// description, five nibble values and the output check result. The nibbles are the two
        /// selected by 0 and 1 from `modo[0]` and from `modo[1]`, plus the one selected by 0 from
        /// `modo[2]`.
        /// </summary>
        private void StructToFormModiInserimento()
        {
            ultraDataSource1.Rows.Clear();
            for (byte k = 0; k < general.MAX_NUM_MODI_INS; k++)
            {
                // Models 0 to 5 all build the same row. For any other `Modello` value no case
                // matches, so no rows are added and the grid stays empty.
                switch (_Cliente.Modello)
                {
                    case 0:
                        ultraDataSource1.Rows.Add(_ram.Descrizioni.modins[k].descrizione,
                            general.RestituisciNibble(0, _ram.ModoIns[k].modo[0]),
                            general.RestituisciNibble(1, _ram.ModoIns[k].modo[0]),
                            general.RestituisciNibble(0, _ram.ModoIns[k].modo[1]),
                            general.RestituisciNibble(1, _ram.ModoIns[k].modo[1]),
                            general.RestituisciNibble(0, _ram.ModoIns[k].modo[2]),
                            VerificaUscita(_ram.ModoIns[k].uscita)
                            );
                        break;
                    case 1:
                        ultraDataSource1.Rows.Add(_ram.Descrizioni.modins[k].descrizione,
                            general.RestituisciNibble(0, _ram.ModoIns[k].modo[0]),
                            general.RestituisciNibble(1, _ram.ModoIns[k].modo[0]),
                            general.RestituisciNibble(0, _ram.ModoIns[k].modo[1]),
                            general.RestituisciNibble(1, _ram.ModoIns[k].modo[1]),
                            general.RestituisciNibble(0, _ram.ModoIns[k].modo[2]),
                            VerificaUscita(_ram.ModoIns[k].uscita)
                            );
                        break;
                    case 4:
                        ultraDataSource1.Rows.Add(_ram.Descrizioni.modins[k].descrizione,
                            general.RestituisciNibble(0, _ram.ModoIns[k].modo[0]),
                            general.RestituisciNibble(1, _ram.ModoIns[k].modo[0]),
                            general.RestituisciNibble(0, _ram.ModoIns[k].modo[1]),
                            general.RestituisciNibble(1, _ram.ModoIns[k].modo[1]),
                            general.RestituisciNibble(0, _ram.ModoIns[k].modo[2]),
                            VerificaUscita(_ram.ModoIns[k].uscita)
                            );
                        break;
                    case 2:
                        ultraDataSource1.Rows.Add(_ram.Descrizioni.modins[k].descrizione,
                            general.RestituisciNibble(0, _ram.ModoIns[k].modo[0]),
                            general.RestituisciNibble(1, _ram.ModoIns[k].modo[0]),
                            general.RestituisciNibble(0, _ram.ModoIns[k].modo[1]),
                            general.RestituisciNibble(1, _ram.ModoIns[k].modo[1]),
                            general.RestituisciNibble(0, _ram.ModoIns[k].modo[2]),
                            VerificaUscita(_ram.ModoIns[k].uscita)
                            );
                        break;
                    case 3:
                        ultraDataSource1.Rows.Add(_ram.Descrizioni.modins[k].descrizione,
                            general.RestituisciNibble(0, _ram.ModoIns[k].modo[0]),
                            general.RestituisciNibble(1, _ram.ModoIns[k].modo[0]),
                            general.RestituisciNibble(0, _ram.ModoIns[k].modo[1]),
                            general.RestituisciNibble(1, _ram.ModoIns[k].modo[1]),
                            general.RestituisciNibble(0, _ram.ModoIns[k].modo[2]),
                            VerificaUscita(_ram.ModoIns[k].uscita)
                            );
                        break;
                    case 5:
                        ultraDataSource1.Rows.Add(_ram.Descrizioni.modins[k].descrizione,
                            general.RestituisciNibble(0, _ram.ModoIns[k].modo[0]),
                            general.RestituisciNibble(1, _ram.ModoIns[k].modo[0]),
                            general.RestituisciNibble(0, _ram.ModoIns[k].modo[1]),
                            general.RestituisciNibble(1, _ram.ModoIns[k].modo[1]),
                            general.RestituisciNibble(0, _ram.ModoIns[k].modo[2]),
                            VerificaUscita(_ram.ModoIns[k].uscita)
                            );
                        break;
                }
            }
        }

        /// <summary>
        /// Rebuilds the macro grid from `_ram`, with one row per macro holding its description and
        /// icon value.
        /// </summary>
        private void StructToFormMacro()
        {
            ultraDataSource1.Rows.Clear();
            for (byte k = 0; k < general.MAX_NUM_MACRO; k++)
            {
                ultraDataSource1.Rows.Add(_ram.Descrizioni.macro[k].descrizione,
                    _ram.Macro[k].icona);
            }

        }

    }
}
