using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Infragistics.Win.Printing;
using System.Data;
using globaldef;
using myLib;

namespace AbilityProj
{
	/// <summary>
	/// Summary description for FormStampa.
	/// 
	/// form di base per la stampa.
	/// 
	/// struttura db
	/// 
	/// per stampare bisogna compilare il database temporaneo. per la struttura di questa tabella basta
	/// una query nella base dati della smartlight. la tabella è TEMPPRINTDATA
	/// 
	/// il database ha due tipi di campi record:  il tipo 0 serve per il titolo delle colonne, mentre
	/// il tipo 1 è il normale record.
	/// in particolare ad ogni colonna della stampa corrisponde un field con il suo titolo (da TITOLOCOL1
	/// a TITOLOCOL100), e la prossima colonna è l'attuale più lo spazio definito in SIZECOL.  SIZECOL
	/// è un campo smallint e definisce il numero di pixel dedicabili alla colonna.  se il campo è nullo
	/// la colonna termina e non viene stampato nulla
	/// 
	/// ogni stringa da stampare deve avere un prefisso di caratteri di controllo:
	/// 
	/// $XX --> dimensione del font a XX punti (fisso di 1)
	/// @XX	--> font in courier a XX punti(fisso di 2)
	/// _	--> sottolineato (fisso di 3)
	/// +XX --> grassetto a XX punti. solo il + è obbligatorio.  2 caratteri sono obbligatori
	///         per il  font a grassetto   
	/// </summary>
	public class FormStampa : System.Windows.Forms.Form
	{
		protected globaldatatype _DatiGlobali ;
	
		private System.ComponentModel.IContainer components;
		public Infragistics.Win.Printing.UltraPrintPreviewDialog ultraPrintPreviewDialog1;
		public Infragistics.Win.Printing.UltraPrintDocument ultraPrintDocument1;
		private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lbTitolo;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.Label detail;
		private System.Windows.Forms.Label ColHeader;
		
		//Connessioni
		private FirebirdSql.Data.FirebirdClient.FbConnection miaConn = new FbConnection() ; 
		private FirebirdSql.Data.FirebirdClient.FbTransaction fbTrans = null ;
		private System.Data.DataSet     ds =null ;
		private FirebirdSql.Data.FirebirdClient.FbDataAdapter    adapter =null;
		private FirebirdSql.Data.FirebirdClient.FbCommand			fbComm = null;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox imgTitolo;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pictureBox1;

		// controlli pagine
		private float PageNum = 0 ;
		private bool HasMorePages ;
		private float TopDetail =0 ;
		private int StartRiga = 1;
		
