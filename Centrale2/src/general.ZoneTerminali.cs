/*
 * Fills the central unit's programming structures with defaults: message labels, zones, fixed
 * outputs, terminal labels and parameters, and the map from logical to physical terminals. Each
 * method gets the structures it fills by ref and writes each slot up to a count constant. Labels
 * come from the string table in datiglob.StringheGlobali through myLib.StringheFunct.CercaStringa,
 * keyed by a string number and a sub-index, with entry numbers appended. The terminal method picks
 * its label bands and its terminal map from Cliente.Modello, so models 0, 1 and 4 number terminals
 * differently from models 2, 3 and 5. None of these methods calls another, so the order in which
 * they run does not matter.
 */
using System; 


namespace Centrale2
{
	public partial class general
	{
      /// <summary>
      /// Names each free and fixed message, both in the descSoft description table and in the voice
      /// message table. Free messages take messaggi[0..MESS_LIBERI-1] and fixed ones follow at
      /// messaggi[MESS_LIBERI + i], so messaggi must hold at least MESS_LIBERI + MESS_FISSI
      /// entries. descSoft keeps free and fixed messages in two separate arrays, each indexed from
      /// zero.
      /// </summary>
      public static void InizializzaMessaggi(ref Tag_RAM_Globale _ram, globaldef.globaldatatype datiglob, string Firmware, short Modello)
        {
            int indx = 0;
            int j = 0;
            // The counter is a byte, so MESS_LIBERI and MESS_FISSI must stay at or below 255. A
            // larger bound would wrap i back to zero and the loop would never end.
            byte i = 0;

            // Free messages get a generic label: string 9080 at sub-index 0, followed by a number
            // that counts from 1, so slot 0 is numbered 1 and slot 4 is numbered 5.
            for (i = 0; i < MESS_LIBERI; i++)
            {
                indx = i + 1;
                // Solo descrizione generica (non vocali)
                
                _ram.descSoft.mess_liberi[i].descrizione = myLib.StringheFunct.CercaStringa(9080, datiglob.StringheGlobali, 0) +
                                                                                            System.Convert.ToString(i + 1);
                // The voice table's label puts a space between the text and the number, which the
                // descSoft label above does not. The char is joined as text, so slot 2 reads as
                // the text, a space, then 3.
                _ram.MessaggiVocali.messaggi[i].Descrizione = myLib.StringheFunct.CercaStringa(9080, datiglob.StringheGlobali, 0) + ' ' +
                    System.Convert.ToString(i + 1);
                // Free messages start with an empty Note and an empty TTS, unlike the fixed
                // messages below, which copy their label into both.
                _ram.MessaggiVocali.messaggi[i].Note = "";
                _ram.MessaggiVocali.messaggi[i].TTS = "";
            }

            // Each fixed message reads its own text from string 9082 at sub-index 100 + i, so slot
            // 0 reads sub-index 100 and slot 3 reads sub-index 103.
            for (i = 0; i < MESS_FISSI; i++)
            {
                // For models other than 0 and 2, indx is the number shown in brackets. It
                // continues the free messages' numbering, so the first fixed message is numbered
                // MESS_LIBERI + 1.
                indx = MESS_LIBERI + i + 1;
                //' Solo descrizione generica (non vocali)
                if (Modello == 0 || Modello == 2)
                {
                    // For models 0 and 2 the bracketed number is i - 1 instead: slot 0 shows (-1),
                    // slot 1 shows (0) and slot 3 shows (2).
                    _ram.descSoft.mess_fissi[i].descrizione = myLib.StringheFunct.CercaStringa(9082, datiglob.StringheGlobali, 100 + i) + " (" + (i - 1).ToString() + ")";
                }
                else
                {
                    _ram.descSoft.mess_fissi[i].descrizione = myLib.StringheFunct.CercaStringa(9082, datiglob.StringheGlobali, 100 + i) + " (" + (indx).ToString() + ")";
                }
                
                // The voice table gets the plain label with no bracketed number. The same text
                // also goes into Note and TTS, so a fixed message starts with all three fields
                // equal.
                _ram.MessaggiVocali.messaggi[MESS_LIBERI + i].Descrizione = myLib.StringheFunct.CercaStringa(9082, datiglob.StringheGlobali, 100 + i);
                _ram.MessaggiVocali.messaggi[MESS_LIBERI + i].Note = myLib.StringheFunct.CercaStringa(9082, datiglob.StringheGlobali, 100 + i);
                _ram.MessaggiVocali.messaggi[MESS_LIBERI + i].TTS = myLib.StringheFunct.CercaStringa(9082, datiglob.StringheGlobali, 100 + i);
            }

            return;
        }

