/*
 * Copies the panel configuration held in _ram into the shared grid source ultraDataSource1 of this
 * form, one section at a time: timers, events or phone numbers. Each loader clears the rows first
 * and then adds one row per record, with values turned into display text or flags, so the column
 * order of each row must match the grid layout for that section. The timer and phone loaders then
 * ask _myMainForm to add insert rows for the same count. The event loader gets its index range and
 * offset from DeterminaLUBound and DeterminaLUBound1, and passes output numbers through
 * VerificaUscita. The phone loader also copies panel-wide settings into numeric and checkbox
 * controls.
 */
using System;

namespace Centrale2
{

	public partial class riepilogo_generico : System.Windows.Forms.Form
	{
		/// <summary>
		/// Builds one row per timer index from 0 to MAX_NUM_TIMERS - 1. A row holds the
		/// description, then an on and an off time for each of the seven week_days entries (14
		/// columns), then a start and a stop column for each of the five exceptions, 25 values in
		/// all.
		/// </summary>
		private void StructToFormTimers()
		{
			// carica la griglia con la struttura passata 
			ultraDataSource1.Rows.Clear();
			for (byte i = 0; i < general.MAX_NUM_TIMERS; i++)
			{
				// Week times are zero-padded as "HH:MM", so h_on 7 and min_on 5 give "07:05".
				// Exception cells use "DD/MM/00 HH.MM.00", with the year and seconds fixed at
				// "00": giorno_start 3, mese_start 12, h_on 8 and min_on 30 give "03/12/00
				// 08.30.00". Start cells pair the start date with the on time, and stop cells pair
				// the stop date with the off time.
				ultraDataSource1.Rows.Add(new object[] {
					_ram.Descrizioni.timers[i].descrizione,
					_ram.Timers[i].week_days[0].h_on.ToString().PadLeft(2, '0') + ":" + _ram.Timers[i].week_days[0].min_on.ToString().PadLeft(2, '0'),
					_ram.Timers[i].week_days[0].h_off.ToString().PadLeft(2, '0') + ":" + _ram.Timers[i].week_days[0].min_off.ToString().PadLeft(2, '0'),
					_ram.Timers[i].week_days[1].h_on.ToString().PadLeft(2, '0') + ":" + _ram.Timers[i].week_days[1].min_on.ToString().PadLeft(2, '0'),
					_ram.Timers[i].week_days[1].h_off.ToString().PadLeft(2, '0') + ":" + _ram.Timers[i].week_days[1].min_off.ToString().PadLeft(2, '0'),
					_ram.Timers[i].week_days[2].h_on.ToString().PadLeft(2, '0') + ":" + _ram.Timers[i].week_days[2].min_on.ToString().PadLeft(2, '0'),
					_ram.Timers[i].week_days[2].h_off.ToString().PadLeft(2, '0') + ":" + _ram.Timers[i].week_days[2].min_off.ToString().PadLeft(2, '0'),
					_ram.Timers[i].week_days[3].h_on.ToString().PadLeft(2, '0') + ":" + _ram.Timers[i].week_days[3].min_on.ToString().PadLeft(2, '0'),
					_ram.Timers[i].week_days[3].h_off.ToString().PadLeft(2, '0') + ":" + _ram.Timers[i].week_days[3].min_off.ToString().PadLeft(2, '0'),
					_ram.Timers[i].week_days[4].h_on.ToString().PadLeft(2, '0') + ":" + _ram.Timers[i].week_days[4].min_on.ToString().PadLeft(2, '0'),
					_ram.Timers[i].week_days[4].h_off.ToString().PadLeft(2, '0') + ":" + _ram.Timers[i].week_days[4].min_off.ToString().PadLeft(2, '0'),
					_ram.Timers[i].week_days[5].h_on.ToString().PadLeft(2, '0') + ":" + _ram.Timers[i].week_days[5].min_on.ToString().PadLeft(2, '0'),
					_ram.Timers[i].week_days[5].h_off.ToString().PadLeft(2, '0') + ":" + _ram.Timers[i].week_days[5].min_off.ToString().PadLeft(2, '0'),
					_ram.Timers[i].week_days[6].h_on.ToString().PadLeft(2, '0') + ":" + _ram.Timers[i].week_days[6].min_on.ToString().PadLeft(2, '0'),
					_ram.Timers[i].week_days[6].h_off.ToString().PadLeft(2, '0') + ":" + _ram.Timers[i].week_days[6].min_off.ToString().PadLeft(2, '0'),
					_ram.Timers[i].exceptions[0].giorno_start.ToString().PadLeft(2, '0') + "/" + _ram.Timers[i].exceptions[0].mese_start.ToString().PadLeft(2, '0') + "/00 " + _ram.Timers[i].exceptions[0].giorno.h_on.ToString().PadLeft(2, '0') + "." + _ram.Timers[i].exceptions[0].giorno.min_on.ToString().PadLeft(2, '0') + ".00",
					_ram.Timers[i].exceptions[0].giorno_stop.ToString().PadLeft(2, '0') + "/" + _ram.Timers[i].exceptions[0].mese_stop.ToString().PadLeft(2, '0') + "/00 " + _ram.Timers[i].exceptions[0].giorno.h_off.ToString().PadLeft(2, '0') + "." + _ram.Timers[i].exceptions[0].giorno.min_off.ToString().PadLeft(2, '0') + ".00",
					_ram.Timers[i].exceptions[1].giorno_start.ToString().PadLeft(2, '0') + "/" + _ram.Timers[i].exceptions[1].mese_start.ToString().PadLeft(2, '0') + "/00 " + _ram.Timers[i].exceptions[1].giorno.h_on.ToString().PadLeft(2, '0') + "." + _ram.Timers[i].exceptions[1].giorno.min_on.ToString().PadLeft(2, '0') + ".00",
					_ram.Timers[i].exceptions[1].giorno_stop.ToString().PadLeft(2, '0') + "/" + _ram.Timers[i].exceptions[1].mese_stop.ToString().PadLeft(2, '0') + "/00 " + _ram.Timers[i].exceptions[1].giorno.h_off.ToString().PadLeft(2, '0') + "." + _ram.Timers[i].exceptions[1].giorno.min_off.ToString().PadLeft(2, '0') + ".00",
					_ram.Timers[i].exceptions[2].giorno_start.ToString().PadLeft(2, '0') + "/" + _ram.Timers[i].exceptions[2].mese_start.ToString().PadLeft(2, '0') + "/00 " + _ram.Timers[i].exceptions[2].giorno.h_on.ToString().PadLeft(2, '0') + "." + _ram.Timers[i].exceptions[2].giorno.min_on.ToString().PadLeft(2, '0') + ".00",
					_ram.Timers[i].exceptions[2].giorno_stop.ToString().PadLeft(2, '0') + "/" + _ram.Timers[i].exceptions[2].mese_stop.ToString().PadLeft(2, '0') + "/00 " + _ram.Timers[i].exceptions[2].giorno.h_off.ToString().PadLeft(2, '0') + "." + _ram.Timers[i].exceptions[2].giorno.min_off.ToString().PadLeft(2, '0') + ".00",
					_ram.Timers[i].exceptions[3].giorno_start.ToString().PadLeft(2, '0') + "/" + _ram.Timers[i].exceptions[3].mese_start.ToString().PadLeft(2, '0') + "/00 " + _ram.Timers[i].exceptions[3].giorno.h_on.ToString().PadLeft(2, '0') + "." + _ram.Timers[i].exceptions[3].giorno.min_on.ToString().PadLeft(2, '0') + ".00",
					_ram.Timers[i].exceptions[3].giorno_stop.ToString().PadLeft(2, '0') + "/" + _ram.Timers[i].exceptions[3].mese_stop.ToString().PadLeft(2, '0') + "/00 " + _ram.Timers[i].exceptions[3].giorno.h_off.ToString().PadLeft(2, '0') + "." + _ram.Timers[i].exceptions[3].giorno.min_off.ToString().PadLeft(2, '0') + ".00",
					_ram.Timers[i].exceptions[4].giorno_start.ToString().PadLeft(2, '0') + "/" + _ram.Timers[i].exceptions[4].mese_start.ToString().PadLeft(2, '0') + "/00 " + _ram.Timers[i].exceptions[4].giorno.h_on.ToString().PadLeft(2, '0') + "." + _ram.Timers[i].exceptions[4].giorno.min_on.ToString().PadLeft(2, '0') + ".00",
					_ram.Timers[i].exceptions[4].giorno_stop.ToString().PadLeft(2, '0') + "/" + _ram.Timers[i].exceptions[4].mese_stop.ToString().PadLeft(2, '0') + "/00 " + _ram.Timers[i].exceptions[4].giorno.h_off.ToString().PadLeft(2, '0') + "." + _ram.Timers[i].exceptions[4].giorno.min_off.ToString().PadLeft(2, '0') + ".00" });
			}
			// aggiunge una riga insert sulla griglia della pagina 1
			_myMainForm.aggiungiTimers(general.MAX_NUM_TIMERS, true);
		}

