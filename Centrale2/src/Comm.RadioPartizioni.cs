/*
 * Reads and writes a control panel's configuration over the serial link as raw byte blocks, and
 * converts between those blocks and the fields of general.Tag_RAM_Globale. The blocks cover the
 * radio interface and wireless expanders, wireless programming data, partitions, arming modes,
 * macros and the clock. Each method packs or unpacks a byte buffer and moves it with read_d_d or
 * write_d_d. A status of 0 from these calls means success; any other value goes to MessaggioErrore
 * and the method returns false. Most methods take quale == 0xFFFF to mean every entry in one block
 * transfer, and any other value to mean that single entry.
 */
using System;
using System.Text;
using System.IO.Ports;
using System.Windows;
using System.Windows.Forms;
using myLib;

namespace Centrale2
{
    partial class Comm
    {
        /// <summary>
        /// Finds the radio interface and reads its identity. The first read gets the interface's
        /// address from the panel. If one is present, a second read addressed to that interface
        /// fills RadioType and RadioRelease. Returns true once the address is found, whatever the
        /// second read returns, and hides the progress bar on every path.
        /// </summary>
        public bool FindRadioInterface(ref general.Tag_RAM_Globale _ram, ref System.Windows.Forms.ToolStripProgressBar pb1)
        {
            byte lepData = 0xff;
            byte[] wDati = new byte[40];
            // legge indirizzo seriale
            lepData = read_d_d(wDati, 1, mappaRam.lettore_wls_sw, 1, 0, 0, PortaSeriale, 0);
            // A zero status from read_d_d is the only success value; every other value skips to
            // the false return at the end.
            if (lepData == 0)
            {
                // A byte of 0xFF here means no interface address was found, so Radiointerface is
                // left unchanged and the method returns false.
                if (wDati[0] != 0xFF)
                {
                    _ram.Radiointerface = Convert.ToByte(wDati[0]);
                    // The 30-byte block is read in general.PROGRAM_MODE from the device at the
                    // address just found, not from the panel at address 0.
                    lepData = read_d_d(wDati, 30, mappaRam.d_frame_disp_addr, 30, general.PROGRAM_MODE, _ram.Radiointerface, PortaSeriale, 0);
                    if (lepData == 0)
                    {
                        _ram.RadioType = "";
                        // RadioType is reset to empty first so that repeated calls don't append to
                        // the old text; bytes 6 through 25 become its 20 characters, one char per
                        // byte.
                        for (int i = 0; i < 20; i++) _ram.RadioType += Convert.ToChar(wDati[i + 6]);
                        // Byte 28 holds the release times ten: a value of 23 gives "2.3", and 105
                        // gives "10.5".
                        _ram.RadioRelease = (wDati[28] / 10).ToString() + '.' + (wDati[28] % 10).ToString();
                        pb1.Visible = false; 
                        return true;
                    }
                    else
                    {
                        // When the identity read fails, the interface still counts as found;
                        // RadioType and RadioRelease keep whatever values they had before.
                        pb1.Visible = false;
                        return true;
                    }
                }
            }
            // Reached when the address read fails or returns 0xFF.
            pb1.Visible = false;
            return false;
        }
        /// <summary>
        /// Writes the wireless expander enable mask to the radio interface's EEPROM. With quale ==
        /// 0xFFFF it writes the whole _ram.exp_wireless.abilitati mask, so bits cleared in _ram are
        /// cleared on the device too. With any other quale it reads the stored mask, marks bit
        /// quale and writes the mask back, which can only add an expander.
        /// </summary>
        public bool ScriviRadioExpander(ref general.Tag_RAM_Globale _ram, int quale)
        {
            byte lepData = 0xff;
            byte[] wDati = new byte[8];

            // in questo caso ho selezionato tutti gli espansori
            if (quale == 0xFFFF)
            {
                // BitConverter.GetBytes gives the 64-bit mask as 8 bytes in the machine's byte
                // order, the same order LeggiRadioExpander uses to rebuild it.
                wDati = BitConverter.GetBytes(_ram.exp_wireless.abilitati);
                lepData = write_d_d(wDati, mappaRam.MAX_NUM_EXP_WIRELESS, mappaRam.eep_exp_wireless, mappaRam.MAX_NUM_EXP_WIRELESS, general.EEPROM, Convert.ToByte(_ram.Radiointerface), PortaSeriale, 0);
                if (lepData == 0)
                {
                    return true;
                }
                else
                {
                    MessaggioErrore(lepData, 0);
                    return false;
                }
            }
            else
            {
                // The single-expander path is a read-modify-write: the device's current mask is
                // read first so that the other expanders' bits are kept.
                lepData = read_d_d(wDati, mappaRam.MAX_NUM_EXP_WIRELESS, mappaRam.eep_exp_wireless, mappaRam.MAX_NUM_EXP_WIRELESS, general.EEPROM, Convert.ToByte(_ram.Radiointerface), PortaSeriale, 0);
                if (lepData == 0)
                {
                    UInt64 abilitati = 0;
                    abilitati = BitConverter.ToUInt64(wDati, 0);
                    // Calls myLib.general.SetBit64 with true for bit quale. Convert.ToByte throws
                    // OverflowException for a quale above 255. _ram.exp_wireless.abilitati is not
                    // changed here, so call LeggiRadioExpander afterwards to refresh the local
                    // copy.
                    abilitati = myLib.general.SetBit64(abilitati, Convert.ToByte(quale), true);
                    wDati = BitConverter.GetBytes(abilitati);
                    lepData = write_d_d(wDati, mappaRam.MAX_NUM_EXP_WIRELESS, mappaRam.eep_exp_wireless, mappaRam.MAX_NUM_EXP_WIRELESS, general.EEPROM, Convert.ToByte(_ram.Radiointerface), PortaSeriale, 0);
                    if (lepData == 0) return true;
                    else
                    {
                        MessaggioErrore(lepData, 0);
                        return false;
                    }
                }
                else
                {
                    MessaggioErrore(lepData, 0);
                    return false;
                }
            }
        }
        /// <summary>
        /// Reads the wireless expander enable mask from the radio interface's EEPROM into
        /// _ram.exp_wireless.abilitati. It returns false after reporting the error if the read
        /// fails, and true otherwise.
        /// </summary>
        public bool LeggiRadioExpander(ref general.Tag_RAM_Globale _ram)
        {
            byte lepData = 0xff;
            byte[] wDati = new byte[40];
            byte[] wDatimin = new byte[8];
            lepData = read_d_d(wDati, mappaRam.MAX_NUM_EXP_WIRELESS, mappaRam.eep_exp_wireless, mappaRam.MAX_NUM_EXP_WIRELESS, general.EEPROM, Convert.ToByte(_ram.Radiointerface), PortaSeriale, 0);
            if (lepData == 0)
            {
                // Only the first MAX_NUM_STRUCT_EXPANDER_PRESENTI bytes are copied into the 8-byte
                // buffer; any remaining bytes stay zero, so the bits they would hold read as
                // disabled.
                for (byte k = 0; k < mappaRam.MAX_NUM_STRUCT_EXPANDER_PRESENTI; k++)
                    wDatimin[k] = wDati[k];
                // BitConverter.ToUInt64 needs 8 bytes and uses the machine's byte order; on a
                // little-endian machine byte 0 holds the bits for expanders 0 to 7.
                _ram.exp_wireless.abilitati = BitConverter.ToUInt64(wDatimin, 0);
            }
            else
            {
                MessaggioErrore(lepData, 0);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Does the same as LeggiRadioExpander, and also hides the progress bar on both the success
        /// and the failure path.
        /// </summary>
        public bool FindRadioExpander(ref general.Tag_RAM_Globale _ram, ref System.Windows.Forms.ToolStripProgressBar pb1)
        {
            byte lepData = 0xff;
            byte[] wDati = new byte[40];
            byte[] wDatimin = new byte[8];
            lepData = read_d_d(wDati, mappaRam.MAX_NUM_EXP_WIRELESS, mappaRam.eep_exp_wireless, mappaRam.MAX_NUM_EXP_WIRELESS, general.EEPROM, Convert.ToByte(_ram.Radiointerface), PortaSeriale, 0);
            if (lepData == 0)
            {
                for(byte k=0; k< mappaRam.MAX_NUM_STRUCT_EXPANDER_PRESENTI; k++)
                    wDatimin[k]=wDati[k];
                _ram.exp_wireless.abilitati = BitConverter.ToUInt64(wDatimin, 0);
            }
            else
            {
                MessaggioErrore(lepData,0);
                pb1.Visible = false;
                return false;
            }
            pb1.Visible = false;
            return true;
        }
        /// <summary>
        /// Reads the wireless programming data from the panel EEPROM into _ram.wls_pgm_data. Each
        /// terminal stores two bytes, sensitivity then type_amp. With quale == 0xFFFF the whole
        /// table is read in one block; any other value reads just that terminal's pair.
        /// </summary>
        public bool ReadWlsPgmData(ref general.Tag_RAM_Globale _ram, int quale, ref System.Windows.Forms.ToolStripProgressBar pb1)
        {
            byte lepData = 0xff;
            byte[] wDati;

            if (quale == 0xFFFF)
            {
                wDati = new byte[mappaRam.MAX_NUM_WLS_PGM_DATA];
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = mappaRam.MAX_NUM_WLS_PGM_DATA;
                pb1.Value = 0;
                // A PortaSeriale of 0xFF means no port is open; the method returns false without
                // any transfer.
                if (PortaSeriale == 0xFF) return false;
                // This read goes to device 0 rather than to _ram.Radiointerface, unlike the
                // expander calls.
                lepData = read_d_d(wDati, mappaRam.MAX_NUM_WLS_PGM_DATA, mappaRam.eep_wls_pgm_data, mappaRam.MAX_NUM_WLS_PGM_DATA, general.EEPROM, 0, PortaSeriale, 0);
                if (lepData == 0)
                {
                    // Terminal k takes bytes 2k and 2k+1 of the block: terminal 4, for example,
                    // reads sensitivity from byte 8 and type_amp from byte 9.
                    for (byte k = 0; k < general.MAX_NUM_TERMINALI_LOGICI; k++)
                    {
                        _ram.wls_pgm_data[k].sensitivity = wDati[k * 2];
                        _ram.wls_pgm_data[k].type_amp = wDati[k * 2 + 1];
                        pb1.Value += 1;
                    }
                }
                else
                {
                    MessaggioErrore(lepData, 0);
                    pb1.Visible = false;
                    return false;
                }
                pb1.Visible = false;

            }
            else
            {
                // The buffer has the full table size, but only its first two bytes are filled and
                // used.
                wDati = new byte[mappaRam.MAX_NUM_WLS_PGM_DATA];
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;
                if (PortaSeriale == 0xFF) return false;
                // One terminal's pair is read at eep_wls_pgm_data + 2 * quale, the same offset
                // the write below uses.
                lepData = read_d_d(wDati, 2, mappaRam.eep_wls_pgm_data + (2 * quale), 2, general.EEPROM, 0, PortaSeriale, 0);
                pb1.Value = 1;
                if (lepData == 0)
                {
                    // Only entry quale of _ram.wls_pgm_data changes; the other terminals keep
                    // their values.
                    _ram.wls_pgm_data[quale].sensitivity = wDati[0];
                    _ram.wls_pgm_data[quale].type_amp = wDati[1];
                    pb1.Value = 2;
                }
                else
                {
                    MessaggioErrore(lepData, 0);
                    pb1.Visible = false;
                    return false;
                }
                pb1.Visible = false;
            }
            return true;
        }
        /// <summary>
        /// Writes _ram.wls_pgm_data back to the panel EEPROM, using the same two-bytes-per-terminal
        /// layout that ReadWlsPgmData reads. With quale == 0xFFFF the whole table is packed and
        /// written at once; otherwise only one terminal's pair is written.
        /// </summary>
        public bool ScriviWlsPgmData(ref general.Tag_RAM_Globale _ram, int quale, ref System.Windows.Forms.ToolStripProgressBar pb1)
        {
            byte lepData = 0xff;
            byte[] wDati;
            if (quale == 0xFFFF)
            {
                wDati = new byte[mappaRam.MAX_NUM_WLS_PGM_DATA];
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;
                // Packs sensitivity at byte 2k and type_amp at byte 2k+1, the mirror of the
                // unpacking in ReadWlsPgmData.
                for (byte k = 0; k < general.MAX_NUM_TERMINALI_LOGICI; k++)
                {
                    wDati[k * 2] = _ram.wls_pgm_data[k].sensitivity;
                    wDati[k * 2 + 1] = _ram.wls_pgm_data[k].type_amp;
                }
                pb1.Value = 1;
                if (PortaSeriale == 0xFF) return false;
                // All the write paths hide the progress bar before they check the status, so it is
                // hidden whether the write succeeds or fails.
                lepData = write_d_d(wDati, mappaRam.MAX_NUM_WLS_PGM_DATA, mappaRam.eep_wls_pgm_data, mappaRam.MAX_NUM_WLS_PGM_DATA, general.EEPROM, 0, PortaSeriale, 0);
                pb1.Value = 2;
                pb1.Visible = false;
                if (lepData == 0)
                {
                    return true;
                }
                else
                {
                    // Write failures pass 1 as the second argument to MessaggioErrore, where the
                    // read failures in this file pass 0.
                    MessaggioErrore(lepData, 1);
                    return false;
                }
            }
            else
            {
                wDati = new byte[2];
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;
                wDati[0] = _ram.wls_pgm_data[quale].sensitivity;
                wDati[1] = _ram.wls_pgm_data[quale].type_amp;
                pb1.Value = 1;
                if (PortaSeriale == 0xFF) return false;
                // The pair goes to eep_wls_pgm_data + 2 * quale; for quale 7, that is 14 bytes
                // past the start of the table.
                lepData = write_d_d(wDati, 2, mappaRam.eep_wls_pgm_data + (2 * quale), 2, general.EEPROM, 0, PortaSeriale, 0);
                pb1.Value = 2;
                pb1.Visible = false;
                if (lepData == 0)
                {
                    return true;
                }
                else
                {
                    MessaggioErrore(lepData, 1);
                    return false;
                }
            }
        }
        /// <summary>
        /// Sends a 5-byte command through general.PROXY to the radio interface's arruolasensori
        /// location. Byte 0 is 0xFF, byte 1 is the physical index, bytes 2 and 3 stay zero, and
        /// byte 4 is the command byte.
        /// </summary>
        public bool AnnullaArruolaSensore(ref general.Tag_RAM_Globale _ram, int indicelogico, int indicefisco)
        {
            byte lepData = 0xff;
            byte[] wDati = new byte[40];

            // 0xFF sits where ArruolaSensore puts the sensor type; otherwise the frame matches
            // ArruolaSensore.
            wDati[0] = 0xff;
            wDati[1] = Convert.ToByte(indicefisco);
            // 0x2A is the same command byte that ArruolaSensore sends; RimuoviSensore sends 0x2B
            // to the same location.
            wDati[4] = 0x2A;
            lepData = write_d_d(wDati, 5, mappaRam.arruolasensori, 5, general.PROXY, _ram.Radiointerface, PortaSeriale, 0);
            if (lepData == 0) { return true; }
            else
            {
                MessaggioErrore(lepData, 0);
                return false;
            }
        }

        /// <summary>
        /// Sends the 5-byte enrolment command through general.PROXY to the radio interface. The
        /// sensor type goes in byte 0, the physical index in byte 1, and 0x2A in byte 4; bytes 2
        /// and 3 stay zero from the new array.
        /// </summary>
        public bool ArruolaSensore(ref general.Tag_RAM_Globale _ram, int indicelogico, int indicefisco, byte type)
        {
            byte lepData = 0xff;
            byte[] wDati = new byte[40];

            wDati[0] = type;
            wDati[1] = Convert.ToByte(indicefisco);
            wDati[4] = 0x2A;
            // Returns true as soon as the write succeeds. The result of the command can then be
            // polled with VerificaArruolamento.
            lepData = write_d_d(wDati, 5, mappaRam.arruolasensori, 5, general.PROXY, _ram.Radiointerface, PortaSeriale, 0);
            if (lepData == 0) { return true; }
            else
            {
                MessaggioErrore(lepData, 0);
                return false;
            }
        }

        /// <summary>
        /// Reads the two-byte status at verificasensarruolati through the radio interface and maps
        /// it to a code. It returns 0 when byte 0 is 0xFF and byte 1 is not, and 16 when both bytes
        /// are 0xFF. It returns 0xFF after reporting a read error, and 1 in every other case.
        /// </summary>
        public byte VerificaArruolamento()
        {
            byte lepData = 0xff;
            byte[] wDati = new byte[2];
            wDati[0] = 0;
            wDati[1] = 0;
            // The interface address comes from the class-level _ram, because this method takes no
            // _ram parameter.
            lepData = read_d_d(wDati, 2, mappaRam.verificasensarruolati, 2, general.PROXY, _ram.Radiointerface, PortaSeriale, 0);
            if (lepData == 0)
            {
                if (wDati[0] == 0xff && wDati[1] != 0xff) { return 0; }
                if (wDati[0] == 0xff && wDati[1] == 0xff) { return 16; }
            }
            else
            {
                MessaggioErrore(lepData, 0);
                return 0xFF;
            }
            // Reached whenever byte 0 is not 0xFF, whatever byte 1 holds.
            return 1;
        }

        /// <summary>
        /// Sends the 0x2B command through general.PROXY to the same arruolasensori location used
        /// for enrolment. Here the physical index goes in byte 0, not byte 1, and bytes 1 to 3 stay
        /// zero.
        /// </summary>
        public bool RimuoviSensore(ref general.Tag_RAM_Globale _ram, int indicelogico, int indicefisco)
        {
            byte lepData = 0xff;
            byte[] wDati = new byte[40];

            wDati[0] = Convert.ToByte(indicefisco);
            wDati[4] = 0x2B;
            lepData = write_d_d(wDati, 5, mappaRam.arruolasensori, 5, general.PROXY, _ram.Radiointerface, PortaSeriale, 0);
            if (lepData == 0) { return true; }
            else
            {
                MessaggioErrore(lepData, 0);
                return false;
            }
        }

        /// <summary>
        /// Reads the partition settings from the panel EEPROM into _ram.Aree. Each partition is a
        /// record of MAX_NUM_DATI_PARTIZIONI bytes. Bytes 0, 1, 2 and 4 hold the exit, entry,
        /// warning and round times, and byte 5 holds the timer and the option flags. Byte 3 is not
        /// read, and tempo_and is always set to 0.
        /// </summary>
        public bool LeggiPartizioni(ref general.Tag_RAM_Globale _ram, int quale, ref System.Windows.Forms.ToolStripProgressBar pb1)
        {
            byte lepData = 0xff;
            byte[] wDati;

            if (quale == 0xFFFF)
            {
                wDati = new byte[mappaRam.MAX_NUM_STRUCT_PARTIZIONI];
                pb1.Visible = true;
                pb1.Minimum = 0;
                // The bar starts at 1 and gains one step per partition, so after the last record
                // it reaches MAX_NUM_PARTIZIONI + 1, its maximum.
                pb1.Maximum = general.MAX_NUM_PARTIZIONI + 1;
                pb1.Value = 1;
                if (PortaSeriale == 0xFF) return false;
                lepData = read_d_d(wDati, mappaRam.MAX_NUM_STRUCT_PARTIZIONI, mappaRam.eep_prg_aree, mappaRam.MAX_NUM_STRUCT_PARTIZIONI, general.EEPROM, 0, PortaSeriale, 0);
                if (lepData == 0)
                {
                    for (byte k = 0; k < general.MAX_NUM_PARTIZIONI; k++)
                    {
                        // Partition k's record starts at k * MAX_NUM_DATI_PARTIZIONI; every field
                        // below adds its own byte offset to that start.
                        _ram.Aree[k].tempo_uscita = wDati[k * general.MAX_NUM_DATI_PARTIZIONI];
                        _ram.Aree[k].tempo_ingresso = wDati[k * general.MAX_NUM_DATI_PARTIZIONI + 1];
                        _ram.Aree[k].tempo_preavviso = wDati[k * general.MAX_NUM_DATI_PARTIZIONI + 2];
                        // Byte 3 of the record is skipped, and tempo_and is always 0 after a read.
                        _ram.Aree[k].tempo_and = 0;
                        _ram.Aree[k].tempo_ronda = wDati[k * general.MAX_NUM_DATI_PARTIZIONI + 4];
                        // The low four bits of byte 5 give the timer; the three flags are tested
                        // on their own bits with myLib.general.IsBitSet and stored as 0 or 1.
                        _ram.Aree[k].opzioni.timer = Convert.ToByte(wDati[k * general.MAX_NUM_DATI_PARTIZIONI + 5] & 0x0F);
                        _ram.Aree[k].opzioni.autoreset = Convert.ToByte(myLib.general.IsBitSet(wDati[k * general.MAX_NUM_DATI_PARTIZIONI + 5], general.PART_AUTORESET));
                        _ram.Aree[k].opzioni.self_arm = Convert.ToByte(myLib.general.IsBitSet(wDati[k * general.MAX_NUM_DATI_PARTIZIONI + 5], general.PART_SELF_ARM));
                        _ram.Aree[k].opzioni.reset_tel = Convert.ToByte(myLib.general.IsBitSet(wDati[k * general.MAX_NUM_DATI_PARTIZIONI + 5], general.PART_RESET_TEL));
                        pb1.Value += 1;
                    }
                }
                else
                {
                    MessaggioErrore(lepData, 0);
                    pb1.Visible = false;
                    return false;
                }
                pb1.Visible = false;
            }
            else
            {
                wDati = new byte[general.MAX_NUM_DATI_PARTIZIONI];
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 1;
                if (PortaSeriale == 0xFF) return false;
                // The record for quale starts at eep_prg_aree + MAX_NUM_DATI_PARTIZIONI * quale;
                // quale 3, for example, begins three records past the start.
                lepData = read_d_d(wDati, general.MAX_NUM_DATI_PARTIZIONI, mappaRam.eep_prg_aree + (general.MAX_NUM_DATI_PARTIZIONI * quale), general.MAX_NUM_DATI_PARTIZIONI, general.EEPROM, 0, PortaSeriale, 0);
                if (lepData == 0)
                {
                    _ram.Aree[quale].tempo_uscita = wDati[0];
                    _ram.Aree[quale].tempo_ingresso = wDati[1];
                    _ram.Aree[quale].tempo_preavviso = wDati[2];
                    _ram.Aree[quale].tempo_and = 0;
                    _ram.Aree[quale].tempo_ronda = wDati[4];
                    _ram.Aree[quale].opzioni.timer = Convert.ToByte(wDati[5] & 0x0F);
                    _ram.Aree[quale].opzioni.autoreset = Convert.ToByte(myLib.general.IsBitSet(wDati[5], general.PART_AUTORESET));
                    _ram.Aree[quale].opzioni.self_arm = Convert.ToByte(myLib.general.IsBitSet(wDati[5], general.PART_SELF_ARM));
                    _ram.Aree[quale].opzioni.reset_tel = Convert.ToByte(myLib.general.IsBitSet(wDati[5], general.PART_RESET_TEL));
                    pb1.Value = 2;
                }
                else
                {
                    MessaggioErrore(lepData, 0);
                    pb1.Visible = false;
                    return false;
                }
                pb1.Visible = false;
            }
            return true;
        }
        /// <summary>
        /// Writes _ram.Aree back in the record layout that LeggiPartizioni reads. Exit and entry
        /// times of 128 are stored as 0, and byte 3 is always written as 0. Byte 5 combines the
        /// timer value with the three option flags. With quale == 0xFFFF every partition is written
        /// in one block.
        /// </summary>
        public bool ScriviPartizioni(ref general.Tag_RAM_Globale _ram, int quale, ref System.Windows.Forms.ToolStripProgressBar pb1)
        {
            byte lepData = 0xff;
            byte[] wDati;

            if (quale == 0xFFFF)
            {
                wDati = new byte[mappaRam.MAX_NUM_STRUCT_PARTIZIONI];
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;
                for (byte k = 0; k < general.MAX_NUM_PARTIZIONI; k++)
                {
                    // A tempo_uscita of 128 is written as 0, and so is a tempo_ingresso of 128;
                    // every other value is written as it is.
                    if (_ram.Aree[k].tempo_uscita == 128) wDati[k * general.MAX_NUM_DATI_PARTIZIONI] = 0;
                    else wDati[k * general.MAX_NUM_DATI_PARTIZIONI] = _ram.Aree[k].tempo_uscita;
                    if (_ram.Aree[k].tempo_ingresso == 128) wDati[k * general.MAX_NUM_DATI_PARTIZIONI + 1] = 0;
                    else wDati[k * general.MAX_NUM_DATI_PARTIZIONI + 1] = _ram.Aree[k].tempo_ingresso;
                    wDati[k * general.MAX_NUM_DATI_PARTIZIONI + 2] = _ram.Aree[k].tempo_preavviso;
                    // Byte 3 is always written as 0, which matches the read side ignoring it.
                    wDati[k * general.MAX_NUM_DATI_PARTIZIONI + 3] = 0;
                    wDati[k * general.MAX_NUM_DATI_PARTIZIONI + 4] = _ram.Aree[k].tempo_ronda;
                    wDati[k * general.MAX_NUM_DATI_PARTIZIONI + 5] = 0;
                    // The timer has to be stored before the flags: it replaces the whole of byte
                    // 5, so any flag set earlier would be lost. This also makes the zeroing just
                    // above have no effect.
                    wDati[k * general.MAX_NUM_DATI_PARTIZIONI + 5] = _ram.Aree[k].opzioni.timer;
                    // Each flag bit is set from its option value with myLib.general.SetBit,
                    // working on the byte that already holds the timer.
                    wDati[k * general.MAX_NUM_DATI_PARTIZIONI + 5] = myLib.general.SetBit(wDati[k * general.MAX_NUM_DATI_PARTIZIONI + 5], general.PART_AUTORESET, Convert.ToBoolean(_ram.Aree[k].opzioni.autoreset));
                    wDati[k * general.MAX_NUM_DATI_PARTIZIONI + 5] = myLib.general.SetBit(wDati[k * general.MAX_NUM_DATI_PARTIZIONI + 5], general.PART_SELF_ARM, Convert.ToBoolean(_ram.Aree[k].opzioni.self_arm));
                    wDati[k * general.MAX_NUM_DATI_PARTIZIONI + 5] = myLib.general.SetBit(wDati[k * general.MAX_NUM_DATI_PARTIZIONI + 5], general.PART_RESET_TEL, Convert.ToBoolean(_ram.Aree[k].opzioni.reset_tel));
                }
                pb1.Value = 1;

                if (PortaSeriale == 0xFF) return false;
                lepData = write_d_d(wDati, mappaRam.MAX_NUM_STRUCT_PARTIZIONI, mappaRam.eep_prg_aree, mappaRam.MAX_NUM_STRUCT_PARTIZIONI, general.EEPROM, 0, PortaSeriale, 0);
                pb1.Value = 2;
                pb1.Visible = false;
                if (lepData == 0)
                {
                    return true;
                }
                else
                {
                    MessaggioErrore(lepData, 1);
                    return false;
                }
            }
            else
            {
                wDati = new byte[general.MAX_NUM_DATI_PARTIZIONI];
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;
                if (_ram.Aree[quale].tempo_uscita == 128) wDati[0] = 0;
                else wDati[0] = _ram.Aree[quale].tempo_uscita;
                if (_ram.Aree[quale].tempo_ingresso == 128) wDati[1] = 0;
                else wDati[1] = _ram.Aree[quale].tempo_ingresso;
                wDati[2] = _ram.Aree[quale].tempo_preavviso;
                // Byte 3 is never assigned on this path and stays 0 from the new array.
                wDati[4] = _ram.Aree[quale].tempo_ronda;
                wDati[5] = 0;
                wDati[5] = _ram.Aree[quale].opzioni.timer;
                wDati[5] = myLib.general.SetBit(wDati[5], general.PART_AUTORESET, Convert.ToBoolean(_ram.Aree[quale].opzioni.autoreset));
                wDati[5] = myLib.general.SetBit(wDati[5], general.PART_SELF_ARM, Convert.ToBoolean(_ram.Aree[quale].opzioni.self_arm));
                wDati[5] = myLib.general.SetBit(wDati[5], general.PART_RESET_TEL, Convert.ToBoolean(_ram.Aree[quale].opzioni.reset_tel));
                pb1.Value = 1;

                if (PortaSeriale == 0xFF) return false;
                lepData = write_d_d(wDati, general.MAX_NUM_DATI_PARTIZIONI, mappaRam.eep_prg_aree + (general.MAX_NUM_DATI_PARTIZIONI * quale), general.MAX_NUM_DATI_PARTIZIONI, general.EEPROM, 0, PortaSeriale, 0);
                pb1.Value = 2;
                pb1.Visible = false;
                if (lepData == 0)
                {
                    return true;
                }
                else
                {
                    MessaggioErrore(lepData, 1);
                    return false;
                }
            }
        }

        /// <summary>
        /// Reads the arming modes from the panel EEPROM into _ram.ModoIns. Each mode is a record of
        /// MAX_NUM_DATI_MODI_INS bytes. The first (MAX_NUM_PARTIZIONI / 2) + 1 bytes fill modo, the
        /// second-to-last byte is icona and the last byte is uscita.
        /// </summary>
        public bool LeggiModiInserimento(ref general.Tag_RAM_Globale _ram, int quale, ref System.Windows.Forms.ToolStripProgressBar pb1)
        {
            byte lepData = 0xff;
            byte[] wDati;
            byte k, i;
            if (quale == 0xFFFF)
            {
                wDati = new byte[mappaRam.MAX_NUM_STRUCT_MODI_INS];
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = general.MAX_NUM_MODI_INS;
                pb1.Value = 0;
                if (PortaSeriale == 0xFF) return false;
                lepData = read_d_d(wDati, mappaRam.MAX_NUM_STRUCT_MODI_INS, mappaRam.eep_prg_mod_ins, mappaRam.MAX_NUM_STRUCT_MODI_INS, general.EEPROM, 0, PortaSeriale, 0);
                if (lepData == 0)
                {
                    k = 0;
                    for (; k < general.MAX_NUM_MODI_INS; k++)
                    {
                        i = 0;
                        // Copies (MAX_NUM_PARTIZIONI / 2) + 1 bytes into modo, using integer
                        // division; with 8 partitions that would be 5 bytes.
                        for (; i < (general.MAX_NUM_PARTIZIONI / 2) + 1; i++) _ram.ModoIns[k].modo[i] = wDati[k * general.MAX_NUM_DATI_MODI_INS + i];
                        // icona and uscita are counted back from the end of record k: for a record
                        // size of 8 and k = 2, icona is byte 22 and uscita is byte 23.
                        _ram.ModoIns[k].icona = wDati[((k + 1) * general.MAX_NUM_DATI_MODI_INS) - 2];
                        _ram.ModoIns[k].uscita = wDati[((k + 1) * general.MAX_NUM_DATI_MODI_INS) - 1];
                        pb1.Value += 1;
                    }
                }
                else
                {
                    MessaggioErrore(lepData, 0);
                    pb1.Visible = false;
                    return false;
                }
                pb1.Visible = false;
            }
            else
            {
                wDati = new byte[general.MAX_NUM_DATI_MODI_INS];
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;
                if (PortaSeriale == 0xFF) return false;
                // The single record is read from eep_prg_mod_ins + MAX_NUM_DATI_MODI_INS * quale,
                // so its icona and uscita are the last two bytes of the buffer.
                lepData = read_d_d(wDati, general.MAX_NUM_DATI_MODI_INS, mappaRam.eep_prg_mod_ins + (general.MAX_NUM_DATI_MODI_INS * quale), general.MAX_NUM_DATI_MODI_INS, general.EEPROM, 0, PortaSeriale, 0);
                pb1.Value = 1;
                if (lepData == 0)
                {
                    i = 0;
                    for (; i < (general.MAX_NUM_PARTIZIONI / 2) + 1; i++) _ram.ModoIns[quale].modo[i] = wDati[i];
                    _ram.ModoIns[quale].icona = wDati[general.MAX_NUM_DATI_MODI_INS - 2];
                    _ram.ModoIns[quale].uscita = wDati[general.MAX_NUM_DATI_MODI_INS - 1];
                    pb1.Value = 2;
                }
                else
                {
                    MessaggioErrore(lepData, 0);
                    pb1.Visible = false;
                    return false;
                }
                pb1.Visible = false;
            }
            return true;
        }
        /// <summary>
        /// Writes _ram.ModoIns back in the record layout that LeggiModiInserimento reads: the modo
        /// bytes first, then icona and uscita in the last two bytes. Any bytes between modo and
        /// icona stay zero from the new array. With quale == 0xFFFF all modes are packed and
        /// written in one block.
        /// </summary>
        public bool ScriviModiInserimento(ref general.Tag_RAM_Globale _ram, int quale, ref System.Windows.Forms.ToolStripProgressBar pb1)
        {
            byte lepData = 0xff;
            
            byte[] wDati;
            byte k, i;

            if (quale == 0xFFFF)
            {
                wDati = new byte[mappaRam.MAX_NUM_STRUCT_MODI_INS];
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;
                k = 0;
                for (; k < general.MAX_NUM_MODI_INS; k++)
                {
                    i = 0;
                    // Packs the same (MAX_NUM_PARTIZIONI / 2) + 1 modo bytes that the read copies,
                    // at the start of record k.
                    for (; i < (general.MAX_NUM_PARTIZIONI / 2) + 1; i++) wDati[k * general.MAX_NUM_DATI_MODI_INS + i] = _ram.ModoIns[k].modo[i];
                    wDati[((k + 1) * general.MAX_NUM_DATI_MODI_INS) - 2] = _ram.ModoIns[k].icona;
                    wDati[((k + 1) * general.MAX_NUM_DATI_MODI_INS) - 1] = Convert.ToByte(_ram.ModoIns[k].uscita);
                }
                pb1.Value = 1;
                if (PortaSeriale == 0xFF) return false;
                lepData = write_d_d(wDati, mappaRam.MAX_NUM_STRUCT_MODI_INS, mappaRam.eep_prg_mod_ins, mappaRam.MAX_NUM_STRUCT_MODI_INS, general.EEPROM, 0, PortaSeriale, 0);
                pb1.Value = 2;
                pb1.Visible = false;
                if (lepData == 0)
                {
                    return true;
                }
                else
                {
                    MessaggioErrore(lepData, 1);
                    return false;
                }
            }
            else
            {
                wDati = new byte[general.MAX_NUM_DATI_MODI_INS];
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;
                i = 0;
                for (; i < (general.MAX_NUM_PARTIZIONI / 2) + 1; i++) wDati[i] = _ram.ModoIns[quale].modo[i];
                wDati[general.MAX_NUM_DATI_MODI_INS - 2] = _ram.ModoIns[quale].icona;
                wDati[general.MAX_NUM_DATI_MODI_INS - 1] = Convert.ToByte(_ram.ModoIns[quale].uscita);
                pb1.Value = 1;
                if (PortaSeriale == 0xFF) return false;
                // The write goes to the same per-record offset the single read uses, so one mode
                // can be written without touching the others.
                lepData = write_d_d(wDati, general.MAX_NUM_DATI_MODI_INS, mappaRam.eep_prg_mod_ins + (general.MAX_NUM_DATI_MODI_INS * quale), general.MAX_NUM_DATI_MODI_INS, general.EEPROM, 0, PortaSeriale, 0);
                pb1.Value = 2;
                pb1.Visible = false;
                if (lepData == 0)
                {
                    return true;
                }
                else
                {
                    MessaggioErrore(lepData, 1);
                    return false;
                }
            }
        }
        /// <summary>
        /// Reads the macro icons from the panel EEPROM into _ram.Macro. Each macro takes one byte,
        /// so macro k is byte k of the block. With quale == 0xFFFF all of them are read; otherwise
        /// only byte eep_prg_macro + quale is read.
        /// </summary>
        public bool LeggiMacro(ref general.Tag_RAM_Globale _ram, int quale, ref System.Windows.Forms.ToolStripProgressBar pb1)
        {
            byte lepData = 0xff;
            byte[] wDati;

            if (quale == 0xFFFF)
            {
                wDati = new byte[mappaRam.MAX_NUM_STRUCT_MACRO];
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = general.MAX_NUM_MACRO;
                pb1.Value = 0;
                if (PortaSeriale == 0xFF) return false;
                lepData = read_d_d(wDati, mappaRam.MAX_NUM_STRUCT_MACRO, mappaRam.eep_prg_macro, mappaRam.MAX_NUM_STRUCT_MACRO, general.EEPROM, 0, PortaSeriale, 0);
                if (lepData == 0)
                {
                    for (byte k = 0; k < general.MAX_NUM_MACRO; k++)
                    {
                        // Only icona is filled from the block; the other fields of each macro
                        // entry keep their values.
                        _ram.Macro[k].icona = wDati[k];
                        pb1.Value += 1;
                    }
                }
                else
                {
                    MessaggioErrore(lepData, 0);
                    pb1.Visible = false;
                    return false;
                }
                pb1.Visible = false;
            }
            else
            {
                wDati = new byte[1];
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;
                if (PortaSeriale == 0xFF) return false;
                // A single macro's byte is at eep_prg_macro + quale, with no record size to
                // multiply by.
                lepData = read_d_d(wDati, 1, mappaRam.eep_prg_macro + quale, 1, general.EEPROM, 0, PortaSeriale, 0);
                pb1.Value = 1;
                if (lepData == 0)
                {
                    _ram.Macro[quale].icona = wDati[0];
                    pb1.Value = 2;
                }
                else
                {
                    MessaggioErrore(lepData, 0);
                    pb1.Visible = false;
                    return false;
                }
                pb1.Visible = false;
            }
            return true;
        }

        /// <summary>
        /// Writes the macro icons back one byte per macro, either the whole block when quale is
        /// 0xFFFF or the single byte at eep_prg_macro + quale.
        /// </summary>
        public bool ScriviMacro(ref general.Tag_RAM_Globale _ram, int quale, ref System.Windows.Forms.ToolStripProgressBar pb1)
        {
            byte lepData = 0xff;
            byte[] wDati;

            if(quale==0xFFFF)
            {
                wDati = new byte[mappaRam.MAX_NUM_STRUCT_MACRO];
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;
                // Byte k of the block takes _ram.Macro[k].icona, mirroring the read in LeggiMacro.
                for(byte k=0; k<general.MAX_NUM_MACRO; k++)
                {
                    wDati[k] = _ram.Macro[k].icona;
                }
                pb1.Value = 1;
                if (PortaSeriale == 0xFF) return false;
                lepData=write_d_d(wDati, mappaRam.MAX_NUM_STRUCT_MACRO, mappaRam.eep_prg_macro, mappaRam.MAX_NUM_STRUCT_MACRO, general.EEPROM, 0, PortaSeriale, 0);
                pb1.Value = 2;
                pb1.Visible = false;
                if (lepData == 0)
                {
                    return true;
                }
                else
                {
                    MessaggioErrore(lepData, 1);
                    return false;
                }
            }
            else
            {
                wDati = new byte[1];
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;
                wDati[0] = _ram.Macro[quale].icona;
                pb1.Value = 1;
                if (PortaSeriale == 0xFF) return false;
                lepData = write_d_d(wDati, 1, mappaRam.eep_prg_macro + quale, 1, general.EEPROM, 0, PortaSeriale, 0);
                pb1.Value = 2;
                pb1.Visible = false;
                if (lepData == 0)
                {
                    return true;
                }
                else
                {
                    MessaggioErrore(lepData, 1);
                    return false;
                }
            }
        }
        /// <summary>
        /// Reads the panel's clock as a 32-bit count of seconds and turns it into a DateTime. If
        /// the read fails, it returns _ram.Centrale.DataOra without reporting an error.
        /// </summary>
        public DateTime LeggiDataOra(ref general.Tag_RAM_Globale _ram)
        {
            UInt32 lwTime32 = 0;
            DateTime ldDataOra;
            byte lepData = 0xff;
            byte[] wDati = new byte[4];

            // Reads four bytes at time_cnt from device 0, with 0 as the fifth argument, as the
            // first read in FindRadioInterface does.
            lepData = read_d_d(wDati, 4, mappaRam.time_cnt, 4, 0, 0, PortaSeriale, 0);
            if (lepData == 0)
            {
                // The bytes are little-endian: bytes 0x10, 0x0E, 0x00, 0x00 give 0x0E10, which is
                // 3600 seconds.
                lwTime32 = ((UInt32)wDati[3] << 24) | ((UInt32)wDati[2] << 16) | ((UInt32)wDati[1] << 8) | wDati[0];
                // The count is added to the fixed epoch built here, so 3600 gives one hour past
                // it. A value as large as UInt32.MaxValue still stays within the DateTime range.
                ldDataOra = new DateTime(2000, 1, 1);
                ldDataOra = ldDataOra.AddSeconds(lwTime32);
            }
            else
            {
                // On a failed read the last known panel time is returned unchanged, so callers
                // can't tell the difference from the return value alone.
                ldDataOra = _ram.Centrale.DataOra;
            }
            return ldDataOra;
        }
    }
}
