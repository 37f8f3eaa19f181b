using System;
using System.Windows.Forms;
using System.IO;
using System.Collections;

using System.IO.Ports;


//
// Contains DatiGlobali and functions to manage automatic translation.
//
namespace globaldef
{
    /// <summary>
    /// Global data used to define:
    /// - selected language
    /// - path_language
    /// - selected communication
    /// - communication ports
    /// - global strings
    /// </summary>
    public class globaldatatype
    {
        #region "Constants"

        /// <summary>
        /// TALMENEX_GSM and TALMENEX_ABILITY index TipiCentrale and CommSettings, so they must stay
        /// below MAX_NUM_TIPI_CENTRALE; the model constants below index the modello array of their
        /// own panel type, which is why values repeat across groups.
        /// </summary>
        public const byte TALMENEX_GSM = 0;
        public const byte TALMENEX_GSM_GP = 1;
        public const byte TALMENEX_GSM_G = 0;

        public const byte TALMENEX_ABILITY = 1;
        /// <summary>
        /// Ability model indexes 0 to 5 match the six modello slots allocated for TipiCentrale[1]
        /// in the constructor.
        /// </summary>
        public const byte TALMENEX_ABILITY_510B = 0;
        public const byte TALMENEX_ABILITY_510V = 1;
        public const byte TALMENEX_ABILITY_1030B = 2;
        public const byte TALMENEX_ABILITY_1030V = 3;
        public const byte TALMENEX_ABILITY_510M = 4;
        public const byte TALMENEX_ABILITY_1030M = 5;

        #endregion

        #region "Structure"

        /// <summary>
        /// Holds two parallel lists: entry i of stringhelinguaInd is the numeric code of the
        /// stringastruct at entry i of stringhelingua, and the lookup functions depend on that
        /// pairing.
        /// </summary>
        public class StringheGlobaliType
        {
            /// <summary>
            /// Both lists must always be appended together, otherwise an index found in one points
            /// at the wrong record in the other.
            /// </summary>
            public ArrayList stringhelingua;
            public ArrayList stringhelinguaInd;

            public StringheGlobaliType()
            {
                stringhelingua = new ArrayList();
                stringhelinguaInd = new ArrayList();
            }
        }
        /// 
        /// Definition of structure for printer
        /// 
        /// 
        /// Definition of first 4 lines of the printer
        /// 
        public struct PrintSettings
        {
            public string printimage;
            public string rigaint1;
            public string rigaint2;
            public string rigaint3;
            public string rigaint4;
        }

        /// 
        /// ## Definiton of structures for Configuration ##
        /// 
        /// 
        /// Serial settings structure: first element of structure using serial port (RS232, local device, 
        /// 
        public struct SerialTCPSettings
        {
            /// <summary>
            /// Written to the registry as "CommuncationType" by WriteRegistry.
            /// </summary>
            public int TipoComm;			 // type for TCP/IP
            public byte SecureSI; // do we have to encrypt the comunication??
            public int LenFrame;			 // Maximum block lenght
            public int MaxTent;			 // n° of max retry
            public int TimeOut;			 // threshold time 

            //TCP specific data
            public string IPAddress;
            public string UserNameTCP;
            public string PasswordTCP;

            //serial port specific data
            public Locale SerialeLocale;
            public struct Locale
            {
                public string NumPorta;
                public StopBits StopBit;
                public Handshake HandShake;
                public Parity Parity;
                public int DataBits;
                public int BaudRate;
            }
            //---------------------------------------
            public bool Convertitore; //serve per il VPorts o Connex
            /// <summary>
            /// Not set by Inizializza_Global_Data, so it stays at zero unless a caller assigns it.
            /// </summary>
            public Int16 Livello;

        }
        /// 
        /// Structures for the internet connection.
        /// 
        /// url         address for the connection
        /// 
        public struct Internet
        {
            public string url;
            public string XML_DEFAULT;
            public string suggestion_link;
            public string info_link;
            public string faq_link;
            public string menu_registrazione;

            public bool aggiorna;
            public byte tempo;
        }

