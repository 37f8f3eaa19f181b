/*
 * Holds the part of the terminals form that writes terminal data and reacts to the drawing panel.
 * RicollocaUscite rewrites every stored output reference in _ram (events, keypad keys, proximity
 * and key macros, insertion modes, user codes) through RicollocaUscitaEvento and
 * RicollocaUscitaMacro. OLDSort_Zones orders _ram.VettoreTerminaliFisici and moves each terminal's
 * descriptions, settings, zones, radio data and events along with it. The toolbar handler sends
 * terminal, expander and radio data over one Comm connection and then refreshes the form with
 * StructToForm. A double click on the panel finds the hit terminal or output and opens the
 * matching configuration dialog.
 */
using System;
using System.Windows.Forms;
using myLib;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinChart;
using globaldef;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinDataSource;
using CrystalDecisions.CrystalReports.Engine;
using Infragistics.Win.UltraWinMaskedEdit;
using Microsoft.Win32;
using CrystalDecisions.Shared;
using Infragistics.Shared;
using Infragistics.Win.UltraWinToolbars;


namespace Centrale2
{
    public partial class Living_Terminali : Form
    {

        #region Struture

        /// <summary>
        /// Pairs a description text with a flag, usata, that records whether the entry is in use.
        /// </summary>
        public struct descr
        {
            public bool usata;
            public string descrizione;
        }
        #endregion

        #region routine Cliente

