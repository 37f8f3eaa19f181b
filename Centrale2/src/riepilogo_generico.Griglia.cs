/*
 * Drives a grid-based summary form. It loads form settings from an ini file. It opens a side panel
 * that lists the events, codes or phone events tied to a chosen output or phone. It offers copy
 * and paste of zone and output settings from a right-click menu. The panel builders share
 * pnlListaOggetti and ultraDataSource2, rebuild its band "RIGHE" on each call, and read only from
 * the shared _ram image. Copy and paste share sKeyCopy and sKeyPaste: a right click records the
 * target row, Copy flushes the grid into _ram and records the source, and Paste writes into _ram
 * and redraws the grid.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;

using aejw;
using myLib;


using general = myLib.general;
using StringheFunct = myLib.StringheFunct;


using Infragistics.Win.UltraWinEditors;

namespace Centrale2
{
	/// <summary>
	/// Summary description for riepilogo.
	/// </summary>
	public partial class riepilogo_generico : System.Windows.Forms.Form
	{

		#region Metodi

		/// <summary>
		/// Looks for param.ini in the current working directory and keeps the form as it is when
		/// the file is missing. Only a section named RIEPILOGO_GENERICO is applied to the form; any
		/// other section is read and skipped.
		/// </summary>
		private void inizializzaParametri()
		{
			string mioFile = System.IO.Directory.GetCurrentDirectory() + "\\param.ini";
			if (System.IO.File.Exists(mioFile) == false)
			{
				return;
			}

			aejw.cIni butta = new aejw.cIni(mioFile);
			// Starts as an empty array; ReadSections fills it through the ref parameter.
			Array MySections = new System.Array[0];
			butta.ReadSections(ref MySections);
			for (int i = 0; i < MySections.Length; i++)
			{
				switch (MySections.GetValue(i).ToString())
				{
					case "RIEPILOGO_GENERICO":
						general.ImpostaParametriForm(this, butta, "RIEPILOGO_GENERICO");
						break;
					default:
						break;
				}
			}


		}


		/// <summary>
		/// Fills the side panel with the events whose on or off output equals the given output id,
		/// one row per match with an on/off label and the event text.
		/// </summary>
		private void ImpostaPannelloListaEventi(int index, int IDUscita)
		{
			int indexSegnale = 0;
			int nEle = 0;
			string s = "";
			string ss = "";
			
			// The panel is placed over the main grid, 170 pixels below its top, and shown before
			// its rows are filled.
			pnlListaOggetti.Left = ultraGrid1.Left;
			pnlListaOggetti.Top = 170 + ultraGrid1.Top;
			pnlListaOggetti.Visible = true;

			ultraDataSource2.Rows.Clear();


			// Band and columns are recreated on each call because the codes list puts a different
			// column set on the same data source; the key is set before the layout looks the band
			// up as RIGHE.
			ultraDataSource2.Band.Key = "RIGHE";
			ultraDataSource2.Band.Columns.Clear();
			ultraDataSource2.Band.Columns.Add("_OPERAZIONE").ReadOnly = DefaultableBoolean.True;
			ultraDataSource2.Band.Columns.Add("_DESCRIZIONE").ReadOnly = DefaultableBoolean.True;

			GridListaOggetti.DisplayLayout.Bands["RIGHE"].Columns["_OPERAZIONE"].Header.Caption = "";
			GridListaOggetti.DisplayLayout.Bands["RIGHE"].Columns["_DESCRIZIONE"].Header.Caption = "Evento";

			GridListaOggetti.DisplayLayout.Bands["RIGHE"].Columns["_OPERAZIONE"].Width = 100;
			GridListaOggetti.DisplayLayout.Bands["RIGHE"].Columns["_DESCRIZIONE"].Width = 340;

			// Converts the grid id into the value compared with uscita_on and uscita_off: a
			// negative id -n becomes MAX_NUM_ZONE + n, and a non-negative id k becomes k + 1, so
			// -2 gives MAX_NUM_ZONE + 2 and 0 gives 1. Convert.ToByte below throws
			// OverflowException if the result exceeds 255.
			if (IDUscita < 0)
				IDUscita = general.MAX_NUM_ZONE + IDUscita * -1;
			else
				IDUscita++;
			bool EventoTrovato = false;
			int itmp = 0;
			
			// Each signal index takes its text from entry 100 + index of string table 9150;
			// DeterminaLUBound returns its zone range, and a range of 0 to 0 marks a signal with a
			// single event record.
			for (itmp = 0; itmp < general.MAX_NUM_INT_EVENTI; itmp++)
			{
				indexSegnale = itmp;
				s = StringheFunct.CercaStringa(9150, _datiglob.StringheGlobali, 100 + indexSegnale, true);

				short ConnessioneZoneInizio = 0;
				short ConnessioneZoneFine = 0;
				short IndexZoneOffset = 0;
				short offset = 0;

				DeterminaLUBound(indexSegnale, ref ConnessioneZoneInizio, ref ConnessioneZoneFine);
				DeterminaLUBound1(indexSegnale, ref IndexZoneOffset, ref offset);

				// Single-record signal: its record is eventi[nEle], so nEle advances exactly once
				// in this branch.
				if (ConnessioneZoneInizio == 0 && ConnessioneZoneFine == 0)
				{
					ss = s;

					if (Convert.ToByte(IDUscita) == _ram.eventi[nEle].uscita_on)
					{
						EventoTrovato = true;
						ultraDataSource2.Rows.Add(new object[2] { StringheFunct.CercaStringa(9395, _datiglob.StringheGlobali, 102, true), ss });
					}


					if (Convert.ToByte(IDUscita) == _ram.eventi[nEle].uscita_off)
					{
						EventoTrovato = true;
						ultraDataSource2.Rows.Add(new object[2] { StringheFunct.CercaStringa(9395, _datiglob.StringheGlobali, 103, true), ss });
					}

					nEle++;

				}
				else
				{
					// Zone signal: each zone i in the half-open range has its record at i +
					// IndexZoneOffset. Zones rejected by isZona add no rows but still advance
					// nEle, so nEle grows by the full range size.
					for (int i = ConnessioneZoneInizio; i < ConnessioneZoneFine; i++)
					{
						if (isZona(indexSegnale, i))
						{
							if (Convert.ToByte(IDUscita) == _ram.eventi[i + IndexZoneOffset].uscita_on)
							{
								EventoTrovato = true;
								ss = s + " - " + CodificaDescrizioneEventi(indexSegnale, i);
								ultraDataSource2.Rows.Add(new object[2] { StringheFunct.CercaStringa(9395, _datiglob.StringheGlobali, 102, true), ss });
							}

							// For alarm and exclusion signals, a doubled zone has a second record
							// MAX_NUM_ZONE entries further on, described with index i +
							// MAX_NUM_ZONE_DOUBLING. The checks run as on, doubled on, off,
							// doubled off, and rows appear in that order.
							if (indexSegnale == general.IDX_ALLARME_ZONA || indexSegnale == general.IDX_ESCLUSIONE_ZONA)
							{
								if (isDouble(i))
								{
									if (Convert.ToByte(IDUscita) == _ram.eventi[i + IndexZoneOffset + general.MAX_NUM_ZONE].uscita_on)
									{
										EventoTrovato = true;
										ss = s + " - " + CodificaDescrizioneEventi(indexSegnale, i + general.MAX_NUM_ZONE_DOUBLING);
										ultraDataSource2.Rows.Add(new object[2] { StringheFunct.CercaStringa(9395, _datiglob.StringheGlobali, 102, true), ss });
									}
								}
							}

							if (Convert.ToByte(IDUscita) == _ram.eventi[i + IndexZoneOffset].uscita_off)
							{
								EventoTrovato = true;
								ss = s + " - " + CodificaDescrizioneEventi(indexSegnale, i);
								ultraDataSource2.Rows.Add(new object[2] { StringheFunct.CercaStringa(9395, _datiglob.StringheGlobali, 103, true), ss });
							}

							if (indexSegnale == general.IDX_ALLARME_ZONA || indexSegnale == general.IDX_ESCLUSIONE_ZONA)
							{
								if (isDouble(i))
								{
									if (Convert.ToByte(IDUscita) == _ram.eventi[i + IndexZoneOffset + general.MAX_NUM_ZONE].uscita_off)
									{
										EventoTrovato = true;
										ss = s + " - " + CodificaDescrizioneEventi(indexSegnale, i + general.MAX_NUM_ZONE_DOUBLING);
										ultraDataSource2.Rows.Add(new object[2] { StringheFunct.CercaStringa(9395, _datiglob.StringheGlobali, 103, true), ss });
									}
								}
							}
						}

						nEle++;
					}
				}


			}
			// With no match, one row with an empty operation and string 104 of table 9395 is
			// added, so the panel is never empty.
			if (EventoTrovato == false)
				ultraDataSource2.Rows.Add(new string[2] { "", StringheFunct.CercaStringa(9395, _datiglob.StringheGlobali, 104, true) });

		}

		/// <summary>
		/// Lists the descriptions of the access codes whose out_enable bitmap enables the given
		/// output, or string 105 when none does.
		/// </summary>
		private void ImpostaPannelloListaCodici(int index, int IDUscita)
		{
			byte num_byte = 0;
			byte num_bit = 0;

			pnlListaOggetti.Left = ultraGrid1.Left;
			pnlListaOggetti.Top = 170 + ultraGrid1.Top;
			pnlListaOggetti.Visible = true;

			ultraDataSource2.Rows.Clear();


			ultraDataSource2.Band.Key = "RIGHE";
			ultraDataSource2.Band.Columns.Clear();
			ultraDataSource2.Band.Columns.Add("_DESCRIZIONE").ReadOnly = DefaultableBoolean.True;

			GridListaOggetti.DisplayLayout.Bands["RIGHE"].Columns["_DESCRIZIONE"].Header.Caption = "Codici Abilitati";
			GridListaOggetti.DisplayLayout.Bands["RIGHE"].Columns["_DESCRIZIONE"].Width = 440;

			// Maps the output id to a byte and bit of out_enable. A negative id -n uses byte 0,
			// bit n - 1, so -3 gives bit 2. A non-negative id k is made 1-based and split into
			// groups of 8 from byte 1: k = 0 gives byte 1 bit 0, k = 7 gives byte 1 bit 7, and k =
			// 8 gives byte 2 bit 0.
			if (IDUscita < 0)
			{
				IDUscita = (IDUscita * -1) - 1;
				num_byte = 0;
				num_bit = Convert.ToByte(IDUscita);
			}
			else
			{
				IDUscita++;
				if (IDUscita % 8 == 0)
				{
					num_byte = Convert.ToByte(IDUscita / 8);
					num_bit = 7;
				}
				else
				{
					num_byte = Convert.ToByte(IDUscita / 8 + 1);
					num_bit = Convert.ToByte(IDUscita % 8 - 1);
				}
			}

			bool uscitaTrovata = false;

			// Checks every code below MAX_NUM_CODICI and adds rows in index order.
			for (int i = 0; i < general.MAX_NUM_CODICI; i++)
			{
				if (general.IsBitSet(_ram.Codici[i].out_enable[num_byte], num_bit))
				{
					uscitaTrovata = true;
					ultraDataSource2.Rows.Add(new object[1] {_ram.Descrizioni.codici[i].descrizione});
				}
			}

			if (!uscitaTrovata)
				ultraDataSource2.Rows.Add(new string[1] {StringheFunct.CercaStringa(9395, _datiglob.StringheGlobali, 105, true)});

		}

		/// <summary>
		/// Walks the signals and zone ranges in the same way as ImpostaPannelloListaEventi. Here a
		/// match is bit IDTelefono set in the 16-bit numtelOn_classCode mask (on row) or
		/// numtelOff_loggable mask (off row) of each record.
		/// </summary>
		private void ImpostaPannelloListaEventiTelefono(byte IDTelefono)
		{
			int indexSegnale = 0;
			int nEle = 0;
			string s = "";
			string ss = "";
			
			pnlListaOggetti.Left = ultraGrid1.Left;
			pnlListaOggetti.Top = 170 + ultraGrid1.Top;
			pnlListaOggetti.Visible = true;

			ultraDataSource2.Rows.Clear();


			ultraDataSource2.Band.Key = "RIGHE";
			ultraDataSource2.Band.Columns.Clear();
			ultraDataSource2.Band.Columns.Add("_OPERAZIONE").ReadOnly = DefaultableBoolean.True;
			ultraDataSource2.Band.Columns.Add("_DESCRIZIONE").ReadOnly = DefaultableBoolean.True;

			GridListaOggetti.DisplayLayout.Bands["RIGHE"].Columns["_OPERAZIONE"].Header.Caption = "";
			GridListaOggetti.DisplayLayout.Bands["RIGHE"].Columns["_DESCRIZIONE"].Header.Caption = "Evento";

			GridListaOggetti.DisplayLayout.Bands["RIGHE"].Columns["_OPERAZIONE"].Width = 100;
			GridListaOggetti.DisplayLayout.Bands["RIGHE"].Columns["_DESCRIZIONE"].Width = 340;

			bool EventoTrovato = false;
			int itmp = 0;
			
			for (itmp = 0; itmp < general.MAX_NUM_INT_EVENTI; itmp++)
			{
				indexSegnale = itmp;
				s = StringheFunct.CercaStringa(9150, _datiglob.StringheGlobali, 100 + indexSegnale, true);

				short ConnessioneZoneInizio = 0;
				short ConnessioneZoneFine = 0;
				short IndexZoneOffset = 0;
				short offset = 0;

				DeterminaLUBound(indexSegnale, ref ConnessioneZoneInizio, ref ConnessioneZoneFine);
				DeterminaLUBound1(indexSegnale, ref IndexZoneOffset, ref offset);

				if (ConnessioneZoneInizio == 0 && ConnessioneZoneFine == 0)
				{
					ss = s;

					if (general.IsBitSet16(_ram.eventi[nEle].numtelOn_classCode, IDTelefono))
					{
						EventoTrovato = true;
						ultraDataSource2.Rows.Add(new object[2] { StringheFunct.CercaStringa(9395, _datiglob.StringheGlobali, 102, true), ss });
					}


					if (general.IsBitSet16(_ram.eventi[nEle].numtelOff_loggable, IDTelefono))
					{
						EventoTrovato = true;
						ultraDataSource2.Rows.Add(new object[2] { StringheFunct.CercaStringa(9395, _datiglob.StringheGlobali, 103, true), ss });
					}
						
					nEle++;

				}
				else
				{
					for (int i = ConnessioneZoneInizio; i < ConnessioneZoneFine; i++)
					{
						if (isZona(indexSegnale, i))
						{
							if (general.IsBitSet16(_ram.eventi[i + IndexZoneOffset].numtelOn_classCode, IDTelefono))
							{
								EventoTrovato = true;
								ss = s + " - " + CodificaDescrizioneEventi(indexSegnale, i);
								ultraDataSource2.Rows.Add(new object[2] { StringheFunct.CercaStringa(9395, _datiglob.StringheGlobali, 102, true), ss });
							}

							if (indexSegnale == general.IDX_ALLARME_ZONA || indexSegnale == general.IDX_ESCLUSIONE_ZONA)
							{
								if (isDouble(i))
								{
									if (general.IsBitSet16(_ram.eventi[i + IndexZoneOffset + general.MAX_NUM_ZONE].numtelOn_classCode, IDTelefono))
									{
										EventoTrovato = true;
										ss = s + " - " + CodificaDescrizioneEventi(indexSegnale, i + general.MAX_NUM_ZONE_DOUBLING);
										ultraDataSource2.Rows.Add(new object[2] { StringheFunct.CercaStringa(9395, _datiglob.StringheGlobali, 102, true), ss });
									}
								}
							}

							if (general.IsBitSet16(_ram.eventi[i + IndexZoneOffset].numtelOff_loggable, IDTelefono))
							{
								EventoTrovato = true;
								ss = s + " - " + CodificaDescrizioneEventi(indexSegnale, i);
								ultraDataSource2.Rows.Add(new object[2] { StringheFunct.CercaStringa(9395, _datiglob.StringheGlobali, 103, true), ss });
							}

							if (indexSegnale == general.IDX_ALLARME_ZONA || indexSegnale == general.IDX_ESCLUSIONE_ZONA)
							{
								if (isDouble(i))
								{
									if (general.IsBitSet16(_ram.eventi[i + IndexZoneOffset + general.MAX_NUM_ZONE].numtelOff_loggable, IDTelefono))
									{
										EventoTrovato = true;
										ss = s + " - " + CodificaDescrizioneEventi(indexSegnale, i + general.MAX_NUM_ZONE_DOUBLING);
										ultraDataSource2.Rows.Add(new object[2] { StringheFunct.CercaStringa(9395, _datiglob.StringheGlobali, 103, true), ss });
									}
								}
							}
						}

						nEle++;
					}
				}


			}
			// Same fallback row as in the output event list.
			if (EventoTrovato == false)
				ultraDataSource2.Rows.Add(new string[2] { "", StringheFunct.CercaStringa(9395, _datiglob.StringheGlobali, 104, true) });
		}

		#endregion

		#region Gestori eventi

		/// <summary>
		/// Opens the panel for a cell button. On the outputs page, column 11 lists events and
		/// column 12 lists codes, both for the output id held in cell 10. On the phone page, column
		/// 7 lists events and uses the row index as the phone bit; Convert.ToByte throws for rows
		/// past 255.
		/// </summary>
		private void ultraGrid1_ClickCellButton(object sender, CellEventArgs e)
		{

			if (_pagina == general.LIVING_USCITE)
			{
				if (e.Cell.Column.Index == 11)
					ImpostaPannelloListaEventi(e.Cell.Row.Index, Convert.ToInt32(e.Cell.Row.Cells[10].Value));
				else if (e.Cell.Column.Index == 12)
					ImpostaPannelloListaCodici(e.Cell.Row.Index, Convert.ToInt32(e.Cell.Row.Cells[10].Value));
			}
			else if (_pagina == general.LIVING_TELEFONO)
			{
				if (e.Cell.Column.Index == 7)
					ImpostaPannelloListaEventiTelefono(Convert.ToByte(e.Cell.Row.Index));
			}


		}

		/// <summary>
		/// Only hides the panel; its rows stay until the next button click rebuilds them.
		/// </summary>
		private void pictureBox1_Click(object sender, EventArgs e)
		{
			pnlListaOggetti.Visible = false;
		}

		/// <summary>
		/// Zone copy: formToStructZone runs first so that pending grid edits reach _ram before the
		/// source id is stored. Clearing sKeyPaste means a new right click must choose the target
		/// before Paste works.
		/// </summary>
		private void toolStripMenuItem1_Click(object sender, EventArgs e)
		{
			formToStructZone();

			sKeyCopy = Convert.ToString(ultraGrid1.ActiveRow.Cells["_ID"].Value);
			sKeyPaste = "";
		}

		/// <summary>
		/// Same as the zone copy, but flushes the outputs page with formToStructUscite.
		/// </summary>
		private void toolStripMenuItem3_Click(object sender, EventArgs e)
		{
			formToStructUscite();

			sKeyCopy = Convert.ToString(ultraGrid1.ActiveRow.Cells["_ID"].Value);
			sKeyPaste = "";
		}

		/// <summary>
		/// Tells whether a physical terminal number counts as last of an expander. Terminals 2, 3
		/// and 4 are true for every model. Otherwise a number t above 9 is true when t - 9 is a
		/// multiple of 5, up to 59 for models 0, 1 and 4 and up to 109 for models 2, 3 and 5. For
		/// example 14 and 19 are true and 15 is false; other models give false.
		/// </summary>
		private bool isUltimoTermExpander(byte TermFisicoDest)
		{

			switch(TermFisicoDest)
			{
				case 2:
				case 3:
				case 4:
					return true;
			}

			switch (_Cliente.Modello)
			{
				case 0:  //Matilde C Filare
				case 1:  //Matilde
				case 4:
					if ((TermFisicoDest > 9) && (TermFisicoDest < 60))
					{
						if ((TermFisicoDest - 9) % 5 == 0)
							return true;
					}
					break;
				case 2:  //Matilde C Radio
				case 3:  //Giovanna
				case 5:  //Tina2
					if ((TermFisicoDest > 9) && (TermFisicoDest < 110))
					{
						if ((TermFisicoDest - 9) % 5 == 0)
							return true;
					}
					break;
				default:  //altri modelli
					return false;
			}
			return false;
		}

		/// <summary>
		/// Copies the settings of zone Sorg onto zone Dest in _ram, in both the Zone and Terminali
		/// tables, which use the same index.
		/// </summary>
		private void CopiaZone(int Sorg, int Dest)
		{
			byte fisico = general.getFisico(_ram, Dest);
			bool b = isUltimoTermExpander(fisico);
					
			/* Aree */
			_ram.Zone[Dest].Aree = _ram.Zone[Sorg].Aree;
			/* Opzioni */
			_ram.Zone[Dest].opzioni = _ram.Zone[Sorg].opzioni;
			/* Tipo */
			_ram.Zone[Dest].tipo_zona = _ram.Zone[Sorg].tipo_zona;
			/* Bilanciamento */
			_ram.Terminali[Dest].bilanciamento = _ram.Terminali[Sorg].bilanciamento;
			/* Cicli */
			_ram.Zone[Dest].cicli = _ram.Zone[Sorg].cicli;
			/* Livelli */
			_ram.Terminali[Dest].livelli_1 = _ram.Terminali[Sorg].livelli_1;
			// This must run after livelli_1 and bilanciamento are copied. When the destination
			// terminal is the last of an expander, bits 6 and 7 of the copied levels are cleared,
			// and if either was set bilanciamento is forced to 1, overriding the copied value.
			if (b == true)
			{
				if (general.IsBitSet(_ram.Terminali[Dest].livelli_1, 6))
				{
					_ram.Terminali[Dest].livelli_1 = general.SetBit(_ram.Terminali[Dest].livelli_1, 6, false);
					_ram.Terminali[Dest].bilanciamento = 1;
				}
				if (general.IsBitSet(_ram.Terminali[Dest].livelli_1, 7))
				{
					_ram.Terminali[Dest].livelli_1 = general.SetBit(_ram.Terminali[Dest].livelli_1, 7, false);
					_ram.Terminali[Dest].bilanciamento = 1;
				}
			}
			/* Sensibilita'*/
			_ram.Zone[Dest].sensibilita = _ram.Zone[Sorg].sensibilita;
			/* Impulsi */
			_ram.Zone[Dest].impulsi  = _ram.Zone[Sorg].impulsi;
			/* Durata */
			_ram.Zone[Dest].durata = _ram.Zone[Sorg].durata;
			/* Soglie a,b,c,d,e */
			_ram.Terminali[Dest].soglie[0] = _ram.Terminali[Sorg].soglie[0];
			_ram.Terminali[Dest].soglie[1] = _ram.Terminali[Sorg].soglie[1];
			_ram.Terminali[Dest].soglie[2] = _ram.Terminali[Sorg].soglie[2];
			_ram.Terminali[Dest].soglie[3] = _ram.Terminali[Sorg].soglie[3];
			_ram.Terminali[Dest].soglie[4] = _ram.Terminali[Sorg].soglie[4];

		}

		/// <summary>
		/// Copies opt_out options and tempo_mono between outputs. An id below zero means
		/// _ram.Uscite at -id - 1 (so -1 is Uscite[0]); any other id means _ram.Terminali at id.
		/// All four source and destination combinations are handled.
		/// </summary>
		private void CopiaUscite(int Sorg, int Dest)
		{
			// The first else belongs to the inner test on Dest and the second to the outer test on
			// Sorg, as the indentation shows.
			if (Sorg < 0)
				if (Dest < 0)
				{
					_ram.Uscite[Dest * -1 - 1].opt_out.opzioni = _ram.Uscite[Sorg * -1 - 1].opt_out.opzioni;
					_ram.Uscite[Dest * -1 - 1].tempo_mono = _ram.Uscite[Sorg * -1 - 1].tempo_mono;
				}
				else
				{
					_ram.Terminali[Dest].opt_out.opzioni = _ram.Uscite[Sorg * -1 - 1].opt_out.opzioni;
					_ram.Terminali[Dest].tempo_mono = _ram.Uscite[Sorg * -1 - 1].tempo_mono;
				}
			else
				if (Dest < 0)
				{
					_ram.Uscite[Dest * -1 - 1].opt_out.opzioni = _ram.Terminali[Sorg].opt_out.opzioni;
					_ram.Uscite[Dest * -1 - 1].tempo_mono = _ram.Terminali[Sorg].tempo_mono;
				}
				else
				{
					_ram.Terminali[Dest].opt_out.opzioni = _ram.Terminali[Sorg].opt_out.opzioni;
					_ram.Terminali[Dest].tempo_mono = _ram.Terminali[Sorg].tempo_mono;
				}
		}

		/// <summary>
		/// The copy keys are _ID cell values held as strings; Convert.ToInt32 turns them back into
		/// the signed ids the copy methods expect.
		/// </summary>
		private void DoCopy(string Sorg, string Dest)
		{
			CopiaZone(Convert.ToInt32(Sorg), Convert.ToInt32(Dest));
		}

		private void DoCopyUscite(string Sorg, string Dest)
		{
			CopiaUscite(Convert.ToInt32(Sorg), Convert.ToInt32(Dest));
		}

		/// <summary>
		/// Zone paste runs only when both a source and a target are set and they differ;
		/// StructToFormZone then reloads the grid from _ram so the copied values show.
		/// </summary>
		private void toolStripMenuItem2_Click(object sender, EventArgs e)
		{

			if (sKeyCopy != "" && sKeyPaste != "" && sKeyCopy != sKeyPaste)
			{
				DoCopy(sKeyCopy, sKeyPaste);
				StructToFormZone();
			}
		}

		/// <summary>
		/// Same rule for outputs, with the grid reloaded by StructToFormUscite.
		/// </summary>
		private void toolStripMenuItem4_Click(object sender, EventArgs e)
		{
			if (sKeyCopy != "" && sKeyPaste != "" && sKeyCopy != sKeyPaste)
			{
				DoCopyUscite(sKeyCopy, sKeyPaste);
				StructToFormUscite();
			}
		}

		/// <summary>
		/// Clears and refills the shared context menu with entry 102 of table 9319 and the copy
		/// icon, then entry 100 and the paste icon. Clearing first matters because the outputs page
		/// reuses the same strip.
		/// </summary>
		private void ConfiguraContextMenuZone(ref System.Windows.Forms.ContextMenuStrip contextMenu)
		{
			contextMenu.Items.Clear();
			contextMenu.Items.Add(StringheFunct.CercaStringa(9319, _datiglob.StringheGlobali, 102, true), pbCopy.Image, toolStripMenuItem1_Click);
			contextMenu.Items.Add(StringheFunct.CercaStringa(9319, _datiglob.StringheGlobali, 100, true), pbPaste.Image, toolStripMenuItem2_Click);
		}

		private void ConfiguraContextMenuUscite(ref System.Windows.Forms.ContextMenuStrip contextMenu)
		{
			contextMenu.Items.Clear();
			contextMenu.Items.Add(StringheFunct.CercaStringa(9319, _datiglob.StringheGlobali, 102, true), pbCopy.Image, toolStripMenuItem3_Click);
			contextMenu.Items.Add(StringheFunct.CercaStringa(9319, _datiglob.StringheGlobali, 100, true), pbPaste.Image, toolStripMenuItem4_Click);
		}

		/// <summary>
		/// On the zone or outputs page, a right click stores the active row's _ID as the paste
		/// target, then fills the shared menu and shows it at the mouse point, in grid coordinates.
		/// The event args are cast to MouseEventArgs to read the button and position.
		/// </summary>
		private void ultraGrid1_Click(object sender, EventArgs e)
		{
			if (_pagina == general.LIVING_ZONE)
			{
				MouseEventArgs me = (MouseEventArgs) e;
				System.Drawing.Point _point = new Point();

				if (me.Button == MouseButtons.Right)
				{
					_point.X = me.X;
					_point.Y = me.Y;

					sKeyPaste = Convert.ToString(ultraGrid1.ActiveRow.Cells["_ID"].Value);

					ConfiguraContextMenuZone(ref contextMenuStrip2);
					contextMenuStrip2.Show(ultraGrid1, _point);
				}
			}
			else if (_pagina == general.LIVING_USCITE)
			{
				MouseEventArgs me = (MouseEventArgs) e;
				System.Drawing.Point _point = new Point();

				if (me.Button == MouseButtons.Right)
				{
					_point.X = me.X;
					_point.Y = me.Y;

					sKeyPaste = Convert.ToString(ultraGrid1.ActiveRow.Cells["_ID"].Value);

					ConfiguraContextMenuUscite(ref contextMenuStrip2);
					contextMenuStrip2.Show(ultraGrid1, _point);
				}
			}

		}

		/// <summary>
		/// Filters typed characters in some columns. Phone numbers accept digits, comma, # and *;
		/// customer codes and event codes accept hex digits. The result of
		/// general.ControlloKeyPress, called with 20, 4 or 2 depending on the column, becomes
		/// e.Handled, and a true Handled drops the key.
		/// </summary>
		private void ultraGrid1_KeyPress(object sender, KeyPressEventArgs	e)
		{
			char[] validNumberChar = new char[] { '0','1','2','3','4','5','6','7','8','9',',','#','*' };
			char[] validHexChar = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'a', 'A', 'b', 'B', 'c', 'C', 'd', 'D', 'e', 'E', 'f', 'F' };


			if (ultraGrid1.ActiveCell != null)
			{
				if (_pagina == general.LIVING_TELEFONO)
				{
					if (ultraGrid1.ActiveCell.Column.Key == "_NUMERO")
					{
						e.Handled = general.ControlloKeyPress(20, e, validNumberChar);
						return;
					}
					if (ultraGrid1.ActiveCell.Column.Key == "_CODICE_CLIENTE")
					{
						e.Handled = general.ControlloKeyPress(4, e, validHexChar);
						return;
					}					
				}

				if (_pagina == general.LIVING_EVENTI)
				{
					if (ultraGrid1.ActiveCell.Column.Key == "_COD_EV_ON" || ultraGrid1.ActiveCell.Column.Key == "_COD_EV_OFF")
					{
						e.Handled = general.ControlloKeyPress(2, e, validHexChar);
					}
				}
			}
		}

		/// <summary>
		/// After a description cell changes, stores or passes on the new text according to the
		/// page. The column is read from ActiveCell, while the new value comes from e.Cell.
		/// </summary>
		private void ultraGrid1_AfterCellUpdate(object sender, CellEventArgs e)
		{
			if (_pagina == general.LIVING_ZONE)
			{
				// Zones are keyed by the row's _ID cell rather than the row index; the text goes
				// into _ram.Descrizioni.logici and then the main form updates the zone events.
				if (ultraGrid1.ActiveCell.Column.Key == "_DESCRIZIONE")
				{
					byte _id = Convert.ToByte(ultraGrid1.Rows[ultraGrid1.ActiveCell.Row.Index].Cells["_ID"].Value);
					_ram.Descrizioni.logici[_id].descrizione = Convert.ToString(e.Cell.Value);

					_myMainForm.ModificaEventiZone();
				}
			}

			// Partitions use the row index as the area number. The text is stored in _ram, and the
			// main form refreshes the area events and the tree branch with code 0.
			if (_pagina == general.LIVING_PARTIZIONI)
			{
				if (ultraGrid1.ActiveCell.Column.Key == "_DESCRIZIONE")
				{
					byte Area = Convert.ToByte(ultraGrid1.ActiveCell.Row.Index);
					_ram.Descrizioni.aree[Area].descrizione = Convert.ToString(e.Cell.Value);
					_myMainForm.ModificaEventiAree(Area);
					_myMainForm.ModificaDescrizioniRamo(0, Area, Convert.ToString(e.Cell.Value));
				}
			}

			// The remaining pages pass only the row index and the new text to
			// ModificaDescrizioniRamo, each with its own code arguments; Convert.ToByte throws if
			// a row index exceeds 255.
			if (_pagina == general.LIVING_MODI_INSERIMENTO)
			{
				if (ultraGrid1.ActiveCell.Column.Key == "_DESCRIZIONE")
				{
					byte _id = Convert.ToByte(ultraGrid1.ActiveCell.Row.Index);
					_myMainForm.ModificaDescrizioniRamo(2, _id, Convert.ToString(e.Cell.Value));
				}
			}

			if (_pagina == general.LIVING_CODICI)
			{
				if (ultraGrid1.ActiveCell.Column.Key == "_DESCRIZIONE")
				{
					byte _id = Convert.ToByte(ultraGrid1.ActiveCell.Row.Index);
					_myMainForm.ModificaDescrizioniRamo(4, 0, _id, Convert.ToString(e.Cell.Value));
				}
			}

			if (_pagina == general.LIVING_CHIAVI)
			{
				if (ultraGrid1.ActiveCell.Column.Key == "_DESCRIZIONE")
				{
					byte _id = Convert.ToByte(ultraGrid1.ActiveCell.Row.Index);
					_myMainForm.ModificaDescrizioniRamo(4, 1, _id, Convert.ToString(e.Cell.Value));
				}
			}

			if (_pagina == general.LIVING_TELEFONO)
			{
				if (ultraGrid1.ActiveCell.Column.Key == "_DESCRIZIONE")
				{
					byte _id = Convert.ToByte(ultraGrid1.ActiveCell.Row.Index);
					_myMainForm.ModificaDescrizioniRamo(5, _id, Convert.ToString(e.Cell.Value));
				}
			}
		}

		#endregion

		#region Codice generato da Progettazione Windows Form

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Components are released only when disposing is true; the base Dispose runs in both
			// cases.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
