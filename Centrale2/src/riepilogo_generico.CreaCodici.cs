/*
 * Fills the codes summary grid. The data source is emptied first. Then, depending on
 * _Cliente.Modello, one branch defines twenty-one columns, adds one row per code slot read from
 * _ram, groups the grid columns under five headers and sets check box, drop-down, caption and
 * color options. Models 0 to 5 each have a branch, and all six run the same steps with the same
 * keys, bits and string ids. Any other model adds no columns and no rows. After the switch, the
 * code always sizes the columns and installs a HeaderDrawCodici draw filter built from _datiglob,
 * _ram and the model number.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace Centrale2 {
	public partial class riepilogo_generico : System.Windows.Forms.Form {
		/// <summary>
		/// Builds the whole codes view from the current contents of _ram and returns nothing; the
		/// results stay in ultraDataSource1 and ultraGrid1. It reads _ram, _datiglob and _Cliente
		/// without checking them, so they must be set before it is called.
		/// </summary>
		private void CreaRiepilogoCodici() {
			// The five group references start as null and are assigned only inside a model branch.
			// For a model outside 0 to 5 they stay null, and nothing after the switch reads them.
			Infragistics.Win.UltraWinGrid.UltraGridGroup grp_ini = null;
			Infragistics.Win.UltraWinGrid.UltraGridGroup grp_aree = null;
			Infragistics.Win.UltraWinGrid.UltraGridGroup grp_attributi = null;
			Infragistics.Win.UltraWinGrid.UltraGridGroup grp_abilitaz = null;
			Infragistics.Win.UltraWinGrid.UltraGridGroup grp_timer = null;
			
			// Rows are cleared before the switch. So a model with no branch still ends with an
			// empty data source, not with the rows of an earlier run.
			ultraDataSource1.Rows.Clear();			

			// band is only a shorter handle for ultraGrid1.DisplayLayout.Bands[0]. That is the
			// only grid band this method touches, and its groups are added through it.
			Infragistics.Win.UltraWinGrid.UltraGridBand band;
			// theColor is derived for each code from bits 3 and 4 of byte_opzioni. It starts at 0
			// and is declared outside the loop, so a code that matches none of the three tests
			// keeps the value set for the code before it.
			byte theColor=0;
			// i is a byte and serves as the code index in every branch's loop. The shown row
			// number is computed as i+1 in int arithmetic.
			byte i;

			// The data source band gets the key RIGHE before any of its columns are added.
			ultraDataSource1.Band.Key="RIGHE";

			// Each case label from 0 to 5 has its own block, and the blocks differ only in layout,
			// not in behavior. A change to columns, bits or captions must be made in all six
			// blocks to keep the models alike.
			switch (_Cliente.Modello) {
				// Model 0 sets the reference layout that the other five branches repeat step for
				// step.
				case 0:

					{
						// These keys are the ones the layout code below looks up on Bands[0].
						// Renaming one here without renaming it there leaves that lookup without a
						// match. _NUMERO is marked read-only at the data source, which keeps the
						// row number out of editing.
						ultraDataSource1.Band.Columns.Add("_NUMERO").ReadOnly = Infragistics.Win.DefaultableBoolean.True;
						// _DESCRIZIONE receives the text of _ram.Descrizioni.codici[i]; later its
						// grid column limits typed input to 16 characters.
						ultraDataSource1.Band.Columns.Add("_DESCRIZIONE");
						// _A1 to _A5 take bits 0 to 4 of the code's aree field, one column per bit
						// in that order.
						ultraDataSource1.Band.Columns.Add("_A1");
						ultraDataSource1.Band.Columns.Add("_A2");
						ultraDataSource1.Band.Columns.Add("_A3");
						ultraDataSource1.Band.Columns.Add("_A4");
						ultraDataSource1.Band.Columns.Add("_A5");
						// _UTENTE_PRIMARIO, _FILTRO_SU_AREE and _RONDA take bits 0, 1 and 2 of
						// byte_opzioni, in that order.
						ultraDataSource1.Band.Columns.Add("_UTENTE_PRIMARIO");
						ultraDataSource1.Band.Columns.Add("_FILTRO_SU_AREE");
						ultraDataSource1.Band.Columns.Add("_RONDA");
						// _TIMER holds the timer value exactly as read from _ram.Codici[i].timer;
						// the grid shows it through a drop-down list.
						ultraDataSource1.Band.Columns.Add("_TIMER");
						// The ten columns from _MENU_GEST_ALLARMI to _RICH_STRAORD take bits 0 to
						// 9 of menu_abilitati, in the order they are added here.
						ultraDataSource1.Band.Columns.Add("_MENU_GEST_ALLARMI");
						ultraDataSource1.Band.Columns.Add("_MENU_INSERIMENTI");
						ultraDataSource1.Band.Columns.Add("_MENU_ATTIVAZIONI");
						ultraDataSource1.Band.Columns.Add("_MENU_VISUALIZZAZ");
						ultraDataSource1.Band.Columns.Add("_MENU_CONTR_USCITE");
						ultraDataSource1.Band.Columns.Add("_MENU_DATA_ORA");
						ultraDataSource1.Band.Columns.Add("_MENU_IMP_TAST");
						ultraDataSource1.Band.Columns.Add("_MENU_CAMBIO_PIN");
						ultraDataSource1.Band.Columns.Add("_RICH_TELEASS");
						ultraDataSource1.Band.Columns.Add("_RICH_STRAORD");

						// Adds one row for each code slot, from index 0 to general.MAX_NUM_CODICI
						// minus 1. _ram.Codici and _ram.Descrizioni.codici are both read at index
						// i, so each must hold at least that many entries.
						for (i = 0; i < general.MAX_NUM_CODICI; i++)
							{
							// Both bit 4 and bit 3 clear gives 0. For example, a byte_opzioni of
							// 0x00, with bits counted from 0 as IsBitSet takes them, matches only
							// this test.
							if (!myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, (byte)4) &&
								!myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, (byte)3))
								theColor = 0;
							// Bit 3 set with bit 4 clear gives 1. A byte_opzioni of 0x08 matches
							// here, and so does 0x0F, since bits 5 and up and bits 0 to 2 play no
							// part in these tests.
							if (!myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, (byte)4) &&
								myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, (byte)3))
								theColor = 1;
							// Bit 4 set with bit 3 clear gives 2, as for 0x10. With both bits set,
							// as in 0x18, none of the three tests match and theColor is left
							// unchanged.
							if (myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, (byte)4) &&
								!myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, (byte)3))
								theColor = 2;

							// Values are positional: the twenty-one entries follow the twenty-one
							// columns added above, so a new column needs its value at the same
							// position. For example, if IsBitSet16 reports bits 0 and 2 of aree as
							// set, _A1 and _A3 get true and _A2, _A4 and _A5 get false. The number
							// for i = 0 is the string "1".
							ultraDataSource1.Rows.Add(new object[] {
								System.Convert.ToString(i+1),
								_ram.Descrizioni.codici[i].descrizione,
								myLib.general.IsBitSet16(_ram.Codici[i].aree, 0),
								myLib.general.IsBitSet16(_ram.Codici[i].aree, 1),
								myLib.general.IsBitSet16(_ram.Codici[i].aree, 2),
								myLib.general.IsBitSet16(_ram.Codici[i].aree, 3),
								myLib.general.IsBitSet16(_ram.Codici[i].aree, 4),
								myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, 0),
								myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, 1),
								myLib.general.IsBitSet16(_ram.Codici[i].opzioni.byte_opzioni, 2),
								_ram.Codici[i].timer,
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 0),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 1),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 2),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 3),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 4),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 5),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 6),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 7),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 8),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 9)
								});
							}

						// Lets each column caption in band 0 take up to ten lines of header text.
						ultraGrid1.DisplayLayout.Bands[0].ColHeaderLines = 10;
						// From here on the layout is applied to band 0 of the grid, looked up by
						// the same column keys given to the data source.
						band = ultraGrid1.DisplayLayout.Bands[0]; 

						// Groups are added left to right: ini, then areas, options, timer and menu
						// flags. ini and timer get an empty caption, so only the other three show
						// group text.
						grp_ini	= band.Groups.Add("ini", "");
						// Adding a column to a group places it under that group's header. The
						// order of these calls sets the order inside the group, so the number
						// comes before the description.
						grp_ini.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_NUMERO"]);
						// The description column joins the number column in the first group, which
						// keeps the two identifying fields side by side.
						grp_ini.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"]);

						// The area group caption is looked up by CercaStringa in
						// _datiglob.StringheGlobali, using the numeric arguments given here. Every
						// caption in this method is taken from that table the same way, with no
						// fixed text in the code.
						grp_aree = band.Groups.Add("aree", myLib.StringheFunct.CercaStringa(9001, _datiglob.StringheGlobali, 101, true));
						grp_aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A1"]);
						grp_aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A2"]);
						grp_aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A3"]);
						grp_aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A4"]);
						grp_aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A5"]);

						// The options group has the key opzioni while its variable is
						// grp_attributi. Any later lookup of this group by key must use opzioni.
						grp_attributi = band.Groups.Add("opzioni", myLib.StringheFunct.CercaStringa(9045, _datiglob.StringheGlobali, 0, true));
						grp_attributi.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_UTENTE_PRIMARIO"]);
						grp_attributi.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_FILTRO_SU_AREE"]);
						grp_attributi.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_RONDA"]);

						// The timer column gets a group of its own, with an empty caption, placed
						// between the options group and the menu flags group.
						grp_timer = band.Groups.Add("timer", "");
						grp_timer.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMER"]);

						// The ten menu and request columns go under the abilitazioni group in the
						// same order as bits 0 to 9 of menu_abilitati.
						grp_abilitaz = band.Groups.Add("abilitazioni", myLib.StringheFunct.CercaStringa(9057, _datiglob.StringheGlobali, 0, true));
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_GEST_ALLARMI"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_INSERIMENTI"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_ATTIVAZIONI"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_VISUALIZZAZ"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_CONTR_USCITE"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_DATA_ORA"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_IMP_TAST"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_CAMBIO_PIN"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_RICH_TELEASS"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_RICH_STRAORD"]);

						// Limits typed text in a description cell to 16 characters. The value
						// already taken from _ram is loaded as it is.
						ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].MaxLength = 16;
						// Each boolean column is drawn as a check box, so the true or false
						// results of the bit tests show as checked or unchecked.
						ultraGrid1.DisplayLayout.Bands[0].Columns["_A1"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_A2"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_A3"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_A4"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_A5"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_UTENTE_PRIMARIO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_FILTRO_SU_AREE"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_RONDA"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						// The DropDownList style limits the timer cell to the entries of its value
						// list. The cell shows the list text that matches the stored timer value.
						ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMER"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
						// The value list comes from GetTimer, which is called once in each branch
						// that runs.
						ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMER"].ValueList = GetTimer();
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_GEST_ALLARMI"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_INSERIMENTI"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_ATTIVAZIONI"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_VISUALIZZAZ"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_CONTR_USCITE"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_DATA_ORA"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_IMP_TAST"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_CAMBIO_PIN"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_RICH_TELEASS"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_RICH_STRAORD"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;

						ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].MaxLength = 16;

						// Only three column captions are set in this method: number, description
						// and timer. Each comes from the string table.
						ultraGrid1.DisplayLayout.Bands[0].Columns["_NUMERO"].Header.Caption = myLib.StringheFunct.CercaStringa(9189, _datiglob.StringheGlobali, 0, true); 
						ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Header.Caption = myLib.StringheFunct.CercaStringa(9005, _datiglob.StringheGlobali, 0, true);
						// The timer caption uses the same first argument, 9001, as the area group
						// caption, with 106 in place of 101 as its index.
						ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMER"].Header.Caption = myLib.StringheFunct.CercaStringa(9001, _datiglob.StringheGlobali, 106, true);

						// Every cell of the read-only number column gets a LightSteelBlue
						// background, which sets it apart from the editable columns.
						ultraGrid1.DisplayLayout.Bands[0].Columns["_NUMERO"].CellAppearance.BackColor = System.Drawing.Color.LightSteelBlue;

					}

					// Ends model 0. Only the resize call and draw filter after the switch follow.
					break;

				// Model 1 defines the same columns and rows and builds the same layout as model 0.
				case 1:

					{
						// The column keys match model 0 exactly. The later grid lookups and the
						// draw filter run the same way whichever model filled the columns.
						ultraDataSource1.Band.Columns.Add("_NUMERO").ReadOnly = Infragistics.Win.DefaultableBoolean.True;
						ultraDataSource1.Band.Columns.Add("_DESCRIZIONE");
						ultraDataSource1.Band.Columns.Add("_A1");
						ultraDataSource1.Band.Columns.Add("_A2");
						ultraDataSource1.Band.Columns.Add("_A3");
						ultraDataSource1.Band.Columns.Add("_A4");
						ultraDataSource1.Band.Columns.Add("_A5");
						ultraDataSource1.Band.Columns.Add("_UTENTE_PRIMARIO");
						ultraDataSource1.Band.Columns.Add("_FILTRO_SU_AREE");
						ultraDataSource1.Band.Columns.Add("_RONDA");
						// _TIMER is the eleventh column, so in each row it takes the eleventh
						// value, the raw timer, right after the three option flags.
						ultraDataSource1.Band.Columns.Add("_TIMER");
						ultraDataSource1.Band.Columns.Add("_MENU_GEST_ALLARMI");
						ultraDataSource1.Band.Columns.Add("_MENU_INSERIMENTI");
						ultraDataSource1.Band.Columns.Add("_MENU_ATTIVAZIONI");
						ultraDataSource1.Band.Columns.Add("_MENU_VISUALIZZAZ");
						ultraDataSource1.Band.Columns.Add("_MENU_CONTR_USCITE");
						ultraDataSource1.Band.Columns.Add("_MENU_DATA_ORA");
						ultraDataSource1.Band.Columns.Add("_MENU_IMP_TAST");
						ultraDataSource1.Band.Columns.Add("_MENU_CAMBIO_PIN");
						ultraDataSource1.Band.Columns.Add("_RICH_TELEASS");
						ultraDataSource1.Band.Columns.Add("_RICH_STRAORD");

						// For i = 0 the row number is "1". The last row's number is MAX_NUM_CODICI
						// as text, since the loop stops one index before that value.
						for (i = 0; i < general.MAX_NUM_CODICI; i++)
							{
							// The colour value depends only on bits 3 and 4. Other option bits,
							// such as bits 0 to 2 shown in the option columns, leave it
							// unaffected.
							if (!myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, (byte)4) &&
								!myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, (byte)3))
								theColor = 0;
							// A code with byte_opzioni 0x09 has bits 0 and 3 set. It gets 1 here,
							// and its _UTENTE_PRIMARIO cell is also checked.
							if (!myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, (byte)4) &&
								myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, (byte)3))
								theColor = 1;
							// A code with byte_opzioni 0x14 has bits 2 and 4 set. It gets 2 here,
							// and its _RONDA cell reads true from bit 2.
							if (myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, (byte)4) &&
								!myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, (byte)3))
								theColor = 2;

							// The description is read from _ram.Descrizioni.codici[i], a different
							// array from _ram.Codici[i] but at the same index. The two must refer
							// to the same code slot for a row to be consistent.
							ultraDataSource1.Rows.Add(new object[] {
								System.Convert.ToString(i+1),
								_ram.Descrizioni.codici[i].descrizione,
								myLib.general.IsBitSet16(_ram.Codici[i].aree, 0),
								myLib.general.IsBitSet16(_ram.Codici[i].aree, 1),
								myLib.general.IsBitSet16(_ram.Codici[i].aree, 2),
								myLib.general.IsBitSet16(_ram.Codici[i].aree, 3),
								myLib.general.IsBitSet16(_ram.Codici[i].aree, 4),
								myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, 0),
								myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, 1),
								myLib.general.IsBitSet16(_ram.Codici[i].opzioni.byte_opzioni, 2),
								_ram.Codici[i].timer,
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 0),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 1),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 2),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 3),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 4),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 5),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 6),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 7),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 8),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 9)
								});
							}

						// The header height of ten lines is set after the rows exist and before
						// the groups are built, the same order as in model 0.
						ultraGrid1.DisplayLayout.Bands[0].ColHeaderLines = 10;
						band = ultraGrid1.DisplayLayout.Bands[0]; 

						// An empty caption still creates the group. Its two columns show under a
						// blank group header.
						grp_ini	= band.Groups.Add("ini", "");
						grp_ini.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_NUMERO"]);
						grp_ini.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"]);

						// The area group holds five columns, matching bits 0 to 4 of aree. A sixth
						// area would need a new column, a new row value and a new entry here.
						grp_aree = band.Groups.Add("aree", myLib.StringheFunct.CercaStringa(9001, _datiglob.StringheGlobali, 101, true));
						grp_aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A1"]);
						grp_aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A2"]);
						grp_aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A3"]);
						grp_aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A4"]);
						grp_aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A5"]);

						// The three option columns are grouped under the caption looked up with
						// 9045.
						grp_attributi = band.Groups.Add("opzioni", myLib.StringheFunct.CercaStringa(9045, _datiglob.StringheGlobali, 0, true));
						grp_attributi.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_UTENTE_PRIMARIO"]);
						grp_attributi.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_FILTRO_SU_AREE"]);
						grp_attributi.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_RONDA"]);

						grp_timer = band.Groups.Add("timer", "");
						grp_timer.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMER"]);

						// The menu flags group caption comes from the 9057 entry of the string
						// table.
						grp_abilitaz = band.Groups.Add("abilitazioni", myLib.StringheFunct.CercaStringa(9057, _datiglob.StringheGlobali, 0, true));
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_GEST_ALLARMI"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_INSERIMENTI"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_ATTIVAZIONI"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_VISUALIZZAZ"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_CONTR_USCITE"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_DATA_ORA"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_IMP_TAST"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_CAMBIO_PIN"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_RICH_TELEASS"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_RICH_STRAORD"]);

						// The 16-character limit applies to edits in the grid cell only.
						ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].MaxLength = 16;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_A1"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_A2"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_A3"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_A4"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_A5"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_UTENTE_PRIMARIO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_FILTRO_SU_AREE"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_RONDA"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						// The timer is the only column here styled as a drop-down list. All the
						// other flag columns use check boxes.
						ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMER"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
						// The value list is set on the grid column, not on the data source column.
						// The data source keeps the raw timer value.
						ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMER"].ValueList = GetTimer();
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_GEST_ALLARMI"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_INSERIMENTI"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_ATTIVAZIONI"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_VISUALIZZAZ"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_CONTR_USCITE"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_DATA_ORA"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_IMP_TAST"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_CAMBIO_PIN"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_RICH_TELEASS"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_RICH_STRAORD"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						
						ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].MaxLength = 16;

						// The number header text comes from the 9189 entry.
						ultraGrid1.DisplayLayout.Bands[0].Columns["_NUMERO"].Header.Caption = myLib.StringheFunct.CercaStringa(9189, _datiglob.StringheGlobali, 0, true); 
						// The description header text comes from the 9005 entry.
						ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Header.Caption = myLib.StringheFunct.CercaStringa(9005, _datiglob.StringheGlobali, 0, true);
						ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMER"].Header.Caption = myLib.StringheFunct.CercaStringa(9001, _datiglob.StringheGlobali, 106, true);

						// The background is set through CellAppearance, so it applies to the cells
						// of the column rather than to its header.
						ultraGrid1.DisplayLayout.Bands[0].Columns["_NUMERO"].CellAppearance.BackColor = System.Drawing.Color.LightSteelBlue;
						 

					}
					// Ends model 1.
					break;

				// Model 4 is listed between models 1 and 2, but the order of case labels has no
				// effect on which branch runs. Its steps are identical to those of model 0.
				case 4:
					{

						// The data source band is still the one keyed RIGHE. All twenty-one
						// columns are added to it, in the same order as in every branch.
						ultraDataSource1.Band.Columns.Add("_NUMERO").ReadOnly = Infragistics.Win.DefaultableBoolean.True;
						ultraDataSource1.Band.Columns.Add("_DESCRIZIONE");
						ultraDataSource1.Band.Columns.Add("_A1");
						ultraDataSource1.Band.Columns.Add("_A2");
						ultraDataSource1.Band.Columns.Add("_A3");
						ultraDataSource1.Band.Columns.Add("_A4");
						ultraDataSource1.Band.Columns.Add("_A5");
						// The three option columns follow the five area columns, making them the
						// eighth, ninth and tenth values of each row.
						ultraDataSource1.Band.Columns.Add("_UTENTE_PRIMARIO");
						ultraDataSource1.Band.Columns.Add("_FILTRO_SU_AREE");
						ultraDataSource1.Band.Columns.Add("_RONDA");
						ultraDataSource1.Band.Columns.Add("_TIMER");
						ultraDataSource1.Band.Columns.Add("_MENU_GEST_ALLARMI");
						ultraDataSource1.Band.Columns.Add("_MENU_INSERIMENTI");
						ultraDataSource1.Band.Columns.Add("_MENU_ATTIVAZIONI");
						ultraDataSource1.Band.Columns.Add("_MENU_VISUALIZZAZ");
						ultraDataSource1.Band.Columns.Add("_MENU_CONTR_USCITE");
						ultraDataSource1.Band.Columns.Add("_MENU_DATA_ORA");
						ultraDataSource1.Band.Columns.Add("_MENU_IMP_TAST");
						ultraDataSource1.Band.Columns.Add("_MENU_CAMBIO_PIN");
						ultraDataSource1.Band.Columns.Add("_RICH_TELEASS");
						ultraDataSource1.Band.Columns.Add("_RICH_STRAORD");

						// The loop bound is general.MAX_NUM_CODICI, the same bound every model
						// uses, so every model shows the same number of rows.
						for (i = 0; i < general.MAX_NUM_CODICI; i++)
							{
							// A value of 0x07 sets bits 0 to 2 only. It gives 0 here while all
							// three option columns read true.
							if (!myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, (byte)4) &&
								!myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, (byte)3))
								theColor = 0;
							if (!myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, (byte)4) &&
								myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, (byte)3))
								theColor = 1;
							// If byte_opzioni were 0x18, this test and the two before it would all
							// fail, and the row would keep the previous theColor.
							if (myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, (byte)4) &&
								!myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, (byte)3))
								theColor = 2;

							// Each row pairs the flags of _ram.Codici[i] with the text of
							// _ram.Descrizioni.codici[i]. As an example, if IsBitSet16 reports
							// menu_abilitati bits 0 and 9 as set, only _MENU_GEST_ALLARMI and
							// _RICH_STRAORD are checked.
							ultraDataSource1.Rows.Add(new object[] {
								System.Convert.ToString(i+1),
								_ram.Descrizioni.codici[i].descrizione,
								myLib.general.IsBitSet16(_ram.Codici[i].aree, 0),
								myLib.general.IsBitSet16(_ram.Codici[i].aree, 1),
								myLib.general.IsBitSet16(_ram.Codici[i].aree, 2),
								myLib.general.IsBitSet16(_ram.Codici[i].aree, 3),
								myLib.general.IsBitSet16(_ram.Codici[i].aree, 4),
								myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, 0),
								myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, 1),
								myLib.general.IsBitSet16(_ram.Codici[i].opzioni.byte_opzioni, 2),
								_ram.Codici[i].timer,
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 0),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 1),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 2),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 3),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 4),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 5),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 6),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 7),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 8),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 9)
								});
							}

						// Same ten-line column header as the other models.
						ultraGrid1.DisplayLayout.Bands[0].ColHeaderLines = 10;
						band = ultraGrid1.DisplayLayout.Bands[0]; 

						// The ini group holds the number and the description, the two columns that
						// identify each row.
						grp_ini	= band.Groups.Add("ini", "");
						grp_ini.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_NUMERO"]);
						grp_ini.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"]);

						// The area group gets the same caption lookup, 9001 at index 101, as in
						// every branch.
						grp_aree = band.Groups.Add("aree", myLib.StringheFunct.CercaStringa(9001, _datiglob.StringheGlobali, 101, true));
						grp_aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A1"]);
						grp_aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A2"]);
						grp_aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A3"]);
						grp_aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A4"]);
						grp_aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A5"]);

						// grp_attributi is created with key opzioni and filled with bits 0 to 2 of
						// byte_opzioni.
						grp_attributi = band.Groups.Add("opzioni", myLib.StringheFunct.CercaStringa(9045, _datiglob.StringheGlobali, 0, true));
						grp_attributi.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_UTENTE_PRIMARIO"]);
						grp_attributi.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_FILTRO_SU_AREE"]);
						grp_attributi.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_RONDA"]);

						// The timer group key is timer, with an empty caption.
						grp_timer = band.Groups.Add("timer", "");
						grp_timer.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMER"]);

						// The abilitazioni group collects the ten menu_abilitati columns.
						grp_abilitaz = band.Groups.Add("abilitazioni", myLib.StringheFunct.CercaStringa(9057, _datiglob.StringheGlobali, 0, true));
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_GEST_ALLARMI"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_INSERIMENTI"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_ATTIVAZIONI"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_VISUALIZZAZ"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_CONTR_USCITE"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_DATA_ORA"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_IMP_TAST"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_CAMBIO_PIN"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_RICH_TELEASS"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_RICH_STRAORD"]);

						// The description edit limit is 16 characters.
						ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].MaxLength = 16;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_A1"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_A2"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_A3"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_A4"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_A5"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_UTENTE_PRIMARIO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_FILTRO_SU_AREE"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_RONDA"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						// The timer cell is limited to choices from the list.
						ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMER"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMER"].ValueList = GetTimer();
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_GEST_ALLARMI"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_INSERIMENTI"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_ATTIVAZIONI"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_VISUALIZZAZ"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_CONTR_USCITE"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_DATA_ORA"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_IMP_TAST"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_CAMBIO_PIN"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_RICH_TELEASS"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_RICH_STRAORD"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						
						ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].MaxLength = 16;

						// The number, description and timer captions use the same string ids here
						// as in the other models.
						ultraGrid1.DisplayLayout.Bands[0].Columns["_NUMERO"].Header.Caption = myLib.StringheFunct.CercaStringa(9189, _datiglob.StringheGlobali, 0, true); 
						ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Header.Caption = myLib.StringheFunct.CercaStringa(9005, _datiglob.StringheGlobali, 0, true);
						ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMER"].Header.Caption = myLib.StringheFunct.CercaStringa(9001, _datiglob.StringheGlobali, 106, true);

						// The number column is coloured after its caption is set; the two settings
						// do not depend on each other.
						ultraGrid1.DisplayLayout.Bands[0].Columns["_NUMERO"].CellAppearance.BackColor = System.Drawing.Color.LightSteelBlue;
						 

				}
				// Ends model 4.
				break;

				// Model 2 runs the same column, row and layout steps as model 0.
				case 2:
				{

						// The read-only flag on _NUMERO is set as the column is created, through
						// the column that Columns.Add returns.
						ultraDataSource1.Band.Columns.Add("_NUMERO").ReadOnly = Infragistics.Win.DefaultableBoolean.True;
						ultraDataSource1.Band.Columns.Add("_DESCRIZIONE");
						ultraDataSource1.Band.Columns.Add("_A1");
						ultraDataSource1.Band.Columns.Add("_A2");
						ultraDataSource1.Band.Columns.Add("_A3");
						ultraDataSource1.Band.Columns.Add("_A4");
						ultraDataSource1.Band.Columns.Add("_A5");
						ultraDataSource1.Band.Columns.Add("_UTENTE_PRIMARIO");
						ultraDataSource1.Band.Columns.Add("_FILTRO_SU_AREE");
						ultraDataSource1.Band.Columns.Add("_RONDA");
						ultraDataSource1.Band.Columns.Add("_TIMER");
						ultraDataSource1.Band.Columns.Add("_MENU_GEST_ALLARMI");
						ultraDataSource1.Band.Columns.Add("_MENU_INSERIMENTI");
						ultraDataSource1.Band.Columns.Add("_MENU_ATTIVAZIONI");
						ultraDataSource1.Band.Columns.Add("_MENU_VISUALIZZAZ");
						ultraDataSource1.Band.Columns.Add("_MENU_CONTR_USCITE");
						ultraDataSource1.Band.Columns.Add("_MENU_DATA_ORA");
						ultraDataSource1.Band.Columns.Add("_MENU_IMP_TAST");
						ultraDataSource1.Band.Columns.Add("_MENU_CAMBIO_PIN");
						ultraDataSource1.Band.Columns.Add("_RICH_TELEASS");
						ultraDataSource1.Band.Columns.Add("_RICH_STRAORD");

						// As in every branch, i advances by one per code slot and indexes both
						// _ram arrays.
						for (i = 0; i < general.MAX_NUM_CODICI; i++)
							{
							// The first test resets theColor to 0 only when both bits 4 and 3 are
							// clear.
							if (!myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, (byte)4) &&
								!myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, (byte)3))
								theColor = 0;
							// The second test gives 1 when only bit 3 of byte_opzioni is set.
							if (!myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, (byte)4) &&
								myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, (byte)3))
								theColor = 1;
							if (myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, (byte)4) &&
								!myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, (byte)3))
								theColor = 2;

							// The option flags use IsBitSet for bits 0 and 1 and IsBitSet16 for
							// bit 2, all read from the same byte_opzioni. The menu flags read bits
							// 0 to 9 of menu_abilitati, in the order of the ten menu columns.
							ultraDataSource1.Rows.Add(new object[] {
								System.Convert.ToString(i+1),
								_ram.Descrizioni.codici[i].descrizione,
								myLib.general.IsBitSet16(_ram.Codici[i].aree, 0),
								myLib.general.IsBitSet16(_ram.Codici[i].aree, 1),
								myLib.general.IsBitSet16(_ram.Codici[i].aree, 2),
								myLib.general.IsBitSet16(_ram.Codici[i].aree, 3),
								myLib.general.IsBitSet16(_ram.Codici[i].aree, 4),
								myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, 0),
								myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, 1),
								myLib.general.IsBitSet16(_ram.Codici[i].opzioni.byte_opzioni, 2),
								_ram.Codici[i].timer,
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 0),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 1),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 2),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 3),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 4),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 5),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 6),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 7),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 8),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 9)
								});
							}

						// Band 0 is the grid band that shows the RIGHE rows.
						ultraGrid1.DisplayLayout.Bands[0].ColHeaderLines = 10;
						band = ultraGrid1.DisplayLayout.Bands[0]; 

						// The groups are created in the same order as in model 0, so the
						// left-to-right order of the columns is the same.
						grp_ini	= band.Groups.Add("ini", "");
						grp_ini.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_NUMERO"]);
						grp_ini.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"]);

						// The five area columns keep their order, _A1 first and _A5 last.
						grp_aree = band.Groups.Add("aree", myLib.StringheFunct.CercaStringa(9001, _datiglob.StringheGlobali, 101, true));
						grp_aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A1"]);
						grp_aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A2"]);
						grp_aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A3"]);
						grp_aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A4"]);
						grp_aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A5"]);

						// _UTENTE_PRIMARIO, _FILTRO_SU_AREE and _RONDA keep the order of bits 0, 1
						// and 2.
						grp_attributi = band.Groups.Add("opzioni", myLib.StringheFunct.CercaStringa(9045, _datiglob.StringheGlobali, 0, true));
						grp_attributi.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_UTENTE_PRIMARIO"]);
						grp_attributi.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_FILTRO_SU_AREE"]);
						grp_attributi.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_RONDA"]);

						grp_timer = band.Groups.Add("timer", "");
						grp_timer.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMER"]);

						// The abilitazioni group takes the menu columns in the order of bits 0 to
						// 9.
						grp_abilitaz = band.Groups.Add("abilitazioni", myLib.StringheFunct.CercaStringa(9057, _datiglob.StringheGlobali, 0, true));
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_GEST_ALLARMI"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_INSERIMENTI"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_ATTIVAZIONI"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_VISUALIZZAZ"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_CONTR_USCITE"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_DATA_ORA"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_IMP_TAST"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_CAMBIO_PIN"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_RICH_TELEASS"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_RICH_STRAORD"]);

						ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].MaxLength = 16;
						// Check box style on _A1 to _A5 lets each area bit be shown and toggled in
						// its own cell.
						ultraGrid1.DisplayLayout.Bands[0].Columns["_A1"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_A2"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_A3"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_A4"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_A5"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_UTENTE_PRIMARIO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_FILTRO_SU_AREE"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_RONDA"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						// The timer column's drop-down is bound to the list from GetTimer on the
						// next line.
						ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMER"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMER"].ValueList = GetTimer();
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_GEST_ALLARMI"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_INSERIMENTI"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_ATTIVAZIONI"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_VISUALIZZAZ"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_CONTR_USCITE"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_DATA_ORA"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_IMP_TAST"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_CAMBIO_PIN"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_RICH_TELEASS"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_RICH_STRAORD"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						
						ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].MaxLength = 16;

						// The number header is looked up here, after the styles are set, as in the
						// other models.
						ultraGrid1.DisplayLayout.Bands[0].Columns["_NUMERO"].Header.Caption = myLib.StringheFunct.CercaStringa(9189, _datiglob.StringheGlobali, 0, true); 
						ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Header.Caption = myLib.StringheFunct.CercaStringa(9005, _datiglob.StringheGlobali, 0, true);
						ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMER"].Header.Caption = myLib.StringheFunct.CercaStringa(9001, _datiglob.StringheGlobali, 106, true);

						// The light steel blue number column marks the read-only part of each row.
						ultraGrid1.DisplayLayout.Bands[0].Columns["_NUMERO"].CellAppearance.BackColor = System.Drawing.Color.LightSteelBlue;
						 

					}

				// Ends model 2.
				break;

				// Model 3 repeats the model 0 steps with the same keys, bits and string ids.
				case 3:

						{
						// The column set for model 3 is the same twenty-one keys as every other
						// model.
						ultraDataSource1.Band.Columns.Add("_NUMERO").ReadOnly = Infragistics.Win.DefaultableBoolean.True;
						ultraDataSource1.Band.Columns.Add("_DESCRIZIONE");
						ultraDataSource1.Band.Columns.Add("_A1");
						ultraDataSource1.Band.Columns.Add("_A2");
						ultraDataSource1.Band.Columns.Add("_A3");
						ultraDataSource1.Band.Columns.Add("_A4");
						ultraDataSource1.Band.Columns.Add("_A5");
						ultraDataSource1.Band.Columns.Add("_UTENTE_PRIMARIO");
						ultraDataSource1.Band.Columns.Add("_FILTRO_SU_AREE");
						ultraDataSource1.Band.Columns.Add("_RONDA");
						ultraDataSource1.Band.Columns.Add("_TIMER");
						ultraDataSource1.Band.Columns.Add("_MENU_GEST_ALLARMI");
						ultraDataSource1.Band.Columns.Add("_MENU_INSERIMENTI");
						ultraDataSource1.Band.Columns.Add("_MENU_ATTIVAZIONI");
						ultraDataSource1.Band.Columns.Add("_MENU_VISUALIZZAZ");
						ultraDataSource1.Band.Columns.Add("_MENU_CONTR_USCITE");
						ultraDataSource1.Band.Columns.Add("_MENU_DATA_ORA");
						ultraDataSource1.Band.Columns.Add("_MENU_IMP_TAST");
						ultraDataSource1.Band.Columns.Add("_MENU_CAMBIO_PIN");
						ultraDataSource1.Band.Columns.Add("_RICH_TELEASS");
						ultraDataSource1.Band.Columns.Add("_RICH_STRAORD");

						// Rows for model 3 are added in index order, so row n shows code slot n
						// minus 1.
						for (i = 0; i < general.MAX_NUM_CODICI; i++)
							{
							// Only bits 3 and 4 of byte_opzioni are tested for theColor.
							if (!myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, (byte)4) &&
								!myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, (byte)3))
								theColor = 0;
							if (!myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, (byte)4) &&
								myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, (byte)3))
								theColor = 1;
							if (myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, (byte)4) &&
								!myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, (byte)3))
								theColor = 2;

							// The timer value is passed unchanged from _ram.Codici[i].timer. How
							// it is shown depends on the value list attached below.
							ultraDataSource1.Rows.Add(new object[] {
								System.Convert.ToString(i+1),
								_ram.Descrizioni.codici[i].descrizione,
								myLib.general.IsBitSet16(_ram.Codici[i].aree, 0),
								myLib.general.IsBitSet16(_ram.Codici[i].aree, 1),
								myLib.general.IsBitSet16(_ram.Codici[i].aree, 2),
								myLib.general.IsBitSet16(_ram.Codici[i].aree, 3),
								myLib.general.IsBitSet16(_ram.Codici[i].aree, 4),
								myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, 0),
								myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, 1),
								myLib.general.IsBitSet16(_ram.Codici[i].opzioni.byte_opzioni, 2),
								_ram.Codici[i].timer,
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 0),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 1),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 2),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 3),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 4),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 5),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 6),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 7),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 8),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 9)
								});
							}

						// Ten header lines leave room for wrapped captions in every column.
						ultraGrid1.DisplayLayout.Bands[0].ColHeaderLines = 10;
						band = ultraGrid1.DisplayLayout.Bands[0]; 

						// ini, the first group, shows no caption.
						grp_ini	= band.Groups.Add("ini", "");
						grp_ini.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_NUMERO"]);
						grp_ini.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"]);

						// The area group caption comes from the same lookup as in the other
						// models.
						grp_aree = band.Groups.Add("aree", myLib.StringheFunct.CercaStringa(9001, _datiglob.StringheGlobali, 101, true));
						grp_aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A1"]);
						grp_aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A2"]);
						grp_aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A3"]);
						grp_aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A4"]);
						grp_aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A5"]);

						// The option group of model 3 holds the same three columns.
						grp_attributi = band.Groups.Add("opzioni", myLib.StringheFunct.CercaStringa(9045, _datiglob.StringheGlobali, 0, true));
						grp_attributi.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_UTENTE_PRIMARIO"]);
						grp_attributi.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_FILTRO_SU_AREE"]);
						grp_attributi.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_RONDA"]);

						// The timer group holds only _TIMER.
						grp_timer = band.Groups.Add("timer", "");
						grp_timer.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMER"]);

						// The menu group has the same ten columns in the same order.
						grp_abilitaz = band.Groups.Add("abilitazioni", myLib.StringheFunct.CercaStringa(9057, _datiglob.StringheGlobali, 0, true));
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_GEST_ALLARMI"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_INSERIMENTI"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_ATTIVAZIONI"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_VISUALIZZAZ"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_CONTR_USCITE"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_DATA_ORA"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_IMP_TAST"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_CAMBIO_PIN"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_RICH_TELEASS"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_RICH_STRAORD"]);

						ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].MaxLength = 16;
						// _A1 to _A5 are check boxes in model 3 as well.
						ultraGrid1.DisplayLayout.Bands[0].Columns["_A1"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_A2"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_A3"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_A4"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_A5"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_UTENTE_PRIMARIO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_FILTRO_SU_AREE"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_RONDA"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						// The timer drop-down is set the same way as in the other models.
						ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMER"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMER"].ValueList = GetTimer();
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_GEST_ALLARMI"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_INSERIMENTI"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_ATTIVAZIONI"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_VISUALIZZAZ"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_CONTR_USCITE"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_DATA_ORA"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_IMP_TAST"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_CAMBIO_PIN"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_RICH_TELEASS"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_RICH_STRAORD"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						
						ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].MaxLength = 16;

						// The header captions for model 3 come from the same string ids.
						ultraGrid1.DisplayLayout.Bands[0].Columns["_NUMERO"].Header.Caption = myLib.StringheFunct.CercaStringa(9189, _datiglob.StringheGlobali, 0, true); 
						ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Header.Caption = myLib.StringheFunct.CercaStringa(9005, _datiglob.StringheGlobali, 0, true);
						ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMER"].Header.Caption = myLib.StringheFunct.CercaStringa(9001, _datiglob.StringheGlobali, 106, true);

						// The read-only number column gets the same background colour.
						ultraGrid1.DisplayLayout.Bands[0].Columns["_NUMERO"].CellAppearance.BackColor = System.Drawing.Color.LightSteelBlue;
						 

					}
				// Ends model 3.
				break;

				// Model 5, the last case listed, follows the same steps as model 0.
				case 5:

						{
						// The column keys and their order match all other models.
						ultraDataSource1.Band.Columns.Add("_NUMERO").ReadOnly = Infragistics.Win.DefaultableBoolean.True;
						ultraDataSource1.Band.Columns.Add("_DESCRIZIONE");
						ultraDataSource1.Band.Columns.Add("_A1");
						ultraDataSource1.Band.Columns.Add("_A2");
						ultraDataSource1.Band.Columns.Add("_A3");
						ultraDataSource1.Band.Columns.Add("_A4");
						ultraDataSource1.Band.Columns.Add("_A5");
						ultraDataSource1.Band.Columns.Add("_UTENTE_PRIMARIO");
						ultraDataSource1.Band.Columns.Add("_FILTRO_SU_AREE");
						ultraDataSource1.Band.Columns.Add("_RONDA");
						ultraDataSource1.Band.Columns.Add("_TIMER");
						ultraDataSource1.Band.Columns.Add("_MENU_GEST_ALLARMI");
						ultraDataSource1.Band.Columns.Add("_MENU_INSERIMENTI");
						ultraDataSource1.Band.Columns.Add("_MENU_ATTIVAZIONI");
						ultraDataSource1.Band.Columns.Add("_MENU_VISUALIZZAZ");
						ultraDataSource1.Band.Columns.Add("_MENU_CONTR_USCITE");
						ultraDataSource1.Band.Columns.Add("_MENU_DATA_ORA");
						ultraDataSource1.Band.Columns.Add("_MENU_IMP_TAST");
						ultraDataSource1.Band.Columns.Add("_MENU_CAMBIO_PIN");
						ultraDataSource1.Band.Columns.Add("_RICH_TELEASS");
						ultraDataSource1.Band.Columns.Add("_RICH_STRAORD");

						// One row per code slot, from index 0 up to general.MAX_NUM_CODICI minus
						// 1.
						for (i = 0; i < general.MAX_NUM_CODICI; i++)
							{
							// Both bits clear resets theColor to 0 for this code.
							if (!myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, (byte)4) &&
								!myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, (byte)3))
								theColor = 0;
							if (!myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, (byte)4) &&
								myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, (byte)3))
								theColor = 1;
							// Only bit 4 set gives theColor the value 2.
							if (myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, (byte)4) &&
								!myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, (byte)3))
								theColor = 2;

							// The row values are in column order: number, description, five area
							// flags, three option flags, timer, then ten menu flags.
							ultraDataSource1.Rows.Add(new object[] {
								System.Convert.ToString(i+1),
								_ram.Descrizioni.codici[i].descrizione,
								myLib.general.IsBitSet16(_ram.Codici[i].aree, 0),
								myLib.general.IsBitSet16(_ram.Codici[i].aree, 1),
								myLib.general.IsBitSet16(_ram.Codici[i].aree, 2),
								myLib.general.IsBitSet16(_ram.Codici[i].aree, 3),
								myLib.general.IsBitSet16(_ram.Codici[i].aree, 4),
								myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, 0),
								myLib.general.IsBitSet(_ram.Codici[i].opzioni.byte_opzioni, 1),
								myLib.general.IsBitSet16(_ram.Codici[i].opzioni.byte_opzioni, 2),
								_ram.Codici[i].timer,
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 0),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 1),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 2),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 3),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 4),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 5),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 6),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 7),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 8),
								myLib.general.IsBitSet16(_ram.Codici[i].menu_abilitati, 9)
								});
							}

						// The header line count is set on band 0, which gets the groups below.
						ultraGrid1.DisplayLayout.Bands[0].ColHeaderLines = 10;
						band = ultraGrid1.DisplayLayout.Bands[0]; 

						// The groups are created in the same order as in every model.
						grp_ini	= band.Groups.Add("ini", "");
						grp_ini.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_NUMERO"]);
						grp_ini.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"]);

						// The five area columns go into the aree group.
						grp_aree = band.Groups.Add("aree", myLib.StringheFunct.CercaStringa(9001, _datiglob.StringheGlobali, 101, true));
						grp_aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A1"]);
						grp_aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A2"]);
						grp_aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A3"]);
						grp_aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A4"]);
						grp_aree.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_A5"]);

						// The three option columns go into the opzioni group.
						grp_attributi = band.Groups.Add("opzioni", myLib.StringheFunct.CercaStringa(9045, _datiglob.StringheGlobali, 0, true));
						grp_attributi.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_UTENTE_PRIMARIO"]);
						grp_attributi.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_FILTRO_SU_AREE"]);
						grp_attributi.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_RONDA"]);

						// The timer column goes into its own group.
						grp_timer = band.Groups.Add("timer", "");
						grp_timer.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMER"]);

						// The ten menu columns go into the abilitazioni group.
						grp_abilitaz = band.Groups.Add("abilitazioni", myLib.StringheFunct.CercaStringa(9057, _datiglob.StringheGlobali, 0, true));
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_GEST_ALLARMI"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_INSERIMENTI"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_ATTIVAZIONI"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_VISUALIZZAZ"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_CONTR_USCITE"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_DATA_ORA"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_IMP_TAST"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_CAMBIO_PIN"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_RICH_TELEASS"]);
						grp_abilitaz.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_RICH_STRAORD"]);

						ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].MaxLength = 16;
						// The flag columns of model 5 use check boxes as well.
						ultraGrid1.DisplayLayout.Bands[0].Columns["_A1"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_A2"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_A3"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_A4"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_A5"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_UTENTE_PRIMARIO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_FILTRO_SU_AREE"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_RONDA"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						// The timer drop-down for model 5 comes from GetTimer like the others.
						ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMER"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMER"].ValueList = GetTimer();
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_GEST_ALLARMI"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_INSERIMENTI"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_ATTIVAZIONI"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_VISUALIZZAZ"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_CONTR_USCITE"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_DATA_ORA"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_IMP_TAST"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_MENU_CAMBIO_PIN"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_RICH_TELEASS"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						ultraGrid1.DisplayLayout.Bands[0].Columns["_RICH_STRAORD"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
						
						ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].MaxLength = 16;

						// The model 5 captions come from the same string table entries.
						ultraGrid1.DisplayLayout.Bands[0].Columns["_NUMERO"].Header.Caption = myLib.StringheFunct.CercaStringa(9189, _datiglob.StringheGlobali, 0, true); 
						ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Header.Caption = myLib.StringheFunct.CercaStringa(9005, _datiglob.StringheGlobali, 0, true);
						ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMER"].Header.Caption = myLib.StringheFunct.CercaStringa(9001, _datiglob.StringheGlobali, 106, true);

						// The model 5 number column gets the same background colour.
						ultraGrid1.DisplayLayout.Bands[0].Columns["_NUMERO"].CellAppearance.BackColor = System.Drawing.Color.LightSteelBlue;
						 
					}
				// Ends model 5, the last branch; control goes to the resize call below.
				break;
			}
			// RidimensionaColonneCodici runs after the switch, once the model's columns exist. For
			// a model with no branch it is still called, with no columns added by this method.
			RidimensionaColonneCodici();

			// A new HeaderDrawCodici replaces the grid's DrawFilter on every call. It receives
			// _datiglob, _ram and the current model, so header drawing matches the data just
			// loaded.
			ultraGrid1.DrawFilter = new HeaderDrawCodici(_datiglob,_ram,_Cliente.Modello);
		}
	}
}
