/*
 * Shows a panel's programming as a tree, with three grids (ugTast, ugProxi, ugEspa) beside it. The
 * constructor stores the shared data, fills the key prefixes in chiavi, sets the texts from the
 * string table, passes _RAM_Globale to general.Inizializza and builds the tree. Each branch child
 * is keyed with a chiavi prefix, "$" and an index, and captioned from the description tables in
 * _RAM_Globale. The aggiungi methods take an update flag: false adds the children, and true only
 * rewrites the captions of children that an earlier false call made, found by the same index.
 * _Cliente.Modello decides which terminals count as zones and how the voice message branch is laid
 * out.
 */
namespace Centrale2
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using myLib;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinTree;
    using System.IO.Ports;
    using System.Runtime.InteropServices;

    public partial class formMain : System.Windows.Forms.Form
    {
        // Tipi di Selezione
        private const byte SEL_TASTIERE = 0;
        private const byte SEL_PROXI = 1;
        private const byte SEL_ESPANSIONI = 2;

        public globaldef.globaldatatype _DatiGlobali;
        public globaldef.globaldatatype.DatiAnagrafici _Cliente;
        /// <summary>
        /// Holds the description tables that every tree caption and event text is read from. It is
        /// handed by ref to general.Inizializza in the constructor, before the tree is built.
        /// </summary>
        private general.Tag_RAM_Globale _RAM_Globale;
        public Infragistics.Win.UltraWinTabControl.UltraTabControl _ActiveTab;

        public UltraTreeNode nodoSelezionato;

        private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox1;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        public UltraTree ultraTree1;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource udTast;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource udProxi;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource udEspa;
        private ImageList imageList1;
        public Infragistics.Win.UltraWinTabControl.UltraTabControl tabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        public Infragistics.Win.UltraWinProgressBar.UltraProgressBar ProgressBar0;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Panel progressPanel;
        public Infragistics.Win.UltraWinProgressBar.UltraProgressBar progressBar1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private UltraGrid ugTast;
        private ImageList imageList2;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripTextBox toolStripTextBox1;
        private UltraGrid ugEspa;
        private UltraGrid ugProxi;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem toolStripMenuItem2;
        private PictureBox pbPaste;
        private PictureBox pbCopy;
        private PictureBox pbAnnulla;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor1;
        private ToolStripSeparator toolStripSeparator2;
        public ToolStripProgressBar toolStripProgressBar1;
        private ToolStrip toolStrip1;
        private ToolStrip toolStrip2;
        private ToolStripButton toolStripButton4;
        private ToolStripSeparator toolStripSeparator4;

        /// <summary>
        /// On Windows, LockWindowUpdate with a zero handle releases any drawing lock held on a
        /// window. The form calls it that way on load.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "LockWindowUpdate")]
        static extern bool LockWindowUpdateW32(IntPtr hWndLock);
        // user32 exists only on Windows: elsewhere there is no window lock to release.
        public static bool LockWindowUpdate(IntPtr hWndLock) { return Environment.OSVersion.Platform == PlatformID.Win32NT && LockWindowUpdateW32(hWndLock); }

        /// <summary>
        /// Does nothing beyond RicostruisciAlbero.
        /// </summary>
        public void RicaricaAlbero()
        {
            RicostruisciAlbero();
        }
        /// <summary>
        /// Every branch call passes update false, so the children are created, not renamed. Each
        /// count is the matching maximum from general. aggiungiDatiDefault runs first and
        /// aggiungiEventi runs last.
        /// </summary>
        public void RicostruisciAlbero()
        {
            aggiungiDatiDefault();
            aggiungiPartizioni(general.MAX_NUM_PARTIZIONI, false);
            aggiungiTimers(general.MAX_NUM_TIMERS, false);
            aggiungiTelefono(general.MAX_NUM_TELEFONO, false);
            aggiungiModoInserimento(general.MAX_NUM_MODI_INS, false);
            aggiungiChiavi(general.MAX_NUM_CHIAVI, false);
            aggiungiCodici(general.MAX_NUM_CODICI, false);
            aggiungiIntestazioniMessaggi(general.MAX_NUM_INTESTAZIONI_MESSAGGI, false);
            aggiungiEventi(general.MAX_NUM_EVENTI);
        }

        private string sKeyCopy = "";
        private string sKeyPaste = "";

        /// <summary>
        /// Key prefixes set by initChiavi. A tree key is a prefix, "$" and the item's index: for
        /// example, chiavi[1] + "$" + 3 gives "_LIVING_PARTIZIONI$3".
        /// </summary>
        public string[] chiavi = new string[19];

        public bool fl_CambioPaginaAbilitato = true;

        byte Quale = 255;

        public bool fromDoubleClick = false;


        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The steps run in an order that matters. The controls must exist before impostaLingua
        /// sets their texts. chiavi must be filled before the tree builds keys from it.
        /// _RAM_Globale must go through general.Inizializza before the captions are read from it.
        /// </summary>
        public formMain(ref globaldef.globaldatatype.DatiAnagrafici Cliente, ref globaldef.globaldatatype DatiGlobali,
            ref general.Tag_RAM_Globale RamGlobale,
            ref Infragistics.Win.UltraWinTabControl.UltraTabControl ActiveTab)
        {

            // Creates the controls that impostaLingua, the tree methods and the menu lines below
            // all reach.
            InitializeComponent();

            _DatiGlobali = DatiGlobali;
            _RAM_Globale = RamGlobale;
            _Cliente = Cliente;
            _ActiveTab = ActiveTab;

            // Must come before RicostruisciAlbero, whose node keys start with these prefixes.
            initChiavi(ref chiavi);

            impostaLingua();

            // _RAM_Globale is passed by ref, so what Inizializza leaves in it is what the tree
            // captions are read from.
            general.Inizializza(ref _RAM_Globale, _DatiGlobali, Cliente);

            // Builds the tree from _RAM_Globale before CompilaDataSet runs.
            RicostruisciAlbero();
            CompilaDataSet();

            this.contextMenuStrip1.Visible = false;
            this.ContextMenuStrip = this.contextMenuStrip1;

            // Nodes[3].Nodes[7] is the voice message branch that aggiungiIntestazioniMessaggi
            // fills. For models 4 and 5 it stays built but hidden.
            if ((this._Cliente.Modello == 5) || (this._Cliente.Modello == 4))
                this.ultraTree1.Nodes[3].Nodes[7].Visible = false;
        }

        /// <summary>
        /// Only replaces _Cliente; the tree is not rebuilt here. isZona and
        /// aggiungiIntestazioniMessaggi read _Cliente.Modello, so only their later calls see the
        /// new model.
        /// </summary>
        public void AggiornaCliente(globaldef.globaldatatype.DatiAnagrafici Cliente)
        {
            _Cliente = Cliente;
        }

        /// <summary>
        /// Shows the wait cursor while visual styles are enabled, the window lock is released and
        /// pending messages are handled, then restores the default cursor.
        /// </summary>
        private void formMain_Load(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            Application.EnableVisualStyles();
            // Passing a zero handle unlocks drawing rather than locking a window.
            LockWindowUpdate(System.IntPtr.Zero);
            // Lets the queued paint and layout messages run before the cursor goes back to
            // default.
            Application.DoEvents();

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

        }

        /// <summary>
        /// Slot positions are fixed: chiavi[1] is used for partitions, [2] for insertion modes, [4]
        /// for codes, [5] for keys, [6] for timers, [8] for telephone, and [11] and [12] for zones
        /// and outputs.
        /// </summary>
        private void initChiavi(ref string[] keys)
        {
            keys[0] = "_LIVING_CENTRALE";
            keys[1] = "_LIVING_PARTIZIONI";
            keys[2] = "_LIVING_MODI_INSERIMENTO";
            keys[3] = "_LIVING_UTENTI";
            keys[4] = "_LIVING_CODICI";
            keys[5] = "_LIVING_CHIAVI";
            keys[6] = "_LIVING_TIMER";
            keys[7] = "_LIVING_EVENTI";
            keys[8] = "_LIVING_TELEFONO";
            keys[9] = "_LIVING_LOGGER";
            keys[10] = "_LIVING_TERMINALI";
            keys[11] = "_LIVING_ZONE";
            keys[12] = "_LIVING_USCITE";
            keys[13] = "_LIVING_MESSAGGI_VOCALI";
            keys[14] = "_LIVING_TASTIERE";
            keys[15] = "_LIVING_PROXI";
            keys[16] = "_LIVING_ESPANSIONI";
            keys[17] = "_LIVING_SMARTLAN";
        }

        /// <summary>
        /// Reads every visible text from _DatiGlobali.StringheGlobali through
        /// StringheFunct.CercaStringa, by a number and a sub-index. This is why _DatiGlobali must
        /// be set before this runs.
        /// </summary>
        private void impostaLingua()
        {
            // si occupa di visualizzare le stringhe del programma, nella lingua scelta.
            this.ultraExpandableGroupBox1.Text = StringheFunct.CercaStringa(9000, _DatiGlobali.StringheGlobali, 101, true); //"Centrale Living"
            this.toolStripButton1.ToolTipText = StringheFunct.CercaStringa(9326, _DatiGlobali.StringheGlobali, 100, true
                ); //"Copia e Incolla"
            this.toolStripButton2.ToolTipText = StringheFunct.CercaStringa(9326, _DatiGlobali.StringheGlobali, 101, true
                ); //"Copia e Incolla"
            this.toolStripButton3.ToolTipText = StringheFunct.CercaStringa(9344, _DatiGlobali.StringheGlobali, 0, true
                ); //"Logger"

            this.ultraGroupBox1.Text = StringheFunct.CercaStringa(9001, _DatiGlobali.StringheGlobali, 114, true
                ); //"Tastiere connesse"
            this.ultraGroupBox2.Text = StringheFunct.CercaStringa(9001, _DatiGlobali.StringheGlobali, 115, true
                ); //"Proximity Readers connessi
            this.ultraGroupBox3.Text = StringheFunct.CercaStringa(9001, _DatiGlobali.StringheGlobali, 116, true
                ); //"Espansioni"

            this.ultraTabPageControl1.Tab.Text = StringheFunct.CercaStringa(9187, _DatiGlobali.StringheGlobali, 0, true
                );//"TASTIERE"
            this.ultraTabPageControl2.Tab.Text = StringheFunct.CercaStringa(9188, _DatiGlobali.StringheGlobali, 0, true
                );//"PROXI"

            // All three grids get the same caption on column 1.
            this.ugTast.DisplayLayout.Bands[0].Columns[1].Header.Caption = StringheFunct.CercaStringa(9005, _DatiGlobali.StringheGlobali, 0, true);
            this.ugProxi.DisplayLayout.Bands[0].Columns[1].Header.Caption = StringheFunct.CercaStringa(9005, _DatiGlobali.StringheGlobali, 0, true);
            this.ugEspa.DisplayLayout.Bands[0].Columns[1].Header.Caption = StringheFunct.CercaStringa(9005, _DatiGlobali.StringheGlobali, 0, true);

            // Column 2 of each grid is hidden on every run.
            this.ugTast.DisplayLayout.Bands[0].Columns[2].Hidden = true;
            this.ugProxi.DisplayLayout.Bands[0].Columns[2].Hidden = true;
            this.ugEspa.DisplayLayout.Bands[0].Columns[2].Hidden = true;

            this.toolStripButton4.Text = StringheFunct.CercaStringa(9365, _DatiGlobali.StringheGlobali, 0, true);
            // Read and write of the whole programming (Living_read_write) take the read/write texts.
            this.toolStripButton5.Text = this.toolStripButton1.ToolTipText + " *";
            this.toolStripButton6.Text = this.toolStripButton2.ToolTipText + " *";

        }

        /// <summary>
        /// Op 0 enables the tool strip, the tree and the tab control, and Op 1 disables all three.
        /// Any other value leaves them as they are.
        /// </summary>
        private void AbilitaDisabilitaOperazioni(byte Op)
        {

            switch (Op)
            {
                case 0:
                    toolStrip1.Enabled = true;
                    ultraTree1.Enabled = true;
                    tabControl1.Enabled = true;

                    break;
                case 1:
                    toolStrip1.Enabled = false;
                    ultraTree1.Enabled = false;
                    tabControl1.Enabled = false;

                    break;
            }
        }

        /// <summary>
        /// Works on the partitions branch, Nodes[3].Nodes[0]. For example, partizioni 3 with update
        /// false adds the keys "_LIVING_PARTIZIONI$0" to "$2", captioned aree[0] to aree[2]. With
        /// update true, children 0 to partizioni-1 must already exist, or the indexing fails.
        /// </summary>
        public void aggiungiPartizioni(byte partizioni, bool update)
        {
            byte e;

            for (e = 0; e < partizioni; e++)
            {
                // The update path finds a child by position, so it relies on the children still
                // being in the order the add path made them.
                if (update)
                    ultraTree1.Nodes[3].Nodes[0].Nodes[(int)e].Text = _RAM_Globale.Descrizioni.aree[e].descrizione;
                else
                    ultraTree1.Nodes[3].Nodes[0].Nodes.Add(chiavi[1] + "$" + e.ToString(), _RAM_Globale.Descrizioni.aree[e].descrizione);
            }
        }

        /// <summary>
        /// Works like aggiungiPartizioni on the timers branch, Nodes[3].Nodes[3], with chiavi[6]
        /// and the timers descriptions.
        /// </summary>
        public void aggiungiTimers(byte timers, bool update)
        {
            byte e;
            for (e = 0; e < timers; e++)
            {
                if (update)
                    ultraTree1.Nodes[3].Nodes[3].Nodes[(int)e].Text = _RAM_Globale.Descrizioni.timers[e].descrizione;
                else
                    ultraTree1.Nodes[3].Nodes[3].Nodes.Add(chiavi[6] + "$" + e.ToString(), _RAM_Globale.Descrizioni.timers[e].descrizione);
            }
        }

        /// <summary>
        /// Works like aggiungiPartizioni on the telephone branch, Nodes[3].Nodes[5], with chiavi[8]
        /// and the telefono descriptions.
        /// </summary>
        public void aggiungiTelefono(byte numtel, bool update)
        {
            byte e;

            for (e = 0; e < numtel; e++)
            {
                if (update)
                    ultraTree1.Nodes[3].Nodes[5].Nodes[(int)e].Text = _RAM_Globale.Descrizioni.telefono[e].descrizione;
                else
                    ultraTree1.Nodes[3].Nodes[5].Nodes.Add(chiavi[8] + "$" + e.ToString(), _RAM_Globale.Descrizioni.telefono[e].descrizione);
            }
        }

        /// <summary>
        /// Works like aggiungiPartizioni on the insertion modes branch, Nodes[3].Nodes[2], with
        /// chiavi[2] and the modins descriptions.
        /// </summary>
        public void aggiungiModoInserimento(byte modoIns, bool update)
        {
            byte e;

            for (e = 0; e < modoIns; e++)
            {
                if (update)
                    ultraTree1.Nodes[3].Nodes[2].Nodes[(int)e].Text = _RAM_Globale.Descrizioni.modins[e].descrizione;
                else
                    ultraTree1.Nodes[3].Nodes[2].Nodes.Add(chiavi[2] + "$" + e.ToString(), _RAM_Globale.Descrizioni.modins[e].descrizione);
            }
        }

        /// <summary>
        /// Keys sit one level deeper, under Nodes[3].Nodes[4].Nodes[1], keyed with chiavi[5] and
        /// captioned from the chiavi descriptions.
        /// </summary>
        public void aggiungiChiavi(byte keys, bool update)
        {
            byte e;

            for (e = 0; e < keys; e++)
            {
                if (update)
                    ultraTree1.Nodes[3].Nodes[4].Nodes[1].Nodes[(int)e].Text = _RAM_Globale.Descrizioni.chiavi[e].descrizione;
                else
                    ultraTree1.Nodes[3].Nodes[4].Nodes[1].Nodes.Add(chiavi[5] + "$" + e.ToString(), _RAM_Globale.Descrizioni.chiavi[e].descrizione);
            }
        }

        /// <summary>
        /// Codes sit under Nodes[3].Nodes[4].Nodes[0], keyed with chiavi[4] and captioned from the
        /// codici descriptions.
        /// </summary>
        public void aggiungiCodici(byte codici, bool update)
        {
            byte e;

            for (e = 0; e < codici; e++)
            {
                if (update)
                    ultraTree1.Nodes[3].Nodes[4].Nodes[0].Nodes[(int)e].Text = _RAM_Globale.Descrizioni.codici[e].descrizione;
                else
                    ultraTree1.Nodes[3].Nodes[4].Nodes[0].Nodes.Add(chiavi[4] + "$" + e.ToString(), _RAM_Globale.Descrizioni.codici[e].descrizione);
            }
        }

        // The keys last put under the zones' node and under the outputs' node, joined.
        private string[] zoneUscite = new string[2];

        /// <summary>
        /// The children of the zones' node (Nodes[3].Nodes[1].Nodes[0]): one for each terminal configured as a zone,
        /// as the zone events take them (isZona); and of the outputs' node (.Nodes[1]): one for each terminal of type
        /// 1 or 2, as the outputs' summary takes them. Each is keyed chiavi[11] or chiavi[12] + "$" + the logical
        /// terminal and captioned with its description. The nodes are made again only when the terminals change, so
        /// a node taken out with Delete stays out, and otherwise only the captions change.
        /// </summary>
        public void aggiungiZoneUscite()
        {
            // ramo 0 is the zones node and ramo 1 is the outputs node. chiavi[11 + ramo] picks the
            // matching prefix.
            for (int ramo = 0; ramo < 2; ramo++)
            {
                // The target collection of the current branch.
                Infragistics.Win.UltraWinTree.UltraTreeNodesCollection nodi = ultraTree1.Nodes[3].Nodes[1].Nodes[ramo].Nodes;
                System.Collections.Generic.List<string> voluti = new System.Collections.Generic.List<string>();
                for (int i = 0; i < general.MAX_NUM_TERMINALI; i++)
                {
                    byte tipo = _RAM_Globale.Terminali[i].tipo_term;
                    // A zone must be below general.MAX_NUM_ZONE and pass isZona. An output needs a
                    // physical address other than 255 and a type of 1 or 2. A type 2 terminal can
                    // therefore show up under both nodes.
                    if (ramo == 0 ? i < general.MAX_NUM_ZONE && isZona(i) : general.getFisico(_RAM_Globale, i) != 255 && (tipo == 1 || tipo == 2))
                        voluti.Add(chiavi[11 + ramo] + "$" + i.ToString());
                }
                // The joined key list works as a signature of the branch. zoneUscite starts as
                // nulls, which no joined string equals, so the first call always rebuilds both
                // nodes, even when a list is empty.
                if (zoneUscite[ramo] != string.Join(",", voluti))
                {
                    // Kept before Clear: a selected node cleared moves the selection, and the editor that closes comes back here.
                    zoneUscite[ramo] = string.Join(",", voluti);
                    nodi.Clear();
                    foreach (string chiave in voluti)
                        nodi.Add(chiave, "");
                }
                // Captions are rewritten on every call, rebuilt or not. The description index
                // comes from trovaDispositivo1 applied to the node key.
                for (int k = 0; k < nodi.Count; k++)
                    nodi[k].Text = _RAM_Globale.Descrizioni.logici[trovaDispositivo1(nodi[k].Key)].descrizione;
            }
        }

        /// <summary>
        /// Returns 0 for 19 and general.MESS_LIBERI for 20. These match the offsets that the "#"
        /// numbers in the message keys add: free messages count from 1, fixed ones from MESS_LIBERI
        /// + 1.
        /// </summary>
        private int DeterminaOrdinaleMsg(int tipo)
        {

            switch (tipo)
            {
                case 19:
                    return 0;
                case 20:
                    return general.MESS_LIBERI;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Fills the single header that models 0 and 2 have. Keys take the form
        /// "_LIVING_MESSAGGI_VOCALI$1&amp;e#n", using the fixed messages' group "1" and numbering.
        /// </summary>
        public void aggiungiSottoMessaggiB(short index, bool update, string Firmware)
        {
            byte e;

            // Starts at 2, so fixed messages 0 and 1 get no node, and child e - 2 holds message e.
            // For example, e = 2 is child 0, keyed "...$1&2#" + (3 + MESS_LIBERI).
            for (e = 2; e < general.MESS_FISSI; e++)
            {
                if (update)
                    ultraTree1.Nodes[3].Nodes[7].Nodes[index].Nodes[e - 2].Text = _RAM_Globale.descSoft.mess_fissi[e].descrizione;
                else
                    ultraTree1.Nodes[3].Nodes[7].Nodes[index].Nodes.Add("_LIVING_MESSAGGI_VOCALI$" + "1" + "&" + e.ToString() + "#" + (e + 1 + general.MESS_LIBERI).ToString(), _RAM_Globale.descSoft.mess_fissi[e].descrizione);
            }
        }

        /// <summary>
        /// Header 0 gets the free messages, numbered e + 1 after "#". Header 1 gets the fixed
        /// messages, numbered e + 1 + MESS_LIBERI, so the numbers of both groups run on without
        /// overlap. Free message 0 is "#1" and fixed message 0 is "#" + (MESS_LIBERI + 1).
        /// </summary>
        public void aggiungiSottoMessaggiV(short index, bool update, string Firmware)
        {
            byte e;
            // An index other than 0 or 1 matches no case and gets no children.
            switch (index)
            {
                case 0:
                    for (e = 0; e < general.MESS_LIBERI; e++)
                    {
                        if (update)
                            ultraTree1.Nodes[3].Nodes[7].Nodes[index].Nodes[e].Text = _RAM_Globale.descSoft.mess_liberi[e].descrizione;
                        else
                            ultraTree1.Nodes[3].Nodes[7].Nodes[index].Nodes.Add("_LIVING_MESSAGGI_VOCALI$" + index.ToString() + "&" + e.ToString() + "#" + (e + 1).ToString(), _RAM_Globale.descSoft.mess_liberi[e].descrizione);
                    }

                    break;
                case 1:
                    for (e = 0; e < general.MESS_FISSI; e++)
                    {
                        if (update)
                            ultraTree1.Nodes[3].Nodes[7].Nodes[index].Nodes[e].Text = _RAM_Globale.descSoft.mess_fissi[e].descrizione;
                        else
                            ultraTree1.Nodes[3].Nodes[7].Nodes[index].Nodes.Add("_LIVING_MESSAGGI_VOCALI$" + index.ToString() + "&" + e.ToString() + "#" + (e + 1 + general.MESS_LIBERI).ToString(), _RAM_Globale.descSoft.mess_fissi[e].descrizione);
                    }

                    break;

            }

        }

        /// <summary>
        /// Models 0 and 2 get one header holding part of the fixed messages. The other models get
        /// NMessaggi headers, of which only 0 and 1 get children.
        /// </summary>
        public void aggiungiIntestazioniMessaggi(byte NMessaggi, bool update)
        {
            byte e;

            if ((_Cliente.Modello == 0) || (_Cliente.Modello == 2))
            {
                // The header sits at position 0 but is keyed "$1", the same group number its
                // children carry.
                if (!update)
                    ultraTree1.Nodes[3].Nodes[7].Nodes.Add("_LIVING_MESSAGGI_VOCALI$1", StringheFunct.CercaStringa(9081, _DatiGlobali.StringheGlobali, 101, true));
                aggiungiSottoMessaggiB(0, update, _Cliente.Firmware);
            }
            else
            {
                for (e = 0; e < NMessaggi; e++)
                {
                    // The header must be added before aggiungiSottoMessaggiV runs, since that
                    // method reaches it as Nodes[index]. Header e takes sub-index 100 + e in the
                    // string table.
                    if (!update)
                        ultraTree1.Nodes[3].Nodes[7].Nodes.Add("_LIVING_MESSAGGI_VOCALI$" + e.ToString(), StringheFunct.CercaStringa(9081, _DatiGlobali.StringheGlobali, (100 + e), true));
                    aggiungiSottoMessaggiV(e, update, _Cliente.Firmware);
                }

            }
        }

        /// <summary>
        /// True only for terminal type 3.
        /// </summary>
        public bool isDouble(int term)
        {
            return (_RAM_Globale.Terminali[term].tipo_term == 3);
        }

        /// <summary>
        /// A physical address of 255 means no zone. Models 0, 1 and 4 exclude physical addresses 5
        /// to 9. Otherwise, types 0, 2 and 3 are zones. For example, model 1 with address 7 gives
        /// false whatever the type, while model 2 with address 7 and type 0 gives true.
        /// </summary>
        public bool isZona(int term)
        {
            byte fisico = general.getFisico(_RAM_Globale, term);
            if (fisico != 255)
            {
                if (((_Cliente.Modello == 0) || (_Cliente.Modello == 1) || (_Cliente.Modello == 4)) && (fisico > 4) && (fisico < 10))
                    return false;
                else
                {
                    if (_RAM_Globale.Terminali[term].tipo_term == 0)

                        return true;
                    else if (_RAM_Globale.Terminali[term].tipo_term == 2)
                        return true;
                    else if (_RAM_Globale.Terminali[term].tipo_term == 3)
                        return true;
                    else
                        return false;
                }
            }
            else
                return false;
        }


        /// <summary>
        /// Picks the description table that matches the event detail and returns the entry at i.
        /// Zone entries come from logici, trimmed. Partition entries come from aree, not trimmed.
        /// Codes, keys, keypads, proxi, telephone and timers use their own tables. A supertasto
        /// uses string 9339 with sub-index 100 + i. An unmatched detail gives "".
        /// </summary>
        private string CodificaDescrizioneEventi(int dettaglio, int i)
        {
            try
            {
                if (dettaglio == general.IDX_ALLARME_ZONA)
                    return _RAM_Globale.Descrizioni.logici[i].descrizione.Trim();
                else if (dettaglio == general.IDX_SABOTAGGIO_TERMINALE)
                    return _RAM_Globale.Descrizioni.logici[i].descrizione.Trim();
                else if (dettaglio == general.IDX_ALLARME_PARTIZIONE_INS_TOTALE)
                    return _RAM_Globale.Descrizioni.aree[i].descrizione;
                else if (dettaglio == general.IDX_ALLARME_PARTIZIONE_INS_PERIMETRALE)
                    return _RAM_Globale.Descrizioni.aree[i].descrizione;
                else if (dettaglio == general.IDX_SABOTAGGIO_PARTIZIONE)
                    return _RAM_Globale.Descrizioni.aree[i].descrizione;
                else if (dettaglio == general.IDX_ESCLUSIONE_ZONA)
                    return _RAM_Globale.Descrizioni.logici[i].descrizione.Trim();
                else if (dettaglio == general.IDX_PARTIZIONE_NON_PRONTA_INS)
                    return _RAM_Globale.Descrizioni.aree[i].descrizione;
                else if (dettaglio == general.IDX_RICHIESTA_INS_PARTIZIONE)
                    return _RAM_Globale.Descrizioni.aree[i].descrizione;
                else if (dettaglio == general.IDX_RICHIESTA_INS_PARTIZIONE_STAY)
                    return _RAM_Globale.Descrizioni.aree[i].descrizione;
                else if (dettaglio == general.IDX_INSERIMENTO_EFF_PART)
                    return _RAM_Globale.Descrizioni.aree[i].descrizione;
                else if (dettaglio == general.IDX_INSERIMENTO_EFF_PART_STAY)
                    return _RAM_Globale.Descrizioni.aree[i].descrizione;
                else if (dettaglio == general.IDX_RESET_PARTIZIONE)
                    return _RAM_Globale.Descrizioni.aree[i].descrizione;
                else if (dettaglio == general.IDX_TEMPO_DI_USCITA_PARTIZIONE)
                    return _RAM_Globale.Descrizioni.aree[i].descrizione;
                else if (dettaglio == general.IDX_TEMPO_DI_INGRESSO_PARTIZIONE)
                    return _RAM_Globale.Descrizioni.aree[i].descrizione;
                else if (dettaglio == general.IDX_TEMPO_DI_PREAVVISO_PARTIZIONE)
                    return _RAM_Globale.Descrizioni.aree[i].descrizione;
                else if (dettaglio == general.IDX_RICHIESTA_STRAORDINARIO_PARTIZIONE)
                    return _RAM_Globale.Descrizioni.aree[i].descrizione;
                else if (dettaglio == general.IDX_CAMPANELLO_PARTIZIONE)
                    return _RAM_Globale.Descrizioni.aree[i].descrizione;
                else if (dettaglio == general.IDX_RICONOSCIMENTO_CODICE_UTENTE)
                    return _RAM_Globale.Descrizioni.codici[i].descrizione;
                else if (dettaglio == general.IDX_RICONOSCIMENTO_CHIAVE_VALIDA)
                    return _RAM_Globale.Descrizioni.chiavi[i].descrizione;
                else if (dettaglio == general.IDX_RICONOSCIMENTO_CODICE_SU_TASTIERA)
                    return _RAM_Globale.Descrizioni.tastiere[i].descrizione;
                else if (dettaglio == general.IDX_RICONOSCIMENTO_CHIAVE_SU_LETTORE)
                    return _RAM_Globale.Descrizioni.proxi[i].descrizione;
                else if (dettaglio == general.IDX_RICONOSCIMENTO_CODICE_SU_PARTIZIONE)
                    return _RAM_Globale.Descrizioni.aree[i].descrizione;
                else if (dettaglio == general.IDX_RICONOSCIMENTO_CHIAVE_SU_PARTIZIONE)
                    return _RAM_Globale.Descrizioni.aree[i].descrizione;
                else if (dettaglio == general.IDX_TELEFONATA_FALLITA)
                    return _RAM_Globale.Descrizioni.telefono[i].descrizione;
                else if (dettaglio == general.IDX_TIMER)
                    return _RAM_Globale.Descrizioni.timers[i].descrizione;
                else if (dettaglio == general.IDX_SUPERTASTO)
                    return StringheFunct.CercaStringa(9339, _DatiGlobali.StringheGlobali, 100 + i, true);
                else
                    return "";
            }
            catch
            {
                // Any exception, such as i falling outside a table, gives an empty text rather
                // than reaching the caller.
                return "";
            }

        }


    }
}
