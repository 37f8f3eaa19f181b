/*
 * Drives a control panel through the native read_d and write_d routines. The constructor takes the
 * local link settings and turns the port string into a byte with ImpostaSeriale, where 255 means
 * no port. It then builds the address Map from the customer's firmware and model. All panel
 * traffic goes through read_d_d or write_d_d, which pick the native parameters from IsConnected(),
 * the link type and _ShowPopup and return a status byte where 0 is success. The check methods read
 * a two-byte status word at mappaRam.stato_centrale or the revision block at mappaRam.k_revision,
 * then test bits or fixed character positions, show a message box on most failures and return a
 * bool; non-zero status codes become user messages through MessaggioErrore. The revision readers
 * also update _ram.firmware and can switch mappaRam to the 1.00 layout before the installer pin is
 * read from EEPROM; those that receive a tab control rename its selected tab.
 */
using System;
using System.Runtime.InteropServices;

namespace Centrale2
{ 
	partial class Comm
	{
		// tutte le release DEVONO essere inserite in questo filtro
        const string REV_10 = "1.00";
        /// <summary>
        /// REV_10 and REV_109 are parsed with '.' as the decimal separator and bound, inclusively,
        /// the firmware range for which the revision readers call InizializzaRam_1_00.
        /// </summary>
        const string REV_109 = "1.09";
        const string REV_20 = "2.00";
        const string REV_209 = "2.09";

        const int CMD_AREA_INSERIMENTI_ADDRESS = 8198;

        const int CMD_AREA_RESETAREA_ADDRESS = 8200;

        const int CMD_ZONA_INCESC_ADDRESS = 8201;

        const int CMD_USCITA_ATTDIS_ADDRESS = 8199;

        const byte CMD_AREA_INSERIMENTI = 1;
        const Byte CMD_COMANDO_AREA_INSERIMENTOTOTALE = 1;
        const Byte CMD_COMANDO_AREA_INSERIMENTOPARZIALE = 2;
        const Byte CMD_COMANDO_AREA_INSERIMENTOISTANTANEO = 3;
        const Byte CMD_COMANDO_AREA_DISINSERIEMNTO = 4;
        const Byte CMD_COMANDO_AREA_RESET = 5;

        const byte CMD_AREA_RESETAREA = 2;

        const byte CMD_ZONA_INCESC = 3;
        const Byte CMD_COMANDO_ZONA_INCLUSIONE = 0;
        const Byte CMD_COMANDO_ZONA_ESCLUSIONE = 1;

        const byte CMD_USCITA_ATTDIS = 4;
        const byte CMD_COMANDO_USCITA_DISATTIVAZIONE = 0;
        const byte CMD_COMANDO_USCITA_ATTIVAZIONE = 1;

        const int CMD_READ_ESITO_COM_PC = 8196;

        const int MAX_PIN_LENGHT = 6;