		/// <summary>
		/// Returns uscita unchanged when it is an accepted output number, and 0 otherwise. It is
		/// accepted when it equals MAX_NUM_ZONE + 1, + 2 or + 3, or when it equals the 1-based
		/// number of a terminal listed in VettoreTerminaliFisici whose tipo_term is 1 or 2.
		/// </summary>
		private byte VerificaUscita(byte uscita)
		{
			// Stays false unless a match is found, which makes the method return 0.
			bool trovato = false;

			// The non-short-circuit | evaluates all three comparisons, but the result is the same
			// as with ||.
			if (uscita == general.MAX_NUM_ZONE + 1
				| uscita == general.MAX_NUM_ZONE + 2
				| uscita == general.MAX_NUM_ZONE + 3)
				trovato = true;
			else
				for (byte i = 0; i < general.MAX_NUM_TERMINALI_FISICI; i++)
				{
					// For Modello 0, 1 or 4, physical slots 5 to 9 are skipped entirely. In every
					// other slot, 255 marks an empty entry, and that check keeps 255 from being
					// used as an index into Terminali.
					if (!((_Cliente.Modello == 0 | _Cliente.Modello == 1 | _Cliente.Modello == 4) & (i > 4 & i < 10)))
						if (_ram.VettoreTerminaliFisici[i] != 255)
						{
							if (_ram.Terminali[_ram.VettoreTerminaliFisici[i]].tipo_term == 1
								| _ram.Terminali[_ram.VettoreTerminaliFisici[i]].tipo_term == 2)
							{
								// Entries in VettoreTerminaliFisici are 0-based terminal indexes,
								// so a stored 6 matches uscita 7. The loop keeps scanning after a
								// match, but trovato is only ever set to true.
								if (_ram.VettoreTerminaliFisici[i] + 1 == uscita)
									trovato = true;
							}
						}
				}

			// 0 is the value callers put in the grid when the output is not accepted.
			if (trovato)
				return uscita;
			else
				return 0;
		}

