/*
 * Moves 16-byte text descriptions between the _ram.Descrizioni arrays and the panel's EEPROM over
 * the serial port, with a reader and/or writer for each device family (codes, proxi, keypads,
 * expanders, keys, phone numbers). Every transfer has two stages. First a 2-byte little-endian
 * pointer is read from a fixed k_sw_str_* location and cached in the matching
 * mappaRam.descrizioni_* field. That pointer is then the EEPROM base address of the descriptions,
 * which are stored back to back at 16 bytes each. A quale of 0xFFFF moves the whole table in one
 * block; any other value moves only the record at base + 16 * quale. Each method drives the given
 * progress bar, reports a nonzero status from read_d_d or write_d_d through MessaggioErrore, and
 * returns true only when every transfer it made returned 0.
 */
using System;

namespace Centrale2
{
    internal partial class Comm
    {
        /// <summary>
        /// Writes code descriptions to EEPROM: all of them when quale is 0xFFFF, otherwise only
        /// entry quale, which must be a valid index into _ram.Descrizioni.codici. Returns false if
        /// PortaSeriale is 0xFF or if either serial transfer returns a nonzero status.
        /// </summary>
        public bool ScriviDescrizioniCodici(ref general.Tag_RAM_Globale _ram, int quale, ref System.Windows.Forms.ToolStripProgressBar pb1)
        {
            byte e;
            // Starts as 0xFF, a nonzero status, and is replaced by the result of each serial call
            // before it is tested.
            e = 0xff;

            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();

            byte[] bufRampa;
            byte[] buf = new byte[16];


            byte i, j;
            byte[] buffer;

            // 0xFFFF is the sentinel for the whole table. Because quale is an int, every other
            // value, negatives included, takes the single-record branch.
            if (quale == 0xFFFF)
            {

                // The staging buffer is indexed up to 16 * MAX_NUM_CODICI - 1, so
                // MAX_NUM_DESCRIZIONI_CODICI must be at least 16 * MAX_NUM_CODICI. The same value
                // is the byte count sent by the single write below.
                bufRampa = new byte[mappaRam.MAX_NUM_DESCRIZIONI_CODICI];
                buf = new byte[16];

                pb1.Visible = true;
                pb1.Minimum = 0;
                // One step per packed record plus one for the final EEPROM write, so on success
                // the bar ends exactly at its maximum.
                pb1.Maximum = general.MAX_NUM_CODICI + 1;
                pb1.Value = 0;
                for (i = 0; i < general.MAX_NUM_CODICI; i++)
                {
                    // MyGetBytes is asked for a 16-byte image of the string, and the copy below
                    // takes exactly 16 bytes from it. Record i goes to offset 16 * i, so record 2
                    // fills bytes 32 to 47.
                    buf = MyGetBytes(_ram.Descrizioni.codici[i].descrizione, 16);

                    for (j = 0; j < 16; j++)
                        bufRampa[16 * i + j] = buf[j];

                    pb1.Value += 1;
                }

                // scrivimi tutto!!!!
                buffer = new byte[2];
                // With no port selected the method stops before any traffic, without calling
                // MessaggioErrore and without hiding the bar.
                if (PortaSeriale == 0xFF)
                    return false;
                // Reads the 2-byte pointer stored at k_sw_str_codici. The area argument here is 0,
                // not the general.EEPROM passed for the description block itself.
                e = read_d_d(buffer, 2, mappaRam.k_sw_str_codici, 2, 0, 0, PortaSeriale, 0);
                if (e == 0)
                {
                    // Little-endian decode: bytes 0x34 then 0x12 give 0x1234. The value is cached
                    // in mappaRam, so the write below uses the address the panel reports now.
                    mappaRam.descrizioni_codici = (UInt16)(buffer[0] + (buffer[1] << 8));

                    if (PortaSeriale == 0xFF)
                        return false;
                    // The whole table goes in one write starting at the pointer. Its layout is
                    // exactly the 16 * i packing built above.
                    e = write_d_d(bufRampa, mappaRam.MAX_NUM_DESCRIZIONI_CODICI, mappaRam.descrizioni_codici, mappaRam.MAX_NUM_DESCRIZIONI_CODICI, general.EEPROM, 0, PortaSeriale, 0);
                    // Completes the last step added to Maximum for the write, whether or not the
                    // write succeeded.
                    pb1.Value += 1;
                    pb1.Visible = false;
                    if (e == 0)
                    {
                        return true;
                    }
                    else
                    {
                        // Writers pass 1 as the second MessaggioErrore argument; every reader in
                        // this file passes 0.
                        MessaggioErrore(e, 1);
                        return false;
                    }
                }
                else
                {
                    pb1.Visible = false;
                    // The pointer read failed, so no write_d_d call was made and EEPROM is
                    // untouched.
                    MessaggioErrore(e, 1);
                    return false;
                }
            }
            else
            {

                buf = new byte[16];
                pb1.Visible = true;
                pb1.Minimum = 0;
                // Two steps in this branch: one after the record is encoded, one after it is
                // written.
                pb1.Maximum = 2;
                pb1.Value = 0;

                // quale indexes the array directly, so it must lie inside _ram.Descrizioni.codici
                // or the lookup throws before any serial traffic.
                buf = MyGetBytes(_ram.Descrizioni.codici[quale].descrizione, 16);

                pb1.Value = 1;

                // scrivimi tutto!!!!
                buffer = new byte[2];
                if (PortaSeriale == 0xFF)
                    return false;
                // The pointer is fetched again on every call, even for a single record, because
                // the block address is not a constant in this code.
                e = read_d_d(buffer, 2, mappaRam.k_sw_str_codici, 2, 0, 0, PortaSeriale, 0);
                if (e == 0)
                {
                    mappaRam.descrizioni_codici = (UInt16)(buffer[0] + (buffer[1] << 8));

                    if (PortaSeriale == 0xFF)
                        return false;
                    // Writes one record at base + 16 * quale: with the pointer at 0x1234 and quale
                    // 3, the 16 bytes go to 0x1264.
                    e = write_d_d(buf, 16, mappaRam.descrizioni_codici + 16 * quale, 16, general.EEPROM, 0, PortaSeriale, 0);
                    pb1.Value = 2;
                    pb1.Visible = false;
                    if (e == 0)
                    {
                        return true;
                    }
                    else
                    {
                        MessaggioErrore(e, 1);
                        return false;
                    }
                }
                else
                {
                    pb1.Visible = false;
                    MessaggioErrore(e, 1);
                    return false;
                }
            }
        }

