/*
 * Bulk-edits the per-event table in _ram.eventi and moves that table to and from the panel through
 * Comm. The restore button rewrites each event's class value and event codes from fixed groups.
 * When general.ISGUARDAL is set, it also rederives each event's per-phone bits from the programmed
 * numbers. Each of the four delete buttons sweeps every index below general.MAX_NUM_EVENTI and
 * clears one field or bit group. These edits change memory only: the toolbar's read and write
 * buttons load _ram from the panel or send it back, checking the firmware revision first and
 * locking the main form's navigation meanwhile. Every sweep shares the one toolbar progress bar.
 */
using System;
using System.Data;
using System.Windows.Forms;
using myLib;

namespace Centrale2
{
    public partial class Living_FunzioniEventi : Form
    {
        /// <summary>
        /// Holds the event table and the phone-number table that every sweep on this form edits. It
        /// is also the target of LeggiEventi and the source of ScriviEventi when the toolbar
        /// buttons talk to the panel.
        /// </summary>
        general.Tag_RAM_Globale _ram;
        /// <summary>
        /// Supplies StringheGlobali, the text table ImpostaLingua reads captions from, and is
        /// handed to every Comm instance this form creates.
        /// </summary>
        globaldef.globaldatatype _DatiGlobali;
        /// <summary>
        /// Main form whose ultraTree1 and tabControl1 are disabled during panel transfers, and
        /// whose _ActiveTab is passed by reference to the firmware check.
        /// </summary>
        formMain _myForm;
        /// <summary>
        /// Customer record passed by reference to each Comm constructor and to
        /// LeggiRevisioneFirmware, together with its Firmware value, so those calls can change it.
        /// </summary>
        private globaldef.globaldatatype.DatiAnagrafici _Cliente;


        /// <summary>
        /// Stores the shared objects and then localises the form and applies saved parameters.
        /// InitializeComponent must run first, because ImpostaLingua writes into the controls it
        /// creates and general.ImpostaParametriForm receives the finished form.
        /// </summary>
        public Living_FunzioniEventi(ref general.Tag_RAM_Globale ram, ref globaldef.globaldatatype DatiGlobali, ref globaldef.globaldatatype.DatiAnagrafici Cliente, formMain myForm)
        {
            InitializeComponent();

            _ram = ram;
            _DatiGlobali = DatiGlobali;
            _myForm = myForm;
            _Cliente = Cliente;

            // Replaces the underscore-prefixed designer texts with entries from the shared string
            // table. This runs before the saved form parameters are applied.
            ImpostaLingua();
            inizializzaParametri();
        }

        /// <summary>
        /// Hooked to Load by the designer; the form's setup has already run in the constructor by
        /// the time Load fires.
        /// </summary>
        private void Living_FunzioniEventi_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sets the toolbar tooltips, group titles, button captions and description labels through
        /// StringheFunct.CercaStringa on _DatiGlobali.StringheGlobali. The two tooltips use their
        /// own string numbers. Every other text shares one number and differs only by the third
        /// argument. The four Elimina buttons share a single entry, so changing that entry relabels
        /// all four.
        /// </summary>
        private void ImpostaLingua()
        {
            toolStripButton1.ToolTipText = StringheFunct.CercaStringa(9092, _DatiGlobali.StringheGlobali, 0, true);
            toolStripButton2.ToolTipText = StringheFunct.CercaStringa(9093, _DatiGlobali.StringheGlobali, 0, true);
            // Each group title and its description label take consecutive offsets: the title uses
            // an even value and its label the next odd one. For example, ultraGroupBox2 uses 102
            // and lblUsciteAttivazione uses 103; ultraGroupBox5 uses 108 and lblTelefonoRipristino
            // uses 109.
            ultraGroupBox1.Text = StringheFunct.CercaStringa(9402, _DatiGlobali.StringheGlobali, 100, true);
            ultraGroupBox2.Text = StringheFunct.CercaStringa(9402, _DatiGlobali.StringheGlobali, 102, true);
            ultraGroupBox4.Text = StringheFunct.CercaStringa(9402, _DatiGlobali.StringheGlobali, 104, true);
            ultraGroupBox3.Text = StringheFunct.CercaStringa(9402, _DatiGlobali.StringheGlobali, 106, true);
            ultraGroupBox5.Text = StringheFunct.CercaStringa(9402, _DatiGlobali.StringheGlobali, 108, true);
            // btnRigenera has its own caption offset, 110; every delete button below reuses 111.
            btnRigenera.Text = StringheFunct.CercaStringa(9402, _DatiGlobali.StringheGlobali, 110, true);
            btnEliminaTelefonateAttivazione.Text = StringheFunct.CercaStringa(9402, _DatiGlobali.StringheGlobali, 111, true);
            btnEliminaTelefonateRipristino.Text = StringheFunct.CercaStringa(9402, _DatiGlobali.StringheGlobali, 111, true);
            btnEliminaUsciteAttivazione.Text = StringheFunct.CercaStringa(9402, _DatiGlobali.StringheGlobali, 111, true);
            btnEliminaUsciteRipristino.Text = StringheFunct.CercaStringa(9402, _DatiGlobali.StringheGlobali, 111, true);
            // lblInfoContactID takes 101, pairing with ultraGroupBox1's 100 above.
            lblInfoContactID.Text = StringheFunct.CercaStringa(9402, _DatiGlobali.StringheGlobali, 101, true);
            lblUsciteAttivazione.Text = StringheFunct.CercaStringa(9402, _DatiGlobali.StringheGlobali, 103, true);
            lblUsciteRipristino.Text = StringheFunct.CercaStringa(9402, _DatiGlobali.StringheGlobali, 105, true);
            lblTelefonoAttivazione.Text = StringheFunct.CercaStringa(9402, _DatiGlobali.StringheGlobali, 107, true);
            lblTelefonoRipristino.Text = StringheFunct.CercaStringa(9402, _DatiGlobali.StringheGlobali, 109, true);
        }

