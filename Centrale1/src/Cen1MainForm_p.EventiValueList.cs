/*
 * Loads the main form's Infragistics grids and data sources from the in-memory device image
 * (_RamGlobale) or from a DataSet, and builds the drop-down value lists, dock tabs and grid
 * colours they use. Event settings are stored as bitmasks; StructToEventi and
 * CaricaEventiProgrammati unpack them into checkbox cells and child rows, one bit per message,
 * phone number or output. All visible text comes from CercaStringa, called with a string id and an
 * index into _DatiGlobali.StringheGlobali. When the firmware string starts with "2.0", event 36
 * gets its own label (string 3204) instead of the generic 1000/100+n text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinDataSource;
using System.Data;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace Centrale1
{
	public partial class Cen1MainForm_p : System.Windows.Forms.Form
	{
        /// <summary>
        /// Rebuilds udLogger from scratch, numbering rows from 1. With a null ds it reads
        /// _RamGlobale.Logger.Log and stops at the first entry whose numevento is -1, or after
        /// MAX_NUM_EVENTI_LOGGER entries. Otherwise it reads every row of the DataSet table
        /// "LOGGER", using the columns NUMEVENTO and DATAORA. Each row holds number, short date,
        /// short time and event text.
        /// </summary>
        private void LoggerToForm(DataSet ds)
        {
            int conta, i;
            int numevento;
           
            // Firmware must have at least three characters, or Substring throws. This check only
            // decides whether event 36 gets the special label. Both branches otherwise build the
            // same rows.
            if(_Cliente.Firmware.Substring(0,3) == "2.0")
            {
                // Clearing first means that calling this again replaces the list rather than
                // appending to it.
                udLogger.Rows.Clear();
                conta = 0;
                if (ds == null)
                {
                    for (i = 0; i < general.MAX_NUM_EVENTI_LOGGER; i++)
                    {
                        // A numevento of -1 marks the end of the valid entries in the fixed-size
                        // log array.
                        if (_RamGlobale.Logger.Log[i].numevento == -1) break;
                        if (_RamGlobale.Logger.Log[i].numevento == 36)
                        {
                            // ++conta is a pre-increment, so the first row gets number 1, not 0.
                            udLogger.Rows.Add(new Object[] { ++conta, _RamGlobale.Logger.Log[i].DataOra.ToShortDateString(), _RamGlobale.Logger.Log[i].DataOra.ToShortTimeString(), myLib.StringheFunct.CercaStringa(3204, _DatiGlobali.StringheGlobali, 0, false) });
                        }
                        else
                        {
                            // Event text is string 1000 at index 100 + event number. For example,
                            // numevento 5 reads index 105.
                            udLogger.Rows.Add(new Object[] { ++conta, _RamGlobale.Logger.Log[i].DataOra.ToShortDateString(), _RamGlobale.Logger.Log[i].DataOra.ToShortTimeString(), myLib.StringheFunct.CercaStringa(1000, _DatiGlobali.StringheGlobali, 100 + _RamGlobale.Logger.Log[i].numevento, false) });
                        }
                    }
                }
                else
                {
                    for(i=0;i<ds.Tables["LOGGER"].Rows.Count;i++)
                    {
                        // NUMEVENTO is converted to Int16 before it is compared with 36 and added
                        // to the 100 offset.
                        numevento = myLib.general.ConvertiToInt16(ds.Tables["LOGGER"].Rows[i]["NUMEVENTO"]);
                        if (numevento == 36)
                        {
                            // DATAORA is converted separately for the date column and for the time
                            // column. It must be convertible to DateTime, or Convert throws.
                            udLogger.Rows.Add(new Object[] { ++conta, Convert.ToDateTime(ds.Tables["LOGGER"].Rows[i]["DATAORA"]).ToShortDateString(), Convert.ToDateTime(ds.Tables["LOGGER"].Rows[i]["DATAORA"]).ToShortTimeString(), myLib.StringheFunct.CercaStringa(3204, _DatiGlobali.StringheGlobali, 0, false) });
                        }
                        else
                        {
                            udLogger.Rows.Add(new Object[] { ++conta, Convert.ToDateTime(ds.Tables["LOGGER"].Rows[i]["DATAORA"]).ToShortDateString(), Convert.ToDateTime(ds.Tables["LOGGER"].Rows[i]["DATAORA"]).ToShortTimeString(), myLib.StringheFunct.CercaStringa(1000, _DatiGlobali.StringheGlobali, 100 + numevento, false) });
                        }
                    }
                }
               // Column widths are recomputed only after all rows are added, so they fit the final
               // content.
               PerformResizeColonne(ugLogger);

            }
            else
            {
                // Older firmware: every event, including 36, uses the generic 1000/100+n label.
                udLogger.Rows.Clear();
                conta = 0;
                if (ds == null)
                {
                    for (i = 0; i < general.MAX_NUM_EVENTI_LOGGER; i++)
                    {
                        if (_RamGlobale.Logger.Log[i].numevento == -1) break;
                        udLogger.Rows.Add(new Object[] { ++conta, _RamGlobale.Logger.Log[i].DataOra.ToShortDateString(), _RamGlobale.Logger.Log[i].DataOra.ToShortTimeString(), myLib.StringheFunct.CercaStringa(1000, _DatiGlobali.StringheGlobali, 100 + _RamGlobale.Logger.Log[i].numevento, false) });
                    }
                }
                else
                {
                    for (i = 0; i < ds.Tables["LOGGER"].Rows.Count; i++)
                    {
                        numevento = myLib.general.ConvertiToInt16(ds.Tables["LOGGER"].Rows[i]["NUMEVENTO"]);
                        udLogger.Rows.Add(new Object[] { ++conta, Convert.ToDateTime(ds.Tables["LOGGER"].Rows[i]["DATAORA"]).ToShortDateString(), Convert.ToDateTime(ds.Tables["LOGGER"].Rows[i]["DATAORA"]).ToShortTimeString(), myLib.StringheFunct.CercaStringa(1000, _DatiGlobali.StringheGlobali, 100 + numevento, false) });
                    }
                }
                PerformResizeColonne(ugLogger);
            }
        }

        /// <summary>
        /// Sets five status-icon cells in each event row. Image 5 marks data programmed for that
        /// category and image 4 marks none. Categories 0 to 4 of VerificaDatiProgrammati map to the
        /// columns comvoc, comsms, comcid, uscite and opzioni, in that order.
        /// </summary>
        private void AggiornaIconeEventiProgrammati()
        {
            // The try wraps the whole loop. An exception in any row ends the update, and later
            // rows keep their previous icons; the empty catch discards the error.
            try
            {
                for (int i = 0; i < general.MAX_NUM_EVENTI; i++)
                {
                    // The first argument selects the category checked for event i. The column
                    // written must stay paired with the right category number.
                    if (VerificaDatiProgrammati(0, i))
                        ugEventi.Rows[i].Cells["comvoc"].Value = imageList1.Images[5];
                    else
                        ugEventi.Rows[i].Cells["comvoc"].Value = imageList1.Images[4];

                    if (VerificaDatiProgrammati(1, i))
                        ugEventi.Rows[i].Cells["comsms"].Value = imageList1.Images[5];
                    else
                        ugEventi.Rows[i].Cells["comsms"].Value = imageList1.Images[4];

                    if (VerificaDatiProgrammati(2, i))
                        ugEventi.Rows[i].Cells["comcid"].Value = imageList1.Images[5];
                    else
                        ugEventi.Rows[i].Cells["comcid"].Value = imageList1.Images[4];

                    if (VerificaDatiProgrammati(3, i))
                        ugEventi.Rows[i].Cells["uscite"].Value = imageList1.Images[5];
                    else
                        ugEventi.Rows[i].Cells["uscite"].Value = imageList1.Images[4];

                    if (VerificaDatiProgrammati(4, i))
                        ugEventi.Rows[i].Cells["opzioni"].Value = imageList1.Images[5];
                    else
                        ugEventi.Rows[i].Cells["opzioni"].Value = imageList1.Images[4];                    
                }
            }
            catch { } 
        }

        /// <summary>
        /// Copies every _RamGlobale.Eventi.Evento entry into its ugEventi row by splitting the
        /// packed bytes into one cell per bit. It then sets the lengths and value lists of the
        /// editable columns. The grid must already hold MAX_NUM_EVENTI rows.
        /// </summary>
        private void StructToEventi()
        {
            // Icons are refreshed first; the same rows are then filled cell by cell.
            AggiornaIconeEventiProgrammati();
            for (int i = 0; i < general.MAX_NUM_EVENTI; i++)
            {
                // opzioni packs the flags by bit: 0 to 4 are the checkboxes set further down, 5
                // drives qual, and 6 drives log.
                ugEventi.Rows[i].Cells["log"].Value = myLib.general.IsBitSet(_RamGlobale.Eventi.Evento[i].opzioni, 6);
                for (byte h = 0; h < 8; h++)
                {
                    // Bit h of voc_mess goes to column "mess" + (h+1), so bit 0 fills mess1 and
                    // bit 7 fills mess8.
                    ugEventi.Rows[i].Cells["mess" + myLib.general.ConvertiToByte(h + 1)].Value = myLib.general.IsBitSet(_RamGlobale.Eventi.Evento[i].voc_mess, h);
                }
                // The ten phone-number flags span two bytes: bits 0-7 of the low byte, then bits
                // 0-1 of the high byte. For example, voc_numtel 0x0201 sets vocnumtel1, and since
                // 0x0201/256 = 2 (bit 1), it also sets vocnumtel10.
                for (byte h = 0; h < 10; h++)
                {
                    if (h < 8)
                        ugEventi.Rows[i].Cells["vocnumtel" + myLib.general.ConvertiToByte(h + 1)].Value = myLib.general.IsBitSet((byte)(_RamGlobale.Eventi.Evento[i].voc_numtel), h);
                    else
                        ugEventi.Rows[i].Cells["vocnumtel" + myLib.general.ConvertiToByte(h + 1)].Value = myLib.general.IsBitSet((byte)(_RamGlobale.Eventi.Evento[i].voc_numtel / 256), (byte)(h - 8));
                }

                // 0xff stores "no SMS" and is shown as list value 0, the first item. Any other
                // index n is shown as n+1, so it matches the items GetValueListSms numbers from 1.
                if (_RamGlobale.Eventi.Evento[i].sms_mess == 0xff) 
                    ugEventi.Rows[i].Cells["smsmess"].Value = 0;
                else 
                    ugEventi.Rows[i].Cells["smsmess"].Value = _RamGlobale.Eventi.Evento[i].sms_mess + 1;

                // This runs for every row. GetValueListSms reuses and clears the column's existing
                // list, so items are not duplicated.
                ugEventi.DisplayLayout.Bands[0].Columns["smsmess"].ValueList = GetValueListSms(ugEventi.DisplayLayout.Bands[0].Columns["smsmess"]);
                ugEventi.DisplayLayout.Bands[0].Columns["smsmess"].Style = ColumnStyle.DropDownList;

                // Same two-byte split as vocnumtel, applied to sms_numtel.
                for (byte h = 0; h < 10; h++)
                {
                    if (h < 8)
                        ugEventi.Rows[i].Cells["smsnumtel" + myLib.general.ConvertiToByte(h + 1)].Value = myLib.general.IsBitSet((byte)(_RamGlobale.Eventi.Evento[i].sms_numtel), h);
                    else
                        ugEventi.Rows[i].Cells["smsnumtel" + myLib.general.ConvertiToByte(h + 1)].Value = myLib.general.IsBitSet((byte)(_RamGlobale.Eventi.Evento[i].sms_numtel / 256), (byte)(h - 8));
                }
                // The event code is shown as two uppercase hex digits, for example 0x3A becomes
                // "3A". This is why MaxLength is set to 2 further down.
                ugEventi.Rows[i].Cells["eventcode"].Value = _RamGlobale.Eventi.Evento[i].cid_eventcode.ToString("X2");
                ugEventi.Rows[i].Cells["classcode"].Value = _RamGlobale.Eventi.Evento[i].cid_classcode;

                // Bit 5 of opzioni selects qual 0 or 1, the two items of the list built after the
                // loop.
                if (!myLib.general.IsBitSet(_RamGlobale.Eventi.Evento[i].opzioni, 5)) 
                    ugEventi.Rows[i].Cells["qual"].Value = 0;
                else 
                    ugEventi.Rows[i].Cells["qual"].Value = 1;

                // Same two-byte split as vocnumtel, applied to cid_numtel.
                for (byte h = 0; h < 10; h++)
                {
                    if (h < 8)
                        ugEventi.Rows[i].Cells["cidnumtel" + myLib.general.ConvertiToByte(h + 1)].Value = myLib.general.IsBitSet((byte)(_RamGlobale.Eventi.Evento[i].cid_numtel), h);
                    else
                        ugEventi.Rows[i].Cells["cidnumtel" + myLib.general.ConvertiToByte(h + 1)].Value = myLib.general.IsBitSet((byte)(_RamGlobale.Eventi.Evento[i].cid_numtel / 256), (byte)(h - 8));
                }

                // Only bits 0-4 of outon and outoff are read, for five outputs. outonN and outoffN
                // are independent checkboxes.
                for (byte h = 0; h < 5; h++)
                {
                    ugEventi.Rows[i].Cells["outon" + myLib.general.ConvertiToByte(h + 1)].Value = myLib.general.IsBitSet(_RamGlobale.Eventi.Evento[i].outon, h);
                    ugEventi.Rows[i].Cells["outoff" + myLib.general.ConvertiToByte(h + 1)].Value = myLib.general.IsBitSet(_RamGlobale.Eventi.Evento[i].outoff, h);
                }

                // Bits 0 to 4 of opzioni map one each to these five checkbox columns.
                ugEventi.Rows[i].Cells["forzaselPSTN"].Value = myLib.general.IsBitSet(_RamGlobale.Eventi.Evento[i].opzioni, 0);
                ugEventi.Rows[i].Cells["forzaselGSM"].Value = myLib.general.IsBitSet(_RamGlobale.Eventi.Evento[i].opzioni, 1);
                ugEventi.Rows[i].Cells["canccoda"].Value = myLib.general.IsBitSet(_RamGlobale.Eventi.Evento[i].opzioni, 2);
                ugEventi.Rows[i].Cells["forzasegper"].Value = myLib.general.IsBitSet(_RamGlobale.Eventi.Evento[i].opzioni, 3);
                ugEventi.Rows[i].Cells["nonsel"].Value = myLib.general.IsBitSet(_RamGlobale.Eventi.Evento[i].opzioni, 4);
                ugEventi.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.Default;
            }
            // Column limits and the qual list are set once, after all rows are filled.
            ugEventi.DisplayLayout.Bands[0].Columns["eventcode"].MaxLength = 2;
            ugEventi.DisplayLayout.Bands[0].Columns["eventcode"].MinLength = 1;
            ugEventi.DisplayLayout.Bands[0].Columns["qual"].MaxLength = 1;
            // Value 0 shows string 3096 and value 1 shows string 3097, matching the 0/1 written
            // into qual from bit 5.
            Infragistics.Win.ValueList v = new Infragistics.Win.ValueList();
            v.ValueListItems.Add(0, myLib.StringheFunct.CercaStringa(3096, _DatiGlobali.StringheGlobali, 0, true));
            v.ValueListItems.Add(1, myLib.StringheFunct.CercaStringa(3097, _DatiGlobali.StringheGlobali, 0, true));
            ugEventi.DisplayLayout.Bands[0].Columns["qual"].ValueList = v;
            ugEventi.DisplayLayout.Bands[0].Columns["classcode"].MaxLength = 1;
            ugEventi.DisplayLayout.Bands[0].Columns["classcode"].MinLength = 1;
        }

        /// <summary>
        /// Rebuilds the "eventi" child rows under one parent row. With uscite true, quale is an
        /// output index, and every event whose outon or outoff bit quale is set is listed with both
        /// flags. Otherwise quale is a phone-number index, and every event that uses that number
        /// for voice, SMS or CID is listed with the three flags. Events that use none of them are
        /// skipped.
        /// </summary>
        private void CaricaEventiProgrammati(int quale, bool uscite)
        {
            int i;
            byte dato, dato1, dato2, quale1;
            if (uscite)
            {
                // The child band is made writable only while its rows are cleared and added, then
                // set back to read-only.
                udUscite.Band.ChildBands["eventi"].ReadOnly = DefaultableBoolean.False;
                udUscite.Rows[quale].GetChildRows("eventi").Clear();
                if (_Cliente.Firmware.Substring(0, 3) == "2.0")
                {
                    for (i = 0; i < general.MAX_NUM_EVENTI; i++)
                    {
                        // Only firmware "2.0" gives event 36 the string-3204 label. All other
                        // events use string 1000 at index 100+i.
                        if (i == 36)
                        {
                            if (myLib.general.IsBitSet(_RamGlobale.Eventi.Evento[i].outon, (byte)quale) || myLib.general.IsBitSet(_RamGlobale.Eventi.Evento[i].outoff, (byte)quale))
                            {
                                udUscite.Rows[quale].GetChildRows("eventi").Add(new Object[] { myLib.StringheFunct.CercaStringa(3204, _DatiGlobali.StringheGlobali, 0, false), myLib.general.IsBitSet(_RamGlobale.Eventi.Evento[i].outon, (byte)quale), myLib.general.IsBitSet(_RamGlobale.Eventi.Evento[i].outoff, (byte)quale) });
                            }
                        }
                        else
                        {
                            if (myLib.general.IsBitSet(_RamGlobale.Eventi.Evento[i].outon, (byte)quale) || myLib.general.IsBitSet(_RamGlobale.Eventi.Evento[i].outoff, (byte)quale))
                            {
                                udUscite.Rows[quale].GetChildRows("eventi").Add(new Object[] { myLib.StringheFunct.CercaStringa(1000, _DatiGlobali.StringheGlobali, 100 + i, false), myLib.general.IsBitSet(_RamGlobale.Eventi.Evento[i].outon, (byte)quale), myLib.general.IsBitSet(_RamGlobale.Eventi.Evento[i].outoff, (byte)quale) });                                
                            }
                        }
                    }
                }
                else
                {
                    for (i = 0; i < general.MAX_NUM_EVENTI; i++)
                    {
                        if (myLib.general.IsBitSet(_RamGlobale.Eventi.Evento[i].outon, (byte)quale) || myLib.general.IsBitSet(_RamGlobale.Eventi.Evento[i].outoff, (byte)quale))
                        {
                            udUscite.Rows[quale].GetChildRows("eventi").Add(new Object[] { myLib.StringheFunct.CercaStringa(1000, _DatiGlobali.StringheGlobali, 100 + i, false), myLib.general.IsBitSet(_RamGlobale.Eventi.Evento[i].outon, (byte)quale), myLib.general.IsBitSet(_RamGlobale.Eventi.Evento[i].outoff, (byte)quale) });
                        }
                    }
                }
                // Restores read-only before resizing, so the user cannot edit the listed links.
                udUscite.Band.ChildBands["eventi"].ReadOnly = DefaultableBoolean.True;
                // Band 1 is the child band; its columns are auto-sized to the rows now visible.
                for (i = 0; i < ugUscite.DisplayLayout.Bands[1].Columns.Count; i++)
                    ugUscite.DisplayLayout.Bands[1].Columns[i].PerformAutoResize(PerformAutoSizeType.VisibleRows, true);
            }
            else
            {
                udNumTel.Band.ChildBands["eventi"].ReadOnly = DefaultableBoolean.False;
                udNumTel.Rows[quale].GetChildRows("eventi").Clear();
                for (i = 0; i < general.MAX_NUM_EVENTI; i++)
                {
                    // Numbers 0-7 live in the low byte of each numtel word, and 8-9 in the high
                    // byte. For example, quale 9 shifts the words right by 8 and tests bit 1.
                    if (quale < 8)
                    {
                        dato = (byte)(_RamGlobale.Eventi.Evento[i].voc_numtel);
                        dato1 = (byte)(_RamGlobale.Eventi.Evento[i].sms_numtel);
                        dato2 = (byte)(_RamGlobale.Eventi.Evento[i].cid_numtel);
                        quale1 = (byte)quale;
                    }
                    else
                    {
                        dato = (byte)(_RamGlobale.Eventi.Evento[i].voc_numtel >> 8);
                        dato1 = (byte)(_RamGlobale.Eventi.Evento[i].sms_numtel >> 8);
                        dato2 = (byte)(_RamGlobale.Eventi.Evento[i].cid_numtel >> 8);
                        quale1 = (byte)(quale - 8);
                    }
                    // The firmware check is repeated for every event but only matters when i is
                    // 36.
                    if (_Cliente.Firmware.Substring(0, 3) == "2.0" && i == 36)
                    {
                        if (myLib.general.IsBitSet(dato, quale1) || myLib.general.IsBitSet(dato1, quale1) || myLib.general.IsBitSet(dato2, quale1))
                        {
                            udNumTel.Rows[quale].GetChildRows("eventi").Add(new Object[] { myLib.StringheFunct.CercaStringa(3204, _DatiGlobali.StringheGlobali, 0, false), myLib.general.IsBitSet(dato, quale1), myLib.general.IsBitSet(dato1, quale1), myLib.general.IsBitSet(dato2, quale1) });                            
                        }
                    }
                    else
                    {
                        if (myLib.general.IsBitSet(dato, quale1) || myLib.general.IsBitSet(dato1, quale1) || myLib.general.IsBitSet(dato2, quale1))
                        {
                            udNumTel.Rows[quale].GetChildRows("eventi").Add(new Object[] { myLib.StringheFunct.CercaStringa(1000, _DatiGlobali.StringheGlobali, 100 + i, false), myLib.general.IsBitSet(dato, quale1), myLib.general.IsBitSet(dato1, quale1), myLib.general.IsBitSet(dato2, quale1) });                            
                        }
                    }
                }
                udNumTel.Band.ChildBands["eventi"].ReadOnly = DefaultableBoolean.True;
                for (i = 0; i < ugNumTel.DisplayLayout.Bands[1].Columns.Count; i++)
                    ugNumTel.DisplayLayout.Bands[1].Columns[i].PerformAutoResize(PerformAutoSizeType.VisibleRows, true);
            }
        }

		#region Metodi Privati
        /// <summary>
        /// Fixed three-item list: values 0, 1 and 2 show 10 k, 12 k and 15 k.
        /// </summary>
        private Infragistics.Win.ValueList GetValueListCalibra()
        {
            Infragistics.Win.ValueList v = new Infragistics.Win.ValueList();
            v.ValueListItems.Add(0, "10 k");
            v.ValueListItems.Add(1, "12 k");
            v.ValueListItems.Add(2, "15 k");
            return v;

        }
        /// <summary>
        /// Reuses the column's current list when it has one, so the grid keeps the same object.
        /// That list must be an Infragistics ValueList, or the cast throws. Clearing before adding
        /// makes repeated calls safe.
        /// </summary>
        private Infragistics.Win.ValueList GetValueListMessaggi(UltraGridColumn Column)
        {
            Infragistics.Win.ValueList vList = null;
            if (Column.ValueList == null)
                vList = new Infragistics.Win.ValueList();
            else
                vList = (Infragistics.Win.ValueList)Column.ValueList;

            vList.ValueListItems.Clear();
            // Item 0 is the "none" choice (string 51). Items 1 to 8 show the descriptions of
            // messages 0 to 7.
            vList.ValueListItems.Add(0, myLib.StringheFunct.CercaStringa(51, _DatiGlobali.StringheGlobali, 0, true));
            for (int i = 0; i < 8; i++)
                vList.ValueListItems.Add(i + 1, _RamGlobale.Messaggi.Messaggio[i].Descrizione);
            return vList;
        }

        /// <summary>
        /// Always builds a new list: string 51 as value 0, then phone-book descriptions 0 to 9 as
        /// values 1 to 10.
        /// </summary>
        private Infragistics.Win.ValueList GetValueListNumeriTel()
        {
            Infragistics.Win.ValueList vList = null;
            vList = new Infragistics.Win.ValueList();
            vList.ValueListItems.Add(0, myLib.StringheFunct.CercaStringa(51, _DatiGlobali.StringheGlobali, 0, true));
            for (int i = 0; i < 10; i++)
                vList.ValueListItems.Add(i + 1, _RamGlobale.Agenda.NumTel[i].descrizione);
            return vList;
            
        }
        
        /// <summary>
        /// Three choices, values 0 to 2, from strings 3191 to 3193.
        /// </summary>
        private Infragistics.Win.ValueList GetValueListUsaCome()
        {
            Infragistics.Win.ValueList vList = new Infragistics.Win.ValueList();
            vList.ValueListItems.Add(0, myLib.StringheFunct.CercaStringa(3191, _DatiGlobali.StringheGlobali, 0, true));
            vList.ValueListItems.Add(1, myLib.StringheFunct.CercaStringa(3192, _DatiGlobali.StringheGlobali, 0, true));
            vList.ValueListItems.Add(2, myLib.StringheFunct.CercaStringa(3193, _DatiGlobali.StringheGlobali, 0, true));
            return vList;
        }

        /// <summary>
        /// Each polarity item carries an icon: value 0 uses image 0 and value 1 uses image 1.
        /// </summary>
        private Infragistics.Win.ValueList GetValueListPolarita()
        {
            Infragistics.Win.ValueList vList = new Infragistics.Win.ValueList();
            vList.ValueListItems.Add(0, myLib.StringheFunct.CercaStringa(3040, _DatiGlobali.StringheGlobali, 0, true));
            vList.ValueListItems[0].Appearance.Image = imageList1.Images[0];
            vList.ValueListItems.Add(1, myLib.StringheFunct.CercaStringa(3041, _DatiGlobali.StringheGlobali, 0, true));
            vList.ValueListItems[1].Appearance.Image = imageList1.Images[1];
            return vList;
        }

        /// <summary>
        /// Value 0 shows string 3043 with image 3, and value 1 shows string 3042 with image 2.
        /// Strings and images are paired in reverse order to their values.
        /// </summary>
        private Infragistics.Win.ValueList GetValueListTipoUscita()
        {
            Infragistics.Win.ValueList vList = new Infragistics.Win.ValueList();
            vList.ValueListItems.Add(0, myLib.StringheFunct.CercaStringa(3043, _DatiGlobali.StringheGlobali, 0, true));
            vList.ValueListItems[0].Appearance.Image = imageList1.Images[3];
            vList.ValueListItems.Add(1, myLib.StringheFunct.CercaStringa(3042, _DatiGlobali.StringheGlobali, 0, true));
            vList.ValueListItems[1].Appearance.Image = imageList1.Images[2];
            return vList;
        }

        /// <summary>
        /// Value 3 shows the texts of values 1 and 2 joined by "+", and 3 equals 1 + 2.
        /// </summary>
        private Infragistics.Win.ValueList GetValueListConferma()
        {
            Infragistics.Win.ValueList vList = new Infragistics.Win.ValueList();
            vList.ValueListItems.Add(0, myLib.StringheFunct.CercaStringa(3037, _DatiGlobali.StringheGlobali, 0, true));
            vList.ValueListItems.Add(1, myLib.StringheFunct.CercaStringa(3038, _DatiGlobali.StringheGlobali, 0, true));
            vList.ValueListItems.Add(2, myLib.StringheFunct.CercaStringa(3039, _DatiGlobali.StringheGlobali, 0, true));
            vList.ValueListItems.Add(3, myLib.StringheFunct.CercaStringa(3038, _DatiGlobali.StringheGlobali, 0, true) + "+" + myLib.StringheFunct.CercaStringa(3039, _DatiGlobali.StringheGlobali, 0, true));
            return vList;
        }

        /// <summary>
        /// Same reuse-and-clear pattern as GetValueListMessaggi. Value 0 is "none", and values 1 to
        /// 10 are SMS texts 0 to 9. This matches StructToEventi writing sms_mess+1, or 0 for 0xff.
        /// </summary>
        private Infragistics.Win.ValueList GetValueListSms(UltraGridColumn Column)
        {
            Infragistics.Win.ValueList vList = null;
            if (Column.ValueList == null)
                vList = new Infragistics.Win.ValueList();
            else
                vList = (Infragistics.Win.ValueList)Column.ValueList;

            vList.ValueListItems.Clear();
            vList.ValueListItems.Add(0, myLib.StringheFunct.CercaStringa(51, _DatiGlobali.StringheGlobali, 0, true));
            for (int i = 0; i < 10; i++)
                vList.ValueListItems.Add(i + 1, _RamGlobale.Sms.SmsCollection[i].Descrizione);
            return vList;
        }
        
        /// <summary>
        /// Value 0 uses string 50. Values 1 to 6 join a two-digit number with strings 3106 to 3111;
        /// for example, value 1 shows "01-" followed by string 3106.
        /// </summary>
        private Infragistics.Win.ValueList GetValueListClassiCid()
        {
            Infragistics.Win.ValueList vList = new Infragistics.Win.ValueList();
            vList.ValueListItems.Add(0, myLib.StringheFunct.CercaStringa(50, _DatiGlobali.StringheGlobali, 0, true));
            for (int i = 0; i < 6; i++)
                vList.ValueListItems.Add(i+1, Convert.ToString(i+1).PadLeft(2,'0') + '-' + myLib.StringheFunct.CercaStringa(3106+i, _DatiGlobali.StringheGlobali, 0, true));
            return vList;
        }

        /// <summary>
        /// chiave must name an existing control pane of ultraDockManager1. Index 0 of string
        /// numstringa gives the tab and pane text, and index 1 gives both tooltips. Text is set
        /// bold Arial.
        /// </summary>
        private void ImpostaTab(string chiave, int numstringa, int numimage)
        {
            ultraDockManager1.ControlPanes[chiave].TextTab = myLib.StringheFunct.CercaStringa(numstringa, _DatiGlobali.StringheGlobali, 0, true);
            ultraDockManager1.ControlPanes[chiave].Text = myLib.StringheFunct.CercaStringa(numstringa, _DatiGlobali.StringheGlobali, 0, true);
            ultraDockManager1.ControlPanes[chiave].ToolTipCaption = myLib.StringheFunct.CercaStringa(numstringa, _DatiGlobali.StringheGlobali, 1, true);
            ultraDockManager1.ControlPanes[chiave].ToolTipTab = myLib.StringheFunct.CercaStringa(numstringa, _DatiGlobali.StringheGlobali, 1, true);
            ultraDockManager1.ControlPanes[chiave].Settings.Appearance.FontData.Bold = DefaultableBoolean.True;
            ultraDockManager1.ControlPanes[chiave].Settings.Appearance.FontData.Name = "Arial";
            // Pass -1 (or any negative) to leave the tab image unchanged. Other values index
            // imageList1.
            if (numimage > -1)
                ultraDockManager1.ControlPanes[chiave].Settings.TabAppearance.Image = imageList1.Images[numimage];
        }

        /// <summary>
        /// Gives the six main grids an Azure background for both the grid area and the cells. Only
        /// ugNumTel's band-0 header gets an extra colour, LightSteelBlue.
        /// </summary>
        private void ColoraGrigliediDefault()
        {
            Color tabColor = new Color();
            
            tabColor = Color.Azure;

            ugNumTel.DisplayLayout.Override.CellAppearance.BackColor = tabColor;
            ugNumTel.DisplayLayout.Appearance.BackColor = tabColor;
            ugNumTel.DisplayLayout.Bands[0].Header.Appearance.BackColor = Color.LightSteelBlue;

            ugEventi.DisplayLayout.Override.CellAppearance.BackColor = tabColor;
            ugEventi.DisplayLayout.Appearance.BackColor = tabColor;
            
            ugMessVoc.DisplayLayout.Override.CellAppearance.BackColor = tabColor;
            ugMessVoc.DisplayLayout.Appearance.BackColor = tabColor;

            ugUscite.DisplayLayout.Override.CellAppearance.BackColor = tabColor;
            ugUscite.DisplayLayout.Appearance.BackColor = tabColor;

            ugParametri.DisplayLayout.Override.CellAppearance.BackColor = tabColor;
            ugParametri.DisplayLayout.Appearance.BackColor = tabColor;

            ugLogger.DisplayLayout.Override.CellAppearance.BackColor = tabColor;
            ugLogger.DisplayLayout.Appearance.BackColor = tabColor;
        }

		#endregion		
	}
}
