/*
 * Copies device configuration and event logs between a Firebird database and an in-memory image of
 * a device's RAM, keyed by the NUMEROSERIE column. Each load method reads the rows for one serial
 * into a DataSet and copies their columns into fields of the Tag_RAM_Globale passed by reference.
 * Each save method works inside one transaction: it may first delete rows under another serial,
 * then fills a DataSet with the target serial's rows, appends new DataRows built from the RAM
 * image, and lets an FbCommandBuilder generate the INSERTs on Update. Every method catches all
 * exceptions, rolls back any open transaction and shows the message in a MessageBox, so callers
 * get no error signal. The logger methods use 255 in logger_type.data to mark a slot as empty.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using CrystalDecisions.Shared;

namespace Centrale2 {
  public partial class Database {
    
    /// <summary>
    /// Each row lands in the _ram.proxi slot given by its NUMEROPROXI column, not by its position
    /// in the result. Slots with no matching row keep whatever they held before. A NUMEROPROXI
    /// outside the array's bounds throws, the catch shows the message, and the rows copied before
    /// it stay in RAM.
    /// </summary>
    public void LoadProxi(long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram) {
      DataSet myds = new DataSet();
      FbDataAdapter myda = null;

      try {
        myda = new FbDataAdapter("SELECT * FROM LIVING_PROXI WHERE NUMEROSERIE = @seriale", miaConn);
        myda.SelectCommand.Parameters.Add("@seriale", seriale);
        myda.Fill(myds, "LIVING_PROXI");
        DataRow myRow;
        for (int i = 0; i < myds.Tables ["LIVING_PROXI"].Rows.Count; i++) {
          myRow = myds.Tables ["LIVING_PROXI"].Rows [i];
          int num_proxi = myLib.general.ConvertiToInt32 (myRow ["NUMEROPROXI"]);
          _ram.proxi [num_proxi].aree = myLib.general.ConvertiToUInt16 (myRow ["AREE"], 0);
          _ram.proxi [num_proxi].mod_ins_rosso.tipo = myLib.general.ConvertiToByte (myRow ["ROSSO_TIPO"]);
          _ram.proxi [num_proxi].mod_ins_rosso.parametro = myLib.general.ConvertiToByte (myRow ["ROSSO_PARAMETRO"]);
          _ram.proxi [num_proxi].mod_ins_giallo.tipo = myLib.general.ConvertiToByte (myRow ["GIALLO_TIPO"]);
          _ram.proxi [num_proxi].mod_ins_giallo.parametro = myLib.general.ConvertiToByte (myRow ["GIALLO_PARAMETRO"]);
          _ram.proxi [num_proxi].mod_ins_verde.tipo = myLib.general.ConvertiToByte (myRow ["VERDE_TIPO"]);
          _ram.proxi [num_proxi].mod_ins_verde.parametro = myLib.general.ConvertiToByte (myRow ["VERDE_PARAMETRO"]);
          _ram.proxi [num_proxi].mod_ins_blu.tipo = myLib.general.ConvertiToByte (myRow ["BLU_TIPO"]);
          _ram.proxi [num_proxi].mod_ins_blu.parametro = myLib.general.ConvertiToByte (myRow ["BLU_PARAMETRO"]);
        }
        //
        // Pulizie finali
        myda.Dispose ();
      }
      catch (Exception myerr) {
        // Errore
        MessageBox.Show (myerr.Message);
      }
    }

    /// <summary>
    /// Replaces the stored proxi table in one transaction: rows under seriale1 are deleted, then
    /// one row per slot is written under seriale2. Because both steps share myTrans, a failed
    /// insert also undoes the delete.
    /// </summary>
    public void SaveProxi(long seriale1, long seriale2, FbConnection miaConn, general.Tag_RAM_Globale _ram) {
      // seriale1 = self 
      // seriale2 = ACG -D
      FbCommand myCommand = null;
      DataSet myds = new DataSet();
      FbDataAdapter myda = null;
      FbCommandBuilder mycb = null;
      FbTransaction myTrans = null;
      
      try {
        // Inizia la transazione
        myTrans = miaConn.BeginTransaction ();

        // Passing -1 as seriale1 skips the delete, so only the insert runs.
        if (seriale1 != -1) {
          //
          // Cancella i dati di seriale 1 (quelli preesistenti)
          myCommand = new FbCommand ("DELETE FROM LIVING_PROXI WHERE NUMEROSERIE = @seriale", miaConn, myTrans);
          // The DELETE runs inside myTrans, so the Rollback in the catch restores these rows if
          // any later step fails.
          myCommand.Parameters.Add ("@seriale", FbDbType.Integer).Value = seriale1;
          myCommand.ExecuteNonQuery ();
        }
        
        //
        // Recupera i dati attuali di seriale2
        myCommand = new FbCommand ("SELECT * FROM LIVING_PROXI WHERE NUMEROSERIE = @seriale", miaConn, myTrans);
        myCommand.Parameters.Add ("@seriale", FbDbType.Integer).Value = seriale2;
        // The Fill below loads seriale2's current rows mainly to give the DataTable its columns so
        // NewRow works. Those rows are Unchanged, so Update leaves them as they are and sends only
        // the added rows.
        myda = new FbDataAdapter (myCommand);
        // The command builder attaches itself to myda and generates the INSERT used by Update for
        // Added rows. Without it, Update would have no InsertCommand and would throw.
        mycb = new FbCommandBuilder (myda);
        myda.Fill (myds, "LIVING_PROXI");

        // Assegna la proxi
        DataRow myrow;
        // Every slot from 0 to MAX_NUM_PROXI - 1 is written, unused ones included. NUMEROPROXI and
        // PROGRESSIVO both take the slot index, so slot 3 becomes a row with NUMEROPROXI 3 and
        // PROGRESSIVO 3.
        for (int i = 0; i < general.MAX_NUM_PROXI; i++) {
          myrow = myds.Tables["LIVING_PROXI"].NewRow ();
          myrow ["NUMEROSERIE"] = seriale2;
          myrow ["NUMEROPROXI"] = i;
          myrow ["PROGRESSIVO"] = i;
          myrow["AREE"] = _ram.proxi[i].aree;
          myrow["ROSSO_TIPO"] = _ram.proxi [i].mod_ins_rosso.tipo;
          myrow ["ROSSO_PARAMETRO"] = _ram.proxi [i].mod_ins_rosso.parametro;
          myrow ["GIALLO_TIPO"] = _ram.proxi [i].mod_ins_giallo.tipo;
          myrow ["GIALLO_PARAMETRO"] = _ram.proxi [i].mod_ins_giallo.parametro;
          myrow ["VERDE_TIPO"] = _ram.proxi [i].mod_ins_verde.tipo;
          myrow ["VERDE_PARAMETRO"] = _ram.proxi [i].mod_ins_verde.parametro;
          myrow ["BLU_TIPO"] = _ram.proxi [i].mod_ins_blu.tipo;
          myrow ["BLU_PARAMETRO"] = _ram.proxi [i].mod_ins_blu.parametro;

          myds.Tables["LIVING_PROXI"].Rows.Add (myrow);
        }
        
        // Update del database
        myda.Update(myds, "LIVING_PROXI");        

        // Conferma la transazione
        myTrans.Commit();
      } catch (Exception myerr) {
        // Cancella la transazione
        if (myTrans != null)
          myTrans.Rollback ();

        // Errore
        MessageBox.Show (myerr.Message);
      }
    }


    // Expander
    public void LoadExpander(long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram) {
      // Reads the expander presence mask for the serial into RAM. If no row matches, or every
      // PRESENTE is NULL, the RAM values stay unchanged.
      DataSet myds = new DataSet ();
      FbDataAdapter myda = null;

      try {
        myda = new FbDataAdapter ("SELECT * FROM LIVING_EXPANDER WHERE NUMEROSERIE = @seriale", miaConn);
        myda.SelectCommand.Parameters.Add ("@seriale", seriale);
        myda.Fill (myds, "LIVING_EXPANDER");
        DataRow myRow;
        // Each non-null row overwrites the same two fields, so when several rows match, the last
        // one in result order wins.
        for (int i = 0; i < myds.Tables["LIVING_EXPANDER"].Rows.Count; i++) {
          myRow = myds.Tables["LIVING_EXPANDER"].Rows[i];
          // expander da caricare dal Database
          if (myRow["PRESENTE"] != DBNull.Value)
          {
              // The same mask is stored in both expander.presenti and DevPresenti.Expander so the
              // two copies agree. Convert.ToUInt64 throws on a negative stored value, and that
              // ends in the message box.
              _ram.expander.presenti = Convert.ToUInt64(myRow["PRESENTE"]);
              _ram.DevPresenti.Expander = Convert.ToUInt64(myRow["PRESENTE"]);
          }
        }
        //
        // Pulizie finali
        myda.Dispose ();
      } catch (Exception myerr) {
        // Errore
        MessageBox.Show (myerr.Message);
      }
    }

    /// <summary>
    /// Stores the expander presence mask as a single row under seriale2, using the same
    /// delete-then-insert transaction pattern as SaveProxi.
    /// </summary>
    public void SaveExpander(long seriale1, long seriale2, FbConnection miaConn, general.Tag_RAM_Globale _ram) {
      // seriale1 = self 
      // seriale2 = ACG-D
      FbCommand myCommand = null;
      DataSet myds = new DataSet ();
      FbDataAdapter myda = null;
      FbCommandBuilder mycb = null;
      FbTransaction myTrans = null;

      try {
        // Inizia la transazione
        myTrans = miaConn.BeginTransaction ();

        if (seriale1 != -1) {
          //
          // Cancella i dati di seriale1
          myCommand = new FbCommand ("DELETE FROM LIVING_EXPANDER WHERE NUMEROSERIE = @seriale", miaConn, myTrans);
          myCommand.Parameters.Add ("@seriale", FbDbType.Integer).Value = seriale1;
          myCommand.ExecuteNonQuery ();
        }
        
        //
        // Inserisce i dati di seriale 2

        // Recupera i dati attuali
        myCommand = new FbCommand ("SELECT * FROM LIVING_EXPANDER WHERE NUMEROSERIE = @seriale", miaConn, myTrans);
        myCommand.Parameters.Add ("@seriale", FbDbType.Integer).Value = seriale2;
        myda = new FbDataAdapter (myCommand);
        mycb = new FbCommandBuilder (myda);
        myda.Fill (myds, "LIVING_EXPANDER");

        // Assegna l'expander
        DataRow myrow= myds.Tables["LIVING_EXPANDER"].NewRow();
        myrow["NUMEROSERIE"] = seriale2;
        myrow["PRESENTE"] = _ram.expander.presenti;
        myrow["PROGRESSIVO"] = 0;

        myds.Tables["LIVING_EXPANDER"].Rows.Add(myrow);

        // Update del database
        myda.Update (myds, "LIVING_EXPANDER");
        
        // Applica le modifiche
        myTrans.Commit ();
      } catch (Exception myerr) {
        // Cancella la transazione
        if (myTrans != null)
          myTrans.Rollback ();

        // Errore
        MessageBox.Show (myerr.Message);
      }
    }

	// Gestione Logger Esteso (OLD SalvaLoggerDaBuffer)
	public void SaveLoggerOLD(long seriale1, long seriale2, FbConnection miaConn, general.Tag_RAM_Globale _ram) {
		// seriale1 = self 
		// seriale2 = ACG-D
		FbCommand myCommand = null;
		// Appends to LIVING_LOGGER only the RAM events newer than the newest stored time,
		// numbering them on from the highest stored PROGRESSIVO. Everything runs in one
		// transaction.
		DataSet myds = new DataSet ();
		FbDataAdapter myda = null;
		FbCommandBuilder mycb = null;
		FbTransaction myTrans = null;

		try {
			// Inizia la transazione
			myTrans = miaConn.BeginTransaction ();

			//
			// Hai appena scaricato il logger, quindi devi cercare l'ultimo evento
			// presente nella tabella sul database, per farlo sommi gli offset, poi continui ad inserire
			//
			// Recupera data-ora dell'ultimo evento
			myCommand = new FbCommand ("SELECT MAX(EVENT_TIME) FROM LIVING_LOGGER WHERE NUMEROSERIE = @seriale", miaConn, myTrans);
			myCommand.Parameters.Add ("@seriale", FbDbType.Integer).Value = seriale2;
			myda = new FbDataAdapter (myCommand);
			mycb = new FbCommandBuilder (myda);
			// MAX without GROUP BY always returns exactly one row, holding NULL when the serial
			// has no events, so this table has one row in every case.
			myda.Fill (myds, "LIVING_LOGGER");
			// Starts at 0 so that, before any value is read, every event with a positive time
			// counts as newer.
			uint last_event_time = 0;
			if (myds.Tables ["LIVING_LOGGER"].Rows.Count > 0) {
				last_event_time = myLib.general.ConvertiToUInt32 (myds.Tables ["LIVING_LOGGER"].Rows [0] [0]);
			}
			// A new DataSet is needed for each query. Otherwise the next Fill would target the
			// existing LIVING_LOGGER table, whose schema comes from the aggregate query.
			myds = new DataSet ();
			//
			// Recupera numero dell'ultimo evento già inserito
			myCommand = new FbCommand ("SELECT MAX(PROGRESSIVO) FROM LIVING_LOGGER WHERE NUMEROSERIE = @seriale", miaConn, myTrans);
			myCommand.Parameters.Add ("@seriale", FbDbType.Integer).Value = seriale2;
			myda = new FbDataAdapter (myCommand);
			mycb = new FbCommandBuilder (myda);
			myda.Fill (myds, "LIVING_LOGGER");
			// The first new event gets the stored maximum plus one. If the highest PROGRESSIVO is
			// 41, the new rows are numbered 42, 43 and so on.
			uint last_event_num = myLib.general.ConvertiToUInt32 (myds.Tables ["LIVING_LOGGER"].Rows [0] [0]);
			last_event_num++;
			myds = new DataSet ();
			//
			// Recupera i dati attuali di seriale2
			myCommand = new FbCommand ("SELECT * FROM LIVING_LOGGER WHERE NUMEROSERIE = @seriale", miaConn, myTrans);
			myCommand.Parameters.Add ("@seriale", FbDbType.Integer).Value = seriale2;
			myda = new FbDataAdapter (myCommand);
			mycb = new FbCommandBuilder (myda);
			myda.Fill (myds, "LIVING_LOGGER");

			// Aggiunge i dati del logger affidandosi alle timbrature e cerca in entrambi i casi che le timbrature siano successive all'ultima salvata
            // ma devono tener conto che la ram2 cerca sempre di ripartire dal primo elemento quindi torna indietro
            for (int i = 0; i < general.MAX_NUM_LOGGER; i++ ) {
				// Slots are chosen only by time. logger_type is not checked here, so a slot is
				// saved whenever its event_time is above last_event_time.
				if (_ram.logger[i].event_time > last_event_time) {
					DataRow myrow = myds.Tables ["LIVING_LOGGER"].NewRow ();
					myrow["NUMEROSERIE"] = seriale2;
					myrow ["NUMEROEVENTO"] = last_event_num;
					myrow ["PROGRESSIVO"] = last_event_num;
					myrow ["EVENT_TIME"] = _ram.logger [i].event_time;
					myrow ["MASK"] = _ram.logger [i].mask;
					myrow ["AGENTE"] = _ram.logger [i].agente;
					myrow ["LOCAZIONE"] = _ram.logger [i].locazione;
					myrow ["LOGGER_TYPE"] = _ram.logger [i].logger_type.data;
					// The counter advances only when a row is added, so the numbers stay
					// contiguous even when slots are skipped.
					last_event_num++;
					myds.Tables ["LIVING_LOGGER"].Rows.Add (myrow);
				}
			}
			// Update del database
			myda.Update (myds, "LIVING_LOGGER");

			// Conferma la transazione
			myTrans.Commit ();
		} catch (Exception myerr) {
			// Cancella la transazione
			if (myTrans != null)
				myTrans.Rollback ();

			// Errore
			MessageBox.Show (myerr.Message);
		}
	}

    /// <summary>
    /// Loads into RAM the events for one serial whose EVENT_TIME falls inside the range, with both
    /// ends inclusive. Any slot not filled is left marked empty.
    /// </summary>
    public void LoadLoggerOLD(long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram, DateTime datainizio, DateTime datafine) {
        FbCommand myCommand = null;
        FbTransaction myTrans = null;
        DataSet myds = new DataSet();
        FbDataAdapter myda = null;
        FbCommandBuilder mycb = null;

        
        try
        {
            myTrans = miaConn.BeginTransaction();

            myCommand = new FbCommand("SELECT * FROM LIVING_LOGGER WHERE NUMEROSERIE = @seriale AND (EVENT_TIME >= @datainizio AND EVENT_TIME <= @datafine)", miaConn, myTrans);
            myCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale;
            // Both bounds are turned into the integer second count that EVENT_TIME holds, so the
            // comparison in SQL is numeric.
            myCommand.Parameters.Add("@datainizio", FbDbType.Integer).Value = myLib.general.DateTimeToSeconds(1, datainizio);
            myCommand.Parameters.Add("@datafine", FbDbType.Integer).Value = myLib.general.DateTimeToSeconds(1, datafine);

            
            myda = new FbDataAdapter(myCommand);
            mycb = new FbCommandBuilder(myda);
            myda.Fill(myds, "LIVING_LOGGER");
            
            DataRow myRow;

            // Every slot is cleared first, so slots past the returned rows read as empty rather
            // than keeping older events.
            for (int i = 0; i < general.MAX_NUM_LOGGER; i++) 
            {
                _ram.logger[i].logger_type.data = 255;
            }
            // Math.Min caps the copy at the buffer size. With 130 matching rows and a 100-slot
            // buffer, only the first 100 rows are copied. The query has no ORDER BY, so which rows
            // those are follows the database's return order.
            for (int i = 0; i < Math.Min(myds.Tables["LIVING_LOGGER"].Rows.Count, general.MAX_NUM_LOGGER); i++)
            {
                myRow = myds.Tables["LIVING_LOGGER"].Rows[i];
                _ram.logger[i].event_time = myLib.general.ConvertiToUInt32(myRow["EVENT_TIME"]);
                _ram.logger[i].agente = myLib.general.ConvertiToByte(myRow["AGENTE"]);
                _ram.logger[i].mask = myLib.general.ConvertiToUInt16(myRow["MASK"], 0);
                _ram.logger[i].locazione = myLib.general.ConvertiToByte(myRow["LOCAZIONE"]);
                _ram.logger[i].logger_type.data = myLib.general.ConvertiToByte(myRow["LOGGER_TYPE"]);
            }
			myda.Update (myds, "LIVING_LOGGER");
			// Conferma la transazione
			myTrans.Commit ();
		} catch (Exception myerr) {
            // Cancella la transazione
            if (myTrans != null)
                myTrans.Rollback ();

            // Errore
            MessageBox.Show(myerr.Message);
        }
    }

	/// <summary>
	/// Loads all events of the serial into RAM. Unlike the ranged overload, this one resizes the
	/// logger array so that no row is dropped.
	/// </summary>
	public void LoadLoggerOLD(long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram) {
		FbCommand myCommand = null;
		FbTransaction myTrans = null;
		DataSet myds = new DataSet();
		FbDataAdapter myda = null;
		FbCommandBuilder mycb = null;
        
		try {
			myTrans = miaConn.BeginTransaction();

			myCommand = new FbCommand("SELECT * FROM LIVING_LOGGER WHERE NUMEROSERIE = @seriale", miaConn, myTrans);
			myCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale;
        
			myda = new FbDataAdapter(myCommand);
			mycb = new FbCommandBuilder(myda);
			myda.Fill(myds, "LIVING_LOGGER");
            
			DataRow myRow;
            // The new array has Max(rows, MAX_NUM_LOGGER) slots. With fewer rows than
            // MAX_NUM_LOGGER it keeps the normal size. With more, it grows to the row count, and
            // every slot past MAX_NUM_LOGGER is then filled by a row. Because _ram is passed by
            // ref, the caller sees the new array.
            _ram.logger = new general.t_logger[Math.Max(myds.Tables["LIVING_LOGGER"].Rows.Count, general.MAX_NUM_LOGGER)];
            for (int i = 0; i < general.MAX_NUM_LOGGER; i++) 
            {
                _ram.logger[i].logger_type.data = 255;
            }
            // Every row is copied; the slots past the rows keep the 255 mark.
            for (int i = 0; i < myds.Tables["LIVING_LOGGER"].Rows.Count; i++)
            {
                myRow = myds.Tables["LIVING_LOGGER"].Rows[i];
                _ram.logger[i].event_time = myLib.general.ConvertiToUInt32(myRow["EVENT_TIME"]);
                _ram.logger[i].agente = myLib.general.ConvertiToByte(myRow["AGENTE"]);
                _ram.logger[i].mask = myLib.general.ConvertiToUInt16(myRow["MASK"], 0);
                _ram.logger[i].locazione = myLib.general.ConvertiToByte(myRow["LOCAZIONE"]);
                _ram.logger[i].logger_type.data = myLib.general.ConvertiToByte(myRow["LOGGER_TYPE"]);
            }
			myda.Update (myds, "LIVING_LOGGER");
			// Conferma la transazione
			myTrans.Commit ();
		} catch (Exception myerr) {
			// Cancella la transazione
			if (myTrans != null)
				myTrans.Rollback ();

			// Errore
			MessageBox.Show(myerr.Message);
		}
	}

    /// <summary>
    /// Returns the matching logger rows as a DataSet through the ref parameter instead of copying
    /// them into RAM. The date range is inclusive, as in LoadLoggerOLD.
    /// </summary>
    public void LoadLoggerdsOLD(long seriale, FbConnection miaConn, ref DataSet myds, DateTime datainizio, DateTime datafine)
    {
        FbCommand myCommand = null;
        DataSet lds = new DataSet();
        FbDataAdapter myda = null;
        FbCommandBuilder mycb = null;
        FbTransaction myTrans = null;

        try
        {
            myTrans = miaConn.BeginTransaction();

            myCommand = new FbCommand("SELECT * FROM LIVING_LOGGER WHERE NUMEROSERIE = @seriale AND (EVENT_TIME >= @datainizio AND EVENT_TIME <= @datafine)", miaConn, myTrans);
            myCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale;
            myCommand.Parameters.Add("@datainizio", FbDbType.Integer).Value = myLib.general.DateTimeToSeconds(1, datainizio);
            myCommand.Parameters.Add("@datafine", FbDbType.Integer).Value = myLib.general.DateTimeToSeconds(1, datafine);

            myda = new FbDataAdapter(myCommand);
            mycb = new FbCommandBuilder(myda);
            myda.Fill(lds, "LIVING_LOGGER");
            // The caller's DataSet is replaced only after Fill succeeds. If the query throws, the
            // caller keeps its previous DataSet.
            myds = lds;
            myda.Update(myds, "LIVING_LOGGER");

            // Conferma la transazione
            myTrans.Commit();
        }
        catch (Exception myerr)
        {
            // Cancella la transazione
            if (myTrans != null)
                myTrans.Rollback();

            // Errore
            MessageBox.Show(myerr.Message);
        }
    }
    /// <summary>
    /// Same as the ranged overload but without a time filter, so the caller gets every stored event
    /// for the serial.
    /// </summary>
    public void LoadLoggerdsOLD(long seriale, FbConnection miaConn, ref DataSet myds)
    {
        FbCommand myCommand = null;
        DataSet lds = new DataSet();
        FbDataAdapter myda = null;
        FbCommandBuilder mycb = null;        
        FbTransaction myTrans = null;
        try
        {
            myTrans = miaConn.BeginTransaction();

            myCommand = new FbCommand("SELECT * FROM LIVING_LOGGER WHERE NUMEROSERIE = @seriale", miaConn, myTrans);
            myCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale;
            myda = new FbDataAdapter(myCommand);
            mycb = new FbCommandBuilder(myda);
            myda.Fill(lds, "LIVING_LOGGER");
            myds = lds;
            myda.Update(myds, "LIVING_LOGGER");

            // Conferma la transazione
            myTrans.Commit();
        }
        catch (Exception myerr)
        {
            // Cancella la transazione
            if (myTrans != null)
                myTrans.Rollback();

            // Errore
            MessageBox.Show(myerr.Message);
        }
    }

    /// <summary>
    /// Deletes the events in the inclusive time range from the database, then marks the matching
    /// RAM slots empty. RAM is touched only after the commit succeeds, so a failed delete leaves
    /// RAM unchanged.
    /// </summary>
    public void EliminaLoggerOLD(long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram, DateTime datainizio, DateTime datafine)
    {
        FbCommand myCommand = null;
        FbTransaction myTrans = null;
        DataSet myds = new DataSet();
        FbDataAdapter myda = null;
        FbCommandBuilder mycb = null;
		
        try
        {
            myTrans = miaConn.BeginTransaction();

            myCommand = new FbCommand("DELETE FROM LIVING_LOGGER WHERE NUMEROSERIE = @seriale AND (EVENT_TIME >= @datainizio AND EVENT_TIME <= @datafine)", miaConn, myTrans);
            myCommand.Parameters.Add("@seriale", FbDbType.Integer).Value = seriale;
            myCommand.Parameters.Add("@datainizio", FbDbType.Integer).Value = myLib.general.DateTimeToSeconds(1, datainizio);
            myCommand.Parameters.Add("@datafine", FbDbType.Integer).Value = myLib.general.DateTimeToSeconds(1, datafine);
            myCommand.ExecuteNonQuery();
            // Conferma la transazione
            myTrans.Commit();
            // Clearing the reference after Commit keeps the catch from calling Rollback on a
            // committed transaction if the RAM loop below throws.
            myTrans = null;
            // Cancella da Ram
            for (int i = 0; i < general.MAX_NUM_LOGGER; i++)
            {
                // The bounds match the SQL DELETE, so RAM and database drop the same events. An
                // event exactly at datafine is removed from both.
                if (_ram.logger[i].event_time >= myLib.general.DateTimeToSeconds(1, datainizio) && _ram.logger[i].event_time <= myLib.general.DateTimeToSeconds(1, datafine)) 
                    _ram.logger[i].logger_type.data = 255;
            }
        }
        catch (Exception myerr)
        {
            // Cancella la transazione
            if (myTrans != null)
                myTrans.Rollback();

            // Errore
            MessageBox.Show(myerr.Message);
        }
    }
	// reset log
	public void EliminaLoggerOLD(long seriale, FbConnection miaConn, ref general.Tag_RAM_Globale _ram) {
		FbCommand myCommand = null;
		FbTransaction myTrans = null;
		DataSet myds = new DataSet ();
		FbDataAdapter myda = null;
		FbCommandBuilder mycb = null;

		try {
			// Removes every stored event for the serial, then empties all RAM slots once the
			// delete has committed.
			myTrans = miaConn.BeginTransaction ();

			myCommand = new FbCommand ("DELETE FROM LIVING_LOGGER WHERE NUMEROSERIE = @seriale", miaConn, myTrans);
			myCommand.Parameters.Add ("@seriale", FbDbType.Integer).Value = seriale;
			myCommand.ExecuteNonQuery ();
			// Conferma la transazione
			myTrans.Commit ();
			// As in the ranged overload, this keeps the catch from rolling back an already
			// committed transaction.
			myTrans = null;
			// Cancella da Ram
			for (int i = 0; i < general.MAX_NUM_LOGGER; i++) {
				// Only the first MAX_NUM_LOGGER slots are marked. Slots past that, in an array
				// enlarged by LoadLoggerOLD, keep their data.
				_ram.logger [i].logger_type.data = 255;
			}
		} catch (Exception myerr) {
			// Cancella la transazione
			if (myTrans != null)
				myTrans.Rollback ();

			// Errore
			MessageBox.Show (myerr.Message);
		}
	}

 // Gestione Logger Esteso (new SalvaLoggerDaBuffer)
	public void SaveLogger(long seriale1, long seriale2, FbConnection miaConn, general.Tag_RAM_Globale _ram) {
		// seriale1 = self 
		// seriale2 = ACG-D
		FbCommand myCommand = null;
		// Works like SaveLoggerOLD, with two differences: it loops over the whole _ram.logger
		// array, so slots beyond MAX_NUM_LOGGER in an enlarged array are included, and it skips
		// slots marked empty.
		DataSet myds = new DataSet ();
		FbDataAdapter myda = null;
		FbCommandBuilder mycb = null;
		FbTransaction myTrans = null;

		try {
			// Inizia la transazione
			myTrans = miaConn.BeginTransaction ();

			//
			// Hai appena scaricato il logger, quindi devi cercare l'ultimo evento
			// presente nella tabella sul database, per farlo sommi gli offset, poi continui ad inserire
			//
			// Recupera data-ora dell'ultimo evento
			myCommand = new FbCommand ("SELECT MAX(EVENT_TIME) FROM LIVING_LOGGER WHERE NUMEROSERIE = @seriale", miaConn, myTrans);
			myCommand.Parameters.Add ("@seriale", FbDbType.Integer).Value = seriale2;
			myda = new FbDataAdapter (myCommand);
			mycb = new FbCommandBuilder (myda);
			// The newest stored EVENT_TIME becomes the cut-off. Only RAM events strictly after it
			// are inserted, so saving twice in a row adds nothing the second time.
			myda.Fill (myds, "LIVING_LOGGER");
			uint last_event_time = 0;
			if (myds.Tables ["LIVING_LOGGER"].Rows.Count > 0) {
				last_event_time = myLib.general.ConvertiToUInt32 (myds.Tables ["LIVING_LOGGER"].Rows [0] [0]);
			}
			myds = new DataSet ();
			//
			// Recupera numero dell'ultimo evento già inserito
			myCommand = new FbCommand ("SELECT MAX(PROGRESSIVO) FROM LIVING_LOGGER WHERE NUMEROSERIE = @seriale", miaConn, myTrans);
			myCommand.Parameters.Add ("@seriale", FbDbType.Integer).Value = seriale2;
			myda = new FbDataAdapter (myCommand);
			mycb = new FbCommandBuilder (myda);
			myda.Fill (myds, "LIVING_LOGGER");
			// New events continue from the highest stored PROGRESSIVO. With a stored maximum of 41
			// and three qualifying slots, the inserted rows get 42, 43 and 44.
			uint last_event_num = myLib.general.ConvertiToUInt32 (myds.Tables ["LIVING_LOGGER"].Rows [0] [0]);
			last_event_num++;
			myds = new DataSet ();
			//
			// Recupera i dati attuali di seriale2
			myCommand = new FbCommand ("SELECT * FROM LIVING_LOGGER WHERE NUMEROSERIE = @seriale", miaConn, myTrans);
			myCommand.Parameters.Add ("@seriale", FbDbType.Integer).Value = seriale2;
			myda = new FbDataAdapter (myCommand);
			mycb = new FbCommandBuilder (myda);
			// This Fill gives the DataTable its real LIVING_LOGGER columns and lets the command
			// builder generate the INSERT used by Update.
			myda.Fill (myds, "LIVING_LOGGER");
			// Aggiunge i dati del logger affidandosi alle timbrature e cerca in entrambi i casi che le timbrature siano successive all'ultima salvata
			// ma devono tener conto che la ram2 cerca sempre di ripartire dal primo elemento quindi torna indietro
			for (int i = 0; i < _ram.logger.Length; i++) {
				// The test is strictly greater, so an event with the same time as the newest
				// stored one is not inserted again. Because the filter uses time and not array
				// position, it also works when the RAM buffer starts again from its first slot. An empty slot
				// (logger_type 255) is no event and is not saved.
				if (_ram.logger [i].logger_type.data != 255 && _ram.logger [i].event_time > last_event_time) {
					DataRow myrow = myds.Tables ["LIVING_LOGGER"].NewRow ();
					myrow ["NUMEROSERIE"] = seriale2;
					myrow ["NUMEROEVENTO"] = last_event_num;
					// NUMEROEVENTO and PROGRESSIVO take the same counter value, so both columns
					// keep the same sequence.
					myrow ["PROGRESSIVO"] = last_event_num;
					myrow ["EVENT_TIME"] = _ram.logger [i].event_time;
					myrow ["MASK"] = _ram.logger [i].mask;
					myrow ["AGENTE"] = _ram.logger [i].agente;
					myrow ["LOCAZIONE"] = _ram.logger [i].locazione;
					myrow ["LOGGER_TYPE"] = _ram.logger [i].logger_type.data;
					last_event_num++;
					myds.Tables ["LIVING_LOGGER"].Rows.Add (myrow);
				}
			}
			// Update del database
			myda.Update (myds, "LIVING_LOGGER");

			// Conferma la transazione
			myTrans.Commit ();
		} catch (Exception myerr) {
			// Cancella la transazione
			if (myTrans != null)
				myTrans.Rollback ();

			// Errore
			MessageBox.Show (myerr.Message);
		}
	}
  }
}
