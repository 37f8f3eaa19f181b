/*
 * Copies configuration values between the ultraGrid1/ultraDataSource1 grid and the in-memory _ram
 * structure, choosing the table from _pagina: StructToForm fills the grid, and the FormClosing
 * handler and the print button write the grid back. Grid event handlers keep dependent cells
 * consistent while editing: class codes, zone types and voice-message quality. A toolbar button
 * copies selected voice messages from a language-specific data file into
 * _ram.MessaggiVocali.buffmsg. For the insertion-modes page, panel4 draws an icon preview from
 * bits in _ram.Icona, using pixel positions held in the x and y matrices that initMatrix fills.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;


using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
namespace Centrale2
{   
    public partial class riepilogo_generico : Form
    {
        /// <summary>
        /// Writes grid row i back into _ram. Rows below MAX_NUM_USCITE_FISSE go to Uscite[i] and
        /// Descrizioni.uscitefisse[i] at the same index. Later rows go to Terminali and
        /// Descrizioni.logici at the index held in the row's hidden "_ID" cell. Column 0 is the
        /// description and column 2 the tempo_mono value. The flag in column 3 goes to bit 7 of
        /// tempo_mono, and the check columns 4 to 9 go to bits 0 to 5 of opt_out.opzioni.
        /// </summary>
        private void formToStructUscita(int i)
        {
            // Any conversion or index error is swallowed. Fields assigned before the failing line
            // stay written, and the rest of the row keeps its old values.
            try
            {
                if (i < general.MAX_NUM_USCITE_FISSE)
                {
                    _ram.Descrizioni.uscitefisse[i].descrizione = System.Convert.ToString(ultraGrid1.Rows[i].Cells[0].Value);
                    // Column 2 is written first because the next step only changes bit 7 of this
                    // value. The order matters: with the steps swapped, this assignment would
                    // overwrite the flag.
                    _ram.Uscite[i].tempo_mono = System.Convert.ToByte(ultraGrid1.Rows[i].Cells[2].Value);
                    // The flag comes from the data source row with the same index i, not from the
                    // grid cell. Any nonzero value calls SetBit with bit position 7 and true; zero
                    // passes false.
                    if (System.Convert.ToByte(ultraDataSource1.Rows[i].GetCellValue(3)) == 0)
                        _ram.Uscite[i].tempo_mono = myLib.general.SetBit(_ram.Uscite[i].tempo_mono,7,false);
                    else
                        _ram.Uscite[i].tempo_mono = myLib.general.SetBit(_ram.Uscite[i].tempo_mono,7,true);

                    // Each check cell is turned into a bool and passed to SetBit with its own bit
                    // position: column 4 goes to bit 0 and so on up to column 9 for bit 5. Other
                    // bits of opzioni are passed through SetBit unchanged as input.
                    _ram.Uscite[i].opt_out.opzioni = myLib.general.SetBit(_ram.Uscite[i].opt_out.opzioni, 0, System.Convert.ToBoolean(ultraGrid1.Rows[i].Cells[4].Value));
                    _ram.Uscite[i].opt_out.opzioni = myLib.general.SetBit(_ram.Uscite[i].opt_out.opzioni, 1, System.Convert.ToBoolean(ultraGrid1.Rows[i].Cells[5].Value));
                    _ram.Uscite[i].opt_out.opzioni = myLib.general.SetBit(_ram.Uscite[i].opt_out.opzioni, 2, System.Convert.ToBoolean(ultraGrid1.Rows[i].Cells[6].Value));
                    _ram.Uscite[i].opt_out.opzioni = myLib.general.SetBit(_ram.Uscite[i].opt_out.opzioni, 3, System.Convert.ToBoolean(ultraGrid1.Rows[i].Cells[7].Value));
                    _ram.Uscite[i].opt_out.opzioni = myLib.general.SetBit(_ram.Uscite[i].opt_out.opzioni, 4, System.Convert.ToBoolean(ultraGrid1.Rows[i].Cells[8].Value));
                    _ram.Uscite[i].opt_out.opzioni = myLib.general.SetBit(_ram.Uscite[i].opt_out.opzioni, 5, System.Convert.ToBoolean(ultraGrid1.Rows[i].Cells[9].Value));
                }
                else
                {
                    // The target index comes from the hidden "_ID" column, not from the row
                    // position. A value outside 0–255 makes Convert.ToByte throw, which the catch
                    // below swallows.
                    byte id = System.Convert.ToByte(ultraGrid1.Rows[i].Cells["_ID"].Value);
                    _ram.Descrizioni.logici[id].descrizione = System.Convert.ToString(ultraGrid1.Rows[i].Cells[0].Value);
                    _ram.Terminali[id].tempo_mono = System.Convert.ToByte(ultraGrid1.Rows[i].Cells[2].Value);
                    if (System.Convert.ToByte(ultraDataSource1.Rows[i].GetCellValue(3)) == 0)
                        _ram.Terminali[id].tempo_mono = myLib.general.SetBit(_ram.Terminali[id].tempo_mono,7,false);
                    else
                        _ram.Terminali[id].tempo_mono = myLib.general.SetBit(_ram.Terminali[id].tempo_mono,7,true);
                    _ram.Terminali[id].opt_out.opzioni = myLib.general.SetBit(_ram.Terminali[id].opt_out.opzioni, 0, System.Convert.ToBoolean(ultraGrid1.Rows[i].Cells[4].Value));
                    _ram.Terminali[id].opt_out.opzioni = myLib.general.SetBit(_ram.Terminali[id].opt_out.opzioni, 1, System.Convert.ToBoolean(ultraGrid1.Rows[i].Cells[5].Value));
                    _ram.Terminali[id].opt_out.opzioni = myLib.general.SetBit(_ram.Terminali[id].opt_out.opzioni, 2, System.Convert.ToBoolean(ultraGrid1.Rows[i].Cells[6].Value));
                    _ram.Terminali[id].opt_out.opzioni = myLib.general.SetBit(_ram.Terminali[id].opt_out.opzioni, 3, System.Convert.ToBoolean(ultraGrid1.Rows[i].Cells[7].Value));
                    _ram.Terminali[id].opt_out.opzioni = myLib.general.SetBit(_ram.Terminali[id].opt_out.opzioni, 4, System.Convert.ToBoolean(ultraGrid1.Rows[i].Cells[8].Value));
                    _ram.Terminali[id].opt_out.opzioni = myLib.general.SetBit(_ram.Terminali[id].opt_out.opzioni, 5, System.Convert.ToBoolean(ultraGrid1.Rows[i].Cells[9].Value));

                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Same mapping as formToStructUscita, applied to every grid row in order. A single try
        /// wraps the whole loop, so the first row that throws stops the copy: earlier rows are
        /// saved and all later rows keep their old _ram values.
        /// </summary>
        private void formToStructUscite()
        {
            try 
            {
                byte id;
                for (byte i = 0; i < ultraGrid1.Rows.Count; i++)
                {
                    if (i < general.MAX_NUM_USCITE_FISSE)
                    {
                        _ram.Descrizioni.uscitefisse[i].descrizione = System.Convert.ToString(ultraGrid1.Rows[i].Cells[0].Value);
                        _ram.Uscite[i].tempo_mono = System.Convert.ToByte(ultraGrid1.Rows[i].Cells[2].Value);
                        if (System.Convert.ToByte(ultraDataSource1.Rows[i].GetCellValue(3)) == 0)
                            _ram.Uscite[i].tempo_mono = myLib.general.SetBit(_ram.Uscite[i].tempo_mono,7,false);
                        else
                            _ram.Uscite[i].tempo_mono = myLib.general.SetBit(_ram.Uscite[i].tempo_mono,7,true);

                        _ram.Uscite[i].opt_out.opzioni = myLib.general.SetBit(_ram.Uscite[i].opt_out.opzioni, 0, System.Convert.ToBoolean(ultraGrid1.Rows[i].Cells[4].Value));
                        _ram.Uscite[i].opt_out.opzioni = myLib.general.SetBit(_ram.Uscite[i].opt_out.opzioni, 1, System.Convert.ToBoolean(ultraGrid1.Rows[i].Cells[5].Value));
                        _ram.Uscite[i].opt_out.opzioni = myLib.general.SetBit(_ram.Uscite[i].opt_out.opzioni, 2, System.Convert.ToBoolean(ultraGrid1.Rows[i].Cells[6].Value));
                        _ram.Uscite[i].opt_out.opzioni = myLib.general.SetBit(_ram.Uscite[i].opt_out.opzioni, 3, System.Convert.ToBoolean(ultraGrid1.Rows[i].Cells[7].Value));
                        _ram.Uscite[i].opt_out.opzioni = myLib.general.SetBit(_ram.Uscite[i].opt_out.opzioni, 4, System.Convert.ToBoolean(ultraGrid1.Rows[i].Cells[8].Value));
                        _ram.Uscite[i].opt_out.opzioni = myLib.general.SetBit(_ram.Uscite[i].opt_out.opzioni, 5, System.Convert.ToBoolean(ultraGrid1.Rows[i].Cells[9].Value));

                    }
                    else
                    {
                        // Terminal rows are addressed by their "_ID" value. Two rows with the same
                        // ID therefore write the same Terminali entry, and the later row wins.
                        id = System.Convert.ToByte(ultraGrid1.Rows[i].Cells["_ID"].Value);
                        _ram.Descrizioni.logici[id].descrizione = System.Convert.ToString(ultraGrid1.Rows[i].Cells[0].Value);
                        _ram.Terminali[id].tempo_mono  = System.Convert.ToByte(ultraGrid1.Rows[i].Cells[2].Value);
                        if (System.Convert.ToByte(ultraDataSource1.Rows[i].GetCellValue(3)) == 0)
                            _ram.Terminali[id].tempo_mono = myLib.general.SetBit(_ram.Terminali[id].tempo_mono,7,false);
                        else
                            _ram.Terminali[id].tempo_mono = myLib.general.SetBit(_ram.Terminali[id].tempo_mono, 7, true);
                        
                        _ram.Terminali[id].opt_out.opzioni = myLib.general.SetBit(_ram.Terminali[id].opt_out.opzioni, 0, System.Convert.ToBoolean(ultraGrid1.Rows[i].Cells[4].Value));
                        _ram.Terminali[id].opt_out.opzioni = myLib.general.SetBit(_ram.Terminali[id].opt_out.opzioni, 1, System.Convert.ToBoolean(ultraGrid1.Rows[i].Cells[5].Value));
                        _ram.Terminali[id].opt_out.opzioni = myLib.general.SetBit(_ram.Terminali[id].opt_out.opzioni, 2, System.Convert.ToBoolean(ultraGrid1.Rows[i].Cells[6].Value));
                        _ram.Terminali[id].opt_out.opzioni = myLib.general.SetBit(_ram.Terminali[id].opt_out.opzioni, 3, System.Convert.ToBoolean(ultraGrid1.Rows[i].Cells[7].Value));
                        _ram.Terminali[id].opt_out.opzioni = myLib.general.SetBit(_ram.Terminali[id].opt_out.opzioni, 4, System.Convert.ToBoolean(ultraGrid1.Rows[i].Cells[8].Value));
                        _ram.Terminali[id].opt_out.opzioni = myLib.general.SetBit(_ram.Terminali[id].opt_out.opzioni, 5, System.Convert.ToBoolean(ultraGrid1.Rows[i].Cells[9].Value));
                        
                    }
                    
                }
            }
            catch (Exception)
            {
               
            }
        }

        /// <summary>
        /// Copies the first MAX_NUM_PARTIZIONI grid rows into _ram.Aree and Descrizioni.aree. It
        /// has no try block, so a conversion error or a grid with fewer rows throws to the caller.
        /// Columns: 0 description, 1/2 exit time and its bit-7 flag, 3/4 entry time and flag, 5
        /// tempo_ronda, 6 autoreset, 7 reset_tel, 8 tempo_preavviso, 9 timer, 10 self_arm.
        /// </summary>
        private void FormToStructPartizioni()
        {
            for (byte i = 0; i < general.MAX_NUM_PARTIZIONI; i++)
            {
                _ram.Descrizioni.aree[i].descrizione = Convert.ToString(ultraGrid1.Rows[i].Cells[0].Value);
                _ram.Aree[i].tempo_uscita = Convert.ToByte(ultraGrid1.Rows[i].Cells[1].Value);
                // Unlike the outputs page, this flag is read from the grid cell. It is applied
                // after column 1 so the bit survives; for example, 10 with flag 1 goes to
                // SetBit(10, 7, true).
                if (Convert.ToByte(ultraGrid1.Rows[i].Cells[2].Value) == 0)
                    _ram.Aree[i].tempo_uscita = myLib.general.SetBit(_ram.Aree[i].tempo_uscita,7,false);
                else
                    _ram.Aree[i].tempo_uscita = myLib.general.SetBit(_ram.Aree[i].tempo_uscita,7,true);

                _ram.Aree[i].tempo_ingresso = Convert.ToByte(ultraGrid1.Rows[i].Cells[3].Value);
                if (Convert.ToByte(ultraGrid1.Rows[i].Cells[4].Value) == 0)
                    _ram.Aree[i].tempo_ingresso =  myLib.general.SetBit(_ram.Aree[i].tempo_ingresso, 7, false);
                else
                    _ram.Aree[i].tempo_ingresso = myLib.general.SetBit(_ram.Aree[i].tempo_ingresso, 7, true);

                _ram.Aree[i].tempo_ronda = Convert.ToByte(ultraGrid1.Rows[i].Cells[5].Value);

                // opzioni
                if (Convert.ToBoolean(ultraDataSource1.Rows[i].GetCellValue(6)))
                    _ram.Aree[i].opzioni.autoreset = 1;
                else
                    _ram.Aree[i].opzioni.autoreset = 0;

                // The option fields take 1 or 0 from the boolean data-source cells at columns 6, 7
                // and 10 of the same row index.
                if (Convert.ToBoolean(ultraDataSource1.Rows[i].GetCellValue(7)))
                    _ram.Aree[i].opzioni.reset_tel = 1;
                else
                    _ram.Aree[i].opzioni.reset_tel = 0;

                _ram.Aree[i].tempo_preavviso = Convert.ToByte(ultraGrid1.Rows[i].Cells[8].Value);
                _ram.Aree[i].opzioni.timer = Convert.ToByte(ultraGrid1.Rows[i].Cells[9].Value);

                if (Convert.ToBoolean(ultraDataSource1.Rows[i].GetCellValue(10)))
                    _ram.Aree[i].opzioni.self_arm = 1;
                else
                    _ram.Aree[i].opzioni.self_arm = 0;
            }
        }

        /// <summary>
        /// Fills the grid from _ram for the current _pagina. For several pages it then calls the
        /// matching _myMainForm.aggiungi… method with that table's maximum count. Pages without
        /// their own case, such as the message pages, go to CaricaRigheMessaggi with the page code.
        /// </summary>
        private void StructToForm()
        {
            

            switch (_pagina)
            {
                // The partitions page also passes the maximum event count and the maximum
                // message-header count to the main form.
                case general.LIVING_PARTIZIONI:
                    StructToFormPartizioni();
                    _myMainForm.aggiungiPartizioni(general.MAX_NUM_PARTIZIONI, true);
                    _myMainForm.aggiungiEventi(general.MAX_NUM_EVENTI);
                    _myMainForm.aggiungiIntestazioniMessaggi(general.MAX_NUM_INTESTAZIONI_MESSAGGI, true);
                    break;
                case general.LIVING_MODI_INSERIMENTO:
                    StructToFormModiInserimento();
                    _myMainForm.aggiungiModoInserimento(general.MAX_NUM_MODI_INS,true);
                    _myMainForm.aggiungiIntestazioniMessaggi(general.MAX_NUM_INTESTAZIONI_MESSAGGI, true);
                    break;
                case general.LIVING_CODICI:
                    StructToFormCodici();
                    _myMainForm.aggiungiCodici(general.MAX_NUM_CODICI,true);
                    _myMainForm.aggiungiIntestazioniMessaggi(general.MAX_NUM_INTESTAZIONI_MESSAGGI, true);
                    break;
                case general.LIVING_CHIAVI:
                    StructToFormChiavi();
                    _myMainForm.aggiungiChiavi(general.MAX_NUM_CHIAVI,true);
                     _myMainForm.aggiungiIntestazioniMessaggi(general.MAX_NUM_INTESTAZIONI_MESSAGGI, true);
                    break;
                case general.LIVING_TIMER:
                     StructToFormTimers();
                    _myMainForm.aggiungiTimers(general.MAX_NUM_TIMERS,true);
                    break;
                // The events, zone and outputs pages only fill the grid; they make no _myMainForm
                // call here.
                case general.LIVING_EVENTI:
                    StructToFormEventi();
                    break;
                case general.LIVING_TELEFONO:
                    StructToFormTelefono();
                    _myMainForm.aggiungiTelefono(general.MAX_NUM_TELEFONO,true);
                    break;
               case general.LIVING_ZONE:
                    StructToFormZone();
                    break;
                case general.LIVING_USCITE:
                    StructToFormUscite();
                    break;
                default:
                    CaricaRigheMessaggi(_pagina);
                    break;
                
            }


        }

        /// <summary>
        /// On close, writes the grid back into _ram with the writer that matches _pagina. The
        /// events page also passes _dettaglio. Every other page, including zones and outputs, goes
        /// through FormToStruct.
        /// </summary>
        private void riepilogo_generico_FormClosing(object sender, FormClosingEventArgs e)
        {
            switch (_pagina)
            {
                case general.LIVING_PARTIZIONI:
                    formToStructAree();
                    break;
                case general.LIVING_TIMER:
                    formToStructTimers();
                    break;
                case general.LIVING_CODICI:
                    formToStructCodici();
                    break;
                case general.LIVING_CHIAVI:
                    formToStructChiavi();
                    break;
                case general.LIVING_TELEFONO:
                    formToStructTelefono();
                    break;
                case general.LIVING_MODI_INSERIMENTO:
                    formToStructModiInserimento();
                    break;
                case general.LIVING_EVENTI:
                    formToStructEventi(_dettaglio);
                    break;
                default:
                     FormToStruct();
                    break;
            }
                      
        }
       
        /// <summary>
        /// Validates or recomputes cells as the user edits them. On the events page it checks the
        /// class code. On the zones page, changing "_TAPP_IN" reloads the row's sensor fields from
        /// _ram.
        /// </summary>
        private void ultraGrid1_CellChange(object sender, CellEventArgs e)
        {
             if (_pagina == general.LIVING_EVENTI)
             {
                    if (ultraGrid1.ActiveCell.Column.Key == "_CODICE_CLASSE")
                    {
                        try
                        {
                            // An empty cell is allowed. Text that is not a number from 0 to 6 is
                            // cleared; for example "3" stays and "7" becomes empty.
                            if (ultraGrid1.ActiveCell.Text != "")
                                if (!(Convert.ToByte(ultraGrid1.ActiveCell.Text) >= 0 & Convert.ToByte(ultraGrid1.ActiveCell.Text) <= 6))
                                    ultraGrid1.ActiveCell.Value = "";
                        }
                        catch (Exception)
                        {
                            // Text that is not numeric, or is over 255, makes Convert.ToByte
                            // throw, and the cell is cleared the same way.
                            ultraGrid1.ActiveCell.Value = "";
                        }
                    }
              }
             else if (_pagina == general.LIVING_ZONE & ultraGrid1.ActiveCell.Column.Key == "_TAPP_IN")
             {
                 // The selected index of the zone-type list decides what is shown. Index 0 shows
                 // durata with bit 7 masked off, index 1 shows "-", and index 2 shows durata
                 // unmasked. For example, a stored durata of 0x85 shows 5 for index 0 and 133 for
                 // index 2.
                 if (Convert.ToInt16(e.Cell.ValueListResolved.SelectedItemIndex) == 0)
                 {
                     // The values are reloaded from _ram.Zone at the row's "_ID", so unsaved edits
                     // to these cells in this row are replaced.
                     e.Cell.Row.Cells["_DURATA_SENS"].Value = _ram.Zone[Convert.ToInt16(e.Cell.Row.Cells["_ID"].Value)].durata & 0x7F;
                     e.Cell.Row.Cells["_TEMPO"].Value = _ram.Zone[Convert.ToInt16(e.Cell.Row.Cells["_ID"].Value)].sensibilita & 0x7F;
                     e.Cell.Row.Cells["_IMPULSI"].Value = _ram.Zone[Convert.ToInt16(e.Cell.Row.Cells["_ID"].Value)].impulsi; 
                     // Each zone type gets its own unit list, and the unit cell is reset to entry
                     // 0 so it always points into the new list.
                     e.Cell.Row.Cells["_UDM_DURATA_SENS"].ValueList = GetUDMDurataZonaGenerica();
                     e.Cell.Row.Cells["_UDM_DURATA_SENS"].Value = 0;
                 }

                 if (Convert.ToInt16(e.Cell.ValueListResolved.SelectedItemIndex) == 1)
                 {
                     e.Cell.Row.Cells["_DURATA_SENS"].Value = "-";
                     e.Cell.Row.Cells["_TEMPO"].Value = _ram.Zone[Convert.ToInt16(e.Cell.Row.Cells["_ID"].Value)].sensibilita & 0x7F;
                     e.Cell.Row.Cells["_IMPULSI"].Value = _ram.Zone[Convert.ToInt16(e.Cell.Row.Cells["_ID"].Value)].impulsi;
                     e.Cell.Row.Cells["_UDM_DURATA_SENS"].ValueList = GetUDMDurataTapparella();
                     e.Cell.Row.Cells["_UDM_DURATA_SENS"].Value = 0;
                 }
                 

                 if (Convert.ToInt16(e.Cell.ValueListResolved.SelectedItemIndex) == 2)
                 {
                     e.Cell.Row.Cells["_DURATA_SENS"].Value = _ram.Zone[Convert.ToInt16(e.Cell.Row.Cells["_ID"].Value)].durata;
                     e.Cell.Row.Cells["_TEMPO"].Value = _ram.Zone[Convert.ToInt16(e.Cell.Row.Cells["_ID"].Value)].sensibilita & 0x7F;
                     e.Cell.Row.Cells["_IMPULSI"].Value = _ram.Zone[Convert.ToInt16(e.Cell.Row.Cells["_ID"].Value)].impulsi; 
                     e.Cell.Row.Cells["_UDM_DURATA_SENS"].ValueList = GetUDMDurataInerziale();
                     e.Cell.Row.Cells["_UDM_DURATA_SENS"].Value = 0;
                 }


             }
        }


        /// <summary>
        /// Saves the grid into _ram first, so the modal print form Living_Stampe receives the
        /// current edits along with the page and detail codes.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            FormToStruct();
            Living_Stampe prn = new Living_Stampe(_ram, _datiglob, _pagina, _dettaglio, _Cliente);
            prn.ShowDialog();
        }

        private void ultraGrid1_AfterCellListCloseUp(object sender, CellEventArgs e)
        {
            
        }

        /// <summary>
        /// On the three voice-message pages, picking a "_Tipo Codifica" entry sets "_Qualità":
        /// value 1 gives "Buona", 2 gives "Media", and any other value gives an empty cell. The
        /// value is looked up in the row's resolved list at the index selected in the edited cell.
        /// </summary>
        private void ultraGrid1_CellListSelect(object sender, CellEventArgs e)
        {
            if (_pagina == general.LIVING_MESSAGGI_VOCALI | _pagina == general.LIVING_MESSAGGI_VOCALI_LIBERI | _pagina == general.LIVING_MESSAGGI_VOCALI_FISSI)
            {
                if (ultraGrid1.ActiveCell.Column.Key == "_Tipo Codifica")
                {
                    int valore = Convert.ToInt32(e.Cell.Row.Cells["_Tipo Codifica"].ValueListResolved.GetValue(e.Cell.ValueListResolved.SelectedItemIndex));
                    if (valore == 1)
                        e.Cell.Row.Cells["_Qualità"].Value = "Buona";
                    else if (valore == 2)
                        e.Cell.Row.Cells["_Qualità"].Value = "Media";
                    else
                        e.Cell.Row.Cells["_Qualità"].Value = "";
                }
                
            }
        }

        /// <summary>
        /// After confirmation, loads the message file for the current language into mybuff, up to
        /// SIZE_DATA_FLASH bytes. It then copies each checked message from that buffer into
        /// _ram.MessaggiVocali and reloads the rows. A missing file only calls
        /// AbilitaDisabilitaOperazioni(0) and returns.
        /// </summary>
        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            byte[] mybuff = new byte[general.SIZE_DATA_FLASH];
            int index=0;
            if (MessageBox.Show(myLib.StringheFunct.CercaStringa(9362,_datiglob.StringheGlobali, 0, true), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                AbilitaDisabilitaOperazioni(1);
      
                string nomefilemsg = "";

                // Only the language name "ITALIANO" (compared in upper case) selects the Italian
                // file; any other language uses the English one.
                if (_datiglob.LinguaCorrente.ToUpper() == "ITALIANO")
                {
                    nomefilemsg = "\\messaggiIT.dat";
                }
                else
                {
                    nomefilemsg = "\\messaggiEN.dat";
                }


   
                if (File.Exists(_datiglob.path_msg + nomefilemsg))
                {
                    FileStream Reader = new FileStream(_datiglob.path_msg + nomefilemsg, FileMode.Open, FileAccess.Read);
                    int i;
                    if (Reader != null)
                    {
                        for (i = 0; i < general.SIZE_DATA_FLASH; i++)
                        {
                            try
                            {
                                // At end of file ReadByte returns -1, which Convert.ToByte
                                // rejects. In that case the catch runs for each missing position
                                // and those buffer bytes stay 0.
                                mybuff[i] = Convert.ToByte(Reader.ReadByte());
                            }
                            catch
                            {
                                AbilitaDisabilitaOperazioni(0);
                                Cursor = Cursors.Default;
                            }
                        }
                        Reader.Close();
                    }
                    // Attivo la riga all'interno 
                    if (ultraGrid1.Rows.Count > 1)
                    {
                        // With two or more rows, the active row moves to row 0, or to row 1 when
                        // row 0 is already active, before the copy starts.
                        if (ultraGrid1.ActiveRow.Index != 0)
                            ultraGrid1.ActiveRow = ultraGrid1.Rows[0];
                        else
                            ultraGrid1.ActiveRow = ultraGrid1.Rows[1];
                      }
                    // Inizio con la copia
                    Cursor = Cursors.Arrow;
                    _pb.Visible = true;
                    _pb.Minimum = 0;
                    // The progress bar counts checked rows and advances once per copied message.
                    _pb.Maximum = DeterminaNumeroSelezionati();
                    _pb.Value = 0;
                    _pb.Refresh();
                    foreach (var item in ultraGrid1.Rows)
                    {
                        // Column 1 is the selection check and column 2 the message number, which
                        // is 1-based. Message n uses the 10-byte header at (n−1)·10 in both
                        // buffers.
                        if (Convert.ToBoolean(item.Cells[1].Value))
                        {
                            index = Convert.ToInt32(item.Cells[2].Value) - 1; 
                            // Header layout per message: bytes 0–3 hold the start offset and bytes
                            // 4–7 the end offset, both little-endian. Bytes 8–9 hold the encoding
                            // type.
                            _ram.MessaggiVocali.buffmsg[index * 10] =    mybuff[index * 10];
                            _ram.MessaggiVocali.buffmsg[index * 10 + 1] = mybuff[index * 10 + 1];
                            _ram.MessaggiVocali.buffmsg[index * 10 + 2] = mybuff[index * 10 + 2];
                            _ram.MessaggiVocali.buffmsg[index * 10 + 3] = mybuff[index * 10 + 3];
                            _ram.MessaggiVocali.buffmsg[index * 10 + 4] = mybuff[index * 10 + 4];
                            _ram.MessaggiVocali.buffmsg[index * 10 + 5] = mybuff[index * 10 + 5];
                            _ram.MessaggiVocali.buffmsg[index * 10 + 6] = mybuff[index * 10 + 6];
                            _ram.MessaggiVocali.buffmsg[index * 10 + 7] = mybuff[index * 10 + 7];
                            _ram.MessaggiVocali.buffmsg[index * 10 + 8] = mybuff[index * 10 + 8];
                            _ram.MessaggiVocali.buffmsg[index * 10 + 9] = mybuff[index * 10 + 9];
                            // For example, header bytes 00 10 00 00 give inizio = 0 + 16·256 =
                            // 4096.
                            int inizio =
                                _ram.MessaggiVocali.buffmsg[index * 10] +
                                _ram.MessaggiVocali.buffmsg[index * 10 + 1] * 256 +
                                _ram.MessaggiVocali.buffmsg[index * 10 + 2] * 256 * 256 +
                                _ram.MessaggiVocali.buffmsg[index * 10 + 3] * 256 * 256 * 256;

                            int fine =
                                _ram.MessaggiVocali.buffmsg[index * 10 + 4] +
                                _ram.MessaggiVocali.buffmsg[index * 10 + 5] * 256 +
                                _ram.MessaggiVocali.buffmsg[index * 10 + 6] * 256 * 256 +
                                _ram.MessaggiVocali.buffmsg[index * 10 + 7] * 256 * 256 * 256;

                                // Copies the body bytes from inizio up to, but not including, fine
                                // from the file buffer. If fine is not greater than inizio,
                                // nothing is copied.
                                for (int j = inizio; j < fine; j++)
                                    _ram.MessaggiVocali.buffmsg[j] = mybuff[j];
                            // The two type bytes are combined as b8 + b9·256, then converted to a
                            // byte. A combined value above 255 throws OverflowException, and no
                            // try block covers this step.
                            _ram.MessaggiVocali.messaggi[index].TipoCodifica = Convert.ToByte(_ram.MessaggiVocali.buffmsg[index * 10 + 8] + _ram.MessaggiVocali.buffmsg[index * 10 + 9] * 256);

                            _pb.Value += 1;
                            _pb.Refresh();
                        }
                     }
                    Cursor = Cursors.Default;
                    _pb.Visible = false;
                    AbilitaDisabilitaOperazioni(0);
                      CaricaRigheMessaggi(_pagina);
                }
                else
                {
                    AbilitaDisabilitaOperazioni(0);
                }
            }
        }


        #region AnteprimaIcone

     
        /// <summary>
        /// Returns whether the dot at (riga, colonna) of the previewed icon is set, and returns its
        /// pixel position through px and py. On the insertion-modes page the icon index comes from
        /// the active row. On any other page the index stays 0.
        /// </summary>
        private bool verificaCella(byte riga, byte colonna, ref byte px, ref byte py)
        {
            px = x[riga, colonna];
            py = y[riga, colonna];
            byte col_sel=0, ind_icona=0;

            if (_pagina == general.LIVING_MODI_INSERIMENTO)
            {
                if (_pagina == general.LIVING_MODI_INSERIMENTO)
                {
                    // Models 0, 1 and 4 keep the icon index in column 6, and models 2, 3 and 5 in
                    // column 11. Any other model leaves col_sel at 0.
                    switch (_Cliente.Modello)
                    {
                        case 0:
                            col_sel = 6;
                            break;
                        case 1:
                            col_sel = 6;
                            break;
                        case 4:
                            col_sel = 6;
                            break;
                        case 2:
                            col_sel = 11;
                            break;
                        case 3:
                            col_sel = 11;
                            break;
                        case 5:
                            col_sel = 11;
                            break;
                    }
                }
                if (ultraGrid1.ActiveCell != null)
                {
                    // While the icon cell itself is being edited, the list's selected index is
                    // used, so the preview follows the pending choice. Otherwise the row's stored
                    // cell value is used.
                    if (ultraGrid1.ActiveCell.Column.Index == col_sel)
                        ind_icona = Convert.ToByte(ultraGrid1.ActiveCell.ValueListResolved.SelectedItemIndex);
                    else
                        ind_icona =Convert.ToByte(ultraGrid1.Rows[ultraGrid1.ActiveRow.Index].Cells[col_sel].Value);

                }
                else
                {
                    // With no active cell and no active row, the lookup throws and the first icon,
                    // index 0, is shown.
                    try
                    {
                        ind_icona = Convert.ToByte(ultraGrid1.Rows[ultraGrid1.ActiveRow.Index].Cells[col_sel].Value);
                    }
                    catch
                    {
                        ind_icona = 0;
                    }
                }
            }
            // Icon bitmap bytes start at offset 2 of DatiIco.dati. Rows 0–7 use one byte per
            // column, and rows 8 and up use a second block MAX_NUM_COLONNE bytes later. For
            // example, riga 10, colonna 3 reads bit 2 of dati[5 + MAX_NUM_COLONNE].
            if (riga < 8)
            {
                return myLib.general.IsBitSet(_ram.Icona[ind_icona].DatiIco.dati[colonna + 2], riga);
            }
            else
            {
                return myLib.general.IsBitSet(_ram.Icona[ind_icona].DatiIco.dati[colonna + 2 + general.MAX_NUM_COLONNE], Convert.ToByte(riga - 8));
            }
        }

        /// <summary>
        /// Gives each matrix cell a pixel origin 6 pixels apart, a 5-pixel dot plus a 1-pixel gap.
        /// For example, row 2, column 3 maps to x = 18, y = 12. Convert.ToByte limits row and
        /// column indexes to 42 or less, since 43·6 = 258 overflows.
        /// </summary>
        private void initMatrix(ref byte[,] x, ref byte[,] y)
        {
            x[0, 0] = 0;
            y[0, 0] = 0;
            for (byte i = 0; i < general.MAX_NUM_RIGHE; i++)
            {
                for (byte j = 0; j < general.MAX_NUM_COLONNE; j++)
                {
                    x[i, j] = Convert.ToByte(j * 5 + j);
                    y[i, j] = Convert.ToByte(i * 5 + i);
                }
            }
        }

        #endregion

        /// <summary>
        /// Redraws the icon preview on the insertion-modes page. Each cell is a 5×5 square offset
        /// by one pixel from its matrix origin, black when verificaCella reports the bit set and
        /// white otherwise. The icon index is read again for every cell.
        /// </summary>
        private void panel4_Paint(object sender, PaintEventArgs e)
        {
            if (_pagina == general.LIVING_MODI_INSERIMENTO)
            {
                byte px = 0;
                byte py = 0;
                Rectangle rect;
                Graphics g = e.Graphics;
                Pen pPen = new Pen(Color.Black);
                pPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                for (byte j = 0; j < general.MAX_NUM_COLONNE; j++)
                {
                    for (byte i = 0; i < general.MAX_NUM_RIGHE; i++)
                    {
                        if (verificaCella(i, j, ref px, ref py))
                        {
                            rect = new Rectangle(px + 1, py + 1, 5, 5);
                            g.FillRectangle(Brushes.Black, rect);
                        }
                        else
                        {
                            rect = new Rectangle(px + 1, py + 1, 5, 5);
                            g.FillRectangle(Brushes.White, rect);
                        }

                    }
                }
            }
        }
    }    
}
