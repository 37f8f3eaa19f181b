/*
 * Copies configuration blocks between the global RAM image `_ram` and the control unit's memory
 * over a serial link. The blocks are voice-message headers and bodies, icon records, keyboard
 * programming, and 16-bit and 64-bit masks of keyboards and proximity readers. Every transfer goes
 * through `read_d_d` or `write_d_d`, and a return of 0 means success. A non-zero code is passed to
 * `MessaggioErrore`, with 1 after a write and 0 after a read, and the method then returns false.
 * Several methods take `quale`, where 0xffff selects the whole table and any other value picks one
 * entry. Each method also drives a `ToolStripProgressBar` passed by reference: it shows it, steps
 * it and, on most exits, hides it again.
 */
using System;
using System.Windows.Forms;
using myLib;

namespace Centrale2
{
    partial class Comm
    {
        /// <summary>
        /// Scrive i messaggi, le intestazioni e le descrizioni nella ram dell'SLEXP
        /// </summary>
        /// <param name="quale">= 0xffff x scrivere tutti i messaggi, valore (0 - 99) x scrivere solo il messaggio specifico</param>
        public bool ScriviMessaggi(ref general.Tag_RAM_Globale _ram, int quale, ref ToolStripProgressBar _pb)
        {
            // `buffmsg` indexes double as device addresses in the `general.EEFLASH` area. A
            // 10-byte header per slot sits at i*10: bytes 0-3 hold the body start and bytes 4-7
            // the body end, both low byte first. Each header is written back to address i*10, and
            // each body `buffmsg[start..end)` is written to address start. The device copy
            // therefore follows the buffer layout byte for byte, and the two must stay in step.
            int vd, vf, i;
            byte t = 255;
            byte[] tx;
            int x = 0;
            // The board version check runs before the progress bar or the port is touched. When it
            // fails, nothing is written and false is returned.
            if (VerificaVersioneSchedaLogos() == false)
                return false;
            // 0xffff walks every slot from 0 to `MAX_NUM_MESSAGGI`-1. Any other value is used
            // directly as one slot index.
            if (quale == 0xffff)
            {
                _pb.Visible = true;
                _pb.Minimum = 0;
                _pb.Maximum = general.MAX_NUM_MESSAGGI;
                _pb.Value = 0;
                // scrittura intestazioni (indirizzi iniziali e finali data e ora di ricezione
                for (i = 0; i < general.MAX_NUM_MESSAGGI; i++)
                {
                    // Slots that `message_is_void` reports as empty are skipped, so neither their
                    // header nor a body is sent. The progress bar still advances for them.
                    if (message_is_void(_ram.MessaggiVocali.buffmsg, general.SIZE_DATA_FLASH, i) == false)       // messaggio presente
                    {
                        // Slot i's header is the 10 bytes from `buffmsg[i*10]`. For example, slot
                        // 3 sends `buffmsg[30..39]` to address 30.
                        tx = new byte[10];
                        x = i * 10;
                        tx[0] = _ram.MessaggiVocali.buffmsg[i * 10 + 0];
                        tx[1] = _ram.MessaggiVocali.buffmsg[i * 10 + 1];
                        tx[2] = _ram.MessaggiVocali.buffmsg[i * 10 + 2];
                        tx[3] = _ram.MessaggiVocali.buffmsg[i * 10 + 3];
                        tx[4] = _ram.MessaggiVocali.buffmsg[i * 10 + 4];
                        tx[5] = _ram.MessaggiVocali.buffmsg[i * 10 + 5];
                        tx[6] = _ram.MessaggiVocali.buffmsg[i * 10 + 6];
                        tx[7] = _ram.MessaggiVocali.buffmsg[i * 10 + 7];
                        tx[8] = _ram.MessaggiVocali.buffmsg[i * 10 + 8];
                        tx[9] = _ram.MessaggiVocali.buffmsg[i * 10 + 9];
                        // When `PortaSeriale` is 0xff, the method ends at once with no error
                        // message and the progress bar left visible. Any headers or bodies already
                        // written stay on the device.
                        if (PortaSeriale == 0xff)
                            return false;
                        // Sends the 10 header bytes to address x in the `general.EEFLASH` area. A
                        // non-zero result stops the whole pass, so slots after this one keep their
                        // old device contents.
                        t = write_d_d(tx,
                                   10,
                                   x,
                                   10,
                                   general.EEFLASH,
                                   0,
                                   PortaSeriale,
                                   0x00);

                        if (t != 0)
                        {
                            MessaggioErrore(t, 1);
                            return false;
                        }

                        // Start (vd) and end (vf) are rebuilt from the header bytes just sent, low
                        // byte first. Bytes 00 10 00 00 give vd = 0x1000 = 4096. End bytes 00 18
                        // 00 00 give vf = 6144, so 2048 body bytes follow.
                        vd = _ram.MessaggiVocali.buffmsg[i * 10 + 0] + _ram.MessaggiVocali.buffmsg[i * 10 + 1] * 256 + _ram.MessaggiVocali.buffmsg[i * 10 + 2] * 65536 + _ram.MessaggiVocali.buffmsg[i * 10 + 3] * 16777216;
                        vf = _ram.MessaggiVocali.buffmsg[i * 10 + 4] + _ram.MessaggiVocali.buffmsg[i * 10 + 5] * 256 + _ram.MessaggiVocali.buffmsg[i * 10 + 6] * 65536 + _ram.MessaggiVocali.buffmsg[i * 10 + 7] * 16777216;
                        // The body is the half-open range `buffmsg[vd..vf)`. Its length vf - vd
                        // serves as both buffer size and transfer length, and it is written at
                        // address vd, the same offset it has in `buffmsg`.
                        tx = new byte[vf - vd];
                        for (int j = 0; j < (vf - vd); j++)
                        {
                            tx[j] = _ram.MessaggiVocali.buffmsg[vd + j];
                        }
                        if (PortaSeriale == 0xff)
                            return false;
                        t = write_d_d(tx,
                                   vf - vd,
                                   vd,
                                   vf - vd,
                                   general.EEFLASH,
                                   0,
                                   PortaSeriale,
                                   0x00);

                        if (t != 0)
                        {
                            MessaggioErrore(t, 1);
                            return false;
                        }
                    }
                    // The bar moves once per slot, empty or not, and ends at `MAX_NUM_MESSAGGI`.
                    // This branch does not hide it afterwards.
                    _pb.Value += 1;
                }
            }
            else
            {
                // The single-slot path sends the header of `quale` without the `message_is_void`
                // test used in the full pass. An empty slot's header is therefore still written.
                tx = new byte[10];
                x = quale * 10;
                tx[0] = _ram.MessaggiVocali.buffmsg[quale * 10 + 0];
                tx[1] = _ram.MessaggiVocali.buffmsg[quale * 10 + 1];
                tx[2] = _ram.MessaggiVocali.buffmsg[quale * 10 + 2];
                tx[3] = _ram.MessaggiVocali.buffmsg[quale * 10 + 3];
                tx[4] = _ram.MessaggiVocali.buffmsg[quale * 10 + 4];
                tx[5] = _ram.MessaggiVocali.buffmsg[quale * 10 + 5];
                tx[6] = _ram.MessaggiVocali.buffmsg[quale * 10 + 6];
                tx[7] = _ram.MessaggiVocali.buffmsg[quale * 10 + 7];
                tx[8] = _ram.MessaggiVocali.buffmsg[quale * 10 + 8];
                tx[9] = _ram.MessaggiVocali.buffmsg[quale * 10 + 9];
                if (PortaSeriale == 0xff)
                    return false;
                t = write_d_d(tx,
                           10,
                           x,
                           10,
                           general.EEFLASH,
                           0,
                           PortaSeriale,
                           0x00);

                if (t != 0)
                {
                    MessaggioErrore(t, 1);
                    return false;
                }

                // Same little-endian decoding as in the full pass, applied to the header of slot
                // `quale`.
                vd = _ram.MessaggiVocali.buffmsg[quale * 10 + 0] + _ram.MessaggiVocali.buffmsg[quale * 10 + 1] * 256 + _ram.MessaggiVocali.buffmsg[quale * 10 + 2] * 65536 + _ram.MessaggiVocali.buffmsg[quale * 10 + 3] * 16777216;
                vf = _ram.MessaggiVocali.buffmsg[quale * 10 + 4] + _ram.MessaggiVocali.buffmsg[quale * 10 + 5] * 256 + _ram.MessaggiVocali.buffmsg[quale * 10 + 6] * 65536 + _ram.MessaggiVocali.buffmsg[quale * 10 + 7] * 16777216;
                // When start equals end, the header describes no body, so only the 10 header bytes
                // go to the device.
                if (vd != vf)
                {
                    try
                    {
                        tx = new byte[vf - vd];
                        for (int j = 0; j < (vf - vd); j++)
                        {
                            tx[j] = _ram.MessaggiVocali.buffmsg[vd + j];
                        }
                        if (PortaSeriale == 0xff)
                            return false;
                        t = write_d_d(tx,
                                   vf - vd,
                                   vd,
                                   vf - vd,
                                   general.EEFLASH,
                                   0,
                                   PortaSeriale,
                                   0x00);

                        if (t != 0)
                        {
                            MessaggioErrore(t, 1);
                            return false;
                        }
                    }
                    catch { }
                }
            }
            // Reached after a full pass, after a single-slot write, or when the single slot had no
            // body.
            return true;
        }
        /// <summary>
        /// Rewrites only the headers of all `MAX_NUM_MESSAGGI` slots, 10 bytes each at address i*10
        /// in the `general.EEFLASH` area. It does not check whether a slot is empty and never sends
        /// a message body. When the board version check fails, it returns true without writing
        /// anything.
        /// </summary>
        public bool ScriviIntestazioniMessaggi(ref general.Tag_RAM_Globale _ram, ref ToolStripProgressBar _pb)
        {
            int x;
            byte er = 255;
            if (VerificaVersioneSchedaLogos() == false)
                return true;
            byte[] tx=new byte[10];
            _pb.Visible = true;
            _pb.Minimum = 0;
            _pb.Maximum = general.MAX_NUM_MESSAGGI;
            _pb.Value = 0;
            // scrittura intestazioni (indirizzi iniziali e finali data e ora di ricezione
            for (int i = 0; i < general.MAX_NUM_MESSAGGI; i++)
            {
                // The header for slot i is copied fresh from `buffmsg`. The device address x =
                // i*10 is the same as the buffer offset, e.g. slot 5 goes to address 50.
                tx = new byte[10];
                x = i * 10;
                tx[0] = _ram.MessaggiVocali.buffmsg[i * 10 + 0];
                tx[1] = _ram.MessaggiVocali.buffmsg[i * 10 + 1];
                tx[2] = _ram.MessaggiVocali.buffmsg[i * 10 + 2];
                tx[3] = _ram.MessaggiVocali.buffmsg[i * 10 + 3];
                tx[4] = _ram.MessaggiVocali.buffmsg[i * 10 + 4];
                tx[5] = _ram.MessaggiVocali.buffmsg[i * 10 + 5];
                tx[6] = _ram.MessaggiVocali.buffmsg[i * 10 + 6];
                tx[7] = _ram.MessaggiVocali.buffmsg[i * 10 + 7];
                tx[8] = _ram.MessaggiVocali.buffmsg[i * 10 + 8];
                tx[9] = _ram.MessaggiVocali.buffmsg[i * 10 + 9];
                // A 0xff port ends the method with the bar still shown. A write error first hides
                // the bar and reports the code through `MessaggioErrore` with 1.
                if (PortaSeriale == 0xff)
                    return false;
                er = write_d_d(tx,
                               10,
                               x,
                               10,
                               general.EEFLASH,
                               0,
                               PortaSeriale,
                               0x00);

                if (er != 0)
                {
                    MessaggioErrore(er, 1);
                    _pb.Visible = false;
                    return false;
                }                
                // One step per header; after the last slot the bar is at `MAX_NUM_MESSAGGI` and is
                // then hidden.
                _pb.Value += 1;
            }
            _pb.Visible = false;
            return true;
        }

