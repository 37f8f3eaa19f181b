/*
 * Builds an in-memory catalogue of categories, groups and model/firmware entries, shows the
 * categories in lstLeft and the entries in lstRight arranged by group, and stores the chosen
 * entry's three codes in public fields. On Load, CaricaStrutturaCentrali fills MyCategorie first,
 * and only then can CaricaListaCategorie and CaricaListaModelli("") read it. Each lstRight item
 * carries a '#'-joined key in its Name. lstRight_SelectedIndexChanged splits that key to index
 * back into MyCategorie and to set _TipoCentrale, _Modello and _Firmware. Choosing a category in
 * lstLeft rebuilds lstRight for that category only.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace AbilityProj
{
	/// <summary>
	/// Summary description for frmNuovaSoluzione.
	/// </summary>
	public class frmNuovaSoluzione : System.Windows.Forms.Form
	{
        /// <summary>
        /// Holds the string table passed as DatiGlobali.StringheGlobali to every CercaStringa call;
        /// it is assigned in the constructor before ImpostaLingua reads it.
        /// </summary>
        globaldef.globaldatatype DatiGlobali;
        /// <summary>
        /// One group of entries inside a category; Tipo becomes the lstRight group key and must be
        /// unique among all groups shown together, because CaricaModelli finds its group with
        /// Groups[Tipo].
        /// </summary>
        public struct TipoCentrali
        {
            public string Tipo;
            public string Descrizione;
            public Centrali[] ListaCentrali;
        }
        /// <summary>
        /// One selectable entry: DescrizioneBreve and DescrizioneFirmware fill the two lstRight
        /// columns, and DescrizioneLunga is shown in lblTipoCentrale when the entry is selected.
        /// </summary>
        public struct Centrali
        {
            public short TipoCentrale;
            public short Modello;
            public short Firmware;
            public string DescrizioneBreve;
            public string DescrizioneLunga;
            public string DescrizioneFirmware;
        }
        /// <summary>
        /// Top-level category shown in lstLeft; Cat must be the decimal text of the category's own
        /// position in MyCategorie, since it is converted with Convert.ToInt32 and used both as
        /// that array index and as an image index.
        /// </summary>
        public struct Categorie
        {
            public string Cat;
            public string Descrizione;
            public TipoCentrali[] MyListCentrali;
        }
        /// <summary>
        /// Catalogue created by CaricaStrutturaCentrali during Load; it is null before that, so the
        /// list loaders must not run earlier.
        /// </summary>
        public Categorie[] MyCategorie;
        /// <summary>
        /// Codes of the last valid lstRight selection; they are written only when a six-field key
        /// is parsed and keep their old values when the selection is cleared, but btnOK is disabled
        /// in that case.
        /// </summary>
        public short _TipoCentrale;
        public short _Modello;
        public short _Firmware;

        private System.Windows.Forms.ListView lstLeft;
        private System.Windows.Forms.GroupBox grpINFO;
        private System.Windows.Forms.Button btnAnnulla;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblProgetto;
        private System.Windows.Forms.Label lblModelli;
        /// <summary>
        /// imageList1 serves lstLeft and imageList2 serves lstRight; both are indexed by the
        /// category number (the converted Cat value) and hold two images each.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.Label lblFirmware;
        private System.Windows.Forms.Label lblTipoCentrale;
        private System.Windows.Forms.Label lblTipoProgetto;
        private System.Windows.Forms.ListView lstRight;
        private System.Windows.Forms.ColumnHeader Centrale;
        private System.Windows.Forms.ColumnHeader Firmware;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run before ImpostaLingua, which writes to the controls and to
        /// lstRight.Columns[0] and [1] that the designer code creates.
        /// </summary>
        public frmNuovaSoluzione(ref globaldef.globaldatatype _DatiGlobali)
        {
            DatiGlobali = _DatiGlobali;
            InitializeComponent();
            this.ImpostaLingua();
        }

        private void ImpostaLingua()
        {
            // Replaces the designer's default texts such as "Annulla" and "_Centrale"; every
            // lookup in this method passes the same first argument and the DatiGlobali string
            // table.
            this.Text = myLib.StringheFunct.CercaStringa(182, DatiGlobali.StringheGlobali, 112, true);

            this.lblProgetto.Text = myLib.StringheFunct.CercaStringa(182, DatiGlobali.StringheGlobali, 114, true);
            this.lblModelli.Text = myLib.StringheFunct.CercaStringa(182, DatiGlobali.StringheGlobali, 115, true);
            this.btnOK.Text = myLib.StringheFunct.CercaStringa(182, DatiGlobali.StringheGlobali, 116, true);
            this.btnAnnulla.Text = myLib.StringheFunct.CercaStringa(182, DatiGlobali.StringheGlobali, 117, true);
            // Column indexes 0 and 1 are the Centrale and Firmware headers, added in that order by
            // InitializeComponent.
            this.lstRight.Columns[0].Text = myLib.StringheFunct.CercaStringa(182, DatiGlobali.StringheGlobali, 127, true);
            this.lstRight.Columns[1].Text = myLib.StringheFunct.CercaStringa(182, DatiGlobali.StringheGlobali, 128, true);
        }

        private void CaricaStrutturaCentrali()
        {
            // Supplies the base names and model names that are joined into each DescrizioneBreve;
            // a new instance is created on every call.
            Personal.personalSettings strPersonal = new Personal.personalSettings();
            string strNCentrale1;

            // Each array is sized exactly for the entries filled below, so adding an entry means
            // enlarging the matching new[] size first, or the assignment throws
            // IndexOutOfRangeException.
            MyCategorie = new Categorie[1];
            MyCategorie[0].Cat = "0";
            MyCategorie[0].Descrizione = myLib.StringheFunct.CercaStringa(182, DatiGlobali.StringheGlobali, 101, true);
            // Fields are written through full array element paths because these types are structs:
            // an array element is a variable, so the write lands in place, whereas copying the
            // struct into a local and editing it would change only the copy.
            MyCategorie[0].MyListCentrali = new TipoCentrali[2];
            MyCategorie[0].MyListCentrali[0].Tipo = "0";
            MyCategorie[0].MyListCentrali[0].Descrizione = strPersonal.nomecentrale1;
            // First group: TipoCentrale 0 and two models, 0 and 1, each offered with firmware
            // codes 0, 1 and 2, labelled "1.0x", "1.1x" and "2.0x"; the entries alternate between
            // model 0 and model 1.
            MyCategorie[0].MyListCentrali[0].ListaCentrali = new Centrali[6];
            MyCategorie[0].MyListCentrali[0].ListaCentrali[0].TipoCentrale = 0;
            MyCategorie[0].MyListCentrali[0].ListaCentrali[0].Modello = 0;
            MyCategorie[0].MyListCentrali[0].ListaCentrali[0].Firmware = 0;
            // DescrizioneBreve is the base name, one space, then the model name from strPersonal.
            strNCentrale1 = strPersonal.nomecentrale1 + " " + strPersonal.nomecentrale1_mod1;
            MyCategorie[0].MyListCentrali[0].ListaCentrali[0].DescrizioneBreve = strNCentrale1; 
            MyCategorie[0].MyListCentrali[0].ListaCentrali[0].DescrizioneLunga = myLib.StringheFunct.CercaStringa(85, DatiGlobali.StringheGlobali, 100, true);
            MyCategorie[0].MyListCentrali[0].ListaCentrali[0].DescrizioneFirmware = "1.0x";
            MyCategorie[0].MyListCentrali[0].ListaCentrali[1].TipoCentrale = 0;
            MyCategorie[0].MyListCentrali[0].ListaCentrali[1].Modello = 1;
            MyCategorie[0].MyListCentrali[0].ListaCentrali[1].Firmware = 0;
            strNCentrale1 = strPersonal.nomecentrale1 + " " + strPersonal.nomecentrale1_mod2;
            MyCategorie[0].MyListCentrali[0].ListaCentrali[1].DescrizioneBreve = strNCentrale1;
            MyCategorie[0].MyListCentrali[0].ListaCentrali[1].DescrizioneLunga = myLib.StringheFunct.CercaStringa(86, DatiGlobali.StringheGlobali, 0, true);
            MyCategorie[0].MyListCentrali[0].ListaCentrali[1].DescrizioneFirmware = "1.0x";
            MyCategorie[0].MyListCentrali[0].ListaCentrali[2].TipoCentrale = 0;
            MyCategorie[0].MyListCentrali[0].ListaCentrali[2].Modello = 0;
            MyCategorie[0].MyListCentrali[0].ListaCentrali[2].Firmware = 1;
            strNCentrale1 = strPersonal.nomecentrale1 + " " + strPersonal.nomecentrale1_mod1;
            MyCategorie[0].MyListCentrali[0].ListaCentrali[2].DescrizioneBreve = strNCentrale1;
            MyCategorie[0].MyListCentrali[0].ListaCentrali[2].DescrizioneLunga = myLib.StringheFunct.CercaStringa(85, DatiGlobali.StringheGlobali, 100, true);
            MyCategorie[0].MyListCentrali[0].ListaCentrali[2].DescrizioneFirmware = "1.1x";
            MyCategorie[0].MyListCentrali[0].ListaCentrali[3].TipoCentrale = 0;
            MyCategorie[0].MyListCentrali[0].ListaCentrali[3].Modello = 1;
            MyCategorie[0].MyListCentrali[0].ListaCentrali[3].Firmware = 1;
            strNCentrale1 = strPersonal.nomecentrale1 + " " + strPersonal.nomecentrale1_mod2;
            MyCategorie[0].MyListCentrali[0].ListaCentrali[3].DescrizioneBreve = strNCentrale1;
            MyCategorie[0].MyListCentrali[0].ListaCentrali[3].DescrizioneLunga = myLib.StringheFunct.CercaStringa(86, DatiGlobali.StringheGlobali, 0, true);
            MyCategorie[0].MyListCentrali[0].ListaCentrali[3].DescrizioneFirmware = "1.1x";
            MyCategorie[0].MyListCentrali[0].ListaCentrali[4].TipoCentrale = 0;
            MyCategorie[0].MyListCentrali[0].ListaCentrali[4].Modello = 0;
            MyCategorie[0].MyListCentrali[0].ListaCentrali[4].Firmware = 2;
            strNCentrale1 = strPersonal.nomecentrale1 + " " + strPersonal.nomecentrale1_mod1;
            MyCategorie[0].MyListCentrali[0].ListaCentrali[4].DescrizioneBreve = strNCentrale1;
            MyCategorie[0].MyListCentrali[0].ListaCentrali[4].DescrizioneLunga = myLib.StringheFunct.CercaStringa(85, DatiGlobali.StringheGlobali, 100, true);
            MyCategorie[0].MyListCentrali[0].ListaCentrali[4].DescrizioneFirmware = "2.0x";
            MyCategorie[0].MyListCentrali[0].ListaCentrali[5].TipoCentrale = 0;
            MyCategorie[0].MyListCentrali[0].ListaCentrali[5].Modello = 1;
            MyCategorie[0].MyListCentrali[0].ListaCentrali[5].Firmware = 2;
            strNCentrale1 = strPersonal.nomecentrale1 + " " + strPersonal.nomecentrale1_mod2;
            MyCategorie[0].MyListCentrali[0].ListaCentrali[5].DescrizioneBreve = strNCentrale1;
            MyCategorie[0].MyListCentrali[0].ListaCentrali[5].DescrizioneLunga = myLib.StringheFunct.CercaStringa(86, DatiGlobali.StringheGlobali, 0, true);
            MyCategorie[0].MyListCentrali[0].ListaCentrali[5].DescrizioneFirmware = "2.0x";

            MyCategorie[0].MyListCentrali[1].Tipo = "1";
            MyCategorie[0].MyListCentrali[1].Descrizione = strPersonal.nomecentrale5;
            // Second group: TipoCentrale 4 and six models numbered 0 to 5, all with firmware code
            // 0 and the label "1.0x".
            MyCategorie[0].MyListCentrali[1].ListaCentrali = new Centrali[6];
            MyCategorie[0].MyListCentrali[1].ListaCentrali[0].TipoCentrale = 4;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[0].Modello = 0;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[0].Firmware = 0;
            strNCentrale1 = strPersonal.nomecentrale5 + " " + strPersonal.nomecentrale5_mod1;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[0].DescrizioneBreve = strNCentrale1;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[0].DescrizioneLunga = myLib.StringheFunct.CercaStringa(9300, DatiGlobali.StringheGlobali, 100, true);
            MyCategorie[0].MyListCentrali[1].ListaCentrali[0].DescrizioneFirmware = "1.0x"; ;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[1].TipoCentrale = 4;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[1].Modello = 1;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[1].Firmware = 0;
            strNCentrale1 = strPersonal.nomecentrale5 + " " + strPersonal.nomecentrale5_mod2;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[1].DescrizioneBreve = strNCentrale1;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[1].DescrizioneLunga = myLib.StringheFunct.CercaStringa(9300, DatiGlobali.StringheGlobali, 100, true);
            MyCategorie[0].MyListCentrali[1].ListaCentrali[1].DescrizioneFirmware = "1.0x"; ;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[2].TipoCentrale = 4;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[2].Modello = 2;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[2].Firmware = 0;
            strNCentrale1 = strPersonal.nomecentrale5 + " " + strPersonal.nomecentrale5_mod3;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[2].DescrizioneBreve = strNCentrale1;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[2].DescrizioneLunga = myLib.StringheFunct.CercaStringa(9300, DatiGlobali.StringheGlobali, 102, true);
            MyCategorie[0].MyListCentrali[1].ListaCentrali[2].DescrizioneFirmware = "1.0x"; ;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[3].TipoCentrale = 4;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[3].Modello = 3;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[3].Firmware = 0;
            strNCentrale1 = strPersonal.nomecentrale5 + " " + strPersonal.nomecentrale5_mod4;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[3].DescrizioneBreve = strNCentrale1;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[3].DescrizioneLunga = myLib.StringheFunct.CercaStringa(9300, DatiGlobali.StringheGlobali, 102, true);
            MyCategorie[0].MyListCentrali[1].ListaCentrali[3].DescrizioneFirmware = "1.0x"; ;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[4].TipoCentrale = 4;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[4].Modello = 4;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[4].Firmware = 0;
            strNCentrale1 = strPersonal.nomecentrale5 + " " + strPersonal.nomecentrale5_mod5;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[4].DescrizioneBreve = strNCentrale1;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[4].DescrizioneLunga = myLib.StringheFunct.CercaStringa(9300, DatiGlobali.StringheGlobali, 100, true);
            MyCategorie[0].MyListCentrali[1].ListaCentrali[4].DescrizioneFirmware = "1.0x"; ;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[5].TipoCentrale = 4;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[5].Modello = 5;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[5].Firmware = 0;
            strNCentrale1 = strPersonal.nomecentrale5 + " " + strPersonal.nomecentrale5_mod6;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[5].DescrizioneBreve = strNCentrale1;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[5].DescrizioneLunga = myLib.StringheFunct.CercaStringa(9300, DatiGlobali.StringheGlobali, 102, true);
            MyCategorie[0].MyListCentrali[1].ListaCentrali[5].DescrizioneFirmware = "1.0x"; ;

        }

        /// <summary>
        /// Order matters: both loaders read MyCategorie, which CaricaStrutturaCentrali creates.
        /// Passing "" to CaricaListaModelli shows the groups of every category when the dialog
        /// opens.
        /// </summary>
        private void frmNuovaSoluzione_Load(object sender, System.EventArgs e)
        {
            CaricaStrutturaCentrali();
            CaricaListaCategorie();
            CaricaListaModelli("");
        }

        /// <summary>
        /// Adds one lstLeft item per category using Cat as its key, so the item's Name is Cat and
        /// lstLeft_SelectedIndexChanged can pass it straight to CaricaListaModelli; the image index
        /// is Cat converted to int.
        /// </summary>
        private void CaricaListaCategorie()
        {
            int l;
            for (l = 0; l < MyCategorie.Length; l++)
                lstLeft.Items.Add(MyCategorie[l].Cat, MyCategorie[l].Descrizione, Convert.ToInt32(MyCategorie[l].Cat));
        }

        /// <summary>
        /// Fills one lstRight group with the entries of
        /// MyCategorie[Cat].MyListCentrali[IndiceCentrale]. The group keyed TipoCentrale must
        /// already exist, because Groups[TipoCentrale] returns null for an unknown key and the
        /// Items access would then throw.
        /// </summary>
        private void CaricaModelli(string Cat, string TipoCentrale, int IndiceCentrale)
        {
            int IdVal = Convert.ToInt32(Cat); 
            lstRight.Groups[TipoCentrale].Items.Clear();
            int h;
            string Key;
            // MyItem is reused on every pass; the ListViewItem constructor builds its own subitems
            // from the strings, so overwriting MyItem later does not change items already added.
            string[] MyItem = new string[2];
            
            // Each item key has six '#'-separated fields: category, group index, entry index, the
            // group key passed in as TipoCentrale, Modello and Firmware. For example, category
            // "0", group 1 (Tipo "1") and entry 2 give "0#1#2#1#2#0", since that entry has Modello
            // 2 and Firmware 0; lstRight_SelectedIndexChanged relies on this exact order.
            for (h = 0; h < MyCategorie[IdVal].MyListCentrali[IndiceCentrale].ListaCentrali.Length; h++)
            {
                // gestione chiave di recupero elemento
                Key =  Cat + "#" +
                       IndiceCentrale.ToString() + "#" + h.ToString() + "#" + 
                       TipoCentrale + "#" + 
                       MyCategorie[IdVal].MyListCentrali[IndiceCentrale].ListaCentrali[h].Modello + "#" +
                       MyCategorie[IdVal].MyListCentrali[IndiceCentrale].ListaCentrali[h].Firmware;
                MyItem[0] = MyCategorie[IdVal].MyListCentrali[IndiceCentrale].ListaCentrali[h].DescrizioneBreve;
                MyItem[1] = MyCategorie[IdVal].MyListCentrali[IndiceCentrale].ListaCentrali[h].DescrizioneFirmware;
                            

                ListViewItem MyListItem = new ListViewItem(MyItem);
                MyListItem.Name = Key;
                MyListItem.Group = lstRight.Groups[TipoCentrale];
                // The small image is chosen from imageList2 by category index, matching the
                // category's picture position in lstLeft.
                MyListItem.ImageIndex = IdVal;
                lstRight.Items.Add(MyListItem);

            }
            
        }

        /// <summary>
        /// Rebuilds lstRight from scratch. An empty IDCategoria shows the groups of every category;
        /// any other value must parse as an integer index into MyCategorie, or Convert.ToInt32 or
        /// the array access throws.
        /// </summary>
        private void CaricaListaModelli(string IDCategoria)
        {
            int l;

            // Group item lists, the groups themselves and the items are all cleared, so a new call
            // never keeps entries from the previous category.
            for (l = 0 ; l < lstRight.Groups.Count ; l ++)
            {
                lstRight.Groups[l].Items.Clear();
            }
            lstRight.Groups.Clear();
            lstRight.Items.Clear();
            
            if (IDCategoria == "")
            {
                for (l = 0; l < MyCategorie.Length; l++)
                {
                    for (int k = 0; k < MyCategorie[l].MyListCentrali.Length; k++)
                    {
                        // This sets the group's Name to Tipo, which is the key CaricaModelli looks
                        // up, so the group must be added before that call.
                        lstRight.Groups.Add(MyCategorie[l].MyListCentrali[k].Tipo, MyCategorie[l].MyListCentrali[k].Descrizione);
                        // aggiungo le centrali al gruppo
                        CaricaModelli(MyCategorie[l].Cat, MyCategorie[l].MyListCentrali[k].Tipo, k);
                    }
                }
            }
            else
            {
                int IdVal = Convert.ToInt32(IDCategoria);
                for (int k = 0; k < MyCategorie[IdVal].MyListCentrali.Length ; k++)
                {
                    lstRight.Groups.Add(MyCategorie[IdVal].MyListCentrali[k].Tipo, MyCategorie[IdVal].MyListCentrali[k].Descrizione);
                    // aggiungo le centrali al gruppo
                    CaricaModelli(MyCategorie[IdVal].Cat, MyCategorie[IdVal].MyListCentrali[k].Tipo, k);
                }
            }
        }

        private void lstLeft_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ListView MyList = (ListView)sender;
            // Acts only on a single selection; when the selection becomes empty, lstRight keeps
            // its current content.
            if (MyList.SelectedItems.Count == 1)
            {
                CaricaListaModelli(MyList.SelectedItems[0].Name);
            }
            
        }

        private void frmNuovaSoluzione_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // KeyPreview is set to true in InitializeComponent, so Escape closes the dialog even
            // while a list has focus; KeyChar is compared with 27, the value of Keys.Escape.
            if (e.KeyChar == (int)Keys.Escape)
            {
                Close();
            }
        }

        private void lstRight_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ListView MyList = (ListView)sender;
            string[] Temp;
            string Key1 = "", Key2 = "", Key3 = "", Key4 = "", Key5 = "", Key6 = "";

            // btnOK is enabled only when exactly one item is selected and its Name splits into
            // exactly six fields; any other state disables it and blanks the three information
            // labels.
            if (MyList.SelectedItems.Count == 1)
            {
                btnOK.Enabled = true;
                Temp = MyList.SelectedItems[0].Name.Split(new char[] { '#' });
                if (Temp.Length  == 6)
                {
                    Key1 = Temp[0];
                    Key2 = Temp[1];
                    Key3 = Temp[2];
                    Key4 = Temp[3];
                    Key5 = Temp[4];
                    Key6 = Temp[5];
                    // Fields 1 to 3 are indexes back into MyCategorie, and fields 4 to 6 are
                    // parsed to short to become the selection codes.
                    lblTipoProgetto.Text = myLib.StringheFunct.CercaStringa(182, DatiGlobali.StringheGlobali, 102, true) + " " + MyCategorie[Convert.ToInt32(Key1)].Descrizione;
                    // lblTipoCentrale shows DescrizioneLunga on its own, while the other two
                    // labels put a CercaStringa caption and one space before the value.
                    lblTipoCentrale.Text = MyCategorie[Convert.ToInt32(Key1)].MyListCentrali[Convert.ToInt32(Key2)].ListaCentrali[Convert.ToInt32(Key3)].DescrizioneLunga;
                    lblFirmware.Text = myLib.StringheFunct.CercaStringa(182, DatiGlobali.StringheGlobali, 103, true) + " " + MyCategorie[Convert.ToInt32(Key1)].MyListCentrali[Convert.ToInt32(Key2)].ListaCentrali[Convert.ToInt32(Key3)].DescrizioneFirmware;
                    // centrale scelta
                    _TipoCentrale = Convert.ToInt16(Key4);
                    // For the key "0#1#2#1#2#0" this yields _TipoCentrale 1, _Modello 2 and
                    // _Firmware 0; Convert.ToInt16 throws OverflowException for values outside the
                    // short range.
                    _Modello = Convert.ToInt16(Key5);
                    _Firmware = Convert.ToInt16(Key6);
                }
                else
                {
                    btnOK.Enabled = false;
                    lblTipoProgetto.Text = "";
                    lblTipoCentrale.Text = "";
                    lblFirmware.Text = "";
                }
            }
            else
            {
                btnOK.Enabled = false;
                lblTipoProgetto.Text = "";
                lblTipoCentrale.Text = "";
                lblFirmware.Text = "";
            }
        
        }

        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the container that owns imageList1 and imageList2, which
			// InitializeComponent created with this.components.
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
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNuovaSoluzione));
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.lstLeft = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.grpINFO = new System.Windows.Forms.GroupBox();
            this.lblFirmware = new System.Windows.Forms.Label();
            this.lblTipoCentrale = new System.Windows.Forms.Label();
            this.lblTipoProgetto = new System.Windows.Forms.Label();
            this.btnAnnulla = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblProgetto = new System.Windows.Forms.Label();
            this.lblModelli = new System.Windows.Forms.Label();
            this.lstRight = new System.Windows.Forms.ListView();
            this.Centrale = new System.Windows.Forms.ColumnHeader();
            this.Firmware = new System.Windows.Forms.ColumnHeader();
            this.grpINFO.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList2
            // 
            this.imageList2.Images.AddRange(new System.Drawing.Image[] { new System.Drawing.Bitmap(16, 16), new System.Drawing.Bitmap(16, 16) }); // no .resx: blank placeholders
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "SmallAntintrusione.bmp");
            this.imageList2.Images.SetKeyName(1, "SmallAntincendio.bmp");
            // 
            // lstLeft
            // 
            this.lstLeft.LargeImageList = this.imageList1;
            this.lstLeft.Location = new System.Drawing.Point(9, 29);
            this.lstLeft.MultiSelect = false;
            this.lstLeft.Name = "lstLeft";
            this.lstLeft.Size = new System.Drawing.Size(158, 242);
            this.lstLeft.SmallImageList = this.imageList1;
            this.lstLeft.TabIndex = 0;
            this.lstLeft.UseCompatibleStateImageBehavior = false;
            this.lstLeft.SelectedIndexChanged += new System.EventHandler(this.lstLeft_SelectedIndexChanged);
            // 
            // imageList1
            // 
            this.imageList1.Images.AddRange(new System.Drawing.Image[] { new System.Drawing.Bitmap(16, 16), new System.Drawing.Bitmap(16, 16) }); // no .resx: blank placeholders
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Antintrusione.bmp");
            this.imageList1.Images.SetKeyName(1, "Antincendio.bmp");
            // 
            // grpINFO
            // 
            this.grpINFO.Controls.Add(this.lblFirmware);
            this.grpINFO.Controls.Add(this.lblTipoCentrale);
            this.grpINFO.Controls.Add(this.lblTipoProgetto);
            this.grpINFO.Location = new System.Drawing.Point(9, 268);
            this.grpINFO.Name = "grpINFO";
            this.grpINFO.Size = new System.Drawing.Size(663, 70);
            this.grpINFO.TabIndex = 2;
            this.grpINFO.TabStop = false;
            // 
            // lblFirmware
            // 
            this.lblFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFirmware.Location = new System.Drawing.Point(6, 51);
            this.lblFirmware.Name = "lblFirmware";
            this.lblFirmware.Size = new System.Drawing.Size(651, 13);
            this.lblFirmware.TabIndex = 8;
            // 
            // lblTipoCentrale
            // 
            this.lblTipoCentrale.Location = new System.Drawing.Point(6, 32);
            this.lblTipoCentrale.Name = "lblTipoCentrale";
            this.lblTipoCentrale.Size = new System.Drawing.Size(651, 13);
            this.lblTipoCentrale.TabIndex = 7;
            // 
            // lblTipoProgetto
            // 
            this.lblTipoProgetto.Location = new System.Drawing.Point(6, 12);
            this.lblTipoProgetto.Name = "lblTipoProgetto";
            this.lblTipoProgetto.Size = new System.Drawing.Size(651, 13);
            this.lblTipoProgetto.TabIndex = 6;
            // 
            // btnAnnulla
            // 
            this.btnAnnulla.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnnulla.Location = new System.Drawing.Point(590, 344);
            this.btnAnnulla.Name = "btnAnnulla";
            this.btnAnnulla.Size = new System.Drawing.Size(77, 25);
            this.btnAnnulla.TabIndex = 3;
            this.btnAnnulla.Text = "Annulla";
            this.btnAnnulla.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(507, 344);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(77, 25);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // lblProgetto
            // 
            this.lblProgetto.AutoSize = true;
            this.lblProgetto.Location = new System.Drawing.Point(9, 12);
            this.lblProgetto.Name = "lblProgetto";
            this.lblProgetto.Size = new System.Drawing.Size(69, 13);
            this.lblProgetto.TabIndex = 5;
            this.lblProgetto.Text = "Tipi progetto:";
            // 
            // lblModelli
            // 
            this.lblModelli.AutoSize = true;
            this.lblModelli.Location = new System.Drawing.Point(176, 12);
            this.lblModelli.Name = "lblModelli";
            this.lblModelli.Size = new System.Drawing.Size(43, 13);
            this.lblModelli.TabIndex = 6;
            this.lblModelli.Text = "Modelli:";
            // 
            // lstRight
            // 
            this.lstRight.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Centrale,
            this.Firmware});
            this.lstRight.Location = new System.Drawing.Point(174, 29);
            this.lstRight.Name = "lstRight";
            this.lstRight.Size = new System.Drawing.Size(499, 242);
            this.lstRight.SmallImageList = this.imageList2;
            this.lstRight.TabIndex = 8;
            this.lstRight.UseCompatibleStateImageBehavior = false;
            this.lstRight.View = System.Windows.Forms.View.Details;
            this.lstRight.SelectedIndexChanged += new System.EventHandler(this.lstRight_SelectedIndexChanged);
            // 
            // Centrale
            // 
            this.Centrale.Text = "_Centrale";
            this.Centrale.Width = 300;
            // 
            // Firmware
            // 
            this.Firmware.Text = "_Versione firmware";
            this.Firmware.Width = 150;
            // 
            // frmNuovaSoluzione
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(679, 374);
            this.Controls.Add(this.lstRight);
            this.Controls.Add(this.lblModelli);
            this.Controls.Add(this.lblProgetto);
            this.Controls.Add(this.lstLeft);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnAnnulla);
            this.Controls.Add(this.grpINFO);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNuovaSoluzione";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Nuova  soluzione";
            this.Load += new System.EventHandler(this.frmNuovaSoluzione_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmNuovaSoluzione_KeyPress);
            this.grpINFO.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
