/*
 * Lets the user edit one code record held in the shared _ram structure, and read or write one or
 * several such records through Comm. The form first shows the record at _CODICI[0]. The
 * constructor calls impostaLingua, which sets all texts and fills the fixed item lists. Load then
 * runs CreaDataset, RiempiDataset and StructToForm, in that order, to build the output grid and
 * copy the record into the controls. formToStruct copies the controls back into _ram. It runs on
 * closing and before each write, so edits stay in memory even when nothing is sent. The toolbar
 * buttons read or write the first _nDev entries of _CODICI and disable the owner form while they
 * run.
 */
#region using

using System;
using System.Windows.Forms;

using myLib;

#endregion

namespace Centrale2
{
    public partial class Living_Codici : Form
    {
        /// <summary>
        /// Source of StringheGlobali, which every CercaStringa lookup on this form reads its
        /// localized text from.
        /// </summary>
        public globaldef.globaldatatype _DatiGlobali;
        /// <summary>
        /// The structure every method reads and writes: Codici, Descrizioni, Terminali and
        /// VettoreTerminaliFisici all come from here. The Comm calls receive it by ref, so reads
        /// from the device land in this field.
        /// </summary>
        public general.Tag_RAM_Globale _ram;        
        /// <summary>
        /// Indexes of the code records being edited. Element 0 is the only record shown in the
        /// controls. The toolbar loops also use the first _nDev entries.
        /// </summary>
        public byte[] _CODICI = null;
        /// <summary>
        /// Tree whose first selected node has its label kept equal to tbDescr.
        /// </summary>
        Infragistics.Win.UltraWinTree.UltraTree _tree;
        /// <summary>
        /// Number of entries of _CODICI the read and write buttons process. A value of 1 selects
        /// the single-record path, and anything else takes the loop over entries 0 to _nDev-1.
        /// </summary>
        byte _nDev;
        Infragistics.Win.UltraWinProgressBar.UltraProgressBar _pb;
        /// <summary>
        /// Modello chooses which area check boxes are shown and which physical terminal slots are
        /// skipped. Firmware is passed to the firmware revision check before every transfer.
        /// </summary>
        public globaldef.globaldatatype.DatiAnagrafici _Cliente;
        /// <summary>
        /// Owner form: its tree and tab control are disabled during communication, and its code
        /// list is refreshed after a read.
        /// </summary>
        formMain _myForm;
        

        /// <summary>
        /// The references are only stored here. Controls are filled later, in Load, so _ram must
        /// already hold the record when the form is shown.
        /// </summary>
        public Living_Codici(ref general.Tag_RAM_Globale ram, ref globaldef.globaldatatype DatiGlobali, byte[] CODICI, Infragistics.Win.UltraWinTree.UltraTree myTree,  byte nDev, Infragistics.Win.UltraWinProgressBar.UltraProgressBar pb, ref globaldef.globaldatatype.DatiAnagrafici cliente,
            formMain myForm)
        {
            // Must come before impostaLingua, which sets text and items on the controls created
            // here.
            InitializeComponent();
            _ram = ram;
            _DatiGlobali = DatiGlobali;
            _CODICI = CODICI;
            _tree = myTree;
            _nDev = nDev;
            _pb = pb;
            _Cliente = cliente;
            _myForm = myForm;
            // Runs once, before Load. Load needs it first: StructToForm sets SelectedIndex on
            // combos whose items are added only by impostaLingua, and with empty lists those
            // indexes would have nothing to select.
            impostaLingua();
        }