        /// <summary>
        /// Legge lo stato delle icone dalla ram dell'SLEXP
        /// </summary>
        /// <param name="quale">Inserire 0xffff x leggere tutte le icone, valore (0-49) x leggere solo l'icona specifica</param>
        public bool LeggiIcone(ref general.Tag_RAM_Globale _ram, int quale, ref ToolStripProgressBar pb1)
        {
            // Reads icon records of `MAX_NUM_DATI_ICONA` bytes from the `general.EEPROM` area,
            // starting at `mappaRam.eep_icon_16x20`, into `_ram.Icona[k].DatiIco.dati`. The full
            // read fetches `MAX_NUM_STRUCT_ICONA` bytes in one transfer. That size must cover
            // `MAX_NUM_ICONE` records for the slicing below to stay inside `tr`.
            byte trasm = 255;
            byte[] tr;
            byte k, j;
            if (quale == 0xffff)
            {
                tr = new byte[mappaRam.MAX_NUM_STRUCT_ICONA];
                pb1.Visible = true;
                pb1.Minimum = 0;
                // The bar counts icons, but it only moves after the single transfer has finished,
                // while the buffer is being unpacked.
                pb1.Maximum = general.MAX_NUM_ICONE;
                pb1.Value = 0;
                if (PortaSeriale == 0xff)
                    return false;
                trasm = read_d_d(tr,
                                   mappaRam.MAX_NUM_STRUCT_ICONA,
                                   mappaRam.eep_icon_16x20,
                                   mappaRam.MAX_NUM_STRUCT_ICONA,
                                   general.EEPROM,
                                   0,
                                   PortaSeriale,
                                   0x00);
                if (trasm == 0)
                {
                    // Icon k occupies `tr[k*MAX_NUM_DATI_ICONA]` onward. If `MAX_NUM_DATI_ICONA`
                    // were 20, icon 2 would start at `tr[40]` and end at `tr[59]`.
                    for (k = 0; k < general.MAX_NUM_ICONE; k++)
                    {
                        for (j = 0; j < general.MAX_NUM_DATI_ICONA; j++)
                            _ram.Icona[k].DatiIco.dati[j] = tr[k * general.MAX_NUM_DATI_ICONA + j];
                        pb1.Value += 1;
                    }
                }
                else
                {
                    // `_ram` is filled only after a successful read, so on an error no icon in
                    // `_ram` changes.
                    MessaggioErrore(trasm, 0);
                    pb1.Visible = false;
                    return false;
                }
                pb1.Visible = false;
            }
            else                    // icona specifica
            {
                // A single icon is read from its own address, `eep_icon_16x20` +
                // `MAX_NUM_DATI_ICONA`*`quale`. Icon 0 is at the table start, and each higher
                // index moves one record along.
                tr = new byte[general.MAX_NUM_DATI_ICONA];
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;
                if (PortaSeriale == 0xff)
                    return false;
                trasm = read_d_d(tr,
                                   general.MAX_NUM_DATI_ICONA,
                                   mappaRam.eep_icon_16x20 + general.MAX_NUM_DATI_ICONA * quale,
                                   general.MAX_NUM_DATI_ICONA,
                                   general.EEPROM,
                                   0,
                                   PortaSeriale,
                                   0x00);
                // Value 1 marks the transfer as done and 2 marks the copy into `_ram` as done.
                // Maximum is 2 for this path.
                pb1.Value = 1;
                if (trasm == 0)
                {
                    for (j = 0; j < general.MAX_NUM_DATI_ICONA; j++)
                        _ram.Icona[quale].DatiIco.dati[j] = tr[j];
                    pb1.Value = 2;
                }
                else
                {
                    MessaggioErrore(trasm, 0);
                    pb1.Visible = false;
                    return false;
                }
                pb1.Visible = false;
            }
            return true;
        }

