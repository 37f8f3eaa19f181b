/*
 * Sorts a numeric event ID into a group by testing it against a chain of back-to-back half-open
 * ranges, returning the IDX_* constant of the first range that contains it. The ranges begin at 0
 * and follow one another with no gaps. Each width is one of the general.MAX_NUM_* capacity values,
 * or the literal 3 for the final range. Every lower and upper bound is written out as the full
 * running sum of all earlier widths instead of being carried over in a variable. So the position
 * of a range in the chain, and not only its own width, sets which IDs it accepts. The only inputs
 * are the argument and the general.MAX_NUM_* values, and an ID beyond the last range is returned
 * as it came in.
 */
#region

using System.Windows.Forms;

#endregion

namespace Centrale2
{
    public partial class riepilogo_generico : Form
    {
        /// <summary>
        /// Gets its result by recomputing the bounds a and b for each range in turn and returning
        /// at the first range where a &lt;= IDEvento &lt; b. If no range matches, the ID itself
        /// comes back. As an example, take assumed values MAX_NUM_ZONE 10, MAX_NUM_ZONE_DOUBLING 2,
        /// MAX_NUM_PARTIZIONI 4, MAX_NUM_CODICI 5, MAX_NUM_CHIAVI 3, MAX_NUM_TASTIERE 2,
        /// MAX_NUM_PROXI 2, MAX_NUM_TELEFONO 2 and MAX_NUM_TIMERS 3. With these, the ranges run
        /// from 0 up to 118, and the traces in the comments below use these same numbers.
        /// </summary>
        int DeterminaGruppoEvento(int IDEvento)
        {
            // Inclusive lower bound of the range being tested. It is overwritten before each test,
            // so no value carries from one block to the next except through the repeated sums.
            int a;
            // Exclusive upper bound of the range being tested. Each block's b is written to equal
            // the next block's a, and that equality is what keeps the chain free of gaps and
            // overlaps.
            int b;

            // The chain starts at 0. A negative ID therefore fails this first test. As long as
            // none of the MAX_NUM_* values is negative, it also fails every later test, and it is
            // returned unchanged at the end.
            a = 0;
            // This first range is MAX_NUM_ZONE plus MAX_NUM_ZONE_DOUBLING wide. With the assumed
            // 10 and 2 it covers [0, 12).
            b = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING;
            // The test is half-open, so an ID equal to b does not match here and moves on to the
            // next range. With b = 12, ID 11 returns IDX_ALLARME_ZONA, while ID 12 falls through
            // to the IDX_SABOTAGGIO_TERMINALE test.
            if (IDEvento >= a && IDEvento < b)
                return general.IDX_ALLARME_ZONA;

            // Starts exactly where the previous range ended. Its width is MAX_NUM_ZONE alone,
            // without MAX_NUM_ZONE_DOUBLING, so under the assumed values it covers [12, 22) and
            // not 12 IDs.
            a = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING;
            b = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE;
            if (IDEvento >= a && IDEvento < b)
                return general.IDX_SABOTAGGIO_TERMINALE;

            // First of three consecutive ranges, each MAX_NUM_PARTIZIONI wide:
            // IDX_ALLARME_PARTIZIONE_INS_TOTALE, IDX_ALLARME_PARTIZIONE_INS_PERIMETRALE and
            // IDX_SABOTAGGIO_PARTIZIONE. With width 4 they cover [22, 26), [26, 30) and [30, 34).
            a = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE;
            b = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI;
            if (IDEvento >= a && IDEvento < b)
                return general.IDX_ALLARME_PARTIZIONE_INS_TOTALE;

            // Every bound repeats the whole sum up to its own point. Changing the width of one
            // range, or inserting a new range, therefore means editing the a and b of that range
            // and of every range after it. If one of them is missed, a run of IDs either matches
            // no range or matches two, and in the overlap case the earlier check in this method
            // wins.
            a = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI;
            b = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI;
            if (IDEvento >= a && IDEvento < b)
                return general.IDX_ALLARME_PARTIZIONE_INS_PERIMETRALE;

            // Third range of the three-range partition run, added on top of the previous bound by
            // one more MAX_NUM_PARTIZIONI. Under the assumed values ID 31 lands here and returns
            // IDX_SABOTAGGIO_PARTIZIONE.
            a = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI;
            b = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI;
            if (IDEvento >= a && IDEvento < b)
                return general.IDX_SABOTAGGIO_PARTIZIONE;

            // The IDX_ESCLUSIONE_ZONA range has the same width as the first range, MAX_NUM_ZONE
            // plus MAX_NUM_ZONE_DOUBLING. Under the assumed values it covers [34, 46), which is 12
            // IDs, whereas the IDX_SABOTAGGIO_TERMINALE range held only 10.
            a = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI;
            b = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING;
            if (IDEvento >= a && IDEvento < b)
                return general.IDX_ESCLUSIONE_ZONA;

            // Opens a run of eleven consecutive ranges, each MAX_NUM_PARTIZIONI wide. The run
            // starts with IDX_PARTIZIONE_NON_PRONTA_INS and ends with IDX_CAMPANELLO_PARTIZIONE.
            // With width 4 the run covers [46, 90) in steps of 4, and each later bound in it adds
            // one more MAX_NUM_PARTIZIONI than the one before.
            a = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING;
            b = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING +
                general.MAX_NUM_PARTIZIONI;
            // Only the group constant is returned. The ID's offset inside the range, IDEvento
            // minus a, is dropped, so this method gives a caller no way to tell which slot within
            // the group the event came from.
            if (IDEvento >= a && IDEvento < b)
                return general.IDX_PARTIZIONE_NON_PRONTA_INS;

            // The plain request range and its _STAY counterpart sit side by side. Under the
            // assumed values IDX_RICHIESTA_INS_PARTIZIONE covers [50, 54) and
            // IDX_RICHIESTA_INS_PARTIZIONE_STAY covers [54, 58).
            a = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING +
                general.MAX_NUM_PARTIZIONI;
            b = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI;
            if (IDEvento >= a && IDEvento < b)
                return general.IDX_RICHIESTA_INS_PARTIZIONE;

            a = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI;
            b = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI;
            if (IDEvento >= a && IDEvento < b)
                return general.IDX_RICHIESTA_INS_PARTIZIONE_STAY;

            // Same pairing for the effective-insertion groups. The plain range comes first, here
            // [58, 62) under the assumed values, and IDX_INSERIMENTO_EFF_PART_STAY follows at [62,
            // 66).
            a = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI;
            b = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI;
            // Worked trace: ID 60 fails the nine earlier tests, because it is at or above each of
            // their b values, all of which are 58 or less. It then satisfies 58 <= 60 < 62 and
            // returns IDX_INSERIMENTO_EFF_PART.
            if (IDEvento >= a && IDEvento < b)
                return general.IDX_INSERIMENTO_EFF_PART;

            a = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI;
            b = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI;
            if (IDEvento >= a && IDEvento < b)
                return general.IDX_INSERIMENTO_EFF_PART_STAY;

            // IDX_RESET_PARTIZIONE comes next, one MAX_NUM_PARTIZIONI wide: [66, 70) under the
            // assumed values.
            a = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI;
            b = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI;
            if (IDEvento >= a && IDEvento < b)
                return general.IDX_RESET_PARTIZIONE;

            // Three time-related partition ranges follow in this order: exit, entry, then
            // IDX_TEMPO_DI_PREAVVISO_PARTIZIONE. Under the assumed values they cover [70, 74),
            // [74, 78) and [78, 82).
            a = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI;
            b = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI;
            if (IDEvento >= a && IDEvento < b)
                return general.IDX_TEMPO_DI_USCITA_PARTIZIONE;

            a = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI;
            b = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI;
            if (IDEvento >= a && IDEvento < b)
                return general.IDX_TEMPO_DI_INGRESSO_PARTIZIONE;

            a = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI;
            b = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI;
            if (IDEvento >= a && IDEvento < b)
                return general.IDX_TEMPO_DI_PREAVVISO_PARTIZIONE;

            // Second-to-last range of the eleven-range partition run,
            // IDX_RICHIESTA_STRAORDINARIO_PARTIZIONE: [82, 86) under the assumed values.
            a = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI;
            b = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI;
            if (IDEvento >= a && IDEvento < b)
                return general.IDX_RICHIESTA_STRAORDINARIO_PARTIZIONE;

            // Last range of the eleven-range run. Under the assumed values
            // IDX_CAMPANELLO_PARTIZIONE covers [86, 90), and its b of 90 becomes the starting
            // point for the ranges sized by other constants.
            a = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI;
            b = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI;
            if (IDEvento >= a && IDEvento < b)
                return general.IDX_CAMPANELLO_PARTIZIONE;

            // From here the widths switch from partitions to other capacities. This range is
            // MAX_NUM_CODICI wide, so with the assumed 5 it covers [90, 95). Its lower bound still
            // carries the sum of all eleven partition-run widths.
            a = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI;
            // MAX_NUM_CODICI appears only as the last term of b. Every bound from the next block
            // onward includes it too, so a change to MAX_NUM_CODICI shifts all later ranges,
            // including IDX_SUPERTASTO.
            b = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI;
            if (IDEvento >= a && IDEvento < b)
                return general.IDX_RICONOSCIMENTO_CODICE_UTENTE;

            // The IDX_RICONOSCIMENTO_CHIAVE_VALIDA range is MAX_NUM_CHIAVI wide. With the assumed
            // 3 it covers [95, 98).
            a = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI;
            b = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI +
                general.MAX_NUM_CHIAVI;
            if (IDEvento >= a && IDEvento < b)
                return general.IDX_RICONOSCIMENTO_CHIAVE_VALIDA;

            // The IDX_RICONOSCIMENTO_CODICE_SU_TASTIERA range is MAX_NUM_TASTIERE wide. With the
            // assumed 2 it covers [98, 100).
            a = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI +
                general.MAX_NUM_CHIAVI;
            b = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI +
                general.MAX_NUM_CHIAVI + general.MAX_NUM_TASTIERE;
            if (IDEvento >= a && IDEvento < b)
                return general.IDX_RICONOSCIMENTO_CODICE_SU_TASTIERA;

            // The IDX_RICONOSCIMENTO_CHIAVE_SU_LETTORE range is MAX_NUM_PROXI wide. With the
            // assumed 2 it covers [100, 102).
            a = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI + general.MAX_NUM_CHIAVI +
                general.MAX_NUM_TASTIERE;
            b = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI + general.MAX_NUM_CHIAVI +
                general.MAX_NUM_TASTIERE + general.MAX_NUM_PROXI;
            if (IDEvento >= a && IDEvento < b)
                return general.IDX_RICONOSCIMENTO_CHIAVE_SU_LETTORE;

            // Two more ranges return to width MAX_NUM_PARTIZIONI: first
            // IDX_RICONOSCIMENTO_CODICE_SU_PARTIZIONE, then
            // IDX_RICONOSCIMENTO_CHIAVE_SU_PARTIZIONE. Under the assumed values they cover [102,
            // 106) and [106, 110).
            a = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI +
                general.MAX_NUM_CHIAVI + general.MAX_NUM_TASTIERE + general.MAX_NUM_PROXI;
            b = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI +
                general.MAX_NUM_CHIAVI + general.MAX_NUM_TASTIERE + general.MAX_NUM_PROXI + general.MAX_NUM_PARTIZIONI;
            if (IDEvento >= a && IDEvento < b)
                return general.IDX_RICONOSCIMENTO_CODICE_SU_PARTIZIONE;

            a = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI + general.MAX_NUM_CHIAVI +
                general.MAX_NUM_TASTIERE + general.MAX_NUM_PROXI + general.MAX_NUM_PARTIZIONI;
            b = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI + general.MAX_NUM_CHIAVI +
                general.MAX_NUM_TASTIERE + general.MAX_NUM_PROXI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI;
            if (IDEvento >= a && IDEvento < b)
                return general.IDX_RICONOSCIMENTO_CHIAVE_SU_PARTIZIONE;

            // The IDX_TELEFONATA_FALLITA range is MAX_NUM_TELEFONO wide. With the assumed 2 it
            // covers [110, 112).
            a = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI + general.MAX_NUM_CHIAVI +
                general.MAX_NUM_TASTIERE + general.MAX_NUM_PROXI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI;
            b = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI + general.MAX_NUM_CHIAVI +
                general.MAX_NUM_TASTIERE + general.MAX_NUM_PROXI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_TELEFONO;
            if (IDEvento >= a && IDEvento < b)
                return general.IDX_TELEFONATA_FALLITA;

            // The IDX_TIMER range is MAX_NUM_TIMERS wide. With the assumed 3 it covers [112, 115).
            a = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI + general.MAX_NUM_CHIAVI +
                general.MAX_NUM_TASTIERE + general.MAX_NUM_PROXI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_TELEFONO;
            b = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI + general.MAX_NUM_CHIAVI +
                general.MAX_NUM_TASTIERE + general.MAX_NUM_PROXI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_TELEFONO + general.MAX_NUM_TIMERS;
            if (IDEvento >= a && IDEvento < b)
                return general.IDX_TIMER;

            // The final range's lower bound equals the IDX_TIMER range's upper bound, so the timer
            // and IDX_SUPERTASTO ranges meet without a gap.
            a = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI + general.MAX_NUM_CHIAVI +
                general.MAX_NUM_TASTIERE + general.MAX_NUM_PROXI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_TELEFONO + general.MAX_NUM_TIMERS;
            // The final range has a fixed width of 3 written as a literal rather than taken from a
            // general.MAX_NUM_* value. Under the assumed values it covers [115, 118), and only a
            // change to this literal alters its size.
            b = general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING + general.MAX_NUM_ZONE + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_ZONE + general.MAX_NUM_ZONE_DOUBLING +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_CODICI + general.MAX_NUM_CHIAVI +
                general.MAX_NUM_TASTIERE + general.MAX_NUM_PROXI + general.MAX_NUM_PARTIZIONI + general.MAX_NUM_PARTIZIONI +
                general.MAX_NUM_TELEFONO + general.MAX_NUM_TIMERS + 3;
            if (IDEvento >= a && IDEvento < b)
                return general.IDX_SUPERTASTO;

            // Reached only when every test has failed. That happens when IDEvento is at or above
            // the last b (118 under the assumed values), or, given non-negative MAX_NUM_* values,
            // below 0. In that case the raw ID is returned rather than an IDX_* constant.
            return IDEvento;
        }
    }
}