        /// <summary>
        /// Reads proxi descriptions from EEPROM into _ram.Descrizioni.proxi: the whole table for
        /// quale 0xFFFF, or just entry quale. The caller sees the new strings through the ref
        /// parameter. Unlike the writers, both branches fall through to one shared return true,
        /// reached only after both reads succeed.
        /// </summary>
        public bool LeggiDescrizioniProxi(ref general.Tag_RAM_Globale _ram, int quale, ref System.Windows.Forms.ToolStripProgressBar pb1)
        {
            // leggi prossimità
            byte e = 0xff;


            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();

            byte[] bufRampa;
            byte[] buf = new byte[16];


            byte i, j;
            byte[] buffer;

            // Same 0xFFFF sentinel as the writers; other values must be valid indexes into
            // _ram.Descrizioni.proxi.
            if (quale == 0xFFFF)
            {


                // Receives the entire proxi block. The decode loop reads up to offset 16 *
                // MAX_NUM_PROXI - 1, so this size must cover that.
                bufRampa = new byte[mappaRam.MAX_NUM_DESCRIZIONI_PROXI];

                pb1.Visible = true;
                pb1.Minimum = 0;
                // Only the decode loop moves the bar here, one step per record; the serial reads
                // themselves do not advance it.
                pb1.Maximum = general.MAX_NUM_PROXI;
                pb1.Value = 0;


                buffer = new byte[2];
                if (PortaSeriale == 0xFF)
                    return false;
                // The block address is read from k_sw_str_proxi at run time, so this read must
                // come before the block read.
                e = read_d_d(buffer, 2, mappaRam.k_sw_str_proxi, 2, 0, 0, PortaSeriale, 0);
                if (e == 0)
                {
                    // Little-endian pointer decode, stored in mappaRam.descrizioni_proxi. Every
                    // proxi method here overwrites this field with a fresh value before using it.
                    mappaRam.descrizioni_proxi = (UInt16)(buffer[0] + (buffer[1] << 8));


                    if (PortaSeriale == 0xFF)
                        return false;
                    // One bulk read of the whole table from the general.EEPROM area at the pointer
                    // address.
                    e = read_d_d(bufRampa, mappaRam.MAX_NUM_DESCRIZIONI_PROXI, mappaRam.descrizioni_proxi, mappaRam.MAX_NUM_DESCRIZIONI_PROXI, general.EEPROM, 0, PortaSeriale, 0);
                    if (e == 0)
                    {
                        for (i = 0; i < general.MAX_NUM_PROXI; i++)
                        {
                            // Record i is decoded from bytes 16 * i to 16 * i + 15; for example,
                            // record 4 comes from bytes 64 to 79. _ram is changed only after the
                            // whole block read has succeeded.
                            _ram.Descrizioni.proxi[i].descrizione = MyGetString(bufRampa, i * 16, 16);

                            pb1.Value += 1;
                        }
                    }
                    else
                    {
                        // The block read failed: no _ram entry has been changed yet, so the
                        // in-memory table keeps its old text.
                        MessaggioErrore(e, 0);
                        pb1.Visible = false;
                        return false;
                    }
                }
                else
                {
                    MessaggioErrore(e, 0);
                    pb1.Visible = false;
                    return false;
                }
                // The whole-table success path continues to the shared return true at the end of
                // the method.
                pb1.Visible = false;


            }
            else
            {

                buf = new byte[16];
                pb1.Visible = true;
                pb1.Minimum = 0;
                // The bar is set to 1 after the serial read and moved to 2 after decoding.
                pb1.Maximum = 2;
                pb1.Value = 0;


                buffer = new byte[2];
                if (PortaSeriale == 0xFF)
                    return false;
                e = read_d_d(buffer, 2, mappaRam.k_sw_str_proxi, 2, 0, 0, PortaSeriale, 0);
                if (e == 0)
                {

                    mappaRam.descrizioni_proxi = (UInt16)(buffer[0] + (buffer[1] << 8));

                    if (PortaSeriale == 0xFF)
                        return false;
                    // Reads only the 16 bytes of record quale, at base + 16 * quale; for quale 0
                    // that is the pointer address itself.
                    e = read_d_d(buf, 16, mappaRam.descrizioni_proxi + 16 * quale, 16, general.EEPROM, 0, PortaSeriale, 0);
                    pb1.Value = 1;
                    if (e == 0)
                    {
                        // Only entry quale is replaced; the other proxi descriptions in _ram keep
                        // their current text.
                        _ram.Descrizioni.proxi[quale].descrizione = MyGetString(buf, 0, 16);
                        

                        pb1.Value += 1;
                    }
                    else
                    {
                        // Failure after the pointer read: _ram is left unchanged, and the bar is
                        // hidden before returning.
                        MessaggioErrore(e, 0);
                        pb1.Visible = false;
                        return false;
                    }
                }
                else
                {
                    MessaggioErrore(e, 0);
                    pb1.Visible = false;
                    return false;
                }
                pb1.Visible = false;

            }
            return true;
        }

