namespace Centrale2
{
	public partial class formMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Rebuilds the whole event branch at Nodes[3].Nodes[6], one category per event with its
		/// detail children. The path is positional, so it depends on the order of the top-level
		/// nodes.
		/// </summary>
		public void aggiungiEventi(int eventi)
		{
			int i;
			int idxEvento = 0;

			// Clearing first lets the method be called again without keeping the previous
			// children.
			ultraTree1.Nodes[3].Nodes[6].Nodes.Clear();

			for (i = 0; i < general.MAX_NUM_INT_EVENTI; ++i)
			{
				// Category nodes exist only for events from IDX_ALLARME_ZONA to IDX_SUPERTASTO.
				// Their label is looked up at 100 + i, so event 5 reads entry 105. The branches
				// below reach the category as Nodes[i], so the node for event i has to sit at
				// position i.
				if (i >= general.IDX_ALLARME_ZONA & i <= general.IDX_SUPERTASTO) ultraTree1.Nodes[3].Nodes[6].Nodes.Add(chiavi[7] + "$" + i.ToString(), myLib.StringheFunct.CercaStringa(9150, _DatiGlobali.StringheGlobali, 100 + i, true));

				if (i == general.IDX_ALLARME_ZONA)
				{
					// The byte counter wraps at 255, so MAX_NUM_ZONE + MAX_NUM_ZONE_DOUBLING must
					// stay at or below 255 or this loop never ends. The same limit holds for every
					// MAX_NUM_* bound below.
					for (byte ii = 0; ii < general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING; ++ii)
					{
						// The single & evaluates isZona(ii) for every ii, including those at or
						// above MAX_NUM_ZONE, so isZona must accept the whole range. Only ii below
						// MAX_NUM_ZONE ever adds a node.
						if (isZona(ii) & ii < general.MAX_NUM_ZONE)
						{
							// Detail keys have the form chiavi[7] + "_dett_&" + event index + "$"
							// + detail index. ModificaEventiZone rebuilds the same keys, so both
							// places must change together.
							ultraTree1.Nodes[3].Nodes[6].Nodes[i].Nodes.Add(chiavi[7] + "_dett_&" + i.ToString() + "$" + ii.ToString(), CodificaDescrizioneEventi(i, ii));
							// A doubled zone gets a second entry directly after its base zone,
							// with detail index ii + MAX_NUM_ZONE_DOUBLING. For zone 3 the two
							// keys end in "$3" and in "$" followed by 3 + MAX_NUM_ZONE_DOUBLING.
							if (isDouble(ii)) ultraTree1.Nodes[3].Nodes[6].Nodes[i].Nodes.Add(chiavi[7] + "_dett_&" + i.ToString() + "$" + (ii + general.MAX_NUM_ZONE_DOUBLING).ToString(), CodificaDescrizioneEventi(i, (byte)(ii + general.MAX_NUM_ZONE_DOUBLING)));
						}
						// The counter advances for every slot in the loop range, whether or not a
						// node was added, so idxEvento depends only on the constants and not on
						// which zones are configured.
						++idxEvento;
					}
				}
				else if (i == general.IDX_SABOTAGGIO_TERMINALE)
				{
					for (byte ii = 0; ii < general.MAX_NUM_ZONE; ++ii)
					{
						if (isZona(ii)) ultraTree1.Nodes[3].Nodes[6].Nodes[i].Nodes.Add(chiavi[7] + "_dett_&" + i.ToString() + "$" + ii.ToString(), CodificaDescrizioneEventi(i, ii));
						++idxEvento;
					}
				}
				else if (i == general.IDX_ALLARME_PARTIZIONE_INS_TOTALE)
				{
					// Every partition gets a child here with no filter, which is what lets
					// ModificaEventiAree address the child by position with IDArea.
					for (byte ii = 0; ii < general.MAX_NUM_PARTIZIONI; ++ii)
					{
						ultraTree1.Nodes[3].Nodes[6].Nodes[i].Nodes.Add(chiavi[7] + "_dett_&" + i.ToString() + "$" + ii.ToString(), CodificaDescrizioneEventi(i, ii));
						++idxEvento;
					}
				}
				else if (i == general.IDX_ALLARME_PARTIZIONE_INS_PERIMETRALE)
				{
					for (byte ii = 0; ii < general.MAX_NUM_PARTIZIONI; ++ii)
					{
						ultraTree1.Nodes[3].Nodes[6].Nodes[i].Nodes.Add(chiavi[7] + "_dett_&" + i.ToString() + "$" + ii.ToString(), CodificaDescrizioneEventi(i, ii));
						++idxEvento;
					}
				}
				else if (i == general.IDX_SABOTAGGIO_PARTIZIONE)
				{
					for (byte ii = 0; ii < general.MAX_NUM_PARTIZIONI; ++ii)
					{
						ultraTree1.Nodes[3].Nodes[6].Nodes[i].Nodes.Add(chiavi[7] + "_dett_&" + i.ToString() + "$" + ii.ToString(), CodificaDescrizioneEventi(i, ii));
						++idxEvento;
					}
				}
				else if (i == general.IDX_ESCLUSIONE_ZONA)
				{
					for (byte ii = 0; ii < general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING; ++ii)
					{
						if (isZona(ii) & ii < general.MAX_NUM_ZONE)
						{
							ultraTree1.Nodes[3].Nodes[6].Nodes[i].Nodes.Add(chiavi[7] + "_dett_&" + i.ToString() + "$" + ii.ToString(), CodificaDescrizioneEventi(i, ii));
							if (isDouble(ii)) ultraTree1.Nodes[3].Nodes[6].Nodes[i].Nodes.Add(chiavi[7] + "_dett_&" + i.ToString() + "$" + (ii + general.MAX_NUM_ZONE_DOUBLING).ToString(), CodificaDescrizioneEventi(i, (byte)(ii + general.MAX_NUM_ZONE_DOUBLING)));
						}
						++idxEvento;
					}
				}
				else if (i == general.IDX_PARTIZIONE_NON_PRONTA_INS)
				{
					for (byte ii = 0; ii < general.MAX_NUM_PARTIZIONI; ++ii)
					{
						ultraTree1.Nodes[3].Nodes[6].Nodes[i].Nodes.Add(chiavi[7] + "_dett_&" + i.ToString() + "$" + ii.ToString(), CodificaDescrizioneEventi(i, ii));
						++idxEvento;
					}
				}
				else if (i == general.IDX_RICHIESTA_INS_PARTIZIONE)
				{
					for (byte ii = 0; ii < general.MAX_NUM_PARTIZIONI; ++ii)
					{
						ultraTree1.Nodes[3].Nodes[6].Nodes[i].Nodes.Add(chiavi[7] + "_dett_&" + i.ToString() + "$" + ii.ToString(), CodificaDescrizioneEventi(i, ii));
						++idxEvento;
					}
				}
				else if (i == general.IDX_RICHIESTA_INS_PARTIZIONE_STAY)
				{
					for (byte ii = 0; ii < general.MAX_NUM_PARTIZIONI; ++ii)
					{
						ultraTree1.Nodes[3].Nodes[6].Nodes[i].Nodes.Add(chiavi[7] + "_dett_&" + i.ToString() + "$" + ii.ToString(), CodificaDescrizioneEventi(i, ii));
						++idxEvento;
					}
				}
				else if (i == general.IDX_INSERIMENTO_EFF_PART)
				{
					for (byte ii = 0; ii < general.MAX_NUM_PARTIZIONI; ++ii)
					{
						ultraTree1.Nodes[3].Nodes[6].Nodes[i].Nodes.Add(chiavi[7] + "_dett_&" + i.ToString() + "$" + ii.ToString(), CodificaDescrizioneEventi(i, ii));
						++idxEvento;
					}
				}
				else if (i == general.IDX_INSERIMENTO_EFF_PART_STAY)
				{
					for (byte ii = 0; ii < general.MAX_NUM_PARTIZIONI; ++ii)
					{
						ultraTree1.Nodes[3].Nodes[6].Nodes[i].Nodes.Add(chiavi[7] + "_dett_&" + i.ToString() + "$" + ii.ToString(), CodificaDescrizioneEventi(i, ii));
						++idxEvento;
					}
				}
				else if (i == general.IDX_RESET_PARTIZIONE)
				{
					for (byte ii = 0; ii < general.MAX_NUM_PARTIZIONI; ++ii)
					{
						ultraTree1.Nodes[3].Nodes[6].Nodes[i].Nodes.Add(chiavi[7] + "_dett_&" + i.ToString() + "$" + ii.ToString(), CodificaDescrizioneEventi(i, ii));
						++idxEvento;
					}
				}
				else if (i == general.IDX_TEMPO_DI_USCITA_PARTIZIONE)
				{
					for (byte ii = 0; ii < general.MAX_NUM_PARTIZIONI; ++ii)
					{
						ultraTree1.Nodes[3].Nodes[6].Nodes[i].Nodes.Add(chiavi[7] + "_dett_&" + i.ToString() + "$" + ii.ToString(), CodificaDescrizioneEventi(i, ii));
						++idxEvento;
					}
				}
				else if (i == general.IDX_TEMPO_DI_INGRESSO_PARTIZIONE)
				{
					for (byte ii = 0; ii < general.MAX_NUM_PARTIZIONI; ++ii)
					{
						ultraTree1.Nodes[3].Nodes[6].Nodes[i].Nodes.Add(chiavi[7] + "_dett_&" + i.ToString() + "$" + ii.ToString(), CodificaDescrizioneEventi(i, ii));
						++idxEvento;
					}
				}
				else if (i == general.IDX_TEMPO_DI_PREAVVISO_PARTIZIONE)
				{
					for (byte ii = 0; ii < general.MAX_NUM_PARTIZIONI; ++ii)
					{
						ultraTree1.Nodes[3].Nodes[6].Nodes[i].Nodes.Add(chiavi[7] + "_dett_&" + i.ToString() + "$" + ii.ToString(), CodificaDescrizioneEventi(i, ii));
						++idxEvento;
					}
				}
				else if (i == general.IDX_RICHIESTA_STRAORDINARIO_PARTIZIONE)
				{
					for (byte ii = 0; ii < general.MAX_NUM_PARTIZIONI; ++ii)
					{
						ultraTree1.Nodes[3].Nodes[6].Nodes[i].Nodes.Add(chiavi[7] + "_dett_&" + i.ToString() + "$" + ii.ToString(), CodificaDescrizioneEventi(i, ii));
						++idxEvento;
					}
				}
				else if (i == general.IDX_CAMPANELLO_PARTIZIONE)
				{
					for (byte ii = 0; ii < general.MAX_NUM_PARTIZIONI; ++ii)
					{
						ultraTree1.Nodes[3].Nodes[6].Nodes[i].Nodes.Add(chiavi[7] + "_dett_&" + i.ToString() + "$" + ii.ToString(), CodificaDescrizioneEventi(i, ii));
						++idxEvento;
					}
				}
				else if (i == general.IDX_RICONOSCIMENTO_CODICE_UTENTE)
				{
					// From here on each event counts its children with its own MAX_NUM_* bound
					// instead of MAX_NUM_PARTIZIONI.
					for (byte ii = 0; ii < general.MAX_NUM_CODICI; ++ii)
					{
						ultraTree1.Nodes[3].Nodes[6].Nodes[i].Nodes.Add(chiavi[7] + "_dett_&" + i.ToString() + "$" + ii.ToString(), CodificaDescrizioneEventi(i, ii));
						++idxEvento;
					}
				}
				else if (i == general.IDX_RICONOSCIMENTO_CHIAVE_VALIDA)
				{
					for (byte ii = 0; ii < general.MAX_NUM_CHIAVI; ++ii)
					{
						ultraTree1.Nodes[3].Nodes[6].Nodes[i].Nodes.Add(chiavi[7] + "_dett_&" + i.ToString() + "$" + ii.ToString(), CodificaDescrizioneEventi(i, ii));
						++idxEvento;
					}
				}
				else if (i == general.IDX_RICONOSCIMENTO_CODICE_SU_TASTIERA)
				{
					for (byte ii = 0; ii < general.MAX_NUM_TASTIERE; ++ii)
					{
						ultraTree1.Nodes[3].Nodes[6].Nodes[i].Nodes.Add(chiavi[7] + "_dett_&" + i.ToString() + "$" + ii.ToString(), CodificaDescrizioneEventi(i, ii));
						++idxEvento;
					}
				}
				else if (i == general.IDX_RICONOSCIMENTO_CHIAVE_SU_LETTORE)
				{
					for (byte ii = 0; ii < general.MAX_NUM_PROXI; ++ii)
					{
						ultraTree1.Nodes[3].Nodes[6].Nodes[i].Nodes.Add(chiavi[7] + "_dett_&" + i.ToString() + "$" + ii.ToString(), CodificaDescrizioneEventi(i, ii));
						++idxEvento;
					}
				}
				else if (i == general.IDX_RICONOSCIMENTO_CODICE_SU_PARTIZIONE)
				{
					for (byte ii = 0; ii < general.MAX_NUM_PARTIZIONI; ++ii)
					{
						ultraTree1.Nodes[3].Nodes[6].Nodes[i].Nodes.Add(chiavi[7] + "_dett_&" + i.ToString() + "$" + ii.ToString(), CodificaDescrizioneEventi(i, ii));
						++idxEvento;
					}
				}
				else if (i == general.IDX_RICONOSCIMENTO_CHIAVE_SU_PARTIZIONE)
				{
					for (byte ii = 0; ii < general.MAX_NUM_PARTIZIONI; ++ii)
					{
						ultraTree1.Nodes[3].Nodes[6].Nodes[i].Nodes.Add(chiavi[7] + "_dett_&" + i.ToString() + "$" + ii.ToString(), CodificaDescrizioneEventi(i, ii));
						++idxEvento;
					}
				}
				else if (i == general.IDX_TELEFONATA_FALLITA)
				{
					for (byte ii = 0; ii < general.MAX_NUM_TELEFONO; ++ii)
					{
						ultraTree1.Nodes[3].Nodes[6].Nodes[i].Nodes.Add(chiavi[7] + "_dett_&" + i.ToString() + "$" + ii.ToString(), CodificaDescrizioneEventi(i, ii));
						++idxEvento;
					}
				}
				else if (i == general.IDX_TIMER)
				{
					for (byte ii = 0; ii < general.MAX_NUM_TIMERS; ++ii)
					{
						ultraTree1.Nodes[3].Nodes[6].Nodes[i].Nodes.Add(chiavi[7] + "_dett_&" + i.ToString() + "$" + ii.ToString(), CodificaDescrizioneEventi(i, ii));
						++idxEvento;
					}
				}
				else if (i == general.IDX_SUPERTASTO)
				{
					for (byte ii = 0; ii < general.MAX_NUM_SUPERTASTI; ++ii)
					{
						ultraTree1.Nodes[3].Nodes[6].Nodes[i].Nodes.Add(chiavi[7] + "_dett_&" + i.ToString() + "$" + ii.ToString(), CodificaDescrizioneEventi(i, ii));
						++idxEvento;
					}
				}
				else
				{
					// Events without a detail list are added straight to the event branch, and
					// their key carries the running idxEvento instead of a per-event detail index.
					ultraTree1.Nodes[3].Nodes[6].Nodes.Add(chiavi[7] + "_dett_&" + i.ToString() + "$" + idxEvento.ToString(), myLib.StringheFunct.CercaStringa(9150, _DatiGlobali.StringheGlobali, 100 + i, true));
					++idxEvento;
				}
			}
			// Runs only after the event branch has been fully rebuilt.
			aggiungiZoneUscite();
		}