        /// <summary>
        /// Copies the record at _CODICI[0] into the controls. Setting SelectedIndex on a macro
        /// combo raises ucmacro1_ValueChanged, which already rebuilds the matching parameter combo.
        /// The explicit caricaComboParametriMacro calls at the end rebuild them all again, once
        /// every type is set.
        /// </summary>
        private void StructToForm()
        {
            //DATI GENERICI
            tbDescr.Text = _ram.Descrizioni.codici[_CODICI[0]].descrizione;

            // Each check box in ultraGroupBox4 carries its bit number in Tag, so one loop maps all
            // 15 boxes to bits of aree. Boxes 4 to 8 carry 0 to 4, boxes 9 to 13 carry 5 to 9, and
            // boxes 35 to 29 carry 10 to 14. For example, ultraCheckEditor6 has Tag "2", so it
            // shows bit 2 of aree. Boxes hidden by impostaLingua are still loaded here.
            for (byte i = 0; i < ultraGroupBox4.Controls.Count; i++)
            {
                if (ultraGroupBox4.Controls[i] is Infragistics.Win.UltraWinEditors.UltraCheckEditor)
                {
                    ((Infragistics.Win.UltraWinEditors.UltraCheckEditor)ultraGroupBox4.Controls[i]).Checked = myLib.general.IsBitSet16(_ram.Codici[_CODICI[0]].aree, System.Convert.ToByte(((Infragistics.Win.UltraWinEditors.UltraCheckEditor)ultraGroupBox4.Controls[i]).Tag));
                }
            }

            // Bits 0, 1 and 2 of byte_opzioni map to ultraCheckEditor2, 14 and 36. formToStruct
            // writes the same bits back from the same boxes.
            ultraCheckEditor2.Checked = myLib.general.IsBitSet(_ram.Codici[_CODICI[0]].opzioni.byte_opzioni, 0);//apb check
            ultraCheckEditor14.Checked = myLib.general.IsBitSet(_ram.Codici[_CODICI[0]].opzioni.byte_opzioni,1);//apb_imposta check
            ultraCheckEditor36.Checked = myLib.general.IsBitSet(_ram.Codici[_CODICI[0]].opzioni.byte_opzioni, 2);//Integer abilitato
            // ultraCheckEditor14 is usable only while ultraCheckEditor2 is checked. If bit 1 is
            // stored without bit 0, the box is shown cleared and formToStruct will then write bit
            // 1 as cleared.
            if (ultraCheckEditor2.Checked) ultraCheckEditor14.Enabled = true; else { ultraCheckEditor14.Enabled = false; ultraCheckEditor14.Checked = false; }
            // timer is used directly as an index. Index 0 is the string-9038 entry and index n is
            // timers[n-1], per the list built in impostaLingua. For example, a stored timer of 3
            // selects timers[2].
            ultraComboEditor1.SelectedIndex = _ram.Codici[_CODICI[0]].timer;

            //ABILITAZIONI MENU
            ultraCheckEditor20.Checked = myLib.general.IsBitSet16(_ram.Codici[_CODICI[0]].menu_abilitati, 0);
            // Menu bits 0 to 9 map to check boxes 20, 19, 17, 24, 23, 22, 21, 28, 27 and 26, in
            // that order. formToStruct uses the same order, so the two lists must change together.
            ultraCheckEditor19.Checked = myLib.general.IsBitSet16(_ram.Codici[_CODICI[0]].menu_abilitati, 1);
            ultraCheckEditor17.Checked = myLib.general.IsBitSet16(_ram.Codici[_CODICI[0]].menu_abilitati, 2);
            ultraCheckEditor24.Checked = myLib.general.IsBitSet16(_ram.Codici[_CODICI[0]].menu_abilitati, 3);
            ultraCheckEditor23.Checked = myLib.general.IsBitSet16(_ram.Codici[_CODICI[0]].menu_abilitati, 4);
            ultraCheckEditor22.Checked = myLib.general.IsBitSet16(_ram.Codici[_CODICI[0]].menu_abilitati, 5);
            ultraCheckEditor21.Checked = myLib.general.IsBitSet16(_ram.Codici[_CODICI[0]].menu_abilitati, 6);
            ultraCheckEditor28.Checked = myLib.general.IsBitSet16(_ram.Codici[_CODICI[0]].menu_abilitati, 7);
            ultraCheckEditor27.Checked = myLib.general.IsBitSet16(_ram.Codici[_CODICI[0]].menu_abilitati, 8);
            ultraCheckEditor26.Checked = myLib.general.IsBitSet16(_ram.Codici[_CODICI[0]].menu_abilitati, 9);            

            //riempi le combo
            ucmacro1.SelectedIndex = _ram.Codici[_CODICI[0]].tasti_funzione[0].tipo;
            // tipo is used as the position in the macro combo. Position 0 is the string-9038 entry
            // and position n is macro[n-1]. A tipo beyond the list length has no matching item.
            ucmacro2.SelectedIndex = _ram.Codici[_CODICI[0]].tasti_funzione[1].tipo;
            ucmacro3.SelectedIndex = _ram.Codici[_CODICI[0]].tasti_funzione[2].tipo;
            ucmacro4.SelectedIndex = _ram.Codici[_CODICI[0]].tasti_funzione[3].tipo;
            ucmacro_1.SelectedIndex = _ram.Codici[_CODICI[0]].tasti_generici[0].tipo;
            ucmacro_2.SelectedIndex = _ram.Codici[_CODICI[0]].tasti_generici[1].tipo;
            ucmacro_3.SelectedIndex = _ram.Codici[_CODICI[0]].tasti_generici[2].tipo;
            ucmacro_4.SelectedIndex = _ram.Codici[_CODICI[0]].tasti_generici[3].tipo;
            ucmacro_5.SelectedIndex = _ram.Codici[_CODICI[0]].tasti_generici[4].tipo;
            ucmacro_6.SelectedIndex = _ram.Codici[_CODICI[0]].tasti_generici[5].tipo;
            ucmacro_7.SelectedIndex = _ram.Codici[_CODICI[0]].tasti_generici[6].tipo;
            ucmacro_8.SelectedIndex = _ram.Codici[_CODICI[0]].tasti_generici[7].tipo;
            ucmacro_9.SelectedIndex = _ram.Codici[_CODICI[0]].tasti_generici[8].tipo;
            ucmacro_10.SelectedIndex = _ram.Codici[_CODICI[0]].tasti_generici[9].tipo;

            // The stored parametro is passed as the selection to restore once the item list for
            // the chosen type is built.
            caricaComboParametriMacro(ref ucpar1, ucmacro1.SelectedIndex, _ram.Codici[_CODICI[0]].tasti_funzione[0].parametro);
            caricaComboParametriMacro(ref ucpar2, ucmacro2.SelectedIndex, _ram.Codici[_CODICI[0]].tasti_funzione[1].parametro);
            caricaComboParametriMacro(ref ucpar3, ucmacro3.SelectedIndex, _ram.Codici[_CODICI[0]].tasti_funzione[2].parametro);
            caricaComboParametriMacro(ref ucpar4, ucmacro4.SelectedIndex, _ram.Codici[_CODICI[0]].tasti_funzione[3].parametro);
            caricaComboParametriMacro(ref ucpar_1, ucmacro_1.SelectedIndex, _ram.Codici[_CODICI[0]].tasti_generici[0].parametro);
            caricaComboParametriMacro(ref ucpar_2, ucmacro_2.SelectedIndex, _ram.Codici[_CODICI[0]].tasti_generici[1].parametro);
            caricaComboParametriMacro(ref ucpar_3, ucmacro_3.SelectedIndex, _ram.Codici[_CODICI[0]].tasti_generici[2].parametro);
            caricaComboParametriMacro(ref ucpar_4, ucmacro_4.SelectedIndex, _ram.Codici[_CODICI[0]].tasti_generici[3].parametro);
            caricaComboParametriMacro(ref ucpar_5, ucmacro_5.SelectedIndex, _ram.Codici[_CODICI[0]].tasti_generici[4].parametro);
            caricaComboParametriMacro(ref ucpar_6, ucmacro_6.SelectedIndex, _ram.Codici[_CODICI[0]].tasti_generici[5].parametro);
            caricaComboParametriMacro(ref ucpar_7, ucmacro_7.SelectedIndex, _ram.Codici[_CODICI[0]].tasti_generici[6].parametro);
            caricaComboParametriMacro(ref ucpar_8, ucmacro_8.SelectedIndex, _ram.Codici[_CODICI[0]].tasti_generici[7].parametro);
            caricaComboParametriMacro(ref ucpar_9, ucmacro_9.SelectedIndex, _ram.Codici[_CODICI[0]].tasti_generici[8].parametro);
            caricaComboParametriMacro(ref ucpar_10, ucmacro_10.SelectedIndex, _ram.Codici[_CODICI[0]].tasti_generici[9].parametro);
        }

        /// <summary>
        /// Rebuilds a parameter combo for a macro type. Type 1 lists insertion modes, with each
        /// item's value equal to its position. Types 5 and 6 list outputs, with item values set to
        /// output numbers. Every other type gets a single "-" item with value 0. formToStruct
        /// stores the DataValue of the selected item, so the value scheme matters more than the
        /// position.
        /// </summary>
        private void caricaComboParametriMacro(ref Infragistics.Win.UltraWinEditors.UltraComboEditor mycombo, int TipoMacro, byte selected)
        {
            // Clearing first keeps repeated calls from ValueChanged from piling up items.
            mycombo.Items.Clear();

            switch (TipoMacro)
            {
                case 1:
                    // Adds items with values 0 to MAX_NUM_MODI_INS-1, each labelled with its mode
                    // description.
                    for (byte i = 0; i < general.MAX_NUM_MODI_INS; i++)
                        mycombo.Items.Add(i, _ram.Descrizioni.modins[i].descrizione);
                    // Here the stored parameter is used as a list index. A value not below
                    // MAX_NUM_MODI_INS selects the first mode.
                    if (selected < mycombo.Items.Count) mycombo.SelectedIndex = selected;
                    else mycombo.SelectedIndex = 0;
                    break;
                case 5:
                case 6:
                    // The three fixed outputs get values MAX_NUM_ZONE, MAX_NUM_ZONE+1 and
                    // MAX_NUM_ZONE+2. These are the same numbers the output grid uses in its term
                    // column.
                    mycombo.Items.Add((int)general.MAX_NUM_ZONE, _ram.Descrizioni.uscitefisse[0].descrizione);
                    mycombo.Items.Add(general.MAX_NUM_ZONE + 1, _ram.Descrizioni.uscitefisse[1].descrizione);
                    mycombo.Items.Add(general.MAX_NUM_ZONE + 2, _ram.Descrizioni.uscitefisse[2].descrizione);
                    // Uses the same filter as the output grid in CreaDataset. With Modello 0,
                    // slots 5 to 9 are skipped. Slots holding 0xFF are skipped. Only terminals
                    // whose tipo_term is 1 or 2 are listed. For example, with Modello 0 slot 7 is
                    // left out even when it holds a terminal.
                    for (byte i = 0; i < general.MAX_NUM_TERMINALI_FISICI; i++)
                        if (!(_Cliente.Modello == 0 && (i > 4 && i < 10)))
                        if (_ram.VettoreTerminaliFisici[i] != 0xFF)
                        {
                            if (_ram.Terminali[_ram.VettoreTerminaliFisici[i]].tipo_term == 1 || _ram.Terminali[_ram.VettoreTerminaliFisici[i]].tipo_term == 2)
                            {
                                // The item value is the logical terminal number read from
                                // VettoreTerminaliFisici, not the slot. formToStruct converts it
                                // back to a byte with Convert.ToByte.
                                mycombo.Items.Add(_ram.VettoreTerminaliFisici[i], _ram.Descrizioni.logici[_ram.VettoreTerminaliFisici[i]].descrizione.Trim());
                            }
                        }
                    // When no item carries the stored value, the first fixed output is selected
                    // instead, so the combo is left with a selection.
                    Living_Editor.SelezionaValore(mycombo, selected);
                    break;
                default:
                    // With one item of value 0 always selected, formToStruct stores parametro 0
                    // for these types.
                    mycombo.Items.Add(0, "-");
                    mycombo.SelectedIndex = 0;
                    break;
            }

        }

