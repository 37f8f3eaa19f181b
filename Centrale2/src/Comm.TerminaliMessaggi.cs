/*
 * Moves the terminal section and the voice-message area between the in-memory image _ram and the
 * device's memories, using read_d_d and write_d_d for every transfer; a return code of 0 from them
 * means success. LeggiTerminali and ScriviTerminali chain several block transfers in a fixed
 * order, each running only if every earlier one returned 0, and convert between flat byte records
 * and the fields of _ram. The description blocks have no fixed address: each is found by first
 * reading a two-byte pointer from the device. The message methods treat data flash as 10-byte slot
 * headers, each holding start and end addresses of a body elsewhere in the same flash, and mirror
 * that layout byte for byte in a caller buffer. The version methods read or write a 16-byte ASCII
 * block at one fixed flash address, and message reading is gated on that version.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace Centrale2
{
  partial class Comm
  {
    //Routine di lettura terminali
    //terminali logici
    private byte LeggiTerminaliLogici(ref byte[] temp)
    {
      // Reads all logical-terminal records as one contiguous EEPROM block starting at
      // eep_prg_terminals, MAX_NUM_TERMINALI_LOGICI records of MAX_NUM_DATI_TERMINALI bytes each;
      // temp is replaced by a fresh array even when the read then fails.
      byte ret = 0;
      temp = new byte[(general.MAX_NUM_TERMINALI_LOGICI * general.MAX_NUM_DATI_TERMINALI)];
      ret = read_d_d(temp, (general.MAX_NUM_TERMINALI_LOGICI * general.MAX_NUM_DATI_TERMINALI), mappaRam.eep_prg_terminals, (general.MAX_NUM_TERMINALI_LOGICI * general.MAX_NUM_DATI_TERMINALI), general.EEPROM, 0, PortaSeriale, 0);
      return ret;
    }
    //terminali descrizione
    private byte LeggiTerminaliDescr(ref byte[] temp)
    {
      byte ret = 0;
      byte[] punt_desc = new byte[2];
      int indizio = 0;
      // The start of the description table is fetched as a two-byte pointer at k_sw_str_zone, read
      // with a memory selector of 0 instead of general.EEPROM.
      ret = read_d_d(punt_desc, 2, mappaRam.k_sw_str_zone, 2, 0, 0, PortaSeriale, 0);
      if (ret != 0) return ret;
      // Little-endian pointer: bytes {0x10, 0x02} give 0x02 * 256 + 0x10 = 528.
      indizio = punt_desc[1] * 256 + punt_desc[0];
      // Two 16-byte descriptions per logical terminal, matching the MAX_NUM_TERMINALI_LOGICI * 2
      // loop that decodes them in LeggiTerminali.
      temp = new byte[general.MAX_NUM_TERMINALI_LOGICI * 2 * 16];
      ret = read_d_d(temp, (general.MAX_NUM_TERMINALI_LOGICI * 2 * 16), indizio, (general.MAX_NUM_TERMINALI_LOGICI * 2 * 16), general.EEPROM, 0, PortaSeriale, 0);
      return ret;
    }
    //uscite descrizione
    private byte LeggiUsciteDescr(ref byte[] temp)
    {
      byte ret = 0;
      byte[] punt_desc = new byte[2];
      int indizio = 0;

      // Same pointer scheme as LeggiTerminaliDescr, but through k_sw_str_rele, for the
      // fixed-output descriptions of 16 bytes each.
      ret = read_d_d(punt_desc, 2, mappaRam.k_sw_str_rele, 2, 0, 0, PortaSeriale, 0);
      if (ret != 0) return ret;
      indizio = punt_desc[1] * 256 + punt_desc[0];
      temp = new byte[48];
      ret = read_d_d(temp, general.MAX_NUM_USCITE_FISSE * 16, indizio, general.MAX_NUM_USCITE_FISSE * 16, general.EEPROM, 0, PortaSeriale, 0);
      return ret;
    }

    //zone
    private byte LeggiZone(ref byte[] temp)
    {
      byte ret = 0;
      // Zone records are 8 bytes each, two per logical terminal; the byte layout is decoded in
      // LeggiTerminali and built in ScriviTerminali.
      temp = new byte[(general.MAX_NUM_TERMINALI_LOGICI * 2 * 8)];
      ret = read_d_d(temp, (general.MAX_NUM_TERMINALI_LOGICI * 2 * 8), mappaRam.eep_prg_zones, (general.MAX_NUM_TERMINALI_LOGICI * 2 * 8), general.EEPROM, 0, PortaSeriale, 0);
      return ret;
    }

    //uscite fisse
    private byte LeggiUsciteFisse(ref byte[] temp)
    {
      byte ret = 0;
      // Two bytes per fixed output: tempo_mono, then opt_out.opzioni.
      temp = new byte[general.MAX_NUM_USCITE_FISSE * 2];
      ret = read_d_d(temp, general.MAX_NUM_USCITE_FISSE * 2, mappaRam.eep_prg_term_onboard, general.MAX_NUM_USCITE_FISSE * 2, general.EEPROM, 0, PortaSeriale, 0);
      return ret;
    }

    //Funzione di lettura della sezione Terminali
    public bool LeggiTerminali(ref general.Tag_RAM_Globale _ram,ref ToolStripProgressBar pb1)
    {
      // Each ret_n stays 0xff until its step runs, so a skipped step never passes as success in
      // the later checks.
      byte ret = 0xff, ret_1 = 0xff, ret_2 = 0xff, ret_3 = 0xff,ret_4 = 0xff,ret_5 = 0xff,ret_6 = 0xff;
      byte i = 0;
      byte[] aree = new byte[2];

      byte[] TempTerminaliFisici = null, TempTerminaliLogici = null, TempDescrizioni = null, TempZone = null, TempUsciteFisse = null, TempDescrUscitefisse=null;

      // The bar has only two stages: 1 while reading, 2 once every block has arrived and is being
      // decoded.
      pb1.Visible = true;
      pb1.Minimum = 0;
      pb1.Maximum = 2;
      pb1.Value = 1;
      // Each read starts only when all earlier codes are 0, so after a failure the later temp
      // arrays stay null and are never decoded.
      ret = LeggiTerminaliFisici(ref TempTerminaliFisici);
      if (ret == 0) ret_1 = LeggiTerminaliLogici(ref TempTerminaliLogici);
      if ((ret == 0) & (ret_1 == 0)) ret_2 = LeggiTerminaliDescr(ref TempDescrizioni);
      if ((ret == 0) & (ret_1 == 0) & (ret_2 == 0)) ret_3 = LeggiZone(ref TempZone);
      if ((ret == 0) & (ret_1 == 0) & (ret_2 == 0) & (ret_3 == 0)) ret_4 = LeggiUsciteFisse(ref TempUsciteFisse);
      if ((ret == 0) & (ret_1 == 0) & (ret_2 == 0) & (ret_3 == 0) & (ret_4 == 0)) ret_5 = LeggiUsciteDescr(ref TempDescrUscitefisse); 
      // _ram is written only inside this branch, after all six reads succeeded, so a failed read
      // leaves the previous contents of _ram as they were.
      if ((ret == 0) & (ret_1 == 0) & (ret_2 == 0) & (ret_3 == 0) & (ret_4 == 0)  & (ret_5 == 0))
      {
        pb1.Value = 2;
        // The physical-terminal block is copied byte for byte into VettoreTerminaliFisici.
        for (i = 0; i < general.MAX_NUM_TERMINALI_FISICI; i++)
        {
          _ram.VettoreTerminaliFisici[i] = TempTerminaliFisici[i];
        }
        // Record i starts at i * MAX_NUM_DATI_TERMINALI: offsets 0 to 4 are the five soglie, 5
        // bilanciamento, 6 to 8 livelli_1 to livelli_3, 9 tempo_mono, 10 opt_out.opzioni, 11
        // tipo_term. With a record size of 12, the tempo_mono of terminal 2 comes from byte 2 * 12
        // + 9 = 33.
        for (i = 0; i < general.MAX_NUM_TERMINALI_LOGICI; i++)
        {
          // coordinamento dati terminali logici
          _ram.Terminali[i].soglie[0] = TempTerminaliLogici[i * general.MAX_NUM_DATI_TERMINALI];
          _ram.Terminali[i].soglie[1] = TempTerminaliLogici[(i * general.MAX_NUM_DATI_TERMINALI) + 1];
          _ram.Terminali[i].soglie[2] = TempTerminaliLogici[(i * general.MAX_NUM_DATI_TERMINALI) + 2];
          _ram.Terminali[i].soglie[3] = TempTerminaliLogici[(i * general.MAX_NUM_DATI_TERMINALI) + 3];
          _ram.Terminali[i].soglie[4] = TempTerminaliLogici[(i * general.MAX_NUM_DATI_TERMINALI) + 4];
          _ram.Terminali[i].bilanciamento = TempTerminaliLogici[(i * general.MAX_NUM_DATI_TERMINALI) + 5];
          _ram.Terminali[i].livelli_1 = TempTerminaliLogici[(i * general.MAX_NUM_DATI_TERMINALI) + 6];
          _ram.Terminali[i].livelli_2 = TempTerminaliLogici[(i * general.MAX_NUM_DATI_TERMINALI) + 7];
          _ram.Terminali[i].livelli_3 = TempTerminaliLogici[(i * general.MAX_NUM_DATI_TERMINALI) + 8];
          _ram.Terminali[i].tempo_mono = TempTerminaliLogici[(i * general.MAX_NUM_DATI_TERMINALI) + 9];
          _ram.Terminali[i].opt_out.opzioni = TempTerminaliLogici[(i * general.MAX_NUM_DATI_TERMINALI) + 10];
          _ram.Terminali[i].tipo_term = TempTerminaliLogici[(i * general.MAX_NUM_DATI_TERMINALI) + 11];
        }

        // Descriptions and zones share one index over MAX_NUM_TERMINALI_LOGICI * 2 entries:
        // description i is bytes i*16 to i*16+15, and zone i is bytes i*8 to i*8+7.
        for (i = 0; i < (general.MAX_NUM_TERMINALI_LOGICI * 2); i++)
        {
          //caricamento descrizione terminali
          _ram.Descrizioni.logici[i].descrizione = MyGetString(TempDescrizioni, i * 16, 16);
          //lettura zone
          aree[0] = TempZone[i * 8];
          aree[1] = TempZone[i * 8 + 1];
          // Aree is the first two zone bytes read as a UInt16 in the host byte order of
          // BitConverter; on a little-endian machine {0x05, 0x01} gives 0x0105 = 261.
          _ram.Zone[i].Aree = BitConverter.ToUInt16(aree,0);
          _ram.Zone[i].tipo_zona = TempZone[(i * 8) + 2];
          _ram.Zone[i].opzioni = TempZone[(i * 8) + 3];
          _ram.Zone[i].cicli = TempZone[(i * 8) + 4];
          _ram.Zone[i].durata = TempZone[(i * 8) + 5];
          _ram.Zone[i].sensibilita = TempZone[(i * 8) + 6];
          _ram.Zone[i].impulsi = TempZone[(i * 8) + 7];
        }

        // Each fixed output gets its two setting bytes and its 16-byte description from the block
        // found through k_sw_str_rele.
        for (i = 0; i < general.MAX_NUM_USCITE_FISSE; i++)
        {
          //lettura uscite fisse
          _ram.Uscite[i].tempo_mono = TempUsciteFisse[i * 2];
          _ram.Uscite[i].opt_out.opzioni = TempUsciteFisse[i * 2 + 1];
          _ram.Descrizioni.uscitefisse[i].descrizione=MyGetString(TempDescrUscitefisse,i*16,16);
        }
      }
      else
      {
        // The checks run from ret through ret_4, and the first nonzero code among them is shown
        // through MessaggioErrore before false is returned.
        if (ret != 0) MessaggioErrore(ret, 0);
        else if (ret_1 != 0) MessaggioErrore(ret_1, 0);
        else if (ret_2 != 0) MessaggioErrore(ret_2, 0);
        else if (ret_3 != 0) MessaggioErrore(ret_3, 0);
        else if (ret_4 != 0) MessaggioErrore(ret_4, 0);
        pb1.Visible = false;
        return false;
      }
      pb1.Visible = false;
      return true;
    }
    //Funzione di scrittura sezione Terminali
    public bool ScriviTerminali(ref general.Tag_RAM_Globale _ram,ref ToolStripProgressBar pb1)
    {
      // As in LeggiTerminali, each ret_n starts at 0xff, so a skipped step blocks every later step
      // and the final success test.
      byte ret = 0xff, ret_1 = 0xff, ret_2 = 0xff, ret_3 = 0xff,ret_4 = 0xff,ret_5 = 0xff,ret_6 = 0xff;
      int indizio = 0;
      byte i = 0;
      byte[] punt_desc = new byte[2];
      byte[] aree = new byte[2];
    
      byte[] TempTerminaliFisico = new byte[general.MAX_NUM_TERMINALI_FISICI];
      byte[] TempTerminali = new byte[(general.MAX_NUM_TERMINALI_LOGICI * general.MAX_NUM_DATI_TERMINALI)];
      byte[] TempDescrizioni = new byte[(general.MAX_NUM_TERMINALI_LOGICI * 2 * 16)];
      byte[] TempZoneUsciteTerm = new byte[(general.MAX_NUM_TERMINALI_LOGICI * 2 * 8)];//conterrà i dati per le zone e per le uscite dei 32 terminali sempificato per risparmiare una scrittura
      byte[] TempUsciteFisse = new byte[general.MAX_NUM_USCITE_FISSE * 2];
      byte[] TempUsciteFisseDescr = new byte[general.MAX_NUM_USCITE_FISSE * 16];
      byte[] TempDescr = new byte[16];

      // The bar runs from 0 to 5: all buffers are filled from _ram while it stays at 0, then it
      // advances one step per device transfer.
      pb1.Visible = true;
      pb1.Minimum = 0;
      pb1.Maximum = 5;
      pb1.Value = 0;
      // Physical terminals go out as the raw bytes of VettoreTerminaliFisici, written to
      // eep_prg_term_cent.
      for (i = 0; i < general.MAX_NUM_TERMINALI_FISICI; i++) TempTerminaliFisico[i] = _ram.VettoreTerminaliFisici[i];
      for (i = 0; i < general.MAX_NUM_TERMINALI_LOGICI; i++)
      {

        //coordinamento dati terminali logici
        TempTerminali[i * general.MAX_NUM_DATI_TERMINALI] = _ram.Terminali[i].soglie[0];
        TempTerminali[(i * general.MAX_NUM_DATI_TERMINALI) + 1] = _ram.Terminali[i].soglie[1];
        TempTerminali[(i * general.MAX_NUM_DATI_TERMINALI) + 2] = _ram.Terminali[i].soglie[2];
        TempTerminali[(i * general.MAX_NUM_DATI_TERMINALI) + 3] = _ram.Terminali[i].soglie[3];
        TempTerminali[(i * general.MAX_NUM_DATI_TERMINALI) + 4] = _ram.Terminali[i].soglie[4];
        TempTerminali[(i * general.MAX_NUM_DATI_TERMINALI) + 5] = _ram.Terminali[i].bilanciamento;
        TempTerminali[(i * general.MAX_NUM_DATI_TERMINALI) + 6] = _ram.Terminali[i].livelli_1;
        TempTerminali[(i * general.MAX_NUM_DATI_TERMINALI) + 7] = _ram.Terminali[i].livelli_2;
        TempTerminali[(i * general.MAX_NUM_DATI_TERMINALI) + 8] = _ram.Terminali[i].livelli_3;
        // A tempo_mono of 128 is stored as 0, and every other value is copied unchanged;
        // LeggiTerminali does not map 0 back, so after a write and a read the value comes back as
        // 0.
        if (_ram.Terminali[i].tempo_mono == 128) TempTerminali[(i * general.MAX_NUM_DATI_TERMINALI) + 9] = 0;
        else TempTerminali[(i * general.MAX_NUM_DATI_TERMINALI) + 9] = _ram.Terminali[i].tempo_mono;
        TempTerminali[(i * general.MAX_NUM_DATI_TERMINALI) + 10] = _ram.Terminali[i].opt_out.opzioni;
        TempTerminali[(i * general.MAX_NUM_DATI_TERMINALI) + 11] = _ram.Terminali[i].tipo_term;

      }
      for (i = 0; i < (general.MAX_NUM_TERMINALI_LOGICI * 2); i++)
      {
        //caricamento descrizioni
        TempDescr = MyGetBytes(_ram.Descrizioni.logici[i].descrizione.PadRight(16, ' '));
        // The description is padded with spaces to 16 characters and converted by MyGetBytes; only
        // the first 16 resulting bytes go into slot i*16, so longer text is cut off.
        byte z;
        for (z = 0; z < 16; z++) TempDescrizioni[(i * 16) + z] = TempDescr[z];

        //caricamento zone
        //inizzializza i dati per le zone dei terminali...limitato al programma

        aree = BitConverter.GetBytes(_ram.Zone[i].Aree);
        // Aree goes out as two bytes in the host order of BitConverter.GetBytes, the inverse of
        // the ToUInt16 decoding in LeggiTerminali.
        TempZoneUsciteTerm[(i * 8)] = aree[0];
        TempZoneUsciteTerm[(i * 8) + 1] = aree[1];

        TempZoneUsciteTerm[(i * 8) + 2] = _ram.Zone[i].tipo_zona;
        TempZoneUsciteTerm[(i * 8) + 3] = _ram.Zone[i].opzioni;
        TempZoneUsciteTerm[(i * 8) + 4] = _ram.Zone[i].cicli;
        TempZoneUsciteTerm[(i * 8) + 5] = _ram.Zone[i].durata;
        // Same rule as tempo_mono above: a sensibilita of 128 is written as 0.
        if (_ram.Zone[i].sensibilita == 128) TempZoneUsciteTerm[(i * 8) + 6] = 0;
        else TempZoneUsciteTerm[(i * 8) + 6] = _ram.Zone[i].sensibilita;
        TempZoneUsciteTerm[(i * 8) + 7] = _ram.Zone[i].impulsi;
      }
      // Fixed outputs also store a tempo_mono of 128 as 0, and their descriptions are padded or
      // cut to 16 bytes like the logical ones.
      for (i = 0; i < general.MAX_NUM_USCITE_FISSE; i++)
      {
        //caricamento uscite fisse
        //caricamento uscite
        if (_ram.Uscite[i].tempo_mono == 128) TempUsciteFisse[i * 2] = 0;
        else TempUsciteFisse[i * 2] = _ram.Uscite[i].tempo_mono;
        TempUsciteFisse[(i * 2) + 1] = _ram.Uscite[i].opt_out.opzioni;
        
        //scrizione descrizione uscite
        TempDescr = MyGetBytes(_ram.Descrizioni.uscitefisse[i].descrizione.PadRight(16, ' '));
        byte z;
        for (z = 0; z < 16; z++) TempUsciteFisseDescr[(i * 16) + z] = TempDescr[z];
      }
      pb1.Value = 1;
      // When PortaSeriale is 255, nothing is sent and false is returned without any message.
      if (PortaSeriale == 255) return false;
      // The writes follow the same order as the reads, each running only if every earlier code is
      // 0.
      ret = write_d_d(TempTerminaliFisico, general.MAX_NUM_TERMINALI_FISICI, mappaRam.eep_prg_term_cent, general.MAX_NUM_TERMINALI_FISICI, general.EEPROM, 0, PortaSeriale, 0);
      pb1.Value = 2;
      if (ret == 0) ret_1 = write_d_d(TempTerminali, (general.MAX_NUM_TERMINALI_LOGICI*general.MAX_NUM_DATI_TERMINALI), mappaRam.eep_prg_terminals, (general.MAX_NUM_TERMINALI_LOGICI * general.MAX_NUM_DATI_TERMINALI), general.EEPROM, 0, PortaSeriale, 0);
      pb1.Value = 3;
      if ((ret == 0) & (ret_1 == 0))
      {
        // The description pointer is read from the device at write time, so descriptions are
        // stored wherever the pointer at k_sw_str_zone points; a failed pointer read is carried
        // into ret_3 so the later steps stop.
        ret_2 = read_d_d(punt_desc, 2, mappaRam.k_sw_str_zone, 2, 0, 0, PortaSeriale, 0);
        indizio = punt_desc[1] * 256 + punt_desc[0];
        if (ret_2 == 0) ret_3 = write_d_d(TempDescrizioni, general.MAX_NUM_TERMINALI_LOGICI * 2 * 16, indizio, (general.MAX_NUM_TERMINALI_LOGICI * 2 * 16), general.EEPROM, 0, PortaSeriale, 0);
        else ret_3 = ret_2;
      }
      pb1.Value = 4;
      if ((ret == 0) & (ret_1 == 0) & (ret_3 == 0)) ret_4 = write_d_d(TempZoneUsciteTerm, (general.MAX_NUM_TERMINALI_LOGICI * 2 * 8), mappaRam.eep_prg_zones, (general.MAX_NUM_TERMINALI_LOGICI * 2 * 8), general.EEPROM, 0, PortaSeriale, 0);
      pb1.Value = 5;
      if ((ret == 0) & (ret_1 == 0) & (ret_3 == 0) & (ret_4 == 0)) ret_5 = write_d_d(TempUsciteFisse, general.MAX_NUM_USCITE_FISSE * 2, mappaRam.eep_prg_term_onboard, (general.MAX_NUM_USCITE_FISSE * 2), general.EEPROM, 0, PortaSeriale, 0);
      if ((ret == 0) & (ret_1 == 0) & (ret_3 == 0) & (ret_4 == 0) & (ret_5 == 0))
      {
        // ret_2 is reused for the k_sw_str_rele pointer read, and its failure is copied into
        // ret_6, the last code checked.
        ret_2 = read_d_d(punt_desc, 2, mappaRam.k_sw_str_rele, 2, 0, 0, PortaSeriale, 0);
        indizio = punt_desc[1] * 256 + punt_desc[0];
        if (ret_2 == 0) ret_6 = write_d_d(TempUsciteFisseDescr, general.MAX_NUM_USCITE_FISSE * 16, indizio, (general.MAX_NUM_USCITE_FISSE * 16), general.EEPROM, 0, PortaSeriale, 0);
        else ret_6 = ret_2;
      }
      pb1.Visible = false;
      // Success needs all six codes at 0; ret_2 is not tested directly because its failures were
      // already copied into ret_3 or ret_6.
      if ((ret == 0) & (ret_1 == 0) & (ret_3 == 0) & (ret_4 == 0) & (ret_5 == 0) & (ret_6 == 0))
      {
        return true;
      }
      else
      {
        // The first nonzero code in transfer order is shown through MessaggioErrore.
        if (ret != 0) MessaggioErrore(ret, 0);
        else if (ret_1 != 0) MessaggioErrore(ret_1, 0);
        else if (ret_3 != 0) MessaggioErrore(ret_3, 0);
        else if (ret_4 != 0) MessaggioErrore(ret_4, 0);
        else if (ret_5 != 0) MessaggioErrore(ret_5, 0);
        else if (ret_6 != 0) MessaggioErrore(ret_6, 0);
        return false;
      }
    }
        /// <summary>
        /// Reads the 16-byte version block at flash address 4325360 and returns its first three
        /// characters decoded as ASCII; it returns an empty string, with no message, when
        /// PortaSeriale is 255 or the read fails.
        /// </summary>
        public string LeggiVersioneSchedaLogos()
        {
            System.Text.ASCIIEncoding encoding;
            byte[] Version = new byte[16];
            byte ris;

            string mystr="";
            if (PortaSeriale == 255) return "";
            ris = read_d_d(Version, 16, 4325360, 16, general.EEFLASH, 0, PortaSeriale, 0);
            if (ris == 0)
            {
                encoding = new System.Text.ASCIIEncoding();
                mystr = encoding.GetString(Version).Substring(0, 3);
            }
            else
            {
                mystr = "";
            }
            return mystr;
        }
        //Funzione di verifica della versione presenza di Logos
        public bool VerificaVersioneSchedaLogos()
        {
            // Reads the same three-character version as LeggiVersioneSchedaLogos, then compares it
            // against the first three characters of _cliente.Firmware, which must be at least
            // three characters long or Substring throws.
            System.Text.ASCIIEncoding encoding;
            byte[] Version =new byte[16];
            byte ris;
            string mystr="";

            if (PortaSeriale == 255) return false; 
            ris = read_d_d(Version, 16, 4325360, 16, general.EEFLASH, 0, PortaSeriale, 0);
            if (ris == 0)
            {
                encoding = new System.Text.ASCIIEncoding();
                mystr = encoding.GetString(Version).Substring(0, 3);
            }
            else
            {
                mystr = "";
            }

            // Only firmware starting with "1.0" is checked: it needs a board version of "2.0" or
            // "???", and otherwise shows string 9406 from the global strings and returns false. A
            // failed read yields "" and so also fails; any other firmware prefix returns true.
            switch (_cliente.Firmware.Substring(0,3))
            {
                case "1.0":
                    if (mystr == "2.0" || mystr == "???" ) break;
                    MessageBox.Show(myLib.StringheFunct.CercaStringa(9406, _datiglob.StringheGlobali,120,true)/*"Impossibile comunicare con Logos.Aggiornare il Software di Logos alla suq versione.Contattare l'assistenza*/);
                    return false;
            }
            return true;
        }
        //Funzione di lettura Messaggi di basso livello
        public  bool LeggiMessaggiBassoLivello(ref byte[] buffmsg,int quale)
        {
            // Slot quale's header is the 10 bytes at data-flash address quale*10, and buffmsg
            // mirrors the flash, so the header lands at the same offset: for quale = 3 that is
            // address 30 and buffmsg[30..39].
            int endd, straa, adr_d;
            byte ret = 0xff;
            adr_d = quale * (10);

            byte[] msg_example = new byte[10];	//byte utilizzato per la lettura dei 10 bytes di ogni singolo messaggio
            // Returns false with no message when PortaSeriale is 255.
            if (PortaSeriale == 255) return false; 
            ret = read_d_d(msg_example, 10, adr_d, 10, general.EEFLASH, 0, PortaSeriale, 0);
            if (ret != 0)
            {
                MessaggioErrore(ret, 0);
                return false;
            }
            buffmsg[quale * 10] = msg_example[0];
            buffmsg[(quale * 10) + 1] = msg_example[1];
            buffmsg[(quale * 10) + 2] = msg_example[2];
            buffmsg[(quale * 10) + 3] = msg_example[3];
            buffmsg[(quale * 10) + 4] = msg_example[4];
            buffmsg[(quale * 10) + 5] = msg_example[5];
            buffmsg[(quale * 10) + 6] = msg_example[6];
            buffmsg[(quale * 10) + 7] = msg_example[7];
            buffmsg[(quale * 10) + 8] = msg_example[8];
            buffmsg[(quale * 10) + 9] = msg_example[9];
            // Only slots that message_is_void does not report as empty have a body to fetch; an
            // empty slot leaves just its header in buffmsg and the method returns true.
            if (!message_is_void(buffmsg, general.SIZE_DATA_FLASH,quale))
            {
                //inizio
                endd = (buffmsg[(quale * 10)] + (buffmsg[(quale * 10) + 1] * 256) + (buffmsg[(quale * 10) + 2] * 65536) + (buffmsg[(quale * 10) + 3] * 16777216));
                //fine
                straa = (buffmsg[(quale * 10) + 4] + (buffmsg[(quale * 10) + 5] * 256) + (buffmsg[(quale * 10) + 6] * 65536) + (buffmsg[(quale * 10) + 7] * 16777216));
                // Header bytes 0 to 3 and 4 to 7 are little-endian start and end addresses, and
                // bytes 8 and 9 are copied but not read here. Start bytes {0x00, 0x10, 0, 0} give
                // 4096 and end bytes {0x00, 0x14, 0, 0} give 5120, so the body is 1024 bytes. An
                // end before the start, or either address beyond SIZE_DATA_FLASH, is reported as
                // error code 1.
                if ((straa < endd) | (straa > general.SIZE_DATA_FLASH) | (endd > general.SIZE_DATA_FLASH))
                {
                    MessaggioErrore(1, 0);
                    return false;
                }
                msg_example = new byte[straa - endd];
                //endd è la posizione in flash data di inizio messaggio
                //straa è la posizione di fine messaggio
                if (PortaSeriale == 255) return false;
                ret = read_d_d(msg_example, straa - endd, endd, straa - endd, general.EEFLASH, 0, PortaSeriale, 0);
                if (ret != 0)
                {
                    MessaggioErrore(ret, 0);
                    return false;
                }
                // The body is placed at its own flash address inside buffmsg, so buffmsg must be
                // at least as long as the largest end address, up to SIZE_DATA_FLASH.
                for (int x = 0; x < straa - endd; x++)
                {
                    buffmsg[endd + x] = msg_example[x];
                }
            }
            return true;
        }
        //Funzione di scrittura messaggidi basso livello
        public  bool ScriviMessaggiBassoLivello(ref byte[] buffmsg,int quale)
        {
            // Writes slot quale's 10-byte header from buffmsg to data-flash address quale*10, then
            // the body from buffmsg[start..end-1] to flash at the start address, the reverse of
            // LeggiMessaggiBassoLivello; failures go to MessaggioErrore with 1 as the second
            // argument.
            int endd, straa, adr_d;
            byte ret = 0xff;
            if (PortaSeriale == 255) return false; 

            //Scrive in Logos byte[] Message all'indirizzo di memoria byte quale
            byte[] msg_example = new byte[10];	//byte utilizzato per la lettura dei 10 bytes di ogni singolo messaggio
            //nel prg all'inizio c'è come un azzeramento della memoria che io mi posso risparmiare...
            //la zona è già inizializzata con il programma
            adr_d = quale * 10;
            msg_example[0] = buffmsg[quale * 10];
            msg_example[1] = buffmsg[(quale * 10) + 1];
            msg_example[2] = buffmsg[(quale * 10) + 2];
            msg_example[3] = buffmsg[(quale * 10) + 3];
            msg_example[4] = buffmsg[(quale * 10) + 4];
            msg_example[5] = buffmsg[(quale * 10) + 5];
            msg_example[6] = buffmsg[(quale * 10) + 6];
            msg_example[7] = buffmsg[(quale * 10) + 7];
            msg_example[8] = buffmsg[(quale * 10) + 8];
            msg_example[9] = buffmsg[(quale * 10) + 9];
            ret = write_d_d(msg_example, 10, adr_d, 10, general.EEFLASH, 0, PortaSeriale, 0);
            if (ret != 0)
            {
                MessaggioErrore(ret, 1);
                return false;
            }
            // Start and end are decoded from the header just written; when they are equal there is
            // no body, and only the 10 header bytes are written.
            endd = (buffmsg[(quale * 10)] + (buffmsg[(quale * 10) + 1] * 256) + (buffmsg[(quale * 10) + 2] * 65536) + (buffmsg[(quale * 10) + 3] * 16777216));
            straa = (buffmsg[(quale * 10) + 4] + (buffmsg[(quale * 10) + 5] * 256) + (buffmsg[(quale * 10) + 6] * 65536) + (buffmsg[(quale * 10) + 7] * 16777216));
            if (endd != straa)
            {
                // Any exception raised while copying or writing the body is caught here, and the
                // method then returns true.
                try
                {
                    msg_example = new byte[straa - endd];
                    for (int x = 0; x < straa - endd; x++)
                    {
                        msg_example[x] = buffmsg[endd + x];
                    }
                    if (PortaSeriale == 255) return false;
                    ret = write_d_d(msg_example, straa - endd, endd, straa - endd, general.EEFLASH, 0, PortaSeriale, 0);
                    if (ret != 0)
                    {
                        MessaggioErrore(ret, 1);
                        return false;
                    }
                }
                catch
                {
                }
                //fine del try...catch
            }
            return true;
        }

        //Funzione di Scrittura della versione used in messaggi
        public bool ScriviVersioneSmartLogos(string Versione)
        {
            // Writes Versione as 16 bytes at the same flash address that LeggiVersioneSchedaLogos
            // reads; the text is padded with spaces to 16 characters, and ASCIIEncoding turns any
            // non-ASCII character into '?'.
            System.Text.ASCIIEncoding encoding;
            byte[] Version = new byte[16];
            byte ret = 0xff;
            if (PortaSeriale == 255) return false; 
            encoding = new System.Text.ASCIIEncoding();
            Version = encoding.GetBytes(Versione.PadRight(16));
            ret = write_d_d(Version, 16, 4325360, 16, general.EEFLASH, 0, PortaSeriale, 0);
            if (ret != 0)
            {
                MessaggioErrore(ret, 1);
                return false;
            }
            else
                return true;
        }
        
        //Funzione di lettura dei messaggi - Uguale a LeggiMessaggiBasso livello ma leggo tutti i messaggi oppure il messaggio richiesto
        public bool LeggiMessaggi(ref general.Tag_RAM_Globale _ram,int quale, ref ToolStripProgressBar _pb)
        {
            // Fills _ram.MessaggiVocali.buffmsg with the same flash image
            // LeggiMessaggiBassoLivello builds, but only after VerificaVersioneSchedaLogos accepts
            // the board version; a rejection returns false before any transfer.
            int endd, straa, adr_d;
            byte ret = 0xff;
            if (!VerificaVersioneSchedaLogos())
            {
                return false;
            }
            // A quale of 65535 selects every slot from 0 to MAX_NUM_MESSAGGI - 1, with one
            // progress step per slot; any other value reads only that slot.
            if (quale == 65535)
            {
                _pb.Visible = true;
                _pb.Minimum = 0;
                _pb.Maximum = general.MAX_NUM_MESSAGGI;
                _pb.Value = 0;
                for (int x = 0; x < general.MAX_NUM_MESSAGGI; x++)
                {
                    adr_d = x * (10);
                    byte[] msg_example = new byte[10];	//byte utilizzato per la lettura dei 10 bytes di ogni singolo messaggio
                    if (PortaSeriale == 255) return false;
                    ret = read_d_d(msg_example, 10, adr_d, 10, general.EEFLASH, 0, PortaSeriale, 0);
                    // A failure at any slot returns false at once, and slots read before it stay
                    // in buffmsg.
                    if (ret != 0)
                    {
                        MessaggioErrore(ret, 0);
                        return false;
                    }
                    _ram.MessaggiVocali.buffmsg[x * 10] = msg_example[0];
                    _ram.MessaggiVocali.buffmsg[(x * 10) + 1] = msg_example[1];
                    _ram.MessaggiVocali.buffmsg[(x * 10) + 2] = msg_example[2];
                    _ram.MessaggiVocali.buffmsg[(x * 10) + 3] = msg_example[3];
                    _ram.MessaggiVocali.buffmsg[(x * 10) + 4] = msg_example[4];
                    _ram.MessaggiVocali.buffmsg[(x * 10) + 5] = msg_example[5];
                    _ram.MessaggiVocali.buffmsg[(x * 10) + 6] = msg_example[6];
                    _ram.MessaggiVocali.buffmsg[(x * 10) + 7] = msg_example[7];
                    _ram.MessaggiVocali.buffmsg[(x * 10) + 8] = msg_example[8];
                    _ram.MessaggiVocali.buffmsg[(x * 10) + 9] = msg_example[9];
                    if (!message_is_void(_ram.MessaggiVocali.buffmsg, general.SIZE_DATA_FLASH, x))
                    {
                        //inizio
                        endd = (_ram.MessaggiVocali.buffmsg[(x * 10)] + (_ram.MessaggiVocali.buffmsg[(x * 10) + 1] * 256) + (_ram.MessaggiVocali.buffmsg[(x * 10) + 2] * 65536) + (_ram.MessaggiVocali.buffmsg[(x * 10) + 3] * 16777216));
                        //fine
                        straa = (_ram.MessaggiVocali.buffmsg[(x * 10) + 4] + (_ram.MessaggiVocali.buffmsg[(x * 10) + 5] * 256) + (_ram.MessaggiVocali.buffmsg[(x * 10) + 6] * 65536) + (_ram.MessaggiVocali.buffmsg[(x * 10) + 7] * 16777216));
                        // Same header check as in LeggiMessaggiBassoLivello: code 1 when the end
                        // lies before the start or either address is beyond SIZE_DATA_FLASH.
                        if ((straa < endd) | (straa > general.SIZE_DATA_FLASH) | (endd > general.SIZE_DATA_FLASH))
                        {
                            MessaggioErrore(1, 0);
                            return false;
                        }
                        msg_example = new byte[straa - endd];
                        //endd è la posizione in flash data di inizio messaggio
                        //straa è la posizione di fine messaggio
                        if (PortaSeriale == 255) return false;
                        ret = read_d_d(msg_example, straa - endd, endd, straa - endd, general.EEFLASH, 0, PortaSeriale, 0);
                        if (ret != 0)
                        {
                            MessaggioErrore(ret, 0);
                            return false;
                        }
                        for (int t = 0; t < straa - endd; t++)
                        {
                            _ram.MessaggiVocali.buffmsg[endd + t] = msg_example[t];
                        }
                    }
                    _pb.Value += 1;
                }
            }
            else
            {
                // Single-slot path: the same steps as one pass of the loop above, without touching
                // the progress bar.
                adr_d = quale * (10);
                byte[] msg_example = new byte[10];	//byte utilizzato per la lettura dei 10 bytes di ogni singolo messaggio
                if (PortaSeriale == 255) return false;
                ret = read_d_d(msg_example, 10, adr_d, 10, general.EEFLASH, 0, PortaSeriale, 0);
                if (ret != 0)
                {
                    MessaggioErrore(ret, 0);
                    return false;
                }
                _ram.MessaggiVocali.buffmsg[quale * 10] = msg_example[0];
                _ram.MessaggiVocali.buffmsg[(quale * 10) + 1] = msg_example[1];
                _ram.MessaggiVocali.buffmsg[(quale * 10) + 2] = msg_example[2];
                _ram.MessaggiVocali.buffmsg[(quale * 10) + 3] = msg_example[3];
                _ram.MessaggiVocali.buffmsg[(quale * 10) + 4] = msg_example[4];
                _ram.MessaggiVocali.buffmsg[(quale * 10) + 5] = msg_example[5];
                _ram.MessaggiVocali.buffmsg[(quale * 10) + 6] = msg_example[6];
                _ram.MessaggiVocali.buffmsg[(quale * 10) + 7] = msg_example[7];
                _ram.MessaggiVocali.buffmsg[(quale * 10) + 8] = msg_example[8];
                _ram.MessaggiVocali.buffmsg[(quale * 10) + 9] = msg_example[9];
                if (!message_is_void(_ram.MessaggiVocali.buffmsg, general.SIZE_DATA_FLASH, quale))
                {
                    //inizio
                    endd = (_ram.MessaggiVocali.buffmsg[(quale * 10)] + (_ram.MessaggiVocali.buffmsg[(quale * 10) + 1] * 256) + (_ram.MessaggiVocali.buffmsg[(quale * 10) + 2] * 65536) + (_ram.MessaggiVocali.buffmsg[(quale * 10) + 3] * 16777216));
                    //fine
                    straa = (_ram.MessaggiVocali.buffmsg[(quale * 10) + 4] + (_ram.MessaggiVocali.buffmsg[(quale * 10) + 5] * 256) + (_ram.MessaggiVocali.buffmsg[(quale * 10) + 6] * 65536) + (_ram.MessaggiVocali.buffmsg[(quale * 10) + 7] * 16777216));
                    if ((straa < endd) | (straa > general.SIZE_DATA_FLASH) | (endd > general.SIZE_DATA_FLASH))
                    {
                        MessaggioErrore(1, 0);
                        return false;
                    }
                    msg_example = new byte[straa - endd];
                    //endd è la posizione in flash data di inizio messaggio
                    //straa è la posizione di fine messaggio
                    if (PortaSeriale == 255) return false;
                    ret = read_d_d(msg_example, straa - endd, endd, straa - endd, general.EEFLASH, 0, PortaSeriale, 0);
                    if (ret != 0)
                    {
                        MessaggioErrore(ret, 0);
                        return false;
                    }
                    for (int t = 0; t < straa - endd; t++)
                    {
                        _ram.MessaggiVocali.buffmsg[endd + t] = msg_example[t];
                    }
                }
            }
            // True means every requested header and body arrived; empty slots count as read.
            return true;
        }
   }
}
