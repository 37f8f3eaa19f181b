/*
 * Builds and fills the event grid of the main form. ImpostaStrutturaEventi declares the columns of
 * the udEventi data source, adds one numbered row per event, binds the ugEventi grid to it and
 * arranges the columns into groups. While those rows are built, DescrAggiuntivaStato supplies the
 * suffix appended to the first 20 descriptions. CaricaDescrStatoe24hEvento later writes the state
 * text, tag and colour of those same 20 rows, so it relies on the rows the structure method has
 * already created. Both row-filling methods work in groups of four consecutive events, and each
 * position in a group has a fixed meaning.
 */
namespace Centrale1 {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinDataSource;
    using globaldef;
    using myLib;
    

    public partial class Cen1MainForm_p : Form {


		/// <summary>
		/// Fills the "stato" cell of the first 20 rows, which must already exist in ugEventi. Row z
		/// falls in group w = z/4 and position v = z%4. For z = 9 that is group 2, position 1, and
		/// with a balancing of 2 the cell gets string 3126, tag "rip" and green text.
		/// </summary>
		void CaricaDescrStatoe24hEvento(){

			for(int z=0;z<20;z++){
				// The tag is cleared first, so a balancing outside 0 to 3 matches no branch below,
				// leaves no tag and picks no colour. The cell text is not cleared in that case.
				ugEventi.Rows[z].Cells["stato"].Tag="";
				int v = z%4;
				int w = z/4;
				int Bilanciamento;
				// When bit 6 of the second byte of Opzioni is clear, every group is treated as
				// balancing 3. Otherwise each group reads the balancing of the output with the
				// same index.
				if(general.IsBitSet((byte)(_RamGlobale.Parametri.Opzioni>>8), 6)){
					Bilanciamento = _RamGlobale.Uscite.Uscita[w].bilanciamento;
				}
				else{
					Bilanciamento=3;
				}
				// Rows 16 to 19 are handled apart. With the option bit set they only get text, and
				// with it clear they only get a tag. The colouring further down runs only for
				// groups 0 to 3.
				if(w==4){
					if(general.IsBitSet((byte)(_RamGlobale.Parametri.Opzioni>>8), 6)){
						if(v==3){
							ugEventi.Rows[z].Cells["stato"].Value = StringheFunct.CercaStringa(3129, _DatiGlobali.StringheGlobali, 0, true);
						}else{
							ugEventi.Rows[z].Cells["stato"].Value = StringheFunct.CercaStringa(3126, _DatiGlobali.StringheGlobali, 0, true);
						}
					}else{
						switch(v){
							case 0:
								ugEventi.Rows[z].Cells["stato"].Tag = "sab";
								break;
							case 1:
								ugEventi.Rows[z].Cells["stato"].Tag = "all";
								break;
							case 2:
								ugEventi.Rows[z].Cells["stato"].Tag = "rip";
								break;
							case 3:
								ugEventi.Rows[z].Cells["stato"].Tag = "corto";
								break;
						}
					}
				}else{
					// Each balancing value maps the four positions to a state string and a tag.
					// For example, balancing 2 gives "all", "rip", "corto", "corto". The colour is
					// chosen from the tag, so the text and the tag must stay in step.
					switch(v){
						case 0:
							if(Bilanciamento==0){
								ugEventi.Rows[z].Cells["stato"].Value = StringheFunct.CercaStringa(3126, _DatiGlobali.StringheGlobali, 0, true);
								ugEventi.Rows[z].Cells["stato"].Tag = "rip";
							}	
							if(Bilanciamento==1){
								ugEventi.Rows[z].Cells["stato"].Value = StringheFunct.CercaStringa(3125, _DatiGlobali.StringheGlobali, 0, true);
								ugEventi.Rows[z].Cells["stato"].Tag = "all";
							}		
							if(Bilanciamento==2){
								ugEventi.Rows[z].Cells["stato"].Value = StringheFunct.CercaStringa(3125, _DatiGlobali.StringheGlobali, 0, true);
								ugEventi.Rows[z].Cells["stato"].Tag = "all";
							}	
							if(Bilanciamento==3){
								ugEventi.Rows[z].Cells["stato"].Value = StringheFunct.CercaStringa(3128, _DatiGlobali.StringheGlobali, 0, true);
								ugEventi.Rows[z].Cells["stato"].Tag = "sab";
							}	
							break;
						case 1:
							if(Bilanciamento==0){
								ugEventi.Rows[z].Cells["stato"].Value = StringheFunct.CercaStringa(3125, _DatiGlobali.StringheGlobali, 0, true);
								ugEventi.Rows[z].Cells["stato"].Tag = "all";
							}	
							if(Bilanciamento==1){
								ugEventi.Rows[z].Cells["stato"].Value = StringheFunct.CercaStringa(3125, _DatiGlobali.StringheGlobali, 0, true);
								ugEventi.Rows[z].Cells["stato"].Tag = "all";
							}		
							if(Bilanciamento==2){
								ugEventi.Rows[z].Cells["stato"].Value = StringheFunct.CercaStringa(3126, _DatiGlobali.StringheGlobali, 0, true);
								ugEventi.Rows[z].Cells["stato"].Tag = "rip";
							}	
							if(Bilanciamento==3){
								ugEventi.Rows[z].Cells["stato"].Value = StringheFunct.CercaStringa(3125, _DatiGlobali.StringheGlobali, 0, true);
								ugEventi.Rows[z].Cells["stato"].Tag = "all";
							}		
							break;
						case 2:
							if(Bilanciamento==0){
								ugEventi.Rows[z].Cells["stato"].Value = StringheFunct.CercaStringa(3125, _DatiGlobali.StringheGlobali, 0, true);
								ugEventi.Rows[z].Cells["stato"].Tag = "all";
							}	
							if(Bilanciamento==1){
								ugEventi.Rows[z].Cells["stato"].Value = StringheFunct.CercaStringa(3125, _DatiGlobali.StringheGlobali, 0, true);
								ugEventi.Rows[z].Cells["stato"].Tag = "all";
							}		
							if(Bilanciamento==2){
								ugEventi.Rows[z].Cells["stato"].Value = StringheFunct.CercaStringa(3127, _DatiGlobali.StringheGlobali, 0, true);
								ugEventi.Rows[z].Cells["stato"].Tag = "corto";
							}	
							if(Bilanciamento==3){
								ugEventi.Rows[z].Cells["stato"].Value = StringheFunct.CercaStringa(3126, _DatiGlobali.StringheGlobali, 0, true);
								ugEventi.Rows[z].Cells["stato"].Tag = "rip";
							}		
							break;
						case 3:
							if(Bilanciamento==0){
								ugEventi.Rows[z].Cells["stato"].Value = StringheFunct.CercaStringa(3125, _DatiGlobali.StringheGlobali, 0, true);
								ugEventi.Rows[z].Cells["stato"].Tag = "all";
							}	
							if(Bilanciamento==1){
								ugEventi.Rows[z].Cells["stato"].Value = StringheFunct.CercaStringa(3126, _DatiGlobali.StringheGlobali, 0, true);
								ugEventi.Rows[z].Cells["stato"].Tag = "rip";
							}		
							if(Bilanciamento==2){
								ugEventi.Rows[z].Cells["stato"].Value = StringheFunct.CercaStringa(3127, _DatiGlobali.StringheGlobali, 0, true);
								ugEventi.Rows[z].Cells["stato"].Tag = "corto";
							}	
							if(Bilanciamento==3){
								ugEventi.Rows[z].Cells["stato"].Value = StringheFunct.CercaStringa(3127, _DatiGlobali.StringheGlobali, 0, true);
								ugEventi.Rows[z].Cells["stato"].Tag = "corto";
							}		
							break;
					}
					// The colour is taken from the tag set just above, one colour per tag, so a
					// row whose tag stayed empty keeps its previous colour.
					if(Convert.ToString(ugEventi.Rows[z].Cells["stato"].Tag)=="rip") ugEventi.Rows[z].Cells["stato"].Appearance.ForeColor = Color.Green;
					if(Convert.ToString(ugEventi.Rows[z].Cells["stato"].Tag)=="all") ugEventi.Rows[z].Cells["stato"].Appearance.ForeColor = Color.Red;
					if(Convert.ToString(ugEventi.Rows[z].Cells["stato"].Tag)=="corto") ugEventi.Rows[z].Cells["stato"].Appearance.ForeColor = Color.DarkOrange;
					if(Convert.ToString(ugEventi.Rows[z].Cells["stato"].Tag)=="sab") ugEventi.Rows[z].Cells["stato"].Appearance.ForeColor = Color.Gold;
				}
			}
		}