        /// 
        /// Structure for the client data
        /// 
        /// Seriale        serial number of panel
        /// Codice        bank1 associato al cliente
        /// Nome        nome del cliente
        /// Indirizzo    indirizzo completo del cliente
        /// Citta        citta del cliente
        /// Tel1        numero di telefono principale
        /// Tel2        numero di telefono secondario
        /// Tel3        numero di telefono secondario
        /// Datacreazione    data di creazione
        /// DataModifica
        /// Note
        /// Firmware         firmware of the panel
        /// 
        /// TipoCentrale        tipo della centrale collegata a PC
        /// Modello        modello della centrale collegata a PC
        /// ModelloDaCentrale        modello impostato nella centrale
        /// IndiceInStruttura        
        /// 
        public struct DatiAnagrafici
        {
            public long Seriale;
            public string Codice;
            public string Nome; public string Indirizzo;
            public string Citta;
            public string Nazione;
            public string Tel1;
            public string Tel2;
            public string Tel3;
            public DateTime Datacreazione;
            public DateTime Datamodifica;
            public string Note;
            public string Firmware;
            public Int16 TipoCentrale;
            public Int16 Modello;
            public Int16 ModelloDaCentrale;
            public int IndiceInStruttura;
            public int IndiceInTabControl;
        }
        /// 
        /// per semplificare la gestione di tutte le centrali collegabili
        /// divido in oggetti che hanno caratteristiche simili
        /// la classificazione viene fatta sulla base del comportamento
        /// 
        public struct TipoCentrale
        {
            public string nome;
            public string[] modello;
        }

        #endregion

        #region "Declaration"

        /// <summary>
        /// Array sizes here fix the ranges used elsewhere: two panel types, two GSM models and six
        /// Ability models, matching the constants above.
        /// </summary>
        public globaldatatype()
        {
            StringheGlobali = new StringheGlobaliType();
            PrinterSettings = new PrintSettings();
            // CommSettings is sized from MAX_NUM_TIPI_CENTRALE, which is an instance field
            // initialised before this body runs, so its value is 2 here.
            CommSettings = new SerialTCPSettings[MAX_NUM_TIPI_CENTRALE];
            for(byte Ind=0; Ind<MAX_NUM_TIPI_CENTRALE;Ind++)
                CommSettings[Ind].SerialeLocale = new SerialTCPSettings.Locale();
            // Only the modello arrays are created here; the names and model strings are filled by
            // Inizializza_Global_Data.
            TipiCentrale = new TipoCentrale[2];
            TipiCentrale[0].modello = new string[2];
            TipiCentrale[1].modello = new string[6];
            inetSettings = new Internet();

        }
        /// 
        /// All variables are global variables defined for all forms
        /// TipiCentrale      it defines the panel type
        /// PrinterSettings   
        /// CommSettings
        /// 
        public PrintSettings PrinterSettings;
        public SerialTCPSettings[] CommSettings;

        public Internet inetSettings;

        public string path_lang;
        public string path_data;
        public string path_layout;
        public string path_help;
        public string path_xml;
        public string path_rpt;
        public string path_msg;
        public string selected_voice_tts;
        public int selected_voice_sapi;

        /// 
        /// to manage translation
        /// 
        /// Language: it defines the current language loaded in memory
        /// Strings:  it manages strings loaded in memory

        public string LinguaCorrente;
        public DateTime RegTalmenex;

        public TipoCentrale[] TipiCentrale;


        /// 
        /// definition of locales variable for translation procedure
        /// stringhelingua is an array because each string has several informations (caption,tooltio...)
        /// stringheline is an arraylist because you don't know at anytime the number of strings to load
        /// 
        public StringheGlobaliType StringheGlobali;

        /// <summary>
        /// Instance field rather than const; changing it after construction does not resize
        /// CommSettings.
        /// </summary>
        public byte MAX_NUM_TIPI_CENTRALE = 2;

        /// <summary>
        /// File name, in path_data, of the database that holds the solutions (CLIENTI).
        /// </summary>
        public string stA7DBfilesoluzioni = "INIMDATA.FDB";
        #endregion

        #region "Procedures and Functions"