        /// <summary>
        /// Both native routines fill or send Punt and return a status byte. Every caller here
        /// treats 0 as success and hands other values to MessaggioErrore, which has texts for 1
        /// (error), 2 (timeout) and 3 (nack).
        /// </summary>
        [DllImport("panel_com_ability.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		static extern byte read_d(byte[] Punt, int len, int AddrStart, int Num, byte Device, byte num_dev, byte seriale, byte modem, byte PackLen, byte NTent, uint LimiteByte);
		[DllImport("panel_com_ability.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        static extern byte write_d(byte[] Punt, int len, int AddrStart, int Num, byte Device, byte num_dev, byte seriale, byte modem, byte PackLen, byte NTent, uint LimiteByte);

        [DllImport("messaggi_ability.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        static extern bool message_is_void(byte[] bufmsg, int length, int nMess);

        /// <summary>
        /// Set once by the constructor from the Locale entry of CommSettings; read_d_d, write_d_d
        /// and IsEnableTeleassistenza read its TipoComm.
        /// </summary>
        private globaldef.globaldatatype.SerialTCPSettings _DatiSeriale;
        private general.Tag_RAM_Globale _ram;
        private globaldef.globaldatatype _datiglob;
		private Map mappaRam;
		/// <summary>
		/// Port number from ImpostaSeriale; 255 means no usable port, and most methods that read
		/// the panel return false on that value before calling it.
		/// </summary>
		byte PortaSeriale;
		private globaldef.globaldatatype.DatiAnagrafici _cliente;
		/// <summary>
		/// Chooses the parameter set in read_d_d and write_d_d; only 0, 1 and 2 lead to a native
		/// call.
		/// </summary>
		private byte _ShowPopup;
        string[] vettapp = new string[4];
        byte[] ipaddress = new byte[4];
        byte[] User = new byte[general.LENG_USER_NAME_PASSWORD_COLLEMATICA];
        byte[] Pass = new byte[general.LENG_USER_NAME_PASSWORD_COLLEMATICA];

        /// <summary>
        /// These four helpers build a new Char_set on each call and delegate to it, so no encoder
        /// state is kept between calls.
        /// </summary>
        public string MyGetString(byte[] buffer)
        {
            string s_ret = "";
            Char_set se = new Char_set();
            s_ret = se.MyGetString(buffer);
            return s_ret;
        }
        public string MyGetString(byte[] buffer, int index, int count)
        {
            string s_ret = "";
            Char_set se = new Char_set();
            s_ret = se.MyGetString(buffer, index, count);
            return s_ret;

        }
        public byte[] MyGetBytes(string desc)

        {
            Char_set se = new Char_set();
            return se.MyGetBytes(desc);
        }

        public byte[] MyGetBytes(string desc, byte MAX_CARATTERI)

        {
            Char_set se = new Char_set();
            return se.MyGetBytes(desc, MAX_CARATTERI);
        }

        int fd = 0;
        int porta = 0;

        /// <summary>
        /// The assignment order matters: _datiglob is set before ImpostaSeriale because that
        /// method's error popup looks up its text in _datiglob.StringheGlobali, so an empty port
        /// setting shows a message box during construction. The Map is built from the caller's
        /// Firmware and Modello, and the link is opened last, only when bApriConnessione is true.
        /// </summary>
        public Comm(general.Tag_RAM_Globale ram, globaldef.globaldatatype DatiGlobali, ref globaldef.globaldatatype.DatiAnagrafici cliente, byte ShowPopup, Boolean bApriConnessione)
		{
            _ram = ram;
            _datiglob = DatiGlobali;
            _DatiSeriale = DatiGlobali.CommSettings[(int)globaldef.CommSettings_Index.Locale];
            PortaSeriale = ImpostaSeriale(_DatiSeriale.SerialeLocale.NumPorta);   
            _cliente = cliente;
			_ShowPopup = ShowPopup;


			mappaRam = new Map(cliente.Firmware,_cliente.Modello);

            if (bApriConnessione)
                ApriConnessione();
		}
		// Living_Timers opens the link with the defaults of the other callers: message popups mode 0, link opened.
		public Comm(general.Tag_RAM_Globale ram, globaldef.globaldatatype DatiGlobali, ref globaldef.globaldatatype.DatiAnagrafici cliente)
			: this(ram, DatiGlobali, ref cliente, 0, true)
		{
		}
		public void ApriConnessione()
		{

            
		}

		public void ChiudiConnessione()
		{
            
		}

		/// <summary>
		/// Converts a port name to its number. An empty string or one shorter than three characters
		/// shows a message and returns 255. A suffix that is not numeric, or a value above 255 such
		/// as "COM300", makes Convert.ToByte throw.
		/// </summary>
		public byte ImpostaSeriale(string seriale)
		{
			// Lavoro con stringa com  es:COM100 lewngth>3
			if (seriale == "" || seriale.Length < 3)
			{
				System.Windows.Forms.MessageBox.Show(myLib.StringheFunct.CercaStringa(241, _datiglob.StringheGlobali, 0, true));//seleziona un centrale
				return 255;
			}
			else
			{
				// Example: "COM12" gives 12. Under Mono the settings list device paths: /dev/ttyS0 is COM1.
				System.Text.RegularExpressions.Match dispositivo = System.Text.RegularExpressions.Regex.Match(seriale, @"^/dev/\D*(\d+)$");
				// The rewritten name always starts with "COM", so the Substring below works on
				// device paths as well.
				if (dispositivo.Success) seriale = "COM" + (int.Parse(dispositivo.Groups[1].Value) + 1);
				// Only the first three characters are skipped and their content is not checked, so
				// "XYZ7" also yields 7.
				string NumeroPorta = seriale.Substring(3);
				// A bare "COM" leaves an empty suffix and falls back to port 1.
				if (NumeroPorta != "")
					return(Convert.ToByte(NumeroPorta));
				else 
					return 1;
			}

		}
		/// <summary>
		/// Maps a status code from read_d_d or write_d_d, or one of the local codes 4 and 5, to a
		/// text string and shows it. Code 0 and any code above 5 leave app empty, so nothing is
		/// shown.
		/// </summary>
		public void MessaggioErrore(byte mess, byte lett_scr)
		{
			string app = "";
			switch (mess)
			{
				case 2:
					app = myLib.StringheFunct.CercaStringa(78, _datiglob.StringheGlobali, 0, true);//timeout comunicazione
					break;
				case 1:
					app = myLib.StringheFunct.CercaStringa(9327, _datiglob.StringheGlobali, 0, true);//errore comunicazione
					break;
				case 3:
					app = myLib.StringheFunct.CercaStringa(104, _datiglob.StringheGlobali, 0, true);//nack
					break;
				case 4:
					app = myLib.StringheFunct.CercaStringa(206, _datiglob.StringheGlobali, 0, true);//firmware non coincidente con modello centrale
					break;
				case 5:
					app = myLib.StringheFunct.CercaStringa(9342, _datiglob.StringheGlobali, 102, true);//pin non uguale
					break;
			}
			if (app != "")
				System.Windows.Forms.MessageBox.Show(app);
		}

		/// <summary>
		/// Sends a two-byte zero buffer to mappaRam.kResetBus. No write is attempted when the port
		/// is 255, and the returned status is kept only in risp.
		/// </summary>
		public void ResetBus()
		{
			byte risp =255;
			byte[] bytdat = new byte[2];
			if (PortaSeriale != 255)
				risp = write_d_d(bytdat, 2, mappaRam.kResetBus, 2,0,0,PortaSeriale, 0);
            
        }

		/// <summary>
		/// Converts each byte directly to the char with the same code, without Char_set; for
		/// example 0x31 0x2E 0x30 0x39 gives "1.09". length must not exceed data.Length, or the
		/// loop throws IndexOutOfRangeException.
		/// </summary>
		public void byteToStr(byte[] data, int length, ref string stringa)
		{
			char[]  acData = new char[length];

			stringa = "";
			for( int i = 0; i < length ; i++)
			{
                acData[i] = Convert.ToChar(data[i]);
				stringa = stringa + acData[i].ToString();
			}
		}
		/// <summary>
		/// Chooses the native read parameters from the link type and _ShowPopup. Over a remote link
		/// the modem port, retry count and modem flag 1 are used; a direct link always uses 3
		/// retries. The last argument is 100 or len + 1 depending on the mode. An unmatched
		/// _ShowPopup skips the call and returns 0, which callers read as success; a comm type
		/// other than Diretta when not connected skips the call and returns 1.
		/// </summary>
		private byte read_d_d(byte[] Punt, int len, int AddrStart , int Num, byte Device , byte num_dev, byte seriale, byte modem)
		{
			byte bret = 0;
            if (IsConnected())
            { // Connessione Remoto
                switch (_ShowPopup)
                {
                    case 0:
                        bret = read_d(Punt, len, AddrStart, Num, Device, num_dev,
                           ImpostaSeriale(_ram.Modem.SerialPort), 1, _ram.Modem.PktLen, _ram.Modem.Tentativi, 100);
                        break;
                    case 1:

                        bret = read_d(Punt, len, AddrStart, Num, Device, num_dev,
                        ImpostaSeriale(_ram.Modem.SerialPort), 1, _ram.Modem.PktLen, _ram.Modem.Tentativi, 100);

                        break;
                    case 2:

                        bret = read_d(Punt, len, AddrStart, Num, Device, num_dev,
                                    ImpostaSeriale(_ram.Modem.SerialPort), 1, _ram.Modem.PktLen, _ram.Modem.Tentativi, (uint)(len + 1));
                        break;
                }
            }
            else
            {
                switch (_DatiSeriale.TipoComm)
               {
                    case ((int)general.TipoCommunicazione.Diretta):
                        switch (_ShowPopup)
                        {
                            case 0:
                                bret = read_d(Punt, len, AddrStart, Num, Device, num_dev,
                                   seriale, modem, _ram.Modem.PktLen, 3, (uint)(len + 1));
                                break;
                            case 1:

                                bret = read_d(Punt, len, AddrStart, Num, Device, num_dev,
                               seriale, modem, _ram.Modem.PktLen, 3, 100);

                                break;
                            case 2:

                                bret = read_d(Punt, len, AddrStart, Num, Device, num_dev,
                                            seriale, modem, _ram.Modem.PktLen, 3, (uint)(len + 1));
                                break;
                        }
                        break;
                    default:
                        bret = 1;
                        break;
               }
            }
			return bret;

		}



		/// <summary>
		/// Write counterpart of read_d_d. It uses the same branch selection, the same parameter
		/// sets and the same fallbacks: 0 for an unmatched _ShowPopup, and 1 for a link type other
		/// than Diretta while not connected.
		/// </summary>
		private byte write_d_d(byte[] Punt, int len, int AddrStart, int Num, byte Device, byte num_dev, byte seriale, byte modem)
		{
			byte bret = 0;
            // The flag is raised before the link checks, so it is set even when the write is
            // skipped or fails; no method here clears it.
            _ram.WriteOnPanel = true;
            if (IsConnected())
            { // Connessione Remoto
                switch (_ShowPopup)
                {
                    case 0:
                        bret = write_d(Punt, len, AddrStart, Num, Device, num_dev,
                        ImpostaSeriale(_ram.Modem.SerialPort), 1, _ram.Modem.PktLen, _ram.Modem.Tentativi, 100);
                        break;
                    case 1:

                        bret = write_d(Punt, len, AddrStart, Num, Device, num_dev,
                        ImpostaSeriale(_ram.Modem.SerialPort), 1, _ram.Modem.PktLen, _ram.Modem.Tentativi, 100);

                        break;
                    case 2:

                        bret = write_d(Punt, len, AddrStart, Num, Device, num_dev,
                                    ImpostaSeriale(_ram.Modem.SerialPort), 1, _ram.Modem.PktLen, _ram.Modem.Tentativi, (uint)(len + 1));
                        break;
                }
            }
            else
            {
                switch (_DatiSeriale.TipoComm)
               {
                    case ((int)general.TipoCommunicazione.Diretta):
                        switch (_ShowPopup)
                        {
                            case 0:
                                bret = write_d(Punt, len, AddrStart, Num, Device, num_dev,
                                   seriale, modem, _ram.Modem.PktLen, 3, (uint)(len + 1));
                                break;
                            case 1:

                                bret = write_d(Punt, len, AddrStart, Num, Device, num_dev,
                               seriale, modem, _ram.Modem.PktLen, 3, 100);

                                break;
                            case 2:

                                bret = write_d(Punt, len, AddrStart, Num, Device, num_dev,
                                            seriale, modem, _ram.Modem.PktLen, 3, (uint)(len + 1));
                                break;
                        }
                        break;
                    default:
                        bret = 1;
                        break;
               }
            }	
			return bret;

		}
		/// <summary>
		/// Succeeds only when the read returns 0, bit 6 of recev[1] is clear and bit 3 is set.
		/// Going by the 0x04/bit 2 pairing noted in IsEnableTeleassistenza, recev[1] = 0x08 passes,
		/// 0x48 fails on bit 6 and 0x00 fails on bit 3; recev[0] is never examined.
		/// </summary>
		public bool VerificaStatoCentraleModem()
		{
			byte[] recev = new byte[2];//2
			if (PortaSeriale == 255)
				return false;
			byte r = read_d_d(recev, 2, mappaRam.stato_centrale, 2, 0, 0, PortaSeriale, 0);
			if (r == 0)
			{
				if (myLib.general.IsBitSet(recev[1], 6))
				{//mod. installatore
					System.Windows.Forms.MessageBox.Show(myLib.StringheFunct.CercaStringa(9396, _datiglob.StringheGlobali, 0, true));
					return false;
				}
				if (!myLib.general.IsBitSet(recev[1], 3))
				{//mod. op.finali
					System.Windows.Forms.MessageBox.Show(myLib.StringheFunct.CercaStringa(9398, _datiglob.StringheGlobali, 0, true));
					return false;

				}


				return true;

			}
			else
			{
				MessaggioErrore(r, 0);
				return false;
			}

		}
		/// <summary>
		/// Applies the same two-bit test to the same status word as VerificaStatoCentraleModem. The
		/// four-argument LeggiRevisioneFirmware calls it as its final step.
		/// </summary>
		public bool VerificaStatoCentrale()
		{
			byte[] recev = new byte[2];
            if (PortaSeriale == 255)
				return false;
            byte r = read_d_d(recev, 2, mappaRam.stato_centrale, 2, 0, 0, PortaSeriale, 0);
            if (r == 0)
            {
                if (myLib.general.IsBitSet(recev[1], 6))
                {//mod. installatore
                    System.Windows.Forms.MessageBox.Show(myLib.StringheFunct.CercaStringa(9396, _datiglob.StringheGlobali, 0, true));
                    return false;
                }
                if (!myLib.general.IsBitSet(recev[1], 3))
                {//mod. op.finali
                    System.Windows.Forms.MessageBox.Show(myLib.StringheFunct.CercaStringa(9398, _datiglob.StringheGlobali, 0, true));
                    return false;

                }



                return true;

            }
            else
            {
                MessaggioErrore(r, 0);
                return false;
            }

		}

		/// <summary>
		/// The result is inverted relative to the name: it returns true only when bit 7 of recev[1]
		/// is clear, so 0x80 shows the message and returns false.
		/// </summary>
		public bool VerificaPresenzaVox()
		{
			byte[] recev = new byte[2];
            if (PortaSeriale == 255)
				return false;
            byte r = read_d_d(recev, 2, mappaRam.stato_centrale, 2, 0, 0, PortaSeriale, 0);
            if (r == 0)
            {
                if (myLib.general.IsBitSet(recev[1], 7))
                {//vox presente
                    System.Windows.Forms.MessageBox.Show(myLib.StringheFunct.CercaStringa(9397, _datiglob.StringheGlobali, 0, true));
                    return false;
                }



                return true;

            }
            else
            {
                MessaggioErrore(r, 0);
                return false;
            }
		}
		/// <summary>
		/// Checks only bit 6 of recev[1]; unlike VerificaStatoCentrale it does not require bit 3,
		/// so 0x00 passes here.
		/// </summary>
		public bool VerificaStatoCentraleLogger()
		{
			byte[] recev = new byte[2];
            if (PortaSeriale == 255)
				return false;
            byte r = read_d_d(recev, 2, mappaRam.stato_centrale, 2, 0, 0, PortaSeriale, 0);
            if (r == 0)
            {
                if (myLib.general.IsBitSet(recev[1], 6))
                {//mod. installatore inserito
                    System.Windows.Forms.MessageBox.Show(myLib.StringheFunct.CercaStringa(9396, _datiglob.StringheGlobali, 0, true));
                    return false;
                }
                return true;

            }
            else
            {
                MessaggioErrore(r, 0);
                return false;
            }
		}

		/// <summary>
		/// Runs the revision check before the status check; when the revision fails, the status
		/// word is never read.
		/// </summary>
		public bool EffettuaControlliConnessioneMoodem(string releaseattuale, ref globaldef.globaldatatype.DatiAnagrafici cliente, ref Infragistics.Win.UltraWinTabControl.UltraTabControl ActiveTab)
		{
			if (!VerificaRevisione(releaseattuale, ref cliente, ref ActiveTab))
				return false;
			if (!VerificaStatoCentraleModem())
				return false;
			return true;
		}



		/// <summary>
		/// Validation sequence: return true at once when IsConnected(), then the logger status
		/// check, the revision block, the version and model checks, and finally the installer pin
		/// read from EEPROM. Each failing step shows its own message and stops the sequence.
		/// </summary>
		public bool LeggiRevisioneFirmware(string releaseattuale, ref globaldef.globaldatatype.DatiAnagrafici cliente,
				string pinInstallatore,bool logger, ref Infragistics.Win.UltraWinTabControl.UltraTabControl ActiveTab)
		{
		
			byte[] recev = new byte[mappaRam.MAX_STRUCT_REVISION];
			byte[] pinInst = new byte[6];
			
			string s = "";
			string si = "";
			byte FirmVersionByte = 255;
			byte r;
			if (IsConnected())
				return true;
			// This runs before the port test, and VerificaStatoCentraleLogger returns false by
			// itself on port 255, so the test that follows only repeats it.
			if (!VerificaStatoCentraleLogger())
				return false;
			if (PortaSeriale == 255)
				return false;
			r = read_d_d(recev, mappaRam.MAX_STRUCT_REVISION, mappaRam.k_revision, mappaRam.MAX_STRUCT_REVISION, 0, 0, PortaSeriale, 0);
			if (r == 0)
			{
				byteToStr(recev, mappaRam.MAX_STRUCT_REVISION, ref s);
                // A revision string with 'S' at index 11 is rejected unless
                // general.ISGUARDALSOFTWARE is set.
                if (s.Substring(11, 1) == "S")
                { 
                    if (!general.ISGUARDALSOFTWARE)
					{
						System.Windows.Forms.MessageBox.Show(myLib.StringheFunct.CercaStringa(140, _datiglob.StringheGlobali, 0, true)+ " " + s);//fw non coincidente con il modello!!!

						return false;
					}
				}
				System.Globalization.NumberFormatInfo nfi  = new System.Globalization.NumberFormatInfo();

				nfi.NumberDecimalSeparator = ".";

				// The first four characters are parsed with '.' as separator whatever the current
				// culture, so "1.05" gives 1.05 on any locale.
				double relfirm = double.Parse(s.Substring(0, 4), nfi);
				// A one-character release is widened so the three-character comparison below
				// works: "2" becomes "2." and then "2.00", whose first three characters are "2.0".
				if (releaseattuale.Length == 1)
				{
					releaseattuale = releaseattuale + ".";
					releaseattuale = releaseattuale.PadRight(4, '0');
				}
				if (s.Substring(0, 3) != releaseattuale.Substring(0, 3))
				{
					System.Windows.Forms.MessageBox.Show(myLib.StringheFunct.CercaStringa(140, _datiglob.StringheGlobali, 0, true)+ " " + s);//fw non coincidente con il modello!!!
					return false;
				}
				// For firmware 1.00 to 1.09 inclusive the address map is switched to the 1.00
				// layout before the pin address is computed below; this call uses the stored
				// _cliente model rather than the ref parameter.
				if (relfirm >= double.Parse(REV_10, nfi) && relfirm <= double.Parse(REV_109, nfi))
				{
					mappaRam.InizializzaRam_1_00(_cliente.Modello);
				}
				// Convert.ToString uses the current culture, so a comma separator is turned into
				// '.'. Trailing zeros are lost and padded back: 2.00 becomes "2" and then "2.00",
				// 1.1 becomes "1.10", and 1.05 stays as is.
				_ram.firmware = Convert.ToString(relfirm).Replace(',', '.');
				if (_ram.firmware.Length == 1)
				{
					_ram.firmware = _ram.firmware + ".";
					_ram.firmware = _ram.firmware.PadRight(4, '0');
				}
				if (_ram.firmware.Length == 3)
				{
					_ram.firmware = _ram.firmware.PadRight(4, '0');
				}

                // Characters 5 to 9 select the model index 0 to 5. An unlisted code leaves 255,
                // which fails the model comparison unless cliente.Modello is 255.
                if (s.Substring(5, 5) == "0510B")
                    FirmVersionByte = 0;
                if (s.Substring(5, 5) == "0510V")
                    FirmVersionByte = 1;
                if (s.Substring(5, 5) == "1030B")
                    FirmVersionByte = 2;
                if (s.Substring(5, 5) == "1030V")
                    FirmVersionByte = 3;
                if (s.Substring(5, 5) == "0510M")
                    FirmVersionByte = 4;
                if (s.Substring(5, 5) == "1030M")
                    FirmVersionByte = 5;

                byte mod;
				// The tab caption is written before the model comparison, so it shows the read
				// firmware even when the check fails.
				if (cliente.Nome == "")
				{
					ActiveTab.SelectedTab.Text = _datiglob.TipiCentrale[cliente.TipoCentrale].nome
													+ " " + _datiglob.TipiCentrale[cliente.TipoCentrale].modello[cliente.Modello]
													+ " " + _ram.firmware;
				}
				else
				{
					ActiveTab.SelectedTab.Text = _datiglob.TipiCentrale[cliente.TipoCentrale].nome
													+ " " + _datiglob.TipiCentrale[cliente.TipoCentrale].modello[cliente.Modello]
													+ " " + _ram.firmware
													+ " - " + cliente.Nome;
				}
				if (cliente.Modello != FirmVersionByte)
				{
					MessaggioErrore(4, 0);//centrale errata
					return false;
				}
				else
				{
					if (PortaSeriale == 255)
						return false;
					if (!IsConnected())
					{
						// The pin is the six-byte EEPROM record that lies MAX_NUM_CODICI six-byte
						// records after eep_pin_codici.
						r = read_d_d(pinInst, 6, mappaRam.eep_pin_codici + 6 * general.MAX_NUM_CODICI, 6, general.EEPROM, 0, PortaSeriale, 0);
						if( r == 0 )
						{
							// Each byte other than 255 is appended in decimal and 255 bytes are
							// skipped: {1,2,3,4,255,255} gives "1234", which must equal
							// pinInstallatore exactly. A byte of 12 would append "12".
							for (mod=0; mod<6; mod++)
								if( pinInst[mod]!= 255)
                                    si += pinInst[mod].ToString();
							if (pinInstallatore != si)
							{
								MessaggioErrore(5, 0);//pin non uguale
								return false;
							}
							return true;
						}
						else
						{
							MessaggioErrore(r, 0);
							return false;
						}
					}
					else
						return true;
				}
			}
			else
			{
				MessaggioErrore(r, 0);
				return false;
			}
		}

		/// <summary>
		/// Uses the same revision decoding as LeggiRevisioneFirmware but has no connected shortcut
		/// and no pin read. releaseattuale is not padded here, so it needs at least three
		/// characters for Substring.
		/// </summary>
		public bool VerificaRevisione(string releaseattuale, ref globaldef.globaldatatype.DatiAnagrafici cliente, ref Infragistics.Win.UltraWinTabControl.UltraTabControl ActiveTab)
		{
			byte[] recev = new byte[mappaRam.MAX_STRUCT_REVISION];
			
			string s = "";
			// Starts at 0, so an unlisted model code is treated as model index 0.
			byte FirmVersionByte = 0;

            byte r = read_d_d(recev, mappaRam.MAX_STRUCT_REVISION, mappaRam.k_revision, mappaRam.MAX_STRUCT_REVISION, 0, 0, PortaSeriale,0);
			if( r == 0 )
			{
					byteToStr( recev, mappaRam.MAX_STRUCT_REVISION, ref s );
                    if (s.Substring(11, 1) == "S")
                    {
                        if (!general.ISGUARDALSOFTWARE )
						{
							System.Windows.Forms.MessageBox.Show(myLib.StringheFunct.CercaStringa(140, _datiglob.StringheGlobali, 0, true)+ " " + s);//fw non coincidente con il modello!!!

							return false;
						}
					}
					System.Globalization.NumberFormatInfo nfi  = new System.Globalization.NumberFormatInfo();
           
					nfi.NumberDecimalSeparator = ".";
              
                    double relfirm = double.Parse(s.Substring(0, 4), nfi);

					if (s.Substring(0, 3) != releaseattuale.Substring(0, 3))
					{
						System.Windows.Forms.MessageBox.Show(myLib.StringheFunct.CercaStringa(140, _datiglob.StringheGlobali, 0, true) + " " + s);//fw non coincidente con il modello!!!
						return false;
					}
					if (relfirm >= double.Parse(REV_10, nfi) && relfirm <= double.Parse(REV_109, nfi))
					{
						mappaRam.InizializzaRam_1_00(cliente.Modello);
					}

					_ram.firmware = Convert.ToString(relfirm).Replace(',', '.');
					if (_ram.firmware.Length == 1)
					{
						_ram.firmware = _ram.firmware + ".";
						_ram.firmware = _ram.firmware.PadRight(4, '0');
					}
					if (_ram.firmware.Length == 3)
					{
						_ram.firmware = _ram.firmware.PadRight(4, '0');
					}

					if (cliente.Nome == "")
					{
						ActiveTab.SelectedTab.Text = _datiglob.TipiCentrale[cliente.TipoCentrale].nome
														+ " " + _datiglob.TipiCentrale[cliente.TipoCentrale].modello[cliente.Modello]
														+ " " + _ram.firmware;
					}
					else
					{
						ActiveTab.SelectedTab.Text = _datiglob.TipiCentrale[cliente.TipoCentrale].nome
														+ " " + _datiglob.TipiCentrale[cliente.TipoCentrale].modello[cliente.Modello]
														+ " " + _ram.firmware
														+ " - " + cliente.Nome;
					}

                    if (s.Substring(5, 5) == "0510B")
                        FirmVersionByte = 0;
                    if (s.Substring(5, 5) == "0510V")
                        FirmVersionByte = 1;
                    if (s.Substring(5, 5) == "1030B")
                        FirmVersionByte = 2;
                    if (s.Substring(5, 5) == "1030V")
                        FirmVersionByte = 3;
                    if (s.Substring(5, 5) == "0510M")
                        FirmVersionByte = 4;
                    if (s.Substring(5, 5) == "1030M")
                        FirmVersionByte = 5;

                    if (cliente.Modello != FirmVersionByte)
					{
						MessaggioErrore(4, 0);//centrale errata
						return false;
					}
					else
						return true;
			}
			else
			{
				MessaggioErrore(r, 0);
				return false;
			}
		}

		/// <summary>
		/// Same sequence as the overload that takes a logger flag, but it skips the logger status
		/// check before reading. After the pin matches it calls VerificaStatoCentrale, and it also
		/// runs that check on the already-connected branch.
		/// </summary>
		public bool LeggiRevisioneFirmware(string releaseattuale, ref globaldef.globaldatatype.DatiAnagrafici cliente,
				string pinInstallatore, ref Infragistics.Win.UltraWinTabControl.UltraTabControl ActiveTab)
		{
		
			byte[] recev = new byte[mappaRam.MAX_STRUCT_REVISION];
			byte[] pinInst = new byte[6];
			
			string s = "";
			string si = "";
			byte FirmVersionByte=255;
			byte r;
			if (IsConnected())
				return true;
			if (PortaSeriale == 255)
				return false;
			r = read_d_d(recev, mappaRam.MAX_STRUCT_REVISION, mappaRam.k_revision, mappaRam.MAX_STRUCT_REVISION, 0, 0, PortaSeriale,0);
			if( r == 0 )
			{
					byteToStr( recev, mappaRam.MAX_STRUCT_REVISION, ref s );
                    if (s.Substring(11, 1) == "S")
                    {
                        if (!general.ISGUARDALSOFTWARE)
						{
							System.Windows.Forms.MessageBox.Show(myLib.StringheFunct.CercaStringa(140, _datiglob.StringheGlobali, 0, true) + " " + s);//fw non coincidente con il modello!!!

							return false;
						}
					}
					System.Globalization.NumberFormatInfo nfi  = new System.Globalization.NumberFormatInfo();
           
					nfi.NumberDecimalSeparator = ".";

                    double relfirm = double.Parse(s.Substring(0, 4), nfi);
					if (releaseattuale.Length == 1)
					{
						releaseattuale = releaseattuale + ".";
						// Here the padding stops at three characters: "2" becomes "2.0", exactly
						// the length the comparison below needs.
						releaseattuale = releaseattuale.PadRight(3, '0');
					}
					if (s.Substring(0, 3) != releaseattuale.Substring(0, 3))
					{
						System.Windows.Forms.MessageBox.Show(myLib.StringheFunct.CercaStringa(140, _datiglob.StringheGlobali, 0, true) + " " + s);//fw non coincidente con il modello!!!
						return false;
					}
					if (relfirm >= double.Parse(REV_10,nfi) && relfirm <= double.Parse(REV_109, nfi))
					{
						mappaRam.InizializzaRam_1_00(_cliente.Modello);
					}
					_ram.firmware = Convert.ToString(relfirm).Replace(',', '.');
					if (_ram.firmware.Length == 1)
					{
						_ram.firmware = _ram.firmware + ".";
						_ram.firmware = _ram.firmware.PadRight(4, '0');
					}
					if (_ram.firmware.Length == 3)
					{
						_ram.firmware = _ram.firmware.PadRight(4, '0');
					}

                    byte mod;
					if (cliente.Nome == "")
					{
						ActiveTab.SelectedTab.Text = _datiglob.TipiCentrale[cliente.TipoCentrale].nome
														+ " " + _datiglob.TipiCentrale[cliente.TipoCentrale].modello[cliente.Modello]
														+ " " + _ram.firmware;
					}
					else
					{
						ActiveTab.SelectedTab.Text = _datiglob.TipiCentrale[cliente.TipoCentrale].nome
														+ " " + _datiglob.TipiCentrale[cliente.TipoCentrale].modello[cliente.Modello]
														+ " " + _ram.firmware
														+ " - " + cliente.Nome;
					}
					
					if (s.Substring(5, 5) == "0510B")
						FirmVersionByte = 0;
					if (s.Substring(5, 5) == "0510V")
						FirmVersionByte = 1;
					if (s.Substring(5, 5) == "1030B")
						FirmVersionByte = 2;
					if (s.Substring(5, 5) == "1030V")
						FirmVersionByte = 3;
					if (s.Substring(5, 5) == "0510M")
						FirmVersionByte = 4;
					if (s.Substring(5, 5) == "1030M")
						FirmVersionByte = 5;
					if (cliente.Modello != FirmVersionByte)
					{
						MessaggioErrore(4, 0);//centrale errata
						return false;
					}
					else
					{
						if (PortaSeriale == 255)
							return false;
						if (!IsConnected())
						{
							r = read_d_d(pinInst, 6, mappaRam.eep_pin_codici + 6 * general.MAX_NUM_CODICI, 6, general.EEPROM, 0, PortaSeriale,0);
							if( r == 0 )
							{
								for (mod=0; mod<6; mod++)
									if( pinInst[mod]!= 255)
                                        si += pinInst[mod].ToString();
								if (pinInstallatore != si)
								{
									MessaggioErrore(5, 0);//pin non uguale
									return false;
								}
								if (!VerificaStatoCentrale())
									return false;
								return true;
							}
							else
							{
								MessaggioErrore(r, 0);
								return false;
							}
						}
						else
						{
							if (!VerificaStatoCentrale())
								return false;
							return true;
						}
					}
			}
			else
			{
				MessaggioErrore(r, 0);
				return false;
			}
		}

		/// <summary>
		/// Variant without a tab control. It retries the revision read and never updates a caption,
		/// but it still shows message boxes on failure like the other overloads.
		/// </summary>
		public bool LeggiRevisioneFirmwareNoMsg(string releaseattuale, ref globaldef.globaldatatype.DatiAnagrafici cliente,
				string pinInstallatore)
		{
		
			byte[] recev = new byte[mappaRam.MAX_STRUCT_REVISION];
			byte[] pinInst = new byte[6];
			
			string s = "";
			string si = "";
			byte FirmVersionByte=255;
			byte r,u;
            byte i = 0;
			if (IsConnected())
				return true;
			if (PortaSeriale == 255)
				return false;
			r = read_d_d(recev, mappaRam.MAX_STRUCT_REVISION, mappaRam.k_revision, mappaRam.MAX_STRUCT_REVISION, 0, 0, PortaSeriale,0);
            // After the first attempt up to three retries follow, each after a 200 ms pause. That
            // makes at most four reads and 600 ms of sleeping before the last status is used.
            while (r != 0 & i < 3)
            {
                System.Threading.Thread.Sleep(200);
                if (PortaSeriale == 255)
					return false;
				r = read_d_d(recev, mappaRam.MAX_STRUCT_REVISION, mappaRam.k_revision, mappaRam.MAX_STRUCT_REVISION, 0, 0, PortaSeriale,0);
				i++;
			}
			if( r == 0 )
			{
					byteToStr( recev, mappaRam.MAX_STRUCT_REVISION, ref s );
                    if (s.Substring(11, 1) == "S")
                    {
                        if (!general.ISGUARDALSOFTWARE)
						{
							System.Windows.Forms.MessageBox.Show(myLib.StringheFunct.CercaStringa(140, _datiglob.StringheGlobali, 0, true) + " " + s);//fw non coincidente con il modello!!!

							return false;
						}
					}
					System.Globalization.NumberFormatInfo nfi  = new System.Globalization.NumberFormatInfo();
           
					nfi.NumberDecimalSeparator = ".";

                    double relfirm = double.Parse(s.Substring(0, 4), nfi);
					if (s.Substring(0, 3) != releaseattuale.Substring(0, 3))
					{
						System.Windows.Forms.MessageBox.Show(myLib.StringheFunct.CercaStringa(140, _datiglob.StringheGlobali, 0, true)+ " " + s);//fw non coincidente con il modello!!!
						return false;
					}
					if (relfirm >= double.Parse(REV_10, nfi) && relfirm <= double.Parse(REV_109, nfi))
					{
						mappaRam.InizializzaRam_1_00(_cliente.Modello);
					}
					// This variant never assigns _ram.firmware from relfirm; it only pads the
					// value already stored, so relfirm serves just the 1.00 to 1.09 range test.
					if (_ram.firmware.Length == 1)
					{
						_ram.firmware = _ram.firmware + ".";
						_ram.firmware = _ram.firmware.PadRight(4, '0');
					}
					if (_ram.firmware.Length == 3)
					{
						_ram.firmware = _ram.firmware.PadRight(4, '0');
					}
					
					if (s.Substring(5, 5) == "0510B")
						FirmVersionByte=0;
					if (s.Substring(5, 5) == "0510V")
						FirmVersionByte = 1;
					if (s.Substring(5, 5) == "1030B")
						FirmVersionByte = 2;
					if (s.Substring(5, 5) == "1030V")
						FirmVersionByte = 3;
					if (s.Substring(5, 5) == "0510M")
						FirmVersionByte = 4;
					if (s.Substring(5, 5) == "1030M")
						FirmVersionByte = 5;

                    if (cliente.Modello != FirmVersionByte)
					{
						MessaggioErrore(4, 0);//centrale errata
						return false;
					}
					else
					{
						if (PortaSeriale == 255)
							return false;
						// Reaching here means IsConnected() was false at entry, so the pin is read
						// unconditionally.
						r = read_d_d(pinInst, 6, mappaRam.eep_pin_codici + 6*general.MAX_NUM_CODICI , 6, general.EEPROM, 0,PortaSeriale, 0);
						if( r == 0 )
						{
							for (u=0; u<6; u++)
								if( pinInst[u]!= 255)
                                    si += pinInst[u].ToString();
							if (pinInstallatore != si)
							{
								MessaggioErrore(5, 0);//pin non uguale
								return false;
							}
							return true;
						}
						else
						{
							MessaggioErrore(r, 0);
							return false;
						}
					}
			}
			else
			{
				MessaggioErrore(r, 0);
				return false;
			}
		}

        
        public bool IsEnableTeleassistenza()
        {
            // BIT 0x04 di user_options contiente IsEnableTeleassistenza
            bool IsEnable = false;
            // A direct link counts as enabled and performs no read. For other link types, read_d_d
            // returns 1 while not connected, so a non-direct type without a connection yields
            // false.
            if (_DatiSeriale.TipoComm != (int)general.TipoCommunicazione.Diretta)
            {
                byte r = 0;
                byte[] bytdat = new byte[1];//1

                r = read_d_d(bytdat, 1, mappaRam.user_options, 1, 0, 0, PortaSeriale, 0);
                if (r == 0)
                {
                    IsEnable = myLib.general.IsBitSet(bytdat[0], 2);
                }
                else
                    IsEnable = false;
            }
            else
                IsEnable = true;

            return IsEnable;
        }
    }
}
