using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinStatusBar;
using myLib;


namespace Centrale1
{
    public class Comm
    {
        // Costanti di comunicazione verso la centrale
        private const byte MAX_PACK = 64;
        /// <summary>
        /// Command codes placed in byte 0 of every frame header: packInvioDati puts CMD_SCRITTURA
        /// there for writes and packLetturaDati puts CMD_LETTURA there for reads.
        /// </summary>
        private const byte CMD_SCRITTURA = 0x01;
        private const byte CMD_LETTURA = 0x00;
        /// <summary>
        /// Header length in bytes: command, two zero bytes, address high byte, address low byte, a
        /// zero byte, data length, and the sum of the first seven bytes. Frame buffers are sized
        /// LenFrame + HEADER so a full data chunk fits behind it.
        /// </summary>
        private const byte HEADER = 8;
        /// <summary>
        /// Size of the scratch buffers that every region passes through; any region read or built
        /// by this class must fit in 32000 bytes.
        /// </summary>
        private const int MAX_BUFFER = 32000;
        /// <summary>
        /// Nominal byte count that SendToPanel divides by the frame length to scale its
        /// progress-bar maximum; it does not limit how much is actually sent.
        /// </summary>
        private const int MAX_PROG_INVIA = 1790 + 262; // Programmazione iniziale + programmazione-229 codice
        /// <summary>
        /// Same role as MAX_PROG_INVIA, used for the progress-bar maximum in LoadFromPanel.
        /// </summary>
        private const int MAX_PROG_LEGGI = 2200; // Lettura programmazione
        private const int NO_INDEX = -1;
        // Codice carattere 'di escape'
        private const byte CHAR_OP = 0x06;
        // Costanti per il parsing della stringa AT+GMM
        private const string IMEI = "IMEI:";
        /// <summary>
        /// Labels that decodificaImei searches for. "IMEISV:" does not contain "IMEI:", so
        /// IndexOf(IMEI) lands on the first label, and the text between the two labels is the IMEI.
        /// </summary>
        private const string IMEI2 = "IMEISV:";
        /// <summary>
        /// Labels that decodificaVersioni and decodificaVersioni20 search for in this order. Each
        /// must appear after the previous one in the modem reply; otherwise IndexOf returns -1 and
        /// the Remove that follows throws.
        /// </summary>
        private const string VER_SW = "SW ver:";
        private const string VER_HW = "HW ver:";
        private const string VER_FS = "FS ver:";
        private const string DATE_BUI = "Build Date:";
        private const string TIME_BUI = "Build Time:";
        //********************************
        // Mapping  parametri generici
        //********************************
        // Opzioni
        private const byte FNUMTEL_LNERAIN = 0x00;
        /// <summary>
        /// Bit positions inside each 4-byte phone-function record. LNERAIN, LNERAOUT and DEVIA sit
        /// in byte 0. CALL_* sit in byte 1, above the five caller-ID output bits 0-4. SMS_* sit in
        /// byte 3, and byte 2 holds a whole value.
        /// </summary>
        private const byte FNUMTEL_LNERAOUT = 0x01;
        private const byte FNUMTEL_DEVIA = 0x02;
        private const byte FNUMTEL_CALL_BUZ = 0x05;
        private const byte FNUMTEL_CALL_INS = 0x06;
        private const byte FNUMTEL_CALL_DIS = 0x07;
        private const byte FNUMTEL_SMS_USC = 0x00;
        private const byte FNUMTEL_SMS_BUZ = 0x01;
        private const byte FNUMTEL_SMS_VOC = 0x02;
        private const byte FNUMTEL_SMS_STA = 0x03;
        private const byte FNUMTEL_SMS_INSDIS = 0x04;
        private const byte FNUMTEL_NUM_CALLERID_USCITE = 0x05;
        // Mapping uscite
        private const byte USCITE_POLARITA = 0x00;
        /// <summary>
        /// Bit positions inside byte 21 of each 22-byte output record, used by inviaUscite and
        /// leggiUscite; SMS and SQUILLO together encode the four values of conferma.
        /// </summary>
        private const byte USCITE_TIPO = 0x01;
        private const byte USCITE_BUZZER = 0x02;
        private const byte USCITE_LED = 0x03;
        private const byte USCITE_CTR = 0x04;
        private const byte USCITE_SMS = 0x05;
        private const byte USCITE_SQUILLO = 0x06;
        // Mapping Agenda
        private const byte AGENDA_VIVAVOCE = 0x00;
        /// <summary>
        /// Bit positions inside byte 21 of each 22-byte phone-number record handled by inviaNumTel
        /// and leggiNumTel.
        /// </summary>
        private const byte AGENDA_ASCOLTO = 0x01;
        // Mapping SMS
        private const byte SMS_SHORT = 40;
        /// <summary>
        /// Message slot sizes: the first SMS_NUM_LONG messages take SMS_LONG bytes each and the
        /// rest take SMS_SHORT, laid back to back. With ten messages that is 5 × 80 + 5 × 40 = 600
        /// bytes, and message 5 starts at offset 400.
        /// </summary>
        private const byte SMS_LONG = 80;
        private const byte SMS_NUM_LONG = 5;
        // Varie
        private const int RES1 = 10000; // 10.00 Kohm
        /// <summary>
        /// Nominal resistances in ohms, chosen by leggiValoriRes through its resistenza argument
        /// (0, 1 or 2); a raw reading times 10 is compared against them.
        /// </summary>
        private const int RES2 = 12000; // 12.00 Kohm
        private const int RES3 = 15000; // 15.00 Kohm
        // Stati comunicazione
        private const byte ST_LOGGER = 5;
        /// <summary>
        /// Record strides in bytes for the regions laid out as arrays: logger entry, input
        /// thresholds, phone functions, outputs, events and phone numbers. Record n starts at n ×
        /// stride.
        /// </summary>
        private const byte ST_INGRESSI = 3;
        private const byte ST_FUNZNUMTEL = 4;
        private const byte ST_USCITE = 22;
        private const byte ST_EVENTI = 13;
        private const byte ST_NUMTEL = 22;
        //***********************************************
        // Revisioni centrale
        //***********************************************
        // Ver 1.00
        private const string REV_10 = "1.00";
        /// <summary>
        /// Each REV pair bounds a revision range in the verifica* methods. They are parsed with "."
        /// as decimal separator, so the comparison does not depend on the machine's culture.
        /// </summary>
        private const string REV_109 = "1.09";
        // Ver 1.10
        private const string REV_11 = "1.10";
        private const string REV_119 = "1.19";
        // Ver 2.00
        private const string REV_20 = "2.00";
        /// <summary>
        /// REV_116 singles out one revision inside the 1.10–1.19 range that gets its own address
        /// layout.
        /// </summary>
        private const string REV_209 = "2.09";
        // Ver 1.16
        private const string REV_116 = "1.16";
        //********************************
        // Strutture di servizio
        //********************************
        protected UltraStatusPanelsCollection MainStatusBar;
        /// <summary>
        /// Supplies CommSettings[0] (frame length, serial parameters, retry count, converter
        /// settings) and the string table that StringheFunct.CercaStringa reads every user message
        /// from.
        /// </summary>
        protected globaldef.globaldatatype _DatiGlobali;
        /// <summary>
        /// Structure that SendToPanel writes from and LoadFromPanel reads into; the constructor
        /// points it either at the caller's structure or at RAMGlobale_interna.
        /// </summary>
        protected general.Tag_RAM_Globale _RamGlobale;
        /// <summary>
        /// Private working copy used instead of the caller's structure when the constructor gets
        /// codinst or evprog.
        /// </summary>
        protected general.Tag_RAM_Globale RAMGlobale_interna = new general.Tag_RAM_Globale();
        // Oggetto di progress	
        Infragistics.Win.UltraWinStatusBar.UltraStatusPanel _progress;
        System.IO.Ports.SerialPort serialPort1 = new System.IO.Ports.SerialPort();

        /// <summary>
        /// Holds the panel memory addresses and lengths used by every region transfer.
        /// InizializzaRamAddress switches its layout, so it is shared state, and the revision check
        /// in verificaCodiceUtente or verificaCodiceInstallatore comes before the other transfers
        /// in SendToPanel and LoadFromPanel.
        /// </summary>
        Map myMap = new Map();
                

        //*************************
        // Metodi e proprietà
        //*************************
        public Comm(globaldef.globaldatatype DatiGlobali, general.Tag_RAM_Globale RamGlobale, UltraStatusPanel progress, bool codinst, bool evprog)
        {
            // With codinst or evprog the object works on RAMGlobale_interna. From the caller it
            // takes only the pin in Codice[0], which SendToPanel and LoadFromPanel check as
            // installer code, and, when evprog is set, the EvProg block. Otherwise it works
            // directly on the caller's RamGlobale.
            _DatiGlobali = DatiGlobali;
            if (codinst || evprog)
            {
                _RamGlobale = RAMGlobale_interna;
                if (evprog)
                {
                    _RamGlobale.EvProg = RamGlobale.EvProg;
                }
                _RamGlobale.Codici.Codice[0].pin = RamGlobale.Codici.Codice[0].pin;
            }
            else
                _RamGlobale = RamGlobale;
            _progress = progress;
        }