		/// <summary>
		/// Resets each zone, including the doubling zones that follow the first MAX_NUM_ZONE
		/// entries, to the same defaults: Aree 1, 15 cycles, 1 pulse, options 0 and sensitivity 30.
		/// The array must hold MAX_NUM_ZONE + MAX_NUM_ZONE_DOUBLING entries. Because the counter is
		/// a byte, that sum must stay at or below 255 for the loop to end.
		/// </summary>
		public static void InizializzaZone(ref t_prg_zones[] zone, globaldef.globaldatatype datiglob)
		{
			byte i = 0;
			
			for (i = 0; i <= MAX_NUM_ZONE + MAX_NUM_ZONE_DOUBLING - 1; i++)
			{
				zone[i].Aree = 1;
				zone[i].cicli = 15;
				// durata takes the SIZE_DATAMESS constant as its default. InizializzaTerminali
				// uses the same constant to set its terminal band boundaries.
				zone[i].durata = SIZE_DATAMESS;
				zone[i].impulsi = 1;
				zone[i].opzioni = 0;
				zone[i].sensibilita = 30;
			}
		}
		
		/// <summary>
		/// Clears each of the MAX_NUM_USCITE_FISSE fixed outputs and gives it a label from string
		/// 9318 at sub-index 100 + i. Output 0 reads sub-index 100 and output 5 reads sub-index
		/// 105.
		/// </summary>
		public static void InizializzaUsciteFisse(ref t_prg_uscite[] Uscite, ref t_descr_user Descrizioni, globaldef.globaldatatype datiglob)
		{
			byte i = 0;
			
			for (i = 0; i <= MAX_NUM_USCITE_FISSE - 1; i++)
			{
				// Assigning default first discards any earlier settings of the entry. The two
				// writes after it then set tempo_mono and opt_out.opzioni explicitly to zero.
				Uscite[i] = default(t_prg_uscite);
				Uscite[i].tempo_mono = 0;
				Uscite[i].opt_out.opzioni = 0;
				// Only the output's description is written into Descrizioni. No other field of
				// Descrizioni is touched.
				Descrizioni.uscitefisse[i].descrizione = myLib.StringheFunct.CercaStringa(9318, datiglob.StringheGlobali, 100 + i);
			}
		}
		
