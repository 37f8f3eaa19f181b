/*
 * Shows the event settings of the zones selected by a detail code as an editable, grouped grid.
 * CreaRiepilogoEventi first adds the columns to ultraDataSource1. It then adds one row per zone,
 * decoding flag bits and codes from the matching _ram.eventi entry, and finally lays out the
 * ultraGrid1 band: column groups with localized headers, checkbox and dropdown styles, widths, and
 * visibility by client model. The remaining methods build Infragistics ValueLists of localized
 * strings that act as dropdown choices, each mapping a stored number to its display text. The
 * methods share the form's fields _ram, _datiglob and _Cliente. The layout steps look up band
 * columns by key, so they must run after the data-source columns and the "RIGHE" band key exist.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using System.Data.SqlClient;



using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Infragistics.Win.UltraWinDataSource;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;



namespace Centrale2
{
	/// <summary>
	/// Summary description for riepilogo_generico.
	/// </summary>
	public partial class riepilogo_generico : System.Windows.Forms.Form
	{
		//----------------------------------------------------------
		//---									------
		//---		EVENTI				------
		//---									------
		//----------------------------------------------------------
			
		
		
		#region Eventi

		#region CreaRiepilogoEventi & CreaRiepilogoCambioOra & CreaRiepilogoLastCodaTelefonica
        private void CreaRiepilogoEventi(int dettaglio)
        {
            // When dettaglio is 65535 the method does nothing at all, so the grid keeps whatever
            // it showed before.
            if (dettaglio != 65535)
            {

                // Old rows are removed before the new ones are added. Naming the band "RIGHE"
                // makes the later Bands["RIGHE"] lookups resolve to this band.
                this.ultraDataSource1.Rows.Clear();
                this.ultraDataSource1.Band.Key = "RIGHE";
                //Aggiunta colonne
                UltraDataColumn COL_Evento_Desc = this.ultraDataSource1.Band.Columns.Add("_DESCRIZIONE");
                // The description column is the row label and cannot be edited; every other column
                // stays editable.
                COL_Evento_Desc.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
                // Rows.Add below fills columns by position, so the order of these Add calls must
                // match the order of values passed there. These five columns take bits 0 to 4 of
                // numtelOn_classCode.
                UltraDataColumn COL_1_1_NTEL_ON = this.ultraDataSource1.Band.Columns.Add("_NTELON_1");
                UltraDataColumn COL_1_2_NTEL_ON = this.ultraDataSource1.Band.Columns.Add("_NTELON_2");
                UltraDataColumn COL_1_3_NTEL_ON = this.ultraDataSource1.Band.Columns.Add("_NTELON_3");
                UltraDataColumn COL_1_4_NTEL_ON = this.ultraDataSource1.Band.Columns.Add("_NTELON_4");
                UltraDataColumn COL_1_5_NTEL_ON = this.ultraDataSource1.Band.Columns.Add("_NTELON_5");

                // These five columns take bits 0 to 4 of numtelOff_loggable. The same word also
                // carries the option flags read further down.
                UltraDataColumn COL_2_1_NTEL_OFF = this.ultraDataSource1.Band.Columns.Add("_NTELOFF_1");
                UltraDataColumn COL_2_2_NTEL_OFF = this.ultraDataSource1.Band.Columns.Add("_NTELOFF_2");
                UltraDataColumn COL_2_3_NTEL_OFF = this.ultraDataSource1.Band.Columns.Add("_NTELOFF_3");
                UltraDataColumn COL_2_4_NTEL_OFF = this.ultraDataSource1.Band.Columns.Add("_NTELOFF_4");
                UltraDataColumn COL_2_5_NTEL_OFF = this.ultraDataSource1.Band.Columns.Add("_NTELOFF_5");

                // The on and off output columns hold each raw output value after it passes through
                // VerificaUscita. The grid shows them as dropdowns backed by GetUscite.
                UltraDataColumn COL_4_Evento_USC_Res_ON = this.ultraDataSource1.Band.Columns.Add("_USCITA_ON");
                UltraDataColumn COL_5_Evento_USC_Res_OFF = this.ultraDataSource1.Band.Columns.Add("_USCITA_OFF");

                // _MESSAGGIO holds the raw messaggio_tipo number. Its dropdown list turns that
                // number into a message description for display.
                UltraDataColumn COL_Evento_MSG = this.ultraDataSource1.Band.Columns.Add("_MESSAGGIO");
                UltraDataColumn COL_Evento_Indirizzo = this.ultraDataSource1.Band.Columns.Add("_MESSAGGI_INDIRIZZO");
                UltraDataColumn COL_Evento_Indirizzo_Auto = this.ultraDataSource1.Band.Columns.Add("_COMBIN_AUTO");

                // _CODICE_CLASSE is the top four bits of numtelOn_classCode, written with three
                // digits. For example, 0x3005 >> 12 = 3 gives "003", while the low bits of the
                // same word feed the _NTELON columns.
                UltraDataColumn COL_Evento_Combin_Code = this.ultraDataSource1.Band.Columns.Add("_CODICE_CLASSE");
                // Both event codes are turned from their decimal text into base 16 by
                // ConvertAny2Any with bases 10 and 16. The two-character MaxLength set later
                // applies to this text.
                UltraDataColumn COL_Evento_Affermativo = this.ultraDataSource1.Band.Columns.Add("_COD_EV_ON");
                UltraDataColumn COL_Evento_Ripristino = this.ultraDataSource1.Band.Columns.Add("_COD_EV_OFF");

                // These five option checkboxes are single bits of numtelOff_loggable, at the
                // positions named by the general.EVENTO_OPT_* constants.
                UltraDataColumn COL_Evento_LOG_ON = this.ultraDataSource1.Band.Columns.Add("_LOG_ON");
                UltraDataColumn COL_Evento_LOG_OFF = this.ultraDataSource1.Band.Columns.Add("_LOG_OFF");
                UltraDataColumn COL_Evento_Periodico = this.ultraDataSource1.Band.Columns.Add("_EVE_PERIODICO");
                UltraDataColumn COL_Evento_Silenzioso = this.ultraDataSource1.Band.Columns.Add("_SILENZIOSO");
                UltraDataColumn COL_Evento_RST_Coda = this.ultraDataSource1.Band.Columns.Add("_RESET_CODA_TEL");

                // _Progressivo stores the zone index of the row, not the eventi index. It is
                // hidden later.
                UltraDataColumn COL_Evento_Key = this.ultraDataSource1.Band.Columns.Add("_Progressivo");

                //Aggiunta delle righe
                short z_da = 0, z_a = 0;
                // z_da and z_a bound the zone loop. z_da_evento gives the offset into _ram.eventi.
                short z_da_evento = 0, z_a_evento = 0;

                short ii; short cont_zone_evento;

                // The zone range comes from the dettaglio parameter, while the event range comes
                // from the _dettaglio field.
                DeterminaLUBound(dettaglio, ref z_da, ref z_a);
                DeterminaLUBound1(_dettaglio, ref z_da_evento, ref z_a_evento);
                // Only the lower event bound is used afterwards, as the offset added to each zone
                // index. For example, z_da_evento = 40 with ii = 3 reads _ram.eventi[43].
                cont_zone_evento = z_da_evento;



                // The range is half-open, from z_da up to but not including z_a. Zones for which
                // isZona returns false get no row.
                for (ii = z_da; ii < z_a; ii++)
                {
                    if (isZona(dettaglio, ii))
                    {

                        // The row takes 25 values in column order. The description comes from
                        // CodificaDescrizioneEventi, the flags from IsBitSet16 on the entry at ii
                        // + cont_zone_evento, and the last value is ii as text.
                        this.ultraDataSource1.Rows.Add(CodificaDescrizioneEventi(dettaglio,
                            ii), myLib.general.IsBitSet16(_ram.eventi[ii + cont_zone_evento].numtelOn_classCode, 0),
                            myLib.general.IsBitSet16(_ram.eventi[ii + cont_zone_evento].numtelOn_classCode, 1),
                            myLib.general.IsBitSet16(_ram.eventi[ii + cont_zone_evento].numtelOn_classCode, 2),
                            myLib.general.IsBitSet16(_ram.eventi[ii + cont_zone_evento].numtelOn_classCode, 3),
                            myLib.general.IsBitSet16(_ram.eventi[ii + cont_zone_evento].numtelOn_classCode, 4),

                            myLib.general.IsBitSet16(_ram.eventi[ii + cont_zone_evento].numtelOff_loggable, 0),
                            myLib.general.IsBitSet16(_ram.eventi[ii + cont_zone_evento].numtelOff_loggable, 1),
                            myLib.general.IsBitSet16(_ram.eventi[ii + cont_zone_evento].numtelOff_loggable, 2),
                            myLib.general.IsBitSet16(_ram.eventi[ii + cont_zone_evento].numtelOff_loggable, 3),
                            myLib.general.IsBitSet16(_ram.eventi[ii + cont_zone_evento].numtelOff_loggable, 4),

                            VerificaUscita(_ram.eventi[ii + cont_zone_evento].uscita_on),
                            VerificaUscita(_ram.eventi[ii + cont_zone_evento].uscita_off),

                            _ram.eventi[ii + cont_zone_evento].messaggio_tipo,
                            myLib.general.IsBitSet16(_ram.eventi[ii + cont_zone_evento].numtelOff_loggable, general.EVENTO_COMBINATORE_MESSAGGIO_DI_INDIRIZZO),
                            myLib.general.IsBitSet16(_ram.eventi[ii + cont_zone_evento].mess_att_rip_auto, general.EVENTO_COMBINATORE_AUTOMATICO),

                            ((_ram.eventi[ii + cont_zone_evento].numtelOn_classCode >> 12)).ToString("000"),
                            myLib.general.ConvertAny2Any(_ram.eventi[ii + cont_zone_evento].event_code_att.ToString(), 10, 16),
                            myLib.general.ConvertAny2Any(_ram.eventi[ii + cont_zone_evento].event_code_rip.ToString(), 10, 16),

                            myLib.general.IsBitSet16(_ram.eventi[ii + cont_zone_evento].numtelOff_loggable, general.EVENTO_OPT_LOGGABLE_ON),
                            myLib.general.IsBitSet16(_ram.eventi[ii + cont_zone_evento].numtelOff_loggable, general.EVENTO_OPT_LOGGABLE_OFF),
                            myLib.general.IsBitSet16(_ram.eventi[ii + cont_zone_evento].numtelOff_loggable, general.EVENTO_OPT_EVENTO_PERIODICO),
                            myLib.general.IsBitSet16(_ram.eventi[ii + cont_zone_evento].numtelOff_loggable, general.EVENTO_OPT_SILENZIOSO),
                            myLib.general.IsBitSet16(_ram.eventi[ii + cont_zone_evento].numtelOff_loggable, general.EVENTO_OPT_RESET_CODA_TELEFONICA),
                            ii.ToString()
                        );

                        // For the zone-alarm and zone-exclusion detail codes, a zone for which
                        // isDouble is true also gets a second row right after its first.
                        if (_dettaglio == general.IDX_ALLARME_ZONA | _dettaglio == general.IDX_ESCLUSIONE_ZONA)
                        {
                            if (isDouble(ii))
                            {

                                // The second row reads the eventi entry exactly MAX_NUM_ZONE past
                                // the first one, and is described and numbered as zone ii +
                                // MAX_NUM_ZONE. Otherwise it decodes the same fields in the same
                                // order as the first row.
                                this.ultraDataSource1.Rows.Add(CodificaDescrizioneEventi(dettaglio,
                                    ii + general.MAX_NUM_ZONE), myLib.general.IsBitSet16(_ram.eventi[ii + cont_zone_evento + general.MAX_NUM_ZONE].numtelOn_classCode, 0),
                                    myLib.general.IsBitSet16(_ram.eventi[ii + cont_zone_evento + general.MAX_NUM_ZONE].numtelOn_classCode, 1),
                                    myLib.general.IsBitSet16(_ram.eventi[ii + cont_zone_evento + general.MAX_NUM_ZONE].numtelOn_classCode, 2),
                                    myLib.general.IsBitSet16(_ram.eventi[ii + cont_zone_evento + general.MAX_NUM_ZONE].numtelOn_classCode, 3),
                                    myLib.general.IsBitSet16(_ram.eventi[ii + cont_zone_evento + general.MAX_NUM_ZONE].numtelOn_classCode, 4),

                                    myLib.general.IsBitSet16(_ram.eventi[ii + cont_zone_evento + general.MAX_NUM_ZONE].numtelOff_loggable, 0),
                                    myLib.general.IsBitSet16(_ram.eventi[ii + cont_zone_evento + general.MAX_NUM_ZONE].numtelOff_loggable, 1),
                                    myLib.general.IsBitSet16(_ram.eventi[ii + cont_zone_evento + general.MAX_NUM_ZONE].numtelOff_loggable, 2),
                                    myLib.general.IsBitSet16(_ram.eventi[ii + cont_zone_evento + general.MAX_NUM_ZONE].numtelOff_loggable, 3),
                                    myLib.general.IsBitSet16(_ram.eventi[ii + cont_zone_evento + general.MAX_NUM_ZONE].numtelOff_loggable, 4),

                                    VerificaUscita(_ram.eventi[ii + cont_zone_evento + general.MAX_NUM_ZONE].uscita_on),
                                    VerificaUscita(_ram.eventi[ii + cont_zone_evento + general.MAX_NUM_ZONE].uscita_off),

                                    _ram.eventi[ii + cont_zone_evento + general.MAX_NUM_ZONE].messaggio_tipo,
                                    myLib.general.IsBitSet16(_ram.eventi[ii + cont_zone_evento + general.MAX_NUM_ZONE].numtelOff_loggable, general.EVENTO_COMBINATORE_MESSAGGIO_DI_INDIRIZZO),
                                    myLib.general.IsBitSet16(_ram.eventi[ii + cont_zone_evento + general.MAX_NUM_ZONE].mess_att_rip_auto, general.EVENTO_COMBINATORE_AUTOMATICO),

                                    ((_ram.eventi[ii + cont_zone_evento + general.MAX_NUM_ZONE].numtelOn_classCode >> 12)).ToString("000"),
                                    myLib.general.ConvertAny2Any(_ram.eventi[ii + cont_zone_evento + general.MAX_NUM_ZONE].event_code_att.ToString(), 10, 16),
                                    myLib.general.ConvertAny2Any(_ram.eventi[ii + cont_zone_evento + general.MAX_NUM_ZONE].event_code_rip.ToString(), 10, 16),

                                    myLib.general.IsBitSet16(_ram.eventi[ii + cont_zone_evento + general.MAX_NUM_ZONE].numtelOff_loggable, general.EVENTO_OPT_LOGGABLE_ON),
                                    myLib.general.IsBitSet16(_ram.eventi[ii + cont_zone_evento + general.MAX_NUM_ZONE].numtelOff_loggable, general.EVENTO_OPT_LOGGABLE_OFF),
                                    myLib.general.IsBitSet16(_ram.eventi[ii + cont_zone_evento + general.MAX_NUM_ZONE].numtelOff_loggable, general.EVENTO_OPT_EVENTO_PERIODICO),
                                    myLib.general.IsBitSet16(_ram.eventi[ii + cont_zone_evento + general.MAX_NUM_ZONE].numtelOff_loggable, general.EVENTO_OPT_SILENZIOSO),
                                    myLib.general.IsBitSet16(_ram.eventi[ii + cont_zone_evento + general.MAX_NUM_ZONE].numtelOff_loggable, general.EVENTO_OPT_RESET_CODA_TELEFONICA),
                                    (ii + general.MAX_NUM_ZONE).ToString()
                                );
                            }
                        }
                    }
                }



                //Ridimensiona le colonne
                this.ultraGrid1.DisplayLayout.Bands[0].ColHeaderLines = 10;
                // From here on the code shapes the grid band bound to the data source.
                UltraGridBand band;
                band = this.ultraGrid1.DisplayLayout.Bands[0];

                // The seven groups become header blocks above the columns. Groups 5 and 6 are kept
                // in locals so they can be hidden by model at the end.
                UltraGridGroup group1, group2, group3, group4, group5, group6, group7;
                group1 = null; group2 = null; group3 = null; group4 = null;
                group5 = null; group6 = null; group7 = null;

                // The first group, holding the description column, has an empty header.
                group1 = band.Groups.Add("ini", "");
                //BANDA 1
                group1.Columns.Add(this.ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"]);

                //BANDA 2
                group2 = band.Groups.Add("ntelon", myLib.StringheFunct.CercaStringa(9151, _datiglob.StringheGlobali, 0));
                // Group headers are localized text looked up by number in
                // _datiglob.StringheGlobali through CercaStringa.
                group2.Columns.Add(this.ultraGrid1.DisplayLayout.Bands[0].Columns["_NTELON_1"]);
                group2.Columns.Add(this.ultraGrid1.DisplayLayout.Bands[0].Columns["_NTELON_2"]);
                group2.Columns.Add(this.ultraGrid1.DisplayLayout.Bands[0].Columns["_NTELON_3"]);
                group2.Columns.Add(this.ultraGrid1.DisplayLayout.Bands[0].Columns["_NTELON_4"]);
                group2.Columns.Add(this.ultraGrid1.DisplayLayout.Bands[0].Columns["_NTELON_5"]);

                group3 = band.Groups.Add("nteloff", myLib.StringheFunct.CercaStringa(9152, _datiglob.StringheGlobali, 0));
                //BANDA 3
                group3.Columns.Add(this.ultraGrid1.DisplayLayout.Bands[0].Columns["_NTELOFF_1"]);
                // The off-number columns get their own group, parallel to the on-number group.
                group3.Columns.Add(this.ultraGrid1.DisplayLayout.Bands[0].Columns["_NTELOFF_2"]);
                group3.Columns.Add(this.ultraGrid1.DisplayLayout.Bands[0].Columns["_NTELOFF_3"]);
                group3.Columns.Add(this.ultraGrid1.DisplayLayout.Bands[0].Columns["_NTELOFF_4"]);
                group3.Columns.Add(this.ultraGrid1.DisplayLayout.Bands[0].Columns["_NTELOFF_5"]);



                // Both output columns share one group.
                group4 = band.Groups.Add("uscite", myLib.StringheFunct.CercaStringa(9001, _datiglob.StringheGlobali, 112));
                //BANDA 4
                group4.Columns.Add(this.ultraGrid1.DisplayLayout.Bands[0].Columns["_USCITA_ON"]);
                group4.Columns.Add(this.ultraGrid1.DisplayLayout.Bands[0].Columns["_USCITA_OFF"]);

                // The message column sits alone in its group. This group is hidden for models 4
                // and 5.
                group5 = band.Groups.Add("messaggi", myLib.StringheFunct.CercaStringa(9159, _datiglob.StringheGlobali, 0));
                //BANDA 5
                group5.Columns.Add(this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MESSAGGIO"]);

                // The two combiner flags share a group. This group is also hidden for models 4 and
                // 5.
                group6 = band.Groups.Add("combinatore", myLib.StringheFunct.CercaStringa(9160, _datiglob.StringheGlobali, 0));
                //BANDA 6
                group6.Columns.Add(this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MESSAGGI_INDIRIZZO"]);
                group6.Columns.Add(this.ultraGrid1.DisplayLayout.Bands[0].Columns["_COMBIN_AUTO"]);

                // The class code, both event codes and the five option flags are gathered in the
                // last group.
                group7 = band.Groups.Add("codici", myLib.StringheFunct.CercaStringa(9164, _datiglob.StringheGlobali, 0));
                //BANDA 7
                group7.Columns.Add(this.ultraGrid1.DisplayLayout.Bands[0].Columns["_CODICE_CLASSE"]);
                group7.Columns.Add(this.ultraGrid1.DisplayLayout.Bands[0].Columns["_COD_EV_ON"]);
                group7.Columns.Add(this.ultraGrid1.DisplayLayout.Bands[0].Columns["_COD_EV_OFF"]);
                group7.Columns.Add(this.ultraGrid1.DisplayLayout.Bands[0].Columns["_LOG_ON"]);
                group7.Columns.Add(this.ultraGrid1.DisplayLayout.Bands[0].Columns["_LOG_OFF"]);
                group7.Columns.Add(this.ultraGrid1.DisplayLayout.Bands[0].Columns["_EVE_PERIODICO"]);
                group7.Columns.Add(this.ultraGrid1.DisplayLayout.Bands[0].Columns["_SILENZIOSO"]);
                group7.Columns.Add(this.ultraGrid1.DisplayLayout.Bands[0].Columns["_RESET_CODA_TEL"]);


                // Only these two captions survive: RidimensionaColonneEventi blanks every caption
                // except those at indices 0 and 13. In the order the columns were added, index 0
                // is _DESCRIZIONE and index 13 is _MESSAGGIO (desc 0, on 1-5, off 6-10, outputs
                // 11-12).
                this.ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_DESCRIZIONE"].Header.Caption = myLib.StringheFunct.CercaStringa(9005, _datiglob.StringheGlobali, 0);
                this.ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_MESSAGGIO"].Header.Caption = myLib.StringheFunct.CercaStringa(9156, _datiglob.StringheGlobali, 0);


                // Every bit-derived column is shown as a checkbox, so each cell displays its flag
                // value directly.
                this.ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_NTELON_1"].Style = ColumnStyle.CheckBox;
                this.ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_NTELON_2"].Style = ColumnStyle.CheckBox;
                this.ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_NTELON_3"].Style = ColumnStyle.CheckBox;
                this.ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_NTELON_4"].Style = ColumnStyle.CheckBox;
                this.ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_NTELON_5"].Style = ColumnStyle.CheckBox;

                this.ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_NTELOFF_1"].Style = ColumnStyle.CheckBox;
                this.ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_NTELOFF_2"].Style = ColumnStyle.CheckBox;
                this.ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_NTELOFF_3"].Style = ColumnStyle.CheckBox;
                this.ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_NTELOFF_4"].Style = ColumnStyle.CheckBox;
                this.ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_NTELOFF_5"].Style = ColumnStyle.CheckBox;
                this.ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_MESSAGGI_INDIRIZZO"].Style = ColumnStyle.CheckBox;

                this.ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_COMBIN_AUTO"].Style = ColumnStyle.CheckBox;

                this.ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_LOG_ON"].Style = ColumnStyle.CheckBox;
                this.ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_LOG_OFF"].Style = ColumnStyle.CheckBox;
                this.ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_EVE_PERIODICO"].Style = ColumnStyle.CheckBox;
                this.ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_SILENZIOSO"].Style = ColumnStyle.CheckBox;
                this.ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_RESET_CODA_TEL"].Style = ColumnStyle.CheckBox;

                // The output cells are dropdown lists whose choices come from GetUscite, so a raw
                // output value is shown through its list entry.
                this.ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_USCITA_ON"].Style = ColumnStyle.DropDownList;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_USCITA_ON"].ValueList = this.GetUscite();

                this.ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_USCITA_OFF"].Style = ColumnStyle.DropDownList;
                this.ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_USCITA_ON"].Width = 50;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_USCITA_OFF"].ValueList = this.GetUscite();

                // The message column becomes a dropdown here; its list is attached after the draw
                // filter is installed.
                this.ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_MESSAGGIO"].Style = ColumnStyle.DropDownList;

                // The zone index stays in each row but is not shown.
                this.ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_Progressivo"].Hidden = true;






                // These limits bound what a user can type: 16 characters for the description and
                // two for each event code.
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].MaxLength = 16;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_COD_EV_ON"].MaxLength = 2;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_COD_EV_OFF"].MaxLength = 2;

                // This must follow the caption assignments above, because it clears captions and
                // overwrites widths set earlier.
                RidimensionaColonneEventi();

                // A HeaderDrawEventi instance built from the same strings and RAM data becomes the
                // grid's draw filter, after the captions have been blanked.
                this.ultraGrid1.DrawFilter = new HeaderDrawEventi(this._datiglob, this._ram);

                // The message list maps each stored messaggio_tipo number to a description. The
                // number 0 maps to a fixed localized entry.
                this.ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_MESSAGGIO"].ValueList = GetMessaggi();

                this.ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_DESCRIZIONE"].CellAppearance.BackColor = System.Drawing.Color.LightSteelBlue;
                // Both log columns are hidden whenever general.ISVALROTRASOFTWARE is true.
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_LOG_ON"].Hidden = general.ISVALROTRASOFTWARE;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["_LOG_OFF"].Hidden = general.ISVALROTRASOFTWARE;

                // For client models 4 and 5, the message and combiner groups, with their columns,
                // are hidden.
                if((_Cliente.Modello == 4 || _Cliente.Modello == 5)){
                    group5.Hidden = true;
                    group6.Hidden = true;
                }

            }

        }
		/// <summary>
		/// The list value for message slot i is i + 1, with value 0 kept for a single localized
		/// entry. The byte cast plus 1 yields an int, so values are ints.
		/// </summary>
		private Infragistics.Win.ValueList GetMessaggi(int index)
		{
			Infragistics.Win.ValueList messaggi = new Infragistics.Win.ValueList();
            messaggi.ValueListItems.Add(0, myLib.StringheFunct.CercaStringa(9038, _datiglob.StringheGlobali, 0));
            // Models 0 and 2 list only the slots from index 12 up. For example, i = 12 gives value
            // 13, labelled with messaggi[12].Descrizione. Other models list every slot from value
            // 1 up to MAX_NUM_MESSAGGI.
            if (_Cliente.Modello == 0 || _Cliente.Modello == 2)
            {
                for (int i = 12; i < general.MAX_NUM_MESSAGGI; i++)
                {
                    messaggi.ValueListItems.Add((Byte)i + 1, _ram.MessaggiVocali.messaggi[i].Descrizione);
                }
            }
            else
            {
                for (int i = 0; i < general.MAX_NUM_MESSAGGI; i++)
                {
                    messaggi.ValueListItems.Add((Byte)i + 1, _ram.MessaggiVocali.messaggi[i].Descrizione);
                }
            }
			return messaggi;
		}

		/// <summary>
		/// Clears header captions and sets fixed pixel widths for every event column by key, so it
		/// only works after CreaRiepilogoEventi has created those columns.
		/// </summary>
		private void RidimensionaColonneEventi()
		{

			// The loop starts at index 1, so column 0 (_DESCRIZIONE) keeps its caption. Index 13
			// (_MESSAGGIO) is skipped as well, and every other caption becomes empty.
			for(int i=1;i<this.ultraGrid1.DisplayLayout.Bands[0].Columns.Count;i++)
			{
                if (i != 13)
                {
                    this.ultraGrid1.DisplayLayout.Bands[0].Columns[i].Header.Caption = "";
                }
			}
			// The description is the widest label column, at 80. The single-bit checkbox columns
			// get 20 each.
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Width = 80;
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["_NTELON_1"].Width = 20;
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["_NTELON_2"].Width = 20;
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["_NTELON_3"].Width = 20;
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["_NTELON_4"].Width = 20;
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["_NTELON_5"].Width = 20;

			this.ultraGrid1.DisplayLayout.Bands[0].Columns["_NTELOFF_1"].Width = 20;
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["_NTELOFF_2"].Width = 20;
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["_NTELOFF_3"].Width = 20;
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["_NTELOFF_4"].Width = 20;
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["_NTELOFF_5"].Width = 20;

            // The output dropdowns get 70 each, overriding the 50 set on _USCITA_ON in
            // CreaRiepilogoEventi.
            this.ultraGrid1.DisplayLayout.Bands[0].Columns["_USCITA_ON"].Width = 70;
            this.ultraGrid1.DisplayLayout.Bands[0].Columns["_USCITA_OFF"].Width = 70;
		
			// The message dropdown is the widest column, at 150, so message descriptions stay
			// readable.
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MESSAGGIO"].Width = 150;

			this.ultraGrid1.DisplayLayout.Bands[0].Columns["_MESSAGGI_INDIRIZZO"].Width = 20;
		
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["_COMBIN_AUTO"].Width = 20;
		
			// The class-code column is 30 wide, enough for its three digits. The two-character
			// event codes get 20.
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["_CODICE_CLASSE"].Width = 30; 
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["_COD_EV_ON"].Width = 20;
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["_COD_EV_OFF"].Width = 20; 
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["_LOG_ON"].Width = 20; 
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["_LOG_OFF"].Width = 20; 
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["_EVE_PERIODICO"].Width = 20; 
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["_SILENZIOSO"].Width = 20; 
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["_RESET_CODA_TEL"].Width = 20; 

		}

		/// <summary>
		/// Builds a list with values 0 to 6. Value i is labelled by entry 9073 at sub-index 100 +
		/// i, so value 0 uses 100 and value 6 uses 106.
		/// </summary>
		private Infragistics.Win.ValueList GetBilanciamento()
		{
			Infragistics.Win.ValueList lista = new Infragistics.Win.ValueList();

			for(byte i=0;i<7;i++)
			{
				lista.ValueListItems.Add(i,myLib.StringheFunct.CercaStringa(9073, _datiglob.StringheGlobali, (UInt16)(100+i)));
			}
			return lista;

		}

		/// <summary>
		/// Builds a list with values 0 to 10. Value 2 takes its text from a separate string number,
		/// 9488.
		/// </summary>
		private Infragistics.Win.ValueList GetTipoZona()
		{
			Infragistics.Win.ValueList lista = new Infragistics.Win.ValueList();
			for(byte i=0;i<11;i++)
			{
				if(i==2)
					lista.ValueListItems.Add(i,myLib.StringheFunct.CercaStringa(9488, _datiglob.StringheGlobali, 0));
				else
				{
					// Above 2 the sub-index shifts back by one so that none is skipped: i = 3 uses
					// 102 and i = 10 uses 109. Values 0 and 1 use 100 and 101, so sub-indices 100
					// to 109 are each used exactly once.
					if(i>2)
						lista.ValueListItems.Add(i,myLib.StringheFunct.CercaStringa(9064, _datiglob.StringheGlobali, (UInt16)(100+i-1)));
					else
						lista.ValueListItems.Add(i,myLib.StringheFunct.CercaStringa(9064, _datiglob.StringheGlobali, (UInt16)(100+i)));
				}
			}
			return lista;
		}

		/// <summary>
		/// Builds a list with values 0 to 2, labelled by entry 9306 at sub-indices 100 to 102.
		/// </summary>
		private Infragistics.Win.ValueList GetTappIn()
		{
			Infragistics.Win.ValueList lista = new Infragistics.Win.ValueList();
			for(byte i=0;i<3;i++)
			{
				lista.ValueListItems.Add(i,myLib.StringheFunct.CercaStringa(9306, _datiglob.StringheGlobali, (UInt16)(100+i)));
			}
			return lista;
		}

		#endregion

		#endregion		
	}
}
