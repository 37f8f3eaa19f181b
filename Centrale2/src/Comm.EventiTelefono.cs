/*
 * Copies event, phone-number and event-logger settings between the panel's EEPROM and the
 * in-memory image general.Tag_RAM_Globale through read_d_d and write_d_d, addressed by
 * PortaSeriale. Each Leggi method reads a byte block, checks the returned error code (0 means
 * success) and only then decodes fixed-length records into _ram; each Scrivi method packs _ram
 * into the same byte layout before writing. A reader and its writer must therefore agree on every
 * record offset. In most methods a PortaSeriale of 255 aborts before any transfer, the passed
 * ToolStripProgressBar is stepped as the work advances, and failures are reported through
 * MessaggioErrore. In LeggiEventi, ScriviEventi, LeggiTelefono and ScriviTelefono, a quale of
 * 65535 selects the whole table instead of one record.
 */
using System;
using System.Windows.Forms;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;



using myLib;
using System.IO.Ports;


namespace Centrale2
{
    partial class Comm
    {
        #region PROGRAMMAZIONE GRUPPI EVENTI
        /// <summary>
        /// Reads the whole events table from EEPROM but decodes only the records of one group into
        /// _ram.eventi. The group's record range comes from DeterminaLUBound. Returns false,
        /// leaving _ram unchanged, when no port is set or the read fails.
        /// </summary>
        public bool LeggiGruppoEventi(ref general.Tag_RAM_Globale _ram, Int16 Gruppo, ref ToolStripProgressBar pb1)
        {
            Int16 indice_i = 0;
            Int16 indice_n = 0;
            
            byte error;         //    per errore su lettura e numero decine di eventi     

            byte[] valore = new byte[mappaRam.MAX_NUM_STRUCT_EVENTI];    //    Variabili di appoggio lettura/scrittura             
            Int32 i = 0;   // variabili di appoggio su cicli

            // DeterminaLUBound fills both bounds by reference; the loop below treats indice_i as
            // the first record and indice_n as one past the last, so a group with bounds 10 and 20
            // covers records 10 to 19.
            DeterminaLUBound(Gruppo, ref indice_i, ref indice_n);

            pb1.Visible = true;
            pb1.Minimum = 0;
            // The bar starts at 1 and gains one step per decoded record, so for bounds 10 and 20
            // it climbs from 1 to 11, which is exactly this maximum.
            pb1.Maximum = (indice_n - indice_i) + 1;
            pb1.Value = 1;
            // A port value of 255 is treated as "no port", and the method leaves before touching
            // EEPROM.
            if (PortaSeriale == 255) return (false);
            // The full table is read in one transfer; records are then picked out at their
            // absolute positions in the buffer, so the group bounds act only on decoding.
            error = read_d_d(valore, mappaRam.MAX_NUM_STRUCT_EVENTI, mappaRam.eep_eventi, mappaRam.MAX_NUM_STRUCT_EVENTI, general.EEPROM, 0, PortaSeriale, 0);

            if (error == 0)
            {
                for (i = indice_i; i < indice_n; i++)
                {
                    // Each record is MAX_NUM_DATI_EVENTI bytes long; the two 16-bit fields are
                    // stored low byte first, e.g. bytes 0x34 then 0x12 give 0x1234, and bytes 4 to
                    // 11 map one-to-one onto the byte fields.
                    _ram.eventi[i].numtelOn_classCode = (UInt16)(valore[i * general.MAX_NUM_DATI_EVENTI] + (valore[i * general.MAX_NUM_DATI_EVENTI + 1] << 8));
                    _ram.eventi[i].numtelOff_loggable = (UInt16)(valore[i * general.MAX_NUM_DATI_EVENTI + 2] + (valore[i * general.MAX_NUM_DATI_EVENTI + 3] << 8));
                    _ram.eventi[i].mess_att_rip_auto = valore[i * general.MAX_NUM_DATI_EVENTI + 4];
                    _ram.eventi[i].messaggio_tipo = valore[i * general.MAX_NUM_DATI_EVENTI + 5];
                    _ram.eventi[i].messaggio_a = valore[i * general.MAX_NUM_DATI_EVENTI + 6];
                    _ram.eventi[i].messaggio_b = valore[i * general.MAX_NUM_DATI_EVENTI + 7];
                    _ram.eventi[i].uscita_on = valore[i * general.MAX_NUM_DATI_EVENTI + 8];
                    _ram.eventi[i].uscita_off = valore[i * general.MAX_NUM_DATI_EVENTI + 9];
                    _ram.eventi[i].event_code_att = valore[i * general.MAX_NUM_DATI_EVENTI + 10];
                    _ram.eventi[i].event_code_rip = valore[i * general.MAX_NUM_DATI_EVENTI + 11];
                    pb1.Value += 1;
                }
            }
            else
            {
                // A read error code of 0 is success; any other value is shown and _ram.eventi
                // keeps its previous contents.
                MessaggioErrore(error, 0);
                pb1.Visible = false;
                return (false);
            }
            pb1.Visible = false;
            return (true);
        }

