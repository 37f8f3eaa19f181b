/*
 * Defines fixed-layout structures for a panel's configuration memory, fills them with default
 * values, and checks whether one section still matches a stored default snapshot.
 * InizializzaRAMGlobale drives the filling by calling one initializer per section of a
 * Tag_RAM_Globale. Some defaults are chosen by comparing the firmware string with the static
 * Release table that the general constructor fills. CopiaStrutturaVerifica marshals the sections
 * listed by SezioniVerifica into one byte array in that order. ControllaStrutturaModificata reads
 * such an array back section by section and compares one named section byte for byte with the
 * current data, while UscitaControllabiledaRemoto reads the event table to tell whether an output
 * is tied to fixed events.
 */
using System;
using System.Runtime.InteropServices;

namespace Centrale1
{
	/// <summary>
	/// Classe delle variabili di ambiente del programma Centrale
	/// </summary>
	public partial class general
	{
		/// <summary>
		/// Result codes: COMM_OK is 0, the three specific errors take 1 to 3, and
		/// COMM_ERROR_LETTURA takes the top byte value 255.
		/// </summary>
		public const byte COMM_ERROR_INSERITA			= 1;
		public const byte COMM_ERROR_CODINST			= 2;
		public const byte COMM_ERROR_TIPOCENTR			= 3;
		public const byte COMM_OK						= 0;
		public const byte COMM_ERROR_LETTURA			= 255;
	
		
		/// <summary>
		/// These counts are both loop bounds in the initializers and SizeConst values in the
		/// MarshalAs attributes below. Changing one changes the marshalled size of every structure
		/// that uses it, and so the layout of the verification byte image.
		/// </summary>
		public const byte MAX_NUM_TASTIERE				= 16;
		public const byte MAX_NUM_MESSAGGI				= 8;
		public const byte MAX_NUM_SMS					= 10;
		public const byte MAX_NUM_CRT_SMS1				= 80;
		public const byte MAX_NUM_CRT_SMS2				= 40;
		public const byte MAX_NUM_CRT_TELEFONO			= 20;
		public const byte MAX_LENGTH_STRING				= 20;
		public const byte MAX_NUM_USCITE				= 5;
		public const byte MAX_NUM_TELEFONO				= 10;
		public const byte MAX_NUM_FUNZ_TELEFONO			= 100;
		/// <summary>
		/// MAX_NUM_EVENTI is 46, one more than the highest EV_ constant (45), so every EV_ value
		/// below can index Eventi.Evento directly.
		/// </summary>
		public const byte MAX_NUM_EVENTI				= 46;
		public const byte MAX_NUM_CODICI				= 2;
		/// <summary>
		/// InizializzaNumeriTelefono cuts NumeriTel descriptions to this many characters, fewer
		/// than the 20 the marshalled field can hold.
		/// </summary>
		public const byte MAX_NUM_CRT_DESC_AT			= 14;
		public const byte MAX_NUM_EVENTI_LOGGER			= 32;
	
		/// <summary>
		/// COD_INSTALLATORE and COD_UTENTE index Codici.Codice, which has MAX_NUM_CODICI (2) slots.
		/// InizializzaUnEvento also uses NESSUN_CODICE (255) as its sms_mess value.
		/// </summary>
		public const byte COD_INSTALLATORE				= 0;
		public const byte COD_UTENTE					= 1;
		public const byte NESSUN_CODICE					= 255;

		/// <summary>
		/// Event numbers are positions in Eventi.Evento. Several come in pairs where the second,
		/// one higher, closes the first (21/22, 23/24, 25/26, 27/28, 37/38). InizializzaEventi and
		/// UscitaControllabiledaRemoto rely on that adjacency.
		/// </summary>
		public const byte EV_ING5_STATO1				= 16;
		public const byte EV_ING5_STATO4				= 19;
		public const byte EV_MALFUNZIONAMENTO_USCITA	= 20;
		public const byte EV_BATT_BASSA					= 21;
		public const byte EV_RIP_BATTERIA_BASSA			= 22;
		public const byte EV_MANCANZA_PSTN				= 23;
		public const byte EV_RIP_MANCANZA_PSTN			= 24;
		public const byte EV_MANCANZA_GSM				= 25;
		public const byte EV_RIP_MANCANZA_GSM			= 26;
		public const byte EV_START_TELEFONATA			= 27;
		public const byte EV_FINE_TELEFONATA			= 28;
		public const byte EV_TEST						= 29;
		public const byte EV_MANUTENZIONE				= 30;
		public const byte EV_SCADENZA_SIM				= 31;
		public const byte EV_POWER_ON					= 32;
		public const byte EV_CODATEL_PIENA				= 33;
		public const byte EV_CHIAMATA_LISTA_NERA		= 34;
		public const byte EV_RICEZIONE_LISTA_NERA		= 35;
		public const byte EV_RICHIESTA_CREDITO			= 36;
		public const byte EV_SOLO_EMERGENZE				= 37;
		public const byte EV_RIP_SOLO_EMERGENZE			= 38;
		public const byte EV_FALLITA_TEL_PSTN			= 39;
		public const byte EV_FALLITA_TEL_GSM			= 40;
		public const byte EV_CREDITO_SCARSO				= 41;
		public const byte EV_INSERIMENTO				= 42;
		public const byte EV_DISINSERIMENTO				= 43;
		public const byte EV_SQUILLO					= 44;
		public const byte EV_RIP_RING					= 45;




		
		
		public const int  TIMEOUT						= 2000;
		public const int  TIMEOUT_LONG					= 10000;

		/// <summary>
		/// Firmware thresholds, compared as numbers in InizializzaEventi and InizializzaRAMGlobale.
		/// The field is static but only the general constructor fills it.
		/// </summary>
		public static string[] Release;

		/// <summary>
		/// Supplies intMess, the CmdRichiestaResiduo default for firmware at or above Release[1].
		/// </summary>
		Personal.personalSettings mySettings = new Personal.personalSettings();


