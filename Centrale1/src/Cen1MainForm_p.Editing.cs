/*
 * Handles editing in the main form's grids and keeps the in-memory configuration `_RamGlobale` in
 * step with them. When focus leaves a grid or panel, any pending cell edit is committed first.
 * `ControllaeVisualizza` then copies that section into `_RamGlobale` through `FormToStruct` and
 * updates whatever depends on it: event output bits, column visibility, tooltips and icons. The
 * events grid shows or hides its detail column groups on a double-click and summarizes each hidden
 * group with an icon. Parameter cells get masked editors chosen by type, keystrokes are filtered
 * per column, and one output's resistance can be read over the local serial port.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using FirebirdSql.Data.FirebirdClient;
using myLib;
using globaldef;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinStatusBar;
using Personal;
#pragma warning disable 168
#pragma warning disable 219
using Infragistics.Win.UltraWinDock;

namespace Centrale1
{
  public partial class Cen1MainForm_p : Form
  {

    /// <summary>
    /// Each known key flips the Hidden flag of its detail group or groups in band 0, and the first
    /// group decides which way the rest goes. Once the groups are hidden, the events section is
    /// saved into the struct and each row's cell in column Key gets image 5 when
    /// `VerificaDatiProgrammati(n, i)` is true, otherwise image 4. The header turns black while the
    /// groups are hidden and red while they are shown. The first argument n is 0 for "comvoc", 1
    /// for "comsms", 2 for "comcid", 3 for "uscite" and 4 for "opzioni". Any other key changes
    /// nothing.
    /// </summary>
    private void ScopriNascondiGruppi(string Key)
    {
        if (Key == "comvoc")
        {
            ugEventi.DisplayLayout.Bands[0].Groups["messaggivocali"].Hidden = !ugEventi.DisplayLayout.Bands[0].Groups["messaggivocali"].Hidden;
            ugEventi.DisplayLayout.Bands[0].Groups["numeritel"].Hidden = !ugEventi.DisplayLayout.Bands[0].Groups["numeritel"].Hidden;
            if (ugEventi.DisplayLayout.Bands[0].Groups["messaggivocali"].Hidden == true)
            {
                // Saving before the check lets `VerificaDatiProgrammati` see what was typed in the
                // groups just hidden. The loop expects `ugEventi` to have at least
                // `general.MAX_NUM_EVENTI` rows.
                FormToStruct("eventi");
                for (int i = 0; i < general.MAX_NUM_EVENTI; i++)
                {
                    if (VerificaDatiProgrammati(0, i)) ugEventi.Rows[i].Cells["comvoc"].Value = imageList1.Images[5];
                    else ugEventi.Rows[i].Cells["comvoc"].Value = imageList1.Images[4];
                }
                ugEventi.DisplayLayout.Bands[0].Columns[Key].Header.Appearance.ForeColor = Color.Black;
            }
            else ugEventi.DisplayLayout.Bands[0].Columns[Key].Header.Appearance.ForeColor = Color.Red;
        }

        if (Key == "comsms")
        {
            ugEventi.DisplayLayout.Bands[0].Groups["smsmess"].Hidden = !ugEventi.DisplayLayout.Bands[0].Groups["smsmess"].Hidden;
            ugEventi.DisplayLayout.Bands[0].Groups["smsnumeritel"].Hidden = !ugEventi.DisplayLayout.Bands[0].Groups["smsnumeritel"].Hidden;
            if (ugEventi.DisplayLayout.Bands[0].Groups["smsmess"].Hidden == true)
            {
                FormToStruct("eventi");
                for (int i = 0; i < general.MAX_NUM_EVENTI; i++)
                {
                    if (VerificaDatiProgrammati(1, i)) ugEventi.Rows[i].Cells["comsms"].Value = imageList1.Images[5];
                    else ugEventi.Rows[i].Cells["comsms"].Value = imageList1.Images[4];
                }
                ugEventi.DisplayLayout.Bands[0].Columns[Key].Header.Appearance.ForeColor = Color.Black;
            }
            else ugEventi.DisplayLayout.Bands[0].Columns[Key].Header.Appearance.ForeColor = Color.Red;
        }

        if (Key == "comcid")
        {
            ugEventi.DisplayLayout.Bands[0].Groups["codici"].Hidden = !ugEventi.DisplayLayout.Bands[0].Groups["codici"].Hidden;
            ugEventi.DisplayLayout.Bands[0].Groups["cidnumeritel"].Hidden = !ugEventi.DisplayLayout.Bands[0].Groups["cidnumeritel"].Hidden;
            if (ugEventi.DisplayLayout.Bands[0].Groups["codici"].Hidden == true)
            {
                FormToStruct("eventi");
                for (int i = 0; i < general.MAX_NUM_EVENTI; i++)
                {
                    if (VerificaDatiProgrammati(2, i)) ugEventi.Rows[i].Cells["comcid"].Value = imageList1.Images[5];
                    else ugEventi.Rows[i].Cells["comcid"].Value = imageList1.Images[4];
                }
                ugEventi.DisplayLayout.Bands[0].Columns[Key].Header.Appearance.ForeColor = Color.Black;
            }
            else ugEventi.DisplayLayout.Bands[0].Columns[Key].Header.Appearance.ForeColor = Color.Red;
        }

        if (Key == "uscite")
        {
            ugEventi.DisplayLayout.Bands[0].Groups["on"].Hidden = !ugEventi.DisplayLayout.Bands[0].Groups["on"].Hidden;
            ugEventi.DisplayLayout.Bands[0].Groups["off"].Hidden = !ugEventi.DisplayLayout.Bands[0].Groups["off"].Hidden;
            if (ugEventi.DisplayLayout.Bands[0].Groups["on"].Hidden == true)
            {
                FormToStruct("eventi");
                for (int i = 0; i < general.MAX_NUM_EVENTI; i++)
                {
                    if (VerificaDatiProgrammati(3, i)) ugEventi.Rows[i].Cells["uscite"].Value = imageList1.Images[5];
                    else ugEventi.Rows[i].Cells["uscite"].Value = imageList1.Images[4];
                }
                ugEventi.DisplayLayout.Bands[0].Columns[Key].Header.Appearance.ForeColor = Color.Black;
            }
            else ugEventi.DisplayLayout.Bands[0].Columns[Key].Header.Appearance.ForeColor = Color.Red;
        }

        if (Key == "opzioni")
        {
            // This key has a single group, so only "descropt" is toggled.
            ugEventi.DisplayLayout.Bands[0].Groups["descropt"].Hidden = !ugEventi.DisplayLayout.Bands[0].Groups["descropt"].Hidden;
            if (ugEventi.DisplayLayout.Bands[0].Groups["descropt"].Hidden == true)
            {
                FormToStruct("eventi");
                for (int i = 0; i < general.MAX_NUM_EVENTI; i++)
                {
                    if (VerificaDatiProgrammati(4, i)) ugEventi.Rows[i].Cells["opzioni"].Value = imageList1.Images[5];
                    else ugEventi.Rows[i].Cells["opzioni"].Value = imageList1.Images[4];
                }
                ugEventi.DisplayLayout.Bands[0].Columns[Key].Header.Appearance.ForeColor = Color.Black;
            }
            else ugEventi.DisplayLayout.Bands[0].Columns[Key].Header.Appearance.ForeColor = Color.Red;
        }

    }

   

    private void ugEventi_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
    {
        // Double-clicking any cell passes its column key. Only the five summary columns react, so
        // double-clicks in other columns do nothing.
        ScopriNascondiGruppi(e.Cell.Column.Key);
    }



    //
    // SEZ. PARAMETRI
    //
    //

    private void InizializzaEditorParametri()
    {

        // Parameters are two-level: top rows are groups, and each row of their first child band
        // holds one parameter. That child row's Tag carries an `EnumTipiParametri` code, which
        // picks the masked editor for its "valore" cell. Rows whose code matches no branch keep
        // the grid's default editor.
        foreach (UltraGridRow p in ugParametri.Rows)
        {
            foreach (UltraGridRow c in p.ChildBands[0].Rows)
            {
                // The mask and limits here take one digit with a maximum of 4. No MinValue is set,
                // so 0 is also accepted.
                if (general.ConvertiToInt16(c.Tag) == (short)EnumTipiParametri.tuL4)
                {
                    EmbeddableEditorBase e = null;
                    DefaultEditorOwnerSettings s = null;

                    s = new DefaultEditorOwnerSettings();
                    s.DataType = typeof(System.Int16);
                    // The `continue` at the end of each branch gives a row exactly one editor, so
                    // the later tests are skipped.
                    s.MaxLength = 1;
                    s.MaxValue = 4;
                    s.MaskInput = "9";
                    e = new Infragistics.Win.EditorWithMask(new Infragistics.Win.UltraWinEditors.DefaultEditorOwner(s));
                    c.Cells["valore"].Editor = e;
                    continue;
                }
                // The mask takes four characters, stored as a string. `ugParametri_KeyPress`
                // narrows which characters may be typed here.
                if (general.ConvertiToInt16(c.Tag) == (short)EnumTipiParametri.tuC4)
                {
                    EmbeddableEditorBase e = null;
                    DefaultEditorOwnerSettings s = null;

                    s = new DefaultEditorOwnerSettings();
                    s.DataType = typeof(System.String);
                    s.MaxLength = 4;
                    s.MaskInput = "CCCC";
                    e = new Infragistics.Win.EditorWithMask(new Infragistics.Win.UltraWinEditors.DefaultEditorOwner(s));
                    c.Cells["valore"].Editor = e;
                    continue;
                }
                if (general.ConvertiToInt16(c.Tag) == (short)EnumTipiParametri.tuAge)
                {
                    EmbeddableEditorBase e = null;
                    DefaultEditorOwnerSettings s = null;

                    s = new DefaultEditorOwnerSettings();
                    s.DataType = typeof(System.Int16);
                    s.MaxLength = 3;
                    // Up to three digits with an upper limit of 254. For example, 255 passes the
                    // "999" mask but exceeds MaxValue.
                    s.MaxValue = 254;
                    s.MaskInput = "999";
                    e = new Infragistics.Win.EditorWithMask(new Infragistics.Win.UltraWinEditors.DefaultEditorOwner(s));
                    c.Cells["valore"].Editor = e;
                    continue;
                }
                if (general.ConvertiToInt16(c.Tag) == (short)EnumTipiParametri.tuS12)
                {
                    EmbeddableEditorBase e = null;
                    DefaultEditorOwnerSettings s = null;

                    s = new DefaultEditorOwnerSettings();
                    s.DataType = typeof(System.String);
                    s.MaxLength = 12;
                    s.MaskInput = "CCCCCCCCCCCC";
                    e = new Infragistics.Win.EditorWithMask(new Infragistics.Win.UltraWinEditors.DefaultEditorOwner(s));
                    c.Cells["valore"].Editor = e;
                    continue;
                }
                // Both type codes share the same range of 1 to 10 entered as up to two digits.
                // Other two-digit values such as 0 or 11 fall outside MinValue/MaxValue.
                if (general.ConvertiToInt16(c.Tag) == (short)EnumTipiParametri.tuMinOnOff || general.ConvertiToInt16(c.Tag) == (short)EnumTipiParametri.tuMinRit)
                {
                    EmbeddableEditorBase e = null;
                    DefaultEditorOwnerSettings s = null;

                    s = new DefaultEditorOwnerSettings();
                    s.DataType = typeof(System.Int16);
                    s.MaxLength = 2;
                    s.MinValue = 1;
                    s.MaxValue = 10;
                    s.MaskInput = "99";
                    e = new Infragistics.Win.EditorWithMask(new Infragistics.Win.UltraWinEditors.DefaultEditorOwner(s));
                    c.Cells["valore"].Editor = e;
                    continue;
                }
                if (general.ConvertiToInt16(c.Tag) == (short)EnumTipiParametri.tuRipetizioni)
                {
                    EmbeddableEditorBase e = null;
                    DefaultEditorOwnerSettings s = null;

                    s = new DefaultEditorOwnerSettings();
                    s.DataType = typeof(System.Int16);
                    s.MaxLength = 2;
                    s.MinValue = 1;
                    s.MaxValue = 15;
                    s.MaskInput = "99";
                    e = new Infragistics.Win.EditorWithMask(new Infragistics.Win.UltraWinEditors.DefaultEditorOwner(s));
                    c.Cells["valore"].Editor = e;
                    continue;
                }
                if (general.ConvertiToInt16(c.Tag) == (short)EnumTipiParametri.tuTimeout)
                {
                    EmbeddableEditorBase e = null;
                    DefaultEditorOwnerSettings s = null;

                    s = new DefaultEditorOwnerSettings();
                    s.DataType = typeof(System.Int16);
                    s.MaxLength = 2;
                    s.MinValue = 1;
                    s.MaxValue = 50;
                    s.MaskInput = "99";
                    e = new Infragistics.Win.EditorWithMask(new Infragistics.Win.UltraWinEditors.DefaultEditorOwner(s));
                    c.Cells["valore"].Editor = e;
                    continue;
                }
            }
        }

    }


    /// <summary>
    /// This adds a keystroke filter for `tuC4` parameters on top of their "CCCC" mask. Only digits,
    /// '*' and '#' are passed to `general.ControlloKeyPress` as allowed, with 4 as the first
    /// argument. Its result becomes `e.Handled`, so a true return drops the key. Other parameter
    /// types and columns are left to their editors.
    /// </summary>
    private void ugParametri_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (ugParametri.ActiveCell != null)
        {
            if (ugParametri.ActiveCell.Column.Key == "valore")
            {
                short valore;
                valore = general.ConvertiToInt16(ugParametri.ActiveCell.Row.Tag);

                if (valore == (short)EnumTipiParametri.tuC4)
                { 
                    char[] c = new char[]{'0', '1', '2', '3', '4', '5', '6', '7', '8', '9',
                         '*', '#'};
                    e.Handled = general.ControlloKeyPress(4, e, c);
                }

            }
        }
    }
	

    //
    // FINE SEZ. PARAMETRI
    //
    //





    //
    // SEZ. USCITE
    //
    //

    private void ControllaeVisualizza(string key)
    {
        // Every branch starts with `FormToStruct` for its section, so `_RamGlobale` reflects the
        // grid before anything is derived from it. Keys are compared independently, and an unknown
        // key does nothing.
        if (key == "uscite")
        {
            FormToStruct("uscite");            
            // Five outputs are scanned. An output whose usacome equals `cenavanzamento` can no
            // longer be driven by events. For every event row, its on/off checkboxes (numbered i +
            // 1 in the column names) are cleared along with bit i of the event's outon and outoff
            // bytes. For example, output index 2 clears "outon3"/"outoff3" and bit 2.
            for (int i = 0; i < 5; i++)
            {
                if (_RamGlobale.Uscite.Uscita[i].usacome == (byte)EnumUsacomecentrale.cenavanzamento)
                {
                    foreach (UltraGridRow r in ugEventi.Rows)
                    {
                        r.Cells["outon" + general.ConvertiToString(i + 1)].Value = false;
                        r.Cells["outoff" + general.ConvertiToString(i + 1)].Value = false;

                        _RamGlobale.Eventi.Evento[r.Index].outon = general.SetBit(_RamGlobale.Eventi.Evento[r.Index].outon, (byte)i, false);
                        _RamGlobale.Eventi.Evento[r.Index].outoff = general.SetBit(_RamGlobale.Eventi.Evento[r.Index].outoff, (byte)i, false);
                    }
                    // Icons are refreshed once for each output that matched, after all event rows
                    // for that output are cleared.
                    AggiornaIconeEventiProgrammati();
                }
            }
            
            CaricaToolTipFunzNumTel(2);//elabora tooltip numeri telefono direzione di avanzamento
            CaricaToolTipEventi(3);//elabora tooltip x gruppi di eventi uscite
            CaricaDescrStatoe24hEvento();//visualizza descrizioni stati e orario dipendenti da impostazioni       
            
        }
        if (key == "parametri")
        {
            FormToStruct("parametri");
            CaricaDescrStatoe24hEvento();
            ScopriNascondiGruppoIngresso();
            // The high byte of Opzioni is tested. For example, Opzioni 0x4000 shifts to 0x40
            // before `general.IsBitSet(x, 6)` is checked.
            byte x = (byte)(_RamGlobale.Parametri.Opzioni >> 8);
            if (general.IsBitSet(x, 6))
            {
                // With the option set, the input columns of `udUscite` become editable and the
                // events grid shows its "stato" column. Output 5 (index 4) is also forced to
                // polarita 0, h24 true and tipo 1 in both the struct and `ugUscite`.
                udUscite.Band.Columns["tipoingresso"].ReadOnly = DefaultableBoolean.False;
                udUscite.Band.Columns["bilanciamento"].ReadOnly = DefaultableBoolean.False;
                udUscite.Band.Columns["24h"].ReadOnly = DefaultableBoolean.False;

                ugEventi.DisplayLayout.Bands[0].Columns["stato"].Hidden = false;

                _RamGlobale.Uscite.Uscita[4].polarita = 0;
                _RamGlobale.Uscite.Uscita[4].h24 = true;
                _RamGlobale.Uscite.Uscita[4].tipo = 1;
                ugUscite.Rows[4].Cells["polarita"].Value = 0;
                ugUscite.Rows[4].Cells["24h"].Value = true;
                ugUscite.Rows[4].Cells["tipo"].Value = 1;

                // Output 5 is then detached from every event: bit 4 of outon/outoff and the
                // "outon5"/"outoff5" checkboxes are cleared for all `MAX_NUM_EVENTI` rows.
                for (int i = 0; i < general.MAX_NUM_EVENTI; i++)
                {
                    _RamGlobale.Eventi.Evento[i].outon = general.SetBit(_RamGlobale.Eventi.Evento[i].outon, 4, false);
                    _RamGlobale.Eventi.Evento[i].outoff = general.SetBit(_RamGlobale.Eventi.Evento[i].outoff, 4, false);
                    ugEventi.Rows[i].Cells["outon5"].Value = false;
                    ugEventi.Rows[i].Cells["outoff5"].Value = false;
                }
            }
            else
            {
                // With the option clear, the same input columns are locked again and "stato" is
                // hidden. Output 5's forced values and cleared event bits are not restored.
                udUscite.Band.Columns["tipoingresso"].ReadOnly = DefaultableBoolean.True;
                udUscite.Band.Columns["bilanciamento"].ReadOnly = DefaultableBoolean.True;
                udUscite.Band.Columns["24h"].ReadOnly = DefaultableBoolean.True;

                ugEventi.DisplayLayout.Bands[0].Columns["stato"].Hidden = true;
            }
        }
        if (key == "messvoc")
        {
            FormToStruct("messvoc");

            CaricaToolTipEventi(2);//elabora tooltip x gruppi di eventi meseaggi vocali
        }
        if (key == "sms")
        {
            FormToStruct("sms");
            // The "smsmess" column's value list is rebuilt from the newly saved SMS texts so the
            // events grid offers the current messages.
            ugEventi.DisplayLayout.Bands[0].Columns["smsmess"].ValueList = GetValueListSms(ugEventi.DisplayLayout.Bands[0].Columns["smsmess"]);
        }
        if (key == "agenda")
        {
            FormToStruct("agenda");

            CaricaToolTipEventi(1);//elabora tooltip x agenda
            CaricaToolTipFunzNumTel(1);//elabora tooltip x funzioni numeri telefono               
            ScopriNascondiNumeriVuoti();//gestisce visualizzazione numeri telefono vuoti
            
        }
        if (key == "codici")
        {
            FormToStruct("codici");
        }
        if (key == "evprog")
        {
            FormToStruct("evprog");
            
        }
        if (key == "eventi")
        {
            FormToStruct("eventi");
            // `CaricaEventiProgrammati` is called with false for indexes 0 to 9.
            for (int i = 0; i < 10; i++)
            {
                CaricaEventiProgrammati(i, false);
            }
        }
        if (key == "telefono")
        {
            FormToStruct("telefono");
        }
    }


    /// <summary>
    /// Each Leave handler on a grid first ends edit mode so the cell being typed in is committed
    /// before `FormToStruct` reads the grid. Panel handlers without a grid call
    /// `ControllaeVisualizza` directly.
    /// </summary>
    private void panel1_Leave(object sender, EventArgs e)
    {
        ugUscite.PerformAction(UltraGridAction.ExitEditMode);
        ControllaeVisualizza("uscite");
    }

    private void ugParametri_Leave(object sender, EventArgs e)
    {
        ugParametri.PerformAction(UltraGridAction.ExitEditMode);
        ControllaeVisualizza("parametri");
    }

    private void ugMessVoc_Leave(object sender, EventArgs e)
    {
        ugMessVoc.PerformAction(UltraGridAction.ExitEditMode);
        ControllaeVisualizza("messvoc");
    }

    private void ugSms_Leave(object sender, EventArgs e)
    {
    }

    private void ugNumTel_Leave(object sender, EventArgs e)
    {
        ugNumTel.PerformAction(UltraGridAction.ExitEditMode);
        ControllaeVisualizza("agenda");
    }

    private void panel9_Leave(object sender, EventArgs e)
    {
        ControllaeVisualizza("codici");
    }

    private void panel8_Leave(object sender, EventArgs e)
    {
        ControllaeVisualizza("evprog");
    }

    private void panel5_Leave(object sender, EventArgs e)
    {
        ControllaeVisualizza("telefono");
    }

    private void panel7_Leave(object sender, EventArgs e)
    {
        ControllaeVisualizza("eventi");
    }


    private void ugUscite_ClickCellButton(object sender, CellEventArgs e)
    {
        // The confirmation text is string 3088 followed by the output number (row index + 1) and
        // "?". On Yes, `sceltarescalibra` opens non-modally with that same 1-based output number
        // and shares the status bar panel for progress.
        if (e.Cell.Column.Key == "btncalibra")
        {
            string domanda = StringheFunct.CercaStringa(3088, _DatiGlobali.StringheGlobali, 0, true) + " " + general.ConvertiToByte(ugUscite.ActiveCell.Row.Index + 1) + "?";
            if (MessageBox.Show(domanda, "", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                sceltarescalibra f = new sceltarescalibra(ref _Cliente, (byte)(ugUscite.ActiveCell.Row.Index + 1), ref _DatiGlobali, ref _RamGlobale, ultraStatusBar1.Panels[1]);
                f.Show();
            }
        }
        else
        {
            // This reads one output's resistance. The progress maximum comes from integer
            // arithmetic and is raised to 1 when it comes out zero. For example, with LenFrame 8:
            // 10 / 8 = 1, and 1 + 8 / 63 = 1, giving 1. With LenFrame 16: 10 / 16 = 0, so the
            // maximum becomes 1.
            if (e.Cell.Column.Key == "btnleggires")
            {
                byte lunghezza = 10;
                Cursor.Current = Cursors.WaitCursor;
                ultraStatusBar1.Panels[1].ProgressBarInfo.Maximum = lunghezza / _DatiGlobali.CommSettings[0].LenFrame * (1 + _DatiGlobali.CommSettings[0].LenFrame / 63);
                if (ultraStatusBar1.Panels[1].ProgressBarInfo.Maximum == 0) ultraStatusBar1.Panels[1].ProgressBarInfo.Maximum = 1;
                ultraStatusBar1.Panels[1].ProgressBarInfo.Value = 0;

                Comm comunicazione = new Comm(_DatiGlobali, _RamGlobale, ultraStatusBar1.Panels[1], false, false);
                // The port takes baud rate, name, parity and stop bits from the first comm
                // setting's local serial configuration. Reads and writes time out after 2000 ms.
                SerialPort porta = new SerialPort();
                porta.BaudRate = _DatiGlobali.CommSettings[0].SerialeLocale.BaudRate;
                porta.PortName = _DatiGlobali.CommSettings[0].SerialeLocale.NumPorta;
                porta.Parity = _DatiGlobali.CommSettings[0].SerialeLocale.Parity;
                porta.StopBits = _DatiGlobali.CommSettings[0].SerialeLocale.StopBit;
                porta.ReadTimeout = 2000;
                porta.WriteTimeout = 2000;

                string resistenza = "";
                // The installer check uses the pin of `Codice[0]` and must pass before any reading
                // is requested. The reading is requested with the active row's zero-based index,
                // while the calibration branch passes index + 1.
                if (comunicazione.verificaCodiceInstallatore(ref _Cliente.Firmware, _RamGlobale.Codici.Codice[0].pin, porta))
                {
                    if (comunicazione.leggiSingolaRes((byte)ugUscite.ActiveCell.Row.Index, ref resistenza, porta))
                    {
                        // On success, the bar is shown full for one second. `Application.DoEvents`
                        // lets the status bar repaint, since the UI thread is held here.
                        ultraStatusBar1.Panels[1].ProgressBarInfo.Value = ultraStatusBar1.Panels[1].ProgressBarInfo.Maximum;
                        Application.DoEvents();
                        Thread.Sleep(1000);
                        ultraStatusBar1.Panels[1].ProgressBarInfo.Value = 0;
                        Application.DoEvents();
                    }
                }
                else
                {
                    porta.Dispose();
                }
                ultraStatusBar1.Panels[1].ProgressBarInfo.Value = 0;
                Application.DoEvents();
                porta.Dispose();
                Cursor.Current = Cursors.Default;
                // resistenza stays empty when the code check or the reading fails, so the cell is
                // cleared in that case. The column is then resized to fit the new text.
                e.Cell.Value = resistenza;
                e.Cell.Column.PerformAutoResize();
            }
        }
    }


    private void Cen1MainForm_Shown(object sender, EventArgs e)
    {
    }


    /// <summary>
    /// SMS rows with index below 5 allow 79 characters, and later rows allow 39. The mask is "C"
    /// padded with 'C' to that length, so 79 gives 79 'C's. The editor goes on the cell at column
    /// position 2, and its settings object is filled in after the editor is built.
    /// </summary>
    private void ugSms_InitializeRow(object sender, InitializeRowEventArgs e)
    {
        EmbeddableEditorBase editor = null;
        DefaultEditorOwnerSettings s = null;

        s = new DefaultEditorOwnerSettings();
        s.DataType = typeof(System.String);
        editor = new Infragistics.Win.EditorWithMask(new Infragistics.Win.UltraWinEditors.DefaultEditorOwner(s));
        if (e.Row.Index < 5) s.MaxLength = 79;
        else s.MaxLength = 39;
        string maschera = "C";
        maschera = maschera.PadRight(s.MaxLength, 'C');
        s.MaskInput = maschera;
        e.Row.Cells[2].Editor = editor;
    }


    private void ugNumTel_CellChange(object sender, CellEventArgs e)
    {
        // When a "3094" cell's Value reads false, every other row with "3094" set is cleared. The
        // changed row itself is never touched.
        if (e.Cell.Column.Key == "3094")
        {
            bool selezionato = Convert.ToBoolean(e.Cell.Value);
            if (!selezionato)
            {
                foreach (UltraGridRow r in ugNumTel.Rows)
                {
                    if (Convert.ToBoolean(r.Cells["3094"].Value) && r.Index != e.Cell.Row.Index) r.Cells["3094"].Value = false;
                }
            }
        }
        if (e.Cell.Column.Key == "3056")
        {
            // While the number is being typed, the first '+' found in the text is replaced by
            // "00". For example, "+39" becomes "0039". Only one '+' is replaced per change event.
            if (e.Cell.IsInEditMode)
            {
                string numero = general.ConvertiToString(e.Cell.Text);
                int pos = numero.IndexOf('+');
                if (pos >= 0)
                {
                    numero = numero.Remove(pos, 1);
                    numero = numero.Insert(pos, "00");
                    e.Cell.Value = numero;
                }
            }
        }
    }


    private void ugEventi_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (ugEventi.ActiveCell != null)
        {
            string colonna = ugEventi.ActiveCell.Column.Key;
            // The summary columns hold icons and react only to double-clicks, so all typing in
            // them is swallowed. "stato" is blocked the same way further down.
            if (colonna == "comvoc" || colonna == "comsms" || colonna == "comcid" || colonna == "uscite" || colonna == "opzioni")
                e.Handled = true;
            else
            {
                if (colonna == "eventcode" || colonna == "classcode")
                {
                    // Event and class codes accept only hexadecimal digits 0-9 and uppercase A-F,
                    // limited by the column's MaxLength through `general.ControlloKeyPress`.
                    char[] c = new char[]{'0', '1', '2', '3', '4', '5', '6', '7', '8', '9',
                         'A', 'B', 'C', 'D', 'E', 'F'};
                    e.Handled = general.ControlloKeyPress(ugEventi.ActiveCell.Column.MaxLength, e, c);
                }
                if (colonna == "stato")
                {
                    e.Handled = true;
                }
            }
        }
    }


    /// <summary>
    /// Commits a pending cell edit in whichever grid has focus, so callers can save with the latest
    /// typed value. The focused control may be the grid or a child of it. Returns the result of
    /// ExitEditMode, which is false when the grid keeps the cell in edit mode. Returns true when
    /// nothing was being edited.
    /// </summary>
    private bool SalvaEditingGriglie()
    {
        bool r = true;
        if (ActiveControl != null)
        {
            if (ActiveControl is UltraGrid)
            {
                if (((UltraGrid)ActiveControl).ActiveCell != null && ((UltraGrid)ActiveControl).ActiveCell.IsInEditMode)
                    r = ((UltraGrid)ActiveControl).PerformAction(UltraGridAction.ExitEditMode);
            }
            else
            {
                if (ActiveControl.Parent is UltraGrid)
                {
                    if (((UltraGrid)ActiveControl.Parent).ActiveCell != null && ((UltraGrid)ActiveControl.Parent).ActiveCell.IsInEditMode)
                        r = ((UltraGrid)ActiveControl.Parent).PerformAction(UltraGridAction.ExitEditMode);
                }
            }
        }
        else r = true;        

        return r;
    }

    /// <summary>
    /// When a typed value cannot be stored in an output cell, the cell reverts to its value from
    /// before the edit.
    /// </summary>
    private void ugUscite_CellDataError(object sender, CellDataErrorEventArgs e)
    {
        e.RestoreOriginalValue = true;
    }
    



    }
}