        /// <summary>
        /// Rebuilds default event settings for every index below general.MAX_NUM_EVENTI. Both event
        /// codes are zeroed first. Each index that falls in a listed group then gets a new class
        /// value in bits 10 to 15 of numtelOn_classCode, and one event code stored as both
        /// event_code_att and event_code_rip. Bits 0 to 9 of numtelOn_classCode, all of
        /// numtelOff_loggable, uscita_on and uscita_off are left as they were, so phone and output
        /// links survive a reset. The whole pass runs synchronously on the UI thread.
        /// </summary>
        private void RipristinaDefaultAvvisatoreDigitale()
        {
            // Holds the class digit padded to three characters; each branch assigns it before
            // concatenating it.
            String s = "";

            // The bar counts one step per event index, giving a range of 0 to
            // general.MAX_NUM_EVENTI. Value is reset because the same bar is reused by every sweep
            // on this form.
            toolStripProgressBar1.Visible = true;
            toolStripProgressBar1.Minimum = 0;
            toolStripProgressBar1.Maximum = general.MAX_NUM_EVENTI;
            toolStripProgressBar1.Value = 0;

            // One pass; the group tests inside are independent ifs, so each index is checked
            // against every group in turn.
            for (int i = 0; i < general.MAX_NUM_EVENTI; i++)
            {
                // Cleared first, so an index that matches no group ends with both codes at zero
                // while its numtelOn_classCode stays unchanged.
                _ram.eventi[i].event_code_att = 0;
                _ram.eventi[i].event_code_rip = 0;

                // The range tests are chained half-open intervals, each upper bound being the next
                // group's lower bound. A boundary index such as SABOTAGGIO_TERMINALE therefore
                // belongs to the later group, and with ascending constants at most one range
                // matches an index.
                if ((i >= general.ALLARME_ZONA) && (i < general.SABOTAGGIO_TERMINALE))
                {
                    // 1.ToString("000") gives "001". With "000" appended, the string handed to
                    // general.ConvertAny2Any with 16 and 10 is "001000".
                    s = 1.ToString("000");
                    // The 0x3FF mask keeps bits 0 to 9 and clears bits 10 to 15. The class value
                    // OR'd in on the next line therefore replaces the old one instead of merging
                    // with it. Bits 0 to 9 are exactly what EliminaTelefonateON clears with
                    // 0xFC00, the complement of this mask.
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    // Convert.ToUInt16 raises OverflowException for a value outside 0 to 65535, so
                    // the combined value must stay within sixteen unsigned bits.
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode|Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    // ALLARME_ZONA group: class string "001000" and code 0x30 for both activation
                    // and restore.
                    _ram.eventi[i].event_code_att = 0x30;
                    _ram.eventi[i].event_code_rip = 0x30;
                    // Each matching branch advances the bar by one. An index matched by no branch
                    // leaves the bar short of Maximum when the loop ends.
                    toolStripProgressBar1.Value += 1;
                }
                // SABOTAGGIO_TERMINALE up to ALLARME_PARTIZIONE_INS_TOTALE: same "001000" class as
                // the zone alarms, but code 0x44.
                if ((i >= general.SABOTAGGIO_TERMINALE) && (i < general.ALLARME_PARTIZIONE_INS_TOTALE))
                {
                    s = 1.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x44;
                    _ram.eventi[i].event_code_rip = 0x44;
                    toolStripProgressBar1.Value += 1;
                }
                // ALLARME_PARTIZIONE_INS_TOTALE group: class "001000" and code 0x30, the same pair
                // as the ALLARME_ZONA group.
                if ((i >= general.ALLARME_PARTIZIONE_INS_TOTALE) && (i < general.ALLARME_PARTIZIONE_INS_PERIMETRALE))
                {
                    s = 1.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x30;
                    _ram.eventi[i].event_code_rip = 0x30;
                    toolStripProgressBar1.Value += 1;
                }
                // ALLARME_PARTIZIONE_INS_PERIMETRALE group: class "001000" and code 0x30 again.
                if ((i >= general.ALLARME_PARTIZIONE_INS_PERIMETRALE) && (i < general.SABOTAGGIO_PARTIZIONE))
                {
                    s = 1.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x30;
                    _ram.eventi[i].event_code_rip = 0x30;
                    toolStripProgressBar1.Value += 1;
                }
                // SABOTAGGIO_PARTIZIONE up to ESCLUSIONE_ZONA: class "001000" with code 0x37, the
                // pair later given to both SABOTAGGIO_CENTRALE events.
                if ((i >= general.SABOTAGGIO_PARTIZIONE) && (i < general.ESCLUSIONE_ZONA))
                {
                    s = 1.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x37;
                    _ram.eventi[i].event_code_rip = 0x37;
                    toolStripProgressBar1.Value += 1;
                }
                // ESCLUSIONE_ZONA group: 5.ToString("000") gives "005", so the class string is
                // "005000"; code 0x70. No other group uses this class digit.
                if ((i >= general.ESCLUSIONE_ZONA) && (i < general.PARTIZIONE_NON_PRONTA_INS))
                {
                    s = 5.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x70;
                    _ram.eventi[i].event_code_rip = 0x70;
                    toolStripProgressBar1.Value += 1;
                }
                // PARTIZIONE_NON_PRONTA_INS group: 6.ToString("000") gives "006", so the class
                // string is "006000"; code 0x00, the same value unmatched indices keep.
                if ((i >= general.PARTIZIONE_NON_PRONTA_INS) && (i < general.RICHIESTA_INS_PARTIZIONE))
                {
                    s = 6.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x00;
                    _ram.eventi[i].event_code_rip = 0x00;
                    toolStripProgressBar1.Value += 1;
                }
                // RICHIESTA_INS_PARTIZIONE group: class "006000", code 0x00.
                if ((i >= general.RICHIESTA_INS_PARTIZIONE) && (i < general.RICHIESTA_INS_PARTIZIONE_STAY))
                {
                    s = 6.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x00;
                    _ram.eventi[i].event_code_rip = 0x00;
                    toolStripProgressBar1.Value += 1;
                }
                // RICHIESTA_INS_PARTIZIONE_STAY group: class "006000", code 0x00.
                if ((i >= general.RICHIESTA_INS_PARTIZIONE_STAY) && (i < general.INSERIMENTO_EFF_PART))
                {
                    s = 6.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x00;
                    _ram.eventi[i].event_code_rip = 0x00;
                    toolStripProgressBar1.Value += 1;
                }
                // INSERIMENTO_EFF_PART group: 4.ToString("000") makes the class "004000"; code
                // 0xA2.
                if ((i >= general.INSERIMENTO_EFF_PART) && (i < general.INSERIMENTO_EFF_PART_STAY))
                {
                    s = 4.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0xA2;
                    _ram.eventi[i].event_code_rip = 0xA2;
                    toolStripProgressBar1.Value += 1;
                }
                // INSERIMENTO_EFF_PART_STAY group: same "004000" class and 0xA2 code as the group
                // before it.
                if ((i >= general.INSERIMENTO_EFF_PART_STAY) && (i < general.RESET_PARTIZIONE))
                {
                    s = 4.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0xA2;
                    _ram.eventi[i].event_code_rip = 0xA2;
                    toolStripProgressBar1.Value += 1;
                }
                // RESET_PARTIZIONE group: class "006000", code 0x00. The TEMPO_DI_*,
                // RICHIESTA_STRAORDINARIO_PARTIZIONE and CAMPANELLO_PARTIZIONE groups that follow
                // write the same pair.
                if ((i >= general.RESET_PARTIZIONE) && (i < general.TEMPO_DI_USCITA_PARTIZIONE))
                {
                    s = 6.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x00;
                    _ram.eventi[i].event_code_rip = 0x00;
                    toolStripProgressBar1.Value += 1;
                }
                // TEMPO_DI_USCITA_PARTIZIONE group: class "006000", code 0x00.
                if ((i >= general.TEMPO_DI_USCITA_PARTIZIONE) && (i < general.TEMPO_DI_INGRESSO_PARTIZIONE))
                {
                    s = 6.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x00;
                    _ram.eventi[i].event_code_rip = 0x00;
                    toolStripProgressBar1.Value += 1;
                }
                // TEMPO_DI_INGRESSO_PARTIZIONE group: class "006000", code 0x00.
                if ((i >= general.TEMPO_DI_INGRESSO_PARTIZIONE) && (i < general.TEMPO_DI_PREAVVISO_PARTIZIONE))
                {
                    s = 6.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x00;
                    _ram.eventi[i].event_code_rip = 0x00;
                    toolStripProgressBar1.Value += 1;
                }
                // TEMPO_DI_PREAVVISO_PARTIZIONE group: class "006000", code 0x00.
                if ((i >= general.TEMPO_DI_PREAVVISO_PARTIZIONE) && (i < general.RICHIESTA_STRAORDINARIO_PARTIZIONE))
                {
                    s = 6.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x00;
                    _ram.eventi[i].event_code_rip = 0x00;
                    toolStripProgressBar1.Value += 1;
                }
                // RICHIESTA_STRAORDINARIO_PARTIZIONE group: class "006000", code 0x00.
                if ((i >= general.RICHIESTA_STRAORDINARIO_PARTIZIONE) && (i < general.CAMPANELLO_PARTIZIONE))
                {
                    s = 6.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x00;
                    _ram.eventi[i].event_code_rip = 0x00;
                    toolStripProgressBar1.Value += 1;
                }
                // CAMPANELLO_PARTIZIONE group: class "006000", code 0x00.
                if ((i >= general.CAMPANELLO_PARTIZIONE) && (i < general.RICONOSCIMENTO_CODICE_UTENTE))
                {
                    s = 6.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x00;
                    _ram.eventi[i].event_code_rip = 0x00;
                    toolStripProgressBar1.Value += 1;
                }
                // The six RICONOSCIMENTO_* groups, from RICONOSCIMENTO_CODICE_UTENTE up to
                // TELEFONATA_FALLITA, all receive class "004000" and code 0x22.
                if ((i >= general.RICONOSCIMENTO_CODICE_UTENTE) && (i < general.RICONOSCIMENTO_CHIAVE_VALIDA))
                {
                    s = 4.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x22;
                    _ram.eventi[i].event_code_rip = 0x22;
                    toolStripProgressBar1.Value += 1;
                }
                // RICONOSCIMENTO_CHIAVE_VALIDA group: class "004000", code 0x22.
                if ((i >= general.RICONOSCIMENTO_CHIAVE_VALIDA) && (i < general.RICONOSCIMENTO_CODICE_SU_TASTIERA))
                {
                    s = 4.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x22;
                    _ram.eventi[i].event_code_rip = 0x22;
                    toolStripProgressBar1.Value += 1;
                }
                // RICONOSCIMENTO_CODICE_SU_TASTIERA group: class "004000", code 0x22.
                if ((i >= general.RICONOSCIMENTO_CODICE_SU_TASTIERA) && (i < general.RICONOSCIMENTO_CHIAVE_SU_LETTORE))
                {
                    s = 4.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x22;
                    _ram.eventi[i].event_code_rip = 0x22;
                    toolStripProgressBar1.Value += 1;
                }
                // RICONOSCIMENTO_CHIAVE_SU_LETTORE group: class "004000", code 0x22.
                if ((i >= general.RICONOSCIMENTO_CHIAVE_SU_LETTORE) && (i < general.RICONOSCIMENTO_CODICE_SU_PARTIZIONE))
                {
                    s = 4.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x22;
                    _ram.eventi[i].event_code_rip = 0x22;
                    toolStripProgressBar1.Value += 1;
                }
                // RICONOSCIMENTO_CODICE_SU_PARTIZIONE group: class "004000", code 0x22.
                if ((i >= general.RICONOSCIMENTO_CODICE_SU_PARTIZIONE) && (i < general.RICONOSCIMENTO_CHIAVE_SU_PARTIZIONE))
                {
                    s = 4.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x22;
                    _ram.eventi[i].event_code_rip = 0x22;
                    toolStripProgressBar1.Value += 1;
                }
                // RICONOSCIMENTO_CHIAVE_SU_PARTIZIONE group, ending at TELEFONATA_FALLITA: class
                // "004000", code 0x22.
                if ((i >= general.RICONOSCIMENTO_CHIAVE_SU_PARTIZIONE) && (i < general.TELEFONATA_FALLITA))
                {
                    s = 4.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x22;
                    _ram.eventi[i].event_code_rip = 0x22;
                    toolStripProgressBar1.Value += 1;
                }
                // TELEFONATA_FALLITA up to TIMER: 3.ToString("000") makes the class "003000"; code
                // 0x54.
                if ((i >= general.TELEFONATA_FALLITA) && (i < general.TIMER))
                {
                    s = 3.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x54;
                    _ram.eventi[i].event_code_rip = 0x54;
                    toolStripProgressBar1.Value += 1;
                }
                // TIMER up to SUPERTASTO: class "006000", code 0x00.
                if ((i >= general.TIMER) && (i < general.SUPERTASTO))
                {
                    s = 6.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x00;
                    _ram.eventi[i].event_code_rip = 0x00;
                    toolStripProgressBar1.Value += 1;
                }
                // SUPERTASTO up to SABOTAGGIO_CENTRALE_ANTIAPERTURA: class "001000", code 0x1A.
                // This is the last range test; the events after it are matched one index at a
                // time.
                if ((i >= general.SUPERTASTO) && (i < general.SABOTAGGIO_CENTRALE_ANTIAPERTURA))
                {
                    s = 1.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x1A;
                    _ram.eventi[i].event_code_rip = 0x1A;
                    toolStripProgressBar1.Value += 1;
                }
                // From here each test matches a single index by equality. An event constant absent
                // from this list keeps only the zeroed codes set at the start of the loop body.
                if (i == general.SABOTAGGIO_CENTRALE_ANTIAPERTURA)
                {
                    s = 1.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x37;
                    _ram.eventi[i].event_code_rip = 0x37;
                    toolStripProgressBar1.Value += 1;
                }
                // SABOTAGGIO_CENTRALE_ANTISTRAPPO: same class "001000" and code 0x37 as
                // ANTIAPERTURA.
                if (i == general.SABOTAGGIO_CENTRALE_ANTISTRAPPO)
                {
                    s = 1.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x37;
                    _ram.eventi[i].event_code_rip = 0x37;
                    toolStripProgressBar1.Value += 1;
                }
                // GUASTO_FUSIBILE_ZONE: class "003000" and code 0x56, the code also used by
                // GUASTO_FUSIBILE_IBUS and the three SCOMPARSA device events.
                if (i == general.GUASTO_FUSIBILE_ZONE)
                {
                    s = 3.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x56;
                    _ram.eventi[i].event_code_rip = 0x56;
                    toolStripProgressBar1.Value += 1;
                }
                // GUASTO_FUSIBILE_IBUS: class "003000", code 0x56.
                if (i == general.GUASTO_FUSIBILE_IBUS)
                {
                    s = 3.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x56;
                    _ram.eventi[i].event_code_rip = 0x56;
                    toolStripProgressBar1.Value += 1;
                }
                // BATTERIA_INEFF: class "003000", code 0xA9.
                if (i == general.BATTERIA_INEFF)
                {
                    s = 3.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0xA9;
                    _ram.eventi[i].event_code_rip = 0xA9;
                    toolStripProgressBar1.Value += 1;
                }
                // MANCANZA_RETE: class "003000", code 0xA1.
                if (i == general.MANCANZA_RETE)
                {
                    s = 3.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0xA1;
                    _ram.eventi[i].event_code_rip = 0xA1;
                    toolStripProgressBar1.Value += 1;
                }
                // SABOTAGGIO_EXPANDER: class "001000" with code 0x45, shared with
                // SABOTAGGIO_TASTIERA, SABOTAGGIO_LETTORE and OSCURAMENTO_RADIO.
                if (i == general.SABOTAGGIO_EXPANDER)
                {
                    s = 1.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x45;
                    _ram.eventi[i].event_code_rip = 0x45;
                    toolStripProgressBar1.Value += 1;
                }
                // SABOTAGGIO_TASTIERA: class "001000", code 0x45.
                if (i == general.SABOTAGGIO_TASTIERA)
                {
                    s = 1.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x45;
                    _ram.eventi[i].event_code_rip = 0x45;
                    toolStripProgressBar1.Value += 1;
                }
                // SABOTAGGIO_LETTORE: class "001000", code 0x45.
                if (i == general.SABOTAGGIO_LETTORE)
                {
                    s = 1.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x45;
                    _ram.eventi[i].event_code_rip = 0x45;
                    toolStripProgressBar1.Value += 1;
                }
                // SCOMPARSA_EXPANDER: class "003000", code 0x56; SCOMPARSA_TASTIERA and
                // SCOMPARSA_LETTORE below match it.
                if (i == general.SCOMPARSA_EXPANDER)
                {
                    s = 3.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x56;
                    _ram.eventi[i].event_code_rip = 0x56;
                    toolStripProgressBar1.Value += 1;
                }
                if (i == general.SCOMPARSA_TASTIERA)
                {
                    s = 3.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x56;
                    _ram.eventi[i].event_code_rip = 0x56;
                    toolStripProgressBar1.Value += 1;
                }
                if (i == general.SCOMPARSA_LETTORE)
                {
                    s = 3.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x56;
                    _ram.eventi[i].event_code_rip = 0x56;
                    toolStripProgressBar1.Value += 1;
                }
                // OSCURAMENTO_RADIO: class "001000", code 0x45, the same pair as the device tamper
                // events.
                if (i == general.OSCURAMENTO_RADIO)
                {
                    s = 1.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x45;
                    _ram.eventi[i].event_code_rip = 0x45;
                    toolStripProgressBar1.Value += 1;
                }
                // BATTERIA_BASSA_ZONA_WIRELESS: class "003000", code 0x84.
                if (i == general.BATTERIA_BASSA_ZONA_WIRELESS)
                {
                    s = 3.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x84;
                    _ram.eventi[i].event_code_rip = 0x84;
                    toolStripProgressBar1.Value += 1;
                }
                // SCOMPARSA_ZONA_WIRELESS: class "003000" but code 0x55, unlike the 0x56 of the
                // other SCOMPARSA events.
                if (i == general.SCOMPARSA_ZONA_WIRELESS)
                {
                    s = 3.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x55;
                    _ram.eventi[i].event_code_rip = 0x55;
                    toolStripProgressBar1.Value += 1;
                }
                // RICONOSCIMENTO: class "004000", code 0x22, the same pair as the RICONOSCIMENTO_*
                // range groups.
                if (i == general.RICONOSCIMENTO)
                {
                    s = 4.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x22;
                    _ram.eventi[i].event_code_rip = 0x22;
                    toolStripProgressBar1.Value += 1;
                }
                // CODICE_FALSO: class "004000", code 0x21; CHIAVE_FALSA below gets the same pair.
                if (i == general.CODICE_FALSO)
                {
                    s = 4.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x21;
                    _ram.eventi[i].event_code_rip = 0x21;
                    toolStripProgressBar1.Value += 1;
                }
                // CHIAVE_FALSA: class "004000", code 0x21.
                if (i == general.CHIAVE_FALSA)
                {
                    s = 4.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x21;
                    _ram.eventi[i].event_code_rip = 0x21;
                    toolStripProgressBar1.Value += 1;
                }
                // GUASTO_LINEA_TELEFONICA: class "003000", code 0x51.
                if (i == general.GUASTO_LINEA_TELEFONICA)
                {
                    s = 3.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x51;
                    _ram.eventi[i].event_code_rip = 0x51;
                    toolStripProgressBar1.Value += 1;
                }
                // EVENTO_TEST_PERIODICO: class "006000" with code 0xA2, the code the
                // INSERIMENTO_EFF_PART groups also get.
                if (i == general.EVENTO_TEST_PERIODICO)
                {
                    s = 6.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0xA2;
                    _ram.eventi[i].event_code_rip = 0xA2;
                    toolStripProgressBar1.Value += 1;
                }
                // PERDITA_DATARIO: class "006000", code 0x26.
                if (i == general.PERDITA_DATARIO)
                {
                    s = 6.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x26;
                    _ram.eventi[i].event_code_rip = 0x26;
                    toolStripProgressBar1.Value += 1;
                }
                // LOGGER_70: class "003000", code 0x5A.
                if (i == general.LOGGER_70)
                {
                    s = 3.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x5A;
                    _ram.eventi[i].event_code_rip = 0x5A;
                    toolStripProgressBar1.Value += 1;
                }
                // TELEFONATA_OK: class "006000", code 0x00; INGRESSO_IN_PROGRAMMAZIONE and
                // TELEFONATA_IN_CORSO below get the same pair.
                if (i == general.TELEFONATA_OK)
                {
                    s = 6.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x00;
                    _ram.eventi[i].event_code_rip = 0x00;
                    toolStripProgressBar1.Value += 1;
                }
                if (i == general.INGRESSO_IN_PROGRAMMAZIONE)
                {
                    s = 6.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x00;
                    _ram.eventi[i].event_code_rip = 0x00;
                    toolStripProgressBar1.Value += 1;
                }
                if (i == general.TELEFONATA_IN_CORSO)
                {
                    s = 6.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x00;
                    _ram.eventi[i].event_code_rip = 0x00;
                    toolStripProgressBar1.Value += 1;
                }
                // MALFUNZIONAMENTO_USCITA: class "003000", code 0x33. This is the last case tested
                // for each index.
                if (i == general.MALFUNZIONAMENTO_USCITA)
                {
                    s = 3.ToString("000");
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode & 0x3FF);
                    _ram.eventi[i].numtelOn_classCode = Convert.ToUInt16(_ram.eventi[i].numtelOn_classCode | Convert.ToInt16(general.ConvertAny2Any(s + "000", 16, 10)));
                    _ram.eventi[i].event_code_att = 0x33;
                    _ram.eventi[i].event_code_rip = 0x33;
                    toolStripProgressBar1.Value += 1;
                }
            }
            // Hidden once the pass completes, so the bar appears only while a sweep runs.
            toolStripProgressBar1.Visible = false;
        }

