/*
 * Shows a dialog that lists saved solutions from a data file, filters them by a tree of centrale
 * types and a name search, shows the details of the selected row, and lets the user delete that
 * row or confirm it. On Load, CaricaStrutturaCentrali builds the MyCategorie table of types,
 * models and firmware, the tree gets keys such as "T#1", dsClienti is loaded, and
 * CaricaListaSoluzioni turns the selected key and the search text into a DataTable.Select filter.
 * Selecting an item stores its row in drSoluzione, which the OK and delete paths read. OK also
 * moves the row's CODICE to the front of the recent-solutions file. MyCategorie must be built
 * before any list fill, because the description lookups walk it.
 */
using System;
using System.Windows.Forms;
using globaldef;
using myLib;
using DbManager;

namespace AbilityProj
{
    public partial class frmApriSoluzione : System.Windows.Forms.Form
    {
        /// <summary>
        /// Middle level of the MyCategorie hierarchy: one centrale type, whose Tipo string is also
        /// the ListView group key and is compared with the TIPOCENTRALE column as text.
        /// </summary>
        public struct TipoCentrali
        {
            public string Tipo;
            public string Descrizione;
            /// <summary>
            /// One entry per model and firmware pair of this type.
            /// </summary>
            public Centrali [] ListaCentrali;
        }
        /// <summary>
        /// Leaf entry. The short fields TipoCentrale and Modello mirror the TIPOCENTRALE and
        /// MODELLO columns, and CodificaDescrizione compares Modello with them as text.
        /// </summary>
        public struct Centrali
        {
            public short TipoCentrale;
            public short Modello;
            public short Firmware;
            /// <summary>
            /// Text shown in the Modello column and in the detail label.
            /// </summary>
            public string DescrizioneBreve;
            public string DescrizioneLunga;
            public string DescrizioneFirmware;
        }
        /// <summary>
        /// Top level of the hierarchy. Only category "0" is built, and sTipoCentraliCat0 lists the
        /// Tipo values it holds.
        /// </summary>
        public struct Categorie
        {
            public string Cat;
            public string Descrizione;
            public TipoCentrali[] MyListCentrali;
        }
        /// <summary>
        /// Row of dsClienti for the last single selection. It stays null until an item is selected,
        /// and the OK and delete handlers read it.
        /// </summary>
        public System.Data.DataRow drSoluzione;
        globaldef.globaldatatype DatiGlobali;
        /// <summary>
        /// Serial (NUMEROSERIE) of the last selected item. It stays -1 until a selection is made.
        /// </summary>
        private int PosCliente = -1;
        /// <summary>
        /// SQL-style list of the type codes in category 0, filled by CaricaStrutturaCentrali and
        /// placed into an IN filter when node "C#0" is selected.
        /// </summary>
        private string sTipoCentraliCat0="";
        /// <summary>
        /// Entries checked by isSoluzioneEliminabile. A solution whose serial appears here cannot
        /// be deleted.
        /// </summary>
        globaldef.globaldatatype.DatiAnagrafici[] ArrayClienti;
        /// <summary>
        /// Solutions table loaded from the data file on Load and reloaded after a delete. Table 0
        /// is the one that gets filtered.
        /// </summary>
        System.Data.DataSet dsClienti;
        /// <summary>
        /// Built only by CaricaStrutturaCentrali and stays null before Load runs.
        /// </summary>
        public frmApriSoluzione.Categorie [] MyCategorie;
        
