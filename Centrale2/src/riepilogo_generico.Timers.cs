/*
 * Lays out the timer grid of the riepilogo_generico form and copies its rows back into the _ram
 * structure. RidimensionaColonneTimers blanks every header caption except the first column's and
 * gives the named columns in band 0 fixed widths: a description column, fourteen day on/off
 * columns and ten exception start/stop columns. formToStructTimers walks the rows of
 * ultraDataSource1 in order and reads each cell by position, not by name. Cell 0 is the
 * description, cells 1 to 14 are the day on/off times, and cells 15 to 24 are the exception
 * start/stop moments. Any change to the column order of ultraDataSource1 must be matched in those
 * indexes.
 */
using System;
using System.Windows.Forms;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Centrale2
{
	/// <summary>
	/// Descrizione di riepilogo.
	/// </summary>
	public partial class riepilogo_generico : System.Windows.Forms.Form
	{
        #region templates riepilogo

        /// <summary>
        /// Sets only captions and widths on band 0. The widths are fixed pixel values and do not
        /// depend on the data. Every column named below must exist in band 0.
        /// </summary>
        private void RidimensionaColonneTimers()
        {
            // Cont starts at 1, so column 0 keeps its caption and every later column shows an
            // empty header.
            for (int Cont = 1; Cont < ultraGrid1.DisplayLayout.Bands[0].Columns.Count; Cont++)
            {
                ultraGrid1.DisplayLayout.Bands[0].Columns[Cont].Header.Caption = "";
            }
            // The description column gets 50, wider than the time columns that follow.
            ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Width = 50;
            // The fourteen day columns, DOM through SAB with an ORA_ON and ORA_OFF column each,
            // all get the same width of 37.
            ultraGrid1.DisplayLayout.Bands[0].Columns["_DOM_ORA_ON"].Width = 37;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_DOM_ORA_OFF"].Width = 37;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_LUN_ORA_ON"].Width = 37;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_LUN_ORA_OFF"].Width = 37;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_MAR_ORA_ON"].Width = 37;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_MAR_ORA_OFF"].Width = 37;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_MER_ORA_ON"].Width = 37;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_MER_ORA_OFF"].Width = 37;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_GIO_ORA_ON"].Width = 37;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_GIO_ORA_OFF"].Width = 37;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_VEN_ORA_ON"].Width = 37;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_VEN_ORA_OFF"].Width = 37;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_SAB_ORA_ON"].Width = 37;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_SAB_ORA_OFF"].Width = 37;
            // The ten exception columns, an ATT and DIS pair for each of 1 to 5, get 40. That is a
            // little more room than the day columns.
            ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_1_ATT"].Width = 40;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_1_DIS"].Width = 40;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_2_ATT"].Width = 40;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_2_DIS"].Width = 40;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_3_ATT"].Width = 40;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_3_DIS"].Width = 40;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_4_ATT"].Width = 40;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_4_DIS"].Width = 40;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_5_ATT"].Width = 40;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_EXC_5_DIS"].Width = 40;
        }

        /// <summary>
        /// Row index cont is also the index into _ram.Descrizioni.timers and _ram.Timers, so grid
        /// row n always overwrites timer n. Both arrays must hold at least as many entries as
        /// ultraDataSource1 has rows. Entries beyond the row count are left untouched.
        /// </summary>
        private void formToStructTimers()
        {
          // cont is a Byte, so the loop depends on the row count staying within the range a Byte
          // can index.
          for(Byte cont = 0; cont < ultraDataSource1.Rows.Count; cont++)
            {
                // Convert.ToString turns a null cell into an empty string instead of throwing.
                _ram.Descrizioni.timers[cont].descrizione = Convert.ToString(ultraDataSource1.Rows[cont].GetCellValue(0));
                // Each weekday uses two adjacent cells: week_days[d] reads its on time from cell
                // 2d+1 and its off time from cell 2d+2. For example, week_days[3] reads cells 7
                // and 8. Only Hour and Minute are kept and the date part is discarded. Hour (0 to
                // 23) and Minute (0 to 59) always fit in a Byte. A null cell converts to
                // DateTime.MinValue and so is stored as 00:00. A string cell is parsed with the
                // current culture, and an unparsable one throws.
                _ram.Timers[cont].week_days[0].h_on = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(1)).Hour;
                _ram.Timers[cont].week_days[0].min_on = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(1)).Minute;
                // The off time comes from the next cell, so a row whose off is earlier than its on
                // is copied as is, with no check.
                _ram.Timers[cont].week_days[0].h_off = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(2)).Hour;
                _ram.Timers[cont].week_days[0].min_off = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(2)).Minute;
                _ram.Timers[cont].week_days[1].h_on = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(3)).Hour;
                _ram.Timers[cont].week_days[1].min_on = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(3)).Minute;
                _ram.Timers[cont].week_days[1].h_off = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(4)).Hour;
                _ram.Timers[cont].week_days[1].min_off = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(4)).Minute;
                _ram.Timers[cont].week_days[2].h_on = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(5)).Hour;
                _ram.Timers[cont].week_days[2].min_on = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(5)).Minute;
                _ram.Timers[cont].week_days[2].h_off = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(6)).Hour;
                _ram.Timers[cont].week_days[2].min_off = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(6)).Minute;
                _ram.Timers[cont].week_days[3].h_on = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(7)).Hour;
                _ram.Timers[cont].week_days[3].min_on = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(7)).Minute;
                _ram.Timers[cont].week_days[3].h_off = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(8)).Hour;
                _ram.Timers[cont].week_days[3].min_off = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(8)).Minute;
                _ram.Timers[cont].week_days[4].h_on = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(9)).Hour;
                _ram.Timers[cont].week_days[4].min_on = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(9)).Minute;
                _ram.Timers[cont].week_days[4].h_off = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(10)).Hour;
                _ram.Timers[cont].week_days[4].min_off = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(10)).Minute;
                _ram.Timers[cont].week_days[5].h_on = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(11)).Hour;
                _ram.Timers[cont].week_days[5].min_on = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(11)).Minute;
                _ram.Timers[cont].week_days[5].h_off = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(12)).Hour;
                _ram.Timers[cont].week_days[5].min_off = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(12)).Minute;
                _ram.Timers[cont].week_days[6].h_on = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(13)).Hour;
                _ram.Timers[cont].week_days[6].min_on = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(13)).Minute;
                _ram.Timers[cont].week_days[6].h_off = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(14)).Hour;
                _ram.Timers[cont].week_days[6].min_off = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(14)).Minute;

                // Exception k reads its start from cell 15+2k and its stop from cell 16+2k, so
                // exceptions[0] uses cells 15 and 16. The start cell supplies the day, the month
                // and the on hour and minute, and the year is dropped. Day (1 to 31) and month (1
                // to 12) fit in a Byte. Only this start day is read through
                // myLib.general.ConvertiToDateTime; every other field in the method uses
                // Convert.ToDateTime.
                _ram.Timers[cont].exceptions[0].giorno_start = (Byte)myLib.general.ConvertiToDateTime(ultraDataSource1.Rows[cont].GetCellValue(15)).Day;
                // The month of the start cell goes to mese_start; it comes from the same cell
                // value as the day above, converted a second time.
                _ram.Timers[cont].exceptions[0].mese_start = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(15)).Month;
                _ram.Timers[cont].exceptions[0].giorno.h_on = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(15)).Hour;
                _ram.Timers[cont].exceptions[0].giorno.min_on = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(15)).Minute;
                // The stop cell supplies giorno_stop, mese_stop and the off time inside giorno.
                // The on and off times of an exception therefore share the single giorno entry.
                _ram.Timers[cont].exceptions[0].giorno_stop = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(16)).Day;
                _ram.Timers[cont].exceptions[0].mese_stop = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(16)).Month;
                _ram.Timers[cont].exceptions[0].giorno.h_off = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(16)).Hour;
                _ram.Timers[cont].exceptions[0].giorno.min_off = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(16)).Minute;

                // exceptions[1] follows the same pattern with cells 17 for the start and 18 for
                // the stop.
                _ram.Timers[cont].exceptions[1].giorno_start = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(17)).Day;
                _ram.Timers[cont].exceptions[1].mese_start = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(17)).Month;
                _ram.Timers[cont].exceptions[1].giorno.h_on = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(17)).Hour;
                _ram.Timers[cont].exceptions[1].giorno.min_on = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(17)).Minute;
                _ram.Timers[cont].exceptions[1].giorno_stop = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(18)).Day;
                _ram.Timers[cont].exceptions[1].mese_stop = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(18)).Month;
                _ram.Timers[cont].exceptions[1].giorno.h_off = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(18)).Hour;
                _ram.Timers[cont].exceptions[1].giorno.min_off = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(18)).Minute;

                // exceptions[2] reads cells 19 for the start and 20 for the stop.
                _ram.Timers[cont].exceptions[2].giorno_start = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(19)).Day;
                _ram.Timers[cont].exceptions[2].mese_start = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(19)).Month;
                _ram.Timers[cont].exceptions[2].giorno.h_on = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(19)).Hour;
                _ram.Timers[cont].exceptions[2].giorno.min_on = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(19)).Minute;
                _ram.Timers[cont].exceptions[2].giorno_stop = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(20)).Day;
                _ram.Timers[cont].exceptions[2].mese_stop = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(20)).Month;
                _ram.Timers[cont].exceptions[2].giorno.h_off = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(20)).Hour;
                _ram.Timers[cont].exceptions[2].giorno.min_off = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(20)).Minute;

                // exceptions[3] reads cells 21 for the start and 22 for the stop.
                _ram.Timers[cont].exceptions[3].giorno_start = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(21)).Day;
                _ram.Timers[cont].exceptions[3].mese_start = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(21)).Month;
                _ram.Timers[cont].exceptions[3].giorno.h_on = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(21)).Hour;
                _ram.Timers[cont].exceptions[3].giorno.min_on = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(21)).Minute;
                _ram.Timers[cont].exceptions[3].giorno_stop = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(22)).Day;
                _ram.Timers[cont].exceptions[3].mese_stop = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(22)).Month;
                _ram.Timers[cont].exceptions[3].giorno.h_off = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(22)).Hour;
                _ram.Timers[cont].exceptions[3].giorno.min_off = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(22)).Minute;

                // exceptions[4] reads cells 23 for the start and 24 for the stop. Cell 24 is the
                // highest index read, so every row needs at least 25 cells.
                _ram.Timers[cont].exceptions[4].giorno_start = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(23)).Day;
                _ram.Timers[cont].exceptions[4].mese_start = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(23)).Month;
                _ram.Timers[cont].exceptions[4].giorno.h_on = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(23)).Hour;
                _ram.Timers[cont].exceptions[4].giorno.min_on = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(23)).Minute;
                _ram.Timers[cont].exceptions[4].giorno_stop = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(24)).Day;
                _ram.Timers[cont].exceptions[4].mese_stop = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(24)).Month;
                // This is the last field written for the row. Since conversions run in order, an
                // exception thrown on any cell leaves earlier fields of this row, and all earlier
                // rows, already written to _ram.
                _ram.Timers[cont].exceptions[4].giorno.h_off = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(24)).Hour;
                _ram.Timers[cont].exceptions[4].giorno.min_off = (Byte)Convert.ToDateTime(ultraDataSource1.Rows[cont].GetCellValue(24)).Minute;

            }

        }
        #endregion


    }
}
