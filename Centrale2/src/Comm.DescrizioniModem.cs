/*
 * Moves the 16-byte text labels for phone numbers, insertion modes, timers and super keys between
 * the in-memory settings structure and the panel's EEPROM. It also provides helpers for menu
 * commands, device readings and a modem link. Each label method takes an index where 65535 means
 * every item: it then packs or unpacks one contiguous block of 16-byte slots, and otherwise it
 * touches only the slot at the block base plus 16 times the index. Every label method except the
 * super-key ones first reads a two-byte little-endian pointer to the block base and caches it in a
 * mappaRam field before the EEPROM access. The device readers report through small numeric codes,
 * and the modem helpers write a buffer first and then trigger it through send_command, while
 * IsConnected polls a status frame.
 */
using System;
using System.Text;

using myLib;

namespace Centrale2
{
    partial class Comm
    {
        #region DESCRIZIONI (telefoni - modi ins - timers - superkeys)
        // -----------------

        public bool ScriviDescrizioniNumtel(ref general.Tag_RAM_Globale _ram, int quale, 
                                            ref System.Windows.Forms.ToolStripProgressBar pb1)
        {
            // Holds the status of the last transfer. 0x00 means success throughout this class, and
            // any other value is passed to MessaggioErrore.
            byte risp = 0xFF;
            
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            
            byte[] array = new byte[mappaRam.MAX_NUM_DESCRIZIONI_NUMTEL];
            byte[] canale = new byte[16];

            // 65535 selects the bulk path covering every phone label. Any other value is used
            // directly as a zero-based slot index, so callers must keep it below
            // general.MAX_NUM_TELEFONO.
            if (quale == 65535)
            {
                array = new byte[mappaRam.MAX_NUM_DESCRIZIONI_NUMTEL];
                canale = new byte[16];
                pb1.Visible = true;
                pb1.Minimum = 0;
                // One step per label plus one for the final write, so with N labels the bar ends
                // exactly at N+1.
                pb1.Maximum = general.MAX_NUM_TELEFONO + 1;
                pb1.Value = 0;
                for (Byte i = 0; i < general.MAX_NUM_TELEFONO; i++)
                {
                    // Each label becomes a 16-byte slot. Slot i occupies bytes 16*i to 16*i+15 of
                    // the block, so label 2 fills bytes 32 to 47.
                    canale = MyGetBytes(_ram.Descrizioni.telefono[i].descrizione, 16);
                    for (Byte j = 0; j < 16; j++) array[(16 * i) + j] = canale[j];
                    pb1.Value += 1;
                }
                // leggo l'indirizzo delle descrizioni
                byte[] ind = new byte[2]; // indirizzo descrizioni e # telefoni
                // A port value of 0xFF is treated as no port: the method returns false before any
                // serial transfer.
                if (PortaSeriale == 0xFF) return false;
                // Fetches the two-byte pointer to the description block, not the descriptions. It
                // must come before the write because the block base is taken from the panel on
                // every call rather than assumed.
                risp = read_d_d(ind, 2, mappaRam.k_sw_str_numtel, 2, 0, 0, PortaSeriale, 0);
                if (risp == 0x00)
                {
                    // Little-endian assembly: bytes {0x20, 0x01} give 0x20 + 0x100 = 288. Storing
                    // the result in mappaRam lets other code in the class use the latest base.
                    mappaRam.descrizioni_numtel = ind[0] + (ind[1] << 8);
                    // scrivo la descrizione
                    if (PortaSeriale == 0xFF) return false;
                    // The whole packed block goes to EEPROM in a single write starting at the base
                    // just read.
                    risp = write_d_d(array, mappaRam.MAX_NUM_DESCRIZIONI_NUMTEL,
                        mappaRam.descrizioni_numtel, mappaRam.MAX_NUM_DESCRIZIONI_NUMTEL, general.EEPROM, 0, PortaSeriale, 0);
                    pb1.Value += 1;
                    pb1.Visible = false;
                    if (risp == 0x00) return true;
                    else
                    {
                        // The second argument is 1 on every write path in this class and 0 on
                        // every read path.
                        MessaggioErrore(risp, 1);
                        return false;
                    }
                }
                else
                {
                    pb1.Visible = false;
                    MessaggioErrore(risp, 1);
                    return false;
                }
            }
            else
            {
                array = new byte[16];
                canale = new byte[16];
                // inizializzo la pb1 
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;
                // Only the chosen label is packed, and the other slots in EEPROM are left as they
                // are.
                array = MyGetBytes(_ram.Descrizioni.telefono[quale].descrizione, 16);
                pb1.Value = 1;
                // leggo l'indirizzo delle descrizioni
                byte[] ind = new byte[2]; // indirizzo descrizioni e # telefoni
                if (PortaSeriale == 0xFF) return false;
                risp = read_d_d(ind, 2, mappaRam.k_sw_str_numtel, 2, 0, 0, PortaSeriale, 0);
                if (risp == 0x00)
                {
                    mappaRam.descrizioni_numtel = ind[0] + (ind[1] << 8);
                    // scrivo la descrizione
                    if (PortaSeriale == 0xFF) return false;
                    // The slot address is the base plus 16*quale. With base 288 and quale 3, the
                    // write lands at 336 and covers bytes 336 to 351.
                    risp = write_d_d(array, 16,
                        mappaRam.descrizioni_numtel + (16 * quale), 16, general.EEPROM, 0, PortaSeriale, 0);
                    pb1.Value = 2;
                    pb1.Visible = false;
                    if (risp == 0x00) return true;
                    else
                    {
                        MessaggioErrore(risp, 1);
                        return false;
                    }
                }
                else
                {
                    pb1.Visible = false;
                    MessaggioErrore(risp, 1);
                    return false;
                }

            }
            
        }

