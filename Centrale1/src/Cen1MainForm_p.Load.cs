/*
 * Builds and binds the event grid, loads the main form, handles double-clicks on the outputs grid
 * and keeps the window maximized. ImpostaStrutturaEventi2 fills the udEventi data source: one root
 * row per event, each with one child row in the voice, SMS, CID and outputs bands and five in the
 * options band. It then binds ugEventi to that source and arranges the child columns into colored,
 * captioned groups. Cen1MainForm_Load runs the setup steps in a fixed order and ends by passing a
 * built header event to ugUscite_DoubleClickHeader. ugUscite_DoubleClickCell toggles polarity and
 * type cells, and shows or hides the calibration columns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinDataSource;

using myLib;

namespace Centrale1
 {
  public partial class Cen1MainForm_p : Form
   {
    #region " EVENTI "
    /// <summary>
    /// Structure must exist before data: child bands come first, then their columns, then root
    /// rows, then child rows, because later steps look bands and columns up by name. Root rows get
    /// numbers 1 to MAX_NUM_EVENTI and descriptions from string id 3093 + index, so event index 0
    /// gets number 1 and string 3093.
    /// </summary>
    private void ImpostaStrutturaEventi2()
     {
      UltraGridGroup ugg = null;
      ugEventi.FlatMode = true;

      // These keys are what ChildBands[...], GetChildRows(...) and DisplayLayout.Bands[...] use
      // later, so renaming one means changing every lookup.
      udEventi.Band.ChildBands.Add("comvoc");
      udEventi.Band.ChildBands.Add("comsms");
      udEventi.Band.ChildBands.Add("comcid");
      udEventi.Band.ChildBands.Add("uscite");
      udEventi.Band.ChildBands.Add("opzioni");

      udEventi.Band.Columns.Add("progr");
      udEventi.Band.Columns.Add("descr");
      // Column keys are the prefix plus the 1-based number, so i = 0 gives "mess1" and the loop
      // ends at "mess8". The layout loops below rebuild the same keys, so their counts must match
      // these loops or the lookups fail.
      for(int i=0; i<8; i++)
        udEventi.Band.ChildBands["comvoc"].Columns.Add("mess" + general.ConvertiToInt16(i + 1), typeof(Boolean));                        // messaggi vocali da 1 a 8

      // numtel1 to numtel10 are repeated in the SMS and CID bands; the keys only have to be unique
      // within each band.
      for(int i = 0; i < 10; i++)
        udEventi.Band.ChildBands["comvoc"].Columns.Add("numtel" + general.ConvertiToInt16(i + 1), typeof(Boolean));                      // num telefono per messaggi vocali

      udEventi.Band.ChildBands["comsms"].Columns.Add("messsms");                                                                    // messaggio sms

      for(int i = 0; i < 10; i++)
        udEventi.Band.ChildBands["comsms"].Columns.Add("numtel" + general.ConvertiToInt16(i + 1), typeof(Boolean));                      // num telefono per messaggi sms

      udEventi.Band.ChildBands["comcid"].Columns.Add("classcode");
      udEventi.Band.ChildBands["comcid"].Columns.Add("eventcode");
      udEventi.Band.ChildBands["comcid"].Columns.Add("qual");

      for(int i = 0; i < 10; i++)
        udEventi.Band.ChildBands["comcid"].Columns.Add("numtel" + general.ConvertiToInt16(i + 1), typeof(Boolean));                      // num telefono per messaggi cid

      for(int i = 0; i < 5; i++)
        udEventi.Band.ChildBands["uscite"].Columns.Add("outon" + general.ConvertiToInt16(i + 1), typeof(Boolean));                     // uscite Accensione

      for(int i = 0; i < 5; i++)
        udEventi.Band.ChildBands["uscite"].Columns.Add("outoff" + general.ConvertiToInt16(i + 1), typeof(Boolean));                    // uscite Spegnimento

      udEventi.Band.ChildBands["opzioni"].Columns.Add("stato", typeof(Boolean));                                                    // stato
      udEventi.Band.ChildBands["opzioni"].Columns.Add("descr");                                                                     // descrizione
      // The array values follow column order, so the number goes into progr and the looked-up text
      // into descr.
      for(int i = 0; i < general.MAX_NUM_EVENTI; i++)
        udEventi.Rows.Add(new object[] { general.ConvertiToInt16(i + 1), StringheFunct.CercaStringa(3093 + i, _DatiGlobali.StringheGlobali, 0, true) });  // Programma e descrizione

      // Child rows can only be added once their parent row exists, hence this second pass. Each
      // event gets exactly one row per communication or output band and five option rows.
      for(int i = 0; i < general.MAX_NUM_EVENTI; i++)
       {
        udEventi.Rows[i].GetChildRows("comvoc").Add();             // una riga
        udEventi.Rows[i].GetChildRows("comsms").Add();             // una riga
        udEventi.Rows[i].GetChildRows("comcid").Add();             // una riga
        udEventi.Rows[i].GetChildRows("uscite").Add();             // una riga
        for(int j = 0; j < 5; j++)
          udEventi.Rows[i].GetChildRows("opzioni").Add();          // Righe da 1 a 5
       }

      // Bound only after bands, columns and rows are complete, so the grid layout has every band
      // and column that the code below looks up.
      ugEventi.DataSource = udEventi;

      // Dettagli testatina e griglia
      ugEventi.DisplayLayout.Bands["evento"].HeaderVisible = false;
      // The root band is looked up by the key "evento". Its own header is hidden, leaving only the
      // column captions.
      ugEventi.DisplayLayout.Bands["evento"].Columns["progr"].Header.Caption =
        StringheFunct.CercaStringa(3012, _DatiGlobali.StringheGlobali, 0, true);
      ugEventi.DisplayLayout.Bands["evento"].Columns["descr"].Header.Caption =
        StringheFunct.CercaStringa(3013, _DatiGlobali.StringheGlobali, 0, true); // Evento
      // Starts at 1 so that only the child bands, and not the root band, get a visible lavender
      // header.
      for(int i = 1; i < ugEventi.DisplayLayout.Bands.Count; i++)
       {
        ugEventi.DisplayLayout.Bands[i].HeaderVisible = true;
        ugEventi.DisplayLayout.Bands[i].Header.Appearance.BackColor = Color.Lavender;
       }
      // PAGINA CHIAMATE VOCALI
      ugEventi.DisplayLayout.Bands["comvoc"].Header.Caption = StringheFunct.CercaStringa(3070, _DatiGlobali.StringheGlobali, 0, true); // chiamate
      // ugg is reused for each group in turn. Groups take a key plus a localized caption, and each
      // group's cells share its header color.
      ugg = ugEventi.DisplayLayout.Bands["comvoc"].Groups.Add("messaggivocali", StringheFunct.CercaStringa(3014, _DatiGlobali.StringheGlobali, 0, true)); // messaggi
      ugg.Header.Appearance.BackColor = Color.LightSlateGray;
      ugg.CellAppearance.BackColor = Color.LightSlateGray;
      ugg.Header.Appearance.TextHAlign = HAlign.Center;
      for(byte i = 0; i < 8; i++)
       {
        // The arguments are the band column, its visible position inside the group and level 0, so
        // mess1 to mess8 sit at positions 1 to 8. Each header shows only its number.
        ugg.Columns.Add(ugEventi.DisplayLayout.Bands["comvoc"].Columns["mess" + general.ConvertiToInt16(i + 1)], i + 1, 0);
        ugEventi.DisplayLayout.Bands["comvoc"].Columns["mess" + general.ConvertiToInt16(i + 1)].Header.Caption = general.ConvertiToString(i + 1);
       }
      ugg = ugEventi.DisplayLayout.Bands["comvoc"].Groups.Add("numeritel", StringheFunct.CercaStringa(3090, _DatiGlobali.StringheGlobali, 0, true)); // Numeri di telefono
      ugg.Header.Appearance.BackColor = Color.LightSteelBlue;
      ugg.CellAppearance.BackColor = Color.LightSteelBlue;
      ugg.Header.Appearance.TextHAlign = HAlign.Center;
      for(byte i = 0; i < 10; i++)
       {
        ugg.Columns.Add(ugEventi.DisplayLayout.Bands["comvoc"].Columns["numtel" + general.ConvertiToInt16(i + 1)], i + 1, 0);
        ugEventi.DisplayLayout.Bands["comvoc"].Columns["numtel" + general.ConvertiToInt16(i + 1)].Header.Caption = general.ConvertiToString(i + 1);
       }

      // PAGINA CHIAMATE SMS
      ugEventi.DisplayLayout.Bands["comsms"].Header.Caption = StringheFunct.CercaStringa(3070, _DatiGlobali.StringheGlobali, 0, true);  // Chiamate
      // The message group has an empty caption and no cell color, so the messsms column carries
      // the label and keeps the default cell background.
      ugg = ugEventi.DisplayLayout.Bands["comsms"].Groups.Add("mess", "");
      ugg.Header.Appearance.BackColor = Color.LightSlateGray;
      ugg.Header.Appearance.TextHAlign = HAlign.Center;
      ugg.Columns.Add(ugEventi.DisplayLayout.Bands["comsms"].Columns["messsms"], 1, 0);
      ugEventi.DisplayLayout.Bands["comsms"].Columns["messsms"].Header.Caption = StringheFunct.CercaStringa(3008, _DatiGlobali.StringheGlobali, 0, true); // Messaggio
      ugg = ugEventi.DisplayLayout.Bands["comsms"].Groups.Add("numeritel", StringheFunct.CercaStringa(3090, _DatiGlobali.StringheGlobali, 0, true)); // Numeri di telefono
      ugg.Header.Appearance.BackColor = Color.LightSteelBlue;
      ugg.Header.Appearance.TextHAlign = HAlign.Center;
      for(byte i = 0; i < 10; i++)
       {
        ugg.Columns.Add(ugEventi.DisplayLayout.Bands["comsms"].Columns["numtel" + general.ConvertiToInt16(i + 1)], i + 1, 0);
        ugEventi.DisplayLayout.Bands["comsms"].Columns["numtel" + general.ConvertiToInt16(i + 1)].Header.Caption = general.ConvertiToString(i + 1);
       }

      // PAGINA CHIAMATE CID
      ugEventi.DisplayLayout.Bands["comcid"].Header.Caption = StringheFunct.CercaStringa(3072, _DatiGlobali.StringheGlobali, 0, true);
      ugg = ugEventi.DisplayLayout.Bands["comcid"].Groups.Add("codici", "");
      ugg.Header.Appearance.BackColor = Color.LightSlateGray;
      ugg.CellAppearance.BackColor = Color.LightSlateGray;
      ugg.Header.Appearance.TextHAlign = HAlign.Center;
      // The event code is placed before the class code even though the class code column was added
      // first. Positions 1 to 3 set the visible order.
      ugg.Columns.Add(ugEventi.DisplayLayout.Bands["comcid"].Columns["eventcode"], 1, 0);
      ugg.Columns.Add(ugEventi.DisplayLayout.Bands["comcid"].Columns["classcode"], 2, 0);
      ugg.Columns.Add(ugEventi.DisplayLayout.Bands["comcid"].Columns["qual"], 3, 0);

      ugEventi.DisplayLayout.Bands["comcid"].Columns["eventcode"].Header.Caption = StringheFunct.CercaStringa(3075, _DatiGlobali.StringheGlobali, 0, true); // Codice evento
      // Only the class code caption goes through WrapText.
      ugEventi.DisplayLayout.Bands["comcid"].Columns["classcode"].Header.Caption = StringheFunct.WrapText(StringheFunct.CercaStringa(3076, _DatiGlobali.StringheGlobali, 0, true)); // Codice classe
      ugEventi.DisplayLayout.Bands["comcid"].Columns["qual"].Header.Caption = StringheFunct.CercaStringa(3077, _DatiGlobali.StringheGlobali, 0, true); // Qualificatore
      ugg = ugEventi.DisplayLayout.Bands["comcid"].Groups.Add("numeritel", StringheFunct.CercaStringa(3090, _DatiGlobali.StringheGlobali, 0, true)); // Numeri di telefono
      ugg.Header.Appearance.BackColor = Color.LightSlateGray;
      ugg.CellAppearance.BackColor = Color.LightSlateGray;
      ugg.Header.Appearance.TextHAlign = HAlign.Center;
      for(byte i = 0; i < 10; i++)
       {
        // The offset of 4 puts the phone columns after the three code columns: i = 0 gives
        // position 4 and i = 9 gives 13.
        ugg.Columns.Add(ugEventi.DisplayLayout.Bands["comcid"].Columns["numtel" + general.ConvertiToInt16(i + 1)], i + 4, 0);
        ugEventi.DisplayLayout.Bands["comcid"].Columns["numtel" + general.ConvertiToInt16(i + 1)].Header.Caption = general.ConvertiToString(i + 1);
       }

      // PAGINA USCITE
      ugEventi.DisplayLayout.Bands["uscite"].Header.Caption = StringheFunct.CercaStringa(3073, _DatiGlobali.StringheGlobali, 0, true);  // Uscite
      ugg = ugEventi.DisplayLayout.Bands["uscite"].Groups.Add("on", StringheFunct.CercaStringa(3078, _DatiGlobali.StringheGlobali, 0, true));  // Accensione
      ugg.Header.Appearance.BackColor = Color.LightSlateGray;
      ugg.CellAppearance.BackColor = Color.LightSlateGray;
      ugg.Header.Appearance.TextHAlign = HAlign.Center;
      for(byte i = 0; i < 5; i++)
       {
        ugg.Columns.Add(ugEventi.DisplayLayout.Bands["uscite"].Columns["outon" + general.ConvertiToInt16(i + 1)], i + 1, 0);
        ugEventi.DisplayLayout.Bands["uscite"].Columns["outon" + general.ConvertiToInt16(i + 1)].Header.Caption = general.ConvertiToString(i + 1);
       }
      ugg = ugEventi.DisplayLayout.Bands["uscite"].Groups.Add("off", StringheFunct.CercaStringa(3079, _DatiGlobali.StringheGlobali, 0, true));  // Spegnimento
      ugg.Header.Appearance.BackColor = Color.LightSteelBlue;
      ugg.CellAppearance.BackColor = Color.LightSteelBlue;
      ugg.Header.Appearance.TextHAlign = HAlign.Center;
      for(byte i = 0; i < 5; i++)
       {
        ugg.Columns.Add(ugEventi.DisplayLayout.Bands["uscite"].Columns["outoff" + general.ConvertiToInt16(i + 1)], i + 1, 0);
        ugEventi.DisplayLayout.Bands["uscite"].Columns["outoff" + general.ConvertiToInt16(i + 1)].Header.Caption = general.ConvertiToString(i + 1);
       }

      // PAGINA OPZIONI
      ugEventi.DisplayLayout.Bands["opzioni"].Header.Caption = StringheFunct.CercaStringa(3074, _DatiGlobali.StringheGlobali, 0, true); // opzioni
      // The options band gets no groups, only captions on its two columns.
      ugEventi.DisplayLayout.Bands["opzioni"].Columns["stato"].Header.Caption = StringheFunct.CercaStringa(3091, _DatiGlobali.StringheGlobali, 0, true); // abilitato
      ugEventi.DisplayLayout.Bands["opzioni"].Columns["descr"].Header.Caption = StringheFunct.CercaStringa(3092, _DatiGlobali.StringheGlobali, 0, true);     // descrizione
     }

    #endregion
    #region " Routine e Subroutine varie "
    /// <summary>
    /// The steps run in order: layout, pane removal, language, data from structures, then item
    /// visibility. The cursor is set to wait again before several steps, in case a step restores
    /// it.
    /// </summary>
    private void Cen1MainForm_Load(System.Object sender , System.EventArgs e)
     {
      Cursor.Current = Cursors.WaitCursor;
      InizializzaLayout();

      // For model 0, the voice messages pane is closed.
      if(_Cliente.Modello==0)
        ultraDockManager1.ControlPanes["messvoc"].Close();

      // Imposta la lingua per le stringhe di menù e tooltip
      Cursor.Current = Cursors.WaitCursor;
      ImpostaLingua();

      Cursor.Current = Cursors.WaitCursor;
      StructToForm();

      // Imposta la visibilità degli elementi del frame messaggi vocali
      ScopriNascondiItem(_Cliente.Modello);

      // Builds a header double-click for the "grpcalibra" group of the outputs grid's first band
      // and passes it to the header handler with a null sender, which therefore must not rely on
      // sender.
      UltraGridBand ubx = ugUscite.DisplayLayout.Bands[0];
      DoubleClickHeaderEventArgs ugx = new DoubleClickHeaderEventArgs(ubx.Groups["grpcalibra"].Header);
      ugUscite_DoubleClickHeader(null, ugx);


      // Passing zero to LockWindowUpdate releases any window update lock. DoEvents then processes
      // pending messages before the default cursor comes back.
      LockWindowUpdate(IntPtr.Zero);
      Application.DoEvents();
      System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
     }

    #endregion
    #region " Gestione doppio click su celle uscite poarità e tipo ed header per visualizzare calibrazione "
    /// <summary>
    /// Polarity and type cells keep their current state in Tag and mirror it into Value. A null Tag
    /// counts as 0, so the first double-click sets 1 and the next sets 0.
    /// </summary>
    private void ugUscite_DoubleClickCell(object sender , DoubleClickCellEventArgs e)
     {

      // Se doppio click su colonna polarità
      if(e.Cell.Column.Key == "polarita")
       {
        // Se è una uscita con indice minore di 4 oppure il bit 6 delle opzioni non è impostato allora permetti l'inversione
        if(e.Cell.Row.Index < 4 || !general.IsBitSet((byte)(_RamGlobale.Parametri.Opzioni >> 8), 6))
         {
          // Se non è una uscita cancello relay allora posso permettere l'inversione
          if(Convert.ToInt16(ugUscite.Rows[e.Cell.Row.Index].Cells["usacome"].Value) != 2)
           {
            // The toggle is decided from Tag, not from Value, so both must stay in step if either
            // is set elsewhere.
            if(e.Cell.Tag == null || general.ConvertiToInt16(e.Cell.Tag) == 0)
             {
              e.Cell.Value = 1;
              e.Cell.Tag = 1;
             }
            else
             {
              e.Cell.Value = 0;
              e.Cell.Tag = 0;
             }
           }
         }
       }
      else
       {
        // Se doppio click su colonna tipo
        if(e.Cell.Column.Key == "tipo")
         {
          // Se è una uscita con indice minore di 4 oppure il bit 6 delle opzioni non è impostato allora permetti l'inversione
          if(e.Cell.Row.Index < 4 || !general.IsBitSet((byte)(_RamGlobale.Parametri.Opzioni >> 8), 6))
           {
            // Same toggle as polarity, but without the check on the "usacome" column.
            if(e.Cell.Tag == null || general.ConvertiToInt16(e.Cell.Tag) == 0)
             {
              e.Cell.Value = 1;
              e.Cell.Tag = 1;
             }
            else
             {
              e.Cell.Value = 0;
              e.Cell.Tag = 0;
             }
           }
         }
        else
         {
          //Se doppio click su header "Apertura/Chiusura" visualizzo o nascondo le altre colonne che
          // sono dedicate alla calibrazione incrociata sensibile all'apertura/chiusura
          if(e.Cell.Column.Key == "aprichiudi")
           {
            // The group's second column (index 1) decides the direction: if it is visible now,
            // every non-"aprichiudi" column in the group is hidden, and the other way round. The
            // group must have at least two columns.
            bool bNascondi = !ugUscite.DisplayLayout.Bands[0].Groups["grpcalibra"].Columns[1].Hidden;
            foreach(UltraGridColumn ugc in e.Cell.Band.Groups["grpcalibra"].Columns)
             {
              if(ugc.Key != "aprichiudi")
                ugc.Hidden = bNascondi;
              else
               {
                // The caption moves between the group header and the "aprichiudi" column header,
                // so the text appears in only one of the two places.
                if(bNascondi) // Devo nascondere le colonne dedicate al calibrazione
                 {
                  //Imposto caption header console convenzionale
                  ugc.Header.Caption = e.Cell.Band.Groups["grpcalibra"].Header.Caption;
                  e.Cell.Band.Groups["grpcalibra"].Header.Caption = "";
                 }
                else
                 {
                  //Imposto caption header apertura chiusura
                  e.Cell.Band.Groups["grpcalibra"].Header.Caption = ugc.Header.Caption;
                  ugc.Header.Caption = "";
                 }
               }
              // Each column in the group is resized to its visible rows after its Hidden state or
              // caption changes.
              ugc.PerformAutoResize(PerformAutoSizeType.VisibleRows, true);
             }
            //Le immagini sono alternate
            foreach(UltraGridRow ugr in ugUscite.Rows)
             {
              // Every row's "aprichiudi" cell gets image 16 when the columns are hidden and image
              // 15 when they are shown, so the icon follows the current state.
              if(bNascondi)
                ugr.Cells["aprichiudi"].Value = imageList1.Images[16];
              else
                ugr.Cells["aprichiudi"].Value = imageList1.Images[15];
             }
           }
          else
           {
           }
         }
       }
     }

    #endregion
    #region " Responsive design (stato schermo) "
    /// <summary>
    /// Runs on every layout pass and resets docking, border style and maximized state each time.
    /// </summary>
    private void Cen1MainForm_Layout(object sender , LayoutEventArgs e)
     {
  	  this.Dock = DockStyle.Fill;
       this.FormBorderStyle = FormBorderStyle.Sizable;
       this.WindowState = FormWindowState.Maximized;
     }

    /// <summary>
    /// Any size change, including a restore by the user, sets the window back to maximized.
    /// </summary>
    private void Cen1MainForm_SizeChanged(object sender , EventArgs e)
     {
       this.WindowState = FormWindowState.Maximized;
     }
    #endregion
   }
 }