		/// <summary>
		/// Lists the events of category _dettaglio for each index i in the half-open range
		/// [x_inizio, x_ubound) that passes isZona. Each row reads _ram.eventi[i + offset_err],
		/// while its last column keeps i itself.
		/// </summary>
		private void StructToFormEventi()
		{
			// carica la griglia con la struttura passata 
			ultraDataSource1.Rows.Clear();
			// These start at 0 because they are passed by ref and must be assigned before the
			// calls.
			short x_inizio = 0;
			short x_ubound = 0;
			short offset_err = 0;
			short offset_err1 = 0;

			DeterminaLUBound(_dettaglio, ref x_inizio, ref x_ubound);
			DeterminaLUBound1(_dettaglio, ref offset_err, ref offset_err1);

			for (short i = x_inizio; i < x_ubound; i++)
			{
				if (isZona(_dettaglio, i))
				{
					object[] myRiga = new object[25];

					myRiga[0] = CodificaDescrizioneEventi(_dettaglio, i);
					// Columns 1 to 5 are bits 0 to 4 of numtelOn_classCode, and columns 6 to 10
					// are bits 0 to 4 of numtelOff_loggable.
					myRiga[1] = myLib.general.IsBitSet16(_ram.eventi[i + offset_err].numtelOn_classCode, 0);
					myRiga[2] = myLib.general.IsBitSet16(_ram.eventi[i + offset_err].numtelOn_classCode, 1);
					myRiga[3] = myLib.general.IsBitSet16(_ram.eventi[i + offset_err].numtelOn_classCode, 2);
					myRiga[4] = myLib.general.IsBitSet16(_ram.eventi[i + offset_err].numtelOn_classCode, 3);
					myRiga[5] = myLib.general.IsBitSet16(_ram.eventi[i + offset_err].numtelOn_classCode, 4);
					myRiga[6] = myLib.general.IsBitSet16(_ram.eventi[i + offset_err].numtelOff_loggable, 0);
					myRiga[7] = myLib.general.IsBitSet16(_ram.eventi[i + offset_err].numtelOff_loggable, 1);
					myRiga[8] = myLib.general.IsBitSet16(_ram.eventi[i + offset_err].numtelOff_loggable, 2);
					myRiga[9] = myLib.general.IsBitSet16(_ram.eventi[i + offset_err].numtelOff_loggable, 3);
					myRiga[10] = myLib.general.IsBitSet16(_ram.eventi[i + offset_err].numtelOff_loggable, 4);
					// The output numbers go through VerificaUscita, so an output that is not
					// accepted shows as 0.
					myRiga[11] = VerificaUscita(_ram.eventi[i + offset_err].uscita_on);
					myRiga[12] = VerificaUscita(_ram.eventi[i + offset_err].uscita_off);
					myRiga[13] = _ram.eventi[i + offset_err].messaggio_tipo;
					// Columns 14 and 19 to 23 are further flags read from the same
					// numtelOff_loggable word, at the bit positions named by the general
					// constants.
					myRiga[14] = myLib.general.IsBitSet16(_ram.eventi[i + offset_err].numtelOff_loggable, general.EVENTO_COMBINATORE_MESSAGGIO_DI_INDIRIZZO);
					// mess_att_rip_auto is cast to ushort so it can be tested with IsBitSet16.
					myRiga[15] = myLib.general.IsBitSet16((ushort)_ram.eventi[i + offset_err].mess_att_rip_auto, general.EVENTO_COMBINATORE_AUTOMATICO);
					// The value is shifted right by 12 bits and shown as three digits: a classCode
					// of 0x3005 gives 3, shown as "003".
					myRiga[16] = (_ram.eventi[i + offset_err].numtelOn_classCode >> 12).ToString("000");
					myRiga[17] = myLib.general.ConvertAny2Any(_ram.eventi[i + offset_err].event_code_att.ToString(), 10, 16);
					myRiga[18] = myLib.general.ConvertAny2Any(_ram.eventi[i + offset_err].event_code_rip.ToString(), 10, 16);
					myRiga[19] = myLib.general.IsBitSet16(_ram.eventi[i + offset_err].numtelOff_loggable, general.EVENTO_OPT_LOGGABLE_ON);
					myRiga[20] = myLib.general.IsBitSet16(_ram.eventi[i + offset_err].numtelOff_loggable, general.EVENTO_OPT_LOGGABLE_OFF);
					myRiga[21] = myLib.general.IsBitSet16(_ram.eventi[i + offset_err].numtelOff_loggable, general.EVENTO_OPT_EVENTO_PERIODICO);
					myRiga[22] = myLib.general.IsBitSet16(_ram.eventi[i + offset_err].numtelOff_loggable, general.EVENTO_OPT_SILENZIOSO);
					myRiga[23] = myLib.general.IsBitSet16(_ram.eventi[i + offset_err].numtelOff_loggable, general.EVENTO_OPT_RESET_CODA_TELEFONICA);
					// Column 24 holds the loop index i, not the eventi index i + offset_err.
					myRiga[24] = i.ToString();
					ultraDataSource1.Rows.Add(myRiga);

					// For the zone alarm and zone exclusion categories, a zone for which
					// isDouble(i) is true gets a second row directly after its first. That row
					// uses the entry MAX_NUM_ZONE further on, for both the description and the
					// event data.
					if ((_dettaglio == general.IDX_ALLARME_ZONA) | (_dettaglio == general.IDX_ESCLUSIONE_ZONA))
					{
						if (isDouble(i))
						{
							// A new 25-element array is built for the second row instead of
							// reusing the one just added.
							myRiga = new object[25];

							myRiga[0] = CodificaDescrizioneEventi(_dettaglio, i + general.MAX_NUM_ZONE);
							myRiga[1] = myLib.general.IsBitSet16(_ram.eventi[i + offset_err + general.MAX_NUM_ZONE].numtelOn_classCode, 0);
							myRiga[2] = myLib.general.IsBitSet16(_ram.eventi[i + offset_err + general.MAX_NUM_ZONE].numtelOn_classCode, 1);
							myRiga[3] = myLib.general.IsBitSet16(_ram.eventi[i + offset_err + general.MAX_NUM_ZONE].numtelOn_classCode, 2);
							myRiga[4] = myLib.general.IsBitSet16(_ram.eventi[i + offset_err + general.MAX_NUM_ZONE].numtelOn_classCode, 3);
							myRiga[5] = myLib.general.IsBitSet16(_ram.eventi[i + offset_err + general.MAX_NUM_ZONE].numtelOn_classCode, 4);
							myRiga[6] = myLib.general.IsBitSet16(_ram.eventi[i + offset_err + general.MAX_NUM_ZONE].numtelOff_loggable, 0);
							myRiga[7] = myLib.general.IsBitSet16(_ram.eventi[i + offset_err + general.MAX_NUM_ZONE].numtelOff_loggable, 1);
							myRiga[8] = myLib.general.IsBitSet16(_ram.eventi[i + offset_err + general.MAX_NUM_ZONE].numtelOff_loggable, 2);
							myRiga[9] = myLib.general.IsBitSet16(_ram.eventi[i + offset_err + general.MAX_NUM_ZONE].numtelOff_loggable, 3);
							myRiga[10] = myLib.general.IsBitSet16(_ram.eventi[i + offset_err + general.MAX_NUM_ZONE].numtelOff_loggable, 4);
							myRiga[11] = VerificaUscita(_ram.eventi[i + offset_err + general.MAX_NUM_ZONE].uscita_on);
							myRiga[12] = VerificaUscita(_ram.eventi[i + offset_err + general.MAX_NUM_ZONE].uscita_off);
							myRiga[13] = _ram.eventi[i + offset_err + general.MAX_NUM_ZONE].messaggio_tipo;
							myRiga[14] = myLib.general.IsBitSet16(_ram.eventi[i + offset_err + general.MAX_NUM_ZONE].numtelOff_loggable, general.EVENTO_COMBINATORE_MESSAGGIO_DI_INDIRIZZO);
							myRiga[15] = myLib.general.IsBitSet16((ushort)_ram.eventi[i + offset_err + general.MAX_NUM_ZONE].mess_att_rip_auto, general.EVENTO_COMBINATORE_AUTOMATICO);
							myRiga[16] = (_ram.eventi[i + offset_err + general.MAX_NUM_ZONE].numtelOn_classCode >> 12).ToString("000");
							myRiga[17] = myLib.general.ConvertAny2Any(_ram.eventi[i + offset_err + general.MAX_NUM_ZONE].event_code_att.ToString(), 10, 16);
							myRiga[18] = myLib.general.ConvertAny2Any(_ram.eventi[i + offset_err + general.MAX_NUM_ZONE].event_code_rip.ToString(), 10, 16);
							myRiga[19] = myLib.general.IsBitSet16(_ram.eventi[i + offset_err + general.MAX_NUM_ZONE].numtelOff_loggable, general.EVENTO_OPT_LOGGABLE_ON);
							myRiga[20] = myLib.general.IsBitSet16(_ram.eventi[i + offset_err + general.MAX_NUM_ZONE].numtelOff_loggable, general.EVENTO_OPT_LOGGABLE_OFF);
							myRiga[21] = myLib.general.IsBitSet16(_ram.eventi[i + offset_err + general.MAX_NUM_ZONE].numtelOff_loggable, general.EVENTO_OPT_EVENTO_PERIODICO);
							myRiga[22] = myLib.general.IsBitSet16(_ram.eventi[i + offset_err + general.MAX_NUM_ZONE].numtelOff_loggable, general.EVENTO_OPT_SILENZIOSO);
							myRiga[23] = myLib.general.IsBitSet16(_ram.eventi[i + offset_err + general.MAX_NUM_ZONE].numtelOff_loggable, general.EVENTO_OPT_RESET_CODA_TELEFONICA);
							// The second row's index column holds i + MAX_NUM_ZONE, which matches
							// the description index used in column 0.
							myRiga[24] = (i + general.MAX_NUM_ZONE).ToString();
							ultraDataSource1.Rows.Add(myRiga);
						}
					}
				}
			}

			// Runs after all rows have been added. It sets the value list of the _MESSAGGIO column
			// in band RIGHE to the result of GetMessaggi.
			ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_MESSAGGIO"].ValueList = GetMessaggi();
		}