		/// <summary>
		/// Returns the bracketed suffix for an event description. Only events 0 to 19 get one,
		/// chosen by their position in a group of four. For event 6, 6 % 4 = 2 gives " (7.5k)".
		/// Events 20 and above get an empty string, as do negative numbers, whose remainder is
		/// negative and matches no case.
		/// </summary>
		string DescrAggiuntivaStato(int numEvento){
			string descr="";
			if(numEvento<20){
				switch(numEvento%4){
					case 0:
						descr=" ("+StringheFunct.CercaStringa(3025, _DatiGlobali.StringheGlobali, 0, true)+")";//Bilanciamento
						break;
					case 1:
						descr=" (15k)";
						break;
					case 2:
						descr=" (7.5k)";
						break;
					case 3:
						descr=" ("+StringheFunct.CercaStringa(3024, _DatiGlobali.StringheGlobali, 0, true)+")";//Cortocircuito
						break;
				}
			}
			return descr;
		}

		/// <summary>
		/// Must run before CaricaDescrStatoe24hEvento, since it creates the rows that method
		/// indexes.
		/// </summary>
		void ImpostaStrutturaEventi()
		{
			//impostiamo la struttura di base
			//
			ugEventi.FlatMode = true;
			ugEventi.DisplayLayout.Override.WrapHeaderText=Infragistics.Win.DefaultableBoolean.True;
			ugEventi.DisplayLayout.Bands[0].ColHeaderLines=2;
			Infragistics.Win.UltraWinGrid.UltraGridGroup GruppoInput=null;
			//
			//
			udEventi.Band.Columns.Add("progr");  
			udEventi.Band.Columns.Add("descr");  
			udEventi.Band.Columns.Add("stato");  
			udEventi.Band.Columns.Add("log", typeof(bool));  
			udEventi.Band.Columns["descr"].ReadOnly=Infragistics.Win.DefaultableBoolean.True;
			udEventi.Band.Columns["progr"].ReadOnly=Infragistics.Win.DefaultableBoolean.True;
			
			udEventi.Band.Columns.Add("comvoc", typeof(Image));  
			// Column names are built from j+1, so this loop yields mess1 to mess8. The later loops
			// number their columns from 1 in the same way.
			for(int j=0;j<8;j++) udEventi.Band.Columns.Add("mess"+general.ConvertiToInt16(j+1), typeof(bool));  
			for(int j=0;j<10;j++) udEventi.Band.Columns.Add("vocnumtel"+general.ConvertiToInt16(j+1), typeof(bool));  
			
			udEventi.Band.Columns.Add("comsms", typeof(Image));
			udEventi.Band.Columns.Add("smsmess");  
			for(int j=0;j<10;j++) udEventi.Band.Columns.Add("smsnumtel"+general.ConvertiToInt16(j+1), typeof(bool));
			
			udEventi.Band.Columns.Add("comcid", typeof(Image));
			udEventi.Band.Columns.Add("classcode");  
			udEventi.Band.Columns.Add("eventcode");  
			udEventi.Band.Columns.Add("qual");  
			for(int j=0;j<10;j++) udEventi.Band.Columns.Add("cidnumtel"+general.ConvertiToInt16(j+1), typeof(bool));
			
			udEventi.Band.Columns.Add("uscite", typeof(Image));
			for(int j=0;j<5;j++) udEventi.Band.Columns.Add("outon"+general.ConvertiToInt16(j+1), typeof(bool));  
			for(int j=0;j<5;j++) udEventi.Band.Columns.Add("outoff"+general.ConvertiToInt16(j+1), typeof(bool));  
			
			udEventi.Band.Columns.Add("opzioni", typeof(Image));						
			udEventi.Band.Columns.Add("forzaselPSTN", typeof(bool));
			udEventi.Band.Columns.Add("forzaselGSM", typeof(bool));
			udEventi.Band.Columns.Add("canccoda", typeof(bool));
			udEventi.Band.Columns.Add("forzasegper", typeof(bool));
			udEventi.Band.Columns.Add("nonsel", typeof(bool));
			// Only the first three characters of the firmware string are compared, so a firmware
			// string shorter than three characters would make Substring throw. Under a "2.0"
			// firmware, row 36 takes string 3204 instead of its table entry.
			if(_Cliente.Firmware.Substring(0, 3)=="2.0"){
				// Each new row passes progr, descr and stato by position, so these must stay the
				// first three declared columns. Descriptions come from the string table at offset
				// 100 plus the event index, followed by the suffix for that event.
				for(int k=0;k<general.MAX_NUM_EVENTI;k++){
					if(k==36) udEventi.Rows.Add(new object[]{general.ConvertiToInt16(k+1), StringheFunct.CercaStringa(3204, _DatiGlobali.StringheGlobali, 0, true)+DescrAggiuntivaStato(k), ""});
					else udEventi.Rows.Add(new object[]{general.ConvertiToInt16(k+1), StringheFunct.CercaStringa(1000, _DatiGlobali.StringheGlobali, 100+k, true)+DescrAggiuntivaStato(k), ""});
				}
			}else{
				for(int k=0;k<general.MAX_NUM_EVENTI;k++){
					udEventi.Rows.Add(new object[]{general.ConvertiToInt16(k+1), StringheFunct.CercaStringa(1000, _DatiGlobali.StringheGlobali, 100+k, true)+DescrAggiuntivaStato(k), ""});
				}
			}

			// For firmware that is numerically below the second release entry, row 41 gets another
			// description. This assumes there are at least 42 event rows.
			if(general.ConvertiToDouble(_Cliente.Firmware)<general.ConvertiToDouble(general.Release[1]))
			udEventi.Rows[41].SetCellValue("descr", StringheFunct.CercaStringa(3198, _DatiGlobali.StringheGlobali, 0, true));
			
			

			// Binding happens only after all columns and rows exist. The layout below addresses
			// the bound band by the key "evento".
			ugEventi.DataSource = udEventi;
			
			ugEventi.DisplayLayout.UseFixedHeaders = true;
			ugEventi.DisplayLayout.Bands["evento"].HeaderVisible=false;
			ugEventi.DisplayLayout.Bands["evento"].Columns["progr"].Header.Caption=StringheFunct.CercaStringa(3012, _DatiGlobali.StringheGlobali, 0, true);
			ugEventi.DisplayLayout.Bands["evento"].Columns["progr"].Width=40;
			ugEventi.DisplayLayout.Bands["evento"].Columns["descr"].Header.Caption=StringheFunct.CercaStringa(3013, _DatiGlobali.StringheGlobali, 0, true);
			ugEventi.DisplayLayout.Bands["evento"].Columns["stato"].Header.Caption=StringheFunct.CercaStringa(3124, _DatiGlobali.StringheGlobali, 0, true);
			ugEventi.DisplayLayout.Bands["evento"].Columns["log"].Header.Caption=StringheFunct.WrapText(StringheFunct.CercaStringa(3023, _DatiGlobali.StringheGlobali, 0, true));
			// Bands after the first, if there are any, show their header on a lavender background.
			for(int k=1;k<ugEventi.DisplayLayout.Bands.Count;k++){
				ugEventi.DisplayLayout.Bands[k].HeaderVisible=true;
				ugEventi.DisplayLayout.Bands[k].Header.Appearance.BackColor = Color.Lavender;
			}

			// The "generale" group holds the number, description, state and log columns. Its
			// header is fixed so these stay in view while the other groups scroll.
			GruppoInput = ugEventi.DisplayLayout.Bands["evento"].Groups.Add("generale", "");
			GruppoInput.Columns.Add(ugEventi.DisplayLayout.Bands["evento"].Columns["progr"]);
			GruppoInput.Columns.Add(ugEventi.DisplayLayout.Bands["evento"].Columns["descr"]);
			GruppoInput.Columns.Add(ugEventi.DisplayLayout.Bands["evento"].Columns["stato"]);
			GruppoInput.Columns.Add(ugEventi.DisplayLayout.Bands["evento"].Columns["log"]);
			GruppoInput.Header.Fixed=true;
			//comvoc
			GruppoInput = ugEventi.DisplayLayout.Bands["evento"].Groups.Add("comvoc", "");
			GruppoInput.Columns.Add(ugEventi.DisplayLayout.Bands["evento"].Columns["comvoc"]);
			ImpostaGruppoComunicatoreVocale();

			ImpostaGruppoComunicatoreSms();

			ImpostaGruppoComunicatoreCID();

			ImpostaGruppoUscite();

			ImpostaGruppoOpzioni();

			// This runs after all groups are added, so each group of the first band gets a
			// fixed-header button.
			foreach(Infragistics.Win.UltraWinGrid.UltraGridGroup rg in ugEventi.DisplayLayout.Bands[0].Groups){
				rg.Header.FixedHeaderIndicator = FixedHeaderIndicator.Button;
			}
			
			// Tooltips are loaded last, once the columns and groups are in place.
			CaricaToolTipEventi(0);
		}
	
	
	}
}