        /// <summary>
        /// Sets uscita_on to zero for every event index; btnEliminaUsciteAttivazione triggers it.
        /// The whole field is cleared, not a bit within it. The change stays in _ram until the
        /// toolbar write button sends the events.
        /// </summary>
        private void EliminaUsciteON()
        {
            toolStripProgressBar1.Visible = true;
            toolStripProgressBar1.Minimum = 0;
            // Same bar range as every other sweep: one step per event index.
            toolStripProgressBar1.Maximum = general.MAX_NUM_EVENTI;
            toolStripProgressBar1.Value = 0;

            for (int i = 0; i < general.MAX_NUM_EVENTI; i++)
            {
                _ram.eventi[i].uscita_on = 0;
                toolStripProgressBar1.Value += 1;
            }
            toolStripProgressBar1.Visible = false;
        }

        /// <summary>
        /// Counterpart of EliminaUsciteON that sets uscita_off to zero for every event, triggered
        /// by btnEliminaUsciteRipristino, with the same progress handling.
        /// </summary>
        private void EliminaUsciteOFF()
        {
            toolStripProgressBar1.Visible = true;
            toolStripProgressBar1.Minimum = 0;
            toolStripProgressBar1.Maximum = general.MAX_NUM_EVENTI;
            toolStripProgressBar1.Value = 0;

            for (int i = 0; i < general.MAX_NUM_EVENTI; i++)
            {
                _ram.eventi[i].uscita_off = 0;
                toolStripProgressBar1.Value += 1;
            }
            toolStripProgressBar1.Visible = false;
        }

