/*
 * Lets the user view and edit the keypad settings held in the shared _ram structure, and exchange
 * them with the control unit through Comm. The constructor stores the shared state and fills
 * labels and lists through impostaLingua. Load copies the first keypad in _TASTIERE into the
 * controls with structToForm, and the read button refreshes _ram from the device before calling
 * structToForm again. The write button, the print button and form closing each start by copying
 * the controls back with formToStruct, so edits reach _ram even when nothing is sent. Each
 * function key F1 to F4 has three combos: a macro, a parameter list rebuilt whenever the macro
 * changes, and an authorization choice stored as three option bits.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using myLib;

namespace Centrale2 {
    public partial class Living_Tastiere : Form {
        #region Properties

        /// <summary>
        /// Global data whose StringheGlobali table supplies every localized text, fetched through
        /// StringheFunct.CercaStringa.
        /// </summary>
        public globaldef.globaldatatype _DatiGlobali;
        /// <summary>
        /// Memory image the form reads from and writes into: keypad areas and function keys,
        /// descriptions, macro names and terminal data. Comm fills it and sends it.
        /// </summary>
        public general.Tag_RAM_Globale _ram;
        /// <summary>
        /// Indexes into _ram.tastiere. Element 0 is the keypad the controls show and edit; the
        /// read, write and save loops walk the first _nDev entries.
        /// </summary>
        public Byte[] _TASTIERE;
        Infragistics.Win.UltraWinTree.UltraTree _tree;
        /// <summary>
        /// Number of _TASTIERE entries to act on. The save paths treat any value up to 1 as "only
        /// _TASTIERE[0]". The read path does the same only for exactly 1, so 0 reads nothing.
        /// </summary>
        Byte _nDev;
        Infragistics.Win.UltraWinProgressBar.UltraProgressBar _pb1;
        /// <summary>
        /// Customer record: Modello decides which area boxes and terminals are offered, and
        /// Firmware is passed to the firmware check before any transfer.
        /// </summary>
        public globaldef.globaldatatype.DatiAnagrafici _Cliente;
        /// <summary>
        /// Main window whose tree and tab control are disabled while a transfer runs. Its
        /// _ActiveTab is handed to the firmware check.
        /// </summary>
        formMain _myMainForm;

        #endregion

        #region Constructor
        /// <summary>
        /// InitializeComponent must run before impostaLingua, because impostaLingua writes into the
        /// controls it creates.
        /// </summary>
        public Living_Tastiere(ref general.Tag_RAM_Globale ram, ref globaldef.globaldatatype DatiGlobali, Byte[] TASTIERE, 
                                Infragistics.Win.UltraWinTree.UltraTree myTree, Byte nDev, ref Infragistics.Win.UltraWinProgressBar.UltraProgressBar pb1, 
                                ref globaldef.globaldatatype.DatiAnagrafici cliente, formMain myMainForm) {
            InitializeComponent();
            _TASTIERE = TASTIERE;
            _ram = ram;
            _DatiGlobali = DatiGlobali;
            _tree = myTree;
            _nDev = nDev;
            _pb1 = pb1;
            _Cliente = cliente;
            _myMainForm = myMainForm;
            impostaLingua();
        }
        #endregion

        #region Metodi di classe
        /// <summary>
        /// Fills every text and list that depends on the language table and on the model. It must
        /// run before structToForm, because structToForm selects by position in the macro and
        /// authorization lists built here.
        /// </summary>
        private void impostaLingua()
        {
            // Models 0 to 5 all take the same branch: the first five area boxes are named from
            // _ram area descriptions 0 to 4, and the other ten are hidden. Any other Modello
            // matches no case and leaves all fifteen boxes visible with their designer text.
            switch(_Cliente.Modello)
            {
                case(0):
                    ultraCheckEditor4.Text = _ram.Descrizioni.aree[0].descrizione;
                    ultraCheckEditor5.Text = _ram.Descrizioni.aree[1].descrizione;
                    ultraCheckEditor6.Text = _ram.Descrizioni.aree[2].descrizione;
                    ultraCheckEditor7.Text = _ram.Descrizioni.aree[3].descrizione;
                    ultraCheckEditor8.Text = _ram.Descrizioni.aree[4].descrizione;
                    ultraCheckEditor9.Visible = false;
                    ultraCheckEditor10.Visible = false;
                    ultraCheckEditor11.Visible = false;
                    ultraCheckEditor12.Visible = false;
                    ultraCheckEditor13.Visible = false;
                    ultraCheckEditor14.Visible = false;
                    ultraCheckEditor15.Visible = false;
                    ultraCheckEditor16.Visible = false;
                    ultraCheckEditor17.Visible = false;
                    ultraCheckEditor18.Visible = false;
                    break;
                case (1):
                    ultraCheckEditor4.Text = _ram.Descrizioni.aree[0].descrizione;
                    ultraCheckEditor5.Text = _ram.Descrizioni.aree[1].descrizione;
                    ultraCheckEditor6.Text = _ram.Descrizioni.aree[2].descrizione;
                    ultraCheckEditor7.Text = _ram.Descrizioni.aree[3].descrizione;
                    ultraCheckEditor8.Text = _ram.Descrizioni.aree[4].descrizione;
                    ultraCheckEditor9.Visible = false;
                    ultraCheckEditor10.Visible = false;
                    ultraCheckEditor11.Visible = false;
                    ultraCheckEditor12.Visible = false;
                    ultraCheckEditor13.Visible = false;
                    ultraCheckEditor14.Visible = false;
                    ultraCheckEditor15.Visible = false;
                    ultraCheckEditor16.Visible = false;
                    ultraCheckEditor17.Visible = false;
                    ultraCheckEditor18.Visible = false;
                    break;
                case (4):
                    ultraCheckEditor4.Text = _ram.Descrizioni.aree[0].descrizione;
                    ultraCheckEditor5.Text = _ram.Descrizioni.aree[1].descrizione;
                    ultraCheckEditor6.Text = _ram.Descrizioni.aree[2].descrizione;
                    ultraCheckEditor7.Text = _ram.Descrizioni.aree[3].descrizione;
                    ultraCheckEditor8.Text = _ram.Descrizioni.aree[4].descrizione;
                    ultraCheckEditor9.Visible = false;
                    ultraCheckEditor10.Visible = false;
                    ultraCheckEditor11.Visible = false;
                    ultraCheckEditor12.Visible = false;
                    ultraCheckEditor13.Visible = false;
                    ultraCheckEditor14.Visible = false;
                    ultraCheckEditor15.Visible = false;
                    ultraCheckEditor16.Visible = false;
                    ultraCheckEditor17.Visible = false;
                    ultraCheckEditor18.Visible = false;
                    break;
                case (2):
                    ultraCheckEditor4.Text = _ram.Descrizioni.aree[0].descrizione;
                    ultraCheckEditor5.Text = _ram.Descrizioni.aree[1].descrizione;
                    ultraCheckEditor6.Text = _ram.Descrizioni.aree[2].descrizione;
                    ultraCheckEditor7.Text = _ram.Descrizioni.aree[3].descrizione;
                    ultraCheckEditor8.Text = _ram.Descrizioni.aree[4].descrizione;
                    ultraCheckEditor9.Visible = false;
                    ultraCheckEditor10.Visible = false;
                    ultraCheckEditor11.Visible = false;
                    ultraCheckEditor12.Visible = false;
                    ultraCheckEditor13.Visible = false;
                    ultraCheckEditor14.Visible = false;
                    ultraCheckEditor15.Visible = false;
                    ultraCheckEditor16.Visible = false;
                    ultraCheckEditor17.Visible = false;
                    ultraCheckEditor18.Visible = false;
                    break;
                case (3):
                    ultraCheckEditor4.Text = _ram.Descrizioni.aree[0].descrizione;
                    ultraCheckEditor5.Text = _ram.Descrizioni.aree[1].descrizione;
                    ultraCheckEditor6.Text = _ram.Descrizioni.aree[2].descrizione;
                    ultraCheckEditor7.Text = _ram.Descrizioni.aree[3].descrizione;
                    ultraCheckEditor8.Text = _ram.Descrizioni.aree[4].descrizione;
                    ultraCheckEditor9.Visible = false;
                    ultraCheckEditor10.Visible = false;
                    ultraCheckEditor11.Visible = false;
                    ultraCheckEditor12.Visible = false;
                    ultraCheckEditor13.Visible = false;
                    ultraCheckEditor14.Visible = false;
                    ultraCheckEditor15.Visible = false;
                    ultraCheckEditor16.Visible = false;
                    ultraCheckEditor17.Visible = false;
                    ultraCheckEditor18.Visible = false;
                    break;
                case (5):
                    ultraCheckEditor4.Text = _ram.Descrizioni.aree[0].descrizione;
                    ultraCheckEditor5.Text = _ram.Descrizioni.aree[1].descrizione;
                    ultraCheckEditor6.Text = _ram.Descrizioni.aree[2].descrizione;
                    ultraCheckEditor7.Text = _ram.Descrizioni.aree[3].descrizione;
                    ultraCheckEditor8.Text = _ram.Descrizioni.aree[4].descrizione;
                    ultraCheckEditor9.Visible = false;
                    ultraCheckEditor10.Visible = false;
                    ultraCheckEditor11.Visible = false;
                    ultraCheckEditor12.Visible = false;
                    ultraCheckEditor13.Visible = false;
                    ultraCheckEditor14.Visible = false;
                    ultraCheckEditor15.Visible = false;
                    ultraCheckEditor16.Visible = false;
                    ultraCheckEditor17.Visible = false;
                    ultraCheckEditor18.Visible = false;
                    break;
            }

            // toolbar
            toolStripButton1.ToolTipText = StringheFunct.CercaStringa(9092, _DatiGlobali.StringheGlobali, 0, true);
            toolStripButton2.ToolTipText = StringheFunct.CercaStringa(9093, _DatiGlobali.StringheGlobali, 0, true);
            toolStripButton3.ToolTipText = StringheFunct.CercaStringa(9100, _DatiGlobali.StringheGlobali, 0, true);

            //labels
            ultraGroupBox4.Text = StringheFunct.CercaStringa(9001, _DatiGlobali.StringheGlobali, 101, true);
            ultraLabel1.Text = StringheFunct.CercaStringa(9180, _DatiGlobali.StringheGlobali, 0, true);
            ultraLabel2.Text = StringheFunct.CercaStringa(9181, _DatiGlobali.StringheGlobali, 0, true);
            ultraLabel3.Text = StringheFunct.CercaStringa(9403, _DatiGlobali.StringheGlobali, 0, true);
            ultraExpandableGroupBox1.Text = StringheFunct.CercaStringa(9013, _DatiGlobali.StringheGlobali, 0, true);

            // creo la lista macro di default 0
            ucmacro1.Items.Add(0, StringheFunct.CercaStringa(9038, _DatiGlobali.StringheGlobali, 0, true));
            ucmacro2.Items.Add(0, StringheFunct.CercaStringa(9038, _DatiGlobali.StringheGlobali, 0, true));
            ucmacro3.Items.Add(0, StringheFunct.CercaStringa(9038, _DatiGlobali.StringheGlobali, 0, true));
            ucmacro4.Items.Add(0, StringheFunct.CercaStringa(9038, _DatiGlobali.StringheGlobali, 0, true));
            // aggiungo i dati macro letti da ram
            for (Byte i = 0; i < general.MAX_NUM_MACRO; i++) {
                ucmacro1.Items.Add(_ram.Descrizioni.macro[i].descrizione);
                ucmacro2.Items.Add(_ram.Descrizioni.macro[i].descrizione);
                ucmacro3.Items.Add(_ram.Descrizioni.macro[i].descrizione);
                ucmacro4.Items.Add(_ram.Descrizioni.macro[i].descrizione);
            }
            lbDescr.Text = StringheFunct.CercaStringa(9005, _DatiGlobali.StringheGlobali, 0, true);

            //carico combo autorizzazioni
            caricaComboAutorizzazioni(ref ucaut1, 0);
            // All four authorization combos start on item 0. structToForm later replaces this with
            // the value decoded from the stored option bits.
            caricaComboAutorizzazioni(ref ucaut2, 0);
            caricaComboAutorizzazioni(ref ucaut3, 0);
            caricaComboAutorizzazioni(ref ucaut4, 0);
        }
        /// <summary>
        /// Builds the same macro list as the four macro combos, with each item's data value equal
        /// to its position: 0 for the default entry, then 1 to MAX_NUM_MACRO.
        /// </summary>
        private Infragistics.Win.ValueList GetMacro()
        {
            Infragistics.Win.ValueList valList = new Infragistics.Win.ValueList();
            valList.ValueListItems.Add(0, StringheFunct.CercaStringa(9038, _DatiGlobali.StringheGlobali, 0, true));
            for (Byte i = 0; i < general.MAX_NUM_MACRO; i++) valList.ValueListItems.Add(i + 1, _ram.Descrizioni.macro[i].descrizione);
            return valList;
        }
        /// <summary>
        /// Copies keypad _TASTIERE[0] from _ram into the controls: its description, area bits,
        /// function-key macro types, authorization choices and parameters.
        /// </summary>
        private void structToForm()
        {
            //tab descrizioni
            //---------------
            tbDescr.Text = _ram.Descrizioni.tastiere[_TASTIERE[0]].descrizione;

            //tab aree
            //--------
            for (Byte i = 0; i < ultraGroupBox4.Controls.Count; i++) {
                // Each area box's Tag ("0" to "14") is the bit index tested in the 16-bit aree
                // mask. Hidden boxes are set too, so formToStruct writes their bits back
                // unchanged.
                if (ultraGroupBox4.Controls[i] is Infragistics.Win.UltraWinEditors.UltraCheckEditor) {
                    ((Infragistics.Win.UltraWinEditors.UltraCheckEditor)ultraGroupBox4.Controls[i]).Checked = myLib.general.IsBitSet16(_ram.tastiere[_TASTIERE[0]].aree, Convert.ToByte(((Infragistics.Win.UltraWinEditors.UltraCheckEditor)ultraGroupBox4.Controls[i]).Tag));
                }
            }

            //tab funzioni
            //--------
            ucmacro1.SelectedIndex = _ram.tastiere[_TASTIERE[0]].tasti_funzione[0].tipo;
            // The macro combo's position is the stored tipo, following the list order built in
            // impostaLingua. For example, tipo 3 selects macro 2 of _ram.
            ucmacro2.SelectedIndex = _ram.tastiere[_TASTIERE[0]].tasti_funzione[1].tipo;
            ucmacro3.SelectedIndex = _ram.tastiere[_TASTIERE[0]].tasti_funzione[2].tipo;
            ucmacro4.SelectedIndex = _ram.tastiere[_TASTIERE[0]].tasti_funzione[3].tipo;

            // Decodes bits 0 to 2 of each function key's opzioni into authorization choices 0 to
            // 3.
            for (Byte i = 0; i < 4; i++) {
                Infragistics.Win.UltraWinEditors.UltraComboEditor cbmy;
                // Find searches nested controls, which is needed because the ucaut combos sit
                // inside the expandable group box's panel. The name is built from the key number,
                // so F1 maps to ucaut1.
                cbmy = (Infragistics.Win.UltraWinEditors.UltraComboEditor)ultraExpandableGroupBox1.Controls.Find("ucaut" + (i + 1).ToString(), true)[0];
                // The tests cover all eight combinations of bits 0 to 2 and exclude each other, so
                // one value wins. None set gives 0, bit 0 gives 1, bits 0 and 1 give 2, bit 2
                // gives 3. Other patterns also map: bit 1 alone gives 0, bits 0 and 2 give 1, bits
                // 1 and 2 give 3, and all three give 2.
                if (!general.IsBitSet(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 0) & !general.IsBitSet(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 1) & !general.IsBitSet(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 2)) cbmy.Value = 0;
                if (general.IsBitSet(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 0) & !general.IsBitSet(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 1) & !general.IsBitSet(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 2)) cbmy.Value = 1;
                if (!general.IsBitSet(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 0) & general.IsBitSet(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 1) & !general.IsBitSet(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 2)) cbmy.Value = 0;
                if (general.IsBitSet(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 0) & general.IsBitSet(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 1) & !general.IsBitSet(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 2)) cbmy.Value = 2;
                if (!general.IsBitSet(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 0) & !general.IsBitSet(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 1) & general.IsBitSet(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 2)) cbmy.Value = 3;
                if (general.IsBitSet(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 0) & !general.IsBitSet(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 1) & general.IsBitSet(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 2)) cbmy.Value = 1;
                if (!general.IsBitSet(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 0) & general.IsBitSet(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 1) & general.IsBitSet(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 2)) cbmy.Value = 3;
                if (general.IsBitSet(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 0) & general.IsBitSet(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 1) & general.IsBitSet(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 2)) cbmy.Value = 2;
                if (!general.IsBitSet(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 0) & !general.IsBitSet(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 1) & !general.IsBitSet(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 2)) cbmy.Value = 0;
                if (!general.IsBitSet(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 0) & !general.IsBitSet(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 1) & !general.IsBitSet(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 2)) cbmy.Value = 0;
                if (!general.IsBitSet(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 0) & !general.IsBitSet(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 1) & !general.IsBitSet(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 2)) cbmy.Value = 0;
                if (!general.IsBitSet(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 0) & !general.IsBitSet(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 1) & !general.IsBitSet(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 2)) cbmy.Value = 0;
            }

            // The parameter combos are rebuilt explicitly here because ValueChanged only runs when
            // a macro index actually changes. The stored parametro is passed as the preferred
            // selection.
            caricaComboParametriMacro(ref ucpar1, ucmacro1.SelectedIndex, _ram.tastiere[_TASTIERE[0]].tasti_funzione[0].parametro);
            caricaComboParametriMacro(ref ucpar2, ucmacro2.SelectedIndex, _ram.tastiere[_TASTIERE[0]].tasti_funzione[1].parametro);
            caricaComboParametriMacro(ref ucpar3, ucmacro3.SelectedIndex, _ram.tastiere[_TASTIERE[0]].tasti_funzione[2].parametro);
            caricaComboParametriMacro(ref ucpar4, ucmacro4.SelectedIndex, _ram.tastiere[_TASTIERE[0]].tasti_funzione[3].parametro);
        }
        /// <summary>
        /// Copies the controls into _ram. Area bits go into the keypad given as tast. The
        /// description and the function-key fields always go into _TASTIERE[0], whatever tast is.
        /// </summary>
        private void formToStruct(Byte tast)
        {
            //tab descrizioni
            //---------------
            _ram.Descrizioni.tastiere[_TASTIERE[0]].descrizione = tbDescr.Text;

            //tab aree
            // ---------
            for (Byte i = 0; i < ultraGroupBox4.Controls.Count; i++) {
                if (ultraGroupBox4.Controls[i] is Infragistics.Win.UltraWinEditors.UltraCheckEditor) {
                    // SetBit16 is called with the box's Tag as bit index and its Checked state as
                    // the value, so every box rewrites exactly one bit of the mask.
                    _ram.tastiere[tast].aree = myLib.general.SetBit16(_ram.tastiere[tast].aree, Convert.ToByte(ultraGroupBox4.Controls[i].Tag), ((Infragistics.Win.UltraWinEditors.UltraCheckEditor)ultraGroupBox4.Controls[i]).Checked);
                }
            }

            // tab funzioni
            //-------------
            _ram.tastiere[_TASTIERE[0]].tasti_funzione[0].tipo = (Byte)ucmacro1.SelectedIndex;
            // SelectedIndex is cast straight to Byte, so a combo with nothing selected (-1) stores
            // 255.
            _ram.tastiere[_TASTIERE[0]].tasti_funzione[1].tipo = (Byte)ucmacro2.SelectedIndex;
            _ram.tastiere[_TASTIERE[0]].tasti_funzione[2].tipo = (Byte)ucmacro3.SelectedIndex;
            _ram.tastiere[_TASTIERE[0]].tasti_funzione[3].tipo = (Byte)ucmacro4.SelectedIndex;

            // Re-encodes each authorization choice into bits 0 to 2 of opzioni: 0 clears all
            // three, 1 sets bit 0, 2 sets bits 0 and 1, and 3 sets only bit 2. A bit pattern read
            // as, say, bit 1 alone therefore comes back as all clear.
            for (Byte i = 0; i < 4; i++) {
                Infragistics.Win.UltraWinEditors.UltraComboEditor cbmy;
                cbmy = (Infragistics.Win.UltraWinEditors.UltraComboEditor)ultraExpandableGroupBox1.Controls.Find("ucaut" + (i + 1).ToString(), true)[0];
                // Only bits 0 to 2 are passed to SetBit. A value outside 0 to 3 matches no case
                // and leaves the stored bits as they were.
                switch (Convert.ToByte(cbmy.Value)) {
                    case (0):
                        _ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni = myLib.general.SetBit(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 0, false);
                        _ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni = myLib.general.SetBit(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 1, false);
                        _ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni = myLib.general.SetBit(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 2, false);
                        break;
                    case (1):
                        _ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni = myLib.general.SetBit(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 0, true);
                        _ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni = myLib.general.SetBit(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 1, false);
                        _ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni = myLib.general.SetBit(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 2, false);
                        break;
                    case (2):
                        _ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni = myLib.general.SetBit(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 0, true);
                        _ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni = myLib.general.SetBit(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 1, true);
                        _ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni = myLib.general.SetBit(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 2, false);
                        break;
                    case (3):
                        _ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni = myLib.general.SetBit(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 0, false);
                        _ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni = myLib.general.SetBit(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 1, false);
                        _ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni = myLib.general.SetBit(_ram.tastiere[_TASTIERE[0]].tasti_funzione[i].opzioni.opzioni, 2, true);
                        break;
                }
            }

            // Each parameter combo needs a selected item. Its data value is converted to Byte,
            // which throws if the value is above 255, for example a fixed-output value built from
            // MAX_NUM_ZONE.
            _ram.tastiere[_TASTIERE[0]].tasti_funzione[0].parametro = Convert.ToByte(ucpar1.SelectedItem.DataValue);
            _ram.tastiere[_TASTIERE[0]].tasti_funzione[1].parametro = Convert.ToByte(ucpar2.SelectedItem.DataValue);
            _ram.tastiere[_TASTIERE[0]].tasti_funzione[2].parametro = Convert.ToByte(ucpar3.SelectedItem.DataValue);
            _ram.tastiere[_TASTIERE[0]].tasti_funzione[3].parametro = Convert.ToByte(ucpar4.SelectedItem.DataValue);
        }
        /// <summary>
        /// Op 1 locks the toolbar, the main tree and the main tabs during a transfer, and Op 0
        /// unlocks them. Any other value changes nothing.
        /// </summary>
        private void AbilitaDisabilitaOperazioni(Byte Op)
        {
            switch(Op)
            {
                case(0):
                    toolStrip1.Enabled = true;
                    _myMainForm.ultraTree1.Enabled = true;
                    _myMainForm.tabControl1.Enabled = true;
                    break;
                case (1):
                    toolStrip1.Enabled = false;
                    _myMainForm.ultraTree1.Enabled = false;
                    _myMainForm.tabControl1.Enabled = false;
                    break;
            }
        }
        /// <summary>
        /// Reads keypad settings from the control unit into _ram, then shows them. Every exit path
        /// closes the connection and re-enables the UI.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            Comm myComm = new Comm(_ram, _DatiGlobali, ref _Cliente, 0, true);
            this.Cursor = Cursors.WaitCursor;
            AbilitaDisabilitaOperazioni(1);

            // When the firmware check fails, nothing is read and the form keeps its current
            // values.
            if (myComm.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente, _ram.Centrale.CodiceInstallatore, ref _myMainForm._ActiveTab) == false) {
                myComm.ChiudiConnessione();
                AbilitaDisabilitaOperazioni(0);
                this.Cursor = Cursors.Default;
                return;
            }
                // For each keypad, descriptions are read only if reading its settings returned
                // true. A failure on one keypad does not stop the loop over the others.
                if (_nDev == 1) {
                    if (myComm.LeggiTastiere(ref _ram, _TASTIERE[0], ref toolStripProgressBar1)) myComm.LeggiDescrizioniTastiere(ref _ram, _TASTIERE[0], ref toolStripProgressBar1);
                } else {
                    for (Byte i = 0; i < _nDev; i++) {
                        if (myComm.LeggiTastiere(ref _ram, _TASTIERE[i], ref toolStripProgressBar1)) myComm.LeggiDescrizioniTastiere(ref _ram, _TASTIERE[i], ref toolStripProgressBar1);
                    }
                }
            _myMainForm.aggiungiIntestazioniMessaggi(general.MAX_NUM_INTESTAZIONI_MESSAGGI, true);
            myComm.ChiudiConnessione();
            AbilitaDisabilitaOperazioni(0);

            // Only _TASTIERE[0] is shown after the read, even when several keypads were read.
            structToForm();
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Saves the controls into _ram first, so the values sent are what is on screen. With
        /// several keypads, each gets the area bits, while the description and function keys go to
        /// _TASTIERE[0].
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            if(_nDev > 1) {
                for (Byte i = 0; i < _nDev; i++) formToStruct(_TASTIERE[i]);
            } else formToStruct(_TASTIERE[0]);
            
            Comm myComm = new Comm(_ram, _DatiGlobali, ref _Cliente, 0, true);
            this.Cursor = Cursors.WaitCursor;
            AbilitaDisabilitaOperazioni(1);

            if (myComm.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente, _ram.Centrale.CodiceInstallatore, ref _myMainForm._ActiveTab) == false) {
                myComm.ChiudiConnessione();
                AbilitaDisabilitaOperazioni(0);
                this.Cursor = Cursors.Default;
                return;
            }
            
                if (_nDev > 1) {
                    // With several keypads, the user must confirm with Yes before anything is
                    // written. Answering No skips every write but still resets the bus and closes
                    // the connection below.
                    DialogResult drrr = MessageBox.Show(StringheFunct.CercaStringa(9198, _DatiGlobali.StringheGlobali, 0, true), "", MessageBoxButtons.YesNo);
                    if (drrr == DialogResult.Yes) {
                        for (Byte i = 0; i < _nDev; i++) {
                            // The three writes are chained: configuration is sent only if settings
                            // succeeded, and descriptions only if configuration succeeded.
                            if (myComm.ScriviTastiere(ref _ram, _TASTIERE[i], ref toolStripProgressBar1)) if (myComm.ScriviConfigurazioneTastiere(ref _ram, _TASTIERE[i], ref toolStripProgressBar1)) myComm.ScriviDescrizioniTastiere(ref _ram, _TASTIERE[i], ref toolStripProgressBar1);
                        }
                    }
                } else {
                    if (myComm.ScriviTastiere(ref _ram, _TASTIERE[0], ref toolStripProgressBar1)) if (myComm.ScriviConfigurazioneTastiere(ref _ram, _TASTIERE[0], ref toolStripProgressBar1)) myComm.ScriviDescrizioniTastiere(ref _ram, _TASTIERE[0], ref toolStripProgressBar1);
                }
                // Runs after any write attempt, including when the confirmation was refused.
                myComm.ResetBus();
                myComm.ChiudiConnessione();
                AbilitaDisabilitaOperazioni(0);
                this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Keeps edits made in the form by copying them into _ram on close. Nothing is sent to the
        /// device here.
        /// </summary>
        private void Living_Tastiere_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_nDev > 1)
            {
                for (Byte i = 0; i < _nDev; i++) formToStruct(_TASTIERE[i]);
            }
            else formToStruct(_TASTIERE[0]);
        }
        /// <summary>
        /// Runs after the constructor has filled the lists, so the stored selections by position
        /// find their items.
        /// </summary>
        private void Living_Tastiere_Load(object sender, EventArgs e)
        {
            structToForm();
        }
        /// <summary>
        /// Instance shortcut for the static overload, using this form's _ram and _Cliente.
        /// </summary>
        private void caricaComboParametriMacro(ref Infragistics.Win.UltraWinEditors.UltraComboEditor mycombo, Int32 TipoMacro, Byte selected)
        {
            caricaComboParametriMacro(ref mycombo, TipoMacro, selected, _ram, _Cliente);
        }

        // The readers' keys take the same parameter list (Living_Proxi).
        internal static void caricaComboParametriMacro(ref Infragistics.Win.UltraWinEditors.UltraComboEditor mycombo, Int32 TipoMacro, Byte selected, general.Tag_RAM_Globale _ram, globaldef.globaldatatype.DatiAnagrafici _Cliente)
        {
            // The combo is cleared every time, so each call replaces the list with one built for
            // TipoMacro.
            mycombo.Items.Clear();
            switch (TipoMacro) {
                // Here the value equals the position. A value not below MAX_NUM_MODI_INS selects
                // the first mode.
                case (1):
                    for (Byte i = 0; i < general.MAX_NUM_MODI_INS; i++) mycombo.Items.Add(i, _ram.Descrizioni.modins[i].descrizione);
                    if (selected < mycombo.Items.Count) mycombo.SelectedIndex = selected;
                    else mycombo.SelectedIndex = 0;
                    break;
                // Types 5 and 6 offer the three fixed outputs first, with values MAX_NUM_ZONE to
                // MAX_NUM_ZONE + 2, followed by the eligible physical terminals.
                case (5):
                case (6):
                    mycombo.Items.Add(general.MAX_NUM_ZONE, _ram.Descrizioni.uscitefisse[0].descrizione);
                    mycombo.Items.Add(general.MAX_NUM_ZONE + 1, _ram.Descrizioni.uscitefisse[1].descrizione);
                    mycombo.Items.Add(general.MAX_NUM_ZONE + 2, _ram.Descrizioni.uscitefisse[2].descrizione);
                    for (Byte i = 0; i < general.MAX_NUM_TERMINALI_FISICI; i++) {
                        // A terminal is listed only when Modello is not 0, 1 or 4 and its index is
                        // 5 to 9. Its slot must also not hold 255, and its logical terminal must
                        // have tipo_term 1 or 2. For example, with Modello 2, slot 6 holding 12
                        // and Terminali[12].tipo_term 1, an item with value 12 and the trimmed
                        // description of logical 12 is added.
                        if (!((_Cliente.Modello == 0 ||
                                _Cliente.Modello == 1) ||
                                _Cliente.Modello == 4) &
                                (i > 4 & i < 10))
                            if (!(_ram.VettoreTerminaliFisici[i] == 255)) {
                                if (_ram.Terminali[_ram.VettoreTerminaliFisici[i]].tipo_term == 1 ||
                                    _ram.Terminali[_ram.VettoreTerminaliFisici[i]].tipo_term == 2) {
                                    mycombo.Items.Add(_ram.VettoreTerminaliFisici[i], _ram.Descrizioni.logici[_ram.VettoreTerminaliFisici[i]].descrizione.Trim());
                                }
                            }
                    }
                    // Here the item values are not positions, so selecting the stored parameter is
                    // done by value through Living_Editor.SelezionaValore.
                    Living_Editor.SelezionaValore(mycombo, selected);
                    break;
                // Macro types without parameters get a single "-" item with value 0, so
                // formToStruct stores 0 as their parameter.
                default:
                    mycombo.Items.Add(0, "-");
                    mycombo.SelectedIndex = 0;
                    break;
            }
        }
        /// <summary>
        /// The four items have values 0 to 3 in position order, matching the codes that
        /// structToForm decodes and formToStruct encodes. selected is used as a position, so it
        /// must be 0 to 3.
        /// </summary>
        private void caricaComboAutorizzazioni(ref Infragistics.Win.UltraWinEditors.UltraComboEditor mycombo, Byte selected)
        {
            mycombo.Items.Clear();
            mycombo.Items.Add(0, StringheFunct.CercaStringa(9373, _DatiGlobali.StringheGlobali, 143, true));
            mycombo.Items.Add(1, StringheFunct.CercaStringa(9182, _DatiGlobali.StringheGlobali, 0, true));
            mycombo.Items.Add(2, StringheFunct.CercaStringa(9183, _DatiGlobali.StringheGlobali, 0, true));
            mycombo.Items.Add(3, StringheFunct.CercaStringa(9184, _DatiGlobali.StringheGlobali, 0, true));
            mycombo.SelectedIndex = selected;
        }
        #endregion

        /// <summary>
        /// Shared ValueChanged handler for all four macro combos. The sender picks which parameter
        /// combo to rebuild, and the stored parametro of that key is offered as the selection.
        /// </summary>
        private void ucmacro1_ValueChanged(object sender, EventArgs e)
        {
            if ((Infragistics.Win.UltraWinEditors.UltraComboEditor)sender == ucmacro1)
            {
                caricaComboParametriMacro(ref ucpar1, ucmacro1.SelectedIndex, _ram.tastiere[_TASTIERE[0]].tasti_funzione[0].parametro);
            }
            if ((Infragistics.Win.UltraWinEditors.UltraComboEditor)sender == ucmacro2)
            {
                caricaComboParametriMacro(ref ucpar2, ucmacro2.SelectedIndex, _ram.tastiere[_TASTIERE[0]].tasti_funzione[1].parametro);
            }
            if ((Infragistics.Win.UltraWinEditors.UltraComboEditor)sender == ucmacro3)
            {
                caricaComboParametriMacro(ref ucpar3, ucmacro3.SelectedIndex, _ram.tastiere[_TASTIERE[0]].tasti_funzione[2].parametro);
            }
            if ((Infragistics.Win.UltraWinEditors.UltraComboEditor)sender == ucmacro4)
            {
                caricaComboParametriMacro(ref ucpar4, ucmacro4.SelectedIndex, _ram.tastiere[_TASTIERE[0]].tasti_funzione[3].parametro);
            }
        }

        private void tbDescr_ValueChanged(object sender, EventArgs e)
        {
            // Renames the first selected tree node as the user types, so the tree must have a
            // selected node whenever the text changes. That includes when structToForm loads the
            // description.
            _tree.SelectedNodes[0].Text = tbDescr.Text;
        }

        /// <summary>
        /// Saves the controls into _ram the same way as the write button, then opens the print form
        /// modally over the updated data.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            if (_nDev > 1) {
                for (Byte i = 0; i < _nDev; i++) formToStruct(_TASTIERE[i]);
            } else formToStruct(_TASTIERE[0]);

            Living_Stampe myStampe = new Living_Stampe(_ram, _DatiGlobali, 100, 0, _Cliente);
            myStampe.ShowDialog();
        }
    }
}
