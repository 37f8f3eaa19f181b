/*
 * Event handlers for the main form that change the installer and user codes on the connected
 * device, run a full read-then-write cycle with status-bar progress, limit editing in the events
 * grid, print the logger grid and preset two track bars from the firmware version. They share
 * `_RamGlobale` (where the code slots live), `_DatiGlobali` (serial settings and the string table)
 * and `_Cliente`, which goes by ref to `Comm`. Each device exchange calls `LoadFromPanel` first
 * and calls `SendToPanel` only when the load returns 0.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using FirebirdSql.Data.Isql;
using System.Threading;
using System.IO.Ports;
using FirebirdSql.Data.FirebirdClient;
using globaldef;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDock;
using Infragistics.Shared;
using myLib;

namespace Centrale1
{
	/// <summary>
	/// Summary description for Cen1MainForm_p.
	/// </summary>
	public partial class Cen1MainForm_p : System.Windows.Forms.Form
	{
		// btncambiacodice_Click
		private void btncambiacodice_Click(object sender, System.EventArgs e)
		{
			// The texts are compared untrimmed here, while the enabling check trims them, so
			// entries that differ only by outer spaces enable the button but do nothing when
			// clicked.
			if (ednewcodinst.Text == ednewcodinst2.Text)
			{
				// The current installer code is stored before talking to the panel (Comm takes it when built).
				_RamGlobale.Codici.Codice[0].pin = (edcodinst.Text).Trim();
				Comm COM = new Comm(_DatiGlobali,_RamGlobale, ultraStatusBar1.Panels[1], true, false);

				SerialPort PortComm = new SerialPort();

				PortComm.BaudRate = _DatiGlobali.CommSettings[0].SerialeLocale.BaudRate;
				PortComm.PortName = _DatiGlobali.CommSettings[0].SerialeLocale.NumPorta;
				PortComm.Parity = _DatiGlobali.CommSettings[0].SerialeLocale.Parity;
				PortComm.StopBits = _DatiGlobali.CommSettings[0].SerialeLocale.StopBit;
				PortComm.ReadTimeout = 2000;
				PortComm.WriteTimeout = 2000;

				// Slot 0 is loaded with the current code typed by the user. Any nonzero result
				// skips the send, and slot 0 keeps the old code set just above.
				if (COM.LoadFromPanel(ref _Cliente, 0, edcodinst.Text, false) == 0)
				{
					if (COM.SendToPanel(ref _Cliente, 0, ednewcodinst.Text, false) == 0)
					{
						// The stored pin and the text box change only after the send returns 0, so
						// the field shows the code in effect on the device.
						_RamGlobale.Codici.Codice[0].pin = (ednewcodinst.Text).Trim();
						edcodinst.Text = _RamGlobale.Codici.Codice[0].pin;
					}             
				}
																		
				PortComm.Dispose();
				Cursor.Current = Cursors.Default; 
             }

			
		}

		// ednewcodinst2_TextChanged
		private void ednewcodinst2_TextChanged(object sender, System.EventArgs e)
		{
			// The button is enabled only when both trimmed entries match and are at least 4
			// characters long. For example, "1234" and " 1234" enable it, but "123" twice does
			// not.
			btncambiacodice.Enabled = (ednewcodinst.Text.Trim() == ednewcodinst2.Text.Trim()) && (ednewcodinst2.Text.Trim() != "") && (ednewcodinst2.Text.Trim().Length >= 4) ;
		}

		private void ugSms_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{

		}

		// ugSms_BeforeCellActivate
		private void ugSms_BeforeCellActivate(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
		{}

		// ugFunzNumTel_CellChange
		private void ugFunzNumTel_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
      
		}

		private void ugEventi_BeforeEnterEditMode(object sender, CancelEventArgs e)
		{
			// Shifting right by 8 and casting to byte keeps only bits 8–15 of `Opzioni`. Position
			// 6 of that byte is then tested.
			if (myLib.general.IsBitSet((byte)(_RamGlobale.Parametri.Opzioni >> 8), 6))
				{
					UltraGridRow rowActive =  ugEventi.ActiveRow;

					if (rowActive != null)
					{
						// In rows 16 to 19 inclusive, only the "log" column may be edited, and
						// entering edit mode in any other cell is cancelled.
						if ((rowActive.Index >= 16) && (rowActive.Index <= 19))
						{							
							if (ugEventi.ActiveCell.Column.Key != "log")
								e.Cancel=true;
						}
					}
					
				}
		}

        private void tbPrintLogger_Click(object sender, EventArgs e)
        {
            // Group-by is reset on every column of band 0 so the logger is printed as a flat
            // table.
            foreach (UltraGridColumn Col in ugLogger.DisplayLayout.Bands[0].Columns)
                Col.ResetIsGroupByColumn();


            if (ugLogger.Rows.Count > 0)
            {
                Cursor.Current = Cursors.WaitCursor;

                PrintManager StampaLogger = new PrintManager(_DatiGlobali, _Cliente, _RamGlobale);
                StampaLogger.FrmStampa = new Personal.FormStampa(_DatiGlobali);
                StampaLogger.ScriviTabellaLogger(ultraDockManager1.ControlPanes["logger"].Text, ref ugLogger);
                StampaLogger.FrmStampa.ultraPrintPreviewDialog1.Document = StampaLogger.FrmStampa.ultraPrintDocument1;
                // The wait cursor is cleared before the modal preview opens, so the user does not
                // see it during the preview.
                Cursor.Current = Cursors.Default;
                StampaLogger.FrmStampa.ultraPrintPreviewDialog1.ShowDialog();
                // The document is detached from the dialog before the form that owns both is
                // disposed.
                StampaLogger.FrmStampa.ultraPrintPreviewDialog1.Document = null;
                StampaLogger.FrmStampa.Dispose();
            }
        }


		// ugFunzNumTel_InitializeLayout
		private void ugFunzNumTel_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{

   
		}

		// ugFunzNumTel_KeyPress
		private void ugFunzNumTel_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		}

		// btInit_Click
		private void btInit_Click(object sender, System.EventArgs e)
		{
			FormToStruct("evprog");

			// If any of the three dates is already past, the message at index 91 of the string
			// table is shown and nothing is sent.
			if ((_RamGlobale.EvProg.ev_scad_sim < DateTime.Now) ||
				(_RamGlobale.EvProg.evento_manu < DateTime.Now) ||
				(_RamGlobale.EvProg.evento_test < DateTime.Now))
				
			{
				MessageBox.Show(StringheFunct.CercaStringa(91, _DatiGlobali.StringheGlobali, 0, false));
				return;
			}




			int Cicli = 4191;
			Cursor.Current = Cursors.WaitCursor;
			// The maximum scales the step count by frame length. With `LenFrame` 63 the factor is
			// 1 + 0.8 = 1.8, giving about 4191 / 63 × 1.8 ≈ 119, truncated by the int cast.
			ultraStatusBar1.Panels[1].ProgressBarInfo.Maximum = (int)(Cicli/_DatiGlobali.CommSettings[0].LenFrame*(1+0.8*_DatiGlobali.CommSettings[0].LenFrame/63)) ;
			ultraStatusBar1.Panels[1].ProgressBarInfo.Value = 0;

			Comm COM = new Comm(_DatiGlobali, _RamGlobale, ultraStatusBar1.Panels[1],false, true);

			SerialPort PortComm = new SerialPort();

			PortComm.BaudRate = _DatiGlobali.CommSettings[0].SerialeLocale.BaudRate;
			PortComm.PortName = _DatiGlobali.CommSettings[0].SerialeLocale.NumPorta;
			PortComm.Parity = _DatiGlobali.CommSettings[0].SerialeLocale.Parity;
			PortComm.StopBits = _DatiGlobali.CommSettings[0].SerialeLocale.StopBit;
			PortComm.ReadTimeout = 2000;
			PortComm.WriteTimeout = 2000;

			// Index 255 with the stored installer pin and a true last argument is used here,
			// instead of a single slot. The send follows only if the load returns 0.
			if (COM.LoadFromPanel(ref _Cliente, 255, _RamGlobale.Codici.Codice[0].pin, true) == 0)
			{
		


				// The send's result is not checked, and the progress bar is filled regardless.
				COM.SendToPanel(ref _Cliente, 255, _RamGlobale.Codici.Codice[0].pin, true);
				ultraStatusBar1.Panels[1].ProgressBarInfo.Value = ultraStatusBar1.Panels[1].ProgressBarInfo.Maximum;
				// Events are pumped so the full bar repaints, held for one second, then reset.
				Application.DoEvents();
				Thread.Sleep(1000);
	
				ultraStatusBar1.Panels[1].ProgressBarInfo.Value = 0;
				Application.DoEvents();
			}




			ultraStatusBar1.Panels[1].ProgressBarInfo.Value = 0;
			Application.DoEvents();

			PortComm.Dispose();
			Cursor.Current = Cursors.Default;

		}

		
		private void ugEventi_BeforePerformAction(object sender, BeforeUltraGridPerformActionEventArgs e)
		{
			// Users cannot append rows to the events grid.
			if (e.UltraGridAction == UltraGridAction.AppendRow)
			{
				e.Cancel=true;
			}
		}

		// ugFunzNumTel_Click
		private void ugFunzNumTel_Click(object sender, System.EventArgs e)
		{

          
		}

		// ugFunzNumTel_Click_1
		private void ugFunzNumTel_Click_1(object sender, System.EventArgs e)
		{
		
		}

		private void ultraDockManager1_BeforeToggleDockState(object sender, Infragistics.Win.UltraWinDock.CancelablePaneEventArgs e)
		{
			
			// `Convert.ToString` turns a null key into an empty string, so panes with a null or
			// empty key cannot change dock state.
			if (Convert.ToString(e.Pane.Key) == "")
				e.Cancel = true;
		}

		// ultraButton1_Click
		private void ultraButton1_Click(object sender, EventArgs e)
		{
			// If the numeric firmware is at or above `Release[2]`, both bars are set to 5.
			// Otherwise they are set to 6 and 4.
			if (myLib.general.ConvertiToDouble(_Cliente.Firmware) >= myLib.general.ConvertiToDouble(general.Release[2]))
			{
				trackBar1.Value = 5;
				trackBar2.Value = 5;
			}
			else
			{
				trackBar1.Value = 6;
				trackBar2.Value = 4;
			}
		}

		// edNewCodUte2_TextChanged;
		private void edNewCodUte2_TextChanged(object sender, EventArgs e)
		{
			// This applies the same enabling rule as the installer code, checked against the
			// user-code fields.
			btncambiacodiceutente.Enabled = (edNewCodUte.Text.Trim() == edNewCodUte2.Text.Trim()) && (edNewCodUte2.Text.Trim() != "") && (edNewCodUte2.Text.Trim().Length >= 4) ;
		}

		// btncambiacodiceutente_Click;
		private void btncambiacodiceutente_Click(object sender, EventArgs e)
		{
			if (edNewCodUte.Text == edNewCodUte2.Text)
			{
				Comm COM = new Comm(_DatiGlobali, _RamGlobale, ultraStatusBar1.Panels[1], true, false);

				SerialPort PortComm = new SerialPort();

				PortComm.BaudRate = _DatiGlobali.CommSettings[0].SerialeLocale.BaudRate;
				PortComm.PortName = _DatiGlobali.CommSettings[0].SerialeLocale.NumPorta;
				PortComm.Parity = _DatiGlobali.CommSettings[0].SerialeLocale.Parity;
				PortComm.StopBits = _DatiGlobali.CommSettings[0].SerialeLocale.StopBit;
				PortComm.ReadTimeout = 2000;
				PortComm.WriteTimeout = 2000;

				// Slot 1 holds the user code and is set to the current entry before the load, just
				// as slot 0 is for the installer code.
				_RamGlobale.Codici.Codice[1].pin = (edcodute.Text).Trim();

				if (COM.LoadFromPanel(ref _Cliente, 1, edcodute.Text, false) == 0)
				{
					if (COM.SendToPanel(ref _Cliente, 1, edNewCodUte.Text, false) == 0)
					{
						// The pin and the field are updated only after both the load and the send
						// return 0.
						_RamGlobale.Codici.Codice[1].pin = (edNewCodUte.Text).Trim();
						edcodute.Text = _RamGlobale.Codici.Codice[1].pin;
					}             
				}
																		
				PortComm.Dispose();
				Cursor.Current = Cursors.Default; 
			}
		}
	}
}