        /// <summary>
        /// Reverse of the write methods for insertion-mode labels: reads the pointer, then the
        /// whole block or one slot, and decodes the 16-byte slots into _ram.Descrizioni.modins.
        /// Returns true only if both reads succeed, and the labels are changed only after the
        /// second read has succeeded.
        /// </summary>
        public bool LeggiDescrizioniModins(ref general.Tag_RAM_Globale _ram, int quale,
                                            ref System.Windows.Forms.ToolStripProgressBar pb1)
        {
            byte risp = 0xFF;
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            byte[] data;
            
            if (quale == 65535)
            {
                data = new byte[mappaRam.MAX_NUM_DESCRIZIONI_MOD_INS];

                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = general.MAX_NUM_MODI_INS;
                pb1.Value = 0;
                byte[] indirizzo = new byte[2]; // indirizzo descrizioni e # 
                if (PortaSeriale == 0xFF) return false;
                // The pointer is read into the first two bytes of data itself. The base must be
                // extracted before the next read reuses the same buffer and overwrites those
                // bytes.
                risp = read_d_d(data, 2, mappaRam.k_sw_str_mod_ins, 2, 0, 0, PortaSeriale, 0);
                if (risp == 0x00)
                {
                    // Same little-endian pointer assembly as the write path, and it refreshes the
                    // shared cached base.
                    mappaRam.descrizioni_mod_ins = (data[0] + (data[1] << 8));
                    if (PortaSeriale == 0xFF) return false;
                    risp = read_d_d(data, mappaRam.MAX_NUM_DESCRIZIONI_MOD_INS,
                        mappaRam.descrizioni_mod_ins, mappaRam.MAX_NUM_DESCRIZIONI_MOD_INS, general.EEPROM, 0, PortaSeriale, 0);
                    if (risp == 0x00)
                    {
                        for (Byte i = 0; i < general.MAX_NUM_MODI_INS; i++)
                        {
                            // Slot i starts at i*16, so insertion mode 1 is decoded from bytes 16
                            // to 31.
                            _ram.Descrizioni.modins[i].descrizione = MyGetString(data, i * 16, 16);
                            pb1.Value += 1;
                        }
                    }
                    else
                    {
                        MessaggioErrore(risp, 0);
                        pb1.Visible = false;
                        return false;
                    }
                }
                else
                {
                    MessaggioErrore(risp, 0);
                    pb1.Visible = false;
                    return false;
                }
                // The bulk path hides the bar here on success. The failure branches hide it
                // themselves before returning.
                pb1.Visible = false;
            }
            else
            {
                data = new byte[16];

                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;
                byte[] indirizzo = new byte[2]; // indirizzo descrizioni e # 
                if (PortaSeriale == 0xFF) return false;
                // In single mode the 16-byte buffer first receives the pointer in bytes 0 and 1,
                // and then the slot contents.
                risp = read_d_d(data, 2, mappaRam.k_sw_str_mod_ins, 2, 0, 0, PortaSeriale, 0);
                if (risp == 0x00)
                {
                    mappaRam.descrizioni_mod_ins = (data[0] + (data[1] << 8));
                    if (PortaSeriale == 0xFF) return false;
                    risp = read_d_d(data, 16,
                        mappaRam.descrizioni_mod_ins + (16 * quale), 16, general.EEPROM, 0, PortaSeriale, 0);
                    pb1.Value = 1;
                    if (risp == 0x00)
                    {
                        // The decoded slot replaces only the chosen entry, and the other labels in
                        // _ram keep their values.
                        _ram.Descrizioni.modins[quale].descrizione = MyGetString(data, 0, 16);
                        pb1.Value = 2;
                    }
                    else
                    {
                        MessaggioErrore(risp, 0);
                        pb1.Visible = false;
                        return false;
                    }
                }
                else
                {
                    MessaggioErrore(risp, 0);
                    pb1.Visible = false;
                    return false;
                }
                pb1.Visible = false;
            }

            // Reached only when the chosen path succeeded, because every failure returns false
            // earlier.
            return true;
        }
        
        /// <summary>
        /// Mirror of ScriviDescrizioniNumtel for insertion-mode labels. It shares the cached base
        /// mappaRam.descrizioni_mod_ins with LeggiDescrizioniModins and re-reads it before writing.
        /// </summary>
        public bool ScriviDescrizioniModins(ref general.Tag_RAM_Globale _ram,int quale, 
                                            ref System.Windows.Forms.ToolStripProgressBar pb1)
        {
            byte risp = 0xFF;
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            byte[] array;
            byte[] canale; 

            if ( quale==65535 )
            {
                array = new byte[mappaRam.MAX_NUM_DESCRIZIONI_MOD_INS];
                canale = new byte[16];
                pb1.Visible = true;
                pb1.Minimum = 0;
                // The extra step counts the EEPROM write after one step per packed label.
                pb1.Maximum = general.MAX_NUM_MODI_INS + 1;
                pb1.Value = 0;
                
                for (Byte i = 0; i < general.MAX_NUM_MODI_INS; i++)
                {
                    canale = MyGetBytes(_ram.Descrizioni.modins[i].descrizione, 16);
                    // Copies the 16 packed bytes of label i into bytes 16*i to 16*i+15 of the
                    // outgoing block.
                    for (Byte j = 0; j < 16; j++) array[(16 * i) + j] = canale[j];
                    pb1.Value += 1;
                }
                // leggo l'indirizzo delle descrizioni
                byte[] ind = new byte[2 ];
                if (PortaSeriale == 0xFF) return false;
                risp = read_d_d(ind, 2, mappaRam.k_sw_str_mod_ins, 2, 0, 0, PortaSeriale, 0);
                if (risp == 0x00)
                {
                    mappaRam.descrizioni_mod_ins = (ind[0] + (ind[1] << 8));

                    if (PortaSeriale == 0xFF) return false;
                    // One write covers the whole block, so all insertion-mode labels land together
                    // or the call reports failure.
                    risp = write_d_d(array, mappaRam.MAX_NUM_DESCRIZIONI_MOD_INS,
                                 mappaRam.descrizioni_mod_ins, mappaRam.MAX_NUM_DESCRIZIONI_MOD_INS, general.EEPROM, 0, PortaSeriale, 0);
                    pb1.Value += 1;
                    pb1.Visible = false;
                    if (risp == 0x00) return true;
                    else
                    {
                        MessaggioErrore(risp, 1);
                        return false;
                    }
                }
                else
                {
                    pb1.Visible = false;
                    MessaggioErrore(risp, 1);
                    return false;
                }
                
            }
            
            else
            {
                array = new byte[16];
                canale = new byte[16];
                // inizializzo la pb1 
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;
                    array = MyGetBytes(_ram.Descrizioni.modins[quale].descrizione, 16);
                    pb1.Value = 1;
                // leggo l'indirizzo delle descrizioni
                byte[] ind = new byte[2 ]; // indirizzo descrizioni e #
                if (PortaSeriale == 0xFF) return false;
                risp = read_d_d(ind, 2, mappaRam.k_sw_str_mod_ins, 2, 0, 0, PortaSeriale, 0);
                if (risp == 0x00)
                {
                    mappaRam.descrizioni_mod_ins = (ind[0] + (ind[1] << 8));
                    // scrivo la descrizione
                    if (PortaSeriale == 0xFF) return false;
                    // Writes only the chosen slot at base + 16*quale. For example, quale 2 writes
                    // 16 bytes starting 32 bytes past the base.
                    risp = write_d_d(array, 16,
                           mappaRam.descrizioni_mod_ins + (16 * quale), 16, general.EEPROM, 0, PortaSeriale, 0);
                    pb1.Value = 2;
                    pb1.Visible = false;
                    if (risp == 0x00) return true;
                    else
                    {
                        MessaggioErrore(risp, 1);
                        return false;
                    }
                }
                else
                {
                    pb1.Visible = false;
                    MessaggioErrore(risp, 1);
                    return false;
                }
               
            }
        }