        /// <summary>
        /// Clears the per-phone bits of numtelOn_classCode for every event while keeping its class
        /// value. The 0xFC00 mask keeps bits 10 to 15, the part RipristinaDefaultAvvisatoreDigitale
        /// writes, and clears bits 0 to 9. For example, 0x13FF becomes 0x1000.
        /// </summary>
        private void EliminaTelefonateON()
        {
            toolStripProgressBar1.Visible = true;
            toolStripProgressBar1.Minimum = 0;
            toolStripProgressBar1.Maximum = general.MAX_NUM_EVENTI;
            toolStripProgressBar1.Value = 0;

            for (int i = 0; i < general.MAX_NUM_EVENTI; i++)
            {
                // The cast back to ushort is needed because the & expression produces an int in
                // C#.
                _ram.eventi[i].numtelOn_classCode = (ushort)(_ram.eventi[i].numtelOn_classCode & 0xFC00);
                toolStripProgressBar1.Value += 1;
            }
            toolStripProgressBar1.Visible = false;
        }

        /// <summary>
        /// Applies the same 0xFC00 mask to numtelOff_loggable, triggered by
        /// btnEliminaTelefonateRipristino; bits 10 to 15 of that field are kept.
        /// </summary>
        private void EliminaTelefonateOFF()
        {
            toolStripProgressBar1.Visible = true;
            toolStripProgressBar1.Minimum = 0;
            toolStripProgressBar1.Maximum = general.MAX_NUM_EVENTI;
            toolStripProgressBar1.Value = 0;
            for (int i = 0; i < general.MAX_NUM_EVENTI; i++)
            {
                _ram.eventi[i].numtelOff_loggable = (ushort)(_ram.eventi[i].numtelOff_loggable & 0xFC00);
                toolStripProgressBar1.Value += 1;
            }
            toolStripProgressBar1.Visible = false;
        }