        /// <summary>
        /// Packs one group of _ram.eventi records and writes just that slice of the EEPROM events
        /// table, leaving the other records on the device untouched. The bar moves in fixed steps:
        /// 0 before packing, 1 after, 2 after the write.
        /// </summary>
        public bool ScriviGruppoEventi(ref general.Tag_RAM_Globale _ram, Int16 Gruppo, ref  ToolStripProgressBar pb1)
        {
            byte error;                 //    per errore su lettura e numero decine di eventi            
            Int16 indice_i = 0;
            Int16 indice_n = 0;

            byte[] valore = new byte[mappaRam.MAX_NUM_STRUCT_EVENTI];   //    Variabili di appoggio lettura/scrittura 
            Int32 i = 0;           // variabili di appoggio su cicli

            pb1.Visible = true;
            pb1.Minimum = 0;
            pb1.Maximum = 2;            
            pb1.Value = 0;

            DeterminaLUBound(Gruppo, ref indice_i, ref indice_n);   

            // Unlike the reader, records are packed from offset 0 of the buffer: record indice_i
            // goes to valore[0], record indice_i+1 to valore[MAX_NUM_DATI_EVENTI], and so on; only
            // the first (indice_n - indice_i) records of the buffer are sent.
            for (i = 0; i < (indice_n - indice_i); i++)
            {
                // The 16-bit fields are split low byte first to match the reader, e.g. 0x1234
                // becomes 0x34 followed by 0x12.
                valore[i * general.MAX_NUM_DATI_EVENTI] = (byte)(_ram.eventi[i + indice_i].numtelOn_classCode & 0xFF);
                valore[i * general.MAX_NUM_DATI_EVENTI + 1] = (byte)((_ram.eventi[i + indice_i].numtelOn_classCode & 0xFF00) >> 8);
                valore[i * general.MAX_NUM_DATI_EVENTI + 2] = (byte)(_ram.eventi[i + indice_i].numtelOff_loggable & 0xFF);
                valore[i * general.MAX_NUM_DATI_EVENTI + 3] = (byte)((_ram.eventi[i + indice_i].numtelOff_loggable & 0xFF00) >> 8);
                valore[i * general.MAX_NUM_DATI_EVENTI + 4] = _ram.eventi[i + indice_i].mess_att_rip_auto;
                valore[i * general.MAX_NUM_DATI_EVENTI + 5] = _ram.eventi[i + indice_i].messaggio_tipo;
                valore[i * general.MAX_NUM_DATI_EVENTI + 6] = _ram.eventi[i + indice_i].messaggio_a;
                valore[i * general.MAX_NUM_DATI_EVENTI + 7] = _ram.eventi[i + indice_i].messaggio_b;
                valore[i * general.MAX_NUM_DATI_EVENTI + 8] = _ram.eventi[i + indice_i].uscita_on;
                valore[i * general.MAX_NUM_DATI_EVENTI + 9] = _ram.eventi[i + indice_i].uscita_off;
                valore[i * general.MAX_NUM_DATI_EVENTI + 10] = _ram.eventi[i + indice_i].event_code_att;
                valore[i * general.MAX_NUM_DATI_EVENTI + 11] = _ram.eventi[i + indice_i].event_code_rip;
            }
            pb1.Value = 1;
            if (PortaSeriale == 255) return (false);
            // The destination is shifted by the group's first record, so bounds 10 and 20 write 10
            // record lengths of bytes starting 10 record lengths past eep_eventi.
            error = write_d_d(valore, (indice_n - indice_i) * general.MAX_NUM_DATI_EVENTI, mappaRam.eep_eventi + indice_i * general.MAX_NUM_DATI_EVENTI, (indice_n - indice_i) * general.MAX_NUM_DATI_EVENTI, general.EEPROM, 0, PortaSeriale, 0);
            pb1.Value = 2;
            pb1.Visible = false;
            if (error == 0)
            {
                return (true);
            }
            // After writes the second argument to MessaggioErrore is 1, after reads it is 0.
            MessaggioErrore(error, 1);
            return (false);
        }
        #endregion
           