        /// <summary>
        /// Reads timer labels with the same two-step pattern. Here the pointer goes into the
        /// separate indirizzo buffer, so data only ever holds description bytes.
        /// </summary>
        public bool LeggiDescrizioniTimers(ref general.Tag_RAM_Globale _ram, int quale, 
                                            ref System.Windows.Forms.ToolStripProgressBar pb1)
        {
            byte risp = 0xFF;
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            byte[] indirizzo = new byte[2];
            byte[] data; 

            if (quale == 65535)
            {
                data = new byte[mappaRam.MAX_NUM_DESCRIZIONI_TIMERS];

                pb1.Visible = true;
                pb1.Minimum = 0;
                // The maximum equals the timer count with no extra step, because the bar only
                // advances while decoding slots.
                pb1.Maximum = general.MAX_NUM_TIMERS;
                pb1.Value = 0;
                byte[] indir = new byte[2]; // indirizzo descrizioni e # 
                if (PortaSeriale == 0xFF) return false;
                risp = read_d_d(indirizzo, 2, mappaRam.k_sw_str_timers, 2, 0, 0, PortaSeriale, 0);
                if (risp == 0x00)
                {
                    // Refreshes the cached timer block base that ScriviDescrizioniTimers also
                    // rewrites.
                    mappaRam.descrizioni_timers = (indirizzo[0] + (indirizzo[1] << 8));
                    if (PortaSeriale == 0xFF) return false;
                    risp = read_d_d(data, mappaRam.MAX_NUM_DESCRIZIONI_TIMERS,
                        mappaRam.descrizioni_timers, mappaRam.MAX_NUM_DESCRIZIONI_TIMERS, general.EEPROM, 0, PortaSeriale, 0);
                    if (risp == 0x00)
                    {
                        for (Byte i = 0; i < general.MAX_NUM_TIMERS; i++)
                        {
                            // Timer i is decoded from bytes i*16 to i*16+15 of the block.
                            _ram.Descrizioni.timers[i].descrizione = MyGetString(data, i * 16, 16);
                            pb1.Value += 1;
                        }
                    }
                    else
                    {
                        MessaggioErrore(risp, 0);
                        pb1.Visible = false;
                        return false;
                    }
                }
                else
                {
                    MessaggioErrore(risp, 0);
                    pb1.Visible = false;
                    return false;
                }
                pb1.Visible = false;
            }
            else
            {
                data = new byte[16];
                
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;
                byte[] indir = new byte[2]; // indirizzo descrizioni e # 
                if (PortaSeriale == 0xFF) return false;
                risp = read_d_d(indirizzo, 2, mappaRam.k_sw_str_timers, 2, 0, 0, PortaSeriale, 0);
                if (risp == 0x00)
                {
                    mappaRam.descrizioni_timers = (indirizzo[0] + (indirizzo[1] << 8));
                    if (PortaSeriale == 0xFF) return false;
                    // Single mode reads one 16-byte slot at base + 16*quale.
                    risp = read_d_d(data, 16,
                        mappaRam.descrizioni_timers + (16 * quale), 16, general.EEPROM, 0, PortaSeriale, 0);
                    pb1.Value = 1;
                    if (risp == 0x00)
                    {
                        _ram.Descrizioni.timers[quale].descrizione = MyGetString(data, 0, 16);
                        pb1.Value = 2;
                    }
                    else
                    {
                        MessaggioErrore(risp, 0);
                        pb1.Visible = false;
                        return false;
                    }
                }
                else
                {
                    MessaggioErrore(risp, 0);
                    pb1.Visible = false;
                    return false;
                }
                pb1.Visible = false;
            }

            return true;
        }