        /// <summary>
        /// Writes proxi descriptions using the same two-stage protocol as ScriviDescrizioniCodici,
        /// with the pointer at k_sw_str_proxi and 0xFFFF selecting all records.
        /// </summary>
        public bool ScriviDescrizioniProxi(ref general.Tag_RAM_Globale _ram, int quale, ref System.Windows.Forms.ToolStripProgressBar pb1)
        {
            byte e;
            e = 0xff;

            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();

            byte[] bufRampa;
            byte[] buf = new byte[16];


            byte i, j;
            byte[] buffer;

            if (quale == 0xFFFF)
            {

                // Needs at least 16 * MAX_NUM_PROXI bytes for the packing loop below; this length
                // is also what write_d_d sends.
                bufRampa = new byte[mappaRam.MAX_NUM_DESCRIZIONI_PROXI];
                buf = new byte[16];

                pb1.Visible = true;
                pb1.Minimum = 0;
                // Maximum is MAX_NUM_PROXI + 2 and the bar starts at 1. The loop adds
                // MAX_NUM_PROXI and the write adds one more, so the bar ends exactly at the
                // maximum.
                pb1.Maximum = general.MAX_NUM_PROXI + 2;
                pb1.Value = 0;
                pb1.Value = 1;
                for (i = 0; i < general.MAX_NUM_PROXI; i++)
                {
                    // Each description becomes a 16-byte slot; proxi record 1 lands in
                    // bufRampa[16..31].
                    buf = MyGetBytes(_ram.Descrizioni.proxi[i].descrizione, 16);

                    for (j = 0; j < 16; j++)
                        bufRampa[16 * i + j] = buf[j];

                    pb1.Value += 1;
                }

                // scrivimi tutto!!!!
                buffer = new byte[2];
                if (PortaSeriale == 0xFF)
                    return false;
                // The pointer read comes after all records are packed, so a bad description index
                // fails before any serial traffic.
                e = read_d_d(buffer, 2, mappaRam.k_sw_str_proxi, 2, 0, 0, PortaSeriale, 0);
                if (e == 0)
                {
                    // Decoded low byte first; for example, 0x00 then 0x02 gives base 0x0200.
                    mappaRam.descrizioni_proxi = (UInt16)(buffer[0] + (buffer[1] << 8));

                    if (PortaSeriale == 0xFF)
                        return false;
                    // The packed buffer is written as one block. If the pointer read failed, this
                    // line is never reached and EEPROM is unchanged.
                    e = write_d_d(bufRampa, mappaRam.MAX_NUM_DESCRIZIONI_PROXI, mappaRam.descrizioni_proxi, mappaRam.MAX_NUM_DESCRIZIONI_PROXI, general.EEPROM, 0, PortaSeriale, 0);
                    pb1.Value += 1;
                    pb1.Visible = false;
                    if (e == 0)
                    {
                        return true;
                    }
                    else
                    {
                        // A nonzero write status is reported with 1 as the second argument, as in
                        // every writer here.
                        MessaggioErrore(e, 1);
                        return false;
                    }
                }
                else
                {
                    pb1.Visible = false;
                    MessaggioErrore(e, 1);
                    return false;
                }
            }
            else
            {

                buf = new byte[16];
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;

                // Encodes only the selected entry; quale must be a valid index into
                // _ram.Descrizioni.proxi.
                buf = MyGetBytes(_ram.Descrizioni.proxi[quale].descrizione, 16);

                pb1.Value = 1;

                // scrivimi tutto!!!!
                buffer = new byte[2];
                if (PortaSeriale == 0xFF)
                    return false;
                e = read_d_d(buffer, 2, mappaRam.k_sw_str_proxi, 2, 0, 0, PortaSeriale, 0);
                if (e == 0)
                {
                    mappaRam.descrizioni_proxi = (UInt16)(buffer[0] + (buffer[1] << 8));

                    if (PortaSeriale == 0xFF)
                        return false;
                    // Writes only slot quale. With base 0x0200 and quale 5, the record goes to
                    // 0x0250.
                    e = write_d_d(buf, 16, mappaRam.descrizioni_proxi + 16 * quale, 16, general.EEPROM, 0, PortaSeriale, 0);
                    pb1.Value = 2;
                    pb1.Visible = false;
                    if (e == 0)
                    {
                        return true;
                    }
                    else
                    {
                        MessaggioErrore(e, 1);
                        return false;
                    }
                }
                else
                {
                    pb1.Visible = false;
                    MessaggioErrore(e, 1);
                    return false;
                }
            }
        }

