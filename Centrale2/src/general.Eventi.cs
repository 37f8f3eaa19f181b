/*
 * Builds the default configuration for the whole event table in one pass over indices 0 to
 * MAX_NUM_EVENTI - 1. Each slot first gets base values. Its index is then tested against a chain
 * of half-open ranges bounded by consecutive event constants, and after those against single-index
 * checks for panel-wide events. The matching block chooses where the description comes from (zone,
 * area, code, key, keypad, reader, phone or timer entries in descr, or the string table in
 * datiglob) and sets a fixed class code and event code pair. Both output fields of every slot are
 * then cleared.
 */
using System.Windows.Forms;
using rtLib;
using common;


namespace Centrale2
{
    public partial class general
    {

        /// <summary>
        /// Fills evento in place from descr and datiglob.StringheGlobali. Slots are rewritten field
        /// by field, so any field that no block writes keeps the value it had before the call.
        /// </summary>
        public static void InizializzaEventi(ref t_evento[] evento, ref t_descr_user descr, globaldef.globaldatatype datiglob, globaldef.globaldatatype.DatiAnagrafici Cliente)
        {

            // The bound is MAX_NUM_EVENTI, not evento.Length, so evento must hold at least that
            // many elements. Otherwise the loop throws IndexOutOfRangeException partway through,
            // and the earlier slots stay rewritten.
            for (int Cont = 0; Cont < MAX_NUM_EVENTI; Cont++)
            {

                // Base values are applied to every slot before any range test, and a slot matched
                // by no block ends with them, e.g. class code 0x01ff and mess_att_rip_auto 0x04.
                // descrizione and numtelOff_loggable are not set here, so such a slot keeps its
                // previous values for those two fields.
                evento[Cont].numtelOn_classCode = 0x01ff;
                evento[Cont].event_code_att = 0x00;
                evento[Cont].event_code_rip = 0x00;
                // messaggio_a is written only here, so every slot ends with 0 in it.
                // messaggio_tipo and messaggio_b are set again to the same 0 inside each block.
                evento[Cont].messaggio_tipo = 0x00;
                evento[Cont].messaggio_a = 0x00;
                evento[Cont].messaggio_b = 0x00;
                // Every block below resets this to 0x00, so only slots that match no block keep
                // 0x04.
                evento[Cont].mess_att_rip_auto = 0x04;

                // The blocks are separate ifs with no else, tested in order, so when an index
                // satisfies more than one block, the last match decides every field it writes.
                // Each range runs from its constant up to, but not including, the next constant,
                // so the constant values set how many slots each category gets. Zone alarm slots
                // index descr.zone with Cont itself, not with an offset from ALLARME_ZONA.
                if (Cont >= ALLARME_ZONA && Cont < SABOTAGGIO_TERMINALE)
                {
                    // The 65 cap keeps the direct index within the first 65 zone descriptions.
                    // Cont = 64 reads descr.zone[64], while Cont = 65 and above in this range gets
                    // an empty description.
                    if (Cont < 65) { evento[Cont].descrizione = descr.zone[Cont].descrizione; } else { evento[Cont].descrizione = ""; }
                    // Evaluates to 0x12ff, the only class code with high byte 0x12.
                    evento[Cont].numtelOn_classCode = 0x1200 + 0xff;
                    // Every block sets numtelOff_loggable to 0x8d00. Because the base values skip
                    // this field, only slots matched by some block are sure to hold it.
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    // Both codes evaluate to 905 - 847 = 58. Every block in this method gives the
                    // activation and restore codes the same value.
                    evento[Cont].event_code_att = 905 - 847;
                    evento[Cont].event_code_rip = 905 - 847;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                if (Cont >= SABOTAGGIO_TERMINALE && Cont < ALLARME_PARTIZIONE_INS_TOTALE)
                {
                    // Unlike the zone alarm range, this zone index is an offset from the range
                    // start and has no 65 cap. Cont = SABOTAGGIO_TERMINALE + 3 reads
                    // descr.zone[3], and an index past the end of descr.zone throws.
                    evento[Cont].descrizione = descr.zone[Cont - SABOTAGGIO_TERMINALE].descrizione;
                    // 0x11ff is shared with the SUPERTASTO range and with the panel, expander,
                    // keypad and reader sabotage slots.
                    evento[Cont].numtelOn_classCode = 0x11ff;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 68;
                    evento[Cont].event_code_rip = 68;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                if (Cont >= ALLARME_PARTIZIONE_INS_TOTALE && Cont < ALLARME_PARTIZIONE_INS_PERIMETRALE)
                {
                    // Partition ranges index descr.aree by offset from the range start, so the
                    // first slot of each range takes area 0. For example, Cont =
                    // ALLARME_PARTIZIONE_INS_TOTALE + 2 reads descr.aree[2].
                    evento[Cont].descrizione = descr.aree[Cont - ALLARME_PARTIZIONE_INS_TOTALE].descrizione;
                    // The total and perimeter partition alarm ranges share class code 0x1000 and
                    // event codes 0, so only the range they sit in tells them apart.
                    evento[Cont].numtelOn_classCode = 0x1000;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 0;
                    evento[Cont].event_code_rip = 0;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                if (Cont >= ALLARME_PARTIZIONE_INS_PERIMETRALE && Cont < SABOTAGGIO_PARTIZIONE)
                {
                    // Uses the same area offset scheme as the total range, so area n appears once
                    // in each of the two ranges.
                    evento[Cont].descrizione = descr.aree[Cont - ALLARME_PARTIZIONE_INS_PERIMETRALE].descrizione;
                    evento[Cont].numtelOn_classCode = 0x1000;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 0;
                    evento[Cont].event_code_rip = 0;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                // Partition sabotage keeps class code 0x1000 from the alarm ranges but uses event
                // code 55, the value also given to both panel sabotage slots further down.
                if (Cont >= SABOTAGGIO_PARTIZIONE && Cont < ESCLUSIONE_ZONA)
                {
                    evento[Cont].descrizione = descr.aree[Cont - SABOTAGGIO_PARTIZIONE].descrizione;
                    evento[Cont].numtelOn_classCode = 0x1000;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 55;
                    evento[Cont].event_code_rip = 55;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                // Zone exclusion repeats the 65 cap, applied to the offset. Cont = ESCLUSIONE_ZONA
                // + 64 reads descr.zone[64], and Cont = ESCLUSIONE_ZONA + 65 onward gets an empty
                // description.
                if (Cont >= ESCLUSIONE_ZONA && Cont < PARTIZIONE_NON_PRONTA_INS)
                {
                    if (Cont - ESCLUSIONE_ZONA < 65) { evento[Cont].descrizione = descr.zone[Cont - ESCLUSIONE_ZONA].descrizione; } else { evento[Cont].descrizione = ""; }
                    // 0x5000 appears only in this block.
                    evento[Cont].numtelOn_classCode = 0x5000;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 122;
                    evento[Cont].event_code_rip = 122;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                // This block and the RICHIESTA_INS_PARTIZIONE and RICHIESTA_INS_PARTIZIONE_STAY
                // blocks after it differ only in their bounds. Each sets the area description by
                // offset, class code 0x6000 and event codes 0.
                if (Cont >= PARTIZIONE_NON_PRONTA_INS && Cont < RICHIESTA_INS_PARTIZIONE)
                {
                    evento[Cont].descrizione = descr.aree[Cont - PARTIZIONE_NON_PRONTA_INS].descrizione;
                    evento[Cont].numtelOn_classCode = 0x6000;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 0;
                    evento[Cont].event_code_rip = 0;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                if (Cont >= RICHIESTA_INS_PARTIZIONE && Cont < RICHIESTA_INS_PARTIZIONE_STAY)
                {
                    evento[Cont].descrizione = descr.aree[Cont - RICHIESTA_INS_PARTIZIONE].descrizione;
                    evento[Cont].numtelOn_classCode = 0x6000;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 0;
                    evento[Cont].event_code_rip = 0;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                if (Cont >= RICHIESTA_INS_PARTIZIONE_STAY && Cont < INSERIMENTO_EFF_PART)
                {
                    evento[Cont].descrizione = descr.aree[Cont - RICHIESTA_INS_PARTIZIONE_STAY].descrizione;
                    evento[Cont].numtelOn_classCode = 0x6000;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 0;
                    evento[Cont].event_code_rip = 0;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                // The two INSERIMENTO_EFF ranges share class code 0x4100 and event code 162.
                // 0x4100 is used only by these two blocks, and 162 is also given to the
                // EVENTO_TEST_PERIODICO slot.
                if (Cont >= INSERIMENTO_EFF_PART && Cont < INSERIMENTO_EFF_PART_STAY)
                {
                    evento[Cont].descrizione = descr.aree[Cont - INSERIMENTO_EFF_PART].descrizione;
                    evento[Cont].numtelOn_classCode = 0x4100;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 162;
                    evento[Cont].event_code_rip = 162;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                if (Cont >= INSERIMENTO_EFF_PART_STAY && Cont < RESET_PARTIZIONE)
                {
                    // The area offset restarts at INSERIMENTO_EFF_PART_STAY, so both arming ranges
                    // number areas from 0.
                    evento[Cont].descrizione = descr.aree[Cont - INSERIMENTO_EFF_PART_STAY].descrizione;
                    evento[Cont].numtelOn_classCode = 0x4100;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 162;
                    evento[Cont].event_code_rip = 162;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                // RESET_PARTIZIONE and the three TEMPO_DI_* ranges after it match the request
                // ranges above: area description by offset, class code 0x6000 and event codes 0.
                if (Cont >= RESET_PARTIZIONE && Cont < TEMPO_DI_USCITA_PARTIZIONE)
                {
                    evento[Cont].descrizione = descr.aree[Cont - RESET_PARTIZIONE].descrizione;
                    evento[Cont].numtelOn_classCode = 0x6000;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 0;
                    evento[Cont].event_code_rip = 0;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                if (Cont >= TEMPO_DI_USCITA_PARTIZIONE && Cont < TEMPO_DI_INGRESSO_PARTIZIONE)
                {
                    evento[Cont].descrizione = descr.aree[Cont - TEMPO_DI_USCITA_PARTIZIONE].descrizione;
                    evento[Cont].numtelOn_classCode = 0x6000;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 0;
                    evento[Cont].event_code_rip = 0;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                if (Cont >= TEMPO_DI_INGRESSO_PARTIZIONE && Cont < TEMPO_DI_PREAVVISO_PARTIZIONE)
                {
                    evento[Cont].descrizione = descr.aree[Cont - TEMPO_DI_INGRESSO_PARTIZIONE].descrizione;
                    evento[Cont].numtelOn_classCode = 0x6000;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 0;
                    evento[Cont].event_code_rip = 0;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                if (Cont >= TEMPO_DI_PREAVVISO_PARTIZIONE && Cont < RICHIESTA_STRAORDINARIO_PARTIZIONE)
                {
                    evento[Cont].descrizione = descr.aree[Cont - TEMPO_DI_PREAVVISO_PARTIZIONE].descrizione;
                    evento[Cont].numtelOn_classCode = 0x6000;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 0;
                    evento[Cont].event_code_rip = 0;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                // The RICHIESTA_STRAORDINARIO_PARTIZIONE range is the only partition range with
                // class code 0x6100, a value EVENTO_TEST_PERIODICO also uses.
                if (Cont >= RICHIESTA_STRAORDINARIO_PARTIZIONE && Cont < CAMPANELLO_PARTIZIONE)
                {
                    evento[Cont].descrizione = descr.aree[Cont - RICHIESTA_STRAORDINARIO_PARTIZIONE].descrizione;
                    evento[Cont].numtelOn_classCode = 0x6100;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 0;
                    evento[Cont].event_code_rip = 0;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                // Its upper bound, RICONOSCIMENTO_CODICE_UTENTE, is where the recognition ranges
                // start.
                if (Cont >= CAMPANELLO_PARTIZIONE && Cont < RICONOSCIMENTO_CODICE_UTENTE)
                {
                    evento[Cont].descrizione = descr.aree[Cont - CAMPANELLO_PARTIZIONE].descrizione;
                    evento[Cont].numtelOn_classCode = 0x6000;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 0;
                    evento[Cont].event_code_rip = 0;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                // The six recognition ranges share class code 0x4000 and event code 34. They
                // differ only in description source: descr.codici, descr.chiavi, descr.tastiere,
                // descr.proxi, then descr.aree twice. Each indexes its source by offset from its
                // own start, e.g. Cont = RICONOSCIMENTO_CODICE_UTENTE + 5 reads descr.codici[5].
                if (Cont >= RICONOSCIMENTO_CODICE_UTENTE && Cont < RICONOSCIMENTO_CHIAVE_VALIDA)
                {
                    evento[Cont].descrizione = descr.codici[Cont - RICONOSCIMENTO_CODICE_UTENTE].descrizione;
                    evento[Cont].numtelOn_classCode = 0x4000;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 34;
                    evento[Cont].event_code_rip = 34;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                if (Cont >= RICONOSCIMENTO_CHIAVE_VALIDA && Cont < RICONOSCIMENTO_CODICE_SU_TASTIERA)
                {
                    // The index into descr.chiavi restarts at 0 at RICONOSCIMENTO_CHIAVE_VALIDA,
                    // so the length of the user code range does not shift key numbering.
                    evento[Cont].descrizione = descr.chiavi[Cont - RICONOSCIMENTO_CHIAVE_VALIDA].descrizione;
                    evento[Cont].numtelOn_classCode = 0x4000;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 34;
                    evento[Cont].event_code_rip = 34;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                if (Cont >= RICONOSCIMENTO_CODICE_SU_TASTIERA && Cont < RICONOSCIMENTO_CHIAVE_SU_LETTORE)
                {
                    // Keypad descriptions are taken by offset from
                    // RICONOSCIMENTO_CODICE_SU_TASTIERA, so the range length must not exceed the
                    // number of entries in descr.tastiere.
                    evento[Cont].descrizione = descr.tastiere[Cont - RICONOSCIMENTO_CODICE_SU_TASTIERA].descrizione;
                    evento[Cont].numtelOn_classCode = 0x4000;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 34;
                    evento[Cont].event_code_rip = 34;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                if (Cont >= RICONOSCIMENTO_CHIAVE_SU_LETTORE && Cont < RICONOSCIMENTO_CODICE_SU_PARTIZIONE)
                {
                    // Reader descriptions come from descr.proxi by offset from
                    // RICONOSCIMENTO_CHIAVE_SU_LETTORE.
                    evento[Cont].descrizione = descr.proxi[Cont - RICONOSCIMENTO_CHIAVE_SU_LETTORE].descrizione;
                    evento[Cont].numtelOn_classCode = 0x4000;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 34;
                    evento[Cont].event_code_rip = 34;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                // The last two recognition ranges both take area descriptions, so each area
                // description appears once in each range.
                if (Cont >= RICONOSCIMENTO_CODICE_SU_PARTIZIONE && Cont < RICONOSCIMENTO_CHIAVE_SU_PARTIZIONE)
                {
                    evento[Cont].descrizione = descr.aree[Cont - RICONOSCIMENTO_CODICE_SU_PARTIZIONE].descrizione;
                    evento[Cont].numtelOn_classCode = 0x4000;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 34;
                    evento[Cont].event_code_rip = 34;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                if (Cont >= RICONOSCIMENTO_CHIAVE_SU_PARTIZIONE && Cont < TELEFONATA_FALLITA)
                {
                    evento[Cont].descrizione = descr.aree[Cont - RICONOSCIMENTO_CHIAVE_SU_PARTIZIONE].descrizione;
                    evento[Cont].numtelOn_classCode = 0x4000;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 34;
                    evento[Cont].event_code_rip = 34;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                // Failed call slots map one to one onto descr.telefono from the TELEFONATA_FALLITA
                // start, with class code 0x3000 and event code 84.
                if (Cont >= TELEFONATA_FALLITA && Cont < TIMER)
                {
                    evento[Cont].descrizione = descr.telefono[Cont - TELEFONATA_FALLITA].descrizione;
                    evento[Cont].numtelOn_classCode = 0x3000;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 84;
                    evento[Cont].event_code_rip = 84;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                if (Cont >= TIMER && Cont < SUPERTASTO)
                {
                    // Timer slots take descr.timers by offset, with the 0x6000 class code and zero
                    // event codes also used by the partition request ranges.
                    evento[Cont].descrizione = descr.timers[Cont - TIMER].descrizione;
                    evento[Cont].numtelOn_classCode = 0x6000;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 0;
                    evento[Cont].event_code_rip = 0;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                if (Cont >= SUPERTASTO && Cont < SABOTAGGIO_CENTRALE_ANTIAPERTURA)
                {
                    // Descriptions now come from the global string table rather than descr. The
                    // third argument counts up from 100 with the slot offset, so Cont = SUPERTASTO
                    // + 3 asks for entry 103. The first argument here is 9339, while every
                    // single-slot event below passes 9150.
                    evento[Cont].descrizione = myLib.StringheFunct.CercaStringa(9339, datiglob.StringheGlobali, 100 + (Cont - SUPERTASTO), true);
                    evento[Cont].numtelOn_classCode = 0x11ff;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 26;
                    evento[Cont].event_code_rip = 26;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                // From here on, each event is a single slot matched by equality. Its string index
                // rises by one per block, from 126 here to 151 for MALFUNZIONAMENTO_USCITA, 26
                // entries in all. SABOTAGGIO_CENTRALE_ANTIAPERTURA also closes the SUPERTASTO
                // range, so that range covers exactly the slots before it.
                if (Cont == SABOTAGGIO_CENTRALE_ANTIAPERTURA)
                {
                    evento[Cont].descrizione = myLib.StringheFunct.CercaStringa(9150, datiglob.StringheGlobali, 126, true);
                    evento[Cont].numtelOn_classCode = 0x11ff;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    // Both panel sabotage slots use event code 55, as the partition sabotage range
                    // does.
                    evento[Cont].event_code_att = 55;
                    evento[Cont].event_code_rip = 55;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                if (Cont == SABOTAGGIO_CENTRALE_ANTISTRAPPO)
                {
                    evento[Cont].descrizione = myLib.StringheFunct.CercaStringa(9150, datiglob.StringheGlobali, 127, true);
                    evento[Cont].numtelOn_classCode = 0x11ff;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 55;
                    evento[Cont].event_code_rip = 55;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                // The fuse, battery and mains slots share class code 0x307f, used by no other
                // block. The two fuse slots share event code 86, while the battery slot uses 169
                // and the mains slot 161.
                if (Cont == GUASTO_FUSIBILE_ZONE)
                {
                    evento[Cont].descrizione = myLib.StringheFunct.CercaStringa(9150, datiglob.StringheGlobali, 128, true);
                    evento[Cont].numtelOn_classCode = 0x307f;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 86;
                    evento[Cont].event_code_rip = 86;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                if (Cont == GUASTO_FUSIBILE_IBUS)
                {
                    evento[Cont].descrizione = myLib.StringheFunct.CercaStringa(9150, datiglob.StringheGlobali, 129, true);
                    evento[Cont].numtelOn_classCode = 0x307f;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 86;
                    evento[Cont].event_code_rip = 86;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                if (Cont == BATTERIA_INEFF)
                {
                    evento[Cont].descrizione = myLib.StringheFunct.CercaStringa(9150, datiglob.StringheGlobali, 130, true);
                    evento[Cont].numtelOn_classCode = 0x307f;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 169;
                    evento[Cont].event_code_rip = 169;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                if (Cont == MANCANZA_RETE)
                {
                    evento[Cont].descrizione = myLib.StringheFunct.CercaStringa(9150, datiglob.StringheGlobali, 131, true);
                    evento[Cont].numtelOn_classCode = 0x307f;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 161;
                    evento[Cont].event_code_rip = 161;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                // Expander, keypad and reader sabotage share class code 0x11ff and event code 69.
                // OSCURAMENTO_RADIO keeps 69 but uses class code 0x1000.
                if (Cont == SABOTAGGIO_EXPANDER)
                {
                    evento[Cont].descrizione = myLib.StringheFunct.CercaStringa(9150, datiglob.StringheGlobali, 132, true);
                    evento[Cont].numtelOn_classCode = 0x11ff;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 69;
                    evento[Cont].event_code_rip = 69;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                if (Cont == SABOTAGGIO_TASTIERA)
                {
                    evento[Cont].descrizione = myLib.StringheFunct.CercaStringa(9150, datiglob.StringheGlobali, 133, true);
                    evento[Cont].numtelOn_classCode = 0x11ff;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 69;
                    evento[Cont].event_code_rip = 69;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                if (Cont == SABOTAGGIO_LETTORE)
                {
                    evento[Cont].descrizione = myLib.StringheFunct.CercaStringa(9150, datiglob.StringheGlobali, 134, true);
                    evento[Cont].numtelOn_classCode = 0x11ff;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 69;
                    evento[Cont].event_code_rip = 69;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                // The three SCOMPARSA device slots use class code 0x3000 and event code 86, the
                // same event code as the fuse slots but a different class code.
                if (Cont == SCOMPARSA_EXPANDER)
                {
                    evento[Cont].descrizione = myLib.StringheFunct.CercaStringa(9150, datiglob.StringheGlobali, 135, true);
                    evento[Cont].numtelOn_classCode = 0x3000;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 86;
                    evento[Cont].event_code_rip = 86;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                if (Cont == SCOMPARSA_TASTIERA)
                {
                    evento[Cont].descrizione = myLib.StringheFunct.CercaStringa(9150, datiglob.StringheGlobali, 136, true);
                    evento[Cont].numtelOn_classCode = 0x3000;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 86;
                    evento[Cont].event_code_rip = 86;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                if (Cont == SCOMPARSA_LETTORE)
                {
                    evento[Cont].descrizione = myLib.StringheFunct.CercaStringa(9150, datiglob.StringheGlobali, 137, true);
                    evento[Cont].numtelOn_classCode = 0x3000;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 86;
                    evento[Cont].event_code_rip = 86;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                // Apart from this slot, 0x1000 is used only by the partition alarm and partition
                // sabotage ranges.
                if (Cont == OSCURAMENTO_RADIO)
                {
                    evento[Cont].descrizione = myLib.StringheFunct.CercaStringa(9150, datiglob.StringheGlobali, 138, true);
                    evento[Cont].numtelOn_classCode = 0x1000;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 69;
                    evento[Cont].event_code_rip = 69;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                // The wireless battery and wireless disappearance slots both use class code 0x3000
                // and differ only in event code, 132 versus 85.
                if (Cont == BATTERIA_BASSA_ZONA_WIRELESS)
                {
                    evento[Cont].descrizione = myLib.StringheFunct.CercaStringa(9150, datiglob.StringheGlobali, 139, true);
                    evento[Cont].numtelOn_classCode = 0x3000;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 132;
                    evento[Cont].event_code_rip = 132;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                if (Cont == SCOMPARSA_ZONA_WIRELESS)
                {
                    evento[Cont].descrizione = myLib.StringheFunct.CercaStringa(9150, datiglob.StringheGlobali, 140, true);
                    evento[Cont].numtelOn_classCode = 0x3000;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 85;
                    evento[Cont].event_code_rip = 85;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                // The single RICONOSCIMENTO slot repeats the recognition range settings, class
                // code 0x4000 and event code 34, but takes its description from the string table
                // instead of per-device entries.
                if (Cont == RICONOSCIMENTO)
                {
                    evento[Cont].descrizione = myLib.StringheFunct.CercaStringa(9150, datiglob.StringheGlobali, 141, true);
                    evento[Cont].numtelOn_classCode = 0x4000;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 34;
                    evento[Cont].event_code_rip = 34;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                // CODICE_FALSO and CHIAVE_FALSA keep class code 0x4000 but use event code 33
                // instead of 34.
                if (Cont == CODICE_FALSO)
                {
                    evento[Cont].descrizione = myLib.StringheFunct.CercaStringa(9150, datiglob.StringheGlobali, 142, true);
                    evento[Cont].numtelOn_classCode = 0x4000;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 33;
                    evento[Cont].event_code_rip = 33;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                if (Cont == CHIAVE_FALSA)
                {
                    evento[Cont].descrizione = myLib.StringheFunct.CercaStringa(9150, datiglob.StringheGlobali, 143, true);
                    evento[Cont].numtelOn_classCode = 0x4000;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 33;
                    evento[Cont].event_code_rip = 33;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                // Shares class code 0x3000 with the failed call range but uses event code 81
                // instead of 84.
                if (Cont == GUASTO_LINEA_TELEFONICA)
                {
                    evento[Cont].descrizione = myLib.StringheFunct.CercaStringa(9150, datiglob.StringheGlobali, 144, true);
                    evento[Cont].numtelOn_classCode = 0x3000;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 81;
                    evento[Cont].event_code_rip = 81;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                // EVENTO_TEST_PERIODICO pairs class code 0x6100 with event code 162, a pairing no
                // other block uses.
                if (Cont == EVENTO_TEST_PERIODICO)
                {
                    evento[Cont].descrizione = myLib.StringheFunct.CercaStringa(9150, datiglob.StringheGlobali, 145, true);
                    evento[Cont].numtelOn_classCode = 0x6100;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 162;
                    evento[Cont].event_code_rip = 162;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                // PERDITA_DATARIO is the only block with class code 0x6000 that sets a nonzero
                // event code, 38.
                if (Cont == PERDITA_DATARIO)
                {
                    evento[Cont].descrizione = myLib.StringheFunct.CercaStringa(9150, datiglob.StringheGlobali, 146, true);
                    evento[Cont].numtelOn_classCode = 0x6000;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 38;
                    evento[Cont].event_code_rip = 38;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                // LOGGER_70 is the only block using class code 0x3100, with event code 90.
                if (Cont == LOGGER_70)
                {
                    evento[Cont].descrizione = myLib.StringheFunct.CercaStringa(9150, datiglob.StringheGlobali, 147, true);
                    evento[Cont].numtelOn_classCode = 0x3100;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 90;
                    evento[Cont].event_code_rip = 90;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                // TELEFONATA_OK, INGRESSO_IN_PROGRAMMAZIONE and TELEFONATA_IN_CORSO are identical
                // except for string indexes 148, 149 and 150. Each gets class code 0x6000 and
                // event codes 0.
                if (Cont == TELEFONATA_OK)
                {
                    evento[Cont].descrizione = myLib.StringheFunct.CercaStringa(9150, datiglob.StringheGlobali, 148, true);
                    evento[Cont].numtelOn_classCode = 0x6000;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 0;
                    evento[Cont].event_code_rip = 0;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                if (Cont == INGRESSO_IN_PROGRAMMAZIONE)
                {
                    evento[Cont].descrizione = myLib.StringheFunct.CercaStringa(9150, datiglob.StringheGlobali, 149, true);
                    evento[Cont].numtelOn_classCode = 0x6000;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 0;
                    evento[Cont].event_code_rip = 0;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                if (Cont == TELEFONATA_IN_CORSO)
                {
                    evento[Cont].descrizione = myLib.StringheFunct.CercaStringa(9150, datiglob.StringheGlobali, 150, true);
                    evento[Cont].numtelOn_classCode = 0x6000;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 0;
                    evento[Cont].event_code_rip = 0;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                // This is the last single-slot event, with string index 151, class code 0x3000 and
                // event code 51.
                if (Cont == MALFUNZIONAMENTO_USCITA)
                {
                    evento[Cont].descrizione = myLib.StringheFunct.CercaStringa(9150, datiglob.StringheGlobali, 151, true);
                    evento[Cont].numtelOn_classCode = 0x3000;
                    evento[Cont].numtelOff_loggable = 0x8d00;
                    evento[Cont].event_code_att = 51;
                    evento[Cont].event_code_rip = 51;
                    evento[Cont].mess_att_rip_auto = 0x00;
                    evento[Cont].messaggio_tipo = 0x00;
                    evento[Cont].messaggio_b = 0x00;
                }

                // Runs for every index after all the range and single-slot blocks, and no block
                // above writes these fields. Each slot therefore leaves with both output fields at
                // 0, whatever its category.
                evento[Cont].uscita_off = 0;
                evento[Cont].uscita_on = 0;
            }
        }
    }
}
