/*
 * Reads live state from the panel and sends commands to it over the serial port in PortaSeriale,
 * through read_d_d and write_d_d, which return 0 on success. The polling methods cover the keypad
 * display, areas, zones, timers and walk test. Each copies raw bytes into a caller's structure and
 * collapses any transfer error into the return code 1. EseguiComando writes a PIN-prefixed command
 * block and then reads back the panel's outcome byte. For field analysis, CaricaStrutturaWHO must
 * fill the PrgMap table before LeggiValori is called repeatedly, because each LeggiValori call
 * uses that table to decide whether to plot its second value.
 */
using System;
using ibrido;
using myLib;

namespace Centrale2
{
    partial class Comm
    {

        public byte LeggiDisplay(ref byte[] Display, ref byte[] Led, byte TTY)
        {
            byte ret = 0;
            byte[] Dummy;
            int Address = 0;
            //leggo la word con l'indirizzo del frame display
            Dummy = new byte[2];
            // The frame address is stored as two bytes, low byte first, at a fixed RAM location.
            // For example, bytes {0x40, 0x07} give 0x0740.
            ret = read_d_d(ref Dummy, 2, mappaRam.d_frame_disp_addr, 2, EEPROM.PERIF_TASTIERA, TTY, PortaSeriale, 0);
            if (ret == 0)
            {
                Address = Dummy[1] * 0x100 + Dummy[0];
                Dummy = new byte[6];
                // Display must hold at least 384 bytes. The code returned is the one from the LED
                // read that follows, not from this read.
                ret = read_d_d(ref Display, 384, Address, 384, EEPROM.PERIF_TASTIERA, TTY, PortaSeriale, 0);
                ret = read_d_d(ref Led, 1, 1880, 1, EEPROM.PERIF_TASTIERA, TTY, PortaSeriale, 0);
            }
            else
                ret = 1;
            return ret;
        }

        public byte AreeRealTime(ref general.T_Aree_RealTime[] AreeRealTime)
        {
            byte ret = 255;
            byte[] Dummy;
            byte tt = 0;
            // The first MAX/2+1 bytes hold one 4-bit arming state per partition. They are followed
            // by 10 bytes: five bitfields of two bytes each.
            byte count = Convert.ToByte(general.MAX_NUM_PARTIZIONI / 2 + 1 + 10);
            byte step = Convert.ToByte(general.MAX_NUM_PARTIZIONI / 2 + 1);
            Dummy = new byte[count];
            ret = read_d_d(ref Dummy, count, mappaRam.com_read_stato_area, count, 0, 0, PortaSeriale, 0);
            if (ret != 0)
                return 1;
            for (byte i = 0; i < general.MAX_NUM_PARTIZIONI; i++)
            {
                // Even partitions take the low nibble and odd ones the high nibble of byte i/2.
                // For example, partitions 4 and 5 share Dummy[2].
                if (Convert.ToByte(i % 2) == 0)
                {
                    tt = 0x0F;
                    AreeRealTime[i].Inserimento = Convert.ToByte(Dummy[i / 2] & tt);
                }
                else
                {
                    tt = 0xF0;
                    AreeRealTime[i].Inserimento = Convert.ToByte((Dummy[i / 2] & tt) >> 4); ;
                }
                // The bitfields start at offset step and are 2 bytes apart, so each holds 16 bits.
                // Partition i is bit i%8 of byte i/8 within its field. For example, partition 10
                // is bit 2 of Dummy[step+1].
                if (myLib.general.IsBitSet(Dummy[step + i / 8], Convert.ToByte(i % 8)))
                    AreeRealTime[i].Allarme = 1;
                else
                    AreeRealTime[i].Allarme = 0;
                if (myLib.general.IsBitSet(Dummy[step + 2 + i / 8], Convert.ToByte(i % 8)))
                    AreeRealTime[i].Sabotaggio = 1;
                else
                    AreeRealTime[i].Sabotaggio = 0;
                if (myLib.general.IsBitSet(Dummy[step + 4 + i / 8], Convert.ToByte(i % 8)))
                    AreeRealTime[i].MemAllarme = 1;
                else
                    AreeRealTime[i].MemAllarme = 0;
                if (myLib.general.IsBitSet(Dummy[step + 6 + i / 8], Convert.ToByte(i % 8)))
                    AreeRealTime[i].MemSabotaaggio = 1;
                else
                    AreeRealTime[i].MemSabotaaggio = 0;
                if (myLib.general.IsBitSet(Dummy[step + 8 + i / 8], Convert.ToByte(i % 8)))
                    AreeRealTime[i].AbilitaAutoins = 1;
                else
                    AreeRealTime[i].AbilitaAutoins = 0;
            }
            ret = 0;
            return ret;
        }