		#region Definizioni delle strutture della RAM
		/// <summary>
		/// struttura coi dati relativi ai singoli messaggi vocali
		/// </summary>
		public struct Tag_Messaggio
		{
			/// <summary>
			/// ByValTStr with SizeConst MAX_LENGTH_STRING+1 is a fixed 21-character field that
			/// includes the terminator, so at most 20 characters survive marshalling. The same
			/// pattern recurs in the structures below.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr,SizeConst=MAX_LENGTH_STRING+1)]
			public string     Descrizione;
		};
		
		/// <summary>
		/// Sequential layout keeps the fields in declaration order when marshalled, and the array
		/// is inlined as exactly MAX_NUM_MESSAGGI entries.
		/// </summary>
		[StructLayout (LayoutKind.Sequential)]
		public struct Tag_Messaggi
		{
			[MarshalAs(UnmanagedType.ByValArray,SizeConst=MAX_NUM_MESSAGGI)]
			public Tag_Messaggio[]   Messaggio;
		};
		/// <summary>
		/// struttura coi dati relativi ai singolo sms
		/// </summary>
		public struct Tag_Sms1
		{
			[MarshalAs(UnmanagedType.ByValTStr,SizeConst=MAX_LENGTH_STRING+1)]
			public string     Descrizione;
			/// <summary>
			/// Message text holds up to 80 characters: SizeConst is 81 including the terminator.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr,SizeConst=MAX_NUM_CRT_SMS1+1)]
			public string     Messaggio;
		};
		/// <summary>
		/// struttura coi dati relativi ai massimo 10 sms
		/// </summary>
		[StructLayout (LayoutKind.Sequential)]
		public class Tag_Sms
		{
			[MarshalAs(UnmanagedType.ByValArray,SizeConst=MAX_NUM_SMS)]
			public Tag_Sms1[]   SmsCollection;
			/// <summary>
			/// Allocates all MAX_NUM_SMS entries because the ByValArray field is marshalled as
			/// exactly that many elements. Since Tag_Sms is a class, InizializzaSms writes into the
			/// very instance that Tag_RAM_Globale holds.
			/// </summary>
			public  Tag_Sms()
			{
				SmsCollection=new Tag_Sms1[MAX_NUM_SMS];
				for(int i=0;i<MAX_NUM_SMS;i++)
					SmsCollection[i]=new Tag_Sms1();
			}
		};
		/// <summary>
		/// Settings of one output. InizializzaUscite gives every entry the same defaults, except
		/// tipoingresso and h24, which depend on the output's position.
		/// </summary>
		public struct Tag_Uscita
		{
			[MarshalAs(UnmanagedType.ByValTStr,SizeConst=MAX_LENGTH_STRING+1)]
			public string Descrizione;
			public byte usacome;
			public byte polarita;
			public byte tipo;
			public byte tempo;
			public bool buzzer;
			public bool led;
			public byte conferma;
			public int ingsoglia1;
			public int ingsoglia2;
			public int ingsoglia3;
			public short calibrazione;
			public byte tipoingresso;
			public byte bilanciamento;
			public bool h24;
		};
		[StructLayout (LayoutKind.Sequential)]
		public struct Tag_Uscite
		{
			[MarshalAs(UnmanagedType.ByValArray,SizeConst=MAX_NUM_USCITE)]
			public Tag_Uscita[]   Uscita;
		};
		/// <summary>
		/// One entry of the MAX_NUM_FUNZ_TELEFONO (100) number table. InizializzaNumeriTelefono
		/// empties the number and resets the flags of each entry.
		/// </summary>
		public struct Tag_FunzNumTel
		{
			[MarshalAs(UnmanagedType.ByValTStr,SizeConst=MAX_LENGTH_STRING+1)]
			public string descrizione;			//1
			[MarshalAs(UnmanagedType.ByValTStr,SizeConst=MAX_LENGTH_STRING+1)]
			public string numero;				//22
			public bool  listanerain;			//56
			public bool  listaneraout;			//57
			public  byte callerid_uscite;		//58
			public bool  callerid_buzzer;		//59
			public int   callerid_messvoc;		//60-61-62-63
			public bool  sms_uscite;			//64
			public bool  sms_buzzer;			//65
			public bool  sms_voce;				//66
			public bool  sms_stato;				//67
			public bool  devia;					//68
			public bool  callerid_ins;			//69
			public bool  callerid_dis;			//70
			public bool  sms_insdis;			//71
		};
		[StructLayout (LayoutKind.Sequential)]
		public struct Tag_NumeriTel
		{
			[MarshalAs(UnmanagedType.ByValArray,SizeConst=MAX_NUM_FUNZ_TELEFONO)]
			public Tag_FunzNumTel[]   FunzNumTel;
		};
		/// <summary>
		/// One entry of the address book; MAX_NUM_TELEFONO (10) of them make up Tag_Agenda.
		/// </summary>
		public struct Tag_NumTel
		{
			[MarshalAs(UnmanagedType.ByValTStr,SizeConst=MAX_LENGTH_STRING+1)]
			public string descrizione;
			[MarshalAs(UnmanagedType.ByValTStr,SizeConst=MAX_LENGTH_STRING+1)]
			public string numero;
			public bool vivavoce;
			public bool ascolto;
			public short tempoapertura;
			public bool ricevi_sms_deviati;
		};
		[StructLayout (LayoutKind.Sequential)]
		public struct Tag_Agenda
		{
			[MarshalAs(UnmanagedType.ByValArray,SizeConst=MAX_NUM_TELEFONO)]
			public Tag_NumTel[]   NumTel;
		};
		/// <summary>
		/// Actions of one event. InizializzaEventi sets outon and outoff per output with SetBit,
		/// and UscitaControllabiledaRemoto tests them per output with IsBitSet, passing the output
		/// number in both cases.
		/// </summary>
		public struct Tag_Evento
		{
			public byte voc_mess;		//1
			public uint voc_numtel;		//2-3-4-5
			public byte sms_mess;		//6
			public uint sms_numtel;		//7-8-9-10
			public byte cid_eventcode;	//11
			public byte cid_classcode;	//12
			public uint cid_numtel;		//13-14-15-16
			public byte outon;			//17
			public byte outoff;			//18
			public byte opzioni;		//19
		};
		[StructLayout (LayoutKind.Sequential)]
		public struct Tag_Eventi
		{
			[MarshalAs(UnmanagedType.ByValArray,SizeConst=MAX_NUM_EVENTI)]
			public Tag_Evento[]   Evento;
		};