        /// <summary>
        /// Scrive lo stato delle icone nella ram dell'SLEXP
        /// </summary>
        /// <param name="quale">Inserire 0xffff x scrivere tutte le icone, valore (0-49) x scrivere solo l'icona specifica</param>
        public bool ScriviIcone(ref general.Tag_RAM_Globale _ram, int quale, ref ToolStripProgressBar pb1)
        {
            // Mirror of `LeggiIcone`: same addresses and record layout, but data flows from
            // `_ram.Icona` to the device. Records are packed into `tr` and then sent in one write.
            byte trasm = 255;
            byte[] tr;
            byte k, j;
            if (quale == 0xffff)
            {
                tr = new byte[mappaRam.MAX_NUM_STRUCT_ICONA];
                pb1.Visible = true;
                pb1.Minimum = 0;
                // The bar has three states even for the full table: 0 at start, 1 once the buffer
                // is packed, 2 after the write.
                pb1.Maximum = 2;
                pb1.Value = 0;
                for (k = 0; k < general.MAX_NUM_ICONE; k++)
                {
                    for (j = 0; j < general.MAX_NUM_DATI_ICONA; j++)
                        tr[k * general.MAX_NUM_DATI_ICONA + j] = _ram.Icona[k].DatiIco.dati[j];
                }
                pb1.Value = 1;
                if (PortaSeriale == 0xff)
                    return false;
                trasm = write_d_d(tr,
                                   mappaRam.MAX_NUM_STRUCT_ICONA,
                                   mappaRam.eep_icon_16x20,
                                   mappaRam.MAX_NUM_STRUCT_ICONA,
                                   general.EEPROM,
                                   0,
                                   PortaSeriale,
                                   0x00);
                // The bar is hidden before the result is checked, so success and failure both
                // leave it invisible. Only the 0xff port exit leaves it shown.
                pb1.Value = 2;
                pb1.Visible = false;
                if (trasm == 0)
                {
                    return true;
                }
                else
                {
                    MessaggioErrore(trasm, 1);
                    return false;
                }
            }
            else                    // icona specifica
            {
                // Writes one icon record to `eep_icon_16x20` + `MAX_NUM_DATI_ICONA`*`quale`.
                // Neighbouring icons on the device are left as they are.
                tr = new byte[general.MAX_NUM_DATI_ICONA];
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;
                for (j = 0; j < general.MAX_NUM_DATI_ICONA; j++)
                    tr[j] = _ram.Icona[quale].DatiIco.dati[j];
                pb1.Value = 1;
                if (PortaSeriale == 0xff)
                    return false;
                trasm = write_d_d(tr,
                                   general.MAX_NUM_DATI_ICONA,
                                   mappaRam.eep_icon_16x20 +general.MAX_NUM_DATI_ICONA * quale,
                                   general.MAX_NUM_DATI_ICONA,
                                   general.EEPROM,
                                   0,
                                   PortaSeriale,
                                   0x00);
                pb1.Value = 2;
                pb1.Visible = false;
                if (trasm == 0)
                {
                    return true;
                }
                else
                {
                    MessaggioErrore(trasm, 1);
                    return false;
                }
            }
        }