        public byte ZoneRealTime(ref general.T_Zone_RealTime ZoneRealTime)
        {
            byte ret = 255;
            byte ret1 = 255;
            byte ret2 = 255;

            // The sizes follow from MAX_NUM_TERMINALI_LOGICI. With 64 terminals, count is 33,
            // step1 is 34 and step2 is 17+9+10=36. Convert.ToByte throws if a size exceeds 255.
            byte count = Convert.ToByte(general.MAX_NUM_TERMINALI_LOGICI * 2 * 2 / 8 + 1);
            byte step1 = Convert.ToByte(general.MAX_NUM_TERMINALI_LOGICI * 2 / 8 + 1 + (general.MAX_NUM_TERMINALI_LOGICI * 2 / 8 + 1));
            byte step2 = Convert.ToByte(general.MAX_NUM_TERMINALI_LOGICI * 2 / 8 + 1 + (general.MAX_NUM_TERMINALI_LOGICI / 8 + 1) + (general.MAX_NUM_TERMINALI_LOGICI / 8 + 1 + 1));
            byte[] Dummy = new byte[count];
            byte[] Dummy1 = new byte[step1];
            byte[] Dummy2 = new byte[step2];

            ret = read_d_d(ref Dummy, count, mappaRam.com_read_tr_zone, count, 0, 0, PortaSeriale, 0);
            ret1 = read_d_d(ref Dummy1, step1, mappaRam.com_read_stato_zone1, step1, 0, 0, PortaSeriale, 0);
            ret2 = read_d_d(ref Dummy2, step2, mappaRam.com_read_stato_zone2, step2, 0, 0, PortaSeriale, 0);

            // All three buffers are copied even when a read failed, so the structure is always
            // fully allocated. Only the return code tells whether its contents are valid.
            ZoneRealTime.TRZone = new byte[count];
            for (byte i = 0; i < count; i++)
                ZoneRealTime.TRZone[i] = Dummy[i];

            ZoneRealTime.Zone1 = new byte[step1];
            for (byte i = 0; i < step1; i++)
                ZoneRealTime.Zone1[i] = Dummy1[i];

            ZoneRealTime.Zone2 = new byte[step2];
            for (byte i = 0; i < step2; i++)
                ZoneRealTime.Zone2[i] = Dummy2[i];

            // The non-short-circuit & still checks all three results. Any failure gives 1.
            if (ret == 0 & ret1 == 0 & ret2 == 0)
                ret = 0;
            else
                ret = 1;
            return ret;
        }

        public byte TimerRealTime(ref general.T_Timer_RealTime TimerRealTime)
        {
            byte ret = 255;
            byte ret1 = 255;

            byte[] Dummy = new byte[2];
            byte[] Dummy1 = new byte[2];

            ret = read_d_d(ref Dummy, 2, mappaRam.stato_timers_rt, 2, 0, 0, PortaSeriale, 0);
            // This read uses peripheral value 0xFF, where the other real-time reads here use 0.
            ret1 = read_d_d(ref Dummy1, 2, mappaRam.eep_user_timer_enable, 2, 0xFF, 0, PortaSeriale, 0);

            TimerRealTime.TRTimer = new byte[2];
            for (byte i = 0; i < 2; i++)
                TimerRealTime.TRTimer[i] = Dummy[i];

            TimerRealTime.ENTimer = new byte[2];
            for (byte i = 0; i < 2; i++)
                TimerRealTime.ENTimer[i] = Dummy1[i];

            if (ret == 0 & ret1 == 0)
                ret = 0;
            else
                ret = 1;
            return ret;
        }

        public byte WalkTest(ref general.T_WalkTEst_RealTime WTZoneRealTime)
        {
            byte ret = 255;
            byte count = 0;

            // This uses two bits per logical terminal plus one spare byte. WalkTestReset must use
            // the same size so that it clears exactly this block.
            count = Convert.ToByte(general.MAX_NUM_TERMINALI_LOGICI * 2 / 8 + 1);
            byte[] Dummy = new byte[count];

            ret = read_d_d(ref Dummy, count, mappaRam.walk_test_zones, count, 0, 0, PortaSeriale, 0);

            WTZoneRealTime.TRWTZone = new byte[count];
            for (byte i = 0; i < count; i++)
                WTZoneRealTime.TRWTZone[i] = Dummy[i];

            if (ret == 0)
                ret = 0;
            else
                ret = 1;
            return ret;
        }