        /// <summary>
        /// Confirms that the panel answers and that its revision shares the first three characters
        /// of releaseAttuale. It then selects the matching address layout and compares the panel's
        /// user pin with codice. Each failing step closes the port, shows a message and returns
        /// false. On success releaseAttuale holds the panel's full revision text and the port is
        /// closed.
        /// </summary>
        public bool verificaCodiceUtente(ref string releaseAttuale, string codice, System.IO.Ports.SerialPort myComm)
        {
            byte[] myBuffer = new byte[MAX_BUFFER];
            string tempString = "";

            // Dichiarazioni tipi strutture 
            general.Tag_Codici codici;
            // Two slots are enough because leggiCodici fills Codice[1].pin, the user pin compared
            // at the end.
            codici = new general.Tag_Codici();
            codici.Codice = new general.Tag_Codice[2];

            // Test su aggancio effettivo alla centrale
            if (ApriSeriale(myComm))
            {
                // The revision is read before any InizializzaRamAddress call in this method, so
                // myMap.revision and len_revision come from whatever layout myMap already holds.
                if (leggiDati(ref myBuffer, myMap.revision, myMap.len_revision, myComm))
                {
                    // Verifica revisione centrale
                    byteToStr(myBuffer, myMap.len_revision, ref tempString);
                    System.Globalization.NumberFormatInfo provider = new System.Globalization.NumberFormatInfo();
                    provider.NumberDecimalSeparator = ".";
                    // A revision text that is not a number makes Double.Parse throw a
                    // FormatException, which this method does not catch.
                    double dbl = Double.Parse(tempString, provider);
                    // Both strings need at least three characters. Example: panel "1.16" against
                    // releaseAttuale "1.10" compares "1.1" with "1.1" and goes on, while panel
                    // "2.00" against "1.16" stops with message 140.
                    if (tempString.Substring(0, 3) != releaseAttuale.Substring(0, 3))
                    {
                        myComm.Close();
                        System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali) + " " + tempString);
                        return false;
                    }
                    else // Revisione corretta
                    {
                        // Scelta modo di indirizamento
                        if (dbl >= Double.Parse(REV_10, provider) &&
                            dbl <= Double.Parse(REV_109, provider))
                        {
                            // Layouts by revision: 1.00–1.09 gives 0; 1.10–1.19 gives 1, except
                            // exactly 1.16, which gives 2; 2.00–2.09 gives 3. A revision that
                            // passed the prefix check but lies outside these ranges, such as
                            // "1.25" against a release starting "1.2", ends with message 97.
                            myMap.InizializzaRamAddress(0);
                        }
                        else
                            if (dbl >= Double.Parse(REV_11, provider) &&
                                dbl <= Double.Parse(REV_119, provider))
                            {
                                if (dbl == Double.Parse(REV_116, provider))
                                    myMap.InizializzaRamAddress(2);
                                else
                                    myMap.InizializzaRamAddress(1);
                            }
                            else
                                if (dbl >= Double.Parse(REV_20, provider) &&
                                    dbl <= Double.Parse(REV_209, provider))
                                {
                                    myMap.InizializzaRamAddress(3);
                                }
                                else
                                {
                                    myComm.Close();
                                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(97, _DatiGlobali.StringheGlobali) + " " + tempString);
                                    return false;
                                }
                        // Fine nuovo metodo di indirizzamento
                        releaseAttuale = tempString;
                        // Called with codice false and fromSend false, so it loads the user pin
                        // into codici.Codice[1].pin and the four user bytes into CodiceUtente; it
                        // opens and closes the port on its own.
                        if (!leggiCodici(ref codici, myComm, false, false))
                        {
                            myComm.Close();
                            System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(75, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.installer_code))));
                            return false;
                        }
                        else
                        {
                            myComm.Close();
                            // Exact string comparison with the pin as byteToStrCodice built it,
                            // trimmed and cut at the first 0xFF byte.
                            if (codici.Codice[1].pin != codice)
                            {
                                System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(99, _DatiGlobali.StringheGlobali));
                                return false;
                            }
                        }

                    } // revisione
                }
                else
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(211, _DatiGlobali.StringheGlobali) + "\n" + StringheFunct.CercaStringa(212, _DatiGlobali.StringheGlobali) + "\n" + StringheFunct.CercaStringa(213, _DatiGlobali.StringheGlobali) + "\n" + StringheFunct.CercaStringa(214, _DatiGlobali.StringheGlobali) + "\n" + StringheFunct.CercaStringa(215, _DatiGlobali.StringheGlobali));
                    return false;
                }

            }
            else
            {
                myComm.Close();
                System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(78, _DatiGlobali.StringheGlobali));
                return false;
            }


            return true;
        }

        /// <summary>
        /// Frees the port, runs the external program "restore111" with the port number as its only
        /// argument, waits for it to finish and reopens the port. Any exception, including a
        /// failure to start the program, is swallowed, so the caller carries on with the port in
        /// whatever state it was left.
        /// </summary>
        private void UpgradeFirmware(System.IO.Ports.SerialPort myComm)
        {
            try
            {
                // Takes everything after "COM", so "COM3" gives "3". A name without "COM" makes
                // IndexOf return -1, and the argument becomes the name from its third character
                // on.
                string port = myComm.PortName.Substring(myComm.PortName.IndexOf("COM") + 3);
                myComm.Close();
                System.Diagnostics.Process myProcess = new System.Diagnostics.Process();
                myProcess.EnableRaisingEvents = false;
              

                myProcess.StartInfo.FileName = "restore111";
                myProcess.StartInfo.Arguments = port;
                myProcess.Start();
                myProcess.WaitForExit();
                myComm.Open();
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Same flow as verificaCodiceUtente, except that it reads the installer code region and
        /// compares its first six characters with codice. For revision 1.10 it also starts
        /// UpgradeFirmware before choosing the layout. Failures close the port, show a message and
        /// return false. SendToPanel and LoadFromPanel call it first, passing the pin in Codice[0].
        /// </summary>
        public bool verificaCodiceInstallatore(ref string releaseAttuale, string codice, System.IO.Ports.SerialPort myComm)
        {
            byte[] myBuffer = new byte[MAX_BUFFER];
            string tempString = "";
            string revString = "";

            // Test su aggancio effettivo alla centrale
            if (ApriSeriale(myComm))
            {
                if (leggiDati(ref myBuffer, myMap.revision, myMap.len_revision, myComm))
                {
                    // Verifica revisione centrale
                    byteToStr(myBuffer, myMap.len_revision, ref revString);
                    System.Globalization.NumberFormatInfo provider = new System.Globalization.NumberFormatInfo();
                    provider.NumberDecimalSeparator = ".";
                    double revSw = Double.Parse(revString, provider);
                    if (revString.Substring(0, 3) != releaseAttuale.Substring(0, 3))
                    {
                        myComm.Close();
                        System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali) + " " + revString);
                        return false;
                    }
                    else // Revisione corretta
                    {
                        // Scelta modo di indirizamento
                        if (revSw >= Double.Parse(REV_10, provider) &&
                            revSw <= Double.Parse(REV_109, provider))
                        {
                            myMap.InizializzaRamAddress(0);
                        }
                        else
                            if (revSw >= Double.Parse(REV_11, provider) &&
                                revSw <= Double.Parse(REV_119, provider))
                            {
                                // Both "1.1" and "1.10" parse to the same double as the literal
                                // 1.1, so either text triggers the upgrade. The layout below is
                                // still chosen from the revision read before the upgrade ran.
                                if (revSw == 1.1)
                                {
                                    UpgradeFirmware(myComm);
                                }
                                if (revSw == Double.Parse(REV_116, provider))
                                    myMap.InizializzaRamAddress(2);
                                else
                                    myMap.InizializzaRamAddress(1);
                            }
                            else
                                if (revSw >= Double.Parse(REV_20, provider) &&
                                    revSw <= Double.Parse(REV_209, provider))
                                {
                                    myMap.InizializzaRamAddress(3);
                                }
                                else
                                {
                                    myComm.Close();
                                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(97, _DatiGlobali.StringheGlobali) + " " + revString);
                                    return false;
                                }
                        // Fine nuovo metodo di indirizzamento
                        releaseAttuale = revString;
                        string regInstallatore = "";
                        // Reads len_installer_code bytes, but only the first six are turned into
                        // text below.
                        if (!leggiDati(ref myBuffer, myMap.installer_code, myMap.len_installer_code, myComm))
                        {
                            myComm.Close();
                            System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(75, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.installer_code))));
                            return false;
                        }
                        else
                        {
                            // byteToStrCodice stops at the first 0xFF, which is how inviaCodInst
                            // pads short codes: bytes '1','2','3','4',0xFF,0xFF give "1234".
                            byteToStrCodice(myBuffer, 6, ref regInstallatore);
                            myComm.Close();
                            if (regInstallatore != codice)
                            {
                                System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(83, _DatiGlobali.StringheGlobali));
                                return false;
                            }
                        }
                    } // revisione
                }
                else
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(211, _DatiGlobali.StringheGlobali) + "\n" + StringheFunct.CercaStringa(212, _DatiGlobali.StringheGlobali) + "\n" + StringheFunct.CercaStringa(213, _DatiGlobali.StringheGlobali) + "\n" + StringheFunct.CercaStringa(214, _DatiGlobali.StringheGlobali) + "\n" + StringheFunct.CercaStringa(215, _DatiGlobali.StringheGlobali));
                    return false;
                }
            }
            else
            {
                myComm.Close();
                System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(78, _DatiGlobali.StringheGlobali));
                return false;
            }


            return true;
        }

        /// <summary>
        /// Returns 0 when bit 6 of the sys_soft byte matches cliente.Modello, 3 when it differs,
        /// and 0xFF when the port cannot be opened or the byte cannot be read. After a successful
        /// read the bit is also stored in cliente.ModelloDaCentrale, so the caller sees what the
        /// panel reports even on a mismatch. SendToPanel and LoadFromPanel stop unless the result
        /// is 0, and show message 206 for 3.
        /// </summary>
        public byte verificaTipoDispositivo(ref globaldef.globaldatatype.DatiAnagrafici cliente, System.IO.Ports.SerialPort myComm)
        {
            byte[] myBuffer = new byte[MAX_BUFFER];

            if (ApriSeriale(myComm))
            {
                // Modello centrale GD16 o IP150
                if (!leggiDati(ref myBuffer, myMap.sys_soft, 1, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(75, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.sys_soft))));
                    return 0xFF;
                }
                if (cliente.Modello == (myLib.general.ConvertiToByte(myLib.general.IsBitSet(myBuffer[0], 6))))
                {
                    myComm.Close();
                    cliente.ModelloDaCentrale = myLib.general.ConvertiToByte(myLib.general.IsBitSet(myBuffer[0], 6));
                    return 0x00;
                }
                else
                {
                    myComm.Close();
                    cliente.ModelloDaCentrale = myLib.general.ConvertiToByte(myLib.general.IsBitSet(myBuffer[0], 6));
                    return 0x03;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(78, _DatiGlobali.StringheGlobali));
                return 0xFF;
            }
         
        }
        
        /// <summary>
        /// Fills the monitoring structure from four reads: the sys_soft byte, the input states, a
        /// two-byte analog value and the 11-byte serial key. Any failed read closes the port and
        /// returns false; a port that cannot be opened gives message 78.
        /// </summary>
        public bool leggiDatiMonitoring(ref general.Tag_Monitoring monitoring, System.IO.Ports.SerialPort myComm)
        {
            byte[] myBuffer = new byte[MAX_BUFFER];
            float myFloat = 0;

            if (ApriSeriale(myComm))
            {
                // Tipo dispositivo: PSTN o GSM
                if (!leggiDati(ref myBuffer, myMap.sys_soft, 1, myComm))
                {
                    myComm.Close();
                    return false;
                }
                // Bit 5 of sys_soft goes to pstn_gsm and bit 7 to insdis, the same bit that
                // verificaStatoInserimento tests.
                monitoring.pstn_gsm = myLib.general.ConvertiToByte(myLib.general.IsBitSet(myBuffer[0], 5));
                monitoring.insdis = myLib.general.ConvertiToByte(myLib.general.IsBitSet(myBuffer[0], 7));
                // Stati ingressi
                if (!leggiDati(ref myBuffer, myMap.v_input, myMap.len_v_input, myComm))
                {
                    myComm.Close();
                    return false;
                }
                // The input region is read as 4-byte records per input, with the state in the
                // third byte of each record: offsets 2, 6, 10, 14 and 18 for the five inputs.
                monitoring.stato1 = myBuffer[2];
                monitoring.stato2 = myBuffer[6];
                monitoring.stato3 = myBuffer[10];
                monitoring.stato4 = myBuffer[14];
                monitoring.stato5 = myBuffer[18];

                // Stato batteria
                if (!leggiDati(ref myBuffer, myMap.val_analog + 14, 2, myComm))
                {
                    myComm.Close();
                    return false;
                }
                // The two bytes read from 14 bytes into val_analog form a little-endian raw value,
                // scaled by 139 × 5 / 39936 and offset by 0.7. Example: bytes 0xBC, 0x02 give 700;
                // 700 × 695 / 39936 ≈ 12.18, plus 0.7 ≈ 12.88.
                myFloat = myBuffer[0] + (myBuffer[1] * 256);
                myFloat *= (float)((139 * 5) / 39936.0);
                myFloat += (float)0.7;
                monitoring.val_batt = myFloat;

                if (!leggiDati(ref myBuffer, myMap.serialkey, 11, myComm))
                {
                    myComm.Close();
                    return false;
                }

                // The 11 key bytes become "AABBCCDD EE-FF-GGGG-HH-II-JJ" in hex. Bytes 0-3 are
                // joined, then come a space and bytes 4 and 5. Bytes 6 and 7 form one big-endian
                // 16-bit value in four digits, followed by bytes 8-10. Example: bytes 6 and 7
                // equal to 0x12 and 0x34 give "1234".
                monitoring.identificativo = myBuffer[0].ToString("X2") + myBuffer[1].ToString("X2") + myBuffer[2].ToString("X2") + myBuffer[3].ToString("X2") + " ";
                monitoring.identificativo += myBuffer[4].ToString("X2") + "-" + myBuffer[5].ToString("X2") + "-";
                // Busta codice ragione sociale
                long newLong = (myBuffer[6] << 8) | myBuffer[7];
                monitoring.identificativo += newLong.ToString("X4") + "-";
                monitoring.identificativo += myBuffer[8].ToString("X2") + "-" + myBuffer[9].ToString("X2") + "-" + myBuffer[10].ToString("X2");
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(78, _DatiGlobali.StringheGlobali));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true only when the sys_soft byte was read and its bit 7 is clear; SendToPanel
        /// refuses to program, with message 210, when this returns false. A failed read also
        /// returns false, after message 75 with the address.
        /// </summary>
        public bool verificaStatoInserimento(System.IO.Ports.SerialPort myComm)
        {
            byte[] myBuffer = new byte[MAX_BUFFER];

            if (ApriSeriale(myComm))
            {
                if (!leggiDati(ref myBuffer, myMap.sys_soft, 1, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(75, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.sys_soft))));
                    return false;
                }
                if (myLib.general.IsBitSet(myBuffer[0], 7))
                {
                    myComm.Close();
                    return false;
                }
                myComm.Close();
                return true;

            }
            else
            {
                System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(78, _DatiGlobali.StringheGlobali));
                return false;
            }



        }

        /// <summary>
        /// Reads the raw reading of zone quale and returns it in valore as text multiplied by 10,
        /// or as string 208 when the scaled value exceeds 30000. After a successful open, the port
        /// is closed on every path.
        /// </summary>
        public bool leggiSingolaRes(byte quale, ref string valore, System.IO.Ports.SerialPort myComm)
        {
            byte[] myBuffer = new byte[MAX_BUFFER];
            int timeout = 30000;
            int result = 0;

            if (ApriSeriale(myComm))
            {
                if (!leggiDati(ref myBuffer, myMap.valori_res, myMap.len_valori_res, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(75, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.valori_res))));
                    return false;
                }
                // Readings are 16-bit little-endian, two bytes per zone, so zone quale is at bytes
                // 2 × quale and 2 × quale + 1. Example: 0xE8, 0x03 give 1000, reported as "10000".
                result = myBuffer[quale * 2] + (myBuffer[quale * 2 + 1] * 256);
                // A raw value above 3000, which is above 30000 after scaling, is reported with
                // string 208 instead of a number.
                if ((result * 10) > timeout)
                    valore = StringheFunct.CercaStringa(208, _DatiGlobali.StringheGlobali);
                else
                    valore = myLib.general.ConvertiToString(result * 10);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(78, _DatiGlobali.StringheGlobali));
                return false;
            }
            myComm.Close();
            return true;
        }

        /// <summary>
        /// Reads the resistance region and extracts the two-byte reading of zone quale with the
        /// same little-endian layout as leggiSingolaRes.
        /// </summary>
        public bool leggiSingoloValRes(int valore, byte quale, System.IO.Ports.SerialPort myComm)
        {
            byte[] myBuffer = new byte[MAX_BUFFER];
            int result = 0;

            if (ApriSeriale(myComm))
            {
                if (!leggiDati(ref myBuffer, myMap.valori_res, myMap.len_valori_res, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(75, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.valori_res))));
                    return false;
                }
                result = myBuffer[quale * 2] + (myBuffer[quale * 2 + 1] * 256);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(78, _DatiGlobali.StringheGlobali));
                return false;
            }
            myComm.Close();
            return true;

        }


        /// <summary>
        /// Calibrates zone quale against the nominal resistance chosen by resistenza. It reads the
        /// zone's raw reading and asks the user to confirm when that is far from nominal. It then
        /// reads the zone's current correction byte, scales it and writes the new value back. The
        /// new value is also stored in zones_adj with the zone marked modified, so a later
        /// leggiZonesAdj keeps it.
        /// </summary>
        public bool leggiValoriRes(ref general.Tag_Zones_Adj zones_adj, byte quale, byte resistenza, System.IO.Ports.SerialPort myComm)
        {
            byte[] myBuffer = new byte[MAX_BUFFER];
            int result = 0;
            byte Valore;
            int esatto = 0;


            if (ApriSeriale(myComm))
            {
                if (!leggiDati(ref myBuffer, myMap.valori_res, myMap.len_valori_res, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(75, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.valori_res))));
                    return false;
                }
                result = myBuffer[quale * 2] + (myBuffer[quale * 2 + 1] * 256);


                // resistenza 0, 1 or 2 chooses 10000, 12000 or 15000 ohm; any other value leaves
                // esatto at 0.
                if (resistenza == 0) esatto = RES1;
                if (resistenza == 1) esatto = RES2;
                if (resistenza == 2) esatto = RES3;


                if (((result * 10) < (esatto - 3000)) || ((result * 10) > (esatto + 3000)))
                {
                    // The prompt appears when reading × 10 lies more than 3000 away from nominal.
                    // Example: nominal 10000 and reading 650 give 6500, below 7000, so the user is
                    // asked. Answering No closes the port and returns false; Yes continues.
                    if (System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(3167, _DatiGlobali.StringheGlobali), "", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                    {
                        myComm.Close();
                        return false;
                    }
                }


                // Reads the single correction byte of this zone at var_zones_adj + quale; it is
                // the old value used in the formula below.
                if (!leggiDati(ref myBuffer, myMap.var_zones_adj + (quale), 1, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(75, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.var_zones_adj))));
                    return false;
                }
                // new = nominal × old / 10 / raw. Example: nominal 10000, old 100, raw 950 (9500
                // ohm) gives 105.26, rounded to 105. A raw value of 0, or a result above 255,
                // closes the port and returns false.
                if (result == 0)
                {
                    myComm.Close();
                    return false;
                }
                decimal calcoloCorrezione = ((decimal)esatto * myBuffer[0]) / 10 / result;
                calcoloCorrezione = decimal.Round(calcoloCorrezione);
                if (calcoloCorrezione > 255)
                {
                    myComm.Close();
                    return false;
                }
                // Convert.ToByte cannot fail here, because the check above caps the rounded value
                // at 255.
                Valore = Convert.ToByte(calcoloCorrezione);
                myBuffer[0] = Valore;
                // zones_adj is updated before the panel write, so if inviaDati fails the structure
                // already holds the new value and the modified flag.
                zones_adj.z_adj[quale].zona_modificata = true;
                zones_adj.z_adj[quale].valorezona = Valore;
                // myBuffer[0] now carries the new value, and only that one byte is written back at
                // the zone's address.
                if (!inviaDati(myBuffer, myMap.var_zones_adj + (quale), 1, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(75, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.var_zones_adj))));
                    return false;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(78, _DatiGlobali.StringheGlobali));
                return false;
            }
            myComm.Close();
            return true;
        }

        /// <summary>
        /// Copies the panel's five correction bytes into zones_adj, skipping zones whose
        /// zona_modificata flag is set, so calibrations made with leggiValoriRes in this session
        /// survive. SendToPanel calls it before inviaZonesAdj, so the block sent back combines
        /// panel values for untouched zones with the local calibrations.
        /// </summary>
        public bool leggiZonesAdj(ref general.Tag_Zones_Adj zones_adj, System.IO.Ports.SerialPort myComm)
        {
            byte[] myBuffer = new byte[MAX_BUFFER];

            if (ApriSeriale(myComm))
            {
                if (!leggiDati(ref myBuffer, myMap.zones_adj, myMap.len_zones_adj, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(75, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.zones_adj))));
                    return false;
                }
                // The loop is fixed at five zones, independent of len_zones_adj.
                for (int idx = 0; idx < 5; idx++)
                {
                    if (!zones_adj.z_adj[idx].zona_modificata)
                        zones_adj.z_adj[idx].valorezona = myBuffer[idx];
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(78, _DatiGlobali.StringheGlobali));
                return false;
            }
            myComm.Close();
            return true;
        }

        /// <summary>
        /// Writes the five correction values from zones_adj as one block of len_zones_adj bytes;
        /// any bytes beyond the fifth are zero because the buffer is freshly allocated.
        /// </summary>
        public bool inviaZonesAdj(general.Tag_Zones_Adj zones_adj, System.IO.Ports.SerialPort myComm)
        {
            byte[] myBuffer = new byte[MAX_BUFFER];

            for (int idx = 0; idx < 5; idx++)
            {
                myBuffer[idx] = zones_adj.z_adj[idx].valorezona;
            }

            if (ApriSeriale(myComm))
            {
                if (!inviaDati(myBuffer, myMap.zones_adj, myMap.len_zones_adj, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(76, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.zones_adj))));
                    return false;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(78, _DatiGlobali.StringheGlobali));
                return false;
            }
            myComm.Close();
            return true;
        }

        /// <summary>
        /// Reads the logger header and the whole event area, then unrolls the ring buffer into
        /// logger.Log in order, starting from the tail. Each record is ST_LOGGER bytes: a 4-byte
        /// little-endian seconds count followed by the event number.
        /// </summary>
        public bool leggiLogger(ref general.Tag_Logger logger, System.IO.Ports.SerialPort myComm)
        {
            byte[] bufferHeader = new byte[MAX_BUFFER];
            byte[] myBuffer = new byte[MAX_BUFFER];
            UInt32 temp;
            byte nEventi, tailEvent;


            if (ApriSeriale(myComm))
            {
                if (!leggiDati(ref bufferHeader, myMap.count_log_tail, myMap.len_count_log_tail, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(75, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.count_log_tail))));
                    return false;
                }
                // Byte 0 is used only as a flag: any nonzero value means the ring has wrapped and
                // all general.MAX_NUM_EVENTI_LOGGER slots are unrolled. Byte 1, tailEvent, is the
                // slot index the unrolling starts from.
                nEventi = bufferHeader[0];
                tailEvent = bufferHeader[1];

                if (!leggiDati(ref myBuffer, myMap.logger_ev, myMap.len_logger_ev, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(75, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.logger_ev))));
                    return false;
                }
                if (nEventi > 0)
                {
                    // Log in uns dal tail a 32
                    for (int idx = tailEvent; idx < general.MAX_NUM_EVENTI_LOGGER; idx++)
                    {
                        // Wrapped case: slots from tail to the end go first, then slots 0 to
                        // tail-1. Example with tail 5: slot 5 becomes Log[0], the last slot
                        // becomes Log[MAX - 6], and slots 0..4 land in Log[MAX - 5] through
                        // Log[MAX - 1].
                        logger.Log[idx - tailEvent].numevento = myBuffer[idx * ST_LOGGER + 4];
                        // The timestamp is little-endian, byte 3 most significant and byte 0
                        // least, and SecondsToDateTime turns the count into a DateTime.
                        temp = (uint)myBuffer[idx * ST_LOGGER + 3] << 24 | (uint)myBuffer[idx * ST_LOGGER + 2] << 16 | (uint)myBuffer[idx * ST_LOGGER + 1] << 8 | myBuffer[idx * ST_LOGGER];
                        logger.Log[idx - tailEvent].DataOra = myLib.general.SecondsToDateTime(0, temp);
                    }
                    // Log in unserializzato da 0 a tail-1
                    for (int idx = 0; idx < tailEvent; idx++)
                    {
                        logger.Log[(general.MAX_NUM_EVENTI_LOGGER - tailEvent) + idx].numevento = myBuffer[idx * ST_LOGGER + 4];
                        temp = (uint)myBuffer[idx * ST_LOGGER + 3] << 24 | (uint)myBuffer[idx * ST_LOGGER + 2] << 16 | (uint)myBuffer[idx * ST_LOGGER + 1] << 8 | myBuffer[idx * ST_LOGGER];
                        logger.Log[(general.MAX_NUM_EVENTI_LOGGER - tailEvent) + idx].DataOra = myLib.general.SecondsToDateTime(0, temp);
                    }
                }
                else // Log normale
                {
                    // Not-wrapped case: only the first tailEvent slots are copied, in order;
                    // entries of logger.Log beyond them keep what they already held.
                    for (int idx = 0; idx < tailEvent; idx++)
                    {
                        logger.Log[idx].numevento = myBuffer[idx * ST_LOGGER + 4];
                        temp = (uint)myBuffer[idx * ST_LOGGER + 3] << 24 | (uint)myBuffer[idx * ST_LOGGER + 2] << 16 | (uint)myBuffer[idx * ST_LOGGER + 1] << 8 | myBuffer[idx * ST_LOGGER];
                        logger.Log[idx].DataOra = myLib.general.SecondsToDateTime(0, temp);
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(78, _DatiGlobali.StringheGlobali));
                return false;
            }
            myComm.Close();
            return true;
        }

        /// <summary>
        /// Converts the PC's current local time into the panel's seconds count and writes it as
        /// four little-endian bytes to time_cnt, so the panel clock takes the PC time at the moment
        /// of the call.
        /// </summary>
        public bool inviaOrologio(System.IO.Ports.SerialPort myComm)
        {
            byte[] myBuffer = new byte[MAX_BUFFER];
            uint tempUint = 0;

            tempUint = myLib.general.DateTimeToSeconds(0, System.DateTime.Now);
            // Example: 0x12345678 goes out as 0x78, 0x56, 0x34, 0x12.
            myBuffer[0] = (byte)(tempUint & 0x000000FF);
            myBuffer[1] = (byte)((tempUint & 0x0000FF00) >> 8);
            myBuffer[2] = (byte)((tempUint & 0x00FF0000) >> 16);
            myBuffer[3] = (byte)((tempUint & 0xFF000000) >> 24);

            if (ApriSeriale(myComm))
            {
                if (!inviaDati(myBuffer, myMap.time_cnt, myMap.len_time_cnt, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(76, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.time_cnt))));
                    return false;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(78, _DatiGlobali.StringheGlobali));
                return false;
            }
            myComm.Close();
            return true;
        }


        /// <summary>
        /// Writes code as the installer code: six bytes, one per character, with unused positions
        /// set to 0xFF; characters beyond the sixth are dropped.
        /// </summary>
        public bool inviaCodInst(string codice, System.IO.Ports.SerialPort myComm)
        {
            byte[] myBuffer = new byte[MAX_BUFFER];
            byte[] myBuffer2 = new byte[_DatiGlobali.CommSettings[0].LenFrame + HEADER];
            byte[] temp = new byte[MAX_BUFFER];

            strToByte(codice, 6, ref temp);

            // strToByte pads with 0x00, and each padding byte is replaced by 0xFF so
            // byteToStrCodice stops there when the code is read back. Example: "1234" becomes
            // '1','2','3','4',0xFF,0xFF.
            for (int idx = 0; idx < 6; idx++)
            {
                if (temp[idx] == 0x00) myBuffer[idx] = 0xFF;
                else myBuffer[idx] = temp[idx];
            }
            if (ApriSeriale(myComm))
            {
                if (!inviaDati(myBuffer, myMap.installer_code, myMap.len_installer_code, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(76, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.installer_code))));
                    return false;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(78, _DatiGlobali.StringheGlobali));
                return false;
            }
            myComm.Close();
            return true;
        }

        /// <summary>
        /// Builds the code region. The first six bytes hold the user pin, taken from newcode when
        /// cod_utente is true and otherwise from codici.Codice[1].pin, padded with 0xFF as in
        /// inviaCodInst. Four bytes converted from the first four characters of codici.CodiceUtente
        /// follow, so CodiceUtente must have at least four characters.
        /// </summary>
        public bool inviaCodici(general.Tag_Codici codici, System.IO.Ports.SerialPort myComm, string newcode, bool cod_utente)
        {
            byte[] myBuffer = new byte[MAX_BUFFER];
            byte[] myBuffer2 = new byte[_DatiGlobali.CommSettings[0].LenFrame + HEADER];
            byte[] temp = new byte[MAX_BUFFER];

            if (cod_utente) strToByte(newcode, 6, ref temp);
            else strToByte(codici.Codice[1].pin, 6, ref temp);

            for (int idx = 0; idx < 6; idx++)
            {
                if (temp[idx] == 0x00) myBuffer[idx] = 0xFF;
                else myBuffer[idx] = temp[idx];
            }


            // Each character of CodiceUtente becomes one byte through ConvertiStrHexToByte.
            // leggiCodici builds the string the other way with ToString("X1").
            for (int idx = 0; idx < 4; idx++)
            {
                myBuffer[idx + 6] = myLib.general.ConvertiStrHexToByte(codici.CodiceUtente[idx]);
            }

            if (ApriSeriale(myComm))
            {
                if (!inviaDati(myBuffer, myMap.code, myMap.len_code, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(76, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.code))));
                    return false;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(78, _DatiGlobali.StringheGlobali));
                return false;
            }
            myComm.Close();
            return true;
        }

        /// <summary>
        /// Reads the code region: six pin bytes, then four user bytes. With codice false the pin
        /// goes into codici.Codice[1].pin. With codice true the pin is compared with Codice[1].pin,
        /// and a mismatch shows message 99 and returns false. With fromSend false, CodiceUtente is
        /// rebuilt from bytes 6-9; SendToPanel passes true, so its own CodiceUtente is what
        /// inviaCodici later sends.
        /// </summary>
        public bool leggiCodici(ref general.Tag_Codici codici, System.IO.Ports.SerialPort myComm, bool codice, bool fromSend)
        {
            byte[] myBuffer = new byte[MAX_BUFFER];
            byte[] temp = new byte[MAX_BUFFER];

            if (ApriSeriale(myComm))
            {
                if (!leggiDati(ref myBuffer, myMap.code, myMap.len_code, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(75, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.code))));
                    return false;
                }
                if (!codice)
                {
                    // Copies into temp so byteToStrCodice reads exactly the six pin bytes and
                    // stops at the first 0xFF.
                    for (int idx = 0; idx < 6; idx++)
                    {
                        temp[idx] = myBuffer[idx];
                    }
                    byteToStrCodice(temp, 6, ref codici.Codice[1].pin);
                }
                else // Controlla che sia presente il codice corretto
                {
                    for (int idx = 0; idx < 6; idx++)
                    {
                        temp[idx] = myBuffer[idx];
                    }
                    string code = "";
                    byteToStrCodice(temp, 6, ref code);
                    if (code != codici.Codice[1].pin)
                    {
                        System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(99, _DatiGlobali.StringheGlobali));
                        return false;
                    }
                }

                if (!fromSend)
                {
                    codici.CodiceUtente = "";
                    // Decodifica ultimi 4 byte
                    for (int idx = 0; idx < 4; idx++)
                    {
                        // Example: bytes 0x01, 0x02, 0x0A, 0x00 give "12A0". A byte of 16 or more
                        // yields two digits, making the string longer than four characters.
                        codici.CodiceUtente += myBuffer[idx + 6].ToString("X1");
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(78, _DatiGlobali.StringheGlobali));
                return false;
            }
            myComm.Close();
            return true;
        }

        /// <summary>
        /// Writes four input-related regions in order: three thresholds per input, the delayed-zone
        /// bits, two balance bits per input and the 24-hour bits. Thresholds and delayed-zone bits
        /// come from the uscite argument, while balance and 24-hour bits come from
        /// _RamGlobale.Uscite; SendToPanel passes _RamGlobale.Uscite, so there they are the same
        /// data. Any failed write closes the port, shows message 76 with the address and returns
        /// false.
        /// </summary>
        public bool inviaIngressi(general.Tag_Uscite uscite, System.IO.Ports.SerialPort myComm)
        {
            byte[] myBuffer = new byte[MAX_BUFFER];
            byte[] myBuffer2 = new byte[_DatiGlobali.CommSettings[0].LenFrame + HEADER];

            if (ApriSeriale(myComm))
            {
                for (int x = 0; x < 5; x++)
                {
                    // Thresholds are stored as hundreds in one byte, three per input at stride
                    // ST_INGRESSI. Example: 12500 becomes 125. The byte cast keeps only the low 8
                    // bits, so 25600 would become 0.
                    myBuffer[x * ST_INGRESSI] = (byte)(uscite.Uscita[x].ingsoglia1 / 100);
                    myBuffer[x * ST_INGRESSI + 1] = (byte)(uscite.Uscita[x].ingsoglia2 / 100);
                    myBuffer[x * ST_INGRESSI + 2] = (byte)(uscite.Uscita[x].ingsoglia3 / 100);
                }
                if (!inviaDati(myBuffer, myMap.zone_threshold, myMap.len_zone_threshold, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(76, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.zone_threshold))));
                    return false;
                }
                // Byte 0 is reused for the one-byte regions once the threshold block has been
                // sent; it is cleared first so only the bits set in the loop remain.
                myBuffer[0] = 0x00;

                // Bit idx carries input idx's tipoingresso, converted to a boolean.
                for (byte idx = 0; idx < 5; idx++)
                {
                    myBuffer[0] = myLib.general.SetBit(myBuffer[0], idx, myLib.general.ConvertiToBoolean(uscite.Uscita[idx].tipoingresso));
                }

                if (!inviaDati(myBuffer, myMap.delayed_zone, myMap.len_delayed_zone, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(76, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.delayed_zone))));
                    return false;
                }


                // Two bits per input, input idx at bits 2 × idx and 2 × idx + 1, sent as a
                // little-endian 16-bit value. Example: bilanciamento 1, 0, 2, 0, 3 gives 1 + (2 <<
                // 4) + (3 << 8) = 801 = 0x0321, sent as 0x21, 0x03. A value above 3 spills into
                // the next input's bits.
                int temp = 0;
                for (short idx = 0; idx < 5; idx++)
                {
                    int temp2 = _RamGlobale.Uscite.Uscita[idx].bilanciamento;
                    int temp3 = idx * 2;
                    temp2 <<= temp3;
                    temp |= temp2;

                }
                myBuffer[1] = (byte)(temp >> 8);
                myBuffer[0] = (byte)temp;
                if (!inviaDati(myBuffer, myMap.swdata_bila, 2, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(76, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.swdata_bila))));
                    return false;
                }




                // One bit per input for h24, sent as a single byte at swdata_h24.
                myBuffer[0] = 0x00;

                for (byte idx = 0; idx < 5; idx++)
                    myBuffer[0] = myLib.general.SetBit(myBuffer[0], idx, _RamGlobale.Uscite.Uscita[idx].h24);

                if (!inviaDati(myBuffer, myMap.swdata_h24, 1, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(76, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.swdata_h24))));
                    return false;
                }





            }
            else
            {
                System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(78, _DatiGlobali.StringheGlobali));
                return false;
            }
            myComm.Close();
            return true;
        }

        /// <summary>
        /// Reads back what inviaIngressi and inviaUscite write. Thresholds and delayed-zone bits go
        /// into uscite; usage, balance and 24-hour bits go into _RamGlobale.Uscite. A balance or
        /// 24-hour field that reads as all 0xFF leaves the existing values untouched.
        /// </summary>
        public bool leggiIngressi(ref general.Tag_Uscite uscite, System.IO.Ports.SerialPort myComm)
        {
            byte[] myBuffer = new byte[MAX_BUFFER];


            if (ApriSeriale(myComm))
            {
                if (!leggiDati(ref myBuffer, myMap.zone_threshold, myMap.len_zone_threshold, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(75, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.zone_threshold))));
                    return false;
                }
                for (byte idx = 0; idx < 5; idx++)
                {
                    // Each stored byte is multiplied back by 100, so 125 gives 12500.
                    uscite.Uscita[idx].ingsoglia1 = (myBuffer[idx * ST_INGRESSI]) * 100;
                    uscite.Uscita[idx].ingsoglia2 = (myBuffer[idx * ST_INGRESSI + 1]) * 100;
                    uscite.Uscita[idx].ingsoglia3 = (myBuffer[idx * ST_INGRESSI + 2]) * 100;
                }
                if (!leggiDati(ref myBuffer, myMap.delayed_zone, myMap.len_delayed_zone, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(75, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.delayed_zone))));
                    return false;
                }

                for (byte idx = 0; idx < 5; idx++)
                    uscite.Uscita[idx].tipoingresso = myLib.general.ConvertiToByte(myLib.general.IsBitSet(myBuffer[0], idx));

                if (!leggiDati(ref myBuffer, myMap.swdata, 2, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(75, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.swdata))));
                    return false;
                }


                // swdata holds two bits per input, the packing inviaUscite writes, and the two-bit
                // value 3 is read as 0. Example: bytes 0x1B, 0x00 give 27 = binary 11011. Input 0
                // gets 3, turned into 0; input 1 gets 2; input 2 gets 1; inputs 3 and 4 get 0.
                int temp1 = (myBuffer[1] << 8) | myBuffer[0];
                for (short idx = 0; idx < 5; idx++)
                {
                    int temp2 = idx * 2;
                    int temp3 = temp1 >> temp2;
                    temp3 &= 0x03;
                    if (temp3 == 3) temp3 = 0;
                    _RamGlobale.Uscite.Uscita[idx].usacome = (byte)temp3;
                }

                if (!leggiDati(ref myBuffer, myMap.swdata_bila, 2, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(75, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.swdata_bila))));
                    return false;
                }

                if (!((myBuffer[0] == 0xFF) && (myBuffer[1] == 0xFF)))
                {
                    // Reached only when the two bytes are not both 0xFF; the word is then unpacked
                    // two bits per input into bilanciamento, with no remapping of the value 3.
                    temp1 = (myBuffer[1] << 8) | myBuffer[0];
                    for (short idx = 0; idx < 5; idx++)
                    {
                        int temp2 = idx * 2;
                        int temp3 = temp1 >> temp2;
                        temp3 &= 0x03;
                        _RamGlobale.Uscite.Uscita[idx].bilanciamento = (byte)temp3;
                    }
                }



                if (!leggiDati(ref myBuffer, myMap.swdata_h24, 1, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(75, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.swdata_h24))));
                    return false;
                }
                if (!(myBuffer[0] == 0xFF))
                {
                    // Reached only when the byte is not 0xFF; bit x then sets h24 of input x.
                    for (byte x = 0; x < 5; x++)
                        _RamGlobale.Uscite.Uscita[x].h24 = myLib.general.IsBitSet(myBuffer[0], x);
                }

            }
            else
            {
                System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(78, _DatiGlobali.StringheGlobali));
                return false;
            }
            myComm.Close();
            return true;
        }

        /// <summary>
        /// Lays out the ten messages back to back, the first SMS_NUM_LONG in SMS_LONG-byte slots
        /// and the rest in SMS_SHORT-byte slots, then writes len_sms bytes at myMap.sms. Each slot
        /// holds the message characters followed by 0x00 up to its size, and longer text is cut at
        /// the slot size.
        /// </summary>
        public bool inviaSms(general.Tag_Sms Sms, System.IO.Ports.SerialPort myComm)
        {
            byte[] myBuffer = new byte[MAX_BUFFER];
            byte[] tempBuff = new byte[(SMS_LONG)];
            byte[] myBuffer2 = new byte[_DatiGlobali.CommSettings[0].LenFrame + HEADER];
            int temp = 0;
            int temp2 = 0;


            // idx counts the bytes already placed and becomes the start of the next slot. Example:
            // message 7 starts at 5 × 80 + 2 × 40 = 480.
            for (int idx = 0, x = 0; x < 10; x++)
            {
                if (x < SMS_NUM_LONG)
                {
                    // tempBuff is SMS_LONG bytes, large enough for either slot size; for short
                    // slots only its first SMS_SHORT bytes are filled and copied.
                    strToByte(Sms.SmsCollection[x].Messaggio, SMS_LONG, ref tempBuff);
                    temp2 = idx;
                    for (int y = 0; y < SMS_LONG; y++)
                    {
                        myBuffer[temp2 + y] = tempBuff[y];
                        idx++;
                    }
                }
                else
                {
                    strToByte(Sms.SmsCollection[x].Messaggio, SMS_SHORT, ref tempBuff);
                    temp2 = idx;
                    for (int y = 0; y < SMS_SHORT; y++)
                    {
                        myBuffer[temp2 + y] = tempBuff[y];
                        idx++;
                    }
                }
            }

            if (ApriSeriale(myComm))
            {
                if (!inviaDati(myBuffer, myMap.sms, myMap.len_sms, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(76, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.sms))));
                    return false;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(78, _DatiGlobali.StringheGlobali));
                return false;
            }
            myComm.Close();
            return true;
        }

        /// <summary>
        /// Reads the message region and splits it into the same ten slots as inviaSms. byteToStr
        /// stops at the first 0x00 or 0xFF, so an empty or erased slot yields "" and the padding
        /// never reaches the text.
        /// </summary>
        public bool leggiSms(ref general.Tag_Sms Sms, System.IO.Ports.SerialPort myComm)
        {
            byte[] myBuffer = new byte[MAX_BUFFER];
            byte[] tempBuff = new byte[(SMS_LONG)];
            int idx = 0;
            int temp = 0;

            if (ApriSeriale(myComm))
            {
                if (!leggiDati(ref myBuffer, myMap.sms, myMap.len_sms, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(75, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.sms))));
                    return false;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(78, _DatiGlobali.StringheGlobali));
                return false;
            }
            for (int x = 0; x < 10; x++)
            {
                if (x < SMS_NUM_LONG)
                {
                    temp = idx;
                    for (int y = 0; y < SMS_LONG; y++)
                    {
                        tempBuff[y] = myBuffer[temp + y];
                        idx++;
                    }
                    byteToStr(tempBuff, SMS_LONG, ref Sms.SmsCollection[x].Messaggio);

                }
                else
                {
                    temp = idx;
                    for (int y = 0; y < SMS_SHORT; y++)
                    {
                        tempBuff[y] = myBuffer[temp + y];
                        idx++;
                    }
                    byteToStr(tempBuff, SMS_SHORT, ref Sms.SmsCollection[x].Messaggio);
                }
            }
            myComm.Close();
            return true;
        }


        /// <summary>
        /// Packs the 100 phone-function records, ST_FUNZNUMTEL bytes each, and writes them to
        /// opz_num. Byte 0 holds the list and divert flags. Byte 1 holds five caller-ID output bits
        /// plus the CALL_BUZ, CALL_INS and CALL_DIS bits. Byte 2 holds callerid_messvoc, and byte 3
        /// the five SMS flags. The buffer starts at zero, so bits not set here stay clear.
        /// </summary>
        public bool inviaFunzNumTel(general.Tag_NumeriTel NumeriTel, System.IO.Ports.SerialPort myComm)
        {
            byte[] myBuffer = new byte[MAX_BUFFER];
            byte[] myBuffer2 = new byte[_DatiGlobali.CommSettings[0].LenFrame + HEADER];

            for (int x = 0; x < 100; x++)
            {
                myBuffer[x * ST_FUNZNUMTEL] = myLib.general.SetBit(myBuffer[x * ST_FUNZNUMTEL], FNUMTEL_LNERAIN, NumeriTel.FunzNumTel[x].listanerain);
                myBuffer[x * ST_FUNZNUMTEL] = myLib.general.SetBit(myBuffer[x * ST_FUNZNUMTEL], FNUMTEL_LNERAOUT, NumeriTel.FunzNumTel[x].listaneraout);
                myBuffer[x * ST_FUNZNUMTEL] = myLib.general.SetBit(myBuffer[x * ST_FUNZNUMTEL], FNUMTEL_DEVIA, NumeriTel.FunzNumTel[x].devia);
                // Copies bits 0-4 of callerid_uscite one by one into bits 0-4 of byte 1; higher
                // bits of callerid_uscite are not sent, since bits 5-7 of this byte carry the
                // caller-ID flags.
                for (byte idx = 0; idx < 5; idx++)
                {
                    myBuffer[x * ST_FUNZNUMTEL + 1] = myLib.general.SetBit(myBuffer[x * ST_FUNZNUMTEL + 1], idx, myLib.general.IsBitSet(NumeriTel.FunzNumTel[x].callerid_uscite, idx));
                }
                myBuffer[x * ST_FUNZNUMTEL + 1] = myLib.general.SetBit(myBuffer[x * ST_FUNZNUMTEL + 1], FNUMTEL_CALL_BUZ, NumeriTel.FunzNumTel[x].callerid_buzzer);
                myBuffer[x * ST_FUNZNUMTEL + 1] = myLib.general.SetBit(myBuffer[x * ST_FUNZNUMTEL + 1], FNUMTEL_CALL_INS, NumeriTel.FunzNumTel[x].callerid_ins);
                myBuffer[x * ST_FUNZNUMTEL + 1] = myLib.general.SetBit(myBuffer[x * ST_FUNZNUMTEL + 1], FNUMTEL_CALL_DIS, NumeriTel.FunzNumTel[x].callerid_dis);
                myBuffer[x * ST_FUNZNUMTEL + 1] = myLib.general.SetBit(myBuffer[x * ST_FUNZNUMTEL + 1], FNUMTEL_CALL_INS, NumeriTel.FunzNumTel[x].callerid_ins);
                // The cast keeps only the low 8 bits of callerid_messvoc.
                myBuffer[x * ST_FUNZNUMTEL + 2] = (byte)NumeriTel.FunzNumTel[x].callerid_messvoc;
                myBuffer[x * ST_FUNZNUMTEL + 3] = myLib.general.SetBit(myBuffer[x * ST_FUNZNUMTEL + 3], FNUMTEL_SMS_USC, NumeriTel.FunzNumTel[x].sms_uscite);
                myBuffer[x * ST_FUNZNUMTEL + 3] = myLib.general.SetBit(myBuffer[x * ST_FUNZNUMTEL + 3], FNUMTEL_SMS_BUZ, NumeriTel.FunzNumTel[x].sms_buzzer);
                myBuffer[x * ST_FUNZNUMTEL + 3] = myLib.general.SetBit(myBuffer[x * ST_FUNZNUMTEL + 3], FNUMTEL_SMS_VOC, NumeriTel.FunzNumTel[x].sms_voce);
                myBuffer[x * ST_FUNZNUMTEL + 3] = myLib.general.SetBit(myBuffer[x * ST_FUNZNUMTEL + 3], FNUMTEL_SMS_STA, NumeriTel.FunzNumTel[x].sms_stato);
                myBuffer[x * ST_FUNZNUMTEL + 3] = myLib.general.SetBit(myBuffer[x * ST_FUNZNUMTEL + 3], FNUMTEL_SMS_INSDIS, NumeriTel.FunzNumTel[x].sms_insdis);
            }

            if (ApriSeriale(myComm))
            {
                if (!inviaDati(myBuffer, myMap.opz_num, myMap.len_opz_num, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(76, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.opz_num))));
                    return false;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(78, _DatiGlobali.StringheGlobali));
                return false;
            }
            myComm.Close();
            return true;
        }

        /// <summary>
        /// Reads the 100 phone-function records and decodes them with the same bit positions
        /// inviaFunzNumTel writes.
        /// </summary>
        public bool leggiFunzNumTel(ref general.Tag_NumeriTel NumeriTel, System.IO.Ports.SerialPort myComm)
        {
            byte[] myBuffer = new byte[MAX_BUFFER];

            if (ApriSeriale(myComm))
            {
                if (!leggiDati(ref myBuffer, myMap.opz_num, myMap.len_opz_num, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(75, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.opz_num))));
                    return false;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(78, _DatiGlobali.StringheGlobali));
                return false;
            }
            for (int idx = 0; idx < 100; idx++)
            {
                NumeriTel.FunzNumTel[idx].listanerain = myLib.general.IsBitSet(myBuffer[idx * ST_FUNZNUMTEL], FNUMTEL_LNERAIN);
                NumeriTel.FunzNumTel[idx].listaneraout = myLib.general.IsBitSet(myBuffer[idx * ST_FUNZNUMTEL], FNUMTEL_LNERAOUT);
                NumeriTel.FunzNumTel[idx].devia = myLib.general.IsBitSet(myBuffer[idx * ST_FUNZNUMTEL], FNUMTEL_DEVIA);
                for (byte x = 0; x < 5; x++)
                {
                    // Only bits 0-4 of callerid_uscite are updated through SetBit; any higher bits
                    // it already had are kept.
                    NumeriTel.FunzNumTel[idx].callerid_uscite = myLib.general.SetBit(NumeriTel.FunzNumTel[idx].callerid_uscite, x, myLib.general.IsBitSet(myBuffer[idx * ST_FUNZNUMTEL + 1], x));
                }
                NumeriTel.FunzNumTel[idx].callerid_buzzer = myLib.general.IsBitSet(myBuffer[idx * ST_FUNZNUMTEL + 1], FNUMTEL_CALL_BUZ);
                NumeriTel.FunzNumTel[idx].callerid_ins = myLib.general.IsBitSet(myBuffer[idx * ST_FUNZNUMTEL + 1], FNUMTEL_CALL_INS);
                NumeriTel.FunzNumTel[idx].callerid_dis = myLib.general.IsBitSet(myBuffer[idx * ST_FUNZNUMTEL + 1], FNUMTEL_CALL_DIS);
                NumeriTel.FunzNumTel[idx].callerid_messvoc = myBuffer[idx * ST_FUNZNUMTEL + 2];
                NumeriTel.FunzNumTel[idx].sms_uscite = myLib.general.IsBitSet(myBuffer[idx * ST_FUNZNUMTEL + 3], FNUMTEL_SMS_USC);
                NumeriTel.FunzNumTel[idx].sms_buzzer = myLib.general.IsBitSet(myBuffer[idx * ST_FUNZNUMTEL + 3], FNUMTEL_SMS_BUZ);
                NumeriTel.FunzNumTel[idx].sms_voce = myLib.general.IsBitSet(myBuffer[idx * ST_FUNZNUMTEL + 3], FNUMTEL_SMS_VOC);
                NumeriTel.FunzNumTel[idx].sms_stato = myLib.general.IsBitSet(myBuffer[idx * ST_FUNZNUMTEL + 3], FNUMTEL_SMS_STA);
                NumeriTel.FunzNumTel[idx].sms_insdis = myLib.general.IsBitSet(myBuffer[idx * ST_FUNZNUMTEL + 3], FNUMTEL_SMS_INSDIS);
            }
            myComm.Close();
            return true;
        }

        /// <summary>
        /// Lays out five output records of ST_USCITE bytes: 20 description bytes padded with 0x00,
        /// the time byte and a flag byte. It writes them to data_uscite, then writes the packed
        /// usacome values of _RamGlobale, not of ram, to swdata. SendToPanel passes _RamGlobale as
        /// ram, so there both come from the same structure.
        /// </summary>
        public bool inviaUscite(general.Tag_RAM_Globale ram, System.IO.Ports.SerialPort myComm)
        {
            byte[] bufferDescr = new byte[20];
            byte[] bufferUscite = new byte[MAX_BUFFER];
            byte[] myBuffer2 = new byte[_DatiGlobali.CommSettings[0].LenFrame + HEADER];

            for (int x = 0; x < 5; x++)
            {
                // Descriptions longer than 20 characters are cut; shorter ones are zero-filled,
                // which byteToStr in leggiUscite treats as the end of the text.
                strToByte(ram.Uscite.Uscita[x].Descrizione, 20, ref bufferDescr);
                for (int idx = 0; idx < 20; idx++)
                {
                    bufferUscite[x * ST_USCITE + idx] = bufferDescr[idx];
                }
                bufferUscite[x * ST_USCITE + 20] = ram.Uscite.Uscita[x].tempo;
                // polarita and tipo are held as numbers in the structure and reduced to one bit
                // each through ConvertiToBoolean.
                bufferUscite[x * ST_USCITE + 21] = myLib.general.SetBit(bufferUscite[x * ST_USCITE + 21], USCITE_POLARITA, myLib.general.ConvertiToBoolean(ram.Uscite.Uscita[x].polarita));
                bufferUscite[x * ST_USCITE + 21] = myLib.general.SetBit(bufferUscite[x * ST_USCITE + 21], USCITE_TIPO, myLib.general.ConvertiToBoolean(ram.Uscite.Uscita[x].tipo));
                bufferUscite[x * ST_USCITE + 21] = myLib.general.SetBit(bufferUscite[x * ST_USCITE + 21], USCITE_BUZZER, ram.Uscite.Uscita[x].buzzer);
                bufferUscite[x * ST_USCITE + 21] = myLib.general.SetBit(bufferUscite[x * ST_USCITE + 21], USCITE_LED, ram.Uscite.Uscita[x].led);
                // The remote-control bit is cleared, then set again only when
                // general.UscitaControllabiledaRemoto reports this output as remotely
                // controllable.
                bufferUscite[x * ST_USCITE + 21] = myLib.general.SetBit(bufferUscite[x * ST_USCITE + 21], USCITE_CTR, false);
                if (general.UscitaControllabiledaRemoto(ram, (byte)x))
                {
                    bufferUscite[x * ST_USCITE + 21] = myLib.general.SetBit(bufferUscite[x * ST_USCITE + 21], USCITE_CTR, true);
                }
                // conferma maps to the two bits as 0 none, 1 SMS only, 2 SQUILLO only, 3 both. Any
                // other value leaves both bits clear, since the flag byte started at zero.
                switch (ram.Uscite.Uscita[x].conferma)
                {
                    case 0:
                        bufferUscite[x * ST_USCITE + 21] = myLib.general.SetBit(bufferUscite[x * ST_USCITE + 21], USCITE_SMS, false);
                        bufferUscite[x * ST_USCITE + 21] = myLib.general.SetBit(bufferUscite[x * ST_USCITE + 21], USCITE_SQUILLO, false);
                        break;
                    case 1:
                        bufferUscite[x * ST_USCITE + 21] = myLib.general.SetBit(bufferUscite[x * ST_USCITE + 21], USCITE_SMS, true);
                        bufferUscite[x * ST_USCITE + 21] = myLib.general.SetBit(bufferUscite[x * ST_USCITE + 21], USCITE_SQUILLO, false);
                        break;
                    case 2:
                        bufferUscite[x * ST_USCITE + 21] = myLib.general.SetBit(bufferUscite[x * ST_USCITE + 21], USCITE_SMS, false);
                        bufferUscite[x * ST_USCITE + 21] = myLib.general.SetBit(bufferUscite[x * ST_USCITE + 21], USCITE_SQUILLO, true);
                        break;
                    case 3:
                        bufferUscite[x * ST_USCITE + 21] = myLib.general.SetBit(bufferUscite[x * ST_USCITE + 21], USCITE_SMS, true);
                        bufferUscite[x * ST_USCITE + 21] = myLib.general.SetBit(bufferUscite[x * ST_USCITE + 21], USCITE_SQUILLO, true);
                        break;
                }
            }

            if (ApriSeriale(myComm))
            {
                if (!inviaDati(bufferUscite, myMap.data_uscite, myMap.len_data_uscite, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(76, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.data_uscite))));
                    return false;
                }
                // Two bits per output in a little-endian word, output idx at bits 2 × idx.
                // Example: usacome 2, 0, 1, 0, 0 gives 2 + (1 << 4) = 18, sent as 0x12, 0x00.
                // leggiIngressi reads this word back.
                int temp = 0;
                for (short idx = 0; idx < 5; idx++)
                {
                    int temp2 = _RamGlobale.Uscite.Uscita[idx].usacome;
                    int temp3 = idx * 2;
                    temp2 <<= temp3;
                    temp |= temp2;
                }
                bufferUscite[1] = (byte)(temp >> 8);
                bufferUscite[0] = (byte)temp;
                if (!inviaDati(bufferUscite, myMap.swdata, 2, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(76, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.swdata))));
                    return false;
                }
            }

            else
            {
                System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(78, _DatiGlobali.StringheGlobali));
                return false;
            }
            myComm.Close();
            return true;
        }

        /// <summary>
        /// Reads the five output records and decodes description, time, flag bits and conferma,
        /// reversing the first part of inviaUscite; usacome is read by leggiIngressi instead.
        /// </summary>
        public bool leggiUscite(ref general.Tag_RAM_Globale ram, System.IO.Ports.SerialPort myComm)
        {
            byte[] bufferUscite = new byte[MAX_BUFFER];
            byte[] myBuffer = new byte[20];

            if (ApriSeriale(myComm))
            {
                if (!leggiDati(ref bufferUscite, myMap.data_uscite, myMap.len_data_uscite, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(75, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.data_uscite))));
                    return false;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(78, _DatiGlobali.StringheGlobali));
                return false;
            }
            for (int x = 0; x < 5; x++)
            {
                for (int idx = 0; idx < 20; idx++)
                {
                    myBuffer[idx] = bufferUscite[x * ST_USCITE + idx];
                }
                // byteToStr stops at the first 0x00 or 0xFF, so padding and erased bytes never end
                // up in the description.
                byteToStr(myBuffer, 20, ref ram.Uscite.Uscita[x].Descrizione);
                ram.Uscite.Uscita[x].tempo = bufferUscite[x * ST_USCITE + 20];
                // The four conferma conditions below are mutually exclusive and cover every
                // combination of the SMS and SQUILLO bits, so conferma always gets one of 0 to 3.
                ram.Uscite.Uscita[x].polarita = myLib.general.ConvertiToByte(myLib.general.IsBitSet(bufferUscite[x * ST_USCITE + 21], USCITE_POLARITA));
                ram.Uscite.Uscita[x].tipo = myLib.general.ConvertiToByte(myLib.general.IsBitSet(bufferUscite[x * ST_USCITE + 21], USCITE_TIPO));
                ram.Uscite.Uscita[x].buzzer = myLib.general.IsBitSet(bufferUscite[x * ST_USCITE + 21], USCITE_BUZZER);
                ram.Uscite.Uscita[x].led = myLib.general.IsBitSet(bufferUscite[x * ST_USCITE + 21], USCITE_LED);
                if (!myLib.general.IsBitSet(bufferUscite[x * ST_USCITE + 21], USCITE_SMS) & !myLib.general.IsBitSet(bufferUscite[x * ST_USCITE + 21], USCITE_SQUILLO))
                {
                    ram.Uscite.Uscita[x].conferma = 0;
                }
                if (myLib.general.IsBitSet(bufferUscite[x * ST_USCITE + 21], USCITE_SMS) & !myLib.general.IsBitSet(bufferUscite[x * ST_USCITE + 21], USCITE_SQUILLO))
                {
                    ram.Uscite.Uscita[x].conferma = 1;
                }
                if (!myLib.general.IsBitSet(bufferUscite[x * ST_USCITE + 21], USCITE_SMS) & myLib.general.IsBitSet(bufferUscite[x * ST_USCITE + 21], USCITE_SQUILLO))
                {
                    ram.Uscite.Uscita[x].conferma = 2;
                }
                if (myLib.general.IsBitSet(bufferUscite[x * ST_USCITE + 21], USCITE_SMS) & myLib.general.IsBitSet(bufferUscite[x * ST_USCITE + 21], USCITE_SQUILLO))
                {
                    ram.Uscite.Uscita[x].conferma = 3;
                }
            }
            myComm.Close();
            return true;
        }

        /// <summary>
        /// Packs general.MAX_NUM_EVENTI event records of ST_EVENTI bytes and writes them to
        /// vect_events. Each record begins with three 16-bit little-endian values (cid_numtel,
        /// voc_numtel, sms_numtel), followed by seven single bytes in the order shown.
        /// </summary>
        public bool inviaEventi(general.Tag_Eventi Eventi, System.IO.Ports.SerialPort myComm)
        {
            byte[] myBuffer = new byte[MAX_BUFFER];
            byte[] myBuffer2 = new byte[_DatiGlobali.CommSettings[0].LenFrame + HEADER];

            for (int x = 0; x < general.MAX_NUM_EVENTI; x++)
            {
                myBuffer[x * ST_EVENTI] = (byte)Eventi.Evento[x].cid_numtel;
                // Dividing by 0x100 gives the high byte, so 0x0305 is stored as 0x05, 0x03;
                // anything above 16 bits is lost.
                myBuffer[x * ST_EVENTI + 1] = (byte)(Eventi.Evento[x].cid_numtel / 0x100);
                myBuffer[x * ST_EVENTI + 2] = (byte)Eventi.Evento[x].voc_numtel;
                myBuffer[x * ST_EVENTI + 3] = (byte)(Eventi.Evento[x].voc_numtel / 0x100);
                myBuffer[x * ST_EVENTI + 4] = (byte)Eventi.Evento[x].sms_numtel;
                myBuffer[x * ST_EVENTI + 5] = (byte)(Eventi.Evento[x].sms_numtel / 0x100);
                myBuffer[x * ST_EVENTI + 6] = Eventi.Evento[x].voc_mess;
                myBuffer[x * ST_EVENTI + 7] = Eventi.Evento[x].sms_mess;
                myBuffer[x * ST_EVENTI + 8] = Eventi.Evento[x].cid_eventcode;
                myBuffer[x * ST_EVENTI + 9] = Eventi.Evento[x].cid_classcode;
                myBuffer[x * ST_EVENTI + 10] = Eventi.Evento[x].outon;
                myBuffer[x * ST_EVENTI + 11] = Eventi.Evento[x].outoff;
                myBuffer[x * ST_EVENTI + 12] = Eventi.Evento[x].opzioni;
            }
            if (ApriSeriale(myComm))
            {
                if (!inviaDati(myBuffer, myMap.vect_events, myMap.len_vect_events, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(76, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.vect_events))));
                    return false;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(78, _DatiGlobali.StringheGlobali));
                return false;
            }
            myComm.Close();
            return true;

        }

        /// <summary>
        /// Reads the event records and decodes them with the same 13-byte layout as inviaEventi. A
        /// port that cannot be opened returns false without a message.
        /// </summary>
        public bool leggiEventi(ref general.Tag_Eventi Eventi, System.IO.Ports.SerialPort myComm)
        {
            byte[] myBuffer = new byte[MAX_BUFFER];

            if (ApriSeriale(myComm))
            {
                if (!leggiDati(ref myBuffer, myMap.vect_events, myMap.len_vect_events, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(75, _DatiGlobali.StringheGlobali) + " " + myMap.vect_events.ToString());
                    return false;
                }
            } else {
                return false;
            }
            for (int x = 0; x < general.MAX_NUM_EVENTI; x++)
            {
                // Low byte first: 0x05, 0x03 give 0x0305, and the multiplication by 256u makes the
                // sum unsigned.
                Eventi.Evento[x].cid_numtel = myBuffer[x * ST_EVENTI] + (myBuffer[x * ST_EVENTI + 1] * 256u);
                Eventi.Evento[x].voc_numtel = myBuffer[x * ST_EVENTI + 2] + (myBuffer[x * ST_EVENTI + 3] * 256u);
                Eventi.Evento[x].sms_numtel = myBuffer[x * ST_EVENTI + 4] + (myBuffer[x * ST_EVENTI + 5] * 256u);
                Eventi.Evento[x].voc_mess = myBuffer[x * ST_EVENTI + 6];
                Eventi.Evento[x].sms_mess = myBuffer[x * ST_EVENTI + 7];
                Eventi.Evento[x].cid_eventcode = myBuffer[x * ST_EVENTI + 8];
                Eventi.Evento[x].cid_classcode = myBuffer[x * ST_EVENTI + 9];
                Eventi.Evento[x].outon = myBuffer[x * ST_EVENTI + 10];
                Eventi.Evento[x].outoff = myBuffer[x * ST_EVENTI + 11];
                Eventi.Evento[x].opzioni = myBuffer[x * ST_EVENTI + 12];
            }
            myComm.Close();
            return true;

        }

        /// <summary>
        /// Lays out ten phone-number records of ST_NUMTEL bytes and writes them to data_numtel,
        /// then writes the index of the entry that receives forwarded SMS to forward_sms.
        /// </summary>
        public bool inviaNumTel(general.Tag_Agenda Agenda, System.IO.Ports.SerialPort myComm)
        {
            byte[] bufferDescr = new byte[20];
            byte[] myBuffer = new byte[MAX_BUFFER];
            byte[] myBuffer2 = new byte[_DatiGlobali.CommSettings[0].LenFrame + HEADER];

            for (int x = 0; x < 10; x++)
            {
                // Twenty bytes of number text padded with 0x00; when the number is shorter than 20
                // characters, a 0xFF is placed right after it. Example: "0123" becomes
                // '0','1','2','3',0xFF and then zeros. A null numero makes the Length check throw.
                strToByte(Agenda.NumTel[x].numero, 20, ref bufferDescr);
                for (int idx = 0; idx < 20; idx++)
                {
                    myBuffer[x * ST_NUMTEL + idx] = bufferDescr[idx];
                }
                if (Agenda.NumTel[x].numero.Length < 20)
                    myBuffer[x * ST_NUMTEL + Agenda.NumTel[x].numero.Length] = 0xFF;
                // Byte 20 is tempoapertura cut to one byte; byte 21 carries vivavoce and ascolto
                // in bits 0 and 1.
                myBuffer[x * ST_NUMTEL + 20] = (byte)Agenda.NumTel[x].tempoapertura;
                myBuffer[x * ST_NUMTEL + 21] = myLib.general.SetBit(myBuffer[x * ST_NUMTEL + 21], AGENDA_VIVAVOCE, Agenda.NumTel[x].vivavoce);
                myBuffer[x * ST_NUMTEL + 21] = myLib.general.SetBit(myBuffer[x * ST_NUMTEL + 21], AGENDA_ASCOLTO, Agenda.NumTel[x].ascolto);
            }

            if (ApriSeriale(myComm))
            {
                if (!inviaDati(myBuffer, myMap.data_numtel, myMap.len_data_numtel, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(76, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.data_numtel))));
                    return false;
                }
                // 0xFF means that no entry receives forwarded SMS. If several entries have
                // ricevi_sms_deviati set, the one with the highest index wins, because the loop
                // overwrites the byte.
                myBuffer[0] = 0xFF;
                for (byte idx = 0; idx < 10; idx++)
                {
                    if (Agenda.NumTel[idx].ricevi_sms_deviati)
                        myBuffer[0] = idx;
                }
                if (!inviaDati(myBuffer, myMap.forward_sms, 1, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(76, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.forward_sms))));
                    return false;
                }

            }
            else
            {
                return false;
            }
            myComm.Close();
            return true;
        }

        /// <summary>
        /// Reads the ten phone-number records and the forward_sms byte, reversing inviaNumTel. A
        /// port that cannot be opened is closed and false is returned without a message.
        /// </summary>
        public bool leggiNumTel(ref general.Tag_Agenda Agenda, System.IO.Ports.SerialPort myComm)
        {
            byte[] bufferTelefo = new byte[MAX_BUFFER];
            byte[] myBuffer = new byte[20];

            if (ApriSeriale(myComm))
            {
                if (!leggiDati(ref bufferTelefo, myMap.data_numtel, myMap.len_data_numtel, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(75, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.data_numtel))));
                    return false;
                }
                for (int idx = 0; idx < 10; idx++)
                {
                    for (int x = 0; x < 20; x++)
                    {
                        myBuffer[x] = bufferTelefo[idx * ST_NUMTEL + x];
                    }
                    // byteToStr stops at the 0xFF terminator or the first zero, so the padding
                    // never reaches the number.
                    byteToStr(myBuffer, 20, ref Agenda.NumTel[idx].numero);
                    Agenda.NumTel[idx].tempoapertura = bufferTelefo[idx * ST_NUMTEL + 20];
                    Agenda.NumTel[idx].vivavoce = myLib.general.IsBitSet(bufferTelefo[idx * ST_NUMTEL + 21], AGENDA_VIVAVOCE);
                    Agenda.NumTel[idx].ascolto = myLib.general.IsBitSet(bufferTelefo[idx * ST_NUMTEL + 21], AGENDA_ASCOLTO);
                }
                if (!leggiDati(ref bufferTelefo, myMap.forward_sms, 1, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(75, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.forward_sms))));
                    return false;
                }
                // Only the entry whose index equals the stored byte gets ricevi_sms_deviati; 0xFF,
                // or any value above 9, clears all ten.
                for (int idx = 0; idx < 10; idx++)
                {
                    if (bufferTelefo[0] == idx)
                        Agenda.NumTel[idx].ricevi_sms_deviati = true;
                    else
                        Agenda.NumTel[idx].ricevi_sms_deviati = false;
                }


            }
            else
            {
                myComm.Close();
                return false;
            }
            myComm.Close();
            return true;
        }

        /// <summary>
        /// Writes the general parameters one region at a time. An unlock byte goes to factory_data
        /// first. Options, prefix, remove_tone, the USSD string, delay, call attempts and repeats,
        /// and ring count follow. Depending on firmware, volume, credit limit, four fixed text
        /// fields and options_1 come last. The first failing write closes the port, shows message
        /// 76 with an address and returns false; a port that cannot be opened returns false without
        /// a message.
        /// </summary>
        public bool inviaParametri(string firmware, general.Tag_Parametri parametri, System.IO.Ports.SerialPort myComm)
        {
            byte[] myBuffer = new byte[MAX_BUFFER];
            byte[] myBuffer2 = new byte[4];
            byte[] myBuffer3 = new byte[_DatiGlobali.CommSettings[0].LenFrame + HEADER];

            if (ApriSeriale(myComm))
            {
                //Ènecessario per 'sbloccarela centrale
                myBuffer[0] = 0x3C; //60
                if (!inviaDati(myBuffer, myMap.factory_data, 1, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(76, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.factory_data))));
                    return false;
                }
                // Options are a 16-bit value sent little-endian: 0x0102 goes out as 0x02, 0x01.
                myBuffer[0] = (byte)parametri.Opzioni;
                myBuffer[1] = (byte)(parametri.Opzioni / 0x100);
                if (!inviaDati(myBuffer, myMap.options, myMap.len_options, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(76, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.options))));
                    return false;
                }
                // The prefix is converted into the 4-byte myBuffer2 and copied over; positions
                // after the prefix text are set to 0xFF when it is shorter than four characters.
                // Example: "02" with len_prefix 4 becomes '0','2',0xFF,0xFF, where byteToStr in
                // leggiParametri stops.
                strToByte(parametri.prefisso, myMap.len_prefix, ref myBuffer2);
                for (int idx = 0; idx < myMap.len_prefix; idx++)
                {
                    myBuffer[idx] = myBuffer2[idx];
                }
                if (parametri.prefisso.Length < 4)
                {
                    for (int idx = parametri.prefisso.Length; idx < myMap.len_prefix; idx++)
                        myBuffer[idx] = 0xFF;
                }
                if (!inviaDati(myBuffer, myMap.prefix, myMap.len_prefix, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(76, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.prefix))));
                    return false;
                }

                myBuffer[0] = parametri.togli_cifre;
                if (!inviaDati(myBuffer, myMap.remove_tone, myMap.len_remove_tone, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(76, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.remove_tone))));
                    return false;
                }
                // The request string is converted for its own length, then len_USSD_STR bytes are
                // sent; a null CmdRichiestaResiduo makes the Length access throw.
                strToByte(parametri.CmdRichiestaResiduo, parametri.CmdRichiestaResiduo.Length, ref myBuffer);
                if (!inviaDati(myBuffer, myMap.USSD_STR, myMap.len_USSD_STR, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(76, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.USSD_STR))));
                    return false;
                }
                myBuffer[0] = parametri.temporitardo;
                if (!inviaDati(myBuffer, myMap.time_delay, myMap.len_time_delay, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(76, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.time_delay))));
                    return false;
                }
                // n_attempts is a two-byte region: attempts in the first byte and repetitions in
                // the second.
                myBuffer[0] = parametri.tentativichiam;
                myBuffer[1] = parametri.ripetizionechiam;
                if (!inviaDati(myBuffer, myMap.n_attempts, myMap.len_n_attempts, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(76, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.n_attempts))));
                    return false;
                }
                myBuffer[0] = parametri.numerosquilli;
                if (!inviaDati(myBuffer, myMap.squilli_risp, myMap.len_squilli_risp, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(76, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.squilli_risp))));
                    return false;
                }
                // Firmware is compared numerically with the release table in general. From
                // Release[1] on, volume, credit limit and the credit text fields are written; from
                // Release[2] on, options_1 is written as well.
                if (myLib.general.ConvertiToDouble(firmware) >= myLib.general.ConvertiToDouble(general.Release[1]))
                {
                    myBuffer[0] = parametri.VolumeSpeaker;
                    if (!inviaDati(myBuffer, myMap.VOLUME, 1, myComm))
                    {
                        myComm.Close();
                        System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(76, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.VOLUME))));
                        return false;
                    }
                    myBuffer[0] = parametri.Limite_Cre;
                    if (!inviaDati(myBuffer, myMap.Limite_Cre, 1, myComm))
                    {
                        myComm.Close();
                        System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(76, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.Limite_Cre))));
                        return false;
                    }

                    // The fixed texts are written verbatim, and strToByte pads each with 0x00 to
                    // its field length.
                    strToByte("PRE CRE SIN", myMap.len_credito_tim, ref myBuffer);

                    if (!inviaDati(myBuffer, myMap.CREDITO_TIM, myMap.len_credito_tim, myComm))
                    {
                        myComm.Close();
                        System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(76, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.CREDITO_TIM))));
                        return false;
                    }
                    // The last byte of each FIND_CRE_* field is forced to 0x00, so the text ends
                    // inside the field even when it fills len_find_cre.
                    strToByte("UO DI ", myMap.len_find_cre, ref myBuffer);
                    myBuffer[myMap.len_find_cre - 1] = 0x00;
                    if (!inviaDati(myBuffer, myMap.FIND_CRE_TIM, myMap.len_find_cre, myComm))
                    {
                        myComm.Close();
                        System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(76, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.FIND_CRE_TIM))));
                        return false;
                    }
                    strToByte("n. E. ", myMap.len_find_cre, ref myBuffer);
                    myBuffer[myMap.len_find_cre - 1] = 0x00;
                    if (!inviaDati(myBuffer, myMap.FIND_CRE_VODA, myMap.len_find_cre, myComm))
                    {
                        myComm.Close();
                        System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(76, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.FIND_CRE_VODA))));
                        return false;
                    }
                    strToByte("dito e", myMap.len_find_cre, ref myBuffer);
                    myBuffer[myMap.len_find_cre - 1] = 0x00;
                    if (!inviaDati(myBuffer, myMap.FIND_CRE_WIND, myMap.len_find_cre, myComm))
                    {
                        myComm.Close();
                        System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(76, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.FIND_CRE_WIND))));
                        return false;
                    }
                }

                if (myLib.general.ConvertiToDouble(firmware) >= myLib.general.ConvertiToDouble(general.Release[2]))
                {
                    // opzioni_1 is sent as a single byte.
                    myBuffer[0] = 0x00;
                    myBuffer[0] = parametri.opzioni_1;
                    if (!inviaDati(myBuffer, myMap.options_1, 1, myComm))
                    {
                        myComm.Close();
                        System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(76, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.squilli_risp))));
                        return false;
                    }
                }
                myComm.Close();
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Reads back the parameter regions written by inviaParametri and stores them in parametri.
        /// The firmware gates match the write side, with options_1 read only when both Release[1]
        /// and Release[2] are reached. Any failed read closes the port and shows message 75.
        /// </summary>
        public bool leggiParametri(string firmware, ref general.Tag_Parametri parametri, System.IO.Ports.SerialPort myComm)
        {
            byte[] myBuffer = new byte[MAX_BUFFER];


            if (ApriSeriale(myComm))
            {
                if (!leggiDati(ref myBuffer, myMap.options, myMap.len_options, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(75, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.options))));
                    return false;
                }
                // Little-endian 16-bit: bytes 0x02, 0x01 give 0x0102.
                parametri.Opzioni = myBuffer[0] + (myBuffer[1] * 256u);

                if (!leggiDati(ref myBuffer, myMap.prefix, myMap.len_prefix, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(75, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.prefix))));
                    return false;
                }
                // byteToStr drops the 0xFF padding added on write, so "02" comes back as "02".
                byteToStr(myBuffer, (byte)myMap.len_prefix, ref parametri.prefisso);

                if (!leggiDati(ref myBuffer, myMap.remove_tone, myMap.len_remove_tone, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(75, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.remove_tone))));
                    return false;
                }
                parametri.togli_cifre = myBuffer[0];


                if (!leggiDati(ref myBuffer, myMap.USSD_STR, myMap.len_USSD_STR, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(75, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.USSD_STR))));
                    return false;
                }
                // The string ends at the first 0x00 or 0xFF in the field.
                byteToStr(myBuffer, (byte)myMap.len_USSD_STR, ref parametri.CmdRichiestaResiduo);


                if (!leggiDati(ref myBuffer, myMap.time_delay, myMap.len_time_delay, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(75, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.time_delay))));
                    return false;
                }
                parametri.temporitardo = myBuffer[0];

                if (!leggiDati(ref myBuffer, myMap.n_attempts, myMap.len_n_attempts, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(75, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.n_attempts))));
                    return false;
                }
                parametri.tentativichiam = myBuffer[0];
                parametri.ripetizionechiam = myBuffer[1];


                if (!leggiDati(ref myBuffer, myMap.squilli_risp, myMap.len_squilli_risp, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(75, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.squilli_risp))));
                    return false;
                }
                parametri.numerosquilli = myBuffer[0];

                if (myLib.general.ConvertiToDouble(firmware) >= myLib.general.ConvertiToDouble(general.Release[1]))
                {
                    if (!leggiDati(ref myBuffer, myMap.Limite_Cre, 1, myComm))
                    {
                        myComm.Close();
                        System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(75, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.Limite_Cre))));
                        return false;
                    }
                    parametri.Limite_Cre = myBuffer[0];
                    if (!leggiDati(ref myBuffer, myMap.VOLUME, 1, myComm))
                    {
                        myComm.Close();
                        System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(75, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.VOLUME))));
                        return false;
                    }
                    parametri.VolumeSpeaker = myBuffer[0];

                    if (myLib.general.ConvertiToDouble(firmware) >= myLib.general.ConvertiToDouble(general.Release[2]))
                    {
                        if (!leggiDati(ref myBuffer, myMap.options_1, 1, myComm))
                        {
                            myComm.Close();
                            System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(75, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.options))));
                            return false;
                        }
                        parametri.opzioni_1 = myBuffer[0];
                    }
                }
            }
            else
            {
                return false;
            }
            myComm.Close();
            return true;
        }

        /// <summary>
        /// Packs four 32-bit little-endian values into 16 bytes and writes them to primo_evento:
        /// the test time, the period in seconds, the manual event time and the SIM expiry time. The
        /// three times are converted with DateTimeToSeconds.
        /// </summary>
        public bool inviaEvProg(general.Tag_EventoProg EvProg, System.IO.Ports.SerialPort myComm)
        {
            byte[] myBuffer = new byte[MAX_BUFFER];
            uint conversione = 0;
            byte[] myBuffer2 = new byte[_DatiGlobali.CommSettings[0].LenFrame + HEADER];

            conversione = myLib.general.DateTimeToSeconds(0, EvProg.evento_test);
            myBuffer[0] = (byte)(conversione & 0x000000FF);
            myBuffer[1] = (byte)((conversione & 0x0000FF00) >> 8);
            myBuffer[2] = (byte)((conversione & 0x00FF0000) >> 16);
            myBuffer[3] = (byte)((conversione & 0xFF000000) >> 24);

            // The period is held in hours in the structure and sent in seconds. Example: 24 hours
            // become 86400 = 0x00015180, sent as 0x80, 0x51, 0x01, 0x00.
            EvProg.evper_periodo = EvProg.evper_periodo * 3600;
            myBuffer[4] = (byte)EvProg.evper_periodo;
            myBuffer[5] = (byte)((EvProg.evper_periodo & 0x0000FF00) >> 8);
            myBuffer[6] = (byte)((EvProg.evper_periodo & 0x00FF0000) >> 16);
            myBuffer[7] = (byte)((EvProg.evper_periodo & 0xFF000000) >> 24);

            conversione = myLib.general.DateTimeToSeconds(0, EvProg.evento_manu);
            myBuffer[8] = (byte)(conversione & 0x000000FF);
            myBuffer[9] = (byte)((conversione & 0x0000FF00) >> 8);
            myBuffer[10] = (byte)((conversione & 0x00FF0000) >> 16);
            myBuffer[11] = (byte)((conversione & 0xFF000000) >> 24);

            conversione = myLib.general.DateTimeToSeconds(0, EvProg.ev_scad_sim);
            myBuffer[12] = (byte)(conversione & 0x000000FF);
            myBuffer[13] = (byte)((conversione & 0x0000FF00) >> 8);
            myBuffer[14] = (byte)((conversione & 0x00FF0000) >> 16);
            myBuffer[15] = (byte)((conversione & 0xFF000000) >> 24);


            if (ApriSeriale(myComm))
            {
                if (!inviaDati(myBuffer, myMap.primo_evento, myMap.len_primo_evento, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(76, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.primo_evento))));
                    return false;
                }
            }
            else
            {
                return false;
            }
            myComm.Close();
            return true;
        }

        /// <summary>
        /// Reads the 16 bytes written by inviaEvProg and turns them back into three times and an
        /// hourly period.
        /// </summary>
        public bool leggiEvProg(ref general.Tag_EventoProg EvProg, System.IO.Ports.SerialPort myComm)
        {
            byte[] myBuffer = new byte[MAX_BUFFER];
            uint conversione = 0;

            if (ApriSeriale(myComm))
            {
                if (!leggiDati(ref myBuffer, myMap.primo_evento, myMap.len_primo_evento, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(75, _DatiGlobali.StringheGlobali) + " " + String.Format("{0:x2}", Convert.ToUInt32((myMap.primo_evento))));
                    return false;
                }
            }
            else
            {
                return false;
            }

            conversione = myBuffer[0] | ((uint)myBuffer[1] << 8) | ((uint)myBuffer[2] << 16) | ((uint)myBuffer[3] << 24);
            // 0xFFFFFFFF marks an erased field, and the current PC time is used in its place
            // instead of converting it.
            if (conversione == 0xFFFFFFFF) EvProg.evento_test = System.DateTime.Now; else EvProg.evento_test = myLib.general.SecondsToDateTime(0, conversione);
            EvProg.evper_periodo = myBuffer[7] << 24 | myBuffer[6] << 16 | myBuffer[5] << 8 | myBuffer[4];
            // Seconds back to hours with integer division, so 86400 gives 24 and anything below
            // 3600 gives 0.
            EvProg.evper_periodo = EvProg.evper_periodo / 3600;
            conversione = ((uint)myBuffer[11] << 24) | ((uint)myBuffer[10] << 16) | ((uint)myBuffer[9] << 8) | myBuffer[8];
            if (conversione == 0xFFFFFFFF) EvProg.evento_manu = System.DateTime.Now; else EvProg.evento_manu = myLib.general.SecondsToDateTime(0, conversione);
            conversione = ((uint)myBuffer[15] << 24) | ((uint)myBuffer[14] << 16) | ((uint)myBuffer[13] << 8) + myBuffer[12];
            if (conversione == 0xFFFFFFFF) EvProg.ev_scad_sim = System.DateTime.Now; else EvProg.ev_scad_sim = myLib.general.SecondsToDateTime(0, conversione);
            myComm.Close();
            return true;
        }

        /// <summary>
        /// Runs a complete write of _RamGlobale into the panel. It checks installer code and
        /// revision, device model and bit 7 of sys_soft. It then reads back the regions that must
        /// not be overwritten, clears two blocks and writes every region in turn, each step running
        /// only if the previous one succeeded. Returns 2 when the installer check fails, 1 when bit
        /// 7 is set, the value of verificaTipoDispositivo (3 or 0xFF) when the model check fails,
        /// and 0 otherwise.
        /// </summary>
        public byte SendToPanel(ref globaldef.globaldatatype.DatiAnagrafici cliente, byte codice, string old_code, bool evprog)
        {
            // Calcola lo step della progress bar

            if (codice == 1 || codice == 0) // Utente oppure software
            {
                // The progress maximum grows with the data size per frame. Example with LenFrame
                // 32: 2052 / 32 × (1 + 0.7 × 32 / 63) ≈ 86.8, stored as 86.
                _progress.ProgressBarInfo.Maximum = (int)(MAX_PROG_INVIA / _DatiGlobali.CommSettings[0].LenFrame * (double)(1 + (0.7 * _DatiGlobali.CommSettings[0].LenFrame) / 63));
            }
            else
            {
                if (!evprog)
                {
                    // For a codice other than 0 or 1 without evprog, old_code is replaced by the
                    // installer pin and the maximum gets 100 extra steps.
                    old_code = _RamGlobale.Codici.Codice[0].pin;
                    _progress.ProgressBarInfo.Maximum = (int)(MAX_PROG_INVIA / _DatiGlobali.CommSettings[0].LenFrame * (double)(1 + (0.7 * _DatiGlobali.CommSettings[0].LenFrame) / 63) + 100);
                }
            }


            // With evprog the progress value is not reset; when codice is also neither 0 nor 1,
            // the maximum is left as it was too.
            if (!evprog) _progress.ProgressBarInfo.Value = 0;

            // A new SerialPort is built for this run from CommSettings[0]. The 2000 ms timeouts
            // bound each ReadByte in the AT readers, while the framed readers poll BytesToRead
            // against their own deadlines. Every return path disposes it.
            System.IO.Ports.SerialPort myComm = new System.IO.Ports.SerialPort();
            myComm.BaudRate = _DatiGlobali.CommSettings[0].SerialeLocale.BaudRate;
            myComm.PortName = _DatiGlobali.CommSettings[0].SerialeLocale.NumPorta;
            myComm.Parity = _DatiGlobali.CommSettings[0].SerialeLocale.Parity;
            myComm.StopBits = _DatiGlobali.CommSettings[0].SerialeLocale.StopBit;
            myComm.ReadTimeout = 2000;
            myComm.WriteTimeout = 2000;

            // result stays false unless the programming sequence runs. The installer check uses
            // the pin in Codice[0] and writes the panel's revision into cliente.Firmware, which
            // later steps use to decide what to send.
            bool result = false;
            // Procedura
            //*******************************
            if (verificaCodiceInstallatore(ref cliente.Firmware, _RamGlobale.Codici.Codice[0].pin, myComm)) // Versione firmware supportata e codice corretto
            {
                // 0 continues; any other value ends the run with the progress bar reset, after
                // message 206 when the value is 3.
                byte tipodispo = verificaTipoDispositivo(ref cliente, myComm);
                if (tipodispo == 0)// Ok
                {
                    // Programming is refused while bit 7 of sys_soft is set; the user sees message
                    // 210 and the method returns 1.
                    if (verificaStatoInserimento(myComm))
                    {
                        bool cambiocodice;
                        // Only codice 1 changes the user pin: cambiocodice makes inviaCodici send
                        // old_code instead of the pin the panel already holds.
                        if (codice == 1) cambiocodice = true; else cambiocodice = false;

                        // Recupera da centrale
                        string send;

                        // For codice 1 the installer code written back is the current installer
                        // pin. Otherwise it is old_code, which for codice other than 0 and 1
                        // without evprog was set to that same pin above.
                        if (codice == 1) send = _RamGlobale.Codici.Codice[0].pin;
                        else
                            send = old_code;

                        // Zone corrections are read first, so zones not calibrated in this session
                        // are written back with the panel's values. Next, for codice 0 or 0xFF,
                        // leggiCodici loads the panel's user pin into Codice[1].pin so inviaCodici
                        // writes it back unchanged; with codice 1 that read is skipped.
                        result = leggiZonesAdj(ref _RamGlobale.zones_adj, myComm);

                        // Legge i codici dalla centrale per non riscriverli
                        if (result && (codice == 0x00 || codice == 0xFF)) result = leggiCodici(ref _RamGlobale.Codici, myComm, cambiocodice, true);
                        // Without evprog the panel's own schedule is loaded here and later written
                        // back unchanged; with evprog, the EvProg copied in the constructor is
                        // what inviaEvProg sends.
                        if (result && !evprog) result = leggiEvProg(ref _RamGlobale.EvProg, myComm);


                        // Procedura di programmazione
                        if (result) result = cancellaBlocchi(myComm);
                        // cancellaBlocchi has just written to blocco_1 and blocco_2. From here
                        // each region is written in a fixed order, and every write method opens
                        // and closes the port itself.
                        if (result) result = inviaCodInst(send, myComm);
                        if (result) result = inviaZonesAdj(_RamGlobale.zones_adj, myComm);
                        if (result) result = inviaOrologio(myComm);
                        if (result) result = inviaCodici(_RamGlobale.Codici, myComm, old_code, cambiocodice);
                        if (result) result = inviaSms(_RamGlobale.Sms, myComm);
                        if (result) result = inviaFunzNumTel(_RamGlobale.NumeriTel, myComm);
                        if (result) result = inviaNumTel(_RamGlobale.Agenda, myComm);
                        if (result) result = inviaUscite(_RamGlobale, myComm);
                        if (result) result = inviaEventi(_RamGlobale.Eventi, myComm);
                        if (result) result = inviaIngressi(_RamGlobale.Uscite, myComm);
                        if (result) result = inviaEvProg(_RamGlobale.EvProg, myComm);
                        if (result) result = inviaParametri(cliente.Firmware, _RamGlobale.Parametri, myComm);
                        // For codice 0xFF with evprog, fineEvPer sends the end command. Without
                        // evprog, comandiAT switches the port to AT commands, inviaRubricaAt
                        // writes the phonebook and esciAT ends the exchange; esciAT's result is
                        // ignored.
                        if (result && codice == 0xFF && evprog) result = fineEvPer(myComm);
                        if (result && codice == 0xFF && !evprog) result = comandiAT(myComm);
                        if (result && codice == 0xFF && !evprog) result = inviaRubricaAt(cliente.Firmware, _RamGlobale.NumeriTel, myComm);
                        if (result && codice == 0xFF && !evprog) esciAT(myComm);

                        // The bar is filled, the UI redrawn with DoEvents and the thread paused
                        // for one second before the bar is reset to 0 below.
                        if (!evprog) _progress.ProgressBarInfo.Value = (_progress.ProgressBarInfo.Maximum);
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(1000);

                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali));
                        result = false;
                        _progress.ProgressBarInfo.Value = 0;
                        myComm.Dispose();
                        return 1;
                    }

                }
                else
                {
                    _progress.ProgressBarInfo.Value = 0;
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(1000);
                    myComm.Dispose();
                    if (tipodispo == 0x03) System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali));
                    return tipodispo;
                }
            }
            else
            {
                result = false;
                _progress.ProgressBarInfo.Value = 0;
                myComm.Dispose();
                return 2;
            }
            //*******************************

            if (!result)
            {
                // Once the checks have passed, the method returns 0 whatever result holds;
                // failures of individual steps are reported only through their own message boxes.
                _progress.ProgressBarInfo.Value = 0;
            }
            myComm.Dispose();
            if (!evprog) _progress.ProgressBarInfo.Value = 0;
            return 0;
        }

        /// <summary>
        /// Mirror of SendToPanel that reads every region into _RamGlobale. After the installer and
        /// model checks it reads the logger and the codes, then each remaining region in turn while
        /// all succeed. Returns 2 when the installer check fails and the model-check value when
        /// that fails. Returns 255 when codice is 1 and old_code does not match the panel's user
        /// pin, and 0 otherwise.
        /// </summary>
        public byte LoadFromPanel(ref globaldef.globaldatatype.DatiAnagrafici cliente, byte codice, string old_code, bool evprog)
        {
            // Same progress formula as SendToPanel, based on MAX_PROG_LEGGI, with 100 extra steps
            // for other codice values without evprog.
            if (codice == 1 || codice == 0) // Utente oppure software
            {
                _progress.ProgressBarInfo.Maximum = (int)(MAX_PROG_LEGGI / _DatiGlobali.CommSettings[0].LenFrame * (double)(1 + (0.7 * _DatiGlobali.CommSettings[0].LenFrame) / 63));

            }
            else
            {
                if (!evprog)
                    _progress.ProgressBarInfo.Maximum = (int)(MAX_PROG_LEGGI / _DatiGlobali.CommSettings[0].LenFrame * (double)(1 + (0.7 * _DatiGlobali.CommSettings[0].LenFrame) / 63) + 100);
            }

            if (!evprog) _progress.ProgressBarInfo.Value = 0;

            System.IO.Ports.SerialPort myComm = new System.IO.Ports.SerialPort();
            myComm.BaudRate = _DatiGlobali.CommSettings[0].SerialeLocale.BaudRate;
            myComm.PortName = _DatiGlobali.CommSettings[0].SerialeLocale.NumPorta;
            myComm.Parity = _DatiGlobali.CommSettings[0].SerialeLocale.Parity;
            myComm.StopBits = _DatiGlobali.CommSettings[0].SerialeLocale.StopBit;
            myComm.ReadTimeout = 2000;
            myComm.WriteTimeout = 2000;
            // Chiusura seriale per riapertura successiva
            myComm.Close();

            bool result = false;
            //*******************************
            if (verificaCodiceInstallatore(ref cliente.Firmware, _RamGlobale.Codici.Codice[0].pin, myComm)) // Versione firmware supportata e codice corretto
            {
                byte tipodispo = verificaTipoDispositivo(ref cliente, myComm);
                if (tipodispo == 0)// Ok
                {

                    // The logger result is not checked, so a logger that fails to read does not
                    // stop the load.
                    leggiLogger(ref _RamGlobale.Logger, myComm);
                    bool cambiocodice;
                    // With codice 1, Codice[1].pin is first set to old_code and leggiCodici then
                    // checks it against the panel, so a wrong old_code returns 255 before any
                    // other region is read.
                    if (codice == 1) cambiocodice = true; else cambiocodice = false;
                    // Programma in base ai checkbox presenti nel tab installatore
                    if (cambiocodice) _RamGlobale.Codici.Codice[1].pin = old_code;
                    // With codice other than 1, the panel's pin and CodiceUtente simply overwrite
                    // the values in the structure.
                    result = leggiCodici(ref _RamGlobale.Codici, myComm, cambiocodice, false);
                    if (cambiocodice && !result)
                    {

                        result = false;
                        _progress.ProgressBarInfo.Value = 0;
                        myComm.Dispose();
                        return 255;
                    }
                    if (result) result = leggiZonesAdj(ref _RamGlobale.zones_adj, myComm);
                    if (result) result = leggiEventi(ref _RamGlobale.Eventi, myComm);
                    if (result) result = leggiFunzNumTel(ref _RamGlobale.NumeriTel, myComm);
                    if (result) result = leggiNumTel(ref _RamGlobale.Agenda, myComm);
                    if (result) result = leggiUscite(ref _RamGlobale, myComm);
                    if (result) result = leggiParametri(cliente.Firmware, ref _RamGlobale.Parametri, myComm);
                    if (result) result = leggiSms(ref _RamGlobale.Sms, myComm);
                    if (result) result = leggiIngressi(ref _RamGlobale.Uscite, myComm);
                    if (result && !evprog) result = leggiEvProg(ref _RamGlobale.EvProg, myComm);
                    // For codice 0xFF without evprog, comandiAT switches the port to AT commands
                    // and leggiRubricaAt reads entries 1 to 100 into _RamGlobale.NumeriTel. esciAT
                    // then sends its exit byte and closes the port.
                    if (result && codice == 0xFF && !evprog) result = comandiAT(myComm);
                    if (result && codice == 0xFF && !evprog) result = leggiRubricaAt(_RamGlobale.NumeriTel, myComm);
                    if (result && codice == 0xFF && !evprog) esciAT(myComm);
                    if (!evprog) _progress.ProgressBarInfo.Value = (_progress.ProgressBarInfo.Maximum);
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(1000);

                }
                else
                {
                    _progress.ProgressBarInfo.Value = 0;
                    myComm.Dispose();
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(1000);
                    if (tipodispo == 0x03) System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali));
                    return tipodispo;
                }
            }
            else
            {
                result = false;
                _progress.ProgressBarInfo.Value = 0;
                myComm.Dispose();
                return 2;
            }
            //*******************************

            if (!result)
            {
                // As in SendToPanel, the method returns 0 here whatever result holds.
                _progress.ProgressBarInfo.Value = 0;
            }
            myComm.Dispose();
            if (!evprog) _progress.ProgressBarInfo.Value = 0;
            return 0;
        }

        /// <summary>
        /// Writes one zero byte at blocco_1 and then one at blocco_2; SendToPanel runs it right
        /// before the first region write. Returns false without a message when the port cannot be
        /// opened or either write fails.
        /// </summary>
        public bool cancellaBlocchi(System.IO.Ports.SerialPort myComm)
        {
            byte[] myBuffer = new byte[10];

            if (ApriSeriale(myComm))
            {
                if (myComm.IsOpen)
                {
                    if (!inviaDati(myBuffer, myMap.blocco_1, 1, myComm))
                    {
                        myComm.Close();
                        return false;
                    }
                    if (!inviaDati(myBuffer, myMap.blocco_2, 1, myComm))
                    {
                        myComm.Close();
                        return false;
                    }
                }

                else
                {
                    return false;
                }


            }
            else
            {
                return false;
            }
            myComm.Close();
            return true;
        }

        /// <summary>
        /// Steps a status-bar demonstration: it shows the last two panels, the last as progress bar
        /// and the one before it as text. The bar moves from 0 to 100 with 50 ms pauses, about five
        /// seconds in all, while the text panel shows the step number, and then both panels are
        /// hidden. MainStatusBar must hold at least two panels.
        /// </summary>
        public void Load()
        {
            int ProgressorBar = MainStatusBar.Count - 1;
            int Infobar = MainStatusBar.Count - 2;
            MainStatusBar[ProgressorBar].Visible = true;
            MainStatusBar[Infobar].Visible = true;
            MainStatusBar[ProgressorBar].ProgressBarInfo.Value = 0;
            MainStatusBar[ProgressorBar].ProgressBarInfo.Maximum = 100;
            for (UInt32 i = 0; i < 100; i++)
            {
                MainStatusBar[Infobar].Text = "Operazione:" + Convert.ToString(i);
                try
                {
                    MainStatusBar[ProgressorBar].ProgressBarInfo.Value = MainStatusBar[ProgressorBar].ProgressBarInfo.Value + 1;
                }
                catch { }
                System.Threading.Thread.Sleep(50);
                Application.DoEvents();
            }
            MainStatusBar[Infobar].Visible = false;
            MainStatusBar[ProgressorBar].Visible = false;
        }

        /// <summary>
        /// Takes the six characters that follow the first double quote of a +COPS reply and removes
        /// one remaining quote from them. Example: +COPS: 0,0,"ABCDEFGH" gives "ABCDEF"; a shorter
        /// name keeps the characters that followed its closing quote. Substring throws when fewer
        /// than six characters follow the quote, and without any quote it starts at position 0.
        /// </summary>
        private void decodificaOperatore20(string tempstr, ref general.Tag_Monitoring monitoring)
        {
            int pos;
            string Oper;

            // Salta il cinueto initiale del tipo, +COPS:0,0,"eri Mobile"
            pos = tempstr.IndexOf("\"");
            Oper = tempstr.Substring((pos + 1), 6);
            // Conrolla se ci sono virgolette restanti
            pos = Oper.IndexOf("\"");
            if (pos != -1) Oper = Oper.Remove(pos, 1);
            monitoring.operatore = Oper;
        }

        /// <summary>
        /// Same extraction as decodificaOperatore20, used when the firmware does not start with
        /// "2.0".
        /// </summary>
        private void decodificaOperatore(string tempstr, ref general.Tag_Monitoring monitoring)
        {
            int pos;
            string Oper;

            // Salta il cinueto initiale del tipo, 0,0,"TIM"
            pos = tempstr.IndexOf("\"");
            Oper = tempstr.Substring((pos + 1), 6);
            // Conrolla se ci sono virgolette restanti
            pos = Oper.IndexOf("\"");
            if (pos != -1) Oper = Oper.Remove(pos, 1);
            monitoring.operatore = Oper;
        }

        /// <summary>
        /// Keeps the text after the first colon up to one character past the comma, trimmed.
        /// Example: "+CSQ: 21,99" gives " 21,99" after the colon; the comma is at 3, Remove(5)
        /// leaves " 21,9", and trimming gives "21,9". Without a comma IndexOf gives -1, and only
        /// the first character after the colon is kept.
        /// </summary>
        private void decodificaSegnale(string tempstr, ref general.Tag_Monitoring monitoring)
        {
            int pos;
            string Segnal;

            // Salta il cinueto initiale del tipo, +CSQ: 99,99
            pos = tempstr.IndexOf(":");
            Segnal = tempstr.Substring((pos + 1), tempstr.Length - (pos + 1));
            // Cerca la virgola per rimuovere la seconda cifra del ber
            pos = Segnal.IndexOf(",");
            Segnal = Segnal.Remove(pos + 2);
            Segnal = Segnal.Trim();
            monitoring.segnale = Segnal;
        }

        /// <summary>
        /// For firmware 2.0 the reply carries the serial number alone. Surrounding whitespace is
        /// trimmed and the last two characters are removed; these are the "OK" that ends every
        /// reply read by readDataLowLevelAT. The rest is stored as both imei and imeisv. Example:
        /// CR LF "123456789012345" CR LF CR LF "OK" gives "123456789012345".
        /// </summary>
        private void decodificaImei20(string tempstr, ref general.Tag_Monitoring monitoring)
        {
            string imei, imeisv;

            tempstr = tempstr.Trim();
            tempstr = tempstr.Remove((tempstr.Length - 2), 2);
            tempstr = tempstr.Trim();

            imei = tempstr;
            imeisv = tempstr;

            monitoring.imei = imei;
            monitoring.imeisv = imeisv;
        }

        /// <summary>
        /// Splits a reply of the form "IMEI: … IMEISV: … OK": imei is the trimmed text between the
        /// two labels. imeisv is the text after "IMEISV:" without its last two characters, the
        /// closing "OK". A reply without "IMEISV:" makes the Remove on imei throw.
        /// </summary>
        private void decodificaImei(string tempstr, ref general.Tag_Monitoring monitoring)
        {
            int pos;
            string imei, imeisv;

            pos = tempstr.IndexOf(IMEI);
            imei = tempstr.Substring(pos + IMEI.Length);
            pos = tempstr.IndexOf(IMEI2);
            imeisv = tempstr.Substring(pos + IMEI2.Length);

            pos = imei.IndexOf(IMEI2);
            imei = imei.Remove(pos);
            imei = imei.Trim();

            imeisv = imeisv.Remove(imeisv.Length - 2);
            imeisv = imeisv.Trim();

            monitoring.imei = imei;
            monitoring.imeisv = imeisv;
        }

        /// <summary>
        /// Strips the first "OK" and surrounding whitespace from the +CIMI reply; when there is no
        /// "OK", sim_numero keeps its previous value.
        /// </summary>
        private void decodificaSimNum(string tempstr, ref general.Tag_Monitoring monitoring)
        {
            int pos;
            string simnum;

            pos = tempstr.IndexOf("OK");
            if (pos != -1)
            {
                simnum = tempstr.Remove(pos, 2);
                simnum = simnum.Trim();
                monitoring.sim_numero = simnum;
            }
        }

        /// <summary>
        /// Cuts the reply at "SW ver:", "HW ver:", "Build Date:", "Build Time:" and "OK" in turn.
        /// The text between SW and HW goes to sw_ver, HW to Build Date to fw_ver, Build Date to
        /// Build Time to bu_date, and what follows Build Time, minus "OK", to bu_time, each
        /// trimmed. A missing label makes Remove throw, and leggiATMonitoring does not catch it.
        /// </summary>
        private void decodificaVersioni20(string tempstr, ref general.Tag_Monitoring monitoring)
        {
            int pos;
            string sever, hwver, dtver, tmver;

            // Salta la stringa iniziale e carica SW ver
            pos = tempstr.IndexOf(VER_SW);
            sever = tempstr.Substring(pos + VER_SW.Length);
            // Cerca la fine e ferma la stringa
            pos = sever.IndexOf(VER_HW);
            hwver = sever.Remove(pos);
            // Continua con la stringa e trova la data di compilazione
            sever = sever.Substring(pos + VER_HW.Length);
            pos = sever.IndexOf(DATE_BUI);
            dtver = sever.Remove(pos);
            sever = sever.Substring(pos + DATE_BUI.Length);
            // Trova l'ora di compilazione fino a fine stringa
            pos = sever.IndexOf(TIME_BUI);
            tmver = sever.Remove(pos);
            sever = sever.Substring(pos + TIME_BUI.Length);
            // Sistema la stringa finale ora togliendo l'OK 
            pos = sever.IndexOf("OK");
            sever = sever.Remove(pos, 2);

            monitoring.sw_ver = hwver.Trim();
            monitoring.fw_ver = dtver.Trim();
            monitoring.bu_date = tmver.Trim();
            monitoring.bu_time = sever.Trim();
        }

        /// <summary>
        /// Same cutting as decodificaVersioni20 with one more label, "FS ver:". SW to HW goes to
        /// sw_ver, HW to FS to fw_ver, FS to Build Date to fs_ver, and Build Date to Build Time to
        /// bu_date. The remainder without "OK" goes to bu_time.
        /// </summary>
        private void decodificaVersioni(string tempstr, ref general.Tag_Monitoring monitoring)
        {
            int pos;
            string sever, hwver, fwver, dateve, timeve;

            // Salta la stringa iniziale e carica SW ver
            pos = tempstr.IndexOf(VER_SW);
            sever = tempstr.Substring(pos + VER_SW.Length);
            // Cerca la fine e ferma la stringa
            pos = sever.IndexOf(VER_HW);
            hwver = sever.Remove(pos);
            // Prosegue e crea l'array di FW
            sever = sever.Substring(pos + VER_HW.Length);
            pos = sever.IndexOf(VER_FS);
            fwver = sever.Remove(pos);
            // Prosegue e crea l'array di FS
            sever = sever.Substring(pos + VER_FS.Length);
            // Trova la data
            pos = sever.IndexOf(DATE_BUI);
            dateve = sever.Remove(pos);
            sever = sever.Substring(pos + DATE_BUI.Length);
            // Trova l'ora di compilazione fino a fine stringa
            pos = sever.IndexOf(TIME_BUI);
            timeve = sever.Remove(pos);
            sever = sever.Substring(pos + TIME_BUI.Length);
            // Sistema la stringa finale ora togliendo l'OK 
            pos = sever.IndexOf("OK");
            sever = sever.Remove(pos, 2);

            monitoring.sw_ver = hwver.Trim();
            monitoring.fw_ver = fwver.Trim();
            monitoring.fs_ver = dateve.Trim();
            monitoring.bu_date = timeve.Trim();
            monitoring.bu_time = sever.Trim();
        }

        /// <summary>
        /// Removes the first "OK" and trims what is left; a reply without "OK" makes Remove throw.
        /// </summary>
        private void decodificaProduttore(string tempstr, ref general.Tag_Monitoring monitoring)
        {
            int pos = tempstr.IndexOf("OK");
            tempstr = tempstr.Remove(pos, 2);
            monitoring.costruttore = tempstr.Trim();
        }

        /// <summary>
        /// Same as decodificaProduttore, storing the result as the module name.
        /// </summary>
        private void decodificaModello(string tempstr, ref general.Tag_Monitoring monitoring)
        {
            int pos = tempstr.IndexOf("OK");
            tempstr = tempstr.Remove(pos, 2);
            monitoring.nome_modulo = tempstr.Trim();
        }
        /// <summary>
        /// Returns the trimmed text between the first two double quotes, or everything after the
        /// first quote when there is no second one; without any quote pos is -1 and the whole
        /// string is kept. Example: +CUSD: 0,"ABC 5",15 gives "ABC 5".
        /// </summary>
        private string decodificaRispostaCredito(string tempstr)
        {
            int pos = tempstr.IndexOf("\"");
            string result = tempstr.Substring(pos + 1, tempstr.Length - (pos + 1));
            pos = result.IndexOf("\"");
            if (pos != -1) result = result.Remove(pos);
            return result.Trim();
        }

        /// <summary>
        /// Sends AT+CUSD=1,"com",15 followed by CR and hands back the whole raw reply, up to and
        /// including "OK", in rispo, or "" on failure. Example: com "*123#" sends
        /// AT+CUSD=1,"*123#",15 and a CR. The port is not opened here, so on a closed port the
        /// write fails and false is returned; it is closed in both cases.
        /// </summary>
        public bool comandoCreditoResiduo(string com, ref string rispo, System.IO.Ports.SerialPort myComm)
        {
            byte[] myBuffer = new byte[MAX_BUFFER];
            string send = "AT+CUSD=1,\"";
            string rispos = "";
            send += com + "\",15";

            strToByte(send, send.Length, ref myBuffer);
            myBuffer[send.Length] = 0x0D;
            if (!leggiDatiAT(ref myBuffer, send.Length + 1, myComm, ref rispos))
            {
                myComm.Close();
                rispo = "";
                return false;
            }
            else
            {
                myComm.Close();
                rispo = rispos;
                return true;
            }
        }



        /// <summary>
        /// Sends seven AT queries one after another, reads each reply up to "OK" and passes it to
        /// the decoder with the same index, so the command order and the cases of the second switch
        /// must stay aligned. Firmware starting with "2.0" uses AT+CGSN without "?" and the *20
        /// decoders. The port is not opened here; any failed exchange closes it and returns false.
        /// </summary>
        public bool leggiATMonitoring(ref general.Tag_Monitoring monitoring, System.IO.Ports.SerialPort myComm, globaldef.globaldatatype.DatiAnagrafici cliente)
        {
            byte narg = 7;
            byte[] myBuffer = new byte[MAX_BUFFER];
            string rispo = "";
            string comando = "";

            //Pulizia dei caratteri presenti rispetto ad ogni comando
            string com = "AT+COPS?";
            string com1 = "AT+CSQ";
            string com2 = "AT+CGSN?";
            string com3 = "AT+CIMI";
            string com4 = "AT+CGMR";
            string com5 = "AT+CGMI";
            string com6 = "AT+CGMM";
            if (cliente.Firmware.Substring(0, 3) == "2.0")
                com2 = "AT+CGSN";

            for (int idx = 0; idx < narg; idx++)
            {
                switch (idx)
                {
                    case 0:
                        comando = com;
                        break;
                    case 1:
                        comando = com1;
                        break;
                    case 2:
                        comando = com2;
                        break;
                    case 3:
                        comando = com3;
                        break;
                    case 4:
                        comando = com4;
                        break;
                    case 5:
                        comando = com5;
                        break;
                    case 6:
                        comando = com6;
                        break;
                }
                // The command is converted into myBuffer and terminated with CR (0x0D) right after
                // its last character, and length + 1 bytes are sent.
                strToByte(comando, comando.Length, ref myBuffer);
                myBuffer[comando.Length] = 0x0D;
                if (_progress != null)
                {
                    try
                    {
                        _progress.ProgressBarInfo.Value = _progress.ProgressBarInfo.Value + 1;
                    }
                    catch { }
                }
                Application.DoEvents();


                if (!leggiDatiAT(ref myBuffer, comando.Length + 1, myComm, ref rispo))
                {
                    myComm.Close();
                    return false;
                }
                switch (idx)
                {
                    case 0:
                        if (cliente.Firmware.Substring(0, 3) == "2.0")
                            decodificaOperatore20(rispo, ref monitoring);
                        else
                            decodificaOperatore(rispo, ref monitoring);
                        break;
                    case 1:
                        decodificaSegnale(rispo, ref monitoring);
                        break;
                    case 2:
                        if (cliente.Firmware.Substring(0, 3) == "2.0")
                            decodificaImei20(rispo, ref monitoring);
                        else
                            decodificaImei(rispo, ref monitoring);
                        break;
                    case 3:
                        decodificaSimNum(rispo, ref monitoring);
                        break;
                    case 4:
                        if (cliente.Firmware.Substring(0, 3) == "2.0")
                            decodificaVersioni20(rispo, ref monitoring);
                        else
                            decodificaVersioni(rispo, ref monitoring);
                        break;
                    case 5:
                        decodificaProduttore(rispo, ref monitoring);
                        break;
                    case 6:
                        decodificaModello(rispo, ref monitoring);
                        break;
                }
            }
            myComm.Close();
            return true;
        }


        /// <summary>
        /// True when the bytes, read as text up to the first 0x00 or 0xFF, contain "OK".
        /// </summary>
        private bool verificaRispostaAT(byte[] data, int length)
        {
            string rispo = "";
            byteToStr(data, length, ref rispo);
            if (rispo.Contains("OK"))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Thin wrapper over writeDataLowLevelAT that closes the port on failure. The length is
        /// cast to byte, so a command must stay below 256 bytes including its CR.
        /// </summary>
        private bool inviaDatiAT(byte[] buffer, int length, System.IO.Ports.SerialPort myComm)
        {
            byte[] myBuffer = new byte[_DatiGlobali.CommSettings[0].LenFrame + HEADER];

            if (!writeDataLowLevelAT(buffer, (byte)length, myComm))
            {
                myComm.Close();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same as inviaDatiAT, but waits for the reply text risp instead of "OK".
        /// </summary>
        private bool inviaDatiATSms(byte[] buffer, int length, string risp, System.IO.Ports.SerialPort myComm)
        {
            byte[] myBuffer = new byte[_DatiGlobali.CommSettings[0].LenFrame + HEADER];

            if (!writeDataLowLevelATSms(buffer, (byte)length, risp, myComm))
            {
                myComm.Close();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same wrapper around readDataLowLevelAT, returning the reply text in res.
        /// </summary>
        private bool leggiDatiAT(ref byte[] buffer, int length, System.IO.Ports.SerialPort myComm, ref string res)
        {
            if (!readDataLowLevelAT(ref buffer, (byte)length, myComm, ref res))
            {
                myComm.Close();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the command, waits 50 ms, then reads one byte at a time and appends it as text
        /// until the accumulated text contains "OK"; res then receives everything read. The
        /// 10-second deadline is checked only after a byte arrives, so a silent modem is caught by
        /// the port's ReadTimeout, whose exception lands in the catch and returns false. A reply
        /// without "OK", such as ERROR, keeps the loop reading until one of the two limits. On
        /// failure res is left unchanged.
        /// </summary>
        public bool readDataLowLevelAT(ref byte[] data, byte length, System.IO.Ports.SerialPort myComm, ref string res)
        {
            try
            {
                bool found = false;
                byte[] tempBuff = new byte[1];
                string byteLetto = "";
                string Str = "";
                myComm.Write(data, 0, length);
                
                DateTime now = DateTime.Now;
                DateTime tout = now.AddMilliseconds(10000);
                System.Threading.Thread.Sleep(50);
                while (!found)
                {
                    tempBuff[0] = (byte)myComm.ReadByte();
                    byteLetto = "";
                    // byteToStr returns "" for 0x00 and 0xFF, so those bytes are dropped from the
                    // text.
                    byteToStr(tempBuff, 1, ref byteLetto);
                    Str += byteLetto;
                    if (Str.Contains("OK"))
                    {
                        found = true;
                        res = Str;
                    }
                    if (DateTime.Now > tout)
                    {
                        found = true;
                        return false;
                    }
                }
                if (DateTime.Now > tout)
                {
                    found = true;
                    return false;
                }
            }
            catch (Exception) { return false; }
            return true;
        }

        /// <summary>
        /// Same read loop as readDataLowLevelAT, without the 50 ms pause and without returning the
        /// text. Returns true once "OK" has been seen, and false on the 10-second deadline or any
        /// exception, including a read timeout.
        /// </summary>
        public bool writeDataLowLevelAT(byte[] data, byte length, System.IO.Ports.SerialPort myComm)
        {
            byte[] myBuffer = new byte[MAX_BUFFER];
            bool found = false;
            byte[] tempBuff = new byte[1];
            string comando = "";
            string comparaStringa = "";
            try
            {
                myComm.Write(data, 0, length);

                DateTime now = DateTime.Now;
                DateTime tout = now.AddMilliseconds(10000);
                while (!found)
                {
                    tempBuff[0] = (byte)myComm.ReadByte();
                    // byteToStr resets comando before converting, so each pass appends exactly the
                    // new character, or nothing for 0x00 and 0xFF.
                    byteToStr(tempBuff, 1, ref comando);
                    comparaStringa += comando;
                    if (comparaStringa.Contains("OK"))
                    {
                        found = true;
                    }
                    if (DateTime.Now > tout)
                    {
                        found = true;
                        return false;
                    }
                }

            }
            catch (Exception) { return false; }

            return true;
        }


        /// <summary>
        /// Same as writeDataLowLevelAT, but succeeds when the received text contains risp; inviaSms
        /// uses it to wait for "&gt;" after AT+CMGS and for "+CMGS" after the message text.
        /// </summary>
        public bool writeDataLowLevelATSms(byte[] data, byte length, string risp, System.IO.Ports.SerialPort myComm)
        {
            byte[] myBuffer = new byte[MAX_BUFFER];
            bool found = false;
            byte[] tempBuff = new byte[1];
            string comando = "";
            string comparaStringa = "";
            try
            {
                myComm.Write(data, 0, length);

                DateTime now = DateTime.Now;
                DateTime tout = now.AddMilliseconds(10000);
                while (!found)
                {
                    tempBuff[0] = (byte)myComm.ReadByte();
                    byteToStr(tempBuff, 1, ref comando);
                    comparaStringa += comando;
                    if (comparaStringa.Contains(risp))
                    {
                        found = true;
                    }
                    if (DateTime.Now > tout)
                    {
                        found = true;
                        return false;
                    }
                }

            }
            catch (Exception) { return false; }

            return true;
        }


        /// <summary>
        /// Writes one zero byte to comando_fine_evper. On success the port stays open, and
        /// SendToPanel disposes it afterwards.
        /// </summary>
        public bool fineEvPer(System.IO.Ports.SerialPort myComm)
        {
            byte[] myBuffer = new byte[_DatiGlobali.CommSettings[0].LenFrame];

            if (ApriSeriale(myComm))
            {
                if (!inviaDati(myBuffer, myMap.comando_fine_evper, 1, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(76, _DatiGlobali.StringheGlobali) + " " + myMap.comando_fine_evper.ToString());
                    return false;
                }
                return true;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(78, _DatiGlobali.StringheGlobali));
                return false;
            }

        }

        /// <summary>
        /// Writes one zero byte to myMap.at, after which SendToPanel and LoadFromPanel send AT
        /// commands over the same port. Parity is switched to None for that exchange, and the port
        /// is left open for it.
        /// </summary>
        public bool comandiAT(System.IO.Ports.SerialPort myComm)
        {
            byte[] myBuffer = new byte[_DatiGlobali.CommSettings[0].LenFrame];
            

            if (ApriSeriale(myComm))
            {
                if (!inviaDati(myBuffer, myMap.at, 1, myComm))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(76, _DatiGlobali.StringheGlobali) + " " + myMap.at.ToString());
                    return false;
                }
                myComm.Parity = System.IO.Ports.Parity.None;
                return true;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(78, _DatiGlobali.StringheGlobali));
                return false;
            }

        }

        /// <summary>
        /// Sends a single raw 0x00 byte, with no frame or checksum, and closes the port; the parity
        /// set by comandiAT stays on this SerialPort object.
        /// </summary>
        public bool esciAT(System.IO.Ports.SerialPort myComm)
        {
            byte[] myBuffer = new byte[_DatiGlobali.CommSettings[0].LenFrame];

            if (ApriSeriale(myComm))
            {
                myBuffer[0] = 0x00;
                myComm.Write(myBuffer, 0, 1);
                myComm.Close();
                return true;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(78, _DatiGlobali.StringheGlobali));
                myComm.Close();
                return false;
            }
        }

        /// <summary>
        /// Opens the port only when it is closed and reports whether it ended up open. An
        /// exception, such as a missing or busy port, is shown in a message box and gives false.
        /// </summary>
        public bool ApriSeriale(System.IO.Ports.SerialPort myComm)
        {
            try
            {
                if (!myComm.IsOpen)
                {
                    myComm.Open();
                    if (myComm.IsOpen) return true; else return false;
                }
                return true;
            }
            catch (Exception exc)
            {
                
                System.Windows.Forms.MessageBox.Show(exc.Message);
                return false;
            }

        }

        /// <summary>
        /// Writes length bytes of buffer starting at address, in frames of at most LenFrame bytes,
        /// and the panel's one-byte reply to each frame must equal that frame's data sum. Returns
        /// false, with the port closed, at the first frame that fails or whose reply differs. A
        /// length of 0 sends nothing and returns true.
        /// </summary>
        private bool inviaDati(byte[] buffer, int address, int length, System.IO.Ports.SerialPort myComm)
        {
            byte[] myBuffer = new byte[_DatiGlobali.CommSettings[0].LenFrame + HEADER];
            byte Check = 0;
            byte CheckRead = 0;
            int idx = 0;
            byte sizepack = 0;

            while (length > idx)
            {
                // The chunk size is LenFrame until fewer bytes remain, then the remainder.
                // Example: length 70 and LenFrame 32 give frames of 32, 32 and 6 bytes at address,
                // address + 32 and address + 64. LenFrame must be between 1 and 255: 0 never
                // advances idx, and larger values do not fit the byte.
                if (length >= _DatiGlobali.CommSettings[0].LenFrame)
                {
                    if (length - idx >= _DatiGlobali.CommSettings[0].LenFrame)
                        sizepack = (byte)(_DatiGlobali.CommSettings[0].LenFrame);
                    else
                        sizepack = (byte)(length - idx);
                }
                else
                {
                    sizepack = (byte)length;
                }
                // packInvioDati builds the 8-byte header for this chunk and sets Check to the sum
                // of its data bytes modulo 256.
                myBuffer = packInvioDati(buffer, sizepack, address + idx, idx, ref Check);
                if (_progress != null)
                {
                    try
                    {
                        // One progress step per frame; any exception from updating the bar is
                        // ignored so it cannot stop the transfer.
                        _progress.ProgressBarInfo.Value = _progress.ProgressBarInfo.Value + 1;
                    }
                    catch { }
                }
                Application.DoEvents();

                if (!writeDataLowLevel(myBuffer, (byte)(sizepack + HEADER), myComm, ref CheckRead))
                {
                    myComm.Close();
                    return false;
                }
                // The panel's reply byte must equal the sum computed for this chunk, or the whole
                // write is abandoned.
                if (Check != CheckRead)
                {
                    myComm.Close();
                    return false;
                }
                idx += sizepack;
            }
            return true;
        }

        /// <summary>
        /// Reads length bytes from address into buffer, in the same frame sizes as inviaDati. Each
        /// chunk is requested with packLetturaDati, received by readDataLowLevel into myBuffer and
        /// copied into buffer at its offset. buffer must hold at least length bytes. The first
        /// failing chunk closes the port and returns false.
        /// </summary>
        private bool leggiDati(ref byte[] buffer, int address, int length, System.IO.Ports.SerialPort myComm)
        {
            int idx = 0;
            byte Check = 0;
            byte[] myBuffer = new byte[_DatiGlobali.CommSettings[0].LenFrame + HEADER];
            byte sizepack = 0;

            while (length > idx)
            {
                if (length >= _DatiGlobali.CommSettings[0].LenFrame)
                {
                    if (length - idx >= _DatiGlobali.CommSettings[0].LenFrame)
                        sizepack = (byte)(_DatiGlobali.CommSettings[0].LenFrame);
                    else
                        sizepack = (byte)(length - idx);
                }
                else
                {
                    sizepack = (byte)length;
                }
                // Imposta pacchetto di richieta dati
                packLetturaDati(ref myBuffer, sizepack, address + idx);
                // Esegue incremento della progress bar
                if (_progress != null)
                {
                    try
                    {
                        _progress.ProgressBarInfo.Value = _progress.ProgressBarInfo.Value + 1;
                    }
                    catch { }
                }
                Application.DoEvents();
                // myBuffer holds the 8-byte request on entry and the chunk's data on return.
                if (!readDataLowLevel(ref myBuffer, sizepack, myComm, ref Check))
                {
                    myComm.Close();
                    return false;
                }
                // Recovero dati
                for (int x = 0; x < sizepack; x++) buffer[idx + x] = myBuffer[x];
                idx += sizepack;
            }
            return true;
        }
        //*****************************************
        // Strati bassi della comunicazione
        //*****************************************
        public bool readDataLowLevel(ref byte[] data, byte length, System.IO.Ports.SerialPort myComm, ref byte check)
        {
            // Sends the 8-byte request and waits for exactly length + 1 bytes: the data plus one
            // checksum byte equal to the data sum modulo 256. A wrong checksum returns false at
            // once, without retrying. No answer before the deadline repeats the request, up to
            // MaxTent attempts, and exceptions return false.
            bool found = false;

            byte tempByte;
            byte tempCheck = 0x00;
            byte tentativi = 0;
            byte[] tempBuff;

            tempBuff = new byte[(_DatiGlobali.CommSettings[0].LenFrame + HEADER)];
            try
            {
                while (!found)
                {
                    tentativi += 1;

                    myComm.Write(data, 0, 8);
                    // Legge frame di risposta
                    DateTime now = DateTime.Now;
                    // The deadline per attempt is (LenFrame + 8) × 10 + 30 ms, so 430 ms for
                    // LenFrame 32. With Convertitore set, MaxTent × Livello ms are added and the
                    // thread first sleeps Livello ms.
                    DateTime tout = now.AddMilliseconds((_DatiGlobali.CommSettings[0].LenFrame + HEADER) * 10 + 30);
                    if (_DatiGlobali.CommSettings[0].Convertitore)
                    {
                        tout = tout.AddMilliseconds((_DatiGlobali.CommSettings[0].MaxTent * _DatiGlobali.CommSettings[0].Livello));
                        System.Threading.Thread.Sleep(_DatiGlobali.CommSettings[0].Livello);
                    }
                    while (tout > DateTime.Now)
                    {
                        tempByte = (byte)myComm.BytesToRead;
                        // The loop polls without sleeping and accepts only an exact byte count.
                        // Without Convertitore, extra bytes beyond length + 1 keep the count from
                        // matching until the deadline; with it, waiting input is discarded on
                        // every poll that does not match.
                        if (tempByte == length + 1)
                        {
                            myComm.Read(tempBuff, 0, tempByte);
                            tempCheck = 0;
                            tempByte = 0;
                            // Example: data 0x10, 0x20, 0xF0 sum to 0x120, so the expected
                            // checksum byte is 0x20.
                            for (; tempByte < length; tempByte++) tempCheck += tempBuff[tempByte];
                            if (tempBuff[tempByte] != tempCheck)
                            {
                                return false;
                            }
                            tempByte = 0;
                            for (; tempByte < length; tempByte++) data[tempByte] = tempBuff[tempByte];
                            return true;
                        }

                        if (_DatiGlobali.CommSettings[0].Convertitore)
                            myComm.DiscardInBuffer();
                    }
                    if (tentativi == _DatiGlobali.CommSettings[0].MaxTent)
                    {
                        found = true;
                        return false;
                    }

                } //while

            }
            catch (Exception) { return false; }
            return true;
        }
        //*****************************************
        // Strati bassi della comunicazione
        //*****************************************
        public bool writeDataLowLevel(byte[] data, byte length, System.IO.Ports.SerialPort myComm, ref byte check)
        {
            // Sends the whole frame and waits for any reply byte, which is returned in check for
            // inviaDati to compare. Each attempt waits (LenFrame + 8) × 10 + 1500 ms, which is
            // 1900 ms for LenFrame 32. The frame is resent up to MaxTent times before false is
            // returned.
            bool found = false;
            byte tentativi = 0;
            try
            {
                while (!found)
                {
                    tentativi += 1;
                    myComm.Write(data, 0, length);
                    // Legge frame di risposta
                    DateTime now = DateTime.Now;
                    DateTime tout = now.AddMilliseconds((double)((_DatiGlobali.CommSettings[0].LenFrame + HEADER) * 10) + 1500);
                    while (tout > DateTime.Now)
                    {
                        if (myComm.BytesToRead > 0)
                        {
                            check = (byte)myComm.ReadByte();
                            found = true;
                            return true;
                        }
                    }
                    if (tentativi == _DatiGlobali.CommSettings[0].MaxTent)
                    {
                        found = true;
                        return false;
                    }
                } // while
            }
            catch (Exception) { return false; }

            return true;
        }

        /// <summary>
        /// Builds a write frame: byte 0 CMD_SCRITTURA, bytes 3 and 4 the address high and low, byte
        /// 6 the length and byte 7 the sum of bytes 0-6. Then come length data bytes taken from
        /// data starting at idx, and check returns their sum modulo 256. Example: address 0x0123
        /// and length 4 give 01 00 00 01 23 00 04 29. Addresses above 0xFFFF lose their upper bits.
        /// </summary>
        public byte[] packInvioDati(byte[] data, byte length, int address, int idx, ref byte check)
        {
            byte[] myBuffer = new byte[_DatiGlobali.CommSettings[0].LenFrame + HEADER];
            myBuffer[0] = CMD_SCRITTURA;
            myBuffer[1] = 0;
            myBuffer[2] = 0;
            myBuffer[3] = (byte)(address / 256);
            myBuffer[4] = (byte)(address);
            myBuffer[5] = 0;
            myBuffer[6] = length;
            myBuffer[7] = (byte)(myBuffer[0] + myBuffer[1] + myBuffer[2] + myBuffer[3] + myBuffer[4] + myBuffer[5] + myBuffer[6]);
            check = 0;
            for (int i = 0; i < length; i++)
            {
                myBuffer[i + 8] = data[idx + i];
                check = (byte)(check + data[idx + i]);
            }
            return myBuffer;
        }

        /// <summary>
        /// Builds the same header with CMD_LETTURA in the first eight bytes of tempBuff. Example:
        /// address 0x0123 and length 4 give 00 00 00 01 23 00 04 28.
        /// </summary>
        public void packLetturaDati(ref byte[] tempBuff, byte length, int address)
        {
            tempBuff[0] = CMD_LETTURA;
            tempBuff[1] = 0x00;
            tempBuff[2] = 0x00;
            tempBuff[3] = (byte)(address / 256);
            tempBuff[4] = (byte)(address);
            tempBuff[5] = 0x00;
            tempBuff[6] = length;
            tempBuff[7] = (byte)(tempBuff[0] + tempBuff[1] + tempBuff[2] + tempBuff[3] + tempBuff[4] + tempBuff[5] + tempBuff[6]);
        }

        /// <summary>
        /// Fills exactly length bytes of data, converting each character through ConvertiToByte and
        /// writing 0x00 at positions past the end of the string. Longer strings are cut, and a null
        /// or empty string gives all zeros; data must have room for length bytes. Example: "AB"
        /// with length 4 gives the byte values of 'A' and 'B', then 0, 0.
        /// </summary>
        public void strToByte(string stringa, int length, ref byte[] data)
        {
            char[] temp;
            
            if (stringa != "" && stringa != null)
            {
                temp = new char[1];
                for (int idx = 0; idx < length; idx++)
                {
                    if (idx < stringa.Length)
                    {
                        stringa.CopyTo(idx, temp, 0, 1);
                        data[idx] = myLib.general.ConvertiToByte(temp[0]);
                    }
                    else
                    {
                        data[idx] = 0x00;
                    }

                }
            }
            else
            {
                for (int idx = 0; idx < length; idx++)
                {
                    data[idx] = 0x00;
                }
            }
        }

        /// <summary>
        /// Builds text from up to length bytes, stopping at the first 0xFF, then trims it; unlike
        /// in byteToStr, zero bytes are not a stop mark here. Each byte becomes the character with
        /// the same code through Convert.ToChar.
        /// </summary>
        public void byteToStrCodice(byte[] data, byte length, ref string stringa)
        {
            char[] temp = new char[80];
            stringa = "";
            for (int idx = 0; idx < length; idx++)
            {
                
                if (data[idx] == 0xFF)
                {
                    break;
                }

                temp[idx] = Convert.ToChar(data[idx]);
                stringa += temp[idx].ToString();
            }
            stringa = stringa.Trim();
        }

        /// <summary>
        /// Builds text from up to length bytes, stopping at the first 0x00 or 0xFF, with no
        /// trimming. Each byte becomes the character with the same code, and an empty result means
        /// the first byte was 0x00 or 0xFF.
        /// </summary>
        public void byteToStr(byte[] data, int length, ref string stringa)
        {
            char[] temp = new char[MAX_BUFFER];
            stringa = "";
            for (int idx = 0; idx < length; idx++)
            {
               
                if (data[idx] == 0xFF || data[idx] == 0x00)
                {
                    return;
                }

                temp[idx] = Convert.ToChar(data[idx]);
                stringa += temp[idx].ToString();
            }
        }

        //Invia sms scegliendo il numero e il testo
        public bool inviaSms(string numero, string testo, System.IO.Ports.SerialPort myComm)
        {
            // Sends a text-mode SMS: AT+CMGS="numero" with CR, then waits for the ">" prompt. It
            // then sends testo ended by 0x1A (Ctrl-Z) and waits for "+CMGS". The port is not
            // opened here; it is closed on failure and left open on success.
            byte[] myBuffer = new byte[MAX_BUFFER];
            string send = "AT+CMGS=";
            send += "\"" + numero + "\"";

            strToByte(send, send.Length, ref myBuffer);
            myBuffer[send.Length] = 0x0D;
            if (!inviaDatiATSms(myBuffer, send.Length + 1, ">", myComm))
            {
                myComm.Close();
                return false;
            }
            else
            {
                send = testo;
                strToByte(send, send.Length, ref myBuffer);
                myBuffer[send.Length] = 0x1A;
                if (!inviaDatiATSms(myBuffer, send.Length + 1, "+CMGS", myComm))
                {
                    myComm.Close();
                    return false;
                }
                else return true;
            }


        }

        /// <summary>
        /// Reads phonebook entries 1 to 100 with AT+CPBR=n. A reply containing "CPBR" is split at
        /// double quotes: the first quoted text goes to numero and the second to descrizione of
        /// FunzNumTel[n - 1]. Entries without such a reply keep their values. Example: +CPBR:
        /// 3,"0123",129,"NAME" gives numero "0123" and descrizione "NAME". Any failed exchange
        /// closes the port and returns false.
        /// </summary>
        public bool leggiRubricaAt(general.Tag_NumeriTel agenda, System.IO.Ports.SerialPort myComm)
        {
            string comando = "AT+CPBR=";
            byte[] myBuffer = new byte[MAX_BUFFER];
            string rispo = "";

            for (int k = 0; k < 100; k++)
            {
                comando += myLib.general.ConvertiToString(k + 1);
                strToByte(comando, comando.Length, ref myBuffer);
                myBuffer[comando.Length] = 0x0D;
                if (_progress != null)
                {
                    try
                    {
                        _progress.ProgressBarInfo.Value = _progress.ProgressBarInfo.Value + 1;
                    }
                    catch { }
                }
                Application.DoEvents();

                if (!leggiDatiAT(ref myBuffer, comando.Length + 1, myComm, ref rispo))
                {

                    myComm.Close();
                    return false;
                }

                if (rispo.Contains("CPBR"))
                {
                    int ind1 = rispo.IndexOf("\"", 0);
                    int ind2 = rispo.IndexOf("\"", ind1 + 1);
                    agenda.FunzNumTel[k].numero = rispo.Substring(ind1 + 1, ind2 - (ind1 + 1));
                    ind1 = rispo.IndexOf("\"", ind2 + 1);
                    ind2 = rispo.IndexOf("\"", ind1 + 1);
                    agenda.FunzNumTel[k].descrizione = rispo.Substring(ind1 + 1, ind2 - (ind1 + 1));
                }
                // The command is reset so that the next pass appends only the next index.
                comando = "AT+CPBR=";

            }
            myComm.Close();
            return true;
        }

        /// <summary>
        /// Writes the phonebook into the modem. It first reads entry 111; with firmware at or above
        /// Release[1], it then writes a 40-character control string into entry 111 and checks it by
        /// reading it back. Next, for entries 1 to 100, it deletes any occupied entry and writes
        /// every non-empty local number with its description. A failing entry shows messages 76 and
        /// 3044 and returns false. A control string that never reads back shows message 3204 at the
        /// end.
        /// </summary>
        public bool inviaRubricaAt(string firmware, general.Tag_NumeriTel agenda, System.IO.Ports.SerialPort myComm)
        {
            string comando = "AT+CPBR=";
            string comando2 = "AT+CPBW=";
            byte[] myBuffer = new byte[MAX_BUFFER];
            string rispo = "";
            bool scritto = false;
            bool flag_pari = false;
            // compilo comando e invio al tel di testo
            string c = comando + "111";
            this.strToByte(c, c.Length, ref myBuffer);
            myBuffer[c.Length] = 0x0D;
            byte ret_count = 0;
            bool eseguito = false;
            // The initial read of entry 111 is tried up to three times, with a one-second pause
            // after each failure.
            while ((ret_count < 3) && (!eseguito))
            {
                eseguito = readDataLowLevelAT(ref myBuffer, (byte)(c.Length + 1), myComm, ref rispo);
                ret_count++;
                if (!eseguito) System.Threading.Thread.Sleep(1000);
            }
            // fine invio comando di lettura
            System.Threading.Thread.Sleep(1000);
            if (myLib.general.ConvertiToDouble(firmware) >= myLib.general.ConvertiToDouble(general.Release[1]))
            {
                // Only the first five entries feed entry 111; when none of them contains '*', 40
                // '*' characters are written instead.
                if (agenda.FunzNumTel[0].numero.Contains("*") ||
                    agenda.FunzNumTel[1].numero.Contains("*") ||
                    agenda.FunzNumTel[2].numero.Contains("*") ||
                    agenda.FunzNumTel[3].numero.Contains("*") ||
                    agenda.FunzNumTel[4].numero.Contains("*"))
                {
                    // Each of the five entries adds its part to lp. An entry containing '*' gives
                    // seven number characters, the first seven of an 8-character number or the
                    // number padded right with '*', plus a flag. The flag is "2" for both lists,
                    // "1" for listanerain only, "0" for listaneraout only and "*" for neither.
                    // Other entries add "********". Example: "12*45" with only listanerain gives
                    // "12*45**1". PadRight never shortens, so a longer number adds more than eight
                    // characters.
                    string lp = "";
                    // Formatta  la stringa dei numeri nella pos. 111
                    for (int ind = 0; ind < 5; ind++)
                    {
                        if (agenda.FunzNumTel[ind].numero.Contains("*"))
                        {
                            if (agenda.FunzNumTel[ind].numero.Length == 8)
                                lp += agenda.FunzNumTel[ind].numero.Substring(0, 7);
                            else
                                lp += agenda.FunzNumTel[ind].numero.PadRight(7,'*');
                            if (agenda.FunzNumTel[ind].listanerain & agenda.FunzNumTel[ind].listaneraout) lp += "2";
                            if (agenda.FunzNumTel[ind].listanerain & !agenda.FunzNumTel[ind].listaneraout) lp += "1";
                            if (!agenda.FunzNumTel[ind].listanerain & agenda.FunzNumTel[ind].listaneraout) lp += "0";
                            if (!agenda.FunzNumTel[ind].listanerain & !agenda.FunzNumTel[ind].listaneraout) lp += "*";
                        }
                        else
                        {
                            lp += "********";

                        }
                    } // fine formatta
                    // scrive nella directory 111
                    ret_count = 0;
                    eseguito=false;
                    string ret_strint = "";
                    // Up to three rounds of writing AT+CPBW=111 with lp and the fixed entry name,
                    // each followed by a read-back of entry 111. The loop ends early, with scritto
                    // set, once the reply contains lp.
                    while (ret_count < 3)
                    {
                        comando2 = "AT+CPBW=";
                        comando2 += "111,\"" + lp + "\"" + ",," + "\"TALMENEX\"";
                        this.strToByte(comando2, comando2.Length, ref myBuffer);
                        myBuffer[comando2.Length] = 0x0D;
                        eseguito = writeDataLowLevelAT(myBuffer,(byte)(comando2.Length + 1), myComm);
                        ret_count++;
                        if (!eseguito) System.Threading.Thread.Sleep(1000);
                        c = comando + "111";
                        this.strToByte(c, c.Length, ref myBuffer);
                        myBuffer[c.Length] = 0x0D;
                        ret_strint = "";
                        eseguito = false;
                        eseguito = readDataLowLevelAT(ref myBuffer, (byte)(c.Length + 1), myComm, ref ret_strint);
                        if (!eseguito) System.Threading.Thread.Sleep(1000);
                        if (ret_strint.Contains(lp))
                        {
                            scritto = true;
                            ret_count = 3;
                        }
                    }
                    // fine scrittura
                    if (!scritto)
                    {
                        flag_pari = true;
                    }
                    else
                        flag_pari = false;
                }
                else
                {
                    // Same write-and-verify rounds, using 40 '*' characters as the content of
                    // entry 111.
                    string lp = "****************************************";
                    ret_count = 0;
                    eseguito = false;
                    string ret_strint = "";
                    while (ret_count < 3)
                    {
                        comando2 = "AT+CPBW=";
                        comando2 += "111,\"" + lp + "\"" + ",," + "\"TALMENEX\"";
                        this.strToByte(comando2, comando2.Length, ref myBuffer);
                        myBuffer[comando2.Length] = 0x0D;
                        eseguito = writeDataLowLevelAT(myBuffer, (byte)(comando2.Length + 1), myComm);
                        ret_count++;
                        if (!eseguito) System.Threading.Thread.Sleep(1000);
                        c = comando + "111";
                        this.strToByte(c, c.Length, ref myBuffer);
                        myBuffer[c.Length] = 0x0D;
                        ret_strint = "";
                        eseguito = false;
                        eseguito = readDataLowLevelAT(ref myBuffer, (byte)(c.Length + 1), myComm, ref ret_strint);
                        if (!eseguito) System.Threading.Thread.Sleep(1000);
                        if (ret_strint.Contains(lp))
                        {
                            scritto = true;
                            ret_count = 3;
                        }
                    }
                    if (!scritto)
                    {
                        flag_pari = true;
                    }
                    else
                        flag_pari = false;
                }
            }
            // scrive directory normale
            for (int k = 0; k < 100; k++)
            {
                // Each index is read first; a slot reported as occupied ("CPBR" in the reply) is
                // emptied with a bare AT+CPBW=n, so entries that are empty locally end up deleted
                // in the modem as well.
                comando += myLib.general.ConvertiToString(k + 1);
                strToByte(comando, comando.Length, ref myBuffer);
                myBuffer[comando.Length] = 0x0D;
                if (_progress != null)
                {
                    try
                    {
                        _progress.ProgressBarInfo.Value = _progress.ProgressBarInfo.Value + 1;
                    }
                    catch { }
                }
                Application.DoEvents();

                if (!leggiDatiAT(ref myBuffer, comando.Length + 1, myComm, ref rispo))
                {
                    myComm.Close();
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(76, _DatiGlobali.StringheGlobali) + " " + StringheFunct.CercaStringa(3044, _DatiGlobali.StringheGlobali));
                    return false;
                }
                if (rispo.Contains("CPBR"))
                {
                    comando = comando = "AT+CPBW=" + myLib.general.ConvertiToString(k + 1);
                    strToByte(comando, comando.Length, ref myBuffer);
                    myBuffer[comando.Length] = 0x0D;
                    if (!inviaDatiAT(myBuffer, comando.Length + 1, myComm))
                    {
                        myComm.Close();
                        System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(76, _DatiGlobali.StringheGlobali) + " " + StringheFunct.CercaStringa(3044, _DatiGlobali.StringheGlobali));
                        return false;
                    }
                }
                // Non-empty local numbers are written as AT+CPBW=n,"numero",,"descrizione", with
                // the type field left empty.
                if (agenda.FunzNumTel[k].numero != "")
                {
                    comando = "AT+CPBW=";
                    comando += myLib.general.ConvertiToString(k + 1);
                    comando += ",\"" + agenda.FunzNumTel[k].numero + "\"" + ",,";
                    comando += "\"" + agenda.FunzNumTel[k].descrizione + "\"";
                    strToByte(comando, comando.Length, ref myBuffer);
                    myBuffer[comando.Length] = 0x0D;
                    if (!inviaDatiAT(myBuffer, comando.Length + 1, myComm))
                    {
                        myComm.Close();
                        System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(76, _DatiGlobali.StringheGlobali) + " " + StringheFunct.CercaStringa(3044, _DatiGlobali.StringheGlobali));
                        return false;
                    }
                }
                comando = "AT+CPBR=";
            }
            // flag_pari is set only when entry 111 was never read back with the string written to
            // it.
            if (flag_pari) System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(3204, _DatiGlobali.StringheGlobali));
            myComm.Close();
            return true;
        }

    }
} 