        /// <summary>
        /// Reads keypad descriptions into _ram.Descrizioni.tastiere following the same steps as the
        /// proxi reader: pointer from k_sw_str_tastiere, then a block or a single 16-byte record.
        /// </summary>
        public bool LeggiDescrizioniTastiere(ref general.Tag_RAM_Globale _ram, int quale, ref System.Windows.Forms.ToolStripProgressBar pb1)
        {
            byte e = 0xff;


            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();

            byte[] bufRampa;
            byte[] buf = new byte[16];


            byte i, j;
            byte[] buffer;

            if (quale == 0xFFFF)
            {


                // Must hold at least 16 * MAX_NUM_TASTIERE bytes, because the decode loop slices
                // it in 16-byte records.
                bufRampa = new byte[mappaRam.MAX_NUM_DESCRIZIONI_TASTIERE];

                pb1.Visible = true;
                pb1.Minimum = 0;
                // One bar step per decoded keypad record; the two serial reads add none.
                pb1.Maximum = general.MAX_NUM_TASTIERE;
                pb1.Value = 0;


                buffer = new byte[2];
                if (PortaSeriale == 0xFF)
                    return false;
                // Fetches the keypad table address. Without it the block read below would have no
                // base.
                e = read_d_d(buffer, 2, mappaRam.k_sw_str_tastiere, 2, 0, 0, PortaSeriale, 0);
                if (e == 0)
                {
                    // Cached for this call and any later caller of mappaRam.descrizioni_tastiere.
                    mappaRam.descrizioni_tastiere = (UInt16)(buffer[0] + (buffer[1] << 8));


                    if (PortaSeriale == 0xFF)
                        return false;
                    // The whole keypad table in one read; e must be 0 before any record is
                    // decoded.
                    e = read_d_d(bufRampa, mappaRam.MAX_NUM_DESCRIZIONI_TASTIERE, mappaRam.descrizioni_tastiere, mappaRam.MAX_NUM_DESCRIZIONI_TASTIERE, general.EEPROM, 0, PortaSeriale, 0);
                    if (e == 0)
                    {
                        for (i = 0; i < general.MAX_NUM_TASTIERE; i++)
                        {
                            // Record i comes from bytes 16 * i onward, so record 3 is decoded from
                            // bytes 48 to 63.
                            _ram.Descrizioni.tastiere[i].descrizione = MyGetString(bufRampa, i * 16, 16);
                            

                            pb1.Value += 1;
                        }
                    }
                    else
                    {
                        // Reader failures pass 0 to MessaggioErrore; _ram is left as it was.
                        MessaggioErrore(e, 0);
                        pb1.Visible = false;
                        return false;
                    }
                }
                else
                {
                    MessaggioErrore(e, 0);
                    pb1.Visible = false;
                    return false;
                }
                // Hides the bar; the whole-table case then reaches the shared return true.
                pb1.Visible = false;


            }
            else
            {

                buf = new byte[16];
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;


                buffer = new byte[2];
                if (PortaSeriale == 0xFF)
                    return false;
                // The pointer is re-read even for one record, so the address always matches what
                // the panel reports.
                e = read_d_d(buffer, 2, mappaRam.k_sw_str_tastiere, 2, 0, 0, PortaSeriale, 0);
                if (e == 0)
                {

                    mappaRam.descrizioni_tastiere = (UInt16)(buffer[0] + (buffer[1] << 8));

                    if (PortaSeriale == 0xFF)
                        return false;
                    // Single 16-byte read at base + 16 * quale; quale 2 reads 32 bytes past the
                    // base.
                    e = read_d_d(buf, 16, mappaRam.descrizioni_tastiere + 16 * quale, 16, general.EEPROM, 0, PortaSeriale, 0);
                    pb1.Value = 1;
                    if (e == 0)
                    {
                        // Replaces only entry quale of the keypad table.
                        _ram.Descrizioni.tastiere[quale].descrizione = MyGetString(buf, 0, 16);

                        pb1.Value += 1;
                    }
                    else
                    {
                        // The record read failed: the entry keeps its old text and the method
                        // returns false.
                        MessaggioErrore(e, 0);
                        pb1.Visible = false;
                        return false;
                    }
                }
                else
                {
                    MessaggioErrore(e, 0);
                    pb1.Visible = false;
                    return false;
                }
                pb1.Visible = false;

            }
            return true;
        }

