/*
 * Lays out the insertion-mode grid on the riepilogo form and copies its rows back into the
 * in-memory structures. The layout and the copy both branch on _Cliente.Modello, and only models 0
 * to 5 are handled. GetModo supplies a value list of modes numbered 0 to MAX_NUM_TIPI_INSERIMENTO
 * minus one. formToStructModiInserimento reads the grid cells in a fixed order into
 * _ram.Descrizioni.modins and _ram.ModoIns. DeterminaLUBound maps an event detail code to a lower
 * and an upper index bound.
 */
using System;
using System.Windows.Forms;
using globaldef;
using myLib;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Centrale2
{
	public partial class riepilogo_generico : System.Windows.Forms.Form
	{
		//***************************************************************************************
		private void RidimensionaColonneModIns()
		{
			// Every model from 0 to 5 gives the description and the five area columns a width of
			// 80. Any other model leaves all widths as they were.
			switch (_Cliente.Modello)	
			{
				// Model 0 has its own case but sets the same six columns to the same width as
				// models 1 to 5.
				case 0:
					ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Width=80;
					ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA1"].Width=80;
					ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA2"].Width=80;
					ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA3"].Width=80;
					ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA4"].Width=80;
					ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA5"].Width=80;
					break;
				case 1:
				case 4:
				case 2:
				case 3:
				case 5:
					ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Width=80;
					ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA1"].Width=80;
					ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA2"].Width=80;
					ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA3"].Width=80;
					ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA4"].Width=80;
					ultraGrid1.DisplayLayout.Bands[0].Columns["_AREA5"].Width=80;
					break;
				default:
					break;
			}
		}
		
		/// <summary>
		/// Builds a fresh list on each call, with one item per insertion mode, so a caller can
		/// attach it to a grid column without sharing state.
		/// </summary>
		Infragistics.Win.ValueList GetModo()
		{
			Infragistics.Win.ValueList List = new Infragistics.Win.ValueList();

			for (byte i = 0; i < general.MAX_NUM_TIPI_INSERIMENTO; i++) 
			{
                // The stored value is the mode number i, and the display text is looked up at
                // index 100 + i. For example, mode 2 is shown with the string found at index 102.
                List.ValueListItems.Add(i, myLib.StringheFunct.CercaStringa(9038, _datiglob.StringheGlobali, 100 + i, true));
			}

			return List;	
		}
		
		//***************************************************************************************
		private void formToStructModiInserimento()
		{
			// A byte index is used because the grid rows map one to one onto the structure slots,
			// so row i fills slot i.
			byte i;

			switch (_Cliente.Modello)	
			{
				case 0:
					// The grid must not have more rows than the modins and ModoIns arrays have
					// slots, or the indexing throws. Column positions are fixed: cell 0 is the
					// description, cells 1 to 5 are the area values and cell 6 is the output.
					for (i = 0; i < ultraGrid1.Rows.Count; i++)
					{
						//Descrizione
						_ram.Descrizioni.modins[i].descrizione = Convert.ToString(ultraGrid1.Rows[i].Cells[0].Value);
						//Area 1
						general.ImpostaNibble(0, ref _ram.ModoIns[i].modo[0], Convert.ToByte(ultraGrid1.Rows[i].Cells[1].Value));
						// Cells 1 and 2 both target modo[0] by reference, with selectors 0 and
						// then 1, so two grid values are combined into one byte.
						general.ImpostaNibble(1, ref _ram.ModoIns[i].modo[0], Convert.ToByte(ultraGrid1.Rows[i].Cells[2].Value));
						//Area 2
						general.ImpostaNibble(0, ref _ram.ModoIns[i].modo[1], Convert.ToByte(ultraGrid1.Rows[i].Cells[3].Value));
						// In the same way, cells 3 and 4 share modo[1]. Convert.ToByte throws if a
						// cell holds a value outside 0 to 255.
						general.ImpostaNibble(1, ref _ram.ModoIns[i].modo[1], Convert.ToByte(ultraGrid1.Rows[i].Cells[4].Value));
						//Area 3
						general.ImpostaNibble(0, ref _ram.ModoIns[i].modo[2], Convert.ToByte(ultraGrid1.Rows[i].Cells[5].Value));
						//Uscita
						_ram.ModoIns[i].uscita = Convert.ToByte(ultraGrid1.Rows[i].Cells[6].Value);
					}
					break;
				case 1:
				case 4:
				case 2:
				case 3:
				case 5:
					// This loop is identical to the model 0 loop, so the grid layout must be the
					// same for every supported model.
					for (i = 0; i < ultraGrid1.Rows.Count; i++)
					{
						//Descrizione
						_ram.Descrizioni.modins[i].descrizione = Convert.ToString(ultraGrid1.Rows[i].Cells[0].Value);
						//Area 1
						general.ImpostaNibble(0, ref _ram.ModoIns[i].modo[0], Convert.ToByte(ultraGrid1.Rows[i].Cells[1].Value));
						general.ImpostaNibble(1, ref _ram.ModoIns[i].modo[0], Convert.ToByte(ultraGrid1.Rows[i].Cells[2].Value));
						//Area 2
						general.ImpostaNibble(0, ref _ram.ModoIns[i].modo[1], Convert.ToByte(ultraGrid1.Rows[i].Cells[3].Value));
						general.ImpostaNibble(1, ref _ram.ModoIns[i].modo[1], Convert.ToByte(ultraGrid1.Rows[i].Cells[4].Value));
						//Area 3
						general.ImpostaNibble(0, ref _ram.ModoIns[i].modo[2], Convert.ToByte(ultraGrid1.Rows[i].Cells[5].Value));
						//Uscita
						_ram.ModoIns[i].uscita = Convert.ToByte(ultraGrid1.Rows[i].Cells[6].Value);
					}
					break;
				// For an unknown model, nothing is written and the structures keep their previous
				// contents.
				default:
					break;
			}
		}

		//***************************************************************************************
		private void DeterminaLUBound(int dettaglio, ref short LBound, ref short UBound)
		{
			// Each check is a separate if, not an else-if chain. A detail code that matches none
			// of them leaves LBound and UBound exactly as the caller passed them, so callers
			// should set defaults first.
			if (dettaglio == general.IDX_ALLARME_ZONA)
			{
				LBound = 0;
				// Zone alarms cover both the normal zones and the doubled zones, so the bound is
				// their sum. Convert.ToInt16 throws if that sum exceeds the range of a short.
				UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING);
			}

			if (dettaglio == general.IDX_SABOTAGGIO_TERMINALE)
			{
				LBound = 0;
				// Terminal tamper uses only the plain zone count, without the doubled zones that
				// alarms and exclusions include.
				UBound = (Convert.ToInt16(general.MAX_NUM_ZONE));
			}

			if (dettaglio == general.IDX_ALLARME_PARTIZIONE_INS_TOTALE)
			{
				LBound = 0;
				UBound = Convert.ToInt16(general.MAX_NUM_PARTIZIONI);
			}
			
			if (dettaglio == general.IDX_ALLARME_PARTIZIONE_INS_PERIMETRALE)
			{
				LBound = 0;
				UBound = Convert.ToInt16(general.MAX_NUM_PARTIZIONI);
			}

			if (dettaglio == general.IDX_SABOTAGGIO_PARTIZIONE)
			{
				LBound = 0;
				UBound = Convert.ToInt16(general.MAX_NUM_PARTIZIONI);
			}

			if (dettaglio == general.IDX_ESCLUSIONE_ZONA)
			{
				LBound = 0;
				UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING);
			}

			if (dettaglio == general.IDX_PARTIZIONE_NON_PRONTA_INS)
			{
				LBound = 0;
				UBound = Convert.ToInt16(general.MAX_NUM_PARTIZIONI);
			}

			if (dettaglio == general.IDX_RICHIESTA_INS_PARTIZIONE)
			{
				LBound = 0;
				UBound = Convert.ToInt16(general.MAX_NUM_PARTIZIONI);
			}

			if (dettaglio == general.IDX_RICHIESTA_INS_PARTIZIONE_STAY)
			{
				LBound = 0;
				UBound = Convert.ToInt16(general.MAX_NUM_PARTIZIONI);
			}

			if (dettaglio == general.IDX_INSERIMENTO_EFF_PART)
			{
				LBound = 0;
				UBound = Convert.ToInt16(general.MAX_NUM_PARTIZIONI);
			}

			if (dettaglio == general.IDX_INSERIMENTO_EFF_PART_STAY)
			{
				LBound = 0;
				UBound = Convert.ToInt16(general.MAX_NUM_PARTIZIONI);
			}

			if (dettaglio == general.IDX_RESET_PARTIZIONE)
			{
				LBound = 0;
				UBound = Convert.ToInt16(general.MAX_NUM_PARTIZIONI);
			}

			if (dettaglio == general.IDX_TEMPO_DI_USCITA_PARTIZIONE)
			{
				LBound = 0;
				UBound = Convert.ToInt16(general.MAX_NUM_PARTIZIONI);
			}

			if (dettaglio == general.IDX_TEMPO_DI_INGRESSO_PARTIZIONE)
			{
				LBound = 0;
				UBound = Convert.ToInt16(general.MAX_NUM_PARTIZIONI);
			}

			if (dettaglio == general.IDX_TEMPO_DI_PREAVVISO_PARTIZIONE)
			{
				LBound = 0;
				UBound = Convert.ToInt16(general.MAX_NUM_PARTIZIONI);
			}

			if (dettaglio == general.IDX_RICHIESTA_STRAORDINARIO_PARTIZIONE)
			{
				LBound = 0;
				UBound = Convert.ToInt16(general.MAX_NUM_PARTIZIONI);
			}

			if (dettaglio == general.IDX_CAMPANELLO_PARTIZIONE)
			{
				LBound = 0;
				UBound = Convert.ToInt16(general.MAX_NUM_PARTIZIONI);
			}

			// User code recognition is bounded by the number of codes and key recognition by the
			// number of keys. The keypad and reader variants that follow are bounded by device
			// counts instead.
			if (dettaglio == general.IDX_RICONOSCIMENTO_CODICE_UTENTE)
			{
				LBound = 0;
				UBound = Convert.ToInt16(general.MAX_NUM_CODICI);
			}

			if (dettaglio == general.IDX_RICONOSCIMENTO_CHIAVE_VALIDA)
			{
				LBound = 0;
				UBound = Convert.ToInt16(general.MAX_NUM_CHIAVI);
			}

			if (dettaglio == general.IDX_RICONOSCIMENTO_CODICE_SU_TASTIERA)
			{
				LBound = 0;
				UBound = Convert.ToInt16(general.MAX_NUM_TASTIERE);
			}

			if (dettaglio == general.IDX_RICONOSCIMENTO_CHIAVE_SU_LETTORE)
			{
				LBound = 0;
				UBound = Convert.ToInt16(general.MAX_NUM_PROXI);
			}
			
			if (dettaglio == general.IDX_RICONOSCIMENTO_CODICE_SU_PARTIZIONE)
			{
				LBound = 0;
				UBound = Convert.ToInt16(general.MAX_NUM_PARTIZIONI);
			}
			
			if (dettaglio == general.IDX_RICONOSCIMENTO_CHIAVE_SU_PARTIZIONE)
			{
				LBound = 0;
				UBound = Convert.ToInt16(general.MAX_NUM_PARTIZIONI);
			}

			if (dettaglio == general.IDX_TELEFONATA_FALLITA)
			{
				LBound = 0;
				UBound = Convert.ToInt16(general.MAX_NUM_TELEFONO);
			}

			if (dettaglio == general.IDX_TIMER)
			{
				LBound = 0;
				UBound = Convert.ToInt16(general.MAX_NUM_TIMERS);
			}

			if (dettaglio == general.IDX_SUPERTASTO)
			{
				LBound = 0;
				// The supertasto detail is the only case with a fixed upper bound instead of a
				// count from general.
				UBound = 3;
			}
		}
	}
}