        public byte WalkTestReset()
        {
            byte ret = 255;
            byte count = 0;

            count = Convert.ToByte(general.MAX_NUM_TERMINALI_LOGICI * 2 / 8 + 1);
            // A new byte array is all zeros, so the write below clears every walk-test flag.
            byte[] Dummy = new byte[count];

            ret = write_d_d(ref Dummy, count, mappaRam.walk_test_zones, count, 0, 0, PortaSeriale, 0);

            if (ret == 0)
                ret = 0;
            else
                ret = 1;
            return ret;
        }

        public byte LeggiTipoTastiera(byte IDTastiera)
        {
            byte ret = 255;
            byte[] Dummy;
            byte RetVal;
            Dummy = new byte[1];

            ret = read_d_d(ref Dummy, 1, mappaRam.tastiera_tipo, 1, EEPROM.PERIF_TASTIERA, IDTastiera, PortaSeriale, 0);
            if (ret == 0)
                RetVal = Convert.ToByte((Dummy[0] & 0x38) >> 3);
            else
                RetVal = 0;
            return RetVal;
        }

        public bool VerificaPresenzaDevice(byte DevType, byte OrdDevice)
        {
            byte[] Dummy = new byte[1];
            byte ret = 0;

            // Presence is judged only by whether a one-byte read succeeds. A port value of 255
            // means no port, and the method returns false without any traffic. Any DevType not
            // listed does no read and returns true, because ret stays 0.
            switch (DevType)
            {
                case EEPROM.PERIF_TASTIERA:
                    if (PortaSeriale == 255)
                        return false;
                    ret = read_d_d(ref Dummy, 1, 0, 1, EEPROM.PERIF_TASTIERA, OrdDevice, PortaSeriale, 0);
                    break;
                case EEPROM.PERIF_GSM:
                    if (PortaSeriale == 255)
                        return false;
                    ret = read_d_d(ref Dummy, 1, mappaRam.e_valori_letti, 1, EEPROM.PERIF_GSM, OrdDevice, PortaSeriale, 0);
                    break;
                case EEPROM.PERIF_INGRESSO:
                    if (PortaSeriale == 255)
                        return false;
                    ret = read_d_d(ref Dummy, 1, 0, 1, EEPROM.PERIF_INGRESSO, OrdDevice, PortaSeriale, 0);
                    break;
            }
            return ret == 0 ? true : false;
        }