        /// <summary>
        /// Packs timer labels into 16-byte slots and writes them at the base read from the timer
        /// pointer, either as the whole block or as one slot.
        /// </summary>
        public bool ScriviDescrizioniTimers(ref general.Tag_RAM_Globale _ram,int quale, 
                                            ref System.Windows.Forms.ToolStripProgressBar pb1)
        {
            byte risp = 0xFF;
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            byte[] array;
            byte[] canale;

            if (quale == 65535)
            {
                array = new byte[mappaRam.MAX_NUM_DESCRIZIONI_TIMERS];
                canale = new byte[16];
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = general.MAX_NUM_TIMERS + 1;
                pb1.Value = 0;
                
                    for (Byte i = 0; i < general.MAX_NUM_TIMERS; i++)
                    {
                        canale = MyGetBytes(_ram.Descrizioni.timers[i].descrizione, 16);
                        // Copies label i into its slot, so timer 0 fills bytes 0 to 15 and timer 1
                        // fills bytes 16 to 31.
                        for (Byte j = 0; j < 16; j++) array[(16 * i) + j] = canale[j];
                        pb1.Value += 1;
                    }
                 // leggo l'indirizzo delle descrizioni
                    byte[] ind = new byte[2 ]; // indirizzo descrizioni e # 
                    if (PortaSeriale == 0xFF) return false;
                    risp = read_d_d(ind, 2, mappaRam.k_sw_str_timers, 2, 0, 0, PortaSeriale, 0);
                    if (risp == 0x00)
                    {
                        mappaRam.descrizioni_timers = (ind[0] + (ind[1] << 8));
                        // scrivo la descrizione
                        if (PortaSeriale == 0xFF) return false;
                        // The block is written to EEPROM in one transfer at the freshly read base.
                        risp = write_d_d(array, mappaRam.MAX_NUM_DESCRIZIONI_TIMERS,
                              mappaRam.descrizioni_timers, mappaRam.MAX_NUM_DESCRIZIONI_TIMERS, general.EEPROM, 0, PortaSeriale, 0);
                        pb1.Value += 1;
                        pb1.Visible = false;
                        if ( risp==0x00) return true;
                        else
                        {
                            MessaggioErrore(risp, 1);
                            return false;
                        }
                    }
                    else
                    {
                        pb1.Visible = false;
                        MessaggioErrore(risp, 1);
                        return false;
                }
            }
            else
            {
                array = new byte[16];
                canale = new byte[16];
                // inizializzo la pb1 
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;
                        array = MyGetBytes(_ram.Descrizioni.timers[quale].descrizione, 16);
                        pb1.Value = 1;
               // leggo l'indirizzo delle descrizioni
                byte[] ind = new byte[2 ]; // indirizzo descrizioni e # 
                if (PortaSeriale == 0xFF) return false;
                risp = read_d_d(ind, 2, mappaRam.k_sw_str_timers, 2, 0, 0, PortaSeriale, 0);
                if (risp == 0x00)
                {
                    mappaRam.descrizioni_timers = (ind[0] + (ind[1] << 8));
                    // scrivo la descrizione
                    if (PortaSeriale == 0xFF) return false;
                    // Only the slot for quale is written, at base + 16*quale.
                    risp = write_d_d(array, 16,
                           mappaRam.descrizioni_timers + (16 * quale), 16, general.EEPROM, 0, PortaSeriale, 0);
                    pb1.Value = 2;
                    pb1.Visible = false;
                    if (risp == 0x00) return true;
                    else
                    {
                        MessaggioErrore(risp, 1);
                        return false;
                    }
                }
                else
                {
                    pb1.Visible = false;
                    MessaggioErrore(risp, 1);
                    return false;
                }
                
            }
        }

        /// <summary>
        /// No pointer read happens here: mappaRam.descrizioni_superkeys must already hold the block
        /// base, and the read goes to whatever address that field currently contains.
        /// </summary>
        public bool LeggiDescrizioniSuperkeys(ref general.Tag_RAM_Globale _ram, int quale, 
                                              ref System.Windows.Forms.ToolStripProgressBar pb1)
        {
            byte risp = 0xFF;
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            byte[] data;
            if (quale == 65535)
            {
                data = new byte[mappaRam.MAX_NUM_DESCRIZIONI_SUPERKEYS];

                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = general.MAX_NUM_SUPERTASTI;
                pb1.Value = 0;

                if (PortaSeriale == 0xFF) return false;
                // A single EEPROM read fills the buffer, and the loop below splits it into 16-byte
                // labels.
                risp = read_d_d(data, mappaRam.MAX_NUM_DESCRIZIONI_SUPERKEYS,
                    mappaRam.descrizioni_superkeys, mappaRam.MAX_NUM_DESCRIZIONI_TIMERS, general.EEPROM, 0, PortaSeriale, 0);
                if (risp == 0x00)
                {
                    for (Byte i = 0; i < general.MAX_NUM_SUPERTASTI; i++)
                    {
                        // Super key i is decoded from bytes i*16 to i*16+15.
                        _ram.Descrizioni.superkeys[i].descrizione = MyGetString(data, i * 16, 16);
                        pb1.Value += 1;
                    }
                }
                else
                {
                    MessaggioErrore(risp, 0);
                    pb1.Visible = false;
                    return false;
                }
                
                pb1.Visible = false;
            }
            else
            {
                data = new byte[16];

                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;
                
                if (PortaSeriale == 0xFF) return false;
                // Single mode reads one slot at the cached base + 16*quale, with no pointer
                // refresh first.
                risp = read_d_d(data, 16,
                    mappaRam.descrizioni_superkeys + (16 * quale), 16, general.EEPROM, 0, PortaSeriale, 0);
                pb1.Value = 1;
                if (risp == 0x00)
                {
                    _ram.Descrizioni.superkeys[quale].descrizione = MyGetString(data, 0, 16);
                    pb1.Value = 2;
                }
                else
                {
                    MessaggioErrore(risp, 0);
                    pb1.Visible = false;
                    return false;
                }
                pb1.Visible = false;
            }

            return true;
        }