        /// <summary>
        /// Both arrays go unchanged to each RicollocaUscitaEvento and RicollocaUscitaMacro call,
        /// and the results are written back into _ram in place. Two encodings appear here. Event
        /// and insertion-mode outputs are 1-based: 0 and MAX_NUM_ZONE+1..+3 are kept as they are,
        /// and other values are passed minus one. Macro parameters are passed as stored: 255 and
        /// MAX_NUM_ZONE..MAX_NUM_ZONE+2 are kept.
        /// </summary>
        private void RicollocaUscite(byte[] VettAppTermFisiciS, byte[] VettAppTermFisiciD)
        {
            int i = 0;
            // Each event has two output fields, remapped separately. A stored 5, for example, goes
            // in as 4, and whatever RicollocaUscitaEvento returns replaces the 5.
            for (; i < _ram.eventi.Length; i++)
            {
                //ON
                if (_ram.eventi[i].uscita_on != 0 &&
                    _ram.eventi[i].uscita_on != (general.MAX_NUM_ZONE + 1) &&
                    _ram.eventi[i].uscita_on != (general.MAX_NUM_ZONE + 2) &&
                    _ram.eventi[i].uscita_on != (general.MAX_NUM_ZONE + 3))
                {
                    // The value is not 0 at this point, so the subtraction never goes below zero
                    // before Convert.ToByte.
                    _ram.eventi[i].uscita_on = RicollocaUscitaEvento(Convert.ToByte(_ram.eventi[i].uscita_on - 1), VettAppTermFisiciS, VettAppTermFisiciD);
                }
                //OFF
                if (_ram.eventi[i].uscita_off != 0 &&
                    _ram.eventi[i].uscita_off != (general.MAX_NUM_ZONE + 1) &&
                    _ram.eventi[i].uscita_off != (general.MAX_NUM_ZONE + 2) &&
                    _ram.eventi[i].uscita_off != (general.MAX_NUM_ZONE + 3))
                {
                    _ram.eventi[i].uscita_off = RicollocaUscitaEvento(Convert.ToByte(_ram.eventi[i].uscita_off - 1), VettAppTermFisiciS, VettAppTermFisiciD);
                }
            }
            i = 0;

            int j;

            // Only keypad function keys whose tipo is 5 or 6 carry an output in parametro. Other
            // key types keep their parameter untouched.
            for (; i < _ram.tastiere.Length; i++)
            {
                j = 0;
                for (; j < _ram.tastiere[i].tasti_funzione.Length; j++)
                {
                    if (_ram.tastiere[i].tasti_funzione[j].tipo == 5 ||
                        _ram.tastiere[i].tasti_funzione[j].tipo == 6)
                    {
                        if (_ram.tastiere[i].tasti_funzione[j].parametro != 255 &&
                            _ram.tastiere[i].tasti_funzione[j].parametro != general.MAX_NUM_ZONE &&
                            _ram.tastiere[i].tasti_funzione[j].parametro != (general.MAX_NUM_ZONE + 1) &&
                            _ram.tastiere[i].tasti_funzione[j].parametro != (general.MAX_NUM_ZONE + 2))
                            _ram.tastiere[i].tasti_funzione[j].parametro = RicollocaUscitaMacro(_ram.tastiere[i].tasti_funzione[j].parametro, VettAppTermFisiciS, VettAppTermFisiciD);
                    }
                }
            }
            i = 0;
            // Each proximity reader has four insertion-mode macros: rosso, giallo, verde and blu.
            // Each one is checked and remapped on its own with the same macro rule.
            for (; i < _ram.proxi.Length; i++)
            {
                if (_ram.proxi[i].mod_ins_rosso.tipo == 5 ||
                    _ram.proxi[i].mod_ins_rosso.tipo == 6)
                {
                    if (_ram.proxi[i].mod_ins_rosso.parametro != 255 &&
                        _ram.proxi[i].mod_ins_rosso.parametro != general.MAX_NUM_ZONE &&
                            _ram.proxi[i].mod_ins_rosso.parametro != (general.MAX_NUM_ZONE + 1) &&
                            _ram.proxi[i].mod_ins_rosso.parametro != (general.MAX_NUM_ZONE + 2))
                        _ram.proxi[i].mod_ins_rosso.parametro = RicollocaUscitaMacro(_ram.proxi[i].mod_ins_rosso.parametro, VettAppTermFisiciS, VettAppTermFisiciD);
                }
                if (_ram.proxi[i].mod_ins_giallo.tipo == 5 ||
                    _ram.proxi[i].mod_ins_giallo.tipo == 6)
                {
                    if (_ram.proxi[i].mod_ins_giallo.parametro != 255 &&
                        _ram.proxi[i].mod_ins_giallo.parametro != general.MAX_NUM_ZONE &&
                            _ram.proxi[i].mod_ins_giallo.parametro != (general.MAX_NUM_ZONE + 1) &&
                            _ram.proxi[i].mod_ins_giallo.parametro != (general.MAX_NUM_ZONE + 2))
                        _ram.proxi[i].mod_ins_giallo.parametro = RicollocaUscitaMacro(_ram.proxi[i].mod_ins_giallo.parametro, VettAppTermFisiciS, VettAppTermFisiciD);
                }
                if (_ram.proxi[i].mod_ins_verde.tipo == 5 ||
                    _ram.proxi[i].mod_ins_verde.tipo == 6)
                {
                    if (_ram.proxi[i].mod_ins_verde.parametro != 255 &&
                        _ram.proxi[i].mod_ins_verde.parametro != general.MAX_NUM_ZONE &&
                            _ram.proxi[i].mod_ins_verde.parametro != (general.MAX_NUM_ZONE + 1) &&
                            _ram.proxi[i].mod_ins_verde.parametro != (general.MAX_NUM_ZONE + 2))
                        _ram.proxi[i].mod_ins_verde.parametro = RicollocaUscitaMacro(_ram.proxi[i].mod_ins_verde.parametro, VettAppTermFisiciS, VettAppTermFisiciD);
                }
                if (_ram.proxi[i].mod_ins_blu.tipo == 5 ||
                    _ram.proxi[i].mod_ins_blu.tipo == 6)
                {
                    if (_ram.proxi[i].mod_ins_blu.parametro != 255 &&
                        _ram.proxi[i].mod_ins_blu.parametro != general.MAX_NUM_ZONE &&
                            _ram.proxi[i].mod_ins_blu.parametro != (general.MAX_NUM_ZONE + 1) &&
                            _ram.proxi[i].mod_ins_blu.parametro != (general.MAX_NUM_ZONE + 2))
                        _ram.proxi[i].mod_ins_blu.parametro = RicollocaUscitaMacro(_ram.proxi[i].mod_ins_blu.parametro, VettAppTermFisiciS, VettAppTermFisiciD);
                }
            }
            i = 0;
            // Each key record holds four macros, macro_chiave through macro_chiave3, handled
            // exactly like the keypad keys.
            for (; i < _ram.Chiavi.Length; i++)
            {
                if (_ram.Chiavi[i].macro_chiave.tipo == 5 ||
                    _ram.Chiavi[i].macro_chiave.tipo == 6)
                {
                    if (_ram.Chiavi[i].macro_chiave.parametro != 255 &&
                        _ram.Chiavi[i].macro_chiave.parametro != general.MAX_NUM_ZONE &&
                            _ram.Chiavi[i].macro_chiave.parametro != (general.MAX_NUM_ZONE + 1) &&
                            _ram.Chiavi[i].macro_chiave.parametro != (general.MAX_NUM_ZONE + 2))
                        _ram.Chiavi[i].macro_chiave.parametro = RicollocaUscitaMacro(_ram.Chiavi[i].macro_chiave.parametro, VettAppTermFisiciS, VettAppTermFisiciD);


                }
                if (_ram.Chiavi[i].macro_chiave1.tipo == 5 ||
                    _ram.Chiavi[i].macro_chiave1.tipo == 6)
                {
                    if (_ram.Chiavi[i].macro_chiave1.parametro != 255 &&
                        _ram.Chiavi[i].macro_chiave1.parametro != general.MAX_NUM_ZONE &&
                            _ram.Chiavi[i].macro_chiave1.parametro != (general.MAX_NUM_ZONE + 1) &&
                            _ram.Chiavi[i].macro_chiave1.parametro != (general.MAX_NUM_ZONE + 2))
                        _ram.Chiavi[i].macro_chiave1.parametro = RicollocaUscitaMacro(_ram.Chiavi[i].macro_chiave1.parametro, VettAppTermFisiciS, VettAppTermFisiciD);

                }
                if (_ram.Chiavi[i].macro_chiave2.tipo == 5 ||
                    _ram.Chiavi[i].macro_chiave2.tipo == 6)
                {
                    if (_ram.Chiavi[i].macro_chiave2.parametro != 255 &&
                        _ram.Chiavi[i].macro_chiave2.parametro != general.MAX_NUM_ZONE &&
                            _ram.Chiavi[i].macro_chiave2.parametro != (general.MAX_NUM_ZONE + 1) &&
                            _ram.Chiavi[i].macro_chiave2.parametro != (general.MAX_NUM_ZONE + 2))
                        _ram.Chiavi[i].macro_chiave2.parametro = RicollocaUscitaMacro(_ram.Chiavi[i].macro_chiave2.parametro, VettAppTermFisiciS, VettAppTermFisiciD);

                }
                if (_ram.Chiavi[i].macro_chiave3.tipo == 5 ||
                    _ram.Chiavi[i].macro_chiave3.tipo == 6)
                {
                    if (_ram.Chiavi[i].macro_chiave3.parametro != 255 &&
                        _ram.Chiavi[i].macro_chiave3.parametro != general.MAX_NUM_ZONE &&
                            _ram.Chiavi[i].macro_chiave3.parametro != (general.MAX_NUM_ZONE + 1) &&
                            _ram.Chiavi[i].macro_chiave3.parametro != (general.MAX_NUM_ZONE + 2))
                        _ram.Chiavi[i].macro_chiave3.parametro = RicollocaUscitaMacro(_ram.Chiavi[i].macro_chiave3.parametro, VettAppTermFisiciS, VettAppTermFisiciD);

                }
            }
            i = 0;
            // Insertion-mode outputs use the same 1-based encoding as event outputs, so they are
            // remapped through RicollocaUscitaEvento after subtracting one.
            for (; i < _ram.ModoIns.Length; i++)
            {
                //ON
                if (_ram.ModoIns[i].uscita != 0 &&
                    _ram.ModoIns[i].uscita != (general.MAX_NUM_ZONE + 1) &&
                    _ram.ModoIns[i].uscita != (general.MAX_NUM_ZONE + 2) &&
                    _ram.ModoIns[i].uscita != (general.MAX_NUM_ZONE + 3))
                {
                    _ram.ModoIns[i].uscita = RicollocaUscitaEvento(Convert.ToByte(_ram.ModoIns[i].uscita - 1), VettAppTermFisiciS, VettAppTermFisiciD);
                }
            }
            i = 0;
            byte y;
            byte ab;
            byte ac;


            // For each user code, its function keys and generic keys are remapped first. Then its
            // out_enable bitmask is rebuilt.
            for (; i < _ram.Codici.Length; i++)
            {


                j = 0;
                for (; j < _ram.Codici[i].tasti_funzione.Length; j++)
                {
                    if (_ram.Codici[i].tasti_funzione[j].tipo == 5 ||
                        _ram.Codici[i].tasti_funzione[j].tipo == 6)
                    {
                        if (_ram.Codici[i].tasti_funzione[j].parametro != 255 &&
                               _ram.Codici[i].tasti_funzione[j].parametro != general.MAX_NUM_ZONE &&
                               _ram.Codici[i].tasti_funzione[j].parametro != (general.MAX_NUM_ZONE + 1) &&
                               _ram.Codici[i].tasti_funzione[j].parametro != (general.MAX_NUM_ZONE + 2))
                            _ram.Codici[i].tasti_funzione[j].parametro = RicollocaUscitaMacro(_ram.Codici[i].tasti_funzione[j].parametro, VettAppTermFisiciS, VettAppTermFisiciD);

                    }
                }
                j = 0;
                for (; j < _ram.Codici[i].tasti_generici.Length; j++)
                {
                    if (_ram.Codici[i].tasti_generici[j].tipo == 5 ||
                        _ram.Codici[i].tasti_generici[j].tipo == 6)
                    {
                        if (_ram.Codici[i].tasti_generici[j].parametro != 255 &&
                               _ram.Codici[i].tasti_generici[j].parametro != general.MAX_NUM_ZONE &&
                               _ram.Codici[i].tasti_generici[j].parametro != (general.MAX_NUM_ZONE + 1) &&
                               _ram.Codici[i].tasti_generici[j].parametro != (general.MAX_NUM_ZONE + 2))
                            _ram.Codici[i].tasti_generici[j].parametro = RicollocaUscitaMacro(_ram.Codici[i].tasti_generici[j].parametro, VettAppTermFisiciS, VettAppTermFisiciD);

                    }
                }
                // The new mask is built in a separate array so that a bit moved to a higher
                // position is not read again and moved twice by the same loop.
                byte[] appout = new byte[_ram.Codici[i].out_enable.Length];
                // Byte 0 of out_enable is not part of the per-terminal bitmask, so it is copied
                // unchanged. The per-terminal bits start at byte 1.
                appout[0] = _ram.Codici[i].out_enable[0];
                // For y = 10 the bit is found in out_enable[2] (10/8 + 1), bit 2. If
                // RicollocaUscitaMacro returns 3, bit 3 of appout[1] is set.
                for (y = 0; y < general.MAX_NUM_TERMINALI_LOGICI; y++)
                {
                    ab = Convert.ToByte(y / 8); //Quale byte
                    ac = Convert.ToByte(y % 8); //Quale bit

                    if (general.IsBitSet(_ram.Codici[i].out_enable[ab + 1], ac) == true)
                    {
                        byte newuscita = RicollocaUscitaMacro(y, VettAppTermFisiciS, VettAppTermFisiciD);
                        // When the remap returns MAX_NUM_ZONE, the bit is left out of the new
                        // mask, so that output loses this code's permission.
                        if (newuscita != general.MAX_NUM_ZONE)
                        {
                            ab = Convert.ToByte(newuscita / 8); //Quale byte
                            ac = Convert.ToByte(newuscita % 8); //Quale bit

                            appout[ab + 1] = general.SetBit(appout[ab + 1], ac, true);
                        }
                    }
                }
                // The rebuilt mask overwrites out_enable in place, byte 0 included, since that
                // byte was copied unchanged into appout.
                appout.CopyTo(_ram.Codici[i].out_enable, 0);

            }
        }