        #region PROGRAMMAZIONI EVENTI
        /// <summary>
        /// Reads either the whole events table (quale 65535) or the single record at index quale
        /// into _ram.eventi, using the same byte layout as LeggiGruppoEventi. Returns false on a
        /// missing port or a read error, in which case the target records are not changed.
        /// </summary>
        public bool LeggiEventi(ref general.Tag_RAM_Globale _ram, Int32 quale, ref ToolStripProgressBar pb1)
        {
            byte error;         //    per errore su lettura e numero decine di eventi     
            
            byte[] valore;      //    Variabili di appoggio lettura/scrittura 
            
            Int32 i = 0;   // variabili di appoggio su cicli

            // 65535 is a sentinel for "all records"; any other value is used directly as a record
            // index into both the EEPROM table and _ram.eventi.
            if (quale == 65535)          // TUTTI GLI EVENTI
            {
                valore = new byte[mappaRam.MAX_NUM_STRUCT_EVENTI];
                pb1.Visible = true;
                pb1.Minimum = 0;
                // One bar step per decoded record, from 0 up to MAX_NUM_EVENTI.
                pb1.Maximum = general.MAX_NUM_EVENTI;
                pb1.Value = 0;
                if (PortaSeriale == 255) return (false);
                error = read_d_d(valore, mappaRam.MAX_NUM_STRUCT_EVENTI, mappaRam.eep_eventi, mappaRam.MAX_NUM_STRUCT_EVENTI, general.EEPROM, 0, PortaSeriale, 0);

                if (error == 0)
                {
                    // Decodes MAX_NUM_EVENTI records, so MAX_NUM_STRUCT_EVENTI must span at least
                    // that many records of MAX_NUM_DATI_EVENTI bytes.
                    for (i = 0; i < general.MAX_NUM_EVENTI; i++)
                    {
                        _ram.eventi[i].numtelOn_classCode = (UInt16)(valore[i * general.MAX_NUM_DATI_EVENTI] + (valore[i * general.MAX_NUM_DATI_EVENTI + 1] << 8));
                        _ram.eventi[i].numtelOff_loggable = (UInt16)(valore[i * general.MAX_NUM_DATI_EVENTI + 2] + (valore[i * general.MAX_NUM_DATI_EVENTI + 3] << 8));
                        _ram.eventi[i].mess_att_rip_auto = valore[i * general.MAX_NUM_DATI_EVENTI + 4];
                        _ram.eventi[i].messaggio_tipo = valore[i * general.MAX_NUM_DATI_EVENTI + 5];
                        _ram.eventi[i].messaggio_a = valore[i * general.MAX_NUM_DATI_EVENTI + 6];
                        _ram.eventi[i].messaggio_b = valore[i * general.MAX_NUM_DATI_EVENTI + 7];
                        _ram.eventi[i].uscita_on = valore[i * general.MAX_NUM_DATI_EVENTI + 8];
                        _ram.eventi[i].uscita_off = valore[i * general.MAX_NUM_DATI_EVENTI + 9];
                        _ram.eventi[i].event_code_att = valore[i * general.MAX_NUM_DATI_EVENTI + 10];
                        _ram.eventi[i].event_code_rip = valore[i * general.MAX_NUM_DATI_EVENTI + 11];
                        pb1.Value += 1;
                    }
                }
                else
                {
                    MessaggioErrore(error, 0);
                    pb1.Visible = false;
                    return (false);
                }
                pb1.Visible = false;
            
            }
            else                // UN DECINA DI EVENTI
            {
                // Only one record's bytes are fetched in this branch, so offsets into valore start
                // at 0 rather than at quale times the record length.
                valore = new byte[general.MAX_NUM_DATI_EVENTI];
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;
                if (PortaSeriale == 255) return (false);
                // The record address is computed from its index, e.g. quale 3 reads from 3 record
                // lengths past eep_eventi.
                error = read_d_d(valore, general.MAX_NUM_DATI_EVENTI, mappaRam.eep_eventi + quale * general.MAX_NUM_DATI_EVENTI, general.MAX_NUM_DATI_EVENTI, general.EEPROM, 0, PortaSeriale, 0);
                pb1.Value = 1;
                if (error == 0)
                {
                    // Same field layout as the full-table decode: two little-endian 16-bit values
                    // followed by eight single bytes.
                    _ram.eventi[quale].numtelOn_classCode = (UInt16)(valore[0] + (valore[1] << 8));
                    _ram.eventi[quale].numtelOff_loggable = (UInt16)(valore[2] + (valore[3] << 8));
                    _ram.eventi[quale].mess_att_rip_auto = valore[4];
                    _ram.eventi[quale].messaggio_tipo = valore[5];
                    _ram.eventi[quale].messaggio_a = valore[6];
                    _ram.eventi[quale].messaggio_b = valore[7];
                    _ram.eventi[quale].uscita_on = valore[8];
                    _ram.eventi[quale].uscita_off = valore[9];
                    _ram.eventi[quale].event_code_att = valore[10];
                    _ram.eventi[quale].event_code_rip = valore[11];
                    pb1.Value = 2;
                }
                else
                {
                    MessaggioErrore(error, 0);
                    pb1.Visible = false;
                    return (false);
                }
                pb1.Visible = false;
            }
            return (true);
        }

        /// <summary>
        /// Writes either every record of _ram.eventi (quale 65535) or only the record at index
        /// quale back to EEPROM. It uses the exact byte layout LeggiEventi decodes. Returns true
        /// only when write_d_d reports 0.
        /// </summary>
        public bool ScriviEventi(ref general.Tag_RAM_Globale _ram, Int32 quale, ref  ToolStripProgressBar pb1)
        {
            byte error;         //    per errore su lettura e numero decine di eventi            
            byte[] valore;       //    Variabili di appoggio lettura/scrittura 

            Int32 i = 0;           // variabili di appoggio su cicli

            if (quale == 65535)                // TUTTI GLI EVENTI
            {
                valore = new byte[mappaRam.MAX_NUM_STRUCT_EVENTI];
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;
                // Packs all MAX_NUM_EVENTI records at their absolute positions, so the buffer
                // mirrors the EEPROM table byte for byte.
                for (i = 0; i < general.MAX_NUM_EVENTI; i++)
                {
                    valore[i * general.MAX_NUM_DATI_EVENTI] = (byte)(_ram.eventi[i].numtelOn_classCode & 0xFF);
                    valore[i * general.MAX_NUM_DATI_EVENTI + 1] = (byte)((_ram.eventi[i].numtelOn_classCode & 0xFF00) >> 8);
                    valore[i * general.MAX_NUM_DATI_EVENTI + 2] = (byte)(_ram.eventi[i].numtelOff_loggable & 0xFF);
                    valore[i * general.MAX_NUM_DATI_EVENTI + 3] = (byte)((_ram.eventi[i].numtelOff_loggable & 0xFF00) >> 8);
                    valore[i * general.MAX_NUM_DATI_EVENTI + 4] = _ram.eventi[i].mess_att_rip_auto;
                    valore[i * general.MAX_NUM_DATI_EVENTI + 5] = _ram.eventi[i].messaggio_tipo;
                    valore[i * general.MAX_NUM_DATI_EVENTI + 6] = _ram.eventi[i].messaggio_a;
                    valore[i * general.MAX_NUM_DATI_EVENTI + 7] = _ram.eventi[i].messaggio_b;
                    valore[i * general.MAX_NUM_DATI_EVENTI + 8] = _ram.eventi[i].uscita_on;
                    valore[i * general.MAX_NUM_DATI_EVENTI + 9] = _ram.eventi[i].uscita_off;
                    valore[i * general.MAX_NUM_DATI_EVENTI + 10] = _ram.eventi[i].event_code_att;
                    valore[i * general.MAX_NUM_DATI_EVENTI + 11] = _ram.eventi[i].event_code_rip;
                }

                pb1.Value = 1;
                if (PortaSeriale == 255) return (false);
                // The whole table is written in a single transfer starting at eep_eventi.
                error = write_d_d(valore, mappaRam.MAX_NUM_STRUCT_EVENTI, mappaRam.eep_eventi, mappaRam.MAX_NUM_STRUCT_EVENTI, general.EEPROM, 0, PortaSeriale, 0);
                pb1.Value = 2;
                pb1.Visible = false;
                if (error == 0)
                {
                    return (true);
                }
                MessaggioErrore(error, 1);
                return (false);
            }
            else                      // UN DECINA DI EVENTI
            {
                valore = new byte[general.MAX_NUM_DATI_EVENTI];
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;
                // Single-record packing uses offsets 0 to 11 of a one-record buffer, with the
                // 16-bit values split low byte first.
                valore[0] = (byte)(_ram.eventi[quale].numtelOn_classCode & 0xFF);
                valore[1] = (byte)((_ram.eventi[quale].numtelOn_classCode & 0xFF00) >> 8);
                valore[2] = (byte)(_ram.eventi[quale].numtelOff_loggable & 0xFF);
                valore[3] = (byte)((_ram.eventi[quale].numtelOff_loggable & 0xFF00) >> 8);
                valore[4] = _ram.eventi[quale].mess_att_rip_auto;
                valore[5] = _ram.eventi[quale].messaggio_tipo;
                valore[6] = _ram.eventi[quale].messaggio_a;
                valore[7] = _ram.eventi[quale].messaggio_b;
                valore[8] = _ram.eventi[quale].uscita_on;
                valore[9] = _ram.eventi[quale].uscita_off;
                valore[10] = _ram.eventi[quale].event_code_att;
                valore[11] = _ram.eventi[quale].event_code_rip;

                pb1.Value = 1;
                if (PortaSeriale == 255) return (false);
                // Only this record's bytes are rewritten, at eep_eventi plus quale record lengths.
                error = write_d_d(valore, general.MAX_NUM_DATI_EVENTI, mappaRam.eep_eventi + quale * general.MAX_NUM_DATI_EVENTI, general.MAX_NUM_DATI_EVENTI, general.EEPROM, 0, PortaSeriale, 0);
                pb1.Value = 2;
                pb1.Visible = false;
                if (error == 0)
                {
                    return (true);
                }
                MessaggioErrore(error, 1);
                return (false);
            }
            
        }
        #endregion