        /// <summary>
        /// Writes super-key labels to the base already cached in mappaRam.descrizioni_superkeys,
        /// because no pointer read precedes the write. The bulk path uses one block write and
        /// single mode uses one 16-byte slot.
        /// </summary>
        public bool ScriviDescrizioniSuperkeys(ref general.Tag_RAM_Globale _ram, int quale, 
                                               ref System.Windows.Forms.ToolStripProgressBar pb1)
        {
            byte risp = 0xFF;
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            byte[] array;
            if (quale == 65535)
            {
                array = new byte[mappaRam.MAX_NUM_DESCRIZIONI_SUPERKEYS];
                byte[] canale = new byte[16];
                pb1.Visible = true;
                pb1.Minimum = 0;
                // One step to start, three for the labels, and one for the write. The bar
                // therefore ends at 5, its maximum.
                pb1.Maximum = 5;
                pb1.Value = 0;
                pb1.Value = 1;
                for (Byte i = 0; i < general.MAX_NUM_SUPERTASTI; i++)
                {
                    // Each label is packed into its 16-byte slot, advancing the bar by one per
                    // label after the initial step.
                    canale = MyGetBytes(_ram.Descrizioni.superkeys[i].descrizione, 16);
                    for (Byte j = 0; j < 16; j++) 
                        array[(16 * i) + j] = canale[j];
                    pb1.Value += 1;
                }
                if (PortaSeriale == 0xFF) return false;
                risp = write_d_d(array, mappaRam.MAX_NUM_DESCRIZIONI_SUPERKEYS,
                    mappaRam.descrizioni_superkeys, mappaRam.MAX_NUM_DESCRIZIONI_TIMERS, general.EEPROM, 0, PortaSeriale, 0);
                pb1.Value += 1;
                pb1.Visible = false;
                if (risp == 0x00) return true;
                else
                {
                    MessaggioErrore(risp, 1);
                    return false;
                }
            }
            else
            {
                array = new byte[16];

                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;

                // Only the chosen label is packed and written, at base + 16*quale.
                array = MyGetBytes(_ram.Descrizioni.superkeys[quale].descrizione, 16);
                pb1.Value = 1;

                if (PortaSeriale == 0xFF) return false;
                risp = write_d_d(array, 16,
                    mappaRam.descrizioni_superkeys + (16 * quale),
                    16, general.EEPROM, 0, PortaSeriale, 0);
                pb1.Value = 2;
                pb1.Visible = false;
                if (risp == 0x00) return true;
                else
                {
                    MessaggioErrore(risp, 1);
                    return false;
                }
            }
        }

        #endregion

        #region COMANDI MENU
        // ------------------
        
        // MENU GESTIONE
        // -------------
        
        public bool InviaComando(int quale)
        {
            byte risp = 0xFF;
            byte[] data = new byte[10];
            data[0] = 0x00;
            data[1] = 0x00;
            if (PortaSeriale == 0xFF) return false;
            // A command is triggered by writing two zero bytes at address quale with memory type
            // 0. Only the first two of the ten allocated bytes are sent.
            risp = write_d_d(data, 2, quale, 2, 0, 0, PortaSeriale, 0);
            if (risp == 0x00) return true;
            else
            {
                MessaggioErrore(risp, 1);
                return false;
            }
        }

        // funzioni per la comunicazione al dispositivo in base all'ordinale
        // senza range check !
        private bool isInConfigurazione(int Device, int OrdDevice)
        {
            byte risp = 0xFF;
            byte[] DevInConfig;
            // Device 0x01 tests the keyboard presence bitmap and 0x02 tests the expander one. Bit
            // OrdDevice set means configured. Any other Device, a 0xFF port or a failed read gives
            // false, which the readers below turn into code 2.
            switch (Device)
            {
                case 0x01: // wired keyboard
                    DevInConfig = new byte[mappaRam.MAX_NUM_STRUCT_TASTIERE_PRESENTI];
                    if (PortaSeriale == 0xFF) return false;
                    risp = read_d_d(DevInConfig, mappaRam.MAX_NUM_STRUCT_TASTIERE_PRESENTI,
                        mappaRam.eep_tast_presenti, mappaRam.MAX_NUM_STRUCT_TASTIERE_PRESENTI, general.EEPROM, 0, PortaSeriale, 0);
                    if (risp == 0x00)
                    {
                        // On a little-endian host the bitmap is the first two bytes: bytes {0x05,
                        // 0x00} make 5, so ordinals 0 and 2 count as configured.
                        UInt16 DevAdd = BitConverter.ToUInt16(DevInConfig, 0);
                        if (myLib.general.IsBitSet16(DevAdd, Convert.ToByte(OrdDevice))) return true;
                        else return false;
                    }
                    else return false;
                case 0x02: // Wired 32-Ter/Exp-8
                    // BitConverter.ToUInt64 takes eight bytes from offset 0, so the buffer must be
                    // at least that long. Bytes the read does not fill stay zero and add no set
                    // bits.
                    DevInConfig = new byte[mappaRam.MAX_NUM_STRUCT_EXPANDER_PRESENTI + 2];
                    if (PortaSeriale == 0xFF) return false;
                    risp = read_d_d(DevInConfig, mappaRam.MAX_NUM_STRUCT_EXPANDER_PRESENTI,
                        mappaRam.eep_exp_presenti, mappaRam.MAX_NUM_STRUCT_EXPANDER_PRESENTI, general.EEPROM, 0, PortaSeriale, 0);
                    if (risp == 0x00)
                    {
                        UInt64 DevAdd = BitConverter.ToUInt64(DevInConfig, 0);
                        if (myLib.general.IsBitSet64(DevAdd, Convert.ToByte(OrdDevice))) return true;
                        else return false;
                    }
                    else return false;
                default:
                    return false;
            }
        }