		/// <summary>
		/// Sets terminal labels, parameters and the terminal map in five passes: logical labels,
		/// physical labels, parameters for all 2 × MAX_NUM_TERMINALI_LOGICI terminals, zone labels
		/// plus tipo_term for the first half, and finally VettoreTerminaliFisici. Each pass clears
		/// or resets its targets before filling them, so slots that no band of the chosen model
		/// covers stay empty or keep their defaults. Only Modello values 0 to 5 produce labels. Any
		/// other value leaves all logical, physical and zone labels empty, while parameters,
		/// tipo_term and the map are still written.
		/// </summary>
		public static void InizializzaTerminali(ref t_prg_terminals[] term, ref byte[] VettoreTerminaliFisici, ref t_descr_user descr, globaldef.globaldatatype datiglob, globaldef.globaldatatype.DatiAnagrafici Cliente)
		{
			// The counter is a byte, so MAX_NUM_TERMINALI_FISICI and 2 × MAX_NUM_TERMINALI_LOGICI
			// must stay at or below 255 for the loops below to end.
			byte i = 0;
			
			// Clears both halves of the logical label table. The labelling pass that follows fills
			// at most the first MAX_NUM_TERMINALI_LOGICI slots, so the second half stays empty.
			for (i = 0; i <= (MAX_NUM_TERMINALI_LOGICI * 2) - 1; i++)
            {
				descr.logici[i].descrizione = "";
            }
			
			//'Inizializzo le descrizioni
			for (i = 0; i <= MAX_NUM_TERMINALI_LOGICI - 1; i++) {
				//Centrali LSP
				switch (Cliente.Modello) {
					// Models 0, 1 and 4 label only logical slots 0 to 4, as string 100 plus T01 to
					// T05. Slots 5 to SIZE_DATAMESS - 1 match no branch and keep an empty label.
					// These are the same slots that the map at the end of the method leaves at 255
					// for these models.
					case 0:
						if (i >= 0 & i < 5) {
							descr.logici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 100) + " T" + (i + 1).ToString("00");
						} else if (i >= SIZE_DATAMESS & i < MAX_NUM_TERMINALI_LOGICI) {
                            // From SIZE_DATAMESS on, slots are grouped five at a time. The group
                            // is (i - SIZE_DATAMESS) / 5 + 1 and the terminal is (i -
                            // SIZE_DATAMESS) % 5 + 1, both written with two digits. At i =
                            // SIZE_DATAMESS + 7 this gives group 02 and T03.
                            descr.logici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 101) + " "
																	 + ((i - SIZE_DATAMESS) / 5 + 1).ToString("00") + " T" 
																	 + ((i - SIZE_DATAMESS) % 5 + 1).ToString("00");
						}
						break;
					case 1:
						if (i >= 0 & i < 5) {
							descr.logici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 100) + " T" + (i + 1).ToString("00");
						} else if (i >= SIZE_DATAMESS & i < MAX_NUM_TERMINALI_LOGICI) {
                            descr.logici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 101) + " "
																	 + ((i - SIZE_DATAMESS) / 5 + 1).ToString("00") + " T" 
																	 + ((i - SIZE_DATAMESS) % 5 + 1).ToString("00");
						}
						break;
					case 4:
						if (i >= 0 & i < 5) {
							descr.logici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 100) + " T" + (i + 1).ToString("00");
						} else if (i >= SIZE_DATAMESS & i < MAX_NUM_TERMINALI_LOGICI) {
                            descr.logici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 101) + " "
																	 + ((i - SIZE_DATAMESS) / 5 + 1).ToString("00") + " T" 
																	 + ((i - SIZE_DATAMESS) % 5 + 1).ToString("00");
						}
						break;
					// Models 2, 3 and 5 label every slot below SIZE_DATAMESS directly as T01, T02
					// and so on, with no gap. The grouped band above is built the same way as for
					// the other models.
					case 2:
						if (i >= 0 & i < SIZE_DATAMESS) {
							descr.logici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 100) + " T" + (i + 1).ToString("00");
						} else if (i >= SIZE_DATAMESS & i < MAX_NUM_TERMINALI_LOGICI) {
                            descr.logici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 101) + " "
																	 + ((i - SIZE_DATAMESS) / 5 + 1).ToString("00") + " T" 
																	 + ((i - SIZE_DATAMESS) % 5 + 1).ToString("00");
						}
						break;
					case 3:
						if (i >= 0 & i < SIZE_DATAMESS) {
							descr.logici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 100) + " T" + (i + 1).ToString("00");
						} else if (i >= SIZE_DATAMESS & i < MAX_NUM_TERMINALI_LOGICI) {
                            descr.logici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 101) + " "
																	 + ((i - SIZE_DATAMESS) / 5 + 1).ToString("00") + " T" 
																	 + ((i - SIZE_DATAMESS) % 5 + 1).ToString("00");
						}
						break;
					case 5:
						if (i >= 0 & i < SIZE_DATAMESS) {
							descr.logici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 100) + " T" + (i + 1).ToString("00");
						} else if (i >= SIZE_DATAMESS & i < MAX_NUM_TERMINALI_LOGICI) {

                            descr.logici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 101) + " "
                                                                     + ((i - SIZE_DATAMESS) / 5 + 1).ToString("00") + " T"
                                                                     + ((i - SIZE_DATAMESS) % 5 + 1).ToString("00");
						}
						break;
				}
			}
			
			//'Inizializzo le descrizioni
			for (i = 0; i <= MAX_NUM_TERMINALI_FISICI - 1; i++)
			{
				// Clears all MAX_NUM_TERMINALI_FISICI physical labels first, so slots past the
				// last band of the chosen model stay empty.
				descr.fisici[i].descrizione = "";
			}
			
			//'Inizializzo le descrizioni
			for (i = 0; i <= MAX_NUM_TERMINALI_FISICI - 1; i++)
			{
				//' Centrali LSP
				switch (Cliente.Modello) {
					// For models 0, 1 and 4 the physical bands are: slots below SIZE_DATAMESS as
					// T01 onward, slots SIZE_DATAMESS to 59 in groups of five with string 101, and
					// slots 60 to 69 in five groups of two with string 102.
					case 0:
						if (i >= 0 & i < SIZE_DATAMESS) {
							descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 100) + " T" + (i + 1).ToString("00");
						} else if (i >= SIZE_DATAMESS & i < 60) {
                            // Here the group counts from SIZE_DATAMESS but the terminal number is
                            // (i - 5) % 5 + 1. At i = 17 that is 12 % 5 + 1 = 3, so T03. This
                            // matches the logical labels' numbering whenever SIZE_DATAMESS is a
                            // multiple of five.
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 101) + " "
																	 + ((i - SIZE_DATAMESS) / 5 + 1).ToString("00") + " T" 
																	 + ((i - 5) % 5 + 1).ToString("00");
						} else if (i >= 60 & i < (60 + 1 * 2)) {
                            // Each pair band starts at 60 + g × 2 for group index g, and the
                            // terminal is the offset inside the pair plus 1. For example, i = 63
                            // lies in 62..63, so it reads as string 102 with 02 T02.
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 01 T"
																+ ((i - (60 + 0 * 2)) + 1).ToString("00");
						} else if (i >= (60 + 1 * 2) & i < (60 + 2 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 02 T"
																 + ((i - (60 + 1 * 2)) + 1).ToString("00");
						} else if (i >= (60 + 2 * 2) & i < (60 + 3 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 03 T"
															 + ((i - (60 + 2 * 2)) + 1).ToString("00");
						} else if (i >= (60 + 3 * 2) & i < (60 + 4 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 04 T"
														 + ((i - (60 + 3 * 2)) + 1).ToString("00");
						} else if (i >= (60 + 4 * 2) & i < (60 + 5 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 05 T"
														 + ((i - (60 + 4 * 2)) + 1).ToString("00");
						}
						break;
					case 1:
						if (i >= 0 & i < SIZE_DATAMESS) {
							descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 100) + " T" + (i + 1).ToString("00");
						} else if (i >= SIZE_DATAMESS & i < 60) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 101) + " "
                                                                     + ((i - SIZE_DATAMESS) / 5 + 1).ToString("00") + " T"
																	 + ((i - 5) % 5 + 1).ToString("00");
						} else if (i >= 60 & i < (60 + 1 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 01 T"
																+ ((i - (60 + 0 * 2)) + 1).ToString("00");
						} else if (i >= (60 + 1 * 2) & i < (60 + 2 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 02 T"
															 + ((i - (60 + 1 * 2)) + 1).ToString("00");
						} else if (i >= (60 + 2 * 2) & i < (60 + 3 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 03 T"
															 + ((i - (60 + 2 * 2)) + 1).ToString("00");
						} else if (i >= (60 + 3 * 2) & i < (60 + 4 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 04 T"
														 + ((i - (60 + 3 * 2)) + 1).ToString("00");
						} else if (i >= (60 + 4 * 2) & i < (60 + 5 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 05 T"
														 + ((i - (60 + 4 * 2)) + 1).ToString("00");
						}
						break;
					case 4:
						if (i >= 0 & i < SIZE_DATAMESS) {
							descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 100) + " T" + (i + 1).ToString("00");
						} else if (i >= SIZE_DATAMESS & i < 60) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 101) + " "
                                                                     + ((i - SIZE_DATAMESS) / 5 + 1).ToString("00") + " T"
																	 + ((i - 5) % 5 + 1).ToString("00");
						} else if (i >= 60 & i < (60 + 1 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 01 T"
																+ ((i - (60 + 0 * 2)) + 1).ToString("00");
						} else if (i >= (60 + 1 * 2) & i < (60 + 2 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 02 T"
															 + ((i - (60 + 1 * 2)) + 1).ToString("00");
						} else if (i >= (60 + 2 * 2) & i < (60 + 3 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 03 T"
															 + ((i - (60 + 2 * 2)) + 1).ToString("00");
						} else if (i >= (60 + 3 * 2) & i < (60 + 4 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 04 T"
														 + ((i - (60 + 3 * 2)) + 1).ToString("00");
						} else if (i >= (60 + 4 * 2) & i < (60 + 5 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 05 T"
														 + ((i - (60 + 4 * 2)) + 1).ToString("00");
						}
						break;

					// Models 2, 3 and 5 move the bands up. Grouped five-terminal labels run from
					// SIZE_DATAMESS to 109, and ten two-terminal groups follow at 110 to 129.
					// Bands past MAX_NUM_TERMINALI_FISICI are never reached.
					case 2:
						if (i >= 0 & i < SIZE_DATAMESS) {
							descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 100) + " T" + (i + 1).ToString("00");
						} else if (i >= SIZE_DATAMESS & i < 110) {
                            // Unlike models 0, 1 and 4, the terminal number here counts from
                            // SIZE_DATAMESS, the same formula the logical and zone labels use.
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 101) + " "
                                                                     + ((i - SIZE_DATAMESS) / 5 + 1).ToString("00") + " T"
																	 + ((i - SIZE_DATAMESS) % 5 + 1).ToString("00");
						} else if (i >= 110 & i < (110 + 1 * 2)) {
                            // Pair g, from 1 to 10, covers slot 110 + (g - 1) × 2 and the slot
                            // after it. For example, i = 125 falls in 124..125, so it becomes
                            // string 102 with 08 T02.
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 01 T"
																+ ((i - (110 + 0 * 2)) + 1).ToString("00");
						} else if (i >= (110 + 1 * 2) & i < (110 + 2 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 02 T"
															 + ((i - (110 + 1 * 2)) + 1).ToString("00");
						} else if (i >= (110 + 2 * 2) & i < (110 + 3 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 03 T"
															 + ((i - (110 + 2 * 2)) + 1).ToString("00");
						} else if (i >= (110 + 3 * 2) & i < (110 + 4 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 04 T"
														 + ((i - (110 + 3 * 2)) + 1).ToString("00");
						} else if (i >= (110 + 4 * 2) & i < (110 + 5 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 05 T"
														 + ((i - (110 + 4 * 2)) + 1).ToString("00");
						} else if (i >= (110 + 5 * 2) & i < (110 + 6 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 06 T"
														 + ((i - (110 + 5 * 2)) + 1).ToString("00");
						} else if (i >= (110 + 6 * 2) & i < (110 + 7 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 07 T"
														 + ((i - (110 + 6 * 2)) + 1).ToString("00");
						} else if (i >= (110 + 7 * 2) & i < (110 + 8 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 08 T"
														 + ((i - (110 + 7 * 2)) + 1).ToString("00");
						} else if (i >= (110 + 8 * 2) & i < (110 + 9 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 09 T"
														 + ((i - (110 + 8 * 2)) + 1).ToString("00");
						} else if (i >= (110 + 9 * 2) & i < (110 + 10 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 10 T"
														 + ((i - (110 + 9 * 2)) + 1).ToString("00");
						}
						break;
					case 3:
						if (i >= 0 & i < SIZE_DATAMESS) {
							descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 100) + " T" + (i + 1).ToString("00");
						} else if (i >= SIZE_DATAMESS & i < 110) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 101) + " "
                                                                     + ((i - SIZE_DATAMESS) / 5 + 1).ToString("00") + " T"
																	 + ((i - SIZE_DATAMESS) % 5 + 1).ToString("00");
						} else if (i >= 110 & i < (110 + 1 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 01 T"
																+ ((i - (110 + 0 * 2)) + 1).ToString("00");
						} else if (i >= (110 + 1 * 2) & i < (110 + 2 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 02 T"
															 + ((i - (110 + 1 * 2)) + 1).ToString("00");
						} else if (i >= (110 + 2 * 2) & i < (110 + 3 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 03 T"
															 + ((i - (110 + 2 * 2)) + 1).ToString("00");
						} else if (i >= (110 + 3 * 2) & i < (110 + 4 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 04 T"
														 + ((i - (110 + 3 * 2)) + 1).ToString("00");
						} else if (i >= (110 + 4 * 2) & i < (110 + 5 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 05 T"
														 + ((i - (110 + 4 * 2)) + 1).ToString("00");
						} else if (i >= (110 + 5 * 2) & i < (110 + 6 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 06 T"
														 + ((i - (110 + 5 * 2)) + 1).ToString("00");
						} else if (i >= (110 + 6 * 2) & i < (110 + 7 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 07 T"
														 + ((i - (110 + 6 * 2)) + 1).ToString("00");
						} else if (i >= (110 + 7 * 2) & i < (110 + 8 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 08 T"
														 + ((i - (110 + 7 * 2)) + 1).ToString("00");
						} else if (i >= (110 + 8 * 2) & i < (110 + 9 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 09 T"
														 + ((i - (110 + 8 * 2)) + 1).ToString("00");
						} else if (i >= (110 + 9 * 2) & i < (110 + 10 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 10 T"
														 + ((i - (110 + 9 * 2)) + 1).ToString("00");
						}
						break;
					case 5:
						if (i >= 0 & i < SIZE_DATAMESS) {
							descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 100) + " T" + (i + 1).ToString("00");
						} else if (i >= SIZE_DATAMESS & i < 110) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 101) + " "
                                                                     + ((i - SIZE_DATAMESS) / 5 + 1).ToString("00") + " T"
																	 + ((i - SIZE_DATAMESS) % 5 + 1).ToString("00");
						} else if (i >= 110 & i < (110 + 1 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 01 T"
																+ ((i - (110 + 0 * 2)) + 1).ToString("00");
						} else if (i >= (110 + 1 * 2) & i < (110 + 2 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 02 T"
															 + ((i - (110 + 1 * 2)) + 1).ToString("00");
						} else if (i >= (110 + 2 * 2) & i < (110 + 3 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 03 T"
															 + ((i - (110 + 2 * 2)) + 1).ToString("00");
						} else if (i >= (110 + 3 * 2) & i < (110 + 4 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 04 T"
														 + ((i - (110 + 3 * 2)) + 1).ToString("00");
						} else if (i >= (110 + 4 * 2) & i < (110 + 5 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 05 T"
														 + ((i - (110 + 4 * 2)) + 1).ToString("00");
						} else if (i >= (110 + 5 * 2) & i < (110 + 6 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 06 T"
														 + ((i - (110 + 5 * 2)) + 1).ToString("00");
						} else if (i >= (110 + 6 * 2) & i < (110 + 7 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 07 T"
														 + ((i - (110 + 6 * 2)) + 1).ToString("00");
						} else if (i >= (110 + 7 * 2) & i < (110 + 8 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 08 T"
														 + ((i - (110 + 7 * 2)) + 1).ToString("00");
						} else if (i >= (110 + 8 * 2) & i < (110 + 9 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 09 T"
														 + ((i - (110 + 8 * 2)) + 1).ToString("00");
						} else if (i >= (110 + 9 * 2) & i < (110 + 10 * 2)) {
                            descr.fisici[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 102) + " 10 T"
														 + ((i - (110 + 9 * 2)) + 1).ToString("00");
						}
						break;

				}
			}
			
			//''''' CARICO LE DESCRIZIONI ED I PARAMETRI '''''''
			for (i = 0; i <= (MAX_NUM_TERMINALI_LOGICI * 2) - 1; i++)
			{
				//' Carico descrizione
				descr.zone[i].descrizione = "";
				//' Carico Soglie
				term[i].soglie[0] = 16;
				// Each of the 2 × MAX_NUM_TERMINALI_LOGICI terminals gets its zone label emptied
				// and five rising thresholds: 16, 56, 91, 125, 180. It also gets bilanciamento 3,
				// all levels, tempo_mono and options at 0, and is marked not present. soglie must
				// hold at least five entries, and descr.zone must cover both halves.
				term[i].soglie[1] = 56;
				term[i].soglie[2] = 91;
				term[i].soglie[3] = 125;
				term[i].soglie[4] = 180;
				term[i].bilanciamento = 3;
				term[i].livelli_1 = 0;
				term[i].livelli_2 = 0;
				term[i].livelli_3 = 0;
				term[i].tempo_mono = 0;
				term[i].opt_out.opzioni = 0;
				// tipo_term 4 remains only in the second half, because the next pass sets it to 0
				// for the first MAX_NUM_TERMINALI_LOGICI terminals.
				term[i].tipo_term = 4;
				term[i].presente = false;
			}
			
			//'Inizializzo le descrizioni
			for (i = 0; i <= (MAX_NUM_TERMINALI_LOGICI) - 1; i++)
			{
				// Zone labels use one scheme for all six models: string 100 plus Txx below
				// SIZE_DATAMESS, then groups of five with string 101. For models 0, 1 and 4 this
				// differs from the logical labels, which leave slots 5 to SIZE_DATAMESS - 1 empty.
				switch (Cliente.Modello) {
					case 0:
						if (i >= 0 & i < SIZE_DATAMESS) {
							descr.zone[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 100) + " T" + (i + 1).ToString("00");
						} else if (i >= SIZE_DATAMESS & i < MAX_NUM_TERMINALI_LOGICI) {
                            descr.zone[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 101) + " "
								 + ((i - SIZE_DATAMESS) / 5 + 1).ToString("00") + " T" 
								 + ((i - SIZE_DATAMESS) % 5 + 1).ToString("00");
						}
						break;
					case 1:
						if (i >= 0 & i < SIZE_DATAMESS) {
							descr.zone[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 100) + " T" + (i + 1).ToString("00");
						} else if (i >= SIZE_DATAMESS & i < MAX_NUM_TERMINALI_LOGICI) {
                            descr.zone[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 101) + " "
                                                     + ((i - SIZE_DATAMESS) / 5 + 1).ToString("00") + " T"
                                                     + ((i - SIZE_DATAMESS) % 5 + 1).ToString("00");
						}
						break;
					case 4:
						if (i >= 0 & i < SIZE_DATAMESS) {
							descr.zone[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 100) + " T" + (i + 1).ToString("00");
						} else if (i >= SIZE_DATAMESS & i < MAX_NUM_TERMINALI_LOGICI) {
                            descr.zone[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 101) + " "
                                                     + ((i - SIZE_DATAMESS) / 5 + 1).ToString("00") + " T"
                                                     + ((i - SIZE_DATAMESS) % 5 + 1).ToString("00");
						}
						break;
					case 2:
						if (i >= 0 & i < SIZE_DATAMESS) {
							descr.zone[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 100) + " T" + (i + 1).ToString("00");
						} else if (i >= SIZE_DATAMESS & i < MAX_NUM_TERMINALI_LOGICI) {
                            descr.zone[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 101) + " "
																	 + ((i - SIZE_DATAMESS) / 5 + 1).ToString("00") + " T" 
																	 + ((i - SIZE_DATAMESS) % 5 + 1).ToString("00");
						}
						break;
					case 3:
						if (i >= 0 & i < SIZE_DATAMESS) {
							descr.zone[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 100) + " T" + (i + 1).ToString("00");
                            
						} else if (i >= SIZE_DATAMESS & i < MAX_NUM_TERMINALI_LOGICI) {
                            descr.zone[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 101) + " "
																	 + ((i - SIZE_DATAMESS) / 5 + 1).ToString("00") + " T" 
																	 + ((i - SIZE_DATAMESS) % 5 + 1).ToString("00");
						}
						break;
					case 5:
						if (i >= 0 & i < SIZE_DATAMESS) {
							descr.zone[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 100) + " T" + (i + 1).ToString("00");                           
						} else if (i >= SIZE_DATAMESS & i < MAX_NUM_TERMINALI_LOGICI) {
                            descr.zone[i].descrizione = myLib.StringheFunct.CercaStringa(9301, datiglob.StringheGlobali, 101) + " "
                                                                     + ((i - SIZE_DATAMESS) / 5 + 1).ToString("00") + " T"
                                                                     + ((i - SIZE_DATAMESS) % 5 + 1).ToString("00");
						}
						break;
				}

                // This runs after the switch, so it applies to each first-half terminal whatever
                // the model, including values the switch does not handle.
                term[i].tipo_term = 0;
			}
			
			//'Inizializzo il vettore dei terminali fisici
			for (i = 0; i <= MAX_NUM_TERMINALI_FISICI - 1; i++)
			{
				// 255 marks a slot with no physical terminal. Each slot starts at 255, and only
				// the loop below assigns real indices.
				VettoreTerminaliFisici[i] = 255;
			}
			
			// k is the next physical index to hand out. It advances only when a slot is assigned,
			// so skipped slots leave no hole in the physical numbering.
			byte k = 0;
			
			for (i = 0; i <= MAX_NUM_TERMINALI_LOGICI - 1; i++)
            {
				// Models 0, 1 and 4 skip logical slots 5 to SIZE_DATAMESS - 1, which keep 255.
				// When SIZE_DATAMESS is at least 5, slots 0 to 4 map to 0 to 4, slot SIZE_DATAMESS
				// maps to 5, SIZE_DATAMESS + 1 maps to 6, and so on. Any other model, including
				// unhandled values, maps each logical slot to the same index.
				if (Cliente.Modello == 0 || Cliente.Modello == 1 || Cliente.Modello == 4) {
					// LSP,24/24 PLUS e 24/24 EVO
					if (!(i > 4 & i < SIZE_DATAMESS))
                    {
                        // The map is indexed by logical slot and holds a physical index, so its
                        // length must reach MAX_NUM_TERMINALI_LOGICI as well as
                        // MAX_NUM_TERMINALI_FISICI. Entries past the logical count stay at 255.
                        VettoreTerminaliFisici[i] = k;
                        k++;
                    }
				} else {
					// IRIS, IRIS-R e Concept
					VettoreTerminaliFisici[i] = i;
				}
            }
        }
	}
}