        #region PROGRAMMAZIONE TELEFONO

        /// <summary>
        /// Reads the three one-byte phone dialling parameters into _ram.Centrale. It does not test
        /// PortaSeriale and shows no error message; a false return is the only sign of failure.
        /// </summary>
        public bool LeggiInfoTelefono ( ref general.Tag_RAM_Globale _ram )
        {
            byte errore_squilli;     //    numero squilli
            byte errore_tentativi;   //    numero tentativi
            byte errore_messaggi;     //    numero messaggi
            byte[] app_squilli = new byte[1], app_attempts = new byte[1], app_messaggi = new byte[1];
            
            #region lettura parametri e riempimento variabili per caricamento form
            // All three reads are attempted even if an earlier one fails.
            errore_squilli = read_d_d(app_squilli, 1, mappaRam.eep_n_squilli, 1, general.EEPROM, 0, PortaSeriale, 0);
            errore_tentativi = read_d_d(app_attempts, 1, mappaRam.eep_n_attempts, 1, general.EEPROM, 0, PortaSeriale, 0);
            errore_messaggi = read_d_d(app_messaggi, 1, mappaRam.eep_n_messages, 1, general.EEPROM, 0, PortaSeriale, 0);
            // The values are applied all-or-nothing: if any read fails, none of the three fields
            // is updated.
            if (errore_squilli == 0 && errore_tentativi == 0 && errore_messaggi == 0)
            {
                _ram.Centrale.TelSquilli = app_squilli[0];
                _ram.Centrale.TelTentativi = app_attempts[0];
                _ram.Centrale.TelRipetizione = app_messaggi[0];
            }
            else
            {
                return (false);
            }
            #endregion

            return (true);
        }