        /// <summary>
        /// Sorts _ram.VettoreTerminaliFisici into ascending order with a bubble-sort pass per outer
        /// iteration. Entries at or above MAX_NUM_TERMINALI_FISICI count as empty: they are skipped
        /// and never moved. Every swap of two values y and x also exchanges all data stored under
        /// indices y and x. Each terminal also has a second slot at y + MAX_NUM_TERMINALI_LOGICI,
        /// and those slots are exchanged as well.
        /// </summary>
        private void OLDSort_Zones()
        {
            byte i;
            byte j;
            byte x;
            byte y;
            byte z;
            byte k;
            string s;
            string s1;
            general.t_prg_terminals appo;
            general.t_prg_terminals appo1;
            general.t_prg_zones appoz;
            general.t_prg_zones appoz1;
            general.t_evento e;
            general.t_evento e1;
            general.t_wls_pgm_data wlss;
            // wlss is a reusable buffer that CopiaStrutturaWLS fills with the radio data of y
            // during a swap.
            wlss = new general.t_wls_pgm_data();



            // Each outer pass lowers the bound i1, as in bubble sort, so the comparisons shrink
            // from pass to pass.
            for (byte i1 = general.MAX_NUM_TERMINALI_FISICI; i1 > 0; i1--)
            {
                i = 0;
                while (i < i1 - 1)
                {
                    // An empty slot at position i is left in place and the scan goes on to i+1.
                    if (_ram.VettoreTerminaliFisici[i] >= (general.MAX_NUM_TERMINALI_FISICI))
                    {
                    }
                    else
                    {
                        // The partner j is the next non-empty slot after i, searched up to the end
                        // of the array and not only up to i1. With entries 3, an empty slot, then
                        // 1, j skips the empty slot. Because 3 > 1, the two values swap.
                        j = (byte)(i + 1);
                        for (; j < general.MAX_NUM_TERMINALI_FISICI; j++)
                        {
                            if (_ram.VettoreTerminaliFisici[j] < general.MAX_NUM_TERMINALI_FISICI)
                                break;
                        }
                        if (j < general.MAX_NUM_TERMINALI_FISICI &&
                            _ram.VettoreTerminaliFisici[i] > _ram.VettoreTerminaliFisici[j])
                        {
                            y = _ram.VettoreTerminaliFisici[i];
                            x = _ram.VettoreTerminaliFisici[j];
                            // z and k are the second slots of y and x, placed
                            // MAX_NUM_TERMINALI_LOGICI entries further along.
                            z = (byte)(_ram.VettoreTerminaliFisici[i] + general.MAX_NUM_TERMINALI_LOGICI);
                            k = (byte)(_ram.VettoreTerminaliFisici[j] + general.MAX_NUM_TERMINALI_LOGICI);
                            // Everything that will be overwritten under y and z is saved first.
                            // Then x's data moves into y and k's into z, and finally the saved
                            // values go into x and k.
                            s = _ram.Descrizioni.logici[y].descrizione;
                            s1 = _ram.Descrizioni.logici[z].descrizione;
                            appo = _ram.Terminali[y];
                            appo1 = _ram.Terminali[z];
                            appoz = _ram.Zone[y];
                            appoz1 = _ram.Zone[z];
                            CopiaStrutturaWLS(_ram.wls_pgm_data[y], ref wlss);

                            _ram.VettoreTerminaliFisici[i] = x;
                            _ram.VettoreTerminaliFisici[j] = y;
                            _ram.Descrizioni.logici[y].descrizione = _ram.Descrizioni.logici[x].descrizione;
                            _ram.Descrizioni.logici[z].descrizione = _ram.Descrizioni.logici[k].descrizione;
                            _ram.Terminali[y] = _ram.Terminali[x];
                            _ram.Terminali[z] = _ram.Terminali[k];
                            _ram.Zone[y] = _ram.Zone[x];
                            _ram.Zone[z] = _ram.Zone[k];
                            _ram.Descrizioni.logici[x].descrizione = s;
                            _ram.Descrizioni.logici[k].descrizione = s1;
                            _ram.Terminali[x] = appo;
                            _ram.Terminali[k] = appo1;
                            _ram.Zone[x] = appoz;
                            _ram.Zone[k] = appoz1;


                            // The radio data goes through CopiaStrutturaWLS with the buffer rather
                            // than plain assignment. Only the y and x slots are exchanged here,
                            // with no second slot.
                            CopiaStrutturaWLS(_ram.wls_pgm_data[x], ref _ram.wls_pgm_data[y]);
                            CopiaStrutturaWLS(wlss, ref _ram.wls_pgm_data[x]);

                            // Event tables are sections of _ram.eventi that begin at
                            // DeterminaLBoundEventi of their index. Zone alarms swap both the
                            // first and the second slots.
                            e = _ram.eventi[DeterminaLBoundEventi(general.IDX_ALLARME_ZONA) + y];
                            e1 = _ram.eventi[DeterminaLBoundEventi(general.IDX_ALLARME_ZONA) + z];

                            _ram.eventi[DeterminaLBoundEventi(general.IDX_ALLARME_ZONA) + y] = _ram.eventi[DeterminaLBoundEventi(general.IDX_ALLARME_ZONA) + x];
                            _ram.eventi[DeterminaLBoundEventi(general.IDX_ALLARME_ZONA) + z] = _ram.eventi[DeterminaLBoundEventi(general.IDX_ALLARME_ZONA) + k];
                            _ram.eventi[DeterminaLBoundEventi(general.IDX_ALLARME_ZONA) + x] = e;
                            _ram.eventi[DeterminaLBoundEventi(general.IDX_ALLARME_ZONA) + k] = e1;

                            // Terminal sabotage events exist only for the first slot, so only y
                            // and x are exchanged.
                            e = _ram.eventi[DeterminaLBoundEventi(general.IDX_SABOTAGGIO_TERMINALE) + y];
                            _ram.eventi[DeterminaLBoundEventi(general.IDX_SABOTAGGIO_TERMINALE) + y] = _ram.eventi[DeterminaLBoundEventi(general.IDX_SABOTAGGIO_TERMINALE) + x];
                            _ram.eventi[DeterminaLBoundEventi(general.IDX_SABOTAGGIO_TERMINALE) + x] = e;

                            // Zone exclusion events swap both slots, just as the alarm events do.
                            e = _ram.eventi[DeterminaLBoundEventi(general.IDX_ESCLUSIONE_ZONA) + y];
                            e1 = _ram.eventi[DeterminaLBoundEventi(general.IDX_ESCLUSIONE_ZONA) + z];

                            _ram.eventi[DeterminaLBoundEventi(general.IDX_ESCLUSIONE_ZONA) + y] = _ram.eventi[DeterminaLBoundEventi(general.IDX_ESCLUSIONE_ZONA) + x];
                            _ram.eventi[DeterminaLBoundEventi(general.IDX_ESCLUSIONE_ZONA) + z] = _ram.eventi[DeterminaLBoundEventi(general.IDX_ESCLUSIONE_ZONA) + k];
                            _ram.eventi[DeterminaLBoundEventi(general.IDX_ESCLUSIONE_ZONA) + x] = e;
                            _ram.eventi[DeterminaLBoundEventi(general.IDX_ESCLUSIONE_ZONA) + k] = e1;

                        }
                    }
                    i++;
                }
            }





        }

