/*
 * Copies code, key and timer settings between the in-memory `_ram` image and the device EEPROM
 * through `read_d_d` and `write_d_d` on `PortaSeriale`. Each transfer packs fields into a flat
 * byte buffer, or unpacks one, in a fixed per-record order. The address is a `mappaRam` base plus
 * record index times record size. For the methods that take `quale`, 65535 moves the whole table
 * in one call and any other value moves one record. The progress bar steps through each transfer,
 * and a nonzero transfer result is passed to `MessaggioErrore` before `false` is returned.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using FirebirdSql.Data.FirebirdClient;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Gestione_Backup_DB;
using CentLinYTEL3;
using Infragistics.Win.UltraWinTree;
using INIM;


namespace Centrale2
{
    partial class Comm
    {
        /// <summary>
        /// Changes one option bit in EEPROM by read-modify-write. It reads the three option bytes,
        /// changes only bit 2 of the third byte, and writes all three back, so every other option
        /// bit keeps the value the device already holds.
        /// </summary>
        public bool ScriviOpzioniCodici(ref general.Tag_RAM_Globale _ram, ref ToolStripProgressBar pb1)
        {
            byte errore = 0xFF;
            byte[] data = new byte[3];

            pb1.Visible = true;
            pb1.Minimum = 0;
            pb1.Maximum = 2;
            pb1.Value = 0;

            // The bar moves to 1 before any serial traffic, so it shows 1 during both the read and
            // the write.
            pb1.Value = 1;

            //Leggi opzioni
            if (PortaSeriale == 255) return false;
            // Reads exactly 3 bytes from `eep_options` into `data`. The same buffer is rewritten
            // below, so the read must come first.
            errore = read_d_d(data, 3, mappaRam.eep_options, 3, general.EEPROM, 0, PortaSeriale, 0);

            // When the read fails nothing is written, and the read's error code is what reaches
            // `MessaggioErrore` below.
            if (errore==0)
            {//OK
                // Copies the `forza_inserimento_zona_autoesclusa` bit of `_ram.Centrale.Opzioni`
                // into bit 2 of `data[2]`. For example, with that option set and `data[2]` read as
                // 0x01, the byte becomes 0x05.
                data[2] = myLib.general.SetBit(data[2], 2, myLib.general.IsBitSet32(_ram.Centrale.Opzioni, (byte)(general.TAG_CH_OPZIONI.forza_inserimento_zona_autoesclusa)));

                if (PortaSeriale == 255) return false;
                errore=write_d_d(data, 3, mappaRam.eep_options, 3, general.EEPROM, 0, PortaSeriale, 0);
            }

            pb1.Value = 2;
            pb1.Visible = false;
            if (errore == 0)
            {
                return true;
            }
            else
            {
                // This method passes 1 here even when it was the read that failed. The other write
                // methods also pass 1, and the read methods pass 0.
                MessaggioErrore(errore, 1);
                return false;
            }

        }

        /// <summary>
        /// Packs code records from `_ram.Codici` into EEPROM, either the whole table or the single
        /// record at index `quale`. The byte order written here defines the record layout at
        /// `eep_prg_codici`. Any code that reads these records must decode them in the same order.
        /// </summary>
        public bool ScriviCodici(ref general.Tag_RAM_Globale _ram, int quale, ref ToolStripProgressBar pb1)
        {
            //*** Funzione per la scrittura dei codici sulla memoria
            byte errore = 0xFF;
            int j = 0;
            byte[] data;

            // 65535 is the sentinel for the whole table, so that index can never address a single
            // record.
            if (quale == 65535)
            {//65535 --> si vogliono scrivere tutti i codici
                // All records go into one buffer sent in a single write. Record `jj` starts at `jj
                // * MAX_NUM_DATI_CODICI`, so the buffer must hold `MAX_NUM_CODICI` such records or
                // the indexing below throws.
                data = new byte[mappaRam.MAX_NUM_STRUCT_CODICI];

                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;

                for (byte jj = 0; jj < general.MAX_NUM_CODICI; jj++)
                {
                    // `j` is the byte offset inside the current record. It restarts for each
                    // record, while the record base moves by `MAX_NUM_DATI_CODICI`.
                    j = 0;

                    // 16-bit fields are stored low byte first. For example, `aree` 0x1234 gives
                    // 0x34 at offset 0 and 0x12 at offset 1.
                    data[jj * general.MAX_NUM_DATI_CODICI] = (byte)(_ram.Codici[jj].aree & 0x00FF);   //LSB
                    data[jj * general.MAX_NUM_DATI_CODICI + 1] = (byte)((_ram.Codici[jj].aree & 0xFF00) >> 8);//MSB

                    data[jj * general.MAX_NUM_DATI_CODICI + 2] = (byte)(_ram.Codici[jj].menu_abilitati & 0x00FF);//LSB
                    data[jj * general.MAX_NUM_DATI_CODICI + 3] = (byte)((_ram.Codici[jj].menu_abilitati & 0xFF00) >> 8);//MSB
                    // The two 16-bit fields take offsets 0–3, so the key entries start at offset
                    // 4.
                    j = 4;
                    // Each function key takes two bytes, type then parameter, so after this loop
                    // `j` is 4 + 2 * `MAX_TASTI_FUNZIONE`.
                    for (byte ii = 0; ii < general.MAX_TASTI_FUNZIONE; ii++)
                    {
                        data[jj * general.MAX_NUM_DATI_CODICI + j] = _ram.Codici[jj].tasti_funzione[ii].tipo;
                        j++;
                        data[jj * general.MAX_NUM_DATI_CODICI + j] = _ram.Codici[jj].tasti_funzione[ii].parametro;
                        j++;
                    }

                    // Generic keys follow in the same type/parameter pairs, adding 2 *
                    // `MAX_TASTI_GENERICI` bytes.
                    for (byte ii = 0; ii < general.MAX_TASTI_GENERICI; ii++)
                    {
                        data[jj * general.MAX_NUM_DATI_CODICI + j] = _ram.Codici[jj].tasti_generici[ii].tipo;
                        j++;
                        data[jj * general.MAX_NUM_DATI_CODICI + j] = _ram.Codici[jj].tasti_generici[ii].parametro;
                        j++;
                    }

                    // Options byte, then timer byte, then one byte per output mask. The record
                    // therefore uses 4 + 2·F + 2·G + 2 + `MAX_NUM_MASK_USCITE` bytes, and this
                    // must not exceed `MAX_NUM_DATI_CODICI`.
                    data[jj * general.MAX_NUM_DATI_CODICI + j] = _ram.Codici[jj].opzioni.byte_opzioni;
                    j++;

                    data[jj * general.MAX_NUM_DATI_CODICI + j] = _ram.Codici[jj].timer;
                    j++;
                    for (byte ii = 0; ii < general.MAX_NUM_MASK_USCITE; ii++)
                    {
                        data[jj * general.MAX_NUM_DATI_CODICI + j] = _ram.Codici[jj].out_enable[ii];
                        j++;
                    }

                }

 
                // The buffer is complete before anything is sent, so a packing exception leaves
                // EEPROM untouched.
                pb1.Value = 1;

                if (PortaSeriale == 255) return false;
                // One write covers the whole code table from `eep_prg_codici`. Success is judged
                // only by a zero return.
                errore = write_d_d(data, mappaRam.MAX_NUM_STRUCT_CODICI, mappaRam.eep_prg_codici, mappaRam.MAX_NUM_STRUCT_CODICI, general.EEPROM, 0, PortaSeriale, 0);


                pb1.Value = 2;

                pb1.Visible = false;
                if (errore == 0)
                {
                    return true;
                }
                else
                {
                    MessaggioErrore(errore, 1);
                    return false;
                }
            }
            else
            {//Scrittura del singolo codice
                // Single-record path: same byte layout as the table path, but offsets are relative
                // to a buffer holding one record.
                data = new byte[general.MAX_NUM_DATI_CODICI];
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;

                    j = 0;

                    data[0] = (byte)(_ram.Codici[quale].aree & 0x00FF);   //LSB
                    data[1] = (byte)((_ram.Codici[quale].aree & 0xFF00) >> 8);//MSB

                    data[2] = (byte)(_ram.Codici[quale].menu_abilitati & 0x00FF);//LSB
                    data[3] = (byte)((_ram.Codici[quale].menu_abilitati & 0xFF00) >> 8);//MSB
                    j = 4;
                    for (byte ii = 0; ii < general.MAX_TASTI_FUNZIONE; ii++)
                    {
                        data[j] = _ram.Codici[quale].tasti_funzione[ii].tipo;
                        j++;
                        data[j] = _ram.Codici[quale].tasti_funzione[ii].parametro;
                        j++;
                    }

                    for (byte ii = 0; ii < general.MAX_TASTI_GENERICI; ii++)
                    {
                        data[j] = _ram.Codici[quale].tasti_generici[ii].tipo;
                        j++;
                        data[j] = _ram.Codici[quale].tasti_generici[ii].parametro;
                        j++;
                    }

                    data[j] = _ram.Codici[quale].opzioni.byte_opzioni;
                    j++;

                    data[j] = _ram.Codici[quale].timer;
                    j++;
                    for (byte ii = 0; ii < general.MAX_NUM_MASK_USCITE; ii++)
                    {
                        data[j] = _ram.Codici[quale].out_enable[ii];
                        j++;
                    }

                pb1.Value = 1;

                if (PortaSeriale == 255) return false;
                // The target address is the table base plus `quale` whole records. For example,
                // `quale` 3 writes at `eep_prg_codici` + 3 * `MAX_NUM_DATI_CODICI`, leaving the
                // other records unchanged.
                errore = write_d_d(data, general.MAX_NUM_DATI_CODICI, mappaRam.eep_prg_codici + general.MAX_NUM_DATI_CODICI * quale, general.MAX_NUM_DATI_CODICI, general.EEPROM, 0, PortaSeriale, 0);


                pb1.Value = 2;

                pb1.Visible = false;
                if (errore == 0)
                {
                    return true;
                }
                else
                {
                    MessaggioErrore(errore, 1);
                    return false;
                }

            }
        }

        /// <summary>
        /// Tests key `i`'s bit in the packed enable bitmap: byte `i`/8, bit `i`%8. For example, key
        /// 13 is bit 5 of byte 1. The same bit addressing is used when the bitmap is built in
        /// `ScriviChiavi`.
        /// </summary>
        private bool VerificaAbilitazioneChiave(byte[] temp1,byte i)
        {
            byte AA, BB;
            AA = Convert.ToByte(i / 8);
            BB = Convert.ToByte(i % 8);
            return myLib.general.IsBitSet(temp1[AA], BB);
        }

        /// <summary>
        /// Loads key settings from EEPROM into `_ram.Chiavi`, either all keys (`quale` 65535) or
        /// one. Each key has an enable bit in a separate bitmap at `eep_chiavi_abilitate` and a
        /// fixed-size record at `eep_prg_chiavi`. `_ram` is only updated when both reads return
        /// zero.
        /// </summary>
        public bool LeggiChiavi(ref general.Tag_RAM_Globale _ram, int quale, ref ToolStripProgressBar pb1)
        {
            //*** Funzione per la lettura delle chiavi
            byte errore = 0xFF;
            byte errore1 = 0xFF;
            byte[] data;
            byte[] data1;

            if (quale == 65535)
            {//65535 --> si vogliono leggere tutte le chiavi
                data = new byte[mappaRam.MAX_NUM_STRUCT_CHIAVI];
                // One enable bit per key, rounded up by one extra byte. For example, 16 keys give
                // 16/8+1 = 3 bytes, and 20 keys also give 3.
                data1 = new byte[general.MAX_NUM_CHIAVI / 8 + 1]; // 1 bit per abilitazione e numero dei byte

                pb1.Visible = true;
                pb1.Minimum = 0;
                // In this branch the bar counts keys, advancing once per decoded record.
                pb1.Maximum = general.MAX_NUM_CHIAVI;
                pb1.Value = 0;

                //Leggi abilitazione delle chiavi
                if (PortaSeriale == 255) return false;
                // The bitmap and the record table are read back to back. The second read runs even
                // if the first failed, and the outcome is checked only afterwards.
                errore1 = read_d_d(data1, general.MAX_NUM_CHIAVI / 8 + 1, mappaRam.eep_chiavi_abilitate, general.MAX_NUM_CHIAVI / 8 + 1, general.EEPROM, 0, PortaSeriale, 0);
                errore = read_d_d(data, mappaRam.MAX_NUM_STRUCT_CHIAVI, mappaRam.eep_prg_chiavi, mappaRam.MAX_NUM_STRUCT_CHIAVI, general.EEPROM, 0, PortaSeriale, 0);

                // Both reads must succeed before any key in `_ram` is touched, so a failure leaves
                // the previous values intact. The `&` on the two comparisons is a plain boolean
                // AND.
                if (errore == 0 & errore1 == 0)
                {
                    for (byte j = 0; j < general.MAX_NUM_CHIAVI; j++)
                    {
                    // The enable state comes from the bitmap, not from the record bytes.
                    _ram.Chiavi[j].abilitato = VerificaAbilitazioneChiave(data1, j);
                        // Rebuilds the 16-bit area mask from two bytes, low byte first. For
                        // example, bytes 0x34 and 0x12 give 0x1234.
                        _ram.Chiavi[j].aree = (UInt16)(data[j * general.MAX_NUM_DATI_CHIAVI] + (data[j * general.MAX_NUM_DATI_CHIAVI + 1] << 8));
                        // Offsets 2–9 hold four macros as type/parameter pairs, offset 10 the
                        // options byte and offset 11 the timer. This is the same order
                        // `ScriviChiavi` writes.
                        _ram.Chiavi[j].macro_chiave.tipo = data[j * general.MAX_NUM_DATI_CHIAVI + 2];
                        _ram.Chiavi[j].macro_chiave.parametro = data[j * general.MAX_NUM_DATI_CHIAVI + 3];
                        _ram.Chiavi[j].macro_chiave1.tipo = data[j * general.MAX_NUM_DATI_CHIAVI + 4];
                        _ram.Chiavi[j].macro_chiave1.parametro = data[j * general.MAX_NUM_DATI_CHIAVI + 5];
                        _ram.Chiavi[j].macro_chiave2.tipo = data[j * general.MAX_NUM_DATI_CHIAVI + 6];
                        _ram.Chiavi[j].macro_chiave2.parametro = data[j * general.MAX_NUM_DATI_CHIAVI + 7];
                        _ram.Chiavi[j].macro_chiave3.tipo = data[j * general.MAX_NUM_DATI_CHIAVI + 8];
                        _ram.Chiavi[j].macro_chiave3.parametro = data[j * general.MAX_NUM_DATI_CHIAVI + 9];
                        _ram.Chiavi[j].opzioni.byte_opzioni = data[j * general.MAX_NUM_DATI_CHIAVI + 10];
                        _ram.Chiavi[j].timer = data[j * general.MAX_NUM_DATI_CHIAVI + 11];

                        pb1.Value += 1;
                    }

                }
                else
                {
                    // Only the record-read code is passed here, even when it was the bitmap read
                    // that failed.
                    MessaggioErrore(errore, 0);
                    pb1.Visible = false;
                    return false;
                }
                pb1.Visible = false;
            }
            else
            {
                // Single-key path: one bitmap byte and one record are read.
                data = new byte[general.MAX_NUM_DATI_CHIAVI];
                data1 = new byte[1];
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;
                //Leggi abilitazione della chiave
                if (PortaSeriale == 255) return false;
                // Only the bitmap byte holding this key's bit is fetched. For example, `quale` 10
                // reads byte `eep_chiavi_abilitate`+1 and uses bit 2.
                errore1 = read_d_d(data1, 1, mappaRam.eep_chiavi_abilitate + quale / 8, 1, general.EEPROM, 0, PortaSeriale, 0);
                // The record sits `quale` whole records past `eep_prg_chiavi`.
                errore = read_d_d(data, general.MAX_NUM_DATI_CHIAVI, mappaRam.eep_prg_chiavi + quale * general.MAX_NUM_DATI_CHIAVI, general.MAX_NUM_DATI_CHIAVI, general.EEPROM, 0, PortaSeriale, 0);
                pb1.Value = 1;
                if (errore == 0 & errore1 == 0)
                {
                    // Inline form of the bitmap test: bit `quale`%8 of the single byte just read.
                    _ram.Chiavi[quale].abilitato = myLib.general.IsBitSet(data1[0], Convert.ToByte(quale % 8));
                    _ram.Chiavi[quale].aree = (UInt16)(data[0] + (data[1] << 8));
                    _ram.Chiavi[quale].macro_chiave.tipo = data[2];
                    _ram.Chiavi[quale].macro_chiave.parametro = data[3];
                    _ram.Chiavi[quale].macro_chiave1.tipo = data[4];
                    _ram.Chiavi[quale].macro_chiave1.parametro = data[5];
                    _ram.Chiavi[quale].macro_chiave2.tipo = data[6];
                    _ram.Chiavi[quale].macro_chiave2.parametro = data[7];
                    _ram.Chiavi[quale].macro_chiave3.tipo = data[8];
                    _ram.Chiavi[quale].macro_chiave3.parametro = data[9];
                    _ram.Chiavi[quale].opzioni.byte_opzioni = data[10];
                    _ram.Chiavi[quale].timer = data[11];
                    
                    pb1.Value = 2;
                    
                }
                else
                {
                    MessaggioErrore(errore, 0);
                    pb1.Visible = false;
                    return false;
                }
                pb1.Visible = false;
            }
            return true;
        }

        /// <summary>
        /// Stores key records and enable bits from `_ram.Chiavi` to EEPROM, for all keys (`quale`
        /// 65535) or one. The record byte order must match what `LeggiChiavi` decodes.
        /// </summary>
        public bool ScriviChiavi(ref general.Tag_RAM_Globale _ram, int quale, ref ToolStripProgressBar pb1)
        {
            //*** Funzione per la scrittura delle chiavi
            byte errore = 0xFF;
            byte errore1 = 0xFF;
            byte i = 0;
            byte[] data;
            byte[] data1;

            if (quale == 65535)
            {//65535 --> si vogliono scrivere tutte le chiavi
                data = new byte[mappaRam.MAX_NUM_STRUCT_CHIAVI];
                // The new bitmap starts all zero and is filled from `_ram`. Padding bits past
                // `MAX_NUM_CHIAVI` in the last byte are therefore written as 0.
                data1 = new byte[general.MAX_NUM_CHIAVI / 8 + 1]; // 1 bit per abilitazione e numero dei byte

                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;

                // Each pass packs key `j`'s 12-byte record, then sets or clears bit `j`%8 of
                // bitmap byte `j`/8 from `abilitato`. So the whole bitmap is rebuilt from `_ram`
                // rather than merged with the device copy.
                for (byte j = 0; j < general.MAX_NUM_CHIAVI; j++)
                {

                    // The area mask is split low byte first, the inverse of the decoding in
                    // `LeggiChiavi`.
                    data[j * general.MAX_NUM_DATI_CHIAVI] = (byte)(_ram.Chiavi[j].aree & 0x00FF);   //LSB
                    data[j * general.MAX_NUM_DATI_CHIAVI + 1] = (byte)((_ram.Chiavi[j].aree & 0xFF00) >> 8);//MSB
                    data[j * general.MAX_NUM_DATI_CHIAVI + 2] = _ram.Chiavi[j].macro_chiave.tipo;
                    data[j * general.MAX_NUM_DATI_CHIAVI + 3] = _ram.Chiavi[j].macro_chiave.parametro;
                    data[j * general.MAX_NUM_DATI_CHIAVI + 4] = _ram.Chiavi[j].macro_chiave1.tipo;
                    data[j * general.MAX_NUM_DATI_CHIAVI + 5] = _ram.Chiavi[j].macro_chiave1.parametro;
                    data[j * general.MAX_NUM_DATI_CHIAVI + 6] = _ram.Chiavi[j].macro_chiave2.tipo;
                    data[j * general.MAX_NUM_DATI_CHIAVI + 7] = _ram.Chiavi[j].macro_chiave2.parametro;
                    data[j * general.MAX_NUM_DATI_CHIAVI + 8] = _ram.Chiavi[j].macro_chiave3.tipo;
                    data[j * general.MAX_NUM_DATI_CHIAVI + 9] = _ram.Chiavi[j].macro_chiave3.parametro;
                    data[j * general.MAX_NUM_DATI_CHIAVI + 10] = _ram.Chiavi[j].opzioni.byte_opzioni;
                    data[j * general.MAX_NUM_DATI_CHIAVI + 11] = _ram.Chiavi[j].timer;
                    
                    //***Abilitazione
                    data1[j/8] = myLib.general.SetBit(data1[j/8], Convert.ToByte(j%8), _ram.Chiavi[j].abilitato);

                }

                pb1.Value = 1;

                if (PortaSeriale == 255) return false;
                // Records are written first, then the bitmap. Both writes are attempted whatever
                // the first returned.
                errore = write_d_d(data, mappaRam.MAX_NUM_STRUCT_CHIAVI, mappaRam.eep_prg_chiavi, mappaRam.MAX_NUM_STRUCT_CHIAVI, general.EEPROM, 0, PortaSeriale, 0);

                // `i` holds the bitmap write result. The method succeeds only if both writes
                // return zero.
                i = write_d_d(data1, general.MAX_NUM_CHIAVI / 8 + 1, mappaRam.eep_chiavi_abilitate, general.MAX_NUM_CHIAVI / 8 + 1, general.EEPROM, 0, PortaSeriale, 0);


                pb1.Value = 2;

                pb1.Visible = false;
                if (errore == 0 && i == 0)
                {
                    return true;
                }
                else
                {
                    // Only the record write's code is reported, so a failure of only the bitmap
                    // write reaches `MessaggioErrore` as 0.
                    MessaggioErrore(errore, 1);
                    return false;
                }
            }
            else
            {//Scrittura della singola chiave
                data = new byte[general.MAX_NUM_DATI_CHIAVI];
                data1 = new byte[1];
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;
                // Same 12-byte layout as the table path, relative to a one-record buffer.
                data[0] = (byte)(_ram.Chiavi[quale].aree & 0x00FF);   //LSB
                data[1] = (byte)((_ram.Chiavi[quale].aree & 0xFF00) >> 8);//MSB
                data[2] = _ram.Chiavi[quale].macro_chiave.tipo;
                data[3] = _ram.Chiavi[quale].macro_chiave.parametro;
                data[4] = _ram.Chiavi[quale].macro_chiave1.tipo;
                data[5] = _ram.Chiavi[quale].macro_chiave1.parametro;
                data[6] = _ram.Chiavi[quale].macro_chiave2.tipo;
                data[7] = _ram.Chiavi[quale].macro_chiave2.parametro;
                data[8] = _ram.Chiavi[quale].macro_chiave3.tipo;
                data[9] = _ram.Chiavi[quale].macro_chiave3.parametro;
                data[10] = _ram.Chiavi[quale].opzioni.byte_opzioni;
                data[11] = _ram.Chiavi[quale].timer;

                if (PortaSeriale == 255) return false;
                // The bitmap byte is read first because it also holds the enable bits of up to
                // seven other keys. Writing a fresh byte would clear them.
                errore1 = read_d_d(data1, 1, mappaRam.eep_chiavi_abilitate + quale / 8, 1, general.EEPROM, 0, PortaSeriale, 0);

                // Only this key's bit is changed, and only if the read succeeded.
                if (errore1 == 0) data1[0] = myLib.general.SetBit(data1[0], Convert.ToByte(quale % 8), _ram.Chiavi[quale].abilitato);
                pb1.Value = 1;
                // The record is written even when the bitmap read failed.
                errore = write_d_d(data, general.MAX_NUM_DATI_CHIAVI, mappaRam.eep_prg_chiavi + quale * general.MAX_NUM_DATI_CHIAVI, general.MAX_NUM_DATI_CHIAVI, general.EEPROM, 0, PortaSeriale, 0);

                // If the bitmap read failed, nothing is written to the bitmap and `i` takes the
                // read error, so the method returns `false` even though the record write may have
                // succeeded.
                i = (errore1 == 0) ? write_d_d(data1, 1, mappaRam.eep_chiavi_abilitate + quale / 8, 1, general.EEPROM, 0, PortaSeriale, 0) : errore1;


                pb1.Value = 2;

                pb1.Visible = false;
                // Both the record write and the bitmap step must return zero for success.
                if (errore == 0 & i == 0)
                {
                    return true;
                }
                else
                {
                    MessaggioErrore(errore, 1);
                    return false;
                }

            }

        }

        /// <summary>
        /// Loads timer programs from `eep_prg_timers` into `_ram.Timers`, either all timers
        /// (`quale` 65535) or one. Each record is weekday on/off times followed by exception
        /// periods, in the same order `ScriviTimer` writes them.
        /// </summary>
        public bool LeggiTimer(ref general.Tag_RAM_Globale _ram, int quale, ref ToolStripProgressBar pb1)
        {
            //*** Funzione per la lettura dei timers
            byte errore = 0xFF;
            int j = 0;
            byte[] data;

            if (quale == 65535)
            {//65535 --> si vogliono leggere tutti i timers
                // All timer records come in one read. Record `i` starts at `i` *
                // `MAX_NUM_DATI_TIMERS`.
                data = new byte[mappaRam.MAX_NUM_STRUCT_TIMERS];

                pb1.Visible = true;
                pb1.Minimum = 0;
                // Here the bar counts timers, stepping once per decoded record.
                pb1.Maximum = general.MAX_NUM_TIMERS;
                pb1.Value = 0;

                if (PortaSeriale == 255) return false;
                 errore = read_d_d(data, mappaRam.MAX_NUM_STRUCT_TIMERS, mappaRam.eep_prg_timers, mappaRam.MAX_NUM_STRUCT_TIMERS, general.EEPROM, 0, PortaSeriale, 0);

                if (errore == 0)
                {
                    for (byte i = 0; i < general.MAX_NUM_TIMERS; i++)
                    {
                        j = 0;
                        // Each weekday takes 4 bytes: on hour, on minute, off hour, off minute.
                        // After this loop `j` equals 4 * `MAX_NUM_DAYSOFWEEK`.
                        for (byte ii = 0; ii < general.MAX_NUM_DAYSOFWEEK; ii++)
                        {
                            _ram.Timers[i].week_days[ii].h_on = data[i * general.MAX_NUM_DATI_TIMERS + j];
                            j++;
                            _ram.Timers[i].week_days[ii].min_on = data[i * general.MAX_NUM_DATI_TIMERS + j];
                            j++;
                            _ram.Timers[i].week_days[ii].h_off = data[i * general.MAX_NUM_DATI_TIMERS + j];
                            j++;
                            _ram.Timers[i].week_days[ii].min_off = data[i * general.MAX_NUM_DATI_TIMERS + j];
                            j++;
                        }
                        // Each exception takes 8 bytes: start month, start day, stop month, stop
                        // day, then the on/off hours and minutes that apply in that period. For
                        // example, with seven weekday entries, exception 0 starts at offset 28 and
                        // exception 1 at 36.
                        for (byte ii = 0; ii < general.MAX_NUM_EXCEPTIONS; ii++)
                        {
                            _ram.Timers[i].exceptions[ii].mese_start = data[i * general.MAX_NUM_DATI_TIMERS + j];
                            j++;
                            _ram.Timers[i].exceptions[ii].giorno_start = data[i * general.MAX_NUM_DATI_TIMERS + j];
                            j++;
                            _ram.Timers[i].exceptions[ii].mese_stop = data[i * general.MAX_NUM_DATI_TIMERS + j];
                            j++;
                            _ram.Timers[i].exceptions[ii].giorno_stop = data[i * general.MAX_NUM_DATI_TIMERS + j];
                            j++;
                            _ram.Timers[i].exceptions[ii].giorno.h_on = data[i * general.MAX_NUM_DATI_TIMERS + j];
                            j++;
                            _ram.Timers[i].exceptions[ii].giorno.min_on = data[i * general.MAX_NUM_DATI_TIMERS + j];
                            j++;
                            _ram.Timers[i].exceptions[ii].giorno.h_off = data[i * general.MAX_NUM_DATI_TIMERS + j];
                            j++;
                            _ram.Timers[i].exceptions[ii].giorno.min_off = data[i * general.MAX_NUM_DATI_TIMERS + j];
                            j++;
                        }
                        pb1.Value += 1;

                    }

                }
                else
                {
                    // On a failed read no timer in `_ram` has been changed.
                    MessaggioErrore(errore, 0);
                    pb1.Visible = false;
                    return false;
                }
                pb1.Visible = false;
            }
            else
            {
                // Single-timer path: one record read from `quale` records past the base.
                data = new byte[general.MAX_NUM_DATI_TIMERS];

                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;

                if (PortaSeriale == 255) return false;
                // For example, `quale` 2 reads `MAX_NUM_DATI_TIMERS` bytes starting at
                // `eep_prg_timers` + 2 * `MAX_NUM_DATI_TIMERS`.
                errore = read_d_d(data, general.MAX_NUM_DATI_TIMERS, mappaRam.eep_prg_timers + quale * general.MAX_NUM_DATI_TIMERS, general.MAX_NUM_DATI_TIMERS, general.EEPROM, 0, PortaSeriale, 0);
                pb1.Value = 1;
                if (errore == 0)
                {
                    
                    // Offsets restart at 0 because the buffer holds only this record. The decoding
                    // order matches the table path above.
                    j = 0;
                        for (byte ii = 0; ii < general.MAX_NUM_DAYSOFWEEK; ii++)
                        {
                            _ram.Timers[quale].week_days[ii].h_on = data[j];
                            j++;
                            _ram.Timers[quale].week_days[ii].min_on = data[j];
                            j++;
                            _ram.Timers[quale].week_days[ii].h_off = data[j];
                            j++;
                            _ram.Timers[quale].week_days[ii].min_off = data[j];
                            j++;
                        }

                        for (byte ii = 0; ii < general.MAX_NUM_EXCEPTIONS; ii++)
                        {
                            _ram.Timers[quale].exceptions[ii].mese_start = data[j];
                            j++;
                            _ram.Timers[quale].exceptions[ii].giorno_start = data[j];
                            j++;
                            _ram.Timers[quale].exceptions[ii].mese_stop = data[j];
                            j++;
                            _ram.Timers[quale].exceptions[ii].giorno_stop = data[j];
                            j++;
                            _ram.Timers[quale].exceptions[ii].giorno.h_on = data[j];
                            j++;
                            _ram.Timers[quale].exceptions[ii].giorno.min_on = data[j];
                            j++;
                            _ram.Timers[quale].exceptions[ii].giorno.h_off = data[j];
                            j++;
                            _ram.Timers[quale].exceptions[ii].giorno.min_off = data[j];
                            j++;
                        }

                    pb1.Value = 2;

                }
                else
                {
                    MessaggioErrore(errore, 0);
                    pb1.Visible = false;
                    return false;
                }
                pb1.Visible = false;
            }
            return true;
        }

        /// <summary>
        /// Writes timer programs from `_ram.Timers` to EEPROM, either the whole table (`quale`
        /// 65535) or a single record. The field order here is the record format `LeggiTimer`
        /// decodes, so changing one side requires changing the other.
        /// </summary>
        public bool ScriviTimer(ref general.Tag_RAM_Globale _ram, int quale, ref ToolStripProgressBar pb1)
        {
            //*** Funzione per la scrittura dei Timers
            byte errore = 0xFF;
            int j = 0;
            byte[] data;

            if (quale == 65535)
            {//65535 --> si vogliono scrivere tutti i timers
                // The whole table is assembled in memory before the single write, so the device
                // receives all timers at once or the write reports an error.
                data = new byte[mappaRam.MAX_NUM_STRUCT_TIMERS];

                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;

                // `j` restarts per timer, so record `i` occupies `i` * `MAX_NUM_DATI_TIMERS`
                // onward. Weekday and exception bytes must fit within `MAX_NUM_DATI_TIMERS`.
                for (byte i = 0; i < general.MAX_NUM_TIMERS; i++)
                {
                    j = 0;
                   for (byte ii = 0; ii < general.MAX_NUM_DAYSOFWEEK; ii++)
                   {
                        data[i * general.MAX_NUM_DATI_TIMERS + j] = _ram.Timers[i].week_days[ii].h_on;
                        j++;
                        data[i * general.MAX_NUM_DATI_TIMERS + j] = _ram.Timers[i].week_days[ii].min_on;
                        j++;
                        data[i * general.MAX_NUM_DATI_TIMERS + j] = _ram.Timers[i].week_days[ii].h_off;
                        j++;
                        data[i * general.MAX_NUM_DATI_TIMERS + j] = _ram.Timers[i].week_days[ii].min_off;
                        j++;
                   }

                   // Exceptions follow the weekdays as 8-byte groups: the date range, then the
                   // on/off times for that range.
                   for (byte ii = 0; ii < general.MAX_NUM_EXCEPTIONS; ii++)
                   {
                       data[i * general.MAX_NUM_DATI_TIMERS + j] = _ram.Timers[i].exceptions[ii].mese_start;
                       j++;
                       data[i * general.MAX_NUM_DATI_TIMERS + j] = _ram.Timers[i].exceptions[ii].giorno_start;
                       j++;
                       data[i * general.MAX_NUM_DATI_TIMERS + j] = _ram.Timers[i].exceptions[ii].mese_stop;
                       j++;
                       data[i * general.MAX_NUM_DATI_TIMERS + j] = _ram.Timers[i].exceptions[ii].giorno_stop;
                       j++;
                       data[i * general.MAX_NUM_DATI_TIMERS + j] = _ram.Timers[i].exceptions[ii].giorno.h_on;
                       j++;
                       data[i * general.MAX_NUM_DATI_TIMERS + j] = _ram.Timers[i].exceptions[ii].giorno.min_on;
                       j++;
                       data[i * general.MAX_NUM_DATI_TIMERS + j] = _ram.Timers[i].exceptions[ii].giorno.h_off;
                       j++;
                       data[i * general.MAX_NUM_DATI_TIMERS + j] = _ram.Timers[i].exceptions[ii].giorno.min_off;
                       j++;
                   }
                }
                pb1.Value = 1;

                if (PortaSeriale == 255) return false;
                 // One write from `eep_prg_timers` replaces every timer record. Only a zero result
                 // counts as success.
                 errore = write_d_d(data, mappaRam.MAX_NUM_STRUCT_TIMERS, mappaRam.eep_prg_timers, mappaRam.MAX_NUM_STRUCT_TIMERS, general.EEPROM, 0, PortaSeriale, 0);


                pb1.Value = 2;

                pb1.Visible = false;
                if (errore == 0)
                {
                    return true;
                }
                else
                {
                    MessaggioErrore(errore, 1);
                    return false;
                }
            }
            else
            {//Scrittura del singolo timer
                // Single-timer path: same packing as above, with offsets relative to a one-record
                // buffer.
                data = new byte[general.MAX_NUM_DATI_TIMERS];
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;

                j = 0;
               for (byte ii = 0; ii < general.MAX_NUM_DAYSOFWEEK; ii++)
               {
                    data[j] = _ram.Timers[quale].week_days[ii].h_on;
                    j++;
                    data[j] = _ram.Timers[quale].week_days[ii].min_on;
                    j++;
                    data[j] = _ram.Timers[quale].week_days[ii].h_off;
                    j++;
                    data[j] = _ram.Timers[quale].week_days[ii].min_off;
                    j++;
                }

                  for (byte ii = 0; ii < general.MAX_NUM_EXCEPTIONS; ii++)
                  {
                      data[j] = _ram.Timers[quale].exceptions[ii].mese_start;
                      j++;
                      data[j] = _ram.Timers[quale].exceptions[ii].giorno_start;
                      j++;
                      data[j] = _ram.Timers[quale].exceptions[ii].mese_stop;
                      j++;
                      data[j] = _ram.Timers[quale].exceptions[ii].giorno_stop;
                      j++;
                      data[j] = _ram.Timers[quale].exceptions[ii].giorno.h_on;
                      j++;
                      data[j] = _ram.Timers[quale].exceptions[ii].giorno.min_on;
                      j++;
                      data[j] = _ram.Timers[quale].exceptions[ii].giorno.h_off;
                      j++;
                      data[j] = _ram.Timers[quale].exceptions[ii].giorno.min_off;
                      j++;
                  }
                  pb1.Value = 1;

                  if (PortaSeriale == 255) return false;
                // Only this timer's record is overwritten, at `quale` records past
                // `eep_prg_timers`. Neighbouring timers are left as they are.
                errore =write_d_d(data, general.MAX_NUM_DATI_TIMERS, mappaRam.eep_prg_timers + quale * general.MAX_NUM_DATI_TIMERS, general.MAX_NUM_DATI_TIMERS, general.EEPROM, 0, PortaSeriale, 0);


                pb1.Value = 2;

                pb1.Visible = false;
                if (errore == 0)
                {
                    return true;
                }
                else
                {
                    MessaggioErrore(errore, 1);
                    return false;
                }

            }
        }

    }
}