		/// <summary>
		/// Only evper_periodo of this structure enters the verification image, as a separate 4-byte
		/// int section.
		/// </summary>
		public struct Tag_EventoProg
		{
			public DateTime evento_test;
			public int evper_periodo;
			public DateTime evento_manu;
			public DateTime ev_scad_sim;
		};
		/// <summary>
		/// SizeConst 7 lets up to 6 PIN characters survive marshalling.
		/// </summary>
		public struct Tag_Codice
		{
			[MarshalAs(UnmanagedType.ByValTStr,SizeConst=7)]
			public string pin;

		};

		[StructLayout (LayoutKind.Sequential)]
		public struct Tag_Codici
		{
			[MarshalAs(UnmanagedType.ByValArray,SizeConst=MAX_NUM_CODICI)]
			public Tag_Codice[] Codice;
			[MarshalAs(UnmanagedType.ByValTStr,SizeConst=MAX_LENGTH_STRING+1)]
			public string CodiceUtente;
		};
		/// <summary>
		/// InizializzaLogger sets numevento to -1, a value no EV_ index takes, and sets the time to
		/// what SecondsToDateTime(0,0) returns.
		/// </summary>
		public struct Tag_UnEventoLogger
		{
			public Int32 numevento;
			public DateTime DataOra;

		};
		[StructLayout (LayoutKind.Sequential)]
		public struct Tag_Logger
		{
			[MarshalAs(UnmanagedType.ByValArray,SizeConst=MAX_NUM_EVENTI_LOGGER)]
			public Tag_UnEventoLogger[] Log;
		};

		/// <summary>
		/// InizializzaRAMGlobale gives this structure its defaults. It is the first section of the
		/// verification image.
		/// </summary>
		public struct Tag_Parametri
		{
			public UInt32 Opzioni;
			public byte togli_cifre;
			[MarshalAs(UnmanagedType.ByValTStr,SizeConst=MAX_LENGTH_STRING+1)]
			public string prefisso;
			public byte t_checklinea;
			public byte t_checklineaoff;
			[MarshalAs(UnmanagedType.ByValTStr,SizeConst=MAX_LENGTH_STRING+1)]
			public string CmdRichiestaResiduo;
			public byte temporitardo;
			public byte tentativichiam;
			public byte ripetizionechiam;
			public byte numerosquilli;
			public bool autobistabili;
			public byte Limite_Cre;
			public byte VolumeSpeaker;
			public byte opzioni_1;				
		};
		
		#endregion
		#region Definizioni delle strutture trasmissione

		/// <summary>
		/// Status data kept as plain strings with no MarshalAs sizes. It is not part of
		/// Tag_RAM_Globale, so it never enters the verification image.
		/// </summary>
		public struct Tag_Monitoring
		{
			public string  operatore;
			public string  segnale;
			public string  tipo_modulo;
			public string  nome_modulo;
			public string  imei;
			public string  imeisv;
			public string  sim_numero;
			public string  costruttore;
			public string  sw_ver;
			public string  fw_ver;
			public string  fs_ver;
			public string  bu_date;
			public string  bu_time;
			public byte    pstn_gsm;
			public byte    insdis;
			public float   val_batt;
			public byte    stato1;
			public byte    stato2;
			public byte    stato3;
			public byte    stato4;
			public byte    stato5;
			public string  identificativo;
		};


		#endregion



		#region Funzioni inizializzazone strutture

		/// <summary>
		/// Messaggi is passed by value, but its Messaggio field is an array reference, so the
		/// writes land in the caller's array. With PureDesc false nothing changes. Each description
		/// is CercaStringa's text for 3008, a space and the 1-based index; for example, index 0
		/// ends in " 1".
		/// </summary>
		private void InizializzaMessaggi(Tag_Messaggi Messaggi,globaldef.globaldatatype.StringheGlobaliType StrGlob,bool PureDesc)
		{
			if(PureDesc)
			{
				for(byte i=0;i<MAX_NUM_MESSAGGI;i++)
				{
					Messaggi.Messaggio[i].Descrizione=myLib.StringheFunct.CercaStringa(3008,StrGlob,0,true)+" "+(i+1).ToString();
				}
			}
		}
		/// <summary>
		/// Goes through all 100 entries. It names them only when PureDesc is set, but always
		/// empties the numbers and resets the flags; with PureDesc false the existing descriptions
		/// are kept yet still cut to length.
		/// </summary>
		private void InizializzaNumeriTelefono(Tag_NumeriTel NumeriTel,globaldef.globaldatatype.StringheGlobaliType StrGlob,bool PureDesc)
		{
			for(byte i=0;i<MAX_NUM_FUNZ_TELEFONO;i++)
			{
				if(PureDesc)
					NumeriTel.FunzNumTel[i].descrizione=myLib.StringheFunct.CercaStringa(3052,StrGlob,0,true)+" "+(i+1).ToString();
				// Keeps each description within MAX_NUM_CRT_DESC_AT (14) characters; a
				// 17-character text, for example, keeps its first 14.
				if (NumeriTel.FunzNumTel[i].descrizione.Length > MAX_NUM_CRT_DESC_AT) {
					NumeriTel.FunzNumTel[i].descrizione = NumeriTel.FunzNumTel[i].descrizione.Substring(0, MAX_NUM_CRT_DESC_AT);
				}
				NumeriTel.FunzNumTel[i].numero="";
				NumeriTel.FunzNumTel[i].listanerain=false;
				NumeriTel.FunzNumTel[i].listaneraout=false;
				NumeriTel.FunzNumTel[i].callerid_uscite=0;
				NumeriTel.FunzNumTel[i].callerid_buzzer=false;
				NumeriTel.FunzNumTel[i].callerid_messvoc=0;
				NumeriTel.FunzNumTel[i].sms_uscite=false;
				NumeriTel.FunzNumTel[i].sms_buzzer=false;
				NumeriTel.FunzNumTel[i].sms_voce=false;
				NumeriTel.FunzNumTel[i].sms_stato=false;
				NumeriTel.FunzNumTel[i].devia=false;
				NumeriTel.FunzNumTel[i].callerid_ins=false;
				NumeriTel.FunzNumTel[i].callerid_dis=false;	
			}
		}
		/// <summary>
		/// Optional names are built from CercaStringa's text for 3045 plus a 1-based number.
		/// Number, flags and tempoapertura are cleared for all ten entries whatever PureDesc is.
		/// </summary>
		private void InizializzaAgenda(Tag_Agenda Agenda,globaldef.globaldatatype.StringheGlobaliType StrGlob,bool PureDesc)
		{
			for(byte i=0;i<MAX_NUM_TELEFONO;i++)
			{
				if(PureDesc)
					Agenda.NumTel[i].descrizione=myLib.StringheFunct.CercaStringa(3045,StrGlob,0,true)+" "+(i+1).ToString();
				Agenda.NumTel[i].numero="";
				Agenda.NumTel[i].ascolto=false;
				Agenda.NumTel[i].vivavoce=false;
				Agenda.NumTel[i].tempoapertura=0;
				Agenda.NumTel[i].ricevi_sms_deviati=false;
			}
		}
		/// <summary>
		/// The SmsCollection written here is the one the caller holds. Every message text becomes
		/// empty whatever PureDesc is; only the descriptions depend on it.
		/// </summary>
		private void InizializzaSms(Tag_Sms    Sms,globaldef.globaldatatype.StringheGlobaliType StrGlob,bool PureDesc)
		{
			for(byte i=0;i<MAX_NUM_SMS;i++)
			{
				if(PureDesc)
					Sms.SmsCollection[i].Descrizione=myLib.StringheFunct.CercaStringa(3009,StrGlob,0,true)+" "+(i+1).ToString();
				Sms.SmsCollection[i].Messaggio="";
			}
		}
 
