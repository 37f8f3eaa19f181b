/*
 * Edits the modem settings held in _ram.Modem and dials a panel through them. On load, registry
 * values overwrite the defaults in _ram.Modem. Localized captions are then set, the buttons follow
 * the current link state, and the struct is copied into the controls. Connecting writes the form
 * back to the struct and the registry, programs the modem and starts dialing. timer1 then polls
 * once per tick until the link comes up or ATTESA_CONNESSIONE ticks pass. Every handler builds its
 * own Comm from the shared _ram, _DatiGlobali and _cliente fields, so this form keeps no Comm
 * object between calls.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.Threading;
using System.IO.Ports;


using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

using myLib;
using globaldef;

namespace Centrale2
{
	/// <summary>
	/// Description for frmConnessioneModem.
	/// </summary>
	public class frmConnessioneModem : System.Windows.Forms.Form
	{
		/// <summary>
		/// Bit positions inside the 32-bit _ram.Modem.Opzioni word. Checkboxes uceD1_1 to uceD1_8
		/// map in order to bits 0, 1, 2, 4, 5, 10, 11 and 12. Bits 3, 6, 7, 8 and 9 have no
		/// checkbox here.
		/// </summary>
		private const byte bit_decadica =   0; //D1 - *  - Selezione Decadica
		private const byte bit_agc = 	    1; //D1 -  9 - AGC Attivato
		private const byte bit_maggioranza =2; //D1 -  8 - Seriale a maggioranza
		private const byte bit_free_1 =     3; //D1 -  7 - tono centrale instABILITO
		private const byte bit_check_tone = 4; //D1  - 6 - Verifica la presenza del tono di centrale
		private const byte bit_opt_call_all_v = 5; //D1 -  5- 1° Squillo chiama Vocale
		private const byte bit_opt_call_all_d = 6; //D-1 -  4 - 1° Squillo chiama Digitale
		private const byte bit_opt_no_dtmf_code = 7; // D1 - 3 - No Codice DTMF verso IVR
		private const byte bit_opt_risponditore = 8; //D1 -  2- Risponditore escluso
		private const byte bit_opt_salto_r = 9;  //D-1 -  1 - Volume buzzer
		private const byte bit_opt_buzzer_on = 10; //D1 -  0 - Buzzer On
		private const byte bit_opt_buzzer_vol = 11; //D4-  11 - Buzzer Vol
		private const byte bit_corr_demod =   12; //D3 -  12 - Abilita Correzione demodulazione
		/// <summary>
		/// Bits 13 and 14 together encode the speed chosen in cmbVelocita. StructToForm and
		/// FormToStruct both go through the same table, so a value read back from the struct
		/// selects the same item it was saved from.
		/// </summary>
		private const byte bit_baud_600 =      13; // 1200 baud=0
		private const byte bit_baud_300 =      14; //monitor=1

		/// <summary>
		/// Upper bound for TicConn and the Maximum of pbTentativo. Designer code sets no Interval
		/// on timer1, so it keeps the default of 100 ms and 800 ticks give about 80 seconds of
		/// dialing.
		/// </summary>
		private const short  ATTESA_CONNESSIONE = 800;

		/// <summary>
		/// Shared settings block. The form reads and writes its Modem and Centrale members, and it
		/// is passed by ref to every Comm call that reads or programs the modem.
		/// </summary>
		private general.Tag_RAM_Globale _ram;
		private globaldef.globaldatatype _DatiGlobali;
		/// <summary>
		/// Passed by ref to each Comm instance and to the connection checks. TipoCentrale picks the
		/// registry subkey and Firmware is handed to the checks.
		/// </summary>
		private globaldef.globaldatatype.DatiAnagrafici _cliente;

		/// <summary>
		/// Not used by the form itself, only handed by ref to EffettuaControlliConnessioneMoodem
		/// after a successful login.
		/// </summary>
		private UltraTabControl _ActiveTab;
		// Dichiarazione
		private System.Windows.Forms.TextBox txtNumero;
		private System.Windows.Forms.Label lblNumero;
		private System.Windows.Forms.Label lblCodice;
		private System.Windows.Forms.TextBox txtCodice;
		private System.Windows.Forms.Button btnConnetti;
		private System.Windows.Forms.Button btnDisconnetti;
		private System.Windows.Forms.Label lblSeriale;
		private System.Windows.Forms.ComboBox cmbSerialPort;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.TabControl tabModem;
		private System.Windows.Forms.TabPage tabConnetti;
		private System.Windows.Forms.TabPage tabOpzioni;
		private System.Windows.Forms.Label lblStato;

		/// <summary>
		/// Number of ticks that have passed without a link since the last dial. It is reset to 0 on
		/// connect, cancel and timeout, so each dial starts a fresh count.
		/// </summary>
		private short TicConn = 0;

		private System.Windows.Forms.Button btnLeggi;
		private System.Windows.Forms.Button btnScrivi;
		private System.Windows.Forms.PictureBox pbDisconnesso;
		private System.Windows.Forms.PictureBox pbConnesso;
		private System.Windows.Forms.PictureBox pbModem;
		private System.Windows.Forms.Label lblTentativo;
		private System.Windows.Forms.ProgressBar pbTentativo;
		private System.Windows.Forms.Button btnAnnulla;
		private Infragistics.Win.Misc.UltraGroupBox GrpOpzioni1;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceRichiamata;
		private System.Windows.Forms.NumericUpDown nudTentativi;
		private System.Windows.Forms.Label lblTentativi;
		private System.Windows.Forms.Label lblValSensSquillo;
		private System.Windows.Forms.TrackBar tbSensSquillo;
		private System.Windows.Forms.Label lblSensSquillo;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbVelocita;
		private System.Windows.Forms.Label lblVelocita;
		private System.Windows.Forms.Label lblValPktLen;
		private System.Windows.Forms.Label lblPackLen;
		private System.Windows.Forms.TrackBar tbPackLen;
		private System.Windows.Forms.TextBox txtSquilli;
		private System.Windows.Forms.Label lblSquilli;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceD1_8;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceD1_7;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceD1_6;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceD1_4;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceD1_3;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceD1_2;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceD1_1;
		private System.Windows.Forms.Button btnDefault;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceD1_5;

		private System.ComponentModel.IContainer components = null;
		// Fine Dichiarazione
		
		#region Funzioni principali
		public frmConnessioneModem(ref general.Tag_RAM_Globale ram, globaldef.globaldatatype  DatiGlobali, globaldef.globaldatatype.DatiAnagrafici cliente, ref UltraTabControl ActiveTab) 
		{
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();

		// Only stores the references. Nothing touches the controls or the modem until the Load
		// event.
		_ram = ram;
		_DatiGlobali = DatiGlobali;
		_cliente = cliente;
		_ActiveTab = ActiveTab;
		}

		/// <summary>
		/// Order matters here. Registry values must reach _ram before StructToForm copies them into
		/// the controls. ImpostaLingua fills the port list before StructToForm selects a port in
		/// it. Inizializza runs after ImpostaLingua so its state caption replaces the fixed
		/// disconnected text set there.
		/// </summary>
		private void frmConnessioneModem_Load(object sender, System.EventArgs e)
		{
		Comm _COMMFunct = new Comm(_ram,_DatiGlobali,ref _cliente,0,false);

		LeggiDaRegistry();				// Carica i valori su registry

		ImpostaLingua();				// Inizializza i testi delle label
		Inizializza();					// Inizializza i variabili ed i componenti
		StructToForm();					// Carica i valori delle struttura in Form
		// Stores the revision in _ram.Modem.Revision. The group caption shows it only on the next
		// StructToForm or port change, because StructToForm has already run.
		_COMMFunct.LeggiRevisioneModem(ref _ram, ImpostaSeriale(cmbSerialPort.Text));
		}
		#endregion

		#region Funzioni 
		/// <summary>
		/// Any failed read or conversion, such as a stored ring count of 300 overflowing
		/// Convert.ToByte, stops at that field. Fields read earlier keep their new values, and
		/// later fields keep what _ram already held.
		/// </summary>
		private void LeggiDaRegistry()
		{
			try
			{
				MyRegistry reg = new MyRegistry();
				// The key is per panel type: the value of TipoCentrale is appended to the fixed
				// path, so each panel type keeps its own modem settings.
				reg.SubKey = "SOFTWARE\\ObsaTro\\INIM_" + Convert.ToString(_cliente.TipoCentrale);

				_ram.Modem.SerialPort = reg.Read("Modem_SerialPort",  _ram.Modem.SerialPort);
				_ram.Modem.NTel = reg.Read("Modem_NTel", _ram.Modem.NTel);
				// Each Read passes the current struct value as its second argument. Values are
				// stored as text by SalvaSuRegistry and converted back here.
				_ram.Modem.Opzioni = Convert.ToUInt32(reg.Read("Modem_Opzioni", _ram.Modem.Opzioni));
				_ram.Modem.n_squilli = Convert.ToByte(reg.Read("Modem_n_squilli", _ram.Modem.n_squilli));
				_ram.Modem.PktLen = Convert.ToByte(reg.Read("Modem_PktLen", _ram.Modem.PktLen));
				_ram.Modem.SensSquillo = Convert.ToByte(reg.Read("Modem_SensSquillo", _ram.Modem.SensSquillo));
				_ram.Modem.Tentativi = Convert.ToByte(reg.Read("Modem_Tentativi",_ram.Modem.Tentativi));
				reg = null;
			}
			catch(Exception)
			{return;}

		}
		/// <summary>
		/// Writes to the same subkey LeggiDaRegistry reads. It has no try block, so a registry
		/// failure propagates to the caller: btnScrivi_Click catches it and btnConnetti_Click does
		/// not.
		/// </summary>
		private void SalvaSuRegistry()
		{
			MyRegistry reg = new MyRegistry();
			reg.SubKey = "SOFTWARE\\ObsaTro\\INIM_" + Convert.ToString(_cliente.TipoCentrale);

			reg.Write("Modem_SerialPort", _ram.Modem.SerialPort);
			reg.Write("Modem_NTel", _ram.Modem.NTel);
			reg.Write("Modem_Opzioni", _ram.Modem.Opzioni.ToString());
			reg.Write("Modem_n_squilli", _ram.Modem.n_squilli.ToString());
			reg.Write("Modem_PktLen", _ram.Modem.PktLen.ToString());
			reg.Write("Modem_SensSquillo", _ram.Modem.SensSquillo.ToString());
			reg.Write("Modem_Tentativi", _ram.Modem.Tentativi.ToString());
			reg = null;

		}
	
		/// <summary>
		/// Only mode "VELOCITA" is handled, and any other mode leaves the combo untouched. The
		/// items are rebuilt on every call, and sel must be 0 to 3.
		/// </summary>
		private void CaricaCombo(string mode, ref UltraComboEditor cmb, int sel)
		{
			switch (mode)
			{
				case "VELOCITA":
					cmb.Items.Clear();
					// Each item's data value equals its index. FormToStruct reads that value with
					// Convert.ToByte(cmbVelocita.Value) to choose the speed bits.
					cmb.Items.Add(0, "1200");
					cmb.Items.Add(1, "600");
					cmb.Items.Add(2, "300");
					cmb.Items.Add(3, "Protocollo V21");
					cmb.SelectedIndex = sel;
					break;
			}
		}
		/// <summary>
		/// Asks the modem layer for the live link state, so reopening the form while a call is up
		/// shows the connected picture and enables only Disconnetti.
		/// </summary>
		private void Inizializza()
		{
			Comm _COMMFunct = new Comm(_ram,_DatiGlobali,ref _cliente,0,false);

			// Imposta i componenti in base allo stato di connessione
			if (_COMMFunct.IsConnected())
			{
				btnConnetti.Enabled = false;
				btnDisconnetti.Enabled = true;
				lblStato.Text = StringheFunct.CercaStringa(9359, _DatiGlobali.StringheGlobali,100, true);
				pbConnesso.Visible = true;
				pbDisconnesso.Visible = false;

			}
			else
			{
				btnConnetti.Enabled = true;
				btnDisconnetti.Enabled = false;
				lblStato.Text = StringheFunct.CercaStringa(9359, _DatiGlobali.StringheGlobali,101, true);
				pbConnesso.Visible = false;
				pbDisconnesso.Visible = true;
			}
			// No dial is in progress when the form opens, so there is nothing to cancel and the
			// progress widgets stay hidden.
			btnAnnulla.Enabled = false;

			pbTentativo.Minimum = 0;
			// One progress step per timer tick, so the bar is full exactly when timer1_Tick
			// reaches its timeout branch.
			pbTentativo.Maximum = ATTESA_CONNESSIONE;
			pbTentativo.Value = 0;
			lblTentativo.Visible = false;
			pbTentativo.Visible = false;

			CaricaCombo("VELOCITA", ref cmbVelocita, 0);
		}


		/// <summary>
		/// Turns a port name into its number by dropping the first three characters. "COM3" gives 3
		/// and "COM10" gives 10, while a blank name or plain "COM" falls back to 1.
		/// </summary>
		public byte ImpostaSeriale(string seriale)
		{
			if (seriale.Trim() != "")
			{
				// A non-blank name shorter than three characters makes Substring throw. A tail
				// that is not a number from 0 to 255 makes Convert.ToByte throw.
				string ss  = seriale.Substring(3); // COM...

				if (ss != "")
					return Convert.ToByte(ss);
			}
			return 1;
		}
		#endregion
		#region  Funzioni e variabili per settare le stringhe gli enum per la lingua
		/// <summary>
		/// Besides the captions, this fills the serial port list. That list must exist before
		/// StructToForm and ImpostaSeriale can pick a port.
		/// </summary>
		public void ImpostaLingua()
		{

			// Imposta le porte seriali disponibili
			string[] savedNames = System.IO.Ports.SerialPort.GetPortNames();
			// Under Mono the ports are device paths (/dev/ttyS0): they are listed as COMn, the only form ImpostaSeriale reads.
			foreach (string s in savedNames)
				cmbSerialPort.Items.Add(s.StartsWith("COM") ? s : "COM" + (cmbSerialPort.Items.Count + 1));
			// Selecting an item fires cmbSerialPort_SelectedIndexChanged, which stores the port in
			// _ram.Modem.SerialPort and queries the modem revision during Load.
			if  (cmbSerialPort.Items.Count > 0) 
			{
				if (_ram.Modem.SerialPort != "")
				cmbSerialPort.SelectedValue  = _ram.Modem.SerialPort;
				else
				cmbSerialPort.SelectedIndex  = 0;
			}

			// Each caption comes from the global string table through a group number and an index
			// within that group.
			tabConnetti.Text = StringheFunct.CercaStringa(9343, _DatiGlobali.StringheGlobali, 117, true);
			tabOpzioni.Text = StringheFunct.CercaStringa(9343, _DatiGlobali.StringheGlobali, 102, true);
			lblSeriale.Text = StringheFunct.CercaStringa(9348, _DatiGlobali.StringheGlobali, 0, true);
			lblNumero.Text = StringheFunct.CercaStringa(9343, _DatiGlobali.StringheGlobali, 100, true);
			lblCodice.Text = StringheFunct.CercaStringa(9343, _DatiGlobali.StringheGlobali, 101, true);
			lblTentativo.Text = StringheFunct.CercaStringa(9350,_DatiGlobali.StringheGlobali,0, true);
			GrpOpzioni1.Text = StringheFunct.CercaStringa(9343, _DatiGlobali.StringheGlobali, 102, true);//opzioni
			uceD1_1.Text = StringheFunct.CercaStringa(9343, _DatiGlobali.StringheGlobali, 103, true);//selezione decadica
			uceD1_2.Text = StringheFunct.CercaStringa(9343, _DatiGlobali.StringheGlobali, 104, true);//agc
			uceD1_3.Text = StringheFunct.CercaStringa(9343, _DatiGlobali.StringheGlobali, 105, true);//seriale a maggioranza?
			uceD1_4.Text = StringheFunct.CercaStringa(9343, _DatiGlobali.StringheGlobali, 106, true);//controllo toni
			uceD1_5.Text = StringheFunct.CercaStringa(9414, _DatiGlobali.StringheGlobali, 0, true);
			uceD1_6.Text = StringheFunct.CercaStringa(9343, _DatiGlobali.StringheGlobali, 108, true);//buzzer on
			uceD1_7.Text = StringheFunct.CercaStringa(9343, _DatiGlobali.StringheGlobali, 109, true);//buzzer volume
			uceD1_8.Text = StringheFunct.CercaStringa(9343, _DatiGlobali.StringheGlobali, 110, true);//correzione demodulazione
			lblSquilli.Text =  StringheFunct.CercaStringa(9343, _DatiGlobali.StringheGlobali, 113, true);//squilli x risposta
			lblTentativi.Text =  StringheFunct.CercaStringa(9415, _DatiGlobali.StringheGlobali, 0, true);
			uceRichiamata.Text = StringheFunct.CercaStringa(9343, _DatiGlobali.StringheGlobali, 114, true);//richiamata di sicurezza
			lblPackLen.Text = StringheFunct.CercaStringa(9349, _DatiGlobali.StringheGlobali, 0, true);//lunghezza frame
			lblSensSquillo.Text = StringheFunct.CercaStringa(9343, _DatiGlobali.StringheGlobali, 119, true);//sensibilita squillo
			btnLeggi.Text = StringheFunct.CercaStringa(9343, _DatiGlobali.StringheGlobali, 115, true);//leggi
			btnScrivi.Text = StringheFunct.CercaStringa(9343, _DatiGlobali.StringheGlobali, 116, true);//imposta
			btnConnetti.Text = StringheFunct.CercaStringa(9343, _DatiGlobali.StringheGlobali, 117, true);//connetti
			btnDisconnetti.Text = StringheFunct.CercaStringa(9343, _DatiGlobali.StringheGlobali, 118, true);//disconnetti
			lblStato.Text = StringheFunct.CercaStringa(9359, _DatiGlobali.StringheGlobali, 101, true);//disconnesso
			btnAnnulla.Text = StringheFunct.CercaStringa(9112, _DatiGlobali.StringheGlobali, 0, true);
			lblVelocita.Text = StringheFunct.CercaStringa(9405,_DatiGlobali.StringheGlobali,0, true);
			btnDefault.Text = StringheFunct.CercaStringa(9417,_DatiGlobali.StringheGlobali,0, true);
		}
		#endregion

		#region Funzioni varie
		/// <summary>
		/// Copies _ram into the controls. PktLen must lie in 1 to 64, SensSquillo in 1 to 100 and
		/// Tentativi in 1 to 10, the ranges set on the TrackBars and NumericUpDown. A value outside
		/// them throws when assigned.
		/// </summary>
		public void StructToForm()
		{
			// Port Serial
			if  (cmbSerialPort.Items.Count > 0) 
			{
				// On this drop-down list, setting Text selects the item with that name if one
				// exists. A stored port that is no longer present leaves the current selection in
				// place.
				if (_ram.Modem.SerialPort != "")
					cmbSerialPort.Text  = _ram.Modem.SerialPort;
				else
					cmbSerialPort.SelectedIndex  = 0;
			}

			// Phone Number
			txtNumero.Text = _ram.Modem.NTel;

			// Installer Code
			txtCodice.Text = _ram.Centrale.CodiceInstallatore;

			// Opzioni generali
			uceD1_1.Checked = general.IsBitSet32(_ram.Modem.Opzioni, bit_decadica);
			uceD1_2.Checked = general.IsBitSet32(_ram.Modem.Opzioni, bit_agc);
			uceD1_3.Checked = general.IsBitSet32(_ram.Modem.Opzioni, bit_maggioranza);
			uceD1_4.Checked = general.IsBitSet32(_ram.Modem.Opzioni, bit_check_tone);
			uceD1_5.Checked = general.IsBitSet32(_ram.Modem.Opzioni, bit_opt_call_all_v);
			uceD1_6.Checked = general.IsBitSet32(_ram.Modem.Opzioni, bit_opt_buzzer_on);
			uceD1_7.Checked = general.IsBitSet32(_ram.Modem.Opzioni, bit_opt_buzzer_vol);
			uceD1_8.Checked = general.IsBitSet32(_ram.Modem.Opzioni, bit_corr_demod);
			//Velocità
			bool b_baud_600 = general.IsBitSet32(_ram.Modem.Opzioni, bit_baud_600);
			bool b_baud_300 = general.IsBitSet32(_ram.Modem.Opzioni, bit_baud_300);
			// Neither speed bit gives index 0 ("1200"). Bit 14 alone gives index 1 ("600") and bit
			// 13 alone gives index 2 ("300"). Both bits give index 3 ("Protocollo V21").
			if(!b_baud_600 && !b_baud_300)// 1200
				CaricaCombo("VELOCITA", ref cmbVelocita,0);
			else if(!b_baud_600 && b_baud_300)// 300
				CaricaCombo("VELOCITA", ref cmbVelocita,1);
			else if(b_baud_600 && !b_baud_300)// 600
CaricaCombo("VELOCITA", ref cmbVelocita,2);
			else if(b_baud_600 && b_baud_300)// 0
				CaricaCombo("VELOCITA", ref cmbVelocita,3);


			// Opzioni utente
			txtSquilli.Text = Convert.ToString(_ram.Modem.n_squilli);
			// The label next to each TrackBar is updated here as well, because the Scroll handlers
			// run only when the user moves the bar.
			tbPackLen.Value = _ram.Modem.PktLen;
			lblValPktLen.Text = _ram.Modem.PktLen.ToString();
			tbSensSquillo.Value = _ram.Modem.SensSquillo;
			lblValSensSquillo.Text = _ram.Modem.SensSquillo.ToString();

			// An empty revision leaves the plain caption set by ImpostaLingua.
			if (_ram.Modem.Revision != "")
				GrpOpzioni1.Text = StringheFunct.CercaStringa(9343, _DatiGlobali.StringheGlobali, 102, true) + " (rev." + _ram.Modem.Revision + ")";
			// A Tentativi value of 0, for instance one read from the registry, is below the
			// control's Minimum of 1 and throws.
			nudTentativi.Value = (decimal)_ram.Modem.Tentativi;
		}

		/// <summary>
		/// Rebuilds Opzioni from 0, so only the bits that have a checkbox or belong to the speed
		/// survive. Bits 5 to 9 stay set only for bit_opt_call_all_v; the others are always written
		/// as 0. This also runs on tab change and on closing.
		/// </summary>
		public void FormToStruct()
		{
			// Port Serial
			_ram.Modem.SerialPort = cmbSerialPort.Text;

			// Phone Number
			_ram.Modem.NTel = txtNumero.Text;

			// Installer Code
			_ram.Centrale.CodiceInstallatore = txtCodice.Text;

			//reset bit opzioni
			_ram.Modem.Opzioni = 0;
			// Opzioni generali
			_ram.Modem.Opzioni = general.SetBit32(_ram.Modem.Opzioni,bit_decadica,uceD1_1.Checked);
			_ram.Modem.Opzioni = general.SetBit32(_ram.Modem.Opzioni,bit_agc,uceD1_2.Checked);
			_ram.Modem.Opzioni = general.SetBit32(_ram.Modem.Opzioni,bit_maggioranza,uceD1_3.Checked);
			_ram.Modem.Opzioni = general.SetBit32(_ram.Modem.Opzioni,bit_check_tone,uceD1_4.Checked);
			_ram.Modem.Opzioni = general.SetBit32(_ram.Modem.Opzioni,bit_opt_call_all_v,uceD1_5.Checked);
			_ram.Modem.Opzioni = general.SetBit32(_ram.Modem.Opzioni,bit_opt_buzzer_on,uceD1_6.Checked);
			_ram.Modem.Opzioni = general.SetBit32(_ram.Modem.Opzioni,bit_opt_buzzer_vol,uceD1_7.Checked);
			_ram.Modem.Opzioni = general.SetBit32(_ram.Modem.Opzioni,bit_corr_demod,uceD1_8.Checked);

			// Inverse of the table in StructToForm. For example, index 2 sets only bit 13 and
			// index 1 only bit 14. A null Value converts to 0 and clears both bits, which means
			// 1200.
			switch (Convert.ToByte(cmbVelocita.Value))
			{
				case 0://1200
					_ram.Modem.Opzioni = general.SetBit32(_ram.Modem.Opzioni,bit_baud_600,false);
					_ram.Modem.Opzioni = general.SetBit32(_ram.Modem.Opzioni,bit_baud_300,false);
					break;
				case 1://600
					_ram.Modem.Opzioni = general.SetBit32(_ram.Modem.Opzioni,bit_baud_600,false);
					_ram.Modem.Opzioni = general.SetBit32(_ram.Modem.Opzioni,bit_baud_300,true);
					break;
	case 2://300
					_ram.Modem.Opzioni = general.SetBit32(_ram.Modem.Opzioni,bit_baud_600,true);
					_ram.Modem.Opzioni = general.SetBit32(_ram.Modem.Opzioni,bit_baud_300,false);
					break;
				case 3://v21
					_ram.Modem.Opzioni = general.SetBit32(_ram.Modem.Opzioni,bit_baud_600,true);
					_ram.Modem.Opzioni = general.SetBit32(_ram.Modem.Opzioni,bit_baud_300,true);
					break;

			}
			// Opzioni utente
			// Text that is not a number from 0 to 255 keeps the rings already held.
			byte squilli;
			if (byte.TryParse(txtSquilli.Text, out squilli)) _ram.Modem.n_squilli = squilli;
			// The TrackBar ranges of 1 to 64 and 1 to 100 always fit in a byte.
			_ram.Modem.PktLen = Convert.ToByte(tbPackLen.Value);
 _ram.Modem.SensSquillo = Convert.ToByte(tbSensSquillo.Value);
			_ram.Modem.Tentativi = Convert.ToByte(nudTentativi.Value);

		}

		#endregion
		#region Eventi Form
		/// <summary>
		/// KeyPreview is set on the form, so Escape closes it even while a child control has focus.
		/// Closing still runs FormToStruct through FormClosing.
		/// </summary>
		private void frmConnessioneModem_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Escape)
				this.Close();
		}

		#endregion
		#region Gestione Pulsanti

		/// <summary>
		/// The button is created hidden. When used, it reads the modem's settings into _ram and
		/// redisplays them. Any failure only restores the cursor and shows no message.
		/// </summary>
		private void btnLeggi_Click(object sender, System.EventArgs e)
		{
			Comm _COMMFunct = new Comm(_ram,_DatiGlobali,ref _cliente,0,false);

			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			try
			{
				// ImpostaSeriale turns the combo text into the port number, as in every other call
				// to the modem here.
				_COMMFunct.LeggiModem(ref _ram, ImpostaSeriale(cmbSerialPort.Text));
				StructToForm();
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
			catch (Exception)
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}

		}

		/// <summary>
		/// Order is struct, then modem, then registry, so the registry is updated only if
		/// ScriviModem returns without throwing. The button is created hidden.
		/// </summary>
		private void btnScrivi_Click(object sender, System.EventArgs e)
		{
			Comm _COMMFunct = new Comm(_ram,_DatiGlobali,ref _cliente,0,false);

			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			try
			{
				// The modem is programmed from _ram, not from the controls, so edits must be
				// copied in first.
				FormToStruct();
				_COMMFunct.ScriviModem(ref _ram, ImpostaSeriale(cmbSerialPort.Text));
				SalvaSuRegistry();

				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
			catch (Exception)
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
		}

		/// <summary>
		/// Dialing needs a phone number, and a blank or whitespace-only field only shows a message.
		/// </summary>
		private void btnConnetti_Click(object sender, System.EventArgs e)
		{
			bool bTemp = false;

			// The settings are saved to the registry before the modem is programmed, so they
			// persist even if programming fails.
			if (txtNumero.Text.Trim() != "")
			{
				Comm _COMMFunct = new Comm(_ram,_DatiGlobali,ref _cliente,0,false);
				FormToStruct();
				SalvaSuRegistry();

				// Programming must succeed before dialing starts. Both this failure and a failed
				// dial show the same connection-failed string.
				bTemp = _COMMFunct.ScriviModem(ref _ram,ImpostaSeriale(cmbSerialPort.Text));
				if (bTemp)
				{
					// ConnettiModem only starts the call. timer1_Tick then polls IsConnected until
					// the link is up.
					bTemp = _COMMFunct.ConnettiModem();

					if (bTemp)
					{
						lblTentativo.Visible = true;
						pbTentativo.Visible = true;
						pbTentativo.Value = 0;
						TicConn = 0;
						btnAnnulla.Enabled = true;
						// TicConn and the progress bar are zeroed first, so the 800-tick timeout
						// counts from this dial.
						timer1.Start();
					}
					else
						MessageBox.Show(StringheFunct.CercaStringa(9359, _DatiGlobali.StringheGlobali, 102, true));
				}
				else
					MessageBox.Show(StringheFunct.CercaStringa(9359, _DatiGlobali.StringheGlobali, 102, true));
			}
			else
				MessageBox.Show(StringheFunct.CercaStringa(9416, _DatiGlobali.StringheGlobali, 0, true));
		}

		/// <summary>
		/// Keeps _ram in step with the controls whenever the form closes, including the Escape key
		/// and the close after a successful login.
		/// </summary>
		private void frmConnessioneModem_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			FormToStruct();
		}

		/// <summary>
		/// Fires on every selection change, including the ones made in code during Load and
		/// StructToForm. Each one talks to the modem on the newly chosen port.
		/// </summary>
		private void cmbSerialPort_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Comm _COMMFunct = new Comm(_ram,_DatiGlobali,ref _cliente,0,false);
			_ram.Modem.SerialPort = cmbSerialPort.Text;

			_COMMFunct.LeggiRevisioneModem(ref _ram, ImpostaSeriale(cmbSerialPort.Text));
			// Unlike StructToForm, this appends the suffix even when the revision comes back
			// empty, giving a caption ending in " (rev.)".
			GrpOpzioni1.Text = StringheFunct.CercaStringa(9343, _DatiGlobali.StringheGlobali, 102, true) + " (rev." + _ram.Modem.Revision + ")";
			GrpOpzioni1.Refresh();
		}	

		/// <summary>
		/// Hanging up also stops the dial timer, so this button works both on a live call and
		/// during dialing.
		/// </summary>
		private void btnDisconnetti_Click(object sender, System.EventArgs e)
		{
			Comm _COMMFunct = new Comm(_ram,_DatiGlobali,ref _cliente,0,false);
			_COMMFunct.DisconnettiModem();

			lblStato.Text = StringheFunct.CercaStringa(9359, _DatiGlobali.StringheGlobali, 101, true);
			btnConnetti.Enabled = true;
			btnDisconnetti.Enabled = false;
			pbConnesso.Visible = false;
			pbDisconnesso.Visible = true;

			timer1.Stop();
		}

		/// <summary>
		/// Each tick either finishes the login once IsConnected reports a link, or counts one more
		/// waiting tick until ATTESA_CONNESSIONE is reached.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			Comm  _COMMFunct = new Comm(_ram,_DatiGlobali,ref _cliente,0,false);
			byte bRitorno = 0;

			// Ticks 0 to 799 poll the link. When TicConn reaches 800, the next tick takes the
			// timeout branch.
			if (TicConn < ATTESA_CONNESSIONE)
			{
				// rileva lo stato di connessione
				if (_COMMFunct.IsConnected())
				{
					btnAnnulla.Enabled = false;
					lblTentativo.Visible = false;
					pbTentativo.Visible = false;
					TicConn = 0;
					// The timer is stopped before the code is sent and the checks run. Otherwise a
					// message box or slow call here would let further ticks re-enter this handler.
					timer1.Stop();
					
					// Invia il codice installatore
					bRitorno = _COMMFunct.InviaCodiceInstallatore();
					// InviaCodiceInstallatore reports success with 0, and any other value is a
					// refused code.
					if (bRitorno != 0)
					{
						MessageBox.Show(StringheFunct.CercaStringa(9359, _DatiGlobali.StringheGlobali, 103, true));
						// The panel refused the code: the line is dropped. The form still shows the
						// state it had while dialling, disconnected.
						_COMMFunct.DisconnettiModem();
					}
					else
					{
						// Imposta il form in stato connesso
						pbConnesso.Visible = true;
						pbDisconnesso.Visible = false;
						lblStato.Text = StringheFunct.CercaStringa(9359, _DatiGlobali.StringheGlobali, 100, true);//connesso

						// Effettua i normali controlli di connessione
						if (_COMMFunct.EffettuaControlliConnessioneMoodem(_cliente.Firmware, ref _cliente,ref _ActiveTab))
						{
							// When uceRichiamata is checked, StaccaModem is called before closing.
							// That checkbox is never stored in _ram.
							if (uceRichiamata.Checked)
								_COMMFunct.StaccaModem();
							_ram.WriteOnPanel = false;
							this.Close();
						}
						else
						{
							// Disconnette

							_COMMFunct.DisconnettiModem();

							lblStato.Text = StringheFunct.CercaStringa(9359, _DatiGlobali.StringheGlobali, 101, true); //disconnesso
							btnConnetti.Enabled = true;
							btnDisconnetti.Enabled = false;
							pbConnesso.Visible = false;
							pbDisconnesso.Visible = true;

							timer1.Stop();
						}

					}

				}
				else
				{
					// Dialing is still in progress, so Annulla stays enabled to allow cancelling.
					btnAnnulla.Enabled = true;
					// Stato non connesso

					// barra di stato
					TicConn++;
					// Stays within the bar's Maximum, because Value and TicConn were both zeroed
					// at dial time and rise together to at most 800.
					pbTentativo.Value += 1;
					pbTentativo.Refresh();
					// stato del modem
					lblStato.Text = StringheFunct.CercaStringa(9359, _DatiGlobali.StringheGlobali, 101, true); //disconnesso

					pbConnesso.Visible = false;
					pbDisconnesso.Visible = true;
				}
			}
			else 
			{
				// Timeout. The line is dropped and the same connection-failed message as a failed
				// dial is shown.
				btnAnnulla.Enabled = false;
				TicConn = 0;
				timer1.Stop();
				lblTentativo.Visible = false;
				pbTentativo.Visible = false;

				// Disconnette
				_COMMFunct.DisconnettiModem();

				MessageBox.Show(StringheFunct.CercaStringa(9359, _DatiGlobali.StringheGlobali, 102, true));
			}
		}

		private void tbPackLen_Scroll(object sender, System.EventArgs e)
		{
			lblValPktLen.Text = tbPackLen.Value.ToString();
		}

		private void tabModem_Selecting(object sender, System.Windows.Forms.TabControlCancelEventArgs e)
		{
			FormToStruct();
		}

		/// <summary>
		/// Cancels a dial in progress. It resets the counter and hides the progress widgets but
		/// leaves lblStato and the Connetti button as they were during dialing.
		/// </summary>
		private void btnAnnulla_Click(object sender, System.EventArgs e)
		{
			Comm  _COMMFunct = new Comm(_ram,_DatiGlobali,ref _cliente,0,false);

			btnAnnulla.Enabled = false;
			TicConn = 0;
			timer1.Stop();
			lblTentativo.Visible = false;
			pbTentativo.Visible = false;
			// Disconnette
			_COMMFunct.DisconnettiModem();
		}

		private void tbSensSquillo_Scroll(object sender, System.EventArgs e)
		{
			lblValSensSquillo.Text = tbSensSquillo.Value.ToString();
		}

		/// <summary>
		/// Resets only the modem part of _ram and redisplays it. The installer code and the
		/// registry are not touched until the next save.
		/// </summary>
		private void btnDefault_Click(object sender, System.EventArgs e)
		{
			_ram.Modem.NTel = "";
			_ram.Modem.n_squilli = 2;
			// Bits 1, 10 and 12 give 2 + 1024 + 4096 = 5122. Both speed bits are clear, so the
			// combo shows 1200.
			_ram.Modem.Opzioni = (1<<bit_agc)|(1<<bit_opt_buzzer_on)|(1<<bit_corr_demod);

			// Richiamata has no control on this form, so this value is reset but not shown.
			_ram.Modem.Richiamata = 0;
			_ram.Modem.SerialPort = "";
			_ram.Modem.PktLen = 64;
			_ram.Modem.SensSquillo = 50;
			_ram.Modem.Revision = "";
			_ram.Modem.Tentativi = 5;
			StructToForm();
		}
		#endregion
		#region Codice generato da Visual Studio .NET
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns timer1, so disposing it stops and frees the timer with the form.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConnessioneModem));
			this.txtNumero = new System.Windows.Forms.TextBox();
			this.lblNumero = new System.Windows.Forms.Label();
			this.lblCodice = new System.Windows.Forms.Label();
			this.txtCodice = new System.Windows.Forms.TextBox();
			this.btnConnetti = new System.Windows.Forms.Button();
			this.btnDisconnetti = new System.Windows.Forms.Button();
			this.lblSeriale = new System.Windows.Forms.Label();
			this.cmbSerialPort = new System.Windows.Forms.ComboBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.tabModem = new System.Windows.Forms.TabControl();
			this.tabConnetti = new System.Windows.Forms.TabPage();
			this.uceD1_5 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uceRichiamata = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.btnAnnulla = new System.Windows.Forms.Button();
			this.lblTentativo = new System.Windows.Forms.Label();
			this.pbTentativo = new System.Windows.Forms.ProgressBar();
			this.pbModem = new System.Windows.Forms.PictureBox();
			this.lblStato = new System.Windows.Forms.Label();
			this.pbDisconnesso = new System.Windows.Forms.PictureBox();
			this.pbConnesso = new System.Windows.Forms.PictureBox();
			this.tabOpzioni = new System.Windows.Forms.TabPage();
			this.btnDefault = new System.Windows.Forms.Button();
			this.GrpOpzioni1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.nudTentativi = new System.Windows.Forms.NumericUpDown();
			this.lblTentativi = new System.Windows.Forms.Label();
			this.lblValSensSquillo = new System.Windows.Forms.Label();
			this.tbSensSquillo = new System.Windows.Forms.TrackBar();
			this.lblSensSquillo = new System.Windows.Forms.Label();
			this.cmbVelocita = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.lblVelocita = new System.Windows.Forms.Label();
			this.lblValPktLen = new System.Windows.Forms.Label();
			this.lblPackLen = new System.Windows.Forms.Label();
			this.tbPackLen = new System.Windows.Forms.TrackBar();
			this.txtSquilli = new System.Windows.Forms.TextBox();
			this.lblSquilli = new System.Windows.Forms.Label();
			this.uceD1_8 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uceD1_7 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uceD1_6 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uceD1_4 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uceD1_3 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uceD1_2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uceD1_1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.btnLeggi = new System.Windows.Forms.Button();
			this.btnScrivi = new System.Windows.Forms.Button();
			this.tabModem.SuspendLayout();
			this.tabConnetti.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbModem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbDisconnesso)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbConnesso)).BeginInit();
			this.tabOpzioni.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.GrpOpzioni1)).BeginInit();
			this.GrpOpzioni1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudTentativi)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSensSquillo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbVelocita)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbPackLen)).BeginInit();
			this.SuspendLayout();
			// 
			// txtNumero
			// 
			this.txtNumero.Location = new System.Drawing.Point(260, 65);
			this.txtNumero.Name = "txtNumero";
			this.txtNumero.Size = new System.Drawing.Size(117, 20);
			this.txtNumero.TabIndex = 1;
			// 
			// lblNumero
			// 
			this.lblNumero.Location = new System.Drawing.Point(136, 68);
			this.lblNumero.Name = "lblNumero";
			this.lblNumero.Size = new System.Drawing.Size(118, 17);
			this.lblNumero.TabIndex = 1;
			this.lblNumero.Text = "_Numero telefonico";
			// 
			// lblCodice
			// 
			this.lblCodice.Location = new System.Drawing.Point(136, 95);
			this.lblCodice.Name = "lblCodice";
			this.lblCodice.Size = new System.Drawing.Size(118, 16);
			this.lblCodice.TabIndex = 3;
			this.lblCodice.Text = "_Codice installatore";
			// 
			// txtCodice
			// 
			this.txtCodice.Location = new System.Drawing.Point(260, 91);
			this.txtCodice.Name = "txtCodice";
			this.txtCodice.PasswordChar = '*';
			this.txtCodice.Size = new System.Drawing.Size(117, 20);
			this.txtCodice.TabIndex = 2;
			// 
			// btnConnetti
			// 
			this.btnConnetti.Location = new System.Drawing.Point(407, 38);
			this.btnConnetti.Name = "btnConnetti";
			this.btnConnetti.Size = new System.Drawing.Size(86, 28);
			this.btnConnetti.TabIndex = 44;
			this.btnConnetti.Text = "_Connetti";
			this.btnConnetti.UseVisualStyleBackColor = true;
			this.btnConnetti.Click += new System.EventHandler(this.btnConnetti_Click);
			// 
			// btnDisconnetti
			// 
			this.btnDisconnetti.Location = new System.Drawing.Point(407, 68);
			this.btnDisconnetti.Name = "btnDisconnetti";
			this.btnDisconnetti.Size = new System.Drawing.Size(86, 28);
			this.btnDisconnetti.TabIndex = 45;
			this.btnDisconnetti.Text = "_Disconnetti";
			this.btnDisconnetti.UseVisualStyleBackColor = true;
			this.btnDisconnetti.Click += new System.EventHandler(this.btnDisconnetti_Click);
			// 
			// lblSeriale
			// 
			this.lblSeriale.Location = new System.Drawing.Point(136, 40);
			this.lblSeriale.Name = "lblSeriale";
			this.lblSeriale.Size = new System.Drawing.Size(118, 17);
			this.lblSeriale.TabIndex = 46;
			this.lblSeriale.Text = "_Porta Seriale Modem";
			// 
			// cmbSerialPort
			// 
			this.cmbSerialPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSerialPort.FormattingEnabled = true;
			this.cmbSerialPort.Location = new System.Drawing.Point(260, 38);
			this.cmbSerialPort.Name = "cmbSerialPort";
			this.cmbSerialPort.Size = new System.Drawing.Size(117, 21);
			this.cmbSerialPort.TabIndex = 0;
			this.cmbSerialPort.SelectedIndexChanged += new System.EventHandler(this.cmbSerialPort_SelectedIndexChanged);
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// tabModem
			// 
			this.tabModem.Controls.Add(this.tabConnetti);
			this.tabModem.Controls.Add(this.tabOpzioni);
			this.tabModem.Location = new System.Drawing.Point(3, 5);
			this.tabModem.Name = "tabModem";
			this.tabModem.SelectedIndex = 0;
			this.tabModem.Size = new System.Drawing.Size(507, 353);
			this.tabModem.TabIndex = 48;
			this.tabModem.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabModem_Selecting);
			// 
			// tabConnetti
			// 
			this.tabConnetti.BackColor = System.Drawing.SystemColors.Control;
			this.tabConnetti.Controls.Add(this.uceD1_5);
			this.tabConnetti.Controls.Add(this.uceRichiamata);
			this.tabConnetti.Controls.Add(this.btnAnnulla);
			this.tabConnetti.Controls.Add(this.lblTentativo);
			this.tabConnetti.Controls.Add(this.pbTentativo);
			this.tabConnetti.Controls.Add(this.pbModem);
			this.tabConnetti.Controls.Add(this.lblStato);
			this.tabConnetti.Controls.Add(this.pbDisconnesso);
			this.tabConnetti.Controls.Add(this.pbConnesso);
			this.tabConnetti.Controls.Add(this.btnDisconnetti);
			this.tabConnetti.Controls.Add(this.lblSeriale);
			this.tabConnetti.Controls.Add(this.btnConnetti);
			this.tabConnetti.Controls.Add(this.cmbSerialPort);
			this.tabConnetti.Controls.Add(this.txtNumero);
			this.tabConnetti.Controls.Add(this.lblNumero);
			this.tabConnetti.Controls.Add(this.txtCodice);
			this.tabConnetti.Controls.Add(this.lblCodice);
			this.tabConnetti.Location = new System.Drawing.Point(4, 22);
			this.tabConnetti.Name = "tabConnetti";
			this.tabConnetti.Padding = new System.Windows.Forms.Padding(3);
			this.tabConnetti.Size = new System.Drawing.Size(499, 327);
			this.tabConnetti.TabIndex = 0;
			this.tabConnetti.Text = "_Connetti";
			// 
			// uceD1_5
			// 
			this.uceD1_5.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.uceD1_5.Location = new System.Drawing.Point(139, 141);
			this.uceD1_5.Name = "uceD1_5";
			this.uceD1_5.Size = new System.Drawing.Size(238, 20);
			this.uceD1_5.TabIndex = 55;
			this.uceD1_5.Tag = "4";
			this.uceD1_5.Text = "_Chiama tutti";
			// 
			// uceRichiamata
			// 
			this.uceRichiamata.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.uceRichiamata.Location = new System.Drawing.Point(136, 116);
			this.uceRichiamata.Name = "uceRichiamata";
			this.uceRichiamata.Size = new System.Drawing.Size(241, 22);
			this.uceRichiamata.TabIndex = 3;
			this.uceRichiamata.Tag = "9";
			this.uceRichiamata.Text = "_Richiamata di Sicurezza";
			// 
			// btnAnnulla
			// 
			this.btnAnnulla.Enabled = false;
			this.btnAnnulla.Location = new System.Drawing.Point(407, 98);
			this.btnAnnulla.Name = "btnAnnulla";
			this.btnAnnulla.Size = new System.Drawing.Size(86, 28);
			this.btnAnnulla.TabIndex = 54;
			this.btnAnnulla.Text = "_Annulla";
			this.btnAnnulla.UseVisualStyleBackColor = true;
			this.btnAnnulla.Click += new System.EventHandler(this.btnAnnulla_Click);
			// 
			// lblTentativo
			// 
			this.lblTentativo.Location = new System.Drawing.Point(136, 177);
			this.lblTentativo.Name = "lblTentativo";
			this.lblTentativo.Size = new System.Drawing.Size(118, 13);
			this.lblTentativo.TabIndex = 53;
			this.lblTentativo.Text = "_Connessione in corso";
			this.lblTentativo.Visible = false;
			// 
			// pbTentativo
			// 
			this.pbTentativo.Location = new System.Drawing.Point(260, 177);
			this.pbTentativo.Name = "pbTentativo";
			this.pbTentativo.Size = new System.Drawing.Size(213, 13);
			this.pbTentativo.TabIndex = 52;
			this.pbTentativo.Visible = false;
			// 
			// pbModem
			// 
			this.pbModem.Image = new System.Drawing.Bitmap(32, 32); // no .resx: blank placeholder for pbModem.Image
			this.pbModem.Location = new System.Drawing.Point(7, 6);
			this.pbModem.Name = "pbModem";
			this.pbModem.Size = new System.Drawing.Size(123, 229);
			this.pbModem.TabIndex = 51;
			this.pbModem.TabStop = false;
			// 
			// lblStato
			// 
			this.lblStato.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStato.ForeColor = System.Drawing.Color.Black;
			this.lblStato.Location = new System.Drawing.Point(267, 258);
			this.lblStato.Name = "lblStato";
			this.lblStato.Size = new System.Drawing.Size(226, 13);
			this.lblStato.TabIndex = 48;
			this.lblStato.Text = "label2";
			this.lblStato.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// pbDisconnesso
			// 
			this.pbDisconnesso.Image = new System.Drawing.Bitmap(32, 32); // no .resx: blank placeholder for pbDisconnesso.Image
			this.pbDisconnesso.Location = new System.Drawing.Point(447, 204);
			this.pbDisconnesso.Name = "pbDisconnesso";
			this.pbDisconnesso.Size = new System.Drawing.Size(46, 51);
			this.pbDisconnesso.TabIndex = 50;
			this.pbDisconnesso.TabStop = false;
			this.pbDisconnesso.Visible = false;
			// 
			// pbConnesso
			// 
			this.pbConnesso.Image = new System.Drawing.Bitmap(32, 32); // no .resx: blank placeholder for pbConnesso.Image
			this.pbConnesso.Location = new System.Drawing.Point(447, 204);
			this.pbConnesso.Name = "pbConnesso";
			this.pbConnesso.Size = new System.Drawing.Size(46, 51);
			this.pbConnesso.TabIndex = 49;
			this.pbConnesso.TabStop = false;
			this.pbConnesso.Visible = false;
			// 
			// tabOpzioni
			// 
			this.tabOpzioni.BackColor = System.Drawing.SystemColors.Control;
			this.tabOpzioni.Controls.Add(this.btnDefault);
			this.tabOpzioni.Controls.Add(this.GrpOpzioni1);
			this.tabOpzioni.Controls.Add(this.btnLeggi);
			this.tabOpzioni.Controls.Add(this.btnScrivi);
			this.tabOpzioni.Location = new System.Drawing.Point(4, 22);
			this.tabOpzioni.Name = "tabOpzioni";
			this.tabOpzioni.Padding = new System.Windows.Forms.Padding(3);
			this.tabOpzioni.Size = new System.Drawing.Size(499, 327);
			this.tabOpzioni.TabIndex = 1;
			this.tabOpzioni.Text = "_Opzioni";
			// 
			// btnDefault
			// 
			this.btnDefault.Location = new System.Drawing.Point(404, 17);
			this.btnDefault.Name = "btnDefault";
			this.btnDefault.Size = new System.Drawing.Size(89, 28);
			this.btnDefault.TabIndex = 47;
			this.btnDefault.Text = "_Default";
			this.btnDefault.UseVisualStyleBackColor = true;
			this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
			// 
			// GrpOpzioni1
			// 
			this.GrpOpzioni1.BackColor = System.Drawing.SystemColors.Control;
			this.GrpOpzioni1.Controls.Add(this.nudTentativi);
			this.GrpOpzioni1.Controls.Add(this.lblTentativi);
			this.GrpOpzioni1.Controls.Add(this.lblValSensSquillo);
			this.GrpOpzioni1.Controls.Add(this.tbSensSquillo);
			this.GrpOpzioni1.Controls.Add(this.lblSensSquillo);
			this.GrpOpzioni1.Controls.Add(this.cmbVelocita);
			this.GrpOpzioni1.Controls.Add(this.lblVelocita);
			this.GrpOpzioni1.Controls.Add(this.lblValPktLen);
			this.GrpOpzioni1.Controls.Add(this.lblPackLen);
			this.GrpOpzioni1.Controls.Add(this.tbPackLen);
			this.GrpOpzioni1.Controls.Add(this.txtSquilli);
			this.GrpOpzioni1.Controls.Add(this.lblSquilli);
			this.GrpOpzioni1.Controls.Add(this.uceD1_8);
			this.GrpOpzioni1.Controls.Add(this.uceD1_7);
			this.GrpOpzioni1.Controls.Add(this.uceD1_6);
			this.GrpOpzioni1.Controls.Add(this.uceD1_4);
			this.GrpOpzioni1.Controls.Add(this.uceD1_3);
			this.GrpOpzioni1.Controls.Add(this.uceD1_2);
			this.GrpOpzioni1.Controls.Add(this.uceD1_1);
			this.GrpOpzioni1.Location = new System.Drawing.Point(6, 6);
			this.GrpOpzioni1.Name = "GrpOpzioni1";
			this.GrpOpzioni1.Size = new System.Drawing.Size(392, 315);
			this.GrpOpzioni1.SupportThemes = false;
			this.GrpOpzioni1.TabIndex = 44;
			this.GrpOpzioni1.Text = "_Opzioni";
			// 
			// nudTentativi
			// 
			this.nudTentativi.BackColor = System.Drawing.Color.White;
			this.nudTentativi.Location = new System.Drawing.Point(292, 123);
			this.nudTentativi.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudTentativi.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudTentativi.Name = "nudTentativi";
			this.nudTentativi.Size = new System.Drawing.Size(38, 20);
			this.nudTentativi.TabIndex = 65;
			this.nudTentativi.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// lblTentativi
			// 
			this.lblTentativi.Location = new System.Drawing.Point(168, 123);
			this.lblTentativi.Name = "lblTentativi";
			this.lblTentativi.Size = new System.Drawing.Size(129, 20);
			this.lblTentativi.TabIndex = 64;
			this.lblTentativi.Text = "_Numero di tentativi";
			// 
			// lblValSensSquillo
			// 
			this.lblValSensSquillo.Location = new System.Drawing.Point(338, 266);
			this.lblValSensSquillo.Name = "lblValSensSquillo";
			this.lblValSensSquillo.Size = new System.Drawing.Size(27, 17);
			this.lblValSensSquillo.TabIndex = 63;
			this.lblValSensSquillo.Text = "_Sensibilità squillo";
			// 
			// tbSensSquillo
			// 
			this.tbSensSquillo.Location = new System.Drawing.Point(6, 266);
			this.tbSensSquillo.Maximum = 100;
			this.tbSensSquillo.Minimum = 1;
			this.tbSensSquillo.Name = "tbSensSquillo";
			this.tbSensSquillo.Size = new System.Drawing.Size(323, 45);
			this.tbSensSquillo.TabIndex = 23;
			this.tbSensSquillo.Value = 1;
			this.tbSensSquillo.Scroll += new System.EventHandler(this.tbSensSquillo_Scroll);
			// 
			// lblSensSquillo
			// 
			this.lblSensSquillo.Location = new System.Drawing.Point(6, 245);
			this.lblSensSquillo.Name = "lblSensSquillo";
			this.lblSensSquillo.Size = new System.Drawing.Size(140, 17);
			this.lblSensSquillo.TabIndex = 61;
			this.lblSensSquillo.Text = "_Sensibilità squillo";
			// 
			// cmbVelocita
			// 
			this.cmbVelocita.AutoSize = true;
			this.cmbVelocita.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.cmbVelocita.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbVelocita.Location = new System.Drawing.Point(292, 96);
			this.cmbVelocita.Name = "cmbVelocita";
			this.cmbVelocita.Size = new System.Drawing.Size(94, 21);
			this.cmbVelocita.TabIndex = 20;
			// 
			// lblVelocita
			// 
			this.lblVelocita.Location = new System.Drawing.Point(171, 97);
			this.lblVelocita.Name = "lblVelocita";
			this.lblVelocita.Size = new System.Drawing.Size(126, 20);
			this.lblVelocita.TabIndex = 59;
			this.lblVelocita.Text = "_Velocità";
			// 
			// lblValPktLen
			// 
			this.lblValPktLen.Location = new System.Drawing.Point(335, 198);
			this.lblValPktLen.Name = "lblValPktLen";
			this.lblValPktLen.Size = new System.Drawing.Size(30, 18);
			this.lblValPktLen.TabIndex = 57;
			this.lblValPktLen.Text = "_Dimensione pacchetto";
			// 
			// lblPackLen
			// 
			this.lblPackLen.Location = new System.Drawing.Point(6, 178);
			this.lblPackLen.Name = "lblPackLen";
			this.lblPackLen.Size = new System.Drawing.Size(140, 17);
			this.lblPackLen.TabIndex = 56;
			this.lblPackLen.Text = "_Lunghezza Frame";
			// 
			// tbPackLen
			// 
			this.tbPackLen.Location = new System.Drawing.Point(6, 198);
			this.tbPackLen.Maximum = 64;
			this.tbPackLen.Minimum = 1;
			this.tbPackLen.Name = "tbPackLen";
			this.tbPackLen.Size = new System.Drawing.Size(323, 45);
			this.tbPackLen.TabIndex = 22;
			this.tbPackLen.Value = 1;
			this.tbPackLen.Scroll += new System.EventHandler(this.tbPackLen_Scroll);
			// 
			// txtSquilli
			// 
			this.txtSquilli.Location = new System.Drawing.Point(110, 149);
			this.txtSquilli.Name = "txtSquilli";
			this.txtSquilli.Size = new System.Drawing.Size(36, 20);
			this.txtSquilli.TabIndex = 21;
			// 
			// lblSquilli
			// 
			this.lblSquilli.Location = new System.Drawing.Point(5, 152);
			this.lblSquilli.Name = "lblSquilli";
			this.lblSquilli.Size = new System.Drawing.Size(99, 17);
			this.lblSquilli.TabIndex = 23;
			this.lblSquilli.Text = "_Squilli per risposta";
			// 
			// uceD1_8
			// 
			this.uceD1_8.Location = new System.Drawing.Point(171, 71);
			this.uceD1_8.Name = "uceD1_8";
			this.uceD1_8.Size = new System.Drawing.Size(180, 20);
			this.uceD1_8.TabIndex = 19;
			this.uceD1_8.Tag = "7";
			this.uceD1_8.Text = "_Correzione demodulazione";
			// 
			// uceD1_7
			// 
			this.uceD1_7.Location = new System.Drawing.Point(171, 45);
			this.uceD1_7.Name = "uceD1_7";
			this.uceD1_7.Size = new System.Drawing.Size(180, 20);
			this.uceD1_7.TabIndex = 18;
			this.uceD1_7.Tag = "6";
			this.uceD1_7.Text = "_Volume Buzzer";
			// 
			// uceD1_6
			// 
			this.uceD1_6.Location = new System.Drawing.Point(171, 19);
			this.uceD1_6.Name = "uceD1_6";
			this.uceD1_6.Size = new System.Drawing.Size(180, 20);
			this.uceD1_6.TabIndex = 17;
			this.uceD1_6.Tag = "5";
			this.uceD1_6.Text = "_Buzzer ON";
			// 
			// uceD1_4
			// 
			this.uceD1_4.Location = new System.Drawing.Point(6, 97);
			this.uceD1_4.Name = "uceD1_4";
			this.uceD1_4.Size = new System.Drawing.Size(180, 20);
			this.uceD1_4.TabIndex = 15;
			this.uceD1_4.Tag = "3";
			this.uceD1_4.Text = "_Controllo toni";
			// 
			// uceD1_3
			// 
			this.uceD1_3.Location = new System.Drawing.Point(6, 71);
			this.uceD1_3.Name = "uceD1_3";
			this.uceD1_3.Size = new System.Drawing.Size(180, 20);
			this.uceD1_3.TabIndex = 14;
			this.uceD1_3.Tag = "2";
			this.uceD1_3.Text = "_Seriale a Maggioranza";
			// 
			// uceD1_2
			// 
			this.uceD1_2.Location = new System.Drawing.Point(6, 45);
			this.uceD1_2.Name = "uceD1_2";
			this.uceD1_2.Size = new System.Drawing.Size(180, 20);
			this.uceD1_2.TabIndex = 13;
			this.uceD1_2.Tag = "1";
			this.uceD1_2.Text = "_Agc";
			// 
			// uceD1_1
			// 
			this.uceD1_1.Location = new System.Drawing.Point(6, 19);
			this.uceD1_1.Name = "uceD1_1";
			this.uceD1_1.Size = new System.Drawing.Size(180, 20);
			this.uceD1_1.TabIndex = 12;
			this.uceD1_1.Tag = "0";
			this.uceD1_1.Text = "_Selezione decadica";
			// 
			// btnLeggi
			// 
			this.btnLeggi.Location = new System.Drawing.Point(404, 17);
			this.btnLeggi.Name = "btnLeggi";
			this.btnLeggi.Size = new System.Drawing.Size(89, 28);
			this.btnLeggi.TabIndex = 45;
			this.btnLeggi.Text = "_Leggi";
			this.btnLeggi.UseVisualStyleBackColor = true;
			this.btnLeggi.Visible = false;
			this.btnLeggi.Click += new System.EventHandler(this.btnLeggi_Click);
			// 
			// btnScrivi
			// 
			this.btnScrivi.Location = new System.Drawing.Point(404, 47);
			this.btnScrivi.Name = "btnScrivi";
			this.btnScrivi.Size = new System.Drawing.Size(89, 28);
			this.btnScrivi.TabIndex = 46;
			this.btnScrivi.Text = "_Imposta";
			this.btnScrivi.UseVisualStyleBackColor = true;
			this.btnScrivi.Visible = false;
			this.btnScrivi.Click += new System.EventHandler(this.btnScrivi_Click);
			// 
			// frmConnessioneModem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(512, 360);
			this.Controls.Add(this.tabModem);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = "frmConnessioneModem";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.frmConnessioneModem_Load);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmConnessioneModem_KeyPress);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmConnessioneModem_FormClosing);
			this.tabModem.ResumeLayout(false);
			this.tabConnetti.ResumeLayout(false);
			this.tabConnetti.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbModem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbDisconnesso)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbConnesso)).EndInit();
			this.tabOpzioni.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.GrpOpzioni1)).EndInit();
			this.GrpOpzioni1.ResumeLayout(false);
			this.GrpOpzioni1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudTentativi)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSensSquillo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbVelocita)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbPackLen)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
		#region Variabili

		#endregion



	}
}
