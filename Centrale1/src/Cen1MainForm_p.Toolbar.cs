/*
 * Handles the form's dock layout, grid column sizing and the editing rules of the events and
 * outputs grids, plus toolbar actions that bulk-edit events and move logger data. Bulk edits
 * follow one order: FormToStruct copies grid contents into _RamGlobale, the event records are
 * changed in place, and StructToEventi writes them back to the grid, so pending grid edits are not
 * overwritten. Grid handlers keep cells consistent with each other, with the firmware string in
 * _Cliente and with the option bits in _RamGlobale.Parametri.Opzioni. Logger data comes either
 * from the device over a serial port through Comm or from the INIMDATA.FDB database through the
 * database class, and both paths end in LoggerToForm.
 */
using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Net.Mail;
using System.Security.Permissions;
using myLib;
using globaldef;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win;
using Infragistics.Shared;
using FirebirdSql.Data.FirebirdClient;

namespace Centrale1
{
    public partial class Cen1MainForm_p : Form
    {
        #region metodi
        /// <summary>
        /// Restores the dock panes from the binary file written by SaveLayout, runs ImpostaTab for
        /// each named pane, then sets the dock behaviour. These settings follow LoadFromBinary so
        /// they are in effect whatever the saved file contained.
        /// </summary>
        public void LoadLayout(string nomefile)
        {
            ultraDockManager1.LoadFromBinary(nomefile);

            this.ImpostaTab("messvoc", 3014, 13);
            this.ImpostaTab("sms", 3011, 9);
            this.ImpostaTab("parametri", 3016, 8);
            this.ImpostaTab("uscite", 3085, 12);
            this.ImpostaTab("telefono", 3044, 7);
            this.ImpostaTab("eventi", 3104, 10);
            this.ImpostaTab("evprog", 3105, 11);
            this.ImpostaTab("agenda", 3002, 6);
            this.ImpostaTab("logger", 3029, 17);

            ultraDockManager1.AnimationEnabled = false;
            ultraDockManager1.ShowCloseButton = false;
            ultraDockManager1.CompressUnpinnedTabs = false;
            ultraDockManager1.ShowMenuButton = DefaultableBoolean.False;
            ultraDockManager1.DefaultPaneSettings.AllowClose = DefaultableBoolean.False;

            // The "messvoc" pane is open only when _Cliente.Modello is nonzero; the Closed checks
            // avoid assigning a value the pane already has.
            if (_Cliente.Modello == 0)
            {
                if (!ultraDockManager1.ControlPanes["messvoc"].Closed) ultraDockManager1.ControlPanes["messvoc"].Closed = true;
            }
            else
            {
                if (ultraDockManager1.ControlPanes["messvoc"].Closed) ultraDockManager1.ControlPanes["messvoc"].Closed = false;
            }
        }
        /// <summary>
        /// FormToStruct runs first so the structures match the form before the dock layout is
        /// written to the file.
        /// </summary>
        public void SaveLayout(string nomefile)
        {
            FormToStruct("");
            ultraDockManager1.SaveAsBinary(nomefile);
        }

