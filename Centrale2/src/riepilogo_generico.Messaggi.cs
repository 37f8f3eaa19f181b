/*
 * Manages the voice-message, zone and output summary grid of the riepilogo_generico form. It maps
 * a device, expansion and terminal to an index into the shared state arrays, and opens the zone,
 * output or terminal dialogs on a double click, depending on _pagina. It turns the text of each
 * checked row into speech through either the axDirectSS1 ActiveX engine or the SAPI 5 voce object,
 * writes the audio to tts.wav and hands it to esegui_speech for coding into _ram.MessaggiVocali.
 * Grid edits are copied into _ram before a dialog or speech run, and the grid is reloaded from
 * _ram afterwards. IDMsg carries the current message number from the speak methods to the coding
 * step.
 */
using System;
using System.Data;
using System.Windows.Forms;
using myLib;
using Infragistics.Win.UltraWinProgressBar;
using SpeechLib;
using Infragistics.Win.UltraWinGrid;

namespace Centrale2
{
    public partial class riepilogo_generico : Form
    {
        //------------------------------------------------------------------------------
        #region "Funzioni private"
        //------------------------------------------------------------------------------

        // Restituisce lo stato Piantate / Impiantate a seconda del tipo di pacchetto
        // e del modello di centrale selezionato
        private short TrovaIndiceCorrispondente(short Device, short OrdDevice, short Terminale)
        {
            // DEVICE ID  0= scheda principale 1= espansione filare, 2= espansione Radio
            // OrdDevice= numero d'ordine dell'espansione del device ID selezionato
            // TERMINALE =  numero del terminale ( 1..8 per i piantati - 1..4 per gli impiantati)
            // Restituisce lo stato piantate/impiantate sia per i terminali filari che per quelli radio
            short Risultato = -1;
            // ii is a linear slot number: 0 for the main board, OrdDevice+1 for radio expansions,
            // and a slot after the radio block for wired ones. A Device outside 0..2 leaves it 0
            // and is treated as the main board.
            Int32 ii = 0;
            string appo = "";

            // Models 0, 1 and 4 share one layout and models 2, 3 and 5 another, and any other
            // model returns -1. Example for model 0: radio OrdDevice 0 with Terminale 3 gives ii 1
            // and 10+0+3 = 13, while wired OrdDevice 2 with Terminale 1 gives ii 13 and 60+4+1 =
            // 65.
            switch (_Cliente.Modello)
            {
                // Main-board terminals keep their own number, each radio slot takes 5 positions
                // from 11 upward, and each wired slot takes 2 positions from 61 upward.
                case 0:
                    if (Device == 0)
                        ii = 0;
                    if (Device == 1)
                        ii = OrdDevice + 11;
                    if (Device == 2)
                        ii = OrdDevice + 1;
                    if (ii == 0)                // posizioni interne negli array sw e topologia
                        Risultato = Terminale;   // devices 0
                    if (ii >= 1 && ii < 11)
                        Risultato = (short)(10 + (ii - 1) * 5 + Terminale);
                    if (ii >= 11 && ii < 16)
                        Risultato = (short)(60 + (ii - 11) * 2 + Terminale);
                    break;
                case 1:
                    if (Device == 0)
                        ii = 0;
                    if (Device == 1)
                        ii = OrdDevice + 11;
                    if (Device == 2)
                        ii = OrdDevice + 1;
                    if (ii == 0)                // posizioni interne negli array sw e topologia
                        Risultato = Terminale;   // devices 0
                    if (ii >= 1 && ii < 11)
                        Risultato = (short)(10 + (ii - 1) * 5 + Terminale);
                    if (ii >= 11 && ii < 16)
                        Risultato = (short)(60 + (ii - 11) * 2 + Terminale);
                    break;
                case 4:
                    if (Device == 0)
                        ii = 0;
                    if (Device == 1)
                        ii = OrdDevice + 11;
                    if (Device == 2)
                        ii = OrdDevice + 1;
                    if (ii == 0)                // posizioni interne negli array sw e topologia
                        Risultato = Terminale;   // devices 0
                    if (ii >= 1 && ii < 11)
                        Risultato = (short)(10 + (ii - 1) * 5 + Terminale);
                    if (ii >= 11 && ii < 16)
                        Risultato = (short)(60 + (ii - 11) * 2 + Terminale);
                    break;
                // Example for models 2, 3 and 5: radio OrdDevice 39 gives ii 40 and 205+Terminale.
                // Wired OrdDevice 0 gives ii 41 and 210+Terminale, and OrdDevice 13 gives ii 54
                // and 236+Terminale.
                case 2:
                    if (Device == 0)
                        ii = 0;
                    if (Device == 1)
                        ii = OrdDevice + 41;
                    if (Device == 2)
                        ii = OrdDevice + 1;
                    if (ii == 0)                // posizioni interne negli array sw e topologia
                        Risultato = Terminale;   // devices 0
                    if (ii >= 1 && ii < 41)
                        Risultato = (short)(10 + (ii - 1) * 5 + Terminale);
                    if (ii >= 41 && ii < 55)
                        Risultato = (short)(210 + (ii - 41) * 2 + Terminale);
                    break;
                case 3:
                    if (Device == 0)
                        ii = 0;
                    if (Device == 1)
                        ii = OrdDevice + 41;
                    if (Device == 2)
                        ii = OrdDevice + 1;
                    if (ii == 0)                // posizioni interne negli array sw e topologia
                        Risultato = Terminale;   // devices 0
                    if (ii >= 1 && ii < 41)
                        Risultato = (short)(10 + (ii - 1) * 5 + Terminale);
                    if (ii >= 41 && ii < 55)
                        Risultato = (short)(210 + (ii - 41) * 2 + Terminale);
                    break;
                case 5:
                    if (Device == 0)
                        ii = 0;
                    if (Device == 1)
                        ii = OrdDevice + 41;
                    if (Device == 2)
                        ii = OrdDevice + 1;
                    if (ii == 0)                // posizioni interne negli array sw e topologia
                        Risultato = Terminale;   // devices 0
                    if (ii >= 1 && ii < 41)
                        Risultato = (short)(10 + (ii - 1) * 5 + Terminale);
                    if (ii >= 41 && ii < 55)
                        Risultato = (short)(210 + (ii - 41) * 2 + Terminale);
                    break;
            }
            // Stays -1 when ii falls outside every range, for example a wired OrdDevice of 5 or
            // more on model 0, which gives ii 16 or above.
            return Risultato;
        }

