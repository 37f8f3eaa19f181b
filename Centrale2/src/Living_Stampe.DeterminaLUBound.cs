/*
 * Works out the lower and upper bounds of the numbered range that goes with a detail index. A
 * single private method checks the index against a series of constants held in general and writes
 * the matching pair into the caller's ref variables. The lower bound is 0 in every branch; only
 * the upper bound changes.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabsCommon;
using Infragistics.Win.UltraWinToolbars;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Infragistics.Win.UltraWinToolTip;
using myLib;
using Infragistics.Win.UltraWinMaskedEdit;
using Microsoft.VisualBasic;
using Infragistics.Win.UltraWinDataSource;
using FirebirdSql.Data.FirebirdClient;

namespace Centrale2
{
    public partial class Living_Stampe : Form
    {
        /// <summary>
        /// Each test is a separate if, not an else-if, so every test runs and the last match
        /// decides the result. When nothing matches, LBound and UBound keep exactly the values the
        /// caller passed in, so callers need to set defaults first. Example: with dettaglio equal
        /// to general.IDX_TIMER, the result is LBound 0 and UBound
        /// Convert.ToInt16(general.MAX_NUM_TIMERS).
        /// </summary>
        private void DeterminaLUBound(System.Int32 dettaglio, ref System.Int16 LBound, ref System.Int16 UBound)
        {
            if (dettaglio == general.IDX_ALLARME_ZONA)
            {
                LBound = 0;
                // Zone alarms cover the regular zones plus the doubling zones. Convert.ToInt16
                // throws OverflowException if the sum is above 32767.
                UBound =
                    Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING);
            }
            if (dettaglio == general.IDX_SABOTAGGIO_TERMINALE)
            {
                LBound = 0;
                UBound = Convert.ToInt16(general.MAX_NUM_ZONE);
            }
            // Partition events use general.MAX_NUM_PARTIZIONI as the upper bound, and the same
            // value comes back in many later branches, including code and key recognition on a
            // partition.
            if (dettaglio == general.IDX_ALLARME_PARTIZIONE_INS_TOTALE)
            {
                LBound = 0;
                UBound = Convert.ToInt16(general.MAX_NUM_PARTIZIONI);
            }
            if (dettaglio == general.IDX_ALLARME_PARTIZIONE_INS_PERIMETRALE)
            {
                LBound = 0;
                UBound = Convert.ToInt16(general.MAX_NUM_PARTIZIONI);
            }
            if (dettaglio == general.IDX_SABOTAGGIO_PARTIZIONE)
            {
                LBound = 0;
                UBound = Convert.ToInt16(general.MAX_NUM_PARTIZIONI);
            }
            // Same bound as the zone alarm, so zone exclusion also counts doubling zones, while
            // terminal tampering above stops at general.MAX_NUM_ZONE.
            if (dettaglio == general.IDX_ESCLUSIONE_ZONA)
            {
                LBound = 0;
                UBound =
                    Convert.ToInt16(general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING);
            }

            if (dettaglio == general.IDX_PARTIZIONE_NON_PRONTA_INS)
            {
                LBound = 0;
                UBound = Convert.ToInt16(general.MAX_NUM_PARTIZIONI);
            }

            if (dettaglio == general.IDX_RICHIESTA_INS_PARTIZIONE)
            {
                LBound = 0;
                UBound = Convert.ToInt16(general.MAX_NUM_PARTIZIONI);
            }
            if (dettaglio == general.IDX_RICHIESTA_INS_PARTIZIONE_STAY)
            {
                LBound = 0;
                UBound = Convert.ToInt16(general.MAX_NUM_PARTIZIONI);
            }
            if (dettaglio == general.IDX_INSERIMENTO_EFF_PART)
            {
                LBound = 0;
                UBound = Convert.ToInt16(general.MAX_NUM_PARTIZIONI);
            }
            if (dettaglio == general.IDX_INSERIMENTO_EFF_PART_STAY)
            {
                LBound = 0;
                UBound = Convert.ToInt16(general.MAX_NUM_PARTIZIONI);
            }
            if (dettaglio == general.IDX_RESET_PARTIZIONE)
            {
                LBound = 0;
                UBound = Convert.ToInt16(general.MAX_NUM_PARTIZIONI);
            }
            if (dettaglio == general.IDX_TEMPO_DI_USCITA_PARTIZIONE)
            {
                LBound = 0;
                UBound = Convert.ToInt16(general.MAX_NUM_PARTIZIONI);
            }
            if (dettaglio == general.IDX_TEMPO_DI_INGRESSO_PARTIZIONE)
            {
                LBound = 0;
                UBound = Convert.ToInt16(general.MAX_NUM_PARTIZIONI);
            }
            if (dettaglio == general.IDX_TEMPO_DI_PREAVVISO_PARTIZIONE)
            {
                LBound = 0;
                UBound = Convert.ToInt16(general.MAX_NUM_PARTIZIONI);
            }
            if (dettaglio == general.IDX_RICHIESTA_STRAORDINARIO_PARTIZIONE)
            {
                LBound = 0;
                UBound = Convert.ToInt16(general.MAX_NUM_PARTIZIONI);
            }

            if (dettaglio == general.IDX_CAMPANELLO_PARTIZIONE)
            {
                LBound = 0;
                UBound = Convert.ToInt16(general.MAX_NUM_PARTIZIONI);
            }

            // Recognition events take their bound from the count of the recognised item (user
            // codes, keys, keypads or readers), each with its own maximum in general.
            if (dettaglio == general.IDX_RICONOSCIMENTO_CODICE_UTENTE)
            {
                LBound = 0;
                UBound = Convert.ToInt16(general.MAX_NUM_CODICI);
            }
            if (dettaglio == general.IDX_RICONOSCIMENTO_CHIAVE_VALIDA)
            {
                LBound = 0;
                UBound = Convert.ToInt16(general.MAX_NUM_CHIAVI);
            }
            if (dettaglio ==
                general.IDX_RICONOSCIMENTO_CODICE_SU_TASTIERA)
            {
                LBound = 0;
                UBound = Convert.ToInt16(general.MAX_NUM_TASTIERE);
            }
            if (dettaglio == general.IDX_RICONOSCIMENTO_CHIAVE_SU_LETTORE)
            {
                LBound = 0;
                UBound = Convert.ToInt16(general.MAX_NUM_PROXI);
            }
            if (dettaglio == general.IDX_RICONOSCIMENTO_CODICE_SU_PARTIZIONE)
            {
                LBound = 0;
                UBound = Convert.ToInt16(general.MAX_NUM_PARTIZIONI);
            }
            if (dettaglio ==
                general.IDX_RICONOSCIMENTO_CHIAVE_SU_PARTIZIONE)
            {
                LBound = 0;
                UBound = Convert.ToInt16(general.MAX_NUM_PARTIZIONI);
            }
            // Failed calls and timers take their bounds from general.MAX_NUM_TELEFONO and
            // general.MAX_NUM_TIMERS.
            if (dettaglio == general.IDX_TELEFONATA_FALLITA)
            {
                LBound = 0;
                UBound = Convert.ToInt16(general.MAX_NUM_TELEFONO);
            }
            if (dettaglio == general.IDX_TIMER)
            {
                LBound = 0;
                UBound = Convert.ToInt16(general.MAX_NUM_TIMERS);
            }
            // This upper bound, 3, is a literal and not a constant from general.
            if (dettaglio == general.IDX_SUPERTASTO)
            {
                LBound = 0;
                UBound = 3;
            }
            // This is a greater-than test, not equality, so every index above
            // general.IDX_SUPERTASTO gives 0 to 26. It runs last, so it also overrides any earlier
            // branch whose constant is larger than general.IDX_SUPERTASTO.
            if (dettaglio > general.IDX_SUPERTASTO)
            {
                LBound = 0;
                UBound = 26;
            }
        }
    }
}
