/*
 * Declares the value types for a panel's programming and status data, and Tag_RAM_Globale, the
 * class that gathers them into one in-memory image, plus helpers that work on it. Constructing a
 * Tag_RAM_Globale first calls InizializzaVariabili for the firmware. It then allocates the arrays
 * at the MAX_NUM_* sizes, sets modem, SmartLan and panel defaults, and loads the voice-message
 * flash image from a per-language file over the fixed messages. Inizializza then runs the
 * Inizializza* helpers over the image's fields by reference and loads default programming from a
 * database file; InizializzaRam runs the same helpers without that load. getFisico searches the
 * image, and ImpostaParametriForm applies INI settings to a control tree.
 */
using System;
using System.Windows.Forms;
using aejw;
using Infragistics.Win.UltraWinEditors;

namespace Centrale2
{
    public partial class general
    {
        /// <summary>
        /// Sequential layout keeps the fields in declared order if the struct is marshaled. The
        /// Tag_RAM_Globale constructor creates 20 of these, with ID 1 to 20 and empty EMail and
        /// Nome.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
        public struct T_AddressBook
        {
            public int ID;
            public string EMail;
            public string Nome;
        }
        /// <summary>
        /// A default instance leaves the Timers and Zone arrays null, since a struct's reference
        /// fields start null until something assigns them.
        /// </summary>
        public struct T_Aree_RealTime
        {
            public byte Inserimento;
            public byte Allarme;
            public byte MemAllarme;
            public byte MemSabotaaggio;
            public byte Sabotaggio;
            public byte AbilitaAutoins;
            public t_prg_timers[] Timers;
            public t_prg_terminals[] Zone;
        }
        /// <summary>
        /// As a struct it is copied on assignment, so a change made through a local copy reaches
        /// ram.Centrale only if the copy is written back. The constructor sizes options with
        /// SIZE_DATAMESS and gives each of the other fields a starting value.
        /// </summary>
        public struct T_Centrale
        {
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 10)]
            public T_eep_option[] options;
            public UInt32 Opzioni;
            public UInt32 time_cnt;
            public byte ibus_baudrate;
            public byte ritardo_rete_OFF;
            public System.DateTime DataOra;
            public System.DateTime DataOraEP;
            public short t_ev_periodico;
            public byte t_superv_viaradio;
            public byte t_mess_locale;
            public byte TelSquilli;
            public byte TelTentativi;
            public byte TelRipetizione;
            public string CodiceInstallatore;
            public byte VolumeTelefono;
            public byte VolumeINTelefono;
            public byte SensSquilli;
            public bool Wirelessmsg;
        }
        /// <summary>
        /// The Tag_RAM_Globale constructor sets its defaults, and every string field starts as an
        /// empty string, not null.
        /// </summary>
        public struct T_Modem
        {
            public byte n_squilli;
            public UInt32 Opzioni;
            public string NTel;
            public byte Richiamata;
            public string SerialPort;
            public byte PktLen;
            public string Revision;
            public byte SensSquillo;
            public byte Tentativi;
        }
        /// <summary>
        /// AddressBook always gets 20 entries. EMailA and EMailR have the same length as eventi
        /// (MAX_NUM_EVENTI) and are filled in the same loop as eventi, index for index.
        /// </summary>
        public struct T_SmartLan
        {
            public string Mac;
            public string BootProto;
            public int Protocollo;
            public string Media;
            public string IP;
            public string Netmask;
            public string Broadcast;
            public string Gateway;
            public string DNS;
            public string Server;
            public string From;
            public int Port;
            public string NomeUtente;
            public string Password;
            public string ObjectEmailMessage;
            public string MailServerAddress;
            public string MailServerPort;
            public string MailSender;
            public T_AddressBook[] AddressBook;
            public T_SmartLan_Email[] EMailA;
            public T_SmartLan_Email[] EMailR;
        }
        /// <summary>
        /// ID is the 1-based position (index + 1). The constructor gives Mode 0 to EMailA entries
        /// and Mode 1 to EMailR entries and clears all the other fields.
        /// </summary>
        public struct T_SmartLan_Email
        {
            public int ID;
            public bool Sel;
            public byte Mode;
            public int Address;
            public string Body;
            public bool InsLog;
            public string Attachment;
        }
        /// <summary>
        /// Like the other *_RealTime structs, its byte arrays are null in a default instance until
        /// they are allocated.
        /// </summary>
        public struct T_Timer_RealTime
        {
            public byte[] TRTimer;
            public byte[] ENTimer;
        }
        public struct T_WalkTEst_RealTime
        {
            public byte[] TRWTZone;
        }
        public struct T_Zone_RealTime
        {
            public byte[] TRZone;
            public byte[] Zone1;
            public byte[] Zone2;
        }
        public struct T_eep_option
        {
            public byte option;
        }
        public struct T_prg_aree
        {
            public byte tempo_uscita;
            public byte tempo_ingresso;
            public byte tempo_preavviso;
            public byte tempo_and;
            public byte tempo_ronda;
            public t_opt_area opzioni;
        }
        public struct eep_exp_wireless
        {
            public UInt64 abilitati;
        }
        public struct opzioni_tel
        {
            public byte ascolto;
            public byte listening;
            public byte free2;
            public byte free3;
            public byte free4;
            public byte free5;
            public byte free6;
        }
        public struct t_code_option
        {
            public byte byte_opzioni;
        }
        public struct t_descr
        {
            public string descrizione;
        }
        /// <summary>
        /// The constructor sizes mess_liberi to MESS_LIBERI and mess_fissi to MESS_FISSI entries,
        /// and each descrizione starts null.
        /// </summary>
        public struct t_descr_software
        {
            public t_descr[] mess_liberi;
            public t_descr[] mess_fissi;
        }
        /// <summary>
        /// Holds one description array per kind of item, each sized in the constructor. Most
        /// lengths match the item arrays, but zone uses MAX_NUM_TERMINALI and logici is twice
        /// MAX_NUM_TERMINALI_LOGICI. Copying this struct copies only the array references, so
        /// element edits made through a copy are shared, but an array replaced inside the copy is
        /// not.
        /// </summary>
        public struct t_descr_user
        {
            public t_descr[] aree;
            public t_descr[] timers;
            public t_descr[] telefono;
            public t_descr[] modins;
            public t_descr[] macro;
            public t_descr[] chiavi;
            public t_descr[] codici;
            public t_descr[] zone;
            public t_descr[] fisici;
            public t_descr[] logici;
            public t_descr[] tastiere;
            public t_descr[] proxi;
            public t_descr[] expander;
            public t_descr[] superkeys;
            public t_descr[] uscitefisse;
        }
        public struct t_dev_presenti
        {
            public UInt16 Tastiere;
            public UInt64 Expander;
            public UInt64 Proxi;
        }
        public struct t_ep_expander_presenti
        {
            public UInt64 presenti;
        }
        public struct t_evento
        {
            public string descrizione;
            public UInt16 numtelOn_classCode;
            public UInt16 numtelOff_loggable;
            public byte mess_att_rip_auto;
            public byte messaggio_tipo;
            public byte messaggio_a;
            public byte messaggio_b;
            public byte uscita_on;
            public byte uscita_off;
            public byte event_code_att;
            public byte event_code_rip;
        }
        public struct t_exception
        {
            public byte mese_start;
            public byte giorno_start;
            public byte mese_stop;
            public byte giorno_stop;
            public t_timerange giorno;
        }
        public struct t_icon_16x20
        {
            public byte[] dati;
        }
        /// <summary>
        /// The constructor allocates DatiIco.dati with MAX_NUM_DATI_ICONA bytes through the path
        /// Icona[i].DatiIco.dati. That works in place because both the array element and DatiIco
        /// are accessed as variables, not copies.
        /// </summary>
        public struct t_icona
        {
            public string descrizione;
            public t_icon_16x20 DatiIco;
        }
        public struct t_logger
        {
            public System.UInt32 event_time;
            public UInt16 mask;
            public byte agente;
            public byte locazione;
            public t_logger_type logger_type;
            public byte categoria;
        }
        public struct t_logger_type
        {
            public byte data;
        }
        public struct t_macro
        {
            public byte icona;
        }
        public struct t_macro_code
        {
            public byte tipo;
            public byte parametro;
        }
        public struct t_macro_tast
        {
            public byte tipo;
            public byte parametro;
            public t_macro_tast_opt opzioni;
        }
        public struct t_macro_tast_opt
        {
            public byte opzioni;
        }
        public struct t_messaggi
        {
            public byte NMsg;
            public string Descrizione;
            public byte TipoCodifica;
            public string Note;
            public string TTS;
        }
        /// <summary>
        /// buffmsg is a flat SIZE_DATA_FLASH-byte image in which message i's record starts at i *
        /// SIZE_DATAMESS. The constructor fills only TipoCodifica in messaggi, from bytes 8 and 9
        /// of each record.
        /// </summary>
        public struct t_messaggi_vocali
        {
            public t_messaggi[] messaggi;
            public byte[] buffmsg;
        }
        public struct t_numtel
        {
            public string numero;
            public t_numtel_data data;
        }
        public struct t_numtel_data
        {
            public byte tipo;
            public byte listen_time;
            public string codice_cliente;
            public opzioni_tel opzioni;
        }
        public struct t_opt_area
        {
            public byte timer;
            public byte non_usato;
            public byte autoreset;
            public byte self_arm;
            public byte reset_tel;
        }
        public struct t_opt_out
        {
            public byte opzioni;
        }
        public struct t_opzioni_chiavi
        {
            public byte byte_opzioni;
        }
        public struct t_prg_chiavi
        {
            public UInt16 aree;
            public t_macro_code macro_chiave;
            public t_opzioni_chiavi opzioni;
            public byte timer;
            public bool abilitato;
            public t_macro_code macro_chiave1;
            public t_macro_code macro_chiave2;
            public t_macro_code macro_chiave3;
        }
        /// <summary>
        /// The constructor allocates tasti_funzione (MAX_TASTI_FUNZIONE), tasti_generici
        /// (MAX_TASTI_GENERICI) and out_enable (MAX_NUM_MASK_USCITE) for each code.
        /// </summary>
        public struct t_prg_codici
        {
            public UInt16 aree;
            public UInt16 menu_abilitati;
            public t_macro_code[] tasti_funzione;
            public t_macro_code[] tasti_generici;
            public t_code_option opzioni;
            public byte timer;
            public byte[] out_enable;
        }
        /// <summary>
        /// The constructor gives modo MAX_NUM_PARTIZIONI / 2 + 1 bytes, using integer division.
        /// </summary>
        public struct t_prg_mod_ins
        {
            public byte[] modo;
            public byte icona;
            public byte uscita;
        }
        public struct t_prg_proxi
        {
            public UInt16 aree;
            public t_macro_code mod_ins_rosso;
            public t_macro_code mod_ins_giallo;
            public t_macro_code mod_ins_verde;
            public t_macro_code mod_ins_blu;
        }
        public struct t_prg_tastiere
        {
            public UInt16 aree;
            public t_macro_tast[] tasti_funzione;
            public byte flags;
        }
        /// <summary>
        /// The constructor gives soglie MAX_NUM_SOGLIE bytes. The other fields start at zero or
        /// false.
        /// </summary>
        public struct t_prg_terminals
        {
            public byte[] soglie;
            public byte bilanciamento;
            public byte livelli_1;
            public byte livelli_2;
            public byte livelli_3;
            public byte tempo_mono;
            public t_opt_out opt_out;
            public byte tipo_term;
            public bool presente;
        }
        /// <summary>
        /// week_days holds MAX_NUM_DAYSOFWEEK ranges and exceptions holds MAX_NUM_EXCEPTIONS
        /// entries. Each exception carries start and stop month/day bytes and its own t_timerange.
        /// </summary>
        public struct t_prg_timers
        {
            public t_timerange[] week_days;
            public t_exception[] exceptions;
        }
        public struct t_prg_uscite
        {
            public byte tempo_mono;
            public t_opt_out opt_out;
        }
        /// <summary>
        /// Tag_RAM_Globale.Zone holds MAX_NUM_ZONE + MAX_NUM_ZONE_DOUBLING of these. The second
        /// block starts at index MAX_NUM_ZONE.
        /// </summary>
        public struct t_prg_zones
        {
            public UInt16 Aree;
            public byte tipo_zona;
            public byte opzioni;
            public byte cicli;
            public byte durata;
            public byte sensibilita;
            public byte impulsi;
        }
        public struct t_timerange
        {
            public byte h_on;
            public byte min_on;
            public byte h_off;
            public byte min_off;
        }
        public struct t_wls_pgm_data
        {
            public byte sensitivity;
            public byte type_amp;
            public bool inviato;
        }

        //Inizializza le variabili di costante che variano in base al TIPO di centrale
        public static void InizializzaVariabili(byte TipoCentrale, string Firmware)
        {
            // Only the first three characters choose the branch, so "1.0" and "1.05" both match
            // "1.0", and any other prefix does nothing. A Firmware shorter than three characters
            // makes Substring throw ArgumentOutOfRangeException.
            switch (Firmware.Substring(0, 3))
            {
                case "1.0":
                {
                    general.InizializzaVariabili_1(TipoCentrale, Firmware);
                   break;
                }
            }

        }

        //Inizializza tutte le strutture sia di programmazione che di ram
        public static void Inizializza(ref Tag_RAM_Globale ram, globaldef.globaldatatype datiglob, globaldef.globaldatatype.DatiAnagrafici Cliente)
        {
            string NomeDb = "";
            // Each helper receives its field of ram by reference, so it can replace the array
            // itself and not just its elements. ram.Descrizioni is passed by reference as well, so
            // descriptions written there are kept.
            InizializzaAree(ref ram.Aree, ref ram.Descrizioni, datiglob);
            InizializzaTimers(ref ram.Timers, ref ram.Descrizioni, datiglob);
            InizializzaNumtel(ref ram.NumeriTel, ref ram.Descrizioni, datiglob);
            InizializzaIcone(ref ram.Icona, datiglob);
            InizializzaModiInserimento(ref ram.ModoIns, ref ram.Descrizioni, datiglob);
            InizializzaMacro(ref ram.Macro, ref ram.Descrizioni, datiglob, Cliente.Firmware);
            InizializzaChiavi(ref ram.Chiavi, ref ram.Descrizioni, datiglob);
            InizializzaCodici(ref ram.Codici, ref ram.Descrizioni, datiglob);
            InizializzaTerminali(ref ram.Terminali, ref ram.VettoreTerminaliFisici, ref ram.Descrizioni, datiglob, Cliente);
            InizializzaZone(ref ram.Zone, datiglob);
            // Here Descrizioni is passed by value. The copied struct shares its arrays, so element
            // changes show through ram, but an array replaced inside this helper would not.
            InizializzaDescrizioneMessaggi(ref ram.descSoft, ram.Descrizioni, datiglob, Cliente.Firmware);
            InizializzaProxi(ref ram.proxi, ref ram.Descrizioni, datiglob);
            InizializzaTastiere(ref ram.tastiere, ref ram.Descrizioni, datiglob);
            InizializzaEspansioni(ref ram.expander, ref ram.Descrizioni, datiglob);
			InizializzaLogger(ref ram.logger);
            InizializzaEventi(ref ram.eventi, ref ram.Descrizioni, datiglob, Cliente);
            // Receives ram itself by reference, unlike the other helpers, so it can reach every
            // field and could even swap the instance the caller holds.
            InizializzaMessaggi(ref ram, datiglob, Cliente.Firmware, Cliente.Modello);
            InizializzaUsciteFisse(ref ram.Uscite, ref ram.Descrizioni, datiglob);

            //CARICO DATI DI PROGRAMMAZIONE DA DEFAULT

            Load_default public_class = new Load_default();
            // NomeDb stays empty for any firmware prefix other than "1.0". The load then gets
            // datiglob.path_data with no file name appended.
            switch (Cliente.Firmware.Substring(0, 3))
            {
                case "1.0":
                {
                    NomeDb = "DEFAULT.FDB";
                   break;
                }
            }
            // Runs after every helper, so the database values are loaded into structures that are
            // already initialized. Cliente is passed by reference and may come back changed.
            public_class.LoadProgrammazione(ref Cliente, datiglob, datiglob.path_data + NomeDb, ref ram);
        }

        /// <summary>
        /// Runs the same helpers in the same order as Inizializza but loads no default database, so
        /// the result holds only what the helpers set. It is an instance method and so needs a
        /// general object, unlike the static Inizializza.
        /// </summary>
        public void InizializzaRam(ref Tag_RAM_Globale ram, globaldef.globaldatatype datiglob, globaldef.globaldatatype.DatiAnagrafici Cliente)
        {
            InizializzaAree(ref ram.Aree, ref ram.Descrizioni, datiglob);
            InizializzaTimers(ref ram.Timers, ref ram.Descrizioni, datiglob);
            InizializzaNumtel(ref ram.NumeriTel, ref ram.Descrizioni, datiglob);
            InizializzaIcone(ref ram.Icona, datiglob);
            InizializzaModiInserimento(ref ram.ModoIns, ref ram.Descrizioni, datiglob);
            InizializzaMacro(ref ram.Macro, ref ram.Descrizioni, datiglob, Cliente.Firmware);
            InizializzaChiavi(ref ram.Chiavi, ref ram.Descrizioni, datiglob);
            InizializzaCodici(ref ram.Codici, ref ram.Descrizioni, datiglob);
            InizializzaTerminali(ref ram.Terminali, ref ram.VettoreTerminaliFisici, ref ram.Descrizioni, datiglob, Cliente);
            InizializzaZone(ref ram.Zone, datiglob);
            InizializzaDescrizioneMessaggi(ref ram.descSoft, ram.Descrizioni, datiglob, Cliente.Firmware);
            InizializzaProxi(ref ram.proxi, ref ram.Descrizioni, datiglob);
            InizializzaTastiere(ref ram.tastiere, ref ram.Descrizioni, datiglob);
            InizializzaEspansioni(ref ram.expander, ref ram.Descrizioni, datiglob);
            InizializzaLogger(ref ram.logger);
            InizializzaEventi(ref ram.eventi, ref ram.Descrizioni, datiglob, Cliente);
            InizializzaMessaggi(ref ram, datiglob, Cliente.Firmware, Cliente.Modello);
            InizializzaUsciteFisse(ref ram.Uscite, ref ram.Descrizioni, datiglob);
        }

        /// <summary>
        /// Being a class, every holder of a reference shares one image. Its struct-typed fields
        /// still have to be edited through the field path, such as ram.Centrale.Opzioni = x,
        /// because a local copy of the struct is detached from ram.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
        public class Tag_RAM_Globale
        {
            public T_Centrale Centrale;
            public T_Modem Modem;
            public T_prg_aree[] Aree;
            public t_prg_timers[] Timers;
            public t_numtel[] NumeriTel;
            public t_icona[] Icona;
            public t_prg_mod_ins[] ModoIns;
            public t_descr_user Descrizioni;
            public t_macro[] Macro;
            public t_prg_chiavi[] Chiavi;
			public t_prg_codici[] Codici;
			public t_prg_terminals[] Terminali;
            public t_prg_uscite[] Uscite;
            /// <summary>
            /// Holds one byte per physical slot, searched by getFisico. It starts all zero.
            /// </summary>
            public byte[] VettoreTerminaliFisici;
            public t_prg_zones[] Zone;
            public t_descr_software descSoft;
            public t_evento[] eventi;
            public t_prg_tastiere[] tastiere;
            public t_prg_proxi[] proxi;
            public t_ep_expander_presenti expander;
            public t_logger[] logger;
			/// <summary>
			/// The constructor does not allocate loggerstampa, so it is null until assigned.
			/// </summary>
			public t_logger[] loggerstampa;
            public t_dev_presenti DevPresenti;
            public t_dev_presenti DevScomparsi;
            public t_dev_presenti DevSabotati;
            public t_dev_presenti DevClonati;
            public t_dev_presenti DevAttivati;
            public t_messaggi_vocali MessaggiVocali;
            public T_SmartLan SmartLan;
            public eep_exp_wireless exp_wireless;
            public t_wls_pgm_data[] wls_pgm_data;
            /// <summary>
            /// The constructor does not set firmware, RadioType or RadioRelease, so they stay null
            /// until assigned.
            /// </summary>
            public string firmware;
            public bool WriteOnPanel;

            public byte Radiointerface;
            public string RadioType;
            public string RadioRelease;

            public Tag_RAM_Globale(byte TipoCentrale, globaldef.globaldatatype DatiGlobali, string Firmware)
            {
                WriteOnPanel = false;
                // Called before any allocation, so the MAX_NUM_* and SIZE_* values read below are
                // already those set for this panel type and firmware.
                general.InizializzaVariabili(TipoCentrale, Firmware);
                Centrale = new T_Centrale();
                Centrale.options = new T_eep_option[SIZE_DATAMESS];
                Centrale.Opzioni = 0;
                Centrale.ritardo_rete_OFF = 0;
                Centrale.ibus_baudrate = 1;
                Centrale.DataOra = DateTime.Now;
                Centrale.DataOraEP = DateTime.Now;
                Centrale.t_ev_periodico = 0;
                Centrale.t_superv_viaradio = 12;
                Centrale.t_mess_locale = 1;
				Centrale.TelSquilli = 1;
				Centrale.TelRipetizione = 1;
				Centrale.TelTentativi = 1;
				Centrale.VolumeTelefono = SIZE_DATAMESS;
				Centrale.VolumeINTelefono = 25;
                Centrale.SensSquilli = 50;
                Centrale.CodiceInstallatore = "9999";
                Centrale.Wirelessmsg = false;

                Modem = new T_Modem();
                Modem.NTel = "";
                Modem.n_squilli = 2;
                Modem.Opzioni = 5122;
                Modem.Richiamata = 0;
                Modem.SerialPort = "";
                Modem.PktLen = 64;
                Modem.SensSquillo = 50;
                Modem.Revision = "";
                Modem.Tentativi = 5;
                SmartLan = new T_SmartLan();
                SmartLan.AddressBook = new T_AddressBook[20];
                SmartLan.EMailA = new T_SmartLan_Email[MAX_NUM_EVENTI];
                SmartLan.EMailR = new T_SmartLan_Email[MAX_NUM_EVENTI];
                SmartLan.Mac = "";
                SmartLan.BootProto = "";
                SmartLan.Protocollo = 0;
                SmartLan.Media = "";
                SmartLan.IP = "";
                SmartLan.Netmask = "";
                SmartLan.Broadcast = "";
                SmartLan.Gateway = "";
                SmartLan.DNS = "";
                SmartLan.Server = "";
                SmartLan.From = "";
                SmartLan.Port = 0;
                SmartLan.NomeUtente = "";
                SmartLan.Password = "";
                SmartLan.ObjectEmailMessage = "";
                Radiointerface = 255;
                SmartLan.MailServerAddress = "";
                SmartLan.MailServerPort = "";
                SmartLan.MailSender = "";
                // IDs run from 1 to 20. The literal 20 here must stay equal to the AddressBook
                // length set above.
                for (Int16 i = 0; i < 20; i++)
                {
                    SmartLan.AddressBook[i].ID = i + 1;
                    SmartLan.AddressBook[i].EMail = "";
                    SmartLan.AddressBook[i].Nome = "";
                }
                DevPresenti = new t_dev_presenti();
                DevScomparsi = new t_dev_presenti();
                DevSabotati = new t_dev_presenti();
                DevClonati = new t_dev_presenti();
                DevAttivati = new t_dev_presenti();
                Aree = new T_prg_aree[MAX_NUM_PARTIZIONI];
                // Struct array elements already start zeroed, so the explicit new only resets
                // them. Because the counter is a byte, this and the other byte-counted loops end
                // only while their bound is at most 255.
                for (byte i = 0; i < MAX_NUM_PARTIZIONI; i++) Aree[i] = new T_prg_aree();
                Timers = new t_prg_timers[MAX_NUM_TIMERS];
                // Each timer needs its own nested arrays, since a default t_prg_timers leaves
                // week_days and exceptions null.
                for (byte i = 0; i < MAX_NUM_TIMERS; i++)
                {
                    Timers[i] = new t_prg_timers();
                    Timers[i].exceptions = new t_exception[MAX_NUM_EXCEPTIONS];
                    Timers[i].week_days = new t_timerange[MAX_NUM_DAYSOFWEEK];
                    for (byte j = 0; j < MAX_NUM_EXCEPTIONS; j++) Timers[i].exceptions[j] = new t_exception();
                    for (byte j = 0; j < MAX_NUM_DAYSOFWEEK; j++) Timers[i].week_days[j] = new t_timerange();
                }
                NumeriTel = new t_numtel[MAX_NUM_TELEFONO];
                for (byte i = 0; i < MAX_NUM_TELEFONO; i++) NumeriTel[i] = new t_numtel();
                Icona = new t_icona[MAX_NUM_ICONE];
                for (byte i = 0; i < MAX_NUM_ICONE; i++)
                {
                    Icona[i] = new t_icona();
                    Icona[i].DatiIco.dati = new byte[MAX_NUM_DATI_ICONA];
                }
                ModoIns = new t_prg_mod_ins[MAX_NUM_MODI_INS];
                for (byte i = 0; i < MAX_NUM_MODI_INS; i++)
                {
                    ModoIns[i] = new t_prg_mod_ins();
                    // For example, with MAX_NUM_PARTIZIONI = 8 this gives 8/2+1 = 5 bytes, and
                    // with 7 it gives 3+1 = 4 bytes.
                    ModoIns[i].modo = new byte[MAX_NUM_PARTIZIONI / 2 + 1];
                }
                Macro = new t_macro[MAX_NUM_MACRO];
                for (byte i = 0; i < MAX_NUM_MACRO; i++) Macro[i] = new t_macro();
                Chiavi = new t_prg_chiavi[MAX_NUM_CHIAVI];
                for (byte i = 0; i < MAX_NUM_CHIAVI; i++)
                {
                    Chiavi[i] = new t_prg_chiavi();
                    Chiavi[i].opzioni = new t_opzioni_chiavi();
                    Chiavi[i].macro_chiave = new t_macro_code();
                    Chiavi[i].macro_chiave1 = new t_macro_code();
                    Chiavi[i].macro_chiave2 = new t_macro_code();
                    Chiavi[i].macro_chiave3 = new t_macro_code();
                }
				Codici = new t_prg_codici[MAX_NUM_CODICI];
                for (byte i = 0; i < MAX_NUM_CODICI; i++)
                {
                    Codici[i] = new t_prg_codici();
                    Codici[i].tasti_funzione = new t_macro_code[MAX_TASTI_FUNZIONE];
                    Codici[i].tasti_generici = new t_macro_code[MAX_TASTI_GENERICI];
                    Codici[i].out_enable = new byte[MAX_NUM_MASK_USCITE];
                }
                // Int16 and UInt16 counters are used for the larger collections, which lets their
                // bounds go above 255.
                wls_pgm_data = new t_wls_pgm_data[MAX_NUM_TERMINALI_LOGICI];
                for (Int16 i = 0; i < MAX_NUM_TERMINALI_LOGICI; i++) wls_pgm_data[i] = new t_wls_pgm_data();
                Terminali = new t_prg_terminals[MAX_NUM_TERMINALI];
                for (byte i = 0; i < MAX_NUM_TERMINALI; i++)
                {
                    Terminali[i] = new t_prg_terminals();
                    Terminali[i].soglie = new byte[MAX_NUM_SOGLIE];
                }
                // The Uscite elements are left at their default and have no nested arrays, so they
                // need no per-element loop.
                Uscite = new t_prg_uscite[MAX_NUM_USCITE_FISSE];
                VettoreTerminaliFisici = new byte[MAX_NUM_TERMINALI_FISICI];
                // One array holds both blocks, so the loop bound is the sum of the two constants.
                Zone = new t_prg_zones[MAX_NUM_ZONE + MAX_NUM_ZONE_DOUBLING];
                for (byte i = 0; i < (MAX_NUM_ZONE + MAX_NUM_ZONE_DOUBLING); i++) Zone[i] = new t_prg_zones();
                eventi = new t_evento[MAX_NUM_EVENTI];
                // This loop builds eventi and also fills the two SmartLan email tables, which rely
                // on having the same length as eventi.
                for (Int16 i = 0; i < MAX_NUM_EVENTI; i++)
                {
                    SmartLan.EMailA[i].ID = i + 1;
                    SmartLan.EMailA[i].Sel = false;
                    SmartLan.EMailA[i].Mode = 0;
                    SmartLan.EMailA[i].Address = 0;
                    SmartLan.EMailA[i].Body = "";
                    SmartLan.EMailA[i].InsLog = false;
                    SmartLan.EMailA[i].Attachment = "";
                    SmartLan.EMailR[i].ID = i + 1;
                    SmartLan.EMailR[i].Sel = false;
                    SmartLan.EMailR[i].Mode = 1;
                    SmartLan.EMailR[i].Address = 0;
                    SmartLan.EMailR[i].Body = "";
                    SmartLan.EMailR[i].InsLog = false;
                    SmartLan.EMailR[i].Attachment = "";
                    eventi[i] = new t_evento();
                }
                tastiere = new t_prg_tastiere[MAX_NUM_TASTIERE];
                for (byte i = 0; i < MAX_NUM_TASTIERE; i++)
                {
                    tastiere[i] = new t_prg_tastiere();
                    tastiere[i].tasti_funzione = new t_macro_tast[MAX_NUM_F_TASTIERE];
                    for (byte j = 0; j < MAX_NUM_F_TASTIERE; j++) tastiere[i].tasti_funzione[j] = new t_macro_tast();
                }
                proxi = new t_prg_proxi[MAX_NUM_PROXI];
                for (byte i = 0; i < MAX_NUM_PROXI; i++) proxi[i] = new t_prg_proxi();
                //logger
                logger = new t_logger[MAX_NUM_LOGGER];
                for (UInt16 i = 0; i < MAX_NUM_LOGGER; i++) logger[i] = new t_logger();
                //descSoftware
                descSoft = new t_descr_software();
                descSoft.mess_liberi = new t_descr[MESS_LIBERI];
                descSoft.mess_fissi = new t_descr[MESS_FISSI];
                Descrizioni = new t_descr_user();
                Descrizioni.aree = new t_descr[MAX_NUM_PARTIZIONI];
                Descrizioni.timers = new t_descr[MAX_NUM_TIMERS];
                Descrizioni.telefono = new t_descr[MAX_NUM_TELEFONO];
                Descrizioni.modins = new t_descr[MAX_NUM_MODI_INS];
                Descrizioni.macro = new t_descr[MAX_NUM_MACRO];
                Descrizioni.chiavi = new t_descr[MAX_NUM_CHIAVI];
                Descrizioni.codici = new t_descr[MAX_NUM_CODICI];
                Descrizioni.zone = new t_descr[MAX_NUM_TERMINALI];
                Descrizioni.fisici = new t_descr[MAX_NUM_TERMINALI_FISICI];
                // logici gets twice MAX_NUM_TERMINALI_LOGICI entries, while wls_pgm_data gets
                // MAX_NUM_TERMINALI_LOGICI.
                Descrizioni.logici = new t_descr[MAX_NUM_TERMINALI_LOGICI * 2];
                Descrizioni.tastiere = new t_descr[MAX_NUM_TASTIERE];
                Descrizioni.proxi = new t_descr[MAX_NUM_PROXI];
                Descrizioni.expander = new t_descr[MAX_NUM_EXPANDER];
                Descrizioni.superkeys = new t_descr[MAX_NUM_SUPERTASTI];
                Descrizioni.uscitefisse = new t_descr[MAX_NUM_USCITE_FISSE];
                // MessaggiVocali is a struct field of this class, so its members are assigned in
                // place without rebuilding the struct.
                MessaggiVocali.buffmsg = new byte[SIZE_DATA_FLASH];
                MessaggiVocali.messaggi = new t_messaggi[MAX_NUM_MESSAGGI];
                // Fills buffmsg before the file is tried, so these contents remain wherever the
                // file is missing, unreadable or shorter than SIZE_DATA_FLASH.
                set_fixed_messages(MessaggiVocali.buffmsg, SIZE_DATA_FLASH);

                // Any exception while choosing or reading the file is swallowed, for example a
                // null LinguaCorrente, a short Firmware or an I/O error. Construction then
                // continues with the buffer as it stands.
                try
                {
                    string nomeFileMessages = "";
                    // ToUpper makes the match case-insensitive, so "English" selects ENGLISH. A
                    // language that matches no case falls to default, which picks the same English
                    // file.
                    switch (DatiGlobali.LinguaCorrente.ToUpper())
                    {
                        case "ITALIANO":
                        {
                            switch (Firmware.Substring(0, 3))
                            {
                                case "1.0":
                                {
                                    // The names start with a backslash, so path_msg is joined
                                    // without its own trailing separator. For other firmware
                                    // prefixes the name stays empty and the existence check tests
                                    // path_msg alone.
                                    nomeFileMessages = "\\messaggiIT.dat";
                                    break;
                                }
                            }
                           break;
                        }
                        case "ENGLISH":
                        {
                            switch (Firmware.Substring(0, 3))
                            {
                                case "1.0":
                                {
                                    nomeFileMessages = "\\messaggiEN.dat";
                                    break;
                                }
                            }
                           break;
                        }
                        case "ESPANOL":
                        {
                            switch (Firmware.Substring(0, 3))
                            {
                                case "1.0":
                                {
                                    nomeFileMessages = "\\messaggiES.dat";
                                    break;
                                }
                            }
                           break;
                        }
                        case "HRVATSKI":
                        {
                            switch (Firmware.Substring(0, 3))
                            {
                                case "1.0":
                                {
                                    nomeFileMessages = "\\messaggiCR.dat";
                                    break;
                                }
                            }
                           break;
                        }
                        default:
                        {
                            switch (Firmware.Substring(0, 3))
                            {
                                case "1.0":
                                {
                                    nomeFileMessages = "\\messaggiEN.dat";
                                    break;
                                }
                            }
                           break;
                        }
                    }

                    // File.Exists returns false rather than throwing for a missing file or an
                    // invalid path, so the buffer is then left unchanged.
                    if (System.IO.File.Exists(DatiGlobali.path_msg + nomeFileMessages))
                    {
                        var fileStream = new System.IO.FileStream(DatiGlobali.path_msg + nomeFileMessages, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                        if (fileStream != null)
                        {
                            // Reads exactly SIZE_DATA_FLASH positions one byte at a time, whatever
                            // the file's real length. Any extra bytes in the file are ignored.
                            for (Int32 i = 0; i < SIZE_DATA_FLASH; i++)
                            {
                                try
                                {
                                    // ReadByte returns -1 at end of stream, and Convert.ToByte(-1)
                                    // throws OverflowException, which is caught here. That
                                    // position keeps its earlier value, so a file 100 bytes short
                                    // leaves the last 100 bytes as set_fixed_messages wrote them.
                                    MessaggiVocali.buffmsg[i] = Convert.ToByte(fileStream.ReadByte());
                                }
                                catch
                                {

                                }
                            }
                            // The close is reached because the per-byte catch keeps each read
                            // failure from leaving the loop.
                            fileStream.Close();
                        }
                    }
                }
                catch
                {

                }
                // Combines bytes 8 and 9 of each record as low + high * 256. For example, bytes 2
                // and 0 give 2, but a nonzero high byte gives more than 255, and Convert.ToByte
                // then throws OverflowException outside any try, out of the constructor. The last
                // read index, (MAX_NUM_MESSAGGI - 1) * SIZE_DATAMESS + 9, must be below
                // SIZE_DATA_FLASH.
                for (Int32 i = 0; i < MAX_NUM_MESSAGGI; i++) MessaggiVocali.messaggi[i].TipoCodifica = Convert.ToByte(MessaggiVocali.buffmsg[i * SIZE_DATAMESS + 8] + MessaggiVocali.buffmsg[i * SIZE_DATAMESS + 9] * 256);
            }

        }

        /// <summary>
        /// Linear search of VettoreTerminaliFisici for the slot holding term. It returns that slot
        /// index, or 255 when no slot matches.
        /// </summary>
        public static byte getFisico(Tag_RAM_Globale ram, int term)
        {
            for (byte i = 0; i < MAX_NUM_TERMINALI_FISICI; i++)
            {
                // The first match wins, so with {0, 7, 7} and term 7 the result is 1. Slots never
                // filled stay 0, so term 0 matches the first such slot. A term outside 0 to 255
                // can never equal a byte and always yields 255.
                if (term == ram.VettoreTerminaliFisici[i]) return i;
            }
            return 255;
        }

        /// <summary>
        /// Passes "" as the default for a missing key. The result always overwrites value, whatever
        /// it held before.
        /// </summary>
        public static void LeggiValoriParametri(string parametro, ref string value, cIni myIni, string section)
        {
            string ret;
            //leggo variabile
            ret = myIni.ReadValue(section, parametro, "");
            value = ret;
        }
        
        /// <summary>
        /// Walks a control and all of its descendants, using each control's Tag as the INI key in
        /// section. The value read decides visibility, height or the shared ISVALROTRA flag,
        /// depending on the control type.
        /// </summary>
        public static void ImpostaParametriForm(System.Windows.Forms.Control control, cIni myIni, string section)
        {
            string ret;
            // Only the value "1" makes the control visible. Any other value, including the "0"
            // default for a missing key, leaves Visible as it was and never hides the control.
            if (control is System.Windows.Forms.Label)
            {
                if (control.Tag != null)
                {
                    ret = myIni.ReadValue(section, control.Tag.ToString(), "0");
                    if (ret == "1")
                    {
                        control.Visible = true;
                    }
                }
            }
            // Uses the same visibility rule as labels.
            if (control is UltraCheckEditor)
            {
                if (control.Tag != null)
                {
                    ret = myIni.ReadValue(section, control.Tag.ToString(), "0");
                    if (ret == "1")
                    {
                        control.Visible = true;
                    }
                }
            }

            // Uses the same visibility rule as labels.
            if (control is System.Windows.Forms.NumericUpDown)
            {
                if (control.Tag != null)
                {
                    ret = myIni.ReadValue(section, control.Tag.ToString(), "0");
                    if (ret == "1")
                    {
                        control.Visible = true;
                    }
                }
            }


            // Sets the panel height from the key, defaulting to 35 when the key is missing. A
            // non-numeric value throws FormatException, and one outside Int16 throws
            // OverflowException; neither is caught here.
            if (control is System.Windows.Forms.Panel)
            {
                if (control.Tag != null)
                {
                    Int16 retx = Convert.ToInt16(myIni.ReadValue(section, control.Tag.ToString(), "35"));
                    control.Height = retx;
                }
            }

            // ISVALROTRA is one shared value, so when several buttons carry Tags the last one
            // visited wins. Convert.ToBoolean accepts "True" or "False" in any case but throws
            // FormatException on "1" or "0".
            if (control is System.Windows.Forms.Button)
            {
                if (control.Tag != null)
                {
                    // A button whose Tag has no INI key keeps the current value.
                    ISVALROTRA = Convert.ToBoolean(myIni.ReadValue(section, control.Tag.ToString(), ISVALROTRA.ToString()));
                }
            }

            // Recurses depth-first into every child, so controls inside nested panels are reached
            // too. The type checks are independent ifs, so a control matching none of them still
            // has its children processed.
            foreach (System.Windows.Forms.Control ctrl in control.Controls)
            {
                ImpostaParametriForm(ctrl, myIni, section);

            }
        }
    }
}