        /// <summary>
        /// Writes keypad descriptions with the same steps as the other writers: pack, read the
        /// k_sw_str_tastiere pointer, then one write.
        /// </summary>
        public bool ScriviDescrizioniTastiere(ref general.Tag_RAM_Globale _ram, int quale, ref System.Windows.Forms.ToolStripProgressBar pb1)
        {
            byte e;
            e = 0xff;

            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();

            byte[] bufRampa;
            byte[] buf = new byte[16];


            byte i, j;
            byte[] buffer;

            if (quale == 0xFFFF)
            {

                // Sized by MAX_NUM_DESCRIZIONI_TASTIERE, which must cover 16 * MAX_NUM_TASTIERE
                // bytes for the loop below.
                bufRampa = new byte[mappaRam.MAX_NUM_DESCRIZIONI_TASTIERE];
                buf = new byte[16];

                pb1.Visible = true;
                pb1.Minimum = 0;
                // MAX_NUM_TASTIERE loop steps plus one for the write make exactly Maximum on
                // success.
                pb1.Maximum = general.MAX_NUM_TASTIERE + 1;
                pb1.Value = 0;
                for (i = 0; i < general.MAX_NUM_TASTIERE; i++)
                {
                    // Slot i receives the 16 bytes produced for keypad i's description.
                    buf = MyGetBytes(_ram.Descrizioni.tastiere[i].descrizione, 16);

                    for (j = 0; j < 16; j++)
                        bufRampa[16 * i + j] = buf[j];

                    pb1.Value += 1;
                }

                // scrivimi tutto!!!!
                buffer = new byte[2];
                if (PortaSeriale == 0xFF)
                    return false;
                // Must succeed before writing, because the destination is taken from the decoded
                // pointer.
                e = read_d_d(buffer, 2, mappaRam.k_sw_str_tastiere, 2, 0, 0, PortaSeriale, 0);
                if (e == 0)
                {
                    // Two bytes little-endian to a 16-bit EEPROM address.
                    mappaRam.descrizioni_tastiere = (UInt16)(buffer[0] + (buffer[1] << 8));

                    if (PortaSeriale == 0xFF)
                        return false;
                    // One bulk write of the packed keypad table to general.EEPROM at the pointer.
                    e = write_d_d(bufRampa, mappaRam.MAX_NUM_DESCRIZIONI_TASTIERE, mappaRam.descrizioni_tastiere, mappaRam.MAX_NUM_DESCRIZIONI_TASTIERE, general.EEPROM, 0, PortaSeriale, 0);
                    pb1.Value += 1;
                    pb1.Visible = false;
                    if (e == 0)
                    {
                        return true;
                    }
                    else
                    {
                        // Reported with 1, the writer flag used across this file.
                        MessaggioErrore(e, 1);
                        return false;
                    }
                }
                else
                {
                    pb1.Visible = false;
                    // The pointer read failed, so nothing was written.
                    MessaggioErrore(e, 1);
                    return false;
                }
            }
            else
            {

                buf = new byte[16];
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;

                // Encodes only entry quale, which must be inside _ram.Descrizioni.tastiere.
                buf = MyGetBytes(_ram.Descrizioni.tastiere[quale].descrizione, 16); 
                
                pb1.Value = 1;

                // scrivimi tutto!!!!
                buffer = new byte[2];
                if (PortaSeriale == 0xFF)
                    return false;
                e = read_d_d(buffer, 2, mappaRam.k_sw_str_tastiere, 2, 0, 0, PortaSeriale, 0);
                if (e == 0)
                {
                    mappaRam.descrizioni_tastiere = (UInt16)(buffer[0] + (buffer[1] << 8));

                    if (PortaSeriale == 0xFF)
                        return false;
                    // Single-slot write: base + 16 * quale, 16 bytes long.
                    e = write_d_d(buf, 16, mappaRam.descrizioni_tastiere + 16 * quale, 16, general.EEPROM, 0, PortaSeriale, 0);
                    pb1.Value = 2;
                    pb1.Visible = false;
                    if (e == 0)
                    {
                        return true;
                    }
                    else
                    {
                        MessaggioErrore(e, 1);
                        return false;
                    }
                }
                else
                {
                    pb1.Visible = false;
                    MessaggioErrore(e, 1);
                    return false;
                }
            }
        }

        /// <summary>
        /// Reads expander descriptions into _ram.Descrizioni.expander, either the whole table for
        /// 0xFFFF or one record, with the pointer taken from k_sw_str_expander.
        /// </summary>
        public bool LeggiDescrizioniExpander(ref general.Tag_RAM_Globale _ram, int quale, ref System.Windows.Forms.ToolStripProgressBar pb1)
        {
            byte e = 0xff;


            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();

            byte[] bufRampa;
            byte[] buf = new byte[16];


            byte i, j;
            byte[] buffer;

            if (quale == 0xFFFF)
            {
                // Must be at least 16 * MAX_NUM_EXPANDER bytes for the decoding loop.
                bufRampa = new byte[mappaRam.MAX_NUM_DESCRIZIONI_EXPANDER];

                pb1.Visible = true;
                pb1.Minimum = 0;
                // Maximum equals the record count: the loop steps once per expander.
                pb1.Maximum = general.MAX_NUM_EXPANDER;
                pb1.Value = 0;


                buffer = new byte[2];
                if (PortaSeriale == 0xFF)
                    return false;
                // The pointer read always precedes the block read, since the block address comes
                // from it.
                e = read_d_d(buffer, 2, mappaRam.k_sw_str_expander, 2, 0, 0, PortaSeriale, 0);
                if (e == 0)
                {
                    // Stored in mappaRam.descrizioni_expander for this and later transfers.
                    mappaRam.descrizioni_expander = (UInt16)(buffer[0] + (buffer[1] << 8));


                    if (PortaSeriale == 0xFF)
                        return false;
                    // Whole-table read; decoding starts only if it returned 0.
                    e = read_d_d(bufRampa, mappaRam.MAX_NUM_DESCRIZIONI_EXPANDER, mappaRam.descrizioni_expander, mappaRam.MAX_NUM_DESCRIZIONI_EXPANDER, general.EEPROM, 0, PortaSeriale, 0);
                    if (e == 0)
                    {
                        for (i = 0; i < general.MAX_NUM_EXPANDER; i++)
                        {
                            // Expander i text comes from the 16 bytes at offset 16 * i.
                            _ram.Descrizioni.expander[i].descrizione = MyGetString(bufRampa, i * 16, 16);

                            pb1.Value += 1;
                        }
                    }
                    else
                    {
                        // The block read failed: nothing in _ram changed.
                        MessaggioErrore(e, 0);
                        pb1.Visible = false;
                        return false;
                    }
                }
                else
                {
                    MessaggioErrore(e, 0);
                    pb1.Visible = false;
                    return false;
                }
                pb1.Visible = false;


            }
            else
            {
                buf = new byte[16];
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;


                buffer = new byte[2];
                if (PortaSeriale == 0xFF)
                    return false;
                e = read_d_d(buffer, 2, mappaRam.k_sw_str_expander, 2, 0, 0, PortaSeriale, 0);
                if (e == 0)
                {
                    mappaRam.descrizioni_expander = (UInt16)(buffer[0] + (buffer[1] << 8));

                    if (PortaSeriale == 0xFF)
                        return false;
                    // Reads the single record at base + 16 * quale.
                    e = read_d_d(buf, 16, mappaRam.descrizioni_expander + 16 * quale, 16, general.EEPROM, 0, PortaSeriale, 0);
                    pb1.Value = 1;
                    if (e == 0)
                    {
                        // Only expander entry quale is overwritten.
                        _ram.Descrizioni.expander[quale].descrizione = MyGetString(buf, 0, 16);

                        pb1.Value += 1;
                    }
                    else
                    {
                        MessaggioErrore(e, 0);
                        pb1.Visible = false;
                        return false;
                    }
                }
                else
                {
                    MessaggioErrore(e, 0);
                    pb1.Visible = false;
                    return false;
                }
                pb1.Visible = false;

            }
            return true;
        }

