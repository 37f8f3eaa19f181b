/*
 * Edits the configuration of one or more central-unit events held in the shared RAM image, shows
 * it on a Windows Forms dialog, and moves it to and from the device through Comm. The constructor
 * turns each caller-supplied event number into an absolute index into _ram.eventi by adding the
 * base offset of its detail category. Load then fills captions and combo lists, copies the first
 * event into the controls and lays out the voice-message preview grid. Edits reach _ram only
 * through formTostruct, which runs on closing, before a write and before printing. The preview
 * buttons queue message numbers that a timer plays one at a time through native functions of
 * messaggi_ability.dll.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Security.Cryptography;
using myLib;
using globaldef;
using Infragistics.Win.UltraWinTree;

namespace Centrale2
{
    /// <summary>
    /// The same form can edit several events at once when _nDev is above 1. The controls always
    /// show the first event, and saving writes the same control state to every listed event.
    /// </summary>
    public class Living_eventi : Form
    {

        public globaldef.globaldatatype _DatiGlobali;
        public general.Tag_RAM_Globale _ram;
        /// <summary>
        /// Absolute event indices into _ram.eventi once the constructor has added each category's
        /// LBound. The first entry is the one shown in the controls, and several fields are written
        /// only to it.
        /// </summary>
        int[] _EVENTO;
        Infragistics.Win.UltraWinTree.UltraTree _tree;
        /// <summary>
        /// Number of entries of _EVENTO that are read, written and saved. When it is above 1, every
        /// loop runs from 0 to _nDev - 1, so it must not exceed the length of _EVENTO.
        /// </summary>
        byte _nDev;
        /// <summary>
        /// Detail category for each event, parallel to _EVENTO. DeterminaLUBound uses it to pick
        /// the index block, and only its first entry is passed to the report.
        /// </summary>
        int[] _Dettaglio;
        Infragistics.Win.UltraWinProgressBar.UltraProgressBar _pb;

        public globaldef.globaldatatype.DatiAnagrafici _Cliente;
        /// <summary>
        /// Main window whose ultraTree1 and tabControl1 are disabled by AbilitaDisabilitaOperazioni
        /// while a device transfer runs.
        /// </summary>
        formMain _myForm;

        /// <summary>
        /// Native call that receives the whole message flash image, its size and a message number,
        /// plus the path taken from _DatiGlobali.path_msg as the last argument. Only
        /// AscoltaMessaggio calls it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("messaggi_ability.dll", EntryPoint = "play_message", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        static extern bool play_message(byte[] bufmsg, int length, int NMess, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)]string Canale);

        [System.Runtime.InteropServices.DllImport("messaggi_ability.dll", EntryPoint = "stop_message", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        static extern bool stop_message();

        /// <summary>
        /// Returns a length for the given message. timerPLAYOUT_Tick divides it by 10, uses the
        /// result as seconds, and delays the next queued message by that much plus half a second.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("messaggi_ability.dll", EntryPoint = "load_message_features", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        static extern int load_message_features(byte[] bufmsg, int length, int nMess);
        /// <summary>
        /// Lets AscoltaMessaggio skip message slots that the DLL reports as empty, so playback is
        /// started only for slots with content.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("messaggi_ability.dll", EntryPoint = "message_is_void", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        static extern bool message_is_void(byte[] bufmsg, int length, int nMess);

        /// <summary>
        /// Called once in the constructor, before the controls are built and before any other call
        /// into this DLL from the form.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("messaggi_ability.dll", EntryPoint = "InizializzaOggetti", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        static extern bool InizializzaOggetti();

        /// <summary>
        /// Converts the caller's relative event numbers in place: EVENTI is the same array object
        /// the caller passed, so after construction it holds absolute indices. Example: for an
        /// alarm-zone entry the offset is 0 and the number is unchanged. For a terminal-sabotage
        /// entry of 2, with MAX_NUM_ZONE + MAX_NUM_ZONE_DOUBLING equal to, say, 40, the stored
        /// index becomes 42.
        /// </summary>
        public Living_eventi(ref general.Tag_RAM_Globale ram, ref globaldef.globaldatatype DatiGlobali, int[] EVENTI, Infragistics.Win.UltraWinTree.UltraTree myTree, byte nDev, Infragistics.Win.UltraWinProgressBar.UltraProgressBar pb, ref globaldef.globaldatatype.DatiAnagrafici cliente, int[] Dettaglio, formMain myForm)
        {
            // LBound and UBound keep their values across loop iterations. A detail code that
            // DeterminaLUBound does not recognise therefore reuses the previous event's offset, or
            // 0 for the first event.
            short LBound = 0;
            short UBound = 0;
            _Cliente = cliente;
            _EVENTO = EVENTI;
            _Dettaglio = Dettaglio;
            // The byte counter limits the loop to 255 events. _Dettaglio must have at least as
            // many entries as EVENTI, or indexing throws.
            for (byte i = 0; i < _EVENTO.Length; i++)
            {
                DeterminaLUBound(_Dettaglio[i], ref LBound, ref UBound);
                // Only LBound is needed for the conversion; the range end computed alongside it is
                // not used here.
                _EVENTO[i] = LBound + _EVENTO[i];
            }
            _ram = ram;
            _DatiGlobali = DatiGlobali;
            _tree = myTree;
            _nDev = nDev;
            _pb = pb;
            _myForm = myForm;
            // The DLL objects are initialised before the designer builds the controls. Parameters
            // are applied after InitializeComponent because they act on the already built panel2.
            InizializzaOggetti();
            InitializeComponent();
            inizializzaParametri();
        }

        #region Codice Generato da Progettazione Win Form

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ad indicare se eliminare risorse gestite.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created container that owns timerPLAYOUT, so disposing
            // it also releases the timer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel2 hosts a grid of bordered panels. The left cells hold the five phone-number labels
        /// and option captions, panel8 and panel9 hold five check editors each, and the right
        /// columns hold the output combos and the option check editors.
        /// </summary>
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// ultraCheckEditor16 to 20 sit in panel9 and map, through their Tag, to bits 0 to 4 of
        /// numtelOff_loggable. ultraCheckEditor1 to 4 and 6 sit in panel8 and map the same way to
        /// numtelOn_classCode.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor16;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor17;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor18;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor19;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor20;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor6;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor3;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor4;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor1;
        private Infragistics.Win.Misc.UltraLabel lbNumtel5;
        private Infragistics.Win.Misc.UltraLabel lbNumtel4;
        private Infragistics.Win.Misc.UltraLabel lbNumtel3;
        private Infragistics.Win.Misc.UltraLabel lbNumtel2;
        private Infragistics.Win.Misc.UltraLabel lbNumtel1;
        /// <summary>
        /// Option check editors. Each is tied to one named bit of numtelOff_loggable in
        /// formTostruct and structToForm.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ckCancCoda;
        private Infragistics.Win.Misc.UltraLabel lbCancCoda;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cklogoff;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ckEvPer;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cklogon;
        private Infragistics.Win.Misc.UltraLabel lbEvPer;
        private Infragistics.Win.Misc.UltraLabel lbMemoria;
        private Infragistics.Win.Misc.UltraLabel lbUscita;
        private Infragistics.Win.Misc.UltraLabel lbrip;
        private Infragistics.Win.Misc.UltraLabel lbattiva;
        private Infragistics.Win.Misc.UltraLabel lbazioni;

        /// <summary>
        /// ultraComboEditor11 and ultraComboEditor1 carry the output numbers for uscita_on and
        /// uscita_off. What is stored is the item value, not the item's position in the list.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor11;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

        private System.Windows.Forms.ToolStripButton toolStripButton2;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// Passed by reference to the Comm read and write calls during transfers; the designer
        /// creates it hidden.
        /// </summary>
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox BoxAvvisatoreVocale;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private System.Windows.Forms.CheckBox checkBox21;
        /// <summary>
        /// Message selector. Value 0 is the none item; every other value is a message number
        /// shifted as described in CaricaComboMessaggi.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor3;
        private System.Windows.Forms.CheckBox checkBox29;
        private System.Windows.Forms.Label label4;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox1;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        /// <summary>
        /// Masked editor for the class code digit that is stored in bits 12 and up of
        /// numtelOn_classCode. ultraTextEditor2 and ultraTextEditor3 hold two hex digits each for
        /// the activation and restore event codes.
        /// </summary>
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit ultraTextEditor1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel36;
        private System.Windows.Forms.Panel panel35;
        private System.Windows.Forms.Panel panel34;
        private System.Windows.Forms.Panel panel33;
        private System.Windows.Forms.Panel panel31;
        private System.Windows.Forms.Panel panel27;
        private System.Windows.Forms.Panel panel28;
        private System.Windows.Forms.Panel panel29;
        private System.Windows.Forms.Panel panel30;
        private System.Windows.Forms.Panel panel23;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Panel panel24;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.Panel panel25;
        private System.Windows.Forms.Panel panel26;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.Panel panel22;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Panel panel18;

        private System.Windows.Forms.CheckBox checkBox25;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Drives sequential playback: each tick plays one queued message and reschedules itself
        /// for when that message should have finished.
        /// </summary>
        private System.Windows.Forms.Timer timerPLAYOUT;
        /// <summary>
        /// Play queue of message numbers, where -1 marks an empty slot. PlayOutMsg refills it from
        /// the start, and each timer tick consumes the first non-empty slot.
        /// </summary>
        private short[] BufferMessaggiPlay = new short[10];
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblMAN;
        private System.Windows.Forms.Label lblRIP;
        private System.Windows.Forms.Label lblAUT;
        private System.Windows.Forms.Label lblAUTEV;
        private System.Windows.Forms.Label lblAUTRIP;
        private System.Windows.Forms.Label lblMANEV;
        private System.Windows.Forms.Label lblMANRIP;
        private System.Windows.Forms.Label lblMSG;
        private System.Windows.Forms.Label lblIND;
        /// <summary>
        /// Preview grid cells. Aut/Man selects the column pair, Ev/Rip selects the event or restore
        /// column, and Msg/IND/Rip selects the row. Each cell's Tag is 1 when
        /// AggiornaPannelloSchema marks it playable and 0 otherwise.
        /// </summary>
        private System.Windows.Forms.PictureBox pbAutRipRip;
        private System.Windows.Forms.PictureBox pbAutEvMsg;
        private System.Windows.Forms.PictureBox pbAutRipMsg;
        private System.Windows.Forms.PictureBox pbManEvMsg;
        private System.Windows.Forms.PictureBox pbManRipMsg;
        private System.Windows.Forms.PictureBox pbAutEvIND;
        private System.Windows.Forms.PictureBox pbAutRipIND;
        private System.Windows.Forms.PictureBox pbManEvIND;
        private System.Windows.Forms.PictureBox pbManRipIND;
        /// <summary>
        /// pbOK and pbOKDIS stay hidden. They only supply the enabled and disabled images that are
        /// copied onto the message cells.
        /// </summary>
        private System.Windows.Forms.PictureBox pbOK;
        private System.Windows.Forms.PictureBox pbOKDIS;
        /// <summary>
        /// The four test buttons call PlayOutMsg with indices 3, 2, 1 and 4 respectively, as wired
        /// in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Button btnTest3;
        private System.Windows.Forms.Button btnTest2;
        private System.Windows.Forms.Button btnTest1;
        private System.Windows.Forms.Button btnTest4;
        private System.Windows.Forms.Panel panel37;

        /// <summary>
        /// Designer layout. The Tag strings 0 to 4 on the check editors in panel8 and panel9 are
        /// the bit numbers used by formTostruct and structToForm, so changing a Tag moves which bit
        /// that box controls. PlayOutMsg looks up the preview picture boxes by their Name strings,
        /// so renaming them stops playback. The timer's initial interval of 1 ms is replaced before
        /// every start.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Living_eventi));
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel36 = new System.Windows.Forms.Panel();
            this.panel35 = new System.Windows.Forms.Panel();
            this.panel34 = new System.Windows.Forms.Panel();
            this.panel33 = new System.Windows.Forms.Panel();
            this.panel31 = new System.Windows.Forms.Panel();
            this.panel27 = new System.Windows.Forms.Panel();
            this.panel28 = new System.Windows.Forms.Panel();
            this.ckCancCoda = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.panel29 = new System.Windows.Forms.Panel();
            this.panel30 = new System.Windows.Forms.Panel();
            this.lbCancCoda = new Infragistics.Win.Misc.UltraLabel();
            this.panel23 = new System.Windows.Forms.Panel();
            this.panel19 = new System.Windows.Forms.Panel();
            this.cklogoff = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.panel24 = new System.Windows.Forms.Panel();
            this.ckEvPer = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.panel20 = new System.Windows.Forms.Panel();
            this.cklogon = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.panel25 = new System.Windows.Forms.Panel();
            this.panel26 = new System.Windows.Forms.Panel();
            this.lbEvPer = new Infragistics.Win.Misc.UltraLabel();
            this.panel21 = new System.Windows.Forms.Panel();
            this.panel22 = new System.Windows.Forms.Panel();
            this.lbMemoria = new Infragistics.Win.Misc.UltraLabel();
            this.panel15 = new System.Windows.Forms.Panel();
            this.ultraComboEditor1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.panel16 = new System.Windows.Forms.Panel();
            this.ultraComboEditor11 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.panel17 = new System.Windows.Forms.Panel();
            this.panel18 = new System.Windows.Forms.Panel();
            this.lbUscita = new Infragistics.Win.Misc.UltraLabel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.ultraCheckEditor16 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor17 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor18 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor19 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor20 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.panel10 = new System.Windows.Forms.Panel();
            this.lbrip = new Infragistics.Win.Misc.UltraLabel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.ultraCheckEditor6 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor3 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor4 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditor1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbattiva = new Infragistics.Win.Misc.UltraLabel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lbNumtel5 = new Infragistics.Win.Misc.UltraLabel();
            this.lbNumtel4 = new Infragistics.Win.Misc.UltraLabel();
            this.lbNumtel3 = new Infragistics.Win.Misc.UltraLabel();
            this.lbNumtel2 = new Infragistics.Win.Misc.UltraLabel();
            this.lbNumtel1 = new Infragistics.Win.Misc.UltraLabel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lbazioni = new Infragistics.Win.Misc.UltraLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.BoxAvvisatoreVocale = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblMAN = new System.Windows.Forms.Label();
            this.lblRIP = new System.Windows.Forms.Label();
            this.lblAUT = new System.Windows.Forms.Label();
            this.lblAUTEV = new System.Windows.Forms.Label();
            this.lblAUTRIP = new System.Windows.Forms.Label();
            this.lblMANEV = new System.Windows.Forms.Label();
            this.lblMANRIP = new System.Windows.Forms.Label();
            this.lblMSG = new System.Windows.Forms.Label();
            this.lblIND = new System.Windows.Forms.Label();
            this.pbAutRipRip = new System.Windows.Forms.PictureBox();
            this.pbAutEvMsg = new System.Windows.Forms.PictureBox();
            this.pbAutRipMsg = new System.Windows.Forms.PictureBox();
            this.pbManEvMsg = new System.Windows.Forms.PictureBox();
            this.pbManRipMsg = new System.Windows.Forms.PictureBox();
            this.pbAutEvIND = new System.Windows.Forms.PictureBox();
            this.pbAutRipIND = new System.Windows.Forms.PictureBox();
            this.pbManEvIND = new System.Windows.Forms.PictureBox();
            this.pbManRipIND = new System.Windows.Forms.PictureBox();
            this.pbOK = new System.Windows.Forms.PictureBox();
            this.pbOKDIS = new System.Windows.Forms.PictureBox();
            this.btnTest3 = new System.Windows.Forms.Button();
            this.btnTest2 = new System.Windows.Forms.Button();
            this.btnTest1 = new System.Windows.Forms.Button();
            this.btnTest4 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.checkBox29 = new System.Windows.Forms.CheckBox();
            this.ultraComboEditor3 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.checkBox21 = new System.Windows.Forms.CheckBox();
            this.ultraExpandableGroupBox1 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ultraTextEditor1 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.ultraTextEditor3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditor2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel37 = new System.Windows.Forms.Panel();
            this.checkBox25 = new System.Windows.Forms.CheckBox();
            this.timerPLAYOUT = new System.Windows.Forms.Timer(this.components);
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            panel2.SuspendLayout();
            this.panel28.SuspendLayout();
            this.panel30.SuspendLayout();
            this.panel19.SuspendLayout();
            this.panel24.SuspendLayout();
            this.panel20.SuspendLayout();
            this.panel26.SuspendLayout();
            this.panel22.SuspendLayout();
            this.panel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor1)).BeginInit();
            this.panel16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor11)).BeginInit();
            this.panel18.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel3.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BoxAvvisatoreVocale)).BeginInit();
            this.BoxAvvisatoreVocale.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAutRipRip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAutEvMsg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAutRipMsg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbManEvMsg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbManRipMsg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAutEvIND)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAutRipIND)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbManEvIND)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbManRipIND)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOKDIS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).BeginInit();
            this.ultraExpandableGroupBox1.SuspendLayout();
            this.ultraExpandableGroupBoxPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).BeginInit();
            this.panel37.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel36);
            this.panel2.Controls.Add(this.panel35);
            this.panel2.Controls.Add(this.panel34);
            this.panel2.Controls.Add(this.panel33);
            this.panel2.Controls.Add(this.panel31);
            this.panel2.Controls.Add(this.panel27);
            this.panel2.Controls.Add(this.panel28);
            this.panel2.Controls.Add(this.panel29);
            this.panel2.Controls.Add(this.panel30);
            this.panel2.Controls.Add(this.panel23);
            this.panel2.Controls.Add(this.panel19);
            this.panel2.Controls.Add(this.panel24);
            this.panel2.Controls.Add(this.panel20);
            this.panel2.Controls.Add(this.panel25);
            this.panel2.Controls.Add(this.panel26);
            this.panel2.Controls.Add(this.panel21);
            this.panel2.Controls.Add(this.panel22);
            this.panel2.Controls.Add(this.panel15);
            this.panel2.Controls.Add(this.panel16);
            this.panel2.Controls.Add(this.panel17);
            this.panel2.Controls.Add(this.panel18);
            this.panel2.Controls.Add(this.panel9);
            this.panel2.Controls.Add(this.panel10);
            this.panel2.Controls.Add(this.panel8);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.panel7);
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Location = new System.Drawing.Point(2, 26);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(693, 326);
            this.panel2.TabIndex = 24;
            // 
            // panel36
            // 
            this.panel36.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel36.Location = new System.Drawing.Point(1, 241);
            this.panel36.Name = "panel36";
            this.panel36.Size = new System.Drawing.Size(60, 35);
            this.panel36.TabIndex = 31;
            // 
            // panel35
            // 
            this.panel35.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel35.Location = new System.Drawing.Point(1, 207);
            this.panel35.Name = "panel35";
            this.panel35.Size = new System.Drawing.Size(60, 35);
            this.panel35.TabIndex = 30;
            // 
            // panel34
            // 
            this.panel34.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel34.Location = new System.Drawing.Point(1, 275);
            this.panel34.Name = "panel34";
            this.panel34.Size = new System.Drawing.Size(60, 35);
            this.panel34.TabIndex = 29;
            this.panel34.Tag = "pnlA";
            // 
            // panel33
            // 
            this.panel33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel33.Location = new System.Drawing.Point(1, 173);
            this.panel33.Name = "panel33";
            this.panel33.Size = new System.Drawing.Size(60, 35);
            this.panel33.TabIndex = 28;
            // 
            // panel31
            // 
            this.panel31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel31.Location = new System.Drawing.Point(1, 63);
            this.panel31.Name = "panel31";
            this.panel31.Size = new System.Drawing.Size(60, 111);
            this.panel31.TabIndex = 26;
            // 
            // panel27
            // 
            this.panel27.BackColor = System.Drawing.SystemColors.Control;
            this.panel27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel27.Location = new System.Drawing.Point(492, 241);
            this.panel27.Name = "panel27";
            this.panel27.Size = new System.Drawing.Size(197, 35);
            this.panel27.TabIndex = 25;
            // 
            // panel28
            // 
            this.panel28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel28.Controls.Add(this.ckCancCoda);
            this.panel28.Location = new System.Drawing.Point(296, 241);
            this.panel28.Name = "panel28";
            this.panel28.Size = new System.Drawing.Size(197, 35);
            this.panel28.TabIndex = 9;
            // 
            // ckCancCoda
            // 
            this.ckCancCoda.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.ckCancCoda.Location = new System.Drawing.Point(90, 6);
            this.ckCancCoda.Name = "ckCancCoda";
            this.ckCancCoda.Size = new System.Drawing.Size(15, 20);
            this.ckCancCoda.TabIndex = 0;
            // 
            // panel29
            // 
            this.panel29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel29.Location = new System.Drawing.Point(259, 241);
            this.panel29.Name = "panel29";
            this.panel29.Size = new System.Drawing.Size(38, 35);
            this.panel29.TabIndex = 23;
            // 
            // panel30
            // 
            this.panel30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel30.Controls.Add(this.lbCancCoda);
            this.panel30.Location = new System.Drawing.Point(60, 241);
            this.panel30.Name = "panel30";
            this.panel30.Size = new System.Drawing.Size(200, 35);
            this.panel30.TabIndex = 22;
            // 
            // lbCancCoda
            // 
            this.lbCancCoda.Location = new System.Drawing.Point(3, 6);
            this.lbCancCoda.Name = "lbCancCoda";
            this.lbCancCoda.Size = new System.Drawing.Size(189, 20);
            this.lbCancCoda.TabIndex = 0;
            this.lbCancCoda.Text = "ultraLabel17";
            // 
            // panel23
            // 
            this.panel23.BackColor = System.Drawing.SystemColors.Control;
            this.panel23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel23.Location = new System.Drawing.Point(492, 207);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(197, 35);
            this.panel23.TabIndex = 17;
            // 
            // panel19
            // 
            this.panel19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel19.Controls.Add(this.cklogoff);
            this.panel19.Location = new System.Drawing.Point(492, 275);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(197, 35);
            this.panel19.TabIndex = 7;
            this.panel19.Tag = "pnlA";
            // 
            // cklogoff
            // 
            this.cklogoff.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.cklogoff.Location = new System.Drawing.Point(89, 6);
            this.cklogoff.Name = "cklogoff";
            this.cklogoff.Size = new System.Drawing.Size(17, 20);
            this.cklogoff.TabIndex = 10;
            // 
            // panel24
            // 
            this.panel24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel24.Controls.Add(this.ckEvPer);
            this.panel24.Location = new System.Drawing.Point(296, 207);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(197, 35);
            this.panel24.TabIndex = 8;
            // 
            // ckEvPer
            // 
            this.ckEvPer.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.ckEvPer.Location = new System.Drawing.Point(90, 6);
            this.ckEvPer.Name = "ckEvPer";
            this.ckEvPer.Size = new System.Drawing.Size(15, 20);
            this.ckEvPer.TabIndex = 0;
            // 
            // panel20
            // 
            this.panel20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel20.Controls.Add(this.cklogon);
            this.panel20.Location = new System.Drawing.Point(296, 275);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(197, 35);
            this.panel20.TabIndex = 6;
            this.panel20.Tag = "pnlA";
            // 
            // cklogon
            // 
            this.cklogon.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.cklogon.Location = new System.Drawing.Point(90, 6);
            this.cklogon.Name = "cklogon";
            this.cklogon.Size = new System.Drawing.Size(15, 20);
            this.cklogon.TabIndex = 0;
            // 
            // panel25
            // 
            this.panel25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel25.Location = new System.Drawing.Point(259, 207);
            this.panel25.Name = "panel25";
            this.panel25.Size = new System.Drawing.Size(38, 35);
            this.panel25.TabIndex = 15;
            // 
            // panel26
            // 
            this.panel26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel26.Controls.Add(this.lbEvPer);
            this.panel26.Location = new System.Drawing.Point(60, 207);
            this.panel26.Name = "panel26";
            this.panel26.Size = new System.Drawing.Size(200, 35);
            this.panel26.TabIndex = 14;
            // 
            // lbEvPer
            // 
            this.lbEvPer.Location = new System.Drawing.Point(3, 6);
            this.lbEvPer.Name = "lbEvPer";
            this.lbEvPer.Size = new System.Drawing.Size(189, 20);
            this.lbEvPer.TabIndex = 0;
            this.lbEvPer.Text = "ultraLabel16";
            // 
            // panel21
            // 
            this.panel21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel21.Location = new System.Drawing.Point(259, 275);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(38, 35);
            this.panel21.TabIndex = 19;
            this.panel21.Tag = "pnlA";
            // 
            // panel22
            // 
            this.panel22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel22.Controls.Add(this.lbMemoria);
            this.panel22.Location = new System.Drawing.Point(60, 275);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(200, 35);
            this.panel22.TabIndex = 18;
            this.panel22.Tag = "pnlA";
            // 
            // lbMemoria
            // 
            this.lbMemoria.Location = new System.Drawing.Point(3, 6);
            this.lbMemoria.Name = "lbMemoria";
            this.lbMemoria.Size = new System.Drawing.Size(189, 20);
            this.lbMemoria.TabIndex = 0;
            this.lbMemoria.Text = "ultraLabel15";
            // 
            // panel15
            // 
            this.panel15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel15.Controls.Add(this.ultraComboEditor1);
            this.panel15.Location = new System.Drawing.Point(492, 173);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(197, 35);
            this.panel15.TabIndex = 5;
            // 
            // ultraComboEditor1
            // 
            this.ultraComboEditor1.AutoSize = true;
            this.ultraComboEditor1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.ultraComboEditor1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraComboEditor1.Location = new System.Drawing.Point(12, 6);
            this.ultraComboEditor1.Name = "ultraComboEditor1";
            this.ultraComboEditor1.Size = new System.Drawing.Size(170, 21);
            this.ultraComboEditor1.TabIndex = 3;
            // 
            // panel16
            // 
            this.panel16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel16.Controls.Add(this.ultraComboEditor11);
            this.panel16.Location = new System.Drawing.Point(296, 173);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(197, 35);
            this.panel16.TabIndex = 4;
            // 
            // ultraComboEditor11
            // 
            this.ultraComboEditor11.AutoSize = true;
            this.ultraComboEditor11.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.ultraComboEditor11.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraComboEditor11.Location = new System.Drawing.Point(13, 6);
            this.ultraComboEditor11.Name = "ultraComboEditor11";
            this.ultraComboEditor11.Size = new System.Drawing.Size(170, 21);
            this.ultraComboEditor11.TabIndex = 3;
            // 
            // panel17
            // 
            this.panel17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel17.Location = new System.Drawing.Point(259, 173);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(38, 35);
            this.panel17.TabIndex = 15;
            // 
            // panel18
            // 
            this.panel18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel18.Controls.Add(this.lbUscita);
            this.panel18.Location = new System.Drawing.Point(60, 173);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(200, 35);
            this.panel18.TabIndex = 14;
            // 
            // lbUscita
            // 
            this.lbUscita.Location = new System.Drawing.Point(3, 6);
            this.lbUscita.Name = "lbUscita";
            this.lbUscita.Size = new System.Drawing.Size(189, 20);
            this.lbUscita.TabIndex = 0;
            this.lbUscita.Text = "ultraLabel14";
            // 
            // panel9
            // 
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.Controls.Add(this.ultraCheckEditor16);
            this.panel9.Controls.Add(this.ultraCheckEditor17);
            this.panel9.Controls.Add(this.ultraCheckEditor18);
            this.panel9.Controls.Add(this.ultraCheckEditor19);
            this.panel9.Controls.Add(this.ultraCheckEditor20);
            this.panel9.Location = new System.Drawing.Point(492, 63);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(197, 111);
            this.panel9.TabIndex = 1;
            // 
            // ultraCheckEditor16
            // 
            this.ultraCheckEditor16.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.ultraCheckEditor16.Location = new System.Drawing.Point(89, 90);
            this.ultraCheckEditor16.Name = "ultraCheckEditor16";
            this.ultraCheckEditor16.Size = new System.Drawing.Size(17, 20);
            this.ultraCheckEditor16.TabIndex = 14;
            this.ultraCheckEditor16.Tag = "4";
            // 
            // ultraCheckEditor17
            // 
            this.ultraCheckEditor17.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.ultraCheckEditor17.Location = new System.Drawing.Point(89, 69);
            this.ultraCheckEditor17.Name = "ultraCheckEditor17";
            this.ultraCheckEditor17.Size = new System.Drawing.Size(17, 20);
            this.ultraCheckEditor17.TabIndex = 13;
            this.ultraCheckEditor17.Tag = "3";
            // 
            // ultraCheckEditor18
            // 
            this.ultraCheckEditor18.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.ultraCheckEditor18.Location = new System.Drawing.Point(89, 48);
            this.ultraCheckEditor18.Name = "ultraCheckEditor18";
            this.ultraCheckEditor18.Size = new System.Drawing.Size(17, 20);
            this.ultraCheckEditor18.TabIndex = 12;
            this.ultraCheckEditor18.Tag = "2";
            // 
            // ultraCheckEditor19
            // 
            this.ultraCheckEditor19.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.ultraCheckEditor19.Location = new System.Drawing.Point(89, 27);
            this.ultraCheckEditor19.Name = "ultraCheckEditor19";
            this.ultraCheckEditor19.Size = new System.Drawing.Size(17, 20);
            this.ultraCheckEditor19.TabIndex = 11;
            this.ultraCheckEditor19.Tag = "1";
            // 
            // ultraCheckEditor20
            // 
            this.ultraCheckEditor20.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.ultraCheckEditor20.Location = new System.Drawing.Point(89, 6);
            this.ultraCheckEditor20.Name = "ultraCheckEditor20";
            this.ultraCheckEditor20.Size = new System.Drawing.Size(17, 20);
            this.ultraCheckEditor20.TabIndex = 10;
            this.ultraCheckEditor20.Tag = "0";
            // 
            // panel10
            // 
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel10.Controls.Add(this.lbrip);
            this.panel10.Location = new System.Drawing.Point(492, 1);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(197, 63);
            this.panel10.TabIndex = 8;
            // 
            // lbrip
            // 
            appearance1.ForeColor = System.Drawing.Color.Navy;
            this.lbrip.Appearance = appearance1;
            this.lbrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbrip.Location = new System.Drawing.Point(12, 20);
            this.lbrip.Name = "lbrip";
            this.lbrip.Size = new System.Drawing.Size(100, 20);
            this.lbrip.TabIndex = 1;
            this.lbrip.Text = "ultraLabel13";
            // 
            // panel8
            // 
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel8.Controls.Add(this.ultraCheckEditor6);
            this.panel8.Controls.Add(this.ultraCheckEditor3);
            this.panel8.Controls.Add(this.ultraCheckEditor4);
            this.panel8.Controls.Add(this.ultraCheckEditor2);
            this.panel8.Controls.Add(this.ultraCheckEditor1);
            this.panel8.Location = new System.Drawing.Point(296, 63);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(197, 111);
            this.panel8.TabIndex = 0;
            // 
            // ultraCheckEditor6
            // 
            this.ultraCheckEditor6.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.ultraCheckEditor6.Location = new System.Drawing.Point(90, 90);
            this.ultraCheckEditor6.Name = "ultraCheckEditor6";
            this.ultraCheckEditor6.Size = new System.Drawing.Size(15, 20);
            this.ultraCheckEditor6.TabIndex = 4;
            this.ultraCheckEditor6.Tag = "4";
            // 
            // ultraCheckEditor3
            // 
            this.ultraCheckEditor3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.ultraCheckEditor3.Location = new System.Drawing.Point(90, 69);
            this.ultraCheckEditor3.Name = "ultraCheckEditor3";
            this.ultraCheckEditor3.Size = new System.Drawing.Size(15, 20);
            this.ultraCheckEditor3.TabIndex = 3;
            this.ultraCheckEditor3.Tag = "3";
            // 
            // ultraCheckEditor4
            // 
            this.ultraCheckEditor4.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.ultraCheckEditor4.Location = new System.Drawing.Point(90, 48);
            this.ultraCheckEditor4.Name = "ultraCheckEditor4";
            this.ultraCheckEditor4.Size = new System.Drawing.Size(15, 20);
            this.ultraCheckEditor4.TabIndex = 2;
            this.ultraCheckEditor4.Tag = "2";
            // 
            // ultraCheckEditor2
            // 
            this.ultraCheckEditor2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.ultraCheckEditor2.Location = new System.Drawing.Point(90, 27);
            this.ultraCheckEditor2.Name = "ultraCheckEditor2";
            this.ultraCheckEditor2.Size = new System.Drawing.Size(15, 20);
            this.ultraCheckEditor2.TabIndex = 1;
            this.ultraCheckEditor2.Tag = "1";
            // 
            // ultraCheckEditor1
            // 
            this.ultraCheckEditor1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.ultraCheckEditor1.Location = new System.Drawing.Point(90, 6);
            this.ultraCheckEditor1.Name = "ultraCheckEditor1";
            this.ultraCheckEditor1.Size = new System.Drawing.Size(15, 20);
            this.ultraCheckEditor1.TabIndex = 0;
            this.ultraCheckEditor1.Tag = "0";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lbattiva);
            this.panel1.Location = new System.Drawing.Point(296, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(197, 63);
            this.panel1.TabIndex = 6;
            // 
            // lbattiva
            // 
            appearance2.ForeColor = System.Drawing.Color.Navy;
            this.lbattiva.Appearance = appearance2;
            this.lbattiva.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbattiva.Location = new System.Drawing.Point(13, 20);
            this.lbattiva.Name = "lbattiva";
            this.lbattiva.Size = new System.Drawing.Size(100, 20);
            this.lbattiva.TabIndex = 1;
            this.lbattiva.Text = "ultraLabel12";
            // 
            // panel7
            // 
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Location = new System.Drawing.Point(259, 63);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(38, 111);
            this.panel7.TabIndex = 5;
            // 
            // panel6
            // 
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.lbNumtel5);
            this.panel6.Controls.Add(this.lbNumtel4);
            this.panel6.Controls.Add(this.lbNumtel3);
            this.panel6.Controls.Add(this.lbNumtel2);
            this.panel6.Controls.Add(this.lbNumtel1);
            this.panel6.Location = new System.Drawing.Point(60, 63);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(200, 111);
            this.panel6.TabIndex = 4;
            // 
            // lbNumtel5
            // 
            this.lbNumtel5.Location = new System.Drawing.Point(3, 90);
            this.lbNumtel5.Name = "lbNumtel5";
            this.lbNumtel5.Size = new System.Drawing.Size(189, 20);
            this.lbNumtel5.TabIndex = 4;
            this.lbNumtel5.Text = "ultraLabel5";
            // 
            // lbNumtel4
            // 
            this.lbNumtel4.Location = new System.Drawing.Point(3, 69);
            this.lbNumtel4.Name = "lbNumtel4";
            this.lbNumtel4.Size = new System.Drawing.Size(189, 20);
            this.lbNumtel4.TabIndex = 3;
            this.lbNumtel4.Text = "ultraLabel4";
            // 
            // lbNumtel3
            // 
            this.lbNumtel3.Location = new System.Drawing.Point(3, 48);
            this.lbNumtel3.Name = "lbNumtel3";
            this.lbNumtel3.Size = new System.Drawing.Size(189, 20);
            this.lbNumtel3.TabIndex = 2;
            this.lbNumtel3.Text = "ultraLabel3";
            // 
            // lbNumtel2
            // 
            this.lbNumtel2.Location = new System.Drawing.Point(3, 27);
            this.lbNumtel2.Name = "lbNumtel2";
            this.lbNumtel2.Size = new System.Drawing.Size(189, 20);
            this.lbNumtel2.TabIndex = 1;
            this.lbNumtel2.Text = "ultraLabel2";
            // 
            // lbNumtel1
            // 
            this.lbNumtel1.Location = new System.Drawing.Point(3, 6);
            this.lbNumtel1.Name = "lbNumtel1";
            this.lbNumtel1.Size = new System.Drawing.Size(189, 20);
            this.lbNumtel1.TabIndex = 0;
            this.lbNumtel1.Text = "ultraLabel1";
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Location = new System.Drawing.Point(259, 1);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(38, 63);
            this.panel5.TabIndex = 3;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.lbazioni);
            this.panel3.Location = new System.Drawing.Point(60, 1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(200, 63);
            this.panel3.TabIndex = 0;
            // 
            // lbazioni
            // 
            appearance3.ForeColor = System.Drawing.Color.Navy;
            this.lbazioni.Appearance = appearance3;
            this.lbazioni.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbazioni.Location = new System.Drawing.Point(6, 20);
            this.lbazioni.Name = "lbazioni";
            this.lbazioni.Size = new System.Drawing.Size(100, 20);
            this.lbazioni.TabIndex = 1;
            this.lbazioni.Text = "ultraLabel11";
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Location = new System.Drawing.Point(1, 1);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(60, 63);
            this.panel4.TabIndex = 2;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripSeparator1,
            this.toolStripButton2,
            this.toolStripSeparator2,
            this.toolStripButton3,
            this.toolStripSeparator3,
            this.toolStripProgressBar1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(737, 25);
            this.toolStrip1.TabIndex = 40;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Text = "toolStripButton2";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton3.Text = "toolStripButton3";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(200, 22);
            this.toolStripProgressBar1.Visible = false;
            // 
            // BoxAvvisatoreVocale
            // 
            this.BoxAvvisatoreVocale.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.BoxAvvisatoreVocale.Dock = System.Windows.Forms.DockStyle.Top;
            this.BoxAvvisatoreVocale.ExpandedSize = new System.Drawing.Size(692, 265);
            this.BoxAvvisatoreVocale.Location = new System.Drawing.Point(0, 0);
            this.BoxAvvisatoreVocale.Name = "BoxAvvisatoreVocale";
            this.BoxAvvisatoreVocale.Size = new System.Drawing.Size(692, 265);
            this.BoxAvvisatoreVocale.SupportThemes = false;
            this.BoxAvvisatoreVocale.TabIndex = 101;
            this.BoxAvvisatoreVocale.Text = "ultraExpandableGroupBox1";
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tableLayoutPanel1);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.pbOK);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.pbOKDIS);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.btnTest3);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.btnTest2);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.btnTest1);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.btnTest4);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.label4);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.checkBox29);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraComboEditor3);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.checkBox21);
            this.ultraExpandableGroupBoxPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(686, 243);
            this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.InsetDouble;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.5F));
            this.tableLayoutPanel1.Controls.Add(this.lblMAN, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblRIP, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblAUT, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblAUTEV, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblAUTRIP, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblMANEV, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblMANRIP, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblMSG, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblIND, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.pbAutRipRip, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.pbAutEvMsg, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.pbAutRipMsg, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.pbManEvMsg, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.pbManRipMsg, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.pbAutEvIND, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.pbAutRipIND, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.pbManEvIND, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.pbManRipIND, 4, 4);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(363, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(323, 169);
            this.tableLayoutPanel1.TabIndex = 96;
            // 
            // lblMAN
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.lblMAN, 2);
            this.lblMAN.Location = new System.Drawing.Point(212, 3);
            this.lblMAN.Name = "lblMAN";
            this.lblMAN.Size = new System.Drawing.Size(103, 17);
            this.lblMAN.TabIndex = 35;
            this.lblMAN.Text = "_Manuale";
            this.lblMAN.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblRIP
            // 
            this.lblRIP.AutoSize = true;
            this.lblRIP.Location = new System.Drawing.Point(6, 69);
            this.lblRIP.Name = "lblRIP";
            this.lblRIP.Size = new System.Drawing.Size(44, 13);
            this.lblRIP.TabIndex = 33;
            this.lblRIP.Text = "_Ripist/";
            // 
            // lblAUT
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.lblAUT, 2);
            this.lblAUT.Location = new System.Drawing.Point(100, 3);
            this.lblAUT.Name = "lblAUT";
            this.lblAUT.Size = new System.Drawing.Size(103, 19);
            this.lblAUT.TabIndex = 34;
            this.lblAUT.Text = "_Automatico";
            this.lblAUT.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblAUTEV
            // 
            this.lblAUTEV.Location = new System.Drawing.Point(100, 36);
            this.lblAUTEV.Name = "lblAUTEV";
            this.lblAUTEV.Size = new System.Drawing.Size(47, 15);
            this.lblAUTEV.TabIndex = 36;
            this.lblAUTEV.Text = "_Evento";
            // 
            // lblAUTRIP
            // 
            this.lblAUTRIP.Location = new System.Drawing.Point(156, 36);
            this.lblAUTRIP.Name = "lblAUTRIP";
            this.lblAUTRIP.Size = new System.Drawing.Size(47, 15);
            this.lblAUTRIP.TabIndex = 37;
            this.lblAUTRIP.Text = "_Riprist.";
            // 
            // lblMANEV
            // 
            this.lblMANEV.Location = new System.Drawing.Point(212, 36);
            this.lblMANEV.Name = "lblMANEV";
            this.lblMANEV.Size = new System.Drawing.Size(47, 15);
            this.lblMANEV.TabIndex = 38;
            this.lblMANEV.Text = "_Evento";
            // 
            // lblMANRIP
            // 
            this.lblMANRIP.Location = new System.Drawing.Point(268, 36);
            this.lblMANRIP.Name = "lblMANRIP";
            this.lblMANRIP.Size = new System.Drawing.Size(49, 15);
            this.lblMANRIP.TabIndex = 39;
            this.lblMANRIP.Text = "_Riprist.";
            // 
            // lblMSG
            // 
            this.lblMSG.AutoSize = true;
            this.lblMSG.Location = new System.Drawing.Point(6, 102);
            this.lblMSG.Name = "lblMSG";
            this.lblMSG.Size = new System.Drawing.Size(33, 13);
            this.lblMSG.TabIndex = 42;
            this.lblMSG.Text = "_Msg";
            // 
            // lblIND
            // 
            this.lblIND.AutoSize = true;
            this.lblIND.Location = new System.Drawing.Point(6, 135);
            this.lblIND.Name = "lblIND";
            this.lblIND.Size = new System.Drawing.Size(45, 13);
            this.lblIND.TabIndex = 43;
            this.lblIND.Text = "Indirizzo";
            // 
            // pbAutRipRip
            // 
            this.pbAutRipRip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.pbAutRipRip.Image = ((System.Drawing.Image)(resources.GetObject("pbAutRipRip.Image")));
            this.pbAutRipRip.Location = new System.Drawing.Point(171, 72);
            this.pbAutRipRip.Name = "pbAutRipRip";
            this.pbAutRipRip.Size = new System.Drawing.Size(16, 24);
            this.pbAutRipRip.TabIndex = 45;
            this.pbAutRipRip.TabStop = false;
            this.pbAutRipRip.Visible = false;
            // 
            // pbAutEvMsg
            // 
            this.pbAutEvMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.pbAutEvMsg.Image = ((System.Drawing.Image)(resources.GetObject("pbAutEvMsg.Image")));
            this.pbAutEvMsg.Location = new System.Drawing.Point(115, 105);
            this.pbAutEvMsg.Name = "pbAutEvMsg";
            this.pbAutEvMsg.Size = new System.Drawing.Size(16, 24);
            this.pbAutEvMsg.TabIndex = 56;
            this.pbAutEvMsg.TabStop = false;
            this.pbAutEvMsg.Visible = false;
            // 
            // pbAutRipMsg
            // 
            this.pbAutRipMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.pbAutRipMsg.Image = ((System.Drawing.Image)(resources.GetObject("pbAutRipMsg.Image")));
            this.pbAutRipMsg.Location = new System.Drawing.Point(171, 105);
            this.pbAutRipMsg.Name = "pbAutRipMsg";
            this.pbAutRipMsg.Size = new System.Drawing.Size(16, 24);
            this.pbAutRipMsg.TabIndex = 57;
            this.pbAutRipMsg.TabStop = false;
            this.pbAutRipMsg.Visible = false;
            // 
            // pbManEvMsg
            // 
            this.pbManEvMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.pbManEvMsg.Image = ((System.Drawing.Image)(resources.GetObject("pbManEvMsg.Image")));
            this.pbManEvMsg.Location = new System.Drawing.Point(227, 105);
            this.pbManEvMsg.Name = "pbManEvMsg";
            this.pbManEvMsg.Size = new System.Drawing.Size(16, 24);
            this.pbManEvMsg.TabIndex = 58;
            this.pbManEvMsg.TabStop = false;
            this.pbManEvMsg.Visible = false;
            // 
            // pbManRipMsg
            // 
            this.pbManRipMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.pbManRipMsg.Image = ((System.Drawing.Image)(resources.GetObject("pbManRipMsg.Image")));
            this.pbManRipMsg.Location = new System.Drawing.Point(284, 105);
            this.pbManRipMsg.Name = "pbManRipMsg";
            this.pbManRipMsg.Size = new System.Drawing.Size(16, 24);
            this.pbManRipMsg.TabIndex = 59;
            this.pbManRipMsg.TabStop = false;
            this.pbManRipMsg.Visible = false;
            // 
            // pbAutEvIND
            // 
            this.pbAutEvIND.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.pbAutEvIND.Image = ((System.Drawing.Image)(resources.GetObject("pbAutEvIND.Image")));
            this.pbAutEvIND.Location = new System.Drawing.Point(115, 138);
            this.pbAutEvIND.Name = "pbAutEvIND";
            this.pbAutEvIND.Size = new System.Drawing.Size(16, 25);
            this.pbAutEvIND.TabIndex = 60;
            this.pbAutEvIND.TabStop = false;
            this.pbAutEvIND.Visible = false;
            // 
            // pbAutRipIND
            // 
            this.pbAutRipIND.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.pbAutRipIND.Image = ((System.Drawing.Image)(resources.GetObject("pbAutRipIND.Image")));
            this.pbAutRipIND.Location = new System.Drawing.Point(171, 138);
            this.pbAutRipIND.Name = "pbAutRipIND";
            this.pbAutRipIND.Size = new System.Drawing.Size(16, 25);
            this.pbAutRipIND.TabIndex = 61;
            this.pbAutRipIND.TabStop = false;
            this.pbAutRipIND.Visible = false;
            // 
            // pbManEvIND
            // 
            this.pbManEvIND.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.pbManEvIND.Image = ((System.Drawing.Image)(resources.GetObject("pbManEvIND.Image")));
            this.pbManEvIND.Location = new System.Drawing.Point(227, 138);
            this.pbManEvIND.Name = "pbManEvIND";
            this.pbManEvIND.Size = new System.Drawing.Size(16, 25);
            this.pbManEvIND.TabIndex = 62;
            this.pbManEvIND.TabStop = false;
            this.pbManEvIND.Visible = false;
            // 
            // pbManRipIND
            // 
            this.pbManRipIND.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.pbManRipIND.Image = ((System.Drawing.Image)(resources.GetObject("pbManRipIND.Image")));
            this.pbManRipIND.Location = new System.Drawing.Point(284, 138);
            this.pbManRipIND.Name = "pbManRipIND";
            this.pbManRipIND.Size = new System.Drawing.Size(16, 25);
            this.pbManRipIND.TabIndex = 63;
            this.pbManRipIND.TabStop = false;
            this.pbManRipIND.Visible = false;
            // 
            // pbOK
            // 
            this.pbOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.pbOK.Image = ((System.Drawing.Image)(resources.GetObject("pbOK.Image")));
            this.pbOK.Location = new System.Drawing.Point(417, 202);
            this.pbOK.Name = "pbOK";
            this.pbOK.Size = new System.Drawing.Size(16, 16);
            this.pbOK.TabIndex = 81;
            this.pbOK.TabStop = false;
            this.pbOK.Visible = false;
            // 
            // pbOKDIS
            // 
            this.pbOKDIS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.pbOKDIS.Image = ((System.Drawing.Image)(resources.GetObject("pbOKDIS.Image")));
            this.pbOKDIS.Location = new System.Drawing.Point(439, 202);
            this.pbOKDIS.Name = "pbOKDIS";
            this.pbOKDIS.Size = new System.Drawing.Size(16, 16);
            this.pbOKDIS.TabIndex = 80;
            this.pbOKDIS.TabStop = false;
            this.pbOKDIS.Visible = false;
            // 
            // btnTest3
            // 
            this.btnTest3.Image = ((System.Drawing.Image)(resources.GetObject("btnTest3.Image")));
            this.btnTest3.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnTest3.Location = new System.Drawing.Point(578, 196);
            this.btnTest3.Name = "btnTest3";
            this.btnTest3.Size = new System.Drawing.Size(44, 33);
            this.btnTest3.TabIndex = 69;
            this.btnTest3.UseVisualStyleBackColor = true;
            this.btnTest3.Click += new System.EventHandler(this.btnTest3_Click);
            // 
            // btnTest2
            // 
            this.btnTest2.Image = ((System.Drawing.Image)(resources.GetObject("btnTest2.Image")));
            this.btnTest2.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnTest2.Location = new System.Drawing.Point(523, 196);
            this.btnTest2.Name = "btnTest2";
            this.btnTest2.Size = new System.Drawing.Size(44, 33);
            this.btnTest2.TabIndex = 66;
            this.btnTest2.UseVisualStyleBackColor = true;
            this.btnTest2.Click += new System.EventHandler(this.btnTest2_Click);
            // 
            // btnTest1
            // 
            this.btnTest1.Image = ((System.Drawing.Image)(resources.GetObject("btnTest1.Image")));
            this.btnTest1.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnTest1.Location = new System.Drawing.Point(467, 196);
            this.btnTest1.Name = "btnTest1";
            this.btnTest1.Size = new System.Drawing.Size(44, 33);
            this.btnTest1.TabIndex = 64;
            this.btnTest1.UseVisualStyleBackColor = true;
            this.btnTest1.Click += new System.EventHandler(this.btnTest1_Click_1);
            // 
            // btnTest4
            // 
            this.btnTest4.Image = ((System.Drawing.Image)(resources.GetObject("btnTest4.Image")));
            this.btnTest4.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnTest4.Location = new System.Drawing.Point(635, 196);
            this.btnTest4.Name = "btnTest4";
            this.btnTest4.Size = new System.Drawing.Size(44, 33);
            this.btnTest4.TabIndex = 70;
            this.btnTest4.UseVisualStyleBackColor = true;
            this.btnTest4.Click += new System.EventHandler(this.btnTest4_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 13);
            this.label4.TabIndex = 29;
            this.label4.Text = "label4";
            // 
            // checkBox29
            // 
            this.checkBox29.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox29.Location = new System.Drawing.Point(7, 52);
            this.checkBox29.Name = "checkBox29";
            this.checkBox29.Size = new System.Drawing.Size(171, 20);
            this.checkBox29.TabIndex = 28;
            this.checkBox29.Text = "checkBox29";
            this.checkBox29.UseVisualStyleBackColor = true;
            this.checkBox29.Click += new System.EventHandler(this.checkBox29_Click);
            // 
            // ultraComboEditor3
            // 
            this.ultraComboEditor3.AutoSize = true;
            this.ultraComboEditor3.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.ultraComboEditor3.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraComboEditor3.Location = new System.Drawing.Point(162, 25);
            this.ultraComboEditor3.Name = "ultraComboEditor3";
            this.ultraComboEditor3.Size = new System.Drawing.Size(195, 21);
            this.ultraComboEditor3.TabIndex = 25;
            this.ultraComboEditor3.AfterCloseUp += new System.EventHandler(this.ultraComboEditor3_AfterCloseUp);
            // 
            // checkBox21
            // 
            this.checkBox21.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox21.Location = new System.Drawing.Point(6, 3);
            this.checkBox21.Name = "checkBox21";
            this.checkBox21.Size = new System.Drawing.Size(171, 19);
            this.checkBox21.TabIndex = 22;
            this.checkBox21.Text = "checkBox21";
            this.checkBox21.UseVisualStyleBackColor = true;
            this.checkBox21.Click += new System.EventHandler(this.checkBox21_Click);
            // 
            // ultraExpandableGroupBox1
            // 
            this.ultraExpandableGroupBox1.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            this.ultraExpandableGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraExpandableGroupBox1.Expanded = false;
            this.ultraExpandableGroupBox1.ExpandedSize = new System.Drawing.Size(692, 100);
            this.ultraExpandableGroupBox1.Location = new System.Drawing.Point(0, 265);
            this.ultraExpandableGroupBox1.Name = "ultraExpandableGroupBox1";
            this.ultraExpandableGroupBox1.Size = new System.Drawing.Size(692, 21);
            this.ultraExpandableGroupBox1.SupportThemes = false;
            this.ultraExpandableGroupBox1.TabIndex = 102;
            this.ultraExpandableGroupBox1.Text = "ultraExpandableGroupBox1";
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.ultraTextEditor1);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.ultraTextEditor3);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.ultraTextEditor2);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.label8);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.label7);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.label6);
            this.ultraExpandableGroupBoxPanel2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            this.ultraExpandableGroupBoxPanel2.Size = new System.Drawing.Size(686, 78);
            this.ultraExpandableGroupBoxPanel2.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel2.Visible = false;
            // 
            // ultraTextEditor1
            // 
            this.ultraTextEditor1.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.OnlyUpperCase;
            this.ultraTextEditor1.InputMask = ">0<>0<9";
            this.ultraTextEditor1.Location = new System.Drawing.Point(162, 4);
            this.ultraTextEditor1.Name = "ultraTextEditor1";
            this.ultraTextEditor1.Size = new System.Drawing.Size(195, 20);
            this.ultraTextEditor1.TabIndex = 35;
            this.ultraTextEditor1.Text = "00";
            this.ultraTextEditor1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ultraTextEditor1_KeyPress);
            // 
            // ultraTextEditor3
            // 
            this.ultraTextEditor3.AutoSize = true;
            this.ultraTextEditor3.Location = new System.Drawing.Point(162, 55);
            this.ultraTextEditor3.MaxLength = 2;
            this.ultraTextEditor3.Name = "ultraTextEditor3";
            this.ultraTextEditor3.Size = new System.Drawing.Size(195, 21);
            this.ultraTextEditor3.TabIndex = 37;
            this.ultraTextEditor3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ultraTextEditor3_KeyPress);
            // 
            // ultraTextEditor2
            // 
            this.ultraTextEditor2.AutoSize = true;
            this.ultraTextEditor2.Location = new System.Drawing.Point(162, 30);
            this.ultraTextEditor2.MaxLength = 2;
            this.ultraTextEditor2.Name = "ultraTextEditor2";
            this.ultraTextEditor2.Size = new System.Drawing.Size(195, 21);
            this.ultraTextEditor2.TabIndex = 36;
            this.ultraTextEditor2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ultraTextEditor2_KeyPress);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 61);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 13);
            this.label8.TabIndex = 32;
            this.label8.Text = "label8";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 36);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 13);
            this.label7.TabIndex = 31;
            this.label7.Text = "label7";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 11);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 13);
            this.label6.TabIndex = 30;
            this.label6.Text = "label6";
            // 
            // panel37
            // 
            this.panel37.Controls.Add(this.ultraExpandableGroupBox1);
            this.panel37.Controls.Add(this.BoxAvvisatoreVocale);
            this.panel37.Location = new System.Drawing.Point(2, 430);
            this.panel37.Name = "panel37";
            this.panel37.Size = new System.Drawing.Size(692, 491);
            this.panel37.TabIndex = 43;
            // 
            // checkBox25
            // 
            this.checkBox25.AutoSize = true;
            this.checkBox25.Location = new System.Drawing.Point(12, 398);
            this.checkBox25.Name = "checkBox25";
            this.checkBox25.Size = new System.Drawing.Size(86, 17);
            this.checkBox25.TabIndex = 100;
            this.checkBox25.Text = "checkBox25";
            this.checkBox25.UseVisualStyleBackColor = true;
            // 
            // timerPLAYOUT
            // 
            this.timerPLAYOUT.Interval = 1;
            this.timerPLAYOUT.Tick += new System.EventHandler(this.timerPLAYOUT_Tick);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(12, 375);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(80, 17);
            this.checkBox1.TabIndex = 102;
            this.checkBox1.Text = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // Living_eventi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(737, 933);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.checkBox25);
            this.Controls.Add(this.panel37);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.panel2);
            this.Name = "Living_eventi";
            this.Text = "Living_Eventi";
            this.Load += new System.EventHandler(this.Living_eventi_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Living_eventi_FormClosing);
            this.panel2.ResumeLayout(false);
            this.panel28.ResumeLayout(false);
            this.panel30.ResumeLayout(false);
            this.panel19.ResumeLayout(false);
            this.panel24.ResumeLayout(false);
            this.panel20.ResumeLayout(false);
            this.panel26.ResumeLayout(false);
            this.panel22.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor1)).EndInit();
            this.panel16.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor11)).EndInit();
            this.panel18.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BoxAvvisatoreVocale)).EndInit();
            this.BoxAvvisatoreVocale.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAutRipRip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAutEvMsg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAutRipMsg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbManEvMsg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbManRipMsg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAutEvIND)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAutRipIND)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbManEvIND)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbManRipIND)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOKDIS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).EndInit();
            this.ultraExpandableGroupBox1.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).EndInit();
            this.panel37.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region impostaParametriForm

        /// <summary>
        /// Looks for param.ini in the process's current directory, which is not necessarily the
        /// executable's folder. If the file has a LIVING_EVENTI section,
        /// general.ImpostaParametriForm applies it to panel2. If the file is missing, the designer
        /// layout stays untouched.
        /// </summary>
        private void inizializzaParametri()
        {
            string startupPath = System.IO.Directory.GetCurrentDirectory();
            if (System.IO.File.Exists(startupPath + "\\param.ini") == false) return;
            aejw.cIni aIni = new aejw.cIni(startupPath + "\\param.ini");
            // A zero-length array that ReadSections replaces or fills through its ref parameter.
            Array sezioni = new System.Array[0];
            aIni.ReadSections(ref sezioni);
            // There is no early exit from this loop, so every section named LIVING_EVENTI triggers
            // the call. With a single such section, the call runs once.
            for (int i = 0; i < sezioni.Length; i++)
            {
                if (sezioni.GetValue(i).ToString() == "LIVING_EVENTI")
                {
                    general.ImpostaParametriForm(this.panel2, aIni, "LIVING_EVENTI");
                }
            }
        }

        #endregion

        #region AggiornaPannelloSchema()

        /// <summary>
        /// Recomputes which preview cells are shown and playable from three inputs. checkBox21
        /// picks the automatic columns or the manual ones, ultraComboEditor3 decides whether the
        /// message row is active, and checkBox29 adds the address row. The Tag values set here are
        /// what PlayOutMsg reads to build its queue.
        /// </summary>
        private void AggiornaPannelloSchema()
        {
            // The table is hidden while its cells change and shown again at the end, so
            // intermediate states are not drawn.
            tableLayoutPanel1.Visible = false;
            pbAutEvMsg.Visible = false;
            pbAutEvMsg.Cursor = Cursors.Default;
            pbAutEvIND.Visible = false;
            pbAutEvIND.Cursor = Cursors.Default;

            pbAutRipRip.Visible = false;
            pbAutRipRip.Cursor = Cursors.Default;
            pbAutRipMsg.Visible = false;
            pbAutRipMsg.Cursor = Cursors.Default;
            pbAutRipIND.Visible = false;
            pbAutRipIND.Cursor = Cursors.Default;

            //manuale
            pbManEvMsg.Visible = false;
            pbManEvMsg.Cursor = Cursors.Default;
            pbManEvIND.Visible = false;
            pbManEvIND.Cursor = Cursors.Default;
            pbManRipMsg.Visible = false;
            pbManRipMsg.Cursor = Cursors.Default;
            pbManRipIND.Visible = false;
            pbManRipIND.Cursor = Cursors.Default;

            // Every Tag is reset to 0 first, so a cell left over from the other mode cannot be
            // queued for playback.
            pbAutEvMsg.Tag = 0;
            pbAutEvIND.Tag = 0;

            pbAutRipRip.Tag = 0;
            pbAutRipMsg.Tag = 0;
            pbAutRipIND.Tag = 0;

            pbManEvMsg.Tag = 0;
            pbManEvIND.Tag = 0;

            pbManRipMsg.Tag = 0;
            pbManRipIND.Tag = 0;

            if (checkBox21.Checked)
            {
                // In automatic mode, the restore-only cell is always playable, whatever message is
                // selected.
                pbAutRipRip.Visible = true;
                pbAutRipRip.Cursor = Cursors.Hand;
                pbAutRipRip.Tag = 1;
                // Convert.ToInt32 turns a null combo value into 0, so an empty selection behaves
                // like the none item.
                if (Convert.ToInt32(ultraComboEditor3.Value) != 0)
                {
                    pbAutEvMsg.Image = pbOK.Image;
                    pbAutRipMsg.Image = pbOK.Image;
                    pbAutEvMsg.Visible = true;
                    pbAutRipMsg.Visible = true;
                    pbAutEvMsg.Cursor = Cursors.Hand;
                    pbAutRipMsg.Cursor = Cursors.Hand;
                    pbAutEvMsg.Tag = 1;
                    pbAutRipMsg.Tag = 1;
                }
                else
                {
                    // With no message chosen, the message cells are still shown, but with the
                    // disabled image and Tag left at 0. The test button therefore queues nothing
                    // for that row.
                    pbAutEvMsg.Image = pbOKDIS.Image;
                    pbAutRipMsg.Image = pbOKDIS.Image;
                    pbAutEvMsg.Visible = true;
                    pbAutRipMsg.Visible = true;
                    pbAutEvMsg.Cursor = Cursors.Default;
                    pbAutRipMsg.Cursor = Cursors.Default;
                }
                // Address cells appear only when checkBox29 is ticked; otherwise they stay hidden
                // with Tag 0.
                if (checkBox29.Checked)
                {
                    pbAutEvIND.Visible = true;
                    pbAutRipIND.Visible = true;
                    pbAutEvIND.Cursor = Cursors.Hand;
                    pbAutRipIND.Cursor = Cursors.Hand;
                    pbAutEvIND.Tag = 1;
                    pbAutRipIND.Tag = 1;
                }
            }
            else
            {
                // Manual mode mirrors the automatic branch, except that it has no restore-only
                // cell.
                if (Convert.ToInt32(ultraComboEditor3.Value) != 0)
                {
                    pbManEvMsg.Image = pbOK.Image;
                    pbManRipMsg.Image = pbOK.Image;
                    pbManEvMsg.Visible = true;
                    pbManRipMsg.Visible = true;
                    pbManEvMsg.Cursor = Cursors.Hand;
                    pbManRipMsg.Cursor = Cursors.Hand;
                    pbManEvMsg.Tag = 1;
                    pbManRipMsg.Tag = 1;
                }
                else
                {
                    pbManEvMsg.Image = pbOKDIS.Image;
                    pbManRipMsg.Image = pbOKDIS.Image;
                    pbManEvMsg.Visible = true;
                    pbManRipMsg.Visible = true;
                    pbManEvMsg.Cursor = Cursors.Default;
                    pbManRipMsg.Cursor = Cursors.Default;
                }
                if (checkBox29.Checked)
                {
                    pbManEvIND.Visible = true;
                    pbManRipIND.Visible = true;
                    pbManEvIND.Cursor = Cursors.Hand;
                    pbManRipIND.Cursor = Cursors.Hand;
                    pbManEvIND.Tag = 1;
                    pbManRipIND.Tag = 1;
                }
            }
            tableLayoutPanel1.Visible = true;
        }
        #endregion

        #region DeterminaLBoundUbound

        /// <summary>
        /// Maps a detail code to a block of event indices from LBound up to UBound. Blocks lie end
        /// to end in a fixed order, each UBound equalling the next block's LBound. Their sizes come
        /// from zones, zone doubling, partitions, codes, keys, keypads, proxies, phones and timers,
        /// and the last block holds 3 entries. Example with assumed sizes of 10 zones, 5 doubling
        /// and 4 partitions: alarm zone is 0 to 15, terminal sabotage 15 to 25, total-arm partition
        /// alarm 25 to 29. A code matching no branch leaves both outputs unchanged.
        /// </summary>
        private void DeterminaLUBound(int dettaglio, ref short LBound, ref short UBound)
        {

            // The tests are independent ifs, not else-if. Each Convert.ToInt16 throws
            // OverflowException if its sum exceeds 32767.
            if (dettaglio == general.IDX_ALLARME_ZONA)
            {
                LBound = 0;
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING);
            }

            if (dettaglio == general.IDX_SABOTAGGIO_TERMINALE)
            {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE);
            }

            // Three consecutive partition-sized blocks follow: total-arm alarm, perimeter-arm
            // alarm and partition sabotage.
            if (dettaglio == general.IDX_ALLARME_PARTIZIONE_INS_TOTALE)
            {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI);
            }

            if (dettaglio == general.IDX_ALLARME_PARTIZIONE_INS_PERIMETRALE)
            {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
            }

            if (dettaglio == general.IDX_SABOTAGGIO_PARTIZIONE)
            {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
            }

            // Zone exclusion takes a second block the size of zones plus doubling, placed after
            // the three partition blocks.
            if (dettaglio == general.IDX_ESCLUSIONE_ZONA)
            {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING);
            }

            // From here, eleven further partition-sized blocks follow one after another, each
            // starting where the previous one ends.
            if (dettaglio == general.IDX_PARTIZIONE_NON_PRONTA_INS)
            {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI);
            }

            if (dettaglio == general.IDX_RICHIESTA_INS_PARTIZIONE)
            {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
            }

            if (dettaglio == general.IDX_RICHIESTA_INS_PARTIZIONE_STAY)
            {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
            }

            if (dettaglio == general.IDX_INSERIMENTO_EFF_PART)
            {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
            }

            if (dettaglio == general.IDX_INSERIMENTO_EFF_PART_STAY)
            {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
            }

            if (dettaglio == general.IDX_RESET_PARTIZIONE)
            {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
            }

            if (dettaglio == general.IDX_TEMPO_DI_USCITA_PARTIZIONE)
            {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
            }

            if (dettaglio == general.IDX_TEMPO_DI_INGRESSO_PARTIZIONE)
            {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
            }

            if (dettaglio == general.IDX_TEMPO_DI_PREAVVISO_PARTIZIONE)
            {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
            }

            if (dettaglio == general.IDX_RICHIESTA_STRAORDINARIO_PARTIZIONE)
            {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
            }

            if (dettaglio == general.IDX_CAMPANELLO_PARTIZIONE)
            {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
            }

            // Here block sizes switch to user codes, keys, keypads and proxies, each sized by its
            // own maximum.
            if (dettaglio == general.IDX_RICONOSCIMENTO_CODICE_UTENTE)
            {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI);
            }

            if (dettaglio == general.IDX_RICONOSCIMENTO_CHIAVE_VALIDA)
            {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI + general.MAX_NUM_CHIAVI);
            }

            if (dettaglio == general.IDX_RICONOSCIMENTO_CODICE_SU_TASTIERA)
            {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI + general.MAX_NUM_CHIAVI);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI + general.MAX_NUM_CHIAVI + general.MAX_NUM_TASTIERE);
            }

            if (dettaglio == general.IDX_RICONOSCIMENTO_CHIAVE_SU_LETTORE)
            {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI + general.MAX_NUM_CHIAVI + general.MAX_NUM_TASTIERE);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI + general.MAX_NUM_CHIAVI + general.MAX_NUM_TASTIERE + general.MAX_NUM_PROXI);
            }

            if (dettaglio == general.IDX_RICONOSCIMENTO_CODICE_SU_PARTIZIONE)
            {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI + general.MAX_NUM_CHIAVI + general.MAX_NUM_TASTIERE + general.MAX_NUM_PROXI);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI + general.MAX_NUM_CHIAVI + general.MAX_NUM_TASTIERE + general.MAX_NUM_PROXI + general.MAX_NUM_PARTIZIONI);
            }

            if (dettaglio == general.IDX_RICONOSCIMENTO_CHIAVE_SU_PARTIZIONE)
            {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI + general.MAX_NUM_CHIAVI + general.MAX_NUM_TASTIERE + general.MAX_NUM_PROXI + general.MAX_NUM_PARTIZIONI);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI + general.MAX_NUM_CHIAVI + general.MAX_NUM_TASTIERE + general.MAX_NUM_PROXI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
            }

            // Failed calls get one index per phone number, sized by MAX_NUM_TELEFONO.
            if (dettaglio == general.IDX_TELEFONATA_FALLITA)
            {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI + general.MAX_NUM_CHIAVI + general.MAX_NUM_TASTIERE + general.MAX_NUM_PROXI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI + general.MAX_NUM_CHIAVI + general.MAX_NUM_TASTIERE + general.MAX_NUM_PROXI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_TELEFONO);
            }

            if (dettaglio == general.IDX_TIMER)
            {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI + general.MAX_NUM_CHIAVI + general.MAX_NUM_TASTIERE + general.MAX_NUM_PROXI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_TELEFONO);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI + general.MAX_NUM_CHIAVI + general.MAX_NUM_TASTIERE + general.MAX_NUM_PROXI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_TELEFONO + general.MAX_NUM_TIMERS);
            }

            // The final block has a fixed size of 3 rather than a size taken from a maximum
            // constant.
            if (dettaglio == general.IDX_SUPERTASTO)
            {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI + general.MAX_NUM_CHIAVI + general.MAX_NUM_TASTIERE + general.MAX_NUM_PROXI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_TELEFONO + general.MAX_NUM_TIMERS);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI + general.MAX_NUM_CHIAVI + general.MAX_NUM_TASTIERE + general.MAX_NUM_PROXI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_TELEFONO + general.MAX_NUM_TIMERS + 3);
            }
        }

        #endregion

        #region CaricaComboMessaggi
        /// <summary>
        /// Appends one combo item per message slot in _ram.MessaggiVocali. For models 0 and 2, the
        /// first 12 slots are left out and numbering restarts at 1, so slot 12 gets value 1 and
        /// slot 20 gets value 9. Other models list every slot with value slot + 1. PlayOutMsg
        /// reverses this mapping, and value 0 is reserved for the none item that impostaLingua adds
        /// before calling this.
        /// </summary>
        private void CaricaComboMessaggi()
        {
            int idx;
            // The | operator on booleans evaluates both sides; the result is the same as with ||.
            if (_Cliente.Modello == 0 | _Cliente.Modello == 2)
            {
                idx = 12;
                for (; idx < general.MAX_NUM_MESSAGGI; idx++)
                    this.ultraComboEditor3.Items.Add(idx - 12 + 1, _ram.MessaggiVocali.messaggi[idx].Descrizione);
            }
            else
            {
                idx = 0;
                for (; idx < general.MAX_NUM_MESSAGGI; idx++)
                    this.ultraComboEditor3.Items.Add(idx + 1, _ram.MessaggiVocali.messaggi[idx].Descrizione);
            }

        }

        #endregion

        #region impostaLingua
        /// <summary>
        /// Fills captions from the global string table through StringheFunct.CercaStringa, and
        /// fills the output and message combos. It must run before structToForm, because setting a
        /// combo Value can only select an item that already exists. Each call appends items again,
        /// so it runs once, from Load.
        /// </summary>
        private void impostaLingua()
        {
            lbazioni.Text = StringheFunct.CercaStringa(9373, _DatiGlobali.StringheGlobali, 108, true);
            lbattiva.Text = StringheFunct.CercaStringa(9379, _DatiGlobali.StringheGlobali, 100, true);
            lbrip.Text = StringheFunct.CercaStringa(9379, _DatiGlobali.StringheGlobali, 101, true);
            // Phone labels come from the first five phone descriptions in RAM, so
            // _ram.Descrizioni.telefono needs at least five entries.
            lbNumtel1.Text = _ram.Descrizioni.telefono[0].descrizione;
            lbNumtel2.Text = _ram.Descrizioni.telefono[1].descrizione;
            lbNumtel3.Text = _ram.Descrizioni.telefono[2].descrizione;
            lbNumtel4.Text = _ram.Descrizioni.telefono[3].descrizione;
            lbNumtel5.Text = _ram.Descrizioni.telefono[4].descrizione;
            lbMemoria.Text = StringheFunct.CercaStringa(9380, _DatiGlobali.StringheGlobali, 0, true);
            lbEvPer.Text = StringheFunct.CercaStringa(9170, _DatiGlobali.StringheGlobali, 0, true);
            lbCancCoda.Text = StringheFunct.CercaStringa(9172, _DatiGlobali.StringheGlobali, 0, true);
            lbUscita.Text = StringheFunct.CercaStringa(9061, _DatiGlobali.StringheGlobali, 0, true);
            // Both output combos get the same list: value 0 for none, MAX_NUM_ZONE + 1 to + 3 for
            // the three fixed outputs, then terminal outputs.
            ultraComboEditor11.Items.Add(0, StringheFunct.CercaStringa(9038, _DatiGlobali.StringheGlobali, 0, true));
            ultraComboEditor1.Items.Add(0, StringheFunct.CercaStringa(9038, _DatiGlobali.StringheGlobali, 0, true));

            ultraComboEditor11.Items.Add(Convert.ToInt32(general.MAX_NUM_ZONE + 1), _ram.Descrizioni.uscitefisse[0].descrizione);
            ultraComboEditor1.Items.Add(Convert.ToInt32(general.MAX_NUM_ZONE + 1), _ram.Descrizioni.uscitefisse[0].descrizione);
            ultraComboEditor11.Items.Add(Convert.ToInt32(general.MAX_NUM_ZONE + 2), _ram.Descrizioni.uscitefisse[1].descrizione);
            ultraComboEditor1.Items.Add(Convert.ToInt32(general.MAX_NUM_ZONE + 2), _ram.Descrizioni.uscitefisse[1].descrizione);
            ultraComboEditor11.Items.Add(Convert.ToInt32(general.MAX_NUM_ZONE + 3), _ram.Descrizioni.uscitefisse[2].descrizione);
            ultraComboEditor1.Items.Add(Convert.ToInt32(general.MAX_NUM_ZONE + 3), _ram.Descrizioni.uscitefisse[2].descrizione);
            // Adds an item for each physical terminal slot that maps to a logical terminal of type
            // 1 or 2; the value 255 in VettoreTerminaliFisici marks an empty slot. For model 0,
            // physical slots 5 to 9 are skipped. The item value is the logical index plus 1, so
            // logical terminal 7 gives value 8.
            for (byte i = 0; i < general.MAX_NUM_TERMINALI_FISICI; i++)
            {
                if (!(_Cliente.Modello == 0 & (i > 4 & i < 10)))
                    if (!(_ram.VettoreTerminaliFisici[i] == 255))
                    {
                        if (_ram.Terminali[_ram.VettoreTerminaliFisici[i]].tipo_term == 1 | _ram.Terminali[_ram.VettoreTerminaliFisici[i]].tipo_term == 2)
                        {
                            ultraComboEditor11.Items.Add(Convert.ToInt32(_ram.VettoreTerminaliFisici[i] + 1), _ram.Descrizioni.logici[_ram.VettoreTerminaliFisici[i]].descrizione.Trim());
                            ultraComboEditor1.Items.Add(Convert.ToInt32(_ram.VettoreTerminaliFisici[i] + 1), _ram.Descrizioni.logici[_ram.VettoreTerminaliFisici[i]].descrizione.Trim());
                        }
                    }
            }
            // The checkbox captions are set here as well, because Load shows the form only after
            // impostaLingua returns.
            checkBox21.Text = StringheFunct.CercaStringa(9155, _DatiGlobali.StringheGlobali, 0, true);
            checkBox29.Text = StringheFunct.CercaStringa(9161, _DatiGlobali.StringheGlobali, 0, true);
            label4.Text = StringheFunct.CercaStringa(9156, _DatiGlobali.StringheGlobali, 0, true);

            // The none item is added before CaricaComboMessaggi runs, so value 0 is always present
            // in the message combo.
            ultraComboEditor3.Items.Add(0, StringheFunct.CercaStringa(9038, _DatiGlobali.StringheGlobali, 0, true));
            CaricaComboMessaggi();
            BoxAvvisatoreVocale.Text = StringheFunct.CercaStringa(9381, _DatiGlobali.StringheGlobali, 0, true);
            label6.Text = StringheFunct.CercaStringa(9165, _DatiGlobali.StringheGlobali, 0, true);
            label7.Text = StringheFunct.CercaStringa(9166, _DatiGlobali.StringheGlobali, 0, true);
            label8.Text = StringheFunct.CercaStringa(9167, _DatiGlobali.StringheGlobali, 0, true);

            ultraExpandableGroupBox1.Text = StringheFunct.CercaStringa(9382, _DatiGlobali.StringheGlobali, 0, true);
            checkBox25.Text = StringheFunct.CercaStringa(9171, _DatiGlobali.StringheGlobali, 0, true);

            lblAUT.Text = StringheFunct.CercaStringa(9394, _DatiGlobali.StringheGlobali, 100, true);
            lblMAN.Text = StringheFunct.CercaStringa(9394, _DatiGlobali.StringheGlobali, 101, true);
            lblAUTEV.Text = StringheFunct.CercaStringa(9394, _DatiGlobali.StringheGlobali, 102, true);
            lblAUTRIP.Text = StringheFunct.CercaStringa(9394, _DatiGlobali.StringheGlobali, 103, true);
            lblMANEV.Text = StringheFunct.CercaStringa(9394, _DatiGlobali.StringheGlobali, 102, true);
            lblMANRIP.Text = StringheFunct.CercaStringa(9394, _DatiGlobali.StringheGlobali, 103, true);
            // The restore and address row captions come from different string groups depending on
            // the panel model, matching the different message numbering in CaricaComboMessaggi.
            if (_Cliente.Modello == 0 | _Cliente.Modello == 2)
            {
                lblRIP.Text = StringheFunct.CercaStringa(9394, _DatiGlobali.StringheGlobali, 104, true);
                lblIND.Text = StringheFunct.CercaStringa(9394, _DatiGlobali.StringheGlobali, 108, true);
            }
            else
            {
                lblRIP.Text = StringheFunct.CercaStringa(9432, _DatiGlobali.StringheGlobali, 100, true);
                lblIND.Text = StringheFunct.CercaStringa(9432, _DatiGlobali.StringheGlobali, 101, true);
            }
            lblMSG.Text = StringheFunct.CercaStringa(9156, _DatiGlobali.StringheGlobali, 0, true);
            toolStripButton1.ToolTipText = StringheFunct.CercaStringa(9092, _DatiGlobali.StringheGlobali, 0, true);
            toolStripButton2.ToolTipText = StringheFunct.CercaStringa(9093, _DatiGlobali.StringheGlobali, 0, true);
            checkBox1.Text = StringheFunct.CercaStringa(9451, _DatiGlobali.StringheGlobali, 0, true);
            // Models 4 and 5 hide the whole voice section. Its controls are still loaded from RAM
            // and still saved back through formTostruct.
            if (_Cliente.Modello == 4 | _Cliente.Modello == 5)
            {
                BoxAvvisatoreVocale.Visible = false;
            }
            else
            {
                BoxAvvisatoreVocale.Visible = true;
            }
        }
        #endregion


        #region form

        /// <summary>
        /// The order matters. Captions and combo items come first, then values from the first
        /// event, then the preview grid, which reads the checkbox and combo states that
        /// structToForm has just set.
        /// </summary>
        private void Living_eventi_Load(object sender, System.EventArgs e)
        {
            impostaLingua();
            structToForm();
            AggiornaPannelloSchema();
        }

        #endregion



        #region AggiornaRam

        /// <summary>
        /// Writes the controls into _ram.eventi[evento]. When saving, it is called once for each
        /// entry of _EVENTO, so every selected event receives the same options. The
        /// automatic-combiner bit, the two event codes and the message type are written to
        /// _EVENTO[0] only, whatever evento is.
        /// </summary>
        private void formTostruct(int evento)
        {

            // numtelOn_classCode is rebuilt from zero: first the five panel8 bits, then the class
            // code in bits 12 and up. numtelOff_loggable is not cleared, so any of its bits not
            // driven by a control keep their stored value.
            _ram.eventi[evento].numtelOn_classCode = 0;

            // Only check editors count. Each one's Tag string is converted to the bit index, so a
            // Tag that is not a number from 0 to 255 would make Convert.ToByte throw.
            for (byte i = 0; i < panel8.Controls.Count; i++)
            {
                if (panel8.Controls[i] is Infragistics.Win.UltraWinEditors.UltraCheckEditor)
                {
                    _ram.eventi[evento].numtelOn_classCode = myLib.general.SetBit16(_ram.eventi[evento].numtelOn_classCode, Convert.ToByte(panel8.Controls[i].Tag), ((Infragistics.Win.UltraWinEditors.UltraCheckEditor)panel8.Controls[i]).Checked);
                }
            }

            // panel9's editors drive bits 0 to 4 of numtelOff_loggable. The named option bits
            // below are written on top of them afterwards.
            for (byte i = 0; i < panel9.Controls.Count; i++)
            {
                if (panel9.Controls[i] is Infragistics.Win.UltraWinEditors.UltraCheckEditor)
                {
                    _ram.eventi[evento].numtelOff_loggable = myLib.general.SetBit16(_ram.eventi[evento].numtelOff_loggable, Convert.ToByte(panel9.Controls[i].Tag), ((Infragistics.Win.UltraWinEditors.UltraCheckEditor)panel9.Controls[i]).Checked);
                }
            }
            //combinatore
            _ram.eventi[_EVENTO[0]].mess_att_rip_auto = myLib.general.SetBit(_ram.eventi[_EVENTO[0]].mess_att_rip_auto, general.EVENTO_COMBINATORE_AUTOMATICO, this.checkBox21.Checked);
            // Convert.ToByte turns a null Value into 0. A combo value above 255 would throw
            // OverflowException.
            _ram.eventi[evento].uscita_on = Convert.ToByte(ultraComboEditor11.Value);
            _ram.eventi[evento].uscita_off = Convert.ToByte(ultraComboEditor1.Value);
            _ram.eventi[evento].numtelOff_loggable = myLib.general.SetBit16(_ram.eventi[evento].numtelOff_loggable, general.EVENTO_COMBINATORE_MESSAGGIO_DI_INDIRIZZO, this.checkBox29.Checked);
            _ram.eventi[evento].numtelOff_loggable = myLib.general.SetBit16(_ram.eventi[evento].numtelOff_loggable, general.EVENTO_OPT_LOGGABLE_ON, this.cklogon.Checked);
            _ram.eventi[evento].numtelOff_loggable = myLib.general.SetBit16(_ram.eventi[evento].numtelOff_loggable, general.EVENTO_OPT_LOGGABLE_OFF, this.cklogoff.Checked);
            _ram.eventi[evento].numtelOff_loggable = myLib.general.SetBit16(_ram.eventi[evento].numtelOff_loggable, general.EVENTO_OPT_EVENTO_PERIODICO, this.ckEvPer.Checked);
            _ram.eventi[evento].numtelOff_loggable = myLib.general.SetBit16(_ram.eventi[evento].numtelOff_loggable, general.EVENTO_OPT_RESET_CODA_TELEFONICA, this.ckCancCoda.Checked);

            // The text is read as decimal and capped at 6, then passed to ConvertAny2Any as hex
            // with 000 appended, which places it in bits 12 and up. Example: 5 becomes hex 5000,
            // which is 20480 decimal, and is OR-ed into numtelOn_classCode. structToForm shifts
            // right by 12 and shows 005 again. An empty box leaves those high bits at zero.
            if (ultraTextEditor1.Text != "")
            {
                if (Convert.ToInt32(ultraTextEditor1.Text) > 6)
                    ultraTextEditor1.Text = "006";
                _ram.eventi[evento].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[evento].numtelOn_classCode | Convert.ToInt16(myLib.general.ConvertAny2Any(ultraTextEditor1.Text + "000", 16, 10)));
            }

            // Two hex digits are converted to a byte, so FF gives 255. An empty box keeps the code
            // already stored.
            if (ultraTextEditor2.Text != "")
                _ram.eventi[_EVENTO[0]].event_code_att = Convert.ToByte(myLib.general.ConvertAny2Any(ultraTextEditor2.Text, 16, 10));

            if (ultraTextEditor3.Text != "")
                _ram.eventi[_EVENTO[0]].event_code_rip = Convert.ToByte(myLib.general.ConvertAny2Any(ultraTextEditor3.Text, 16, 10));

            // The message type is written before the silent and priority bits; the order among
            // these independent fields does not affect the result.
            FormToStructMessaggi();

            // The silent option goes into numtelOff_loggable through the 16-bit setter, while
            // priority goes into mess_att_rip_auto through the 8-bit setter.
            _ram.eventi[evento].numtelOff_loggable = myLib.general.SetBit16(_ram.eventi[evento].numtelOff_loggable, general.EVENTO_OPT_SILENZIOSO, checkBox25.Checked);
            _ram.eventi[evento].mess_att_rip_auto = myLib.general.SetBit(_ram.eventi[evento].mess_att_rip_auto, general.EVENTO_PRIORITARIO, checkBox1.Checked);
        }
        /// <summary>
        /// Stores the selected combo value as the message number. A null value becomes 0, the none
        /// item.
        /// </summary>
        private void FormToStructMessaggi()
        {

            _ram.eventi[_EVENTO[0]].messaggio_tipo = Convert.ToByte(ultraComboEditor3.Value);
        }
        #endregion

        #region AggiornaForm

        /// <summary>
        /// Reads _ram.eventi[_EVENTO[0]] into the controls; with several events, only the first one
        /// is shown. Each bit checkbox tests the same word and bit number that formTostruct writes.
        /// </summary>
        private void structToForm()
        {
            for (byte i = 0; i < panel8.Controls.Count; i++)
            {
                if (panel8.Controls[i] is Infragistics.Win.UltraWinEditors.UltraCheckEditor)
                {
                    ((Infragistics.Win.UltraWinEditors.UltraCheckEditor)panel8.Controls[i]).Checked = myLib.general.IsBitSet16(_ram.eventi[_EVENTO[0]].numtelOn_classCode, Convert.ToByte(panel8.Controls[i].Tag));
                }
            }

            for (byte i = 0; i < panel9.Controls.Count; i++)
            {
                if (panel9.Controls[i] is Infragistics.Win.UltraWinEditors.UltraCheckEditor)
                {
                    ((Infragistics.Win.UltraWinEditors.UltraCheckEditor)panel9.Controls[i]).Checked = myLib.general.IsBitSet16(_ram.eventi[_EVENTO[0]].numtelOff_loggable, Convert.ToByte(panel9.Controls[i].Tag));
                }
            }
            //combinatore
            if (_ram.eventi[_EVENTO[0]].uscita_on > general.MAX_NUM_ZONE + 3)
                ultraComboEditor11.Value = 0;
            else
                ultraComboEditor11.Value = _ram.eventi[_EVENTO[0]].uscita_on;
            // A stored output number above MAX_NUM_ZONE + 3 is shown as 0, the none item, instead
            // of its raw value. The same rule applies to uscita_on just above.
            if (_ram.eventi[_EVENTO[0]].uscita_off > general.MAX_NUM_ZONE + 3)
                ultraComboEditor1.Value = 0;
            else
             ultraComboEditor1.Value = _ram.eventi[_EVENTO[0]].uscita_off;
            // If either combo's Value is still null after the assignment, it is set to 0. The none
            // item is then selected and formTostruct later stores 0.
            if (ultraComboEditor11.Value == null)
                ultraComboEditor11.Value = 0;
            if (ultraComboEditor1.Value == null)
                ultraComboEditor1.Value =0;
            cklogon.Checked = myLib.general.IsBitSet16(_ram.eventi[_EVENTO[0]].numtelOff_loggable, general.EVENTO_OPT_LOGGABLE_ON);
            cklogoff.Checked = myLib.general.IsBitSet16(_ram.eventi[_EVENTO[0]].numtelOff_loggable, general.EVENTO_OPT_LOGGABLE_OFF);
            ckEvPer.Checked = myLib.general.IsBitSet16(_ram.eventi[_EVENTO[0]].numtelOff_loggable, general.EVENTO_OPT_EVENTO_PERIODICO);
            ckCancCoda.Checked = myLib.general.IsBitSet16(_ram.eventi[_EVENTO[0]].numtelOff_loggable, general.EVENTO_OPT_RESET_CODA_TELEFONICA);
            checkBox29.Checked = myLib.general.IsBitSet16(_ram.eventi[_EVENTO[0]].numtelOff_loggable, general.EVENTO_COMBINATORE_MESSAGGIO_DI_INDIRIZZO);
            checkBox21.Checked = myLib.general.IsBitSet16(_ram.eventi[_EVENTO[0]].mess_att_rip_auto, general.EVENTO_COMBINATORE_AUTOMATICO);

            StructToFormMessaggi();

            // Bits 12 and up of numtelOn_classCode, shown as three decimal digits: 0x3000 displays
            // as 003.
            ultraTextEditor1.Text = (_ram.eventi[_EVENTO[0]].numtelOn_classCode >> 12).ToString("000");

            // Event codes are shown in hex through ConvertAny2Any, the inverse of the conversion
            // in formTostruct.
            ultraTextEditor2.Text = myLib.general.ConvertAny2Any(_ram.eventi[_EVENTO[0]].event_code_att.ToString(), 10, 16);
            ultraTextEditor3.Text = myLib.general.ConvertAny2Any(_ram.eventi[_EVENTO[0]].event_code_rip.ToString(), 10, 16);
            checkBox25.Checked = myLib.general.IsBitSet16(_ram.eventi[_EVENTO[0]].numtelOff_loggable, general.EVENTO_OPT_SILENZIOSO);
            checkBox1.Checked = myLib.general.IsBitSet(_ram.eventi[_EVENTO[0]].mess_att_rip_auto, general.EVENTO_PRIORITARIO);
        }
        /// <summary>
        /// The combo selects the item whose value equals the stored message number;
        /// CaricaComboMessaggi defines which slot each value stands for.
        /// </summary>
        private void StructToFormMessaggi()
        {
            ultraComboEditor3.Value = _ram.eventi[_EVENTO[0]].messaggio_tipo;
        }

        #endregion

        #region Living_eventi_FormClosing
        /// <summary>
        /// Saves the controls into RAM on every close, without asking and without contacting the
        /// device; only toolStripButton2 sends data to it. Cancel is never set, so the close always
        /// goes ahead.
        /// </summary>
        private void Living_eventi_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The same control state is copied into every selected event, not only the one
            // displayed.
            if (_nDev > 1)
            {
                for (byte i = 0; i < _nDev; i++)
                    formTostruct(_EVENTO[i]);
            }
            else
                formTostruct(_EVENTO[0]);
        }
        #endregion

        #region AbilitaDisabilitaOperazioni
        // parametro      0-abilita
        //                1-disabilita
        private void AbilitaDisabilitaOperazioni(byte Op)
        {
            // Values other than 0 and 1 change nothing. Callers pair 1 before a transfer with 0 on
            // every exit path, so the main tree and tabs are not left disabled.
            switch (Op)
            {
                case 0:
                    toolStrip1.Enabled = true;
                    _myForm.ultraTree1.Enabled = true;
                    _myForm.tabControl1.Enabled = true;
                    break;
                case 1:
                    toolStrip1.Enabled = false;
                    _myForm.ultraTree1.Enabled = false;
                    _myForm.tabControl1.Enabled = false;
                    break;
            }
        }
        #endregion

        #region DeterminaCategoriaMessaggio
        /// <summary>
        /// Maps a message ID to a category from 0 to 11 using fixed ID ranges; each lower bound is
        /// included and each upper bound excluded. IDs in the gaps (232 to 240, 266 to 270, 419 to
        /// 425), IDs below 1 and IDs from 478 up all land in category 0, like 1 to 165. Example:
        /// 300 gives 4, and 415 gives 9.
        /// </summary>
        private byte DeterminaCategoriaMsg(int IDMsg)
        {
            int Categoria = 0;
            if (IDMsg >= 1 & IDMsg < 166)
                Categoria = 0;
            else if (IDMsg >= 166 & IDMsg < 196)
                Categoria = 1;
            else if (IDMsg >= 196 & IDMsg < 232)
                Categoria = 2;
            else if (IDMsg >= 241 & IDMsg < 266)
                Categoria = 3;
            else if (IDMsg >= 271 & IDMsg < 371)
                Categoria = 4;
            else if (IDMsg >= 371 & IDMsg < 386)
                Categoria = 5;
            else if (IDMsg >= 386 & IDMsg < 396)
                Categoria = 6;
            else if (IDMsg >= 396 & IDMsg < 406)
                Categoria = 7;
            else if (IDMsg >= 406 & IDMsg < 411)
                Categoria = 8;
            else if (IDMsg >= 411 & IDMsg < 416)
                Categoria = 9;
            else if (IDMsg >= 416 & IDMsg < 419)
                Categoria = 10;
            else if (IDMsg >= 426 & IDMsg < 478)
                Categoria = 11;

            return Convert.ToByte(Categoria);
        }
        #endregion



        #region ultraTextEditor1_KeyPress

        /// <summary>
        /// Any key that is not a hex digit or backspace (char 8) is replaced with '0' rather than
        /// rejected, so typing G enters 0. Because &amp; binds tighter than |, each range test is
        /// grouped correctly.
        /// </summary>
        private void ultraTextEditor1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!(e.KeyChar >= '0' & e.KeyChar <= '9' |
                  e.KeyChar >= 'A' & e.KeyChar <= 'F' |
                  e.KeyChar >= 'a' & e.KeyChar <= 'f' |
                  e.KeyChar == 8))
                e.KeyChar = '0';
        }

        #endregion

        #region ultraTextEditor2_KeyPress

        /// <summary>
        /// Same filter as ultraTextEditor1_KeyPress, here for the two-digit activation event code.
        /// </summary>
        private void ultraTextEditor2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!(e.KeyChar >= '0' & e.KeyChar <= '9' |
                  e.KeyChar >= 'A' & e.KeyChar <= 'F' |
                  e.KeyChar >= 'a' & e.KeyChar <= 'f' |
                  e.KeyChar == 8))
                e.KeyChar = '0';
        }
        #endregion

        #region ultraTextEditor3_KeyPress

        /// <summary>
        /// Same filter again, for the two-digit restore event code.
        /// </summary>
        private void ultraTextEditor3_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!(e.KeyChar >= '0' & e.KeyChar <= '9' |
                  e.KeyChar >= 'A' & e.KeyChar <= 'F' |
                  e.KeyChar >= 'a' & e.KeyChar <= 'f' |
                  e.KeyChar == 8))
                e.KeyChar = '0';
        }
        #endregion

        #region toolStripButton2_Click

        /// <summary>
        /// Sends the edited events to the device. The steps are: disable the UI, copy the controls
        /// into RAM for every event, check the firmware with LeggiRevisioneFirmware, then call
        /// ScriviEventi for each event. If the firmware check fails, the connection is closed and
        /// the method returns early. An exception re-enables the UI and shows its message.
        /// </summary>
        private void toolStripButton2_Click(object sender, System.EventArgs e)
        {

            // The Comm object is created outside the try, so the ChiudiConnessione after the catch
            // runs both on success and after an exception.
            Comm objStream = new Comm(_ram, _DatiGlobali, ref _Cliente, 0, true);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            try
            {
                AbilitaDisabilitaOperazioni(1);

                // RAM is updated before the firmware check, so the edits stay saved in _ram even
                // if the connection then fails.
                if (_nDev > 1)
                {
                    for (byte i = 0; i < _nDev; i++)
                        formTostruct(_EVENTO[i]);
                }
                else
                    formTostruct(_EVENTO[0]);

                if (objStream.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente, _ram.Centrale.CodiceInstallatore, ref _myForm._ActiveTab) == false)
                {
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    objStream.ChiudiConnessione();
                    AbilitaDisabilitaOperazioni(0);
                    return;
                }
                // With more than one event, the user must confirm with Yes. Answering No writes
                // nothing, but the bus is still reset and the connection closed.
                if (_nDev > 1)
                {
                    if (MessageBox.Show(StringheFunct.CercaStringa(9198, _DatiGlobali.StringheGlobali, 0, true), "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        for (byte i = 0; i < _nDev; i++)
                        {
                            // Each event is written separately, and toolStripProgressBar1 is
                            // handed to each call.
                            objStream.ScriviEventi(ref _ram, _EVENTO[i], ref toolStripProgressBar1);
                        }
                    }
                }
                else
                {
                    objStream.ScriviEventi(ref _ram, _EVENTO[0], ref toolStripProgressBar1);
                }


                AbilitaDisabilitaOperazioni(0);
                this.Cursor = System.Windows.Forms.Cursors.Default;
                // ResetBus is reached only when no exception occurred.
                objStream.ResetBus();

            }
            catch (Exception ex)
            {
                AbilitaDisabilitaOperazioni(0);
                this.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(ex.Message);
            }

            objStream.ChiudiConnessione();
        }

        #endregion

        #region toolStripButton1_Click

        /// <summary>
        /// Reads the selected events from the device into _ram, then refreshes the controls from
        /// the first event. Any edits not yet saved are overwritten by the values read. Exceptions
        /// are caught without a message: the UI is re-enabled and the form keeps its previous
        /// values.
        /// </summary>
        private void toolStripButton1_Click(object sender, System.EventArgs e)
        {
            Comm objStream = new Comm(_ram, _DatiGlobali, ref _Cliente, 0, true);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                AbilitaDisabilitaOperazioni(1);
                // If the firmware check fails, nothing is read, and the form and RAM stay as they
                // were.
                if (objStream.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente, _ram.Centrale.CodiceInstallatore, ref _myForm._ActiveTab) == false)
                {
                    objStream.ChiudiConnessione();
                    AbilitaDisabilitaOperazioni(0);
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    return;
                }

                if (_nDev > 1)
                {
                    for (byte i = 0; i < _nDev; i++)
                        objStream.LeggiEventi(ref _ram, _EVENTO[i], ref toolStripProgressBar1);
                }
                else
                    objStream.LeggiEventi(ref _ram, _EVENTO[0], ref toolStripProgressBar1);

                // Only the first event is displayed; the other events are updated in _ram alone.
                structToForm();
                objStream.ChiudiConnessione();
                AbilitaDisabilitaOperazioni(0);
                this.Cursor = System.Windows.Forms.Cursors.Default;

            }
            catch (Exception)
            {
                AbilitaDisabilitaOperazioni(0);
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            // This close also runs after an exception in the try block, so the connection is
            // closed on that path too.
            objStream.ChiudiConnessione();
        }
        #endregion


        /// <summary>
        /// Plays one message from the flash image in _ram.MessaggiVocali.buffmsg, of size
        /// SIZE_DATA_FLASH, unless the DLL reports the slot as empty. DoEvents lets the window
        /// handle pending messages right after playback starts.
        /// </summary>
        private void AscoltaMessaggio(int NMsg)
        {
            if (!message_is_void(_ram.MessaggiVocali.buffmsg, general.SIZE_DATA_FLASH, NMsg))
            {
                play_message(_ram.MessaggiVocali.buffmsg, general.SIZE_DATA_FLASH, NMsg, _DatiGlobali.path_msg);
                Application.DoEvents();
            }
        }
        private void btnTest1_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Plays the queue one message per tick. The timer is stopped first; the method then takes
        /// the first non-empty slot, clears it, and restarts the timer with an interval equal to
        /// the message length plus 500 ms. When the queue is empty, the timer stays stopped and the
        /// sequence ends.
        /// </summary>
        private void timerPLAYOUT_Tick(object sender, EventArgs e)
        {
            // 32767 (short.MaxValue) marks that no queued entry was found.
            short Idx = 32767;
            int Len = 0;
            double tempo = 0;
            this.timerPLAYOUT.Stop();

            // per tutti i messaggi in coda
            for (int i = 0; i < BufferMessaggiPlay.Length; i++)
            {
                if (BufferMessaggiPlay[i] != -1)
                {
                    Idx = BufferMessaggiPlay[i];
                    // The slot is cleared before playback, so the next tick moves on to the
                    // following entry.
                    BufferMessaggiPlay[i] = -1;
                    break;
                }
            }
            if (Idx != 32767)
            {
                Len = load_message_features(_ram.MessaggiVocali.buffmsg, general.SIZE_DATA_FLASH, Convert.ToInt32(Idx));
                // Len / 10 is used as seconds. Example: Len 25 gives 2.5 s, so the next tick comes
                // after 2500 + 500 = 3000 ms.
                tempo = Convert.ToDouble(Len) / 10;
                AscoltaMessaggio(Idx);
                this.timerPLAYOUT.Interval = Convert.ToInt32(tempo * 1000) + 500;
                this.timerPLAYOUT.Start();
            }
        }

        /// <summary>
        /// Saves the first event's controls into RAM so the report reflects current edits. It then
        /// opens Living_Stampe modally, passing the constant 7 and the first detail code.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            formTostruct(_EVENTO[0]);
            Living_Stampe myReport = new Living_Stampe(_ram, _DatiGlobali, 7, _Dettaglio[0], _Cliente);
            myReport.ShowDialog();
        }


        /// <summary>
        /// The grid is refreshed after the message list closes, so choosing or clearing a message
        /// enables or disables the message cells.
        /// </summary>
        private void ultraComboEditor3_AfterCloseUp(object sender, EventArgs e)
        {
            AggiornaPannelloSchema();
        }

        /// <summary>
        /// Toggling automatic mode switches the active column pair in the grid.
        /// </summary>
        private void checkBox21_Click(object sender, EventArgs e)
        {
            AggiornaPannelloSchema();
        }

        /// <summary>
        /// Toggling the address option shows or hides the address row.
        /// </summary>
        private void checkBox29_Click(object sender, EventArgs e)
        {
            AggiornaPannelloSchema();
        }
        /// <summary>
        /// Fills the play queue for one preview column and starts the timer. Index 1 and 3 are the
        /// automatic and manual event columns; 2 and 4 are the restore columns, and only column 2
        /// has the restore-only cell. Entries are queued in the order restore cell (message 13),
        /// chosen message, address (message 12), each only when its cell's Tag is 1. Any other
        /// Index queues nothing; the timer still starts and then stops on its first tick.
        /// </summary>
        private void PlayOutMsg(int Index)
        {
            int idxBuffer = 0;
            System.Windows.Forms.PictureBox PbMsgRip = null;
            System.Windows.Forms.PictureBox PbMsgEv = null;
            System.Windows.Forms.PictureBox PbIndirizzo = null;
            switch (Index)
            {
                case 1:
                    // Controls.Find with searchAllChildren set to false searches only the direct
                    // children of tableLayoutPanel1. The [0] index throws if the named box is
                    // missing.
                    PbMsgEv = (System.Windows.Forms.PictureBox)(this.tableLayoutPanel1.Controls.Find("pbAutEvMsg", false)[0]);
                    PbIndirizzo = (System.Windows.Forms.PictureBox)(this.tableLayoutPanel1.Controls.Find("pbAutEvIND", false)[0]);
                    break;
                case 2:
                    PbMsgRip = (System.Windows.Forms.PictureBox)(this.tableLayoutPanel1.Controls.Find("pbAutRipRip", false)[0]);
                    PbMsgEv = (System.Windows.Forms.PictureBox)(this.tableLayoutPanel1.Controls.Find("pbAutRipMsg", false)[0]);
                    PbIndirizzo = (System.Windows.Forms.PictureBox)(this.tableLayoutPanel1.Controls.Find("pbAutRipIND", false)[0]);
                    break;
                case 3:
                    PbMsgEv = (System.Windows.Forms.PictureBox)(this.tableLayoutPanel1.Controls.Find("pbManEvMsg", false)[0]);
                    PbIndirizzo = (System.Windows.Forms.PictureBox)(this.tableLayoutPanel1.Controls.Find("pbManEvIND", false)[0]);
                    break;
                case 4:
                    PbMsgEv = (System.Windows.Forms.PictureBox)(this.tableLayoutPanel1.Controls.Find("pbManRipMsg", false)[0]);
                    PbIndirizzo = (System.Windows.Forms.PictureBox)(this.tableLayoutPanel1.Controls.Find("pbManRipIND", false)[0]);
                    break;
            }

            //L'ultimo messaggio della coda rimane nel buffer di play, quando riprendo il play viene rilanciato ultimo
            //messaggio. Per risolvere questo problema aggiorno il buffer con il valore -1, il "vuoto"

            for (int i = 0; i < BufferMessaggiPlay.Length; i++)
                BufferMessaggiPlay[i] = -1;
            if (PbMsgRip != null)
                if (Convert.ToInt32(PbMsgRip.Tag) == 1)
                {
                    BufferMessaggiPlay[idxBuffer] = 13;
                    idxBuffer++;
                }
            if (PbMsgEv != null)
                if (Convert.ToInt32(PbMsgEv.Tag) == 1)
                {
                    // Reverses CaricaComboMessaggi. For models 0 and 2, combo value 3 becomes slot
                    // 3 + 12 - 1 = 14; for other models, value 3 becomes slot 2.
                    if (this._Cliente.Modello == 0 | this._Cliente.Modello == 2)
                    {
                        BufferMessaggiPlay[idxBuffer] = Convert.ToInt16(Convert.ToInt16(this.ultraComboEditor3.Value) + 12 - 1);
                    }
                    else
                    {
                        BufferMessaggiPlay[idxBuffer] = Convert.ToInt16(Convert.ToInt16(this.ultraComboEditor3.Value) - 1);
                    }
                    idxBuffer++;
                }
            if (PbIndirizzo != null)
                if (Convert.ToInt32(PbIndirizzo.Tag) == 1)
                {
                    BufferMessaggiPlay[idxBuffer] = 12;
                    idxBuffer++;
                }
            // The first message starts 500 ms after the click; each later one waits for the
            // previous message's length.
            timerPLAYOUT.Interval = 500;
            timerPLAYOUT.Start();
        }

        /// <summary>
        /// The test buttons pass column indices to PlayOutMsg: 1 automatic event, 2 automatic
        /// restore, 3 manual event, 4 manual restore.
        /// </summary>
        private void btnTest1_Click_1(object sender, EventArgs e)
        {
            PlayOutMsg(1);
        }

        private void btnTest2_Click(object sender, EventArgs e)
        {
            PlayOutMsg(2);
        }

        private void btnTest3_Click(object sender, EventArgs e)
        {
            PlayOutMsg(3);
        }

        private void btnTest4_Click(object sender, EventArgs e)
        {
            PlayOutMsg(4);
        }
    }
}
