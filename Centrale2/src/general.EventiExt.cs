/*
 * Fills a table of event records in place. Each slot first gets default codes, then the index
 * range or single index it falls in chooses an event family, which overwrites its description,
 * class code, log value and report codes. Range families (zones, partitions, user codes, keys,
 * keypads, readers, phone numbers, timers) take their text from the matching array of descr,
 * indexed by the slot's offset from the start of the range. Super keys and single-slot events take
 * text from datiglob.StringheGlobali through myLib.StringheFunct.CercaStringa. The caller must
 * size evento and fill descr before calling InizializzaEventiext.
 */
using System.Windows.Forms;
using Infragistics.Win;

namespace Centrale2
{
	/// <summary>
	/// Descrizione di riepilogo per general.
	/// </summary>
	public partial class general
	{
		/// <summary>
		/// Writes every slot of evento from 0 to MAX_NUM_EVENTI - 1 and returns nothing, since the
		/// result is the mutated array. evento must hold at least MAX_NUM_EVENTI elements, or
		/// indexing throws IndexOutOfRangeException. Each descr array that a range reads from
		/// (zone, aree, codici, chiavi, tastiere, proxi, telefono, timers) must be as long as that
		/// range is wide, because most ranges index it without a bounds check. datiglob is read
		/// only for StringheGlobali.
		/// </summary>
		public static void InizializzaEventiext(ref t_evento[] evento, ref t_descr_user descr, globaldef.globaldatatype datiglob, globaldef.globaldatatype.DatiAnagrafici Cliente)
		{
			// i is both the slot position and the event id. The blocks below test i independently,
			// as plain ifs rather than else-ifs. Each range block covers [its constant, the next
			// block's constant), so with ascending constants a slot matches at most one block. If
			// two blocks did match, the later one would win, because every block writes the same
			// set of fields.
			for (int i = 0; i < MAX_NUM_EVENTI; i++)
			{
				// These defaults apply to every slot before any family block runs. A slot that
				// matches no block keeps class code 511, zero report codes and messages, and
				// mess_att_rip_auto 4. descrizione and numtelOff_loggable are not reset here, so
				// an unmatched slot keeps whatever those fields held before the call.
				evento[i].numtelOn_classCode = 511;
				evento[i].event_code_att = 0;
				evento[i].event_code_rip = 0;
				evento[i].messaggio_tipo = 0;
				evento[i].messaggio_a = 0;
				evento[i].messaggio_b = 0;
				evento[i].mess_att_rip_auto = 4;
				// Azzeramento delle variabli che possono essere 
				// utilizzate (o non) da alcuni eventi.
				// Si parte dagli eventi da ZONA

				// Allarme da zona
				if ((i >= ALLARME_ZONA) && (i < SABOTAGGIO_TERMINALE))
				{
					// The 65 limit is tested on i itself, and the text comes from descr.zone[i].
					// For example, i = 40 gets descr.zone[40].descrizione, while any i of 65 or
					// more in this range gets an empty description instead of reading past entry
					// 64.
					if (i < 65)
						evento[i].descrizione = descr.zone[i].descrizione;
					else
						evento[i].descrizione = "";
					// Zone alarms share class code 4607 with terminal sabotage, super keys and the
					// central, expander, keypad and reader sabotage slots. Report code 58 is
					// written to both event_code_att and event_code_rip, as every family here
					// writes the same value to both. mess_att_rip_auto 0 overrides the default 4.
					evento[i].numtelOn_classCode = 4607;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 58;
					evento[i].event_code_rip = 58;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;

				}
				// Sabotaggio da Terminale
				if ((i >= SABOTAGGIO_TERMINALE) && (i < ALLARME_PARTIZIONE_INS_TOTALE))
				{
					// The offset restarts at zero, so the slot SABOTAGGIO_TERMINALE + 3 reads
					// descr.zone[3]. Unlike zone alarms, this range has no size guard, so
					// descr.zone must have an entry for every offset in it.
					evento[i].descrizione = descr.zone[i - SABOTAGGIO_TERMINALE].descrizione;
					evento[i].numtelOn_classCode = 4607;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 68;
					evento[i].event_code_rip = 68;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;
				}
				// Allarme da partizione inserita totale
				if ((i >= ALLARME_PARTIZIONE_INS_TOTALE) && (i < ALLARME_PARTIZIONE_INS_PERIMETRALE))
				{
					// This is the first of several partition ranges that read descr.aree by
					// offset. Each range starts over at aree[0], so the same partition name
					// appears once per range. Class code 4096 with zero report codes is shared
					// only with the perimeter alarm range and the radio jamming slot.
					evento[i].descrizione = descr.aree[i - ALLARME_PARTIZIONE_INS_TOTALE].descrizione;
					evento[i].numtelOn_classCode = 4096;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 0;
					evento[i].event_code_rip = 0;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;

				}

				// Allarme da partizione inserita perimetrale
				if ((i >= ALLARME_PARTIZIONE_INS_PERIMETRALE) && (i < SABOTAGGIO_PARTIZIONE))
				{
					// These values are identical to the total-arming alarm block. Only the range
					// start used for the offset differs, so the slot
					// ALLARME_PARTIZIONE_INS_PERIMETRALE + 1 reads descr.aree[1].
					evento[i].descrizione = descr.aree[i - ALLARME_PARTIZIONE_INS_PERIMETRALE].descrizione;
					evento[i].numtelOn_classCode = 4096;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 0;
					evento[i].event_code_rip = 0;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;

				}
				// Sabotaggio da partizione
				if ((i >= SABOTAGGIO_PARTIZIONE) && (i < ESCLUSIONE_ZONA))
				{
					// Report code 55 is shared with the two central-unit sabotage slots
					// (anti-opening and anti-tear). Class code 4096 matches the partition alarm
					// ranges.
					evento[i].descrizione = descr.aree[i - SABOTAGGIO_PARTIZIONE].descrizione;
					evento[i].numtelOn_classCode = 4096;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 55;
					evento[i].event_code_rip = 55;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;

				}
				// Esclusione di zona
				if ((i >= ESCLUSIONE_ZONA) && (i < PARTIZIONE_NON_PRONTA_INS))
				{
					// Here the 65 limit is tested on the offset rather than on i. The cast to int
					// keeps the subtraction signed. For example, offset 64 reads descr.zone[64],
					// while offset 65 and above gets an empty description.
					if ((int)(i - ESCLUSIONE_ZONA) < 65)
						evento[i].descrizione = descr.zone[i - ESCLUSIONE_ZONA].descrizione;
					else
						evento[i].descrizione = "";
					// Class code 20480 is written only by this range, paired with report code 122
					// for both activation and restore.
					evento[i].numtelOn_classCode = 20480;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 122;
					evento[i].event_code_rip = 122;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;
				}

				// Partizione non pronta all'inserimento
				if ((i >= PARTIZIONE_NON_PRONTA_INS) && (i < RICHIESTA_INS_PARTIZIONE))
				{
					// Class code 24576 with zero report codes is shared by the not-ready,
					// arming-request, reset, exit/entry/warning time, doorbell and timer ranges.
					// It is also shared by the datario loss, call-ok, programming-entry and
					// call-in-progress slots, though datario loss sets report code 38.
					evento[i].descrizione = descr.aree[i - PARTIZIONE_NON_PRONTA_INS].descrizione;
					evento[i].numtelOn_classCode = 24576;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 0;
					evento[i].event_code_rip = 0;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;

				}
				// Richiesta di inserimento partizione
				if ((i >= RICHIESTA_INS_PARTIZIONE) && (i < RICHIESTA_INS_PARTIZIONE_STAY))
				{
					// This block follows the same pattern as the not-ready range. The description
					// is the partition name at the offset from RICHIESTA_INS_PARTIZIONE.
					evento[i].descrizione = descr.aree[i - RICHIESTA_INS_PARTIZIONE].descrizione;
					evento[i].numtelOn_classCode = 24576;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 0;
					evento[i].event_code_rip = 0;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;
				}
				// Richiesta di inserimento partizione stay
				if ((i >= RICHIESTA_INS_PARTIZIONE_STAY) && (i < INSERIMENTO_EFF_PART))
				{
					// The stay variant of the arming request writes the same values. Its offset is
					// taken from RICHIESTA_INS_PARTIZIONE_STAY, so its first slot again names
					// aree[0].
					evento[i].descrizione = descr.aree[i - RICHIESTA_INS_PARTIZIONE_STAY].descrizione;
					evento[i].numtelOn_classCode = 24576;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 0;
					evento[i].event_code_rip = 0;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;
				}
				// Inserimento eseguito
				if ((i >= INSERIMENTO_EFF_PART) && (i < INSERIMENTO_EFF_PART_STAY))
				{
					// Completed arming uses class code 16640 and report code 162. Code 162 is also
					// written by the periodic test slot, but with a different class code.
					evento[i].descrizione = descr.aree[i - INSERIMENTO_EFF_PART].descrizione;
					evento[i].numtelOn_classCode = 16640;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 162;
					evento[i].event_code_rip = 162;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;
				}
				// Inserimento eseguito
				if ((i >= INSERIMENTO_EFF_PART_STAY) && (i < RESET_PARTIZIONE))
				{
					// The stay variant of completed arming writes exactly the values of the
					// previous block. Only the offset base changes.
					evento[i].descrizione = descr.aree[i - INSERIMENTO_EFF_PART_STAY].descrizione;
					evento[i].numtelOn_classCode = 16640;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 162;
					evento[i].event_code_rip = 162;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;
				}
				// Reset allarme partizione
				if ((i >= RESET_PARTIZIONE) && (i < TEMPO_DI_USCITA_PARTIZIONE))
				{
					// Partition reset takes the shared 24576 and zero-code profile, with its
					// description from descr.aree at the offset from RESET_PARTIZIONE.
					evento[i].descrizione = descr.aree[i - RESET_PARTIZIONE].descrizione;
					evento[i].numtelOn_classCode = 24576;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 0;
					evento[i].event_code_rip = 0;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;

				}
				// Tempo di uscita partizione
				if ((i >= TEMPO_DI_USCITA_PARTIZIONE) && (i < TEMPO_DI_INGRESSO_PARTIZIONE))
				{
					// The exit, entry and warning time ranges that follow are three consecutive
					// ranges. They share the same profile and each restarts the descr.aree offset
					// at zero.
					evento[i].descrizione = descr.aree[i - TEMPO_DI_USCITA_PARTIZIONE].descrizione;
					evento[i].numtelOn_classCode = 24576;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 0;
					evento[i].event_code_rip = 0;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;

				}
				// Tempo di ingresso partizione
				if ((i >= TEMPO_DI_INGRESSO_PARTIZIONE) && (i < TEMPO_DI_PREAVVISO_PARTIZIONE))
				{
					// The entry time range has the same profile as exit time. Its offset is
					// measured from TEMPO_DI_INGRESSO_PARTIZIONE.
					evento[i].descrizione = descr.aree[i - TEMPO_DI_INGRESSO_PARTIZIONE].descrizione;
					evento[i].numtelOn_classCode = 24576;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 0;
					evento[i].event_code_rip = 0;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;

				}
				// Tempo di preavviso partizione
				if ((i >= TEMPO_DI_PREAVVISO_PARTIZIONE) && (i < RICHIESTA_STRAORDINARIO_PARTIZIONE))
				{
					// The warning time range has the same profile. Its upper bound is
					// RICHIESTA_STRAORDINARIO_PARTIZIONE, which starts the next range.
					evento[i].descrizione = descr.aree[i - TEMPO_DI_PREAVVISO_PARTIZIONE].descrizione;
					evento[i].numtelOn_classCode = 24576;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 0;
					evento[i].event_code_rip = 0;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;

				}
				// Richiesta straordinario partizione
				if ((i >= RICHIESTA_STRAORDINARIO_PARTIZIONE) && (i < CAMPANELLO_PARTIZIONE))
				{
					// Overtime requests use class code 24832, which is shared only with the
					// periodic test slot. Their report codes stay zero.
					evento[i].descrizione = descr.aree[i - RICHIESTA_STRAORDINARIO_PARTIZIONE].descrizione;
					evento[i].numtelOn_classCode = 24832;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 0;
					evento[i].event_code_rip = 0;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;
				}
				// Campanello di partizione
				if ((i >= CAMPANELLO_PARTIZIONE) && (i < RICONOSCIMENTO_CODICE_UTENTE))
				{
					// This is the last partition range before the recognition ranges. It ends
					// where RICONOSCIMENTO_CODICE_UTENTE begins.
					evento[i].descrizione = descr.aree[i - CAMPANELLO_PARTIZIONE].descrizione;
					evento[i].numtelOn_classCode = 24576;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 0;
					evento[i].event_code_rip = 0;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;

				}
				// Riconoscimento di codice utente
				if ((i >= RICONOSCIMENTO_CODICE_UTENTE) && (i < RICONOSCIMENTO_CHIAVE_VALIDA))
				{
					//	i è l'id
					evento[i].descrizione = descr.codici[i - RICONOSCIMENTO_CODICE_UTENTE].descrizione;
					// The recognition ranges from here through the key-on-partition range all use
					// class code 16384 and report code 34. The single RICONOSCIMENTO slot uses the
					// same values. The offset from RICONOSCIMENTO_CODICE_UTENTE selects the entry
					// in descr.codici.
					evento[i].numtelOn_classCode = 16384;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 34;
					evento[i].event_code_rip = 34;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;
				}
				// Riconoscimento di chiave valida
				if ((i >= RICONOSCIMENTO_CHIAVE_VALIDA) && (i < RICONOSCIMENTO_CODICE_SU_TASTIERA))
				{
					//	i è l'id
					evento[i].descrizione = descr.chiavi[i - RICONOSCIMENTO_CHIAVE_VALIDA].descrizione;
					// This range has the same recognition profile as user codes. Its text comes
					// from descr.chiavi at the offset from RICONOSCIMENTO_CHIAVE_VALIDA.
					evento[i].numtelOn_classCode = 16384;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 34;
					evento[i].event_code_rip = 34;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;
				}
				// Riconoscimento di codice su tastiera
				if ((i >= RICONOSCIMENTO_CODICE_SU_TASTIERA) && (i < RICONOSCIMENTO_CHIAVE_SU_LETTORE))
				{
					// Recognition on a keypad names the keypad from descr.tastiere rather than the
					// code used.
					evento[i].descrizione = descr.tastiere[i - RICONOSCIMENTO_CODICE_SU_TASTIERA].descrizione;
					evento[i].numtelOn_classCode = 16384;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 34;
					evento[i].event_code_rip = 34;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;
				}
				// Riconoscimento di chiave su proxi
				if ((i >= RICONOSCIMENTO_CHIAVE_SU_LETTORE) && (i < RICONOSCIMENTO_CODICE_SU_PARTIZIONE))
				{
					// Recognition on a reader names the reader from descr.proxi at the offset from
					// RICONOSCIMENTO_CHIAVE_SU_LETTORE.
					evento[i].descrizione = descr.proxi[i - RICONOSCIMENTO_CHIAVE_SU_LETTORE].descrizione;
					evento[i].numtelOn_classCode = 16384;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 34;
					evento[i].event_code_rip = 34;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;
				}
				// Riconoscimento di codice su partizione
				if ((i >= RICONOSCIMENTO_CODICE_SU_PARTIZIONE) && (i < RICONOSCIMENTO_CHIAVE_SU_PARTIZIONE))
				{
					// The two partition-based recognition ranges read descr.aree, so their
					// description is the partition name, with the same 16384/34 profile.
					evento[i].descrizione = descr.aree[i - RICONOSCIMENTO_CODICE_SU_PARTIZIONE].descrizione;
					evento[i].numtelOn_classCode = 16384;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 34;
					evento[i].event_code_rip = 34;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;
				}
				// Riconoscimento di chiave su partizione
				if ((i >= RICONOSCIMENTO_CHIAVE_SU_PARTIZIONE) && (i < TELEFONATA_FALLITA))
				{
					// This range ends at TELEFONATA_FALLITA, where the phone ranges begin.
					evento[i].descrizione = descr.aree[i - RICONOSCIMENTO_CHIAVE_SU_PARTIZIONE].descrizione;
					evento[i].numtelOn_classCode = 16384;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 34;
					evento[i].event_code_rip = 34;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;
				}
				// telefonata fallita
				if ((i >= TELEFONATA_FALLITA) && (i < TIMER))
				{
					// Failed calls take their text from descr.telefono by offset. They use class
					// code 12288 and report code 84, and code 84 is not written by any other
					// block.
					evento[i].descrizione = descr.telefono[i - TELEFONATA_FALLITA].descrizione;
					evento[i].numtelOn_classCode = 12288;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 84;
					evento[i].event_code_rip = 84;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;
				}
				// Timer
				if ((i >= TIMER) && (i < SUPERTASTO))
				{
					// Timers read descr.timers by offset and use the shared 24576 profile with
					// zero report codes. The range ends at SUPERTASTO.
					evento[i].descrizione = descr.timers[i - TIMER].descrizione;
					evento[i].numtelOn_classCode = 24576;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 0;
					evento[i].event_code_rip = 0;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;
				}
				// Eventi avviso
				// Supertasto
				if ((i >= SUPERTASTO) && (i < SABOTAGGIO_CENTRALE_ANTIAPERTURA))
				{
					// Super keys look up text with first argument 9339 and index 100 plus the
					// offset. For example, the slot SUPERTASTO + 2 asks for index 102. They share
					// class code 4607 with the alarm and sabotage families, with report code 26.
					evento[i].descrizione = myLib.StringheFunct.CercaStringa((uint)9339, datiglob.StringheGlobali, (ushort)(100 + (i - SUPERTASTO)), true);
					evento[i].numtelOn_classCode = 4607;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 26;
					evento[i].event_code_rip = 26;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;
				}
				//SabotaggioCentraleAntiAperturaOn
				if (i == SABOTAGGIO_CENTRALE_ANTIAPERTURA)
				{
					// From here on each block matches one exact slot by equality, and all of them
					// ask CercaStringa with first argument 9150. The indexes run from 126 here to
					// 151 for the last block, one per slot in the order written, so inserting a
					// new slot needs a new index.
					evento[i].descrizione = myLib.StringheFunct.CercaStringa((uint)9150, datiglob.StringheGlobali, 126, true);
					evento[i].numtelOn_classCode = 4607;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 55;
					evento[i].event_code_rip = 55;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;
				}
				//SabotaggioCentraleAntiStrappoOn
				if (i == SABOTAGGIO_CENTRALE_ANTISTRAPPO)
				{
					// This slot uses index 127 and the same 4607/55 values as the anti-opening
					// slot just above.
					evento[i].descrizione = myLib.StringheFunct.CercaStringa((uint)9150, datiglob.StringheGlobali, 127, true);
					evento[i].numtelOn_classCode = 4607;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 55;
					evento[i].event_code_rip = 55;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;
				}
				//            GuastoFusibileZOn
				if (i == GUASTO_FUSIBILE_ZONE)
				{
					// The two fuse slots, the ineffective battery slot and the mains loss slot
					// share class code 12415. The fuse slots use report code 86, which the three
					// disappearance slots below also use.
					evento[i].descrizione = myLib.StringheFunct.CercaStringa((uint)9150, datiglob.StringheGlobali, 128, true);
					evento[i].numtelOn_classCode = 12415;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 86;
					evento[i].event_code_rip = 86;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;
				}
				//            GuastoFusibileIbusOn
				if (i == GUASTO_FUSIBILE_IBUS)
				{
					// This slot uses index 129 and values identical to the zone fuse slot.
					evento[i].descrizione = myLib.StringheFunct.CercaStringa((uint)9150, datiglob.StringheGlobali, 129, true);
					evento[i].numtelOn_classCode = 12415;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 86;
					evento[i].event_code_rip = 86;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;
				}
				//            BatteriaIneff
				if (i == BATTERIA_INEFF)
				{
					// Ineffective battery uses index 130, class code 12415 and report code 169,
					// and code 169 is not written by any other block.
					evento[i].descrizione = myLib.StringheFunct.CercaStringa((uint)9150, datiglob.StringheGlobali, 130, true);
					evento[i].numtelOn_classCode = 12415;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 169;
					evento[i].event_code_rip = 169;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;
				}
				//            MancanzaRete
				if (i == MANCANZA_RETE)
				{
					// Mains loss uses index 131 and report code 161, and code 161 is not written
					// by any other block.
					evento[i].descrizione = myLib.StringheFunct.CercaStringa((uint)9150, datiglob.StringheGlobali, 131, true);
					evento[i].numtelOn_classCode = 12415;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 161;
					evento[i].event_code_rip = 161;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;
				}
				//            SabotaggioExpander
				if (i == SABOTAGGIO_EXPANDER)
				{
					// The expander, keypad and reader sabotage slots (indexes 132 to 134) share
					// 4607 and report code 69. Code 69 is also written for radio jamming, under
					// class code 4096.
					evento[i].descrizione = myLib.StringheFunct.CercaStringa((uint)9150, datiglob.StringheGlobali, 132, true);
					evento[i].numtelOn_classCode = 4607;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 69;
					evento[i].event_code_rip = 69;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;
				}
				//            SabotaggioTastiera
				if (i == SABOTAGGIO_TASTIERA)
				{
					// This keypad slot uses index 133 and is identical to the expander sabotage
					// profile.
					evento[i].descrizione = myLib.StringheFunct.CercaStringa((uint)9150, datiglob.StringheGlobali, 133, true);
					evento[i].numtelOn_classCode = 4607;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 69;
					evento[i].event_code_rip = 69;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;
				}
				//            SabotaggioLettore
				if (i == SABOTAGGIO_LETTORE)
				{
					// This reader slot uses index 134, with the same profile.
					evento[i].descrizione = myLib.StringheFunct.CercaStringa((uint)9150, datiglob.StringheGlobali, 134, true);
					evento[i].numtelOn_classCode = 4607;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 69;
					evento[i].event_code_rip = 69;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;
				}
				//            ScomparsaExpander
				if (i == SCOMPARSA_EXPANDER)
				{
					// The disappearance slots for expander, keypad and reader (indexes 135 to 137)
					// use class code 12288 with report code 86.
					evento[i].descrizione = myLib.StringheFunct.CercaStringa((uint)9150, datiglob.StringheGlobali, 135, true);
					evento[i].numtelOn_classCode = 12288;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 86;
					evento[i].event_code_rip = 86;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;
				}
				//            ScomparsaTastiera
				if (i == SCOMPARSA_TASTIERA)
				{
					// This keypad disappearance slot uses index 136 and the same values as the
					// expander disappearance slot.
					evento[i].descrizione = myLib.StringheFunct.CercaStringa((uint)9150, datiglob.StringheGlobali, 136, true);
					evento[i].numtelOn_classCode = 12288;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 86;
					evento[i].event_code_rip = 86;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;
				}
				//            ScomparsaLettore
				if (i == SCOMPARSA_LETTORE)
				{
					// This reader disappearance slot uses index 137 and the same values.
					evento[i].descrizione = myLib.StringheFunct.CercaStringa((uint)9150, datiglob.StringheGlobali, 137, true);
					evento[i].numtelOn_classCode = 12288;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 86;
					evento[i].event_code_rip = 86;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;
				}
				//            OscuramentoRadio
				if (i == OSCURAMENTO_RADIO)
				{
					// Radio jamming uses index 138. It combines the partition-alarm class code
					// 4096 with the sabotage report code 69.
					evento[i].descrizione = myLib.StringheFunct.CercaStringa((uint)9150, datiglob.StringheGlobali, 138, true);
					evento[i].numtelOn_classCode = 4096;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 69;
					evento[i].event_code_rip = 69;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;
				}
				//            BatteriaBassaZonaWireless
				if (i == BATTERIA_BASSA_ZONA_WIRELESS)
				{
					// Low wireless zone battery uses index 139 and report code 132, under class
					// code 12288.
					evento[i].descrizione = myLib.StringheFunct.CercaStringa((uint)9150, datiglob.StringheGlobali, 139, true);
					evento[i].numtelOn_classCode = 12288;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 132;
					evento[i].event_code_rip = 132;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;
				}
				//            ScomparsaZonaWireless
				if (i == SCOMPARSA_ZONA_WIRELESS)
				{
					// Wireless zone disappearance uses index 140 and report code 85, unlike the 86
					// used by the device disappearance slots.
					evento[i].descrizione = myLib.StringheFunct.CercaStringa((uint)9150, datiglob.StringheGlobali, 140, true);
					evento[i].numtelOn_classCode = 12288;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 85;
					evento[i].event_code_rip = 85;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;
				}
				//            Riconoscimento
				if (i == RICONOSCIMENTO)
				{
					// The generic recognition slot uses index 141 and the same 16384/34 profile as
					// the recognition ranges.
					evento[i].descrizione = myLib.StringheFunct.CercaStringa((uint)9150, datiglob.StringheGlobali, 141, true);
					evento[i].numtelOn_classCode = 16384;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 34;
					evento[i].event_code_rip = 34;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;
				}
				//            CodiceFalso
				if (i == CODICE_FALSO)
				{
					// The false code slot (142) and the false key slot (143) share class code
					// 16384 and report code 33.
					evento[i].descrizione = myLib.StringheFunct.CercaStringa((uint)9150, datiglob.StringheGlobali, 142, true);
					evento[i].numtelOn_classCode = 16384;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 33;
					evento[i].event_code_rip = 33;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;
				}
				//            ChiaveFalsa
				if (i == CHIAVE_FALSA)
				{
					// This false key slot uses index 143 and values identical to the false code
					// slot.
					evento[i].descrizione = myLib.StringheFunct.CercaStringa((uint)9150, datiglob.StringheGlobali, 143, true);
					evento[i].numtelOn_classCode = 16384;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 33;
					evento[i].event_code_rip = 33;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;
				}
				//            GuastoLineaTelefonica
				if (i == GUASTO_LINEA_TELEFONICA)
				{
					// Phone line fault uses index 144, class code 12288 and report code 81.
					evento[i].descrizione = myLib.StringheFunct.CercaStringa((uint)9150, datiglob.StringheGlobali, 144, true);
					evento[i].numtelOn_classCode = 12288;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 81;
					evento[i].event_code_rip = 81;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;
				}
				//            EventoTestPeriodico
				if (i == EVENTO_TEST_PERIODICO)
				{
					// The periodic test slot uses index 145. It combines class code 24832, as used
					// for overtime requests, with report code 162, as used for completed arming.
					evento[i].descrizione = myLib.StringheFunct.CercaStringa((uint)9150, datiglob.StringheGlobali, 145, true);
					evento[i].numtelOn_classCode = 24832;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 162;
					evento[i].event_code_rip = 162;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;
				}
				//            PerditaDatario
				if (i == PERDITA_DATARIO)
				{
					// Datario loss uses index 146 and class code 24576, but sets report code 38
					// instead of zero.
					evento[i].descrizione = myLib.StringheFunct.CercaStringa((uint)9150, datiglob.StringheGlobali, 146, true);
					evento[i].numtelOn_classCode = 24576;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 38;
					evento[i].event_code_rip = 38;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;
				}
				//            Logger70Piena
				if (i == LOGGER_70)
				{
					// Class code 12544 appears only in this slot, with index 147 and report code
					// 90.
					evento[i].descrizione = myLib.StringheFunct.CercaStringa((uint)9150, datiglob.StringheGlobali, 147, true);
					evento[i].numtelOn_classCode = 12544;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 90;
					evento[i].event_code_rip = 90;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;
				}
				//            TelefonataOk
				if (i == TELEFONATA_OK)
				{
					// Call ok, programming entry and call in progress (indexes 148 to 150) use the
					// 24576 profile with zero report codes.
					evento[i].descrizione = myLib.StringheFunct.CercaStringa((uint)9150, datiglob.StringheGlobali, 148, true);
					evento[i].numtelOn_classCode = 24576;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 0;
					evento[i].event_code_rip = 0;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;
				}
				//            IngressoInProgrammazioneLocale
				if (i == INGRESSO_IN_PROGRAMMAZIONE)
				{
					// This slot uses index 149 and the same zero-code 24576 profile as call ok.
					evento[i].descrizione = myLib.StringheFunct.CercaStringa((uint)9150, datiglob.StringheGlobali, 149, true);
					evento[i].numtelOn_classCode = 24576;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 0;
					evento[i].event_code_rip = 0;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;
				}
				//            TelefonataInCorso
				if (i == TELEFONATA_IN_CORSO)
				{
					// This slot uses index 150 and the same profile.
					evento[i].descrizione = myLib.StringheFunct.CercaStringa((uint)9150, datiglob.StringheGlobali, 150, true);
					evento[i].numtelOn_classCode = 24576;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 0;
					evento[i].event_code_rip = 0;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;
				}
				//            MalfunzionamentoUscita
				if (i == MALFUNZIONAMENTO_USCITA)
				{
					// Output malfunction uses the last text index, 151, with class code 12288 and
					// report code 51.
					evento[i].descrizione = myLib.StringheFunct.CercaStringa((uint)9150, datiglob.StringheGlobali, 151, true);
					evento[i].numtelOn_classCode = 12288;
					evento[i].numtelOff_loggable = 36096;
					evento[i].event_code_att = 51;
					evento[i].event_code_rip = 51;
					evento[i].mess_att_rip_auto = 0;
					evento[i].messaggio_tipo = 0;
					evento[i].messaggio_b = 0;
				}
				// Both output fields are cleared for every slot after the family blocks. No block
				// sets them, so every slot leaves this method with both outputs at zero.
				evento[i].uscita_off = 0;
				evento[i].uscita_on = 0;

			} // end FOR
		}
	}
}