        /// 
        /// Initialize global variables
        /// initialize start value of the global variable
        /// 
        /// Global data
        /// 
        public void Inizializza_Global_Data(ref globaldatatype Data)
        {
            Personal.personalSettings Personaldata = new Personal.personalSettings();

            Data.LinguaCorrente = "ITALIANO";
            Data.RegTalmenex = DateTime.Now;

            Data.path_lang = System.IO.Directory.GetCurrentDirectory();
            Data.path_lang = Data.path_lang + @"\Language\";
            // A language file for the current language on drive y: takes precedence over the
            // folder next to the working directory.
            if (System.IO.File.Exists(@"y:\" + Data.LinguaCorrente + ".str") == true) Data.path_lang = @"y:\";

            // Every path is built from the current working directory at call time, so a later
            // change of directory does not move them.
            Data.path_data = System.IO.Directory.GetCurrentDirectory();
            Data.path_data = Data.path_data + @"\Data\";

            Data.path_layout = System.IO.Directory.GetCurrentDirectory();
            Data.path_layout = Data.path_layout + @"\LayOut\";

            Data.path_help = System.IO.Directory.GetCurrentDirectory();
            // Unlike the other folders, path_help has no trailing backslash, so callers must add
            // the separator themselves.
            Data.path_help = Data.path_help + @"\help";

            Data.path_xml = System.IO.Directory.GetCurrentDirectory();
            Data.path_xml = Data.path_xml + @"\xml\";

            Data.path_rpt = System.IO.Directory.GetCurrentDirectory();
            Data.path_rpt = Data.path_rpt + @"\rpt\";

            Data.path_msg = System.IO.Directory.GetCurrentDirectory();
            Data.path_msg = Data.path_msg + @"\msg\";

            // è importante a questo livello perchè serve successivamente x inizializzare la porta di comunicazione
            myLib.MyRegistry MyReg = new myLib.MyRegistry();
            MyReg.SubKey = "SOFTWARE\\AbilitySoftware\\";

            // The fields passed as defaults are still unset at this point, so a missing value
            // gives an empty string for the voice name and 0 for the SAPI index.
            Data.selected_voice_tts = MyReg.Read("selected_voice_tts", Data.selected_voice_tts);
            Data.selected_voice_sapi = Convert.ToInt32(MyReg.Read("selected_voice_sapi", Data.selected_voice_sapi));
            // Zero is treated as "no value" and mapped to 1, so the stored index is never 0.
            if (Data.selected_voice_sapi == 0) Data.selected_voice_sapi = 1;

            // Versioning for GSM
            Data.TipiCentrale[0].nome = Personaldata.nomecentrale1;
            Data.TipiCentrale[0].modello[0] = Personaldata.nomecentrale1_mod1;
            Data.TipiCentrale[0].modello[1] = Personaldata.nomecentrale1_mod2;

            // Versioning for ABILITY
            Data.TipiCentrale[1].nome = Personaldata.nomecentrale5;
            Data.TipiCentrale[1].modello[0] = Personaldata.nomecentrale5_mod1;
            Data.TipiCentrale[1].modello[1] = Personaldata.nomecentrale5_mod2;
            Data.TipiCentrale[1].modello[2] = Personaldata.nomecentrale5_mod3;
            Data.TipiCentrale[1].modello[3] = Personaldata.nomecentrale5_mod4;
            Data.TipiCentrale[1].modello[4] = Personaldata.nomecentrale5_mod5;
            Data.TipiCentrale[1].modello[5] = Personaldata.nomecentrale5_mod6;

            //    Variabili di stampa /comuni a tutti i programmi
            Data.PrinterSettings.printimage = Personaldata.Print_PrintImage;

            Data.PrinterSettings.rigaint1 = Personaldata.Print_rigaint1;
            Data.PrinterSettings.rigaint2 = Personaldata.Print_rigaint2;
            Data.PrinterSettings.rigaint3 = Personaldata.Print_rigaint3;
            Data.PrinterSettings.rigaint4 = Personaldata.Print_rigaint4;


            // Variabili di comunicazione
            // la prima struttura è per il GSM ma se manca la prima diventa la seconda di default
            // per il device locale
            Data.CommSettings[0].TipoComm = 0;
            Data.CommSettings[0].SecureSI = 0;
            Data.CommSettings[0].MaxTent = 3;
            Data.CommSettings[0].LenFrame = 64;
            Data.CommSettings[0].TimeOut = 0;					// disactivated
            Data.CommSettings[0].SerialeLocale.NumPorta = "COM1";
            Data.CommSettings[0].SerialeLocale.BaudRate = 19200;
            Data.CommSettings[0].SerialeLocale.DataBits = 8;
            Data.CommSettings[0].SerialeLocale.StopBit = StopBits.One;
            Data.CommSettings[0].SerialeLocale.Parity = Parity.Even;
            Data.CommSettings[0].SerialeLocale.HandShake = Handshake.None;

            // la seconda struttura è per il device locale
            Data.CommSettings[0].TipoComm = 0;
            Data.CommSettings[0].SecureSI = 0;
            Data.CommSettings[0].MaxTent = 3;
            Data.CommSettings[0].LenFrame = 64;
            Data.CommSettings[0].SerialeLocale.NumPorta = "COM1";
            Data.CommSettings[0].SerialeLocale.BaudRate = 19200;
            Data.CommSettings[0].SerialeLocale.DataBits = 8;
            Data.CommSettings[0].SerialeLocale.StopBit = StopBits.One;
            Data.CommSettings[0].SerialeLocale.Parity = Parity.Even;
            Data.CommSettings[0].SerialeLocale.HandShake = Handshake.None;

            // la terza struttura è per l'abilità ma se manca la prima diventa la seconda di default
            // per il device locale
            Data.CommSettings[1].TipoComm = 0;
            Data.CommSettings[1].SecureSI = 0;
            Data.CommSettings[1].IPAddress = "0";
            Data.CommSettings[1].MaxTent = 3;
            Data.CommSettings[1].LenFrame = 20;
            Data.CommSettings[1].TimeOut = 1000;

            Data.CommSettings[1].SerialeLocale.NumPorta = "COM1";
            Data.CommSettings[1].SerialeLocale.BaudRate = 57600; //suDPS: 57600
            Data.CommSettings[1].SerialeLocale.DataBits = 8;
            Data.CommSettings[1].SerialeLocale.StopBit = StopBits.One;
            Data.CommSettings[1].SerialeLocale.Parity = Parity.Even;
            Data.CommSettings[1].SerialeLocale.HandShake = Handshake.None;

            // Update
            Data.inetSettings.url = Personaldata.URL;
            Data.inetSettings.XML_DEFAULT = Personaldata.XML_DEFAULT;
            Data.inetSettings.suggestion_link = Personaldata.suggestion_link;
            Data.inetSettings.info_link = Personaldata.info_link;
            Data.inetSettings.faq_link = Personaldata.faq_link;
            Data.inetSettings.menu_registrazione = Personaldata.menu_registrazione;

        }
        /// 
        /// set all variable used to connect to a central to default and set to be closed
        /// 
        /// Global data
        /// 
        public void InizializzaCliente(ref DatiAnagrafici Cliente, short TipoCentrale, short Modello, string Firmware)
        {
            // Seriale is set to -1 here and then overwritten with 0 further down, so the record
            // ends with Seriale 0.
            Cliente.Seriale = -1;
            Cliente.Citta = "";
            Cliente.Codice = "000000";
            Cliente.Datacreazione = DateTime.Now;
            Cliente.Datamodifica = DateTime.Now;
            Cliente.Indirizzo = "";
            Cliente.Nome = "";
            Cliente.Note = "";
            Cliente.Seriale = 0;
            Cliente.Tel1 = "";
            Cliente.Tel2 = "";
            Cliente.Tel3 = "";
            Cliente.TipoCentrale = TipoCentrale;
            Cliente.Modello = Modello;
            Cliente.ModelloDaCentrale = Modello;
            // -1 in both indexes marks a record not yet placed in a structure or a tab page.
            Cliente.IndiceInStruttura = -1;
            Cliente.IndiceInTabControl = -1;
            Cliente.Firmware = Firmware;
        }
        #endregion
    }

    /// <summary>
    /// Index into globaldatatype.CommSettings: the settings of the locally connected panel.
    /// </summary>
    public enum CommSettings_Index
    {
        Locale = globaldatatype.TALMENEX_ABILITY
    }

    /// <summary>
    /// Type of a logical terminal (tipo_term); MONITOR is the double terminal (3).
    /// </summary>
    public enum TipoTerminale : byte
    {
        ALLARME, SOLO_MESSAGGI, SORVEGLIANZA, MONITOR
    }

    /// <summary>
    /// Value of a physical terminal with no logical terminal assigned.
    /// </summary>
    public enum TipoAttribuzFisico : byte
    {
        NO_FUNZION = 255
    }
}

namespace globaldef.UnionType
{
}