        public byte EseguiComando(string PIN, byte CmdType, byte CMD, byte Oggetto, byte Oggetto1)
        {
            byte Pos = 0;
            byte SrcPos = 0;
            byte MoveBit = 0;
            byte MBResp = 0;
            byte[] Buff = null;
            byte[] Esito=new byte[1];
            byte ret = 0;

            // Each of the first six PIN characters must be a digit or a space. A space becomes
            // 0xFF. Any other character makes Convert.ToByte throw, and because this loop runs
            // before the try block, the exception reaches the caller.
            PIN = PIN.PadRight(6);
            byte[] TmpPIN = new byte[6];
            for (byte i = 0; i < 6; i++)
            {
                if (PIN.Substring(i, 1).Trim() != "")
                    TmpPIN[i] = Convert.ToByte(PIN.Substring(i, 1));
                else
                    TmpPIN[i] = 0xFF;
            }
            try
            {
           switch (CmdType)
           {
               case 0x01:
                   // il byte del comando diventa 4 bit + 4 bit per 2 oggetti contemporaneamente
                   // quindi gestisco dispari e pari differentemente
                   Buff = new byte[14];
                   Buff[0] = TmpPIN[0];
                   Buff[1] = TmpPIN[1];
                   Buff[2] = TmpPIN[2];
                   Buff[3] = TmpPIN[3];
                   Buff[4] = TmpPIN[4];
                   Buff[5] = TmpPIN[5];
                   Buff[6] = 0;
                   Buff[7] = 0;
                   Buff[8] = 0;
                   Buff[9] = 0;
                   Buff[10] = 0;
                   Buff[11] = 0;
                   Buff[12] = 0;
                   Buff[13] = 0;
                   // Objects are numbered from 1, and each pair shares one byte after the PIN.
                   // Object 1 goes in the low nibble of Buff[6], object 2 in the high nibble of
                   // Buff[6], and object 3 in the low nibble of Buff[7]. Every other object's
                   // nibble stays 0.
                   SrcPos = Convert.ToByte(Oggetto % 2);
                   if (SrcPos == 0) // PARI
                   {
                       Pos = Convert.ToByte(5 + Oggetto / 2);
                       Buff[Pos] = Convert.ToByte(CMD << 4 & 0xF0);
                   }
                   else  // DISPARI
                   {
                       Pos = Convert.ToByte(6 + Oggetto / 2);
                       Buff[Pos] = Convert.ToByte(CMD & 0x0F);
                   }
                   // Objects above 16 index past Buff[13] and throw. The catch below turns that
                   // into 0xFF.
                   ret = write_d_d(ref Buff,14, CMD_AREA_INSERIMENTI_ADDRESS,Convert.ToByte(14), 0, 0, this.PortaSeriale, 0);
                   break;
               case 0x02:
                   // il reset area è un campo binario di 1 byte per ogni 8 partizioni
                   Buff = new byte[8];
                   Buff[0] = TmpPIN[0];
                   Buff[1] = TmpPIN[1];
                   Buff[2] = TmpPIN[2];
                   Buff[3] = TmpPIN[3];
                   Buff[4] = TmpPIN[4];
                   Buff[5] = TmpPIN[5];
                   Buff[6] = 0;
                   Buff[7] = 0;
        
                   // Objects are numbered from 1, with one bit each. For example, object 10 gives
                   // Pos 7 and bit 1. Object 0 makes the bit index -1, and Convert.ToByte then
                   // throws, which is caught as 0xFF.
                   Pos = Convert.ToByte(6 + ((Oggetto - 1) / 8));
                   MoveBit = Convert.ToByte((Oggetto - 1) % 8);
                
                   Buff[Pos] = myLib.general.SetBit(Buff[Pos], MoveBit, true);
                   ret = write_d_d(ref Buff, 8, CMD_AREA_RESETAREA_ADDRESS, 8, 0, 0, this.PortaSeriale, 0);
                   break;
               case 0x03:
                   // con zona in- esclusa posso fare una operazione alla volta
                   Buff = new byte[9];
                   Buff[0] = TmpPIN[0];
                   Buff[1] = TmpPIN[1];
                   Buff[2] = TmpPIN[2];
                   Buff[3] = TmpPIN[3];
                   Buff[4] = TmpPIN[4];
                   Buff[5] = TmpPIN[5];

                
                   Buff[6] = Oggetto;
                   Buff[7] = Oggetto1;
                   Buff[8] = CMD;
                   ret = write_d_d(ref Buff, 9, CMD_ZONA_INCESC_ADDRESS, 9, 0, 0, PortaSeriale, 0);
                   break;
               case 0x04:
                   Buff = new byte[8];
                   Buff[0] = TmpPIN[0];
                   Buff[1] = TmpPIN[1];
                   Buff[2] = TmpPIN[2];
                   Buff[3] = TmpPIN[3];
                   Buff[4] = TmpPIN[4];
                   Buff[5] = TmpPIN[5];

                   Buff[6] = Oggetto;
                   Buff[7] = CMD;
                   ret = write_d_d(ref Buff, 8, CMD_USCITA_ATTDIS_ADDRESS, 8, 0, 0, PortaSeriale, 0);
                    break;
            }
            // After a successful write, the outcome byte is read from CMD_READ_ESITO_COM_PC and
            // returned as is. Any transfer failure or exception returns 0xFF, as does a CmdType
            // not listed above, which skips the write but still reads the outcome byte.
            if (ret == 0)
            {
                MBResp = read_d_d(ref Esito, 1, CMD_READ_ESITO_COM_PC, 1, 0, 0, PortaSeriale, 0);
                if (MBResp == 0)
                    return Esito[0];
                else
                    return 0xff;
            }
            else
                return 0xff;
            }
            catch
            {
                return 0xff;
            }
        }