        // Eventi da associare alle celle
        //-----------------------------
        private void ultraGrid1_DoubleClickCell(object sender, Infragistics.Win.UltraWinGrid.DoubleClickCellEventArgs e)
        {
            bool Bi;
            int R1;
            frmConfiguraTerminali myfrmConfiguraTerminali;    // freetimer
            short stileT, occup, poszona;
            byte myID, PosArray;      // freetimer

            // The action depends on the page shown: voice messages play, zones open the terminal
            // dialog, and outputs open the output or terminal dialog.
            if (_pagina == general.LIVING_MESSAGGI_VOCALI_LIBERI || _pagina == general.LIVING_MESSAGGI_VOCALI_FISSI)
            {
                // Acts only on a non-empty cell in column 9, the coding-type column.
                if (e.Cell.Value.ToString() != "" && e.Cell.Column.Index == 9)      // double click sul tipo di codifica
                {
                    this.Cursor = Cursors.Arrow;
                    try
                    {
                        // Cells[0] holds the 1-based message number, so subtracting 1 gives the
                        // zero-based message index passed with the flash buffer. Any error during
                        // playback is ignored.
                        play_message(_ram.MessaggiVocali.buffmsg, general.SIZE_DATA_FLASH, Convert.ToInt32(e.Cell.Row.Cells[0].Value.ToString()) - 1, _datiglob.path_msg);
                    }
                    catch (Exception)
                    {
                    }
                    // Runs after the try block whether or not playback failed, so the cursor is
                    // always restored.
                    this.Cursor = Cursors.Default;
                }
            }
            else
                if (_pagina == general.LIVING_ZONE)      // riepilogo zone
                {
                    try
                    {
                        // Copies the grid into _ram first so the dialog, which receives _ram by
                        // reference, sees the current edits.
                        formToStructZone();       // salvataggio valori in RAM
                        Bi = false;
                        // The row index is kept so the same row can be made active again after the
                        // grid is reloaded.
                        R1 = e.Cell.Row.Index;    // salvataggio indice riga in RAMNM

                        stileT = 0;               //determina Terminale RF
                        occup = 0;
                        poszona = 0;                              // freetimer
                        myID = Convert.ToByte(e.Cell.Row.Cells["_ID"].Value);    // freetimer
                        // IDs at or above MAX_NUM_TERMINALI_LOGICI are folded back to the logical
                        // number, so MAX_NUM_TERMINALI_LOGICI+3 becomes 3.
                        if (myID >= general.MAX_NUM_TERMINALI_LOGICI)            // freetimer
                            myID = Convert.ToByte(myID - general.MAX_NUM_TERMINALI_LOGICI);  // freetimer

                        // getFisico turns the logical number into a physical position, and
                        // TrovaDeviceCorrispondente fills in the terminal style, the slot and the
                        // zone position.
                        PosArray = general.getFisico(_ram, myID);               // freetimer
                        TrovaDeviceCorrispondente(Convert.ToInt16(PosArray), ref stileT, ref occup, ref poszona);  // freetimer
                        // For a radio terminal (style 2), Bi is set only when bit occup of the
                        // enabled-wireless mask is set.
                        if (stileT == 2)            // terminale RF
                            if (general.IsBitSet64(_ram.exp_wireless.abilitati, Convert.ToByte(occup)))      // freetimer
                                Bi = true;      // setta stato radio abilitato

                        // The dialog edits _ram and the main form through the references passed to
                        // it.
                        myfrmConfiguraTerminali = new frmConfiguraTerminali(ref _ram, Convert.ToInt16(PosArray), _datiglob, _Cliente, stileT, occup, poszona, ref _myMainForm, Bi );// freetimer
                        myfrmConfiguraTerminali.ShowDialog();
                        // The modal dialog is closed and disposed as soon as ShowDialog returns.
                        myfrmConfiguraTerminali.Close();
                        myfrmConfiguraTerminali.Dispose();
                        myfrmConfiguraTerminali = null;


                        // Reloads the grid from _ram so it shows what the dialog changed, then
                        // asks the main form to update its zone events.
                        StructToFormZone();                             // caricamento valori da RAM
                        _myMainForm.ModificaEventiZone();
                        ultraGrid1.ActiveRow = ultraGrid1.Rows[R1];
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                    if (_pagina == general.LIVING_USCITE)                              // riepilogo uscite
                    {
                        try
                        {
                            // As on the zone page, the grid is saved to _ram before any dialog and
                            // reloaded by StructToFormUscite afterwards.
                            formToStructUscite();                       // salvataggio valori in RAM 
                            R1 = e.Cell.Row.Index;    // salvataggio indice riga in RAMNM
                            Bi = false;
                            stileT = 0;
                            occup = 0;
                            poszona = 0;

                            frmConfiguraUscite myFrmConfiguraUscite;
                            Int16 aa = Convert.ToInt16(e.Cell.Row.Cells["_ID"].Value);
                            // A negative _ID marks a plain output, whose absolute value is passed
                            // as a byte to frmConfiguraUscite. A value of zero or more is a
                            // logical terminal, handled as on the zone page.
                            if (aa < 0)
                            {
                                aa = Convert.ToInt16(aa * -1);
                                myFrmConfiguraUscite = new frmConfiguraUscite(ref _ram, Convert.ToByte(aa), _datiglob, _Cliente);
                                myFrmConfiguraUscite.ShowDialog();
                                myFrmConfiguraUscite.Close();
                                myFrmConfiguraUscite.Dispose();
                                myFrmConfiguraUscite = null;

                            }
                            else            // freetimer
                            {
                                //  e.value contiene il numero logico   
                                if (aa >= general.MAX_NUM_TERMINALI_LOGICI)                 // freetimer
                                    aa = Convert.ToByte(aa - general.MAX_NUM_TERMINALI_LOGICI);   // freetimer

                                // Same lookup as on the zone page: logical number to physical
                                // position, then terminal style, slot and zone position.
                                PosArray = general.getFisico(_ram, aa);                    // freetimer
                                TrovaDeviceCorrispondente(Convert.ToInt16(PosArray), ref stileT, ref occup, ref poszona);
                                if (stileT == 2)            // terminale RF
                                    if (general.IsBitSet64(_ram.exp_wireless.abilitati, Convert.ToByte(occup)))      // freetimer
                                        Bi = true;      // setta stato radio abilitato
                                myfrmConfiguraTerminali = new frmConfiguraTerminali(ref _ram, Convert.ToInt16(PosArray), _datiglob, _Cliente, stileT, occup, poszona, ref _myMainForm, Bi);// freetimer
                                myfrmConfiguraTerminali.ShowDialog();
                                myfrmConfiguraTerminali.Close();
                                myfrmConfiguraTerminali.Dispose();
                                myfrmConfiguraTerminali = null;
                            }

                            // Any exception on this page, including a failed row restore, is
                            // swallowed silently.
                            StructToFormUscite();                                 // caricamento valori da RAM
                            ultraGrid1.ActiveRow = ultraGrid1.Rows[R1];
                        }
                        catch (Exception)
                        {
                        }
                    }
        }
        //------------------------------------------------------------------------------
        #endregion
        //------------------------------------------------------------------------------

        #region "Metodi privati"
        //------------------------------------------------------------------------------

        private string TrovaTipoCodifica(int IDMsg)
        {
            // "1" is returned when no row matches IDMsg.
            string ret = "1";
            for (byte i = 0; i < ultraGrid1.Rows.Count; i++)
            {
                // Matches on the _Numero column, and the break below stops at the first match.
                if (IDMsg == Convert.ToInt32(ultraGrid1.Rows[i].Cells["_Numero"].Value))
                {
                    // Grid coding 1 becomes "2", 2 becomes "1", and anything else becomes "0". The
                    // callers map "1" back to 2 and "2" back to 1, so the value stored in _ram
                    // equals the grid value.
                    switch (Convert.ToInt32(ultraGrid1.Rows[i].Cells["_Tipo Codifica"].Value))
                    {
                        case 1:
                            ret = "2";
                            break;
                        case 2:
                            ret = "1";
                            break;
                        default: // caso 0
                            ret = "0";
                            break;
                    }
                    break;
                }
            }
            return ret;
        }

        //------------------------------------------------------------------------------
        #endregion
        //------------------------------------------------------------------------------

        private void axDirectSS1_AudioStop(object sender, AxACTIVEVOICEPROJECTLib._DirectSSEvents_AudioStopEvent e)
        {
            // Handler for the AudioStop event of axDirectSS1. It codes the message whose number
            // EseguiSpeakSuFileAppoggio4 stored in IDMsg, doing the same steps the SAPI 5 path
            // runs inline after Speak.
            string tipo = TrovaTipoCodifica(IDMsg);
            // A result of "0" means no coding is selected, so the message is left uncoded.
            if (tipo != "0")
            {
                if (tipo == "1")
                    _ram.MessaggiVocali.messaggi[IDMsg - 1].TipoCodifica = 2;
                else
                    _ram.MessaggiVocali.messaggi[IDMsg - 1].TipoCodifica = 1;
                esegui_speech(_ram.MessaggiVocali.buffmsg, general.SIZE_DATA_FLASH, (IDMsg - 1), _datiglob.path_msg, tipo);
            }
            // Lets the UI and the waiting loop in toolStripButton4_Click continue.
            Application.DoEvents();
        }

        /// <summary>
        /// Op 0 enables and Op 1 disables the toolbar, the main tree and the main tab control. Any
        /// other value changes nothing but still pumps messages.
        /// </summary>
        private void _AbilitaDisabilitaOperazioni(byte Op)
        {
            switch (Op)
            {
                case 0:
                    this.toolStrip1.Enabled = true;
                    this._myMainForm.ultraTree1.Enabled = true;
                    this._myMainForm.tabControl1.Enabled = true;
                    break;
                case 1:
                    this.toolStrip1.Enabled = false;
                    this._myMainForm.ultraTree1.Enabled = false;
                    this._myMainForm.tabControl1.Enabled = false;
                    break;
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Same behaviour as _AbilitaDisabilitaOperazioni. Every exit path of the speech run calls
        /// it with 0 to give the controls back.
        /// </summary>
        private void AbilitaDisabilitaOperazioni(byte Op)
        {
            switch (Op)
            {
                case 0:
                    this.toolStrip1.Enabled = true;
                    this._myMainForm.ultraTree1.Enabled = true;
                    this._myMainForm.tabControl1.Enabled = true;
                    break;
                case 1:
                    this.toolStrip1.Enabled = false;
                    this._myMainForm.ultraTree1.Enabled = false;
                    this._myMainForm.tabControl1.Enabled = false;
                    break;
            }
            Application.DoEvents();
        }
        /// <summary>
        /// Unlike the other variant, it leaves the toolbar alone and toggles only the main tree,
        /// the first tab of the main tab control and this grid.
        /// </summary>
        private void AbilitaDisabilitaOperazioniCom(byte Op)
        {
            switch (Op)
            {
                case 0:
                    this._myMainForm.ultraTree1.Enabled = true;
                    this._myMainForm.tabControl1.Tabs[0].Enabled = true;
                    this.ultraGrid1.Enabled = true;
                    break;
                case 1:
                    this._myMainForm.ultraTree1.Enabled = false;
                    this._myMainForm.tabControl1.Tabs[0].Enabled = false;
                    this.ultraGrid1.Enabled = false;
                    break;
            }
            Application.DoEvents();
        }


        /// <summary>
        /// Looks up a voice by name for the engine family given by sapi.
        /// </summary>
        private int getIndexVoice(string sVoice, int sapi)
        {
            switch (sapi)
            {
                // DirectSS engines are numbered from 1, so a voice that is not found falls back to
                // engine 1.
                case 1:
                    for (int i = 1; i <= axDirectSS1.CountEngines; i++)
                    {
                        if (axDirectSS1.ModeName(i) == sVoice)
                            return i;
                    }
                    return 1;
                // SAPI 5 voices are numbered from 0, so a voice that is not found falls back to 0.
                // An unknown sapi value also returns 0.
                case 2:
                    for (int i = 0; i < voce.GetVoices(string.Empty, string.Empty).Count; i++)
                    {
                        SpObjectToken spot = voce.GetVoices(string.Empty, string.Empty).Item(i);
                        if (spot.GetDescription(0) == sVoice)
                            return i;
                    }
                    return 0;
            }
            return 0;
        }

        /// <summary>
        /// SAPI 4 path. The speech is rendered into tts.wav through FileName, and the row's message
        /// number is stored in IDMsg for the AudioStop handler. Returns true once Speak has been
        /// called. Returns false, with the bar hidden, the controls re-enabled and the cursor
        /// reset, on an error or when no engine is installed.
        /// </summary>
        private bool EseguiSpeakSuFileAppoggio4(UltraGridRow MyRow)
        {
            // Looks up the selected voice among the DirectSS engines (family 1).
            int _indexvoce = getIndexVoice(_datiglob.selected_voice_tts, 1);
            if (axDirectSS1.CountEngines > 0)
            {
                try
                {
                    // Setting FileName before Speak sends the audio to the file in path_msg.
                    axDirectSS1.FileName = _datiglob.path_msg + @"\tts.wav";
                    IDMsg = Convert.ToInt32(MyRow.Cells[0].Value);
                    // If the stored index is beyond the installed engines, engine 1 is used.
                    // Cells[8] holds the text to speak.
                    if (axDirectSS1.CountEngines >= _indexvoce)
                        axDirectSS1.Select(_indexvoce);
                    else
                        axDirectSS1.Select(1);
                    axDirectSS1.Speak(Convert.ToString(MyRow.Cells[8].Value));
                    return true;
                }
                catch (Exception)
                {
                    toolStripProgressBar1.Visible = false;
                    AbilitaDisabilitaOperazioni(0);
                    this.Cursor = Cursors.Default;
                    return false;

                }
            }
            else
            {
                // No engine is installed, so the UI is restored before message 9121 is shown.
                toolStripProgressBar1.Visible = false;
                AbilitaDisabilitaOperazioni(0);
                this.Cursor = Cursors.Default;
                MessageBox.Show(StringheFunct.CercaStringa(9121, _datiglob.StringheGlobali, 0, true));
                return false;
            }
        }

        /// <summary>
        /// SAPI 5 path. It opens tts.wav as a file stream, points voce at it, speaks the text of
        /// Cells[8], closes the stream and then codes the message inline, unlike the SAPI 4 path,
        /// which relies on the AudioStop event.
        /// </summary>
        private bool EseguiSpeakSuFileAppoggio51(UltraGridRow MyRow)
        {

            int _indexvoce = getIndexVoice(_datiglob.selected_voice_tts, 2);
            // Speaks only when at least one SAPI 5 voice is installed; otherwise the UI is
            // restored and message 9121 is shown.
            if (voce.GetVoices(string.Empty, string.Empty).Count > 0)
            {
                try
                {
                    IDMsg = Convert.ToInt32(MyRow.Cells[0].Value);
                    S = new SpFileStreamClass();
                    // SSFMCreateForWrite creates the file or overwrites it, so each message
                    // replaces the previous one's tts.wav.
                    S.Open(_datiglob.path_msg + @"\tts.wav", SpeechStreamFileMode.SSFMCreateForWrite, false);
                    voce.AudioOutputStream = S;
                    // Imposta la voce e riproduci la stringa
                    if (voce.GetVoices(string.Empty, string.Empty).Count >= _indexvoce)
                        voce.Voice = voce.GetVoices(string.Empty, string.Empty).Item(_indexvoce);
                    else
                        voce.Voice = voce.GetVoices(string.Empty, string.Empty).Item(0);
                    // SVSFDefault makes the Speak call synchronous, so the audio is fully written
                    // when it returns.
                    voce.Speak(Convert.ToString(MyRow.Cells[8].Value), SpeechVoiceSpeakFlags.SVSFDefault);

                    // The stream is closed before the coding step that receives path_msg.
                    S.Close();
                    // Adesso devo prendere il campo tipo codifica e trasformarlo in stringa
                    //Converte il valore di tipo codifica in stringa per il parse sapi
                    string tipo = TrovaTipoCodifica(IDMsg);
                    // Same coding step as axDirectSS1_AudioStop: "1" stores coding 2 and "2"
                    // stores coding 1 for message IDMsg.
                    if (tipo != "0")
                    {
                        if (tipo == "1")
                            _ram.MessaggiVocali.messaggi[IDMsg - 1].TipoCodifica = 2;
                        else
                            _ram.MessaggiVocali.messaggi[IDMsg - 1].TipoCodifica = 1;
                        esegui_speech(_ram.MessaggiVocali.buffmsg, general.SIZE_DATA_FLASH, (IDMsg - 1), _datiglob.path_msg, tipo);
                    }
                    Application.DoEvents();
                    return true;
                }
                catch (Exception)
                {
                    toolStripProgressBar1.Visible = false;
                    AbilitaDisabilitaOperazioni(0);
                    this.Cursor = Cursors.Default;
                    return false;
                }
            }
            else
            {
                toolStripProgressBar1.Visible = false;
                AbilitaDisabilitaOperazioni(0);
                this.Cursor = Cursors.Default;
                MessageBox.Show(StringheFunct.CercaStringa(9121, _datiglob.StringheGlobali, 0, true));
                return false;
            }

        }

        /// <summary>
        /// Generates speech for every row whose checkbox in column 1 is on and whose text in column
        /// 8 is not empty, one row at a time, then reloads the grid. The run stops at the first row
        /// that fails or has coding 0.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            bool Retorno = false;
            // Moving the active row to another row leaves the current one before its cells are
            // read. With a single row nothing is moved.
            if (ultraGrid1.Rows.Count > 1)
            {
                if (ultraGrid1.ActiveRow.Index != 0)
                    ultraGrid1.ActiveRow = ultraGrid1.Rows[0];
                else
                    ultraGrid1.ActiveRow = ultraGrid1.Rows[1];
            }

            // Navigation stays disabled for the whole run, and every exit path restores it
            // together with the cursor and the progress bar.
            AbilitaDisabilitaOperazioni(1);
            this.Cursor = Cursors.WaitCursor;

            FormToStruct();

            toolStripProgressBar1.Visible = true;
            toolStripProgressBar1.Minimum = 0;
            // The maximum counts every checked row, including checked rows with empty text, which
            // the loop skips.
            toolStripProgressBar1.Maximum = DeterminaNumeroSelezionati();
            toolStripProgressBar1.Value = 0;
            foreach (UltraGridRow MyRow in ultraGrid1.Rows)
            {
                // Column 1 is the selection checkbox and column 8 is the text to speak.
                if ((Convert.ToBoolean(MyRow.Cells[1].Value) == true) && Convert.ToString(MyRow.Cells[8].Value) != "")  // se la checkbox di selezione è ON allora
                {
                    try
                    {
                        // A row with coding type 0 aborts the run with message 9407, followed by
                        // the value in column 2.
                        if (Convert.ToByte(MyRow.Cells["_Tipo Codifica"].Value) != 0)
                        {
                            switch (_datiglob.selected_voice_sapi)
                            {
                                case 1:
                                    Retorno = EseguiSpeakSuFileAppoggio4(MyRow);
                                    break;
                                case 2:
                                    Retorno = EseguiSpeakSuFileAppoggio51(MyRow);
                                    break;
                                default:
                                    Retorno = EseguiSpeakSuFileAppoggio4(MyRow);
                                    break;
                            }
                            // The speak methods have already restored the UI when they return
                            // false, so the handler only stops here.
                            if (!Retorno)
                                return;
                        }
                        else
                        {
                            // Restores the UI before showing the message, because the return ends
                            // the whole run.
                            toolStripProgressBar1.Visible = false;
                            AbilitaDisabilitaOperazioni(0);
                            this.Cursor = Cursors.Default;
                            MessageBox.Show(StringheFunct.CercaStringa(9407, _datiglob.StringheGlobali, 0, true) + " " + Convert.ToString(MyRow.Cells[2].Value));
                            return;
                        }
                    }
                    catch (Exception)
                    {
                        toolStripProgressBar1.Visible = false;
                        AbilitaDisabilitaOperazioni(0);
                        this.Cursor = Cursors.Default;
                        MessageBox.Show(StringheFunct.CercaStringa(9121, _datiglob.StringheGlobali, 0, true));
                        return;
                    }
                    // Pumps messages while axDirectSS1 reports Speaking as 1, so each row finishes
                    // before the next row starts.
                    while (axDirectSS1.Speaking == 1)
                    {
                        Application.DoEvents();
                    }
                    // The bar advances once per spoken row.
                    toolStripProgressBar1.Value += 1;
                }
            }
            toolStripProgressBar1.Visible = false;
            AbilitaDisabilitaOperazioni(0);
            this.Cursor = Cursors.Default;
            // Reloads the rows so the grid shows the coding stored in _ram.
            CaricaRigheMessaggi(_pagina);
        }

        /// <summary>
        /// Flips the checkbox in column 1 of every row, inverting the selection rather than
        /// selecting all.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            if (ultraGrid1.Rows.Count > 1)
            {
                if (ultraGrid1.ActiveRow.Index != 0)
                    ultraGrid1.ActiveRow = ultraGrid1.Rows[0];
                else
                    ultraGrid1.ActiveRow = ultraGrid1.Rows[1];
            }
            // The active row is moved first, as in the speech run, before the checkboxes are
            // changed.
            foreach (UltraGridRow MyRow in ultraGrid1.Rows)
            {
                if ((Convert.ToBoolean(MyRow.Cells[1].Value) == true))  // se la checkbox di selezione è ON allora
                    MyRow.Cells[1].Value = false;
                else
                    MyRow.Cells[1].Value = true;
            }
        }

        /// <summary>
        /// After the user confirms message 9116, sends the message headers in _ram through a Comm
        /// connection, using toolStripProgressBar1 for progress.
        /// </summary>
        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(StringheFunct.CercaStringa(9116, _datiglob.StringheGlobali, 0, true), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                bool retv;
                // The connection is created outside the try block, and ChiudiConnessione runs
                // whether the write succeeded or threw.
                Comm myComm = new Comm(_ram, _datiglob, ref _Cliente, 0, true);

                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    this.AbilitaDisabilitaOperazioni(1);
                    // The cursor and the controls are restored on success and on exception alike,
                    // and an exception's text is shown to the user.
                    retv = myComm.ScriviIntestazioniMessaggi(ref _ram, ref toolStripProgressBar1);
                    this.Cursor = Cursors.Default;
                    this.AbilitaDisabilitaOperazioni(0);
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    this.AbilitaDisabilitaOperazioni(0);
                    MessageBox.Show(ex.Message);
                }
                myComm.ChiudiConnessione();
            }
        }