		/// <summary>
		/// Always rewrites the descriptions, since this initializer takes no PureDesc. The number
		/// follows the text with no space between them.
		/// </summary>
		private void InizializzaUscite(Tag_Uscite    Uscite,globaldef.globaldatatype.StringheGlobaliType StrGlob)
		{
			for(byte i=0;i<MAX_NUM_USCITE;i++)
			{
				Uscite.Uscita[i].Descrizione=myLib.StringheFunct.CercaStringa(3030,StrGlob,0,true)+(i+1).ToString();
				Uscite.Uscita[i].buzzer=false;
				Uscite.Uscita[i].conferma=0;
				Uscite.Uscita[i].led=false;
				Uscite.Uscita[i].usacome=0;
				Uscite.Uscita[i].polarita=0;
				Uscite.Uscita[i].tempo=0;
				Uscite.Uscita[i].tipo=0;
				// Calibration and the three thresholds get the same fixed values for every output.
				Uscite.Uscita[i].calibrazione=100;
				Uscite.Uscita[i].ingsoglia1=19000;
				Uscite.Uscita[i].ingsoglia2=11000;
				Uscite.Uscita[i].ingsoglia3=4000;
				// Only the first output (index 0) gets tipoingresso 1.
				if(i==0)
					Uscite.Uscita[i].tipoingresso=1;
				else
					Uscite.Uscita[i].tipoingresso=0;
				Uscite.Uscita[i].bilanciamento=0;
				// Only the fifth output (index 4, the last of MAX_NUM_USCITE) gets h24 set.
				if(i==4)
					Uscite.Uscita[i].h24=true;
				else
					Uscite.Uscita[i].h24=false;
			}
		}
		/// <summary>
		/// Builds one event with no voice, SMS, cid or output actions. opzioni starts at 0 for
		/// modello 1 and at 2 for any other model, and SetBit then turns on option 0x06 in both
		/// cases. InizializzaEventi may later turn that option off again for the two credit events.
		/// </summary>
		public Tag_Evento InizializzaUnEvento(short modello) {
			Tag_Evento newev;
			newev.voc_mess=0;
			newev.voc_numtel=0;
			newev.sms_mess=NESSUN_CODICE;					//nessun messaggio da inviare
			newev.sms_numtel=0;
			newev.cid_eventcode=0;
			newev.cid_classcode=0;
			newev.cid_numtel=0;
			newev.outon=0;
			newev.outoff=0;
			if (modello == 1)
				newev.opzioni = 0;
			else
				newev.opzioni = 2;
			newev.opzioni=myLib.general.SetBit(newev.opzioni,0x06,true);
			return newev;
		}
		/// <summary>
		/// Gives all 46 events the base from InizializzaUnEvento, then ties each of the five
		/// outputs to one pair of events. Output 0 is switched on at 21 and off at 22, output 1 at
		/// 23/24, output 2 at 25/26, output 3 at 37/38 and output 4 at 27/28.
		/// </summary>
		private void InizializzaEventi(Tag_Eventi    Eventi,globaldef.globaldatatype.StringheGlobaliType StrGlob,short modello,string Firmware)
		{
		
			for(byte i=0;i<MAX_NUM_EVENTI;i++)
			{
				Tag_Evento newev = InizializzaUnEvento(modello);
				// Storing the fresh struct first resets the slot, so the SetBit calls below start
				// from the base values.
				Eventi.Evento[i] = newev;
				if(i==EV_BATT_BASSA)
					Eventi.Evento[i].outon=myLib.general.SetBit(Eventi.Evento[i].outon,0,true);
				if(i==EV_RIP_BATTERIA_BASSA)
					Eventi.Evento[i].outoff=myLib.general.SetBit(Eventi.Evento[i].outoff,0,true);

				if(i==EV_MANCANZA_PSTN)
					Eventi.Evento[i].outon=myLib.general.SetBit(Eventi.Evento[i].outon,1,true);
				if(i==EV_RIP_MANCANZA_PSTN)
					Eventi.Evento[i].outoff=myLib.general.SetBit(Eventi.Evento[i].outoff,1,true);
				
				if(i==EV_MANCANZA_GSM)
					Eventi.Evento[i].outon=myLib.general.SetBit(Eventi.Evento[i].outon,2,true);
				if(i==EV_RIP_MANCANZA_GSM)
					Eventi.Evento[i].outoff=myLib.general.SetBit(Eventi.Evento[i].outoff,2,true);

				if(i==EV_SOLO_EMERGENZE)
					Eventi.Evento[i].outon=myLib.general.SetBit(Eventi.Evento[i].outon,3,true);
				if(i==EV_RIP_SOLO_EMERGENZE)
					Eventi.Evento[i].outoff=myLib.general.SetBit(Eventi.Evento[i].outoff,3,true);
				
				if(i==EV_START_TELEFONATA)
					Eventi.Evento[i].outon=myLib.general.SetBit(Eventi.Evento[i].outon,4,true);
				if(i==EV_FINE_TELEFONATA)
					Eventi.Evento[i].outoff=myLib.general.SetBit(Eventi.Evento[i].outoff,4,true);

				// Firmware and Release are compared as numbers. Firmware "1.05" is below
				// Release[1] ("1.10"), so EV_CREDITO_SCARSO loses option 0x06; from "1.10" up it
				// keeps the option.
				if(i==EV_CREDITO_SCARSO && myLib.general.ConvertiToDouble(Firmware)<myLib.general.ConvertiToDouble(Release[1]))
					Eventi.Evento[i].opzioni = myLib.general.SetBit(Eventi.Evento[i].opzioni,0x06,false);
				
				// The opposite direction for EV_RICHIESTA_CREDITO: firmware "2.00" (Release[2]) or
				// later turns option 0x06 off, and older firmware keeps it on.
				if(i==EV_RICHIESTA_CREDITO)
					if(myLib.general.ConvertiToDouble(Firmware)>=myLib.general.ConvertiToDouble(Release[2]))
					Eventi.Evento[i].opzioni = myLib.general.SetBit(Eventi.Evento[i].opzioni,0x06,false);

			}
		}
		/// <summary>
		/// Takes EvProg by ref because Tag_EventoProg is a struct with no array inside, so only a
		/// ref parameter lets the writes reach RAMGlobale.EvProg. All three dates become the
		/// current time and the period becomes 1.
		/// </summary>
		private void InizializzaEventiProg(ref Tag_EventoProg EvProg,globaldef.globaldatatype.StringheGlobaliType StrGlob)
		{
			EvProg.ev_scad_sim=DateTime.Now;
			EvProg.evento_manu=DateTime.Now;
			EvProg.evper_periodo=1;
			EvProg.evento_test=DateTime.Now;

		}
		/// <summary>
		/// Every one of the 32 slots is reset the same way, so the whole log starts with no event
		/// numbers.
		/// </summary>
		public void InizializzaLogger(ref Tag_Logger Logger)
		{
			for(int i=0;i<MAX_NUM_EVENTI_LOGGER;i++)
			{
				Logger.Log[i].DataOra=myLib.general.SecondsToDateTime(0,0);
				Logger.Log[i].numevento=-1;
			}
		}
		/// <summary>
		/// The section initializers each write only their own section, so their order among
		/// themselves does not matter. They need the arrays that the Tag_RAM_Globale constructor
		/// creates, and a filled Release table for the firmware comparisons.
		/// </summary>
		public void InizializzaRAMGlobale(ref Tag_RAM_Globale RAMGlobale,
											ref globaldef.globaldatatype.StringheGlobaliType StrGlob,short tipo,short modello,
											bool Puredesc,string Firmware)
		{
			InizializzaMessaggi(RAMGlobale.Messaggi,StrGlob,Puredesc);
			InizializzaSms(RAMGlobale.Sms,StrGlob,Puredesc);
			InizializzaUscite(RAMGlobale.Uscite,StrGlob);
			InizializzaAgenda(RAMGlobale.Agenda,StrGlob,Puredesc);
			InizializzaNumeriTelefono(RAMGlobale.NumeriTel,StrGlob,Puredesc);
			InizializzaEventi(RAMGlobale.Eventi,StrGlob,modello,Firmware);
			InizializzaEventiProg(ref RAMGlobale.EvProg,StrGlob);
			InizializzaLogger(ref	RAMGlobale.Logger);
			// Opzioni is cleared first, then options 0x02 and 0x03 are set. The SetBit calls
			// operate on its low byte, through the cast.
			RAMGlobale.Parametri.Opzioni=0;
			RAMGlobale.Parametri.Opzioni=myLib.general.SetBit((byte)RAMGlobale.Parametri.Opzioni,0x02,true);
			RAMGlobale.Parametri.Opzioni=myLib.general.SetBit((byte)RAMGlobale.Parametri.Opzioni,0x03,true);
			RAMGlobale.Parametri.prefisso="";
			RAMGlobale.Parametri.t_checklinea=0;
			RAMGlobale.Parametri.t_checklineaoff=0;
			RAMGlobale.Parametri.togli_cifre=0;
			// Below Release[1] the credit request command is the fixed literal; from Release[1] on
			// it comes from mySettings.intMess.
			if(myLib.general.ConvertiToDouble(Firmware)<myLib.general.ConvertiToDouble(Release[1]))
				RAMGlobale.Parametri.CmdRichiestaResiduo="*123#";
			else
				RAMGlobale.Parametri.CmdRichiestaResiduo=mySettings.intMess;
			RAMGlobale.Parametri.temporitardo=30;
			RAMGlobale.Parametri.tentativichiam=5;
			RAMGlobale.Parametri.ripetizionechiam=5;
			RAMGlobale.Parametri.numerosquilli=3;
			RAMGlobale.Parametri.autobistabili=true;
			RAMGlobale.Parametri.Limite_Cre=5;
			// For example, firmware "2.00" or "2.10" gives VolumeSpeaker 85, while "1.10" gives
			// 100.
			if(myLib.general.ConvertiToDouble(Firmware)>=myLib.general.ConvertiToDouble(Release[2]))
				RAMGlobale.Parametri.VolumeSpeaker=85;
			else
				RAMGlobale.Parametri.VolumeSpeaker=100;
			// Codice[0] and Codice[1] are the COD_INSTALLATORE and COD_UTENTE slots.
			RAMGlobale.Codici.Codice[0].pin="0000";
			RAMGlobale.Codici.Codice[1].pin="0001";
			RAMGlobale.Codici.CodiceUtente="AAA1";
		}

