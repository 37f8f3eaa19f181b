/*
 * Resets the access codes, keys, macros and insertion modes to their defaults, and gives each
 * entry a default description in the shared descr structure. Each method walks its array from 0 up
 * to its MAX_* constant and writes fields in place without allocating, so the caller must pass
 * arrays, including the inner ones, with at least that many entries. Descriptions come from
 * datiglob.StringheGlobali through CercaStringa.
 */
using System;

namespace Centrale2
{
	public partial class general
	{		

		public static void InizializzaCodici(ref t_prg_codici[] codici, ref t_descr_user descr, globaldef.globaldatatype datiglob)
		{
			//INIZIALIZZAZIONE DEL VETTORE DEI CODICI DI ACCESSO
			for (byte c = 0; c< MAX_NUM_CODICI;c++)
			{
                // The description is the looked-up text, a space and the 1-based position, so c =
                // 0 gives "<text> 1".
                descr.codici[c].descrizione = myLib.StringheFunct.CercaStringa(9046, datiglob.StringheGlobali, 0, true) + " " + Convert.ToString(c + 1);

				codici[c].aree = 0;
				codici[c].menu_abilitati = 0;
				for (byte e= 0; e< MAX_TASTI_FUNZIONE;e++)
				{
					codici[c].tasti_funzione[e].parametro=0;
					codici[c].tasti_funzione[e].tipo=0;
				}
				for (byte g= 0; g< MAX_TASTI_GENERICI;g++)
				{
					codici[c].tasti_generici[g].parametro=0;
					codici[c].tasti_generici[g].tipo=0;
				}
				// Clearing byte_opzioni zeroes every option at once.
				codici[c].opzioni.byte_opzioni = 0;
				codici[c].timer = 0;
				for (byte u= 0; u< MAX_NUM_MASK_USCITE;u++)
				{
					codici[c].out_enable[u] = 0;
				}
			}
		}

		public static void InizializzaChiavi(ref t_prg_chiavi[] chiavi, ref t_descr_user descr, globaldef.globaldatatype datiglob)
		{
			//INIZIALIZZAZIONE VETTORI DELLE CHIAVI
			for (byte c = 0; c< MAX_NUM_CHIAVI;c++)
			{
				descr.chiavi[c].descrizione = myLib.StringheFunct.CercaStringa(9042, datiglob.StringheGlobali, 0, true) + " " + Convert.ToString(c + 1);				
				// Keys start disabled, and their four macro slots are zeroed below.
				chiavi[c].abilitato=false;
				chiavi[c].aree=0;       
				chiavi[c].macro_chiave.tipo = 0;
				chiavi[c].macro_chiave.parametro = 0;
				chiavi[c].timer=0;
				chiavi[c].opzioni.byte_opzioni = 0;
				chiavi[c].macro_chiave1.tipo = 0;
				chiavi[c].macro_chiave1.parametro = 0;
				chiavi[c].macro_chiave2.tipo = 0;
				chiavi[c].macro_chiave2.parametro = 0;
				chiavi[c].macro_chiave3.tipo = 0;
				chiavi[c].macro_chiave3.parametro = 0;
			}
		}

		public static void InizializzaMacro(ref t_macro[] macro, ref t_descr_user descr, globaldef.globaldatatype datiglob, String Firmware)
		{
			//INIZIALIZZAZIONE VETTORI DELLE MACRO
			for (byte c = 0; c< MAX_NUM_MACRO;c++)
			{
				// Unlike the others, the third CercaStringa argument here changes per entry (100 +
				// c), and no number is appended.
				descr.macro[c].descrizione = myLib.StringheFunct.CercaStringa(9041, datiglob.StringheGlobali, 100 + c, true);							
				// The default icon is the macro's own index.
				macro[c].icona=c; 
			}

		}

		public static void InizializzaModiInserimento(ref t_prg_mod_ins[] mod_ins, ref t_descr_user descr, globaldef.globaldatatype datiglob)
		{
			//INIZIALIZZAZIONE VETTORE MODO DI INSERIMENTO
			for (byte c = 0; c< MAX_NUM_MODI_INS;c++)
			{
				descr.modins[c].descrizione = myLib.StringheFunct.CercaStringa(9039, datiglob.StringheGlobali, 0, true) + " " + (c + 1).ToString();
				mod_ins[c].icona=0;
				mod_ins[c].uscita=0;
                // The mode array is cleared for MAX_NUM_PARTIZIONI / 2 + 1 entries with integer
                // division, e.g. 8 gives 5 and 7 gives 4.
                for (byte i = 0; i < MAX_NUM_PARTIZIONI / 2 + 1; i++)
                {
					mod_ins[c].modo[i]=0;
				}
			}
		}
	}
}
