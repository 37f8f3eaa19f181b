/*
 * Holds shared constants, limits and default initializers for configuring an alarm control panel,
 * as one part of the partial class general. Fixed codes are const: model strings, communication
 * results, memory areas, device types, section indices and option numbers. Limits and event codes
 * are static fields that start at zero and are assigned after construction. The constructor fills
 * the Release table and, for a non-empty firmware string, builds a Tag_RAM_Globale before calling
 * InizializzaVariabili. The Inizializza* methods loop up to those static limits, so while a limit
 * is still zero its loop writes nothing and those limits must be set first.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Microsoft.VisualBasic;

using AxACTIVEVOICEPROJECTLib ;
using myLib;
using System.Runtime.InteropServices;

namespace Centrale2
{
   public partial class general
   {
      // definizione dei modelli di centrale
      public const string MODELLO_0 = "0510B";
      /// <summary>
      /// Model codes as strings; each is a four-digit group followed by one letter (B, V or M), and
      /// the constant numbering does not follow any order in the codes.
      /// </summary>
      public const string MODELLO_1 = "0510V";
      public const string MODELLO_2 = "1030B";
      public const string MODELLO_3 = "1030V";
      public const string MODELLO_4 = "0510M";
      public const string MODELLO_5 = "1030M";

      // definizioni dei valori massimi delle strutture ICONE
      public const byte MAX_NUM_OPZIONI = 10;

      //===============================================================
      // Stringhe descrittive statiche, sia di comunicazioni che di chiavi, codici, ecc...
      public const byte COMM_TUTTAPPOSTO = 0;
      /// <summary>
      /// Communication results share one byte scale: 0 to 5 are outcomes of an exchange, while 255
      /// sits apart from them and marks the initialized state.
      /// </summary>
      public const byte COMM_ERRORE = 1;
      public const byte COMM_ASSENTE = 2;
      public const byte COMM_VERSIONE = 3;
      public const byte COMM_ERROR_TIPOCENTR = 4;
      public const byte COMM_LOCKED = 5;
      public const byte COMM_INIZIALIZZATA = 255;

      /// <summary>
      /// 65535 is ushort.MaxValue, the largest value a 16-bit count or index can hold.
      /// </summary>
      public const int LEGGI_TUTTI = 65535;                  // costante di lettura flash.
      public static bool ISVALROTRA = false;                  // booleana gestione prova tavoli, aggiunte generiche e pulsante cerca
      public static bool ISVALROTRASOFTWARE = false;          // booleana gestione software, aggiunte generiche e convenzione

      /// <summary>
      /// Selectors for the memory area an operation targets; EEPROM and EEFLASH use the top byte
      /// values, while RAM is zero.
      /// </summary>
      public const byte EEPROM = 0xFF;
      public const byte EEFLASH = 0xFE;
      public const byte RAM = 0x00;

      //===================================================================

      public const byte PROXY = 0x01;
      /// <summary>
      /// Bus device type codes; these are type identifiers, not array positions, so EXPANDER (3) is
      /// numerically below TASTIERA (4) and the value 2 is unused.
      /// </summary>
      public const byte TASTIERA = 0x04;
      public const byte EXPANDER = 0x03;

      /// <summary>
      /// Small section indices that are only meaningful within their own group: nPARTIZIONI, nZONE
      /// and nCODICI all equal 0, so the same number selects different things depending on which
      /// table it indexes.
      /// </summary>
      public const byte nTASTIERE = 0;
      public const byte nPROXY = 1;
      public const byte nESPANSIONI = 2;
      
      public const byte nIMPIANTO = 3;

      public const byte nPARTIZIONI = 0;
      public const byte nTERMINALI = 1;
      public const byte nZONE = 0;
      public const byte nUSCITE = 1;
      public const byte nMODIINSERIMENTO = 2;
      public const byte nTIMER = 3;
      public const byte nUTENTI = 4;
      public const byte nCODICI = 0;
      public const byte nCHIAVI = 1;
      public const byte nTELEFONO = 5;
      public const byte nEVENTI = 6;
      public const byte nMESSAGGIVOCALI = 7;
      public const byte nLAN = 8;
      public const byte nWIRELESS = 9;
      public const byte nLOGGER = 10;

      /// <summary>
      /// Unlike the n* indices, the LIVING_* values run from 0 to 20 without gaps or repeats, so
      /// each one picks a distinct configuration section.
      /// </summary>
      public const byte LIVING_CENTRALE = 0;
      public const byte LIVING_PARTIZIONI = 1;
      public const byte LIVING_MODI_INSERIMENTO = 2;
      public const byte LIVING_UTENTI = 3;
      public const byte LIVING_CODICI = 4;
      public const byte LIVING_CHIAVI = 5;
      public const byte LIVING_TIMER = 6;
      public const byte LIVING_EVENTI = 7;
      public const byte LIVING_TELEFONO = 8;
      public const byte LIVING_LOGGER = 9;
      public const byte LIVING_TERMINALI = 10;
      public const byte LIVING_ZONE = 11;
      public const byte LIVING_USCITE = 12;
      public const byte LIVING_MESSAGGI_VOCALI = 13;
      public const byte LIVING_TASTIERE = 14;
      public const byte LIVING_PROXI = 15;
      public const byte LIVING_ESPANSIONI = 16;
      public const byte LIVING_SMARTLAN = 17;
      public const byte LIVING_WIRELESS = 18;
      public const byte LIVING_MESSAGGI_VOCALI_LIBERI = 19;
      public const byte LIVING_MESSAGGI_VOCALI_FISSI = 20;

      /// <summary>
      /// Two-by-two table; the constructor reallocates it and writes only [0,0] and [1,0], so the
      /// second column stays null.
      /// </summary>
      public static string[,] Release;

      /// <summary>
      /// These static sizes keep C#'s default of zero until assigned, so any loop or array
      /// allocation that uses them before assignment gets a count of zero.
      /// </summary>
      public static int MAX_NUM_MESSAGGI;

      public static int SIZE_DATA_FLASH;

      /// <summary>
      /// SIZE_DATAMESS equals 10, and InizializzaTastiere also compares a function-key index
      /// against it, so changing it shifts which key gets the preset that is meant for key 10.
      /// </summary>
      public const int SIZE_DATAMESS = 10;
      public const byte MAX_NUM_RAMI_BASE = 19;
      public const byte N_TASTI_RADIOCOMANDO = 4;
      /// <summary>
      /// These byte limits cap their counts at 255, and each loop that uses one as its bound runs
      /// with a byte counter of the same width.
      /// </summary>
      public static byte MAX_NUM_TIPI_TELEFONICI;
      public static byte MAX_NUM_TIPI_INSERIMENTO;
      public static byte MAX_NUM_MASK_USCITE;
      public static byte MAX_NUM_TIPI_ZONE;
      public static byte MAX_NUM_BILANCIAMENTO;
      public static byte MAX_NUM_STATI_BILANCIAMENTO;
      public static byte MAX_NUM_RIGHE;
      public static byte MAX_NUM_COLONNE;
      public static byte MAX_NUM_DATI_ICONA;
      public static byte MAX_NUM_ICONE;

      public static byte MAX_NUM_PARTIZIONI;
      public static byte MAX_NUM_DATI_PARTIZIONI;
      public static byte MAX_NUM_TIMERS;
      public static byte MAX_NUM_DATI_TIMERS;
      public static byte MAX_NUM_DATI_TERMINALI;

      public static byte MAX_NUM_TELEFONO;
      public static byte MAX_NUM_DATI_TELEFONO;
      public static byte MAX_NUM_CIFRE_TELEFONO;
      public static byte MAX_NUM_EXCEPTIONS;

      public static byte MAX_NUM_DAYSOFWEEK;

      public static byte MAX_NUM_MODI_INS;
      public static byte MAX_NUM_DATI_MODI_INS;
      public static byte MAX_NUM_MACRO;

      public static byte MAX_NUM_CHIAVI;
      public static byte MAX_NUM_DATI_CHIAVI;
      public static byte MAX_NUM_CODICI;
      public static byte MAX_NUM_DATI_CODICI;

      public static byte MAX_TASTI_FUNZIONE;
      public static byte MAX_TASTI_GENERICI;
      public static byte MAX_NUM_SOGLIE;

      //////////////////////////////////////////
      public const byte CHIAVI_OPZ_RONDA=0;
      /// <summary>
      /// Option numbers for keys; they are not contiguous, because 4 to 6 have no name here and
      /// VIA_RADIO is 7.
      /// </summary>
      public const byte CHIAVI_OPZ_SERVIZIO=1;
      public const byte CHIAVI_OPZ_MACRO=2;
      public const byte CHIAVI_OPZ_NO_DIS=3;
      public const byte CHIAVI_OPZ_VIA_RADIO=7;

      /// <summary>
      /// Option numbers for user codes, contiguous from 0 to 6.
      /// </summary>
      public const byte CODICI_OPZ_UTENTE_PRIMARIO=0;
      public const byte CODICI_OPZ_FILTRO_CON_AREE=1;
      public const byte CODICI_OPZ_RONDA=2;
      public const byte CODICI_OPZ_MENU_TESTO=3;
      public const byte CODICI_OPZ_MENU_UTENTE=4;
      public const byte CODICI_OPZ_VOICE_ON=5;
      public const byte CODICI_OPZ_REMOTO=6;

      /// <summary>
      /// Menu and request permissions for a code, numbered from 0 to 12, which gives thirteen
      /// entries in all.
      /// </summary>
      public const byte CODICI_ABILITA_MENU_GEST_ALLARMI=0;
      public const byte CODICI_ABILITA_MENU_INSERIMENTI=1;
      public const byte CODICI_ABILITA_MENU_ATTIVAZIONI=2;
      public const byte CODICI_ABILITA_MENU_VISUALIZZAZIONE=3;
      public const byte CODICI_ABILITA_MENU_CONTROLLO_USCITE=4;
      public const byte CODICI_ABILITA_MENU_DATA_ORA=5;
      public const byte CODICI_ABILITA_MENU_IMPOSTAZIONE_TASTIERA=6;
      public const byte CODICI_ABILITA_MENU_CAMBIO_PIN=7;
      public const byte CODICI_ABILITA_RICH_TELEASSISTENZA=8;
      public const byte CODICI_ABILITA_RICH_STRAORDINARIO=9;
      public const byte CODICI_ABILITA_MENU_FUNZIONI_TELEFONICHE=10;
      public const byte CODICI_ABILITA_MENU_TERMOSTATO=11;
      public const byte CODICI_ABILITA_MENU_PROVA_IMPIANTO=12;

      /// <summary>
      /// Option numbers for terminals, from 0x00 to 0x06.
      /// </summary>
      public const byte TERMINALI_POLARITA=0x00;
      public const byte TERMINALI_MONOSTABILE=0x01;
      public const byte TERMINALI_BEEP=0x02;
      public const byte TERMINALI_LED=0x03;
      public const byte TERMINALI_NO_OFF_SU_RIP=0x04;
      public const byte TERMINALI_CONTROLLO_REMOTO=0x05;
      public const byte TERMINALI_TERM_SU_TASTIERA=0x06;

      /// <summary>
      /// A terminal works as a zone, an output, or both (MISTO).
      /// </summary>
      public const byte TERMINALE_TIPO_ZONA=0x00;
      public const byte TERMINALE_TIPO_USCITA=0x01;
      public const byte TERMINALE_TIPO_MISTO=0x02;

      /// <summary>
      /// Zone types from 0x00 to 0x0B, twelve in all, with no gaps.
      /// </summary>
      public const byte ZONA_TIPO_IMMEDIATA=0x00;
      public const byte ZONA_TIPO_RITARDATA=0x01;
      public const byte ZONA_TIPO_PERCORSO=0x02;
      public const byte ZONA_TIPO_PANICO=0x03;
      public const byte ZONA_TIPO_24ORE=0x04;
      public const byte ZONA_TIPO_INCENDIO=0x05;
      public const byte ZONA_TIPO_TECNOLOGICA=0x06;
      public const byte ZONA_TIPO_GUASTO=0x07;
      public const byte ZONA_TIPO_INSERIMENTO=0x08;
      public const byte ZONA_TIPO_COMMUTAZIONE=0x09;
      public const byte ZONA_TIPO_INSEGUIMENTO=0x0A;
      public const byte ZONA_TIPO_CONTEGGIO=0x0B;

      /// <summary>
      /// Zone option numbers from 0x00 to 0x06.
      /// </summary>
      public const byte ZONA_OPZ_NON_ESCLUDIBILE=0x00;
      public const byte ZONA_OPZ_AUTOESCLUDIBILE=0x01;
      public const byte ZONA_OPZ_CAMPANELLO=0x02;
      public const byte ZONA_OPZ_TEST=0x03;
      public const byte ZONA_OPZ_SILENZIOSA=0x04;
      public const byte ZONA_OPZ_INTERNA=0x05;
      public const byte ZONA_OPZ_AND=0x06;

      /// <summary>
      /// Zone input levels; 0x05 has no name here, and TAPPARELLA and INERZIALE continue at 0x06
      /// and 0x07.
      /// </summary>
      public const byte ZONA_LIVELLO_ALLARME=0x00;
      public const byte ZONA_LIVELLO_SABOTAGGIO=0x01;
      public const byte ZONA_LIVELLO_RIPOSO=0x02;
      public const byte ZONA_LIVELLO_ALLARME_ZONA_1=0x03;
      public const byte ZONA_LIVELLO_ALLARME_ZONA_2=0x04;
      public const byte ZONA_TAPPARELLA = 0x06;
      public const byte ZONA_INERZIALE = 0x07;

      /// <summary>
      /// Keypad mode numbers from 0 to 3, with a separate value, TASTIERA_ATTIVA, for the active
      /// state.
      /// </summary>
      public const byte TASTIERA_AUTENTICAZIONE=0;
      public const byte TASTIERA_AUTENTICAZIONE_S=1;
      public const byte TASTIERA_CONFERMA=2;
      public const byte TASTIERA_BYPASS=3;

      public const byte TASTIERA_ATTIVA=0x00;

      /// <summary>
      /// Fixed limits: 3 super keys, 16 characters (0x10) and 20 address-book entries (0x14).
      /// </summary>
      public const byte MAX_NUM_SUPERTASTI=0x03;
      public const byte MAX_CARATTERI=0x10;

      public const byte MAX_NUM_ADDRESSBOOK=0x14;

      /// <summary>
      /// Event categories, numbered from 0x00 to 0x05.
      /// </summary>
      public const byte CAT_ALLARMI=0x00;
      public const byte CAT_INSERIMENTI=0x01;
      public const byte CAT_ESC_CANC=0x02;
      public const byte CAT_GUASTI=0x03;
      public const byte CAT_AUT=0x04;
      public const byte CAT_MISC=0x05;

      // Variabili di dipendenza dal Firmware
      // -------------------------------------
      public static byte MAX_NUM_TERMINALI;
      /// <summary>
      /// These are filled per firmware and stay zero until then; MAX_NUM_TERMINALI,
      /// MAX_NUM_TASTIERE, MAX_NUM_F_TASTIERE, MAX_NUM_PROXI and MAX_NUM_EXPANDER bound the loops
      /// of the initializers below.
      /// </summary>
      public static byte MAX_NUM_USCITE_FISSE;
      public static byte MAX_NUM_TERMINALI_LOGICI;
      public static byte MAX_NUM_TERMINALI_FISICI;
      public static byte MAX_NUM_USCITE;
      public static byte MAX_NUM_ZONE;
      public static byte MAX_NUM_ZONE_DOUBLING;
      public static byte MAX_NUM_ZONE_REALI;
      public static byte MAX_NUM_INTESTAZIONI_MESSAGGI;
      /// <summary>
      /// MAX_NUM_EVENTI is ushort, so unlike the byte limits around it, it can go past 255.
      /// </summary>
      public static ushort MAX_NUM_EVENTI;
      public static byte MAX_NUM_DATI_EVENTI;
      public static byte MAX_NUM_TASTIERE;
      public static byte MAX_NUM_F_TASTIERE;
      public static byte MAX_NUM_DATI_TASTIERE;
      public static byte MAX_NUM_PROXI;
      public static byte MAX_NUM_DATI_PROXI;
      public static byte MAX_NUM_EXPANDER;
      public static byte MAX_NUM_INT_EVENTI;
      public static byte MAX_NUM_LOGGER;
      public static byte MAX_NUM_DATI_LOGGER;
      /// <summary>
      /// MESS_LIBERI and MESS_FISSI size the two message groups, and InizializzaDescrizioneMessaggi
      /// numbers the fixed messages after the free ones.
      /// </summary>
      public static byte MESS_LIBERI;
      public static byte MESS_FISSI;
      public static byte PROGRAM_MODE;
      public static byte PART_AUTORESET;
      public static byte PART_SELF_ARM;
      public static byte PART_RESET_TEL;
      // -------------------------------------

      // variabili per la gestione degli eventi

      public static int ALLARME_ZONA;
      /// <summary>
      /// Event codes are static ints rather than const, so their values are assigned at run time
      /// and read as zero until then.
      /// </summary>
      public static int SABOTAGGIO_TERMINALE;
      public static int ALLARME_PARTIZIONE_INS_TOTALE;
      public static int ALLARME_PARTIZIONE_INS_PERIMETRALE;
      public static int SABOTAGGIO_PARTIZIONE;
      public static int ESCLUSIONE_ZONA;
      public static int PARTIZIONE_NON_PRONTA_INS;
      public static int RICHIESTA_INS_PARTIZIONE;
      public static int RICHIESTA_INS_PARTIZIONE_STAY;
      public static int INSERIMENTO_EFF_PART;
      public static int INSERIMENTO_EFF_PART_STAY;
      public static int RESET_PARTIZIONE;
      public static int TEMPO_DI_USCITA_PARTIZIONE;
      public static int TEMPO_DI_INGRESSO_PARTIZIONE;
      public static int TEMPO_DI_PREAVVISO_PARTIZIONE;
      public static int RICHIESTA_STRAORDINARIO_PARTIZIONE;
      public static int CAMPANELLO_PARTIZIONE;
      public static int RICONOSCIMENTO_CODICE_UTENTE;
      public static int RICONOSCIMENTO_CHIAVE_VALIDA;
      public static int RICONOSCIMENTO_CODICE_SU_TASTIERA;
      public static int RICONOSCIMENTO_CHIAVE_SU_LETTORE;
      public static int RICONOSCIMENTO_CODICE_SU_PARTIZIONE;
      public static int RICONOSCIMENTO_CHIAVE_SU_PARTIZIONE;
      public static int TELEFONATA_FALLITA;
      public static int TIMER;
      public static int SUPERTASTO;
      public static int SABOTAGGIO_CENTRALE_ANTIAPERTURA;
      public static int SABOTAGGIO_CENTRALE_ANTISTRAPPO;
      public static int GUASTO_FUSIBILE_ZONE;
      public static int GUASTO_FUSIBILE_IBUS;
      public static int BATTERIA_INEFF;
      public static int MANCANZA_RETE;
      public static int SABOTAGGIO_EXPANDER;
      public static int SABOTAGGIO_TASTIERA;
      public static int SABOTAGGIO_LETTORE;
      public static int SCOMPARSA_EXPANDER;
      public static int SCOMPARSA_TASTIERA;
      public static int SCOMPARSA_LETTORE;
      public static int OSCURAMENTO_RADIO;
      public static int BATTERIA_BASSA_ZONA_WIRELESS;
      public static int SCOMPARSA_ZONA_WIRELESS;
      public static int RICONOSCIMENTO;
      public static int CODICE_FALSO;
      public static int CHIAVE_FALSA;
      public static int GUASTO_LINEA_TELEFONICA;
      public static int EVENTO_TEST_PERIODICO;
      public static int PERDITA_DATARIO;
      public static int LOGGER_70;
      public static int TELEFONATA_OK;
      public static int INGRESSO_IN_PROGRAMMAZIONE;
      public static int TELEFONATA_IN_CORSO;
      public static int MALFUNZIONAMENTO_USCITA;

      // variabili per la gestione degli INDICI eventi

      public static int IDX_ALLARME_ZONA;
      /// <summary>
      /// Each IDX_ field pairs with the event code of the same name without the prefix and holds
      /// that event's index, which is also zero until assigned.
      /// </summary>
      public static int IDX_SABOTAGGIO_TERMINALE;
      public static int IDX_ALLARME_PARTIZIONE_INS_TOTALE;
      public static int IDX_ALLARME_PARTIZIONE_INS_PERIMETRALE;
      public static int IDX_SABOTAGGIO_PARTIZIONE;
      public static int IDX_ESCLUSIONE_ZONA;
      public static int IDX_PARTIZIONE_NON_PRONTA_INS;
      public static int IDX_RICHIESTA_INS_PARTIZIONE;
      public static int IDX_RICHIESTA_INS_PARTIZIONE_STAY;
      public static int IDX_INSERIMENTO_EFF_PART;
      public static int IDX_INSERIMENTO_EFF_PART_STAY;
      public static int IDX_RESET_PARTIZIONE;
      public static int IDX_TEMPO_DI_USCITA_PARTIZIONE;
      public static int IDX_TEMPO_DI_INGRESSO_PARTIZIONE;
      public static int IDX_TEMPO_DI_PREAVVISO_PARTIZIONE;
      public static int IDX_RICHIESTA_STRAORDINARIO_PARTIZIONE;
      public static int IDX_CAMPANELLO_PARTIZIONE;
      public static int IDX_RICONOSCIMENTO_CODICE_UTENTE;
      public static int IDX_RICONOSCIMENTO_CHIAVE_VALIDA;
      public static int IDX_RICONOSCIMENTO_CODICE_SU_TASTIERA;
      public static int IDX_RICONOSCIMENTO_CHIAVE_SU_LETTORE;
      public static int IDX_RICONOSCIMENTO_CODICE_SU_PARTIZIONE;
      public static int IDX_RICONOSCIMENTO_CHIAVE_SU_PARTIZIONE;
      public static int IDX_TELEFONATA_FALLITA;
      public static int IDX_TIMER;
      public static int IDX_SUPERTASTO;
      public static int IDX_SABOTAGGIO_CENTRALE_ANTIAPERTURA;
      public static int IDX_SABOTAGGIO_CENTRALE_ANTISTRAPPO;
      public static int IDX_GUASTO_FUSIBILE_ZONE;
      public static int IDX_GUASTO_FUSIBILE_IBUS;
      public static int IDX_BATTERIA_INEFF;
      public static int IDX_MANCANZA_RETE;
      public static int IDX_SABOTAGGIO_EXPANDER;
      public static int IDX_SABOTAGGIO_TASTIERA;
      public static int IDX_SABOTAGGIO_LETTORE;
      public static int IDX_SCOMPARSA_EXPANDER;
      public static int IDX_SCOMPARSA_TASTIERA;
      public static int IDX_SCOMPARSA_LETTORE;
      public static int IDX_OSCURAMENTO_RADIO;
      public static int IDX_BATTERIA_BASSA_ZONA_WIRELESS;
      public static int IDX_SCOMPARSA_ZONA_WIRELESS;
      public static int IDX_RICONOSCIMENTO;
      public static int IDX_CODICE_FALSO;
      public static int IDX_CHIAVE_FALSA;
      public static int IDX_GUASTO_LINEA_TELEFONICA;
      public static int IDX_EVENTO_TEST_PERIODICO;
      public static int IDX_PERDITA_DATARIO;
      public static int IDX_LOGGER_70;
      public static int IDX_TELEFONATA_OK;
      public static int IDX_INGRESSO_IN_PROGRAMMAZIONE;
      public static int IDX_TELEFONATA_IN_CORSO;
      public static int IDX_MALFUNZIONAMENTO_USCITA;

      /// <summary>
      /// Event option and combinator values, assigned at run time like the event codes above.
      /// </summary>
      public static byte EVENTO_COMBINATORE_AUTOMATICO;
      public static byte EVENTO_COMBINATORE_MESSAGGIO_DI_INDIRIZZO;
      public static byte EVENTO_COMBINATORE_MESSAGGIO_ATTIVAZIONE_LOCALE;
      public static byte EVENTO_COMBINATORE_MESSAGGIO_RIPRISTINO_LOCALE;
      public static byte EVENTO_OPT_LOGGABLE_ON;
      public static byte EVENTO_OPT_LOGGABLE_OFF;
      public static byte EVENTO_OPT_EVENTO_PERIODICO;
      public static byte EVENTO_OPT_SILENZIOSO;
      public static byte EVENTO_OPT_RESET_CODA_TELEFONICA;
      public static byte EVENTO_PRIORITARIO;

      /// <summary>
      /// Command codes for starting and ending proxy address programming.
      /// </summary>
      public static int CMD_INIZIO_PRG_IND_PROXI;
      public static int CMD_FINE_PRG_IND_PROXI;


      /// <summary>
      /// Native import: the byte array is marshaled as a pointer to its data with length passed
      /// alongside it, and the bool return uses the default 4-byte Win32 BOOL marshaling.
      /// SetLastError lets Marshal.GetLastWin32Error read the error code after the call.
      /// </summary>
      [DllImport("messaggi_ability.dll", SetLastError = true)]
      private static extern bool set_fixed_messages(byte[] bufmsg, int length);


		//============================================================
      // Metodi della classe generale
      public general(byte TipoCentrale, globaldef.globaldatatype DatiGlobali,String Firmware)
      {
         // Release is static, so every construction replaces the table that all other users of the
         // class share.
         Release = new string[2, 2];
         Release[0, 0] = "1.0x";
         Release[1, 0] = "2.0x";

         // The RAM structure and the variable setup run only when Firmware is not the empty
         // string; otherwise only Release is set.
         if (Firmware != "")
         {
            // prima devo caricare la struttura per avere l'abilitazione della centrale
            Tag_RAM_Globale DatiGlobaliRAM = new Tag_RAM_Globale(TipoCentrale, DatiGlobali, Firmware);

            // This call comes after the RAM structure is built, so any setup it does can rely on
            // that structure already existing.
            InizializzaVariabili(TipoCentrale, Firmware);
         }
      }
      
      /// <summary>
      /// Returns the low nibble when hi_lo is 0 and the high nibble for any other value, shifted
      /// down into 0 to 15; for data 0xA7, hi_lo 0 gives 0x07 and hi_lo 1 gives 0x0A.
      /// </summary>
      public static byte RestituisciNibble(byte hi_lo, byte data)
      {
         if (hi_lo == 0) return (byte)(data & 0x0F);
         else return (byte)((data & 0xF0) >> 4);
      }
      
      /// <summary>
      /// Replaces one nibble of data in place and leaves the other untouched; val is masked to its
      /// low four bits first, so a value over 15 cannot spill into the other nibble. For example,
      /// with data 0xA7 and val 0x3C, the mask reduces val to 0x0C, so hi_lo 0 gives 0xAC and hi_lo
      /// 1 gives 0xC7.
      /// </summary>
      public static void ImpostaNibble(byte hi_lo, ref byte data, byte val)
      {
         if (hi_lo == 0) data = (byte)((data & 0xF0) | (val & 0x0F));
         else data = (byte)((data & 0x0F) | ((val & 0x0F) << 4));
      }

      /// <summary>
      /// Writes default settings for keypads 0 to MAX_NUM_TASTIERE-1, giving each a name, area mask
      /// 1, zero flags and preset function keys 0 to 11. Function keys at index 12 or above keep
      /// whatever they held before. The tast array, descr.tastiere and each tasti_funzione array
      /// must be at least as long as the matching limit, or the indexing throws.
      /// </summary>
      public static void InizializzaTastiere(ref t_prg_tastiere[] tast, ref t_descr_user descr, globaldef.globaldatatype datiglob)
      {
         for (byte n = 0; n < MAX_NUM_TASTIERE; n++)
         {
            // The name is string 9185 from the global table, a space and a 1-based three-digit
            // number, so n = 4 yields the suffix "005".
            descr.tastiere[n].descrizione = StringheFunct.CercaStringa(9185, datiglob.StringheGlobali, 0, true) + ' ' + (n + 1).ToString("000");

            tast[n].aree = 1;
            tast[n].flags = 0;

            for (byte i = 0; i < MAX_NUM_F_TASTIERE; i++)
            {
               // These are separate if tests rather than an else chain, but each index matches at
               // most one of them, so every key from 0 to 11 gets exactly one preset.
               if (i == 0)
               {
                  // Keys 0 and 1 both get tipo 1 with opzioni 3 and differ only in parametro (0
                  // and 1).
                  tast[n].tasti_funzione[i].opzioni.opzioni = 3;
                  tast[n].tasti_funzione[i].parametro = 0;
                  tast[n].tasti_funzione[i].tipo = 1;
               }
               if (i == 1)
               {
                  tast[n].tasti_funzione[i].opzioni.opzioni = 3;
                  tast[n].tasti_funzione[i].parametro = 1;
                  tast[n].tasti_funzione[i].tipo = 1;
               }
               if (i == 2)
               {
                  tast[n].tasti_funzione[i].opzioni.opzioni = 1;
                  tast[n].tasti_funzione[i].parametro = 0;
                  tast[n].tasti_funzione[i].tipo = 2;
               }
               if (i == 3)
               {
                  tast[n].tasti_funzione[i].opzioni.opzioni = 1;

                  tast[n].tasti_funzione[i].parametro = 0;
                  tast[n].tasti_funzione[i].tipo = 4;
               }
               if (i == 4)
               {
                  tast[n].tasti_funzione[i].opzioni.opzioni = 1;
                  tast[n].tasti_funzione[i].parametro = 0;
                  tast[n].tasti_funzione[i].tipo = 19;
               }
               if (i == 5)
               {
                  tast[n].tasti_funzione[i].opzioni.opzioni = 0;
                  tast[n].tasti_funzione[i].parametro = 0;
                  tast[n].tasti_funzione[i].tipo = 29;
               }
               if (i == 6)
               {
                  tast[n].tasti_funzione[i].opzioni.opzioni = 0;
                  tast[n].tasti_funzione[i].parametro = 0;
                  tast[n].tasti_funzione[i].tipo = 36;
               }
               if (i == 7)
               {
                  tast[n].tasti_funzione[i].opzioni.opzioni = 0;
                  tast[n].tasti_funzione[i].parametro = 0;
                  tast[n].tasti_funzione[i].tipo = 35;
               }
               if (i == 8)
               {
                  tast[n].tasti_funzione[i].opzioni.opzioni = 0;
                  tast[n].tasti_funzione[i].parametro = 0;
                  tast[n].tasti_funzione[i].tipo = 14;
               }
               if (i == 9)
               {
                  tast[n].tasti_funzione[i].opzioni.opzioni = 0;
                  tast[n].tasti_funzione[i].parametro = 0;
                  tast[n].tasti_funzione[i].tipo = 11;
               }
               // This is the branch for key 10, because SIZE_DATAMESS is 10.
               if (i == SIZE_DATAMESS)
               {
                  tast[n].tasti_funzione[i].opzioni.opzioni = 1;
                  tast[n].tasti_funzione[i].parametro = 0;
                  tast[n].tasti_funzione[i].tipo = 34;
               }
               if (i == 11)
               {
                  tast[n].tasti_funzione[i].opzioni.opzioni = 0;
                  tast[n].tasti_funzione[i].parametro = 0;
                  tast[n].tasti_funzione[i].tipo = 18;
               }
            }
         }
      }

      /// <summary>
      /// Sets the presence byte to 0, so no expander counts as present, then names expanders 0 to
      /// MAX_NUM_EXPANDER-1 with string 9186 plus a 1-based three-digit number, for example "001"
      /// for the first.
      /// </summary>
      public static void InizializzaEspansioni(ref t_ep_expander_presenti esp, ref general.t_descr_user descr, globaldef.globaldatatype datiglob)
      {
         esp.presenti = 0;

         for (byte n = 0; n < MAX_NUM_EXPANDER; n++) descr.expander[n].descrizione = StringheFunct.CercaStringa(9186, datiglob.StringheGlobali, 0, true) + ' ' + (n + 1).ToString("000");
      }

      /// <summary>
      /// Gives each proxy reader from 0 to MAX_NUM_PROXI-1 a name built from string 9177, area mask
      /// 1 and four colored insertion slots with parametro 0. Only the red slot gets tipo 1; blue,
      /// yellow and green get tipo 0.
      /// </summary>
      public static void InizializzaProxi(ref t_prg_proxi[] proxi, ref t_descr_user descr, globaldef.globaldatatype datiglob)
      {
         for (byte n = 0; n < MAX_NUM_PROXI; n++)
         {
            descr.proxi[n].descrizione = StringheFunct.CercaStringa(9177, datiglob.StringheGlobali, 0, true) + ' ' + (n + 1).ToString("000");

            proxi[n].aree = 1;

            proxi[n].mod_ins_blu.tipo = 0;
            proxi[n].mod_ins_blu.parametro = 0;
            proxi[n].mod_ins_giallo.tipo = 0;
            proxi[n].mod_ins_giallo.parametro = 0;
            proxi[n].mod_ins_rosso.tipo = 1;
            proxi[n].mod_ins_rosso.parametro = 0;
            proxi[n].mod_ins_verde.tipo = 0;
            proxi[n].mod_ins_verde.parametro = 0;
         }
      }

      /// <summary>
      /// Free messages are labeled with string 9080 and their 1-based number, then the same label
      /// again in parentheses; n = 0 gives "&lt;s&gt;1 (&lt;s&gt;1)", where &lt;s&gt; is that
      /// string. Fixed messages take their text from descrizioni.modins[n], so modins needs at
      /// least MESS_FISSI entries.
      /// </summary>
      public static void InizializzaDescrizioneMessaggi(ref t_descr_software descr, t_descr_user descrizioni, globaldef.globaldatatype datiglob, String Firmware)
      {

         for (byte n = 0; n < general.MESS_LIBERI; n++)
         {
            descr.mess_liberi[n].descrizione = StringheFunct.CercaStringa(9080, datiglob.StringheGlobali, 0, true) + Convert.ToString(n + 1) + " (" + StringheFunct.CercaStringa(9080,datiglob.StringheGlobali,0,true) + Convert.ToString(n + 1) + ")";
         }

         for (byte n = 0; n < general.MESS_FISSI; n++)
         {
            // The number in parentheses continues after the free messages: with MESS_LIBERI = 8,
            // fixed message n = 0 is tagged 9. The sum is computed as an int, so it cannot wrap at
            // 255.
            descr.mess_fissi[n].descrizione =  descrizioni.modins[n].descrizione +" (" + StringheFunct.CercaStringa(9080, datiglob.StringheGlobali, 0, true) + Convert.ToString(general.MESS_LIBERI + n + 1) + ")";
         }
      }
   }
}