        /// <summary>
        /// Fields are stored first and InitializeComponent runs before ImpostaLingua, because
        /// ImpostaLingua writes into the controls that InitializeComponent creates.
        /// </summary>
        public frmApriSoluzione(ref globaldef.globaldatatype _DatiGlobali,globaldef.globaldatatype.DatiAnagrafici[] _ArrayClienti)
        {
            ArrayClienti = _ArrayClienti;
            this.DatiGlobali = _DatiGlobali;
            InitializeComponent();
            ImpostaLingua();
            

        }
        /// <summary>
        /// Replaces the designer captions with texts fetched by group and index through
        /// StringheFunct.CercaStringa. The block comment below lists which caption each index
        /// feeds.
        /// </summary>
        private void ImpostaLingua()
        {
            /*% Form apri soluzione
            (182, Titolo Form = Apri Soluzione
            (182, Progetto = Tipi progetto:
            (182, Cerca soluzione = Cerca soluzione
            (182, Nome = Nome
            (182, Modello = Modello
            (182, Indirizzo = Indirizzo
            (182, Città = Città
            (182, Firmware = Firmware
            (182, Conversione guidata = _Conversione guidata
            (182, Elimina = _Elimina
            (182, Tipo = Tipo
%*/
            this.Text = StringheFunct.CercaStringa(182, DatiGlobali.StringheGlobali, 113);
            //widget
            lblProgetto.Text = StringheFunct.CercaStringa(182, DatiGlobali.StringheGlobali, 114);
            lblCercaSoluzione.Text = StringheFunct.CercaStringa(182, DatiGlobali.StringheGlobali, 118);
            btnConversione.Text = StringheFunct.CercaStringa(182, DatiGlobali.StringheGlobali, 124);
            btnElimina.Text = StringheFunct.CercaStringa(182, DatiGlobali.StringheGlobali, 125);
            btnOK.Text = StringheFunct.CercaStringa(182, DatiGlobali.StringheGlobali, 116);
            btnAnnulla.Text = StringheFunct.CercaStringa(182, DatiGlobali.StringheGlobali, 117);

            // Columns 0 to 4 follow the designer order Nome, Modello, Firmware, Indirizzo, Citta,
            // so moving a column in the designer changes which text it receives.
            lstRight.Columns[0].Text = StringheFunct.CercaStringa(182, DatiGlobali.StringheGlobali, 119);
            lstRight.Columns[1].Text = StringheFunct.CercaStringa(182, DatiGlobali.StringheGlobali, 120);
            lstRight.Columns[2].Text = StringheFunct.CercaStringa(182, DatiGlobali.StringheGlobali, 121);
            lstRight.Columns[3].Text = StringheFunct.CercaStringa(182, DatiGlobali.StringheGlobali, 122);
            lstRight.Columns[4].Text = StringheFunct.CercaStringa(182, DatiGlobali.StringheGlobali, 123);


        }
        private void scriviultimasoluzione(string codice)
        {

            string file = @"\lastsol.dat";
            string line;
            // Five slots, one per line of the file. Slots left unread stay null, and
            // WriteLine(null) writes them back as empty lines.
            string[] vstring = new string[5];
            int ipos = -1;
            if (System.IO.File.Exists(this.DatiGlobali.path_data + file))
            {
               
                int i = 0;
                using (System.IO.StreamReader srSoluzioni = new System.IO.StreamReader(this.DatiGlobali.path_data + file))
                {
                    // Each line read fills the next slot in file order.
                    while ((line = srSoluzioni.ReadLine()) != null)
                    {
                        vstring[i] = line;
                        i = i + 1;

                    }
                }

                // Finds the first slot equal to codice. ipos stays -1 when codice is not in the
                // list.
                for (i = 0; i < vstring.Length; i++)
                {
                    if (vstring[i] == codice)
                    {
                        ipos = i;

                        break;
                    }
                }
                // If codice is present the shift starts at its slot, so it is not stored twice;
                // otherwise it starts at the last slot and the oldest entry drops off. Example:
                // A,B,C,D,E with codice C gives iInizio 2 and C,A,B,D,E; with codice X it gives
                // iInizio 4 and X,A,B,C,D.
                int iInizio = (ipos == -1) ? vstring.Length - 1 : ipos;
                // Shifts down from the top so every moved value is read before its slot is
                // overwritten.
                for (i = iInizio; i > 0; i--)
                    vstring[i] = vstring[i - 1];
                vstring[0] = codice;
                // Rewrites the whole file, always five lines.
                using (System.IO.StreamWriter swSoluzioni = new System.IO.StreamWriter(this.DatiGlobali.path_data + file))
                {
                    for (i = 0; i < 5; i++)
                    {
                        swSoluzioni.WriteLine(vstring[i]);
                    }
                    swSoluzioni.Close();
                }

            }

        }
        /// <summary>
        /// Fills MyCategorie with one category that holds two types of six entries each.
        /// Descriptions come from the personal settings plus fixed firmware labels. This must run
        /// before CaricaListaSoluzioni and before any selection, since both call
        /// CodificaDescrizione.
        /// </summary>
        private void CaricaStrutturaCentrali()
        {
            Personal.personalSettings clSettings = new Personal.personalSettings();
            string sDesc = "";
            MyCategorie = new Categorie[1];
            MyCategorie[0].Cat = "0";
            //categoria del tipo di centrale
            MyCategorie[0].Descrizione = StringheFunct.CercaStringa(182, DatiGlobali.StringheGlobali, 101);

            // Two types: Tipo "0" and "1". These match the tree keys "T#0" and "T#1" built in
            // CaricaTreeTipoProgetti.
            MyCategorie[0].MyListCentrali = new TipoCentrali[2];
            MyCategorie[0].MyListCentrali[0].Tipo = "0";
            MyCategorie[0].MyListCentrali[0].Descrizione = clSettings.nomecentrale1;
            // Type 0 has two models (0 and 1), each with firmware 0, 1 and 2, giving six entries.
            MyCategorie[0].MyListCentrali[0].ListaCentrali = new Centrali[6];
            MyCategorie[0].MyListCentrali[0].ListaCentrali[0].TipoCentrale = 0;
            MyCategorie[0].MyListCentrali[0].ListaCentrali[0].Modello = 0;
            MyCategorie[0].MyListCentrali[0].ListaCentrali[0].Firmware = 0;
            sDesc = clSettings.nomecentrale1 + " " + clSettings.nomecentrale1_mod1 + " (FW 1.0x)";
            MyCategorie[0].MyListCentrali[0].ListaCentrali[0].DescrizioneBreve = sDesc;
            MyCategorie[0].MyListCentrali[0].ListaCentrali[0].DescrizioneLunga = StringheFunct.CercaStringa(85, DatiGlobali.StringheGlobali, 100);
            MyCategorie[0].MyListCentrali[0].ListaCentrali[0].DescrizioneFirmware = "1.0x";

            MyCategorie[0].MyListCentrali[0].ListaCentrali[1].TipoCentrale = 0;
            MyCategorie[0].MyListCentrali[0].ListaCentrali[1].Modello = 0;
            MyCategorie[0].MyListCentrali[0].ListaCentrali[1].Firmware = 1;
            sDesc = clSettings.nomecentrale1 + " " + clSettings.nomecentrale1_mod1 + " (FW 1.1x)";
            MyCategorie[0].MyListCentrali[0].ListaCentrali[1].DescrizioneBreve = sDesc;
            MyCategorie[0].MyListCentrali[0].ListaCentrali[1].DescrizioneLunga = StringheFunct.CercaStringa(85, DatiGlobali.StringheGlobali, 100);
            MyCategorie[0].MyListCentrali[0].ListaCentrali[1].DescrizioneFirmware = "1.1x";



            MyCategorie[0].MyListCentrali[0].ListaCentrali[2].TipoCentrale = 0;
            MyCategorie[0].MyListCentrali[0].ListaCentrali[2].Modello = 0;
            MyCategorie[0].MyListCentrali[0].ListaCentrali[2].Firmware = 2;
            sDesc = clSettings.nomecentrale1 + " " + clSettings.nomecentrale1_mod1 + " (FW 2.0x)";
            MyCategorie[0].MyListCentrali[0].ListaCentrali[2].DescrizioneBreve = sDesc;
            MyCategorie[0].MyListCentrali[0].ListaCentrali[2].DescrizioneLunga = StringheFunct.CercaStringa(85, DatiGlobali.StringheGlobali, 100);
            MyCategorie[0].MyListCentrali[0].ListaCentrali[2].DescrizioneFirmware = "2.0x";


            MyCategorie[0].MyListCentrali[0].ListaCentrali[3].TipoCentrale = 0;
            MyCategorie[0].MyListCentrali[0].ListaCentrali[3].Modello = 1;
            MyCategorie[0].MyListCentrali[0].ListaCentrali[3].Firmware = 0;
            sDesc = clSettings.nomecentrale1 + " " + clSettings.nomecentrale1_mod2 + " (FW 1.0x)";
            MyCategorie[0].MyListCentrali[0].ListaCentrali[3].DescrizioneBreve = sDesc;
            MyCategorie[0].MyListCentrali[0].ListaCentrali[3].DescrizioneLunga = StringheFunct.CercaStringa(86, DatiGlobali.StringheGlobali, 0);
            MyCategorie[0].MyListCentrali[0].ListaCentrali[3].DescrizioneFirmware = "1.0x";

            MyCategorie[0].MyListCentrali[0].ListaCentrali[4].TipoCentrale = 0;
            MyCategorie[0].MyListCentrali[0].ListaCentrali[4].Modello = 1;
            MyCategorie[0].MyListCentrali[0].ListaCentrali[4].Firmware = 1;
            sDesc = clSettings.nomecentrale1 + " " + clSettings.nomecentrale1_mod2 + " (FW 1.1x)";
            MyCategorie[0].MyListCentrali[0].ListaCentrali[4].DescrizioneBreve = sDesc;
            MyCategorie[0].MyListCentrali[0].ListaCentrali[4].DescrizioneLunga = StringheFunct.CercaStringa(86, DatiGlobali.StringheGlobali, 0);
            MyCategorie[0].MyListCentrali[0].ListaCentrali[4].DescrizioneFirmware = "1.1x";

            MyCategorie[0].MyListCentrali[0].ListaCentrali[5].TipoCentrale = 0;
            MyCategorie[0].MyListCentrali[0].ListaCentrali[5].Modello = 1;
            MyCategorie[0].MyListCentrali[0].ListaCentrali[5].Firmware = 2;
            sDesc = clSettings.nomecentrale1 + " " + clSettings.nomecentrale1_mod2 + " (FW 2.0x)";
            MyCategorie[0].MyListCentrali[0].ListaCentrali[5].DescrizioneBreve = sDesc;
            MyCategorie[0].MyListCentrali[0].ListaCentrali[5].DescrizioneLunga = StringheFunct.CercaStringa(86, DatiGlobali.StringheGlobali, 0);
            MyCategorie[0].MyListCentrali[0].ListaCentrali[5].DescrizioneFirmware = "2.0x";


            MyCategorie[0].MyListCentrali[1].Tipo = "1";
            MyCategorie[0].MyListCentrali[1].Descrizione = clSettings.nomecentrale5;
            // Type 1 has six models (0 to 5), each with firmware 0 only.
            MyCategorie[0].MyListCentrali[1].ListaCentrali = new Centrali[6];
            MyCategorie[0].MyListCentrali[1].ListaCentrali[0].TipoCentrale = 1;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[0].Modello = 0;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[0].Firmware = 0;
            sDesc = clSettings.nomecentrale5 + " " + clSettings.nomecentrale5_mod1 + " (FW 1.0x)";
            MyCategorie[0].MyListCentrali[1].ListaCentrali[0].DescrizioneBreve = sDesc;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[0].DescrizioneLunga = StringheFunct.CercaStringa(9300, DatiGlobali.StringheGlobali, 100);
            MyCategorie[0].MyListCentrali[1].ListaCentrali[0].DescrizioneFirmware = "1.0x";


            MyCategorie[0].MyListCentrali[1].ListaCentrali[1].TipoCentrale = 1;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[1].Modello = 1;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[1].Firmware = 0;
            sDesc = clSettings.nomecentrale5 + " " + clSettings.nomecentrale5_mod2 + " (FW 1.0x)";
            MyCategorie[0].MyListCentrali[1].ListaCentrali[1].DescrizioneBreve = sDesc;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[1].DescrizioneLunga = StringheFunct.CercaStringa(9300, DatiGlobali.StringheGlobali, 101);
            MyCategorie[0].MyListCentrali[1].ListaCentrali[1].DescrizioneFirmware = "1.0x";

            MyCategorie[0].MyListCentrali[1].ListaCentrali[2].TipoCentrale = 1;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[2].Modello = 2;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[2].Firmware = 0;
            sDesc = clSettings.nomecentrale5 + " " + clSettings.nomecentrale5_mod3 + " (FW 1.0x)";
            MyCategorie[0].MyListCentrali[1].ListaCentrali[2].DescrizioneBreve = sDesc;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[2].DescrizioneLunga = StringheFunct.CercaStringa(9300, DatiGlobali.StringheGlobali, 102);
            MyCategorie[0].MyListCentrali[1].ListaCentrali[2].DescrizioneFirmware = "1.0x";


            MyCategorie[0].MyListCentrali[1].ListaCentrali[3].TipoCentrale = 1;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[3].Modello = 3;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[3].Firmware = 0;
            sDesc = clSettings.nomecentrale5 + " " + clSettings.nomecentrale5_mod4 + " (FW 1.0x)";
            MyCategorie[0].MyListCentrali[1].ListaCentrali[3].DescrizioneBreve = sDesc;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[3].DescrizioneLunga = StringheFunct.CercaStringa(9300, DatiGlobali.StringheGlobali, 102);
            MyCategorie[0].MyListCentrali[1].ListaCentrali[3].DescrizioneFirmware = "1.0x";

            MyCategorie[0].MyListCentrali[1].ListaCentrali[4].TipoCentrale = 1;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[4].Modello = 4;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[4].Firmware = 0;
            sDesc = clSettings.nomecentrale5 + " " + clSettings.nomecentrale5_mod5 + " (FW 1.0x)";
            MyCategorie[0].MyListCentrali[1].ListaCentrali[4].DescrizioneBreve = sDesc;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[4].DescrizioneLunga = StringheFunct.CercaStringa(9300, DatiGlobali.StringheGlobali, 102);
            MyCategorie[0].MyListCentrali[1].ListaCentrali[4].DescrizioneFirmware = "1.0x";

            MyCategorie[0].MyListCentrali[1].ListaCentrali[5].TipoCentrale = 1;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[5].Modello = 5;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[5].Firmware = 0;
            sDesc = clSettings.nomecentrale5 + " " + clSettings.nomecentrale5_mod6 + " (FW 1.0x)";
            MyCategorie[0].MyListCentrali[1].ListaCentrali[5].DescrizioneBreve = sDesc;
            MyCategorie[0].MyListCentrali[1].ListaCentrali[5].DescrizioneLunga = StringheFunct.CercaStringa(9300, DatiGlobali.StringheGlobali, 102);
            MyCategorie[0].MyListCentrali[1].ListaCentrali[5].DescrizioneFirmware = "1.0x";

            // Must stay in step with the Tipo values above: adding a type to category 0 without
            // listing it here leaves it out of the "C#0" filter.
            sTipoCentraliCat0 = "(0, 1)";
            
        
        }
        /// <summary>
        /// Node keys encode the filter: "C#n" is a category and "T#n" a type whose number is
        /// compared with TIPOCENTRALE. CaricaListaSoluzioni splits the key on '#'.
        /// </summary>
        private void CaricaTreeTipoProgetti()
        {
            Personal.personalSettings clSettings = new Personal.personalSettings();
            tvTipoProgetti.Nodes.Add("C#0", StringheFunct.CercaStringa(182, DatiGlobali.StringheGlobali, 101));
            tvTipoProgetti.Nodes["C#0"].Nodes.Add("T#0", clSettings.nomecentrale1);
            tvTipoProgetti.Nodes["C#0"].Nodes.Add("T#1", clSettings.nomecentrale5);
            
            // Expands the tree so both type nodes can be seen without clicking.
            tvTipoProgetti.ExpandAll();
        }
        /// <summary>
        /// Returns the DescrizioneBreve of the matching type and model, or "" when nothing matches.
        /// The loop does not stop at the first hit, so the last match wins. Example: type "0",
        /// model "1" matches entries 3, 4 and 5 and returns entry 5, the "(FW 2.0x)" text.
        /// </summary>
        private string CodificaDescrizione(string TipoCentrale, string Modello)
        {
            string sCodifica = "";
            for (int iCategoria = 0; iCategoria < MyCategorie.Length; iCategoria++)
            {
                for (int iTipoCentrali = 0; iTipoCentrali < MyCategorie[iCategoria].MyListCentrali.Length; iTipoCentrali++)
                {
                    if (MyCategorie[iCategoria].MyListCentrali[iTipoCentrali].Tipo == TipoCentrale)
                    {
                        for (int iListaCentrali = 0; iListaCentrali < MyCategorie[iCategoria].MyListCentrali[iTipoCentrali].ListaCentrali.Length; iListaCentrali++)
                        {
                            // Firmware is not compared, so every firmware entry of a model
                            // matches.
                            if (MyCategorie[iCategoria].MyListCentrali[iTipoCentrali].ListaCentrali[iListaCentrali].Modello.ToString() == Modello)
                                sCodifica = MyCategorie[iCategoria].MyListCentrali[iTipoCentrali].ListaCentrali[iListaCentrali].DescrizioneBreve;
                        }

                    }

                }
            }
            return sCodifica;
        }
        /// <summary>
        /// Makes user text literal inside a DataTable LIKE pattern: each wildcard * or % and each
        /// bracket is wrapped in brackets. Example: "50%" becomes "50[%]" and "[a]" becomes
        /// "[[]a[]]".
        /// </summary>
        private static string EscapeLike(string s)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (char c in s)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append('[').Append(c).Append(']');
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }
        /// <summary>
        /// Rebuilds the list from dsClienti. It clears the items and groups first, so any previous
        /// selection is lost and the SelectedIndexChanged handler resets the details and buttons.
        /// </summary>
        private void CaricaListaSoluzioni()
        { 
            this.lstRight.Items.Clear();
            this.lstRight.Groups.Clear();

            //sistemare qui i gruppi sulla lista
            for (int iCategoria = 0; iCategoria < MyCategorie.Length; iCategoria++)//categorie, ovvero antintrusione o antincendio
            {
                for (int iTipoCentrali = 0; iTipoCentrali < MyCategorie[iCategoria].MyListCentrali.Length; iTipoCentrali++)
                {
                    // One group per type, keyed by its Tipo string, so rows can later be placed by
                    // their TIPOCENTRALE text.
                    this.lstRight.Groups.Add(MyCategorie[iCategoria].MyListCentrali[iTipoCentrali].Tipo, MyCategorie[iCategoria].MyListCentrali[iTipoCentrali].Descrizione);
                }

            }
            string sCondizione="";
            if (tvTipoProgetti.SelectedNode != null)
            {
                string[] strcod;
                // Node keys have the form "X#n". A key without exactly one '#' adds no type
                // condition.
                strcod = tvTipoProgetti.SelectedNode.Name.Split('#');
                if (strcod.Length == 2)
                {
                    switch (strcod[0])
                    {
                        case "C":
                            switch (strcod[1])
                            {
                                case "0":
                                    // Example: node "C#0" gives "(TIPOCENTRALE IN (0, 1))".
                                    sCondizione = "(TIPOCENTRALE IN " + this.sTipoCentraliCat0 + ")";
                                    break;
                            }
                            break;
                        case "T":
                            // Example: node "T#1" gives "(TIPOCENTRALE = 1)".
                            sCondizione = "(TIPOCENTRALE = " + strcod[1] + ")";
                            break;
                    }

                }
            }
            // The " AND" joins the type condition to the name test. With no node selected the
            // filter is only the NOME LIKE test, so every type is listed.
            if (sCondizione != "")
                sCondizione = sCondizione + " AND";
            // Wildcards are escaped first, then single quotes are doubled, so the text stays
            // inside the quoted literal. Example: O'Neil becomes O''Neil.
            string sRicerca = EscapeLike(txtRicerca.Text).Replace("'", "''");
            // Newest changes first, because of the DATAULTMODIFICA descending sort. An empty
            // search gives '%%', which matches every name.
            System.Data.DataRow[] drRows = dsClienti.Tables[0].Select(sCondizione + " NOME like '%" + sRicerca + "%'", "DATAULTMODIFICA desc");
            for (int iPosition = 0; iPosition < drRows.Length; iPosition++)
            {
                string[] strItem = new string[5];
                strItem[0] = drRows[iPosition]["NOME"].ToString();
                // The Modello column shows the catalogue description, not the raw model number.
                strItem[1] = CodificaDescrizione(drRows[iPosition]["TIPOCENTRALE"].ToString(), drRows[iPosition]["MODELLO"].ToString());
                strItem[2] = drRows[iPosition]["FIRMWARE"].ToString();
                strItem[3] = drRows[iPosition]["INDIRIZZO"].ToString();
                strItem[4] = drRows[iPosition]["CITTA"].ToString();
                ListViewItem lviItems = new ListViewItem(strItem);
                // The serial is kept in Tag so the selection handler can find the row again.
                lviItems.Tag = drRows[iPosition]["NUMEROSERIE"].ToString();
                // Looks up the group by the key added above. A TIPOCENTRALE value with no such
                // group gets a null group, so the item shows ungrouped.
                lviItems.Group = this.lstRight.Groups[drRows[iPosition]["TIPOCENTRALE"].ToString()];

                this.lstRight.Items.Add(lviItems);
            }
        }
        /// <summary>
        /// Order matters here: the catalogue comes before the list because CaricaListaSoluzioni
        /// needs MyCategorie and sTipoCentraliCat0, and the dataset must be loaded before it is
        /// filtered.
        /// </summary>
        private void frmApriSoluzione_Load(object sender, EventArgs e)
        {
            dsClienti = new System.Data.DataSet();
            CaricaStrutturaCentrali();
            CaricaTreeTipoProgetti();
            general.LoadCustomersToDataset(this.DatiGlobali.path_data + DatiGlobali.stA7DBfilesoluzioni, 0, ref dsClienti);
            CaricaListaSoluzioni();

        }
        /// <summary>
        /// KeyPreview is on in the designer, so Escape reaches the form even while a child control
        /// has focus. The Escape key code equals the escape character, 27.
        /// </summary>
        private void frmApriSoluzione_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (int)Keys.Escape)
                this.Close();
        }

        private void btnAnnulla_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clears the tree selection so the search covers all types, then refills the list with the
        /// typed text.
        /// </summary>
        private void btnCercaSoluzione_Click(object sender, EventArgs e)
        {
            this.tvTipoProgetti.SelectedNode = null;
            CaricaListaSoluzioni();
        }

        /// <summary>
        /// Each tree selection refilters at once, using the current search text as well.
        /// </summary>
        private void tvTipoProgetti_AfterSelect(object sender, TreeViewEventArgs e)
        {
            CaricaListaSoluzioni();
        }

        /// <summary>
        /// MultiSelect is off, so the count is 0 or 1. One selected item loads its row and fills
        /// the detail labels; none disables OK and Elimina and blanks the labels.
        /// </summary>
        private void lstRight_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView tmpLvr = (ListView)sender;
            if (tmpLvr.SelectedItems.Count == 1)
            {
                this.btnOK.Enabled = true;
                this.btnElimina.Enabled = true;
                // Tag holds the NUMEROSERIE text set in CaricaListaSoluzioni.
                PosCliente = System.Convert.ToInt32(tmpLvr.SelectedItems[0].Tag);
                // Takes the first row with that serial; the filter is a plain number comparison.
                drSoluzione = dsClienti.Tables[0].Select("NUMEROSERIE=" + PosCliente)[0];
                lblNomeSoluzione.Text = StringheFunct.CercaStringa(182, DatiGlobali.StringheGlobali, 104) + " " + drSoluzione["NOME"];
                lblTipoCentraliSoluzione.Text = StringheFunct.CercaStringa(182, DatiGlobali.StringheGlobali, 105) + " " 
                    + CodificaDescrizione(drSoluzione["TIPOCENTRALE"].ToString(), drSoluzione["MODELLO"].ToString());
                lblFirmwareSoluzione.Text = StringheFunct.CercaStringa(182, DatiGlobali.StringheGlobali, 106) + " " + drSoluzione["FIRMWARE"];
                lblIndirizzoSoluzione.Text = StringheFunct.CercaStringa(182, DatiGlobali.StringheGlobali, 107) + " " + drSoluzione["INDIRIZZO"];
                lblNotaSoluzione.Text = StringheFunct.CercaStringa(182, DatiGlobali.StringheGlobali, 126) + " " + drSoluzione["NOTE"];
                lblCittaSoluzione.Text = StringheFunct.CercaStringa(182, DatiGlobali.StringheGlobali, 109) + " " + drSoluzione["CITTA"];
                lblTelefonoSoluzione.Text = StringheFunct.CercaStringa(182, DatiGlobali.StringheGlobali, 108) + " " + drSoluzione["TELEFONO1"];
                lblDataCreSoluzione.Text = StringheFunct.CercaStringa(182, DatiGlobali.StringheGlobali, 110) + " " + drSoluzione["DATACREAZIONE"];
                lblDataModSoluzione.Text = StringheFunct.CercaStringa(182, DatiGlobali.StringheGlobali, 111) + " " + drSoluzione["DATAULTMODIFICA"];
                
            }
            else
            {
                this.btnOK.Enabled = false;
                this.btnElimina.Enabled = false;
                lblNomeSoluzione.Text = "";
                lblTipoCentraliSoluzione.Text = "";
                lblFirmwareSoluzione.Text = "";
                lblIndirizzoSoluzione.Text = "";
                lblNotaSoluzione.Text = "";
                lblCittaSoluzione.Text = "";
                lblTelefonoSoluzione.Text = "";
                lblDataModSoluzione.Text = "";
                lblDataCreSoluzione.Text = "";    
            }

        }
        /// <summary>
        /// Returns false, after showing a message, when the selected serial matches a Seriale in
        /// ArrayClienti. An empty array allows the delete.
        /// </summary>
        private bool isSoluzioneEliminabile()
        {
            int icodice = System.Convert.ToInt32(drSoluzione["NUMEROSERIE"]);
            //NON POSSO CANCELLARE LA SOLUZIONE USATA IN A7
            for (int i = 0; i < ArrayClienti.Length; i++)
            {
                if (icodice == ArrayClienti[i].Seriale)
                {
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(9484, DatiGlobali.StringheGlobali, 0));
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Asks for Yes/No confirmation, checks isSoluzioneEliminabile, and then deletes through
        /// the database class that matches the row's type.
        /// </summary>
        private void btnElimina_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(StringheFunct.CercaStringa(73, DatiGlobali.StringheGlobali, 0), "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
            {
                if (isSoluzioneEliminabile())
                {
                    Centrale1.database db;
                    Centrale2.Database dbCentrale2;
                    
                    // Only types "0" and "1" have a delete path. Any other type deletes nothing,
                    // but the list is still reloaded.
                    switch (drSoluzione["TIPOCENTRALE"].ToString())
                    {
                        case "0":
                            db = new Centrale1.database();
                            db.EliminaProgrammazione(System.Convert.ToInt32(drSoluzione["NUMEROSERIE"]), this.DatiGlobali.path_data + DatiGlobali.stA7DBfilesoluzioni);
                            break;
                        case "1":
                            dbCentrale2 = new Centrale2.Database(null, DatiGlobali.StringheGlobali);
                            dbCentrale2.EliminaProgrammazione(System.Convert.ToInt32(drSoluzione["NUMEROSERIE"]), this.DatiGlobali.path_data + DatiGlobali.stA7DBfilesoluzioni);
                            break;


                    }
                    // The reload below clears the selection, so the buttons that need a row are
                    // switched off here.
                    this.btnElimina.Enabled = false;
                    this.btnOK.Enabled = false;
                    this.btnConversione.Visible = false;
                    // Clears the old rows before reloading, so the deleted solution does not
                    // remain in the table.
                    dsClienti.Clear();
                    general.LoadCustomersToDataset(this.DatiGlobali.path_data + DatiGlobali.stA7DBfilesoluzioni, 0, ref dsClienti);
                    CaricaListaSoluzioni();
                    
                }
            }
        }

        /// <summary>
        /// btnOK has DialogResult OK in the designer, so the dialog closes after this handler. The
        /// handler only records the chosen CODICE in the recent list.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
           
            if(drSoluzione!=null)
            scriviultimasoluzione(drSoluzione["CODICE"].ToString());
        }


    }
}