        /// <summary>
        /// Legge il tipo di tastiere dalla ram dell'SLEXP
        /// </summary>
        public bool LeggiTastiereScomparse(ref general.Tag_RAM_Globale _ram,  ref ToolStripProgressBar pb1)
        {
            // Reads four 16-bit keyboard masks into the matching `Dev*.Tastiere` fields of `_ram`:
            // vanished, tampered, cloned and enabled. Each mask is stored low byte first. All four
            // reads are issued before any result is examined.
            byte trasm = 255;
            byte trasmS = 255;
            byte trasmC = 255;
            byte trasmA = 255;
            byte[] tr = new byte[mappaRam.MAX_NUM_STRUCT_TASTIERE_PRESENTI];
            byte[] trS = new byte[mappaRam.MAX_NUM_STRUCT_TASTIERE_SABOTATE];
            byte[] trC = new byte[mappaRam.MAX_NUM_STRUCT_TASTIERE_CLONATE];
            byte[] trA = new byte[mappaRam.MAX_NUM_STRUCT_TASTIERE_ATTIVATI];
            pb1.Visible = true;
            pb1.Minimum = 0;
            pb1.Maximum = 2;
            // The bar starts at 1 of 2 here, so it shows half progress before the first read.
            pb1.Value = 1;
            if (PortaSeriale == 0xff)
                return false;
            trasm = read_d_d(tr,
                               mappaRam.MAX_NUM_STRUCT_TASTIERE_SCOMPARSE,
                               mappaRam.eep_tast_scomparse,
                               mappaRam.MAX_NUM_STRUCT_TASTIERE_SCOMPARSE,
                               0,
                               0,
                               PortaSeriale,
                               0x00);
            trasmS = read_d_d(trS,
                               mappaRam.MAX_NUM_STRUCT_TASTIERE_SABOTATE,
                               mappaRam.eep_tast_sabotate,
                               mappaRam.MAX_NUM_STRUCT_TASTIERE_SABOTATE,
                               0,
                               0,
                               PortaSeriale,
                               0x00);
            trasmC = read_d_d(trC,
                               mappaRam.MAX_NUM_STRUCT_TASTIERE_CLONATE,
                               mappaRam.eep_tast_clonate,
                               mappaRam.MAX_NUM_STRUCT_TASTIERE_CLONATE,
                               0,
                               0,
                               PortaSeriale,
                               0x00);
            trasmA = read_d_d(trA,
                               mappaRam.MAX_NUM_STRUCT_TASTIERE_ATTIVATI,
                               mappaRam.eep_user_tast_enable,
                               mappaRam.MAX_NUM_STRUCT_TASTIERE_ATTIVATI,
                               general.EEPROM,
                               0,
                               PortaSeriale,
                               0x00);

            // Success depends on the vanished, tampered and cloned reads only; the enabled mask is
            // decoded along with them. Each mask is `tr[0]` + `tr[1]`*256, so bytes 05 00 give 5
            // and bytes 00 01 give 256.
            if ((trasm == 0) & (trasmS == 0) & (trasmC == 0))
            {
                _ram.DevScomparsi.Tastiere = (UInt16)(tr[0] + (tr[1]<<8));
                _ram.DevSabotati.Tastiere = (UInt16)(trS[0] + (trS[1] << 8));
                _ram.DevClonati.Tastiere = (UInt16)(trC[0] + (trC[1] << 8));
                _ram.DevAttivati.Tastiere = (UInt16)(trA[0] + (trA[1] << 8));
                pb1.Value = 2;
            }
            else
            {
                // The code reported is that of the vanished-keyboard read, even when only the
                // tampered or cloned read failed. None of the four masks in `_ram` is changed on
                // this path.
                MessaggioErrore(trasm, 0);
                pb1.Visible = false;
                return false;
            }
            pb1.Visible = false;
            return true;
        }

