/*
 * Builds the print data for the panel reports by copying values out of the in-memory panel image
 * `_Tag_Ram` into the first table of a DataSet. There is one method each for macros, the event
 * logger, timers, phone numbers, outputs, zones and user codes. Each method first clears the rows
 * of `ds.Tables[0]` and then appends one row per item. The values go in as a positional object
 * array, so their order has to match the column order of the table that the caller prepared. Many
 * yes/no settings become strings with one character per bit, "2" when the bit is set and "1" when
 * it is clear. Area strings are padded with '0' to 15 characters, and physical terminal slots
 * holding 255 are skipped.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.Data;
using globaldef;
using myLib;

namespace Centrale2
{
    public partial class Living_Stampe : Form
    {
        #region Stampe

        #region Stampe Living

        #region Stampe Living Macro

        /// <summary>
        /// Riempio il dataset in base alle caratteristiche dell'utente.
        /// </summary>
        /// <param name="ds">Il dataset da riempire</param>
        private void RiempiDatasetMacro(ref DataSet ds)
        {
            // Working values that every loop pass overwrites before the row is added.
            string descrizione = "";
            string icone = "";
            // Existing rows are removed first, so calling the method again rebuilds the list
            // instead of appending duplicates.
            ds.Tables[0].Rows.Clear();
            // Produces one row per macro slot up to MAX_NUM_MACRO, whether or not the slot has a
            // description.
            for (byte m_i = 0; m_i < general.MAX_NUM_MACRO; m_i++)
            {
                // `icone` is reset just below, so the icon text of one macro never leaks into the
                // next.
                descrizione = _Tag_Ram.Descrizioni.macro[m_i].descrizione;
                icone = "";
                // The icon grid is scanned row by row, giving MAX_NUM_RIGHE × MAX_NUM_COLONNE
                // characters. For example, a 2×3 grid whose first and fifth cells pass becomes
                // "gcccgc".
                for (byte d_i = 0; d_i < general.MAX_NUM_RIGHE; d_i++)
                    for (byte d_j = 0; d_j < general.MAX_NUM_COLONNE; d_j++)
                    {
                        // The macro stores an index into the shared `Icona` table; `verificaCella`
                        // decides per cell which letter is written.
                        if (verificaCella(d_i, d_j, _Tag_Ram.Icona[_Tag_Ram.Macro[m_i].icona]))
                            icone += "g"; //Verde
                        else icone += "c"; //Casella
                    }

                // The row is description first, then the icon string.
                ds.Tables[0].Rows.Add(new object[] { descrizione, icone });
            }
        }

        #endregion

        #region Stampe Living Logger

        /// <summary>
        /// Riempio il dataset in base alle caratteristiche dell'utente.
        /// </summary>
        /// <param name="ds">Il dataset da riempire</param>
        private void RiempiDatasetLogger(ref DataSet ds)
        {
            // Per-entry working values, all overwritten before each row is added.
            string numero = "";
            string data_ora = "";
            string descrizione = "";
            string attributo = "";
            string agente = "";
            string locazione = "";
            string categoria = "";
            byte zonaInZone = 0;
            string nuovoSto = "";

            // Clears the previous contents so the report holds only the current logger entries.
            ds.Tables[0].Rows.Clear();
            // Walks the whole logger array, not just up to the first empty entry, so used entries
            // after gaps are still printed.
            for (int l_i = 0; l_i < _Tag_Ram.logger.Length; l_i++)
            {
                // An entry whose `logger_type.data` is 255 produces no row. The numbering below
                // still follows array position, so skipped slots leave gaps in the printed
                // numbers.
                if (_Tag_Ram.logger[l_i].logger_type.data != 255)
                {
                    // The number is the 1-based array position. For example, index 4 prints as "5"
                    // even if indices 1–3 were empty.
                    numero = (l_i + 1).ToString();
                    // `event_time` is turned into a DateTime by the library helper and then
                    // printed with the default `ToString`, so the format follows the current
                    // culture.
                    data_ora = myLib.general.SecondsToDateTime(1, _Tag_Ram.logger[l_i].event_time).ToString();


                    // The low 7 bits of the type byte select the zone or category passed to every
                    // lookup below. For example, 0x85 gives 5.
                    zonaInZone = (byte)(_Tag_Ram.logger[l_i].logger_type.data & 127);


                    // Bit 7 of the same byte chooses the suffix. When it is set, nothing is
                    // appended. When it is clear, string 9196 is appended in brackets, so 0x05
                    // gets the suffix and 0x85 does not.
                    if (myLib.general.IsBitSet(_Tag_Ram.logger[l_i].logger_type.data, 7))
                        nuovoSto = "";
                    else
                        nuovoSto = " [" + StringheFunct.CercaStringa(9196, _DatiGlobali.StringheGlobali, 0, true) + "]";

                    // The text depends on the masked type together with the agent and location
                    // fields of the entry.
                    descrizione = LeggiDescrizione(zonaInZone, _Tag_Ram.logger[l_i].agente, _Tag_Ram.logger[l_i].locazione) + nuovoSto;

                    // The remaining columns come from helpers that each receive the same masked
                    // type, so they read agent, location and mask in the context of that category.
                    attributo = LeggiMaschera(zonaInZone, _Tag_Ram.logger[l_i].mask);
                    agente = TrovaAgente(zonaInZone, _Tag_Ram.logger[l_i].agente, _Tag_Ram.logger[l_i].locazione);
                    locazione = TrovaLocazione(zonaInZone, _Tag_Ram.logger[l_i].agente, _Tag_Ram.logger[l_i].locazione);
                    categoria = TrovaCategoria(zonaInZone);


                    // Seven columns in this order: number, date/time, description, attribute,
                    // agent, location, category.
                    ds.Tables[0].Rows.Add(new object[] { numero, data_ora, descrizione, attributo, agente, locazione, categoria });
                }
            }
        }
        #endregion

        #region Stampe Living Timers

        /// <summary>
        /// Riempio il dataset in base alle caratteristiche dell'utente.
        /// </summary>
        /// <param name="ds">Il dataset da riempire</param>
        private void RiempiDatasetTimers(ref DataSet ds)
        {
            // One pair of strings per weekday and four strings per exception. Every string is
            // reassigned on each timer before the row is built.
            string descrizione = "";
            string Lun_start = "";
            string Lun_stop = "";
            string Mar_start = "";
            string Mar_stop = "";
            string Mer_start = "";
            string Mer_stop = "";
            string Gio_start = "";
            string Gio_stop = "";
            string Ven_start = "";
            string Ven_stop = "";
            string Sab_start = "";
            string Sab_stop = "";
            string Dom_start = "";
            string Dom_stop = "";
            string Data1_in = "";
            string Data1_out = "";
            string Ora1_in = "";
            string Ora1_out = "";
            string Data2_in = "";
            string Data2_out = "";
            string Ora2_in = "";
            string Ora2_out = "";
            string Data3_in = "";
            string Data3_out = "";
            string Ora3_in = "";
            string Ora3_out = "";
            string Data4_in = "";
            string Data4_out = "";
            string Ora4_in = "";
            string Ora4_out = "";
            string Data5_in = "";
            string Data5_out = "";
            string Ora5_in = "";
            string Ora5_out = "";
            // Clears earlier rows so every call gives exactly one row per timer.
            ds.Tables[0].Rows.Clear();
            // One row per timer slot up to MAX_NUM_TIMERS, whether or not the slot is programmed.
            for (byte i = 0; i < general.MAX_NUM_TIMERS; i++)
            {
                // The description comes from the separate description table, indexed the same way
                // as the timer array.
                descrizione = _Tag_Ram.Descrizioni.timers[i].descrizione;

                // `week_days` indices 0 to 6 go to the Lun…Dom columns in that order. Each time is
                // hour, ".", minute, each part formatted by `CodificaTimerToString`.
                Lun_start = CodificaTimerToString(_Tag_Ram.Timers[i].week_days[0].h_on) + "." + CodificaTimerToString(_Tag_Ram.Timers[i].week_days[0].min_on);
                Lun_stop = CodificaTimerToString(_Tag_Ram.Timers[i].week_days[0].h_off) + "." + CodificaTimerToString(_Tag_Ram.Timers[i].week_days[0].min_off);
                Mar_start = CodificaTimerToString(_Tag_Ram.Timers[i].week_days[1].h_on) + "." + CodificaTimerToString(_Tag_Ram.Timers[i].week_days[1].min_on);
                Mar_stop = CodificaTimerToString(_Tag_Ram.Timers[i].week_days[1].h_off) + "." + CodificaTimerToString(_Tag_Ram.Timers[i].week_days[1].min_off);
                Mer_start = CodificaTimerToString(_Tag_Ram.Timers[i].week_days[2].h_on) + "." + CodificaTimerToString(_Tag_Ram.Timers[i].week_days[2].min_on);
                Mer_stop = CodificaTimerToString(_Tag_Ram.Timers[i].week_days[2].h_off) + "." + CodificaTimerToString(_Tag_Ram.Timers[i].week_days[2].min_off);
                Gio_start = CodificaTimerToString(_Tag_Ram.Timers[i].week_days[3].h_on) + "." + CodificaTimerToString(_Tag_Ram.Timers[i].week_days[3].min_on);
                Gio_stop = CodificaTimerToString(_Tag_Ram.Timers[i].week_days[3].h_off) + "." + CodificaTimerToString(_Tag_Ram.Timers[i].week_days[3].min_off);
                Ven_start = CodificaTimerToString(_Tag_Ram.Timers[i].week_days[4].h_on) + "." + CodificaTimerToString(_Tag_Ram.Timers[i].week_days[4].min_on);
                Ven_stop = CodificaTimerToString(_Tag_Ram.Timers[i].week_days[4].h_off) + "." + CodificaTimerToString(_Tag_Ram.Timers[i].week_days[4].min_off);
                Sab_start = CodificaTimerToString(_Tag_Ram.Timers[i].week_days[5].h_on) + "." + CodificaTimerToString(_Tag_Ram.Timers[i].week_days[5].min_on);
                Sab_stop = CodificaTimerToString(_Tag_Ram.Timers[i].week_days[5].h_off) + "." + CodificaTimerToString(_Tag_Ram.Timers[i].week_days[5].min_off);
                Dom_start = CodificaTimerToString(_Tag_Ram.Timers[i].week_days[6].h_on) + "." + CodificaTimerToString(_Tag_Ram.Timers[i].week_days[6].min_on);
                Dom_stop = CodificaTimerToString(_Tag_Ram.Timers[i].week_days[6].h_off) + "." + CodificaTimerToString(_Tag_Ram.Timers[i].week_days[6].min_off);

                // Exception dates are day "/" month. The month goes through
                // `CodificaTimerToString1` instead of the helper used for the day and for times.
                Data1_in = CodificaTimerToString(_Tag_Ram.Timers[i].exceptions[0].giorno_start) + "/" + CodificaTimerToString1(_Tag_Ram.Timers[i].exceptions[0].mese_start);
                Data1_out = CodificaTimerToString(_Tag_Ram.Timers[i].exceptions[0].giorno_stop) + "/" + CodificaTimerToString1(_Tag_Ram.Timers[i].exceptions[0].mese_stop);
                // The time window of an exception comes from its nested `giorno` record, in the
                // same hour.minute form as the weekday times.
                Ora1_in = CodificaTimerToString(_Tag_Ram.Timers[i].exceptions[0].giorno.h_on) + "." + CodificaTimerToString(_Tag_Ram.Timers[i].exceptions[0].giorno.min_on);
                Ora1_out = CodificaTimerToString(_Tag_Ram.Timers[i].exceptions[0].giorno.h_off) + "." + CodificaTimerToString(_Tag_Ram.Timers[i].exceptions[0].giorno.min_off);

                // The same four values are built for exception 1; exceptions 0 through 4 each fill
                // one Data/Ora group.
                Data2_in = CodificaTimerToString(_Tag_Ram.Timers[i].exceptions[1].giorno_start) + "/" + CodificaTimerToString1(_Tag_Ram.Timers[i].exceptions[1].mese_start);
                Data2_out = CodificaTimerToString(_Tag_Ram.Timers[i].exceptions[1].giorno_stop) + "/" + CodificaTimerToString1(_Tag_Ram.Timers[i].exceptions[1].mese_stop);
                Ora2_in = CodificaTimerToString(_Tag_Ram.Timers[i].exceptions[1].giorno.h_on) + "." + CodificaTimerToString(_Tag_Ram.Timers[i].exceptions[1].giorno.min_on);
                Ora2_out = CodificaTimerToString(_Tag_Ram.Timers[i].exceptions[1].giorno.h_off) + "." + CodificaTimerToString(_Tag_Ram.Timers[i].exceptions[1].giorno.min_off);

                // Exception 2, same layout.
                Data3_in = CodificaTimerToString(_Tag_Ram.Timers[i].exceptions[2].giorno_start) + "/" + CodificaTimerToString1(_Tag_Ram.Timers[i].exceptions[2].mese_start);
                Data3_out = CodificaTimerToString(_Tag_Ram.Timers[i].exceptions[2].giorno_stop) + "/" + CodificaTimerToString1(_Tag_Ram.Timers[i].exceptions[2].mese_stop);
                Ora3_in = CodificaTimerToString(_Tag_Ram.Timers[i].exceptions[2].giorno.h_on) + "." + CodificaTimerToString(_Tag_Ram.Timers[i].exceptions[2].giorno.min_on);
                Ora3_out = CodificaTimerToString(_Tag_Ram.Timers[i].exceptions[2].giorno.h_off) + "." + CodificaTimerToString(_Tag_Ram.Timers[i].exceptions[2].giorno.min_off);

                // Exception 3, same layout.
                Data4_in = CodificaTimerToString(_Tag_Ram.Timers[i].exceptions[3].giorno_start) + "/" + CodificaTimerToString1(_Tag_Ram.Timers[i].exceptions[3].mese_start);
                Data4_out = CodificaTimerToString(_Tag_Ram.Timers[i].exceptions[3].giorno_stop) + "/" + CodificaTimerToString1(_Tag_Ram.Timers[i].exceptions[3].mese_stop);
                Ora4_in = CodificaTimerToString(_Tag_Ram.Timers[i].exceptions[3].giorno.h_on) + "." + CodificaTimerToString(_Tag_Ram.Timers[i].exceptions[3].giorno.min_on);
                Ora4_out = CodificaTimerToString(_Tag_Ram.Timers[i].exceptions[3].giorno.h_off) + "." + CodificaTimerToString(_Tag_Ram.Timers[i].exceptions[3].giorno.min_off);

                // Exception 4, the last exception read here. A timer with more exceptions would
                // not have them printed.
                Data5_in = CodificaTimerToString(_Tag_Ram.Timers[i].exceptions[4].giorno_start) + "/" + CodificaTimerToString1(_Tag_Ram.Timers[i].exceptions[4].mese_start);
                Data5_out = CodificaTimerToString(_Tag_Ram.Timers[i].exceptions[4].giorno_stop) + "/" + CodificaTimerToString1(_Tag_Ram.Timers[i].exceptions[4].mese_stop);
                Ora5_in = CodificaTimerToString(_Tag_Ram.Timers[i].exceptions[4].giorno.h_on) + "." + CodificaTimerToString(_Tag_Ram.Timers[i].exceptions[4].giorno.min_on);
                Ora5_out = CodificaTimerToString(_Tag_Ram.Timers[i].exceptions[4].giorno.h_off) + "." + CodificaTimerToString(_Tag_Ram.Timers[i].exceptions[4].giorno.min_off);

                // 35 values: the description, 14 weekday times (start and stop for 7 days), then
                // 20 exception values (4 for each of 5 exceptions).
                ds.Tables[0].Rows.Add(new object[] {descrizione,
												  Lun_start,Lun_stop,Mar_start,Mar_stop,Mer_start,Mer_stop,Gio_start,
												  Gio_stop,Ven_start,Ven_stop,Sab_start,Sab_stop,Dom_start,Dom_stop,
												  Data1_in, Data1_out,Ora1_in,Ora1_out,Data2_in,Data2_out,Ora2_in,Ora2_out,
												  Data3_in, Data3_out,Ora3_in,Ora3_out,Data4_in,Data4_out,Ora4_in,Ora4_out,
												  Data5_in, Data5_out,Ora5_in,Ora5_out});
            }
        }

        #endregion

        #region Stampe Living Telefono
        /// <summary>
        /// Riempio il dataset in base alle caratteristiche dell'utente.
        /// </summary>
        /// <param name="ds">Il dataset da riempire</param>
        private void RiempiDatasetTelefoni(ref DataSet ds)
        {
            // Working values, reassigned on every pass.
            string flags = "";
            string numSquilli = "";
            string numSensSquilli = "";
            string numRipetizioni = "";
            string numTentativi = "";
            string descrizione = "";
            string numero = "";
            string tipo = "";
            string codClienteCFP = "";
            // Removes old rows before the phone list is rebuilt.
            ds.Tables[0].Rows.Clear();
            // One row per phone slot up to MAX_NUM_TELEFONO, including empty numbers.
            for (byte tel_i = 0; tel_i < general.MAX_NUM_TELEFONO; tel_i++)
            {

                // `flags` has to be reset here because it is built with `+=`. Without the reset,
                // each row would keep growing the previous string.
                flags = "";
                #region "Flags"
                // The flags come from the panel-wide `Opzioni` word, not from the phone entry, so
                // every row gets the same string. Bits are read in the order
                // 0,1,2,3,4,5,13,15,16,7,8, giving 11 characters whose positions do not match bit
                // numbers. For example, with only bits 0 and 13 set the string is "21111121111".
                if (myLib.general.IsBitSet32(_Tag_Ram.Centrale.Opzioni, 0)) flags += "2";
                else flags += "1";
                if (myLib.general.IsBitSet32(_Tag_Ram.Centrale.Opzioni, 1)) flags += "2";
                else flags += "1";
                if (myLib.general.IsBitSet32(_Tag_Ram.Centrale.Opzioni, 2)) flags += "2";
                else flags += "1";
                if (myLib.general.IsBitSet32(_Tag_Ram.Centrale.Opzioni, 3)) flags += "2";
                else flags += "1";
                if (myLib.general.IsBitSet32(_Tag_Ram.Centrale.Opzioni, 4)) flags += "2";
                else flags += "1";
                if (myLib.general.IsBitSet32(_Tag_Ram.Centrale.Opzioni, 5)) flags += "2";
                else flags += "1";
                if (myLib.general.IsBitSet32(_Tag_Ram.Centrale.Opzioni, 13)) flags += "2";
                else flags += "1";
                if (myLib.general.IsBitSet32(_Tag_Ram.Centrale.Opzioni, 15)) flags += "2";
                else flags += "1";
                if (myLib.general.IsBitSet32(_Tag_Ram.Centrale.Opzioni, 16)) flags += "2";
                else flags += "1";
                if (myLib.general.IsBitSet32(_Tag_Ram.Centrale.Opzioni, 7)) flags += "2";
                else flags += "1";
                if (myLib.general.IsBitSet32(_Tag_Ram.Centrale.Opzioni, 8)) flags += "2";
                else flags += "1";
                #endregion

                // These four counts are panel-wide settings and are repeated on every phone row.
                numSquilli = _Tag_Ram.Centrale.TelSquilli.ToString();
                numSensSquilli = _Tag_Ram.Centrale.SensSquilli.ToString();
                numRipetizioni = _Tag_Ram.Centrale.TelRipetizione.ToString();
                numTentativi = _Tag_Ram.Centrale.TelTentativi.ToString();
                // The description and number come from two parallel tables, both indexed by the
                // phone slot.
                descrizione = _Tag_Ram.Descrizioni.telefono[tel_i].descrizione;
                numero = _Tag_Ram.NumeriTel[tel_i].numero;
                // The type text is sub-entry 100 + `tipo` of string 9036. For example, `tipo` 2
                // looks up sub-entry 102.
                tipo = StringheFunct.CercaStringa(9036, _DatiGlobali.StringheGlobali, 100 + _Tag_Ram.NumeriTel[tel_i].data.tipo, true);
                // The customer code is copied as stored.
                codClienteCFP = _Tag_Ram.NumeriTel[tel_i].data.codice_cliente;

                // Nine columns in this order: flags, rings, ring sensitivity, repetitions,
                // attempts, description, number, type, customer code.
                ds.Tables[0].Rows.Add(new object[] { flags, numSquilli, numSensSquilli, numRipetizioni, numTentativi, descrizione, numero, tipo, codClienteCFP });
            }
        }


        #endregion

        #region Stampe Living Uscite
        /// <summary>
        /// Riempio il dataset in base alle caratteristiche dell'utente.
        /// </summary>
        /// <param name="ds">Il dataset da riempire</param>
        private void RiempiDatasetUscite(ref DataSet ds)
        {
            // Shared by both loops below, which produce rows of the same four-column shape.
            string descrizione = "";
            string tempo = "";
            string tipo = "";
            string opzioni = "";
            byte index_terminale = 0;

            // One clear covers both loops, so fixed outputs come first and terminal outputs follow
            // in the same table.
            ds.Tables[0].Rows.Clear();

            //Uscite
            for (int i = 0; i < general.MAX_NUM_USCITE_FISSE; i++)
            {
                //Uscite
                descrizione = _Tag_Ram.Descrizioni.uscitefisse[i].descrizione;
                // `tempo_mono` packs two values. The low 7 bits are the printed time and bit 7
                // selects sub-entry 101 or 100 of string 9307. For example, 0x8A prints time "10"
                // with sub-entry 101.
                tempo = (_Tag_Ram.Uscite[i].tempo_mono & 127).ToString();
                if (myLib.general.IsBitSet(_Tag_Ram.Uscite[i].tempo_mono, 7)) tipo = StringheFunct.CercaStringa(9307, _DatiGlobali.StringheGlobali, 101, true); //Bistabile
                else tipo = StringheFunct.CercaStringa(9307, _DatiGlobali.StringheGlobali, 100, true); //Monostabile
                // Reset before `+=`, otherwise the option strings of earlier outputs would pile
                // up.
                opzioni = "";
                // Option bits 0 to 4 give five characters in bit order.
                if (myLib.general.IsBitSet(_Tag_Ram.Uscite[i].opt_out.opzioni, 0)) opzioni += "2";
                else opzioni += "1";
                if (myLib.general.IsBitSet(_Tag_Ram.Uscite[i].opt_out.opzioni, 1)) opzioni += "2";
                else opzioni += "1";
                if (myLib.general.IsBitSet(_Tag_Ram.Uscite[i].opt_out.opzioni, 2)) opzioni += "2";
                else opzioni += "1";
                if (myLib.general.IsBitSet(_Tag_Ram.Uscite[i].opt_out.opzioni, 3)) opzioni += "2";
                else opzioni += "1";
                if (myLib.general.IsBitSet(_Tag_Ram.Uscite[i].opt_out.opzioni, 4)) opzioni += "2";
                else opzioni += "1";

                // Four columns: description, time, type, options.
                ds.Tables[0].Rows.Add(new object[] { descrizione, tempo, tipo, opzioni });
            }

            // Second pass: outputs that belong to expansion terminals are appended after the fixed
            // outputs.
            for (int i = 0; i < general.MAX_NUM_TERMINALI_FISICI; i++)
            {
                // A slot value of 255 means no terminal is there. Any other value is an index used
                // in `Terminali`, `Descrizioni.logici` and the zone tables.
                if (_Tag_Ram.VettoreTerminaliFisici[i] != 255)
                {
                    /***************************
                    * Aggiunta Espansione 20 ingressi
                    * *************************/
                    index_terminale = _Tag_Ram.VettoreTerminaliFisici[i];
                    // Only terminal types 1 and 2 produce output rows. Type 2 is also listed in
                    // the zone report, so such a terminal appears in both.
                    if (_Tag_Ram.Terminali[index_terminale].tipo_term == 1 || _Tag_Ram.Terminali[index_terminale].tipo_term == 2)
                    {
                        //Uscite
                        descrizione = _Tag_Ram.Descrizioni.logici[index_terminale].descrizione;
                        // The time and type use the same bit-7 decoding as the fixed outputs
                        // above.
                        tempo = (_Tag_Ram.Terminali[index_terminale].tempo_mono & 127).ToString();
                        if (myLib.general.IsBitSet(_Tag_Ram.Terminali[index_terminale].tempo_mono, 7)) tipo = StringheFunct.CercaStringa(9307, _DatiGlobali.StringheGlobali, 101, true); //Bistabile
                        else tipo = StringheFunct.CercaStringa(9307, _DatiGlobali.StringheGlobali, 100, true); //Monostabile
                        // Reset before the five option characters are built from bits 0 to 4 of
                        // this terminal.
                        opzioni = "";
                        if (myLib.general.IsBitSet(_Tag_Ram.Terminali[index_terminale].opt_out.opzioni, 0)) opzioni += "2";
                        else opzioni += "1";
                        if (myLib.general.IsBitSet(_Tag_Ram.Terminali[index_terminale].opt_out.opzioni, 1)) opzioni += "2";
                        else opzioni += "1";
                        if (myLib.general.IsBitSet(_Tag_Ram.Terminali[index_terminale].opt_out.opzioni, 2)) opzioni += "2";
                        else opzioni += "1";
                        if (myLib.general.IsBitSet(_Tag_Ram.Terminali[index_terminale].opt_out.opzioni, 3)) opzioni += "2";
                        else opzioni += "1";
                        if (myLib.general.IsBitSet(_Tag_Ram.Terminali[index_terminale].opt_out.opzioni, 4)) opzioni += "2";
                        else opzioni += "1";

                        // Same column layout as the fixed-output rows, so both groups print in one
                        // list.
                        ds.Tables[0].Rows.Add(new object[] { descrizione, tempo, tipo, opzioni });
                    }
                }
            }
        }

        #endregion

        #region Stampe Living Zone
        /// <summary>
        /// Riempio il dataset in base alle caratteristiche dell'utente.
        /// </summary>
        /// <param name="ds">Il dataset da riempire</param>
        private void RiempiDatasetZone(ref DataSet ds)
        {
            // Index of the logical terminal taken from the physical slot vector.
            int index_terminale = 0;

            // These are declared `object` so they can hold either a number or the "-" placeholder;
            // both print through `ToString`.
            object tempo = "-";
            object sens = "-";
            object imp = "-";

            // Suffix texts placed after the time and sensitivity values.
            string descrTempoSens = "";
            string descrImp = "";

            // Column values for one zone row, reused for the extra logical row of type 3
            // terminals.
            string descrizione = "";
            string tipo_zona = "";
            string bilanciamento = "";
            string cicli = "";
            string tap_iner = "";
            string aree_descr = "";
            string sens_descr = "";
            string aree = "";
            string attributi = "";
            string tipo_radio = "";
            string sensitivity = "";
            string tipo_amp = "";
            string flags = "";

            // Clears previous rows before the zone list is rebuilt.
            ds.Tables[0].Rows.Clear();

            // Walks every physical slot; empty slots are filtered just below.
            for (int i = 0; i < general.MAX_NUM_TERMINALI_FISICI; i++)
            {
                // A slot of 255 is empty and produces no zone row.
                if (_Tag_Ram.VettoreTerminaliFisici[i] != 255)
                {
                    /***************************
                    * Aggiunta Espansione 20 ingressi
                    * *************************/
                    index_terminale = _Tag_Ram.VettoreTerminaliFisici[i];

                    // Terminal types 0, 2 and 3 give a zone row. Type 3 also gives a second,
                    // derived row further down.
                    if (_Tag_Ram.Terminali[index_terminale].tipo_term == 0 || _Tag_Ram.Terminali[index_terminale].tipo_term == 2 || _Tag_Ram.Terminali[index_terminale].tipo_term == 3)
                    {
                        // Resetting to "-" on each terminal keeps values from the previous zone
                        // from showing when the mode below fills only some of them.
                        tempo = "-";
                        sens = "-";
                        imp = "-";

                        //Tapperella inerziale attiva			
                        if (TapparellaInerziale(_Tag_Ram.Terminali[index_terminale].livelli_1) == 0)
                        {
                            // Mode 0: duration and sensitivity print their low 7 bits. Bit 7 of
                            // `durata` picks sub-entry 101 instead of 100 of string 9308 for the
                            // time suffix.
                            tempo = _Tag_Ram.Zone[index_terminale].durata & 127;
                            sens = _Tag_Ram.Zone[index_terminale].sensibilita & 127;
                            imp = _Tag_Ram.Zone[index_terminale].impulsi;

                            descrTempoSens = StringheFunct.CercaStringa(9308, _DatiGlobali.StringheGlobali, 100, true);
                            if (myLib.general.IsBitSet(_Tag_Ram.Zone[index_terminale].durata, 7))
                                descrTempoSens = StringheFunct.CercaStringa(9308, _DatiGlobali.StringheGlobali, 101, true);
                        }
                        //Tapperella inerziale attiva sola durata
                        if (TapparellaInerziale(_Tag_Ram.Terminali[index_terminale].livelli_1) == 1)
                        {
                            // Mode 1: the time stays "-" and only sensitivity and pulse count are
                            // filled.
                            sens = _Tag_Ram.Zone[index_terminale].sensibilita & 127;
                            imp = _Tag_Ram.Zone[index_terminale].impulsi;
                            descrTempoSens = "-";
                        }
                        //tapperella inerziale solo sensibilità
                        if (TapparellaInerziale(_Tag_Ram.Terminali[index_terminale].livelli_1) == 2)
                        {
                            // Mode 2: `durata` is taken as the whole byte without the 7-bit mask,
                            // so 0x85 prints as 133. The time suffix is "-".
                            tempo = _Tag_Ram.Zone[index_terminale].durata;
                            sens = _Tag_Ram.Zone[index_terminale].sensibilita & 127;
                            imp = _Tag_Ram.Zone[index_terminale].impulsi;

                            descrTempoSens = "-";
                        }


                        // Bit 7 of `sensibilita` chooses sub-entry 101 or 100 of string 9307 for
                        // the suffix after the sensitivity. This is separate from the masked value
                        // shown before it.
                        descrImp = StringheFunct.CercaStringa(9307, _DatiGlobali.StringheGlobali, 100, true); //Imp. Multiplo
                        if (myLib.general.IsBitSet(_Tag_Ram.Zone[index_terminale].sensibilita, 7))
                            descrImp = StringheFunct.CercaStringa(9307, _DatiGlobali.StringheGlobali, 101, true); //Imp. Singolo


                        //Descrizione
                        descrizione = _Tag_Ram.Descrizioni.logici[index_terminale].descrizione;
                        //Tipo Zona
                        tipo_zona = CodificaTipoZona(_Tag_Ram.Zone[index_terminale].tipo_zona);
                        //Bilanciamento
                        bilanciamento = CodificaBilanciamentoZona(_Tag_Ram.Terminali[index_terminale].bilanciamento);
                        // The cycle count is printed as a plain number.
                        cicli = _Tag_Ram.Zone[index_terminale].cicli.ToString();
                        // The same mode value that chose the time and sensitivity handling above
                        // is also printed as text.
                        tap_iner = CodificaTapparellaInerzialeZona(TapparellaInerziale(_Tag_Ram.Terminali[index_terminale].livelli_1));
                        //Tempo
                        aree_descr = tempo.ToString() + " " + descrTempoSens;
                        //Sensibilita
                        sens_descr = sens.ToString() + " " + descrImp;

                        // `imp` may still hold a number, so it is turned into a string before it
                        // goes into the row.
                        imp = imp.ToString();
                        //Aree
                        aree = "";
                        // The loop runs 0 through MAX_NUM_PARTIZIONI inclusive, one character per
                        // area bit. `PadRight` then fills up to 15 with '0'. For example, a limit
                        // of 7 gives 8 characters plus 7 zeros. `PadRight` never shortens a longer
                        // string.
                        for (byte part_i = 0; part_i <= general.MAX_NUM_PARTIZIONI; part_i++)
                        {
                            if (myLib.general.IsBitSet16(_Tag_Ram.Zone[index_terminale].Aree, Convert.ToByte(part_i)))
                                aree += "2";
                            else aree += "1";
                        }
                        //Impongo anche le non esistenti a 0
                        aree = aree.PadRight(15, '0');
                        //Opzioni
                        flags = "";
                        // Only option bits 0 to 5 go into `flags`; bits 6 and 7 are printed in
                        // `attributi` instead.
                        for (byte j = 0; j <= 5; j++)
                        {
                            if (myLib.general.IsBitSet(_Tag_Ram.Zone[index_terminale].opzioni, Convert.ToByte(j))) flags += "2";
                            else flags += "1";
                        }

                        #region "Radio"

                        // `type_amp` holds two nibbles. Nibble 0 gives the radio type text and
                        // nibble 1 gives the ampoule type text.
                        tipo_radio = CodificaDescrizioneTipoRadio(general.RestituisciNibble(0, _Tag_Ram.wls_pgm_data[index_terminale].type_amp));
                        sensitivity = _Tag_Ram.wls_pgm_data[index_terminale].sensitivity.ToString();
                        tipo_amp = CodificaDescrizioneTipoAmpolla(general.RestituisciNibble(1, _Tag_Ram.wls_pgm_data[index_terminale].type_amp));
                        attributi = "";

                        // `attributi` has four characters: nibble 0 equal to 3, nibble 0 equal to
                        // 2, option bit 6, option bit 7. For example, nibble 0 = 2 with bit 7 set
                        // gives "1212".
                        if (general.RestituisciNibble(0, _Tag_Ram.wls_pgm_data[index_terminale].type_amp) == 3)
                            attributi += "2";
                        else attributi += "1";

                        if (general.RestituisciNibble(0, _Tag_Ram.wls_pgm_data[index_terminale].type_amp) == 2)
                            attributi += "2";
                        else attributi += "1";

                        if (myLib.general.IsBitSet(_Tag_Ram.Zone[index_terminale].opzioni, 6))
                            attributi += "2";
                        else attributi += "1";

                        if (myLib.general.IsBitSet(_Tag_Ram.Zone[index_terminale].opzioni, 7))
                            attributi += "2";
                        else attributi += "1";
                        #endregion
                        // Fourteen columns in the order the report table expects. The derived row
                        // below uses the same order.
                        ds.Tables[0].Rows.Add(new object[] {	descrizione,tipo_zona,bilanciamento,
                                                                cicli, tap_iner, aree_descr,sens_descr,
                                                                imp,aree, flags,tipo_radio,sensitivity,
                                                                tipo_amp,attributi});


                        #region "Logiche derivate di tipo 3"

                        //Se il terminale è di espansione 20 ingressi aggiungo la zona logica
                        //relativa
                        if (_Tag_Ram.Terminali[index_terminale].tipo_term == 3)
                        {

                            //Descrizione
                            descrizione = _Tag_Ram.Descrizioni.logici[index_terminale + general.MAX_NUM_TERMINALI_LOGICI].descrizione;
                            //Tipo Zona
                            tipo_zona = CodificaTipoZona(_Tag_Ram.Zone[index_terminale + general.MAX_NUM_TERMINALI_LOGICI].tipo_zona);
                            //Bilanciamento
                            bilanciamento = "-";
                            // The derived logical zone sits MAX_NUM_TERMINALI_LOGICI entries after
                            // the terminal's own entry in both `Zone` and the description table.
                            cicli = _Tag_Ram.Zone[index_terminale + general.MAX_NUM_TERMINALI_LOGICI].cicli.ToString();
                            // The derived row has no physical settings, so those columns are
                            // printed as "-".
                            tap_iner = "-";
                            //Tempo
                            aree_descr = "-";
                            //Sensibilita
                            sens_descr = "-";

                            // `imp` is set explicitly because it still holds the physical zone's
                            // value.
                            imp = "-";
                            //Aree
                            aree = "";
                            // The derived zone's areas are encoded like the main zone: inclusive
                            // loop, then padding to 15 with '0'.
                            for (byte part_i = 0; part_i <= general.MAX_NUM_PARTIZIONI; part_i++)
                            {
                                if (myLib.general.IsBitSet16(_Tag_Ram.Zone[index_terminale + general.MAX_NUM_TERMINALI_LOGICI].Aree, Convert.ToByte(part_i)))
                                    aree += "2";
                                else aree += "1";
                            }
                            //Impongo anche le non esistenti a 0
                            aree = aree.PadRight(15, '0');
                            //Opzioni
                            flags = "";
                            // The same six option bits (0 to 5), read from the derived zone's own
                            // options.
                            for (byte j = 0; j <= 5; j++)
                            {
                                if (myLib.general.IsBitSet(_Tag_Ram.Zone[index_terminale + general.MAX_NUM_TERMINALI_LOGICI].opzioni, Convert.ToByte(j))) flags += "2";
                                else flags += "1";
                            }


                            // Fixed radio values for the derived row. `attributi` is "1111", which
                            // shows every attribute as clear.
                            tipo_radio = "0";
                            sensitivity = "";
                            tipo_amp = "";
                            attributi = "1111";


                            // Added right after its physical zone's row, so each derived zone
                            // follows its terminal in the report.
                            ds.Tables[0].Rows.Add(new object[] {	descrizione,tipo_zona,bilanciamento,
                                                                cicli, tap_iner, aree_descr,sens_descr,
                                                                imp,aree, flags,tipo_radio,sensitivity,
                                                                tipo_amp,attributi});
                        }
                        #endregion
                    }

                }
            }
        }

        #endregion

        #region Stampe Living Codici
        /// <summary>
        /// Riempio il dataset in base alle caratteristiche dell'utente.
        /// </summary>
        /// <param name="ds">Il dataset da riempire</param>
        private void RiempiDatasetCodici(ref DataSet ds)
        {
            // Working values for one code row. `tipo_ingresso_menu_utente` is declared outside the
            // loop, so it keeps its value between iterations.
            byte tipo_ingresso_menu_utente = 0;
            string num_codici = "";
            string descrizione = "";
            string aree = "";
            string menu = "";
            string ingresso = "";
            string timer = "";
            string opzioni = "";
            // Old rows are removed before the code list is rebuilt.
            ds.Tables[0].Rows.Clear();

            // One row per code slot up to MAX_NUM_CODICI, including unused codes.
            for (int j = 0; j < general.MAX_NUM_CODICI; j++)
            {
                // The printed code number is 1-based: slot 0 prints "1".
                num_codici = Convert.ToString(j + 1);
                descrizione = _Tag_Ram.Descrizioni.codici[j].descrizione;

                aree = "";
                // Areas are encoded as in the zone report: one character per bit from 0 through
                // MAX_NUM_PARTIZIONI inclusive, then padded with '0' to 15.
                for (byte part_i = 0; part_i <= general.MAX_NUM_PARTIZIONI; part_i++)
                {
                    if (myLib.general.IsBitSet16(_Tag_Ram.Codici[j].aree, Convert.ToByte(part_i)))
                        aree += "2";
                    else aree += "1";
                }
                //Impongo anche le non esistenti a 0
                aree = aree.PadRight(15, '0');

                // Three option characters from bits 0, 1 and 2 of `byte_opzioni`, in that order.
                opzioni = "";
                if (myLib.general.IsBitSet(_Tag_Ram.Codici[j].opzioni.byte_opzioni, 0)) opzioni += "2";
                else opzioni += "1";

                if (myLib.general.IsBitSet(_Tag_Ram.Codici[j].opzioni.byte_opzioni, 1)) opzioni += "2";
                else opzioni += "1";

                if (myLib.general.IsBitSet16(_Tag_Ram.Codici[j].opzioni.byte_opzioni, 2)) opzioni += "2";
                else opzioni += "1";

                /*******************
                * Invertiti flags
                * ******************/
                if (!myLib.general.IsBitSet(_Tag_Ram.Codici[j].opzioni.byte_opzioni, 4) &&
                    !myLib.general.IsBitSet(_Tag_Ram.Codici[j].opzioni.byte_opzioni, 3))
                    tipo_ingresso_menu_utente = 0;
                // Bits 4 and 3 are combined into an entry type: both clear gives 0, only bit 3
                // gives 1, only bit 4 gives 2. When both are set, none of the three assignments
                // runs, and the value left from the previous code (or 0 on the first) is used.
                if (!myLib.general.IsBitSet(_Tag_Ram.Codici[j].opzioni.byte_opzioni, 4) &&
                    myLib.general.IsBitSet(_Tag_Ram.Codici[j].opzioni.byte_opzioni, 3))
                    tipo_ingresso_menu_utente = 1;
                if (myLib.general.IsBitSet(_Tag_Ram.Codici[j].opzioni.byte_opzioni, 4) &&
                    !myLib.general.IsBitSet(_Tag_Ram.Codici[j].opzioni.byte_opzioni, 3))
                    tipo_ingresso_menu_utente = 2;

                // The entry type and the code's timer are both turned into text by helpers.
                ingresso = CodificaIngressoMenuUtente(tipo_ingresso_menu_utente);
                timer = CodificaTimer(_Tag_Ram.Codici[j].timer);

                // The menu string has ten characters, for bits 0 to 9 of `menu_abilitati` in bit
                // order.
                menu = "";
                if (myLib.general.IsBitSet16(_Tag_Ram.Codici[j].menu_abilitati, 0)) menu += "2";
                else menu += "1";

                if (myLib.general.IsBitSet16(_Tag_Ram.Codici[j].menu_abilitati, 1)) menu += "2";
                else menu += "1";

                if (myLib.general.IsBitSet16(_Tag_Ram.Codici[j].menu_abilitati, 2)) menu += "2";
                else menu += "1";

                if (myLib.general.IsBitSet16(_Tag_Ram.Codici[j].menu_abilitati, 3)) menu += "2";
                else menu += "1";

                if (myLib.general.IsBitSet16(_Tag_Ram.Codici[j].menu_abilitati, 4)) menu += "2";
                else menu += "1";

                if (myLib.general.IsBitSet16(_Tag_Ram.Codici[j].menu_abilitati, 5)) menu += "2";
                else menu += "1";

                if (myLib.general.IsBitSet16(_Tag_Ram.Codici[j].menu_abilitati, 6)) menu += "2";
                else menu += "1";

                if (myLib.general.IsBitSet16(_Tag_Ram.Codici[j].menu_abilitati, 7)) menu += "2";
                else menu += "1";

                if (myLib.general.IsBitSet16(_Tag_Ram.Codici[j].menu_abilitati, 8)) menu += "2";
                else menu += "1";

                if (myLib.general.IsBitSet16(_Tag_Ram.Codici[j].menu_abilitati, 9)) menu += "2";
                else menu += "1";

                // Seven columns in this order: number, description, areas, options, entry type,
                // timer, menus.
                ds.Tables[0].Rows.Add(new object[] { num_codici, descrizione, aree, opzioni, ingresso, timer, menu });
            }
        }

        #endregion

        #endregion

        #endregion
    }
}
