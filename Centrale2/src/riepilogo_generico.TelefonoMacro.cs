/*
 * Loads phone-number and macro tables from the _ram structure into the form's shared
 * ultraDataSource1/ultraGrid1, lets the user edit them, and writes the edits back into _ram.
 * CreaRiepilogoTelefono and CreaRiepilogoMacro each clear the data source rows, define the band
 * columns, fill one row per slot, and set up the grid, taking dropdown lists from the Get*
 * helpers. formToStructTelefono and formToStructMacro then read the cells back by column position,
 * so they depend on the order in which the columns were added. Phone option checkboxes map to bits
 * of _ram.Centrale.Opzioni, each bit index coming from the checkbox's Tag, and use the same bit
 * for loading and saving.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using myLib;
using System.IO.Ports;
using globaldef;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Shared;

namespace Centrale2
{
    public partial class riepilogo_generico : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the phone summary: one grid row per slot up to MAX_NUM_TELEFONO, plus the shared
        /// call options shown in the panels. Column order here (0 description … 6 customer code, 7
        /// event list) is what formToStructTelefono relies on when it reads Cells by index.
        /// </summary>
        private void CreaRiepilogoTelefono()
        {
            // Clearing rows first means the loop below adds exactly MAX_NUM_TELEFONO rows, leaving
            // none from a previous fill.
            ultraDataSource1.Rows.Clear();
            panel2.Visible = true;
            panel3.Visible = true;
            ultraDataSource1.Band.Key = "RIGHE";
            ultraDataSource1.Band.Columns.Add("_DESCRIZIONE");
            ultraDataSource1.Band.Columns.Add("_NUMERO");
            ultraDataSource1.Band.Columns.Add("_TIPO");
            ultraDataSource1.Band.Columns.Add("_ASCO_AMB");
            ultraDataSource1.Band.Columns.Add("_TEMPOVIVAVOCE");
            ultraDataSource1.Band.Columns.Add("_VIVAVOCE");
            ultraDataSource1.Band.Columns.Add("_CODICE_CLIENTE");
            ultraDataSource1.Band.Columns.Add("_LISTA_EVENTI");

            // A byte counter, so this loop only ends if MAX_NUM_TELEFONO is at most 255.
            for (byte k = 0; k < general.MAX_NUM_TELEFONO; k++)
            {
                // The stored number has its NUL characters replaced with spaces and is then
                // trimmed, so a number "123" padded with '\0' shows as "123". The last column gets
                // the same caption text (string 9395, index 100) in every row; it is not read from
                // _ram.
                ultraDataSource1.Rows.Add(new object[]	{	_ram.Descrizioni.telefono[k].descrizione,
																_ram.NumeriTel[k].numero.Replace('\0', ' ').Trim(),
																_ram.NumeriTel[k].data.tipo,
																_ram.NumeriTel[k].data.opzioni.ascolto,
																_ram.NumeriTel[k].data.listen_time,
																_ram.NumeriTel[k].data.opzioni.listening,
																_ram.NumeriTel[k].data.codice_cliente,
																StringheFunct.CercaStringa(9395,_datiglob.StringheGlobali,100,true)});
            }

            // Header height is set to ten lines before the draw filter is installed at the end of
            // this method.
            ultraGrid1.DisplayLayout.Bands[0].ColHeaderLines = 10;

            ultraGrid1.DisplayLayout.Bands[0].Columns["_ASCO_AMB"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_VIVAVOCE"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            // DropDownValidate restricts the cell to the items of the list from GetTipo; the cell
            // holds the item's data value, the type code 0..MAX_NUM_TIPI_TELEFONICI-1.
            ultraGrid1.DisplayLayout.Bands[0].Columns["_TIPO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_TIPO"].ValueList = GetTipo();

            // The grid limits the listen time to 1..250, which also fits within the byte written
            // back by formToStructTelefono.
            ultraGrid1.DisplayLayout.Bands[0].Columns["_TEMPOVIVAVOCE"].MinValue = 1;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_TEMPOVIVAVOCE"].MaxValue = 250;

            ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Header.Caption = StringheFunct.CercaStringa(9005, _datiglob.StringheGlobali, 0, true);
            // 16 characters caps the description; the number is capped at MAX_NUM_CIFRE_TELEFONO
            // and the customer code at 4 characters.
            ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].MaxLength = 16;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_NUMERO"].Header.Caption = StringheFunct.CercaStringa(9004, _datiglob.StringheGlobali, 0, true);
            ultraGrid1.DisplayLayout.Bands[0].Columns["_NUMERO"].MaxLength = general.MAX_NUM_CIFRE_TELEFONO;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_CODICE_CLIENTE"].MaxLength = 4;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_TIPO"].Header.Caption = StringheFunct.CercaStringa(9027, _datiglob.StringheGlobali, 0, true);
            ultraGrid1.DisplayLayout.Bands[0].Columns["_LISTA_EVENTI"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            panel2.Visible = true;
            uceD1_1.Text = StringheFunct.CercaStringa(9337, _datiglob.StringheGlobali, 100, true);
            uceD1_2.Text = StringheFunct.CercaStringa(9337, _datiglob.StringheGlobali, 101, true);
            uceD1_4.Text = StringheFunct.CercaStringa(9337, _datiglob.StringheGlobali, 103, true);
            uceD1_5.Text = StringheFunct.CercaStringa(9337, _datiglob.StringheGlobali, 104, true);
            lblNSquilliRis.Text = StringheFunct.CercaStringa(9032, _datiglob.StringheGlobali, 0, true);
            ultraGroupBox1.Text = StringheFunct.CercaStringa(9368, _datiglob.StringheGlobali, 0, true);
            label1.Text = StringheFunct.CercaStringa(9392, _datiglob.StringheGlobali, 0, true);


            ultraGroupBox2.Text = StringheFunct.CercaStringa(9369, _datiglob.StringheGlobali, 0, true);
            uceD1_15.Text = StringheFunct.CercaStringa(9337, _datiglob.StringheGlobali, 114, true);
            uceD1_6.Text = StringheFunct.CercaStringa(9337, _datiglob.StringheGlobali, 105, true);
            uceD1_7.Text = StringheFunct.CercaStringa(9337, _datiglob.StringheGlobali, 106, true);
            uceD1_11.Text = StringheFunct.CercaStringa(9337, _datiglob.StringheGlobali, 116, true);
            uceD1_12.Text = StringheFunct.CercaStringa(9337, _datiglob.StringheGlobali, 117, true);
            lblTentativi.Text = StringheFunct.CercaStringa(9033, _datiglob.StringheGlobali, 0, true);
            lblNRipMsg.Text = StringheFunct.CercaStringa(9034, _datiglob.StringheGlobali, 0, true);
            // For models 4 and 5 these option checkboxes and the repetition count are hidden. They
            // are still loaded below and saved in formToStructTelefono, so their bits and value go
            // back to _ram as they were read.
            if ((_Cliente.Modello == 4) || (_Cliente.Modello == 5))
            {
                uceD1_6.Visible = false;
                uceD1_11.Visible = false;
                uceD1_12.Visible = false;
                lblNRipMsg.Visible = false;
                nudNRipMsg.Visible = false;
                uceD1_15.Visible = false;
            }

            ultraGroupBox3.Text = StringheFunct.CercaStringa(9370, _datiglob.StringheGlobali, 0, true);
            uceD1_9.Text = StringheFunct.CercaStringa(9337, _datiglob.StringheGlobali, 108, true);
            uceD1_10.Text = StringheFunct.CercaStringa(9337, _datiglob.StringheGlobali, 109, true);

            //StruttToForm
            try
            {
                // NumericUpDown.Value throws when the stored value lies outside Minimum..Maximum;
                // the catch then shows Minimum, and that Minimum is what gets saved later.
                nudNSquilliRis.Value = _ram.Centrale.TelSquilli;
            }
            catch
            {
                nudNSquilliRis.Value = nudNSquilliRis.Minimum;
            }
            try
            {
                nudTentativi.Value = _ram.Centrale.TelTentativi;
            }
            catch
            {
                nudTentativi.Value = nudTentativi.Minimum;
            }
            try
            {
                nudNRipMsg.Value = _ram.Centrale.TelRipetizione;
            }
            catch
            {
                nudNRipMsg.Value = nudNRipMsg.Minimum;
            }
            try
            {
                numericUpDown1.Value = _ram.Centrale.SensSquilli;
            }
            catch
            {
                numericUpDown1.Value = numericUpDown1.Minimum;
            }
            // Each checkbox shows one bit of the 32-bit Opzioni word, with the bit index taken
            // from its Tag. A Tag that is not a number from 0 to 255 makes Convert.ToByte throw
            // here.
            uceD1_1.Checked = general.IsBitSet32(_ram.Centrale.Opzioni, Convert.ToByte(uceD1_1.Tag));
            uceD1_2.Checked = general.IsBitSet32(_ram.Centrale.Opzioni, Convert.ToByte(uceD1_2.Tag));
            uceD1_4.Checked = general.IsBitSet32(_ram.Centrale.Opzioni, Convert.ToByte(uceD1_4.Tag));
            uceD1_5.Checked = general.IsBitSet32(_ram.Centrale.Opzioni, Convert.ToByte(uceD1_5.Tag));
            uceD1_6.Checked = general.IsBitSet32(_ram.Centrale.Opzioni, Convert.ToByte(uceD1_6.Tag));
            uceD1_7.Checked = general.IsBitSet32(_ram.Centrale.Opzioni, Convert.ToByte(uceD1_7.Tag));
            uceD1_9.Checked = general.IsBitSet32(_ram.Centrale.Opzioni, Convert.ToByte(uceD1_9.Tag));
            uceD1_10.Checked = general.IsBitSet32(_ram.Centrale.Opzioni, Convert.ToByte(uceD1_10.Tag));
            uceD1_11.Checked = general.IsBitSet32(_ram.Centrale.Opzioni, Convert.ToByte(uceD1_11.Tag));
            uceD1_12.Checked = general.IsBitSet32(_ram.Centrale.Opzioni, Convert.ToByte(uceD1_12.Tag));
            uceD1_15.Checked = general.IsBitSet32(_ram.Centrale.Opzioni, Convert.ToByte(uceD1_15.Tag));
            //NASCONDO COLONNE
            ultraGrid1.DisplayLayout.Bands[0].Columns["_ASCO_AMB"].Hidden = true;
            // The three listen columns stay in the data source and are still saved back; hiding
            // only removes them from view.
            ultraGrid1.DisplayLayout.Bands[0].Columns["_VIVAVOCE"].Hidden = true;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_TEMPOVIVAVOCE"].Hidden = true;
            // Widths and blank captions are applied after the columns exist and have their styles.
            RidimensionaColonneTelefono();
            //DISEGNO LA TESTATA
            ultraGrid1.DrawFilter = new HeaderDrawTelefono(_datiglob, _ram); ;
        }
        /// <summary>
        /// Blanks the caption of every column from index 3 onward, so only description, number and
        /// type keep a text caption. Those columns start with _ASCO_AMB and include customer code
        /// and event list, whatever captions they had before.
        /// </summary>
        private void RidimensionaColonneTelefono()
        {
            // The start index 3 depends on the column order set in CreaRiepilogoTelefono; adding a
            // column earlier would shift which captions are cleared.
            for (int i = 3; i < ultraGrid1.DisplayLayout.Bands[0].Columns.Count; i++)
                ultraGrid1.DisplayLayout.Bands[0].Columns[i].Header.Caption = "";
            ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Width = 100;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_NUMERO"].Width = 100;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_TIPO"].Width = 100;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_ASCO_AMB"].Width = 40;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_TEMPOVIVAVOCE"].Width = 40;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_VIVAVOCE"].Width = 40;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_CODICE_CLIENTE"].Width = 40;
        }
        /// <summary>
        /// Builds the type dropdown: data value i maps to string 9036 at index 100+i, for example
        /// type 2 shows entry 102.
        /// </summary>
        private ValueList GetTipo()
        {
            ValueList d1_tel_tipo = new ValueList();

            byte i;
            // Models 4 and 5 leave out type code 1, so it is not offered in the dropdown; the
            // other codes keep their numeric values.
            if ((_Cliente.Modello == 5) || (_Cliente.Modello == 4))
            {
                for (i = 0; i < general.MAX_NUM_TIPI_TELEFONICI; i++)
                {
                    if (i == 1) continue;
                    d1_tel_tipo.ValueListItems.Add(i, StringheFunct.CercaStringa(9036, _datiglob.StringheGlobali, 100 + i, true));
                }
            }
            else
            {
                for (i = 0; i < general.MAX_NUM_TIPI_TELEFONICI; i++)
                {
                    d1_tel_tipo.ValueListItems.Add(i, StringheFunct.CercaStringa(9036, _datiglob.StringheGlobali, 100 + i, true));
                }
            }

            return d1_tel_tipo;
        }
        /// <summary>
        /// Three fixed items with data values 0, 1 and 2, each using a different string id.
        /// </summary>
        private ValueList GetQualita()
        {
            ValueList d1_tel_qualita = new ValueList();

            d1_tel_qualita.ValueListItems.Add(0, StringheFunct.CercaStringa(9360, _datiglob.StringheGlobali, 0, true));
            d1_tel_qualita.ValueListItems.Add(1, StringheFunct.CercaStringa(9104, _datiglob.StringheGlobali, 0, true));
            d1_tel_qualita.ValueListItems.Add(2, StringheFunct.CercaStringa(9103, _datiglob.StringheGlobali, 0, true));

            return d1_tel_qualita;
        }
        /// <summary>
        /// Builds an output dropdown. Value 0 uses string 9038, the three fixed outputs use
        /// MAX_NUM_ZONE+1..+3, and each accepted terminal uses its logical index plus one.
        /// </summary>
        private ValueList GetUscite()
        {
            ValueList d1_tel_uscite = new ValueList();

            d1_tel_uscite.ValueListItems.Add(0, StringheFunct.CercaStringa(9038, _datiglob.StringheGlobali, 0, true));
            //AGGIUNGO USCITE FISSE
            d1_tel_uscite.ValueListItems.Add(general.MAX_NUM_ZONE + 1, _ram.Descrizioni.uscitefisse[0].descrizione);
            d1_tel_uscite.ValueListItems.Add(general.MAX_NUM_ZONE + 2, _ram.Descrizioni.uscitefisse[1].descrizione);
            d1_tel_uscite.ValueListItems.Add(general.MAX_NUM_ZONE + 3, _ram.Descrizioni.uscitefisse[2].descrizione);
            //AGGIUNGO VIRTUALI OTTICO E SIRENE
            for (byte i = 0; i < general.MAX_NUM_TERMINALI_FISICI; i++)
            {
                // For models 0, 1 and 4, physical positions 5 through 9 are skipped; other models
                // consider every position up to MAX_NUM_TERMINALI_FISICI.
                if (((_Cliente.Modello == 0) || (_Cliente.Modello == 1) || (_Cliente.Modello == 4)) && (i > 4) && (i < 10)) continue;

                // VettoreTerminaliFisici maps a physical position to a logical terminal index; 255
                // marks a position with no entry, and skipping it also avoids indexing Terminali
                // with 255.
                if (_ram.VettoreTerminaliFisici[i] == 255) continue;
                //PER ADESSO FACCIO SOLO QUELLI DEL TIPO LOGICO, LA SINGOLA SIRENA LA LASCIO STARE
                if (_ram.Terminali[_ram.VettoreTerminaliFisici[i]].tipo_term == 1 ||
                    _ram.Terminali[_ram.VettoreTerminaliFisici[i]].tipo_term == 2)
                {
                    //AGGIUNGO TUTTE LE OTTICHE E LE SIRENE
                    d1_tel_uscite.ValueListItems.Add(_ram.VettoreTerminaliFisici[i] + 1, _ram.Descrizioni.logici[_ram.VettoreTerminaliFisici[i]].descrizione.Trim());
                }
            }

            return d1_tel_uscite;
        }
        /// <summary>
        /// Builds a message dropdown: item 0 uses string 9038, and the messages follow with values
        /// starting at 1.
        /// </summary>
        private ValueList GetMessaggi()
        {
            ValueList d1_tel_messaggi = new ValueList();

            d1_tel_messaggi.ValueListItems.Add(0, StringheFunct.CercaStringa(9038, _datiglob.StringheGlobali, 0, true));
            //PER I MODELLI 0 E 2 DEVE PARTIRE DAL 13ESIMO MESSAGGIO
            if ((_Cliente.Modello == 0) || (_Cliente.Modello == 2))
            {
                // For models 0 and 2 only messages from index 12 onward are listed, renumbered
                // from 1: message 12 gets value 1, message 13 gets value 2, and so on.
                for (int i = 12; i < general.MAX_NUM_MESSAGGI; i++)
                    d1_tel_messaggi.ValueListItems.Add(i - 12 + 1, _ram.MessaggiVocali.messaggi[i].Descrizione);
            }
            else
            {
                // Other models list every message, with value index+1, so message 0 gets value 1.
                for (int i = 0; i < general.MAX_NUM_MESSAGGI; i++)
                    d1_tel_messaggi.ValueListItems.Add(i + 1, _ram.MessaggiVocali.messaggi[i].Descrizione);
            }

            return d1_tel_messaggi;
        }


        /// <summary>
        /// Copies the edited phone rows and option controls back into _ram. Cell indices 0..6 must
        /// match the column order from CreaRiepilogoTelefono.
        /// </summary>
        private void formToStructTelefono()
        {


            //STRUTTURA TELEFONO
            for (byte i = 0; i < ultraGrid1.Rows.Count; i++)
            {
                // Each grid row i writes slot i, so the row order must stay the same as when the
                // rows were loaded.
                _ram.Descrizioni.telefono[i].descrizione = Convert.ToString(ultraGrid1.Rows[i].Cells[0].Value);

                // The number is stored as the trimmed text from the cell; the NUL padding removed
                // on load is not restored here.
                _ram.NumeriTel[i].numero = Convert.ToString(ultraGrid1.Rows[i].Cells[1].Value);

                // The type cell holds the dropdown's data value, so it converts straight to the
                // type code.
                _ram.NumeriTel[i].data.tipo = Convert.ToByte(ultraGrid1.Rows[i].Cells[2].Value);

                // The two checkbox values are read from the data source row rather than the grid
                // cell and become 1 or 0 in the option fields.
                if (Convert.ToBoolean(ultraDataSource1.Rows[i].GetCellValue(3))) _ram.NumeriTel[i].data.opzioni.ascolto = 1;
                else _ram.NumeriTel[i].data.opzioni.ascolto = 0;

                _ram.NumeriTel[i].data.listen_time = Convert.ToByte(ultraGrid1.Rows[i].Cells[4].Value);

                if (Convert.ToBoolean(ultraDataSource1.Rows[i].GetCellValue(5))) _ram.NumeriTel[i].data.opzioni.listening = 1;
                else _ram.NumeriTel[i].data.opzioni.listening = 0;

                _ram.NumeriTel[i].data.codice_cliente = Convert.ToString(ultraGrid1.Rows[i].Cells[6].Value);
            }

            //STRUTTURA COMUNI
            _ram.Centrale.Opzioni = general.SetBit32(_ram.Centrale.Opzioni, Convert.ToByte(uceD1_1.Tag), uceD1_1.Checked);
            _ram.Centrale.Opzioni = general.SetBit32(_ram.Centrale.Opzioni, Convert.ToByte(uceD1_2.Tag), uceD1_2.Checked);
            _ram.Centrale.Opzioni = general.SetBit32(_ram.Centrale.Opzioni, Convert.ToByte(uceD1_4.Tag), uceD1_4.Checked);
            _ram.Centrale.Opzioni = general.SetBit32(_ram.Centrale.Opzioni, Convert.ToByte(uceD1_5.Tag), uceD1_5.Checked);
            // Convert.ToByte on the decimal Value throws if a control allows values above 255.
            _ram.Centrale.TelSquilli = Convert.ToByte(nudNSquilliRis.Value);
            _ram.Centrale.SensSquilli = Convert.ToByte(numericUpDown1.Value);
            _ram.Centrale.Opzioni = general.SetBit32(_ram.Centrale.Opzioni, Convert.ToByte(uceD1_15.Tag), uceD1_15.Checked);


            _ram.Centrale.Opzioni = general.SetBit32(_ram.Centrale.Opzioni, Convert.ToByte(uceD1_6.Tag), uceD1_6.Checked);
            _ram.Centrale.Opzioni = general.SetBit32(_ram.Centrale.Opzioni, Convert.ToByte(uceD1_7.Tag), uceD1_7.Checked);
            _ram.Centrale.Opzioni = general.SetBit32(_ram.Centrale.Opzioni, Convert.ToByte(uceD1_11.Tag), uceD1_11.Checked);
            _ram.Centrale.Opzioni = general.SetBit32(_ram.Centrale.Opzioni, Convert.ToByte(uceD1_12.Tag), uceD1_12.Checked);
            _ram.Centrale.TelTentativi = Convert.ToByte(nudTentativi.Value);
            _ram.Centrale.TelRipetizione = Convert.ToByte(nudNRipMsg.Value);
          
            ultraGroupBox3.Text = StringheFunct.CercaStringa(9370, _datiglob.StringheGlobali, 0, true);
            _ram.Centrale.Opzioni = general.SetBit32(_ram.Centrale.Opzioni, Convert.ToByte(uceD1_9.Tag), uceD1_9.Checked);
            _ram.Centrale.Opzioni = general.SetBit32(_ram.Centrale.Opzioni, Convert.ToByte(uceD1_10.Tag), uceD1_10.Checked);
        }
        /// <summary>
        /// Builds the macro summary in the same data source, with one row per macro up to
        /// MAX_NUM_MACRO. Column 0 is the description, column 1 the icon, which formToStructMacro
        /// reads back.
        /// </summary>
        private void CreaRiepilogoMacro()
        {
            ultraDataSource1.Rows.Clear();
            // panel2, which holds the phone options, is hidden; panel3 stays visible as in the
            // phone summary.
            panel2.Visible = false;
            panel3.Visible = true;

           
            initMatrix(ref x, ref y);


            ultraDataSource1.Band.Key = "RIGHE";
            // The description is read-only and coloured differently below, which marks it as
            // display-only; only the icon is edited and saved.
            ultraDataSource1.Band.Columns.Add("_DESCRIZIONE").ReadOnly = Infragistics.Win.DefaultableBoolean.True; ;
            ultraDataSource1.Band.Columns.Add("_ICONA");


            for (byte i = 0; i < general.MAX_NUM_MACRO; i++)
            {
                ultraDataSource1.Rows.Add(new object[]	{	_ram.Descrizioni.macro[i].descrizione,
																_ram.Macro[i].icona});
            }


            ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Header.Caption = StringheFunct.CercaStringa(9005, _datiglob.StringheGlobali, 0, true);
         
            ultraGrid1.DisplayLayout.Bands[0].Columns["_ICONA"].Header.Caption = StringheFunct.CercaStringa(9037, _datiglob.StringheGlobali, 0, true);
            ultraGrid1.DisplayLayout.Bands[0].Columns["_ICONA"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            // The icon cell holds the data value from GetIcona, which is the icon's index.
            ultraGrid1.DisplayLayout.Bands[0].Columns["_ICONA"].ValueList = GetIcona();
            ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Width = 220;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_ICONA"].Width = 100;

            ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].CellAppearance.BackColor = Color.LightSteelBlue;
        }
        /// <summary>
        /// Writes back only the icon of each macro; descriptions are read-only and not saved. Row i
        /// updates macro i.
        /// </summary>
        private void formToStructMacro()
        {

            for (byte i = 0; i < ultraGrid1.Rows.Count; i++)
            {
                _ram.Macro[i].icona = Convert.ToByte(ultraGrid1.Rows[i].Cells[1].Value);
            }
        }
        /// <summary>
        /// One item per icon, with data value equal to the icon index and text equal to that icon's
        /// description in _ram.
        /// </summary>
        private ValueList GetIcona()
        {
            ValueList macricone = new ValueList();

            for (byte i = 0; i < general.MAX_NUM_ICONE; i++)
            {
                macricone.ValueListItems.Add(i, _ram.Icona[i].descrizione);
            }
            return macricone;
        }
    }
}
