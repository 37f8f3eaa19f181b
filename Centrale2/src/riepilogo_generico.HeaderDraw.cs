/*
 * Nested UltraGrid draw filters for the summary form that replace the top-band column header
 * captions with text drawn by DisegnaTestoOrizzontale. Each filter asks the grid for the
 * after-draw phase on headers and row selectors but only acts on headers. For each handled column
 * it blanks the grid caption and takes the text either from the shared StringheGlobali table (by
 * numeric identifier and sub-index) or from area and telephone descriptions held in the
 * Tag_RAM_Globale object. Every filter has its own column-index-to-text map, so it only fits the
 * grid layout it is installed on. HeaderDrawZone uses a different phase for headers and has its
 * drawing code elsewhere in the class.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinDataSource;
using globaldef;
using static Centrale2.general;


namespace Centrale2
{
	// form dei riepiloghi allarmi, guasti, esclusioni, memorie, chiavi,
	// cellulari, telefoni, messaggi vocali
	public partial class riepilogo_generico : System.Windows.Forms.Form
	{
		/// <summary>
		/// Header filter for a grid of about a dozen columns. Columns 1 to 8 and 10 get localized
		/// captions, and columns 0 and 9 keep the grid's own caption.
		/// </summary>
		private class HeaderDrawAree : IUIElementDrawFilter
		{
			/// <summary>
			/// Shared global data; its StringheGlobali table supplies every caption this filter
			/// draws.
			/// </summary>
			private globaldef.globaldatatype _datiglob;
			private Tag_RAM_Globale _ram;
			private globaldef.globaldatatype.DatiAnagrafici _cliente;

			public HeaderDrawAree (globaldef.globaldatatype DatiGlobali, Tag_RAM_Globale ram,
								   globaldef.globaldatatype.DatiAnagrafici cliente)
			{
				_datiglob = DatiGlobali;
				_ram = ram;
				_cliente = cliente;
			}
			/// <summary>
			/// Called by the grid for each element before painting. Headers and row selectors ask
			/// for the after-draw pass and every other element is left unfiltered. Row selectors
			/// are still rejected later in DrawElement, so they paint normally.
			/// </summary>
			public DrawPhase GetPhasesToFilter (ref UIElementDrawParams drawParams)
			{
				if (drawParams.Element is HeaderUIElement)
					return DrawPhase.AfterDrawElement;
				else if (drawParams.Element is RowSelectorUIElement)
					return DrawPhase.AfterDrawElement;
				else
					return DrawPhase.None;
			}
			public bool DrawElement (DrawPhase drawPhase, ref UIElementDrawParams drawParams)
			{
				// Only the after-draw pass of a header is handled, so calls for row selectors fall
				// through to the final false.
				if ((drawPhase == DrawPhase.AfterDrawElement) && (drawParams.Element is HeaderUIElement))
				{
					UltraGridColumn headerColumn;
					// Gets the column the header belongs to. When the element has no column
					// context the result is null and nothing is drawn.
					headerColumn = (UltraGridColumn) drawParams.Element.GetContext(typeof(UltraGridColumn));
					if (headerColumn != null)
					{
						// Only headers of band 0 are relabelled. Headers of child bands return
						// false and keep their default look.
						if (headerColumn.Band.Index == 0)
						{
							// Columns 0 and 9 are skipped and reach the final return false, so
							// their normal caption stays visible.
							if ((headerColumn.Index != 0) && (headerColumn.Index != 9))
							{
								// The grid caption is blanked so later paints show only the text
								// drawn below, not the grid's own caption under it. A column index
								// above 10 still gets blanked, and because no case matches it, an
								// empty string is drawn.
								headerColumn.Header.Caption = "";
								string campo = "";
								switch (headerColumn.Index)
								{
									case 1: // data
										campo = myLib.StringheFunct.CercaStringa (9006, _datiglob.StringheGlobali, 0, true);
										break;
									case 2: // ora
										campo = myLib.StringheFunct.CercaStringa (9325, _datiglob.StringheGlobali, 100, true);
										break;
									case 3: // PC
										campo = myLib.StringheFunct.CercaStringa (9007, _datiglob.StringheGlobali, 0, true);
										break;
									case 4: // PL
										campo = myLib.StringheFunct.CercaStringa (9325, _datiglob.StringheGlobali, 101, true);
										break;
									case 5: // area
										// The area header joins two table strings with a single
										// space. The description header below is built the same
										// way from a different first identifier.
										campo = myLib.StringheFunct.CercaStringa (9010, _datiglob.StringheGlobali, 0, true) + " " +
											    myLib.StringheFunct.CercaStringa (9324, _datiglob.StringheGlobali, 0, true);
										break;
									case 6: // tecnologia
										campo = myLib.StringheFunct.CercaStringa (9366, _datiglob.StringheGlobali, 0, true);
										break;
									case 7: // ingresso
										campo = myLib.StringheFunct.CercaStringa (9467, _datiglob.StringheGlobali, 0, true);
										break;
									case 8: // descrizione
										campo = myLib.StringheFunct.CercaStringa (9008, _datiglob.StringheGlobali, 0, true) + " " +
											    myLib.StringheFunct.CercaStringa (9324, _datiglob.StringheGlobali, 0, true);
										break;
									case 10: // evento
										campo = myLib.StringheFunct.CercaStringa (9012, _datiglob.StringheGlobali, 0, true);
										break;
								}
								// Draws the chosen text inside the header's rectangle on the
								// grid's Graphics. The string table is passed by reference, so the
								// call can replace the table held in _datiglob.
								DisegnaTestoOrizzontale (campo, drawParams.Graphics, ref _datiglob.StringheGlobali, drawParams.Element.Rect);
								return true;
							}
						}
						else
							return false;
					}
					else
						return false;
				}
				// Reached for row selectors, for phases other than after-draw, and for band-0
				// columns that are skipped above.
				return false;
			}
		}
		/// <summary>
		/// Header filter for the timer summary grid. It relabels every band-0 column except column
		/// 0, using four shared table entries in alternating pairs.
		/// </summary>
		private class HeaderDrawTimers : IUIElementDrawFilter
		{
			private globaldef.globaldatatype _datiglob;
			private Tag_RAM_Globale _ram;

			public HeaderDrawTimers (globaldef.globaldatatype DatiGlobali,
									 Tag_RAM_Globale ram)
			{
				_datiglob = DatiGlobali;
				_ram = ram;
			}
			public DrawPhase GetPhasesToFilter (ref UIElementDrawParams drawParams)
			{
				if (drawParams.Element is HeaderUIElement)
					return DrawPhase.AfterDrawElement;
				else if (drawParams.Element is RowSelectorUIElement)
					return DrawPhase.AfterDrawElement;
				else
					return DrawPhase.None;
			}
			public bool DrawElement (DrawPhase drawPhase, ref UIElementDrawParams drawParams)
			{
				if ((drawPhase == DrawPhase.AfterDrawElement) && (drawParams.Element is HeaderUIElement))
				{
					UltraGridColumn headerColumn;
					headerColumn = (UltraGridColumn) drawParams.Element.GetContext(typeof(UltraGridColumn));
					if (headerColumn != null)
					{
						if (headerColumn.Band.Index == 0)
						{
							// Column 0 keeps its own caption. Any other band-0 column is blanked
							// and drawn, even one past 24 that gets an empty string.
							if (headerColumn.Index != 0)
							{
								headerColumn.Header.Caption = "";
								string campo = "";
								// Columns come in pairs. Odd columns 1 to 13 share one caption and
								// the even columns 2 to 14 that follow them share another. From 15
								// to 24 the pattern goes on with two more identifiers. For
								// example, column 7 gets the same text as column 1, and column 16
								// the same as 24.
								switch (headerColumn.Index)
								{
									case 1: // durata
									case 3: // attesa sensore
									case 5: // chiamata 1
									case 7: // chiamata 2
									case 9: // chiamata 3
									case 11: // chiamata 4
									case 13: // chiamata 5
										campo = myLib.StringheFunct.CercaStringa (9021, _datiglob.StringheGlobali, 0, true);
										break;
									case 2: // intervallo
									case 4: // tempo minimo
									case 6:
									case 8:
									case 10:
									case 12:
									case 14:
										campo = myLib.StringheFunct.CercaStringa (9022, _datiglob.StringheGlobali, 0, true);
										break;
									case 15: // verifica
									case 17:
									case 19:
									case 21:
									case 23:
										campo = myLib.StringheFunct.CercaStringa (9023, _datiglob.StringheGlobali, 0, true);
										break;
									case 16:
									case 18:
									case 20:
									case 22:
									case 24:
										campo = myLib.StringheFunct.CercaStringa (9024, _datiglob.StringheGlobali, 0, true);
										break;
								}
								DisegnaTestoOrizzontale (campo, drawParams.Graphics, ref _datiglob.StringheGlobali, drawParams.Element.Rect);
								return true;
							}
						}
						else
							return false;
					}
					else
						return false;
				}
				return false;
			}
		}
		/// <summary>
		/// Header filter for the codes summary grid. Columns 0, 1 and 10 keep the grid caption.
		/// Columns 2 to 6 show area descriptions from the RAM data, and the rest use table strings.
		/// </summary>
		private class HeaderDrawCodici : IUIElementDrawFilter
		{
			private globaldef.globaldatatype _datiglob;
			/// <summary>
			/// Source of the area descriptions used for columns 2 to 6.
			/// </summary>
			private Tag_RAM_Globale _ram;
			private short _tipo;

			public HeaderDrawCodici (globaldef.globaldatatype DatiGlobali, Tag_RAM_Globale ram,
									 short tipo)
			{
				_datiglob = DatiGlobali;
				_ram = ram;
				_tipo = tipo;
			}
			public DrawPhase GetPhasesToFilter (ref UIElementDrawParams drawParams)
			{
				if (drawParams.Element is HeaderUIElement)
					return DrawPhase.AfterDrawElement;
				else if (drawParams.Element is RowSelectorUIElement)
					return DrawPhase.AfterDrawElement;
				else
					return DrawPhase.None;
			}
			public bool DrawElement (DrawPhase drawPhase, ref UIElementDrawParams drawParams)
			{
				if ((drawPhase == DrawPhase.AfterDrawElement) && (drawParams.Element is HeaderUIElement))
				{
					UltraGridColumn headerColumn;
					headerColumn = (UltraGridColumn) drawParams.Element.GetContext(typeof(UltraGridColumn));
					if (headerColumn != null)
					{
						if (headerColumn.Band.Index == 0)
						{
							// The three excluded columns reach the final return false and keep
							// their default header.
							if ((headerColumn.Index != 0) &&
								(headerColumn.Index != 1) &&
								(headerColumn.Index != 10))
							{
								headerColumn.Header.Caption = "";
								string campo = "";
								switch (headerColumn.Index)
								{
									// Columns 2 to 6 map to aree[index - 2]. For example, column 4
									// shows aree[2].descrizione. The text comes straight from the
									// RAM data, not from the string table.
									case 2:
										campo = _ram.Descrizioni.aree[0].descrizione;
										break;
									case 3:
										campo = _ram.Descrizioni.aree[1].descrizione;
										break;
									case 4:
										campo = _ram.Descrizioni.aree[2].descrizione;
										break;
									case 5:
										campo = _ram.Descrizioni.aree[3].descrizione;
										break;
									case 6:
										campo = _ram.Descrizioni.aree[4].descrizione;
										break;
									case 7: // tag id
										campo = myLib.StringheFunct.CercaStringa (9047, _datiglob.StringheGlobali, 0, true);
										break;
									case 8: // codice sirio
										campo = myLib.StringheFunct.CercaStringa (9048, _datiglob.StringheGlobali, 0, true);
										break;
									case 9: // chiave
										campo = myLib.StringheFunct.CercaStringa (9043, _datiglob.StringheGlobali, 0, true);
										break;
									// Columns 11 to 20 all use identifier 9058 with a sub-index.
									// Sub-index 102 is not used, so column 11 gets 100, column 12
									// gets 101 and column 13 jumps to 103, up to column 20 with
									// 110.
									case 11:
										campo = myLib.StringheFunct.CercaStringa (9058, _datiglob.StringheGlobali, 100, true);
										break;
									case 12:
										campo = myLib.StringheFunct.CercaStringa (9058, _datiglob.StringheGlobali, 101, true);
										break;
									case 13:
										campo = myLib.StringheFunct.CercaStringa (9058, _datiglob.StringheGlobali, 103, true);
										break;
									case 14:
										campo = myLib.StringheFunct.CercaStringa (9058, _datiglob.StringheGlobali, 104, true);
										break;
									case 15:
										campo = myLib.StringheFunct.CercaStringa (9058, _datiglob.StringheGlobali, 105, true);
										break;
									case 16:
										campo = myLib.StringheFunct.CercaStringa (9058, _datiglob.StringheGlobali, 106, true);
										break;
									case 17:
										campo = myLib.StringheFunct.CercaStringa (9058, _datiglob.StringheGlobali, 107, true);
										break;
									case 18:
										campo = myLib.StringheFunct.CercaStringa (9058, _datiglob.StringheGlobali, 108, true);
										break;
									case 19:
										campo = myLib.StringheFunct.CercaStringa (9058, _datiglob.StringheGlobali, 109, true);
										break;
									case 20:
										campo = myLib.StringheFunct.CercaStringa (9058, _datiglob.StringheGlobali, 110, true);
										break;
								}
								DisegnaTestoOrizzontale (campo, drawParams.Graphics, ref _datiglob.StringheGlobali, drawParams.Element.Rect);
								return true;
							}
						}
						else
							return false;
					}
					else
						return false;
				}
				return false;
			}
		}
		/// <summary>
		/// Header filter for the keys summary grid. Columns 0, 1 and 11 keep the grid caption,
		/// columns 2 to 6 show area descriptions, and columns 7 to 10 use table strings.
		/// </summary>
		private class HeaderDrawChiavi : IUIElementDrawFilter
		{
			private globaldef.globaldatatype _datiglob;
			private Tag_RAM_Globale _ram;
			private short _tipo;

			public HeaderDrawChiavi (globaldef.globaldatatype DatiGlobali, Tag_RAM_Globale ram,
									 short tipo)
			{
				_datiglob = DatiGlobali;
				_ram = ram;
				_tipo = tipo;
			}
			public DrawPhase GetPhasesToFilter (ref UIElementDrawParams drawParams)
			{
				if (drawParams.Element is HeaderUIElement)
					return DrawPhase.AfterDrawElement;
				else if (drawParams.Element is RowSelectorUIElement)
					return DrawPhase.AfterDrawElement;
				else
					return DrawPhase.None;
			}
			public bool DrawElement (DrawPhase drawPhase, ref UIElementDrawParams drawParams)
			{
				if ((drawPhase == DrawPhase.AfterDrawElement) && (drawParams.Element is HeaderUIElement))
				{
					UltraGridColumn headerColumn;
					headerColumn = (UltraGridColumn) drawParams.Element.GetContext(typeof(UltraGridColumn));
					if (headerColumn != null)
					{
						if (headerColumn.Band.Index == 0)
						{
							// Any band-0 column other than 0, 1 and 11 is blanked. Those above 11
							// match no case and get an empty string.
							if ((headerColumn.Index!=0)&&
								(headerColumn.Index!=1)&&
								(headerColumn.Index!=11))
							{
								headerColumn.Header.Caption = "";
								string campo = "";
								switch (headerColumn.Index)
								{
									// As in HeaderDrawCodici, column n from 2 to 6 reads aree[n -
									// 2] from the RAM descriptions.
									case 2:
										campo = _ram.Descrizioni.aree[0].descrizione;
										break;
									case 3:
										campo = _ram.Descrizioni.aree[1].descrizione;
										break;
									case 4:
										campo = _ram.Descrizioni.aree[2].descrizione;
										break;
									case 5:
										campo = _ram.Descrizioni.aree[3].descrizione;
										break;
									case 6:
										campo = _ram.Descrizioni.aree[4].descrizione;
										break;
									case 7: // tag id
										campo = myLib.StringheFunct.CercaStringa (9043, _datiglob.StringheGlobali, 0, true);
										break;
									case 8: // codice sirio
										campo = myLib.StringheFunct.CercaStringa (9044, _datiglob.StringheGlobali, 0, true);
										break;
									case 9: // addetto
										campo = myLib.StringheFunct.CercaStringa (9465, _datiglob.StringheGlobali, 0, true);
										break;
									case 10: // assegnata a
										campo = myLib.StringheFunct.CercaStringa (9429, _datiglob.StringheGlobali, 0, true);
										break;
								}
								DisegnaTestoOrizzontale (campo, drawParams.Graphics, ref _datiglob.StringheGlobali, drawParams.Element.Rect);
								return true;
							}
						}
						else
							return false;
					}
					else
						return false;
				}
				return false;
			}
		}
		/// <summary>
		/// Header filter for the telephone summary grid. Columns 0 to 2 keep the grid caption and
		/// columns 3 to 6 take four consecutive table identifiers.
		/// </summary>
		private class HeaderDrawTelefono : IUIElementDrawFilter
		{
			private globaldef.globaldatatype _datiglob;
			private Tag_RAM_Globale _ram;

			public HeaderDrawTelefono (globaldef.globaldatatype DatiGlobali, Tag_RAM_Globale ram)
			{
				_datiglob = DatiGlobali;
				_ram = ram;
			}
			public DrawPhase GetPhasesToFilter (ref UIElementDrawParams drawParams)
			{
				if (drawParams.Element is HeaderUIElement)
					return DrawPhase.AfterDrawElement;
				else if (drawParams.Element is RowSelectorUIElement)
					return DrawPhase.AfterDrawElement;
				else
					return DrawPhase.None;
			}
			public bool DrawElement (DrawPhase drawPhase, ref UIElementDrawParams drawParams)
			{
				if ((drawPhase == DrawPhase.AfterDrawElement) && (drawParams.Element is HeaderUIElement))
				{
					UltraGridColumn headerColumn;
					headerColumn = (UltraGridColumn) drawParams.Element.GetContext(typeof(UltraGridColumn));
					if (headerColumn != null)
					{
						if (headerColumn.Band.Index == 0)
						{
							// Columns 0, 1 and 2 are left to the grid. Every other band-0 column
							// is blanked, and those beyond 6 are drawn empty.
							if ((headerColumn.Index!=0)&&
								(headerColumn.Index!=1)&&
								(headerColumn.Index!=2))
							{
								headerColumn.Header.Caption = "";
								string campo = "";
								switch (headerColumn.Index)
								{
									case 3:
										campo = myLib.StringheFunct.CercaStringa (9028, _datiglob.StringheGlobali, 0, true);
										break;
									case 4:
										campo = myLib.StringheFunct.CercaStringa (9029, _datiglob.StringheGlobali, 0, true);
										break;
									case 5:
										campo = myLib.StringheFunct.CercaStringa (9030, _datiglob.StringheGlobali, 0, true);
										break;
									case 6:
										campo = myLib.StringheFunct.CercaStringa (9031, _datiglob.StringheGlobali, 0, true);
										break;
								}
								DisegnaTestoOrizzontale (campo, drawParams.Graphics, ref _datiglob.StringheGlobali, drawParams.Element.Rect);
								return true;
							}
						}
						else
							return false;
					}
					else
						return false;
				}
				return false;
			}
		}
		/// <summary>
		/// Header filter for the events summary grid. Columns 0 and 13 keep the grid caption. Two
		/// groups of five columns show telephone descriptions, and the rest use table strings.
		/// </summary>
		private class HeaderDrawEventi : IUIElementDrawFilter
		{
			private globaldef.globaldatatype _datiglob;
			private Tag_RAM_Globale _ram;

			public HeaderDrawEventi (globaldef.globaldatatype DatiGlobali,
									 Tag_RAM_Globale ram)
			{
				_datiglob = DatiGlobali;
				_ram = ram;
			}
			public DrawPhase GetPhasesToFilter (ref UIElementDrawParams drawParams)
			{
				if (drawParams.Element is HeaderUIElement)
					return DrawPhase.AfterDrawElement;
				else if (drawParams.Element is RowSelectorUIElement)
					return DrawPhase.AfterDrawElement;
				else
					return DrawPhase.None;
			}
			public bool DrawElement (DrawPhase drawPhase, ref UIElementDrawParams drawParams)
			{
				if ((drawPhase == DrawPhase.AfterDrawElement) && (drawParams.Element is HeaderUIElement))
				{
					UltraGridColumn headerColumn;
					headerColumn = (UltraGridColumn) drawParams.Element.GetContext(typeof(UltraGridColumn));
					if (headerColumn != null)
					{
						if (headerColumn.Band.Index == 0)
						{
							// Column 13 is excluded alongside column 0, so the table-string cases
							// jump from 12 to 14.
							if ((headerColumn.Index != 0) && (headerColumn.Index != 13))
							{
								headerColumn.Header.Caption = "";
								string campo = "";
								switch (headerColumn.Index)
								{
									case 1: // ciclico T1
									case 2: // ciclico T2
									case 3: // ciclico T3
									case 4: // ciclico T4
									case 5: // ciclico T5
										// Columns 1 to 5 index telefono[index - 1]. For example,
										// column 3 reads telefono[2].descrizione.
										campo = _ram.Descrizioni.telefono[headerColumn.Index - 1].descrizione;
										break;
									case 6: // cuffia T1
									case 7: // cuffia T2
									case 8: // cuffia T3
									case 9: // cuffia T4
									case 10: // cuffia T5
										// Columns 6 to 10 reuse the same five descriptions through
										// index - 6. For example, column 8 reads telefono[2], the
										// same as column 3.
										campo = _ram.Descrizioni.telefono[headerColumn.Index - 6].descrizione;
										break;
									case 11: // evento
										campo = myLib.StringheFunct.CercaStringa (9153, _datiglob.StringheGlobali, 0, true);
										break;
									case 12: // tipo
										campo = myLib.StringheFunct.CercaStringa (9154, _datiglob.StringheGlobali, 0, true);
										break;
									case 14: // inizio ui allarme
										campo = myLib.StringheFunct.CercaStringa (9161, _datiglob.StringheGlobali, 0, true);
										break;
									case 15: // chiave 1
										campo = myLib.StringheFunct.CercaStringa (9155, _datiglob.StringheGlobali, 0, true);
										break;
									case 16: // tentativi telefonici
										campo = myLib.StringheFunct.CercaStringa (9165, _datiglob.StringheGlobali, 0, true);
										break;
									case 17: // tentativo n
										campo = myLib.StringheFunct.CercaStringa (9166, _datiglob.StringheGlobali, 0, true);
										break;
									case 18: // inizio chiamata
										campo = myLib.StringheFunct.CercaStringa (9167, _datiglob.StringheGlobali, 0, true);
										break;
									case 19: // termine chiamata
										campo = myLib.StringheFunct.CercaStringa (9168, _datiglob.StringheGlobali, 0, true);
										break;
									case 20: // sequenze
										campo = myLib.StringheFunct.CercaStringa (9169, _datiglob.StringheGlobali, 0, true);
										break;
									case 21: // stato transizione
										campo = myLib.StringheFunct.CercaStringa (9170, _datiglob.StringheGlobali, 0, true);
										break;
									case 22: // esito tentativo
										campo = myLib.StringheFunct.CercaStringa (9171, _datiglob.StringheGlobali, 0, true);
										break;
									case 23: // esito chiamata
										campo = myLib.StringheFunct.CercaStringa (9172, _datiglob.StringheGlobali, 0, true);
										break;
								}
								DisegnaTestoOrizzontale (campo, drawParams.Graphics, ref _datiglob.StringheGlobali, drawParams.Element.Rect);
								return true;
							}
						}
						else
							return false;
					}
					else
						return false;
				}
				return false;
			}
		}
		private partial class HeaderDrawZone : IUIElementDrawFilter
		{
			/// <summary>
			/// Shared global data, kept for the header drawing code of this filter.
			/// </summary>
			private globaldef.globaldatatype _datiglob;
			/// <summary>
			/// RAM data handed to this filter along with the globals.
			/// </summary>
			private Tag_RAM_Globale _ram;
			private short _tipo;

			public HeaderDrawZone (globaldef.globaldatatype DatiGlobali, Tag_RAM_Globale ram,
								   short tipo)
			{
				_datiglob = DatiGlobali;
				_ram = ram;
				_tipo = tipo;
			}
			/// <summary>
			/// Unlike the other filters, headers are filtered before they are drawn. The drawing
			/// code then paints them in place of the default rendering, not on top of it. Row
			/// selectors still get only the after-draw pass.
			/// </summary>
			public DrawPhase GetPhasesToFilter (ref UIElementDrawParams drawParams)
			{
				// DrawElement (riepilogo_generico.HeaderDrawZoneUscite.cs) draws the headers in the pre-draw pass.
				if (drawParams.Element is HeaderUIElement)
					return DrawPhase.BeforeDrawElement;
				else if (drawParams.Element is RowSelectorUIElement)
					return DrawPhase.AfterDrawElement;
				else
					return DrawPhase.None;
			}
		}
	}
}
