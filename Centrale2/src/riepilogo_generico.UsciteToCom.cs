/*
 * Builds and lays out an unbound grid that summarises outputs, sends the current page's data to
 * the panel over a Comm connection, and reloads the hardware tree of keypads, proxi and expanders.
 * CreaRiepilogoUscite reads output and terminal records from _ram into ultraDataSource1 rows,
 * unpacking their bit fields, then styles ultraGrid1's first band and calls
 * RidimensionaColonneUscite for widths. ToCom picks a write sequence by _pagina; each sequence
 * starts with a firmware revision read, and each step runs only when the one before it succeeded.
 * LeggiConfigurazioneHW fills three tree nodes from the device presence masks in _ram.
 * DisegnaTestoOrizzontale is a static helper that draws text turned a quarter turn.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinChartWizard;
using Infragistics.Shared;
using FirebirdSql.Data.FirebirdClient;
using Microsoft.Win32;
using myLib;
using Microsoft.VisualBasic;
using System.Data.SqlClient;
using System.Runtime.InteropServices.ComTypes;

namespace Centrale2
{
	public partial class riepilogo_generico : System.Windows.Forms.Form
	{
		#region // USCITE
		/// <summary>
		/// Rebuilds ultraDataSource1 from _ram. It adds one row per fixed output, then one row per
		/// physical terminal whose logical terminal has tipo_term 1 or 2. It then arranges
		/// ultraGrid1's first band into two header groups, styles and captions the columns, and
		/// installs the header draw filter. Rows are cleared first, so the row set reflects only
		/// the current _ram.
		/// </summary>
		void CreaRiepilogoUscite() {
            // udm holds bit 7 of a tempo_mono byte as 0 or 1; logico holds the logical terminal
            // index read from a physical slot.
            byte udm;
            byte logico;

            ultraDataSource1.Rows.Clear();

            // ESEMPIO DI  APPLICAZIONE "UNBOUND" -- COSTRUZIONE VIA PROGRAMMA DEL DATA SOURCE -- LEGARE IL RISULTATO A UNA GRIGLIA
            ultraDataSource1.Band.Key = "RIGHE";

			UltraGridGroup campi_group_alarms;
			UltraGridGroup ultraGrid1_Group = null;

			// This column order is also the order of the object arrays passed to Rows.Add below,
			// so adding, removing or moving a column means changing both arrays at the same
			// position. _DESCFISICO is read-only; fixed outputs fill it with their own description
			// again, terminals with the physical description.
			ultraDataSource1.Band.Columns.Add("_DESCRIZIONE", typeof(String));
            ultraDataSource1.Band.Columns.Add("_DESCFISICO").ReadOnly = DefaultableBoolean.True;
			ultraDataSource1.Band.Columns.Add("_TEMPO_MONO");
			ultraDataSource1.Band.Columns.Add("_UDM_TEMPO_MONO");
			ultraDataSource1.Band.Columns.Add("_NORM_CHIUSA");
			ultraDataSource1.Band.Columns.Add("_MONOSTRABILE");
			ultraDataSource1.Band.Columns.Add("_BUZZER");
			ultraDataSource1.Band.Columns.Add("_LAMPEGGIANTE");
			ultraDataSource1.Band.Columns.Add("_NO_DISATT");
			ultraDataSource1.Band.Columns.Add("_USO_FUTURO");
			ultraDataSource1.Band.Columns.Add("_ID");
            ultraDataSource1.Band.Columns.Add("_LISTA_EVENTI");
            ultraDataSource1.Band.Columns.Add("_LISTA_CODICI");

            // uscite fisse
            for (int usc = 0; usc < general.MAX_NUM_USCITE_FISSE; usc++)
            {
                // tempo_mono packs a unit flag in bit 7 and a value in bits 0 to 6. Example: 133
                // has bit 7 set, so udm becomes 1 and the _TEMPO_MONO cell gets 133 & 127 = 5; 40
                // gives udm 0 and value 40.
                udm = 0;
                if (myLib.general.IsBitSet(_ram.Uscite[usc].tempo_mono, 7)) udm = 1;

                // The six option cells are bits 0 to 5 of opt_out.opzioni, in the order of the
                // checkbox columns. _ID is -(usc + 1), so fixed outputs get -1, -2 and so on,
                // while terminal rows store their non-negative logical index; the sign tells the
                // two kinds of row apart.
                ultraDataSource1.Rows.Add(new object[] {
                    _ram.Descrizioni.uscitefisse[usc].descrizione,
                    _ram.Descrizioni.uscitefisse[usc].descrizione,
                    _ram.Uscite[usc].tempo_mono & 127,
                    udm,
                    myLib.general.IsBitSet(_ram.Uscite[usc].opt_out.opzioni, 0),
                    myLib.general.IsBitSet(_ram.Uscite[usc].opt_out.opzioni, 1),
                    myLib.general.IsBitSet(_ram.Uscite[usc].opt_out.opzioni, 2),
                    myLib.general.IsBitSet(_ram.Uscite[usc].opt_out.opzioni, 3),
                    myLib.general.IsBitSet(_ram.Uscite[usc].opt_out.opzioni, 4),
                    myLib.general.IsBitSet(_ram.Uscite[usc].opt_out.opzioni, 5),
                    -(usc + 1),
                    myLib.StringheFunct.CercaStringa(9395, _datiglob.StringheGlobali, 100, true),
                    myLib.StringheFunct.CercaStringa(9395, _datiglob.StringheGlobali, 101, true) });
            }

            // terminali fisici
            for (int fis = 0; fis < general.MAX_NUM_TERMINALI_FISICI; fis++)
            {
                // Physical slots holding 255 are skipped; any other value is used directly as an
                // index into _ram.Terminali and the logical descriptions.
                if (_ram.VettoreTerminaliFisici[fis] == 255) continue;

                logico = _ram.VettoreTerminaliFisici[fis];
                // Only logical terminals with tipo_term 1 or 2 produce a row; all other types are
                // left out of the summary.
                if (_ram.Terminali[logico].tipo_term == 1 || _ram.Terminali[logico].tipo_term == 2)
                {
                    udm = 0;
                    if (myLib.general.IsBitSet(_ram.Terminali[logico].tempo_mono, 7)) udm = 1;

                    // Same layout as the fixed-output row, but the first column takes the logical
                    // description, the second the physical one, and _ID is the logical index.
                    ultraDataSource1.Rows.Add(new object[] {
                        _ram.Descrizioni.logici[logico].descrizione,
                        _ram.Descrizioni.fisici[fis].descrizione,
                        _ram.Terminali[logico].tempo_mono & 127,
                        udm,
                        myLib.general.IsBitSet(_ram.Terminali[logico].opt_out.opzioni, 0),
                        myLib.general.IsBitSet(_ram.Terminali[logico].opt_out.opzioni, 1),
                        myLib.general.IsBitSet(_ram.Terminali[logico].opt_out.opzioni, 2),
                        myLib.general.IsBitSet(_ram.Terminali[logico].opt_out.opzioni, 3),
                        myLib.general.IsBitSet(_ram.Terminali[logico].opt_out.opzioni, 4),
                        myLib.general.IsBitSet(_ram.Terminali[logico].opt_out.opzioni, 5),
                        logico,
                        myLib.StringheFunct.CercaStringa(9395, _datiglob.StringheGlobali, 100, true),
                        myLib.StringheFunct.CercaStringa(9395, _datiglob.StringheGlobali, 101, true) });
                }
            }

            // Ten header lines leave room for tall captions, which the draw filter installed at
            // the end of the method paints.
            ultraGrid1.DisplayLayout.Bands[0].ColHeaderLines = 10;

			// Grid columns are looked up by the same keys added to ultraDataSource1, so this
			// assumes ultraGrid1's first band exposes the data source columns. The "ini" group has
			// an empty caption and holds the descriptions and the time; the "opzioni" group holds
			// the option flags and both button columns.
			UltraGridBand banda = ultraGrid1.DisplayLayout.Bands[0];
			campi_group_alarms = banda.Groups.Add("ini", "");
			campi_group_alarms.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"]);
			campi_group_alarms.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCFISICO"]);
			campi_group_alarms.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_TEMPO_MONO"]);
			campi_group_alarms.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_TEMPO_MONO"]);
			ultraGrid1_Group = banda.Groups.Add("opzioni", myLib.StringheFunct.CercaStringa(9045, _datiglob.StringheGlobali, 0, true));
			ultraGrid1_Group.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_NORM_CHIUSA"]);
			ultraGrid1_Group.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MONOSTRABILE"]);
			ultraGrid1_Group.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_BUZZER"]);
			ultraGrid1_Group.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_LAMPEGGIANTE"]);
			ultraGrid1_Group.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_NO_DISATT"]);
			ultraGrid1_Group.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_USO_FUTURO"]);
			ultraGrid1_Group.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_LISTA_EVENTI"]);
			ultraGrid1_Group.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_LISTA_CODICI"]);

            // colore di sfondo
            ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCFISICO"].CellAppearance.BackColor = Color.LightSteelBlue;

            // The unit column becomes a drop-down whose value list comes from GetUDMMISE below;
            // the 0 or 1 stored in each row is matched against that list.
            ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_TEMPO_MONO"].Style = ColumnStyle.DropDownList;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_NORM_CHIUSA"].Style = ColumnStyle.CheckBox;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_MONOSTRABILE"].Style = ColumnStyle.CheckBox;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_BUZZER"].Style = ColumnStyle.CheckBox;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_LAMPEGGIANTE"].Style = ColumnStyle.CheckBox;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_NO_DISATT"].Style = ColumnStyle.CheckBox;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_USO_FUTURO"].Style = ColumnStyle.CheckBox;
            // Both list columns are buttons, and every row carries the same two fixed strings in
            // them.
            ultraGrid1.DisplayLayout.Bands[0].Columns["_LISTA_EVENTI"].Style = ColumnStyle.Button;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_LISTA_CODICI"].Style = ColumnStyle.Button;
				
            //nomi helper row
            ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Header.Caption = myLib.StringheFunct.CercaStringa(9086, _datiglob.StringheGlobali, 0, true);
            ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCFISICO"].Header.Caption = myLib.StringheFunct.CercaStringa(9409, _datiglob.StringheGlobali, 0, true);
            ultraGrid1.DisplayLayout.Bands[0].Columns["_TEMPO_MONO"].Header.Caption = myLib.StringheFunct.CercaStringa(9313, _datiglob.StringheGlobali, 0, true);
            // The seven stored bits could hold up to 127, but editing in the grid is capped at
            // 125.
            ultraGrid1.DisplayLayout.Bands[0].Columns["_TEMPO_MONO"].MaxValue = 125;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_TEMPO_MONO"].ValueList = GetUDMMISE();

			ultraGrid1.DisplayLayout.Bands[0].Columns["_NORM_CHIUSA"].Header.Caption = myLib.StringheFunct.CercaStringa(9312, _datiglob.StringheGlobali, 100, true);
            ultraGrid1.DisplayLayout.Bands[0].Columns["_MONOSTRABILE"].Header.Caption = myLib.StringheFunct.CercaStringa(9312, _datiglob.StringheGlobali, 101, true);
			ultraGrid1.DisplayLayout.Bands[0].Columns["_BUZZER"].Header.Caption = myLib.StringheFunct.CercaStringa(9312, _datiglob.StringheGlobali, 102, true);
			ultraGrid1.DisplayLayout.Bands[0].Columns["_LAMPEGGIANTE"].Header.Caption = myLib.StringheFunct.CercaStringa(9312, _datiglob.StringheGlobali, 103, true);
			ultraGrid1.DisplayLayout.Bands[0].Columns["_NO_DISATT"].Header.Caption = myLib.StringheFunct.CercaStringa(9312, _datiglob.StringheGlobali, 106, true);
			ultraGrid1.DisplayLayout.Bands[0].Columns["_USO_FUTURO"].Header.Caption = myLib.StringheFunct.CercaStringa(9312, _datiglob.StringheGlobali, 105, true);
			// _USO_FUTURO gets a caption but is hidden; its bit is still carried in every row. _ID
			// is hidden as well but stays in each row to identify the source record.
			ultraGrid1.DisplayLayout.Bands[0].Columns["_USO_FUTURO"].Hidden = true;
			
            ultraGrid1.DisplayLayout.Bands[0].Columns["_ID"].Hidden = true;

			// Description edits are limited to 16 characters.
			ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].MaxLength = 16;

			// ridimensiona colonne
			RidimensionaColonneUscite();


            // The filter receives _datiglob and _ram and is installed only after all columns are
            // grouped, styled and captioned.
            ultraGrid1.DrawFilter = new HeaderDrawUscite(_datiglob, _ram);
		}

		/// <summary>
		/// Sets fixed widths for the visible columns; the hidden _ID column is not sized.
		/// </summary>
		void RidimensionaColonneUscite() {
			ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Width = 120;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCFISICO"].Width = 120;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_LISTA_EVENTI"].Width = 60;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_LISTA_CODICI"].Width = 60;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Width = 140;

		   ultraGrid1.DisplayLayout.Bands[0].Columns["_TEMPO_MONO"].Width = 40;
			ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_TEMPO_MONO"].Width = 70;
			ultraGrid1.DisplayLayout.Bands[0].Columns["_NORM_CHIUSA"].Width = 40;
			ultraGrid1.DisplayLayout.Bands[0].Columns["_MONOSTRABILE"].Width = 40;
			ultraGrid1.DisplayLayout.Bands[0].Columns["_BUZZER"].Width = 40;
			ultraGrid1.DisplayLayout.Bands[0].Columns["_LAMPEGGIANTE"].Width = 40;
			ultraGrid1.DisplayLayout.Bands[0].Columns["_NO_DISATT"].Width = 40;
			ultraGrid1.DisplayLayout.Bands[0].Columns["_USO_FUTURO"].Width = 40;
		}
        #endregion

		/// <summary>
		/// Draws _testo inside Rect as DirectionVertical lays it out: top to bottom, glyphs turned clockwise, the line at
		/// Rect's left edge. libgdiplus puts DirectionVertical text outside Rect, so the line is drawn as horizontal text
		/// on the Graphics turned a quarter turn clockwise about Rect's top-left corner.
		/// </summary>
		public static void DisegnaTestoOrizzontale(string _testo, Graphics graf, ref globaldef.globaldatatype.StringheGlobaliType stringhe, Rectangle Rect)
		{
			// A new font, format and brush are built on every call.
			FontFamily familySansSerif = new FontFamily("Microsoft Sans Serif");
			Font font1 = new Font(familySansSerif, 8.0f, FontStyle.Regular, GraphicsUnit.Point);
			PointF startPoint = new PointF(Rect.Location.X, Rect.Location.Y);
			StringFormat format = new StringFormat();
			SolidBrush brush1 = new SolidBrush(Color.FromArgb(255, 0, 0, 0));

			// Saving before transforming and restoring afterwards keeps the translation and
			// rotation from affecting whatever the caller draws next on the same Graphics.
			System.Drawing.Drawing2D.GraphicsState stato = graf.Save();
			// Translating and then rotating by 90 degrees maps a local point (x, y) to screen
			// (Left - y, Top + x). The rectangle passed to DrawString therefore spans screen x
			// from Left to Left + Width and y from Top to Top + Height, covering Rect exactly.
			graf.TranslateTransform(Rect.Left, Rect.Top);
			graf.RotateTransform(90);
			// Far line alignment puts the text line at local y 0, which maps to screen x Left.
			format.LineAlignment = StringAlignment.Far;
			graf.DrawString(_testo, font1, brush1, new RectangleF(0, -Rect.Width, Rect.Height, Rect.Width), format);
			graf.Restore(stato);
		}

		#region // TRASMISSIONI
		/// <summary>
		/// Sends the data of the current page, chosen by _pagina, to the panel, after FormToStruct
		/// has run and before any Comm exists. Every branch opens a Comm and reads the firmware
		/// revision, closing the connection and returning if that read fails. It then runs a chain
		/// of writes in which each later write happens only when the earlier one returned true. The
		/// default branch handles voice messages.
		/// </summary>
		void ToCom()
		{
			this.Cursor = Cursors.WaitCursor;
			FormToStruct();

			Comm comunicazioni;

			switch (_pagina)
			{
				case general.LIVING_PARTIZIONI: // PARTIZIONI + AREE
				{
					// Every non-voice branch passes 0 as the fourth Comm argument; the voice
					// branch passes 1.
					comunicazioni = new Comm(_ram, _datiglob, ref _Cliente, 0, true);
					if (!comunicazioni.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente, _ram.Centrale.CodiceInstallatore, ref _myMainForm._ActiveTab)) { comunicazioni.ChiudiConnessione(); return; }
					try
					{
						// The descriptions are written only when the main data write returns true.
						// An exception restores the cursor, closes the connection, reports the
						// error and returns without reaching the common close below.
						if (comunicazioni.ScriviPartizioni(ref _ram, 65535, ref toolStripProgressBar1))
							comunicazioni.ScriviDescrizioniAree(ref _ram, 65535, ref toolStripProgressBar1);
					}
					catch (Exception ex)
					{
						this.Cursor = Cursors.Default;
						comunicazioni.ChiudiConnessione();
						MessageBox.Show(ex.Message);
						return;
					}
					break;
				}
				case general.LIVING_MODI_INSERIMENTO: // MODI
				{
					comunicazioni = new Comm(_ram, _datiglob, ref _Cliente, 0, true);
					if (!comunicazioni.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente, _ram.Centrale.CodiceInstallatore, ref _myMainForm._ActiveTab)) { comunicazioni.ChiudiConnessione(); return; }
					try
					{
						if (comunicazioni.ScriviModiInserimento(ref _ram, 65535, ref toolStripProgressBar1))
							comunicazioni.ScriviDescrizioniModins(ref _ram, 65535, ref toolStripProgressBar1);
					}
					catch (Exception ex)
					{
						this.Cursor = Cursors.Default;
						comunicazioni.ChiudiConnessione();
						MessageBox.Show(ex.Message);
						return;
					}
					break;
				}
				case general.LIVING_CODICI: // CODICI
				{
					comunicazioni = new Comm(_ram, _datiglob, ref _Cliente, 0, true);
					if (!comunicazioni.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente, _ram.Centrale.CodiceInstallatore, ref _myMainForm._ActiveTab)) { comunicazioni.ChiudiConnessione(); return; }
					try
					{
						if (comunicazioni.ScriviCodici(ref _ram, 65535, ref toolStripProgressBar1))
							comunicazioni.ScriviDescrizioniCodici(ref _ram, 65535, ref toolStripProgressBar1);
					}
					catch (Exception ex)
					{
						this.Cursor = Cursors.Default;
						comunicazioni.ChiudiConnessione();
						MessageBox.Show(ex.Message);
						return;
					}
					break;
				}
				case general.LIVING_CHIAVI: // CHIAVI
				{
					comunicazioni = new Comm(_ram, _datiglob, ref _Cliente, 0, true);
					if (!comunicazioni.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente, _ram.Centrale.CodiceInstallatore, ref _myMainForm._ActiveTab)) { comunicazioni.ChiudiConnessione(); return; }
					try
					{
						if (comunicazioni.ScriviChiavi(ref _ram, 65535, ref toolStripProgressBar1))
							comunicazioni.ScriviDescrizioniChiavi(ref _ram, 65535, ref toolStripProgressBar1);
					}
					catch (Exception ex)
					{
						this.Cursor = Cursors.Default;
						comunicazioni.ChiudiConnessione();
						MessageBox.Show(ex.Message);
						return;
					}
					break;
				}
				case general.LIVING_TIMER: // TIMER
				{
					comunicazioni = new Comm(_ram, _datiglob, ref _Cliente, 0, true);
					if (!comunicazioni.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente, _ram.Centrale.CodiceInstallatore, ref _myMainForm._ActiveTab)) { comunicazioni.ChiudiConnessione(); return; }
					try
					{
						if (comunicazioni.ScriviTimer(ref _ram, 65535, ref toolStripProgressBar1))
							comunicazioni.ScriviDescrizioniTimers(ref _ram, 65535, ref toolStripProgressBar1);
					}
					catch (Exception ex)
					{
						this.Cursor = Cursors.Default;
						comunicazioni.ChiudiConnessione();
						MessageBox.Show(ex.Message);
						return;
					}
					break;
				}
				case general.LIVING_EVENTI: // GRUPPO EVENTI
				{
					comunicazioni = new Comm(_ram, _datiglob, ref _Cliente, 0, true);
					if (!comunicazioni.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente, _ram.Centrale.CodiceInstallatore, ref _myMainForm._ActiveTab)) { comunicazioni.ChiudiConnessione(); return; }
					try
					{
						// The group number comes from _dettaglio. A value that Convert.ToInt16
						// cannot turn into a short throws inside the try and is reported like a
						// write error. This page has a single write and no descriptions step.
						comunicazioni.ScriviGruppoEventi(ref _ram, Convert.ToInt16(_dettaglio), ref toolStripProgressBar1);
					}
					catch (Exception ex)
					{
						this.Cursor = Cursors.Default;
						comunicazioni.ChiudiConnessione();
						MessageBox.Show(ex.Message);
						return;
					}
					break;
				}
				case general.LIVING_TELEFONO: // TELEFONO
				{
					comunicazioni = new Comm(_ram, _datiglob, ref _Cliente, 0, true);
					if (!comunicazioni.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente, _ram.Centrale.CodiceInstallatore, ref _myMainForm._ActiveTab)) { comunicazioni.ChiudiConnessione(); return; }
					try
					{
						// Four writes run in sequence: numbers, number descriptions, info and
						// parameters. Each runs only if the one before returned true. A false at
						// any point skips the rest but still falls through to the common reset and
						// close.
						if (comunicazioni.ScriviTelefono(ref _ram, 65535, ref toolStripProgressBar1))
						{
							if (comunicazioni.ScriviDescrizioniNumtel(ref _ram, 65535, ref toolStripProgressBar1))
							{
								if (comunicazioni.ScriviInfoTelefono(_ram))
								{
									comunicazioni.ScriviParametriTelefono(ref _ram, ref toolStripProgressBar1);
								}
							}
						}
					}
					catch (Exception ex)
					{
						this.Cursor = Cursors.Default;
						comunicazioni.ChiudiConnessione();
						MessageBox.Show(ex.Message);
						return;
					}
					break;
				}
				case general.LIVING_ZONE: // TERMINALI
				{
					comunicazioni = new Comm(_ram, _datiglob, ref _Cliente, 0, true);
					if (!comunicazioni.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente, _ram.Centrale.CodiceInstallatore, ref _myMainForm._ActiveTab)) { comunicazioni.ChiudiConnessione(); return; }
					try
					{
						// Expander configuration, wireless programming data and radio expander
						// writes follow only when the terminals were written and the firmware
						// string begins with "2.0". Each of those steps also needs the previous
						// one to return true. Firmware shorter than three characters makes
						// Substring throw, which the catch reports.
						if (comunicazioni.ScriviTerminali(ref _ram, ref toolStripProgressBar1))
						{
							// X EXPANDER !!!!!
							// configurazione
							if (_Cliente.Firmware.Substring(0, 3) == "2.0")
							{
								if (comunicazioni.ScriviConfigurazioneExpander(ref _ram, 65535, ref toolStripProgressBar1))

									if (comunicazioni.ScriviWlsPgmData(ref _ram, 65535, ref toolStripProgressBar1))
										comunicazioni.ScriviRadioExpander(ref _ram, 65535);
							}
						}
					}
					catch (Exception ex)
					{
						this.Cursor = Cursors.Default;
						comunicazioni.ChiudiConnessione();
						MessageBox.Show(ex.Message);
						return;
					}
					break;
				}
				case general.LIVING_USCITE: // MODULI RADIO
				{
					comunicazioni = new Comm(_ram, _datiglob, ref _Cliente, 0, true);
					if (!comunicazioni.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente, _ram.Centrale.CodiceInstallatore, ref _myMainForm._ActiveTab)) { comunicazioni.ChiudiConnessione(); return; }
					try
					{
						// Runs the same sequence as the terminal page.
						if (comunicazioni.ScriviTerminali(ref _ram, ref toolStripProgressBar1))
						{
							// X EXPANDER !!!!!
							// configurazione
							if (_Cliente.Firmware.Substring(0, 3) == "2.0")
							{
								if (comunicazioni.ScriviConfigurazioneExpander(ref _ram, 65535, ref toolStripProgressBar1))

									if (comunicazioni.ScriviWlsPgmData(ref _ram, 65535, ref toolStripProgressBar1))
										comunicazioni.ScriviRadioExpander(ref _ram, 65535);
							}
						}
					}
					catch (Exception ex)
					{
						this.Cursor = Cursors.Default;
						comunicazioni.ChiudiConnessione();
						MessageBox.Show(ex.Message);
						return;
					}
					break;
				}
				default: // MESSAGGI VOCALI
				{
					// fErrore is true after a successful message write; its initial value is
					// overwritten before it is ever read.
					bool fErrore = true;
					comunicazioni = new Comm(_ram, _datiglob, ref _Cliente, 1, true);
					if (!comunicazioni.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente, _ram.Centrale.CodiceInstallatore, ref _myMainForm._ActiveTab)) { comunicazioni.ChiudiConnessione(); return; }

					// Without a detected voice module, operations are set via
					// AbilitaDisabilitaOperazioni(0) and nothing is sent. The connection is
					// closed before returning.
					if (!comunicazioni.VerificaPresenzaVox()) { comunicazioni.ChiudiConnessione(); this.Cursor = Cursors.Default; AbilitaDisabilitaOperazioni(0); return; }

					toolStripProgressBar1.Visible = true;
					this.toolStripProgressBar1.Minimum = 0;
					// The maximum equals the row count, and the bar advances once per row whether
					// or not the row is selected, so it reaches the maximum after the last row.
					toolStripProgressBar1.Maximum = ultraGrid1.Rows.Count;
					toolStripProgressBar1.Value = 0;

					foreach (UltraGridRow riga in ultraGrid1.Rows)
					{
						// Cell 1 is read as a selection flag and cell 0 as a 1-based message
						// number, so message 3 is sent as index 2.
						if (Convert.ToBoolean(riga.Cells[1].Value))
						{
							fErrore = comunicazioni.ScriviMessaggi(ref _ram, ((Convert.ToInt32(riga.Cells[0].Value)) - 1), ref toolStripProgressBar1);
							// A failed write closes the connection and returns without the bus
							// reset that the normal end performs.
							if (!fErrore)
							{
								comunicazioni.ChiudiConnessione();
								this.Cursor = Cursors.Default;
								toolStripProgressBar1.Visible = false;
								return;
							}
						}
						toolStripProgressBar1.Value = toolStripProgressBar1.Value + 1;
						// DoEvents lets the form repaint the bar and handle input between
						// messages.
						Application.DoEvents();
					}
					// nascondo la barra di avanzamento
					toolStripProgressBar1.Visible = false;
					break;
				}
			}

			// Only paths that reach the end of the switch reset the bus before closing; an
			// exception returns earlier.
			if (comunicazioni != null)
			{
				// ResetBus is always called before ChiudiConnessione on this common exit.
				comunicazioni.ResetBus();
				comunicazioni.ChiudiConnessione();
			}
			this.Cursor = Cursors.Default;
		}
		#endregion

		#region // CONFIGURAZIONE HW
		/// <summary>
		/// Refreshes the three top-level tree nodes through myComm: node 0 for tastiere, node 1 for
		/// proxi and node 2 for expanders. Each node is emptied before its read, so a failed read
		/// leaves that node empty. After a successful read, a child is added for each set bit in
		/// the matching _ram.DevPresenti mask. The three reads run in order and none depends on
		/// another's result.
		/// </summary>
		void LeggiConfigurazioneHW(Comm myComm)
		{
			// svuoto il nodo delle tastiere
			_tree.Nodes[0].Nodes.Clear();

			// Tastiere is tested as a 16-bit mask, one bit per keypad index.
			if (myComm.LeggiTastiereConfigurate(ref _ram, ref toolStripProgressBar1))
			{
				// invalido l'albero
				_tree.Nodes[0].Nodes.Clear();

				// aggiungo le tastiere configurate
				for (byte tst = 0; tst < general.MAX_NUM_TASTIERE ; tst++)
				{
					// Child keys are _chiavi[14], a '$' and the index, so keypad 3 gets the key
					// _chiavi[14] + "$3"; the node text comes from the matching description.
					if (myLib.general.IsBitSet16(_ram.DevPresenti.Tastiere, tst))
						_tree.Nodes[0].Nodes.Add(_chiavi[14] + '$' + tst.ToString(), _ram.Descrizioni.tastiere[tst].descrizione);
				}
			}

			// svuoto il nodo dei proxi
			_tree.Nodes[1].Nodes.Clear();

			if (myComm.LeggiProxiConfigurati(ref _ram, ref toolStripProgressBar1))
			{
				// inbvalido l'albero
				_tree.Nodes[1].Nodes.Clear();

				// aggiungo i proxi configurati
				for (byte prx = 0; prx < general.MAX_NUM_PROXI ; prx++)
				{
					// Proxi use a 64-bit mask and the key prefix _chiavi[15].
					if (myLib.general.IsBitSet64(_ram.DevPresenti.Proxi, prx))
						_tree.Nodes[1].Nodes.Add(_chiavi[15] + '$' + prx.ToString(), _ram.Descrizioni.proxi[prx].descrizione);
				}
			}

			// svuoto il nodo degli espansori
			_tree.Nodes[2].Nodes.Clear();

			// The expander read takes no progress bar; its mask is tested as 64-bit and its keys
			// use the prefix _chiavi[16].
			if (myComm.LeggiExpanderConfigurati(ref _ram))
			{
				// invalido l'albero
				_tree.Nodes[2].Nodes.Clear();

				// aggiungo gli expander configurati
				for (byte expn = 0; expn < general.MAX_NUM_EXPANDER; expn++)
				{
					if (myLib.general.IsBitSet64(_ram.DevPresenti.Expander, expn))
						_tree.Nodes[2].Nodes.Add(_chiavi[16] + '$' + expn.ToString(), _ram.Descrizioni.expander[expn].descrizione);
				}
			}
		}
		#endregion

	}
}