		/// <summary>
		/// Rebuilds only the three zone-based categories and leaves every other category untouched.
		/// </summary>
		public void ModificaEventiZone()
		{
			bool nodoEspanso;

			// Expanded is saved before Clear and written back after the rebuild, so the user's
			// expand or collapse state on each category survives a zone change.
			nodoEspanso = ultraTree1.Nodes[3].Nodes[6].Nodes[general.IDX_ALLARME_ZONA].Expanded;
			ultraTree1.Nodes[3].Nodes[6].Nodes[general.IDX_ALLARME_ZONA].Nodes.Clear();
			// Uses the same filter and keys as the zone branches in aggiungiEventi, so the rebuilt
			// children match those built at load.
			for (byte i = 0; i < general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING; ++i)
			{
				if (isZona(i) & i < general.MAX_NUM_ZONE)
				{
					ultraTree1.Nodes[3].Nodes[6].Nodes[general.IDX_ALLARME_ZONA].Nodes.Add(chiavi[7] + "_dett_&" + general.IDX_ALLARME_ZONA.ToString() + "$" + i.ToString(), CodificaDescrizioneEventi(general.IDX_ALLARME_ZONA, i));
					if (isDouble(i)) ultraTree1.Nodes[3].Nodes[6].Nodes[general.IDX_ALLARME_ZONA].Nodes.Add(chiavi[7] + "_dett_&" + general.IDX_ALLARME_ZONA.ToString() + "$" + (i + general.MAX_NUM_ZONE_DOUBLING).ToString(), CodificaDescrizioneEventi(general.IDX_ALLARME_ZONA, (byte)(i + general.MAX_NUM_ZONE_DOUBLING)));
				}

			}
			ultraTree1.Nodes[3].Nodes[6].Nodes[general.IDX_ALLARME_ZONA].Expanded = nodoEspanso;

			nodoEspanso = ultraTree1.Nodes[3].Nodes[6].Nodes[general.IDX_SABOTAGGIO_TERMINALE].Expanded;
			ultraTree1.Nodes[3].Nodes[6].Nodes[general.IDX_SABOTAGGIO_TERMINALE].Nodes.Clear();
			// Only base zones are listed here, with no doubled entries, as in aggiungiEventi.
			for (byte i = 0; i < general.MAX_NUM_ZONE; ++i)
			{
				if (isZona(i)) ultraTree1.Nodes[3].Nodes[6].Nodes[general.IDX_SABOTAGGIO_TERMINALE].Nodes.Add(chiavi[7] + "_dett_&" + general.IDX_SABOTAGGIO_TERMINALE.ToString() + "$" + i.ToString(), CodificaDescrizioneEventi(general.IDX_SABOTAGGIO_TERMINALE, i));
			}
			ultraTree1.Nodes[3].Nodes[6].Nodes[general.IDX_SABOTAGGIO_TERMINALE].Expanded = nodoEspanso;

			nodoEspanso = ultraTree1.Nodes[3].Nodes[6].Nodes[general.IDX_ESCLUSIONE_ZONA].Expanded;
			ultraTree1.Nodes[3].Nodes[6].Nodes[general.IDX_ESCLUSIONE_ZONA].Nodes.Clear();
			for (byte i = 0; i < general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING; ++i)
			{
				if (isZona(i) & i < general.MAX_NUM_ZONE)
				{
					ultraTree1.Nodes[3].Nodes[6].Nodes[general.IDX_ESCLUSIONE_ZONA].Nodes.Add(chiavi[7] + "_dett_&" + general.IDX_ESCLUSIONE_ZONA.ToString() + "$" + i.ToString(), CodificaDescrizioneEventi(general.IDX_ESCLUSIONE_ZONA, i));
					if (isDouble(i)) ultraTree1.Nodes[3].Nodes[6].Nodes[general.IDX_ESCLUSIONE_ZONA].Nodes.Add(chiavi[7] + "_dett_&" + general.IDX_ESCLUSIONE_ZONA.ToString() + "$" + (i + general.MAX_NUM_ZONE_DOUBLING).ToString(), CodificaDescrizioneEventi(general.IDX_ESCLUSIONE_ZONA, (byte)(i + general.MAX_NUM_ZONE_DOUBLING)));
				}
			}
			ultraTree1.Nodes[3].Nodes[6].Nodes[general.IDX_ESCLUSIONE_ZONA].Expanded = nodoEspanso;
			aggiungiZoneUscite();
		}

