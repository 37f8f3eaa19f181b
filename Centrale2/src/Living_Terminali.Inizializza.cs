/*
 * Builds a slot-by-slot model of the panel's devices from the shared _ram data and draws the
 * central unit for the Living_Terminali form. On Load, CaricaLingua and Inizializza set tooltip
 * and menu texts from the string table. StructToForm then rebuilds currimpianto through
 * InizializzaComponenti, marks each physical terminal in use through StructToFormImpianto and
 * repaints pnlDrawing. Per-model layouts chosen from _cliente.Modello put the central entry in
 * slot 0, expanders in the slots after it and TTX entries after those. TrovaDeviceCorrispondente
 * and TrovaIndiceCorrispondente convert between a flat physical terminal index and a (slot,
 * position) pair using the same per-model ranges, and each slot's terminali string holds one digit
 * per terminal that the counting, enabling and drawing methods read back.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

using Infragistics.Win.UltraWinDataSource;
using globaldef;
using myLib;

namespace Centrale2
{
	public partial class Living_Terminali : System.Windows.Forms.Form
	{
        #region Variabili

        private string sKeyCopy = "";
        private string sKeyPaste = "";
        /// <summary>
        /// The selection indices start at -1, the same value this code uses for an empty slot or an
        /// unmapped terminal.
        /// </summary>
        private Int32 SelDevice = -1;
        private Int32 SelOrdDevice = -1;
        private Int32 SelTerminale = -1;
        private Int32 SelStatoTerminale = -1;

        private Int32 MaxNumTerm = 100;

        private Boolean bDoDragDrop = false;
        private Boolean bDoTaglia = false;

        private Boolean isShowToolTip = false;
        private String sCut = "";

        #endregion

        #region Generated Code

        #region Component Designer generated code
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Keeps every argument in a field for the Load handler and the mapping methods. The ref
		/// parameters are read only once here, so if the caller later assigns a new value to its
		/// own variable, the form's fields do not follow it.
		/// </summary>
		public Living_Terminali(ref general.Tag_RAM_Globale ram, ref globaldef.globaldatatype DatiGlobali, byte[] TERM,Infragistics.Win.UltraWinTree.UltraTree myTree,byte nDev,formMain myForm,globaldef.globaldatatype.DatiAnagrafici cliente, ref Infragistics.Win.UltraWinProgressBar.UltraProgressBar pb, ref string[] chiavi)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            _ram = ram;
            _DatiGlobali = DatiGlobali;
            _TERM = TERM;
            _tree = myTree;
            _chiavi = chiavi;
            _nDev = nDev;
            _myForm = myForm;
            _cliente = cliente;
            _pb = pb;

            // The message for string 9481 is shown only while Centrale.Wirelessmsg is false.
            // Setting the flag right after it keeps any later check of the same flag from showing
            // the message again.
            if (!_ram.Centrale.Wirelessmsg)
            {
                MessageBox.Show(myLib.StringheFunct.CercaStringa(9481, _DatiGlobali.StringheGlobali, 0, true));
                _ram.Centrale.Wirelessmsg = true;
            }

		}

        #endregion

        #endregion

        #region Routine Formcontrol_live
        /// <summary>
        /// Fills slot NElemento of currimpianto.componenti with the device code, terminal string
        /// and flags for one kind of entry. ord is stored as given, and NElemento must be inside
        /// the array or the indexer throws. Because componente is a struct, each field is written
        /// through the array element itself; copying the element into a local and changing that
        /// copy would leave the array untouched.
        /// </summary>
        private void InserisciOggetto(string Tipo, Int16 ord, Int32 NElemento)
        {
            // A Tipo not listed here writes nothing, so the slot keeps the empty values set by
            // InizializzaComponenti.
            switch (Tipo)
            {
                #region Tastiere e Centrale
                // C1 is device code 0 with five terminals, each starting as '1'.
                case "C1":
                    currimpianto.componenti[NElemento].device = 0;
                    currimpianto.componenti[NElemento].ord = ord;
                    currimpianto.componenti[NElemento].terminali = "11111";
                    // zone holds one fewer ';' than terminali has characters, so splitting it on
                    // ';' gives one empty field per terminal (five here).
                    currimpianto.componenti[NElemento].zone = ";;;;";
                    currimpianto.componenti[NElemento].Abilitato = true;
                    break;
                // C2 is device code 3 with ten terminals and nine separators in zone.
                case "C2":
                    currimpianto.componenti[NElemento].device = 3;
                    currimpianto.componenti[NElemento].ord = ord;
                    currimpianto.componenti[NElemento].terminali = "1111111111";
                    currimpianto.componenti[NElemento].zone = ";;;;;;;;;";
                    currimpianto.componenti[NElemento].Abilitato = true;
                    break;
                // TTX is device code 1 with two terminals. ViaRadio is not written and keeps the
                // false set in InizializzaComponenti.
                case "TTX":
                    currimpianto.componenti[NElemento].device = 1;
                    currimpianto.componenti[NElemento].ord = ord;
                    currimpianto.componenti[NElemento].terminali = "11";
                    currimpianto.componenti[NElemento].zone = ";";
                    currimpianto.componenti[NElemento].Abilitato = true;
                    break;
                // The D suffix gives the same layout as TTX but with Abilitato false.
                case "TTXD":
                    currimpianto.componenti[NElemento].device = 1;
                    currimpianto.componenti[NElemento].ord = ord;
                    currimpianto.componenti[NElemento].terminali = "11";
                    currimpianto.componenti[NElemento].zone = ";";
                    currimpianto.componenti[NElemento].Abilitato = false;
                    break;
                #endregion
                #region Espansioni
                // The four EXP kinds share device code 2 and five terminals. W sets ViaRadio, and
                // D clears Abilitato; for example, EXPWD is radio and disabled.
                case "EXP":
                    currimpianto.componenti[NElemento].device = 2;
                    currimpianto.componenti[NElemento].ord = ord;
                    currimpianto.componenti[NElemento].terminali = "11111";
                    currimpianto.componenti[NElemento].zone = ";;;;";
                    currimpianto.componenti[NElemento].Abilitato = true;
                    currimpianto.componenti[NElemento].ViaRadio = false;
                    break;
                case "EXPD":
                    currimpianto.componenti[NElemento].device = 2;
                    currimpianto.componenti[NElemento].ord = ord;
                    currimpianto.componenti[NElemento].terminali = "11111";
                    currimpianto.componenti[NElemento].zone = ";;;;";
                    currimpianto.componenti[NElemento].Abilitato = false;
                    currimpianto.componenti[NElemento].ViaRadio = false;
                    break;
                case "EXPW":
                    currimpianto.componenti[NElemento].device = 2;
                    currimpianto.componenti[NElemento].ord = ord;
                    currimpianto.componenti[NElemento].terminali = "11111";
                    currimpianto.componenti[NElemento].zone = ";;;;";
                    currimpianto.componenti[NElemento].Abilitato = true;
                    currimpianto.componenti[NElemento].ViaRadio = true;
                    break;
                case "EXPWD":
                    currimpianto.componenti[NElemento].device = 2;
                    currimpianto.componenti[NElemento].ord = ord;
                    currimpianto.componenti[NElemento].terminali = "11111";
                    currimpianto.componenti[NElemento].zone = ";;;;";
                    currimpianto.componenti[NElemento].Abilitato = false;
                    currimpianto.componenti[NElemento].ViaRadio = true;
                    break;
                #endregion
            }
        }

        /// <summary>
        /// Counts the set bits among the first MAX_NUM_TASTIERE bits of DevPresenti.Tastiere; for
        /// example, a mask with bits 0 and 3 set gives 2.
        /// </summary>
        private Int16 NumeroTastiere()
        {
            Int16 n = 0;
            for (Int16 i = 0; i < general.MAX_NUM_TASTIERE; ++i)
            { if (myLib.general.IsBitSet16(_ram.DevPresenti.Tastiere, System.Convert.ToByte(i))) ++n; }
            return n;
        }
        /// <summary>
        /// Counts the set bits among the first MAX_NUM_EXPANDER bits of the 64-bit
        /// expander.presenti mask.
        /// </summary>
        private Int16 NumeroExpander()
        {
            Int16 e = 0;
            for (Int16 i = 0; i < general.MAX_NUM_EXPANDER; ++i)
            {
                if (myLib.general.IsBitSet64(_ram.expander.presenti, System.Convert.ToByte(i))) ++e;
            }
            return e;
        }
        /// <summary>
        /// Rebuilds currimpianto from _ram and _cliente.Modello. Slot 0 gets the central entry,
        /// slots 1 + j get expander j, and TTX entries come after the expander slots. Every
        /// expander and TTX position gets an entry, present or not; absence only selects the D
        /// variant.
        /// </summary>
        public void InizializzaComponenti()
        {
            Int16 nTast = NumeroTastiere();
            Int16 nExp = NumeroExpander();
            // A new impianto is made on every call, so any terminal digits written by an earlier
            // StructToFormImpianto are dropped.
            currimpianto = new impianto();
            currimpianto.componenti = new componente[MAX_NUM_DEVICES];
            Int16 i;
            // Marks every slot empty with device -1. The loop does not touch Abilitato, which is
            // false from the new array.
            for (i = 0; i < MAX_NUM_DEVICES; i++)
            {
                currimpianto.componenti[i].device = -1;
                currimpianto.componenti[i].ord = i;
                currimpianto.componenti[i].terminali = "";
                currimpianto.componenti[i].zone = "";
                currimpianto.componenti[i].ViaRadio = false;
            }
            // The EASY24, EASY64 and EASY_GSM models use TipoCentrale 0 and the five-terminal C1.
            // Every other model falls to the default branch.
            switch (_cliente.Modello)
            {
                #region EASY24, Easy64
                case (byte)(CodiceModelloCENTRALE.EASY24):
                case (byte)(CodiceModelloCENTRALE.EASY64):
                case (byte)(CodiceModelloCENTRALE.EASY_GSM):
                    currimpianto.TipoCentrale = 0;
                    InserisciOggetto("C1", 0, 0);
                    // For each expander j, the presence bit picks the enabled or D form and the
                    // exp_wireless bit picks the W form. For example, present and wireless gives
                    // EXPW, and absent and not wireless gives EXPD, both in slot 1 + j.
                    for (byte j = 0; j < general.MAX_NUM_EXPANDER; j++)
                        if (myLib.general.IsBitSet64(_ram.expander.presenti, System.Convert.ToByte(j)))
                        {
                            if (myLib.general.IsBitSet64(_ram.exp_wireless.abilitati, System.Convert.ToByte(j)))
                                InserisciOggetto("EXPW", j, 1 + j);
                            else
                                InserisciOggetto("EXP", j, 1 + j);
                        }
                        else
                        {
                            if (myLib.general.IsBitSet64(_ram.exp_wireless.abilitati, System.Convert.ToByte(j)))
                                InserisciOggetto("EXPWD", j, 1 + j);
                            else
                                InserisciOggetto("EXPD", j, 1 + j);
                        }
                    // Present TTX entry j goes to slot 41 + j, the slot TrovaDeviceCorrispondente
                    // maps that keypad's terminals to. Absent ones go to MAX_NUM_EXPANDER + j + 1
                    // as TTXD.
                    for (byte j = 0; j < general.MAX_NUM_TASTIERE; j++)
                        if (myLib.general.IsBitSet16(_ram.DevPresenti.Tastiere, System.Convert.ToByte(j)))
                            InserisciOggetto("TTX", j, 41 + j);
                        else
                            InserisciOggetto("TTXD", j, MAX_NUM_EXPANDER + j + 1);
                    break;
                #endregion
                #region Small, GoldMax e Premium GPRS/GSM
                // Any model other than the three EASY ones lands here, including models that
                // TrovaDeviceCorrispondente does not list. These get TipoCentrale 1 and the
                // ten-terminal C2 in slot 0.
                default:
                    currimpianto.TipoCentrale = 1;
                    InserisciOggetto("C2", 0, 0);
                    for (byte j = 0; j < general.MAX_NUM_EXPANDER; j++)
                        if (myLib.general.IsBitSet64(_ram.expander.presenti, System.Convert.ToByte(j)))
                        {
                            if (myLib.general.IsBitSet64(_ram.exp_wireless.abilitati, System.Convert.ToByte(j)))
                                InserisciOggetto("EXPW", j, 1 + j);
                            else
                                InserisciOggetto("EXP", j, 1 + j);
                        }
                        else
                        {
                            if (myLib.general.IsBitSet64(_ram.exp_wireless.abilitati, System.Convert.ToByte(j)))
                                InserisciOggetto("EXPWD", j, 1 + j);
                            else
                                InserisciOggetto("EXPD", j, 1 + j);
                        }
                    // In this branch present and absent TTX entries share the slot
                    // MAX_NUM_EXPANDER + j + 1 and differ only in Abilitato.
                    for (byte j = 0; j < general.MAX_NUM_TASTIERE; j++)
                        if (myLib.general.IsBitSet16(_ram.DevPresenti.Tastiere, System.Convert.ToByte(j)))
                            InserisciOggetto("TTX", j, MAX_NUM_EXPANDER + j + 1);
                        else
                            InserisciOggetto("TTXD", j, MAX_NUM_EXPANDER + j + 1);
                    break;
                #endregion
            }
        }
        

        #endregion

        #region Routine di gestione Form

        #region Caricamento Form
        /// <summary>
        /// The texts are set before StructToForm, so the model is built and pnlDrawing is refreshed
        /// after the labels are in place.
        /// </summary>
        private void Living_Terminali_Load(object sender, System.EventArgs e)
		{
            CaricaLingua();
            Inizializza();
            StructToForm();
            return;
		}
        #endregion

        #region Gestione Struct <--> Form
        /// <summary>
        /// Converts a flat physical terminal index into a slot in currimpianto.componenti (Device)
        /// and a character position in that slot's terminali (Terminale). The ranges depend on the
        /// model. Indices past the known ranges give -1, -1. For a model with no case, neither ref
        /// argument is written, so the caller's values stand.
        /// </summary>
        private void TrovaDeviceCorrispondente(Int16 Indice, ref Int16 Device, ref Int16 Terminale)
        {
            switch (_cliente.Modello)
            {
                #region Easy 24
                case (byte)CodiceModelloCENTRALE.EASY24:
                    // The first N_TTX indices are the central unit's own terminals, so they map to
                    // slot 0 at the same position.
                    if (Indice >= 0 & Indice < N_TTX)
                    {
                        Device = 0;
                        Terminale = Indice;
                    }
                    else if (Indice >= N_TTX & Indice < 60)
                    {
                        // Expander terminals come five per slot from slot 1. For example, Indice =
                        // N_TTX + 12 gives Device 12 / 5 + 1 = 3 and Terminale 12 % 5 = 2.
                        Device = (Int16)(((Indice - N_TTX) / 5) + 1);
                        Terminale = (Int16)((Indice - N_TTX) % 5);
                    }
                    else if (Indice >= 60 & Indice < 70)
                    {
                        // Indices 60 to 69 are keypad terminals, two per slot from slot 41. For
                        // example, 63 gives Device 3 / 2 + 41 = 42 and Terminale 1.
                        Device = (Int16)(((Indice - 60) / 2) + 41);
                        Terminale = (Int16)((Indice - 60) % 2);
                    }
                    else
                    {
                        // Out-of-range indices, including negative ones, give -1, -1, which
                        // StructToFormImpianto skips.
                        Device = -1;
                        Terminale = -1;
                    }
                    break;
                #endregion
                #region Easy 64
                case (byte)CodiceModelloCENTRALE.EASY64:
                    if (Indice >= 0 & Indice < N_TTX)
                    {
                        Device = 0;
                        Terminale = Indice;
                    }
                    else if (Indice >= N_TTX & Indice < 60)
                    {
                        Device = (Int16)(((Indice - N_TTX) / 5) + 1);
                        Terminale = (Int16)((Indice - N_TTX) % 5);
                    }
                    else if (Indice >= 60 & Indice < 70)
                    {
                        Device = (Int16)(((Indice - 60) / 2) + 41);
                        Terminale = (Int16)((Indice - 60) % 2);
                    }
                    else
                    {
                        Device = -1;
                        Terminale = -1;
                    }
                    break;
                #endregion
                case (byte)CodiceModelloCENTRALE.EASY_GSM:
                    if (Indice >= 0 & Indice < N_TTX)
                    {
                        Device = 0;
                        Terminale = Indice;
                    }
                    else if (Indice >= N_TTX & Indice < 60)
                    {
                        Device = (Int16)(((Indice - N_TTX) / 5) + 1);
                        Terminale = (Int16)((Indice - N_TTX) % 5);
                    }
                    else if (Indice >= 60 & Indice < 70)
                    {
                        Device = (Int16)(((Indice - 60) / 2) + 41);
                        Terminale = (Int16)((Indice - 60) % 2);
                    }
                    else
                    {
                        Device = -1;
                        Terminale = -1;
                    }
                    break;
                #region Small, GoldMax, Premium
                // SMALL, SMALL_GSM and GOLD use wider ranges: expanders up to 109, then keypads
                // 110 to 129 in ten two-terminal slots from 41. For example, 117 gives Device 7 /
                // 2 + 41 = 44 and Terminale 1.
                case (byte)CodiceModelloCENTRALE.SMALL:
                    if (Indice >= 0 & Indice < N_TTX)
                    {
                        Device = 0;
                        Terminale = Indice;
                    }
                    else if (Indice >= N_TTX & Indice < 110)
                    {
                        Device = (Int16)(((Indice - N_TTX) / 5) + 1);
                        Terminale = (Int16)((Indice - N_TTX) % 5);
                    }
                    else if (Indice >= 110 & Indice < 130)
                    {
                        Device = (Int16)(((Indice - 110) / 2) + 41);
                        Terminale = (Int16)((Indice - 110) % 2);
                    }
                    else
                    {
                        Device = -1;
                        Terminale = -1;
                    }
                    break;
                #endregion
                case (byte)CodiceModelloCENTRALE.SMALL_GSM:
                    if (Indice >= 0 & Indice < N_TTX)
                    {
                        Device = 0;
                        Terminale = Indice;
                    }
                    else if (Indice >= N_TTX & Indice < 110)
                    {
                        Device = (Int16)(((Indice - N_TTX) / 5) + 1);
                        Terminale = (Int16)((Indice - N_TTX) % 5);
                    }
                    else if (Indice >= 110 & Indice < 130)
                    {
                        Device = (Int16)(((Indice - 110) / 2) + 41);
                        Terminale = (Int16)((Indice - 110) % 2);
                    }
                    else
                    {
                        Device = -1;
                        Terminale = -1;
                    }
                    break;
                case (byte)CodiceModelloCENTRALE.GOLD:
                    if (Indice >= 0 & Indice < N_TTX)
                    {
                        Device = 0;
                        Terminale = Indice;
                    }
                    else if (Indice >= N_TTX & Indice < 110)
                    {
                        Device = (Int16)(((Indice - N_TTX) / 5) + 1);
                        Terminale = (Int16)((Indice - N_TTX) % 5);
                    }
                    else if (Indice >= 110 & Indice < 130)
                    {
                        Device = (Int16)(((Indice - 110) / 2) + 41);
                        Terminale = (Int16)((Indice - 110) % 2);
                    }
                    else
                    {
                        Device = -1;
                        Terminale = -1;
                    }
                    break;
            }
        }

        /// <summary>
        /// Inverse of TrovaDeviceCorrispondente, taking a device code, its ord and a terminal
        /// position. It first turns Device and OrdDevice into a running device number i, with 0 for
        /// the central entry, 1 and up for expanders and 11 or 21 and up for keypads. It then
        /// returns the flat index, or -1 when i falls outside every range or the model has no case.
        /// </summary>
        private Int16 TrovaIndiceCorrispondente(Int16 Device, Int16 OrdDevice, Int16 Terminale)
        {
            Int16 x = -1;
            Int32 i = 0;
            String s = "";
            switch (_cliente.Modello)
            {
                case (byte)CodiceModelloCENTRALE.EASY24:
                	// i starts at 0, so any Device other than 1 or 2 (including code 3 used by C2)
                	// is treated as the central entry and returns Terminale itself.
                	if(Device == 0) i =0;
                    // Example on EASY: Device 1, OrdDevice 2, Terminale 1 gives i = 13 and x = 60
                    // + 2 * 2 + 1 = 65, which TrovaDeviceCorrispondente maps back to slot 42,
                    // position 1.
                    if (Device == 1) i = OrdDevice + 11;
                    if (Device == 2) i = OrdDevice + 1;
                	if(i == 0) x = Terminale;
                	// An expander with ord 0 to 9 lands here, at N_TTX + ord * 5 + Terminale.
                	// Expander ord must stay below 10 on these models for i to stay in this range.
                	if(i >= 1 & i < 11) x = (Int16)(N_TTX + ((i - 1) * 5) + Terminale);
                	if(i >= 11 & i < 16) x = (Int16)(60 + ((i - 11) * 2) + Terminale);
                    break;
                case (byte)CodiceModelloCENTRALE.EASY64:
                case (byte)CodiceModelloCENTRALE.EASY_GSM:
                    if (Device == 0) i = 0;
                    if (Device == 1) i = OrdDevice + 11;
                    if (Device == 2) i = OrdDevice + 1;
                    if (i == 0) x = Terminale;
                    if (i >= 1 & i < 11) x = (Int16)(N_TTX + ((i - 1) * 5) + Terminale);
                    if (i >= 11 & i < 16) x = (Int16)(60 + ((i - 11) * 2) + Terminale);
                    break;
                case (byte)CodiceModelloCENTRALE.SMALL:
                case (byte)CodiceModelloCENTRALE.SMALL_GSM:
                case (byte)CodiceModelloCENTRALE.GOLD:
                    if (Device == 0) i = 0;
                    // On SMALL, SMALL_GSM and GOLD, keypads start at i = 21, so expander ord must
                    // stay below 20. Keypads with ord 0 to 9 map to 110 + ord * 2 + Terminale; for
                    // example, ord 3 and terminal 0 give 116.
                    if (Device == 1) i = OrdDevice + 21;
                    if (Device == 2) i = OrdDevice + 1;
                    if (i == 0) x = Terminale;
                    if (i >= 1 & i < 21) x = (Int16)(N_TTX + ((i - 1) * 5) + Terminale);
                    if (i >= 21 & i < 31) x = (Int16)(110 + ((i - 21) * 2) + Terminale);
                    break;
            }
            return x;
        }

        /// <summary>
        /// The order matters because StructToFormImpianto writes into the slots that
        /// InizializzaComponenti creates. The refresh makes pnlDrawing repaint with the new model.
        /// </summary>
        private void StructToForm()
        {
            InizializzaComponenti();
            StructToFormImpianto();
            pnlDrawing.Refresh();
        }

        /// <summary>
        /// Writes a type digit into each slot position that has a physical terminal in use. '2' to
        /// '5' stand for the four listed tipo_term values and '1' for any other type. Afterwards,
        /// if the count from NumeroComponenti is below MAX_NUM_TERMINALI_LOGICI, every '0' becomes
        /// '1'; otherwise every '1' becomes '0'.
        /// </summary>
        private void StructToFormImpianto()
        {
            Int16 x = -1;
            Int16 y = -1;
            String s = "";                    
            
            // x and y are declared once outside the loop and reused, and each call to
            // TrovaDeviceCorrispondente overwrites them for the listed models.
            for (Int16 i = 0; i < general.MAX_NUM_TERMINALI_FISICI; ++i)
            {
                // Entries equal to NO_FUNZION have no logical terminal behind them and keep their
                // default digit.
                if (_ram.VettoreTerminaliFisici[i] != (Byte)globaldef.TipoAttribuzFisico.NO_FUNZION)
                {
                    TrovaDeviceCorrispondente(i, ref x, ref y);
                    // Skips indices that did not map and slots that InizializzaComponenti left
                    // empty, whose terminali is "".
                    if (x > -1 & y > -1)
                        if (currimpianto.componenti[x].terminali != "")
                        {
                            // The byte in VettoreTerminaliFisici[i] is used as the index into
                            // _ram.Terminali, so it must be a valid index there.
                            switch (_ram.Terminali[_ram.VettoreTerminaliFisici[i]].tipo_term)
                            {
                                case (byte)globaldef.TipoTerminale.ALLARME:
                                    s = "2";
                                    break;
                                case (byte)globaldef.TipoTerminale.SOLO_MESSAGGI:
                                    s = "3";
                                    break;
                                case (byte)globaldef.TipoTerminale.SORVEGLIANZA:
                                    s = "4";
                                    break;
                                case (byte)globaldef.TipoTerminale.MONITOR:
                                    s = "5";
                                    break;
                                default:
                                    s = "1";
                                    break;
                            }

                            // Replaces the single character at position y. For example, "11111"
                            // with y = 2 and s = "4" becomes "11411". y must be less than the
                            // string's length, or Substring throws ArgumentOutOfRangeException.
                            currimpianto.componenti[x].terminali =
                                currimpianto.componenti[x].terminali.Substring(0, y) + s + currimpianto.componenti[x].terminali.Substring(y + 1);
                        }
                }
            }
            //verifico se devo abilitare
            if (NumeroComponenti() < general.MAX_NUM_TERMINALI_LOGICI) AbilitaComponentiNonAttivi();
            else DisabilitaComponentiAttivi();
        }
        #endregion

        #region Lingua e inizializza
        /// <summary>
        /// Sets the three toolbar tooltips from the string table by numeric id.
        /// </summary>
        private void CaricaLingua()
        {
            toolStripButton1.ToolTipText = myLib.StringheFunct.CercaStringa(9092, _DatiGlobali.StringheGlobali, 0, true);
            toolStripButton2.ToolTipText = myLib.StringheFunct.CercaStringa(9093, _DatiGlobali.StringheGlobali, 0, true);
            toolStripButton3.ToolTipText = myLib.StringheFunct.CercaStringa(9100, _DatiGlobali.StringheGlobali, 0, true);
        }

        /// <summary>
        /// Sets the three menu item texts from the string table by numeric id.
        /// </summary>
        private void Inizializza()
        {
            toolStripMenuItem1.Text = myLib.StringheFunct.CercaStringa(9200, _DatiGlobali.StringheGlobali, 0, true);
            toolStripMenuItem2.Text = myLib.StringheFunct.CercaStringa(9199, _DatiGlobali.StringheGlobali, 0, true);
            toolStripMenuItem3.Text = myLib.StringheFunct.CercaStringa(9201, _DatiGlobali.StringheGlobali, 0, true);
        }
        #endregion

        #region Conto Componenti
        /// <summary>
        /// Counts the characters '2' to '5', the digits StructToFormImpianto writes for assigned
        /// terminal types. For example, "12041" gives 2. An empty string gives 0, and null throws
        /// on Length.
        /// </summary>
        public int ContaComponentiValidi(string terminali)
        {
            int c = 0;
            for (int i = 0; i < terminali.Length; ++i)
            {
                if (terminali.Substring(i, 1) == "2" | terminali.Substring(i, 1) == "3" | terminali.Substring(i, 1) == "4" | terminali.Substring(i, 1) == "5")
                    ++c;
            }
            return c;
        }
        /// <summary>
        /// Sums the counted digits over every slot whose device is not -1. The EASY models add a
        /// fixed 5 to that sum, which StructToFormImpianto compares with MAX_NUM_TERMINALI_LOGICI.
        /// </summary>
        public int NumeroComponenti()
        {
            int terms = 0;
            int i;
            for (i = 0; i < currimpianto.componenti.Length; ++i)
            {
                if (currimpianto.componenti[i].device != -1)
                    terms = terms + ContaComponentiValidi(currimpianto.componenti[i].terminali);
            }
            if (_cliente.Modello == (byte)CodiceModelloCENTRALE.EASY24 || _cliente.Modello == (byte)CodiceModelloCENTRALE.EASY64 || _cliente.Modello == (byte)CodiceModelloCENTRALE.EASY_GSM)
                return terms + 5;
            return terms;
        }
        /// <summary>
        /// Turns every '1' into '0' in each slot in use and leaves '2' to '5' as they are.
        /// </summary>
        public void DisabilitaComponentiAttivi()
        {
            int i;
            for (i = 0; i < currimpianto.componenti.Length; ++i)
            {
                if (currimpianto.componenti[i].device != -1)
                    currimpianto.componenti[i].terminali = currimpianto.componenti[i].terminali.Replace("1", "0");
            }
            return;
        }
        /// <summary>
        /// Turns every '0' back into '1' in each slot in use; assigned digits '2' to '5' are not
        /// touched.
        /// </summary>
        public void AbilitaComponentiNonAttivi()
        {
            int i;
            for (i = 0; i < currimpianto.componenti.Length; ++i)
            {
                if (currimpianto.componenti[i].device != -1)
                    currimpianto.componenti[i].terminali = currimpianto.componenti[i].terminali.Replace("0", "1");
            }
            return;
        }

        #endregion

        #region Calcolo posizioni

        /// <summary>
        /// Two columns: even keypad numbers at x 50 and odd ones at x 238.
        /// </summary>
        private Int16 CalcolaPosizioneXTastiera(Int16 quale)
        {
            if ((quale % 2) == 0) return 50;
            else return 238;
        }
        /// <summary>
        /// Both branches reduce to 200 + 160 * (quale / 2) with integer division, so each pair
        /// shares a row. For example, quale 5 gives 200 + 160 * 2 = 520, and any quale below 2,
        /// including negatives, gives 200.
        /// </summary>
        private Int16 CalcolaPosizioneYTastiera(Int16 quale)
        {
            if (quale < 2) return 200;
            else
                if ((quale % 2) == 0) return System.Convert.ToInt16(200 + (160 * (quale / 2)));
                else return System.Convert.ToInt16(200 + (160 * ((quale - 1) / 2)));
        }
        /// <summary>
        /// Five columns 112 pixels apart starting at 378. For example, quale 7 has remainder 2 and
        /// gives 602. A negative quale has a negative remainder and falls to the default 378.
        /// </summary>
        private Int16 CalcolaPosizioneXEspansione(Int16 quale)
        {
            switch (quale % 5)
            {
                case 0:
                    return 378;
                case 1:
                    return 490;
                case 2:
                    return 602;
                case 3:
                    return 714;
                case 4:
                    return 826;
                default:
                    return 378;
            }
        }
        /// <summary>
        /// Every case equals 5 + 140 * (quale / 5) with integer division, one row per five
        /// expanders. For example, quale 7 gives 5 + 140 = 145, and quale below 5 gives 5.
        /// </summary>
        private Int16 CalcolaPosizioneYEspansione(Int16 quale)
        {
            if (quale < 5)
                return 5;
            else
            {
                switch (quale % 5)
                {
                    case 0:
                        return System.Convert.ToInt16(5 + (140 * (quale / 5)));
                    case 1:
                        return System.Convert.ToInt16(5 + (140 * ((quale - 1) / 5)));
                    case 2:
                        return System.Convert.ToInt16(5 + (140 * ((quale - 2) / 5)));
                    case 3:
                        return System.Convert.ToInt16(5 + (140 * ((quale - 3) / 5)));
                    case 4:
                        return System.Convert.ToInt16(5 + (140 * ((quale - 4) / 5)));
                }
                return System.Convert.ToInt16(5 + (140 * (quale / 5)));
            }
        }

        #endregion

        #region Disegna Centrale

        /// <summary>
        /// Draws pbCentrale's image at (20, 5), then one item for each of the first five digits of
        /// conf. After that it always draws three pbBadenia items under pbCentrale10Z, whatever
        /// conf holds. conf must have at least five characters, each a digit, or Substring or
        /// Convert.ToInt16 throws.
        /// </summary>
        private void DrawCentrale(PaintEventArgs e, string conf)
        {
            System.Int16 x1;
            System.Int16 y1 = 0;

            x1 = 20;
            y1 = 5;
            e.Graphics.DrawImage(this.pbCentrale.Image, x1, y1, this.pbCentrale.Width, this.pbCentrale.Height);
            // Items sit one pbMorsettoOFFO width plus 3 pixels apart. The digits match those
            // written by StructToFormImpianto: 2 is pbSensore, 3 pbBadenia, 4 pbIO and 5 pbDouble.
            // A digit of 6 to 9 draws nothing.
            for (int i = 0; i < 5; ++i)
            {
                switch (System.Convert.ToInt16(conf.Substring(i, 1)))
                {
                    // A '0' draws pbMorsettoOFFO on the bottom edge of the central image, 2 pixels
                    // above it, and nothing hangs below.
                    case 0:
                        x1 = System.Convert.ToInt16(89 + ((this.pbMorsettoOFFO.Width + 3) * i));
                        y1 = System.Convert.ToInt16(5 + (this.pbCentrale.Height - pbMorsettoOFFO.Height - 2));
                        e.Graphics.DrawImage(this.pbMorsettoOFFO.Image, x1, y1, this.pbMorsettoOFFO.Width, this.pbMorsettoOFFO.Height);
                        break;
                    // A '1' draws nothing at its position.
                    case 1:
                        break;
                    // Even positions hang their item N_TTX pixels below the central image and odd
                    // ones 50 pixels, so neighbours are staggered. pbConnessioniV is stretched
                    // from the image's bottom edge to exactly that depth, 12 pixels right of the
                    // item's x.
                    case 2:
                        x1 = System.Convert.ToInt16(82 + (this.pbMorsettoOFFO.Width + 3) * i);
                        if (i % 2 == 0)
                        {
                            y1 = System.Convert.ToInt16(5 + (this.pbCentrale.Height + N_TTX));
                            e.Graphics.DrawImage(this.pbSensore.Image, x1, y1, this.pbSensore.Width, this.pbSensore.Height);

                            y1 = System.Convert.ToInt16(5 + this.pbCentrale.Height);
                            x1 = System.Convert.ToInt16(94 + ((this.pbMorsettoOFFO.Width + 3) * i));
                            e.Graphics.DrawImage(this.pbConnessioniV.Image, x1, y1, this.pbConnessioniV.Width, N_TTX);
                        }
                        else
                        {
                            y1 = System.Convert.ToInt16(5 + (this.pbCentrale.Height + 50));
                            e.Graphics.DrawImage(this.pbSensore.Image, x1, y1, this.pbSensore.Width, this.pbSensore.Height);

                            y1 = System.Convert.ToInt16(5 + this.pbCentrale.Height);
                            x1 = System.Convert.ToInt16(94 + ((this.pbMorsettoOFFO.Width + 3) * i));
                            e.Graphics.DrawImage(this.pbConnessioniV.Image, x1, y1, this.pbConnessioniV.Width, 50);
                        }
                        break;
                    // Digits 3, 4 and 5 use the same placement as 2 but draw their own image with
                    // pbMorsettoOFFO's height.
                    case 3:
                        x1 = System.Convert.ToInt16(82 + (this.pbMorsettoOFFO.Width + 3) * i);
                        if (i % 2 == 0)
                        {
                            y1 = System.Convert.ToInt16(5 + (this.pbCentrale.Height + N_TTX));
                            e.Graphics.DrawImage(this.pbBadenia.Image, x1, y1, this.pbBadenia.Width, this.pbMorsettoOFFO.Height);

                            y1 = System.Convert.ToInt16(5 + this.pbCentrale.Height);
                            x1 = System.Convert.ToInt16(94 + ((this.pbMorsettoOFFO.Width + 3) * i));
                            e.Graphics.DrawImage(this.pbConnessioniV.Image, x1, y1, this.pbConnessioniV.Width, N_TTX);
                        }
                        else
                        {
                            y1 = System.Convert.ToInt16(5 + (this.pbCentrale.Height + 50));
                            e.Graphics.DrawImage(this.pbBadenia.Image, x1, y1, this.pbBadenia.Width, this.pbMorsettoOFFO.Height);

                            y1 = System.Convert.ToInt16(5 + this.pbCentrale.Height);
                            x1 = System.Convert.ToInt16(94 + ((this.pbMorsettoOFFO.Width + 3) * i));
                            e.Graphics.DrawImage(this.pbConnessioniV.Image, x1, y1, this.pbConnessioniV.Width, 50);
                        }
                        break;
                    case 4:
                        x1 = System.Convert.ToInt16(82 + (this.pbMorsettoOFFO.Width + 3) * i);
                        if (i % 2 == 0)
                        {
                            y1 = System.Convert.ToInt16(5 + (this.pbCentrale.Height + N_TTX));
                            e.Graphics.DrawImage(this.pbIO.Image, x1, y1, this.pbIO.Width, this.pbMorsettoOFFO.Height);

                            y1 = System.Convert.ToInt16(5 + this.pbCentrale.Height);
                            x1 = System.Convert.ToInt16(94 + ((this.pbMorsettoOFFO.Width + 3) * i));
                            e.Graphics.DrawImage(this.pbConnessioniV.Image, x1, y1, this.pbConnessioniV.Width, N_TTX);
                        }
                        else
                        {
                            y1 = System.Convert.ToInt16(5 + (this.pbCentrale.Height + 50));
                            e.Graphics.DrawImage(this.pbIO.Image, x1, y1, this.pbIO.Width, this.pbMorsettoOFFO.Height);

                            y1 = System.Convert.ToInt16(5 + this.pbCentrale.Height);
                            x1 = System.Convert.ToInt16(94 + ((this.pbMorsettoOFFO.Width + 3) * i));
                            e.Graphics.DrawImage(this.pbConnessioniV.Image, x1, y1, this.pbConnessioniV.Width, 50);
                        }
                        break;
                    case 5:
                        x1 = System.Convert.ToInt16(82 + (this.pbMorsettoOFFO.Width + 3) * i);
                        if (i % 2 == 0)
                        {
                            y1 = System.Convert.ToInt16(5 + (this.pbCentrale.Height + N_TTX));
                            e.Graphics.DrawImage(this.pbDouble.Image, x1, y1, this.pbDouble.Width, this.pbMorsettoOFFO.Height);

                            y1 = System.Convert.ToInt16(5 + this.pbCentrale.Height);
                            x1 = System.Convert.ToInt16(94 + ((this.pbMorsettoOFFO.Width + 3) * i));
                            e.Graphics.DrawImage(this.pbConnessioniV.Image, x1, y1, this.pbConnessioniV.Width, N_TTX);
                        }
                        else
                        {
                            y1 = System.Convert.ToInt16(5 + (this.pbCentrale.Height + 50));
                            e.Graphics.DrawImage(this.pbDouble.Image, x1, y1, this.pbDouble.Width, this.pbMorsettoOFFO.Height);

                            y1 = System.Convert.ToInt16(5 + this.pbCentrale.Height);
                            x1 = System.Convert.ToInt16(94 + ((this.pbMorsettoOFFO.Width + 3) * i));
                            e.Graphics.DrawImage(this.pbConnessioniV.Image, x1, y1, this.pbConnessioniV.Width, 50);
                        }
                        break;
                    default:
                        break;
                }
            }

            // The three extra items use the same pitch and staggering but start at x 13, with
            // connectors at x 25, measured from pbCentrale10Z's height.
            for (int i = 0; i < 3; ++i)
            {
                x1 = System.Convert.ToInt16(13 + (this.pbMorsettoOFFO.Width + 3) * i);
                if (i % 2 == 0)
                {
                    y1 = System.Convert.ToInt16(5 + (this.pbCentrale10Z.Height + N_TTX));
                    e.Graphics.DrawImage(this.pbBadenia.Image, x1, y1, this.pbBadenia.Width, this.pbMorsettoOFFO.Height);

                    y1 = System.Convert.ToInt16(5 + this.pbCentrale10Z.Height);
                    x1 = System.Convert.ToInt16(25 + ((this.pbMorsettoOFFO.Width + 3) * i));
                    e.Graphics.DrawImage(this.pbConnessioniV.Image, x1, y1, this.pbConnessioniV.Width, N_TTX);
                }
                else
                {
                    y1 = System.Convert.ToInt16(5 + (this.pbCentrale10Z.Height + 50));
                    e.Graphics.DrawImage(this.pbBadenia.Image, x1, y1, this.pbBadenia.Width, this.pbMorsettoOFFO.Height);

                    y1 = System.Convert.ToInt16(5 + this.pbCentrale10Z.Height);
                    x1 = System.Convert.ToInt16(25 + ((this.pbMorsettoOFFO.Width + 3) * i));
                    e.Graphics.DrawImage(this.pbConnessioniV.Image, x1, y1, this.pbConnessioniV.Width, 50);
                }
            }
        }
        #endregion

        #endregion

        # region Strutture

        /// <summary>
        /// TipoCentrale is 0 for the EASY models and 1 for all others, as set by
        /// InizializzaComponenti. componenti is indexed by slot, the number
        /// TrovaDeviceCorrispondente returns as Device.
        /// </summary>
        private struct impianto
        {
            public byte TipoCentrale;
            public componente[] componenti;
        }
        /// <summary>
        /// One slot of the layout; since it is a struct, it is changed through the array element,
        /// not through a copied value.
        /// </summary>
        private struct componente
        {
            /// <summary>
            /// The code uses -1 for an empty slot, 0 for C1, 1 for TTX entries, 2 for EXP entries
            /// and 3 for C2.
            /// </summary>
            public short device;
            public short ord;
            /// <summary>
            /// One character per terminal. '0' and '1' are unassigned digits switched by the enable
            /// and disable methods, and '2' to '5' are assigned types counted by
            /// ContaComponentiValidi.
            /// </summary>
            public string terminali;
            public string zone;
            public bool Abilitato;
            public bool ViaRadio;
        }
        #endregion

    }
}