        /// <summary>
        /// Reads either every phone entry (quale 65535) or the entry at index quale into
        /// _ram.NumeriTel. Each entry is MAX_NUM_DATI_TELEFONO bytes, laid out as digit characters,
        /// a type byte, a listen-time byte, four customer-code bytes, two bytes this code skips,
        /// and an options byte. Returns false on a missing port or a read error.
        /// </summary>
        public bool LeggiTelefono (ref general.Tag_RAM_Globale _ram, Int32 quale, ref ToolStripProgressBar pb1)
        {
            byte error;         //    per errore su lettura e numero decine di eventi     
            byte[] valore;      // Variabili di appoggio lettura/scrittura
            // The loop counters are bytes, so the table and digit counts they run up to must stay
            // below 256.
            byte x, y;          // variabili di appoggio su cicli

            if (quale == 65535)          // TUTTI I NUMERI
            {
                valore = new byte[mappaRam.MAX_NUM_STRUCT_TELEFONO];
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = general.MAX_NUM_TELEFONO;
                pb1.Value = 0;
                if (PortaSeriale == 255) return (false);
                // The whole phone table is read at once and then sliced per entry by x times the
                // record length.
                error = read_d_d(valore, mappaRam.MAX_NUM_STRUCT_TELEFONO, mappaRam.eep_phone_number, mappaRam.MAX_NUM_STRUCT_TELEFONO, general.EEPROM, 0, PortaSeriale, 0);
                if (error == 0)
                {
                    x = 0;
                    for (; x < general.MAX_NUM_TELEFONO; x++)
                    {
                        // The number is rebuilt from scratch by appending characters, so it must
                        // be cleared first.
                        _ram.NumeriTel[x].numero = "";
                        y = 0;
                        // At most MAX_NUM_CIFRE_TELEFONO - 1 digit bytes are scanned; a 255 byte
                        // ends the number, and zero bytes inside it are skipped rather than ending
                        // it.
                        for (; y < general.MAX_NUM_CIFRE_TELEFONO - 1; y++)
                        {
                            if (valore[x * general.MAX_NUM_DATI_TELEFONO + y] == 255)
                            {
                                break;
                            }
                            if (valore[x * general.MAX_NUM_DATI_TELEFONO + y] != 255 && valore[x * general.MAX_NUM_DATI_TELEFONO + y] != '\0') _ram.NumeriTel[x].numero += Convert.ToChar(valore[x * general.MAX_NUM_DATI_TELEFONO + y]);
                        }
                        // Trim removes any spaces stored around the digits.
                        _ram.NumeriTel[x].numero = _ram.NumeriTel[x].numero.Trim();
                        // The type and listen-time bytes sit right after the full digit area, at
                        // MAX_NUM_CIFRE_TELEFONO and MAX_NUM_CIFRE_TELEFONO + 1.
                        _ram.NumeriTel[x].data.tipo = valore[x * general.MAX_NUM_DATI_TELEFONO + general.MAX_NUM_CIFRE_TELEFONO];
                        _ram.NumeriTel[x].data.listen_time = valore[x * general.MAX_NUM_DATI_TELEFONO + general.MAX_NUM_CIFRE_TELEFONO + 1];
                        _ram.NumeriTel[x].data.codice_cliente = "";
                        y = 0;
                        // The customer code is held in the four bytes after listen_time. Each byte
                        // is turned into text and appended, giving one piece of text per byte.
                        for (; y < 4; y++)
                        {
                            // Each byte's decimal text is passed to ConvertAny2Any with bases 10
                            // and 16; ScriviTelefono calls it with the bases reversed on each
                            // single character of the code.
                            _ram.NumeriTel[x].data.codice_cliente += myLib.general.ConvertAny2Any(valore[x * general.MAX_NUM_DATI_TELEFONO + general.MAX_NUM_CIFRE_TELEFONO + 2 + y].ToString(), 10, 16);
                        }
                        _ram.NumeriTel[x].data.codice_cliente = _ram.NumeriTel[x].data.codice_cliente.Trim();
                        // The options byte sits 8 bytes past the digit area: bit 0 gives ascolto
                        // and bit 1 gives listening, each stored as 0 or 1.
                        _ram.NumeriTel[x].data.opzioni.ascolto = Convert.ToByte(myLib.general.IsBitSet( valore[x * general.MAX_NUM_DATI_TELEFONO + general.MAX_NUM_CIFRE_TELEFONO + 8],0));
                        _ram.NumeriTel[x].data.opzioni.listening = Convert.ToByte( myLib.general.IsBitSet( valore[x * general.MAX_NUM_DATI_TELEFONO + general.MAX_NUM_CIFRE_TELEFONO + 8],1));

                        pb1.Value += 1;
                    }
                    
                }
                else
                {
                    MessaggioErrore(error, 0);
                    pb1.Visible = false;
                    return (false);
                }
                pb1.Visible = false;

            }
            else                // UN NUMERO
            {
                // The single-entry branch reads one record into a buffer of its own, so all
                // offsets below start at 0.
                valore = new byte[general.MAX_NUM_DATI_TELEFONO];
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;
                if (PortaSeriale == 255) return (false);
                // The entry address is eep_phone_number plus quale record lengths, e.g. quale 2
                // starts two records in.
                error = read_d_d(valore, general.MAX_NUM_DATI_TELEFONO, mappaRam.eep_phone_number + quale * general.MAX_NUM_DATI_TELEFONO, general.MAX_NUM_DATI_TELEFONO, general.EEPROM, 0, PortaSeriale, 0);
                pb1.Value = 1;
                if (error == 0)
                {
                    _ram.NumeriTel[quale].numero = "";
                    y = 0;
                    for (; y < general.MAX_NUM_CIFRE_TELEFONO - 1; y++)
                    {
                        if (valore[y] == 255)
                        {
                            break;
                        }
                        if (valore[y] != 255 && valore[y] != '\0') _ram.NumeriTel[quale].numero += Convert.ToChar(valore[y]);
                    }
                    _ram.NumeriTel[quale].numero = _ram.NumeriTel[quale].numero.Trim();
                    _ram.NumeriTel[quale].data.tipo = valore[general.MAX_NUM_CIFRE_TELEFONO];
                    _ram.NumeriTel[quale].data.listen_time = valore[general.MAX_NUM_CIFRE_TELEFONO + 1];
                    _ram.NumeriTel[quale].data.codice_cliente = "";
                    y = 0;
                    for (; y < 4; y++)
                    {
                        _ram.NumeriTel[quale].data.codice_cliente += myLib.general.ConvertAny2Any(valore[general.MAX_NUM_CIFRE_TELEFONO + 2 + y].ToString(), 10, 16);
                    }
                    // Here the code is left-padded to four characters instead of trimmed as in the
                    // full-table branch, e.g. "A" becomes "000A".
                    _ram.NumeriTel[quale].data.codice_cliente = _ram.NumeriTel[quale].data.codice_cliente.PadLeft(4, '0');
                    _ram.NumeriTel[quale].data.opzioni.ascolto = Convert.ToByte(myLib.general.IsBitSet(valore[general.MAX_NUM_CIFRE_TELEFONO + 8], 0));
                    _ram.NumeriTel[quale].data.opzioni.listening = Convert.ToByte(myLib.general.IsBitSet(valore[general.MAX_NUM_CIFRE_TELEFONO + 8], 1));
                    pb1.Value = 2;
                }
                else
                {
                    MessaggioErrore(error, 0);
                    pb1.Visible = false;
                    return (false);
                }
                pb1.Visible = false;
            }
            return (true);
        }

