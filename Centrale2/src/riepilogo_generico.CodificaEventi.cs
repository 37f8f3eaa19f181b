/*
 * Helpers for the riepilogo_generico form that turn event data held in the shared _ram state into
 * display text and into checks and values for the form. CodificaDescrizioneEventi picks the
 * description table that matches an event detail code and reads entry i from it. isZona and
 * isDouble look at the terminal table to decide whether an entry can be used. The
 * Codifica/Decodifica pairs pack a message byte and one flag bit of mess_att_rip_auto into a
 * single int, then unpack it again. Each pair must be used together so that the flag makes the
 * round trip.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using myLib;

namespace Centrale2
{
	/// <summary>
	/// Summary description for riepilogo_generico.
	/// </summary>
	public partial class riepilogo_generico : System.Windows.Forms.Form
	{
		//----------------------- FUNZIONI PRIVATE ---------------------

		private string CodificaDescrizioneEventi(int dettaglio, int i)
		{
			// Any exception while reading the tables returns an empty string instead of failing
			// the caller. This covers an index i past the end of a table.
			try
			{
				// Zone-style events read the logici table and trim the text. Partition events read
				// aree untrimmed, and user, key, keypad, reader, phone and timer events each read
				// their own table.
				if (dettaglio == general.IDX_ALLARME_ZONA) return _ram.Descrizioni.logici[i].descrizione.Trim();
				if (dettaglio == general.IDX_SABOTAGGIO_TERMINALE) return _ram.Descrizioni.logici[i].descrizione.Trim();
				if (dettaglio == general.IDX_ALLARME_PARTIZIONE_INS_TOTALE) return _ram.Descrizioni.aree[i].descrizione;
				if (dettaglio == general.IDX_ALLARME_PARTIZIONE_INS_PERIMETRALE) return _ram.Descrizioni.aree[i].descrizione;
				if (dettaglio == general.IDX_SABOTAGGIO_PARTIZIONE) return _ram.Descrizioni.aree[i].descrizione;
				if (dettaglio == general.IDX_ESCLUSIONE_ZONA) return _ram.Descrizioni.logici[i].descrizione.Trim();
				if (dettaglio == general.IDX_PARTIZIONE_NON_PRONTA_INS) return _ram.Descrizioni.aree[i].descrizione;
				if (dettaglio == general.IDX_RICHIESTA_INS_PARTIZIONE) return _ram.Descrizioni.aree[i].descrizione;
				if (dettaglio == general.IDX_RICHIESTA_INS_PARTIZIONE_STAY) return _ram.Descrizioni.aree[i].descrizione;
				if (dettaglio == general.IDX_INSERIMENTO_EFF_PART) return _ram.Descrizioni.aree[i].descrizione;
				if (dettaglio == general.IDX_INSERIMENTO_EFF_PART_STAY) return _ram.Descrizioni.aree[i].descrizione;
				if (dettaglio == general.IDX_RESET_PARTIZIONE) return _ram.Descrizioni.aree[i].descrizione;
				if (dettaglio == general.IDX_TEMPO_DI_USCITA_PARTIZIONE) return _ram.Descrizioni.aree[i].descrizione;
				if (dettaglio == general.IDX_TEMPO_DI_INGRESSO_PARTIZIONE) return _ram.Descrizioni.aree[i].descrizione;
				if (dettaglio == general.IDX_TEMPO_DI_PREAVVISO_PARTIZIONE) return _ram.Descrizioni.aree[i].descrizione;
				if (dettaglio == general.IDX_RICHIESTA_STRAORDINARIO_PARTIZIONE) return _ram.Descrizioni.aree[i].descrizione;
				if (dettaglio == general.IDX_CAMPANELLO_PARTIZIONE) return _ram.Descrizioni.aree[i].descrizione;
				if (dettaglio == general.IDX_RICONOSCIMENTO_CODICE_UTENTE) return _ram.Descrizioni.codici[i].descrizione;
				if (dettaglio == general.IDX_RICONOSCIMENTO_CHIAVE_VALIDA) return _ram.Descrizioni.chiavi[i].descrizione;
				if (dettaglio == general.IDX_RICONOSCIMENTO_CODICE_SU_TASTIERA) return _ram.Descrizioni.tastiere[i].descrizione;
				if (dettaglio == general.IDX_RICONOSCIMENTO_CHIAVE_SU_LETTORE) return _ram.Descrizioni.proxi[i].descrizione;
				if (dettaglio == general.IDX_RICONOSCIMENTO_CODICE_SU_PARTIZIONE) return _ram.Descrizioni.aree[i].descrizione;
				if (dettaglio == general.IDX_RICONOSCIMENTO_CHIAVE_SU_PARTIZIONE) return _ram.Descrizioni.aree[i].descrizione;
				if (dettaglio == general.IDX_TELEFONATA_FALLITA) return _ram.Descrizioni.telefono[i].descrizione;
				if (dettaglio == general.IDX_TIMER) return _ram.Descrizioni.timers[i].descrizione;

				// supertasti
				if (dettaglio == general.IDX_SUPERTASTO) return myLib.StringheFunct.CercaStringa(9150, _datiglob.StringheGlobali, 125, true) + " " + (i+1).ToString("000");

				// An unlisted detail code has no description and gives an empty string.
				return "";
			}
			catch {return "";}
		}


		public bool isDouble(int term)
		{
			// term indexes Terminali directly, so a value outside the array throws.
			if (this._ram.Terminali[term].tipo_term == (byte)general.TipiTerminale.double_proximity)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Returns true for every event that is not a physical-zone event. Zone events pass only if
		/// the terminal is in range, has a physical slot and is of a zone-capable type.
		/// </summary>
		public bool isZona(int dettaglio, int term)
		{
			// se è una zona fisica
			if (dettaglio == general.IDX_ALLARME_ZONA | dettaglio == general.IDX_SABOTAGGIO_TERMINALE | dettaglio == general.IDX_ESCLUSIONE_ZONA)
			{
				// Terminals at or past MAX_NUM_ZONE cannot be zones.
				if (term >= general.MAX_NUM_ZONE) return false;
			
				byte b = general.getFisico(_ram, term);

				if (b == 0xFF) return false;	// zona mancante

				// On models 0, 1 and 4, physical positions 5 to 9 are not accepted as zones.
				if ((_Cliente.Modello == 0 ||
					_Cliente.Modello == 1 || 
					_Cliente.Modello == 4) &&
					(b > 4 && b < 10))
					return false;



				// Only zone, wired and double-proximity terminals count as zones.
				if (this._ram.Terminali[term].tipo_term == (byte)general.TipiTerminale.zone ||
					this._ram.Terminali[term].tipo_term == (byte)general.TipiTerminale.filo ||
					this._ram.Terminali[term].tipo_term == (byte)general.TipiTerminale.double_proximity)
					return true;
				else
					return false;
			}

			return true;	
		}

		/// <summary>
		/// Bit 5 of mess_att_rip_auto is copied into bit 8, just above the message byte. For
		/// example, Msg=0x12 with bit 5 set gives 0x112.
		/// </summary>
		private int CodificaMessaggioTipo(byte Msg, byte mess_att_rip_auto)
		{
			uint _msg = 0;
			bool _tipo = false;
		
			_msg = System.Convert.ToUInt32(Msg);
			_tipo = myLib.general.IsBitSet32(System.Convert.ToUInt32(mess_att_rip_auto), 5);
		
			return System.Convert.ToInt32(myLib.general.SetBit32(_msg, 8, _tipo));
		}

		/// <summary>
		/// Reverse of CodificaMessaggioTipo: bit 8 is written back into bit 5 of the caller's byte.
		/// </summary>
		private byte DecodificaMessaggioTipo(int Msg, ref byte mess_att_rip_auto)
		{
			uint _msg = 0;

			// A negative Msg makes Convert.ToUInt32 throw an OverflowException.
			_msg = System.Convert.ToUInt32(Msg);
			bool _tipo = myLib.general.IsBitSet32(_msg, 8);
			mess_att_rip_auto = myLib.general.SetBit(mess_att_rip_auto, 5, _tipo);

			// Masking to the low byte drops the flag bit so ToByte cannot overflow.
			return System.Convert.ToByte(_msg & 0xFF);
		}

		/// <summary>
		/// Same packing as CodificaMessaggioTipo, but the flag comes from bit 6.
		/// </summary>
		private int CodificaMessaggioA(byte Msg, byte mess_att_rip_auto)
		{
			uint _msg = 0;
			bool _tipo = false;
		
			_msg = System.Convert.ToUInt32(Msg);
			_tipo = myLib.general.IsBitSet32(System.Convert.ToUInt32(mess_att_rip_auto), 6);
		
			return System.Convert.ToInt32(myLib.general.SetBit32(_msg, 8, _tipo));
		}

		/// <summary>
		/// Restores bit 6 of mess_att_rip_auto from bit 8 and returns the message byte.
		/// </summary>
		private byte DecodificaMessaggioA(int Msg, ref byte mess_att_rip_auto)
		{
			uint _msg = 0;

			_msg = System.Convert.ToUInt32(Msg);
			bool _tipo = myLib.general.IsBitSet32(_msg, 8);
			mess_att_rip_auto = myLib.general.SetBit(mess_att_rip_auto, 6, _tipo);

			return System.Convert.ToByte(_msg & 0xFF);
		}

		/// <summary>
		/// Same packing, with the flag taken from bit 7.
		/// </summary>
		private int CodificaMessaggioB(byte Msg, byte mess_att_rip_auto)
		{
			uint _msg = 0;
			bool _tipo = false;
		
			_msg = System.Convert.ToUInt32(Msg);
			_tipo = myLib.general.IsBitSet32(System.Convert.ToUInt32(mess_att_rip_auto), 7);
		
			return System.Convert.ToInt32(myLib.general.SetBit32(_msg, 8, _tipo));
		}

		/// <summary>
		/// Restores bit 7 from bit 8. The other bits of mess_att_rip_auto are left as they were.
		/// </summary>
		private byte DecodificaMessaggioB(int Msg, ref byte mess_att_rip_auto)
		{
			uint _msg = 0;

			_msg = System.Convert.ToUInt32(Msg);
			bool _tipo = myLib.general.IsBitSet32(_msg, 8);
			mess_att_rip_auto = myLib.general.SetBit(mess_att_rip_auto, 7, _tipo);

			return System.Convert.ToByte(_msg & 0xFF);
		}
	}
}
