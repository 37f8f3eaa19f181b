/*
 * Maps a detail-type index to the start and end of that type's slice within one flat sequence of
 * slots. Each detail type owns a consecutive block whose width comes from a maximum in general:
 * MAX_NUM_ZONE, MAX_NUM_ZONE_DOUBLING, MAX_NUM_PARTIZIONI, MAX_NUM_CODICI, MAX_NUM_CHIAVI,
 * MAX_NUM_TASTIERE, MAX_NUM_PROXI, MAX_NUM_TELEFONO or MAX_NUM_TIMERS. The last block instead has
 * a fixed width of 3. Both bounds are returned through ref parameters. Each block starts exactly
 * where the one before it ends, so every LBound expression repeats the previous block's UBound
 * expression, and the blocks are laid out in the order the if statements appear.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using AxACTIVEVOICEPROJECTLib;
using FirebirdSql.Data.FirebirdClient;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinToolbars;
using myLib;

namespace Centrale2 {
    public partial class riepilogo_generico : System.Windows.Forms.Form {
        /// <summary>
        /// If dettaglio matches none of the indexes, neither ref argument is written, so the caller
        /// gets back exactly the values it passed in. The tests are separate ifs rather than
        /// else-if, so every comparison is evaluated. If two IDX constants ever shared a value, the
        /// assignments of the later block would be the ones that remain. The running example in the
        /// comments below assumes 8 zones, 4 doubled zones and 4 partitions, purely to show how the
        /// offsets add up.
        /// </summary>
        private void DeterminaLUBound1(int dettaglio, ref short LBound, ref short UBound) {
            // Zone alarms take the first block, starting at slot 0 and spanning MAX_NUM_ZONE plus
            // MAX_NUM_ZONE_DOUBLING slots. In the example that is 8 plus 4, so LBound is 0 and
            // UBound is 12.
            if (dettaglio == general.IDX_ALLARME_ZONA) {
                LBound = 0;
                // Convert.ToInt16 throws OverflowException if a sum falls outside the short range,
                // whose largest value is 32767. The later blocks have the longest sums, so they
                // are the first to hit that limit if the maxima grow.
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING);
            }

            // Terminal sabotage follows immediately and is only MAX_NUM_ZONE wide, without the
            // doubling part. Continuing the example, it covers 12 to 20.
            if (dettaglio == general.IDX_SABOTAGGIO_TERMINALE) {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING);
                // In every block, UBound minus LBound equals the block's width. Enlarging one
                // block means adding the same term to the LBound and UBound of every block after
                // it, otherwise later slices overlap or leave gaps.
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE);
            }

            // This is the first of three consecutive blocks that are each MAX_NUM_PARTIZIONI wide.
            // With 4 partitions it spans 20 to 24.
            if (dettaglio == general.IDX_ALLARME_PARTIZIONE_INS_TOTALE) {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI);
            }

            // The second partition-width block starts at the previous UBound. In the example it
            // covers 24 to 28.
            if (dettaglio == general.IDX_ALLARME_PARTIZIONE_INS_PERIMETRALE) {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
            }

            // The third partition-width block, 28 to 32 in the example. Its UBound becomes the
            // start of the zone-exclusion block below.
            if (dettaglio == general.IDX_SABOTAGGIO_PARTIZIONE) {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
            }

            // Zone exclusion again spans zones plus doubled zones, the same width as the
            // zone-alarm block. In the example it runs from 32 to 44.
            if (dettaglio == general.IDX_ESCLUSIONE_ZONA) {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING);
            }

            // From here, eleven partition-width blocks follow in a row, each beginning where the
            // previous one ended. This first one covers 44 to 48 in the example.
            if (dettaglio == general.IDX_PARTIZIONE_NON_PRONTA_INS) {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI);
            }

            // The second of the eleven partition-width blocks, 48 to 52 in the example.
            if (dettaglio == general.IDX_RICHIESTA_INS_PARTIZIONE) {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
            }

            // The stay variant sits directly after the plain insertion request, 52 to 56 in the
            // example. Swapping the order of these two ifs alone would not change any positions,
            // because each block's offsets are written out in full rather than taken from the
            // block above.
            if (dettaglio == general.IDX_RICHIESTA_INS_PARTIZIONE_STAY) {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
            }

            // The fourth partition-width block in the run, 56 to 60 in the example.
            if (dettaglio == general.IDX_INSERIMENTO_EFF_PART) {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
            }

            // The fifth partition-width block, 60 to 64 in the example.
            if (dettaglio == general.IDX_INSERIMENTO_EFF_PART_STAY) {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
            }

            // The sixth partition-width block, 64 to 68 in the example.
            if (dettaglio == general.IDX_RESET_PARTIZIONE) {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
            }

            // The seventh partition-width block, 68 to 72 in the example.
            if (dettaglio == general.IDX_TEMPO_DI_USCITA_PARTIZIONE) {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
            }

            // The eighth partition-width block, 72 to 76 in the example.
            if (dettaglio == general.IDX_TEMPO_DI_INGRESSO_PARTIZIONE) {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
            }

            // The ninth partition-width block, 76 to 80 in the example.
            if (dettaglio == general.IDX_TEMPO_DI_PREAVVISO_PARTIZIONE) {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
            }

            // The tenth partition-width block, 80 to 84 in the example.
            if (dettaglio == general.IDX_RICHIESTA_STRAORDINARIO_PARTIZIONE) {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
            }

            // The last of the eleven partition-width blocks, 84 to 88 in the example. Its UBound
            // is the base that all of the code, key and reader blocks below build on.
            if (dettaglio == general.IDX_CAMPANELLO_PARTIZIONE) {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
            }

            // The block width switches here to MAX_NUM_CODICI. If that value were 16, this block
            // would span 88 to 104.
            if (dettaglio == general.IDX_RICONOSCIMENTO_CODICE_UTENTE) {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
                // This is the first UBound whose sum includes MAX_NUM_CODICI. Every later
                // expression carries that term too, so changing it shifts all remaining blocks.
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI);
            }

            // This block is MAX_NUM_CHIAVI wide. With 8 it would cover 104 to 112 in the example.
            if (dettaglio == general.IDX_RICONOSCIMENTO_CHIAVE_VALIDA) {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI + general.MAX_NUM_CHIAVI);
            }

            // This block is MAX_NUM_TASTIERE wide. With 4 it would cover 112 to 116.
            if (dettaglio == general.IDX_RICONOSCIMENTO_CODICE_SU_TASTIERA) {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI + general.MAX_NUM_CHIAVI);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI + general.MAX_NUM_CHIAVI + general.MAX_NUM_TASTIERE);
            }

            // This block is MAX_NUM_PROXI wide. With 4 it would cover 116 to 120.
            if (dettaglio == general.IDX_RICONOSCIMENTO_CHIAVE_SU_LETTORE) {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI + general.MAX_NUM_CHIAVI + general.MAX_NUM_TASTIERE);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI + general.MAX_NUM_CHIAVI + general.MAX_NUM_TASTIERE + general.MAX_NUM_PROXI);
            }

            // The layout goes back to partition-width blocks for code recognition per partition,
            // 120 to 124 in the example.
            if (dettaglio == general.IDX_RICONOSCIMENTO_CODICE_SU_PARTIZIONE) {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI + general.MAX_NUM_CHIAVI + general.MAX_NUM_TASTIERE + general.MAX_NUM_PROXI);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI + general.MAX_NUM_CHIAVI + general.MAX_NUM_TASTIERE + general.MAX_NUM_PROXI + general.MAX_NUM_PARTIZIONI);
            }

            // Key recognition per partition is the second partition-width block after the reader
            // blocks, 124 to 128 in the example.
            if (dettaglio == general.IDX_RICONOSCIMENTO_CHIAVE_SU_PARTIZIONE) {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI + general.MAX_NUM_CHIAVI + general.MAX_NUM_TASTIERE + general.MAX_NUM_PROXI + general.MAX_NUM_PARTIZIONI);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI + general.MAX_NUM_CHIAVI + general.MAX_NUM_TASTIERE + general.MAX_NUM_PROXI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
            }

            // This block is MAX_NUM_TELEFONO wide. With 4 it would cover 128 to 132.
            if (dettaglio == general.IDX_TELEFONATA_FALLITA) {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI + general.MAX_NUM_CHIAVI + general.MAX_NUM_TASTIERE + general.MAX_NUM_PROXI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI + general.MAX_NUM_CHIAVI + general.MAX_NUM_TASTIERE + general.MAX_NUM_PROXI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_TELEFONO);
            }

            // This block is MAX_NUM_TIMERS wide. With 2 it would cover 132 to 134.
            if (dettaglio == general.IDX_TIMER) {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI + general.MAX_NUM_CHIAVI + general.MAX_NUM_TASTIERE + general.MAX_NUM_PROXI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_TELEFONO);
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI + general.MAX_NUM_CHIAVI + general.MAX_NUM_TASTIERE + general.MAX_NUM_PROXI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_TELEFONO + general.MAX_NUM_TIMERS);
            }

            // The final block has a fixed width of 3 instead of a general maximum, so it is the
            // only block whose size does not follow a configuration constant. In the example it
            // spans 134 to 137.
            if (dettaglio == general.IDX_SUPERTASTO) {
                LBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI + general.MAX_NUM_CHIAVI + general.MAX_NUM_TASTIERE + general.MAX_NUM_PROXI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_TELEFONO + general.MAX_NUM_TIMERS);
                // This UBound is the end of the whole layout and equals the sum of all block
                // widths. It is also the largest value passed to Convert.ToInt16 here, so it is
                // the first to overflow if the total exceeds 32767.
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI + general.MAX_NUM_CHIAVI + general.MAX_NUM_TASTIERE + general.MAX_NUM_PROXI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_TELEFONO + general.MAX_NUM_TIMERS + 3);
            }
        }
    }
}