        #endregion

        /// <summary>
        /// Sends terminal data to the device over a single Comm connection. The steps run in order:
        /// firmware check, terminals, expander configuration, radio programming data, radio
        /// expanders. While it runs the wait cursor shows and AbilitaDisabilitaOperazioni(1) is in
        /// effect. Every exit path restores the cursor and calls AbilitaDisabilitaOperazioni(0).
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            Comm SerComm = new Comm(_ram, _DatiGlobali, ref _cliente, 0, true);
            Cursor = Cursors.WaitCursor;
            try
            {
                AbilitaDisabilitaOperazioni(1);

                // If the firmware revision cannot be read, nothing is written: the connection is
                // closed and the handler returns at once.
                if (!SerComm.LeggiRevisioneFirmware(_cliente.Firmware, ref _cliente, _ram.Centrale.CodiceInstallatore, ref _myForm._ActiveTab))
                {
                    SerComm.ChiudiConnessione();
                    AbilitaDisabilitaOperazioni(0);
                    Cursor = Cursors.Default;
                    return;
                }

                // The expander configuration is written only when the terminals were written. If
                // that write fails, the handler stops there, and the radio data is not sent
                // either.
                if (SerComm.ScriviTerminali(ref _ram, ref this.toolStripProgressBar1))
                {
                    if (!SerComm.ScriviConfigurazioneExpander(ref _ram, 0xffff, ref this.toolStripProgressBar1))
                    {
                        SerComm.ChiudiConnessione();
                        AbilitaDisabilitaOperazioni(0);
                        Cursor = Cursors.Default;
                        return;
                    }
                }
                // Radio data is attempted whether or not ScriviTerminali succeeded. If
                // ScriviRadioExpander fails, the UI is re-enabled but execution still goes on to
                // StructToForm and ResetBus.
                if (SerComm.ScriviWlsPgmData(ref _ram, 0xffff, ref this.toolStripProgressBar1))
                {
                    if (!SerComm.ScriviRadioExpander(ref _ram, 0xffff))
                    {
                        AbilitaDisabilitaOperazioni(0);
                        Cursor = Cursors.Default;
                    }
                }
                StructToForm();
                Cursor = Cursors.Default;
                AbilitaDisabilitaOperazioni(0);
                // ResetBus runs only on the normal path. An exception skips it and goes to the
                // message box.
                SerComm.ResetBus();
            }
            catch (Exception ex)
            {
                AbilitaDisabilitaOperazioni(0);
                Cursor = Cursors.Default;
                MessageBox.Show(ex.Message);
            }
            // The connection is closed here for both the normal and the exception paths. The early
            // returns above close it themselves before leaving.
            SerComm.ChiudiConnessione();
        }
        /// <summary>
        /// Calls StructToForm once more as the form closes.
        /// </summary>
        private void Living_Terminali_FormClosing(object sender, FormClosingEventArgs e)
        {
            StructToForm();
        }