        private bool isScomparso(int Device, int OrdDevice)
        {
            byte risp = 0xFF;
            byte[] DevScomparso;
            // Same bitmap test as isInConfigurazione, applied to the disappeared-device maps and
            // read with memory type 0x00. A set bit means the device is reported as gone.
            switch (Device)
            {
                case 0x01: // wired keyboard
                    DevScomparso = new byte[mappaRam.MAX_NUM_STRUCT_TASTIERE_SCOMPARSE];
                    if (PortaSeriale == 0xFF) return false;
                    risp = read_d_d(DevScomparso, mappaRam.MAX_NUM_STRUCT_TASTIERE_SCOMPARSE,
                        mappaRam.eep_tast_scomparse, mappaRam.MAX_NUM_STRUCT_TASTIERE_SCOMPARSE, 0x00, 0, PortaSeriale, 0);
                    if (risp == 0x00)
                    {
                        UInt16 DevAdd = BitConverter.ToUInt16(DevScomparso, 0);
                        if (myLib.general.IsBitSet16(DevAdd, Convert.ToByte(OrdDevice))) return true;
                        else return false;
                    }
                    else return false;
                case 0x02: // Wired 32-Ter/Exp-8
                    DevScomparso = new byte[mappaRam.MAX_NUM_STRUCT_EXPANDER_SCOMPARSI + 2];
                    if (PortaSeriale == 0xFF) return false;
                    risp = read_d_d(DevScomparso, mappaRam.MAX_NUM_STRUCT_EXPANDER_SCOMPARSI,
                        mappaRam.eep_exp_scomparsi, mappaRam.MAX_NUM_STRUCT_EXPANDER_SCOMPARSI, 0x00, 0, PortaSeriale, 0);
                    if (risp == 0x00)
                    {
                        UInt64 DevAdd = BitConverter.ToUInt64(DevScomparso, 0);
                        if (myLib.general.IsBitSet64(DevAdd, Convert.ToByte(OrdDevice))) return true;
                        else return false;
                    }
                    else return false;
                default:
                    return false;
            }
        }

        public Byte LeggiValoreTRWireless(int IndiceFisico, int Device, int OrdDevice, int Terminale,
            ref int ValoreBattery, ref int ValoreLevel)
        {
            byte[] data = new byte[1];
            // The checks run in order: configured, then not gone, then the read, and each one is a
            // separate serial transfer. Codes are 0 ok, 2 not configured or unknown Device, 3
            // gone, 100 read failure. On any non-zero code the ref outputs keep the values passed
            // in.
            if (isInConfigurazione(Device, OrdDevice))
            {
                if (!isScomparso(Device, OrdDevice))
                {
                    // Device class EXPANDER with OrdDevice sends the read to that expander.
                    // Terminale is the byte offset into its readings.
                    byte risp = read_d_d(data, 1, mappaRam.e_valori_letti_WR_EX + Terminale, 1, general.EXPANDER, Convert.ToByte(OrdDevice), PortaSeriale, 0);
                    if (risp == 0x00)
                    {
                        // The low three bits give a level from 0 to 7. Bit 3 is kept in place, so
                        // ValoreBattery is 0 or 8, not 0 or 1. For example, 0x0D gives level 5 and
                        // battery 8.
                        ValoreLevel = Convert.ToInt32(data[0] & 0x07);
                        ValoreBattery = Convert.ToInt32(data[0] & 0x08);
                    }
                    else return 100; // generico
                }
                else return 3; // non connesso
            }
            else return 2; // terminale assente o errato

            return 0; // tutto ok
        }

        public Byte LeggiValoreSoglia(int IndiceFisico, int Device, int OrdDevice, int Terminale,
            ref double Valore)
        {
            byte[] data;
            byte risp;
            Int16 tmpVal;

            // Devices 0x00 and 0x03 read an analog slot indexed by IndiceFisico with no presence
            // checks. Devices 0x01 and 0x02 go through the configured and gone checks and index by
            // Terminale. An unknown Device returns 0 and leaves Valore unchanged.
            switch (Device)
            {
                case 0x00: // Ingresso Analogico
                case 0x03: // usb 2
                    data = new byte[2];
                    // Each analog zone takes two bytes, so IndiceFisico 4 reads at zone_analogiche
                    // + 8.
                    risp = read_d_d(data, 2, mappaRam.zone_analogiche + (2 * IndiceFisico), 2, 0x00, 0, PortaSeriale, 0);
                    if (risp == 0x00)
                    {
                        // The raw value is in signed hundredths, little-endian on such a host:
                        // bytes {0x2C, 0x09} give 2348 and Valore 23.48. A negative raw value such
                        // as -50 (-0.50) is replaced by the fixed marker below.
                        tmpVal = BitConverter.ToInt16(data, 0);
                        
                        Valore = Convert.ToDouble((double)tmpVal / 100);
                        if (Valore < 0)  // Temp < 0 => Disconnesso
                            Valore = 0x64; // Start per gestire il disco rosso di errore
                    }
                    else return 100; // generico
                    break;
                case 0x01: // wired keyboard
                    data = new byte[2];
                    if (isInConfigurazione(Device, OrdDevice))
                    {
                        if (!isScomparso(Device, OrdDevice))
                        {
                            // Device class TASTIERA with OrdDevice addresses a wired keyboard.
                            // Each terminal has 2 bytes, at offset 2*Terminale.
                            risp = read_d_d(data, 2, mappaRam.d_valori_letti + (2 * Terminale), 2, general.TASTIERA, Convert.ToByte(OrdDevice), PortaSeriale, 0);
                            if (risp == 0x00)
                            {
                                // Same hundredths conversion as the analog case, applied to the
                                // keyboard terminal's two-byte slot.
                                tmpVal = BitConverter.ToInt16(data, 0);

                                Valore = Convert.ToDouble((double)tmpVal / 100);
                                if (Valore < 0)  // Temp < 0 => Disconnesso
                                    Valore = 0x64; // Start per gestire il disco rosso di errore
                            }
                            else return 100; // generico
                        }
                        else return 3; // non connesso
                    }
                    else return 2; // terminale assente o errato
                    break;
                case 0x02: // Wired 32-Ter/Exp-8
                    data = new byte[2];
                    if (isInConfigurazione(Device, OrdDevice))
                    {
                        if (!isScomparso(Device, OrdDevice))
                        {
                            // Device class EXPANDER addresses an expander, as in the wireless read,
                            // with 2-byte slots per terminal.
                            risp = read_d_d(data, 2, mappaRam.e_valori_letti + (2 * Terminale), 2, general.EXPANDER, Convert.ToByte(OrdDevice), PortaSeriale, 0);
                            if (risp == 0x00)
                            {
                                // Same conversion for the expander terminal, with the same
                                // replacement of negative readings.
                                tmpVal = BitConverter.ToInt16(data, 0);

                                Valore = Convert.ToDouble((double)tmpVal / 100);
                                if (Valore < 0)  // Temp < 0 => Disconnesso
                                    Valore = 0x64; // Start per gestire il disco rosso di errore
                            }
                            else return 100; // generico
                        }
                        else return 3; // non connesso
                    }
                    else return 2; // terminale assente o errato
                    break;
                default:
                    break;
            }

            // Also returned for an unknown Device, which never touches Valore.
            return 0; // tutto ok
        }
        #endregion