		public FormStampa(globaldatatype DatiGlobali )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			_DatiGlobali = DatiGlobali ;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStampa));
			this.ultraPrintPreviewDialog1 = new Infragistics.Win.Printing.UltraPrintPreviewDialog(this.components);
			this.ultraPrintDocument1 = new Infragistics.Win.Printing.UltraPrintDocument(this.components);
			this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
			this.label1 = new System.Windows.Forms.Label();
			this.lbTitolo = new System.Windows.Forms.Label();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.detail = new System.Windows.Forms.Label();
			this.ColHeader = new System.Windows.Forms.Label();
			this.pictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.imgTitolo = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.SuspendLayout();
			this.ultraPrintPreviewDialog1.Name = "ultraPrintPreviewDialog1";
			this.ultraPrintDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.ultraPrintDocument1_BeginPrint);
			this.ultraPrintDocument1.PageFooterPrinting += new Infragistics.Win.Printing.HeaderFooterPrintingEventHandler(this.ultraPrintDocument1_PageFooterPrinting);
			this.ultraPrintDocument1.PageBodyPrinting += new Infragistics.Win.Printing.PageBodyPrintingEventHandler(this.ultraPrintDocument1_PageBodyPrinting);
			this.ultraPrintDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.ultraPrintDocument1_PrintPage);
			this.ultraPrintDocument1.PageHeaderPrinting += new Infragistics.Win.Printing.HeaderFooterPrintingEventHandler(this.ultraPrintDocument1_PageHeaderPrinting);
			this.ultraPrintDocument1.PagePrinting += new Infragistics.Win.Printing.PagePrintingEventHandler(this.ultraPrintDocument1_PagePrinting);
			// 
			// pageSetupDialog1
			// 
			this.pageSetupDialog1.Document = this.ultraPrintDocument1;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Times New Roman", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(520, 32);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(104, 24);
			this.label1.TabIndex = 2;
			this.label1.Text = "label1";
			// 
			// lbTitolo
			// 
			this.lbTitolo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbTitolo.ForeColor = System.Drawing.SystemColors.Desktop;
			this.lbTitolo.Location = new System.Drawing.Point(120, 8);
			this.lbTitolo.Name = "lbTitolo";
			this.lbTitolo.Size = new System.Drawing.Size(392, 72);
			this.lbTitolo.TabIndex = 3;
			this.lbTitolo.Text = "label2";
			this.lbTitolo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = new System.Drawing.Bitmap(16, 16);
			this.pictureBox2.Location = new System.Drawing.Point(16, 104);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(24, 24);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox2.TabIndex = 4;
			this.pictureBox2.TabStop = false;
			// 
			// detail
			// 
			this.detail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.detail.ForeColor = System.Drawing.SystemColors.ControlText;
			this.detail.Location = new System.Drawing.Point(16, 192);
			this.detail.Name = "detail";
			this.detail.Size = new System.Drawing.Size(104, 24);
			this.detail.TabIndex = 5;
			this.detail.Text = "detail";
			// 
			// ColHeader
			// 
			this.ColHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ColHeader.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.ColHeader.Location = new System.Drawing.Point(16, 152);
			this.ColHeader.Name = "ColHeader";
			this.ColHeader.Size = new System.Drawing.Size(104, 24);
			this.ColHeader.TabIndex = 6;
			this.ColHeader.Text = "ColHeader";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
			this.pictureBox1.DefaultImage = new System.Drawing.Bitmap(16, 16);
			this.pictureBox1.DrawBorderShadow = true;
			this.pictureBox1.Image = new System.Drawing.Bitmap(16, 16);
			this.pictureBox1.Location = new System.Drawing.Point(8, 8);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(104, 72);
			this.pictureBox1.TabIndex = 7;
			// 
			// imgTitolo
			// 
			this.imgTitolo.BorderShadowColor = System.Drawing.Color.Empty;
			this.imgTitolo.DefaultImage = new System.Drawing.Bitmap(16, 16);
			this.imgTitolo.DrawBorderShadow = true;
			this.imgTitolo.Image = new System.Drawing.Bitmap(16, 16);
			this.imgTitolo.Location = new System.Drawing.Point(142, 32);
			this.imgTitolo.Name = "imgTitolo";
			this.imgTitolo.Size = new System.Drawing.Size(28, 35);
			this.imgTitolo.TabIndex = 9;
			// 
			// FormStampa
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(648, 357);
			this.Controls.Add(this.imgTitolo);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.ColHeader);
			this.Controls.Add(this.detail);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.lbTitolo);
			this.Controls.Add(this.label1);
			this.Name = "FormStampa";
			this.Text = "FormStampa";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormStampa_Closing);
			this.Load += new System.EventHandler(this.FormStampa_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
		/// <summary>
		/// routine per l'esecuzione della query iniziale  bisogna passare la query di selezione.
		/// per l'update di aggiornamento viene implementato il wizard con le solite routine.
		/// </summary>
		private void ApriTabella()
		{
			
			
			// The whole TEMPPRINTDATA table is read inside this transaction, and the rows are then
			// kept in ds after BeginPrint closes the connection, so printing works from memory.
			fbTrans = miaConn.BeginTransaction() ;
			
			
			// impostiamo la select
			fbComm = new FbCommand("SELECT * FROM TEMPPRINTDATA", miaConn,fbTrans) ;
			
		
			// creiamo il dataset
			ds= new DataSet() ;
			
			// ora il data adapter relativo alla tabella
			adapter = new FbDataAdapter(fbComm) ;
			// The command builder attaches to the adapter; Fill only needs the SELECT.
			FirebirdSql.Data.FirebirdClient.FbCommandBuilder bld = new FbCommandBuilder(adapter);
		
			// Rows keep table order. The print code treats row 0 as the column title row, which
			// also holds the SIZECOL widths and PROPERTY.
			adapter.Fill(ds,"TEMPPRINTDATA");
		}

		/// <summary>
		/// legge il primo record della tabella delle stampe con il tipo record indicato.
		/// </summary>
		/// <param name="TipoRec">il tipo di record cercato</param>
		/// <param name="Nomecampo"></param>
		/// <returns>la riga trovata oppure null</returns>
		private DataRow  LeggiTabella(int TipoRec, string Nomecampo  )

		{
			foreach(DataRow row in ds.Tables["TEMPPRINTDATA"].Rows )
			{
				if(Convert.ToInt32(row["TIPOREC"]) == TipoRec )
				{
					return row ;
				}
			}
			return null ;	
		}

		private void FormStampa_Load(object sender, System.EventArgs e)
		{
		
		}

		private void ultraPrintDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
            // Forwards the flag set by the body handler. While it is true, another page is
            // requested and printing continues from StartRiga.
            e.HasMorePages = HasMorePages;
		}

		/// <summary>
		/// AltezzaLarghezza 0 returns the width, any other value returns the height, truncated to
		/// whole units.
		/// </summary>
		private int MisuraStringa(string stringa, System.Drawing.Graphics Graf, System.Drawing.Font Font, byte AltezzaLarghezza )
		{
			SizeF misura = new SizeF() ;

			misura = Graf.MeasureString(stringa,Font);

			if(AltezzaLarghezza == 0)
			{
				return (int) misura.Width ;
			}
			else 
			{
				return (int) misura.Height ;
			}
		}

		/// <summary>
		/// Left edge that centres a text of width misura in Rect. For example, Left 50, Right 650,
		/// misura 100 gives 300 - 50 + 50 = 300.
		/// </summary>
		private int CenterX(Rectangle Rect, int misura  )
		{
			return System.Convert.ToInt32((Rect.Right - Rect.Left)/ 2) - (misura / 2)  + Rect.Left ;
			
		}

        private void ultraPrintDocument1_PageHeaderPrinting(object sender, Infragistics.Win.Printing.HeaderFooterPrintingEventArgs e)
        {
			Rectangle rettangolo = new Rectangle() ;
			int xlinea, ylinea ;
			string Stringa ;
			SolidBrush Spennello = new SolidBrush(label1.ForeColor) ;
			int Pagine ;
			
			rettangolo = e.RectInsideMargins;

			// Logo Intestazione
			rettangolo = Rectangle.FromLTRB(rettangolo.Left,rettangolo.Top ,
													rettangolo.Left +pictureBox1.Width,
													rettangolo.Top +pictureBox1.Height );                                  
												e.Graphics.DrawImage(pictureBox1.DefaultImage, rettangolo);
												
			// prende l'intero rettangolo della pagina
			rettangolo = e.RectInsideMargins;

			// Half the printable width; the title is wrapped to fit in this width.
			int Meta = System.Convert.ToInt32( (rettangolo.Right - rettangolo.Left)/2 );

			// legge il dato del titolo
			System.Data.DataRow riga = this.LeggiTabella(0,"");
			
			// setta il colore del font
			Spennello.Color = lbTitolo.ForeColor ;

			if(riga != null)
			{	
				// legge il testo da centrare
				Stringa = (String)riga ["TITOLO"];
				// SplittaStringa may insert line breaks into Stringa, and the centring below
				// measures the wrapped text.
				Pagine = SplittaStringa(ref Stringa,e.Graphics,lbTitolo.Font,Meta);

				// trova il punto iniziale calcolando le diemnsioni del font tramite le API interne
				xlinea = CenterX(rettangolo,MisuraStringa(Stringa,e.Graphics,lbTitolo.Font,0 )) ;   


				ylinea = rettangolo.Top  + pictureBox1.Height/2;  
			
				// stampa il testo
				e.Graphics.DrawString(Stringa,lbTitolo.Font,Spennello,xlinea,ylinea);

			}


			// stampa le eventuali righe aggiuntive delle informazioni aziendali.
			Stringa = _DatiGlobali.PrinterSettings.rigaint1 ;
			Spennello.Color = label1.ForeColor ;
			
			xlinea = rettangolo.Right - MisuraStringa(Stringa,e.Graphics,label1.Font,0);
			// Starts four line heights above the bottom of the logo, so the four company lines end
			// level with the logo's lower edge.
			ylinea = rettangolo.Top + pictureBox1.Height  - MisuraStringa(Stringa,e.Graphics,label1.Font,1) * 4 ; 
			
			e.Graphics.DrawString(Stringa,label1.Font,Spennello,xlinea,ylinea);   

			Stringa = _DatiGlobali.PrinterSettings.rigaint2 ;
			xlinea = rettangolo.Right - MisuraStringa(Stringa,e.Graphics,label1.Font,0);
			ylinea = ylinea + MisuraStringa(Stringa,e.Graphics,label1.Font,1);
			
			e.Graphics.DrawString(Stringa,label1.Font,Spennello,xlinea,ylinea);   
			
			Stringa = _DatiGlobali.PrinterSettings.rigaint3 ;
			xlinea = rettangolo.Right - MisuraStringa(Stringa,e.Graphics,label1.Font,0);
			ylinea = ylinea + MisuraStringa(Stringa,e.Graphics,label1.Font,1);
			
			e.Graphics.DrawString(Stringa,label1.Font,Spennello,xlinea,ylinea);   
			
			Stringa = _DatiGlobali.PrinterSettings.rigaint4 ;
			xlinea = rettangolo.Right - MisuraStringa(Stringa,e.Graphics,label1.Font,0);
			ylinea = ylinea + MisuraStringa(Stringa,e.Graphics,label1.Font,1);
			
			e.Graphics.DrawString(Stringa,label1.Font,Spennello,xlinea,ylinea);   
			

			
			// stampa la riga di intestazione della stampa
			ylinea = rettangolo.Top + pictureBox1.Height + 5;

			// disegna la linea che separa il titolo dal resto del documento
			e.Graphics.DrawLine(Pens.Black,rettangolo.Left,ylinea, rettangolo.Right ,ylinea);   
			
			// setta la variabile di topdetail per il dataset
			TopDetail = ylinea + 5 ;  

		   }

        private void ultraPrintDocument1_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
			// Resetting both counters lets the same document be printed or previewed again from
			// the first page and first data row.
			PageNum = 0 ;
			StartRiga = 1 ;

				
			// apre la connessione al database
			string PathDb= _DatiGlobali.path_data + "INIMDATA.FDB" ;
			
			// If the connection does not open, ds is not reloaded, and the lines below read
			// whatever ds already holds.
			if(myLib.general.ApriChiudiConnessione(ref this.miaConn,"SYSDBA","masterkey",PathDb,true))
			{


				this.ApriTabella();

				miaConn.Close();
			}
			
			// Requires at least one row; a non-zero PROPERTY in row 0 selects landscape for every
			// page.
			if (Convert.ToInt32 (ds.Tables["TEMPPRINTDATA"].Rows[0]["PROPERTY"]) != 0 )
			{
				ultraPrintDocument1.DefaultPageSettings.Landscape = true ;
			}
			else 
				ultraPrintDocument1.DefaultPageSettings.Landscape = false;

			// eventuale convetsione dell' immagine

			string NomeImmagine = _DatiGlobali.PrinterSettings.printimage ;
			// If the file is missing or cannot be loaded, the logo from the designer stays in
			// place.
			if(_DatiGlobali.PrinterSettings.printimage != "" && System.IO.File.Exists(NomeImmagine))
			{
				try
				{
					System.Drawing.Image img = new Bitmap(NomeImmagine);

					pictureBox1.DefaultImage = img;

					pictureBox1.Update();
				}
				catch
				{
				}
			}

		}

        private void ultraPrintDocument1_PageFooterPrinting(object sender, Infragistics.Win.Printing.HeaderFooterPrintingEventArgs e)
        {
			Rectangle rettangolo = new Rectangle() ;
			int xlinea, ylinea ;
			string Stringa ;
			SolidBrush Spennello = new SolidBrush(label1.ForeColor) ;
			
			rettangolo = e.RectInsideMargins;

			// The separator sits 2 units above the footer icon; the body stops one line before
			// this area.
			ylinea = rettangolo.Bottom - pictureBox2.Height -2 ;
			e.Graphics.DrawLine(Pens.Black,rettangolo.Left,ylinea, rettangolo.Right ,ylinea);   

			// stampa la data da un lato
			Stringa = System.Convert.ToString(System.DateTime.Now);
			xlinea = rettangolo.Left  ;
			// The date and the page number share one line, half the icon height above the bottom
			// margin.
			ylinea = rettangolo.Bottom - pictureBox2.Height/2;
			e.Graphics.DrawString(Stringa,label1.Font,Spennello,xlinea,ylinea);    


			// pagine
			Stringa = System.Convert.ToString( PageNum);
		
			xlinea = CenterX(rettangolo,MisuraStringa(Stringa,e.Graphics,label1.Font,0 )) ;
			ylinea = rettangolo.Bottom - pictureBox2.Height/2;
			e.Graphics.DrawString(Stringa,label1.Font,Spennello,xlinea,ylinea);    


			rettangolo = Rectangle.FromLTRB(rettangolo.Right -pictureBox2.Width,rettangolo.Bottom - pictureBox2.Height ,
				rettangolo.Right ,
				rettangolo.Bottom );                                  
			e.Graphics.DrawImage(pictureBox2.Image, rettangolo);
		}

		private void FormStampa_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Closes the connection if the form closes while it is still open.
			miaConn.Close();
		}

		/// <summary>
		/// Routine per la stampa di una stringa tramite le system api
		/// </summary>
		/// <param name="stringa"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="Graf"></param>
		/// <param name="LabelFont"></param>
		private void Stampastringa(string stringa, float x , float y, Graphics Graf,System.Windows.Forms.Label LabelFont)
		{
			SolidBrush Spennello = new SolidBrush(LabelFont.ForeColor);
			
			Graf.DrawString(stringa,LabelFont.Font,Spennello,x,y);   
			
		}


        private void ultraPrintDocument1_PagePrinting(object sender, Infragistics.Win.Printing.PagePrintingEventArgs e)
        {

			// Counts pages for the footer; BeginPrint sets it back to 0 for each print run.
			PageNum ++;
			
			// generazione pagina
			float CentroDetail=0 ;
			float FirstDetail ;
			
			// prende l'intero rettangolo della pagina
			Rectangle rettangolo = e.RectInsideMargins;

			// prende la posizione iniziale della sezione dettaglio
			FirstDetail = rettangolo.Top;
			
			// calcola la fine della pagina
			rettangolo = e.RectInsideMargins;
			CentroDetail = rettangolo.Height / this.detail.Font.GetHeight(e.Graphics);
			


		}
		

		/// <summary>
		/// Wraps stringa character by character, inserting "\n" each time the accumulated segment
		/// reaches spazio, but never after the last character. It returns the number of lines. An
		/// empty string, or one narrower than spazio, is returned unchanged with 1. For example,
		/// "ABCDEF" with 10-unit characters and spazio 30 becomes "ABC\nDEF" and returns 2.
		/// </summary>
		private int SplittaStringa(ref string stringa, Graphics Graf, Font Font, int spazio  )
		{
			// ritorna il numero di righe max di questa stringa.
			// bisogna assegnare la stringa per referenza alla 

			string stringa1 ;
			string stringatmp="" ;
			int a= 1 ;    // contatore righe stringa
			
			if(stringa != "")
			{

				if(MisuraStringa(stringa,Graf,Font,0) >= spazio)
				{
					
					
					// carica la stringa nel rettangolo
					stringa1 = "" ;

					for(int c = 0; c < stringa.Length ; c ++)
					{

						stringa1 += stringa.Substring(c,1);

						if(MisuraStringa(stringa1,Graf,Font,0) >= spazio && c+1 < stringa.Length)
						{
							stringa1 += "\n" ;
							stringatmp += stringa1 ; 
							stringa1 = "" ;
							a ++ ;  

						}
					}
					stringatmp += stringa1 ;
					stringa = stringatmp ;
				}
				
			}
			return a ;
		}
		


		private void ultraPrintDocument1_PageBodyPrinting(object sender, Infragistics.Win.Printing.PageBodyPrintingEventArgs e)
        {
			// Stays false unless the row loop below runs out of room on this page.
			HasMorePages = false ;

            // TopDetail e  startRiga sono le variabili globali di parsing
            float Top = TopDetail;
			float left;
			string titolocol, sizecol, nome ;
			int riletto=0 ;
			int MaxRighe, linea ;

			int righeCol;
			int spaziatura= 0 ;
			
			// stili font
			Font FontOriginaleHeader;
			Font FontOriginaleDetail ;

			string Stringa = "";

        	
			// prende l'intero rettangolo della pagina
			Rectangle rettangolo = e.RectInsideMargins;

			left = rettangolo.Left ;

			
			MaxRighe = 1;
			linea= 1;

			FontOriginaleHeader = new Font(this.ColHeader.Font.FontFamily, ColHeader.Font.Size , ColHeader.Font.Style);
			// Copies taken before any code changes a font; they are restored after each cell so a
			// control code affects only its own cell.
			FontOriginaleDetail = new Font(this.detail.Font.FontFamily, ColHeader.Font.Size ,detail.Font.Style);

			
			// setta lo spazio iniziale
			spaziatura = 0;


			// The gap between columns is the width of two spaces in the header font.
			spaziatura	=	this.MisuraStringa("  ",e.Graphics,this.ColHeader.Font,0) ;

			DataRow riga = ds.Tables["TEMPPRINTDATA"].Rows[0] ;


		   // Column titles are printed only when row 0 is a type-0 record, and they are repeated
		   // on every page.
		   if(Convert.ToInt32(riga["TIPOREC"]) == 0 )
			{
				
				
				
				// Up to 100 columns; the first empty title ends the row, and any later columns are
				// ignored.
				for(int colonna = 1 ; colonna <= 100 ; colonna ++ )
				{
					// lavora colonne  leggendole dai field della tabella del database
					
					titolocol = "TITOLOCOL" + Convert.ToInt32(colonna);		 //TITOLOCOL
					sizecol = "SIZECOL" + Convert.ToInt32(colonna); //SIZECOL

					Stringa = Convert.ToString( riga [titolocol] );
					if (Stringa != "")
					{
						
						// cambio degli stili font
						if(Stringa.Substring(0,1) == "$" && Stringa.Length >= 3)
						{
							// cambio di dimanesione.  somma 1 perchè i caratteri di codice partono
							// da 1
							int dimensione = Convert.ToInt32(Stringa.Substring(1,2));
							this.ColHeader.Font = new Font(ColHeader.Font.Name,dimensione);
							Stringa = Stringa.Remove(0,3);
						
						}

						if(Stringa.Length >= 3 && Stringa.Substring(0,1) == "@")
						{
							// cambio di dimanesione.  somma 1 perchè i caratteri di codice partono
							// da 1
							int dimensione = Convert.ToInt32(Stringa.Substring(1,2));
							this.ColHeader.Font = new Font("Courier",dimensione);
							Stringa = Stringa.Remove(0,3);
						
						}

						if(Stringa.Length >= 1 && Stringa.Substring(0,1) == "_")
						{
							// sollineato
							this.ColHeader.Font = new Font(this.ColHeader.Font,FontStyle.Underline);

							Stringa = Stringa.Remove(0,1);
						
						}


						if(Stringa.Length >= 1 && Stringa.Substring(0,1) == "+")
						{
							// grassetto
							this.ColHeader.Font = new Font(this.ColHeader.Font,FontStyle.Bold);
							
							Stringa = Stringa.Remove(0,1);
							// For "+NN", a two-digit size sets bold at that size, but only when
							// text follows the size. If NN is not a number, the exception is
							// swallowed and the text stays bold at the current size.
							try 
							{
								if(int.Parse(Stringa.Substring(0,2)) > 0)
								{

									if(Stringa.Length > 2 && Convert.ToInt32(Stringa.Substring(0,2)) > 0 )
									{
										
										this.ColHeader.Font = new Font(this.ColHeader.Font.FontFamily,Convert.ToInt32(Stringa.Substring(0,2)),FontStyle.Bold);
										Stringa = Stringa.Remove(0,2);
									}
								}

							} 
							catch
							{
							}

						
						}

					
						
						// The SIZECOL width is both the wrap width and the advance to the next
						// column.
						riletto = SplittaStringa(ref Stringa,e.Graphics,this.ColHeader.Font, Convert.ToInt32(riga[sizecol])); 
						
						if(riletto > linea)
							linea = riletto ;
						
						Stampastringa(Stringa,left,Top,e.Graphics,ColHeader);   
						
						left = left + Convert.ToInt32(riga[sizecol]) + spaziatura ;
								
						this.ColHeader.Font = FontOriginaleHeader;
	

					}
					else
					{
						// se manca il titolo della colonna la colonna non c'è perchè non c'è nulla
						break ;
					}
				

				}


				// Moves below the tallest wrapped title. For example, 13-unit lines with 2 title
				// lines add 26.
				TopDetail = TopDetail + ( this.MisuraStringa("0",e.Graphics,ColHeader.Font,1) * linea) ;
				
				
				
			}
			Top = TopDetail  + 2;
			


			/////////////////// DETAIL  FUNZIONE  ////////////////

			
			linea= 1;

			// Starts at 1 on the first page because row 0 is the title row. Later pages resume
			// where the last page stopped.
			for(int i= this.StartRiga ; i<ds.Tables["TEMPPRINTDATA"].Rows.Count ;i++)
			{
				riga = ds.Tables["TEMPPRINTDATA"].Rows[i] ;

				// prende l'intero rettangolo della pagina
				rettangolo = e.RectInsideMargins;
				
				left = rettangolo.Left ;
				linea = 1;
				righeCol = 0;


				// Rows of other types draw nothing but still advance Top by one line.
				if(Convert.ToInt32(riga["TIPOREC"]) == 1 )
				{
				
				
				
				
					for(int colonna = 1 ; colonna <= 100 ; colonna ++ )
					{
						// lavora colonne  leggendole dai field della tabella del database
					
						titolocol = "TITOLOCOL" + Convert.ToInt32(colonna);		 //TITOLOCOL
						sizecol = "SIZECOL" + Convert.ToInt32(colonna); //SIZECOL
					
						nome = titolocol ;
						Stringa = Convert.ToString( riga [nome]);


						if(colonna == 1 )
						{
						
							// "-" in the first column draws a rule half a line down. "#" inserts a
							// blank line. Both become "***", so the cell prints nothing while the
							// later columns still print.
							if (Stringa == "-")
							{
								Top = Top + (this.MisuraStringa("0",e.Graphics,this.detail.Font,1) / 2) ;
								e.Graphics.DrawLine(Pens.Black,left,Top ,rettangolo.Right ,Top);   
								Stringa = "***";
							}

							if (Stringa == "#")
							{
								Top = Top + (this.MisuraStringa("0",e.Graphics,this.detail.Font,1)) ;
							
								Stringa = "***";
							}

						
						}


						if(Stringa != "")
						{
							if(Stringa != "***")
							{
								// colonne normali
								// cambio degli stili font
								if(Stringa.Substring(0,1) == "$" && Stringa.Length >= 3)
								{
									// cambio di dimanesione.  somma 1 perchè i caratteri di codice partono
									// da 1
									

									int dimensione = Convert.ToInt32(Stringa.Substring(1,2));
									detail.Font = new Font(this.detail.Font.Name,dimensione);
									Stringa = Stringa.Remove(0,3);
						
								}
								else if(Stringa.Substring(0,1) == "@" && Stringa.Length >= 3)
								{
									// cambio di dimanesione.  somma 1 perchè i caratteri di codice partono
									// da 1
								

									int dimensione = Convert.ToInt32(Stringa.Substring(1,2));
									detail.Font = new Font("Courier",dimensione);
									Stringa = Stringa.Remove(0,3);
						
								}
								else if(Stringa.Substring(0,1) == "_" && Stringa.Length >= 1)
								{
									// sollineato
									this.detail.Font = new Font(this.detail.Font,FontStyle.Underline);

									Stringa = Stringa.Remove(0,1);
						
								}


								else if(Stringa.Substring(0,1) == "+" && Stringa.Length >= 1)
								{
									// grassetto
									this.detail.Font = new Font(this.detail.Font,FontStyle.Bold);
							
									Stringa = Stringa.Remove(0,1);
									try 
									{
										if(int.Parse(Stringa.Substring(0,2)) > 0)
										{

											if(Stringa.Length > 2 && Convert.ToInt32(Stringa.Substring(0,2)) > 0 )
											{
										
												this.detail.Font = new Font(this.detail.Font.FontFamily,Convert.ToInt32(Stringa.Substring(0,2)),FontStyle.Bold);
												Stringa = Stringa.Remove(0,2);
											}
										}

									} 
									catch
									{
									}

						
								}

					

					

								// Detail widths always come from row 0's SIZECOL fields, so every
								// detail row is laid out under the title columns.
								riletto = SplittaStringa(ref Stringa,e.Graphics,detail.Font, Convert.ToInt32(ds.Tables["TEMPPRINTDATA"].Rows[0 ][sizecol])); 
						

								if(riletto > linea)
									linea = riletto ;


								Stampastringa(Stringa,left,Top,e.Graphics,this.detail);   
						
								left = left + Convert.ToInt32(ds.Tables["TEMPPRINTDATA"].Rows[0 ][sizecol]) + spaziatura ;
								
								this.detail.Font = FontOriginaleDetail;
							}

						}
						else
						{
							// se manca il titolo della colonna la colonna non c'è perchè non c'è nulla
							break ;
						}
				

					}
				}

				// trova quante righe stampa
				righeCol = MisuraStringa("0",e.Graphics,this.ColHeader.Font,1) * linea ;

				if(Stringa == "-")
					Top = Top + (righeCol / 2) ;       // stamap righe duplicate
				else
					Top = Top + righeCol;       // stamap righe duplicate

									
					
			
				// Breaks when there is no longer room for another row of this height above the
				// footer icon. StartRiga then points at the next unprinted row.
				if(Top >= rettangolo.Bottom - this.pictureBox2.Height - righeCol)
				{
					HasMorePages = true ;
					StartRiga = i + 1 ;
					return ;
				}
			}


		}
	}
}