        public byte CaricaStrutturaWHO(ref frmAnalisiCampo.T_PrgMap[] PrgMap, byte AddressLettore)
        {

            byte ret = 0;
            byte Esito = 0;
            byte[] BufferRead;
            byte[] ReadWho = new byte[50 * 3];
            int DimBuffRead = 0;
            // The table is reallocated before any read, so on failure the caller gets 50
            // zero-filled entries of three bytes each.
            PrgMap = new frmAnalisiCampo.T_PrgMap[50];
            UInt16 arr;
            byte a = 0;

            for (a = 0; a < 50; a++)
            {
                PrgMap[a].PrgArray = new byte[3];
            }
            byte WhoLetto = 0;
            a = 0;

            for (byte i = 0; i < 5; i++)
            {
                // Five consecutive 30-byte blocks of 10 WHO entries each are read from 0x9000
                // onward. For example, block 2 starts at 0x903C and fills entries 20–29.
                arr = Convert.ToUInt16(0x9000 + (i *10 * 3));
                Esito = 0;
                DimBuffRead = 30 + 1;
                BufferRead = new byte[DimBuffRead];

                //provo 4 volte poi lascio perdere se non ottengo risultati
                for (byte j = 0; j < 4; j++)
                {
                    // Each read fetches 31 bytes. A block counts as valid only when its first byte
                    // is 0xCC. It is tried up to four times, and if all four fail, the whole load
                    // returns 1.
                    ret = read_d_d(ref BufferRead, DimBuffRead, arr, DimBuffRead, 1, AddressLettore, PortaSeriale, 0);
                    if (ret == 0)
                    {
                        if (BufferRead[0] == 0xCC)
                        {
                            Esito = 1;
                            break;
                        }                        
                    }
                }
                if (Esito == 1)
                {
                    //accodo al buff letto di dati i dati che ho ottenuto
                    for (byte x = 0; x < DimBuffRead - 1; x++)
                    {
                        ReadWho[WhoLetto] = BufferRead[x + 1];
                        WhoLetto++;
                    }
                }
                else
                    return 1;
            }
            //scorro i dati letti e inserisco nella struttura
            for (Int32 k = 0; k < ReadWho.Length; k++)
            {
                // Byte k goes to entry k/3, slot k%3. For example, k=7 lands in entry 2, slot 1.
                PrgMap[k / 3].PrgArray[k % 3] = ReadWho[k];
               
            }
            return 0;
        }

        private bool VerificaTerminale(byte IndirizzoLettore, byte Who, byte TerminaleFisico, frmAnalisiCampo.T_PrgMap[] PrgMap)
        {
            byte pos = 0;
            for (byte i = 0; i < 3; i++)
            {
                // A slot value of 0xFF means the slot is unused. Otherwise the physical terminal
                // number is the slot value + 10 + 5 × reader address. For example, slot 2 on
                // reader 3 gives 27. Who must be below 50, or indexing throws.
                if (PrgMap[Who].PrgArray[i] != 0xFF)
                {
                    pos = Convert.ToByte(PrgMap[Who].PrgArray[i] + 10 + (IndirizzoLettore * 5));
                    if (pos == TerminaleFisico)
                        return true;
                }
            }
            return false;
        }

        public void LeggiValori(byte AddressLettore, byte TerminaleFisico, ref object[] Riga1, ref object[] Riga2, frmAnalisiCampo.T_PrgMap[] PrgMap)
        {
            bool VerificaWho = false;
            byte ret;
            byte WhoLetto = 0;
            byte[] ReadArray = new byte[11];
            UInt16 Averaged;

            //leggio il numero letto dal lettore selezionato
            ret = read_d_d(ref ReadArray, 11, 1280, 11, 1, AddressLettore, PortaSeriale, 0);            
            if (ret == 0)
            {
                WhoLetto = ReadArray[3];

                VerificaWho = VerificaTerminale(AddressLettore, WhoLetto, TerminaleFisico, PrgMap);

                // Both rows must have at least 50 columns. Column 0 is dropped, and column 49
                // receives the new sample.
                for (int _i = 1; _i < 50; _i++)
                {
                    // sposto le colonne successive sulla precedente (1->0,2->1 etc)
                    Riga1[_i - 1] = Riga1[_i];
                    Riga2[_i - 1] = Riga2[_i];
                }
                Averaged = Convert.ToUInt16((ReadArray[4]) + (256 * ReadArray[5]));
                // The value is converted from two's complement by hand. For example, 0xFFFE =
                // 65534 gives (65535−65534+1)·−1 = −2. Negative results are boxed as int and
                // others as UInt16, so readers of the row should not assume a single element type.
                if (Averaged >= 32768)
                    Riga1[49] = (((65535 - Averaged) + 1) * -1);
                else
                    Riga1[49] = Averaged;
                // The second row is plotted only when the WHO read maps to the chosen terminal.
                // Otherwise the previous value is repeated, which keeps that trace flat.
                if (VerificaWho)
                {
                    Averaged = Convert.ToUInt16((ReadArray[0]) + (256 * ReadArray[1]));
                    if (Averaged >= 32768)
                        Riga2[49] = (((65535 - Averaged) + 1) * -1);
                    else
                        Riga2[49] = Averaged;
                }
                else
                    Riga2[49] = Riga2[48];
            }
        }

    }
}