        /// <summary>
        /// Writes the three dialling parameters from _ram.Centrale to their one-byte EEPROM cells.
        /// _ram is taken by value, since nothing is written back to it. There is no port check and
        /// no error message.
        /// </summary>
        public bool ScriviInfoTelefono(general.Tag_RAM_Globale _ram)
        {
            byte errore_squilli;     //    numero squilli
            byte errore_tentativi;   //    numero tentativi
            byte errore_messaggi;     //    numero messaggi
            byte[] app_squilli = new byte[1], app_attempts = new byte[1], app_messaggi = new byte[1];        // Variabili di appoggio lettura/scrittura

            #region scrittura parametri
            app_squilli[0] = _ram.Centrale.TelSquilli;
            app_attempts[0] = _ram.Centrale.TelTentativi;
            app_messaggi[0] = _ram.Centrale.TelRipetizione;
            // All three writes are attempted in order whether or not an earlier one failed, and
            // true is returned only if every one reports 0.
            errore_squilli = write_d_d(app_squilli, 1, mappaRam.eep_n_squilli, 1, general.EEPROM, 0, PortaSeriale, 0);
            errore_tentativi = write_d_d(app_attempts, 1, mappaRam.eep_n_attempts, 1, general.EEPROM, 0, PortaSeriale, 0);
            errore_messaggi = write_d_d(app_messaggi, 1, mappaRam.eep_n_messages, 1, general.EEPROM, 0, PortaSeriale, 0);
            if (errore_squilli == 0 && errore_tentativi == 0 && errore_messaggi == 0)
                return (true);
            #endregion
            return (false);
        }

        /// <summary>
        /// Packs every phone entry (quale 65535) or just entry quale into the byte layout
        /// LeggiTelefono reads, then writes it to EEPROM. As a side effect, it left-pads the
        /// customer code in the caller's _ram to four characters. Returns true only when write_d_d
        /// reports 0.
        /// </summary>
        public bool ScriviTelefono(ref general.Tag_RAM_Globale _ram, Int32 quale, ref  ToolStripProgressBar pb1)
        {
            byte error;         //    per errore su lettura e numero decine di eventi            
            byte[] valore;      //    Variabili di appoggio lettura/scrittura 
            byte x, y;          // variabili di appoggio su cicli
            
            if (quale == 65535)                // TUTTI I NUMERI
            {
                valore = new byte[mappaRam.MAX_NUM_STRUCT_TELEFONO];
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;
                x = 0;
                for (; x < general.MAX_NUM_TELEFONO; x++)
                {
                    y = 0;
                    // Every digit byte is preset to 255 so that the slots not covered by the
                    // number read back as its end marker.
                    for (; y < general.MAX_NUM_CIFRE_TELEFONO; y++) valore[x * general.MAX_NUM_DATI_TELEFONO + y] = 255;
                    y = 0;
                    // Each character is stored as one byte; Convert.ToByte throws
                    // OverflowException for a character above 255, and a number longer than the
                    // digit area would run into the following fields.
                    for (; y < _ram.NumeriTel[x].numero.Length; y++) valore[x * general.MAX_NUM_DATI_TELEFONO + y] = Convert.ToByte(_ram.NumeriTel[x].numero[y]);
                    valore[x * general.MAX_NUM_DATI_TELEFONO + general.MAX_NUM_CIFRE_TELEFONO] = _ram.NumeriTel[x].data.tipo;
                    valore[x * general.MAX_NUM_DATI_TELEFONO + general.MAX_NUM_CIFRE_TELEFONO + 1] = _ram.NumeriTel[x].data.listen_time;
                    // Padding is assigned back into _ram, which reaches the caller by ref, e.g.
                    // "1A" is stored as "001A". Only the first four characters are written, so a
                    // longer code is truncated on the device.
                    _ram.NumeriTel[x].data.codice_cliente = _ram.NumeriTel[x].data.codice_cliente.PadLeft(4, '0');
                    y = 0;
                    // Each character goes through ConvertAny2Any with bases 16 and 10 and is then
                    // parsed with Convert.ToByte, which throws FormatException if the result is
                    // not decimal text.
                    for (; y < 4; y++) valore[x * general.MAX_NUM_DATI_TELEFONO + general.MAX_NUM_CIFRE_TELEFONO + 2 + y] = Convert.ToByte(myLib.general.ConvertAny2Any(_ram.NumeriTel[x].data.codice_cliente[y].ToString(), 16, 10));
                    // The options byte is cleared before its two bits are set. Offsets +6 and +7
                    // are never assigned, so they go out as the zeroes of the new array.
                    valore[x * general.MAX_NUM_DATI_TELEFONO + general.MAX_NUM_CIFRE_TELEFONO + 8] = 0;
                    valore[x * general.MAX_NUM_DATI_TELEFONO + general.MAX_NUM_CIFRE_TELEFONO + 8] = myLib.general.SetBit(valore[x * general.MAX_NUM_DATI_TELEFONO + general.MAX_NUM_CIFRE_TELEFONO + 8], 0, Convert.ToBoolean(_ram.NumeriTel[x].data.opzioni.ascolto));
                    valore[x * general.MAX_NUM_DATI_TELEFONO + general.MAX_NUM_CIFRE_TELEFONO + 8] = myLib.general.SetBit(valore[x * general.MAX_NUM_DATI_TELEFONO + general.MAX_NUM_CIFRE_TELEFONO + 8], 1, Convert.ToBoolean(_ram.NumeriTel[x].data.opzioni.listening));
                }
                pb1.Value = 1;
                if (PortaSeriale == 255) return (false);
                // The whole phone table is written in one transfer starting at eep_phone_number.
                error = write_d_d(valore, mappaRam.MAX_NUM_STRUCT_TELEFONO, mappaRam.eep_phone_number, mappaRam.MAX_NUM_STRUCT_TELEFONO, general.EEPROM, 0, PortaSeriale, 0);
                pb1.Value = 2;
                pb1.Visible = false;
                if (error == 0)
                {
                    return (true);
                }
                MessaggioErrore(error, 1);
                return (false);
            }
            else                // UN NUMERO
            {
                valore = new byte[general.MAX_NUM_DATI_TELEFONO];
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;
                y = 0;
                // Same 255 prefill as the full-table branch, applied to the single-entry buffer.
                for (; y < general.MAX_NUM_CIFRE_TELEFONO; y++) valore[y] = 255;
                y = 0;
                // Characters go into the buffer from offset 0, one byte each.
                for (; y < _ram.NumeriTel[quale].numero.Length; y++) valore[y] = Convert.ToByte(_ram.NumeriTel[quale].numero[y]);
                valore[general.MAX_NUM_CIFRE_TELEFONO] = _ram.NumeriTel[quale].data.tipo;
                valore[general.MAX_NUM_CIFRE_TELEFONO + 1] = _ram.NumeriTel[quale].data.listen_time;
                // The padded code is stored back into the caller's entry before being split into
                // four bytes.
                _ram.NumeriTel[quale].data.codice_cliente = _ram.NumeriTel[quale].data.codice_cliente.PadLeft(4, '0');
                y = 0;
                for (; y < 4; y++) valore[general.MAX_NUM_CIFRE_TELEFONO + 2 + y] = Convert.ToByte(myLib.general.ConvertAny2Any(_ram.NumeriTel[quale].data.codice_cliente[y].ToString(), 16, 10));
                // Bit 0 carries ascolto and bit 1 carries listening, matching the reader.
                valore[general.MAX_NUM_CIFRE_TELEFONO + 8] = 0;
                valore[general.MAX_NUM_CIFRE_TELEFONO + 8] = myLib.general.SetBit(valore[general.MAX_NUM_CIFRE_TELEFONO + 8], 0, Convert.ToBoolean(_ram.NumeriTel[quale].data.opzioni.ascolto));
                valore[general.MAX_NUM_CIFRE_TELEFONO + 8] = myLib.general.SetBit(valore[general.MAX_NUM_CIFRE_TELEFONO + 8], 1, Convert.ToBoolean(_ram.NumeriTel[quale].data.opzioni.listening));
                pb1.Value = 1;
                if (PortaSeriale == 255) return (false);
                // Only this entry is rewritten, at eep_phone_number plus quale record lengths.
                error = write_d_d(valore, general.MAX_NUM_DATI_TELEFONO, mappaRam.eep_phone_number + quale * general.MAX_NUM_DATI_TELEFONO, general.MAX_NUM_DATI_TELEFONO, general.EEPROM, 0, PortaSeriale, 0);
                pb1.Value = 2;
                pb1.Visible = false;
                if (error == 0)
                {
                    return (true);
                }
                MessaggioErrore(error, 1);
                return (false);
            }
            
        }
        #endregion

