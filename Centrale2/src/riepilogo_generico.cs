/*
 * Builds an editable summary grid for one settings page, chosen by the page code given to the
 * constructor, and writes grid edits back into the shared RAM image. The constructor stores the
 * RAM, global data, customer and main-form references. It initialises the native message library,
 * sets localised tooltips, then calls one page builder. FormToStruct later switches on the same
 * stored page code to pick the matching write-back routine. For the voice message pages, rows come
 * from the message array and raw buffer in _ram, and each row is keyed by its 1-based array slot
 * so edits return to the right place.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Layout;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Infragistics.Win.UltraWinProgressBar;
using myLib;
using AxACTIVEVOICEPROJECTLib;
using System.Runtime.InteropServices;
using SpeechLib;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;

namespace Centrale2
{
	public partial class riepilogo_generico : System.Windows.Forms.Form
	{
        private const byte LATO_CELLA = 5;

        /// <summary>
        /// Native message library entry points; most take the raw message buffer, its length and a
        /// message number, and some also take channel or code strings marshalled as ANSI C strings.
        /// </summary>
        [DllImport("messaggi_ability.dll", SetLastError = true)]
        private static extern bool InizializzaOggetti(int NMesasggi);

        [DllImport("messaggi_ability.dll", SetLastError = true)]
        private static extern bool play_message(byte[] bufmsg, int length, int NMess, [In, Out, MarshalAs(UnmanagedType.LPStr)] string Canale);

        /// <summary>
        /// Returns an int that DurataMessaggio reads as a duration in tenths of a second, with
        /// negative results clamped to zero there.
        /// </summary>
        [DllImport("messaggi_ability.dll", SetLastError = true)]
        private static extern int load_message_features(byte[] bufmsg, int length, int nMess);

        [DllImport("messaggi_ability.dll", SetLastError = true)]
        private static extern void esegui_speech(byte[] bufmsg, int length, int nMess, [In, Out, MarshalAs(UnmanagedType.LPStr)] string Canale, [In, Out, MarshalAs(UnmanagedType.LPStr)] string Code);

        [DllImport("messaggi_ability.dll", SetLastError = true)]
        private static extern void clean_selected_messages(byte[] bufmsg, int length, int NMessaggio);

        [DllImport("messaggi_ability.dll", SetLastError = true)]
        private static extern void put_message_in_buffer(byte[] bufmsg, int length, int NMessaggio, [In, Out, MarshalAs(UnmanagedType.LPStr)] string Canale);

        /// <summary>
        /// Win32 call that suspends drawing of the given window until it is called again with
        /// IntPtr.Zero.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool LockWindowUpdate(IntPtr hWndLock);

        /// <summary>
        /// Shared RAM image of the panel settings; the message pages read messaggi and buffmsg from
        /// it and FormToStruct writes edited descriptions, notes and text-to-speech back into it.
        /// </summary>
        private general.Tag_RAM_Globale _ram;
        private globaldef.globaldatatype _datiglob;
        /// <summary>
        /// Page code from the constructor; it selects the builder there and the write-back routine
        /// in FormToStruct, so both switches need the same set of codes for a page to round-trip.
        /// </summary>
        private byte _pagina;
        /// <summary>
        /// Detail value handed to the event page builder and to its write-back routine.
        /// </summary>
        private int _dettaglio;
        /// <summary>
        /// Customer record; its Modello decides the message layout in CaricaRigheMessaggi and the
        /// index ranges in TrovaDeviceCorrispondente.
        /// </summary>
        private globaldef.globaldatatype.DatiAnagrafici _Cliente;
        private formMain _myMainForm;
        private UltraTree _tree;
        /// <summary>
        /// Holds the array reference taken from the caller's ref argument, so element changes are
        /// shared with the caller, but a new array assigned to the caller's variable later is not
        /// seen here.
        /// </summary>
        private string[] _chiavi;
        private UltraProgressBar _pb;
        private int IDMsg;
        private SpFileStream S;
        private UltraDataSource ultraDataSource1;
        private ImageList imageList1;
        /// <summary>
        /// SAPI voice object created together with the form.
        /// </summary>
        private SpeechLib.SpVoice voce = new SpeechLib.SpVoiceClass();
        private string sKeyCopy = "";
        private string sKeyPaste = "";
        protected ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton3;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButton4;
        private ToolStripButton toolStripButton5;
        private AxDirectSS axDirectSS1;
        private ToolStripButton toolStripButton6;
        private ToolStripButton toolStripButton7;
        private ToolStripButton toolStripButton8;
        private ToolStripButton toolStripButton9;
        private UltraGrid ultraGrid1;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripProgressBar toolStripProgressBar1;
        private ToolStripButton toolStripButton10;
        private Panel panel1;
        private Panel panel2;
        private UltraGroupBox ultraGroupBox1;
        private UltraCheckEditor uceD1_1;
        private UltraCheckEditor uceD1_2;
        private UltraCheckEditor uceD1_4;
        private UltraCheckEditor uceD1_5;
        private NumericUpDown nudNSquilliRis;
        private Label lblNSquilliRis;
        private UltraGroupBox ultraGroupBox2;
        private UltraCheckEditor uceD1_7;
        private UltraCheckEditor uceD1_6;
        private NumericUpDown nudNRipMsg;
        private Label lblNRipMsg;
        private NumericUpDown nudTentativi;
        private Label lblTentativi;
        private UltraGroupBox ultraGroupBox3;
        private UltraCheckEditor uceD1_9;
        private UltraCheckEditor uceD1_10;
        private Panel panel3;
        private UltraCheckEditor uceD1_12;
        private UltraCheckEditor uceD1_11;
        private UltraCheckEditor uceD1_15;
        private NumericUpDown numericUpDown1;
        private Label label1;
        private Panel pnlListaOggetti;
        private UltraGrid GridListaOggetti;
        private Label lblIndex;
        private PictureBox pictureBox1;
        private UltraDataSource ultraDataSource2;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem toolStripMenuItem2;
        private PictureBox pbCopy;
        private PictureBox pbPaste;

        public byte[,] x = new byte[general.MAX_NUM_RIGHE, general.MAX_NUM_COLONNE];
        public byte[,] y = new byte[general.MAX_NUM_RIGHE, general.MAX_NUM_COLONNE];
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the whole form in a fixed order: controls first, then stored references, the
        /// native message setup, tooltips and finally the page builder. The grids and the message
        /// library are therefore ready before any rows are filled. A page code with no case below
        /// leaves the grid empty. The progress bar is passed by ref, but only its current reference
        /// is kept.
        /// </summary>
        public riepilogo_generico(ref general.Tag_RAM_Globale ram, globaldef.globaldatatype datiglob, byte pagina, ref UltraProgressBar pb, int dettaglio, globaldef.globaldatatype.DatiAnagrafici Cliente, formMain myMainForm, UltraTree tree, ref string[] chiavi)
		{
			// E' necessario per la gestione dei controlli di WinForm Designer
			InitializeComponent();

            // 15/04/09: pannello multistanza (duppio click o selezione di una cella) nascosto
            panel2.Visible = false;
            panel3.Visible = false;

			_ram=ram;
            _datiglob = datiglob;
			_pagina=pagina;
            _pb = pb;
            // Sets up native message objects for every message slot before CreaRiepilogoMessaggi
            // asks the library for durations.
            InizializzaOggetti(general.MAX_NUM_MESSAGGI);
            _dettaglio = dettaglio;
            _Cliente = Cliente;
            _myMainForm = myMainForm;
            _tree = tree;
            _chiavi = chiavi;

            ultraGrid1.FlatMode = true;

            // 02/10/07: (S.M.) Carica le righe contenenti la stringa
            CaricaLingua();

            // 03/03/09: in base al tipo di pagina viene richiamata la routine che crea il riepilogo
            switch (pagina)
            {
                case general.LIVING_PARTIZIONI:             // partizioni
                    CreaRiepilogoAree();
                    break;

                case general.LIVING_TIMER:             // timers
                    CreaRiepilogoTimers();
                    break;

                case general.LIVING_CODICI:             // codici
                    CreaRiepilogoCodici();
                    break;

                case general.LIVING_CHIAVI:             // chiavi
                    CreaRiepilogoChiavi();
                    break;

                // Free voice messages can be played, stopped, recorded and cleared; load, save,
                // send and password buttons stay hidden.
                case general.LIVING_MESSAGGI_VOCALI_LIBERI:            // messaggi vocali
                    toolStripButton4.Visible = true;       // tasto play
                    toolStripButton5.Visible = true;       // tasto stop
                    toolStripButton6.Visible = true;       // tasto registrazione
                    toolStripButton7.Visible = true;       // tasto pulisci msg
                    toolStripButton8.Visible = false;      // tasto carica
                    toolStripButton9.Visible = false;      // tasto salva
                    toolStripButton10.Visible = false;     // tasto invia
                    toolStripButton3.Visible = false;      // cambio password
                    CreaRiepilogoMessaggi(_pagina);
                    break;

                // Fixed voice messages get play, stop, clear and send, but no recording.
                case general.LIVING_MESSAGGI_VOCALI_FISSI:            // messaggi fissi
                    toolStripButton4.Visible = true;       // tasto play
                    toolStripButton5.Visible = true;       // tasto stop
                    toolStripButton6.Visible = false;      // tasto registrazione
                    toolStripButton7.Visible = true;       // tasto pulisci msg
                    toolStripButton8.Visible = false;      // tasto carica
                    toolStripButton9.Visible = false;      // tasto salva
                    toolStripButton10.Visible = true;      // tasto invia
                    toolStripButton3.Visible = false;      // cambio password
                    CreaRiepilogoMessaggi(_pagina);
                    break;

                // inizializzaParametri runs before the telephone summary is built from those
                // parameters.
                case general.LIVING_TELEFONO:             // telefono
                    inizializzaParametri();
                    CreaRiepilogoTelefono();
                    break;

                case general.LIVING_MODI_INSERIMENTO:             // modi inserimento
                    CreaRiepilogoModiInserimento();
                    break;

                case general.LIVING_EVENTI:             // effetti allarme
                    CreaRiepilogoEventi(dettaglio);
                    break;

                case general.LIVING_ZONE:            // zone
                    CreaRiepilogoZone();
                    break;

                case general.LIVING_USCITE:            // uscite
                    CreaRiepilogoUscite();
                    break;
            }
		}

        /// <summary>
        /// Sets every toolbar button's tooltip from the global string table by numeric id, so the
        /// text follows the loaded language.
        /// </summary>
        private void CaricaLingua()
        {
            toolStripButton1.ToolTipText = StringheFunct.CercaStringa(9092, _datiglob.StringheGlobali, 0, true);
            toolStripButton2.ToolTipText = StringheFunct.CercaStringa(9093, _datiglob.StringheGlobali, 0, true);
            toolStripButton4.ToolTipText = StringheFunct.CercaStringa(9094, _datiglob.StringheGlobali, 0, true);
            toolStripButton7.ToolTipText = StringheFunct.CercaStringa(9095, _datiglob.StringheGlobali, 0, true);
            toolStripButton5.ToolTipText = StringheFunct.CercaStringa(9096, _datiglob.StringheGlobali, 0, true);
            toolStripButton6.ToolTipText = StringheFunct.CercaStringa(9097, _datiglob.StringheGlobali, 0, true);
            toolStripButton8.ToolTipText = StringheFunct.CercaStringa(9098, _datiglob.StringheGlobali, 0, true);
            toolStripButton9.ToolTipText = StringheFunct.CercaStringa(9099, _datiglob.StringheGlobali, 0, true);
            toolStripButton3.ToolTipText = StringheFunct.CercaStringa(9100, _datiglob.StringheGlobali, 0, true);
            toolStripButton10.ToolTipText = StringheFunct.CercaStringa(9361, _datiglob.StringheGlobali, 0, true);
        }

        /// <summary>
        /// Copies the grid contents back into the shared RAM image for the page chosen in the
        /// constructor. Before dispatching, it moves the active row so the row that was being
        /// worked on is no longer active.
        /// </summary>
        private void FormToStruct()
        {
            // 04/03/08: la riga attiva viene riposizonata sulla prima riga in base alla pagina di riferimento
            if (ultraGrid1.Rows.Count > 1)
            {
                // With more than one row and an active row, activation moves to row 0, or to row 1
                // when row 0 was already active. With three rows and row 2 active, row 0 becomes
                // active; with row 0 active, row 1 does. With a single row or no active row,
                // nothing changes.
                if (ultraGrid1.ActiveRow != null)
                    if (ultraGrid1.ActiveRow.Index != 0)
                        ultraGrid1.ActiveRow = ultraGrid1.Rows[0];
                    else if (ultraGrid1.Rows.Count > 1)
                        ultraGrid1.ActiveRow = ultraGrid1.Rows[1];
                    else
                        ultraGrid1.ActiveRow = null;
            }

            // Same page codes as the constructor switch; a code without a case here writes nothing
            // back.
            switch (_pagina)
            {
                case general.LIVING_PARTIZIONI:             // partizioni
                    FormToStructPartizioni();
                    break;

                case general.LIVING_MODI_INSERIMENTO:             //modi inserimento
                    formToStructModiInserimento();
                    break;

                case general.LIVING_TIMER:             // timers
                    formToStructTimers();
                    break;

                case general.LIVING_CODICI:             // codici
                    formToStructCodici();
                    break;

                case general.LIVING_CHIAVI:             // chiavi
                    formToStructChiavi();
                    break;

                case general.LIVING_EVENTI:             // effetti allarme
                    formToStructEventi(_dettaglio);
                    break;

                case general.LIVING_TELEFONO:             // telefono
                    formToStructTelefono();
                    break;

                case general.LIVING_ZONE:            // zone
                    formToStructZone();
                    break;

                case general.LIVING_USCITE:            // uscite
                    formToStructUscite();
                    break;

                case general.LIVING_MESSAGGI_VOCALI_LIBERI:            // messaggi vocali
                case general.LIVING_MESSAGGI_VOCALI_FISSI:            // messaggi fissi

                    // Column 0 holds the 1-based slot number, so subtracting 1 gives the array
                    // index; a row whose cell 0 is 5 updates messaggi[4]. Cells 3, 7 and 8 must
                    // stay description, note and text-to-speech, in the column order built by
                    // CreaRiepilogoMessaggi.
                    foreach (UltraGridRow ugr in ultraGrid1.Rows)
                    {
                        _ram.MessaggiVocali.messaggi[Convert.ToInt32(ugr.Cells[0].Value) - 1].Descrizione = Convert.ToString(ugr.Cells[3].Value);
                        _ram.MessaggiVocali.messaggi[Convert.ToInt32(ugr.Cells[0].Value) - 1].Note = Convert.ToString(ugr.Cells[7].Value);
                        _ram.MessaggiVocali.messaggi[Convert.ToInt32(ugr.Cells[0].Value) - 1].TTS = Convert.ToString(ugr.Cells[8].Value);
                    }
                    break;
            }
        }

        /// <summary>
        ///     VISUALIZZA IL RIEPILOGO DEI MESSAGGI VOCALI \ FISSI
        /// </summary>
        private void CreaRiepilogoMessaggi(byte tipo)
        {
            // crea la struttura che viene visualizza nella griglia
            ultraDataSource1.Band.Key = "RIGHE";
            // The column order set here is relied on by index everywhere else: 0 slot key, 1
            // selection, 2 shown number, 3 description, 4 encoding type, 5 quality label, 6
            // duration, 7 note, 8 text-to-speech, 9 preview icon. CaricaRigheMessaggi passes row
            // values in the same order.
            ultraDataSource1.Band.Columns.Add("_Numero");
            ultraDataSource1.Band.Columns.Add("_Selezione");
            ultraDataSource1.Band.Columns.Add("_Numero1").ReadOnly = DefaultableBoolean.True;
            ultraDataSource1.Band.Columns.Add("_Descrizione").ReadOnly = DefaultableBoolean.True;
            ultraDataSource1.Band.Columns.Add("_Tipo Codifica");
            ultraDataSource1.Band.Columns.Add("_Qualità");
            ultraDataSource1.Band.Columns.Add("_Durata").ReadOnly = DefaultableBoolean.True;
            ultraDataSource1.Band.Columns.Add("_Note");
            ultraDataSource1.Band.Columns.Add("_Text To Speech");
            ultraDataSource1.Band.Columns.Add("_Anteprima");
            ultraGrid1.DisplayLayout.ViewStyleBand = ViewStyleBand.Vertical;
            ultraGrid1.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;

            // The slot key stays hidden; users see the number in column 2 instead.
            ultraGrid1.DisplayLayout.Bands[0].Columns[0].Hidden = true;

            // Narrow checkbox column used to select rows; it starts false for every row.
            ultraGrid1.DisplayLayout.Bands[0].Columns[1].Width = 30;
            ultraGrid1.DisplayLayout.Bands[0].Columns[1].Style = ColumnStyle.CheckBox;
            ultraGrid1.DisplayLayout.Bands[0].Columns[1].Header.Caption = "";

            ultraGrid1.DisplayLayout.Bands[0].Columns[2].Width = 30;
            ultraGrid1.DisplayLayout.Bands[0].Columns[2].Header.Caption = StringheFunct.CercaStringa(9085, _datiglob.StringheGlobali, 0, true);

            ultraGrid1.DisplayLayout.Bands[0].Columns[3].Header.Caption = StringheFunct.CercaStringa(9086, _datiglob.StringheGlobali, 0, true);
            // Descriptions are limited to 16 characters.
            ultraGrid1.DisplayLayout.Bands[0].Columns[3].MaxLength = 16;

            ultraGrid1.DisplayLayout.Bands[0].Columns[4].Header.Caption = StringheFunct.CercaStringa(9087, _datiglob.StringheGlobali, 0, true);
            ultraGrid1.DisplayLayout.Bands[0].Columns[4].Width = 90;
            ultraGrid1.DisplayLayout.Bands[0].Columns[4].Style = ColumnStyle.DropDownList;
            // The encoding type is picked from a dropdown list built by GetQualita, while column 5
            // shows the localised label from CodificaQualita as plain text.
            ultraGrid1.DisplayLayout.Bands[0].Columns[4].ValueList = GetQualita();
            
            ultraGrid1.DisplayLayout.Bands[0].Columns[5].Width = 70;
            ultraGrid1.DisplayLayout.Bands[0].Columns[5].Header.Caption = StringheFunct.CercaStringa(9088, _datiglob.StringheGlobali, 0, true);
            
            ultraGrid1.DisplayLayout.Bands[0].Columns[6].Width = 70;
            ultraGrid1.DisplayLayout.Bands[0].Columns[6].Header.Caption = StringheFunct.CercaStringa(9089, _datiglob.StringheGlobali, 0, true);
            
            ultraGrid1.DisplayLayout.Bands[0].Columns[7].Header.Caption = StringheFunct.CercaStringa(9090, _datiglob.StringheGlobali, 0, true);
            ultraGrid1.DisplayLayout.Bands[0].Columns[7].Width = 100;
            ultraGrid1.DisplayLayout.Bands[0].Columns[8].Header.Caption = StringheFunct.CercaStringa(9091, _datiglob.StringheGlobali, 0, true);

            ultraGrid1.DisplayLayout.Bands[0].Columns[9].Width = 30;
            ultraGrid1.DisplayLayout.Bands[0].Columns[9].Style = ColumnStyle.Image;
            ultraGrid1.DisplayLayout.Bands[0].Columns[9].Header.Caption = "";

            // colori
            ultraGrid1.DisplayLayout.Bands[0].Columns[2].CellAppearance.BackColor = Color.LightSteelBlue;
            ultraGrid1.DisplayLayout.Bands[0].Columns[3].CellAppearance.BackColor = Color.LightSteelBlue;
            ultraGrid1.DisplayLayout.Bands[0].Columns[5].CellAppearance.BackColor = Color.LightSteelBlue;
            ultraGrid1.DisplayLayout.Bands[0].Columns[6].CellAppearance.BackColor = Color.LightSteelBlue;
            // The note column is hidden but still carries the value that FormToStruct writes back.
            ultraGrid1.DisplayLayout.Bands[0].Columns[7].Hidden = true;

            //Carica le righe nella griglia
            CaricaRigheMessaggi(tipo);
        }

        /// <summary>
        /// Gives the offset of a page's first message in the messaggi array. Free messages start at
        /// 0, and fixed messages start right after the MESS_LIBERI free ones. Any other page code
        /// gives 0.
        /// </summary>
        private int DeterminaOrdinaleMsg(int tipo)
        {
            switch (tipo)
            {
                case general.LIVING_MESSAGGI_VOCALI_LIBERI:    return 0;

                case general.LIVING_MESSAGGI_VOCALI_FISSI:    return general.MESS_LIBERI;

                default:    return 0;
            }
        }

        /// <summary>
        /// Maps an encoding type to a fixed Italian label; any value other than PCM_123 or PCM_246
        /// gets the same label as VOID.
        /// </summary>
        private string CodificaTipoCodifica(byte Tipo)
        {
            switch (Tipo)
            {
                case (byte)general.TIPO_MESSAGGIO.VOID:
                        return "Messaggio Nullo";        // identifica il messaggio come non esistente 

                case (byte)general.TIPO_MESSAGGIO.PCM_123:
                        return "Qualità Buona";          // identifica il messaggio come campionato a 11 Khz

                case (byte)general.TIPO_MESSAGGIO.PCM_246:
                        return "Qualità Media";          // identifica il messaggio come campionato a 6 Khz
                    
                default:
                        return "Messaggio Nullo";        // identifica il messaggio come non esistente 
            }
        }
        /// <summary>
        /// Maps an encoding type to a localised label by looking up string 9408 with sub-index 100
        /// for PCM_123 or 101 for PCM_246. VOID and any unknown value give an empty label, so empty
        /// slots show no quality.
        /// </summary>
        private string CodificaQualita(byte Tipo)
        {
            switch (Tipo)
            {
                case (byte)general.TIPO_MESSAGGIO.VOID:
                    return "";        // identifica il messaggio come non esistente 

                case (byte)general.TIPO_MESSAGGIO.PCM_123:
                    return StringheFunct.CercaStringa(9408 , _datiglob.StringheGlobali, 100, true);          // identifica il messaggio come campionato a 11 Khz

                case (byte)general.TIPO_MESSAGGIO.PCM_246:
                    return StringheFunct.CercaStringa(9408, _datiglob.StringheGlobali, 101, true);          // identifica il messaggio come campionato a 6 Khz
                    
                default:
                    return "";        // identifica il messaggio come non esistente 

            }
        }

        /// <summary>
        /// Reads the message length from the native library in tenths of a second and formats it as
        /// seconds with two decimals. For example, 35 becomes "3.50 sec." and a negative result
        /// becomes "0.00 sec."; the decimal separator follows the current culture.
        /// </summary>
        private string DurataMessaggio(int nMsg, byte Codifica)
        {
            int durataMACH;
            durataMACH = load_message_features(_ram.MessaggiVocali.buffmsg, general.SIZE_DATA_FLASH, nMsg);
            if (durataMACH < 0) durataMACH = 0;

            return(Convert.ToDouble(durataMACH) / 10).ToString("##0.00") + " sec.";
        }
        /// <summary>
        /// Refills the message grid from the shared RAM image. It clears the existing rows first,
        /// so it can run again to refresh. Each row gets its slot key, shown number, stored texts,
        /// quality label, duration from the raw buffer and an icon.
        /// </summary>
        private void CaricaRigheMessaggi(byte tipo)
        {
            ultraDataSource1.Rows.Clear();
            Image icoMsg;
            int IndexMsg = DeterminaOrdinaleMsg(tipo);

            // For these two models both pages list slots 2 up to MESS_FISSI - 1 after the page
            // offset. The shown number is i - 1, so the first listed message appears as 1. For the
            // fixed page with i = 2, the key is MESS_LIBERI + 3 and the shown number is 1.
            if (_Cliente.Modello == (byte)general.Modelli_Super.MAX || _Cliente.Modello == (byte)general.Modelli_Super.MINI)
            {
                for (byte i = 2; i < general.MESS_FISSI; i++)
                {
                    // Only messages whose encoding is not VOID get the preview icon; empty slots
                    // show no image.
                    if (_ram.MessaggiVocali.messaggi[i + IndexMsg].TipoCodifica != (byte)general.TIPO_MESSAGGIO.VOID)
                        icoMsg = imageList1.Images[0];
                    else
                        icoMsg = null;

                    // The first value is the 1-based slot key that FormToStruct uses to find the
                    // array entry, and the third is the number shown to the user.
                    ultraDataSource1.Rows.Add(i + IndexMsg + 1, false, i - 1, _ram.MessaggiVocali.messaggi[i + IndexMsg].Descrizione,
                                                _ram.MessaggiVocali.messaggi[i + IndexMsg].TipoCodifica, CodificaQualita(_ram.MessaggiVocali.messaggi[i + IndexMsg].TipoCodifica),
                                                DurataMessaggio(i + IndexMsg, _ram.MessaggiVocali.messaggi[i + IndexMsg].TipoCodifica),
                                                _ram.MessaggiVocali.messaggi[i + IndexMsg].Note, _ram.MessaggiVocali.messaggi[i + IndexMsg].TTS, icoMsg);

                }
            }
            else
            {
                // For other models, the free page lists MESS_LIBERI slots and the fixed page lists
                // MESS_FISSI slots, each loop starting at the numeric value of
                // TIPO_MESSAGGIO.VOID.
                switch(tipo)
                {
                    // 02/09/10: solo i messaggi liberi possono essere cancellati per le altre centrali
                    case general.LIVING_MESSAGGI_VOCALI_LIBERI:    // non facendo sottrazione si evita di sforare il numero massimo di messaggi fissi
                        for (byte i = (byte)general.TIPO_MESSAGGIO.VOID; i < general.MESS_LIBERI; i++)
                        {
                            if (_ram.MessaggiVocali.messaggi[i + IndexMsg].TipoCodifica != (byte)general.TIPO_MESSAGGIO.VOID)
                                icoMsg = imageList1.Images[0];
                            else
                                icoMsg = null;

                            // Here the shown number equals the slot key, so fixed messages are
                            // numbered on from the last free one.
                            ultraDataSource1.Rows.Add(i + IndexMsg + 1, false, i + IndexMsg + 1, _ram.MessaggiVocali.messaggi[i + IndexMsg].Descrizione,
                                                        _ram.MessaggiVocali.messaggi[i + IndexMsg].TipoCodifica, CodificaQualita(_ram.MessaggiVocali.messaggi[i + IndexMsg].TipoCodifica),
                                                        DurataMessaggio(i + IndexMsg, _ram.MessaggiVocali.messaggi[i + IndexMsg].TipoCodifica),
                                                        _ram.MessaggiVocali.messaggi[i + IndexMsg].Note, _ram.MessaggiVocali.messaggi[i + IndexMsg].TTS, icoMsg);

                        }
                        break;

                    case general.LIVING_MESSAGGI_VOCALI_FISSI:
                        for (byte i = (byte)general.TIPO_MESSAGGIO.VOID; i < general.MESS_FISSI; i++)
                        {
                            if (_ram.MessaggiVocali.messaggi[i + IndexMsg].TipoCodifica != (byte)general.TIPO_MESSAGGIO.VOID)
                                icoMsg = imageList1.Images[0];
                            else
                                icoMsg = null;

                            ultraDataSource1.Rows.Add(i + IndexMsg + 1, false, i + IndexMsg + 1, _ram.MessaggiVocali.messaggi[i + IndexMsg].Descrizione,
                                                        _ram.MessaggiVocali.messaggi[i + IndexMsg].TipoCodifica, CodificaQualita(_ram.MessaggiVocali.messaggi[i + IndexMsg].TipoCodifica),
                                                        DurataMessaggio(i + IndexMsg, _ram.MessaggiVocali.messaggi[i + IndexMsg].TipoCodifica),
                                                        _ram.MessaggiVocali.messaggi[i + IndexMsg].Note, _ram.MessaggiVocali.messaggi[i + IndexMsg].TTS, icoMsg);

                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Splits a flat zone index into a device type, that device's ordinal and the terminal on
        /// it, using ranges that depend on the customer's model. Device 0 is the panel itself with
        /// one terminal per zone, device 2 has five zones each and device 1 has two. Out-of-range
        /// indexes set Device and Terminale to -1 and leave OrdDevice as passed. A model with no
        /// case leaves all three unchanged.
        /// </summary>
        private void TrovaDeviceCorrispondente(short Indice, ref short Device, ref short OrdDevice, ref short Terminale)
        {
            // 01/07/08: Ridefinisco le modalità di trovare il device corrispondente

            switch (_Cliente.Modello)
            {
                case (byte)general.Modelli_Super.MAX:
                    // For this model, indexes 0 to 9 map to device 0, 10 to 59 to device 2, and 60
                    // to 69 to device 1.
                    if (Indice >= 0 & Indice < 10)							// zone su centrale
                    {
                        Device = 0;
                        OrdDevice = 0;
                        Terminale = Indice;
                    }
                    else if (Indice >= 10 & Indice < 60)					// centraline ip		(5 zone per device)
                    {
                        Device = 2;
                        // Integer division and remainder on the offset from the range start: index
                        // 23 gives offset 13, so ordinal 2 and terminal 3.
                        OrdDevice = Convert.ToInt16((Indice - 10) / 5);
                        Terminale = Convert.ToInt16((Indice - 10) % 5);
                    }
                    else if (Indice >= 60 & Indice < 70)					// tastiere			(2 zone per device)
                    {
                        Device = 1;
                        // Index 63 gives offset 3, so ordinal 1 and terminal 1.
                        OrdDevice = Convert.ToInt16((Indice - 60) / 2);
                        Terminale = Convert.ToInt16((Indice - 60) % 2);
                    }
                    else
                    {
                        // Indexes of 70 or more, or below 0, are marked invalid.
                        Device = -1;
                        Terminale = -1;
                    }
                    break;

                // Uses the same ranges as MAX.
                case (byte)general.Modelli_Super.MAXSI:
                    if (Indice >= 0 & Indice < 10)							// zone su centrale
                    {
                        Device = 0;
                        OrdDevice = 0;
                        Terminale = Indice;
                    }
                    else if (Indice >= 10 & Indice < 60)					// centraline ip		(5 zone per device)
                    {
                        Device = 2;
                        OrdDevice = Convert.ToInt16((Indice - 10) / 5);
                        Terminale = Convert.ToInt16((Indice - 10) % 5);
                    }
                    else if (Indice >= 60 & Indice < 70)					// tastiere			(2 zone per device)
                    {
                        Device = 1;
                        OrdDevice = Convert.ToInt16((Indice - 60) / 2);
                        Terminale = Convert.ToInt16((Indice - 60) % 2);
                    }
                    else
                    {
                        Device = -1;
                        Terminale = -1;
                    }
                    break;

                // Uses the same ranges as MAX.
                case (byte)general.Modelli_Super.MIDI:

                    if (Indice >= 0 & Indice < 10)							// zone su centrale
                    {
                        Device = 0;
                        OrdDevice = 0;
                        Terminale = Indice;
                    }
                    else if (Indice >= 10 & Indice < 60)					// centraline ip		(5 zone per device)
                    {
                        Device = 2;
                        OrdDevice = Convert.ToInt16((Indice - 10) / 5);
                        Terminale = Convert.ToInt16((Indice - 10) % 5);
                    }
                    else if (Indice >= 60 & Indice < 70)					// tastiere			(2 zone per device)
                    {
                        Device = 1;
                        OrdDevice = Convert.ToInt16((Indice - 60) / 2);
                        Terminale = Convert.ToInt16((Indice - 60) % 2);
                    }
                    else
                    {
                        Device = -1;
                        Terminale = -1;
                    }
                    break;

                // This model has wider ranges: device 2 covers indexes 10 to 109, so twenty
                // devices of five zones, and device 1 covers 110 to 129, so ten devices of two
                // zones.
                case (byte)general.Modelli_Super.MINI:
                    if (Indice >= 0 & Indice < 10)							// zone su centrale
                    {
                        Device = 0;
                        OrdDevice = 0;
                        Terminale = Indice;
                    }
                    else if (Indice >= 10 & Indice < 110)					// centraline ip		(5 zone per device)
                    {
                        Device = 2;
                        OrdDevice = Convert.ToInt16((Indice - 10) / 5);
                        Terminale = Convert.ToInt16((Indice - 10) % 5);
                    }
                    else if (Indice >= 110 & Indice < 130)					// tastiere			(2 zone per device)
                    {
                        Device = 1;
                        // Index 115 gives offset 5, so ordinal 2 and terminal 1.
                        OrdDevice = Convert.ToInt16((Indice - 110) / 2);
                        Terminale = Convert.ToInt16((Indice - 110) % 2);
                    }
                    else
                    {
                        // Indexes of 130 or more, or below 0, are marked invalid.
                        Device = -1;
                        Terminale = -1;
                    }
                    break;

                // Uses the same ranges as MINI.
                case (byte)general.Modelli_Super.MINISI:
                    if (Indice >= 0 & Indice < 10)							// zone su centrale
                    {
                        Device = 0;
                        OrdDevice = 0;
                        Terminale = Indice;
                    }
                    else if (Indice >= 10 & Indice < 110)					// centraline ip		(5 zone per device)
                    {
                        Device = 2;
                        OrdDevice = Convert.ToInt16((Indice - 10) / 5);
                        Terminale = Convert.ToInt16((Indice - 10) % 5);
                    }
                    else if (Indice >= 110 & Indice < 130)					// tastiere			(2 zone per device)
                    {
                        Device = 1;
                        OrdDevice = Convert.ToInt16((Indice - 110) / 2);
                        Terminale = Convert.ToInt16((Indice - 110) % 2);
                    }
                    else
                    {
                        Device = -1;
                        Terminale = -1;
                    }
                    break;

                // Uses the same ranges as MINI.
                case (byte)general.Modelli_Super.NANO:
                    if (Indice >= 0 & Indice < 10)							// zone su centrale
                    {
                        Device = 0;
                        OrdDevice = 0;
                        Terminale = Indice;
                    }
                    else if (Indice >= 10 & Indice < 110)					// centraline ip		(5 zone per device)
                    {
                        Device = 2;
                        OrdDevice = Convert.ToInt16((Indice - 10) / 5);
                        Terminale = Convert.ToInt16((Indice - 10) % 5);
                    }
                    else if (Indice >= 110 & Indice < 130)					// tastiere			(2 zone per device)
                    {
                        Device = 1;
                        OrdDevice = Convert.ToInt16((Indice - 110) / 2);
                        Terminale = Convert.ToInt16((Indice - 110) % 2);
                    }
                    else
                    {
                        Device = -1;
                        Terminale = -1;
                    }
                    break;
            }
        }
	}
}