		#endregion ==Funzioni inizializzazone strutture
		#region Funzioni di controllo struttura differente da default

		/// <summary>
		/// Compares the first size bytes and stops at the first difference. A size of 0 or less
		/// returns true, and if either array is shorter than size, an IndexOutOfRangeException is
		/// thrown.
		/// </summary>
		public bool StessoArrayBytes(byte[] mem1,byte[] mem2,int size)
		{
			bool ret=true;
			for(int ind=0;ind<size;ind++)
			{
				if(mem1[ind] != mem2[ind])
				{
					ret=false;
					break;
				}
			}
			return(ret);
		}
		/// <summary>
		/// Writes the sections from SezioniVerifica back to back into RamVerifica, starting at 0
		/// and advancing by each marshalled size. RamVerifica therefore needs at least
		/// DimensioneVerifica(_Actual) bytes, or Marshal.Copy throws. Each section goes through its
		/// own unmanaged buffer, which is freed right after the copy.
		/// </summary>
		public static void CopiaStrutturaVerifica(ref Tag_RAM_Globale _Actual,byte[] RamVerifica)
		{
			int off=0;
			foreach(object sez in SezioniVerifica(_Actual))
			{
				int   SizeRam = Marshal.SizeOf(sez);
				IntPtr ptrRam = Marshal.AllocCoTaskMem(SizeRam);
				// fDeleteOld is false because the buffer is freshly allocated and holds nothing to
				// release.
				Marshal.StructureToPtr(sez, ptrRam, false);
				Marshal.Copy(ptrRam,RamVerifica, off, SizeRam);
				Marshal.FreeCoTaskMem(ptrRam);
				off+=SizeRam;
			}
		}
		/// <summary>
		/// The sections of the snapshot, in the image's order. Mono cannot marshal DateTime, so the
		/// snapshot leaves out the Logger and the EvProg dates (only the period is compared).
		/// </summary>
		static object[] SezioniVerifica(Tag_RAM_Globale r)
		{
			return new object[] { r.Parametri, r.Sms, r.Messaggi, r.Uscite, r.Agenda, r.NumeriTel, r.Eventi, r.EvProg.evper_periodo, r.Codici, r.zones_adj };
		}
		/// <summary>
		/// Adds up the marshalled sizes of the same sections in the same order, so the result
		/// matches the bytes CopiaStrutturaVerifica writes and ControllaStrutturaModificata reads.
		/// </summary>
		public static int DimensioneVerifica(Tag_RAM_Globale r)
		{
			int n=0;
			foreach(object sez in SezioniVerifica(r)) n+=Marshal.SizeOf(sez);
			return n;
		}
		/// <summary>
		/// Returns false as soon as output NumUscita is set in outon or outoff of any checked event
		/// pair (21/22, 23/24, 25/26, 27/28, 32/33, 39/40, 42/43), and true otherwise. With the
		/// defaults from InizializzaEventi, output 0 is set in outon of event 21, so output 0 gives
		/// false.
		/// </summary>
		public static bool UscitaControllabiledaRemoto(Tag_RAM_Globale ram,byte NumUscita)
		{
			//1 Aperta Chiusa
			byte ev=EV_BATT_BASSA;
			//2 Aperta Chiusa
			byte ev1=EV_MANCANZA_PSTN;
			//3 Aperta Chiusa
			byte ev2=EV_MANCANZA_GSM;
			//4 Aperta Chiusa
			byte ev3=EV_START_TELEFONATA;
			//5
			byte ev4=EV_POWER_ON;
			//5
			byte ev5=EV_FALLITA_TEL_PSTN;
			//5
			byte ev6=EV_FALLITA_TEL_PSTN;
			//5
			byte ev7=EV_INSERIMENTO;
			// Each event is checked together with the one numbered one higher, which relies on the
			// adjacent numbering of the EV_ constants.
			if(myLib.general.IsBitSet(ram.Eventi.Evento[ev].outon, NumUscita) || myLib.general.IsBitSet(ram.Eventi.Evento[ev].outoff, NumUscita) ||
				myLib.general.IsBitSet(ram.Eventi.Evento[ev+1].outon,NumUscita) ||myLib.general.IsBitSet(ram.Eventi.Evento[ev+1].outoff,NumUscita) ||
				myLib.general.IsBitSet(ram.Eventi.Evento[ev1].outon, NumUscita) || myLib.general.IsBitSet(ram.Eventi.Evento[ev1].outoff, NumUscita) ||
				myLib.general.IsBitSet(ram.Eventi.Evento[ev1+1].outon,NumUscita) ||myLib.general.IsBitSet(ram.Eventi.Evento[ev1+1].outoff,NumUscita) ||
				myLib.general.IsBitSet(ram.Eventi.Evento[ev2].outon, NumUscita) || myLib.general.IsBitSet(ram.Eventi.Evento[ev2].outoff, NumUscita) ||
				myLib.general.IsBitSet(ram.Eventi.Evento[ev2+1].outon,NumUscita) ||myLib.general.IsBitSet(ram.Eventi.Evento[ev2+1].outoff,NumUscita) ||
				myLib.general.IsBitSet(ram.Eventi.Evento[ev3].outon, NumUscita) || myLib.general.IsBitSet(ram.Eventi.Evento[ev3].outoff, NumUscita) ||
				myLib.general.IsBitSet(ram.Eventi.Evento[ev3+1].outon,NumUscita) ||myLib.general.IsBitSet(ram.Eventi.Evento[ev3+1].outoff,NumUscita) ||
				myLib.general.IsBitSet(ram.Eventi.Evento[ev4].outon, NumUscita) || myLib.general.IsBitSet(ram.Eventi.Evento[ev4].outoff, NumUscita) ||
				myLib.general.IsBitSet(ram.Eventi.Evento[ev4+1].outon,NumUscita) ||myLib.general.IsBitSet(ram.Eventi.Evento[ev4+1].outoff,NumUscita) ||
				myLib.general.IsBitSet(ram.Eventi.Evento[ev5].outon, NumUscita) || myLib.general.IsBitSet(ram.Eventi.Evento[ev5].outoff, NumUscita) ||
				myLib.general.IsBitSet(ram.Eventi.Evento[ev5+1].outon,NumUscita) ||myLib.general.IsBitSet(ram.Eventi.Evento[ev5+1].outoff,NumUscita) ||
				myLib.general.IsBitSet(ram.Eventi.Evento[ev6].outon, NumUscita) || myLib.general.IsBitSet(ram.Eventi.Evento[ev6].outoff, NumUscita) ||
				myLib.general.IsBitSet(ram.Eventi.Evento[ev6+1].outon,NumUscita) ||myLib.general.IsBitSet(ram.Eventi.Evento[ev6+1].outoff,NumUscita) ||
				myLib.general.IsBitSet(ram.Eventi.Evento[ev7].outon, NumUscita) || myLib.general.IsBitSet(ram.Eventi.Evento[ev7].outoff, NumUscita) ||
				myLib.general.IsBitSet(ram.Eventi.Evento[ev7+1].outon,NumUscita) ||myLib.general.IsBitSet(ram.Eventi.Evento[ev7+1].outoff,NumUscita)
				)return false;
			else return true;
		}
		/// <summary>
		/// Returns true when the section named by quale is byte-identical to the defaults stored in
		/// _DefaultByte. _DefaultByte must hold at least DimensioneVerifica bytes. An
		/// unknown name matches no case and returns true.
		/// </summary>
		public bool ControllaStrutturaModificata(string quale,ref Tag_RAM_Globale _Actual,byte[] _DefaultByte,ref globaldef.globaldatatype.StringheGlobaliType Stringhe)
		{
			// First rebuilds a complete default set from _DefaultByte, then compares only the
			// section named by quale.
			bool Equal=true;
			general.Tag_RAM_Globale RamDefault=new general.Tag_RAM_Globale();
			int   iSize = 0;
			// Decodes _DefaultByte section by section in SezioniVerifica order, replacing the
			// boxed values in sez with the decoded ones. If Parametri marshals to P bytes, for
			// example, Sms is read from offset P, and each later offset adds the previous
			// section's size.
			object[] sez = SezioniVerifica(RamDefault);
			for(int s=0, off=0; s<sez.Length; s++, off+=iSize)
			{
				iSize = Marshal.SizeOf(sez[s]);
				IntPtr ptr = Marshal.AllocCoTaskMem(iSize);
				Marshal.Copy(_DefaultByte, off, ptr, iSize);
				sez[s] = Marshal.PtrToStructure(ptr, sez[s].GetType());
				Marshal.FreeCoTaskMem(ptr);
			}
			// Indices 0 to 9 must follow the order in SezioniVerifica. Reordering that list
			// without changing this block would cast sections to the wrong types.
			RamDefault.Parametri=(Tag_Parametri)sez[0]; RamDefault.Sms=(Tag_Sms)sez[1]; RamDefault.Messaggi=(Tag_Messaggi)sez[2];
			RamDefault.Uscite=(Tag_Uscite)sez[3]; RamDefault.Agenda=(Tag_Agenda)sez[4]; RamDefault.NumeriTel=(Tag_NumeriTel)sez[5];
			RamDefault.Eventi=(Tag_Eventi)sez[6]; RamDefault.EvProg.evper_periodo=(int)sez[7]; RamDefault.Codici=(Tag_Codici)sez[8];
			RamDefault.zones_adj=(Tag_Zones_Adj)sez[9];
			byte[] ByteDef; ;
			byte[] ByteAct ;
			IntPtr ptr1 ;
			// Each case marshals the default section and the current one into the same buffer in
			// turn and compares the two byte copies with StessoArrayBytes. String fields are
			// therefore compared in their fixed-size marshalled form.
			switch(quale) {
				#region agenda
				case "agenda":
					iSize = Marshal.SizeOf(RamDefault.Agenda);
					ByteDef = new byte[iSize];
					ByteAct = new byte[iSize];
					ptr1 = Marshal.AllocCoTaskMem(iSize);
					Marshal.StructureToPtr(RamDefault.Agenda, ptr1, true);
					Marshal.Copy(ptr1,ByteDef, 0, iSize);
					Marshal.StructureToPtr(_Actual.Agenda, ptr1, true);
					Marshal.Copy(ptr1,ByteAct, 0, iSize);
					Marshal.FreeCoTaskMem(ptr1);
					Equal=StessoArrayBytes(ByteDef,ByteAct,iSize);
					break;
				#endregion agenda
				#region uscite
				case "uscite":
					iSize = Marshal.SizeOf(RamDefault.Uscite);
					ByteDef = new byte[iSize];
					ByteAct = new byte[iSize];
					ptr1 = Marshal.AllocCoTaskMem(iSize);
					Marshal.StructureToPtr(RamDefault.Uscite, ptr1, true);
					Marshal.Copy(ptr1,ByteDef, 0, iSize);
					Marshal.StructureToPtr(_Actual.Uscite, ptr1, true);
					Marshal.Copy(ptr1,ByteAct, 0, iSize);
					Marshal.FreeCoTaskMem(ptr1);
					Equal=StessoArrayBytes(ByteDef,ByteAct,iSize);
					break;
				#endregion uscite
				#region sms
				case "sms":
					iSize = Marshal.SizeOf(RamDefault.Sms);
					ByteDef = new byte[iSize];
					ByteAct = new byte[iSize];
					ptr1 = Marshal.AllocCoTaskMem(iSize);
					Marshal.StructureToPtr(RamDefault.Sms, ptr1, true);
					Marshal.Copy(ptr1,ByteDef, 0, iSize);
					Marshal.StructureToPtr(_Actual.Sms, ptr1, true);
					Marshal.Copy(ptr1,ByteAct, 0, iSize);
					Marshal.FreeCoTaskMem(ptr1);
					Equal=StessoArrayBytes(ByteDef,ByteAct,iSize);
					break;
				#endregion sms
				#region parametri
				case "parametri":
					iSize = Marshal.SizeOf(RamDefault.Parametri);
					ByteDef = new byte[iSize];
					ByteAct = new byte[iSize];
					ptr1 = Marshal.AllocCoTaskMem(iSize);
					Marshal.StructureToPtr(RamDefault.Parametri, ptr1, true);
					Marshal.Copy(ptr1,ByteDef, 0, iSize);
					Marshal.StructureToPtr(_Actual.Parametri, ptr1, true);
					Marshal.Copy(ptr1,ByteAct, 0, iSize);
					Marshal.FreeCoTaskMem(ptr1);
					Equal=StessoArrayBytes(ByteDef,ByteAct,iSize);
					break;
				#endregion parametri
				#region telefono
				case "telefono":
					iSize = Marshal.SizeOf(RamDefault.NumeriTel);
					ByteDef = new byte[iSize];
					ByteAct = new byte[iSize];
					ptr1 = Marshal.AllocCoTaskMem(iSize);
					Marshal.StructureToPtr(RamDefault.NumeriTel, ptr1, true);
					Marshal.Copy(ptr1,ByteDef, 0, iSize);
					Marshal.StructureToPtr(_Actual.NumeriTel, ptr1, true);
					Marshal.Copy(ptr1,ByteAct, 0, iSize);
					Marshal.FreeCoTaskMem(ptr1);
					Equal=StessoArrayBytes(ByteDef,ByteAct,iSize);
					break;
				#endregion telefono
				
				#region messaggi vocali
				case "messvoc":
					iSize = Marshal.SizeOf(RamDefault.Messaggi);
					ByteDef = new byte[iSize];
					ByteAct = new byte[iSize];
					ptr1 = Marshal.AllocCoTaskMem(iSize);
					Marshal.StructureToPtr(RamDefault.Messaggi, ptr1, true);
					Marshal.Copy(ptr1,ByteDef, 0, iSize);
					Marshal.StructureToPtr(_Actual.Messaggi, ptr1, true);
					Marshal.Copy(ptr1,ByteAct, 0, iSize);
					Marshal.FreeCoTaskMem(ptr1);
					Equal=StessoArrayBytes(ByteDef,ByteAct,iSize);
					break;
				#endregion messaggi vocali
				#region eventi programmati
				case "evprog":
					// Only the period is compared, because it is the only EvProg value stored in
					// the image.
					Equal=(_Actual.EvProg.evper_periodo==RamDefault.EvProg.evper_periodo);
					break;
				#endregion eventi programmati
				#region eventi
				case "eventi":
					iSize = Marshal.SizeOf(RamDefault.Eventi);
					ByteDef = new byte[iSize];
					ByteAct = new byte[iSize];
					ptr1 = Marshal.AllocCoTaskMem(iSize);
					Marshal.StructureToPtr(RamDefault.Eventi, ptr1, true);
					Marshal.Copy(ptr1,ByteDef, 0, iSize);
					Marshal.StructureToPtr(_Actual.Eventi, ptr1, true);
					Marshal.Copy(ptr1,ByteAct, 0, iSize);
					Marshal.FreeCoTaskMem(ptr1);
					Equal=StessoArrayBytes(ByteDef,ByteAct,iSize);
					break;
				#endregion eventi
				#region codici
				case "codici":
					iSize = Marshal.SizeOf(RamDefault.Codici);
					ByteDef = new byte[iSize];
					ByteAct = new byte[iSize];
					ptr1 = Marshal.AllocCoTaskMem(iSize);
					Marshal.StructureToPtr(RamDefault.Codici, ptr1, true);
					Marshal.Copy(ptr1,ByteDef, 0, iSize);
					Marshal.StructureToPtr(_Actual.Codici, ptr1, true);
					Marshal.Copy(ptr1,ByteAct, 0, iSize);
					Marshal.FreeCoTaskMem(ptr1);
					Equal=StessoArrayBytes(ByteDef,ByteAct,iSize);
					break;
				#endregion codici
			
			}
			return Equal;
		}	
	