        /// <summary>
        /// Reads the 16-bit mask of configured keyboards from `eep_tast_presenti` in the
        /// `general.EEPROM` area into `_ram.DevPresenti.Tastiere`, low byte first.
        /// `ScriviConfigurazioneTastiere` writes the same location with the same byte order.
        /// </summary>
        public bool LeggiTastiereConfigurate(ref general.Tag_RAM_Globale _ram, ref ToolStripProgressBar pb1)
        {
            byte trasm = 255;
            byte[] tr = new byte[mappaRam.MAX_NUM_STRUCT_TASTIERE_PRESENTI];
            pb1.Visible = true;
            pb1.Minimum = 0;
            pb1.Maximum = 2;
            pb1.Value = 1;
            if (PortaSeriale == 0xff)
                return false;
            trasm = read_d_d(tr,
                               mappaRam.MAX_NUM_STRUCT_TASTIERE_PRESENTI,
                               mappaRam.eep_tast_presenti,
                               mappaRam.MAX_NUM_STRUCT_TASTIERE_PRESENTI,
                               general.EEPROM,
                               0,
                               PortaSeriale,
                               0x00);
            if (trasm == 0)
            {
                // Bytes 03 00 give 3, bytes 00 80 give 0x8000 = 32768; only the first two bytes of
                // `tr` are used.
                _ram.DevPresenti.Tastiere = (UInt16)(tr[0] + (tr[1] << 8));
                pb1.Value = 2;
            }
            else
            {
                MessaggioErrore(trasm, 0);
                pb1.Visible = false;
                return false;
            }
            pb1.Visible = false;
            return true;
        }

        /// <summary>
        /// Scrive il tipo di tastiere configurate nella ram dell'SLEXP
        /// </summary>
        /// <param name="quale">Inserire 0xffff x scrivere tutte le tastiere, valore (0-3) x scrivere solo la tastiera specifica</param>
        public bool ScriviConfigurazioneTastiere(ref general.Tag_RAM_Globale _ram, int quale, ref ToolStripProgressBar pb1)
        {
            // In 0xffff mode, the whole `DevPresenti.Tastiere` mask is written from `_ram`. Any
            // other value changes only position `quale` of the mask currently stored on the
            // device, and `_ram` is left untouched in that mode.
            byte trasm = 255;
            byte[] tr;
            if (quale == 0xffff)
            {
                tr = new byte[mappaRam.MAX_NUM_STRUCT_TASTIERE_PRESENTI];
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 1;
                // The mask is split low byte first, the inverse of the decoding in
                // `LeggiTastiereConfigurate`. For example, 0x0105 becomes `tr[0]` = 0x05 and
                // `tr[1]` = 0x01.
                tr[0] = (byte)(_ram.DevPresenti.Tastiere & 0x00ff); 
                tr[1] = (byte)((_ram.DevPresenti.Tastiere & 0xff00) >> 8); 
                if (PortaSeriale == 0xff)
                    return false;
                trasm = write_d_d(tr,
                                   mappaRam.MAX_NUM_STRUCT_TASTIERE_PRESENTI,
                                   mappaRam.eep_tast_presenti,
                                   mappaRam.MAX_NUM_STRUCT_TASTIERE_PRESENTI,
                                   general.EEPROM,
                                   0,
                                   PortaSeriale,
                                   0x00);
                if (trasm == 0)
                {
                    pb1.Value = 2;
                    pb1.Visible = false;
                    return true;
                }
                else
                {
                    MessaggioErrore(trasm, 1);
                    pb1.Visible = false;
                    return false;
                }
            }
            else                    // tastiera specifica
            {
                // Read-modify-write: the stored mask is fetched first, so bits for other keyboards
                // keep the device's values rather than those held in `_ram`.
                tr = new byte[mappaRam.MAX_NUM_STRUCT_TASTIERE_PRESENTI];
                if (PortaSeriale == 0xff)
                    return false;
                trasm = read_d_d(tr,
                                   mappaRam.MAX_NUM_STRUCT_TASTIERE_PRESENTI,
                                   mappaRam.eep_tast_presenti,
                                   mappaRam.MAX_NUM_STRUCT_TASTIERE_PRESENTI,
                                   general.EEPROM,
                                   0,
                                   PortaSeriale,
                                   0x00);
                // The bar is set up only after the read and stays at 0 until the write succeeds.
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;
                UInt16 vd = 0;
                // If the read fails, nothing is written, so the device mask stays as it was.
                if (trasm == 0)
                {
                    vd = (UInt16)(tr[0] + (tr[1] << 8));
                }
                else
                {
                    MessaggioErrore(trasm, 0);
                    pb1.Visible = false;
                    return false;
                }
                    
                // `SetBit16` receives the stored mask, `quale` cast to byte as the position, and
                // true. Its result is split back into two bytes and written to
                // `eep_tast_presenti`.
                vd = myLib.general.SetBit16(vd, (byte)quale, true);
                tr[0] = (byte)(vd & 0x00ff);
                tr[1] = (byte)((vd & 0xff00) >> 8);
                if (PortaSeriale == 0xff)
                    return false;
                trasm = write_d_d(tr,
                                   mappaRam.MAX_NUM_STRUCT_TASTIERE_PRESENTI,
                                   mappaRam.eep_tast_presenti,
                                   mappaRam.MAX_NUM_STRUCT_TASTIERE_PRESENTI,
                                   general.EEPROM,
                                   0,
                                   PortaSeriale,
                                   0x00);
                if (trasm == 0)
                {
                    pb1.Value = 2;
                    pb1.Visible = false;
                    return true;
                }
                else
                {
                    MessaggioErrore(trasm, 1);
                    pb1.Visible = false;
                    return false;
                }
            }
        }

