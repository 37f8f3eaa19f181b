/*
 * Sets the shared static limits and event offsets of general for one panel type, so later code can
 * size its tables and find event slots without knowing which panel it is talking to. A call to
 * InizializzaVariabili_1 runs one switch branch: BENTEL, RISCO or AGATE together, or the three
 * HYBRID types together. Each branch first assigns the MAX_NUM_* counts. It then builds the event
 * offsets from those counts, numbers the event kinds 0 to 51 in the IDX_* fields, and ends with
 * the combinator, event-option and protocol-command constants. The fields are static, so the last
 * matching call's values stay in force, and a type code that matches no case changes nothing.
 */
using System;

namespace Centrale2
{
    public partial class general
    {

        // The limits and event offsets set below are declared in general.cs.



        public static void InizializzaVariabili_1(byte TipoCentrale, string Firmware)
        {

            // The byte is compared with centraliv values cast to byte. There is no default label,
            // so an unrecognised type code assigns no field at all and every limit and offset
            // keeps the value it already had. Callers that depend on these values must pass one of
            // the listed panel types.
            switch (TipoCentrale)
            {

                //-----------------------------------------------------------
                // BENTEL
                //-----------------------------------------------------------
                case (byte)centraliv.CENTRALE_BENTEL:

                    //-----------------------
                    //  M A X   N U M         
                    //-----------------------
                    MAX_NUM_MESSAGGI = 20;
                    // SIZE_DATA_FLASH is 135152 in every branch of this switch, so it does not
                    // depend on the panel type.
                    SIZE_DATA_FLASH = 135152;
                    MAX_NUM_TIPI_TELEFONICI = 8;
                    MAX_NUM_TIPI_INSERIMENTO = 5;
                    MAX_NUM_MASK_USCITE = 3;
                    MAX_NUM_TIPI_ZONE = 12;
                    MAX_NUM_BILANCIAMENTO = 7;
                    MAX_NUM_STATI_BILANCIAMENTO = 5;
                    MAX_NUM_RIGHE = 16;
                    MAX_NUM_COLONNE = 20;
                    MAX_NUM_DATI_ICONA = 42;
                    MAX_NUM_ICONE = 50;
                    // MAX_NUM_PARTIZIONI is the width of every per-partition event block built
                    // below. With 5 here, the chain from ALLARME_PARTIZIONE_INS_TOTALE to
                    // CAMPANELLO_PARTIZIONE advances 5 slots per step, and
                    // RICONOSCIMENTO_CODICE_SU_PARTIZIONE and RICONOSCIMENTO_CHIAVE_SU_PARTIZIONE
                    // each take 5 more.
                    MAX_NUM_PARTIZIONI = 5;
                    MAX_NUM_DATI_PARTIZIONI = 6;
                    // MAX_NUM_TIMERS sets the width of the TIMER block. SUPERTASTO starts right
                    // after it, at TIMER + 2 with this value.
                    MAX_NUM_TIMERS = 2;
                    MAX_NUM_DATI_TIMERS = 68;
                    MAX_NUM_DATI_TERMINALI = 12;
                    // MAX_NUM_TELEFONO is the number of slots reserved for TELEFONATA_FALLITA, so
                    // TIMER begins 5 slots later.
                    MAX_NUM_TELEFONO = 5;
                    MAX_NUM_DATI_TELEFONO = 29;
                    MAX_NUM_CIFRE_TELEFONO = 20;
                    MAX_NUM_EXCEPTIONS = 5;
                    MAX_NUM_DAYSOFWEEK = 7;
                    MAX_NUM_MODI_INS = 15;
                    MAX_NUM_DATI_MODI_INS = 5;
                    MAX_NUM_MACRO = 29;
                    // MAX_NUM_CHIAVI is the width of the RICONOSCIMENTO_CHIAVE_VALIDA block.
                    // Changing it shifts RICONOSCIMENTO_CODICE_SU_TASTIERA and every offset after
                    // it.
                    MAX_NUM_CHIAVI = 20;
                    MAX_NUM_DATI_CHIAVI = 12;
                    // MAX_NUM_CODICI takes the shared SIZE_DATAMESS constant and is the width of
                    // the RICONOSCIMENTO_CODICE_UTENTE block. Every offset from
                    // RICONOSCIMENTO_CHIAVE_VALIDA onward in this branch therefore moves with
                    // SIZE_DATAMESS.
                    MAX_NUM_CODICI = SIZE_DATAMESS;
                    MAX_NUM_DATI_CODICI = 37;
                    MAX_TASTI_FUNZIONE = 4;
                    MAX_TASTI_GENERICI = SIZE_DATAMESS;
                    MAX_NUM_SOGLIE = 5;
                    // The terminal, zone and output counts from here down to MAX_NUM_ZONE_DOUBLING
                    // are plain literals. Only MAX_NUM_ZONE and MAX_NUM_ZONE_DOUBLING enter the
                    // event-offset arithmetic below.
                    MAX_NUM_TERMINALI = 30;
                    MAX_NUM_USCITE_FISSE = 3;
                    MAX_NUM_TERMINALI_LOGICI = 15;
                    MAX_NUM_ZONE_REALI = 15;
                    MAX_NUM_TERMINALI_FISICI = 70;
                    MAX_NUM_USCITE = 48;
                    // MAX_NUM_ZONE alone sizes the SABOTAGGIO_TERMINALE block, which is 15 slots
                    // here. The two zone-wide blocks, ALLARME_ZONA and ESCLUSIONE_ZONA, also add
                    // MAX_NUM_ZONE_DOUBLING.
                    MAX_NUM_ZONE = 15;
                    // Added to MAX_NUM_ZONE, this makes the ALLARME_ZONA and ESCLUSIONE_ZONA
                    // blocks 15 + 15 = 30 slots wide.
                    MAX_NUM_ZONE_DOUBLING = 15;
                    // This is the only limit that differs between this branch and the RISCO/AGATE
                    // branch, which sets 2.
                    MAX_NUM_INTESTAZIONI_MESSAGGI = 1;
                    // MAX_NUM_EVENTI is assigned independently of the offset chain below; nothing
                    // in this method ties it to the last offset.
                    MAX_NUM_EVENTI = 236;
                    MAX_NUM_DATI_EVENTI = 12;
                    // MAX_NUM_TASTIERE is the width of the RICONOSCIMENTO_CODICE_SU_TASTIERA
                    // block.
                    MAX_NUM_TASTIERE = 5;
                    MAX_NUM_F_TASTIERE = 4;
                    MAX_NUM_DATI_TASTIERE = 15;
                    // MAX_NUM_PROXI is the width of the RICONOSCIMENTO_CHIAVE_SU_LETTORE block, so
                    // it also moves every later offset with SIZE_DATAMESS.
                    MAX_NUM_PROXI = SIZE_DATAMESS;
                    MAX_NUM_DATI_PROXI = SIZE_DATAMESS;
                    MAX_NUM_EXPANDER = SIZE_DATAMESS;
                    // 52 is the number of IDX_* values assigned below, which run from 0 to 51, one
                    // per event kind.
                    MAX_NUM_INT_EVENTI = 52;
                    // The logger sizes are the same in every branch: 250 entries of 9 data items
                    // each.
                    MAX_NUM_LOGGER = 250;
                    MAX_NUM_DATI_LOGGER = 9;
                    MESS_LIBERI = SIZE_DATAMESS;
                    MESS_FISSI = SIZE_DATAMESS;

                    //-----------------------
                    //  PROGRAMMA CENTRALE
                    //-----------------------
                    PROGRAM_MODE = 1;
                    PART_AUTORESET = 5;
                    PART_SELF_ARM = 6;
                    PART_RESET_TEL = 7;
 

                    //------------------
                    //  Stringhe relative agli eventi TRACK centrale BENTEL
                    //------------------
                    ALLARME_ZONA = 0;                                                                                       //30
                    // The offsets are laid out back to back. Each one is the previous offset plus
                    // the width of the previous block, so the order of these lines is the layout
                    // itself. With BENTEL counts this gives 0 + 15 + 15 = 30. The sum is computed
                    // as int and cast to UInt16, so in the default unchecked context a total above
                    // 65535 would wrap silently.
                    SABOTAGGIO_TERMINALE = (UInt16)(ALLARME_ZONA + MAX_NUM_ZONE + MAX_NUM_ZONE_DOUBLING);                   //15
                    // The terminal-sabotage block is only MAX_NUM_ZONE wide, so this offset is 30
                    // + 15 = 45.
                    ALLARME_PARTIZIONE_INS_TOTALE = (UInt16)(SABOTAGGIO_TERMINALE + MAX_NUM_ZONE);                          //5
                    // Each partition block starts 5 after the previous one: 45 + 5 = 50 here.
                    ALLARME_PARTIZIONE_INS_PERIMETRALE = (UInt16)(ALLARME_PARTIZIONE_INS_TOTALE + MAX_NUM_PARTIZIONI);      //5
                    SABOTAGGIO_PARTIZIONE = (UInt16)(ALLARME_PARTIZIONE_INS_PERIMETRALE + MAX_NUM_PARTIZIONI);              //5
                    // Continuing the chain, SABOTAGGIO_PARTIZIONE is 55, so ESCLUSIONE_ZONA is 60.
                    ESCLUSIONE_ZONA = (UInt16)(SABOTAGGIO_PARTIZIONE + MAX_NUM_PARTIZIONI);                                 //30
                    // ESCLUSIONE_ZONA again spans zones plus doubling zones, so this offset is 60
                    // + 30 = 90.
                    PARTIZIONE_NON_PRONTA_INS = (UInt16)(ESCLUSIONE_ZONA + MAX_NUM_ZONE + MAX_NUM_ZONE_DOUBLING);           //5
                    // From here to CAMPANELLO_PARTIZIONE each offset adds 5: 95, 100, 105, 110,
                    // 115, 120, 125, 130, 135 and then 140.
                    RICHIESTA_INS_PARTIZIONE = (UInt16)(PARTIZIONE_NON_PRONTA_INS + MAX_NUM_PARTIZIONI);                    //5
                    RICHIESTA_INS_PARTIZIONE_STAY = (UInt16)(RICHIESTA_INS_PARTIZIONE + MAX_NUM_PARTIZIONI);                //5
                    INSERIMENTO_EFF_PART = (UInt16)(RICHIESTA_INS_PARTIZIONE_STAY + MAX_NUM_PARTIZIONI);                    //5
                    INSERIMENTO_EFF_PART_STAY = (UInt16)(INSERIMENTO_EFF_PART + MAX_NUM_PARTIZIONI);                        //5
                    RESET_PARTIZIONE = (UInt16)(INSERIMENTO_EFF_PART_STAY + MAX_NUM_PARTIZIONI);                            //5
                    TEMPO_DI_USCITA_PARTIZIONE = (UInt16)(RESET_PARTIZIONE + MAX_NUM_PARTIZIONI);                           //5
                    TEMPO_DI_INGRESSO_PARTIZIONE = (UInt16)(TEMPO_DI_USCITA_PARTIZIONE + MAX_NUM_PARTIZIONI);               //5
                    TEMPO_DI_PREAVVISO_PARTIZIONE = (UInt16)(TEMPO_DI_INGRESSO_PARTIZIONE + MAX_NUM_PARTIZIONI);            //5
                    RICHIESTA_STRAORDINARIO_PARTIZIONE = (UInt16)(TEMPO_DI_PREAVVISO_PARTIZIONE + MAX_NUM_PARTIZIONI);      //5
                    CAMPANELLO_PARTIZIONE = (UInt16)(RICHIESTA_STRAORDINARIO_PARTIZIONE + MAX_NUM_PARTIZIONI);              //5
                    // With the BENTEL counts this offset is 140 + 5 = 145. It is the last one that
                    // can be worked out from literals alone, because the next step adds
                    // MAX_NUM_CODICI, which is SIZE_DATAMESS.
                    RICONOSCIMENTO_CODICE_UTENTE = (UInt16)(CAMPANELLO_PARTIZIONE + MAX_NUM_PARTIZIONI);
                    // Inserting a new event kind anywhere in this chain means adding its width to
                    // the following line's expression. Otherwise two events share slots.
                    RICONOSCIMENTO_CHIAVE_VALIDA = (UInt16)(RICONOSCIMENTO_CODICE_UTENTE + MAX_NUM_CODICI);                 //20
                    RICONOSCIMENTO_CODICE_SU_TASTIERA = (UInt16)(RICONOSCIMENTO_CHIAVE_VALIDA + MAX_NUM_CHIAVI);            //5
                    RICONOSCIMENTO_CHIAVE_SU_LETTORE = (UInt16)(RICONOSCIMENTO_CODICE_SU_TASTIERA + MAX_NUM_TASTIERE);
                    // RICONOSCIMENTO_CHIAVE_SU_LETTORE's block is MAX_NUM_PROXI wide, which is
                    // also SIZE_DATAMESS in this branch.
                    RICONOSCIMENTO_CODICE_SU_PARTIZIONE = (UInt16)(RICONOSCIMENTO_CHIAVE_SU_LETTORE + MAX_NUM_PROXI);       //5
                    RICONOSCIMENTO_CHIAVE_SU_PARTIZIONE = (UInt16)(RICONOSCIMENTO_CODICE_SU_PARTIZIONE + MAX_NUM_PARTIZIONI); //5
                    TELEFONATA_FALLITA = (UInt16)(RICONOSCIMENTO_CHIAVE_SU_PARTIZIONE + MAX_NUM_PARTIZIONI);                //5
                    // TIMER starts after the 5 TELEFONATA_FALLITA slots.
                    TIMER = (UInt16)(TELEFONATA_FALLITA + MAX_NUM_TELEFONO);                                                //2
                    // SUPERTASTO sits right after the MAX_NUM_TIMERS timer slots, so it is TIMER +
                    // 2 with these counts.
                    SUPERTASTO = (UInt16)(TIMER + MAX_NUM_TIMERS);                                                          //3
                    // The SUPERTASTO block width is the literal 3, not a MAX_NUM_* count. Widening
                    // that block means editing this literal, because no limit above controls it.
                    SABOTAGGIO_CENTRALE_ANTIAPERTURA = (UInt16)(SUPERTASTO + 3);                                            //1
                    // From here to MALFUNZIONAMENTO_USCITA every event kind takes exactly one
                    // slot, so each offset is the previous one plus 1.
                    SABOTAGGIO_CENTRALE_ANTISTRAPPO = (UInt16)(SABOTAGGIO_CENTRALE_ANTIAPERTURA + 1);                       //1
                    GUASTO_FUSIBILE_ZONE = (UInt16)(SABOTAGGIO_CENTRALE_ANTISTRAPPO + 1);                                   //1
                    GUASTO_FUSIBILE_IBUS = (UInt16)(GUASTO_FUSIBILE_ZONE + 1);                                              //1
                    BATTERIA_INEFF = (UInt16)(GUASTO_FUSIBILE_IBUS + 1);                                                    //1
                    MANCANZA_RETE = (UInt16)(BATTERIA_INEFF + 1);                                                           //1
                    SABOTAGGIO_EXPANDER = (UInt16)(MANCANZA_RETE + 1);                                                      //1
                    SABOTAGGIO_TASTIERA = (UInt16)(SABOTAGGIO_EXPANDER + 1);                                                //1
                    // The expander, keypad and reader events come in two groups of three in the
                    // same order, sabotage first and then disappearance.
                    SABOTAGGIO_LETTORE = (UInt16)(SABOTAGGIO_TASTIERA + 1);                                                 //1
                    SCOMPARSA_EXPANDER = (UInt16)(SABOTAGGIO_LETTORE + 1);                                                  //1
                    SCOMPARSA_TASTIERA = (UInt16)(SCOMPARSA_EXPANDER + 1);                                                  //1
                    SCOMPARSA_LETTORE = (UInt16)(SCOMPARSA_TASTIERA + 1);                                                   //1
                    OSCURAMENTO_RADIO = (UInt16)(SCOMPARSA_LETTORE + 1);                                                    //1
                    // The two wireless-zone events each take one slot for the whole panel, unlike
                    // ALLARME_ZONA, which has one slot per zone.
                    BATTERIA_BASSA_ZONA_WIRELESS = (UInt16)(OSCURAMENTO_RADIO + 1);                                         //1
                    SCOMPARSA_ZONA_WIRELESS = (UInt16)(BATTERIA_BASSA_ZONA_WIRELESS + 1);                                   //1
                    RICONOSCIMENTO = (UInt16)(SCOMPARSA_ZONA_WIRELESS + 1);                                                 //1
                    CODICE_FALSO = (UInt16)(RICONOSCIMENTO + 1);                                                            //1
                    CHIAVE_FALSA = (UInt16)(CODICE_FALSO + 1);                                                              //1
                    GUASTO_LINEA_TELEFONICA = (UInt16)(CHIAVE_FALSA + 1);                                                   //1
                    EVENTO_TEST_PERIODICO = (UInt16)(GUASTO_LINEA_TELEFONICA + 1);                                          //1
                    PERDITA_DATARIO = (UInt16)(EVENTO_TEST_PERIODICO + 1);                                                  //1
                    // LOGGER_70 is just another one-slot position in the chain here; nothing in
                    // this method links it to the MAX_NUM_LOGGER size.
                    LOGGER_70 = (UInt16)(PERDITA_DATARIO + 1);                                                              //1
                    TELEFONATA_OK = (UInt16)(LOGGER_70 + 1);                                                                //1
                    INGRESSO_IN_PROGRAMMAZIONE = (UInt16)(TELEFONATA_OK + 1);                                               //1
                    TELEFONATA_IN_CORSO = (UInt16)(INGRESSO_IN_PROGRAMMAZIONE + 1);                                         //1
                    // This is the last offset assigned. The first slot after the layout is
                    // MALFUNZIONAMENTO_USCITA + 1, and adding a new kind at the end should start
                    // there.
                    MALFUNZIONAMENTO_USCITA = (UInt16)(TELEFONATA_IN_CORSO + 1);                                            //1

                    // The IDX_* fields number the event kinds in the same order as the offsets
                    // above, from 0 to 51. They do not depend on any count, so they come out
                    // identical in every branch.
                    IDX_ALLARME_ZONA = 0;
                    // IDX_SABOTAGGIO_TERMINALE is 1, even though its offset is 30. An IDX value
                    // names a kind, while the matching offset names the first slot of that kind's
                    // block.
                    IDX_SABOTAGGIO_TERMINALE = (UInt16)(IDX_ALLARME_ZONA + 1);
                    IDX_ALLARME_PARTIZIONE_INS_TOTALE = (UInt16)(IDX_SABOTAGGIO_TERMINALE + 1);
                    IDX_ALLARME_PARTIZIONE_INS_PERIMETRALE = (UInt16)(IDX_ALLARME_PARTIZIONE_INS_TOTALE + 1);
                    IDX_SABOTAGGIO_PARTIZIONE = (UInt16)(IDX_ALLARME_PARTIZIONE_INS_PERIMETRALE + 1);
                    IDX_ESCLUSIONE_ZONA = (UInt16)(IDX_SABOTAGGIO_PARTIZIONE + 1);
                    IDX_PARTIZIONE_NON_PRONTA_INS = (UInt16)(IDX_ESCLUSIONE_ZONA + 1);
                    IDX_RICHIESTA_INS_PARTIZIONE = (UInt16)(IDX_PARTIZIONE_NON_PRONTA_INS + 1);
                    IDX_RICHIESTA_INS_PARTIZIONE_STAY = (UInt16)(IDX_RICHIESTA_INS_PARTIZIONE + 1);
                    IDX_INSERIMENTO_EFF_PART = (UInt16)(IDX_RICHIESTA_INS_PARTIZIONE_STAY + 1);
                    IDX_INSERIMENTO_EFF_PART_STAY = (UInt16)(IDX_INSERIMENTO_EFF_PART + 1);
                    IDX_RESET_PARTIZIONE = (UInt16)(IDX_INSERIMENTO_EFF_PART_STAY + 1);
                    IDX_TEMPO_DI_USCITA_PARTIZIONE = (UInt16)(IDX_RESET_PARTIZIONE + 1);
                    IDX_TEMPO_DI_INGRESSO_PARTIZIONE = (UInt16)(IDX_TEMPO_DI_USCITA_PARTIZIONE + 1);
                    IDX_TEMPO_DI_PREAVVISO_PARTIZIONE = (UInt16)(IDX_TEMPO_DI_INGRESSO_PARTIZIONE + 1);
                    IDX_RICHIESTA_STRAORDINARIO_PARTIZIONE = (UInt16)(IDX_TEMPO_DI_PREAVVISO_PARTIZIONE + 1);
                    IDX_CAMPANELLO_PARTIZIONE = (UInt16)(IDX_RICHIESTA_STRAORDINARIO_PARTIZIONE + 1);
                    // IDX_RICONOSCIMENTO_CODICE_UTENTE is 17, the 18th kind in the list.
                    IDX_RICONOSCIMENTO_CODICE_UTENTE = (UInt16)(IDX_CAMPANELLO_PARTIZIONE + 1);
                    IDX_RICONOSCIMENTO_CHIAVE_VALIDA = (UInt16)(IDX_RICONOSCIMENTO_CODICE_UTENTE + 1);
                    IDX_RICONOSCIMENTO_CODICE_SU_TASTIERA = (UInt16)(IDX_RICONOSCIMENTO_CHIAVE_VALIDA + 1);
                    IDX_RICONOSCIMENTO_CHIAVE_SU_LETTORE = (UInt16)(IDX_RICONOSCIMENTO_CODICE_SU_TASTIERA + 1);
                    IDX_RICONOSCIMENTO_CODICE_SU_PARTIZIONE = (UInt16)(IDX_RICONOSCIMENTO_CHIAVE_SU_LETTORE + 1);
                    IDX_RICONOSCIMENTO_CHIAVE_SU_PARTIZIONE = (UInt16)(IDX_RICONOSCIMENTO_CODICE_SU_PARTIZIONE + 1);
                    IDX_TELEFONATA_FALLITA = (UInt16)(IDX_RICONOSCIMENTO_CHIAVE_SU_PARTIZIONE + 1);
                    IDX_TIMER = (UInt16)(IDX_TELEFONATA_FALLITA + 1);
                    // IDX_SUPERTASTO is 25 and covers the whole 3-slot SUPERTASTO block with a
                    // single index.
                    IDX_SUPERTASTO = (UInt16)(IDX_TIMER + 1);
                    IDX_SABOTAGGIO_CENTRALE_ANTIAPERTURA = (UInt16)(IDX_SUPERTASTO + 1);
                    IDX_SABOTAGGIO_CENTRALE_ANTISTRAPPO = (UInt16)(IDX_SABOTAGGIO_CENTRALE_ANTIAPERTURA + 1);
                    IDX_GUASTO_FUSIBILE_ZONE = (UInt16)(IDX_SABOTAGGIO_CENTRALE_ANTISTRAPPO + 1);
                    IDX_GUASTO_FUSIBILE_IBUS = (UInt16)(IDX_GUASTO_FUSIBILE_ZONE + 1);
                    IDX_BATTERIA_INEFF = (UInt16)(IDX_GUASTO_FUSIBILE_IBUS + 1);
                    IDX_MANCANZA_RETE = (UInt16)(IDX_BATTERIA_INEFF + 1);
                    IDX_SABOTAGGIO_EXPANDER = (UInt16)(IDX_MANCANZA_RETE + 1);
                    IDX_SABOTAGGIO_TASTIERA = (UInt16)(IDX_SABOTAGGIO_EXPANDER + 1);
                    IDX_SABOTAGGIO_LETTORE = (UInt16)(IDX_SABOTAGGIO_TASTIERA + 1);
                    IDX_SCOMPARSA_EXPANDER = (UInt16)(IDX_SABOTAGGIO_LETTORE + 1);
                    IDX_SCOMPARSA_TASTIERA = (UInt16)(IDX_SCOMPARSA_EXPANDER + 1);
                    IDX_SCOMPARSA_LETTORE = (UInt16)(IDX_SCOMPARSA_TASTIERA + 1);
                    IDX_OSCURAMENTO_RADIO = (UInt16)(IDX_SCOMPARSA_LETTORE + 1);
                    // IDX_BATTERIA_BASSA_ZONA_WIRELESS is 39 under this numbering.
                    IDX_BATTERIA_BASSA_ZONA_WIRELESS = (UInt16)(IDX_OSCURAMENTO_RADIO + 1);
                    IDX_SCOMPARSA_ZONA_WIRELESS = (UInt16)(IDX_BATTERIA_BASSA_ZONA_WIRELESS + 1);
                    IDX_RICONOSCIMENTO = (UInt16)(IDX_SCOMPARSA_ZONA_WIRELESS + 1);
                    IDX_CODICE_FALSO = (UInt16)(IDX_RICONOSCIMENTO + 1);
                    IDX_CHIAVE_FALSA = (UInt16)(IDX_CODICE_FALSO + 1);
                    IDX_GUASTO_LINEA_TELEFONICA = (UInt16)(IDX_CHIAVE_FALSA + 1);
                    IDX_EVENTO_TEST_PERIODICO = (UInt16)(IDX_GUASTO_LINEA_TELEFONICA + 1);
                    IDX_PERDITA_DATARIO = (UInt16)(IDX_EVENTO_TEST_PERIODICO + 1);
                    IDX_LOGGER_70 = (UInt16)(IDX_PERDITA_DATARIO + 1);
                    IDX_TELEFONATA_OK = (UInt16)(IDX_LOGGER_70 + 1);
                    IDX_INGRESSO_IN_PROGRAMMAZIONE = (UInt16)(IDX_TELEFONATA_OK + 1);
                    IDX_TELEFONATA_IN_CORSO = (UInt16)(IDX_INGRESSO_IN_PROGRAMMAZIONE + 1);
                    // IDX_MALFUNZIONAMENTO_USCITA ends the list at 51, one less than
                    // MAX_NUM_INT_EVENTI. Adding a kind here without raising that limit would put
                    // an index beyond the 52 counted.
                    IDX_MALFUNZIONAMENTO_USCITA = (UInt16)(IDX_TELEFONATA_IN_CORSO + 1);

                    //-----------------------
                    // EVENTO COMBINATORE
                    //-----------------------

                    EVENTO_COMBINATORE_AUTOMATICO = 0;
                    // EVENTO_PRIORITARIO is 1, the value that follows
                    // EVENTO_COMBINATORE_AUTOMATICO's 0.
                    EVENTO_PRIORITARIO = 1;
                    // EVENTO_COMBINATORE_MESSAGGIO_DI_INDIRIZZO is the literal 15. It is not
                    // derived from any count above.
                    EVENTO_COMBINATORE_MESSAGGIO_DI_INDIRIZZO = 15;
                    // The local activation and restore values reuse 0 and 1, the same numbers as
                    // EVENTO_COMBINATORE_AUTOMATICO and EVENTO_PRIORITARIO. A bare 0 or 1 cannot
                    // show which of these fields it came from.
                    EVENTO_COMBINATORE_MESSAGGIO_ATTIVAZIONE_LOCALE = 0;
                    EVENTO_COMBINATORE_MESSAGGIO_RIPRISTINO_LOCALE = 1;

                    //-----------------------
                    // OPZIONE EVENTO
                    //-----------------------
                    EVENTO_OPT_LOGGABLE_ON = SIZE_DATAMESS;
                    EVENTO_OPT_LOGGABLE_OFF = 11;
                    EVENTO_OPT_EVENTO_PERIODICO = 12;
                    EVENTO_OPT_SILENZIOSO = 13;
                    EVENTO_OPT_RESET_CODA_TELEFONICA = 14;

                    //-----------------------
                    // COMANDI GESTITI DA 
                    // PROTOCOLLO
                    //-----------------------
                    CMD_INIZIO_PRG_IND_PROXI = 0x4009;
                    CMD_FINE_PRG_IND_PROXI = 0x400A;

                    // The break ends the BENTEL branch. C# does not allow falling through into the
                    // next case label after statements.
                    break;


                //-----------------------------------------------------------
                // RISCO - AGATE
                //-----------------------------------------------------------
                case (byte)centraliv.CENTRALE_AGATE:
                // AGATE and RISCO share this branch through stacked case labels, so both panel
                // types get exactly the same values.
                case (byte)centraliv.CENTRALE_RISCO:



                    //-----------------------
                    //  M A X   N U M         
                    //-----------------------
                    MAX_NUM_MESSAGGI = 20;
                    SIZE_DATA_FLASH = 135152;
                    MAX_NUM_TIPI_TELEFONICI = 8;
                    MAX_NUM_TIPI_INSERIMENTO = 5;
                    MAX_NUM_MASK_USCITE = 3;
                    MAX_NUM_TIPI_ZONE = 12;
                    MAX_NUM_BILANCIAMENTO = 7;
                    MAX_NUM_STATI_BILANCIAMENTO = 5;
                    MAX_NUM_RIGHE = 16;
                    MAX_NUM_COLONNE = 20;
                    MAX_NUM_DATI_ICONA = 42;
                    MAX_NUM_ICONE = 50;
                    // MAX_NUM_PARTIZIONI of 5 again gives 5-slot partition blocks in the offset
                    // chain below.
                    MAX_NUM_PARTIZIONI = 5;
                    MAX_NUM_DATI_PARTIZIONI = 6;
                    MAX_NUM_TIMERS = 2;
                    MAX_NUM_DATI_TIMERS = 68;
                    MAX_NUM_DATI_TERMINALI = 12;
                    MAX_NUM_TELEFONO = 5;
                    MAX_NUM_DATI_TELEFONO = 29;
                    MAX_NUM_CIFRE_TELEFONO = 20;
                    MAX_NUM_EXCEPTIONS = 5;
                    MAX_NUM_DAYSOFWEEK = 7;
                    MAX_NUM_MODI_INS = 15;
                    MAX_NUM_DATI_MODI_INS = 5;
                    MAX_NUM_MACRO = 29;
                    MAX_NUM_CHIAVI = 20;
                    MAX_NUM_DATI_CHIAVI = 12;
                    // As in the BENTEL branch, MAX_NUM_CODICI follows SIZE_DATAMESS, so every
                    // offset from RICONOSCIMENTO_CHIAVE_VALIDA onward moves with that constant.
                    MAX_NUM_CODICI = SIZE_DATAMESS;
                    MAX_NUM_DATI_CODICI = 37;
                    MAX_TASTI_FUNZIONE = 4;
                    MAX_TASTI_GENERICI = SIZE_DATAMESS;
                    MAX_NUM_SOGLIE = 5;
                    MAX_NUM_TERMINALI = 30;
                    MAX_NUM_USCITE_FISSE = 3;
                    MAX_NUM_TERMINALI_LOGICI = 15;
                    MAX_NUM_ZONE_REALI = 15;
                    MAX_NUM_TERMINALI_FISICI = 70;
                    MAX_NUM_USCITE = 48;
                    // With 15 zones and 15 doubling zones, the zone-wide event blocks below are 30
                    // slots, as for BENTEL.
                    MAX_NUM_ZONE = 15;
                    MAX_NUM_ZONE_DOUBLING = 15;
                    // This branch uses 2 where the BENTEL branch uses 1. Nothing else in the
                    // method reads this value.
                    MAX_NUM_INTESTAZIONI_MESSAGGI = 2;
                    MAX_NUM_EVENTI = 236;
                    MAX_NUM_DATI_EVENTI = 12;
                    MAX_NUM_TASTIERE = 5;
                    MAX_NUM_F_TASTIERE = 4;
                    MAX_NUM_DATI_TASTIERE = 15;
                    // MAX_NUM_PROXI is SIZE_DATAMESS here, and it is the width of the
                    // RICONOSCIMENTO_CHIAVE_SU_LETTORE block.
                    MAX_NUM_PROXI = SIZE_DATAMESS;
                    MAX_NUM_DATI_PROXI = SIZE_DATAMESS;
                    MAX_NUM_EXPANDER = SIZE_DATAMESS;
                    // MAX_NUM_INT_EVENTI again matches the 52 IDX_* values, 0 to 51, assigned
                    // below.
                    MAX_NUM_INT_EVENTI = 52;
                    MAX_NUM_LOGGER = 250;
                    MAX_NUM_DATI_LOGGER = 9;
                    MESS_LIBERI = SIZE_DATAMESS;
                    MESS_FISSI = SIZE_DATAMESS;

                    //-----------------------
                    //  PROGRAMMA CENTRALE
                    //-----------------------
                    PROGRAM_MODE = 1;
                    PART_AUTORESET = 5;
                    PART_SELF_ARM = 6;
                    PART_RESET_TEL = 7;
               
                        
                    //------------------
                    //  Stringhe relative agli eventi TRACK centrale RISCO
                    //------------------
                    ALLARME_ZONA = 0;                                                                                       //30
                    // This chain is the same as BENTEL's, and with equal counts it yields equal
                    // offsets: 0, 30, 45, 50, 55, 60, then 90 for PARTIZIONE_NON_PRONTA_INS.
                    SABOTAGGIO_TERMINALE = (UInt16)(ALLARME_ZONA + MAX_NUM_ZONE + MAX_NUM_ZONE_DOUBLING);                   //15
                    ALLARME_PARTIZIONE_INS_TOTALE = (UInt16)(SABOTAGGIO_TERMINALE + MAX_NUM_ZONE);                          //5
                    ALLARME_PARTIZIONE_INS_PERIMETRALE = (UInt16)(ALLARME_PARTIZIONE_INS_TOTALE + MAX_NUM_PARTIZIONI);      //5
                    SABOTAGGIO_PARTIZIONE = (UInt16)(ALLARME_PARTIZIONE_INS_PERIMETRALE + MAX_NUM_PARTIZIONI);              //5
                    ESCLUSIONE_ZONA = (UInt16)(SABOTAGGIO_PARTIZIONE + MAX_NUM_PARTIZIONI);                                 //30
                    // The second zone-wide block: 60 + 15 + 15 = 90.
                    PARTIZIONE_NON_PRONTA_INS = (UInt16)(ESCLUSIONE_ZONA + MAX_NUM_ZONE + MAX_NUM_ZONE_DOUBLING);           //5
                    RICHIESTA_INS_PARTIZIONE = (UInt16)(PARTIZIONE_NON_PRONTA_INS + MAX_NUM_PARTIZIONI);                    //5
                    RICHIESTA_INS_PARTIZIONE_STAY = (UInt16)(RICHIESTA_INS_PARTIZIONE + MAX_NUM_PARTIZIONI);                //5
                    INSERIMENTO_EFF_PART = (UInt16)(RICHIESTA_INS_PARTIZIONE_STAY + MAX_NUM_PARTIZIONI);                    //5
                    INSERIMENTO_EFF_PART_STAY = (UInt16)(INSERIMENTO_EFF_PART + MAX_NUM_PARTIZIONI);                        //5
                    RESET_PARTIZIONE = (UInt16)(INSERIMENTO_EFF_PART_STAY + MAX_NUM_PARTIZIONI);                            //5
                    TEMPO_DI_USCITA_PARTIZIONE = (UInt16)(RESET_PARTIZIONE + MAX_NUM_PARTIZIONI);                           //5
                    TEMPO_DI_INGRESSO_PARTIZIONE = (UInt16)(TEMPO_DI_USCITA_PARTIZIONE + MAX_NUM_PARTIZIONI);               //5
                    TEMPO_DI_PREAVVISO_PARTIZIONE = (UInt16)(TEMPO_DI_INGRESSO_PARTIZIONE + MAX_NUM_PARTIZIONI);            //5
                    RICHIESTA_STRAORDINARIO_PARTIZIONE = (UInt16)(TEMPO_DI_PREAVVISO_PARTIZIONE + MAX_NUM_PARTIZIONI);      //5
                    CAMPANELLO_PARTIZIONE = (UInt16)(RICHIESTA_STRAORDINARIO_PARTIZIONE + MAX_NUM_PARTIZIONI);              //5
                    // With these counts this offset is 145, after CAMPANELLO_PARTIZIONE at 140.
                    RICONOSCIMENTO_CODICE_UTENTE = (UInt16)(CAMPANELLO_PARTIZIONE + MAX_NUM_PARTIZIONI);
                    // From here the offsets depend on SIZE_DATAMESS through MAX_NUM_CODICI, and
                    // later through MAX_NUM_PROXI.
                    RICONOSCIMENTO_CHIAVE_VALIDA = (UInt16)(RICONOSCIMENTO_CODICE_UTENTE + MAX_NUM_CODICI);                 //20
                    RICONOSCIMENTO_CODICE_SU_TASTIERA = (UInt16)(RICONOSCIMENTO_CHIAVE_VALIDA + MAX_NUM_CHIAVI);            //5
                    RICONOSCIMENTO_CHIAVE_SU_LETTORE = (UInt16)(RICONOSCIMENTO_CODICE_SU_TASTIERA + MAX_NUM_TASTIERE);
                    RICONOSCIMENTO_CODICE_SU_PARTIZIONE = (UInt16)(RICONOSCIMENTO_CHIAVE_SU_LETTORE + MAX_NUM_PROXI);       //5
                    RICONOSCIMENTO_CHIAVE_SU_PARTIZIONE = (UInt16)(RICONOSCIMENTO_CODICE_SU_PARTIZIONE + MAX_NUM_PARTIZIONI); //5
                    TELEFONATA_FALLITA = (UInt16)(RICONOSCIMENTO_CHIAVE_SU_PARTIZIONE + MAX_NUM_PARTIZIONI);                //5
                    TIMER = (UInt16)(TELEFONATA_FALLITA + MAX_NUM_TELEFONO);                                                //2
                    // SUPERTASTO is TIMER + MAX_NUM_TIMERS. The three slots after it come from the
                    // literal on the next line.
                    SUPERTASTO = (UInt16)(TIMER + MAX_NUM_TIMERS);                                                          //3
                    // From this line onward each kind takes one slot, up to
                    // MALFUNZIONAMENTO_USCITA.
                    SABOTAGGIO_CENTRALE_ANTIAPERTURA = (UInt16)(SUPERTASTO + 3);                                            //1
                    SABOTAGGIO_CENTRALE_ANTISTRAPPO = (UInt16)(SABOTAGGIO_CENTRALE_ANTIAPERTURA + 1);                       //1
                    GUASTO_FUSIBILE_ZONE = (UInt16)(SABOTAGGIO_CENTRALE_ANTISTRAPPO + 1);                                   //1
                    GUASTO_FUSIBILE_IBUS = (UInt16)(GUASTO_FUSIBILE_ZONE + 1);                                              //1
                    BATTERIA_INEFF = (UInt16)(GUASTO_FUSIBILE_IBUS + 1);                                                    //1
                    MANCANZA_RETE = (UInt16)(BATTERIA_INEFF + 1);                                                           //1
                    SABOTAGGIO_EXPANDER = (UInt16)(MANCANZA_RETE + 1);                                                      //1
                    SABOTAGGIO_TASTIERA = (UInt16)(SABOTAGGIO_EXPANDER + 1);                                                //1
                    SABOTAGGIO_LETTORE = (UInt16)(SABOTAGGIO_TASTIERA + 1);                                                 //1
                    SCOMPARSA_EXPANDER = (UInt16)(SABOTAGGIO_LETTORE + 1);                                                  //1
                    SCOMPARSA_TASTIERA = (UInt16)(SCOMPARSA_EXPANDER + 1);                                                  //1
                    SCOMPARSA_LETTORE = (UInt16)(SCOMPARSA_TASTIERA + 1);                                                   //1
                    OSCURAMENTO_RADIO = (UInt16)(SCOMPARSA_LETTORE + 1);                                                    //1
                    BATTERIA_BASSA_ZONA_WIRELESS = (UInt16)(OSCURAMENTO_RADIO + 1);                                         //1
                    SCOMPARSA_ZONA_WIRELESS = (UInt16)(BATTERIA_BASSA_ZONA_WIRELESS + 1);                                   //1
                    RICONOSCIMENTO = (UInt16)(SCOMPARSA_ZONA_WIRELESS + 1);                                                 //1
                    CODICE_FALSO = (UInt16)(RICONOSCIMENTO + 1);                                                            //1
                    CHIAVE_FALSA = (UInt16)(CODICE_FALSO + 1);                                                              //1
                    GUASTO_LINEA_TELEFONICA = (UInt16)(CHIAVE_FALSA + 1);                                                   //1
                    EVENTO_TEST_PERIODICO = (UInt16)(GUASTO_LINEA_TELEFONICA + 1);                                          //1
                    PERDITA_DATARIO = (UInt16)(EVENTO_TEST_PERIODICO + 1);                                                  //1
                    LOGGER_70 = (UInt16)(PERDITA_DATARIO + 1);                                                              //1
                    TELEFONATA_OK = (UInt16)(LOGGER_70 + 1);                                                                //1
                    INGRESSO_IN_PROGRAMMAZIONE = (UInt16)(TELEFONATA_OK + 1);                                               //1
                    TELEFONATA_IN_CORSO = (UInt16)(INGRESSO_IN_PROGRAMMAZIONE + 1);                                         //1
                    // This is the last event offset of the RISCO/AGATE layout.
                    MALFUNZIONAMENTO_USCITA = (UInt16)(TELEFONATA_IN_CORSO + 1);                                            //1

                    // The numbering runs 0 to 51, exactly as in the BENTEL branch, because it does
                    // not depend on any count.
                    IDX_ALLARME_ZONA = 0;
                    IDX_SABOTAGGIO_TERMINALE = (UInt16)(IDX_ALLARME_ZONA + 1);
                    IDX_ALLARME_PARTIZIONE_INS_TOTALE = (UInt16)(IDX_SABOTAGGIO_TERMINALE + 1);
                    IDX_ALLARME_PARTIZIONE_INS_PERIMETRALE = (UInt16)(IDX_ALLARME_PARTIZIONE_INS_TOTALE + 1);
                    IDX_SABOTAGGIO_PARTIZIONE = (UInt16)(IDX_ALLARME_PARTIZIONE_INS_PERIMETRALE + 1);
                    IDX_ESCLUSIONE_ZONA = (UInt16)(IDX_SABOTAGGIO_PARTIZIONE + 1);
                    IDX_PARTIZIONE_NON_PRONTA_INS = (UInt16)(IDX_ESCLUSIONE_ZONA + 1);
                    IDX_RICHIESTA_INS_PARTIZIONE = (UInt16)(IDX_PARTIZIONE_NON_PRONTA_INS + 1);
                    IDX_RICHIESTA_INS_PARTIZIONE_STAY = (UInt16)(IDX_RICHIESTA_INS_PARTIZIONE + 1);
                    IDX_INSERIMENTO_EFF_PART = (UInt16)(IDX_RICHIESTA_INS_PARTIZIONE_STAY + 1);
                    IDX_INSERIMENTO_EFF_PART_STAY = (UInt16)(IDX_INSERIMENTO_EFF_PART + 1);
                    IDX_RESET_PARTIZIONE = (UInt16)(IDX_INSERIMENTO_EFF_PART_STAY + 1);
                    IDX_TEMPO_DI_USCITA_PARTIZIONE = (UInt16)(IDX_RESET_PARTIZIONE + 1);
                    IDX_TEMPO_DI_INGRESSO_PARTIZIONE = (UInt16)(IDX_TEMPO_DI_USCITA_PARTIZIONE + 1);
                    IDX_TEMPO_DI_PREAVVISO_PARTIZIONE = (UInt16)(IDX_TEMPO_DI_INGRESSO_PARTIZIONE + 1);
                    IDX_RICHIESTA_STRAORDINARIO_PARTIZIONE = (UInt16)(IDX_TEMPO_DI_PREAVVISO_PARTIZIONE + 1);
                    IDX_CAMPANELLO_PARTIZIONE = (UInt16)(IDX_RICHIESTA_STRAORDINARIO_PARTIZIONE + 1);
                    IDX_RICONOSCIMENTO_CODICE_UTENTE = (UInt16)(IDX_CAMPANELLO_PARTIZIONE + 1);
                    IDX_RICONOSCIMENTO_CHIAVE_VALIDA = (UInt16)(IDX_RICONOSCIMENTO_CODICE_UTENTE + 1);
                    IDX_RICONOSCIMENTO_CODICE_SU_TASTIERA = (UInt16)(IDX_RICONOSCIMENTO_CHIAVE_VALIDA + 1);
                    IDX_RICONOSCIMENTO_CHIAVE_SU_LETTORE = (UInt16)(IDX_RICONOSCIMENTO_CODICE_SU_TASTIERA + 1);
                    IDX_RICONOSCIMENTO_CODICE_SU_PARTIZIONE = (UInt16)(IDX_RICONOSCIMENTO_CHIAVE_SU_LETTORE + 1);
                    IDX_RICONOSCIMENTO_CHIAVE_SU_PARTIZIONE = (UInt16)(IDX_RICONOSCIMENTO_CODICE_SU_PARTIZIONE + 1);
                    IDX_TELEFONATA_FALLITA = (UInt16)(IDX_RICONOSCIMENTO_CHIAVE_SU_PARTIZIONE + 1);
                    IDX_TIMER = (UInt16)(IDX_TELEFONATA_FALLITA + 1);
                    IDX_SUPERTASTO = (UInt16)(IDX_TIMER + 1);
                    IDX_SABOTAGGIO_CENTRALE_ANTIAPERTURA = (UInt16)(IDX_SUPERTASTO + 1);
                    IDX_SABOTAGGIO_CENTRALE_ANTISTRAPPO = (UInt16)(IDX_SABOTAGGIO_CENTRALE_ANTIAPERTURA + 1);
                    IDX_GUASTO_FUSIBILE_ZONE = (UInt16)(IDX_SABOTAGGIO_CENTRALE_ANTISTRAPPO + 1);
                    IDX_GUASTO_FUSIBILE_IBUS = (UInt16)(IDX_GUASTO_FUSIBILE_ZONE + 1);
                    IDX_BATTERIA_INEFF = (UInt16)(IDX_GUASTO_FUSIBILE_IBUS + 1);
                    IDX_MANCANZA_RETE = (UInt16)(IDX_BATTERIA_INEFF + 1);
                    IDX_SABOTAGGIO_EXPANDER = (UInt16)(IDX_MANCANZA_RETE + 1);
                    IDX_SABOTAGGIO_TASTIERA = (UInt16)(IDX_SABOTAGGIO_EXPANDER + 1);
                    IDX_SABOTAGGIO_LETTORE = (UInt16)(IDX_SABOTAGGIO_TASTIERA + 1);
                    IDX_SCOMPARSA_EXPANDER = (UInt16)(IDX_SABOTAGGIO_LETTORE + 1);
                    IDX_SCOMPARSA_TASTIERA = (UInt16)(IDX_SCOMPARSA_EXPANDER + 1);
                    IDX_SCOMPARSA_LETTORE = (UInt16)(IDX_SCOMPARSA_TASTIERA + 1);
                    IDX_OSCURAMENTO_RADIO = (UInt16)(IDX_SCOMPARSA_LETTORE + 1);
                    IDX_BATTERIA_BASSA_ZONA_WIRELESS = (UInt16)(IDX_OSCURAMENTO_RADIO + 1);
                    IDX_SCOMPARSA_ZONA_WIRELESS = (UInt16)(IDX_BATTERIA_BASSA_ZONA_WIRELESS + 1);
                    IDX_RICONOSCIMENTO = (UInt16)(IDX_SCOMPARSA_ZONA_WIRELESS + 1);
                    IDX_CODICE_FALSO = (UInt16)(IDX_RICONOSCIMENTO + 1);
                    IDX_CHIAVE_FALSA = (UInt16)(IDX_CODICE_FALSO + 1);
                    IDX_GUASTO_LINEA_TELEFONICA = (UInt16)(IDX_CHIAVE_FALSA + 1);
                    IDX_EVENTO_TEST_PERIODICO = (UInt16)(IDX_GUASTO_LINEA_TELEFONICA + 1);
                    IDX_PERDITA_DATARIO = (UInt16)(IDX_EVENTO_TEST_PERIODICO + 1);
                    IDX_LOGGER_70 = (UInt16)(IDX_PERDITA_DATARIO + 1);
                    IDX_TELEFONATA_OK = (UInt16)(IDX_LOGGER_70 + 1);
                    IDX_INGRESSO_IN_PROGRAMMAZIONE = (UInt16)(IDX_TELEFONATA_OK + 1);
                    IDX_TELEFONATA_IN_CORSO = (UInt16)(IDX_INGRESSO_IN_PROGRAMMAZIONE + 1);
                    // 51 closes the list of event kinds, matching MAX_NUM_INT_EVENTI minus one.
                    IDX_MALFUNZIONAMENTO_USCITA = (UInt16)(IDX_TELEFONATA_IN_CORSO + 1);

                    //-----------------------
                    // EVENTO COMBINATORE
                    //-----------------------
                    EVENTO_COMBINATORE_AUTOMATICO = 0;
                    EVENTO_PRIORITARIO = 1;
                    EVENTO_COMBINATORE_MESSAGGIO_DI_INDIRIZZO = 15;
                    EVENTO_COMBINATORE_MESSAGGIO_ATTIVAZIONE_LOCALE = 0;
                    EVENTO_COMBINATORE_MESSAGGIO_RIPRISTINO_LOCALE = 1;

                    //-----------------------
                    // OPZIONE EVENTO
                    //-----------------------
                    EVENTO_OPT_LOGGABLE_ON = SIZE_DATAMESS;
                    EVENTO_OPT_LOGGABLE_OFF = 11;
                    EVENTO_OPT_EVENTO_PERIODICO = 12;
                    EVENTO_OPT_SILENZIOSO = 13;
                    EVENTO_OPT_RESET_CODA_TELEFONICA = 14;

                    //-----------------------
                    // COMANDI GESTITI DA 
                    // PROTOCOLLO
                    //-----------------------
                    CMD_INIZIO_PRG_IND_PROXI = 0x4009;
                    CMD_FINE_PRG_IND_PROXI = 0x400A;
                    // The break ends the RISCO/AGATE branch.
                    break;



                //-----------------------------------------------------------
                // HYBRID
                //-----------------------------------------------------------
                case (byte)centraliv.CENTRALE_HYBRID:
                // Three stacked labels send the plain, RISCO and AGATE hybrid types through one
                // branch. Only MAX_NUM_INTESTAZIONI_MESSAGGI below tells them apart.
                case (byte)centraliv.CENTRALE_HYBRID_RISCO:
                case (byte)centraliv.CENTRALE_HYBRID_AGATE:

                // The hybrid limits differ from the other branches in output masks, keys, codes,
                // code data, terminals, zones, events, keypads, proxies and expanders. Every
                // offset from SABOTAGGIO_TERMINALE onward therefore moves.
                MAX_NUM_MESSAGGI = 20;
                SIZE_DATA_FLASH = 135152;
                MAX_NUM_TIPI_TELEFONICI = 8;
                MAX_NUM_TIPI_INSERIMENTO = 5;
                // The hybrid branch allows 5 output masks, against 3 in the other two branches.
                MAX_NUM_MASK_USCITE = 5;
                MAX_NUM_TIPI_ZONE = 12;
                MAX_NUM_BILANCIAMENTO = 7;
                MAX_NUM_STATI_BILANCIAMENTO = 5;
                MAX_NUM_RIGHE = 16;
                MAX_NUM_COLONNE = 20;
                MAX_NUM_DATI_ICONA = 42;
                MAX_NUM_ICONE = 50;
                MAX_NUM_PARTIZIONI = 5;
                MAX_NUM_DATI_PARTIZIONI = 6;
                MAX_NUM_TIMERS = 2;
                MAX_NUM_DATI_TIMERS = 68;
                MAX_NUM_DATI_TERMINALI = 12;
                MAX_NUM_TELEFONO = 5;
                MAX_NUM_DATI_TELEFONO = 29;
                MAX_NUM_CIFRE_TELEFONO = 20;
                MAX_NUM_EXCEPTIONS = 5;
                MAX_NUM_DAYSOFWEEK = 7;
                MAX_NUM_MODI_INS = 15;
                MAX_NUM_DATI_MODI_INS = 5;
                MAX_NUM_MACRO = 29;
                // 50 keys instead of 20 make the RICONOSCIMENTO_CHIAVE_VALIDA block 50 slots wide.
                MAX_NUM_CHIAVI = 50;
                MAX_NUM_DATI_CHIAVI = 12;
                // Here MAX_NUM_CODICI is the literal 20 rather than SIZE_DATAMESS. That lets the
                // offset chain below be traced numerically two steps further than in the other
                // branches.
                MAX_NUM_CODICI = 20;
                // Each code carries 39 data items here, against 37 in the other branches.
                MAX_NUM_DATI_CODICI = 39;
                MAX_TASTI_FUNZIONE = 4;
                MAX_TASTI_GENERICI = SIZE_DATAMESS;
                MAX_NUM_SOGLIE = 5;
                // The terminal counts are raised: 60 terminals, 30 logical and 130 physical,
                // against 30, 15 and 70 in the other branches.
                MAX_NUM_TERMINALI = 60;
                MAX_NUM_USCITE_FISSE = 3;
                MAX_NUM_TERMINALI_LOGICI = 30;
                MAX_NUM_TERMINALI_FISICI = 130;
                // There are 100 real zones, but only MAX_NUM_ZONE enters the event offsets.
                MAX_NUM_ZONE_REALI = 100;
                MAX_NUM_USCITE = 48;
                // With 30 zones and 30 doubling zones, ALLARME_ZONA and ESCLUSIONE_ZONA become
                // 60-slot blocks and SABOTAGGIO_TERMINALE a 30-slot block.
                MAX_NUM_ZONE = 30;
                MAX_NUM_ZONE_DOUBLING = 30;
                // The plain HYBRID type gets 1, and HYBRID_RISCO and HYBRID_AGATE get 2. This
                // mirrors the BENTEL and RISCO/AGATE branches. The conditional result is int, so
                // it is cast to byte for this field.
                MAX_NUM_INTESTAZIONI_MESSAGGI = (byte)(TipoCentrale == (byte)centraliv.CENTRALE_HYBRID ? 1 : 2);
                // MAX_NUM_EVENTI is 366 here, against 236 in the other branches. It is still
                // assigned independently of the offset chain.
                MAX_NUM_EVENTI = 366;
                MAX_NUM_DATI_EVENTI = 12;
                // In this branch MAX_NUM_TASTIERE is SIZE_DATAMESS while MAX_NUM_PROXI is the
                // literal 20, the reverse of the other branches. The first offset tied to
                // SIZE_DATAMESS is therefore RICONOSCIMENTO_CHIAVE_SU_LETTORE.
                MAX_NUM_TASTIERE = SIZE_DATAMESS;
                MAX_NUM_F_TASTIERE = 4;
                MAX_NUM_DATI_TASTIERE = 15;
                // MAX_NUM_PROXI is 20 here and is the width of the
                // RICONOSCIMENTO_CHIAVE_SU_LETTORE block.
                MAX_NUM_PROXI = 20;
                MAX_NUM_DATI_PROXI = SIZE_DATAMESS;
                MAX_NUM_EXPANDER = 20;
                // There are still 52 internal events, since the IDX_* list below is unchanged.
                MAX_NUM_INT_EVENTI = 52;
                MAX_NUM_LOGGER = 250;
                MAX_NUM_DATI_LOGGER = 9;
                MESS_LIBERI = SIZE_DATAMESS;
                MESS_FISSI = SIZE_DATAMESS;

                //-----------------------
                //  PROGRAMMA CENTRALE
                //-----------------------
                PROGRAM_MODE = 1;
                PROGRAM_MODE = 1;
                // The PART_* values 5, 6 and 7 are the same as in the other branches.
                PART_AUTORESET = 5;
                PART_SELF_ARM = 6;
                PART_RESET_TEL = 7;

                //------------------
                //  Stringhe relative agli eventi TRACK centrale HYBRID
                //------------------
                ALLARME_ZONA = 0;                                                                                       //60
                // With hybrid counts: 0 + 30 + 30 = 60.
                SABOTAGGIO_TERMINALE = (UInt16)(ALLARME_ZONA + MAX_NUM_ZONE + MAX_NUM_ZONE_DOUBLING);                   //30
                // The terminal-sabotage block is 30 wide here, so this offset is 60 + 30 = 90.
                ALLARME_PARTIZIONE_INS_TOTALE = (UInt16)(SABOTAGGIO_TERMINALE + MAX_NUM_ZONE);                          //5
                // The partition blocks are still 5 wide: 95, then 100 for SABOTAGGIO_PARTIZIONE,
                // then 105 for ESCLUSIONE_ZONA.
                ALLARME_PARTIZIONE_INS_PERIMETRALE = (UInt16)(ALLARME_PARTIZIONE_INS_TOTALE + MAX_NUM_PARTIZIONI);      //5
                SABOTAGGIO_PARTIZIONE = (UInt16)(ALLARME_PARTIZIONE_INS_PERIMETRALE + MAX_NUM_PARTIZIONI);              //5
                ESCLUSIONE_ZONA = (UInt16)(SABOTAGGIO_PARTIZIONE + MAX_NUM_PARTIZIONI);                                 //60
                // ESCLUSIONE_ZONA spans 60 slots here, so this offset is 105 + 60 = 165.
                PARTIZIONE_NON_PRONTA_INS = (UInt16)(ESCLUSIONE_ZONA + MAX_NUM_ZONE + MAX_NUM_ZONE_DOUBLING);           //5
                // Adding 5 per partition block gives 170, 175, 180, 185, 190, 195, 200, 205, 210,
                // and CAMPANELLO_PARTIZIONE at 215.
                RICHIESTA_INS_PARTIZIONE = (UInt16)(PARTIZIONE_NON_PRONTA_INS + MAX_NUM_PARTIZIONI);                    //5
                RICHIESTA_INS_PARTIZIONE_STAY = (UInt16)(RICHIESTA_INS_PARTIZIONE + MAX_NUM_PARTIZIONI);                //5
                INSERIMENTO_EFF_PART = (UInt16)(RICHIESTA_INS_PARTIZIONE_STAY + MAX_NUM_PARTIZIONI);                    //5
                INSERIMENTO_EFF_PART_STAY = (UInt16)(INSERIMENTO_EFF_PART + MAX_NUM_PARTIZIONI);                        //5
                RESET_PARTIZIONE = (UInt16)(INSERIMENTO_EFF_PART_STAY + MAX_NUM_PARTIZIONI);                            //5
                TEMPO_DI_USCITA_PARTIZIONE = (UInt16)(RESET_PARTIZIONE + MAX_NUM_PARTIZIONI);                           //5
                TEMPO_DI_INGRESSO_PARTIZIONE = (UInt16)(TEMPO_DI_USCITA_PARTIZIONE + MAX_NUM_PARTIZIONI);               //5
                TEMPO_DI_PREAVVISO_PARTIZIONE = (UInt16)(TEMPO_DI_INGRESSO_PARTIZIONE + MAX_NUM_PARTIZIONI);            //5
                RICHIESTA_STRAORDINARIO_PARTIZIONE = (UInt16)(TEMPO_DI_PREAVVISO_PARTIZIONE + MAX_NUM_PARTIZIONI);      //5
                CAMPANELLO_PARTIZIONE = (UInt16)(RICHIESTA_STRAORDINARIO_PARTIZIONE + MAX_NUM_PARTIZIONI);              //5
                // With these counts this offset is 215 + 5 = 220.
                RICONOSCIMENTO_CODICE_UTENTE = (UInt16)(CAMPANELLO_PARTIZIONE + MAX_NUM_PARTIZIONI);                    //20
                // MAX_NUM_CODICI is 20 in this branch, so this offset is 220 + 20 = 240.
                RICONOSCIMENTO_CHIAVE_VALIDA = (UInt16)(RICONOSCIMENTO_CODICE_UTENTE + MAX_NUM_CODICI);                 //50
                // The key block is 50 wide, so this offset is 240 + 50 = 290.
                RICONOSCIMENTO_CODICE_SU_TASTIERA = (UInt16)(RICONOSCIMENTO_CHIAVE_VALIDA + MAX_NUM_CHIAVI);
                // This step adds MAX_NUM_TASTIERE, which is SIZE_DATAMESS here, so later offsets
                // follow that constant.
                RICONOSCIMENTO_CHIAVE_SU_LETTORE = (UInt16)(RICONOSCIMENTO_CODICE_SU_TASTIERA + MAX_NUM_TASTIERE);       //20
                // MAX_NUM_PROXI is 20 here, so this offset is 20 above
                // RICONOSCIMENTO_CHIAVE_SU_LETTORE.
                RICONOSCIMENTO_CODICE_SU_PARTIZIONE = (UInt16)(RICONOSCIMENTO_CHIAVE_SU_LETTORE + MAX_NUM_PROXI);       //5
                RICONOSCIMENTO_CHIAVE_SU_PARTIZIONE = (UInt16)(RICONOSCIMENTO_CODICE_SU_PARTIZIONE + MAX_NUM_PARTIZIONI); //5
                TELEFONATA_FALLITA = (UInt16)(RICONOSCIMENTO_CHIAVE_SU_PARTIZIONE + MAX_NUM_PARTIZIONI);                //5
                // The phone and timer blocks keep the same widths as the other branches, 5 and 2.
                TIMER = (UInt16)(TELEFONATA_FALLITA + MAX_NUM_TELEFONO);                                                //2
                SUPERTASTO = (UInt16)(TIMER + MAX_NUM_TIMERS);                                                          //3
                // The SUPERTASTO block is still the literal 3. The one-slot events from here on
                // keep the same relative order as in the other layouts.
                SABOTAGGIO_CENTRALE_ANTIAPERTURA = (UInt16)(SUPERTASTO + 3);                                            //1
                SABOTAGGIO_CENTRALE_ANTISTRAPPO = (UInt16)(SABOTAGGIO_CENTRALE_ANTIAPERTURA + 1);                       //1
                GUASTO_FUSIBILE_ZONE = (UInt16)(SABOTAGGIO_CENTRALE_ANTISTRAPPO + 1);                                   //1
                GUASTO_FUSIBILE_IBUS = (UInt16)(GUASTO_FUSIBILE_ZONE + 1);                                              //1
                BATTERIA_INEFF = (UInt16)(GUASTO_FUSIBILE_IBUS + 1);                                                    //1
                MANCANZA_RETE = (UInt16)(BATTERIA_INEFF + 1);                                                           //1
                SABOTAGGIO_EXPANDER = (UInt16)(MANCANZA_RETE + 1);                                                      //1
                SABOTAGGIO_TASTIERA = (UInt16)(SABOTAGGIO_EXPANDER + 1);                                                //1
                SABOTAGGIO_LETTORE = (UInt16)(SABOTAGGIO_TASTIERA + 1);                                                 //1
                SCOMPARSA_EXPANDER = (UInt16)(SABOTAGGIO_LETTORE + 1);                                                  //1
                SCOMPARSA_TASTIERA = (UInt16)(SCOMPARSA_EXPANDER + 1);                                                  //1
                SCOMPARSA_LETTORE = (UInt16)(SCOMPARSA_TASTIERA + 1);                                                   //1
                OSCURAMENTO_RADIO = (UInt16)(SCOMPARSA_LETTORE + 1);                                                    //1
                BATTERIA_BASSA_ZONA_WIRELESS = (UInt16)(OSCURAMENTO_RADIO + 1);                                         //1
                SCOMPARSA_ZONA_WIRELESS = (UInt16)(BATTERIA_BASSA_ZONA_WIRELESS + 1);                                   //1
                RICONOSCIMENTO = (UInt16)(SCOMPARSA_ZONA_WIRELESS + 1);                                                 //1
                CODICE_FALSO = (UInt16)(RICONOSCIMENTO + 1);                                                            //1
                CHIAVE_FALSA = (UInt16)(CODICE_FALSO + 1);                                                              //1
                GUASTO_LINEA_TELEFONICA = (UInt16)(CHIAVE_FALSA + 1);                                                   //1
                EVENTO_TEST_PERIODICO = (UInt16)(GUASTO_LINEA_TELEFONICA + 1);                                          //1
                PERDITA_DATARIO = (UInt16)(EVENTO_TEST_PERIODICO + 1);                                                  //1
                LOGGER_70 = (UInt16)(PERDITA_DATARIO + 1);                                                              //1
                TELEFONATA_OK = (UInt16)(LOGGER_70 + 1);                                                                //1
                INGRESSO_IN_PROGRAMMAZIONE = (UInt16)(TELEFONATA_OK + 1);                                               //1
                TELEFONATA_IN_CORSO = (UInt16)(INGRESSO_IN_PROGRAMMAZIONE + 1);                                         //1
                // This is the last hybrid event offset. Its absolute value differs from the other
                // branches because the zone, code, key and proxy blocks before it are wider.
                MALFUNZIONAMENTO_USCITA = (UInt16)(TELEFONATA_IN_CORSO + 1);                                            //1

                // The kind numbering 0 to 51 is the same here as in the other branches. An IDX
                // value therefore names the same kind on every panel, while the slot it maps to
                // depends on the offsets above.
                IDX_ALLARME_ZONA = 0;
                IDX_SABOTAGGIO_TERMINALE = (UInt16)(IDX_ALLARME_ZONA + 1);
                IDX_ALLARME_PARTIZIONE_INS_TOTALE = (UInt16)(IDX_SABOTAGGIO_TERMINALE + 1);
                IDX_ALLARME_PARTIZIONE_INS_PERIMETRALE = (UInt16)(IDX_ALLARME_PARTIZIONE_INS_TOTALE + 1);
                IDX_SABOTAGGIO_PARTIZIONE = (UInt16)(IDX_ALLARME_PARTIZIONE_INS_PERIMETRALE + 1);
                IDX_ESCLUSIONE_ZONA = (UInt16)(IDX_SABOTAGGIO_PARTIZIONE + 1);
                IDX_PARTIZIONE_NON_PRONTA_INS = (UInt16)(IDX_ESCLUSIONE_ZONA + 1);
                IDX_RICHIESTA_INS_PARTIZIONE = (UInt16)(IDX_PARTIZIONE_NON_PRONTA_INS + 1);
                IDX_RICHIESTA_INS_PARTIZIONE_STAY = (UInt16)(IDX_RICHIESTA_INS_PARTIZIONE + 1);
                IDX_INSERIMENTO_EFF_PART = (UInt16)(IDX_RICHIESTA_INS_PARTIZIONE_STAY + 1);
                IDX_INSERIMENTO_EFF_PART_STAY = (UInt16)(IDX_INSERIMENTO_EFF_PART + 1);
                IDX_RESET_PARTIZIONE = (UInt16)(IDX_INSERIMENTO_EFF_PART_STAY + 1);
                IDX_TEMPO_DI_USCITA_PARTIZIONE = (UInt16)(IDX_RESET_PARTIZIONE + 1);
                IDX_TEMPO_DI_INGRESSO_PARTIZIONE = (UInt16)(IDX_TEMPO_DI_USCITA_PARTIZIONE + 1);
                IDX_TEMPO_DI_PREAVVISO_PARTIZIONE = (UInt16)(IDX_TEMPO_DI_INGRESSO_PARTIZIONE + 1);
                IDX_RICHIESTA_STRAORDINARIO_PARTIZIONE = (UInt16)(IDX_TEMPO_DI_PREAVVISO_PARTIZIONE + 1);
                IDX_CAMPANELLO_PARTIZIONE = (UInt16)(IDX_RICHIESTA_STRAORDINARIO_PARTIZIONE + 1);
                IDX_RICONOSCIMENTO_CODICE_UTENTE = (UInt16)(IDX_CAMPANELLO_PARTIZIONE + 1);
                IDX_RICONOSCIMENTO_CHIAVE_VALIDA = (UInt16)(IDX_RICONOSCIMENTO_CODICE_UTENTE + 1);
                IDX_RICONOSCIMENTO_CODICE_SU_TASTIERA = (UInt16)(IDX_RICONOSCIMENTO_CHIAVE_VALIDA + 1);
                IDX_RICONOSCIMENTO_CHIAVE_SU_LETTORE = (UInt16)(IDX_RICONOSCIMENTO_CODICE_SU_TASTIERA + 1);
                IDX_RICONOSCIMENTO_CODICE_SU_PARTIZIONE = (UInt16)(IDX_RICONOSCIMENTO_CHIAVE_SU_LETTORE + 1);
                IDX_RICONOSCIMENTO_CHIAVE_SU_PARTIZIONE = (UInt16)(IDX_RICONOSCIMENTO_CODICE_SU_PARTIZIONE + 1);
                IDX_TELEFONATA_FALLITA = (UInt16)(IDX_RICONOSCIMENTO_CHIAVE_SU_PARTIZIONE + 1);
                IDX_TIMER = (UInt16)(IDX_TELEFONATA_FALLITA + 1);
                IDX_SUPERTASTO = (UInt16)(IDX_TIMER + 1);
                IDX_SABOTAGGIO_CENTRALE_ANTIAPERTURA = (UInt16)(IDX_SUPERTASTO + 1);
                IDX_SABOTAGGIO_CENTRALE_ANTISTRAPPO = (UInt16)(IDX_SABOTAGGIO_CENTRALE_ANTIAPERTURA + 1);
                IDX_GUASTO_FUSIBILE_ZONE = (UInt16)(IDX_SABOTAGGIO_CENTRALE_ANTISTRAPPO + 1);
                IDX_GUASTO_FUSIBILE_IBUS = (UInt16)(IDX_GUASTO_FUSIBILE_ZONE + 1);
                IDX_BATTERIA_INEFF = (UInt16)(IDX_GUASTO_FUSIBILE_IBUS + 1);
                IDX_MANCANZA_RETE = (UInt16)(IDX_BATTERIA_INEFF + 1);
                IDX_SABOTAGGIO_EXPANDER = (UInt16)(IDX_MANCANZA_RETE + 1);
                IDX_SABOTAGGIO_TASTIERA = (UInt16)(IDX_SABOTAGGIO_EXPANDER + 1);
                IDX_SABOTAGGIO_LETTORE = (UInt16)(IDX_SABOTAGGIO_TASTIERA + 1);
                IDX_SCOMPARSA_EXPANDER = (UInt16)(IDX_SABOTAGGIO_LETTORE + 1);
                IDX_SCOMPARSA_TASTIERA = (UInt16)(IDX_SCOMPARSA_EXPANDER + 1);
                IDX_SCOMPARSA_LETTORE = (UInt16)(IDX_SCOMPARSA_TASTIERA + 1);
                IDX_OSCURAMENTO_RADIO = (UInt16)(IDX_SCOMPARSA_LETTORE + 1);
                IDX_BATTERIA_BASSA_ZONA_WIRELESS = (UInt16)(IDX_OSCURAMENTO_RADIO + 1);
                IDX_SCOMPARSA_ZONA_WIRELESS = (UInt16)(IDX_BATTERIA_BASSA_ZONA_WIRELESS + 1);
                IDX_RICONOSCIMENTO = (UInt16)(IDX_SCOMPARSA_ZONA_WIRELESS + 1);
                IDX_CODICE_FALSO = (UInt16)(IDX_RICONOSCIMENTO + 1);
                IDX_CHIAVE_FALSA = (UInt16)(IDX_CODICE_FALSO + 1);
                IDX_GUASTO_LINEA_TELEFONICA = (UInt16)(IDX_CHIAVE_FALSA + 1);
                IDX_EVENTO_TEST_PERIODICO = (UInt16)(IDX_GUASTO_LINEA_TELEFONICA + 1);
                IDX_PERDITA_DATARIO = (UInt16)(IDX_EVENTO_TEST_PERIODICO + 1);
                IDX_LOGGER_70 = (UInt16)(IDX_PERDITA_DATARIO + 1);
                IDX_TELEFONATA_OK = (UInt16)(IDX_LOGGER_70 + 1);
                IDX_INGRESSO_IN_PROGRAMMAZIONE = (UInt16)(IDX_TELEFONATA_OK + 1);
                IDX_TELEFONATA_IN_CORSO = (UInt16)(IDX_INGRESSO_IN_PROGRAMMAZIONE + 1);
                // The list ends at 51, matching MAX_NUM_INT_EVENTI of 52.
                IDX_MALFUNZIONAMENTO_USCITA = (UInt16)(IDX_TELEFONATA_IN_CORSO + 1);

                //-----------------------
                // EVENTO COMBINATORE
                //-----------------------

                EVENTO_COMBINATORE_AUTOMATICO = 0;
                EVENTO_PRIORITARIO = 1;
                EVENTO_COMBINATORE_MESSAGGIO_DI_INDIRIZZO = 15;
                EVENTO_COMBINATORE_MESSAGGIO_ATTIVAZIONE_LOCALE = 0;
                EVENTO_COMBINATORE_MESSAGGIO_RIPRISTINO_LOCALE = 1;

                //-----------------------
                // OPZIONE EVENTO
                //-----------------------
                EVENTO_OPT_LOGGABLE_ON = SIZE_DATAMESS;
                EVENTO_OPT_LOGGABLE_OFF = 11;
                EVENTO_OPT_EVENTO_PERIODICO = 12;
                EVENTO_OPT_SILENZIOSO = 13;
                EVENTO_OPT_RESET_CODA_TELEFONICA = 14;

                //-----------------------
                // COMANDI GESTITI DA 
                // PROTOCOLLO
                //-----------------------
                CMD_INIZIO_PRG_IND_PROXI = 0x4009;
                CMD_FINE_PRG_IND_PROXI = 0x400A;

                // The break ends the hybrid branch. Any other type code reaches the end of the
                // switch without a match and changes nothing.
                break;
        }


    }




    }



}
