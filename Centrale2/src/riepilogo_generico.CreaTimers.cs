/*
 * Builds the timer summary grid from the timer data held in _ram. CreaRiepilogoTimers clears the
 * data source and defines a band keyed "RIGHE" with 25 columns: a description, an on/off pair for
 * each of the seven days, and a start/stop pair for each of five exceptions. It then adds one row
 * of formatted strings per timer, groups the grid columns under localized captions, and sets
 * editor styles and masks. It finishes by calling RidimensionaColonneTimers and installing a
 * HeaderDrawTimers draw filter. The same column key strings appear in the data source, the groups
 * and the property blocks, so a key renamed in one place must be renamed in all of them.
 */
using System.Windows.Forms;

using myLib;
using globaldef;

namespace Centrale2
{
//====================================================================
// CLASSE PER IL FORM DEL RIEPILOGO
//====================================================================
public partial class riepilogo_generico : System.Windows.Forms.Form
{

    //*-----------------------------------------------------------------------------------------
    //*
    //* SEZIONE RIEPILOGO TIMER
    //*
    //*-----------------------------------------------------------------------------------------

     private void  CreaRiepilogoTimers()
    {
      
		  // Crea Riepilogo Timer
		  ultraDataSource1.Rows.Clear();

		  // The key "RIGHE" is what the later Bands["RIGHE"] lookups rely on, so changing it here
		  // breaks every Bands["RIGHE"] lookup below.
		  ultraDataSource1.Band.Key="RIGHE";

		  // The order in which columns are added fixes the position each value must take in the
		  // object array passed to Rows.Add below. A column inserted here needs a value inserted
		  // at the same index there.
		  ultraDataSource1.Band.Columns.Add("_DESCRIZIONE");

		  // The day pairs run Sunday first (DOM) to Saturday (SAB). The row builder fills them
		  // from week_days[0] through week_days[6] in that order, so week_days[0] lands in the
		  // Sunday columns.
		  ultraDataSource1.Band.Columns.Add("_DOM_ORA_ON");
          ultraDataSource1.Band.Columns.Add("_DOM_ORA_OFF");
          ultraDataSource1.Band.Columns.Add("_LUN_ORA_ON");
          ultraDataSource1.Band.Columns.Add("_LUN_ORA_OFF");
          ultraDataSource1.Band.Columns.Add("_MAR_ORA_ON");
          ultraDataSource1.Band.Columns.Add("_MAR_ORA_OFF");
          ultraDataSource1.Band.Columns.Add("_MER_ORA_ON");
          ultraDataSource1.Band.Columns.Add("_MER_ORA_OFF");
          ultraDataSource1.Band.Columns.Add("_GIO_ORA_ON");
          ultraDataSource1.Band.Columns.Add("_GIO_ORA_OFF");
          ultraDataSource1.Band.Columns.Add("_VEN_ORA_ON");
          ultraDataSource1.Band.Columns.Add("_VEN_ORA_OFF");
          ultraDataSource1.Band.Columns.Add("_SAB_ORA_ON");
          ultraDataSource1.Band.Columns.Add("_SAB_ORA_OFF");

          // Each exception k (1 to 5) gets an ATT column and a DIS column. They are filled from
          // exceptions[k-1]: the start date with the on time, and the stop date with the off time.
          ultraDataSource1.Band.Columns.Add("_EXC_1_ATT");
          ultraDataSource1.Band.Columns.Add("_EXC_1_DIS");
          ultraDataSource1.Band.Columns.Add("_EXC_2_ATT");
          ultraDataSource1.Band.Columns.Add("_EXC_2_DIS");
          ultraDataSource1.Band.Columns.Add("_EXC_3_ATT");
          ultraDataSource1.Band.Columns.Add("_EXC_3_DIS");
          ultraDataSource1.Band.Columns.Add("_EXC_4_ATT");
          ultraDataSource1.Band.Columns.Add("_EXC_4_DIS");
          ultraDataSource1.Band.Columns.Add("_EXC_5_ATT");
          ultraDataSource1.Band.Columns.Add("_EXC_5_DIS");
          
          
        // Produces exactly general.MAX_NUM_TIMERS rows, one per timer index. The counter is a
        // byte, so the bound is only meaningful up to 255.
        for ( byte i = 0 ; i < general.MAX_NUM_TIMERS ; i ++ )
		  {
           

			  // Values are built in the exact column order: the description from
			  // _ram.Descrizioni.timers[i], then fourteen "HH:MM" strings, then ten exception
			  // strings "DD/MM/00 HH.MM.00". For example, h_on 7 and min_on 5 become "07:05". An
			  // exception with giorno_start 3, mese_start 12, h_on 8 and min_on 30 becomes
			  // "03/12/00 08.30.00". PadLeft only adds zeros to values shorter than two digits and
			  // never truncates longer ones. The year and seconds are always the literal "00".
			  ultraDataSource1.Rows.Add(new object[] { _ram.Descrizioni.timers[i].descrizione,
                                        _ram.Timers[i].week_days[0].h_on.ToString().PadLeft(2,'0') + ":" + _ram.Timers[i].week_days[0].min_on.ToString().PadLeft(2,'0'),
                                        _ram.Timers[i].week_days[0].h_off.ToString().PadLeft(2,'0') + ":" + _ram.Timers[i].week_days[0].min_off.ToString().PadLeft(2,'0'),
                                        _ram.Timers[i].week_days[1].h_on.ToString().PadLeft(2,'0') + ":" + _ram.Timers[i].week_days[1].min_on.ToString().PadLeft(2,'0'),
                                        _ram.Timers[i].week_days[1].h_off.ToString().PadLeft(2,'0') + ":" + _ram.Timers[i].week_days[1].min_off.ToString().PadLeft(2,'0'),
                                        _ram.Timers[i].week_days[2].h_on.ToString().PadLeft(2,'0') + ":" + _ram.Timers[i].week_days[2].min_on.ToString().PadLeft(2,'0'),
                                        _ram.Timers[i].week_days[2].h_off.ToString().PadLeft(2,'0') + ":" + _ram.Timers[i].week_days[2].min_off.ToString().PadLeft(2,'0'),
                                        _ram.Timers[i].week_days[3].h_on.ToString().PadLeft(2,'0') + ":" + _ram.Timers[i].week_days[3].min_on.ToString().PadLeft(2,'0'),
                                        _ram.Timers[i].week_days[3].h_off.ToString().PadLeft(2,'0') + ":" + _ram.Timers[i].week_days[3].min_off.ToString().PadLeft(2,'0'),
                                        _ram.Timers[i].week_days[4].h_on.ToString().PadLeft(2,'0') + ":" + _ram.Timers[i].week_days[4].min_on.ToString().PadLeft(2,'0'),
                                        _ram.Timers[i].week_days[4].h_off.ToString().PadLeft(2,'0') + ":" + _ram.Timers[i].week_days[4].min_off.ToString().PadLeft(2,'0'),
                                        _ram.Timers[i].week_days[5].h_on.ToString().PadLeft(2,'0') + ":" + _ram.Timers[i].week_days[5].min_on.ToString().PadLeft(2,'0'),
                                        _ram.Timers[i].week_days[5].h_off.ToString().PadLeft(2,'0') + ":" + _ram.Timers[i].week_days[5].min_off.ToString().PadLeft(2,'0'),
                                        _ram.Timers[i].week_days[6].h_on.ToString().PadLeft(2,'0') + ":" + _ram.Timers[i].week_days[6].min_on.ToString().PadLeft(2,'0'),
                                        _ram.Timers[i].week_days[6].h_off.ToString().PadLeft(2,'0') + ":" + _ram.Timers[i].week_days[6].min_off.ToString().PadLeft(2,'0'),
                                        _ram.Timers[i].exceptions[0].giorno_start.ToString().PadLeft(2,'0') + "/" + _ram.Timers[i].exceptions[0].mese_start.ToString().PadLeft(2,'0') + "/00" + " " +
                                             _ram.Timers[i].exceptions[0].giorno.h_on.ToString().PadLeft(2,'0') + "." + _ram.Timers[i].exceptions[0].giorno.min_on.ToString().PadLeft(2,'0') + ".00",
                                        _ram.Timers[i].exceptions[0].giorno_stop.ToString().PadLeft(2,'0') + "/" + _ram.Timers[i].exceptions[0].mese_stop.ToString().PadLeft(2,'0') + "/00" + " " +
  					                        _ram.Timers[i].exceptions[0].giorno.h_off.ToString().PadLeft(2,'0') + "." + _ram.Timers[i].exceptions[0].giorno.min_off.ToString().PadLeft(2,'0') + ".00",
                                        _ram.Timers[i].exceptions[1].giorno_start.ToString().PadLeft(2,'0') + "/" + _ram.Timers[i].exceptions[1].mese_start.ToString().PadLeft(2,'0') + "/00" + " " +
                                            _ram.Timers[i].exceptions[1].giorno.h_on.ToString().PadLeft(2,'0') + "."  + _ram.Timers[i].exceptions[1].giorno.min_on.ToString().PadLeft(2,'0') + ".00",
                                        _ram.Timers[i].exceptions[1].giorno_stop.ToString().PadLeft(2,'0') + "/" + _ram.Timers[i].exceptions[1].mese_stop.ToString().PadLeft(2,'0') + "/00" + " " +
                                            _ram.Timers[i].exceptions[1].giorno.h_off.ToString().PadLeft(2,'0') + "."  + _ram.Timers[i].exceptions[1].giorno.min_off.ToString().PadLeft(2,'0') + ".00", 
                                        _ram.Timers[i].exceptions[2].giorno_start.ToString().PadLeft(2,'0') + "/" + _ram.Timers[i].exceptions[2].mese_start.ToString().PadLeft(2,'0') + "/00" + " " +
                                            _ram.Timers[i].exceptions[2].giorno.h_on.ToString().PadLeft(2,'0') + "." + _ram.Timers[i].exceptions[2].giorno.min_on.ToString().PadLeft(2,'0') + ".00",
                                        _ram.Timers[i].exceptions[2].giorno_stop.ToString().PadLeft(2,'0') + "/" + _ram.Timers[i].exceptions[2].mese_stop.ToString().PadLeft(2,'0') + "/00" + " " +
                                            _ram.Timers[i].exceptions[2].giorno.h_off.ToString().PadLeft(2,'0') + "." + _ram.Timers[i].exceptions[2].giorno.min_off.ToString().PadLeft(2,'0') + ".00", 
                                        _ram.Timers[i].exceptions[3].giorno_start.ToString().PadLeft(2,'0') + "/" + _ram.Timers[i].exceptions[3].mese_start.ToString().PadLeft(2,'0') + "/00" + " " +
                                            _ram.Timers[i].exceptions[3].giorno.h_on.ToString().PadLeft(2,'0') + "." + _ram.Timers[i].exceptions[3].giorno.min_on.ToString().PadLeft(2,'0') + ".00",
                                        _ram.Timers[i].exceptions[3].giorno_stop.ToString().PadLeft(2,'0') + "/" + _ram.Timers[i].exceptions[3].mese_stop.ToString().PadLeft(2,'0') + "/00" + " " +
					                        _ram.Timers[i].exceptions[3].giorno.h_off.ToString().PadLeft(2,'0') + "." + _ram.Timers[i].exceptions[3].giorno.min_off.ToString().PadLeft(2,'0') + ".00",	
                                        _ram.Timers[i].exceptions[4].giorno_start.ToString().PadLeft(2,'0') + "/" + _ram.Timers[i].exceptions[4].mese_start.ToString().PadLeft(2,'0') + "/00" + " " +
                                            _ram.Timers[i].exceptions[4].giorno.h_on.ToString().PadLeft(2,'0') + "." + _ram.Timers[i].exceptions[4].giorno.min_on.ToString().PadLeft(2,'0') + ".00",
                                        _ram.Timers[i].exceptions[4].giorno_stop.ToString().PadLeft(2,'0') + "/" + _ram.Timers[i].exceptions[4].mese_stop.ToString().PadLeft(2,'0') + "/00" + " " +
                                            _ram.Timers[i].exceptions[4].giorno.h_off.ToString().PadLeft(2,'0') + "." + _ram.Timers[i].exceptions[4].giorno.min_off.ToString().PadLeft(2,'0') + ".00" });
		  }
                 
                    
        // Gives the band header room for eight lines of text, so the group captions and column
        // captions above the data have space.
        ultraGrid1.DisplayLayout.Bands[0].ColHeaderLines = 8;
      	
		// Band 0 is the same band that the property block below addresses as "RIGHE". Groups,
		// columns and styles are all applied to this single band.
		Infragistics.Win.UltraWinGrid.UltraGridBand band = ultraGrid1.DisplayLayout.Bands[0];
		Infragistics.Win.UltraWinGrid.UltraGridGroup gruppo1, gruppo2, gruppo3, gruppo4,gruppo5, gruppo6, gruppo7, gruppo8, gruppo9, gruppo10, gruppo11, gruppo12,gruppo13;			
		// All thirteen group variables start as null and are each assigned exactly once by the
		// Groups.Add calls that follow.
		gruppo1=gruppo2=gruppo3=gruppo4=gruppo5=gruppo6=gruppo7=gruppo8=gruppo9=gruppo10=gruppo11=gruppo12=gruppo13=null;

        // The description group has an empty caption. The day and exception groups take their
        // captions from CercaStringa lookups in _datiglob.StringheGlobali.
        gruppo1 = band.Groups.Add("descrizione" ,"");
		// The day groups use string ids 9014 to 9020 in order, Sunday through Saturday, matching
		// the week_days index order used for the rows.
		gruppo2 = band.Groups.Add("domenica" ,StringheFunct.CercaStringa(9014,_datiglob.StringheGlobali,0,true));
		gruppo3 = band.Groups.Add("lunedi",      StringheFunct.CercaStringa(9015,  _datiglob.StringheGlobali,0,true));
		gruppo4 = band.Groups.Add("martedi" ,    StringheFunct.CercaStringa(9016, _datiglob.StringheGlobali,0,true));
		gruppo5 = band.Groups.Add("mercoledi" ,  StringheFunct.CercaStringa(9017,_datiglob.StringheGlobali,0,true));
		gruppo6 = band.Groups.Add("giovedi" ,    StringheFunct.CercaStringa(9018, _datiglob.StringheGlobali,0,true));
		gruppo7 = band.Groups.Add("venerdi" ,    StringheFunct.CercaStringa(9019, _datiglob.StringheGlobali,0,true));
		gruppo8 = band.Groups.Add("sabato" ,     StringheFunct.CercaStringa(9020,  _datiglob.StringheGlobali,0,true));
		// All five exception groups share string id 9025 and differ only by the appended digit.
		// With a looked-up text T, the captions are T1 through T5.
		gruppo9 = band.Groups.Add("exc1" ,       StringheFunct.CercaStringa(9025,  _datiglob.StringheGlobali,0,true) + "1");
		gruppo10= band.Groups.Add("exc2" ,       StringheFunct.CercaStringa(9025,  _datiglob.StringheGlobali,0,true) + "2");
		gruppo11= band.Groups.Add("exc3" ,       StringheFunct.CercaStringa(9025,  _datiglob.StringheGlobali,0,true) + "3");
		gruppo12= band.Groups.Add("exc4" ,       StringheFunct.CercaStringa(9025,  _datiglob.StringheGlobali,0,true) + "4");
        gruppo13= band.Groups.Add("exc5" ,       StringheFunct.CercaStringa(9025,  _datiglob.StringheGlobali,0,true) + "5");
        
		
            	
        // Each grid column is placed into exactly one group. Within a group, the order of the Add
        // calls decides the left-to-right order: the description alone, then on before off, then
        // ATT before DIS.
        gruppo1.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"]);
		
		// The Sunday group holds the two columns filled from week_days[0].
		gruppo2.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_DOM_ORA_ON"]);
        gruppo2.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_DOM_ORA_OFF"]);
		
		gruppo3.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_LUN_ORA_ON"]);
		gruppo3.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_LUN_ORA_OFF"]);
     
        gruppo4.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MAR_ORA_ON"]);
		gruppo4.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MAR_ORA_OFF"]);

        gruppo5.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MER_ORA_ON"]);
		gruppo5.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MER_ORA_OFF"]);

        gruppo6.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_GIO_ORA_ON"]);
		gruppo6.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_GIO_ORA_OFF"]);

        gruppo7.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_VEN_ORA_ON"]);
		gruppo7.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_VEN_ORA_OFF"]);

        gruppo8.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_SAB_ORA_ON"]);
		gruppo8.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_SAB_ORA_OFF"]);


        // The exception groups hold the ATT/DIS pairs in the same order their values were added to
        // each row.
        gruppo9.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_1_ATT"]);
		gruppo9.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_1_DIS"]);

        gruppo10.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_2_ATT"]);
        gruppo10.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_2_DIS"]);

		gruppo11.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_3_ATT"]);
        gruppo11.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_3_DIS"]);
		
		gruppo12.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_4_ATT"]);
        gruppo12.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_4_DIS"]);

        gruppo13.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_5_ATT"]);
        gruppo13.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_5_DIS"]);

        
    
		
		//********************
		//   Proprietà Colonne
		//********************

        
		ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_DESCRIZIONE"].Header.Caption =StringheFunct.CercaStringa(9005,_datiglob.StringheGlobali,0,true);
		// Limits typing in the description cell to 16 characters. Rows already loaded from _ram
		// are not shortened by this setting.
		ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_DESCRIZIONE"].MaxLength =16;

		// The Time style edits the "HH:MM" strings that were placed in every day column.
		ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_DOM_ORA_ON"].Style=Infragistics.Win.UltraWinGrid.ColumnStyle.Time;
		ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_DOM_ORA_OFF"].Style=Infragistics.Win.UltraWinGrid.ColumnStyle.Time;

		ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_LUN_ORA_ON"].Style=Infragistics.Win.UltraWinGrid.ColumnStyle.Time;
		ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_LUN_ORA_OFF"].Style=Infragistics.Win.UltraWinGrid.ColumnStyle.Time;

        ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_MAR_ORA_ON"].Style=Infragistics.Win.UltraWinGrid.ColumnStyle.Time;
		ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_MAR_ORA_OFF"].Style=Infragistics.Win.UltraWinGrid.ColumnStyle.Time;

        ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_MER_ORA_ON"].Style=Infragistics.Win.UltraWinGrid.ColumnStyle.Time;
		ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_MER_ORA_OFF"].Style=Infragistics.Win.UltraWinGrid.ColumnStyle.Time;
         
        ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_GIO_ORA_ON"].Style=Infragistics.Win.UltraWinGrid.ColumnStyle.Time;
		ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_GIO_ORA_OFF"].Style=Infragistics.Win.UltraWinGrid.ColumnStyle.Time;

         // The Friday and Saturday pairs get the same Time style as the other days, so all
         // fourteen day columns edit alike.
         ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_VEN_ORA_ON"].Style=Infragistics.Win.UltraWinGrid.ColumnStyle.Time;
		ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_VEN_ORA_OFF"].Style=Infragistics.Win.UltraWinGrid.ColumnStyle.Time;

         ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_SAB_ORA_ON"].Style=Infragistics.Win.UltraWinGrid.ColumnStyle.Time;
		ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_SAB_ORA_OFF"].Style=Infragistics.Win.UltraWinGrid.ColumnStyle.Time;


         // The exception cells use a date-time editor with no calendar drop-down. Their values are
         // the "DD/MM/00 HH.MM.00" strings built in the row loop.
         ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_1_ATT"].Style=Infragistics.Win.UltraWinGrid.ColumnStyle.DateTimeWithoutDropDown;
         ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_1_DIS"].Style=Infragistics.Win.UltraWinGrid.ColumnStyle.DateTimeWithoutDropDown;

         ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_2_ATT"].Style=Infragistics.Win.UltraWinGrid.ColumnStyle.DateTimeWithoutDropDown;
         ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_2_DIS"].Style=Infragistics.Win.UltraWinGrid.ColumnStyle.DateTimeWithoutDropDown;
        
         ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_3_ATT"].Style=Infragistics.Win.UltraWinGrid.ColumnStyle.DateTimeWithoutDropDown;
         ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_3_DIS"].Style=Infragistics.Win.UltraWinGrid.ColumnStyle.DateTimeWithoutDropDown;

         ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_4_ATT"].Style=Infragistics.Win.UltraWinGrid.ColumnStyle.DateTimeWithoutDropDown;
         ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_4_DIS"].Style=Infragistics.Win.UltraWinGrid.ColumnStyle.DateTimeWithoutDropDown;
         
         // The fifth exception pair gets the same style, so all ten exception columns share one
         // editor kind.
         ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_5_ATT"].Style=Infragistics.Win.UltraWinGrid.ColumnStyle.DateTimeWithoutDropDown;
         ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_5_DIS"].Style=Infragistics.Win.UltraWinGrid.ColumnStyle.DateTimeWithoutDropDown;

         // The mask lets the user enter only day, month, hours and minutes. The year and seconds
         // carried in the stored strings are not part of the input. The {LOC} prefix makes the
         // separators follow the current culture.
         ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_1_ATT"].MaskInput="{LOC}dd/mm hh:mm";
         ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_1_DIS"].MaskInput="{LOC}dd/mm hh:mm";

         ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_2_ATT"].MaskInput="{LOC}dd/mm hh:mm";
         ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_2_DIS"].MaskInput="{LOC}dd/mm hh:mm";
        
         // The same mask applies to the start and stop columns of every exception, so the ten
         // exception columns are all edited the same way.
         ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_3_ATT"].MaskInput="{LOC}dd/mm hh:mm";
         ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_3_DIS"].MaskInput="{LOC}dd/mm hh:mm";

         ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_4_ATT"].MaskInput="{LOC}dd/mm hh:mm";
         ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_4_DIS"].MaskInput="{LOC}dd/mm hh:mm";
        
         ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_5_ATT"].MaskInput="{LOC}dd/mm hh:mm";
         ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_5_DIS"].MaskInput="{LOC}dd/mm hh:mm";

         // IncludeBoth makes the displayed text keep both the mask literals and the prompt
         // characters, not just the typed digits.
         ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_1_ATT"].MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
         ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_2_ATT"].MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
         ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_3_ATT"].MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
         ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_4_ATT"].MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
         ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_5_ATT"].MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
      
         // The stop columns get the same display mode as the start columns, so each ATT/DIS pair
         // looks alike.
         ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_1_DIS"].MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
         ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_2_DIS"].MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
         ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_3_DIS"].MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
         ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_4_DIS"].MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
         ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_5_DIS"].MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;


         // Runs after every group, style and mask is set, so the resizing acts on the final layout
         // of the band.
         RidimensionaColonneTimers();
	     // Replaces any earlier draw filter on ultraGrid1. The new one receives the same _datiglob
	     // and _ram objects that supplied the captions and row values.
	     ultraGrid1.DrawFilter = new HeaderDrawTimers(_datiglob,_ram);
    }

    }
}
