/*
 * Paints the column headers of grids on the riepilogo_generico form through two Infragistics draw
 * filters, replacing captions with text looked up by numeric key in the global string table or,
 * for some columns, taken from the area descriptions in _ram. HeaderDrawZone chooses the text by
 * the _tipo field and the column index, while HeaderDrawUscite handles only band 0 and chooses by
 * column index. For a handled header, each filter empties the column caption, draws the text with
 * DisegnaTestoOrizzontale in the header rectangle and returns true. Any other element returns
 * false and keeps default grid painting.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Centrale2
{
	/// <summary>
	/// Descrizione di riepilogo_generico.
	/// </summary>
	public partial class riepilogo_generico : System.Windows.Forms.Form
	{
		private partial class HeaderDrawZone : Infragistics.Win.IUIElementDrawFilter
		{
			/// <summary>
			/// Acts only in the before-draw phase of header elements; every other element or phase
			/// returns false and keeps the grid's own painting.
			/// </summary>
			public bool DrawElement(Infragistics.Win.DrawPhase drawPhase, ref Infragistics.Win.UIElementDrawParams drawParams)
			{
				if ((drawPhase == Infragistics.Win.DrawPhase.BeforeDrawElement) && (drawParams.Element is Infragistics.Win.UltraWinGrid.HeaderUIElement))
				{
					// The column behind the header is read from the element context; a header with
					// no column context gives null and falls through to return false.
					Infragistics.Win.UltraWinGrid.UltraGridColumn uGridColumn = ((Infragistics.Win.UltraWinGrid.UltraGridColumn)(drawParams.Element.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridColumn))));
					if (uGridColumn != null)
					{
						string stringa;
						// The branches for _tipo 0, 1, 4, 2, 3 and 5 map column indexes to the
						// same texts, so a caption change has to be repeated in all six; any other
						// _tipo value leaves every header to default drawing.
						if (_tipo==0)
						{
							// Columns 0 to 3 and column 5 keep their normal header; only index 4
							// and indexes 6 and up are custom-drawn.
							if( uGridColumn.Index > 3 & uGridColumn.Index != 5)
							{
								// Stays empty for indexes above 20, so such a column gets a blank
								// header that is still reported as drawn.
								stringa="";
								// The caption property is emptied each time the header paints, so
								// these columns keep no caption text after their first paint.
								uGridColumn.Header.Caption="";
								switch(uGridColumn.Index)
								{
									// Column 4 reads key 9066 at index 0.
									case 4:
										stringa=myLib.StringheFunct.CercaStringa(9066,_datiglob.StringheGlobali,0,true);
										break;
									// Columns 6 to 9 alternate keys 9334 and 9336, with index 100
									// for columns 6 and 7 and index 101 for columns 8 and 9.
									case 6:
										stringa=myLib.StringheFunct.CercaStringa(9334,_datiglob.StringheGlobali,100,true);
										break;
									case 7:
										stringa=myLib.StringheFunct.CercaStringa(9336,_datiglob.StringheGlobali,100,true);
										break;
									case 8:
										stringa=myLib.StringheFunct.CercaStringa(9334,_datiglob.StringheGlobali,101,true);
										break;
									case 9:
										stringa=myLib.StringheFunct.CercaStringa(9336,_datiglob.StringheGlobali,101,true);
										break;
									// Column 10 joins two lookups with a single space, key 9334 at
									// index 102 and key 9335 at index 0.
									case 10:
										stringa=myLib.StringheFunct.CercaStringa(9334,_datiglob.StringheGlobali,102,true)+" "+myLib.StringheFunct.CercaStringa(9335,_datiglob.StringheGlobali,0,true);										break;
									// Columns 11 to 15 show the descriptions of areas 0 to 4, at
									// the column index minus 11; column 13, for example, reads
									// aree[2]. aree needs at least five entries, or painting these
									// headers throws.
									case 11:
										stringa=_ram.Descrizioni.aree[0].descrizione;
										break;
									case 12:
										stringa=_ram.Descrizioni.aree[1].descrizione;
										break;
									case 13:
										stringa=_ram.Descrizioni.aree[2].descrizione;
										break;
									case 14:
										stringa=_ram.Descrizioni.aree[3].descrizione;
										break;
									case 15:
										stringa=_ram.Descrizioni.aree[4].descrizione;
										break;
									// Columns 16 to 20 read key 9065 at the column index plus 84,
									// so column 16 uses index 100 and column 18 uses index 102.
									case 16:
										stringa=myLib.StringheFunct.CercaStringa(9065,_datiglob.StringheGlobali,100,true);
										break;
									case 17:
										stringa=myLib.StringheFunct.CercaStringa(9065,_datiglob.StringheGlobali,101,true);
										break;
									case 18:
										stringa=myLib.StringheFunct.CercaStringa(9065,_datiglob.StringheGlobali,102,true);
										break;
									case 19:
										stringa=myLib.StringheFunct.CercaStringa(9065,_datiglob.StringheGlobali,103,true);
										break;
									case 20:
										stringa=myLib.StringheFunct.CercaStringa(9065,_datiglob.StringheGlobali,104,true);
										break;
								}
								// The text is drawn inside this header's own rectangle with the
								// Graphics of the current paint pass.
								DisegnaTestoOrizzontale(stringa,drawParams.Graphics,ref _datiglob.StringheGlobali,drawParams.Element.Rect);
								// Returning true tells the grid this header has been drawn for
								// this phase.
								return true;
							}
							// Reached for columns 0 to 3 and 5, which keep their default header
							// painting.
							return false;
						}
						else
							if (_tipo==1)
						{
							// Same column rule and texts as the _tipo 0 branch.
							if( uGridColumn.Index > 3 & uGridColumn.Index != 5)
							{
								stringa="";
								uGridColumn.Header.Caption="";
								switch(uGridColumn.Index)
								{
									case 4:
										stringa=myLib.StringheFunct.CercaStringa(9066,_datiglob.StringheGlobali,0,true);
										break;
									case 6:
										stringa=myLib.StringheFunct.CercaStringa(9334,_datiglob.StringheGlobali,100,true);
										break;
									case 7:
										stringa=myLib.StringheFunct.CercaStringa(9336,_datiglob.StringheGlobali,100,true);
										break;
									case 8:
										stringa=myLib.StringheFunct.CercaStringa(9334,_datiglob.StringheGlobali,101,true);
										break;
									case 9:
										stringa=myLib.StringheFunct.CercaStringa(9336,_datiglob.StringheGlobali,101,true);
										break;
									case 10:
										stringa=myLib.StringheFunct.CercaStringa(9334,_datiglob.StringheGlobali,102,true)+" "+myLib.StringheFunct.CercaStringa(9335,_datiglob.StringheGlobali,0,true);										break;
									case 11:
										stringa=_ram.Descrizioni.aree[0].descrizione;
										break;
									case 12:
										stringa=_ram.Descrizioni.aree[1].descrizione;
										break;
									case 13:
										stringa=_ram.Descrizioni.aree[2].descrizione;
										break;
									case 14:
										stringa=_ram.Descrizioni.aree[3].descrizione;
										break;
									case 15:
										stringa=_ram.Descrizioni.aree[4].descrizione;
										break;
									case 16:
										stringa=myLib.StringheFunct.CercaStringa(9065,_datiglob.StringheGlobali,100,true);
										break;
									case 17:
										stringa=myLib.StringheFunct.CercaStringa(9065,_datiglob.StringheGlobali,101,true);
										break;
									case 18:
										stringa=myLib.StringheFunct.CercaStringa(9065,_datiglob.StringheGlobali,102,true);
										break;
									case 19:
										stringa=myLib.StringheFunct.CercaStringa(9065,_datiglob.StringheGlobali,103,true);
										break;
									case 20:
										stringa=myLib.StringheFunct.CercaStringa(9065,_datiglob.StringheGlobali,104,true);
										break;
								}
								DisegnaTestoOrizzontale(stringa,drawParams.Graphics,ref _datiglob.StringheGlobali,drawParams.Element.Rect);
								return true;
							}
							return false;
						}
							else
							if (_tipo==4)
						{
							// Same column rule and texts as the _tipo 0 branch.
							if( uGridColumn.Index > 3 & uGridColumn.Index != 5)
							{
								stringa="";
								uGridColumn.Header.Caption="";
								switch(uGridColumn.Index)
								{
									case 4:
										stringa=myLib.StringheFunct.CercaStringa(9066,_datiglob.StringheGlobali,0,true);
										break;
									case 6:
										stringa=myLib.StringheFunct.CercaStringa(9334,_datiglob.StringheGlobali,100,true);
										break;
									case 7:
										stringa=myLib.StringheFunct.CercaStringa(9336,_datiglob.StringheGlobali,100,true);
										break;
									case 8:
										stringa=myLib.StringheFunct.CercaStringa(9334,_datiglob.StringheGlobali,101,true);
										break;
									case 9:
										stringa=myLib.StringheFunct.CercaStringa(9336,_datiglob.StringheGlobali,101,true);
										break;
									case 10:
										stringa=myLib.StringheFunct.CercaStringa(9334,_datiglob.StringheGlobali,102,true)+" "+myLib.StringheFunct.CercaStringa(9335,_datiglob.StringheGlobali,0,true);										break;
									case 11:
										stringa=_ram.Descrizioni.aree[0].descrizione;
										break;
									case 12:
										stringa=_ram.Descrizioni.aree[1].descrizione;
										break;
									case 13:
										stringa=_ram.Descrizioni.aree[2].descrizione;
										break;
									case 14:
										stringa=_ram.Descrizioni.aree[3].descrizione;
										break;
									case 15:
										stringa=_ram.Descrizioni.aree[4].descrizione;
										break;
									case 16:
										stringa=myLib.StringheFunct.CercaStringa(9065,_datiglob.StringheGlobali,100,true);
										break;
									case 17:
										stringa=myLib.StringheFunct.CercaStringa(9065,_datiglob.StringheGlobali,101,true);
										break;
									case 18:
										stringa=myLib.StringheFunct.CercaStringa(9065,_datiglob.StringheGlobali,102,true);
										break;
									case 19:
										stringa=myLib.StringheFunct.CercaStringa(9065,_datiglob.StringheGlobali,103,true);
										break;
									case 20:
										stringa=myLib.StringheFunct.CercaStringa(9065,_datiglob.StringheGlobali,104,true);
										break;
								}
								DisegnaTestoOrizzontale(stringa,drawParams.Graphics,ref _datiglob.StringheGlobali,drawParams.Element.Rect);
								return true;
							}
							return false;
						}
							else
						{
							// _tipo 2, 3 and 5 are tested inside the final else, after 0, 1 and 4;
							// the order does not change the result, because each branch matches
							// one exact value.
							if (_tipo==2)
							{
								// Same column rule and texts as the _tipo 0 branch.
								if( uGridColumn.Index > 3 & uGridColumn.Index != 5)
								{
									stringa="";
									uGridColumn.Header.Caption="";
									switch(uGridColumn.Index)
									{
										case 4:
											stringa=myLib.StringheFunct.CercaStringa(9066,_datiglob.StringheGlobali,0,true);
											break;
										case 6:
											stringa=myLib.StringheFunct.CercaStringa(9334,_datiglob.StringheGlobali,100,true);
											break;
										case 7:
											stringa=myLib.StringheFunct.CercaStringa(9336,_datiglob.StringheGlobali,100,true);
											break;
										case 8:
											stringa=myLib.StringheFunct.CercaStringa(9334,_datiglob.StringheGlobali,101,true);
											break;
										case 9:
											stringa=myLib.StringheFunct.CercaStringa(9336,_datiglob.StringheGlobali,101,true);
											break;
										case 10:
											stringa=myLib.StringheFunct.CercaStringa(9334,_datiglob.StringheGlobali,102,true)+" "+myLib.StringheFunct.CercaStringa(9335,_datiglob.StringheGlobali,0,true);										break;
										case 11:
											stringa=_ram.Descrizioni.aree[0].descrizione;
											break;
										case 12:
											stringa=_ram.Descrizioni.aree[1].descrizione;
											break;
										case 13:
											stringa=_ram.Descrizioni.aree[2].descrizione;
											break;
										case 14:
											stringa=_ram.Descrizioni.aree[3].descrizione;
											break;
										case 15:
											stringa=_ram.Descrizioni.aree[4].descrizione;
											break;
										case 16:
											stringa=myLib.StringheFunct.CercaStringa(9065,_datiglob.StringheGlobali,100,true);
											break;
										case 17:
											stringa=myLib.StringheFunct.CercaStringa(9065,_datiglob.StringheGlobali,101,true);
											break;
										case 18:
											stringa=myLib.StringheFunct.CercaStringa(9065,_datiglob.StringheGlobali,102,true);
											break;
										case 19:
											stringa=myLib.StringheFunct.CercaStringa(9065,_datiglob.StringheGlobali,103,true);
											break;
										case 20:
											stringa=myLib.StringheFunct.CercaStringa(9065,_datiglob.StringheGlobali,104,true);
											break;
									}
									DisegnaTestoOrizzontale(stringa,drawParams.Graphics,ref _datiglob.StringheGlobali,drawParams.Element.Rect);
									return true;
								}
								return false;
							}
							else
							if (_tipo==3)
							{
								// Same column rule and texts as the _tipo 0 branch.
								if( uGridColumn.Index > 3 & uGridColumn.Index != 5)
								{
									stringa="";
									uGridColumn.Header.Caption="";
									switch(uGridColumn.Index)
									{
										case 4:
											stringa=myLib.StringheFunct.CercaStringa(9066,_datiglob.StringheGlobali,0,true);
											break;
										case 6:
											stringa=myLib.StringheFunct.CercaStringa(9334,_datiglob.StringheGlobali,100,true);
											break;
										case 7:
											stringa=myLib.StringheFunct.CercaStringa(9336,_datiglob.StringheGlobali,100,true);
											break;
										case 8:
											stringa=myLib.StringheFunct.CercaStringa(9334,_datiglob.StringheGlobali,101,true);
											break;
										case 9:
											stringa=myLib.StringheFunct.CercaStringa(9336,_datiglob.StringheGlobali,101,true);
											break;
										case 10:
											stringa=myLib.StringheFunct.CercaStringa(9334,_datiglob.StringheGlobali,102,true)+" "+myLib.StringheFunct.CercaStringa(9335,_datiglob.StringheGlobali,0,true);										break;
										case 11:
											stringa=_ram.Descrizioni.aree[0].descrizione;
											break;
										case 12:
											stringa=_ram.Descrizioni.aree[1].descrizione;
											break;
										case 13:
											stringa=_ram.Descrizioni.aree[2].descrizione;
											break;
										case 14:
											stringa=_ram.Descrizioni.aree[3].descrizione;
											break;
										case 15:
											stringa=_ram.Descrizioni.aree[4].descrizione;
											break;
										case 16:
											stringa=myLib.StringheFunct.CercaStringa(9065,_datiglob.StringheGlobali,100,true);
											break;
										case 17:
											stringa=myLib.StringheFunct.CercaStringa(9065,_datiglob.StringheGlobali,101,true);
											break;
										case 18:
											stringa=myLib.StringheFunct.CercaStringa(9065,_datiglob.StringheGlobali,102,true);
											break;
										case 19:
											stringa=myLib.StringheFunct.CercaStringa(9065,_datiglob.StringheGlobali,103,true);
											break;
										case 20:
											stringa=myLib.StringheFunct.CercaStringa(9065,_datiglob.StringheGlobali,104,true);
											break;
									}
									DisegnaTestoOrizzontale(stringa,drawParams.Graphics,ref _datiglob.StringheGlobali,drawParams.Element.Rect);
									return true;
								}
								return false;
							}
							else
							if (_tipo==5)
							{
								// Same column rule and texts as the _tipo 0 branch.
								if( uGridColumn.Index > 3 & uGridColumn.Index != 5)
								{
									stringa="";
									uGridColumn.Header.Caption="";
									switch(uGridColumn.Index)
									{
										case 4:
											stringa=myLib.StringheFunct.CercaStringa(9066,_datiglob.StringheGlobali,0,true);
											break;
										case 6:
											stringa=myLib.StringheFunct.CercaStringa(9334,_datiglob.StringheGlobali,100,true);
											break;
										case 7:
											stringa=myLib.StringheFunct.CercaStringa(9336,_datiglob.StringheGlobali,100,true);
											break;
										case 8:
											stringa=myLib.StringheFunct.CercaStringa(9334,_datiglob.StringheGlobali,101,true);
											break;
										case 9:
											stringa=myLib.StringheFunct.CercaStringa(9336,_datiglob.StringheGlobali,101,true);
											break;
										case 10:
											stringa=myLib.StringheFunct.CercaStringa(9334,_datiglob.StringheGlobali,102,true)+" "+myLib.StringheFunct.CercaStringa(9335,_datiglob.StringheGlobali,0,true);										break;
										case 11:
											stringa=_ram.Descrizioni.aree[0].descrizione;
											break;
										case 12:
											stringa=_ram.Descrizioni.aree[1].descrizione;
											break;
										case 13:
											stringa=_ram.Descrizioni.aree[2].descrizione;
											break;
										case 14:
											stringa=_ram.Descrizioni.aree[3].descrizione;
											break;
										case 15:
											stringa=_ram.Descrizioni.aree[4].descrizione;
											break;
										case 16:
											stringa=myLib.StringheFunct.CercaStringa(9065,_datiglob.StringheGlobali,100,true);
											break;
										case 17:
											stringa=myLib.StringheFunct.CercaStringa(9065,_datiglob.StringheGlobali,101,true);
											break;
										case 18:
											stringa=myLib.StringheFunct.CercaStringa(9065,_datiglob.StringheGlobali,102,true);
											break;
										case 19:
											stringa=myLib.StringheFunct.CercaStringa(9065,_datiglob.StringheGlobali,103,true);
											break;
										case 20:
											stringa=myLib.StringheFunct.CercaStringa(9065,_datiglob.StringheGlobali,104,true);
											break;
									}
									DisegnaTestoOrizzontale(stringa,drawParams.Graphics,ref _datiglob.StringheGlobali,drawParams.Element.Rect);
									return true;
								}
								return false;
						   }
						}
					}
					// Reached when the header has no column or when _tipo matches none of the six
					// branches.
					return false;
				}
				else return false;
			}
		}

		/// <summary>
		/// Draw filter for the headers of a grid's first band, with captions read by key from the
		/// global string table.
		/// </summary>
		private class HeaderDrawUscite : Infragistics.Win.IUIElementDrawFilter
		{
			globaldef.globaldatatype _datiglob;
			general.Tag_RAM_Globale _ram;

			/// <summary>
			/// Stores the global data and the ram object; the string table is read from _datiglob
			/// at every paint, so later changes to it appear at the next repaint.
			/// </summary>
			public HeaderDrawUscite(globaldef.globaldatatype DatiGlobali,general.Tag_RAM_Globale ram)
			{
				_datiglob=DatiGlobali;
				_ram=ram;
			}

			/// <summary>
			/// Row selector elements also get the before-draw phase, but DrawElement tests for
			/// headers only, so row selectors still return false there and keep their default
			/// painting.
			/// </summary>
			public Infragistics.Win.DrawPhase GetPhasesToFilter(ref Infragistics.Win.UIElementDrawParams drawParams)
			{
				//ho voluto incorporare questa funzione di filtro per evitare di farlo richiamare nel resto della grid
				if (drawParams.Element is Infragistics.Win.UltraWinGrid.HeaderUIElement) return Infragistics.Win.DrawPhase.BeforeDrawElement;
				if (drawParams.Element is Infragistics.Win.UltraWinGrid.RowSelectorUIElement) return Infragistics.Win.DrawPhase.BeforeDrawElement;
				return Infragistics.Win.DrawPhase.None;
			}

			public bool DrawElement(Infragistics.Win.DrawPhase drawPhase, ref Infragistics.Win.UIElementDrawParams drawParams)
			{
				// Same phase and header test as in HeaderDrawZone; a header with no column context
				// falls through to return false.
				if ((drawPhase == Infragistics.Win.DrawPhase.BeforeDrawElement) && (drawParams.Element is Infragistics.Win.UltraWinGrid.HeaderUIElement))
				{
					Infragistics.Win.UltraWinGrid.UltraGridColumn uGridColumn = ((Infragistics.Win.UltraWinGrid.UltraGridColumn)(drawParams.Element.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridColumn))));
					if (uGridColumn != null)
					{
						// Only band 0 headers are custom-drawn; headers of any other band return
						// false and keep their captions.
						if (uGridColumn.Band.Index==0)
						{
							// Columns 0 and 1 keep their default header; columns 2 to 9 get
							// looked-up text, and any higher index gets a blank header that is
							// still reported as drawn.
							if (uGridColumn.Index != 0 & uGridColumn.Index != 1)
							{
								// The caption property is emptied on each paint, as in
								// HeaderDrawZone, so only the drawn text labels these columns.
								uGridColumn.Header.Caption="";
								string s1="";

								switch(uGridColumn.Index)
								{
									// Column 2 uses key 9313 at index 0, and column 3 uses key
									// 9325 at index 102.
									case 2:
										s1=myLib.StringheFunct.CercaStringa(9313,_datiglob.StringheGlobali,0,true);
										break;
									case 3:
										s1=myLib.StringheFunct.CercaStringa(9325,_datiglob.StringheGlobali,102,true);
										break;
									// Columns 4 to 9 share key 9312; the index rises 100, 101, 102
									// for columns 4 to 6 and then falls 107, 106, 105 for columns
									// 7 to 9, so column 8 reads index 106.
									case 4:
										s1=myLib.StringheFunct.CercaStringa(9312,_datiglob.StringheGlobali,100,true);
										break;
									case 5:
										s1=myLib.StringheFunct.CercaStringa(9312,_datiglob.StringheGlobali,101,true);
										break;
									case 6:
										s1=myLib.StringheFunct.CercaStringa(9312,_datiglob.StringheGlobali,102,true);
										break;
									case 7:
										s1=myLib.StringheFunct.CercaStringa(9312,_datiglob.StringheGlobali,107,true);
										break;
									case 8:
										s1=myLib.StringheFunct.CercaStringa(9312,_datiglob.StringheGlobali,106,true);
										break;
									case 9:
										s1=myLib.StringheFunct.CercaStringa(9312,_datiglob.StringheGlobali,105,true);
										break;
								}
								// Draws the text in the header rectangle and then returns true,
								// telling the grid this header has been drawn for this phase.
								DisegnaTestoOrizzontale(s1,drawParams.Graphics,ref _datiglob.StringheGlobali,drawParams.Element.Rect);
								return true;
							}
						}//fine if band==0
					}
					// Reached for columns 0 and 1, for bands other than 0 and for headers with no
					// column.
					return false;
				}
				return false;
			}
		}
	}
}