        /// <summary>
        /// Scans all MAX_NUM_DEVICES components of currimpianto. It returns true as soon as a
        /// component with the given ord has ViaRadio set. If no component matches, or all matching
        /// ones are not radio, it returns false. A non-radio match does not end the search, so any
        /// later radio match with the same ord still gives true.
        /// </summary>
        private bool IsViaRadio(int ordDevice)
        {
            for (int i = 0; i < MAX_NUM_DEVICES; i++)
            {
                if (currimpianto.componenti[i].ord == ordDevice)
                {
                    if (currimpianto.componenti[i].ViaRadio == true)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Hit-tests the double-click position. Terminals 0 to 10 open the terminal dialog, and 11
        /// to 13 open the output dialog for outputs 1 to 3. Any other result, including -1 when
        /// nothing was hit, does nothing.
        /// </summary>
        private void pnlDrawing_DoubleClick(object sender, EventArgs e)
        {
            toolTip1.Hide(pnlDrawing);

            frmConfiguraTerminali _frmconfterm;
            frmConfiguraUscite _frmconfuscite;
            int device = -1;
            int ordDevice = -1;
            int terminale = -1;
            byte uscita = 0;
            bool ViaRadio = false;

            // The cast assumes the event carries MouseEventArgs, which is what a WinForms
            // DoubleClick normally passes. Any other EventArgs would make this line throw.
            MouseEventArgs ek = (MouseEventArgs)e;


            // ElaboraSelezione fills the three values through ref. They start at -1, so a point
            // outside every device leaves terminale at -1.
            ElaboraSelezione(ek.X, ek.Y, ref device, ref ordDevice, ref terminale);

            // The selection is stored in the form's Sel fields, which the code below and other
            // handlers read.
            SelDevice = device;
            SelOrdDevice = ordDevice;
            SelTerminale = terminale;

            if (terminale != -1 && terminale < 11)
            { //Bisogna verificare che sul terminale selezionato ci sia veramente qualcosa...
                // A status of 0 or 1 from VerificaStatoterminale means the dialog is not opened
                // for this terminal.
                int t = VerificaStatoterminale(device, ordDevice, terminale);
                if (t != 0 && t != 1)
                {
                    // Only device type 2 is checked for a radio link. For every other type,
                    // ViaRadio stays false.
                    if (device == 2)   //wireless
                        ViaRadio = IsViaRadio(SelOrdDevice);

                    // Maps the device, ordinal and terminal triple to the index that
                    // frmConfiguraTerminali works on in _ram.
                    short index = TrovaIndiceCorrispondente((short)SelDevice, (short)SelOrdDevice, (short)SelTerminale);

                    _frmconfterm = new frmConfiguraTerminali(ref _ram, index, _DatiGlobali, _cliente, SelDevice, SelOrdDevice, SelTerminale, ref _myForm, ViaRadio);

                    _frmconfterm.ShowDialog();
                    // A form shown with ShowDialog is not disposed when it closes, so it is
                    // disposed explicitly here.
                    _frmconfterm.Close();
                    _frmconfterm.Dispose();
                    _frmconfterm = null;


                    // Runs only after the terminal dialog, so that zone events reflect whatever
                    // changes the dialog made to _ram.
                    _myForm.ModificaEventiZone();
                }
            }
            else if (terminale == 11 || terminale == 12 || terminale == 13)
            {
                // The switch follows SelTerminale, which equals terminale here. Hit 11 becomes
                // output 1, 12 becomes 2 and 13 becomes 3.
                switch (SelTerminale)
                {
                    case 11:
                        uscita = 1;
                        break;
                    case 12:
                        uscita = 2;
                        break;
                    case 13:
                        uscita = 3;
                        break;
                }
                // The output dialog gets the same _ram by reference, along with the 1-based output
                // number.
                _frmconfuscite = new frmConfiguraUscite(ref _ram, uscita, _DatiGlobali, _cliente);

                _frmconfuscite.ShowDialog();
                _frmconfuscite.Close();
                _frmconfuscite.Dispose();
                _frmconfuscite = null;
            }


        }
    }
}
