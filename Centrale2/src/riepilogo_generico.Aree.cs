/*
 * Builds and reads back the areas summary grid of this form. CreaRiepilogoAree fills
 * ultraDataSource1 with one row per partition from _ram.Aree and _ram.Descrizioni, splitting bit 7
 * of the exit and entry times into a separate unit column, then groups, limits and sizes the grid
 * columns. formToStructAree does the reverse, writing each row back into the same _ram structures
 * by cell index. The column order set in CreaRiepilogoAree must therefore match the indices
 * formToStructAree reads. The grid rows must already exist, so CreaRiepilogoAree has to run before
 * formToStructAree.
 */
using System;
using System.Windows.Forms;

namespace Centrale2
{
    public partial class riepilogo_generico : Form
    {
        private void CreaRiepilogoAree()
        {
            // Existing rows are removed so that the loop below adds exactly one row per partition.
            ultraDataSource1.Rows.Clear();
            //Primo livello
            ultraDataSource1.Band.Key = "RIGHE";

            // The order of these eleven columns fixes the cell indices 0 to 10 that
            // formToStructAree uses when reading values back, so inserting or reordering a column
            // here means changing those indices too.
            ultraDataSource1.Band.Columns.Add("_DESCRIZIONE");
            ultraDataSource1.Band.Columns.Add("_TEMPO_USCITA");
            ultraDataSource1.Band.Columns.Add("_UDM_TEMPO_USCITA");
            ultraDataSource1.Band.Columns.Add("_TEMPO_INGRESSO");
            ultraDataSource1.Band.Columns.Add("_UDM_TEMPO_INGRESSO");
            ultraDataSource1.Band.Columns.Add("_TEMPO_RONDA");
            ultraDataSource1.Band.Columns.Add("_AUTORESET");
            ultraDataSource1.Band.Columns.Add("_RESET_TEL");
            ultraDataSource1.Band.Columns.Add("_TEMPO_PREAVVISO");
            ultraDataSource1.Band.Columns.Add("_TIMERS");
            ultraDataSource1.Band.Columns.Add("_AUTOINSERIMENTO");


            // These hold bit 7 of the stored exit and entry times as 0 or 1; the unit columns show
            // this value.
            byte uscita = 0;
            byte ingresso = 0;

            for (byte numarea = 0; numarea < general.MAX_NUM_PARTIZIONI; numarea++)
            {
                // Both flags are reset on each pass so that a value from the previous area does
                // not carry over.
                uscita = 0;
                // Example: a stored tempo_uscita of 0x85 (133) has bit 7 set, so uscita becomes 1
                // and the time column shows 0x85 & 0x7F = 5.
                if (myLib.general.IsBitSet(_ram.Aree[numarea].tempo_uscita, 7))
                    uscita = 1;
                ingresso = 0;
                if (myLib.general.IsBitSet(_ram.Aree[numarea].tempo_ingresso, 7))
                    ingresso = 1;

                // The values follow the column order above: the times are masked to their low
                // seven bits, and the option bytes are turned into booleans for the checkbox
                // columns.
                ultraDataSource1.Rows.Add(new object[] { _ram.Descrizioni.aree[numarea].descrizione,
                                                _ram.Aree[numarea].tempo_uscita & 0x7F,
                                                uscita,
                                                _ram.Aree[numarea].tempo_ingresso & 0x7F,
                                                ingresso,
                                                _ram.Aree[numarea].tempo_ronda,
                                                Convert.ToBoolean(_ram.Aree[numarea].opzioni.autoreset),
                                                Convert.ToBoolean(_ram.Aree[numarea].opzioni.reset_tel),
                                                _ram.Aree[numarea].tempo_preavviso,
                                                _ram.Aree[numarea].opzioni.timer,
                                                Convert.ToBoolean(_ram.Aree[numarea].opzioni.self_arm)

                                             });
            }

            Infragistics.Win.UltraWinGrid.UltraGridBand bandaprincipale;
            Infragistics.Win.UltraWinGrid.UltraGridGroup Gruppo1, Gruppo2;

            bandaprincipale = ultraGrid1.DisplayLayout.Bands[0];
            Gruppo1 = null;
            Gruppo2 = null;

            // Gruppo1 has an empty header. Gruppo2 takes its caption from string 9367 in the
            // global string table and collects the last three columns.
            Gruppo1 = bandaprincipale.Groups.Add("descrizione", "");
            Gruppo2 = bandaprincipale.Groups.Add("autoin", myLib.StringheFunct.CercaStringa(9367, _datiglob.StringheGlobali, 0, true));

            
            Gruppo1.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"]);
            Gruppo1.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_TEMPO_USCITA"]);
            Gruppo1.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_TEMPO_USCITA"]);
            Gruppo1.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_TEMPO_INGRESSO"]);
            Gruppo1.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_TEMPO_INGRESSO"]);
            Gruppo1.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_TEMPO_RONDA"]);
            Gruppo1.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_AUTORESET"]);
            Gruppo1.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_RESET_TEL"]);

            Gruppo2.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_TEMPO_PREAVVISO"]);
            Gruppo2.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMERS"]);
            Gruppo2.Columns.Add(ultraGrid1.DisplayLayout.Bands[0].Columns["_AUTOINSERIMENTO"]);
            // Ten header lines leave room for long captions under the group headers.
            ultraGrid1.DisplayLayout.Bands[0].ColHeaderLines = 10;


            ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_DESCRIZIONE"].Header.Caption = myLib.StringheFunct.CercaStringa(9005, _datiglob.StringheGlobali, 0, true);

            // A maximum of 125 keeps the entered time within the low seven bits, so bit 7, which
            // formToStructAree sets from the unit column, is not disturbed by the time value
            // itself.
            ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_TEMPO_USCITA"].MaxValue = 125;
            ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_UDM_TEMPO_USCITA"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            // Each unit column is a drop-down limited to the GetUDMMISE list; its selected value
            // is read back as a byte in formToStructAree.
            ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_TEMPO_USCITA"].ValueList = GetUDMMISE();
            ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_TEMPO_INGRESSO"].MaxValue = 125;
            ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_UDM_TEMPO_INGRESSO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_TEMPO_INGRESSO"].ValueList = GetUDMMISE();
            // Warning time and patrol time both allow at most 250, and the patrol time also has a
            // minimum of 1.
            ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_TEMPO_PREAVVISO"].MaxValue = 250;
            ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_TEMPO_RONDA"].MinValue = 1;
            ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_TEMPO_RONDA"].MaxValue = 250;
            ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_TIMERS"].Header.Caption = myLib.StringheFunct.CercaStringa(9003, _datiglob.StringheGlobali, 0, true);
            ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_TIMERS"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            // The timer column is a drop-down backed by GetTimer, and its value is stored directly
            // in opzioni.timer.
            ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_TIMERS"].ValueList = GetTimer();
            ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_AUTORESET"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_AUTOINSERIMENTO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_RESET_TEL"].Header.Caption = myLib.StringheFunct.CercaStringa(9467,_datiglob.StringheGlobali, 0, true); 
            ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_RESET_TEL"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            // The description is capped at 16 characters.
            ultraGrid1.DisplayLayout.Bands["RIGHE"].Columns["_DESCRIZIONE"].MaxLength = 16;