        /// <summary>
        /// Writes expander descriptions to EEPROM; 0xFFFF sends the whole packed table, any other
        /// quale sends one record.
        /// </summary>
        public bool ScriviDescrizioniExpander(ref general.Tag_RAM_Globale _ram, int quale, ref System.Windows.Forms.ToolStripProgressBar pb1)
        {
            byte e;
            e = 0xff;

            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();

            byte[] bufRampa;
            byte[] buf = new byte[16];


            byte i, j;
            byte[] buffer;

            if (quale == 0xFFFF)
            {

                // Must hold 16 * MAX_NUM_EXPANDER bytes, because slot i occupies 16 * i to 16 * i
                // + 15.
                bufRampa = new byte[mappaRam.MAX_NUM_DESCRIZIONI_EXPANDER];
                buf = new byte[16];

                pb1.Visible = true;
                pb1.Minimum = 0;
                // The loop fills the first MAX_NUM_EXPANDER steps and the write fills the last
                // one.
                pb1.Maximum = general.MAX_NUM_EXPANDER + 1;
                pb1.Value = 0;
                for (i = 0; i < general.MAX_NUM_EXPANDER; i++)
                {
                    // The 16-byte image of expander i is copied into its slot below.
                    buf = MyGetBytes(_ram.Descrizioni.expander[i].descrizione, 16);

                    for (j = 0; j < 16; j++)
                        bufRampa[16 * i + j] = buf[j];


                    pb1.Value += 1;
                }

                // scrivimi tutto!!!!
                buffer = new byte[2];
                if (PortaSeriale == 0xFF)
                    return false;
                // Reads the expander table pointer; a nonzero status skips the write entirely.
                e = read_d_d(buffer, 2, mappaRam.k_sw_str_expander, 2, 0, 0, PortaSeriale, 0);
                if (e == 0)
                {
                    mappaRam.descrizioni_expander = (UInt16)(buffer[0] + (buffer[1] << 8));

                    if (PortaSeriale == 0xFF)
                        return false;
                    // The full expander table is written in one transfer.
                    e = write_d_d(bufRampa, mappaRam.MAX_NUM_DESCRIZIONI_EXPANDER, mappaRam.descrizioni_expander, mappaRam.MAX_NUM_DESCRIZIONI_EXPANDER, general.EEPROM, 0, PortaSeriale, 0);
                    pb1.Value += 1;
                    pb1.Visible = false;
                    if (e == 0)
                    {
                        return true;
                    }
                    else
                    {
                        MessaggioErrore(e, 1);
                        return false;
                    }
                }
                else
                {
                    pb1.Visible = false;
                    MessaggioErrore(e, 1);
                    return false;
                }
            }
            else
            {

                buf = new byte[16];
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;
                // Encodes only entry quale, which must be a valid index into
                // _ram.Descrizioni.expander.
                buf = MyGetBytes(_ram.Descrizioni.expander[quale].descrizione, 16);

                pb1.Value = 1;

                // scrivimi tutto!!!!
                buffer = new byte[2];
                if (PortaSeriale == 0xFF)
                    return false;
                e = read_d_d(buffer, 2, mappaRam.k_sw_str_expander, 2, 0, 0, PortaSeriale, 0);
                if (e == 0)
                {
                    mappaRam.descrizioni_expander = (UInt16)(buffer[0] + (buffer[1] << 8));

                    if (PortaSeriale == 0xFF)
                        return false;
                    // Writes the 16 bytes of slot quale only; other expander records in EEPROM are
                    // untouched.
                    e = write_d_d(buf, 16, mappaRam.descrizioni_expander + 16 * quale, 16, general.EEPROM, 0, PortaSeriale, 0);
                    pb1.Value = 2;
                    pb1.Visible = false;
                    if (e == 0)
                    {
                        return true;
                    }
                    else
                    {
                        MessaggioErrore(e, 1);
                        return false;
                    }
                }
                else
                {
                    pb1.Visible = false;
                    MessaggioErrore(e, 1);
                    return false;
                }
            }
        }