        /// <summary>
        /// Sizes every column of band 0 to the rows currently visible. AutoFitStyle.None is set
        /// first so the grid does not stretch or shrink the columns to its own width afterwards.
        /// The parameters grid, matched by name case-insensitively through ToUpper, also has a
        /// child band 1 that is sized the same way, after which its "valore" column is pinned to a
        /// width of 80.
        /// </summary>
        private void PerformResizeColonne(UltraGrid Grid)
        {
            Grid.DisplayLayout.AutoFitStyle = AutoFitStyle.None;
            for (int tmp = 0; tmp < Grid.DisplayLayout.Bands[0].Columns.Count; tmp++)
            {
                Grid.DisplayLayout.Bands[0].Columns[tmp].PerformAutoResize(PerformAutoSizeType.VisibleRows, true);
            }

            if (Grid.Name.ToUpper() == "UGPARAMETRI")
            {
                for (int tmp = 0; tmp < Grid.DisplayLayout.Bands[1].Columns.Count; tmp++)
                {
                    Grid.DisplayLayout.Bands[1].Columns[tmp].PerformAutoResize(PerformAutoSizeType.VisibleRows, true);
                }

                Grid.DisplayLayout.Bands[1].Columns["valore"].Width = 80;
            }
        }
        /// <summary>
        /// Opens the clear-events dialog and, on OK, blanks the chosen groups of fields in every
        /// event record from 0 to general.MAX_NUM_EVENTI - 1. Each checked item maps by index to
        /// one group: 0 voice message and number, 1 SMS message and number, 2 CID codes, number and
        /// repeater flag, 3 output on/off, 4 the remaining option bits. Nothing changes when the
        /// dialog is cancelled.
        /// </summary>
        private void tbpulisci_Click(object sender, EventArgs e)
        {
            FormPulisciEventi Scelta = new FormPulisciEventi(_DatiGlobali.StringheGlobali);
            if (Scelta.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Cursor.Current = Cursors.WaitCursor;
                // Grid edits are pulled into _RamGlobale.Eventi before clearing; without this,
                // StructToEventi would replace them with the older structure values.
                FormToStruct("eventi");
                for (int tmp = 0; tmp < general.MAX_NUM_EVENTI; tmp++)
                {
                    if (Scelta.checkedListBox1.GetItemChecked(0))
                    {
                        _RamGlobale.Eventi.Evento[tmp].voc_mess = 0;
                        _RamGlobale.Eventi.Evento[tmp].voc_numtel = 0;
                    }
                    if (Scelta.checkedListBox1.GetItemChecked(1))
                    {
                        _RamGlobale.Eventi.Evento[tmp].sms_mess = 255;
                        _RamGlobale.Eventi.Evento[tmp].sms_numtel = 0;
                    }
                    if (Scelta.checkedListBox1.GetItemChecked(2))
                    {
                        _RamGlobale.Eventi.Evento[tmp].cid_classcode = 0;
                        _RamGlobale.Eventi.Evento[tmp].opzioni = general.SetBit(_RamGlobale.Eventi.Evento[tmp].opzioni, (byte)flagsOpzioni.FlagOpzioneRipetitoreCID, false);
                        _RamGlobale.Eventi.Evento[tmp].cid_eventcode = 0;
                        _RamGlobale.Eventi.Evento[tmp].cid_numtel = 0;
                    }
                    if (Scelta.checkedListBox1.GetItemChecked(3))
                    {
                        _RamGlobale.Eventi.Evento[tmp].outon = 0;
                        _RamGlobale.Eventi.Evento[tmp].outoff = 0;
                    }
                    if (Scelta.checkedListBox1.GetItemChecked(4))
                    {
                        // The mask 64 + 32 = 0x60 keeps only bits 5 and 6 of opzioni and zeroes
                        // the rest; for example 0xFF becomes 0x60 and 0x1F becomes 0.
                        _RamGlobale.Eventi.Evento[tmp].opzioni = (byte)((_RamGlobale.Eventi.Evento[tmp].opzioni) & (64 + 32));
                    }
                }
                Scelta.Dispose();
                // StructToEventi refreshes the grid from the changed records; the wait cursor set
                // above is restored only after it.
                StructToEventi();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// After a yes/no confirmation, overwrites the CID class code, event code and repeater flag
        /// of the event records with a fixed table; CID phone numbers are left alone. As with the
        /// clear command, grid contents go to the structure first and are written back to the grid
        /// by StructToEventi at the end.
        /// </summary>
        private void tbcid_Click(object sender, EventArgs e)
        {
            // prende la tabella CID standard e trasforma gli eventi base
            if (MessageBox.Show(StringheFunct.CercaStringa(3099, _DatiGlobali.StringheGlobali), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Cursor.Current = Cursors.WaitCursor;
                FormToStruct("eventi");

                for (int rownum = 0; rownum < general.MAX_NUM_EVENTI; rownum++)
                {
                    // Rows 0 to 19 are driven by the Tag of their "stato" cell in ugEventi, so the
                    // grid must hold at least 20 rows; any tag other than the four handled below
                    // clears both codes and the repeater flag.
                    if (rownum < 20) // parte centrale della programmazione
                    {
                        // "all" and "rip" share class 1 and event code 58 and differ only in the
                        // repeater flag, which only "rip" sets.
                        if (general.ConvertiToString(ugEventi.Rows[rownum].Cells["stato"].Tag) == "all")
                        {
                            _RamGlobale.Eventi.Evento[rownum].cid_classcode = 1;
                            _RamGlobale.Eventi.Evento[rownum].cid_eventcode = 58;
                            _RamGlobale.Eventi.Evento[rownum].opzioni = general.SetBit(_RamGlobale.Eventi.Evento[rownum].opzioni, (byte)flagsOpzioni.FlagOpzioneRipetitoreCID, false);
                        }
                        else if (general.ConvertiToString(ugEventi.Rows[rownum].Cells["stato"].Tag) == "rip")
                        {
                            _RamGlobale.Eventi.Evento[rownum].cid_classcode = 1;
                            _RamGlobale.Eventi.Evento[rownum].cid_eventcode = 58;
                            _RamGlobale.Eventi.Evento[rownum].opzioni = general.SetBit(_RamGlobale.Eventi.Evento[rownum].opzioni, (byte)flagsOpzioni.FlagOpzioneRipetitoreCID, true);
                        }
                        else if (general.ConvertiToString(ugEventi.Rows[rownum].Cells["stato"].Tag) == "sab")
                        {
                            _RamGlobale.Eventi.Evento[rownum].cid_classcode = 1;
                            _RamGlobale.Eventi.Evento[rownum].cid_eventcode = 68;
                            _RamGlobale.Eventi.Evento[rownum].opzioni = general.SetBit(_RamGlobale.Eventi.Evento[rownum].opzioni, (byte)flagsOpzioni.FlagOpzioneRipetitoreCID, false);
                        }
                        else if (general.ConvertiToString(ugEventi.Rows[rownum].Cells["stato"].Tag) == "corto")
                        {
                            _RamGlobale.Eventi.Evento[rownum].cid_classcode = 1;
                            _RamGlobale.Eventi.Evento[rownum].cid_eventcode = 68;
                            _RamGlobale.Eventi.Evento[rownum].opzioni = general.SetBit(_RamGlobale.Eventi.Evento[rownum].opzioni, (byte)flagsOpzioni.FlagOpzioneRipetitoreCID, false);
                        }
                        else // tutti gli altri
                        {
                            _RamGlobale.Eventi.Evento[rownum].cid_classcode = 0;
                            _RamGlobale.Eventi.Evento[rownum].cid_eventcode = 0;
                            _RamGlobale.Eventi.Evento[rownum].opzioni = general.SetBit(_RamGlobale.Eventi.Evento[rownum].opzioni, (byte)flagsOpzioni.FlagOpzioneRipetitoreCID, false); // attenzione, somma programmabile
                        }
                    }
                    else
                    {
                        // Rows from 20 up are set by row number; rows 27, 28, 33 and any row
                        // number without a case keep their current values. Most cases come in
                        // pairs where the repeater flag is set only on the second row: row 21 gets
                        // it off and row 22 on, because SetBit receives rownum == 22.
                        switch (rownum)
                        {
                            // Of these three rows only 38 gets the repeater flag.
                            case 20: // part. esterna restore
                            case 37: // part. I restore
                            case 38: // part. 24 restore
                                _RamGlobale.Eventi.Evento[rownum].cid_classcode = 3; // restore
                                _RamGlobale.Eventi.Evento[rownum].opzioni = general.SetBit(_RamGlobale.Eventi.Evento[rownum].opzioni, (byte)flagsOpzioni.FlagOpzioneRipetitoreCID, rownum == 38); // 24 sempre ripetitore
                                _RamGlobale.Eventi.Evento[rownum].cid_eventcode = 170;
                                break;
                            // Row 41 is changed only when the firmware, read as a number, is at
                            // least general.Release[1]; on older firmware its codes are kept,
                            // matching the grid handlers that lock this row.
                            case 41: // part. esterna restore
                                if (general.ConvertiToDouble(_Cliente.Firmware) >= general.ConvertiToDouble(general.Release[1]))
                                {
                                    _RamGlobale.Eventi.Evento[rownum].cid_classcode = 3; // restore
                                    _RamGlobale.Eventi.Evento[rownum].opzioni = general.SetBit(_RamGlobale.Eventi.Evento[rownum].opzioni, (byte)flagsOpzioni.FlagOpzioneRipetitoreCID, rownum == 38);
                                    _RamGlobale.Eventi.Evento[rownum].cid_eventcode = 170;
                                }
                                break;
                            case 21: // manomissione
                            case 22:
                                _RamGlobale.Eventi.Evento[rownum].cid_classcode = 3;
                                _RamGlobale.Eventi.Evento[rownum].opzioni = general.SetBit(_RamGlobale.Eventi.Evento[rownum].opzioni, (byte)flagsOpzioni.FlagOpzioneRipetitoreCID, rownum == 22);
                                _RamGlobale.Eventi.Evento[rownum].cid_eventcode = 162;
                                break;
                            case 23: // rete PSTN
                            case 24:
                                _RamGlobale.Eventi.Evento[rownum].cid_classcode = 3;
                                _RamGlobale.Eventi.Evento[rownum].opzioni = general.SetBit(_RamGlobale.Eventi.Evento[rownum].opzioni, (byte)flagsOpzioni.FlagOpzioneRipetitoreCID, rownum == 24);
                                _RamGlobale.Eventi.Evento[rownum].cid_eventcode = 81;
                                break;
                            case 25: // tx GSM
                            case 26:
                                _RamGlobale.Eventi.Evento[rownum].cid_classcode = 3;
                                _RamGlobale.Eventi.Evento[rownum].opzioni = general.SetBit(_RamGlobale.Eventi.Evento[rownum].opzioni, (byte)flagsOpzioni.FlagOpzioneRipetitoreCID, rownum == 26);
                                _RamGlobale.Eventi.Evento[rownum].cid_eventcode = 82;
                                break;
                            // Of these three rows, 45 is the only one for which the flag
                            // expression is true, so 36 and 44 get the flag off.
                            case 36: // pass installatore
                            case 44:
                            case 45:
                                _RamGlobale.Eventi.Evento[rownum].cid_classcode = 6;
                                _RamGlobale.Eventi.Evento[rownum].opzioni = general.SetBit(_RamGlobale.Eventi.Evento[rownum].opzioni, (byte)flagsOpzioni.FlagOpzioneRipetitoreCID, rownum == 28 || rownum == 45); // unico restore e assistenza sempre ripetitore
                                _RamGlobale.Eventi.Evento[rownum].cid_eventcode = 170;
                                break;
                            case 29: // questi 3 eventi non sono mai trasmessi in CID
                            case 30:
                            case 31:
                                _RamGlobale.Eventi.Evento[rownum].cid_classcode = 6;
                                _RamGlobale.Eventi.Evento[rownum].opzioni = general.SetBit(_RamGlobale.Eventi.Evento[rownum].opzioni, (byte)flagsOpzioni.FlagOpzioneRipetitoreCID, false);
                                _RamGlobale.Eventi.Evento[rownum].cid_eventcode = 162;
                                break;
                            case 32:
                                _RamGlobale.Eventi.Evento[rownum].cid_classcode = 3;
                                _RamGlobale.Eventi.Evento[rownum].opzioni = general.SetBit(_RamGlobale.Eventi.Evento[rownum].opzioni, (byte)flagsOpzioni.FlagOpzioneRipetitoreCID, false);
                                _RamGlobale.Eventi.Evento[rownum].cid_eventcode = 165;
                                break;
                            case 34:
                                _RamGlobale.Eventi.Evento[rownum].cid_classcode = 4;
                                _RamGlobale.Eventi.Evento[rownum].opzioni = general.SetBit(_RamGlobale.Eventi.Evento[rownum].opzioni, (byte)flagsOpzioni.FlagOpzioneRipetitoreCID, false);
                                _RamGlobale.Eventi.Evento[rownum].cid_eventcode = 33;
                                break;
                            case 35:
                                _RamGlobale.Eventi.Evento[rownum].cid_classcode = 4;
                                _RamGlobale.Eventi.Evento[rownum].opzioni = general.SetBit(_RamGlobale.Eventi.Evento[rownum].opzioni, (byte)flagsOpzioni.FlagOpzioneRipetitoreCID, false);
                                _RamGlobale.Eventi.Evento[rownum].cid_eventcode = 19;
                                break;
                            case 39: // esclusione
                            case 40:
                                _RamGlobale.Eventi.Evento[rownum].cid_classcode = 3;
                                _RamGlobale.Eventi.Evento[rownum].opzioni = general.SetBit(_RamGlobale.Eventi.Evento[rownum].opzioni, (byte)flagsOpzioni.FlagOpzioneRipetitoreCID, false);
                                _RamGlobale.Eventi.Evento[rownum].cid_eventcode = 84;
                                break;
                            case 42: // CS
                            case 43:
                                _RamGlobale.Eventi.Evento[rownum].cid_classcode = 4;
                                _RamGlobale.Eventi.Evento[rownum].opzioni = general.SetBit(_RamGlobale.Eventi.Evento[rownum].opzioni, (byte)flagsOpzioni.FlagOpzioneRipetitoreCID, rownum == 43);
                                _RamGlobale.Eventi.Evento[rownum].cid_eventcode = 162;
                                break;
                        }
                    }
                }
                StructToEventi();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Restricts typing in the code box to the uppercase hexadecimal digits;
        /// general.ControlloKeyPress decides from the key, the allowed set and the value 4, and a
        /// true result sets Handled so the key is dropped.
        /// </summary>
        private void edCodice_KeyPress(object sender, KeyPressEventArgs e)
        {
            char[] charok ={ '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };
            e.Handled = general.ControlloKeyPress(4, e, charok);
        }

        /// <summary>
        /// Blocks the list drop-down for cells that must not change, in the same cases where
        /// ugUscite_CellChange forces their values back. Row 4, the fifth output, never opens
        /// "bilanciamento" or "tipoingresso"; its "polarita" and "tipo" lists stay closed while
        /// flagAbilitaOutS is on; and any row whose "usacome" is 2 cannot change "polarita".
        /// </summary>
        private void ugUscite_BeforeCellListDropDown(object sender, CancelableCellEventArgs e)
        {
            if (e.Cell.Row.Index == 4 && (e.Cell.Column.Key == "bilanciamento" || e.Cell.Column.Key == "tipoingresso"))
            {
                e.Cancel = true;
            }
            else
            {
                // The flag is tested in the high byte of Opzioni: shifting right by 8 and casting
                // to byte keeps bits 8 to 15, so Opzioni 0x0300 gives 0x03.
                if (general.IsBitSet((byte)(_RamGlobale.Parametri.Opzioni>>8), (byte)flagsOpzioniGlobali.flagAbilitaOutS) && e.Cell.Row.Index == 4 && (e.Cell.Column.Key == "polarita" || e.Cell.Column.Key == "tipo"))
                {
                    e.Cancel = true;
                }
                else
                {
                    if (e.Cell.Column.Key == "polarita" && Convert.ToInt16(ugUscite.Rows[e.Cell.Row.Index].Cells["usacome"].Value) == 2)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Discards keystrokes in the "tempoon" column unless the row's "tipo" is 1, and always in
        /// "btnleggires". ugUscite_CellListSelect zeroes "tempoon" when another "tipo" is picked,
        /// so together they keep that time at zero for other types.
        /// </summary>
        private void ugUscite_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (ugUscite.ActiveCell != null)
            {
                if (ugUscite.ActiveCell.Column.Key == "tempoon")
                {
                    if (general.ConvertiToInt16(ugUscite.Rows[ugUscite.ActiveCell.Row.Index].Cells["tipo"].Value) != 1)
                    {
                        e.Handled = true;
                    }
                }

                if (ugUscite.ActiveCell.Column.Key == "btnleggires") e.Handled = true;
            }
        }

        private void ugSms_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// The logger grid ignores every typed character; its content is filled by LoggerToForm.
        /// </summary>
        private void ugLogger_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Undoes edits to the locked cells of row 4 as they happen: "24h" is forced back to true,
        /// "bilanciamento" and "tipoingresso" return to the cell's original value, and while
        /// flagAbilitaOutS is on "polarita" becomes 0 and "tipo" becomes 1. Other rows are not
        /// touched here.
        /// </summary>
        private void ugUscite_CellChange(object sender, CellEventArgs e)
        {
            if (e.Cell.Row.Index == 4)
            {
                if (e.Cell.Column.Key == "24h") e.Cell.Value = true;
                else
                {
                    if (e.Cell.Column.Key == "bilanciamento" || e.Cell.Column.Key == "tipoingresso")
                    {
                        e.Cell.EditorResolved.Value = e.Cell.OriginalValue;
                    }
                    else
                    {
                        if (general.IsBitSet((byte)(_RamGlobale.Parametri.Opzioni >> 8), (byte)flagsOpzioniGlobali.flagAbilitaOutS))
                        {
                            if (e.Cell.Column.Key == "polarita")
                            {
                                e.Cell.EditorResolved.Value = 0;
                            }
                            else if (e.Cell.Column.Key == "tipo")
                            {
                                e.Cell.EditorResolved.Value = 1;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region metodi privati
        /// <summary>
        /// Passes _RamGlobale and _RamVerifica to general.CopiaStrutturaVerifica and then runs
        /// ControllaPagineModificate with true, in that order.
        /// </summary>
        public void InizializzaStrutturaVerifica()
        {
            general.CopiaStrutturaVerifica(ref _RamGlobale, _RamVerifica);

            ControllaPagineModificate("", true);
        }

        /// <summary>
        /// Saves _RamGlobale.Logger for the current client to INIMDATA.FDB under
        /// _DatiGlobali.path_data; a Seriale of zero or below stops with a warning instead. The
        /// warning's caption is the sender's text, so the handler must be raised by a
        /// ToolStripButton or the cast throws.
        /// </summary>
        private void ScriviDataLogger(Object sender, System.EventArgs e)
        {
            if (_Cliente.Seriale <= 0)
            {
                MessageBox.Show(StringheFunct.CercaStringa(3157, _DatiGlobali.StringheGlobali), ((System.Windows.Forms.ToolStripButton)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                database mydb = new database();
                mydb.SaveLogger(_Cliente.Seriale, _DatiGlobali.path_data + "INIMDATA.FDB", _RamGlobale.Logger, _DatiGlobali.StringheGlobali, _Cliente.Modello);
            }
        }

        /// <summary>
        /// Loads the stored logger for the current client from the same database file and shows it;
        /// a null DataSet leaves the form unchanged. The Seriale check and ToolStripButton cast
        /// work as in ScriviDataLogger.
        /// </summary>
        private void LeggiDataLogger(Object sender, System.EventArgs e)
        {
            if (_Cliente.Seriale <= 0)
            {
                MessageBox.Show(StringheFunct.CercaStringa(3156, _DatiGlobali.StringheGlobali), ((System.Windows.Forms.ToolStripButton)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                database mydb = new database();
                DataSet tmpds = mydb.LoadLogger(_Cliente.Seriale, _DatiGlobali.path_data + "INIMDATA.FDB");
                if (tmpds != null)
                {
                    LoggerToForm(tmpds);
                }
            }
        }
        /// <summary>
        /// Reads the logger from the device over the local serial port set in CommSettings[0],
        /// showing progress in status bar panel 1. The user code check with Codice[1].pin must
        /// succeed before leggiLogger is called, and the result reaches the grid through
        /// LoggerToForm(null), whereas LeggiDataLogger passes a DataSet.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            byte bytestoRead = 172;
            Cursor.Current = Cursors.WaitCursor;
            // The progress maximum estimates the frames to read, scaled by 1 + 1.5 × LenFrame /
            // 63; with LenFrame 4 it is 43 × (1 + 6/63) ≈ 47.1, truncated to 47.
            ultraStatusBar1.Panels[1].ProgressBarInfo.Maximum = (int)(bytestoRead / _DatiGlobali.CommSettings[0].LenFrame * (1d + 1.5d * _DatiGlobali.CommSettings[0].LenFrame / 63d));
            ultraStatusBar1.Panels[1].ProgressBarInfo.Value = 0;

            Comm myComm = new Comm(_DatiGlobali, _RamGlobale, ultraStatusBar1.Panels[1], false, false);
            SerialPort MapPort = new SerialPort();
            MapPort.BaudRate = _DatiGlobali.CommSettings[0].SerialeLocale.BaudRate;
            MapPort.PortName = _DatiGlobali.CommSettings[0].SerialeLocale.NumPorta;
            MapPort.Parity = _DatiGlobali.CommSettings[0].SerialeLocale.Parity;
            MapPort.StopBits = _DatiGlobali.CommSettings[0].SerialeLocale.StopBit;
            MapPort.ReadTimeout = 2000;
            MapPort.WriteTimeout = 2000;
            // The logger structure goes through InizializzaLogger before any read, whether or not
            // the code check and read then succeed.
            general tmpSomma = new general();
            tmpSomma.InizializzaLogger(ref _RamGlobale.Logger);


            // verificaCodiceUtente takes _Cliente.Firmware by ref, so the firmware string used
            // elsewhere for Release comparisons can change here.
            if (myComm.verificaCodiceUtente(ref _Cliente.Firmware, _RamGlobale.Codici.Codice[1].pin, MapPort))
            {
                if (myComm.leggiLogger(ref _RamGlobale.Logger, MapPort))
                {
                    // On success the bar is shown full for one second, with DoEvents letting the
                    // status bar repaint while the UI thread waits, then cleared before the data
                    // is displayed.
                    ultraStatusBar1.Panels[1].ProgressBarInfo.Value = ultraStatusBar1.Panels[1].ProgressBarInfo.Maximum;
                    Application.DoEvents();
                    Thread.Sleep(1000);
                    ultraStatusBar1.Panels[1].ProgressBarInfo.Value = 0;
                    Application.DoEvents();
                    LoggerToForm(null);
                }
            }
            else
            {
                MapPort.Dispose();
            }

            // The bar is cleared and the port released on every path, including a failed check or
            // read.
            ultraStatusBar1.Panels[1].ProgressBarInfo.Value = 0;
            Application.DoEvents();
            MapPort.Dispose();
            Cursor.Current = Cursors.Default;
        }
        #endregion

        /// <summary>
        /// Validates a changed cell of the events grid. Output columns are named "outon" or
        /// "outoff" followed by the output number: "outon3" gives IndexOf("on") = 3, so the digit
        /// is read at position 5, while "outoff3" has no "on" and its digit is at position 6; both
        /// become index 2 after the decrement. A change refused here skips the group rules further
        /// down.
        /// </summary>
        private void ugEventi_CellChange(object sender, CellEventArgs e)
        {
            bool accettato = true;
            if (e.Cell.Column.Key.Substring(0, 3) == "out")
            {
                // Row 41 cannot drive outputs when the firmware is below general.Release[1]; the
                // tick is cleared and the change refused.
                if (e.Cell.Row.Index == 41 && general.ConvertiToDouble(_Cliente.Firmware) < general.ConvertiToDouble(general.Release[1]))
                {
                    e.Cell.Value = false;
                    accettato = false;
                }
                else
                {
                    byte outnum;
                    if (e.Cell.Column.Key.IndexOf("on") > 0) outnum = Convert.ToByte(e.Cell.Column.Key.Substring(5, 1));
                    else outnum = Convert.ToByte(e.Cell.Column.Key.Substring(6, 1));
                    outnum--;
                    // An output whose "usacome" is 2 cannot be driven by events; this is the same
                    // value for which the outputs grid locks "polarita".
                    if (_RamGlobale.Uscite.Uscita[outnum].usacome == 2)
                    {
                        e.Cell.Value = false;
                        accettato = false;
                    }
                    else
                    {
                        // Index 4 is the fifth output, the one locked as row 4 of the outputs
                        // grid; while flagAbilitaOutS is on its tick is cleared.
                        if (outnum == 4)
                        {
                            if (general.IsBitSet((byte)(_RamGlobale.Parametri.Opzioni >> 8), (byte)flagsOpzioniGlobali.flagAbilitaOutS))
                            {
                                e.Cell.Value = false;
                                accettato = true;
                            }
                        }
                    }
                }
            }

            if (accettato)
            {
                // With autobistabili on, ticking an "on" output on the first row of a pair copies
                // the tick into the "outoff" column of the next row; ticking "outon2" on row 21
                // sets "outoff2" on row 22.
                if (e.Cell.Column.Group.Key == "on")
                {
                    if (_RamGlobale.Parametri.autobistabili)
                    {
                        // riga con outon e outoff solo se la riga e' la prima del gruppo (part. est, prog locale, rete)
                        if (e.Cell.Row.Index == 21 || e.Cell.Row.Index == 23 || e.Cell.Row.Index == 25 || e.Cell.Row.Index == 27 || e.Cell.Row.Index == 37 || e.Cell.Row.Index == 42 || e.Cell.Row.Index == 44)
                        {
                            int relennumber = Convert.ToByte(e.Cell.Column.Key.Substring(5, 1));
                            ugEventi.Rows[e.Cell.Row.Index + 1].Cells["outoff" + Convert.ToString(relennumber)].Value = Convert.ToBoolean(e.Cell.EditorResolved.Value);
                        }
                    }
                }
                else
                {
                    // For the other column groups some rows must keep fields empty: row 41 on old
                    // firmware, rows 27, 28 and 33 for messages, numbers, SMS and codes, and the
                    // forced-line columns on rows 23 and 25. Rows 24 and 26 accept any change.
                    switch (e.Cell.Row.Index)
                    {
                        case 41: // part esterna
                            if (general.ConvertiToDouble(_Cliente.Firmware) < general.ConvertiToDouble(general.Release[1]))
                            {
                                if (e.Cell.Column.Key == "eventcode") e.Cell.Value = 0;
                                else e.Cell.Value = false;
                            }
                            break;
                        case 27: // batt baassa, batt assente
                        case 28:
                        case 33: // malfunzionamento
                            if (e.Cell.Column.Key == "eventcode") e.Cell.Value = 0;
                            else
                            {
                                if (e.Cell.Column.Group.Key == "messaggivocali" || e.Cell.Column.Group.Key == "numeritel" || e.Cell.Column.Group.Key == "smsnumeritel" || e.Cell.Column.Group.Key == "cidnumeritel") e.Cell.Value = false;
                                else
                                {
                                    if (e.Cell.Column.Group.Key == "smsmess" || e.Cell.Column.Group.Key == "codici") e.Cell.Value = 0;
                                }
                            }
                            break;
                        case 23: // mancanza rete
                            if (e.Cell.Column.Key == "forzaselPSTN") e.Cell.Value = false;
                            break;
                        case 25: // guasto gsm
                            if (e.Cell.Column.Key == "forzaselGSM") e.Cell.Value = false;
                            break;
                        case 24: // restore rete
                            break;
                        case 26: // ripristino gsm
                            break;
                    }
                }
            }
            // From firmware general.Release[2] onwards, ticking "forzasegper" on rows 12 to 19
            // shows a notice; segnalazione is set true afterwards and nothing here resets it, so
            // later ticks stay silent.
            if (general.ConvertiToDouble(_Cliente.Firmware) >= general.ConvertiToDouble(general.Release[2]))
            {
                if (e.Cell.Column.Key == "forzasegper")
                {
                    if (e.Cell.Row.Index >= 12 && e.Cell.Row.Index <= 19) // FORZA PARZIALI, FORZA SEGNALAZIONI
                    { 
                        if (!segnalazione)
                        {
                            if (Convert.ToBoolean(e.Cell.EditorResolved.Value))
                            {
                                MessageBox.Show(StringheFunct.CercaStringa(3209, _DatiGlobali.StringheGlobali));
                                segnalazione = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the drop-down lists of row 41 closed on firmware below general.Release[1] for the
        /// SMS message and CID columns, the same condition under which ugEventi_CellChange resets
        /// that row.
        /// </summary>
        private void ugEventi_BeforeCellListDropDown(object sender, CancelableCellEventArgs e)
        {
            if (e.Cell.Row.Index == 41 && general.ConvertiToDouble(_Cliente.Firmware) < general.ConvertiToDouble(general.Release[1]) && (e.Cell.Column.Key == "smsmess" || e.Cell.Column.Key == "classcode" || e.Cell.Column.Key == "eventcode" || e.Cell.Column.Key == "qual"))
            {
                e.Cancel = true;
            }
           
        }

        /// <summary>
        /// Keeps dependent cells consistent when a list item is picked: item 2 for "usacome" sets
        /// "polarita" to 0, and any "tipo" other than item 1 zeroes "tempoon". The rule follows the
        /// selected item's position in the list, not the cell value.
        /// </summary>
        private void ugUscite_CellListSelect(object sender, CellEventArgs e)
        {
            if(e.Cell.Column.Key== "usacome")
            {
                if(general.ConvertiToInt16(e.Cell.ValueListResolved.SelectedItemIndex) == 2)
                {
                    ugUscite.Rows[e.Cell.Row.Index].Cells["polarita"].Value = 0;
                }
            }

            if (e.Cell.Column.Key == "tipo")
            {
                if (general.ConvertiToInt16(e.Cell.ValueListResolved.SelectedItemIndex) != 1)
                {
                    ugUscite.Rows[e.Cell.Row.Index].Cells["tempoon"].Value = 0;
                }
            }
        }

        /// <summary>
        /// The phone number column keyed "3056" accepts only digits and the characters * # , +,
        /// with general.ControlloKeyPress also given 20; other columns of this grid are not
        /// filtered.
        /// </summary>
        private void ugNumTel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (ugNumTel.ActiveCell != null)
            {
                if (ugNumTel.ActiveCell.Column.Key == "3056")
                {
                    char[] charok = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', '*', '#', ',', '+' };
                    e.Handled = general.ControlloKeyPress(20, e, charok);
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Double-clicking the "grpcalibra" header collapses or expands that group. The state is
        /// read from the group's second column: if it is visible, every column but "aprichiudi" is
        /// hidden and the group caption moves into the "aprichiudi" header; if hidden, the reverse
        /// happens. Each row's "aprichiudi" cell then gets image 16 when collapsed and 15 when
        /// expanded.
        /// </summary>
        private void ugUscite_DoubleClickHeader(object sender, DoubleClickHeaderEventArgs e)
        {
            // nasconde o visualizza gruppi o prima colonna
            if (e.Header.Group.Key == "grpcalibra")
            {
                bool attesta = !ugUscite.DisplayLayout.Bands[0].Groups["grpcalibra"].Columns[1].Hidden;

                foreach (UltraGridColumn column in e.Header.Group.Columns)
                {
                    if (column.Key != "aprichiudi")
                    {
                        column.Hidden = attesta;
                    }
                    else // colonna aprichiudi e intestazioni gruppo
                    {
                        if (attesta)
                        {
                            column.Header.Caption = e.Header.Group.Header.Caption;
                            e.Header.Group.Header.Caption = "";
                        }
                        else
                        {
                            e.Header.Group.Header.Caption = column.Header.Caption;
                            column.Header.Caption = "";
                        }
                    }
                    // Each column is resized after being hidden or shown so its width fits the
                    // changed header caption.
                    column.PerformAutoResize(PerformAutoSizeType.VisibleRows, true);
                }
                foreach (UltraGridRow row in ugUscite.Rows)
                {
                    if (attesta)
                    {
                        row.Cells["aprichiudi"].Value = imageList1.Images[16];
                    }
                    else
                    {
                        row.Cells["aprichiudi"].Value = imageList1.Images[15];
                    }
                }
            }
        }

        /// <summary>
        /// Only column headers are passed on to ScopriNascondiGruppi, with the column key; group
        /// headers have no Column and are ignored.
        /// </summary>
        private void ugEventi_DoubleClickHeader(object sender, DoubleClickHeaderEventArgs e)
        {
            if (e.Header.Column != null) ScopriNascondiGruppi(e.Header.Column.Key);
        }

        private void ugSms_CellChange(object sender, CellEventArgs e)
        {
        }


    }
}