		#endregion

		/// <summary>
		/// One entry per output (MAX_NUM_USCITE). This table is the last section of the
		/// verification image, and no initializer shown here fills it, so it keeps the default
		/// values from construction.
		/// </summary>
		public struct Tag_Zone_Adj
		{
			public byte valorezona;
			public bool zona_modificata;
		};
		[StructLayout (LayoutKind.Sequential)]
		public struct Tag_Zones_Adj
		{
			[MarshalAs(UnmanagedType.ByValArray,SizeConst=MAX_NUM_USCITE)]
			public Tag_Zone_Adj[]   z_adj;
		};

		/// <summary>
		/// A class, so every method that receives a Tag_RAM_Globale works on the same shared
		/// instance.
		/// </summary>
		[StructLayout (LayoutKind.Sequential)]
		public class Tag_RAM_Globale
		{
			public Tag_Parametri	Parametri;
			public Tag_Sms			Sms;
			public Tag_Messaggi		Messaggi;
			public Tag_Uscite		Uscite;
			public Tag_Agenda		Agenda;
			public Tag_NumeriTel	NumeriTel;
			public Tag_Eventi		Eventi;
			public Tag_EventoProg   EvProg;
			public Tag_Codici		Codici;
			public Tag_Logger       Logger;
			public Tag_Zones_Adj	zones_adj;