        /// <summary>
        /// Reads key descriptions into _ram.Descrizioni.chiavi with the same pointer-then-block
        /// sequence, using k_sw_str_chiavi.
        /// </summary>
        public bool LeggiDescrizioniChiavi(ref general.Tag_RAM_Globale _ram, int quale, ref System.Windows.Forms.ToolStripProgressBar pb1)
        {
            byte e = 0xff;


            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();

            byte[] bufRampa;
            byte[] buf = new byte[16];


            byte i, j;
            byte[] buffer;

            if (quale == 0xFFFF)
            {


                // Needs at least 16 * MAX_NUM_CHIAVI bytes for the 16-byte slicing below.
                bufRampa = new byte[mappaRam.MAX_NUM_DESCRIZIONI_CHIAVI];

                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = general.MAX_NUM_CHIAVI;
                pb1.Value = 0;


                buffer = new byte[2];
                if (PortaSeriale == 0xFF)
                    return false;
                // Fetches the key table address before anything else is read.
                e = read_d_d(buffer, 2, mappaRam.k_sw_str_chiavi, 2, 0, 0, PortaSeriale, 0);
                if (e == 0)
                {
                    mappaRam.descrizioni_chiavi = (UInt16)(buffer[0] + (buffer[1] << 8));


                    if (PortaSeriale == 0xFF)
                        return false;
                    // Bulk read of the whole key table at the decoded address.
                    e = read_d_d(bufRampa, mappaRam.MAX_NUM_DESCRIZIONI_CHIAVI, mappaRam.descrizioni_chiavi, mappaRam.MAX_NUM_DESCRIZIONI_CHIAVI, general.EEPROM, 0, PortaSeriale, 0);
                    if (e == 0)
                    {
                        for (i = 0; i < general.MAX_NUM_CHIAVI; i++)
                        {
                            // Key i is decoded from bytes 16 * i to 16 * i + 15.
                            _ram.Descrizioni.chiavi[i].descrizione = MyGetString(bufRampa, i * 16, 16);

                            pb1.Value += 1;
                        }
                    }
                    else
                    {
                        MessaggioErrore(e, 0);
                        pb1.Visible = false;
                        return false;
                    }
                }
                else
                {
                    MessaggioErrore(e, 0);
                    pb1.Visible = false;
                    return false;
                }
                pb1.Visible = false;


            }
            else
            {

                buf = new byte[16];
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;


                buffer = new byte[2];
                if (PortaSeriale == 0xFF)
                    return false;
                e = read_d_d(buffer, 2, mappaRam.k_sw_str_chiavi, 2, 0, 0, PortaSeriale, 0);
                if (e == 0)
                {

                    mappaRam.descrizioni_chiavi = (UInt16)(buffer[0] + (buffer[1] << 8));

                    if (PortaSeriale == 0xFF)
                        return false;
                    // Single key record at base + 16 * quale; quale 1 reads 16 bytes past the
                    // base.
                    e = read_d_d(buf, 16, mappaRam.descrizioni_chiavi + 16 * quale, 16, general.EEPROM, 0, PortaSeriale, 0);
                    pb1.Value = 1;
                    if (e == 0)
                    {
                        // Updates only key entry quale in _ram.
                        _ram.Descrizioni.chiavi[quale].descrizione = MyGetString(buf, 0, 16);

                        pb1.Value += 1;
                    }
                    else
                    {
                        MessaggioErrore(e, 0);
                        pb1.Visible = false;
                        return false;
                    }
                }
                else
                {
                    MessaggioErrore(e, 0);
                    pb1.Visible = false;
                    return false;
                }
                pb1.Visible = false;

            }
            return true;
        }