		/// <summary>
		/// Partition children are never filtered, so their labels are updated in place instead of
		/// rebuilding the categories.
		/// </summary>
		public void ModificaEventiAree(byte IDArea)
		{
			// IDArea is a position among the children, valid from 0 to MAX_NUM_PARTIZIONI - 1.
			// Every line takes its text from the description for
			// IDX_ALLARME_PARTIZIONE_INS_TOTALE, so all partition categories show the same label
			// for the area.
			ultraTree1.Nodes[3].Nodes[6].Nodes[general.IDX_ALLARME_PARTIZIONE_INS_TOTALE].Nodes[IDArea].Text = CodificaDescrizioneEventi(general.IDX_ALLARME_PARTIZIONE_INS_TOTALE, IDArea);
			ultraTree1.Nodes[3].Nodes[6].Nodes[general.IDX_ALLARME_PARTIZIONE_INS_PERIMETRALE].Nodes[IDArea].Text = CodificaDescrizioneEventi(general.IDX_ALLARME_PARTIZIONE_INS_TOTALE, IDArea);
			ultraTree1.Nodes[3].Nodes[6].Nodes[general.IDX_SABOTAGGIO_PARTIZIONE].Nodes[IDArea].Text = CodificaDescrizioneEventi(general.IDX_ALLARME_PARTIZIONE_INS_TOTALE, IDArea);
			ultraTree1.Nodes[3].Nodes[6].Nodes[general.IDX_PARTIZIONE_NON_PRONTA_INS].Nodes[IDArea].Text = CodificaDescrizioneEventi(general.IDX_ALLARME_PARTIZIONE_INS_TOTALE, IDArea);
			ultraTree1.Nodes[3].Nodes[6].Nodes[general.IDX_RICHIESTA_INS_PARTIZIONE].Nodes[IDArea].Text = CodificaDescrizioneEventi(general.IDX_ALLARME_PARTIZIONE_INS_TOTALE, IDArea);
			ultraTree1.Nodes[3].Nodes[6].Nodes[general.IDX_RICHIESTA_INS_PARTIZIONE_STAY].Nodes[IDArea].Text = CodificaDescrizioneEventi(general.IDX_ALLARME_PARTIZIONE_INS_TOTALE, IDArea);
			ultraTree1.Nodes[3].Nodes[6].Nodes[general.IDX_INSERIMENTO_EFF_PART].Nodes[IDArea].Text = CodificaDescrizioneEventi(general.IDX_ALLARME_PARTIZIONE_INS_TOTALE, IDArea);
			ultraTree1.Nodes[3].Nodes[6].Nodes[general.IDX_INSERIMENTO_EFF_PART_STAY].Nodes[IDArea].Text = CodificaDescrizioneEventi(general.IDX_ALLARME_PARTIZIONE_INS_TOTALE, IDArea);
			ultraTree1.Nodes[3].Nodes[6].Nodes[general.IDX_RESET_PARTIZIONE].Nodes[IDArea].Text = CodificaDescrizioneEventi(general.IDX_ALLARME_PARTIZIONE_INS_TOTALE, IDArea);
			ultraTree1.Nodes[3].Nodes[6].Nodes[general.IDX_TEMPO_DI_USCITA_PARTIZIONE].Nodes[IDArea].Text = CodificaDescrizioneEventi(general.IDX_ALLARME_PARTIZIONE_INS_TOTALE, IDArea);
			ultraTree1.Nodes[3].Nodes[6].Nodes[general.IDX_TEMPO_DI_INGRESSO_PARTIZIONE].Nodes[IDArea].Text = CodificaDescrizioneEventi(general.IDX_ALLARME_PARTIZIONE_INS_TOTALE, IDArea);
			ultraTree1.Nodes[3].Nodes[6].Nodes[general.IDX_TEMPO_DI_PREAVVISO_PARTIZIONE].Nodes[IDArea].Text = CodificaDescrizioneEventi(general.IDX_ALLARME_PARTIZIONE_INS_TOTALE, IDArea);
			ultraTree1.Nodes[3].Nodes[6].Nodes[general.IDX_RICHIESTA_STRAORDINARIO_PARTIZIONE].Nodes[IDArea].Text = CodificaDescrizioneEventi(general.IDX_ALLARME_PARTIZIONE_INS_TOTALE, IDArea);
			ultraTree1.Nodes[3].Nodes[6].Nodes[general.IDX_CAMPANELLO_PARTIZIONE].Nodes[IDArea].Text = CodificaDescrizioneEventi(general.IDX_ALLARME_PARTIZIONE_INS_TOTALE, IDArea);
			ultraTree1.Nodes[3].Nodes[6].Nodes[general.IDX_RICONOSCIMENTO_CODICE_SU_PARTIZIONE].Nodes[IDArea].Text = CodificaDescrizioneEventi(general.IDX_ALLARME_PARTIZIONE_INS_TOTALE, IDArea);
			ultraTree1.Nodes[3].Nodes[6].Nodes[general.IDX_RICONOSCIMENTO_CHIAVE_SU_PARTIZIONE].Nodes[IDArea].Text = CodificaDescrizioneEventi(general.IDX_ALLARME_PARTIZIONE_INS_TOTALE, IDArea);
		}

		public void ModificaDescrizioniRamo(int Ramo, int index, string NewString)
		{
			// Ramo and index are positions under Nodes[3], not keys, so they depend on the order
			// in which the branches were built.
			ultraTree1.Nodes[3].Nodes[Ramo].Nodes[index].Text = NewString;
		}
		public void ModificaDescrizioniRamo(int RamoEsterno, int RamoInterno, int index, string NewString)
		{
			// This works like the overload above with one more level: RamoEsterno picks the
			// branch, RamoInterno the category inside it, and index the child.
			ultraTree1.Nodes[3].Nodes[RamoEsterno].Nodes[RamoInterno].Nodes[index].Text = NewString;
		}
	}
}