            // Widths are applied only after all the columns and groups exist.
            RidimensionaColonneAree();


            // The custom draw filter is installed last, once the grid layout is complete.
            ultraGrid1.DrawFilter = new HeaderDrawAree(_datiglob, _ram, _Cliente);
        }

        /// <summary>
        /// Sets a fixed width for each of the eleven columns in band 0. Description is widest at
        /// 80, checkbox columns are 20, and numeric times are 40.
        /// </summary>
        private void RidimensionaColonneAree()
        {
            ultraGrid1.DisplayLayout.Bands[0].Columns["_DESCRIZIONE"].Width = 80;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_TEMPO_USCITA"].Width = 40;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_TEMPO_USCITA"].Width = 60;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_TEMPO_INGRESSO"].Width = 40;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_UDM_TEMPO_INGRESSO"].Width = 60;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_TEMPO_PREAVVISO"].Width = 40;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_TEMPO_RONDA"].Width = 40;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_TIMERS"].Width = 60;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_AUTORESET"].Width = 20;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_AUTOINSERIMENTO"].Width = 20;
            ultraGrid1.DisplayLayout.Bands[0].Columns["_RESET_TEL"].Width = 20;
        }


        private void formToStructAree()
        {
            // The loop reads the first MAX_NUM_PARTIZIONI grid rows by position, so the grid must
            // still hold the rows created by CreaRiepilogoAree in the same order.
            for (byte numOggGrid = 0; numOggGrid < general.MAX_NUM_PARTIZIONI; numOggGrid++)
            {
                _ram.Descrizioni.aree[numOggGrid].descrizione = Convert.ToString(ultraGrid1.Rows[numOggGrid].Cells[0].Value);
                // The seven-bit time is stored first, then bit 7 is forced from the unit cell.
                // Example: time 5 with unit 1 gives 5 with bit 7 set, which is 133.
                _ram.Aree[numOggGrid].tempo_uscita = Convert.ToByte(ultraGrid1.Rows[numOggGrid].Cells[1].Value);
                if (Convert.ToByte(ultraGrid1.Rows[numOggGrid].Cells[2].Value) == 0)
                    _ram.Aree[numOggGrid].tempo_uscita = myLib.general.SetBit(_ram.Aree[numOggGrid].tempo_uscita, 7, false);
                else
                    _ram.Aree[numOggGrid].tempo_uscita = myLib.general.SetBit(_ram.Aree[numOggGrid].tempo_uscita, 7, true);
                // Entry time is stored the same way, with bit 7 taken from cell 4.
                _ram.Aree[numOggGrid].tempo_ingresso = Convert.ToByte(ultraGrid1.Rows[numOggGrid].Cells[3].Value);
                if (Convert.ToByte(ultraGrid1.Rows[numOggGrid].Cells[4].Value) == 0)
                    _ram.Aree[numOggGrid].tempo_ingresso = myLib.general.SetBit(_ram.Aree[numOggGrid].tempo_ingresso, 7, false);
                else
                    _ram.Aree[numOggGrid].tempo_ingresso = myLib.general.SetBit(_ram.Aree[numOggGrid].tempo_ingresso, 7, true);
                // Patrol time goes straight into a byte with no bit packing.
                _ram.Aree[numOggGrid].tempo_ronda = Convert.ToByte(ultraGrid1.Rows[numOggGrid].Cells[5].Value);
                // Checkbox values are read from ultraDataSource1 rather than from the grid cells,
                // and each one is stored as 1 or 0 in the matching option field.
                if (Convert.ToBoolean(ultraDataSource1.Rows[numOggGrid].GetCellValue(6)))
                    _ram.Aree[numOggGrid].opzioni.autoreset = 1;
                else
                    _ram.Aree[numOggGrid].opzioni.autoreset = 0;
                if (Convert.ToBoolean(ultraDataSource1.Rows[numOggGrid].GetCellValue(7)))
                    _ram.Aree[numOggGrid].opzioni.reset_tel = 1;
                else
                    _ram.Aree[numOggGrid].opzioni.reset_tel = 0;
                // Warning time and timer selection come from cells 8 and 9 and are written as
                // plain bytes.
                _ram.Aree[numOggGrid].tempo_preavviso = Convert.ToByte(ultraGrid1.Rows[numOggGrid].Cells[8].Value);
                _ram.Aree[numOggGrid].opzioni.timer = Convert.ToByte(ultraGrid1.Rows[numOggGrid].Cells[9].Value);
                // Cell 10 is the auto-arm checkbox, which is saved to opzioni.self_arm.
                if (Convert.ToBoolean(ultraDataSource1.Rows[numOggGrid].GetCellValue(10)))
                    _ram.Aree[numOggGrid].opzioni.self_arm = 1;
                else
                    _ram.Aree[numOggGrid].opzioni.self_arm = 0;



            }

        } //formToStructAree


    }  //partial class
} //namespace
