/*
 * Moves one device's logger events, weekly timers, timer exceptions, terminal settings and output
 * settings between Firebird tables and the in-memory image _ram, with every query keyed by
 * NUMEROSERIE. Load methods read the rows of one serial and write each one into the _ram slot
 * named by the row's index columns. Logger loading instead rebuilds _ram.logger as an array in
 * EVENT_TIME order, and EliminaLogger deletes rows and then flags the matching slots with 255.
 * Save methods work inside one transaction: they optionally delete the rows of seriale1, fill a
 * DataTable for seriale2 to get its schema, add one row per in-memory slot and let an adapter
 * backed by FbCommandBuilder insert them. Every method catches any exception and shows its message
 * in a MessageBox instead of throwing.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Microsoft.Win32;
using Ability;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinEditors;
using System.Net.NetworkInformation;
using myLib;
using FirebirdSql.Data.FirebirdClient;


namespace Centrale2
{
    public partial class Database
    {
        #region TABELLE CON ALBERATURA

        #region TABELLA LOGGER

        /// <summary>
        /// Loads the events of serial seriale whose EVENT_TIME lies between the two dates, both
        /// ends included, into _ram.logger, one slot per row. Both dates pass through
        /// DateTimeToSeconds(1, …), so the comparison only holds if EVENT_TIME is stored in those
        /// same units.
        /// </summary>
        public void LoadLogger(long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram, DateTime datainizio, DateTime datafine)
        {  
 
            FbCommand myCommand = null;
            DataSet myDataSet = new DataSet();
            FbDataAdapter MydataAdapter = null;
            FbCommandBuilder MycommandBuilder = null;

            FbTransaction myTransaction = null;
            try
            {

                // BeginTransaction needs miaConn to be open already; the SELECT below is bound to
                // this transaction.
                myTransaction = miaConn.BeginTransaction();

                // ORDER BY EVENT_TIME fixes the slot order: row i of the result goes to
                // _ram.logger[i], so slot 0 holds the oldest event in the range.
                myCommand = new FbCommand("SELECT * FROM LIVING_LOGGER WHERE NUMEROSERIE = @seriale AND (EVENT_TIME >= @datainizio AND EVENT_TIME <= @datafine) ORDER BY EVENT_TIME", miaConn, myTransaction);
                myCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale;
                myCommand.Parameters.Add("@datainizio", FbDbType.Integer).Value = myLib.general.DateTimeToSeconds(1, datainizio);
                myCommand.Parameters.Add("@datafine", FbDbType.Integer).Value = myLib.general.DateTimeToSeconds(1, datafine);

                MydataAdapter = new FbDataAdapter(myCommand);
                // The builder derives from this SELECT the INSERT, UPDATE and DELETE statements
                // that MydataAdapter.Update uses further down.
                MycommandBuilder = new FbCommandBuilder(MydataAdapter);
                MydataAdapter.Fill(myDataSet, "LIVING_LOGGER");

                // Example: 3 matching rows replace _ram.logger with a new 3-slot array, whatever
                // its earlier length, and the caller sees it through the ref parameter.
                if (myDataSet.Tables["LIVING_LOGGER"].Rows.Count > 0)
                {
                    // The array is sized to the rows found. With zero matching rows,
                    // every slot of _ram.logger stays marked empty (255).
                    _ram.logger = new general.t_logger[myDataSet.Tables["LIVING_LOGGER"].Rows.Count];
                    for (int i = 0; i < myDataSet.Tables["LIVING_LOGGER"].Rows.Count; i++)
                        _ram.logger[i] = new general.t_logger();
                }
                else
                    for (int i = 0; i < _ram.logger.Length; i++) _ram.logger[i].logger_type.data = 255;
                
                //INIZIALIZZO TUTTO IL LOGGER
                for (int i = 0; i < myDataSet.Tables["LIVING_LOGGER"].Rows.Count; i++)
                {
                    // Each slot starts at 255, and the copy loop below then overwrites
                    // logger_type.data with LOGGER_TYPE. If a conversion throws partway, the
                    // current slot and all later ones keep 255.
                    _ram.logger[i].logger_type.data = 255;
                }

                for (int i = 0; i < myDataSet.Tables["LIVING_LOGGER"].Rows.Count; i++)
                {

                    DataRow myRow = myDataSet.Tables["LIVING_LOGGER"].Rows[i];
                    // LOGGER_TYPE is copied last, so a slot only gets its stored type after its
                    // time, AGENTE, MASK and LOCAZIONE have been converted without error.
                    _ram.logger[i].event_time = myLib.general.ConvertiToUInt32(myRow["EVENT_TIME"]);
                    _ram.logger[i].agente = myLib.general.ConvertiToByte(myRow["AGENTE"]);
                    _ram.logger[i].mask = myLib.general.ConvertiToUInt16(myRow["MASK"], 0);
                    _ram.logger[i].locazione = myLib.general.ConvertiToByte(myRow["LOCAZIONE"]);
                    _ram.logger[i].logger_type.data = myLib.general.ConvertiToByte(myRow["LOGGER_TYPE"]);

                }

                MydataAdapter.Update(myDataSet, "LIVING_LOGGER");
                myTransaction.Commit();
            }
            catch (Exception ex)
            {
                // The transaction is disposed, not committed, and the message is shown. No
                // exception reaches the caller, and _ram.logger may already be the new, partly
                // filled array.
                if (myTransaction != null) myTransaction.Dispose();
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Works like the ranged overload but loads every event stored for seriale, with no time
        /// bounds; slots still follow ascending EVENT_TIME.
        /// </summary>
        public void LoadLogger(long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
        {

            FbCommand myCommand = null;
            DataSet myDataSet = new DataSet();
            FbDataAdapter MydataAdapter = null;
            FbCommandBuilder MycommandBuilder = null;

            FbTransaction myTransaction = null;
            try
            {

                myTransaction = miaConn.BeginTransaction();

                // The only filter is the serial, so the array grows to the full stored history of
                // that device.
                myCommand = new FbCommand("SELECT * FROM LIVING_LOGGER WHERE NUMEROSERIE = @seriale ORDER BY EVENT_TIME", miaConn, myTransaction);
                myCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale;

                MydataAdapter = new FbDataAdapter(myCommand);
                MycommandBuilder = new FbCommandBuilder(MydataAdapter);
                MydataAdapter.Fill(myDataSet, "LIVING_LOGGER");

                if (myDataSet.Tables["LIVING_LOGGER"].Rows.Count > 0)
                {
                    // As in the ranged overload, a result with zero rows leaves every slot
                    // marked empty.
                    _ram.logger = new general.t_logger[myDataSet.Tables["LIVING_LOGGER"].Rows.Count];
                    for (int i = 0; i < myDataSet.Tables["LIVING_LOGGER"].Rows.Count; i++)
                        _ram.logger[i] = new general.t_logger();
                }
                else
                    for (int i = 0; i < _ram.logger.Length; i++) _ram.logger[i].logger_type.data = 255;

                //INIZIALIZZO TUTTO IL LOGGER
                for (int i = 0; i < myDataSet.Tables["LIVING_LOGGER"].Rows.Count; i++)
                {
                    _ram.logger[i].logger_type.data = 255;
                }

                for (int i = 0; i < myDataSet.Tables["LIVING_LOGGER"].Rows.Count; i++)
                {

                    DataRow myRow = myDataSet.Tables["LIVING_LOGGER"].Rows[i];
                    _ram.logger[i].event_time = myLib.general.ConvertiToUInt32(myRow["EVENT_TIME"]);
                    _ram.logger[i].agente = myLib.general.ConvertiToByte(myRow["AGENTE"]);
                    _ram.logger[i].mask = myLib.general.ConvertiToUInt16(myRow["MASK"], 0);
                    _ram.logger[i].locazione = myLib.general.ConvertiToByte(myRow["LOCAZIONE"]);
                    _ram.logger[i].logger_type.data = myLib.general.ConvertiToByte(myRow["LOGGER_TYPE"]);

                }

                MydataAdapter.Update(myDataSet, "LIVING_LOGGER");
                myTransaction.Commit();
            }
            catch (Exception ex)
            {
                // As in the ranged overload, a failure leaves _ram.logger in whatever state the
                // copy loop reached.
                if (myTransaction != null) myTransaction.Dispose();
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Deletes from LIVING_LOGGER the events of seriale between the two dates, both ends
        /// included, then flags the in-memory copies of those events with logger_type.data 255. The
        /// array keeps its length: slots are flagged, not removed.
        /// </summary>
        public void EliminaLogger(long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram, DateTime datainizio, DateTime datafine)
        {

            

            FbCommand myCommand = null;
            DataSet myDataSet = new DataSet();
            FbDataAdapter MydataAdapter = null;
            FbCommandBuilder MycommandBuilder = null;

            FbTransaction myTransaction = null;
            try
            {

                myTransaction = miaConn.BeginTransaction();

                myCommand = new FbCommand("DELETE FROM LIVING_LOGGER WHERE NUMEROSERIE = @seriale AND (EVENT_TIME >= @datainizio AND EVENT_TIME <= @datafine)", miaConn, myTransaction);
                myCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale;
                myCommand.Parameters.Add("@datainizio", FbDbType.Integer).Value = myLib.general.DateTimeToSeconds(1, datainizio);
                myCommand.Parameters.Add("@datafine", FbDbType.Integer).Value = myLib.general.DateTimeToSeconds(1, datafine);

                // One statement removes the whole range; the count of affected rows is not read.
                myCommand.ExecuteNonQuery();

                // _ram is changed only after Commit, so if the DELETE or the commit fails, the
                // in-memory logger stays as it was.
                myTransaction.Commit();

                for (int i = 0; i < _ram.logger.Length; i++)
                {
                    // The in-memory pass filters by time alone, using the same converted bounds as
                    // the SQL, so a slot whose event_time equals either bound is flagged as well.
                    if ((_ram.logger[i].event_time >= myLib.general.DateTimeToSeconds(1, datainizio)) && (_ram.logger[i].event_time <= myLib.general.DateTimeToSeconds(1, datafine)))
                        _ram.logger[i].logger_type.data = 255;
                }
                    
            }
            catch (Exception ex)
            {
                if (myTransaction != null) myTransaction.Dispose();
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Deletes every stored event of seriale and then flags every _ram.logger slot with 255
        /// without looking at its contents.
        /// </summary>
        public void EliminaLogger(long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
        {

            

            FbCommand myCommand = null;
            DataSet myDataSet = new DataSet();
            FbDataAdapter MydataAdapter = null;
            FbCommandBuilder MycommandBuilder = null;

            FbTransaction myTransaction = null;
            try
            {

                myTransaction = miaConn.BeginTransaction();

                myCommand = new FbCommand("DELETE FROM LIVING_LOGGER WHERE NUMEROSERIE = @seriale", miaConn, myTransaction);
                myCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale;

                // The delete commits before any slot is touched, so a failure leaves the memory
                // copy unchanged.
                myCommand.ExecuteNonQuery();

                myTransaction.Commit();

                for (int i = 0; i < _ram.logger.Length; i++)
                {
                        _ram.logger[i].logger_type.data = 255;
                }

            }
            catch (Exception ex)
            {
                if (myTransaction != null) myTransaction.Dispose();
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region TABELLA TIMER_WOD
        /// <summary>
        /// Copies the weekly on/off times stored for seriale into _ram.Timers. A row with
        /// NUMEROTIMER 2 and GIORNOSETTIMANA 3 sets h_on, h_off, min_on and min_off of
        /// Timers[2].week_days[3]. Cells with no row keep whatever they held before.
        /// </summary>
        public void LoadTimerWOD(long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
        {

            
            DataSet myDataSet = new DataSet();
            FbDataAdapter MydataAdapter = null;
            

            try
            {
                // No explicit transaction is started here; the adapter runs its SELECT directly on
                // miaConn.
                MydataAdapter = new FbDataAdapter("SELECT * FROM LIVING_TIMER_WOD WHERE NUMEROSERIE = @seriale", miaConn);
                // This overload of Parameters.Add takes the parameter type from the long value,
                // unlike the explicitly Integer-typed parameters in the other methods.
                MydataAdapter.SelectCommand.Parameters.Add("@seriale", seriale);
                MydataAdapter.Fill(myDataSet, "LIVING_TIMER_WOD");

                for (Int32 i = 0; i < myDataSet.Tables["LIVING_TIMER_WOD"].Rows.Count; i++)
                {

                    DataRow myRow = myDataSet.Tables["LIVING_TIMER_WOD"].Rows[i];

                    int NumeroTimer = myLib.general.ConvertiToInt32(myRow["NUMEROTIMER"]);
                    int GiornoSettimana = myLib.general.ConvertiToInt32(myRow["GIORNOSETTIMANA"]);

                    // The indices come from the database without a range check. An out-of-range
                    // NUMEROTIMER or GIORNOSETTIMANA throws, the catch shows the message, and the
                    // rows after it are not loaded.
                    _ram.Timers[NumeroTimer].week_days[GiornoSettimana].h_on = myLib.general.ConvertiToByte(myRow["H_ON"]);
                    _ram.Timers[NumeroTimer].week_days[GiornoSettimana].h_off = myLib.general.ConvertiToByte(myRow["H_OFF"]);
                    _ram.Timers[NumeroTimer].week_days[GiornoSettimana].min_on = myLib.general.ConvertiToByte(myRow["MIN_ON"]);
                    _ram.Timers[NumeroTimer].week_days[GiornoSettimana].min_off = myLib.general.ConvertiToByte(myRow["MIN_OFF"]);

                }

                (MydataAdapter).Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }


        }

        /// <summary>
        /// Writes the full weekly timer grid from _ram as rows under seriale2, after first deleting
        /// the rows of seriale1 unless it is -1. Both steps share one transaction, so with seriale1
        /// equal to seriale2 the stored set for that serial is replaced. _ram is passed by value
        /// and only read.
        /// </summary>
        public void SaveTimerWOD(long seriale1, long seriale2, FbConnection miaConn, general.Tag_RAM_Globale _ram)
        {

                        FbCommand myCommand = null;
            DataSet myDataSet = new DataSet();
            FbDataAdapter MydataAdapter = null;
            FbCommandBuilder MycommandBuilder = null;
            FbTransaction myTransaction = null;
            try
            {

                myTransaction = miaConn.BeginTransaction();

                // A seriale1 of -1 skips the delete; only inserts follow.
                if (seriale1 != -1)
                {
                    myCommand = new FbCommand("DELETE FROM LIVING_TIMER_WOD WHERE NUMEROSERIE = @seriale", miaConn, myTransaction);
                    myCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale1;
                    myCommand.ExecuteNonQuery();
                }


                // Creo un oggetto comando per testuale: selezione dati
                myCommand = new FbCommand("SELECT * FROM LIVING_TIMER_WOD WHERE NUMEROSERIE = @seriale", miaConn, myTransaction);
                // When seriale1 equals seriale2, the rows were just deleted in this transaction,
                // so the Fill finds none and the table carries only the column schema that NewRow
                // needs. Rows still stored for seriale2 are filled unchanged, and Update sends
                // only the new rows.
                myCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale2;


                MydataAdapter = new FbDataAdapter(myCommand);
                MycommandBuilder = new FbCommandBuilder(MydataAdapter);
                MydataAdapter.Fill(myDataSet, "LIVING_TIMER_WOD");


                // Builds MAX_NUM_TIMERS × MAX_NUM_DAYSOFWEEK rows, one per cell, whether or not
                // the cell is set. Were those 4 and 7, that would be 28 rows.
                for (int i = 0; i < general.MAX_NUM_TIMERS; i++)
                {
                        for (int j = 0; j < general.MAX_NUM_DAYSOFWEEK; j++)
                        {

                            // A row made by NewRow and added with Rows.Add is in the Added state,
                            // so Update turns it into an INSERT.
                            DataRow myRow = myDataSet.Tables["LIVING_TIMER_WOD"].NewRow();

                            myRow["NUMEROSERIE"] = seriale2;
                            myRow["NUMEROTIMER"] = i;
                            myRow["GIORNOSETTIMANA"] = j;
                            // PROGRESSIVO takes the timer index here, so all day rows of one timer
                            // carry the same value.
                            myRow["PROGRESSIVO"] = i;
                            //inizio a compilare il timer
                            myRow["H_ON"] = _ram.Timers[i].week_days[j].h_on;
                            myRow["H_OFF"] = _ram.Timers[i].week_days[j].h_off;
                            myRow["MIN_ON"] = _ram.Timers[i].week_days[j].min_on;
                            myRow["MIN_OFF"] = _ram.Timers[i].week_days[j].min_off;

                            myDataSet.Tables["LIVING_TIMER_WOD"].Rows.Add(myRow);
                        }
                }




                // Commit is reached only if every INSERT succeeded; otherwise the catch runs.
                MydataAdapter.Update(myDataSet, "LIVING_TIMER_WOD");
                myTransaction.Commit();

            }
            catch (Exception e)
            {
                // Rolling back also undoes the seriale1 delete, so a failed save leaves the
                // previously stored rows in place.
                if (myTransaction != null) myTransaction.Rollback();
                MessageBox.Show(e.Message);
            }
        }
        #endregion

        #region TABELLA TIMER_EXCEPTION
        /// <summary>
        /// Loads the timer exceptions stored for seriale into
        /// _ram.Timers[NUMEROTIMER].exceptions[NUMEXC]. The on/off hours and minutes go into its
        /// giorno field, along with the GIORNO_START, GIORNO_STOP, MESE_START and MESE_STOP bytes.
        /// Slots without a row keep their old values, and an out-of-range index stops the load at
        /// that row.
        /// </summary>
        public void LoadTimerEXCEPTION(long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
        {

            

            DataSet myDataSet = new DataSet();
            FbDataAdapter MydataAdapter = null;

            try
            {
                MydataAdapter = new FbDataAdapter("SELECT * FROM LIVING_TIMER_EXCEPTION WHERE NUMEROSERIE = @seriale", miaConn);
                MydataAdapter.SelectCommand.Parameters.Add("@seriale", seriale);
                MydataAdapter.Fill(myDataSet, "LIVING_TIMER_EXCEPTION");

                for (Int32 i = 0; i < myDataSet.Tables["LIVING_TIMER_EXCEPTION"].Rows.Count; i++)
                {

                    DataRow myRow = myDataSet.Tables["LIVING_TIMER_EXCEPTION"].Rows[i];

                    // NUMEXC picks the exception slot within the timer, parallel to
                    // GIORNOSETTIMANA in the weekly table.
                    int NumeroTimer = myLib.general.ConvertiToInt32(myRow["NUMEROTIMER"]);
                    int NumeroEccezione = myLib.general.ConvertiToInt32(myRow["NUMEXC"]);

                    _ram.Timers[NumeroTimer].exceptions[NumeroEccezione].giorno.h_on = myLib.general.ConvertiToByte(myRow["H_ON"]);
                    _ram.Timers[NumeroTimer].exceptions[NumeroEccezione].giorno.h_off = myLib.general.ConvertiToByte(myRow["H_OFF"]);
                    _ram.Timers[NumeroTimer].exceptions[NumeroEccezione].giorno.min_on = myLib.general.ConvertiToByte(myRow["MIN_ON"]);
                    _ram.Timers[NumeroTimer].exceptions[NumeroEccezione].giorno.min_off = myLib.general.ConvertiToByte(myRow["MIN_OFF"]);
                    _ram.Timers[NumeroTimer].exceptions[NumeroEccezione].giorno_start = myLib.general.ConvertiToByte(myRow["GIORNO_START"]);
                    _ram.Timers[NumeroTimer].exceptions[NumeroEccezione].giorno_stop = myLib.general.ConvertiToByte(myRow["GIORNO_STOP"]);
                    _ram.Timers[NumeroTimer].exceptions[NumeroEccezione].mese_start = myLib.general.ConvertiToByte(myRow["MESE_START"]);
                    _ram.Timers[NumeroTimer].exceptions[NumeroEccezione].mese_stop = myLib.general.ConvertiToByte(myRow["MESE_STOP"]);
                }
                (MydataAdapter).Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }


        }

        /// <summary>
        /// Follows the same delete-then-insert pattern as SaveTimerWOD, in one transaction, writing
        /// MAX_NUM_TIMERS × MAX_NUM_EXCEPTIONS rows from _ram.Timers[i].exceptions[j] under
        /// seriale2.
        /// </summary>
        public void SaveTimerEXCEPTION(long seriale1, long seriale2, FbConnection miaConn, general.Tag_RAM_Globale _ram)
        {

            FbCommand myCommand = null;
            DataSet myDataSet = new DataSet();
            FbDataAdapter MydataAdapter = null;
            FbCommandBuilder MycommandBuilder = null;
            
            FbTransaction myTransaction = null;

            try
            {

                myTransaction = miaConn.BeginTransaction();

                // A seriale1 of -1 skips the delete, as in the other save methods.
                if (seriale1 != -1)
                {
                    myCommand = new FbCommand("DELETE FROM LIVING_TIMER_EXCEPTION WHERE NUMEROSERIE = @seriale", miaConn, myTransaction);
                    myCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale1;
                    myCommand.ExecuteNonQuery();

                }

                // Creo un oggetto comando per testuale: selezione dati
                myCommand = new FbCommand("SELECT * FROM LIVING_TIMER_EXCEPTION WHERE NUMEROSERIE = @seriale", miaConn, myTransaction);
                myCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale2;


                MydataAdapter = new FbDataAdapter(myCommand);
                MycommandBuilder = new FbCommandBuilder(MydataAdapter);
                MydataAdapter.Fill(myDataSet, "LIVING_TIMER_EXCEPTION");



                // Rows are added timer by timer, and within each timer in exception order j.
                for (int i = 0; i < general.MAX_NUM_TIMERS; i++)
                {

                        for (int j = 0; j < general.MAX_NUM_EXCEPTIONS; j++)
                        {

                            DataRow myRow = myDataSet.Tables["LIVING_TIMER_EXCEPTION"].NewRow();


                            myRow["NUMEROSERIE"] = seriale2;
                            myRow["NUMEROTIMER"] = i;
                            myRow["NUMEXC"] = j;
                            // PROGRESSIVO here is the exception index j, not the timer index as in
                            // the weekly table.
                            myRow["PROGRESSIVO"] = j;
                            //inizio a compilare il timer
                            myRow["H_ON"] = _ram.Timers[i].exceptions[j].giorno.h_on;
                            myRow["H_OFF"] = _ram.Timers[i].exceptions[j].giorno.h_off;
                            myRow["MIN_ON"] = _ram.Timers[i].exceptions[j].giorno.min_on;
                            myRow["MIN_OFF"] = _ram.Timers[i].exceptions[j].giorno.min_off;
                            myRow["GIORNO_START"] = _ram.Timers[i].exceptions[j].giorno_start;
                            myRow["GIORNO_STOP"] = _ram.Timers[i].exceptions[j].giorno_stop;
                            myRow["MESE_START"] = _ram.Timers[i].exceptions[j].mese_start;
                            myRow["MESE_STOP"] = _ram.Timers[i].exceptions[j].mese_stop;
                            

                            myDataSet.Tables["LIVING_TIMER_EXCEPTION"].Rows.Add(myRow);
                        }
                       

                }


                // Every added row becomes one INSERT; a failure in any of them sends control to
                // the rollback below.
                MydataAdapter.Update(myDataSet, "LIVING_TIMER_EXCEPTION");
                myTransaction.Commit();

            }
            catch (Exception e)
            {
                if (myTransaction != null) myTransaction.Rollback();
                MessageBox.Show(e.Message);
            }
        }
        #endregion
        
        #region TABELLA INGRESSI ANALOGICI

        /// <summary>
        /// Loads per-terminal settings for seriale into _ram.Terminali[NUMEROTERMINALE]: SOGLIA1 to
        /// SOGLIA5, then BILANCIAMENTO, LIVELLI_1 to LIVELLI_3, TEMPO_MONO, OPT_OUT, TIPO_TERM and
        /// PRESENTE. Terminals without a row are left untouched, and an out-of-range
        /// NUMEROTERMINALE ends the load with a message.
        /// </summary>
        public void LoadTerminali(long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
        {

            
            DataSet myDataSet = new DataSet();
            FbDataAdapter MydataAdapter = null;
            try
            {
                MydataAdapter = new FbDataAdapter("SELECT * FROM LIVING_TERMINALI WHERE NUMEROSERIE = @seriale", miaConn);
                MydataAdapter.SelectCommand.Parameters.Add("@seriale", seriale);
                MydataAdapter.Fill(myDataSet, "LIVING_TERMINALI");

                for (Int32 i = 0; i < myDataSet.Tables["LIVING_TERMINALI"].Rows.Count; i++)
                {

                    DataRow myRow = myDataSet.Tables["LIVING_TERMINALI"].Rows[i];

                    int NumeroTerminale = myLib.general.ConvertiToInt32(myRow["NUMEROTERMINALE"]);

                    // SOGLIA1 lands at index 0 and SOGLIA5 at index 4, so soglie needs at least
                    // five entries.
                    _ram.Terminali[NumeroTerminale].soglie[0] = myLib.general.ConvertiToByte(myRow["SOGLIA1"]);
                    _ram.Terminali[NumeroTerminale].soglie[1] = myLib.general.ConvertiToByte(myRow["SOGLIA2"]);
                    _ram.Terminali[NumeroTerminale].soglie[2] = myLib.general.ConvertiToByte(myRow["SOGLIA3"]);
                    _ram.Terminali[NumeroTerminale].soglie[3] = myLib.general.ConvertiToByte(myRow["SOGLIA4"]);
                    _ram.Terminali[NumeroTerminale].soglie[4] = myLib.general.ConvertiToByte(myRow["SOGLIA5"]);

                    _ram.Terminali[NumeroTerminale].bilanciamento = myLib.general.ConvertiToByte(myRow["BILANCIAMENTO"]);
                    _ram.Terminali[NumeroTerminale].livelli_1 = myLib.general.ConvertiToByte(myRow["LIVELLI_1"]);
                    _ram.Terminali[NumeroTerminale].livelli_2 = myLib.general.ConvertiToByte(myRow["LIVELLI_2"]);
                    _ram.Terminali[NumeroTerminale].livelli_3 = myLib.general.ConvertiToByte(myRow["LIVELLI_3"]);
                    _ram.Terminali[NumeroTerminale].tempo_mono = myLib.general.ConvertiToByte(myRow["TEMPO_MONO"]); ;


                    _ram.Terminali[NumeroTerminale].opt_out.opzioni = myLib.general.ConvertiToByte(myRow["OPT_OUT"]);

                    _ram.Terminali[NumeroTerminale].tipo_term = myLib.general.ConvertiToByte(myRow["TIPO_TERM"]);

                   

                    // PRESENTE goes through a boolean conversion, unlike the byte columns before
                    // it; SaveTerminali writes the bool back to the same column.
                    _ram.Terminali[NumeroTerminale].presente = myLib.general.ConvertiToBoolean(myRow["PRESENTE"]);
                
                }

                (MydataAdapter).Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Applies the delete-then-insert pattern to terminals, in one transaction. It writes
        /// MAX_NUM_TERMINALI_LOGICI * 2 rows under seriale2, reading _ram.Terminali from index 0
        /// upward, so Terminali must have at least that many entries.
        /// </summary>
        public void SaveTerminali(long seriale1, long seriale2, FbConnection miaConn, general.Tag_RAM_Globale _ram)
        {      

            FbCommand myCommand = null;
            DataSet myDataSet = new DataSet();
            FbDataAdapter MydataAdapter = null;
            FbCommandBuilder MycommandBuilder = null;
            FbTransaction myTransaction = null;

            try
            {
            

               myTransaction = miaConn.BeginTransaction();
               
               // A seriale1 of -1 skips the delete.
               if (seriale1 != -1)
                {
                    myCommand = new FbCommand("DELETE FROM LIVING_TERMINALI WHERE NUMEROSERIE = @seriale", miaConn, myTransaction);
                    myCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale1;
                    myCommand.ExecuteNonQuery();

                }


                // Creo un oggetto comando per testuale: selezione dati
                myCommand = new FbCommand("SELECT * FROM LIVING_TERMINALI WHERE NUMEROSERIE = @seriale", miaConn, myTransaction);
                myCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale2;


                MydataAdapter = new FbDataAdapter(myCommand);
                MycommandBuilder = new FbCommandBuilder(MydataAdapter);
                MydataAdapter.Fill(myDataSet, "LIVING_TERMINALI");


                // The bound is twice MAX_NUM_TERMINALI_LOGICI; with N logical terminals,
                // NUMEROTERMINALE and PROGRESSIVO both run from 0 to 2N-1.
                for (int i = 0; i < general.MAX_NUM_TERMINALI_LOGICI * 2; i++)
                {
                            DataRow myRow = myDataSet.Tables["LIVING_TERMINALI"].NewRow();
                            
                            myRow["NUMEROSERIE"] = seriale2;
                             myRow["NUMEROTERMINALE"] = i;
                             myRow["PROGRESSIVO"] = i;
                             // The five soglie entries map back to SOGLIA1 to SOGLIA5 in the same
                             // order LoadTerminali reads them.
                             myRow["SOGLIA1"] = _ram.Terminali[i].soglie[0];
                             myRow["SOGLIA2"] = _ram.Terminali[i].soglie[1];
                             myRow["SOGLIA3"] = _ram.Terminali[i].soglie[2];
                             myRow["SOGLIA4"] = _ram.Terminali[i].soglie[3];
                             myRow["SOGLIA5"] = _ram.Terminali[i].soglie[4];
                             myRow["BILANCIAMENTO"] = _ram.Terminali[i].bilanciamento;
                             myRow["LIVELLI_1"] = _ram.Terminali[i].livelli_1;
                             myRow["LIVELLI_2"] = _ram.Terminali[i].livelli_2;
                             myRow["LIVELLI_3"] = _ram.Terminali[i].livelli_3;
                             myRow["TEMPO_MONO"] = _ram.Terminali[i].tempo_mono;
                             myRow["OPT_OUT"] = _ram.Terminali[i].opt_out.opzioni;
                             myRow["TIPO_TERM"] = _ram.Terminali[i].tipo_term;
                            myRow["PRESENTE"] = _ram.Terminali[i].presente;


                             myDataSet.Tables["LIVING_TERMINALI"].Rows.Add(myRow);
                       

                }

                // Update inserts every added row; Commit follows only if all of them succeed.
                MydataAdapter.Update(myDataSet, "LIVING_TERMINALI");
                myTransaction.Commit();

            }
            catch (Exception e)
            {
                if (myTransaction != null) myTransaction.Rollback();
                MessageBox.Show(e.Message);
            }
        }
        #endregion

        #region TABELLA USCITE

        /// <summary>
        /// Loads each output's TEMPO_MONO and OPZIONI into _ram.Uscite[NUMEROUSCITA]. Outputs
        /// without a row keep their values, and an out-of-range index stops the load with a
        /// message.
        /// </summary>
        public void LoadUscite(long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram)
        {

            
            DataSet myDataSet = new DataSet();
            FbDataAdapter MydataAdapter = null;
            try
            {
                MydataAdapter = new FbDataAdapter("SELECT * FROM LIVING_USCITE WHERE NUMEROSERIE = @seriale", miaConn);
                MydataAdapter.SelectCommand.Parameters.Add("@seriale", seriale);
                MydataAdapter.Fill(myDataSet, "LIVING_USCITE");

                for (Int32 i = 0; i < myDataSet.Tables["LIVING_USCITE"].Rows.Count; i++)
                {

                    DataRow myRow = myDataSet.Tables["LIVING_USCITE"].Rows[i];

                    int NumeroUscita = myLib.general.ConvertiToInt32(myRow["NUMEROUSCITA"]);

                    _ram.Uscite[NumeroUscita].tempo_mono = myLib.general.ConvertiToByte(myRow["TEMPO_MONO"]);
                    // The column OPZIONI fills opt_out.opzioni, the same field that the terminal
                    // table stores in its OPT_OUT column.
                    _ram.Uscite[NumeroUscita].opt_out.opzioni = myLib.general.ConvertiToByte(myRow["OPZIONI"]);

                    
                    
                }

                (MydataAdapter).Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }


        }

        /// <summary>
        /// Applies the delete-then-insert pattern to outputs: one row for each index from 0 to
        /// MAX_NUM_USCITE_FISSE - 1, carrying TEMPO_MONO and OPZIONI from _ram.Uscite under
        /// seriale2, in one transaction that is rolled back on any error.
        /// </summary>
        public void SaveUscite(long seriale1,long seriale2, FbConnection miaConn, general.Tag_RAM_Globale _ram)
        {

            FbCommand myCommand = null;
            DataSet myDataSet = new DataSet();
            FbDataAdapter MydataAdapter = null;
            FbCommandBuilder MycommandBuilder = null;   
            FbTransaction myTransaction = null;

            try
            {
               
                myTransaction = miaConn.BeginTransaction();

                if (seriale1 != -1)
                {
                    myCommand = new FbCommand("DELETE FROM LIVING_USCITE WHERE NUMEROSERIE = @seriale", miaConn, myTransaction);
                    myCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale1;
                    myCommand.ExecuteNonQuery();

                }

                // Creo un oggetto comando per testuale: selezione dati
                myCommand = new FbCommand("SELECT * FROM LIVING_USCITE WHERE NUMEROSERIE = @seriale", miaConn,myTransaction);
                myCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale2;
                
                MydataAdapter = new FbDataAdapter(myCommand);
                MycommandBuilder = new FbCommandBuilder(MydataAdapter);
                MydataAdapter.Fill(myDataSet, "LIVING_USCITE");


                // Only the first MAX_NUM_USCITE_FISSE entries of _ram.Uscite are written;
                // NUMEROUSCITA and PROGRESSIVO both take i.
                for (int i = 0; i < general.MAX_NUM_USCITE_FISSE; i++)
                {
                   

                            DataRow myRow = myDataSet.Tables["LIVING_USCITE"].NewRow();

                            myRow["NUMEROSERIE"] = seriale2;
                            myRow["NUMEROUSCITA"] = i;
                            myRow["PROGRESSIVO"] = i;
                            myRow["TEMPO_MONO"] = _ram.Uscite[i].tempo_mono;
                            myRow["OPZIONI"] = _ram.Uscite[i].opt_out.opzioni;
                            
                            myDataSet.Tables["LIVING_USCITE"].Rows.Add(myRow);
                       
                }

                MydataAdapter.Update(myDataSet, "LIVING_USCITE");
                myTransaction.Commit();


            }
            catch (Exception e)
            {
                // Rolling back also restores any rows removed by the seriale1 delete.
                if (myTransaction != null) myTransaction.Rollback();
                MessageBox.Show(e.Message);
            }
        }


        #endregion

        #endregion

    }
}