        /// <summary>
        /// Copies the controls into _ram. The description, areas, options, timer and menus go to
        /// the record given by codice. The key types, parameters and out_enable go to _CODICI[0].
        /// It reads SelectedItem on every parameter combo, so each one must have a selection.
        /// caricaComboParametriMacro always leaves one.
        /// </summary>
        private void formToStruct(byte codice)
        {
            // Moving the active grid row to another row ends editing on the current row. A check
            // box just clicked is then stored in udTerminali before the loop below reads the sel
            // cells.
            if (this.ultraGrid1.ActiveRow != null)
            {
                if (this.ultraGrid1.ActiveRow.Index != 0)
                    this.ultraGrid1.ActiveRow = this.ultraGrid1.Rows[0];
                else
                    this.ultraGrid1.ActiveRow = this.ultraGrid1.Rows[1];
            }

            // tbDescr has MaxLength 16, so the description stored here is at most 16 characters.
            _ram.Descrizioni.codici[codice].descrizione = tbDescr.Text;

            // Uses the same Tag-to-bit mapping as StructToForm. The hidden boxes still hold the
            // states loaded by StructToForm, so their bits are written back unchanged.
            for (byte i = 0; i < ultraGroupBox4.Controls.Count; i++)
            {
                if (ultraGroupBox4.Controls[i] is Infragistics.Win.UltraWinEditors.UltraCheckEditor)
                {
                    _ram.Codici[codice].aree = myLib.general.SetBit16(_ram.Codici[codice].aree, System.Convert.ToByte(ultraGroupBox4.Controls[i].Tag), ((Infragistics.Win.UltraWinEditors.UltraCheckEditor)ultraGroupBox4.Controls[i]).Checked);
                }
            }
            // Bits 0 to 2 come from the check boxes. Bits 3, 5 and 6 are always cleared, bit 4 is
            // always set, and bit 7 is left as it was. For example, a byte of 0x00 with only
            // ultraCheckEditor2 checked becomes 0x11.
            _ram.Codici[codice].opzioni.byte_opzioni = myLib.general.SetBit(_ram.Codici[codice].opzioni.byte_opzioni, 0, ultraCheckEditor2.Checked);//apb
            _ram.Codici[codice].opzioni.byte_opzioni = myLib.general.SetBit(_ram.Codici[codice].opzioni.byte_opzioni, 1, ultraCheckEditor14.Checked);//apb_imposta
            _ram.Codici[codice].opzioni.byte_opzioni = myLib.general.SetBit(_ram.Codici[codice].opzioni.byte_opzioni, 2, ultraCheckEditor36.Checked);//Integer
            _ram.Codici[codice].opzioni.byte_opzioni = myLib.general.SetBit(_ram.Codici[codice].opzioni.byte_opzioni, 3, false);//non utilizzato
            _ram.Codici[codice].opzioni.byte_opzioni = myLib.general.SetBit(_ram.Codici[codice].opzioni.byte_opzioni, 4, true);
            _ram.Codici[codice].opzioni.byte_opzioni = myLib.general.SetBit(_ram.Codici[codice].opzioni.byte_opzioni, 5, false);//non utilizzato
            _ram.Codici[codice].opzioni.byte_opzioni = myLib.general.SetBit(_ram.Codici[codice].opzioni.byte_opzioni, 6, false);//non utilizzato
            // The timer is stored as the combo position, matching the index read in StructToForm.
            _ram.Codici[codice].timer = (byte)ultraComboEditor1.SelectedIndex;

            //ABILITAZIONI MENU
            _ram.Codici[codice].menu_abilitati = myLib.general.SetBit16(_ram.Codici[codice].menu_abilitati, 0, ultraCheckEditor20.Checked);
            _ram.Codici[codice].menu_abilitati = myLib.general.SetBit16(_ram.Codici[codice].menu_abilitati, 1, ultraCheckEditor19.Checked);
            _ram.Codici[codice].menu_abilitati = myLib.general.SetBit16(_ram.Codici[codice].menu_abilitati, 2, ultraCheckEditor17.Checked);
            _ram.Codici[codice].menu_abilitati = myLib.general.SetBit16(_ram.Codici[codice].menu_abilitati, 3, ultraCheckEditor24.Checked);
            _ram.Codici[codice].menu_abilitati = myLib.general.SetBit16(_ram.Codici[codice].menu_abilitati, 4, ultraCheckEditor23.Checked);
            _ram.Codici[codice].menu_abilitati = myLib.general.SetBit16(_ram.Codici[codice].menu_abilitati, 5, ultraCheckEditor22.Checked);
            _ram.Codici[codice].menu_abilitati = myLib.general.SetBit16(_ram.Codici[codice].menu_abilitati, 6, ultraCheckEditor21.Checked);
            _ram.Codici[codice].menu_abilitati = myLib.general.SetBit16(_ram.Codici[codice].menu_abilitati, 7, ultraCheckEditor28.Checked);
            _ram.Codici[codice].menu_abilitati = myLib.general.SetBit16(_ram.Codici[codice].menu_abilitati, 8, ultraCheckEditor27.Checked);
            _ram.Codici[codice].menu_abilitati = myLib.general.SetBit16(_ram.Codici[codice].menu_abilitati, 9, ultraCheckEditor26.Checked);


            // tipo is the position in the macro combo, while parametro is the DataValue of the
            // selected parameter item. For type 1 the two schemes coincide. For types 5 and 6,
            // choosing the second fixed output stores MAX_NUM_ZONE+1.
            _ram.Codici[_CODICI[0]].tasti_funzione[0].tipo = (byte)ucmacro1.SelectedIndex;
            _ram.Codici[_CODICI[0]].tasti_funzione[0].parametro = Convert.ToByte( ucpar1.SelectedItem.DataValue);
            _ram.Codici[_CODICI[0]].tasti_funzione[1].tipo = (byte)ucmacro2.SelectedIndex;
            _ram.Codici[_CODICI[0]].tasti_funzione[1].parametro = Convert.ToByte( ucpar2.SelectedItem.DataValue);
            _ram.Codici[_CODICI[0]].tasti_funzione[2].tipo = (byte)ucmacro3.SelectedIndex;
            _ram.Codici[_CODICI[0]].tasti_funzione[2].parametro = Convert.ToByte( ucpar3.SelectedItem.DataValue);
            _ram.Codici[_CODICI[0]].tasti_funzione[3].tipo = (byte)ucmacro4.SelectedIndex;
            _ram.Codici[_CODICI[0]].tasti_funzione[3].parametro = Convert.ToByte( ucpar4.SelectedItem.DataValue);
            _ram.Codici[_CODICI[0]].tasti_generici[0].tipo = (byte)ucmacro_1.SelectedIndex;
            _ram.Codici[_CODICI[0]].tasti_generici[0].parametro = Convert.ToByte( ucpar_1.SelectedItem.DataValue);
            _ram.Codici[_CODICI[0]].tasti_generici[1].tipo = (byte)ucmacro_2.SelectedIndex;
            _ram.Codici[_CODICI[0]].tasti_generici[1].parametro = Convert.ToByte( ucpar_2.SelectedItem.DataValue);
            _ram.Codici[_CODICI[0]].tasti_generici[2].tipo = (byte)ucmacro_3.SelectedIndex;
            _ram.Codici[_CODICI[0]].tasti_generici[2].parametro = Convert.ToByte( ucpar_3.SelectedItem.DataValue);
            _ram.Codici[_CODICI[0]].tasti_generici[3].tipo = (byte)ucmacro_4.SelectedIndex;
            _ram.Codici[_CODICI[0]].tasti_generici[3].parametro = Convert.ToByte( ucpar_4.SelectedItem.DataValue);
            _ram.Codici[_CODICI[0]].tasti_generici[4].tipo = (byte)ucmacro_5.SelectedIndex;
            _ram.Codici[_CODICI[0]].tasti_generici[4].parametro = Convert.ToByte( ucpar_5.SelectedItem.DataValue);
            _ram.Codici[_CODICI[0]].tasti_generici[5].tipo = (byte)ucmacro_6.SelectedIndex;
            _ram.Codici[_CODICI[0]].tasti_generici[5].parametro = Convert.ToByte( ucpar_6.SelectedItem.DataValue);
            _ram.Codici[_CODICI[0]].tasti_generici[6].tipo = (byte)ucmacro_7.SelectedIndex;
            _ram.Codici[_CODICI[0]].tasti_generici[6].parametro = Convert.ToByte( ucpar_7.SelectedItem.DataValue);
            _ram.Codici[_CODICI[0]].tasti_generici[7].tipo = (byte)ucmacro_8.SelectedIndex;
            _ram.Codici[_CODICI[0]].tasti_generici[7].parametro = Convert.ToByte( ucpar_8.SelectedItem.DataValue);
            _ram.Codici[_CODICI[0]].tasti_generici[8].tipo = (byte)ucmacro_9.SelectedIndex;
            _ram.Codici[_CODICI[0]].tasti_generici[8].parametro = Convert.ToByte( ucpar_9.SelectedItem.DataValue);
            _ram.Codici[_CODICI[0]].tasti_generici[9].tipo = (byte)ucmacro_10.SelectedIndex;
            _ram.Codici[_CODICI[0]].tasti_generici[9].parametro = Convert.ToByte( ucpar_10.SelectedItem.DataValue);

            // All MAX_NUM_MASK_USCITE bytes are cleared first, then rebuilt from the grid. A
            // terminal no longer listed in the grid therefore ends up with its bit cleared.
            for (byte i = 0; i < general.MAX_NUM_MASK_USCITE; i++)
                _ram.Codici[_CODICI[0]].out_enable[i] = 0;

            // Each grid row maps to one bit. The three fixed outputs use bits 0 to 2 of
            // out_enable[0]. Every other terminal x uses bit x%8 of out_enable[x/8 + 1].
            // RiempiDataset reads the bits back with the same layout.
            for (byte i = 0; i < ultraGrid1.Rows.Count; i++)
            {
                if (Convert.ToInt32(ultraGrid1.Rows[i].Cells["term"].Value ) == general.MAX_NUM_ZONE)
                    _ram.Codici[_CODICI[0]].out_enable[0] = myLib.general.SetBit(_ram.Codici[_CODICI[0]].out_enable[0], 0, Convert.ToBoolean(ultraGrid1.Rows[i].Cells["sel"].Value));
                else if (Convert.ToInt32(ultraGrid1.Rows[i].Cells["term"].Value) == general.MAX_NUM_ZONE + 1)
                    _ram.Codici[_CODICI[0]].out_enable[0] = myLib.general.SetBit(_ram.Codici[_CODICI[0]].out_enable[0], 1, Convert.ToBoolean(ultraGrid1.Rows[i].Cells["sel"].Value));
                else if (Convert.ToInt32(ultraGrid1.Rows[i].Cells["term"].Value) == general.MAX_NUM_ZONE + 2)
                    _ram.Codici[_CODICI[0]].out_enable[0] = myLib.general.SetBit(_ram.Codici[_CODICI[0]].out_enable[0], 2, Convert.ToBoolean(ultraGrid1.Rows[i].Cells["sel"].Value));
                else
                {
                    // For example, a term value of 19 gives index 2 and bit 3, so bit 3 of
                    // out_enable[3] takes the row's sel value.
                    byte x = Convert.ToByte( ultraGrid1.Rows[i].Cells["term"].Value);
                    byte index=Convert.ToByte(x / 8);
                    byte byte_no=Convert.ToByte(x % 8); 
                    _ram.Codici[_CODICI[0]].out_enable[index + 1] = myLib.general.SetBit(_ram.Codici[_CODICI[0]].out_enable[index + 1], byte_no, Convert.ToBoolean(ultraGrid1.Rows[i].Cells["sel"].Value));
                }
            }
        }