        #region MODEM
        // -----------
        public bool LeggiRevisioneModem(ref general.Tag_RAM_Globale _ram, byte Porta)
        {
            
            System.Text.Encoding encoding = new System.Text.ASCIIEncoding(); 
            byte risp = 0xFF;
            byte[] rev = new byte[4];
            // Reads four bytes at mod_revision on the given Porta with the longer read_d parameter
            // set used by all modem calls in this class.
            risp = read_d(rev, 4, mappaRam.mod_revision, 4, 0, 0, Porta, 2, _ram.Modem.PktLen, 3, 100);
          
            if (risp == 0x00)
            {
                // ASCIIEncoding turns any byte above 0x7F into '?', so the revision is always a
                // four-character string.
                _ram.Modem.Revision = encoding.GetString(rev, 0, 4);
            }
            else
            {
                 // Failure clears the stored revision and, unlike the other readers, shows no
                 // error message.
                 _ram.Modem.Revision = "";
                return false; // generico
            }

            return true;
        }

        public bool LeggiModem(ref general.Tag_RAM_Globale _ram, byte Porta)
        {
            System.Text.Encoding encoding = new System.Text.ASCIIEncoding(); 
            byte risp1 = 0xFF;
            byte risp2 = 0xFF;
            byte risp3 = 0xFF;
            byte risp4 = 0xFF;
            byte[] n_squilli = new byte[1];
            byte[] opzioni = new byte[4];
            byte[] rev = new byte[4];
            byte[] senskill = new byte[1];
            // All four reads run in sequence even if one fails, because each call is made before
            // the test and & on bools does not short-circuit anyway.
            risp1 = read_d(n_squilli, 1, mappaRam.mod_num_squilli, 1, 0, 0, Porta, 2, _ram.Modem.PktLen, 3, 100);
            risp2 = read_d(opzioni, 4, mappaRam.mod_num_opzioni, 4, 0, 0, Porta, 2, _ram.Modem.PktLen, 3, 100); 
            risp3 = read_d(rev, 4, mappaRam.mod_revision, 4, 0, 0, Porta, 2, _ram.Modem.PktLen, 3, 100);
            risp4 = read_d(senskill, 1, mappaRam.mod_sens_squillo, 1, 0, 0, Porta, 2, _ram.Modem.PktLen, 3, 100);
            if (risp1 == 0x00 & risp2 == 0x00 & risp3 == 0x00 & risp4 == 0x00)
            {
                // _ram.Modem changes only when all four reads succeeded, so a partial read never
                // leaves a mix of old and new values.
                _ram.Modem.n_squilli = n_squilli[0];
                _ram.Modem.Opzioni = BitConverter.ToUInt32(opzioni, 0);
                _ram.Modem.Revision = encoding.GetString(rev, 0, 4);
                _ram.Modem.SensSquillo = senskill[0];
            }
            else
            {
                // Only the first read's status is passed to the message, whichever read failed.
                MessaggioErrore(risp1, 0);
                return false; // generico
            }

            return true;
        }
        
        public bool ScriviModem(ref general.Tag_RAM_Globale _ram, byte Porta)
        {
            
            byte risp1 = 0xFF;
            byte risp2 = 0xFF;
            byte risp3 = 0xFF;
            byte[] n_squilli = new byte[1];
            byte[] opzioni = new byte[4];
            byte[] senskill = new byte[1];
            // GetBytes yields host byte order. For the one-byte fields only the first byte is
            // written, which on a little-endian host is the lowest byte, so only that byte of each
            // value reaches the modem.
            n_squilli = BitConverter.GetBytes(_ram.Modem.n_squilli);
            opzioni = BitConverter.GetBytes(_ram.Modem.Opzioni);
            senskill = BitConverter.GetBytes(_ram.Modem.SensSquillo);
            // The three writes are independent: a later failure does not undo an earlier success,
            // and the result is true only if all three return 0.
            risp1 = write_d(n_squilli, 1, mappaRam.mod_num_squilli, 1, 0, 0, Porta, 2, _ram.Modem.PktLen, 3, 100);
            risp2 = write_d(opzioni, 4, mappaRam.mod_num_opzioni, 4, 0, 0, Porta, 2, _ram.Modem.PktLen, 3, 100); 
            risp3 = write_d(senskill, 1, mappaRam.mod_sens_squillo, 1, 0, 0, Porta, 2, _ram.Modem.PktLen, 3, 100);
            if (risp1 == 0x00 & risp2 == 0x00 & risp3 == 0x00)
            {
                return true;
            }
            else
            {
                MessaggioErrore(risp1, 1);
                return false; // generico
            }
        }
        
        private byte send_command(UInt16 Par1, UInt16 Par2, byte cmd, byte Address)
        {
            byte risp = 0xFF;
            byte[] scrivi_dato = new byte[6] ;

            // Every command is preceded by a 50 ms pause. The frame is six bytes with cmd at
            // offset 4 and zeros elsewhere, written to mod_dato_a on the port named by the _ram
            // field. ConnettiModem uses command 1 and both hang-up methods use 2.
            System.Threading.Thread.Sleep(50);
            scrivi_dato[0] = 0x00;
            scrivi_dato[1] = 0x00;
            scrivi_dato[2] = 0x00;
            scrivi_dato[3] = 0x00;
            scrivi_dato[4] = cmd;
            scrivi_dato[5] = 0x00;

            // The raw status is returned unreported, so each caller decides whether to show
            // MessaggioErrore.
            risp = write_d(scrivi_dato, 6, mappaRam.mod_dato_a, 6, 0, 0, ImpostaSeriale(_ram.Modem.SerialPort), 2, _ram.Modem.PktLen, 3, 100);
                
            return (risp); // ok


        }