			/// <summary>
			/// Struttura ram globale delle centrali
			/// </summary>
			public Tag_RAM_Globale()
			{
				// Creates every array at the length its MarshalAs SizeConst declares. The
				// initializers index into these arrays, and marshalling writes them as exactly
				// that many elements.
				Messaggi.Messaggio=new Tag_Messaggio[MAX_NUM_MESSAGGI];
				Uscite.Uscita=new Tag_Uscita[MAX_NUM_USCITE];
				Agenda.NumTel=new Tag_NumTel[MAX_NUM_TELEFONO];
				NumeriTel.FunzNumTel =new Tag_FunzNumTel[MAX_NUM_FUNZ_TELEFONO];
				Sms = new Tag_Sms();
				Eventi.Evento= new Tag_Evento[MAX_NUM_EVENTI];
				EvProg=new Tag_EventoProg();
				Codici.Codice= new Tag_Codice[MAX_NUM_CODICI];
				Logger.Log=new Tag_UnEventoLogger[MAX_NUM_EVENTI_LOGGER];
				zones_adj.z_adj=new Tag_Zone_Adj[MAX_NUM_USCITE];
			}
		}
		
		/// Costruttore delle variabili di ambiente del programma
		public general()
		{
			Tag_RAM_Globale  RAM_Globale=new Tag_RAM_Globale();
			// Release is replaced each time a general is constructed; indices 1 and 2 are the
			// thresholds the initializers compare against.
			Release=new string[3];
			Release[0] = "1.00";
			Release[1] = "1.10";
			Release[2] = "2.00";
		}
	}

}