        /// <summary>
        /// Defines the columns of the three data sources, adds the first rows, binds the grid and
        /// formats its columns. It is called once from Load. Later refreshes go through
        /// RiempiDataset, which only clears and refills rows.
        /// </summary>
        private void CreaDataset()
        {
            //DATASET TASTO
            udTastiFunzione.Rows.Clear();
            // The key "dati" is the band name the grid layout lines below look up.
            udTastiFunzione.Band.Key = "dati";
            //la colonna numero permette di ordinare l'array rows
            udTastiFunzione.Band.Columns.Add("num");
            udTastiFunzione.Band.Columns.Add("tipo");
            udTastiFunzione.Band.Columns.Add("parametro");
            udTastiInterni.Rows.Clear();
            udTastiInterni.Band.Key = "dati";
            udTastiInterni.Band.Columns.Add("num");
            udTastiInterni.Band.Columns.Add("tipo");
            udTastiInterni.Band.Columns.Add("parametro");
            udTerminali.Rows.Clear();
            udTerminali.Band.Key = "dati";
            udTerminali.Band.Columns.Add("sel");
            udTerminali.Band.Columns.Add("term");
            udTerminali.Band.Columns.Add("uscita");

            // Function key rows are numbered from 1 and generic key rows from 0. tipo and
            // parametro are copied as stored.
            for (byte i = 0; i < general.MAX_TASTI_FUNZIONE; i++)
                udTastiFunzione.Rows.Add(new object[] { System.Convert.ToString(i + 1), _ram.Codici[_CODICI[0]].tasti_funzione[i].tipo, _ram.Codici[_CODICI[0]].tasti_funzione[i].parametro });
            for (byte i = 0; i < general.MAX_TASTI_GENERICI; i++)
                udTastiInterni.Rows.Add(new object[] { System.Convert.ToString(i), _ram.Codici[_CODICI[0]].tasti_generici[i].tipo, _ram.Codici[_CODICI[0]].tasti_generici[i].parametro });

            // These rows start unchecked. Load calls RiempiDataset right after, which replaces
            // them with the stored states.
            udTerminali.Rows.Add(new object[] { false, (int)general.MAX_NUM_ZONE, _ram.Descrizioni.uscitefisse[0].descrizione.Trim() });
            udTerminali.Rows.Add(new object[] { false, general.MAX_NUM_ZONE + 1, _ram.Descrizioni.uscitefisse[1].descrizione.Trim() });
            udTerminali.Rows.Add(new object[] { false, general.MAX_NUM_ZONE + 2, _ram.Descrizioni.uscitefisse[2].descrizione.Trim() });
            // Same slot filter as the output list in caricaComboParametriMacro, so the grid and
            // the parameter combos offer the same terminals.
            for (byte i = 0; i < general.MAX_NUM_TERMINALI_FISICI; i++)
                if (!(_Cliente.Modello == 0 && (i > 4 && i < 10)))
                if (_ram.VettoreTerminaliFisici[i] != 0xFF)
                {
                    if (_ram.Terminali[_ram.VettoreTerminaliFisici[i]].tipo_term == 1 || _ram.Terminali[_ram.VettoreTerminaliFisici[i]].tipo_term == 2)
                    {
                        udTerminali.Rows.Add(new object[] { false, _ram.VettoreTerminaliFisici[i], _ram.Descrizioni.logici[_ram.VettoreTerminaliFisici[i]].descrizione.Trim() });
                    }
                }

            // Binding must come before the layout lines, because Bands["dati"] exists only once
            // the grid has a data source.
            ultraGrid1.DataSource = udTerminali;

            //formatta le colonne
            this.ultraGrid1.DisplayLayout.Bands["dati"].Columns["sel"].Width = 40;
            // term holds the output number that formToStruct decodes. It is hidden and given zero
            // width, while uscita shows the name.
            this.ultraGrid1.DisplayLayout.Bands["dati"].Columns["term"].Width = 0;
            this.ultraGrid1.DisplayLayout.Bands["dati"].Columns["uscita"].Width = 240;

            this.ultraGrid1.DisplayLayout.Bands["dati"].Columns["sel"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            this.ultraGrid1.DisplayLayout.Bands["dati"].Columns["term"].Hidden = true;

            this.ultraGrid1.DisplayLayout.Bands["dati"].Columns["sel"].Header.Caption = "";
            this.ultraGrid1.DisplayLayout.Bands["dati"].Columns["term"].Header.Caption = "";
            // Only the uscita header gets text, from string 9200. The other two headers are blank.
            this.ultraGrid1.DisplayLayout.Bands["dati"].Columns["uscita"].Header.Caption = StringheFunct.CercaStringa(9200, _DatiGlobali.StringheGlobali);
        }

        /// <summary>
        /// Refills the three data sources from the record at _CODICI[0]. Each grid check box takes
        /// its bit from out_enable. It runs after CreaDataset on Load and after each read from the
        /// device, and it relies on the columns CreaDataset defined.
        /// </summary>
        private void RiempiDataset()
        {
            udTastiFunzione.Rows.Clear();
            
            for (byte k = 0; k < general.MAX_TASTI_FUNZIONE; k++)
                udTastiFunzione.Rows.Add(new object[] { System.Convert.ToString(k + 1), _ram.Codici[_CODICI[0]].tasti_funzione[k].tipo, _ram.Codici[_CODICI[0]].tasti_funzione[k].parametro });
            udTastiInterni.Rows.Clear();
            for (byte k = 0; k < general.MAX_TASTI_GENERICI; k++)
                udTastiInterni.Rows.Add(new object[] { System.Convert.ToString(k), _ram.Codici[_CODICI[0]].tasti_generici[k].tipo, _ram.Codici[_CODICI[0]].tasti_generici[k].parametro });

            udTerminali.Rows.Clear();
            udTerminali.Rows.Add(new object[] { myLib.general.IsBitSet(_ram.Codici[_CODICI[0]].out_enable[0], 0), (int)general.MAX_NUM_ZONE, _ram.Descrizioni.uscitefisse[0].descrizione.Trim() });
            udTerminali.Rows.Add(new object[] { myLib.general.IsBitSet(_ram.Codici[_CODICI[0]].out_enable[0], 1), general.MAX_NUM_ZONE + 1, _ram.Descrizioni.uscitefisse[1].descrizione.Trim() });
            udTerminali.Rows.Add(new object[] { myLib.general.IsBitSet(_ram.Codici[_CODICI[0]].out_enable[0], 2), general.MAX_NUM_ZONE + 2, _ram.Descrizioni.uscitefisse[2].descrizione.Trim() });
            byte i = 0;
            for (byte x = 0; x < general.MAX_NUM_TERMINALI_FISICI; x++)
            {
                // i is the logical terminal number. Its state is bit i%8 of out_enable[i/8 + 1].
                // For example, i = 10 reads bit 2 of out_enable[2].
                i = _ram.VettoreTerminaliFisici[x];
                if (i != 0xFF)
                {
                    if (_ram.Terminali[i].tipo_term == 1 || _ram.Terminali[i].tipo_term == 2)
                        udTerminali.Rows.Add(new object[] { myLib.general.IsBitSet(_ram.Codici[_CODICI[0]].out_enable[i / 8 + 1], (byte)(i % 8)), i, _ram.Descrizioni.logici[i].descrizione.Trim() });
                }
            }
            // The data source is rebound after the rows are replaced.
            ultraGrid1.DataSource = udTerminali;
        }

        /// <summary>
        /// Builds a value list with value 0 for the string-9038 entry and values 1 to MAX_NUM_MACRO
        /// for the macro descriptions. This is the same numbering the macro combos use.
        /// </summary>
        private Infragistics.Win.ValueList GetValueListTipo()
        {
            Infragistics.Win.ValueList lst = new Infragistics.Win.ValueList();
            lst.ValueListItems.Clear();
            lst.ValueListItems.Add(0, StringheFunct.CercaStringa(9038, _DatiGlobali.StringheGlobali));
            for (byte i = 0; i < general.MAX_NUM_MACRO; i++)
                lst.ValueListItems.Add(i + 1, _ram.Descrizioni.macro[i].descrizione);
            return lst;
        }

        /// <summary>
        /// Sets every caption from StringheGlobali or from descriptions in _ram, and fills the
        /// timer and macro combos. Items.Add appends, so this must run only once per form. The
        /// constructor is its only caller.
        /// </summary>
        private void impostaLingua()
        {
            this.toolStripButton1.ToolTipText = StringheFunct.CercaStringa(9092, _DatiGlobali.StringheGlobali);
            this.toolStripButton2.ToolTipText = StringheFunct.CercaStringa(9093, _DatiGlobali.StringheGlobali);
            this.toolStripButton3.ToolTipText = StringheFunct.CercaStringa(9100, _DatiGlobali.StringheGlobali);

            ultraGroupBox4.Text = StringheFunct.CercaStringa(9001, _DatiGlobali.StringheGlobali, 101);
            // Each listed Modello value (0 to 5) names the first five area boxes after aree[0] to
            // aree[4] and hides the other ten. Any other value leaves the designer text and all
            // fifteen boxes visible.
            switch (_Cliente.Modello)
            {
                case 0: ultraCheckEditor4.Text = _ram.Descrizioni.aree[0].descrizione;
                    ultraCheckEditor5.Text = _ram.Descrizioni.aree[1].descrizione;
                    ultraCheckEditor6.Text = _ram.Descrizioni.aree[2].descrizione;
                    ultraCheckEditor7.Text = _ram.Descrizioni.aree[3].descrizione;
                    ultraCheckEditor8.Text = _ram.Descrizioni.aree[4].descrizione;
                    ultraCheckEditor9.Visible = false;
                    ultraCheckEditor10.Visible = false;
                    ultraCheckEditor11.Visible = false;
                    ultraCheckEditor12.Visible = false;
                    ultraCheckEditor13.Visible = false;
                    ultraCheckEditor35.Visible = false;
                    ultraCheckEditor34.Visible = false;
                    ultraCheckEditor33.Visible = false;
                    ultraCheckEditor32.Visible = false;
                    ultraCheckEditor29.Visible = false;
                    break;
                case 1: ultraCheckEditor4.Text = _ram.Descrizioni.aree[0].descrizione;
                    ultraCheckEditor5.Text = _ram.Descrizioni.aree[1].descrizione;
                    ultraCheckEditor6.Text = _ram.Descrizioni.aree[2].descrizione;
                    ultraCheckEditor7.Text = _ram.Descrizioni.aree[3].descrizione;
                    ultraCheckEditor8.Text = _ram.Descrizioni.aree[4].descrizione;
                    ultraCheckEditor9.Visible = false;
                    ultraCheckEditor10.Visible = false;
                    ultraCheckEditor11.Visible = false;
                    ultraCheckEditor12.Visible = false;
                    ultraCheckEditor13.Visible = false;
                    ultraCheckEditor35.Visible = false;
                    ultraCheckEditor34.Visible = false;
                    ultraCheckEditor33.Visible = false;
                    ultraCheckEditor32.Visible = false;
                    ultraCheckEditor29.Visible = false;
                    break;
                case 4: ultraCheckEditor4.Text = _ram.Descrizioni.aree[0].descrizione;
                    ultraCheckEditor5.Text = _ram.Descrizioni.aree[1].descrizione;
                    ultraCheckEditor6.Text = _ram.Descrizioni.aree[2].descrizione;
                    ultraCheckEditor7.Text = _ram.Descrizioni.aree[3].descrizione;
                    ultraCheckEditor8.Text = _ram.Descrizioni.aree[4].descrizione;
                    ultraCheckEditor9.Visible = false;
                    ultraCheckEditor10.Visible = false;
                    ultraCheckEditor11.Visible = false;
                    ultraCheckEditor12.Visible = false;
                    ultraCheckEditor13.Visible = false;
                    ultraCheckEditor35.Visible = false;
                    ultraCheckEditor34.Visible = false;
                    ultraCheckEditor33.Visible = false;
                    ultraCheckEditor32.Visible = false;
                    ultraCheckEditor29.Visible = false;
                    break;
                case 2: ultraCheckEditor4.Text = _ram.Descrizioni.aree[0].descrizione;
                    ultraCheckEditor5.Text = _ram.Descrizioni.aree[1].descrizione;
                    ultraCheckEditor6.Text = _ram.Descrizioni.aree[2].descrizione;
                    ultraCheckEditor7.Text = _ram.Descrizioni.aree[3].descrizione;
                    ultraCheckEditor8.Text = _ram.Descrizioni.aree[4].descrizione;
                    ultraCheckEditor9.Visible = false;
                    ultraCheckEditor10.Visible = false;
                    ultraCheckEditor11.Visible = false;
                    ultraCheckEditor12.Visible = false;
                    ultraCheckEditor13.Visible = false;
                    ultraCheckEditor35.Visible = false;
                    ultraCheckEditor34.Visible = false;
                    ultraCheckEditor33.Visible = false;
                    ultraCheckEditor32.Visible = false;
                    ultraCheckEditor29.Visible = false;
                    break;
                case 3:
                case 5: ultraCheckEditor4.Text = _ram.Descrizioni.aree[0].descrizione;
                    ultraCheckEditor5.Text = _ram.Descrizioni.aree[1].descrizione;
                    ultraCheckEditor6.Text = _ram.Descrizioni.aree[2].descrizione;
                    ultraCheckEditor7.Text = _ram.Descrizioni.aree[3].descrizione;
                    ultraCheckEditor8.Text = _ram.Descrizioni.aree[4].descrizione;
                    ultraCheckEditor9.Visible = false;
                    ultraCheckEditor10.Visible = false;
                    ultraCheckEditor11.Visible = false;
                    ultraCheckEditor12.Visible = false;
                    ultraCheckEditor13.Visible = false;
                    ultraCheckEditor35.Visible = false;
                    ultraCheckEditor34.Visible = false;
                    ultraCheckEditor33.Visible = false;
                    ultraCheckEditor32.Visible = false;
                    ultraCheckEditor29.Visible = false;
                    break;                
            }

            ultraGroupBox1.Text = StringheFunct.CercaStringa(9045, _DatiGlobali.StringheGlobali);
            ultraCheckEditor2.Text = StringheFunct.CercaStringa(9047, _DatiGlobali.StringheGlobali);
            ultraGroupBox2.Text = StringheFunct.CercaStringa(9045, _DatiGlobali.StringheGlobali);
            ultraCheckEditor14.Text = StringheFunct.CercaStringa(9048, _DatiGlobali.StringheGlobali);
            ultraCheckEditor36.Text = StringheFunct.CercaStringa(9043, _DatiGlobali.StringheGlobali);
            ultraGroupBox3.Text = StringheFunct.CercaStringa(9001, _DatiGlobali.StringheGlobali, 106);
            // Position 0 is the string-9038 entry and positions 1 to MAX_NUM_TIMERS are timers.
            // This matches how StructToForm and formToStruct use timer as a position.
            ultraComboEditor1.Items.Add(StringheFunct.CercaStringa(9038, _DatiGlobali.StringheGlobali));
            for (byte i = 0; i < general.MAX_NUM_TIMERS; i++)
                ultraComboEditor1.Items.Add(_ram.Descrizioni.timers[i].descrizione);

            ultraGroupBox5.Text = StringheFunct.CercaStringa(9057, _DatiGlobali.StringheGlobali);
            ultraCheckEditor20.Text = StringheFunct.CercaStringa(9058, _DatiGlobali.StringheGlobali, 100);
            ultraCheckEditor19.Text = StringheFunct.CercaStringa(9058, _DatiGlobali.StringheGlobali, 101);
            ultraCheckEditor17.Text = StringheFunct.CercaStringa(9058, _DatiGlobali.StringheGlobali, 103);
            ultraCheckEditor24.Text = StringheFunct.CercaStringa(9058, _DatiGlobali.StringheGlobali, 104);
            ultraCheckEditor23.Text = StringheFunct.CercaStringa(9058, _DatiGlobali.StringheGlobali, 105);
            ultraCheckEditor22.Text = StringheFunct.CercaStringa(9058, _DatiGlobali.StringheGlobali, 106);
            ultraCheckEditor21.Text = StringheFunct.CercaStringa(9058, _DatiGlobali.StringheGlobali, 107);
            ultraCheckEditor28.Text = StringheFunct.CercaStringa(9058, _DatiGlobali.StringheGlobali, 108);
            ultraCheckEditor27.Text = StringheFunct.CercaStringa(9058, _DatiGlobali.StringheGlobali, 109);
            ultraCheckEditor26.Text = StringheFunct.CercaStringa(9058, _DatiGlobali.StringheGlobali, 110);

            ultraGroupBox6.Text = StringheFunct.CercaStringa(9053, _DatiGlobali.StringheGlobali);
            ultraGroupBox7.Text = StringheFunct.CercaStringa(9054, _DatiGlobali.StringheGlobali);
            ultraGroupBox8.Text = StringheFunct.CercaStringa(9060, _DatiGlobali.StringheGlobali);

            ultraExpandableGroupBox3.Text = StringheFunct.CercaStringa(9309, _DatiGlobali.StringheGlobali);
            ultraExpandableGroupBox2.Text = StringheFunct.CercaStringa(9310, _DatiGlobali.StringheGlobali);
            ultraExpandableGroupBox1.Text = StringheFunct.CercaStringa(9311, _DatiGlobali.StringheGlobali);

            // Each macro combo starts with a value-0 entry. The macro names that follow are added
            // without an explicit value, so only the position links entry n to macro[n-1].
            ucmacro1.Items.Add(0, StringheFunct.CercaStringa(9038, _DatiGlobali.StringheGlobali));
            ucmacro2.Items.Add(0, StringheFunct.CercaStringa(9038, _DatiGlobali.StringheGlobali));
            ucmacro3.Items.Add(0, StringheFunct.CercaStringa(9038, _DatiGlobali.StringheGlobali));
            ucmacro4.Items.Add(0, StringheFunct.CercaStringa(9038, _DatiGlobali.StringheGlobali));
            ucmacro_1.Items.Add(0, StringheFunct.CercaStringa(9038, _DatiGlobali.StringheGlobali));
            ucmacro_2.Items.Add(0, StringheFunct.CercaStringa(9038, _DatiGlobali.StringheGlobali));
            ucmacro_3.Items.Add(0, StringheFunct.CercaStringa(9038, _DatiGlobali.StringheGlobali));
            ucmacro_4.Items.Add(0, StringheFunct.CercaStringa(9038, _DatiGlobali.StringheGlobali));
            ucmacro_5.Items.Add(0, StringheFunct.CercaStringa(9038, _DatiGlobali.StringheGlobali));
            ucmacro_6.Items.Add(0, StringheFunct.CercaStringa(9038, _DatiGlobali.StringheGlobali));
            ucmacro_7.Items.Add(0, StringheFunct.CercaStringa(9038, _DatiGlobali.StringheGlobali));
            ucmacro_8.Items.Add(0, StringheFunct.CercaStringa(9038, _DatiGlobali.StringheGlobali));
            ucmacro_9.Items.Add(0, StringheFunct.CercaStringa(9038, _DatiGlobali.StringheGlobali));
            ucmacro_10.Items.Add(0, StringheFunct.CercaStringa(9038, _DatiGlobali.StringheGlobali));
            for (byte i = 0; i < general.MAX_NUM_MACRO; i++)
            {
                ucmacro1.Items.Add(_ram.Descrizioni.macro[i].descrizione);
                ucmacro2.Items.Add(_ram.Descrizioni.macro[i].descrizione);
                ucmacro3.Items.Add(_ram.Descrizioni.macro[i].descrizione);
                ucmacro4.Items.Add(_ram.Descrizioni.macro[i].descrizione);
                ucmacro_1.Items.Add(_ram.Descrizioni.macro[i].descrizione);
                ucmacro_2.Items.Add(_ram.Descrizioni.macro[i].descrizione);
                ucmacro_3.Items.Add(_ram.Descrizioni.macro[i].descrizione);
                ucmacro_4.Items.Add(_ram.Descrizioni.macro[i].descrizione);
                ucmacro_5.Items.Add(_ram.Descrizioni.macro[i].descrizione);
                ucmacro_6.Items.Add(_ram.Descrizioni.macro[i].descrizione);
                ucmacro_7.Items.Add(_ram.Descrizioni.macro[i].descrizione);
                ucmacro_8.Items.Add(_ram.Descrizioni.macro[i].descrizione);
                ucmacro_9.Items.Add(_ram.Descrizioni.macro[i].descrizione);
                ucmacro_10.Items.Add(_ram.Descrizioni.macro[i].descrizione);
            }

            // Column headings above the macro and parameter combos, shared by both key groups.
            ultraLabel2.Text = StringheFunct.CercaStringa(9180, _DatiGlobali.StringheGlobali);
            ultraLabel25.Text = StringheFunct.CercaStringa(9180, _DatiGlobali.StringheGlobali);
            ultraLabel4.Text = StringheFunct.CercaStringa(9181, _DatiGlobali.StringheGlobali);
            ultraLabel26.Text = StringheFunct.CercaStringa(9181, _DatiGlobali.StringheGlobali);

            lbDescr.Text = StringheFunct.CercaStringa(9005, _DatiGlobali.StringheGlobali);
            
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            
        }

        /// <summary>
        /// 1 disables the toolbar and the owner's tree and tab control. 0 enables them again. Any
        /// other value changes nothing.
        /// </summary>
        private void AbilitaDisabilitaOperazioni(byte Op)
        {
            switch (Op)
            {
                case 0: //ABILITA LE OPERAZIONI
                    toolStrip1.Enabled = true;
                    _myForm.ultraTree1.Enabled = true;
                    _myForm.tabControl1.Enabled = true;
                    break;
                case 1://DISABILITA LE OPERAZIONI
                    toolStrip1.Enabled = false;
                    _myForm.ultraTree1.Enabled = false;
                    _myForm.tabControl1.Enabled = false; 
                    break;
            }

        }
    

        /// <summary>
        /// Reads records from the device. A failed firmware revision check closes the connection,
        /// re-enables the controls and returns before any read. The description of a record is read
        /// only when reading the record itself returns true.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            Comm myC = new Comm(_ram, _DatiGlobali, ref _Cliente, 0,true);

            this.Cursor = Cursors.WaitCursor;
            try
            {
                AbilitaDisabilitaOperazioni(1);
                if (!myC.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente, _ram.Centrale.CodiceInstallatore, ref _myForm._ActiveTab))
                {
                    myC.ChiudiConnessione();
                    AbilitaDisabilitaOperazioni(0);
                    this.Cursor = Cursors.Default;
                    return;
                } 
                // With one record only _CODICI[0] is read. Otherwise the first _nDev entries are
                // read in order.
                if (_nDev==1)
                {
                    if (myC.LeggiCodici(ref _ram, _CODICI[0], ref toolStripProgressBar1))
                        myC.LeggiDescrizioniCodici(ref _ram, _CODICI[0], ref toolStripProgressBar1);
                }
                else
                    for (byte j = 0; j < _nDev; j++)
                    {
                        if (myC.LeggiCodici(ref _ram, _CODICI[j], ref toolStripProgressBar1))
                            myC.LeggiDescrizioniCodici(ref _ram, _CODICI[j], ref toolStripProgressBar1);
                    }
                // RiempiDataset runs before StructToForm. The controls show only _CODICI[0] even
                // when several records were read.
                RiempiDataset();
                StructToForm();
                // Refreshes the owner's code list across all MAX_NUM_CODICI records.
                _myForm.aggiungiCodici(general.MAX_NUM_CODICI, true);
                myC.ChiudiConnessione();
                AbilitaDisabilitaOperazioni(0);
                this.Cursor = Cursors.Default;
            }
            catch (Exception)
            {
                // An exception restores the controls and cursor without showing a message.
                AbilitaDisabilitaOperazioni(0);
                this.Cursor = Cursors.Default;
            }
            // Runs on every path that reaches the end of the method, including after the call
            // already made inside try.
            myC.ChiudiConnessione();
            
        }

