/*
 * Copies one row of ultraGrid1 back into the in-memory zone tables held in _ram. The row's "_ID"
 * cell picks the slot. The description goes into _ram.Descrizioni.logici at that slot, and the
 * zone type, cycle count, area flags and option flags go into _ram.Zone. _Cliente.Modello picks
 * the column layout: models 0, 1 and 4 read five area flags and then five option flags, while
 * models 2, 3 and 5 read ten area flags, which moves the option columns from 16–20 to 21–25. Any
 * exception is caught and ignored, and fields already written for the row keep their new values.
 */
using System;
using System.Windows.Forms;

namespace Centrale2
{
	public partial class riepilogo_generico : Form
	{
		/// <summary>
		/// i is a grid row index and may be out of range, which throws into the catch. Apart from
		/// "_ID", every cell is read by fixed position, so the grid's column order must match the
		/// positions used below for the current model.
		/// </summary>
		private void formToStructZona(int i)
		{
			// Starts at 0 so the variable has a value even if the conversion below throws before
			// assigning it.
			byte b3 = 0;
			try
			{
				// Convert.ToByte turns a null cell into 0 and throws OverflowException outside
				// 0–255; the catch then skips the whole row. The byte indexes both
				// _ram.Descrizioni.logici and _ram.Zone, so an id beyond either array's length
				// throws partway through a branch.
				b3 = Convert.ToByte(ultraGrid1.Rows[i].Cells["_ID"].Value);
				// Models 0 and 1 are tested by separate ifs, and model 4 starts its own else-if
				// chain. Because the tested values differ, at most one block runs for a given
				// Modello.
				if (_Cliente.Modello == 0)
				{
					// Convert.ToString maps a null cell to an empty string, so a blank description
					// cell clears the stored text instead of leaving it unchanged.
					_ram.Descrizioni.logici[b3].descrizione = Convert.ToString(ultraGrid1.Rows[i].Cells[0].Value);
					// Only columns 0, 2 and 4 feed the scalar fields; cells 1, 3 and 5 to 10 are
					// not read by this method.
					_ram.Zone[b3].tipo_zona = Convert.ToByte(ultraGrid1.Rows[i].Cells[2].Value);
					_ram.Zone[b3].cicli = Convert.ToByte(ultraGrid1.Rows[i].Cells[4].Value);
					// The mask is cleared first so positions not covered by the checkbox columns
					// end up 0. Each call below takes the running value and returns the updated
					// one, so earlier positions are kept.
					_ram.Zone[b3].Aree = 0;
					// Cell 11+n supplies position n, for n from 0 to 4. Convert.ToBoolean maps a
					// null cell to false. For example, with cells 11 and 13 checked and 12, 14, 15
					// clear, positions 0 and 2 get true and positions 1, 3, 4 get false.
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 0, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[11].Value));
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 1, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[12].Value));
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 2, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[13].Value));
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 3, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[14].Value));
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 4, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[15].Value));
					// opzioni is rebuilt with SetBit rather than SetBit16 and is reset the same
					// way. In this layout, cells 16–20 give positions 0–4.
					_ram.Zone[b3].opzioni = 0;
					_ram.Zone[b3].opzioni = myLib.general.SetBit(_ram.Zone[b3].opzioni, 0, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[16].Value));
					_ram.Zone[b3].opzioni = myLib.general.SetBit(_ram.Zone[b3].opzioni, 1, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[17].Value));
					_ram.Zone[b3].opzioni = myLib.general.SetBit(_ram.Zone[b3].opzioni, 2, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[18].Value));
					_ram.Zone[b3].opzioni = myLib.general.SetBit(_ram.Zone[b3].opzioni, 3, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[19].Value));
					_ram.Zone[b3].opzioni = myLib.general.SetBit(_ram.Zone[b3].opzioni, 4, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[20].Value));
				}
                // Model 1 uses the same columns and positions as model 0.
                if (_Cliente.Modello == 1)
				{
					_ram.Descrizioni.logici[b3].descrizione = Convert.ToString(ultraGrid1.Rows[i].Cells[0].Value);
					_ram.Zone[b3].tipo_zona = Convert.ToByte(ultraGrid1.Rows[i].Cells[2].Value);
					_ram.Zone[b3].cicli = Convert.ToByte(ultraGrid1.Rows[i].Cells[4].Value);
					_ram.Zone[b3].Aree = 0;
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 0, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[11].Value));
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 1, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[12].Value));
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 2, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[13].Value));
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 3, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[14].Value));
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 4, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[15].Value));
					_ram.Zone[b3].opzioni = 0;
					_ram.Zone[b3].opzioni = myLib.general.SetBit(_ram.Zone[b3].opzioni, 0, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[16].Value));
					_ram.Zone[b3].opzioni = myLib.general.SetBit(_ram.Zone[b3].opzioni, 1, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[17].Value));
					_ram.Zone[b3].opzioni = myLib.general.SetBit(_ram.Zone[b3].opzioni, 2, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[18].Value));
					_ram.Zone[b3].opzioni = myLib.general.SetBit(_ram.Zone[b3].opzioni, 3, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[19].Value));
					_ram.Zone[b3].opzioni = myLib.general.SetBit(_ram.Zone[b3].opzioni, 4, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[20].Value));
				}
                // Model 4 also uses the five-area layout. This if heads the else-if chain that
                // covers models 2, 3 and 5.
                if (_Cliente.Modello == 4)
				{
					_ram.Descrizioni.logici[b3].descrizione = Convert.ToString(ultraGrid1.Rows[i].Cells[0].Value);
					_ram.Zone[b3].tipo_zona = Convert.ToByte(ultraGrid1.Rows[i].Cells[2].Value);
					_ram.Zone[b3].cicli = Convert.ToByte(ultraGrid1.Rows[i].Cells[4].Value);
					_ram.Zone[b3].Aree = 0;
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 0, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[11].Value));
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 1, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[12].Value));
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 2, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[13].Value));
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 3, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[14].Value));
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 4, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[15].Value));
					_ram.Zone[b3].opzioni = 0;
					_ram.Zone[b3].opzioni = myLib.general.SetBit(_ram.Zone[b3].opzioni, 0, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[16].Value));
					_ram.Zone[b3].opzioni = myLib.general.SetBit(_ram.Zone[b3].opzioni, 1, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[17].Value));
					_ram.Zone[b3].opzioni = myLib.general.SetBit(_ram.Zone[b3].opzioni, 2, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[18].Value));
					_ram.Zone[b3].opzioni = myLib.general.SetBit(_ram.Zone[b3].opzioni, 3, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[19].Value));
					_ram.Zone[b3].opzioni = myLib.general.SetBit(_ram.Zone[b3].opzioni, 4, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[20].Value));
				}
				else if (_Cliente.Modello == 2)
				{
					// Models 2, 3 and 5 have ten area columns: cells 11–20 supply Aree positions
					// 0–9, and the option columns shift to 21–25.
					_ram.Descrizioni.logici[b3].descrizione = Convert.ToString(ultraGrid1.Rows[i].Cells[0].Value);
					_ram.Zone[b3].tipo_zona = Convert.ToByte(ultraGrid1.Rows[i].Cells[2].Value);
					_ram.Zone[b3].cicli = Convert.ToByte(ultraGrid1.Rows[i].Cells[4].Value);
					// Cleared for the same reason as in the five-area branches; only positions 0–9
					// can end up set.
					_ram.Zone[b3].Aree = 0;
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 0, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[11].Value));
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 1, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[12].Value));
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 2, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[13].Value));
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 3, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[14].Value));
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 4, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[15].Value));
					// Positions 5–9 are written only in the ten-area layouts. For example, cell 18
					// feeds position 7 and cell 20 feeds position 9.
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 5, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[16].Value));
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 6, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[17].Value));
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 7, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[18].Value));
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 8, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[19].Value));
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 9, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[20].Value));
					// The options still use five positions, now from cells 21 to 25; for example,
					// cell 23 feeds position 2.
					_ram.Zone[b3].opzioni = 0;
					_ram.Zone[b3].opzioni = myLib.general.SetBit(_ram.Zone[b3].opzioni, 0, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[21].Value));
					_ram.Zone[b3].opzioni = myLib.general.SetBit(_ram.Zone[b3].opzioni, 1, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[22].Value));
					_ram.Zone[b3].opzioni = myLib.general.SetBit(_ram.Zone[b3].opzioni, 2, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[23].Value));
					_ram.Zone[b3].opzioni = myLib.general.SetBit(_ram.Zone[b3].opzioni, 3, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[24].Value));
					_ram.Zone[b3].opzioni = myLib.general.SetBit(_ram.Zone[b3].opzioni, 4, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[25].Value));
				}
				else if (_Cliente.Modello == 3)
				{
					// Model 3 uses exactly the model 2 column and position mapping.
					_ram.Descrizioni.logici[b3].descrizione = Convert.ToString(ultraGrid1.Rows[i].Cells[0].Value);
					_ram.Zone[b3].tipo_zona = Convert.ToByte(ultraGrid1.Rows[i].Cells[2].Value);
					_ram.Zone[b3].cicli = Convert.ToByte(ultraGrid1.Rows[i].Cells[4].Value);
					_ram.Zone[b3].Aree = 0;
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 0, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[11].Value));
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 1, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[12].Value));
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 2, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[13].Value));
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 3, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[14].Value));
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 4, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[15].Value));
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 5, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[16].Value));
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 6, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[17].Value));
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 7, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[18].Value));
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 8, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[19].Value));
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 9, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[20].Value));
					_ram.Zone[b3].opzioni = 0;
					_ram.Zone[b3].opzioni = myLib.general.SetBit(_ram.Zone[b3].opzioni, 0, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[21].Value));
					_ram.Zone[b3].opzioni = myLib.general.SetBit(_ram.Zone[b3].opzioni, 1, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[22].Value));
					_ram.Zone[b3].opzioni = myLib.general.SetBit(_ram.Zone[b3].opzioni, 2, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[23].Value));
					_ram.Zone[b3].opzioni = myLib.general.SetBit(_ram.Zone[b3].opzioni, 3, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[24].Value));
					_ram.Zone[b3].opzioni = myLib.general.SetBit(_ram.Zone[b3].opzioni, 4, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[25].Value));
				}
				else if (_Cliente.Modello == 5)
				{
					// Model 5 also uses the model 2 mapping. A Modello value matched by no branch
					// converts the id and then writes nothing to the zone.
					_ram.Descrizioni.logici[b3].descrizione = Convert.ToString(ultraGrid1.Rows[i].Cells[0].Value);
					_ram.Zone[b3].tipo_zona = Convert.ToByte(ultraGrid1.Rows[i].Cells[2].Value);
					_ram.Zone[b3].cicli = Convert.ToByte(ultraGrid1.Rows[i].Cells[4].Value);
					_ram.Zone[b3].Aree = 0;
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 0, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[11].Value));
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 1, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[12].Value));
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 2, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[13].Value));
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 3, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[14].Value));
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 4, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[15].Value));
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 5, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[16].Value));
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 6, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[17].Value));
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 7, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[18].Value));
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 8, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[19].Value));
					_ram.Zone[b3].Aree = myLib.general.SetBit16(_ram.Zone[b3].Aree, 9, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[20].Value));
					// These are the row's last writes. If a conversion fails here, the
					// description, type, cycles and Aree keep their new values, and opzioni keeps
					// only the positions set so far, because the catch does not restore anything.
					_ram.Zone[b3].opzioni = 0;
					_ram.Zone[b3].opzioni = myLib.general.SetBit(_ram.Zone[b3].opzioni, 0, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[21].Value));
					_ram.Zone[b3].opzioni = myLib.general.SetBit(_ram.Zone[b3].opzioni, 1, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[22].Value));
					_ram.Zone[b3].opzioni = myLib.general.SetBit(_ram.Zone[b3].opzioni, 2, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[23].Value));
					_ram.Zone[b3].opzioni = myLib.general.SetBit(_ram.Zone[b3].opzioni, 3, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[24].Value));
					_ram.Zone[b3].opzioni = myLib.general.SetBit(_ram.Zone[b3].opzioni, 4, Convert.ToBoolean(ultraGrid1.Rows[i].Cells[25].Value));
				}
			}
			catch (Exception)
			{
			}
		}
	}
}
