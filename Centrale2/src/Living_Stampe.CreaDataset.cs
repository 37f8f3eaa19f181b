/*
 * Builds and fills the DataSets behind the form's printed configuration reports. CreaDataset adds
 * one table whose columns depend on a numeric type code, and the matching RiempiDataset method
 * then clears Tables[0] and adds rows whose values must follow that same column order. The data
 * comes from the shared _Tag_Ram image and the text from _DatiGlobali. Option bits become strings
 * of "1"/"2" characters, and partition masks become padded strings of the same kind. The helpers
 * turn output and voice-message numbers into descriptions ("-" for zero) and classify terminals.
 * CreaDataset must run on an empty DataSet before its fill method, because every fill method works
 * on Tables[0].
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
namespace Centrale2
{
	/// <summary>
	/// Summary description for Living_Stampe.
	/// </summary>
	public partial class Living_Stampe : System.Windows.Forms.Form
	{
		/// <summary>
		/// Returns uscita unchanged if it is one of the three fixed outputs numbered just after the
		/// zones (MAX_NUM_ZONE+1 to +3). It is also returned if it equals a logical terminal index
		/// plus one for a physical terminal whose tipo_term is 1 or 2. Any other value returns 0,
		/// which DecodificaDescrizioneUscita prints as "-".
		/// </summary>
		private byte VerificaUscita(byte uscita)
		{
			bool flag = false;

			if((uscita==(general.MAX_NUM_ZONE+1)) || (uscita==(general.MAX_NUM_ZONE+2))||(uscita==(general.MAX_NUM_ZONE+3)))
				flag = true;

			else
			{
				// Scans physical slots. VettoreTerminaliFisici maps each slot to a logical
				// terminal index, and 255 means the slot is unassigned.
				for(byte i=0;i<general.MAX_NUM_TERMINALI_FISICI;i++)
				{
                    // On Modello 0, physical slots 5 to 9 are skipped, so an output mapped there
                    // never validates.
                    if ((_Cliente.Modello == 0) && ((i >= 5) && (i <= 9)))  // Evo teleallarme
                        continue;

                    if (_Tag_Ram.VettoreTerminaliFisici[i] != 255)
                    {
                        if (_Tag_Ram.Terminali[_Tag_Ram.VettoreTerminaliFisici[i]].tipo_term == 1 || _Tag_Ram.Terminali[_Tag_Ram.VettoreTerminaliFisici[i]].tipo_term == 2)
                        {
                            // Logical outputs are numbered from 1, so terminal index 4 matches
                            // uscita 5.
                            if ((_Tag_Ram.VettoreTerminaliFisici[i] + 1) == uscita)
                                flag = true;
                        }
                    }
				}
			}
			if(flag)
				return uscita;
			else
				return 0;
		}
	
		/// <summary>
		/// Maps an output number to its description text. 0 gives "-". MAX_NUM_ZONE+1, +2 and +3
		/// read uscitefisse[0], [1] and [2]. Any other value n reads logici[n-1], trimmed; for
		/// example, Uscita 3 reads logici[2].
		/// </summary>
		private string DecodificaDescrizioneUscita(byte Uscita)
		{
			try
			{	
				if(Uscita==0)
					return("-");

				else
				{
					// Convert.ToByte throws OverflowException if MAX_NUM_ZONE+1 exceeds 255; the
					// catch below then turns that into "".
					if(Uscita==Convert.ToByte(general.MAX_NUM_ZONE+1))
						return(_Tag_Ram.Descrizioni.uscitefisse[0].descrizione);

					if(Uscita==Convert.ToByte(general.MAX_NUM_ZONE+2))
						return(_Tag_Ram.Descrizioni.uscitefisse[1].descrizione);

					if(Uscita==Convert.ToByte(general.MAX_NUM_ZONE+3))
						return(_Tag_Ram.Descrizioni.uscitefisse[2].descrizione);
					
					else
						return (_Tag_Ram.Descrizioni.logici[Uscita-1].descrizione.Trim());
				}
			}
			catch
			{
				// Any exception, such as an index outside the description arrays, produces an
				// empty string instead of stopping the report.
				return("");
			}
		}


		/// <summary>
		/// TipoMsg only decides whether "-" is returned. The message number itself is re-read from
		/// eventi[indice].messaggio_tipo, so indice must be a valid event index.
		/// </summary>
		private string DecodificaDescrizioneTipoMessaggio(byte TipoMsg,int indice)
		{
			if(TipoMsg==0)
				return ("-");
			else
			{
				uint Msg;
				bool Evento;

				Msg=Convert.ToUInt32(_Tag_Ram.eventi[indice].messaggio_tipo);	
				// Bit 5 of mess_att_rip_auto becomes bit 8 of the message number. A set flag
				// therefore selects an entry further up the message table that shares the same low
				// byte.
				Evento=myLib.general.IsBitSet32(_Tag_Ram.eventi[indice].mess_att_rip_auto,5);
				Msg=myLib.general.SetBit32(Msg,8,Evento);
			
				// Message numbers start at 1, so the table index is Msg-1. A zero messaggio_tipo
				// with the flag clear would give a negative index and throw, since there is no
				// catch here.
				return _Tag_Ram.MessaggiVocali.messaggi[Convert.ToInt32(Msg-1)].Descrizione;
			}
		}


		/// <summary>
		/// Decodes the A or B voice message of an event. Quale "A" takes the extension flag from
		/// bit 6 of mess_att_rip_auto, and any other value takes it from bit 7. The flag is merged
		/// into bit 8 the same way as in DecodificaDescrizioneTipoMessaggio.
		/// </summary>
		private string DecodificaDescrizioneMessaggio(byte Msg,string Quale,byte mess_att_rip_auto)
		{

			if(Msg==0)
				return ("-");
			else
			{
				uint Messaggio;
				bool Evento;

				Messaggio=Convert.ToUInt32(Msg);

				if(Quale=="A")
					Evento=myLib.general.IsBitSet32(mess_att_rip_auto,6);
				else
					Evento=myLib.general.IsBitSet32(mess_att_rip_auto,7);

			
				Messaggio=myLib.general.SetBit32(Messaggio,8,Evento);
			
				// No exception handling here: a message number beyond the message table throws to
				// the caller.
				return _Tag_Ram.MessaggiVocali.messaggi[Messaggio-1].Descrizione;
			}
		}


		/// <summary>
		/// For the three zone-related detail codes (alarm, tamper, exclusion), term must be a real
		/// zone. All five conditions must hold: term &lt; MAX_NUM_ZONE, a physical slot assigned by
		/// getFisico (not 255), not slots 5 to 9 on Modello 0, and a terminal type of zone, analog
		/// input or double-balanced. Every other detail code is accepted unconditionally.
		/// </summary>
		public  bool isZona(int dettaglio, int term)
		{
			if(dettaglio==general.IDX_ALLARME_ZONA || dettaglio==general.IDX_SABOTAGGIO_TERMINALE || dettaglio==general.IDX_ESCLUSIONE_ZONA)
			{
				if (term < general.MAX_NUM_ZONE)
				{
					// getFisico returns 255 when the logical terminal has no physical slot, which
					// is treated as "not a zone".
					byte tmp=general.getFisico(_Tag_Ram,term);

					if (tmp!=255)
					{
                        if ((_Cliente.Modello == 0) && ((tmp >= 5) && (tmp <= 9)))
                            return false;  // Evo teleallarme

						if(_Tag_Ram.Terminali[term].tipo_term==(byte)general.Costanti.tipo_zona ||
						   _Tag_Ram.Terminali[term].tipo_term==(byte)general.Costanti.tipo_ingresso_analogico||
						   _Tag_Ram.Terminali[term].tipo_term==(byte)general.Costanti.tipo_doppiobil)
							return true;
						else
							return false;
					}
					else
						return false;
				}
				else
					return false;
			}
			else
				return true; //per tutti gli altri casi; chiaveri..
		}

		/// <summary>
		/// True only for double-balanced terminals. term is used directly as an index into
		/// Terminali, so it must be in range.
		/// </summary>
		public  bool isDouble(int term)
		{
			if (_Tag_Ram.Terminali[term].tipo_term==(byte)general.Costanti.tipo_doppiobil)
				return true;
			else
				return false;
		}


		/// <summary>
		/// Adds one table to ds, chosen by Tipo. The columns are always added to Tables[0], so ds
		/// must start empty, or they would land on an existing first table. Columns without a type
		/// default to string, and their order is the positional order used by the matching Rows.Add
		/// in each fill method. Tipo 3, 10 and any unlisted value add nothing.
		/// </summary>
		private void CreaDataset(ref DataSet ds,byte Tipo)
		{
			
			switch(Tipo)
			{
				case 0: // logo
					ds.Tables.Add("logo");
					// The only non-string column. It receives the image bytes produced by
					// AggiungiLogo in RiempiDatasetlogo.
					ds.Tables[0].Columns.Add("Logo",typeof(Byte[]));
					ds.Tables[0].Columns.Add("Stringa1");
					ds.Tables[0].Columns.Add("Stringa2");
					ds.Tables[0].Columns.Add("Stringa3");
					ds.Tables[0].Columns.Add("Stringa4");
				break;

				case 100: // tastiere
					ds.Tables.Add("tastiere");
					// Holds the three-character "1"/"2" option string built in
					// RiempiDatasetTastiere.
					ds.Tables[0].Columns.Add("ParametriTastiere");
					ds.Tables[0].Columns.Add("TempoRipetizione");
					ds.Tables[0].Columns.Add("Descrizione");
					// Holds the 15-character partition mask string.
					ds.Tables[0].Columns.Add("Aree");
					ds.Tables[0].Columns.Add("Macro1");
					ds.Tables[0].Columns.Add("ParametroMacro1");
					ds.Tables[0].Columns.Add("OpzioniMacro1");
					ds.Tables[0].Columns.Add("Macro2");
					ds.Tables[0].Columns.Add("ParametroMacro2");
					ds.Tables[0].Columns.Add("OpzioniMacro2");
					ds.Tables[0].Columns.Add("Macro3");
					ds.Tables[0].Columns.Add("ParametroMacro3");
					ds.Tables[0].Columns.Add("OpzioniMacro3");
					ds.Tables[0].Columns.Add("Macro4");
					ds.Tables[0].Columns.Add("ParametroMacro4");
					ds.Tables[0].Columns.Add("OpzioniMacro4");
				break;

				case 101: // proxi
					ds.Tables.Add("proxi");
					// Holds the one-character option string from RiempiDatasetProxi. Unlike
					// tastiere, there are no OpzioniMacro columns, matching the eleven values the
					// proxi fill method adds.
					ds.Tables[0].Columns.Add("ParametriProxi");
					ds.Tables[0].Columns.Add("Descrizione");
					ds.Tables[0].Columns.Add("Aree");
					ds.Tables[0].Columns.Add("Macro1");
					ds.Tables[0].Columns.Add("ParametroMacro1");
					ds.Tables[0].Columns.Add("Macro2");
					ds.Tables[0].Columns.Add("ParametroMacro2");
					ds.Tables[0].Columns.Add("Macro3");
					ds.Tables[0].Columns.Add("ParametroMacro3");
					ds.Tables[0].Columns.Add("Macro4");
					ds.Tables[0].Columns.Add("ParametroMacro4");
				break;

				case 102: // espansioni
					ds.Tables.Add("espansioni");
					ds.Tables[0].Columns.Add("Descrizione");
					break;

				case 103: // centrale
					ds.Tables.Add("centrale");
					ds.Tables[0].Columns.Add("EventoPeriodico");
					ds.Tables[0].Columns.Add("TEventoPeriodico");
					// Holds the four-character "1"/"2" string built from four central option bits.
					ds.Tables[0].Columns.Add("ParametriCentrale");
					ds.Tables[0].Columns.Add("VelocitaIBUS");
					ds.Tables[0].Columns.Add("RitardoSegMancRete");
		            ds.Tables[0].Columns.Add("Volumetelefono");
		            ds.Tables[0].Columns.Add("VolumeINtelefono");
					ds.Tables[0].Columns.Add("TempoSupervisioneWLS");
					break;

				case 1: // partizioni
					ds.Tables.Add("partizioni");
					ds.Tables[0].Columns.Add("Descrizione");
					ds.Tables[0].Columns.Add("TempoUscita");
					ds.Tables[0].Columns.Add("TempoIngresso");
					ds.Tables[0].Columns.Add("TempoPreavviso");
					// Filled with an empty string for every partition by RiempiDatasetPartizioni.
					ds.Tables[0].Columns.Add("TempoZoneAnd");
					ds.Tables[0].Columns.Add("TempoRonda");
					ds.Tables[0].Columns.Add("Timer");
					ds.Tables[0].Columns.Add("Autoreset");
					ds.Tables[0].Columns.Add("AutoinsPerim");
					ds.Tables[0].Columns.Add("ResetTel");
					break;
						
				case 2: // mod ins
					ds.Tables.Add("modins");
					ds.Tables[0].Columns.Add("Descrizione");
					ds.Tables[0].Columns.Add("Part1");
					ds.Tables[0].Columns.Add("Part2");
					ds.Tables[0].Columns.Add("Part3");
					ds.Tables[0].Columns.Add("Part4");
					ds.Tables[0].Columns.Add("Part5");
					// Receives the output description from DecodificaDescrizioneUscita.
					ds.Tables[0].Columns.Add("Uscita");
					break;
				
				case 9: // logger 
					ds.Tables.Add("logger");
					// Seven columns for the event log; no fill method for this table appears in
					// this file.
					ds.Tables[0].Columns.Add("Num");
					ds.Tables[0].Columns.Add("Data");	
					ds.Tables[0].Columns.Add("Evento");
					ds.Tables[0].Columns.Add("Maschera");
					ds.Tables[0].Columns.Add("Agente");
					ds.Tables[0].Columns.Add("Locazione");
					ds.Tables[0].Columns.Add("Categoria");	
					
					break;
			
				case 6:	// timers
					ds.Tables.Add("timers");
					ds.Tables[0].Columns.Add("Descrizione");
					ds.Tables[0].Columns.Add("OraON1");
					ds.Tables[0].Columns.Add("OraOFF1");
					ds.Tables[0].Columns.Add("OraON2");
					ds.Tables[0].Columns.Add("OraOFF2");
					ds.Tables[0].Columns.Add("OraON3");
					ds.Tables[0].Columns.Add("OraOFF3");
					ds.Tables[0].Columns.Add("OraON4");
					ds.Tables[0].Columns.Add("OraOFF4");
					ds.Tables[0].Columns.Add("OraON5");
					ds.Tables[0].Columns.Add("OraOFF5");
					ds.Tables[0].Columns.Add("OraON6");
					ds.Tables[0].Columns.Add("OraOFF6");
					ds.Tables[0].Columns.Add("OraON7");
					ds.Tables[0].Columns.Add("OraOFF7");
					// Five exception periods, each with a from/to range and an on/off time, follow
					// the seven daily on/off pairs.
					ds.Tables[0].Columns.Add("Ecc1_DA");
					ds.Tables[0].Columns.Add("Ecc1_A");
					ds.Tables[0].Columns.Add("Ecc1_OraON");
					ds.Tables[0].Columns.Add("Ecc1_OraOFF");
					ds.Tables[0].Columns.Add("Ecc2_DA");
					ds.Tables[0].Columns.Add("Ecc2_A");
					ds.Tables[0].Columns.Add("Ecc2_OraON");
					ds.Tables[0].Columns.Add("Ecc2_OraOFF");
					ds.Tables[0].Columns.Add("Ecc3_DA");
					ds.Tables[0].Columns.Add("Ecc3_A");
					ds.Tables[0].Columns.Add("Ecc3_OraON");
					ds.Tables[0].Columns.Add("Ecc3_OraOFF");
					ds.Tables[0].Columns.Add("Ecc4_DA");
					ds.Tables[0].Columns.Add("Ecc4_A");
					ds.Tables[0].Columns.Add("Ecc4_OraON");
					ds.Tables[0].Columns.Add("Ecc4_OraOFF");
					ds.Tables[0].Columns.Add("Ecc5_DA");
					ds.Tables[0].Columns.Add("Ecc5_A");
					ds.Tables[0].Columns.Add("Ecc5_OraON");
					ds.Tables[0].Columns.Add("Ecc5_OraOFF");
                    break;

				case 8: //telefoni
					ds.Tables.Add("telefoni");
					ds.Tables[0].Columns.Add("Parametri");
					ds.Tables[0].Columns.Add("NumSquilli");
					ds.Tables[0].Columns.Add("Sensibilita");	
					ds.Tables[0].Columns.Add("NumRipMV");	
					ds.Tables[0].Columns.Add("NumTent");	
					ds.Tables[0].Columns.Add("Descrizione");	
					ds.Tables[0].Columns.Add("Numero");	
					ds.Tables[0].Columns.Add("Tipo");	
					ds.Tables[0].Columns.Add("CodiceCliente");	
					break;

				case 12: // uscite
					ds.Tables.Add("uscite");
					ds.Tables[0].Columns.Add("Descrizione");
					ds.Tables[0].Columns.Add("TMonostabile");	
					ds.Tables[0].Columns.Add("UDM_TMonostabile");
					ds.Tables[0].Columns.Add("Opzioni");
					break;


				case 11: // zone
					ds.Tables.Add("zone");
					ds.Tables[0].Columns.Add("Descrizione");
					ds.Tables[0].Columns.Add("Tipo");
					// The column name is spelled as shown; rows are matched by position, so
					// renaming it changes only the header name.
					ds.Tables[0].Columns.Add("Bilanclamento");	
					ds.Tables[0].Columns.Add("Cicli");	
					ds.Tables[0].Columns.Add("Rivelatore");	
					ds.Tables[0].Columns.Add("Durata");	
					ds.Tables[0].Columns.Add("Tempo");	
					ds.Tables[0].Columns.Add("Impulso");	
					ds.Tables[0].Columns.Add("Aree");	
					ds.Tables[0].Columns.Add("Opzioni");
					ds.Tables[0].Columns.Add("TipoRadio");
					ds.Tables[0].Columns.Add("SensRadio");
					ds.Tables[0].Columns.Add("AmpollaRadio");
					ds.Tables[0].Columns.Add("OpzioniRadio");
					break;

				case 4: // codici
					ds.Tables.Add("Codici");
					ds.Tables[0].Columns.Add("Numero");
					ds.Tables[0].Columns.Add("Descrizione");
					ds.Tables[0].Columns.Add("Aree");
					ds.Tables[0].Columns.Add("Opzioni");
					ds.Tables[0].Columns.Add("InMnuUtente");
					ds.Tables[0].Columns.Add("Timer");
					ds.Tables[0].Columns.Add("Abilitazioni");
					break;

				case 5: // chiavi
					ds.Tables.Add("chiavi");
					ds.Tables[0].Columns.Add("Descrizione");
					ds.Tables[0].Columns.Add("Aree");
					ds.Tables[0].Columns.Add("Opzioni");
					ds.Tables[0].Columns.Add("Timer");
					ds.Tables[0].Columns.Add("Macro1");
					ds.Tables[0].Columns.Add("Parametro1");
					ds.Tables[0].Columns.Add("Macro2");
					ds.Tables[0].Columns.Add("Parametro2");
					ds.Tables[0].Columns.Add("Macro3");
					ds.Tables[0].Columns.Add("Parametro3");
					ds.Tables[0].Columns.Add("Macro4");
					ds.Tables[0].Columns.Add("Parametro4");
					break;

				case 7:	// eventi
					ds.Tables.Add("eventi");
					ds.Tables[0].Columns.Add("Descrizione");
					ds.Tables[0].Columns.Add("TelefonoAtt");
					ds.Tables[0].Columns.Add("TelefonoRip");	
					ds.Tables[0].Columns.Add("UscitaAtt");	
					ds.Tables[0].Columns.Add("UscitaRip");
					ds.Tables[0].Columns.Add("MessTipo");	
					ds.Tables[0].Columns.Add("MessA");
					ds.Tables[0].Columns.Add("MessB");	
					ds.Tables[0].Columns.Add("ParComb");	
					ds.Tables[0].Columns.Add("ParCodici");
					// Thirteen event columns; the message columns are intended for the
					// descriptions produced by the Decodifica message helpers.
					ds.Tables[0].Columns.Add("ClassCode");
					ds.Tables[0].Columns.Add("CodiceAtt");
					ds.Tables[0].Columns.Add("CodiceRip");

					break;
			
				case 3: // non implementato per stampe
					break;

				case 10: // non implementato per stampe
					break;
		
			

			}
		}

		/// <summary>
		/// Produces exactly one row: the logo bytes plus the four header lines from the printer
		/// settings, in column order.
		/// </summary>
		private void RiempiDatasetlogo(ref DataSet ds)
		{
			//svuota collection
			ds.Tables[0].Rows.Clear();
			ds.Tables[0].Rows.Add
				(
				AggiungiLogo(),
				_DatiGlobali.PrinterSettings.rigaint1.ToString(),
				_DatiGlobali.PrinterSettings.rigaint2.ToString(),
				_DatiGlobali.PrinterSettings.rigaint3.ToString(),
				_DatiGlobali.PrinterSettings.rigaint4.ToString()
				);
		}

		// riempimento dati partizioni
		private void RiempiDatasetPartizioni(ref DataSet ds)
		{
			string descr="";
			string parUscita="";
			string parEntrata="";
			string parPreavviso="";
			string parZoneAnd="";
			string tempoRonda="";
			string timer="";
			string autoreset="";
			string autoins="";
			string resettel="";

			//svuota collection
			ds.Tables[0].Rows.Clear();
			// Adds one row per partition, present or not, so the report always has
			// MAX_NUM_PARTIZIONI rows.
			for(byte i=0;i<general.MAX_NUM_PARTIZIONI;i++)
			{						
				descr=_Tag_Ram.Descrizioni.aree[i].descrizione;

				//tempo uscita

				if(myLib.general.IsBitSet(_Tag_Ram.Aree[i].tempo_uscita,7))
					parUscita=Convert.ToString(myLib.general.SetBit(_Tag_Ram.Aree[i].tempo_uscita,7,false))+" "+
						myLib.StringheFunct.CercaStringa(9307,_DatiGlobali.StringheGlobali,101,true); // sec
				else
					parUscita=Convert.ToString(_Tag_Ram.Aree[i].tempo_uscita)+" "+
						myLib.StringheFunct.CercaStringa(9307,_DatiGlobali.StringheGlobali,100,true); // mins

				//tempo entrata
				if(myLib.general.IsBitSet(_Tag_Ram.Aree[i].tempo_ingresso,7))
					parEntrata=Convert.ToString(myLib.general.SetBit(_Tag_Ram.Aree[i].tempo_ingresso,7,false))+" "+
						myLib.StringheFunct.CercaStringa(9307,_DatiGlobali.StringheGlobali,101,true); // sec
				else
					parEntrata=Convert.ToString(_Tag_Ram.Aree[i].tempo_ingresso)+" "+
						myLib.StringheFunct.CercaStringa(9307,_DatiGlobali.StringheGlobali,100,true); // mins

				// tempo preavviso
				parPreavviso=Convert.ToString(_Tag_Ram.Aree[i].tempo_preavviso)+ " "+
					myLib.StringheFunct.CercaStringa(9307,_DatiGlobali.StringheGlobali,101,true); // sec

				// tempo zone and
				parZoneAnd="" ; 

				// tempo ronda
				tempoRonda=Convert.ToString(_Tag_Ram.Aree[i].tempo_ronda)+" "+
					myLib.StringheFunct.CercaStringa(9307,_DatiGlobali.StringheGlobali,101,true); // sec

				// timer
				timer=Decodifica("TIMER",Convert.ToString(_Tag_Ram.Aree[i].opzioni.timer));

				// autoreset
				autoreset=Convert.ToString(_Tag_Ram.Aree[i].opzioni.autoreset);

				// autoinserimento 
				autoins=Convert.ToString(_Tag_Ram.Aree[i].opzioni.self_arm);

				//reset telefonici
				resettel=Convert.ToString(_Tag_Ram.Aree[i].opzioni.reset_tel);

				//aggiungi riga collection
				ds.Tables[0].Rows.Add(
				descr,	 	
				parUscita,	
				parEntrata,	
				parPreavviso,	
				parZoneAnd,	
				tempoRonda,	 
				timer,	
				autoreset,	
				autoins,	
				resettel);
			}
		
		}


		// riempimento dati tastiere
		private void RiempiDatasetTastiere(ref DataSet ds)
		{
			string tipotast="";
			string tempo="";
			string descr="";
			string aree="";
			string tm1="";
			string pm1="";
			string om1="";
			string tm2="";
			string pm2="";
			string om2="";
			string tm3="";
			string pm3="";
			string om3="";
			string tm4="";
			string pm4="";
			string om4="";

			//svuota collection
			ds.Tables[0].Rows.Clear();


			// Only keyboards whose bit is set in the DevPresenti.Tastiere mask get a row, so row
			// positions do not equal keyboard numbers when some are absent.
			for(byte i=0;i<general.MAX_NUM_TASTIERE;i++)
			{	

				// verifica presenza dispositivo
				if(
					myLib.general.IsBitSet16(_Tag_Ram.DevPresenti.Tastiere,Convert.ToByte(i))
					)

				{
					// ComboParametroTastiere
					tipotast="";

					// Builds a three-character string, one character per option: "2" if set, "1"
					// if clear. The order is central option bit 10, central option bit 11, then
					// bit 0 of the keyboard's own flags. For example, set, clear, set gives "212".
					if(myLib.general.IsBitSet32(_Tag_Ram.Centrale.Opzioni,10))
						tipotast+="2";
					else
						tipotast+="1";					
					
					if(myLib.general.IsBitSet32(_Tag_Ram.Centrale.Opzioni,11))
						tipotast+="2";
					else
						tipotast+="1";					

					if(myLib.general.IsBitSet(_Tag_Ram.tastiere[i].flags,0))
						tipotast+="2";
					else
						tipotast+="1";					

					// The repeat time is a central-level setting, so every keyboard row shows the
					// same value.
					tempo=_Tag_Ram.Centrale.t_mess_locale.ToString();

					descr=_Tag_Ram.Descrizioni.tastiere[i].descrizione;

					aree="";
					// One character per partition, "2" if the keyboard's area bit is set. The
					// result is padded with '0' to 15 characters. For example, with 5 partitions
					// and only 0 and 2 enabled, it gives "21211" then "212110000000000". If the
					// count were already 15 or more, PadRight would leave it unchanged.
					for(byte j=0;j<general.MAX_NUM_PARTIZIONI;j++)
						if(myLib.general.IsBitSet16(_Tag_Ram.tastiere[i].aree,j))
							aree+="2";
						else
							aree+="1";
					
					aree= aree.PadRight(15,'0');					


					// tasto 1:

					tm1=CodificaDescrizioneMacroTastiere(_Tag_Ram.tastiere[i].tasti_funzione[0].tipo);

					// The parameter text depends on the macro type as well, so both are passed to
					// the helper.
					pm1=CodificaDescrizioneParametriMacroTastiere(
						_Tag_Ram.tastiere[i].tasti_funzione[0].tipo,
						_Tag_Ram.tastiere[i].tasti_funzione[0].parametro);

					om1=CodificaDescrizioneOpzioniMacroTastiere(
						_Tag_Ram.tastiere[i].tasti_funzione[0].opzioni.opzioni);
			

					// tasto 2:

					tm2=CodificaDescrizioneMacroTastiere(_Tag_Ram.tastiere[i].tasti_funzione[1].tipo);

					pm2=CodificaDescrizioneParametriMacroTastiere(
						_Tag_Ram.tastiere[i].tasti_funzione[1].tipo,
						_Tag_Ram.tastiere[i].tasti_funzione[1].parametro);

					om2=CodificaDescrizioneOpzioniMacroTastiere(
						_Tag_Ram.tastiere[i].tasti_funzione[1].opzioni.opzioni);

					// tasto 3:

					tm3=CodificaDescrizioneMacroTastiere(_Tag_Ram.tastiere[i].tasti_funzione[2].tipo);

					pm3=CodificaDescrizioneParametriMacroTastiere(
						_Tag_Ram.tastiere[i].tasti_funzione[2].tipo,
						_Tag_Ram.tastiere[i].tasti_funzione[2].parametro);

					om3=CodificaDescrizioneOpzioniMacroTastiere(
						_Tag_Ram.tastiere[i].tasti_funzione[2].opzioni.opzioni);

					// tasto 4:

					tm4=CodificaDescrizioneMacroTastiere(_Tag_Ram.tastiere[i].tasti_funzione[3].tipo);

					pm4=CodificaDescrizioneParametriMacroTastiere(
						_Tag_Ram.tastiere[i].tasti_funzione[3].tipo,
						_Tag_Ram.tastiere[i].tasti_funzione[3].parametro);

					om4=CodificaDescrizioneOpzioniMacroTastiere(
						_Tag_Ram.tastiere[i].tasti_funzione[3].opzioni.opzioni);

					// aggiungi righe collection
					ds.Tables[0].Rows.Add(					
					tipotast,
					tempo,
					descr,
					aree,
					tm1,
					pm1,
					om1,
					tm2,
					pm2,
					om2,
					tm3,
					pm3,
					om3,
					tm4,
					pm4,
					om4);
				}
			}
		}

		// riempimento dati proxi
		private void RiempiDatasetProxi(ref DataSet ds)
		{
			string tipoproxi="";
			string descr="";
			string aree="";

			string mir="";
			string mpr="";

			string mig="";
			string mpg="";

			string mip="";
			string mpp="";

			string mib="";
			string mpb="";

			//svuota collection
			ds.Tables[0].Rows.Clear();

			// As with keyboards, only readers flagged in the 64-bit DevPresenti.Proxi mask produce
			// a row.
			for(byte i=0;i<general.MAX_NUM_PROXI;i++)
			{
										
				// verifica presenza dispositivo
				if(
					myLib.general.IsBitSet64(_Tag_Ram.DevPresenti.Proxi,Convert.ToByte(i))
					)

				{
					// ComboParametroProxi
					tipoproxi="";

					// A single-character option string from central option bit 9: "2" if set, "1"
					// if clear.
					if(myLib.general.IsBitSet32(_Tag_Ram.Centrale.Opzioni,9))
						tipoproxi+="2";
					else
						tipoproxi+="1";



					descr=_Tag_Ram.Descrizioni.proxi[i].descrizione;

					aree="";
					// Same partition-mask encoding as the keyboards: "2"/"1" per partition, padded
					// with '0' to 15.
					for(byte j=0;j<general.MAX_NUM_PARTIZIONI;j++)
						if(myLib.general.IsBitSet16(_Tag_Ram.proxi[i].aree,j))
							aree+="2";
						else
							aree+="1";
					
					aree= aree.PadRight(15,'0');					


					// mod.ins rosso:

					mir=CodificaDescrizioneMacroTastiere(_Tag_Ram.proxi[i].mod_ins_rosso.tipo);

					mpr=CodificaDescrizioneParametriMacroTastiere(
						_Tag_Ram.proxi[i].mod_ins_rosso.tipo,
						_Tag_Ram.proxi[i].mod_ins_rosso.parametro);

			

					// mod.ins giallo:

					mig=CodificaDescrizioneMacroTastiere(_Tag_Ram.proxi[i].mod_ins_giallo.tipo);

					mpg=CodificaDescrizioneParametriMacroTastiere(
						_Tag_Ram.proxi[i].mod_ins_giallo.tipo,
						_Tag_Ram.proxi[i].mod_ins_giallo.parametro);


					// mod.ins verde:

					mip=CodificaDescrizioneMacroTastiere(_Tag_Ram.proxi[i].mod_ins_verde.tipo);

					mpp=CodificaDescrizioneParametriMacroTastiere(
						_Tag_Ram.proxi[i].mod_ins_verde.tipo,
						_Tag_Ram.proxi[i].mod_ins_verde.parametro);


					// mod.ins blu:

					mib=CodificaDescrizioneMacroTastiere(_Tag_Ram.proxi[i].mod_ins_blu.tipo);

					mpb=CodificaDescrizioneParametriMacroTastiere(
						_Tag_Ram.proxi[i].mod_ins_blu.tipo,
						_Tag_Ram.proxi[i].mod_ins_blu.parametro);
				

					// aggiungi righe collection
					ds.Tables[0].Rows.Add(					
						tipoproxi,
						descr,
						aree,
						mir,
						mpr,
						mig,
						mpg,
						mip,
						mpp,
						mib,
						mpb);
				}
			}
		}

		// riempimento dati espansioni
		private void RiempiDatasetEspansioni(ref DataSet ds)
		{
			string descr="";
			//svuota collection
			ds.Tables[0].Rows.Clear();

			// Only expanders present in DevPresenti.Expander are listed, one description per row.
			for(byte i=0;i<general.MAX_NUM_EXPANDER;i++)
			{

				// verifica presenza dispositivo
				if(
					myLib.general.IsBitSet64(_Tag_Ram.DevPresenti.Expander,Convert.ToByte(i))
					)
				{
					//descrizione								
					descr=_Tag_Ram.Descrizioni.expander[i].descrizione;					
				
					// aggiungi riga collection
					ds.Tables[0].Rows.Add	(						
						descr
						);
				}
			}
		}
 
		/// <summary>
		/// Produces a single row of central-unit settings in the order of the "centrale" columns.
		/// </summary>
		private void RiempiDatasetCentrale(ref DataSet ds)
		{
			// dati centrale
			string ep="";
			string tep="";
			string parm="";
			string vib="";
			string trete="";
			string vt="";
			string vint="";
            string TempoEcoWLS = "";

			//svuota collection
			ds.Tables[0].Rows.Clear();

			// evento periodico
			ep=_Tag_Ram.Centrale.DataOraEP.ToString("dd/MM/yyyy HH.mm");

			// tempo ep
			tep=_Tag_Ram.Centrale.t_ev_periodico.ToString()+" "+
				myLib.StringheFunct.CercaStringa(9340,_DatiGlobali.StringheGlobali,105,true); // min

			// parametri centrale				
			parm="";

			// Four-character "1"/"2" string from central option bits 6, 12, 14 and 17, in that
			// order.
			if(myLib.general.IsBitSet32(_Tag_Ram.Centrale.Opzioni,6))							
				parm+="2"; 
			else
				parm+="1";

			if(myLib.general.IsBitSet32(_Tag_Ram.Centrale.Opzioni,12))							
				parm+="2"; 
			else
				parm+="1";

			if(myLib.general.IsBitSet32(_Tag_Ram.Centrale.Opzioni,14))							
				parm+="2"; 
			else
				parm+="1";

			if(myLib.general.IsBitSet32(_Tag_Ram.Centrale.Opzioni,17))							
				parm+="2"; 
			else
				parm+="1";

			// velocita bus
			vib=_Tag_Ram.Centrale.ibus_baudrate.ToString();

			// tempo mancanza r
			trete=_Tag_Ram.Centrale.ritardo_rete_OFF.ToString()+" "+
				myLib.StringheFunct.CercaStringa(9340,_DatiGlobali.StringheGlobali,106,true); //S

			vt=_Tag_Ram.Centrale.VolumeTelefono.ToString();

			vint=_Tag_Ram.Centrale.VolumeINTelefono.ToString();

            // The radio supervision time is printed as a bare number with no unit label.
            TempoEcoWLS = _Tag_Ram.Centrale.t_superv_viaradio.ToString();

			//aggiungi righe collection
			ds.Tables[0].Rows.Add(ep,tep,parm,vib,trete,vt,vint,TempoEcoWLS);

		}


		// cella c:controllata, g: generato
		bool verificaCella(byte riga, byte colonna, general.t_icona icona)
		{
			// Rows 0 to 7 are bits of the byte at dati[colonna+2]. Rows from 8 up use a second
			// block MAX_NUM_COLONNE bytes further on, with riga-8 as the bit. For example, riga
			// 10, colonna 3 reads bit 2 of dati[5+MAX_NUM_COLONNE]. The first two bytes of dati
			// are never read here, and only 16 rows can be addressed.
			if(riga < 8)
			{
				return myLib.general.IsBitSet(icona.DatiIco.dati[colonna + 2], riga);
			}
			else
			{
				return myLib.general.IsBitSet(icona.DatiIco.dati[colonna + 2 + general.MAX_NUM_COLONNE], Convert.ToByte(riga - 8));
			}
		}

		
		

		// riempimento dati icone
		private void RiempiDatasetIcone(ref DataSet ds)
		{
			string descr="";
			string tabella="";

			//svuota collection
			ds.Tables[0].Rows.Clear();

			// One row per icon. It is added to Tables[0] with two values, so the DataSet must
			// already hold a table with two compatible columns.
			for(byte i=0;i<general.MAX_NUM_ICONE;i++)
			{					
								
				descr=_Tag_Ram.Icona[i].descrizione;

				tabella="";
				// Walks the grid row by row, so the string has MAX_NUM_RIGHE*MAX_NUM_COLONNE
				// characters. Cell (j,k) is at position j*MAX_NUM_COLONNE+k, with "g" for a set
				// bit and "c" otherwise.
				for(byte j=0;j<general.MAX_NUM_RIGHE;j++)
					for(byte k=0;k<general.MAX_NUM_COLONNE;k++)
						if(verificaCella(j,k,_Tag_Ram.Icona[i]))
							tabella+="g";
						else
							tabella+="c";
				
				//aggiungi riga collection
				ds.Tables[0].Rows.Add(
					descr,
					tabella);
				
			}

		
		}


		// riempimento dati mod ins
		private void RiempiDatasetModIns(ref DataSet ds)
		{
			string descr="";
			string p1="";
			string p2="";
			string p3="";
			string p4="";
			string p5="";
			string du="";

			//svuota collection
			ds.Tables[0].Rows.Clear();

			// One row per insertion mode, with five partition states packed two per byte in modo.
			for(byte i=0;i<general.MAX_NUM_MODI_INS;i++)
			{					
								
				descr=_Tag_Ram.Descrizioni.modins[i].descrizione;

				// Partitions 1 and 2 are the low and high nibble of modo[0], as selected by
				// RestituisciNibble's first argument. 3 and 4 come from modo[1], and 5 from the
				// first nibble of modo[2]. Each nibble value is turned into text by Decodifica
				// with the "PARTIZIONI" category.
				p1=Decodifica("PARTIZIONI",Convert.ToString(general.RestituisciNibble(0,_Tag_Ram.ModoIns[i].modo[0])));

				p2=Decodifica("PARTIZIONI",Convert.ToString(general.RestituisciNibble(1,_Tag_Ram.ModoIns[i].modo[0])));

				p3=Decodifica("PARTIZIONI",Convert.ToString(general.RestituisciNibble(0,_Tag_Ram.ModoIns[i].modo[1])));

				p4=Decodifica("PARTIZIONI",Convert.ToString(general.RestituisciNibble(1,_Tag_Ram.ModoIns[i].modo[1])));

				p5=Decodifica("PARTIZIONI",Convert.ToString(general.RestituisciNibble(0,_Tag_Ram.ModoIns[i].modo[2])));
								

				// descrizione uscita
				du=DecodificaDescrizioneUscita(_Tag_Ram.ModoIns[i].uscita);

				//aggiungi righe collection
				ds.Tables[0].Rows.Add(
					descr,
					p1,
					p2,
					p3,
					p4,
					p5,
					du);                
			}		
		}


		

	}
}