        /// <summary>
        /// Legge lo stato delle tastiere dalla ram dell'SLEXP
        /// </summary>
        /// <param name="quale">Inserire 0xffff x leggere tutte le tastiere, valore (0-3) 
        /// x indicare la tastiera specifica</param>
        public bool LeggiTastiere(ref general.Tag_RAM_Globale _ram,  int quale, ref ToolStripProgressBar pb1)
        {
            // Unpacks keyboard programming records of `MAX_NUM_DATI_TASTIERE` bytes each. A record
            // holds two bytes of `aree` (low byte first), then three bytes per function key
            // (`tipo`, `parametro`, `opzioni.opzioni`) for `MAX_NUM_F_TASTIERE` keys, then one
            // `flags` byte. The full read fetches `MAX_NUM_STRUCT_TASTIERE` bytes from
            // `eep_prg_tastiere` at once.
            byte trasm = 255;
            byte[] tr;
            byte i, k;
            if (quale == 0xffff)
            {
                tr = new byte[mappaRam.MAX_NUM_STRUCT_TASTIERE];
                pb1.Visible = true;
                pb1.Minimum = 0;
                // In full mode the bar counts keyboards and advances while the already-read buffer
                // is unpacked.
                pb1.Maximum = general.MAX_NUM_TASTIERE;
                pb1.Value = 0;
                if (PortaSeriale == 0xff)
                    return false;
                trasm = read_d_d(tr,
                                   mappaRam.MAX_NUM_STRUCT_TASTIERE,
                                   mappaRam.eep_prg_tastiere,
                                   mappaRam.MAX_NUM_STRUCT_TASTIERE,
                                   general.EEPROM,
                                   0,
                                   PortaSeriale,
                                   0x00);
                if (trasm == 0)
                {
                    i = 0;
                    for (k = 0; k < general.MAX_NUM_TASTIERE; k++)
                    {
                        // Record k starts at `k*MAX_NUM_DATI_TASTIERE`, and its first two bytes
                        // form `aree`. For example, bytes 05 01 give 0x0105 = 261.
                        _ram.tastiere[k].aree = (UInt16)(tr[k * general.MAX_NUM_DATI_TASTIERE + 0] + (tr[k * general.MAX_NUM_DATI_TASTIERE + 1] << 8));
                        // `i` is the offset inside the current record. It restarts at 2 for each
                        // keyboard and grows by 3 per function key.
                        i = 2;
                        for (byte z = 0; z < general.MAX_NUM_F_TASTIERE; z++)                // lettura parametri associati ai tasti funzione
                        {
                            _ram.tastiere[k].tasti_funzione[z].tipo = tr[k * general.MAX_NUM_DATI_TASTIERE + i];
                            i++;
                            _ram.tastiere[k].tasti_funzione[z].parametro = tr[k * general.MAX_NUM_DATI_TASTIERE + i];
                            i++;
                            _ram.tastiere[k].tasti_funzione[z].opzioni.opzioni = tr[k * general.MAX_NUM_DATI_TASTIERE + i];
                            i++;
                        }
                        // After the loop, `i` equals 2 + 3*`MAX_NUM_F_TASTIERE`. With four
                        // function keys, for example, `flags` comes from offset 14 of the record.
                        _ram.tastiere[k].flags = tr[k * general.MAX_NUM_DATI_TASTIERE + i];
                        pb1.Value += 1;
                    }
                }
                else
                {
                    MessaggioErrore(trasm, 0);
                    pb1.Visible = false;
                    return false;
                }
            }
            else                    // tastiera specifica
            {
                // A single keyboard is read from `eep_prg_tastiere` +
                // `MAX_NUM_DATI_TASTIERE`*`quale`, so its buffer holds just that one record.
                tr = new byte[general.MAX_NUM_DATI_TASTIERE];
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;
                if (PortaSeriale == 0xff)
                    return false;
                trasm = read_d_d(tr,
                                   general.MAX_NUM_DATI_TASTIERE,
                                   mappaRam.eep_prg_tastiere + general.MAX_NUM_DATI_TASTIERE * quale,
                                   general.MAX_NUM_DATI_TASTIERE,
                                   general.EEPROM,
                                   0,
                                   PortaSeriale,
                                   0x00);
                pb1.Value = 1;
                i = 0;
                if (trasm == 0)
                {
                    // Same layout as the full read, but offsets are relative to `tr` itself
                    // because no record base needs to be added.
                    _ram.tastiere[quale].aree = (UInt16)(tr[0] + (tr[1] << 8));
                    i = 2;
                    for (byte z = 0; z < general.MAX_NUM_F_TASTIERE; z++)                // lettura parametri associati ai tasti funzione
                    {
                        _ram.tastiere[quale].tasti_funzione[z].tipo = tr[i];
                        i++;
                        _ram.tastiere[quale].tasti_funzione[z].parametro = tr[i];
                        i++;
                        _ram.tastiere[quale].tasti_funzione[z].opzioni.opzioni = tr[i];
                        i++;
                    }
                    _ram.tastiere[quale].flags = tr[i];
                    pb1.Value = 2;
                }
                else
                {
                    // On a read error the selected keyboard in `_ram` keeps its previous values.
                    MessaggioErrore(trasm, 0);
                    pb1.Visible = false;
                    return false;
                }
            }
            pb1.Visible = false;
            return true;
        }

