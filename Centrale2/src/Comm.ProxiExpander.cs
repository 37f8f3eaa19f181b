/*
 * Moves alarm-panel configuration over the serial port between the in-memory image _ram and the
 * panel's memory, using read_d_d and write_d_d. It covers the proxi presence mask and proxi
 * records, the expander status and presence masks, and the 16-byte descriptions of areas, zones
 * and codes. Most methods take a quale index, where 0xFFFF (65535) selects the whole table and any
 * other value selects one entry at the table base plus quale times the entry size. Before each
 * transfer the code checks PortaSeriale; a result of 0 means success and any other result goes to
 * MessaggioErrore, and each method returns true or false while stepping the ToolStripProgressBar.
 * Description tables are found through a two-byte pointer read from the panel and kept in mappaRam
 * fields, which the zone methods reuse without reading it again.
 */
using System;
using System.Text;
using INIM_LIB;
using System.Windows.Forms;
using myLib;

namespace Centrale2
{
    partial class Comm
    {
        #region LeggiProxi
        /// <summary>
        /// With quale 0xFFFF, writes the low MAX_NUM_STRUCT_PROXI_PRESENTI bytes of
        /// _ram.DevPresenti.Proxi to eep_lett_presenti as they stand. Any other quale reads the
        /// panel's current mask, sets bit quale in it and writes it back, so that path neither
        /// reads nor updates _ram. Returns false after showing the error, or before any transfer
        /// when no port is selected.
        /// </summary>
        public bool ScriviConfigurazioneProxi(ref general.Tag_RAM_Globale _ram, int quale, ref ToolStripProgressBar pb1)
        {
            byte result = 255;
            byte[] arr = null;
            byte[] lett_prox;
            byte i = 0;

            if (quale == 0xFFFF) //Scrive la configurazione di tutti i proxi
            {
                arr = new byte[mappaRam.MAX_NUM_STRUCT_PROXI_PRESENTI];
                lett_prox = new byte[8];

                pb1.Visible = true; //Mostra la progressbar
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;
                // BitConverter.GetBytes gives the bytes in the machine's byte order, least
                // significant first on a little-endian system, so arr[0] carries the lowest eight
                // bits of the mask.
                lett_prox = BitConverter.GetBytes(_ram.DevPresenti.Proxi);

                for (i = 0; i < mappaRam.MAX_NUM_STRUCT_PROXI_PRESENTI; i++)
                    arr[i] = lett_prox[i];

                if (PortaSeriale == 255) return false; //Se la porta non è stata selezionata impossibile eseguire operazioni
                result = write_d_d(arr, mappaRam.MAX_NUM_STRUCT_PROXI_PRESENTI, mappaRam.eep_lett_presenti, mappaRam.MAX_NUM_STRUCT_PROXI_PRESENTI, general.EEPROM, 0, PortaSeriale, 0);
                // Write failures here are passed to MessaggioErrore with 1; the read failure in
                // the other branch uses 0.
                if (result == 0)
                {
                    pb1.Value = 2;
                    pb1.Visible = false;
                    return true;
                }
                else
                {
                    MessaggioErrore(result, 1);
                    pb1.Visible = false;
                    return false;
                }
            }
            else //Aggiunge il proxi specificato ai presenti
            {
                arr = new byte[mappaRam.MAX_NUM_STRUCT_PROXI_PRESENTI];
                lett_prox = new byte[8];

                pb1.Visible = true; //Mostra la progressbar
                pb1.Minimum = 0;
                pb1.Maximum = 3;
                pb1.Value = 0;

                if (PortaSeriale == 255) return false; //Se la porta non è stata selezionata impossibile eseguire operazioni
                // Reads the mask held by the panel rather than the one in _ram, so entries already
                // present in the panel stay set when this one is added.
                result = read_d_d(arr, mappaRam.MAX_NUM_STRUCT_PROXI_PRESENTI, mappaRam.eep_lett_presenti, mappaRam.MAX_NUM_STRUCT_PROXI_PRESENTI, general.EEPROM, 0, PortaSeriale, 0);
                pb1.Value = 1;
                // Filled from the panel mask. If the read fails the method returns before writing.
                System.UInt64 rxl_temp = 0;
                if (result == 0)
                {
                    for (i = 0; i < mappaRam.MAX_NUM_STRUCT_PROXI_PRESENTI; i++)
                        lett_prox[i] = (arr[i]);
                    // Bytes 6 and 7 are forced to zero before the eight bytes become a UInt64,
                    // whatever the copy put there, so on a little-endian machine the top two bytes
                    // of rxl_temp are 0.
                    lett_prox[6] = 0; lett_prox[7] = 0;
                    rxl_temp = BitConverter.ToUInt64(lett_prox, 0);
                    pb1.Value = 2;
                }
                else
                {
                    MessaggioErrore(result, 0);
                    pb1.Visible = false;
                    return false;
                }

                // quale is cast to byte, so only its low eight bits reach SetBit64; 0xFFFF never
                // gets here because it takes the branch above.
                rxl_temp = rxl_temp.SetBit64((byte)quale, true);
                lett_prox = BitConverter.GetBytes(rxl_temp);
                for (i = 0; i < mappaRam.MAX_NUM_STRUCT_PROXI_PRESENTI; i++)
                    arr[i] = (lett_prox[i]);
                if (PortaSeriale == 255) return false; //Se la porta non è stata selezionata impossibile eseguire operazioni
                // Writes to the same eep_lett_presenti address and length the read used,
                // completing the read-modify-write; progress ends at Maximum 3.
                result = write_d_d(arr, mappaRam.MAX_NUM_STRUCT_PROXI_PRESENTI, mappaRam.eep_lett_presenti, mappaRam.MAX_NUM_STRUCT_PROXI_PRESENTI, general.EEPROM, 0, PortaSeriale, 0);
                if (result == 0)
                {
                    pb1.Value = 3;
                    pb1.Visible = false;
                    return true;
                }
                else
                {
                    MessaggioErrore(result, 1);
                    pb1.Visible = false;
                    return false;
                }
                
            }
        }
        #endregion
        #region Lettura e scrittura PROXI
        /// <summary>
        /// Fills _ram.proxi from the panel: with quale 0xFFFF the whole table at eep_prg_proxi in
        /// one read, otherwise only record quale. Each record is MAX_NUM_DATI_PROXI bytes: the area
        /// mask (low byte, then high byte) followed by tipo/parametro pairs for rosso, giallo,
        /// verde and blu. ScriviProxi produces the same layout.
        /// </summary>
        public bool LeggiProxi(ref general.Tag_RAM_Globale _ram, int quale, ref ToolStripProgressBar pb1)
        {
            byte result = 255;
            byte[] arr;

            if (quale == 0xFFFF)
            {
                arr = new byte[mappaRam.MAX_NUM_STRUCT_PROXI];

                pb1.Visible = true; //Mostra la progressbar
                // Value starts at 1 and gains one per decoded proxi, so it ends exactly at Maximum
                // = MAX_NUM_PROXI + 1.
                pb1.Minimum = 0; pb1.Maximum = general.MAX_NUM_PROXI + 1; pb1.Value = 1;

                if (PortaSeriale == 255) return false; //Se la porta non è stata selezionata impossibile eseguire operazioni
                // A single read returns all records back to back; record i starts at offset i *
                // MAX_NUM_DATI_PROXI in arr.
                result = read_d_d(arr, mappaRam.MAX_NUM_STRUCT_PROXI, mappaRam.eep_prg_proxi, mappaRam.MAX_NUM_STRUCT_PROXI, general.EEPROM, 0, PortaSeriale, 0);
                if (result == 0)
                {
                    for (byte i = 0; i < general.MAX_NUM_PROXI; i++)
                    {
                        // The two area bytes are little-endian: 0x34 followed by 0x12 gives aree =
                        // 0x1234.
                        _ram.proxi[i].aree = (ushort)(arr[i * general.MAX_NUM_DATI_PROXI] | (arr[i * general.MAX_NUM_DATI_PROXI + 1] << 8));
                        _ram.proxi[i].mod_ins_rosso.tipo = arr[i * general.MAX_NUM_DATI_PROXI + 2];
                        _ram.proxi[i].mod_ins_rosso.parametro = arr[i * general.MAX_NUM_DATI_PROXI + 3];
                        _ram.proxi[i].mod_ins_giallo.tipo = arr[i * general.MAX_NUM_DATI_PROXI + 4];
                        _ram.proxi[i].mod_ins_giallo.parametro = arr[i * general.MAX_NUM_DATI_PROXI + 5];
                        _ram.proxi[i].mod_ins_verde.tipo = arr[i * general.MAX_NUM_DATI_PROXI + 6];
                        _ram.proxi[i].mod_ins_verde.parametro = arr[i * general.MAX_NUM_DATI_PROXI + 7];
                        _ram.proxi[i].mod_ins_blu.tipo = arr[i * general.MAX_NUM_DATI_PROXI + 8];
                        _ram.proxi[i].mod_ins_blu.parametro = arr[i * general.MAX_NUM_DATI_PROXI + 9];
                        pb1.Value = pb1.Value + 1;
                    }
                }
                else //Result dava errore
                {
                    // Decoding only runs after a zero result, so a failed read leaves every entry
                    // of _ram.proxi as it was.
                    MessaggioErrore(result, 0);
                    pb1.Visible = false;
                    return false;
                }
                pb1.Visible = false; //Nasconde la progressbar
            }
            else //Legge un solo proxi
            {
                arr = new byte[general.MAX_NUM_DATI_PROXI];  //Alloca memoria x la configurazione del proxi specificato

                pb1.Visible = true; //Mostra la progressbar
                pb1.Minimum = 0; pb1.Maximum = 2;pb1.Value = 0;

                if (PortaSeriale == 255) return false; //Se la porta non è stata selezionata impossibile eseguire operazioni
                // One record's address is the table base plus quale records: with quale 2 it is
                // eep_prg_proxi + 2 * MAX_NUM_DATI_PROXI. quale also indexes _ram.proxi directly,
                // so it must be a valid index there.
                result = read_d_d(arr, general.MAX_NUM_DATI_PROXI, mappaRam.eep_prg_proxi + (general.MAX_NUM_DATI_PROXI * quale), general.MAX_NUM_DATI_PROXI, general.EEPROM, 0, PortaSeriale, 0);
                pb1.Value = 1;
                if (result == 0)
                {
                    // Same field layout as the whole-table decode, taken from offsets 0 to 9 of
                    // the single record.
                    _ram.proxi[quale].aree = (ushort)(arr[0] | (arr[1] << 8));
                    _ram.proxi[quale].mod_ins_rosso.tipo = arr[2];
                    _ram.proxi[quale].mod_ins_rosso.parametro = arr[3];
                    _ram.proxi[quale].mod_ins_giallo.tipo = arr[4];
                    _ram.proxi[quale].mod_ins_giallo.parametro = arr[5];
                    _ram.proxi[quale].mod_ins_verde.tipo = arr[6];
                    _ram.proxi[quale].mod_ins_verde.parametro = arr[7];
                    _ram.proxi[quale].mod_ins_blu.tipo = arr[8];
                    _ram.proxi[quale].mod_ins_blu.parametro = arr[9];
                    pb1.Value = 2;
                    pb1.Visible = false;
                }
                else //Result dava errore
                {
                    MessaggioErrore(result, 0);
                    pb1.Visible = false;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Inverse of LeggiProxi. It packs _ram.proxi into the same MAX_NUM_DATI_PROXI-byte records
        /// and writes either the whole table at eep_prg_proxi (quale 0xFFFF) or the single record
        /// at its offset. _ram is only read.
        /// </summary>
        public bool ScriviProxi(ref general.Tag_RAM_Globale _ram, int quale, ref ToolStripProgressBar pb1)
        {
            byte result = 255;
            byte[] arr;
  
            if (quale == 0xFFFF) //Scrive la configurazione di tutti i proxi
            {
                arr = new byte[mappaRam.MAX_NUM_STRUCT_PROXI];

                pb1.Visible = true; //Mostra la progressbar
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 1;

                // The buffer is built completely before the port check, so with no port selected
                // the method returns false without any transfer.
                for (byte i = 0; i < general.MAX_NUM_PROXI; i++)
                {
                    // The area mask is split low byte first, matching the decode in LeggiProxi:
                    // aree 0x1234 becomes 0x34, 0x12.
                    arr[i * general.MAX_NUM_DATI_PROXI] = (byte)(_ram.proxi[i].aree & 0xFF);
                    arr[i * general.MAX_NUM_DATI_PROXI + 1] = (byte)((_ram.proxi[i].aree & 0xFF00) >> 8);
                    arr[i * general.MAX_NUM_DATI_PROXI + 2] = _ram.proxi[i].mod_ins_rosso.tipo;
                    arr[i * general.MAX_NUM_DATI_PROXI + 3] = _ram.proxi[i].mod_ins_rosso.parametro;
                    arr[i * general.MAX_NUM_DATI_PROXI + 4] = _ram.proxi[i].mod_ins_giallo.tipo;
                    arr[i * general.MAX_NUM_DATI_PROXI + 5] = _ram.proxi[i].mod_ins_giallo.parametro;
                    arr[i * general.MAX_NUM_DATI_PROXI + 6] = _ram.proxi[i].mod_ins_verde.tipo;
                    arr[i * general.MAX_NUM_DATI_PROXI + 7] = _ram.proxi[i].mod_ins_verde.parametro;
                    arr[i * general.MAX_NUM_DATI_PROXI + 8] = _ram.proxi[i].mod_ins_blu.tipo;
                    arr[i * general.MAX_NUM_DATI_PROXI + 9] = _ram.proxi[i].mod_ins_blu.parametro;
                }

                if (PortaSeriale == 255) return false;
                // The whole table goes out in one write, so the bar jumps from 1 to 2 rather than
                // stepping once per proxi.
                result = write_d_d(arr, mappaRam.MAX_NUM_STRUCT_PROXI, mappaRam.eep_prg_proxi, mappaRam.MAX_NUM_STRUCT_PROXI, general.EEPROM, 0, PortaSeriale, 0);
                pb1.Value = 2;
                if (result == 0)
                {
                    pb1.Visible = false;
                    return true;
                }
                else //Result dava errore
                {
                    MessaggioErrore(result, 1);
                    pb1.Visible = false;
                    return false;
                }
            }
            else //Scrive un solo proxi
            {
                arr = new byte[general.MAX_NUM_DATI_PROXI];  //Alloca memoria x la configurazione del proxi specificato

                pb1.Visible = true; //Mostra la progressbar
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;

                // Same ten-byte field order as the whole-table packing, written at offsets 0 to 9
                // of this record.
                arr[0] = (byte)(_ram.proxi[quale].aree & 0xFF);
                arr[1] = (byte)((_ram.proxi[quale].aree & 0xFF00) >> 8);
                arr[2] = _ram.proxi[quale].mod_ins_rosso.tipo;
                arr[3] = _ram.proxi[quale].mod_ins_rosso.parametro;
                arr[4] = _ram.proxi[quale].mod_ins_giallo.tipo;
                arr[5] = _ram.proxi[quale].mod_ins_giallo.parametro;
                arr[6] = _ram.proxi[quale].mod_ins_verde.tipo;
                arr[7] = _ram.proxi[quale].mod_ins_verde.parametro;
                arr[8] = _ram.proxi[quale].mod_ins_blu.tipo;
                arr[9] = _ram.proxi[quale].mod_ins_blu.parametro;

                pb1.Value = 1;
                if (PortaSeriale == 255) return false; //Se la porta non è stata selezionata impossibile eseguire operazioni
                // Sends only this record's MAX_NUM_DATI_PROXI bytes, at eep_prg_proxi +
                // MAX_NUM_DATI_PROXI * quale.
                result = write_d_d(arr, general.MAX_NUM_DATI_PROXI, mappaRam.eep_prg_proxi + (general.MAX_NUM_DATI_PROXI * quale), general.MAX_NUM_DATI_PROXI, general.EEPROM, 0, PortaSeriale, 0);
                pb1.Value = 2;
                if (result == 0)
                {
                    pb1.Visible = false;
                    return true;
                }
                else //Result dava errore
                {
                    MessaggioErrore(result, 1);
                    pb1.Visible = false;
                    return false;
                }
            }
        }
        #endregion Lettura e scrittura PROXI
        #region ExpanderScomparsi
        /// <summary>
        /// Reads the lost, tampered and cloned expander bitmasks into DevScomparsi, DevSabotati and
        /// DevClonati. All three reads happen before any result is examined, and all three must
        /// succeed.
        /// </summary>
        public bool LeggiExpanderScomparsi(ref general.Tag_RAM_Globale _ram, ref ToolStripProgressBar pb1)
        {
            byte result = 255, result1 = 255, result2 = 255;
            byte[] arr = new byte[mappaRam.MAX_NUM_STRUCT_EXPANDER_SCOMPARSI];
            byte[] arr1 = new byte[mappaRam.MAX_NUM_STRUCT_EXPANDER_SABOTATI];
            byte[] arr2 = new byte[mappaRam.MAX_NUM_STRUCT_EXPANDER_CLONATI];
            byte[] temp = new byte[8];
            pb1.Visible = true; //Mostra la progressbar
            pb1.Minimum = 0;
            pb1.Maximum = 2;
            pb1.Value = 1;
            if (PortaSeriale == 255) return false;
            // These three reads pass 0 as the fifth argument, where the presence and configuration
            // reads in this file pass general.EEPROM.
            result = read_d_d(arr, mappaRam.MAX_NUM_STRUCT_EXPANDER_SCOMPARSI, mappaRam.eep_exp_scomparsi, mappaRam.MAX_NUM_STRUCT_EXPANDER_SCOMPARSI, 0, 0, PortaSeriale, 0);
            result1 = read_d_d(arr1, mappaRam.MAX_NUM_STRUCT_EXPANDER_SABOTATI, mappaRam.eep_exp_sabotati, mappaRam.MAX_NUM_STRUCT_EXPANDER_SABOTATI, 0, 0, PortaSeriale, 0);
            result2 = read_d_d(arr2, mappaRam.MAX_NUM_STRUCT_EXPANDER_CLONATI, mappaRam.eep_exp_clonati, mappaRam.MAX_NUM_STRUCT_EXPANDER_CLONATI, 0, 0, PortaSeriale, 0);
            // Decoding happens only when all three reads returned 0, so after any failure none of
            // the three masks in _ram changes.
            if ((result == 0) & (result1 == 0) & (result2 == 0))
            {
                // Each array is copied into the low end of the shared eight-byte temp before
                // conversion. With fewer than eight bytes copied, the upper bytes keep temp's
                // earlier content, which is zero for the first conversion.
                for (byte i = 0; i < mappaRam.MAX_NUM_STRUCT_EXPANDER_SCOMPARSI; i++)
                    temp[i] = (arr[i]);
                _ram.DevScomparsi.Expander = BitConverter.ToUInt64(temp, 0);
                for (byte i = 0; i < mappaRam.MAX_NUM_STRUCT_EXPANDER_SABOTATI; i++)
                    temp[i] = (arr1[i]);
                _ram.DevSabotati.Expander = BitConverter.ToUInt64(temp, 0);
                for (byte i = 0; i < mappaRam.MAX_NUM_STRUCT_EXPANDER_CLONATI; i++)
                    temp[i] = (arr2[i]);
                _ram.DevClonati.Expander = BitConverter.ToUInt64(temp, 0);
                pb1.Value = 2;
            }
            else
            {
                MessaggioErrore(result, 0);
                pb1.Visible = false;
                return false;
            }
            pb1.Visible = false;
            return true;
        }
        #endregion ExpanderSomparsi
        #region  ExpanderConfigurati

        /// <summary>
        /// Reads the expander presence mask from eep_exp_presenti and stores the same value in both
        /// _ram.DevPresenti.Expander and _ram.expander.presenti. Unlike the other methods it takes
        /// no quale and uses no progress bar.
        /// </summary>
        public bool LeggiExpanderConfigurati(ref general.Tag_RAM_Globale _ram)
        {
            byte result = 255;
            byte[] arr = new byte[mappaRam.MAX_NUM_STRUCT_EXPANDER_PRESENTI];
            // temp starts as eight zero bytes, so any positions beyond the
            // MAX_NUM_STRUCT_EXPANDER_PRESENTI bytes copied below stay zero in the mask.
            byte[] temp = new byte[8];
                if (PortaSeriale == 255) return false;
                result = read_d_d(arr, mappaRam.MAX_NUM_STRUCT_EXPANDER_PRESENTI, mappaRam.eep_exp_presenti, mappaRam.MAX_NUM_STRUCT_EXPANDER_PRESENTI, general.EEPROM, 0, PortaSeriale, 0);
                if (result == 0)
                {
                    for (byte i = 0; i < mappaRam.MAX_NUM_STRUCT_EXPANDER_PRESENTI; i++)
                        temp[i] = arr[i];
                    _ram.DevPresenti.Expander = BitConverter.ToUInt64(temp, 0);
                    _ram.expander.presenti = BitConverter.ToUInt64(temp, 0);
                }
                else
                {
                    MessaggioErrore(result, 0);
                    return false;
                }
            return true;
        }
        /// <summary>
        /// Expander counterpart of ScriviConfigurazioneProxi, working on eep_exp_presenti. quale
        /// 0xFFFF writes the mask held in _ram.expander.presenti, which LeggiExpanderConfigurati
        /// fills. Any other value reads the panel's mask, sets bit quale and writes it back without
        /// touching _ram.
        /// </summary>
        public bool ScriviConfigurazioneExpander(ref general.Tag_RAM_Globale _ram, int quale, ref ToolStripProgressBar pb1)
        {
            byte result = 255;
            byte[] arr, lett_prox;
            byte i = 0;
            if (quale == 0xFFFF) //Scrive la configurazione di tutti gli Expander
            {
                pb1.Visible = true; //Mostra la progressbar
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 1;
                arr = new byte[mappaRam.MAX_NUM_STRUCT_EXPANDER_PRESENTI];
                lett_prox = new byte[8];
                lett_prox = BitConverter.GetBytes(_ram.expander.presenti);

                for (i = 0; i < mappaRam.MAX_NUM_STRUCT_PROXI_PRESENTI; i++)
                    arr[i] = (lett_prox[i]);
                if (PortaSeriale == 255) return false; //Se la porta non è stata selezionata impossibile eseguire operazioni
                result = write_d_d(arr, mappaRam.MAX_NUM_STRUCT_EXPANDER_PRESENTI, mappaRam.eep_exp_presenti, mappaRam.MAX_NUM_STRUCT_EXPANDER_PRESENTI, general.EEPROM, 0, PortaSeriale, 0);
                pb1.Value = 2;
                if (result == 0)
                {
                    pb1.Visible = false;
                    return true;
                }
                else
                {
                    MessaggioErrore(result, 1);
                    pb1.Visible = false;
                    return false;
                }

            }
            else //Aggiunge l'Expander specificato ai presenti
            {
                arr = new byte[mappaRam.MAX_NUM_STRUCT_EXPANDER_PRESENTI];

                lett_prox = new byte[8];
                pb1.Visible = true; //Mostra la progressbar
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;
                pb1.Value = 1;
                if (PortaSeriale == 255) return false; //Se la porta non è stata selezionata impossibile eseguire operazioni
                // Reads the mask held by the panel so that expanders already present there remain
                // set when this one is added.
                result = read_d_d(arr, mappaRam.MAX_NUM_STRUCT_EXPANDER_PRESENTI, mappaRam.eep_exp_presenti, mappaRam.MAX_NUM_STRUCT_EXPANDER_PRESENTI, general.EEPROM, 0, PortaSeriale, 0);

                // Filled from the panel mask. If the read fails the method returns before
                // writing.
                System.UInt64 rxl_temp = 0;
                if (result == 0)
                {
                    for (i = 0; i < mappaRam.MAX_NUM_STRUCT_PROXI_PRESENTI; i++)
                        lett_prox[i] = (arr[i]);
                    // As in the proxi version, bytes 6 and 7 are cleared before the conversion to
                    // UInt64.
                    lett_prox[6] = 0; lett_prox[7] = 0;
                    rxl_temp = BitConverter.ToUInt64(lett_prox, 0);
                }
                else
                {
                    MessaggioErrore(result, 0);
                    pb1.Visible = false;
                    return false;
                }
                // quale is cast to byte before SetBit64; the 0xFFFF case never reaches this line.
                rxl_temp = rxl_temp.SetBit64((byte)quale, true);
                lett_prox = BitConverter.GetBytes(rxl_temp);
                for (i = 0; i < mappaRam.MAX_NUM_STRUCT_PROXI_PRESENTI; i++)
                    arr[i] = (lett_prox[i]);
                if (PortaSeriale == 255) return false; //Se la porta non è stata selezionata impossibile eseguire operazioni
                // Writes the updated mask back to the address and length the read used.
                result = write_d_d(arr, mappaRam.MAX_NUM_STRUCT_EXPANDER_PRESENTI, mappaRam.eep_exp_presenti, mappaRam.MAX_NUM_STRUCT_EXPANDER_PRESENTI, general.EEPROM, 0, PortaSeriale, 0);
                pb1.Value = 2;
                if (result == 0)
                {
                    pb1.Visible = false;
                    return true;
                }
                else
                {
                    pb1.Visible = false;
                    MessaggioErrore(result, 1);
                    return false;
                }
            }
        }

        #endregion
        #region  DescrizioniAree
        
        /// <summary>
        /// Loads the 16-byte area descriptions into _ram.Descrizioni.aree. The table has no fixed
        /// start address: both paths first read a two-byte pointer at k_sw_str_aree and store it in
        /// mappaRam.descrizioni_aree. They then read either the whole MAX_NUM_DESCRIZIONI_AREE-byte
        /// table or only the 16 bytes of entry quale.
        /// </summary>
        public bool LeggiDescrizioniAree(ref general.Tag_RAM_Globale _ram, int quale, ref ToolStripProgressBar pb1)
        {
            byte result = 255;
            byte[] temp;
            byte[] d;
            if (quale == 65535)
            {
                temp = new byte[mappaRam.MAX_NUM_DESCRIZIONI_AREE];
                pb1.Visible = true; //Mostra la progressbar
                // Value starts at 1 and gains one per partition, ending at Maximum =
                // MAX_NUM_PARTIZIONI + 1.
                pb1.Minimum = 0; pb1.Maximum = general.MAX_NUM_PARTIZIONI + 1; pb1.Value = 1;
                // The do/while(false) runs once and serves as a block that break can leave. Only a
                // failed pointer read breaks out and is handled after the loop; a failed table
                // read reports and returns inside it.
                do
                {
                    d = new byte[2];
                    if (PortaSeriale == 255) return false; //Se la porta non è stata selezionata impossibile eseguire operazioni
                    result = read_d_d(d, 2, mappaRam.k_sw_str_aree, 2, 0, 0, PortaSeriale, 0); if (result != 0) break;
                    // The pointer is little-endian: d = {0x00, 0x04} gives 0x0400. It is kept in
                    // the shared mappaRam field, so later callers see the address found here.
                    mappaRam.descrizioni_aree = d[0] + (d[1] << 8);
                    if (PortaSeriale == 255) return false; //Se la porta non è stata selezionata impossibile eseguire operazioni
                    result = read_d_d(temp, mappaRam.MAX_NUM_DESCRIZIONI_AREE, mappaRam.descrizioni_aree, mappaRam.MAX_NUM_DESCRIZIONI_AREE, general.EEPROM, 0, PortaSeriale, 0);
                    if (result == 0)
                    {
                        for (byte i = 0; i < general.MAX_NUM_PARTIZIONI; i++)
                        {
                            // Entry i occupies bytes 16*i to 16*i+15 of the table; entry 2, for
                            // example, is bytes 32 to 47.
                            _ram.Descrizioni.aree[i].descrizione = MyGetString(temp, i * 16, 16);
                            pb1.Value = pb1.Value + 1;
                        }
                    }
                    else
                    {
                        MessaggioErrore(result, 0);
                        pb1.Visible = false;
                        return false;
                    }
                }while (false);
                if (result != 0)
                {
                    MessaggioErrore(result, 0);
                    pb1.Visible = false;
                    return false;
                }
                pb1.Visible = false;
            }
            else //legge una singola descrizione
            {
                temp = new byte[16];
                pb1.Visible = true; //Mostra la progressbar
                pb1.Minimum = 0; pb1.Maximum = 3; pb1.Value = 0;
                d = new byte[2];
                pb1.Value = 1;
                if (PortaSeriale == 255) return false; //Se la porta non è stata selezionata impossibile eseguire operazioni
                result = read_d_d(d, 2, mappaRam.k_sw_str_aree, 2, 0, 0, PortaSeriale, 0);
                if (result == 0)
                {
                    mappaRam.descrizioni_aree = d[0] + (d[1] << 8);
                    if (PortaSeriale == 255) return false; //Se la porta non è stata selezionata impossibile eseguire operazioni
                    // Entry quale sits 16*quale bytes past the pointer: with pointer 0x0400 and
                    // quale 3 the read starts at 0x0430.
                    result = read_d_d(temp, 16, mappaRam.descrizioni_aree + 16 * quale, 16, general.EEPROM, 0, PortaSeriale, 0);
                    pb1.Value = 2;
                    if (result == 0)
                    {
                        _ram.Descrizioni.aree[quale].descrizione = MyGetString(temp,0,16);
                        pb1.Value = 3;
                    }
                    else
                    {
                        MessaggioErrore(result, 0);
                        pb1.Visible = false;
                        return false;
                    }
                }
                else
                {
                    MessaggioErrore(result, 0);
                    pb1.Visible = false;
                    return false;
                }
                pb1.Visible = false;

            }
            return true;
        }
        /// <summary>
        /// Writes area descriptions from _ram to the panel. Each string is converted with
        /// MyGetBytes(..., 16), of which 16 bytes are used. The pointer at k_sw_str_aree is then
        /// read, and the whole table or the single 16-byte entry is written at the address it
        /// gives.
        /// </summary>
        public bool ScriviDescrizioniAree(ref general.Tag_RAM_Globale _ram, int quale, ref ToolStripProgressBar pb1)
        {
            byte result = 255;
            byte[] temp;
            byte[] temp1;
            byte i, j;
            byte[] d;
            if (quale == 65535)
            {
                temp = new byte[mappaRam.MAX_NUM_DESCRIZIONI_AREE];
                temp1 = new byte[16];
                pb1.Visible = true; //Mostra la progressbar
                pb1.Minimum = 0; pb1.Maximum = general.MAX_NUM_PARTIZIONI + 1; pb1.Value = 0;
                // The buffer is filled before any port access. Progress reaches MAX_NUM_PARTIZIONI
                // before the transfer, and the step after the write brings it to Maximum =
                // MAX_NUM_PARTIZIONI + 1.
                for (i = 0; i < general.MAX_NUM_PARTIZIONI; i++)
                {
                    temp1 = MyGetBytes(_ram.Descrizioni.aree[i].descrizione, 16);
                    // Description i is copied to offset 16 * i, the same layout
                    // LeggiDescrizioniAree splits apart.
                    for (j = 0; j < 16; j++) temp[16 * i + j] = temp1[j];
                    pb1.Value = pb1.Value + 1;
                }
                d = new byte[2];

                do
                {
                    if (PortaSeriale == 255) return false; //Se la porta non è stata selezionata impossibile eseguire operazioni
                    // A failed pointer read breaks out before the write, so no write is attempted;
                    // the check after the loop reports it.
                    result = read_d_d(d, 2, mappaRam.k_sw_str_aree, 2, 0, 0, PortaSeriale, 0); if (result != 0) break;
                    mappaRam.descrizioni_aree = d[0] + (d[1] << 8);
                    if (PortaSeriale == 255) return false; //Se la porta non è stata selezionata impossibile eseguire operazioni
                    // This write's result is not checked inside the block; the test after the loop
                    // covers both this failure and a failed pointer read.
                    result = write_d_d(temp, mappaRam.MAX_NUM_DESCRIZIONI_AREE, mappaRam.descrizioni_aree, mappaRam.MAX_NUM_DESCRIZIONI_AREE, general.EEPROM, 0, PortaSeriale, 0);
                    pb1.Value = pb1.Value + 1;
                    pb1.Visible = false;
                }while (false);
                if (result != 0)
                {
                    pb1.Visible = false;
                    MessaggioErrore(result, 1);
                    return false;
                }

            }
            else  //scrive una singola description
            {

                temp = new byte[16];
                pb1.Visible = true; //Mostra la progressbar
                pb1.Minimum = 0; pb1.Maximum = 2; pb1.Value = 0;
                temp = MyGetBytes(_ram.Descrizioni.aree[quale].descrizione, 16);
                pb1.Value = 1;
                d = new byte[2];
                if (PortaSeriale == 255) return false; //Se la porta non è stata selezionata impossibile eseguire operazioni
                result = read_d_d(d, 2, mappaRam.k_sw_str_aree, 2, 0, 0, PortaSeriale, 0);
                if (result == 0)
                {
                    mappaRam.descrizioni_aree = d[0] + (d[1] << 8);
                    if (PortaSeriale == 255) return false; //Se la porta non è stata selezionata impossibile eseguire operazioni
                    // A single entry goes to pointer + 16 * quale, the same offset
                    // LeggiDescrizioniAree reads from.
                    result = write_d_d(temp, 16, mappaRam.descrizioni_aree + 16 * quale, 16, general.EEPROM, 0, PortaSeriale, 0);
                    pb1.Value = 2;
                    pb1.Visible = false;
                    if (result != 0)
                    {
                        MessaggioErrore(result, 1);
                        return false;
                    }
                }
                else
                {
                    pb1.Visible = false;
                    MessaggioErrore(result, 1);
                    return false;
                }
            }
            return true;
        }
        #endregion DescrizioniAree
        #region DescrizioniZone
        /// <summary>
        /// Loads zone descriptions. With quale 65535 it reads the pointer at k_sw_str_zone into
        /// mappaRam.descrizioni_zone and then the whole table. The single-entry path does not read
        /// the pointer; it uses mappaRam.descrizioni_zone as it stands, so that field must already
        /// have been loaded, as the whole-table read here does.
        /// </summary>
        public bool LeggiDescrizioniZone(ref general.Tag_RAM_Globale _ram, int quale, ref ToolStripProgressBar pb1)
        {
            byte result = 255;
            byte[] temp;
            if (quale == 65535)
            {
                temp = new byte[mappaRam.MAX_NUM_DESCRIZIONI_ZONE];
                pb1.Visible = true; //Mostra la progressbar
                // Value starts at 1 and rises once per terminal to Maximum = MAX_NUM_TERMINALI +
                // 1.
                pb1.Minimum = 0; pb1.Maximum = general.MAX_NUM_TERMINALI + 1; pb1.Value = 1;
                byte[] d = new byte[2];
                do
                {
                    if (PortaSeriale == 255) return false; //Se la porta non è stata selezionata impossibile eseguire operazioni
                    result = read_d_d(d, 2, mappaRam.k_sw_str_zone, 2, 0, 0, PortaSeriale, 0);
                    if (result != 0) break;
                    // Stored in the shared field that the single-entry path of this method and
                    // both paths of ScriviDescrizioniZone read.
                    mappaRam.descrizioni_zone = d[0] + (d[1] << 8);
                    if (PortaSeriale == 255) return false; //Se la porta non è stata selezionata impossibile eseguire operazioni
                    result = read_d_d(temp, mappaRam.MAX_NUM_DESCRIZIONI_ZONE, mappaRam.descrizioni_zone, mappaRam.MAX_NUM_DESCRIZIONI_ZONE, general.EEPROM, 0, PortaSeriale, 0);
                    if (result == 0)
                    {
                        for (byte i = 0; i < general.MAX_NUM_TERMINALI; i++)
                        {
                            // Entry i is bytes 16*i to 16*i+15 of the table, one entry for each of
                            // the MAX_NUM_TERMINALI terminals.
                            _ram.Descrizioni.zone[i].descrizione = MyGetString(temp, i * 16, 16);
                            pb1.Value = pb1.Value + 1;
                        }
                    }
                    else
                    {
                        MessaggioErrore(result, 0);
                        pb1.Visible = false;
                        return false;
                    }
                } while (false);
                if (result != 0)
                {
                    MessaggioErrore(result, 0);
                    pb1.Visible = false;
                    return false;
                }
                pb1.Visible = false;
            }
            else  //legge una singola descrizione
            {
                temp = new byte[16];
                pb1.Visible = true; //Mostra la progressbar
                pb1.Minimum = 0; pb1.Maximum = 2; pb1.Value = 0;
                if (PortaSeriale == 255) return false; //Se la porta non è stata selezionata impossibile eseguire operazioni
                // The address uses the field's current value: with 0x0400 and quale 5 the read
                // starts at 0x0450.
                result = read_d_d(temp, 16, mappaRam.descrizioni_zone + 16 * quale, 16, general.EEPROM, 0, PortaSeriale, 0);
                pb1.Value = 1;
                if (result == 0)
                {
                    // _ram.Descrizioni.zone is changed only after a successful read.
                    _ram.Descrizioni.zone[quale].descrizione = MyGetString(temp, 0, 16);
                    pb1.Value = 2;
                }
                else
                {
                    MessaggioErrore(result, 0);
                    pb1.Visible = false;
                    return false;
                }
                pb1.Visible = false;
            }
            return true;
        }
        /// <summary>
        /// Writes zone descriptions at mappaRam.descrizioni_zone, either the whole table or entry
        /// quale. Neither path reads the pointer at k_sw_str_zone, so the address must already have
        /// been set, for example by LeggiDescrizioniZone with quale 65535.
        /// </summary>
        public bool ScriviDescrizioniZone(ref general.Tag_RAM_Globale _ram, int quale, ref ToolStripProgressBar pb1)
        {
            byte result = 255;
            byte[] temp;
            byte[] temp1;
            if (quale == 65535)
            {
                temp = new byte[mappaRam.MAX_NUM_DESCRIZIONI_ZONE];
                pb1.Visible = true; //Mostra la progressbar
                pb1.Minimum = 0;
                // Value goes to 1, then rises by one per terminal to MAX_NUM_TERMINALI + 1, then
                // by one more after the write to Maximum = MAX_NUM_TERMINALI + 2.
                pb1.Maximum = general.MAX_NUM_TERMINALI + 2;
                pb1.Value = 0;
                pb1.Value = 1;
                for (byte i = 0; i < general.MAX_NUM_TERMINALI; i++)
                {
                    temp1 = MyGetBytes(_ram.Descrizioni.zone[i].descrizione, 16);
                    // Each description fills 16 bytes at offset 16 * i, the layout
                    // LeggiDescrizioniZone reads.
                    for (byte j = 0; j < 16; j++) temp[16 * i + j] = temp1[j];
                    pb1.Value = pb1.Value + 1;
                }
                do
                {
                    if (PortaSeriale == 255) return false; //Se la porta non è stata selezionata impossibile eseguire operazioni
                    // The whole table goes out in a single write; the do/while(false) block runs
                    // once and contains no break.
                    result = write_d_d(temp, mappaRam.MAX_NUM_DESCRIZIONI_ZONE, mappaRam.descrizioni_zone, mappaRam.MAX_NUM_DESCRIZIONI_ZONE, general.EEPROM, 0, PortaSeriale, 0);
                    pb1.Value = pb1.Value + 1;
                    pb1.Visible = false;
                } while (false);
                if (result != 0)
                {
                    pb1.Visible = false;
                    MessaggioErrore(result, 1);
                    return false;
                }

            }
            else  //scrive una singola description
            {

                temp = new byte[16];
                pb1.Visible = true; //Mostra la progressbar
                pb1.Minimum = 0; pb1.Maximum = 2; pb1.Value = 0;
                // Uses the MyGetBytes overload without a length argument; write_d_d below is told
                // to send 16 bytes of the result.
                temp = MyGetBytes(_ram.Descrizioni.zone[quale].descrizione);
                pb1.Value = 1;
                if (PortaSeriale == 255) return false; //Se la porta non è stata selezionata impossibile eseguire operazioni
                // Writes 16 bytes at the zone table base plus 16 * quale.
                result = write_d_d(temp, 16, mappaRam.descrizioni_zone + 16 * quale, 16, general.EEPROM, 0, PortaSeriale, 0);
                pb1.Value = 2;
                pb1.Visible = false;
                if (result != 0)
                {
                    pb1.Visible = false;
                    MessaggioErrore(result, 1);
                    return false;
                }
            }
            return true;
        }
        #endregion DescrizioniZone
        #region DescrizioniCodici
        /// <summary>
        /// Loads code descriptions the same way LeggiDescrizioniAree loads areas, through the
        /// two-byte pointer at k_sw_str_codici, which is stored in mappaRam.descrizioni_codici.
        /// Both paths read the pointer before reading the descriptions.
        /// </summary>
        public bool LeggiDescrizioniCodici(ref general.Tag_RAM_Globale _ram, int quale, ref ToolStripProgressBar pb1)
        {
            byte result = 255;
            byte[] temp;
            byte[] d;
            if (quale == 0xFFFF)
            {
                temp = new byte[mappaRam.MAX_NUM_DESCRIZIONI_CODICI];
                pb1.Visible = true; //Mostra la progressbar
                pb1.Minimum = 0;
                // Here Value starts at 0 and gains one per code, so it ends at Maximum =
                // MAX_NUM_CODICI.
                pb1.Maximum = general.MAX_NUM_CODICI;
                pb1.Value = 0;
                d = new byte[2];

                do
                {
                    if (PortaSeriale == 255) return false; //Se la porta non è stata selezionata impossibile eseguire operazioni
                    result = read_d_d(d, 2, mappaRam.k_sw_str_codici, 2, 0, 0, PortaSeriale, 0);
                    // A failed pointer read leaves the block without reading any description and
                    // is reported after it.
                    if (result != 0) break;
                    // Little-endian pointer: d = {0x10, 0x02} gives 0x0210.
                    mappaRam.descrizioni_codici = d[0] + (d[1] << 8);
                    if (PortaSeriale == 255) return false; //Se la porta non è stata selezionata impossibile eseguire operazioni
                    result = read_d_d(temp, mappaRam.MAX_NUM_DESCRIZIONI_CODICI, mappaRam.descrizioni_codici, mappaRam.MAX_NUM_DESCRIZIONI_CODICI, general.EEPROM, 0, PortaSeriale, 0);
                    if (result == 0)
                    {
                        for (byte i = 0; i < general.MAX_NUM_CODICI; i++)
                        {
                            // Entry i is the 16 bytes starting at offset 16 * i; MyGetString
                            // receives the buffer, that offset and the length 16.
                            _ram.Descrizioni.codici[i].descrizione = MyGetString(temp, i * 16, 16);
                            pb1.Value = pb1.Value + 1;
                        }
                    }
                    else
                    {
                        MessaggioErrore(result, 0);
                        pb1.Visible = false;
                        return false;
                    }
                } while (false);
                if (result != 0)
                {
                    MessaggioErrore(result, 0);
                    pb1.Visible = false;
                    return false;
                }
                pb1.Visible = false;
            }
            else  //legge una singola descrizione
            {
                temp = new byte[16];
                d = new byte[2];
                pb1.Visible = true; //Mostra la progressbar
                pb1.Minimum = 0; pb1.Maximum = 2; pb1.Value = 0;

                if (PortaSeriale == 255) return false; //Se la porta non è stata selezionata impossibile eseguire operazioni
                result = read_d_d(d, 2, mappaRam.k_sw_str_codici, 2, 0, 0, PortaSeriale, 0);
                if (result == 0)
                {
                    mappaRam.descrizioni_codici = d[0] + (d[1] << 8);
                    if (PortaSeriale == 255) return false; //Se la porta non è stata selezionata impossibile eseguire operazioni
                    // Entry quale starts 16 * quale bytes after the pointer just read: with 0x0210
                    // and quale 1 that is 0x0220.
                    result = read_d_d(temp, 16, mappaRam.descrizioni_codici + 16 * quale, 16, general.EEPROM, 0, PortaSeriale, 0);
                    pb1.Value = 1;
                    if (result == 0)
                    {
                        // The description in _ram changes only when both the pointer read and this
                        // read returned 0.
                        _ram.Descrizioni.codici[quale].descrizione = MyGetString(temp,0,16);
                        pb1.Value = 2;
                    }
                    else
                    {
                        MessaggioErrore(result, 0);
                        pb1.Visible = false;
                        return false;
                    }
                }
                else
                {
                    MessaggioErrore(result, 0);
                    pb1.Visible = false;
                    return false;
                }
                pb1.Visible = false;
            }
            return true;
        }
        #endregion DescrizioniCodici
    }
}