        /// <summary>
        /// Calls general.SetBit with false on mess_att_rip_auto of every event, using
        /// general.EVENTO_COMBINATORE_MESSAGGIO_ATTIVAZIONE_LOCALE as the bit selector. Progress is
        /// shown like the other sweeps.
        /// </summary>
        private void EliminaRiproduzioneON()
        {
            toolStripProgressBar1.Visible = true;
            toolStripProgressBar1.Minimum = 0;
            toolStripProgressBar1.Maximum = general.MAX_NUM_EVENTI;
            toolStripProgressBar1.Value = 0;
            for (int i = 0; i < general.MAX_NUM_EVENTI; i++)
            {
                _ram.eventi[i].mess_att_rip_auto=general.SetBit(_ram.eventi[i].mess_att_rip_auto,general.EVENTO_COMBINATORE_MESSAGGIO_ATTIVAZIONE_LOCALE ,false);
                toolStripProgressBar1.Value += 1;
            }
            toolStripProgressBar1.Visible = false;
        }

        /// <summary>
        /// Same sweep as EliminaRiproduzioneON, but the bit selector is
        /// general.EVENTO_COMBINATORE_MESSAGGIO_RIPRISTINO_LOCALE.
        /// </summary>
        private void EliminaRiproduzioneOFF()
        {
            toolStripProgressBar1.Visible = true;
            toolStripProgressBar1.Minimum = 0;
            toolStripProgressBar1.Maximum = general.MAX_NUM_EVENTI;
            toolStripProgressBar1.Value = 0;
            for (int i = 0; i < general.MAX_NUM_EVENTI; i++)
            {
                _ram.eventi[i].mess_att_rip_auto = general.SetBit(_ram.eventi[i].mess_att_rip_auto, general.EVENTO_COMBINATORE_MESSAGGIO_RIPRISTINO_LOCALE, false);
                toolStripProgressBar1.Value += 1;
            }
            toolStripProgressBar1.Visible = false;
        }
        /// <summary>
        /// Decides whether phone entry quale counts for event linking. It returns true only when
        /// that entry's data.tipo equals 7 and its numero differs from the empty string; any other
        /// tipo gives false whatever the number. AssegnaNumeriTel passes 0 up to
        /// general.MAX_NUM_TELEFONO - 1, so _ram.NumeriTel needs at least that many entries.
        /// </summary>
        private bool VerificaNumTel(byte quale)
        {
            if (_ram.NumeriTel[quale].data.tipo == 7)
            {
                if (_ram.NumeriTel[quale].numero != "")
                    return true;
            }
            return false;
        }