        /// <summary>
        /// Scrive lo stato delle tastiere nella ram dell'SLEXP
        /// </summary>
        /// <param name="quale">Inserire 0xffff x scrivere tutte le tastiere, valore (0-3) 
        /// x scrivere solo la tastiera specifica</param>
        public bool ScriviTastiere(ref general.Tag_RAM_Globale _ram, int quale, ref ToolStripProgressBar pb1)
        {
            // Packs `_ram.tastiere` into the byte layout that `LeggiTastiere` unpacks and writes
            // it to the same addresses. Field order and offsets here must stay in step with that
            // method.
            byte trasm = 255;
            byte[] tr;
            byte k, j;
            if (quale == 0xffff)
            {
                tr = new byte[mappaRam.MAX_NUM_STRUCT_TASTIERE];
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;
                for (k = 0; k < general.MAX_NUM_TASTIERE; k++)
                {
                    // `j` restarts at 0 per keyboard and is added to the record base
                    // `k*MAX_NUM_DATI_TASTIERE`. `aree` is stored low byte first, so 261 becomes
                    // 0x05 followed by 0x01.
                    j = 0;
                    tr[k * general.MAX_NUM_DATI_TASTIERE + 0] = (byte)(_ram.tastiere[k].aree & 0x00ff);
                    j += 1;
                    tr[k * general.MAX_NUM_DATI_TASTIERE + j] = (byte)((_ram.tastiere[k].aree & 0xff00) >> 8);
                    j += 1;
                    for (byte z = 0; z < general.MAX_NUM_F_TASTIERE; z++)
                    {
                        tr[k * general.MAX_NUM_DATI_TASTIERE + j] = _ram.tastiere[k].tasti_funzione[z].tipo;
                        j += 1;
                        tr[k * general.MAX_NUM_DATI_TASTIERE + j] = _ram.tastiere[k].tasti_funzione[z].parametro;
                        j += 1;
                        tr[k * general.MAX_NUM_DATI_TASTIERE + j] = _ram.tastiere[k].tasti_funzione[z].opzioni.opzioni;
                        j += 1;
                    }
                    // After the function-key loop, `j` points at the last byte of the record,
                    // where `flags` is stored.
                    tr[k * general.MAX_NUM_DATI_TASTIERE + j] = _ram.tastiere[k].flags;
                }
                pb1.Value = 1;
                if (PortaSeriale == 0xff)
                    return false;
                trasm = write_d_d(tr,
                                   mappaRam.MAX_NUM_STRUCT_TASTIERE,
                                   mappaRam.eep_prg_tastiere,
                                   mappaRam.MAX_NUM_STRUCT_TASTIERE,
                                   general.EEPROM,
                                   0,
                                   PortaSeriale,
                                   0x00);
                // The bar is hidden before the result is checked, so it disappears whether the
                // write succeeded or not.
                pb1.Value = 2;
                pb1.Visible = false;
                if (trasm == 0)
                {
                    return true;
                }
                else
                {
                    MessaggioErrore(trasm, 1);
                    return false;
                }
            }
            else                // tastiera specifica
            {
                // Builds one record of `MAX_NUM_DATI_TASTIERE` bytes with offsets relative to
                // `tr`. It is written to `eep_prg_tastiere` + `MAX_NUM_DATI_TASTIERE`*`quale`,
                // leaving the other keyboards on the device unchanged.
                tr = new byte[general.MAX_NUM_DATI_TASTIERE];
                pb1.Visible = true;
                pb1.Minimum = 0;
                pb1.Maximum = 2;
                pb1.Value = 0;
                j = 0;
                tr[0] = (byte)(_ram.tastiere[quale].aree & 0x00ff);
                j += 1;
                tr[j] = (byte)((_ram.tastiere[quale].aree & 0xff00) >> 8);
                j += 1;
                for (byte z = 0; z < general.MAX_NUM_F_TASTIERE; z++)
                {
                    tr[j] = _ram.tastiere[quale].tasti_funzione[z].tipo;
                    j += 1;
                    tr[j] = _ram.tastiere[quale].tasti_funzione[z].parametro;
                    j += 1;
                    tr[j] = _ram.tastiere[quale].tasti_funzione[z].opzioni.opzioni;
                    j += 1;
                }
                tr[j] = _ram.tastiere[quale].flags;
                pb1.Value = 1;
                if (PortaSeriale == 0xff)
                    return false;
                trasm = write_d_d(tr,
                                   general.MAX_NUM_DATI_TASTIERE,
                                   mappaRam.eep_prg_tastiere + general.MAX_NUM_DATI_TASTIERE * quale,
                                   general.MAX_NUM_DATI_TASTIERE,
                                   general.EEPROM,
                                   0,
                                   PortaSeriale,
                                   0x00);
                pb1.Value = 2;
                pb1.Visible = false;
                if (trasm == 0)
                {
                    return true;
                }
                else
                {
                    MessaggioErrore(trasm, 1);
                    return false;
                }
            }
        }