        public bool ConnettiModem()
        {
            byte risp1 = 0xFF;
            byte risp2 = 0xFF;
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            byte[] scrivi_dato = new byte[20] ;

            // scrivo il numero in memoria
            scrivi_dato = encoding.GetBytes(_ram.Modem.NTel + " ");
            // The appended space gives GetBytes one byte past the number, which is then replaced
            // by the 0xFF terminator. For example, "0123" becomes 5 bytes ending in 0xFF, and all
            // five are written.
            scrivi_dato[_ram.Modem.NTel.Length] = 0xFF;
            risp1 = write_d(scrivi_dato, _ram.Modem.NTel.Length + 1,
                            mappaRam.mod_tel_buffer, _ram.Modem.NTel.Length + 1,
                            0, 0, ImpostaSeriale(_ram.Modem.SerialPort), 2, _ram.Modem.PktLen, 3, 100);
            if (risp1 == 0x00)
            {
                
                // Command 1 is sent only after the number has been stored successfully.
                risp2 = send_command(0, 0, 1, 0);
                if (risp2 == 0x00)
                {
                    return true;
                }
                else
                {
                    MessaggioErrore(risp2, 1);
                    return false;
                }
            }
            else
            {
                MessaggioErrore(risp1, 1);
                return false;
            }
        }

        public bool DisconnettiModem()
        {
            byte risp1 = 0xFF;
            byte risp2 = 0xFF; 
            byte[] scrivi_dato = new byte[10] ;
            // scrivo il flag di disconnessione
            if (IsConnected())
            {
                // When a link is up, one zero byte from the fresh buffer is written to
                // mod_cent_disconnect, followed by a 500 ms pause before the hang-up command. The
                // status of this write does not affect the result.
                risp1 = write_d(scrivi_dato, 1, mappaRam.mod_cent_disconnect, 1, 0, 0, ImpostaSeriale(_ram.Modem.SerialPort), 1,
                                _ram.Modem.PktLen, 3, 100);
                System.Threading.Thread.Sleep(500);
            }

            // invio il comando di stacca
            risp2 = send_command(0, 0, 2, 0);
            // The result depends only on the hang-up command, which is sent whether or not a link
            // was detected.
            if (risp2 == 0x00)
            {
                return true;
            }
            else
            {
                MessaggioErrore(risp2, 1);
                return false;
            }
        }

        public bool StaccaModem()
        {
            byte risp1 = 0xFF;
            byte[] scrivi_dato = new byte[10] ;
            // invio il comando di stacca

                risp1 = send_command(0, 0, 2, 0);
            // Hangs up with command 2 directly, without the connection test or the flag write that
            // DisconnettiModem performs.
            if (risp1 == 0x00)
            {
                return true;
            }
            else
            {
                MessaggioErrore(risp1, 1);
                return false;
            }
        }
             
        public bool IsConnected()
        {
            byte risposta = 0xFF;
            byte[] scrivi_dato = new byte[4] ;
            Int32 y = 0;

            // An empty port name returns false before any serial traffic.
            if (_ram.Modem.SerialPort == "") return false;
            risposta = read_d(scrivi_dato, 4, mappaRam.mod_status_frame, 4, 0, 0, ImpostaSeriale(_ram.Modem.SerialPort), 2, _ram.Modem.PktLen, 3, 100);
            if (risposta == 0)
            {
			    // The status frame is read as a 32-bit integer, and bit 2 (mask 4) means
			    // connected: 5 gives true, 3 gives false. A failed read also gives false, so the
			    // result cannot tell a failed read from an idle link.
			    y = System.BitConverter.ToInt32( scrivi_dato, 0 );
			    if ( (y & 4)==4 ) return true;
			    else return false;
            }
            else
            {
                return false;
            }
        }

        public byte InviaCodiceInstallatore()
        {
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            byte[] cod = new byte[6];
            byte[] val;
            val = new byte[10];
            val = encoding.GetBytes(_ram.Centrale.CodiceInstallatore);
            // Each of the first six characters becomes its digit value by subtracting 48, the
            // ASCII code of '0'. A character below '0' makes Convert.ToByte throw, and a code
            // shorter than six makes val[q] throw; both cases land in the catch and give 0xFF. For
            // example, "1234" is sent as 1, 2, 3, 4, 0xFF, 0xFF.
            for (byte q = 0; q < 6; q++)
            {
                try
                {
                    cod[q] = Convert.ToByte(val[q] - 48 );
                }
                catch
                {
                    cod[q] = 0xFF;
                }
            }
            // Returns 0 when the six-byte write succeeds and 1 otherwise, without showing a
            // message.
            if ( write_d(cod, 6, mappaRam.mod_cent_codice, 6, 0, 0,
                ImpostaSeriale(_ram.Modem.SerialPort), 1, _ram.Modem.PktLen, 3, 100 ) == 0 ) return(0);
            else return(1);
        }

        public byte SendKeyCommand(byte cmd, byte TTY)
        {
            byte[] scrivi_dato;
            byte r = 0;

            scrivi_dato = new byte[6];
            // cmd goes in the first byte and 63 in the fifth. The other four bytes are zero.
            scrivi_dato[0] = cmd;
            scrivi_dato[1] = 0;
            scrivi_dato[2] = 0;
            scrivi_dato[3] = 0;
            scrivi_dato[4] = 63;
            scrivi_dato[5] = 0;
            
            // The frame goes to fixed address 1104, with device class TASTIERA and TTY choosing
            // the target. The raw result code is returned without any message.
            r = write_d_d(scrivi_dato, 6, 1104, 6, general.TASTIERA, TTY, PortaSeriale, 0);

            return (r);
        }

        #endregion
    }
}