		/// <summary>
		/// Adds one row per phone index from 0 to MAX_NUM_TELEFONO - 1, with its description,
		/// number, type, listening options, listen time and client code. The last column gets the
		/// same CercaStringa(9395, …) text in every row. The method then loads the panel-wide phone
		/// settings and option checkboxes.
		/// </summary>
		private void StructToFormTelefono()
		{
			// carica la griglia con la struttura passata 
			ultraDataSource1.Rows.Clear();
			for (byte i = 0; i < general.MAX_NUM_TELEFONO; i++)
			{
				ultraDataSource1.Rows.Add(new object[] {
					_ram.Descrizioni.telefono[i].descrizione,
					_ram.NumeriTel[i].numero,
					_ram.NumeriTel[i].data.tipo,
					_ram.NumeriTel[i].data.opzioni.ascolto,
					_ram.NumeriTel[i].data.listen_time,
					_ram.NumeriTel[i].data.opzioni.listening,
					_ram.NumeriTel[i].data.codice_cliente,
					myLib.StringheFunct.CercaStringa(9395, _datiglob.StringheGlobali, 100, true) });
			}

			// NumericUpDown.Value throws when the value falls outside Minimum..Maximum. Each catch
			// sets the control to its Minimum instead, so one stored value out of range does not
			// stop the rest from loading. For example, a TelSquilli of 0 with a Minimum of 1 shows
			// 1.
			try
			{
				nudNSquilliRis.Value = _ram.Centrale.TelSquilli;
			}
			catch (Exception)
			{
				nudNSquilliRis.Value = nudNSquilliRis.Minimum;
			}
			try
			{
				nudTentativi.Value = _ram.Centrale.TelTentativi;
			}
			catch (Exception)
			{
				nudTentativi.Value = nudTentativi.Minimum;
			}
			try
			{
				nudNRipMsg.Value = _ram.Centrale.TelRipetizione;
			}
			catch (Exception)
			{
				nudNRipMsg.Value = nudNRipMsg.Minimum;
			}
			try
			{
				numericUpDown1.Value = _ram.Centrale.SensSquilli;
			}
			catch (Exception)
			{
				numericUpDown1.Value = numericUpDown1.Minimum;
			}

			// Each checkbox's Tag holds a bit number, and the box is checked when that bit is set
			// in the 32-bit Opzioni word. Only the checkboxes listed here are loaded.
			uceD1_1.Checked = myLib.general.IsBitSet32(_ram.Centrale.Opzioni, Convert.ToByte(uceD1_1.Tag));
			uceD1_2.Checked = myLib.general.IsBitSet32(_ram.Centrale.Opzioni, Convert.ToByte(uceD1_2.Tag));
			uceD1_4.Checked = myLib.general.IsBitSet32(_ram.Centrale.Opzioni, Convert.ToByte(uceD1_4.Tag));
			uceD1_5.Checked = myLib.general.IsBitSet32(_ram.Centrale.Opzioni, Convert.ToByte(uceD1_5.Tag));
			uceD1_6.Checked = myLib.general.IsBitSet32(_ram.Centrale.Opzioni, Convert.ToByte(uceD1_6.Tag));
			uceD1_7.Checked = myLib.general.IsBitSet32(_ram.Centrale.Opzioni, Convert.ToByte(uceD1_7.Tag));
			uceD1_9.Checked = myLib.general.IsBitSet32(_ram.Centrale.Opzioni, Convert.ToByte(uceD1_9.Tag));
			uceD1_10.Checked = myLib.general.IsBitSet32(_ram.Centrale.Opzioni, Convert.ToByte(uceD1_10.Tag));
			uceD1_11.Checked = myLib.general.IsBitSet32(_ram.Centrale.Opzioni, Convert.ToByte(uceD1_11.Tag));
			uceD1_12.Checked = myLib.general.IsBitSet32(_ram.Centrale.Opzioni, Convert.ToByte(uceD1_12.Tag));
			uceD1_15.Checked = myLib.general.IsBitSet32(_ram.Centrale.Opzioni, Convert.ToByte(uceD1_15.Tag));

			// aggiunge una riga insert sulla griglia della pagina 1
			_myMainForm.aggiungiTelefono(general.MAX_NUM_TELEFONO, true);
		}
	}
}
