/*
 * A Windows Forms editor for the weekly on/off times and five dated exceptions of one or more
 * timer entries held in _ram.Timers. StructToForm fills the editors from the first selected timer,
 * and FormToStruct parses them back into a given timer entry. FormToStruct runs on closing, before
 * printing and before writing. The toolbar reads the selected timers from the device through Comm,
 * writes the edited values to one or all selected timers, or opens a print dialog. In both
 * directions the byte 255 marks an empty hour, minute, day or month, and months are stored
 * zero-based but shown one-based.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinProgressBar;
using Infragistics.Win.UltraWinTree;
using myLib;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;

#endregion

namespace Centrale2 {
    /// <summary>
    /// Form for one timer or a group of timers that share the same editor values; _TIMER[0] is the
    /// entry shown, and the first _nDev entries of _TIMER are the ones written.
    /// </summary>
    public class Living_Timers : Form {
        #region "Costants and definitions"

        //** costanti per il giorno della settimana, tolti da central_data
        private const byte DOMENICA = 0;
        private const byte LUNEDI = 1;
        private const byte MARTEDI = 2;
        private const byte MERCOLEDI = 3;
        private const byte GIOVEDI = 4;
        private const byte VENERDI = 5;
        private const byte SABATO = 6;

        #endregion

        #region "Variables"

        /// <summary>
        /// Holds the localized string table read by impostaLingua and the data passed to Comm and
        /// Living_Stampe.
        /// </summary>
        public globaldef.globaldatatype _DatiGlobali;
        /// <summary>
        /// The timer data this form reads and edits: Timers, Descrizioni and Centrale are all
        /// reached through it.
        /// </summary>
        public general.Tag_RAM_Globale _ram;
        /// <summary>
        /// Indices into _ram.Timers; index 0 drives the display, and indices 0 to _nDev-1 are read
        /// or written by the toolbar.
        /// </summary>
        public byte[] _TIMER;
        /// <summary>
        /// Number of valid entries in _TIMER; 1 selects the single-timer branches of the read and
        /// write handlers.
        /// </summary>
        public byte _nDev;

        /// <summary>
        /// Main form whose ultraTree1 and tabControl1 are disabled during device traffic, and whose
        /// _ActiveTab and aggiungiTimers are used by the read handler.
        /// </summary>
        private formMain _myForm;

        /// <summary>
        /// Its first selected node is renamed whenever the description text changes, so a node must
        /// be selected while this form is open.
        /// </summary>
        public UltraTree _myTree;
        private UltraProgressBar _pb;
        /// <summary>
        /// Passed by ref to Comm and to the firmware check, which can update it.
        /// </summary>
        private globaldef.globaldatatype.DatiAnagrafici _Cliente;

        private Panel panel1;
        private Panel panel2;
        private UltraExpandableGroupBox ultraExpandableGroupBox1;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private UltraGroupBox gbExc5;
        private UltraGroupBox gbExc4;
        private UltraGroupBox gbExc3;
        private UltraGroupBox gbExc2;
        private UltraGroupBox gbExc1;
        private UltraGroupBox gbSabato;
        private Label label13;
        private Label label14;
        private UltraGroupBox gbMercoledi;
        private Label label11;
        private Label label12;
        private UltraGroupBox gbVenerdi;
        private Label label1;
        private Label label2;
        private UltraGroupBox gbGiovedi;
        private Label label3;
        private Label label4;
        private UltraGroupBox gbMartedi;
        private Label label5;
        private Label label6;
        private UltraGroupBox gbLunedi;
        private Label label7;
        private Label label8;
        private UltraGroupBox gbDomenica;
        private Label label9;
        private Label bl;
        private Label lblPeriodoDa5;
        private Label lblPeriodoDa4;
        private Label lblPeriodoDa3;
        private Label lblPeriodoDa2;
        private Label lblOraOn1;
        private Label lblPeriodoDa1;
        private UltraMaskedEdit domOn;
        private UltraMaskedEdit sabOff;
        private UltraMaskedEdit sabOn;
        private UltraMaskedEdit merOff;
        private UltraMaskedEdit merOn;
        private UltraMaskedEdit venOff;
        private UltraMaskedEdit venOn;
        private UltraMaskedEdit gioOff;
        private UltraMaskedEdit gioOn;
        private UltraMaskedEdit marOff;
        private UltraMaskedEdit marOn;
        private UltraMaskedEdit lunOff;
        private UltraMaskedEdit lunOn;
        private UltraMaskedEdit domOff;
        private UltraMaskedEdit exc1attDATA;
        private UltraMaskedEdit exc5disDATA;
        private UltraMaskedEdit exc5attDATA;
        private UltraMaskedEdit exc4disDATA;
        private UltraMaskedEdit exc4attDATA;
        private UltraMaskedEdit exc3disDATA;
        private UltraMaskedEdit exc3attDATA;
        private UltraMaskedEdit exc2disDATA;
        private UltraMaskedEdit exc2attDATA;
        private UltraMaskedEdit exc1disDATA;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton2;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButton3;
        private UltraMaskedEdit exc1disORA;
        private UltraMaskedEdit exc1attORA;
        private Label lblOraOff1;
        private Label lblPeriodoA4;
        private UltraMaskedEdit exc3disORA;
        private UltraMaskedEdit exc3attORA;
        private Label lblOraOff3;
        private Label lblOraOn3;
        private Label lblPeriodoA3;
        private UltraMaskedEdit exc2disORA;
        private UltraMaskedEdit exc2attORA;
        private Label lblOraOff2;
        private Label lblOraOn2;
        private Label lblPeriodoA2;
        private Label lblPeriodoA1;
        private UltraMaskedEdit exc5disORA;
        private UltraMaskedEdit exc5attORA;
        private Label lblOraOff5;
        private Label lblOraOn5;
        private Label lblPeriodoA5;
        private UltraMaskedEdit exc4disORA;
        private UltraMaskedEdit exc4attORA;
        private Label lblOraOff4;
        private Label lblOraOn4;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripProgressBar toolStripProgressBar1;
        private UltraTextEditor tbDescr;
        private Label lbDescr;
        private IContainer components = null;

        #endregion

        #region "Constructors"

        /// <summary>
        /// InitializeComponent must run first because impostaLingua writes captions into the
        /// controls it creates, and _DatiGlobali must be set before impostaLingua because the
        /// captions come from its string table.
        /// </summary>
        public Living_Timers(ref general.Tag_RAM_Globale ram, ref globaldef.globaldatatype DatiGlobali, byte[] TIMER,
            UltraTree myTree, byte nDev, UltraProgressBar pb, ref globaldef.globaldatatype.DatiAnagrafici cliente,
            formMain myForm) {
            InitializeComponent();
            _DatiGlobali = DatiGlobali;
            _ram = ram;
            _TIMER = TIMER;
            _nDev = nDev;
            _myTree = myTree;
            _pb = pb;
            impostaLingua();
            _Cliente = cliente;
            _myForm = myForm;
        }

        #endregion

        #region "Methods"

        /// <summary>
        /// Shows one day's switch-on time for a group of nDev timers, comparing each neighbouring
        /// pair in the timer index list. If any pair differs in hour or minute the editor gets
        /// 00.00 as a neutral value; otherwise it gets the stored time, padded to two digits (7 and
        /// 5 give 07.05). With nDev of 0 or 1 no comparison runs and the stored time is shown.
        /// </summary>
        private void ControllaGiornoOn(byte giorno, byte nDev, byte[] timer, ref UltraMaskedEdit edMask) {
            bool e = false;

            // per ogni apertura di sensori
            for (byte x = 0; x < nDev; x++) {
                // Guards timer[x + 1]; for nDev = 3 the pairs compared are (0,1) and (1,2).
                if ((x + 1) < nDev) // solo se non ho finito
                {
                    // The loop does not stop after a mismatch, but e stays true once set, so the
                    // result is the same.
                    if ((_ram.Timers[timer[x]].week_days[giorno].h_on != _ram.Timers[timer[x + 1]].week_days[giorno].h_on) ||
                        (_ram.Timers[timer[x]].week_days[giorno].min_on != _ram.Timers[timer[x + 1]].week_days[giorno].min_on)) {
                        edMask.Value = "00.00";
                        e = true;
                    }
                }
            }
            if (!e)
                edMask.Value = _ram.Timers[0].week_days[giorno].h_on.ToString().PadLeft(2, '0') + "." +
                               _ram.Timers[0].week_days[giorno].min_on.ToString().PadLeft(2, '0');
        }

        /// <summary>
        /// Same pairwise check as ControllaGiornoOn but on the switch-off hour and minute, with
        /// 00.00 when the timers disagree.
        /// </summary>
        private void ControllaGiornoOff(byte giorno, byte nDev, byte[] timer, ref UltraMaskedEdit edMask) {
            bool e = false;

            // per ogni apertura di sensori
            for (byte x = 0; x < nDev; x++) {
                if ((x + 1) < nDev) // solo se non ho finito
                {
                    if ((_ram.Timers[timer[x]].week_days[giorno].h_off != _ram.Timers[timer[x + 1]].week_days[giorno].h_off) ||
                        (_ram.Timers[timer[x]].week_days[giorno].min_off != _ram.Timers[timer[x + 1]].week_days[giorno].min_off)) {
                        edMask.Value = "00.00";
                        e = true;
                    }
                }
            }
            if (!e)
                edMask.Value = _ram.Timers[0].week_days[giorno].h_off.ToString().PadLeft(2, '0') + "." +
                               _ram.Timers[0].week_days[giorno].min_off.ToString().PadLeft(2, '0');
        }

        /// <summary>
        /// Group view of one exception's start: the start day, start month and switch-on time must
        /// match across neighbouring timers. Otherwise the editor shows 01/01 00.00. The agreed
        /// value is written as dd/mm hh.mm from the raw stored numbers.
        /// </summary>
        private void ControlloEccezioneAtt(byte ecc, byte nDev, byte[] timer, ref UltraMaskedEdit edMask) {
            bool e = false;

            // per ogni apertura di sensori
            for (byte x = 0; x < nDev; x++) {
                if ((x + 1) < nDev) // solo se non ho finito
                {
                    if ((_ram.Timers[timer[x]].exceptions[ecc].giorno_start != _ram.Timers[timer[x + 1]].exceptions[ecc].giorno_start) ||
                        (_ram.Timers[timer[x]].exceptions[ecc].mese_start != _ram.Timers[timer[x + 1]].exceptions[ecc].mese_start) ||
                        (_ram.Timers[timer[x]].exceptions[ecc].giorno.h_on != _ram.Timers[timer[x + 1]].exceptions[ecc].giorno.h_on) ||
                        (_ram.Timers[timer[x]].exceptions[ecc].giorno.min_on != _ram.Timers[timer[x + 1]].exceptions[ecc].giorno.min_on)) {
                        edMask.Value = "01/01 00.00";
                        e = true;
                    }
                }
            }
            if (!e)
                edMask.Text = _ram.Timers[0].exceptions[ecc].giorno_start.ToString().PadLeft(2, '0') + "/" +
                              _ram.Timers[0].exceptions[ecc].mese_start.ToString().PadLeft(2, '0') + " " +
                              _ram.Timers[0].exceptions[ecc].giorno.h_on.ToString().PadLeft(2, '0') + "." +
                              _ram.Timers[0].exceptions[ecc].giorno.min_on.ToString().PadLeft(2, '0');
        }

        /// <summary>
        /// Counterpart of ControlloEccezioneAtt for the stop day, stop month and switch-off time,
        /// with the same 01/01 00.00 value when any neighbouring pair differs.
        /// </summary>
        private void ControlloEccezioneDis(byte ecc, byte nDev, byte[] timer, ref UltraMaskedEdit edMask) {
            bool e = false;

            // per ogni apertura di sensori
            for (byte x = 0; x < nDev; x++) {
                if ((x + 1) < nDev) // solo se non ho finito
                {
                    if ((_ram.Timers[timer[x]].exceptions[ecc].giorno_stop != _ram.Timers[timer[x + 1]].exceptions[ecc].giorno_stop) ||
                        (_ram.Timers[timer[x]].exceptions[ecc].mese_stop != _ram.Timers[timer[x + 1]].exceptions[ecc].mese_stop) ||
                        (_ram.Timers[timer[x]].exceptions[ecc].giorno.h_off != _ram.Timers[timer[x + 1]].exceptions[ecc].giorno.h_off) ||
                        (_ram.Timers[timer[x]].exceptions[ecc].giorno.min_off != _ram.Timers[timer[x + 1]].exceptions[ecc].giorno.min_off)) {
                        edMask.Text = "01/01 00.00";
                        e = true;
                    }
                }
            }

            if (!e)
                edMask.Text = _ram.Timers[0].exceptions[ecc].giorno_stop.ToString().PadLeft(2, '0') + "/" +
                              _ram.Timers[0].exceptions[ecc].mese_stop.ToString().PadLeft(2, '0') + " " +
                              _ram.Timers[0].exceptions[ecc].giorno.h_off.ToString().PadLeft(2, '0') + "." +
                              _ram.Timers[0].exceptions[ecc].giorno.min_off.ToString().PadLeft(2, '0');
        }

        /// <summary>
        /// Copies every editor into _ram.Timers[timer] and the description into _ram.Descrizioni.
        /// An empty editor becomes 255 through CodificaStringToTimer. Calling it once per selected
        /// timer, as the write handler does, gives all of them identical schedules and
        /// descriptions.
        /// </summary>
        private void FormToStruct(byte timer) {
            // The text box limits this to 16 characters.
            _ram.Descrizioni.timers[timer].descrizione = tbDescr.Text;

            // These locals are reused on every pass; each switch case assigns all of them, so a
            // pass whose index has a case never keeps a value from the previous pass.
            byte orain = 0;
            byte minin = 0;
            byte orading = 0;
            byte mindig = 0;
            byte datemesein = 0;
            byte dateggin = 0;
            byte datemesedig = 0;
            byte dateggdig = 0;


            // salvo i timer settimanali
            for (byte stand = 0; stand < general.MAX_NUM_DAYSOFWEEK; stand++) {
                // ora e mwmento
                switch (stand) {
                    case DOMENICA:
                        orain = CodificaStringToTimer(domOn.Value, 0);
                        minin = CodificaStringToTimer(domOn.Value, 1);
                        orading = CodificaStringToTimer(domOff.Value, 0);
                        mindig = CodificaStringToTimer(domOff.Value, 1);
                        break;
                    case LUNEDI:
                        orain = CodificaStringToTimer(lunOn.Value, 0);
                        minin = CodificaStringToTimer(lunOn.Value, 1);
                        orading = CodificaStringToTimer(lunOff.Value, 0);
                        mindig = CodificaStringToTimer(lunOff.Value, 1);
                        break;
                    case MARTEDI:
                        orain = CodificaStringToTimer(marOn.Value, 0);
                        minin = CodificaStringToTimer(marOn.Value, 1);
                        orading = CodificaStringToTimer(marOff.Value, 0);
                        mindig = CodificaStringToTimer(marOff.Value, 1);
                        break;
                    case MERCOLEDI:
                        orain = CodificaStringToTimer(merOn.Value, 0);
                        minin = CodificaStringToTimer(merOn.Value, 1);
                        orading = CodificaStringToTimer(merOff.Value, 0);
                        mindig = CodificaStringToTimer(merOff.Value, 1);
                        break;
                    case GIOVEDI:
                        orain = CodificaStringToTimer(gioOn.Value, 0);
                        minin = CodificaStringToTimer(gioOn.Value, 1);
                        orading = CodificaStringToTimer(gioOff.Value, 0);
                        mindig = CodificaStringToTimer(gioOff.Value, 1);
                        break;
                    case VENERDI:
                        orain = CodificaStringToTimer(venOn.Value, 0);
                        minin = CodificaStringToTimer(venOn.Value, 1);
                        orading = CodificaStringToTimer(venOff.Value, 0);
                        mindig = CodificaStringToTimer(venOff.Value, 1);
                        break;
                    case SABATO:
                        orain = CodificaStringToTimer(sabOn.Value, 0);
                        minin = CodificaStringToTimer(sabOn.Value, 1);
                        orading = CodificaStringToTimer(sabOff.Value, 0);
                        mindig = CodificaStringToTimer(sabOff.Value, 1);
                        break;
                }

                // Written at the same index the switch used, so the day constants must match the
                // week_days layout.
                _ram.Timers[timer].week_days[stand].h_on = orain;
                _ram.Timers[timer].week_days[stand].min_on = minin;
                _ram.Timers[timer].week_days[stand].h_off = orading;
                _ram.Timers[timer].week_days[stand].min_off = mindig;
            }

            //salvo le eccewzioni speciali
            for (byte stand = 0; stand < general.MAX_NUM_EXCEPTIONS; stand++) {
                // ora e mwmento
                switch (stand) {
                    // Exception slot 0 maps to the exc1 editors, and so on up to slot 4 and the
                    // exc5 editors.
                    case 0:
                        // salvo l'ora
                        orain = CodificaStringToTimer(exc1attORA.Value, 0);
                        minin = CodificaStringToTimer(exc1attORA.Value, 1);
                        // salvo le date
                        datemesein = CodificaStringToTimer(exc1attDATA.Value, 2);
                        dateggin = CodificaStringToTimer(exc1attDATA.Value, 3);
                        orading = CodificaStringToTimer(exc1disORA.Value, 0);
                        mindig = CodificaStringToTimer(exc1disORA.Value, 1);
                        datemesedig = CodificaStringToTimer(exc1disDATA.Value, 2);
                        dateggdig = CodificaStringToTimer(exc1disDATA.Value, 3);
                        break;
                    case 1:
                        // salvo l'ora
                        orain = CodificaStringToTimer(exc2attORA.Value, 0);
                        minin = CodificaStringToTimer(exc2attORA.Value, 1);
                        // salvo le date
                        datemesein = CodificaStringToTimer(exc2attDATA.Value, 2);
                        dateggin = CodificaStringToTimer(exc2attDATA.Value, 3);
                        orading = CodificaStringToTimer(exc2disORA.Value, 0);
                        mindig = CodificaStringToTimer(exc2disORA.Value, 1);
                        datemesedig = CodificaStringToTimer(exc2disDATA.Value, 2);
                        dateggdig = CodificaStringToTimer(exc2disDATA.Value, 3);
                        break;
                    case 2:
                        // salvo l'ora
                        orain = CodificaStringToTimer(exc3attORA.Value, 0);
                        minin = CodificaStringToTimer(exc3attORA.Value, 1);
                        // salvo le date
                        datemesein = CodificaStringToTimer(exc3attDATA.Value, 2);
                        dateggin = CodificaStringToTimer(exc3attDATA.Value, 3);
                        orading = CodificaStringToTimer(exc3disORA.Value, 0);
                        mindig = CodificaStringToTimer(exc3disORA.Value, 1);
                        datemesedig = CodificaStringToTimer(exc3disDATA.Value, 2);
                        dateggdig = CodificaStringToTimer(exc3disDATA.Value, 3);
                        break;
                    case 3:
                        // salvo l'ora
                        orain = CodificaStringToTimer(exc4attORA.Value, 0);
                        minin = CodificaStringToTimer(exc4attORA.Value, 1);
                        // salvo le date
                        datemesein = CodificaStringToTimer(exc4attDATA.Value, 2);
                        dateggin = CodificaStringToTimer(exc4attDATA.Value, 3);
                        orading = CodificaStringToTimer(exc4disORA.Value, 0);
                        mindig = CodificaStringToTimer(exc4disORA.Value, 1);
                        datemesedig = CodificaStringToTimer(exc4disDATA.Value, 2);
                        dateggdig = CodificaStringToTimer(exc4disDATA.Value, 3);
                        break;
                    case 4:
                        // salvo l'ora
                        orain = CodificaStringToTimer(exc5attORA.Value, 0);
                        minin = CodificaStringToTimer(exc5attORA.Value, 1);
                        // salvo le date
                        datemesein = CodificaStringToTimer(exc5attDATA.Value, 2);
                        dateggin = CodificaStringToTimer(exc5attDATA.Value, 3);
                        orading = CodificaStringToTimer(exc5disORA.Value, 0);
                        mindig = CodificaStringToTimer(exc5disORA.Value, 1);
                        datemesedig = CodificaStringToTimer(exc5disDATA.Value, 2);
                        dateggdig = CodificaStringToTimer(exc5disDATA.Value, 3);
                        break;
                }

                // salvo le ore delle eccezioni
                _ram.Timers[timer].exceptions[stand].giorno.h_on = orain;
                _ram.Timers[timer].exceptions[stand].giorno.min_on = minin;
                _ram.Timers[timer].exceptions[stand].giorno_start = dateggin;
                // A month from DateTime is 1 to 12, so subtracting 1 gives 0 to 11 and cannot
                // underflow; for example March, entered as 03, is stored as 2. 255 (empty) is
                // stored unchanged.
                if (datemesein != 255)
                    _ram.Timers[timer].exceptions[stand].mese_start = Convert.ToByte(datemesein - 1);
                else
                    _ram.Timers[timer].exceptions[stand].mese_start = datemesein;
                _ram.Timers[timer].exceptions[stand].giorno_stop = dateggdig;

                // Same one-based to zero-based shift for the stop month.
                if (datemesedig != 255)
                    _ram.Timers[timer].exceptions[stand].mese_stop = Convert.ToByte(datemesedig - 1);
                else
                    _ram.Timers[timer].exceptions[stand].mese_stop = datemesedig;

                // Off hour and minute come from the dis time editor of the same slot.
                _ram.Timers[timer].exceptions[stand].giorno.min_off = mindig;
                _ram.Timers[timer].exceptions[stand].giorno.h_off = orading;
            }
        }

        /// <summary>
        /// Formats a stored hour, minute or day for a masked editor: 255 becomes two spaces so the
        /// field looks empty, and 7 becomes 07.
        /// </summary>
        private String CodificaTimerToString(byte MyVal) {
            if (MyVal == 255)
                return "  ";
            return MyVal.ToString("00");
        }

        /// <summary>
        /// Like CodificaTimerToString, but adds 1 to turn a zero-based stored month into the
        /// one-based month shown; stored 11 becomes 12, and 255 stays blank.
        /// </summary>
        private String CodificaTimerToString1(byte MyVal) {
            if (MyVal == 255)
                return "  ";
            // MyVal is at most 254 here, so MyVal + 1 fits in a byte.
            return Convert.ToByte(MyVal + 1).ToString("00");
        }

        /// <summary>
        /// Parses an editor value into one byte: Tipo 0 hour, 1 minute, 2 month, 3 day, all taken
        /// from the DateTime that general.ConvertiToDateTime builds. An empty string gives 255, the
        /// empty marker, and so does any other Tipo. MyVal must not be null, since ToString is
        /// called on it directly.
        /// </summary>
        private byte CodificaStringToTimer(object MyVal, byte Tipo) {
            if (MyVal.ToString() == "")
                return 255;

            switch (Tipo) {
                case 0:
                    //** ritorno l'ora
                    return (byte) general.ConvertiToDateTime(MyVal).Hour;
                case 1:
                    //** ritorno i mintuti
                    return (byte) general.ConvertiToDateTime(MyVal).Minute;
                case 2:
                    //** ritorno i mesi
                    return (byte) general.ConvertiToDateTime(MyVal).Month;
                case 3:
                    //** ritorno i giorni
                    return (byte) general.ConvertiToDateTime(MyVal).Day;
            }
            return 255;
        }

        /// <summary>
        /// Fills every editor from _ram.Timers[_TIMER[0]] only, so with several timers selected the
        /// display shows the first one. Hours and minutes join with a dot and dates with a slash,
        /// so a fully empty time shows as two spaces, a dot and two spaces.
        /// </summary>
        private void StructToForm() {
            string dom_on, dom_off, daT_on, daT_off;
            string mon, mov;

            mov = "";

            // Description of the first selected timer; setting Text here can raise
            // tbDescr_ValueChanged.
            tbDescr.Text = _ram.Descrizioni.timers[_TIMER[0]].descrizione;

            // carico i timer settimanali
            for (byte stand = 0; stand < general.MAX_NUM_DAYSOFWEEK; stand++) {
                // For example h_on 6 and min_on 30 give 06.30.
                dom_on = CodificaTimerToString(_ram.Timers[_TIMER[0]].week_days[stand].h_on) + "." +
                         CodificaTimerToString(_ram.Timers[_TIMER[0]].week_days[stand].min_on);
                dom_off = CodificaTimerToString(_ram.Timers[_TIMER[0]].week_days[stand].h_off) + "." +
                          CodificaTimerToString(_ram.Timers[_TIMER[0]].week_days[stand].min_off);

                switch (stand) {
                    case DOMENICA:
                        domOn.Text = dom_on;
                        domOff.Text = dom_off;
                        break;
                    case LUNEDI:
                        lunOn.Text = dom_on;
                        lunOff.Text = dom_off;
                        break;
                    case MARTEDI:
                        marOn.Text = dom_on;
                        marOff.Text = dom_off;
                        break;
                    case MERCOLEDI:
                        merOn.Text = dom_on;
                        merOff.Text = dom_off;
                        break;
                    case GIOVEDI:
                        gioOn.Text = dom_on;
                        gioOff.Text = dom_off;
                        break;
                    case VENERDI:
                        venOn.Text = dom_on;
                        venOff.Text = dom_off;
                        break;
                    case SABATO:
                        sabOn.Text = dom_on;
                        sabOff.Text = dom_off;
                        break;
                }
            }

            //carico le eccezioni speciali
            for (byte stand = 0; stand < general.MAX_NUM_EXCEPTIONS; stand++) {
                // ora e mwmento
                mon = "";
                daT_on = "";
                daT_off = "";
                mov = "";

                // mon receives start day and month, daT_on stop day and month, daT_off the on time
                // and mov the off time; giorno_start 25 with mese_start 11 shows as 25/12.
                mon = CodificaTimerToString(_ram.Timers[_TIMER[0]].exceptions[stand].giorno_start) + "/" +
                      CodificaTimerToString1(_ram.Timers[_TIMER[0]].exceptions[stand].mese_start);
                daT_on = CodificaTimerToString(_ram.Timers[_TIMER[0]].exceptions[stand].giorno_stop) + "/" +
                         CodificaTimerToString1(_ram.Timers[_TIMER[0]].exceptions[stand].mese_stop);
                daT_off = CodificaTimerToString(_ram.Timers[_TIMER[0]].exceptions[stand].giorno.h_on) + "." +
                           CodificaTimerToString(_ram.Timers[_TIMER[0]].exceptions[stand].giorno.min_on);
                mov = CodificaTimerToString(_ram.Timers[_TIMER[0]].exceptions[stand].giorno.h_off) + "." +
                      CodificaTimerToString(_ram.Timers[_TIMER[0]].exceptions[stand].giorno.min_off);

                // Slot index maps to the numbered editors exactly as in FormToStruct, so both
                // switches must change together.
                switch (stand) {
                    case 0:
                        exc1attDATA.Text = mon;
                        exc1disDATA.Text = daT_on;
                        exc1attORA.Text = daT_off;
                        exc1disORA.Text = mov;
                        break;
                    case 1:
                        exc2attDATA.Text = mon;
                        exc2disDATA.Text = daT_on;
                        exc2attORA.Text = daT_off;
                        exc2disORA.Text = mov;
                        break;
                    case 2:
                        exc3attDATA.Text = mon;
                        exc3disDATA.Text = daT_on;
                        exc3attORA.Text = daT_off;
                        exc3disORA.Text = mov;
                        break;
                    case 3:
                        exc4attDATA.Text = mon;
                        exc4disDATA.Text = daT_on;
                        exc4attORA.Text = daT_off;
                        exc4disORA.Text = mov;
                        break;
                    case 4:
                        exc5attDATA.Text = mon;
                        exc5disDATA.Text = daT_on;
                        exc5attORA.Text = daT_off;
                        exc5disORA.Text = mov;
                        break;
                }
            }
        }

        /// <summary>
        /// Sets toolbar tooltips and captions from the global string table by numeric id. Within
        /// each caption kind only the first control is looked up, and the rest copy the one just
        /// set, so the chain order matters.
        /// </summary>
        private void impostaLingua() {
            toolStripButton1.ToolTipText = StringheFunct.CercaStringa(9092, _DatiGlobali.StringheGlobali, 0);
            toolStripButton2.ToolTipText = StringheFunct.CercaStringa(9093, _DatiGlobali.StringheGlobali, 0);
            toolStripButton3.ToolTipText = StringheFunct.CercaStringa(9100, _DatiGlobali.StringheGlobali, 0);

            gbDomenica.Text = StringheFunct.CercaStringa(9014, _DatiGlobali.StringheGlobali, 0);
            gbLunedi.Text = StringheFunct.CercaStringa(9015, _DatiGlobali.StringheGlobali, 0);
            gbMartedi.Text = StringheFunct.CercaStringa(9016, _DatiGlobali.StringheGlobali, 0);
            gbMercoledi.Text = StringheFunct.CercaStringa(9017, _DatiGlobali.StringheGlobali, 0);
            gbGiovedi.Text = StringheFunct.CercaStringa(9018, _DatiGlobali.StringheGlobali, 0);
            gbVenerdi.Text = StringheFunct.CercaStringa(9019, _DatiGlobali.StringheGlobali, 0);
            gbSabato.Text = StringheFunct.CercaStringa(9020, _DatiGlobali.StringheGlobali, 0);

            // label1 and its copies sit beside the Off editors of each day, and label2 and its
            // copies beside the On editors.
            label1.Text = StringheFunct.CercaStringa(9022, _DatiGlobali.StringheGlobali, 0);
            label3.Text = label1.Text;
            label5.Text = label3.Text;
            label7.Text = label5.Text;
            label9.Text = label7.Text;
            label11.Text = label9.Text;
            label13.Text = label11.Text;

            label2.Text = StringheFunct.CercaStringa(9021, _DatiGlobali.StringheGlobali, 0);
            label4.Text = label2.Text;
            label6.Text = label4.Text;
            label8.Text = label6.Text;
            bl.Text = label8.Text;
            label12.Text = bl.Text;
            label14.Text = label12.Text;

            // The four exception caption kinds all use id 9345 with the third arguments 100 to
            // 103.
            lblPeriodoDa1.Text = StringheFunct.CercaStringa(9345, _DatiGlobali.StringheGlobali, 100);
            lblPeriodoDa2.Text = lblPeriodoDa1.Text;
            lblPeriodoDa3.Text = lblPeriodoDa2.Text;
            lblPeriodoDa4.Text = lblPeriodoDa3.Text;
            lblPeriodoDa5.Text = lblPeriodoDa4.Text;

            lblPeriodoA1.Text = StringheFunct.CercaStringa(9345, _DatiGlobali.StringheGlobali, 101);
            lblPeriodoA2.Text = lblPeriodoA1.Text;
            lblPeriodoA3.Text = lblPeriodoA2.Text;
            lblPeriodoA4.Text = lblPeriodoA3.Text;
            lblPeriodoA5.Text = lblPeriodoA4.Text;

            lblOraOn1.Text = StringheFunct.CercaStringa(9345, _DatiGlobali.StringheGlobali, 102);
            lblOraOn2.Text = lblOraOn1.Text;
            lblOraOn3.Text = lblOraOn2.Text;
            lblOraOn4.Text = lblOraOn3.Text;
            lblOraOn5.Text = lblOraOn4.Text;

            lblOraOff1.Text = StringheFunct.CercaStringa(9345, _DatiGlobali.StringheGlobali, 103);
            lblOraOff2.Text = lblOraOff1.Text;
            lblOraOff3.Text = lblOraOff2.Text;
            lblOraOff4.Text = lblOraOff3.Text;
            lblOraOff5.Text = lblOraOff4.Text;

            ultraExpandableGroupBox1.Text = StringheFunct.CercaStringa(9013, _DatiGlobali.StringheGlobali, 0);
            // The five exception boxes share one caption and differ only by the appended number.
            gbExc1.Text = StringheFunct.CercaStringa(9025, _DatiGlobali.StringheGlobali, 0) + " 1";
            gbExc2.Text = StringheFunct.CercaStringa(9025, _DatiGlobali.StringheGlobali, 0) + " 2";
            gbExc3.Text = StringheFunct.CercaStringa(9025, _DatiGlobali.StringheGlobali, 0) + " 3";
            gbExc4.Text = StringheFunct.CercaStringa(9025, _DatiGlobali.StringheGlobali, 0) + " 4";
            gbExc5.Text = StringheFunct.CercaStringa(9025, _DatiGlobali.StringheGlobali, 0) + " 5";

            lbDescr.Text = StringheFunct.CercaStringa(9005, _DatiGlobali.StringheGlobali, 0);
        }

        #endregion

        #region "Events handlers"

        /// <summary>
        /// Keeps the on-screen edits in _ram for the shown timer when the form closes, even if they
        /// were never written to the device; other selected timers are not updated here.
        /// </summary>
        private void Living_Timers_FormClosing(object sender, FormClosingEventArgs e) {
            // salvo il timer nella struttura
            FormToStruct(_TIMER[0]);
        }

        /// <summary>
        /// 0 enables and 1 disables the toolbar plus the main form's tree and tabs, so the user
        /// cannot start another action mid-transfer; any other value does nothing. Every path that
        /// disables must later call it with 0.
        /// </summary>
        private void AbilitaDisabilitaOperazioni(byte Op) {
            switch (Op) {
                case 0:// attivo tutto
                    toolStrip1.Enabled = true;
                    _myForm.ultraTree1.Enabled = true;
                    _myForm.tabControl1.Enabled = true;
                    break;
                case 1:// disattivo tutto
                    toolStrip1.Enabled = false;
                    _myForm.ultraTree1.Enabled = false;
                    _myForm.tabControl1.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Reads from the device: checks the firmware revision, then reads each selected timer and,
        /// only if that read succeeded, its descriptions. It then reloads the editors. Any
        /// exception is swallowed after re-enabling the UI, with no message shown.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e) {
            Cursor = Cursors.WaitCursor;

            var l = new Comm(_ram, _DatiGlobali, ref _Cliente);
            try {
                AbilitaDisabilitaOperazioni(1);

                //** leggo la revisione firmware
                if (!l.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente, _ram.Centrale.CodiceInstallatore, ref _myForm._ActiveTab)) {
                    l.ChiudiConnessione();
                    AbilitaDisabilitaOperazioni(0);
                    Cursor = Cursors.Default;
                    return;
                }

                /* leggo i TEMPORIZZAZIONI */
                if (_nDev == 1) {
                    // la periferica era stat addata singolarmente, una sola cella
                    if (l.LeggiTimer(ref _ram, _TIMER[0], ref toolStripProgressBar1))
                        l.LeggiDescrizioniTimers(ref _ram, _TIMER[0], ref toolStripProgressBar1);
                }
                else {
                    // With _nDev of 0 this loop reads nothing, but the form is still refreshed
                    // below.
                    for (byte x = 0; x < _nDev; x++) {
                        if (l.LeggiTimer(ref _ram, _TIMER[x], ref toolStripProgressBar1))
                            l.LeggiDescrizioniTimers(ref _ram, _TIMER[x], ref toolStripProgressBar1);
                    }
                }

                // Runs before StructToForm, after _ram holds the newly read data.
                _myForm.aggiungiTimers(general.MAX_NUM_TIMERS, true);
                //** carico nella form la struttura
                StructToForm();
                // On success and on exception the connection is closed after the try block.
                Cursor = Cursors.Default;
                AbilitaDisabilitaOperazioni(0);
            }
            catch (Exception) {
                AbilitaDisabilitaOperazioni(0);
                Cursor = Cursors.Default;
            }

            // chiudo la connessione
            l.ChiudiConnessione();
        }

        /// <summary>
        /// Writes to the device. The editors are first copied into every selected timer, then the
        /// firmware is checked, then each timer and, if that succeeded, its descriptions are sent.
        /// The bus reset follows. Errors re-enable the UI and show the exception message.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e) {
            Cursor = Cursors.WaitCursor;

            var l = new Comm(_ram, _DatiGlobali, ref _Cliente);
            try {
                // _ram is changed by FormToStruct before the firmware check and before the
                // confirmation below, so declining or failing still leaves the edited values in
                // _ram.
                AbilitaDisabilitaOperazioni(1);

                // carco nella mia structure tutti i dati della form
                if (_nDev > 1) {
                    // devo scrivere su N periferiche
                    for (byte x = 0; x < _nDev; x++)
                        // carco_in_struttura_RAM
                        FormToStruct(_TIMER[x]);
                }
                else
                    // carco_in_struttura_RAM
                    FormToStruct(_TIMER[0]);

                //** leggo la revisione firmware
                if (!l.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente, _ram.Centrale.CodiceInstallatore,
                    ref _myForm._ActiveTab)) {
                    l.ChiudiConnessione();
                    AbilitaDisabilitaOperazioni(0);
                    Cursor = Cursors.Default;
                    return;
                }

                // procedura per memorizzare i timer_settimanali
                if (_nDev > 1) {
                    // scrivo su N dispositivi
                    if (MessageBox.Show(StringheFunct.CercaStringa(9198, _DatiGlobali.StringheGlobali), "",
                        MessageBoxButtons.YesNo) == DialogResult.Yes) {
                        // Runs only if the user confirms the multi-timer prompt; on No nothing is
                        // written, yet ResetBus below is still called.
                        for (byte x = 0; x < _nDev; x++) {
                            // procedura per memorizzare i timers
                            if (l.ScriviTimer(ref _ram, _TIMER[x], ref toolStripProgressBar1))
                                l.ScriviDescrizioniTimers(ref _ram, _TIMER[x], ref toolStripProgressBar1);
                        }
                    }
                }
                else {
                    // Single-timer case: no confirmation is asked.
                    if (l.ScriviTimer(ref _ram, _TIMER[0], ref toolStripProgressBar1))
                        l.ScriviDescrizioniTimers(ref _ram, _TIMER[0], ref toolStripProgressBar1);
                }

                // The UI is re-enabled before ResetBus, so a throw from ResetBus reaches the catch
                // with the UI already enabled.
                AbilitaDisabilitaOperazioni(0);
                Cursor = Cursors.Default;

                // resetto la centrale
                l.ResetBus();
            }
            catch (Exception ex) {
                AbilitaDisabilitaOperazioni(0);
                Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // chiudo la connessione
            l.ChiudiConnessione();
        }

        /// <summary>
        /// Fills the editors from _ram each time the form loads.
        /// </summary>
        private void Living_Timers_Load(object sender, EventArgs e) {
            StructToForm();
        }

        /// <summary>
        /// Mirrors the description into the tree; SelectedNodes[0] throws if no node is selected.
        /// </summary>
        private void tbDescr_ValueChanged(object sender, EventArgs e) {
            _myTree.SelectedNodes[0].Text = tbDescr.Text;
        }

        /// <summary>
        /// Saves the current edits of the shown timer into _ram so the print dialog, opened
        /// modally, sees them; other selected timers are not updated.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e) {
            FormToStruct(_TIMER[0]);
            var f = new Living_Stampe(_ram, _DatiGlobali, 6, 0, _Cliente);
            f.ShowDialog();
        }

        #endregion

        #region "Windows Form Designer generated code"

        /// <summary>
        /// Disposes the designer container when disposing explicitly, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a toolbar with read, write and print buttons plus a hidden progress
        /// bar that the Comm calls receive by ref. panel1 is docked at the top with the description
        /// box and seven day boxes holding hh.mm On/Off editors. panel2 fills the rest with an
        /// expandable box of five exception groups, each with two dd/mm date editors and two hh.mm
        /// time editors. It also wires the description change, the button clicks, Load and
        /// FormClosing, with layout suspended until all controls are added.
        /// </summary>
        private void InitializeComponent() {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Living_Timers));
            panel1 = new Panel();
            tbDescr = new UltraTextEditor();
            lbDescr = new Label();
            gbSabato = new UltraGroupBox();
            sabOff = new UltraMaskedEdit();
            sabOn = new UltraMaskedEdit();
            label13 = new Label();
            label14 = new Label();
            gbMercoledi = new UltraGroupBox();
            merOff = new UltraMaskedEdit();
            merOn = new UltraMaskedEdit();
            label11 = new Label();
            label12 = new Label();
            gbVenerdi = new UltraGroupBox();
            venOff = new UltraMaskedEdit();
            venOn = new UltraMaskedEdit();
            label1 = new Label();
            label2 = new Label();
            gbGiovedi = new UltraGroupBox();
            gioOff = new UltraMaskedEdit();
            gioOn = new UltraMaskedEdit();
            label3 = new Label();
            label4 = new Label();
            gbMartedi = new UltraGroupBox();
            marOff = new UltraMaskedEdit();
            marOn = new UltraMaskedEdit();
            label5 = new Label();
            label6 = new Label();
            gbLunedi = new UltraGroupBox();
            lunOff = new UltraMaskedEdit();
            lunOn = new UltraMaskedEdit();
            label7 = new Label();
            label8 = new Label();
            gbDomenica = new UltraGroupBox();
            domOff = new UltraMaskedEdit();
            domOn = new UltraMaskedEdit();
            label9 = new Label();
            bl = new Label();
            panel2 = new Panel();
            ultraExpandableGroupBox1 = new UltraExpandableGroupBox();
            ultraExpandableGroupBoxPanel1 = new UltraExpandableGroupBoxPanel();
            gbExc5 = new UltraGroupBox();
            exc5disORA = new UltraMaskedEdit();
            exc5attORA = new UltraMaskedEdit();
            lblOraOff5 = new Label();
            lblOraOn5 = new Label();
            lblPeriodoA5 = new Label();
            exc5disDATA = new UltraMaskedEdit();
            exc5attDATA = new UltraMaskedEdit();
            lblPeriodoDa5 = new Label();
            gbExc4 = new UltraGroupBox();
            exc4disORA = new UltraMaskedEdit();
            exc4attORA = new UltraMaskedEdit();
            lblOraOff4 = new Label();
            lblOraOn4 = new Label();
            lblPeriodoA4 = new Label();
            exc4disDATA = new UltraMaskedEdit();
            exc4attDATA = new UltraMaskedEdit();
            lblPeriodoDa4 = new Label();
            gbExc3 = new UltraGroupBox();
            exc3disORA = new UltraMaskedEdit();
            exc3attORA = new UltraMaskedEdit();
            lblOraOff3 = new Label();
            lblOraOn3 = new Label();
            lblPeriodoA3 = new Label();
            exc3disDATA = new UltraMaskedEdit();
            exc3attDATA = new UltraMaskedEdit();
            lblPeriodoDa3 = new Label();
            gbExc2 = new UltraGroupBox();
            exc2disORA = new UltraMaskedEdit();
            exc2attORA = new UltraMaskedEdit();
            lblOraOff2 = new Label();
            lblOraOn2 = new Label();
            lblPeriodoA2 = new Label();
            exc2disDATA = new UltraMaskedEdit();
            exc2attDATA = new UltraMaskedEdit();
            lblPeriodoDa2 = new Label();
            gbExc1 = new UltraGroupBox();
            lblPeriodoA1 = new Label();
            exc1disORA = new UltraMaskedEdit();
            exc1attORA = new UltraMaskedEdit();
            lblOraOff1 = new Label();
            exc1disDATA = new UltraMaskedEdit();
            exc1attDATA = new UltraMaskedEdit();
            lblOraOn1 = new Label();
            lblPeriodoDa1 = new Label();
            toolStrip1 = new ToolStrip();
            toolStripButton1 = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            toolStripButton2 = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            toolStripButton3 = new ToolStripButton();
            toolStripSeparator3 = new ToolStripSeparator();
            toolStripProgressBar1 = new ToolStripProgressBar();
            panel1.SuspendLayout();
            ((ISupportInitialize) tbDescr).BeginInit();
            ((ISupportInitialize) gbSabato).BeginInit();
            gbSabato.SuspendLayout();
            ((ISupportInitialize) gbMercoledi).BeginInit();
            gbMercoledi.SuspendLayout();
            ((ISupportInitialize) gbVenerdi).BeginInit();
            gbVenerdi.SuspendLayout();
            ((ISupportInitialize) gbGiovedi).BeginInit();
            gbGiovedi.SuspendLayout();
            ((ISupportInitialize) gbMartedi).BeginInit();
            gbMartedi.SuspendLayout();
            ((ISupportInitialize) gbLunedi).BeginInit();
            gbLunedi.SuspendLayout();
            ((ISupportInitialize) gbDomenica).BeginInit();
            gbDomenica.SuspendLayout();
            panel2.SuspendLayout();
            ((ISupportInitialize) ultraExpandableGroupBox1).BeginInit();
            ultraExpandableGroupBox1.SuspendLayout();
            ultraExpandableGroupBoxPanel1.SuspendLayout();
            ((ISupportInitialize) gbExc5).BeginInit();
            gbExc5.SuspendLayout();
            ((ISupportInitialize) gbExc4).BeginInit();
            gbExc4.SuspendLayout();
            ((ISupportInitialize) gbExc3).BeginInit();
            gbExc3.SuspendLayout();
            ((ISupportInitialize) gbExc2).BeginInit();
            gbExc2.SuspendLayout();
            ((ISupportInitialize) gbExc1).BeginInit();
            gbExc1.SuspendLayout();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            //
            // panel1
            //
            panel1.Controls.Add(tbDescr);
            panel1.Controls.Add(lbDescr);
            panel1.Controls.Add(gbSabato);
            panel1.Controls.Add(gbMercoledi);
            panel1.Controls.Add(gbVenerdi);
            panel1.Controls.Add(gbGiovedi);
            panel1.Controls.Add(gbMartedi);
            panel1.Controls.Add(gbLunedi);
            panel1.Controls.Add(gbDomenica);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 25);
            panel1.Name = "panel1";
            panel1.Size = new Size(712, 226);
            panel1.TabIndex = 1;
            //
            // tbDescr
            //
            tbDescr.AutoSize = true;
            tbDescr.DisplayStyle = EmbeddableElementDisplayStyle.Office2003;
            tbDescr.Location = new Point(130, 9);
            tbDescr.MaxLength = 16;
            tbDescr.Name = "tbDescr";
            tbDescr.Size = new Size(100, 21);
            tbDescr.TabIndex = 0;
            tbDescr.ValueChanged += new EventHandler(tbDescr_ValueChanged);
            //
            // lbDescr
            //
            lbDescr.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbDescr.Location = new Point(16, 12);
            lbDescr.Name = "lbDescr";
            lbDescr.Size = new Size(119, 18);
            lbDescr.TabIndex = 43;
            lbDescr.Text = "lbDescr";
            //
            // gbSabato
            //
            gbSabato.Controls.Add(sabOff);
            gbSabato.Controls.Add(sabOn);
            gbSabato.Controls.Add(label13);
            gbSabato.Controls.Add(label14);
            gbSabato.Location = new Point(136, 131);
            gbSabato.Name = "gbSabato";
            gbSabato.Size = new Size(123, 89);
            gbSabato.SupportThemes = false;
            gbSabato.TabIndex = 6;
            gbSabato.Text = "ultraGroupBox12";
            //
            // sabOff
            //
            sabOff.DisplayStyle = EmbeddableElementDisplayStyle.Office2003;
            sabOff.EditAs = EditAsType.Time;
            sabOff.InputMask = "hh.mm";
            sabOff.Location = new Point(71, 58);
            sabOff.Name = "sabOff";
            sabOff.Size = new Size(35, 20);
            sabOff.TabIndex = 12;
            sabOff.Text = "ultraMaskedEdit1";
            //
            // sabOn
            //
            sabOn.DisplayStyle = EmbeddableElementDisplayStyle.Office2003;
            sabOn.EditAs = EditAsType.Time;
            sabOn.InputMask = "hh.mm";
            sabOn.Location = new Point(71, 32);
            sabOn.Name = "sabOn";
            sabOn.Size = new Size(35, 20);
            sabOn.TabIndex = 11;
            sabOn.Text = "ultraMaskedEdit1";
            //
            // label13
            //
            label13.AutoSize = true;
            label13.Location = new Point(6, 61);
            label13.Name = "label13";
            label13.Size = new Size(41, 13);
            label13.TabIndex = 17;
            label13.Text = "label13";
            //
            // label14
            //
            label14.AutoSize = true;
            label14.Location = new Point(6, 35);
            label14.Name = "label14";
            label14.Size = new Size(41, 13);
            label14.TabIndex = 16;
            label14.Text = "label14";
            //
            // gbMercoledi
            //
            gbMercoledi.Controls.Add(merOff);
            gbMercoledi.Controls.Add(merOn);
            gbMercoledi.Controls.Add(label11);
            gbMercoledi.Controls.Add(label12);
            gbMercoledi.Location = new Point(261, 36);
            gbMercoledi.Name = "gbMercoledi";
            gbMercoledi.Size = new Size(123, 89);
            gbMercoledi.SupportThemes = false;
            gbMercoledi.TabIndex = 3;
            gbMercoledi.Text = "ultraGroupBox12";
            //
            // merOff
            //
            merOff.DisplayStyle = EmbeddableElementDisplayStyle.Office2003;
            merOff.EditAs = EditAsType.Time;
            merOff.InputMask = "hh.mm";
            merOff.Location = new Point(71, 58);
            merOff.Name = "merOff";
            merOff.Size = new Size(35, 20);
            merOff.TabIndex = 6;
            merOff.Text = "ultraMaskedEdit1";
            //
            // merOn
            //
            merOn.DisplayStyle = EmbeddableElementDisplayStyle.Office2003;
            merOn.EditAs = EditAsType.Time;
            merOn.InputMask = "hh.mm";
            merOn.Location = new Point(71, 32);
            merOn.Name = "merOn";
            merOn.Size = new Size(35, 20);
            merOn.TabIndex = 5;
            merOn.Text = "ultraMaskedEdit1";
            //
            // label11
            //
            label11.AutoSize = true;
            label11.Location = new Point(6, 61);
            label11.Name = "label11";
            label11.Size = new Size(41, 13);
            label11.TabIndex = 17;
            label11.Text = "label11";
            //
            // label12
            //
            label12.AutoSize = true;
            label12.Location = new Point(6, 35);
            label12.Name = "label12";
            label12.Size = new Size(41, 13);
            label12.TabIndex = 16;
            label12.Text = "label12";
            //
            // gbVenerdi
            //
            gbVenerdi.Controls.Add(venOff);
            gbVenerdi.Controls.Add(venOn);
            gbVenerdi.Controls.Add(label1);
            gbVenerdi.Controls.Add(label2);
            gbVenerdi.Location = new Point(12, 131);
            gbVenerdi.Name = "gbVenerdi";
            gbVenerdi.Size = new Size(123, 89);
            gbVenerdi.SupportThemes = false;
            gbVenerdi.TabIndex = 5;
            gbVenerdi.Text = "ultraGroupBox12";
            //
            // venOff
            //
            venOff.DisplayStyle = EmbeddableElementDisplayStyle.Office2003;
            venOff.EditAs = EditAsType.Time;
            venOff.InputMask = "hh.mm";
            venOff.Location = new Point(71, 58);
            venOff.Name = "venOff";
            venOff.Size = new Size(35, 20);
            venOff.TabIndex = 10;
            venOff.Text = "ultraMaskedEdit1";
            //
            // venOn
            //
            venOn.DisplayStyle = EmbeddableElementDisplayStyle.Office2003;
            venOn.EditAs = EditAsType.Time;
            venOn.InputMask = "hh.mm";
            venOn.Location = new Point(71, 32);
            venOn.Name = "venOn";
            venOn.Size = new Size(35, 20);
            venOn.TabIndex = 9;
            venOn.Text = "ultraMaskedEdit1";
            //
            // label1
            //
            label1.AutoSize = true;
            label1.Location = new Point(6, 61);
            label1.Name = "label1";
            label1.Size = new Size(35, 13);
            label1.TabIndex = 17;
            label1.Text = "label1";
            //
            // label2
            //
            label2.AutoSize = true;
            label2.Location = new Point(6, 35);
            label2.Name = "label2";
            label2.Size = new Size(35, 13);
            label2.TabIndex = 16;
            label2.Text = "label2";
            //
            // gbGiovedi
            //
            gbGiovedi.Controls.Add(gioOff);
            gbGiovedi.Controls.Add(gioOn);
            gbGiovedi.Controls.Add(label3);
            gbGiovedi.Controls.Add(label4);
            gbGiovedi.Location = new Point(385, 36);
            gbGiovedi.Name = "gbGiovedi";
            gbGiovedi.Size = new Size(123, 89);
            gbGiovedi.SupportThemes = false;
            gbGiovedi.TabIndex = 4;
            gbGiovedi.Text = "ultraGroupBox11";
            //
            // gioOff
            //
            gioOff.DisplayStyle = EmbeddableElementDisplayStyle.Office2003;
            gioOff.EditAs = EditAsType.Time;
            gioOff.InputMask = "hh.mm";
            gioOff.Location = new Point(71, 58);
            gioOff.Name = "gioOff";
            gioOff.Size = new Size(35, 20);
            gioOff.TabIndex = 8;
            gioOff.Text = "ultraMaskedEdit1";
            //
            // gioOn
            //
            gioOn.DisplayStyle = EmbeddableElementDisplayStyle.Office2003;
            gioOn.EditAs = EditAsType.Time;
            gioOn.InputMask = "hh.mm";
            gioOn.Location = new Point(71, 32);
            gioOn.Name = "gioOn";
            gioOn.Size = new Size(35, 20);
            gioOn.TabIndex = 7;
            gioOn.Text = "ultraMaskedEdit1";
            //
            // label3
            //
            label3.AutoSize = true;
            label3.Location = new Point(6, 61);
            label3.Name = "label3";
            label3.Size = new Size(35, 13);
            label3.TabIndex = 17;
            label3.Text = "label3";
            //
            // label4
            //
            label4.AutoSize = true;
            label4.Location = new Point(6, 35);
            label4.Name = "label4";
            label4.Size = new Size(35, 13);
            label4.TabIndex = 16;
            label4.Text = "label4";
            //
            // gbMartedi
            //
            gbMartedi.Controls.Add(marOff);
            gbMartedi.Controls.Add(marOn);
            gbMartedi.Controls.Add(label5);
            gbMartedi.Controls.Add(label6);
            gbMartedi.Location = new Point(136, 36);
            gbMartedi.Name = "gbMartedi";
            gbMartedi.Size = new Size(123, 89);
            gbMartedi.SupportThemes = false;
            gbMartedi.TabIndex = 2;
            gbMartedi.Text = "ultraGroupBox10";
            //
            // marOff
            //
            marOff.DisplayStyle = EmbeddableElementDisplayStyle.Office2003;
            marOff.EditAs = EditAsType.Time;
            marOff.InputMask = "hh.mm";
            marOff.Location = new Point(71, 58);
            marOff.Name = "marOff";
            marOff.Size = new Size(35, 20);
            marOff.TabIndex = 4;
            marOff.Text = "ultraMaskedEdit1";
            //
            // marOn
            //
            marOn.DisplayStyle = EmbeddableElementDisplayStyle.Office2003;
            marOn.EditAs = EditAsType.Time;
            marOn.InputMask = "hh.mm";
            marOn.Location = new Point(71, 32);
            marOn.Name = "marOn";
            marOn.Size = new Size(35, 20);
            marOn.TabIndex = 3;
            marOn.Text = "ultraMaskedEdit1";
            //
            // label5
            //
            label5.AutoSize = true;
            label5.Location = new Point(6, 61);
            label5.Name = "label5";
            label5.Size = new Size(35, 13);
            label5.TabIndex = 17;
            label5.Text = "label5";
            //
            // label6
            //
            label6.AutoSize = true;
            label6.Location = new Point(6, 35);
            label6.Name = "label6";
            label6.Size = new Size(35, 13);
            label6.TabIndex = 16;
            label6.Text = "label6";
            //
            // gbLunedi
            //
            gbLunedi.Controls.Add(lunOff);
            gbLunedi.Controls.Add(lunOn);
            gbLunedi.Controls.Add(label7);
            gbLunedi.Controls.Add(label8);
            gbLunedi.Location = new Point(12, 36);
            gbLunedi.Name = "gbLunedi";
            gbLunedi.Size = new Size(123, 89);
            gbLunedi.SupportThemes = false;
            gbLunedi.TabIndex = 1;
            gbLunedi.Text = "ultraGroupBox9";
            //
            // lunOff
            //
            lunOff.DisplayStyle = EmbeddableElementDisplayStyle.Office2003;
            lunOff.EditAs = EditAsType.Time;
            lunOff.InputMask = "hh.mm";
            lunOff.Location = new Point(71, 58);
            lunOff.Name = "lunOff";
            lunOff.Size = new Size(35, 20);
            lunOff.TabIndex = 2;
            lunOff.Text = "ultraMaskedEdit1";
            //
            // lunOn
            //
            lunOn.DisplayStyle = EmbeddableElementDisplayStyle.Office2003;
            lunOn.EditAs = EditAsType.Time;
            lunOn.InputMask = "hh.mm";
            lunOn.Location = new Point(71, 32);
            lunOn.Name = "lunOn";
            lunOn.Size = new Size(35, 20);
            lunOn.TabIndex = 1;
            lunOn.Text = "ultraMaskedEdit1";
            //
            // label7
            //
            label7.AutoSize = true;
            label7.Location = new Point(6, 61);
            label7.Name = "label7";
            label7.Size = new Size(35, 13);
            label7.TabIndex = 17;
            label7.Text = "label7";
            //
            // label8
            //
            label8.AutoSize = true;
            label8.Location = new Point(6, 35);
            label8.Name = "label8";
            label8.Size = new Size(35, 13);
            label8.TabIndex = 16;
            label8.Text = "label8";
            //
            // gbDomenica
            //
            gbDomenica.Controls.Add(domOff);
            gbDomenica.Controls.Add(domOn);
            gbDomenica.Controls.Add(label9);
            gbDomenica.Controls.Add(bl);
            gbDomenica.Location = new Point(261, 131);
            gbDomenica.Name = "gbDomenica";
            gbDomenica.Size = new Size(123, 89);
            gbDomenica.SupportThemes = false;
            gbDomenica.TabIndex = 7;
            gbDomenica.Text = "ultraGroupBox8";
            //
            // domOff
            //
            domOff.DisplayStyle = EmbeddableElementDisplayStyle.Office2003;
            domOff.EditAs = EditAsType.Time;
            domOff.InputMask = "hh.mm";
            domOff.Location = new Point(72, 58);
            domOff.Name = "domOff";
            domOff.Size = new Size(35, 20);
            domOff.TabIndex = 14;
            domOff.Text = "ultraMaskedEdit1";
            //
            // domOn
            //
            domOn.DisplayStyle = EmbeddableElementDisplayStyle.Office2003;
            domOn.EditAs = EditAsType.Time;
            domOn.InputMask = "hh.mm";
            domOn.Location = new Point(72, 32);
            domOn.Name = "domOn";
            domOn.Size = new Size(35, 20);
            domOn.TabIndex = 13;
            domOn.Text = "ultraMaskedEdit1";
            //
            // label9
            //
            label9.AutoSize = true;
            label9.Location = new Point(6, 61);
            label9.Name = "label9";
            label9.Size = new Size(35, 13);
            label9.TabIndex = 15;
            label9.Text = "label9";
            //
            // bl
            //
            bl.AutoSize = true;
            bl.Location = new Point(6, 35);
            bl.Name = "bl";
            bl.Size = new Size(41, 13);
            bl.TabIndex = 14;
            bl.Text = "label10";
            //
            // panel2
            //
            panel2.Controls.Add(ultraExpandableGroupBox1);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(0, 251);
            panel2.Name = "panel2";
            panel2.Size = new Size(712, 222);
            panel2.TabIndex = 2;
            //
            // ultraExpandableGroupBox1
            //
            appearance1.BackColor = SystemColors.Control;
            appearance1.BackColor2 = SystemColors.Control;
            ultraExpandableGroupBox1.Appearance = appearance1;
            ultraExpandableGroupBox1.Controls.Add(ultraExpandableGroupBoxPanel1);
            ultraExpandableGroupBox1.Dock = DockStyle.Fill;
            ultraExpandableGroupBox1.ExpandedSize = new Size(712, 222);
            ultraExpandableGroupBox1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            ultraExpandableGroupBox1.Location = new Point(0, 0);
            ultraExpandableGroupBox1.Name = "ultraExpandableGroupBox1";
            ultraExpandableGroupBox1.Size = new Size(712, 222);
            ultraExpandableGroupBox1.SupportThemes = false;
            ultraExpandableGroupBox1.TabIndex = 30;
            ultraExpandableGroupBox1.Text = "ultraExpandableGroupBox1";
            //
            // ultraExpandableGroupBoxPanel1
            //
            ultraExpandableGroupBoxPanel1.AutoScroll = true;
            ultraExpandableGroupBoxPanel1.Controls.Add(gbExc5);
            ultraExpandableGroupBoxPanel1.Controls.Add(gbExc4);
            ultraExpandableGroupBoxPanel1.Controls.Add(gbExc3);
            ultraExpandableGroupBoxPanel1.Controls.Add(gbExc2);
            ultraExpandableGroupBoxPanel1.Controls.Add(gbExc1);
            ultraExpandableGroupBoxPanel1.Dock = DockStyle.Fill;
            ultraExpandableGroupBoxPanel1.Location = new Point(3, 19);
            ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            ultraExpandableGroupBoxPanel1.Size = new Size(706, 200);
            ultraExpandableGroupBoxPanel1.TabIndex = 0;
            //
            // gbExc5
            //
            appearance2.BackColor = SystemColors.Control;
            appearance2.BackColor2 = SystemColors.Control;
            gbExc5.Appearance = appearance2;
            gbExc5.BackColor = Color.FromArgb(224, 224, 224);
            gbExc5.Controls.Add(exc5disORA);
            gbExc5.Controls.Add(exc5attORA);
            gbExc5.Controls.Add(lblOraOff5);
            gbExc5.Controls.Add(lblOraOn5);
            gbExc5.Controls.Add(lblPeriodoA5);
            gbExc5.Controls.Add(exc5disDATA);
            gbExc5.Controls.Add(exc5attDATA);
            gbExc5.Controls.Add(lblPeriodoDa5);
            gbExc5.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            gbExc5.Location = new Point(238, 98);
            gbExc5.Name = "gbExc5";
            gbExc5.Size = new Size(229, 89);
            gbExc5.SupportThemes = false;
            gbExc5.TabIndex = 12;
            gbExc5.Text = "ultraGroupBox12";
            //
            // exc5disORA
            //
            exc5disORA.DisplayStyle = EmbeddableElementDisplayStyle.Office2003;
            exc5disORA.EditAs = EditAsType.Time;
            exc5disORA.InputMask = "hh.mm";
            exc5disORA.Location = new Point(103, 65);
            exc5disORA.Name = "exc5disORA";
            exc5disORA.Size = new Size(40, 20);
            exc5disORA.TabIndex = 36;
            exc5disORA.Text = "ultraMaskedEdit1";
            //
            // exc5attORA
            //
            exc5attORA.DisplayStyle = EmbeddableElementDisplayStyle.Office2003;
            exc5attORA.EditAs = EditAsType.Time;
            exc5attORA.InputMask = "hh.mm";
            exc5attORA.Location = new Point(103, 42);
            exc5attORA.Name = "exc5attORA";
            exc5attORA.Size = new Size(40, 20);
            exc5attORA.TabIndex = 35;
            exc5attORA.Text = "ultraMaskedEdit10";
            //
            // lblOraOff5
            //
            lblOraOff5.AutoSize = true;
            lblOraOff5.BackColor = SystemColors.Control;
            lblOraOff5.Location = new Point(41, 70);
            lblOraOff5.Name = "lblOraOff5";
            lblOraOff5.Size = new Size(41, 13);
            lblOraOff5.TabIndex = 34;
            lblOraOff5.Text = "label23";
            //
            // lblOraOn5
            //
            lblOraOn5.AutoSize = true;
            lblOraOn5.BackColor = SystemColors.Control;
            lblOraOn5.Location = new Point(41, 46);
            lblOraOn5.Name = "lblOraOn5";
            lblOraOn5.Size = new Size(41, 13);
            lblOraOn5.TabIndex = 33;
            lblOraOn5.Text = "label33";
            //
            // lblPeriodoA5
            //
            lblPeriodoA5.AutoSize = true;
            lblPeriodoA5.Location = new Point(144, 24);
            lblPeriodoA5.Name = "lblPeriodoA5";
            lblPeriodoA5.Size = new Size(15, 13);
            lblPeriodoA5.TabIndex = 24;
            lblPeriodoA5.Text = "al";
            //
            // exc5disDATA
            //
            exc5disDATA.DisplayStyle = EmbeddableElementDisplayStyle.Office2003;
            exc5disDATA.EditAs = EditAsType.Date;
            exc5disDATA.InputMask = "dd/mm";
            exc5disDATA.Location = new Point(183, 19);
            exc5disDATA.Name = "exc5disDATA";
            exc5disDATA.Size = new Size(40, 20);
            exc5disDATA.TabIndex = 23;
            exc5disDATA.Text = "ultraMaskedEdit7";
            //
            // exc5attDATA
            //
            exc5attDATA.DisplayStyle = EmbeddableElementDisplayStyle.Office2003;
            exc5attDATA.EditAs = EditAsType.Date;
            exc5attDATA.InputMask = "dd/mm";
            exc5attDATA.Location = new Point(103, 19);
            exc5attDATA.Name = "exc5attDATA";
            exc5attDATA.Size = new Size(40, 20);
            exc5attDATA.TabIndex = 22;
            exc5attDATA.Text = "ultraMaskedEdit1";
            //
            // lblPeriodoDa5
            //
            lblPeriodoDa5.AutoSize = true;
            lblPeriodoDa5.BackColor = SystemColors.Control;
            lblPeriodoDa5.Location = new Point(3, 22);
            lblPeriodoDa5.Name = "lblPeriodoDa5";
            lblPeriodoDa5.Size = new Size(99, 13);
            lblPeriodoDa5.TabIndex = 16;
            lblPeriodoDa5.Text = "periodo_attivazione";
            //
            // gbExc4
            //
            appearance3.BackColor = SystemColors.Control;
            appearance3.BackColor2 = SystemColors.Control;
            gbExc4.Appearance = appearance3;
            gbExc4.BackColor = Color.FromArgb(224, 224, 224);
            gbExc4.Controls.Add(exc4disORA);
            gbExc4.Controls.Add(exc4attORA);
            gbExc4.Controls.Add(lblOraOff4);
            gbExc4.Controls.Add(lblOraOn4);
            gbExc4.Controls.Add(lblPeriodoA4);
            gbExc4.Controls.Add(exc4disDATA);
            gbExc4.Controls.Add(exc4attDATA);
            gbExc4.Controls.Add(lblPeriodoDa4);
            gbExc4.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            gbExc4.Location = new Point(9, 98);
            gbExc4.Name = "gbExc4";
            gbExc4.Size = new Size(229, 89);
            gbExc4.SupportThemes = false;
            gbExc4.TabIndex = 11;
            gbExc4.Text = "ultraGroupBox11";
            //
            // exc4disORA
            //
            exc4disORA.DisplayStyle = EmbeddableElementDisplayStyle.Office2003;
            exc4disORA.EditAs = EditAsType.Time;
            exc4disORA.InputMask = "hh.mm";
            exc4disORA.Location = new Point(101, 65);
            exc4disORA.Name = "exc4disORA";
            exc4disORA.Size = new Size(40, 20);
            exc4disORA.TabIndex = 32;
            exc4disORA.Text = "ultraMaskedEdit1";
            //
            // exc4attORA
            //
            exc4attORA.DisplayStyle = EmbeddableElementDisplayStyle.Office2003;
            exc4attORA.EditAs = EditAsType.Time;
            exc4attORA.InputMask = "hh.mm";
            exc4attORA.Location = new Point(101, 42);
            exc4attORA.Name = "exc4attORA";
            exc4attORA.Size = new Size(40, 20);
            exc4attORA.TabIndex = 31;
            exc4attORA.Text = "ultraMaskedEdit8";
            //
            // lblOraOff4
            //
            lblOraOff4.AutoSize = true;
            lblOraOff4.BackColor = SystemColors.Control;
            lblOraOff4.Location = new Point(39, 70);
            lblOraOff4.Name = "lblOraOff4";
            lblOraOff4.Size = new Size(41, 13);
            lblOraOff4.TabIndex = 30;
            lblOraOff4.Text = "label21";
            //
            // lblOraOn4
            //
            lblOraOn4.AutoSize = true;
            lblOraOn4.BackColor = SystemColors.Control;
            lblOraOn4.Location = new Point(39, 46);
            lblOraOn4.Name = "lblOraOn4";
            lblOraOn4.Size = new Size(41, 13);
            lblOraOn4.TabIndex = 29;
            lblOraOn4.Text = "label31";
            //
            // lblPeriodoA4
            //
            lblPeriodoA4.AutoSize = true;
            lblPeriodoA4.Location = new Point(143, 23);
            lblPeriodoA4.Name = "lblPeriodoA4";
            lblPeriodoA4.Size = new Size(15, 13);
            lblPeriodoA4.TabIndex = 22;
            lblPeriodoA4.Text = "al";
            //
            // exc4disDATA
            //
            exc4disDATA.DisplayStyle = EmbeddableElementDisplayStyle.Office2003;
            exc4disDATA.EditAs = EditAsType.Date;
            exc4disDATA.InputMask = "dd/mm";
            exc4disDATA.Location = new Point(185, 20);
            exc4disDATA.Name = "exc4disDATA";
            exc4disDATA.Size = new Size(40, 20);
            exc4disDATA.TabIndex = 21;
            exc4disDATA.Text = "ultraMaskedEdit5";
            //
            // exc4attDATA
            //
            exc4attDATA.DisplayStyle = EmbeddableElementDisplayStyle.Office2003;
            exc4attDATA.EditAs = EditAsType.Date;
            exc4attDATA.InputMask = "dd/mm";
            exc4attDATA.Location = new Point(101, 20);
            exc4attDATA.Name = "exc4attDATA";
            exc4attDATA.Size = new Size(40, 20);
            exc4attDATA.TabIndex = 20;
            exc4attDATA.Text = "ultraMaskedEdit1";
            //
            // lblPeriodoDa4
            //
            lblPeriodoDa4.AutoSize = true;
            lblPeriodoDa4.BackColor = SystemColors.Control;
            lblPeriodoDa4.Location = new Point(2, 22);
            lblPeriodoDa4.Name = "lblPeriodoDa4";
            lblPeriodoDa4.Size = new Size(99, 13);
            lblPeriodoDa4.TabIndex = 16;
            lblPeriodoDa4.Text = "periodo_attivazione";
            //
            // gbExc3
            //
            appearance4.BackColor = SystemColors.Control;
            appearance4.BackColor2 = SystemColors.Control;
            gbExc3.Appearance = appearance4;
            gbExc3.BackColor = Color.FromArgb(224, 224, 224);
            gbExc3.Controls.Add(exc3disORA);
            gbExc3.Controls.Add(exc3attORA);
            gbExc3.Controls.Add(lblOraOff3);
            gbExc3.Controls.Add(lblOraOn3);
            gbExc3.Controls.Add(lblPeriodoA3);
            gbExc3.Controls.Add(exc3disDATA);
            gbExc3.Controls.Add(exc3attDATA);
            gbExc3.Controls.Add(lblPeriodoDa3);
            gbExc3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            gbExc3.Location = new Point(468, 3);
            gbExc3.Name = "gbExc3";
            gbExc3.Size = new Size(229, 89);
            gbExc3.SupportThemes = false;
            gbExc3.TabIndex = 10;
            gbExc3.Text = "ultraGroupBox10";
            //
            // exc3disORA
            //
            exc3disORA.DisplayStyle = EmbeddableElementDisplayStyle.Office2003;
            exc3disORA.EditAs = EditAsType.Time;
            exc3disORA.InputMask = "hh.mm";
            exc3disORA.Location = new Point(103, 64);
            exc3disORA.Name = "exc3disORA";
            exc3disORA.Size = new Size(40, 20);
            exc3disORA.TabIndex = 28;
            exc3disORA.Text = "ultraMaskedEdit1";
            //
            // exc3attORA
            //
            exc3attORA.DisplayStyle = EmbeddableElementDisplayStyle.Office2003;
            exc3attORA.EditAs = EditAsType.Time;
            exc3attORA.InputMask = "hh.mm";
            exc3attORA.Location = new Point(103, 41);
            exc3attORA.Name = "exc3attORA";
            exc3attORA.Size = new Size(40, 20);
            exc3attORA.TabIndex = 27;
            exc3attORA.Text = "ultraMaskedEdit6";
            //
            // lblOraOff3
            //
            lblOraOff3.AutoSize = true;
            lblOraOff3.BackColor = SystemColors.Control;
            lblOraOff3.Location = new Point(41, 69);
            lblOraOff3.Name = "lblOraOff3";
            lblOraOff3.Size = new Size(41, 13);
            lblOraOff3.TabIndex = 26;
            lblOraOff3.Text = "label19";
            //
            // lblOraOn3
            //
            lblOraOn3.AutoSize = true;
            lblOraOn3.BackColor = SystemColors.Control;
            lblOraOn3.Location = new Point(41, 45);
            lblOraOn3.Name = "lblOraOn3";
            lblOraOn3.Size = new Size(41, 13);
            lblOraOn3.TabIndex = 25;
            lblOraOn3.Text = "label29";
            //
            // lblPeriodoA3
            //
            lblPeriodoA3.AutoSize = true;
            lblPeriodoA3.Location = new Point(144, 23);
            lblPeriodoA3.Name = "lblPeriodoA3";
            lblPeriodoA3.Size = new Size(15, 13);
            lblPeriodoA3.TabIndex = 21;
            lblPeriodoA3.Text = "al";
            //
            // exc3disDATA
            //
            exc3disDATA.DisplayStyle = EmbeddableElementDisplayStyle.Office2003;
            exc3disDATA.EditAs = EditAsType.Date;
            exc3disDATA.InputMask = "dd/mm";
            exc3disDATA.Location = new Point(184, 18);
            exc3disDATA.Name = "exc3disDATA";
            exc3disDATA.Size = new Size(40, 20);
            exc3disDATA.TabIndex = 19;
            exc3disDATA.Text = "ultraMaskedEdit3";
            //
            // exc3attDATA
            //
            exc3attDATA.DisplayStyle = EmbeddableElementDisplayStyle.Office2003;
            exc3attDATA.EditAs = EditAsType.Date;
            exc3attDATA.InputMask = "dd/mm";
            exc3attDATA.Location = new Point(103, 18);
            exc3attDATA.Name = "exc3attDATA";
            exc3attDATA.Size = new Size(40, 20);
            exc3attDATA.TabIndex = 18;
            exc3attDATA.Text = "ultraMaskedEdit1";
            //
            // lblPeriodoDa3
            //
            lblPeriodoDa3.AutoSize = true;
            lblPeriodoDa3.BackColor = SystemColors.Control;
            lblPeriodoDa3.Location = new Point(3, 23);
            lblPeriodoDa3.Name = "lblPeriodoDa3";
            lblPeriodoDa3.Size = new Size(99, 13);
            lblPeriodoDa3.TabIndex = 16;
            lblPeriodoDa3.Text = "periodo_attivazione";
            //
            // gbExc2
            //
            appearance5.BackColor = SystemColors.Control;
            appearance5.BackColor2 = SystemColors.Control;
            gbExc2.Appearance = appearance5;
            gbExc2.BackColor = Color.FromArgb(224, 224, 224);
            gbExc2.Controls.Add(exc2disORA);
            gbExc2.Controls.Add(exc2attORA);
            gbExc2.Controls.Add(lblOraOff2);
            gbExc2.Controls.Add(lblOraOn2);
            gbExc2.Controls.Add(lblPeriodoA2);
            gbExc2.Controls.Add(exc2disDATA);
            gbExc2.Controls.Add(exc2attDATA);
            gbExc2.Controls.Add(lblPeriodoDa2);
            gbExc2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            gbExc2.Location = new Point(238, 3);
            gbExc2.Name = "gbExc2";
            gbExc2.Size = new Size(229, 89);
            gbExc2.SupportThemes = false;
            gbExc2.TabIndex = 9;
            gbExc2.Text = "ultraGroupBox9";
            //
            // exc2disORA
            //
            exc2disORA.DisplayStyle = EmbeddableElementDisplayStyle.Office2003;
            exc2disORA.EditAs = EditAsType.Time;
            exc2disORA.InputMask = "hh.mm";
            exc2disORA.Location = new Point(103, 65);
            exc2disORA.Name = "exc2disORA";
            exc2disORA.Size = new Size(40, 20);
            exc2disORA.TabIndex = 24;
            exc2disORA.Text = "ultraMaskedEdit1";
            //
            // exc2attORA
            //
            exc2attORA.DisplayStyle = EmbeddableElementDisplayStyle.Office2003;
            exc2attORA.EditAs = EditAsType.Time;
            exc2attORA.InputMask = "hh.mm";
            exc2attORA.Location = new Point(103, 42);
            exc2attORA.Name = "exc2attORA";
            exc2attORA.Size = new Size(40, 20);
            exc2attORA.TabIndex = 23;
            exc2attORA.Text = "ultraMaskedEdit4";
            //
            // lblOraOff2
            //
            lblOraOff2.AutoSize = true;
            lblOraOff2.BackColor = SystemColors.Control;
            lblOraOff2.Location = new Point(41, 70);
            lblOraOff2.Name = "lblOraOff2";
            lblOraOff2.Size = new Size(41, 13);
            lblOraOff2.TabIndex = 22;
            lblOraOff2.Text = "label17";
            //
            // lblOraOn2
            //
            lblOraOn2.AutoSize = true;
            lblOraOn2.BackColor = SystemColors.Control;
            lblOraOn2.Location = new Point(41, 46);
            lblOraOn2.Name = "lblOraOn2";
            lblOraOn2.Size = new Size(41, 13);
            lblOraOn2.TabIndex = 21;
            lblOraOn2.Text = "label27";
            //
            // lblPeriodoA2
            //
            lblPeriodoA2.AutoSize = true;
            lblPeriodoA2.Location = new Point(143, 23);
            lblPeriodoA2.Name = "lblPeriodoA2";
            lblPeriodoA2.Size = new Size(15, 13);
            lblPeriodoA2.TabIndex = 20;
            lblPeriodoA2.Text = "al";
            //
            // exc2disDATA
            //
            exc2disDATA.DisplayStyle = EmbeddableElementDisplayStyle.Office2003;
            exc2disDATA.EditAs = EditAsType.Date;
            exc2disDATA.InputMask = "dd/mm";
            exc2disDATA.Location = new Point(183, 19);
            exc2disDATA.Name = "exc2disDATA";
            exc2disDATA.Size = new Size(40, 20);
            exc2disDATA.TabIndex = 17;
            exc2disDATA.Text = "ultraMaskedEdit1";
            //
            // exc2attDATA
            //
            exc2attDATA.DisplayStyle = EmbeddableElementDisplayStyle.Office2003;
            exc2attDATA.EditAs = EditAsType.Date;
            exc2attDATA.InputMask = "dd/mm";
            exc2attDATA.Location = new Point(103, 19);
            exc2attDATA.Name = "exc2attDATA";
            exc2attDATA.Size = new Size(40, 20);
            exc2attDATA.TabIndex = 16;
            exc2attDATA.Text = "ultraMaskedEdit1";
            //
            // lblPeriodoDa2
            //
            lblPeriodoDa2.AutoSize = true;
            lblPeriodoDa2.BackColor = SystemColors.Control;
            lblPeriodoDa2.Location = new Point(3, 23);
            lblPeriodoDa2.Name = "lblPeriodoDa2";
            lblPeriodoDa2.Size = new Size(99, 13);
            lblPeriodoDa2.TabIndex = 16;
            lblPeriodoDa2.Text = "periodo_attivazione";
            //
            // gbExc1
            //
            appearance6.BackColor = SystemColors.Control;
            appearance6.BackColor2 = SystemColors.Control;
            gbExc1.Appearance = appearance6;
            gbExc1.BackColor = Color.FromArgb(224, 224, 224);
            gbExc1.Controls.Add(lblPeriodoA1);
            gbExc1.Controls.Add(exc1disORA);
            gbExc1.Controls.Add(exc1attORA);
            gbExc1.Controls.Add(lblOraOff1);
            gbExc1.Controls.Add(exc1disDATA);
            gbExc1.Controls.Add(exc1attDATA);
            gbExc1.Controls.Add(lblOraOn1);
            gbExc1.Controls.Add(lblPeriodoDa1);
            gbExc1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            gbExc1.Location = new Point(9, 3);
            gbExc1.Name = "gbExc1";
            gbExc1.Size = new Size(229, 89);
            gbExc1.SupportThemes = false;
            gbExc1.TabIndex = 8;
            gbExc1.Text = "ultraGroupBox8";
            //
            // lblPeriodoA1
            //
            lblPeriodoA1.AutoSize = true;
            lblPeriodoA1.Location = new Point(144, 22);
            lblPeriodoA1.Name = "lblPeriodoA1";
            lblPeriodoA1.Size = new Size(15, 13);
            lblPeriodoA1.TabIndex = 19;
            lblPeriodoA1.Text = "al";
            //
            // exc1disORA
            //
            exc1disORA.DisplayStyle = EmbeddableElementDisplayStyle.Office2003;
            exc1disORA.EditAs = EditAsType.Time;
            exc1disORA.InputMask = "hh.mm";
            exc1disORA.Location = new Point(101, 65);
            exc1disORA.Name = "exc1disORA";
            exc1disORA.Size = new Size(40, 20);
            exc1disORA.TabIndex = 18;
            exc1disORA.Text = "ultraMaskedEdit1";
            //
            // exc1attORA
            //
            exc1attORA.DisplayStyle = EmbeddableElementDisplayStyle.Office2003;
            exc1attORA.EditAs = EditAsType.Time;
            exc1attORA.InputMask = "hh.mm";
            exc1attORA.Location = new Point(101, 42);
            exc1attORA.Name = "exc1attORA";
            exc1attORA.Size = new Size(40, 20);
            exc1attORA.TabIndex = 17;
            exc1attORA.Text = "ultraMaskedEdit1";
            //
            // lblOraOff1
            //
            lblOraOff1.AutoSize = true;
            lblOraOff1.BackColor = SystemColors.Control;
            lblOraOff1.Location = new Point(39, 70);
            lblOraOff1.Name = "lblOraOff1";
            lblOraOff1.Size = new Size(41, 13);
            lblOraOff1.TabIndex = 16;
            lblOraOff1.Text = "label10";
            //
            // exc1disDATA
            //
            exc1disDATA.DisplayStyle = EmbeddableElementDisplayStyle.Office2003;
            exc1disDATA.EditAs = EditAsType.Date;
            exc1disDATA.InputMask = "dd/mm";
            exc1disDATA.Location = new Point(184, 19);
            exc1disDATA.Name = "exc1disDATA";
            exc1disDATA.Size = new Size(40, 20);
            exc1disDATA.TabIndex = 16;
            exc1disDATA.Text = "ultraMaskedEdit1";
            //
            // exc1attDATA
            //
            exc1attDATA.DisplayStyle = EmbeddableElementDisplayStyle.Office2003;
            exc1attDATA.EditAs = EditAsType.Date;
            exc1attDATA.InputMask = "dd/mm";
            exc1attDATA.Location = new Point(101, 19);
            exc1attDATA.Name = "exc1attDATA";
            exc1attDATA.Size = new Size(40, 20);
            exc1attDATA.TabIndex = 15;
            exc1attDATA.Text = "ultraMaskedEdit1";
            //
            // lblOraOn1
            //
            lblOraOn1.AutoSize = true;
            lblOraOn1.BackColor = SystemColors.Control;
            lblOraOn1.Location = new Point(39, 46);
            lblOraOn1.Name = "lblOraOn1";
            lblOraOn1.Size = new Size(41, 13);
            lblOraOn1.TabIndex = 15;
            lblOraOn1.Text = "label16";
            //
            // lblPeriodoDa1
            //
            lblPeriodoDa1.AutoSize = true;
            lblPeriodoDa1.BackColor = SystemColors.Control;
            lblPeriodoDa1.Location = new Point(2, 20);
            lblPeriodoDa1.Name = "lblPeriodoDa1";
            lblPeriodoDa1.Size = new Size(99, 13);
            lblPeriodoDa1.TabIndex = 14;
            lblPeriodoDa1.Text = "periodo_attivazione";
            //
            // toolStrip1
            //
            toolStrip1.Items.AddRange(new ToolStripItem[] {
                toolStripButton1,
                toolStripSeparator1,
                toolStripButton2,
                toolStripSeparator2,
                toolStripButton3,
                toolStripSeparator3,
                toolStripProgressBar1
            });
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(712, 25);
            toolStrip1.TabIndex = 41;
            toolStrip1.Text = "toolStrip1";
            //
            // toolStripButton1
            //
            toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton1.Image = (Image) resources.GetObject("toolStripButton1.Image");
            toolStripButton1.ImageTransparentColor = Color.Magenta;
            toolStripButton1.Name = "toolStripButton1";
            toolStripButton1.Size = new Size(23, 22);
            toolStripButton1.Text = "toolStripButton1";
            toolStripButton1.Click += new EventHandler(toolStripButton1_Click);
            //
            // toolStripSeparator1
            //
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 25);
            //
            // toolStripButton2
            //
            toolStripButton2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton2.Image = (Image) resources.GetObject("toolStripButton2.Image");
            toolStripButton2.ImageTransparentColor = Color.Magenta;
            toolStripButton2.Name = "toolStripButton2";
            toolStripButton2.Size = new Size(23, 22);
            toolStripButton2.Text = "toolStripButton2";
            toolStripButton2.Click += new EventHandler(toolStripButton2_Click);
            //
            // toolStripSeparator2
            //
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(6, 25);
            //
            // toolStripButton3
            //
            toolStripButton3.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton3.Image = (Image) resources.GetObject("toolStripButton3.Image");
            toolStripButton3.ImageTransparentColor = Color.Magenta;
            toolStripButton3.Name = "toolStripButton3";
            toolStripButton3.Size = new Size(23, 22);
            toolStripButton3.Text = "toolStripButton3";
            toolStripButton3.Click += new EventHandler(toolStripButton3_Click);
            //
            // toolStripSeparator3
            //
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(6, 25);
            //
            // toolStripProgressBar1
            //
            toolStripProgressBar1.Name = "toolStripProgressBar1";
            toolStripProgressBar1.Size = new Size(200, 22);
            toolStripProgressBar1.Visible = false;
            //
            // Living_Timers
            //
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(712, 473);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Controls.Add(toolStrip1);
            Name = "Living_Timers";
            Text = " ";
            Load += new EventHandler(Living_Timers_Load);
            FormClosing += new FormClosingEventHandler(Living_Timers_FormClosing);
            panel1.ResumeLayout(false);
            ((ISupportInitialize) tbDescr).EndInit();
            ((ISupportInitialize) gbSabato).EndInit();
            gbSabato.ResumeLayout(false);
            gbSabato.PerformLayout();
            ((ISupportInitialize) gbMercoledi).EndInit();
            gbMercoledi.ResumeLayout(false);
            gbMercoledi.PerformLayout();
            ((ISupportInitialize) gbVenerdi).EndInit();
            gbVenerdi.ResumeLayout(false);
            gbVenerdi.PerformLayout();
            ((ISupportInitialize) gbGiovedi).EndInit();
            gbGiovedi.ResumeLayout(false);
            gbGiovedi.PerformLayout();
            ((ISupportInitialize) gbMartedi).EndInit();
            gbMartedi.ResumeLayout(false);
            gbMartedi.PerformLayout();
            ((ISupportInitialize) gbLunedi).EndInit();
            gbLunedi.ResumeLayout(false);
            gbLunedi.PerformLayout();
            ((ISupportInitialize) gbDomenica).EndInit();
            gbDomenica.ResumeLayout(false);
            gbDomenica.PerformLayout();
            panel2.ResumeLayout(false);
            ((ISupportInitialize) ultraExpandableGroupBox1).EndInit();
            ultraExpandableGroupBox1.ResumeLayout(false);
            ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            ((ISupportInitialize) gbExc5).EndInit();
            gbExc5.ResumeLayout(false);
            gbExc5.PerformLayout();
            ((ISupportInitialize) gbExc4).EndInit();
            gbExc4.ResumeLayout(false);
            gbExc4.PerformLayout();
            ((ISupportInitialize) gbExc3).EndInit();
            gbExc3.ResumeLayout(false);
            gbExc3.PerformLayout();
            ((ISupportInitialize) gbExc2).EndInit();
            gbExc2.ResumeLayout(false);
            gbExc2.PerformLayout();
            ((ISupportInitialize) gbExc1).EndInit();
            gbExc1.ResumeLayout(false);
            gbExc1.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