        #region GESTIONE LOGGER EVENTI
        /// <summary>
        /// Reads the circular event log from EEPROM into _ram.logger, ordered from the slot at head
        /// onward. First it reads a two-byte header, then the whole log area; unfilled positions
        /// are marked by a logger_type.data of 0xFF. Returns false on a missing port or a failed
        /// log read.
        /// </summary>
        public bool LeggiLogger (ref general.Tag_RAM_Globale _ram, ref ToolStripProgressBar pb1)
        {
            byte error;             //    per errore su lettura e numero decine di eventi             
            int i = 0;              //    Variabile di appoggio per ciclo
            // head is the slot index taken from the header and count is used only as a zero or
            // non-zero flag.
            byte head = 0, count = 0;       // Variabili di appoggio per indirizzi in scrittura e numero celle da trasferire            
            byte[] valore = new byte[2];             //variabile su cui scrivere intestazione
            
            pb1.Visible = true;
            pb1.Minimum = 0;
            pb1.Maximum = 3;
            pb1.Value = 1;
            if (PortaSeriale == 255) return (false);
            // Header byte 0 is head and byte 1 is count.
            error = read_d_d(valore, 2, mappaRam.eep_count_log_head, 2, general.EEPROM, 0, PortaSeriale, 0);     //  leggo intestazione per sapere da dove leggere se riavvolto
            // A failed header read is reported but not fatal: head and count stay 0 and the log
            // read still goes ahead.
            if (error == 0) { head = valore[0]; count = valore[1]; }                                        // se errore esco altrimenti incremento proressbar
            else MessaggioErrore(error, 0);
            valore = new byte[mappaRam.MAX_NUM_STRUCT_LOGGER];
            pb1.Value = 2;

            if (PortaSeriale == 255) return (false);
            // The entire log area is read at once, MAX_NUM_DATI_LOGGER bytes per entry.
            error = read_d_d(valore, mappaRam.MAX_NUM_STRUCT_LOGGER, mappaRam.eep_logger_ev, mappaRam.MAX_NUM_STRUCT_LOGGER, general.EEPROM, 0, PortaSeriale, 0);
            //azzeramento struttura prima di inserire i nuovi elementi
            i = 0;
            // Every entry is first marked empty with 0xFF, even before the read result is checked,
            // so on failure the old log contents are hidden.
            for (; i < general.MAX_NUM_LOGGER; i++) _ram.logger[i].logger_type.data = 0xFF;
            if (error == 0)
            {
                // A non-zero count makes the buffer be treated as wrapped, so the copy rotates it
                // to start at head.
                if (count > 0)
                {
                    // Slots head to the end go first. With 8 slots and head 3, slots 3 to 7 land
                    // at positions 0 to 4.
                    i = head;                                       // conto dalla posizione da cui è partita la scrittura testata
                    for (; i < general.MAX_NUM_LOGGER; i++)
                    {
                        // Entry layout: bytes 0 to 3 are event_time low byte first, bytes 4 and 5
                        // are mask low byte first, then agente, locazione and logger_type.
                        _ram.logger[i - head].event_time = (UInt32)((valore[i * general.MAX_NUM_DATI_LOGGER + 3] << 24) | (valore[i * general.MAX_NUM_DATI_LOGGER + 2] << 16) | (valore[i * general.MAX_NUM_DATI_LOGGER + 1] << 8) | (valore[i * general.MAX_NUM_DATI_LOGGER + 0]));
                        _ram.logger[i - head].mask = (UInt16)((valore[i * general.MAX_NUM_DATI_LOGGER + 5] << 8) | (valore[i * general.MAX_NUM_DATI_LOGGER + 4]));
                        _ram.logger[i - head].agente = valore[i * general.MAX_NUM_DATI_LOGGER + 6];
                        _ram.logger[i - head].locazione = valore[i * general.MAX_NUM_DATI_LOGGER + 7];
                        _ram.logger[i - head].logger_type.data = valore[i * general.MAX_NUM_DATI_LOGGER + 8];
                    }
                    i = 0;                                          // conto dalla posizione 0 (da quanto la scrittura non è riavvolta
                    // The slots before head follow. In the 8-slot, head 3 example, slots 0 to 2
                    // land at positions 5 to 7.
                    for (; i < head; i++)
                    {
                        _ram.logger[general.MAX_NUM_LOGGER - head + i].event_time = (UInt32)((valore[i * general.MAX_NUM_DATI_LOGGER + 3] << 24) | (valore[i * general.MAX_NUM_DATI_LOGGER + 2] << 16) | (valore[i * general.MAX_NUM_DATI_LOGGER + 1] << 8) | (valore[i * general.MAX_NUM_DATI_LOGGER + 0]));
                        _ram.logger[general.MAX_NUM_LOGGER - head + i].mask = (UInt16)((valore[i * general.MAX_NUM_DATI_LOGGER + 5] << 8) | (valore[i * general.MAX_NUM_DATI_LOGGER + 4]));
                        _ram.logger[general.MAX_NUM_LOGGER - head + i].agente = valore[i * general.MAX_NUM_DATI_LOGGER + 6];
                        _ram.logger[general.MAX_NUM_LOGGER - head + i].locazione = valore[i * general.MAX_NUM_DATI_LOGGER + 7];
                        _ram.logger[general.MAX_NUM_LOGGER - head + i].logger_type.data = valore[i * general.MAX_NUM_DATI_LOGGER + 8];
                    }
                }
                else
                {
                    i = 0;
                    // Without wrap only slots 0 to head-1 hold entries and are copied in place;
                    // the rest keep the 0xFF empty mark.
                    for (; i < head; i++)                                          // conto dalla posizione 0 (da quanto la scrittura non è riavvolta
                    {
                        _ram.logger[i].event_time = (UInt32)((valore[i * general.MAX_NUM_DATI_LOGGER + 3] << 24) | (valore[i * general.MAX_NUM_DATI_LOGGER + 2] << 16) | (valore[i * general.MAX_NUM_DATI_LOGGER + 1] << 8) | (valore[i * general.MAX_NUM_DATI_LOGGER + 0]));

                        _ram.logger[i].mask = (UInt16)((valore[i * general.MAX_NUM_DATI_LOGGER + 5] << 8) | (valore[i * general.MAX_NUM_DATI_LOGGER + 4]));

                        _ram.logger[i].agente = valore[i * general.MAX_NUM_DATI_LOGGER + 6];
                        _ram.logger[i].locazione = valore[i * general.MAX_NUM_DATI_LOGGER + 7];

                        _ram.logger[i].logger_type.data = valore[i * general.MAX_NUM_DATI_LOGGER + 8];
                    }
                }
            }
            else
            {
                MessaggioErrore(error, 0);
                pb1.Visible = false;
                return (false);
            }
            // The bar reaches its maximum of 3 only after a successful decode.
            pb1.Value = 3;
            pb1.Visible = false;
            return (true);
        }
        #endregion
        /// <summary>
        /// Reads the MAX_NUM_TERMINALI_FISICI bytes stored at eep_prg_term_cent into a new array.
        /// It returns the raw read_d_d error code instead of a bool and shows no message, leaving
        /// the caller to check it.
        /// </summary>
        byte LeggiTerminaliFisici ( ref byte [] temp)
        {
            byte error;

            // A fresh array always replaces the caller's reference, so the caller receives it even
            // when the read fails.
            temp = new byte[general.MAX_NUM_TERMINALI_FISICI];
            error = read_d_d(temp, general.MAX_NUM_TERMINALI_FISICI, mappaRam.eep_prg_term_cent, general.MAX_NUM_TERMINALI_FISICI, general.EEPROM, 0, PortaSeriale, 0);
            // 0 means success; any other value is read_d_d's error code passed through unchanged.
            return (error);            
        }
    }

}