        /// <summary>
        /// Legge lo stato dei lettori di prossimità dalla ram dell'SLEXP
        /// </summary>
        public bool LeggiProxiScomparsi(ref general.Tag_RAM_Globale _ram, ref ToolStripProgressBar pb1)
        {
            // Reads four proximity-reader masks and widens each to a 64-bit value in
            // `_ram.Dev*.Proxi`: vanished, tampered, cloned and enabled. `tr1` is an 8-byte
            // staging buffer, because `BitConverter.ToUInt64` always consumes eight bytes from the
            // given index.
            byte trasm = 255;
            byte trasmS = 255;
            byte trasmC = 255;
            byte trasmA = 255;
            byte[] tr = new byte[mappaRam.MAX_NUM_STRUCT_PROXI_SCOMPARSI];
            byte[] trS = new byte[mappaRam.MAX_NUM_STRUCT_PROXI_SABOTATI];
            byte[] trC = new byte[mappaRam.MAX_NUM_STRUCT_PROXI_CLONATI];
            byte[] trA = new byte[mappaRam.MAX_NUM_STRUCT_PROXI_ATTIVATI];
            byte[] tr1 = new byte[8];
            pb1.Visible = true;
            pb1.Minimum = 0;
            pb1.Maximum = 2;
            pb1.Value = 1;
            if (PortaSeriale == 0xff)
                return false;
            trasm = read_d_d(tr,
                               mappaRam.MAX_NUM_STRUCT_PROXI_SCOMPARSI,
                               mappaRam.eep_lett_scomparsi,
                               mappaRam.MAX_NUM_STRUCT_PROXI_SCOMPARSI,
                               0,
                               0,
                               PortaSeriale,
                               0x00);
            trasmS = read_d_d(trS,
                               mappaRam.MAX_NUM_STRUCT_PROXI_SABOTATI,
                               mappaRam.eep_lett_sabotati,
                               mappaRam.MAX_NUM_STRUCT_PROXI_SABOTATI,
                               0,
                               0,
                               PortaSeriale,
                               0x00);
            trasmC = read_d_d(trC,
                               mappaRam.MAX_NUM_STRUCT_PROXI_CLONATI,
                               mappaRam.eep_lett_clonati,
                               mappaRam.MAX_NUM_STRUCT_PROXI_CLONATI,
                               0,
                               0,
                               PortaSeriale,
                               0x00);
            trasmA = read_d_d(trA,
                               mappaRam.MAX_NUM_STRUCT_PROXI_ATTIVATI,
                               mappaRam.eep_user_proxi_enable,
                               mappaRam.MAX_NUM_STRUCT_PROXI_ATTIVATI,
                               general.EEPROM,
                               0,
                               PortaSeriale,
                               0x00);

            // The first three reads decide success. The enabled result is not checked before
            // use.
            if ((trasm == 0) & (trasmS == 0) & (trasmC == 0))
            {
                // Copies `MAX_NUM_STRUCT_PROXI_SCOMPARSI` bytes into `tr1` before decoding, a
                // count that must not exceed 8, the length of `tr1`. `ToUInt64` uses the
                // platform's byte order, low byte first on little-endian machines. For example,
                // bytes 01 02 00 00 00 00 00 00 give 0x0201 = 513.
                for (byte d = 0; d < mappaRam.MAX_NUM_STRUCT_PROXI_SCOMPARSI; d++)
                    tr1[d] = tr[d];
                _ram.DevScomparsi.Proxi = BitConverter.ToUInt64(tr1, 0);

                for (byte d = 0; d < mappaRam.MAX_NUM_STRUCT_PROXI_SABOTATI; d++)
                    tr1[d] = trS[d];
                _ram.DevSabotati.Proxi = BitConverter.ToUInt64(tr1, 0);

                for (byte d = 0; d < mappaRam.MAX_NUM_STRUCT_PROXI_CLONATI; d++)
                    tr1[d] = trC[d];
                _ram.DevClonati.Proxi = BitConverter.ToUInt64(tr1, 0);

                for (byte d = 0; d < mappaRam.MAX_NUM_STRUCT_PROXI_ATTIVATI; d++)
                    tr1[d] = trA[d];
                _ram.DevAttivati.Proxi = BitConverter.ToUInt64(tr1, 0);

                // All four 64-bit masks are stored in `_ram` before the bar is marked complete.
                pb1.Value = 2;
            }
            else
            {
                // The reported error is the code of the first read, even when only the tampered
                // or cloned read failed.
                MessaggioErrore(trasm, 0);
                pb1.Visible = false;
                return false;
            }
            pb1.Visible = false;
            return true;
        }

        /// <summary>
        /// Reads the configured proximity-reader mask from `eep_lett_presenti` in the
        /// `general.EEPROM` area into `_ram.DevPresenti.Proxi`. `tr` is fixed at 8 bytes, so
        /// `MAX_NUM_STRUCT_PROXI_PRESENTI` must be at most 8 for both the read and the copy to stay
        /// in bounds.
        /// </summary>
        public bool LeggiProxiConfigurati(ref general.Tag_RAM_Globale _ram, ref ToolStripProgressBar pb1)
        {
            byte trasm = 255;
            byte[] tr = new byte[8];
            byte[] tr1 = new byte[8];
            pb1.Visible = true;
            pb1.Minimum = 0;
            pb1.Maximum = 2;
            pb1.Value = 0;
            if (PortaSeriale == 0xff)
                return false;
            trasm = read_d_d(tr,
                               mappaRam.MAX_NUM_STRUCT_PROXI_PRESENTI,
                               mappaRam.eep_lett_presenti,
                               mappaRam.MAX_NUM_STRUCT_PROXI_PRESENTI,
                               general.EEPROM,
                               0,
                               PortaSeriale,
                               0x00);
            pb1.Value = 1;
            if (trasm == 0)
            {
                for (byte d = 0; d < mappaRam.MAX_NUM_STRUCT_PROXI_PRESENTI; d++)
                    tr1[d] = tr[d]; 
                // `tr1` is freshly allocated and zeroed on each call. If fewer than eight bytes
                // are copied, the upper bytes of the 64-bit value stay 0; for example, a two-byte
                // read of 03 00 gives 3.
                _ram.DevPresenti.Proxi = BitConverter.ToUInt64(tr1, 0);  
                // The bar stays at 1 of 2 on success; it is hidden just after, so the final value
                // is not shown.
                pb1.Value = 1;
            }
            else
            {
                MessaggioErrore(trasm, 0);
                pb1.Visible = false;
                return false;
            }
            pb1.Visible = false;
            return true;
        }
    }
}