        /// <summary>
        /// For every event in a listed group, writes bit j of numtelOn_classCode and
        /// numtelOff_loggable through general.SetBit16, for j from 0 to general.MAX_NUM_TELEFONO -
        /// 1. Groups that take phones copy VerificaNumTel(j) into the bit; other groups write false
        /// for every phone. Indices in no group are left untouched, and no progress is shown. The
        /// only caller is btnRigenera_Click, after the default reset.
        /// </summary>
        private void AssegnaNumeriTel()
        {
            // Result of VerificaNumTel for the current phone index; recomputed for each j, so no
            // value carries from one event to the next.
            bool HaPin=false;

            for (int i = 0; i < general.MAX_NUM_EVENTI; i++)
            {
                // Uses the same chained half-open ranges and single-index tests as
                // RipristinaDefaultAvvisatoreDigitale. Here each group only decides whether the
                // phone bits follow VerificaNumTel or are cleared.
                if ((i >= general.ALLARME_ZONA) && (i < general.SABOTAGGIO_TERMINALE))
                {
                    // j is a byte because VerificaNumTel takes one. general.MAX_NUM_TELEFONO must
                    // stay below 256, or the counter wraps to 0 before reaching it.
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        // Worked case: if only phones 0 and 2 pass the check, bits 0 and 2 end up
                        // set and every other bit below MAX_NUM_TELEFONO is cleared, in both
                        // words.
                        HaPin = VerificaNumTel(j);
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, HaPin);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, HaPin);
                    }
                }
                // SABOTAGGIO_TERMINALE group: qualifying phones are linked for both activation and
                // restore.
                if ((i >= general.SABOTAGGIO_TERMINALE) && (i < general.ALLARME_PARTIZIONE_INS_TOTALE))
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        HaPin = VerificaNumTel(j);
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, HaPin);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, HaPin);
                    }
                }
                // ALLARME_PARTIZIONE_INS_TOTALE group: qualifying phones linked in both words.
                if ((i >= general.ALLARME_PARTIZIONE_INS_TOTALE) && (i < general.ALLARME_PARTIZIONE_INS_PERIMETRALE))
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        HaPin = VerificaNumTel(j);
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, HaPin);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, HaPin);
                    }
                }
                // ALLARME_PARTIZIONE_INS_PERIMETRALE group: qualifying phones linked in both
                // words.
                if ((i >= general.ALLARME_PARTIZIONE_INS_PERIMETRALE) && (i < general.SABOTAGGIO_PARTIZIONE))
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        HaPin = VerificaNumTel(j);
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, HaPin);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, HaPin);
                    }
                }
                // SABOTAGGIO_PARTIZIONE group: qualifying phones linked in both words.
                if ((i >= general.SABOTAGGIO_PARTIZIONE) && (i < general.ESCLUSIONE_ZONA))
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        HaPin = VerificaNumTel(j);
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, HaPin);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, HaPin);
                    }
                }
                // ESCLUSIONE_ZONA group: qualifying phones linked in both words.
                if ((i >= general.ESCLUSIONE_ZONA) && (i < general.PARTIZIONE_NON_PRONTA_INS))
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        HaPin = VerificaNumTel(j);
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, HaPin);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, HaPin);
                    }
                }
                // PARTIZIONE_NON_PRONTA_INS group gets no phones: every phone bit is cleared in
                // both words, whatever VerificaNumTel would say.
                if ((i >= general.PARTIZIONE_NON_PRONTA_INS) && (i < general.RICHIESTA_INS_PARTIZIONE))
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, false);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, false);
                    }
                }
                // RICHIESTA_INS_PARTIZIONE group: every phone bit cleared.
                if ((i >= general.RICHIESTA_INS_PARTIZIONE) && (i < general.RICHIESTA_INS_PARTIZIONE_STAY))
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, false);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, false);
                    }
                }
                // RICHIESTA_INS_PARTIZIONE_STAY group: every phone bit cleared.
                if ((i >= general.RICHIESTA_INS_PARTIZIONE_STAY) && (i < general.INSERIMENTO_EFF_PART))
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, false);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, false);
                    }
                }
                // INSERIMENTO_EFF_PART group: qualifying phones linked in both words.
                if ((i >= general.INSERIMENTO_EFF_PART) && (i < general.INSERIMENTO_EFF_PART_STAY))
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        HaPin = VerificaNumTel(j);
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, HaPin);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, HaPin);
                    }
                }
                // INSERIMENTO_EFF_PART_STAY differs from its neighbour: qualifying phones are set
                // only in numtelOn_classCode, while every phone bit of numtelOff_loggable is
                // cleared.
                if ((i >= general.INSERIMENTO_EFF_PART_STAY) && (i < general.RESET_PARTIZIONE))
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        HaPin = VerificaNumTel(j);
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, HaPin);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, false);
                    }
                }
                // RESET_PARTIZIONE group: every phone bit cleared in both words.
                if ((i >= general.RESET_PARTIZIONE) && (i < general.TEMPO_DI_USCITA_PARTIZIONE))
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, false);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, false);
                    }
                }
                // TEMPO_DI_USCITA_PARTIZIONE group: every phone bit cleared.
                if ((i >= general.TEMPO_DI_USCITA_PARTIZIONE) && (i < general.TEMPO_DI_INGRESSO_PARTIZIONE))
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, false);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, false);
                    }
                }
                // TEMPO_DI_INGRESSO_PARTIZIONE group: every phone bit cleared.
                if ((i >= general.TEMPO_DI_INGRESSO_PARTIZIONE) && (i < general.TEMPO_DI_PREAVVISO_PARTIZIONE))
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, false);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, false);
                    }
                }
                // TEMPO_DI_PREAVVISO_PARTIZIONE group links qualifying phones, unlike the two
                // timing groups before it.
                if ((i >= general.TEMPO_DI_PREAVVISO_PARTIZIONE) && (i < general.RICHIESTA_STRAORDINARIO_PARTIZIONE))
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        HaPin = VerificaNumTel(j);
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, HaPin);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, HaPin);
                    }
                }
                // RICHIESTA_STRAORDINARIO_PARTIZIONE group: qualifying phones linked in both
                // words.
                if ((i >= general.RICHIESTA_STRAORDINARIO_PARTIZIONE) && (i < general.CAMPANELLO_PARTIZIONE))
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        HaPin = VerificaNumTel(j);
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, HaPin);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, HaPin);
                    }
                }
                // CAMPANELLO_PARTIZIONE group: every phone bit cleared.
                if ((i >= general.CAMPANELLO_PARTIZIONE) && (i < general.RICONOSCIMENTO_CODICE_UTENTE))
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, false);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, false);
                    }
                }
                // RICONOSCIMENTO_CODICE_UTENTE group: qualifying phones linked in both words.
                if ((i >= general.RICONOSCIMENTO_CODICE_UTENTE) && (i < general.RICONOSCIMENTO_CHIAVE_VALIDA))
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        HaPin = VerificaNumTel(j);
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, HaPin);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, HaPin);
                    }
                }
                // RICONOSCIMENTO_CHIAVE_VALIDA group: qualifying phones linked in both words.
                if ((i >= general.RICONOSCIMENTO_CHIAVE_VALIDA) && (i < general.RICONOSCIMENTO_CODICE_SU_TASTIERA))
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        HaPin = VerificaNumTel(j);
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, HaPin);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, HaPin);
                    }
                }
                // From RICONOSCIMENTO_CODICE_SU_TASTIERA up to TIMER, every group ends with the
                // phone bits cleared in both words.
                if ((i >= general.RICONOSCIMENTO_CODICE_SU_TASTIERA) && (i < general.RICONOSCIMENTO_CHIAVE_SU_LETTORE))
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, false);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, false);
                    }
                }
                // RICONOSCIMENTO_CHIAVE_SU_LETTORE group: every phone bit cleared.
                if ((i >= general.RICONOSCIMENTO_CHIAVE_SU_LETTORE) && (i < general.RICONOSCIMENTO_CODICE_SU_PARTIZIONE))
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, false);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, false);
                    }
                }
                // RICONOSCIMENTO_CODICE_SU_PARTIZIONE group: both words get false for every phone.
                if ((i >= general.RICONOSCIMENTO_CODICE_SU_PARTIZIONE) && (i < general.RICONOSCIMENTO_CHIAVE_SU_PARTIZIONE))
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        HaPin = VerificaNumTel(j);
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, false);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, false);
                    }
                }
                // RICONOSCIMENTO_CHIAVE_SU_PARTIZIONE group: both words get false for every phone.
                if ((i >= general.RICONOSCIMENTO_CHIAVE_SU_PARTIZIONE) && (i < general.TELEFONATA_FALLITA))
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        HaPin = VerificaNumTel(j);
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, false);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, false);
                    }
                }
                // TELEFONATA_FALLITA group: both words get false for every phone.
                if ((i >= general.TELEFONATA_FALLITA) && (i < general.TIMER))
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        HaPin = VerificaNumTel(j);
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, false);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, false);
                    }
                }
                // TIMER group: qualifying phones linked in both words.
                if ((i >= general.TIMER) && (i < general.SUPERTASTO))
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        HaPin = VerificaNumTel(j);
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, HaPin);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, HaPin);
                    }
                }
                // SUPERTASTO group, the last range: qualifying phones linked in both words.
                if ((i >= general.SUPERTASTO) && (i < general.SABOTAGGIO_CENTRALE_ANTIAPERTURA))
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        HaPin = VerificaNumTel(j);
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, HaPin);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, HaPin);
                    }
                }
                // The single-index events from SABOTAGGIO_CENTRALE_ANTIAPERTURA through LOGGER_70
                // all link qualifying phones in both words.
                if (i == general.SABOTAGGIO_CENTRALE_ANTIAPERTURA)
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        HaPin = VerificaNumTel(j);
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, HaPin);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, HaPin);
                    }
                }
                if (i == general.SABOTAGGIO_CENTRALE_ANTISTRAPPO)
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        HaPin = VerificaNumTel(j);
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, HaPin);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, HaPin);
                    }
                }
                if (i == general.GUASTO_FUSIBILE_ZONE)
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        HaPin = VerificaNumTel(j);
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, HaPin);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, HaPin);
                    }
                }
                if (i == general.GUASTO_FUSIBILE_IBUS)
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        HaPin = VerificaNumTel(j);
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, HaPin);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, HaPin);
                    }
                }
                if (i == general.BATTERIA_INEFF)
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        HaPin = VerificaNumTel(j);
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, HaPin);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, HaPin);
                    }
                }
                if (i == general.MANCANZA_RETE)
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        HaPin = VerificaNumTel(j);
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, HaPin);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, HaPin);
                    }
                }
                if (i == general.SABOTAGGIO_EXPANDER)
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        HaPin = VerificaNumTel(j);
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, HaPin);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, HaPin);
                    }
                }
                if (i == general.SABOTAGGIO_TASTIERA)
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        HaPin = VerificaNumTel(j);
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, HaPin);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, HaPin);
                    }
                }
                if (i == general.SABOTAGGIO_LETTORE)
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        HaPin = VerificaNumTel(j);
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, HaPin);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, HaPin);
                    }
                }
                if (i == general.SCOMPARSA_EXPANDER)
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        HaPin = VerificaNumTel(j);
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, HaPin);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, HaPin);
                    }
                }
                if (i == general.SCOMPARSA_TASTIERA)
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        HaPin = VerificaNumTel(j);
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, HaPin);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, HaPin);
                    }
                }
                if (i == general.SCOMPARSA_LETTORE)
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        HaPin = VerificaNumTel(j);
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, HaPin);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, HaPin);
                    }
                }
                if (i == general.OSCURAMENTO_RADIO)
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        HaPin = VerificaNumTel(j);
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, HaPin);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, HaPin);
                    }
                }
                if (i == general.BATTERIA_BASSA_ZONA_WIRELESS)
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        HaPin = VerificaNumTel(j);
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, HaPin);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, HaPin);
                    }
                }
                if (i == general.SCOMPARSA_ZONA_WIRELESS)
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        HaPin = VerificaNumTel(j);
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, HaPin);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, HaPin);
                    }
                }
                if (i == general.RICONOSCIMENTO)
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        HaPin = VerificaNumTel(j);
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, HaPin);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, HaPin);
                    }
                }
                if (i == general.CODICE_FALSO)
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        HaPin = VerificaNumTel(j);
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, HaPin);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, HaPin);
                    }
                }
                if (i == general.CHIAVE_FALSA)
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        HaPin = VerificaNumTel(j);
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, HaPin);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, HaPin);
                    }
                }
                if (i == general.GUASTO_LINEA_TELEFONICA)
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        HaPin = VerificaNumTel(j);
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, HaPin);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, HaPin);
                    }
                }
                if (i == general.EVENTO_TEST_PERIODICO)
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        HaPin = VerificaNumTel(j);
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, HaPin);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, HaPin);
                    }
                }
                if (i == general.PERDITA_DATARIO)
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        HaPin = VerificaNumTel(j);
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, HaPin);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, HaPin);
                    }
                }
                if (i == general.LOGGER_70)
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        HaPin = VerificaNumTel(j);
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, HaPin);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, HaPin);
                    }
                }
                // TELEFONATA_OK and TELEFONATA_IN_CORSO clear every phone bit;
                // INGRESSO_IN_PROGRAMMAZIONE between them links qualifying phones.
                if (i == general.TELEFONATA_OK)
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, false);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, false);
                    }
                }
                if (i == general.INGRESSO_IN_PROGRAMMAZIONE)
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        HaPin = VerificaNumTel(j);
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, HaPin);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, HaPin);
                    }
                }
                if (i == general.TELEFONATA_IN_CORSO)
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, false);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, false);
                    }
                }
                // MALFUNZIONAMENTO_USCITA links qualifying phones; it is the last case tested for
                // each index.
                if (i == general.MALFUNZIONAMENTO_USCITA)
                {
                    for (byte j = 0; j < general.MAX_NUM_TELEFONO; j++)
                    {
                        HaPin = VerificaNumTel(j);
                        _ram.eventi[i].numtelOn_classCode = general.SetBit16(_ram.eventi[i].numtelOn_classCode, j, HaPin);
                        _ram.eventi[i].numtelOff_loggable = general.SetBit16(_ram.eventi[i].numtelOff_loggable, j, HaPin);
                    }
                }
            }
        }

        /// <summary>
        /// Applies stored form parameters from param.ini. The file is looked up in the process's
        /// current working directory, which need not be the executable's folder. If the file is
        /// missing, nothing happens. general.ImpostaParametriForm runs only when a section named
        /// exactly LIVING_FUNZIONIEVENTI exists; the string comparison is case-sensitive.
        /// </summary>
        private void inizializzaParametri()
        {
            string PercorsoFile = System.IO.Directory.GetCurrentDirectory();
            if (System.IO.File.Exists(PercorsoFile + "\\param.ini"))
            {
                aejw.cIni inip = new aejw.cIni(PercorsoFile + "\\param.ini");
                // Passed by reference to ReadSections; its Length and elements are then read as
                // the section names.
                Array ListParam = new Array[0];
                inip.ReadSections(ref ListParam);
                for (int i = 0; i < ListParam.Length; i++)
                {
                    // There is no break, so a section name listed more than once applies the
                    // parameters once per occurrence.
                    if (ListParam.GetValue(i).ToString() == "LIVING_FUNZIONIEVENTI")
                    {
                        general.ImpostaParametriForm(this, inip, "LIVING_FUNZIONIEVENTI");
                    }
                }
            }
        }

        /// <summary>
        /// Restores the default classes and event codes, then rewrites the per-phone bits only when
        /// general.ISGUARDAL is set. The reset runs first and keeps bits 0 to 9 of
        /// numtelOn_classCode. Without ISGUARDAL the existing phone links therefore survive; with
        /// it, AssegnaNumeriTel replaces them afterwards.
        /// </summary>
        private void btnRigenera_Click(object sender, EventArgs e)
        {
            RipristinaDefaultAvvisatoreDigitale();
            if (general.ISGUARDAL)
                AssegnaNumeriTel();
        }

        /// <summary>
        /// Each delete button runs one sweep over _ram only; nothing reaches the panel until
        /// toolStripButton2 writes the events.
        /// </summary>
        private void btnEliminaUsciteAttivazione_Click(object sender, EventArgs e)
        {
            EliminaUsciteON();
        }

        private void btnEliminaUsciteRipristino_Click(object sender, EventArgs e)
        {
            EliminaUsciteOFF();
        }

        private void btnEliminaTelefonateAttivazione_Click(object sender, EventArgs e)
        {
            EliminaTelefonateON();
        }

        private void btnEliminaTelefonateRipristino_Click(object sender, EventArgs e)
        {
            EliminaTelefonateOFF();
        }

        /// <summary>
        /// Locks or unlocks navigation around a panel transfer. 1 disables this form's toolbar and
        /// the main form's ultraTree1 and tabControl1; 0 re-enables all three; any other value
        /// changes nothing. With these disabled, the user cannot start another transfer or switch
        /// pages while Comm is using _ram and the progress bar.
        /// </summary>
        private void AbilitaDisabilitaOperazioni(byte Op)
        {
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
        /// <summary>
        /// Reads the event table from the panel into _ram. The firmware revision is checked first.
        /// If LeggiRevisioneFirmware returns false, the connection is closed, the UI unlocked and
        /// the method returns before any event transfer.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Built before the try so the ChiudiConnessione call after the catch can reach it; a
            // new Comm is made on every click.
            Comm myComm = new Comm(_ram, _DatiGlobali, ref _Cliente, 0, true);
            try
            {
                // Navigation is locked before the firmware check so it stays disabled for the
                // whole exchange. Every exit below, whether early return, success or exception,
                // calls AbilitaDisabilitaOperazioni(0).
                AbilitaDisabilitaOperazioni(1);
                // _myForm._ActiveTab and _Cliente are passed by reference, so the check can change
                // the main form's active-tab value and the customer record.
                if (!myComm.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente, _ram.Centrale.CodiceInstallatore, ref _myForm._ActiveTab))
                {
                    myComm.ChiudiConnessione();
                    AbilitaDisabilitaOperazioni(0);
                    this.Cursor = Cursors.Default;
                    return;
                }
                // LeggiEventi gets _ram and the shared toolbar progress bar by reference, with
                // 0xFFFF as its second argument.
                myComm.LeggiEventi(ref _ram, 0xFFFF, ref toolStripProgressBar1);
                myComm.ChiudiConnessione();
                AbilitaDisabilitaOperazioni(0);
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // On any exception the UI is unlocked and the message shown; the connection is
                // then closed by the call after the catch.
                AbilitaDisabilitaOperazioni(0);
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message);
            }
            // Runs on both the success and exception paths, so on success ChiudiConnessione is
            // called a second time. Comm must accept a close on an already closed connection.
            myComm.ChiudiConnessione();
        }

        /// <summary>
        /// Writes _ram's event table to the panel. It follows the same firmware check, locking and
        /// error handling as toolStripButton1_Click, but calls ScriviEventi instead of LeggiEventi
        /// and finishes with ResetBus.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            Comm myComm = new Comm(_ram, _DatiGlobali, ref _Cliente, 0, true);
            try
            {
                AbilitaDisabilitaOperazioni(1);
                if (!myComm.LeggiRevisioneFirmware(_Cliente.Firmware, ref _Cliente, _ram.Centrale.CodiceInstallatore, ref _myForm._ActiveTab))
                {
                    myComm.ChiudiConnessione();
                    AbilitaDisabilitaOperazioni(0);
                    this.Cursor = Cursors.Default;
                    return;
                }
                // Sends whatever the resets and sweeps on this form left in _ram, with 0xFFFF as
                // the second argument, as in the read.
                myComm.ScriviEventi(ref _ram, 0xFFFF, ref toolStripProgressBar1);
                myComm.ChiudiConnessione();
                AbilitaDisabilitaOperazioni(0);
                this.Cursor = Cursors.Default;
                // Runs only after a successful write, once the connection is closed and the UI
                // unlocked. If it throws, the catch shows the message and unlocks the UI again.
                myComm.ResetBus();
            }
            catch (Exception ex)
            {
                // Handles failures from the firmware check, the write and ResetBus alike.
                AbilitaDisabilitaOperazioni(0);
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message);
            }
            // As in the read, closes the connection on the exception path and repeats the close on
            // the success path.
            myComm.ChiudiConnessione();
        }

    }
}
