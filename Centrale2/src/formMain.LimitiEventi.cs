/*
 * Maps an event detail type to its block of event slots, which are laid out back to back in a
 * fixed order. Two parallel arrays hold each detail type and its block width. A running offset
 * adds up the widths, so a block starts where the previous one ends.
 */
using System;
using System.Windows.Forms;

namespace Centrale2
{
	#region formMain

	public partial class formMain : Form
	{
		#region DeterminaLUBound

		/// <summary>
		/// Returns the range of event slots (lower bound included, upper bound excluded)
		/// that belongs to the given event detail type.
		/// Bounds are left untouched when the detail type is not known.
		/// </summary>
		private void DeterminaLUBound(int dettaglio, ref short LBound, ref short UBound)
		{
			// Order matters: moving or removing an entry shifts the start of every later block.
			int[] indici = new int[]
			{
				general.IDX_ALLARME_ZONA,
				general.IDX_SABOTAGGIO_TERMINALE,
				general.IDX_ALLARME_PARTIZIONE_INS_TOTALE,
				general.IDX_ALLARME_PARTIZIONE_INS_PERIMETRALE,
				general.IDX_SABOTAGGIO_PARTIZIONE,
				general.IDX_ESCLUSIONE_ZONA,
				general.IDX_PARTIZIONE_NON_PRONTA_INS,
				general.IDX_RICHIESTA_INS_PARTIZIONE,
				general.IDX_RICHIESTA_INS_PARTIZIONE_STAY,
				general.IDX_INSERIMENTO_EFF_PART,
				general.IDX_INSERIMENTO_EFF_PART_STAY,
				general.IDX_RESET_PARTIZIONE,
				general.IDX_TEMPO_DI_USCITA_PARTIZIONE,
				general.IDX_TEMPO_DI_INGRESSO_PARTIZIONE,
				general.IDX_TEMPO_DI_PREAVVISO_PARTIZIONE,
				general.IDX_RICHIESTA_STRAORDINARIO_PARTIZIONE,
				general.IDX_CAMPANELLO_PARTIZIONE,
				general.IDX_RICONOSCIMENTO_CODICE_UTENTE,
				general.IDX_RICONOSCIMENTO_CHIAVE_VALIDA,
				general.IDX_RICONOSCIMENTO_CODICE_SU_TASTIERA,
				general.IDX_RICONOSCIMENTO_CHIAVE_SU_LETTORE,
				general.IDX_RICONOSCIMENTO_CODICE_SU_PARTIZIONE,
				general.IDX_RICONOSCIMENTO_CHIAVE_SU_PARTIZIONE,
				general.IDX_TELEFONATA_FALLITA,
				general.IDX_TIMER,
				general.IDX_SUPERTASTO
			};

			// Must have the same length as indici, and the same order, since entry i gives the
			// width of the block for indici[i].
			int[] ampiezze = new int[]
			{
				general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING,
				general.MAX_NUM_ZONE,
				general.MAX_NUM_PARTIZIONI,
				general.MAX_NUM_PARTIZIONI,
				general.MAX_NUM_PARTIZIONI,
				general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING,
				general.MAX_NUM_PARTIZIONI,
				general.MAX_NUM_PARTIZIONI,
				general.MAX_NUM_PARTIZIONI,
				general.MAX_NUM_PARTIZIONI,
				general.MAX_NUM_PARTIZIONI,
				general.MAX_NUM_PARTIZIONI,
				general.MAX_NUM_PARTIZIONI,
				general.MAX_NUM_PARTIZIONI,
				general.MAX_NUM_PARTIZIONI,
				general.MAX_NUM_PARTIZIONI,
				general.MAX_NUM_PARTIZIONI,
				general.MAX_NUM_CODICI,
				general.MAX_NUM_CHIAVI,
				general.MAX_NUM_TASTIERE,
				general.MAX_NUM_PROXI,
				general.MAX_NUM_PARTIZIONI,
				general.MAX_NUM_PARTIZIONI,
				general.MAX_NUM_TELEFONO,
				general.MAX_NUM_TIMERS,
				general.MAX_NUM_SUPERTASTI
			};

			// Start of the current block. For the second entry, IDX_SABOTAGGIO_TERMINALE, it is
			// MAX_NUM_ZONE + MAX_NUM_ZONE_DOUBLING, and the upper bound adds MAX_NUM_ZONE more.
			int inizio = 0;
			// The loop does not stop on a match, so if a value appears twice the later range is
			// kept.
			for (int i = 0; i < indici.Length; i++)
			{
				if (dettaglio == indici[i])
				{
					// Convert.ToInt16 throws an OverflowException if the offset exceeds the short
					// range.
					LBound = Convert.ToInt16(inizio);
					UBound = Convert.ToInt16(inizio + ampiezze[i]);
				}
				// Runs for matched and unmatched entries alike, so later blocks still start after
				// this one.
				inizio += ampiezze[i];
			}
		}

		#endregion // DeterminaLUBound
	}

	#endregion // formMain
}
