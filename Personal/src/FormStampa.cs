/*
 * Prints a report kept as rows of the Firebird table TEMPPRINTDATA, using an Infragistics print
 * document whose events this form handles. BeginPrint loads the whole table into a DataSet, closes
 * the connection, picks the page orientation and loads a logo image. Each page's header handler
 * draws the logo, the title and four right-aligned lines from the printer settings, and sets
 * TopDetail and ColCount. The body handler draws column headers and then the data rows from
 * StartRiga until the page fills. The body shares the fields TopDetail, StartRiga and HasMorePages
 * with the other handlers, and PrintPage passes HasMorePages on to the document.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;
using Infragistics.Win;
using Infragistics.Win.Printing;
using FirebirdSql.Data.FirebirdClient;
using System.IO;
using System.Data;
using Infragistics.Win.UltraWinEditors;

namespace Personal
{
	/// <summary>
	/// Summary description for FormStampa.
	/// </summary>
	public class FormStampa : System.Windows.Forms.Form
	{

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Supplies the data folder where the database file is looked up, plus the printer settings
		/// that hold the header lines and the logo path.
		/// </summary>
		protected globaldef.globaldatatype _DatiGlobali;
public Infragistics.Win.Printing.UltraPrintPreviewDialog ultraPrintPreviewDialog1;
public Infragistics.Win.Printing.UltraPrintDocument ultraPrintDocument1;
private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
/// <summary>
/// Opened in BeginPrint only for the load, then closed again there and when the form closes.
/// </summary>
private FirebirdSql.Data.FirebirdClient.FbConnection miaConn =new FbConnection();
private FirebirdSql.Data.FirebirdClient.FbTransaction fbTrans =null;
		/// <summary>
		/// Filled once per print job by ApriTabella, and every page handler reads rows from it.
		/// </summary>
		private System.Data.DataSet ds =null;
		private FirebirdSql.Data.FirebirdClient.FbDataAdapter adapter =null;
		private FirebirdSql.Data.FirebirdClient.FbCommand fbComm=null;
		/// <summary>
		/// Page counter: BeginPrint resets it to 0, PagePrinting adds 1 per page, and the footer
		/// prints it.
		/// </summary>
		private float PageNum =0;
		/// <summary>
		/// Vertical cursor for the page body: the header handler assigns it below its separator
		/// line, and the body handler moves it down past the header rows.
		/// </summary>
		private float TopDetail =0;	
		/// <summary>
		/// Index of the first data row the next body pass draws: 1 by default, 2 once group headers
		/// have used row 1, and after a page break the row after the last one drawn.
		/// </summary>
		private int StartRiga =1;
		/// <summary>
		/// Number of columns the body loops over; the header overwrites it from the COLCOUNT of the
		/// first TIPOREC 0 row.
		/// </summary>
		private int ColCount=100;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lbTitolo;
		/// <summary>
		/// Set by the body handler and copied into the print event by
		/// ultraPrintDocument1_PrintPage.
		/// </summary>
		private bool HasMorePages;
		private System.Windows.Forms.PictureBox pictureBox2;
		public System.Windows.Forms.Label detail;
		public System.Windows.Forms.Label ColHeader;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox imgTitolo;
		public Infragistics.Win.UltraWinEditors.UltraPictureBox pictureBox1;

		public FormStampa(globaldef.globaldatatype DatiGlobali)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			_DatiGlobali=DatiGlobali;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
		private void InitializeComponent()
		{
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
			// 
			// ultraPrintPreviewDialog1
			// 
			this.ultraPrintPreviewDialog1.Name = "ultraPrintPreviewDialog1";
			// 
			// ultraPrintDocument1
			// 
			this.ultraPrintDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.ultraPrintDocument1_BeginPrint);
			this.ultraPrintDocument1.PagePrinting += new Infragistics.Win.Printing.PagePrintingEventHandler(this.ultraPrintDocument1_PagePrinting);
			this.ultraPrintDocument1.PageBodyPrinting += new Infragistics.Win.Printing.PageBodyPrintingEventHandler(this.ultraPrintDocument1_PageBodyPrinting);
			this.ultraPrintDocument1.PageHeaderPrinting += new Infragistics.Win.Printing.HeaderFooterPrintingEventHandler(this.ultraPrintDocument1_PageHeaderPrinting);
			this.ultraPrintDocument1.PageFooterPrinting += new Infragistics.Win.Printing.HeaderFooterPrintingEventHandler(this.ultraPrintDocument1_PageFooterPrinting);
			this.ultraPrintDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.ultraPrintDocument1_PrintPage);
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
			this.label1.Text = "www.vendorsite.example";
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
			this.Icon = System.Drawing.SystemIcons.Application;
			this.Name = "FormStampa";
			this.Text = "FormStampa";
			this.Load += new System.EventHandler(this.FormStampa_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormStampa_Closing);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void ApriTabella()
		{
			// Expects miaConn to be open already; the command runs inside this transaction.
			fbTrans =miaConn.BeginTransaction();
			fbComm = new FbCommand("SELECT * FROM TEMPPRINTDATA",miaConn,fbTrans);
			ds = new DataSet();

			adapter = new FbDataAdapter(fbComm);
			FbCommandBuilder cmdbAuto = new FbCommandBuilder(adapter);

			// Loads every row of the table, so the page handlers below never touch the database.
			adapter.Fill(ds,"TEMPPRINTDATA");
		}
		/// <summary>
		/// Returns the first row whose TIPOREC equals TipoRec, in table order, or null when no row
		/// matches.
		/// </summary>
		private DataRow LeggiTabella(int TipoRec,string Nomecampo)
		{
			foreach (DataRow row in ds.Tables["TEMPPRINTDATA"].Rows)
			{
				
				if (Convert.ToInt32(row["TIPOREC"]) == TipoRec)
				{
					return row;

				}
				
			}
			return null;
		}

		private void FormStampa_Load(object sender, System.EventArgs e)
		{
			
		}

		private void ultraPrintDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			e.HasMorePages=HasMorePages;			
		}
		/// <summary>
		/// Measures with Graphics.MeasureString and truncates to int: 0 returns the width, and any
		/// other value returns the height.
		/// </summary>
		private int MisuraStringa(string stringa,Graphics Graf,Font Font,Byte AltezzaLarghezza)
		{
			SizeF Rectlabel = new SizeF();
			Rectlabel= Graf.MeasureString(stringa,Font);
			if (AltezzaLarghezza==0)
			{
				return (int) Rectlabel.Width ;
			}
			else
			{
				return (int) Rectlabel.Height ;
			}
				
		}
		/// <summary>
		/// Returns the x that centres a span of width misura in Rect; Left 50, Right 650 and misura
		/// 100 give 600/2 - 50 + 50 = 300, so the span runs from 300 to 400 around the centre at
		/// 350.
		/// </summary>
		private int CenterX(Rectangle Rect,int misura)
		{
			return (Rect.Right-Rect.Left)/2 - misura/2 + Rect.Left;

		}
		private void ultraPrintDocument1_PageHeaderPrinting(object sender, HeaderFooterPrintingEventArgs e)
		{
			Rectangle rectcurr = new Rectangle();
			rectcurr=e.RectInsideMargins;

			// Logo box at the top-left margin corner, sized like pictureBox1 whatever the loaded
			// bitmap's size.
			rectcurr=Rectangle.FromLTRB(rectcurr.Left,rectcurr.Top,rectcurr.Left+pictureBox1.Width,rectcurr.Top + pictureBox1.Height);

			e.Graphics.DrawImage(pictureBox1.DefaultImage, rectcurr);
			
			rectcurr=e.RectInsideMargins;

			int CenterRect = (rectcurr.Right - rectcurr.Left)/2;
			
			int Centro,h;
			
			
			DataRow  row=LeggiTabella(0,"");
			SolidBrush       br = new SolidBrush(lbTitolo.ForeColor);
			br.Color =lbTitolo.ForeColor;
			if (row!=null)
			{
				string s = (string)row["TITOLO"];
				
				// Wraps the title at half the printable width; MeasureString on the wrapped text
				// gives the width of its widest line, which is what gets centred.
				int NumeroRighie= SplittaStringa(ref s,e.Graphics,lbTitolo.Font,(rectcurr.Right - rectcurr.Left)/2);
				Centro = CenterX(rectcurr,MisuraStringa(s,e.Graphics,lbTitolo.Font,0));
				// The title's top sits at the vertical middle of the logo band.
				h = rectcurr.Top + pictureBox1.Height/2;
				e.Graphics.DrawString(s,lbTitolo.Font,br,Centro,h);
				ColCount = myLib.general.ConvertiToInt16(row["COLCOUNT"]);

			}
			string s1;

			s1 = _DatiGlobali.PrinterSettings.rigaint1;
			br.Color = label1.ForeColor;
		
			Centro = rectcurr.Right - MisuraStringa(s1,e.Graphics,label1.Font,0);
			h = rectcurr.Top+ pictureBox1.Height - MisuraStringa(s1,e.Graphics,label1.Font,1) * 4;
			e.Graphics.DrawString(s1,label1.Font,br,Centro,h);
			s1 = _DatiGlobali.PrinterSettings.rigaint2;
			Centro = rectcurr.Right - MisuraStringa(s1,e.Graphics,label1.Font,0);
			h = h + MisuraStringa(s1,e.Graphics,label1.Font,1);
			e.Graphics.DrawString(s1,label1.Font,br,Centro,h);

			s1 = _DatiGlobali.PrinterSettings.rigaint3;
			Centro = rectcurr.Right - MisuraStringa(s1,e.Graphics,label1.Font,0);
			h = h + MisuraStringa(s1,e.Graphics,label1.Font,1);
			e.Graphics.DrawString(s1,label1.Font,br,Centro,h);

			s1 = _DatiGlobali.PrinterSettings.rigaint4;
			Centro = rectcurr.Right - MisuraStringa(s1,e.Graphics,label1.Font,0);
			h = h + MisuraStringa(s1,e.Graphics,label1.Font,1);
			e.Graphics.DrawString(s1,label1.Font,br,Centro,h);

			// The separator line's y and TopDetail both come from this value, so body drawing
			// starts 5 units below the line.
			Centro = rectcurr.Left + pictureBox1.Height + 5;
			e.Graphics.DrawLine(Pens.Black,rectcurr.Left,Centro,rectcurr.Right,Centro);
			TopDetail = Centro + 5;

		}

		private void ultraPrintDocument1_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			PageNum =0;
			StartRiga = 1;
			String connstringa =_DatiGlobali.path_data + "INIMDATA.FDB";
			// Everything below reads ds, so row 0 must exist and its PROPERTY value 1 selects
			// landscape.
			Boolean DatabaseEsiste =myLib.general.ApriChiudiConnessione(ref miaConn,"SYSDBA","masterkey",connstringa,true);
			if (DatabaseEsiste)
			{
				ApriTabella();
				miaConn.Close();
			}
			
			
			if (Convert.ToInt32(ds.Tables["TEMPPRINTDATA"].Rows[0]["PROPERTY"])==1)
				{
					ultraPrintDocument1.DefaultPageSettings.Landscape=true;
				}
				else
					ultraPrintDocument1.DefaultPageSettings.Landscape =false;
			string x = _DatiGlobali.PrinterSettings.printimage;

			// The single & evaluates both tests; an image that fails to load is ignored and the
			// previous image stays in place.
			if ((_DatiGlobali.PrinterSettings.printimage!="")  &  File.Exists(x))
			{
				try
				{
	
					Bitmap bmp = new Bitmap(x);
					pictureBox1.DefaultImage =bmp;
					pictureBox1.Update();

				}
				catch
				{}

			}	

		}

		private void ultraPrintDocument1_PageFooterPrinting(object sender, HeaderFooterPrintingEventArgs e)
		{
			Rectangle rectcurr = new Rectangle();

			rectcurr=e.RectInsideMargins;
			SolidBrush       br = new SolidBrush(label1.ForeColor);			
			int Centro,h;
			string s;
			// The footer band is as tall as pictureBox2, with a rule 2 units above it.
			h = rectcurr.Bottom - pictureBox2.Height ;
			
			e.Graphics.DrawLine(Pens.Black,rectcurr.Left,h - 2,rectcurr.Right,h - 2);
			// Shows the current date and time at the left, the page number centred, and
			// pictureBox2's image with label1's text at the right.
			s = Convert.ToString(DateTime.Now);
			Centro =rectcurr.Left;
			h = rectcurr.Bottom - pictureBox2.Height/2;
			e.Graphics.DrawString(s,label1.Font,br,Centro,h);

			s = Convert.ToString(PageNum);
			Centro = CenterX(rectcurr,MisuraStringa(s,e.Graphics,label1.Font,0));
			h = rectcurr.Bottom - pictureBox2.Height/2;
			e.Graphics.DrawString(s,label1.Font,br,Centro,h);

			rectcurr=Rectangle.FromLTRB(rectcurr.Right - pictureBox2.Width,rectcurr.Bottom - pictureBox2.Height,rectcurr.Right,rectcurr.Bottom);
			e.Graphics.DrawImage(pictureBox2.Image, rectcurr);
			Centro = rectcurr.Right - MisuraStringa(label1.Text,e.Graphics,label1.Font,0);
			h = rectcurr.Bottom ;
			e.Graphics.DrawString(label1.Text,label1.Font,br,Centro,h);
			
		}

		private void FormStampa_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			miaConn.Close();
		}

		private void Stampastringa(string stringa,float x,float y,Graphics Graf,Label LabelFont)
		{
			SolidBrush       br = new SolidBrush(LabelFont.ForeColor);
			
			
			Graf.DrawString(stringa, LabelFont.Font , br, x,y);
		}
		

		private void ultraPrintDocument1_PagePrinting(object sender, Infragistics.Win.Printing.PagePrintingEventArgs e)
		{
			// Counts the page here so the footer shows the number of the current page.
			PageNum ++;
			float RigaCorrente =0;
			float TopGrid =TopDetail  ;

			float sinistra;
			
			sinistra = e.RectInsideMargins.Top;
			RigaCorrente = e.RectInsideMargins.Height/ detail.Font.GetHeight(e.Graphics);


		}

		/// <summary>
		/// Wraps one character at a time, adding "\n" once the piece measured so far reaches
		/// spazio, but never after the last character; if each character measured 10, "ABCDEFG"
		/// with spazio 30 becomes "ABC\nDEF\nG" and returns 3. An empty string, or one narrower
		/// than spazio, is left as it is and returns 1.
		/// </summary>
		private int SplittaStringa(ref string stringa,Graphics Graf,Font Font,int spazio)
		{
			string Controllostringa;
			string StringaFinale="";
			int numerorighe=1;
			
			if (stringa !="")
			{
				if (MisuraStringa (stringa,Graf,Font,0) >=spazio)
				{
					Controllostringa="";
					for(int idx=0; idx< stringa.Length; idx++) 
					{
						Controllostringa+=stringa.Substring(idx,1);
						if ((MisuraStringa (Controllostringa,Graf,Font,0) >=spazio) && (idx + 1 < stringa.Length))
						{
							Controllostringa+="\n";
							StringaFinale+=Controllostringa;
							Controllostringa="";
							numerorighe++;
						}
						
					}
					StringaFinale+=Controllostringa;
					stringa=StringaFinale;
				}
			}
			return numerorighe;

		}

		/// <summary>
		/// Returns the x offset that centres titolo over columns dal to al, using the widths in row
		/// 1. With SIZECOL1..3 = 100, 80, 60, a spacing of 8, dal=2, al=3 and a title 40 wide:
		/// Posizione is 108, DimCampo is 140, and the result is 108 + 50 = 158. A title wider than
		/// the group is wrapped and treated as exactly as wide.
		/// </summary>
		private int CalcolaCoordinateGruppo(int dal,int al,ref string titolo, Graphics graf, Font font,int numcol)
		{
			DataRow  row=ds.Tables["TEMPPRINTDATA"].Rows[1];
			int DimCampo=0,Posizione=0;			

		
			int SizeSpazio= MisuraStringa("  ",graf,font,0);
			for (int idx =1;idx <=numcol;idx++)
			{
				string Campo="SIZECOL"+ Convert.ToInt32(idx);

				if (idx<dal)
					Posizione = Posizione +Convert.ToInt16(row[Campo]) + SizeSpazio;
				if ((idx>=dal) & (idx<=al))
				{
					DimCampo=DimCampo + Convert.ToInt16(row[Campo]);
				}

			}
			float sz = MisuraStringa(titolo,graf,font,0);
			if (sz > DimCampo)
			{
				SplittaStringa(ref titolo,graf,font,DimCampo);
				sz = DimCampo;
			}
			return Posizione + (int) (DimCampo - sz)/2;
		}
			

			

		private void ultraPrintDocument1_PageBodyPrinting(object sender, Infragistics.Win.Printing.PageBodyPrintingEventArgs e)
		{
			// Stays false unless the row loop below finds the page full.
			HasMorePages=false;			
			float RigaCorrente=TopDetail ;
			float LastRowGrid;
			string Campo;
			string Valore;
			int NumeroColonne;
			float SinistraGrid=0;
			int RigaCheck;
			int NumeroRighieSplit ;
			Font TempFont;
			Font TempFontStandard;;

			SinistraGrid = e.RectInsideMargins.Left;

			Valore="";
			RigaCorrente=SinistraGrid;

			int conta=1,rigamax=1,SizeSpazio;
			TempFont= new Font(ColHeader.Font.FontFamily,ColHeader.Font.Size,ColHeader.Font.Style);
			TempFontStandard = new Font(detail.Font.FontFamily,ColHeader.Font.Size,detail.Font.Style);

			

			byte RecordCorrente = 0;
			
			
			SizeSpazio= MisuraStringa("  ",e.Graphics,ColHeader.Font,0);


			DataRow row=ds.Tables["TEMPPRINTDATA"].Rows[RecordCorrente];

			// Row 0 with TIPOREC 0 is the header row, and its headers are drawn again on every
			// page.
			if (Convert.ToInt32(row["TIPOREC"])==0)
			{
			
				// In group mode, SIZECOL1 holds the number of groups. For group i, TITOLOCOL(2i+3)
				// holds the column range as two digits, a separator and two digits (such as
				// "02-05"), TITOLOCOL(2i+2) holds the caption, and SIZECOL(2i+2) holds an ARGB
				// colour.
				if (Convert.ToString(row["TITOLOCOL1"])=="GRUPPO")
				{	

					int iniziogruppo,finegruppo,NumeroGruppi;
					
					Color Temp,TempSfondo;
					
					NumeroGruppi= Convert.ToInt16(row["SIZECOL1"]);
					Temp=ColHeader.ForeColor;
					TempSfondo=ColHeader.ForeColor;
					for (int i =0; i < NumeroGruppi;i++)
					{
						
						Campo="TITOLOCOL" + Convert.ToInt32(1+i*2+2);
						
						Valore= Convert.ToString(row[Campo]);
						
						
						iniziogruppo= Convert.ToInt16(Valore.Substring( 0, 2 ));
						finegruppo= Convert.ToInt16(Valore.Substring( 3, 2 ));
						
						Campo="SIZECOL"+Convert.ToInt32(i*2+2);
						
						if (row[Campo]!=null)
						{
							try
							{
								Temp= Color.FromArgb(Convert.ToInt32(row[Campo]));

								for (int j=iniziogruppo; j<=finegruppo;j++)
								{
									// Copies the group colour into row 3 for each column in the
									// range; the detail loop reads row 3 as each column's text
									// colour. Any failure here is swallowed.
									ds.Tables["TEMPPRINTDATA"].Rows[3]["SIZECOL"+Convert.ToInt32(j)]=row[Campo];
								}

							}
							catch
							{}

						}

						Campo="TITOLOCOL" + Convert.ToInt32(i*2+2);
						Valore= Convert.ToString(row[Campo]);

						ColHeader.ForeColor = Temp;

			
						RectangleF btnRectangle = e.RectInsideMargins;

						RigaCorrente= btnRectangle.Left + CalcolaCoordinateGruppo(iniziogruppo,finegruppo,ref Valore,e.Graphics,ColHeader.Font,Convert.ToInt16(row["COLCOUNT"]));
						

						Stampastringa(Valore,RigaCorrente,TopDetail,e.Graphics,ColHeader);
					}
					// Row 1 then holds the column titles and widths, so the data rows start from
					// row 2.
					if (StartRiga == 1)
						StartRiga ++;
					ColHeader.ForeColor=TempSfondo;
					RecordCorrente=1;
					row=ds.Tables["TEMPPRINTDATA"].Rows[1];
				}

				NumeroColonne =1;
				RigaCheck=1;
				RectangleF btnRect =e.RectInsideMargins;


				RigaCorrente=btnRect.Left;


				TopDetail += MisuraStringa("0",e.Graphics,ColHeader.Font,1);
				LastRowGrid= TopDetail +2;
			
				// Empty titles are skipped without moving x. Prefixes can stack here, since each
				// test is a separate if: "$NN" sets the size, "@NN" sets Courier at size NN, "_"
				// underlines, and "+" makes the text bold with an optional two-digit size, so
				// "+14Total" prints "Total" in bold at 14.
				while (NumeroColonne <= ColCount)
				{				
					Campo="TITOLOCOL" + Convert.ToInt32(NumeroColonne);
					
					string CampoFormatta="SIZECOL" + Convert.ToInt32(NumeroColonne);
					Valore = Convert.ToString(row[Campo]);
				
					if (Valore !="")
					{
						if ((Valore.Substring( 0, 1 )=="$") & (Valore.Length>2))
						{
							int sz  = Convert.ToInt32(Valore.Substring( 1, 2 ));
							ColHeader.Font= new Font(ColHeader.Font.Name,sz);
							Valore = Valore.Remove(0,3);//
						}
						if ((Valore.Length>2) && (Valore.Substring( 0, 1 )=="@"))
						{
							int sz  = Convert.ToInt32(Valore.Substring( 1, 2 ));
							ColHeader.Font= new Font("Courier",sz);
							Valore = Valore.Remove(0,3);//
						}
						if ((Valore.Length>=1) && (Valore.Substring( 0, 1 )=="_"))
						{
							
							ColHeader.Font = new Font(ColHeader.Font,FontStyle.Underline); 
							Valore = Valore.Remove(0,1);//
						}
						if ((Valore.Length>=1) && (Valore.Substring( 0, 1 )=="+"))
						{
							ColHeader.Font = new Font(ColHeader.Font,FontStyle.Bold); 
							Valore = Valore.Remove(0,1);//

							try
							{
								// int.Parse throws when fewer than two digits follow, and the
								// catch then leaves the text bold at its current size.
								if (int.Parse (Valore.Substring(0,2)) >0 )
								{
									if ((Valore.Length>2) && (Convert.ToInt32(Valore.Substring( 0, 2 ))>0))
									{
										ColHeader.Font = new Font(ColHeader.Font.FontFamily,Convert.ToInt32(Valore.Substring( 0, 2 )),FontStyle.Bold); 
										Valore = Valore.Remove(0,2);//
									}
								}
							}
							catch
							{
							}


						}

						// Titles wrap to their column's SIZECOL width; RigaCheck keeps the tallest
						// wrap so TopDetail moves down by that many lines.
						NumeroRighieSplit = SplittaStringa (ref Valore,e.Graphics,ColHeader.Font ,myLib.general.ConvertiToInt32(row[CampoFormatta]));
						if (NumeroRighieSplit > RigaCheck)
							RigaCheck = NumeroRighieSplit;
						
						Stampastringa(Valore,RigaCorrente,LastRowGrid,e.Graphics,ColHeader);
						RigaCorrente = RigaCorrente + Convert.ToInt32(row[CampoFormatta]) + SizeSpazio;
						ColHeader.Font=TempFont;
						NumeroColonne ++;
					}
					else
					{
						NumeroColonne ++;
					}
				}			
				TopDetail +=MisuraStringa("0",e.Graphics,ColHeader.Font,1) * RigaCheck;
				
				
				
			}
			LastRowGrid =TopDetail +4;

			int recordtemp;
			int SizeRiga;
			for(recordtemp=StartRiga;recordtemp<ds.Tables["TEMPPRINTDATA"].Rows.Count;recordtemp++) 
			{
				row=ds.Tables["TEMPPRINTDATA"].Rows[recordtemp];
				RectangleF btnRect =e.RectInsideMargins;


				RigaCorrente=btnRect.Left;
				RigaCheck=1;
				
				SizeRiga=0;
				// Only TIPOREC 1 rows draw text; rows of other types still take one line of height
				// below.
				if (Convert.ToInt32(row["TIPOREC"])==1)
				{
					NumeroColonne =1;
					while (NumeroColonne <= ColCount)
					{				
						Campo="TITOLOCOL" + Convert.ToInt32(NumeroColonne);
					
						string CampoFormatta="SIZECOL" + Convert.ToInt32(NumeroColonne);
						Valore = Convert.ToString(row[Campo]);
					
						if (NumeroColonne == 1)
						{
							// A "-" in column 1 draws a rule across the page half a line down, and
							// "#" leaves a blank line; both stop that column from printing.
							if (Valore=="-")
							{
								LastRowGrid += MisuraStringa("0",e.Graphics,detail.Font,1) /2;
								e.Graphics.DrawLine(Pens.Black,RigaCorrente,LastRowGrid,e.RectInsideMargins.Right,LastRowGrid);
								Valore="***";
								NumeroColonne ++;
							}		
							if (Valore=="#")
							{
								LastRowGrid += MisuraStringa("0",e.Graphics,detail.Font,1);
								Valore="***";
								NumeroColonne ++;
							}		
						}
					
					

						// Only one prefix applies per cell here, unlike in the header, because
						// these tests are chained with else.
						if ((Valore.Length>2) && (Valore.Substring( 0, 1 )=="$"))
						{
							int sz  = Convert.ToInt32(Valore.Substring( 1, 2 ));
							detail.Font= new Font(detail.Font.Name,sz);
							Valore = Valore.Remove(0,3);//
						}
						else if ((Valore.Length>2) && (Valore.Substring( 0, 1 )=="@"))
						{
							int sz  = Convert.ToInt32(Valore.Substring( 1, 2 ));
							detail.Font= new Font("Courier",sz);
							Valore = Valore.Remove(0,3);//
						}
						else if ((Valore.Length>=1) && (Valore.Substring( 0, 1 )=="_"))
						{
							
							detail.Font = new Font(detail.Font,FontStyle.Underline); 
							Valore = Valore.Remove(0,1);//
						}
						else if ((Valore.Length>=1) && (Valore.Substring( 0, 1 )=="+"))
						{
							detail.Font = new Font(detail.Font,FontStyle.Bold); 
							Valore = Valore.Remove(0,1);//
							try
							{
								if (int.Parse (Valore.Substring(0,2)) >0 )
								{
									if ((Valore.Length>2) && (Convert.ToInt32(Valore.Substring( 0, 2 ))>0))
									{
										detail.Font = new Font(detail.Font.FontFamily,Convert.ToInt32(Valore.Substring( 0, 2 )),FontStyle.Bold); 
										Valore = Valore.Remove(0,2);//
									}
								}
							}
							catch
							{
							}

						}
					
						if (Valore !="" & Valore !="***")
						{
							// Widths come from the header row (row 0, or row 1 in group mode), not
							// from the data row, so the columns line up with the headers.
							NumeroRighieSplit = SplittaStringa (ref Valore,e.Graphics,detail.Font ,Convert.ToInt32(ds.Tables["TEMPPRINTDATA"].Rows[RecordCorrente][CampoFormatta]));
							if (NumeroRighieSplit > RigaCheck)
								RigaCheck = NumeroRighieSplit;
							Color ColorTemp=detail.ForeColor;
							if ((ds.Tables["TEMPPRINTDATA"].Rows.Count > 3) && (ds.Tables["TEMPPRINTDATA"].Rows[3][CampoFormatta]!=null))
							{
								try
								{
									detail.ForeColor=Color.FromArgb(Convert.ToInt32(ds.Tables["TEMPPRINTDATA"].Rows[3][CampoFormatta]));
								}
								catch
								{
									detail.ForeColor=ColorTemp;
								}
							}

							Stampastringa(Valore,RigaCorrente,LastRowGrid,e.Graphics,detail);

							detail.ForeColor=ColorTemp;
							detail.Font=TempFontStandard;
						}
						// x moves by the column width even for empty cells, so the later cells
						// keep their columns.
						RigaCorrente = RigaCorrente + Convert.ToInt32(ds.Tables["TEMPPRINTDATA"].Rows[RecordCorrente][CampoFormatta]) + SizeSpazio;
					
						NumeroColonne ++;
					}
				}
				SizeRiga=MisuraStringa("0",e.Graphics,ColHeader.Font,1) * RigaCheck;
				if (Valore == "-")
					LastRowGrid =LastRowGrid + SizeRiga/2;
				else
					LastRowGrid =LastRowGrid + SizeRiga;

				// Breaks the page once the next row could reach the footer band; the next body
				// pass starts at the following row.
				if ( LastRowGrid >= e.RectInsideMargins.Bottom - pictureBox2.Height - SizeRiga)
					{
						HasMorePages=true;
					StartRiga=recordtemp +1;
					return;

				}
			}



		
		}			
		
	}
	
}