        /// <summary>
        /// Writes records to the device. formToStruct first copies the controls into _ram, then the
        /// firmware revision is checked, then records are written. A record's description is
        /// written only when writing the record returns true.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            Comm myC = new Comm(_ram, _DatiGlobali, ref _Cliente, 0, true);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                AbilitaDisabilitaOperazioni(1);
                
                // formToStruct runs for each selected record. That copies the description, areas,
                // options, timer and menus shown on the form into every one of them, while the
                // keys and outputs go to _CODICI[0].
                if (_nDev > 1)
                    for (byte x = 0; x < _nDev; x++)
                        formToStruct(_CODICI[x]);
                else formToStruct(_CODICI[0]);

                // The check comes after formToStruct, so _ram already holds the edits even when
                // the check fails and nothing is sent.
                if (!myC.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente, _ram.Centrale.CodiceInstallatore, ref _myForm._ActiveTab))
                {
                    myC.ChiudiConnessione();
                    AbilitaDisabilitaOperazioni(0);
                    this.Cursor = Cursors.Default;
                    return;
                }

                // A single record is written without asking. Several records are written only
                // after the user answers Yes to string 9198. A No writes nothing but still reaches
                // ResetBus.
                if (_nDev == 1)
                {
                    if (myC.ScriviCodici(ref _ram, _CODICI[0], ref toolStripProgressBar1))
                        myC.ScriviDescrizioniCodici(ref _ram, _CODICI[0], ref toolStripProgressBar1);
                }
                else if (MessageBox.Show(StringheFunct.CercaStringa(9198, _DatiGlobali.StringheGlobali), "", MessageBoxButtons.YesNo) == DialogResult.Yes) 
                        for (byte j = 0; j < _nDev; j++)
                        {
                            if (myC.ScriviCodici(ref _ram, _CODICI[j], ref toolStripProgressBar1))
                                myC.ScriviDescrizioniCodici(ref _ram, _CODICI[j], ref toolStripProgressBar1);
                        }
                AbilitaDisabilitaOperazioni(0);
                this.Cursor = Cursors.Default;
                // ResetBus is reached only when no exception occurred.
                myC.ResetBus();
            }
            catch (Exception ex)
            {
                AbilitaDisabilitaOperazioni(0);
                this.Cursor = Cursors.Default;
                // Unlike the read button, the exception message is shown to the user here.
                MessageBox.Show(ex.Message);
            }
            myC.ChiudiConnessione();

        }

        /// <summary>
        /// Order matters: CreaDataset defines the columns and binds the grid, RiempiDataset fills
        /// the rows, and StructToForm sets the controls. RiempiDataset before CreaDataset would add
        /// rows to a source with no columns.
        /// </summary>
        private void Living_Codici_Load(object sender, EventArgs e)
        {
            CreaDataset();
            RiempiDataset();
            StructToForm();
        }

        private void Living_Codici_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Copies the edits into _ram without sending them and without cancelling the close. A
            // reopened form shows the same values.
            formToStruct(_CODICI[0]);
        }

        /// <summary>
        /// Shared by all fourteen macro combos. The sender is compared against each combo, and the
        /// matching parameter combo is rebuilt. The selection passed in is the stored parametro,
        /// not the current one. For example, with parametro 3 stored and the type switched to 5,
        /// the output list is searched for value 3. This also fires while StructToForm sets the
        /// types.
        /// </summary>
        private void ucmacro1_ValueChanged(object sender, EventArgs e)
        {
            if ((Infragistics.Win.UltraWinEditors.UltraComboEditor)sender == ucmacro1)
            {
                caricaComboParametriMacro(ref ucpar1, ucmacro1.SelectedIndex, _ram.Codici[_CODICI[0]].tasti_funzione[0].parametro);
            }
            if ((Infragistics.Win.UltraWinEditors.UltraComboEditor)sender == ucmacro2)
            {
                caricaComboParametriMacro(ref ucpar2, ucmacro2.SelectedIndex, _ram.Codici[_CODICI[0]].tasti_funzione[1].parametro);
            }
            if ((Infragistics.Win.UltraWinEditors.UltraComboEditor)sender == ucmacro3)
            {
                caricaComboParametriMacro(ref ucpar3, ucmacro3.SelectedIndex, _ram.Codici[_CODICI[0]].tasti_funzione[2].parametro);
            }
            if ((Infragistics.Win.UltraWinEditors.UltraComboEditor)sender == ucmacro4)
            {
                caricaComboParametriMacro(ref ucpar4, ucmacro4.SelectedIndex, _ram.Codici[_CODICI[0]].tasti_funzione[3].parametro);
            }
            if ((Infragistics.Win.UltraWinEditors.UltraComboEditor)sender == ucmacro_1)
            {
                caricaComboParametriMacro(ref ucpar_1, ucmacro_1.SelectedIndex, _ram.Codici[_CODICI[0]].tasti_generici[0].parametro);
            }
            if ((Infragistics.Win.UltraWinEditors.UltraComboEditor)sender == ucmacro_2)
            {
                caricaComboParametriMacro(ref ucpar_2, ucmacro_2.SelectedIndex, _ram.Codici[_CODICI[0]].tasti_generici[1].parametro);
            }
            if ((Infragistics.Win.UltraWinEditors.UltraComboEditor)sender == ucmacro_3)
            {
                caricaComboParametriMacro(ref ucpar_3, ucmacro_3.SelectedIndex, _ram.Codici[_CODICI[0]].tasti_generici[2].parametro);
            }
            if ((Infragistics.Win.UltraWinEditors.UltraComboEditor)sender == ucmacro_4)
            {
                caricaComboParametriMacro(ref ucpar_4, ucmacro_4.SelectedIndex, _ram.Codici[_CODICI[0]].tasti_generici[3].parametro);
            }
            if ((Infragistics.Win.UltraWinEditors.UltraComboEditor)sender == ucmacro_5)
            {
                caricaComboParametriMacro(ref ucpar_5, ucmacro_5.SelectedIndex, _ram.Codici[_CODICI[0]].tasti_generici[4].parametro);
            }
            if ((Infragistics.Win.UltraWinEditors.UltraComboEditor)sender == ucmacro_6)
            {
                caricaComboParametriMacro(ref ucpar_6, ucmacro_6.SelectedIndex, _ram.Codici[_CODICI[0]].tasti_generici[5].parametro);
            }
            if ((Infragistics.Win.UltraWinEditors.UltraComboEditor)sender == ucmacro_7)
            {
                caricaComboParametriMacro(ref ucpar_7, ucmacro_7.SelectedIndex, _ram.Codici[_CODICI[0]].tasti_generici[6].parametro);
            }
            if ((Infragistics.Win.UltraWinEditors.UltraComboEditor)sender == ucmacro_8)
            {
                caricaComboParametriMacro(ref ucpar_8, ucmacro_8.SelectedIndex, _ram.Codici[_CODICI[0]].tasti_generici[7].parametro);
            }
            if ((Infragistics.Win.UltraWinEditors.UltraComboEditor)sender == ucmacro_9)
            {
                caricaComboParametriMacro(ref ucpar_9, ucmacro_9.SelectedIndex, _ram.Codici[_CODICI[0]].tasti_generici[8].parametro);
            }
            if ((Infragistics.Win.UltraWinEditors.UltraComboEditor)sender == ucmacro_10)
            {
                caricaComboParametriMacro(ref ucpar_10, ucmacro_10.SelectedIndex, _ram.Codici[_CODICI[0]].tasti_generici[9].parametro);
            }
        }

        private void panel3_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void ultraCheckEditor2_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule as in StructToForm: clearing ultraCheckEditor2 also disables and clears
            // ultraCheckEditor14.
            if (ultraCheckEditor2.Checked) ultraCheckEditor14.Enabled = true; else { ultraCheckEditor14.Enabled = false; ultraCheckEditor14.Checked = false; }
        }

        private void tbDescr_ValueChanged_1(object sender, EventArgs e)
        {
            // Runs on every change, including the one StructToForm causes. It needs at least one
            // selected node in _tree.
            _tree.SelectedNodes[0].Text = tbDescr.Text;
        }

        
    }
}