        /// <summary>
        /// Counts the rows whose checkbox in column 1 is on, and is used as the progress-bar
        /// maximum.
        /// </summary>
        private int DeterminaNumeroSelezionati()
        {
            int retval = 0;

            foreach (UltraGridRow MyRow in ultraGrid1.Rows)
            {
                if ((Convert.ToBoolean(MyRow.Cells[1].Value) == true))  // se la checkbox di selezione è ON allora
                {
                    retval++;
                }
            }
            return retval;
        }

        /// <summary>
        /// After the user confirms message 9114, clears each checked message in the flash buffer,
        /// then recomputes every message's coding from the buffer and reloads the grid.
        /// </summary>
        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(StringheFunct.CercaStringa(9114, _datiglob.StringheGlobali, 0, true), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                // Cancella gli EEProm selezionati
                //
                if (ultraGrid1.Rows.Count > 1)
                {
                    if (ultraGrid1.ActiveRow.Index != 0)
                        ultraGrid1.ActiveRow = ultraGrid1.Rows[0];
                    else
                        ultraGrid1.ActiveRow = ultraGrid1.Rows[1];
                }
                this.Cursor = Cursors.Arrow;
                // This uses the _pb progress bar, not toolStripProgressBar1.
                _pb.Visible = true;

                _pb.Minimum = 0;
                _pb.Maximum = DeterminaNumeroSelezionati();
                _pb.Value = 0;
                _pb.Refresh();
                foreach (UltraGridRow MyRow in ultraGrid1.Rows)
                {
                    if ((Convert.ToBoolean(MyRow.Cells[1].Value) == true))  // se la checkbox di selezione è ON allora
                    {
                        // Here the message number comes from column 2 minus 1, whereas playback
                        // and speech use column 0.
                        clean_selected_messages(_ram.MessaggiVocali.buffmsg, general.SIZE_DATA_FLASH, Convert.ToInt32(MyRow.Cells[2].Value) - 1);
                        _pb.Value += 1;
                        _pb.Refresh();
                    }
                }
                this.Cursor = Cursors.Default;
                // Azzera il campo codifica TTS per aggiornlare la riga in ultragrid
                for (int i = 0; i < general.MAX_NUM_MESSAGGI; i++)
                {
                    // Each pass reads the record of one message, up to MAX_NUM_MESSAGGI.
                    try
                    {
                        // Each message has a 10-byte record in buffmsg, and bytes 8 and 9 form the
                        // coding as low and high byte. Bytes 2 and 0 give 2.
                        _ram.MessaggiVocali.messaggi[i].TipoCodifica = Convert.ToByte(_ram.MessaggiVocali.buffmsg[(i * 10) + 8] + (_ram.MessaggiVocali.buffmsg[(i * 10) + 9] * 256));
                    }
                    catch
                    {
                        // A value above 255, or a record beyond the end of the buffer, makes the
                        // read throw, and the coding is set to 0.
                        _ram.MessaggiVocali.messaggi[i].TipoCodifica = 0;
                    }
                }
                // The bar is hidden and the grid reloaded only after every message's coding has
                // been rebuilt.
                _pb.Visible = false;
                CaricaRigheMessaggi(_pagina);
            }
        }

        /// <summary>
        /// Opens the speech settings dialog modally with the global data and the customer data.
        /// </summary>
        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            TTSSettings ttsset = new TTSSettings(_datiglob, _Cliente);
            ttsset.ShowDialog();
        }

        private void toolStripButton8_Click(object sender, EventArgs e)
        {

        }

    }
}