        /// <summary>
        /// Writes key descriptions: packs them into 16-byte slots, reads the k_sw_str_chiavi
        /// pointer, then writes the whole table or a single slot.
        /// </summary>
        public bool ScriviDescrizioniChiavi(ref general.Tag_RAM_Globale _ram, int quale, ref System.Windows.Forms.ToolStripProgressBar pb1)
        {
            byte e;
            e = 0xff;

            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();

            byte[] bufRampa;
            byte[] buf = new byte[16];


            byte i, j;
            byte[] buffer;

            if (quale == 0xFFFF)
            {

                // Length must reach 16 * MAX_NUM_CHIAVI bytes to hold every packed key
                // description.
                bufRampa = new byte[mappaRam.MAX_NUM_DESCRIZIONI_CHIAVI];
                buf = new byte[16];

                pb1.Visible = true;
                pb1.Minimum = 0;
                // Key count plus one step for the final write.
                pb1.Maximum = general.MAX_NUM_CHIAVI + 1;
                pb1.Value = 0;
                for (i = 0; i < general.MAX_NUM_CHIAVI; i++)
                {
                    // Key i's 16 bytes go to offset 16 * i of the staging buffer.
                    buf = MyGetBytes(_ram.Descrizioni.chiavi[i].descrizione, 16);

                    for (j = 0; j < 16; j++)
                        bufRampa[16 * i + j] = buf[j];

                    pb1.Value += 1;
                }

                // scrivimi tutto!!!!
                buffer = new byte[2];
                if (PortaSeriale == 0xFF)
                    return false;
                // A failed pointer read aborts before any EEPROM write.
                e = read_d_d(buffer, 2, mappaRam.k_sw_str_chiavi, 2, 0, 0, PortaSeriale, 0);
                if (e == 0)
                {
                    mappaRam.descrizioni_chiavi = (UInt16)(buffer[0] + (buffer[1] << 8));

                    if (PortaSeriale == 0xFF)
                        return false;
                    // Sends the complete key table in one write.
                    e = write_d_d(bufRampa, mappaRam.MAX_NUM_DESCRIZIONI_CHIAVI, mappaRam.descrizioni_chiavi, mappaRam.MAX_NUM_DESCRIZIONI_CHIAVI, general.EEPROM, 0, PortaSeriale, 0);
                    pb1.Value += 1;
                    pb1.Visible = false;
                    if (e == 0)
                    {
                        return true;
                    }
                    else
                    {
                        MessaggioErrore(e, 1);
                        return false;
                    }
                }
                else
                {
                    pb1.Visible = false;
                    MessaggioErrore(e, 1);
                    return false;
                }
            }
            else
            {

                buf = new byte[16];
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;

                // Encodes only key entry quale, which must be inside _ram.Descrizioni.chiavi.
                buf = MyGetBytes(_ram.Descrizioni.chiavi[quale].descrizione, 16);

                pb1.Value = 1;

                // scrivimi tutto!!!!
                buffer = new byte[2];
                if (PortaSeriale == 0xFF)
                    return false;
                e = read_d_d(buffer, 2, mappaRam.k_sw_str_chiavi, 2, 0, 0, PortaSeriale, 0);
                if (e == 0)
                {
                    mappaRam.descrizioni_chiavi = (UInt16)(buffer[0] + (buffer[1] << 8));

                    if (PortaSeriale == 0xFF)
                        return false;
                    // Writes just the slot for key quale at base + 16 * quale.
                    e = write_d_d(buf, 16, mappaRam.descrizioni_chiavi + 16 * quale, 16, general.EEPROM, 0, PortaSeriale, 0);
                    pb1.Value = 2;
                    pb1.Visible = false;
                    if (e == 0)
                    {
                        return true;
                    }
                    else
                    {
                        MessaggioErrore(e, 1);
                        return false;
                    }
                }
                else
                {
                    pb1.Visible = false;
                    MessaggioErrore(e, 1);
                    return false;
                }
            }
        }
        /// <summary>
        /// Reads phone-number descriptions into _ram.Descrizioni.telefono. It uses the same
        /// two-stage protocol as the other readers, but reads the pointer bytes into its data
        /// buffers instead of the 2-byte buffer.
        /// </summary>
        public bool LeggiDescrizioniNumtel(ref general.Tag_RAM_Globale _ram, int quale, ref System.Windows.Forms.ToolStripProgressBar pb1)
        {
            byte e = 0xff;


            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();

            byte[] bufRampa;
            byte[] buf = new byte[16];


            byte[] buffer;

            if (quale == 0xFFFF)
            {


                // Must be at least 16 * MAX_NUM_TELEFONO bytes and at least 2, since the pointer
                // is read into it first.
                bufRampa = new byte[mappaRam.MAX_NUM_DESCRIZIONI_NUMTEL];

                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = general.MAX_NUM_TELEFONO;
                pb1.Value = 0;
                

                buffer = new byte[2];
                if (PortaSeriale == 0xFF)
                    return false;
                // The two pointer bytes land at the start of bufRampa. They are decoded on the
                // next line, before the block read overwrites them.
                e = read_d_d(bufRampa, 2, mappaRam.k_sw_str_numtel, 2, 0, 0, PortaSeriale, 0);
                if (e == 0)
                {
                    // Decoding must happen here: the following read replaces bufRampa[0] and
                    // bufRampa[1] with description data.
                    mappaRam.descrizioni_numtel = (UInt16)(bufRampa[0] + (bufRampa[1] << 8));

                    if (PortaSeriale == 0xFF)
                        return false;
                    // Whole phone table read into the same buffer, starting at the decoded
                    // pointer.
                    e = read_d_d(bufRampa, mappaRam.MAX_NUM_DESCRIZIONI_NUMTEL, mappaRam.descrizioni_numtel, mappaRam.MAX_NUM_DESCRIZIONI_NUMTEL, general.EEPROM, 0, PortaSeriale, 0);
                    if (e == 0)
                    {
                        int i;

                        for (i = 0; i < general.MAX_NUM_TELEFONO; i++)
                        {
                            // Entry i is decoded from bytes 16 * i onward; entry 5 uses bytes 80
                            // to 95.
                            _ram.Descrizioni.telefono[i].descrizione = MyGetString(bufRampa, i * 16, 16);

                            pb1.Value += 1;
                        }
                    }
                    else
                    {
                        MessaggioErrore(e, 0);
                        pb1.Visible = false;
                        return false;
                    }
                }
                else
                {
                    MessaggioErrore(e, 0);
                    pb1.Visible = false;
                    return false;
                }
                pb1.Visible = false;


            }
            else
            {

                buf = new byte[16];
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;
                
                buffer = new byte[2];
                if (PortaSeriale == 0xFF)
                    return false;
                // The pointer bytes go into buf, which the 16-byte record read then replaces.
                e = read_d_d(buf, 2, mappaRam.k_sw_str_numtel, 2, 0, 0, PortaSeriale, 0);
                if (e == 0)
                {
                    mappaRam.descrizioni_numtel = (UInt16)(buf[0] + (buf[1] << 8));

                    if (PortaSeriale == 0xFF)
                        return false;
                    // Single record at base + 16 * quale, read into the buffer that just held the
                    // pointer.
                    e = read_d_d(buf, 16, mappaRam.descrizioni_numtel + 16 * quale, 16, general.EEPROM, 0, PortaSeriale, 0);
                    pb1.Value = 1;
                    if (e == 0)
                    {
                        
                        // Only entry quale of the phone table is replaced.
                        _ram.Descrizioni.telefono[quale].descrizione = MyGetString(buf, 0, 16);

                        // Sets the bar straight to its maximum rather than incrementing, matching
                        // the two-step scale.
                        pb1.Value = 2;
                    }
                    else
                    {
                        MessaggioErrore(e, 0);
                        pb1.Visible = false;
                        return false;
                    }
                }
                else
                {
                    MessaggioErrore(e, 0);
                    pb1.Visible = false;
                    return false;
                }
                pb1.Visible = false;

            }
            // Reached only when every read in the chosen branch returned 0.
            return true;
        }
    }
}
